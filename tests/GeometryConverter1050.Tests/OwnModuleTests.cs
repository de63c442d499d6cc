// The rules the own modules (mdlFunctions, mdlDBUtility, frmResult) decide, through the forms that call them:
// the path check, the output-path split, the output's field order against the index copy, the layer combos, frmResult.
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMapStandIn;
using ESRI.ArcGIS.Carto;
using GeometryConverter1050.frm;
using GeometryConverter1050.mdl;
using Xunit;
using static GeometryConverter1050.Tests.TestSupport;

namespace GeometryConverter1050.Tests
{
    /// <summary>
    /// Each test starts from a new folder and a map built by TestSupport, drives a form the way a
    /// user would, then checks the dialogs, the files on disk and the map's layer count;
    /// mdlConst.g_doc is shared, so every test builds its own map before it opens a form.
    /// </summary>
    public class OwnModuleTests
    {
        /// <summary>
        /// The path check (fnCheckFormFilePath) refuses no input, no output, an output named as the input, and for ChangeProject a
        /// missing reference or one named as the input, before any conversion (good paths: every job test in OtherJobTests).
        /// </summary>
        [Fact]
        public void PathCheckRefusesMissingOrSameLayers()
        {
            string folder = NewFolder();
            Map(Shapefile(folder, "blocks", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0))" }), Shapefile(folder, "zone9", new[] { "POINT(0 0)" }));
            string shp = Path.Combine(folder, "out.shp");
            // Each of the five runs below must show this exact title as its only dialog.
            const string refused = "レイヤー情報エラー: 入出力レイヤーが不正です";

            // Only an output path is set, so no input layer is chosen.
            Assert.Equal(new[] { refused }, OtherJobTests.Run<frmShapeShift>("ShapeShift", form => Output(form, shp)));
            // Only the input layer is chosen, so the output path stays empty.
            Assert.Equal(new[] { refused }, OtherJobTests.Run<frmShapeShift>("ShapeShift", form => Choose(form, "cmbInputFile", "blocks")));
            // The output is named "blocks", the same name as the input layer.
            Assert.Equal(new[] { refused }, OtherJobTests.Run<frmShapeShift>("ShapeShift", form => { Choose(form, "cmbInputFile", "blocks"); Output(form, "blocks"); }));
            // ChangeProject also needs a reference layer, and here cmbInputFile2 is left unset.
            Assert.Equal(new[] { refused }, OtherJobTests.Run<frmChangeProject>("ChangeProject", form => { Choose(form, "cmbInputFile", "blocks"); Output(form, shp); }));
            Assert.Equal(new[] { refused }, OtherJobTests.Run<frmChangeProject>("ChangeProject", form =>
            {
                Choose(form, "cmbInputFile", "blocks");
                Choose(form, "cmbInputFile2", "zone9");
                // zone9 is chosen first, then the combo's text is overwritten with the input's
                // name, so the check sees a reference named the same as the input.
                Control<ComboBox>(form, "cmbInputFile2").Text = "blocks";
                Output(form, shp);
            }));
            // None of the refused runs wrote the shapefile or added a layer; the map still holds
            // only the two layers from the start of this test.
            Assert.False(File.Exists(shp));
            Assert.Equal(2, mdlConst.g_doc.FocusMap.LayerCount);
        }

        /// <summary>
        /// A shapefile path, <folder>/x.gdb/name and <folder>/x.mdb/name are each split into their workspace and class, and the
        /// class created there (CreateOutFClass2) holds the text, integer and double fields in the order the index copy
        /// (fnCopyFeatureClass) fills them.
        /// </summary>
        [Fact]
        public void OutputPathsSplitAndFieldsKeepTheirOrder()
        {
            // x.gdb and x.mdb are plain folders here, and the class written into each is read back
            // below as a shapefile inside that folder.
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "x.gdb"));
            Directory.CreateDirectory(Path.Combine(folder, "x.mdb"));
            // Each row holds name/value pairs: a text, an integer and a double for each of the two
            // points.
            Map(Shapefile(folder, "mixed", new[] { "POINT(1 1)", "POINT(2 2)" },
                new[] { new object[] { "NAME", "a", "CODE", 7, "AREA", 1.25 }, new object[] { "NAME", "b", "CODE", 8, "AREA", 2.5 } }));

