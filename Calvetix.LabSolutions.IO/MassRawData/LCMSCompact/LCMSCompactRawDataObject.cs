/*
 * Adapts the SYLEDOR FileRepository to the raw-data contract. ConnectFileObj has to run first: it
 * opens every stream that StreamSet names and builds the repository only when all of them open.
 * From then on, _reader is the one switch each override checks. While it is null the call is
 * passed to the base class, and otherwise it is answered by the repository. Chromatogram queries
 * end in Fill, and spectrum queries end in the private GetSpectrum. DisconnectFileObj closes the
 * streams and clears _reader, so later calls fall back to the base class again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Dummy;
using Calvetix.SYLEDOR;
using Calvetix.SYLEDOR.RawDataRepository;
using Google.Protobuf;

namespace Calvetix.LabSolutions.IO.MassRawData.LCMSCompact
{
    /// <summary>
    /// Raw data object of LC-MS compact data (FileObject.LCMSCOMPACTRAWDATAOBJ): the SYLEDOR raw-data
    /// repository (FileRepository over the 21 streams of StreamSet) in the storage named like the
    /// instrument storage that LCMSCompactGumObject opens, as QtflRawDataObject is over
    /// QtflRawDataMain. Members the repository has no counterpart for, and every member when the
    /// storage or one of its streams is missing, answer as DummyRawDataObject does.
    /// Times are msec on both sides; m/z is 1/10000 u here and in the repository's spectra, 1/100 u
    /// (10 mu) in its chromatogram ranges.
    /// </summary>
    internal class LCMSCompactRawDataObject : DummyRawDataObject
    {
        /// <summary>
        /// Storage name handed to the base class through _myStorageName in the constructor.
        /// </summary>
        private const string STGN_LCMSCOMPACTRAWDATA = "CalvetixLCMS-CoMS.1";

        /// <summary>
        /// Streams opened by ConnectFileObj, kept here so that CloseStreams can close each one; the
        /// StreamSet given to the repository holds these same streams.
        /// </summary>
        private readonly List<IStream> _streams = new List<IStream>();

        /// <summary>
        /// Null until every stream has opened, and null again after CloseStreams; every override
        /// tests it to choose between the repository and the base class.
        /// </summary>
        private FileRepository _reader;

        public LCMSCompactRawDataObject()
        {
            _myStorageName = STGN_LCMSCOMPACTRAWDATA;
        }

        /// <summary>Opens the repository over the storage's streams; without all of them there is none.</summary>
        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
            var streamSet = new StreamSet();
            // The first name that GetStream cannot open closes the streams opened so far and
            // returns with _reader still null, so a partial stream set never produces a
            // repository.
            foreach (string name in StreamSet.GetStreamNameList())
            {
                if (GetStream(name, out IStream stream) != IoModuleResult.S_OK)
                {
                    CloseStreams();
                    return;
                }
                // Each stream goes into both collections: _streams for closing later, and
                // streamSet to hand it to the repository under its name.
                _streams.Add(stream);
                streamSet.AddStream(stream, name);
            }
            // Reached only after all the names in the list have opened.
            _reader = new FileRepository(streamSet);
        }

        private void CloseStreams()
        {
            // After the streams are closed the list is cleared, so a second CloseStreams call
            // closes nothing twice; clearing _reader also makes IsReadable false.
            _streams.ForEach(CloseStream);
            _streams.Clear();
            _reader = null;
        }

        /// <summary>
        /// True only between a fully successful ConnectFileObj and the next DisconnectFileObj.
        /// </summary>
        internal override bool IsReadable() => _reader != null;

        public override void DisconnectFileObj()
        {
            // The repository's streams are closed before the base class disconnects.
            CloseStreams();
            base.DisconnectFileObj();
        }

        public override short GetSegmentMax() => _reader == null ? base.GetSegmentMax() : (short)_reader.GetSegmentCount();

        public override short GetEventCount(short segmentNo) => _reader == null ? base.GetEventCount(segmentNo) : (short)_reader.GetEventCountInSegment(segmentNo);

        public override uint GetTotalScanNumber() => _reader == null ? base.GetTotalScanNumber() : _reader.GetExecutedScanCount();

        /// <summary>
        /// The total time is the retention time of the last scan, in msec.
        /// </summary>
        public override int GetTotalTime() => _reader == null ? base.GetTotalTime() : _reader.GetLastRetentionTime_ms();

        public override short GetEventNo(short segmentNo, short eventIndex) => _reader == null ? base.GetEventNo(segmentNo, eventIndex) : (short)_reader.GetEventNo(segmentNo, eventIndex);

        /// <summary>
        /// Only the sign of direction counts: -3 acts like -1 (Previous), 0 gives Current and 5
        /// gives Next.
        /// </summary>
        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
            => _reader == null ? base.GetNextScanNo(scanNo, direction, eventNo)
                : _reader.GetNextScanNo(scanNo, direction < 0 ? Direction.Previous : direction > 0 ? Direction.Next : Direction.Current, (uint)eventNo);

        /// <summary>The acquisition method that the repository holds (read by LCMSCompactParametersObject).</summary>
        public override byte[] SerializeMassParameters() => _reader?.GetAcquisitionMethod().ToByteArray();

        #region chromatograms

        /// <summary>
        /// Copies the repository chromatogram into the caller's object point by point and derives
        /// its summary fields from the copied values; it reports S_OK for any input, including an
        /// empty point list.
        /// </summary>
        private static IoModuleResult Fill(MassChromatogramObject chrom, IChromatogram source)
        {
            // Materialised once, so that Count and indexing do not enumerate the source again.
            List<ChromatogramPoint> points = source.ChromPointList.ToList();
            // Allocation comes before the indexed writes below.
            chrom.AllocatePoint(points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                chrom.RetTimeList[i] = points[i].RetentionTimeMsec;
                // Intensities above int.MaxValue are clamped, so 3,000,000,000 is stored as
                // 2,147,483,647.
                chrom.ChromIntList[i] = (int)Math.Min(points[i].Intensity, int.MaxValue);
                // Saturation is stored as 1 or 0 per point.
                chrom.SaturateList[i] = (byte)(points[i].IsSaturate ? 1 : 0);
            }
            chrom.TotalPoints = (uint)points.Count;
            // EndPoint is the last index: with 3 points it is 2, and with no points it is 0, the
            // same value as with one point.
            chrom.EndPoint = points.Count > 0 ? (uint)(points.Count - 1) : 0;
            chrom.StartRT = source.StartRetentionTimeMsec;
            chrom.EndRT = source.EndRetentionTimeMsec;
            chrom.IsUseMassChromData = true;
            chrom.MinInterval = (uint)source.MinInterval;
            chrom.IsSameInterval = source.IsSameInterval;
            // A fixed interval is reported only when the points are evenly spaced; otherwise
            // Interval is 0 while MinInterval still holds the smallest gap.
            chrom.Interval = source.IsSameInterval ? (uint)source.MinInterval : 0;
            // Max and Min run over the already-clamped integer intensities; an empty chromatogram
            // reports 0 for both.
            chrom.MaxInt = points.Count > 0 ? chrom.ChromIntList.Max() : 0;
            chrom.MinInt = points.Count > 0 ? chrom.ChromIntList.Min() : 0;
            chrom.Polarity = (Polarities)source.Polarity;
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            if (_reader == null)
            {
                return base.GetTIC(chrom, startRT, endRT, eventNo);
            }
            // Only the event of the caller's existing transition is changed; its masses stay as
            // they were.
            chrom.Transition.Event = eventNo;
            return Fill(chrom, _reader.GetTIC((uint)eventNo, (uint)startRT, (uint)endRT));
        }

        /// <summary>
        /// The event's TIC when StartMass is Tool.TYPE_TIC, else the chromatogram of StartMass to
        /// |EndMass| (one mass, widened by the repository for a scan event, when EndMass is 0).
        /// </summary>
        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT, int endRT, MzTransition mzTrans, bool bSetMassRangeOnMRM = false)
        {
            if (_reader == null)
            {
                return base.GetMC(chrom, startRT, endRT, mzTrans, bSetMassRangeOnMRM);
            }
            // A TIC request goes through GetTIC, which keeps the caller's transition object rather
            // than cloning it.
            if (Tool.IsTIC(mzTrans.StartMass))
            {
                return GetTIC(chrom, startRT, endRT, mzTrans.Event);
            }
            // The chromatogram keeps a clone of the transition instead of the caller's object.
            chrom.Transition = mzTrans.Clone();
            // Dividing by 100 converts 1/10000 u to the repository's 1/100 u with truncation, so
            // StartMass 1234567 (123.4567 u) becomes 12345; EndMass is used by its magnitude, so
            // -1240000 and 1240000 both give 12400.
            return Fill(chrom, _reader.GetMC((uint)mzTrans.Event, mzTrans.Channel, (uint)startRT, (uint)endRT,
                (uint)(mzTrans.StartMass / 100), (uint)(Math.Abs(mzTrans.EndMass) / 100)));
        }

        /// <summary>
        /// The rt argument is not used; the chromatogram covers the same startRT to endRT window
        /// that GetMC reads.
        /// </summary>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT, int endRT, int rt, MzTransition mzTrans)
            => GetMC(massChrom, startRT, endRT, mzTrans);

        #endregion

        #region spectra

        /// <summary>
        /// Callers check _reader before calling. scanNoList must not be empty, because Min and Max
        /// run on it. A null result from the repository gives E_INVALIDARG and leaves spectrum
        /// null.
        /// </summary>
        private IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, SpectrumType type, List<uint> scanNoList)
        {
            spectrum = null;
            IMassSpectrumSYLEDOR source = _reader.GetMassSpectrum(new SpectrumCondition(type, scanNoList));
            if (source == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            spectrum = new MassSpectrumObject
            {
                ScanNo = source.ScanNo,
                RawStart = scanNoList.Min(),
                RawEnd = scanNoList.Max(),
                SegmentNo = (short)source.SegmentNo,
                EventNo = (short)source.EventNo,
                RetentionTime = (int)source.RetentionTimeMsec,
                Polarity = (Polarities)source.Polarity,
                BPMass = (int)source.BasePeakMz10000u,
                BPInt = (int)source.BasepeakIntensity,
                TotalInt = (int)Math.Min(source.CentroidTotalIntensity, int.MaxValue),
                ProfileMaxInt = (int)source.ProfileMaxIntensity,
            };
            // The averaged-scan list holds every requested scan number, in the caller's order.
            spectrum.AveragedScanList.AddRange(scanNoList);
            // CentroidList and SaturateList grow together, so entry i of one belongs to entry i of
            // the other.
            foreach (MassSpectrumDataPoint p in source.CentroidDataList)
            {
                spectrum.CentroidList.Add(new MassSpecMzObject { Mass = (int)p.Mz_0_0001u, Intensity = (int)p.Intensity });
                spectrum.SaturateList.Add((byte)(p.IsSaturate ? 1 : 0));
            }
            // Profile points are copied without saturation flags.
            spectrum.ProfileList.AddRange(source.ProfileDataList.Select(p => new MassSpecMzObject { Mass = (int)p.Mz_0_0001u, Intensity = (int)p.Intensity }));
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile)
        {
            spectrum = null;
            // A single scan goes through the same path as an average, with a one-element list and
            // SpectrumType.Single.
            return _reader == null ? base.GetSpectrumByScan(out spectrum, scanNo, bProfile) : GetSpectrum(out spectrum, SpectrumType.Single, new List<uint> { scanNo });
        }

        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            spectrum = null;
            // RTimeToScan falls back to the base class itself when there is no repository, so this
            // method needs no _reader check of its own.
            IoModuleResult ret = RTimeToScan(out uint scanNo, rt, eventNo);
            // A failed lookup returns RTimeToScan's code unchanged; for example, E_FAIL when the
            // repository finds no scan.
            return Tool.Failed(ret) ? ret : GetSpectrumByScan(out spectrum, scanNo, bProfile);
        }

        /// <summary>The mean spectrum of the scans; their retention and loop times are added to the lists.</summary>
        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, bool isCentroid,
            List<int> retTimeList, List<int> loopTimeList, bool bProfile)
        {
            massSpectrum = null;
            if (_reader == null)
            {
                return base.GetAveragedScanData(out massSpectrum, scanNoList, isCentroid, retTimeList, loopTimeList, bProfile);
            }
            // The lists are appended to, not cleared, and either may be null. They are filled
            // before the spectrum is read, so they hold the times even when GetSpectrum then
            // returns E_INVALIDARG.
            retTimeList?.AddRange(_reader.ScanNoToRetentionTimeMsec(scanNoList).Select(t => (int)t));
            loopTimeList?.AddRange(_reader.ScanNoToLoopTime(scanNoList).Select(t => (int)t));
            return GetSpectrum(out massSpectrum, SpectrumType.Average, scanNoList);
        }

        #endregion

        #region retention time and scan

        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            rt = 0;
            if (_reader == null)
            {
                return base.ScanToRTime(out rt, scanNo);
            }
            // With a repository present, this always reports S_OK, whatever the scan number.
            rt = (int)_reader.ScanNoToRetentionTimeMsec(scanNo);
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            scanNo = 0;
            if (_reader == null)
            {
                return base.RTimeToScan(out scanNo, rt, eventNo);
            }
            // A negative rt is clamped to 0 (so -500 asks for time 0), and scan 0 from the
            // repository means no scan was found.
            scanNo = _reader.RetentionTimeMsecToScanNo((uint)Math.Max(rt, 0), (uint)eventNo);
            return scanNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        /// <summary>The segment's time window, from the acquisition method that the repository holds.</summary>
        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;
            if (_reader == null)
            {
                return base.SegmentToRTime(out startRT, out endRT, segmentNo);
            }
            uint start = 0, end = 0;
            // The window comes from the acquisition method's event list, and the result is S_OK
            // even if GetAnalysisTime leaves both times at 0.
            _reader.GetAcquisitionMethod().EventList.GetAnalysisTime(ref start, ref end, segmentNo);
            startRT = (int)start;
            endRT = (int)end;
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT, out int endRT, out uint startScanNo, out uint endScanNo)
        {
            if (_reader == null)
            {
                return base.GetStartEndRTScanNo(segmentNo, eventNo, out startRT, out endRT, out startScanNo, out endScanNo);
            }
            // The times and scan numbers come from the event alone, using the centroid data. When
            // the start scan is 0 the call returns E_FAIL, but the out values are still the
            // repository's.
            _reader.GetStartEndRTScanNoCentroid((uint)eventNo, out uint start, out uint end, out startScanNo, out endScanNo);
            startRT = (int)start;
            endRT = (int)end;
            return startScanNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            scanNo = 0;
            if (_reader == null)
            {
                return base.GetLoopTop(out scanNo, fromRTime);
            }
            // The same clamp as RTimeToScan: a negative fromRTime searches from 0.
            scanNo = _reader.GetLoopTopScanNoFromRetentionTime((uint)Math.Max(fromRTime, 0));
            return scanNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
        {
            targetScanNo = 0;
            if (_reader == null)
            {
                return base.GetPreNextScanNoInSameEvent(out targetScanNo, startScanNo, previousSearch);
            }
            // Previous or Next is chosen by previousSearch; there is no Current case here.
            targetScanNo = _reader.GetPreNextScanNoInSameEvent(startScanNo, previousSearch ? Direction.Previous : Direction.Next);
            return targetScanNo == 0 ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        #endregion
    }
}
