// The point jobs run through their forms as frmMain docks them: Point2Polygon, Point2Line, PointConvexFull,
// CreateDelaunay, CreateVoronoi, PointScatter, CreateSpider, CreateSpider2; the output is read back from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeometryConverter1050.frm;
using GeometryConverter1050.mdl;
using Orientation = NetTopologySuite.Algorithm.Orientation;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xunit;

namespace GeometryConverter1050.Tests
{
    /// <summary>
    /// Every test makes its own folder, map and form, clicks 実行 through cmdNext_Click, and reads
    /// the written shapefile back with NetTopologySuite to check its geometry and attributes.
    /// </summary>
    public class PointJobTests
    {
        // The notes' table: GRP A is a square (in SEQ order), B a triangle, C only two points.
        private static readonly string[] PtsWkt = { "POINT(0 0)", "POINT(10 10)", "POINT(0 10)", "POINT(10 0)", "POINT(20 0)", "POINT(20 10)", "POINT(30 0)", "POINT(50 50)", "POINT(60 50)" };
        /// <summary>
        /// Row i holds the attributes of PtsWkt[i]. Sorted by SEQ, A runs (0,0), (0,10), (10,10),
        /// (10,0); B runs (20,0), (20,10), (30,0); C runs (50,50), (60,50).
        /// </summary>
        private static readonly object[][] PtsRows =
        {
            new object[] { "GRP", "A", "SEQ", 1 }, new object[] { "GRP", "A", "SEQ", 3 }, new object[] { "GRP", "A", "SEQ", 2 },
            new object[] { "GRP", "A", "SEQ", 4 }, new object[] { "GRP", "B", "SEQ", 1 }, new object[] { "GRP", "B", "SEQ", 2 },
            new object[] { "GRP", "B", "SEQ", 3 }, new object[] { "GRP", "C", "SEQ", 1 }, new object[] { "GRP", "C", "SEQ", 2 },
        };

