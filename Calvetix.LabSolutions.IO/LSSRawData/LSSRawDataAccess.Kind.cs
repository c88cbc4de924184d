using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    internal partial class LSSRawDataAccess
    {
        // LCGCRawDataObject names the chromatogram by its kind where these methods take the CHROMMANAGE_TYPE_*
        // code: the kind is mapped to its code.

        private static int ToChromType(LSSChromagtogramKind kind)
        {
            switch (kind)
            {
                case LSSChromagtogramKind.Chromagtogram: return CHROMMANAGE_TYPE_RAWCHROM;
                case LSSChromagtogramKind.BackgroundChromagtogram: return CHROMMANAGE_TYPE_BACKCHROM;
                case LSSChromagtogramKind.StatusLog: return CHROMMANAGE_TYPE_STATUSLOG;
                default: return 0;
            }
        }

        internal IoModuleResult GetChromatogramData(out LSSChromatogramObject lssChrmt, short ChannelNumber, LSSChromagtogramKind chromKind)
            => GetChromatogramData(out lssChrmt, ChannelNumber, ToChromType(chromKind));

        internal IoModuleResult SetChromatogramData(LSSChromatogramObject lssChrmt, short ChannelNumber, LSSChromagtogramKind chromKind)
            => SetChromatogramData(lssChrmt, ChannelNumber, ToChromType(chromKind));
    }

    /// <summary>The data kind of a 2D data item as LCGCRawDataObject tests it.</summary>
    internal static class LSSChromagtogramType
    {
        internal enum dataKind : short
        {
            ChromagtramDataKind = LSSChromagtogramKind.Chromagtogram,
        }
    }
}
