namespace Calvetix.LabSolutions.IO.LSSRawData
{
    // Kinds and groups of the LSSChromatogramObjects the raw-data readers build (the values are this
    // library's own, nothing stores them).

    internal static class LSSChromGraphType
    {
        public const short Chromatogram = 0;
    }

    internal static class LSSObjectType
    {
        public const short TYPE_REALTIME_CHROM = 1;
    }

    internal static class LSSGroup
    {
        public const short GROUP_ANALOG_INPUT = 1;
    }
}
