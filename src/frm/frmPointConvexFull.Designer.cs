using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Editor;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.ArcMap;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.CatalogUI;
using GeometryConverter1050.cls;
using GeometryConverter1050.mdl;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices.ComTypes;


namespace GeometryConverter1050
{
	namespace frm
	{
		public class frmPointConvexFull : System.Windows.Forms.UserControl
		{

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.CheckBox chkTolerance;
		public System.Windows.Forms.TextBox txtToleranceValue;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.ListBox lstDummy;
		public System.Windows.Forms.Label lblUnit;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.CheckBox chkGroupField;
		public System.Windows.Forms.ComboBox cmbGroupField;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label _Label3_0;
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.PictureBox Image1;
		public System.Windows.Forms.Label _Label3_1;
		public System.Windows.Forms.Label lblGroupField;
		public System.Windows.Forms.Label lblConvWays;

		public frmPointConvexFull()
		{
			InitializeComponent();

		}

		private void chkGroupField_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if ((int) chkGroupField.CheckState == 0) {
				lblGroupField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
				cmbGroupField.BackColor = System.Drawing.SystemColors.ActiveBorder;
				cmbGroupField.Enabled = false;
			} else {
				lblGroupField.ForeColor = System.Drawing.Color.Black;
				cmbGroupField.BackColor = System.Drawing.Color.White;
				cmbGroupField.Enabled = true;
			}
		}

		private void chkTolerance_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if ((int) chkTolerance.CheckState == 0) {
				txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
				txtToleranceValue.Enabled = false;
			} else {
				txtToleranceValue.BackColor = System.Drawing.Color.White;
				txtToleranceValue.Enabled = true;
			}
		}

		private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			//コンボボックスの要素をクリアする
			cmbGroupField.Items.Clear();
			chkMValue.Enabled = false;
			chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
			chkZValue.Enabled = false;
			chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

			//入力ファイル情報を取得
			mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POINT");

			//フィールド名を配列に収納
			IFeatureClass pFeatureClass = null;
			//Featureclass
			int intLoop = 0;
			//フィールド数分のループ

			pFeatureClass = mdlConst.pInputFlayer.FeatureClass;

