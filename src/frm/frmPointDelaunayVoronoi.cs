/*
 * Lets the user pick a point layer, an output feature class and, for Delaunay, an optional
 * attribute field for Z, then runs a Voronoi or Delaunay conversion chosen by the shared
 * mdl.mdlConst.strConvertSelect. The chosen layer is kept in the shared mdl.mdlConst.pInputFlayer.
 * Both the combo handler and the browse dialog overwrite it, and cmdNext_Click reads it. The load
 * handler fills the layer combo and hides the Z-field controls in Voronoi mode. After a run, the
 * result dialog opens only if mdl.mdlConst.strResultMessage is non-empty, and the hosting base
 * form then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace GeometryConverter1050.frm
{
    public partial class frmPointDelaunayVoronoi : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Reset to false at the start of every run and set true only when the Z-field checkbox is
        /// checked.
        /// </summary>
        bool blnZValue;
        /// <summary>
        /// Reset to false at the start of every run and passed unchanged to the Delaunay
        /// conversion.
        /// </summary>
        bool blnMValue;
        /// <summary>
        /// Copied from the output text box when a run starts, after the path check has passed.
        /// </summary>
        string strOutputFile = "";
        public frmPointDelaunayVoronoi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Greys out and disables the Z-field combo when the box is unchecked, and restores it when
        /// checked. cmdNext_Click decides on Z from chkZField itself, not from the combo's enabled
        /// state.
        /// </summary>
        private void chkZField_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            if (chkZField.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                lblZField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
                cmbZField.BackColor = System.Drawing.SystemColors.ActiveBorder;
                cmbZField.Enabled = false;
            }
            else
            {
                lblZField.ForeColor = System.Drawing.Color.Black;
                cmbZField.BackColor = System.Drawing.Color.White;
                cmbZField.Enabled = true;
            }
        }

        /// <summary>
        /// Resolves the combo text to a point layer, stores it in the shared pInputFlayer, and
        /// refills the Z-field list. Blob, date, geometry, GlobalID, GUID and OID fields are
        /// excluded. For fields OBJECTID (OID), Shape (geometry), ELEV (double) and NAME (string),
        /// the list shows ELEV and NAME.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            mdl.mdlConst.pInputFlayer = mdl.mdlFunctions.fnGetLayersInComboBox(ref cmbInputFile, "POINT");

            IFeatureClass pFC = null;
            pFC = mdl.mdlConst.pInputFlayer.FeatureClass;
            // Cleared first so field names from a previously selected layer do not remain.
            cmbZField.Items.Clear();

            for (int i = 0; i <= pFC.Fields.FieldCount - 1; i++)
            {
                if (pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeBlob && pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeDate && pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeGeometry && pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeGlobalID && pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeGUID && pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeOID && pFC.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeOID)
                {
                    cmbZField.Items.Add(pFC.Fields.get_Field(i).Name);
                }
            }
        }

        private void cmdBack_Click(System.Object sender, System.EventArgs e)
        {
            // Swaps this control for frmMain inside the shared base form. Because the collection
            // was just cleared, Controls[0] is the newly added frmMain, which is then docked to
            // fill.
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the manual PDF from the help folder beside the executing assembly. This screen
            // passes 1 as the second argument; the polygon screens pass 14 and 12.
            mdl.mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 1);
        }

        private void cmdOpenInFile_Click(System.Object sender, System.EventArgs e)
        {
            string strFileName = "";
            string strPath = "";

            // The dialog writes the picked layer straight into the shared pInputFlayer through the
            // ref argument, and the block below runs only when it returns true.
            bool browseForInput = mdl.mdlDialog.BrowseForInputName(ref strFileName, ref strPath, esriDatasetType.esriDTFeatureClass, "POINT", (int)this.Handle, ref mdl.mdlConst.pInputFlayer);

            IFeatureClass pFeatureClass = null;

            if ((browseForInput == true))
            {
                cmbInputFile.Text = strFileName;

                pFeatureClass = mdl.mdlConst.pInputFlayer.FeatureClass;
                cmbZField.Items.Clear();
                // Applies the same field filter as the combo handler, and also enables the M and Z
                // checkboxes when the geometry definition carries M or Z.
                for (int i = 0; i <= pFeatureClass.Fields.FieldCount - 1; i++)
                {
                    if (pFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if ((pFeatureClass.Fields.get_Field(i).GeometryDef.HasM))
                        {
                            chkMValue.Enabled = true;
                        }
                        if ((pFeatureClass.Fields.get_Field(i).GeometryDef.HasZ))
                        {
                            chkZValue.Enabled = true;
                        }
                    }

                    if (pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeBlob && pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeDate && pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeGeometry && pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeGlobalID && pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeGUID && pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeOID && pFeatureClass.Fields.get_Field(i).Type != esriFieldType.esriFieldTypeOID)
                    {
                        cmbZField.Items.Add(pFeatureClass.Fields.get_Field(i).Name);
                    }
                }
            }
        }

        private void cmdOpenOutFile_Click(System.Object sender, System.EventArgs e)
        {

            string strFileName = "";
            string strPath = "";
            // On cancel the text box is emptied, so the earlier path does not stay and the path
            // check in cmdNext_Click will fail.
            bool browseForOutput = mdl.mdlDialog.BrowseForOutputName(ref strFileName, ref strPath, esriDatasetType.esriDTFeatureClass, (int)this.Handle);

            if ((browseForOutput == true))
            {
                txtOutputFile.Text = strFileName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }

        private void cmdNext_Click(System.Object sender, System.EventArgs e)
        {
            if (mdl.mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true,""))
            {

                //入力フィーチャ数チェック
                if (mdl.mdlFunctions.fnCheckFeatureCount(mdl.mdlConst.pInputFlayer, 3) == false)
                {
                    // The count check is called with 3 here, against 1 on the polygon screens. On
                    // failure a message box is shown and nothing is converted.
                    Microsoft.VisualBasic.Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", Microsoft.VisualBasic.MsgBoxStyle.Information, "フィーチャ数エラー");
                    return;
                }

                blnZValue = false;
                blnMValue = false;
                strOutputFile = string.Copy(txtOutputFile.Text);

                string strZField = "";
                // The field name is read only when the checkbox is checked; otherwise it stays
                // empty and blnZValue stays false.
                if (chkZField.CheckState == CheckState.Checked)
                {
                    strZField = string.Copy(cmbZField.Text);
                    blnZValue = true;
                }

                // Voronoi is called with literal false flags and no Z field, which matches the
                // load handler hiding the Z controls. If the mode string matches neither branch,
                // nothing is converted but the form still closes.
                if (mdl.mdlConst.strConvertSelect == "CreateVoronoi")
                {
                    cls.clsDelauneyVoronoi.ConvertPointVoronoi(mdl.mdlConst.pInputFlayer, strOutputFile, false, false);
                }
                else if (mdl.mdlConst.strConvertSelect == "CreateDelaunay")
                {
                    cls.clsDelauneyVoronoi.ConvertPointDelaunay(mdl.mdlConst.pInputFlayer, strOutputFile, blnZValue, blnMValue, strZField);
                }

                // The base form closes whether or not the result dialog was shown.
                if(!string.IsNullOrEmpty(mdl.mdlConst.strResultMessage)){
                    frmResult.Instance.ShowDialog();
                }

                frmBaseForm.Instance.Close();
            }
            else
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入出力レイヤーが不正です", Microsoft.VisualBasic.MsgBoxStyle.Information, "レイヤー情報エラー");
            }

        }

        /// <summary>
        /// Fills the layer combo with the map's point layers and sets the heading from the shared
        /// mode string.
        /// </summary>
        private void frmPointDelaunayVoronoi_Load(System.Object sender, System.EventArgs e)
        {
            mdl.mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile,"POINT");

            if (mdl.mdlConst.strConvertSelect == "CreateVoronoi")
            {
                lblConvWays.Text = "ボロノイ図の作成";
                chkZField.Visible = false;
                lblZField.Visible = false;
                cmbZField.Visible = false;
            }
            else if (mdl.mdlConst.strConvertSelect == "CreateDelaunay")
            {
                lblConvWays.Text = "ドローネ三角形の作成";
            }
        }
    }
}
