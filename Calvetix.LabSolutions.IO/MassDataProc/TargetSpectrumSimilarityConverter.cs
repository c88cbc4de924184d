/*
 * Turns a measured centroid spectrum into a peak list for the similarity calculation. Masses are
 * rounded to multiples of 10000, and intensities are normalized so the strongest peak maps to
 * 1000. Set copies the centroids, records the raw base peak and dispatches to the forward or
 * reverse conversion. A non-empty conversion ends with a mass-ascending list and a base peak fixed
 * at 1000. ExtractMzData, called by the calculation in reverse mode, then keeps only peaks whose
 * masses appear in a given standard list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«ã¯ã©ã¹</summary>
    ///<remarks>ãã®ã¯ã©ã¹ã¯é¡ä¼¼åº¦è¨ç®ç¨ã®ã¹ãã¯ãã«å¤
    ///æãæä¾ãã¾ãã</remarks>
    internal class TargetSpectrumSimilarityConverter
    {
        #region Const Field
        /// <summary>ãã¹ã¿ã¹ãã¯ãã«ã®æ­£è¦åã¹ãã¯ãã«æå¤§å¼·åº¦(åå¤:50)</summary>
        private static readonly int MzDataMax = 50;
        /// <summary>ãã¹ã¿ã¹ãã¯ãã«ã®æ­£è¦åã¹ãã¯ãã«æå¤§å¼·åº¦(åå¤:1000)</summary>
        private static readonly int NormalizeIntensity = 1000;
        #endregion

        #region Public Method
        /// <summary>ãã¹ã¿ã­ã¹ãã¯ãã«ã»ããªã³ã°</summary>
        /// <param name="spectrumData">ãã¹ãã¯ãã«ãªãã¸ã§ã¯ã</param>
        /// <param name="reverseSearch">åãæãæ¥ã</param>
        /// <param name="isGCMSsolutionData"> / false : GCMS / / true : GCMSsolution</param>
        /// <returns>å¦ççµæ</returns>
        internal IoModuleResult Set(MassSpectrumObject spectrumData, bool reverseSearch, bool isGCMSsolutionData)
        {
            // ã¯ãªã¢
            this.MzList.Clear();
            // Cleared before the null check, so a null or empty spectrum leaves an empty list and
            // a (0,0) base peak and skips conversion.
            this.BasePeak.Clear();

            if (spectrumData == null || spectrumData.CentroidList.Count == 0)
            {
                return IoModuleResult.S_OK;
            }
            
            // éååé ã«ã½ã¼ããããªãã§ãã¼ã¿ä¸¦ã³ãéåé ã«ã½ã¼ãããªãã¨å·®åã®ç®åºçµæãç°ãªã
            foreach (MassSpecMzObject mzData in spectrumData.CentroidList)
            {
                this.MzList.Add(new SimilarityCalculationSpectrumMz(mzData.Mass, mzData.Intensity));
            }

            SimilarityCalculationSpectrumMz basePeak;
            // ãã¼ã¹ãã¼ã¯ãåå¾ãã(ããã§å¾æ¥ã¨åå¾åãã°ç°ãªãããç®åºæ¸ã¿ã®ã¹ãã¯ãã«ãã¼ã¿ã¯éååé ã®ã½ã¼ãæ¸ã¿) 
            SimilarityCalculationSpectrumMz.GetBasePeak(this.MzList, out basePeak);
            // This raw base peak is the divisor for forward normalization. isGCMSsolutionData only
            // matters in reverse mode.
            this.BasePeak = basePeak;
            if (reverseSearch)
            {
                // ã¿ã¼ã²ãããã¹ãã¯ãã«ãåãæãæ¥ãã®å ´å
                return this.ConvertForReverseSearch(isGCMSsolutionData);
            }
            else
            {
                // ã¿ã¼ã²ãããã¹ãã¯ãã«ãåãæã¾ãã®å ´å
                return this.ConvertForForwardSearch();
            }
        }

        /// <param name="mzValue">éåå¤</param>
        /// <returns>éåå¤</returns>
        private int MassGosyaRokunyu(int mzValue)
        {
            // Integer division rounds to a multiple of 10000, going up when the remainder is 6000
            // or more: 1235999 gives 1230000, and 1236000 gives 1240000.
            return ((mzValue + 4000) / 10000) * 10000;
        }

        /// <summary>
        /// åãæã¾ãã®å ´åã®æ­£è¦åå¦ç
        /// </summary>
        /// <returns>å¦ççµæ</returns>
        private IoModuleResult ConvertForForwardSearch()
        {
            if (this.MzList.Count == 0)
            {
                return IoModuleResult.S_OK;
            }

            // åå¾ãããã¼ã¹ãã¼ã¯æåã§ãããã¼ã¯1000ã«ãªãããã«æ­£è¦å
            double ratio = this.BasePeak.Intensity != 0 ? (double)NormalizeIntensity / this.BasePeak.Intensity : 1;
            // Keeps the 50 strongest peaks; OrderByDescending is stable, so among equal
            // intensities the earlier input peaks survive the cut.
            List<SimilarityCalculationSpectrumMz> result = this.MzList.
                OrderByDescending(mzData => mzData.Intensity).
                Take(MzDataMax).
                ToList();
            foreach (SimilarityCalculationSpectrumMz mzData in result)
            {
                // å¼·åº¦0ã¯1ã¨ããã
                if (mzData.Intensity == 0)
                {
                    mzData.Intensity = 1;
                }

                // éåãè­²æ­£é­è² 5å4æ¨5å¥
                mzData.Mass = this.MassGosyaRokunyu(mzData.Mass);
                // Rounds half up and caps at 1000. With a base of 2000 (ratio 0.5), an intensity
                // of 3 becomes 2.
                int intensity = (int)((mzData.Intensity * ratio) + 0.5);
                mzData.Intensity = Math.Min(intensity, NormalizeIntensity);
                
                // å¼·åº¦0ã®ãã¼ã¿æ°¸ã
                if (mzData.Mass > 0 && mzData.Intensity <= 0)
                {
                    mzData.Intensity = 1;
                }
            }

            // Cut by intensity first, sorted by mass last, giving the ascending order that the
            // merge in Calculate and ExtractMzData rely on.
            this.MzList = result.OrderBy(mzData => mzData.Mass).ToList();
            // æ­£è¦åå¾ã®ãã¼ã¹ãã¼ã¯ãåå¾(éååææªæ´æ°)
            SimilarityCalculationSpectrumMz basePeak;
            // result is still in descending intensity order, so this finds the strongest peak with
            // its rounded mass; its intensity is then fixed at 1000.
            SimilarityCalculationSpectrumMz.GetBasePeak(result, out basePeak);
            this.BasePeak = basePeak;
            this.BasePeak.Intensity = NormalizeIntensity;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// åãæãæ¥ãã®å ´åã®æ­£è¦åå¦ç
        /// </summary>
        /// <param name="isGCMSsolutionData">è¨çªUIãã­ã¹ãã¯ãã«</param>
        /// <returns>å¦ççµæ</returns>
        internal IoModuleResult ConvertForReverseSearch(bool isGCMSsolutionData)
        {
            if (this.MzList.Count == 0)
            {
                return IoModuleResult.S_OK;
            }

            List<SimilarityCalculationSpectrumMz> target;
            SimilarityCalculationSpectrumMz basePeak;

            // æå°éåã 10000éã¨ãã

            int strartMZ = Math.Max(1, this.MzList[0].Mass / 10000) * 10000;
            
            // éåã«ã¼ãã£ã³ã°ãè¡ãã辞æ¸åã¼ã¿
            Dictionary<int, SimilarityCalculationSpectrumMz> calcDataDic = new Dictionary<int, SimilarityCalculationSpectrumMz>();

            // éåã«ã¼ãã£ã³ã°
            int mass = 0;
            foreach (SimilarityCalculationSpectrumMz mzData in this.MzList)
            {
                // Rounded masses are dictionary keys, so several centroids can share one bin; bins
                // below the limit are skipped.
                mass = this.MassGosyaRokunyu(mzData.Mass); // è¾æ¸Keyãéåãªã®ã§ãã®ã­ã¼åéè¤ãã
                if (mass < strartMZ)
                {
                    continue;
                }

                // å­å¨ããªãå ´å è¿½å ãã
                if (!calcDataDic.ContainsKey(mass))
                {
                    // A new bin starts at 0. Without isGCMSsolutionData, it takes the first
                    // centroid's intensity, and later centroids in that bin are ignored.
                    calcDataDic.Add(mass, new SimilarityCalculationSpectrumMz(mass, 0));

                    // GCMSã®å ´åã¯ ãã¦ãããã¤ãã Qã®ç´¯ç® ãã¾ãã
                    if (!isGCMSsolutionData)
                    {
                        calcDataDic[mass].Intensity = mzData.Intensity;
                    }
                }

                // GCMSsolutionã®å ´åã¯ QåãSãéåå¾æ»ã­åå¤åã ãã®å¼·åº¦ãå ç®ãã¾ãã
                if (isGCMSsolutionData)
                {
                    // With isGCMSsolutionData, each centroid adds to its bin, including the first:
                    // 300 and 200 rounding to 50000 give 500.
                    calcDataDic[mass].Intensity += mzData.Intensity;
                }
            }

            // è¾æ¸åã¼ã¿ ãæ±ããæ¹æ³ ãå¤ãã¾ãã
            target = calcDataDic.Where(pair => pair.Value.Mass != 0).Select(pair => pair.Value).OrderBy(mzData => mzData.Mass).ToList();

            // æå¤§å¼·åº¦ã§æ­£è¦åãã
            int maxIntensity = target.Max(mzData => mzData.Intensity);
            // The strongest bin becomes exactly 1000 and the others are rounded. With a maximum of
            // 4000 (ratio 0.25), an intensity of 1 becomes 0 and 2 becomes 1.
            double ratio = maxIntensity != 0 ? (double)NormalizeIntensity / maxIntensity : 1;
            foreach (SimilarityCalculationSpectrumMz mzData in target)
            {
                if (maxIntensity != mzData.Intensity)
                {
                    mzData.Intensity = (int)((mzData.Intensity * ratio) + 0.5);
                }
                else
                {
                    mzData.Intensity = NormalizeIntensity;
                }
            }

            // Bins that scaled to 0 are dropped, whereas forward search lifts them to 1.
            target = target.Where(mzData => mzData.Intensity != 0).ToList();

            this.MzList = target;
            // æ­£è¦åå¾ã®ãã¼ã¹ãã¼ã¯ãåå¾(éååææªæ´æ°)
            SimilarityCalculationSpectrumMz.GetBasePeak(target, out basePeak);
            this.BasePeak = basePeak;
            this.BasePeak.Intensity = NormalizeIntensity;

            return IoModuleResult.S_OK;
        }

        /// <summary>ä¸è´ãã¦ããåååãã¼ã¿ãå­å¨ãã¦ä»¥é¨åãã²ãåãã</summary>
        /// <param name="compareSpectrum">ãã¹ã¿å¯¾è±¡ã®ãã¹ãã¯ãã«æ</param>
        /// <returns>å¦ççµæ</returns>
        internal IoModuleResult ExtractMzData(List<SimilarityCalculationSpectrumMz> compareSpectrum)
        {
            // An empty target list is left unchanged, while a null or empty standard list empties
            // the target.
            if (this.MzList.Count == 0)
            {
                return IoModuleResult.S_OK;
            }

            if (compareSpectrum == null || compareSpectrum.Count == 0)
            {
                this.MzList.Clear();
                this.BasePeak.Clear();
                return IoModuleResult.S_OK;
            }

            List<SimilarityCalculationSpectrumMz> target = new List<SimilarityCalculationSpectrumMz>();

            // åãæãæ¥ãã®å ´åãã¹ãã¯ãã«ãã¼ã¿ã¯å·®ãå¼ããªã
            /////// åºéä¸ãã¨è¡ã
            // ä¸è´ãã¦ããåååãã¼ã¿ãå­å¨ããnåç®ã®åååãã¼ã¿ãæ®ã
            //   ãã¼ã¿ã¨ãããã«ãåããªãå ´åã¯ãæåå¾ã®ä¸è´åã¼ã¿ãæ®ãã
            // æ¿å¥å¦çãè¡ã
            List<SimilarityCalculationSpectrumMz> roopTarget = new List<SimilarityCalculationSpectrumMz>(this.MzList);

            // For each standard peak, the last remaining target peak with the same mass is copied,
            // then remaining peaks at or below that mass are removed. This relies on
            // compareSpectrum being ascending. Example: target 10000, 20000, 30000 against
            // standard 20000, 30000, 40000 keeps 20000 and 30000, then stops.
            foreach (SimilarityCalculationSpectrumMz compareMzData in compareSpectrum)
            {
                List<SimilarityCalculationSpectrumMz> sameData = roopTarget.FindAll(mzData => compareMzData.Mass == mzData.Mass);
                if (sameData != null && sameData.Count > 0)
                {
                    target.Add(new SimilarityCalculationSpectrumMz(sameData.Last()));
                }

                // ä»¥é¨åã®éå ãåé¤ãã
                roopTarget.RemoveAll(mzData => compareMzData.Mass >= mzData.Mass);
                if (roopTarget.Count == 0)
                {
                    break;
                }
            }

            this.MzList = target;
            // æ­£è¦åå¾ã®ãã¼ã¹ãã¼ã¯ãåå¾(éååææªæ´æ°)
            SimilarityCalculationSpectrumMz basePeak;
            // The base peak keeps the intensity of the strongest kept peak and is not reset to
            // 1000.
            SimilarityCalculationSpectrumMz.GetBasePeak(target, out basePeak);
            this.BasePeak = basePeak;

            return IoModuleResult.S_OK;
        }
        #endregion

        #region Internal Properties
        /// <summary>ãã¹ã¿ã¹ãã¯ãã«ã»ããªã³ã°</summary>
        internal List<SimilarityCalculationSpectrumMz> MzList
        {
            get
            {
                return this._mzList;
            }

            private set
            {
                // Null is replaced by an empty list, so MzList is never null.
                this._mzList = value != null ? value : new List<SimilarityCalculationSpectrumMz>();
            }
        }

        /// <summary>ãã¹ãã¯ãã«ã»ããªã³ã°ã®æå¤§å¼·åº¦æå ±</summary>
        internal SimilarityCalculationSpectrumMz BasePeak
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
        /// <summary>ãªãã¸ã§ã¯ãåæå</summary>
        internal TargetSpectrumSimilarityConverter()
        {
            this.MzList = new List<SimilarityCalculationSpectrumMz>();
            this.BasePeak = new SimilarityCalculationSpectrumMz();
        }
        #endregion

        #region private field
        /// <summary>ãã¹ãã¯ãã«ã®éåã«ã¼æå¤§å¼·åº¦</summary>
        private List<SimilarityCalculationSpectrumMz> _mzList;

        /// <summary>ãã¹ãã¯ãã«ã®ãã¼ã¹ãã¼ã¯æ</summary>
        private SimilarityCalculationSpectrumMz _basePeaks;

        #endregion
    }
}
