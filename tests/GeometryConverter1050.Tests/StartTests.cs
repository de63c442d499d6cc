// The start: ArcMap (the stand-in host) loads the add-in, the GeometryConverter button opens frmBaseForm with frmMain,
// and refuses while the editor is editing.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArcMapStandIn;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Editor;
using ESRI.ArcGIS.esriSystem;
using GeometryConverter1050.frm;
using Xunit;

namespace GeometryConverter1050.Tests
{
    /// <summary>
    /// Host stands up the application with one mapped shapefile and loads the add-in into it. The
    /// add-in's button is then pressed first while not editing and then while editing.
    /// </summary>
    public class StartTests
    {
        /// <summary>Presses the button with a timer that notes the open windows, runs an action on them and closes them.</summary>
        private static List<string> PressAndClose(System.Action<Form> onOpen = null)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (open.Count == 0) return;
                timer.Stop();
                foreach (Form form in open)
                {
                    seen.Add(form.Text);
                    onOpen?.Invoke(form);
                    form.Close();
                }
            };
            timer.Start();
            Host.PressButton();
            timer.Stop();
            return seen;
        }

        [Fact]
        public void ButtonOpensMainWindowAndRefusesWhileEditing()
        {
            string folder = TestSupport.NewFolder();
            var application = Host.CreateApplication(TestSupport.Shapefile(folder, "parcel", new[] { "POLYGON((0 0,0 10,10 10,10 0,0 0))" }));
            Host.LoadAddIn(application);

            string mainControl = null;
            // onOpen records the type of the window's first child control, which must be the
            // docked frmMain.
            var titles = PressAndClose(form => mainControl = form.Controls.Count > 0 ? form.Controls[0].GetType().Name : null);
            Assert.Equal(new[] { "ArcGIS　ジオメトリ変換ツール  Ver.10.5" }, titles);
            Assert.Equal(nameof(frmMain), mainControl);

            // The editor extension is looked up by its UID through the add-in's ArcMap.Application
            // and put into the editing state. The finally restores the non-editing state so later
            // presses are not refused.
            var uid = new UIDClass { Value = "esriEditor.Editor" };
            var editor = (EditorClass)GeometryConverter1050.ArcMap.Application.FindExtensionByCLSID(uid);
            editor.EditState = esriEditState.esriStateEditing;
            try
            {
                titles = PressAndClose();
                // While editing, only the refusal window appears and the main window never opens.
                Assert.Equal(new[] { "編集タスク未終了" }, titles);
            }
            finally
            {
                editor.EditState = esriEditState.esriStateNotEditing;
            }
        }
    }
}
