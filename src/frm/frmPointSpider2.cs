/*
 * Builds a spider graph from an input layer and a reference layer into a chosen output feature
 * class, as one page hosted inside frmBaseForm. The chosen layers are kept in the shared static
 * fields mdl.mdlConst.pInputFlayer and pInputFlayer2. Both the combo boxes and the browse buttons
 * write those fields, and the run button reads them. When an input layer is picked, its geometry
 * field's Z/M flags drive the Z/M check boxes, and its spatial reference supplies the unit name
 * shown in lblUnit. Load fills both combos before the user can pick anything. Running checks the
 * paths and the feature count, calls cls.clsPointSpider2.CreateSpiderGraph2, shows the result
 * dialog when a message was left, and then closes the host form.
 */
using System;
using System.Windows.Forms;

using ESRI.ArcGIS.Geodatabase;


namespace GeometryConverter1050.frm
{
    public partial class frmPointSpider2 : System.Windows.Forms.UserControl
    {
        public frmPointSpider2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the selected combo item into a layer and stores it in the shared pInputFlayer,
        /// so a later run uses this selection even if a browse happened earlier.
        /// </summary>
        private void cmbInputFile_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //レイヤーオブジェクトの取得
            mdl.mdlConst.pInputFlayer = mdl.mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "ALL");

            IFeatureClass pFC = null;
            pFC = mdl.mdlConst.pInputFlayer.FeatureClass;
            // Only geometry-type fields are examined. The Z/M boxes are only ever set to checked
            // here and never cleared, so switching to a layer without M or Z leaves the earlier
            // state in place.
            for (int i = 0; i <= pFC.Fields.FieldCount - 1; i++)
            {
                if (pFC.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                {
                    if (pFC.Fields.get_Field(i).GeometryDef.HasM)
                    {
                        chkMValue.CheckState = CheckState.Checked;
                    }
                    if (pFC.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        chkZValue.CheckState = CheckState.Checked;
                    }
                }
            }

            //入力レイヤーの座標系
            IGeoDataset pGeoDataset = default(IGeoDataset);
            pGeoDataset = (IGeoDataset)mdl.mdlConst.pInputFlayer.FeatureClass;


            ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4 pPCoord4 = null;
            ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem pGCoord2 = null;
            // A projected reference yields a linear unit name and a geographic one yields an
            // angular unit name. Any other spatial reference leaves lblUnit's previous text
            // unchanged.
            if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)
            {
                pPCoord4 = (ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
                //距離単位の表示
                this.lblUnit.Text = pPCoord4.CoordinateUnit.Name;
            }
            else if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)
            {
                pGCoord2 = (ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;
                //角度単位の表示
                this.lblUnit.Text = pGCoord2.CoordinateUnit.Name;
            }
        }

