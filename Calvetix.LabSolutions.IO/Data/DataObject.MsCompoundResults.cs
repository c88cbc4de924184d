using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassRawData;
using TimeProg = Calvetix.LabSolutions.IO.MassDataProc.TimeProg;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        /// <summary>
        /// Properties and methods related to quantitative objects
        /// </summary>
        public partial class QuantitativeObject
        {
            public partial class QuantitativeMSObject
            {
                /// <summary>
                /// Cancels peak detection of compounds 
                /// </summary>
                /// <param name="compId"> Compound Id </param>
                /// <param name="bProfile"> Acquire profile or history information </param>
                public IoModuleResult ClearIdentifiedPeak(short compId, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearIdentifiedPeak(" + compId + ")");

                    // Initialization
                    IoModuleResult res = IoModuleResult.S_OK;

                    // Status bit value 2 marks a data object these MS operations refuse. Checking
                    // it first returns E_FAIL before any storage object is touched.
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Cancel the quantitative analysis
                        res = massDataProc.IdentifyID(null, compId, null, bProfile, null, 3u, false, null, null, false);
                        // Listeners are told only on success. If massDataProc is missing, res
                        // stays S_OK and nothing is notified.
                        if (Tool.Succeeded(res))
                        {
                            // Notify
                            _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.ClearIdentifiedPeakComplete, compId));
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearIdentifiedPeak()" + res);

                    return _dataObj.SetLastError(res);
                }

                /// <summary>
                /// Obtains compound quantitation results
                /// </summary>
                /// <param name="compResults">Compound quantitation results</param>
                /// <param name="compId"> Compound Id </param>
                /// <param name="num">Number of results to obtain </param>
                /// <param name="bProfile">Acquire profile or history information </param>
                public IoModuleResult GetCompoundResults(out List<MassCompoundResults> compResults, short compId, short num, bool bProfile = true)
                {
                    compResults = null;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult res = IoModuleResult.E_FAIL;
                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Obtain compound quantitation results
                        List<MassCompoundResults> tmpCompResults;
                        res = massDataProc.GetCompoundResults(out tmpCompResults, _dataObj.SampleInfoRef, compId, num, bProfile);
                        // On success with an empty or null list, compResults stays null, so
                        // callers must check for null even when the result succeeds.
                        if (Tool.Succeeded(res) && (tmpCompResults != null) && (tmpCompResults.Count > 0))
                        {
                            compResults = tmpCompResults;
                        }
                    }
                    // Return S_OUTOFRANGEPEAKINDICES as is, without setting it as the last error
                    return (res == IoModuleResult.S_OUTOFRANGEPEAKINDICES) ? res : _dataObj.SetLastError(res);
                }


                /// <summary>
                /// Obtains compound quantitation results
                /// </summary>
                /// <param name="compResult">Compound quantitation results</param>
                /// <param name="compId"> Compound ID </param>
                /// <param name="bProfile">Acquire profile or history information </param>
                public IoModuleResult GetCompoundResult(out MassCompoundResults compResult, short compId, bool bProfile = true)
                {
                    compResult = null;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult res = IoModuleResult.E_FAIL;
                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Obtain compound quantitation results
                        List<MassCompoundResults> tmpCompResults;
                        // Only the first result is requested. A count of 1 means compResult is
                        // either null or index 0.
                        res = massDataProc.GetCompoundResults(out tmpCompResults, _dataObj.SampleInfoRef, compId, 1, bProfile);
                        if (Tool.Succeeded(res) && (tmpCompResults != null) && (tmpCompResults.Count > 0))
                        {
                            compResult = tmpCompResults[0];
                        }

                    }

                    // This has the same rule as GetCompoundResults: S_OUTOFRANGEPEAKINDICES is not
                    // stored as the last error.
                    return (res == IoModuleResult.S_OUTOFRANGEPEAKINDICES) ? res : _dataObj.SetLastError(res);
                }

                /// <summary>
                /// Obtains hit data list acquired from library
                /// </summary>
                /// <param name="mlbHitList">list of hit data from the library</param>
                /// <param name="compId">compound ID</param>
                /// <param name="targetHitNo">index of the hit data selected by the operator</param>
                public IoModuleResult GetMlbHitList(out List<MassMlbSIList> mlbHitList, short compId, out short targetHitNo)
                {
                    // Unlike the other getters, this skips the status check and never sets the
                    // last error. It returns E_FAIL when the storage object is absent.
                    IoModuleResult result = IoModuleResult.E_FAIL;
                    mlbHitList = null;
                    targetHitNo = 0;

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        result = massDataProc.GetMsdbSpectrumHitList(out mlbHitList, compId, out targetHitNo);
                    }

                    return result;
                }

                /// <summary>
                /// Selects target hit data from library hit data-list
                /// </summary>
                /// <param name="mlbFilePath">hit data selected by operator</param>
                /// <param name="targetHitNo">index of the hit data selected by the operator</param>
                /// <param name="compId">compound ID</param>
                public IoModuleResult SelectMlbHitTargetNo(out string mlbFilePath, short targetHitNo, short compId)
                {
                    IoModuleResult result = IoModuleResult.E_FAIL;
                    // The path is empty rather than null when the storage object is missing.
                    mlbFilePath = string.Empty;

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        result = massDataProc.SelectMlbHitTargetNo(out mlbFilePath, targetHitNo, compId);
                    }

                    return result;
                }


                /// <summary>
                /// Acquire group quantitation results
                /// </summary>
                /// <param name="groupResult"> Group quantitation results </param>
                /// <param name="groupId"> Group Id </param>
                public IoModuleResult GetGroupingResult(out MassGroupResults groupResult, short groupId)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResult(" + groupId + ")");

                    groupResult = null;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult res = IoModuleResult.E_FAIL;
                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Acquire compound quantitation results
                        List<MassGroupResults> tmpGroupResults;
                        // The group ID is passed as the start index with a count of 1, so only one
                        // group comes back.
                        res = massDataProc.GetGroupingResults(out tmpGroupResults, groupId, 1);
                        if (Tool.Succeeded(res) && (tmpGroupResults != null) && (tmpGroupResults.Count > 0))
                        {
                            groupResult = tmpGroupResults[0];
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResult()" + res);

                    return _dataObj.SetLastError(res);
                }

                /// <summary>
                /// Obtains compound quantitation results
                /// </summary>
                /// <param name="groupResults">Group quantitation results</param>
                public IoModuleResult GetGroupingResults(out List<MassGroupResults> groupResults)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResults()");

                    // groupResults is never null on return; every failure path leaves an empty
                    // list.
                    groupResults = new List<MassGroupResults>();
                    IoModuleResult res = IoModuleResult.S_OK;

                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        IoModuleLogger.Error("Unsupported data object");
                        res = IoModuleResult.E_FAIL;
                        IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResult()" + res);

                        return _dataObj.SetLastError(res);
                    }

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc == null)
                    {
                        IoModuleLogger.Error("Failed to get MassDataProcObject");
                        res = IoModuleResult.E_FAIL;
                        IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResult()" + res);

                        return _dataObj.SetLastError(res);
                    }
                    // No groups is a normal outcome, so S_OK is returned with an empty list
                    // instead of querying.
                    if (massDataProc.GetGroupingResultsCount() <= 0)
                    {
                        // Done normally as there is no group result
                        IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResult()" + res);
                        return _dataObj.SetLastError(res);
                    }

                    // Acquire group quantitation results
                    res = massDataProc.GetGroupingResults(out groupResults, 1, -1);
                    if (!Tool.Succeeded(res) || (groupResults == null) || (groupResults.Count <= 0))
                    {
                        // A failed or empty fetch is replaced with an empty list, but res still
                        // carries the failure code.
                        groupResults = new List<MassGroupResults>();
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetGroupingResult()" + res);

                    return _dataObj.SetLastError(res);
                }

                /// <summary>
                /// Obtains number of defined groups
                /// </summary>
                /// <returns>Number of defined groups</returns>
                public short GetGroupingCount()
                {

                    // Refused objects and a missing storage object both report 0 groups, which
                    // cannot be told apart from no groups defined.
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return 0;
                    }

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        return massDataProc.GetGroupMax();
                    }

                    return 0;
                }

                /// <summary>
                /// Deletes all TSL programs performed for a target m / z
                /// </summary>
                /// <param name="compId">compound ID</param>
                /// <param name="refIonNo">quantitative lon number</param>
                public IoModuleResult ClearManualIntegrationCommand(short compId, short refIonNo)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearManualIntegrationCommand(" + compId + "," + refIonNo + ")");

                    IoModuleResult res = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Erase all TSL commands for the quantitation ion number specified in the specified compound ID
                        res = massDataProc.DeleteTimeProgramForData(compId, refIonNo, PeakPickAlgorithms.Auto);
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearManualIntegrationCommand()=>" + res);

                    return _dataObj.SetLastError(res);
                }

                /// <summary>
                /// Detects a peak within the specified RT range
                /// </summary>
                /// <param name="compId"> compound ID </param>
                /// <param name="refIonNo">  quantitative lon number </param>
                /// <param name="beforePeakRT">Start RT of range in which to detect the peak </param>
                /// <param name="afterPeakRT">End RT of range in which to detect the peak </param>
                /// <param name="bProfile">acquire profile or history information</param>
                public IoModuleResult MoveDetectionPoint(short compId, short refIonNo, int beforePeakRT, int afterPeakRT, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.MoveDetectionPoint(" + compId + "," + refIonNo + "," + beforePeakRT + "," + afterPeakRT + ")");

                    IoModuleResult res = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    MassDataProcObject massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Initialize TSL Program
                        List<TimeProg> prog = new List<TimeProg>();
                        TimeProg tsl1 = new TimeProg();

                        HakeiParam hakei;
                        // hakei is read per compound and passed to the add call, so the program is
                        // written with that compound's own parameters.
                        res = massDataProc.GetPeakPickParam(out hakei, compId);
                        if (!Tool.Succeeded(res))
                        {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // The program code depends on the peak pick algorithm read for this
                        // compound. A failed read returns E_FAIL instead of the underlying result.
                        if (hakei.PeakPickAlgorithm == default(PeakPickAlgorithms))
                        {
                            tsl1.Code = 1319;   // Code of TSL program specifying detection search range
                            tsl1.Time = beforePeakRT;
                            // End RT is stored in Data divided by 60000, so 120000 becomes 2.0.
                            // Start RT stays an integer in Time.
                            tsl1.Data = afterPeakRT / 60000.0f;
                            prog.Add(tsl1);
                        }
                        else if (PeakPickAlgorithms.iPreCFinder == hakei.PeakPickAlgorithm || PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakei.PeakPickAlgorithm))
                        {
                            tsl1.Code = 1792;   // Code of TSL program specifying detection search range
                            tsl1.Time = beforePeakRT;
                            tsl1.Data = afterPeakRT / 60000.0f;
                            prog.Add(tsl1);
                        }
                        else
                        {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // Detect a peak within the specified range
                        res = massDataProc.AddTimeProgramForDataForID(compId, refIonNo, hakei, prog, hakei.PeakPickAlgorithm);

                        if (Tool.Succeeded(res))
                        {
                            // Quantitation
                            res = PeakPickIdentifyProc(compId, bProfile);
                            // Notification needs both the added program and the rerun
                            // identification to succeed. A rerun failure leaves the added program
                            // in place.
                            if (Tool.Succeeded(res))
                            {
                                // Notify
                                _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.MoveDetectionPointComplete, compId));
                            }
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.MoveDetectionPoint()=>" + res);

                    return _dataObj.SetLastError(res);
                }

                public IoModuleResult ClearAndInsertPeakLP(short compId, short refIonNo, int startPeakRT, int endPeakRT, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakLP(" + compId + "," + refIonNo + "," + startPeakRT + "," + endPeakRT + ")");

                    IoModuleResult res = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    var massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Initialize TSL Program
                        List<TimeProg> prog = new List<TimeProg>();
                        TimeProg tsl1 = new TimeProg();
                        TimeProg tsl2 = new TimeProg();

                        HakeiParam hakei;
                        res = massDataProc.GetPeakPickParam(out hakei, compId);
                        if (!Tool.Succeeded(res))
                        {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // The default algorithm and the iPreCFinder/AI algorithms use different
                        // code sets for the same two instructions. Any other algorithm is rejected
                        // before anything is written, so the stored time program stays unchanged.
                        if (hakei.PeakPickAlgorithm == default(PeakPickAlgorithms))
                        {
                            // Peak disabled
                            tsl1.Code = 1321;    // Code of TSL program specifying peak disabled
                            // This entry always carries time 0 and a fixed data value; only its
                            // code differs per algorithm branch. Keep these pairs exactly as they
                            // are for each branch.
                            tsl1.Time = 0;
                            tsl1.Data = 9999.9f;
                            prog.Add(tsl1);

                            // Specify the detection search range of the peak start
                            tsl2.Code = 1320;   // Code of TSL program specifying detection search range of peak start
                            tsl2.Time = startPeakRT;
                            // Start RT goes into Time while end RT, divided by 60000, goes into
                            // Data as a float. For example, 90000 becomes 1.5. The two bounds are
                            // not checked for order.
                            tsl2.Data = endPeakRT / 60000.0f;
                            prog.Add(tsl2);
                        }
                        else if (PeakPickAlgorithms.iPreCFinder == hakei.PeakPickAlgorithm || PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakei.PeakPickAlgorithm))
                        {
                            // Peak disabled
                            tsl1.Code = 1814;    // Code of TSL program specifying peak disabled
                            tsl1.Time = 0;
                            tsl1.Data = 0.0f;
                            prog.Add(tsl1);

                            // Specify the detection search range of the peak start
                            tsl2.Code = 1795;   // Code of TSL program specifying detection search range of peak start
                            tsl2.Time = startPeakRT;
                            tsl2.Data = endPeakRT / 60000.0f;
                            prog.Add(tsl2);
                        }
                        else
                        {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // Delete auto-detected peaks and manual instructions
                        res = SetTimeProgramForDataForTargetRefIon(massDataProc, compId, refIonNo, hakei, prog, hakei.PeakPickAlgorithm);
                        if (Tool.Succeeded(res))
                        {
                            // Quantitation
                            res = PeakPickIdentifyProc(compId, bProfile);

                            if (Tool.Succeeded(res))
                            {
                                // Insert a peak
                                SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                                var rawDataObj = (MassRawDataObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
                                if (rawDataObj != null)
                                {
                                    // The peak is inserted at the integer midpoint of the
                                    // requested range, truncated toward zero. For example, 1000
                                    // and 1501 give 1250. If the sum exceeds int.MaxValue it wraps
                                    // unless the build checks arithmetic, so the midpoint would
                                    // then be negative.
                                    res = massDataProc.ManualIdentifyRT(sampleInfo, compId, (startPeakRT + endPeakRT) / 2, rawDataObj);
                                }
                                else
                                {
                                    // The raw data object is needed for the insert; without it the
                                    // whole call reports failure even though the time program was
                                    // already changed.
                                    res = IoModuleResult.E_FAIL;
                                }
                            }

                            // This is reached with the result of the identify step or the insert.
                            // The notification is sent only when every step succeeded.
                            if (Tool.Succeeded(res))
                            {
                                // Notify
                                _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.InsertPeakComplete, compId));
                            }
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakLP()=>" + res);

                    return _dataObj.SetLastError(res);
                }

                public IoModuleResult ClearAndInsertPeakH(short compId, short refIonNo, int startPeakRT, int endPeakRT, int intensity, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakH(" + compId + "," + refIonNo + "," + startPeakRT + "," + endPeakRT + "," + intensity + ")");

                    IoModuleResult res = IoModuleResult.S_OK;
                    if ((_dataObj.GetStatus() & 2u) != 0)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    var massDataProc = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (massDataProc != null)
                    {
                        // Initialize TSL Program
                        List<TimeProg> prog = new List<TimeProg>();
                        TimeProg tsl1 = new TimeProg();
                        TimeProg tsl2 = new TimeProg();
                        TimeProg tsl3 = new TimeProg();

                        HakeiParam hakei;
                        res = massDataProc.GetPeakPickParam(out hakei, compId);
                        if (!Tool.Succeeded(res))
                        {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // This uses the same disable-first layout as ClearAndInsertPeakLP,
                        // followed by a start and an end insert entry instead of a search range.
                        if (hakei.PeakPickAlgorithm == default(PeakPickAlgorithms))
                        {
                            // Peak disabled
                            tsl1.Code = 1321;    // Code of TSL program specifying peak disabled
                            tsl1.Time = 0;
                            tsl1.Data = 9999.9f;
                            prog.Add(tsl1);

                            // Specify the start/end RT and intensity of the peak to be inserted manually
                            tsl2.Code = 1330;   // Code that specifies the timing and intensity at which the peak start is inserted
                            tsl2.Time = startPeakRT;
                            // The intensity is converted from int to float. Values above 2^24 may
                            // lose precision.
                            tsl2.Data = intensity;
                            prog.Add(tsl2);
                            tsl3.Code = 1331;    // Code that specifies the timing and intensity at which the post peak of the peak is inserted
                            // Start and end are written as two separate entries with the same
                            // intensity. The start entry must precede the end entry in prog.
                            tsl3.Time = endPeakRT;
                            tsl3.Data = intensity;
                            prog.Add(tsl3);
                        }
                        else if (PeakPickAlgorithms.iPreCFinder == hakei.PeakPickAlgorithm || PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakei.PeakPickAlgorithm))
                        {
                            // Peak disabled
                            tsl1.Code = 1814;    // Code of TSL program specifying peak disabled
                            tsl1.Time = 0;
                            // For iPreCFinder and AI algorithms, the disable entry uses data 0
                            // instead of the fixed value used by the default algorithm.
                            tsl1.Data = 0.0f;
                            prog.Add(tsl1);

                            // Specify the start/end RT and intensity of the peak to be inserted manually
                            tsl2.Code = 1797;   // Code that specifies the timing and intensity at which the peak start is inserted
                            tsl2.Time = startPeakRT;
                            tsl2.Data = intensity;
                            prog.Add(tsl2);
                            tsl3.Code = 1798;    // Code that specifies the timing and intensity at which the post peak of the peak is inserted
                            tsl3.Time = endPeakRT;
                            tsl3.Data = intensity;
                            prog.Add(tsl3);
                        }
                        else
                        {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // Delete auto-detected peaks and manual instructions
                        res = SetTimeProgramForDataForTargetRefIon(massDataProc, compId, refIonNo, hakei, prog, hakei.PeakPickAlgorithm);
                        if (Tool.Succeeded(res))
                        {
                            // Quantitation
                            res = PeakPickIdentifyProc(compId, bProfile);

                            if (Tool.Succeeded(res))
                            {
                                // Insert a peak
                                SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                                var rawDataObj = (MassRawDataObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
                                if (rawDataObj != null)
                                {
                                    // This is an integer midpoint, so 1000 and 1501 give 1250, and
                                    // a sum above int.MaxValue wraps unless arithmetic is checked.
                                    res = massDataProc.ManualIdentifyRT(sampleInfo, compId, (startPeakRT + endPeakRT) / 2, rawDataObj);
                                }
                                else
                                {
                                    res = IoModuleResult.E_FAIL;
                                }
                            }

                            // The InsertPeakComplete event is sent only after the program change,
                            // the rerun and the insert all succeed.
                            if (Tool.Succeeded(res))
                            {
                                // Notify
                                _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.InsertPeakComplete, compId));
                            }
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakH()=>" + res);

                    return _dataObj.SetLastError(res);
                }
            }
        }
    }
}
