/*
 * Abstract Clusterer subtype with no behaviour of its own; the constructor only forwards the
 * tolerance and per-file lookup tables to the base.
 */
using System.Collections.Generic;
using FeatureFinder.Domain;
namespace FeatureFinder.Cluster
{
    public abstract class AverageLinkageClusterer : Clusterer
    {
        public AverageLinkageClusterer(double ppmTolerance, Dictionary<int, Dictionary<int, int>> scanToIndexMap, Dictionary<int, Dictionary<int, Spectra>> spectraDictionary) 
            : base(ppmTolerance, scanToIndexMap, spectraDictionary) {
        }
    }
}
