using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// UV spectrum similarity, used by the library search, identification and peak-purity comparisons.
    /// Wavelengths are in 1/100 nm like UVSpectrumData.
    /// </summary>
    public static class CalcUVSim
    {
        /// <summary>
        /// Cosine of the angle between the two spectra over the reference wavelengths from lswave to lewave
        /// (1 = same shape); the sample is taken at the nearest wavelength, less the noise spectrum when one
        /// is given.
        /// </summary>
        public static IoModuleResult CalcUVSimilarity(UVSpectrumData pRefSpc, UVSpectrumData pSampleSpc, UVSpectrumData pNoiseSpc,
            long lswave, long lewave, short nCalcMatchFactor, out double sim_index)
        {
            sim_index = 0;
            if (pRefSpc == null || pSampleSpc == null || pRefSpc.plWavelength.Count == 0 || pSampleSpc.plWavelength.Count == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            double sxy = 0, sxx = 0, syy = 0;
            for (int i = 0; i < pRefSpc.plWavelength.Count && i < pRefSpc.pdSpecInt.Count; i++)
            {
                int wave = pRefSpc.plWavelength[i];
                if (wave < lswave || wave > lewave)
                {
                    continue;
                }
                double x = pRefSpc.pdSpecInt[i];
                double y = pSampleSpc.pdSpecInt[Tool.FindTargetElement(wave, pSampleSpc.plWavelength)];
                if (pNoiseSpc != null && pNoiseSpc.plWavelength.Count != 0)
                {
                    y -= pNoiseSpc.pdSpecInt[Tool.FindTargetElement(wave, pNoiseSpc.plWavelength)];
                }
                sxy += x * y;
                sxx += x * x;
                syy += y * y;
            }

            if (sxx <= 0 || syy <= 0)
            {
                return IoModuleResult.E_FAIL;
            }
            sim_index = sxy / Math.Sqrt(sxx * syy);
            return IoModuleResult.S_OK;
        }
    }
}
