/*
 * Serves as the menu screen. Each tool button stores a mode string in mdlConst.strConvertSelect,
 * then replaces everything hosted in frmBaseForm.Instance with a new tool control docked to fill
 * it. Several buttons open the same tool control and differ only in the string they store, so that
 * control must branch on the shared value. The selected page of SSTab1 is copied to
 * mdlConst.frmMainTabNo on every change and restored on load, so a newly built menu reopens on the
 * last page used. Only the close and help buttons leave the hosted control in place.
 */
using System;
using System.Windows.Forms;
using GeometryConverter1050.mdl;
using System.IO;
using System.Reflection;


namespace GeometryConverter1050.frm
{

    public partial class frmMain
    {

        /// <summary>
        /// Builds every tab, button and label and hooks up their Click handlers through
        /// InitializeComponent; no other setup happens here.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the host rather than this control, so the whole window ends, not just the menu.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            frmBaseForm.Instance.Close();
        }


        /// <summary>
        /// Restores the page that SSTab1_Selected remembered. SSTab1 has four pages, so the stored
        /// index must stay within 0..3, or SelectTab throws ArgumentOutOfRangeException. Only
        /// SSTab1 is restored; TabControl1 keeps the SelectedIndex of 0 set by the designer.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            SSTab1.SelectTab(mdlConst.frmMainTabNo);
        }


        /// <summary>
        /// Every tool button below follows the same four steps: store the mode string, clear the
        /// host, add a new tool control, then dock it.
        /// </summary>
        private void cmdPolygon2PointVertex_Click(object sender, EventArgs e)
        {
            // The string is stored before the new control is constructed, so its constructor and
            // Load handler can already read the chosen mode. "Polygon2PointVertex",
            // "Polygon2CenterPoint" and "Polygon2LabelPoint" all open frmPolygon2Point and differ
            // only in this value.
            mdlConst.strConvertSelect = "Polygon2PointVertex";
            // Clearing first takes this menu out of the host, so the tool control becomes the only
            // child.
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygon2Point());
            // Index 0 is the control just added only because the collection was emptied two steps
            // earlier. Without the Clear, this line could dock an older child instead.
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the same frmPolygon2Point as the vertex button; only the stored mode differs.
        /// </summary>
        private void cmdPolygon2CenterPoint_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Polygon2CenterPoint";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygon2Point());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// This is the third mode served by frmPolygon2Point.
        /// </summary>
        private void cmdPolygon2LabelPoint_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Polygon2LabelPoint";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygon2Point());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdPolygonSplit_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonSplit";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonSplit());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Stores "RemoveInnerPolygon" and opens frmPolygonRemove.
        /// </summary>
        private void cmdRemoveInnerPolygon_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "RemoveInnerPolygon";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonRemove());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Stores "PolygonErase" and opens frmPolygonErase, the same control that
        /// cmdPolygonIntersect opens with "PolygonIntersect".
        /// </summary>
        private void cmdErase_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonErase";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonErase());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }



        /// <summary>
        /// Stores "PolygonProp" and opens frmPolygonProportion.
        /// </summary>
        private void cmdPolygonProp_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonProp";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonProportion());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdPolygonBuffer_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonBuffer";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonBuffer());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdCrossTabulation_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CrossTabulation";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmCrossTabulation());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// "Line2PointVertex", "Line2MiddlePoint", "Line2FromToPoint" and "CreateCrossPoint" all
        /// open frmLine2Point, so that control tells the four apart by this string alone.
        /// </summary>
        private void cmdSelectLine2PointVertex_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Line2PointVertex";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLine2Point());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }



        private void cmdLine2MiddlePoint_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Line2MiddlePoint";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLine2Point());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdLine2FromToPoint_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Line2FromToPoint";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLine2Point());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The cross-point mode reuses frmLine2Point rather than a separate control.
        /// </summary>
        private void cmdCrossPoint_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreateCrossPoint";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLine2Point());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Stores "LineSplit" and opens frmLineSplit2.
        /// </summary>
        private void cmdLineSplit_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "LineSplit";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLineSplit2());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Stores "Line2Polygon" and opens frmLine2Polygon2. This handler is separate from
        /// cmdSelectLine2Polygon further down, which opens the densify tool.
        /// </summary>
        private void cmdSelectLine2Polygon2_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Line2Polygon";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLine2Polygon2());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdSelectPoint2Polygon_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Point2Polygon";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPoint2Polygon());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdCreateSpider_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreateSpider";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPointSpider());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        private void cmdChengeFeilds_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "ChangeFields";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmChangeFields());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// This is the second mode of frmPolygonErase, shared with cmdErase.
        /// </summary>
        private void cmdPolygonIntersect_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonIntersect";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonErase());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdSelectPolygon2Line_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Polygon2Line";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygon2Line());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Generalize and smooth share frmPolygonGenAndSmooth and are told apart only by
        /// "PolygonGeneralize" versus "PolygonSmooth".
        /// </summary>
        private void cmdPolygonGeneralize_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonGeneralize";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonGenAndSmooth());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdPolygonSmooth_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PolygonSmooth";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPolygonGenAndSmooth());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Line smoothing shares frmLineGenAndSmooth with cmdLineConnect_Click.
        /// </summary>
        private void cmdSmooth_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "LineSmooth";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLineGenAndSmooth());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Whatever the button name suggests, this stores "LineGeneralize" and opens the same
        /// control as cmdSmooth.
        /// </summary>
        private void cmdLineConnect_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "LineGeneralize";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLineGenAndSmooth());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Whatever the button name suggests, this stores "LineDensify" and opens frmLineDensify.
        /// </summary>
        private void cmdSelectLine2Polygon_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "LineDensify";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmLineDensify());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }



        private void cmdSelectPoint2Line_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "Point2Line";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPoint2Line());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdPointConvexfull_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PointConvexFull";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPointConvexFull());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Delaunay and Voronoi share frmPointDelaunayVoronoi; the mode string is the only
        /// difference between the two buttons.
        /// </summary>
        private void cmdCreateDelaunay_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreateDelaunay";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPointDelaunayVoronoi());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdCreateVoronoi_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreateVoronoi";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPointDelaunayVoronoi());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdPointScatter_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "PointScatter";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPointScatter());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// The three creation buttons share frmCreateFeatureClass and store "CreatePoint",
        /// "CreateLine" or "CreatePolygon". The numeric suffixes appear only in the handler and
        /// button names, not in the mode strings.
        /// </summary>
        private void _cmdCreatePoint_1_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreatePoint";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmCreateFeatureClass());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void _cmdCreateLine_2_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreateLine";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmCreateFeatureClass());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void _cmdCreatePolygon_3_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreatePolygon";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmCreateFeatureClass());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Stores "ChangeProject" and opens frmChangeProject.
        /// </summary>
        private void cmdChangeProject_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "ChangeProject";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmChangeProject());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdShapeShift_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "ShapeShift";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmShapeShift());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        private void cmdDeleteOverlap_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "DeleteOverlap";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmDeleteOverlap());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Stores "CreateSpider2" and opens frmPointSpider2, which is separate from the
        /// "CreateSpider" and frmPointSpider pair on the point page.
        /// </summary>
        private void cmdCreateSpider2_Click(object sender, EventArgs e)
        {
            mdlConst.strConvertSelect = "CreateSpider2";
            frmBaseForm.Instance.Controls.Clear();
            frmBaseForm.Instance.Controls.Add(new frmPointSpider2());
            frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Fires on every page change, including the one that SelectTab in frmMain_Load triggers;
        /// in that case it writes back the same index.
        /// </summary>
        private void SSTab1_Selected(object sender, TabControlEventArgs e)
        {
            mdlConst.frmMainTabNo = SSTab1.SelectedIndex;
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Builds the path from the folder of the running assembly plus a relative help subpath
            // with a Windows separator. The second argument is passed to mdlFunctions.fnLunchPDF
            // as it stands.
            mdlFunctions.fnLunchPDF(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\help\manual.pdf", 1);
        }


    }
}
