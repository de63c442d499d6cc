// The line jobs (and the polygon outline / generalize / smooth jobs) run as the program joins them: frmMain's button,
// the tool form's Load, the layer picked in the combo, the output path, 実行; the output is read back from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeometryConverter1050.frm;
using GeometryConverter1050.mdl;
using NetTopologySuite.Geometries;
using Xunit;
using NtsFeature = NetTopologySuite.Features.Feature;

namespace GeometryConverter1050.Tests
{
    public class LineJobTests
    {
        /// <summary>
        /// Three roads shared by several tests: A runs (0,0)→(10,0)→(10,10), B continues from A's
        /// end (10,10) to (0,10), and C is a vertical line at x=5 that crosses A at (5,0) and B at
        /// (5,10). The shared point (10,10) is what the chkDeplicate option acts on.
        /// </summary>
        private static readonly string[] Roads = { "LINESTRING(0 0,10 0,10 10)", "LINESTRING(10 10,0 10)", "LINESTRING(5 -5,5 15)" };
        /// <summary>
        /// Attribute rows in the same order as Roads, given as alternating field name and value, so
        /// A/1, B/2 and C/3 label whatever each road produces.
        /// </summary>
        private static readonly object[][] RoadRows = { new object[] { "NAME", "A", "CODE", 1 }, new object[] { "NAME", "B", "CODE", 2 }, new object[] { "NAME", "C", "CODE", 3 } };
        /// <summary>
        /// A square with one extra top vertex (50,103) lying 3 above the edge y=100; keeping it
        /// adds a triangle of 100×3/2 = 150 to the square's 10000, so the area tells whether the
        /// vertex survived.
        /// </summary>
        private const string PolygonQ = "POLYGON((0 0,0 100,50 103,100 100,100 0,0 0))";

        /// <summary>
        /// Result of one Job: the layers the map gained, the dialogs seen while 実行 ran, and the
        /// output path that was set.
        /// </summary>
        private sealed class Run
        {
            /// <summary>
            /// Change in the focus map's layer count across the 実行 click: 1 when the job wrote and
            /// added its output, 0 when a check refused.
            /// </summary>
            public int Added;
            /// <summary>
            /// One "title|text" entry per visible window closed during the click, in the order the
            /// timer found them.
            /// </summary>
            public List<string> Dialogs;
            /// <summary>
            /// Always &lt;input folder&gt;/out.shp, even when output is false and nothing was
            /// entered, so a refused job can still be checked for the file's absence.
            /// </summary>
            public string Path;
        }

        /// <summary>Presses frmMain's button, runs the tool form's Load, picks the input layer, lets <paramref name="set"/> set
        /// the options and runs 実行; every dialog opened meanwhile is noted ("title|text") and closed.</summary>
        private static Run Job(string button, string input, Action<UserControl> set = null, string[] more = null, bool output = true)
        {
            // The output is written beside the input, so each test's fresh folder holds everything
            // it later reads back.
            string folder = System.IO.Path.GetDirectoryName(input);
            // The input layer comes first and any extra point or label layers follow; all are
            // loaded into one map before the form opens, so the combos can list them.
            var doc = TestSupport.Map(new[] { input }.Concat(more ?? new string[0]).ToArray());
            // Pressing the main window's button creates the tool form; the next line relies on it
            // being the first control of frmBaseForm.Instance.
            TestSupport.Click(new frmMain(), button);
            var form = (UserControl)frmBaseForm.Instance.Controls[0];
            // The form's non-public handler whose name ends in "_Load" is found by reflection and
            // called with the form as sender; First throws if the form has no such method.
            form.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).First(m => m.Name.EndsWith("_Load"))
                .Invoke(form, new object[] { form, EventArgs.Empty });
            // The input is picked by its file name without extension, the name under which the
            // combo lists the layer.
            TestSupport.Choose(form, "cmbInputFile", System.IO.Path.GetFileNameWithoutExtension(input));
            string outPath = System.IO.Path.Combine(folder, "out.shp");
            // Leaving the output unset is how the checks test provokes the layer error.
            if (output) TestSupport.Output(form, outPath);
            // Options are applied last, once input and output are in place, right before 実行.
            set?.Invoke(form);
            // Counted just before 実行, so only layers the job itself adds are measured.
            int before = doc.FocusMap.LayerCount;
            // 実行 runs inside Dialogs, so a modal message box is recorded and closed instead of
            // blocking the test forever.
            var run = new Run { Dialogs = Dialogs(() => TestSupport.Click(form, "cmdNext_Click")), Path = outPath };
            run.Added = doc.FocusMap.LayerCount - before;
            return run;
        }

