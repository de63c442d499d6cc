/*
 * Builds output feature classes and fills them from source layers. CreateNewFeature resolves an
 * output name, creates a class with the source's fields and spatial reference, and adds it to the
 * focus map as a layer. It does not copy features; fnCopyFeatureClass does that afterwards,
 * writing each source feature through one buffered insert cursor while a cancellable progress
 * dialog runs. fnCreateFCursorFromSelected gives a cursor over the selection, or over the whole
 * class when nothing is selected. Each routine logs failures to mdlConst.strResultMessage instead
 * of throwing.
 */
using System;
using Microsoft.VisualBasic;
using GeometryConverter1050.frm;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace GeometryConverter1050.mdl
{
    internal static class mdlCreateFeatureClass
    {
        /// <summary>
        /// フィーチャクラスをコピーするsub
        /// </summary>
        /// <param name="pOriFClass">元フィーチャクラス</param>
        /// <param name="pNewFClass">保存先のフィーチャクラス</param>
        /// <remarks></remarks>
        public static void fnCopyFeatureClass(IFeatureClass pOriFClass, ref IFeatureClass pNewFClass)
        {
            // Declared outside the try block so the catch can still hide the dialog after a
            // failure.
            ESRI.ArcGIS.Framework.IProgressDialog2 pProgDlg = null;

            try
            {
                // Every object passed to ManageLifetime is released when this block ends. That
                // includes the early return on cancel.
                using (ESRI.ArcGIS.ADF.ComReleaser Releaser = new ESRI.ArcGIS.ADF.ComReleaser())
                {
                    // サーチカーソルと挿入カーソルの準備
                    IFeatureCursor pICursor = pNewFClass.Insert(true); 
                    // The insert cursor is opened with buffering, so rows are written in batches
                    // rather than one round trip per feature.
                    Releaser.ManageLifetime(pICursor);
                    // A single buffer is reused for every feature. Copied fields are overwritten
                    // on each pass, and skipped fields are never set.
                    IFeatureBuffer pIFeatBuf = pNewFClass.CreateFeatureBuffer();
                    // A non-recycling search, so each NextFeature returns a separate feature
                    // object.
                    IFeatureCursor pFCursor = pOriFClass.Search(null, false);
                    Releaser.ManageLifetime(pFCursor);
                    IFeature pFeat = pFCursor.NextFeature();
                    // プログレスバーの表示
                    string strMsg = null; ;
                    ESRI.ArcGIS.esriSystem.ITrackCancel pTrkCancel = null;
                    strMsg = "フィーチャクラスをコピーしています";

                    // The progress range is the source's total feature count, and one step is
                    // taken per copied feature. For example, 200 features give 200 steps.
                    mdlFunctions.fnShowProgressBar(pOriFClass.FeatureCount(null), ref pProgDlg, ref pTrkCancel, strMsg);
                    IStepProgressor stepprogressor = (IStepProgressor)pProgDlg;

                    int i = 0;
                    string strshapeFld = pNewFClass.ShapeFieldName;
                    IFields pFields = pNewFClass.Fields;
                    // Z and M awareness is read from the target's shape field, not from the
                    // source.
                    int FNum = pFields.FindField(strshapeFld);
                    IGeometryDef pGeomDef = pFields.get_Field(FNum).GeometryDef;
                    bool blnHasZ = pGeomDef.HasZ;
                    bool blnHasM = pGeomDef.HasM;

                    // 元データに変に入っていると、その値が損われるのでZ、Mは落とす
                    while (pFeat != null)
                    {
                        IClone pClone = (IClone)pFeat.ShapeCopy;
                        Releaser.ManageLifetime(pClone);
                        ESRI.ArcGIS.Geometry.IGeometry pGeom = (ESRI.ArcGIS.Geometry.IGeometry)pClone.Clone();
                        Releaser.ManageLifetime(pGeom);
                        ESRI.ArcGIS.Geometry.IGeometry3 pGeom3 = (ESRI.ArcGIS.Geometry.IGeometry3)pGeom;
                        // The target class's HasZ and HasM flags are applied to the cloned
                        // geometry before it goes into the buffer.
                        mdlFunctions.fnSetZMGeom(ref pGeom3, blnHasZ, blnHasM);
                        pGeom = pGeom3;
                        pIFeatBuf.Shape = pGeom;
                        // The same index i is used on the source feature and the target buffer.
                        // The new class must therefore have the same field order as the source.
                        for (i = 0; i <= pFeat.Fields.FieldCount - 1; i++)
                        {
                            // NULLエラー対応処理を追加
                            if (pFeat.Fields.get_Field(i).Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeOID & pFeat.Fields.get_Field(i).Type != ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeGeometry & pOriFClass.Fields.get_Field(i).Editable == true & Strings.LCase(pOriFClass.Fields.get_Field(i).Name) != "objectid")
                            {
                                // Skips OID and geometry fields, source fields that are not
                                // editable, and any field named objectid in any letter case. The
                                // single & operators evaluate every test, not just the first
                                // failing one.
                                if (Convert.IsDBNull(pFeat.get_Value(i))) // NULLだとエラーが発生
                                {
                                    // 文字列型フィールドの場合
                                    if (pFeat.Fields.get_Field(i).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeString)
                                    {
                                        // A null in a text field is written as an empty string.
                                        pIFeatBuf.set_Value(i, "");
                                    }
                                    // 文字列型以外
                                    else
                                    {
                                        // A null in any other field is written as 0. For example,
                                        // a null integer or double becomes 0.
                                        pIFeatBuf.set_Value(i, 0);
                                    }
                                }
                                else
                                {
                                    pIFeatBuf.set_Value(i, pFeat.get_Value(i));
                                }
                            }
                        }
                        pICursor.InsertFeature(pIFeatBuf);

                        stepprogressor.Step();
                        // Checked after each insert, so a cancel keeps the features inserted so
                        // far.
                        if (!pTrkCancel.Continue())
                        {
                            // On cancel, the dialog is hidden and the track is cancelled before
                            // returning. The using block then releases the cursors.
                            pProgDlg.HideDialog();
                            pProgDlg = null; ;
                            pTrkCancel.Cancel();
                            return;
                        }
                        pFeat = pFCursor.NextFeature();
                    }
                    // Reached only when every source feature has been read.
                    pProgDlg.HideDialog();
                    pProgDlg = null; ;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so callers cannot tell a failed copy
                // from a finished one. Features inserted before the failure are not removed here.
                mdlConst.strResultMessage = mdlConst.strResultMessage + DateTime.Now + "  fnCopyFeatureClass " + e.Message + Environment.NewLine;
                // The dialog may already be hidden and set to null, or may never have been
                // created, so it is checked first.
                if (pProgDlg != null)
                {
                    pProgDlg.HideDialog();
                    pProgDlg = null; ;
                }
            }
        }


        /// <summary>
        /// 指定したレイヤーの選択しているフィーチャからカーソルを作成
        /// 非選択状態の場合は全選択したカーソルを返す
        /// </summary>
        /// <param name="pFLayer">フィーチャレイヤー</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static IFeatureCursor fnCreateFCursorFromSelected(IFeatureLayer pFLayer)
        {
            IFeatureCursor pFcursor = null;

            try
            {
                ISelectionSet pSelSet = ((IFeatureSelection)pFLayer).SelectionSet;
                // With nothing selected, the whole class is searched with a recycling cursor. That
                // cursor reuses one feature object across NextFeature calls, so callers must not
                // hold on to earlier features.
                if (pSelSet.Count == 0)
                {
                    pFcursor = pFLayer.FeatureClass.Search(null, true);
                    return pFcursor;
               }
                else
                {
                    ICursor pCursor = null;
                    // With a selection, only the selected rows are searched, through a
                    // non-recycling cursor. The resulting ICursor is then cast to IFeatureCursor.
                    pSelSet.Search(null, false, out pCursor);
                    pFcursor = ((IFeatureCursor)(pCursor));
                }
            }
            catch (Exception e)
            {
                // On an exception, the error is logged and the method returns pFcursor, which is
                // null if the failure came before it was assigned.
                mdlConst.strResultMessage = mdlConst.strResultMessage + System.DateTime.Now + "  fnCreateFCursorFromSelected " + e.Message + Environment.NewLine;
            }
            return pFcursor;
        }

        /// <summary>
        /// 入力レイヤから作成して出力レイヤを作る
        /// </summary>
        /// <param name="pFLayer">入力レイヤ</param>
        /// <param name="strOutputFile">作成するフィーチャクラス</param>
        /// <param name="blnZValue">Z値も出力するかどうか</param>
        /// <param name="blnMValue">Ｍ値を出力するかどうか</param>
        /// <param name="strOutType">フォーマット</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool CreateNewFeature(IFeatureLayer pFLayer, string strOutputFile, bool blnZValue, bool blnMValue, string strOutType)
        {
            // Stays false unless the new layer has actually been added to the map.
            bool blnFlag=false; 
            // MyFLayerからコピー
            try
            {
                IFeatureClass pFClass = null;
                IGeoDataset pDataSet = (IGeoDataset)pFLayer.FeatureClass;
                string strFile = "";
                string strWS = "";
                string strFC = "";
                string strExt = "";
                // The resolver fills strFile, strWS, strFC and strExt from strOutputFile. It may
                // also rewrite strOutputFile itself, since that is passed by ref.
                if (mdlDBUtility.ResolveOutputFeatureClassName(ref strOutputFile, ref strFile, ref strWS, ref strFC, ref strExt, true))
                {
                    // The new class takes the source's fields and spatial reference. Note that the
                    // M flag is passed before the Z flag in this call.
                    pFClass = mdlDBUtility.CreateOutFClass2(strFile, strWS, strFC, strExt, strOutType, blnMValue, blnZValue, pDataSet.SpatialReference, pFLayer.FeatureClass.Fields, pFLayer.FeatureClass);
                }
                else
                {
                    // A name that cannot be resolved makes the method return false without
                    // creating anything.
                    return blnFlag;
                }

                // The new class is wrapped in a fresh layer named after the class's alias.
                IFeatureLayer pOutFLayer = new FeatureLayerClass();
                pOutFLayer.FeatureClass = pFClass;
                pOutFLayer.Name = pFClass.AliasName;
                // Requires mdlConst.g_doc, which the button sets on click. Without it, this line
                // throws and the method returns false.
                mdlConst.g_doc.FocusMap.AddLayer(pOutFLayer);
                blnFlag = true;
            }
            catch (Exception e)
            {
                // Any failure is logged and the method returns false. A class created before the
                // failure is not deleted here.
                mdlConst.strResultMessage = mdlConst.strResultMessage + System.DateTime.Now + "  CreateNewFeature " + e.Message + Environment.NewLine;
            }


            return blnFlag;
        }
    }
}
