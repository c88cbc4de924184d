using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// This class handles main function of each data object
    /// </summary>
    public partial class DataObject : FileObject, IDisposable
    {
        /// <summary>
        /// Handling of LSSCompoundResults object.
        /// </summary>
        public partial class LSSCompoundResultsObject
        {
            /// <summary>
            /// Returns compoundResult from id and parameterID.
            /// </summary>
            /// <param name="compResult">Compound results of the matching detector</param>
            /// <param name="parameterId">Identifies the detector by unit name or unit number</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult GetCompoundResultFromParameterID(out LSSCompoundResults compResult,
                ParameterId parameterId)
            {
                IoModuleLogger.Verbose(@"Info:DataObject.LSS.GetCompoundResult(" + parameterId + ")");

                // The out value is assigned before any check, so callers always get a non-null
                // object, even on E_INVALIDARG or E_FAIL.
                compResult = new LSSCompoundResults();
                if (parameterId == null)
                    return IoModuleResult.E_INVALIDARG;

                // If bit 2u of the file status is set, every read here fails. SetLastError records
                // the failure so it can be read back later, and the result is returned.
                if ((_fileObj.GetStatus() & 2u) > 0)
                {
                    return _fileObj.SetLastError(IoModuleResult.E_FAIL);
                }

                var ret = IoModuleResult.E_FAIL;

                var dataProc = _dataObj.LSSData.GetDataProcObject();
                if (dataProc != null)
                {
                    LSSDataProcObject.Detector detector = null;
                    // The unit name is compared with exact, case-sensitive string equality. Any
                    // other name, including a differently cased "pda", falls through to lookup by
                    // UnitNo.
                    if (parameterId.UnitName == "PDA")
                    {
                        detector = dataProc.GetDetector(DetectorNumber.PDA);
                    }
                    else
                    {
                        int id = parameterId.UnitNo;
                        detector = dataProc.GetDetector(id);
                    }

                    if (detector != null)
                    {
                        var rt = detector.CompoundResults; //LSSCompoundResultTable
                        var ct = detector.CompoundTable;   //LSSCompoundTable

                        var list = new List<LSSCompoundResultData>() { };
                        // Result rows and compound table rows are paired by index, so the compound
                        // table must hold at least id_max rows. Row i's name comes from compound
                        // table row i.
                        for (int i = 0; i < rt.id_max; i++)
                        {
                            var row = rt.Rows[i];
                            var r = new LSSCompoundResultData();
                            r.SetData(row);
                            r.Name = ct.Rows[i].name;
                            list.Add(r);
                        }

                        compResult.CompoundResultList = list;
                        compResult.Id_max = rt.id_max;
                        compResult.Peak_identify = rt.peak_identify;
                        compResult.Peak_quaitity = rt.peak_quaitity;
                        compResult.Tent_peaks = rt.tent_peaks;
                    }
                    // S_OK is returned even when no detector matches. In that case compResult
                    // stays the empty object created above, with no list and default counts.
                    ret = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose(@"Info:DataObject.LSS.GetCompoundResult()=>" + ret);
                return _fileObj.SetLastError(ret);
            }

            /// <summary>
            /// Get the number of PDA's Peak detection records.
            /// </summary>
            /// <param name="count">Compound result count</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult GetPDACompoundResultsCount(out short count)
            {
                IoModuleLogger.Verbose(@"Info:DataObject.LSS.GetCompoundCount()");
                count = 0;
                if ((_fileObj.GetStatus() & 2u) > 0)
                {
                    return _fileObj.SetLastError(IoModuleResult.E_FAIL);
                }

                var ret = IoModuleResult.E_FAIL;

                var dataProc = _dataObj.LSSData.GetDataProcObject();
                if (dataProc != null)
                {
                    // The PDA detector is looked up directly by its fixed number, whatever
                    // detector is selected elsewhere.
                    var rt = dataProc.GetDetector(DetectorNumber.PDA)?.CompoundResults; //LSSCompoundResultTable
                    // The row count is narrowed to short. A count above short.MaxValue, for
                    // example 40000, would wrap to a negative value.
                    count = (short)(rt?.Rows.Count ?? 0);
                    ret = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose(@"Info:DataObject.LSS.GetCompoundResult()=>" + ret);
                return _fileObj.SetLastError(ret);
            }

            /// <summary>
            /// Returns PDA compoundResult
            /// </summary>
            /// <param name="compResult">Compound result of the given compound</param>
            /// <param name="compId">PDA Compound ID</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult GetPDACompoundResult(out LSSCompoundResults compResult, short compId)
            {
                IoModuleLogger.Verbose(@"Info:DataObject.LSS.GetCompoundResult(" + compId + @")");

                compResult = new LSSCompoundResults();

                if ((_fileObj.GetStatus() & 2u) > 0)
                {
                    return _fileObj.SetLastError(IoModuleResult.E_FAIL);
                }

                var ret = IoModuleResult.E_FAIL;

                var dataProc = _dataObj.LSSData.GetDataProcObject();
                if (dataProc?.GetDetector(DetectorNumber.PDA) != null)
                {
                    var rt = dataProc.GetDetector(DetectorNumber.PDA).CompoundResults;
                    // compId is one-based: compId 1 reads row 0. Results and compound table rows
                    // are read at the same index.
                    var row = rt.Rows[compId - 1];
                    var r = new LSSCompoundResultData();
                    r.SetData(row); 
                    var ct = dataProc.GetDetector(DetectorNumber.PDA).CompoundTable;
                    r.Name = ct.Rows[compId - 1].name;
                    var list = new List<LSSCompoundResultData>();
                    list.Add(r);
                    compResult.CompoundResultList = list;
                    ret = IoModuleResult.S_OK;
                }

                IoModuleLogger.Verbose(@"Info:DataObject.LSS.GetCompoundResult()=>" + ret);
                return _fileObj.SetLastError(ret);
            }
        }

        /// <summary>
        /// Method for quantitative, read from LSS file
        /// </summary>
        public partial class LSSQuantitativeObject
        {
            private DataObject _dataObject;
            private LSSDataProcObject.Detector _selectedDataProcDetector;


            internal LSSQuantitativeObject(DataObject dataObject)
            {
                this._dataObject = dataObject;
            }

            /// <summary>
            /// Returned true if there was not error in LSS file.
            /// </summary>
            public bool IsSupportedData => (_dataObject.GetStatus() & 2u) == 0;

            /// <summary>
            /// The data processing object is looked up by its type's full name. The result is null
            /// when absent or of another type.
            /// </summary>
            public LSSDataProcObject GetDataProcObject() => _dataObject.GetLssStgObject(typeof(LSSDataProcObject).FullName) as LSSDataProcObject;


            private LSSRawDataObject GetRawDataObject()
            {
                if (_selectedDataProcDetector?.IsPDA == true)
                {
                    return _dataObject.GetLssStgObject(typeof(PDARawDataObject).FullName) as PDARawDataObject;
                }
                else
                {
                    // The LC/GC raw data object is returned through its base type so that both
                    // branches share one return type.
                    return _dataObject.GetLssStgObject(typeof(LCGCRawDataObject).FullName) as LSSRawDataObject;
                }
            }

            internal IoModuleResult ConnectDataProc(FileObject fileObject)
            {
                var ret = IoModuleResult.E_FAIL;

                var dataProc = GetDataProcObject();
                if (dataProc != null)
                {
                    // A null fileObject, or one without a data processing object, leaves the
                    // result at E_FAIL.
                    if (fileObject?.GetLssStgObject(typeof(LSSDataProcObject).FullName) is LSSDataProcObject resultDataProc)
                    {
                        ret = dataProc.ConnectDataProc(resultDataProc);
                    }
                }

                // The result is recorded as the last error on the owning data object, unlike the
                // selection methods, which only return it.
                return _dataObject.SetLastError(ret);
            }

            internal void DisconnectDataProc(bool copyParameter)
            {
                var data = GetDataProcObject();
                // Does nothing when there is no data processing object.
                data?.DisconnectDataProc(copyParameter);
            }


            /// <summary>
            /// Get the number of detectors.
            /// </summary>
            /// <returns>The number of detectors.</returns>
            public int GetDetectorCount()
            {
                var dataProc = this.GetDataProcObject();
                if (dataProc == null) return 0;

                // Count() enumerates the detector sequence on each call. Returns 0 when there is
                // no data processing object.
                return dataProc.Detectors.Count();
            }

            /// <summary>
            /// Selects the data processing detector with the given number.
            /// </summary>
            /// <param name="detectorNo">Detector number</param>
            /// <returns>S_OK if the detector exists and has processing settings</returns>
            public IoModuleResult SelectDataProcDetector(int detectorNo)
            {
                var ret = IoModuleResult.E_FAIL;
                // The selection is cleared first. If no detector has this number, it stays null,
                // and the next accessor falls back to the first detector.
                _selectedDataProcDetector = null;

                var dataProc = GetDataProcObject();
                if (dataProc != null)
                {
                    var detector = dataProc.Detectors.FirstOrDefault(item => item.No == detectorNo);
                    if (detector?.GetDetectorProc() != null)
                    {
                        ret = IoModuleResult.S_OK;
                    }
                    // A detector with this number is kept as selected even when it has no
                    // processing settings and E_FAIL is returned. Later calls then act on it.
                    _selectedDataProcDetector = detector;
                }

                return ret;
            }

            /// <summary>
            /// Get the number of channels of the selected detector.
            /// </summary>
            /// <returns>The number of channels.</returns>
            public int GetDetectorChannelCount()
            {
                InitializeSelectedDataProcDetector();

                var detector = _selectedDataProcDetector;
                if (detector == null) return 0;

                // Returns 0 when there is no selected detector and none can be defaulted.
                return detector.Channels.Count();
            }

            /// <summary>
            /// Runs peak picking on all channels of the selected detector.
            /// </summary>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult PeakPick()
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                // The raw data source depends on whether the selected detector is PDA, so it must
                // be fetched after the selection has been initialized.
                var rawData = GetRawDataObject();
                if (_selectedDataProcDetector != null && rawData != null)
                {
                    // Starting from S_OK means that a detector with no channels, or with only
                    // channels that have no method-side config, counts as success. Area and height
                    // percent still run in that case.
                    ret = IoModuleResult.S_OK;
                    foreach (var channel in _selectedDataProcDetector.Channels)
                    {
                        if (channel.GetChannelProc() == null)
                        {
                            IoModuleLogger.Information("No corresponding channel on the method side config. Skip peak pick.");
                            continue;
                        }

                        ret = channel.PeakPick(_dataObject.SampleInfo, rawData);
                        ret.IfFailedLogError("Failed to peak pick.");
                        // The first failing channel stops the loop. Later channels are not picked,
                        // and area and height percent are skipped.
                        if (!ret.Succeeded()) break;
                    }

                    if (ret.Succeeded())
                    {
                        // Area and height percent run once for the whole detector, only after
                        // every configured channel has been picked successfully.
                        ret = _selectedDataProcDetector.AreaHeightPercent(_dataObject.SampleInfo);
                        ret.IfFailedLogError("Failed to calculate AreaHeightPercent.");
                    }
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the quantitation parameters of the selected detector.
            /// </summary>
            public IoModuleResult GetQuantitationParam(out QuantitationParam quantitationParam)
            {
                var ret = IoModuleResult.E_FAIL;

                quantitationParam = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    // A clone is returned, so changes made by the caller do not alter the
                    // detector's parameters.
                    quantitationParam = _selectedDataProcDetector.QuantitationParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the quantitation parameters of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetQuantitationParam(QuantitationParam quantitationParam)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    // A clone is stored, so later changes to the caller's object do not reach the
                    // detector.
                    _selectedDataProcDetector.QuantitationParam = quantitationParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the compound table of the selected detector.
            /// </summary>
            public IoModuleResult GetCompoundTable(out LSSCompoundTable compoundTable)
            {
                var ret = IoModuleResult.E_FAIL;

                compoundTable = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    compoundTable = _selectedDataProcDetector.CompoundTable.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the compound table of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetCompoundTable(LSSCompoundTable compoundTable)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    _selectedDataProcDetector.CompoundTable = compoundTable.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the compound results of the selected detector.
            /// </summary>
            public IoModuleResult GetCompoundResults(out LSSCompoundResultTable compoundResults)
            {
                var ret = IoModuleResult.E_FAIL;

                compoundResults = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    compoundResults = _selectedDataProcDetector.CompoundResults.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the compound results of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetCompoundResults(LSSCompoundResultTable compoundResults)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    _selectedDataProcDetector.CompoundResults = compoundResults.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the grouping table parameters of the selected detector.
            /// </summary>
            public IoModuleResult GetGroupingTableParam(out LSSGroupingTableParam param)
            {
                var ret = IoModuleResult.E_FAIL;

                param = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    param = _selectedDataProcDetector.GroupingTableParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the grouping table parameters of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetGroupingTableParam(LSSGroupingTableParam param)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    // The parameter is stored as passed, without Clone, unlike the other setters
                    // here.
                    _selectedDataProcDetector.GroupingTableParam = param;
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the grouping result table of the selected detector.
            /// </summary>
            public IoModuleResult GetGroupingResultTable(out LSSGroupingResultTable param)
            {
                var ret = IoModuleResult.E_FAIL;

                param = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    param = _selectedDataProcDetector.GroupingResultTable.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the grouping result table of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetGroupingResultTable(LSSGroupingResultTable param)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    // The table is stored as passed, without Clone.
                    _selectedDataProcDetector.GroupingResultTable = param;
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the column performance parameters of the selected detector.
            /// </summary>
            public IoModuleResult GetColPerformParam(out ColPerfomParam colPerformParam)
            {
                var ret = IoModuleResult.E_FAIL;

                colPerformParam = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    colPerformParam = _selectedDataProcDetector.ColPerformParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the column performance parameters of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetColPerformParam(ColPerfomParam colPerformParam)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    _selectedDataProcDetector.ColPerformParam = colPerformParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the peak pick parameters of a channel of the selected detector.
            /// </summary>
            public IoModuleResult GetPeakPickParam(int detectorChannelNo, out HakeiParam hakeiParam)
            {
                var ret = IoModuleResult.E_FAIL;

                hakeiParam = null;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                if (channel != null)
                {
                    // Channel numbers are resolved by GetChannel. An unknown number gives E_FAIL
                    // and a null output.
                    hakeiParam = channel.HakeiParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the peak pick parameters of a channel of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetPeakPickParam(int detectorChannelNo, HakeiParam hakeiParam)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                if (channel != null)
                {
                    channel.HakeiParam = hakeiParam.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the peak pick time program of a channel of the selected detector.
            /// </summary>
            /// <param name="detectorChannelNo">Channel number</param>
            /// <param name="forData">Time program for data or for method</param>
            /// <param name="peakPickAlgorithm">Peak pick algorithm</param>
            /// <param name="timeProgList">Time program, or null if none</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult GetPeakPickTimeProg(int detectorChannelNo, bool forData,
                PeakPickAlgorithms peakPickAlgorithm, out TimeProgList timeProgList)
            {
                var ret = IoModuleResult.E_FAIL;

                timeProgList = null;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                if (channel != null)
                {
                    // A missing time program for this key gives a null list but still returns
                    // S_OK. Only a missing channel gives E_FAIL.
                    timeProgList = channel.GetTimeProgList(forData, peakPickAlgorithm)?.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the peak pick time program of a channel of the selected detector.
            /// </summary>
            /// <param name="detectorChannelNo">Channel number</param>
            /// <param name="forData">Must match the key of the time program</param>
            /// <param name="peakPickAlgorithm">Must match the key of the time program</param>
            /// <param name="timeProgList">Time program</param>
            /// <returns>IoModuleResult</returns>
            [Obsolete("Use another SetPeakPickTimeProg method.")]
            public IoModuleResult SetPeakPickTimeProg(int detectorChannelNo, bool forData,
                PeakPickAlgorithms peakPickAlgorithm, TimeProgList timeProgList)
            {
                var timeProgKey = timeProgList.TimeProgKey;
                // A key mismatch throws ArgumentException instead of returning an error code. The
                // key stored in timeProgList decides where the program goes.
                if (timeProgKey.ForData != forData || timeProgKey.PeakPickAlgorithm != peakPickAlgorithm)
                {
                    throw new System.ArgumentException();
                }

                return this.SetPeakPickTimeProg(detectorChannelNo, timeProgList);
            }

            /// <summary>
            /// Sets the peak pick time program of a channel of the selected detector.
            /// </summary>
            /// <param name="detectorChannelNo">Channel number</param>
            /// <param name="timeProgList">Time program</param>
            /// <returns>IoModuleResult</returns>
            public IoModuleResult SetPeakPickTimeProg(int detectorChannelNo, TimeProgList timeProgList)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                // The list is cloned before it is stored. If SetTimeProgList rejects it, the
                // method returns E_FAIL.
                if (channel != null && channel.SetTimeProgList(timeProgList.Clone()))
                {
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the peak table of a channel of the selected detector.
            /// </summary>
            public IoModuleResult GetLSSPeakTable(int detectorChannelNo, out LSSPeakTable lssPeakTable)
            {
                var ret = IoModuleResult.E_FAIL;

                lssPeakTable = null;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                if (channel != null)
                {
                    // A clone is returned, so the caller can modify the table without affecting
                    // the channel.
                    lssPeakTable = channel.LSSPeakTable.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the PDA peak table of a channel of the selected detector.
            /// </summary>
            public IoModuleResult GetPDAPeakTable(int detectorChannelNo, out PDAPeakTable pdaPeakTable)
            {
                var ret = IoModuleResult.E_FAIL;

                pdaPeakTable = null;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                if (channel != null)
                {
                    pdaPeakTable = channel.PDAPeakTable.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Gets a copy of the slice data table of a channel of the selected detector.
            /// </summary>
            public IoModuleResult GetSliceDataTable(int detectorChannelNo, out LSSSliceDataTable sliceDataTable)
            {
                var ret = IoModuleResult.E_FAIL;

                sliceDataTable = null;

                InitializeSelectedDataProcDetector();

                var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
                if (channel != null)
                {
                    sliceDataTable = channel.SliceDataTable.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Selects the first detector if none is selected yet.
            /// </summary>
            private void InitializeSelectedDataProcDetector()
            {
                // The first detector becomes the default only when nothing is selected. An empty
                // detector list leaves the selection null, and callers then return E_FAIL or 0.
                if (_selectedDataProcDetector == null)
                {
                    var dataProc = GetDataProcObject();
                    if (dataProc != null)
                    {
                        _selectedDataProcDetector = dataProc.Detectors.FirstOrDefault();
                    }
                }
            }


            /// <summary>
            /// Gets a copy of the calibration data file settings of the selected detector.
            /// </summary>
            public IoModuleResult GetCalDataFile(out LSSCalibDataFile param)
            {
                var ret = IoModuleResult.E_FAIL;

                param = null;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    param = _selectedDataProcDetector.CalibDataFile.Clone();
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }

            /// <summary>
            /// Sets the calibration data file settings of the selected detector.
            /// </summary>
            [Obsolete("Do not use.")]
            public IoModuleResult SetCalDataFile(LSSCalibDataFile param)
            {
                var ret = IoModuleResult.E_FAIL;

                InitializeSelectedDataProcDetector();
                if (_selectedDataProcDetector != null)
                {
                    // The settings are stored as passed, without Clone.
                    _selectedDataProcDetector.CalibDataFile = param;
                    ret = IoModuleResult.S_OK;
                }

                return ret;
            }
        }
    }
}
