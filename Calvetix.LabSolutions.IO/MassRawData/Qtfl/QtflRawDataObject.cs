/*
 * Serves mass spectrometry raw data from one storage by forwarding each request to a
 * QtflRawDataMain built at connection. Whenever that object is absent or its wrapper could not be
 * created, it answers E_FAIL, zero or an empty output instead. Times live on two axes: the
 * caller's times include the detector delay and the main object's do not. So every call that takes
 * a retention time first reloads the delay and subtracts it, and every call that returns one adds
 * it back. Single chromatograms go through ReadChrom, which shifts the range before reading and
 * then shifts the result. ConnectFileObj must run before any read; DisconnectFileObj disposes the
 * main object, after which later calls fail.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Qtfl
{
    /// <summary>
    /// Raw data object of Q-TOF data (FileObject.QTFLRAWDATAOBJ), over QtflRawDataMain as
    /// TlmRawDataObject is over TlmRawDataMain. The main object reads through the IOModuleQTFL
    /// wrapper; when CreateWrapper fails (the wrapper assembly is absent), every call answers
    /// E_FAIL (or 0) instead of reaching the missing wrapper.
    /// </summary>
    internal class QtflRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// Storage name handed to the base class through _myStorageName in the constructor.
        /// </summary>
        private const string STGN_QTFLRAWDATA = "QTFL RawData";
        /// <summary>
        /// Name of the stream that SerializeMassParameters reads.
        /// </summary>
        private const string STMN_QTFL_MASSPARAMETERS = "Mass Parameters";

        /// <summary>
        /// Null before ConnectFileObj and after DisconnectFileObj; Ready tests it, so guarded calls
        /// never reach a missing or disposed object.
        /// </summary>
        private QtflRawDataMain _qtflRawDataMain;

        /// <summary>Result of QtflRawDataMain.CreateWrapper at connection.</summary>
        private IoModuleResult _wrapperResult = IoModuleResult.E_FAIL;

        /// <summary>Instrument delay of the data (msec), reloaded before each time-based call.</summary>
        private int _delayTime;

        public QtflRawDataObject()
        {
            _myStorageName = STGN_QTFLRAWDATA;
        }

        /// <summary>
        /// Both conditions are needed: the object exists only while connected, and a failed
        /// CreateWrapper leaves it existing but unusable. Calls guarded here return E_FAIL, 0 or an
        /// empty output instead of calling it.
        /// </summary>
        private bool Ready => _qtflRawDataMain != null && Tool.Succeeded(_wrapperResult);

        /// <summary>
        /// No unsaved changes are reported; the members shown only read from the storage.
        /// </summary>
        internal override bool IsModified => false;

        /// <summary>
        /// The main object is built from _fileObj and GetMyStorage() after the base connection, and
        /// the result CreateWrapper returns decides Ready for every later call. If the wrapper
        /// fails, the object is kept, but only calls that test for null rather than Ready still
        /// reach it.
        /// </summary>
        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
            _qtflRawDataMain = new QtflRawDataMain(_fileObj, GetMyStorage());
            _wrapperResult = _qtflRawDataMain.CreateWrapper();
        }

        /// <summary>
        /// The main object is disposed before the base disconnects, and the field is cleared so
        /// Ready turns false; a second call skips the Dispose.
        /// </summary>
        public override void DisconnectFileObj()
        {
            _qtflRawDataMain?.Dispose();
            _qtflRawDataMain = null;
            base.DisconnectFileObj();
        }

        #region delay time

        /// <summary>
        /// Reloads the delay on every time-based call rather than once at connection. The result
        /// code of GetMSDetectorDelayTime is not checked, so _delayTime gets whatever delay holds
        /// afterwards, starting from 0.
        /// </summary>
        private void SetDelayTime()
        {
            int delay = 0;
            _qtflRawDataMain.GetMSDetectorDelayTime(ref delay);
            _delayTime = delay;
        }

        /// <summary>Reads a chromatogram with times given on the delayed axis, then shifts it back onto it.</summary>
        private IoModuleResult ReadChrom(MassChromatogramObject chrom, ref int startRT, ref int endRT, System.Func<IoModuleResult> read)
        {
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            // The caller's lambda captures its own startRT and endRT, and those same variables
            // arrive here by ref, so read() sees the shifted values. Example: with a delay of 200
            // and a caller range of 1000 to 5000, the main object is asked for 800 to 4800.
            startRT -= _delayTime;
            endRT -= _delayTime;
            IoModuleResult hr = read();
            // On failure the read result is returned as is; on success the shift result replaces
            // it, so a failed shift fails the whole call.
            return Tool.Succeeded(hr) ? _qtflRawDataMain.ShiftChromWithDelayTime(chrom, _delayTime) : hr;
        }

        /// <summary>
        /// Unlike SetDelayTime, this returns the main object's result code and leaves _delayTime
        /// untouched.
        /// </summary>
        public override IoModuleResult GetInternalDelayTime(out int delayTime)
        {
            delayTime = 0;
            return Ready ? _qtflRawDataMain.GetMSDetectorDelayTime(ref delayTime) : IoModuleResult.E_FAIL;
        }

        #endregion

        /// <summary>
        /// Counts and scan numbers carry no time, so they pass through without the delay; each
        /// answers 0 when not Ready.
        /// </summary>
        public override short GetSegmentMax() => Ready ? _qtflRawDataMain.GetSegmentMax() : (short)0;

        public override short GetEventCount(short segmentNo) => Ready ? _qtflRawDataMain.GetEventCount(segmentNo) : (short)0;

        public override uint GetTotalScanNumber() => Ready ? _qtflRawDataMain.GetTotalScanNumber() : 0u;

        public override int GetTotalTime() => Ready ? _qtflRawDataMain.GetTotalTime() : 0;

        public override short GetEventNo(short segmentNo, short eventIndex) => Ready ? _qtflRawDataMain.GetEventNo(segmentNo, eventIndex) : (short)0;

        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo) => Ready ? _qtflRawDataMain.GetNextScanNo(scanNo, direction, eventNo) : 0u;

        /// <summary>
        /// The lambda reads startRT and endRT only when ReadChrom invokes it, which happens after
        /// they have been shifted.
        /// </summary>
        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
            => ReadChrom(chrom, ref startRT, ref endRT, () => _qtflRawDataMain.GetTIC(chrom, startRT, endRT, eventNo));

        /// <summary>Base peak chromatogram of one event.</summary>
        public IoModuleResult GetBPC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
            => ReadChrom(chrom, ref startRT, ref endRT, () => _qtflRawDataMain.GetBPC(chrom, startRT, endRT, eventNo));

        public override IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo)
            => ReadChrom(chrom, ref startRT, ref endRT, () => _qtflRawDataMain.GetMIC(chrom, startRT, endRT, micPageId, eventNo));

        /// <summary>The retention time is not used: the chromatogram is GetMIC's over the range.</summary>
        public override IoModuleResult GetMICbyRT(MassChromatogramObject chrom, int startRT, int endRT, int rt, int micPageId, short eventNo)
            => GetMIC(chrom, startRT, endRT, micPageId, eventNo);

        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool bSetMassRangeOnMRM = false)
            => ReadChrom(chrom, ref startRT, ref endRT, () => _qtflRawDataMain.GetMC(chrom, startRT, endRT, mzTrans, bSetMassRangeOnMRM));

        /// <summary>
        /// Only startRT and endRT are shifted; rt reaches the main object unchanged, on the
        /// caller's axis.
        /// </summary>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt, MzTransition mzTrans)
            => ReadChrom(massChrom, ref startRT, ref endRT, () => _qtflRawDataMain.GetMCbyRT(massChrom, startRT, endRT, rt, mzTrans));

        public override IoModuleResult GetMICForMzList(MassChromatogramObject chrom, int startRT, int endRT, short segmentNo, short eventNo,
            IEnumerable<MzTransition> mzTransitionList, bool executesMergingMzRange = false)
        {
            // Merging runs before the Ready check and may replace mzTransitionList through ref.
            // The lambda built afterwards captures the variable, so it reads the merged list. A
            // merge failure returns at once, without reading.
            if (executesMergingMzRange)
            {
                IoModuleResult merged = MergeMzRange(ref mzTransitionList);
                if (Tool.Failed(merged)) { return merged; }
            }
            return ReadChrom(chrom, ref startRT, ref endRT,
                () => _qtflRawDataMain.GetMICForMzList(chrom, startRT, endRT, segmentNo, eventNo, mzTransitionList));
        }

        /// <summary>
        /// Not guarded by Ready: this reaches the main object even when the wrapper failed, and
        /// does nothing once disconnected.
        /// </summary>
        public override void ClearMICForMzListCash() => _qtflRawDataMain?.ClearMICForMzListCash();

        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT,
            List<MzTransition> tranitionList, short eventNo)
        {
            // The out list is set before the Ready check, so callers get an empty list rather than
            // null on E_FAIL; the main object's call then replaces it.
            massChromList = new List<MassChromatogramObject>();
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            // ReadChrom shifts only one chromatogram, so here the range is shifted inline and each
            // returned chromatogram is shifted in the loop.
            IoModuleResult hr = _qtflRawDataMain.GetMultiMC(out massChromList, mcCount, startRT - _delayTime, endRT - _delayTime, tranitionList, eventNo);
            // The loop stops at the first failed shift and returns its code; chromatograms before
            // it are shifted, and those after it are not.
            for (int i = 0; Tool.Succeeded(hr) && i < massChromList.Count; i++)
            {
                hr = _qtflRawDataMain.ShiftChromWithDelayTime(massChromList[i], _delayTime);
            }
            return hr;
        }

        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            spectrum = null;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            // Only the time is moved. Example: with a delay of 200, rt 1200 reads the spectrum at
            // file time 1000.
            return _qtflRawDataMain.GetSpectrum(out spectrum, rt - _delayTime, eventNo, bProfile);
        }

        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile)
        {
            spectrum = null;
            // A scan number needs no delay shift.
            return Ready ? _qtflRawDataMain.GetSpectrumByScan(out spectrum, scanNo, bProfile) : IoModuleResult.E_FAIL;
        }

        /// <summary>The list's times are taken on the delayed axis; the caller's list is not changed.</summary>
        public override IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, MassSpecListObject SpcList, bool bProfile,
            List<uint> averagedScanList = null, List<int> retTimeList = null, List<int> loopTimeList = null)
        {
            spectrum = null;
            // A null list is rejected before Ready, so it yields E_INVALIDARG even when not
            // connected.
            if (SpcList == null) { return IoModuleResult.E_INVALIDARG; }
            if (!Ready) { return IoModuleResult.E_FAIL; }
            // ToFileTimes converts a clone, so the caller's list keeps its delayed times.
            return _qtflRawDataMain.GetSpcListSpectrum(out spectrum, ToFileTimes(SpcList), bProfile);
        }

        internal override IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum, MassSpecListObject spcList,
            List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            spectrum = null;
            if (spcList == null) { return IoModuleResult.E_INVALIDARG; }
            if (!Ready) { return IoModuleResult.E_FAIL; }
            // subtractList is passed unchanged; only spcList's times are converted.
            return _qtflRawDataMain.GetSpcListSpectrumWithSubtractInfo(out spectrum, ToFileTimes(spcList), subtractList, bProfile);
        }

        private MassSpecListObject ToFileTimes(MassSpecListObject spcList)
        {
            // Cloning first lets the six retention times move without touching the caller's
            // object. Callers check Ready beforehand, since SetDelayTime uses the main object.
            // Example: with a delay of 200, RawSpc times of top 3000, start 2900 and end 3100
            // become 2800, 2700 and 2900, and BackSpc moves the same way.
            MassSpecListObject tmp = spcList.Clone();
            SetDelayTime();
            tmp.RawSpc.TopRetentionTime -= _delayTime;
            tmp.RawSpc.StartRetentionTime -= _delayTime;
            tmp.RawSpc.EndRetentionTime -= _delayTime;
            tmp.BackSpc.TopRetentionTime -= _delayTime;
            tmp.BackSpc.StartRetentionTime -= _delayTime;
            tmp.BackSpc.EndRetentionTime -= _delayTime;
            return tmp;
        }

        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid,
            List<int> retTimeList, List<int> loopTimeList, bool bProfile)
        {
            massSpectrum = null;
            // Scan numbers select the scans, so nothing is shifted; the retention and loop time
            // lists pass through as given.
            return Ready ? _qtflRawDataMain.GetAveragedScanData(out massSpectrum, scanNoList, isCentroid, retTimeList, loopTimeList, bProfile) : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum, out List<int> retTimeList, out List<int> loopTimeList,
            List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile)
        {
            // Every output is set before the test, so each is defined when E_FAIL is returned.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return Ready
                ? _qtflRawDataMain.GetSpectrumByScanNoList(out massSpectrum, out retTimeList, out loopTimeList, averageScanNoList, subtractScanNoList, bProfile)
                : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum, out List<int> retTimeList,
            out List<int> loopTimeList, List<uint> mergeScanNoList, bool bProfile)
        {
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return Ready
                ? _qtflRawDataMain.GetMergedMaximumIntensityMSSpectrum(out massSpectrum, out retTimeList, out loopTimeList, mergeScanNoList, bProfile)
                : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            IoModuleResult hr = _qtflRawDataMain.ScanToRTime(out rt, scanNo);
            // The delay is reloaded and added only after a successful conversion. Example: file
            // time 800 with a delay of 200 returns 1000.
            if (Tool.Succeeded(hr))
            {
                SetDelayTime();
                rt += _delayTime;
            }
            return hr;
        }

        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            scanNo = 0;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            // Example: with a delay of 200, rt 1000 looks up the scan at file time 800.
            return _qtflRawDataMain.RTimeToScan(out scanNo, rt - _delayTime, eventNo);
        }

        public override IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos)
        {
            // The out list starts empty, so it is not null on E_FAIL; both ends are shifted by the
            // same delay.
            scanNos = new List<uint>();
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            return _qtflRawDataMain.RTimeToScan(out scanNos, startRT - _delayTime, endRT - _delayTime, eventNos);
        }

        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            segmentNo = 0;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            return _qtflRawDataMain.RTimeToSegment(out segmentNo, rt - _delayTime);
        }

        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            IoModuleResult hr = _qtflRawDataMain.SegmentToRTime(out startRT, out endRT, segmentNo);
            // Segment bounds come back on the file axis and are moved to the caller's axis only on
            // success.
            if (Tool.Succeeded(hr))
            {
                SetDelayTime();
                startRT += _delayTime;
                endRT += _delayTime;
            }
            return hr;
        }

        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
        {
            startRT = endRT = 0;
            startScanNo = endScanNo = 0;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            IoModuleResult hr = _qtflRawDataMain.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
            // Only the two times are moved; the scan numbers are left as they are.
            if (Tool.Succeeded(hr))
            {
                SetDelayTime();
                startRT += _delayTime;
                endRT += _delayTime;
            }
            return hr;
        }

        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            scanNo = 0;
            if (!Ready) { return IoModuleResult.E_FAIL; }
            SetDelayTime();
            // fromRTime is shifted like any other input time before the main object's
            // GetLoopTopScanNo.
            return _qtflRawDataMain.GetLoopTopScanNo(out scanNo, fromRTime - _delayTime);
        }

        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
        {
            targetScanNo = 0;
            // This works on scan numbers only, so no delay is involved.
            return Ready ? _qtflRawDataMain.GetPreNextScanNoInSameEvent(out targetScanNo, startScanNo, previousSearch) : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            parentAveragedScanList = new List<uint[]>();
            return Ready ? _qtflRawDataMain.GetParentScanList(out parentAveragedScanList, averagedScan) : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData)
        {
            precursorResultData = new PrecursorResultData();
            return Ready ? _qtflRawDataMain.GetPrecursorList(precursorFilter, out precursorResultData) : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList)
        {
            targetInt = 0;
            actIntList = new List<double>();
            return Ready
                ? _qtflRawDataMain.GetReferenceIonIntensityBySpectrum(spcList, targetMass, targetEndMass, identMassList, identEndMassList, out targetInt, out actIntList)
                : IoModuleResult.E_FAIL;
        }


        /// <summary>
        /// Needs Ready because it returns a result; OffMemoryRawData below returns nothing and only
        /// tests for null.
        /// </summary>
        public override IoModuleResult OnMemoryRawData() => Ready ? _qtflRawDataMain.OnMemoryRawData() : IoModuleResult.E_FAIL;

        public override void OffMemoryRawData() => _qtflRawDataMain?.OffMemoryRawData();

        /// <summary>The reader keeps no large buffers apart from the m/z list chromatogram cache.</summary>
        public override void ReleaseLargeMemory() => _qtflRawDataMain?.ClearMICForMzListCash();

        public override byte[] SerializeMassParameters()
        {
            // Stays null, and is returned as null, when the stream cannot be opened.
            byte[] outByteArray = null;
            IStream stm;
            if (Tool.Succeeded(GetStream(STMN_QTFL_MASSPARAMETERS, out stm)) && stm != null)
            {
                outByteArray = CompoundFile.ReadStream(stm);
            }
            // CloseStream is called on every path, including when GetStream failed and stm may be
            // null.
            CloseStream(stm);
            return outByteArray;
        }

        /// <summary>The reader takes the reference ions from the list's own scans, so their events are not needed.</summary>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList)
            => GetReferenceIonIntensityBySpectrum(spcList, targetMass, targetEndMass, identMassList, identEndMassList, out targetInt, out actIntList);

        /// <summary>Each time becomes that of the scan of the event in the loop of the scan nearest to it (standardRt is not needed).</summary>
        public override IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo)
        {
            // The output starts as a copy of the input, so entries the loop has not reached when a
            // failure stops it keep their original times.
            newRtList = new List<int>(rtList);
            IoModuleResult hr = Ready ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
            for (int i = 0; Tool.Succeeded(hr) && i < rtList.Count; i++)
            {
                // Each time goes through scan numbers: RTimeToScan with event 0, then the scan of
                // convertEventNo in the same loop, then back to a time. Both wrappers apply the
                // delay, so input and output stay on the caller's axis.
                hr = RTimeToScan(out uint scanNo, rtList[i], 0);
                if (Tool.Succeeded(hr)) { hr = _qtflRawDataMain.ScanNoToSameLoopScanNo(scanNo, convertEventNo, out scanNo); }
                // newRtList[i] is written only when ScanToRTime succeeded.
                if (Tool.Succeeded(hr)) { hr = ScanToRTime(out int rt, scanNo); newRtList[i] = rt; }
            }
            return hr;
        }

        /// <summary>Moves shift scans within the scan's event; endActual is 1 when the run or the time limits stop it first.</summary>
        public override IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, int endLimitRT,
            ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual)
        {
            // Outputs start as not moved; with a shift of 0 the loop never runs, and only rtActual
            // is filled from scanSrcNo.
            scanDstNo = scanSrcNo;
            shiftActual = 0;
            endActual = 0;
            rtActual = 0;
            IoModuleResult hr = Ready ? ScanToRTime(out rtActual, scanSrcNo) : IoModuleResult.E_FAIL;
            // Each pass moves one scan within the same event, with previousSearch set when shift
            // is negative, until shiftActual equals shift. Example: a shift of -2 from scan 50
            // takes two steps and ends with shiftActual -2 and endActual 0.
            while (Tool.Succeeded(hr) && shiftActual != shift)
            {
                _qtflRawDataMain.GetPreNextScanNoInSameEvent(out uint next, scanDstNo, shift < 0);
                int rt = 0;
                // Limits are compared on the caller's axis, since ScanToRTime adds the delay. When
                // a step is refused, the outputs keep the last accepted scan and hr keeps its
                // earlier success, so stopping early is not an error.
                if (0 == next || Tool.Failed(ScanToRTime(out rt, next)) || rt < startLimitRT || rt > endLimitRT)
                {
                    endActual = 1;
                    break;
                }
                scanDstNo = next;
                rtActual = rt;
                shiftActual += shift < 0 ? -1 : 1;
            }
            return hr;
        }

        #region not supported by this reader (as in TlmRawDataObject)

        /// <summary>
        /// Both methods answer E_NOTIMPL with empty lists, so callers still get non-null outputs.
        /// </summary>
        internal override IoModuleResult GetDependentScanList(int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
        {
            dependentScanList = new List<uint>();
            return IoModuleResult.E_NOTIMPL;
        }

        internal override IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry)
        {
            precursorMzAry = new List<int>();
            return IoModuleResult.E_NOTIMPL;
        }

        #endregion
    }
}
