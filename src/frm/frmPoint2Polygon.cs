/*
 * Collects the settings for building polygons from a point layer and starts the conversion. On
 * load, the input combo is filled with point layers. Choosing a layer from the combo, or browsing
 * for one, stores it in mdlConst.pInputFlayer, which is shared state. It also rebuilds the group
 * and order field lists and the Z/M checkboxes from that layer's fields. The output name can only
 * be set through the browse dialog. Execute reads all control states, passes the stored layer and
 * options to clsPoint2Polygon.ConvertPointToPolygon, shows frmResult if a result message was left,
 * and then closes the base form.
 */
using ESRI.ArcGIS.Geodatabase;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;
using IO = System.IO;

namespace GeometryConverter1050.frm
{
    public partial class frmPoint2Polygon : UserControl
    {
        public frmPoint2Polygon()
        {
            InitializeComponent();
        }
        /// <summary>
        /// These four fields are copied from the controls in cmdNext_Click just before conversion;
        /// nothing else in this class reads them.
        /// </summary>
        private bool blnZValue;
        private bool blnMValue;
        private bool blnSimplify;
        private string strOutputFile = "";
        /// <summary>
        /// Resets both field lists and the Z/M checkboxes first, so a layer without M or Z leaves
        /// those boxes disabled and unchecked. It then resolves the selected point layer into
        /// mdlConst.pInputFlayer, which cmdNext_Click later hands to the converter.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
           cmbGroupField.Items.Clear();
           cmbOrderField.Items.Clear();
           chkMValue.Enabled = false;
           chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
           chkZValue.Enabled = false;
           chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

            //*** 入力フィーチャクラスのインスタンスを取得
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POINT");

            IFeatureClass pInFclass = null;
            int lngCnt = 0;

            // *** 入力レイヤー
            pInFclass = mdlConst.pInputFlayer.FeatureClass;

            // Each field is tested by three independent checks, so one field can land in both
            // lists. An Integer field goes into both, an OID field only into the order list, and a
            // String field only into the group list.
            for (lngCnt = 0; lngCnt <= pInFclass.Fields.FieldCount - 1; lngCnt++)
            {
                //  ***** M値とZ値
                if (pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    // Only the geometry field's definition is consulted. Z and M are enabled and
                    // checked by default only when that definition carries them.
                    if (pInFclass.Fields.get_Field(lngCnt).GeometryDef.HasM)
                    {
                        chkMValue.Enabled = true;
                        chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (pInFclass.Fields.get_Field(lngCnt).GeometryDef.HasZ)
                    {
                        chkZValue.Enabled = true;
                        chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }

                // *** グループフィールドの設定
                if (pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeBlob
                    && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeOID
                    && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeGeometry
                    && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeGUID
                    && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeRaster)
                {
                    // Anything except blob, OID, geometry, GUID and raster types is offered as a
                    // group field, including strings, numbers and dates. Unlike
                    // cmdOpenInFile_Click, no field is excluded here by its name.
                    cmbGroupField.Items.Add(pInFclass.Fields.get_Field(lngCnt).Name);
                }

                // *** 結合順序フィールドの設定
                if (pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeDate
                    || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeDouble
                    || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeInteger
                    || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeSingle
                    || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeSmallInteger
                    || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeOID)
                {
                    // Order fields are limited to date, numeric and OID types.
                    cmbOrderField.Items.Add(pInFclass.Fields.get_Field(lngCnt).Name);
                }
            }

            // An empty list disables the checkbox. Otherwise the first field is preselected, but
            // the combo itself stays disabled until the checkbox is ticked.
            if (cmbGroupField.Items.Count == 0)
            {
                chkGroupField.Enabled = false;
            }
            else
            {
                chkGroupField.Enabled = true;
                // Setting Text on a DropDownList combo selects the item with that text, which is
                // always present here because it came from Items.
                cmbGroupField.Text = cmbGroupField.Items[0].ToString();
            }

            if (cmbOrderField.Items.Count == 0)
            {
                chkOrderField.Enabled = false;
            }
            else
            {
                chkOrderField.Enabled = true;
                cmbOrderField.Text = cmbOrderField.Items[0].ToString();
            }
        }

        /// <summary>
        /// Enables the group combo only while the box is checked. The greyed colours match the
        /// designer defaults, so unchecking restores the initial look.
        /// </summary>
        private void chkGroupField_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkGroupField.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                lblGroupField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
                cmbGroupField.BackColor = System.Drawing.SystemColors.ActiveBorder;
                cmbGroupField.Enabled = false;
            }
            else
            {
                lblGroupField.ForeColor = Color.Black;
                cmbGroupField.BackColor = Color.White;
                cmbGroupField.Enabled = true;
            }
        }