        private void cmbInputFile2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //参照レイヤーオブジェクトの取得
            mdl.mdlConst.pInputFlayer2 = mdl.mdlFunctions.fnGetLayersInComboBox(cmbInputFile2, "ALL");
        }

        /// <summary>
        /// Enables and whitens the tolerance box only while the check box is checked. Both controls
        /// start hidden, and the box starts disabled with the default text 100.
        /// </summary>
        private void chkTolerance_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            if (chkTolerance.CheckState == CheckState.Unchecked)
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
        /// Clear leaves the new frmMain as the only child, which is why index 0 is the control that
        /// gets docked to fill the base form.
        /// </summary>
        private void cmdBack_Click(System.Object sender, System.EventArgs e)
        {
            //選択画面を表示する
            frm.frmBaseForm.Instance.Controls.Clear();
            frm.frmBaseForm.Instance.Controls.Add(new frmMain());
            frm.frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            //アドインを終了する
            frm.frmBaseForm.Instance.Close();
        }

        private void cmdHelp_Click(System.Object sender, System.EventArgs e)
        {
            // The help PDF is looked for in a help folder beside this assembly's file, and the
            // argument 1 is passed with it.
            mdl.mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(GetType().Assembly.Location) + "\\help\\manual.pdf", 1);
        }

        private void cmdOpenInFile_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath = "";
            string strFileName = "";

            // The browse helper writes the chosen path and name back by ref and the chosen layer
            // into the shared pInputFlayer. Only when it returns true are the combo text, the Z/M
            // boxes and the unit label updated.
            bool booResult = mdl.mdlDialog.BrowseForInputName(ref strFilePath, ref strFileName, esriDatasetType.esriDTFeatureClass, "ALL", this.Handle.ToInt32(), ref mdl.mdlConst.pInputFlayer);
            IFeatureClass pFC = null;

            ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4 pPCoord4 = null;
            ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem pGCoord2 = null;

            if (booResult)
            {
                this.cmbInputFile.Text = strFilePath;

                pFC = mdl.mdlConst.pInputFlayer.FeatureClass;
                // Unlike the combo handler, this path enables the Z/M boxes rather than checking
                // them.
                for (int i = 0; i <= pFC.Fields.FieldCount - 1; i++)
                {
                    if (pFC.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        if (pFC.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            chkMValue.Enabled = true;
                        }
                        if (pFC.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.Enabled = true;
                        }
                    }
                }

                //入力レイヤーの座標系
                IGeoDataset pGeoDataset = default(ESRI.ArcGIS.Geodatabase.IGeoDataset);
                pGeoDataset = (ESRI.ArcGIS.Geodatabase.IGeoDataset)mdl.mdlConst.pInputFlayer.FeatureClass;

                if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)
                {
                    pPCoord4 = (ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;

                    //距離単位の表示
                    this.lblUnit.Text = pPCoord4.CoordinateUnit.Name;
                }
                else if (pGeoDataset.SpatialReference is ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)
                {
                    pGCoord2 = (ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;

                    //角度単位の表示
                    this.lblUnit.Text = pGCoord2.CoordinateUnit.Name;
                }
            }
        }

        private void cmdOpenInputPoint_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath = "";
            string strFileName = "";
            // The reference layer chosen here lands in the shared pInputFlayer2, the same field
            // the second combo writes.
            bool booResult = mdl.mdlDialog.BrowseForInputName(ref strFilePath, ref strFileName, esriDatasetType.esriDTFeatureClass, "ALL", this.Handle.ToInt32(), ref mdl.mdlConst.pInputFlayer2);

            if (booResult)
            {
                this.cmbInputFile2.Text = strFilePath;
            }
        }

        private void cmdOpenOutFile_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath = "";
            string strFileName = "";
            // A false result clears the output path, so the run check then receives an empty
            // output text.
            bool booResult = mdl.mdlDialog.BrowseForOutputName(ref strFilePath, ref strFileName, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());

            if (booResult)
            {
                this.txtOutputFile.Text = strFilePath;
            }
            else
            {
                this.txtOutputFile.Text = "";
            }
        }

        private void cmdNext_Click(System.Object sender, System.EventArgs e)
        {
            //入出力チェック
            if (!mdl.mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, false, cmbInputFile2.Text))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入出力レイヤーが不正です", Microsoft.VisualBasic.MsgBoxStyle.Information, "レイヤー情報エラー");
                return;
            }
            //入力レイヤーのフィーチャ数チェック 
            if (!mdl.mdlFunctions.fnCheckFeatureCount(mdl.mdlConst.pInputFlayer, 1))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("入力ポイントレイヤーのフィーチャ数が足りません", Microsoft.VisualBasic.MsgBoxStyle.Information, "フィーチャ数エラー");
                return;
            }

            string strOutputFilePath = null;
            double dblTolerance = 0;

            strOutputFilePath = txtOutputFile.Text;

            // The two false flags and the zero tolerance are fixed values here, not taken from
            // chkZValue, chkMValue or txtToleranceValue.
            cls.clsPointSpider2.CreateSpiderGraph2(mdl.mdlConst.pInputFlayer, strOutputFilePath, false, false, dblTolerance, mdl.mdlConst.pInputFlayer2);

            // The result dialog appears only when the conversion left text in the shared
            // strResultMessage, but the base form is closed either way.
            if (!string.IsNullOrEmpty(mdl.mdlConst.strResultMessage))
            {
                frm.frmResult.Instance.ShowDialog();
            }

            //親フォームを閉じる
            frmBaseForm.Instance.Close();
        }

        private void frmPointSpider2_Load(System.Object sender, System.EventArgs e)
        {
            //レイヤーをコンボボックスに格納           
            mdl.mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "ALL");
            mdl.mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "ALL");

            // Resets the shared pInputPointFlayer, which this page otherwise never sets or reads.
            mdl.mdlConst.pInputPointFlayer = null;
        }
    }
}
