/*
 * Collects a polygon layer, a point layer and a grouping field from the point layer, then runs
 * clsCrossTabulation.ConvertCrossTabulation into a chosen output feature class. The polygon and
 * point layers are stored in the shared mdlConst.pInputFlayer and pInputFlayer2 slots. Choosing
 * the point layer rebuilds the list of fields that can serve as the group field. Before the run,
 * the inputs, the group field and the point layer are checked, and the last check can stop the run
 * after a confirmation prompt. Any message left in mdlConst.strResultMessage is shown before the
 * base form closes.
 */
using System;

namespace GeometryConverter1050.frm
{
    public partial class frmCrossTabulation
    {

        #region Constructor

        public frmCrossTabulation()
        {
            InitializeComponent();
            // The Load handler is attached here, so frmCrossTabulation_Load fills the combo boxes
            // when the control first loads.
            Load += frmCrossTabulation_Load;
        }

        #endregion

        #region Event Handlers

        // 入力ソースを選択
        private void cmbInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only polygon layers are offered as the first input; the chosen one becomes the
            // shared pInputFlayer.
            mdl.mdlConst.pInputFlayer = mdl.mdlFunctions.fnGetLayersInComboBox((System.Windows.Forms.ComboBox)cmbInputFile, "POLYGON");

            ESRI.ArcGIS.Geodatabase.IFeatureClass pInputFeatureClass = null;
            int j = 0;
            pInputFeatureClass = mdl.mdlConst.pInputFlayer.FeatureClass;
            // In this handler the boxes are only ever switched on when the geometry field has M or
            // Z; nothing here unchecks them.
            for (j = 0; j <= pInputFeatureClass.Fields.FieldCount - 1; j++)
            {
                if (pInputFeatureClass.Fields.Field[j].Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
                {
                    if (pInputFeatureClass.Fields.Field[j].GeometryDef.HasM == true)
                    {
                        chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (pInputFeatureClass.Fields.Field[j].GeometryDef.HasZ == true)
                    {
                        chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }
            }
        }

        // 入力ソースを選択
        private void cmbInputFile2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second input is limited to point layers, and its fields feed the group-field
            // list.
            mdl.mdlConst.pInputFlayer2 = mdl.mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "POINT");

            ESRI.ArcGIS.Geodatabase.IFeatureClass pInputCopyFeatureClass = null;
            pInputCopyFeatureClass = mdl.mdlConst.pInputFlayer2.FeatureClass;

            cmbGroupField.Items.Clear();
            // Blob, date, geometry, GlobalID and GUID fields are left out; for a class with
            // OBJECTID, Shape, NAME and CODE, the list becomes OBJECTID, NAME and CODE.
            for (int intTemp = 0; intTemp <= pInputCopyFeatureClass.Fields.FieldCount - 1; intTemp++)
            {
                if (pInputCopyFeatureClass.Fields.Field[intTemp].Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeBlob &&
                    pInputCopyFeatureClass.Fields.Field[intTemp].Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeDate &&
                    pInputCopyFeatureClass.Fields.Field[intTemp].Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry &&
                    pInputCopyFeatureClass.Fields.Field[intTemp].Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGlobalID &&
                    pInputCopyFeatureClass.Fields.Field[intTemp].Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGUID)
                {
                    cmbGroupField.Items.Add(pInputCopyFeatureClass.Fields.Field[intTemp].Name);
                }
            }
            // The first listed field is preselected, so cmdNext_Click normally finds a group field
            // already set.
            if (!string.IsNullOrEmpty(cmbGroupField.Items[0].ToString()))
            {
                cmbGroupField.Text = cmbGroupField.Items[0].ToString();
            }
        }

        // 「戻る」ボタンを押下
        private void cmdBack_Click(object sender, EventArgs e)
        {
            GeometryConverter1050.frm.frmBaseForm.Instance.Controls.Clear();
            GeometryConverter1050.frm.frmBaseForm.Instance.Controls.Add(new GeometryConverter1050.frm.frmMain());
            ((System.Windows.Forms.UserControl)GeometryConverter1050.frm.frmBaseForm.Instance.Controls[0]).Dock = System.Windows.Forms.DockStyle.Fill;
        }