        /// <summary>
        /// Same enable-and-colour toggle as the group field, applied to the order field controls.
        /// </summary>
        private void chkOrderField_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkOrderField.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                lblOrderField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
                cmbOrderField.BackColor = System.Drawing.SystemColors.ActiveBorder;
                cmbOrderField.Enabled = false;
            }
            else
            {
                lblOrderField.ForeColor = Color.Black;
                cmbOrderField.BackColor = Color.White;
                cmbOrderField.Enabled = true;
            }
        }

        /// <summary>
        /// Swaps this page out of the shared base form for a new frmMain that fills the whole form.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            frmBaseForm pForm = frmBaseForm.Instance;
            pForm.Controls.Clear();
            pForm.Controls.Add(new frmMain());
            pForm.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // The manual is looked for in a help folder beside the running assembly. The second
            // argument is passed through to fnLunchPDF as is.
            string strExename = Assembly.GetExecutingAssembly().Location;
            string strManualPath = IO.Path.GetDirectoryName(strExename);
            string strManual = strManualPath + @"\help\manual.pdf";
            mdlFunctions.fnLunchPDF(strManual, 21);
        }

        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            string strName = "";
            string strPath = "";

            // The dialog fills the name, path and mdlConst.pInputFlayer by reference and uses this
            // control's window handle as its owner. When it returns false, no control or field
            // list is changed.
            bool blnFlg = mdlDialog.BrowseForInputName(ref strName, ref strPath, esriDatasetType.esriDTFeatureClass, "POINT", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);

            if (blnFlg)
            {
                cmbGroupField.Items.Clear();
                cmbOrderField.Items.Clear();
                chkMValue.Enabled = false;
                chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkZValue.Enabled = false;
                chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                //'入力ファイルパス表示
                cmbInputFile.Text = strName;

                IFeatureClass pInFclass = null;
                int lngCnt = 0;

                //' *** 入力レイヤー
                pInFclass = mdlConst.pInputFlayer.FeatureClass;

                // Repeats the field scan from cmbInputFile_SelectedIndexChanged with one extra
                // rule. Any field whose lower-cased name is "objectid" is left out of both lists,
                // so an Integer field named ObjectID appears in neither.
                for (lngCnt = 0; lngCnt <= pInFclass.Fields.FieldCount - 1; lngCnt++)
                {
                    //  ***** M値とZ値
                    if (pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pInFclass.Fields.get_Field(lngCnt).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                            chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        if (pInFclass.Fields.get_Field(lngCnt).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                            chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }

                    // *** グループフィールドの設定
                    if (pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeBlob
                        && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeOID
                        && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeGeometry
                        && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeGUID
                        && pInFclass.Fields.get_Field(lngCnt).Type != esriFieldType.esriFieldTypeRaster
                        && pInFclass.Fields.get_Field(lngCnt).Name.ToLower() != "objectid")
                    {
                        cmbGroupField.Items.Add(pInFclass.Fields.get_Field(lngCnt).Name);
                    }

                    // *** 結合順序フィールドの設定
                    if (pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeDate
                        || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeDouble
                        || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeInteger
                        || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeSingle
                        || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeSmallInteger
                        || pInFclass.Fields.get_Field(lngCnt).Type == esriFieldType.esriFieldTypeOID)
                    {
                        if (pInFclass.Fields.get_Field(lngCnt).Name.ToLower() != "objectid")
                        {
                            cmbOrderField.Items.Add(pInFclass.Fields.get_Field(lngCnt).Name);
                        }
                    }
                }

                // Same rule as the combo path: empty lists disable their checkbox, and otherwise
                // the first entry is preselected.
                if (cmbGroupField.Items.Count == 0)
                {
                    chkGroupField.Enabled = false;
                }
                else
                {
                    chkGroupField.Enabled = true;
                    cmbGroupField.Text = cmbGroupField.Items[0].ToString();
                }

                if (cmbOrderField.Items.Count == 0)
                {
                    chkOrderField.Enabled = false;
                }
                else
                {
                    chkOrderField.Enabled = true;
                    cmbOrderField.Text = cmbOrderField.Items[0].ToString();
                }
            }
        }

        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            string strName = "";
            string strPath = "";

            // The text box is disabled in the designer, so this dialog is the only way to set the
            // output name. A cancelled dialog clears it rather than leaving an earlier name
            // behind.
            if (mdlDialog.BrowseForOutputName(ref strName, ref strPath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()) == true)
            {
                txtOutputFile.Text =strName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            frmBaseForm pForm = frmBaseForm.Instance;
            pForm.Close();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // If fnCheckFormFilePath rejects the input and output names, a message is shown and
            // the method returns before anything is converted.
            if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == false)
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // *** ポリゴンの座標値オプションを変数に渡す
            blnZValue = false;
            // Disabled Z/M boxes are always unchecked by the field scan, so a layer without Z or M
            // always yields false here.
            blnMValue = false;
            if (chkZValue.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                blnZValue = true;
            }
            if (chkMValue.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                blnMValue = true;
            }

            // *** オプションを変数に渡す
            blnSimplify = false;
            if (chkSimplify.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                blnSimplify = true;
            }
            // The output name is taken from the text box as it stands when Execute is pressed.
            strOutputFile = txtOutputFile.Text;

            // *** グループフィールドと結合順序フィールドのフィールド名を変数に渡す
            string pGroupFN = "";
            // An empty field name is what the converter receives when grouping or ordering is not
            // chosen.
            if (chkGroupField.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                pGroupFN = cmbGroupField.Text;
            }

            string pOrderFN = "";
            if (chkOrderField.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                pOrderFN = cmbOrderField.Text;
            }


            // *** ポイントからポリゴンへの変換を実行
            clsPoint2Polygon.ConvertPointToPolygon(mdlConst.pInputFlayer, strOutputFile, blnZValue, blnMValue, pGroupFN, pOrderFN, blnSimplify);

            // The result dialog appears only when a non-empty mdlConst.strResultMessage is present
            // after the conversion call. The base form is closed in either case.
            if (!string.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                frmResult.Instance.ShowDialog();
            }

            frmBaseForm pForm = frmBaseForm.Instance;
            pForm.Close();
        }

        /// <summary>
        /// Clears the sample items that the designer put in both field combos. Those lists are
        /// filled only once an input layer is chosen; here only the point layers are loaded into
        /// the input combo.
        /// </summary>
        private void frmPoint2Polygon_Load(object sender, EventArgs e)
        {
            cmbGroupField.Items.Clear();
            cmbOrderField.Items.Clear();

            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POINT");
        }
    }
}
