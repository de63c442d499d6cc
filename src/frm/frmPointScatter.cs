/*
 * A wizard page lets the user pick an input point layer, an output feature class and a spread
 * range, then runs clsPointScatter.ConvertPointScatter on the chosen layer. Picking a layer from
 * the combo box or the browse dialog sets pInputFlayer, which is not a field of this control, and
 * updates the unit label and the Z/M check boxes. cmdNext_Click then checks that state before
 * converting, shows frmResult if a result message was set, and closes the host form. Back and
 * Close act on frmBaseForm.Instance, which hosts this control.
 */
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using GeometryConverter1050.Properties;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using static GeometryConverter1050.mdl.mdlConst;

namespace GeometryConverter1050.frm
{
    public class frmPointScatter : UserControl
    {
        public frmPointScatter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copied from txtOutputFile only after every check in cmdNext_Click passes.
        /// </summary>
        private string strOutputFile;
        /// <summary>
        /// Set from txtToleranceValue before the zero-value prompt, so it holds the typed value
        /// even if the user cancels.
        /// </summary>
        private double dblToleranceValue;

        private IContainer components;
        public Button cmdOpenOutFile;
        public ComboBox cmbInputFile;
        public ListBox lstDummy;
        public CheckBox chkMValue;
        public ToolTip ToolTip1;
        public TextBox txtToleranceValue;
        public Button cmdOpenInFile;
        public TextBox txtOutputFile;
        public CheckBox chkZValue;
        public Button cmdBack;
        public Button cmdNext;
        public Button cmdClose;
        public Button cmdHelp;
        public Label _Label3_1;
        public Label lblUnit;
        public Label _Label3_2;
        public Label _Label3_0;
        public PictureBox Image2;
        public PictureBox Image1;
        public Label lblConvWays;

        /// <summary>
        /// Reloads pInputFlayer from the combo's current point layer, then reads its spatial
        /// reference and geometry field.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POINT");

            ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatClass;
            int i = 0;
            ESRI.ArcGIS.Geodatabase.IGeoDataset pGeoDS;
            pGeoDS = (ESRI.ArcGIS.Geodatabase.IGeoDataset)pInputFlayer.FeatureClass;

            IProjectedCoordinateSystem4 pPC3 = null;
            IGeographicCoordinateSystem2 pGC2 = null;

            // If the reference is neither projected nor geographic, lblUnit keeps its previous
            // text, which starts as 単位不明.
            if (pGeoDS.SpatialReference is IProjectedCoordinateSystem4)
            {
                pPC3 = (IProjectedCoordinateSystem4)pGeoDS.SpatialReference;
                lblUnit.Text = pPC3.CoordinateUnit.Name;
            }
            else if (pGeoDS.SpatialReference is IGeographicCoordinateSystem2)
            {
                pGC2 = (IGeographicCoordinateSystem2)pGeoDS.SpatialReference;
                lblUnit.Text = pGC2.CoordinateUnit.Name;
            }

            pFeatClass = pInputFlayer.FeatureClass;

