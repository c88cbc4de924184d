/*
 * Holds one chromatogram sample: retention time, intensity and a saturation flag.
 */
namespace Calvetix.SYLEDOR
{

    public class ChromatogramPoint
    {
        public int RetentionTimeMsec { get; set; }
        public long Intensity { get; set; }
        public bool IsSaturate { get; set; }
    }
}