        // 「使い方」ボタンを押下
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the help manual beside the running assembly, passing 1 as the second argument.
            mdl.mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(
            System.Reflection.Assembly.GetExecutingAssembly().Location) +
            "\\help\\manual.pdf", 1);
        }

        // 入力ソース参照ボタンが押下される
        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            string sDirName = "";
            string sFileName = "";
            // Only polygon feature classes can be browsed, and the selection is written directly
            // into pInputFlayer through the ref argument.
            bool boolDialog = mdl.mdlDialog.BrowseForInputName(ref sDirName, ref sFileName, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdl.mdlConst.pInputFlayer);
            ESRI.ArcGIS.Geodatabase.IFeatureClass pInputCopyFeatureClass = null;
            if (boolDialog == true)
            {
                cmbInputFile.Text = sDirName;
                pInputCopyFeatureClass = mdl.mdlConst.pInputFlayer.FeatureClass;
                for (int intTemp = 0; intTemp <= pInputCopyFeatureClass.Fields.FieldCount - 1; intTemp++)
                {
                    if (pInputCopyFeatureClass.Fields.Field[intTemp].Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pInputCopyFeatureClass.Fields.Field[intTemp].GeometryDef.HasM == true)
                        {
                            // In this path the boxes are enabled rather than checked when the
                            // geometry has M or Z.
                            chkMValue.Enabled = true;
                        }
                        if (pInputCopyFeatureClass.Fields.Field[intTemp].GeometryDef.HasZ == true)
                        {
                            chkZValue.Enabled = true;
                        }
                    }
                }
            }
        }

        // 出力ソース選択ボタンが押下される
        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            string sDirName = "";
            string sFileName = "";
            // Cancelling the dialog empties the output box, so the path check later fails.
            bool boolDialog = mdl.mdlDialog.BrowseForOutputName(ref sDirName, ref sFileName, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, Handle.ToInt32());
            if (boolDialog == true)
            {
                txtOutputFile.Text = sDirName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        // 「閉じる」ボタンを押下
        private void cmdClose_Click(object sender, EventArgs e)
        {
            GeometryConverter1050.frm.frmBaseForm.Instance.Close();
        }

        // 「実行」ボタンを押下
        private void cmdNext_Click(object sender, EventArgs e)
        {
            // true and an empty second path are passed, so the second input's text plays no part
            // in this check.
            if (mdl.mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == false)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入出力レイヤーが不正です", Microsoft.VisualBasic.Constants.vbInformation, "レイヤー情報エラー");
                return;
            }

            // An empty group field stops the run with an information message.
            if (string.IsNullOrEmpty(cmbGroupField.Text))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("対象フィールドが設定されていません", Microsoft.VisualBasic.Constants.vbInformation, "設定エラー");
                return;
            }

            // The point layer and group field are checked with 20 as the last argument; a false
            // result asks a Yes/No question whose default button is No, so pressing Enter aborts.
            if (mdl.mdlFunctions.fnCheckTargetLayer(mdl.mdlConst.pInputFlayer2, cmbGroupField.Text, 20) == false)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
                    "作成されるカラム数が多すぎます。" +
                    Environment.NewLine +
                    "処理を続行しますか？",
                    "質問",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            string sOutputFeatureClassFile = null;
            string strGroupField = null;
            strGroupField = cmbGroupField.Text;
            sOutputFeatureClassFile = txtOutputFile.Text;
            // Z and M are passed as false whatever the check boxes show.
            cls.clsCrossTabulation.ConvertCrossTabulation(mdl.mdlConst.pInputFlayer, mdl.mdlConst.pInputFlayer2, sOutputFeatureClassFile, false, false, strGroupField);

            // The result dialog opens modally only when the conversion left a message; the form
            // closes either way.
            if (!string.IsNullOrEmpty(mdl.mdlConst.strResultMessage))
            {
                GeometryConverter1050.frm.frmResult.Instance.ShowDialog();
            }

            // 変換終了後、フォームを閉じる
            GeometryConverter1050.frm.frmBaseForm.Instance.Close();

        }

        // フォーム・ロード
        private void frmCrossTabulation_Load(object sender, EventArgs e)
        {
            // The field list is emptied and the group box enabled with a white background, so no
            // field shows until a point layer is chosen; the shared point-layer slot is also
            // reset.
            cmbGroupField.Items.Clear();
            mdl.mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
            mdl.mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POINT");
            cmbGroupField.BackColor = System.Drawing.Color.White;
            cmbGroupField.Enabled = true;
            mdl.mdlConst.pInputPointFlayer = null;
        }

        #endregion

    }
}
