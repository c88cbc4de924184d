/*
 * Gathers a spectrum's foreground scan numbers, and its background ones only when
 * isValidBackground is set, then asks the repository for retention times and loop times over that
 * combined list.
 */
using Calvetix.MIVILIA;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// Stores mass spectrum Information
    /// </summary>
    public class ScanInfoHelper
    {
        public int ForegroundScanNoCount { get; private set; }

        public int BackgroundScanNoCount { get; private set; }

        public uint[] ScanNoArray { get; private set; }

        public uint[] RetentionTimeArray { get; private set; }

        public uint[] LoopTimeArray { get; private set; }


        public ScanInfoHelper(IMassSpectrumMIVILIA spectrum, IRawDataRepositoryReader repository, bool isValidBackground)
        {
            var fgNos = spectrum.SpecScanNo.ToArray();
            var bgNos = isValidBackground ? spectrum.BackgroundScanNos.ToArray() : new uint[0];

            ForegroundScanNoCount = fgNos.Length;
            BackgroundScanNoCount = bgNos.Length;
            // Foreground scans come first, so with 3 foreground and 2 background scans, indexes 0
            // to 2 are foreground and 3 to 4 background, split at ForegroundScanNoCount.
            ScanNoArray = fgNos.Concat(bgNos).ToArray();

            RetentionTimeArray = repository.ScanNoToRetentionTimeMsec(ScanNoArray).ToArray();
            LoopTimeArray = repository.ScanNoToLoopTime(ScanNoArray).ToArray();
        }
    }
}
