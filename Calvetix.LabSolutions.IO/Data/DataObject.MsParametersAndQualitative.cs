/*
 * Adds mass-spectrometry operations to DataObject's quantitative and qualitative views: reading QC
 * check, integration time program, custom parameter and tuning result data; recalculating found
 * mass (high) per compound; clearing chromatogram caches; linking data processors; deconvolution;
 * and chromatogram integration. Most quantitative methods follow one path. They refuse the call
 * when the file status has the READWRITE bit set, fetch a storage object from the owning
 * DataObject by its full type name through GetLssStgObject, and delegate to it. They then log the
 * outcome and pass it through SetLastError before returning it. The qualitative objects hold only
 * a reference to the same DataObject, so all state lives in that object and its storages. The
 * qualitative integration methods delegate to _dataObj.MS.PeakData and pass the peaks through
 * FilterPeaksForFirstScanEvent only when both segment and event are -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassDataProc;
using static Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject;
using CustomParam = Calvetix.LabSolutions.IO.Generic.Param.CustomParam;
using MassSpcProcessParam = Calvetix.LabSolutions.IO.Generic.Param.MS.MassSpcProcessParam;


namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject : Calvetix.LabSolutions.IO.Generic.FileObject, System.IDisposable
    {
        //--------------------------------------------------------------------
        // <summary>
        //     Provides methods to quantitative objects.
        // </summary>
        //--------------------------------------------------------------------
        public partial class QuantitativeObject
        {
            //--------------------------------------------------------------------
            // <summary>
            //     Provides methods to quantitative ms objects.
            // </summary>
            //--------------------------------------------------------------------
            public partial class QuantitativeMSObject
            {
                /// <summary>
                /// Returns the QC check parameters held by the mass data-processing storage. The
                /// out value is cleared first, so callers see null whenever the call is refused or
                /// the storage is missing. In the missing-storage case the result stays E_FAIL, and
                /// that code is recorded and returned.
                /// </summary>
                public IoModuleResult GetQCCheckParam( out QCCheckParam qcCheckParam )
                {
                    qcCheckParam = null;

                    // The status is tested as a bit mask, so any open mode that includes the
                    // READWRITE bit is refused whatever other flags are set; these getters only
                    // work on files opened for reading.
                    if ( ( _dataObj.GetStatus()  & (uint)STGM.READWRITE ) != 0 )
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError( IoModuleResult.E_FAIL );
                    }

                    IoModuleResult result = IoModuleResult.E_FAIL;
                    // GetLssStgObject is keyed by the full type name string, and its result is
                    // cast directly; the name and the cast type must name the same class, because
                    // a null result stays null but an object of another type makes the cast throw
                    // InvalidCastException.
                    MassDataProc.MassDataProcObject mdp = (MassDataProc.MassDataProcObject)_dataObj.GetLssStgObject( "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject" );
                    if (mdp != null)
                    {
                        result = mdp.GetQCCheckParam(out qcCheckParam);
                    }

                    IoModuleLogger.Verbose( "Info:DataObject.MS.GetQCCheckParam()=>" + result );

                    // The outcome goes through SetLastError so the owning DataObject records the
                    // same code the caller receives.
                    return _dataObj.SetLastError( result );

                }
                /// <summary>
                /// Reads four integration time program lists from the data-processing storage in
                /// one call, with arg2 passed through unchanged. All four outs start null, so a
                /// refused call or a missing storage leaves every list null rather than empty.
                /// </summary>
                public IoModuleResult GetTimeProgram(out List<TimeProgramForOutput> _integrationTimeProgList, out List<TimeProgramForOutput> _integrationTimeProgForDataList, out List<TimeProgramForOutput> _integrationTimeProgList2, out List<TimeProgramForOutput> _integrationTimeProgForDataList2, short arg2)
                {
                    _integrationTimeProgList = null;
                    _integrationTimeProgForDataList = null;
                    _integrationTimeProgList2 = null;
                    _integrationTimeProgForDataList2 = null;

                    if ((_dataObj.GetStatus() & (uint)STGM.READWRITE) != 0)
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult result = IoModuleResult.E_FAIL;
                    MassDataProc.MassDataProcObject mdp = (MassDataProc.MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (mdp != null)
                    {
                        // All four outs share one type, so they are matched to the storage's
                        // parameters purely by position; swapping two arguments would silently
                        // swap the returned lists.
                        result = mdp.GetIntegrationTimeProgram(out _integrationTimeProgList, out _integrationTimeProgForDataList, out _integrationTimeProgList2, out _integrationTimeProgForDataList2, arg2);
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetMethodCustomkParam()=>" + result);

                    return _dataObj.SetLastError(result);

                }

                /// <summary>
                /// Returns the method-level custom parameters from the data-processing storage,
                /// with the same read-only requirement and the same null-on-failure rule as the
                /// other getters.
                /// </summary>
                public IoModuleResult GetMethodCustomParam(out List<CustomParam> customParam)
                {
                    customParam = null;

                    if ((_dataObj.GetStatus() & (uint)STGM.READWRITE) != 0)
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult result = IoModuleResult.E_FAIL;
                    MassDataProc.MassDataProcObject mdp = (MassDataProc.MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (mdp != null)
                    {
                        result = mdp.GetMethodCustomParam(out customParam);
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetMethodCustomkParam()=>" + result);

                    return _dataObj.SetLastError(result);

                }
                /// <summary>
                /// Builds one list of custom parameters per batch line, each holding five entries
                /// copied from that line's parameter rows. type selects the storage: 0 reads
                /// LcmsBatchDataOriginal and 1 reads LcmsBatchData. Any other value returns
                /// E_INVALIDARG directly, without passing it through SetLastError.
                /// </summary>
                public IoModuleResult GetBatchCustomParam(out List<List<CustomParam>> customParamList, short type)
                {
                    IoModuleLogger.Verbose("Info:DataObject.BatchCustomParam");
                    // Unlike the other getters, the out list is created empty rather than null.
                    // Callers therefore get an empty list on every early return, and an empty list
                    // when a storage step fails.
                    customParamList = new List<List<CustomParam>>();

                    if ((_dataObj.GetStatus() & (uint)STGM.READWRITE) != 0)
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult result = IoModuleResult.E_FAIL;
                    if (0 == type)
                    {
                        // The batch storage is fetched by type name and cast; a null result skips
                        // all work and leaves result at E_FAIL.
                        LcmsBatchDataOriginal batchDataOriginal = (LcmsBatchDataOriginal)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.Batch.LcmsBatchDataOriginal");
                        if (batchDataOriginal != null)
                        {
                            // OpenStorage must succeed before LoadBatchData is called. A failure
                            // at either step leaves the outer list empty, and that step's code
                            // becomes the result.
                            result = batchDataOriginal.OpenStorage();
                            if (result == IoModuleResult.S_OK)
                            {
                                BatchData batchData;
                                result = batchDataOriginal.LoadBatchData(out batchData);
                                if (result == IoModuleResult.S_OK)
                                {
                                    // Each batch line adds exactly one inner list, so three batch
                                    // lines give three inner lists of five entries each, fifteen
                                    // CustomParam objects in all.
                                    for (int i = 0; i < batchData._batchLineNumber; i++)
                                    {
                                        List<CustomParam> customParamList2 = new List<CustomParam>();
                                        // The count of five is fixed, so each line's
                                        // parameter5Lines must hold at least five rows for the
                                        // indexing below to stay in range.
                                        for (int j = 0; j < 5; j++)
                                        {
                                            CustomParam sourceParam = new CustomParam();
                                            sourceParam.Title = batchData.BatchCustomParameterList[i].parameter5Lines[j].name;
                                            sourceParam.Formula = batchData.BatchCustomParameterList[i].parameter5Lines[j].Formula;
                                            // Constants are stored as text. Null or empty text
                                            // leaves the constant at its default. Otherwise
                                            // Double.Parse converts the text using the current
                                            // culture and throws on text it cannot read; for
                                            // example, "2.5" becomes 2.5 where the decimal
                                            // separator is a period.
                                            if(!string.IsNullOrEmpty(batchData.BatchCustomParameterList[i].parameter5Lines[j].A))
                                            {
                                                sourceParam.ConstantA = Double.Parse(batchData.BatchCustomParameterList[i].parameter5Lines[j].A);
                                            }
                                            if (!string.IsNullOrEmpty(batchData.BatchCustomParameterList[i].parameter5Lines[j].B))
                                            {
                                                sourceParam.ConstantB = Double.Parse(batchData.BatchCustomParameterList[i].parameter5Lines[j].B);
                                            }
                                            if (!string.IsNullOrEmpty(batchData.BatchCustomParameterList[i].parameter5Lines[j].C))
                                            {
                                                sourceParam.ConstantC = Double.Parse(batchData.BatchCustomParameterList[i].parameter5Lines[j].C);
                                            }
                                            customParamList2.Add(sourceParam);
                                        }
                                        customParamList.Add(customParamList2);
                                    }
                                }
                            }
                        }

                    }
                    else if (1 == type)
                    {
                        // Same lookup as the type 0 branch but for the LcmsBatchData storage; a
                        // null result again leaves result at E_FAIL.
                        LcmsBatchData batchDataOriginal = (LcmsBatchData)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.Batch.LcmsBatchData");
                        if (batchDataOriginal != null)
                        {
                            result = batchDataOriginal.OpenStorage();
                            if (result == IoModuleResult.S_OK)
                            {
                                BatchData batchData;
                                result = batchDataOriginal.LoadBatchData(out batchData);
                                if (result == IoModuleResult.S_OK)
                                {
                                    for (int i = 0; i < batchDataOriginal._batchLineNumber; i++)
                                    {
                                        List<CustomParam> customParamList2 = new List<CustomParam>();
                                        // This is the same five-row copy as the type 0 branch, so
                                        // a change to how one branch parses constants needs the
                                        // same change in the other.
                                        for (int j = 0; j < 5; j++)
                                        {
                                            CustomParam sourceParam = new CustomParam();
                                            sourceParam.Title = batchData.BatchCustomParameterList[i].parameter5Lines[j].name;
                                            sourceParam.Formula = batchData.BatchCustomParameterList[i].parameter5Lines[j].Formula;
                                            if (!string.IsNullOrEmpty(batchData.BatchCustomParameterList[i].parameter5Lines[j].A))
                                            {
                                                sourceParam.ConstantA = Double.Parse(batchData.BatchCustomParameterList[i].parameter5Lines[j].A);
                                            }
                                            if (!string.IsNullOrEmpty(batchData.BatchCustomParameterList[i].parameter5Lines[j].B))
                                            {
                                                sourceParam.ConstantB = Double.Parse(batchData.BatchCustomParameterList[i].parameter5Lines[j].B);
                                            }
                                            if (!string.IsNullOrEmpty(batchData.BatchCustomParameterList[i].parameter5Lines[j].C))
                                            {
                                                sourceParam.ConstantC = Double.Parse(batchData.BatchCustomParameterList[i].parameter5Lines[j].C);
                                            }
                                            customParamList2.Add(sourceParam);
                                        }
                                        customParamList.Add(customParamList2);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // This log line is reached only for types 0 and 1, since the invalid-type path
                    // returns earlier.
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetBatchCustomkParam()=>" + result);

                    return _dataObj.SetLastError(result);

                }

                /// <summary>
                /// Produces the LC-MS tuning results as XML text for one polarity. polarity must be
                /// 0 or 1; other values return E_INVALIDARG directly, without SetLastError. xmlInfo
                /// keeps its initial value whenever no XML is produced.
                /// </summary>
                public IoModuleResult GetLCMSTuningResults( out string xmlInfo, short polarity )
                {
                    xmlInfo = "";

                    if ((_dataObj.GetStatus() & (uint)STGM.READWRITE) != 0)
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    if ((polarity != 0) && (polarity != 1))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    IoModuleResult result = IoModuleResult.E_FAIL;

					// The instrument's device ID, read from the MS parameters, decides which
					// tuning storage class is fetched; each case pairs a DeviceIds value with the
					// storage bearing the same model number.
					DeviceIds deviceID = _dataObj.MS.Parameters.DeviceID;


                    // Every supported device follows the same three steps: open the tuning
                    // storage, load its results, then format XML. The outcome of
                    // LoadTLMTuningResults alone decides whether the formatting step runs.
                    switch (deviceID)
                    {
                        case DeviceIds.MSID_3030:
                            Generic.Param.MS.MSTuning.TLM3030TuningObject tuneInfo3030 = null;
                            tuneInfo3030 = (Generic.Param.MS.MSTuning.TLM3030TuningObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM3030TuningObject");
                            if (tuneInfo3030 != null)
                            {
                                result = tuneInfo3030.OpenStorage();
                                result = tuneInfo3030.LoadTLMTuningResults();
                                if (result == IoModuleResult.S_OK)
                                {
                                    // Only the validated polarity reaches SetXmlForm, so the
                                    // tuning object sees 0 or 1 and nothing else.
                                    result = tuneInfo3030.SetXmlForm(out xmlInfo, polarity);
                                }
                            }
                            break;
						case DeviceIds.MSID_8045:
							Generic.Param.MS.MSTuning.TLM8045TuningObject tuneInfo8045 = null;
							tuneInfo8045 = (Generic.Param.MS.MSTuning.TLM8045TuningObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM8045TuningObject");
							if (tuneInfo8045 != null)
							{
								result = tuneInfo8045.OpenStorage();
								result = tuneInfo8045.LoadTLMTuningResults();
                                if (result == IoModuleResult.S_OK)
								{
									result = tuneInfo8045.SetXmlForm(out xmlInfo, polarity);
								}
							}
							break;
						case DeviceIds.MSID_8050:
                            Generic.Param.MS.MSTuning.TLM8050TuningObject tuneInfo8050 = null;
                            tuneInfo8050 = (Generic.Param.MS.MSTuning.TLM8050TuningObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM8050TuningObject");
                            if (tuneInfo8050 != null)
                            {
                                result = tuneInfo8050.OpenStorage();
                                result = tuneInfo8050.LoadTLMTuningResults();
                                if (result == IoModuleResult.S_OK)
                                {
                                    result = tuneInfo8050.SetXmlForm(out xmlInfo, polarity);
                                }
                            }
                            break;
						case DeviceIds.MSID_8060:
							Generic.Param.MS.MSTuning.TLM8060TuningObject tuneInfo8060 = null;
							tuneInfo8060 = (Generic.Param.MS.MSTuning.TLM8060TuningObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning.TLM8060TuningObject");
							if (tuneInfo8060 != null)
							{
								result = tuneInfo8060.OpenStorage();
                                result = tuneInfo8060.LoadTLMTuningResults();
                                if (result == IoModuleResult.S_OK)
                                {
									result = tuneInfo8060.SetXmlForm(out xmlInfo, polarity);
								}
							}
							break;
						// A device ID with no case leaves result at E_FAIL and xmlInfo unchanged.
						default:
                            break;
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetTuningResults()=>" + result);

                    return _dataObj.SetLastError(result);


                }

                // Calculates found mass(high) from all IDs and sets the found mass(high) value into compound mass table.
                public IoModuleResult CalculateFoundMassHighForAllIDs()
                {
                    // E_FAIL is the starting result. When the global DisableMassErrorCalculation
                    // switch is on, the method returns it at once, before the open-mode check and
                    // without SetLastError.
                    IoModuleResult result = IoModuleResult.E_FAIL;
                    if (IoModuleObject.DisableMassErrorCalculation) { return result; }

                    //-------------------------
                    // Check the open mode
                    //-------------------------
                    if ((_dataObj.GetStatus() & (uint)STGM.READWRITE) != 0)
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }
                    // Delegating with -1, the all-compounds value, gives both entry points one
                    // shared code path; the switch and the open mode are checked again inside that
                    // call.
                    result = this.CalculateFoundMassHighForID(-1);
                    return _dataObj.SetLastError(result);
                }

                // Calculates found mass(high) for specified ID and sets the found mass(high) value into compound mass table.
                // Pass in -1 for compound ID if everything should be re-calculated
                public IoModuleResult CalculateFoundMassHighForID(short compoundId)
                {
                    // When the global switch is on, this returns E_FAIL immediately and records
                    // nothing on the DataObject.
                    IoModuleResult result = IoModuleResult.E_FAIL;
                    if (IoModuleObject.DisableMassErrorCalculation) { return result; }

                    //-------------------------
                    // Check the open mode
                    //-------------------------
                    if ((_dataObj.GetStatus() & (uint)STGM.READWRITE) != 0)
                    {
                        // The file is not opened as read only.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    MassDataProcObject procObject = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (procObject != null)
                    {
                        // Valid IDs are -1, or 1 through the compound count inclusive; 0 and all
                        // other negatives are rejected. With five compounds, ID 5 is processed,
                        // while ID 6 or ID 0 gets E_INVALIDARG.
                        if (compoundId == -1 || (compoundId <= procObject.GetCompoundCount() && compoundId > 0) )
                        {
                            List<MassCompoundTable> compoundList = new List<MassCompoundTable>();
                            // Either call fills compoundList, and every entry it holds is
                            // processed below, so the arguments chosen here decide which compounds
                            // get recalculated.
                            if (compoundId == -1)
                            {
                                result = procObject.GetCompoundTable(out compoundList, 1, -1, false);
                            }
                            else
                            {
                                result = procObject.GetCompoundTable(out compoundList, compoundId, 1, false);
                            }
                            // A failed fetch or a null list ends the method with the fetch result,
                            // before the raw data storage is looked up.
                            if (Tool.Failed(result) || compoundList == null) return _dataObj.SetLastError(result);

                            // If rawdata is not opened, data prcesser cannot generate peaks.
                            MassRawDataObject rawDataObject = (MassRawDataObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
                            
                            MassSpcProcessParam spcParam;
                            result = procObject.GetSpcProcessParam(out spcParam);
                            // Found mass is computed only when three conditions hold: the raw data
                            // storage exists, the spectrum process parameters are non-null, and
                            // fetching them succeeded. Otherwise the loop is skipped, and the
                            // method returns whatever GetSpcProcessParam returned.
                            if (rawDataObject != null && spcParam != null && Tool.Succeeded(result))
                            {
                                foreach (MassCompoundTable item in compoundList)
                                {
                                    // Each compound is processed by its IdNo, and the first
                                    // failure ends the method; compounds earlier in the list keep
                                    // the values already computed for them.
                                    result = procObject.GetFoundMassHigh(rawDataObject, spcParam, item.IdNo );
                                    if (Tool.Failed(result)) return _dataObj.SetLastError(result);
                                }
                            }
                        }
                        else
                        {
                            result = IoModuleResult.E_INVALIDARG;
                        }
                    }

                    // When the data-processing storage is missing, result is still E_FAIL here and
                    // is recorded as the last error.
                    return _dataObj.SetLastError(result);
                }

                //--------------------------------------------------------------------
                // <summary>
                //     Removes all chromatogram caches.
                // </summary>
                // <returns>
                //      The S_OK value is returned if this operation 
                //      finishes successfully. 
                // </returns>
                //--------------------------------------------------------------------
                public IoModuleResult ClearAllChromatogramCaches()
                {
                    IoModuleLogger.Verbose( "Info:DataObject.MS.ClearAllChromatogramCaches()" );

                    // result is set to S_OK and never changed, so this method always reports
                    // success, even when no data-processing storage exists and nothing is cleared.
                    // It also skips the open-mode check.
                    IoModuleResult result = IoModuleResult.S_OK;

                    // Data Processing Storage to LSS
                    MassDataProcObject mdp = (MassDataProcObject)_dataObj.GetLssStgObject( "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject" );
                    if (mdp != null)
                    {
                        mdp.ClearAllCompChromatogramCache();
                    }

                    IoModuleLogger.Verbose( "Info:DataObject.MS.ClearAllChromatogramCaches()=>" + result );

                    return _dataObj.SetLastError( result );
                }
            }
        }


        public partial class QualitativeObject
        {
            /// <summary>
            /// The owning DataObject; every storage lookup and every last-error record made by this
            /// object and its MS child goes through it.
            /// </summary>
            private DataObject _dataObj;
            /// <summary>
            /// Assigned once by the constructor; the internal setter keeps outside code from
            /// replacing it.
            /// </summary>
            public QualitativeMSObject MS { get; internal set; }
            //-----------------------------------------------------------------------
            // <summary>
            //      GC qualitative methods
            // </summary>
            // <param name="dataObj">
            //Specifies input dataObject
            // </param>
			//-----------------------------------------------------------------------
			internal QualitativeObject(DataObject dataObj)
            {
                _dataObj = dataObj;
               // The MS child receives the same DataObject reference, so both objects see the same
               // storages and the same last-error state.
               this.MS = new QualitativeMSObject(_dataObj);
            }

            //--------------------------------------------------------------------
            // <summary>
            //     Provides methods to qualitative ms objects.
            // </summary>
            //--------------------------------------------------------------------
            public partial class QualitativeMSObject
            {
                private DataObject _dataObj;

                internal QualitativeMSObject(DataObject dataObj)
                {
                    _dataObj = dataObj;
                }
                                // Connect qualitative object data prcesser with current qualitative object
                internal IoModuleResult ConnectDataProc(FileObject otherFileObj)
                {
                    // Links this file's data-processing storage to the one inside another file
                    // object. A null argument records and returns E_INVALIDARG, and a missing
                    // storage on either side leaves E_FAIL. DisconnectDataProc undoes the link.
                    IoModuleLogger.Verbose("Info:DataObject.Qualitative.MS.ConnectDataProc()");

                    if (otherFileObj == null)
                    {
                        return _dataObj.SetLastError(IoModuleResult.E_INVALIDARG);
                    }

                    IoModuleResult result = IoModuleResult.E_FAIL;

                    // Data Processing Storage to LSS
                    MassDataProcObject mdp = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (mdp != null)
                    {
                        // The other file's storage is fetched by the same type name, so both sides
                        // of the link are MassDataProcObject instances.
                        MassDataProcObject mdpOther = (MassDataProcObject)otherFileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                        if (mdpOther != null)
                        {
                            result = mdp.ConnectDataProc(mdpOther);
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.Qualitative.MS.ConnectDataProc()=>" + result);

                    return _dataObj.SetLastError(result);
                }

                // Disconnect 1 data prcesser with current qualitative object
                internal void DisconnectDataProc()
                {
                    // Undoes ConnectDataProc on this file's storage. It does nothing when the
                    // storage is missing and reports no result, so callers cannot tell whether a
                    // link was removed.
                    IoModuleLogger.Verbose("Info:DataObject.Qualitative.MS.DisconnectDataProc()");

                    // Data Processing Storage to LSS
                    MassDataProcObject mdp = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (mdp != null)
                    {
                        mdp.DisconnectDataProc();
                    }

                    IoModuleLogger.Verbose("Info:DataObject.Qualitative.MS.DisconnectDataProc()=>");

                    return;
                }


                // Performs deconvolution of the isotope peaks.
                public IoModuleResult Deconvolute(DeconvolutionParameters deconvParam, out List<DeconvolutedPeak> deconvPeakList)
                {
                    // Runs isotope deconvolution through the data-processing storage, passing the
                    // DataObject itself so the processor can reach its data. There is no open-mode
                    // check, and the result is returned without SetLastError. deconvPeakList stays
                    // null when the storage is missing.
                    deconvPeakList = null;

                    IoModuleResult result = IoModuleResult.E_FAIL;

                    // Get the data processor.

                    MassDataProcObject mdp = (MassDataProcObject)_dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                    if (mdp != null)
                    {
                        result = mdp.Deconvolute(_dataObj, deconvParam, out deconvPeakList);
                    }
                    return result;
                }
                public IoModuleResult IntegrationChromatogram(MzTransition mzTran, out List<MassPeakTable> peakDataList, bool bProfile = true)
                {
                    // The check runs before any peak data is touched, so whatever it enforces
                    // applies before integration starts.
                    CheckAndThrowExceptionIfUsedForNonLabSolutionsGCMSMassType();

                    // The integration itself is done by the PeakData object of the DataObject's MS
                    // view; this layer only decides whether to filter the peaks it returns.
                    IoModuleResult result = _dataObj.MS.PeakData.IntegrationChromatogram(mzTran, out List<MassPeakTable> originalData, bProfile);
                    // On failure, peakDataList is set to null and the integration code is returned
                    // unfiltered.
                    if (Tool.Failed(result)) { peakDataList = null; return result; }
                    // Filtering applies only when both Segment and Event are -1; for example,
                    // Segment -1 with Event 2 returns the integrated peaks unchanged.
                    if (mzTran.Segment == -1 && mzTran.Event == -1)
                    {
                        // The filter's own code replaces the integration result and is returned
                        // whether the filter succeeded or not.
                        result = this.FilterPeaksForFirstScanEvent(originalData, out peakDataList);
                        Tool.Failed(result);
                        return result;
                    }
                    else { peakDataList = originalData; }
                    return result;
                }
                // Integration Chromatogram - Manual - BL Lowest Point
                // Performs integration of peaks with Lowest Point baseline treatment, after peak selection has been done manually.
                internal IoModuleResult IntegrationChromatogram_ManualLP(MzTransition mzTran, int startPeakRT, int endPeakRT, out List<MassPeakTable> peakDataList, bool bProfile, bool returnSinglePeak)
                {
                    // Manual Lowest Point variant. The start and end retention times of the chosen
                    // peak, bProfile and returnSinglePeak are forwarded to PeakData unchanged.
                    // Failure handling and the first-scan-event filter match
                    // IntegrationChromatogram.
                    CheckAndThrowExceptionIfUsedForNonLabSolutionsGCMSMassType();

                    IoModuleResult result = _dataObj.MS.PeakData.IntegrationChromatogram_ManualLP(mzTran, startPeakRT, endPeakRT, out List<MassPeakTable> originalData, bProfile, returnSinglePeak);
                    if (Tool.Failed   (result)) { peakDataList = null; return  result; }
                    if (mzTran.Segment == -1 && mzTran.Event == -1)
                    {
                        result = this.FilterPeaksForFirstScanEvent(originalData, out peakDataList);
                        Tool.Failed(result);
                        return result; 
                    }
                    else { peakDataList = originalData; }
                    return result;


                }

                // Integration Chromatogram - Manual - BL Horizontal
                // Performs integration of peaks with Horizontal baseline treatment, after peak selection has been done manually.
                internal IoModuleResult IntegrationChromatogram_ManualHL(MzTransition mzTran, int startPeakRT, int endPeakRT, int intensity, out List<MassPeakTable> peakDataList, bool bProfile, bool returnSinglePeak)
                {
                    // Horizontal baseline variant. It forwards the intensity along with the
                    // retention-time bounds, and otherwise follows the same failure and filter
                    // flow as the other integration methods.
                    CheckAndThrowExceptionIfUsedForNonLabSolutionsGCMSMassType();

                    IoModuleResult result = _dataObj.MS.PeakData.IntegrationChromatogram_ManualHL(mzTran, startPeakRT, endPeakRT, intensity, out List<MassPeakTable> originalData, bProfile, returnSinglePeak);
                    if (Tool.Failed(result)) { peakDataList = null; return result; }
                    if (mzTran.Segment == -1 && mzTran.Event == -1)
                    {
                        result = this.FilterPeaksForFirstScanEvent(originalData, out peakDataList);
                        Tool.Failed(result);
                        return result;
                    }
                    else { peakDataList = originalData; }
                    return result;

                }

                // Integration Chromatogram - Manual - BL New Horizontal
                //Performs integration of peaks with New Horizontal baseline treatment, after peak selection has been done manually.
                internal IoModuleResult IntegrationChromatogram_ManualNewBL(MzTransition mzTran, int startPeakRT, int endPeakRT, int startIntensity, int endIntensity, out List<MassPeakTable> peakDataList, bool bProfile, bool returnSinglePeak)
                {
                    // New Horizontal baseline variant. It forwards separate start and end
                    // intensities with the retention-time bounds; the failure and filter handling
                    // is identical to the other variants.
                    CheckAndThrowExceptionIfUsedForNonLabSolutionsGCMSMassType();

                    IoModuleResult result = _dataObj.MS.PeakData.IntegrationChromatogram_ManualNewBL(mzTran, startPeakRT, endPeakRT, startIntensity, endIntensity, out List<MassPeakTable> originalData, bProfile, returnSinglePeak);
                    if (Tool.Failed(result)) { peakDataList = null; return result; }
                    if (mzTran.Segment == -1 && mzTran.Event == -1)
                    {
                        result = this.FilterPeaksForFirstScanEvent(originalData, out peakDataList);
                        Tool.Failed(result);
                        return result;
                    }
                    else { peakDataList = originalData; }
                    return result;

                }

                // Integration Chromatogram - Manual - BL Move
                //Performs integration of peaks with Move baseline treatment, after peak selection has been done manually.
                internal IoModuleResult IntegrationChromatogram_MoveBL(MzTransition mzTran, int beforePeakRT, int afterPeakRT, out List<MassPeakTable> peakDataList, bool bProfile, bool replaceTimeProgram)
                {
                    // Move baseline variant. It forwards the before-peak and after-peak retention
                    // times and replaceTimeProgram unchanged, and applies the same null-on-failure
                    // and first-scan-event filter rules.
                    CheckAndThrowExceptionIfUsedForNonLabSolutionsGCMSMassType();

                    IoModuleResult result = _dataObj.MS.PeakData.IntegrationChromatogram_MoveBL(mzTran, beforePeakRT, afterPeakRT, out List<MassPeakTable> originalData, bProfile, replaceTimeProgram);
                    if (Tool.Failed(result)) { peakDataList = null; return result; }
                    if (mzTran.Segment == -1 && mzTran.Event == -1)
                    {
                        result = this.FilterPeaksForFirstScanEvent(originalData, out peakDataList);
                        Tool.Failed(result);
                        return result;
                    }
                    else { peakDataList = originalData; }
                    return result;
                }
            }
        }
    }
}
