using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Acquisition parameters of single-quadrupole LCMS (2020) data: the stored method block is read
    /// and answered by QlmParametersMng. The stream starts with the 64-byte class name, as the
    /// other MassParameters streams do. Read-only: nothing is written back.
    /// </summary>
    internal class QlmParametersObject : MassParametersObject
    {
        /// <summary>
        /// Length in bytes of the class-name header at the start of the stream. Buffers shorter
        /// than this are refused.
        /// </summary>
        private const int MASSCLS_CLASSNAME_LENGTH = 64;

        private QlmParametersMng _mng;

        public override DeviceIds DeviceID => DeviceIds.MSID_2011;

        internal override bool IsModified => false;

        /// <summary>
        /// The manager is created on first use, so queries made before any
        /// DeserializeMassParameters call still get an empty manager rather than null.
        /// </summary>
        private QlmParametersMng Mng => _mng ?? (_mng = new QlmParametersMng(_fileObj));

        internal override bool IsReadable() => Mng.IsReadable();

        internal SQlmMsParam GetMsParamRef() => Mng.GetMsParamRef();

        internal override IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
        {
            // A buffer that cannot even hold the class-name header is refused before anything is
            // read.
            if (massParamBuf == null || massParamBuf.Length < MASSCLS_CLASSNAME_LENGTH)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }
            // A fresh manager replaces any earlier one, so nothing parsed from a previous buffer
            // remains.
            _mng = new QlmParametersMng(_fileObj);
            using (var reader = new BinaryReader(new MemoryStream(massParamBuf)))
            {
                // The class name is skipped without being checked.
                reader.ReadBytes(MASSCLS_CLASSNAME_LENGTH);
                // The manager reads from just past the header. The reader and its stream are
                // disposed when this call returns, so all parsing has to finish inside it.
                return _mng.DeserializeMassParameters(reader);
            }
        }

        internal override IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            massParamBuf = null;
            // Nothing is written back: the buffer stays null and the result is always
            // E_UNSUPPORTEDFILE.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        public override IoModuleResult GetParameters(out string xmlInfo, MassParams paramId) => Mng.GetParameters(out xmlInfo, paramId);

        public override IoModuleResult SetParameters(string xmlInfo, MassParams paramId) => Mng.SetParameters(xmlInfo, paramId);

        public override bool IsSupported(ushort funcCode) => Mng.IsSupported(funcCode);

        public override Polarities GetPolarity(short segmentNo, short eventIndex) => Mng.GetPolarity(segmentNo, eventIndex);

        public override AcqModes GetAcqMode(short segmentNo, short eventIndex) => Mng.GetAcqMode(segmentNo, eventIndex);

        public override IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo) => Mng.GetAnalysisTime(out startTime, out endTime, segmentNo);

        internal override int GetPeriod(short segmentNo, short eventIndex) => Mng.GetPeriod(segmentNo, eventIndex);

        /// <summary>The first segment that holds the event; 0 when none does.</summary>
        internal override short GetSegmentNo(short eventIndex)
        {
            // Segments are tried in order from 1 to GetSegmentMax, and the first match wins. For
            // example, if the event exists in segments 2 and 4, the answer is 2.
            for (short seg = 1; seg <= Mng.GetSegmentMax(); seg++)
            {
                if (Mng.IsExistEvent(seg, eventIndex))
                {
                    return seg;
                }
            }
            return 0;
        }

        internal override short GetEventCount(short segmentNo) => Mng.GetEventCount(segmentNo);

        internal override ushort GetMaxEvents() => Mng.GetMaxEvents();

        /// <summary>A single quadrupole has no dependent events.</summary>
        internal override short GetParentEventNo(short segmentNo, short eventNo) => -1;

        /// <summary>
        /// Always 1, the plain MS role in AutoMSTypes, because no event here is a survey or
        /// dependent one.
        /// </summary>
        internal override short GetAutoMSType(short segmentNo, short eventNo) => 1;

        internal override bool IsExistEvent(short segmentNo, short eventNo) => Mng.IsExistEvent(segmentNo, eventNo);

        /// <summary>
        /// This type draws no separate segment-event distinction, so the same manager test as
        /// IsExistEvent answers it.
        /// </summary>
        internal override bool IsExistSegmentEvent(short segmentNo, short eventNo) => Mng.IsExistEvent(segmentNo, eventNo);

        public override bool IsExistRtEvent(int rt, short eventNo)
        {
            // A failed conversion or a null segment list counts as "no such event at this time".
            if (Tool.Failed(Mng.ConvertSegmentFromRTime(out List<short> segments, rt)) || segments == null)
            {
                return false;
            }
            // True when any segment covering rt holds the event. For example, if rt lies in
            // segments 1 and 2 and the event exists only in 2, the answer is true.
            return segments.Exists(seg => Mng.IsExistEvent(seg, eventNo));
        }

        internal override IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
        {
            // The manager fills the converted and the raw ranges together. Only the converted pair
            // reaches the caller; these raw locals are thrown away.
            int startMzRaw = 0;
            int endMzRaw = 0;
            return Mng.GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        public override IoModuleResult GetMassRawRange(ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            // This mirrors GetMassRange, but here the converted pair is discarded and the raw pair
            // is returned.
            int startMz = 0;
            int endMz = 0;
            return Mng.GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        internal override IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, int rt) => Mng.ConvertSegmentFromRTime(out segmentList, rt);

        internal override IoModuleResult GetTransition(out List<MzTransition> transList, short segmentNo, short eventNo) => Mng.GetTransition(out transList, segmentNo, eventNo);

        public override IoModuleResult GetEventInfo(out List<MassEventInfo> eventList) => Mng.GetEventInfo(out eventList);

        /// <summary>No collision cell.</summary>
        internal override int GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0) => 0;

        public override IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            qTransmissionMzWidth = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            isCenterPrecursorMz = false;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetCompoundKeyIdFromEventNo(out uint keyId, short eventNo)
        {
            keyId = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        public override int GetMaxLoopTime() => 0;

        public override IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            // Reports Failed together with E_NOTIMPL, since this type has no dwell-time settings.
            calcResult = CalculateResult.Failed;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// When the manager has no parameter block, Unknown is returned instead of throwing.
        /// </summary>
        public override MzDisplayAccuracy GetMzDisplayAccuracy() => Mng.GetMsParamRef()?.MzDisplayAccuracy ?? MzDisplayAccuracy.Unknown;

        public override IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent)
            => IoModuleResult.E_NOTIMPL;

        public override IoModuleResult GetNewEventNo(int oldRT, int newRT, short oldEventNo, out short newEventNo)
        {
            newEventNo = -1;
            return IoModuleResult.E_NOTIMPL;
        }

        public override IoModuleResult GetParentQtflDdaConfig(out QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            // The out value is a new default QtflDdaConfig rather than null, so callers that
            // ignore the result code can still read it.
            parentQtflDdaConfig = new QtflDdaConfig();
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
    }
}
