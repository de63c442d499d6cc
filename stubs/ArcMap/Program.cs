// Stand-in for ArcMap: ArcGIS Desktop is not to be had here, so this small Windows Forms program does what ArcMap
// does for the GeometryConverter1050 add-in and no more. It creates the application with its document and map, adds
// each shapefile named on the command line as a feature layer named after its file, hands the application to the
// add-in as its hook (AddInStartupObject.Initialize), creates the GeometryConverter button, updates it and, when it is
// enabled, clicks it; when the dialog closes it prints the map's layers in place of ArcMap's table of contents.
using System;
using System.IO;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geodatabase;
using GeometryConverter1050;
using GeometryConverter1050.Internal;

namespace ArcMapStandIn
{
    /// <summary>The host's parts, for the program and for tests that build the same map without the Main loop.</summary>
    public static class Host
    {
        /// <summary>An ArcMap application whose focus map holds a feature layer for each shapefile (the last one on top).</summary>
        public static ESRI.ArcGIS.ArcMap.Application CreateApplication(params string[] shapefiles)
        {
            var application = new ESRI.ArcGIS.ArcMap.Application();
            IMap map = ((IMxDocument)application.Document).FocusMap;
            foreach (string shapefile in shapefiles)
            {
                map.AddLayer(OpenShapefileLayer(shapefile));
            }
            return application;
        }

        /// <summary>A feature layer on the shapefile at path ("x.shp" or "x"), named after the file.</summary>
        public static IFeatureLayer OpenShapefileLayer(string path)
        {
            string fullPath = Path.GetFullPath(path);
            string folder = Path.GetDirectoryName(fullPath);
            string name = Path.GetFileNameWithoutExtension(fullPath);
            var workspace = (IFeatureWorkspace)new ShapefileWorkspaceFactoryClass().OpenFromFile(folder, 0);
            IFeatureLayer layer = new FeatureLayerClass();
            layer.FeatureClass = workspace.OpenFeatureClass(name);
            layer.Name = name;
            return layer;
        }

        /// <summary>Loads the add-in as ArcMap does: creates its startup object and initializes it with the application as hook.</summary>
        public static AddInStartupObject LoadAddIn(ESRI.ArcGIS.ArcMap.Application application)
        {
            var startup = new AddInStartupObject();
            startup.CallInitialize(application);
            return startup;
        }

        /// <summary>Creates the GeometryConverter button, updates it and clicks it when it is enabled (blocks while the dialog is open).</summary>
        public static GeometryConverter PressButton()
        {
            var button = new GeometryConverter();
            button.CallUpdate();
            if (button.Enabled)
            {
                button.CallClick();
            }
            return button;
        }

        /// <summary>The table of contents: one line per layer (groups indented), top layer first.</summary>
        public static void PrintLayers(IMap map, TextWriter output)
        {
            for (int i = 0; i < map.LayerCount; i++)
            {
                PrintLayer(map.get_Layer(i), "", output);
            }
        }

        private static void PrintLayer(ILayer layer, string indent, TextWriter output)
        {
            var group = layer as ICompositeLayer;
            if (group != null)
            {
                output.WriteLine(indent + "group: " + layer.Name);
                for (int i = 0; i < group.Count; i++)
                {
                    PrintLayer(group.get_Layer(i), indent + "  ", output);
                }
                return;
            }
            var featureLayer = layer as IFeatureLayer;
            IFeatureClass featureClass = featureLayer != null ? featureLayer.FeatureClass : null;
            if (featureClass == null)
            {
                output.WriteLine(indent + "layer: " + layer.Name + " | no data source");
                return;
            }
            var dataset = (IDataset)featureClass;
            string geometry = featureClass.ShapeType.ToString().Replace("esriGeometry", "");
            output.WriteLine(indent + "layer: " + layer.Name +
                             " | geometry: " + geometry +
                             " | features: " + featureClass.FeatureCount(null) +
                             " | source: " + Path.Combine(dataset.Workspace.PathName, dataset.Name));
        }
    }

    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            ESRI.ArcGIS.ArcMap.Application application;
            try
            {
                application = Host.CreateApplication(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ArcMap: cannot open the shapefiles: " + ex.Message);
                return 1;
            }
            Host.LoadAddIn(application);
            Host.PressButton();
            Host.PrintLayers(((IMxDocument)application.Document).FocusMap, Console.Out);
            return 0;
        }
    }
}
