/*
 * Holds the add-in's fixed identity strings and an extension method that turns an ID string into
 * an ArcObjects UID. The metadata properties each return a constant on every call and keep no
 * state.
 */
using System;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace GeometryConverter1050
{
    // ------------------------------------------------------------
    //  アドインID
    // ------------------------------------------------------------

    internal static class ThisAddIn
    {
        internal static string Name
        {
            get
            {
                // The tool's display name, shown to users in Japanese.
                return "ジオメトリ変換ツール";
            }
        }

        internal static string AddInID
        {
            get
            {
                // A braced GUID string that identifies this add-in.
                return "{58fb15b9-a745-472a-ae92-95a2b2b7f00b}";
            }
        }

        internal static string Company
        {
            get
            {
                return "Example Geo Works Inc.";
            }
        }

        internal static string Version
        {
            get
            {
                return "10.5";
            }
        }

        internal static string Description
        {
            get
            {
                // User-facing description text. It changes no behaviour.
                return "ArcMap に読み込んだポイント、ポリライン、ポリゴンをその変換仕様に従いレイヤー単位で一括変換を行います。";
            }
        }

        internal static string Author
        {
            get
            {
                return "Example Geo Works Inc.";
            }
        }

        internal static string Date
        {
            get
            {
                return "2017/2/15";
            }
        }

        /// <summary> 
        /// ThisAddIn.IDs.* 形式の値を文字列から IUID へ変換するエクステンション メソッド。 
        /// </summary> 
        /// <param name="id">変換対象となる文字列。ThisAddIn.IDs.* 形式を期待する。</param> 
        /// <returns>変換された IUID</returns> 
        internal static ESRI.ArcGIS.esriSystem.UID ToUID(this string id)
        {
            // A new UID object is built on each call, so callers never share one. Its Value is set
            // straight from the string, with no check of the format.
            ESRI.ArcGIS.esriSystem.UID uid = new ESRI.ArcGIS.esriSystem.UIDClass();
            uid.Value = id;
            return uid;
        }


        internal class IDs
        {
            internal static string GeometryConverter
            {
                get
                {
                    // The command ID string. ToUID can turn it into a UID for a lookup.
                    return "Esri_Japan_corporation_GeometryConverter1030_GeometryConverter";
                }
            }

            /// <summary>
            /// Only static members are declared, so this public constructor is never needed to
            /// reach GeometryConverter.
            /// </summary>
            public IDs()
            { }
        }
    }
}
