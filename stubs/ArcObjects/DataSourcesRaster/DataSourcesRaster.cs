// Stand-in for ArcObjects: the ESRI.ArcGIS.DataSourcesRaster namespace, imported by the add-in but none of its types used.
namespace ESRI.ArcGIS.DataSourcesRaster
{
    /// <summary>Only here so that <c>using ESRI.ArcGIS.DataSourcesRaster;</c> compiles.</summary>
    public static class NamespaceAnchor
    {
    }
}
