/*
 * Extends the nested IoObject and QuantitativeObject parts of DataObject with audit-trail reading,
 * memory release, result-table building, method export and mass-spectrometry calculation steps.
 * Many methods reach the file's content through _dataObj.GetLssStgObject with a stream name, cast
 * the result to MassRawDataObject or MassDataProcObject, and treat null as an absent stream. The
 * MS calculations work on one shared data-processing object in a fixed order: peak picking, then a
 * relative retention-time conversion table, then identification, and later quantitation. Each
 * Calculate method returns S_OK without doing any work when bit value 2 of the data object's
 * status is set. The Calculate and ConnectDataProc methods pass their result through
 * _dataObj.SetLastError before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml;
using System.Xml.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.CreateResultTable;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Method;

namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// 
    /// </summary>
    public partial class DataObject : Generic.FileObject, IDisposable
    {
        /// <summary>
        /// 
        /// </summary>
        public partial class IoObject
        {
            /// <summary>
            /// 
            /// </summary>
            /// <param name="xmlLog"></param>
            /// <param name="version"></param>
            /// <returns></returns>
            public IoModuleResult GetLatestAuditTrailLog(out string xmlLog, out int version)
            {
                // version stays 0 unless a latest entry is found, so a caller sees 0 both on a
                // failed read and when no entry matches.
                version = 0;
                // Fetches the whole audit trail as XML; when this fails, xmlLog is returned
                // exactly as this call set it and no parsing happens.
                var ret = _dataObj.GetAuditTrailLog(out xmlLog);
                if (ret == IoModuleResult.S_OK)
                {
                    XElement auditTrailLog = XElement.Parse(xmlLog);
                    // Every child element must carry an integer "no" attribute, and there must be
                    // at least one child, or int.Parse or Max throws. For children numbered 1, 2
                    // and 3, latestVersion is 3.
                    var latestVersion = auditTrailLog.Elements().Select(x => int.Parse(x.Attribute("no").Value)).Max();
                    // Picks the first child whose number equals the maximum, so duplicate numbers
                    // resolve to the earliest such element in document order.
                    var xLatestAuditTrail = auditTrailLog.Elements().FirstOrDefault(x => int.Parse(x.Attribute("no").Value) == latestVersion);
                    if (xLatestAuditTrail != null)
                    {
                        // Rebuilds a flat table in which each Modified entry of the latest version
                        // becomes one row holding Changes, Content and Reason, copied from its
                        // Title, Contents and Reasons children.
                        XElement xsResult = new XElement("AuditTrailChangeContent");
                        foreach (var content in xLatestAuditTrail.Elements("Modified"))
                        {
                            XElement xrResult = new XElement("row");
                            // Each Modified element must have Title, Contents and Reasons
                            // children; a missing one makes .Value throw on null.
                            xrResult.Add(new XElement("Changes", content.Element("Title").Value));
                            xrResult.Add(new XElement("Content", content.Element("Contents").Value));
                            xrResult.Add(new XElement("Reason", content.Element("Reasons").Value));
                            xsResult.Add(xrResult);
                        }
                        // Replaces the raw log in the out parameter with the reduced table, so on
                        // success the caller never sees the full trail.
                        xmlLog = new XDocument(xsResult).ToString();
                        version = latestVersion;
                    }
                }
                // The returned code is the one from the raw read; the reduction step does not
                // alter it.
                return ret;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="xmlLog"></param>
            /// <returns></returns>
            public IoModuleResult GetCurrentAuditTrailLog(out string xmlLog)
            {
                // Passes straight through to the data object, with no reduction to the latest
                // version.
                return _dataObj.GetCurrentAuditTrailLog(out xmlLog);
            }



            /// <summary>
            /// Released the Large Memory in Container
            /// </summary>
            public void ClearMemory()
            {
                // Brackets the work with entry and exit log lines; the trailing "=>" marks the
                // exit.
                IoModuleLogger.Verbose("Info:DataObject.IO.ClearMemory()");

                // Mass
                var massObj = (MassRawDataObject)_dataObj.GetLssStgObject(MassRawDataObject.StreamName);
                if (massObj != null)
                {
                    massObj.ReleaseLargeMemory();
                }

                IoModuleLogger.Verbose("Info:DataObject.IO.ClearMemory()=>");
            }

            /// <summary>
            /// 
            /// </summary>
            public void ClearSpectraCache()
            {
                IoModuleLogger.Verbose("Info:DataObject.IO.ClearSpectraCache()");

                // Looks up the same raw-data stream as ClearMemory but clears only its spectra
                // cache, leaving other large memory in place.
                var massObj = (MassRawDataObject)_dataObj.GetLssStgObject(MassRawDataObject.StreamName);
                if (massObj != null)
                {
                    massObj.ClearSpectraCache();
                }

                IoModuleLogger.Verbose("Info:DataObject.IO.ClearSpectraCache()=>");
            }

            #region Result

            /// <summary>
            /// Return the BaseballTable
            /// </summary>
            /// <param name="resultTbl"></param>
            /// <param name="psaStrTableValue"></param>
            /// <param name="psaStrTableValueEnable"></param>
            /// <param name="psaDoubleTableValue"></param>
            /// <param name="psaDoubleTableValueEnable"></param>
            /// <returns></returns>
            public IoModuleResult CreateResultTable(out XmlDocument resultTbl, 
                out string[,] psaStrTableValue, out int[,] psaStrTableValueEnable, 
                out double[,] psaDoubleTableValue, out int[,] psaDoubleTableValueEnable)
            {
                IoModuleLogger.Verbose("Info:DataObject.IO.CreateResultTable()");

                // Set first so that the out parameter is null whenever the table cannot be built.
                resultTbl = null;

                var obj = new CreateResultTableObject(_dataObj);
                // The trailing true is passed through to CreateResultTableObject; the four arrays
                // are handed to the caller exactly as that object fills them.
                var ioRet = obj.CreateResultTable(out XmlDocument xmlDoc, 
                    out psaStrTableValue, out psaStrTableValueEnable, 
                    out psaDoubleTableValue, out psaDoubleTableValueEnable, true);
                // The code returned by CreateResultTableObject is discarded: success is decided
                // only by whether an XmlDocument came back, giving E_FAIL for null and S_OK
                // otherwise.
                if (xmlDoc == null)
                {
                    ioRet = IoModuleResult.E_FAIL;
                }
                else
                {
                    resultTbl = xmlDoc;
                    ioRet = IoModuleResult.S_OK;
                }

                // Writes the same text as the entry log line, so entry and exit cannot be told
                // apart in the log.
                IoModuleLogger.Verbose("Info:DataObject.IO.CreateResultTable()");

                return ioRet;
            }

            #endregion //Result

            /// <summary>
            /// 結果テーブルを作成（データオブジェクトに指定したパスのXMLから）
            /// </summary>
            /// <param name="resultTbl"></param>
            /// <param name="XMLFullPath"></param>
            /// <returns></returns>
            public IoModuleResult CreateResultTableXMLAll(out XmlDocument resultTbl,string XMLFullPath)
            {
                IoModuleLogger.Verbose("Info:DataObject.IO.CreateResultTableXMLAll()");

                resultTbl = null;

                var obj = new CreateResultTableObject(_dataObj);
                // Builds the table from the XML at XMLFullPath instead of from in-memory data; the
                // path is not checked here.
                var ioRet = obj.CreateResultTableAll(out XmlDocument xmlDoc,XMLFullPath);
                // As in CreateResultTable, the returned code is replaced: a null document gives
                // E_FAIL and any document gives S_OK.
                if (xmlDoc == null)
                {
                    ioRet = IoModuleResult.E_FAIL;
                }
                else
                {
                    resultTbl = xmlDoc;
                    ioRet = IoModuleResult.S_OK;
                }
                IoModuleLogger.Verbose("Info:DataObject.IO.CreateResultTableXMLAll()");

                return ioRet;
            }



            /// <summary>
            /// Gathers three audit-trail sources into one list, in this order: per-compound
            /// entries, current processing entries, then file-property entries.
            /// </summary>
            internal IoModuleResult GetDataObjectCurrentAuditTrailList(out List<AuditTrailContents> auditTrailList)
            {
                // Always a fresh, non-null list, so the caller gets an empty list rather than null
                // even when every source fails.
                auditTrailList = new List<AuditTrailContents>();

                List<AuditTrailContents> list;

                // A source that fails or returns a null list is skipped silently and its failure
                // is not reported.
                if (_dataObj.GetPerCompoundAuditTrailList(out list).Succeeded() && list != null)
                {
                    auditTrailList.AddRange(list);
                }
                if (GetCurrentProcessAudittrailList(out list).Succeeded() && list != null)
                {
                    auditTrailList.AddRange(list);
                }
                var ret = _dataObj.GetFilePropertyAuditTrailList(out list);
                if (ret.Succeeded() && list != null)
                {
                    auditTrailList.AddRange(list);
                }
                // The returned code reflects only the file-property call; a caller that sees S_OK
                // may still be missing per-compound or processing entries.
                return ret;
            }

            internal IoModuleResult GetCurrentProcessAudittrailList(out List<AuditTrailContents> auditTrailList)
            {
                // Thin wrapper that keeps this call inside IoObject so
                // GetDataObjectCurrentAuditTrailList can use it alongside the other sources.
                return _dataObj.GetCurrentProcessAudittrailList(out auditTrailList);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="methodFilePath"></param>
            /// <returns></returns>
            public IoModuleResult ExportMethod(string methodFilePath)
            {
                // Defaults to exporting with the calibration curve included.
                return ExportMethod(methodFilePath, true);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="methodFilePath"></param>
            /// <param name="isIncludeCalibrationCurve"></param>
            /// <returns></returns>
            public IoModuleResult ExportMethod(string methodFilePath, bool isIncludeCalibrationCurve)
            {
                // The checks run in order from cheapest to most specific, and none of them creates
                // a file, so a rejected call leaves the disk untouched.
                if (string.IsNullOrEmpty(methodFilePath))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // ファイル種類確認（拡張子メソッドの指定で呼び出されたかどうか）
                if (FileKinds.Method != Tool.GetFileKind(methodFilePath))
                {
                    return IoModuleResult.E_UNSUPPORTEDFILE;
                }

                // ファイルタイプの確認（GCMSであることのチェック）
                if (4u != (_dataObj.FilePropTag.FileType >> 24))
                {
                    return IoModuleResult.E_UNSUPPORTEDFILE;
                }

                // 戻り値
                var ioRet = IoModuleResult.S_OK;

                // Method
                var methodObj = new MethodObject();
                // Creates the method file on disk before any parameters are copied, so from here
                // on a file exists and must be removed if later steps fail.
                ioRet = methodObj.OpenNewFile(methodFilePath);   // まずはIoModuleでディスク上にファイルを作成

                if (ioRet.Failed())
                {
                    return ioRet;
                }

                // Builds the method's in-memory objects from the data's mass type instead of
                // loading them from the new, still empty file; this must happen before
                // CopyMethodParam has targets to copy into.
                methodObj.InitObjInsteadOfLoad(_dataObj.GetMassType());   // Initialize in-memory objects except calibration curve
                ioRet = methodObj.CopyMethodParam(_dataObj);

                // The calibration curve is copied along with the other parameters and then
                // stripped afterwards when it is not wanted; ClearCalcurve is called with -1.
                if (ioRet.Succeeded() && !isIncludeCalibrationCurve)
                {
                    ioRet = ((MassDataProcObject)methodObj.GetLssStgObject(MassDataProcObject.StreamName)).ClearCalcurve(-1);
                }

                if(ioRet.Succeeded())
                {
                    // Each step runs only if all earlier ones succeeded, so the save is attempted
                    // only with fully copied parameters.
                    ioRet = methodObj.IO.LikeSaveAsMethod();   // IoModuleで一旦ディスク上に作成したファイルに、このオブジェクトのメソッドパラメータを保存します。
                }

                // The method object is closed only when the file exists; on failure the
                // half-written file is then deleted, so a failed export leaves no method file
                // behind.
                if (System.IO.File.Exists(methodFilePath))
                {
                    methodObj.IO.Close();
                    methodObj = null;
                    if (ioRet.Failed())
                    {
                        System.IO.File.Delete(methodFilePath);
                    }
                }

                return ioRet;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public partial class QuantitativeObject
        {
            /// <summary>
            /// The owning data object; every child object created in the constructor shares this
            /// same reference.
            /// </summary>
            DataObject _dataObj;
            internal QuantitativeObject(DataObject dataObj)
            {
                this._dataObj = dataObj;
                // MS and LSS are both built at construction, so neither property is null after the
                // constructor returns.
                MS = new QuantitativeMSObject(_dataObj);
                LSSQuantitative_Initialize(_dataObj);
            }

            /// <summary>
            /// 
            /// </summary>
            public QuantitativeMSObject MS { get; internal set; }


            /// <summary>
            /// 
            /// </summary>
            public LSSQuantitativeObject LSS { get; private set; }
            private void LSSQuantitative_Initialize(DataObject dataObject)
            {
                LSS = new LSSQuantitativeObject(dataObject);
            }

            /// <summary>
            /// クオンタ（MSペインのデータ演算）部
            /// </summary>
            public partial class QuantitativeMSObject
            {
                /// <summary>
                /// Shared with the owning QuantitativeObject; every calculation below reads streams
                /// and sample info from it.
                /// </summary>
                DataObject _dataObj;
                internal QuantitativeMSObject(DataObject dataObj)
                {
                    this._dataObj = dataObj;
                }


                #region PrivateFunction

                /// <summary>
                /// 
                /// </summary>
                /// <returns></returns>
                public MassDataProcObject GetDataProcObject()
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetDataProcObject()");

                    // Returns null when the data has no data-processing stream; callers must check
                    // before use.
                    var massDataProcObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetDataProcObject()=>{massDataProcObj}");

                    return massDataProcObj;
                }

                /// <summary>
                /// DataProcを取得し、受け渡されたDataProcオブジェクトをつなげます。
                /// </summary>
                /// <param name="otherFileObj"></param>
                /// <returns></returns>
                internal IoModuleResult ConnectDataProc(FileObject otherFileObj)
                {
                    // Joins this file's data-processing stream to the one in another file object,
                    // using the same stream name on both sides.
                    IoModuleLogger.Verbose("Info:DataObject.MS.ConnectDataProc()");

                    if (otherFileObj == null)
                    {
                        // A null argument is recorded as the last error as well as being returned.
                        return _dataObj.SetLastError(IoModuleResult.E_INVALIDARG);
                    }

                    // Starts as E_FAIL, so if either side lacks a data-processing stream the
                    // result stays E_FAIL without any call being made.
                    var ioRet = IoModuleResult.E_FAIL;
                    var dataProc = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    if (dataProc != null)
                    {
                        var compareDataProc = (MassDataProcObject)otherFileObj.GetLssStgObject(MassDataProcObject.StreamName);
                        if (compareDataProc != null)
                        {
                            ioRet = dataProc.ConnectDataProc(compareDataProc);
                        }
                    }
                    IoModuleLogger.Verbose($"Info:DataObject.MS.ConnectDataProc()=>{ioRet}");

                    return _dataObj.SetLastError(ioRet);
                }


                /// <summary>
                /// 
                /// </summary>
                internal void DisconnectDataProc()
                {
                    // Undoes ConnectDataProc on this file's stream only; it does nothing if the
                    // stream is absent.
                    IoModuleLogger.Verbose("Info:DataObject.MS.DisconnectDataProc()");

                    var dataProc = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    if (dataProc != null)
                    {
                        dataProc.DisconnectDataProc();
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.DisconnectDataProc()=>");
                }

                #endregion //PrivateFunction


                #region Quantitative

                /// <summary>
                /// 演算をおこないます
                /// </summary>
                /// <param name="bProfile"></param>
                /// <returns></returns>
                public IoModuleResult CalculateData(bool bProfile = true)
                {
                    // Public form that always runs peak picking; the skip option is available only
                    // to internal callers.
                    return CalculateData(bProfile, false);
                }

                /// <summary>
                /// Full pipeline over all compound IDs: load raw data into memory, optionally pick
                /// peaks, build the retention-time conversion table, identify all IDs, then unload.
                /// </summary>
                internal IoModuleResult CalculateData(bool bProfile, bool skipPeakPick)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.CalculateData()");

                    // ロード処理で演算が終了している
                    var ioRet = IoModuleResult.S_OK;
                    // When bit value 2 of the status is set, returns S_OK at once, before the
                    // streams are even fetched.
                    if ((_dataObj.GetStatus() & 2u) != 0u)
                    {
                        return _dataObj.SetLastError(IoModuleResult.S_OK);
                    }

                    // オブジェクト取得
                    var procObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    var rawObj = (MassRawDataObject)_dataObj.GetLssStgObject(MassRawDataObject.StreamName);
                    // A missing stream sets E_FAIL, which makes every following step skip, but the
                    // method still reaches the unload and logging below.
                    if (procObj == null || rawObj == null)
                    {
                        ioRet = IoModuleResult.E_FAIL;
                    }

                    // 質量データをメモリー上に読み込み
                    if (ioRet.Succeeded())
                    {
                        // Raw data is kept in memory for the duration of the picking and
                        // identification steps and released after them.
                        rawObj.OnMemoryRawData();
                    }

                    if (ioRet.Succeeded() && !skipPeakPick)
                    {
                        // ピークピック
                        ioRet = procObj.PeakPickAllIDs(rawObj);
                    }

                    // 箇所ID＆対応保持時間表作成
                    if (ioRet.Succeeded())
                    {
                        uint[] chromatogramTbl = null;
                        // chromatogramTbl is produced here and consumed by IdentifyAllIDs;
                        // identification runs only if the table was built.
                        ioRet = procObj.MakeConvertTable_RelativeRT(_dataObj.SampleInfoRef, rawObj, out chromatogramTbl, bProfile);

                        if (ioRet.Succeeded())
                        {
                            // IDの割出し
                            ioRet = procObj.IdentifyAllIDs(_dataObj.SampleInfoRef, rawObj, bProfile, chromatogramTbl);
                        }
                    }

                    // Runs regardless of ioRet, so a failure in picking or identification still
                    // releases the loaded raw data.
                    if (rawObj != null)
                    {
                        rawObj.OffMemoryRawData();
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateData()=>{ioRet}");

                    // Records the outcome as the last error even when it is S_OK.
                    return _dataObj.SetLastError(ioRet);
                }


                /// <summary>
                /// 演算をおこないます
                /// </summary>
                /// <param name="compId"></param>
                /// <param name="bProfile"></param>
                /// <returns></returns>
                public IoModuleResult CalculateDataId(short compId, bool bProfile = true)
                {
                    // Same pipeline as CalculateData, but peak picking and identification are
                    // limited to the single compound compId.
                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateDataId({compId})");

                    // ロード処理で演算が終了している
                    var ioRet = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0u)
                    {
                        return _dataObj.SetLastError(IoModuleResult.S_OK);
                    }

                    // オブジェクト取得
                    var procObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    var rawObj = (MassRawDataObject)_dataObj.GetLssStgObject(MassRawDataObject.StreamName);
                    if (procObj == null || rawObj == null)
                    {
                        ioRet = IoModuleResult.E_FAIL;
                    }

                    // 質量データをメモリー上に読み込み
                    if (ioRet.Succeeded())
                    {
                        rawObj.OnMemoryRawData();
                    }

                    if (ioRet.Succeeded())
                    {
                        // ピークピック
                        ioRet = procObj.PeakPickIDs(rawObj, new short[] { compId });
                    }

                    // 箇所ID＆対応保持時間表作成
                    if (ioRet.Succeeded())
                    {
                        uint[] chromatogramTbl = null;
                        // The conversion table is still built from the whole raw data, even though
                        // only one ID is identified afterwards.
                        ioRet = procObj.MakeConvertTable_RelativeRT(_dataObj.SampleInfoRef, rawObj, out chromatogramTbl, bProfile);

                        if (ioRet.Succeeded())
                        {
                            // IDの割出し
                            ioRet = procObj.IdentifyID(_dataObj.SampleInfoRef, compId, rawObj, bProfile, chromatogramTbl);
                        }
                    }

                    // Released whatever the outcome, matching the load above.
                    if (rawObj != null)
                    {
                        rawObj.OffMemoryRawData();
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateDataId()=>{ioRet}");

                    return _dataObj.SetLastError(ioRet);
                }


                /// <summary>
                /// ピークピックのみを実施します
                /// </summary>
                /// <param name="compId"></param>
                /// <returns></returns>
                public IoModuleResult CalculatePeakPick(short compId)
                {
                    // Runs only the peak-pick step; compId -1 picks all IDs and any other value
                    // picks just that one.
                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculatePeakPick({compId})");

                    // ロード処理で演算が終了している
                    var ioRet = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0u)
                    {
                        return _dataObj.SetLastError(IoModuleResult.S_OK);
                    }

                    // オブジェクト取得
                    var procObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    var rawObj = (MassRawDataObject)_dataObj.GetLssStgObject(MassRawDataObject.StreamName);
                    if (procObj == null || rawObj == null)
                    {
                        ioRet = IoModuleResult.E_FAIL;
                    }

                    // Unlike CalculateData, no OnMemoryRawData or OffMemoryRawData call surrounds
                    // the pick here.
                    if (ioRet.Succeeded())
                    {
                        if (-1 == compId)
                        {
                            // ピークピック
                            ioRet = procObj.PeakPickAllIDs(rawObj);
                        }
                        else
                        {
                            // ピークピック
                            ioRet = procObj.PeakPickIDs(rawObj, new short[] { compId });
                        }
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculatePeakPick()=>{ioRet}");

                    return _dataObj.SetLastError(ioRet);
                }


                /// <summary>
                /// 同定のみを実施します
                /// </summary>
                /// <param name="compId"></param>
                /// <param name="bProfile"></param>
                /// <returns></returns>
                /// <remarks>ピークピックパラメータが同じであることの確認は外部でおこなってください</remarks>
                public IoModuleResult CalculateIdentify(short compId, bool bProfile = true)
                {
                    // Runs only the conversion-table and identification steps, relying on peaks
                    // picked earlier; compId -1 identifies all IDs.
                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateIdentify({compId})");

                    // ロード処理で演算が終了している
                    var ioRet = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0u)
                    {
                        return _dataObj.SetLastError(IoModuleResult.S_OK);
                    }

                    // オブジェクト取得
                    var procObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    var rawObj = (MassRawDataObject)_dataObj.GetLssStgObject(MassRawDataObject.StreamName);
                    if (procObj == null || rawObj == null)
                    {
                        ioRet = IoModuleResult.E_FAIL;
                    }

                    // 箇所ID＆対応保持時間表作成
                    if (ioRet.Succeeded())
                    {
                        // Fetched once and reused for both the table and identification calls, so
                        // both see the same sample info.
                        var sampleInfo = _dataObj.SampleInfoRef;

                        uint[] chromatogramTbl = null;
                        ioRet = procObj.MakeConvertTable_RelativeRT(sampleInfo, rawObj, out chromatogramTbl, bProfile);

                        if (ioRet.Succeeded())
                        {
                            // The same -1 convention as CalculatePeakPick selects between
                            // identifying all IDs and identifying one.
                            if (-1 == compId)
                            {
                                ioRet = procObj.IdentifyAllIDs(sampleInfo, rawObj, bProfile, chromatogramTbl);
                            }
                            else
                            {
                                ioRet = procObj.IdentifyID(sampleInfo, compId, rawObj, bProfile, chromatogramTbl);
                            }
                        }
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateIdentify()=>{ioRet}");

                    return _dataObj.SetLastError(ioRet);
                }


                /// <summary>
                /// 
                /// </summary>
                /// <returns></returns>
                public IoModuleResult CalculateConcData()
                {
                    // Quantitates every ID from the sample info after identification has produced
                    // peaks.
                    IoModuleLogger.Verbose("Info:DataObject.MS.CalculateConcData()");

                    // 戻り値
                    var ioRet = IoModuleResult.S_OK;

                    // オブジェクト取得
                    var procObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    // Checks status through _dataObj.IO.GetStatus rather than _dataObj.GetStatus;
                    // when the stream is missing or bit value 2 is set, the method returns S_OK
                    // with no work done.
                    if (procObj != null && (2u & _dataObj.IO.GetStatus()) == 0u)
                    {
                        ioRet = procObj.QuantitateAllIDs(_dataObj.SampleInfoRef);
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateConcData()=>{ioRet}");

                    return _dataObj.SetLastError(ioRet);
                }



                /// <summary>
                /// 
                /// </summary>
                /// <param name="compId"></param>
                /// <returns></returns>
                public IoModuleResult CalculateConcDataId(short compId)
                {
                    // Quantitates a single ID, but the peak-area totals it needs are first
                    // computed across all IDs.
                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateConcDataId({compId})");

                    // 戻り値
                    var ioRet = IoModuleResult.S_OK;

                    // オブジェクト取得
                    var procObj = (MassDataProcObject)_dataObj.GetLssStgObject(MassDataProcObject.StreamName);
                    if (procObj != null && (2u & _dataObj.IO.GetStatus()) == 0u)
                    {
                        MassDataProcObject.CalPeakData[] calPeakAreaTotals = null;
                        if (ioRet.Succeeded())
                        {
                            // Fills calPeakAreaTotals for every ID; QuantitateID runs only if this
                            // succeeded, and it takes these totals together with compId.
                            ioRet = procObj.SetTotalAreaAllIDs(out calPeakAreaTotals);
                        }

                        if (ioRet.Succeeded())
                        {
                            ioRet = procObj.QuantitateID(_dataObj.SampleInfoRef, calPeakAreaTotals, compId);
                        }
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.CalculateConcDataId()=>{ioRet}");

                    return _dataObj.SetLastError(ioRet);
                }

                /// <summary>
                /// 
                /// </summary>
                /// <param name="compId"></param>
                /// <returns></returns>
                public IoModuleResult DeleteResult(short compId)
                {
                    // Clears the stored peak result of one compound through the data object's MS
                    // peak data rather than through the data-processing stream.
                    IoModuleLogger.Verbose($"Info:DataObject.MS.DeleteResult({compId})");

                    // 戻り値
                    var ioRet = IoModuleResult.E_FAIL;

                    // オブジェクト取得
                    if (_dataObj.MS.PeakData != null)
                    {
                        // When PeakData is null the method returns E_FAIL; unlike its sibling
                        // methods, this result is not passed through SetLastError.
                        ioRet = _dataObj.MS.PeakData.ClearIDPeakData(compId);
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.DeleteResult()=>{ioRet}");

                    return ioRet;
                }

                #endregion //Quantitative
            }
        }

    }
}
