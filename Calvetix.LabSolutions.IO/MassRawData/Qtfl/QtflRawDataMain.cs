/*
 * Reads QTFL mass-spectrometry raw data by forwarding each request to a wrapper object that is
 * created at run time from a separately loaded library, handing it COM pointers to the file's
 * raw-data, tuning and load-format storages. Most methods follow one pattern: allocate an
 * unmanaged buffer, pass it as an out argument to a wrapper call, read or convert the returned
 * structure into a managed object, then release or free it. CreateWrapper must return S_OK before
 * any wrapper-backed method runs, because `_wrapper` stays null until then. Acquisition parameters
 * and the ionization type are loaded once and cached, and multi-m/z chromatograms are cached until
 * Dispose or ClearMICForMzListCash.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassRawData.Qtfl
{

    /// <summary>
    /// Owns a dynamically created wrapper and a chromatogram cache, both released in Dispose; the
    /// file object and storage passed to the constructor are only borrowed.
    /// </summary>
    internal class QtflRawDataMain : IDisposable
    {

        #region □■ Properties ■□
        private const string STGN_QTFLRAWDATA = "QTFL RawData";
        /// <summary>
        /// Cached ionization type, where None means not yet read; GetIonizationType fills it on
        /// first use.
        /// </summary>
        private Calvetix.LabSolutions.IO.Generic.IonizationType _ifKind = Calvetix.LabSolutions.IO.Generic.IonizationType.None;
        /// <summary>
        /// Name of the optional sub-storage opened in CreateWrapper, decompressed, and handed to
        /// the wrapper as its tuning storage.
        /// </summary>
        const string STGN_QTFLTUNINGDATA = "LCMSQTOF Tuning";
        /// <summary>
        /// Name of the optional sub-storage handed to the wrapper as its data-load-format storage;
        /// a missing storage is passed as IntPtr.Zero.
        /// </summary>
        const string STGN_MASSDATALOADFORMAT = "Mass Data Load Format";

        /// <summary>
        /// Inclusive bounds checked in GetPrecursorList when the filter comes from the filter
        /// setting: precursor band 0 to 1, skip-scan loops and group scans 0 to 50, and every
        /// precursor m/z value 0 to 40000.
        /// </summary>
        const double PRECURSOR_BAND_MIN = 0.0f;
        const double PRECURSOR_BAND_MAX = 1.0f;
        const double MAX_SKIP_SCAN_LOOPS_MIN = 0.0f;
        const double MAX_SKIP_SCAN_LOOPS_MAX = 50.0f;
        const double MIN_GROUP_SCANS_MIN = 0.0f;
        const double MIN_GROUP_SCANS_MAX = 50.0f;
        const double PRECURSOR_MZ_RANGE_MIN = 0.0f;
        const double PRECURSOR_MZ_RANGE_MAX = 40000.0;

        /// <summary>
        /// Divisor applied to the manual transmission width in GetQTransmissionWidthMz; for example
        /// 3,000,000,000 divided by it gives 3, which is then multiplied by ten.
        /// </summary>
        private const long NMZ_TO_MZ = 1000000000;

        /// <summary>
        /// Return codes the wrapper calls are compared against: 0 is success and 1 is mapped to
        /// S_FALSE, which means no data rather than an error.
        /// </summary>
        const int S_OK = 0;
        const int S_FALSE = 1;
        const uint E_INVALIDARG = 0x80070057;

        /// <summary>
        /// Source of the sub-storages and stored objects (parameters, ionization info, data-load
        /// format) that the methods look up by name.
        /// </summary>
        Calvetix.LabSolutions.IO.Generic.FileObject _fileObj;
        Calvetix.LabSolutions.IO.Generic.IStorage _myStorage;

        /// <summary>
        /// Lazily loaded acquisition parameters; read only through LoadMassParameters so that the
        /// lookup happens at most once after it succeeds.
        /// </summary>
        QtflParametersObject _qtflParameters;
        /// <summary>
        /// Cache of GetMICForMzList results keyed by segment, event and transition list; emptied by
        /// ClearMICForMzListCash and Dispose.
        /// </summary>
        private MICForMzListCach _micForMzListCach = new MICForMzListCach();

        #endregion

        #region □■ Constructors and Havor methods ■□
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileObj">File object</param>
        /// <param name="storage">MS RawData Storage</param>
        internal QtflRawDataMain(Calvetix.LabSolutions.IO.Generic.FileObject fileObj, Calvetix.LabSolutions.IO.Generic.IStorage storage)
        {
            // Only stores the references; no storage is touched until CreateWrapper runs.
            _fileObj = fileObj;
            _myStorage = storage;
        }
        #endregion

        #region □■ Private Members ■□
        /// <summary>
        /// Late-bound wrapper instance; every member call on it is resolved at run time, so a wrong
        /// name or signature fails only when that call executes.
        /// </summary>
        private dynamic _wrapper;

        /// <summary>
        /// Fallback loader that looks for the library directly in the given folder; a missing file
        /// is logged and yields null, while other load errors propagate to the caller.
        /// </summary>
        private Assembly LoadAssemblyFlat(string searchPath)
        {
            Assembly assembly = null;
            String dllName = Path.Combine(searchPath, "IOModuleQTFL.dll");
            try
            {
                assembly = Assembly.LoadFrom(dllName);
            }
            catch(FileNotFoundException e)
            {
                IoModuleLogger.Verbose(e.Message);
            }
            return assembly;
        }

        /// <summary>
        /// Preferred loader that picks the subfolder matching the process bitness (8-byte pointers
        /// use x64, 4-byte pointers use x86) and returns null on any load error so the caller can
        /// try the flat layout.
        /// </summary>
        private Assembly LoadAssemblyFolders(string searchPath)
        {
            Assembly assembly = null;
            if (8 == IntPtr.Size)
            {
                searchPath = Path.Combine(searchPath, "x64", "IOModuleQTFL.dll");
            }
            else if (4 == IntPtr.Size)
            {
                searchPath = Path.Combine(searchPath, "x86", "IOModuleQTFL.dll");
            }
            try
            {
                assembly = Assembly.LoadFrom(searchPath);
            }
            catch
            {}
            return assembly;
        }

        /// <summary>
        /// Builds the wrapper from three storage pointers: the main raw-data storage, the tuning
        /// storage, and the load-format storage, where the last two become IntPtr.Zero when absent.
        /// It returns S_OK only when the library assembly was found; E_FAIL means no storage or
        /// file object was supplied, or no library was found.
        /// </summary>
        public IoModuleResult CreateWrapper()
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (_myStorage != null && _fileObj != null)
            {
                // The COM interface pointer is what the wrapper's constructor receives, so the
                // managed storage has to be exposed as an IStorage pointer before the wrapper is
                // created.
                IntPtr mainStrage = System.Runtime.InteropServices.Marshal.GetComInterfaceForObject(_myStorage, typeof(IStorage));

                IStorage qtflTuning = _fileObj.GetStorage(STGN_QTFLTUNINGDATA, false);
                StreamDecompress sd = new StreamDecompress();
                // The tuning storage is decompressed before its pointer is taken, so the wrapper
                // sees the expanded contents.
                sd.DeCompressCab(qtflTuning);

                IntPtr tuningStrage = null == qtflTuning ? IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetComInterfaceForObject(qtflTuning, typeof(IStorage));

                IStorage DataLoadFormat = _fileObj.GetStorage(STGN_MASSDATALOADFORMAT, false);
                IntPtr dataloadFormatStrage = null == DataLoadFormat ? IntPtr.Zero : System.Runtime.InteropServices.Marshal.GetComInterfaceForObject(DataLoadFormat, typeof(IStorage));
                // The library is looked up next to the executing assembly: first in its bitness
                // subfolder, then in the same folder.
                string path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                Assembly assembly = null;
                assembly = LoadAssemblyFolders(path);
                if (null == assembly)
                {
                    assembly = LoadAssemblyFlat(path);
                }
                if (null != assembly)
                {
                    // The wrapper type is resolved by its full name and constructed with the three
                    // pointers in the order main, tuning, load format.
                    var t = assembly.GetType("IOModuleQTFL.QTFLLibWrapper");

                    _wrapper = Activator.CreateInstance(t, mainStrage, tuningStrage, dataloadFormatStrage);
                    result = IoModuleResult.S_OK;
                }
                // Both auxiliary storages are closed after the wrapper is constructed, whether or
                // not the DLL was found; a missing one was never opened, so it is not closed.
                if (null != qtflTuning) { _fileObj.CloseStorage(qtflTuning); }
                qtflTuning = null;
                if (null != DataLoadFormat) { _fileObj.CloseStorage(DataLoadFormat); }
                DataLoadFormat = null;
            }
            return result;
        }

        /// <summary>
        /// Inplementation of the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            // The cache is cleared first, and the wrapper is disposed only if CreateWrapper
            // actually created one.
            ClearMICForMzListCash();
            if (_wrapper != null)
            {
                _wrapper.Dispose();
            }
        }

        /// <summary>
        /// Always reports the parameters as readable; no check is made.
        /// </summary>
        internal bool IsReadableParam()
        {
            return true;
        }

        /// <summary>
        /// Returns the total segment count reported by the wrapper, or 0 if the buffer cannot be
        /// allocated or the wrapper call returns nonzero.
        /// </summary>
        public short GetSegmentMax()
        {
            short segment = 0;
            IntPtr pSegment = Marshal.AllocHGlobal(sizeof(short));

            if (IntPtr.Zero != pSegment)
            {
                // The wrapper returns its result pointer through the out argument; the count is
                // read from that returned pointer as a 16-bit value, and the pointer is then
                // freed.
                int result = _wrapper.QTFLRawData_GetTotalSegment(out pSegment);
                if (0 == result) { segment = Marshal.ReadInt16(pSegment); }

                // dispose
                Marshal.FreeHGlobal(pSegment);
                pSegment = IntPtr.Zero;
            }
            return segment;
        }

        /// <summary>
        /// Returns how many events the given segment holds, using the same out-pointer pattern; any
        /// failure yields 0, which callers cannot tell apart from an empty segment.
        /// </summary>
        public short GetEventCount(short segmentNo)
        {
            short ret = 0;
            var ptr = Marshal.AllocHGlobal(sizeof(short));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_GetEventCountInSegment(out ptr, segmentNo);
                if (0 == result) { ret = Marshal.ReadInt16(ptr); }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            return ret;
        }

        /// <summary>
        /// Returns the total number of scans in the data; the 32-bit value is read signed and then
        /// cast to unsigned, so 0 is returned on failure.
        /// </summary>
        public UInt32 GetTotalScanNumber()
        {
            UInt32 ret = 0;
            var ptr = Marshal.AllocHGlobal(sizeof(Int32));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_GetTotalScan(out ptr);
                if (0 == result) { ret = (UInt32)Marshal.ReadInt32(ptr); }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            return ret;
        }

        /// <summary>
        /// Returns the total acquisition time as reported by the wrapper, or 0 on any failure.
        /// </summary>
        public int GetTotalTime()
        {
            int ret = 0;
            var ptr = Marshal.AllocHGlobal(sizeof(Int32));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_GetTotalTime(out ptr);
                if (0 == result) { ret = Marshal.ReadInt32(ptr); }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            return ret;
        }

        /// <summary>
        /// Get TIC chromatogram
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public unsafe IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, Int16 eventNo)
        {
            // Polarity comes from the cached parameters for the requested event and is passed to
            // the wrapper together with the retention-time window.
            IoModuleResult ret = IoModuleResult.S_OK;
            var qtflParam = LoadMassParameters();
            var polarity = GetPolarity(qtflParam, eventNo);
            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM));

            int result;
            if (IntPtr.Zero != ptr)
            {
                result = _wrapper.QTFLRawData_GetTIC(out ptr, startRT, endRT, eventNo, polarity);
                if (result == 0)
                {
                    // On success the unmanaged chromatogram is copied into chrom, and the
                    // structure's own Release frees whatever it points to; on a wrapper error only
                    // the buffer is freed.
                    ret = QtflCallDll.ToMassChromObj(ptr, chrom);
                    QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM.Release(ref ptr);
                }
                else
                {
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// Get MS Chromatogram
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="mzTrans"></param>
        /// <param name="setMassRangeOnMRM">PSM-5327_MRM転写モード時に質量範囲設定のUI有効化</param>
        /// <returns></returns>
        public unsafe IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            // Parameters are loaded before the dispatch so the cache is filled even when the
            // request is redirected.
            var qtflParam = LoadMassParameters();
            
            // StartMass doubles as a selector: a TIC, MIC or BPC marker value routes the request
            // to the dedicated method with the same window and event, and for MIC the StartMass
            // value itself is forwarded as the page id.
            if (Tool.IsTIC(mzTrans.StartMass))
            {
                return GetTIC(chrom, startRT, endRT, mzTrans.Event);
            }
            else if (Tool.IsMIC(mzTrans.StartMass))
            {
                return GetMIC(chrom, startRT, endRT, mzTrans.StartMass, mzTrans.Event);
            }
            else if (Tool.IsBPC(mzTrans.StartMass))
            {
                return GetBPC(chrom, startRT, endRT, mzTrans.Event);
            }

            // Only a real mass range reaches this point; start mass, end mass, event, polarity and
            // channel of the transition are all passed to the wrapper.
            IoModuleResult ret = IoModuleResult.S_OK;

            var polarity = GetPolarity(qtflParam, mzTrans.Event);
            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM));

            int result = 0;
            if (IntPtr.Zero != ptr)
            {
                result = _wrapper.QTFLRawData_GetMC(out ptr, startRT, endRT, mzTrans.StartMass, mzTrans.EndMass, mzTrans.Event, polarity, mzTrans.Channel);
                if (result == 0)
                {
                    ret = QtflCallDll.ToMassChromObj(ptr, chrom);
                    QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM.Release(ref ptr);
                }
                else
                {
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Get Transimmison Width 
        /// </summary>
        /// <param name="qTransmissionWidthMz"> x 1000 </param>        
        /// <returns>lie LicqDataMain.cs::GetPrecuesorTolerance()</returns>
        internal IoModuleResult GetQTransmissionWidthMz(out int qTransmissionWidthMz, QtflParametersObject qtflParameters, Int16 eventNo, Int16 segmentNo)
        {
            // Finds every event info entry matching both event and segment and sets the width
            // according to its Q1 resolution. When several entries match, the last one wins; when
            // none match, or the resolution is neither custom nor manual, the width stays 0.
            IoModuleResult result = IoModuleResult.S_OK;
            qTransmissionWidthMz = 0;

            List<MassEventInfo> lstMassEventInfo;
            result = qtflParameters.GetEventInfo(out lstMassEventInfo);

            if (Tool.Succeeded(result) && lstMassEventInfo.Count > 0)
            {
                var spectList = lstMassEventInfo.FindAll(x => (x.Event == eventNo && x.Segment == segmentNo));
                foreach (var item in spectList)
                {
                    switch (item.Q1Resolution)
                    {
                        case Q1Resolutions.CustomResolution:// Resolve PA Setting.Q1 Resolutionが「Custom」の場合
                            // For custom resolution the width comes from the parameter object's
                            // global setting, not from the event entry.
                            qtflParameters.GetQTransmissionMzWidth(out qTransmissionWidthMz);
                            break;
                        case Q1Resolutions.ManualResolution:// Resolve PA Setting.Q1 Resolutionが「Manual」の場合
                            // Manual resolution scales the stored width: for example a stored
                            // 3,000,000,000 gives 3 after division and 30 after the
                            // multiplication.
                            qTransmissionWidthMz = (int)((item.QTransmissionMzWidthNmzManual / NMZ_TO_MZ) * (double)10);
                            break;
                        default:
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get Center_MS1 Precursor_Mz
        /// </summary>
        /// <param name="isCenter"> true :  center / false :　other </param>        
        /// <returns></returns>
        internal IoModuleResult GetCenterPrecursorMz(out bool isCenter, QtflParametersObject qtflParameters)
        {
            // Thin pass-through that exposes the parameter object's center-precursor flag with its
            // result code.
            var result = qtflParameters.GetCenterPrecursorMz(out isCenter);
            return result;
        }

        /// <summary>
        /// Get Mass Spectrum by RTime
        /// </summary>
        /// <param name="spectrum"></param>
        /// <param name="rt"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public unsafe IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, Int16 eventNo, bool bProfile)
        {
            // The spectrum is null on every non-success path, and event numbers start at 1, so 0
            // or negative values are rejected before any lookup.
            spectrum = null;
            if (eventNo < 1)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            var qtflParam = LoadMassParameters();
            var polarity = GetPolarity(qtflParam, eventNo);

            int qTransmissionWidthMz = 0;
            Int16 segmentNo;
            // The segment is derived from the retention time because the transmission width
            // depends on the segment and event. If any of these steps fails, the width stays 0 and
            // the center flag stays false, but the spectrum is still requested, and the result is
            // overwritten below.
            result = RTimeToSegment(out segmentNo, rt);
            if (Tool.Succeeded(result))// セグメント番号を取得して、取得したセグメント番号から、Resolve PA Setting.Q1 Resolutionを取得する。
            {
                result = GetQTransmissionWidthMz(out qTransmissionWidthMz, qtflParam, eventNo, segmentNo);
            }

            bool isCenter = false;
            if (Tool.Succeeded(result))
            {
                result = GetCenterPrecursorMz(out isCenter, qtflParam);
            }

            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));

            int err;
            if (IntPtr.Zero != ptr)
            {
                // bProfile is passed through to the wrapper. A return of 1 becomes S_FALSE and any
                // other nonzero code becomes the value -99999 cast to IoModuleResult.
                err = _wrapper.QTFLRawData_GetSpectrum(out ptr, rt, eventNo, polarity, bProfile);
                if (S_OK == err)
                {
                    spectrum = new MassSpectrumObject();
                    // The conversion receives this instance, the transmission width and the center
                    // flag, so precursor details can be attached to the spectrum.
                    result = QtflCallDll.ToMassSpecObj(ptr, spectrum, true, this, qTransmissionWidthMz, isCenter);
                    QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptr);
                }
                else
                {
                    result = (IoModuleResult)(1 == err ? S_FALSE : -99999);
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        /// <summary>
        /// Same as GetSpectrum, but the event is looked up from the scan number and the retention
        /// time from ScanToRTime. Scan numbers start at 1, so 0 is rejected.
        /// </summary>
        public unsafe IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, UInt32 scanNo, bool bProfile)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            spectrum = null;
            if (scanNo < 1)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var qtflParam = LoadMassParameters();
            var ptr = Marshal.AllocHGlobal(sizeof(Int16));
            if (IntPtr.Zero != ptr)
            {
                // The event number read here drives both the polarity and the transmission-width
                // lookup; the actual spectrum read below is by scan number, not by time.
                int err = _wrapper.QTFLRawData_ScanToEventNo(out ptr, scanNo);
                if (0 == err)
                {
                    // スキャン番号から取得した時間が対象のイベント番号かどうか調べる
                    var val = Marshal.ReadInt16(ptr);
                    var polarity = GetPolarity(qtflParam, val);

                    int qTransmissionWidthMz = 0;
                    int rt;
                    // The ScanToRTime result is not checked; on failure rt is left at 0 and the
                    // segment is looked up for time 0.
                    ScanToRTime(out rt, scanNo);
                    Int16 segmentNo;
                    result = RTimeToSegment(out segmentNo, rt);
                    if (Tool.Succeeded(result))// セグメント番号を取得して、取得したセグメント番号から、Resolve PA Setting.Q1 Resolutionを取得する。
                    {
                        result = GetQTransmissionWidthMz(out qTransmissionWidthMz, qtflParam, val, segmentNo);
                    }

                    bool isCenter = false;
                    if (Tool.Succeeded(result))
                    {
                        result = GetCenterPrecursorMz(out isCenter, qtflParam);
                    }

                    var ptr2 = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));
                    err = _wrapper.QTFLRawData_GetSpectrumByScanNo(out ptr2, scanNo, polarity, bProfile);
                    if (S_OK == err)
                    {
                        spectrum = new MassSpectrumObject();
                        result = QtflCallDll.ToMassSpecObj(ptr2, spectrum, true, this, qTransmissionWidthMz, isCenter);
                        QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptr2);
                    }
                    else
                    {
                        result = (IoModuleResult)(1 == err ? S_FALSE : -99999);
                        Marshal.FreeHGlobal(ptr2);
                        ptr2 = IntPtr.Zero;
                    }
                }
                // The event-number buffer is freed after the spectrum work, whether or not the
                // event lookup succeeded.
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Reads a spectrum defined by a spectrum-list object, which carries its own event and
        /// segment. It is the no-subtraction form of GetSpcListSpectrumWithSubtractInfo: a subtract
        /// count of 0 and a null subtract pointer are passed.
        /// </summary>
        public unsafe IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject spcList, bool bProfile)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            spectrum = null;
            // The spectrum list is turned into an unmanaged structure first; a zero pointer means
            // the conversion failed and the method stops with E_FAIL before any other allocation.
            var spcListPtr = QtflCallDll.ToSpecListStruct(spcList);
            if (IntPtr.Zero == spcListPtr)
            {
                return IoModuleResult.E_FAIL;
            }

            var qtflParam = LoadMassParameters();
            var polarity = GetPolarity(qtflParam, spcList.EventNo);

            int qTransmissionWidthMz = 0;
            result = GetQTransmissionWidthMz(out qTransmissionWidthMz, qtflParam, spcList.EventNo, spcList.SegmentNo);

            bool isCenter = false;
            if (Tool.Succeeded(result))
            {
                result = GetCenterPrecursorMz(out isCenter, qtflParam);
            }

            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));
            int err = _wrapper.QTFLRawData_GetSpcListSpectrum(out ptr, spcListPtr, polarity, 0, IntPtr.Zero, bProfile);
            if (S_OK == err)
            {
                spectrum = new MassSpectrumObject();
                result = QtflCallDll.ToMassSpecObj(ptr, spectrum, true, this, qTransmissionWidthMz, isCenter);
                QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptr);
            }
            else
            {
                result = (IoModuleResult)(1 == err ? S_FALSE : -99999);
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            // The spectrum-list structure is freed last, after the wrapper has finished using it.
            Marshal.FreeHGlobal(spcListPtr);
            spcListPtr = IntPtr.Zero;

            return result;
        }

        /// <summary>
        /// Converts a scan number to a retention time; every wrapper error becomes E_FAIL, and rt
        /// stays 0 in that case.
        /// </summary>
        public IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0;
            IoModuleResult result = IoModuleResult.S_OK;
            var ptr = Marshal.AllocHGlobal(sizeof(Int32));
            if (IntPtr.Zero != ptr)
            {
                int err = _wrapper.QTFLRawData_ScanToRTime(out ptr, scanNo);
                if (0 == err)
                {
                    rt = Marshal.ReadInt32(ptr);
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        /// <summary>
        /// Finds the scan for a time and event. A wrapper return of 1 is treated as no match,
        /// giving S_FALSE and scanNo 0; other errors give E_FAIL.
        /// </summary>
        public IoModuleResult RTimeToScan(out UInt32 scanNo, int rt, Int16 eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            scanNo = 0;

            var ptr = Marshal.AllocHGlobal(sizeof(Int32));
            if (IntPtr.Zero != ptr)
            {
                int err = _wrapper.QTFLRawData_RTimeToScan(out ptr, rt, eventNo);
                if (0 == err)
                {
                    scanNo = (UInt32)Marshal.ReadInt32(ptr);
                }
                else if (1 == err)
                {
                    scanNo = 0;
                    result = IoModuleResult.S_FALSE;
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        /// <summary>
        /// Collects every scan in the inclusive-or-not time window (as the wrapper defines it) for
        /// the given events, through an unmanaged event list. scanNos is an empty list unless the
        /// conversion fills it, and both unmanaged structures are released after the call.
        /// </summary>
        public unsafe IoModuleResult RTimeToScan(out IList<UInt32> scanNos, int startRT, int endRT, IEnumerable<Int16> eventNos)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            scanNos = new List<UInt32>();

            var eventListPtr = QtflCallDll.ToEventNosStruct(eventNos);
            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_SCAN_LIST));

            if (IntPtr.Zero != ptr)
            {
                int err = _wrapper.QTFLRawData_RTimeToScan(out ptr, startRT, endRT, eventListPtr);
                if (0 == err)
                {
                    result = QtflCallDll.ToScanNos(ptr, out scanNos);
                }
                else if (1 == err)
                {
                    result = IoModuleResult.S_FALSE;
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }
                QtflCallDll.QTFLLIB_S_SCAN_LIST.Release(ref ptr);
                QtflCallDll.QTFLLIB_S_EVENT_LIST.Release(ref eventListPtr);
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        public IoModuleResult RTimeToSegment(out Int16 segmentNo, int rt)
        {
            segmentNo = 0;
            // A negative time is rejected; otherwise the conversion may return several segments
            // and only the first is used. An empty or null list leaves segmentNo at 0 while still
            // returning the conversion's own result.
            if (rt < 0) { return IoModuleResult.E_INVALIDARG; }
            var qtflParam = LoadMassParameters();
            List<Int16> lstSegmentNo = null;
            var result = qtflParam.ConvertSegmentFromRTime(out lstSegmentNo, rt);

            if (Tool.Succeeded(result) && lstSegmentNo != null && lstSegmentNo.Count > 0)
            {
                segmentNo = lstSegmentNo[0];
            }

            return result;
        }

        /// <summary>
        /// Gives the analysis start and end times of a segment straight from the parameters;
        /// segments are numbered from 1, and missing parameters are reported as an invalid
        /// argument.
        /// </summary>
        public IoModuleResult SegmentToRTime(out int startRT, out int endRT, Int16 segmentNo)
        {
            startRT = 0;
            endRT = 0;
            if (segmentNo < 1)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var qtflParam = LoadMassParameters();
            if (qtflParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            return qtflParam.GetAnalysisTime(out startRT, out endRT, segmentNo);
        }

        /// <summary>
        /// Maps a segment and an index within it to an event number, returning 0 on any failure.
        /// </summary>
        public short GetEventNo(Int16 segmentNo, Int16 eventIndex)
        {
            Int16 eventNo = 0;
            var ptr = Marshal.AllocHGlobal(sizeof(Int16));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_GetEventNo(out ptr, segmentNo, eventIndex);
                if (0 == result) { eventNo = Marshal.ReadInt16(ptr); }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            return eventNo;
        }

        /// <summary>
        /// Returns the wrapper's value unchanged; there is no status code, so the wrapper's own
        /// value for "no scan" is what the caller receives.
        /// </summary>
        public UInt32 GetNextScanNo(UInt32 scanNo, Int16 direction, Int16 eventNo)
        {
            return _wrapper.QTFLRawData_GetNextScanNo(scanNo, direction, eventNo);
        }

        /// <summary>
        /// Forwards to GetMC with the same window and transition, so marker values in StartMass are
        /// dispatched exactly as there.
        /// </summary>
        public IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, Int32 startRT, Int32 endRT, Int32 rt, MzTransition mzTrans)
        {
            return GetMC(massChrom, startRT, endRT, mzTrans);
        }

        /// <summary>
        /// Averages a list of scans into one spectrum and appends each retention time and loop time
        /// the wrapper reports to the caller's lists. Both lists must be non-null and are not
        /// cleared first. The scan list must contain at least one entry, because polarity is taken
        /// from the event of its first scan.
        /// </summary>
        public unsafe IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<UInt32> scanNoList, bool isCentroid, List<Int32> retTimeList, List<Int32> loopTimeList, bool bProfile)
        {
            massSpectrum = null;
            if (scanNoList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            var scanListPtr = QtflCallDll.ToAveragedScanListStruct(scanNoList);

            var qtflParam = LoadMassParameters();
            Int16 eventNo = 0;

            var ptr = Marshal.AllocHGlobal(sizeof(Int16));
            // If the first scan's event cannot be resolved, eventNo stays 0 and the polarity is
            // looked up for event 0.
            int err = _wrapper.QTFLRawData_ScanToEventNo(out ptr, scanNoList[0]);
            if (0 == err)
            {
                eventNo = Marshal.ReadInt16(ptr);
            }
            Marshal.FreeHGlobal(ptr);
            ptr = IntPtr.Zero;

            var polarity = GetPolarity(qtflParam, eventNo);

            var ptrMassSpec = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));
            var ptrRetTime = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST));
            var ptrLoopTime = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_LOOP_TIMELIST));

            if (IntPtr.Zero != ptrMassSpec &&
                IntPtr.Zero != ptrRetTime &&
                IntPtr.Zero != ptrLoopTime)
            {
                err = _wrapper.QTFLRawData_GetAveragedScanData(out ptrMassSpec, scanListPtr, out ptrRetTime, out ptrLoopTime, polarity, bProfile);
                if (0 == err)
                {
                    massSpectrum = new MassSpectrumObject();
                    // Unlike the single-spectrum reads, no transmission width or center flag is
                    // passed, and isCentroid is forwarded as the conversion flag.
                    result = QtflCallDll.ToMassSpecObj(ptrMassSpec, massSpectrum, isCentroid, this);

                    QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST retTimeObj = (QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST)Marshal.PtrToStructure(ptrRetTime, typeof(QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST));
                    // nNum sets how many entries are copied from each returned array, for example
                    // nNum 3 appends pArray[0] through pArray[2].
                    for (int i = 0; i < retTimeObj.nNum; i++)
                    {
                        retTimeList.Add(retTimeObj.pArray[i]);
                    }

                    QtflCallDll.QTFLLIB_S_LOOP_TIMELIST loopTimeObj = (QtflCallDll.QTFLLIB_S_LOOP_TIMELIST)Marshal.PtrToStructure(ptrLoopTime, typeof(QtflCallDll.QTFLLIB_S_LOOP_TIMELIST));
                    for (int i = 0; i < loopTimeObj.nNum; i++)
                    {
                        loopTimeList.Add(loopTimeObj.pArray[i]);
                    }

                    QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptrMassSpec);
                    QtflCallDll.QTFLLIB_S_LOOP_TIMELIST.Release(ref ptrLoopTime);
                    QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST.Release(ref ptrRetTime);
                }
                else
                {

                    // -2147024809 is the signed 32-bit form of 0x80070057, the E_INVALIDARG
                    // constant above, so the wrapper's argument-range error is reported as
                    // E_INVALIDARG rather than the generic code.
                    if (err == (int)-2147024809)//引数範囲エラー
                    {
                        result = IoModuleResult.E_INVALIDARG;
                    }
                    else
                    {
                        result = (IoModuleResult)(1 == err ? S_FALSE : -99999);
                    }

                    Marshal.FreeHGlobal(ptrMassSpec);
                    ptrMassSpec = IntPtr.Zero;
                    Marshal.FreeHGlobal(ptrLoopTime);
                    ptrLoopTime = IntPtr.Zero;
                    Marshal.FreeHGlobal(ptrRetTime);
                    ptrRetTime = IntPtr.Zero;
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            // The unmanaged scan list is released on every path after the buffers have been
            // checked.
            QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST.Release(ref scanListPtr);
            return result;
        }

        /// <summary>
        /// Loading into memory is not done for this format; the pair exists only so callers can use
        /// a common interface and always receive success.
        /// </summary>
        public IoModuleResult OnMemoryRawData()
        {
            return IoModuleResult.S_OK;
        }

        public void OffMemoryRawData()
        {
            // Do nothing
        }

        /// <summary>
        /// Looks up the parent scans of a set of averaged scans. On success the list holds exactly
        /// two arrays: the parent scans at index 0 and the caller's own array reference at index 1.
        /// For example, an input of {10, 11} with parent {9} yields [{9}, {10, 11}].
        /// </summary>
        public unsafe IoModuleResult GetParentScanList (out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            parentAveragedScanList = new List<uint[]>();
            // An empty array is rejected; the array must also be non-null, because its Length is
            // read directly.
            if (averagedScan.Length == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            var scanListPtr = QtflCallDll.ToAveragedScanListStruct(new List<uint>(averagedScan));

            var ptrParentScanList = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST));

            int err = _wrapper.QTFLRawData_GetParentScanList(out ptrParentScanList, scanListPtr);
            if (0 == err)
            {
                QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST parentScanListObj = 
                    (QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST)Marshal.PtrToStructure(
                        ptrParentScanList, typeof(QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST));

                // The parent array is sized from nNum and filled element by element from the
                // returned unmanaged array.
                var parentScanList = new uint[(int)parentScanListObj.nNum];
                for (int i = 0; i < parentScanListObj.nNum; i++)
                {
                    parentScanList[i] = parentScanListObj.pArray[i];
                }

                parentAveragedScanList.Add(parentScanList);
                parentAveragedScanList.Add(averagedScan);

                QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST.Release(ref ptrParentScanList);
            }
            else
            {
                result = IoModuleResult.E_FAIL;
                Marshal.FreeHGlobal(ptrParentScanList);
                ptrParentScanList = IntPtr.Zero;
            }

            QtflCallDll.QTFLLIB_S_MS_AVERAGED_SCANLIST.Release(ref scanListPtr);


            return result;
        }

        /// <summary>
        /// The ionization type is read from the stored information object only while the cached
        /// value is None, so a source that reports None is queried again on every call. A NANOESI
        /// result is stored as DUIS, so every later call sees DUIS.
        /// </summary>
        private Calvetix.LabSolutions.IO.Generic.IonizationType GetIonizationType()
        {
            if (Calvetix.LabSolutions.IO.Generic.IonizationType.None == _ifKind)
            {
                var gsgn = (Calvetix.LabSolutions.IO.GummInformation.GummInformationObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject");
                _ifKind = gsgn.GetIonizationType();
                //MMTune2にてESIと認識してしまうため、DUISで代用
                if (_ifKind == Calvetix.LabSolutions.IO.Generic.IonizationType.NANOESI)
                    _ifKind = Calvetix.LabSolutions.IO.Generic.IonizationType.DUIS;
            }
            return _ifKind;
        }

        /// <summary>
        /// Reads the calculated LC-MS detector delay. When the load-format object exists, the delay
        /// lookup's own result is discarded and S_OK is returned; when it is missing, the delay is
        /// 0 and the result is E_FAIL.
        /// </summary>
        internal IoModuleResult GetMSDetectorDelayTime( ref int delayTime)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            delayTime = 0;
            var dataLoad = (Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject");
            
            if(dataLoad != null)
            {
                result = dataLoad.GetCalculatedDelaytime(out delayTime, Calvetix.LabSolutions.IO.Generic.DetectorNumber.LCMS);
                result = IoModuleResult.S_OK; //下流の処理用に結果は常にS_OKにする。
            }
            return result;
        }

        /// <summary>
        /// Shifts a chromatogram in place by the delay: the start, the end, and each of the first
        /// TotalPoints retention times. For example, StartRT 1000 with delay 250 becomes 1250. A
        /// zero delay returns before the null check, so a null chromatogram with zero delay still
        /// succeeds.
        /// </summary>
        internal IoModuleResult ShiftChromWithDelayTime(MassChromatogramObject chrom, int delayTime)
        {
            if (delayTime == 0)
            {
                return IoModuleResult.S_OK;
            }

            if (chrom == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            chrom.StartRT += delayTime;
            chrom.EndRT += delayTime;
            for (UInt32 i = 0; i < chrom.TotalPoints; i++)
            {
                chrom.RetTimeList[(int)i] += delayTime;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get MS Chromatogram by Product Ion Scan
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="micPageId"></param>
        /// <param name="eventNo"></param>
        public unsafe IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, Int32 micPageId, Int16 eventNo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            var qtflParam = LoadMassParameters();

            var polarity = GetPolarity(qtflParam, eventNo);
            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM));

            int result = 0;
            if (IntPtr.Zero != ptr)
            {
                result = _wrapper.QTFLRawData_GetMIC(out ptr, startRT, endRT, micPageId, eventNo, polarity);
                if (result == 0)
                {
                    ret = QtflCallDll.ToMassChromObj(ptr, chrom);
                    QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM.Release(ref ptr);
                }
                else
                {
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Get MS Chromatogram by Base Peak Chromatgram Scan
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="eventNo"></param>
        public unsafe IoModuleResult GetBPC(MassChromatogramObject chrom, int startRT, int endRT, Int16 eventNo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            var qtflParam = LoadMassParameters();

            var polarity = GetPolarity(qtflParam, eventNo);
            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM));

            int result = 0;
            if (IntPtr.Zero != ptr)
            {
                result = _wrapper.QTFLRawData_GetBPC(out ptr, startRT, endRT, eventNo, polarity);
                if (result == 0)
                {
                    ret = QtflCallDll.ToMassChromObj(ptr, chrom);
                    QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM.Release(ref ptr);
                }
                else
                {
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Extracts mcCount mass-range chromatograms for one event in a single wrapper call.
        /// transitionList must hold at least mcCount entries, and the segment passed to the wrapper
        /// comes from the parameters for that event.
        /// </summary>
        public unsafe IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, Int16 mcCount, int startRT, int endRT, List<MzTransition> transitionList, Int16 eventNo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            massChromList = new List<MassChromatogramObject>();
            var massChroms = new MassChromatogramObject[mcCount];

            var qtflParam = LoadMassParameters();

            var polarity = GetPolarity(qtflParam, eventNo);
            var segmentNo = qtflParam.GetSegmentNo(eventNo);
            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM_ARRAY));

            int result;
            if (IntPtr.Zero != ptr)
            {
                // Two unmanaged int arrays of mcCount elements carry the start and end masses; for
                // example, with mcCount 2 each buffer holds 8 bytes.
                var startMassPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * mcCount);
                var endMassPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * mcCount);

                if (IntPtr.Zero != startMassPtr && IntPtr.Zero != endMassPtr)
                {
                    var startMasses = new int[mcCount];
                    var endMasses = new int[mcCount];
                    for (Int16 i = 0; i < mcCount; i++)
                    {
                        // Only plain mass ranges are allowed here. Any TIC, MIC or BPC marker in
                        // either bound frees all three buffers and returns E_INVALIDARG before the
                        // wrapper is called.
                        if (!Tool.IsTIC(transitionList[i].StartMass) &&
                            !Tool.IsTIC(transitionList[i].EndMass) &&
                            !Tool.IsMIC(transitionList[i].StartMass) &&
                            !Tool.IsMIC(transitionList[i].EndMass) &&
                            !Tool.IsBPC(transitionList[i].StartMass) &&
                            !Tool.IsBPC(transitionList[i].EndMass))
                        {
                            startMasses[i] = transitionList[i].StartMass;
                            endMasses[i] = transitionList[i].EndMass;
                        }
                        else//引数不正
                        {
                            Marshal.FreeHGlobal(startMassPtr);
                            startMassPtr = IntPtr.Zero;
                            Marshal.FreeHGlobal(endMassPtr);
                            endMassPtr = IntPtr.Zero;
                            Marshal.FreeHGlobal(ptr);
                            ptr = IntPtr.Zero;
                            return IoModuleResult.E_INVALIDARG;
                        }
                    }

                    // The managed arrays are copied into the unmanaged buffers only after every
                    // transition has passed the check. For example, ranges (100000–100500) and
                    // (200000–200500) produce starts [100000, 200000] and ends [100500, 200500].
                    Marshal.Copy(startMasses, 0, startMassPtr, (int)mcCount);
                    Marshal.Copy(endMasses, 0, endMassPtr, (int)mcCount);

                    result = _wrapper.QTFLRawData_GetMultiMC(out ptr, mcCount, startRT, endRT, startMassPtr, endMassPtr, segmentNo, eventNo, polarity);
                    if (result == 0)
                    {
                        // The returned array structure is split into one chromatogram object per
                        // range and appended to massChromList.
                        ret = QtflCallDll.ToMassChromObjList(ptr, massChromList);
                        QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM_ARRAY.Release(ref ptr);
                    }
                    else
                    {
                        ret = IoModuleResult.E_FAIL;
                        Marshal.FreeHGlobal(ptr);
                        ptr = IntPtr.Zero;
                    }
                }
                else
                {
                    ptr = IntPtr.Zero;
                    return IoModuleResult.E_FAIL;
                }

                Marshal.FreeHGlobal(startMassPtr);
                startMassPtr = IntPtr.Zero;
                Marshal.FreeHGlobal(endMassPtr);
                endMassPtr = IntPtr.Zero;
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Validates the precursor filter, converts it and the segment table into unmanaged
        /// structures, and asks the wrapper for the precursor list over the whole analysis time.
        /// The result is converted into precursorResultData, a fresh object that stays empty when
        /// the call fails.
        /// </summary>
        internal IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            precursorResultData = new PrecursorResultData();
            IntPtr filterPtr = IntPtr.Zero;

            //20200316 Allowable Range lie DataGridViewDDA ValidationWhenDataInput() 発見した問題
            if (precursorFilter.ParamSource == (int)ePrecursorParamSource.FilterSetting)//PrecursorList
            {
                // PA"Existing filter setting"-Sort
                if ((precursorFilter.Sort != (int)eSortType.AveragingDataPoints) && (precursorFilter.Sort != (int)eSortType.SearchSpectrumCount))
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // PA"Existing filter setting"-PrecursorBand
                if (precursorFilter.PrecursorBand < PRECURSOR_BAND_MIN || precursorFilter.PrecursorBand > PRECURSOR_BAND_MAX)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // PA"Existing filter setting"-MaxSkipScanLoops
                if (precursorFilter.MaxSkipScanLoops < MAX_SKIP_SCAN_LOOPS_MIN || precursorFilter.MaxSkipScanLoops > MAX_SKIP_SCAN_LOOPS_MAX)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // PA"Existing filter setting"-MinGroupScans
                if (precursorFilter.MinGroupScans < MIN_GROUP_SCANS_MIN || precursorFilter.MinGroupScans > MIN_GROUP_SCANS_MAX)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // PA"Existing filter setting"-Peak Filtering
                // ONの場合はPeak Filteringの設定を見といて
                if (precursorFilter.IsFiltering)
                {
                    // AllPrecursorMz 0 means an m/z selection must be validated and 1 skips it;
                    // any other value is rejected. Mode 0 checks a min/max pair, so Min 500 with
                    // Max 300 is rejected, while mode 1 checks a base and a width.
                    if (precursorFilter.AllPrecursorMz == 0)
                    {
                        if (precursorFilter.MzSelectMode == 0)
                        {
                            // PA"Existing filter setting"-MinPrecursorMzRange
                            if (precursorFilter.MinPrecursorMzRange < PRECURSOR_MZ_RANGE_MIN || precursorFilter.MinPrecursorMzRange > PRECURSOR_MZ_RANGE_MAX)
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                            // PA"Existing filter setting"-MaxPrecursorMzRange
                            if (precursorFilter.MaxPrecursorMzRange < PRECURSOR_MZ_RANGE_MIN || precursorFilter.MaxPrecursorMzRange > PRECURSOR_MZ_RANGE_MAX)
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                            // PA"Existing filter setting"-MinPrecursorMzRangeとMinPrecursorMzRange
                            if (precursorFilter.MinPrecursorMzRange > precursorFilter.MaxPrecursorMzRange)
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                        }
                        else if (precursorFilter.MzSelectMode == 1)
                        {
                            // PA"Existing filter setting"-MinPrecursorMzRange
                            if (precursorFilter.PrecursorMzBase < PRECURSOR_MZ_RANGE_MIN || precursorFilter.PrecursorMzBase > PRECURSOR_MZ_RANGE_MAX)
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                            // PA"Existing filter setting"-MinPrecursorMzRange
                            if (precursorFilter.PrecursorMzWidth < PRECURSOR_MZ_RANGE_MIN || precursorFilter.PrecursorMzWidth > PRECURSOR_MZ_RANGE_MAX)
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                        }
                        else
                        {
                            return IoModuleResult.E_INVALIDARG;
                        }
                    }
                    else if (precursorFilter.AllPrecursorMz != 1)//AllPrecursorMz=t1のときは有効な設定間とみなす。
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    //排除設定は0 ：指定しない、1 ：飽和スペクトルを排除
                    if (precursorFilter.ExclusionSaturatedSpectrum != (int)eExclusionSetting.NoSpecification &&
                        precursorFilter.ExclusionSaturatedSpectrum != (int)eExclusionSetting.SaturatedSpectrunExclusion)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    //RT Start <= RT End
                    if (precursorFilter.StartRt > precursorFilter.EndRt)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
            }

            filterPtr = QtflCallDll.ToDdaPercursorFilterStruct(precursorFilter);
            if (IntPtr.Zero == filterPtr)
            {
                return IoModuleResult.E_FAIL;
            }
            // The ionization type is sent as a 16-bit value, so any DUIS substitution made in
            // GetIonizationType also applies here.
            var ionKind = GetIonizationType();

            var qtflParam = LoadMassParameters();

            var segmentArrayPtr = QtflCallDll.ToSegmentArrayStruct(qtflParam);
            Int32 rtStart, rtEnd;
            // Segment 0 is passed to GetAnalysisTime, and the returned start and end times go to
            // the wrapper as doubles.
            qtflParam.GetAnalysisTime(out rtStart, out rtEnd, 0);

            var precusorPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(QtflCallDll.QTFLLIB_S_PRECURSOR_RESULT)));
            if (IntPtr.Zero != precusorPtr)
            {
                int ret2;

                ret2 = _wrapper.QTFLRawData_GetPrecursorList(precursorFilter.IsFiltering, filterPtr, segmentArrayPtr, (Int16)ionKind, (double)rtStart, (double)rtEnd, out precusorPtr);
                if (ret2 == 0)
                {
                    ret = QtflCallDll.ToPrecursorResult(precusorPtr, precursorResultData, this);
                    QtflCallDll.QTFLLIB_S_PRECURSOR_RESULT.Release(ref precusorPtr);
                }
                else
                {
                    ret = IoModuleResult.E_FAIL;
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(precusorPtr);
                    precusorPtr = System.IntPtr.Zero;
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            // The filter and segment structures are freed after the wrapper call, whether or not
            // it succeeded.
            if (IntPtr.Zero != filterPtr)
            {
                Marshal.FreeHGlobal(filterPtr);
                filterPtr = IntPtr.Zero;
            }

            Marshal.FreeHGlobal(segmentArrayPtr);
            segmentArrayPtr = IntPtr.Zero;

            return ret;
        }

        /// <summary>
        /// Returns the first scan of the loop found from the given time; a wrapper error yields
        /// E_FAIL and scan 0.
        /// </summary>
        internal IoModuleResult GetLoopTopScanNo(out UInt32 scanNo, Int32 fromRTime)
        {
            scanNo = 0;
            IoModuleResult ret = IoModuleResult.S_OK;
            var ptr = Marshal.AllocHGlobal(sizeof(Int32));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_GetLoopTopScanNo(out ptr, fromRTime);
                if (0 == result)
                { scanNo = (uint)Marshal.ReadInt32(ptr); }
                else
                { ret = IoModuleResult.E_FAIL; }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            else
            { ret = IoModuleResult.E_FAIL; }

            return ret;
        }

        /// <summary>
        /// Retrieves the time range and scan range of an event through four separate out buffers.
        /// The call is made only when the wrapper exists; otherwise the error stays -1 and E_FAIL
        /// is returned. The scan numbers are read as signed 32-bit values and cast to unsigned.
        /// </summary>
        internal IoModuleResult GetStartEndRTScanNo(Int16 segmentNo, Int16 eventNo, out Int32 startRT, out Int32 endRT, out UInt32 startScanNo, out UInt32 endScanNo)
        {
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;

            IoModuleResult result = IoModuleResult.S_OK;
            IntPtr ptrStartRt = Marshal.AllocHGlobal(sizeof(Int32));
            IntPtr ptrEndRt = Marshal.AllocHGlobal(sizeof(Int32));
            IntPtr ptrStartScanNo = Marshal.AllocHGlobal(sizeof(UInt32));
            IntPtr ptrEndScanNo = Marshal.AllocHGlobal(sizeof(UInt32));
            if (IntPtr.Zero != ptrStartRt && IntPtr.Zero != ptrEndRt || IntPtr.Zero != ptrStartScanNo && IntPtr.Zero != ptrEndScanNo)
            {
                int err = -1;
                if (null != _wrapper)
                {
                    err = _wrapper.QTFLRawData_GetStartEndRTScanNo(eventNo, out ptrStartRt, out ptrEndRt, out ptrStartScanNo, out ptrEndScanNo);
                }
                if (0 == err)
                {
                    startRT = Marshal.ReadInt32(ptrStartRt);
                    endRT = Marshal.ReadInt32(ptrEndRt);
                    startScanNo = (UInt32)Marshal.ReadInt32(ptrStartScanNo);
                    endScanNo = (UInt32)Marshal.ReadInt32(ptrEndScanNo);
                }
                else
                { result = IoModuleResult.E_FAIL; }
            }
            else
            { result = IoModuleResult.E_FAIL; }

            // Each of the four buffers is freed on its own, guarded by a non-zero check, so the
            // cleanup runs on every path.
            if (IntPtr.Zero != ptrStartRt)
            {
                Marshal.FreeHGlobal(ptrStartRt);
                ptrStartRt = IntPtr.Zero;
            }
            if (IntPtr.Zero != ptrEndRt)
            {
                Marshal.FreeHGlobal(ptrEndRt);
                ptrEndRt = IntPtr.Zero;
            }
            if (IntPtr.Zero != ptrStartScanNo)
            {
                Marshal.FreeHGlobal(ptrStartScanNo);
                ptrStartScanNo = IntPtr.Zero;
            }
            if (IntPtr.Zero != ptrEndScanNo)
            {
                Marshal.FreeHGlobal(ptrEndScanNo);
                ptrEndScanNo = IntPtr.Zero;
            }

            return result;
        }

        /// <summary>
        /// Same flow as GetSpcListSpectrum, but it also passes the subtraction list, so the wrapper
        /// averages the listed scans and subtracts the subtract scans. subtractList must be
        /// non-null, and its count is narrowed to 16 bits for the call.
        /// </summary>
        internal unsafe IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            //Spectrum_MassSpec
            spectrum = null;

            //Varidation
            //Average Spectrum
            var spcListPtr = QtflCallDll.ToSpecListStruct(spcList);
            if (IntPtr.Zero == spcListPtr)
            {
                return IoModuleResult.E_FAIL;
            }
            //Subtract Spectrum
            var subtractListPtr = QtflCallDll.ToSubtractListStruct(subtractList);
            // The subtract list is converted second; a zero pointer here returns E_FAIL.
            if (IntPtr.Zero == subtractListPtr)
            {
                return IoModuleResult.E_FAIL;
            }

            var qtflParam = LoadMassParameters();
            var polarity = GetPolarity(qtflParam, spcList.EventNo);

            int qTransmissionWidthMz = 0;
            result = GetQTransmissionWidthMz(out qTransmissionWidthMz, qtflParam, spcList.EventNo, spcList.SegmentNo);

            bool isCenter = false;
            if (Tool.Succeeded(result))
            {
                result = GetCenterPrecursorMz(out isCenter, qtflParam);
            }

            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));

            //Average 複数Scanデータを平均化して、Massspectrumデータを作って、取得する
            //Subtract 上記作ったMassspectrumデータに差分Scan番号で取得したスペクトル強度を差し引く
            int err = _wrapper.QTFLRawData_GetSpcListSpectrum(out ptr, spcListPtr, polarity, (Int16)subtractList.Count, subtractListPtr, bProfile);
            if (S_OK == err)
            {
                spectrum = new MassSpectrumObject();
                result = QtflCallDll.ToMassSpecObj(ptr, spectrum, true, this, qTransmissionWidthMz, isCenter);
                QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptr);
            }
            else
            {
                result = (IoModuleResult)(1 == err ? S_FALSE : -99999);
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            // The subtract and spectrum-list structures are freed once the wrapper call has
            // returned.
            Marshal.FreeHGlobal(subtractListPtr);
            subtractListPtr = IntPtr.Zero;
            Marshal.FreeHGlobal(spcListPtr);
            spcListPtr = IntPtr.Zero;

            return result;
        }

        /// <summary>
        /// Exposes the same cached parameter object the readers use, loading it on first access.
        /// </summary>
        internal QtflParametersObject Parameters => LoadMassParameters();

        /// <summary>
        /// Load the massparameter
        /// </summary>
        private QtflParametersObject LoadMassParameters()
        {
            // The parameters are fetched from the file object once and then reused; a null result
            // is not cached, so the lookup runs again next time.
            if (null == _qtflParameters)
            {
                _qtflParameters = (QtflParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            }
            return _qtflParameters;
        }

        private ushort GetPolarity(QtflParametersObject qtflParam, Int16 eventNo)
        {
            // Passes 0 as the first argument together with the event number, and narrows the
            // result to ushort, the form every wrapper call takes.
            return (ushort)qtflParam.GetPolarity(0, eventNo);
        }

        /// <summary>
        /// Get Pre_Next ScanNo in the same event
        /// </summary>
        /// <param name="targetScanNo"></param>
        /// <param name="startScanNo"></param>
        /// <param name="previousSearch">true:Search previous Scan / false:search Next Scan...</param>
        /// <returns></returns>
        internal IoModuleResult GetPreNextScanNoInSameEvent(out UInt32 targetScanNo, UInt32 startScanNo, bool previousSearch)
        {
            // Finds the previous (true) or next (false) scan of the same event relative to
            // startScanNo. A wrapper error yields E_FAIL with target 0, and the buffer is freed
            // outside the allocation check.
            targetScanNo = 0;
            IoModuleResult ret = IoModuleResult.S_OK;

            var ptr = Marshal.AllocHGlobal(sizeof(UInt32));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_GetPreNextScanNoInSameEventWrapper(out ptr, startScanNo, previousSearch);
                if (0 == result)
                { targetScanNo = (uint)Marshal.ReadInt32(ptr); }
                else
                { ret = IoModuleResult.E_FAIL; }
            }

            Marshal.FreeHGlobal(ptr);
            ptr = IntPtr.Zero;

            return ret;
        }

        /// <summary>
        /// Get Parent EventNo 
        /// </summary>
        /// <param name="segmentNo">parent SegmentNo</param>
        /// <param name="eventNo">child EventNo</param>
        /// <returns>parent EventNo</returns>
        internal Int16 GetParentEventNo(Int16 segmentNo, Int16 eventNo)
        {
            // The parent event is resolved from the cached parameters alone; no wrapper call is
            // made.
            var qtflParam = LoadMassParameters();

            return qtflParam.GetParentEventNo(segmentNo, eventNo);
        }

        /// <summary>
        /// Get the scan No of the given event in the same loop as the source scan
        /// </summary>
        /// <param name="srcScanNo">source ScanNo</param>
        /// <param name="eventNo">target EventNo</param>
        /// <param name="dstScanNo">[OUT] ScanNo in the same loop</param>
        /// <returns></returns>
        internal IoModuleResult ScanNoToSameLoopScanNo(UInt32 srcScanNo, Int16 eventNo, out UInt32 dstScanNo)
        {
            // Maps a scan to the scan of another event within the same acquisition loop; failures
            // give E_FAIL and 0.
            dstScanNo = 0;
            IoModuleResult ret = IoModuleResult.S_OK;
            var ptr = Marshal.AllocHGlobal(sizeof(Int32));
            if (IntPtr.Zero != ptr)
            {
                int result = _wrapper.QTFLRawData_ScanNoToSameLoopScanNo(out ptr, srcScanNo, eventNo);
                if (0 == result)
                { dstScanNo = (uint)Marshal.ReadInt32(ptr); }
                else
                { ret = IoModuleResult.E_FAIL; }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
            }
            else
            { ret = IoModuleResult.E_FAIL; }

            return ret;
        }

        internal QTFL.EventParam FindEvent(Int16 eventNo)
        {
            // Returns the parameter-side event description for the number, exactly as the
            // parameter object returns it.
            var qtflParam = LoadMassParameters();

            return qtflParam.FindEvent(eventNo);
        }

        /// <summary>
        /// Get Referenc Ion Intensity by the mass Spectrum
        /// </summary>
        /// <param name="spcList">Mass Spec List that contain Target & Actual mass and target event.</param>
        /// <param name="targetMass">Target ion to judge event</param>
        /// <param name="targetEndMass">End mass of the target ion</param>
        /// <param name="identMassList">List of target ion to retrieve intensity</param>
        /// <param name="identEndMassList">List of actual ion to retrieve intensity</param>
        /// <param name="targetInt">[OUT] intensity of target mass</param>
        /// <param name="actIntList">[OUT] list of target ion intensity</param>
        /// <returns></returns>
        internal unsafe IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            targetInt = 0;
            actIntList = new List<double>();

            //Varidation
            //Average Spectrum
            var spcListPtr = QtflCallDll.ToSpecListStruct(spcList);
            if (IntPtr.Zero == spcListPtr)
            {
                return IoModuleResult.E_FAIL;
            }

            var qtflParam = LoadMassParameters();
            var polarity = GetPolarity(qtflParam, spcList.EventNo);
            
            var identResultPtr = Marshal.AllocHGlobal(sizeof(double) * identEndMassList.Count);

            if (IntPtr.Zero != identResultPtr)
            {
                var reservedPtr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_ACT_INT));
                // Start and end masses are packed together into one unmanaged structure for the
                // wrapper.
                var identMassListPtr = QtflCallDll.ToIdentMassListStruct(identMassList, identEndMassList);


                int err = _wrapper.QTFLRawData_GetReferenceIonIntensityBySpectrum(
                          spcListPtr,
                          targetMass,
                          targetEndMass,
                          identMassListPtr,
                          identEndMassList.Count,
                          polarity,
                          out reservedPtr);
                if (0 == err)
                {
                    QtflCallDll.QTFLLIB_S_ACT_INT act = (QtflCallDll.QTFLLIB_S_ACT_INT)Marshal.PtrToStructure(reservedPtr, typeof(QtflCallDll.QTFLLIB_S_ACT_INT));

                    // The target intensity is always copied on success, while nNum decides how
                    // many of the fixed intensity fields are added. For example, nNum 3 adds
                    // intensity1 to intensity3 in order.
                    targetInt = act.target;
                    if (act.nNum > 0) { actIntList.Add(act.intensity1); }
                    if (act.nNum > 1) { actIntList.Add(act.intensity2); }
                    if (act.nNum > 2) { actIntList.Add(act.intensity3); }
                    if (act.nNum > 3) { actIntList.Add(act.intensity4); }
                    if (act.nNum > 4) { actIntList.Add(act.intensity5); }

                }
                else
                { result = IoModuleResult.E_FAIL; }

                // The result buffers and the ion structure are freed whether or not the call
                // succeeded; the spectrum-list structure is freed after this block.
                Marshal.FreeHGlobal(identResultPtr);
                identResultPtr = IntPtr.Zero;
                Marshal.FreeCoTaskMem(reservedPtr);
                reservedPtr = IntPtr.Zero;
                Marshal.FreeHGlobal(identMassListPtr);
                identMassListPtr = IntPtr.Zero;
            }

            Marshal.FreeHGlobal(spcListPtr);
            spcListPtr = IntPtr.Zero;

            return result;
        }

        /// <summary>
        /// Get MIC For Mz List
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="mzTransitionList"></param>
        /// <returns></returns>
        public unsafe IoModuleResult GetMICForMzList(MassChromatogramObject chrom, int startRT, int endRT, Int16 segmentNo, Int16 eventNo, IEnumerable<MzTransition> mzTransitionList)
        {
            // The cache key is built from the segment, event and transition list. A cached entry
            // is returned only if copying it into chrom succeeds; otherwise the chromatogram is
            // recomputed.
            string key = _micForMzListCach.ToKey(segmentNo, eventNo, mzTransitionList);

            //キャッシュにあってOKならリターン
            if (_micForMzListCach.ContainsKey(key))
            {
                var result = _micForMzListCach.GetCashMassChromatogram(chrom, key);
                if (Tool.Succeeded(result))
                {
                    return IoModuleResult.S_OK;
                }

            }

            var qtflParam = LoadMassParameters();


            IoModuleResult ret = IoModuleResult.S_OK;
            var polarity = GetPolarity(qtflParam, eventNo);

            var ptr = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM));
            if (IntPtr.Zero != ptr)
            {
                Int32 mzTransCount = 0;
                // The transitions are packed into one unmanaged list, and mzTransCount receives
                // how many entries it holds. A zero pointer frees the chromatogram buffer and
                // returns E_FAIL.
                var mzTransListPtr = QtflCallDll.ToMzListStruct(mzTransitionList, ref mzTransCount);

                if (IntPtr.Zero == mzTransListPtr)
                {
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                    return IoModuleResult.E_FAIL;
                }

                Int32 result = _wrapper.QTFLRawData_GetMICForMzList(out ptr, startRT, endRT, eventNo, polarity, mzTransCount, mzTransListPtr);

                // The transition list is released right after the wrapper call, before the result
                // is examined, because only the returned chromatogram is needed afterwards.
                QtflCallDll.QTFLLIB_S_MZ_TRANSITION.Release(ref mzTransListPtr);

                if (result == 0)
                {
                    ret = QtflCallDll.ToMassChromObj(ptr, chrom);
                    QtflCallDll.QTFLLIB_S_QTFL_MASS_CHROM.Release(ref ptr);

                    //キャッシュ
                    _micForMzListCach.SetCashMassChromatogram(chrom, key);
                }
                else
                {
                    Marshal.FreeHGlobal(ptr);
                    ptr = IntPtr.Zero;
                }
            }
            else
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Drops every cached multi-m/z chromatogram; Dispose calls it, and callers can call it to
        /// force fresh reads.
        /// </summary>
        public void ClearMICForMzListCash()
        {
            _micForMzListCach.ClearAllCash();
        }
        /// <summary>
        /// Averages the scans in averageScanNoList, subtracts the scans in subtractScanNoList, and
        /// returns the spectrum with fresh lists of retention and loop times. The average list must
        /// be non-empty, and both lists must be non-null.
        /// </summary>
        public unsafe IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList, List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile)
        {
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;

            IoModuleResult result = IoModuleResult.E_FAIL;

            var qtflParam = LoadMassParameters();
            if (qtflParam == null)
            {
                return result;
            }

            IntPtr eventPtr = Marshal.AllocHGlobal(sizeof(Int16));
            // Polarity is taken from the first averaged scan. Every distinct scan in both lists
            // must resolve to an event of that same polarity, otherwise the method returns
            // E_INVALIDARG. For example, positive scans 5 and 6 with a negative subtract scan 7
            // are rejected.
            int ret = _wrapper.QTFLRawData_ScanToEventNo(out eventPtr, averageScanNoList[0]);

            //存在癿チェツク(MIVILIA;SQCLOTool::ConvScannoList)
            ushort firstPolarity = 0;
            if (0 == ret)
            {
                var firstEventNo = Marshal.ReadInt16(eventPtr);

                firstPolarity = GetPolarity(qtflParam, firstEventNo);

                //MS or MS/MS内判定
                foreach (uint scanNo in averageScanNoList.Concat(subtractScanNoList).Distinct())
                {
                    ret = _wrapper.QTFLRawData_ScanToEventNo(out eventPtr, scanNo);
                    if (0 != ret)
                    {
                        break;
                    }
                    var eventNo = Marshal.ReadInt16(eventPtr);
                    var polarity = GetPolarity(qtflParam, eventNo);

                    //MSスキャンもしくはMS/MSスキャンで異なっているとErr
                    if (firstPolarity != polarity)
                    {
                        ret = 1;
                        break;
                    }
                }
            }


            Marshal.FreeHGlobal(eventPtr);
            eventPtr = IntPtr.Zero;

            // The event buffer is reused for every lookup and freed once, before the mismatch is
            // reported.
            if (0 != ret)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IntPtr ptrAverageScanNos = QtflCallDll.ToAverageSubtractScanNosStruct(averageScanNoList);
            IntPtr ptrSubtractScanNoList = QtflCallDll.ToAverageSubtractScanNosStruct(subtractScanNoList);

            IntPtr ptrQtflParam = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));
            IntPtr ptrRetTime = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST));
            IntPtr ptrLoopTime = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_LOOP_TIMELIST));

            // If any of the five unmanaged pointers is zero, the wrapper is skipped and the
            // initial E_FAIL is returned.
            if (IntPtr.Zero != ptrQtflParam &&
                IntPtr.Zero != ptrRetTime &&
                IntPtr.Zero != ptrLoopTime &&
                IntPtr.Zero != ptrAverageScanNos &&
                IntPtr.Zero != ptrSubtractScanNoList)
            {
                ret = _wrapper.QTFLRawData_GetSpectrumByScanNoList(
                    out ptrQtflParam,
                    out ptrRetTime,
                    out ptrLoopTime,
                    ptrAverageScanNos,
                    ptrSubtractScanNoList,
                    firstPolarity,
                    bProfile);

                if (ret == S_OK) // success
                {
                    massSpectrum = new MassSpectrumObject();
                    result = QtflCallDll.ToMassSpecObj(ptrQtflParam, massSpectrum, true, this);

                    retTimeList = new List<int>();
                    QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST retTimeListObj =
                        (QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST)
                            Marshal.PtrToStructure(ptrRetTime, typeof(QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST));
                    for (int i = 0; i < retTimeListObj.nNum; i++)
                    {
                        retTimeList.Add(retTimeListObj.pArray[i]);
                    }

                    loopTimeList = new List<int>();
                    QtflCallDll.QTFLLIB_S_LOOP_TIMELIST loopTimeListObj =
                        (QtflCallDll.QTFLLIB_S_LOOP_TIMELIST)Marshal.PtrToStructure(ptrLoopTime,
                            typeof(QtflCallDll.QTFLLIB_S_LOOP_TIMELIST));
                    for (int i = 0; i < loopTimeListObj.nNum; i++)
                    {
                        loopTimeList.Add(loopTimeListObj.pArray[i]);
                    }

                    QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptrQtflParam);
                    QtflCallDll.QTFLLIB_S_LOOP_TIMELIST.Release(ref ptrLoopTime);
                    QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST.Release(ref ptrRetTime);
                }
                else
                {
                    // The same argument-range code as in GetAveragedScanData becomes E_INVALIDARG,
                    // 1 becomes S_FALSE, and any other code becomes -99999.
                    if (ret == -2147024809) // invalid dimensions
                    {
                        result = IoModuleResult.E_INVALIDARG;
                    }
                    else
                    {
                        result = (IoModuleResult) (1 == ret ? S_FALSE : -99999);
                    }

                    Marshal.FreeHGlobal(ptrQtflParam);
                    Marshal.FreeHGlobal(ptrLoopTime);
                    Marshal.FreeHGlobal(ptrRetTime);

                    ptrQtflParam = IntPtr.Zero;
                    ptrLoopTime = IntPtr.Zero;
                    ptrRetTime = IntPtr.Zero;
                }
            }

            // Both scan-number structures are released on every path that reached their creation.
            QtflCallDll.QTFLLIB_S_AVERAGE_SUBTRACT_SCAN_LIST.Release(ref ptrAverageScanNos);
            QtflCallDll.QTFLLIB_S_AVERAGE_SUBTRACT_SCAN_LIST.Release(ref ptrSubtractScanNoList);

            return result;
        }

        /// <summary>
        /// Merges the listed scans by keeping the maximum intensity at each point, after the same
        /// polarity check as GetSpectrumByScanNoList. Here every entry, including the first scan
        /// again, is checked in list order without removing duplicates.
        /// </summary>
        public unsafe IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList, List<uint> mergeScanNoList, bool bProfile)
        {
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;

            IoModuleResult result = IoModuleResult.E_FAIL;

            var qtflParam = LoadMassParameters();
            if (qtflParam == null)
            {
                return result;
            }

            IntPtr eventPtr = Marshal.AllocHGlobal(sizeof(Int16));
            int ret = _wrapper.QTFLRawData_ScanToEventNo(out eventPtr, mergeScanNoList[0]);

            //存在癿チェツク(MIVILIA;SQCLOTool::ConvScannoList)
            ushort firstPolarity = 0;
            if (0 == ret)
            {
                var firstEventNo = Marshal.ReadInt16(eventPtr);

                firstPolarity = GetPolarity(qtflParam, firstEventNo);

                //MS or MS/MS内判定
                foreach (uint scanNo in mergeScanNoList)
                {
                    ret = _wrapper.QTFLRawData_ScanToEventNo(out eventPtr, scanNo);
                    if (0 != ret)
                    {
                        break;
                    }
                    var eventNo = Marshal.ReadInt16(eventPtr);
                    var polarity = GetPolarity(qtflParam, eventNo);

                    //MSスキャンもしくはMS/MSスキャンで異なっているとErr
                    if (firstPolarity != polarity)
                    {
                        ret = 1;
                        break;
                    }
                }
            }


            Marshal.FreeHGlobal(eventPtr);
            eventPtr = IntPtr.Zero;

            if (0 != ret)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IntPtr ptrMergedScanNos = QtflCallDll.ToAverageSubtractScanNosStruct(mergeScanNoList);

            IntPtr ptrQtflParam = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC));
            IntPtr ptrRetTime = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST));
            IntPtr ptrLoopTime = Marshal.AllocHGlobal(sizeof(QtflCallDll.QTFLLIB_S_LOOP_TIMELIST));

            if (IntPtr.Zero != ptrQtflParam &&
                IntPtr.Zero != ptrRetTime &&
                IntPtr.Zero != ptrLoopTime &&
                IntPtr.Zero != ptrMergedScanNos)
            {
                // This wrapper member has no QTFLRawData_ prefix. Because the call is late-bound,
                // its name must match the wrapper exactly or the call fails at run time.
                ret = _wrapper.GetMergedMaximumIntensityMSSpectrum(
                    out ptrQtflParam,
                    out ptrRetTime,
                    out ptrLoopTime,
                    ptrMergedScanNos,
                    firstPolarity,
                    bProfile);

                if (ret == S_OK) // success
                {
                    massSpectrum = new MassSpectrumObject();
                    result = QtflCallDll.ToMassSpecObj(ptrQtflParam, massSpectrum, true, this);

                    retTimeList = new List<int>();
                    QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST retTimeListObj =
                        (QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST)
                            Marshal.PtrToStructure(ptrRetTime, typeof(QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST));
                    for (int i = 0; i < retTimeListObj.nNum; i++)
                    {
                        retTimeList.Add(retTimeListObj.pArray[i]);
                    }

                    loopTimeList = new List<int>();
                    QtflCallDll.QTFLLIB_S_LOOP_TIMELIST loopTimeListObj =
                        (QtflCallDll.QTFLLIB_S_LOOP_TIMELIST)Marshal.PtrToStructure(ptrLoopTime,
                            typeof(QtflCallDll.QTFLLIB_S_LOOP_TIMELIST));
                    for (int i = 0; i < loopTimeListObj.nNum; i++)
                    {
                        loopTimeList.Add(loopTimeListObj.pArray[i]);
                    }

                    QtflCallDll.QTFLLIB_S_QTFL_MASS_SPEC.Release(ref ptrQtflParam);
                    QtflCallDll.QTFLLIB_S_LOOP_TIMELIST.Release(ref ptrLoopTime);
                    QtflCallDll.QTFLLIB_S_RETENSION_TIMELIST.Release(ref ptrRetTime);
                }
                else
                {
                    if (ret == -2147024809) // invalid dimensions
                    {
                        result = IoModuleResult.E_INVALIDARG;
                    }
                    else
                    {
                        result = (IoModuleResult)(1 == ret ? S_FALSE : -99999);
                    }

                    Marshal.FreeHGlobal(ptrQtflParam);
                    Marshal.FreeHGlobal(ptrLoopTime);
                    Marshal.FreeHGlobal(ptrRetTime);

                    ptrQtflParam = IntPtr.Zero;
                    ptrLoopTime = IntPtr.Zero;
                    ptrRetTime = IntPtr.Zero;
                }
            }

            // Only one scan-number structure exists here, and it is released before returning.
            QtflCallDll.QTFLLIB_S_AVERAGE_SUBTRACT_SCAN_LIST.Release(ref ptrMergedScanNos);

            return result;
        }
        #endregion
    }

}
