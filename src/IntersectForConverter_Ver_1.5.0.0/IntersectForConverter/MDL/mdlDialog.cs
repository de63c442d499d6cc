using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Geometry;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace GeometryConverter1050.mdl
{
    static class mdlDialog
    {
        public static bool BrowseForInputName2()
        {
            bool flag = false;

            try
            {
                GxDialog pGxDialog = new GxDialog();
                IGxObjectFilter pGxObjectFilter = null;
                IGxObjectFilterCollection pGxObjectFilterCollection = (IGxObjectFilterCollection)pGxDialog;
                pGxDialog.Title = "空間情報を選択";

                pGxObjectFilter = new GxFilterSpatialReferences();

                pGxObjectFilterCollection.AddFilter(pGxObjectFilter, true);

                IEnumGxObject pGxEnumObject = default(IEnumGxObject);

                if (pGxDialog.DoModalOpen(0, out pGxEnumObject))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        public static string fnBrowseToSaveFeatureLayer(ref int lngWindowHandle)
        {
            string functionReturnValue = null;

            try
            {

                string strDialogTitle = null;
                IGxObjectFilter pFilter = new GxFilterFeatureClasses();

                strDialogTitle = "保存する";

                IGxDialog pGxDialog = new GxDialog();

                pGxDialog.RememberLocation = true;

                pGxDialog.AllowMultiSelect = false;

                pGxDialog.Title = strDialogTitle;

                pGxDialog.ObjectFilter = pFilter;

                if (pGxDialog.DoModalSave(lngWindowHandle))
                {
                    functionReturnValue = fnEnsureBackslash(pGxDialog.FinalLocation.FullName) + pGxDialog.Name;
                }

            }
            catch
            {
            }

            return functionReturnValue;

        }

        private static string fnEnsureBackslash(string sPath)
        {
            try
            {
                if (!(Strings.Right(sPath, 1) == @"\"))
                {
                    sPath += @"\";
                }
            }
            catch
            {
            }

            return sPath;
        }

        public static string fnParseForFileDir(string sPath)
        {
            string functionReturnValue = null;
            int i = 0;

            try
            {
                i = Strings.Len(sPath);

                while (!(i < 1))
                {
                    if (Strings.Mid(sPath, i, 1) == @"\")
                    {
                        break;
                    }

                    i -= 1;
                }

                if (i > 1)
                {
                    functionReturnValue = Strings.Mid(sPath, 1, i - 1);
                }

            }
            catch
            {
            }

            return functionReturnValue;
        }

        public static string fnParseForFileName(string sFilePath, bool bNoExtension = false)
        {
            string functionReturnValue = null;
            int i = 0;
            int rPos = 0;
            string sTemp = null;

            try
            {
                i = Strings.Len(sFilePath);

                while (!(i < 1))
                {
                    if (Strings.Mid(sFilePath, i, 1) == @"\")
                    {
                        break;
                    }
                    i -= 1;
                }

                rPos = i + 1;

                if (rPos - 1 == Strings.Len(sFilePath))
                {
                    // if user points to a directory with a trailing "\"
                    sTemp = Strings.Left(sFilePath, 1);
                }
                else
                {
                    sTemp = Strings.Mid(sFilePath, rPos);
                }

                if (bNoExtension == true)
                {
                    // check to see if there really is an extension
                    if (Strings.Len(sTemp) > 3)
                    {
                        if (Strings.Mid(sTemp, Strings.Len(sTemp) - 3, 1) == ".")
                        {
                            if (Strings.Len(sTemp) > 4)
                            {
                                functionReturnValue = Strings.Mid(sTemp, 1, Strings.Len(sTemp) - 4);
                            }
                            else
                            {
                                functionReturnValue = "";
                            }
                        }
                        else
                        {
                            functionReturnValue = sTemp;
                        }
                    }
                    else
                    {
                        // there can't be an extension there if the string is 3 chars or less
                        functionReturnValue = sTemp;
                    }
                }
                else
                {
                    functionReturnValue = sTemp;
                }

            }
            catch
            {
            }

            return functionReturnValue;
        }

        public static string fnCheckOutputFile(ref string sPath)
        {

            string sOutputType = "Shape";
            int i = 0;
            string sTemp = null;

            i = Strings.Len(sPath);

            while (!(i < 1))
            {
                string sTemp4 = Strings.Mid(sPath, i, 4);
                sTemp = Strings.Mid(sPath, i, 5);
                if (sTemp4 == ".mdb")
                {
                    sOutputType = "PGDB";
                }
                else if (sTemp == ".mdb\\")
                {
                    sOutputType = "PGDB_FD";
                }

                i -= 1;
            }

            return sOutputType;
        }

        public static object fnSplitAccessPath(string strOutputFile, ref string strFilePath, ref string strFileName)
        {
            object functionReturnValue = null;
            int iPos = 0;

            try
            {
                iPos = Strings.Len(strOutputFile);

                while (!(iPos < 1))
                {
                    if (Strings.Mid(strOutputFile, iPos, 4) == ".mdb")
                    {
                        break;
                    }
                    iPos -= 1;
                }

                strFileName = Strings.Mid(strOutputFile, iPos + 5);
                strFilePath = Strings.Mid(strOutputFile, 1, iPos + 3);
            }
            catch
            {
            }

            return functionReturnValue;
        }

    }

}
