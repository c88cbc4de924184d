/*
 * One chromatogram sample: a retention time, an intensity and a saturation flag.
 */
namespace Calvetix.MIVILIA
{
    public class ChromatogramPoint
    {
        public int RetentionTimeMsec { get; set; }
        public long Intensity { get; set; }
        public bool IsSaturate { get; set; }
    }
}
