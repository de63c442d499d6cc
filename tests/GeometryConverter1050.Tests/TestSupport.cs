// Test helpers: input shapefiles written with NetTopologySuite, a map built by the ArcMap stand-in's Host, tool forms
// driven as a user would (Load, combo, output path, 実行), and the output read back from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArcMapStandIn;
using ESRI.ArcGIS.ArcMapUI;
using GeometryConverter1050.mdl;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

// The add-in keeps its state in statics (mdlConst, the forms' singletons): one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GeometryConverter1050.Tests
{
    /// <summary>
    /// Every helper that touches the add-in goes through its statics in mdlConst or through private
    /// members reached by reflection.
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>
        /// Default projection text written as the .prj of every test shapefile unless another is
        /// passed.
        /// </summary>
        public const string Jgd9 = "PROJCS[\"JGD_2000_Japan_Zone_9\",GEOGCS[\"GCS_JGD_2000\",DATUM[\"D_JGD_2000\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",0.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",139.8333333333333],PARAMETER[\"Scale_Factor\",0.9999],PARAMETER[\"Latitude_Of_Origin\",36.0],UNIT[\"Meter\",1.0]]";
        public const string Jgd2000 = "GEOGCS[\"GCS_JGD_2000\",DATUM[\"D_JGD_2000\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]";

        private static readonly WKTReader s_wkt = new WKTReader { IsOldNtsCoordinateSyntaxAllowed = false };

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gc1050_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes folder/name.shp from WKT shapes and attribute rows (name=value pairs), with a .prj.</summary>
        public static string Shapefile(string folder, string name, string[] wkts, object[][] rows = null, string prj = Jgd9)
        {
            var features = new List<IFeature>();
            for (int i = 0; i < wkts.Length; i++)
            {
                var attributes = new AttributesTable();
                object[] row = rows != null ? rows[i] : new object[] { "ID", i + 1 };
                for (int k = 0; k < row.Length; k += 2) attributes.Add((string)row[k], row[k + 1]);
                features.Add(new Feature(s_wkt.Read(wkts[i]), attributes));
            }
            string path = Path.Combine(folder, name + ".shp");
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(features, path, prj);
            return path;
        }

        /// <summary>The focus map of a new ArcMap (the stand-in host) with a layer per shapefile, handed to the add-in as OnClick does.</summary>
        public static IMxDocument Map(params string[] shapefiles)
        {
            // The map is handed over through mdlConst as the add-in's OnClick would do it.
            // strResultMessage is cleared so a message from an earlier test cannot show up in
            // Press or in Read's failure text.
            var application = Host.CreateApplication(shapefiles);
            mdlConst.g_App = application;
            mdlConst.g_doc = (IMxDocument)application.Document;
            mdlConst.strResultMessage = null;
            return mdlConst.g_doc;
        }

        /// <summary>A tool form as frmMain docks it, with its Load handler run.</summary>
        public static T Form<T>(string convertSelect) where T : UserControl, new()
        {
            // strConvertSelect is set before the form is built and loaded, so its Load handler
            // sees which job was chosen. That handler is found as the first method named "…_Load"
            // taking two parameters.
            mdlConst.strConvertSelect = convertSelect;
            var form = new T();
            MethodInfo load = typeof(T).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name.EndsWith("_Load") && m.GetParameters().Length == 2);
            load.Invoke(form, new object[] { form, EventArgs.Empty });
            return form;
        }

        public static T Control<T>(object form, string name) where T : class
        {
            // Designer controls are fields, so they are read by name. A name that is not a field
            // leaves field null, and GetValue then throws.
            var field = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(form);
        }

        /// <summary>Picks the layer in the form's combo (firing SelectedIndexChanged as a user's choice does).</summary>
        public static void Choose(object form, string combo, string layer)
        {
            // A layer missing from the combo fails with a message naming it instead of a bare
            // index error. Setting SelectedIndex raises SelectedIndexChanged only when the index
            // actually changes.
            var box = Control<ComboBox>(form, combo);
            int index = box.Items.IndexOf(layer);
            if (index < 0) throw new InvalidOperationException(layer + " is not listed in " + combo);
            box.SelectedIndex = index;
        }

        public static void Output(object form, string path, string textBox = "txtOutputFile")
        {
            Control<TextBox>(form, textBox).Text = path;
        }

        /// <summary>Runs a button's click handler (e.g. cmdNext_Click, 実行).</summary>
        public static void Click(object form, string handler)
        {
            // The handler is called with the form as sender and empty args, as a click would call
            // it. A TargetInvocationException is unwrapped and the handler's own exception is
            // rethrown with its original stack trace, so the test fails on the real error.
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                method.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>The features of a shapefile as written on disk.</summary>
        public static Feature[] Read(string shp)
        {
            // When no output was written, the failure text carries the add-in's last result
            // message to show why.
            Assert(File.Exists(shp), "no output at " + shp + " (result message: " + mdlConst.strResultMessage + ")");
            return NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shp).Cast<Feature>().ToArray();
        }

        private static void Assert(bool condition, string message)
        {
            // Throwing XunitException reports the failure as an assertion failure with this
            // message.
            if (!condition) throw new Xunit.Sdk.XunitException(message);
        }
    }
}
