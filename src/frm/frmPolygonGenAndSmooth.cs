/*
 * Runs one step of a polygon conversion wizard: the user picks an input polygon layer, an output
 * path, whether to keep Z and M values, and an offset value, then runs a generalize or smooth
 * conversion. The mode comes from the shared mdlConst.strConvertSelect. The Load handler reads it
 * to set the caption and hide the offset controls, and cmdNext_Click reads it again to pass mode 0
 * or 1. Both the combo box and the browse dialog store the chosen layer in mdlConst.pInputFlayer,
 * and cmdNext_Click later converts that layer. After a run, a result dialog opens if
 * mdlConst.strResultMessage is non-empty, and the host form closes.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using GeometryConverter1050.mdl;
using GeometryConverter1050.cls;
using GeometryConverter1050.Properties;

namespace GeometryConverter1050.frm
{
	public class frmPolygonGenAndSmooth : UserControl
	{

		/// <summary>
		/// Builds and wires the controls; the combo box list is filled later, in the Load handler.
		/// </summary>
		public frmPolygonGenAndSmooth()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs whenever the user picks a layer from the list, so the shared input layer, the Z/M
		/// boxes and the unit label always follow the current choice.
		/// </summary>
		private void cmbInputFile_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			//入力レイヤーを設定する。

			mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "POLYGON");

			IFeatureClass pFeatureClass = null;
			int i = 0;
			//入力整理条件をクリアする。

			chkMValue.Enabled = false;
			// Both boxes are reset before the scan so the previous layer's settings don't carry
			// over; a box ends checked and enabled only if a geometry field reports HasM or HasZ.
			chkMValue.CheckState = CheckState.Unchecked;
			chkZValue.Enabled = false;
			chkZValue.CheckState = CheckState.Unchecked;
			pFeatureClass = mdlConst.pInputFlayer.FeatureClass;

			//Zfieldをあるかどうか

			i = 0;
			for (i = 0; i <= pFeatureClass.Fields.FieldCount - 1; i++)
			{
				if ((pFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry))
				{
					//Mfield が Zfield あるかどう

					if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
					{
						chkMValue.CheckState = CheckState.Checked;
						chkMValue.Enabled = true;
					}
					if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
					{
						chkZValue.CheckState = CheckState.Checked;
						chkZValue.Enabled = true;
					}
				}
			}

			//入力フィーチャー単位を表示する。

			IGeoDataset _pGeodataset = null;
			_pGeodataset = (IGeoDataset) mdlConst.pInputFlayer.FeatureClass;
			IProjectedCoordinateSystem4 _pPCoordinateSystem = null;
			IGeographicCoordinateSystem2 _pGCoordinateSystem = null;

			// A projected reference shows its linear unit and returns early; a geographic one
			// shows its angular unit; for any other reference lblUnit keeps its earlier text,
			// which starts as "単位不明".
			if (_pGeodataset.SpatialReference is IProjectedCoordinateSystem4)
			{
				_pPCoordinateSystem = (IProjectedCoordinateSystem4) _pGeodataset.SpatialReference;
				lblUnit.Text = _pPCoordinateSystem.CoordinateUnit.Name;
				return;
			}
			if (_pGeodataset.SpatialReference is IGeographicCoordinateSystem2)
			{
				_pGCoordinateSystem = (IGeographicCoordinateSystem2) _pGeodataset.SpatialReference;
				lblUnit.Text = _pGCoordinateSystem.CoordinateUnit.Name;
			}
		}

		/// <summary>
		/// The tolerance text box starts disabled with grey background and text "10"; it becomes
		/// editable only while chkTolerance is checked.
		/// </summary>
		private void chkTolerance_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{

			//オフセット値の有効/無効を設定する。

			if ((int) chkTolerance.CheckState == (int) CheckState.Unchecked)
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
		/// Replaces everything in the shared base form with a fresh frmMain, so this page and its
		/// settings are discarded.
		/// </summary>
		private void cmdBack_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			//前画面の表示

			frmBaseForm.Instance.Controls.Clear();
			frmBaseForm.Instance.Controls.Add(new frmMain());
			frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;

		}

		/// <summary>
		/// The manual path is built from the folder of the running assembly; the second argument 1
		/// is passed through unchanged.
		/// </summary>
		private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			//Lunch the file with defind pdf reader.

			mdlFunctions.fnLunchPDF(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 1);

		}

		private void cmdOpenInFile_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			//ダイアログを表示して、入力ファイルを決める

			string strPath = "";
			// mdlConst.pInputFlayer goes to the dialog by ref, so the layer chosen there becomes
			// the shared input that cmdNext_Click converts.
			string strName = "";
			//folder part, file part, esri type, geometry type, windows handle, layer

			bool nReturn =
				mdlDialog.BrowseForInputName(ref strPath, ref strName, esriDatasetType.esriDTFeatureClass, "POLYGON", Handle.ToInt32(), ref mdlConst.pInputFlayer);

			IGeoDataset _pGeodataset = null;
			IProjectedCoordinateSystem4 _pPCoordinateSystem = null;
			IGeographicCoordinateSystem2 _pGCoordinateSystem = null;
			IFeatureClass pFeatureClass = null;
			int i = 0;


			//入力ファイル名。

			if ((nReturn == true))
			{
				// The chosen path goes into the combo text, which cmdNext_Click checks together
				// with the output path.
				cmbInputFile.Text = string.Copy(strPath);
				//入力フィーチャー単位を表示する。

				_pGeodataset = (IGeoDataset) mdlConst.pInputFlayer.FeatureClass;
				// The unit and Z/M logic repeats the combo handler's, but only when the dialog
				// returns true; otherwise the page is left unchanged.
				if (_pGeodataset.SpatialReference is IProjectedCoordinateSystem4)
				{
					_pPCoordinateSystem = (IProjectedCoordinateSystem4) _pGeodataset.SpatialReference;
					lblUnit.Text = _pPCoordinateSystem.CoordinateUnit.Name;
				}
				else if (_pGeodataset.SpatialReference is IGeographicCoordinateSystem2)
				{
					_pGCoordinateSystem = (IGeographicCoordinateSystem2) _pGeodataset.SpatialReference;
					lblUnit.Text = _pGCoordinateSystem.CoordinateUnit.Name;
				}

				//入力整理条件をクリアする。
				chkMValue.Enabled = false;
				chkMValue.CheckState = CheckState.Unchecked;
				chkZValue.Enabled = false;
				chkZValue.CheckState = CheckState.Unchecked;
				pFeatureClass = mdlConst.pInputFlayer.FeatureClass;

				//Zfield,Mfield　をあるかどうか
				/// Preconditions:
				///   pFeatureClass の Fields の Type が esriFieldType.esriFieldTypeGeometry の場合に処理を実行する。
				///   pFeatureClass の 現在の"Fields"フィールドの ジオメトリ プロパティ の HasM、HasZ プロパティを取得する。

				i = 0;
				for (i = 0; i <= pFeatureClass.Fields.FieldCount - 1; i++)
				{
					if ((pFeatureClass.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry))
					{
						//Mfield が あるかどう

						if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasM)
						{
							chkMValue.CheckState = CheckState.Checked;
							chkMValue.Enabled = true;
						}

						//Zfield が あるかどう

						if (pFeatureClass.Fields.get_Field(i).GeometryDef.HasZ)
						{
							chkZValue.CheckState = CheckState.Checked;
							chkZValue.Enabled = true;
						}
					}
				}
			}

		}

		private void cmdOpenOutFile_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			//ダイアログを表示して、出力ファイルを決める。

			string strPath = "";
			string strName = "";
			//folder part, file part, esri type, esri diminsion type, winodwhandle

			if ((mdlDialog.BrowseForOutputName(ref strPath, ref strName, esriDatasetType.esriDTFeatureClass, Handle.ToInt32()) == true))
			{
				// txtOutputFile is disabled, so this dialog is the only way to set it; cancelling
				// clears it, and the path check in cmdNext_Click then fails.
				txtOutputFile.Text = string.Copy(strPath);
			}
			else
			{
				txtOutputFile.Text = "";
			}
		}

		private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Closes the whole host form, not just this page.
			frmBaseForm.Instance.Close();
		}

		/// <summary>
		/// Checks run in a fixed order: paths, then feature count, then tolerance. Each failure
		/// shows a message and returns before any conversion starts.
		/// </summary>
		private void cmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			//入力整理条件の設定を行う。

			if ((mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, "") == false))
			{
				Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
				return;
			}

			//Input data 1レコードを超えなければならない

			if ((mdlFunctions.fnCheckFeatureCount(mdlConst.pInputFlayer,1) == false))
			{
				Interaction.MsgBox("入力レイヤーのフィーチャ数が足りません", MsgBoxStyle.Information, "フィーチャ数エラー");
				return;
			}

			bool bZValue = false;
			bool bMValue = false;
			string strOutGDB = null;
			//Zfieldを　継承するかどう

			bZValue = false;
			//Mfield を　継承するかどう

			bMValue = false;
			//オフセット値

			double douTolerance = 0;

			// A box disabled by the layer scan is also unchecked, so its flag stays false.
			if ((chkZValue.CheckState == CheckState.Checked))
			{
				bZValue = true;
			}
			if ((chkMValue.CheckState == CheckState.Checked))
			{
				bMValue = true;
			}

			//オフセット値は初期値10を設定する。

			if ((chkTolerance.CheckState == CheckState.Checked))
			{
				// If checked, the text must be numeric, and a value of 0 asks for confirmation
				// first. If unchecked, the value is 10 whatever the box says; for example,
				// unchecked with text "25" still gives 10.
				if ((Information.IsNumeric(txtToleranceValue.Text)))
				{
					douTolerance = Convert.ToDouble(txtToleranceValue.Text);
					if ((Convert.ToDouble(txtToleranceValue.Text) == 0))
					{
						if ((Interaction.MsgBox("オフセット値に0を設定した場合、変換できない可能性があります。" + "\r\n" + "\r\n" + "変換を続けますか？", MsgBoxStyle.OkCancel | MsgBoxStyle.Information, "警告") !=
							MsgBoxResult.Ok))
						{
							return;
						}
					}
				}
				else
				{
					Interaction.MsgBox("オフセット値に数値を設定してください。", MsgBoxStyle.Critical, "オフセット値エラー");
					return;
				}
			}
			else
			{
				douTolerance = 10;
			}

			//スムージングの場合

			if (mdlConst.strConvertSelect == "PolygonSmooth")
			{
				// Smoothing always gets 0, overriding the value worked out above.
				douTolerance = 0;
			}

			//出力ファイルを設定する。

			strOutGDB = txtOutputFile.Text;

			// The last argument selects the mode: 0 for generalize, 1 for smooth. Any other
			// strConvertSelect value runs no conversion, yet the form still closes below.
			if (mdlConst.strConvertSelect == "PolygonGeneralize")
			{
				mdlPolygonGenAndSmooth.ConvertPolygonGenAndSmooth(mdlConst.pInputFlayer, strOutGDB, bZValue, bMValue, douTolerance, 0);
			}
			else if (mdlConst.strConvertSelect == "PolygonSmooth")
			{
				mdlPolygonGenAndSmooth.ConvertPolygonGenAndSmooth(mdlConst.pInputFlayer, strOutGDB, bZValue, bMValue, douTolerance, 1);
			}

			//Show result message

			if ((string.IsNullOrEmpty(mdlConst.strResultMessage) == false))
			{
				// Shown modally, so the host form closes only after the user dismisses the result.
				frmResult.Instance.ShowDialog();
			}

			frmBaseForm.Instance.Close();

		}

		/// <summary>
		/// In smoothing mode the offset checkbox, text box and unit label are hidden, since
		/// smoothing ignores the tolerance.
		/// </summary>
		private void frmPolygonGenAndSmooth_Load(System.Object eventSender, System.EventArgs eventArgs)
		{

			//グローバルの変数により、画面名称を変更する。

			if (mdlConst.strConvertSelect == "PolygonGeneralize")
			{
				lblConvWays.Text = "ポリゴンを単純化します";
			}
			else if (mdlConst.strConvertSelect == "PolygonSmooth")
			{
				lblConvWays.Text = "ポリゴンをスムージングします";
				chkTolerance.Visible = false;
				txtToleranceValue.Visible = false;
				lblUnit.Visible = false;
			}

			//入力レイヤーをコンボボックスに設定する

			mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "POLYGON");
		}

		/// <summary>
		/// components holds ToolTip1 and is disposed here along with the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナによって生成されたコード 

		/// <summary>
		/// Creates and lays out the controls and attaches every event handler; no handler can run
		/// before this completes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPolygonGenAndSmooth));

			this.cmbInputFile = new System.Windows.Forms.ComboBox();
			this.txtToleranceValue = new System.Windows.Forms.TextBox();
			this.chkTolerance = new System.Windows.Forms.CheckBox();
			this.chkMValue = new System.Windows.Forms.CheckBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdOpenInFile = new System.Windows.Forms.Button();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.cmdOpenOutFile = new System.Windows.Forms.Button();
			this.chkZValue = new System.Windows.Forms.CheckBox();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.lblUnit = new System.Windows.Forms.Label();
			this._Label3_2 = new System.Windows.Forms.Label();
			this._Label3_0 = new System.Windows.Forms.Label();
			this._Label3_1 = new System.Windows.Forms.Label();
			this.lblConvWays = new System.Windows.Forms.Label();
			this.Image2 = new System.Windows.Forms.PictureBox();
			this.Image1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.Image2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Image1).BeginInit();
			this.SuspendLayout();

			//cmbInputFile
			this.cmbInputFile.BackColor = System.Drawing.SystemColors.Window;
			this.cmbInputFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbInputFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbInputFile.Location = new System.Drawing.Point(42, 70);
			this.cmbInputFile.Name = "cmbInputFile";
			this.cmbInputFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbInputFile.Size = new System.Drawing.Size(274, 20);
			this.cmbInputFile.TabIndex = 29;
			this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(cmbInputFile_SelectedIndexChanged);
			//txtToleranceValue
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
			//chkTolerance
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
			this.chkTolerance.CheckStateChanged += new System.EventHandler(chkTolerance_CheckStateChanged);
			//chkMValue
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
			//cmdOpenInFile
			this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInFile.Image = Resources.GenericOpen16;
			this.cmdOpenInFile.Location = new System.Drawing.Point(329, 70);
			this.cmdOpenInFile.Name = "cmdOpenInFile";
			this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInFile.TabIndex = 32;
			this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInFile.UseVisualStyleBackColor = false;
			this.cmdOpenInFile.Click += new System.EventHandler(cmdOpenInFile_Click);
			//txtOutputFile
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
			//cmdOpenOutFile
			this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenOutFile.Image = Resources.GenericOpen16;
			this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
			this.cmdOpenOutFile.Name = "cmdOpenOutFile";
			this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenOutFile.TabIndex = 30;
			this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenOutFile.UseVisualStyleBackColor = false;
			this.cmdOpenOutFile.Click += new System.EventHandler(cmdOpenOutFile_Click);
			//chkZValue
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
			//cmdBack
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
			this.cmdBack.Click += new System.EventHandler(cmdBack_Click);
			//cmdNext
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
			this.cmdNext.Click += new System.EventHandler(cmdNext_Click);
			//cmdClose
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
			this.cmdClose.Click += new System.EventHandler(cmdClose_Click);
			//cmdHelp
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
			this.cmdHelp.Click += new System.EventHandler(cmdHelp_Click);
			//lblUnit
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
			//_Label3_2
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
			//_Label3_0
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
			//_Label3_1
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
			//lblConvWays
			this.lblConvWays.AutoSize = true;
			this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
			this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 128);
			this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblConvWays.Location = new System.Drawing.Point(7, 7);
			this.lblConvWays.Name = "lblConvWays";
			this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvWays.Size = new System.Drawing.Size(116, 16);
			this.lblConvWays.TabIndex = 25;
			this.lblConvWays.Text = "ポリゴンを変更";
			//Image2
			this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image2.Location = new System.Drawing.Point(6, 28);
			this.Image2.Name = "Image2";
			this.Image2.Size = new System.Drawing.Size(407, 274);
			this.Image2.TabIndex = 36;
			this.Image2.TabStop = false;
			//Image1
			this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image1.Image = (System.Drawing.Image) resources.GetObject("Image1.Image");
			this.Image1.Location = new System.Drawing.Point(238, 126);
			this.Image1.Name = "Image1";
			this.Image1.Size = new System.Drawing.Size(173, 173);
			this.Image1.TabIndex = 37;
			this.Image1.TabStop = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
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
			this.Name = "frmPolygonGenAndSmooth";
			this.Size = new System.Drawing.Size(421, 355);
			this.Load += new System.EventHandler(frmPolygonGenAndSmooth_Load);
			((System.ComponentModel.ISupportInitialize)this.Image2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Image1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// The controls are public fields set up by InitializeComponent; the handlers read their
		/// Text and CheckState as the page's only input.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbInputFile;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.TextBox txtToleranceValue;
		public System.Windows.Forms.CheckBox chkTolerance;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Label lblUnit;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label _Label3_0;
		/// <summary>
		/// Image2 is a framed panel behind the inputs; Image1's picture is loaded from the form's
		/// resources.
		/// </summary>
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.Label _Label3_1;
		public System.Windows.Forms.PictureBox Image1;
		public System.Windows.Forms.Label lblConvWays;
	}
}
