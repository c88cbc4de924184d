/*
 * Contract for grouping per-scan MS features into LC-MS features.
 */
using System.Collections.Generic;
using FeatureFinder.Domain;

namespace FeatureFinder.Cluster
{
    public interface IClusterer
    {
        IEnumerable<LcmsFeature> Cluster(IEnumerable<MsFeature> msFeatureList, bool collapseChargeStates = false);
    }
}
