using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// Provides access to data contained within LabSolutions data files in .qgd format.
    /// </summary>
    public partial class DataObject : FileObject
    {
        /// <summary>
        /// Provides access to qualitative data.
        ///
        /// If your file is quantitative, use the QuantitativeObject instead.
        /// </summary>
        public partial class QualitativeObject
        {
            /// <summary>
            /// Provides access to GC-MS specific qualitative data.
            /// 
            /// To open a QualitativeMSObject, use the FileObject.GetQualSpectrumResults() method
            /// passing the QualitativeMSObject as the only parameter. 
            /// </summary>
            public partial class QualitativeMSObject
            {
                /// <summary>
                /// If peak picking was performed on the first scan event only, the results returned
                /// by this method will include peaks from that first scan event.
                ///
                /// If peak picking was performed on all scan events (as of LabSolutions GC-MS version 4.41),
                /// this method will return peaks from only the first scan event. This can be used to generate
                /// an SFC approximation of the GC-MS data that will be readable by standard 3D software.
                /// Be aware that this will remove significant amounts of data from the resulting file by not
                /// outputting anything other than results from the first event - if you need the other data,
                /// read the GC-MS data using the GetResultPeakData method and rewrite it using whichever
                /// data format you require.
                /// </summary>
                /// <param name="peakDataListUnfiltered">The complete peak data list, unfiltered for scan event.</param>
                /// <param name="filteredPeakList">If peak picking was performed on the first scan event only, the results returned
                /// by this method will include peaks from that first scan event.
                /// If peak picking was performed on all scan events (as of LabSolutions GC-MS version 4.41),
                /// this method will return peaks from only the first scan event.</param>
                /// <returns></returns>
                private IoModuleResult FilterPeaksForFirstScanEvent(List<MassPeakTable> peakDataListUnfiltered,
                    out List<MassPeakTable> filteredPeakList)
                {
                    // Stays null on every failure return, so callers must test the result before
                    // using the list.
                    filteredPeakList = null;

                    MassParametersObject massParametersObj = _dataObj.MS.Parameters;
                    if (massParametersObj == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }
                    IoModuleResult ret = massParametersObj.GetEventInfo(out List<MassEventInfo> massEventInfoList);
                    if (Tool.Failed(ret))
                    {
                        return ret;
                    }

                    filteredPeakList = new List<MassPeakTable>();

                    // The first event whose analysis mode counts as a scan event is the only one
                    // kept. Other scan events and non-scan events are dropped even if they hold
                    // peaks.
                    var firstScanEventInfo =
                        massEventInfoList.FirstOrDefault(x => Tool.IsScanEvent(x.AnalysisMode));
                    if (firstScanEventInfo == null)
                    {
                        // With no scan event at all this still returns S_OK, but with an empty
                        // list rather than null.
                        return IoModuleResult.S_OK;
                    }

                    // Peaks match on event number alone. Each kept row is added as row.Clone(), so
                    // the filtered list does not hold the same row objects as the unfiltered list.
                    foreach (var row in peakDataListUnfiltered.Where(x => firstScanEventInfo.Event == x.EventNo))
                    {
                        filteredPeakList.Add(row.Clone());
                    }

                    return IoModuleResult.S_OK;
                }

                /// <summary>
                /// Throw an exception if this method is being used with a MassType that is
                /// not a GC-MS qualitative result.
                /// </summary>
                private void CheckAndThrowExceptionIfUsedForNonLabSolutionsGCMSMassType()
                {
                    // Guards the QualitativeMSObject integration paths. Any mass type other than
                    // LabSolutions GC-MS must use the PeakDataObject methods instead.
                    MassType massType = _dataObj.GetMassType();
                    if (!Tool.IsLabSolutionsGCMS(massType))
                    {
                        throw new InvalidOperationException(
                            $"QualitativeMSObject.IntegrationChromatogram* methods must only be used for" +
                            $"LabSolutions GCMS data. For MassType {massType}, the equivalent MassDataObject.PeakDataObject" +
                            $"method must be used.");
                    }
                }
            }
        }

        /// <summary>
        /// MassDataObject is the base class for LCMSMSObject and GCMSObject.
        /// </summary>
        public partial class MassDataObject
        {
            /// <summary>
            /// MassParameters is an object that allows access to instrumental parameters and also provides
            /// raw data acquisition parameters.
            /// </summary>
            public MassParametersObject Parameters { get; internal set; }

            /// <summary>
            /// Allows access to mass spectra data recorded.
            /// </summary>
            public MassSpectrumMng Spectrum { get; internal set; }

            /// <summary>
            /// Allows to access past and current chromatogram data, including the original data points and profiles,
            /// which are used in the integration of peaks. Allows for the addition of custom chromatogram data
            /// that is calculated from the existing chromatogram data contained within the data file.
            /// </summary>
            public MassChromatogramMng Chromatogram { get; internal set; }

            /// <summary>
            /// Results of peak picking. Provides access to Internal Standard (IS), Surrogate Standard (SS), and
            /// Qualitative Standard (QS) values.
            /// </summary>
            public PeakDataObject PeakData { get; internal set; }

            /// <summary>
            /// Occasionally known as "Molecular Information", provides access to information for specific peaks.
            /// </summary>
            public IdentPeakTableObject IdentPeak { get; internal set; }

            /// <summary>
            /// Returns information about spectral library search results created by the LabSolutions
            /// Search.exe application or by API calls.
            /// </summary>
            public MassLibraryObject Library { get; internal set; }

            /// <summary>
            /// MassDataLoadFormat is an object that allows access to user defined LOD,LOQ, and QL thresholds.
            /// </summary>
            public Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject DataLoadFormat { get; internal set; }

            /// <summary>
            /// Internal so only this library creates the object. The properties stay null until
            /// OnLoadData runs with a file.
            /// </summary>
            internal MassDataObject()
            {
            }


            internal void OnLoadData(FileObject fileObj)
            {
                // A null file leaves every property as it was, so loading with null does not reset
                // a previously loaded state.
                if (fileObj != null)
                {
                    Spectrum = new MassSpectrumMng(fileObj);
                    Chromatogram = new MassChromatogramMng(fileObj);
                    // GetLssStgObject is keyed by the full type name, and the result is cast
                    // directly to the expected type.
                    Parameters = (MassParametersObject) fileObj.GetLssStgObject(typeof(MassParametersObject).ToString());
                    PeakData = new PeakDataObject(fileObj);
                    IdentPeak = new IdentPeakTableObject(fileObj);
                    Library = new MassLibraryObject(fileObj);
                    var massDataProcObj =
                        (MassDataProcObject) fileObj.GetLssStgObject(typeof(MassDataProcObject).ToString());
                    // This must run after Chromatogram is assigned above, because the processing
                    // object is linked to this exact manager instance.
                    massDataProcObj.ConnectChromatogramMng(Chromatogram);
                    try
                    {
                        // DataLoadFormat keeps its previous value, null on first load, when the
                        // file has no such object.
                        DataLoadFormat = (Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject)fileObj.GetLssStgObject(typeof(MassDataLoadFormatObject).ToString());
                    }
                    catch (Exception)
                    {
                        // Do nothing, this exception is expected if no MassDataLoadFormatObject exists in the data file
                    }
                }
            }

            internal void OnCloseData()
            {
                Spectrum = null;
                Chromatogram = null;
                Parameters = null;
                PeakData = null;
                IdentPeak = null;
                Library = null;
                DataLoadFormat = null;
            }

            /// <summary>
            /// Provides access to peak data, also known as integration results, labeled as "Result Peak Data"
            /// within LabSolutions software.
            ///
            /// To get a PeakDataObject, use the DataObject.Mass.PeakData property.
            /// 
            /// </summary>
            public partial class PeakDataObject
            {
                /// <summary>
                /// Status bit tested against GetStatus(). While it is set, the quantitative read
                /// and clear methods below return E_FAIL without touching the processing object.
                /// </summary>
                private const uint QuCloseStatus = 2u;

                /// <summary>
                /// Time program command codes written into the processing parameters. Calvetix uses
                /// the Auto, SL, SP and EP codes, and the other algorithms use AutoIPreC, MP, SPC
                /// and EPC.
                /// </summary>
                private const ushort TimeProgCodeAuto = 1321;
                private const ushort TimeProgCodeSL = 1320;
                private const ushort TimeProgCodeSP = 1330;
                private const ushort TimeProgCodeEP = 1331;
                private const ushort TimeProgCodeAutoIPreC = 1814;
                private const ushort TimeProgCodeMP = 1795;
                private const ushort TimeProgCodeSPC = 1797;
                private const ushort TimeProgCodeEPC = 1798;

                private FileObject _fileObj;

                public PeakDataObject(FileObject fileObj)
                {
                    _fileObj = fileObj;
                }
                #region GetIdPeak

                /// <summary>
                /// Returns the area percent, area, height, retention index, retention time, hill numbers and identification
                /// threshold values of compound(specified by EventNo:Hardware).<br/>
                /// These values of the result can be updated and are not the data changed by the calculation of peaks.<br/>
                /// Arrange according to peak number.<br/>
                /// These data may not be the same as the results of the report creation when integration results are changed by manual integration.<br/>
                ///</summary>
                /// @retval E_FAIL failed
                /// @retval E_INVALIDARG Bad argument.
                ///
                public IoModuleResult GetIDPeakData(out List<MassPeakTable> peakDataList, short compId)
                {
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetIDPeakData({compId})");
                    peakDataList = null;
                    IoModuleResult ret = IoModuleResult.E_FAIL;
                    // When the status bit is set, the method skips all work and returns E_FAIL
                    // with the list left null.
                    if ((_fileObj.GetStatus() & QuCloseStatus) == 0)
                    {
                        var massDataProcObj =
                            (MassDataProcObject)_fileObj.GetLssStgObject(
                                typeof(MassDataProcObject).ToString());
                        if (massDataProcObj != null)
                        {
                            // The trailing 0 selects the default reference ion entry for this
                            // compound.
                            ret = massDataProcObj.GetPeakDataFromCompTblRef(out peakDataList, compId, 0);
                        }

                        // Raw peak values are converted to heights before return, so callers never
                        // see the stored offset form.
                        PeakOffsetToHeight(peakDataList);
                    }
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetIDPeakData()=>{ret}");

                    // Records the result as the file's last error as well as returning it.
                    return _fileObj.SetLastError(ret);
                }

                /// <summary>
                /// Clears the Quantitative peak pick results for the given compound, allowing the peak to be
                /// integrated again by an automatic peak pick algorithm.
                /// </summary>
                /// @retval E_FAIL failed
                /// @retval E_INVALIDARG(定量処理されてない)	Quantitative processing is not done
                /// @retval E_INVALIDARG(値の読み込みに失敗)	Value read failed
                public IoModuleResult ClearIDPeakData(short compId)
                {
                    IoModuleLogger.Verbose($"Info:DataObject.MS.ClearIDPeakData({compId})");
                    var ret = IoModuleResult.S_OK;
                    //処理モードがモードCloseは実行させないようにする
                    if ((_fileObj.GetStatus() & QuCloseStatus) != 0)
                    {
                        return _fileObj.SetLastError(IoModuleResult.E_FAIL);
                    }
                    var massDataProcObj =
                        (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                    if (massDataProcObj != null)
                    {
                        List<short> idNos = new List<short>();
                        // A compId of -1 means every compound, numbered 1 through
                        // GetCompoundMax(). If the maximum is 0 or less, an empty list is passed
                        // to the clear call.
                        if (-1 == compId)
                        {
                            short compCount = massDataProcObj.GetCompoundMax();
                            for (short cnt = 1; cnt <= compCount; cnt++)
                            {
                                idNos.Add(cnt);
                            }
                        }
                        else
                        {
                            idNos.Add(compId);
                        }

                        // Clearing only removes stored pick results. Automatic peak picking can
                        // then run again for these compounds.
                        ret = massDataProcObj.ClearQuantPeakPickResults(idNos);
                    }
                    IoModuleLogger.Verbose($"Info:DataObject.MS.ClearIDPeakData()=>{ret}");

                    return _fileObj.SetLastError(ret);
                }

                /// <summary>
                /// Acquires the number of peaks detected with all peak numbers.
                /// </summary>
                public IoModuleResult GetIDPeakNumber(out short peakNumber, short compId)
                {
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetIDPeakNumber({compId})");
                    peakNumber = 0;
                    IoModuleResult ret = IoModuleResult.E_FAIL;
                    // The peak number stays 0 when the file is closed for quantitative work or
                    // when no row matches compId.
                    if ((_fileObj.GetStatus() & QuCloseStatus) == 0)
                    {
                        List<MassPeakTable> peakDataList = null;
                        var massDataProcObj =
                            (MassDataProcObject)_fileObj.GetLssStgObject(
                                typeof(MassDataProcObject).ToString());
                        if (massDataProcObj != null)
                        {
                            ret = massDataProcObj.GetPeakDataFromCompTbl(out peakDataList, compId, 0);
                        }

                        if (peakDataList != null)
                        {
                            for (short cnt = 0; cnt < peakDataList.Count; cnt++)
                            {
                                if (compId == peakDataList[cnt].IdNo)
                                {
                                    peakNumber = ++cnt;
                                    break;
                                }
                            }

                            peakDataList = null;
                        }
                    }
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetIDPeakNumber()=>{ret}");

                    return _fileObj.SetLastError(ret);
                }
                #endregion
                #region GetRefIonPeakData

                /// <summary>
                /// Gets the LabSolutions peak results for a specific reference ion of a specific compound.
                ///
                /// In LabSolutions, it is possible to have one segment, with multiple events someone in that duration,
                /// each with independent sets of reference ions. This method provides access to that
                /// multi-dimensional data.
                /// </summary>
                /// <param name="peakDataList">Peaks detected.</param>
                /// <param name="compId">Compound Event Number.</param>
                /// <param name="refIonNo">Reference ion number (index within possibly multiple reference ions, not m/z).</param>
                /// <returns>Peaks detected.</returns>
                public IoModuleResult GetRefIonPeakData(out List<MassPeakTable> peakDataList,
                    short compId, short refIonNo)
                {
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetRefIonPeakData({compId},{refIonNo})");
                    peakDataList = null;
                    IoModuleResult ret = IoModuleResult.E_FAIL;
                    if ((_fileObj.GetStatus() & QuCloseStatus) == 0)
                    {
                        var massDataProcObj = (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                        if (massDataProcObj != null)
                        {
                            ret = massDataProcObj.GetPeakDataFromCompTbl(out peakDataList, compId, refIonNo);
                        }

                        PeakOffsetToHeight(peakDataList);
                    }
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetRefIonPeakData()=>{ret}");

                    return _fileObj.SetLastError(ret);
                }

                /// <summary>
                /// Gets the peak data for a specific reference peak, this peak is confirmed.
                ///
                /// In LabSolutions, it is possible to have one segment, with multiple events someone in that duration,
                /// each with independent sets of reference ions. This method provides access to that
                /// multi-dimensional data.
                /// </summary>
                /// <param name="peakData">Peaks detected.</param>
                /// <param name="compId">Compound Event Number.</param>
                /// <param name="refIonNo">Reference ion number (index within possibly multiple reference ions, not m/z).
                /// A value of 1-5 unlike other use case which has 0-5.5
                /// </param>
                /// <param name="bProfile">Setting this to true, or false, when getting ref ion specific data, allows
                /// getting data that is the same as APIs rather than LabSolutions application
                /// </param>
                /// <returns>Peaks detected.</returns>
                /// @retval E_FAIL failed
                /// @retval E_INVALIDARG Bad argument.
                public IoModuleResult GetIdentRefIonPeakData(out MassPeakTable peakData, short compId,
                    short refIonNo, bool bProfile = true)
                {
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetIdentRefIonPeakData({compId},{refIonNo})");
                    IoModuleResult ret = IoModuleResult.E_FAIL;
                    peakData = null;
                    // Only reference ions 1 to 5 are accepted here, so 0 and negative values give
                    // E_INVALIDARG. Other reference ion methods also accept 0.
                    if (0 >= refIonNo || refIonNo > 5)
                    {
                        ret = IoModuleResult.E_INVALIDARG;
                        return ret;
                    }
                    MassDataProcObject massDataProcObj =
                        (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                    if (massDataProcObj != null)
                    {
                        // The identification lookup needs the sample info held by DataObject. Any
                        // other FileObject gives E_FAIL.
                        var dataObj = _fileObj as DataObject;
                        if (dataObj != null)
                            ret = massDataProcObj.GetIdentRefIonPeakData(out peakData, dataObj.SampleInfoRef, compId, refIonNo, bProfile);
                        else
                            ret = IoModuleResult.E_FAIL;
                        // Height conversion runs only when a peak was actually returned on
                        // success.
                        if (Tool.Succeeded(ret) && peakData != null)
                        {
                            PeakOffsetToHeight(peakData);
                        }
                    }
                    else
                    {
                        return IoModuleResult.E_FAIL;
                    }
                    // Unlike the methods above, this result is returned without being passed to
                    // SetLastError.
                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetIdentRefIonPeakData({ret})");
                    return ret;
                }
                #endregion
                #region GetPeakData

                /// <summary>
                /// Acquires the information of peak from MC result of all result peaks. Each peak data is arranged in integrated data order.
                /// If there are multiple peaks, the RT is sorted.
                /// There is no execution run flag.
                /// </summary>
                /// <param name="peakDataList">Peak information list.</param>
                /// <param name="transition">MC result of the peak that you want to acquire.</param>
                /// <returns>Returns the peak information of the given MCTable (if the MCTable number of all result peaks is not specified in the given data, s_FALSE).</returns>
                /// @retval E_FAIL Failed
                /// @retval E_INVALIDARG segment number or event(qualitative analysis)/MC number (quantitative analysis) is out of specified range
                /// @anchor MassDataObject_PeakDataObject_GetPeakData
                public IoModuleResult GetPeakData(out List<MassPeakTable> peakDataList,
                    MzTransition transition)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetPeakData()");
                    peakDataList = new List<MassPeakTable>();
                    IoModuleResult ret = IoModuleResult.S_OK;
                    // A value of -1 acts as a wildcard for segment or event. Any other value of
                    // zero or below is rejected before the file is touched, and the output list is
                    // then empty, not null.
                    if (((transition.Segment != -1) && (transition.Segment <= 0)) ||
                        ((transition.Event != -1) && (transition.Event <= 0)))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    if ((_fileObj.GetStatus() & QuCloseStatus) == 0)
                    {
                        var massDataProcObj =
                            (MassDataProcObject)_fileObj.GetLssStgObject(
                                typeof(MassDataProcObject).ToString());
                        if (massDataProcObj != null)
                        {
                            ret = massDataProcObj.GetMCPeakData(out peakDataList, transition);

                            // On failure the list is returned as the processing object left it,
                            // without height conversion or retention index.
                            if (Tool.Succeeded(ret) && peakDataList != null)
                            {
                                PeakOffsetToHeight(peakDataList);

                                foreach (var massPeakTable in peakDataList)
                                {
                                    // The retention index is computed from each peak's RT. The
                                    // first failure returns at once, so earlier peaks keep their
                                    // new RetIndex and later ones keep their old value.
                                    ret = massDataProcObj.GetCalculatedRetIndex(massPeakTable.Rt, out float retIndex);
                                    if (Tool.Failed(ret))
                                    {
                                        return ret;
                                    }

                                    massPeakTable.RetIndex = retIndex;
                                    // Resets ret so that a fully processed list ends with S_OK
                                    // rather than whatever the last index call returned.
                                    ret = IoModuleResult.S_OK;
                                }
                            }
                        }
                        else
                        {
                            ret = IoModuleResult.E_FAIL;
                        }
                    }
                    else
                    {
                        // A closed status returns without logging the result, unlike the other
                        // paths.
                        return IoModuleResult.E_FAIL;
                    }

                    IoModuleLogger.Verbose($"Info:DataObject.MS.GetPeakData({ret})");
                    return ret;
                }

                #endregion
                #region IntegrationChromatogram*

                /// <summary>
                /// Perform peak pick using the peak pick parameters in the given file with default (maximum efficiency)
                /// integration parameters.
                /// If you wish to change the default integration parameters, use one of the '_ManualLP', '_ManualHL',
                /// or '_ManualNewBL' methods in this class.
                /// </summary>
                /// <param name="mzTran"></param>
                /// <param name="peakDataList">Peak List.</param>
                /// <param name="bProfile">Set</param>
                /// <returns></returns>
                public IoModuleResult IntegrationChromatogram(MzTransition mzTran,
                    out List<MassPeakTable> peakDataList, bool bProfile = true)
                {
                    IoModuleResult ret = IoModuleResult.S_OK;
                    peakDataList = new List<MassPeakTable>();
                    // 0がありえるのでsegmentのチェックはなし
                    if ((mzTran.Event != -1) && (mzTran.Event <= 0))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    MassDataProcObject massDataProcObj =
                        (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                    if (massDataProcObj == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // The raw data object is fetched by its literal type name. Peak picking reads
                    // the chromatogram from it.
                    MassRawDataObject massRawDataObj =
                        (MassRawDataObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
                    if (massRawDataObj == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // Picking rewrites the stored results for this transition, and GetPeakData
                        // below then reads those fresh results back.
                        ret = massDataProcObj.PeakPick(massRawDataObj, mzTran, bProfile);
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // Going through GetPeakData also applies height conversion and retention
                        // index to the returned peaks.
                        ret = GetPeakData(out peakDataList, mzTran);
                    }

                    return ret;
                }

                /// <summary>
                /// Clear
                /// </summary>
                /// <param name="mzTran"></param>
                /// <returns></returns>
                public IoModuleResult IntegrationChromatogram_ClearCommands(
                    MzTransition mzTran)
                {
                    if (((mzTran.Segment != -1) && (mzTran.Segment <= 0)) ||
                        ((mzTran.Event != -1) && (mzTran.Event <= 0)))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                    MassDataProcObject massDataProcObj =
                        (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                    if (massDataProcObj == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    IoModuleResult ret;
                    // Removes the time program commands stored for this transition. The next
                    // IntegrationChromatogram call then runs with the file's plain pick
                    // parameters.
                    ret = massDataProcObj.DeleteTimeProgramForData(mzTran);

                    return ret;
                }

                /// <summary>
                /// Re-pick a specific peak with LP parameters.
                /// if passing -1 for either or both the start/end RT parameters, the detected/default value will be used.
                /// </summary>
                /// <param name="mzTran"></param>
                /// <param name="startPeakRT">Milliseconds</param>
                /// <param name="endPeakRT">Milliseconds</param>
                /// <param name="peakDataList"></param>
                /// <param name="bProfile"></param>
                /// <returns></returns>
                public IoModuleResult
                    IntegrationChromatogram_ManualLP(MzTransition mzTran, int startPeakRT, int endPeakRT,
                        out List<MassPeakTable> peakDataList, bool bProfile = true)
                {
                    // Public callers always get returnSinglePeak = true, meaning the time program
                    // is replaced rather than appended.
                    return IntegrationChromatogram_ManualLP(mzTran, startPeakRT, endPeakRT, out peakDataList, bProfile, true);
                }

                internal IoModuleResult
                    IntegrationChromatogram_ManualLP(MzTransition mzTran, int startPeakRT, int endPeakRT,
                        out List<MassPeakTable> peakDataList, bool bProfile, bool returnSinglePeak)
                {
                    IoModuleResult ret = IoModuleResult.S_OK;
                    peakDataList = new List<MassPeakTable>();
                    if (((mzTran.Segment != -1) && (mzTran.Segment <= 0)) ||
                        ((mzTran.Event != -1) && (mzTran.Event <= 0)))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    MassDataProcObject massDataProcObj =
                        (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                    if (massDataProcObj == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    List<TimeProg> timeProgs = new List<TimeProg>();
                    TimeProg timeProg0 = new TimeProg();
                    TimeProg timeProg1 = new TimeProg();
                    HakeiParam hakeiParam;
                    // The stored algorithm decides which command codes are written, so parameters
                    // must be read before any command is built.
                    ret = massDataProcObj.GetPeakPickParam(out hakeiParam, mzTran);
                    // The Calvetix path adds an Auto command at time 0 only when a single peak is
                    // wanted. It is added first so it precedes the manual command in the list.
                    if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.Calvetix)
                    {
                        if (returnSinglePeak)
                        {
                            timeProg0.Code = TimeProgCodeAuto;
                            timeProg0.Time = 0;
                            timeProg0.Data = 9999.9f;
                            timeProgs.Add(timeProg0);
                        }
                        // Time holds the start RT in milliseconds as given, while Data holds the
                        // end RT converted to minutes. For example, an endPeakRT of 90000 becomes
                        // 1.5.
                        timeProg1.Code = TimeProgCodeSL;
                        timeProg1.Time = startPeakRT;
                        timeProg1.Data = endPeakRT / 60000f;
                        timeProgs.Add(timeProg1);
                    }
                    else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
                             PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                    {
                        if (returnSinglePeak)
                        {
                            timeProg0.Code = TimeProgCodeAutoIPreC;
                            timeProg0.Time = 0;
                            timeProg0.Data = 0f;
                            timeProgs.Add(timeProg0);
                        }
                        timeProg1.Code = TimeProgCodeMP;
                        timeProg1.Time = startPeakRT;
                        timeProg1.Data = endPeakRT / 60000f;
                        timeProgs.Add(timeProg1);
                    }
                    else
                    {
                        // An unsupported algorithm writes no time program and performs no
                        // re-integration.
                        ret = IoModuleResult.E_FAIL;
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // SetTimeProgramForData replaces the existing commands for this
                        // transition. AddTimeProgramForData appends to them, which lets several
                        // manual peaks accumulate when returnSinglePeak is false.
                        if (returnSinglePeak)
                        {
                            ret = massDataProcObj.SetTimeProgramForData(timeProgs, mzTran, hakeiParam, true,
                                hakeiParam.PeakPickAlgorithm);
                        }
                        else
                        {
                            ret = massDataProcObj.AddTimeProgramForData(mzTran, hakeiParam, timeProgs,
                                hakeiParam.PeakPickAlgorithm);
                        }
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // Re-integration runs only after the commands are stored, because PeakPick
                        // reads them from the processing object. Its own result does not change
                        // the value returned here.
                        IntegrationChromatogram(mzTran, out peakDataList, bProfile);
                    }

                    return ret;
                }

                /// <summary>
                /// Re-pick a specific peak with HL parameters.
                /// if passing -1 for either or both the start/end RT parameters, the detected/default value will be used.
                /// </summary>
                /// <param name="mzTran"></param>
                /// <param name="startPeakRT"></param>
                /// <param name="endPeakRT"></param>
                /// <param name="intensity"></param>
                /// <param name="peakDataList"></param>
                /// <param name="bProfile"></param>
                /// <returns></returns>
                public IoModuleResult
                    IntegrationChromatogram_ManualHL(MzTransition mzTran, int startPeakRT, int endPeakRT, int intensity,
                        out List<MassPeakTable> peakDataList, bool bProfile = true)
                {
                    // Public callers always replace the time program, as with the LP variant.
                    return IntegrationChromatogram_ManualHL(mzTran, startPeakRT, endPeakRT, intensity, out peakDataList, bProfile, true);
                }
                internal IoModuleResult
                    IntegrationChromatogram_ManualHL(MzTransition mzTran, int startPeakRT, int endPeakRT, int intensity,
                        out List<MassPeakTable> peakDataList, bool bProfile, bool returnSinglePeak)
                {
                    IoModuleResult ret = IoModuleResult.S_OK;
                    peakDataList = new List<MassPeakTable>();
                    if (((mzTran.Segment != -1) && (mzTran.Segment <= 0)) ||
                        ((mzTran.Event != -1) && (mzTran.Event <= 0)))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    MassDataProcObject massDataProcObj =
                        (MassDataProcObject)_fileObj.GetLssStgObject(
                            typeof(MassDataProcObject).ToString());
                    if (massDataProcObj == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    List<TimeProg> timeProgs = new List<TimeProg>();
                    TimeProg timeProg0 = new TimeProg();
                    TimeProg timeProg1 = new TimeProg();
                    TimeProg timeProg2 = new TimeProg();
                    HakeiParam hakeiParam;
                    ret = massDataProcObj.GetPeakPickParam(out hakeiParam, mzTran);
                    if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.Calvetix)
                    {
                        if (returnSinglePeak)
                        {
                            timeProg0.Code = TimeProgCodeAuto;
                            timeProg0.Time = 0;
                            timeProg0.Data = 9999.9f;
                            timeProgs.Add(timeProg0);
                        }
                        // The SP and EP commands carry the same intensity, so both baseline ends
                        // are set to one level. Unlike the LP variant, both times stay in
                        // milliseconds.
                        timeProg1.Code = TimeProgCodeSP;
                        timeProg1.Time = startPeakRT;
                        timeProg1.Data = intensity;
                        timeProgs.Add(timeProg1);
                        timeProg2.Code = TimeProgCodeEP;
                        timeProg2.Time = endPeakRT;
                        timeProg2.Data = intensity;
                        timeProgs.Add(timeProg2);
                    }
                    else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
                             PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                    {
                        if (returnSinglePeak)
                        {
                            timeProg0.Code = TimeProgCodeAutoIPreC;
                            timeProg0.Time = 0;
                            timeProg0.Data = 0f;
                            timeProgs.Add(timeProg0);
                        }
                        // Same start and end pair as the Calvetix branch, using the SPC and EPC
                        // codes that these algorithms read.
                        timeProg1.Code = TimeProgCodeSPC;
                        timeProg1.Time = startPeakRT;
                        timeProg1.Data = intensity;
                        timeProgs.Add(timeProg1);
                        timeProg2.Code = TimeProgCodeEPC;
                        timeProg2.Time = endPeakRT;
                        timeProg2.Data = intensity;
                        timeProgs.Add(timeProg2);
                    }
                    else
                    {
                        // Any other algorithm fails here without changing the stored time program.
                        ret = IoModuleResult.E_FAIL;
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // Replace or append is chosen exactly as in the LP variant.
                        if (returnSinglePeak)
                        {
                            ret = massDataProcObj.SetTimeProgramForData(timeProgs, mzTran, hakeiParam, true,
                                hakeiParam.PeakPickAlgorithm);
                        }
                        else
                        {
                            ret = massDataProcObj.AddTimeProgramForData(mzTran, hakeiParam, timeProgs,
                                hakeiParam.PeakPickAlgorithm);
                        }
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // The peaks list reflects the new commands only when this call succeeds.
                        // Its result is not propagated.
                        IntegrationChromatogram(mzTran, out peakDataList, bProfile);
                    }

                    return ret;
                }

                /// <summary>
                /// Re-pick a specific peak with BL parameters.
                /// if passing -1 for either or all of the start/end RT or Intensity, the detected/default value will be used.
                /// </summary>
                /// <param name="mzTran"></param>
                /// <param name="startPeakRT"></param>
                /// <param name="endPeakRT"></param>
                /// <param name="startIntensity"></param>
                /// <param name="endIntensity"></param>
                /// <param name="peakDataList"></param>
                /// <param name="bProfile"></param>
                /// <returns></returns>
                public IoModuleResult
                IntegrationChromatogram_ManualNewBL(MzTransition mzTran, int startPeakRT, int endPeakRT, int startIntensity,
                        int endIntensity, out List<MassPeakTable> peakDataList, bool bProfile = true)
                {
                    // Delegates with returnSinglePeak = true, so existing commands for the
                    // transition are replaced.
                    return IntegrationChromatogram_ManualNewBL(mzTran, startPeakRT, endPeakRT, startIntensity, endIntensity, out peakDataList, bProfile, true);

                }

                #endregion
            }
        }
    }
}