            foreach (var (output, name) in new[] { ("a.shp", "a"), ("x.gdb/b", "b"), ("x.mdb/c", "c") })
            {
                var dialogs = OtherJobTests.Run<frmShapeShift>("ShapeShift", form =>
                {
                    Choose(form, "cmbInputFile", "mixed");
                    Output(form, folder + "/" + output);
                });
                Assert.Empty(dialogs);
                // For "a.shp", GetDirectoryName gives "", so the file is folder/a.shp; for
                // "x.gdb/b" it is folder/x.gdb/b.shp.
                string shp = Path.Combine(folder, Path.GetDirectoryName(output), name + ".shp");
                // Only the first two words of each field description (name and type) are compared,
                // so widths and precision don't matter; the order must still be NAME, CODE, AREA.
                Assert.Equal(new[] { "NAME Character", "CODE Numeric", "AREA Numeric" },
                    OtherJobTests.Describe(shp).Fields.Select(f => string.Join(" ", f.Split(' ').Take(2))));
                // The features must keep the input's order, and every attribute must arrive in its
                // own field.
                Assert.Equal(new[] { "POINT (1 1) a 7 1.25", "POINT (2 2) b 8 2.5" },
                    Read(shp).Select(f => f.Geometry.AsText() + " " + f.Attributes["NAME"] + " " + f.Attributes["CODE"] + " " + f.Attributes["AREA"]));
                // The new layer sits at index 0 and takes the class name, not the whole path.
                Assert.Equal(name, mdlConst.g_doc.FocusMap.get_Layer(0).Name);
            }
        }

        /// <summary>The layer combos list the map's feature layers of the asked geometry, those inside a group layer too.</summary>
        [Fact]
        public void LayerCombosListTheAskedGeometryIncludingGroupMembers()
        {
            string folder = NewFolder();
            Map(Shapefile(folder, "pt", new[] { "POINT(1 1)" }), Shapefile(folder, "ln", new[] { "LINESTRING(0 0,1 1)" }),
                Shapefile(folder, "pg", new[] { "POLYGON((0 0,0 1,1 1,1 0,0 0))" }));
            // pt2 is added to the map only through the group layer, never as a top-level layer.
            var group = new GroupLayerClass { Name = "grp" };
            IFeatureLayer inGroup = Host.OpenShapefileLayer(Shapefile(folder, "pt2", new[] { "POINT(2 2)" }));
            group.Add(inGroup);
            mdlConst.g_doc.FocusMap.AddLayer(group);

            var points = Form<frmPoint2Polygon>("Point2Polygon");
            // The items are sorted before comparing, so only the set of names is checked, not the
            // order the combo lists them in.
            Assert.Equal(new[] { "pt", "pt2" }, Control<ComboBox>(points, "cmbInputFile").Items.Cast<string>().OrderBy(n => n));
            var all = Form<frmChangeProject>("ChangeProject");
            // ChangeProject lists the layers of every geometry type, the group member included.
            Assert.Equal(new[] { "ln", "pg", "pt", "pt2" }, Control<ComboBox>(all, "cmbInputFile").Items.Cast<string>().OrderBy(n => n));
            Choose(all, "cmbInputFile", "pt2");
            // Choosing the group member sets pInputFlayer to the very layer object held by the
            // group.
            Assert.Same(inGroup, mdlConst.pInputFlayer);
        }

        /// <summary>A run that fails (the output folder does not exist) shows its message in frmResult once, writes nothing, and the next run starts clean.</summary>
        [Fact]
        public void FailedRunShowsItsMessageOnceAndFrmResultClearsIt()
        {
            string folder = NewFolder();
            Map(Shapefile(folder, "blocks", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0))" }));

            var dialogs = OtherJobTests.Run<frmShapeShift>("ShapeShift", form =>
            {
                Choose(form, "cmbInputFile", "blocks");
                // The folder "none" does not exist, so the workspace cannot be resolved.
                Output(form, folder + "/none/out.shp");
            });
            // Exactly one dialog appears, and it carries the result heading.
            Assert.Contains("処理結果: ", Assert.Single(dialogs));
            // The message names the failing step and the missing workspace path.
            Assert.Contains("ResolveOutputFeatureClassName 出力先のワークスペースが存在しません : " + folder + "/none", dialogs[0]);
            // After it is shown, frmResult has cleared the shared result message, so a later run
            // does not show it again.
            Assert.Null(mdlConst.strResultMessage);
            // The failed run did not create the missing folder.
            Assert.False(Directory.Exists(Path.Combine(folder, "none")));
            Assert.Equal(1, mdlConst.g_doc.FocusMap.LayerCount);

            // A second run with a valid folder shows no dialog, so the earlier failure's message
            // did not carry over.
            Assert.Empty(OtherJobTests.Run<frmShapeShift>("ShapeShift", form =>
            {
                Choose(form, "cmbInputFile", "blocks");
                Output(form, folder + "/out.shp");
            }));
            Assert.True(File.Exists(Path.Combine(folder, "out.shp")));
        }
    }
}
