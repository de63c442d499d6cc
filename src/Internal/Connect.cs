/*
 * Keeps one add-in startup object as the process-wide manager and gathers host hooks into its
 * list. The first Initialize registers the instance and stores its hook. Later calls only add new
 * hooks to the first instance's list. GetHook<T> searches that shared list, and GetThis returns
 * the registered manager. Shutdown clears the registration, so the next Initialize starts a new
 * list.
 */
using System;

namespace GeometryConverter1050.Internal
{
    /// <summary>
    /// ArcGIS Desktop AddIn connect object.
    /// Registered and activated by host automatically when used.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [ESRI.ArcGIS.Desktop.AddIns.StartupObject]
    public sealed class AddInStartupObject : ESRI.ArcGIS.Desktop.AddIns.AddInEntryPoint
    {
        /// <summary>
        /// Shared by all instances; null means no Initialize has run yet or Shutdown has cleared
        /// it.
        /// </summary>
        private static AddInStartupObject _sAddInHostManager = null;
        private System.Collections.Generic.List<object> m_addinHooks;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AddInStartupObject()
        { }

        /// <summary>
        /// Occurs when this DAML add-in is loaded.
        /// </summary>
        /// <param name="hook">The host application hook.</param>
        /// <returns>True if initialization succeeded.</returns>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override bool Initialize(object hook)
        {
            // Captured before registration, so only the first call returns true; later calls
            // return false even though their hook is still recorded.
            bool _isInitialized = _sAddInHostManager == null;

            if (_sAddInHostManager == null)
            {
                _sAddInHostManager = this;
                this.m_addinHooks = new System.Collections.Generic.List<object>();
                this.m_addinHooks.Add(hook);
            }
            else
            {
                // Contains compares by object equality, so passing the same hook twice stores it
                // once.
                if (!_sAddInHostManager.m_addinHooks.Contains(hook))
                {
                    _sAddInHostManager.m_addinHooks.Add(hook);
                }
            }

            return _isInitialized;
        }

        /// <summary>
        /// Occurs when this DAML add-in is shut down.
        /// </summary>
        /// <remarks>This event may or may not occur, depending on how Esri ArcGIS Desktop terminates.</remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Shutdown()
        {
            // After this, GetHook and GetThis return null until Initialize runs again.
            _sAddInHostManager = null;
            this.m_addinHooks = null;
        }

        /// <summary>
        /// Returns an instance of any extension class in this library.
        /// </summary>
        /// <typeparam name="T">The class type of the extension.</typeparam>
        /// <returns>An extension object instance.</returns>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal static T GetHook<T>() where T : class
        {
            if (_sAddInHostManager != null)
            {
                // Hooks are checked in the order they were added, so if two hooks match T, the
                // earlier one is returned.
                foreach (var hook in _sAddInHostManager.m_addinHooks)
                {
                    if (hook is T)
                    {
                        return (T)hook;
                    }
                }
            }
            return null;
        }

        public static AddInStartupObject GetThis()
        {
            return _sAddInHostManager;
        }
    }
}
