/*
 * Holds one peak as a mutable integer mass and intensity pair, and finds the strongest peak in a
 * list. The converters and the similarity calculation use it to build, rescale and compare peak
 * lists.
 */
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«æå ±</summary>
    ///<remarks>ãã®ã¯ã©ã¹ã¯é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹
    ///ãã¯ãã«æå ±ãæä¾ãã¾ãã</remarks>
    internal class SimilarityCalculationSpectrumMz
    {
        #region Constructor
        /// <summary>é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«æå ±ç®¡ç</summary>
        internal SimilarityCalculationSpectrumMz()
        {
            this.Mass = 0;
            this.Intensity = 0;
        }

        /// <summary>é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«æå ±ç®¡ç</summary>
        internal SimilarityCalculationSpectrumMz(int mass, int intensity)
        {
            this.Mass = mass;
            this.Intensity = intensity;
        }

        /// <summary>ç¨ä»»æä½é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«æå ±ç´æ¥ç¶æ¿</summary>
        internal SimilarityCalculationSpectrumMz(SimilarityCalculationSpectrumMz mzData)
        {
            // Copies both values into a new instance, so later changes to either object leave the
            // other unchanged.
            this.Mass = mzData.Mass;
            this.Intensity = mzData.Intensity;
        }    
        #endregion

        /// <summary>
        /// ãã¼ã¿ã®ã¯ãªã¢
        /// </summary>
        internal void Clear()
        {
            this.Mass = 0;
            this.Intensity = 0;
        }

        /// <summary>
        /// ãã¼ã¹ãã¼ã¯åå¾æ³
        /// </summary>
        internal static bool GetBasePeak(List<SimilarityCalculationSpectrumMz> mzList, out SimilarityCalculationSpectrumMz basePeak)
        {
            // The result is a new object holding copied values, not a list element. It starts at
            // (0,0), so a null, empty or all-nonpositive list yields (0,0); only a null list
            // returns false.
            basePeak = new SimilarityCalculationSpectrumMz();
            if (mzList == null)
            {
                return false;
            }

            // mzList ã®ä¸­ãã ãã¼ã¹ãã¼ã¯ãåå¾ãã
            foreach (SimilarityCalculationSpectrumMz spectrumMz in mzList)
            {
                // The strict comparison keeps the first of equal maxima: intensities 5, 9, 9 give
                // the peak at the second position.
                if (spectrumMz.Intensity > basePeak.Intensity)
                {
                    basePeak.Mass = spectrumMz.Mass;
                    basePeak.Intensity = spectrumMz.Intensity;
                }
            }

            return true;
        }

        #region Properties
        /// <summary>éå</summary>
        internal int Mass
        {
            get;
            set;
        }

        /// <summary>å¼·åº¦</summary>
        internal int Intensity
        {
            get;
            set;
        }
        #endregion
    }
}
