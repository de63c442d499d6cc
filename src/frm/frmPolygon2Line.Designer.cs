using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Microsoft.VisualBasic;

using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;

using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.ArcMap;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.CatalogUI;

namespace GeometryConverter1050.frm
{
    public class frmPolygon2Line : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button cmdOpenOutFile;
        public System.Windows.Forms.ComboBox cmbInputFile;
        public System.Windows.Forms.Button cmdHelp;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.Button cmdOpenInFile;
        public System.Windows.Forms.TextBox txtOutputFile;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.Button cmdNext;
        public System.Windows.Forms.Button cmdBack;
        public System.Windows.Forms.CheckBox chkMValue;
        public System.Windows.Forms.CheckBox chkZValue;
        public System.Windows.Forms.Label _Label3_2;
        public System.Windows.Forms.Label _Label3_1;
        public System.Windows.Forms.PictureBox Image2;
        public System.Windows.Forms.Label lblConvWays;
        public System.Windows.Forms.PictureBox Image1;

        #region ユーザーイベント

        public frmPolygon2Line()
        {
            InitializeComponent();
        }

        // ↓↓↓↓↓ 共通部分
        // コンボボックスによるレイヤの選択
        private void cmbInputFile_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            IFeatureClass pInFeatureClass = null;
            int i = 0;

            // INPUTデータの設定
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(this.cmbInputFile, "POLYGON");

            chkMValue.Enabled = false;
            chkMValue.CheckState = CheckState.Unchecked;
            chkZValue.Enabled = false;
            chkZValue.CheckState = CheckState.Unchecked;

            // ジオメトリ定義に従い、チェックをONにする
            pInFeatureClass = mdlConst.pInputFlayer.FeatureClass;
            for (i = 0; i <= pInFeatureClass.Fields.FieldCount - 1; i++)
            {
                if (pInFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (pInFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
                    {
                        chkMValue.CheckState = CheckState.Checked;
                        chkMValue.Enabled = true;
                    }
                    if (pInFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        chkZValue.CheckState = CheckState.Checked;
                        chkZValue.Enabled = true;
                    }
                }
            }
        }

        // 「戻る」ボタンクリック
        private void cmdBack_Click(System.Object sender, System.EventArgs e)
        {
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        // 「ヘルプ」ボタンクリック
        private void cmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            // マニュアルを起動
            mdlFunctions.fnLunchPDF(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 1);
        }

