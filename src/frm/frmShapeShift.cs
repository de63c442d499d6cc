/*
 * Runs the relative-move page: the user picks an input layer of any geometry type and an output
 * path, types X and Y offsets, and clsShapeShift.ShapeShift moves the features by them. The chosen
 * layer is held in the shared mdlConst.pInputFlayer, set either through the combo box filled on
 * Load or through the browse button. Both routes also preset the Z and M check boxes and label the
 * offset boxes with the layer's coordinate unit. cmdNext_Click validates paths, feature count and
 * both offsets before running, shows the result dialog when mdlConst.strResultMessage is
 * non-empty, and then closes the host form.
 */
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using Microsoft.VisualBasic;
using System;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesFile;
using System.IO;

namespace GeometryConverter1050
{

	namespace frm
	{
		#region フォーム フォーム(frmShapeShift)
		public partial class frmShapeShift : System.Windows.Forms.UserControl
		{

			#region コンストラクタ frmShapeShift()
			public frmShapeShift()
			{
				InitializeComponent();
			}
			#endregion
			#region イベント cmdOpenInFile_Click(sender, e)
			/// <summary>
			/// Browse route: BrowseForInputName fills the display name and, by ref,
			/// mdlConst.pInputFlayer; on success the combo text, Z/M check boxes and unit labels
			/// are updated from that layer, and on cancel none of them change.
			/// </summary>
			private void cmdOpenInFile_Click(System.Object sender, System.EventArgs e)
			{
				string strResult = "";
				string strPath = "";
				bool bResult = mdl.mdlDialog.BrowseForInputName(ref strResult, ref strPath, esriDatasetType.esriDTFeatureClass, "ALL", this.Handle.ToInt32(), ref mdl.mdlConst.pInputFlayer);
				if (bResult) {
					// 入力ファイル名
					this.cmbInputFile.Text = strResult;
					IFeatureClass pFeatureClass = null;

					// Z値とM値継承の判別
					pFeatureClass = mdl.mdlConst.pInputFlayer.FeatureClass;
					int fieldIDxz = 0;
					// Each geometry field overwrites both check boxes instead of only setting
					// them, so with several geometry fields the last one decides, and with none
					// the boxes keep their earlier state.
					for (fieldIDxz = 0; fieldIDxz <= pFeatureClass.Fields.FieldCount - 1; fieldIDxz++) {
						if (pFeatureClass.Fields.get_Field(fieldIDxz).Type == esriFieldType.esriFieldTypeGeometry) {
							if (pFeatureClass.Fields.get_Field(fieldIDxz).GeometryDef.HasM == true) {
								chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
							} else {
								chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
							}
							if (pFeatureClass.Fields.get_Field(fieldIDxz).GeometryDef.HasZ == true) {
								chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
							} else {
								chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
							}

						}
					}

					IGeoDataset pGeoDataset = null;
					IProjectedCoordinateSystem4 pProjCoordSys = null;
					IGeographicCoordinateSystem pGeogCoordSys = null;
					pGeoDataset = (IGeoDataset)pFeatureClass;

					// Projected systems are tested first and give their coordinate unit name; a
					// geographic system gives its own. Any other spatial reference leaves both
					// labels unchanged, so they keep the designer text or the previous layer's
					// unit. Both labels always show the same unit.
					if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4) {
						pProjCoordSys = (IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
						this.lblUnit1.Text = pProjCoordSys.CoordinateUnit.Name;
						this.lblUnit2.Text = pProjCoordSys.CoordinateUnit.Name;

					} else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem) {
						pGeogCoordSys = (IGeographicCoordinateSystem)pGeoDataset.SpatialReference;
						this.lblUnit1.Text = pGeogCoordSys.CoordinateUnit.Name;
						this.lblUnit2.Text = pGeogCoordSys.CoordinateUnit.Name;
					}
				}
			}
			#endregion
			#region イベント cmdBack_Click(sender, e)
			private void cmdBack_Click(System.Object sender, System.EventArgs e)
			{
				frmBaseForm.Instance.Controls.Clear();
				frmBaseForm.Instance.Controls.Add(new frmMain());
				frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
			}
			#endregion
			#region イベント cmdClose_Click(sender, e)
			private void cmdClose_Click(System.Object sender, System.EventArgs e)
			{

				frmBaseForm.Instance.Close();

			}
			#endregion
			#region イベント cmdHelp_Click(sender, e)
			private void cmdHelp_Click(System.Object sender, System.EventArgs e)
			{
				mdl.mdlFunctions.fnLunchPDF(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\help\\manual.pdf", 1);
			}
			#endregion
			#region イベント cmbInputFile_SelectedIndexChanged(sender, e)
			/// <summary>
			/// Combo route: stores the layer resolved from the chosen entry in
			/// mdlConst.pInputFlayer and repeats the Z/M and unit-label presets of
			/// cmdOpenInFile_Click, so both routes leave the page in the same state.
			/// </summary>
			private void cmbInputFile_SelectedIndexChanged(System.Object sender, System.EventArgs e)
			{
				global::GeometryConverter1050.mdl.mdlConst.pInputFlayer = global::GeometryConverter1050.mdl.mdlFunctions.fnGetLayersInComboBox(this.cmbInputFile, "ALL");
				IFeatureClass pFeatureClass = null;

				// Z値とM値継承の判別
				pFeatureClass = mdl.mdlConst.pInputFlayer.FeatureClass;
				int fieldIDxz = 0;
				for (fieldIDxz = 0; fieldIDxz <= pFeatureClass.Fields.FieldCount - 1; fieldIDxz++) {
					if (pFeatureClass.Fields.get_Field(fieldIDxz).Type == esriFieldType.esriFieldTypeGeometry) {
						if (pFeatureClass.Fields.get_Field(fieldIDxz).GeometryDef.HasM == true) {
							chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
						} else {
							chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
						}
						if (pFeatureClass.Fields.get_Field(fieldIDxz).GeometryDef.HasZ == true) {
							chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
						} else {
							chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
						}

					}
				}

				IGeoDataset pGeoDataset = null;
				IProjectedCoordinateSystem4 pProjCoordSys = null;
				IGeographicCoordinateSystem pGeogCoordSys = null;
				pGeoDataset = (IGeoDataset)pFeatureClass;

				if (pGeoDataset.SpatialReference is IProjectedCoordinateSystem4) {
					pProjCoordSys = (IProjectedCoordinateSystem4)pGeoDataset.SpatialReference;
					this.lblUnit1.Text = pProjCoordSys.CoordinateUnit.Name;
					this.lblUnit2.Text = pProjCoordSys.CoordinateUnit.Name;

				} else if (pGeoDataset.SpatialReference is IGeographicCoordinateSystem) {
					pGeogCoordSys = (IGeographicCoordinateSystem)pGeoDataset.SpatialReference;
					this.lblUnit1.Text = pGeogCoordSys.CoordinateUnit.Name;
					this.lblUnit2.Text = pGeogCoordSys.CoordinateUnit.Name;
				}
			}
			#endregion
			#region イベント cmdOpenOutFile_Click(sender, e)
			/// <summary>
			/// A cancelled dialog clears txtOutputFile rather than keeping an older path.
			/// </summary>
			private void cmdOpenOutFile_Click(System.Object sender, System.EventArgs e)
			{
				string strResult = "";
				string strPath = "";
				bool bResult = mdl.mdlDialog.BrowseForOutputName(ref strResult, ref strPath, esriDatasetType.esriDTFeatureClass, this.Handle.ToInt32());
				if (bResult) {
					txtOutputFile.Text = strResult;
				} else {
					txtOutputFile.Text = "";

				}
			}
			#endregion
			#region イベント cmdNext_Click(sender, e)
			/// <summary>
			/// Checks in a fixed order and returns at the first failure: path strings (true as the
			/// third argument to the shared check), the input layer's feature count against 1, then
			/// the X offset, then the Y offset.
			/// </summary>
			private void cmdNext_Click(System.Object sender, System.EventArgs e)
			{
				// ＝＝＝ 入出力レイヤーのパス文字列の正当性チェック ＝＝＝
				if (mdl.mdlFunctions.fnCheckFormFilePath(this.cmbInputFile.Text, this.txtOutputFile.Text, true) == false) {
					Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
					return;
				}
				// ＝＝＝ フィーチャ数が０以上であるかチェック ＝＝＝
				if (mdl.mdlFunctions.fnCheckFeatureCount(mdl.mdlConst.pInputFlayer, 1) == false) {
					Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
					return;
				}

				double dbNuchiXValue = 0;
				double dbNuchiYValue = 0;
				// 入力座標値
				if (Information.IsNumeric(this.txtXShiftValue.Text) == true) {
					dbNuchiXValue = Convert.ToDouble(this.txtXShiftValue.Text);
				} else {
					Interaction.MsgBox("オフセット値に数値を設定してください。", MsgBoxStyle.Critical, "オフセット値エラー");
					return;
				}

				// 入力座標値
				if (Information.IsNumeric(this.txtYShiftValue.Text) == true) {
					dbNuchiYValue = Convert.ToDouble(this.txtYShiftValue.Text);
				} else {
					Interaction.MsgBox("オフセット値に数値を設定してください。", MsgBoxStyle.Critical, "オフセット値エラー");
					return;
				}

				// With the designer settings shown the Z/M boxes are invisible, so their state
				// here normally comes from the last layer preset.
				bool bInZValue = false;
				bool bInMValue = false;
				String sOutFC = null;
				bInZValue = false;
				bInMValue = false;
				if (this.chkZValue.CheckState == System.Windows.Forms.CheckState.Checked) {
					bInZValue = true;
				}

				if (this.chkMValue.CheckState == System.Windows.Forms.CheckState.Checked) {
					bInMValue = true;
				}
				sOutFC = txtOutputFile.Text;
				// Offsets go in X then Y order; per the page's own description the features move
				// by exactly these values, e.g. X 10 and Y -5 move each feature 10 along X and 5
				// toward negative Y.
				global::GeometryConverter1050.cls.clsShapeShift.ShapeShift(mdl.mdlConst.pInputFlayer, sOutFC, bInZValue, bInMValue, dbNuchiXValue, dbNuchiYValue);

				//// 処理結果
				if (!string.IsNullOrEmpty(mdl.mdlConst.strResultMessage)) {
					// ShowDialog is modal, so the host form closes only after the result dialog is
					// dismissed.
					frmResult.Instance.ShowDialog();
				}

				// 処理終了
				frmBaseForm.Instance.Close();
			}
			#endregion
			#region イベント frmShapeShift_Load(sender, e)
			/// <summary>
			/// Fills the combo box with layers of every geometry type and resets the shared
			/// mdlConst.pInputPointFlayer to null each time the page loads.
			/// </summary>
			private void frmShapeShift_Load(object sender, EventArgs e)
			{

				mdl.mdlFunctions.fnSetLayersToComboBox(ref this.cmbInputFile, "ALL");

				global::GeometryConverter1050.mdl.mdlConst.pInputPointFlayer = null;

			}
			#endregion

			#region 変数 #region Windows フォーム デザイナで生成されたコード.変数
			/// <summary>
			/// Owns components such as ToolTip1 and is disposed in Dispose(bool).
			/// </summary>
			private System.ComponentModel.IContainer components;
			/// <summary>
			/// 必要なデザイナ変数です。
			/// </summary>
			public System.Windows.Forms.TextBox txtOutputFile;
			/// <summary>
			/// Unit labels beside the X and Y offset boxes keep their designer text until a layer
			/// with a projected or geographic spatial reference is chosen.
			/// </summary>
			public System.Windows.Forms.Label lblUnit1;
			public System.Windows.Forms.ComboBox cmbInputFile;
			public System.Windows.Forms.Label lblUnit2;
			internal System.Windows.Forms.Label Label1;
			public System.Windows.Forms.Label _Label3_2;
			public System.Windows.Forms.Button cmdOpenInFile;
			public System.Windows.Forms.ToolTip ToolTip1;
			public System.Windows.Forms.Button cmdOpenOutFile;
			public System.Windows.Forms.Button cmdHelp;
			public System.Windows.Forms.Button cmdBack;
			public System.Windows.Forms.Button cmdNext;
			public System.Windows.Forms.Button cmdClose;
			public System.Windows.Forms.Label _Label3_1;
			/// <summary>
			/// Starts at 0 and is parsed only when cmdNext_Click runs.
			/// </summary>
			public System.Windows.Forms.TextBox txtXShiftValue;
			/// <summary>
			/// Created invisible; set from the layer's geometry definition and read as the Z/M
			/// flags for ShapeShift.
			/// </summary>
			public System.Windows.Forms.CheckBox chkZValue;
			public System.Windows.Forms.CheckBox chkMValue;
			public System.Windows.Forms.Label _Label3_4;
			public System.Windows.Forms.Label _Label3_0;
			public System.Windows.Forms.Label lblConvWays;
			public System.Windows.Forms.TextBox txtYShiftValue;
			internal System.Windows.Forms.GroupBox GroupBox1;
			/// <summary>
			/// Sized to cover most of the page and added to Controls last, which places it behind
			/// the other controls.
			/// </summary>
			public System.Windows.Forms.PictureBox Image2;
			#endregion

			#region フォーム Dispose()
			/// <summary>
			/// 使用されているリソースをすべてクリーンアップします。
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				// components is disposed only on an explicit Dispose (disposing true) and only if
				// it was created; base.Dispose always runs.
				if (disposing && components != null) {
					components.Dispose();
				}
				base.Dispose(disposing);
			}
			#endregion

