/*
 * Groups MS features into LC-MS features per file and charge state by greedy mass matching, then
 * keeps only those whose intensity trace over time shows a detectable peak. Features are visited
 * in ascending scan order, and each joins the first existing candidate whose apex mass lies inside
 * the ppm window or else starts a new candidate. Each candidate then builds its chronogram from
 * that file's spectra. It is dropped if it has fewer than three MS features, and otherwise it is
 * kept whole or split at its detected apexes.
 */
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Domain;
namespace FeatureFinder.Cluster
{
    public class PeakDetectionClusterer : Clusterer
    {
        public PeakDetectionClusterer(double ppmTolerance, Dictionary<int, Dictionary<int, int>> scanToIndexMap, Dictionary<int, Dictionary<int, Spectra>> spectraDictionary) : 
            base(ppmTolerance, scanToIndexMap, spectraDictionary) {
        }

        public override IEnumerable<LcmsFeature> Cluster(IEnumerable<MsFeature> msFeatureList, bool collapseChargeStates = false) {
            

            var returnList = new List<LcmsFeature>();
            var comparer = new Util.AnonymousComparer<LcmsFeature>( (x,y) => x.MonoMzApex.CompareTo(y.MonoMzApex)); 
            foreach (var filesIdGroup in PartitionByFilesId(msFeatureList)) {

                var filesId = filesIdGroup.Key;
                var filesIdMsFeatureList = filesIdGroup.ToList();
                

                // Both lookups throw KeyNotFoundException when an input FilesId has no entry in
                // the maps passed to the constructor.
                var scanToIndex = ScanToIndexMap[filesId];
                var spectra = SpectraDictionary[filesId];

                foreach ( var chargeGroup in PartitionByChargeState(filesIdMsFeatureList,collapseChargeStates)) {

                    var charge = chargeGroup.Key;
                    var chargeStateList = chargeGroup.ToList();
                    
                    var tempList = new List<LcmsFeature>();
                    foreach (var scanGroup in PartitionByScan(chargeStateList).OrderBy(x => x.Key)) {
                        foreach (var msFeature in scanGroup) {

                            // The window is relative to the incoming feature's mass: at 10 ppm a
                            // 2000 Da feature gives a tolerance of 0.02 and matches apex masses
                            // strictly between 1999.98 and 2000.02.
                            var tolerance = msFeature.MonoMass*PpmTolerance/1E6;
                            var lowerBound = msFeature.MonoMass - tolerance;
                            var upperBound = msFeature.MonoMass + tolerance;
                            var msChargeState = msFeature.Charge;

                            var wasAdded = false;
                            foreach (var lcmsFeature in tempList) {
                                var apexMass = lcmsFeature.MonoMassApex;
                                // The test uses the candidate's current apex mass, which
                                // AddMsFeature can move to a more intense member, so a candidate's
                                // window drifts as it grows; the first match in list order wins.
                                if (apexMass < upperBound && apexMass > lowerBound) {
                                    if (collapseChargeStates || msChargeState == lcmsFeature.Charge) {
                                        lcmsFeature.AddMsFeature(msFeature);
                                        wasAdded = true;
                                        break;
                                    }
                                }
                            }
                            if (!wasAdded) {
                                var lcmsFeature = new LcmsFeature(msFeature);
                                tempList.Add(lcmsFeature);
                            }
                        }
                    }
                    
                    // UpdateXic must run before SearchForPeaks and SplitFeature because both read
                    // the spline it builds; a candidate whose peak search returns an empty list is
                    // dropped.
                    foreach (var lcmsFeature in tempList) {

                        lcmsFeature.UpdateXic(spectra);
                        if (lcmsFeature.MsFeatureList.Count < 3) {
                            continue;
                        }
                        var apexList = lcmsFeature.SearchForPeaks(spectra);
                        if (apexList.Any()) {
                            if (apexList.Count > 1) {
                                returnList.AddRange(lcmsFeature.SplitFeature(apexList, spectra));
                            }
                            else {
                                returnList.Add(lcmsFeature);
                            }
                        }
                    }

                }
            }

            return returnList;
        }
    }
}
