/*
 * Lets the user pick a source layer and a second reference layer, choose an output feature class,
 * and run a coordinate-system change on the source. Both layers can come from a combo box of
 * loaded layers or from a browse dialog. Either route stores the layer in a shared mdlConst slot
 * and shows its spatial reference name. The source layer's geometry definition also presets the Z
 * and M check boxes. The run step reads the shared layers back, calls
 * clsChangeProject.ChangeProject, shows any result message set in mdlConst.strResultMessage, and
 * closes the base form.
 */
#region Using Directives
using System;

using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using Microsoft.VisualBasic;
#endregion

namespace GeometryConverter1050.frm
{
    public partial class frmChangeProject
    {
        public frmChangeProject()
        {
            InitializeComponent();
        }

        #region Event Handlers
        private void frmChangeProject_Load(object sender, System.EventArgs e)
        {
            // Both combo boxes are filled with every layer type, matching the "ALL" filter that
            // the browse dialogs below use.
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "ALL");
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "ALL");
            // Resets the shared point-layer slot each time this screen loads, so this screen
            // starts with it empty.
            mdlConst.pInputPointFlayer = null;
        }

        private void cmbInputFile_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            // The selection goes into the shared pInputFlayer slot, which cmdNext_Click later
            // hands to ChangeProject; the rest of the handler reads from that same layer.
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "ALL");

            IFeatureClass pClass = mdlConst.pInputFlayer.FeatureClass;
            int pFlag;

            // Both boxes are cleared first so they reflect only the newly chosen layer; a layer
            // whose geometry field has M but not Z ends with only chkMValue checked.
            chkMValue.CheckState = CheckState.Unchecked;
            chkZValue.CheckState = CheckState.Unchecked;
            for (pFlag = 0; pFlag <= pClass.Fields.FieldCount - 1; pFlag++)
            {
                if (pClass.Fields.get_Field(pFlag).Type == esriFieldType.esriFieldTypeGeometry)
                {

                    if (pClass.Fields.get_Field(pFlag).GeometryDef.HasM)
                    {
                        chkMValue.CheckState = CheckState.Checked;
                    }
                    if (pClass.Fields.get_Field(pFlag).GeometryDef.HasZ)
                    {
                        chkZValue.CheckState = CheckState.Checked;
                    }
                }
            }
            // The feature class is cast to IGeoDataset only to read its spatial reference, whose
            // name is shown in Text1.
            IGeoDataset pGeo = (IGeoDataset)(pClass);
            Text1.Text = pGeo.SpatialReference.Name;
        }

        private void cmbInputFile2_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
        {
            // The second layer is kept in pInputFlayer2 and passed as the last argument of
            // ChangeProject; Text2 shows its coordinate system name.
            mdlConst.pInputFlayer2 = mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "ALL");
            IGeoDataset pGeo = (IGeoDataset)(mdlConst.pInputFlayer2.FeatureClass);
            Text2.Text = pGeo.SpatialReference.Name;
        }

        private void cmdBack_Click(object eventSender, System.EventArgs eventArgs)
        {
            // Clearing first makes the new frmMain the only child, so Controls[0] on the next line
            // is that new screen.
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;
        }
        private void cmdClose_Click(object eventSender, System.EventArgs eventArgs)
        {
            frmBaseForm.Instance.Close();
        }

        private void cmdHelp_Click(object eventSender, System.EventArgs eventArgs)
        {
            // Opens manual.pdf from the help folder beside the running assembly, passing 1 as the
            // second argument.
            mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 1);
        }

        private void cmdOpenInFile_Click(object eventSender, System.EventArgs eventArgs)
        {
            string pName = "";
            string pDataName = "";

            // The dialog writes the chosen layer straight into pInputFlayer through the ref
            // argument; only when it returns true are the combo text, check boxes and Text1
            // refreshed, by the same steps as the selection handler.
            if (mdlDialog.BrowseForInputName(ref pName, ref pDataName, esriDatasetType.esriDTFeatureClass, "ALL", this.Handle.ToInt32(), ref mdlConst.pInputFlayer))
            {
                cmbInputFile.Text = pName;
                IFeatureClass pClass = mdlConst.pInputFlayer.FeatureClass;
                int pFlag;

                chkMValue.CheckState = CheckState.Unchecked;
                chkZValue.CheckState = CheckState.Unchecked;
                for (pFlag = 0; pFlag <= pClass.Fields.FieldCount - 1; pFlag++)
                {
                    if (pClass.Fields.get_Field(pFlag).Type == esriFieldType.esriFieldTypeGeometry)
                    {

                        if (pClass.Fields.get_Field(pFlag).GeometryDef.HasM)
                        {
                            chkMValue.CheckState = CheckState.Checked;
                        }
                        if (pClass.Fields.get_Field(pFlag).GeometryDef.HasZ)
                        {
                            chkZValue.CheckState = CheckState.Checked;
                        }
                    }
                }
                IGeoDataset pGeo = (IGeoDataset)(pClass);
                Text1.Text = pGeo.SpatialReference.Name;
            }

        }

        private void cmdOpenInputPoint_Click(object eventSender, System.EventArgs eventArgs)
        {
            string pName = "";
            string pDataName = "";

            if (mdlDialog.BrowseForInputName(ref pName, ref pDataName, esriDatasetType.esriDTFeatureClass, "ALL", this.Handle.ToInt32(), ref mdlConst.pInputFlayer2))
            {
                cmbInputFile2.Text = pName;
                IGeoDataset pGeo = (IGeoDataset)(mdlConst.pInputFlayer2.FeatureClass);
                Text2.Text = pGeo.SpatialReference.Name;

            }

        }

        private void cmdOpenOutFile_Click(object eventSender, System.EventArgs eventArgs)
        {
            string pName = "";
            string pDataName = "";
            // A cancelled dialog empties the output box, so the path check in cmdNext_Click then
            // rejects the run.
            if (mdlDialog.BrowseForOutputName(ref pName, ref pDataName, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()))
            {
                txtOutputFile.Text = pName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        private void cmdNext_Click(object eventSender, System.EventArgs eventArgs)
        {
            // Unlike the cross-tabulation screen, this check also receives the second input's
            // text, with false as the third argument.
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, false, cmbInputFile2.Text))
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // The source layer is checked against a minimum of 1 feature before any work starts.
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
            {
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            // The check boxes become plain flags; they start false and turn true only for a
            // checked box.
            bool pZvalue = false;
            bool pMvalue = false;
            string pOutputPath = null;

            pZvalue = false;
            pMvalue = false;

            if (chkZValue.CheckState == CheckState.Checked)
            {
                pZvalue = true;
            }

            if (chkMValue.CheckState == CheckState.Checked)
            {
                pMvalue = true;
            }

            // The output name typed or browsed is passed to ChangeProject together with both
            // shared layers and the two flags.
            pOutputPath = txtOutputFile.Text;

            // 座標変換実行
            clsChangeProject.ChangeProject(mdlConst.pInputFlayer, pOutputPath, pZvalue, pMvalue, mdlConst.pInputFlayer2);

            //実行結果表示
            if (!String.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                // The result dialog opens modally only when the run left a message; the base form
                // is closed afterwards either way.
                frmResult.Instance.ShowDialog();
            }

            //フォームを閉じる
            frmBaseForm.Instance.Close();
        }
        #endregion
    }
}
