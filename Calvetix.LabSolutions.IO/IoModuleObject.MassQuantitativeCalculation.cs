/*
 * Runs mass quantitation over the parent's data collection: each data object is calculated,
 * calibration curves are rebuilt from the standard data, concentrations are computed, and
 * ReviseReferenceIonRatio runs last, with progress raised through CalculateEvent.
 * MassQuantitativeObject keeps only its parent IoModuleObject and reads the parent's _methodObj
 * and DataCollection. Each MassQuantitativeObject method except
 * PerformExtraCompoundResultCalculations returns E_FAIL when _methodObj is null. Otherwise those
 * methods store their outcome through _methodObj.SetLastError. Both curve builders adjust ave
 * times and calibration data points before they read the method's compound table. Several loops
 * skip data objects whose status has bit 2u set. QuantitativeObject adds two logging wrappers that
 * forward to MS.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.Linq;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject : IDisposable
    {
        public partial class QuantitativeObject
        {
            /// <summary>
            /// Logs the call, forwards compId and dataObjIndex to MS.GetCompoundResult, and hands
            /// back both its result and its out value. Nothing is checked here, so compResult is
            /// whatever that call sets.
            /// </summary>
            public Generic.IoModuleResult GetCompoundResult(out Generic.Param.MS.MassCompoundResults compResult, short compId, Int32 dataObjIndex)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.Quantitative.GetCompoundResult(" + compId + "," + dataObjIndex + ")");
                Generic.IoModuleResult result = this.MS.GetCompoundResult(out compResult, compId, dataObjIndex);
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.Quantitative.GetCompoundResult()=>" + result);

                return result;
            }

            /// <summary>
            /// Uses the same log, forward, log pattern. The argument order here is dataObjIndex
            /// then compId, the reverse of GetCompoundResult.
            /// </summary>
            public Generic.IoModuleResult ClearManualIntegrationCommand(int dataObjIndex, short compId)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.Quantitative.ClearManualIntegrationCommand(" + dataObjIndex + "," + compId + ")");
                Generic.IoModuleResult result = this.MS.ClearManualIntegrationCommand(dataObjIndex, compId);
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.Quantitative.ClearManualIntegrationCommand()=>" + result);

                return result;
            }
        }

        public partial class MassQuantitativeObject
        {
            /// <summary>
            /// Parent whose _methodObj and DataCollection every calculation reads; the constructor
            /// sets it.
            /// </summary>
            private IoModuleObject _parent;
            /// <summary>
            /// Raised once per visited data object in each loop that receives a
            /// CaluculateEventArgs. Handlers get the same args instance each time, with
            /// CompleteFileCount and possibly CalcType updated between calls.
            /// </summary>
            public event CaluculateEventHandler CalculateEvent;

            public MassQuantitativeObject(IoModuleObject parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// The caller's args object is passed on as is, so a handler that keeps a reference to
            /// it will see later counts and phase changes. With no subscribers, nothing is called.
            /// </summary>
            private void NotifyCalculateProgress(CaluculateEventArgs calcEventArgs)
            {
                if (CalculateEvent != null)
                {
                    CalculateEvent(this, calcEventArgs);
                }
            }

            /// <summary>
            /// Computes spectral data, performing peak picking and identification.
            /// </summary>
            /// <returns>The result of processing.</returns>
            public Generic.IoModuleResult CalculateAll()
            {
                // Public entry that always runs peak picking; the internal overload lets callers
                // skip it.
                return CalculateAll(false);
            }

            /// <summary>
            /// Computes spectral data, performing peak picking (if needed) and identification.
            /// </summary>
            /// <param name="skipPeakPick"></param>
            /// <returns>The result of processing.</returns>
            internal Generic.IoModuleResult CalculateAll(bool skipPeakPick)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateAll()");
                // Without a method object there is nowhere to record the overall result, so the
                // call fails before any data is touched.
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                // One args object is shared by all the phases. MakeCalibrationCurve and
                // QuantitateAllIDs switch CalcType, while AllFileCount stays the collection count
                // set here, so each phase counts from 1 up to that total again.
                CaluculateEventArgs calcEventArgs = new CaluculateEventArgs();
                calcEventArgs.CalcType = CaluculateEventArgs.CaluculateTypes.PeakPickAndIdentify;
                calcEventArgs.AllFileCount = _parent.DataCollection.Count;

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                // The loop stops at the first failing data object. With five files and a failure
                // at index 2, files 3 and 4 are never calculated and every later phase is skipped.
                for (int index = 0; index < _parent.DataCollection.Count && Generic.Tool.Succeeded(result); index++)
                {
                    Data.DataObject dataObj = _parent.DataCollection.GetAt(index);
                    // The first flag is always true here; only skipPeakPick comes from the caller.
                    result = dataObj.Quantitative.MS.CalculateData(true, skipPeakPick);
                    // Each data object keeps its own result, so callers can tell which file
                    // failed.
                    dataObj.SetLastError(result);
                    // The spectra cache is cleared after each file, whether or not CalculateData
                    // succeeded.
                    dataObj.IO.ClearSpectraCache();

                    // Progress is 1-based: after index 0, handlers see CompleteFileCount 1 of
                    // AllFileCount.
                    calcEventArgs.CompleteFileCount = index + 1;
                    NotifyCalculateProgress(calcEventArgs);
                }

                // Each later phase runs only if all earlier ones succeeded. Curves come from the
                // freshly identified standards, and concentrations use those curves, so this order
                // must be kept.
                if (Generic.Tool.Succeeded(result))
                {
                    // A compId of -1 makes MakeCalibrationCurve build curves for every compound in
                    // the compound table.
                    result = MakeCalibrationCurve(-1, calcEventArgs);
                }

                if (Generic.Tool.Succeeded(result))
                {
                    result = QuantitateAllIDs(calcEventArgs);
                }

                if (Generic.Tool.Succeeded(result))
                {
                    result = ReviseReferenceIonRatio();
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateAll()=>" + result);
                // The overall result is stored on the method object; per-data results were already
                // stored on each data object in the loop.
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Replaces the calibration file list of the method with the logical file paths of the valid standard data.
            /// </summary>
            /// <param name="fileNameToLogicalFilePathMapping">Mapping from data file name to logical file path.</param>
            /// <returns>The result of processing.</returns>
            public Generic.IoModuleResult ReplaceCalibFilePaths(Dictionary<string, string> fileNameToLogicalFilePathMapping)
            {
                // result is never changed after this, so the method reports S_OK once both guards
                // pass.
                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                // The calibration file list belongs to the method's MassDataProcObject; without
                // one there is nothing to set it on.
                MassDataProcObject calcMethodObj = (MassDataProcObject)_parent._methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                if (calcMethodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                // Keyed by level number. Each list collects the logical paths of the standards at
                // that level, in collection order.
                Dictionary<short, List<string>> calFileList = new Dictionary<short, List<string>>();
                for (int index = 0; index < _parent.DataCollection.Count; index++)
                {
                    Data.DataObject dataObj = _parent.DataCollection.GetAt(index);
                    // Only standards whose status lacks bit 2u are used, and levels of 0 or below
                    // are dropped next.
                    if ((2u & dataObj.IO.GetStatus()) == 0 && dataObj.SampleType == Generic.SampleTypeKind.Standard)
                    {
                        short levelNo = dataObj.LevelNo;
                        if (levelNo > 0)
                        {
                            List<String> dataPathList;
                            // The level entry is created before the file name is checked. A level
                            // whose standards are all missing from the mapping therefore still
                            // ends up with an empty list.
                            if (!calFileList.TryGetValue(levelNo, out dataPathList))
                            {
                                dataPathList = new List<string>();
                                calFileList[levelNo] = dataPathList;
                            }
                            // Only the file name part is matched, e.g. dir\std1.d gives std1.d.
                            // Two standards with the same file name in different folders therefore
                            // map to the same logical path.
                            var fileName = Path.GetFileName(dataObj.FileName);
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                // Files whose name is not in the mapping are left out without any
                                // error.
                                if (fileNameToLogicalFilePathMapping.ContainsKey(fileName))
                                {
                                    dataPathList.Add(fileNameToLogicalFilePathMapping[fileName]); 
                                }
                            }
                        }
                    }
                }

                // The finished dictionary is handed over in one call; levels with no qualifying
                // standard are absent from it.
                calcMethodObj.SetCalFileList(calFileList);
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.ReplaceCalibFilePaths()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Computes spectral data of the appointed compound, performing peak picking and identification.
            /// </summary>
            /// <param name="dataObjIndex">
            /// The index of the data file to process.
            /// </param>
            /// <param name="compId">
            /// Identifier of the compound to process.
            /// </param>
            /// <returns>The result of processing.</returns>
            internal Generic.IoModuleResult CalculateId(Int32 dataObjIndex, short compId)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateId(" + dataObjIndex + "," + compId + ")");
                // Fails early, before touching data, when no method object exists.
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                Data.DataObject dataObj = _parent.DataCollection.GetAt(dataObjIndex);
                // A missing data object, or one whose status has bit 2u set, is skipped and leaves
                // result at S_OK.
                if (dataObj != null && (2u & dataObj.IO.GetStatus()) == 0)
                {
                    // Only compId is identified here; the second flag is passed as true.
                    result = dataObj.Quantitative.MS.CalculateDataId(compId, true);
                    dataObj.IO.ClearSpectraCache();
                    // A standard with a level above 0 feeds the calibration curve, so this
                    // compound's curve is rebuilt from it first. The concentration step below then
                    // uses the updated curve.
                    if (Generic.SampleTypeKind.Standard == dataObj.SampleType && 0 < dataObj.LevelNo && Generic.Tool.Succeeded(result))
                    {
                        result = MakeCalibrationCurveId(dataObjIndex, compId);
                    }
                    if (Generic.Tool.Succeeded(result))
                    {
                        // CalculateConcData takes no compound id, unlike CalculateConcDataId used
                        // by QuantitateId.
                        result = dataObj.Quantitative.MS.CalculateConcData();
                    }
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateId()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Recalculates one data object in order: peak picking, identification, the standard's
            /// curve contribution, then concentrations. Each step runs only if the previous one
            /// succeeded, and a null data object leaves the result at S_OK.
            /// </summary>
            internal Generic.IoModuleResult CalculateAllId(Int32 dataObjIndex)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateAllId(" + dataObjIndex + ")");
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                Data.DataObject dataObj = _parent.DataCollection.GetAt(dataObjIndex);
                if (dataObj != null)
                {
                    // The same -1 compound value goes to peak picking, to identification and to
                    // MakeCalibrationCurveId below.
                    result = dataObj.Quantitative.MS.CalculatePeakPick(-1);
                    // The cache is cleared right after peak picking, before identification runs.
                    dataObj.IO.ClearSpectraCache();

                    if (Generic.Tool.Succeeded(result))
                    {
                        result = dataObj.Quantitative.MS.CalculateIdentify(-1, true);
                    }
                    // The curve and concentration steps also check result, so a peak-picking
                    // failure skips both.
                    if (Generic.SampleTypeKind.Standard == dataObj.SampleType && 0 < dataObj.LevelNo && Generic.Tool.Succeeded(result))
                    {
                        result = MakeCalibrationCurveId(dataObjIndex, -1);
                    }
                    if (Generic.Tool.Succeeded(result))
                    {
                        result = dataObj.Quantitative.MS.CalculateConcData();
                    }
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateAllId()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Computes spectral data of the appointed compound of all data, performing peak picking and identification.
            /// </summary>
            /// <param name="compId">
            /// Identifier of the compound to process.
            /// </param>
            /// <returns>The result of processing.</returns>
            internal Generic.IoModuleResult CalculateAllData(short compId)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateAllData(" + compId + ")");
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                // CalculateId runs in the loop's update clause, so the empty body still processes
                // every index once. With Count 3, it calls CalculateId(0), (1), (2), then stops at
                // index 3. If CalculateId(1) fails, index 2 is never processed.
                for (int index = 0; index < _parent.DataCollection.Count && Generic.Tool.Succeeded(result); result = CalculateId(index, compId), index++)
                {
                }

                // On success the last CalculateId result is logged; on failure it is the first
                // failing one.
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.CalculateAllData()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Computes the concentrations of all compounds of all valid data.
            /// </summary>
            /// <param name="calcEventArgs">
            /// Progress information to notify, or null.
            /// </param>
            /// <returns>The result of computation.</returns>
            internal Generic.IoModuleResult QuantitateAllIDs(CaluculateEventArgs calcEventArgs)
            {
                // Fails before any progress is raised when no method object exists.
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                // calcEventArgs is null when called outside CalculateAll; then no progress is
                // raised at all.
                if (calcEventArgs != null)
                {
                    calcEventArgs.CalcType = CaluculateEventArgs.CaluculateTypes.Quantitate;
                }

                // Every data object is visited even after a failure. Each failure stays on its
                // data object through SetLastError, and the method still reports S_OK.
                for (int index = 0; index < _parent.DataCollection.Count; index++)
                {
                    Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                    Data.DataObject dataObj = _parent.DataCollection.GetAt(index);
                    // Data objects whose status has bit 2u set keep their previous last error,
                    // because SetLastError is not called for them.
                    if ((2u & dataObj.IO.GetStatus()) == 0)
                    {
                        result = dataObj.Quantitative.MS.CalculateConcData();
                        dataObj.SetLastError(result);
                    }

                    // Progress is raised for skipped data too, so CompleteFileCount always ends at
                    // the collection count.
                    if (calcEventArgs != null)
                    {
                        calcEventArgs.CompleteFileCount = index + 1;
                        NotifyCalculateProgress(calcEventArgs);
                    }
                }

                return _parent._methodObj.SetLastError(Generic.IoModuleResult.S_OK);
            }

            /// <summary>
            /// Computes the concentration of the appointed compound of all valid data.
            /// </summary>
            /// <param name="calcEventArgs">
            /// Progress information to notify, or null.
            /// </param>
            /// <param name="compId">
            /// Identifier of the compound to process.
            /// </param>
            /// <returns>The result of processing.</returns>
            internal Generic.IoModuleResult QuantitateId(CaluculateEventArgs calcEventArgs, short compId)
            {
                // Walks the collection like QuantitateAllIDs, but computes only compId through
                // CalculateConcDataId. Per-data failures stay on the data objects, and the method
                // reports S_OK.
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                if (calcEventArgs != null)
                {
                    calcEventArgs.CalcType = CaluculateEventArgs.CaluculateTypes.Quantitate;
                }

                for (int index = 0; index < _parent.DataCollection.Count; index++)
                {
                    Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                    Data.DataObject dataObj = _parent.DataCollection.GetAt(index);
                    if ((2u & dataObj.IO.GetStatus()) == 0)
                    {
                        // Skipped data objects are not recalculated for this compound and keep
                        // their previous last error.
                        result = dataObj.Quantitative.MS.CalculateConcDataId(compId);
                        dataObj.SetLastError(result);
                    }

                    if (calcEventArgs != null)
                    {
                        calcEventArgs.CompleteFileCount = index + 1;
                        NotifyCalculateProgress(calcEventArgs);
                    }
                }

                return _parent._methodObj.SetLastError(Generic.IoModuleResult.S_OK);
            }

            /// <summary>
            /// Create the calibration curve based on the identification result.
            /// </summary>
            /// <param name="compId">
            /// Identifier of the compound to process.
            /// </param>
            /// <returns>The result of processing.</returns>
            public Generic.IoModuleResult MakeCalibrationCurve(short compId, CaluculateEventArgs calcEventArgs = null)
            {
                // The optional calcEventArgs lets CalculateAll pass its shared progress object;
                // other callers get no progress events.
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.MakeCalibrationCurve(" + compId + ")");
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                if (calcEventArgs != null)
                {
                    calcEventArgs.CalcType = CaluculateEventArgs.CaluculateTypes.MakeCalibrationCurve;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                // Ave times are adjusted and calibration data points re-synced first, because
                // dataObj.AveTime is passed into each curve build below.
                _parent.DataCollection.AdjustAveTimeForDataObj();
                AdjustCalibDataPointFromDataCollection();

                // Curves are built on the method's MassDataProcObject. If it is missing, nothing
                // is built and S_OK is returned.
                MassDataProcObject targetMethodObj = (MassDataProcObject)_parent._methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                if (targetMethodObj != null)
                {
                    List<MassCompoundTable> compList = null;
                    if (Generic.Tool.Succeeded(result))
                    {
                        // The compound table is read once and passed to every curve build below.
                        result = targetMethodObj.GetCompoundTable(out compList, 1, -1, true);
                    }

                    bool bChange = false;
                    // Stops at the first failing standard. Progress is raised for every visited
                    // data object, standard or not.
                    for (int index = 0; index < _parent.DataCollection.Count && Generic.Tool.Succeeded(result); index++)
                    {
                        Data.DataObject dataObj = _parent.DataCollection.GetAt(index);
                        if (dataObj.IsStandardData)
                        {
                            ///該当のサンプルが"Standard"だったら
                            bChange = true;
                            MassDataProcObject massMethodObj = (MassDataProcObject)dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                            if (massMethodObj != null)
                            {
                                // Each standard adds its own MassDataProcObject, file name, sample
                                // info, level and AveTime to the method's curve for compId.
                                result = targetMethodObj.MakeCalcurveForMethod(massMethodObj, dataObj.FileName, dataObj.SampleInfoRef, dataObj.LevelNo, dataObj.AveTime, compId, compList);
                            }
                            else
                            {
                                // A standard lacking a MassDataProcObject marks itself
                                // E_INVALIDARG. Because result takes that value, the loop and the
                                // branch below are skipped.
                                result = dataObj.SetLastError(Generic.IoModuleResult.E_INVALIDARG);
                            }
                        }

                        if (calcEventArgs != null)
                        {
                            calcEventArgs.CompleteFileCount = index + 1;
                            NotifyCalculateProgress(calcEventArgs);
                        }
                    }

                    // Runs only when the collection holds no standard data and the method is not
                    // GCMS. In that case curves are made from the method alone.
                    if (!bChange && MassType.GCMS != _parent._methodObj.GetMassType())
                    {
                        ///ここはLCとEventFlow
                        for (short index = 0; index < compList.Count && Generic.Tool.Succeeded(result); index++)
                        {
                            // Compound ids are 1-based positions in compList: compId -1 matches
                            // every entry, while compId 3 matches only compList[2].
                            if (-1 == compId || compId == (index + 1))
                            {
                                CalibCurve calibCurve = new CalibCurve();
                                targetMethodObj.GetCalCurve(calibCurve, compId);

                                // Only compounds whose Function is 7, 8 or 9 get a curve this way.
                                // The curve is built with no data object: null paths and sample
                                // info, level 0 and time 0.
                                if (7 == compList[index].Function || 8 == compList[index].Function || 9 == compList[index].Function)
                                {
                                    result = targetMethodObj.MakeCalcurveForMethod(null, null, null, 0, 0, (short)(index + 1), compList);
                                }
                            }
                        }
                    }
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.MakeCalibrationCurve()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Create the calibration curve based on the identification result.
            /// </summary>
            /// <param name="dataObjIndex">
            /// The index of the data file to process.
            /// </param>
            /// <param name="compId">
            /// Identifier of the compound to process.
            /// </param>
            /// <returns>The result of processing.</returns>
            public Generic.IoModuleResult MakeCalibrationCurveId(Int32 dataObjIndex, short compId)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.MakeCalibrationCurveId(" + dataObjIndex + "," + compId + ")");
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                // Uses the same preparation as MakeCalibrationCurve, so this single standard is
                // added with its current ave time.
                _parent.DataCollection.AdjustAveTimeForDataObj();
                AdjustCalibDataPointFromDataCollection();

                MassDataProcObject targetMethodObj = (MassDataProcObject)_parent._methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                if (targetMethodObj != null)
                {
                    List<MassCompoundTable> compList;
                    // If the chosen data object is not standard data, this lookup's result becomes
                    // the method's result.
                    result = targetMethodObj.GetCompoundTable(out compList, 1, -1, true);

                    Data.DataObject dataObj = _parent.DataCollection.GetAt(dataObjIndex);
                    // Only the data object at dataObjIndex contributes here; other standards are
                    // not revisited.
                    if (dataObj.IsStandardData)
                    {
                        ///該当のサンプルが"Standard"だったら
                        MassDataProcObject massMethodObj = (MassDataProcObject)dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                        if (massMethodObj != null)
                        {
                            // Unlike MakeCalibrationCurve, no progress is raised and no
                            // method-only curves are made when there is no standard.
                            result = targetMethodObj.MakeCalcurveForMethod(massMethodObj, dataObj.FileName, dataObj.SampleInfoRef, dataObj.LevelNo, dataObj.AveTime, compId, compList);
                        }
                        else
                        {
                            result = dataObj.SetLastError(Generic.IoModuleResult.E_INVALIDARG);
                        }
                    }
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.MakeCalibrationCurveId()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Enables or disables a specified calibration curve point, and recomputes the calibration curve.
            /// </summary>
            /// <param name="compId">
            /// Compound identifier.
            /// </param>
            /// <param name="levelNo">
            /// Calibration level number.
            /// </param>
            /// <param name="dataIndexNo">
            /// Index number that identifies the calibration data within this level and compound.
            /// </param>
            /// <param name="enable">
            /// true to enable the calibration point; false to disable it.
            /// </param>
            /// <returns>The result of processing.</returns>
            public Generic.IoModuleResult EnableCalibPoint(short compId, short levelNo, short dataIndexNo, bool enable)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.EnableCalibPoint(" + compId + "," + levelNo + "," + dataIndexNo + "," + enable + ")");
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;

                // If the method has no MassDataProcObject, the call changes nothing and reports
                // S_OK.
                MassDataProcObject targetMethodObj = (MassDataProcObject)_parent._methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                if (targetMethodObj != null)
                {
                    // The trailing true is passed on as is; the group variant below takes no such
                    // flag.
                    result = targetMethodObj.EnablePoints(compId, levelNo, dataIndexNo, enable, true);
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.EnableCalibPoint()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Enables or disables the generic/standard calibration curves, and recomputes the calibration curve.
            /// </summary>
            /// <param name="groupId">
            /// Generic/standard group identifier.
            /// </param>
            /// <param name="levelNo">
            /// Calibration level number.
            /// </param>
            /// <param name="dataIndexNo">
            /// Index number that identifies the calibration data within this level and compound.
            /// </param>
            /// <param name="enable">
            /// true to enable the calibration point; false to disable it.
            /// </param>
            /// <returns>The result of processing.</returns>
            public Generic.IoModuleResult EnableCalibPointGroup(short groupId, short levelNo, short dataIndexNo, bool enable)
            {
                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.EnableCalibPointGroup(" + groupId + "," + levelNo + "," + dataIndexNo + "," + enable + ")");
                if (_parent._methodObj == null)
                {
                    return Generic.IoModuleResult.E_FAIL;
                }

                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;

                // Same guard as EnableCalibPoint: without a MassDataProcObject nothing changes and
                // S_OK is returned.
                MassDataProcObject targetMethodObj = (MassDataProcObject)_parent._methodObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                if (targetMethodObj != null)
                {
                    // Points are addressed by group id instead of compound id; the rest mirrors
                    // EnableCalibPoint.
                    result = targetMethodObj.EnablePoints_Group(groupId, levelNo, dataIndexNo, enable);
                }

                Generic.IoModuleLogger.Verbose("Info:IoModuleObject.MS.EnableCalibPointGroup()=>" + result);
                return _parent._methodObj.SetLastError(result);
            }

            /// <summary>
            /// Performs some additional compound result calculations using the relevant part of quantitation parameters.
            /// </summary> 
            /// <param name="srcProcObj">Source quantitative processing object.</param>
            /// <param name="srcDataObj">Source data object.</param>
            /// <param name="quantParam">Quantitation parameters applicable for calculations.</param>
            /// <param name="compResult">Compound result structure to perform calculations in.</param>
            /// <param name="compId">Compound identifier.</param>
            /// <returns>The result of operation.</returns>
            internal Generic.IoModuleResult PerformExtraCompoundResultCalculations(MassDataProcObject srcProcObj, Data.DataObject srcDataObj, Generic.Param.QuantitationParam quantParam, MassCompoundResults compResult, short compId)
            {
                // Returns S_OK without touching compResult unless the data has a level above 0,
                // compResult exists and its IdError has bit 1 set.
                Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
                if (srcDataObj.LevelNo > 0 && compResult != null && 0 != (compResult.IdError & 1))
                {
                    // For a standard, the RSD population is the enabled calibration points of the
                    // same level for this compound, taken from the source processing object.
                    if (srcDataObj.SampleType == Generic.SampleTypeKind.Standard)
                    {
                        Dictionary<short, CalibPointInfo> sameLevelInfoDictionary;
                        // result reflects only this lookup. Failures in the per-point lookups
                        // below are stored on the data objects and do not change it.
                        result = srcProcObj.GetCalibPoint(out sameLevelInfoDictionary, compId);
                        CalibPointInfo sameLevelInfo;
                        // If GetCalibPoint fails or the level has no entry, RSDArea and RSDConc
                        // are left as they were.
                        if (Generic.Tool.Succeeded(result) && sameLevelInfoDictionary.TryGetValue(srcDataObj.LevelNo, out sameLevelInfo))
                        {
                            List<MassPeakTable> relevantStdIdResultTable = new List<MassPeakTable>();
                            foreach (var calibPoint in sameLevelInfo.CalibPointList)
                            {
                                if (calibPoint.Enable)
                                {
                                    // Calibration paths may end in backslashes, so they are
                                    // trimmed before the search: dir\std1\ is searched as
                                    // dir\std1, together with the method's file name.
                                    Data.DataObject dataObjFound = _parent.DataCollection.Search(calibPoint.DataPath.TrimEnd('\\'), _parent._methodObj.FileName);
                                    if (dataObjFound != null)
                                    {
                                        MassDataProcObject massProcObjFound = (MassDataProcObject)dataObjFound.GetLssStgObject(typeof(MassDataProcObject).FullName);
                                        if (massProcObjFound != null)
                                        {
                                            MassPeakTable tempPeakTableObj;
                                            // Points without a matching data object,
                                            // MassDataProcObject or successful identified result
                                            // are left out of the RSD.
                                            Generic.IoModuleResult tempResult = massProcObjFound.GetTargetIdentifiedResult(out tempPeakTableObj, compId);
                                            if (Generic.Tool.Succeeded(tempResult))
                                            {
                                                relevantStdIdResultTable.Add(tempPeakTableObj);
                                            }
                                            dataObjFound.SetLastError(tempResult);
                                        }
                                    }
                                }
                            }
                            // The RSD covers only the peaks gathered. With three enabled points of
                            // which two resolve, it uses two areas and two concentrations.
                            compResult.RSDArea = Generic.Tool.CalcRelativeStandardDiviation(relevantStdIdResultTable.Select(x => x.Area));
                            compResult.RSDConc = Generic.Tool.CalcRelativeStandardDiviation(relevantStdIdResultTable.Select(x => x.Conc));
                        }
                    }
                    else if (Generic.Tool.IsTypeControlKind(srcDataObj.SampleType))
                    {
                        // For control-type samples, the population is every data object in the
                        // collection with the same level and sample type whose status lacks bit
                        // 2u. This can include srcDataObj itself.
                        List<MassPeakTable> relevantControlIdResultTable = new List<MassPeakTable>();
                        foreach (Data.DataObject dataObj in _parent.DataCollection)
                        {
                            if (dataObj != null && 
                                (2u & dataObj.IO.GetStatus()) == 0 && 
                                srcDataObj.LevelNo == dataObj.LevelNo && srcDataObj.SampleType == dataObj.SampleType)
                            {
                                MassDataProcObject massProcObjFound = (MassDataProcObject)dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName);
                                if (massProcObjFound != null)
                                {
                                    MassPeakTable tempPeakTableObj;
                                    Generic.IoModuleResult tempResult = massProcObjFound.GetTargetIdentifiedResult(out tempPeakTableObj, compId);
                                    if (Generic.Tool.Succeeded(tempResult))
                                    {
                                        relevantControlIdResultTable.Add(tempPeakTableObj);
                                    }
                                    // As in the standard branch, a lookup failure is stored on
                                    // that data object and only drops it from the population.
                                    dataObj.SetLastError(tempResult);
                                }
                            }
                        }
                        // The same two RSD figures are filled as for standards, but from this
                        // population.
                        compResult.RSDArea = Generic.Tool.CalcRelativeStandardDiviation(relevantControlIdResultTable.Select(x => x.Area));
                        compResult.RSDConc = Generic.Tool.CalcRelativeStandardDiviation(relevantControlIdResultTable.Select(x => x.Conc));
                    }
                }
                // Sample types that are neither standard nor control kind leave compResult as it
                // was. The value returned is S_OK or the outcome of GetCalibPoint.
                return result;
            }
        }
    }
}
