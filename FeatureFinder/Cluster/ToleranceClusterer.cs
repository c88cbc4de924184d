/*
 * Groups MS features into LC-MS features separately for each file id and each charge partition.
 * Scans are walked in ascending order, and each MS feature joins the first active LC-MS feature
 * whose apex mono mass lies within a ppm window; otherwise it starts a new active feature. After
 * each scan, active features whose last scan is more than ScanGapMax scan indices behind are moved
 * to the completed list and have their XIC updated from that file's spectra. Features still active
 * at the end of a partition are flushed and updated as well.
 */
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Domain;
using FeatureFinder.Util;

namespace FeatureFinder.Cluster
{
    public class ToleranceClusterer : Clusterer
    {
        /// <summary>
        /// Measured in positions from the per-file scan-to-index map, not in raw scan numbers.
        /// </summary>
        public int ScanGapMax { get; private set; }

        public ToleranceClusterer(double ppmTolerance, Dictionary<int, Dictionary<int, int>> scanToIndexMap, Dictionary<int, Dictionary<int,Spectra>> spectraDictionary, int scanGapMax)
            : base(ppmTolerance, scanToIndexMap, spectraDictionary)
        {
            ScanGapMax = scanGapMax;
        }

        public override IEnumerable<LcmsFeature> Cluster(IEnumerable<MsFeature> msFeatureList, bool collapseChargeStates = false)
        {
            var confirmedLcmsFeatures = new List<LcmsFeature>();
            var comparer = new AnonymousComparer<LcmsFeature>((x, y) => x.MonoMzApex.CompareTo(y.MonoMzApex));

            foreach (var fileIdGroup in PartitionByFilesId(msFeatureList))
            {
                var fileId = fileIdGroup.Key;
                var msFeaturesForFile = fileIdGroup.ToList();

                // Both lookups throw KeyNotFoundException if the file id is missing from either
                // dictionary.
                var scanIndexMap = ScanToIndexMap[fileId];
                var spectra = SpectraDictionary[fileId];

                foreach (var chargeState in PartitionByChargeState(msFeaturesForFile, collapseChargeStates))
                {
                    var msFeatures = chargeState.ToList();

                    var activeFeatures = new List<LcmsFeature>();
                    var completedFeatures = new List<LcmsFeature>();

                    // Ascending scan order lets the gap test below measure how far each active
                    // feature has fallen behind.
                    foreach (var scanMsFeaturesGroup in PartitionByScan(msFeatures).OrderBy(x => x.Key))
                    {
                        var scanNumber = scanMsFeaturesGroup.Key;

                        var currentScanIndex = scanIndexMap[scanNumber];

                        foreach (var msFeature in scanMsFeaturesGroup)
                        {
                            // The window is symmetric and open: with MonoMass 1000 and
                            // PpmTolerance 10, ppmMassDiff is 0.01, so an apex must lie strictly
                            // between 999.99 and 1000.01.
                            var ppmMassDiff = msFeature.MonoMass * PpmTolerance / 1e6;
                            var minMass = msFeature.MonoMass - ppmMassDiff;
                            var maxMass = msFeature.MonoMass + ppmMassDiff;
                            var featureCharge = msFeature.Charge;

                            var wasAdded = false;
                            // The first match in creation order wins, not the closest apex.
                            foreach (var lcmsFeature in activeFeatures)
                            {
                                var apexMass = lcmsFeature.MonoMassApex;
                                if (apexMass < maxMass && apexMass > minMass)
                                {
                                    // With collapseChargeStates set, features of different charges
                                    // can merge.
                                    if (collapseChargeStates || featureCharge == lcmsFeature.Charge)
                                    {
                                        lcmsFeature.AddMsFeature(msFeature);
                                        wasAdded = true;
                                        break;
                                    }
                                }
                            }

                            if (!wasAdded)
                            {
                                var newFeature = new LcmsFeature(msFeature);
                                activeFeatures.Add(newFeature);
                            }
                        }

                        // Indices are collected first because removing items inside the for loop
                        // would shift the items that follow.
                        var toBeRemovedFromNewList = new List<int>();
                        for (var i = 0; i < activeFeatures.Count; i++)
                        {
                            var lcmsFeature = activeFeatures[i];
                            var endScanIndex = scanIndexMap[lcmsFeature.ScanNumberEnd];

                            // With current index 20, end index 17 and ScanGapMax 2, the gap is 3 >
                            // 2, so the feature closes; end index 18 would keep it active.
                            if (currentScanIndex - endScanIndex > ScanGapMax)
                            {
                                // Shift item to confirmed list
                                toBeRemovedFromNewList.Add(i);
                                completedFeatures.Add(lcmsFeature);
                                lcmsFeature.UpdateXic(spectra);
                            }
                        }

                        var skipCount = 0;
                        foreach (var j in toBeRemovedFromNewList)
                        {
                            // The indices are ascending, and each earlier removal shifts later
                            // items left by one, so subtracting skipCount keeps the positions
                            // aligned.
                            activeFeatures.RemoveAt(j - skipCount);
                            skipCount++;
                        }
                    }

                    confirmedLcmsFeatures.AddRange(completedFeatures);
                    // Features still active when the scans run out are kept too.
                    confirmedLcmsFeatures.AddRange(activeFeatures);

                    // Update features on their way out
                    foreach (var lcmsFeature in activeFeatures)
                    {
                        lcmsFeature.UpdateXic(spectra);
                    }
                }
            }

            return confirmedLcmsFeatures;
        }
    }
}
