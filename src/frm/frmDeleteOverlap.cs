/*
 * Lets the user pick one layer and an output feature class, then runs
 * clsDeleteOverlap.DeleteOverlap on it. The chosen layer goes into the shared
 * mdlConst.pInputFlayer slot. Whether it comes from the combo box or the browse dialog, its
 * geometry definition presets the Z and M check boxes. The run validates the paths and the feature
 * count, turns the boxes into flags, and calls DeleteOverlap. It shows any message left in
 * mdlConst.strResultMessage and then closes the base form. A private path check here repeats the
 * rule for input and output names.
 */
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using System;


using ESRI.ArcGIS.Geodatabase;

using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;


using ESRI.ArcGIS.esriSystem;

using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Carto;
namespace GeometryConverter1050.frm {
    public partial class frmDeleteOverlap : UserControl
    {
        public frmDeleteOverlap()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The selection becomes the shared pInputFlayer, and the loop below reads its geometry
        /// field to preset Z and M.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 入力ファイル選択時、Z値、M値チェックボックスを切り替える
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "ALL");
            
            // マルチパーツフィーチャのとき、Z・M が存在していたら、チェックありにする
            IFeatureClass pInFc = null;
            pInFc = mdlConst.pInputFlayer.FeatureClass;

            // Both boxes are cleared before the loop, so a layer with neither Z nor M leaves both
            // unchecked.
            chkMValue.CheckState = CheckState.Unchecked;
            chkZValue.CheckState = CheckState.Unchecked;
            for (int j = 0; j <= pInFc.Fields.FieldCount - 1; j++)
            {
                if (pInFc.Fields.get_Field(j).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (pInFc.Fields.get_Field(j).GeometryDef.HasM == true)
                    {
                        chkMValue.CheckState = CheckState.Checked;
                    }

                    if (pInFc.Fields.get_Field(j).GeometryDef.HasZ == true)
                    {
                        chkZValue.CheckState = CheckState.Checked;
                    }
                }
            }
        }
        private void cmdBack_Click(System.Object sender, System.EventArgs e)
        {
            // 初期画面に戻る
            frmBaseForm.Instance.Controls.Clear();      // 全部消去
            // Since the controls were just cleared, the new frmMain is at index 0 on the next
            // line.
            frmBaseForm.Instance.Controls.Add(new frmMain());  // 初期画面を作成
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }
        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }
        /// <summary>
        /// Opens the help manual beside the running assembly, passing 12 as the second argument.
        /// </summary>
        private void cmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            // 使い方画面を表示する
            mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 12);
        }
        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            // 各コンバート機能ごとに異なる入力ファイルオープンダイアログを表示する
            string pFileBaseName = "";
            string pFileDirName = "";

            // Any layer type can be browsed, and the chosen layer is written into pInputFlayer
            // through the ref argument.
            bool blnSelected = mdl.mdlDialog.BrowseForInputName(ref pFileBaseName, ref pFileDirName, esriDatasetType.esriDTFeatureClass, "ALL", Handle.ToInt32(), ref mdlConst.pInputFlayer);

            // マルチパーツフィーチャのとき、Z・M が存在していたら、チェックありにする
            IFeatureClass pInFc = null;

            // The combo text and check boxes are refreshed only when the dialog returns true.
            if (blnSelected)
            {
                cmbInputFile.Text = pFileBaseName;
                pInFc = mdlConst.pInputFlayer.FeatureClass;

                chkMValue.CheckState = CheckState.Unchecked;
                chkZValue.CheckState = CheckState.Unchecked;
                for (int j = 0; j <= pInFc.Fields.FieldCount - 1; j++)
                {
                    if (pInFc.Fields.get_Field(j).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pInFc.Fields.get_Field(j).GeometryDef.HasM)
                        {
                            chkMValue.CheckState = CheckState.Checked;
                        }

                        if (pInFc.Fields.get_Field(j).GeometryDef.HasZ)
                        {
                            chkZValue.CheckState = CheckState.Checked;
                        }
                    }
                }
            }
        }
        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            // 各コンバート機能ごとに異なる出力ファイルオープンダイアログを表示する
            string pFileBaseName = "";
            string pFileDirName = "";

            // A cancelled dialog empties the output box, so the run is later rejected.
            if (mdlDialog.BrowseForOutputName(ref pFileBaseName, ref pFileDirName, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()))
            {
                txtOutputFile.Text = pFileBaseName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }
        private void cmdNext_Click(System.Object sender, System.EventArgs e)
        {
            // The shared mdlFunctions check is called with true and no second path, since this
            // tool has a single input.
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入出力レイヤーが不正です", Microsoft.VisualBasic.MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // The layer must pass the feature-count check with a minimum of 1 before DeleteOverlap
            // runs.
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer , 1))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", Microsoft.VisualBasic.MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            bool pBlnAddZValue = false;
            bool pBlnAddMValue = false;
            string pStrOutFile = null;
            
            pBlnAddZValue = false;
            pBlnAddMValue = false;


            // チェックボックスによりValueを継承するかどうかのフラグを変える
            if (chkZValue.CheckState == CheckState.Checked)
            {
                pBlnAddZValue = true;
            }
            if (chkMValue.CheckState == CheckState.Checked)
            {
                pBlnAddMValue = true;
            }
            // ファイル名を取得

            pStrOutFile = txtOutputFile.Text;
           

            // The check-box flags decide whether Z and M values are carried into the output named
            // in the text box.
            clsDeleteOverlap.DeleteOverlap(mdlConst.pInputFlayer, pStrOutFile, pBlnAddZValue, pBlnAddMValue);
            //処理Error有か判定
            if(!string.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                // The result dialog opens modally only when DeleteOverlap left a message; the base
                // form closes in every case.
                frmResult.Instance.ShowDialog();
            }
    
            // フォームを閉じる
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// Returns false when input and output are equal or either is empty; for example, "roads"
        /// and "roads" gives false, while "roads" and "out" gives true when blnOnly2Layer is true.
        /// </summary>
        private bool fnCheckFormFilePath(string strInputPath, string strOutputPath, bool blnOnly2Layer, string strInputPath2 = "")
        {
            bool fnCheckFormFilePath = false;

            fnCheckFormFilePath = true;

            // 入出力レイヤの空欄チェック
            if (strInputPath == strOutputPath || string.IsNullOrEmpty(strInputPath) || string.IsNullOrEmpty(strOutputPath))
            {
                fnCheckFormFilePath = false;
                return fnCheckFormFilePath;
            }

            // 入力２（オーバーレイ用）が存在する場合のみ、レイヤ名チェックを行う
            if (blnOnly2Layer == false)
            {
                // When blnOnly2Layer is false, the second input must be non-empty and differ from
                // both other names; "roads", "out" and "out" gives false.
                if (strInputPath2 == strInputPath || strInputPath2 == strOutputPath || string.IsNullOrEmpty(strInputPath2))
                {
                    fnCheckFormFilePath = false;
                    return fnCheckFormFilePath;
                }
            }

            return fnCheckFormFilePath;
        }

        private void frmDeleteOverlap_Load(object sender, EventArgs e)
        {
            //入力レイヤ取得(全種類)
            mdlFunctions.fnSetLayersToComboBox(ref this.cmbInputFile, "ALL");
            // The shared point-layer slot is cleared on load, as the other screens do.
            mdlConst.pInputPointFlayer = null;
        }
    }
}
