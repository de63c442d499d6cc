using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GeometryConverter1050.frm
{

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class frmMain : System.Windows.Forms.UserControl
    {

        //UserControl は dispose をオーバーライドしてコンポーネント一覧をクリーンアップします。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this._Label1_2 = new System.Windows.Forms.Label();
            this._Label2_21 = new System.Windows.Forms.Label();
            this._Label2_9 = new System.Windows.Forms.Label();
            this._Label2_22 = new System.Windows.Forms.Label();
            this._Label1_1 = new System.Windows.Forms.Label();
            this._Label2_16 = new System.Windows.Forms.Label();
            this._Label2_31 = new System.Windows.Forms.Label();
            this._Label2_4 = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.cmdLineConnect = new System.Windows.Forms.Button();
            this.cmdSmooth = new System.Windows.Forms.Button();
            this.cmdSelectLine2Polygon = new System.Windows.Forms.Button();
            this.Label8 = new System.Windows.Forms.Label();
            this._Label2_19 = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.cmdCreateVoronoi = new System.Windows.Forms.Button();
            this.cmdPointScatter = new System.Windows.Forms.Button();
            this.cmdCreateDelaunay = new System.Windows.Forms.Button();
            this.cmdSelectPoint2Line = new System.Windows.Forms.Button();
            this.cmdPointConvexfull = new System.Windows.Forms.Button();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.cmdDeleteOverlap = new System.Windows.Forms.Button();
            this.cmdShapeShift = new System.Windows.Forms.Button();
            this.cmdCreateSpider2 = new System.Windows.Forms.Button();
            this.cmdCreatePoint = new System.Windows.Forms.Button();
            this._cmdCreateLine_2 = new System.Windows.Forms.Button();
            this._cmdCreatePolygon_3 = new System.Windows.Forms.Button();
            this.cmdChangeProject = new System.Windows.Forms.Button();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this._Label2_27 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this._Label2_12 = new System.Windows.Forms.Label();
            this._Label2_11 = new System.Windows.Forms.Label();
            this._Label2_10 = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.cmdPolygonSmooth = new System.Windows.Forms.Button();
            this.cmdPolygonGeneralize = new System.Windows.Forms.Button();
            this.cmdPolygonIntersect = new System.Windows.Forms.Button();
            this.cmdSelectPolygon2Line = new System.Windows.Forms.Button();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this._Label2_26 = new System.Windows.Forms.Label();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.Label10 = new System.Windows.Forms.Label();
            this.SSTab1 = new System.Windows.Forms.TabControl();
            this._SSTab1_TabPage0 = new System.Windows.Forms.TabPage();
            this.cmdCrossTabulation = new System.Windows.Forms.Button();
            this.cmdPolygon2PointVertex = new System.Windows.Forms.Button();
            this.cmdPolygonSplit = new System.Windows.Forms.Button();
            this.cmdPolygonBuffer = new System.Windows.Forms.Button();
            this.cmdPolygonProp = new System.Windows.Forms.Button();
            this.cmdErase = new System.Windows.Forms.Button();
            this.cmdRemoveInnerPolygon = new System.Windows.Forms.Button();
            this.cmdPolygon2LabelPoint = new System.Windows.Forms.Button();
            this.cmdPolygon2CenterPoint = new System.Windows.Forms.Button();
            this._Label2_30 = new System.Windows.Forms.Label();
            this._Label2_6 = new System.Windows.Forms.Label();
            this._Label2_28 = new System.Windows.Forms.Label();
            this._Label2_5 = new System.Windows.Forms.Label();
            this._Label2_25 = new System.Windows.Forms.Label();
            this._Label2_0 = new System.Windows.Forms.Label();
            this._Label2_23 = new System.Windows.Forms.Label();
            this._Label2_20 = new System.Windows.Forms.Label();
            this._SSTab1_TabPage1 = new System.Windows.Forms.TabPage();
            this.cmdLineSplit = new System.Windows.Forms.Button();
            this.cmdSelectLine2PointVertex = new System.Windows.Forms.Button();
            this.cmdCrossPoint = new System.Windows.Forms.Button();
            this.cmdLine2FromToPoint = new System.Windows.Forms.Button();
            this.cmdLine2MiddlePoint = new System.Windows.Forms.Button();
            this.cmdSelectLine2Polygon2 = new System.Windows.Forms.Button();
            this._Label2_18 = new System.Windows.Forms.Label();
            this._Label2_17 = new System.Windows.Forms.Label();
            this._Label2_8 = new System.Windows.Forms.Label();
            this._Label2_7 = new System.Windows.Forms.Label();
            this._Label1_0 = new System.Windows.Forms.Label();
            this._Label2_1 = new System.Windows.Forms.Label();
            this._SSTab1_TabPage2 = new System.Windows.Forms.TabPage();
            this.cmdCreateSpider = new System.Windows.Forms.Button();
            this.cmdSelectPoint2Polygon = new System.Windows.Forms.Button();
            this._Label2_13 = new System.Windows.Forms.Label();
            this._Label2_3 = new System.Windows.Forms.Label();
            this._SSTab1_TabPage3 = new System.Windows.Forms.TabPage();
            this.cmdChengeFeilds = new System.Windows.Forms.Button();
            this._Label2_15 = new System.Windows.Forms.Label();
            this.TabPage2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.TabPage4.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.SSTab1.SuspendLayout();
            this._SSTab1_TabPage0.SuspendLayout();
            this._SSTab1_TabPage1.SuspendLayout();
            this._SSTab1_TabPage2.SuspendLayout();
            this._SSTab1_TabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Label1_2
            // 
            this._Label1_2.AutoSize = true;
            this._Label1_2.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label1_2.Location = new System.Drawing.Point(37, 25);
            this._Label1_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label1_2.Name = "_Label1_2";
            this._Label1_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_2.Size = new System.Drawing.Size(77, 15);
            this._Label1_2.TabIndex = 28;
            this._Label1_2.Text = "スムージング";
            this._Label1_2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_21
            // 
            this._Label2_21.AutoSize = true;
            this._Label2_21.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_21.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_21.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_21.Location = new System.Drawing.Point(400, 24);
            this._Label2_21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_21.Name = "_Label2_21";
            this._Label2_21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_21.Size = new System.Drawing.Size(91, 15);
            this._Label2_21.TabIndex = 46;
            this._Label2_21.Text = "ﾄﾞﾛｰﾈ三角形";
            this._Label2_21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_9
            // 
            this._Label2_9.AutoSize = true;
            this._Label2_9.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_9.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_9.Location = new System.Drawing.Point(232, 24);
            this._Label2_9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_9.Name = "_Label2_9";
            this._Label2_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_9.Size = new System.Drawing.Size(78, 15);
            this._Label2_9.TabIndex = 26;
            this._Label2_9.Text = "凸包を作成";
            this._Label2_9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_22
            // 
            this._Label2_22.AutoSize = true;
            this._Label2_22.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_22.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_22.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_22.Location = new System.Drawing.Point(56, 126);
            this._Label2_22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_22.Name = "_Label2_22";
            this._Label2_22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_22.Size = new System.Drawing.Size(66, 15);
            this._Label2_22.TabIndex = 48;
            this._Label2_22.Text = "ボロノイ図";
            this._Label2_22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label1_1
            // 
            this._Label1_1.AutoSize = true;
            this._Label1_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label1_1.Location = new System.Drawing.Point(219, 25);
            this._Label1_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label1_1.Name = "_Label1_1";
            this._Label1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_1.Size = new System.Drawing.Size(86, 15);
            this._Label1_1.TabIndex = 24;
            this._Label1_1.Text = "頂点を間引く";
            this._Label1_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_16
            // 
            this._Label2_16.AutoSize = true;
            this._Label2_16.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_16.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_16.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_16.Location = new System.Drawing.Point(213, 26);
            this._Label2_16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_16.Name = "_Label2_16";
            this._Label2_16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_16.Size = new System.Drawing.Size(91, 15);
            this._Label2_16.TabIndex = 37;
            this._Label2_16.Text = "枠線からライン";
            this._Label2_16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_31
            // 
            this._Label2_31.AutoSize = true;
            this._Label2_31.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_31.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_31.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_31.Location = new System.Drawing.Point(212, 126);
            this._Label2_31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_31.Name = "_Label2_31";
            this._Label2_31.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_31.Size = new System.Drawing.Size(116, 15);
            this._Label2_31.TabIndex = 68;
            this._Label2_31.Text = "重複した点を分散";
            this._Label2_31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_4
            // 
            this._Label2_4.AutoSize = true;
            this._Label2_4.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_4.Location = new System.Drawing.Point(43, 24);
            this._Label2_4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_4.Name = "_Label2_4";
            this._Label2_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_4.Size = new System.Drawing.Size(81, 15);
            this._Label2_4.TabIndex = 14;
            this._Label2_4.Text = "ラインに変換";
            this._Label2_4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdHelp
            // 
            this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHelp.Location = new System.Drawing.Point(140, 394);
            this.cmdHelp.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHelp.Size = new System.Drawing.Size(76, 31);
            this.cmdHelp.TabIndex = 73;
            this.cmdHelp.Text = "使い方";
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.cmdLineConnect);
            this.TabPage2.Controls.Add(this.cmdSmooth);
            this.TabPage2.Controls.Add(this.cmdSelectLine2Polygon);
            this.TabPage2.Controls.Add(this.Label8);
            this.TabPage2.Controls.Add(this._Label1_2);
            this.TabPage2.Controls.Add(this._Label1_1);
            this.TabPage2.Controls.Add(this._Label2_19);
            this.TabPage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(541, 343);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "ポリライン";
            // 
            // cmdLineConnect
            // 
            this.cmdLineConnect.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLineConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLineConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLineConnect.Image = ((System.Drawing.Image)(resources.GetObject("cmdLineConnect.Image")));
            this.cmdLineConnect.Location = new System.Drawing.Point(183, 44);
            this.cmdLineConnect.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLineConnect.Name = "cmdLineConnect";
            this.cmdLineConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLineConnect.Size = new System.Drawing.Size(160, 50);
            this.cmdLineConnect.TabIndex = 23;
            this.cmdLineConnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdLineConnect.UseVisualStyleBackColor = false;
            this.cmdLineConnect.Click += new System.EventHandler(this.cmdLineConnect_Click);
            // 
            // cmdSmooth
            // 
            this.cmdSmooth.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSmooth.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSmooth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSmooth.Image = ((System.Drawing.Image)(resources.GetObject("cmdSmooth.Image")));
            this.cmdSmooth.Location = new System.Drawing.Point(5, 44);
            this.cmdSmooth.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSmooth.Name = "cmdSmooth";
            this.cmdSmooth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSmooth.Size = new System.Drawing.Size(160, 50);
            this.cmdSmooth.TabIndex = 27;
            this.cmdSmooth.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSmooth.UseVisualStyleBackColor = false;
            this.cmdSmooth.Click += new System.EventHandler(this.cmdSmooth_Click);
            // 
            // cmdSelectLine2Polygon
            // 
            this.cmdSelectLine2Polygon.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectLine2Polygon.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectLine2Polygon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectLine2Polygon.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectLine2Polygon.Image")));
            this.cmdSelectLine2Polygon.Location = new System.Drawing.Point(360, 44);
            this.cmdSelectLine2Polygon.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectLine2Polygon.Name = "cmdSelectLine2Polygon";
            this.cmdSelectLine2Polygon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectLine2Polygon.Size = new System.Drawing.Size(160, 50);
            this.cmdSelectLine2Polygon.TabIndex = 42;
            this.cmdSelectLine2Polygon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSelectLine2Polygon.UseVisualStyleBackColor = false;
            this.cmdSelectLine2Polygon.Click += new System.EventHandler(this.cmdSelectLine2Polygon_Click);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(24, 126);
            this.Label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.Size = new System.Drawing.Size(133, 15);
            this.Label8.TabIndex = 29;
            this.Label8.Text = "重複したラインを消去";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Label8.Visible = false;
            // 
            // _Label2_19
            // 
            this._Label2_19.AutoSize = true;
            this._Label2_19.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_19.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_19.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_19.Location = new System.Drawing.Point(369, 25);
            this._Label2_19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_19.Name = "_Label2_19";
            this._Label2_19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_19.Size = new System.Drawing.Size(146, 15);
            this._Label2_19.TabIndex = 41;
            this._Label2_19.Text = "任意の間隔からポイント";
            this._Label2_19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(28, 394);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(4);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(76, 31);
            this.cmdClose.TabIndex = 72;
            this.cmdClose.Text = "閉じる";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.cmdCreateVoronoi);
            this.TabPage3.Controls.Add(this.cmdPointScatter);
            this.TabPage3.Controls.Add(this.cmdCreateDelaunay);
            this.TabPage3.Controls.Add(this.cmdSelectPoint2Line);
            this.TabPage3.Controls.Add(this.cmdPointConvexfull);
            this.TabPage3.Controls.Add(this._Label2_22);
            this.TabPage3.Controls.Add(this._Label2_21);
            this.TabPage3.Controls.Add(this._Label2_9);
            this.TabPage3.Controls.Add(this._Label2_31);
            this.TabPage3.Controls.Add(this._Label2_4);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Size = new System.Drawing.Size(541, 343);
            this.TabPage3.TabIndex = 2;
            this.TabPage3.Text = "ポイント";
            // 
            // cmdCreateVoronoi
            // 
            this.cmdCreateVoronoi.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCreateVoronoi.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCreateVoronoi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCreateVoronoi.Image = ((System.Drawing.Image)(resources.GetObject("cmdCreateVoronoi.Image")));
            this.cmdCreateVoronoi.Location = new System.Drawing.Point(9, 145);
            this.cmdCreateVoronoi.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateVoronoi.Name = "cmdCreateVoronoi";
            this.cmdCreateVoronoi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCreateVoronoi.Size = new System.Drawing.Size(160, 50);
            this.cmdCreateVoronoi.TabIndex = 54;
            this.cmdCreateVoronoi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCreateVoronoi.UseVisualStyleBackColor = false;
            this.cmdCreateVoronoi.Click += new System.EventHandler(this.cmdCreateVoronoi_Click);
            // 
            // cmdPointScatter
            // 
            this.cmdPointScatter.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPointScatter.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPointScatter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPointScatter.Image = ((System.Drawing.Image)(resources.GetObject("cmdPointScatter.Image")));
            this.cmdPointScatter.Location = new System.Drawing.Point(192, 145);
            this.cmdPointScatter.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPointScatter.Name = "cmdPointScatter";
            this.cmdPointScatter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPointScatter.Size = new System.Drawing.Size(160, 50);
            this.cmdPointScatter.TabIndex = 67;
            this.cmdPointScatter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPointScatter.UseVisualStyleBackColor = false;
            this.cmdPointScatter.Click += new System.EventHandler(this.cmdPointScatter_Click);
            // 
            // cmdCreateDelaunay
            // 
            this.cmdCreateDelaunay.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCreateDelaunay.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCreateDelaunay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCreateDelaunay.Image = ((System.Drawing.Image)(resources.GetObject("cmdCreateDelaunay.Image")));
            this.cmdCreateDelaunay.Location = new System.Drawing.Point(369, 44);
            this.cmdCreateDelaunay.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateDelaunay.Name = "cmdCreateDelaunay";
            this.cmdCreateDelaunay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCreateDelaunay.Size = new System.Drawing.Size(160, 50);
            this.cmdCreateDelaunay.TabIndex = 47;
            this.cmdCreateDelaunay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCreateDelaunay.UseVisualStyleBackColor = false;
            this.cmdCreateDelaunay.Click += new System.EventHandler(this.cmdCreateDelaunay_Click);
            // 
            // cmdSelectPoint2Line
            // 
            this.cmdSelectPoint2Line.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectPoint2Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectPoint2Line.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectPoint2Line.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectPoint2Line.Image")));
            this.cmdSelectPoint2Line.Location = new System.Drawing.Point(9, 44);
            this.cmdSelectPoint2Line.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectPoint2Line.Name = "cmdSelectPoint2Line";
            this.cmdSelectPoint2Line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectPoint2Line.Size = new System.Drawing.Size(160, 50);
            this.cmdSelectPoint2Line.TabIndex = 13;
            this.cmdSelectPoint2Line.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSelectPoint2Line.UseVisualStyleBackColor = false;
            this.cmdSelectPoint2Line.Click += new System.EventHandler(this.cmdSelectPoint2Line_Click);
            // 
            // cmdPointConvexfull
            // 
            this.cmdPointConvexfull.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPointConvexfull.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPointConvexfull.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPointConvexfull.Image = ((System.Drawing.Image)(resources.GetObject("cmdPointConvexfull.Image")));
            this.cmdPointConvexfull.Location = new System.Drawing.Point(192, 44);
            this.cmdPointConvexfull.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPointConvexfull.Name = "cmdPointConvexfull";
            this.cmdPointConvexfull.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPointConvexfull.Size = new System.Drawing.Size(160, 50);
            this.cmdPointConvexfull.TabIndex = 25;
            this.cmdPointConvexfull.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPointConvexfull.UseVisualStyleBackColor = false;
            this.cmdPointConvexfull.Click += new System.EventHandler(this.cmdPointConvexfull_Click);
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.cmdDeleteOverlap);
            this.TabPage4.Controls.Add(this.cmdShapeShift);
            this.TabPage4.Controls.Add(this.cmdCreateSpider2);
            this.TabPage4.Controls.Add(this.cmdCreatePoint);
            this.TabPage4.Controls.Add(this._cmdCreateLine_2);
            this.TabPage4.Controls.Add(this._cmdCreatePolygon_3);
            this.TabPage4.Controls.Add(this.cmdChangeProject);
            this.TabPage4.Controls.Add(this.Label5);
            this.TabPage4.Controls.Add(this.Label11);
            this.TabPage4.Controls.Add(this.Label4);
            this.TabPage4.Controls.Add(this._Label2_27);
            this.TabPage4.Controls.Add(this.Label3);
            this.TabPage4.Controls.Add(this._Label2_12);
            this.TabPage4.Controls.Add(this._Label2_11);
            this.TabPage4.Controls.Add(this._Label2_10);
            this.TabPage4.Location = new System.Drawing.Point(4, 22);
            this.TabPage4.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Size = new System.Drawing.Size(541, 343);
            this.TabPage4.TabIndex = 3;
            this.TabPage4.Text = "その他";
            // 
            // cmdDeleteOverlap
            // 
            this.cmdDeleteOverlap.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDeleteOverlap.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDeleteOverlap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDeleteOverlap.Image = ((System.Drawing.Image)(resources.GetObject("cmdDeleteOverlap.Image")));
            this.cmdDeleteOverlap.Location = new System.Drawing.Point(365, 145);
            this.cmdDeleteOverlap.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDeleteOverlap.Name = "cmdDeleteOverlap";
            this.cmdDeleteOverlap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDeleteOverlap.Size = new System.Drawing.Size(160, 50);
            this.cmdDeleteOverlap.TabIndex = 73;
            this.cmdDeleteOverlap.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDeleteOverlap.UseVisualStyleBackColor = false;
            this.cmdDeleteOverlap.Click += new System.EventHandler(this.cmdDeleteOverlap_Click);
            // 
            // cmdShapeShift
            // 
            this.cmdShapeShift.BackColor = System.Drawing.SystemColors.Control;
            this.cmdShapeShift.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdShapeShift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdShapeShift.Image = ((System.Drawing.Image)(resources.GetObject("cmdShapeShift.Image")));
            this.cmdShapeShift.Location = new System.Drawing.Point(189, 145);
            this.cmdShapeShift.Margin = new System.Windows.Forms.Padding(4);
            this.cmdShapeShift.Name = "cmdShapeShift";
            this.cmdShapeShift.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdShapeShift.Size = new System.Drawing.Size(160, 50);
            this.cmdShapeShift.TabIndex = 71;
            this.cmdShapeShift.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdShapeShift.UseVisualStyleBackColor = false;
            this.cmdShapeShift.Click += new System.EventHandler(this.cmdShapeShift_Click);
            // 
            // cmdCreateSpider2
            // 
            this.cmdCreateSpider2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCreateSpider2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCreateSpider2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCreateSpider2.Image = ((System.Drawing.Image)(resources.GetObject("cmdCreateSpider2.Image")));
            this.cmdCreateSpider2.Location = new System.Drawing.Point(5, 246);
            this.cmdCreateSpider2.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateSpider2.Name = "cmdCreateSpider2";
            this.cmdCreateSpider2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCreateSpider2.Size = new System.Drawing.Size(160, 50);
            this.cmdCreateSpider2.TabIndex = 69;
            this.cmdCreateSpider2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCreateSpider2.UseVisualStyleBackColor = false;
            this.cmdCreateSpider2.Click += new System.EventHandler(this.cmdCreateSpider2_Click);
            // 
            // cmdCreatePoint
            // 
            this.cmdCreatePoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCreatePoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCreatePoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCreatePoint.Image = ((System.Drawing.Image)(resources.GetObject("cmdCreatePoint.Image")));
            this.cmdCreatePoint.Location = new System.Drawing.Point(5, 44);
            this.cmdCreatePoint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreatePoint.Name = "cmdCreatePoint";
            this.cmdCreatePoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCreatePoint.Size = new System.Drawing.Size(160, 50);
            this.cmdCreatePoint.TabIndex = 29;
            this.cmdCreatePoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCreatePoint.UseVisualStyleBackColor = false;
            this.cmdCreatePoint.Click += new System.EventHandler(this._cmdCreatePoint_1_Click);
            // 
            // _cmdCreateLine_2
            // 
            this._cmdCreateLine_2.BackColor = System.Drawing.SystemColors.Control;
            this._cmdCreateLine_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdCreateLine_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cmdCreateLine_2.Image = ((System.Drawing.Image)(resources.GetObject("_cmdCreateLine_2.Image")));
            this._cmdCreateLine_2.Location = new System.Drawing.Point(188, 44);
            this._cmdCreateLine_2.Margin = new System.Windows.Forms.Padding(4);
            this._cmdCreateLine_2.Name = "_cmdCreateLine_2";
            this._cmdCreateLine_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdCreateLine_2.Size = new System.Drawing.Size(160, 50);
            this._cmdCreateLine_2.TabIndex = 30;
            this._cmdCreateLine_2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._cmdCreateLine_2.UseVisualStyleBackColor = false;
            this._cmdCreateLine_2.Click += new System.EventHandler(this._cmdCreateLine_2_Click);
            // 
            // _cmdCreatePolygon_3
            // 
            this._cmdCreatePolygon_3.BackColor = System.Drawing.SystemColors.Control;
            this._cmdCreatePolygon_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdCreatePolygon_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._cmdCreatePolygon_3.Image = ((System.Drawing.Image)(resources.GetObject("_cmdCreatePolygon_3.Image")));
            this._cmdCreatePolygon_3.Location = new System.Drawing.Point(365, 44);
            this._cmdCreatePolygon_3.Margin = new System.Windows.Forms.Padding(4);
            this._cmdCreatePolygon_3.Name = "_cmdCreatePolygon_3";
            this._cmdCreatePolygon_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdCreatePolygon_3.Size = new System.Drawing.Size(160, 50);
            this._cmdCreatePolygon_3.TabIndex = 31;
            this._cmdCreatePolygon_3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._cmdCreatePolygon_3.UseVisualStyleBackColor = false;
            this._cmdCreatePolygon_3.Click += new System.EventHandler(this._cmdCreatePolygon_3_Click);
            // 
            // cmdChangeProject
            // 
            this.cmdChangeProject.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChangeProject.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChangeProject.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChangeProject.Image = ((System.Drawing.Image)(resources.GetObject("cmdChangeProject.Image")));
            this.cmdChangeProject.Location = new System.Drawing.Point(5, 145);
            this.cmdChangeProject.Margin = new System.Windows.Forms.Padding(4);
            this.cmdChangeProject.Name = "cmdChangeProject";
            this.cmdChangeProject.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChangeProject.Size = new System.Drawing.Size(160, 50);
            this.cmdChangeProject.TabIndex = 58;
            this.cmdChangeProject.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdChangeProject.UseVisualStyleBackColor = false;
            this.cmdChangeProject.Click += new System.EventHandler(this.cmdChangeProject_Click);
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(16, 228);
            this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(131, 15);
            this.Label5.TabIndex = 71;
            this.Label5.Text = "マルチスパイダーグラフ";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(395, 126);
            this.Label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label11.Name = "Label11";
            this.Label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label11.Size = new System.Drawing.Size(87, 15);
            this.Label11.TabIndex = 72;
            this.Label11.Text = "マルチイレース";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(292, 300);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(131, 15);
            this.Label4.TabIndex = 70;
            this.Label4.Text = "ジオメトリ情報を出力";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Label4.Visible = false;
            // 
            // _Label2_27
            // 
            this._Label2_27.AutoSize = true;
            this._Label2_27.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_27.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_27.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_27.Location = new System.Drawing.Point(25, 126);
            this._Label2_27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_27.Name = "_Label2_27";
            this._Label2_27.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_27.Size = new System.Drawing.Size(111, 15);
            this._Label2_27.TabIndex = 59;
            this._Label2_27.Text = "空間情報をコピー";
            this._Label2_27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(231, 126);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(67, 15);
            this.Label3.TabIndex = 69;
            this.Label3.Text = "相対移動";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_12
            // 
            this._Label2_12.AutoSize = true;
            this._Label2_12.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_12.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_12.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_12.Location = new System.Drawing.Point(383, 25);
            this._Label2_12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_12.Name = "_Label2_12";
            this._Label2_12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_12.Size = new System.Drawing.Size(122, 15);
            this._Label2_12.TabIndex = 34;
            this._Label2_12.Text = "ポリゴンを新規作成";
            this._Label2_12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_11
            // 
            this._Label2_11.AutoSize = true;
            this._Label2_11.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_11.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_11.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_11.Location = new System.Drawing.Point(199, 25);
            this._Label2_11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_11.Name = "_Label2_11";
            this._Label2_11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_11.Size = new System.Drawing.Size(110, 15);
            this._Label2_11.TabIndex = 33;
            this._Label2_11.Text = "ラインを新規作成";
            this._Label2_11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_10
            // 
            this._Label2_10.AutoSize = true;
            this._Label2_10.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_10.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_10.Location = new System.Drawing.Point(16, 25);
            this._Label2_10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_10.Name = "_Label2_10";
            this._Label2_10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_10.Size = new System.Drawing.Size(123, 15);
            this._Label2_10.TabIndex = 32;
            this._Label2_10.Text = "ポイントを新規作成";
            this._Label2_10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.cmdPolygonSmooth);
            this.TabPage1.Controls.Add(this.cmdPolygonGeneralize);
            this.TabPage1.Controls.Add(this.cmdPolygonIntersect);
            this.TabPage1.Controls.Add(this.cmdSelectPolygon2Line);
            this.TabPage1.Controls.Add(this.Label9);
            this.TabPage1.Controls.Add(this.Label7);
            this.TabPage1.Controls.Add(this.Label6);
            this.TabPage1.Controls.Add(this._Label2_26);
            this.TabPage1.Controls.Add(this._Label2_16);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(541, 343);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "ポリゴン";
            // 
            // cmdPolygonSmooth
            // 
            this.cmdPolygonSmooth.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygonSmooth.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygonSmooth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygonSmooth.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygonSmooth.Image")));
            this.cmdPolygonSmooth.Location = new System.Drawing.Point(5, 144);
            this.cmdPolygonSmooth.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygonSmooth.Name = "cmdPolygonSmooth";
            this.cmdPolygonSmooth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygonSmooth.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygonSmooth.TabIndex = 68;
            this.cmdPolygonSmooth.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygonSmooth.UseVisualStyleBackColor = false;
            this.cmdPolygonSmooth.Click += new System.EventHandler(this.cmdPolygonSmooth_Click);
            // 
            // cmdPolygonGeneralize
            // 
            this.cmdPolygonGeneralize.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygonGeneralize.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygonGeneralize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygonGeneralize.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygonGeneralize.Image")));
            this.cmdPolygonGeneralize.Location = new System.Drawing.Point(357, 44);
            this.cmdPolygonGeneralize.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygonGeneralize.Name = "cmdPolygonGeneralize";
            this.cmdPolygonGeneralize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygonGeneralize.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygonGeneralize.TabIndex = 66;
            this.cmdPolygonGeneralize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygonGeneralize.UseVisualStyleBackColor = false;
            this.cmdPolygonGeneralize.Click += new System.EventHandler(this.cmdPolygonGeneralize_Click);
            // 
            // cmdPolygonIntersect
            // 
            this.cmdPolygonIntersect.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygonIntersect.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygonIntersect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygonIntersect.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygonIntersect.Image")));
            this.cmdPolygonIntersect.Location = new System.Drawing.Point(4, 45);
            this.cmdPolygonIntersect.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygonIntersect.Name = "cmdPolygonIntersect";
            this.cmdPolygonIntersect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygonIntersect.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygonIntersect.TabIndex = 64;
            this.cmdPolygonIntersect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygonIntersect.UseVisualStyleBackColor = false;
            this.cmdPolygonIntersect.Click += new System.EventHandler(this.cmdPolygonIntersect_Click);
            // 
            // cmdSelectPolygon2Line
            // 
            this.cmdSelectPolygon2Line.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectPolygon2Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectPolygon2Line.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectPolygon2Line.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectPolygon2Line.Image")));
            this.cmdSelectPolygon2Line.Location = new System.Drawing.Point(181, 44);
            this.cmdSelectPolygon2Line.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectPolygon2Line.Name = "cmdSelectPolygon2Line";
            this.cmdSelectPolygon2Line.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectPolygon2Line.Size = new System.Drawing.Size(160, 51);
            this.cmdSelectPolygon2Line.TabIndex = 5;
            this.cmdSelectPolygon2Line.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSelectPolygon2Line.UseVisualStyleBackColor = false;
            this.cmdSelectPolygon2Line.Click += new System.EventHandler(this.cmdSelectPolygon2Line_Click);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(12, 232);
            this.Label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(145, 15);
            this.Label9.TabIndex = 70;
            this.Label9.Text = "重複したポリゴンを消去";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Label9.Visible = false;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Location = new System.Drawing.Point(39, 125);
            this.Label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(77, 15);
            this.Label7.TabIndex = 69;
            this.Label7.Text = "スムージング";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(392, 25);
            this.Label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label6.Name = "Label6";
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.Size = new System.Drawing.Size(86, 15);
            this.Label6.TabIndex = 67;
            this.Label6.Text = "頂点を間引く";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_26
            // 
            this._Label2_26.AutoSize = true;
            this._Label2_26.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_26.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_26.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_26.Location = new System.Drawing.Point(23, 25);
            this._Label2_26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_26.Name = "_Label2_26";
            this._Label2_26.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_26.Size = new System.Drawing.Size(117, 15);
            this._Label2_26.TabIndex = 65;
            this._Label2_26.Text = "重なる領域を抽出";
            this._Label2_26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Controls.Add(this.TabPage4);
            this.TabControl1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TabControl1.ItemSize = new System.Drawing.Size(42, 18);
            this.TabControl1.Location = new System.Drawing.Point(580, 8);
            this.TabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(549, 369);
            this.TabControl1.TabIndex = 75;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(404, 228);
            this.Label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label10.Name = "Label10";
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.Size = new System.Drawing.Size(69, 15);
            this.Label10.TabIndex = 68;
            this.Label10.Text = "クロス集計";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Label10.Visible = false;
            // 
            // SSTab1
            // 
            this.SSTab1.Controls.Add(this._SSTab1_TabPage0);
            this.SSTab1.Controls.Add(this._SSTab1_TabPage1);
            this.SSTab1.Controls.Add(this._SSTab1_TabPage2);
            this.SSTab1.Controls.Add(this._SSTab1_TabPage3);
            this.SSTab1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SSTab1.ItemSize = new System.Drawing.Size(42, 18);
            this.SSTab1.Location = new System.Drawing.Point(5, 8);
            this.SSTab1.Margin = new System.Windows.Forms.Padding(4);
            this.SSTab1.Name = "SSTab1";
            this.SSTab1.SelectedIndex = 0;
            this.SSTab1.Size = new System.Drawing.Size(549, 369);
            this.SSTab1.TabIndex = 74;
            this.SSTab1.Selected += new System.Windows.Forms.TabControlEventHandler(this.SSTab1_Selected);
            // 
            // _SSTab1_TabPage0
            // 
            this._SSTab1_TabPage0.Controls.Add(this.cmdCrossTabulation);
            this._SSTab1_TabPage0.Controls.Add(this.Label10);
            this._SSTab1_TabPage0.Controls.Add(this.cmdPolygon2PointVertex);
            this._SSTab1_TabPage0.Controls.Add(this.cmdPolygonSplit);
            this._SSTab1_TabPage0.Controls.Add(this.cmdPolygonBuffer);
            this._SSTab1_TabPage0.Controls.Add(this.cmdPolygonProp);
            this._SSTab1_TabPage0.Controls.Add(this.cmdErase);
            this._SSTab1_TabPage0.Controls.Add(this.cmdRemoveInnerPolygon);
            this._SSTab1_TabPage0.Controls.Add(this.cmdPolygon2LabelPoint);
            this._SSTab1_TabPage0.Controls.Add(this.cmdPolygon2CenterPoint);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_30);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_6);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_28);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_5);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_25);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_0);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_23);
            this._SSTab1_TabPage0.Controls.Add(this._Label2_20);
            this._SSTab1_TabPage0.Location = new System.Drawing.Point(4, 22);
            this._SSTab1_TabPage0.Margin = new System.Windows.Forms.Padding(4);
            this._SSTab1_TabPage0.Name = "_SSTab1_TabPage0";
            this._SSTab1_TabPage0.Size = new System.Drawing.Size(541, 343);
            this._SSTab1_TabPage0.TabIndex = 0;
            this._SSTab1_TabPage0.Text = "ポリゴン";
            // 
            // cmdCrossTabulation
            // 
            this.cmdCrossTabulation.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCrossTabulation.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCrossTabulation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCrossTabulation.Image = ((System.Drawing.Image)(resources.GetObject("cmdCrossTabulation.Image")));
            this.cmdCrossTabulation.Location = new System.Drawing.Point(367, 246);
            this.cmdCrossTabulation.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCrossTabulation.Name = "cmdCrossTabulation";
            this.cmdCrossTabulation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCrossTabulation.Size = new System.Drawing.Size(160, 50);
            this.cmdCrossTabulation.TabIndex = 67;
            this.cmdCrossTabulation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCrossTabulation.UseVisualStyleBackColor = false;
            this.cmdCrossTabulation.Visible = false;
            this.cmdCrossTabulation.Click += new System.EventHandler(this.cmdCrossTabulation_Click);
            // 
            // cmdPolygon2PointVertex
            // 
            this.cmdPolygon2PointVertex.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygon2PointVertex.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygon2PointVertex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygon2PointVertex.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygon2PointVertex.Image")));
            this.cmdPolygon2PointVertex.Location = new System.Drawing.Point(12, 44);
            this.cmdPolygon2PointVertex.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygon2PointVertex.Name = "cmdPolygon2PointVertex";
            this.cmdPolygon2PointVertex.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygon2PointVertex.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygon2PointVertex.TabIndex = 3;
            this.cmdPolygon2PointVertex.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygon2PointVertex.UseVisualStyleBackColor = false;
            this.cmdPolygon2PointVertex.Click += new System.EventHandler(this.cmdPolygon2PointVertex_Click);
            // 
            // cmdPolygonSplit
            // 
            this.cmdPolygonSplit.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygonSplit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygonSplit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygonSplit.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygonSplit.Image")));
            this.cmdPolygonSplit.Location = new System.Drawing.Point(12, 145);
            this.cmdPolygonSplit.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygonSplit.Name = "cmdPolygonSplit";
            this.cmdPolygonSplit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygonSplit.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygonSplit.TabIndex = 45;
            this.cmdPolygonSplit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygonSplit.UseVisualStyleBackColor = false;
            this.cmdPolygonSplit.Click += new System.EventHandler(this.cmdPolygonSplit_Click);
            // 
            // cmdPolygonBuffer
            // 
            this.cmdPolygonBuffer.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygonBuffer.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygonBuffer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygonBuffer.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygonBuffer.Image")));
            this.cmdPolygonBuffer.Location = new System.Drawing.Point(189, 246);
            this.cmdPolygonBuffer.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygonBuffer.Name = "cmdPolygonBuffer";
            this.cmdPolygonBuffer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygonBuffer.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygonBuffer.TabIndex = 60;
            this.cmdPolygonBuffer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygonBuffer.UseVisualStyleBackColor = false;
            this.cmdPolygonBuffer.Click += new System.EventHandler(this.cmdPolygonBuffer_Click);
            // 
            // cmdPolygonProp
            // 
            this.cmdPolygonProp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygonProp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygonProp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygonProp.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygonProp.Image")));
            this.cmdPolygonProp.Location = new System.Drawing.Point(12, 246);
            this.cmdPolygonProp.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygonProp.Name = "cmdPolygonProp";
            this.cmdPolygonProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygonProp.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygonProp.TabIndex = 62;
            this.cmdPolygonProp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygonProp.UseVisualStyleBackColor = false;
            this.cmdPolygonProp.Click += new System.EventHandler(this.cmdPolygonProp_Click);
            // 
            // cmdErase
            // 
            this.cmdErase.BackColor = System.Drawing.SystemColors.Control;
            this.cmdErase.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdErase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdErase.Image = ((System.Drawing.Image)(resources.GetObject("cmdErase.Image")));
            this.cmdErase.Location = new System.Drawing.Point(367, 145);
            this.cmdErase.Margin = new System.Windows.Forms.Padding(4);
            this.cmdErase.Name = "cmdErase";
            this.cmdErase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdErase.Size = new System.Drawing.Size(160, 50);
            this.cmdErase.TabIndex = 52;
            this.cmdErase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdErase.UseVisualStyleBackColor = false;
            this.cmdErase.Click += new System.EventHandler(this.cmdErase_Click);
            // 
            // cmdRemoveInnerPolygon
            // 
            this.cmdRemoveInnerPolygon.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRemoveInnerPolygon.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRemoveInnerPolygon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRemoveInnerPolygon.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveInnerPolygon.Image")));
            this.cmdRemoveInnerPolygon.Location = new System.Drawing.Point(189, 145);
            this.cmdRemoveInnerPolygon.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRemoveInnerPolygon.Name = "cmdRemoveInnerPolygon";
            this.cmdRemoveInnerPolygon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRemoveInnerPolygon.Size = new System.Drawing.Size(160, 50);
            this.cmdRemoveInnerPolygon.TabIndex = 50;
            this.cmdRemoveInnerPolygon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdRemoveInnerPolygon.UseVisualStyleBackColor = false;
            this.cmdRemoveInnerPolygon.Click += new System.EventHandler(this.cmdRemoveInnerPolygon_Click);
            // 
            // cmdPolygon2LabelPoint
            // 
            this.cmdPolygon2LabelPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygon2LabelPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygon2LabelPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygon2LabelPoint.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygon2LabelPoint.Image")));
            this.cmdPolygon2LabelPoint.Location = new System.Drawing.Point(367, 44);
            this.cmdPolygon2LabelPoint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygon2LabelPoint.Name = "cmdPolygon2LabelPoint";
            this.cmdPolygon2LabelPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygon2LabelPoint.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygon2LabelPoint.TabIndex = 16;
            this.cmdPolygon2LabelPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygon2LabelPoint.UseVisualStyleBackColor = false;
            this.cmdPolygon2LabelPoint.Click += new System.EventHandler(this.cmdPolygon2LabelPoint_Click);
            // 
            // cmdPolygon2CenterPoint
            // 
            this.cmdPolygon2CenterPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPolygon2CenterPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPolygon2CenterPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPolygon2CenterPoint.Image = ((System.Drawing.Image)(resources.GetObject("cmdPolygon2CenterPoint.Image")));
            this.cmdPolygon2CenterPoint.Location = new System.Drawing.Point(189, 44);
            this.cmdPolygon2CenterPoint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPolygon2CenterPoint.Name = "cmdPolygon2CenterPoint";
            this.cmdPolygon2CenterPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPolygon2CenterPoint.Size = new System.Drawing.Size(160, 50);
            this.cmdPolygon2CenterPoint.TabIndex = 15;
            this.cmdPolygon2CenterPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdPolygon2CenterPoint.UseVisualStyleBackColor = false;
            this.cmdPolygon2CenterPoint.Click += new System.EventHandler(this.cmdPolygon2CenterPoint_Click);
            // 
            // _Label2_30
            // 
            this._Label2_30.AutoSize = true;
            this._Label2_30.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_30.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_30.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_30.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_30.Location = new System.Drawing.Point(55, 228);
            this._Label2_30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_30.Name = "_Label2_30";
            this._Label2_30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_30.Size = new System.Drawing.Size(78, 15);
            this._Label2_30.TabIndex = 66;
            this._Label2_30.Text = "面積を按分";
            this._Label2_30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_6
            // 
            this._Label2_6.AutoSize = true;
            this._Label2_6.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_6.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_6.Location = new System.Drawing.Point(404, 25);
            this._Label2_6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_6.Name = "_Label2_6";
            this._Label2_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_6.Size = new System.Drawing.Size(86, 15);
            this._Label2_6.TabIndex = 18;
            this._Label2_6.Text = "ラベルポイント";
            this._Label2_6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_28
            // 
            this._Label2_28.AutoSize = true;
            this._Label2_28.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_28.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_28.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_28.Location = new System.Drawing.Point(193, 228);
            this._Label2_28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_28.Name = "_Label2_28";
            this._Label2_28.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_28.Size = new System.Drawing.Size(130, 15);
            this._Label2_28.TabIndex = 61;
            this._Label2_28.Text = "内向きバッファーを発生";
            this._Label2_28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_5
            // 
            this._Label2_5.AutoSize = true;
            this._Label2_5.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_5.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_5.Location = new System.Drawing.Point(204, 25);
            this._Label2_5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_5.Name = "_Label2_5";
            this._Label2_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_5.Size = new System.Drawing.Size(119, 15);
            this._Label2_5.TabIndex = 17;
            this._Label2_5.Text = "重心点からポイント";
            this._Label2_5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_25
            // 
            this._Label2_25.AutoSize = true;
            this._Label2_25.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_25.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_25.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_25.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_25.Location = new System.Drawing.Point(388, 126);
            this._Label2_25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_25.Name = "_Label2_25";
            this._Label2_25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_25.Size = new System.Drawing.Size(117, 15);
            this._Label2_25.TabIndex = 51;
            this._Label2_25.Text = "重なる領域を削除";
            this._Label2_25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_0
            // 
            this._Label2_0.AutoSize = true;
            this._Label2_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_0.Location = new System.Drawing.Point(39, 25);
            this._Label2_0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_0.Name = "_Label2_0";
            this._Label2_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_0.Size = new System.Drawing.Size(104, 15);
            this._Label2_0.TabIndex = 4;
            this._Label2_0.Text = "頂点からポイント";
            this._Label2_0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_23
            // 
            this._Label2_23.AutoSize = true;
            this._Label2_23.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_23.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_23.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_23.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_23.Location = new System.Drawing.Point(209, 126);
            this._Label2_23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_23.Name = "_Label2_23";
            this._Label2_23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_23.Size = new System.Drawing.Size(104, 15);
            this._Label2_23.TabIndex = 49;
            this._Label2_23.Text = "ポリゴンを穴埋め";
            this._Label2_23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_20
            // 
            this._Label2_20.AutoSize = true;
            this._Label2_20.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_20.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_20.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_20.Location = new System.Drawing.Point(27, 126);
            this._Label2_20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_20.Name = "_Label2_20";
            this._Label2_20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_20.Size = new System.Drawing.Size(125, 15);
            this._Label2_20.TabIndex = 44;
            this._Label2_20.Text = "ﾎﾟﾘｺﾞﾝをﾗｲﾝで切断";
            this._Label2_20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _SSTab1_TabPage1
            // 
            this._SSTab1_TabPage1.Controls.Add(this.cmdLineSplit);
            this._SSTab1_TabPage1.Controls.Add(this.cmdSelectLine2PointVertex);
            this._SSTab1_TabPage1.Controls.Add(this.cmdCrossPoint);
            this._SSTab1_TabPage1.Controls.Add(this.cmdLine2FromToPoint);
            this._SSTab1_TabPage1.Controls.Add(this.cmdLine2MiddlePoint);
            this._SSTab1_TabPage1.Controls.Add(this.cmdSelectLine2Polygon2);
            this._SSTab1_TabPage1.Controls.Add(this._Label2_18);
            this._SSTab1_TabPage1.Controls.Add(this._Label2_17);
            this._SSTab1_TabPage1.Controls.Add(this._Label2_8);
            this._SSTab1_TabPage1.Controls.Add(this._Label2_7);
            this._SSTab1_TabPage1.Controls.Add(this._Label1_0);
            this._SSTab1_TabPage1.Controls.Add(this._Label2_1);
            this._SSTab1_TabPage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._SSTab1_TabPage1.Location = new System.Drawing.Point(4, 22);
            this._SSTab1_TabPage1.Margin = new System.Windows.Forms.Padding(4);
            this._SSTab1_TabPage1.Name = "_SSTab1_TabPage1";
            this._SSTab1_TabPage1.Size = new System.Drawing.Size(541, 343);
            this._SSTab1_TabPage1.TabIndex = 1;
            this._SSTab1_TabPage1.Text = "ポリライン";
            // 
            // cmdLineSplit
            // 
            this.cmdLineSplit.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLineSplit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLineSplit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLineSplit.Image = ((System.Drawing.Image)(resources.GetObject("cmdLineSplit.Image")));
            this.cmdLineSplit.Location = new System.Drawing.Point(189, 145);
            this.cmdLineSplit.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLineSplit.Name = "cmdLineSplit";
            this.cmdLineSplit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLineSplit.Size = new System.Drawing.Size(160, 50);
            this.cmdLineSplit.TabIndex = 40;
            this.cmdLineSplit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdLineSplit.UseVisualStyleBackColor = false;
            this.cmdLineSplit.Click += new System.EventHandler(this.cmdLineSplit_Click);
            // 
            // cmdSelectLine2PointVertex
            // 
            this.cmdSelectLine2PointVertex.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectLine2PointVertex.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectLine2PointVertex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectLine2PointVertex.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectLine2PointVertex.Image")));
            this.cmdSelectLine2PointVertex.Location = new System.Drawing.Point(12, 44);
            this.cmdSelectLine2PointVertex.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectLine2PointVertex.Name = "cmdSelectLine2PointVertex";
            this.cmdSelectLine2PointVertex.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectLine2PointVertex.Size = new System.Drawing.Size(160, 50);
            this.cmdSelectLine2PointVertex.TabIndex = 7;
            this.cmdSelectLine2PointVertex.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSelectLine2PointVertex.UseVisualStyleBackColor = false;
            this.cmdSelectLine2PointVertex.Click += new System.EventHandler(this.cmdSelectLine2PointVertex_Click);
            // 
            // cmdCrossPoint
            // 
            this.cmdCrossPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCrossPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCrossPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCrossPoint.Image = ((System.Drawing.Image)(resources.GetObject("cmdCrossPoint.Image")));
            this.cmdCrossPoint.Location = new System.Drawing.Point(12, 145);
            this.cmdCrossPoint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCrossPoint.Name = "cmdCrossPoint";
            this.cmdCrossPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCrossPoint.Size = new System.Drawing.Size(160, 50);
            this.cmdCrossPoint.TabIndex = 43;
            this.cmdCrossPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCrossPoint.UseVisualStyleBackColor = false;
            this.cmdCrossPoint.Click += new System.EventHandler(this.cmdCrossPoint_Click);
            // 
            // cmdLine2FromToPoint
            // 
            this.cmdLine2FromToPoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLine2FromToPoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLine2FromToPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLine2FromToPoint.Image = ((System.Drawing.Image)(resources.GetObject("cmdLine2FromToPoint.Image")));
            this.cmdLine2FromToPoint.Location = new System.Drawing.Point(367, 44);
            this.cmdLine2FromToPoint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLine2FromToPoint.Name = "cmdLine2FromToPoint";
            this.cmdLine2FromToPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLine2FromToPoint.Size = new System.Drawing.Size(160, 50);
            this.cmdLine2FromToPoint.TabIndex = 21;
            this.cmdLine2FromToPoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdLine2FromToPoint.UseVisualStyleBackColor = false;
            this.cmdLine2FromToPoint.Click += new System.EventHandler(this.cmdLine2FromToPoint_Click);
            // 
            // cmdLine2MiddlePoint
            // 
            this.cmdLine2MiddlePoint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLine2MiddlePoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLine2MiddlePoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLine2MiddlePoint.Image = ((System.Drawing.Image)(resources.GetObject("cmdLine2MiddlePoint.Image")));
            this.cmdLine2MiddlePoint.Location = new System.Drawing.Point(189, 44);
            this.cmdLine2MiddlePoint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLine2MiddlePoint.Name = "cmdLine2MiddlePoint";
            this.cmdLine2MiddlePoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLine2MiddlePoint.Size = new System.Drawing.Size(160, 50);
            this.cmdLine2MiddlePoint.TabIndex = 19;
            this.cmdLine2MiddlePoint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdLine2MiddlePoint.UseVisualStyleBackColor = false;
            this.cmdLine2MiddlePoint.Click += new System.EventHandler(this.cmdLine2MiddlePoint_Click);
            // 
            // cmdSelectLine2Polygon2
            // 
            this.cmdSelectLine2Polygon2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectLine2Polygon2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectLine2Polygon2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectLine2Polygon2.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectLine2Polygon2.Image")));
            this.cmdSelectLine2Polygon2.Location = new System.Drawing.Point(367, 145);
            this.cmdSelectLine2Polygon2.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectLine2Polygon2.Name = "cmdSelectLine2Polygon2";
            this.cmdSelectLine2Polygon2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectLine2Polygon2.Size = new System.Drawing.Size(160, 50);
            this.cmdSelectLine2Polygon2.TabIndex = 9;
            this.cmdSelectLine2Polygon2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSelectLine2Polygon2.UseVisualStyleBackColor = false;
            this.cmdSelectLine2Polygon2.Click += new System.EventHandler(this.cmdSelectLine2Polygon2_Click);
            // 
            // _Label2_18
            // 
            this._Label2_18.AutoSize = true;
            this._Label2_18.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_18.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_18.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_18.Location = new System.Drawing.Point(207, 126);
            this._Label2_18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_18.Name = "_Label2_18";
            this._Label2_18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_18.Size = new System.Drawing.Size(94, 15);
            this._Label2_18.TabIndex = 39;
            this._Label2_18.Text = "ポイントで分断";
            this._Label2_18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_17
            // 
            this._Label2_17.AutoSize = true;
            this._Label2_17.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_17.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_17.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_17.Location = new System.Drawing.Point(37, 126);
            this._Label2_17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_17.Name = "_Label2_17";
            this._Label2_17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_17.Size = new System.Drawing.Size(94, 15);
            this._Label2_17.TabIndex = 38;
            this._Label2_17.Text = "接点にポイント";
            this._Label2_17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_8
            // 
            this._Label2_8.AutoSize = true;
            this._Label2_8.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_8.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._Label2_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_8.Location = new System.Drawing.Point(379, 25);
            this._Label2_8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_8.Name = "_Label2_8";
            this._Label2_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_8.Size = new System.Drawing.Size(119, 15);
            this._Label2_8.TabIndex = 22;
            this._Label2_8.Text = "始終点からポイント";
            this._Label2_8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_7
            // 
            this._Label2_7.AutoSize = true;
            this._Label2_7.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_7.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_7.Location = new System.Drawing.Point(207, 25);
            this._Label2_7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_7.Name = "_Label2_7";
            this._Label2_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_7.Size = new System.Drawing.Size(119, 15);
            this._Label2_7.TabIndex = 20;
            this._Label2_7.Text = "中間点からポイント";
            this._Label2_7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label1_0
            // 
            this._Label1_0.AutoSize = true;
            this._Label1_0.BackColor = System.Drawing.SystemColors.Control;
            this._Label1_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label1_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label1_0.Location = new System.Drawing.Point(379, 126);
            this._Label1_0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label1_0.Name = "_Label1_0";
            this._Label1_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label1_0.Size = new System.Drawing.Size(130, 15);
            this._Label1_0.TabIndex = 10;
            this._Label1_0.Text = "閉じた領域をポリゴン";
            this._Label1_0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_1
            // 
            this._Label2_1.AutoSize = true;
            this._Label2_1.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_1.Location = new System.Drawing.Point(25, 25);
            this._Label2_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_1.Name = "_Label2_1";
            this._Label2_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_1.Size = new System.Drawing.Size(104, 15);
            this._Label2_1.TabIndex = 8;
            this._Label2_1.Text = "頂点からポイント";
            this._Label2_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _SSTab1_TabPage2
            // 
            this._SSTab1_TabPage2.Controls.Add(this.cmdCreateSpider);
            this._SSTab1_TabPage2.Controls.Add(this.cmdSelectPoint2Polygon);
            this._SSTab1_TabPage2.Controls.Add(this._Label2_13);
            this._SSTab1_TabPage2.Controls.Add(this._Label2_3);
            this._SSTab1_TabPage2.Location = new System.Drawing.Point(4, 22);
            this._SSTab1_TabPage2.Margin = new System.Windows.Forms.Padding(4);
            this._SSTab1_TabPage2.Name = "_SSTab1_TabPage2";
            this._SSTab1_TabPage2.Size = new System.Drawing.Size(541, 343);
            this._SSTab1_TabPage2.TabIndex = 2;
            this._SSTab1_TabPage2.Text = "ポイント";
            // 
            // cmdCreateSpider
            // 
            this.cmdCreateSpider.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCreateSpider.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCreateSpider.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCreateSpider.Image = ((System.Drawing.Image)(resources.GetObject("cmdCreateSpider.Image")));
            this.cmdCreateSpider.Location = new System.Drawing.Point(191, 44);
            this.cmdCreateSpider.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateSpider.Name = "cmdCreateSpider";
            this.cmdCreateSpider.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCreateSpider.Size = new System.Drawing.Size(160, 50);
            this.cmdCreateSpider.TabIndex = 55;
            this.cmdCreateSpider.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdCreateSpider.UseVisualStyleBackColor = false;
            this.cmdCreateSpider.Click += new System.EventHandler(this.cmdCreateSpider_Click);
            // 
            // cmdSelectPoint2Polygon
            // 
            this.cmdSelectPoint2Polygon.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectPoint2Polygon.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectPoint2Polygon.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectPoint2Polygon.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectPoint2Polygon.Image")));
            this.cmdSelectPoint2Polygon.Location = new System.Drawing.Point(12, 44);
            this.cmdSelectPoint2Polygon.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectPoint2Polygon.Name = "cmdSelectPoint2Polygon";
            this.cmdSelectPoint2Polygon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectPoint2Polygon.Size = new System.Drawing.Size(160, 50);
            this.cmdSelectPoint2Polygon.TabIndex = 11;
            this.cmdSelectPoint2Polygon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdSelectPoint2Polygon.UseVisualStyleBackColor = false;
            this.cmdSelectPoint2Polygon.Click += new System.EventHandler(this.cmdSelectPoint2Polygon_Click);
            // 
            // _Label2_13
            // 
            this._Label2_13.AutoSize = true;
            this._Label2_13.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_13.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_13.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_13.Location = new System.Drawing.Point(213, 25);
            this._Label2_13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_13.Name = "_Label2_13";
            this._Label2_13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_13.Size = new System.Drawing.Size(96, 15);
            this._Label2_13.TabIndex = 53;
            this._Label2_13.Text = "スパイダーグラフ";
            this._Label2_13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _Label2_3
            // 
            this._Label2_3.AutoSize = true;
            this._Label2_3.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_3.Location = new System.Drawing.Point(44, 25);
            this._Label2_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_3.Name = "_Label2_3";
            this._Label2_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_3.Size = new System.Drawing.Size(93, 15);
            this._Label2_3.TabIndex = 12;
            this._Label2_3.Text = "ポリゴンに変換";
            this._Label2_3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _SSTab1_TabPage3
            // 
            this._SSTab1_TabPage3.Controls.Add(this.cmdChengeFeilds);
            this._SSTab1_TabPage3.Controls.Add(this._Label2_15);
            this._SSTab1_TabPage3.Location = new System.Drawing.Point(4, 22);
            this._SSTab1_TabPage3.Margin = new System.Windows.Forms.Padding(4);
            this._SSTab1_TabPage3.Name = "_SSTab1_TabPage3";
            this._SSTab1_TabPage3.Size = new System.Drawing.Size(541, 343);
            this._SSTab1_TabPage3.TabIndex = 3;
            this._SSTab1_TabPage3.Text = "その他";
            // 
            // cmdChengeFeilds
            // 
            this.cmdChengeFeilds.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChengeFeilds.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChengeFeilds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChengeFeilds.Image = ((System.Drawing.Image)(resources.GetObject("cmdChengeFeilds.Image")));
            this.cmdChengeFeilds.Location = new System.Drawing.Point(13, 44);
            this.cmdChengeFeilds.Margin = new System.Windows.Forms.Padding(4);
            this.cmdChengeFeilds.Name = "cmdChengeFeilds";
            this.cmdChengeFeilds.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChengeFeilds.Size = new System.Drawing.Size(160, 50);
            this.cmdChengeFeilds.TabIndex = 57;
            this.cmdChengeFeilds.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdChengeFeilds.UseVisualStyleBackColor = false;
            this.cmdChengeFeilds.Click += new System.EventHandler(this.cmdChengeFeilds_Click);
            // 
            // _Label2_15
            // 
            this._Label2_15.AutoSize = true;
            this._Label2_15.BackColor = System.Drawing.SystemColors.Control;
            this._Label2_15.Cursor = System.Windows.Forms.Cursors.Default;
            this._Label2_15.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Label2_15.Location = new System.Drawing.Point(15, 25);
            this._Label2_15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._Label2_15.Name = "_Label2_15";
            this._Label2_15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._Label2_15.Size = new System.Drawing.Size(131, 15);
            this._Label2_15.TabIndex = 36;
            this._Label2_15.Text = "フィールド定義を変更";
            this._Label2_15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.SSTab1);
            this.Location = new System.Drawing.Point(3, 22);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMain";
            this.Size = new System.Drawing.Size(1145, 444);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.TabPage3.ResumeLayout(false);
            this.TabPage3.PerformLayout();
            this.TabPage4.ResumeLayout(false);
            this.TabPage4.PerformLayout();
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.TabControl1.ResumeLayout(false);
            this.SSTab1.ResumeLayout(false);
            this._SSTab1_TabPage0.ResumeLayout(false);
            this._SSTab1_TabPage0.PerformLayout();
            this._SSTab1_TabPage1.ResumeLayout(false);
            this._SSTab1_TabPage1.PerformLayout();
            this._SSTab1_TabPage2.ResumeLayout(false);
            this._SSTab1_TabPage2.PerformLayout();
            this._SSTab1_TabPage3.ResumeLayout(false);
            this._SSTab1_TabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
        public System.Windows.Forms.Button cmdCreateVoronoi;
        public System.Windows.Forms.Button cmdPointScatter;
        public System.Windows.Forms.Button cmdCreateDelaunay;
        public System.Windows.Forms.Button cmdSelectPolygon2Line;
        public System.Windows.Forms.Button cmdSelectPoint2Line;
        public System.Windows.Forms.Button cmdPointConvexfull;
        public System.Windows.Forms.Button cmdCreateSpider2;
        public System.Windows.Forms.Label _Label1_2;
        public System.Windows.Forms.Label _Label2_21;
        public System.Windows.Forms.Label _Label2_9;
        public System.Windows.Forms.Label _Label2_22;
        public System.Windows.Forms.Label _Label1_1;
        public System.Windows.Forms.Label _Label2_16;
        public System.Windows.Forms.Label _Label2_31;
        public System.Windows.Forms.Label _Label2_4;
        public System.Windows.Forms.Button cmdLineConnect;
        public System.Windows.Forms.Button cmdSmooth;
        public System.Windows.Forms.Button cmdDeleteOverlap;
        public System.Windows.Forms.Button cmdShapeShift;
        public System.Windows.Forms.Button cmdHelp;
        public System.Windows.Forms.TabPage TabPage2;
        public System.Windows.Forms.Button cmdSelectLine2Polygon;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label _Label2_19;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.Button cmdPolygonGeneralize;
        public System.Windows.Forms.TabPage TabPage3;
        public System.Windows.Forms.TabPage TabPage4;
        public System.Windows.Forms.Button cmdCreatePoint;
        public System.Windows.Forms.Button _cmdCreateLine_2;
        public System.Windows.Forms.Button _cmdCreatePolygon_3;
        public System.Windows.Forms.Button cmdChangeProject;
        public System.Windows.Forms.Label Label5;
        public System.Windows.Forms.Label Label11;
        public System.Windows.Forms.Label Label4;
        public System.Windows.Forms.Label _Label2_27;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Label _Label2_12;
        public System.Windows.Forms.Label _Label2_11;
        public System.Windows.Forms.Label _Label2_10;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.Button cmdPolygonSmooth;
        public System.Windows.Forms.TabPage TabPage1;
        public System.Windows.Forms.Button cmdPolygonIntersect;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.Label Label7;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.Label _Label2_26;
        public System.Windows.Forms.TabControl TabControl1;
        public System.Windows.Forms.Button cmdCrossTabulation;
        public System.Windows.Forms.Label Label10;
        public System.Windows.Forms.Button cmdPolygonSplit;
        public System.Windows.Forms.Button cmdPolygonBuffer;
        public System.Windows.Forms.Button cmdErase;
        public System.Windows.Forms.Button cmdPolygonProp;
        public System.Windows.Forms.Button cmdRemoveInnerPolygon;
        public System.Windows.Forms.Button cmdPolygon2LabelPoint;
        public System.Windows.Forms.Button cmdPolygon2CenterPoint;
        public System.Windows.Forms.TabControl SSTab1;
        public System.Windows.Forms.TabPage _SSTab1_TabPage0;
        public System.Windows.Forms.Button cmdPolygon2PointVertex;
        public System.Windows.Forms.Label _Label2_30;
        public System.Windows.Forms.Label _Label2_6;
        public System.Windows.Forms.Label _Label2_28;
        public System.Windows.Forms.Label _Label2_5;
        public System.Windows.Forms.Label _Label2_25;
        public System.Windows.Forms.Label _Label2_0;
        public System.Windows.Forms.Label _Label2_23;
        public System.Windows.Forms.Label _Label2_20;
        public System.Windows.Forms.TabPage _SSTab1_TabPage1;
        public System.Windows.Forms.Button cmdLineSplit;
        public System.Windows.Forms.Button cmdSelectLine2PointVertex;
        public System.Windows.Forms.Button cmdCrossPoint;
        public System.Windows.Forms.Button cmdLine2FromToPoint;
        public System.Windows.Forms.Button cmdLine2MiddlePoint;
        public System.Windows.Forms.Button cmdSelectLine2Polygon2;
        public System.Windows.Forms.Label _Label2_18;
        public System.Windows.Forms.Label _Label2_17;
        public System.Windows.Forms.Label _Label2_8;
        public System.Windows.Forms.Label _Label2_7;
        public System.Windows.Forms.Label _Label1_0;
        public System.Windows.Forms.Label _Label2_1;
        public System.Windows.Forms.TabPage _SSTab1_TabPage2;
        public System.Windows.Forms.Button cmdCreateSpider;
        public System.Windows.Forms.Button cmdSelectPoint2Polygon;
        public System.Windows.Forms.Label _Label2_13;
        public System.Windows.Forms.Label _Label2_3;
        public System.Windows.Forms.TabPage _SSTab1_TabPage3;
        public System.Windows.Forms.Button cmdChengeFeilds;
        public System.Windows.Forms.Label _Label2_15;
    }
}
