/*
 * Pairs an LC-MS feature with a Peak, its chronogram area and a primary flag.
 */
namespace FeatureFinder.Domain
{
    public class LcmsFeaturePeak
    {
        public LcmsFeature LcmsFeature { get; set; }
        public Peak Peak { get; set; }
        public double XicArea { get; set; }
        public bool IsPrimary { get; set; }

    }
}
