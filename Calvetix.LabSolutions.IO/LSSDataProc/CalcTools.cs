/*
 * Computes nothing from the spectra or the wavelength range it is given: CalcUVSimilarity sets
 * sim_index to 0 and reports success for every input.
 */
using System;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// 計算クラス
    /// </summary>
    public static class CalcTools
    {
        public static bool CalcUVSimilarity(UVSpectrumData pRefSpc, UVSpectrumData pSampleSpc, UVSpectrumData pNoiseSpc, long lswave, long lewave, short nCalcMatchFactor, out Double sim_index)
        {
            sim_index = 0;
            return true;
        }
    }
}
