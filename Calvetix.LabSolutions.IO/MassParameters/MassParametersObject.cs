/*
 * Defines the contract that each instrument-specific acquisition-parameter class fills in. It
 * covers turning the stored parameter block into bytes and back, answering XML parameter requests,
 * and describing segments, events, polarity, mass ranges, transitions, timing and dwell times.
 * Every member except GetMassRawRange is abstract, so each derived class must answer all of them,
 * even if only with a fixed value or an error code. Segment and event numbers travel as shorts.
 * Results come back as IoModuleResult codes, with the values in out or ref parameters.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// MSの分析パラメータ(MassParameters ストリーム)の抽象クラス。
    /// FileObject が質量分析計の種類から派生クラス(Tlm, Qlm, Qtfl, Gcms...)を選んで生成する。
    /// </summary>
    public abstract class MassParametersObject : LssStgObject, Processing.IMassParametersObject
    {
        /// <summary>FileObject.GetLssStgObject に渡す名前</summary>
        public const string FileTag = FileObject.MSPARAMETERSOBJ;

        /// <summary>ドウェルタイム計算の結果</summary>
        public enum CalculateResult
        {
            /// <summary>
            /// CalculateDwellTime hands one of these back through its out parameter beside the
            /// IoModuleResult, so callers must check both.
            /// </summary>
            Success,
            Failed,
            UpperLimitOver,
            LowerLimitOver,
        }

        /// <summary>IsSupported に渡す機能コード</summary>
        public enum ObjectIdType : ushort
        {
            /// <summary>
            /// Its value 2 is the funcCode bit passed to IsSupported to ask whether chromatograms
            /// may span segments.
            /// </summary>
            MSOverSegment = 2,
        }

        public abstract DeviceIds DeviceID { get; }

        /// <summary>
        /// Receives the whole stored stream, header included. Each derived class decides what to
        /// skip and how to parse the rest.
        /// </summary>
        internal abstract IoModuleResult DeserializeMassParameters(byte[] massParamBuf);

        internal abstract IoModuleResult SerializeMassParameters(out byte[] massParamBuf);

        public abstract IoModuleResult GetParameters(out string xmlInfo, MassParams paramId);

        public abstract IoModuleResult SetParameters(string xmlInfo, MassParams paramId);

        /// <summary>
        /// funcCode is a bit value such as ObjectIdType.MSOverSegment. The derived class alone
        /// decides which bits it answers true for.
        /// </summary>
        public abstract bool IsSupported(ushort funcCode);

        public abstract Polarities GetPolarity(short segmentNo, short eventIndex);

        public abstract AcqModes GetAcqMode(short segmentNo, short eventIndex);

        public abstract IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo);

        internal abstract int GetPeriod(short segmentNo, short eventIndex);

        internal abstract short GetSegmentNo(short eventIndex);

        internal abstract short GetEventCount(short segmentNo);

        internal abstract ushort GetMaxEvents();

        internal abstract short GetParentEventNo(short segmentNo, short eventNo);

        internal abstract short GetAutoMSType(short segmentNo, short eventNo);

        internal abstract bool IsExistEvent(short segmentNo, short eventNo);

        internal abstract bool IsExistSegmentEvent(short segmentNo, short eventNo);

        public abstract bool IsExistRtEvent(int rt, short eventNo);

        /// <summary>
        /// The m/z values are passed by ref, so the caller's variables are overwritten with the
        /// event's range.
        /// </summary>
        internal abstract IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo);

        /// <summary>生の(変換前の)質量範囲。対応しない種類は E_NOTIMPL。</summary>
        public virtual IoModuleResult GetMassRawRange(ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
            => IoModuleResult.E_NOTIMPL;

        /// <summary>
        /// A retention time may fall inside several segments, hence a list rather than a single
        /// number.
        /// </summary>
        internal abstract IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, int rt);

        internal abstract IoModuleResult GetTransition(out List<MzTransition> transList, short segmentNo, short eventNo);

        public abstract IoModuleResult GetEventInfo(out List<MassEventInfo> eventList);

        internal abstract int GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0);

        public abstract IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth);

        public abstract IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz);

        public abstract IoModuleResult GetCompoundKeyIdFromEventNo(out uint keyId, short eventNo);

        public abstract int GetMaxLoopTime();

        public abstract IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime);

        public abstract IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected);

        public abstract MzDisplayAccuracy GetMzDisplayAccuracy();

        public abstract IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent);

        public abstract IoModuleResult GetNewEventNo(int oldRT, int newRT, short oldEventNo, out short newEventNo);

        public abstract IoModuleResult GetParentQtflDdaConfig(out QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo);
    }
}
