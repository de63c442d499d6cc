// The other jobs, each run through its tool form as frmMain's button opens it: change fields, new point/line/
// polygon classes, copy a coordinate system (reproject), relative move, multi-erase, and 使い方 (the manual); plus the
// checks a user can trip on these forms. Outputs are read back from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeometryConverter1050.frm;
using GeometryConverter1050.mdl;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Xunit;
using static GeometryConverter1050.Tests.TestSupport;

namespace GeometryConverter1050.Tests
{
    /// <summary>
    /// Each test loads shapefiles into mdlConst.g_doc, fills one tool form, presses 実行 and checks
    /// the file written: its shape type, fields, .prj and rows, and the layer added on top.
    /// </summary>
    public class OtherJobTests
    {
        /// <summary>Runs an action while a timer notes each window that opens ("title: text") and closes it.</summary>
        internal static List<string> Dialogs(Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 200 };
            // Ticks on the UI thread while 実行's modal windows pump messages, so each window is
            // seen while the click is still blocked inside it.
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // A frmResult is read from its txtResult box, other forms from a private
                    // msgbox_text field. A form lacking that field gives null, which the
                    // concatenation below logs as empty text.
                    object text = form is frmResult result ? result.txtResult.Text
                        : form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    // Entries read "title: text", not the "title|text" form of LineJobTests.
                    seen.Add(form.Text + ": " + text);
                    form.Close();
                }
            };
            timer.Start();
            // Stopped and disposed in finally, so ticks never outlive the action.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Creates the tool form (Load run), lets the test fill it, presses 実行 and returns the windows that opened.</summary>
        internal static List<string> Run<T>(string convertSelect, Action<T> fill) where T : UserControl, new()
        {
            // Form<T> builds the tool form for the given conversion name and runs its Load.
            var form = Form<T>(convertSelect);
            // The test picks the input, sets options and output here, before 実行.
            fill(form);
            return Dialogs(() => Click(form, "cmdNext_Click"));
        }

        /// <summary>Shape type, dBASE fields ("NAME Character 10") and .prj of a shapefile on disk.</summary>
        internal static (string Type, string[] Fields, string Prj) Describe(string shp)
        {
            // The reader is disposed once the tuple is built. Fields read "NAME Character 10", and
            // Projection is the .prj text.
            using (var reader = NetTopologySuite.IO.Esri.Shapefile.OpenRead(shp))
                return (reader.ShapeType.ToString(), reader.Fields.Select(f => f.Name + " " + f.FieldType + " " + f.Length).ToArray(), reader.Projection);
        }

        private static Geometry Wkt(string wkt) => new WKTReader().Read(wkt);

        /// <summary>
        /// The newest layer sits at index 0, which is where the tests expect the output.
        /// </summary>
        private static string TopLayer() => mdlConst.g_doc.FocusMap.get_Layer(0).Name;

        [Fact]
        public void ChangeFieldsAddsRenamesAndRetypes()
        {
            string folder = NewFolder();
            Map(Shapefile(folder, "stores", new[] { "POINT(1 2)", "POINT(3 4)" },
                new[] { new object[] { "NAME", "A", "POP", "120" }, new object[] { "NAME", null, "POP", "abc" } }));
            // Layer count before the job, to check that exactly one layer is added.
            int layers = mdlConst.g_doc.FocusMap.LayerCount;

            var dialogs = Run<frmChangeFields>("ChangeFields", form =>
            {
                Choose(form, "cmbInputFile", "stores");
                var grid = Control<DataGridView>(form, "DataGridView1");
                // The grid lists each field by column 0 (number), column 1 (name) and column 3
                // (type); both fields start as Text.
                Assert.Equal(new[] { "2 NAME Text", "3 POP Text" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[3].Value));
                // With row 0 (NAME) current, 新規 inserts the new field before it. NAME moves to row
                // 1 and POP to row 2, which the next two edits rely on.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Click(form, "cmdNew_Click");
                grid.Rows[1].Cells[1].Value = "STORE_NM";
                grid.Rows[2].Cells[3].Value = "Long Integer";
                Output(form, Path.Combine(folder, "stores2.shp"));
            });

            Assert.Empty(dialogs);
            string shp = Path.Combine(folder, "stores2.shp");
            var (type, fields, prj) = Describe(shp);
            Assert.Equal("Point", type);
            Assert.Equal("NewFiled Numeric 4", fields[0]); // Short Integer
            Assert.StartsWith("STORE_NM Character", fields[1]);
            Assert.Equal("POP Numeric 9", fields[2]); // Long Integer
            // The output has just the new field and the two edited ones.
            Assert.Equal(3, fields.Length);
            Assert.Contains("JGD_2000_Japan_Zone_9", prj);
            var rows = Read(shp);
            // The new field is 0 on both rows. The second row's null NAME writes empty, and its
            // POP "abc" becomes 0 after the change to Long Integer.
            Assert.Equal(new[] { "POINT (1 2) 0 A 120", "POINT (3 4) 0  0" },
                rows.Select(f => f.Geometry.AsText() + " " + f.Attributes["NewFiled"] + " " + f.Attributes["STORE_NM"] + " " + f.Attributes["POP"]));
            Assert.Equal(layers + 1, mdlConst.g_doc.FocusMap.LayerCount);
            // The output layer is added on top of the map.
            Assert.Equal("stores2", TopLayer());
        }

        /// <summary>↓ keeps the moved field current: ↓ twice on NAME, then 新規 inserts before it, names kept in the shown grid.</summary>
        [Fact]
        public void ChangeFieldsDownKeepsMovingTheSameField()
        {
            string folder = NewFolder();
            // One row whose fields start in the order NAME, POP, RATE.
            Map(Shapefile(folder, "towns", new[] { "POINT(1 2)" }, new[] { new object[] { "NAME", "A", "POP", "120", "RATE", "0.5" } }));
            string shp = Path.Combine(folder, "towns2.shp");

            using (var window = new Form())
                Assert.Empty(Run<frmChangeFields>("ChangeFields", form =>
                {
                    window.Controls.Add(form);
                    window.Show(); // shown, Mono edits the grid's current cell from the first row on
                    Choose(form, "cmbInputFile", "towns");
                    Control<Button>(form, "cmdDown").Focus(); // a click on ↓ takes the focus from the grid
                    // Two ↓ move NAME from first to third place, after POP and RATE, and it stays
                    // the current row. 新規 then inserts before it: POP, RATE, NewFiled, NAME.
                    Click(form, "cmdDown_Click");
                    Click(form, "cmdDown_Click");
                    Click(form, "cmdNew_Click");
                    Output(form, shp);
                    window.Hide();
                }));
            Assert.Equal(new[] { "POP", "RATE", "NewFiled", "NAME" }, Describe(shp).Fields.Select(f => f.Split(' ')[0]));
            var row = Assert.Single(Read(shp)).Attributes;
            Assert.Equal("120 0.5 0 A", string.Join(" ", row["POP"], row["RATE"], row["NewFiled"], row["NAME"]));
        }

        /// <summary>
        /// The conversion name picks the geometry type of the new class, and the form's label ends
        /// with that type in parentheses.
        /// </summary>
        [Theory]
        [InlineData("CreatePoint", "(ポイント)", "Point")]
        [InlineData("CreateLine", "(ライン)", "PolyLine")]
        [InlineData("CreatePolygon", "(ポリゴン)", "Polygon")]
        public void CreateMakesAnEmptyClassWithTheInputsFieldsAndSystem(string job, string title, string shapeType)
        {
            string folder = NewFolder();
            string polygon = "POLYGON((0 0,0 10,10 10,10 0,0 0))";
            Map(Shapefile(folder, "parcels", new[] { polygon, polygon, polygon },
                Enumerable.Range(1, 3).Select(i => new object[] { "CHIBAN", "1-" + i, "AREA", 100.5 * i }).ToArray()));
            string shp = Path.Combine(folder, "parcel_new.shp");

            string label = null;
            var dialogs = Run<frmCreateFeatureClass>(job, form =>
            {
                label = Control<Label>(form, "lblConvWays").Text;
                Choose(form, "cmbInputFile", "parcels");
                // Z values are off by default.
                Assert.False(Control<CheckBox>(form, "chkZValue").Checked);
                Output(form, shp);
            });

            Assert.Empty(dialogs);
            Assert.EndsWith(title, label);
            var (type, fields, prj) = Describe(shp);
            Assert.Equal(shapeType, type);
            // Only each field's name and type are compared, not its length.
            Assert.Equal(new[] { "CHIBAN Character", "AREA Numeric" }, fields.Select(f => string.Join(" ", f.Split(' ').Take(2))));
            Assert.Contains("JGD_2000_Japan_Zone_9", prj);
            // The new class holds no features.
            Assert.Empty(Read(shp));
            // Two layers: the input and the new class.
            Assert.Equal(2, mdlConst.g_doc.FocusMap.LayerCount);
            Assert.Equal("parcel_new", TopLayer());
        }

        /// <summary>
        /// Geographic JGD2000 → JGD2000 zone IX (origin 36°N 139°50′E, k0 0.9999, GRS80) and back. Expected values from
        /// Krüger's series to n^6 (Karney 2011), and the meridian arc 35°–36° integrated numerically: −110938.6737 m.
        /// </summary>
        [Fact]
        public void ChangeProjectReprojectsIntoTheReferenceSystemAndBack()
        {
            string folder = NewFolder();
            // The zone origin, the point 1° south of it on the central meridian, and one to the
            // northeast; Jgd2000 gives this layer a geographic .prj.
            Map(Shapefile(folder, "pts", new[] { "POINT(139.8333333333 36)", "POINT(139.8333333333 35)", "POINT(140.5 36.5)" },
                    new[] { new object[] { "NAME", "o" }, new object[] { "NAME", "s" }, new object[] { "NAME", "ne" } }, Jgd2000),
                Shapefile(folder, "zone9", new[] { "POINT(0 0)" }));

            string text1 = null, text2 = null;
            var dialogs = Run<frmChangeProject>("ChangeProject", form =>
            {
                Choose(form, "cmbInputFile", "pts");
                Choose(form, "cmbInputFile2", "zone9");
                // Text1 and Text2 show the system names of the input and of the reference layer.
                text1 = Control<TextBox>(form, "Text1").Text;
                text2 = Control<TextBox>(form, "Text2").Text;
                Output(form, Path.Combine(folder, "pts_z9.shp"));
            });
            Assert.Empty(dialogs);
            Assert.Equal("GCS_JGD_2000", text1);
            Assert.Equal("JGD_2000_Japan_Zone_9", text2);
            var projected = Read(Path.Combine(folder, "pts_z9.shp"));
            Assert.Contains("JGD_2000_Japan_Zone_9", Describe(Path.Combine(folder, "pts_z9.shp")).Prj);
            Assert.Equal(new[] { "o", "s", "ne" }, projected.Select(f => (string)f.Attributes["NAME"]));
            // The origin maps to (0,0), and the point south on the central meridian keeps X=0 and
            // gets the negative meridian arc as Y.
            var expected = new[] { (0.0, 0.0), (0.0, -110938.6737), (59721.8254, 55682.9489) };
            for (int i = 0; i < 3; i++)
            {
                // Each coordinate must agree within 0.001 m.
                Assert.Equal(expected[i].Item1, projected[i].Geometry.Coordinate.X, 0.001);
                Assert.Equal(expected[i].Item2, projected[i].Geometry.Coordinate.Y, 0.001);
            }
            Assert.Equal("pts_z9", TopLayer());

            // Reverse run: the projected output is the input and the geographic layer is the
            // reference.
            dialogs = Run<frmChangeProject>("ChangeProject", form =>
            {
                Choose(form, "cmbInputFile", "pts_z9");
                Choose(form, "cmbInputFile2", "pts");
                Output(form, Path.Combine(folder, "pts_back.shp"));
            });
            Assert.Empty(dialogs);
            var back = Read(Path.Combine(folder, "pts_back.shp"));
            // Rounded to 10 decimals, the round trip gives back the original degrees.
            Assert.Equal(new[] { (139.8333333333, 36.0), (139.8333333333, 35.0), (140.5, 36.5) },
                back.Select(f => (Math.Round(f.Geometry.Coordinate.X, 10), Math.Round(f.Geometry.Coordinate.Y, 10))));
            Assert.StartsWith("GEOGCS[\"GCS_JGD_2000\"", Describe(Path.Combine(folder, "pts_back.shp")).Prj);
            // Four layers: pts, zone9, pts_z9 and pts_back.
            Assert.Equal(4, mdlConst.g_doc.FocusMap.LayerCount);
        }

        [Fact]
        public void ShapeShiftMovesEveryFeature()
        {
            string folder = NewFolder();
            Map(Shapefile(folder, "blocks", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0))" }, new[] { new object[] { "NAME", "A" } }),
                Shapefile(folder, "blocks_z", new[] { "POLYGON Z((0 0 1,0 10 1,10 10 1,10 0 1,0 0 1))" }));

            string unit = null;
            var dialogs = Run<frmShapeShift>("ShapeShift", form =>
            {
                Choose(form, "cmbInputFile", "blocks_z"); // a Z/M layer first: its Z/M must not stay with the next one
                Choose(form, "cmbInputFile", "blocks");
                // The unit label shows the unit of the chosen input's system.
                unit = Control<Label>(form, "lblUnit1").Text;
                Control<TextBox>(form, "txtXShiftValue").Text = "100";
                Control<TextBox>(form, "txtYShiftValue").Text = "-50";
                Output(form, Path.Combine(folder, "blocks_mv.shp"));
            });

            Assert.Empty(dialogs);
            Assert.Equal("Meter", unit);
            var moved = Read(Path.Combine(folder, "blocks_mv.shp")).Single();
            // Every vertex moves by (+100, −50).
            Assert.True(moved.Geometry.EqualsTopologically(Wkt("POLYGON((100 -50,100 -40,110 -40,110 -50,100 -50))")), moved.Geometry.AsText());
            Assert.Equal("A", moved.Attributes["NAME"]);
            Assert.Contains("JGD_2000_Japan_Zone_9", Describe(Path.Combine(folder, "blocks_mv.shp")).Prj);
            // Polygon rather than a Z shape type shows that blocks_z's Z was not carried into the
            // output.
            Assert.Equal("Polygon", Describe(Path.Combine(folder, "blocks_mv.shp")).Type);
            Assert.Equal("blocks_mv", TopLayer());
            // Three layers: blocks, blocks_z and the output.
            Assert.Equal(3, mdlConst.g_doc.FocusMap.LayerCount);
        }

        [Fact]
        public void DeleteOverlapKeepsTheEarlierFeaturesArea()
        {
            string folder = NewFolder();
            // a spans x 0–10, b spans 5–15 and overlaps a on 5–10, and c lies wholly inside a.
            Map(Shapefile(folder, "lots",
                new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0))", "POLYGON((5 0,5 10,15 10,15 0,5 0))", "POLYGON((2 2,2 4,4 4,4 2,2 2))" },
                new[] { new object[] { "NAME", "a" }, new object[] { "NAME", "b" }, new object[] { "NAME", "c" } }));

            var dialogs = Run<frmDeleteOverlap>("DeleteOverlap", form =>
            {
                Choose(form, "cmbInputFile", "lots");
                Output(form, Path.Combine(folder, "lots_me.shp"));
            });

            Assert.Empty(dialogs);
            var rows = Read(Path.Combine(folder, "lots_me.shp"));
            // a keeps its full 100. b loses the overlap and keeps x 10–15, area 50. c, covered
            // entirely by a, gives no feature.
            Assert.Equal(new[] { "a 100", "b 50" }, rows.Select(f => f.Attributes["NAME"] + " " + f.Geometry.Area));
            Assert.True(rows[1].Geometry.EqualsTopologically(Wkt("POLYGON((10 0,10 10,15 10,15 0,10 0))")), rows[1].Geometry.AsText());
            Assert.Equal("Polygon", Describe(Path.Combine(folder, "lots_me.shp")).Type);
            Assert.Equal("lots_me", TopLayer());
        }

        /// <summary>
        /// 使い方 on frmMain (page 1) and on frmChangeFields (page 24): the "\help\manual.pdf" path built beside the assembly
        /// reaches the viewer (a stand-in evince first on PATH that notes its arguments) as the shipped file; a missing
        /// manual gives a message, not an exception.
        /// </summary>
        [Fact]
        public void HelpOpensTheShippedManualAtThePage()
        {
            string folder = NewFolder();
            string log = Path.Combine(folder, "args.txt");
            string viewer = Path.Combine(folder, "evince");
            // Writes a shell script under the viewer's command name that appends its arguments as
            // one line to args.txt; chmod makes it executable.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The folder goes first on PATH, so the script is found before any installed viewer.
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            try
            {
                Assert.Empty(Dialogs(() => Click(new frmMain(), "cmdHelp_Click")));
                Assert.Empty(Dialogs(() => Click(new frmChangeFields(), "cmdHelp_Click")));
                // The viewer runs as its own process, so the log is polled every 100 ms, 50 times
                // at most (5 s), until both calls have written a line.
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) System.Threading.Thread.Sleep(100);
            }
            finally
            {
                // PATH is restored even if a click throws.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string manual = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "help", "manual.pdf");
            Assert.True(File.Exists(manual));
            // Each call passes "-i <page>" and then the manual's full path beside the assembly:
            // page 1 from frmMain, page 24 from frmChangeFields.
            Assert.Equal(new[] { "-i 1 " + manual, "-i 24 " + manual }, File.ReadAllLines(log));

            // A backslash path to a manual that does not exist: the message joins the not-found
            // text and the path, rebuilt with the platform's separators, by a newline.
            var dialogs = Dialogs(() => mdlFunctions.fnLunchPDF(folder + @"\help\manual.pdf", 1));
            Assert.Equal("ヘルプ: マニュアルファイルが見つかりません。" + Environment.NewLine + Path.Combine(folder, "help", "manual.pdf"), Assert.Single(dialogs));
        }

        /// <summary>A non-numeric shift, a reserved and a duplicate field name are refused with their messages and nothing is written.</summary>
        [Fact]
        public void ShiftValueAndFieldNameChecksRefuse()
        {
            string folder = NewFolder();
            // One store with NAME and POP; every run below writes to the same out.shp.
            Map(Shapefile(folder, "stores", new[] { "POINT(1 2)" }, new[] { new object[] { "NAME", "A", "POP", "120" } }));
            string shp = Path.Combine(folder, "out.shp");

            // "1m" in the Y shift is not a number.
            Assert.Equal(new[] { "オフセット値エラー: オフセット値に数値を設定してください。" }, Run<frmShapeShift>("ShapeShift", form =>
            {
                Choose(form, "cmbInputFile", "stores");
                Control<TextBox>(form, "txtYShiftValue").Text = "1m";
                Output(form, shp);
            }));
            // A refused field name gives its own message first, then the general field-setting
            // error.
            Assert.Equal(new[] { "フィールドエラー: フィールド名「Shape」を使用することはできません。", "フィールドエラー: フィールドの設定が不正です" },
                Run<frmChangeFields>("ChangeFields", form =>
                {
                    Choose(form, "cmbInputFile", "stores");
                    // Row 1 is POP; renaming it to "Shape" or "NAME" hits the reserved-name or
                    // duplicate-name check.
                    Control<DataGridView>(form, "DataGridView1").Rows[1].Cells[1].Value = "Shape";
                    Output(form, shp);
                }));
            Assert.Equal(new[] { "フィールドエラー: フィールド名が重複しています", "フィールドエラー: フィールドの設定が不正です" },
                Run<frmChangeFields>("ChangeFields", form =>
                {
                    Choose(form, "cmbInputFile", "stores");
                    Control<DataGridView>(form, "DataGridView1").Rows[1].Cells[1].Value = "NAME";
                    Output(form, shp);
                }));
            Assert.Equal(new[] { "フィールドエラー: 長さフィールドが不正です", "フィールドエラー: フィールドの設定が不正です" },
                Run<frmChangeFields>("ChangeFields", form =>
                {
                    Choose(form, "cmbInputFile", "stores");
                    // Column 4 holds the length; 2.5 is refused.
                    Control<DataGridView>(form, "DataGridView1").Rows[1].Cells[4].Value = "2.5";
                    Output(form, shp);
                }));
            // None of the four refused runs wrote the file.
            Assert.False(File.Exists(shp));
        }

        /// <summary>Suspected slip: choosing (or cancelling) the output of frmChangeFields, or pressing ↑ ↓ 新規 削除, before the input.</summary>
        [Fact]
        public void ChangeFieldsOutputBeforeInputDoesNotThrow()
        {
            // A map with no layers, so the input combo has nothing to choose.
            Map();
            var form = Form<frmChangeFields>("ChangeFields");
            // Each grid button, pressed with no input chosen, must not throw.
            foreach (string button in new[] { "cmdUp_Click", "cmdDown_Click", "cmdNew_Click", "cmdDelete_Click" }) Click(form, button);
            // Choosing the output with no input opens exactly one window, which the timer closes,
            // and the output box stays empty.
            var dialogs = Dialogs(() => Click(form, "cmdOpenOutFile_Click_1"));
            Assert.Single(dialogs);
            Assert.Equal("", Control<TextBox>(form, "txtOutputFile").Text);
        }
    }
}
