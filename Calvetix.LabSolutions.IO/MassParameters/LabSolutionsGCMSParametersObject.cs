/*
 * Reads a serialized GC/MS mass-parameter buffer and answers queries about its segments, events
 * and channels. DeserializeMassParameters strips a 64-byte class-name header and parses the rest
 * as a protobuf GCMSParameters message. It also passes the same bytes to an IoModuleGCMSParameters
 * type that CreateWrapper loads by reflection. Segment and event counts, acquisition modes, mass
 * ranges, collision energy and RT-to-segment lookups go through that late-bound wrapper. XML
 * export and event lists read masses, times and channels straight from the parsed message.
 * Deserialization must therefore run before any query, because both _wrapper and _gcmsParameters
 * stay null until then.
 */
using Google.Protobuf;
using Calvetix.GCMS;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// LabSolutions GC/MS parameters object class
    /// </summary>
    internal class LabSolutionsGCMSParametersObject : MassParametersObject
    {
        /// <summary>
        /// Size of the class-name header at the front of every buffer given to
        /// DeserializeMassParameters; only the bytes after it are parsed and passed to the wrapper.
        /// </summary>
        private const int MASSCLS_CLASSNAME_LENGTH = 64;
        /// <summary>
        /// The only stream version IsReadable accepts; it is compared with the Version field of the
        /// parsed message.
        /// </summary>
        private const Int16 MSPARAM_VERSION = 20;
        private const UInt16 MAX_SIM_CH = 64;
        private const int MAX_IDNAME = 128;
        private const int MSPARAM_VERSION_V001 = 1;
        /// <summary>
        /// Divisor that turns stored mass values into m/z in the XML output; for example a stored
        /// SimMass of 1380 becomes 1380 / 20 = 69.
        /// </summary>
        private const float MS_UNIT_LABGCMS = 20f;
        /// <summary>
        /// Divisor for collision energy in the XML output; for example a stored value of 1500
        /// becomes 15.
        /// </summary>
        private const float CE_UNIT_LABGCMS = 100f;
        /// <summary>
        /// GCMS method parameter.
        /// </summary>
        internal GCMSParameters _gcmsParameters;
        /// <summary>
        /// Late-bound instance of the loaded IoModuleGCMSParameters type. Every call on it is
        /// resolved at run time, so a call made before CreateWrapper has run, or to a member the
        /// loaded type lacks, fails only at run time with a binder exception.
        /// </summary>
        private dynamic _wrapper = null;

        private const int S_OK = 0;
        private const int S_FALSE = 1;

        #region Members
        /// <summary>
        /// Class name
        /// </summary>
        protected String _className;
        /// <summary>
        /// Device ID
        /// </summary>
        protected DeviceIds _deviceID;

        /// <summary>
        /// Get DeviceID.
        /// </summary>
        public override DeviceIds DeviceID
        {
            get { return _deviceID; }
        }

        /// <summary>
        /// App前にParametersの操作を参照する判定用
        /// </summary>
        internal override bool IsModified => false;

        #endregion

        /// <summary>
        /// Stays -1 until DeserializeMassParameters copies the message's Version into it, so
        /// IsReadable returns false before any buffer has been read.
        /// </summary>
        private int _streamVersion = -1;

        /// <summary>
        /// LabSolutionsGCMSParametersObject constractor.
        /// </summary>
        public LabSolutionsGCMSParametersObject()
        {
            _myStorageName = "";
        }

        /// <summary>
        /// Deduce DeviceID From FileObj MassType
        /// </summary>
        internal void DeduceDeviceID()
        {
            // Reset first, so a missing file object or any mass type other than the two handled
            // below leaves the ID at MSID_None.
            _deviceID = DeviceIds.MSID_None;
            if (_fileObj != null)
            {
                // _fileObj comes from the base class; the switch maps the single- and
                // triple-quadrupole mass types to their device IDs.
                switch (_fileObj.GetMassType())
                {
                    case MassType.LabSolGCMSSQ:
                        _deviceID = DeviceIds.MSID_GCMSSQ;
                        break;
                    case MassType.LabSolGCMSTQ:
                        _deviceID = DeviceIds.MSID_GCMSTQ;
                        break;
                    default:
                        break;
                }
            }
        }

        #region Override function

        /// <summary>
        /// Check file version(true:supported false:unsupported)
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            // This is an exact match, so both older and newer stream versions count as unreadable.
            return _streamVersion == MSPARAM_VERSION;
        }

        /// <summary>
        /// Get a polarity in the specified event.
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="eventIndex">Index of the event</param>
        /// <returns></returns>
        public override Polarities GetPolarity(Int16 segmentNo, Int16 eventIndex)
        {
            // The polarity is always positive, whatever segment and event are passed; GetEventInfo
            // copies this value into every entry it builds.
            return Polarities.Positive;
        }

        /// <summary>
        /// Get an ionization type.
        /// </summary>
        /// <returns></returns>
        public IonizationType GetGCMSInterface()
        {
            return IonizationType.None;
        }

        /// <summary>
        /// Get the analysis time in the specified segment of acquisition parameters.
        /// </summary>
        /// <param name="startTime">RT start</param>
        /// <param name="endTime">RT end</param>
        /// <param name="segmentNo">Segment No.(1 - GetSegmentMax())</param>
        /// <returns>Processing result</returns>
        public override IoModuleResult GetAnalysisTime(out Int32 startTime, out Int32 endTime,
                                                       Int16 segmentNo)
        {
            // Both outputs are zeroed first, so a caller that receives E_INVALIDARG still sees
            // defined values.
            startTime = 0;
            endTime = 0;

            // Segment numbers are 1-based and inclusive of GetSegmentMax(), which itself asks the
            // wrapper for the count.
            if (segmentNo <= 0 || segmentNo > GetSegmentMax())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // The wrapper fills both times through ref and returns 0 on success; any non-zero
            // value is reported as E_FAIL.
            var result = _wrapper.GetAnalysisTime(ref startTime, ref endTime, segmentNo);

            if(result == 0)
            {
                return IoModuleResult.S_OK;
            }
            else
            {
                return IoModuleResult.E_FAIL;
            }
        }

        /// <summary>
        /// Deserialize the mass parameter buffer.
        /// </summary>
        /// <param name="massParamBuf">The mass parameter buffer.</param>
        /// <returns>Process result</returns>
        internal override IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
        {
            // The payload is everything after the 64-byte header; for example a 1064-byte buffer
            // yields a 1000-byte payload. A buffer shorter than 64 bytes gives a negative array
            // size, which throws before any parsing.
            byte[] massParams = new byte[massParamBuf.Length - MASSCLS_CLASSNAME_LENGTH];
            Array.Copy(massParamBuf, MASSCLS_CLASSNAME_LENGTH, massParams, 0, massParamBuf.Length - MASSCLS_CLASSNAME_LENGTH);

            using (Stream stream = new MemoryStream(massParams))
            {
                // A fresh message is created on every call because MergeFrom merges into the
                // existing object, and repeated fields such as the segment list would otherwise
                // grow with each read.
                _gcmsParameters = new GCMSParameters();
                // The wrapper is created only after this parse succeeds. It receives the same
                // stripped payload and throws FileNotFoundException when its assembly cannot be
                // found; in that case the version and device ID below are left unchanged.
                _gcmsParameters.MergeFrom(stream);
            }

            // Create wrapper
            var ioModuleResult = CreateWrapper(massParams);

            // Copying the version after parsing is what makes IsReadable meaningful; until then
            // _streamVersion keeps its -1 default.
            _streamVersion = _gcmsParameters.Version;

            // Deduces DeviceID from the mass type of the file object
            this.DeduceDeviceID();

            return ioModuleResult;
        }

        /// <summary>
        /// Create wrapper
        /// </summary>
        /// <param name="massParamByte"></param>
        /// <returns></returns>
        public IoModuleResult CreateWrapper(byte[] massParamByte)
        {
            // This starts as E_FAIL, but the not-found path throws instead of returning, so every
            // normal return from this method is S_OK.
            IoModuleResult result = IoModuleResult.E_FAIL;

            // First, try to locate the DLL in the same folder as this assembly
            string currentPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The assembly is first looked for beside the executing assembly; the
            // architecture-specific subfolder is tried only when that attempt returns null.
            Assembly assembly = LoadAssemblyFlat(currentPath);
            
            // If that doesn't work, try to locate the DLL in the architecture-specific subfolder
            if (null == assembly)
            {
                assembly = LoadAssemblyFolders(currentPath);
            }

            if (null != assembly)
            {
                // The type is looked up by its bare name and built with a constructor that takes
                // the payload byte array. If GetType finds no such type it returns null, and
                // CreateInstance then throws instead of leaving _wrapper unset.
                Type type = assembly.GetType("IoModuleGCMSParameters");
                _wrapper = Activator.CreateInstance(type, massParamByte);

                result = IoModuleResult.S_OK;
            }
            else
            {
                throw new FileNotFoundException("Loading failed for LabSolutions GC/MS parameters", "IoModuleGCMSParameters.dll");
            }

            return result;
        }

        /// <summary>
        /// Only FileNotFoundException is caught and logged here; any other load error, such as a
        /// bad image, propagates to CreateWrapper's caller.
        /// </summary>
        private Assembly LoadAssemblyFlat(string searchPath)
        {
            Assembly assembly = null;
            // The assembly is looked for in the given folder, by the fixed file name
            // IoModuleGCMSParameters.dll.
            string fileName = Path.Combine(searchPath, "IoModuleGCMSParameters.dll");
            try
            {
                // Try to locate the DLL in the same folder as this assembly
                assembly = System.Reflection.Assembly.LoadFrom(fileName);
            }
            catch (FileNotFoundException ex)
            {
                IoModuleLogger.Verbose(ex.Message);
            }
            return assembly;
        }

        /// <summary>
        /// The subfolder is chosen by pointer size: 8 bytes selects x64 and 4 bytes selects x86.
        /// For any other size the path stays a bare folder, the load fails, and null is returned.
        /// </summary>
        private Assembly LoadAssemblyFolders(string searchPath)
        {
            Assembly assembly = null;

            // Find out what architecture the process is running under
            if (8 == IntPtr.Size)
            {
                searchPath = Path.Combine(searchPath, "x64", "IoModuleGCMSParameters.dll");
            }
            else if (4 == IntPtr.Size)
            {
                searchPath = Path.Combine(searchPath, "x86", "IoModuleGCMSParameters.dll");
            }

            try
            {
                // Every exception is swallowed, so a missing or broken DLL in the subfolder only
                // shows up as a null result.
                assembly = System.Reflection.Assembly.LoadFrom(searchPath);
            }
            catch
            {
            }

            return assembly;
        }

        /// <summary>
        /// Serialize Mass Parameters.
        /// </summary>
        /// <param name="massParamBuf"></param>
        /// <returns></returns>
        internal override IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            // Writing is not supported; the output buffer is always null and the result is
            // E_NOTIMPL.
            massParamBuf = null;

            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get segment max.
        /// </summary>
        /// <returns></returns>
        public Int16 GetSegmentMax()
        {
            // The segment count comes only from the wrapper, not from the parsed message, so the
            // two sources can disagree if the wrapper reads the payload differently.
            return _wrapper.GetSegmentMax();
        }

        /// <summary>
        /// Delegate the GetAcqMode call to the assembly.
        /// Get an acquisition mode.
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="eventIndex">Index of the event</param>
        /// <returns></returns>
        public override AcqModes GetAcqMode(Int16 segmentNo, Int16 eventIndex)
        {
            // Segment and event are both 1-based; out-of-range arguments give AcqModes.None
            // instead of an error code, and each bound check makes a separate call to the wrapper.
            if (segmentNo <= 0 || segmentNo > GetSegmentMax()
                || eventIndex <= 0 || eventIndex > GetEventCount(segmentNo))
            {
                return AcqModes.None;
            }

            var value = _wrapper.GetAcqMode(segmentNo, eventIndex);
            // Enum.ToObject accepts any integral value, so a mode number with no matching AcqModes
            // member still comes back, as an undefined enum value.
            return (AcqModes)Enum.ToObject(typeof(AcqModes), value);
        }

        /// <summary>
        /// Get period.
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventIndex"></param>
        /// <returns></returns>
        internal override int GetPeriod(Int16 segmentNo, Int16 eventIndex)
        {
            // The group number is only used as a positive check here. The lookup below indexes the
            // parsed message directly with 0-based indices, so an event the wrapper reports but
            // the message lacks throws instead of returning 0.
            if (ConvertGroupFromSegment(segmentNo, eventIndex) > 0)
            {
                return _gcmsParameters.SegmentPrm[segmentNo - 1].EscanPrm[eventIndex - 1].Period;
            }
            return 0;
        }

        /// <summary>
        /// Check IsSupported
        /// </summary>
        /// <param name="funcCode">Function code</param>
        /// <returns>true:Supported, false:unSupported</returns>
        public override bool IsSupported(UInt16 funcCode)
        {
            bool supported = false;

            // Each flag is tested with a bitwise AND, so a code with either the MS_EV bit or the
            // MS_AR bit set is supported, even if other bits are set too; a code with neither bit
            // set is not.
            if ((funcCode & (UInt16)IoModuleFunction.MS_EV) != 0)
            {
                supported = true;
            }
            else if ((funcCode & (UInt16)IoModuleFunction.MS_AR) != 0)
            {
                supported = true;
            }

            return supported;
        }

        /// <summary>
        /// Get segment no.
        /// </summary>
        /// <param name="eventIndex">Event no.</param>
        /// <returns></returns>
        internal override Int16 GetSegmentNo(Int16 eventIndex)
        {
            // Every event is reported as belonging to segment 1, regardless of the index passed.
            return 1;
        }

        /// <summary>
        /// Check event status
        /// TRUE:Existence,FALSE:Non-existence
        /// </summary>
        /// <param name="segmentNo">Segment No.</param>
        /// <param name="eventNo">Event No. </param>
        /// <returns>true:Supported, false:unSupported</returns>
        internal override Boolean IsExistEvent(Int16 segmentNo, Int16 eventNo)
        {
            // An event exists when the segment lies in 1..GetSegmentMax() and the event lies in
            // 1..GetEventCount(segmentNo); both counts come from the wrapper.
            if ((0 < segmentNo) && (segmentNo <= GetSegmentMax())
                && (0 < eventNo) && (eventNo <= GetEventCount(segmentNo)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check event status<para/>
        /// TRUE:Existence,FALSE:Non-existence
        /// </summary>
        /// <param name="segmentNo">Segment No.</param>
        /// <param name="eventNo">Event No. </param>
        /// <returns>true:Supported, false:unSupported</returns>
        internal override Boolean IsExistSegmentEvent(Int16 segmentNo, Int16 eventNo)
        {
            // Segment-scoped existence is the same check as IsExistEvent for this parameter type.
            return IsExistEvent(segmentNo, eventNo);
        }

        /// <summary>
        /// Check existence of RT event(TRUE:Existence,FALSE:Non-existence)
        /// </summary>
        /// <param name="rt">RT</param>
        /// <param name="eventNo">Event No. </param>
        /// <returns>Process result</returns>
        public override Boolean IsExistRtEvent(Int32 rt, Int16 eventNo)
        {
            List<Int16> segmentList;

            // ConvertSegmentFromRTime always succeeds with exactly one segment, so this loop
            // checks a single candidate segment.
            if (Tool.Succeeded(ConvertSegmentFromRTime(out segmentList, rt)))
            {
                foreach (var segmentNo in segmentList)
                {
                    if (IsExistSegmentEvent(segmentNo, eventNo))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Get the acquisition mass range in the specified event.
        /// </summary>
        /// <param name="startMz">Start mass</param>
        /// <param name="endMz">End mass</param>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="eventNo">Event number</param>
        /// <returns>Processing result</returns>
        internal override IoModuleResult GetMassRange(ref Int32 startMz, ref Int32 endMz,
                                                      Int16 segmentNo, Int16 eventNo)
        {
            // The raw values are filled by the shared helper but then thrown away; only the
            // converted range reaches the caller.
            Int32 startMzRaw = 0;
            Int32 endMzRaw = 0;

            return GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        /// <summary>
        /// Get raw acquisition mass range in the specified event of acquisition parameters.
        /// </summary>
        /// <param name="startMzRaw">Start raw mass</param>
        /// <param name="endMzRaw">End raw mass</param>
        /// <param name="segmentNo">Segment No.(1 - GetSegmentMax())</param>
        /// <param name="eventNo">Event No(1 - GetEventCount(segmentNo))</param>
        /// <returns>Processing result</returns>
        public override IoModuleResult GetMassRawRange(ref Int32 startMzRaw, ref Int32 endMzRaw,
                                                       Int16 segmentNo, Int16 eventNo)
        {
            // Here the converted values are the ones thrown away, and only the raw range reaches
            // the caller.
            Int32 startMz = 0;
            Int32 endMz = 0;

            return GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        /// <summary>
        /// Get mass range
        /// </summary>
        /// <returns></returns>
        private IoModuleResult GetMassRange(ref Int32 startMz, ref Int32 endMz,
                                            ref Int32 startMzRaw, ref Int32 endMzRaw,
                                            Int16 segmentNo, Int16 eventNo)
        {
            // The wrapper writes the range through ref and returns 0 on success; it does no range
            // checking of its own before the call.
            var result = _wrapper.GetMassRange(ref startMz, ref endMz, segmentNo, eventNo);

            // Raw and converted ranges are the same numbers here, because this parameter type has
            // no separate raw scale.
            startMzRaw = startMz;
            endMzRaw = endMz;

            if (result == 0)
            {
                return IoModuleResult.S_OK;
            }
            else
            {
                return IoModuleResult.E_FAIL;
            }
        }

        /// <summary>
        /// Get segment from RT
        /// </summary>
        /// <param name="segmentList"></param>
        /// <param name="rt"></param>
        /// <returns></returns>
        internal override IoModuleResult ConvertSegmentFromRTime(out List<Int16> segmentList, Int32 rt)
        {
            // The result is always S_OK, and the list always holds exactly one entry: whatever
            // segment value the wrapper returns for the retention time.
            IoModuleResult res = IoModuleResult.S_OK;
            segmentList = new List<Int16>();

            Int16 segment = 0;
            segment = _wrapper.ConvertSegmentFromRTime(rt);
            segmentList.Add(segment);

            return res;
        }

        /// <summary>
        /// Gets max events.<para/>
        /// マクシム設定に必要なイベント数の取得
        /// </summary>
        /// <returns></returns>
        internal override UInt16 GetMaxEvents()
        {
            // The wrapper alone supplies the event count used for the maximum setting.
            return _wrapper.GetMaxEvents();
        }

        /// <summary>
        /// The group number is the event number plus GetEventCount(seg) added once for each
        /// preceding segment. For example, with seg 3, ev 2 and 4 events per segment, the result is
        /// 4 + 4 + 2 = 10; for seg 1 it is simply ev. Callers only test whether the result is
        /// positive.
        /// </summary>
        internal Int16 ConvertGroupFromSegment(Int16 seg, Int16 ev)
        {
            Int16 cnt = 0;
            for (Int16 i = 0; i < seg - 1; i++)
            {
                cnt += GetEventCount(seg);
            } 
            cnt += ev;
            return cnt;
        }
        #endregion

        #region GetMsParameter
        /// <summary>
        /// Get GCMS method parameter.
        /// </summary>
        /// <param name="xmlInfo">XML data</param>
        /// <param name="paramId"></param>
        /// <returns>Process result</returns>
        public override IoModuleResult GetParameters(out string xmlInfo, MassParams paramId)
        {
            // xmlInfo starts empty, so an invalid request still returns an empty string rather
            // than null.
            xmlInfo = "";
            // At least one of the Ms or Interface flags must be set; otherwise E_INVALIDARG is
            // returned.
            if ((paramId & (MassParams.Ms | MassParams.Interface)) == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult res = IoModuleResult.S_OK;

            StringBuilder builder = new StringBuilder();

            if ((paramId & MassParams.Ms) != 0)
            {
                // Root element of the MS block. It holds one Segment element per segment and one
                // Event element per event, built from the parsed message.
                XElement xele = new XElement("MSParameter", new XAttribute("Version", "1.0"));

                XElement xAcqMode = new XElement("AcqMode");

                Int16 segmentMax = GetSegmentMax();
                foreach (Int16 segNo in new RangeAtoB(1, segmentMax))
                {
                    XElement xSegment = new XElement("Segment");
                    xSegment.SetAttributeValue("no", segNo);

                    // The event count comes from the wrapper, while the values below are read from
                    // the parsed message at index eventNo - 1.
                    Int16 totalEvents = GetEventCount(segNo);

                    foreach (Int16 eventNo in new RangeAtoB(1, totalEvents))
                    {
                        if (ConvertGroupFromSegment(segNo, eventNo) > 0)
                        {
                            XElement xEvent = new XElement("Event");
                            xEvent.SetAttributeValue("no", eventNo);
                            AcqModes acqMode = GetAcqMode(segNo, eventNo);
                            xEvent.Add(new XElement("AcqMode", acqMode.ToString()));
                            // The period is divided by 1000.0 to write the event time; for example
                            // a stored period of 500 is written as 0.5.
                            xEvent.Add(new XElement("EventTime", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].Period / 1000.0));
                            // Segment start and end times are written as stored, with no scaling,
                            // and are repeated on every event of the segment.
                            xEvent.Add(new XElement("StartTime", _gcmsParameters.SegmentPrm[segNo - 1].StartTime));
                            xEvent.Add(new XElement("EndTime", _gcmsParameters.SegmentPrm[segNo - 1].EndTime));

                            xEvent.Add(new XElement("CompoundName", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].CompName));

                            // A SIM event gets one Channel per SimChPrm entry, numbered from 1,
                            // with its mass as StartMz and EndMz fixed at 0.
                            if (AcqModes.SIM == acqMode)
                            {
                                int totalCh = _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm.Count;
                                for (int ch = 0; ch < totalCh; ch++)
                                {
                                    XElement xChannel = new XElement("Channel");
                                    xChannel.SetAttributeValue("no", ch + 1);
                                    xChannel.Add(new XElement("StartMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm[ch].SimMass / MS_UNIT_LABGCMS));
                                    xChannel.Add(new XElement("EndMz", 0));

                                    xEvent.Add(xChannel);
                                }
                            }
                            else if (AcqModes.Scan == acqMode || AcqModes.Profile == acqMode)
                            {
                                // Scan and Profile events get a single channel numbered 0, whose
                                // range comes from the event's lower and upper limit masses.
                                XElement xChannel = new XElement("Channel");
                                xChannel.SetAttributeValue("no", 0);
                                xChannel.Add(new XElement("StartMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].LowerLimitMass / MS_UNIT_LABGCMS));
                                xChannel.Add(new XElement("EndMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].UpperLimitMass / MS_UNIT_LABGCMS));

                                xEvent.Add(xChannel);
                            }
                            else if (AcqModes.Q1Sim == acqMode || AcqModes.Q3Sim == acqMode || AcqModes.MRM == acqMode)
                            {
                                // For Q1 and Q3 SIM events each channel holds one mass. For MRM
                                // each channel goes from the precursor mass to the SIM (product)
                                // mass.
                                int totalCh = _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm.Count;
                                for (int ch = 0; ch < totalCh; ch++)
                                {
                                    XElement xChannel = new XElement("Channel");
                                    xChannel.SetAttributeValue("no", ch + 1);

                                    if (AcqModes.Q1Sim == acqMode || AcqModes.Q3Sim == acqMode)
                                    {
                                        xChannel.Add(new XElement("StartMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm[ch].SimMass / MS_UNIT_LABGCMS));
                                        xChannel.Add(new XElement("EndMz", 0));
                                    }
                                    else
                                    {
                                        xChannel.Add(new XElement("StartMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm[ch].MrmPrecursorMass / MS_UNIT_LABGCMS));
                                        xChannel.Add(new XElement("EndMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm[ch].SimMass / MS_UNIT_LABGCMS));
                                    }

                                    // Channel collision energy is divided by 100 as a float, so
                                    // fractions are kept; for example 1550 is written as 15.5.
                                    xChannel.Add(new XElement("CE", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].SimChPrm[ch].CollisionEnergy / CE_UNIT_LABGCMS));
                                    // The resolutions are event-level values, so every channel of
                                    // the event repeats the same two numbers.
                                    xChannel.Add(new XElement("Q1Resolution", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].Q1Resolution));
                                    xChannel.Add(new XElement("Q3Resolution", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].Q3Resolution));
                                    xEvent.Add(xChannel);
                                }
                            }
                            else if (AcqModes.Q1Scan == acqMode || AcqModes.Q3Scan == acqMode || AcqModes.NeutralLosScan == acqMode
                                 || AcqModes.PrecursorIonScan == acqMode || AcqModes.ProductIonScan == acqMode)
                            {
                                // Scan-type MS/MS events get one channel numbered 0, holding the
                                // scan range, the target mass and an event-level collision energy.
                                // Product-ion scans add only Q1Resolution, precursor-ion scans add
                                // only Q3Resolution, and the other scan types add neither.
                                XElement xChannel = new XElement("Channel");
                                xChannel.SetAttributeValue("no", 0);
                                xChannel.Add(new XElement("StartMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].LowerLimitMass / MS_UNIT_LABGCMS));
                                xChannel.Add(new XElement("EndMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].UpperLimitMass / MS_UNIT_LABGCMS));

                                xChannel.Add(new XElement("AcqModeMz", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].TargetMass / MS_UNIT_LABGCMS));
                                xChannel.Add(new XElement("CE", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].CollisionEnergy / CE_UNIT_LABGCMS));
                                if (AcqModes.ProductIonScan == acqMode)
                                {
                                    xChannel.Add(new XElement("Q1Resolution", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].Q1Resolution));
                                }
                                else if (AcqModes.PrecursorIonScan == acqMode)
                                {
                                    xChannel.Add(new XElement("Q3Resolution", _gcmsParameters.SegmentPrm[segNo - 1].EscanPrm[eventNo - 1].Q3Resolution));
                                }

                                xEvent.Add(xChannel);
                            }
                            // The event is added even when its mode matched none of the branches
                            // above; it then carries only the common elements such as times and
                            // compound name.
                            xSegment.Add(xEvent);
                        }
                    }
                    xele.Add(xSegment);
                }

                XDocument xdoc = new XDocument(xele);
                // Each requested block is appended as its own XML document, so when both flags are
                // set the string holds two documents, with the MS block first.
                builder.Append(xdoc.ToString());
            }

            if ((paramId & MassParams.Interface) != 0)
            {
                // The storage object is looked up by its type's full name, and the cast throws if
                // the object found is of another type. The value returned by GetMassInterfaceObj
                // is not used, so the MSInterface element carries only its Version attribute.
                var gummInformationObject = (GummInformation.GummInformationObject)_fileObj.GetLssStgObject(typeof(GummInformation.GummInformationObject).ToString());
                gummInformationObject.GetMassInterfaceObj();

                XElement xele = new XElement("MSInterface", new XAttribute("Version", "1.0"));
                XDocument xdoc = new XDocument(xele);
                builder.Append(xdoc.ToString());
            }

            xmlInfo = builder.ToString();

            return res;
        }
        #endregion

        /// <summary>
        /// Delegate the GetEventCount call to the assembly.
        /// Get an event count in the specified segment.
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <returns></returns>
        internal override Int16 GetEventCount(Int16 segmentNo)
        {
            // The event count comes from the wrapper, not from the parsed message.
            return _wrapper.GetEventCount(segmentNo);
        }

        /// <summary>
        /// Get a parent channel number of MS/MS.
        /// </summary>
        /// <param name="segmentNo">Segmnet number</param>
        /// <param name="eventNo">Event number</param>
        /// <returns></returns>
        internal override Int16 GetParentEventNo(Int16 segmentNo, Int16 eventNo)
        {
            // The parent event number is fixed at 1 for every segment and event.
            return 1;
        }

        /// <summary>
        /// Get the transition in the specified event of acquisition parameters.
        /// </summary>
        /// <param name="transList">Transition list</param>
        /// <param name="segmentNo">Segment No.(1 - GetSegmentMax())</param>
        /// <param name="eventNo">Event No(1 - GetEventCount(segmentNo))</param>
        /// <returns>Processing result</returns>
        internal override IoModuleResult GetTransition(out List<MzTransition> transList, Int16 segmentNo, Int16 eventNo)
        {
            // The list is created before validation, so callers receive an empty list along with
            // E_INVALIDARG.
            transList = new System.Collections.Generic.List<MzTransition>();
            Int16 maxSegNo = GetSegmentMax();
            if ((segmentNo <= 0) || segmentNo > maxSegNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            Int16 maxEventNo = GetEventCount(segmentNo);
            if ((eventNo <= 0) || (eventNo > maxEventNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            var ioResult = IoModuleResult.S_OK;

            AcqModes acqMode = this.GetAcqMode(
                segmentNo,
                eventNo);

            // Only SIM, MRM, Q1 SIM and Q3 SIM events produce transitions; any other mode returns
            // an empty list with S_OK.
            if ((AcqModes.SIM == acqMode) || (AcqModes.MRM == acqMode) ||
                (AcqModes.Q1Sim == acqMode) || (AcqModes.Q3Sim == acqMode))
            {
                // The loop stops at the position equal to eventNo. If the parsed message has fewer
                // events than the wrapper reports, nothing matches and the list stays empty
                // instead of an index error being thrown.
                for (int i = 0; i < this._gcmsParameters.SegmentPrm[segmentNo - 1].EscanPrm.Count; i++)
                {
                    if ((i + 1) == eventNo)
                    {
                        // Channel numbers start at 1 and count up in SimChPrm order.
                        Int16 channel = 1;
                        foreach (var simChanelPrm in this._gcmsParameters.SegmentPrm[segmentNo - 1].EscanPrm[i].SimChPrm)
                        {
                            MzTransition mzTrans = new MzTransition();
                            mzTrans.Channel = channel;
                            mzTrans.Segment = segmentNo;
                            mzTrans.Event = eventNo;
                            // The 1-based channel is passed; GetCollisionEnergy lowers it to the
                            // wrapper's 0-based index.
                            mzTrans.CE = this.GetCollisionEnergy(segmentNo, eventNo, channel);
                            if (AcqModes.MRM == acqMode)
                            {
                                // An MRM transition runs from the precursor mass to the SIM
                                // (product) mass, and the raw masses equal the converted ones.
                                mzTrans.StartMass = Tool.ConvertAmuUnitFromGCMS((UInt16)simChanelPrm.MrmPrecursorMass);
                                mzTrans.StartMassRaw = mzTrans.StartMass;
                                mzTrans.EndMass = Tool.ConvertAmuUnitFromGCMS((UInt16)simChanelPrm.SimMass);
                                mzTrans.EndMassRaw = mzTrans.EndMass;
                            }
                            else
                            {
                                // For the SIM variants the start is the SIM mass and the end is
                                // whatever MrmPrecursorMass holds for that channel.
                                mzTrans.StartMass = Tool.ConvertAmuUnitFromGCMS((UInt16)simChanelPrm.SimMass);
                                mzTrans.StartMassRaw = mzTrans.StartMass;
                                mzTrans.EndMass = Tool.ConvertAmuUnitFromGCMS((UInt16)simChanelPrm.MrmPrecursorMass);
                                mzTrans.EndMassRaw = mzTrans.EndMass;
                            }

                            transList.Add(mzTrans);
                            channel = (Int16)(channel + 1);
                        }

                        break;
                    }
                }
            }

            return ioResult;
        }

        /// <summary>
        /// Get the event information in the eventlist.
        /// </summary>
        /// <param name="eventList">Event list</param>
        /// <returns>Process result</returns>
        public override IoModuleResult GetEventInfo(out List<MassEventInfo> eventList)
        {
            // Segment and event numbers follow the order of the parsed message. The counters
            // advance for every event, including ones that add no entry, so the numbers stay
            // aligned with their positions in the message.
            eventList = new List<MassEventInfo>();
            IoModuleResult ioResult = IoModuleResult.S_OK;

            Int16 maxSegmentNo = GetSegmentMax();
            Int16 segmentNo = 1;
            Int16 eventNo = 1;
            // Scan-type entries use channel 0; the SIM and MRM branches reset this counter before
            // and after their own loops.
            Int16 channel = 0;

            foreach (GCMS.SegmentParam segmentParam in this._gcmsParameters.SegmentPrm)
            {
                foreach (GCMS.EscanParam escanParam in segmentParam.EscanPrm)
                {
                    // The mode still comes from the wrapper, so an event the wrapper does not
                    // count is seen as AcqModes.None and adds no entry.
                    AcqModes acqMode = GetAcqMode(segmentNo, eventNo);
                    Polarities polarity = GetPolarity(segmentNo, eventNo);

                    // No entry is added to the list for Hpmf or Profile events.
                    if (AcqModes.Hpmf == acqMode || AcqModes.Profile == acqMode)
                    {
                        //Profile
                        MassEventInfo massEventInfo = new MassEventInfo();
                    }
                    else if (AcqModes.Scan == acqMode ||
                             AcqModes.Q1Scan == acqMode || AcqModes.Q3Scan == acqMode ||
                             AcqModes.NeutralLosScan == acqMode || AcqModes.PrecursorIonScan == acqMode ||
                             AcqModes.ProductIonScan == acqMode)
                    {
                        // Each scan-type event adds exactly one entry to the list.
                        MassEventInfo massEventInfo = new MassEventInfo();
                        massEventInfo.Segment = segmentNo;
                        massEventInfo.Event = eventNo;
                        massEventInfo.StartRt = segmentParam.StartTime;
                        massEventInfo.EndRt = segmentParam.EndTime;

                        massEventInfo.Channel = channel;
                        massEventInfo.AnalysisMode = acqMode;
                        // Converted and raw masses use the same conversion, so they are always
                        // equal.
                        massEventInfo.StartMz = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.LowerLimitMass);
                        massEventInfo.EndMz = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.UpperLimitMass);
                        massEventInfo.StartMzRaw = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.LowerLimitMass);
                        massEventInfo.EndMzRaw = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.UpperLimitMass);
                        massEventInfo.AcqModeMz = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.TargetMass);
                        // Channel 0 reaches the wrapper unchanged. MinCE and MaxCE copy the single
                        // CE value, so the reported CE range has zero width.
                        massEventInfo.CE = GetCollisionEnergy(segmentNo, eventNo, channel);
                        massEventInfo.MinCE = massEventInfo.CE;
                        massEventInfo.MaxCE = massEventInfo.CE;
                        massEventInfo.ParentEvent = 0;
                        massEventInfo.Polarity = polarity;

                        eventList.Add(massEventInfo);
                    }
                    else if (AcqModes.SIM == acqMode || AcqModes.Q3Sim == acqMode ||
                             AcqModes.Q1Sim == acqMode)
                    {
                        // Each SIM channel adds one entry numbered from 1, with EndMz 0 and all
                        // collision-energy fields fixed at 0.
                        channel = 0;
                        foreach (var simChannelParam in escanParam.SimChPrm)
                        {
                            MassEventInfo massEventInfo = new MassEventInfo();

                            massEventInfo.Segment = segmentNo;
                            massEventInfo.Event = eventNo;
                            massEventInfo.StartRt = segmentParam.StartTime;
                            massEventInfo.EndRt = segmentParam.EndTime;

                            massEventInfo.Channel = (Int16)(channel + 1);
                            massEventInfo.AnalysisMode = acqMode;
                            massEventInfo.StartMz = Tool.ConvertAmuUnitFromGCMS((UInt16)simChannelParam.SimMass);
                            massEventInfo.EndMz = 0;
                            massEventInfo.StartMzRaw = Tool.ConvertAmuUnitFromGCMS((UInt16)simChannelParam.SimMass);
                            massEventInfo.EndMzRaw = 0;
                            massEventInfo.MinCE = 0;
                            massEventInfo.MaxCE = 0;
                            massEventInfo.AcqModeMz = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.TargetMass);
                            massEventInfo.CE = 0;
                            massEventInfo.ParentEvent = 0;
                            massEventInfo.Polarity = polarity;

                            eventList.Add(massEventInfo);
                            channel = (Int16)(channel + 1);
                        }
                        channel = 0;
                    }
                    else if (AcqModes.MRM == acqMode)
                    {
                        // Each MRM channel adds one entry numbered from 1, running from the
                        // precursor mass to the SIM mass.
                        channel = 0;
                        foreach (var simChannelParam in escanParam.SimChPrm)
                        {
                            MassEventInfo massEventInfo = new MassEventInfo();

                            massEventInfo.Segment = segmentNo;
                            massEventInfo.Event = eventNo;
                            massEventInfo.StartRt = segmentParam.StartTime;
                            massEventInfo.EndRt = segmentParam.EndTime;

                            massEventInfo.Channel = (Int16)(channel + 1);
                            massEventInfo.AnalysisMode = acqMode;
                            massEventInfo.StartMz = Tool.ConvertAmuUnitFromGCMS((UInt16)simChannelParam.MrmPrecursorMass);
                            massEventInfo.EndMz = Tool.ConvertAmuUnitFromGCMS((UInt16)simChannelParam.SimMass);
                            massEventInfo.StartMzRaw = Tool.ConvertAmuUnitFromGCMS((UInt16)simChannelParam.MrmPrecursorMass);
                            massEventInfo.EndMzRaw = Tool.ConvertAmuUnitFromGCMS((UInt16)simChannelParam.SimMass);
                            massEventInfo.AcqModeMz = Tool.ConvertAmuUnitFromGCMS((UInt16)escanParam.TargetMass);
                            // The 1-based channel is passed here; GetCollisionEnergy turns it into
                            // the wrapper's 0-based channel. MinCE and MaxCE are not set in this branch.
                            massEventInfo.CE = GetCollisionEnergy(segmentNo, eventNo, (Int16)(channel + 1));
                            massEventInfo.ParentEvent = 0;
                            massEventInfo.Polarity = polarity;

                            eventList.Add(massEventInfo);
                            channel = (Int16)(channel + 1);
                        }
                        channel = 0;
                    }
                    // The event number advances even for events that added no entry, such as
                    // Profile events.
                    eventNo += 1;
                }

                segmentNo += 1;
                // Event numbering restarts at 1 in each segment.
                eventNo = 1;
            }

            return ioResult;
        }

        /// <summary>
        /// Adds up the event counts of all segments in the parsed message; for example segments
        /// with 2, 4 and 1 events give 7.
        /// </summary>
        private UInt16 GetEscanGroupMax()
        {
            UInt16 max = 0;
            foreach (var segmentPrm in _gcmsParameters.SegmentPrm)
            {
                max += (UInt16)segmentPrm.EscanPrm.Count;
            }
            return max;
        }

        /// <summary>
        /// Get collision energy.
        /// </summary>
        /// <param name="SegmentNo"></param>
        /// <param name="EventNo"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        internal override int GetCollisionEnergy(Int16 SegmentNo, Int16 EventNo, Int16 channel = 0)
        {
            // Negative segment or event numbers return 0 without calling the wrapper; zero is not
            // rejected and is passed on to the wrapper as is.
            Int32 eneryg = 0;
            //Wrapperを使う
            if (0 > SegmentNo || 0 > EventNo)
            {
                return eneryg;
            }
            // A 1-based channel becomes 0-based, and 0 is left as is, so channels 0 and 1 both
            // reach the wrapper as 0.
            if (channel > 0)
            {
                channel -= 1;
            }
            // The wrapper's value must convert implicitly to Int32, so this is integer division
            // and truncates; for example 1550 gives 15, whereas the XML export keeps 15.5.
            eneryg = _wrapper.GetCollisionEnergy(SegmentNo, EventNo, channel) / 100;
            return eneryg;
        }

        /// <summary>
        /// Set the parameter
        /// </summary>
        /// <param name="xmlInfo"></param>
        /// <param name="paramId"></param>
        /// <returns></returns>
        public override IoModuleResult SetParameters(string xmlInfo, MassParams paramId)
        {
            // Parameters cannot be written; every call returns E_UNSUPPORTEDFILE and leaves the
            // object unchanged.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// Get AutoMS Type
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override Int16 GetAutoMSType(Int16 segmentNo, Int16 eventNo)
        {
            // The AutoMS type is fixed at 1 for every segment and event.
            return 1;
        }

        /// <summary>
        /// Get QTransmissionMzWidth
        /// </summary>
        /// <param name="qTransmissionMzWidth"></param>
        /// <returns></returns>
        public override IoModuleResult GetQTransmissionMzWidth(out Int32 qTransmissionMzWidth)
        {
            // The width is set to 0 and the call reports E_NOTIMPL.
            qTransmissionMzWidth = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get IsCenterPrecursorMz
        /// </summary>
        /// <param name="isCenterPrecursorMz"></param>
        /// <returns></returns>
        public override IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            // The flag is set to false and the call reports E_NOTIMPL.
            isCenterPrecursorMz = false;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Get Compound Key Id From EventNo
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetCompoundKeyIdFromEventNo(out UInt32 keyId, Int16 eventNo)
        {
            // Unlike the neighbouring stubs, this one reports success, with key ID 0 for every
            // event.
            keyId = 0;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get Max Loop Time
        /// </summary>
        /// <returns></returns>
        public override Int32 GetMaxLoopTime()
        {
            // The maximum loop time is always 0.
            return 0;
        }

        /// <summary>
        /// GetDwellTime
        /// </summary>
        /// <param name="minDwellTime"></param>
        /// <param name="maxDwellTime"></param>
        /// <returns></returns>
        public override IoModuleResult GetDwellTime(out Int32 minDwellTime, out Int32 maxDwellTime)
        {
            // Both dwell times are set to 0 and the call reports E_NOTIMPL.
            minDwellTime = 0;
            maxDwellTime = 0;

            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// CalculateDwellTime
        /// </summary>
        /// <param name="calcResult"></param>
        /// <param name="targetLoopTime"></param>
        /// <param name="isCorrected"></param>
        /// <returns></returns>
        public override IoModuleResult CalculateDwellTime(out CalculateResult calcResult, Int32 targetLoopTime, bool isCorrected)
        {
            // calcResult is set to Success even though the call itself reports E_NOTIMPL, so
            // callers must check the return value.
            calcResult = CalculateResult.Success;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// GetAcqMode
        /// </summary>
        /// <returns></returns>
        public AcqModes GetAcqMode()
        {
            // This overload casts the message's top-level AcqMode field directly, while the
            // overload that takes segment and event asks the wrapper.
            return (AcqModes)_gcmsParameters.AcqMode;
        }

        /// <summary>
        /// GetParametersWrapper
        /// </summary>
        /// <returns></returns>
        public IntPtr GetParametersWrapper()
        {
            // The pointer is whatever the wrapper exposes; this call needs CreateWrapper to have
            // run.
            return _wrapper.GetNativeParametersWrapperPtr();
        }

        public override MzDisplayAccuracy GetMzDisplayAccuracy() => MzDisplayAccuracy.Unknown;

        /// <summary>
        /// 連続再測定時に使用する GetConnectChromatogramEventInfo
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="startSegmentNo"></param>
        /// <param name="endSegmentNo"></param>
        /// <param name="endScanRT"></param>
        /// <param name="aryEvent"></param>
        /// <returns></returns>
        public override IoModuleResult GetConnectChromatogramEventInfo(Int16 segmentNo, Int16 eventNo, int startSegmentNo, Int16 endSegmentNo, int endScanRT, ref Int16[] aryEvent)
        {
            // startSegmentNo is narrowed to Int16 by an unchecked cast. The wrapper fills aryEvent
            // through ref; it returns 0 for S_OK and 1 for S_FALSE, and any other code maps to
            // E_FAIL.
            switch (_wrapper.GetConnectChromatogramEventInfo(segmentNo, eventNo, (Int16)startSegmentNo, endSegmentNo, endScanRT, ref aryEvent))
            {
            case 0:
                    return IoModuleResult.S_OK;
                case 1:
                    return IoModuleResult.S_FALSE;
                default:
                    return IoModuleResult.E_FAIL;
            }
        }

        /// <summary>
        /// 新しいイベント番号を取得する。
        /// </summary>
        /// <param name="oldRT">再測定対象のスキャンのRT</param>
        /// <param name="newRT">再測定スキャンのRT</param>
        /// <param name="oldEventNo">再測定対象のスキャンのイベント番号</param>
        /// <param name="newEventNo">新しい再測定スキャンのイベント番号</param>
        /// <returns></returns>
        public override IoModuleResult GetNewEventNo(int oldRT, int newRT, Int16 oldEventNo, out Int16 newEventNo)
        {
            // The new event number starts as the old one, so every path that does not remap it
            // returns the original number.
            newEventNo = oldEventNo;

            Int16 oldSegmentNo = 0, newSegmentNo = 0;

            // 再測定対象のスキャンのセグメント番号を取得する。
            var ioModuleResult = this.ConvertSegmentFromRTime(out var oldSegmentNoList, oldRT);
            // Only the first segment is used, and the number stays 0 when the lookup fails or
            // returns no segment.
            if (Tool.Succeeded(ioModuleResult) && (oldSegmentNoList.Count > 0))
            {
                oldSegmentNo = oldSegmentNoList[0]; // 最初のセグメント
            }

            // 再測定スキャンのセグメント番号を取得する。
            ioModuleResult = this.ConvertSegmentFromRTime(out var newSegmentNoList, newRT);
            if (Tool.Succeeded(ioModuleResult) && (newSegmentNoList.Count > 0))
            {
                newSegmentNo = newSegmentNoList[0]; // 最初のセグメント
            }

            // Remapping happens only when both retention times map to known, different segments;
            // otherwise the old event number is kept.
            if (oldSegmentNo > 0 && newSegmentNo > 0 && oldSegmentNo != newSegmentNo)
            {
                // 再測定対象のスキャンのイベントタイプを取得する。
                var acqMode = this.GetAcqMode(oldSegmentNo, oldEventNo);

                // MRMおよび Q1,Q3の場合は、連続再測定スキャンのイベント番号を取得する
                if (AcqModes.Q3Sim == acqMode || AcqModes.Q1Sim == acqMode || AcqModes.MRM == acqMode)
                {
                    Int16 startSegmentNo = 0;
                    Int16 endSegmentNo = 0;
                    Int16[] aryEvent = null;

                    // The start and end are put in ascending order, so the wrapper always receives
                    // a low-to-high range whichever way the scan moved.
                    if (oldSegmentNo < newSegmentNo)
                    {
                        startSegmentNo = oldSegmentNo;
                        endSegmentNo = newSegmentNo;
                    }
                    else
                    {
                        startSegmentNo = newSegmentNo;
                        endSegmentNo = oldSegmentNo;
                    }

                    // The old segment and event identify the scan, and newRT is passed as the end
                    // scan retention time.
                    ioModuleResult = this.GetConnectChromatogramEventInfo(oldSegmentNo, oldEventNo, startSegmentNo, endSegmentNo, newRT, ref aryEvent);
                    if (Tool.Failed(ioModuleResult))
                    {
                        // A failing result from the wrapper call is returned as is, and newEventNo
                        // keeps the old number.
                        return ioModuleResult;
                    }

                    // 連続再測定イベントを取得
                    if (oldSegmentNo < newSegmentNo)
                    {
                        // Moving forward, the new segment is the last element of the range; for
                        // example old segment 2 and new segment 5 read aryEvent[3]. A 0 entry
                        // means no event was found, and the old number is kept.
                        if (aryEvent[endSegmentNo - startSegmentNo] != 0)
                        {
                            newEventNo = aryEvent[endSegmentNo - startSegmentNo];
                        }
                    }
                    else
                    {
                        // Moving backward, the new segment is the start of the range, so its event
                        // is read from aryEvent[0].
                        if (aryEvent[0] != 0)
                        {
                            newEventNo = aryEvent[0];
                        }
                    }
                }
            }

            // After the checks above, S_OK is returned whether or not the event number changed.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get Parent Qtfl Dda Config
        /// </summary>
        /// <param name="parentQtflDdaConfig"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetParentQtflDdaConfig(out QtflDdaConfig parentQtflDdaConfig, Int16 segmentNo, Int16 eventNo)
        {
            // An empty config is returned together with E_UNSUPPORTEDFILE, since this parameter
            // type has no DDA settings.
            parentQtflDdaConfig = new QtflDdaConfig();
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
    }
}