        /// <summary>A job that must succeed: no dialog, one layer added, the output as written on disk.</summary>
        private static NtsFeature[] Ok(string button, string input, Action<UserControl> set = null, params string[] more)
        {
            // The output path is always entered here, since Job's output flag keeps its default of
            // true.
            var run = Job(button, input, set, more);
            // Any dialog at all, even an informational one, fails a job that must succeed.
            Assert.Empty(run.Dialogs);
            Assert.Equal(1, run.Added);
            // Features come from the shapefile on disk, not from the added layer, so the check
            // covers what was actually written.
            return TestSupport.Read(run.Path);
        }

        /// <summary>
        /// Runs an action while a 200 ms WinForms timer closes every visible form. The timer ticks
        /// on the UI thread's message loop, which a modal dialog keeps pumping, so a blocking
        /// message box is caught while the action is still waiting inside it.
        /// </summary>
        private static List<string> Dialogs(Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot of OpenForms first, because closing a form changes that
                // collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // A message form keeps its text in a private msgbox_text field; a form without
                    // that field, or with it null, is logged with mdlConst.strResultMessage
                    // instead.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) ?? mdlConst.strResultMessage;
                    seen.Add(f.Text + "|" + text);
                    // Closing ends the modal loop, so the action can go on to its next step.
                    f.Close();
                }
            };
            timer.Start();
            // Stopped and disposed even when the action throws, so stray ticks cannot close
            // windows in a later test.
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Sets a control found by name: a CheckBox or RadioButton takes a bool, any other control
        /// takes a string as its Text; a value of the wrong type throws InvalidCastException.
        /// </summary>
        private static void Set(UserControl form, string control, object value)
        {
            var c = TestSupport.Control<Control>(form, control);
            if (c is CheckBox box) box.Checked = (bool)value;
            else if (c is RadioButton radio) radio.Checked = (bool)value;
            else c.Text = (string)value;
        }

        /// <summary>
        /// Writes the three roads with their rows as roads.shp in a new folder and returns that
        /// path.
        /// </summary>
        private static string Roads3() => TestSupport.Shapefile(TestSupport.NewFolder(), "roads", Roads, RoadRows);

        private static Geometry Wkt(string wkt) => new NetTopologySuite.IO.WKTReader().Read(wkt);
        /// <summary>
        /// Only the first coordinate is read, which is the point itself for the point outputs these
        /// tests compare.
        /// </summary>
        private static string Xy(NtsFeature f) => f.Geometry.Coordinate.X + "," + f.Geometry.Coordinate.Y;
        /// <summary>
        /// CODE goes through Convert.ToInt32, so it reads "1" whatever numeric type the dBASE
        /// reader returns.
        /// </summary>
        private static string Attr(NtsFeature f) => f.Attributes["NAME"] + "/" + Convert.ToInt32(f.Attributes["CODE"]);
        /// <summary>
        /// An entry reads like "0,0:A/1"; entries are joined with spaces in feature order, so the
        /// order of the output is checked as well.
        /// </summary>
        private static string Points(NtsFeature[] fs) => string.Join(" ", fs.Select(f => Xy(f) + ":" + Attr(f)));

        /// <summary>
        /// Every vertex becomes a point carrying its line's attributes; with chkDeplicate off, B's
        /// first vertex (10,10) is dropped because A already gave a point at that place.
        /// </summary>
        [Theory]
        [InlineData(true, "0,0:A/1 10,0:A/1 10,10:A/1 10,10:B/2 0,10:B/2 5,-5:C/3 5,15:C/3")]
        [InlineData(false, "0,0:A/1 10,0:A/1 10,10:A/1 0,10:B/2 5,-5:C/3 5,15:C/3")]
        public void Line2PointVertex_PointPerVertex(bool duplicates, string expected)
        {
            var output = Ok("cmdSelectLine2PointVertex_Click", Roads3(), f => Set(f, "chkDeplicate", duplicates));
            Assert.Equal(expected, Points(output));
        }

        /// <summary>
        /// D has an inner vertex at (2,0) but is 10 long, so its half-length point is (5,0), not a
        /// vertex. A (length 20) gives its corner (10,0), B (length 10) gives (5,10) and C (length
        /// 20) gives (5,5).
        /// </summary>
        [Fact]
        public void Line2MiddlePoint_HalfTheLength()
        {
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "roads", Roads.Concat(new[] { "LINESTRING(0 0,2 0,10 0)" }).ToArray(),
                RoadRows.Concat(new[] { new object[] { "NAME", "D", "CODE", 4 } }).ToArray());
            Assert.Equal("10,0:A/1 5,10:B/2 5,5:C/3 5,0:D/4", Points(Ok("cmdLine2MiddlePoint_Click", shp)));
        }

        /// <summary>
        /// _optEdge_2 gives both ends, _optEdge_1 only each start and _optEdge_0 only each end.
        /// Without duplicates, B's start (10,10), which equals A's end, is left out.
        /// </summary>
        [Theory]
        [InlineData("_optEdge_2", true, "0,0:A/1 10,10:A/1 10,10:B/2 0,10:B/2 5,-5:C/3 5,15:C/3")]
        [InlineData("_optEdge_2", false, "0,0:A/1 10,10:A/1 0,10:B/2 5,-5:C/3 5,15:C/3")]
        [InlineData("_optEdge_1", true, "0,0:A/1 10,10:B/2 5,-5:C/3")]
        [InlineData("_optEdge_0", true, "10,10:A/1 0,10:B/2 5,15:C/3")]
        public void Line2FromToPoint_EndPoints(string edge, bool duplicates, string expected)
        {
            var output = Ok("cmdLine2FromToPoint_Click", Roads3(), f => { Set(f, edge, true); Set(f, "chkDeplicate", duplicates); });
            Assert.Equal(expected, Points(output));
        }

        /// <summary>
        /// A and B touch at (10,10), and C crosses A at (5,0) and B at (5,10). With duplicates,
        /// each line gets a point for every place it meets another, under its own attributes;
        /// without them, each place appears once, under the first line that reached it.
        /// </summary>
        [Theory]
        [InlineData(true, "10,10:A/1 5,0:A/1 10,10:B/2 5,10:B/2 5,0:C/3 5,10:C/3")]
        [InlineData(false, "10,10:A/1 5,0:A/1 5,10:B/2")]
        public void CreateCrossPoint_CrossingsAndTouches(bool duplicates, string expected)
        {
            var output = Ok("cmdCrossPoint_Click", Roads3(), f => Set(f, "chkDeplicate", duplicates));
            Assert.Equal(expected, Points(output));
        }

        /// <summary>
        /// (3,0) lies on L1, (7,0.005) lies 0.005 off it, and (5,2) is 2 from L1 and 3 from L2.
        /// Without a tolerance both of the first two points split L1 into three parts. With 0.001
        /// the 0.005 offset is too far, so only (3,0) splits. L2 is never split.
        /// </summary>
        [Theory]
        [InlineData(false, null, "0,0-3,0:L1 3,0-7,0:L1 7,0-10,0:L1 0,5-10,5:L2")]
        [InlineData(true, "0.001", "0,0-3,0:L1 3,0-10,0:L1 0,5-10,5:L2")]
        public void LineSplit_AtPointsWithinTolerance(bool setTolerance, string tolerance, string expected)
        {
            string folder = TestSupport.NewFolder();
            string lines = TestSupport.Shapefile(folder, "l", new[] { "LINESTRING(0 0,10 0)", "LINESTRING(0 5,10 5)" },
                new[] { new object[] { "NAME", "L1" }, new object[] { "NAME", "L2" } });
            // The point layer is loaded as an extra layer and then chosen in cmbInputFile2.
            string points = TestSupport.Shapefile(folder, "p", new[] { "POINT(3 0)", "POINT(7 0.005)", "POINT(5 2)" });
            var output = Ok("cmdLineSplit_Click", lines, f =>
            {
                TestSupport.Choose(f, "cmbInputFile2", "p");
                Set(f, "chkTolerance", setTolerance);
                if (tolerance != null) Set(f, "txtToleranceValue", tolerance);
            }, points);
            Assert.Equal(expected, string.Join(" ", output.Select(o =>
            {
                var c = o.Geometry.Coordinates;
                // Each output feature must be a single line, not a multi-part geometry.
                Assert.Equal(1, o.Geometry.NumGeometries);
                // Ends are rounded to 6 decimals, so tiny floating differences in the split points
                // do not change the string.
                return $"{Math.Round(c[0].X, 6)},{Math.Round(c[0].Y, 6)}-{Math.Round(c[c.Length - 1].X, 6)},{Math.Round(c[c.Length - 1].Y, 6)}:{o.Attributes["NAME"]}";
            })));
        }

        /// <summary>
        /// Five lines form a 10×10 square cut by x=5, enclosing two 5×10 cells: each has area 50
        /// and perimeter 2×(5+10)=30.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Line2Polygon_ClosedAreas(bool labels)
        {
            string folder = TestSupport.NewFolder();
            string grid = TestSupport.Shapefile(folder, "grid",
                new[] { "LINESTRING(0 0,10 0)", "LINESTRING(10 0,10 10)", "LINESTRING(10 10,0 10)", "LINESTRING(0 10,0 0)", "LINESTRING(5 0,5 10)" },
                Enumerable.Range(1, 5).Select(i => new object[] { "NAME", "L" + i }).ToArray());
            // The label points (2,5) and (8,5) fall inside the west and east cell respectively.
            string lbl = TestSupport.Shapefile(folder, "lbl", new[] { "POINT(2 5)", "POINT(8 5)" },
                new[] { new object[] { "LABEL", "West" }, new object[] { "LABEL", "East" } });
            // Without labels, the label layer is still loaded but left unchosen.
            var output = Ok("cmdSelectLine2Polygon2_Click", grid, f => { if (labels) TestSupport.Choose(f, "cmbInputFile2", "lbl"); }, lbl);
            Assert.Equal(2, output.Length);
            // The cells are told apart by centroid x: 2.5 for the west cell, 7.5 for the east.
            var west = output.Single(o => o.Geometry.Centroid.X < 5);
            var east = output.Single(o => o.Geometry.Centroid.X > 5);
            foreach (var o in output)
            {
                Assert.Equal(50, o.Geometry.Area, 6);
                Assert.Equal(30, o.Geometry.Length, 6);
            }
            Assert.True(west.Geometry.EqualsTopologically(Wkt("POLYGON((0 0,0 10,5 10,5 0,0 0))")));
            Assert.True(east.Geometry.EqualsTopologically(Wkt("POLYGON((5 0,5 10,10 10,10 0,5 0))")));
            if (labels)
            {
                Assert.Equal("West", west.Attributes["LABEL"]);
                Assert.Equal("East", east.Attributes["LABEL"]);
            }
            else
            {
                // Without a label layer the output still carries a NAME field, but both values are
                // empty or null: no line's name is copied onto a cell.
                Assert.Equal(new[] { "", "" }, output.Select(o => (string)o.Attributes["NAME"] ?? ""));
            }
        }

        /// <summary>
        /// The line is 10 long with interval 4. From the start, points lie at (0,0),(4,0),(8,0);
        /// from the end they run back through (10,0),(6,0),(2,0). 累積距離 holds 0,4,8 both ways, and
        /// no point is placed at distance 10.
        /// </summary>
        [Theory]
        [InlineData("4", true, "0,0:0 4,0:4 8,0:8")]
        [InlineData("4", false, "10,0:0 6,0:4 2,0:8")]
        public void LineDensify_PointsAtInterval(string interval, bool fromStart, string expected)
        {
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "l", new[] { "LINESTRING(0 0,10 0)" }, new[] { new object[] { "NAME", "A" } });
            // The densify job sits behind cmdSelectLine2Polygon_Click; txtToleranceValue holds the
            // interval.
            var output = Ok("cmdSelectLine2Polygon_Click", shp, f =>
            {
                Set(f, "txtToleranceValue", interval);
                Set(f, fromStart ? "_optEdge_0" : "_optEdge_1", true);
            });
            // Every point inherits the source line's NAME.
            Assert.All(output, o => Assert.Equal("A", o.Attributes["NAME"]));
            Assert.Equal(expected, string.Join(" ", output.Select(o => Xy(o) + ":" + Convert.ToDouble(o.Attributes["累積距離"]))));
        }

        [Fact]
        public void LineSmooth_CurveThroughEveryVertex()
        {
            // g2 bends at (50,20), so each of its two straight legs is √(50²+20²)=√2900 long; s is
            // a straight line.
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "g", new[] { "LINESTRING(0 0,50 20,100 0)", "LINESTRING(0 0,100 0)" },
                new[] { new object[] { "NAME", "g2" }, new object[] { "NAME", "s" } });
            var output = Ok("cmdSmooth_Click", shp);
            // Feature order and names must match the input.
            Assert.Equal(new[] { "g2", "s" }, output.Select(o => (string)o.Attributes["NAME"]));
            var curve = output[0].Geometry.Coordinates;
            Assert.Equal(new Coordinate(0, 0), curve[0]);
            Assert.Equal(new Coordinate(100, 0), curve[curve.Length - 1]);
            // The vertex must appear in the curve itself (within 1e-9), not just near it.
            int top = Array.FindIndex(curve, c => c.Equals2D(new Coordinate(50, 20), 1e-9));
            Assert.True(top > 0, "the smoothed line leaves out the vertex (50,20)");
            Assert.Equal(curve[top - 1].Y, curve[top + 1].Y, 6); // horizontal tangent at the vertex
            // A curve through the same three points bulges beyond the legs, so it has extra points
            // and is longer than 2√2900 ≈ 107.70.
            Assert.True(curve.Length > 3 && output[0].Geometry.Length > 2 * Math.Sqrt(2900));
            // A straight line stays straight: length 100 and y=0 at every point.
            Assert.Equal(100, output[1].Geometry.Length, 9);
            Assert.All(output[1].Geometry.Coordinates, c => Assert.Equal(0, c.Y, 9));
        }

        /// <summary>
        /// The generalize job sits behind cmdLineConnect_Click. g1's middle vertex (50,3) is 3 off
        /// its chord. With no tolerance it is dropped, leaving 2 points and length 100. With
        /// tolerance 2 it stays: 3 points, length 2√(50²+3²)=2√2509. g2's vertex is 20 off and
        /// stays either way, giving 2√2900 ≈ 107.7033.
        /// </summary>
        [Theory]
        [InlineData(false, null, 2)]
        [InlineData(true, "2", 3)]
        public void LineGeneralize_DropsVerticesWithinTolerance(bool setTolerance, string tolerance, int g1Vertices)
        {
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "g", new[] { "LINESTRING(0 0,50 3,100 0)", "LINESTRING(0 0,50 20,100 0)" },
                new[] { new object[] { "NAME", "g1" }, new object[] { "NAME", "g2" } });
            var output = Ok("cmdLineConnect_Click", shp, f => { Set(f, "chkTolerance", setTolerance); if (tolerance != null) Set(f, "txtToleranceValue", tolerance); });
            Assert.Equal(new[] { "g1", "g2" }, output.Select(o => (string)o.Attributes["NAME"]));
            Assert.Equal(g1Vertices, output[0].Geometry.NumPoints);
            Assert.Equal(g1Vertices == 2 ? 100 : 2 * Math.Sqrt(2509), output[0].Geometry.Length, 4);
            Assert.Equal(3, output[1].Geometry.NumPoints);
            Assert.Equal(107.7033, output[1].Geometry.Length, 4);
        }

        [Fact]
        public void Polygon2Line_EveryRingAPath()
        {
            // An outer ring of perimeter 40 around a 2×2 hole of perimeter 8.
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "pg", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0),(2 2,4 2,4 4,2 4,2 2))" },
                new[] { new object[] { "NAME", "P" } });
            var output = Ok("cmdSelectPolygon2Line_Click", shp);
            // One polygon gives one multi-part line carrying its attributes, with one closed part
            // per ring, outer ring first.
            var line = Assert.Single(output);
            Assert.Equal("P", line.Attributes["NAME"]);
            Assert.Equal(2, line.Geometry.NumGeometries);
            Assert.Equal(new[] { 40.0, 8.0 }, Enumerable.Range(0, 2).Select(i => line.Geometry.GetGeometryN(i).Length));
            Assert.All(Enumerable.Range(0, 2), i => Assert.True(((LineString)line.Geometry.GetGeometryN(i)).IsClosed));
        }

        /// <summary>
        /// PolygonQ's top vertex (50,103) lies 3 off its edge. Without a tolerance it is removed,
        /// leaving the 100×100 square: area 10000 and 5 points counting the closing one. With
        /// tolerance 2 it is kept, adding 150 for an area of 10150 and 6 points.
        /// </summary>
        [Theory]
        [InlineData(false, null, 10000)]
        [InlineData(true, "2", 10150)]
        public void PolygonGeneralize_DropsVerticesWithinTolerance(bool setTolerance, string tolerance, double area)
        {
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "pg", new[] { PolygonQ }, new[] { new object[] { "NAME", "Q" } });
            var output = Ok("cmdPolygonGeneralize_Click", shp, f => { Set(f, "chkTolerance", setTolerance); if (tolerance != null) Set(f, "txtToleranceValue", tolerance); });
            var polygon = Assert.Single(output);
            Assert.Equal("Q", polygon.Attributes["NAME"]);
            Assert.Equal(area, polygon.Geometry.Area, 6);
            Assert.Equal(area == 10000 ? 5 : 6, polygon.Geometry.NumPoints);
        }

        /// <summary>
        /// The smoothed ring must gain points between the corners and still pass exactly through
        /// all five corners of PolygonQ.
        /// </summary>
        [Fact]
        public void PolygonSmooth_CurveThroughEveryVertex()
        {
            string shp = TestSupport.Shapefile(TestSupport.NewFolder(), "pg", new[] { PolygonQ }, new[] { new object[] { "NAME", "Q" } });
            var polygon = Assert.Single(Ok("cmdPolygonSmooth_Click", shp));
            Assert.Equal("Q", polygon.Attributes["NAME"]);
            var ring = polygon.Geometry.Coordinates;
            Assert.True(ring.Length > 6);
            foreach (var corner in new[] { new Coordinate(0, 0), new Coordinate(0, 100), new Coordinate(50, 103), new Coordinate(100, 100), new Coordinate(100, 0) })
                Assert.Contains(ring, c => c.Equals2D(corner, 1e-9));
        }

        /// <summary>A line with an empty shape gives no points (it re-emitted the previous line's, or failed when first).</summary>
        [Theory]
        [InlineData("cmdSelectLine2PointVertex_Click", 0, "0,0:A/1 10,0:A/1 10,10:A/1 10,10:B/2 0,10:B/2 5,-5:C/3 5,15:C/3")]
        [InlineData("cmdSelectLine2PointVertex_Click", 1, "0,0:A/1 10,0:A/1 10,10:A/1 10,10:B/2 0,10:B/2 5,-5:C/3 5,15:C/3")]
        [InlineData("cmdLine2FromToPoint_Click", 0, "0,0:A/1 10,10:A/1 10,10:B/2 0,10:B/2 5,-5:C/3 5,15:C/3")]
        [InlineData("cmdLine2FromToPoint_Click", 1, "0,0:A/1 10,10:A/1 10,10:B/2 0,10:B/2 5,-5:C/3 5,15:C/3")]
        public void Line2Point_EmptyShapeGivesNoPoints(string button, int at, string expected)
        {
            var wkts = Roads.ToList();
            var rows = RoadRows.ToList();
            // The empty line E goes first (at 0) or between A and B (at 1). Either way the
            // expected string equals that of the three roads alone, so E must add nothing and must
            // not repeat A's points.
            wkts.Insert(at, "LINESTRING EMPTY");
            rows.Insert(at, new object[] { "NAME", "E", "CODE", 9 });
            Assert.Equal(expected, Points(Ok(button, TestSupport.Shapefile(TestSupport.NewFolder(), "roads", wkts.ToArray(), rows.ToArray()))));
        }

        /// <summary>A form's checks refuse a harmless mistake (no output, no point layer, a bad tolerance or interval) with
        /// its message before anything is written.</summary>
        [Theory]
        [InlineData("cmdSelectLine2PointVertex_Click", false, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdSelectLine2Polygon2_Click", false, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdSelectLine2Polygon_Click", false, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdSmooth_Click", false, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdSelectPolygon2Line_Click", false, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdPolygonGeneralize_Click", false, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdLineSplit_Click", true, null, null, "レイヤー情報エラー|入出力レイヤーが不正です")]
        [InlineData("cmdLineSplit_Click", true, "chkTolerance", "abc", "設定値エラー|許容値に数値を設定してください。")]
        [InlineData("cmdSelectLine2Polygon2_Click", true, "chkTolerance", "abc", "設定値エラー|許容値に数値を設定してください。")]
        [InlineData("cmdSelectLine2Polygon_Click", true, null, "abc", "設定値エラー|「指定間隔」に数値を設定してください。")]
        [InlineData("cmdSelectLine2Polygon_Click", true, null, "0", "設定値エラー|「指定間隔」には0以上を設定してください。")]
        [InlineData("cmdLineConnect_Click", true, "chkTolerance", "abc", "オフセット値エラー|オフセット値に数値を設定してください。")]
        [InlineData("cmdLineConnect_Click", true, "chkTolerance", "0", "警告|オフセット値に0を設定した場合、変換できない可能性があります。\r\n\r\n変換を続けますか？")]
        [InlineData("cmdPolygonGeneralize_Click", true, "chkTolerance", "abc", "オフセット値エラー|オフセット値に数値を設定してください。")]
        public void Checks_RefuseBeforeWriting(string button, bool output, string check, string value, string message)
        {
            // Polygon jobs get a polygon input; all the others get a line.
            bool polygon = button == "cmdSelectPolygon2Line_Click" || button == "cmdPolygonGeneralize_Click";
            string folder = TestSupport.NewFolder();
            string input = polygon ? TestSupport.Shapefile(folder, "pg", new[] { PolygonQ })
                : TestSupport.Shapefile(folder, "l", new[] { "LINESTRING(0 0,10 0)" });
            // The point layer is always loaded, but for the line split it is chosen only when a
            // value is given. The first split case therefore fails for lack of a point layer.
            string points = TestSupport.Shapefile(folder, "p", new[] { "POINT(3 0)" });
            // For the first six cases output is false, so no output path is entered and the layer
            // error is the one shown.
            var run = Job(button, input, f =>
            {
                if (button == "cmdLineSplit_Click" && value != null) TestSupport.Choose(f, "cmbInputFile2", "p");
                // The check box is ticked before the bad value goes into txtToleranceValue.
                if (check != null) Set(f, check, true);
                if (value != null) Set(f, "txtToleranceValue", value);
            }, new[] { points }, output);
            // Exactly one window with the expected title and text. The 0-offset warning, closed by
            // the timer, also ends the job with nothing added.
            Assert.Equal(new[] { message }, run.Dialogs);
            Assert.Equal(0, run.Added);
            // The path was either never entered or refused, so no file may exist there.
            Assert.False(File.Exists(run.Path));
            if (button == "cmdSelectLine2Polygon_Click" && value != null) // the interval box is reset to 1
                Assert.Equal("1", TestSupport.Control<TextBox>(frmBaseForm.Instance.Controls[0], "txtToleranceValue").Text);
        }
    }
}