            // Only the geometry field's HasM and HasZ matter here. The boxes are only ever
            // enabled, so a box enabled for an earlier layer stays enabled.
            for (i = 0; i <= pFeatClass.Fields.FieldCount - 1; i++)
            {
                if (pFeatClass.Fields.get_Field(i).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
                {
                    if (pFeatClass.Fields.get_Field(i).GeometryDef.HasM)
                    {
                        chkMValue.Enabled = true;
                    }
                    if (pFeatClass.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        chkZValue.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces this page with a new frmMain. Controls[0] is that new page because the
        /// collection was cleared first.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmMain());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens help\manual.pdf from the folder that holds the running assembly.
            mdlFunctions.fnLunchPDF(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 1);
        }

        private void cmdOpenInFile_Click(object sender, EventArgs e)
        {
            string strTableName = "";
            string strDisplayname = "";
            bool bolCancel = false;
            ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatClass;
            int i = 0;
            ESRI.ArcGIS.Geodatabase.IGeoDataset pGeoDS;
            IProjectedCoordinateSystem4 pPC3 = null;
            IGeographicCoordinateSystem2 pGC2 = null;

            // A true result means a layer was chosen. The same call also fills pInputFlayer by
            // ref, so the checks below read the new layer.
            bolCancel = mdlDialog.BrowseForInputName(ref strTableName, ref strDisplayname, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, "POINT", this.Handle.ToInt32(), ref pInputFlayer);

            if (bolCancel)
            {
                cmbInputFile.Text = strTableName;

                pFeatClass = pInputFlayer.FeatureClass;

                for (i = 0; i <= pFeatClass.Fields.FieldCount - 1; i++)
                {
                    if (pFeatClass.Fields.get_Field(i).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pFeatClass.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                        }
                        if (pFeatClass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                        }
                    }
                }

                pGeoDS = (ESRI.ArcGIS.Geodatabase.IGeoDataset)pInputFlayer.FeatureClass;

                if (pGeoDS.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pPC3 = (IProjectedCoordinateSystem4)pGeoDS.SpatialReference;
                    lblUnit.Text = pPC3.CoordinateUnit.Name;
                }
                else if (pGeoDS.SpatialReference is IGeographicCoordinateSystem2)
                {
                    pGC2 = (IGeographicCoordinateSystem2)pGeoDS.SpatialReference;
                    lblUnit.Text = pGC2.CoordinateUnit.Name;
                }
            }
        }

        private void cmdOpenOutFile_Click(object sender, EventArgs e)
        {
            string strTableName = "";
            string strDisplayname = "";
            bool bolCancel = false;

            // txtOutputFile is disabled, so this dialog is the only way to set the output name.
            // Cancelling empties it.
            bolCancel = mdlDialog.BrowseForOutputName(ref strTableName, ref strDisplayname, ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());

            if (bolCancel)
            {
                // 出力ファイル名をテキストボックスに入力する
                txtOutputFile.Text = strTableName;
                return;
            }

            else
            {
                // テキストボックスをクリアする
                txtOutputFile.Text = "";
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }

        /// <summary>
        /// Runs the checks in order and returns at the first failure: file paths, feature count,
        /// then tolerance.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            // 入出力ファイルパスのチェック
            if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, ""))
            {
                Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }

            // フィーチャ数のチェック
            if (!mdlFunctions.fnCheckFeatureCount(pInputFlayer, 1))
            {
                Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            // For example, the default "10" passes straight through. "0" asks for OK before it
            // continues, and text like "abc" is rejected.
            if (Information.IsNumeric(txtToleranceValue.Text))
            {
                dblToleranceValue = Convert.ToDouble(txtToleranceValue.Text);
                if (Convert.ToDouble(txtToleranceValue.Text) == 0)
                {
                    if (Interaction.MsgBox("許容値に0を設定した場合、変換できない可能性があります。" + "\r\n\r\n" + "変換を続けますか？", MsgBoxStyle.OkCancel | MsgBoxStyle.Information, "警告") != MsgBoxResult.Ok)
                    {
                        return;
                    }
                }
            }
            else
            {
                Interaction.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
                return;
            }

            strOutputFile = txtOutputFile.Text;

            // 重複したポイントの離散実行
            clsPointScatter.ConvertPointScatter(pInputFlayer, strOutputFile, false, false, dblToleranceValue);

            // frmResult is shown only when the conversion left a message in
            // mdlConst.strResultMessage. The host closes either way.
            if (!string.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                frmResult.Instance.ShowDialog();
            }

            // フォームの非表示
            frmBaseForm.Instance.Close();
        }

        private void frmPointScatter_Load(object sender, EventArgs e)
        {
            // Fills the combo with point layers only. The label text set here replaces the title
            // set in InitializeComponent.
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POINT");
            lblConvWays.Text = "重複したポイントの分散";
        }

        /// <summary>
        /// Disposes the designer container, which owns ToolTip1, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and hooks up the button, combo box and Load handlers. chkZValue,
        /// chkMValue and lstDummy start hidden, the Z and M boxes also start disabled, and the
        /// tolerance box starts at 10.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPointScatter));
            cmdOpenOutFile = new Button();
            cmbInputFile = new ComboBox();
            lstDummy = new ListBox();
            chkMValue = new CheckBox();
            ToolTip1 = new ToolTip(components);
            txtToleranceValue = new TextBox();
            cmdOpenInFile = new Button();
            txtOutputFile = new TextBox();
            chkZValue = new CheckBox();
            cmdBack = new Button();
            cmdNext = new Button();
            cmdClose = new Button();
            cmdHelp = new Button();
            _Label3_1 = new Label();
            lblUnit = new Label();
            _Label3_2 = new Label();
            _Label3_0 = new Label();
            lblConvWays = new Label();
            Image2 = new PictureBox();
            Image1 = new PictureBox();
            ((ISupportInitialize)Image2).BeginInit();
            ((ISupportInitialize)Image1).BeginInit();
            this.SuspendLayout();
            //
            // cmdOpenOutFile
            //
            cmdOpenOutFile.BackColor = SystemColors.Control;
            cmdOpenOutFile.Cursor = Cursors.Default;
            cmdOpenOutFile.ForeColor = SystemColors.ControlText;
            cmdOpenOutFile.Image = Resources.GenericOpen16;
            cmdOpenOutFile.Location = new Point(329, 119);
            cmdOpenOutFile.Name = "cmdOpenOutFile";
            cmdOpenOutFile.RightToLeft = RightToLeft.No;
            cmdOpenOutFile.Size = new Size(28, 24);
            cmdOpenOutFile.TabIndex = 28;
            cmdOpenOutFile.TextAlign = ContentAlignment.BottomCenter;
            cmdOpenOutFile.UseVisualStyleBackColor = false;
            cmdOpenOutFile.Click += new EventHandler(cmdOpenOutFile_Click);
            //
            // cmbInputFile
            //
            cmbInputFile.BackColor = SystemColors.Window;
            cmbInputFile.Cursor = Cursors.Default;
            cmbInputFile.ForeColor = SystemColors.WindowText;
            cmbInputFile.Location = new Point(42, 70);
            cmbInputFile.Name = "cmbInputFile";
            cmbInputFile.RightToLeft = RightToLeft.No;
            cmbInputFile.Size = new Size(274, 20);
            cmbInputFile.TabIndex = 27;
            cmbInputFile.SelectedIndexChanged += new EventHandler(cmbInputFile_SelectedIndexChanged);
            //
            // lstDummy
            //
            lstDummy.BackColor = SystemColors.Window;
            lstDummy.Cursor = Cursors.Default;
            lstDummy.ForeColor = SystemColors.WindowText;
            lstDummy.ItemHeight = 12;
            lstDummy.Location = new Point(372, 57);
            lstDummy.Name = "lstDummy";
            lstDummy.RightToLeft = RightToLeft.No;
            lstDummy.Size = new Size(40, 40);
            lstDummy.Sorted = true;
            lstDummy.TabIndex = 26;
            lstDummy.TabStop = false;
            lstDummy.Visible = false;
            //
            // chkMValue
            //
            chkMValue.BackColor = SystemColors.Control;
            chkMValue.Cursor = Cursors.Default;
            chkMValue.Enabled = false;
            chkMValue.ForeColor = SystemColors.ControlText;
            chkMValue.Location = new Point(252, 31);
            chkMValue.Name = "chkMValue";
            chkMValue.RightToLeft = RightToLeft.No;
            chkMValue.Size = new Size(97, 33);
            chkMValue.TabIndex = 23;
            chkMValue.Text = "M値を継承";
            chkMValue.UseVisualStyleBackColor = false;
            chkMValue.Visible = false;
            //
            // txtToleranceValue
            //
            txtToleranceValue.AcceptsReturn = true;
            txtToleranceValue.BackColor = SystemColors.Window;
            txtToleranceValue.Cursor = Cursors.IBeam;
            txtToleranceValue.ForeColor = SystemColors.WindowText;
            txtToleranceValue.ImeMode = ImeMode.Off;
            txtToleranceValue.Location = new Point(103, 165);
            txtToleranceValue.MaxLength = 0;
            txtToleranceValue.Name = "txtToleranceValue";
            txtToleranceValue.RightToLeft = RightToLeft.No;
            txtToleranceValue.Size = new Size(64, 19);
            txtToleranceValue.TabIndex = 33;
            txtToleranceValue.Text = "10";
            txtToleranceValue.TextAlign = HorizontalAlignment.Right;
            //
            // cmdOpenInFile
            //
            cmdOpenInFile.BackColor = SystemColors.Control;
            cmdOpenInFile.Cursor = Cursors.Default;
            cmdOpenInFile.ForeColor = SystemColors.ControlText;
            cmdOpenInFile.Image = Resources.GenericOpen16;
            cmdOpenInFile.Location = new Point(329, 70);
            cmdOpenInFile.Name = "cmdOpenInFile";
            cmdOpenInFile.RightToLeft = RightToLeft.No;
            cmdOpenInFile.Size = new Size(28, 24);
            cmdOpenInFile.TabIndex = 30;
            cmdOpenInFile.TextAlign = ContentAlignment.BottomCenter;
            cmdOpenInFile.UseVisualStyleBackColor = false;
            cmdOpenInFile.Click += new EventHandler(cmdOpenInFile_Click);
            //
            // txtOutputFile
            //
            txtOutputFile.AcceptsReturn = true;
            txtOutputFile.BackColor = SystemColors.Window;
            txtOutputFile.Cursor = Cursors.IBeam;
            txtOutputFile.Enabled = false;
            txtOutputFile.ForeColor = SystemColors.WindowText;
            txtOutputFile.Location = new Point(42, 119);
            txtOutputFile.MaxLength = 0;
            txtOutputFile.Name = "txtOutputFile";
            txtOutputFile.RightToLeft = RightToLeft.No;
            txtOutputFile.Size = new Size(271, 19);
            txtOutputFile.TabIndex = 29;
            //
            // chkZValue
            //
            chkZValue.BackColor = SystemColors.Control;
            chkZValue.Cursor = Cursors.Default;
            chkZValue.Enabled = false;
            chkZValue.ForeColor = SystemColors.ControlText;
            chkZValue.Location = new Point(164, 31);
            chkZValue.Name = "chkZValue";
            chkZValue.RightToLeft = RightToLeft.No;
            chkZValue.Size = new Size(95, 35);
            chkZValue.TabIndex = 24;
            chkZValue.Text = "Z値を継承";
            chkZValue.UseVisualStyleBackColor = false;
            chkZValue.Visible = false;
            //
            // cmdBack
            //
            cmdBack.BackColor = SystemColors.Control;
            cmdBack.Cursor = Cursors.Default;
            cmdBack.ForeColor = SystemColors.ControlText;
            cmdBack.Location = new Point(266, 315);
            cmdBack.Name = "cmdBack";
            cmdBack.RightToLeft = RightToLeft.No;
            cmdBack.Size = new Size(56, 25);
            cmdBack.TabIndex = 22;
            cmdBack.Text = "＜戻る";
            cmdBack.UseVisualStyleBackColor = false;
            cmdBack.Click += new EventHandler(cmdBack_Click);
            //
            // cmdNext
            //
            cmdNext.BackColor = SystemColors.Control;
            cmdNext.Cursor = Cursors.Default;
            cmdNext.ForeColor = SystemColors.ControlText;
            cmdNext.Location = new Point(350, 315);
            cmdNext.Name = "cmdNext";
            cmdNext.RightToLeft = RightToLeft.No;
            cmdNext.Size = new Size(57, 25);
            cmdNext.TabIndex = 21;
            cmdNext.Text = "実行";
            cmdNext.UseVisualStyleBackColor = false;
            cmdNext.Click += new EventHandler(cmdNext_Click);
            //
            // cmdClose
            //
            cmdClose.BackColor = SystemColors.Control;
            cmdClose.Cursor = Cursors.Default;
            cmdClose.ForeColor = SystemColors.ControlText;
            cmdClose.Location = new Point(21, 315);
            cmdClose.Name = "cmdClose";
            cmdClose.RightToLeft = RightToLeft.No;
            cmdClose.Size = new Size(57, 25);
            cmdClose.TabIndex = 20;
            cmdClose.Text = "閉じる";
            cmdClose.UseVisualStyleBackColor = false;
            cmdClose.Click += new EventHandler(cmdClose_Click);
            //
            // cmdHelp
            //
            cmdHelp.BackColor = SystemColors.Control;
            cmdHelp.Cursor = Cursors.Default;
            cmdHelp.ForeColor = SystemColors.ControlText;
            cmdHelp.Location = new Point(105, 315);
            cmdHelp.Name = "cmdHelp";
            cmdHelp.RightToLeft = RightToLeft.No;
            cmdHelp.Size = new Size(57, 25);
            cmdHelp.TabIndex = 19;
            cmdHelp.Text = "使い方";
            cmdHelp.UseVisualStyleBackColor = false;
            cmdHelp.Click += new EventHandler(cmdHelp_Click);
            //
            // _Label3_1
            //
            _Label3_1.AutoSize = true;
            _Label3_1.BackColor = SystemColors.Control;
            _Label3_1.Cursor = Cursors.Default;
            _Label3_1.ForeColor = SystemColors.ControlText;
            _Label3_1.Location = new Point(44, 168);
            _Label3_1.Name = "_Label3_1";
            _Label3_1.RightToLeft = RightToLeft.No;
            _Label3_1.Size = new Size(59, 12);
            _Label3_1.TabIndex = 35;
            _Label3_1.Text = "分散範囲：";
            _Label3_1.TextAlign = ContentAlignment.TopRight;
            //
            // lblUnit
            //
            lblUnit.AutoSize = true;
            lblUnit.BackColor = Color.Transparent;
            lblUnit.Cursor = Cursors.Default;
            lblUnit.ForeColor = SystemColors.ControlText;
            lblUnit.Location = new Point(171, 169);
            lblUnit.Name = "lblUnit";
            lblUnit.RightToLeft = RightToLeft.No;
            lblUnit.Size = new Size(53, 12);
            lblUnit.TabIndex = 34;
            lblUnit.Text = "単位不明";
            //
            // _Label3_2
            //
            _Label3_2.AutoSize = true;
            _Label3_2.BackColor = SystemColors.Control;
            _Label3_2.Cursor = Cursors.Default;
            _Label3_2.ForeColor = SystemColors.ControlText;
            _Label3_2.Location = new Point(28, 105);
            _Label3_2.Name = "_Label3_2";
            _Label3_2.RightToLeft = RightToLeft.No;
            _Label3_2.Size = new Size(69, 12);
            _Label3_2.TabIndex = 32;
            _Label3_2.Text = "出力ファイル：";
            //
            // _Label3_0
            //
            _Label3_0.AutoSize = true;
            _Label3_0.BackColor = SystemColors.Control;
            _Label3_0.Cursor = Cursors.Default;
            _Label3_0.ForeColor = SystemColors.ControlText;
            _Label3_0.Location = new Point(28, 56);
            _Label3_0.Name = "_Label3_0";
            _Label3_0.RightToLeft = RightToLeft.No;
            _Label3_0.Size = new Size(63, 12);
            _Label3_0.TabIndex = 31;
            _Label3_0.Text = "入力レイヤー：";
            //
            // lblConvWays
            //
            lblConvWays.AutoSize = true;
            lblConvWays.BackColor = SystemColors.Control;
            lblConvWays.Cursor = Cursors.Default;
            lblConvWays.Font = new Font("ＭＳ Ｐゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            lblConvWays.ForeColor = SystemColors.ControlText;
            lblConvWays.Location = new Point(7, 7);
            lblConvWays.Name = "lblConvWays";
            lblConvWays.RightToLeft = RightToLeft.No;
            lblConvWays.Size = new Size(178, 16);
            lblConvWays.TabIndex = 25;
            lblConvWays.Text = "重複したポイントの離散";
            //
            // Image2
            //
            Image2.BorderStyle = BorderStyle.Fixed3D;
            Image2.Cursor = Cursors.Default;
            Image2.Location = new Point(7, 28);
            Image2.Name = "Image2";
            Image2.Size = new Size(407, 274);
            Image2.TabIndex = 36;
            Image2.TabStop = false;
            //
            // Image1
            //
            Image1.Cursor = Cursors.Default;
            Image1.Image = ((Image)(resources.GetObject("Image1.Image")));
            Image1.Location = new Point(238, 126);
            Image1.Name = "Image1";
            Image1.Size = new Size(173, 173);
            Image1.TabIndex = 37;
            Image1.TabStop = false;
            //
            // frmPointScatter
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(cmdOpenOutFile);
            this.Controls.Add(cmbInputFile);
            this.Controls.Add(lstDummy);
            this.Controls.Add(chkMValue);
            this.Controls.Add(txtToleranceValue);
            this.Controls.Add(cmdOpenInFile);
            this.Controls.Add(txtOutputFile);
            this.Controls.Add(chkZValue);
            this.Controls.Add(cmdBack);
            this.Controls.Add(cmdNext);
            this.Controls.Add(cmdClose);
            this.Controls.Add(cmdHelp);
            this.Controls.Add(_Label3_1);
            this.Controls.Add(lblUnit);
            this.Controls.Add(_Label3_2);
            this.Controls.Add(_Label3_0);
            this.Controls.Add(Image2);
            this.Controls.Add(Image1);
            this.Controls.Add(lblConvWays);
            this.Location = new Point(3, 29);
            this.Name = "frmPointScatter";
            this.Size = new Size(421, 355);
            this.Load += new EventHandler(frmPointScatter_Load);
            ((ISupportInitialize)Image2).EndInit();
            ((ISupportInitialize)Image1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
