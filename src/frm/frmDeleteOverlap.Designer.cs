using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GeometryConverter1050.frm
{
	public partial class frmDeleteOverlap : System.Windows.Forms.UserControl
	{
		//UserControl は Dispose をオーバーライドしてコンポーネント一覧をクリーンアップします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタを使って変更しないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Label1 = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._Label3_2 = new System.Windows.Forms.Label();
			this.cmbInputFile = new System.Windows.Forms.ComboBox();
			this.cmdOpenInFile = new System.Windows.Forms.Button();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.cmdOpenOutFile = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.chkZValue = new System.Windows.Forms.CheckBox();
			this.chkMValue = new System.Windows.Forms.CheckBox();
			this._Label3_0 = new System.Windows.Forms.Label();
			this.lblConvWays = new System.Windows.Forms.Label();
			this.Image2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.BackColor = System.Drawing.SystemColors.Info;
			this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label1.Location = new System.Drawing.Point(45, 166);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(277, 71);
			this.Label1.TabIndex = 42;
			this.Label1.Text = "ポイント、ポリライン、ポリゴンであっても入力レイヤーの中で重複した図形を削除します。OBJECTIDが小さい図形ほど優先し" + "て残ります。";
			//
			//_Label3_2
			//
			this._Label3_2.AutoSize = true;
			this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_2.Location = new System.Drawing.Point(28, 102);
			this._Label3_2.Name = "_Label3_2";
			this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_2.Size = new System.Drawing.Size(69, 12);
			this._Label3_2.TabIndex = 41;
			this._Label3_2.Text = "出力ファイル：";
			//
			//cmbInputFile
			//
			this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
			this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbInputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbInputFile.Location = new System.Drawing.Point(42, 70);
			this.cmbInputFile.Name = "cmbInputFile";
			this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
			this.cmbInputFile.TabIndex = 39;
			this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
			//
			//cmdOpenInFile
			//
			this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
			this.cmdOpenInFile.Name = "cmdOpenInFile";
			this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInFile.TabIndex = 37;
			this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInFile.UseVisualStyleBackColor = false;
			this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
			//
			//txtOutputFile
			//
			this.txtOutputFile.AcceptsReturn = true;
			this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtOutputFile.Enabled = false;
			this.txtOutputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtOutputFile.Location = new System.Drawing.Point(42, 119);
			this.txtOutputFile.MaxLength = 0;
			this.txtOutputFile.Name = "txtOutputFile";
			this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtOutputFile.Size = new System.Drawing.Size(274, 19);
			this.txtOutputFile.TabIndex = 36;
			//
			//cmdOpenOutFile
			//
			this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenOutFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenOutFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
			this.cmdOpenOutFile.Name = "cmdOpenOutFile";
			this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenOutFile.TabIndex = 35;
			this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenOutFile.UseVisualStyleBackColor = false;
			this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
			//
			//cmdHelp
			//
			this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdHelp.Location = new System.Drawing.Point(105, 315);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdHelp.Size = new System.Drawing.Size(57, 25);
			this.cmdHelp.TabIndex = 34;
			this.cmdHelp.Text = "使い方";
			this.cmdHelp.UseVisualStyleBackColor = false;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			//
			//cmdBack
			//
			this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
			this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdBack.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdBack.Location = new System.Drawing.Point(266, 315);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdBack.Size = new System.Drawing.Size(56, 25);
			this.cmdBack.TabIndex = 31;
			this.cmdBack.Text = "＜戻る";
			this.cmdBack.UseVisualStyleBackColor = false;
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			//
			//cmdNext
			//
			this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNext.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdNext.Location = new System.Drawing.Point(350, 315);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNext.Size = new System.Drawing.Size(57, 25);
			this.cmdNext.TabIndex = 32;
			this.cmdNext.Text = "実行";
			this.cmdNext.UseVisualStyleBackColor = false;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			//
			//cmdClose
			//
			this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
			this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdClose.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdClose.Location = new System.Drawing.Point(21, 315);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdClose.Size = new System.Drawing.Size(57, 25);
			this.cmdClose.TabIndex = 30;
			this.cmdClose.Text = "閉じる";
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			//
			//chkZValue
			//
			this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkZValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkZValue.Location = new System.Drawing.Point(189, 28);
			this.chkZValue.Name = "chkZValue";
			this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkZValue.Size = new System.Drawing.Size(87, 35);
			this.chkZValue.TabIndex = 28;
			this.chkZValue.Text = "Z値を継承";
			this.chkZValue.UseVisualStyleBackColor = false;
			this.chkZValue.Visible = false;
			//
			//chkMValue
			//
			this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMValue.Location = new System.Drawing.Point(280, 28);
			this.chkMValue.Name = "chkMValue";
			this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMValue.Size = new System.Drawing.Size(97, 33);
			this.chkMValue.TabIndex = 29;
			this.chkMValue.Text = "M値を継承";
			this.chkMValue.UseVisualStyleBackColor = false;
			this.chkMValue.Visible = false;
			//
			//_Label3_0
			//
			this._Label3_0.AutoSize = true;
			this._Label3_0.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_0.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this._Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_0.Location = new System.Drawing.Point(28, 56);
			this._Label3_0.Name = "_Label3_0";
			this._Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_0.Size = new System.Drawing.Size(67, 12);
			this._Label3_0.TabIndex = 38;
			this._Label3_0.Text = "入力レイヤー：";
			//
			//lblConvWays
			//
			this.lblConvWays.AutoSize = true;
			this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
			this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblConvWays.Location = new System.Drawing.Point(7, 7);
			this.lblConvWays.Name = "lblConvWays";
			this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvWays.Size = new System.Drawing.Size(116, 16);
			this.lblConvWays.TabIndex = 33;
			this.lblConvWays.Text = "マルチイレース";
			//
			//Image2
			//
			this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image2.Location = new System.Drawing.Point(7, 28);
			this.Image2.Name = "Image2";
			this.Image2.Size = new System.Drawing.Size(407, 274);
			this.Image2.TabIndex = 40;
			this.Image2.TabStop = false;
			//
			//frmDeleteOverlap
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Label1);
			this.Controls.Add(this._Label3_2);
			this.Controls.Add(this.cmbInputFile);
			this.Controls.Add(this.cmdOpenInFile);
			this.Controls.Add(this.txtOutputFile);
			this.Controls.Add(this.cmdOpenOutFile);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.chkZValue);
			this.Controls.Add(this.chkMValue);
			this.Controls.Add(this._Label3_0);
			this.Controls.Add(this.lblConvWays);
			this.Controls.Add(this.Image2);
			this.Location = new System.Drawing.Point(3, 22);
			this.Name = "frmDeleteOverlap";
			this.Size = new System.Drawing.Size(421, 355);
			this.Load += new System.EventHandler(this.frmDeleteOverlap_Load);
			((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal System.Windows.Forms.Label Label1;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.Label _Label3_0;
		public System.Windows.Forms.Label lblConvWays;
		public System.Windows.Forms.PictureBox Image2;
	}
}
