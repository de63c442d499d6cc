using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GeometryConverter1050.frm
{
    partial class frmPoint2Polygon : UserControl
    {
        private System.ComponentModel.IContainer components;

        // ユーザーコントロールがコンポーネント一覧をクリーンアップするために dispose をオーバーライドします。
        [System.Diagnostics.DebuggerNonUserCode]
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
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPoint2Polygon));
            this.cmdHelp = new System.Windows.Forms.Button();
            this.chkSimplify = new System.Windows.Forms.CheckBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this.chkGroupField = new System.Windows.Forms.CheckBox();
            this.cmbGroupField = new System.Windows.Forms.ComboBox();
            this.chkOrderField = new System.Windows.Forms.CheckBox();
            this.cmbOrderField = new System.Windows.Forms.ComboBox();
            this.lstDummy = new System.Windows.Forms.ListBox();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_0 = new System.Windows.Forms.Label();
            this.lblConvWays = new System.Windows.Forms.Label();
            this.lblGroupField = new System.Windows.Forms.Label();
            this.lblOrderField = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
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
            this.cmdHelp.TabIndex = 37;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // chkSimplify
            // 
            this.chkSimplify.BackColor = System.Drawing.SystemColors.Control;
            this.chkSimplify.Checked = true;
            this.chkSimplify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSimplify.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSimplify.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSimplify.Location = new System.Drawing.Point(210, 140);
            this.chkSimplify.Name = "chkSimplify";
            this.chkSimplify.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSimplify.Size = new System.Drawing.Size(137, 33);
            this.chkSimplify.TabIndex = 30;
            this.chkSimplify.Text = "ポリゴンを単純化する";
            this.chkSimplify.UseVisualStyleBackColor = false;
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
            this.cmdClose.TabIndex = 31;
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
            this.cmdNext.TabIndex = 33;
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
            this.cmdBack.TabIndex = 32;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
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
            this.cmdOpenInFile.TabIndex = 41;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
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
            this.txtOutputFile.TabIndex = 40;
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
            this.cmdOpenOutFile.TabIndex = 39;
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
            this.cmbInputFile.TabIndex = 38;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(119, 140);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 25;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            // 
            // chkZValue
            // 
            this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZValue.Location = new System.Drawing.Point(35, 140);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(95, 35);
            this.chkZValue.TabIndex = 24;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            // 
            // chkGroupField
            // 
            this.chkGroupField.BackColor = System.Drawing.SystemColors.Control;
            this.chkGroupField.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkGroupField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkGroupField.Location = new System.Drawing.Point(35, 173);
            this.chkGroupField.Name = "chkGroupField";
            this.chkGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGroupField.Size = new System.Drawing.Size(196, 27);
            this.chkGroupField.TabIndex = 26;
            this.chkGroupField.Text = "グループフィールドを指定する";
            this.chkGroupField.UseVisualStyleBackColor = false;
            this.chkGroupField.CheckStateChanged += new System.EventHandler(this.chkGroupField_CheckStateChanged);
            // 
            // cmbGroupField
            // 
            this.cmbGroupField.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmbGroupField.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbGroupField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupField.Enabled = false;
            this.cmbGroupField.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbGroupField.Items.AddRange(new object[] {
            "FID",
            "ID",
            "調査者",
            "地点番号"});
            this.cmbGroupField.Location = new System.Drawing.Point(168, 205);
            this.cmbGroupField.Name = "cmbGroupField";
            this.cmbGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbGroupField.Size = new System.Drawing.Size(142, 20);
            this.cmbGroupField.TabIndex = 27;
            // 
            // chkOrderField
            // 
            this.chkOrderField.BackColor = System.Drawing.SystemColors.Control;
            this.chkOrderField.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkOrderField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOrderField.Location = new System.Drawing.Point(35, 229);
            this.chkOrderField.Name = "chkOrderField";
            this.chkOrderField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkOrderField.Size = new System.Drawing.Size(185, 27);
            this.chkOrderField.TabIndex = 28;
            this.chkOrderField.Text = "結合順序フィールドを指定する";
            this.chkOrderField.UseVisualStyleBackColor = false;
            this.chkOrderField.CheckStateChanged += new System.EventHandler(this.chkOrderField_CheckStateChanged);
            // 
            // cmbOrderField
            // 
            this.cmbOrderField.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmbOrderField.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbOrderField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderField.Enabled = false;
            this.cmbOrderField.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbOrderField.Items.AddRange(new object[] {
            "FID",
            "ID",
            "調査者",
            "地点番号"});
            this.cmbOrderField.Location = new System.Drawing.Point(168, 261);
            this.cmbOrderField.Name = "cmbOrderField";
            this.cmbOrderField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbOrderField.Size = new System.Drawing.Size(143, 20);
            this.cmbOrderField.TabIndex = 29;
            // 
            // lstDummy
            // 
            this.lstDummy.BackColor = System.Drawing.SystemColors.Window;
            this.lstDummy.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDummy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDummy.ItemHeight = 12;
            this.lstDummy.Location = new System.Drawing.Point(352, 56);
            this.lstDummy.Name = "lstDummy";
            this.lstDummy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstDummy.Size = new System.Drawing.Size(64, 28);
            this.lstDummy.Sorted = true;
            this.lstDummy.TabIndex = 23;
            this.lstDummy.TabStop = false;
            this.lstDummy.Visible = false;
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
            this._Label3_2.TabIndex = 43;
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
            this._Label3_0.TabIndex = 42;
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
            this.lblConvWays.Size = new System.Drawing.Size(203, 16);
            this.lblConvWays.TabIndex = 36;
            this.lblConvWays.Text = "ポイントからポリゴンを発生";
            // 
            // lblGroupField
            // 
            this.lblGroupField.AutoSize = true;
            this.lblGroupField.BackColor = System.Drawing.SystemColors.Control;
            this.lblGroupField.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGroupField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblGroupField.Location = new System.Drawing.Point(61, 209);
            this.lblGroupField.Name = "lblGroupField";
            this.lblGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGroupField.Size = new System.Drawing.Size(93, 12);
            this.lblGroupField.TabIndex = 35;
            this.lblGroupField.Text = "グループフィールド：";
            this.lblGroupField.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOrderField
            // 
            this.lblOrderField.AutoSize = true;
            this.lblOrderField.BackColor = System.Drawing.SystemColors.Control;
            this.lblOrderField.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOrderField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblOrderField.Location = new System.Drawing.Point(59, 265);
            this.lblOrderField.Name = "lblOrderField";
            this.lblOrderField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOrderField.Size = new System.Drawing.Size(103, 12);
            this.lblOrderField.TabIndex = 34;
            this.lblOrderField.Text = "結合順序フィールド：";
            this.lblOrderField.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            // frmPoint2Polygon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.chkSimplify);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this.chkGroupField);
            this.Controls.Add(this.cmbGroupField);
            this.Controls.Add(this.chkOrderField);
            this.Controls.Add(this.cmbOrderField);
            this.Controls.Add(this.lstDummy);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this.lblGroupField);
            this.Controls.Add(this.lblOrderField);
            this.Location = new System.Drawing.Point(3, 22);
            this.Name = "frmPoint2Polygon";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmPoint2Polygon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Button cmdHelp;
        public CheckBox chkSimplify;
        public Button cmdClose;
        public Button cmdNext;
        public Button cmdBack;
        public ToolTip ToolTip1;
        public Button cmdOpenInFile;
        public TextBox txtOutputFile;
        public Button cmdOpenOutFile;
        public ComboBox cmbInputFile;
        public CheckBox chkMValue;
        public CheckBox chkZValue;
        public CheckBox chkGroupField;
        public ComboBox cmbGroupField;
        public CheckBox chkOrderField;
        public ComboBox cmbOrderField;
        public ListBox lstDummy;
        public Label _Label3_2;
        public Label _Label3_0;
        public PictureBox Image2;
        public Label lblConvWays;
        public PictureBox Image1;
        public Label lblGroupField;
        public Label lblOrderField;


    }
}
