/*
 * Lets the user pick a polyline layer, a point layer and an output feature class name, then splits
 * the polylines at the points through clsLineSplit.PolylineSplitWithPoint. The control sits inside
 * frmBaseForm.Instance and shares its choices through static fields of mdlConst. pInputFlayer
 * holds the polyline layer and pInputFlayer2 the point layer, and either a combo box or a browse
 * dialog can set them. Load fills both combo boxes first. The run button then checks the names,
 * the feature count and the tolerance before calling the split, shows a result dialog only when
 * mdlConst.strResultMessage is non-empty, and closes the host form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Microsoft.VisualBasic;
using MsgBox = Microsoft.VisualBasic.Interaction;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;
using GeometryConverter1050.Properties;

namespace GeometryConverter1050.frm
{
    public partial class frmLineSplit2 : UserControl
    {
        public frmLineSplit2()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Choosing an entry replaces the shared polyline layer, and the unit label shows the
        /// coordinate unit name of that layer's spatial reference. If the reference is neither
        /// projected nor geographic, lblUnit keeps its previous text, which is first the
        /// unknown-unit placeholder.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYLINE");
            IFeatureClass pInputFC = mdlConst.pInputFlayer.FeatureClass;
            IGeoDataset pInputGeoData = null;
            IProjectedCoordinateSystem4 pInputProjCoord = null;
            IGeographicCoordinateSystem2 pInputGeoCoord = null;

            //入力できるのは、投影座標系と、地理座標系のみ
            pInputGeoData = (IGeoDataset)pInputFC;
            if (pInputGeoData.SpatialReference is IProjectedCoordinateSystem4) 
            {
                pInputProjCoord = (IProjectedCoordinateSystem4)pInputGeoData.SpatialReference;
                lblUnit.Text = pInputProjCoord.CoordinateUnit.Name;
            }
            else if(pInputGeoData.SpatialReference is IGeographicCoordinateSystem2)
            {
                pInputGeoCoord = (IGeographicCoordinateSystem2)pInputGeoData.SpatialReference;
                lblUnit.Text = pInputGeoCoord.CoordinateUnit.Name;
            }

        }

        /// <summary>
        /// Only the shared point layer changes here; the unit label always follows the polyline
        /// layer.
        /// </summary>
        private void cmbInputFile2_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            mdlConst.pInputFlayer2 = mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "POINT");
        }

        /// <summary>
        /// The tolerance box can be edited only while the checkbox is ticked, and a grey background
        /// marks it as disabled. cmdNext_Click reads its text only in the ticked state.
        /// </summary>
        private void chkTolerance_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if ((chkTolerance.CheckState == CheckState.Unchecked))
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

        /// <summary>
        /// Clear must run before Add so that the new frmMain becomes Controls[0], which is the
        /// control then docked to fill the host.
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

        private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Opens help\manual.pdf in the folder of the running assembly and passes 19 to
            // fnLunchPDF.
            mdlFunctions.fnLunchPDF(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 19);

        }

        private void cmdOpenInFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string outName = "";
            string outPath = "";
            bool bret = false;

            // On success the dialog writes the chosen layer straight into mdlConst.pInputFlayer
            // through the ref argument. The combo text is then set for display, and the unit label
            // is refreshed here by the same projected-or-geographic checks as in
            // cmbInputFile_SelectedIndexChanged.
            bret = mdlDialog.BrowseForInputName(ref outName, ref outPath, esriDatasetType.esriDTFeatureClass, "POLYLINE", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);

            IGeoDataset pInputGeoData = null;
            IProjectedCoordinateSystem4 pInputProjCoord = null;
            IGeographicCoordinateSystem2 pInputGeoCoord = null;
            if (bret)
            {
                cmbInputFile.Text = outName;
                pInputGeoData = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
                if (pInputGeoData.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pInputProjCoord = (IProjectedCoordinateSystem4)pInputGeoData.SpatialReference;
                    lblUnit.Text = pInputProjCoord.CoordinateUnit.Name;
                }
                else if (pInputGeoData.SpatialReference is IGeographicCoordinateSystem2)
                {
                    pInputGeoCoord = (IGeographicCoordinateSystem2)pInputGeoData.SpatialReference;
                    lblUnit.Text = pInputGeoCoord.CoordinateUnit.Name;
                }
            }
        }

        private void cmdOpenInputPoint_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string outName = "";
            string outPath = "";
            bool bret = false;

            // A cancelled dialog leaves the combo text unchanged.
            bret = mdlDialog.BrowseForInputName(ref outName, ref outPath, esriDatasetType.esriDTFeatureClass, "POINT", this.Handle.ToInt32(), ref mdlConst.pInputFlayer2);
            if (bret)
            {
                cmbInputFile2.Text = outName;

            }
            else
            {
                return;
            }

        }

        private void cmdOpenOutFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string outName = "";
            string outPath = "";
            bool bret = false;

            // txtOutputFile is disabled, so this dialog is the only way to enter the output name.
            // Cancelling clears any earlier name.
            bret = mdlDialog.BrowseForOutputName(ref outName, ref outPath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
            if (bret)
            {
                txtOutputFile.Text = outName;

            }
            else
            {
                txtOutputFile.Text = "";
                return;
            }

        }

        private void cmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            //入出力のデータセット名称をチェックする
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, false, cmbInputFile2.Text))
            {
                // The checks run in order: dataset names, then the polyline layer's feature count
                // with 1 passed as the limit, then the tolerance. Any failure shows a message and
                // returns before the split is called.
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            //入力レイヤーのフィーチャ数をチェックする
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
            {
                MsgBox.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            bool IsZaware = false;
            bool IsMaware = false;
            double ToleranceValue = 0;
            string OutFilePath = null;


            // Z and M inheritance are always off for this split; the chkZValue and chkMValue boxes
            // are hidden and never read.
            IsZaware = false;
            IsMaware = false;

            //移動許容値を設定するがチェックされている場合
            if (chkTolerance.CheckState == CheckState.Checked)
            {
                // Example: ticked with "0.5" gives 0.5, and ticked with "0" asks OK/Cancel and
                // goes on with 0 only after OK. Ticked with "abc" aborts. Unticked ignores the box
                // and uses 0.01, not the 0.001 shown as its default text.
                if (Information.IsNumeric(txtToleranceValue.Text))
                {
                    ToleranceValue = Convert.ToDouble(txtToleranceValue.Text);
                    //もしも許容値が0の場合の、メッセージを表示し、キャンセルならツールから抜ける
                    if (Convert.ToDouble(txtToleranceValue.Text) == 0)
                    {
                        var DialogType = MsgBox.MsgBox("許容値に0を設定した場合、変換できない可能性があります。\r\n\r\n変換を続けますか？", MsgBoxStyle.OkCancel | MsgBoxStyle.Information, "警告");
                        if (DialogType != MsgBoxResult.Ok)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    //許容値が数値にできない場合、警告表示をして、ツールから抜ける
                    MsgBox.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
                    return;
                }
            }
            else
            {
                //移動許容値を設定するがチェックされていない場合、0.01を許容値に指定する
                ToleranceValue = 0.01;
            }

            OutFilePath = txtOutputFile.Text;

            //ポリラインをポイントで分断する
            clsLineSplit.PolylineSplitWithPoint(mdlConst.pInputFlayer, OutFilePath, IsZaware, IsMaware,mdlConst.pInputFlayer2, ToleranceValue);

            // The host form closes after the split whether or not the result dialog was shown.
            if (!string.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                frmResult.Instance.ShowDialog();
            }


            frmBaseForm.Instance.Close();



        }

        private void frmLineSplit2_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Each combo box is filled by geometry type: POLYLINE for the lines to split and POINT
            // for the splitting points.
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYLINE");
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POINT");

            // pInputLineFlayer is reset to null each time this control loads; the split itself
            // uses pInputFlayer and pInputFlayer2.
            mdlConst.pInputLineFlayer = null;

        }


    }
}