			#region Windows フォーム デザイナで生成されたコード

			#region フォーム InitializeComponent()

			/// <summary>
			/// デザイナ サポートに必要なメソッドです - このメソッドの内容を
			/// コード エディタで変更しないでください。
			/// </summary>
			private void InitializeComponent()
			{
				components = new System.ComponentModel.Container();
				txtOutputFile = new System.Windows.Forms.TextBox();
				lblUnit1 = new System.Windows.Forms.Label();
				cmbInputFile = new System.Windows.Forms.ComboBox();
				lblUnit2 = new System.Windows.Forms.Label();
				Label1 = new System.Windows.Forms.Label();
				_Label3_2 = new System.Windows.Forms.Label();
				cmdOpenInFile = new System.Windows.Forms.Button();
				ToolTip1 = new System.Windows.Forms.ToolTip(components);
				cmdOpenOutFile = new System.Windows.Forms.Button();
				cmdHelp = new System.Windows.Forms.Button();
				cmdBack = new System.Windows.Forms.Button();
				cmdNext = new System.Windows.Forms.Button();
				cmdClose = new System.Windows.Forms.Button();
				_Label3_1 = new System.Windows.Forms.Label();
				txtXShiftValue = new System.Windows.Forms.TextBox();
				chkZValue = new System.Windows.Forms.CheckBox();
				chkMValue = new System.Windows.Forms.CheckBox();
				_Label3_4 = new System.Windows.Forms.Label();
				_Label3_0 = new System.Windows.Forms.Label();
				lblConvWays = new System.Windows.Forms.Label();
				txtYShiftValue = new System.Windows.Forms.TextBox();
				GroupBox1 = new System.Windows.Forms.GroupBox();
				Image2 = new System.Windows.Forms.PictureBox();
				GroupBox1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)Image2).BeginInit();
				SuspendLayout();
				//
				//txtOutputFile
				//
				txtOutputFile.AcceptsReturn = true;
				txtOutputFile.BackColor = System.Drawing.SystemColors.Window;
				txtOutputFile.Cursor = System.Windows.Forms.Cursors.IBeam;
				txtOutputFile.Enabled = false;
				txtOutputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				txtOutputFile.ForeColor = System.Drawing.SystemColors.WindowText;
				txtOutputFile.Location = new System.Drawing.Point(42, 119);
				txtOutputFile.MaxLength = 0;
				txtOutputFile.Name = "txtOutputFile";
				txtOutputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
				txtOutputFile.Size = new System.Drawing.Size(274, 19);
				txtOutputFile.TabIndex = 37;
				//
				//lblUnit1
				//
				lblUnit1.AutoSize = true;
				lblUnit1.BackColor = System.Drawing.Color.Transparent;
				lblUnit1.Cursor = System.Windows.Forms.Cursors.Default;
				lblUnit1.ForeColor = System.Drawing.SystemColors.ControlText;
				lblUnit1.Location = new System.Drawing.Point(163, 24);
				lblUnit1.Name = "lblUnit1";
				lblUnit1.RightToLeft = System.Windows.Forms.RightToLeft.No;
				lblUnit1.Size = new System.Drawing.Size(53, 12);
				lblUnit1.TabIndex = 23;
				lblUnit1.Text = "単位不明";
				//
				//cmbInputFile
				//
				cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
				cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
				cmbInputFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
				cmbInputFile.Location = new System.Drawing.Point(42, 70);
				cmbInputFile.Name = "cmbInputFile";
				cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmbInputFile.Size = new System.Drawing.Size(274, 20);
				cmbInputFile.TabIndex = 40;
				cmbInputFile.SelectedIndexChanged += new System.EventHandler(cmbInputFile_SelectedIndexChanged);
				//
				//lblUnit2
				//
				lblUnit2.AutoSize = true;
				lblUnit2.BackColor = System.Drawing.Color.Transparent;
				lblUnit2.Cursor = System.Windows.Forms.Cursors.Default;
				lblUnit2.ForeColor = System.Drawing.SystemColors.ControlText;
				lblUnit2.Location = new System.Drawing.Point(162, 59);
				lblUnit2.Name = "lblUnit2";
				lblUnit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
				lblUnit2.Size = new System.Drawing.Size(53, 12);
				lblUnit2.TabIndex = 24;
				lblUnit2.Text = "単位不明";
				//
				//Label1
				//
				Label1.BackColor = System.Drawing.SystemColors.Info;
				Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
				Label1.Location = new System.Drawing.Point(40, 253);
				Label1.Name = "Label1";
				Label1.Size = new System.Drawing.Size(305, 27);
				Label1.TabIndex = 44;
				Label1.Text = "XY方向に指定した値だけ移動します。";
				//
				//_Label3_2
				//
				_Label3_2.AutoSize = true;
				_Label3_2.BackColor = System.Drawing.SystemColors.Control;
				_Label3_2.Cursor = System.Windows.Forms.Cursors.Default;
				_Label3_2.ForeColor = System.Drawing.SystemColors.ControlText;
				_Label3_2.Location = new System.Drawing.Point(28, 104);
				_Label3_2.Name = "_Label3_2";
				_Label3_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
				_Label3_2.Size = new System.Drawing.Size(69, 12);
				_Label3_2.TabIndex = 43;
				_Label3_2.Text = "出力ファイル：";
				//
				//cmdOpenInFile
				//
				cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
				cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
				cmdOpenInFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
				cmdOpenInFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
				cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
				cmdOpenInFile.Name = "cmdOpenInFile";
				cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
				cmdOpenInFile.TabIndex = 38;
				cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				cmdOpenInFile.UseVisualStyleBackColor = false;
				cmdOpenInFile.Click += new System.EventHandler(cmdOpenInFile_Click);
				//
				//cmdOpenOutFile
				//
				cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
				cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
				cmdOpenOutFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
				cmdOpenOutFile.Image = global::GeometryConverter1050.Properties.Resources.GenericOpen16;
				cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
				cmdOpenOutFile.Name = "cmdOpenOutFile";
				cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
				cmdOpenOutFile.TabIndex = 36;
				cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				cmdOpenOutFile.UseVisualStyleBackColor = false;
				cmdOpenOutFile.Click += new System.EventHandler(cmdOpenOutFile_Click);
				//
				//cmdHelp
				//
				cmdHelp.BackColor = System.Drawing.SystemColors.Control;
				cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
				cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
				cmdHelp.Location = new System.Drawing.Point(105, 315);
				cmdHelp.Name = "cmdHelp";
				cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmdHelp.Size = new System.Drawing.Size(57, 25);
				cmdHelp.TabIndex = 35;
				cmdHelp.Text = "使い方";
				cmdHelp.UseVisualStyleBackColor = false;
				cmdHelp.Click += new System.EventHandler(cmdHelp_Click);
				//
				//cmdBack
				//
				cmdBack.BackColor = System.Drawing.SystemColors.Control;
				cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
				cmdBack.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
				cmdBack.Location = new System.Drawing.Point(266, 315);
				cmdBack.Name = "cmdBack";
				cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmdBack.Size = new System.Drawing.Size(56, 25);
				cmdBack.TabIndex = 32;
				cmdBack.Text = "＜戻る";
				cmdBack.UseVisualStyleBackColor = false;
				cmdBack.Click += new System.EventHandler(cmdBack_Click);
				//
				//cmdNext
				//
				cmdNext.BackColor = System.Drawing.SystemColors.Control;
				cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
				cmdNext.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
				cmdNext.Location = new System.Drawing.Point(350, 315);
				cmdNext.Name = "cmdNext";
				cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmdNext.Size = new System.Drawing.Size(57, 25);
				cmdNext.TabIndex = 33;
				cmdNext.Text = "実行";
				cmdNext.UseVisualStyleBackColor = false;
				cmdNext.Click += new System.EventHandler(cmdNext_Click);
				//
				//cmdClose
				//
				cmdClose.BackColor = System.Drawing.SystemColors.Control;
				cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
				cmdClose.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
				cmdClose.Location = new System.Drawing.Point(21, 315);
				cmdClose.Name = "cmdClose";
				cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
				cmdClose.Size = new System.Drawing.Size(57, 25);
				cmdClose.TabIndex = 31;
				cmdClose.Text = "閉じる";
				cmdClose.UseVisualStyleBackColor = false;
				cmdClose.Click += new System.EventHandler(cmdClose_Click);
				//
				//_Label3_1
				//
				_Label3_1.AutoSize = true;
				_Label3_1.BackColor = System.Drawing.SystemColors.Control;
				_Label3_1.Cursor = System.Windows.Forms.Cursors.Default;
				_Label3_1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				_Label3_1.ForeColor = System.Drawing.SystemColors.ControlText;
				_Label3_1.Location = new System.Drawing.Point(17, 24);
				_Label3_1.Name = "_Label3_1";
				_Label3_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
				_Label3_1.Size = new System.Drawing.Size(42, 12);
				_Label3_1.TabIndex = 17;
				_Label3_1.Text = "X方向：";
				//
				//txtXShiftValue
				//
				txtXShiftValue.AcceptsReturn = true;
				txtXShiftValue.BackColor = System.Drawing.SystemColors.Window;
				txtXShiftValue.Cursor = System.Windows.Forms.Cursors.IBeam;
				txtXShiftValue.ForeColor = System.Drawing.SystemColors.WindowText;
				txtXShiftValue.Location = new System.Drawing.Point(70, 21);
				txtXShiftValue.MaxLength = 0;
				txtXShiftValue.Name = "txtXShiftValue";
				txtXShiftValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
				txtXShiftValue.Size = new System.Drawing.Size(86, 19);
				txtXShiftValue.TabIndex = 16;
				txtXShiftValue.Text = "0";
				txtXShiftValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				//
				//chkZValue
				//
				chkZValue.BackColor = System.Drawing.SystemColors.Control;
				chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
				chkZValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
				chkZValue.Location = new System.Drawing.Point(189, 28);
				chkZValue.Name = "chkZValue";
				chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
				chkZValue.Size = new System.Drawing.Size(87, 35);
				chkZValue.TabIndex = 29;
				chkZValue.Text = "Z値を継承";
				chkZValue.UseVisualStyleBackColor = false;
				chkZValue.Visible = false;
				//
				//chkMValue
				//
				chkMValue.BackColor = System.Drawing.SystemColors.Control;
				chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
				chkMValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
				chkMValue.Location = new System.Drawing.Point(280, 28);
				chkMValue.Name = "chkMValue";
				chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
				chkMValue.Size = new System.Drawing.Size(97, 33);
				chkMValue.TabIndex = 30;
				chkMValue.Text = "M値を継承";
				chkMValue.UseVisualStyleBackColor = false;
				chkMValue.Visible = false;
				//
				//_Label3_4
				//
				_Label3_4.AutoSize = true;
				_Label3_4.BackColor = System.Drawing.SystemColors.Control;
				_Label3_4.Cursor = System.Windows.Forms.Cursors.Default;
				_Label3_4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				_Label3_4.ForeColor = System.Drawing.SystemColors.ControlText;
				_Label3_4.Location = new System.Drawing.Point(17, 59);
				_Label3_4.Name = "_Label3_4";
				_Label3_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
				_Label3_4.Size = new System.Drawing.Size(42, 12);
				_Label3_4.TabIndex = 19;
				_Label3_4.Text = "Y方向：";
				//
				//_Label3_0
				//
				_Label3_0.AutoSize = true;
				_Label3_0.BackColor = System.Drawing.SystemColors.Control;
				_Label3_0.Cursor = System.Windows.Forms.Cursors.Default;
				_Label3_0.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				_Label3_0.ForeColor = System.Drawing.SystemColors.ControlText;
				_Label3_0.Location = new System.Drawing.Point(28, 56);
				_Label3_0.Name = "_Label3_0";
				_Label3_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
				_Label3_0.Size = new System.Drawing.Size(67, 12);
				_Label3_0.TabIndex = 39;
				_Label3_0.Text = "入力レイヤー：";
				//
				//lblConvWays
				//
				lblConvWays.AutoSize = true;
				lblConvWays.BackColor = System.Drawing.SystemColors.Control;
				lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
				lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
				lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
				lblConvWays.Location = new System.Drawing.Point(7, 7);
				lblConvWays.Name = "lblConvWays";
				lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
				lblConvWays.Size = new System.Drawing.Size(76, 16);
				lblConvWays.TabIndex = 34;
				lblConvWays.Text = "相対移動";
				//
				//txtYShiftValue
				//
				txtYShiftValue.AcceptsReturn = true;
				txtYShiftValue.BackColor = System.Drawing.SystemColors.Window;
				txtYShiftValue.Cursor = System.Windows.Forms.Cursors.IBeam;
				txtYShiftValue.ForeColor = System.Drawing.SystemColors.WindowText;
				txtYShiftValue.Location = new System.Drawing.Point(70, 56);
				txtYShiftValue.MaxLength = 0;
				txtYShiftValue.Name = "txtYShiftValue";
				txtYShiftValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
				txtYShiftValue.Size = new System.Drawing.Size(86, 19);
				txtYShiftValue.TabIndex = 18;
				txtYShiftValue.Text = "0";
				txtYShiftValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				//
				//GroupBox1
				//
				GroupBox1.Controls.Add(lblUnit2);
				GroupBox1.Controls.Add(txtXShiftValue);
				GroupBox1.Controls.Add(lblUnit1);
				GroupBox1.Controls.Add(_Label3_1);
				GroupBox1.Controls.Add(txtYShiftValue);
				GroupBox1.Controls.Add(_Label3_4);
				GroupBox1.Location = new System.Drawing.Point(56, 144);
				GroupBox1.Name = "GroupBox1";
				GroupBox1.Size = new System.Drawing.Size(260, 96);
				GroupBox1.TabIndex = 42;
				GroupBox1.TabStop = false;
				//
				//Image2
				//
				Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				Image2.Cursor = System.Windows.Forms.Cursors.Default;
				Image2.Location = new System.Drawing.Point(7, 28);
				Image2.Name = "Image2";
				Image2.Size = new System.Drawing.Size(407, 274);
				Image2.TabIndex = 41;
				Image2.TabStop = false;
				//
				//frmShapeShift
				//
				AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
				AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				Controls.Add(txtOutputFile);
				Controls.Add(cmbInputFile);
				Controls.Add(Label1);
				Controls.Add(_Label3_2);
				Controls.Add(cmdOpenInFile);
				Controls.Add(cmdOpenOutFile);
				Controls.Add(cmdHelp);
				Controls.Add(cmdBack);
				Controls.Add(cmdNext);
				Controls.Add(cmdClose);
				Controls.Add(chkZValue);
				Controls.Add(chkMValue);
				Controls.Add(_Label3_0);
				Controls.Add(lblConvWays);
				Controls.Add(GroupBox1);
				Controls.Add(Image2);
				Location = new System.Drawing.Point(3, 22);
				Name = "frmShapeShift";
				Size = new System.Drawing.Size(421, 355);
				Load += new System.EventHandler(frmShapeShift_Load);
				GroupBox1.ResumeLayout(false);
				GroupBox1.PerformLayout();
				((System.ComponentModel.ISupportInitialize)Image2).EndInit();
				ResumeLayout(false);
				PerformLayout();

			}
			#endregion

			#endregion
		}
		#endregion
	}
}
