/*
 * Provides a page, hosted in frmBaseForm.Instance, where the user picks a polygon input layer, an
 * output feature class and an optional area tolerance, then runs
 * clsPolygonRemove.ConvertRemoveInnerPolygon. The chosen layer is stored in the shared
 * mdlConst.pInputFlayer, set either from the combo box filled on load or by the browse dialog, and
 * read again on Run. Both ways of choosing also show the layer's coordinate unit and check whether
 * its geometry field has M or Z values. Run validates, converts, shows frmResult when
 * mdlConst.strResultMessage is non-empty, then closes the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ESRI.ArcGIS.Editor;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;

namespace GeometryConverter1050.frm
{
	public class frmPolygonRemove : UserControl
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.CheckBox chkTolerance;
		public System.Windows.Forms.TextBox txtToleranceValue;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.Button cmdOpenInFile;
        public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdNext;
        public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.CheckBox chkMValue;
        public System.Windows.Forms.CheckBox chkZValue;
        public System.Windows.Forms.Label _Label3_2;
        public System.Windows.Forms.Label _Label3_1;
		public System.Windows.Forms.Label _Label3_0;
		/// <summary>
		/// Shows the coordinate unit name of the input layer's spatial reference, so the tolerance
		/// area is read in that unit; if the reference is neither projected nor geographic, it
		/// keeps its designer text.
		/// </summary>
		public System.Windows.Forms.Label lblUnit;
        public System.Windows.Forms.PictureBox Image2;
        public System.Windows.Forms.Label lblConvWays;
        public System.Windows.Forms.PictureBox Image1;

        public frmPolygonRemove()
        {
            InitializeComponent();
        }

		private void cmbInputFile_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The selected layer goes into shared state that cmdNext_Click later reads, so any
            // later step sees whatever was picked last, whether from here or from the browse
            // button.
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");

            IFeatureClass pFclass = default(IFeatureClass);
            long i = 0;
            IGeoDataset pDs = default(IGeoDataset);
            pDs = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
            IProjectedCoordinateSystem4 pPcs = null;
            IGeographicCoordinateSystem2 pGcs1 = null;

            if (pDs.SpatialReference is IProjectedCoordinateSystem4)
            {
                pPcs = (IProjectedCoordinateSystem4)pDs.SpatialReference;
                lblUnit.Text = pPcs.CoordinateUnit.Name;
            }
            else if (pDs.SpatialReference is IGeographicCoordinateSystem2)
            {
                pGcs1 = (IGeographicCoordinateSystem2)pDs.SpatialReference;
                lblUnit.Text = pGcs1.CoordinateUnit.Name;
            }

            pFclass = mdlConst.pInputFlayer.FeatureClass;
            // Looks for the geometry field. Its GeometryDef decides whether the M and Z boxes are
            // checked and enabled.
            for (i = 0; i <= pFclass.Fields.FieldCount - 1; i++)
            {
				if (pFclass.Fields.get_Field((int)i).Type == esriFieldType.esriFieldTypeGeometry) {
					if (pFclass.Fields.get_Field((int)i).GeometryDef.HasM == true) {
						chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
						chkMValue.Enabled = true;
					}
					if (pFclass.Fields.get_Field((int)i).GeometryDef.HasZ == true) {
						chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
						chkZValue.Enabled = true;
					}
				}
            }
        }

        private void chkTolerance_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            // Any state other than Unchecked, including Indeterminate, counts as on and enables
            // the tolerance box.
            if (!(chkTolerance.CheckState == System.Windows.Forms.CheckState.Unchecked))
            {
				txtToleranceValue.BackColor = System.Drawing.Color.White;
                txtToleranceValue.Enabled = true;
			}
			else
            {
				// The same grey back colour and disabled state that InitializeComponent gives the
				// box, so the unchecked look matches at startup and after toggling.
				txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
                txtToleranceValue.Enabled = false;
			}
        }

        private void cmdBack_Click(System.Object sender, System.EventArgs e)
        {
            // Clearing the collection first leaves the new frmMain as its only member, which is
            // why index 0 is the control that gets docked.
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;

        }

        private void cmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            mdlFunctions.fnLunchPDF((System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)) + "\\" + "help" + "\\" + "manual.pdf", 11);

        }

        private void cmdOpenInFile_Click(System.Object sender, System.EventArgs e)
        {
			string strBrPath = "";
			string strBrName = "";
            // On success the dialog fills the path and name through ref and replaces
            // mdlConst.pInputFlayer directly, so the layer used on Run no longer comes from the
            // combo box.
            bool retval = mdlDialog.BrowseForInputName(ref strBrPath, ref strBrName, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdlConst.pInputFlayer); 
			if (retval == true)
            {
				// Only the text is set. The geometry scan and unit lookup below run the same
				// checks as the combo selection handler, in reverse order.
				cmbInputFile.Text = strBrPath;
                IFeatureClass pFclass = default(IFeatureClass);
                long i = 0;
                pFclass = mdlConst.pInputFlayer.FeatureClass;
                for (i = 0; i <= pFclass.Fields.FieldCount - 1; i++)
                {
                    if (pFclass.Fields.get_Field((int)i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pFclass.Fields.get_Field((int)i).GeometryDef.HasM == true)
                        {
                            chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                            chkMValue.Enabled = true;
                        }
                        if (pFclass.Fields.get_Field((int)i).GeometryDef.HasZ == true)
                        {
                            chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                            chkZValue.Enabled = true;
                        }
                    }
                }
                IGeoDataset pDs = default(IGeoDataset);
                pDs = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
                IProjectedCoordinateSystem4 pPcs = null;
                IGeographicCoordinateSystem2 pGcs1 = null;
                if (pDs.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pPcs = (IProjectedCoordinateSystem4)pDs.SpatialReference;
                    lblUnit.Text = pPcs.CoordinateUnit.Name;
                }
                else if (pDs.SpatialReference is IGeographicCoordinateSystem2)
                {
                    pGcs1 = (IGeographicCoordinateSystem2)pDs.SpatialReference;
                    lblUnit.Text = pGcs1.CoordinateUnit.Name;
                }
            }
        }

        private void cmdOpenOutFile_Click(System.Object sender, System.EventArgs e)
        {
			string strBrPath = "";
			string strBrName = "";
			bool retval = mdlDialog.BrowseForOutputName(ref strBrPath, ref strBrName, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
			if (retval == true) {
				txtOutputFile.Text = strBrPath;
			} else {
				// A cancelled or failed browse empties the path, so the path check in
				// cmdNext_Click stops the run until a new output is chosen.
				txtOutputFile.Text = "";
			}
        }

        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }

        private void cmdNext_Click(System.Object sender, System.EventArgs e)
        {
            //入力パラメータ確認
            if (!(mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == true))
            {
				Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
			}

            // Runs only after the path check passes, and uses the layer held in
            // mdlConst.pInputFlayer rather than the combo text.
            if (!(mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1) == true))
            {
				Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
			}

            bool bMValue = false;
            bool bZValue = false;
            string strOutFile = null;
            
            bMValue = false;
            bZValue = false;

            double dblTolerance = 0;
            // The tolerance is parsed only when the box is checked. For example, "2.5" passes
            // IsNumeric and becomes 2.5, while "abc" shows an error and returns before anything is
            // converted. Unchecked always sends 0.
            if (chkTolerance.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                if (Information.IsNumeric(txtToleranceValue.Text) == true)
                {
                    dblTolerance = Convert.ToDouble(txtToleranceValue.Text);
                }
                else
                {
					Interaction.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
					return;
                }
			}
            else
            {
                dblTolerance = 0;
            }

            strOutFile = txtOutputFile.Text;
            // Gets the shared input layer, the output path from txtOutputFile, the two flags (both
            // false here) and the tolerance.
            clsPolygonRemove.ConvertRemoveInnerPolygon(mdlConst.pInputFlayer,
                                                     strOutFile, bMValue, bZValue,
                                                     dblTolerance);

            // The result dialog is modal, so the host closes only after the user dismisses it.
            // With an empty message, the host closes straight away.
            if (!String.IsNullOrEmpty(mdlConst.strResultMessage)) {
				frmResult.Instance.ShowDialog();
			}

            frmBaseForm.Instance.Close();
        }

        private void frmPolygonRemove_Load(System.Object sender, System.EventArgs e)
        {
            // Fills the combo with polygon layers. cmbInputFile_SelectedIndexChanged reads its
            // selection back with the same "POLYGON" filter.
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the ToolTip and any other components created on this container; the child
            // controls are disposed by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. The output text box starts disabled, so its path comes
        /// only from the browse button. The tolerance box starts disabled with "0", matching an
        /// unchecked chkTolerance. The M and Z boxes start disabled and hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPolygonRemove));
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.chkTolerance = new System.Windows.Forms.CheckBox();
            this.txtToleranceValue = new System.Windows.Forms.TextBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_1 = new System.Windows.Forms.Label();
            this._Label3_0 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblConvWays = new System.Windows.Forms.Label();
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
            this.cmbInputFile.TabIndex = 30;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // chkTolerance
            // 
            this.chkTolerance.BackColor = System.Drawing.SystemColors.Control;
            this.chkTolerance.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTolerance.Location = new System.Drawing.Point(49, 155);
            this.chkTolerance.Name = "chkTolerance";
            this.chkTolerance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTolerance.Size = new System.Drawing.Size(248, 27);
            this.chkTolerance.TabIndex = 27;
            this.chkTolerance.Text = "次の面積以下のドーナツポリゴンを除去する";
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
            this.txtToleranceValue.Location = new System.Drawing.Point(96, 186);
            this.txtToleranceValue.MaxLength = 0;
            this.txtToleranceValue.Name = "txtToleranceValue";
            this.txtToleranceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtToleranceValue.Size = new System.Drawing.Size(95, 19);
            this.txtToleranceValue.TabIndex = 26;
            this.txtToleranceValue.Text = "0";
            this.txtToleranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.cmdHelp.TabIndex = 25;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdOpenInFile
            // 
            this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInFile.TabIndex = 33;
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
            this.txtOutputFile.TabIndex = 32;
            // 
            // cmdOpenOutFile
            // 
            this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenOutFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 31;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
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
            this.cmdClose.TabIndex = 21;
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
            this.cmdNext.TabIndex = 23;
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
            this.cmdBack.TabIndex = 22;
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
            this.chkMValue.Location = new System.Drawing.Point(277, 31);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 20;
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
            this.chkZValue.Location = new System.Drawing.Point(193, 31);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(95, 35);
            this.chkZValue.TabIndex = 19;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            this.chkZValue.Visible = false;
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
            this._Label3_1.TabIndex = 34;
            this._Label3_1.Text = "入力レイヤー：";
            // 
            // _Label3_0
            // 
            this._Label3_0.AutoSize = true;
            this._Label3_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_0.Location = new System.Drawing.Point(65, 189);
            this._Label3_0.Name = "_Label3_0";
            this._Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_0.Size = new System.Drawing.Size(35, 12);
            this._Label3_0.TabIndex = 29;
            this._Label3_0.Text = "面積：";
            this._Label3_0.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(197, 188);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit.Size = new System.Drawing.Size(53, 12);
            this.lblUnit.TabIndex = 28;
            this.lblUnit.Text = "単位不明";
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
            this.lblConvWays.TabIndex = 24;
            this.lblConvWays.Text = "ポリゴンを穴埋め";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(6, 25);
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
            // frmPolygonRemove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.chkTolerance);
            this.Controls.Add(this.txtToleranceValue);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_1);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.Image1);
            this.Location = new System.Drawing.Point(3, 22);
            this.Name = "frmPolygonRemove";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmPolygonRemove_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
