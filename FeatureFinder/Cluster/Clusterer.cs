/*
 * Base for clusterers that turn MS features into LC-MS features. It holds a ppm tolerance and two
 * per-file lookup tables, and offers grouping helpers that PeakDetectionClusterer chains as file,
 * then charge, then scan before building features.
 */
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Domain;

namespace FeatureFinder.Cluster
{
    public abstract class Clusterer : IClusterer
    {
        #region properties
        public double PpmTolerance { get; private set; }
        protected Dictionary<int,Dictionary<int,int>> ScanToIndexMap { get; private set; }
        /// <summary>
        /// Outer key is FilesId and inner key is scan number; subclasses hand the inner dictionary
        /// to LcmsFeature methods, which look up ScanTime by scan number.
        /// </summary>
        protected Dictionary<int,Dictionary<int,Spectra>> SpectraDictionary { get; private set; }
        #endregion
        #region constructors

        protected Clusterer( double ppmTolerance, 
                             Dictionary<int,Dictionary<int,int>> scanToIndexMap, 
                             Dictionary<int, Dictionary<int,Spectra>> spectraDictionary ) {
            PpmTolerance = ppmTolerance;
            ScanToIndexMap = scanToIndexMap;
            SpectraDictionary = spectraDictionary;

        }
        #endregion
        #region methods
        public abstract IEnumerable<LcmsFeature> Cluster(IEnumerable<MsFeature> msFeatureList,bool collapseChargeStates = false);
        
        /// <summary>
        /// When collapseChargeStates is true every feature lands in a single group keyed 1, so
        /// charge is ignored; otherwise there is one group per distinct Charge value.
        /// </summary>
        protected IEnumerable<IGrouping<short, MsFeature>> PartitionByChargeState(IEnumerable<MsFeature> msFeatureList,bool collapseChargeStates = false ) {
            return !collapseChargeStates ? msFeatureList.GroupBy(x => x.Charge) : msFeatureList.GroupBy(x=>(short)1);
        }

        protected IEnumerable<IGrouping<int,MsFeature>> PartitionByScan(IEnumerable<MsFeature> msFeatureList) {
            return msFeatureList.GroupBy(x => x.ScanNumber);
        }

        protected IEnumerable<IGrouping<int,MsFeature>> PartitionByFilesId(IEnumerable<MsFeature> msFeatureList) {
            return msFeatureList.GroupBy(x => x.FilesId);
        }

        
        #endregion




    }
}
