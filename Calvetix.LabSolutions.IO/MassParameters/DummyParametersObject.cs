/*
 * Implements every parameter query of MassParametersObject with fixed answers, without reading or
 * storing any data. Most methods return E_UNSUPPORTEDFILE or E_NOTIMPL as the status code.
 * Deserialization and compound key lookup return S_OK, and the transition query returns E_FAIL.
 * Out parameters are filled with zero, null, -1 or empty objects, as C# requires. The class keeps
 * no state, so its methods can be called in any order and give the same result each time.
 */
using System.Collections.Generic;


namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// パラメータファイルが存在しない場合の代用とするクラス。
    /// </summary>
    internal class DummyParametersObject : MassParametersObject
    {
        #region Fields

        /// <summary>
        /// Always false, because there is no data here that could change.
        /// </summary>
        internal override bool IsModified => false;

        #endregion

        #region Public Methods

        public override Generic.DeviceIds DeviceID => Generic.DeviceIds.MSID_None;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns false, which signals that there is no parameter content behind this object.
        /// </summary>
        internal override bool IsReadable() => false;

        #endregion Protected Methods

        #region Internal Methods

        public override Generic.Polarities GetPolarity(short segmentNo, short eventIndex) => Generic.Polarities.None;

        /// <summary>
        /// The zeros only satisfy the out contract; the E_UNSUPPORTEDFILE result is what tells the
        /// caller that no analysis time exists.
        /// </summary>
        public override Generic.IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo)
        {
            startTime = 0;
            endTime = 0;
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// The buffer is ignored, even when it is null, and success is returned, so a load reports
        /// S_OK while nothing is stored.
        /// </summary>
        internal override Generic.IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
            => Generic.IoModuleResult.S_OK;

        /// <summary>
        /// The buffer comes back null, so check the result before using it to avoid a null
        /// dereference when writing.
        /// </summary>
        internal override Generic.IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            massParamBuf = null;
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;

        }

        public override Generic.AcqModes GetAcqMode(short segmentNo, short eventIndex) => Generic.AcqModes.None;

        internal override int GetPeriod(short segmentNo, short eventIndex) => 0;

        public override bool IsSupported(ushort funcCode) => false;

        internal override short GetSegmentNo(short eventIndex) => 0;

        internal override bool IsExistEvent(short segmentNo, short eventNo) => false;

        internal override bool IsExistSegmentEvent(short segmentNo, short eventNo) => false;

        public override bool IsExistRtEvent(int rt, short eventNo) => false;

        /// <summary>
        /// Both public range queries forward to the private four-ref overload, passing throwaway
        /// locals for the pair they do not expose.
        /// </summary>
        internal override Generic.IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
        {
            int startMzRaw = 0;
            int endMzRaw = 0;
            return GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        public override Generic.IoModuleResult GetMassRawRange(ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            int startMz = 0;
            int endMz = 0;
            return GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        /// <summary>
        /// The overload assigns none of its refs, so the caller's values pass through unchanged.
        /// For example, a caller that passes startMz = 100 still holds 100 afterwards.
        /// </summary>
        private Generic.IoModuleResult GetMassRange(ref int startMz, ref int endMz, ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
            => Generic.IoModuleResult.E_UNSUPPORTEDFILE;

        internal override Generic.IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, int rt)
        {
            // Returns null here, whereas GetTransition and GetEventInfo return empty lists, so
            // callers must handle both shapes.
            segmentList = null;
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }

        internal override ushort GetMaxEvents() => 0;

        public override Generic.IoModuleResult GetParameters(out string xmlInfo, Generic.MassParams paramId)
        {
            xmlInfo = "";
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;

        }
        public override Generic.IoModuleResult SetParameters(string xmlInfo, Generic.MassParams paramId)
            => Generic.IoModuleResult.E_UNSUPPORTEDFILE;

        internal override short GetEventCount(short segmentNo) => 0;

        /// <summary>
        /// Returns -1 rather than the 0 that the other numeric queries in this class return.
        /// </summary>
        internal override short GetParentEventNo(short segmentNo, short eventNo) => -1;

        /// <summary>
        /// The transition list is empty but not null, and this is the only method here that reports
        /// E_FAIL.
        /// </summary>
        internal override Generic.IoModuleResult GetTransition(out List<Generic.MzTransition> transList, short segmentNo, short eventNo)
        {
            transList = new List<Generic.MzTransition>();
            return Generic.IoModuleResult.E_FAIL;
        }

        public override Generic.IoModuleResult GetEventInfo(out List<Generic.Param.MS.MassEventInfo> eventList)
        {
            eventList = new List<Generic.Param.MS.MassEventInfo>();
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }

        internal override int GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0) => 0;

        internal override short GetAutoMSType(short segmentNo, short eventNo) => 1;

        /// <summary>
        /// This query, the centre-precursor query and the dwell-time queries report E_NOTIMPL
        /// rather than E_UNSUPPORTEDFILE.
        /// </summary>
        public override Generic.IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            qTransmissionMzWidth = 0;
            return Generic.IoModuleResult.E_NOTIMPL;
        }

        public override Generic.IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            isCenterPrecursorMz = false;
            return Generic.IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Reports success with a key of 0, so S_OK alone does not show that a compound key was
        /// found.
        /// </summary>
        public override Generic.IoModuleResult GetCompoundKeyIdFromEventNo(out uint keyId, short eventNo)
        {
            keyId = 0;
            return Generic.IoModuleResult.S_OK;
        }

        public override int GetMaxLoopTime() => 0;

        public override Generic.IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;
            return Generic.IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// The result value says Success while the return code is E_NOTIMPL, so read calcResult
        /// only after checking the return code.
        /// </summary>
        public override Generic.IoModuleResult CalculateDwellTime(out MassParametersObject.CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            calcResult = MassParametersObject.CalculateResult.Success;
            return Generic.IoModuleResult.E_NOTIMPL;
        }

        public override Generic.MzDisplayAccuracy GetMzDisplayAccuracy() => Generic.MzDisplayAccuracy.Unknown;

        /// <summary>
        /// The array passed by ref is returned unchanged.
        /// </summary>
        public override Generic.IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent) => Generic.IoModuleResult.E_NOTIMPL;

        /// <summary>
        /// Sets -1 as the new event number before returning E_NOTIMPL.
        /// </summary>
        public override Generic.IoModuleResult GetNewEventNo(int oldRT, int newRT, short oldEventNo, out short newEventNo)
        {
            newEventNo = -1;
            return Generic.IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Returns a freshly constructed, non-null config together with E_UNSUPPORTEDFILE, so a
        /// non-null config does not mean the lookup succeeded.
        /// </summary>
        public override Generic.IoModuleResult GetParentQtflDdaConfig(out Generic.Param.MS.QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            parentQtflDdaConfig = new Generic.Param.MS.QtflDdaConfig();
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }

        #endregion Internal Methods

    }
}
