/*
 * Overrides the listed members of the raw-data contract, public and internal, plus five private
 * retrieval helpers, so that each one throws the NotSupportedException that Unfinished builds.
 * None of them returns an IoModuleResult error code or defers to the base class, so a caller meets
 * an exception where other readers answer with a code or a value.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    // The members of the raw-data contract that this unfinished reader never wrote. Nothing creates this reader
    // (the file object's factory opens LabSolutions GC/MS data with LabSolutionsGCMSRawDataObject), so nothing reads them.
    internal partial class LabSolGcmsSqRawDataObject
    {
        /// <summary>
        /// Builds a new exception for each call, always with the same message. Because the members
        /// use throw expressions, each stack trace starts at the member that was called, not here.
        /// </summary>
        private static NotSupportedException Unfinished()
            => new NotSupportedException("The LabSolutions GC/MS (SQ) reader does not implement this.");

        /// <summary>
        /// Even the queries that return plain numbers rather than result codes throw, so a caller
        /// cannot tell this reader apart by a return value.
        /// </summary>
        public override short GetSegmentMax() => throw Unfinished();
        public override short GetEventCount(short segmentNo) => throw Unfinished();
        public override uint GetTotalScanNumber() => throw Unfinished();
        public override int GetTotalTime() => throw Unfinished();
        /// <summary>
        /// Optional-parameter defaults in C# come from the type that the call is compiled against,
        /// so bSetMassRangeOnMRM defaults to false only for callers typed as this class.
        /// </summary>
        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool bSetMassRangeOnMRM = false) => throw Unfinished();
        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile) => throw Unfinished();
        public override IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject SpcList, bool bProfile, List<uint> averagedScanList = null, List<int> retTimeList = null, List<int> loopTimeList = null) => throw Unfinished();
        public override IoModuleResult ScanToRTime(out int rt, uint scanNo) => throw Unfinished();
        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo) => throw Unfinished();
        /// <summary>
        /// The range overload throws as well, so neither form of RTimeToScan maps times to scans.
        /// </summary>
        public override IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos) => throw Unfinished();
        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt) => throw Unfinished();
        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo) => throw Unfinished();
        public override short GetEventNo(short segmentNo, short eventIndex) => throw Unfinished();
        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo) => throw Unfinished();
        /// <summary>
        /// This throws instead of returning null, so a caller that tests the returned array for
        /// null still receives an exception.
        /// </summary>
        public override byte[] SerializeMassParameters() => throw Unfinished();
        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid, List<int> retTimeList, List<int> loopTimeList, bool bProfile) => throw Unfinished();
        /// <summary>
        /// The on-memory switch and its counterpart both throw, including the void one, so a call
        /// made only for its effect still raises.
        /// </summary>
        public override IoModuleResult OnMemoryRawData() => throw Unfinished();
        public override void OffMemoryRawData() => throw Unfinished();
        public override IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan) => throw Unfinished();
        /// <summary>
        /// The memory release throws like the rest; it does not silently do nothing.
        /// </summary>
        public override void ReleaseLargeMemory() => throw Unfinished();
        /// <summary>
        /// The internal-only members of the contract are covered too, so code inside the assembly
        /// meets the same exception.
        /// </summary>
        internal override IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList) => throw Unfinished();
        internal override IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry) => throw Unfinished();
        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT, List<MzTransition> tranitionList, short eventNo) => throw Unfinished();
        public override IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo) => throw Unfinished();
        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo) => throw Unfinished();
        /// <summary>
        /// The out and ref arguments keep the caller's values, because the throw happens before any
        /// assignment; C# needs no assignment of out parameters on a path that throws.
        /// </summary>
        public override IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, int endLimitRT, ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual) => throw Unfinished();
        public override IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData) => throw Unfinished();
        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime) => throw Unfinished();
        internal override IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile) => throw Unfinished();
        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch) => throw Unfinished();
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList) => throw Unfinished();
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass, List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList) => throw Unfinished();
        public override IoModuleResult GetMICForMzList(MassChromatogramObject chrom, int startRT, int endRT, short segmentNo, short eventNo, IEnumerable<MzTransition> mzTransitionList, bool executesMergingMzRange = false) => throw Unfinished();
        /// <summary>
        /// Clearing the cache throws, just as building it through GetMICForMzList does.
        /// </summary>
        public override void ClearMICForMzListCash() => throw Unfinished();
        public override IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList, List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile) => throw Unfinished();
        /// <summary>
        /// The merged maximum-intensity spectrum, the last public query, throws like all the
        /// others.
        /// </summary>
        public override IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList, List<uint> mergeScanNoList, bool bProfile) => throw Unfinished();

        // The retrieval helpers that this reader's own overrides (GetTIC, GetMIC, GetMICbyRT, GetMCbyRT, GetSpectrum) call.
        private IoModuleResult GetTICHelper(MassChromatogramObject chrom, int startRT, int endRT, short eventNo) => throw Unfinished();
        /// <summary>
        /// A retrieval override of this reader that reaches one of these helpers gets the same
        /// exception, with the helper as the throwing frame.
        /// </summary>
        private IoModuleResult GetMICHelper(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo) => throw Unfinished();
        private IoModuleResult GetMICbyRTHelper(MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, short eventNo) => throw Unfinished();
        private IoModuleResult GetMCbyRTHelper(MassChromatogramObject chrom, int startRT, int endRT, int rt, MzTransition mzTrans) => throw Unfinished();
        private IoModuleResult GetSpectrumHelper(MassSpectrumObject spectrum, int rt, short eventNo) => throw Unfinished();
    }
}
