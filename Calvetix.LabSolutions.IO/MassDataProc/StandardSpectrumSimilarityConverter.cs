/*
 * Holds the standard spectrum's peak list and base peak for the similarity calculation. Set copies
 * the peaks in input order without scaling them, records the base peak's mass and fixes its
 * intensity at 1000. RemoveMzDataLessThanCriteria later drops peaks below a mass limit. If that
 * moves the base peak to another mass, it rescales the remaining peaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«å¤æã¯ã©ã¹</summary>
    ///<remarks>ãã®ã¯ã©ã¹ã¯é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«å¤
    ///æãæä¾ãã¾ãã</remarks>
    internal class StandardSpectrumSimilarityConverter
    {
        #region Public Method
        /// <summary>
        /// ã¹ãã¯ãã«ã»ããªã³ã°
        /// </summary>
        /// <param name="spectrumData">ãã¹ãã¯ãã«ãªãã¸ã§ã¯ã</param>
        /// <returns>å¦ççµæ</returns>
        internal IoModuleResult Set(MassStandardSpectrum spectrumData)
        {
            // ã¯ãªã¢
            this.MzList.Clear();
            // Cleared before the null check, so a null or empty input leaves an empty list and a
            // (0,0) base peak.
            this.BasePeak.Clear();
            if (spectrumData == null || spectrumData.MzListCount == 0)
            {
                return IoModuleResult.S_OK;
            }
            
            // ç¥ãã¹ãã¯ãã«ãéååé ã«ã½ã¼ããããªãã§ãã¼ã¿ä¸¦ã³ãéåé ã«ã½ã¼ãããªãã¨å·®åã®ç®åºçµæãç°ãªã
            foreach (MassStandardSpectrumMz mzData in spectrumData.MzList)
            {
                // New objects are created, so later rescaling affects only these copies and not
                // the caller's spectrum.
                this.MzList.Add(new SimilarityCalculationSpectrumMz(mzData.Mass, mzData.Intensity));
            }

            SimilarityCalculationSpectrumMz basePeak;
            // ãã¼ã¹ãã¼ã¯ãåå¾ãã(ããã§å¾æ¥ã¨åå¾åãã°ç°ãªãããæ¢ã«ã¹ãã¯ãã«ãã¼ã¿ã¯éååé ã®ã½ã¼ãæ¸ã¿) 
            SimilarityCalculationSpectrumMz.GetBasePeak(this.MzList, out basePeak);
            this.BasePeak = basePeak;
            // æ­£è¦åã¹ãã¯ãã«ãã¯ã­ä¸­å¤®ã®ãã¼ã¯å¼·åº¦ã1000ã«ãªãããã«
            this.BasePeak.Intensity = NormalizeIntensity;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ã¹ãã¯ãã«ãã¼ã¿åé¤
        /// </summary>
        /// <param name="criteriaMass">åé¤éå</param>
        /// <returns>å¦ççµæ</returns>
        internal IoModuleResult RemoveMzDataLessThanCriteria(int criteriaMass)
        {
            // åãæãæ¥ãã®å ´åãéåã§ã¹ãã¯ãã«ãµã¼ä¿®é£¾(ç¥ãã¹ãã¯ãã«ã§æå¤§ã®éåä»¥ä¸å¼·åº¦ã¯åé¤)
            List<SimilarityCalculationSpectrumMz> removedList = this.MzList.Where(mzData => mzData.Mass >= criteriaMass).ToList();
            // ãã¼ã¹ãã¼ã¯ãåå¾ãã
            SimilarityCalculationSpectrumMz basePeak;
            SimilarityCalculationSpectrumMz.GetBasePeak(removedList, out basePeak);
            // Rescaling happens only when the strongest remaining peak's mass differs from the
            // recorded one, as when the trim removed the old base peak.
            if (this.BasePeak.Mass != basePeak.Mass)
            {
                int standardBasePeak = NormalizeIntensity;
                if (basePeak.Intensity < NormalizeIntensity)
                {
                    // A weak new base is scaled up at most threefold: 200 gives 600 (ratio 3), 500
                    // gives min(1500, 1000) = 1000 (ratio 2), and 1000 or more gives 1000.
                    standardBasePeak = Math.Min(basePeak.Intensity * 3, NormalizeIntensity);
                }

                // å·®ãå¼ããã¹ãã¯ãã«æå¤§å¼·åº¦ã«åã£ããç®åºçµæã
                double ratio = basePeak.Intensity != 0 ? (double)standardBasePeak / basePeak.Intensity : 1;
                foreach (SimilarityCalculationSpectrumMz mzData in removedList)
                {
                    mzData.Intensity = (int)(mzData.Intensity * ratio + 0.5);
                }
                // åãã¼ã¿ãå¼·åº¦ãåæ ãã
                basePeak.Intensity = standardBasePeak;
            }

            // If the base mass was unchanged, nothing is rescaled and BasePeak takes the
            // recomputed peak's raw intensity instead of 1000.
            this.MzList = removedList;
            this.BasePeak = basePeak;
            return IoModuleResult.S_OK;
        }

        #endregion

        #region Internal Properties
        /// <summary>
        /// ãã¹ãã¯ãã«ã»ããªã³ã°
        /// </summary>
        internal List<SimilarityCalculationSpectrumMz> MzList
        {
            get
            {
                return this._mzList;
            }

            private set
            {
                // Null is replaced by an empty list; the field is only assigned here, so MzList is
                // never null.
                this._mzList = value != null ? value : new List<SimilarityCalculationSpectrumMz>();
            }
        }

        /// <summary>ãã¹ãã¯ãã«ã»ããªã³ã°ã®æå¤§å¼·åº¦æå ±</summary>
        internal  SimilarityCalculationSpectrumMz BasePeak
        {
            get
            {
                return this._basePeaks;
            }

            private set
            {
                // Null is replaced by an empty peak, so BasePeak is never null.
                this._basePeaks = value != null ? value : new SimilarityCalculationSpectrumMz();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// ãªãã¸ã§ã¯ãåæå
        /// </summary>
        internal StandardSpectrumSimilarityConverter()
        {
            this.MzList = new List<SimilarityCalculationSpectrumMz>();
            this.BasePeak = new SimilarityCalculationSpectrumMz();
        }
        #endregion

        #region private field
        /// <summary>ãã¹ã¿ã®æ­£è¦åã¹ãã¯ãã«æå¤§å¼·åº¦(åå¤:1000)</summary>
        private static readonly int NormalizeIntensity = 1000;

        /// <summary>ãã¹ã¿ã¹ãã¯ãã«ã®éåã«ã¼æå¤§å¼·åº¦</summary>
        private List<SimilarityCalculationSpectrumMz> _mzList;

        /// <summary>ãã¹ã¿ã¹ãã¯ãã«ã®ãã¼ã¹ãã¼ã¯æ</summary>
        private SimilarityCalculationSpectrumMz _basePeaks;
        #endregion
    }
}