			//フィールド数がMかZかを確認
			for (intLoop = 0; intLoop <= pFeatureClass.Fields.FieldCount - 1; intLoop++) {
				//MかZかの確認
				if (pFeatureClass.Fields.get_Field(intLoop).Type == esriFieldType.esriFieldTypeGeometry) {
					if (pFeatureClass.Fields.get_Field(intLoop).GeometryDef.HasM) {
						chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
					}
					if (pFeatureClass.Fields.get_Field(intLoop).GeometryDef.HasZ) {
						chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				}
				//MかZかの確認


				//コンボボックスにフィールドを追加。型容量の大きいフィールド名は除く
				if (pFeatureClass.Fields.get_Field(intLoop).Type != esriFieldType.esriFieldTypeBlob & pFeatureClass.Fields.get_Field(intLoop).Type != esriFieldType.esriFieldTypeOID & pFeatureClass.Fields.get_Field(intLoop).Type != esriFieldType.esriFieldTypeGeometry & pFeatureClass.Fields.get_Field(intLoop).Type != esriFieldType.esriFieldTypeGUID & pFeatureClass.Fields.get_Field(intLoop).Type != esriFieldType.esriFieldTypeRaster & Strings.LCase(pFeatureClass.Fields.get_Field(intLoop).Name) != "objectid") {
					cmbGroupField.Items.Add(pFeatureClass.Fields.get_Field(intLoop).Name);
				}
			}

			//入力レイヤーで、フィールド名を取得できなかった場合
			if (cmbGroupField.Items.Count == 0) {
				chkGroupField.Enabled = false;
				//グループフィールドの指定不可
			} else {
				chkGroupField.Enabled = true;
				//入力レイヤーで、フィールド名を最初の要素を表示
				cmbGroupField.Text = cmbGroupField.Items[0].ToString();
			}


			//単位系を表示
			IGeoDataset pGeoDataset = null;
			pGeoDataset = (IGeoDataset) mdlConst.pInputFlayer.FeatureClass;
			IProjectedCoordinateSystem4 prjCS = null;
			IGeographicCoordinateSystem geoCS2 = null;
			if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4) {
				prjCS = (IProjectedCoordinateSystem4) pGeoDataset.SpatialReference;
				lblUnit.Text = prjCS.CoordinateUnit.Name;
			} else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2) {
				geoCS2 = (IGeographicCoordinateSystem2) pGeoDataset.SpatialReference;
				lblUnit.Text = geoCS2.CoordinateUnit.Name;
			}

		}

		private void cmdBack_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			frmBaseForm.Instance.Controls.Clear();
			frmBaseForm.Instance.Controls.Add(new frmMain());
			frmBaseForm.Instance.Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;

		}

		private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//マニュアルを起動
			mdlFunctions.fnLunchPDF(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\help\\manual.pdf", 1);
		}

		private void cmdOpenInFile_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			string strFilePath = "";
			//入力ファイル名

			string strFileName = "";
			//入力ファイル名（フルパス）


			//ファイルダイアログを開き、フルパスとファイル名を取得
			bool lngDialog = mdlDialog.BrowseForInputName(ref strFilePath, ref strFileName, esriDatasetType.esriDTFeatureClass, "POINT", this.Handle.ToInt32(), ref mdlConst.pInputFlayer);
			
			//ファイルダイアログが正常に終了した場合
			if (lngDialog) {

				cmbInputFile.Text = strFilePath;

				//リストボックスの中を初期化する
				cmbGroupField.Items.Clear();
				chkMValue.Enabled = false;
				chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
				chkZValue.Enabled = false;
				chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;

				//フィールド名を配列に収納
				IFeatureClass pFeatureClass = null;
				//Featureclass
				int lngField = 0;
				//フィールド数分のループ

				pFeatureClass = mdlConst.pInputFlayer.FeatureClass;

				//フィールド数がMかZかを確認
				for (lngField = 0; lngField <= pFeatureClass.Fields.FieldCount - 1; lngField++) {
					//MかZかの確認
					if (pFeatureClass.Fields.get_Field(lngField).Type == esriFieldType.esriFieldTypeGeometry) {
						if (pFeatureClass.Fields.get_Field(lngField).GeometryDef.HasM) {
							chkMValue.Enabled = true;
						}
						if (pFeatureClass.Fields.get_Field(lngField).GeometryDef.HasZ) {
							chkZValue.Enabled = true;
						}
					}
					//MかZかの確認


					//コンボボックスにフィールドを追加。型容量の大きいフィールド名は除く
					if (pFeatureClass.Fields.get_Field(lngField).Type != esriFieldType.esriFieldTypeBlob & pFeatureClass.Fields.get_Field(lngField).Type != esriFieldType.esriFieldTypeOID & pFeatureClass.Fields.get_Field(lngField).Type != esriFieldType.esriFieldTypeGeometry & pFeatureClass.Fields.get_Field(lngField).Type != esriFieldType.esriFieldTypeGUID & pFeatureClass.Fields.get_Field(lngField).Type != esriFieldType.esriFieldTypeRaster & Strings.LCase(pFeatureClass.Fields.get_Field(lngField).Name) != "objectid") {
						cmbGroupField.Items.Add(pFeatureClass.Fields.get_Field(lngField).Name);
					}
				}

				//入力レイヤーで、フィールド名を取得できなかった場合
				if (cmbGroupField.Items.Count == 0) {
					chkGroupField.Enabled = false;
					//グループフィールドの指定不可
				} else {
					chkGroupField.Enabled = true;
					//入力レイヤーで、フィールド名を最初の要素を表示
					cmbGroupField.Text = cmbGroupField.Items[0].ToString();
				}


				//単位系を表示
				IGeoDataset pGeoDataset = null;
				pGeoDataset = (IGeoDataset) mdlConst.pInputFlayer.FeatureClass;
				IProjectedCoordinateSystem4 prjCS = null;
				IGeographicCoordinateSystem geoCS2 = null;
				if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4) {
					prjCS = (IProjectedCoordinateSystem4) pGeoDataset.SpatialReference;
					lblUnit.Text = prjCS.CoordinateUnit.Name;
				} else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem2) {
					geoCS2 = (IGeographicCoordinateSystem2) pGeoDataset.SpatialReference;
					lblUnit.Text = geoCS2.CoordinateUnit.Name;
				}
			}

		}

		private void cmdOpenOutFile_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			string strFilePath = "";
			//出力ファイル名

			string strFileName = "";
			//出力ファイル名（フルパス）


			//ファイルダイアログを開き、フルパスとファイル名を取得
			bool lngDialog = mdlDialog.BrowseForOutputName(ref strFilePath, ref strFileName, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
			
			//ファイルダイアログが正常に終了した場合
			if (lngDialog) {
				txtOutputFile.Text = strFilePath;
			} else {
				txtOutputFile.Text = "";
			}

		}

		private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//フォームを閉じる
			frmBaseForm.Instance.Close();
		}

		private void cmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			//入出力レイヤーが記入されているかチェック
			if (!mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "")) {
				Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
				return;
			}

			//フィーチャの種類とフィーチャの数をチェック
			if (!mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer, 3)) {
				Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
				return;
			}

			//変数を宣言する
			string strOutTarget = null;
			double dblBuffer = 0;


			//バッファをはるチェックボックスがChekedになっているとき
			if (chkTolerance.CheckState == System.Windows.Forms.CheckState.Checked) {
				//バッファ値を入力して、それが入力数値かどうか判断する
				if (Information.IsNumeric(txtToleranceValue.Text)) {
					dblBuffer = Convert.ToDouble(txtToleranceValue.Text);
				} else {
					Interaction.MsgBox("許容値に数値を設定してください。", MsgBoxStyle.Critical, "設定値エラー");
					return;
				}
				//バッファをはるチェックボックスがUncheckの時
			} else {
				dblBuffer = 0;
			}


			// ''''''''''''''''''''
			//バージョン1.0.7追加変更箇所開始 2015/03/09
			//''''''''''''''''''''
			string strGroup = null;

			if (chkGroupField.CheckState == System.Windows.Forms.CheckState.Checked) {
				strGroup = cmbGroupField.Text;
			} else {
				strGroup = "";
			}


			//出力形式を決める
			strOutTarget = txtOutputFile.Text;
			//''''''''''''''''''''
			//バージョン1.0.7追加変更箇所終了 2015/03/09
			//''''''''''''''''''''

			//ポイントを包含する凸包の作成 を実行する
			// ''''''''''''''''''''
			//バージョン1.0.7追加変更箇所開始 2015/03/09
			//''''''''''''''''''''
			mdlConvexFull.ConvertPointConvexFull(mdlConst.pInputFlayer, strOutTarget, false, false, strGroup, dblBuffer);
			//''''''''''''''''''''
			//バージョン1.0.7追加変更箇所終了 2015/03/09
			//''''''''''''''''''''

			//結果表示があったら表示する
			if (string.IsNullOrEmpty(mdlConst.strResultMessage) == false) {
				frmResult.Instance.ShowDialog();
			}

			//フォームを閉じる
			frmBaseForm.Instance.Close();

		}

		    private void frmPointConvexFull_Load(object sender, EventArgs e)
		    {
		        //コンボボックスの要素をクリアする
		        cmbGroupField.Items.Clear();

		        //入力レイヤーのマップ上のレイヤー名をリストに登録する
		        mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POINT");
		    }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointConvexFull));
			this.chkTolerance = new System.Windows.Forms.CheckBox();
			this.txtToleranceValue = new System.Windows.Forms.TextBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lstDummy = new System.Windows.Forms.ListBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.cmbInputFile = new System.Windows.Forms.ComboBox();
			this.cmdOpenInFile = new System.Windows.Forms.Button();
			this.cmdOpenOutFile = new System.Windows.Forms.Button();
			this.chkGroupField = new System.Windows.Forms.CheckBox();
			this.cmbGroupField = new System.Windows.Forms.ComboBox();
			this.chkMValue = new System.Windows.Forms.CheckBox();
			this.chkZValue = new System.Windows.Forms.CheckBox();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this._Label3_2 = new System.Windows.Forms.Label();
			this._Label3_0 = new System.Windows.Forms.Label();
			this._Label3_1 = new System.Windows.Forms.Label();
			this.lblGroupField = new System.Windows.Forms.Label();
			this.lblConvWays = new System.Windows.Forms.Label();
			this.Image2 = new System.Windows.Forms.PictureBox();
			this.Image1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize) this.Image2).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.Image1).BeginInit();
			this.SuspendLayout();
			//
			//chkTolerance
			//
			this.chkTolerance.BackColor = System.Drawing.SystemColors.Control;
			this.chkTolerance.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkTolerance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTolerance.Location = new System.Drawing.Point(30, 217);
			this.chkTolerance.Name = "chkTolerance";
			this.chkTolerance.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkTolerance.Size = new System.Drawing.Size(164, 27);
			this.chkTolerance.TabIndex = 48;
			this.chkTolerance.Text = "バッファーを設定する：";
			this.chkTolerance.UseVisualStyleBackColor = false;
			this.chkTolerance.CheckStateChanged += new System.EventHandler(this.chkTolerance_CheckStateChanged);
			//
			//txtToleranceValue
			//
			this.txtToleranceValue.AcceptsReturn = true;
			this.txtToleranceValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtToleranceValue.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtToleranceValue.Enabled = false;
			this.txtToleranceValue.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtToleranceValue.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtToleranceValue.Location = new System.Drawing.Point(133, 251);
			this.txtToleranceValue.MaxLength = 0;
			this.txtToleranceValue.Name = "txtToleranceValue";
			this.txtToleranceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtToleranceValue.Size = new System.Drawing.Size(64, 19);
			this.txtToleranceValue.TabIndex = 47;
			this.txtToleranceValue.Text = "10";
			this.txtToleranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lstDummy
			//
			this.lstDummy.BackColor = System.Drawing.SystemColors.Window;
			this.lstDummy.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstDummy.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstDummy.ItemHeight = 12;
			this.lstDummy.Location = new System.Drawing.Point(364, 243);
			this.lstDummy.Name = "lstDummy";
			this.lstDummy.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstDummy.Size = new System.Drawing.Size(40, 40);
			this.lstDummy.Sorted = true;
			this.lstDummy.TabIndex = 46;
			this.lstDummy.TabStop = false;
			this.lstDummy.Visible = false;
			//
			//lblUnit
			//
			this.lblUnit.AutoSize = true;
			this.lblUnit.BackColor = System.Drawing.Color.Transparent;
			this.lblUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUnit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUnit.Location = new System.Drawing.Point(201, 255);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUnit.Size = new System.Drawing.Size(53, 12);
			this.lblUnit.TabIndex = 49;
			this.lblUnit.Text = "単位不明";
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
			this.txtOutputFile.TabIndex = 41;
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
			this.cmbInputFile.TabIndex = 40;
			this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
			//
			//cmdOpenInFile
			//
			this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenInFile.Location = new System.Drawing.Point(329, 69);
			this.cmdOpenInFile.Name = "cmdOpenInFile";
			this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInFile.TabIndex = 39;
			this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInFile.UseVisualStyleBackColor = false;
			this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
			//
			//cmdOpenOutFile
			//
			this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenOutFile.Image = GeometryConverter1050.Properties.Resources.GenericOpen16;
			this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
			this.cmdOpenOutFile.Name = "cmdOpenOutFile";
			this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenOutFile.TabIndex = 38;
			this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenOutFile.UseVisualStyleBackColor = false;
			this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
			//
			//chkGroupField
			//
			this.chkGroupField.BackColor = System.Drawing.SystemColors.Control;
			this.chkGroupField.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupField.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkGroupField.Location = new System.Drawing.Point(30, 159);
			this.chkGroupField.Name = "chkGroupField";
			this.chkGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupField.Size = new System.Drawing.Size(180, 27);
			this.chkGroupField.TabIndex = 35;
			this.chkGroupField.Text = "グループフィールドを指定する";
			this.chkGroupField.UseVisualStyleBackColor = false;
			this.chkGroupField.CheckStateChanged += new System.EventHandler(this.chkGroupField_CheckStateChanged);
			//
			//cmbGroupField
			//
			this.cmbGroupField.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.cmbGroupField.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbGroupField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroupField.Enabled = false;
			this.cmbGroupField.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbGroupField.Items.AddRange(new object[] {"FID", "ID", "調査者", "地点番号"});
			this.cmbGroupField.Location = new System.Drawing.Point(171, 186);
			this.cmbGroupField.Name = "cmbGroupField";
			this.cmbGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbGroupField.Size = new System.Drawing.Size(142, 20);
			this.cmbGroupField.TabIndex = 34;
			//
			//chkMValue
			//
			this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMValue.Enabled = false;
			this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMValue.Location = new System.Drawing.Point(343, 0);
			this.chkMValue.Name = "chkMValue";
			this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMValue.Size = new System.Drawing.Size(97, 33);
			this.chkMValue.TabIndex = 31;
			this.chkMValue.Text = "M値を継承";
			this.chkMValue.UseVisualStyleBackColor = false;
			this.chkMValue.Visible = false;
			//
			//chkZValue
			//
			this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkZValue.Enabled = false;
			this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkZValue.Location = new System.Drawing.Point(266, 0);
			this.chkZValue.Name = "chkZValue";
			this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkZValue.Size = new System.Drawing.Size(95, 35);
			this.chkZValue.TabIndex = 32;
			this.chkZValue.Text = "Z値を継承";
			this.chkZValue.UseVisualStyleBackColor = false;
			this.chkZValue.Visible = false;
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
			this.cmdBack.TabIndex = 30;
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
			this.cmdNext.TabIndex = 29;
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
			this.cmdClose.TabIndex = 28;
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
			this.cmdHelp.TabIndex = 27;
			this.cmdHelp.Text = "使い方";
			this.cmdHelp.UseVisualStyleBackColor = false;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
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
			this._Label3_2.TabIndex = 43;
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
			this._Label3_0.TabIndex = 42;
			this._Label3_0.Text = "入力レイヤー：";
			//
			//_Label3_1
			//
			this._Label3_1.AutoSize = true;
			this._Label3_1.BackColor = System.Drawing.SystemColors.Control;
			this._Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label3_1.Location = new System.Drawing.Point(68, 247);
			this._Label3_1.Name = "_Label3_1";
			this._Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label3_1.Size = new System.Drawing.Size(55, 12);
			this._Label3_1.TabIndex = 37;
			this._Label3_1.Text = "バッファー値：";
			this._Label3_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblGroupField
			//
			this.lblGroupField.AutoSize = true;
			this.lblGroupField.BackColor = System.Drawing.SystemColors.Control;
			this.lblGroupField.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGroupField.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.lblGroupField.Location = new System.Drawing.Point(56, 189);
			this.lblGroupField.Name = "lblGroupField";
			this.lblGroupField.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGroupField.Size = new System.Drawing.Size(93, 12);
			this.lblGroupField.TabIndex = 36;
			this.lblGroupField.Text = "グループフィールド：";
			this.lblGroupField.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblConvWays
			//
			this.lblConvWays.AutoSize = true;
			this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
			this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 128);
			this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblConvWays.Location = new System.Drawing.Point(7, 7);
			this.lblConvWays.Name = "lblConvWays";
			this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvWays.Size = new System.Drawing.Size(229, 16);
			this.lblConvWays.TabIndex = 33;
			this.lblConvWays.Text = "ポイントを包含する凸包の作成";
			//
			//Image2
			//
			this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image2.Location = new System.Drawing.Point(7, 28);
			this.Image2.Name = "Image2";
			this.Image2.Size = new System.Drawing.Size(407, 274);
			this.Image2.TabIndex = 44;
			this.Image2.TabStop = false;
			//
			//Image1
			//
			this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image1.Image = (System.Drawing.Image) resources.GetObject("Image1.Image");
			this.Image1.Location = new System.Drawing.Point(238, 126);
			this.Image1.Name = "Image1";
			this.Image1.Size = new System.Drawing.Size(173, 173);
			this.Image1.TabIndex = 45;
			this.Image1.TabStop = false;
			//
			//frmPointConvexFull
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkTolerance);
			this.Controls.Add(this.txtToleranceValue);
			this.Controls.Add(this.lstDummy);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.txtOutputFile);
			this.Controls.Add(this.cmbInputFile);
			this.Controls.Add(this.cmdOpenInFile);
			this.Controls.Add(this.cmdOpenOutFile);
			this.Controls.Add(this.chkGroupField);
			this.Controls.Add(this.cmbGroupField);
			this.Controls.Add(this.chkMValue);
			this.Controls.Add(this.chkZValue);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this._Label3_2);
			this.Controls.Add(this._Label3_0);
			this.Controls.Add(this.Image2);
			this.Controls.Add(this.Image1);
			this.Controls.Add(this._Label3_1);
			this.Controls.Add(this.lblGroupField);
			this.Controls.Add(this.lblConvWays);
			this.Location = new System.Drawing.Point(3, 29);
			this.Name = "frmPointConvexFull";
			this.Size = new System.Drawing.Size(421, 355);
			this.Load += new System.EventHandler(this.frmPointConvexFull_Load);
			((System.ComponentModel.ISupportInitialize) this.Image2).EndInit();
			((System.ComponentModel.ISupportInitialize) this.Image1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		}
	}
}
