/*
 * Computes the peak purity of one PDA peak from the raw data and keeps the results for later
 * reads. CalculatePurity first resets every result. It reads each scan's spectrum once through a
 * cache, keeps only the purity wavelength columns, and subtracts a background taken between the
 * two base scans. From the cosine similarity to the peak-top spectrum and a threshold derived from
 * noise, it builds total, 3-point or N-point figures and, on request, per-scan curves. The getters
 * hand out whatever the last call left: result objects, curves, and the upslope, downslope and top
 * spectra. A call with PDA_PURITY_NONE, or one that fails after the argument check, leaves the
 * empty results that InitializeAllMember creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Peak purity of one PDA peak (the calculation behind the PDA peak table's purity columns).
    /// The spectra of the peak, background-corrected between the base times, are compared with the
    /// peak-top spectrum over the purity wavelength range: the similarity is the cosine of the angle
    /// between two spectra, the threshold the cosine of the angle the noise spectrum alone can cause
    /// (the noise spectrum holds three standard deviations per wavelength, as the noise-spectrum
    /// calculation stores it), so a pure peak keeps its similarity above the threshold.
    /// Total purity: intensity-weighted mean similarity (PurityIndex), lowest similarity over the
    /// points above 10 % of the top (MinPurityIndex) and weighted mean threshold (SimPtThreshold).
    /// 3-point purity: the upslope and downslope points at half the top intensity against the top;
    /// a threshold ratio is (1 - similarity) / (1 - threshold), below 1 for a pure peak.
    /// </summary>
    public class PDAPurityObject
    {
        /// <summary>
        /// Keys of the per-scan curves; each curve holds one value per scan from the peak's start
        /// scan to its end scan.
        /// </summary>
        public enum PurityCurveType
        {
            /// <summary>
            /// Similarity minus threshold per scan, positive where the spectrum matches the top
            /// better than noise alone explains.
            /// </summary>
            PurityCurve,
            SimilarityCurve,
            ThresholdCurve,
            /// <summary>
            /// The norm of each background-corrected spectrum, used as a chromatogram of the peak.
            /// </summary>
            PurityChromCurve,
        }

        /// <summary>
        /// Replaced with new objects, not cleared, on every reset, so objects handed out earlier
        /// keep their old values.
        /// </summary>
        private PDATotalPurityResult _total;
        private PDA3PointPurityResult _threePoint;
        private PDANPointPurityResult _nPoint;
        private Dictionary<PurityCurveType, List<float>> _curves;
        private List<UVSpectrumData> _puritySpectra;

        public PDAPurityObject()
        {
            // Makes the getters usable before any calculation: results read zero, GetPurityCurve
            // and GetPuritySpectrum fail.
            InitializeAllMember();
        }

        public IoModuleResult InitializeAllMember()
        {
            _total = new PDATotalPurityResult();
            _threePoint = new PDA3PointPurityResult();
            _nPoint = new PDANPointPurityResult();
            _curves = new Dictionary<PurityCurveType, List<float>>();
            _puritySpectra = new List<UVSpectrumData>();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Calculates the purity of one peak. isCurve 1 keeps the curves of the peak; the noise spectrum
        /// is scaled by the parameter's NoiseAdjust and by lTotalPurityRefFactor percent.
        /// </summary>
        internal IoModuleResult CalculatePurity(Processing.IPDARawData rawData, PDAPurityParam param, PDAPurityPeakData peak, int isCurve,
                                                UVSpectrumData noise, PDA_Purity_Mode mode, short nTotalPurityBaselieComp, long lTotalPurityRefFactor)
        {
            if (rawData == null || param == null || peak == null || noise == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The reset comes before the mode check, so PDA_PURITY_NONE returns S_OK with empty
            // results.
            InitializeAllMember();
            if (mode == PDA_Purity_Mode.PDA_PURITY_NONE)
            {
                return IoModuleResult.S_OK;
            }

            rawData.GetStatus(out PDARawDataStruct.S_PDA_STATUS status);
            if (status.DataCount <= 0 || status.SamplingRate <= 0)
            {
                return IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
            }
            // Rounds a time to the nearest scan and clamps it to the data; e.g. StartTime 0,
            // SamplingRate 640, rt 1000 gives 1.5625, so scan 2, and timeOf(2) gives 1280.
            // Math.Round rounds halves to even.
            Func<long, int> scanOf = rt => (int)Math.Max(0, Math.Min(status.DataCount - 1, Math.Round((rt - status.StartTime) / (double)status.SamplingRate)));
            Func<int, int> timeOf = scan => status.StartTime + scan * status.SamplingRate;

            var spectra = new Dictionary<int, double[]>();
            List<int> waves = null;
            List<int> columns = null;
            IoModuleResult ret = IoModuleResult.S_OK;
            // Caches spectra by scan so the base, top and loop scans are read from the raw data
            // only once; a failed read is kept in ret and yields null.
            Func<int, double[]> read = scan =>
            {
                if (!spectra.TryGetValue(scan, out double[] values))
                {
                    ret = rawData.GetPDASpectrum(out PDASpectrumObject spectrum, timeOf(scan), 0);
                    if (Tool.Failed(ret) || spectrum == null)
                    {
                        return null;
                    }
                    // The column set is fixed by the first spectrum read and applied to every
                    // later one, so all arrays line up with waves.
                    if (columns == null)
                    {
                        // Parameter wavelengths are in nm and spectra in 1/100 nm. Step below 1
                        // counts as 1; with Start 200, End 210 and Step 2, the columns are 200,
                        // 202, ..., 210 nm, six in all.
                        int step = Math.Max((short)1, param.Step);
                        columns = Enumerable.Range(0, spectrum.WavelengthDataList.Count)
                            .Where(i => spectrum.WavelengthDataList[i] >= param.StartWave * 100 && spectrum.WavelengthDataList[i] <= param.EndWave * 100)
                            .Where((i, n) => n % step == 0).ToList();
                        waves = columns.Select(i => spectrum.WavelengthDataList[i]).ToList();
                    }
                    values = columns.Select(i => spectrum.SpectrumDataList[i]).ToArray();
                    spectra[scan] = values;
                }
                return values;
            };

            int first = scanOf(peak.T1), last = scanOf(peak.T2), top = scanOf(peak.Rt);
            int baseStart = scanOf(peak.BaseRtS), baseEnd = scanOf(peak.BaseRtE);
            if (first > last || top < first || top > last)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The base scans are read first, which also sets columns and waves for the rest of the
            // method.
            double[] baseS = read(baseStart), baseE = read(baseEnd);
            if (baseS == null || baseE == null || columns.Count == 0)
            {
                // Passes on the raw-data error if a read failed, otherwise E_FAIL for a missing
                // spectrum or an empty wavelength range.
                return Tool.Failed(ret) ? ret : IoModuleResult.E_FAIL;
            }

            // Background: the spectrum on the straight line between the two base points.
            var corrected = new Dictionary<int, double[]>();
            for (int scan = first; scan <= last; scan++)
            {
                double[] raw = read(scan);
                if (raw == null)
                {
                    return ret;
                }
                // Fraction along the base line; with baseStart 10, baseEnd 30 and scan 15 it is
                // 0.25. Scans outside the base points extrapolate the line, and coinciding base
                // points use the start spectrum alone.
                double f = baseEnd == baseStart ? 0 : (scan - baseStart) / (double)(baseEnd - baseStart);
                corrected[scan] = param.Background != 0
                    ? raw.Select((v, i) => v - (baseS[i] + (baseE[i] - baseS[i]) * f)).ToArray()
                    : raw;
            }

            // A wavelength listed twice keeps its last noise value.
            var noiseByWave = new Dictionary<int, double>();
            for (int i = 0; i < noise.plWavelength.Count && i < noise.pdSpecInt.Count; i++)
            {
                noiseByWave[noise.plWavelength[i]] = noise.pdSpecInt[i];
            }
            // Euclidean norm of the noise at the selected wavelengths, missing ones counting 0,
            // scaled by NoiseAdjust and by the factor in percent; noise 3 and 4 with 1 and 100
            // gives 5.
            double noiseNorm = Math.Sqrt(waves.Sum(w => noiseByWave.TryGetValue(w, out double n) ? n * n : 0))
                               * param.NoiseAdjust * lTotalPurityRefFactor / 100.0;

            double[] topSpec = corrected[top];
            double topNorm = Norm(topSpec);
            Func<int, double> sim = scan => Similarity(corrected[scan], topSpec);
            Func<int, double> threshold = scan => Threshold(Norm(corrected[scan]), topNorm, noiseNorm);

            var simCurve = new List<float>();
            var thCurve = new List<float>();
            var chromCurve = new List<float>();
            double weightSum = 0, simSum = 0, thSum = 0, minSim = 1;
            // Each scan adds a curve point. Only scans with positive norm enter the
            // intensity-weighted sums, and only those at 10 % or more of the top's norm can lower
            // minSim, which starts at 1.
            for (int scan = first; scan <= last; scan++)
            {
                double norm = Norm(corrected[scan]);
                double s = sim(scan), t = threshold(scan);
                simCurve.Add((float)s);
                thCurve.Add((float)t);
                chromCurve.Add((float)norm);
                if (norm <= 0)
                {
                    continue;
                }
                weightSum += norm;
                simSum += s * norm;
                thSum += t * norm;
                if (norm >= topNorm * 0.1)
                {
                    minSim = Math.Min(minSim, s);
                }
            }

            // Totals are kept for every mode but PDA_PURITY_3POINT, including the N-point modes;
            // with no positive norm they stay 0. E.g. norms 100 and 50 with similarities 1 and 0.9
            // give PurityIndex 145 / 150 = 0.967.
            if (mode != PDA_Purity_Mode.PDA_PURITY_3POINT && weightSum > 0)
            {
                _total.PurityIndex = simSum / weightSum;
                _total.SimPtThreshold = thSum / weightSum;
                _total.MinPurityIndex = minSim;
            }

            // The half-height points of the two slopes.
            int up = first, down = last;
            // Walks out from the top while the norm stays at half the top's or more, so up and
            // down are the outermost scans of that run. Norms 20, 60, 100, 70, 30 at scans 10 to
            // 14 with top 12 give up 11 and down 13.
            for (int scan = top; scan >= first && Norm(corrected[scan]) >= topNorm / 2; scan--)
            {
                up = scan;
            }
            for (int scan = top; scan <= last && Norm(corrected[scan]) >= topNorm / 2; scan++)
            {
                down = scan;
            }
            if (mode == PDA_Purity_Mode.PDA_PURITY_3POINT || mode == PDA_Purity_Mode.PDA_PURITY_TOTAL_AND_3POINT)
            {
                _threePoint.UpslopeSim = sim(up);
                _threePoint.UpslopePurityIndex = _threePoint.UpslopeSim;
                // The *Theshold fields hold the Ratio, not the threshold itself; similarity 0.999
                // against threshold 0.9975 gives 0.001 / 0.0025 = 0.4.
                _threePoint.UpslopeTheshold = Ratio(_threePoint.UpslopeSim, threshold(up));
                _threePoint.DownslopeSim = sim(down);
                _threePoint.DownslopePurityIndex = _threePoint.DownslopeSim;
                _threePoint.DownslopeTheshold = Ratio(_threePoint.DownslopeSim, threshold(down));
                // Compares the two slope spectra with each other, not with the top.
                _threePoint.ThreeptSim = Similarity(corrected[up], corrected[down]);
                // The 3-point index is the worse slope: the lower similarity and the larger ratio.
                _threePoint.ThreeptPurityIndex = Math.Min(_threePoint.UpslopeSim, _threePoint.DownslopeSim);
                _threePoint.ThreeptThreshold = Math.Max(_threePoint.UpslopeTheshold, _threePoint.DownslopeTheshold);
            }
            else if (mode != PDA_Purity_Mode.PDA_PURITY_TOTALPEAK)
            {
                // 5, 7 or 9 points evenly spread from the upslope to the downslope half-height point.
                int count = 5 + 2 * (int)(mode - PDA_Purity_Mode.PDA_PURITY_5POINT);
                for (int n = 0; n < count; n++)
                {
                    // With up 20, down 28 and 5 points the scans are 20, 22, 24, 26 and 28; times
                    // are scan times from timeOf, not the peak's own times.
                    int scan = up + (int)Math.Round((down - up) * n / (double)(count - 1));
                    _nPoint.RetentionTimes.Add(timeOf(scan));
                    _nPoint.Similarities.Add(sim(scan));
                    _nPoint.Thresholds.Add(threshold(scan));
                }
                // The N-point index is the lowest similarity over its points.
                _nPoint.PurityIndex = _nPoint.Similarities.Min();
            }

            // Always three spectra in this order, which is the index GetPuritySpectrum takes.
            _puritySpectra.Add(ToSpectrum(corrected[up], waves, timeOf(up)));
            _puritySpectra.Add(ToSpectrum(corrected[down], waves, timeOf(down)));
            _puritySpectra.Add(ToSpectrum(topSpec, waves, timeOf(top)));
            if (isCurve != 0)
            {
                _curves[PurityCurveType.SimilarityCurve] = simCurve;
                _curves[PurityCurveType.ThresholdCurve] = thCurve;
                // The curves are kept only when isCurve is not 0, so GetPurityCurve fails
                // otherwise.
                _curves[PurityCurveType.PurityCurve] = simCurve.Select((s, i) => s - thCurve[i]).ToList();
                _curves[PurityCurveType.PurityChromCurve] = chromCurve;
            }
            return IoModuleResult.S_OK;
        }

        public PDATotalPurityResult GetTotalPurityResult() => _total;

        public PDA3PointPurityResult Get3PointPurityResult() => _threePoint;

        public PDANPointPurityResult GetNPointPurityResult() => _nPoint;

        public IoModuleResult GetPurityCurve(out IReadOnlyList<float> curve, PurityCurveType type)
        {
            // The stored list itself is returned, not a copy.
            curve = _curves.TryGetValue(type, out List<float> values) ? values : null;
            return curve == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        /// <summary>0: upslope, 1: downslope, 2: peak top (background-corrected).</summary>
        public IoModuleResult GetPuritySpectrum(int nPoint, out UVSpectrumData specData)
        {
            // Out of range, or before a calculation has filled the list, gives E_INVALIDARG and
            // null.
            specData = nPoint >= 0 && nPoint < _puritySpectra.Count ? _puritySpectra[nPoint].Clone() : null;
            return specData == null ? IoModuleResult.E_INVALIDARG : IoModuleResult.S_OK;
        }

        private static double Norm(double[] v) => Math.Sqrt(v.Sum(x => x * x));

        private static double Similarity(double[] a, double[] b)
        {
            double na = Norm(a), nb = Norm(b);
            // Cosine of the angle between the spectra; a zero spectrum gives 0, and Zip pairs only
            // up to the shorter array.
            return na == 0 || nb == 0 ? 0 : a.Zip(b, (x, y) => x * y).Sum() / (na * nb);
        }

        /// <summary>Cosine of the largest angle the noise can put between two spectra of these norms.</summary>
        private static double Threshold(double normA, double normB, double noiseNorm)
        {
            // With a zero norm the threshold is 1, which no similarity can exceed.
            if (normA <= 0 || normB <= 0)
            {
                return 1;
            }
            // Combines the angles the noise can turn each spectrum by, capped at 90 degrees; noise
            // 5 with norms 100 and 100 gives atan 0.04996 each, angle 0.0707 and threshold 0.9975.
            // Zero noise gives 1.
            double a = Math.Atan(noiseNorm / normA), b = Math.Atan(noiseNorm / normB);
            return Math.Cos(Math.Min(Math.PI / 2, Math.Sqrt(a * a + b * b)));
        }

        /// <summary>
        /// A threshold of 1 leaves no room for noise: an exact match scores 0, anything less the
        /// largest double.
        /// </summary>
        private static double Ratio(double similarity, double threshold) =>
            threshold >= 1 ? (similarity >= 1 ? 0 : double.MaxValue) : (1 - similarity) / (1 - threshold);

        /// <summary>
        /// waves is never empty here, since an empty column set was rejected before; start and end
        /// waves are the first and last selected columns.
        /// </summary>
        private static UVSpectrumData ToSpectrum(double[] values, List<int> waves, int rt) => new UVSpectrumData
        {
            lRT = rt,
            dwTotalPoints = (uint)values.Length,
            lStartWave = waves.First(),
            lEndWave = waves.Last(),
            dMaxInt = values.Max(),
            dMinInt = values.Min(),
            pdSpecInt = values.ToList(),
            plWavelength = waves.ToList(),
        };
    }

    public class PDATotalPurityResult
    {
        public double MinPurityIndex { get; internal set; }
        public double PurityIndex { get; internal set; }
        public double SimPtThreshold { get; internal set; }
    }

    public class PDA3PointPurityResult
    {
        public double ThreeptPurityIndex { get; internal set; }
        public double ThreeptSim { get; internal set; }
        public double ThreeptThreshold { get; internal set; }
        public double UpslopePurityIndex { get; internal set; }
        public double UpslopeSim { get; internal set; }
        public double UpslopeTheshold { get; internal set; }
        public double DownslopePurityIndex { get; internal set; }
        public double DownslopeSim { get; internal set; }
        public double DownslopeTheshold { get; internal set; }
    }

    /// <summary>The 5-, 7- or 9-point purity: the points' times, similarities to the top and thresholds.</summary>
    public class PDANPointPurityResult
    {
        public double PurityIndex { get; internal set; }
        public List<int> RetentionTimes { get; } = new List<int>();
        public List<double> Similarities { get; } = new List<double>();
        public List<double> Thresholds { get; } = new List<double>();
    }
}
