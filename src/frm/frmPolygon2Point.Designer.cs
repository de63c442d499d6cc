#pragma warning disable 436
namespace GeometryConverter1050.frm
{
	public class frmPolygon2Point : System.Windows.Forms.UserControl
	{
		public frmPolygon2Point()
		{
			InitializeComponent();
		}

		//UserControl は、コンポーネント一覧をクリーンアップするために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.CheckBox chkDeplicate;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.RadioButton _optOutputway_2;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.RadioButton _optOutputway_0;
		public System.Windows.Forms.RadioButton _optOutputway_1;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label _Label3_1;
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.Label lblConvWays;
		public System.Windows.Forms.PictureBox Image1;
		public System.Windows.Forms.Label Label4;
		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタは使わないでください。
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPolygon2Point));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.chkDeplicate = new System.Windows.Forms.CheckBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this._optOutputway_2 = new System.Windows.Forms.RadioButton();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this._optOutputway_0 = new System.Windows.Forms.RadioButton();
            this._optOutputway_1 = new System.Windows.Forms.RadioButton();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_1 = new System.Windows.Forms.Label();
            this.lblConvWays = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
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
            this.cmdOpenInFile.TabIndex = 35;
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
            this.txtOutputFile.TabIndex = 34;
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
            this.cmdOpenOutFile.TabIndex = 33;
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
            this.cmbInputFile.TabIndex = 32;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // chkDeplicate
            // 
            this.chkDeplicate.BackColor = System.Drawing.SystemColors.Control;
            this.chkDeplicate.Checked = true;
            this.chkDeplicate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeplicate.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkDeplicate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDeplicate.Location = new System.Drawing.Point(217, 154);
            this.chkDeplicate.Name = "chkDeplicate";
            this.chkDeplicate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDeplicate.Size = new System.Drawing.Size(138, 33);
            this.chkDeplicate.TabIndex = 31;
            this.chkDeplicate.Text = "ポイントの重複を許可";
            this.chkDeplicate.UseVisualStyleBackColor = false;
            this.chkDeplicate.Visible = false;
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
            this.cmdHelp.TabIndex = 30;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // _optOutputway_2
            // 
            this._optOutputway_2.BackColor = System.Drawing.SystemColors.Control;
            this._optOutputway_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._optOutputway_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optOutputway_2.Location = new System.Drawing.Point(160, 257);
            this._optOutputway_2.Name = "_optOutputway_2";
            this._optOutputway_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optOutputway_2.Size = new System.Drawing.Size(97, 38);
            this._optOutputway_2.TabIndex = 25;
            this._optOutputway_2.TabStop = true;
            this._optOutputway_2.Text = "ラベルポイント";
            this._optOutputway_2.UseVisualStyleBackColor = false;
            this._optOutputway_2.Visible = false;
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
            this.cmdNext.TabIndex = 28;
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
            this.cmdBack.TabIndex = 27;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(126, 154);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 21;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            // 
            // chkZValue
            // 
            this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZValue.Location = new System.Drawing.Point(42, 154);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(95, 35);
            this.chkZValue.TabIndex = 20;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            // 
            // _optOutputway_0
            // 
            this._optOutputway_0.BackColor = System.Drawing.SystemColors.Control;
            this._optOutputway_0.Checked = true;
            this._optOutputway_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._optOutputway_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optOutputway_0.Location = new System.Drawing.Point(31, 257);
            this._optOutputway_0.Name = "_optOutputway_0";
            this._optOutputway_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optOutputway_0.Size = new System.Drawing.Size(62, 38);
            this._optOutputway_0.TabIndex = 22;
            this._optOutputway_0.TabStop = true;
            this._optOutputway_0.Text = "構成点";
            this._optOutputway_0.UseVisualStyleBackColor = false;
            this._optOutputway_0.Visible = false;
            // 
            // _optOutputway_1
            // 
            this._optOutputway_1.BackColor = System.Drawing.SystemColors.Control;
            this._optOutputway_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._optOutputway_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optOutputway_1.Location = new System.Drawing.Point(104, 257);
            this._optOutputway_1.Name = "_optOutputway_1";
            this._optOutputway_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optOutputway_1.Size = new System.Drawing.Size(57, 38);
            this._optOutputway_1.TabIndex = 24;
            this._optOutputway_1.TabStop = true;
            this._optOutputway_1.Text = "重心";
            this._optOutputway_1.UseVisualStyleBackColor = false;
            this._optOutputway_1.Visible = false;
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
            this._Label3_2.TabIndex = 37;
            this._Label3_2.Text = "出力ファイル：";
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
            this.lblConvWays.Size = new System.Drawing.Size(222, 16);
            this.lblConvWays.TabIndex = 29;
            this.lblConvWays.Text = "ポリゴンからポイントへの変換";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(24, 241);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(59, 12);
            this.Label4.TabIndex = 23;
            this.Label4.Text = "出力方法：";
            this.Label4.Visible = false;
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(7, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(407, 274);
            this.Image2.TabIndex = 38;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(173, 173);
            this.Image1.TabIndex = 39;
            this.Image1.TabStop = false;
            // 
            // frmPolygon2Point
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.chkDeplicate);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this._optOutputway_2);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this._optOutputway_0);
            this.Controls.Add(this._optOutputway_1);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_1);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this.Label4);
            this.Location = new System.Drawing.Point(3, 22);
            this.Name = "frmPolygon2Point";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmPolygon2Point_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #region Event Handlers

        private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            GeometryConverter1050.mdl.mdlConst.pInputFlayer = GeometryConverter1050.mdl.mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");

            ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = null;
            int j = 0;

            chkMValue.Enabled = false;
            chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
            chkZValue.Enabled = false;
            chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

            pFeatureClass = GeometryConverter1050.mdl.mdlConst.pInputFlayer.FeatureClass;
            for (j = 0; j <= pFeatureClass.Fields.FieldCount - 1; j++)
            {
                if (pFeatureClass.Fields.get_Field(j).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
                {
                    if (pFeatureClass.Fields.get_Field(j).GeometryDef.HasM)
                    {
                        chkMValue.Enabled = true;
                        chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (pFeatureClass.Fields.get_Field(j).GeometryDef.HasZ)
                    {
                        chkZValue.Enabled = true;
                        chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }
            }
        }

        private void cmdBack_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            GeometryConverter1050.frm.frmBaseForm.Instance.Controls.Clear();
            GeometryConverter1050.frm.frmBaseForm.Instance.Controls.Add(new GeometryConverter1050.frm.frmMain());
            GeometryConverter1050.frm.frmBaseForm.Instance.Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string strHelpFilePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf";

            if (GeometryConverter1050.mdl.mdlConst.strConvertSelect == "Polygon2PointVertex")
            {
                GeometryConverter1050.mdl.mdlFunctions.fnLunchPDF(strHelpFilePath, 7);
            }
            else if (GeometryConverter1050.mdl.mdlConst.strConvertSelect == "Polygon2CenterPoint")
            {
                GeometryConverter1050.mdl.mdlFunctions.fnLunchPDF(strHelpFilePath, 8);
            }
            else if (GeometryConverter1050.mdl.mdlConst.strConvertSelect == "Polygon2LabelPoint")
            {
                GeometryConverter1050.mdl.mdlFunctions.fnLunchPDF(strHelpFilePath, 9);
            }
        }

        private void cmdOpenInFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string strInputName = "";
            string strFolderName = "";
            bool blOpened = false;

            blOpened = GeometryConverter1050.mdl.mdlDialog.BrowseForInputName(ref strInputName, ref strFolderName, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, "POLYGON", (int)this.Handle.ToInt32(), ref GeometryConverter1050.mdl.mdlConst.pInputFlayer);

            ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = null;
            int j = 0;

            if (blOpened)
            {
                cmbInputFile.Text = strInputName;

                chkMValue.Enabled = false;
                chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkZValue.Enabled = false;
                chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

                pFeatureClass = GeometryConverter1050.mdl.mdlConst.pInputFlayer.FeatureClass;
                for (j = 0; j <= pFeatureClass.Fields.FieldCount - 1; j++)
                {
                    if (pFeatureClass.Fields.get_Field(j).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pFeatureClass.Fields.get_Field(j).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                            chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        if (pFeatureClass.Fields.get_Field(j).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                            chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }
            }
        }

        private void cmdOpenOutFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string strOutputName = "";
            string strFolderName = "";
            bool blSaved = false;

            blSaved = GeometryConverter1050.mdl.mdlDialog.BrowseForOutputName(ref strOutputName, ref strFolderName, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, (int)this.Handle.ToInt32());

            if (blSaved)
            {
                txtOutputFile.Text = strOutputName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            GeometryConverter1050.frm.frmBaseForm.Instance.Close();
        }

        private void cmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (!GeometryConverter1050.mdl.mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, ""))
            {
                Microsoft.VisualBasic.Interaction.MsgBox(@"入出力レイヤーが不正です", Microsoft.VisualBasic.MsgBoxStyle.Information, @"レイヤー情報エラー");
                return;
            }

            if (!GeometryConverter1050.mdl.mdlFunctions.fnCheckFeatureCount(GeometryConverter1050.mdl.mdlConst.pInputFlayer, 1))
            {
                Microsoft.VisualBasic.Interaction.MsgBox(@"入力レイヤーのフィーチャ数が足りません", Microsoft.VisualBasic.MsgBoxStyle.Information, @"フィーチャ数エラー");
                return;
            }

            bool blDeplicate = false;
            bool blContainZValue = false;
            bool blContainMValue = false;
            short intOutputWay = 0;
            string strOutFilePath = "";

            blContainZValue = false;
            blContainMValue = false;
            blDeplicate = false;

            if (chkDeplicate.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                blDeplicate = true;
            }
            if (chkZValue.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                blContainZValue = true;
            }
            if (chkMValue.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                blContainMValue = true;
            }

            if (_optOutputway_0.Checked)
            {
                intOutputWay = 0;
            }
            else if (_optOutputway_1.Checked)
            {
                intOutputWay = 1;
                blContainZValue = false;
                blContainMValue = false;
            }
            else if (_optOutputway_2.Checked)
            {
                intOutputWay = 2;
                blContainZValue = false;
                blContainMValue = false;
            }

            strOutFilePath = txtOutputFile.Text;
            GeometryConverter1050.cls.clsPolygon2Point.ConvertPolygonToPoint(GeometryConverter1050.mdl.mdlConst.pInputFlayer, strOutFilePath, blContainZValue, blContainMValue, intOutputWay, blDeplicate);

            if (!string.IsNullOrEmpty(GeometryConverter1050.mdl.mdlConst.strResultMessage))
            {
                GeometryConverter1050.frm.frmResult.Instance.ShowDialog();
            }
            GeometryConverter1050.frm.frmBaseForm.Instance.Close();
        }
        
        private void frmPolygon2Point_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (GeometryConverter1050.mdl.mdlConst.strConvertSelect == "Polygon2PointVertex")
            {
                _optOutputway_0.Checked = true;
                chkDeplicate.Visible = true;
                lblConvWays.Text = "ポリゴンの頂点からポイントを発生";
            }
            else if (GeometryConverter1050.mdl.mdlConst.strConvertSelect == "Polygon2CenterPoint")
            {
                _optOutputway_1.Checked = true;
                lblConvWays.Text = "ポリゴンの重心点からポイントを発生";
            }
            else if (GeometryConverter1050.mdl.mdlConst.strConvertSelect == "Polygon2LabelPoint")
            {
                _optOutputway_2.Checked = true;
                lblConvWays.Text = "ポリゴンのラベルポイントからポイントを発生";
            }

            if (_optOutputway_1.Checked || _optOutputway_2.Checked)
            {
                chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkZValue.Visible = false;
                chkZValue.Enabled = false;
                chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkMValue.Visible = false;
                chkMValue.Enabled = false;
            }

            GeometryConverter1050.mdl.mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
        }

        #endregion
    }
}
