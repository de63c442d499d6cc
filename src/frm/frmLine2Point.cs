/*
 * Lets the user turn polyline layers into point features, using one of four modes: vertices,
 * middle points, end points or contact points. The mode is read from the shared
 * mdlConst.strConvertSelect when the control loads. Picking or browsing for an input layer stores
 * it in the shared mdlConst.pInputFlayer, and the Z and M checkboxes follow the layer's geometry
 * definition. The execute button checks the inputs and turns the form's choices into flags and
 * numeric options. It then passes these to clsLine2Point.ConvertLineToPoint, shows frmResult only
 * if mdlConst.strResultMessage was filled, and closes the host frmBaseForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;
using ESRI.ArcGIS.Geodatabase;
using Microsoft.VisualBasic;
using System.IO;

namespace GeometryConverter1050.frm
{
    /// <summary>
    /// Hosted inside frmBaseForm.Instance as its single docked child control, not shown as a window
    /// of its own; the back button swaps it for frmMain in the same host.
    /// </summary>
    public class frmLine2Point : UserControl
    {
        private IContainer components;
        public TextBox txtOutputFile;
        public ComboBox cmbInputFile;
        public ToolTip ToolTip1;
        public Button cmdOpenOutFile;
        public Button cmdOpenInFile;
        public CheckBox chkDeplicate;
        public RadioButton _optOutputway_3;
        public GroupBox Frame2;
        public RadioButton _optEdge_2;
        public RadioButton _optEdge_1;
        public RadioButton _optEdge_0;
        public Label Label4;
        public Button cmdHelp;
        public Button cmdClose;
        public Button cmdNext;
        public Button cmdBack;
        public CheckBox chkMValue;
        public CheckBox chkZValue;
        public RadioButton _optOutputway_2;
        public RadioButton _optOutputway_1;
        public RadioButton _optOutputway_0;
        public Label _Label3_2;
        public Label _Label3_0;
        public PictureBox Image2;
        public Label lblConvWays;
        public PictureBox Image1;

        public frmLine2Point()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each new combo selection overwrites mdlConst.pInputFlayer, which cmdNext_Click later
        /// converts, so the layer used is always the last one picked here or browsed in
        /// cmdOpenInFile_Click.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYLINE");
            IFeatureClass pFeatureClass = null;
            int i = 0;
            // Both checkboxes are reset first so a layer without M or Z leaves them disabled and
            // unchecked rather than keeping the previous layer's state.
            chkMValue.Enabled = false;
            chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
            chkZValue.Enabled = false;
            chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
            pFeatureClass = mdlConst.pInputFlayer.FeatureClass;
            //''if pInputFlayer contained M,Z
            for (i = 0; i <= pFeatureClass.Fields.FieldCount - 1; i++)
            {
                // Only the geometry field carries a GeometryDef, so only that field decides Z and
                // M. For example, a layer with HasZ true and HasM false ends with Z enabled and
                // checked, and M disabled and unchecked.
                if (pFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
                    {
                        chkMValue.Enabled = true;
                        chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        chkZValue.Enabled = true;
                        chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                }
            }
        }

        private void cmdBack_Click(object eventSender, EventArgs eventArgs)
        {
            //-----------------------------------------------------
            //   説　明：バックボタンクリックのイベント処理
            //   引　数：
            //   戻り値：
            // -----------------------------------------------------

            frmBaseForm.Instance.Controls.Clear();
            // After Clear the new frmMain is the host's only child, which is why Controls[0] below
            // refers to it.
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
            //++++++++++++++++++++++++++++++++++++++++++++++++++++
        }

        /// <summary>
        /// Closing the host form also ends this control, since the control lives inside it.
        /// </summary>
        private void cmdClose_Click(object eventSender, EventArgs eventArgs)
        {
            //--------------------------------------------------
            //   処理概要：クローズボタンクリックの処理
            //   記　　事：
            //   戻り　値：なし
            //---------------------------------------------------

            frmBaseForm.Instance.Close();
        }

        private void cmdHelp_Click(object eventSender, EventArgs eventArgs)
        {
            //--------------------------------------------------
            //   処理概要：ヘルプボタンクリックの処理
            //   記　　事：
            //   戻り　値：なし
            //--------------------------------------------------

            string strPdfDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf";
            // The manual page depends on the current conversion mode; any other mode value opens
            // nothing.
            if (mdlConst.strConvertSelect == "Line2PointVertex")
            {
                mdlFunctions.fnLunchPDF(strPdfDir, 15);
            }
            else if (mdlConst.strConvertSelect == "Line2MiddlePoint")
            {
                mdlFunctions.fnLunchPDF(strPdfDir, 16);
            }
            else if (mdlConst.strConvertSelect == "Line2FromToPoint")
            {
                mdlFunctions.fnLunchPDF(strPdfDir, 17);
            }
            else if (mdlConst.strConvertSelect == "CreateCrossPoint")
            {
                mdlFunctions.fnLunchPDF(strPdfDir, 18);
            }

        }

        private void cmdOpenInFile_Click(object eventSender, EventArgs eventArgs)
        {
            //--------------------------------------------------
            //   処理概要：入力ファイル名の方法指定ボタンの処理
            //   記　　事：
            //   戻り　値：なし
            //--------------------------------------------------

            string strName = "";
            // Filled by the dialog through ref; only strName is used afterwards.
            string strFolder = "";
            IFeatureClass pFeatureClass = null;
            int i = 0;

            // On success the dialog also replaces mdlConst.pInputFlayer through ref, and the M/Z
            // scan below repeats the combo handler's logic for that layer. If the dialog returns
            // false, the text and checkboxes keep their previous state.
            if (mdlDialog.BrowseForInputName(ref strName, ref strFolder, esriDatasetType.esriDTFeatureClass, "POLYLINE", Handle.ToInt32(), ref mdlConst.pInputFlayer))
            {
                cmbInputFile.Text = strName;
                chkMValue.Enabled = false;
                chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkZValue.Enabled = false;
                chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
                pFeatureClass = mdlConst.pInputFlayer.FeatureClass;
                //''if pInputFlayer contained M,Z
                for (i = 0; i <= pFeatureClass.Fields.FieldCount - 1; i++)
                {
                    if (pFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                            chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                            chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }
            }
        }

        private void cmdOpenOutFile_Click(object eventSender, EventArgs eventArgs)
        {
            //--------------------------------------------------
            //   処理概要：出力ファイル名の方法指定ボタンの処理
            //   記　　事：
            //   戻り　値：なし
            //--------------------------------------------------

            string strName = "";
            string strFolder = "";

            // Cancelling clears the output text, so a previously chosen output path is dropped
            // rather than kept.
            if (mdlDialog.BrowseForOutputName(ref strName, ref strFolder, esriDatasetType.esriDTFeatureClass, Handle.ToInt32()))
            {
                txtOutputFile.Text = strName;
            }
            else
            {
                txtOutputFile.Text = "";
            }
        }

        /// <summary>
        /// The steps run in this order: validate the paths, check that there is at least one
        /// feature, read the options, convert, show results, and close the host. Either failed
        /// check returns before anything is converted, and the form stays open.
        /// </summary>
        private void cmdNext_Click(object eventSender, EventArgs eventArgs)
        {
            //-----------------------------------------------------
            //   　　　ﾌﾟﾛｼｰｼﾞｬ概要  ：実行ボタンのクリック処理
            //   　　　戻り値　　　　：なし
            //--------------------------------------------------

            //==================================================
            //   入出力レイヤの存在チェック
            //==================================================
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, ""))
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // The second argument is the minimum feature count required of the input layer.
            if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
            {
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            bool bSetZ = false;
            bool bSetM = false;
            short nOption = 0;
            string strOutPath = null;
            short nEdgeOption = 0;
            bool bDeplicate = false;

            // Read from CheckState even when the box is hidden. The designer default is Checked,
            // so in middle-point mode, where the box is hidden, bDeplicate is still true.
            if (chkDeplicate.CheckState == CheckState.Checked)
            {
                bDeplicate = true;
            }

            if (chkZValue.CheckState == CheckState.Checked)
            {
                bSetZ = true;
            }

            if (chkMValue.CheckState == CheckState.Checked)
            {
                bSetM = true;
            }

            // The output radios map to nOption 0 (vertices), 1 (end points), 2 (middle point) and
            // 3 (contact points). Because only the Load handler sets them, the mode is fixed by
            // strConvertSelect.
            if (_optOutputway_0.Checked)
            {
                nOption = 0;
            }
            else if (_optOutputway_1.Checked)
            {
                nOption = 1;
                // nEdgeOption is only chosen in end-point mode and stays 0 for every other mode;
                // _optEdge_0, _optEdge_1 and _optEdge_2 give 0, 1 and 2 respectively.
                if (_optEdge_0.Checked)
                {
                    nEdgeOption = 0;
                }
                else if (_optEdge_1.Checked)
                {
                    nEdgeOption = 1;
                }
                else if (_optEdge_2.Checked)
                {
                    nEdgeOption = 2;
                }
            }
            else if (_optOutputway_2.Checked)
            {
                nOption = 2;
            }
            else if (_optOutputway_3.Checked)
            {
                // The contact-point mode sends Z and M as false whatever the checkboxes show; Load
                // hides those boxes for this mode.
                nOption = 3;
                bSetZ = false;
                bSetM = false;
            }

            // Passed as entered, without trimming; the path check above has already been run on
            // the same text.
            strOutPath = txtOutputFile.Text;

            // 変換処理
            clsLine2Point.ConvertLineToPoint(mdlConst.pInputFlayer, strOutPath, bSetZ, bSetM, nOption, nEdgeOption, bDeplicate);


            //==================================================
            //   処理結果表示
            //==================================================
            if (!string.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                // The result dialog is modal and appears only when the conversion left a message;
                // the host form closes afterwards in every case that reaches the conversion.
                frmResult.Instance.ShowDialog();
            }

            frmBaseForm.Instance.Close();
        }

        private void frmLine2Point_Load(object eventSender, EventArgs eventArgs)
        {
            // Each recognised mode checks its hidden output radio and sets the heading. Z and M
            // start disabled until a layer is chosen, and an unrecognised mode keeps the designer
            // default, vertices.
            if (mdlConst.strConvertSelect == "Line2PointVertex")
            {
                _optOutputway_0.Checked = true;
                chkMValue.Enabled = false;
                chkZValue.Enabled = false;
                lblConvWays.Text = "ポリラインの頂点からポイントを発生";
            }
            else if (mdlConst.strConvertSelect == "Line2MiddlePoint")
            {
                // Only the middle-point mode hides the duplicate option.
                chkDeplicate.Visible = false;
                _optOutputway_2.Checked = true;
                chkMValue.Enabled = false;
                chkZValue.Enabled = false;
                lblConvWays.Text = "ポリラインの中間点からポイントを発生";
            }
            else if (mdlConst.strConvertSelect == "Line2FromToPoint")
            {
                _optOutputway_1.Checked = true;
                chkMValue.Enabled = false;
                chkZValue.Enabled = false;
                lblConvWays.Text = "ポリラインの端点からポイントを発生";
            }
            else if (mdlConst.strConvertSelect == "CreateCrossPoint")
            {
                // Here Z and M are hidden rather than disabled. The combo and browse handlers can
                // still enable and check them, but cmdNext_Click ignores them in this mode.
                _optOutputway_3.Checked = true;
                chkMValue.Visible = false;
                chkZValue.Visible = false;
                lblConvWays.Text = "ポリラインの接点にポイントを発生";
            }

            // The edge-choice group only matters in end-point mode, matching where cmdNext_Click
            // reads nEdgeOption.
            if (_optOutputway_1.Checked)
            {
                Frame2.Visible = true;
            }
            else
            {
                Frame2.Visible = false;
            }

            //  MXD文章中のポリラインタイプのレイヤをComboboxに追加
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYLINE");
        }

        /// <summary>
        /// Releases the designer component container, which owns ToolTip1, along with the base
        /// control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLine2Point));
            this.txtOutputFile = new TextBox();
            this.cmbInputFile = new ComboBox();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdOpenOutFile = new Button();
            this.cmdOpenInFile = new Button();
            this.chkDeplicate = new CheckBox();
            this._optOutputway_3 = new RadioButton();
            this.Frame2 = new GroupBox();
            this._optEdge_2 = new RadioButton();
            this._optEdge_1 = new RadioButton();
            this._optEdge_0 = new RadioButton();
            this.Label4 = new Label();
            this.cmdHelp = new Button();
            this.cmdClose = new Button();
            this.cmdNext = new Button();
            this.cmdBack = new Button();
            this.chkMValue = new CheckBox();
            this.chkZValue = new CheckBox();
            this._optOutputway_2 = new RadioButton();
            this._optOutputway_1 = new RadioButton();
            this._optOutputway_0 = new RadioButton();
            this._Label3_2 = new Label();
            this._Label3_0 = new Label();
            this.lblConvWays = new Label();
            this.Image2 = new PictureBox();
            this.Image1 = new PictureBox();
            this.Frame2.SuspendLayout();
            ((ISupportInitialize)(this.Image2)).BeginInit();
            ((ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = SystemColors.Window;
            this.txtOutputFile.Cursor = Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.ForeColor = SystemColors.WindowText;
            this.txtOutputFile.Location = new Point(42, 119);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = RightToLeft.No;
            this.txtOutputFile.Size = new Size(271, 19);
            this.txtOutputFile.TabIndex = 41;
            // 
            // cmbInputFile
            // 
            this.cmbInputFile.BackColor = SystemColors.Window;
            this.cmbInputFile.Cursor = Cursors.Default;
            this.cmbInputFile.ForeColor = SystemColors.WindowText;
            this.cmbInputFile.Location = new Point(42, 70);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.RightToLeft = RightToLeft.No;
            this.cmbInputFile.Size = new Size(274, 20);
            this.cmbInputFile.TabIndex = 40;
            this.cmbInputFile.SelectedIndexChanged += new EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // cmdOpenOutFile
            // 
            this.cmdOpenOutFile.BackColor = SystemColors.Control;
            this.cmdOpenOutFile.Cursor = Cursors.Default;
            this.cmdOpenOutFile.ForeColor = SystemColors.ControlText;
            this.cmdOpenOutFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new Point(329, 119);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = RightToLeft.No;
            this.cmdOpenOutFile.Size = new Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 39;
            this.cmdOpenOutFile.TextAlign = ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new EventHandler(this.cmdOpenOutFile_Click);
            // 
            // cmdOpenInFile
            // 
            this.cmdOpenInFile.BackColor = SystemColors.Control;
            this.cmdOpenInFile.Cursor = Cursors.Default;
            this.cmdOpenInFile.ForeColor = SystemColors.ControlText;
            this.cmdOpenInFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new Point(329, 69);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = RightToLeft.No;
            this.cmdOpenInFile.Size = new Size(28, 24);
            this.cmdOpenInFile.TabIndex = 38;
            this.cmdOpenInFile.TextAlign = ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new EventHandler(this.cmdOpenInFile_Click);
            // 
            // chkDeplicate
            // 
            this.chkDeplicate.BackColor = SystemColors.Control;
            this.chkDeplicate.Checked = true;
            this.chkDeplicate.CheckState = CheckState.Checked;
            this.chkDeplicate.Cursor = Cursors.Default;
            this.chkDeplicate.ForeColor = SystemColors.ControlText;
            this.chkDeplicate.Location = new Point(217, 140);
            this.chkDeplicate.Name = "chkDeplicate";
            this.chkDeplicate.RightToLeft = RightToLeft.No;
            this.chkDeplicate.Size = new Size(138, 33);
            this.chkDeplicate.TabIndex = 37;
            this.chkDeplicate.Text = "ポイントの重複を許可";
            this.chkDeplicate.UseVisualStyleBackColor = false;
            // 
            // _optOutputway_3
            // 
            this._optOutputway_3.BackColor = SystemColors.Control;
            this._optOutputway_3.Cursor = Cursors.Default;
            this._optOutputway_3.ForeColor = SystemColors.ControlText;
            this._optOutputway_3.Location = new Point(333, 247);
            this._optOutputway_3.Name = "_optOutputway_3";
            this._optOutputway_3.RightToLeft = RightToLeft.No;
            this._optOutputway_3.Size = new Size(68, 38);
            this._optOutputway_3.TabIndex = 36;
            this._optOutputway_3.Text = "交差点";
            this._optOutputway_3.UseVisualStyleBackColor = false;
            this._optOutputway_3.Visible = false;
            // 
            // Frame2
            // 
            this.Frame2.BackColor = SystemColors.Control;
            this.Frame2.Controls.Add(this._optEdge_2);
            this.Frame2.Controls.Add(this._optEdge_1);
            this.Frame2.Controls.Add(this._optEdge_0);
            this.Frame2.Controls.Add(this.Label4);
            this.Frame2.ForeColor = SystemColors.ControlText;
            this.Frame2.Location = new Point(35, 175);
            this.Frame2.Name = "Frame2";
            this.Frame2.Padding = new Padding(0);
            this.Frame2.RightToLeft = RightToLeft.No;
            this.Frame2.Size = new Size(125, 116);
            this.Frame2.TabIndex = 35;
            this.Frame2.TabStop = false;
            // 
            // _optEdge_2
            // 
            this._optEdge_2.BackColor = SystemColors.Control;
            this._optEdge_2.Checked = true;
            this._optEdge_2.Cursor = Cursors.Default;
            this._optEdge_2.ForeColor = SystemColors.ControlText;
            this._optEdge_2.Location = new Point(7, 26);
            this._optEdge_2.Name = "_optEdge_2";
            this._optEdge_2.RightToLeft = RightToLeft.No;
            this._optEdge_2.Size = new Size(73, 33);
            this._optEdge_2.TabIndex = 13;
            this._optEdge_2.TabStop = true;
            this._optEdge_2.Text = "両端";
            this._optEdge_2.UseVisualStyleBackColor = false;
            // 
            // _optEdge_1
            // 
            this._optEdge_1.BackColor = SystemColors.Control;
            this._optEdge_1.Cursor = Cursors.Default;
            this._optEdge_1.ForeColor = SystemColors.ControlText;
            this._optEdge_1.Location = new Point(8, 51);
            this._optEdge_1.Name = "_optEdge_1";
            this._optEdge_1.RightToLeft = RightToLeft.No;
            this._optEdge_1.Size = new Size(73, 33);
            this._optEdge_1.TabIndex = 12;
            this._optEdge_1.TabStop = true;
            this._optEdge_1.Text = "始点のみ";
            this._optEdge_1.UseVisualStyleBackColor = false;
            // 
            // _optEdge_0
            // 
            this._optEdge_0.BackColor = SystemColors.Control;
            this._optEdge_0.Cursor = Cursors.Default;
            this._optEdge_0.ForeColor = SystemColors.ControlText;
            this._optEdge_0.Location = new Point(8, 78);
            this._optEdge_0.Name = "_optEdge_0";
            this._optEdge_0.RightToLeft = RightToLeft.No;
            this._optEdge_0.Size = new Size(73, 33);
            this._optEdge_0.TabIndex = 11;
            this._optEdge_0.TabStop = true;
            this._optEdge_0.Text = "終点のみ";
            this._optEdge_0.UseVisualStyleBackColor = false;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = SystemColors.Control;
            this.Label4.Cursor = Cursors.Default;
            this.Label4.ForeColor = SystemColors.ControlText;
            this.Label4.Location = new Point(10, 13);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = RightToLeft.No;
            this.Label4.Size = new Size(59, 12);
            this.Label4.TabIndex = 14;
            this.Label4.Text = "出力方法：";
            // 
            // cmdHelp
            // 
            this.cmdHelp.BackColor = SystemColors.Control;
            this.cmdHelp.Cursor = Cursors.Default;
            this.cmdHelp.ForeColor = SystemColors.ControlText;
            this.cmdHelp.Location = new Point(105, 315);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.RightToLeft = RightToLeft.No;
            this.cmdHelp.Size = new Size(57, 25);
            this.cmdHelp.TabIndex = 34;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new EventHandler(this.cmdHelp_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = SystemColors.Control;
            this.cmdClose.Cursor = Cursors.Default;
            this.cmdClose.ForeColor = SystemColors.ControlText;
            this.cmdClose.Location = new Point(21, 315);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = RightToLeft.No;
            this.cmdClose.Size = new Size(57, 25);
            this.cmdClose.TabIndex = 30;
            this.cmdClose.Text = "閉じる";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.BackColor = SystemColors.Control;
            this.cmdNext.Cursor = Cursors.Default;
            this.cmdNext.ForeColor = SystemColors.ControlText;
            this.cmdNext.Location = new Point(350, 315);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.RightToLeft = RightToLeft.No;
            this.cmdNext.Size = new Size(57, 25);
            this.cmdNext.TabIndex = 32;
            this.cmdNext.Text = "実行";
            this.cmdNext.UseVisualStyleBackColor = false;
            this.cmdNext.Click += new EventHandler(this.cmdNext_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.BackColor = SystemColors.Control;
            this.cmdBack.Cursor = Cursors.Default;
            this.cmdBack.ForeColor = SystemColors.ControlText;
            this.cmdBack.Location = new Point(266, 315);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.RightToLeft = RightToLeft.No;
            this.cmdBack.Size = new Size(56, 25);
            this.cmdBack.TabIndex = 31;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new EventHandler(this.cmdBack_Click);
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = SystemColors.Control;
            this.chkMValue.Cursor = Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = SystemColors.ControlText;
            this.chkMValue.Location = new Point(126, 140);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = RightToLeft.No;
            this.chkMValue.Size = new Size(97, 33);
            this.chkMValue.TabIndex = 26;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            // 
            // chkZValue
            // 
            this.chkZValue.BackColor = SystemColors.Control;
            this.chkZValue.Cursor = Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.ForeColor = SystemColors.ControlText;
            this.chkZValue.Location = new Point(38, 140);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = RightToLeft.No;
            this.chkZValue.Size = new Size(95, 35);
            this.chkZValue.TabIndex = 25;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            // 
            // _optOutputway_2
            // 
            this._optOutputway_2.BackColor = SystemColors.Control;
            this._optOutputway_2.Cursor = Cursors.Default;
            this._optOutputway_2.ForeColor = SystemColors.ControlText;
            this._optOutputway_2.Location = new Point(330, 208);
            this._optOutputway_2.Name = "_optOutputway_2";
            this._optOutputway_2.RightToLeft = RightToLeft.No;
            this._optOutputway_2.Size = new Size(68, 38);
            this._optOutputway_2.TabIndex = 29;
            this._optOutputway_2.Text = "中間点";
            this._optOutputway_2.UseVisualStyleBackColor = false;
            this._optOutputway_2.Visible = false;
            // 
            // _optOutputway_1
            // 
            this._optOutputway_1.BackColor = SystemColors.Control;
            this._optOutputway_1.Cursor = Cursors.Default;
            this._optOutputway_1.ForeColor = SystemColors.ControlText;
            this._optOutputway_1.Location = new Point(254, 243);
            this._optOutputway_1.Name = "_optOutputway_1";
            this._optOutputway_1.RightToLeft = RightToLeft.No;
            this._optOutputway_1.Size = new Size(82, 38);
            this._optOutputway_1.TabIndex = 28;
            this._optOutputway_1.Text = "端点";
            this._optOutputway_1.UseVisualStyleBackColor = false;
            this._optOutputway_1.Visible = false;
            // 
            // _optOutputway_0
            // 
            this._optOutputway_0.BackColor = SystemColors.Control;
            this._optOutputway_0.Checked = true;
            this._optOutputway_0.Cursor = Cursors.Default;
            this._optOutputway_0.ForeColor = SystemColors.ControlText;
            this._optOutputway_0.Location = new Point(249, 208);
            this._optOutputway_0.Name = "_optOutputway_0";
            this._optOutputway_0.RightToLeft = RightToLeft.No;
            this._optOutputway_0.Size = new Size(86, 38);
            this._optOutputway_0.TabIndex = 27;
            this._optOutputway_0.TabStop = true;
            this._optOutputway_0.Text = "構成点";
            this._optOutputway_0.UseVisualStyleBackColor = false;
            this._optOutputway_0.Visible = false;
            // 
            // _Label3_2
            // 
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = SystemColors.Control;
            this._Label3_2.Cursor = Cursors.Default;
            this._Label3_2.ForeColor = SystemColors.ControlText;
            this._Label3_2.Location = new Point(28, 105);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = RightToLeft.No;
            this._Label3_2.Size = new Size(69, 12);
            this._Label3_2.TabIndex = 43;
            this._Label3_2.Text = "出力ファイル：";
            // 
            // _Label3_0
            // 
            this._Label3_0.AutoSize = true;
            this._Label3_0.BackColor = SystemColors.Control;
            this._Label3_0.Cursor = Cursors.Default;
            this._Label3_0.ForeColor = SystemColors.ControlText;
            this._Label3_0.Location = new Point(28, 56);
            this._Label3_0.Name = "_Label3_0";
            this._Label3_0.RightToLeft = RightToLeft.No;
            this._Label3_0.Size = new Size(63, 12);
            this._Label3_0.TabIndex = 42;
            this._Label3_0.Text = "入力レイヤー：";
            // 
            // lblConvWays
            // 
            this.lblConvWays.AutoSize = true;
            this.lblConvWays.BackColor = SystemColors.Control;
            this.lblConvWays.Cursor = Cursors.Default;
            this.lblConvWays.Font = new Font("ＭＳ Ｐゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblConvWays.ForeColor = SystemColors.ControlText;
            this.lblConvWays.Location = new Point(7, 7);
            this.lblConvWays.Name = "lblConvWays";
            this.lblConvWays.RightToLeft = RightToLeft.No;
            this.lblConvWays.Size = new Size(235, 16);
            this.lblConvWays.TabIndex = 33;
            this.lblConvWays.Text = "ポリラインからポイントへの変換";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = BorderStyle.Fixed3D;
            this.Image2.Cursor = Cursors.Default;
            this.Image2.Location = new Point(7, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new Size(407, 274);
            this.Image2.TabIndex = 44;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = Cursors.Default;
            this.Image1.Image = ((Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new Size(173, 173);
            this.Image1.TabIndex = 45;
            this.Image1.TabStop = false;
            // 
            // frmLine2Point
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.chkDeplicate);
            this.Controls.Add(this._optOutputway_3);
            this.Controls.Add(this.Frame2);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this._optOutputway_2);
            this.Controls.Add(this._optOutputway_1);
            this.Controls.Add(this._optOutputway_0);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.Image1);
            this.Location = new Point(3, 22);
            this.Name = "frmLine2Point";
            this.Size = new Size(421, 355);
            this.Load += new EventHandler(this.frmLine2Point_Load);
            this.Frame2.ResumeLayout(false);
            this.Frame2.PerformLayout();
            ((ISupportInitialize)(this.Image2)).EndInit();
            ((ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
