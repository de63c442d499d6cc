namespace GeometryConverter1050.frm
{
	partial class frmChangeFields
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label _Label3_0;
		internal System.Windows.Forms.DataGridView DataGridView1;
		public System.Windows.Forms.Button cmdDelete;
		public System.Windows.Forms.Button cmdNew;
		public System.Windows.Forms.Button cmdDown;
		public System.Windows.Forms.Button cmdUp;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.Label _Label3_1;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label lblConvWays;
		public System.Windows.Forms.PictureBox Image1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeFields));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmbInputFile = new System.Windows.Forms.ComboBox();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this._Label3_0 = new System.Windows.Forms.Label();
			this.DataGridView1 = new System.Windows.Forms.DataGridView();
			this.cmdOpenOutFile = new System.Windows.Forms.Button();
			this.cmdOpenInFile = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.chkMValue = new System.Windows.Forms.CheckBox();
			this.chkZValue = new System.Windows.Forms.CheckBox();
			this._Label3_1 = new System.Windows.Forms.Label();
			this._Label3_2 = new System.Windows.Forms.Label();
			this.lblConvWays = new System.Windows.Forms.Label();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.cmdNew = new System.Windows.Forms.Button();
			this.cmdDown = new System.Windows.Forms.Button();
			this.cmdUp = new System.Windows.Forms.Button();
			this.Image2 = new System.Windows.Forms.PictureBox();
			this.Image1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
			this.SuspendLayout();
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
			this.cmbInputFile.TabIndex = 37;
			this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
			//
			// txtOutputFile
			//
			this.txtOutputFile.AcceptsReturn = true;
			this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtOutputFile.Enabled = false;
			this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtOutputFile.Location = new System.Drawing.Point(42, 119);
			this.txtOutputFile.MaxLength = 0;
			this.txtOutputFile.Name = "txtOutputFile";
			this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtOutputFile.Size = new System.Drawing.Size(274, 19);
			this.txtOutputFile.TabIndex = 33;
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(34, 104);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(69, 12);
			this.Label1.TabIndex = 46;
			this.Label1.Text = "出力ファイル：";
			//
			// _Label3_0
			//
			this._Label3_0.AutoSize = true;
			this._Label3_0.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_0.Location = new System.Drawing.Point(34, 55);
			this._Label3_0.Name = "_Label3_0";
			this._Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_0.Size = new System.Drawing.Size(63, 12);
			this._Label3_0.TabIndex = 45;
			this._Label3_0.Text = "入力レイヤー：";
			//
			// DataGridView1
			//
			this.DataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridView1.Location = new System.Drawing.Point(42, 149);
			this.DataGridView1.Name = "DataGridView1";
			this.DataGridView1.RowTemplate.Height = 21;
			this.DataGridView1.Size = new System.Drawing.Size(314, 145);
			this.DataGridView1.TabIndex = 44;
			this.DataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridView1_CellValidating);
			//
			// cmdOpenOutFile
			//
			this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenOutFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
			this.cmdOpenOutFile.Name = "cmdOpenOutFile";
			this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenOutFile.TabIndex = 34;
			this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenOutFile.UseVisualStyleBackColor = false;
			this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click_1);
			//
			// cmdOpenInFile
			//
			this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
			this.cmdOpenInFile.Name = "cmdOpenInFile";
			this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInFile.TabIndex = 32;
			this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInFile.UseVisualStyleBackColor = false;
			this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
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
			this.cmdHelp.TabIndex = 31;
			this.cmdHelp.Text = "使い方";
			this.cmdHelp.UseVisualStyleBackColor = false;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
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
			this.cmdClose.TabIndex = 27;
			this.cmdClose.Text = "閉じる";
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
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
			// cmdBack
			//
			this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
			this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdBack.Location = new System.Drawing.Point(266, 315);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdBack.Size = new System.Drawing.Size(56, 25);
			this.cmdBack.TabIndex = 28;
			this.cmdBack.Text = "＜戻る";
			this.cmdBack.UseVisualStyleBackColor = false;
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			//
			// chkMValue
			//
			this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMValue.Location = new System.Drawing.Point(315, 35);
			this.chkMValue.Name = "chkMValue";
			this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMValue.Size = new System.Drawing.Size(97, 33);
			this.chkMValue.TabIndex = 26;
			this.chkMValue.Text = "M値を継承";
			this.chkMValue.UseVisualStyleBackColor = false;
			this.chkMValue.Visible = false;
			//
			// chkZValue
			//
			this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkZValue.Location = new System.Drawing.Point(238, 35);
			this.chkZValue.Name = "chkZValue";
			this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkZValue.Size = new System.Drawing.Size(95, 35);
			this.chkZValue.TabIndex = 25;
			this.chkZValue.Text = "Z値を継承";
			this.chkZValue.UseVisualStyleBackColor = false;
			this.chkZValue.Visible = false;
			//
			// _Label3_1
			//
			this._Label3_1.AutoSize = true;
			this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_1.Location = new System.Drawing.Point(28, 56);
			this._Label3_1.Name = "_Label3_1";
			this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_1.Size = new System.Drawing.Size(63, 12);
			this._Label3_1.TabIndex = 36;
			this._Label3_1.Text = "入力レイヤー：";
			//
			// _Label3_2
			//
			this._Label3_2.AutoSize = true;
			this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_2.Location = new System.Drawing.Point(28, 105);
			this._Label3_2.Name = "_Label3_2";
			this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_2.Size = new System.Drawing.Size(69, 12);
			this._Label3_2.TabIndex = 35;
			this._Label3_2.Text = "出力ファイル：";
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
			this.lblConvWays.Size = new System.Drawing.Size(161, 16);
			this.lblConvWays.TabIndex = 30;
			this.lblConvWays.Text = "フィールド情報を変更";
			//
			// cmdDelete
			//
			this.cmdDelete.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDelete.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdDelete.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelete.Image")));
			this.cmdDelete.Location = new System.Drawing.Point(362, 264);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDelete.Size = new System.Drawing.Size(25, 24);
			this.cmdDelete.TabIndex = 41;
			this.cmdDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdDelete.UseVisualStyleBackColor = false;
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			//
			// cmdNew
			//
			this.cmdNew.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNew.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNew.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("cmdNew.Image")));
			this.cmdNew.Location = new System.Drawing.Point(362, 233);
			this.cmdNew.Name = "cmdNew";
			this.cmdNew.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNew.Size = new System.Drawing.Size(25, 24);
			this.cmdNew.TabIndex = 40;
			this.cmdNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdNew.UseVisualStyleBackColor = false;
			this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
			//
			// cmdDown
			//
			this.cmdDown.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDown.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdDown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdDown.Image")));
			this.cmdDown.Location = new System.Drawing.Point(362, 201);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDown.Size = new System.Drawing.Size(25, 24);
			this.cmdDown.TabIndex = 39;
			this.cmdDown.Text = "↓";
			this.cmdDown.UseVisualStyleBackColor = false;
			this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
			//
			// cmdUp
			//
			this.cmdUp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdUp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdUp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdUp.Image")));
			this.cmdUp.Location = new System.Drawing.Point(362, 169);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdUp.Size = new System.Drawing.Size(25, 24);
			this.cmdUp.TabIndex = 38;
			this.cmdUp.Text = "↑";
			this.cmdUp.UseVisualStyleBackColor = false;
			this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
			//
			// Image2
			//
			this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image2.Location = new System.Drawing.Point(7, 28);
			this.Image2.Name = "Image2";
			this.Image2.Size = new System.Drawing.Size(407, 274);
			this.Image2.TabIndex = 42;
			this.Image2.TabStop = false;
			//
			// Image1
			//
			this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
			this.Image1.Location = new System.Drawing.Point(238, 126);
			this.Image1.Name = "Image1";
			this.Image1.Size = new System.Drawing.Size(173, 173);
			this.Image1.TabIndex = 43;
			this.Image1.TabStop = false;
			//
			// frmChangeFields
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbInputFile);
			this.Controls.Add(this.txtOutputFile);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this._Label3_0);
			this.Controls.Add(this.DataGridView1);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.cmdNew);
			this.Controls.Add(this.cmdDown);
			this.Controls.Add(this.cmdUp);
			this.Controls.Add(this.cmdOpenOutFile);
			this.Controls.Add(this.cmdOpenInFile);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.chkMValue);
			this.Controls.Add(this.chkZValue);
			this.Controls.Add(this.Image2);
			this.Controls.Add(this._Label3_1);
			this.Controls.Add(this._Label3_2);
			this.Controls.Add(this.lblConvWays);
			this.Controls.Add(this.Image1);
			this.Location = new System.Drawing.Point(3, 22);
			this.Name = "frmChangeFields";
			this.Size = new System.Drawing.Size(421, 355);
			this.Load += new System.EventHandler(this.frmChangeFields_Load);
			((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
