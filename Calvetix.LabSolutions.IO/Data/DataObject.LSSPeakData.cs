using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject : FileObject
    {
        public partial class LSSDataObject
        {
            /// <summary>
            /// Loads the background file into a temporary DataObject and hands it to the overload
            /// below. Any load failure returns before the overload runs. The finally block closes
            /// the temporary object on every path: success, either early return, or an exception.
            /// Only the backgrounds copied into this object's chromatograms outlive the call.
            /// </summary>
            public IoModuleResult SetBackgroundFile(string backgroundFilePath)
            {
                var backgroundDataObj = new DataObject();
                // Starts as S_OK but is always overwritten by LoadData, so the value returned
                // reflects the last step that ran.
                var result = IoModuleResult.S_OK;
                
                try
                {
                    result = backgroundDataObj.IO.LoadData(backgroundFilePath);
                    
                    if (result.Failed())
                    {
                        result.LogError($"Failed to load background file: {backgroundFilePath}");
                        return result;
                    }

                    // Passes the already-loaded object so both 2D and PDA chromatograms read their
                    // backgrounds from the same source.
                    result = SetBackgroundFile(backgroundDataObj, backgroundFilePath);
                    
                    if (result.Failed())
                    {
                        result.LogError($"Failed to set background data for 2D detectors and PDA detectors: {backgroundFilePath}");
                        return result;
                    }
                }
                finally
                {
                    backgroundDataObj.Close();
                }
                
                return result;
            }

            /// <summary>
            /// Sets background data on the 2D chromatograms first, then on the PDA chromatograms.
            /// SampleInfoFile.BackFile is written only after both succeed. If the PDA step fails,
            /// the 2D backgrounds stay applied and BackFile keeps its previous value.
            /// </summary>
            public IoModuleResult SetBackgroundFile(DataObject backgroundDataObj, string backgroundFilePath)
            {
                var result = LSSChromatogram.SetAllBackChromData(backgroundDataObj, backgroundFilePath);
                if (result.Failed())
                {
                    result.LogError("Failed to set background data for 2D detectors.");
                    return result;
                }

                result = PDAChromatogram.SetAllBackChromData(backgroundDataObj, backgroundFilePath);
                if (result.Failed())
                {
                    result.LogError("Failed to set background data for PDA detectors.");
                    return result;
                }

                // The sample info is read, changed and assigned back, so the change to BackFile
                // reaches the owning DataObject through the property setter rather than only
                // through a local copy.
                var sampleInfo = _dataObj.SampleInfoFile;
                sampleInfo.BackFile = backgroundFilePath;
                _dataObj.SampleInfoFile = sampleInfo;

                return result;
            }

            /// <summary>
            /// Mirrors SetBackgroundFile: it clears the 2D backgrounds, then the PDA backgrounds,
            /// and blanks BackFile only when both clears succeed. IfFailedLogError only logs, so
            /// the separate Failed checks are what stop the sequence.
            /// </summary>
            public IoModuleResult ClearBackgroundFile()
            {
                var result = LSSChromatogram.ClearAllBackChromData();
                result.IfFailedLogError("Failed to clear background data for 2D detectors.");

                if (result.Failed())
                {
                    return result;
                }

                result = PDAChromatogram.ClearAllBackChromData();
                result.IfFailedLogError("Failed to clear background data for PDA detectors.");

                if (result.Failed())
                {
                    return result;
                }

                var sampleInfo = _dataObj.SampleInfoFile;
                // An empty BackFile is how the sample info records that no background file is
                // attached.
                sampleInfo.BackFile = string.Empty;
                _dataObj.SampleInfoFile = sampleInfo;

                return result;
            }

            /// <summary>
            /// Looks up the data-processing storage object by its full type-name string. The `as`
            /// cast yields null when no object is stored under that name or when the stored object
            /// is of another type.
            /// </summary>
            public LSSDataProcObject GetDataProcObject()
            {
                return _dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject") as LSSDataProcObject;
            }

            /// <summary>
            /// Reads peak tables for one detector at a time. Every method finds the detector
            /// through GetDataProcObject, selects it on the quantitative LSS interface, then asks
            /// for the peak table of a channel. The final result is recorded through SetLastError
            /// on the file object.
            /// </summary>
            public class LSSPeakDataObject
            {
                /// <summary>
                /// Receives the last-error code of each call that reaches the end of a method.
                /// </summary>
                private FileObject _fileObj;
                /// <summary>
                /// Source of the detector list, the quantitative interface and the peak tables.
                /// </summary>
                private DataObject _dataObj;

                public LSSPeakDataObject(FileObject fileObj, DataObject dataObj)
                {
                    _fileObj = fileObj;
                    _dataObj = dataObj;
                }

                [Obsolete]
                public IoModuleResult GetLSSPeakData(out List<LSSPeakData> peakDataList, out List<PDAPeakTableData> pdaPeakDataList, short chId, short detId)
                {
                    // Both outputs start as null, and at most one is filled, depending on whether
                    // the detector is 2D or PDA.
                    peakDataList = null;
                    pdaPeakDataList = null;
                    // The string is concatenated left to right, so chId and detId are appended as
                    // text with no separator between them.
                    IoModuleLogger.Verbose("Info:DataObject.LSS.GetIDPeakData(" + chId + detId + ")");

                    // detId is cast straight to DetectorNumber. A value with no matching detector
                    // comes back as null and is reported as an invalid argument.
                    var detector = _dataObj.LSSData.GetDataProcObject().GetDetector((DetectorNumber)detId);
                    if (detector == null)
                    {
                        IoModuleLogger.Error("Invalid argument.[detId]");
                        // These early returns bypass SetLastError, so the file object's last error
                        // is not updated on these paths.
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // Selecting the detector comes before the peak-table request because the later
                    // GetLSSPeakTable and GetPDAPeakTable calls take only a channel number.
                    var result = _dataObj.Quantitative.LSS.SelectDataProcDetector(detector.No);
                    if (result.Failed())
                    {
                        IoModuleLogger.Error("SelectDataProcDetector failed.");
                        return result;
                    }

                    if (detector.Is2D)
                    {
                        LSSPeakTable peakTable;
                        result = _dataObj.Quantitative.LSS.GetLSSPeakTable(chId, out peakTable);

                        if (result.Succeeded())
                        {
                            // The list is the table's own Table member, not a copy, so changes
                            // made by the caller affect that table.
                            peakDataList = peakTable.Table;
                        }
                    }
                    else if (detector.IsPDA)
                    {
                        PDAPeakTable peakTable;
                        result = _dataObj.Quantitative.LSS.GetPDAPeakTable(chId, out peakTable);

                        if (result.Succeeded())
                        {
                            pdaPeakDataList = peakTable.Table;
                        }
                    }
                    else
                    {
                        IoModuleLogger.Error("Not supported detector.");
                        return IoModuleResult.E_INVALIDARG;
                    }

                    IoModuleLogger.Verbose("Info:DataObject.LSS.GetIDPeakData()=>" + result);
                    // The peak-table result is recorded as the file's last error and returned,
                    // whether it succeeded or failed.
                    return _fileObj.SetLastError(result);
                }

                /// <summary>
                /// Variant fixed to the PDA detector, so only the channel is supplied. Unlike the
                /// method above, lookup and selection failures are both reported as E_FAIL.
                /// </summary>
                public IoModuleResult GetPDAPeakData(out List<PDAPeakTableData> pdaPeakDataList, short chId)
                {
                    pdaPeakDataList = null;
                    IoModuleLogger.Verbose("Info:DataObject.LSS.GetIDPeakData(" + chId + ")");

                    var detector = _dataObj.LSSData.GetDataProcObject().GetDetector(DetectorNumber.PDA);
                    if (detector == null)
                    {
                        IoModuleLogger.Error("GetDetector failed.");
                        return IoModuleResult.E_FAIL;
                    }

                    var result = _dataObj.Quantitative.LSS.SelectDataProcDetector(detector.No);
                    if (result.Failed())
                    {
                        IoModuleLogger.Error("SelectDataProcDetector failed.");
                        return IoModuleResult.E_FAIL;
                    }

                    PDAPeakTable peakTable;
                    // The selection made just above decides which detector's PDA table this
                    // channel refers to.
                    result = _dataObj.Quantitative.LSS.GetPDAPeakTable(chId, out peakTable);

                    if (result.Succeeded())
                    {
                        // Left null when the table request fails, so callers must check the
                        // returned code before using the list.
                        pdaPeakDataList = peakTable.Table;
                    }

                    IoModuleLogger.Verbose("Info:DataObject.LSS.GetPDAPeakData()=>" + result);
                    return _fileObj.SetLastError(result);
                }

                /// <summary>
                /// Takes the detector number and channel from a ChromatogramParameterId, such as
                /// one produced by GetChromatogramParameterIDList. Only 2D detectors fill the list.
                /// </summary>
                public IoModuleResult GetLSSPeakDataFromParameterId(out List<LSSPeakData> peakDataList, ChromatogramParameterId chromatogramParameterId)
                {
                    IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSPeakDataFromParameterId(" + chromatogramParameterId?.ToString() + ")");

                    // Set before the null check so the out parameter is assigned on every return
                    // path.
                    peakDataList = null;

                    if (chromatogramParameterId == null)
                    {
                        IoModuleLogger.Error("Invalid argument.[chromatogramParameterId]");
                        return IoModuleResult.E_INVALIDARG;
                    }

                    var detector = _dataObj.LSSData.GetDataProcObject().GetDetector(chromatogramParameterId.DetectorNumber);
                    if (detector == null)
                    {
                        IoModuleLogger.Error("GetDetector failed.");
                        return IoModuleResult.E_INVALIDARG;
                    }

                    var result = _dataObj.Quantitative.LSS.SelectDataProcDetector(detector.No);
                    if (result.Failed())
                    {
                        IoModuleLogger.Error("SelectDataProcDetector failed.");
                        return IoModuleResult.E_FAIL;
                    }

                    // For a detector that is not 2D, no table is read. The result keeps the
                    // successful value from SelectDataProcDetector, so the method reports success
                    // with peakDataList still null.
                    if (detector.Is2D)
                    {
                        LSSPeakTable peakTable;
                        result = _dataObj.Quantitative.LSS.GetLSSPeakTable(chromatogramParameterId.ChNum, out peakTable);

                        if (result.Succeeded())
                        {
                            peakDataList = peakTable.Table;
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSPeakDataFromParameterId()=>" + result);
                    return _fileObj.SetLastError(result);
                }
            }
        }

        /// <summary>
        /// Gives read access to detector and channel metadata and to data-item lists. Each public
        /// method first checks that the file's status does not have the INVALID bit set.
        /// </summary>
        public class LSSDetChInfomationObject
        {
            private FileObject _fileObj;
            private DataObject _dataObj;

            public LSSDetChInfomationObject(FileObject fileObj, DataObject dataObj)
            {
                _fileObj = fileObj;
                _dataObj = dataObj;
            }

            /// <summary>
            /// Returns E_FAIL with detChInfo null when the file status carries the INVALID flag or
            /// the data-processing object is absent. Otherwise it returns whatever GetLSSDetChInfo
            /// reports.
            /// </summary>
            public IoModuleResult GetDetChInfo(out LSSDetChInfo detChInfo)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.GetDetChInfo()");


                detChInfo = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                // The status is a bit field. Only the INVALID bit is tested, so other status bits
                // do not block the read.
                if ((_fileObj.GetStatus() & (uint)FileIoStatus.INVALID) == 0)
                {
                    // An explicit cast is used here rather than `as`, so a stored object of
                    // another type raises InvalidCastException instead of yielding null.
                    LSSDataProcObject lSSDataProcObject = (LSSDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject");
                    if (lSSDataProcObject != null)
                    {
                        result = lSSDataProcObject.GetLSSDetChInfo(out detChInfo);
                    }
                }

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetDetChInfo()=>" + result);
                return _fileObj.SetLastError(result);
            }

            /// <summary>
            /// Check if 3D PDA exists in method.
            /// </summary>
            /// <param name="contains3DPDAinSystem">True if 3D PDA exists in method, false otherwise.</param>
            /// <returns></returns>
            public IoModuleResult Contains3DPDAinSystem(out bool contains3DPDAinSystem)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.ContainsPDAData()");

                // Defaults to false, so any failure path leaves the flag false, and the returned
                // code tells the caller whether the answer is meaningful.
                contains3DPDAinSystem = false;

                // Get detector information in method
                LSSDetChInfo detChInfo = null;
                IoModuleResult result = IoModuleResult.E_FAIL;

                if ((_fileObj.GetStatus() & (uint)FileIoStatus.INVALID) == 0)
                {
                    LSSDataProcObject lSSDataProcObject = (LSSDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject");
                    if (lSSDataProcObject != null)
                    {
                        result = lSSDataProcObject.GetLSSDetChInfo(out detChInfo);
                    }
                }

                // Check whether PDA detectors exits in detChInfo list
                if (result == IoModuleResult.S_OK)
                {
                    foreach (LSSDetChInfoData detChInfoData in detChInfo.Table)
                    {
                        // The first table entry whose DetType equals 1 sets the flag and ends the
                        // scan.
                        if (detChInfoData.DetType == 1)
                        {
                            contains3DPDAinSystem = true;
                            break;
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:DataObject.LSS.ContainsPDAData()=>" + result);
                return _fileObj.SetLastError(result);
            }

            /// <summary>
            /// Builds one ChromatogramParameterId per data item whose kind is NONE. Items of other
            /// kinds, such as STATUS, are skipped. Items that fail conversion are left out of the
            /// list.
            /// </summary>
            public IoModuleResult GetChromatogramParameterIDList(out List<ChromatogramParameterId> parameterIDList)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.btnGetChromatogramParameterIDList()");
                parameterIDList = null;
                var result = IoModuleResult.E_FAIL;

                // A null _dataObj is treated like an invalid file, so the method returns E_FAIL
                // and a null list.
                if (((_fileObj.GetStatus() & (uint)FileIoStatus.INVALID) == 0u) && (_dataObj != null))
                {
                    List<GUD2DDataItemInfo> infoList = _dataObj.GetGUD2DDataItemInfoList();
                    if (infoList != null)
                    {
                        parameterIDList = new List<ChromatogramParameterId>();

                        // Set to S_OK before the loop, so an info list with no NONE items yields
                        // S_OK and an empty, non-null list.
                        result = IoModuleResult.S_OK;
                        foreach (GUD2DDataItemInfo info in infoList)
                        {
                            if (info.DataKind == LSSChromagtogramKind.NONE)
                            {
                                ChromatogramParameterId parameterID;
                                // The result is overwritten on each NONE item, so the returned
                                // code reflects the last item processed, even if earlier items
                                // were added successfully.
                                result = ChromatogramParameterId.GetChromatogramParameterId(info, out parameterID);
                                if (result == IoModuleResult.S_OK)
                                {
                                    parameterIDList.Add(parameterID);
                                }
                            }
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetChromatogramParameterIDList()=>" + result);
                return _fileObj.SetLastError(result);
            }

            /// <summary>
            /// LSS データ項目情報を取得します。
            /// </summary>
            /// <param name="lssDataItemInfoList">データ項目情報</param>
            /// <returns>正常に処理が完了した場合、IoModuleResult.S_OK を返します。</returns>
            public IoModuleResult GetLSSDataItemInfo(out List<LSSDataItemInfo> lssDataItemInfoList)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSDataItemInfo()");

                // Delegates with kind NONE, the same kind GetChromatogramParameterIDList uses for
                // ordinary data items.
                var returnValue = GetLSSDataItemInfo(LSSChromagtogramKind.NONE, out lssDataItemInfoList);

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSDataItemInfo()=>" + returnValue);
                return _fileObj.SetLastError(returnValue);
            }

            /// <summary>
            /// LSS ステータス項目情報を取得します。
            /// </summary>
            /// <param name="lssDataItemInfoList">ステータス項目情報</param>
            /// <returns>正常に処理が完了した場合、IoModuleResult.S_OK を返します。</returns>
            public IoModuleResult GetLSSStatusItemInfo(out List<LSSDataItemInfo> lssDataItemInfoList)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSStatusItemInfo()");

                // Same lookup as GetLSSDataItemInfo, but it keeps only items whose kind is STATUS.
                var returnValue = GetLSSDataItemInfo(LSSChromagtogramKind.STATUS, out lssDataItemInfoList);

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSStatusItemInfo()=>" + returnValue);
                return _fileObj.SetLastError(returnValue);
            }

            /// <summary>
            /// LSS データ項目情報を取得します。
            /// </summary>
            /// <param name="lssDataItemInfoList">データ項目情報</param>
            /// <returns>正常に処理が完了した場合、IoModuleResult.S_OK を返します。</returns>
            private IoModuleResult GetLSSDataItemInfo(LSSChromagtogramKind chromKind, out List<LSSDataItemInfo> lssDataItemInfoList)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSDataItemInfo(chromKind)");

                IoModuleResult returnValue = IoModuleResult.E_FAIL;
                lssDataItemInfoList = new List<LSSDataItemInfo>();

                List<GUD2DDataItemInfo> gud2DDataItemInfoList = null;

                gud2DDataItemInfoList = this._dataObj.GetGUD2DDataItemInfoList();
                if (gud2DDataItemInfoList != null)
                {
                    for (int i = 0; i < gud2DDataItemInfoList.Count; i++)
                    {
                        LSSDataItemInfo lssDataItemInfo = new LSSDataItemInfo();
                        // Every item is converted before the kind test, including items that the
                        // filter then discards.
                        lssDataItemInfo.CopyFromGUD2DDataItemInfo(gud2DDataItemInfoList[i]);
                        if (gud2DDataItemInfoList[i].DataKind == chromKind)
                        {
                            lssDataItemInfoList.Add(lssDataItemInfo);
                        }
                    }
                    returnValue = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetLSSDataItemInfo(chromKind)=>" + returnValue);
                // The public wrappers pass this same value to SetLastError again, so the recorded
                // last error is not changed by the second call.
                return _fileObj.SetLastError(returnValue);
            }
        }

        /// <summary>
        /// This class provides interface to get data from LCSolution file
        /// of D file format in order to keep api design consistent with another type of files(LCD,LCR,QGD,QFL).
        /// </summary>
        public partial class LSSCompoundResultsObject
        {
            /// <summary>
            /// Target of SetLastError for every result this class reports.
            /// </summary>
            private FileObject _fileObj;
            /// <summary>
            /// Supplies the data-processing object holding each detector's compound results and
            /// compound table.
            /// </summary>
            private DataObject _dataObj;

            internal LSSCompoundResultsObject(FileObject fileObj, DataObject dataObj)
            {
                _fileObj = fileObj;
                _dataObj = dataObj;
            }

            /// <summary>
            /// Maps each detector number to the number of rows in its compound-result table. For
            /// example, two detectors numbered 1 and 2 with 3 and 5 rows give {1: 3, 2: 5}.
            /// </summary>
            public IoModuleResult GetCompoundResultsCount(out Dictionary<short, short> countDic)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.GetCompoundCount()");

                countDic = null;
                // An invalid file returns E_FAIL with countDic still null.
                if ((_fileObj.GetStatus() & (uint)FileIoStatus.INVALID) != 0)
                {
                    return _fileObj.SetLastError(IoModuleResult.E_FAIL);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                LSSDataProcObject lSSDataProcObject = _dataObj.LSSData.GetDataProcObject();
                if (lSSDataProcObject != null)
                {
                    Dictionary<short, short> counts = new Dictionary<short, short>();
                    foreach (LSSDataProcObject.Detector det in lSSDataProcObject.Detectors)
                    {
                        // Dictionary.Add throws ArgumentException if two detectors share a number.
                        // Both the key and the count are narrowed to short.
                        counts.Add((short)det.No, (short)det.CompoundResults.Rows.Count);
                    }
                    // The dictionary is published to the caller only after every detector has been
                    // added.
                    countDic = counts;

                    result = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetCompoundResult()=>" + result);
                return _fileObj.SetLastError(result);
            }

            /// <summary>
            /// Returns a single compound result for the 1-based compId on detector detId. The
            /// result data comes from that detector's compound-result row, and the name comes from
            /// the same index in its compound table.
            /// </summary>
            public IoModuleResult GetCompoundResult(out LSSCompoundResults compResult, short detId, short compId)
            {
                IoModuleLogger.Verbose("Info:DataObject.LSS.GetCompoundResult(" + detId + compId + ")");

                // Created before any check, so compResult is never null, even when an error code
                // is returned.
                compResult = new LSSCompoundResults();

                // Zero and negative ids are rejected before the file status is checked, and this
                // return does not go through SetLastError.
                if (detId <= 0 || compId <= 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                if ((_fileObj.GetStatus() & (uint)FileIoStatus.INVALID) != 0)
                {
                    return _fileObj.SetLastError(IoModuleResult.E_FAIL);
                }

                IoModuleResult result = IoModuleResult.E_FAIL;

                LSSDataProcObject lSSDataProcObject = _dataObj.LSSData.GetDataProcObject();

                if (lSSDataProcObject != null)
                {
                    // compId is 1-based: compId 1 reads Rows[0], compId 3 reads Rows[2]. A compId
                    // past the row count, or a detId with no detector, is rejected here.
                    var detector = lSSDataProcObject.GetDetector(detId);
                    if (detector == null || compId > detector.CompoundResults.Rows.Count)
                    {
                        return _fileObj.SetLastError(IoModuleResult.E_INVALIDARG);
                    }
                    LSSCompoundResultTable.Row row = detector.CompoundResults.Rows[compId - 1];
                    LSSCompoundResultData data = new LSSCompoundResultData();
                    data.SetData(row);

                    // The name is read from the compound table at the same index as the result
                    // row, for example compId 2 reads CompoundTable.Rows[1].name.
                    LSSCompoundTable table = lSSDataProcObject.GetDetector(detId).CompoundTable;
                    data.Name = table.Rows[compId - 1].name;

                    // The output list always holds exactly one entry, in the list shape used for
                    // the other file types.
                    List<LSSCompoundResultData> list = new List<LSSCompoundResultData>();
                    list.Add(data);
                    compResult.CompoundResultList = list;

                    result = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose("Info:DataObject.LSS.GetCompoundResult()=>" + result);
                return _fileObj.SetLastError(result);
            }
        }
    }
}
