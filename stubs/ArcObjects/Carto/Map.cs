// Stand-in for ArcObjects: Carto's map — the layer list of the focus map and its active view.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Carto
{
    public interface IMap
    {
        void AddLayer(ILayer layer);
        int LayerCount { get; }
        ILayer get_Layer(int index);
    }

    public interface IActiveView
    {
        IMap FocusMap { get; }
        void Refresh();
    }

    /// <summary>Area to redraw; declared by the add-in but never used.</summary>
    public interface IInvalidArea
    {
    }

    /// <summary>
    /// The map (it is its own active view, as a Map in data view is): layers in table-of-contents order,
    /// index 0 at the top; AddLayer puts the new layer on top, as ArcMap does.
    /// </summary>
    public class MapClass : IMap, IActiveView
    {
        private readonly List<ILayer> m_layers = new List<ILayer>();

        public void AddLayer(ILayer layer)
        {
            m_layers.Insert(0, layer);
        }

        public int LayerCount
        {
            get { return m_layers.Count; }
        }

        public ILayer get_Layer(int index)
        {
            return m_layers[index];
        }

        public IMap FocusMap
        {
            get { return this; }
        }

        /// <summary>Redraws the view; nothing is drawn in the stand-in, so there is nothing to do.</summary>
        public void Refresh()
        {
        }
    }
}
