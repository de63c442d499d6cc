namespace GeometryConverter1050.frm
{
    partial class frmPointDelaunayVoronoi
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointDelaunayVoronoi));
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.lstDummy = new System.Windows.Forms.ListBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkZField = new System.Windows.Forms.CheckBox();
            this.cmbZField = new System.Windows.Forms.ComboBox();
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.lblZField = new System.Windows.Forms.Label();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_0 = new System.Windows.Forms.Label();
            this.lblConvWays = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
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
            this.txtOutputFile.Size = new System.Drawing.Size(271, 19);
            this.txtOutputFile.TabIndex = 29;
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
            this.cmdOpenOutFile.TabIndex = 28;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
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
            this.cmbInputFile.TabIndex = 27;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // lstDummy
            // 
            this.lstDummy.BackColor = System.Drawing.SystemColors.Window;
            this.lstDummy.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDummy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDummy.ItemHeight = 12;
            this.lstDummy.Location = new System.Drawing.Point(372, 57);
            this.lstDummy.Name = "lstDummy";
            this.lstDummy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstDummy.Size = new System.Drawing.Size(40, 40);
            this.lstDummy.Sorted = true;
            this.lstDummy.TabIndex = 26;
            this.lstDummy.TabStop = false;
            this.lstDummy.Visible = false;
            // 
            // chkZField
            // 
            this.chkZField.BackColor = System.Drawing.SystemColors.Control;
            this.chkZField.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZField.Location = new System.Drawing.Point(42, 154);
            this.chkZField.Name = "chkZField";
            this.chkZField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZField.Size = new System.Drawing.Size(159, 27);
            this.chkZField.TabIndex = 34;
            this.chkZField.Text = "Z値フィールドを指定する";
            this.chkZField.UseVisualStyleBackColor = false;
            this.chkZField.Visible = false;
            this.chkZField.CheckStateChanged += new System.EventHandler(this.chkZField_CheckStateChanged);
            // 
            // cmbZField
            // 
            this.cmbZField.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmbZField.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbZField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZField.Enabled = false;
            this.cmbZField.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbZField.Items.AddRange(new object[] {
            "FID",
            "ID",
            "調査者",
            "地点番号"});
            this.cmbZField.Location = new System.Drawing.Point(126, 186);
            this.cmbZField.Name = "cmbZField";
            this.cmbZField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbZField.Size = new System.Drawing.Size(142, 20);
            this.cmbZField.TabIndex = 33;
            this.cmbZField.Visible = false;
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
            this.cmdOpenInFile.TabIndex = 30;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(315, 7);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 23;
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
            this.chkZValue.Location = new System.Drawing.Point(227, 7);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(95, 35);
            this.chkZValue.TabIndex = 24;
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
            this.cmdBack.TabIndex = 22;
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
            this.cmdNext.TabIndex = 21;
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
            this.cmdClose.TabIndex = 20;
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
            this.cmdHelp.TabIndex = 19;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // lblZField
            // 
            this.lblZField.AutoSize = true;
            this.lblZField.BackColor = System.Drawing.SystemColors.Control;
            this.lblZField.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblZField.Location = new System.Drawing.Point(45, 190);
            this.lblZField.Name = "lblZField";
            this.lblZField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZField.Size = new System.Drawing.Size(74, 12);
            this.lblZField.TabIndex = 35;
            this.lblZField.Text = "Z値フィールド：";
            this.lblZField.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblZField.Visible = false;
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
            this._Label3_2.TabIndex = 32;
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
            this._Label3_0.TabIndex = 31;
            this._Label3_0.Text = "入力レイヤー：";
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
            this.lblConvWays.Size = new System.Drawing.Size(133, 16);
            this.lblConvWays.TabIndex = 25;
            this.lblConvWays.Text = "ボロノイ図の作成";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(7, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(407, 274);
            this.Image2.TabIndex = 36;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(173, 173);
            this.Image1.TabIndex = 37;
            this.Image1.TabStop = false;
            // 
            // frmPointDelaunayVoronoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.lstDummy);
            this.Controls.Add(this.chkZField);
            this.Controls.Add(this.cmbZField);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.lblZField);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this.lblConvWays);
            this.Location = new System.Drawing.Point(3, 29);
            this.Name = "frmPointDelaunayVoronoi";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmPointDelaunayVoronoi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtOutputFile;
        public System.Windows.Forms.Button cmdOpenOutFile;
        public System.Windows.Forms.ComboBox cmbInputFile;
        public System.Windows.Forms.ListBox lstDummy;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.CheckBox chkZField;
        public System.Windows.Forms.ComboBox cmbZField;
        public System.Windows.Forms.Button cmdOpenInFile;
        public System.Windows.Forms.CheckBox chkMValue;
        public System.Windows.Forms.CheckBox chkZValue;
        public System.Windows.Forms.Button cmdBack;
        public System.Windows.Forms.Button cmdNext;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.Button cmdHelp;
        public System.Windows.Forms.Label lblZField;
        public System.Windows.Forms.Label _Label3_2;
        public System.Windows.Forms.Label _Label3_0;
        public System.Windows.Forms.PictureBox Image2;
        public System.Windows.Forms.PictureBox Image1;
        public System.Windows.Forms.Label lblConvWays;
    }
}
