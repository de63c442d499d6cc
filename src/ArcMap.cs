/*
 * Finds the host ArcMap application once and caches it. It then derives the document, application
 * interfaces, dockable-window manager, document events and editor extension from that application
 * on each access, so every member depends on Application resolving first.
 */
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Editor;

namespace GeometryConverter1050
{
    internal static class ArcMap
    {
        private static IApplication s_app;
        private static IDocumentEvents_Event s_docEvent;
        public static IApplication Application
        {
            get
            {
                // A resolved application is cached for later calls. If both hooks fail, s_app
                // stays null and the lookup is tried again on the next access.
                if (s_app == null)
                {
                    s_app = GeometryConverter1050.Internal.AddInStartupObject.GetHook<IMxApplication>() as IApplication;
                    if (s_app == null)
                    {
                        // When the add-in is hooked through the editor rather than the
                        // application, the application is reached through the editor's Parent.
                        IEditor pEditor = GeometryConverter1050.Internal.AddInStartupObject.GetHook<IEditor>();
                        if (pEditor != null) s_app = pEditor.Parent;
                    }
                }
                return s_app;
            }
        }

        public static IMxDocument Document
        {
            // Returns null instead of throwing when no application could be resolved, and also
            // when the document is not an IMxDocument.
            get { return Application != null ? Application.Document as IMxDocument : null; }
        }

        public static IMxApplication ThisApplication
        {
            get { return Application as IMxApplication; }
        }

        // for dockable window
        public static IDockableWindowManager DockableWindowManager
        {
            get { return Application as IDockableWindowManager; }
        }

        public static IDocumentEvents_Event Events
        {
            get
            {
                // The event source is read again from the current document on every call. The
                // static field then keeps a reference to the most recent one.
                s_docEvent = Document as IDocumentEvents_Event;
                return s_docEvent;
            }
        }

        public static IEditor Editor
        {
            get
            {
                // The editor extension is looked up by its ProgID. The as-cast yields null if the
                // found extension is not an IEditor.
                ESRI.ArcGIS.esriSystem.UID uid = new ESRI.ArcGIS.esriSystem.UIDClass();
                uid.Value = "esriEditor.Editor";

                return Application.FindExtensionByCLSID(uid) as IEditor;
            }
        }
    }
}
