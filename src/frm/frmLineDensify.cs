/*
 * Hosts one step of a line-densify wizard inside frmBaseForm. The user picks a polyline input
 * layer, either from the combo box or the browse dialog, then an output name, a spacing value and
 * a start or end option. Both input paths store the chosen layer in the shared
 * mdlConst.pInputFlayer and reset the Z/M checkboxes and the unit label from that layer's feature
 * class. cmdNext_Click reads the shared layer, validates every input and passes it all to
 * clsLineDensify.ConvertLineDensify. It then shows frmResult only when mdlConst.strResultMessage
 * is non-empty.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.ArcMapUI;

using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;

namespace GeometryConverter1050.frm
{
	public partial class frmLineDensify : System.Windows.Forms.UserControl
	{
		
		public frmLineDensify()
		{
			// Creates the controls and wires the handlers, so it must run before any event can
			// fire.
			InitializeComponent();
		}
		
		private void cmbInputFile_SelectedIndexChanged(object eventSender, System.EventArgs eventArgs)
		{
			// Sets the shared input layer that cmdNext_Click later converts, so every selection
			// change replaces it.
			mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYLINE");
			int i = 0;
			IFeatureClass pFClass = default(IFeatureClass);
			
			//Mバリュー、Zバリューをクリア
			chkMValue.Enabled = false;
			chkMValue.CheckState = CheckState.Unchecked;
			chkZValue.Enabled = false;
			chkZValue.CheckState = CheckState.Unchecked;

            pFClass = mdlConst.pInputFlayer.FeatureClass; 	
			// Every field is scanned; only geometry fields can enable the boxes, and a box found
			// in the geometry definition is both checked and enabled.
			for (i = 0; i <= (int)pFClass.Fields.FieldCount - 1; i++)
			{
				if (pFClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
				{
					if (pFClass.Fields.get_Field(i).GeometryDef.HasM)
					{
						chkMValue.CheckState = CheckState.Checked;
						chkMValue.Enabled = true;
					}

                    if (pFClass.Fields.get_Field(i).GeometryDef.HasZ)
                    {
                        chkZValue.CheckState = CheckState.Checked;
                        chkZValue.Enabled = true;
                    }
				}
			}

            IGeoDataset pGeoDataset = default(IGeoDataset);
            IProjectedCoordinateSystem4 pProCoordSys = default(IProjectedCoordinateSystem4);
            IGeographicCoordinateSystem2 pGraCoordSys = default(IGeographicCoordinateSystem2);
            //単位の表示
            pGeoDataset = (IGeoDataset)(mdlConst.pInputFlayer.FeatureClass);
            // Projected systems are tested before geographic ones; if the spatial reference is
            // neither, the label text is left unchanged.
            if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4)
            {
                pProCoordSys = (IProjectedCoordinateSystem4)(pGeoDataset.SpatialReference);
                lblUnit.Text = pProCoordSys.CoordinateUnit.Name;
            }
            else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2)
            {
                pGraCoordSys = (IGeographicCoordinateSystem2)(pGeoDataset.SpatialReference);
                lblUnit.Text = pGraCoordSys.CoordinateUnit.Name;
            }
		}
		

		private void cmdBack_Click(Object eventSender, EventArgs eventArgs)
		{
			// Clear leaves the host empty, so the new frmMain is the only child and index 0 refers
			// to it when docking.
			frmBaseForm.Instance.Controls.Clear();
			frmBaseForm.Instance.Controls.Add(new frmMain());
			frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
		}
		
		private void cmdHelp_Click(Object eventSender, EventArgs eventArgs)
		{
			mdlFunctions.fnLunchPDF(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\help\\manual.pdf", 1);
		}
		
		private void cmdOpenInFile_Click(Object eventSender, EventArgs eventArgs)
		{
			string strFileName = "";
			string strFilePath = "";
			IFeatureClass pFClass = default(IFeatureClass);
			int i = 0;
			bool bRetVal = false;
			
			// The layer is passed by ref, so a successful browse overwrites mdlConst.pInputFlayer
			// directly instead of going through the combo box.
			bRetVal = mdlDialog.BrowseForInputName(ref strFileName, ref strFilePath, esriDatasetType.esriDTFeatureClass, "POLYLINE", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);
			if (bRetVal)
			{
				// Everything below repeats cmbInputFile_SelectedIndexChanged, so changes to the
				// Z/M or unit logic must be made in both places.
				cmbInputFile.Text = strFileName;
				
				//Mバリュー、Zバリューをクリア
				chkMValue.Enabled = false;
				chkMValue.CheckState = CheckState.Unchecked;
				chkZValue.Enabled = false;
				chkZValue.CheckState = CheckState.Unchecked;
				
				pFClass = mdlConst.pInputFlayer.FeatureClass;
				for (i = 0; i <= (int)pFClass.Fields.FieldCount - 1; i++)
				{
					if (pFClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
					{
						if (pFClass.Fields.get_Field(i).GeometryDef.HasM)
						{
							chkMValue.CheckState = CheckState.Checked;
							chkMValue.Enabled = true;
						}

					    if (pFClass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            chkZValue.CheckState = CheckState.Checked;
                            chkZValue.Enabled = true;
                        }
					}
				}

                IGeoDataset pGeoDataset = default(IGeoDataset);
                IProjectedCoordinateSystem4 pProCoordSys = default(IProjectedCoordinateSystem4);
                IGeographicCoordinateSystem2 pGraCoordSys = default(IGeographicCoordinateSystem2);
                //単位の表示
                pGeoDataset = (IGeoDataset)(mdlConst.pInputFlayer.FeatureClass);
                if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pProCoordSys = (IProjectedCoordinateSystem4)(pGeoDataset.SpatialReference);
                    lblUnit.Text = pProCoordSys.CoordinateUnit.Name;
                }
                else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2)
                {
                    pGraCoordSys = (IGeographicCoordinateSystem2)(pGeoDataset.SpatialReference);
                    lblUnit.Text = pGraCoordSys.CoordinateUnit.Name;
                }
			}
		}
		
		private void cmdOpenOutFile_Click(Object eventSender, EventArgs eventArgs)
		{
			string strFileName = "";
			string strFilePath = "";
			bool bRetVal = false;
			
			bRetVal = mdlDialog.BrowseForOutputName(ref strFileName, ref strFilePath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
			if (bRetVal)
			{
				txtOutputFile.Text = strFileName;
			}
			else
			{
				// A cancelled dialog empties the field, so the input and output path check in
				// cmdNext_Click fails until a name is chosen again.
				txtOutputFile.Text = "";
			}
		}
		
		private void cmdClose_Click(Object eventSender, EventArgs eventArgs)
		{
			frmBaseForm.Instance.Close();
		}
		
		private void cmdNext_Click(Object eventSender, EventArgs eventArgs)
		{
			bool bZValue = false;
			bool bMValue = false;
			string strOutputFilePath = null;
			bool bCreateEdge = false;
			double dToleranceValue = 0;
			
			//入出力レイヤーのチェック
			if (! mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, ""))
			{
				Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
				return ;
			}
			
			//入力レイヤーのフィーチャ数チェック
			if (! mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
			{
				Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
				return ;
			}
			
			bZValue = false;
			bMValue = false;
			
			//値の取得
			if (chkZValue.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				bZValue = true;
			}
			if (chkMValue.CheckState == System.Windows.Forms.CheckState.Checked)
			{
				bMValue = true;
			}

			//出力方式
			if (_optEdge_0.Checked)
			{
				bCreateEdge = true;
			}
			else
			{
				bCreateEdge = false;
			}
			
			//密化間隔
            dToleranceValue = 0;
			// "2.5" passes and is used as 2.5; "0", "-1" or "abc" show an error, reset the box to
			// 1 and return without converting.
			if (Information.IsNumeric(txtToleranceValue.Text))
			{
				dToleranceValue = Convert.ToDouble(txtToleranceValue.Text);
				if (dToleranceValue <= 0)
				{
					Interaction.MsgBox("「指定間隔」には0以上を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
					txtToleranceValue.Text = Convert.ToString(1);

					return ;
				}
			}
			else
			{
				Interaction.MsgBox("「指定間隔」に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
				txtToleranceValue.Text = Convert.ToString(1);

				return ;
			}

		    strOutputFilePath = txtOutputFile.Text;
		    clsLineDensify.ConvertLineDensify(mdlConst.pInputFlayer, strOutputFilePath, bZValue, bMValue, dToleranceValue, bCreateEdge);
		    // The result dialog opens only when the conversion left a message; the host closes
		    // either way.
		    if (!String.IsNullOrEmpty(mdlConst.strResultMessage))
		    {
		        frm.frmResult.Instance.ShowDialog();
		    }
		    frmBaseForm.Instance.Close();
		}
		
		private void frmLineDensify_Load(Object eventSender, EventArgs eventArgs)
		{
			// Fills the combo box with the available polyline layers, so
			// cmbInputFile_SelectedIndexChanged can resolve the selected layer.
			mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYLINE");
		}
	}
	
}
