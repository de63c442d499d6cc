/*
 * Collects a polygon input layer, a second polygon layer and an output path, and hands them to
 * clsPolygonProportion.ConvertPolygonProportion. The user also ticks editable numeric fields of
 * the second layer in ListView1. Both layers live in the shared mdlConst fields pInputFlayer and
 * pInputFlayer2, so one of two routes must run before cmdNext_Click reads them: picking from a
 * combo box filled on Load, or using a browse button. Choosing the first layer presets the Z and M
 * check boxes from its geometry definition, and choosing the second rebuilds the field list. After
 * the run, a non-empty mdlConst.strResultMessage opens the result dialog and the host form closes.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesFile;

using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;

#pragma warning disable 1591

namespace GeometryConverter1050.frm
{
    public partial class frmPolygonProportion : System.Windows.Forms.UserControl
    {
        public frmPolygonProportion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the layer resolved from the chosen combo entry in mdlConst.pInputFlayer, which
        /// cmdNext_Click later converts, then presets the Z and M check boxes from that layer.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");
            IFeatureClass pInputFeatureClass = null;

            // Check Z or M values.
            {
                int i = 0;

                pInputFeatureClass = mdlConst.pInputFlayer.FeatureClass;

                // Both boxes are cleared first so a previous layer's flags never carry over; each
                // is then set only if some geometry field reports HasZ or HasM, e.g. a shape field
                // with HasM true and HasZ false leaves only chkMValue checked, and a class with no
                // geometry field leaves both unchecked.
                chkMValue.CheckState = CheckState.Unchecked;
                chkZValue.CheckState = CheckState.Unchecked;
                for (i = 0; i <= (pInputFeatureClass.Fields.FieldCount - 1); i++)
                {
                    if ((pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry))
                    {
                        if (pInputFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            chkMValue.CheckState = CheckState.Checked;
                        }
                        if (pInputFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.CheckState = CheckState.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the second layer in mdlConst.pInputFlayer2 and rebuilds ListView1 with its
        /// candidate fields, the list from which cmdNext_Click requires at least one ticked entry.
        /// </summary>
        private void cmbInputFile2_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            mdlConst.pInputFlayer2 = mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "POLYGON");
            IFeatureClass pInputFeatureClass = null;

            pInputFeatureClass = mdlConst.pInputFlayer2.FeatureClass;

            // Cleared before refilling so fields of a previously chosen layer are neither left
            // behind nor duplicated.
            ListView1.Items.Clear();
            {
                int i = 0;

                for (i = 0; i <= (pInputFeatureClass.Fields.FieldCount - 1); i++)
                {
                    // Only integer, small integer, single and double fields qualify, and of those
                    // only editable ones, so read-only numeric fields never appear; e.g. a class
                    // with an editable Double, an editable Integer and a text field lists two
                    // items.
                    if (
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger) ||
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle) ||
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble) ||
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger))
                    {
                        if (pInputFeatureClass.Fields.get_Field(i).Editable)
                        {
                            // The item is added with empty text and then given the field name, so
                            // each item's text is exactly a field name of the second layer.
                            ListView1.Items.Add("").Text = pInputFeatureClass.Fields.get_Field(i).Name;
                        }
                    }
                }
            }
            ListView1.Refresh();
        }

        /// <summary>
        /// Replaces this page inside the shared host form with a new frmMain; Clear runs first so
        /// the new page is Controls[0], the index the docking line relies on.
        /// </summary>
        private void cmdBack_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// The manual path is built from the running assembly's directory, so the help folder must
        /// sit beside the installed assembly.
        /// </summary>
        private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            mdlFunctions.fnLunchPDF
            (System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)
             + "\\help\\manual.pdf", 13);

        }

        /// <summary>
        /// Browse route for the first layer: the dialog fills the display name and, by ref,
        /// mdlConst.pInputFlayer; only on success are the combo text and the Z/M presets updated,
        /// the same way as cmbInputFile_SelectedIndexChanged.
        /// </summary>
        private void cmdOpenInFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string pInputFileName = "";
            string pInputFileVersion = "";
            IFeatureClass pInputFeatureClass = null;
            bool bRetVal = false;

            bRetVal = mdlDialog.BrowseForInputName(ref pInputFileName, ref pInputFileVersion, esriDatasetType.esriDTFeatureClass
            , "POLYGON", Handle.ToInt32(), ref mdlConst.pInputFlayer);

            if (bRetVal)
            {
                cmbInputFile.Text = pInputFileName;

                // Check Z or M values.
                pInputFeatureClass = mdlConst.pInputFlayer.FeatureClass;

                {
                    int i = 0;

                    chkMValue.CheckState = CheckState.Unchecked;
                    chkZValue.CheckState = CheckState.Unchecked;
                    for (i = 0; i <= (pInputFeatureClass.Fields.FieldCount - 1); i++)
                    {
                        if ((pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry))
                        {
                            if (pInputFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
                            {
                                chkMValue.CheckState = CheckState.Checked;
                            }
                            if (pInputFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
                            {
                                chkZValue.CheckState = CheckState.Checked;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Browse route for the second layer, filling mdlConst.pInputFlayer2 by ref; on cancel it
        /// returns before touching ListView1, otherwise it rebuilds the list with the same numeric,
        /// editable filter as cmbInputFile2_SelectedIndexChanged.
        /// </summary>
        private void cmdOpenInputPoint_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string pInputFileName = "";
            string pInputFileVersion = "";
            IFeatureClass pInputFeatureClass = null;

            if (mdlDialog.BrowseForInputName(ref pInputFileName, ref pInputFileVersion, esriDatasetType.esriDTFeatureClass
            , "POLYGON", Handle.ToInt32(), ref mdlConst.pInputFlayer2))
            {
                cmbInputFile2.Text = pInputFileName;
            }
            else
            {
                return;
            }

            pInputFeatureClass = mdlConst.pInputFlayer2.FeatureClass;

            ListView1.Items.Clear();
            {
                int i = 0;

                for (i = 0; i <= (pInputFeatureClass.Fields.FieldCount - 1); i++)
                {
                    if (
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger) ||
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle) ||
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble) ||
                    (pInputFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger))
                    {

                        if (pInputFeatureClass.Fields.get_Field(i).Editable)
                        {
                            ListView1.Items.Add("").Text = pInputFeatureClass.Fields.get_Field(i).Name;
                        }
                    }
                }
            }
            ListView1.Refresh();
        }

        /// <summary>
        /// A cancelled dialog clears txtOutputFile rather than keeping an older path.
        /// </summary>
        private void cmdOpenOutFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string pOutputFilename = "";
            string pOutputFileVersion = "";
            bool bRetVal = false;

            bRetVal = mdlDialog.BrowseForOutputName(ref pOutputFilename, ref pOutputFileVersion, esriDatasetType.esriDTFeatureClass, Handle.ToInt32());

            if (bRetVal)
            {
                txtOutputFile.Text = pOutputFilename;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        /// <summary>
        /// Validates in order: path strings, then the first layer's feature count, then at least
        /// one ticked field. It stops with a message at the first failure, and only after all three
        /// passes does it read the Z/M flags and run the conversion.
        /// </summary>
        private void cmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            int i = 0;
            bool bChecked = false;
            string pOutputPath = null;

            // Passes false and the second input path to the shared path check; frmShapeShift calls
            // the same helper with true and no second path.
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, false, cmbInputFile2.Text))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            // check field
            bChecked = false;
            // Scans every item; the outcome is only whether any item is checked, e.g. two of five
            // ticked gives true.
            for (i = 0; i <= ListView1.Items.Count - 1; i++)
            {
                if (ListView1.Items[i].Checked)
                {
                    bChecked = true;
                }
            }
            if (!bChecked)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("対象フィールドを選択してください", MsgBoxStyle.Information, "対象フィールドチェック");
                return;
            }

            bool inpZFlg = false;
            bool inpMFlg = false;
            inpZFlg = false;
            inpMFlg = false;

            // The check boxes are read at run time, so any change made after the preset on layer
            // selection is what the converter receives.
            if (chkZValue.CheckState == CheckState.Checked)
            {
                inpZFlg = true; //inheritance ON
            }
            if (chkMValue.CheckState == CheckState.Checked)
            {
                inpMFlg = true;
            }

            pOutputPath = txtOutputFile.Text;

            // ListView1 itself is passed, with its ticked items, and the call returns before the
            // result message is checked below.
            clsPolygonProportion.ConvertPolygonProportion
            (mdlConst.pInputFlayer, pOutputPath, inpZFlg, inpMFlg, mdlConst.pInputFlayer2, ListView1);

            // A null or empty result message skips the dialog; the host form closes in both cases,
            // ending the tool after one run.
            if (string.IsNullOrEmpty(mdlConst.strResultMessage) == false)
            {
                frmResult.Instance.ShowDialog();
            }
            frmBaseForm.Instance.Close();

        }

        /// <summary>
        /// Fills both combo boxes with polygon layers and resets the shared
        /// mdlConst.pInputPointFlayer to null each time the page loads.
        /// </summary>
        private void frmPolygonProportion_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            {
                mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
                mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POLYGON");


                mdlConst.pInputPointFlayer = null;
            }

        }
    }
}
#pragma warning restore 1591
