/*
 * Collects an input point layer, a reference point layer and an output feature class path, then
 * calls clsPointSpider.CreateSpiderGraph. The selected layers are not held by the form but in the
 * static fields mdlConst.pInputFlayer and mdlConst.pInputFlayer2. They are written either by the
 * combo-box handlers or, by reference, by the browse dialogs, and cmdNext_Click reads them back.
 * The page lives inside frmBaseForm.Instance: Back swaps in frmMain, while Close and a finished
 * run close the host form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Editor;
using ESRI.ArcGIS.Catalog;
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using System.IO;
using Microsoft.VisualBasic;

namespace GeometryConverter1050.frm
{
	/// <summary>
	/// Hosted as the single child of frmBaseForm.Instance.Controls and docked to fill it.
	/// </summary>
	public class frmPointSpider : System.Windows.Forms.UserControl
	{

		public System.Windows.Forms.ComboBox cmbInputFile2;
		public System.Windows.Forms.ComboBox cmbInputFile;
        public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.Button cmdOpenInputPoint;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.TextBox txtToleranceValue;
		public System.Windows.Forms.CheckBox chkTolerance;
		public System.Windows.Forms.Label _Label3_0;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label _Label3_3;
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.Label lblConvWays;
		public System.Windows.Forms.Label lblUnit;
		public System.Windows.Forms.PictureBox Image1;
		public System.Windows.Forms.Label _Label3_1;

		public frmPointSpider()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Resolves the chosen item to a point layer and stores it as the shared input layer. It
		/// then mirrors that layer's Z/M flags into the check boxes and shows its coordinate unit.
		/// Boxes are only ever set to Checked here, so nothing in this handler unchecks them when a
		/// later layer lacks Z or M.
		/// </summary>
		private void cmbInputFile_SelectedIndexChanged(Object eventSender, System.EventArgs eventArgs)
		{
			//********************************

			int i = 0;
			IFeatureClass pFClass = null;
			IGeoDataset pGeoDataset = null;
			IProjectedCoordinateSystem4 pProject = null;
			IGeographicCoordinateSystem2 pGeographic = null;

            //********************************


            //----------------------------
            //入力(座標系を流用する)
            //----------------------------
            mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(this.cmbInputFile, "POINT");

			pFClass = mdlConst.pInputFlayer.FeatureClass;

			//Z値、M値は入力値を引き継ぐ

			//----------------------
			//zとmの値有無を確認
			//同じ値ならチェック状態
			//----------------------
			//レイヤのジオメトリ取得⇒フィールドアクセス
			for (i = 0; i <= pFClass.Fields.FieldCount - 1; i++)
			{
				// Only a geometry-type field carries a GeometryDef, so other field types are
				// skipped before HasM/HasZ is read.
				if (pFClass.Fields.get_Field(i).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
				{
					if (pFClass.Fields.get_Field(i).GeometryDef.HasM)
					{
						this.chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
					}
					if (pFClass.Fields.get_Field(i).GeometryDef.HasZ)
					{
						this.chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				}
			}


			//--------------------
			//単位取得
			//--------------------
			pGeoDataset = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;

			//投影座標系
			//----------
			if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4)
			{
				// A projected system reports its linear unit and a geographic system its angular
				// unit. Any other spatial reference leaves lblUnit showing whatever text it had
				// before.
				pProject = (IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
				this.lblUnit.Text = pProject.CoordinateUnit.Name;

				//地理座標系
				//----------
			}
			else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2)
			{
				pGeographic = (IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;
				this.lblUnit.Text = pGeographic.CoordinateUnit.Name;
			}


		}

        private void cmbInputFile2_SelectedIndexChanged(System.Object eventSender,
            System.EventArgs eventArgs)
        {
            // The reference layer is only stored; unlike the first combo, no Z/M or unit
            // information is read from it.
            mdlConst.pInputFlayer2 = mdlFunctions.fnGetLayersInComboBox(this.cmbInputFile2, "POINT");
        }

		private void chkTolerance_CheckStateChanged(Object eventSender, System.EventArgs eventArgs)
		{
			// When unchecked, the tolerance box is greyed with the border colour and disabled;
			// when checked, it is made white and editable again.
			if (this.chkTolerance.CheckState == System.Windows.Forms.CheckState.Unchecked)
			{
				this.txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
				this.txtToleranceValue.Enabled = false;
			}
			else
			{
				this.txtToleranceValue.BackColor = System.Drawing.Color.White;
				this.txtToleranceValue.Enabled = true;

			}
		}

		private void cmdBack_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// Clear must run before Add so that the new frmMain is the only child, which makes
			// Controls[0] refer to it when Dock is set.
			frmBaseForm.Instance.Controls.Clear();
			frmBaseForm.Instance.Controls.Add(new frmMain());
			frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
		}

		private void cmdClose_Click(Object eventSender, System.EventArgs eventArgs)
		{
			frmBaseForm.Instance.Close();
		}


		private void cmdHelp_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// The manual is looked up in a help folder beside the executing assembly, so it is
			// found wherever the add-in is installed.
			string pPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\help\\manual.pdf";
			mdlFunctions.fnLunchPDF(pPath, 23);
		}

		private void cmdOpenInFile_Click(Object eventSender, System.EventArgs eventArgs)
		{


			//***********************************

			string strPathBuf = "";
			string outputFileName = "";
			IFeatureClass pFClass = null;
			int i = 0;
			IGeoDataset pGeoDataset = null;
			IProjectedCoordinateSystem4 pProject = null;
			IGeographicCoordinateSystem2 pGeographic = null;
            //***************************************
            //入力(座標系を流用する)
            //**************************************
            bool result = mdlDialog.BrowseForInputName(ref strPathBuf,       
                ref outputFileName, 
                esriDatasetType.esriDTFeatureClass, "POINT", this.Handle.ToInt32(), 
                ref mdlConst.pInputFlayer);
            if (result)
            {
                this.cmbInputFile.Text = strPathBuf;

                //Z値、M値は入力値を引き継ぐ
                //----------------------
                //zとmの値有無を確認
                //同じ値ならチェック状態
                //----------------------
                //レイヤのジオメトリ取得⇒フィールドアクセス
                pFClass = mdlConst.pInputFlayer.FeatureClass;
                for (i = 0; i <= pFClass.Fields.FieldCount - 1; i++)
                {
                    if (pFClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
                    {
                        // Unlike the combo handler, the browse path enables the Z/M boxes rather
                        // than checking them.
                        if (pFClass.Fields.get_Field(i).GeometryDef.HasM)
                        {
                            this.chkMValue.Enabled = true;
                        }
                        if (pFClass.Fields.get_Field(i).GeometryDef.HasZ)
                        {
                            this.chkZValue.Enabled = true;
                        }
                    }
                }

                //単位取得
                //--------------------
                pGeoDataset = (IGeoDataset)mdlConst.pInputFlayer.FeatureClass;

                //投影座標系
                //----------
                if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4)
                {
                    pProject = (IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
                    this.lblUnit.Text = pProject.CoordinateUnit.Name;

                    //地理座標系
                    //----------
                }
                else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2)
                {
                    pGeographic = (IGeographicCoordinateSystem2)pGeoDataset.SpatialReference;
                    this.lblUnit.Text = pGeographic.CoordinateUnit.Name;
                }
            }
		}

        private void cmdOpenInputPoint_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            //***********************************

            string strPathBuf = "";
            string outputFileName = "";

            // Same browse dialog, but the result goes into the reference-layer slot
            // mdlConst.pInputFlayer2.
            bool result = mdlDialog.BrowseForInputName(ref strPathBuf,
                ref outputFileName, 
                esriDatasetType.esriDTFeatureClass, "POINT", 
                this.Handle.ToInt32(), 
                ref mdlConst.pInputFlayer2);
            if (result)
            {
                this.cmbInputFile2.Text = strPathBuf;
            }
        }

	private	void cmdOpenOutFile_Click(Object eventSender, System.EventArgs eventArgs)
		{

			//********************************

			string strPathBuf = "";
			string sOutputFileName = "";

			//********************************

			
			bool browse = mdlDialog.BrowseForOutputName(ref strPathBuf, ref sOutputFileName, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
			if (browse)
			{
				this.txtOutputFile.Text = strPathBuf;
			}
			else
			{
				// Cancelling the output dialog clears any previously chosen path instead of
				// keeping it. Because txtOutputFile is disabled, this dialog is the only way the
				// path gets set.
				this.txtOutputFile.Text = "";
			}


		}

		private void cmdNext_Click(Object eventSender, System.EventArgs eventArgs)
		{
			//************************************

			double dTolerance = 0;
			string sPath = null;

			//************************************

			//************************************
			//入力チェック
			//************************************
			if (!mdlFunctions.fnCheckFormFilePath(this.cmbInputFile.Text, this.txtOutputFile.Text, false, this.cmbInputFile2.Text))
			{
				Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
				return;
			}
			//************************************
			//フィーチャ数チェック
			//************************************
			if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 1))
			{
				Interaction.MsgBox("入力ポイントレイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
				return;
			}

			sPath = this.txtOutputFile.Text;
			// Both layers come from the shared mdlConst fields, and the two flags and dTolerance
			// are passed as the constants false, false and 0.
			clsPointSpider.CreateSpiderGraph(mdlConst.pInputFlayer, sPath, false, false, dTolerance, mdlConst.pInputFlayer2);



            // The result dialog is shown modally only when CreateSpiderGraph left a message. The
            // host form is closed either way, so the page is not reused after a run.
            if (!string.IsNullOrEmpty(mdlConst.strResultMessage))
            {
                frmResult.Instance.ShowDialog();
            }

            frmBaseForm.Instance.Close();
        }

		private void frmPointSpider_Load(Object eventSender, System.EventArgs eventArgs)
		{
			// Both combos are filled with point layers only. pInputPointFlayer is reset to null
			// every time this page loads.
			mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POINT");
            mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile2, "POINT");
			mdlConst.pInputPointFlayer = null;
		}

		#region "Windows フォーム デザイナ生成のコード "

		/// <summary>
		/// Disposes the designer container, which owns ToolTip1, before the base control releases
		/// its own resources.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer layout. The Z/M check boxes, the tolerance check box and text box, lblUnit and
		/// _Label3_1 are all created with Visible = false, so the values the handlers set on them
		/// are never shown. txtOutputFile is created disabled.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointSpider));
            this.cmbInputFile2 = new System.Windows.Forms.ComboBox();
            this.cmbInputFile = new System.Windows.Forms.ComboBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpenOutFile = new System.Windows.Forms.Button();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.cmdOpenInFile = new System.Windows.Forms.Button();
            this.cmdOpenInputPoint = new System.Windows.Forms.Button();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.chkZValue = new System.Windows.Forms.CheckBox();
            this.chkMValue = new System.Windows.Forms.CheckBox();
            this.txtToleranceValue = new System.Windows.Forms.TextBox();
            this.chkTolerance = new System.Windows.Forms.CheckBox();
            this._Label3_0 = new System.Windows.Forms.Label();
            this._Label3_2 = new System.Windows.Forms.Label();
            this._Label3_3 = new System.Windows.Forms.Label();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.lblConvWays = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.Image1 = new System.Windows.Forms.PictureBox();
            this._Label3_1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbInputFile2
            // 
            this.cmbInputFile2.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInputFile2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInputFile2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbInputFile2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInputFile2.Location = new System.Drawing.Point(42, 119);
            this.cmbInputFile2.Name = "cmbInputFile2";
            this.cmbInputFile2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile2.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile2.TabIndex = 41;
            this.cmbInputFile2.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile2_SelectedIndexChanged);
            // 
            // cmbInputFile
            // 
            this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbInputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbInputFile.Location = new System.Drawing.Point(42, 70);
            this.cmbInputFile.Name = "cmbInputFile";
            this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
            this.cmbInputFile.TabIndex = 40;
            this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
            // 
            // cmdOpenOutFile
            // 
            this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenOutFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenOutFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 168);
            this.cmdOpenOutFile.Name = "cmdOpenOutFile";
            this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenOutFile.TabIndex = 36;
            this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenOutFile.UseVisualStyleBackColor = false;
            this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.AcceptsReturn = true;
            this.txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOutputFile.Enabled = false;
            this.txtOutputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOutputFile.Location = new System.Drawing.Point(42, 168);
            this.txtOutputFile.MaxLength = 0;
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutputFile.Size = new System.Drawing.Size(271, 19);
            this.txtOutputFile.TabIndex = 35;
            // 
            // cmdOpenInFile
            // 
            this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
            this.cmdOpenInFile.Name = "cmdOpenInFile";
            this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInFile.TabIndex = 34;
            this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInFile.UseVisualStyleBackColor = false;
            this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
            // 
            // cmdOpenInputPoint
            // 
            this.cmdOpenInputPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOpenInputPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOpenInputPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOpenInputPoint.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
            this.cmdOpenInputPoint.Location = new System.Drawing.Point(329, 119);
            this.cmdOpenInputPoint.Name = "cmdOpenInputPoint";
            this.cmdOpenInputPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOpenInputPoint.Size = new System.Drawing.Size(28, 24);
            this.cmdOpenInputPoint.TabIndex = 33;
            this.cmdOpenInputPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOpenInputPoint.UseVisualStyleBackColor = false;
            this.cmdOpenInputPoint.Click += new System.EventHandler(this.cmdOpenInputPoint_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHelp.Location = new System.Drawing.Point(105, 315);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHelp.Size = new System.Drawing.Size(57, 25);
            this.cmdHelp.TabIndex = 32;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBack.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBack.Location = new System.Drawing.Point(266, 315);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBack.Size = new System.Drawing.Size(56, 25);
            this.cmdBack.TabIndex = 28;
            this.cmdBack.Text = "＜戻る";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNext.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdNext.Location = new System.Drawing.Point(350, 315);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNext.Size = new System.Drawing.Size(57, 25);
            this.cmdNext.TabIndex = 29;
            this.cmdNext.Text = "実行";
            this.cmdNext.UseVisualStyleBackColor = false;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(21, 315);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(57, 25);
            this.cmdClose.TabIndex = 27;
            this.cmdClose.Text = "閉じる";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // chkZValue
            // 
            this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkZValue.Enabled = false;
            this.chkZValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkZValue.Location = new System.Drawing.Point(222, 7);
            this.chkZValue.Name = "chkZValue";
            this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkZValue.Size = new System.Drawing.Size(87, 35);
            this.chkZValue.TabIndex = 22;
            this.chkZValue.Text = "Z値を継承";
            this.chkZValue.UseVisualStyleBackColor = false;
            this.chkZValue.Visible = false;
            // 
            // chkMValue
            // 
            this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
            this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMValue.Enabled = false;
            this.chkMValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMValue.Location = new System.Drawing.Point(310, 7);
            this.chkMValue.Name = "chkMValue";
            this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMValue.Size = new System.Drawing.Size(97, 33);
            this.chkMValue.TabIndex = 23;
            this.chkMValue.Text = "M値を継承";
            this.chkMValue.UseVisualStyleBackColor = false;
            this.chkMValue.Visible = false;
            // 
            // txtToleranceValue
            // 
            this.txtToleranceValue.AcceptsReturn = true;
            this.txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtToleranceValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtToleranceValue.Enabled = false;
            this.txtToleranceValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtToleranceValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtToleranceValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtToleranceValue.Location = new System.Drawing.Point(80, 238);
            this.txtToleranceValue.MaxLength = 0;
            this.txtToleranceValue.Name = "txtToleranceValue";
            this.txtToleranceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtToleranceValue.Size = new System.Drawing.Size(95, 19);
            this.txtToleranceValue.TabIndex = 26;
            this.txtToleranceValue.Text = "100";
            this.txtToleranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtToleranceValue.Visible = false;
            // 
            // chkTolerance
            // 
            this.chkTolerance.BackColor = System.Drawing.SystemColors.Control;
            this.chkTolerance.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTolerance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkTolerance.Location = new System.Drawing.Point(33, 207);
            this.chkTolerance.Name = "chkTolerance";
            this.chkTolerance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTolerance.Size = new System.Drawing.Size(164, 27);
            this.chkTolerance.TabIndex = 24;
            this.chkTolerance.Text = "探索最大値を設定する：";
            this.chkTolerance.UseVisualStyleBackColor = false;
            this.chkTolerance.Visible = false;
            this.chkTolerance.CheckStateChanged += new System.EventHandler(this.chkTolerance_CheckStateChanged);
            // 
            // _Label3_0
            // 
            this._Label3_0.AutoSize = true;
            this._Label3_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_0.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_0.Location = new System.Drawing.Point(28, 56);
            this._Label3_0.Name = "_Label3_0";
            this._Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_0.Size = new System.Drawing.Size(74, 12);
            this._Label3_0.TabIndex = 39;
            this._Label3_0.Text = "入力ポイント：";
            // 
            // _Label3_2
            // 
            this._Label3_2.AutoSize = true;
            this._Label3_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_2.Location = new System.Drawing.Point(28, 154);
            this._Label3_2.Name = "_Label3_2";
            this._Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_2.Size = new System.Drawing.Size(76, 12);
            this._Label3_2.TabIndex = 38;
            this._Label3_2.Text = "出力ファイル：";
            // 
            // _Label3_3
            // 
            this._Label3_3.AutoSize = true;
            this._Label3_3.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_3.Location = new System.Drawing.Point(28, 105);
            this._Label3_3.Name = "_Label3_3";
            this._Label3_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_3.Size = new System.Drawing.Size(74, 12);
            this._Label3_3.TabIndex = 37;
            this._Label3_3.Text = "参照ポイント：";
            // 
            // Image2
            // 
            this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image2.Location = new System.Drawing.Point(7, 28);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(407, 274);
            this.Image2.TabIndex = 42;
            this.Image2.TabStop = false;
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
            this.lblConvWays.Size = new System.Drawing.Size(266, 16);
            this.lblConvWays.TabIndex = 31;
            this.lblConvWays.Text = "ポイントからスパイダーグラフを作成";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnit.Location = new System.Drawing.Point(181, 240);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnit.Size = new System.Drawing.Size(53, 12);
            this.lblUnit.TabIndex = 30;
            this.lblUnit.Text = "単位不明";
            this.lblUnit.Visible = false;
            // 
            // Image1
            // 
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(238, 126);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(173, 173);
            this.Image1.TabIndex = 43;
            this.Image1.TabStop = false;
            // 
            // _Label3_1
            // 
            this._Label3_1.AutoSize = true;
            this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label3_1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label3_1.Location = new System.Drawing.Point(37, 241);
            this._Label3_1.Name = "_Label3_1";
            this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label3_1.Size = new System.Drawing.Size(47, 12);
            this._Label3_1.TabIndex = 25;
            this._Label3_1.Text = "許容値：";
            this._Label3_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._Label3_1.Visible = false;
            // 
            // frmPointSpider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbInputFile2);
            this.Controls.Add(this.cmbInputFile);
            this.Controls.Add(this.cmdOpenOutFile);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.cmdOpenInFile);
            this.Controls.Add(this.cmdOpenInputPoint);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.chkZValue);
            this.Controls.Add(this.chkMValue);
            this.Controls.Add(this.txtToleranceValue);
            this.Controls.Add(this.chkTolerance);
            this.Controls.Add(this._Label3_0);
            this.Controls.Add(this._Label3_2);
            this.Controls.Add(this._Label3_3);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.lblConvWays);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this._Label3_1);
            this.Location = new System.Drawing.Point(3, 22);
            this.Name = "frmPointSpider";
            this.Size = new System.Drawing.Size(421, 355);
            this.Load += new System.EventHandler(this.frmPointSpider_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
