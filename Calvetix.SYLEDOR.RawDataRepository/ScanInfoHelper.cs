/*
 * Gathers a spectrum's foreground scan numbers, then its background ones if isValidBackground is
 * true, into one array, and asks the repository for a retention time and a loop time for that
 * array. Indices below ForegroundScanNoCount are foreground scans, and the following
 * BackgroundScanNoCount entries are background.
 */
using Calvetix.SYLEDOR;
using System.Linq;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    public class ScanInfoHelper
    {
        public int ForegroundScanNoCount { get; private set; }
        public int BackgroundScanNoCount { get; private set; }
        public uint[] ScanNoArray { get; private set; }
        public uint[] RetentionTimeArray { get; private set; }
        public uint[] LoopTimeArray { get; private set; }

        public ScanInfoHelper(IMassSpectrumSYLEDOR spectrum, IRawDataRepositoryReader repository, bool isValidBackground)
        {
            var forescanNos = spectrum.SpecScanNo.ToArray();
            // When background is not valid, the background part is empty and its count is zero.
            var backgroundScanNos = isValidBackground ? spectrum.BackgroundScanNos.ToArray() : new uint[] { };
            ForegroundScanNoCount = forescanNos.Length;
            BackgroundScanNoCount = backgroundScanNos.Length;
            ScanNoArray = forescanNos.Concat(backgroundScanNos).ToArray();
            RetentionTimeArray = repository.ScanNoToRetentionTimeMsec(this.ScanNoArray).ToArray();
            LoopTimeArray = repository.ScanNoToLoopTime(this.ScanNoArray).ToArray();
        }
    }
}
