/*
 * Collects an input polygon layer, an output path, a non-negative tolerance and Z/M inherit flags,
 * then calls clsPolygonBuffer.ConvertPolygonBuffer. Picking a layer from the combo sets the Z/M
 * checkboxes to match the layer's geometry and shows the name of its coordinate unit in lblUnit.
 * The browse dialog enables the checkboxes instead. The chosen layer lives in the shared
 * mdlConst.pInputFlayer, which cmdNext_Click reads after its checks pass in order: paths, feature
 * count, tolerance. After a run, the result dialog opens only if a result message exists, and the
 * base form closes.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using Microsoft.VisualBasic;
using System.IO;
using ESRI.ArcGIS.CatalogUI;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;

namespace GeometryConverter1050.frm
{
    partial class frmPolygonBuffer
    {

        public frmPolygonBuffer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the combo text to a polygon layer, ticks the Z/M boxes the layer's geometry
        /// supports, and updates the unit label.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");

            //変数宣言
            IFeatureClass pInFCls = null;
            int i = 0;
            IGeoDataset pInDS = null;
            IProjectedCoordinateSystem4 pPrjCoor4 = null;
            IGeographicCoordinateSystem2 pGeoCoor2 = null;

            pInFCls = mdlConst.pInputFlayer.FeatureClass;
            // Both boxes are unchecked before the field loop, so switching from a Z- or M-aware
            // layer to a plain one clears them.
            chkMValue.CheckState = CheckState.Unchecked;
            chkZValue.CheckState = CheckState.Unchecked;

            for (i = 0; i <= pInFCls.Fields.FieldCount - 1; i++)
            {
                if (pInFCls.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (pInFCls.Fields.get_Field(i).GeometryDef.HasM)
                    {
                        chkMValue.CheckState = CheckState.Checked;
                    }
                    if (pInFCls.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        chkZValue.CheckState = CheckState.Checked;
                    }
                }
            }

            //フィーチャクラスの座標系設定からラベルへの表示設定

            pInDS = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
            //射影座標系の場合
            if (pInDS.SpatialReference is IProjectedCoordinateSystem4)
            {
                // A projected reference supplies a linear unit name. If the reference is neither
                // projected nor geographic, lblUnit keeps the text it showed before.
                pPrjCoor4 = (IProjectedCoordinateSystem4)pInDS.SpatialReference;
                //ラベルに単位を表示
                lblUnit.Text = pPrjCoor4.CoordinateUnit.Name;
                //地理座標系の場合
            }
            else if (pInDS.SpatialReference is IGeographicCoordinateSystem2)
            {
                // A geographic reference supplies the name of its angular unit.
                pGeoCoor2 = (IGeographicCoordinateSystem2)pInDS.SpatialReference;
                //ラベルに単位を表示
                lblUnit.Text = pGeoCoor2.CoordinateUnit.Name;

            }

        }

        /// <summary>
        /// Replaces this control with the start screen; Controls[0] is frmMain because the
        /// collection was cleared first.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Controls.Clear();
            //起動時の画面へ戻る
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the manual PDF beside the executing assembly, passing 14 as the second
            // argument.
            mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf",
                14);
        }

        /// <summary>
        /// The dialog writes the chosen layer into the shared pInputFlayer through ref. Unlike the
        /// combo handler, this only enables the Z/M boxes and leaves their checked state unchanged.
        /// </summary>
        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            //変数宣言
            string strDefaultName = null;
            string strBrowsePath = null;
            bool bProc = false;
            IFeatureClass pInFCls = null;
            int i = 0;
            IGeoDataset pInDS = null;
            IProjectedCoordinateSystem4 pPrjCoor4 = null;
            IGeographicCoordinateSystem2 pGeoCoor2 = null;

            //入力レイヤーを選択
            bProc = mdlDialog.BrowseForInputName(ref strDefaultName, ref strBrowsePath, esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);

            //選択された場合
            if (bProc)
            {
                //コンボボックス
                cmbInputFile.Text = strDefaultName;

                //オプション
                // ＭとＺの有効無効
                pInFCls = mdlConst.pInputFlayer.FeatureClass;

                // The geometry field's definition decides which of the two boxes become enabled.
                for (i = 0; i <= pInFCls.Fields.FieldCount - 1; i++)
                {
                    if (pInFCls.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pInFCls.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                        }
                        if (pInFCls.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                        }
                    }
                }

                //フィーチャクラスの座標系設定からラベルへの表示設定
                pInDS = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
                //射影座標系の場合
                if (pInDS.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pPrjCoor4 = (IProjectedCoordinateSystem4)pInDS.SpatialReference;
                    //ラベルに単位を表示
                    lblUnit.Text = pPrjCoor4.CoordinateUnit.Name;

                    //地理座標系の場合
                }
                else if (pInDS.SpatialReference is IGeographicCoordinateSystem2)
                {

                    pGeoCoor2 = (IGeographicCoordinateSystem2)pInDS.SpatialReference;

                    //ラベルに単位を表示
                    lblUnit.Text = pGeoCoor2.CoordinateUnit.Name;
                }

            }

        }

        /// <summary>
        /// A cancelled dialog empties the output box, so the later path check rejects the run.
        /// </summary>
        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            string strDefaultName = "";
            string strBrowsePath = "";

            //出力ファイル選択
            if (mdlDialog.BrowseForOutputName(ref strDefaultName, ref strBrowsePath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()))
            {
                //出力ファイルを選択した場合
                txtOutputFile.Text = strDefaultName;
            }
            else
            {
                //出力ファイルを未選択の場合
                txtOutputFile.Text = "";

            }

        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// Each failed check shows a message box and returns before anything is converted or
        /// closed.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            //変数を宣言
            bool blMValue = false;
            bool blZValue = false;
            string strOutPath = null;
            double dblToleranceValue = 0;

            //レイヤーのチェック
            if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == false)
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }
            //選択した入力レイヤーのチェック
            if (mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1) == false)
            {
                // The count check is called with 1 for this screen.
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            //M値とZ値の継承の初期化
            blMValue = false;
            blZValue = false;
            // The boxes are read as they stand: auto-checked after a combo pick, or left to the
            // user after a browse pick.
            blMValue = chkMValue.Checked;
            blZValue = chkZValue.Checked;

            // 許容値チェック
            //[if_else]　許容値が数値かチェック
            dblToleranceValue = 0;
            // The text must pass IsNumeric and must not be negative, so zero is accepted. "2.5"
            // gives 2.5, "0" gives 0, while "-1" and "abc" each show an error and stop.
            if (Information.IsNumeric(txtToleranceValue.Text))
            {
                //[if_else]　許容値がマイナス値かチェック
                if (Convert.ToDouble(txtToleranceValue.Text) < 0)
                {
                    //エラー終了
                    Interaction.MsgBox("許容値に０より大きい値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
                    return;

                }
                else
                {
                    // Parsed a second time here because the earlier parse was used only for the
                    // sign test.
                    dblToleranceValue = Convert.ToDouble(txtToleranceValue.Text);
                }
            }
            else
            {
                //エラー終了
                Interaction.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
                return;
            }

            //処理を行うアウトプット用パス取得
            strOutPath = txtOutputFile.Text;

            //変換処理
            clsPolygonBuffer.ConvertPolygonBuffer(mdlConst.pInputFlayer, strOutPath,
                blZValue, blMValue, dblToleranceValue);

            //結果画面の表示
            if (!String.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                // Shown modally only when the conversion left a non-empty result message; the base
                // form closes afterwards either way.
                frmResult.Instance.ShowDialog();
            }

            //終了時にfrmBaseFormの影響を受けないように分離処理
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// Fills the input combo with the map's polygon layers. Nothing else is initialised until a
        /// layer is chosen.
        /// </summary>
        private void frmPolygonBuffer_Load(object sender, EventArgs e)
        {
            //レイヤーをコンボに設定
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
        }
    }
}
