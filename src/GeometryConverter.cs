/*
 * Provides the ArcMap toolbar button that opens the conversion form. The constructor captures the
 * application, document and focus map once. OnClick copies the document and application into the
 * shared mdlConst fields, refuses to run during an edit session, and shows the main form modally.
 * OnUpdate enables the button only when the host application can be resolved.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Editor;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.ArcMap;
using GeometryConverter1050.mdl;
using GeometryConverter1050.frm;
using Microsoft.VisualBasic;
using ESRI.ArcGIS;
using ESRI.ArcGIS.esriSystem;

namespace GeometryConverter1050
{
    public class GeometryConverter : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        // --------------------------------
        // ArcObjectにアクセスするための変数
        // --------------------------------
        private ESRI.ArcGIS.ArcMap.Application m_pApp;
        private IMxApplication m_pMXApp;
        private IMxDocument m_pMXDoc;
        private IMap m_pMap;

        
        /// <summary>
        /// These references are taken once when the button is created and are reused on every
        /// click.
        /// </summary>
        public GeometryConverter()
        {
            // ---------------------------------
            // ArcObjectにアクセスするためのオブジェクト取得
            // ---------------------------------
            m_pApp = ArcMap.Application as ESRI.ArcGIS.ArcMap.Application; 
            m_pMXApp = m_pApp as IMxApplication;
            m_pMXDoc = m_pApp.Document as IMxDocument;
            m_pMap = m_pMXDoc.ActiveView.FocusMap;
        }

        
        // ----------------------------------
        // ボタンクリック時のイベント
        // ----------------------------------
        protected override void OnClick()
        {
            // These globals must be set before the form opens, because later routines such as
            // CreateNewFeature add layers through mdlConst.g_doc.FocusMap.
            mdlConst.g_doc = m_pMXDoc;
            mdlConst.g_App = m_pApp;

            // 編集中はツールを使用できないようにする
            UID uidEditor = new ESRI.ArcGIS.esriSystem.UIDClass();
            // The editor extension is found by ProgID. The check below treats any EditState other
            // than zero as an active edit session, so it shows the message and returns before the
            // form is built.
            uidEditor.Value = "esriEditor.Editor";
            //編集開始しているフラグは EditState 
            if (((IEditor)m_pApp.FindExtensionByCLSID(uidEditor)).EditState != 0)
            {
                Interaction.MsgBox("編集中のためツールを使用することができません。" + System.Environment.NewLine + "ArcMapの編集タスクを終了してください。", Microsoft.VisualBasic.MsgBoxStyle.Information, "編集タスク未終了");
                return;
            }

            //フォーム表示
            frm.frmBaseForm.Instance.Controls.Clear();
            // Controls was cleared just before this, so the new frmMain is the only child control.
            // That is why Controls[0] on the next line refers to it.
            frm.frmBaseForm.Instance.Controls.Add(new frmMain());// 変更フォームを初期設定
            frm.frmBaseForm.Instance.Controls[0].Dock = DockStyle.Fill;
            // ShowDialog blocks until the form closes, so the current tool is reset to none only
            // after the user finishes with the form.
            frm.frmBaseForm.Instance.ShowDialog();

            //終了時にツールを非選択状態に
            ArcMap.Application.CurrentTool = null;
            
            
        }

        protected override void OnUpdate()
        {
            // Runs each time ArcMap refreshes the button. It greys the button out whenever no
            // application hook is available.
            Enabled = ArcMap.Application != null;
        }
    }
}
