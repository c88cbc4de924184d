/*
 * Fetches mass-spectrometry compound results for a data object and adjusts quantitation data
 * across the loaded data collection. The two result getters take the data object at an index and
 * the mass data-processing object stored in it. They read the results, then the quantitation
 * parameters, then run extra calculations, in that order. The other methods clear manual
 * integration, rebuild the calibration file list per level, and average reference ion ratios over
 * standard samples into the method's identification table. Each loop over the collection skips
 * data objects whose status has bit 2 set, which the inline comments mark as locked.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        public partial class MassQuantitativeObject
        {
            /// <summary>
            /// Gets a compound result.
            /// </summary>
            public Calvetix.LabSolutions.IO.Generic.IoModuleResult GetCompoundResult(out MassCompoundResults compResult, short compId, int dataObjIndex)
            {
                // Assigned first so the out value is defined even on the early E_INVALIDARG
                // return.
                compResult = null;

                bool isOutRangeErr = false;

                // GetAt may give null. The processing object is looked up by its full type name
                // and cast, and a missing data object or processing object both end in
                // E_INVALIDARG.
                DataObject pdat = _parent.DataCollection.GetAt(dataObjIndex);
                MassDataProc.MassDataProcObject massProc = null;
                if (pdat != null)
                {
                    massProc = (MassDataProc.MassDataProcObject)pdat.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                }
                if (null == massProc)
                {
                    return Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
                }

                IoModuleResult retCode = pdat.Quantitative.MS.GetCompoundResult(out compResult, compId, true);
                // The flag is kept because retCode is overwritten by the later steps. The
                // out-of-range status is reported at the end only if the final code still
                // succeeded.
                if (IoModuleResult.S_OUTOFRANGEPEAKINDICES == retCode)
                {
                    isOutRangeErr = true;
                }
                IoModuleLogger.CheckErrorCode(retCode);

                QuantitationParam quantitationParam = null;
                // Each step runs only if the step before it succeeded, so the first failing code
                // is the one returned.
                if (Tool.Succeeded(retCode))
                {
                    retCode = massProc.GetQuantitativeParameters(out quantitationParam);
                }
                IoModuleLogger.CheckErrorCode(retCode);

                if (Tool.Succeeded(retCode))
                {
                    retCode = PerformExtraCompoundResultCalculations(massProc, pdat, quantitationParam, compResult, compId);
                }
                IoModuleLogger.CheckErrorCode(retCode);

                if (Tool.Succeeded(retCode) && isOutRangeErr)
                {
                    return IoModuleResult.S_OUTOFRANGEPEAKINDICES;
                }
                return retCode;
            }


            /// <summary>
            /// Gets the array of the compound result data from more than one data object.
            /// </summary>
            public Calvetix.LabSolutions.IO.Generic.IoModuleResult GetCompoundResults(out List<MassCompoundResults> compResults, short compId, short num, int dataObjIndex)
            {
                // Assigned first so the out list is defined even on the early E_INVALIDARG return.
                compResults = null;

                DataObject pdat = _parent.DataCollection.GetAt(dataObjIndex);
                MassDataProc.MassDataProcObject massProc = null;
                if (pdat != null)
                {
                    massProc = (MassDataProc.MassDataProcObject)pdat.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                }
                if (null == massProc)
                {
                    return Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
                }

                bool isOutRangeErr = false;

                IoModuleResult retCode = pdat.Quantitative.MS.GetCompoundResults(out compResults, compId, num, true);
                if (IoModuleResult.S_OUTOFRANGEPEAKINDICES == retCode)
                {
                    isOutRangeErr = true;
                }
                IoModuleLogger.CheckErrorCode(retCode);

                QuantitationParam quantitationParam = null;
                if (Tool.Succeeded(retCode))
                {
                    retCode = massProc.GetQuantitativeParameters(out quantitationParam);
                }
                IoModuleLogger.CheckErrorCode(retCode);

                // This loop runs only when the earlier steps succeeded and a list came back. It
                // stops at the first item whose calculation fails, and that failure is returned.
                if (Tool.Succeeded(retCode) && null != compResults)
                {
                    // The compound id goes up by one for each result, so item k is processed with
                    // compId + k. For example, compId 5 with three results gives ids 5, 6 and 7.
                    short compID = compId;
                    foreach (var result in compResults)
                    {
                        retCode = PerformExtraCompoundResultCalculations(massProc, pdat, quantitationParam, result, compID);
                        if (Tool.Failed(retCode))
                        {
                            break;
                        }
                        compID++;
                    }
                }

                IoModuleLogger.CheckErrorCode(retCode);
                // As in GetCompoundResult, the remembered out-of-range status replaces a
                // successful final code.
                if (Tool.Succeeded(retCode) && isOutRangeErr)
                {
                    return IoModuleResult.S_OUTOFRANGEPEAKINDICES;
                }
                return retCode;
            }


            /// <summary>
            /// A dataObjIndex of -1 means every data object. A compId of -1 is accepted, as is any
            /// value from 1 to 4000. For example, 0 and 4001 both return E_INVALIDARG.
            /// </summary>
            internal IoModuleResult ClearManualIntegrationCommand(int dataObjIndex, short compId)
            {
                IoModuleResult ret = IoModuleResult.S_OK;

                // An empty collection returns E_FAIL before the arguments are checked, so even
                // valid arguments fail here.
                if (_parent.DataCollection.Count == 0)
                {
                    return IoModuleResult.E_FAIL;
                }
                if ((dataObjIndex < -1) || (dataObjIndex >= _parent.DataCollection.Count) ||
                    (compId < -1) || (0 == compId) || (4000 < compId))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                if (-1 == dataObjIndex)
                {
                    // The loop condition stops at the first failing data object. Locked objects
                    // are skipped without touching ret, so if all are locked the result is S_OK.
                    for (int dataObjIndex2 = 0; dataObjIndex2 < _parent.DataCollection.Count && Tool.Succeeded(ret); dataObjIndex2++)
                    {
                        DataObject pdat = _parent.DataCollection.GetAt(dataObjIndex2);
                        if (pdat != null && 0 == (pdat.IO.GetStatus() & 2)) // NOT LOCK
                        {
                            ret = pdat.Quantitative.MS.ClearManualIntegrationCommand(compId, -1);
                            // The result is also stored on the data object itself, whether or not
                            // it succeeded.
                            pdat.SetLastError(ret);
                        }
                    }
                }
                else
                {
                    DataObject data = _parent.DataCollection.GetAt(dataObjIndex);
                    if (data != null && 0 == (data.IO.GetStatus() & 2)) // NOT LOCK
                    {
                        ret = data.Quantitative.MS.ClearManualIntegrationCommand(compId, -1);
                        data.SetLastError(ret);
                    }
                }

                return ret;
            }

            /// <summary>
            /// Groups the file names of unlocked standard samples by level number and hands the map
            /// to the method's processing object. For example, standards a and b at level 1 and c
            /// at level 3 give {1: [a, b], 3: [c]}, with files in collection order. The map is
            /// passed even when it is empty.
            /// </summary>
            internal void AdjustCalibDataPointFromDataCollection()
            {
                if (null == _parent._methodObj)
                {
                    //  Data file software don't have method
                    return;
                }
                MassDataProcObject massProc = (MassDataProcObject)_parent._methodObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                if (null == massProc)
                {
                    return;
                }
                // Keyed by level number. Samples with a level of zero or below are left out.
                Dictionary<short, List<string>> existDatas = new Dictionary<short, List<string>>();
                for (int dataObjIndex = 0; dataObjIndex < this._parent.DataCollection.Count; dataObjIndex++)
                {
                    DataObject pdat = _parent.DataCollection.GetAt(dataObjIndex);
                    if ((0 != (2 & pdat.IO.GetStatus()))    // LOCK
                        || (SampleTypeKind.Standard != pdat.SampleType))
                    {
                        continue;
                    }
                    // Add,Update
                    short levelNo = pdat.LevelNo;
                    if (0 < levelNo) // if levelno is valid
                    {
                        List<string> dataFileList;
                        if (!existDatas.TryGetValue(levelNo, out dataFileList))
                        {
                            dataFileList = new List<string>();
                            existDatas[levelNo] = dataFileList;
                        }
                        dataFileList.Add(pdat.FileName);
                    }
                }
                massProc.SetCalFileList(existDatas);
            }


            /// <summary>
            /// Compensates all the reference ion ratio of target compounds by calculating their averages of the reference ion ratio.
            /// Calibration Curve Group table specification <23> s1. Ref.Ion Ratio = Average % 
            /// </summary>
            private IoModuleResult ReviseReferenceIonRatio()
            {
                IoModuleResult retCode = IoModuleResult.S_OK;
                MassDataProcObject massProc = (MassDataProcObject)_parent._methodObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                if (null == massProc)
                {
                    return IoModuleResult.S_OK;
                }

                QuantitationParam quantitationParam;
                retCode = massProc.GetQuantitativeParameters(out quantitationParam);
                IoModuleLogger.CheckErrorCode(retCode);
                if (Tool.Failed(retCode))
                {
                    return retCode;
                }

                if (2 != quantitationParam.IonratioReplaceMode)
                {
                    return IoModuleResult.S_OK;
                }

                // Compound ids come from RangeAtoB starting at 1, with the compound count as the
                // upper bound.
                short compNum = massProc.GetCompoundCount();
                foreach (short compID in new RangeAtoB(1, compNum))
                {
                    // A new set of accumulators is made for each compound, one slot per reference
                    // ion index. They start at zero.
                    _S_TOTAL[] totals = new _S_TOTAL[5];
                    // A failing fetch leaves retCode failed, and the condition then ends the scan
                    // of samples for this compound. Skips for unlocked or non-standard samples do
                    // not change retCode.
                    for (int dataObjIndex = 0; dataObjIndex < _parent.DataCollection.Count && Tool.Succeeded(retCode); dataObjIndex++)
                    {
                        DataObject pdat = _parent.DataCollection.GetAt(dataObjIndex);
                        if ((0 != (2 & pdat.IO.GetStatus()))	// LOCK
                            || (SampleTypeKind.Standard != pdat.SampleType))
                        {
                            continue;
                        }
                        MassCompoundResults pcompRes;
                        retCode = pdat.Quantitative.MS.GetCompoundResult(out pcompRes, compID, true);
                        // Bit 0 of IdError marks a found peak. Standards without a found peak add
                        // nothing to the averages.
                        if (!Tool.Succeeded(retCode) || (0 == (pcompRes.IdError & ((1 << 0)/*eID_PEAK_FOUND*/))))
                        {
                            continue;
                        }

                        List<RefIonResultTable> pRefIonTable;
                        retCode = pdat.Quantitative.MS.GetRefIonResult(out pRefIonTable, compID, true);
                        if (Tool.Succeeded(retCode))
                        {
                            for (int refIonIndex = 0; refIonIndex < pRefIonTable.Count; refIonIndex++)
                            {
                                // Ratios are summed as integers per ion index, together with how
                                // many samples contributed.
                                totals[refIonIndex].acrRi += pRefIonTable[refIonIndex].ActRi;
                                totals[refIonIndex].count++;
                            }
                        }
                    }

                    if (Tool.Succeeded(retCode))
                    {
                        List<MassIdentTable> pIdentPeakTable;
                        retCode = massProc.GetIdentPeakTable(out pIdentPeakTable, compID);
                        if (Tool.Succeeded(retCode))
                        {
                            bool hasStd = false;
                            for (int i = 0; i < pIdentPeakTable.Count; i++)
                            {
                                if (0 < totals[i].count)
                                {
                                    // Integer division truncates. For example, ratios 50, 51 and
                                    // 52 give 153 / 3 = 51, but 50 and 51 give 101 / 2 = 50. Slots
                                    // with no contributions keep their existing RInt.
                                    pIdentPeakTable[i].RInt = totals[i].acrRi / totals[i].count;
                                    hasStd = true;
                                }
                            }

                            // The table is written back only if at least one slot received an
                            // average.
                            if (hasStd)
                            {
                                retCode = massProc.SetReferenceIonTable(pIdentPeakTable, compID);
                            }
                        }
                    }
                    // The first failure ends processing of the remaining compounds, and that code
                    // is returned.
                    if (Tool.Failed(retCode))
                    {
                        break;
                    }
                }
                return retCode;
            }
            /// <summary>
            /// Accumulates, for one reference ion index, the sum of the actual ratios and the
            /// number of samples added.
            /// </summary>
            private struct _S_TOTAL
            {
                public int acrRi;
                public int count;
            };
        }
    }
}
