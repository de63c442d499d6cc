// Stand-in for ArcObjects: the ArcMap application object handed to add-ins as their hook.
using System;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Editor;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace ESRI.ArcGIS.ArcMap
{
    /// <summary>
    /// The ArcMap application: one map document for its lifetime, the editor extension
    /// (found by ProgID "esriEditor.Editor" or its CLSID) and the current tool.
    /// </summary>
    public class Application : IApplication, IMxApplication, IDockableWindowManager
    {
        private const string EditorProgId = "esriEditor.Editor";
        private const string EditorClsid = "{F8842F20-BB23-11D0-802B-0000F8037368}";

        private readonly MxDocumentClass m_document = new MxDocumentClass();
        private readonly EditorClass m_editor;

        public Application()
        {
            m_editor = new EditorClass(this);
        }

        public IDocument Document
        {
            get { return m_document; }
        }

        /// <summary>The extension registered under the UID (ProgID or CLSID); null when there is none, as in ArcMap.</summary>
        public IExtension FindExtensionByCLSID(UID extensionCLSID)
        {
            string id = Convert.ToString(extensionCLSID.Value);
            if (string.Equals(id, EditorProgId, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(id, EditorClsid, StringComparison.OrdinalIgnoreCase))
            {
                return m_editor;
            }
            return null;
        }

        public ICommandItem CurrentTool { get; set; }

        /// <summary>Handle of ArcMap's main window: the host has none, so 0 (no owner window).</summary>
        public int hWnd
        {
            get { return 0; }
        }
    }
}
