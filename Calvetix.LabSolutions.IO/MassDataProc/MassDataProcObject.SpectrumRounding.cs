using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData.Gcms;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Unit-mass rounding of spectra and m/z ranges used by the reference-ion screening (MassDataProcObject.ReferenceIonRatio.cs); the
    // spectrum rounding is the one of the GCMS raw-data reader, the m/z rounding the same 1/20 binning.
    public partial class MassDataProcObject
    {
        /// <summary>Same binning as GcmsRawDataMain.GosyaRokunyu: 1/20 units, rounded up from 0.6.</summary>
        private const int MASS_GOSYAROKUNYU_LIMIT = 12;

        /// <summary>Rounds the peaks of a spectrum to unit masses (GcmsRawDataMain.GosyaRokunyu, which reads no state).</summary>
        internal static IoModuleResult GosyaRokunyu(MassSpectrumObject spectrum)
            => new GcmsRawDataMain(null, null).GosyaRokunyu(spectrum);

        /// <summary>Rounds an m/z (1/20 units) to the unit mass bin the rounded spectra use.</summary>
        internal static int MASS_GOSYAROKUNYU(int mz)
            => (mz / 20 + (mz % 20) / MASS_GOSYAROKUNYU_LIMIT) * 20;

        /// <summary>The intensity of the spectrum between two m/z, both included.</summary>
        internal static double GetAverageIntensity(MassSpectrumObject spectrum, int startMz, int endMz)
        {
            double sum = 0;
            foreach (MassSpecMzObject peak in spectrum.CentroidList)
            {
                if (startMz <= peak.Mass && peak.Mass <= endMz) sum += peak.Intensity;
            }
            return sum;
        }
    }
}
