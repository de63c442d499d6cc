namespace GeometryConverter1050.frm
{
    partial class frmLineSplit2
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineSplit2));
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbInputFile2 = new System.Windows.Forms.ComboBox();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.cmdOpenInputPoint = new System.Windows.Forms.Button();
            this.chkTolerance = new System.Windows.Forms.CheckBox();
            this.txtToleranceValue = new System.Windows.Forms.TextBox();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this.lstDummylist = new System.Windows.Forms.ListBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this._Label3_0 = new System.Windows.Forms.Label();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_3 = new System.Windows.Forms.Label();
            this._Label3_1 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this._lblConvWays_0 = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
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
            this.cmbInputFile.TabIndex = 42;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // cmdOpenOutFile
            // 
            this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenOutFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 168);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 38;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
            // 
            // cmbInputFile2
            // 
            this.cmbInputFile2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInputFile2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInputFile2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInputFile2.Location = new System.Drawing.Point(42, 119);
            this.cmbInputFile2.Name = "cmbInputFile2";
            this.cmbInputFile2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile2.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile2.TabIndex = 43;
            this.cmbInputFile2.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile2_SelectedIndexChanged);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOutputFile.Location = new System.Drawing.Point(42, 168);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutputFile.Size = new System.Drawing.Size(271, 19);
            this.txtOutputFile.TabIndex = 37;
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
            this.cmdOpenInFile.TabIndex = 36;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
            // 
            // cmdOpenInputPoint
            // 
            this.cmdOpenInputPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInputPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInputPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInputPoint.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInputPoint.Location = new System.Drawing.Point(329, 119);
            this.cmdOpenInputPoint.Name = "cmdOpenInputPoint";
            this.cmdOpenInputPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInputPoint.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInputPoint.TabIndex = 35;
            this.cmdOpenInputPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInputPoint.UseVisualStyleBackColor = false;
            this.cmdOpenInputPoint.Click += new System.EventHandler(this.cmdOpenInputPoint_Click);
            // 
            // chkTolerance
            // 
            this.chkTolerance.BackColor = System.Drawing.SystemColors.Control;
            this.chkTolerance.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTolerance.Location = new System.Drawing.Point(49, 203);
            this.chkTolerance.Name = "chkTolerance";
            this.chkTolerance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTolerance.Size = new System.Drawing.Size(164, 27);
            this.chkTolerance.TabIndex = 31;
            this.chkTolerance.Text = "許容値を設定する：";
            this.chkTolerance.UseVisualStyleBackColor = false;
            this.chkTolerance.CheckStateChanged += new System.EventHandler(this.chkTolerance_CheckStateChanged);
            // 
            // txtToleranceValue
            // 
            this.txtToleranceValue.AcceptsReturn = true;
            this.txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtToleranceValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtToleranceValue.Enabled = false;
            this.txtToleranceValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtToleranceValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtToleranceValue.Location = new System.Drawing.Point(84, 238);
            this.txtToleranceValue.MaxLength = 0;
            this.txtToleranceValue.Name = "txtToleranceValue";
            this.txtToleranceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtToleranceValue.Size = new System.Drawing.Size(95, 19);
            this.txtToleranceValue.TabIndex = 30;
            this.txtToleranceValue.Text = "0.001";
            this.txtToleranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(310, 8);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 29;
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
            this.chkZValue.Location = new System.Drawing.Point(222, 8);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(87, 35);
            this.chkZValue.TabIndex = 28;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            this.chkZValue.Visible = false;
            // 
            // lstDummylist
            // 
            this.lstDummylist.BackColor = System.Drawing.SystemColors.Window;
            this.lstDummylist.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDummylist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDummylist.ItemHeight = 12;
            this.lstDummylist.Location = new System.Drawing.Point(375, 57);
            this.lstDummylist.Name = "lstDummylist";
            this.lstDummylist.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstDummylist.Size = new System.Drawing.Size(49, 52);
            this.lstDummylist.TabIndex = 27;
            this.lstDummylist.TabStop = false;
            this.lstDummylist.Visible = false;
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
            this.cmdClose.TabIndex = 26;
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
            this.cmdNext.TabIndex = 25;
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
            this.cmdBack.TabIndex = 24;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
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
            this.cmdHelp.TabIndex = 23;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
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
            this._Label3_0.Size = new System.Drawing.Size(78, 12);
            this._Label3_0.TabIndex = 41;
            this._Label3_0.Text = "入力ポリライン：";
            // 
            // _Label3_2
            // 
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_2.Location = new System.Drawing.Point(28, 154);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_2.Size = new System.Drawing.Size(69, 12);
            this._Label3_2.TabIndex = 40;
            this._Label3_2.Text = "出力ファイル：";
            // 
            // _Label3_3
            // 
            this._Label3_3.AutoSize = true;
            this._Label3_3.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_3.Location = new System.Drawing.Point(28, 105);
            this._Label3_3.Name = "_Label3_3";
            this._Label3_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_3.Size = new System.Drawing.Size(71, 12);
            this._Label3_3.TabIndex = 39;
            this._Label3_3.Text = "入力ポイント：";
            // 
            // _Label3_1
            // 
            this._Label3_1.AutoSize = true;
            this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_1.Location = new System.Drawing.Point(41, 241);
            this._Label3_1.Name = "_Label3_1";
            this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_1.Size = new System.Drawing.Size(47, 12);
            this._Label3_1.TabIndex = 34;
            this._Label3_1.Text = "許容値：";
            this._Label3_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(188, 243);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit.Size = new System.Drawing.Size(53, 12);
            this.lblUnit.TabIndex = 33;
            this.lblUnit.Text = "単位不明";
            // 
            // _lblConvWays_0
            // 
            this._lblConvWays_0.AutoSize = true;
            this._lblConvWays_0.BackColor = System.Drawing.SystemColors.Control;
            this._lblConvWays_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._lblConvWays_0.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._lblConvWays_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._lblConvWays_0.Location = new System.Drawing.Point(7, 7);
            this._lblConvWays_0.Name = "_lblConvWays_0";
            this._lblConvWays_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._lblConvWays_0.Size = new System.Drawing.Size(200, 16);
            this._lblConvWays_0.TabIndex = 32;
            this._lblConvWays_0.Text = "ポリラインをポイントで分断";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(7, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(407, 274);
            this.Image2.TabIndex = 44;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(173, 173);
            this.Image1.TabIndex = 45;
            this.Image1.TabStop = false;
            // 
            // frmLineSplit2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmbInputFile2);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.cmdOpenInputPoint);
            this.Controls.Add(this.chkTolerance);
            this.Controls.Add(this.txtToleranceValue);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this.lstDummylist);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_3);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this._Label3_1);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this._lblConvWays_0);
            this.Location = new System.Drawing.Point(3, 29);
            this.Name = "frmLineSplit2";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmLineSplit2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ComboBox cmbInputFile;
        public System.Windows.Forms.Button cmdOpenOutFile;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ComboBox cmbInputFile2;
        public System.Windows.Forms.TextBox txtOutputFile;
        public System.Windows.Forms.Button cmdOpenInFile;
        public System.Windows.Forms.Button cmdOpenInputPoint;
        public System.Windows.Forms.CheckBox chkTolerance;
        public System.Windows.Forms.TextBox txtToleranceValue;
        public System.Windows.Forms.CheckBox chkMValue;
        public System.Windows.Forms.CheckBox chkZValue;
        public System.Windows.Forms.ListBox lstDummylist;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.Button cmdNext;
        public System.Windows.Forms.Button cmdBack;
        public System.Windows.Forms.Button cmdHelp;
        public System.Windows.Forms.Label _Label3_0;
        public System.Windows.Forms.Label _Label3_2;
        public System.Windows.Forms.Label _Label3_3;
        public System.Windows.Forms.PictureBox Image2;
        public System.Windows.Forms.Label _Label3_1;
        public System.Windows.Forms.PictureBox Image1;
        public System.Windows.Forms.Label lblUnit;
        public System.Windows.Forms.Label _lblConvWays_0;
    }
}
