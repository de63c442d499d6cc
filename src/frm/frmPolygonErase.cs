/*
 * Takes an input polygon layer, a reference polygon layer and an output path, then calls
 * clsPolygonErase.ConvertPolygonEraseIntersect. The final argument is 1 in PolygonIntersect mode
 * and 0 in PolygonErase mode, chosen by the shared mdlConst.strConvertSelect. The two layers are
 * held in the shared mdlConst.pInputFlayer and pInputFlayer2, which the combo handlers and browse
 * buttons overwrite and cmdNext_Click reads. InitializeComponent builds and wires the controls;
 * the M/Z checkboxes and the list box are created hidden.
 */
using ESRI.ArcGIS.Geodatabase;
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GeometryConverter1050.frm
{
    public class frmPolygonErase : UserControl
    {

        /// <summary>
        /// Holds designer components such as ToolTip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components;

        public ToolTip ToolTip1;

        /// <summary>
        /// Reference polygon layer combo, resolved into the shared pInputFlayer2.
        /// </summary>
        public ComboBox cmbInputFile2;

        public ComboBox cmbInputFile;

        public Button cmdOpenOutFile;

        public TextBox txtOutputFile;

        public Button cmdOpenInFile;

        /// <summary>
        /// Browses for the reference polygon layer and fills cmbInputFile2.
        /// </summary>
        public Button cmdOpenInputPoint;

        public CheckBox chkMValue;

        public ListBox lstDummylist;

        public CheckBox chkZValue;

        public Button cmdClose;

        public Button cmdNext;

        public Button cmdBack;

        public Button cmdHelp;

        public Label _Label3_0;

        public Label _Label3_2;

        public Label _Label3_3;

        public PictureBox Image2;

        public PictureBox Image1;

        public Label _lblConvWays_0;

        [System.Diagnostics.DebuggerNonUserCode]
        public frmPolygonErase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the input combo text to a polygon layer through the shared helper and stores it
        /// in pInputFlayer.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");
            _ = mdlConst.pInputFlayer.FeatureClass;
        }

        /// <summary>
        /// Searches the focus map by hand for a polygon feature layer whose name equals the combo
        /// text. Top-level feature layers are tested directly, and group layers are passed to
        /// fnSearchLayerInGroup. For a map [Roads (line), Parcels (polygon), Group{Zones}] and the
        /// text "Zones", Roads fails the shape test, Parcels fails the name test, and the group
        /// search fills pOutputFlayer.
        /// </summary>
        private void cmbInputFile2_SelectedIndexChanged(object sender, EventArgs e)
        {
            var activeView = mdlConst.g_doc.ActiveView;
            var focusMap = activeView.FocusMap;

            ESRI.ArcGIS.Carto.IFeatureLayer pName = null;
            ESRI.ArcGIS.Carto.IFeatureLayer pOutputFlayer = null;

            int i;

            var loopTo = focusMap.LayerCount - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (mdlConst.g_doc.FocusMap.get_Layer(i) is ESRI.ArcGIS.Carto.IFeatureLayer)
                {
                    // Layers that are also annotation layers are skipped even though they pass the
                    // feature-layer test.
                    if (mdlConst.g_doc.FocusMap.get_Layer(i) is ESRI.ArcGIS.Carto.IAnnotationLayer)
                    {
                        continue;
                    }

                    pName = (ESRI.ArcGIS.Carto.IFeatureLayer)mdlConst.g_doc.FocusMap.get_Layer(i);
                    if (pName.FeatureClass.ShapeType == ESRI.ArcGIS.Geometry.esriGeometryType.esriGeometryPolygon)
                    {
                        if (pName.Name == cmbInputFile2.Text)
                        {
                            pOutputFlayer = pName;
                            // A top-level match stops the search at once.
                            break;
                        }
                    }
                }
                else if (mdlConst.g_doc.FocusMap.get_Layer(i) is ESRI.ArcGIS.Carto.IGroupLayer)
                {
                    mdlFunctions.fnSearchLayerInGroup((ESRI.ArcGIS.Carto.IGroupLayer)mdlConst.g_doc.FocusMap.get_Layer(i), cmbInputFile2.Text, "POLYGON", ref pOutputFlayer);
                }
            }

            // Stays null when no layer matched, so the shared reference layer is cleared rather
            // than left at the previous one.
            mdlConst.pInputFlayer2 = pOutputFlayer;
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 12);
        }

        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            string outFileName = ""; 
            string outFileFullPath = "";

            // The dialog writes the chosen input layer straight into the shared pInputFlayer
            // through ref.
            if (mdlDialog.BrowseForInputName(ref outFileName, ref outFileFullPath, esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdlConst.pInputFlayer))
            {
                cmbInputFile.Text = outFileName;
            }
        }

        private void cmdOpenInputPoint_Click(object sender, EventArgs e)
        {
            string outFileName = ""; string outFileFullPath = "";

            // Writes the chosen reference layer into the shared pInputFlayer2 through ref, using
            // the same polygon filter as the input browse.
            if (mdlDialog.BrowseForInputName(ref outFileName, ref outFileFullPath, esriDatasetType.esriDTFeatureClass, "POLYGON", this.Handle.ToInt32(), ref mdlConst.pInputFlayer2))
            {
                cmbInputFile2.Text = outFileName;
            }
        }

        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            string outFileName = ""; string outFileFullPath = "";

            // On success the name is shown and the method returns; on cancel the box is emptied so
            // the path check fails.
            if (mdlDialog.BrowseForOutputName(ref outFileName, ref outFileFullPath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32()))
            {
                txtOutputFile.Text = outFileName;
                return;
            }

            txtOutputFile.Text = "";
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // 入出力レイヤ名称を確認
            if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, false, cmbInputFile2.Text) == false)
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // 入力レイヤのフィーチャ数を確認
            if (mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1) == false)
            {
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            // Passed as 0 together with false Z/M flags; the hidden M/Z checkboxes are not read.
            double dMulitiPartDevide = 0;
            string strOutputFile = null;

            // 処理にわたす値を格納
            strOutputFile = txtOutputFile.Text;

            // ポリゴン同士重なる領域を抽出処理
            if (mdlConst.strConvertSelect == "PolygonIntersect")
            {
                // Both modes share one conversion call and differ only in the last argument. If
                // the mode string matches neither branch, nothing runs but the form still closes.
                clsPolygonErase.ConvertPolygonEraseIntersect(mdlConst.pInputFlayer, strOutputFile, false, false, dMulitiPartDevide, mdlConst.pInputFlayer2, 1);
            }
            // ポリゴン同士が重なる領域を除去処理
            else if (mdlConst.strConvertSelect == "PolygonErase")
            {
                clsPolygonErase.ConvertPolygonEraseIntersect(mdlConst.pInputFlayer, strOutputFile, false, false, dMulitiPartDevide, mdlConst.pInputFlayer2, 0);
            }

            if (string.IsNullOrEmpty(mdlConst.strResultMessage) == false)
            {
                frmResult.Instance.ShowDialog();
            }

            // ウィンドウを閉じる
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// Fills both combos with the map's polygon layers, sets the heading for the current mode
        /// and resets the shared pInputLineFlayer to null.
        /// </summary>
        private void frmPolygonErase_Load(object sender, EventArgs e)
        {
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POLYGON");

            if (mdlConst.strConvertSelect == "PolygonIntersect")
            {
                _lblConvWays_0.Text = "ポリゴン同士重なる領域を抽出";
            }
            else if (mdlConst.strConvertSelect == "PolygonErase")
            {
                _lblConvWays_0.Text = "ポリゴン同士重なる領域を削除";
            }

            mdlConst.pInputLineFlayer = null;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The output text box is disabled, so a path
        /// can be entered only through the browse button. The M/Z checkboxes and lstDummylist are
        /// hidden, and Image1 is loaded from the form's resources.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPolygonErase));
            this.ToolTip1 = new ToolTip(this.components);
            this.cmbInputFile2 = new ComboBox();
            this.cmbInputFile = new ComboBox();
            this.cmdOpenOutFile = new Button();
            this.txtOutputFile = new TextBox();
            this.cmdOpenInFile = new Button();
            this.cmdOpenInputPoint = new Button();
            this.chkMValue = new CheckBox();
            this.lstDummylist = new ListBox();
            this.chkZValue = new CheckBox();
            this.cmdClose = new Button();
            this.cmdNext = new Button();
            this.cmdBack = new Button();
            this.cmdHelp = new Button();
            this._Label3_0 = new Label();
            this._Label3_2 = new Label();
            this._Label3_3 = new Label();
            this._lblConvWays_0 = new Label();
            this.Image2 = new PictureBox();
            this.Image1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.Image2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Image1).BeginInit();
            this.SuspendLayout();
            // 
            // cmbInputFile2
            // 
            this.cmbInputFile2.BackColor = SystemColors.Window;
            this.cmbInputFile2.Cursor = Cursors.Default;
            this.cmbInputFile2.ForeColor = SystemColors.WindowText;
            this.cmbInputFile2.Location = new Point(42, 119);
            this.cmbInputFile2.Name = "cmbInputFile2";
            this.cmbInputFile2.RightToLeft = RightToLeft.No;
            this.cmbInputFile2.Size = new Size(274, 20);
            this.cmbInputFile2.TabIndex = 35;
            this.cmbInputFile2.SelectedIndexChanged += new EventHandler(this.cmbInputFile2_SelectedIndexChanged);
            // 
            // cmbInputFile
            // 
            this.cmbInputFile.BackColor = SystemColors.Window;
            this.cmbInputFile.Cursor = Cursors.Default;
            this.cmbInputFile.ForeColor = SystemColors.WindowText;
            this.cmbInputFile.Location = new Point(42, 69);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.RightToLeft = RightToLeft.No;
            this.cmbInputFile.Size = new Size(274, 20);
            this.cmbInputFile.TabIndex = 34;
            this.cmbInputFile.SelectedIndexChanged += new EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // cmdOpenOutFile
            // 
            this.cmdOpenOutFile.BackColor = SystemColors.Control;
            this.cmdOpenOutFile.Cursor = Cursors.Default;
            this.cmdOpenOutFile.ForeColor = SystemColors.ControlText;
            this.cmdOpenOutFile.Image = Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new Point(329, 168);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = RightToLeft.No;
            this.cmdOpenOutFile.Size = new Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 30;
            this.cmdOpenOutFile.TextAlign = ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new EventHandler(this.cmdOpenOutFile_Click);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = SystemColors.Window;
            this.txtOutputFile.Cursor = Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.ForeColor = SystemColors.WindowText;
            this.txtOutputFile.Location = new Point(42, 168);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = RightToLeft.No;
            this.txtOutputFile.Size = new Size(271, 19);
            this.txtOutputFile.TabIndex = 29;
            // 
            // cmdOpenInFile
            // 
            this.cmdOpenInFile.BackColor = SystemColors.Control;
            this.cmdOpenInFile.Cursor = Cursors.Default;
            this.cmdOpenInFile.ForeColor = SystemColors.ControlText;
            this.cmdOpenInFile.Image = Properties.Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new Point(329, 70);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = RightToLeft.No;
            this.cmdOpenInFile.Size = new Size(28, 24);
            this.cmdOpenInFile.TabIndex = 28;
            this.cmdOpenInFile.TextAlign = ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new EventHandler(this.cmdOpenInFile_Click);
            // 
            // cmdOpenInputPoint
            // 
            this.cmdOpenInputPoint.BackColor = SystemColors.Control;
            this.cmdOpenInputPoint.Cursor = Cursors.Default;
            this.cmdOpenInputPoint.ForeColor = SystemColors.ControlText;
            this.cmdOpenInputPoint.Image = Properties.Resources.GenericOpen16;
            this.cmdOpenInputPoint.Location = new Point(329, 119);
            this.cmdOpenInputPoint.Name = "cmdOpenInputPoint";
            this.cmdOpenInputPoint.RightToLeft = RightToLeft.No;
            this.cmdOpenInputPoint.Size = new Size(28, 24);
            this.cmdOpenInputPoint.TabIndex = 27;
            this.cmdOpenInputPoint.TextAlign = ContentAlignment.BottomCenter;
            this.cmdOpenInputPoint.UseVisualStyleBackColor = false;
            this.cmdOpenInputPoint.Click += new EventHandler(this.cmdOpenInputPoint_Click);
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = SystemColors.Control;
            this.chkMValue.Cursor = Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.ForeColor = SystemColors.ControlText;
            this.chkMValue.Location = new Point(310, 8);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = RightToLeft.No;
            this.chkMValue.Size = new Size(97, 33);
            this.chkMValue.TabIndex = 25;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            this.chkMValue.Visible = false;
            // 
            // lstDummylist
            // 
            this.lstDummylist.BackColor = SystemColors.Window;
            this.lstDummylist.Cursor = Cursors.Default;
            this.lstDummylist.ForeColor = SystemColors.WindowText;
            this.lstDummylist.ItemHeight = 12;
            this.lstDummylist.Location = new Point(375, 57);
            this.lstDummylist.Name = "lstDummylist";
            this.lstDummylist.RightToLeft = RightToLeft.No;
            this.lstDummylist.Size = new Size(49, 52);
            this.lstDummylist.TabIndex = 23;
            this.lstDummylist.TabStop = false;
            this.lstDummylist.Visible = false;
            // 
            // chkZValue
            // 
            this.chkZValue.BackColor = SystemColors.Control;
            this.chkZValue.Cursor = Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.ForeColor = SystemColors.ControlText;
            this.chkZValue.Location = new Point(222, 8);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = RightToLeft.No;
            this.chkZValue.Size = new Size(87, 35);
            this.chkZValue.TabIndex = 24;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            this.chkZValue.Visible = false;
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
            this.cmdClose.TabIndex = 22;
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
            this.cmdNext.TabIndex = 21;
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
            this.cmdBack.TabIndex = 20;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new EventHandler(this.cmdBack_Click);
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
            this.cmdHelp.TabIndex = 19;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new EventHandler(this.cmdHelp_Click);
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
            this._Label3_0.Size = new Size(70, 12);
            this._Label3_0.TabIndex = 33;
            this._Label3_0.Text = "入力ポリゴン：";
            // 
            // _Label3_2
            // 
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = SystemColors.Control;
            this._Label3_2.Cursor = Cursors.Default;
            this._Label3_2.ForeColor = SystemColors.ControlText;
            this._Label3_2.Location = new Point(28, 154);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = RightToLeft.No;
            this._Label3_2.Size = new Size(69, 12);
            this._Label3_2.TabIndex = 32;
            this._Label3_2.Text = "出力ファイル：";
            // 
            // _Label3_3
            // 
            this._Label3_3.AutoSize = true;
            this._Label3_3.BackColor = SystemColors.Control;
            this._Label3_3.Cursor = Cursors.Default;
            this._Label3_3.ForeColor = SystemColors.ControlText;
            this._Label3_3.Location = new Point(28, 105);
            this._Label3_3.Name = "_Label3_3";
            this._Label3_3.RightToLeft = RightToLeft.No;
            this._Label3_3.Size = new Size(70, 12);
            this._Label3_3.TabIndex = 31;
            this._Label3_3.Text = "参照ポリゴン：";
            // 
            // _lblConvWays_0
            // 
            this._lblConvWays_0.AutoSize = true;
            this._lblConvWays_0.BackColor = SystemColors.Control;
            this._lblConvWays_0.Cursor = Cursors.Default;
            this._lblConvWays_0.Font = new Font("ＭＳ Ｐゴシック", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this._lblConvWays_0.ForeColor = SystemColors.ControlText;
            this._lblConvWays_0.Location = new Point(7, 7);
            this._lblConvWays_0.Name = "_lblConvWays_0";
            this._lblConvWays_0.RightToLeft = RightToLeft.No;
            this._lblConvWays_0.Size = new Size(262, 16);
            this._lblConvWays_0.TabIndex = 26;
            this._lblConvWays_0.Text = "ポリゴン同士重なる領域を除去する";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = BorderStyle.Fixed3D;
            this.Image2.Cursor = Cursors.Default;
            this.Image2.Location = new Point(7, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new Size(407, 274);
            this.Image2.TabIndex = 36;
            this.Image2.TabStop = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = Cursors.Default;
            this.Image1.Image = (System.Drawing.Image)resources.GetObject("Image1.Image");
            this.Image1.Location = new Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new Size(173, 173);
            this.Image1.TabIndex = 37;
            this.Image1.TabStop = false;
            // 
            // frmPolygonErase
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputFile2);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.cmdOpenInputPoint);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.lstDummylist);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_3);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this._lblConvWays_0);
            this.Location = new Point(3, 29);
            this.Name = "frmPolygonErase";
            this.Size = new Size(421, 355);
            this.Load += new EventHandler(this.frmPolygonErase_Load);
            ((System.ComponentModel.ISupportInitialize)this.Image2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Image1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
