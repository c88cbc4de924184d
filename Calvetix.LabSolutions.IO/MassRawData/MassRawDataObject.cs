/*
 * Declares the base for mass raw data readers that live as a storage object inside a file object:
 * derived readers implement the abstract queries for chromatograms, spectra, scan and
 * retention-time conversion, segments and events. The virtual members give defaults: delay-time
 * access reports E_NOTIMPL and clearing the spectra cache does nothing. Two helpers hold real
 * logic here. GetConnectedEventInfo maps a segment range to one event, and MergeMzRange joins
 * overlapping m/z ranges into a sorted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.MassRawData
{
    /// <summary>
    /// Exposes IMassRawData over a storage object; only FileName and the helpers at the end are
    /// implemented here, the rest is left to derived readers.
    /// </summary>
    internal abstract class MassRawDataObject : LssStgObject, IMassRawData
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = FileObject.MASSRAWDATAOBJ;
        /// <summary>
        /// Holds the same key as FileTag.
        /// </summary>
        internal const string StreamName = FileObject.MASSRAWDATAOBJ;
        public string FileName
        {
            get
            {
                // The name is read from the file object held by the LssStgObject base, not stored
                // in this class.
                return _fileObj.FileName;
            }
        }

        public abstract short GetSegmentMax();

        public abstract short GetEventCount(short segmentNo);

        public abstract uint GetTotalScanNumber();

        public abstract int GetTotalTime();

        public abstract IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo);

        public abstract IoModuleResult GetMIC(
            MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo);

        public abstract IoModuleResult GetMICbyRT(
            MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, short eventNo);

        public abstract IoModuleResult GetMC(
            MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool bSetMassRangeOnMRM = false);

        public abstract IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile);

        public abstract IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile);

        public abstract IoModuleResult GetSpcListSpectrum(
            out MassSpectrumObject spectrum,
            MassSpecListObject SpcList,
            bool bProfile, 
            List<uint> averagedScanList = null, 
            List<int> retTimeList = null,
            List<int> loopTimeList = null
            );

        public abstract IoModuleResult ScanToRTime(out int rt, uint scanNo);

        public abstract IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo);

        /// <summary>
        /// Overload that fills a list of scan numbers from a retention-time range and several event
        /// numbers, where the other form takes one time and one event.
        /// </summary>
        public abstract IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos);

        public abstract IoModuleResult RTimeToSegment(out short segmentNo, int rt);

        public abstract IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo);

        public abstract short GetEventNo(short segmentNo, short eventIndex);

        public abstract uint GetNextScanNo(uint scanNo, short direction, short eventNo);

        public abstract byte[] SerializeMassParameters();

        public abstract IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt, MzTransition mzTrans);

        public abstract IoModuleResult GetAveragedScanData(
            out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid, List<int> retTimeList, List<int> loopTimeList, bool bProfile);

        public abstract IoModuleResult OnMemoryRawData();

        public abstract void OffMemoryRawData();

        /// <summary>
        /// 親のAveragedScanList取得処理
        /// </summary>
        /// <param name="parentAveragedScanList">親のAveragedScanList</param>
        /// <param name="averagedScan">averagedScan行の値</param>
        /// <returns>結果</returns>
        public abstract IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan);

        public abstract void ReleaseLargeMemory();

        internal abstract IoModuleResult GetDependentScanList(
            int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList);

        internal abstract IoModuleResult GetPrecursorListForDependent(
            int startRT, int endRT, short eventNo, out List<int> precursorMzAry);

        internal abstract IoModuleResult GetMultiMC(
            out List<MassChromatogramObject> massChromList,
            short mcCount,
            int startRT,
            int endRT,
            List<MzTransition> tranitionList,
            short eventNo);

        public abstract IoModuleResult ConvertToRTimeForSpecifiedEvent(
            out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo);

        public abstract IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo);

        public abstract IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, int endLimitRT, ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual);

        public abstract IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData);

        public abstract IoModuleResult GetLoopTop(out uint scanNo, int fromRTime);

        /// <summary>
        /// スペクトルリストと減算するスペクトル情報からスペクトルを取得する
        /// <para>スペクトルリストに減算リストに含まれるスペクトル情報の減算を行う</para>
        /// </summary>
        /// <param name="spectrum">スペクトル</param>
        /// <param name="spcList">スペクトルリスト</param>
        /// <param name="subtractList">減算するスペクトル情報リスト</param>
        /// <param name="bProfile">プロファイルか否か</param>
        /// <returns>結果</returns>
        internal abstract IoModuleResult GetSpcListSpectrumWithSubtractInfo(
            out MassSpectrumObject spectrum,
            MassSpecListObject spcList,
            List<MassSpecSubtractObject> subtractList,
            bool bProfile);


        /// <summary>
        /// 指定したスキャン番号から次、又は前の同一イベントのスキャン番号を取得する
        /// </summary>
        /// <param name="targetScanNo">検索したスキャン番号</param>
        /// <param name="startScanNo">スキャン番号</param>
        /// <param name="previousSearch">前検索の場合true</param>
        public abstract IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch);

        public abstract IoModuleResult GetReferenceIonIntensityBySpectrum(
            MassSpecListObject spcList,
            int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList,
            out double targetInt, out List<double> actIntList);

        /// <summary>
        /// Same as the overload above, with an event number list added beside the identifying
        /// masses.
        /// </summary>
        public abstract IoModuleResult GetReferenceIonIntensityBySpectrum(
            MassSpecListObject spcList,
            int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList,
            out double targetInt, out List<double> actIntList);


        /// <summary>
        /// 外部（制御部）から装置遅延時間を設定する
        /// </summary>
        /// <param name="delayTime">遅延時間</param>
        public virtual IoModuleResult SetDelayTimeExternally(int delayTime) => IoModuleResult.E_NOTIMPL;

        /// <summary>
        /// 内部（データファイルかGPCオファイル）の装置遅延時間を取得する
        /// </summary>
        /// <param name="delayTime">遅延時間</param>
        public virtual IoModuleResult GetInternalDelayTime(out int delayTime)
        {
            // Readers without an instrument delay report none.
            delayTime = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        public abstract IoModuleResult GetMICForMzList(
            MassChromatogramObject chrom, int startRT, int endRT, short segmentNo, short eventNo, 
            IEnumerable<MzTransition> mzTransitionList, bool executesMergingMzRange = false);

        public abstract void ClearMICForMzListCash();

        public abstract IoModuleResult GetSpectrumByScanNoList(
            out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList,
            List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile);

        public abstract IoModuleResult GetMergedMaximumIntensityMSSpectrum(
            out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList,
            List<uint> mergeScanNoList, bool bProfile);

        /// <summary>
        /// データキャッシュをクリアする
        /// </summary>
        public virtual void ClearSpectraCache() { } 

        /// <summary>
        /// 連結しているイベントの情報を取得
        /// </summary>
        /// <param name="dicConnectedEvent">イベント番号取得のキーをセグメント番号、値をイベント番号とする辞書</param>
        /// <param name="targetSegmentNo">連結の開始となるセグメント番号</param>
        /// <param name="targetEventNo">連結の開始となるイベント</param>
        /// <param name="startSegmentNo">連結の開始のセグメント番号</param>
        /// <param name="endSegmentNo">連結の終了のセグメント番号</param>
        /// <returns>処理結果</returns>
        public virtual IoModuleResult GetConnectedEventInfo(
            out Dictionary<short, short> dicConnectedEvent,
            short targetSegmentNo, short targetEventNo, short startSegmentNo, short endSegmentNo)
        {
            // Set first so that every failing path leaves the out value null.
            dicConnectedEvent = null;

            // All four numbers must be positive and the range must not be reversed;
            // targetSegmentNo is only checked here and plays no part in the result.
            if (targetSegmentNo <= 0 || targetEventNo <= 0 || startSegmentNo <= 0 || endSegmentNo <= 0 || startSegmentNo > endSegmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            dicConnectedEvent = new Dictionary<short, short>();
            // Each segment from start to end inclusive maps to the same event number, so start 2,
            // end 4 and event 3 give {2:3, 3:3, 4:3}; derived readers can override this method
            // when the event differs per segment.
            for (short i = startSegmentNo; i <= endSegmentNo; i++)
            {
                dicConnectedEvent.Add(i, targetEventNo);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 重なり合うm/z範囲を結合する
        /// </summary>
        /// <param name="mzTransitionList">m/z範囲リスト</param>
        /// <returns>結果</returns>
        internal IoModuleResult MergeMzRange(ref IEnumerable<MzTransition> mzTransitionList)
        {
            // A null or empty sequence fails with E_INVALIDARG and leaves the caller's reference
            // unchanged.
            if (mzTransitionList == null || mzTransitionList.Count() <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Sorting by start mass lets one pass do the merge, since each range either extends
            // the open group or closes it; OrderBy is stable, so ranges with equal starts keep
            // their input order.
            var sortedList = mzTransitionList.OrderBy(t => t.StartMass);
            MzTransition current = null;
            var mergedList = new List<MzTransition>();
            foreach (var trans in sortedList)
            {
                if (current == null)
                {
                    // The first range in start order opens the first group.
                    current = trans;
                }
                else if (trans.StartMass <= current.EndMass)
                {
                    // A range that starts at or before the open group's end overlaps or touches
                    // it, so the end grows to the larger of the two: [100,200] then [150,250]
                    // becomes [100,250], while [150,180] leaves [100,200]. This writes EndMass on
                    // the caller's MzTransition object that opened the group.
                    current.EndMass = Math.Max(current.EndMass, trans.EndMass);
                }
                else
                {
                    // A gap closes the open group, so with [100,250] open, [300,400] starts a new
                    // one.
                    mergedList.Add(current);
                    current = trans;
                }
            }

            // Adds the last open group, which the loop itself never adds; for non-empty input
            // current is set by this point.
            if (current != null)
            {
                mergedList.Add(current);
            }

            // The ref argument is replaced by the merged list, so [100,200], [300,400], [150,250]
            // comes back as [100,250], [300,400] in start order.
            mzTransitionList = mergedList;
            return IoModuleResult.S_OK;
        }
    }
}
