namespace GeometryConverter1050.frm
{
	partial class frmCrossTabulation : System.Windows.Forms.UserControl
	{
		#region "Windows フォーム デザイナ生成のコード "

		//UserControl は Dipose をオーバーライドしてコンポーネント一覧を消去します。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.ComboBox cmbInputFile2;
		public System.Windows.Forms.Button cmdOpenInputPoint;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.ComboBox cmbGroupField;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label _Label3_3;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label _Label3_0;
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.PictureBox Image1;
		public System.Windows.Forms.Label _Label3_1;
		public System.Windows.Forms.Label lblGroupField;
		public System.Windows.Forms.Label lblConvWays;
		//メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使って修正できます。 
		//コード エディタは使わないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm.frmCrossTabulation));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmbInputFile2 = new System.Windows.Forms.ComboBox();
			this.cmdOpenInputPoint = new System.Windows.Forms.Button();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.cmbInputFile = new System.Windows.Forms.ComboBox();
			this.cmdOpenInFile = new System.Windows.Forms.Button();
			this.cmdOpenOutFile = new System.Windows.Forms.Button();
			this.cmbGroupField = new System.Windows.Forms.ComboBox();
			this.chkMValue = new System.Windows.Forms.CheckBox();
			this.chkZValue = new System.Windows.Forms.CheckBox();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this._Label3_3 = new System.Windows.Forms.Label();
			this._Label3_2 = new System.Windows.Forms.Label();
			this._Label3_0 = new System.Windows.Forms.Label();
			this.Image2 = new System.Windows.Forms.PictureBox();
			this.Image1 = new System.Windows.Forms.PictureBox();
			this._Label3_1 = new System.Windows.Forms.Label();
			this.lblGroupField = new System.Windows.Forms.Label();
			this.lblConvWays = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbInputFile2
			// 
			this.cmbInputFile2.BackColor = System.Drawing.SystemColors.Window;
			this.cmbInputFile2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbInputFile2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbInputFile2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbInputFile2.Location = new System.Drawing.Point(42, 134);
			this.cmbInputFile2.Name = "cmbInputFile2";
			this.cmbInputFile2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbInputFile2.Size = new System.Drawing.Size(274, 20);
			this.cmbInputFile2.TabIndex = 47;
			this.cmbInputFile2.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile2_SelectedIndexChanged);
			// 
			// cmdOpenInputPoint
			// 
			this.cmdOpenInputPoint.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInputPoint.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInputPoint.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInputPoint.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenInputPoint.Location = new System.Drawing.Point(329, 134);
			this.cmdOpenInputPoint.Name = "cmdOpenInputPoint";
			this.cmdOpenInputPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInputPoint.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInputPoint.TabIndex = 45;
			this.cmdOpenInputPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInputPoint.UseVisualStyleBackColor = false;
			// 
			// txtOutputFile
			// 
			this.txtOutputFile.AcceptsReturn = true;
			this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtOutputFile.Enabled = false;
			this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtOutputFile.Location = new System.Drawing.Point(42, 225);
			this.txtOutputFile.MaxLength = 0;
			this.txtOutputFile.Name = "txtOutputFile";
			this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtOutputFile.Size = new System.Drawing.Size(271, 19);
			this.txtOutputFile.TabIndex = 40;
			// 
			// cmbInputFile
			// 
			this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
			this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbInputFile.Location = new System.Drawing.Point(42, 70);
			this.cmbInputFile.Name = "cmbInputFile";
			this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
			this.cmbInputFile.TabIndex = 39;
			this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
			// 
			// cmdOpenInFile
			// 
			this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenInFile.Location = new System.Drawing.Point(329, 69);
			this.cmdOpenInFile.Name = "cmdOpenInFile";
			this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInFile.TabIndex = 38;
			this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInFile.UseVisualStyleBackColor = false;
			this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
			// 
			// cmdOpenOutFile
			// 
			this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenOutFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 225);
			this.cmdOpenOutFile.Name = "cmdOpenOutFile";
			this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenOutFile.TabIndex = 37;
			this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenOutFile.UseVisualStyleBackColor = false;
			this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
			// 
			// cmbGroupField
			// 
			this.cmbGroupField.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.cmbGroupField.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbGroupField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroupField.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbGroupField.Items.AddRange(new object[] {
            "FID",
            "ID",
            "調査者",
            "地点番号"});
			this.cmbGroupField.Location = new System.Drawing.Point(174, 160);
			this.cmbGroupField.Name = "cmbGroupField";
			this.cmbGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbGroupField.Size = new System.Drawing.Size(142, 20);
			this.cmbGroupField.TabIndex = 34;
			// 
			// chkMValue
			// 
			this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMValue.Enabled = false;
			this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMValue.Location = new System.Drawing.Point(343, 0);
			this.chkMValue.Name = "chkMValue";
			this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMValue.Size = new System.Drawing.Size(97, 33);
			this.chkMValue.TabIndex = 31;
			this.chkMValue.Text = "M値を継承";
			this.chkMValue.UseVisualStyleBackColor = false;
			this.chkMValue.Visible = false;
			// 
			// chkZValue
			// 
			this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkZValue.Enabled = false;
			this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkZValue.Location = new System.Drawing.Point(266, 0);
			this.chkZValue.Name = "chkZValue";
			this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkZValue.Size = new System.Drawing.Size(95, 35);
			this.chkZValue.TabIndex = 32;
			this.chkZValue.Text = "Z値を継承";
			this.chkZValue.UseVisualStyleBackColor = false;
			this.chkZValue.Visible = false;
			// 
			// cmdBack
			// 
			this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
			this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdBack.Location = new System.Drawing.Point(266, 315);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdBack.Size = new System.Drawing.Size(56, 25);
			this.cmdBack.TabIndex = 30;
			this.cmdBack.Text = "＜戻る";
			this.cmdBack.UseVisualStyleBackColor = false;
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdNext.Location = new System.Drawing.Point(350, 315);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNext.Size = new System.Drawing.Size(57, 25);
			this.cmdNext.TabIndex = 29;
			this.cmdNext.Text = "実行";
			this.cmdNext.UseVisualStyleBackColor = false;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
			this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdClose.Location = new System.Drawing.Point(21, 315);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdClose.Size = new System.Drawing.Size(57, 25);
			this.cmdClose.TabIndex = 28;
			this.cmdClose.Text = "閉じる";
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// cmdHelp
			// 
			this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdHelp.Location = new System.Drawing.Point(105, 315);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdHelp.Size = new System.Drawing.Size(57, 25);
			this.cmdHelp.TabIndex = 27;
			this.cmdHelp.Text = "使い方";
			this.cmdHelp.UseVisualStyleBackColor = false;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(89, 163);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(79, 12);
			this.Label1.TabIndex = 48;
			this.Label1.Text = "対象フィールド：";
			// 
			// _Label3_3
			// 
			this._Label3_3.AutoSize = true;
			this._Label3_3.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_3.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this._Label3_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_3.Location = new System.Drawing.Point(28, 119);
			this._Label3_3.Name = "_Label3_3";
			this._Label3_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_3.Size = new System.Drawing.Size(67, 12);
			this._Label3_3.TabIndex = 46;
			this._Label3_3.Text = "参照レイヤー：";
			// 
			// _Label3_2
			// 
			this._Label3_2.AutoSize = true;
			this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_2.Location = new System.Drawing.Point(28, 210);
			this._Label3_2.Name = "_Label3_2";
			this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_2.Size = new System.Drawing.Size(69, 12);
			this._Label3_2.TabIndex = 42;
			this._Label3_2.Text = "出力ファイル：";
			// 
			// _Label3_0
			// 
			this._Label3_0.AutoSize = true;
			this._Label3_0.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_0.Location = new System.Drawing.Point(28, 56);
			this._Label3_0.Name = "_Label3_0";
			this._Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_0.Size = new System.Drawing.Size(63, 12);
			this._Label3_0.TabIndex = 41;
			this._Label3_0.Text = "入力レイヤー：";
			// 
			// Image2
			// 
			this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image2.Location = new System.Drawing.Point(7, 28);
			this.Image2.Name = "Image2";
			this.Image2.Size = new System.Drawing.Size(407, 274);
			this.Image2.TabIndex = 43;
			this.Image2.TabStop = false;
			// 
			// Image1
			// 
			this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
			this.Image1.Location = new System.Drawing.Point(238, 126);
			this.Image1.Name = "Image1";
			this.Image1.Size = new System.Drawing.Size(173, 173);
			this.Image1.TabIndex = 44;
			this.Image1.TabStop = false;
			// 
			// _Label3_1
			// 
			this._Label3_1.AutoSize = true;
			this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_1.Location = new System.Drawing.Point(68, 247);
			this._Label3_1.Name = "_Label3_1";
			this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_1.Size = new System.Drawing.Size(55, 12);
			this._Label3_1.TabIndex = 36;
			this._Label3_1.Text = "バッファー値：";
			this._Label3_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblGroupField
			// 
			this.lblGroupField.AutoSize = true;
			this.lblGroupField.BackColor = System.Drawing.SystemColors.Control;
			this.lblGroupField.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGroupField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblGroupField.Location = new System.Drawing.Point(56, 189);
			this.lblGroupField.Name = "lblGroupField";
			this.lblGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGroupField.Size = new System.Drawing.Size(93, 12);
			this.lblGroupField.TabIndex = 35;
			this.lblGroupField.Text = "グループフィールド：";
			this.lblGroupField.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblConvWays
			// 
			this.lblConvWays.AutoSize = true;
			this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
			this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblConvWays.Location = new System.Drawing.Point(7, 7);
			this.lblConvWays.Name = "lblConvWays";
			this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvWays.Size = new System.Drawing.Size(86, 16);
			this.lblConvWays.TabIndex = 33;
			this.lblConvWays.Text = "クロス集計";
			// 
			// frmCrossTabulation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.cmbInputFile2);
			this.Controls.Add(this.cmdOpenInputPoint);
			this.Controls.Add(this._Label3_3);
			this.Controls.Add(this.txtOutputFile);
			this.Controls.Add(this.cmbInputFile);
			this.Controls.Add(this.cmdOpenInFile);
			this.Controls.Add(this.cmdOpenOutFile);
			this.Controls.Add(this.cmbGroupField);
			this.Controls.Add(this.chkMValue);
			this.Controls.Add(this.chkZValue);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this._Label3_2);
			this.Controls.Add(this._Label3_0);
			this.Controls.Add(this.Image2);
			this.Controls.Add(this.Image1);
			this.Controls.Add(this._Label3_1);
			this.Controls.Add(this.lblGroupField);
			this.Controls.Add(this.lblConvWays);
			this.Location = new System.Drawing.Point(3, 29);
			this.Name = "frmCrossTabulation";
			this.Size = new System.Drawing.Size(421, 355);
			this.Load += new System.EventHandler(this.frmCrossTabulation_Load);
			((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
