/*
 * Collects the settings for a polyline simplify or smooth run and starts it. The user picks an
 * input layer from the combo box or a browse dialog, and either route stores it in
 * mdlConst.pInputFlayer. Either route also re-reads that layer's unit and its Z/M support into the
 * form. mdlConst.strConvertSelect must be set before Load runs, because it picks the heading,
 * which controls are visible, and the mode passed to mdlLineGenAndSmooth.ConvertLineGenAndSmooth.
 * After the run, frmResult opens if there is a result message, and then the host frmBaseForm
 * closes.
 */
using System;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using GeometryConverter1050.Properties;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GeometryConverter1050.frm
{
    /// <summary>
    /// Wizard page placed inside frmBaseForm; it keeps no state of its own beyond its controls and
    /// reads and writes the shared mdlConst fields.
    /// </summary>
    public class frmLineGenAndSmooth : UserControl
    {
        /// <summary>
        /// Owns ToolTip1 and is released in Dispose.
        /// </summary>
        private IContainer components;

        // コピー元のシェープファイルコンボボックス
        public ComboBox cmbInputFile;

        /// <summary>
        /// Starts as "10", disabled and grey; cmdNext_Click parses it only while chkTolerance is
        /// checked.
        /// </summary>
        public TextBox txtToleranceValue;


        /// <summary>
        /// Toggles txtToleranceValue; hidden in smoothing mode, but its state is still read when
        /// the run starts.
        /// </summary>
        public CheckBox chkTolerance;


        /// <summary>
        /// Enabled and checked only when the input layer's geometry field stores M values;
        /// otherwise disabled and unchecked, so it yields false.
        /// </summary>
        public CheckBox chkMValue;


        public ToolTip ToolTip1;

        // 入力レイヤーファイル参照ボタン
        public Button cmdOpenInFile;

        // 出力ファイル名テキストボックス
        public TextBox txtOutputFile;

        // 出力ファイル参照ボタン
        public Button cmdOpenOutFile;


        /// <summary>
        /// Same rule as chkMValue, but for Z values.
        /// </summary>
        public CheckBox chkZValue;

        // バックボタン
        public Button cmdBack;

        // 実行ボタン
        public Button cmdNext;

        // 閉じるボタン
        public Button cmdClose;

        // ヘルプボタン
        public Button cmdHelp;


        /// <summary>
        /// Shows the coordinate unit name of the input layer; it keeps its previous text when the
        /// spatial reference is neither projected nor geographic.
        /// </summary>
        public Label lblUnit;


        public Label _Label3_2;


        public Label _Label3_0;


        public PictureBox Image2;


        public Label _Label3_1;


        public PictureBox Image1;


        /// <summary>
        /// Heading text, replaced in Load according to the selected mode.
        /// </summary>
        public Label lblConvWays;

        /// <summary>
        /// The event handlers are wired inside InitializeComponent, so none of them fire before it
        /// has run.
        /// </summary>
        public frmLineGenAndSmooth()
            : base()
        {
            // この呼び出しはデザイナーで必要です。
            this.InitializeComponent();
        }

        /// <summary>
        ///入力テキストが変更された時に実行
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The layer chosen here is stored globally so cmdNext_Click can use it; everything
            // below dereferences it.
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYLINE");

            IFeatureClass pFC = null;
            int i;

            // 入力レイヤ末尾
            chkMValue.Enabled = false;
            // Both boxes are reset first so a previous layer's Z/M state cannot carry over to a
            // layer that lacks it.
            chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

            // 入力レイヤ末尾
            this.chkZValue.Enabled = false;
            this.chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

            pFC = mdlConst.pInputFlayer.FeatureClass;
            // Only geometry fields change the boxes. Example: a field with HasZ true and HasM
            // false leaves Z checked and enabled, and M unchecked and disabled.
            for (i = 0; i <= pFC.Fields.FieldCount - 1; i++)
            {
                if (pFC.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (pFC.Fields.get_Field(i).GeometryDef.HasM == true)
                    {
                        this.chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        chkMValue.Enabled = true;
                    }

                    if (pFC.Fields.get_Field(i).GeometryDef.HasZ == true)
                    {
                        chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        chkZValue.Enabled = true;
                    }
                }
            }


            // The unit label follows the layer's spatial reference so the tolerance can be read in
            // those units.
            IGeoDataset pGeoData = null;
            IProjectedCoordinateSystem4 pPrjCoordinateSys = null;
            IGeographicCoordinateSystem2 pGrjCoordinateSys = null;

            ///ジオデータに変更
            pGeoData = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
            ///空間参照の取得
            if (pGeoData.SpatialReference is IProjectedCoordinateSystem4)
            {
                // Projected references report a linear unit, and geographic references report an
                // angular one; both use CoordinateUnit.Name.
                pPrjCoordinateSys = (IProjectedCoordinateSystem4)pGeoData.SpatialReference;
                lblUnit.Text = pPrjCoordinateSys.CoordinateUnit.Name;
            }
            else if (pGeoData.SpatialReference is IGeographicCoordinateSystem2)
            {
                pGrjCoordinateSys = (IGeographicCoordinateSystem2)pGeoData.SpatialReference;
                lblUnit.Text = pGrjCoordinateSys.CoordinateUnit.Name;
            }
        }

        /// <summary>
        /// 単純化トレランスチェックがクリックされた時に実行
        /// </summary>
        private void chkTolerance_CheckStateChanged(object sender, EventArgs e)
        {
            // Unchecked greys out and disables the value box, and checked makes it white and
            // editable, matching the box's starting state in the designer.
            if (this.chkTolerance.CheckState == CheckState.Unchecked)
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
        /// バックボタンが押された時に実行
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            // The host is cleared first, so Controls[0] is the new frmMain when it is docked to
            // fill.
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// ヘルプボタンが押された時に実行
        /// </summary>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens the manual from a help folder beside the running assembly, passing 1 as the
            // second argument.
            mdlFunctions.fnLunchPDF(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\help\\manual.pdf", 1);
        }

        /// <summary>
        /// 入力レイヤー参照ボタンが押された時に実行
        /// </summary>
        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            string strDir = "";
            string strFullPath = "";

            bool bResult;

            // The dialog fills strDir and may replace mdlConst.pInputFlayer through the ref
            // argument; the window handle is passed as its owner.
            bResult = mdlDialog.BrowseForInputName(ref strDir, ref strFullPath, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, "POLYLINE", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);

            ESRI.ArcGIS.Geodatabase.IGeoDataset pGeoDataset = null;
            ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4 pProjCoordSysEnv = null;
            ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2 pGeoCoordSysEnv = null;

            IFeatureClass pFC = null;
            int i;

            // On cancel nothing changes, so the previous layer, unit label and Z/M boxes stay as
            // they were.
            if (bResult == true)
            {
                // This repeats the combo handler's unit and Z/M logic for the layer returned by
                // the dialog.
                cmbInputFile.Text = strDir;
                pGeoDataset = (ESRI.ArcGIS.Geodatabase.IGeoDataset)mdlConst.pInputFlayer.FeatureClass;
                if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pProjCoordSysEnv = (ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
                    lblUnit.Text = pProjCoordSysEnv.CoordinateUnit.Name;
                }
                else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2)
                {
                    pGeoCoordSysEnv = (ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;
                    lblUnit.Text = pGeoCoordSysEnv.CoordinateUnit.Name;
                }

                // 入力レイヤ末尾
                chkMValue.Enabled = false;
                chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

                // 入力レイヤ末尾
                this.chkZValue.Enabled = false;
                this.chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

                // Same geometry-field scan as in cmbInputFile_SelectedIndexChanged.
                pFC = mdlConst.pInputFlayer.FeatureClass;
                for (i = 0; i <= pFC.Fields.FieldCount - 1; i++)
                {
                    if (pFC.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pFC.Fields.get_Field(i).GeometryDef.HasM == true)
                        {
                            this.chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                            chkMValue.Enabled = true;
                        }

                        if (pFC.Fields.get_Field(i).GeometryDef.HasZ == true)
                        {
                            chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                            chkZValue.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 出力ファイル参照ボタンが押された時に実行
        /// </summary>
        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            string strDir = "";
            string strFullPath = "";

            bool bResult;

            // The output box is disabled, so this dialog is the only way to fill it; cancelling
            // clears it, which the run-time path check then sees.
            bResult = mdlDialog.BrowseForOutputName(ref strDir, ref strFullPath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
            if (bResult == true)
            {
                this.txtOutputFile.Text = strDir;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        /// <summary>
        /// 閉じるボタンが押された時に実行
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Closing the host form ends the tool.
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// 実行ボタンが押された時に実行
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            // 入出力レイヤー情報チェック
            if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == false)
            {
                // The input text and output path are checked together before any layer is used.
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }


            // 入力、出力フィーチャカウントチェック
            if (mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1) == false)
            {
                // The run stops unless fnCheckFeatureCount accepts the layer with a count argument
                // of 1.
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }


            // 継承設定チェック
            // 入力値設定
            var strOutFileName = default(string);
            // Disabled boxes are always unchecked, so a layer without Z or M yields false here.
            bool inzval = false;
            bool inmval = false;


            if (chkZValue.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                inzval = true;
            }
            if (chkMValue.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                inmval = true;
            }

            // オフセット値
            double dbtol = 0;
            // With the box checked, text must be numeric or the run aborts. Unchecked ignores the
            // text box entirely: with text "5" and the box unchecked, dbtol is still 10.
            if (chkTolerance.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                if (Information.IsNumeric(txtToleranceValue.Text))
                {
                    dbtol = Convert.ToDouble(txtToleranceValue.Text);
                    // Because && short-circuits, the warning appears only when the parsed value is
                    // exactly 0; any answer other than OK aborts.
                    if ((Convert.ToDouble(txtToleranceValue.Text) == 0) && (Interaction.MsgBox("オフセット値に0を設定した場合、変換できない可能性があります。\r\n\r\n変換を続けますか？",
                        MsgBoxStyle.OkCancel | MsgBoxStyle.Information, "警告") != MsgBoxResult.Ok))
                    {
                        return;
                    }
                }
                else
                {
                    Interaction.MsgBox("オフセット値に数値を設定してください。",
                        MsgBoxStyle.Critical, "オフセット値エラー");
                    return;
                }
            }
            else
            {
                // Default tolerance when none is set, in the unit shown by lblUnit.
                dbtol = 10;
            }
            if (mdlConst.strConvertSelect == "LineSmooth")
            {
                // Smoothing overrides any tolerance worked out above with 0.
                dbtol = 0;
            }


            // 出力ファイル
            strOutFileName = txtOutputFile.Text.ToString();

            if (mdlConst.strConvertSelect == "LineGeneralize")
            {
                // The last argument picks the operation: 0 simplifies and 1 smooths. If
                // strConvertSelect matches neither, nothing is converted, but the form still
                // closes below.
                mdlLineGenAndSmooth.ConvertLineGenAndSmooth(mdlConst.pInputFlayer, strOutFileName, inzval, inmval, dbtol, 0);
            }
            else if (mdlConst.strConvertSelect == "LineSmooth")
            {
                mdlLineGenAndSmooth.ConvertLineGenAndSmooth(mdlConst.pInputFlayer, strOutFileName, inzval, inmval, dbtol, 1);
            }


            // frmResult is shown modally only when a message exists; the host form closes in
            // either case.
            if (String.IsNullOrEmpty(mdlConst.strResultMessage) == false) //テキストが空かどうかの判定
            {
                frmResult.Instance.ShowDialog();
            }

            // フォームを閉じる
            frmBaseForm.Instance.Close();

        }

        /// <summary>
        /// ラインの単純化,ダグラス法 スムージング フォームが表示された時に実行
        /// </summary>
        private void frmLineGenAndSmooth_Load(object sender, EventArgs e)
        {
            //ラベルの変更

            if (mdlConst.strConvertSelect == "LineGeneralize")
            {
                lblConvWays.Text = "ラインを単純化します";
            }
            else if (mdlConst.strConvertSelect == "LineSmooth")
            {
                lblConvWays.Text = "ラインをスムージングします";
                chkTolerance.Visible = false;
                txtToleranceValue.Visible = false;
                // Smoothing uses no tolerance, so its checkbox, value box and unit label are
                // hidden.
                lblUnit.Visible = false;
            }

            // 入力レイヤの検索、コンボボックスへの格納

            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYLINE");
        }

        /// <summary>
        /// Releases the component container, and with it ToolTip1, before the base control
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows フォーム デザイナでサポートされているコード "

        /// <summary>
        /// コンポーネント デザイナをサポートするために必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineGenAndSmooth));
            this.cmbInputFile = new ComboBox();
            this.txtToleranceValue = new TextBox();
            this.chkTolerance = new CheckBox();
            this.chkMValue = new CheckBox();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdOpenInFile = new Button();
            this.txtOutputFile = new TextBox();
            this.cmdOpenOutFile = new Button();
            this.chkZValue = new CheckBox();
            this.cmdBack = new Button();
            this.cmdNext = new Button();
            this.cmdClose = new Button();
            this.cmdHelp = new Button();
            this.lblUnit = new Label();
            this._Label3_2 = new Label();
            this._Label3_0 = new Label();
            this._Label3_1 = new Label();
            this.lblConvWays = new Label();
            this.Image2 = new PictureBox();
            this.Image1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
            //
            //cmbInputFile
            //
            this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInputFile.Location = new System.Drawing.Point(42, 70);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile.TabIndex = 29;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            //
            //txtToleranceValue
            //
            this.txtToleranceValue.AcceptsReturn = true;
            this.txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtToleranceValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtToleranceValue.Enabled = false;
            this.txtToleranceValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtToleranceValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtToleranceValue.Location = new System.Drawing.Point(120, 237);
            this.txtToleranceValue.MaxLength = 0;
            this.txtToleranceValue.Name = "txtToleranceValue";
            this.txtToleranceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtToleranceValue.Size = new System.Drawing.Size(64, 19);
            this.txtToleranceValue.TabIndex = 27;
            this.txtToleranceValue.Text = "10";
            this.txtToleranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //chkTolerance
            //
            this.chkTolerance.BackColor = System.Drawing.SystemColors.Control;
            this.chkTolerance.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTolerance.Location = new System.Drawing.Point(49, 201);
            this.chkTolerance.Name = "chkTolerance";
            this.chkTolerance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTolerance.Size = new System.Drawing.Size(164, 27);
            this.chkTolerance.TabIndex = 26;
            this.chkTolerance.Text = "オフセット値を設定する：";
            this.chkTolerance.UseVisualStyleBackColor = false;
            this.chkTolerance.CheckStateChanged += new System.EventHandler(this.chkTolerance_CheckStateChanged);
            //
            //chkMValue
            //
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(133, 154);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 23;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;

            //
            //cmdOpenInFile
            //
            this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInFile.Image = (System.Drawing.Image)Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInFile.TabIndex = 32;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);

            //
            //txtOutputFile
            //
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOutputFile.Location = new System.Drawing.Point(42, 119);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutputFile.Size = new System.Drawing.Size(271, 19);
            this.txtOutputFile.TabIndex = 31;
            //
            //cmdOpenOutFile
            //
            this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenOutFile.Image = (System.Drawing.Image)Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 30;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);

            //
            //chkZValue
            //
            this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZValue.Location = new System.Drawing.Point(49, 154);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(95, 35);
            this.chkZValue.TabIndex = 24;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;

            //
            //cmdBack
            //
            this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBack.Location = new System.Drawing.Point(266, 315);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBack.Size = new System.Drawing.Size(56, 25);
            this.cmdBack.TabIndex = 22;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);

            //
            //cmdNext
            //
            this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdNext.Location = new System.Drawing.Point(350, 315);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNext.Size = new System.Drawing.Size(57, 25);
            this.cmdNext.TabIndex = 21;
            this.cmdNext.Text = "実行";
            this.cmdNext.UseVisualStyleBackColor = false;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);

            //
            //cmdClose
            //
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(21, 315);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(57, 25);
            this.cmdClose.TabIndex = 20;
            this.cmdClose.Text = "閉じる";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);

            //
            //cmdHelp
            //
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHelp.Location = new System.Drawing.Point(105, 315);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHelp.Size = new System.Drawing.Size(57, 25);
            this.cmdHelp.TabIndex = 19;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);

            //
            //lblUnit
            //
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(188, 240);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit.Size = new System.Drawing.Size(53, 12);
            this.lblUnit.TabIndex = 35;
            this.lblUnit.Text = "単位不明";
            //
            //_Label3_2
            //
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_2.Location = new System.Drawing.Point(28, 105);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_2.Size = new System.Drawing.Size(69, 12);
            this._Label3_2.TabIndex = 34;
            this._Label3_2.Text = "出力ファイル：";
            //
            //_Label3_0
            //
            this._Label3_0.AutoSize = true;
            this._Label3_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_0.Location = new System.Drawing.Point(28, 56);
            this._Label3_0.Name = "_Label3_0";
            this._Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_0.Size = new System.Drawing.Size(63, 12);
            this._Label3_0.TabIndex = 33;
            this._Label3_0.Text = "入力レイヤー：";
            //
            //_Label3_1
            //
            this._Label3_1.AutoSize = true;
            this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_1.Location = new System.Drawing.Point(48, 240);
            this._Label3_1.Name = "_Label3_1";
            this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_1.Size = new System.Drawing.Size(65, 12);
            this._Label3_1.TabIndex = 28;
            this._Label3_1.Text = "オフセット値：";
            this._Label3_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //lblConvWays
            //
            this.lblConvWays.AutoSize = true;
            this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
            this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)128);
            this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConvWays.Location = new System.Drawing.Point(7, 7);
            this.lblConvWays.Name = "lblConvWays";
            this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConvWays.Size = new System.Drawing.Size(100, 16);
            this.lblConvWays.TabIndex = 25;
            this.lblConvWays.Text = "ラインを変更";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(6, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(407, 274);
            this.Image2.TabIndex = 36;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = (System.Drawing.Image)resources.GetObject("Image1.Image");
            this.Image1.Location = new System.Drawing.Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(173, 173);
            this.Image1.TabIndex = 37;
            this.Image1.TabStop = false;
            //
            //frmLineGenAndSmooth
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.txtToleranceValue);
            this.Controls.Add(this.chkTolerance);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this._Label3_1);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this.lblConvWays);
            this.Location = new System.Drawing.Point(3, 29);
            this.Name = "frmLineGenAndSmooth";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmLineGenAndSmooth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