        /// <summary>Runs 実行 with a timer closing any dialog it opens (MsgBox, frmResult); returns their titles (and frmResult's text).</summary>
        private static List<string> Run(object form)
        {
            // Titles are collected in the order the dialogs appear, and tests compare the whole
            // list.
            var windows = new List<string>();
            // A WinForms timer ticks on the UI thread's message loop. ShowDialog runs its own
            // loop, so Tick still fires while 実行 is blocked inside a dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form changes
                // Application.OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    // For frmResult the text box is included, so a test can match the message
                    // itself.
                    windows.Add(open is frmResult result ? open.Text + ": " + result.txtResult.Text : open.Text);
                    open.Close();
                }
            };
            timer.Start();
            try { TestSupport.Click(form, "cmdNext_Click"); }
            finally { timer.Stop(); timer.Dispose(); }
            return windows;
        }

        /// <summary>Builds the map from the shapefiles, opens the form, picks the layers in order (cmbInputFile, cmbInputFile2).</summary>
        private static T Open<T>(string convertSelect, string output, params string[] shapefiles) where T : UserControl, new()
        {
            // The map is built before the form is opened, so the form's combos list these layers.
            TestSupport.Map(shapefiles);
            var form = TestSupport.Form<T>(convertSelect);
            string[] combos = { "cmbInputFile", "cmbInputFile2" };
            // A layer is picked by its file name without extension; the first shapefile goes to
            // cmbInputFile and the second to cmbInputFile2. More than two shapefiles would run
            // past the combos array.
            for (int i = 0; i < shapefiles.Length; i++) TestSupport.Choose(form, combos[i], Path.GetFileNameWithoutExtension(shapefiles[i]));
            TestSupport.Output(form, output);
            return form;
        }

        /// <summary>Runs the job, expects no dialog and one more layer in the map, and returns the output read from disk.</summary>
        private static Feature[] RunJob(object form, string output)
        {
            // The count is taken before the run, so the check after it needs exactly one new
            // layer.
            int layers = mdlConst.g_doc.FocusMap.LayerCount;
            Assert.Empty(Run(form));
            Assert.Equal(layers + 1, mdlConst.g_doc.FocusMap.LayerCount);
            return TestSupport.Read(output);
        }

        private static void Tick(object form, string checkBox) => TestSupport.Control<CheckBox>(form, checkBox).Checked = true;

        /// <summary>
        /// Group ticks chkGroupField and sets its field. The order field is ticked and set only
        /// when an order name is given.
        /// </summary>
        private static void Group(object form, string group, string order = null)
        {
            Tick(form, "chkGroupField");
            TestSupport.Control<ComboBox>(form, "cmbGroupField").Text = group;
            if (order == null) return;
            Tick(form, "chkOrderField");
            TestSupport.Control<ComboBox>(form, "cmbOrderField").Text = order;
        }

        [Fact]
        public void Point2PolygonMakesOnePolygonPerGroupInOrder()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPoint2Polygon>("Point2Polygon", output, TestSupport.Shapefile(folder, "pts", PtsWkt, PtsRows));
            Group(form, "GRP", "SEQ");
            var result = RunJob(form, output);
            // C has only two points, so it yields no polygon; only A and B are written, in group
            // order.
            Assert.Equal(new[] { "A", "B" }, result.Select(f => (string)f.Attributes["GRP"]));
            // A is the 10×10 square, area 100; B is the triangle (20,0), (20,10), (30,0), area
            // 10·10/2 = 50.
            Assert.Equal(new[] { 100.0, 50.0 }, result.Select(f => Math.Round(f.Geometry.Area, 6)));
            var ring = ((Polygon)result[0].Geometry.GetGeometryN(0)).Shell;
            // The outer ring of A must be clockwise.
            Assert.False(Orientation.IsCCW(ring.CoordinateSequence));
            // EqualsTopologically is used, so the ring's starting vertex does not matter, only its
            // shape.
            Assert.True(ring.EqualsTopologically(new LinearRing(new[] { new Coordinate(0, 0), new Coordinate(0, 10), new Coordinate(10, 10), new Coordinate(10, 0), new Coordinate(0, 0) })));
        }

        [Fact]
        public void Point2PolygonTakesOnlyTheSelectedPoints()
        {
            // The layer's selection goes through the table sort together with the group's query filter.
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPoint2Polygon>("Point2Polygon", output, TestSupport.Shapefile(folder, "pts", PtsWkt, PtsRows));
            Group(form, "GRP", "SEQ");
            // The selection set is cast to its concrete class so that OIDs can be added to it
            // directly.
            var selection = (ESRI.ArcGIS.Geodatabase.SelectionSetClass)((ESRI.ArcGIS.Carto.IFeatureSelection)mdlConst.pInputFlayer).SelectionSet;
            foreach (int oid in new[] { 0, 1, 2, 4, 5, 6, 7 }) selection.Oids.Add(oid);   // A without (10,0), B, one point of C
            var result = RunJob(form, output);
            Assert.Equal(new[] { "A", "B" }, result.Select(f => (string)f.Attributes["GRP"]));
            // A keeps (0,0), (0,10) and (10,10) with SEQ 1 to 3, which makes a triangle. The
            // single selected point of C gives no polygon.
            Assert.True(result[0].Geometry.EqualsTopologically(Wkt("POLYGON((0 0,0 10,10 10,0 0))")), result[0].Geometry.ToText());
            // B is fully selected, so it is still the triangle of area 50.
            Assert.Equal(50.0, result[1].Geometry.Area, 6);
        }

        [Fact]
        public void Point2LineMakesOneOpenLinePerGroupInOrder()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPoint2Line>("Point2Line", output, TestSupport.Shapefile(folder, "pts", PtsWkt, PtsRows));
            Group(form, "GRP", "SEQ");
            var result = RunJob(form, output);
            // Two points are enough for a line, so C is written too.
            Assert.Equal(new[] { "A", "B", "C" }, result.Select(f => (string)f.Attributes["GRP"]));
            // A: 10+10+10 = 30, left open with no closing edge. B: 10 + √200 = 24.142. C: 10.
            Assert.Equal(new[] { 30.0, 24.142, 10.0 }, result.Select(f => Math.Round(f.Geometry.Length, 3)));
            // A's coordinates follow SEQ order, and the line does not return to (0,0).
            Assert.Equal(new[] { 0.0, 0, 0, 10, 10, 10, 10, 0 }, result[0].Geometry.Coordinates.SelectMany(c => new[] { c.X, c.Y }));
        }

        [Fact]
        public void PointConvexFullBuffersTheHullOfEachGroup()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPointConvexFull>("PointConvexFull", output, TestSupport.Shapefile(folder, "pts", PtsWkt, PtsRows));
            // Only a group field is set; the hull does not depend on point order.
            Group(form, "GRP");
            Tick(form, "chkTolerance");   // バッファー値: the default 10
            var result = RunJob(form, output);
            // C has only two points and is left out; A and B are written in group order.
            Assert.Equal(new[] { "A", "B" }, result.Select(f => (string)f.Attributes["GRP"]));
            Assert.InRange(result[0].Geometry.Area, 813.5, 814.159);   // 100 + 40·10 + π·10², arcs densified
            Assert.InRange(result[1].Geometry.Area, 705.0, 705.581);   // 50 + 34.142·10 + π·10²
        }

        [Fact]
        public void CreateDelaunayMakesClockwiseTrianglesTilingTheHull()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPointDelaunayVoronoi>("CreateDelaunay", output,
                TestSupport.Shapefile(folder, "pts", new[] { "POINT(0 0)", "POINT(10 0)", "POINT(0 10)", "POINT(12 12)" }));
            var result = RunJob(form, output);
            Assert.Equal(new[] { 50.0, 70.0 }, result.Select(f => Math.Round(f.Geometry.Area, 6)).OrderBy(a => a));
            foreach (var feature in result)
            {
                var shell = ((Polygon)feature.Geometry.GetGeometryN(0)).Shell;
                // Four shell points are the three corners plus the closing point, so each feature
                // is a triangle.
                Assert.Equal(4, shell.NumPoints);
                Assert.False(Orientation.IsCCW(shell.CoordinateSequence));
            }
            // The triangle of area 50 is picked out because the two triangles may come back in any
            // order.
            var abc = result.Single(f => Math.Abs(f.Geometry.Area - 50) < 1e-6).Geometry;
            Assert.True(abc.EqualsTopologically(Wkt("POLYGON((0 0,0 10,10 0,0 0))")));
        }

        [Fact]
        public void CreateVoronoiMakesOneCellPerPointWithItsAttributes()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPointDelaunayVoronoi>("CreateVoronoi", output, TestSupport.Shapefile(folder, "pts",
                new[] { "POINT(0 0)", "POINT(10 0)", "POINT(10 10)", "POINT(0 10)", "POINT(10 10)" },
                new[] { new object[] { "NAME", "p1" }, new object[] { "NAME", "p2" }, new object[] { "NAME", "p3" }, new object[] { "NAME", "p4" }, new object[] { "NAME", "dup" } }));
            var result = RunJob(form, output);
            // The duplicate gets no cell of its own; only the first point at (10,10), p3, keeps
            // its NAME.
            Assert.Equal(new[] { "p1", "p2", "p3", "p4" }, result.Select(f => (string)f.Attributes["NAME"]));
            // The expected cells span -1 to 11, one unit beyond the points, and are split along
            // the midlines x=5 and y=5.
            var expected = new[] { "POLYGON((-1 -1,-1 5,5 5,5 -1,-1 -1))", "POLYGON((5 -1,5 5,11 5,11 -1,5 -1))",
                                   "POLYGON((5 5,5 11,11 11,11 5,5 5))", "POLYGON((-1 5,-1 11,5 11,5 5,-1 5))" };
            for (int i = 0; i < 4; i++)
                Assert.True(result[i].Geometry.EqualsTopologically(Wkt(expected[i])), result[i].Geometry.ToText());
        }

        [Fact]
        public void PointScatterMovesOnlyRepeatedPointsWithinTheTolerance()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPointScatter>("PointScatter", output, TestSupport.Shapefile(folder, "pts",
                new[] { "POINT(100 100)", "POINT(100 100)", "POINT(200 200)", "POINT(100 100)" },
                new[] { new object[] { "NAME", "a" }, new object[] { "NAME", "b" }, new object[] { "NAME", "c" }, new object[] { "NAME", "d" } }));
            var result = RunJob(form, output);   // tolerance: the default 10
            Assert.Equal(new[] { "a", "b", "c", "d" }, result.Select(f => (string)f.Attributes["NAME"]));
            // In the flag field, only the later repeats b and d get 1; the first point at
            // (100,100) and the lone point keep 0.
            Assert.Equal(new[] { 0, 1, 0, 1 }, result.Select(f => Convert.ToInt32(f.Attributes["移動フラグ"])));
            var from = new[] { new Coordinate(100, 100), new Coordinate(100, 100), new Coordinate(200, 200), new Coordinate(100, 100) };
            // The first point at a location and the lone point keep their exact coordinates.
            Assert.Equal(from[0], result[0].Geometry.Coordinate);
            Assert.Equal(from[2], result[2].Geometry.Coordinate);
            foreach (int i in new[] { 1, 3 })
            {
                double moved = result[i].Geometry.Coordinate.Distance(from[i]);
                // Each moved point is displaced by some amount strictly between 0 and the
                // tolerance.
                Assert.True(moved > 0 && moved < 10, "moved by " + moved);
            }
        }

        [Fact]
        public void PointScatterTakesANegativeToleranceByItsSizeAndEndsForZero()
        {
            // clsPointScatter drew within |tol| but accepted only distances < tol: a negative tolerance never ended,
            // nor did a zero one once its warning was answered OK.
            Feature[] result = null, zero = null;
            Exception error = null;
            // The job runs on its own thread, so a scatter that never ends fails the Join timeout
            // instead of hanging the test run.
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
                    string pts = TestSupport.Shapefile(folder, "pts", new[] { "POINT(100 100)", "POINT(100 100)" });
                    var form = Open<frmPointScatter>("PointScatter", output, pts);
                    // With -5 the scatter must use the size 5 and finish.
                    TestSupport.Control<TextBox>(form, "txtToleranceValue").Text = "-5";
                    result = RunJob(form, output);

                    output = Path.Combine(folder, "zero.shp");
                    form = Open<frmPointScatter>("PointScatter", output, pts);
                    TestSupport.Control<TextBox>(form, "txtToleranceValue").Text = "0";
                    // This timer answers the zero-tolerance warning with OK, which lets the job go
                    // on. Closing the warning counts as Cancel, as the refusal test further down
                    // relies on.
                    var ok = new Timer { Interval = 100 };
                    ok.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                    ok.Start();
                    try { TestSupport.Click(form, "cmdNext_Click"); }
                    finally { ok.Dispose(); }
                    zero = TestSupport.Read(output);
                }
                catch (Exception ex) { error = ex; }
            }) { IsBackground = true };
            // WinForms controls and dialogs need a single-threaded apartment.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the scatter did not end");
            // An exception from the worker thread is thrown again here, so the test still fails on
            // it.
            if (error != null) throw error;
            double moved = result[1].Geometry.Coordinate.Distance(new Coordinate(100, 100));
            // The moved point stays within 5, the size of -5.
            Assert.True(moved > 0 && moved < 5, "moved by " + moved);
            // A zero tolerance leaves the repeated point where it was.
            Assert.Equal(new Coordinate(100, 100), zero[1].Geometry.Coordinate);
        }

        [Fact]
        public void CreateSpiderJoinsEachPointToItsNearestReferencePoint()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPointSpider>("CreateSpider", output,
                TestSupport.Shapefile(folder, "pts", new[] { "POINT(0 0)", "POINT(10 0)" }),
                TestSupport.Shapefile(folder, "hubs", new[] { "POINT(3 4)", "POINT(10 5)" }));
            var result = RunJob(form, output);
            // (0,0) is 5 from hub 0 at (3,4). (10,0) is 5 from hub 1 at (10,5) and √65 ≈ 8.06 from
            // hub 0, so hub 1 is nearer.
            AssertSpider(result, new[] { "LINESTRING(0 0,3 4)", "LINESTRING(10 0,10 5)" }, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 5.0, 5.0 });
        }

        [Fact]
        public void CreateSpider2JoinsPointsToTheNearestPolygonEdge()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            var form = Open<frmPointSpider2>("CreateSpider2", output,
                TestSupport.Shapefile(folder, "pts", new[] { "POINT(5 15)", "POINT(4 5)" }),
                TestSupport.Shapefile(folder, "squares", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0))", "POLYGON((20 0,20 10,30 10,30 0,20 0))" }));
            var result = RunJob(form, output);
            // (5,15) is 5 above the top edge of square 0, at (5,10). (4,5) is inside square 0, and
            // its nearest edge is the left one at distance 4 (the others are 5, 5 and 6).
            AssertSpider(result, new[] { "LINESTRING(5 15,5 10)", "LINESTRING(4 5,0 5)" }, new[] { 0, 1 }, new[] { 0, 0 }, new[] { 5.0, 4.0 });
        }

        [Fact]
        public void FormsRefuseAMissingOutputOrTheSameLayerTwiceAndWriteNothing()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            string pts = TestSupport.Shapefile(folder, "pts", PtsWkt, PtsRows);
            // The first six open with an empty output. The two spider forms get a real output path
            // but the same layer for both inputs.
            var runs = new Func<object>[]
            {
                () => Open<frmPoint2Polygon>("Point2Polygon", "", pts),
                () => Open<frmPoint2Line>("Point2Line", "", pts),
                () => Open<frmPointConvexFull>("PointConvexFull", "", pts),
                () => Open<frmPointDelaunayVoronoi>("CreateDelaunay", "", pts),
                () => Open<frmPointDelaunayVoronoi>("CreateVoronoi", "", pts),
                () => Open<frmPointScatter>("PointScatter", "", pts),
                () => Open<frmPointSpider>("CreateSpider", output, pts, pts),
                () => Open<frmPointSpider2>("CreateSpider2", output, pts, pts),
            };
            // Every form must show only the layer-error dialog and write nothing at the output
            // path.
            foreach (var open in runs) AssertRefused(open(), "レイヤー情報エラー", output);
        }

        [Fact]
        public void FormsRefuseTooFewPointsAndANonNumericTolerance()
        {
            string folder = TestSupport.NewFolder(), output = Path.Combine(folder, "out.shp");
            string one = TestSupport.Shapefile(folder, "one", new[] { "POINT(0 0)" });
            string two = TestSupport.Shapefile(folder, "two", new[] { "POINT(0 0)", "POINT(10 0)" });
            // One point is too few for Point2Line, and two are too few for the hull and Voronoi
            // jobs.
            AssertRefused(Open<frmPoint2Line>("Point2Line", output, one), "フィーチャ数エラー", output);
            AssertRefused(Open<frmPointConvexFull>("PointConvexFull", output, two), "フィーチャ数エラー", output);
            AssertRefused(Open<frmPointDelaunayVoronoi>("CreateVoronoi", output, two), "フィーチャ数エラー", output);

            string pts = TestSupport.Shapefile(folder, "pts", PtsWkt, PtsRows);
            var convex = Open<frmPointConvexFull>("PointConvexFull", output, pts);
            Tick(convex, "chkTolerance");
            TestSupport.Control<TextBox>(convex, "txtToleranceValue").Text = "abc";
            // A non-numeric buffer value is refused only after chkTolerance is ticked.
            AssertRefused(convex, "設定値エラー", output);
            foreach (var (value, title) in new[] { ("abc", "設定値エラー"), ("0", "警告") })   // the 0 warning closed: Cancel
            {
                var scatter = Open<frmPointScatter>("PointScatter", output, pts);
                TestSupport.Control<TextBox>(scatter, "txtToleranceValue").Text = value;
                AssertRefused(scatter, title, output);
            }
        }

        /// <summary>実行 shows only the one message box, adds no layer and writes no output.</summary>
        private static void AssertRefused(object form, string title, string output)
        {
            int layers = mdlConst.g_doc.FocusMap.LayerCount;
            // The only dialog must carry the expected title.
            Assert.Equal(new[] { title }, Run(form));
            Assert.Equal(layers, mdlConst.g_doc.FocusMap.LayerCount);
            Assert.False(File.Exists(output), form.GetType().Name + " wrote " + output);
        }

        /// <summary>The spider lines with 始点ID/終点ID (shapefile FIDs, from 0) and 距離.</summary>
        private static void AssertSpider(Feature[] result, string[] lines, int[] from, int[] to, double[] distance)
        {
            // The count is checked first, so the loop below cannot run past the end of result.
            Assert.Equal(lines.Length, result.Length);
            for (int i = 0; i < lines.Length; i++)
                Assert.True(result[i].Geometry.GetGeometryN(0).EqualsExact(Wkt(lines[i])), result[i].Geometry.ToText());
            Assert.Equal(from, result.Select(f => Convert.ToInt32(f.Attributes["始点ID"])));
            Assert.Equal(to, result.Select(f => Convert.ToInt32(f.Attributes["終点ID"])));
            // Distances are rounded to 6 places before they are compared.
            Assert.Equal(distance, result.Select(f => Math.Round(Convert.ToDouble(f.Attributes["距離"]), 6)));
        }

        /// <summary>
        /// Old NTS coordinate syntax is refused, so only standard WKT is read.
        /// </summary>
        private static Geometry Wkt(string wkt) => new NetTopologySuite.IO.WKTReader { IsOldNtsCoordinateSyntaxAllowed = false }.Read(wkt);
    }
}
