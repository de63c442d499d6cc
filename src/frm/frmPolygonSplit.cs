/*
 * Runs a wizard page that splits polygons with polylines. On load it fills two combo boxes with
 * polygon and polyline layers. Picking from a combo box or a browse dialog stores the chosen layer
 * in the shared fields mdlConst.pInputFlayer and mdlConst.pInputFlayer2. Picking a polygon layer
 * also sets the unit label and the Z/M checkboxes from the layer's geometry definition. The
 * Execute button validates the inputs, passes those shared layers to
 * clsPolygonSplit.ConvertPolygonSplit, and shows frmResult only when mdlConst.strResultMessage is
 * non-empty. So both layers must be picked before Execute is pressed.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;

namespace GeometryConverter1050.frm
{
    public partial class frmPolygonSplit
    {
        /// <summary>
        /// Reads the layer that fnGetLayersInComboBox resolves from the combo selection and stores
        /// it globally, so later steps work on that layer and not on the combo text.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(Object eventSender, EventArgs eventArgs)
        {
            // 入力ポリゴンファイル選択
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");

            // 入力ファイルのZ値とM値の情報を取得
            var pInputFeatCls = mdlConst.pInputFlayer.FeatureClass;
            // 座標系取得
            var pGeoDataset = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
            var pProjCs = default(ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4);
            var pGeoCs = default(ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2);
            // Only projected or geographic references change lblUnit; any other spatial reference
            // leaves the previous text, which starts as the designer default.
            if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)
            {
                // 投影座標系
                pProjCs = (ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
                lblUnit.Text = pProjCs.CoordinateUnit.Name;
            }
            else if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)
            {
                // 地理座標系
                pGeoCs = (ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;
                lblUnit.Text = pGeoCs.CoordinateUnit.Name;
            }
            // 初期化
            chkMValue.Enabled = false;
            // Both checkboxes are reset before the scan, so a layer without Z or M does not
            // inherit the enabled, checked state from the layer picked before it.
            chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
            chkZValue.Enabled = false;
            chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
            // 入力フィーチャクラスのフィールドを検索
            for (int i = 0; i <= pInputFeatCls.Fields.FieldCount - 1; i++)
            {
                // Every geometry field is checked, and any one with HasM or HasZ enables and
                // checks the matching box; a box is therefore never enabled for data that lacks
                // that value.
                if (pInputFeatCls.Fields.Field[i].Type == esriFieldType.esriFieldTypeGeometry)
                {
                    // Geometryフィールド
                    if (pInputFeatCls.Fields.Field[i].GeometryDef.HasM)
                    {
                        // M値あり
                        chkMValue.Enabled = true;
                        chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (pInputFeatCls.Fields.Field[i].GeometryDef.HasZ)
                    {
                        // Z値あり
                        chkZValue.Enabled = true;
                        chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Only the polyline layer is stored here; units and Z/M come from the polygon layer alone.
        /// </summary>
        private void cmbInputFile2_SelectedIndexChanged(Object eventSender, EventArgs eventArgs)
        {
            // 入力地物線ファイル選択
            mdlConst.pInputFlayer2 = mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "POLYLINE");
        }

        private void chkTolerance_CheckStateChanged(Object eventSender, EventArgs eventArgs)
        {
            // 「2点間の距離の許容値を設定する」チェックボックス制御
            switch (chkTolerance.CheckState)
            {
                // Only Unchecked greys out and disables the tolerance box; Checked and
                // Indeterminate both fall to the default branch and enable it.
                case CheckState.Unchecked:
                    txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
                    txtToleranceValue.Enabled = false;
                    break;
                default:
                    txtToleranceValue.BackColor = System.Drawing.Color.White;
                    txtToleranceValue.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Clear removes this page from the base form before frmMain is added, so the new control
        /// is the only child.
        /// </summary>
        private void cmdBack_Click(Object eventSender, EventArgs eventArgs)
        {
            // 「戻る」ボタンクリック処理
            // 子どもコントロールの削除
            frmBaseForm.Instance.Controls.Clear();

            // UserControlの初期化、表示
            frmBaseForm.Instance.Controls.Add(new frmMain());

            // Index 0 is valid because Clear emptied the collection just before frmMain was added.
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdClose_Click(Object eventSender, EventArgs eventArgs)
        {
            // 「閉じる」ボタンクリック処理
            frmBaseForm.Instance.Close();
        }

        private void cmdHelp_Click(Object eventSender, EventArgs eventArgs)
        {
            //マニュアル表示
            string strCurrentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // The manual path is built from the folder of the running assembly, so the help folder
            // must sit beside the executable.
            mdlFunctions.fnLunchPDF(strCurrentDir + @"\help\manual.pdf", 10);
        }

        private void cmdOpenInFile_Click(Object eventSender, EventArgs eventArgs)
        {
            // 「参照」ボタンクリック処理（入力ファイル）
            // ファイルダイアログ呼び出し
            string strOpenedFilePath = "";
            string strOpenedFileName = "";
            // The dialog is limited to polygon feature classes and receives mdlConst.pInputFlayer
            // by reference, so the shared layer is handed to the dialog before the result check
            // below.
            bool stcBrowseInput = mdlDialog.BrowseForInputName(ref strOpenedFilePath, ref strOpenedFileName, esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);

            // 初期化
            ESRI.ArcGIS.Geodatabase.IGeoDataset pGeoDataset = null;
            ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4 pProjCs = null;
            ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2 pGeoCs = null;
            ESRI.ArcGIS.Geodatabase.IFeatureClass pInputFeatCls = null;
            int i = 0;

            // When the dialog returns false, none of the controls on this page are touched.
            if (stcBrowseInput)
            {
                //Esriファイルを取得した場合
                cmbInputFile.Text = strOpenedFileName;

                // 入力ファイルのZ値とM値の情報を取得
                pGeoDataset = (ESRI.ArcGIS.Geodatabase.IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
                // 座標系取得
                if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)
                {
                    // 投影座標系
                    pProjCs = (ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
                    lblUnit.Text = pProjCs.CoordinateUnit.Name;
                }
                else if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)
                {
                    // 地理座標系
                    pGeoCs = (ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;
                    lblUnit.Text = pGeoCs.CoordinateUnit.Name;
                }
                // Repeats the combo-selection handler's unit and Z/M logic, so a change to one
                // must be made in both.
                pInputFeatCls = mdlConst.pInputFlayer.FeatureClass;
                // 初期化
                chkMValue.Enabled = false;
                chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkZValue.Enabled = false;
                chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                // 入力フィーチャクラスのフィールドを検索
                for (i = 0; i <= pInputFeatCls.Fields.FieldCount - 1; i++)
                {
                    if (pInputFeatCls.Fields.Field[i].Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        // Geometryフィールド
                        if (pInputFeatCls.Fields.Field[i].GeometryDef.HasM)
                        {
                            // M値あり
                            chkMValue.Enabled = true;
                            chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        if (pInputFeatCls.Fields.Field[i].GeometryDef.HasZ)
                        {
                            // Z値あり
                            chkZValue.Enabled = true;
                            chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }
            }
        }

        private void cmdOpenInputPoint_Click(Object eventSender, EventArgs eventArgs)
        {
            //「参照」ボタンクリック処理（入力地物線ファイル）
            //ファイルダイアログ呼び出し
            string strOpenedFilePath = "";
            string strOpenedFileName = "";
            bool stcBrowseInput = false;

            // Esriファイル（ジオデータベース）のみ選択可能
            stcBrowseInput = mdlDialog.BrowseForInputName(ref strOpenedFilePath, ref strOpenedFileName, esriDatasetType.esriDTFeatureClass, "POLYLINE", this.Handle.ToInt32(), ref mdlConst.pInputFlayer2);

            // This handler puts the full path into cmbInputFile2, while the polygon browse puts
            // only the file name into cmbInputFile; both texts are later passed to
            // fnCheckFormFilePath.
            if (stcBrowseInput)
            {
                //Esriファイルを取得した場合
                cmbInputFile2.Text = strOpenedFilePath;
            }
        }

        private void cmdOpenOutFile_Click(Object eventSender, EventArgs eventArgs)
        {
            //「参照」ボタンクリック処理（出力ファイル）
            //ファイルダイアログ呼び出し
            string strCuttentLayerFile = "";
            string strTitle = "";

            // On cancel the output box is emptied, so the user has to pick a new output before
            // Execute sees a path.
            if (mdlDialog.BrowseForOutputName(ref strCuttentLayerFile, ref strTitle, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()))
            {
                txtOutputFile.Text = strCuttentLayerFile;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        /// <summary>
        /// The checks run in order: file paths, then at least one polygon feature, then the
        /// tolerance. Each failure shows a message and returns before any conversion starts.
        /// </summary>
        private void cmdNext_Click(Object eventSender, EventArgs eventArgs)
        {
            // 「実行」ボタンクリック処理
            // 入出力レイヤーが指定されているか
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, false, cmbInputFile2.Text))
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // フィーチャ数が足りているか
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
            {
                Interaction.MsgBox("入力ポリゴンのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            // 変数
            bool bytChkZValue = false;
            bool bytChkMValue = false;
            Double dXyResolution = 0;
            string strOutputFile = null;

            // Z値入力判定
            bytChkZValue = false;
            bytChkMValue = false;
            // Only Checked counts. A disabled box was reset to Unchecked, so Z or M is passed as
            // true only when the input has it and the user left the box ticked.
            if (this.chkZValue.CheckState == CheckState.Checked)
            {
                bytChkZValue = true;
            }
            if (this.chkMValue.CheckState == CheckState.Checked)
            {
                bytChkMValue = true;
            }
            // With the box ticked, text such as "0.005" becomes 0.005. A value of 0 asks the user
            // to confirm, and Cancel aborts. Text that is not numeric stops with an error. With
            // the box unticked, 1e-06 is used and the text, including the default "0.001", is
            // ignored.
            if (this.chkTolerance.CheckState == CheckState.Checked)
            {
                // 2点間の距離の許容値を設定するがチェック ON
                if (Information.IsNumeric(txtToleranceValue.Text))
                {
                    // 数値が入力されている
                    dXyResolution = Convert.ToDouble(txtToleranceValue.Text);
                    // 0であれば警告
                    if (Convert.ToDouble(txtToleranceValue.Text) == 0)
                    {
                        //　変換を続けるか確認
                        if (Interaction.MsgBox("許容値に0を設定した場合、変換できない可能性があります。" + "\r\n\r\n" + "変換を続けますか？", MsgBoxStyle.OkCancel | MsgBoxStyle.Information, "警告") != MsgBoxResult.Ok)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // 数値が入力されていない。
                    Interaction.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
                    return;
                }
            }
            else
            {
                // 2点間の距離の許容値を設定するがチェック OFF
                dXyResolution = 1e-06;
            }

            // 出力レイヤーファイル
            strOutputFile = txtOutputFile.Text;

            // ポリゴン切断の変換処理
            clsPolygonSplit.ConvertPolygonSplit(mdlConst.pInputFlayer, strOutputFile, bytChkZValue, bytChkMValue, dXyResolution, mdlConst.pInputFlayer2);

            // 変換結果メッセージの確認
            if (!String.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                // メッセージがある場合
                frmResult.Instance.ShowDialog();
            }
            // The base form closes after every conversion that starts. When there is a result
            // message, the modal dialog above is dismissed first.
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// The combo boxes are filled from the available layers each time the page loads, and
        /// mdlConst.pInputLineFlayer is set back to null.
        /// </summary>
        private void frmPolygonSplit_Load(Object eventSender, EventArgs eventArgs)
        {
            // 入力ポリゴンコンボボックス設定
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
            // 入力ラインコンボボックス設定
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POLYLINE");

            // 画面の初期化
            mdlConst.pInputLineFlayer = null;
        }
    }
}
