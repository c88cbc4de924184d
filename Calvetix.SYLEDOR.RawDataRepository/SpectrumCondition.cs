using System.Collections.Generic;
using System.Linq;


namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Options for fetching one mass spectrum: which scans, which background settings, the spectrum
    /// type and whether saturated spectra are left out.
    /// </summary>
    public class SpectrumCondition
    {
        public IEnumerable<uint> SpecScanNoList { get; set; } = new List<uint>();
        public List<BackgroundSetting> BackgroundSettings { get; } = new List<BackgroundSetting>();
        public SpectrumType SpecType { get; set; }
        public bool IsExcludedSaturationSpectrum { get; set; }

        public SpectrumCondition()
        {
        }

        public SpectrumCondition(SpectrumType spectrumType, IEnumerable<uint> scanNoList)
        {
            SpecType = spectrumType;
            // The scan list is copied, so later changes to the caller's sequence do not affect
            // this condition; a null list throws here.
            SpecScanNoList = scanNoList.ToList();
        }
    }

    /// <summary>
    /// Scan navigation direction; Current stays on the given scan, Forward and Reverse step to the
    /// following or preceding one. Next, Previous and Prev are the same two steps under the names
    /// the repository code uses.
    /// </summary>
    public enum Direction
    {
        Current,
        Forward,
        Reverse,
        Next = Forward,
        Previous = Reverse,
        Prev = Reverse,
    }

}
