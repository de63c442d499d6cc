/*
 * Lets the user pick a point layer, an output feature class and options, then turns the points
 * into polylines through clsPoint2Line.ConvertPointToLine. Choosing a layer, from the combo box or
 * the browse dialog, stores it in the shared mdlConst.pInputFlayer and rebuilds the group and
 * order field lists and the Z/M checkboxes from its fields. The Run handler reads that shared
 * layer and the control states, validates them, converts, shows frmResult when
 * mdlConst.strResultMessage is non-empty, and then closes the host frmBaseForm. Back swaps this
 * control for frmMain inside the same host form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Microsoft.VisualBasic;
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;

namespace GeometryConverter1050.frm
{
    public partial class frmPoint2Line : UserControl
    {
        /// <summary>
        /// Set fresh on every Run click from chkZValue and passed on to the converter; no other
        /// method reads it.
        /// </summary>
        bool blnZValue;
        /// <summary>
        /// Same as blnZValue, but for the M checkbox.
        /// </summary>
        bool blnMValue;
        /// <summary>
        /// Copy of txtOutputFile.Text taken at Run time. That box is disabled in the designer, so
        /// its text only ever comes from the output browse dialog.
        /// </summary>
        string strOutputFile;

        public frmPoint2Line()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the user picks a layer from the list that frmPoint2Line_Load filled. The Z/M
        /// checkboxes and both field lists are reset first, so nothing from the previous layer is
        /// left behind.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The chosen layer is kept in shared state, because cmdNext_Click reads
            // mdlConst.pInputFlayer rather than the combo box text.
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(this.cmbInputFile, "POINT");
            IFeatureClass pFclass = null;
            int i = 0;
            //グループフィールドの設定
            cmbGroupField.Items.Clear();
            //結合順序フィールド
            cmbOrderField.Items.Clear();

            //Mの値
            chkMValue.Enabled = false;
            // After this reset, a box stays disabled and unchecked unless the geometry field below
            // reports M (or Z).
            chkMValue.CheckState = CheckState.Unchecked;
            //Zの値
            chkZValue.Enabled = false;
            chkZValue.CheckState = CheckState.Unchecked;

            //入力レイヤのフィーチャクラス
            pFclass = mdlConst.pInputFlayer.FeatureClass;

            // A field can land in both lists. A Double field goes to group and order, while an OID
            // field goes only to order, because the group filter excludes OID. This handler does
            // not skip a field named "objectid"; cmdOpenInFile_Click does.
            for (i = 0; i <= pFclass.Fields.FieldCount - 1; i++)
            {
                //フィールドの型がGeometryの場合
                if (pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    //m座標かチェック
                    if (pFclass.Fields.get_Field(i).GeometryDef.HasM)
                    {
                        //m座標ありの場合次値を継承チェックボックスを・チェック状態にする
                        chkMValue.Enabled = true;
                        // Inheriting M is turned on by default whenever the source geometry
                        // carries M, and the user may untick it.
                        chkMValue.CheckState = CheckState.Checked;
                    }
                    //z座標かチェック
                    if (pFclass.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        //z座標ありの場合次値を継承チェックボックスを・チェック状態にする
                        chkZValue.Enabled = true;
                        // Same default for Z: it is enabled and checked only when the geometry
                        // definition has Z.
                        chkZValue.CheckState = CheckState.Checked;
                    }
                }
                //フィールドの型がGeometry、Blob、OID、Raster、GUID以外の場合
                if (!(pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeBlob | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry
                    | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeRaster
                    | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGUID))
                {
                    //リストに入力レイヤのフィールド名一覧を格納
                    cmbGroupField.Items.Add(pFclass.Fields.get_Field(i).Name);
                }

                //フィールドの型が.Long,.Short,.Integer,.Single,.Double,.Date場合
                if (pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger
                    | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDate)
                {
                    //リストに入力レイヤのフィールド名一覧を格納
                    cmbOrderField.Items.Add(pFclass.Fields.get_Field(i).Name);
                }
            }

            //グループフィールドが選択肢なしの場合
            if (cmbGroupField.Items.Count == 0)
            {
                //チェックボックスグループフィールド・使用不可
                chkGroupField.Enabled = false;
            }
            else
            {
                //チェックボックスグループフィールド・使用可
                chkGroupField.Enabled = true;
                //コンボボックスグループフィールド・一番目に追加した要素を選択
                cmbGroupField.Text = cmbGroupField.Items[0].ToString();
            }

            //結合順序フィールドが選択肢なしの場合
            if (cmbOrderField.Items.Count == 0)
            {
                //チェックボックス結合順序フィールド・使用不可
                chkOrderField.Enabled = false;
            }
            else
            {
                //チェックボックス結合順序フィールド・使用可
                chkOrderField.Enabled = true;
                //コンボボックス結合順序フィールド・一番目に追加した要素を選択
                cmbOrderField.Text = cmbOrderField.Items[0].ToString();
            }
        }

        /// <summary>
        /// 「グループフィールドを指定する」チェックボックスのチェック判定
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void chkGroupField_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            //チェックボックスが未チェックの場合
            if (chkGroupField.CheckState == CheckState.Unchecked)
            {
                //文字色をグレーアウト
                lblGroupField.ForeColor = SystemColors.AppWorkspace;
                //背景色をグレーにする
                cmbGroupField.BackColor = SystemColors.ActiveBorder;
                //変更不可に設定
                cmbGroupField.Enabled = false;
            }
            else
            {
                //文字色を黒にする
                lblGroupField.ForeColor = Color.Black;
                //背景色を白にする
                cmbGroupField.BackColor = Color.White;
                //変更可能に設定
                cmbGroupField.Enabled = true;
            }
        }

        /// <summary>
        /// 「結合順序フィールドを指定する」チェックボックスのチェック判定
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void chkOrderField_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            //チェックボックスが未チェックの場合
            if (chkOrderField.CheckState == CheckState.Unchecked)
            {
                //文字色をグレーアウト
                lblOrderField.ForeColor = SystemColors.AppWorkspace;
                //背景色をグレーにする
                cmbOrderField.BackColor = SystemColors.ActiveBorder;
                //変更不可に設定
                cmbOrderField.Enabled = false;
            }
            else
            {
                //文字色を黒にする
                lblOrderField.ForeColor = Color.Black;
                //背景色を白にする
                cmbOrderField.BackColor = Color.White;
                //変更可能に設定
                cmbOrderField.Enabled = true;
            }
        }

        /// <summary>
        /// 戻るボタンが押された際の処理を行います
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void cmdBack_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            //フォーム上のコントロールをクリア
            frmBaseForm.Instance.Controls.Clear();

            //変換ツールメイン画面を呼び出し
            frmBaseForm.Instance.Controls.Add(new frmMain());
            // Controls were just cleared, so the new frmMain is the only child at index 0 and
            // fills the host form.
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// ヘルプボタンが押された際の処理を行います
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            //変換ツールの説明を表示させる
            mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf",1);
        }

        /// <summary>
        /// 入力ファイル参照ボタンが押された際の処理を行います
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void cmdOpenInFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Filled through ref by mdlDialog.BrowseForInputName. The layer itself is also passed
            // by ref, so the dialog can replace mdlConst.pInputFlayer, which the field loop below
            // reads.
            string strDisplayName = "";
            string strTrueName = "";
            bool blnSuccess = false;

            //ダイアログを呼び出し、参照ファイルを取得する
            blnSuccess = mdlDialog.BrowseForInputName(ref strDisplayName, ref strTrueName, esriDatasetType.esriDTFeatureClass, "POINT", (int)this.Handle, ref mdlConst.pInputFlayer);

            // Field scanning runs only when the dialog reports success. On cancel the combo box
            // text, field lists and checkboxes keep their previous values.
            IFeatureClass pFclass = null;
            int i = 0;

            //参照ファイルがある場合
            if (blnSuccess == true) 
            {
                //入力レイヤ名を表示
                this.cmbInputFile.Text = strDisplayName;
                //グループフィールドの設定
                cmbGroupField.Items.Clear();
                //結合順序フィールド
                cmbOrderField.Items.Clear();
                //Mの値
                chkMValue.Enabled = false;
                chkMValue.CheckState = CheckState.Unchecked;
                //Zの値
                chkZValue.Enabled = false;
                chkZValue.CheckState = CheckState.Unchecked;

                //入力レイヤのフィーチャクラス
                pFclass = mdlConst.pInputFlayer.FeatureClass;

                // Same scan as in cmbInputFile_SelectedIndexChanged, with one difference: a field
                // whose name is "objectid", in any letter case, is left out of both lists.
                for (i = 0; i <= pFclass.Fields.FieldCount - 1; i++)
                {
                    //フィールドの型がGeometryの場合
                    if (pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        //m座標かチェック
                        if (pFclass.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            //m座標ありの場合次値を継承チェックボックスを・チェック状態にする
                            chkMValue.Enabled = true;
                            chkMValue.CheckState = CheckState.Checked;
                        }
                        //z座標かチェック
                        if (pFclass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            //z座標ありの場合次値を継承チェックボックスを・チェック状態にする
                            chkZValue.Enabled = true;
                            chkZValue.CheckState = CheckState.Checked;
                        }
                    }

                    //フィールドの型がGeometry、Blob、OID、Raster、GUID以外で、OBJECTIDでない場合
                    if (!(pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeBlob | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry
                        | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeRaster
                        | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGUID | pFclass.Fields.get_Field(i).Name.ToLower() == "objectid"))
                    {
                        //リストにポイントのフィールド名一覧を格納
                        cmbGroupField.Items.Add(pFclass.Fields.get_Field(i).Name);
                    }

                    //フィールドの型が.Long,.Short,.Integer,.Single,.Double,.Date場合
                    if (pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger
                        | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble | pFclass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDate && pFclass.Fields.get_Field(i).Name.ToLower() != "objectid")
                    {
                        //リストに入力レイヤのフィールド名一覧を格納
                        cmbOrderField.Items.Add(pFclass.Fields.get_Field(i).Name);
                    }
                }

                //グループフィールドが選択肢なしの場合
                if (cmbGroupField.Items.Count == 0)
                {
                    //チェックボックスグループフィールド・使用不可
                    chkGroupField.Enabled = false;
                }
                else
                {
                    //チェックボックスグループフィールド・使用可
                    chkGroupField.Enabled = true;
                    //コンボボックスグループフィールド・一番目に追加した要素を選択
                    cmbGroupField.Text = cmbGroupField.Items[0].ToString();
                }

                //結合順序フィールドが選択肢なしの場合
                if (cmbOrderField.Items.Count == 0)
                {
                    //チェックボックス結合順序フィールド・使用不可
                    chkOrderField.Enabled = false;
                }
                else
                {
                    //チェックボックス結合順序フィールド・使用可
                    chkOrderField.Enabled = true;
                    //コンボボックス結合順序フィールド・一番目に追加した要素を選択
                    cmbOrderField.Text = cmbOrderField.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// 出力ファイル参照ボタンが押された際の処理を行います
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void cmdOpenOutFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // On success the display name is shown in the read-only output box. On cancel the box
            // is emptied, so a later Run fails the path check instead of reusing an old target.
            string strOutFileDisplay = "";
            string strOutFileTrue = "";
            bool blnSuccess = false;

            //ダイアログを呼び出し、出力先ファイルを取得する
            blnSuccess = mdlDialog.BrowseForOutputName(ref strOutFileDisplay, ref strOutFileTrue, esriDatasetType.esriDTFeatureClass, (int)this.Handle);

            //出力ファイル参照ダイアログの戻り値に応じて処理を変える
            if (blnSuccess == true) { this.txtOutputFile.Text = strOutFileDisplay; } else { this.txtOutputFile.Text = ""; } 
        }

        /// <summary>
        /// 「閉じる」ボタンが押された際の処理を行います
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Closing the host form ends the whole tool, not just this panel.
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// 「実行」ボタンが押されたときのイベント
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void cmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            //入力レイヤと出力ファイルのチェック
            if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == false)
            {
                // The input combo box text and the output box text are checked together, and any
                // failure stops the run before the conversion is called.
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // 入力ファイルのFeatureCountのチェック
            if (mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 2) == false)
            {
                // The shared input layer is checked with a threshold argument of 2. On false the
                // run stops here and nothing is written.
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            // Reset before reading the checkboxes, so a value left from an earlier click cannot
            // carry over. A box disabled for a layer without Z or M is always unchecked and yields
            // false.
            blnZValue = false;
            blnMValue = false;

            //Z値を継承するチェック
            if (chkZValue.CheckState == CheckState.Checked) 
            {
                blnZValue = true;
            }

            //M値を継承するチェック
            if (chkMValue.CheckState == CheckState.Checked)
            {
                blnMValue = true;
            }

            // The output path comes from the text box, but the input comes from
            // mdlConst.pInputFlayer, which is the last layer chosen through either input path.
            strOutputFile = txtOutputFile.Text;
            string strGroup = null;

            // The combo box text is used only when the box is ticked; otherwise an empty string
            // goes to the converter in place of a field name.
            if (chkGroupField.CheckState == CheckState.Checked)
            {
                strGroup = cmbGroupField.Text;
            }
            else
            {
                // The field name is also ignored when the field list was empty, because
                // chkGroupField is then disabled.
                strGroup = "";
            }

            //結合する順序フィールドのチェック
            string strOrder = null;

            // Same rule as for the group field: the selected order field name counts only while
            // chkOrderField is checked.
            if (chkOrderField.CheckState == CheckState.Checked)
            {
                strOrder = cmbOrderField.Text;
            }
            else
            {
                strOrder = "";
            }

            // Runs synchronously on the UI thread. Any message it leaves in
            // mdlConst.strResultMessage decides whether the result dialog opens below.
            clsPoint2Line.ConvertPointToLine(mdlConst.pInputFlayer, strOutputFile, blnZValue, blnMValue, strGroup, strOrder);

            // エラー、またはオーバーライド確認メッセージがある場合は結果画面を開く
            if (!(string.IsNullOrEmpty(GeometryConverter1050.mdl.mdlConst.strResultMessage)))
            {
                // 変換後情報画面を呼び出す
                frmResult.Instance.ShowDialog();
            }

            //フォームを閉じる
            frmBaseForm.Instance.Close();

        }

        /// <summary>
        /// 画面ロード時に呼び出される
        /// </summary>
        /// <param name="eventSender"></param> 
        /// <param name="eventArgs"></param>
        private void frmPoint2Line_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The field lists stay empty until a layer is chosen. The input combo box is filled
            // with point layers only, matching the "POINT" filter used when a layer is picked.
            this.cmbGroupField.Items.Clear();
            this.cmbOrderField.Items.Clear();

            //レイヤコンボボックス設定
            mdlFunctions.fnSetLayersToComboBox(ref this.cmbInputFile, "POINT");
        }

    }
}
