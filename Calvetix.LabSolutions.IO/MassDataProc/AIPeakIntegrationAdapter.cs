using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.AIPeakIntegration;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using AIChromatoID = Calvetix.LabSolutions.IO.LSSDataProc.AIChromatoID;
using EvType = Calvetix.LabSolutions.IO.LSSDataProc.EvType;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Adapter of the MS peak integration (LC-MS AI_V2, GC-MS AI) to the AI peak-integration service
    /// (used by MassDataProcObject and
    /// PeakIntegrationMs). One instance serves one algorithm: the algorithm chooses the installed
    /// service that answers.
    /// </summary>
    internal class AIPeakIntegrationAdapter
    {
        private readonly InstallConfigration _installConfig;

        private readonly Client _client;

        internal AIPeakIntegrationAdapter(PeakPickAlgorithms algorithm)
        {
            if (algorithm == PeakPickAlgorithms.AI_GCMS)
            {
                _installConfig = new InstallConfigration_GCMS();
            }
            else if (algorithm == PeakPickAlgorithms.AI_GCMS_V2)
            {
                _installConfig = new InstallConfigration_GCMS_V2();
            }
            else
            {
                _installConfig = new InstallConfigration_LCMS();
            }
            _client = new Client(_installConfig.CreateApiConfiguration());
        }

        /// <summary>
        /// The models the service of this algorithm offers: id, name, shown (as the LSSDataProc adapter's
        /// GetModels). The dictionary is empty unless the result is S_OK; S_FALSE when not installed.
        /// </summary>
        internal IoModuleResult GetModels(out Dictionary<Guid, Tuple<string, bool>> modelDictonary)
        {
            modelDictonary = new Dictionary<Guid, Tuple<string, bool>>();
            if (!_installConfig.IsInstalled)
            {
                IoModuleLogger.Verbose("AI PeakIntegration Module is not Installed.");
                return IoModuleResult.S_FALSE;
            }
            try
            {
                if (!_installConfig.StartProcessAsync().Result)
                {
                    IoModuleLogger.Error("Failed to start AI PeakIntegration Module process.");
                    return IoModuleResult.E_FAIL;
                }
                ModelResponse res = _client.GetModelsAsync().Result;
                if (res.IsFailure()) return IoModuleResult.E_FAIL;
                foreach (Model model in res.models)
                {
                    modelDictonary.Add(Guid.Parse(model.MODEL_ID), new Tuple<string, bool>(model.MODEL_NAME, true));
                }
            }
            catch (Exception e)
            {
                modelDictonary.Clear();
                IoModuleLogger.Error(e, "Failed to GetModels()");
                return IoModuleResult.E_FAIL;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Runs the AI peak detection on every chromatogram of the request and adds the peaks found
        /// to aiPeakDict under the chromatogram's id.
        /// </summary>
        /// <returns>S_OK; S_FALSE when the service is not installed (each id then gets an empty
        /// list); E_FAIL otherwise</returns>
        internal IoModuleResult PickPeaks(PeakPickingRequest request, ref AIPeakDictionary aiPeakDict)
        {
            if (!_installConfig.IsInstalled)
            {
                IoModuleLogger.Verbose("AI PeakIntegration Module is not Installed.");
                foreach (string id in request.CompoundIDToChromatogram.Keys)
                {
                    aiPeakDict[new AIChromatoID(id)] = new List<Peak>();
                }
                return IoModuleResult.S_FALSE;
            }
            try
            {
                if (!_installConfig.StartProcessAsync().Result)
                {
                    IoModuleLogger.Error("Failed to start AI PeakIntegration Module process.");
                    return IoModuleResult.E_FAIL;
                }
                foreach (PeakPickingResponse response in _client.PostPeakPickingAsync(request).Result)
                {
                    if (response.IsFailure())
                    {
                        return IoModuleResult.E_FAIL;
                    }
                    foreach (string errId in response.error)
                    {
                        aiPeakDict[new AIChromatoID(errId)] = new List<Peak>();
                    }
                    foreach (KeyValuePair<string, List<Peak>> pair in response.peaks)
                    {
                        aiPeakDict[new AIChromatoID(pair.Key)] = pair.Value;
                    }
                }
            }
            catch (Exception e)
            {
                IoModuleLogger.Error(e, "Failed to PickPeaks");
                return IoModuleResult.E_FAIL;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// The chromatogram as the service takes it (times in minutes), its intensities scaled to
        /// 0..ScaledMax; the minimum and the scale returned give them back through Peak.TransformIntensity.
        /// </summary>
        internal static (Chromatogram, double, double) MakeAiChromato(MassChromatogramObject massChromatogram)
        {
            int[] intensities = massChromatogram.ChromIntList ?? new int[0];
            double min = intensities.Length == 0 ? 0 : intensities.Min();
            double range = intensities.Length == 0 ? 1 : intensities.Max() - min;
            if (range <= 0)
            {
                range = 1;
            }
            Chromatogram chromatogram = new Chromatogram
            {
                RetTimeList = MinutesOf(massChromatogram),
                ChromIntList = intensities.Select(y => (long)Math.Round((y - min) * ScaledMax / range)).ToList(),
            };
            return (chromatogram, min, range / ScaledMax);
        }

        /// <summary>
        /// The chromatogram as the service takes it (times in minutes), intensities unchanged.
        /// </summary>
        internal static (Chromatogram, double, double) MakeAiChromatoNoPreprocess(MassChromatogramObject massChromatogram)
        {
            Chromatogram chromatogram = new Chromatogram
            {
                RetTimeList = MinutesOf(massChromatogram),
                ChromIntList = (massChromatogram.ChromIntList ?? new int[0]).Select(y => (long)y).ToList(),
            };
            return (chromatogram, 0.0, 1.0);
        }

        /// <summary>
        /// The AI peaks as a time program: a header, then a bunch-integration start and end per peak.
        /// </summary>
        internal static List<TimeProg> ToTimeProg(List<Peak> peaks)
        {
            List<TimeProg> timeProg = new List<TimeProg>
            {
                new TimeProg(0, 0, (ushort)EvType.BunchCalBegin),
                new TimeProg(0, 0, (ushort)EvType.AllCalBegin),
            };
            foreach (Peak peak in peaks)
            {
                timeProg.Add(new TimeProg(peak.StartRT_msec_Ceiling, (float)peak.StartIntensity, (ushort)EvType.BunchCalSt));
                timeProg.Add(new TimeProg(peak.EndRT_msec_Floor, (float)peak.EndIntensity, (ushort)EvType.BunchCalEn));
            }
            return timeProg;
        }

        /// <summary>
        /// The GC-MS form of <see cref="ToTimeProg"/>: peaks of one cluster are integrated as one
        /// bunch, from the first start to the last end.
        /// </summary>
        internal static List<TimeProg> ToTimeProg_GCMS(List<Peak> peaks)
        {
            List<Peak> merged = new List<Peak>();
            foreach (IGrouping<int, Peak> cluster in peaks.Where(p => p.cluster_idx >= 0).GroupBy(p => p.cluster_idx))
            {
                Peak first = cluster.OrderBy(p => p.StartRT_min).First();
                Peak last = cluster.OrderBy(p => p.EndRT_min).Last();
                merged.Add(new Peak { start = new List<double> { first.StartRT_min, first.StartIntensity }, end = new List<double> { last.EndRT_min, last.EndIntensity } });
            }
            merged.AddRange(peaks.Where(p => p.cluster_idx < 0));
            merged.Sort();
            return ToTimeProg(merged);
        }

        /// <summary>
        /// The AI peaks are handed to the integrator as a time program, so the integration itself
        /// runs with the classic algorithm.
        /// </summary>
        internal static IoModuleResult ChangeHakeiParamForAI(ref HakeiParam hakeiParam)
        {
            if (PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
            {
                hakeiParam.PeakPickAlgorithm = PeakPickAlgorithms.iPreCFinder;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Gives each integrated peak the confidence of the AI peak whose range holds its apex
        /// (×1000, two-byte precision).
        /// </summary>
        internal static void Postprocess(ref List<Peak> aiPeaks, ref List<MassPeakTable> peakTable)
        {
            if (aiPeaks == null || peakTable == null)
            {
                return;
            }
            foreach (MassPeakTable row in peakTable)
            {
                Peak match = aiPeaks.FirstOrDefault(p => p.StartRT_msec_Ceiling <= row.Rt && row.Rt <= p.EndRT_msec_Floor);
                if (match != null)
                {
                    row.Confidence = (short)Math.Round(match.confidence * 1000, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// The GC-MS form of <see cref="Postprocess"/>.
        /// </summary>
        internal static void Postprocess_GCMS(ref List<Peak> aiPeaks, ref List<MassPeakTable> peakTable)
            => Postprocess(ref aiPeaks, ref peakTable);

        /// <summary>Intensities handed to the service after scaling lie in 0..ScaledMax.</summary>
        private const double ScaledMax = 1000000.0;

        private static List<double> MinutesOf(MassChromatogramObject massChromatogram)
            => (massChromatogram.RetTimeList ?? new int[0]).Select(t => t / 60000.0).ToList();
    }
}
