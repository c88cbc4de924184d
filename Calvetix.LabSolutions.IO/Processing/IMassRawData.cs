/*
 * Declares what the stateless processing code asks of one file's MS raw data: segment and event
 * counts, scan totals, chromatograms, spectra and conversions between scan numbers, retention
 * times and segments. Most members report success or failure as an IoModuleResult and hand their
 * data back through out or ref parameters. In that case the caller must check the result before
 * using the output.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// The MS raw data of one data file as the stateless processing API reads it
    /// (implemented by MassRawData.MassRawDataObject and its per-instrument readers).
    /// </summary>
    public interface IMassRawData
    {
        string FileName { get; }

        short GetSegmentMax();

        short GetEventCount(short segmentNo);

        short GetEventNo(short segmentNo, short eventIndex);

        uint GetTotalScanNumber();

        int GetTotalTime();

        /// <summary>
        /// Fills the chromatogram object passed in, over the range from startRT to endRT, for one
        /// event number.
        /// </summary>
        IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo);

        IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo);

        /// <summary>
        /// bSetMassRangeOnMRM is false unless the caller sets it.
        /// </summary>
        IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool bSetMassRangeOnMRM = false);

        IoModuleResult GetMICForMzList(MassChromatogramObject chrom, int startRT, int endRT, short segmentNo, short eventNo,
            IEnumerable<MzTransition> mzTransitionList, bool executesMergingMzRange = false);

        /// <summary>
        /// When bProfile is set, the spectrum is requested as profile data.
        /// </summary>
        IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile);

        /// <summary>
        /// The three list parameters are optional and default to null.
        /// </summary>
        IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject SpcList, bool bProfile,
            List<uint> averagedScanList = null, List<int> retTimeList = null, List<int> loopTimeList = null);

        IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid,
            List<int> retTimeList, List<int> loopTimeList, bool bProfile);

        IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan);

        IoModuleResult ScanToRTime(out int rt, uint scanNo);

        /// <summary>
        /// Maps a single retention time to one scan of one event. The overload below maps a time
        /// range over several events to a list of scans.
        /// </summary>
        IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo);

        IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos);

        IoModuleResult RTimeToSegment(out short segmentNo, int rt);

        IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo);

        uint GetNextScanNo(uint scanNo, short direction, short eventNo);

        IoModuleResult GetLoopTop(out uint scanNo, int fromRTime);

        IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo);

        /// <summary>
        /// scanDstNo, shiftActual, endActual and rtActual are ref parameters, so they carry the
        /// outcome of the shift back to the caller.
        /// </summary>
        IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, int endLimitRT,
            ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual);

        IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo);

        IoModuleResult GetConnectedEventInfo(out Dictionary<short, short> dicConnectedEvent,
            short targetSegmentNo, short targetEventNo, short startSegmentNo, short endSegmentNo);

        IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList);

        /// <summary>
        /// Same as the overload above, with an extra list of event numbers for the ions being
        /// identified.
        /// </summary>
        IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList);
    }
}
