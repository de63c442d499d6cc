// The polygon jobs (ポリゴン tab) run as a user runs them: frmMain's button handler docks the tool form, its Load fills the
// combos from the map, the layers are picked, the output path set and 実行 clicked; the output is read back from disk.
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
    /// <summary>
    /// Each test gets a new instance and so its own temp folder (m_folder); it writes input
    /// shapefiles there, maps them, drives one tool form through Tool and Run, and checks the
    /// output shapefile written beside the inputs.
    /// </summary>
    public class PolygonJobTests
    {
        /// <summary>
        /// SquareA and SquareB share the edge x=10, so the vertices (10,0) and (10,10) belong to
        /// both.
        /// </summary>
        private const string SquareA = "POLYGON((0 0,0 10,10 10,10 0,0 0))";
        private const string SquareB = "POLYGON((10 0,10 10,20 10,20 0,10 0))";
        /// <summary>
        /// A 3x3 square with a 1x2 notch cut from the top between x=1 and x=2, so its area is 9-2=7
        /// and it is concave.
        /// </summary>
        private const string UShape = "POLYGON((0 0,0 3,1 3,1 1,2 1,2 3,3 3,3 0,0 0))";

        private readonly string m_folder = TestSupport.NewFolder();

        /// <summary>
        /// Passing no rows hands null to TestSupport.Shapefile, which then gives each shape an ID
        /// field numbered from 1.
        /// </summary>
        private string Shp(string name, string[] wkts, params object[][] rows) => TestSupport.Shapefile(m_folder, name, wkts, rows.Length > 0 ? rows : null);

        private string Out(string name = "out") => Path.Combine(m_folder, name + ".shp");

        /// <summary>The tool form as frmMain's button docks it in frmBaseForm, with its Load event raised.</summary>
        private static T Open<T>(string button) where T : UserControl
        {
            TestSupport.Click(new frmMain(), button + "_Click");
            var form = (T)frmBaseForm.Instance.Controls[0];
            typeof(UserControl).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
            return form;
        }

        /// <summary>Clicks a button handler while a timer closes every dialog it opens (message box, frmResult, file dialog),
        /// or runs <paramref name="onDialog"/> on it; returns "title: message" of each.</summary>
        private static List<string> Press(object form, string handler = "cmdNext_Click", Action<Form> onDialog = null)
        {
            var seen = new List<string>();
            // Dialogs already recorded that are still visible, so each showing is reported once
            // however many ticks it stays open.
            var open = new HashSet<Form>();
            // Dialogs onDialog has already been run on, so a second showing of the same form gets
            // closed instead of handled again.
            var acted = new HashSet<Form>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Dropping hidden dialogs lets a dialog that is shown again be recorded again.
                open.RemoveWhere(f => !f.Visible);
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && open.Add(f)).ToList())
                {
                    // The message box form keeps its text in msgbox_text. Other forms such as a
                    // file dialog have no such field, so the entry becomes "title: " with nothing
                    // after it.
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // frmResult's text is not read from the form; the message the add-in stored in
                    // mdlConst.strResultMessage is used instead.
                    seen.Add(dialog.Text + ": " + (dialog is frmResult ? mdlConst.strResultMessage : text?.GetValue(dialog)));
                    bool again = !acted.Add(dialog); // a dialog shown again (e.g. a file dialog after a refusal) is cancelled
                    // The close or onDialog action is queued on the dialog's thread, so it runs
                    // after this tick handler returns and not while OpenForms is being walked.
                    dialog.BeginInvoke(again || onDialog == null ? (f => f.Close()) : onDialog, dialog);
                }
            };
            timer.Start();
            try
            {
                // The finally stops the timer even when the handler throws, so no tick can fire
                // into a later test.
                TestSupport.Click(form, handler);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>Fills a file dialog (Mono's) with the path and presses its Open/Save button.</summary>
        private static Action<Form> FileDialog(string path) => dialog =>
        {
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
            var owner = dialog.GetType().GetField("owner", Any)?.GetValue(dialog) as System.Windows.Forms.FileDialog;
            if (owner == null) { dialog.Close(); return; }
            object view = typeof(System.Windows.Forms.FileDialog).GetField("mwfFileView", Any).GetValue(owner);
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
            ((ComboBox)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = Path.GetFileName(path);
            typeof(System.Windows.Forms.FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(owner, new object[] { null, EventArgs.Empty });
        };

        /// <summary>Runs 実行 and expects no message and a new layer in the map; returns the output read from disk.</summary>
        private static NtsFeature[] Run(object form, string output)
        {
            int layers = mdlConst.g_doc.FocusMap.LayerCount;
            Assert.Empty(Press(form));
            Assert.Equal(layers + 1, mdlConst.g_doc.FocusMap.LayerCount); // AddLayer puts it on top
            Assert.Equal(Path.GetFileNameWithoutExtension(output), mdlConst.g_doc.FocusMap.get_Layer(0).Name);
            return TestSupport.Read(output);
        }

        /// <summary>
        /// Each feature becomes "X/Y" of its first coordinate, with at most three decimals,
        /// followed by the named attribute values joined with "/". For example, B's corner (10,0)
        /// with NAME B and CODE 0 gives "10/0/B/0". The strings are sorted, so the order of
        /// features in the file does not matter.
        /// </summary>
        private static string[] Points(NtsFeature[] features, params string[] names) =>
            features.Select(f => string.Join("/", new[] { f.Geometry.Coordinate.X.ToString("0.###"), f.Geometry.Coordinate.Y.ToString("0.###") }
                .Concat(names.Select(n => Convert.ToString(f.Attributes[n]))))).OrderBy(s => s).ToArray();

        /// <summary>
        /// Topological equality accepts any ring start point or vertex order that describes the
        /// same area.
        /// </summary>
        private static void Same(string wkt, Geometry actual) =>
            Assert.True(new NetTopologySuite.IO.WKTReader().Read(wkt).EqualsTopologically(actual), "expected " + wkt + ", got " + actual);

        /// <summary>
        /// combos holds combo name and layer name in pairs, and each pair is chosen in order before
        /// the output path is typed.
        /// </summary>
        private T Tool<T>(string button, string output, params string[] combos) where T : UserControl
        {
            var form = Open<T>(button);
            for (int i = 0; i < combos.Length; i += 2) TestSupport.Choose(form, combos[i], combos[i + 1]);
            TestSupport.Output(form, output);
            return form;
        }

        /// <summary>
        /// CODE is null for B, and the vertex tests below expect it to be read back as 0.
        /// </summary>
        private string Parcels() => Shp("parcel", new[] { SquareA, SquareB }, new object[] { "NAME", "A", "CODE", 1 }, new object[] { "NAME", "B", "CODE", null });

        [Fact]
        public void Polygon2PointVertexGivesEveryRingVertexWithAttributes()
        {
            // Each closed ring stores 5 coordinates, its start repeated at the end. That gives 10
            // points: (0,0) twice for A and (10,0) twice for B.
            TestSupport.Map(Parcels());
            var form = Tool<frmPolygon2Point>("cmdPolygon2PointVertex", Out("all"), "cmbInputFile", "parcel");
            Assert.Equal(new[] { "0/0/A/1", "0/0/A/1", "0/10/A/1", "10/0/A/1", "10/0/B/0", "10/0/B/0", "10/10/A/1", "10/10/B/0", "20/0/B/0", "20/10/B/0" },
                Points(Run(form, Out("all")), "NAME", "CODE"));

            form = Tool<frmPolygon2Point>("cmdPolygon2PointVertex", Out("once"), "cmbInputFile", "parcel");
            // With chkDeplicate unchecked, each coordinate is written once across all features: 6
            // points. The shared (10,0) and (10,10) keep A's attributes because A is read first.
            TestSupport.Control<CheckBox>(form, "chkDeplicate").Checked = false;
            Assert.Equal(new[] { "0/0/A/1", "0/10/A/1", "10/0/A/1", "10/10/A/1", "20/0/B/0", "20/10/B/0" },
                Points(Run(form, Out("once")), "NAME", "CODE"));
        }

        [Fact]
        public void Polygon2CenterPointGivesTheAreaCentroidEvenOutsideAConcavePolygon()
        {
            // Area centroid of UShape: the full square has area 9 with its centroid at y=1.5, and
            // the notch has area 2 with its centroid at y=2. That gives
            // y=(9*1.5-2*2)/7=9.5/7≈1.357 and x=1.5, which lies inside the notch and so outside
            // the polygon.
            TestSupport.Map(Parcels(), Shp("u", new[] { UShape }));
            var form = Tool<frmPolygon2Point>("cmdPolygon2CenterPoint", Out(), "cmbInputFile", "parcel");
            Assert.Equal(new[] { "15/5/B/0", "5/5/A/1" }, Points(Run(form, Out()), "NAME", "CODE"));

            form = Tool<frmPolygon2Point>("cmdPolygon2CenterPoint", Out("u_c"), "cmbInputFile", "u");
            var point = Run(form, Out("u_c")).Single().Geometry.Coordinate;
            Assert.Equal(1.5, point.X, 9);
            Assert.Equal(9.5 / 7, point.Y, 9);
        }

        [Fact]
        public void Polygon2LabelPointGivesAPointInsideEachPolygon()
        {
            TestSupport.Map(Parcels(), Shp("u", new[] { UShape }));
            var form = Tool<frmPolygon2Point>("cmdPolygon2LabelPoint", Out(), "cmbInputFile", "parcel");
            Assert.Equal(new[] { "15/5/B/0", "5/5/A/1" }, Points(Run(form, Out()), "NAME", "CODE"));

            form = Tool<frmPolygon2Point>("cmdPolygon2LabelPoint", Out("u_l"), "cmbInputFile", "u");
            var point = Run(form, Out("u_l")).Single().Geometry;
            // Unlike the centroid above, the label point must fall inside the U shape itself.
            Assert.True(new NetTopologySuite.IO.WKTReader().Read(UShape).Contains(point), point.ToString());
        }

        [Fact]
        public void Polygon2PointWritesNothingForAFeatureWithoutShape()
        {
            // The middle feature E has an empty shape and must yield no point in any of the three
            // jobs, while A and B still yield theirs.
            TestSupport.Map(Shp("holey", new[] { SquareA, "POLYGON EMPTY", SquareB }, new object[] { "NAME", "A" }, new object[] { "NAME", "E" }, new object[] { "NAME", "B" }));
            var form = Tool<frmPolygon2Point>("cmdPolygon2PointVertex", Out("v"), "cmbInputFile", "holey");
            Assert.Equal(new[] { "0/0/A", "0/0/A", "0/10/A", "10/0/A", "10/0/B", "10/0/B", "10/10/A", "10/10/B", "20/0/B", "20/10/B" }, Points(Run(form, Out("v")), "NAME"));
            foreach (string button in new[] { "cmdPolygon2CenterPoint", "cmdPolygon2LabelPoint" })
            {
                form = Tool<frmPolygon2Point>(button, Out(button), "cmbInputFile", "holey");
                Assert.Equal(new[] { "15/5/B", "5/5/A" }, Points(Run(form, Out(button)), "NAME"));
            }
        }

        [Fact]
        public void PolygonSplitCutsTheCrossedPolygonsOnly()
        {
            // The road at x=5 crosses block A only. Block B, from 20 to 30, does not meet it and
            // must come through whole.
            TestSupport.Map(Shp("blocks", new[] { SquareA, "POLYGON((20 0,20 10,30 10,30 0,20 0))" }, new object[] { "NAME", "A" }, new object[] { "NAME", "B" }),
                Shp("roads", new[] { "LINESTRING(5 -1,5 11)" }));
            var form = Tool<frmPolygonSplit>("cmdPolygonSplit", Out(), "cmbInputFile", "blocks", "cmbInputFile2", "roads");
            // Sorting by the left edge gives A's left half (0), A's right half (5) and then B
            // (20). Both halves keep A's attributes.
            var output = Run(form, Out()).OrderBy(f => f.Geometry.EnvelopeInternal.MinX).ToArray();
            Assert.Equal(new[] { "A", "A", "B" }, output.Select(f => (string)f.Attributes["NAME"]));
            Same("POLYGON((0 0,0 10,5 10,5 0,0 0))", output[0].Geometry);
            Same("POLYGON((5 0,5 10,10 10,10 0,5 0))", output[1].Geometry);
            Same("POLYGON((20 0,20 10,30 10,30 0,20 0))", output[2].Geometry);
        }

        [Fact]
        public void RemoveInnerPolygonFillsAllHolesOrThoseUpToTheArea()
        {
            // The holes have areas 4 (2x2) and 16 (4x4).
            TestSupport.Map(Shp("donut", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0),(1 1,3 1,3 3,1 3,1 1),(5 5,9 5,9 9,5 9,5 5))" }, new object[] { "NAME", "A" }));
            var form = Tool<frmPolygonRemove>("cmdRemoveInnerPolygon", Out("all"), "cmbInputFile", "donut");
            var output = Run(form, Out("all")).Single();
            Same(SquareA, output.Geometry);
            Assert.Equal("A", output.Attributes["NAME"]);

            form = Tool<frmPolygonRemove>("cmdRemoveInnerPolygon", Out("small"), "cmbInputFile", "donut");
            // With a tolerance of 10, only the hole of area 4 is filled. The hole of area 16
            // exceeds the value and stays.
            TestSupport.Control<CheckBox>(form, "chkTolerance").Checked = true;
            TestSupport.Control<TextBox>(form, "txtToleranceValue").Text = "10";
            Same("POLYGON((0 0,0 10,10 10,10 0,0 0),(5 5,9 5,9 9,5 9,5 5))", Run(form, Out("small")).Single().Geometry);
        }

        /// <summary>
        /// The cover square (5..15) takes A's upper-right 5x5 corner, misses C entirely and
        /// contains all of D.
        /// </summary>
        private string[] EraseInputs() => new[]
        {
            Shp("parcel", new[] { SquareA, "POLYGON((20 20,20 30,30 30,30 20,20 20))", "POLYGON((6 6,6 9,9 9,9 6,6 6))" },
                new object[] { "NAME", "A" }, new object[] { "NAME", "C" }, new object[] { "NAME", "D" }),
            Shp("cover", new[] { "POLYGON((5 5,5 15,15 15,15 5,5 5))" }),
        };

        [Fact]
        public void PolygonEraseRemovesTheCoveredParts()
        {
            TestSupport.Map(EraseInputs());
            var form = Tool<frmPolygonErase>("cmdErase", Out(), "cmbInputFile", "parcel", "cmbInputFile2", "cover");
            var output = Run(form, Out()).OrderBy(f => (string)f.Attributes["NAME"]).ToArray();
            Assert.Equal(new[] { "A", "C" }, output.Select(f => (string)f.Attributes["NAME"]));
            // Erase drops D, which is fully covered, leaves A as an L shape and leaves C
            // unchanged.
            Same("POLYGON((0 0,0 10,5 10,5 5,10 5,10 0,0 0))", output[0].Geometry);
            Same("POLYGON((20 20,20 30,30 30,30 20,20 20))", output[1].Geometry);
        }

        [Fact]
        public void PolygonIntersectKeepsTheCoveredParts()
        {
            TestSupport.Map(EraseInputs());
            var form = Tool<frmPolygonErase>("cmdPolygonIntersect", Out(), "cmbInputFile", "parcel", "cmbInputFile2", "cover");
            var output = Run(form, Out()).OrderBy(f => (string)f.Attributes["NAME"]).ToArray();
            // Intersect keeps only the covered parts, so C, with no overlap, is dropped.
            Assert.Equal(new[] { "A", "D" }, output.Select(f => (string)f.Attributes["NAME"]));
            Same("POLYGON((5 5,5 10,10 10,10 5,5 5))", output[0].Geometry);
            Same("POLYGON((6 6,6 9,9 9,9 6,6 6))", output[1].Geometry);
        }

        /// <summary>
        /// The parcel covers half of census polygon 1 (100 of 200, so 100*0.5=50) and a quarter of
        /// polygon 2 (25 of 100, so 40*0.25=10). It only touches polygon 3 along x=10, so that adds
        /// 0, for a POP total of 60.
        /// </summary>
        private string[] PropInputs() => new[]
        {
            Shp("parcel", new[] { SquareA }, new object[] { "NAME", "P", "AREA_ID", 5 }),
            Shp("census", new[] { "POLYGON((-10 0,-10 10,10 10,10 0,-10 0))", "POLYGON((5 5,5 15,15 15,15 5,5 5))", "POLYGON((10 0,10 10,20 10,20 0,10 0))" },
                new object[] { "POP", 100.0, "HH", 1 }, new object[] { "POP", 40.0, "HH", 2 }, new object[] { "POP", 7.0, "HH", 3 }),
        };

        [Fact]
        public void PolygonPropApportionsCheckedFieldsByOverlapArea()
        {
            TestSupport.Map(PropInputs());
            var form = Tool<frmPolygonProportion>("cmdPolygonProp", Out(), "cmbInputFile", "parcel", "cmbInputFile2", "census");
            var list = TestSupport.Control<ListView>(form, "ListView1");
            Assert.Equal(new[] { "POP", "HH" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.Items[0].Checked = true;
            var output = Run(form, Out()).Single();
            Same(SquareA, output.Geometry);
            // The output carries Ori_OID, 0 for the single parcel, plus only the checked census
            // fields. The parcel's own NAME and AREA_ID are not written.
            Assert.Equal(new[] { "Ori_OID", "POP" }, output.Attributes.GetNames());
            Assert.Equal(0, Convert.ToInt32(output.Attributes["Ori_OID"]));
            Assert.Equal(60.0, Convert.ToDouble(output.Attributes["POP"]), 9);
        }

        [Fact]
        public void PolygonBufferGivesTheInnerBandOfTheWidth()
        {
            // A width of 10 leaves the band between the outer ring and an inner ring at 10..90.
            TestSupport.Map(Shp("square", new[] { "POLYGON((0 0,0 100,100 100,100 0,0 0))" }, new object[] { "NAME", "A" }));
            var form = Tool<frmPolygonBuffer>("cmdPolygonBuffer", Out(), "cmbInputFile", "square");
            TestSupport.Control<TextBox>(form, "txtToleranceValue").Text = "10";
            var output = Run(form, Out()).Single();
            Same("POLYGON((0 0,0 100,100 100,100 0,0 0),(10 10,90 10,90 90,10 90,10 10))", output.Geometry);
            Assert.Equal("A", output.Attributes["NAME"]);
        }

        /// <summary>
        /// A holds (2,2) x, (3,3) y and (5,5) x, and B holds (15,5) x. (10,5) y lies on the shared
        /// edge and is counted in both, giving A/2/2 and B/1/1.
        /// </summary>
        private string[] CrossInputs() => new[]
        {
            Shp("zones", new[] { SquareA, SquareB }, new object[] { "NAME", "A" }, new object[] { "NAME", "B" }),
            Shp("shops", new[] { "POINT(2 2)", "POINT(3 3)", "POINT(5 5)", "POINT(15 5)", "POINT(10 5)" },
                new object[] { "TYPE", "x" }, new object[] { "TYPE", "y" }, new object[] { "TYPE", "x" }, new object[] { "TYPE", "x" }, new object[] { "TYPE", "y" }),
        };

        /// <summary>
        /// The job adds one COUNT_ field per value of the group field, here COUNT_x and COUNT_y.
        /// </summary>
        private static string[] Counts(NtsFeature[] output) =>
            output.Select(f => f.Attributes["NAME"] + "/" + f.Attributes["COUNT_x"] + "/" + f.Attributes["COUNT_y"]).OrderBy(s => s).ToArray();

        [Fact]
        public void CrossTabulationCountsThePointsOfEachValueInEachPolygon()
        {
            TestSupport.Map(CrossInputs());
            var form = Tool<frmCrossTabulation>("cmdCrossTabulation", Out(), "cmbInputFile", "zones", "cmbInputFile2", "shops");
            TestSupport.Control<ComboBox>(form, "cmbGroupField").Text = "TYPE";
            var output = Run(form, Out());
            Assert.Equal(new[] { "A/2/2", "B/1/1" }, Counts(output));
            Same(SquareA, output.Single(f => (string)f.Attributes["NAME"] == "A").Geometry);
        }

        [Fact]
        public void RefusalsShowTheirMessageAndWriteNothing()
        {
            TestSupport.Map(PropInputs());
            // A refusal must show exactly the given message, create no file at Out() and add no
            // layer. Every refusal below uses the same path, so any one writing it would fail the
            // later checks.
            void Refused(UserControl form, string message)
            {
                int layers = mdlConst.g_doc.FocusMap.LayerCount;
                Assert.Equal(new[] { message }, Press(form));
                Assert.False(File.Exists(Out()));
                Assert.Equal(layers, mdlConst.g_doc.FocusMap.LayerCount);
            }
            const string Layers = "レイヤー情報エラー: 入出力レイヤーが不正です";
            // No input layer is chosen. Then the output path is left empty, and then the second
            // input of the erase job is missing; all three get the same layer message.
            Refused(Tool<frmPolygonBuffer>("cmdPolygonBuffer", Out()), Layers);
            Refused(Tool<frmPolygonBuffer>("cmdPolygonBuffer", "", "cmbInputFile", "parcel"), Layers);
            Refused(Tool<frmPolygonErase>("cmdErase", Out(), "cmbInputFile", "parcel"), Layers);

            // The buffer width is checked twice: first for a number, then for a value above zero.
            var buffer = Tool<frmPolygonBuffer>("cmdPolygonBuffer", Out(), "cmbInputFile", "parcel");
            TestSupport.Control<TextBox>(buffer, "txtToleranceValue").Text = "abc";
            Refused(buffer, "設定値エラー: 許容値に数値を設定してください。");
            TestSupport.Control<TextBox>(buffer, "txtToleranceValue").Text = "-5";
            Refused(buffer, "設定値エラー: 許容値に０より大きい値を設定してください。");

            var remove = Tool<frmPolygonRemove>("cmdRemoveInnerPolygon", Out(), "cmbInputFile", "parcel");
            TestSupport.Control<CheckBox>(remove, "chkTolerance").Checked = true;
            TestSupport.Control<TextBox>(remove, "txtToleranceValue").Text = "abc";
            Refused(remove, "設定値エラー: 許容値に数値を設定してください。");

            // The proportion job refuses when no field of the census list is checked.
            Refused(Tool<frmPolygonProportion>("cmdPolygonProp", Out(), "cmbInputFile", "parcel", "cmbInputFile2", "census"), "対象フィールドチェック: 対象フィールドを選択してください");
        }

        [Fact]
        public void BrowsingTheInputPolygonsKeepsTheReferenceFields()
        {
            // Only census is mapped, so the parcel must be picked through the file dialog, and the
            // combo then holds its full path. The field list still comes from the census layer
            // chosen in cmbInputFile2.
            var prop = PropInputs();
            TestSupport.Map(prop[1]);
            var form = Tool<frmPolygonProportion>("cmdPolygonProp", Out("prop"), "cmbInputFile2", "census");
            // A file dialog has no msgbox_text field, so its entry is the title with an empty
            // message.
            Assert.Equal(new[] { "入力データの選択: " }, Press(form, "cmdOpenInFile_Click", FileDialog(prop[0])));
            Assert.Equal(prop[0], TestSupport.Control<ComboBox>(form, "cmbInputFile").Text);
            var list = TestSupport.Control<ListView>(form, "ListView1");
            Assert.Equal(new[] { "POP", "HH" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.Items[0].Checked = true;
            Assert.Equal(60.0, Convert.ToDouble(Run(form, Out("prop")).Single().Attributes["POP"]), 9);

            var cross = CrossInputs();
            TestSupport.Map(cross[1]);
            var form2 = Tool<frmCrossTabulation>("cmdCrossTabulation", Out("cross"), "cmbInputFile2", "shops");
            Assert.Equal(new[] { "入力データの選択: " }, Press(form2, "cmdOpenInFile_Click", FileDialog(cross[0])));
            Assert.Equal(cross[0], TestSupport.Control<ComboBox>(form2, "cmbInputFile").Text);
            var group = TestSupport.Control<ComboBox>(form2, "cmbGroupField");
            // The group field list comes from the point layer shops picked in cmbInputFile2 and
            // includes FID ahead of TYPE.
            Assert.Equal(new[] { "FID", "TYPE" }, group.Items.Cast<string>());
            group.Text = "TYPE";
            Assert.Equal(new[] { "A/2/2", "B/1/1" }, Counts(Run(form2, Out("cross"))));
        }
    }
}
