/*
 * Serves mass raw-data reads for one data file from a repository object built over the streams of
 * its instrument storage. ConnectFileObj must run first. It opens every stream the repository's
 * stream set names and builds the repository only when all of them open. DisconnectFileObj
 * disposes the repository and closes the streams. While there is no repository, the read overrides
 * fall back to the base class's answers; otherwise they forward the call, convert units and
 * integer types, and map zero answers of several lookups to E_FAIL. Chromatograms pass through
 * Fill and spectra through Read, which copy the repository's results into the generic chromatogram
 * and spectrum objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Dummy;
using Calvetix.MIVILIA.DataRepository;
using Google.Protobuf;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// Raw data object of GC-MS NT data (FileObject.LABSOLUTIONSGCMSNTRAWDATAOBJ): hands its reads on to the
    /// MIVILIA raw-data repository (RawDataRepository) over the repository's streams (StreamSet), as
    /// QtflRawDataObject does to QtflRawDataMain. The streams lie in the root storage named like the
    /// instrument storage that LabSolutionsGCMSNTGumObject opens ("CalvetixGCMS.1"), as the LC-MS compact
    /// reader's do. Members the repository has no counterpart for answer as DummyRawDataObject does.
    /// Times are in ms; masses in 1/10000 u here, in 1/100 u (10 mu) in the repository.
    /// </summary>
    internal class LabSolutionsGCMSNTRawDataObject : DummyRawDataObject
    {
        /// <summary>
        /// Name of the root storage whose streams are opened; the constructor stores it in the base
        /// class's storage name.
        /// </summary>
        private const string STGN_LABSOLUTIONSGCMSNTRAWDATA = "CalvetixGCMS.1";

        /// <summary>
        /// Every stream opened by ConnectFileObj, kept so DisconnectFileObj can close each one,
        /// including those opened before a later stream failed to open.
        /// </summary>
        private readonly List<IStream> _streams = new List<IStream>();
        /// <summary>
        /// Null until every stream has opened, and again after disconnect; the read overrides test
        /// it and give the base class's dummy answers while it is null.
        /// </summary>
        private RawDataRepository _repository;

        public LabSolutionsGCMSNTRawDataObject()
        {
            _myStorageName = STGN_LABSOLUTIONSGCMSNTRAWDATA;
        }

        internal override bool IsReadable() => _repository != null;

        /// <summary>Opens the repository over the streams of the instrument storage; without all of them there is none.</summary>
        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
            var streamSet = new StreamSet();
            // The stream set's name list decides which streams are needed. The first name that
            // fails to open ends the connection with no repository, so IsReadable answers false
            // and all reads give the base answers. Streams already opened stay in _streams until
            // DisconnectFileObj.
            foreach (string name in StreamSet.GetStreamNameList())
            {
                if (GetStream(name, out IStream stream) != IoModuleResult.S_OK)
                {
                    return;
                }
                _streams.Add(stream);
                streamSet.AddStream(stream, name);
            }
            // Built only after every stream has been added, so the repository never gets a partial
            // set.
            _repository = new RawDataRepository(streamSet);
        }

        public override void DisconnectFileObj()
        {
            // The repository goes first because it reads through the streams closed just after it;
            // setting it to null sends later calls back to the base class.
            _repository?.Dispose();
            _repository = null;
            _streams.ForEach(CloseStream);
            _streams.Clear();
            base.DisconnectFileObj();
        }

        /// <summary>
        /// The repository's counts and numbers are cast to short, as the base signatures require.
        /// </summary>
        public override short GetSegmentMax() => _repository == null ? base.GetSegmentMax() : (short)_repository.GetSegmentCount();

        public override short GetEventCount(short segmentNo) => _repository == null ? base.GetEventCount(segmentNo) : (short)_repository.GetEventCountInSegment(segmentNo);

        public override short GetEventNo(short segmentNo, short eventIndex) => _repository == null ? base.GetEventNo(segmentNo, eventIndex) : (short)_repository.GetEventNo(segmentNo, eventIndex);

        /// <summary>
        /// Without a repository the null-conditional call yields null and ?? takes the base answer;
        /// the next line works the same way.
        /// </summary>
        public override uint GetTotalScanNumber() => _repository?.GetExecutedScanCount() ?? base.GetTotalScanNumber();

        public override int GetTotalTime() => _repository?.GetLastRetentionTime_ms() ?? base.GetTotalTime();

        /// <summary>The acquisition method the repository holds (read by LabSolutionsGCMSNTParametersObject); null without one.</summary>
        public override byte[] SerializeMassParameters() => _repository?.GetAcquisitionMethod().ToByteArray();

        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            if (_repository == null)
            {
                return base.SegmentToRTime(out startRT, out endRT, segmentNo);
            }
            // The event list fills start and end by ref with the segment's analysis time in ms.
            // Both start at 0 and are cast to int, and the result is S_OK whatever they hold.
            uint start = 0, end = 0;
            _repository.GetAcquisitionMethod().EventList.GetAnalysisTime(ref start, ref end, segmentNo);
            startRT = (int)start;
            endRT = (int)end;
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            if (_repository == null)
            {
                return base.RTimeToSegment(out segmentNo, rt);
            }
            // Item1 of the converted tuple is a list of segment numbers for the time, and
            // FirstOrDefault takes the first. An empty list gives 0, which is answered with
            // E_FAIL.
            segmentNo = _repository.GetAcquisitionMethod().ConvertSegmentFromRTime(rt).Item1.FirstOrDefault();
            return segmentNo > 0 ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            if (_repository == null)
            {
                return base.ScanToRTime(out rt, scanNo);
            }
            // Always S_OK: the repository's retention time in ms is cast to int as it is.
            rt = (int)_repository.ScanNoToRetentionTimeMsec(scanNo);
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            if (_repository == null)
            {
                return base.RTimeToScan(out scanNo, rt, eventNo);
            }
            // A scan number of 0 from the repository means no scan of the event was found at that
            // time, and becomes E_FAIL.
            scanNo = _repository.RetentionTimeMsecToScanNo((uint)rt, (uint)eventNo);
            return scanNo > 0 ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
        }

        /// <summary>direction: 1 the next scan of the event, -1 the previous one, 0 the event's scan of the same loop.</summary>
        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo) => _repository?.GetNextScanNo(scanNo,
            direction > 0 ? Direction.Forward : direction < 0 ? Direction.Reverse : Direction.Current, (uint)eventNo) ?? base.GetNextScanNo(scanNo, direction, eventNo);

        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
        {
            if (_repository == null)
            {
                return base.GetPreNextScanNoInSameEvent(out targetScanNo, startScanNo, previousSearch);
            }
            // previousSearch true searches backwards and false forwards; a target scan of 0 is a
            // failure.
            targetScanNo = _repository.GetPreNextScanNoInSameEvent(startScanNo, previousSearch ? Direction.Reverse : Direction.Forward);
            return targetScanNo > 0 ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
        }

        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            if (_repository == null)
            {
                return base.GetLoopTop(out scanNo, fromRTime);
            }
            // The loop-top scan found for the time is returned with S_OK, even when it is 0.
            scanNo = _repository.GetLoopTopScanNoFromRetentionTime((uint)fromRTime);
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
        {
            if (_repository == null)
            {
                return base.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
            }
            // Only the event goes to the repository, which gives the times and scan numbers of the
            // event's centroid data; a start scan of 0 means it found none.
            _repository.GetStartEndRTScanNoCentroid((uint)eventNo, out uint start, out uint end, out startScanNo, out endScanNo);
            startRT = (int)start;
            endRT = (int)end;
            return startScanNo > 0 ? IoModuleResult.S_OK : IoModuleResult.E_FAIL;
        }

        #region chromatograms

        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            if (_repository == null)
            {
                return base.GetTIC(chrom, startRT, endRT, eventNo);
            }
            // The event is set before Fill, which adds the segment from the repository's
            // chromatogram.
            chrom.Transition.Event = eventNo;
            return Fill(chrom, _repository.GetTIC((uint)eventNo, (uint)startRT, (uint)endRT), Tool.CHROM_TYPE_TIC);
        }

        /// <summary>The event's TIC when StartMass is Tool.TYPE_TIC; else StartMass to EndMass, one nominal mass when EndMass is 0.</summary>
        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool bSetMassRangeOnMRM = false)
        {
            // A TIC transition is served by GetTIC with the transition's event, so the mass
            // conversion below is skipped; with no repository the base class answers both cases.
            if (_repository == null || Tool.IsTIC(mzTrans.StartMass))
            {
                return _repository == null ? base.GetMC(chrom, startRT, endRT, mzTrans, bSetMassRangeOnMRM) : GetTIC(chrom, startRT, endRT, mzTrans.Event);
            }
            chrom.Transition = mzTrans.Clone();
            // Masses go from 1/10000 u to the repository's 1/100 u by integer division, which
            // drops the last two digits: StartMass 1234567 (123.4567 u) becomes 12345 (123.45 u).
            // EndMass is taken by its magnitude, and 0 stays 0, the one-nominal-mass case.
            return Fill(chrom, _repository.GetMC((uint)mzTrans.Event, mzTrans.Channel, (uint)startRT, (uint)endRT,
                (uint)mzTrans.StartMass / 100, (uint)Math.Abs(mzTrans.EndMass) / 100), Tool.CHROM_TYPE_MC);
        }

        /// <summary>The retention time is not used: the chromatogram is GetMC's over the range.</summary>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt, MzTransition mzTrans)
            => GetMC(massChrom, startRT, endRT, mzTrans);

        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList, short mcCount, int startRT, int endRT,
            List<MzTransition> tranitionList, short eventNo)
        {
            if (_repository == null)
            {
                return base.GetMultiMC(out massChromList, mcCount, startRT, endRT, tranitionList, eventNo);
            }
            // One chromatogram per transition, added in the order of tranitionList, each read with
            // the event and channel of its own transition.
            massChromList = new List<MassChromatogramObject>();
            IoModuleResult hr = IoModuleResult.S_OK;
            foreach (MzTransition transition in tranitionList)
            {
                var chrom = new MassChromatogramObject();
                hr = GetMC(chrom, startRT, endRT, transition);
                massChromList.Add(chrom);
            }
            return hr;
        }

        /// <summary>
        /// Copies a repository chromatogram into the generic one point by point, then sets its
        /// type, scan and time bounds, interval and intensity extremes from the source.
        /// </summary>
        private static IoModuleResult Fill(MassChromatogramObject chrom, MIVILIA.IChromatogram source, short chromType)
        {
            IList<MIVILIA.ChromatogramPoint> points = source.ChromPointList;
            chrom.AllocatePoint(points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                chrom.RetTimeList[i] = points[i].RetentionTimeMsec;
                // Intensities above int.MaxValue are clamped before the cast, so 3000000000
                // becomes 2147483647; saturation becomes 1 or 0.
                chrom.ChromIntList[i] = (int)Math.Min(points[i].Intensity, int.MaxValue);
                chrom.SaturateList[i] = (byte)(points[i].IsSaturate ? 1 : 0);
            }
            chrom.ChromType = chromType;
            chrom.TotalPoints = (uint)points.Count;
            // each point carries its own retention time; start and end are the scan numbers of the first and last point
            chrom.IsUseMassChromData = true;
            chrom.StartPoint = source.StartScanNo;
            chrom.EndPoint = source.EndScanNo;
            chrom.StartRT = source.StartRetentionTimeMsec;
            chrom.EndRT = source.EndRetentionTimeMsec;
            chrom.MinInterval = (uint)source.MinInterval;
            chrom.IsSameInterval = source.IsSameInterval;
            // A fixed interval is reported only when the source says the spacing is even, and is 0
            // otherwise; MinInterval keeps the smallest spacing in both cases.
            chrom.Interval = source.IsSameInterval ? (uint)source.MinInterval : 0;
            // Max and Min throw on an empty sequence, so an empty chromatogram gets 0 for both.
            chrom.MaxInt = points.Count > 0 ? chrom.ChromIntList.Max() : 0;
            chrom.MinInt = points.Count > 0 ? chrom.ChromIntList.Min() : 0;
            chrom.AnalysisMode = (AcqModes)source.AcqMode;
            chrom.Transition.Segment = (short)source.SegmentNo;
            return IoModuleResult.S_OK;
        }

        #endregion

        #region spectra

        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            if (_repository == null)
            {
                return base.GetSpectrum(out spectrum, rt, eventNo, bProfile);
            }
            // The time is turned into the event's scan first, so the spectrum is that of a single
            // scan.
            return GetSpectrumByScan(out spectrum, _repository.RetentionTimeMsecToScanNo((uint)rt, (uint)eventNo), bProfile);
        }

        /// <summary>
        /// A single scan is read as a one-item list through Read.
        /// </summary>
        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile)
            => _repository == null ? base.GetSpectrumByScan(out spectrum, scanNo, bProfile) : Read(out spectrum, MIVILIA.SpectrumType.Single, new List<uint> { scanNo });

        /// <summary>The mean spectrum of the scans (retention times of each, and loop times, added to the lists).</summary>
        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid,
            List<int> retTimeList, List<int> loopTimeList, bool bProfile)
        {
            if (_repository == null)
            {
                return base.GetAveragedScanData(out massSpectrum, scanNoList, isCentroid, retTimeList, loopTimeList, bProfile);
            }
            // The scans' times are appended to the caller's lists in scan-list order, after
            // whatever the lists already held; a null list is skipped.
            retTimeList?.AddRange(_repository.ScanNoToRetentionTimeMsec(scanNoList).Select(rt => (int)rt));
            loopTimeList?.AddRange(_repository.ScanNoToLoopTime(scanNoList).Select(t => (int)t));
            return Read(out massSpectrum, MIVILIA.SpectrumType.Average, scanNoList);
        }

        /// <summary>The repository's spectrum of the scans: its centroid and profile points, its event and time.</summary>
        private IoModuleResult Read(out MassSpectrumObject spectrum, MIVILIA.SpectrumType type, List<uint> scanNoList)
        {
            spectrum = null;
            // The spectrum type and scan list go to the repository. A null answer leaves the out
            // spectrum null and gives E_INVALIDARG.
            MIVILIA.IMassSpectrumMIVILIA source = _repository.GetMassSpectrum(new SpectrumCondition(type, scanNoList));
            if (source == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // RawStart and RawEnd are the lowest and highest scans of the list, whatever its
            // order. Intensities are cast to int, and the total is clamped at int.MaxValue.
            spectrum = new MassSpectrumObject
            {
                ScanNo = source.ScanNo,
                RawStart = scanNoList.Min(),
                RawEnd = scanNoList.Max(),
                RetentionTime = (int)source.RetentionTimeMsec,
                SegmentNo = (short)source.SegmentNo,
                EventNo = (short)source.EventNo,
                AnalysisMode = (AcqModes)source.AcqMode,
                BPMass = (int)source.BasePeakMz10000u,
                BPInt = (int)source.BasepeakIntensity,
                TotalInt = (int)Math.Min(source.CentroidTotalIntensity, int.MaxValue),
                ProfileMaxInt = (int)source.ProfileMaxIntensity,
            };
            spectrum.AveragedScanList.AddRange(scanNoList);
            foreach (MIVILIA.MassSpectrumDataPoint p in source.CentroidDataList)
            {
                // Masses stay in 1/10000 u, the unit of the repository's spectrum points, unlike
                // the 1/100 u of its chromatogram masses; each centroid gets a saturation flag at
                // the same index.
                spectrum.CentroidList.Add(new MassSpecMzObject { Mass = (int)p.Mz_0_0001u, Intensity = (int)p.Intensity });
                spectrum.SaturateList.Add((byte)(p.IsSaturate ? 1 : 0));
            }
            // Profile points carry no saturation flag.
            spectrum.ProfileList.AddRange(source.ProfileDataList.Select(p => new MassSpecMzObject { Mass = (int)p.Mz_0_0001u, Intensity = (int)p.Intensity }));
            return IoModuleResult.S_OK;
        }

        #endregion
    }
}
