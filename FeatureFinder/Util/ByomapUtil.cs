using System;
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Domain;

namespace FeatureFinder.Util
{
    /// <summary>
    /// Links LC-MS features to the peak candidates and peaks of the same data file. A feature
    /// belongs to a time window when the scan time of its apex scan lies inside the window.
    /// </summary>
    public static class ByomapUtil
    {
        /// <summary>
        /// One entry per candidate, with the features of its FilesId whose mass is within
        /// ppmTolerance of the candidate mass and whose apex is in the candidate's time window;
        /// the list is empty when none is.
        /// </summary>
        public static Dictionary<PeakCandidate, List<LcmsFeature>> MatchPeakCandidatesToLcmsFeatures(IEnumerable<LcmsFeature> lcmsFeatures, IEnumerable<PeakCandidate> peakCandidates, IEnumerable<Spectra> spectra, double ppmTolerance)
        {
            var features = SetApexTimes(lcmsFeatures, spectra);
            var map = new Dictionary<PeakCandidate, List<LcmsFeature>>();
            foreach (var candidate in peakCandidates)
            {
                var tolerance = candidate.Mass * ppmTolerance / 1e6;
                map[candidate] = features.Where(x => x.FilesId == candidate.FilesId &&
                                                     Math.Abs(x.MonoMass - candidate.Mass) <= tolerance &&
                                                     IsInWindow(x, candidate.StartTime, candidate.EndTime)).ToList();
            }
            return map;
        }

        /// <summary>
        /// For each peak, every feature whose apex is in the peak's time window, with the XIC area
        /// of the feature inside the window. A peak has no mass, so only the time is matched; the
        /// feature with the largest area is the primary one of the peak.
        /// </summary>
        public static IEnumerable<LcmsFeaturePeak> MatchPeaksToLcmsFeatures(IEnumerable<LcmsFeature> lcmsFeatures, IEnumerable<Peak> peaks, IEnumerable<Spectra> spectra)
        {
            var features = SetApexTimes(lcmsFeatures, spectra);
            var result = new List<LcmsFeaturePeak>();
            foreach (var peak in peaks)
            {
                var matches = features.Where(x => IsInWindow(x, peak.StartTime, peak.EndTime))
                                      .Select(x => new LcmsFeaturePeak {
                                          LcmsFeature = x,
                                          Peak = peak,
                                          XicArea = x.GetIntensity(peak.StartTime, peak.EndTime)
                                      }).ToList();
                var primary = matches.OrderByDescending(x => x.XicArea).FirstOrDefault();
                if (primary != null)
                {
                    primary.IsPrimary = true;
                }
                result.AddRange(matches);
            }
            return result;
        }

        private static bool IsInWindow(LcmsFeature lcmsFeature, double startTime, double endTime)
        {
            return lcmsFeature.TimeApex >= startTime && lcmsFeature.TimeApex <= endTime;
        }

        /// <summary>
        /// Takes the features once (callers may hand in a lazy query) and sets each TimeApex to
        /// the scan time of its apex scan.
        /// </summary>
        private static List<LcmsFeature> SetApexTimes(IEnumerable<LcmsFeature> lcmsFeatures, IEnumerable<Spectra> spectra)
        {
            var spectraDictionary = SpectraUtil.CreateSpectraDictionary(spectra);
            var features = lcmsFeatures.ToList();
            foreach (var lcmsFeature in features)
            {
                lcmsFeature.TimeApex = spectraDictionary[lcmsFeature.FilesId][lcmsFeature.ScanNumberApex].ScanTime;
            }
            return features;
        }
    }
}
