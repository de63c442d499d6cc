/*
 * Builds an empty feature class of a point, line or polygon shape from a chosen input layer, as a
 * page hosted inside the frmBaseForm singleton. The shape comes from mdlConst.strConvertSelect,
 * which must already be set when this control loads. The input layer is kept in the shared
 * mdlConst.pInputFlayer. Either the combo box or the browse dialog can set it, and cmdNext_Click
 * reads it. Each time a layer is picked, the Z and M check boxes are cleared and then turned on
 * only where the layer's geometry supports them. After execution, a non-empty
 * mdlConst.strResultMessage shows the result dialog before the host closes.
 */
#region " Imports "
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Geodatabase;
using GeometryConverter1050.mdl;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
#endregion
namespace GeometryConverter1050.frm
{
	
	public class frmCreateFeatureClass
		: UserControl
	{
		public frmCreateFeatureClass()
		{
			
			// この呼び出しはデザイナーで必要です。
			InitializeComponent();
		}
		
		private void frmCreateFeatureClass_Load(Object sender, System.EventArgs e)
		{
			//入力レイヤーのドロップダウンリストにレイヤー名を格納する
			mdlFunctions.fnSetLayersToComboBox(ref cmbInputFile, "ALL");
			string lblText = lblConvWays.Text;
			// Any mode other than these three leaves the title text unchanged.
			if (mdlConst.strConvertSelect == "CreatePoint")
			{
				lblText = lblText + "(ポイント)";
			}
			else if (mdlConst.strConvertSelect == "CreateLine")
			{
				lblText = lblText + "(ライン)";
			}
			else if (mdlConst.strConvertSelect == "CreatePolygon")
			{
				lblText = lblText + "(ポリゴン)";
			}
			lblConvWays.Text = lblText;
		}
		
		private void cmbInputFile_SelectedIndexChanged(Object sender, System.EventArgs e)
		{
			// This overwrites the shared layer, so whichever of the combo box or the browse dialog
			// ran last decides what cmdNext_Click passes on.
			mdlConst.pInputFlayer = mdlFunctions.fnGetLayersInComboBox(cmbInputFile, "ALL");
			IFeatureClass pFtsIn = null;
			int i = 0;
			// Both boxes are reset first so that a layer lacking Z or M does not keep the checked
			// state left by the previous layer.
			chkMValue.Enabled = false;
			chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
			chkZValue.Enabled = false;
			chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
			pFtsIn = mdlConst.pInputFlayer.FeatureClass;
			// Every field is scanned. For a geometry with HasZ true and HasM false, only chkZValue
			// ends enabled and checked, while chkMValue stays disabled and unchecked.
			for (i = 0; i <= pFtsIn.Fields.FieldCount - 1; i++)
			{
				if (pFtsIn.Fields.get_Field(i).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
				{
					if (pFtsIn.Fields.get_Field(i).GeometryDef.HasM)
					{
						chkMValue.Enabled = true;
						chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
					}
					if (pFtsIn.Fields.get_Field(i).GeometryDef.HasZ)
					{
						chkZValue.Enabled = true;
						chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
					}
				}
			}
		}
		
		private void cmdBack_Click(Object sender, System.EventArgs e)
		{
			// Clearing the host removes this page, so the new frmMain becomes Controls[0], which
			// is why index 0 is docked.
			frm.frmBaseForm.Instance.Controls.Clear();
			frm.frmBaseForm.Instance.Controls.Add(new frm.frmMain());
			frm.frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
		}
		
		private void cmdHelp_Click(Object sender, System.EventArgs e)
		{
			// The manual is found relative to the executing assembly's folder, not the current
			// working directory.
			string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf";
			mdlFunctions.fnLunchPDF(strPath, 1);
		}
		
		private void cmdOpenInFile_Click(Object sender, System.EventArgs e)
		{
			//ドロップダウンリストにレイヤー名を格納する
			string strResultPath = "";
			string strResultName = "";
			bool flgResult = false;
			IFeatureClass pFtsIn = null;
			int i = 0;
			// The dialog writes the chosen layer into pInputFlayer by ref. The combo text and
			// check boxes change only on success, so a cancel keeps the earlier choice.
			flgResult = mdlDialog.BrowseForInputName(ref strResultPath, ref strResultName, esriDatasetType.esriDTFeatureClass, "ALL", (int) this.Handle, ref mdlConst.pInputFlayer);
			if (flgResult)
			{
				cmbInputFile.Text = strResultName;
				// This repeats the refresh in cmbInputFile_SelectedIndexChanged, so keep the two
				// in step when changing either one.
				chkMValue.Enabled = false;
				chkMValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
				chkZValue.Enabled = false;
				chkZValue.CheckState = System.Windows.Forms.CheckState.Unchecked;
				pFtsIn = mdlConst.pInputFlayer.FeatureClass;
				for (i = 0; i <= pFtsIn.Fields.FieldCount - 1; i++)
				{
					if (pFtsIn.Fields.get_Field(i).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry)
					{
						if (pFtsIn.Fields.get_Field(i).GeometryDef.HasM)
						{
							chkMValue.Enabled = true;
							chkMValue.CheckState = System.Windows.Forms.CheckState.Checked;
						}
						if (pFtsIn.Fields.get_Field(i).GeometryDef.HasZ)
						{
							chkZValue.Enabled = true;
							chkZValue.CheckState = System.Windows.Forms.CheckState.Checked;
						}
					}
				}
			}
		}
		
		private void cmdOpenOutFile_Click(Object sender, System.EventArgs e)
		{
			//「出力ファイル」ボタンをクリックすると実行される
			string strPath = "";
			string strName = "";
			
			// txtOutputFile is disabled, so this dialog is the only way to fill it. A cancel
			// clears it, and then the check in cmdNext_Click gets an empty output path.
			if (mdlDialog.BrowseForOutputName(ref strPath, ref strName, esriDatasetType.esriDTFeatureClass, (int) this.Handle))
			{
				txtOutputFile.Text = strPath;
			}
			else
			{
				txtOutputFile.Text = "";
			}
		}
		
		private void cmdClose_Click(Object sender, System.EventArgs e)
		{
			frm.frmBaseForm.Instance.Close();
		}
		
		private void cmdNext_Click(Object sender, System.EventArgs e)
		{
			// Validation reads the combo box text rather than pInputFlayer. On failure, the page
			// stays open and shows an information message.
			if (mdlFunctions.fnCheckFormFilePath(cmbInputFile.Text, txtOutputFile.Text, true, ""))
			{
				bool flgSetZvalue = false;
				bool flgSetMvalue = false;
				string strOutputFile = null;
				flgSetZvalue = false;
				flgSetMvalue = false;
				if (chkZValue.CheckState == System.Windows.Forms.CheckState.Checked)
				{
					flgSetZvalue = true;
				}
				if (chkMValue.CheckState == System.Windows.Forms.CheckState.Checked)
				{
					flgSetMvalue = true;
				}
				strOutputFile = txtOutputFile.Text;
				string createShape = "";
				// The mode is mapped to the shape name handed to CreateNewFeature. An unmatched
				// mode passes an empty string.
				if (mdlConst.strConvertSelect == "CreatePoint")
				{
					createShape = "Point";
				}
				else if (mdlConst.strConvertSelect == "CreateLine")
				{
					createShape = "Polyline";
				}
				else if (mdlConst.strConvertSelect == "CreatePolygon")
				{
					createShape = "Polygon";
				}
				mdlCreateFeatureClass.CreateNewFeature(mdlConst.pInputFlayer, strOutputFile, flgSetZvalue, flgSetMvalue, createShape);
				
				// ShowDialog is modal, so the host closes only after the result dialog is
				// dismissed. With an empty message, it closes at once.
				if (!string.IsNullOrEmpty(mdlConst.strResultMessage))
				{
					frm.frmResult.Instance.ShowDialog();
				}
				frm.frmBaseForm.Instance.Close();
			}
			else
			{
				Interaction.MsgBox("入出力レイヤーが不正です", MsgBoxStyle.Information, "レイヤー情報エラー");
			}
		}
		#region " Windows フォーム デザイナによって生成されたコード "
		
		//UserControl はコンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true. The finalizer path goes
			// straight to the base class.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;
		
		internal System.Windows.Forms.Label Label1;
		public System.Windows.Forms.ToolTip ToolTip1;
		
		public System.Windows.Forms.TextBox txtOutputFile;
		public System.Windows.Forms.ComboBox cmbInputFile;
		public System.Windows.Forms.Button cmdOpenOutFile;
		public System.Windows.Forms.Button cmdOpenInFile;
		public System.Windows.Forms.Button cmdHelp;
		public System.Windows.Forms.Button cmdBack;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.CheckBox chkZValue;
		public System.Windows.Forms.CheckBox chkMValue;
		public System.Windows.Forms.Label _Label3_2;
		public System.Windows.Forms.Label _Label3_0;
		public System.Windows.Forms.PictureBox Image2;
		public System.Windows.Forms.Label lblConvWays;
		public System.Windows.Forms.PictureBox Image1;
		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。
		//コード エディタは使用しないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateFeatureClass));
			this.Label1 = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.cmbInputFile = new System.Windows.Forms.ComboBox();
			this.cmdOpenOutFile = new System.Windows.Forms.Button();
			this.cmdOpenInFile = new System.Windows.Forms.Button();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.chkZValue = new System.Windows.Forms.CheckBox();
			this.chkMValue = new System.Windows.Forms.CheckBox();
			this._Label3_2 = new System.Windows.Forms.Label();
			this._Label3_0 = new System.Windows.Forms.Label();
			this.lblConvWays = new System.Windows.Forms.Label();
			this.Image2 = new System.Windows.Forms.PictureBox();
			this.Image1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.Image2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Image1).BeginInit();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.BackColor = System.Drawing.SystemColors.Info;
			this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Label1.Location = new System.Drawing.Point(45, 215);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(296, 50);
			this.Label1.TabIndex = 31;
			this.Label1.Text = "入力レイヤーの属性や空間情報をすべて継承したポイントもしくはポリライン、ポリゴン型の空のフィーチャクラスを作成します";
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
			this.txtOutputFile.TabIndex = 26;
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
			this.cmbInputFile.TabIndex = 25;
			this.cmbInputFile.SelectedIndexChanged += new System.EventHandler(this.cmbInputFile_SelectedIndexChanged);
			//
			//cmdOpenOutFile
			//
			this.cmdOpenOutFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenOutFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenOutFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenOutFile.Image = Properties.Resources.GenericOpen16;
			this.cmdOpenOutFile.Location = new System.Drawing.Point(329, 119);
			this.cmdOpenOutFile.Name = "cmdOpenOutFile";
			this.cmdOpenOutFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenOutFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenOutFile.TabIndex = 24;
			this.cmdOpenOutFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenOutFile.UseVisualStyleBackColor = false;
			this.cmdOpenOutFile.Click += new System.EventHandler(this.cmdOpenOutFile_Click);
			//
			//cmdOpenInFile
			//
			this.cmdOpenInFile.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpenInFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOpenInFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpenInFile.Image = Properties.Resources.GenericOpen16;
			this.cmdOpenInFile.Location = new System.Drawing.Point(329, 69);
			this.cmdOpenInFile.Name = "cmdOpenInFile";
			this.cmdOpenInFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpenInFile.Size = new System.Drawing.Size(28, 24);
			this.cmdOpenInFile.TabIndex = 23;
			this.cmdOpenInFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cmdOpenInFile.UseVisualStyleBackColor = false;
			this.cmdOpenInFile.Click += new System.EventHandler(this.cmdOpenInFile_Click);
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
			this.cmdHelp.TabIndex = 21;
			this.cmdHelp.Text = "使い方";
			this.cmdHelp.UseVisualStyleBackColor = false;
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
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
			this.cmdBack.TabIndex = 20;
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
			this.cmdNext.TabIndex = 19;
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
			this.cmdClose.TabIndex = 18;
			this.cmdClose.Text = "閉じる";
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			//
			//chkZValue
			//
			this.chkZValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkZValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkZValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkZValue.Location = new System.Drawing.Point(47, 144);
			this.chkZValue.Name = "chkZValue";
			this.chkZValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkZValue.Size = new System.Drawing.Size(87, 35);
			this.chkZValue.TabIndex = 17;
			this.chkZValue.Text = "Z値を設定";
			this.chkZValue.UseVisualStyleBackColor = false;
			//
			//chkMValue
			//
			this.chkMValue.BackColor = System.Drawing.SystemColors.Control;
			this.chkMValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMValue.Location = new System.Drawing.Point(135, 144);
			this.chkMValue.Name = "chkMValue";
			this.chkMValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMValue.Size = new System.Drawing.Size(97, 33);
			this.chkMValue.TabIndex = 16;
			this.chkMValue.Text = "M値を設定";
			this.chkMValue.UseVisualStyleBackColor = false;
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
			this._Label3_2.TabIndex = 28;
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
			this._Label3_0.TabIndex = 27;
			this._Label3_0.Text = "入力レイヤー：";
			//
			//lblConvWays
			//
			this.lblConvWays.AutoSize = true;
			this.lblConvWays.BackColor = System.Drawing.SystemColors.Control;
			this.lblConvWays.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvWays.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (128));
			this.lblConvWays.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblConvWays.Location = new System.Drawing.Point(7, 7);
			this.lblConvWays.Name = "lblConvWays";
			this.lblConvWays.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvWays.Size = new System.Drawing.Size(207, 16);
			this.lblConvWays.TabIndex = 22;
			this.lblConvWays.Text = "新規フィーチャクラスの作成";
			//
			//Image2
			//
			this.Image2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Image2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image2.Location = new System.Drawing.Point(7, 28);
			this.Image2.Name = "Image2";
			this.Image2.Size = new System.Drawing.Size(407, 274);
			this.Image2.TabIndex = 29;
			this.Image2.TabStop = false;
			//
			//Image1
			//
			this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Image1.Image = (System.Drawing.Image) resources.GetObject("Image1.Image");
			this.Image1.Location = new System.Drawing.Point(238, 126);
			this.Image1.Name = "Image1";
			this.Image1.Size = new System.Drawing.Size(173, 173);
			this.Image1.TabIndex = 30;
			this.Image1.TabStop = false;
			//
			//frmCreateFeatureClass
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtOutputFile);
			this.Controls.Add(this.cmbInputFile);
			this.Controls.Add(this.cmdOpenOutFile);
			this.Controls.Add(this.cmdOpenInFile);
			this.Controls.Add(this.cmdHelp);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.chkZValue);
			this.Controls.Add(this.chkMValue);
			this.Controls.Add(this._Label3_2);
			this.Controls.Add(this._Label3_0);
			this.Controls.Add(this.Image2);
			this.Controls.Add(this.lblConvWays);
			this.Controls.Add(this.Image1);
			this.Location = new System.Drawing.Point(3, 22);
			this.Name = "frmCreateFeatureClass";
			this.Size = new System.Drawing.Size(421, 355);
			this.Load += new System.EventHandler(this.frmCreateFeatureClass_Load);
			((System.ComponentModel.ISupportInitialize)this.Image2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Image1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion
	}
}
