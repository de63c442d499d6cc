/*
 * Hosts one page of a wizard inside frmBaseForm.Instance that collects the settings for turning a
 * polyline layer's enclosed areas into polygons and then runs that conversion. The user picks a
 * required polyline layer, an optional point layer, an output feature class and, optionally, a
 * tolerance. Selections go into the static mdlConst fields rather than into this control, so
 * pInputFlayer and pInputFlayer2 are the shared state that cmdNext_Click hands to
 * clsLine2Polygon3.ConvertLineToPolygon3. The page must be loaded first so the combo boxes are
 * filled and stale point-layer references are cleared. After a run, the result dialog is shown
 * only when mdlConst.strResultMessage is non-empty, and the host form is then closed.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GeometryConverter1050;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;

namespace GeometryConverter1050.frm
{
	public class frmLine2Polygon2 : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Optional point layer; its selection is stored in mdlConst.pInputFlayer2.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbInputFile2;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.ComboBox cmbInputFile;
        public System.Windows.Forms.Button cmdOpenOutFile;
        public System.Windows.Forms.TextBox txtOutputFile;
        public System.Windows.Forms.Button cmdOpenInFile;
        public System.Windows.Forms.Button cmdOpenInputPoint;
        public System.Windows.Forms.Button cmdHelp;
        public System.Windows.Forms.Button cmdBack;
        public System.Windows.Forms.Button cmdNext;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.CheckBox chkMValue;
        /// <summary>
        /// Starts disabled and greyed; chkTolerance_CheckStateChanged toggles it, and cmdNext_Click
        /// reads it only while chkTolerance is checked.
        /// </summary>
        public System.Windows.Forms.TextBox txtToleranceValue;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.CheckBox chkTolerance;
        public System.Windows.Forms.CheckBox chkZValue;
        public System.Windows.Forms.Label _Label3_4;
        public System.Windows.Forms.Label _Label3_2;
        public System.Windows.Forms.PictureBox Image2;
        public System.Windows.Forms.Label _Label3_3;
        public System.Windows.Forms.Label lblConvWays;
        /// <summary>
        /// Receives the input layer's coordinate unit name; cmdNext_Click compares this text with
        /// "Degree" to choose the default tolerance, so its wording matters even though the label
        /// is hidden.
        /// </summary>
        public System.Windows.Forms.Label lblUnit;
        public System.Windows.Forms.PictureBox Image1;

        public frmLine2Polygon2()
        {
            InitializeComponent();
        }

        private void frmLine2Polygon2_Load(Object eventSender, System.EventArgs eventArgs)
        {
            // Each combo box is filled only with layers of the named geometry type, so the
            // polyline and point lists never overlap.
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYLINE");
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POINT");
            // Clears point-layer references left from an earlier visit to this page; the optional
            // point layer is then passed on only if it is picked again. mdlConst.pInputFlayer is
            // not reset here.
            mdlConst.pInputPointFlayer = null;
            mdlConst.pInputFlayer2 = null;
        }

        private void chkTolerance_CheckStateChanged(Object eventSender, System.EventArgs eventArgs)
        {

            // CheckState 0 is Unchecked; in that state the box is disabled and greyed so a typed
            // value is plainly not in use.
            if (chkTolerance.CheckState == 0)
            {
                txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
                txtToleranceValue.Enabled = false;
            }
            else
            {
                txtToleranceValue.BackColor = System.Drawing.Color.White;
                txtToleranceValue.Enabled = true;
            }
        }

        private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {

            // The chosen layer is written to the shared field first, because every later step in
            // this handler and cmdNext_Click read it from there.
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYLINE");

            IFeatureClass muFeaClass = default(IFeatureClass);
            int fieldIndex = 0;
            IGeoDataset layerExtent = null;

            layerExtent = (IGeoDataset)(mdlConst.pInputFlayer.FeatureClass);
            IProjectedCoordinateSystem4 projectedCor = null;
            IGeographicCoordinateSystem geoCor = null;
            // Only projected and geographic references update lblUnit; for any other reference the
            // label keeps its previous text, which then drives the default tolerance.
            if (layerExtent.SpatialReference is IProjectedCoordinateSystem4)
            {
                projectedCor = (IProjectedCoordinateSystem4)(layerExtent.SpatialReference);
                lblUnit.Text = projectedCor.CoordinateUnit.Name;
            }
            else if (layerExtent.SpatialReference is IGeographicCoordinateSystem)
            {
                geoCor = (IGeographicCoordinateSystem)(layerExtent.SpatialReference);
                lblUnit.Text = geoCor.CoordinateUnit.Name;
            }

            muFeaClass = mdlConst.pInputFlayer.FeatureClass;
            // Scans every field for the geometry field and enables the Z and M check boxes when
            // its definition carries those values. A layer without Z or M leaves their enabled
            // state unchanged.
            for (fieldIndex = 0; fieldIndex <= muFeaClass.Fields.FieldCount - 1; fieldIndex++)
            {
                if (muFeaClass.Fields.get_Field(fieldIndex).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (muFeaClass.Fields.get_Field(fieldIndex).GeometryDef.HasM)
                    {
                        chkMValue.Enabled = true;
                    }
                    if (muFeaClass.Fields.get_Field(fieldIndex).GeometryDef.HasZ)
                    {
                        chkZValue.Enabled = true;
                    }
                }
            }
        }

        private void cmbInputFile2_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {

            // The point layer needs no unit or field inspection; storing it is enough for the
            // conversion call.
            mdlConst.pInputFlayer2 = mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "POINT");

        }


        private void cmdBack_Click(Object eventSender, System.EventArgs eventArgs)
        {

            // Swaps this page for the main page inside the shared host: clear first so the new
            // control is Controls[0], which the next line then docks to fill.
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;

        }

        private void cmdClose_Click(Object eventSender, System.EventArgs eventArgs)
        {

            // Closing the host form ends the whole wizard, not just this page.
            frmBaseForm.Instance.Close();

        }

        private void cmdHelp_Click(Object eventSender, System.EventArgs eventArgs)
        {

            // The manual path is built from the folder of the running assembly, so the help folder
            // has to sit beside the executable; the value 20 is passed through unchanged.
            mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\help\\manual.pdf", 20);

        }

        private void cmdOpenInFile_Click(Object eventSender, System.EventArgs eventArgs)
        {

            string pInputFile = "";
            string strFullPath = "";

            // The dialog writes the chosen layer straight into mdlConst.pInputFlayer by reference,
            // and only a true result updates the text and unit.
            if (mdlDialog.BrowseForInputName(ref pInputFile, ref strFullPath, esriDatasetType.esriDTFeatureClass, "POLYLINE", this.Handle.ToInt32(), ref mdlConst.pInputFlayer))
            {
                cmbInputFile.Text = pInputFile;
                IFeatureClass muFeaClass = default(IFeatureClass);
                int fieldIndex = 0;
                IGeoDataset layerExtent = null;

                // Same Z/M scan and unit lookup as cmbInputFile_SelectedIndexChanged, in the
                // reverse order; keep the two handlers in step when changing either.
                muFeaClass = mdlConst.pInputFlayer.FeatureClass;
                for (fieldIndex = 0; fieldIndex <= muFeaClass.Fields.FieldCount - 1; fieldIndex++)
                {
                    if (muFeaClass.Fields.get_Field(fieldIndex).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (muFeaClass.Fields.get_Field(fieldIndex).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                        }
                        if (muFeaClass.Fields.get_Field(fieldIndex).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                        }
                    }
                }

                layerExtent = (IGeoDataset)(mdlConst.pInputFlayer.FeatureClass);
                IProjectedCoordinateSystem4 projectedCor = null;
                IGeographicCoordinateSystem geoCor = null;
                if (layerExtent.SpatialReference is IProjectedCoordinateSystem4)
                {
                    projectedCor = (IProjectedCoordinateSystem4)(layerExtent.SpatialReference);
                    lblUnit.Text = projectedCor.CoordinateUnit.Name;
                }
                else if (layerExtent.SpatialReference is IGeographicCoordinateSystem)
                {
                    geoCor = (IGeographicCoordinateSystem)(layerExtent.SpatialReference);
                    lblUnit.Text = geoCor.CoordinateUnit.Name;
                }

            };
        }

        private void cmdOpenInputPoint_Click(Object eventSender, System.EventArgs eventArgs)
        {

            string pInputFile = "";
            string strFullPath = "";

            // The dialog fills mdlConst.pInputFlayer2 directly by reference; only the visible name
            // is set here.
            if (mdlDialog.BrowseForInputName(ref pInputFile, ref strFullPath, esriDatasetType.esriDTFeatureClass, "POINT", this.Handle.ToInt32(), ref mdlConst.pInputFlayer2))
            {
                cmbInputFile2.Text = pInputFile;
            };

        }

        private void cmdOpenOutFile_Click(Object eventSender, System.EventArgs eventArgs)
        {

            string pOutFile = "";
            string strFullPath = "";

            // txtOutputFile is disabled, so this dialog is the only way to set the output name.
            if (mdlDialog.BrowseForOutputName(ref pOutFile, ref strFullPath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()))
            {
                txtOutputFile.Text = pOutFile;
            }
            else
            {
                // A cancelled dialog empties the output name, which makes the path check in
                // cmdNext_Click fail until a target is chosen again.
                txtOutputFile.Text = "";
            }
        }

        /// <summary>
        /// Validates in order (paths, feature count, tolerance) and returns at the first failure
        /// without running anything; only after all checks pass does it call the converter.
        /// </summary>
        private void cmdNext_Click(Object eventSender, System.EventArgs eventArgs)
        {


            //-------------------------
            // Check the input and output
            //-------------------------
            if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, cmbInputFile2.Text) == false)
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // Requires at least one feature in the polyline layer, checked through the shared
            // layer reference.
            if (mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1) == false)
            {
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }


            bool bVal = false;
            bool bVal2 = false;
            double tole = 0;
            string outFile = null;
            bVal = false;
            bVal2 = false;
            if (chkTolerance.CheckState == (System.Windows.Forms.CheckState.Checked))
            {
                if ((Information.IsNumeric(txtToleranceValue.Text)))
                {
                    tole = Convert.ToDouble(txtToleranceValue.Text);
                    // Zero is accepted only after the user confirms with OK; Cancel or closing the
                    // box aborts the run.
                    if (Convert.ToDouble(txtToleranceValue.Text) == 0)
                    {
                        if (Interaction.MsgBox("許容値に0を設定した場合、変換できない可能性があります。\r\n\r\n変換を続けますか？", MsgBoxStyle.OkCancel | MsgBoxStyle.Information, "警告") != MsgBoxResult.Ok)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    Interaction.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
                    return;
                }
            }
            else
            {
                // Without a user tolerance, the default follows the unit: a layer in "Degree" gets
                // 0.000001, and anything else, including the initial unknown-unit text, gets 0.1.
                // The match is exact, so another spelling of the unit falls to 0.1.
                if (lblUnit.Text == "Degree")
                {
                    tole = 0.000001;
                }
                else
                {
                    tole = 0.1;
                }

            }
            outFile = txtOutputFile.Text;
            // Both flags are reset to false just before the call, so the converter always receives
            // false for them whatever the Z and M boxes show.
            bVal = false;
            bVal2 = false;
            // Passes the shared polyline layer, output name, tolerance and the optional point
            // layer, which is null when none was picked after the page loaded.
            clsLine2Polygon3.ConvertLineToPolygon3(mdlConst.pInputFlayer, outFile, bVal, bVal2, tole, mdlConst.pInputFlayer2);
            if (!(string.IsNullOrEmpty(mdlConst.strResultMessage)))
                frmResult.Instance.ShowDialog();
            // The host closes after every completed run, whether or not a result message was
            // shown.
            frmBaseForm.Instance.Close();

        }

        /// <summary>
        /// Disposes the designer container, which owns ToolTip1, before the base control releases
        /// its child controls.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLine2Polygon2));
            this.cmbInputFile2 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.cmdOpenInputPoint = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.txtToleranceValue = new System.Windows.Forms.TextBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkTolerance = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this._Label3_4 = new System.Windows.Forms.Label();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_3 = new System.Windows.Forms.Label();
            this.lblConvWays = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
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
            this.cmbInputFile2.Location = new System.Drawing.Point(42, 119);
            this.cmbInputFile2.Name = "cmbInputFile2";
            this.cmbInputFile2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile2.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile2.TabIndex = 41;
            this.cmbInputFile2.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile2_SelectedIndexChanged);
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(28, 104);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(137, 12);
            this.Label1.TabIndex = 44;
            this.Label1.Text = "属性ポイント（オプション）：";
            //
            // cmbInputFile
            //
            this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInputFile.Location = new System.Drawing.Point(42, 70);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile.TabIndex = 40;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            //
            // cmdOpenOutFile
            //
            this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenOutFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenOutFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 168);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 37;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
            //
            // txtOutputFile
            //
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOutputFile.Location = new System.Drawing.Point(42, 168);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutputFile.Size = new System.Drawing.Size(271, 19);
            this.txtOutputFile.TabIndex = 36;
            //
            // cmdOpenInFile
            //
            this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInFile.TabIndex = 35;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
            //
            // cmdOpenInputPoint
            //
            this.cmdOpenInputPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInputPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInputPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInputPoint.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInputPoint.Location = new System.Drawing.Point(329, 119);
            this.cmdOpenInputPoint.Name = "cmdOpenInputPoint";
            this.cmdOpenInputPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInputPoint.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInputPoint.TabIndex = 34;
            this.cmdOpenInputPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInputPoint.UseVisualStyleBackColor = false;
            this.cmdOpenInputPoint.Click += new System.EventHandler(this.cmdOpenInputPoint_Click);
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
            this.cmdHelp.TabIndex = 32;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            //
            // cmdBack
            //
            this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBack.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            // cmdNext
            //
            this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNext.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            this.cmdClose.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            // chkMValue
            //
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(294, 35);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 24;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            this.chkMValue.Visible = false;
            //
            // txtToleranceValue
            //
            this.txtToleranceValue.AcceptsReturn = true;
            this.txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtToleranceValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtToleranceValue.Enabled = false;
            this.txtToleranceValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtToleranceValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtToleranceValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtToleranceValue.Location = new System.Drawing.Point(94, 237);
            this.txtToleranceValue.MaxLength = 0;
            this.txtToleranceValue.Name = "txtToleranceValue";
            this.txtToleranceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtToleranceValue.Size = new System.Drawing.Size(95, 19);
            this.txtToleranceValue.TabIndex = 26;
            this.txtToleranceValue.Text = "0.00001";
            this.txtToleranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // chkTolerance
            //
            this.chkTolerance.BackColor = System.Drawing.SystemColors.Control;
            this.chkTolerance.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTolerance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTolerance.Location = new System.Drawing.Point(49, 207);
            this.chkTolerance.Name = "chkTolerance";
            this.chkTolerance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTolerance.Size = new System.Drawing.Size(189, 27);
            this.chkTolerance.TabIndex = 25;
            this.chkTolerance.Text = "許容値を設定する(オプション)：";
            this.chkTolerance.UseVisualStyleBackColor = false;
            this.chkTolerance.CheckStateChanged += new System.EventHandler(this.chkTolerance_CheckStateChanged);
            //
            // chkZValue
            //
            this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZValue.Location = new System.Drawing.Point(210, 35);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(87, 35);
            this.chkZValue.TabIndex = 23;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            this.chkZValue.Visible = false;
            //
            // _Label3_4
            //
            this._Label3_4.AutoSize = true;
            this._Label3_4.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_4.Location = new System.Drawing.Point(28, 56);
            this._Label3_4.Name = "_Label3_4";
            this._Label3_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_4.Size = new System.Drawing.Size(67, 12);
            this._Label3_4.TabIndex = 39;
            this._Label3_4.Text = "入力レイヤー：";
            //
            // _Label3_2
            //
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_2.Location = new System.Drawing.Point(28, 154);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_2.Size = new System.Drawing.Size(76, 12);
            this._Label3_2.TabIndex = 38;
            this._Label3_2.Text = "出力ファイル：";
            //
            // _Label3_3
            //
            this._Label3_3.AutoSize = true;
            this._Label3_3.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_3.Location = new System.Drawing.Point(28, 105);
            this._Label3_3.Name = "_Label3_3";
            this._Label3_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_3.Size = new System.Drawing.Size(137, 12);
            this._Label3_3.TabIndex = 33;
            this._Label3_3.Text = "属性ポイント（オプション）：";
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
            this.lblConvWays.Size = new System.Drawing.Size(300, 16);
            this.lblConvWays.TabIndex = 31;
            this.lblConvWays.Text = "ポリラインで閉じた領域をポリゴンへ変換";
            //
            // lblUnit
            //
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(195, 239);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit.Size = new System.Drawing.Size(53, 12);
            this.lblUnit.TabIndex = 30;
            this.lblUnit.Text = "単位不明";
            this.lblUnit.Visible = false;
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
            // frmLine2Polygon2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputFile2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.cmdOpenInputPoint);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.txtToleranceValue);
            this.Controls.Add(this.chkTolerance);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this._Label3_4);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this._Label3_3);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.Image1);
            this.Location = new System.Drawing.Point(3, 22);
            this.Name = "frmLine2Polygon2";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmLine2Polygon2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