        // 「入力ファイル」ファイルオープンボタンクリック
        private void cmdOpenInFile_Click(System.Object sender, System.EventArgs e)
        {
            string strName = "";
            string strFolder = "";
            bool bRc = false;

            IFeatureClass pInFeatureClass = null;
            int i = 0;

            bRc = mdlDialog.BrowseForInputName(ref strName, ref strFolder, esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);

            if (bRc)
            {
                cmbInputFile.Text = strName;

                chkMValue.Enabled = false;
                chkMValue.CheckState = CheckState.Unchecked;
                chkZValue.Enabled = false;
                chkZValue.CheckState = CheckState.Unchecked;

                // ジオメトリ定義に従い、チェックをONにする
                pInFeatureClass = mdlConst.pInputFlayer.FeatureClass;
                for (i = 0; i <= pInFeatureClass.Fields.FieldCount - 1; i++)
                {
                    if (pInFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pInFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            chkMValue.CheckState = CheckState.Checked;
                            chkMValue.Enabled = true;
                        }
                        if (pInFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.CheckState = CheckState.Checked;
                            chkZValue.Enabled = true;
                        }
                    }
                }
            }
        }

        // 「出力ファイル」ファイルオープンボタンクリック
        private void cmdOpenOutFile_Click(System.Object sender, System.EventArgs e)
        {
            string strName = "";
            string strFolder = "";
            bool bRc = false;

            bRc = mdlDialog.BrowseForOutputName(ref strName, ref strFolder, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());

            if (bRc)
            {
                txtOutputFile.Text = strName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        // 「終了」ボタンクリック
        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }

        // ↑↑↑↑↑ 共通部分

        // 「実行」ボタンクリック
        private void cmdNext_Click(System.Object sender, System.EventArgs e)
        {
            // 引数のチェック
            if (!mdlFunctions.fnCheckFormFilePath(this.cmbInputFile.Text, this.txtOutputFile.Text, true, ""))
            {
                // メッセージ書き込み
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }
            // フィーチャ数のチェック
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
            {
                // メッセージ書き込み
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            bool bZValue = false;
            bool bMValue = false;

            string strOuputPath = null;

            // Z値、M値を継承するフラグをセット
            bZValue = false;
            bMValue = false;
            if (chkZValue.CheckState == CheckState.Checked)
            {
                bZValue = true;
            }
            if (chkMValue.CheckState == CheckState.Checked)
            {
                bMValue = true;
            }
            // 出力レイヤのパス
            strOuputPath = this.txtOutputFile.Text;


            // 変換
            clsPolygon2Line.ConvertPolygonToLine(mdlConst.pInputFlayer, strOuputPath, bZValue, bMValue);

            if (!String.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                // 処理結果表示フォーム使用
                frmResult.Instance.ShowDialog();
            }

            frmBaseForm.Instance.Close();
        }

        // 起動時
        private void frmPolygon2Line_Load(System.Object sender, System.EventArgs e)
        {
            // コンボボックスにレイヤを設定
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
        }
        #endregion



        #region コントロールメソッド
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPolygon2Line));
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_1 = new System.Windows.Forms.Label();
            this.lblConvWays = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.Image1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOpenOutFile
            // 
            this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenOutFile.Image = Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new System.Drawing.Point(327, 119);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 23;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
            // 
            // cmbInputFile
            // 
            this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInputFile.Location = new System.Drawing.Point(40, 70);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile.TabIndex = 22;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // cmdHelp
            // 
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHelp.Location = new System.Drawing.Point(103, 315);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHelp.Size = new System.Drawing.Size(57, 25);
            this.cmdHelp.TabIndex = 21;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdOpenInFile
            // 
            this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInFile.Image = Properties.Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new System.Drawing.Point(327, 70);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInFile.TabIndex = 25;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOutputFile.Location = new System.Drawing.Point(40, 119);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutputFile.Size = new System.Drawing.Size(274, 19);
            this.txtOutputFile.TabIndex = 24;
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(19, 315);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(57, 25);
            this.cmdClose.TabIndex = 17;
            this.cmdClose.Text = "閉じる";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdNext.Location = new System.Drawing.Point(348, 315);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNext.Size = new System.Drawing.Size(57, 25);
            this.cmdNext.TabIndex = 19;
            this.cmdNext.Text = "実行";
            this.cmdNext.UseVisualStyleBackColor = false;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBack.Location = new System.Drawing.Point(264, 315);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBack.Size = new System.Drawing.Size(56, 25);
            this.cmdBack.TabIndex = 18;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(131, 161);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 16;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            // 
            // chkZValue
            // 
            this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZValue.Location = new System.Drawing.Point(40, 161);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(95, 35);
            this.chkZValue.TabIndex = 15;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            // 
            // _Label3_2
            // 
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_2.Location = new System.Drawing.Point(26, 105);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_2.Size = new System.Drawing.Size(69, 12);
            this._Label3_2.TabIndex = 27;
            this._Label3_2.Text = "出力ファイル：";
            // 
            // _Label3_1
            // 
            this._Label3_1.AutoSize = true;
            this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_1.Location = new System.Drawing.Point(26, 56);
            this._Label3_1.Name = "_Label3_1";
            this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_1.Size = new System.Drawing.Size(63, 12);
            this._Label3_1.TabIndex = 26;
            this._Label3_1.Text = "入力レイヤー：";
            // 
            // lblConvWays
            // 
            this.lblConvWays.AutoSize = true;
            this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
            this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConvWays.Location = new System.Drawing.Point(7, 7);
            this.lblConvWays.Name = "lblConvWays";
            this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConvWays.Size = new System.Drawing.Size(238, 16);
            this.lblConvWays.TabIndex = 20;
            this.lblConvWays.Text = "ポリゴンからポリラインへの変換";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(5, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(407, 274);
            this.Image2.TabIndex = 28;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(236, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(173, 173);
            this.Image1.TabIndex = 29;
            this.Image1.TabStop = false;
            // 
            // frmPolygon2Line
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_1);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.Image1);
            this.Location = new System.Drawing.Point(3, 22);
            this.Name = "frmPolygon2Line";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmPolygon2Line_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
