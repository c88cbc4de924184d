using System;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Record decoding of "MS Raw Data" and "TIC Data" that the readers call.
    /// One raw-data record starts at the byte offset the spectrum index gives for its scan: a
    /// TGcmsRawdHead, then scan_peak_no scan peaks, then sim_peak_no SIM peaks, each array in the
    /// peak layout its type names (1-4; the MRM types 101-104 use the same layouts). Masses are raw
    /// units (1/20 u); the top bit of an intensity marks saturation.
    /// "TIC Data" holds one 32-bit intensity per scan (same saturation bit).
    /// The single-quad LCMS reader (QlmRawDataMain) reads its records through ReadCentroids and SumWindows.
    /// </summary>
    internal partial class GcmsRawDataMain
    {
        /// <summary>One decoded peak array: raw masses and intensities with the saturation bit kept</summary>
        struct GcmsPeaks
        {
            public ushort[] Mass;
            public uint[] Intensity;
        }

        static int PeakSize(int peakType)
        {
            switch (peakType % 100)
            {
                case PEAK_TYPE_B1: return 3;
                case PEAK_TYPE_B2: return 4;
                case PEAK_TYPE_B3: return 5;
                default: return 6;
            }
        }

        static GcmsPeaks ReadPeaks(byte[] rec, ref int pos, int peakType, int count)
        {
            GcmsPeaks peaks = new GcmsPeaks { Mass = new ushort[count], Intensity = new uint[count] };
            int size = PeakSize(peakType);
            for (int i = 0; i < count && pos + size <= rec.Length; i++, pos += size)
            {
                peaks.Mass[i] = BitConverter.ToUInt16(rec, pos);
                switch (peakType % 100)
                {
                    case PEAK_TYPE_B1: peaks.Intensity[i] = rec[pos + 2]; break;
                    case PEAK_TYPE_B2: peaks.Intensity[i] = BitConverter.ToUInt16(rec, pos + 2); break;
                    case PEAK_TYPE_B3: peaks.Intensity[i] = (uint)(rec[pos + 2] | rec[pos + 3] << 8 | rec[pos + 4] << 16); break;
                    default: peaks.Intensity[i] = BitConverter.ToUInt32(rec, pos + 2); break;
                }
            }
            return peaks;
        }

        /// <summary>Reads the record of a 0-based scan, found by the spectrum index: its scan peaks and its SIM (or MRM) peaks</summary>
        static IoModuleResult ReadRecord(GcmsSpecIndex specIndex, ComTypes.IStream stream, UInt32 scan, UInt32 eor, out GcmsPeaks scanPeaks, out GcmsPeaks simPeaks)
        {
            scanPeaks = simPeaks = new GcmsPeaks { Mass = new ushort[0], Intensity = new uint[0] };
            ulong offset = specIndex[scan];
            const int headSize = 8;
            if (offset + headSize > eor)
            {
                return IoModuleResult.E_RAWDATAERROR;
            }
            stream.Seek((long)offset, 0, IntPtr.Zero);
            byte[] head = CompoundFile.ReadStream(stream, headSize);
            short scanType = BitConverter.ToInt16(head, 0);
            ushort scanNo = BitConverter.ToUInt16(head, 2);
            short simType = BitConverter.ToInt16(head, 4);
            ushort simNo = BitConverter.ToUInt16(head, 6);
            long size = Math.Min((long)PeakSize(scanType) * scanNo + (long)PeakSize(simType) * simNo, (long)(eor - offset - headSize));
            byte[] rec = CompoundFile.ReadStream(stream, (int)size);
            int pos = 0;
            scanPeaks = ReadPeaks(rec, ref pos, scanType, scanNo);
            simPeaks = ReadPeaks(rec, ref pos, simType, simNo);
            return IoModuleResult.S_OK;
        }

        /// <summary>Spectrum of a 1-based scan in a 1-based scan group</summary>
        private IoModuleResult get_msspec(MassSpectrumObject massSpectrum, ComTypes.IStream stream, SGcmsMsParam msParam,
                                          UInt32 scanNo, double hydrogenCorrection, Int16 scanGroup)
        {
            if (null == massSpectrum || null == stream || null == msParam || null == this._gcmsStatus || null == this._gcmsSpecIndex ||
                0 == scanNo || scanNo > this._gcmsStatus._total_scan_no)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            AcqModes mode = msParam.AcqMode;
            if (((AcqModes.MixScan == mode) || (AcqModes.Triple == mode)) && 0 < scanGroup)
            {
                SGcmsEscanParam eScanParam = new SGcmsEscanParam();
                SGcmsHpmfParam hpmfParam = null;
                SGcmsProfileParam profileParam = null;
                this.GetEachParameter((UInt32)(scanGroup - 1), ref eScanParam, ref hpmfParam, ref profileParam, msParam);
                if (null != eScanParam)
                {
                    mode = eScanParam.AnalMode;
                }
            }
            // SIM-type events (as get_chromato_sub sorts them) are read from the SIM array, the others
            // from the scan array.
            bool sim = (AcqModes.SIM == mode) || (AcqModes.Hpmf == mode) || (AcqModes.MRM == mode) ||
                       (AcqModes.Q3Sim == mode) || (AcqModes.Q1Sim == mode);
            IoModuleResult result = ReadCentroids(this._gcmsSpecIndex, stream, scanNo - 1, this.GetEOR(stream), sim, hydrogenCorrection, massSpectrum);
            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 segmentNo = 0;
            Int16 eventNo = 0;
            this.GetSegmentEventFromScan(ref segmentNo, ref eventNo, scanNo);
            Int32 rt;
            this.get_RT(out rt, scanNo - 1);

            massSpectrum.ScanNo = scanNo;
            massSpectrum.RawStart = scanNo;
            massSpectrum.RawEnd = scanNo;
            massSpectrum.SegmentNo = segmentNo;
            massSpectrum.EventNo = eventNo;
            massSpectrum.RetentionTime = rt;
            massSpectrum.AnalysisMode = mode;

            return result;
        }

        /// <summary>The centroids of the record of a 0-based scan (its SIM peaks, else its scan peaks), masses divided by
        /// hydrogenCorrection, in mass order with their saturation flags; its total and base peak</summary>
        internal static IoModuleResult ReadCentroids(GcmsSpecIndex specIndex, ComTypes.IStream stream, UInt32 scan, UInt32 eor, bool sim,
                                                     double hydrogenCorrection, MassSpectrumObject massSpectrum)
        {
            if ((hydrogenCorrection < MIN_HCOMP) || (MAX_HCOMP < hydrogenCorrection))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            GcmsPeaks scanPeaks, simPeaks;
            IoModuleResult result = ReadRecord(specIndex, stream, scan, eor, out scanPeaks, out simPeaks);
            if (Tool.Failed(result))
            {
                return result;
            }
            GcmsPeaks peaks = sim ? simPeaks : scanPeaks;

            int count = peaks.Mass.Length;
            massSpectrum.CentroidList.Clear();
            massSpectrum.SaturateList.Clear();
            massSpectrum.AllocateMassCentroid((uint)count);
            int total = 0;
            int bpMass = 0;
            int bpInt = 0;
            for (int i = 0; i < count; i++)
            {
                int intensity = (int)(peaks.Intensity[i] & SATURATE_MASK);
                massSpectrum.CentroidList[i].Mass = (int)(peaks.Mass[i] / hydrogenCorrection + 0.5);
                massSpectrum.CentroidList[i].Intensity = intensity;
                massSpectrum.SaturateList[i] = (0 != (peaks.Intensity[i] & SATURATE_FLAG)) ? SPEC_FLAG_SATURATE : (byte)0;
            }
            // Mass order; the saturation flags move with their peaks.
            byte[] flags = massSpectrum.SaturateList.ToArray();
            int[] order = new int[count];
            for (int i = 0; i < count; i++) { order[i] = i; }
            MassSpecMzObject[] mz = massSpectrum.CentroidList.ToArray();
            Array.Sort(order, (a, b) => mz[a].Mass != mz[b].Mass ? mz[a].Mass - mz[b].Mass : a - b);
            for (int i = 0; i < count; i++)
            {
                massSpectrum.CentroidList[i] = mz[order[i]];
                massSpectrum.SaturateList[i] = flags[order[i]];
                total += mz[order[i]].Intensity;
                if (bpInt < mz[order[i]].Intensity)
                {
                    bpInt = mz[order[i]].Intensity;
                    bpMass = mz[order[i]].Mass;
                }
            }

            massSpectrum.TotalInt = total;
            massSpectrum.BPMass = bpMass;
            massSpectrum.BPInt = bpInt;

            return result;
        }

        /// <summary>The scans (0-based) of the points of a chromatogram from start to end</summary>
        static UInt32 PointStep(UInt32 start, UInt32 end, int points)
        {
            return (1 < points) ? Math.Max(1u, (end - start) / (UInt32)(points - 1)) : 1u;
        }

        /// <summary>Mass chromatogram: per point, the sum of the intensities of the peaks from start to end
        /// (scan mode 0: scan array; SIM 1: SIM array; MRM 3: the SIM array at the product mass start)</summary>
        private IoModuleResult read_MC(UInt16 start, UInt16 end, UInt16 startRaw, UInt16 endRaw, Int16 channel,
                                       UInt32 pStart, UInt32 pEnd, UInt32 totalScanNo, ComTypes.IStream rawdataStream,
                                       MassChromatogramObject massChrom, UInt32 eor, int mode, ref int[] tempChromIntList, Int16 scanGroup)
        {
            McData[] mcData = { new McData { startMass = start, endMass = end } };
            return this.read_MIC(1, mcData, pStart, pEnd, totalScanNo, rawdataStream, massChrom, this._gcmsSpecIndex, eor,
                                 (Int16)(0 == mode ? READ_FROM_SCAN : READ_FROM_SIM), ref tempChromIntList, scanGroup);
        }

        /// <summary>Multi-monitor chromatogram: per point, the summed intensities of every monitor's mass window</summary>
        private IoModuleResult read_MIC(Int16 monitors, McData[] mcData, UInt32 startScanNo, UInt32 endScanNo, UInt32 totalScanNo,
                                        ComTypes.IStream stream, MassChromatogramObject massChrom, GcmsSpecIndex specIndex, UInt32 eor,
                                        Int16 spcMode, ref int[] tempChromIntList, Int16 scanGroup)
        {
            return SumWindows(this._gcmsSpecIndex, stream, startScanNo, endScanNo, totalScanNo, eor, READ_FROM_SCAN == spcMode,
                              mass => mcData.Take(monitors).Any(m => m.startMass <= mass && mass <= m.endMass), massChrom.ChromIntList);
        }

        /// <summary>Per point of intList, from the 0-based scan startScanNo on in equal steps to endScanNo, the summed
        /// intensities of the scan (else SIM) peaks whose mass inWindow takes, with the saturation bit of any of them</summary>
        internal static IoModuleResult SumWindows(GcmsSpecIndex specIndex, ComTypes.IStream stream, UInt32 startScanNo, UInt32 endScanNo,
                                                  UInt32 totalScanNo, UInt32 eor, bool fromScan, Func<ushort, bool> inWindow, int[] intList)
        {
            UInt32 step = PointStep(startScanNo, endScanNo, intList.Length);
            UInt32 scan = startScanNo;
            for (int point = 0; point < intList.Length && scan < totalScanNo; point++, scan += step)
            {
                GcmsPeaks scanPeaks, simPeaks;
                IoModuleResult result = ReadRecord(specIndex, stream, scan, eor, out scanPeaks, out simPeaks);
                if (Tool.Failed(result))
                {
                    return result;
                }
                GcmsPeaks peaks = fromScan ? scanPeaks : simPeaks;
                long sum = 0;
                uint saturated = 0;
                for (int i = 0; i < peaks.Mass.Length; i++)
                {
                    if (inWindow(peaks.Mass[i]))
                    {
                        sum += peaks.Intensity[i] & SATURATE_MASK;
                        saturated |= peaks.Intensity[i] & SATURATE_FLAG;
                    }
                }
                intList[point] = (int)((uint)Math.Min(sum, (long)SATURATE_MASK) | saturated);
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>TIC from the 1-based scans start to end (both 0: the whole run) of a 1-based scan group</summary>
        private IoModuleResult get_TIC(MassChromatogramObject massChrom, ComTypes.IStream ticStream, ComTypes.IStream stream,
                                       SGcmsMsParam msParam, UInt32 start, UInt32 end, Int16 scanGroup)
        {
            if (0 != start)
            {
                start--;
            }
            if (0 != end)
            {
                end--;
            }
            if (null == this._gcmsStatus || null == ticStream || null == msParam || null == this._gcmsScanIndex ||
                null == this._gcmsRetensiontime || start > this._gcmsStatus._total_scan_no - 1)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (0 == this._gcmsStatus._total_scan_no)
            {
                return IoModuleResult.E_RAWDATAERROR;
            }

            UInt32 points = CorrectScanNumber(start, end, ref start, ref end);
            IoModuleResult result = massChrom.AllocatePoint((int)points);
            if (Tool.Failed(result))
            {
                return result;
            }

            UInt32 total = this._gcmsStatus._total_scan_no;
            if ((long)CompoundFile.GetStreamSize(ticStream) < (long)total * sizeof(UInt32))
            {
                return IoModuleResult.E_RAWDATAERROR;
            }
            ticStream.Seek(0, 0, IntPtr.Zero);
            byte[] tic = CompoundFile.ReadStream(ticStream, (int)(total * sizeof(UInt32)));
            int[] intList = massChrom.ChromIntList;
            UInt32 step = PointStep(start, end, intList.Length);
            UInt32 scan = start;
            for (int point = 0; point < intList.Length && scan < total; point++, scan += step)
            {
                intList[point] = BitConverter.ToInt32(tic, (int)(scan * sizeof(UInt32)));
            }

            Int32 maxInt = 0;
            Int32 minInt = 0;
            this.SetSaturateFlag(massChrom, ref maxInt, ref minInt, points);
            this.SetOtherItems(massChrom, 0, 0, 0, 0, 0, 0, points, start, end, maxInt, minInt, msParam);

            return result;
        }
    }
}
