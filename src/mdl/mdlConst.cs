/*
 * Static state and constants shared by the button, the forms and the mdl routines. The button
 * fills the document and application fields before any form code runs. The tool fields carry the
 * chosen layers, conversion choice and tab between forms. The remaining members are Win32
 * constants and P/Invoke declarations for window placement, help, window lookup, directory
 * creation and drive type.
 */
using ESRI.ArcGIS;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Editor;
using System.Runtime.InteropServices;

namespace GeometryConverter1050.mdl
{
    internal static class mdlConst
    {
        #region 共通定数
            /// <summary>
            /// Set in GeometryConverter.OnClick on every click. Code that reads them before the
            /// first click sees null.
            /// </summary>
            public static IMxDocument g_doc;
            public static IApplication g_App;
        #endregion

        #region ツールごとの定数
            /// <summary>
            /// Selection and input-layer state written by one form or routine and read by another.
            /// Nothing here resets them between runs.
            /// </summary>
            public static string strConvertSelect;
            public static IFeatureLayer pInputFlayer;
            public static IFeatureLayer pInputPointFlayer;
            public static IFeatureLayer pInputLineFlayer;
            public static IFeatureLayer pInputFlayer2;
            /// <summary>
            /// An error log that grows over the session. Each catch block in mdlCreateFeatureClass
            /// appends a timestamp, the method name, the message and a newline.
            /// </summary>
            public static string strResultMessage;
            /// <summary>
            /// The main form's tab index, shared through this static field.
            /// </summary>
            public static int frmMainTabNo;

        #endregion

        #region WinAPI関連
            // ウィンドウを移動させないようにするための定数
            public const short HWND_NOTOPMOST = -2;
            /// <summary>
            /// The HWND values are passed as SetWindowPos's hinsertafter argument to move a window
            /// into or out of the topmost band.
            /// </summary>
            public const short HWND_TOPMOST = -1;
            /// <summary>
            /// These flags are combined with bitwise OR in SetWindowPos's flag argument, so the
            /// window's position and size stay as they are.
            /// </summary>
            public const short SWP_NOMOVE = 0x2;
            public const short SWP_NOSIZE = 0x1;

            // ヘルプ用
            public const int HELP_QUIT = 0x2;
            /// <summary>
            /// Command codes for WinHelp's wCommand argument. The meaning of dwData depends on
            /// which command is chosen.
            /// </summary>
            public const int HELP_FINDER = 11;
            public const int HELP_KEY = 0x101;
            public const int HELP_CONTEXT = 0x1;

            // GetDriveType用定数
            public const short DRIVE_NODETERMINE_DRIVETYPE = 0;
            /// <summary>
            /// These match the return values of GetDriveType, declared below. Zero and one mean the
            /// type could not be found or the root path does not exist.
            /// </summary>
            public const short DRIVE_NOEXIST_ROOTDIRECTORY = 1;
            public const short DRIVE_REMOVABLE = 2;
            public const short DRIVE_FIXED = 3;
            public const short DRIVE_REMOTE = 4;
            public const short DRIVE_CDROM = 5;
            public const short DRIVE_RAMDISK = 6;

            // システムのウィンドウを操作するための関数
            [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int SetWindowPos(
                int hwindow,
                int hinsertafter,
                int x,
                int y,
                int cx,
                int cy,
                int flag);

            // WinHelp関数
            [DllImport("user32", EntryPoint = "WinHelpA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int WinHelp(int hwnd, string lpHelpFile, int wCommand, int dwData);

            /// <summary>
            /// Returns the window handle as an int, or zero when no window matches the class name
            /// and caption.
            /// </summary>
            [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int FindWindowA(string cnm, string cap);

            /// <summary>
            /// Declared alongside FindWindowA with the same signature and the same Ansi
            /// marshalling.
            /// </summary>
            [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int FindWindowW(string cnm, string cap);

            // ディレクトリを作るapi
            [DllImport("imagehlp.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int MakeSureDirectoryPathExists(string DirPath);

            // ドライブの種類を取得
            [DllImport("kernel32.dll", EntryPoint = "GetDriveTypeA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int GetDriveType(string lpRootPathName);

            #endregion

    }
}
