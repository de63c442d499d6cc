// Stand-in for ArcObjects: COM indexed properties (pFields.Field[i], pFeature.Value[i] = v) as plain C#, the enumerators, paths.
using System;

namespace ESRI.ArcGIS
{
    /// <summary>What an indexed COM property returns here: an object with an indexer over the getter and setter.</summary>
    public sealed class Indexed<TIndex, TValue>
    {
        private readonly Func<TIndex, TValue> m_get;
        private readonly Action<TIndex, TValue> m_set;

        internal Indexed(Func<TIndex, TValue> get, Action<TIndex, TValue> set = null)
        {
            m_get = get;
            m_set = set;
        }

        public TValue this[TIndex index]
        {
            get { return m_get(index); }
            set
            {
                if (m_set == null) throw new NotSupportedException("read-only indexed property");
                m_set(index, value);
            }
        }
    }

    /// <summary>The enumerators ArcObjects hands out (IEnumDataset, IEnumGxObject, ...): Next until null, Reset to start again.</summary>
    public class ListEnum<T> where T : class
    {
        private readonly System.Collections.Generic.IList<T> m_items;
        private int m_next;

        internal ListEnum(System.Collections.Generic.IList<T> items)
        {
            m_items = items;
        }

        public T Next()
        {
            return m_next < m_items.Count ? m_items[m_next++] : null;
        }

        public void Reset()
        {
            m_next = 0;
        }
    }

    /// <summary>Paths: ArcObjects on Windows takes "\" and "/"; the stand-in turns both into this platform's separator.</summary>
    internal static class StandInPath
    {
        internal static string Normalize(string path)
        {
            if (string.IsNullOrEmpty(path)) return path;
            return path.Replace('\\', System.IO.Path.DirectorySeparatorChar).Replace('/', System.IO.Path.DirectorySeparatorChar);
        }
    }
}
