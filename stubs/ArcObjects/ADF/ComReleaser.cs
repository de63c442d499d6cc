// Stand-in for ArcObjects: ESRI.ArcGIS.ADF.ComReleaser — releases the objects it manages when disposed.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.ADF
{
    /// <summary>
    /// Managed stand-in objects need no COM release; what a release does here is finish an insert cursor: rows it
    /// inserted into a file-backed class are written to disk when the ComReleaser is disposed (not before).
    /// </summary>
    public class ComReleaser : IDisposable
    {
        private readonly List<object> m_objects = new List<object>();

        public void ManageLifetime(object o)
        {
            if (o == null) return;
            var insert = o as InsertCursor;
            if (insert != null) insert.WriteOnRelease = true;
            m_objects.Add(o);
        }

        public void Dispose()
        {
            Exception first = null;
            foreach (var o in m_objects)
            {
                var insert = o as InsertCursor;
                if (insert == null) continue;
                try
                {
                    insert.Release();
                }
                catch (Exception e)
                {
                    if (first == null) first = e;
                }
            }
            m_objects.Clear();
            if (first != null) throw first;
        }
    }
}
