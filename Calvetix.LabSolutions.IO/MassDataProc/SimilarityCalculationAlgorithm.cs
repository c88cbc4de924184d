/*
 * Computes a similarity score between a standard spectrum and a measured target spectrum, where
 * matching peak lists give 1000. SetSpectrumData loads both spectra into two converter objects
 * that hold the peak lists. Calculate then trims the standard list to the target's mass range, and
 * in reverse mode reduces the target to masses present in the standard. It then merges the two
 * lists and sums their intensity differences. Calculate replaces the converters' lists, so each
 * calculation needs a fresh SetSpectrumData call first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>æ¤ç´¢ã®é¡ä¼¼åº¦ç®åºå¦ç</summary>
    /// <remarks>ãã®ã¯ã©ã¹ã¯æ¤ç´¢ã®é¡ä¼¼åº¦ã®ç®åºå¦çãæä¾ãã¾ãã</remarks>
    public class SimilarityCalculationAlgorithm
    {
        /// <summary>ç°ã¹ãã¯ãã«æ¤ç´¢ãè¡ãå¦ç</summary>
        private bool _isReverseSearch;

        /// <summary>ãã¹ã¿ã®ç¨®é¡ãã¹ãã¯ãã«ã®ç¨®é¡</summary>
        private Generic.MassType _massType;
        /// <summary>ãã¹ã¿æ¤ç´¢çµæã®ãã¹ããã¯ãã« </summary>
        private TargetSpectrumSimilarityConverter _targetConverter = new TargetSpectrumSimilarityConverter();
        /// <summary>ãã¹ã¿æ¤ç´¢çµæã®ãã¹ã¿ãªãã¸ã§ã¯ãã®ãã¹ããã¯ãã«</summary>
        private StandardSpectrumSimilarityConverter _standardConverter = new StandardSpectrumSimilarityConverter();
        #region Public Method
        /// <summary>æ¤ç´¢èãªãã¸ã§ã¯ãã®åæå</summary>
        public SimilarityCalculationAlgorithm(bool isReverseSearch, Generic.MassType massType)
        {
            // Both settings stay fixed for the instance. The search mode decides how the target is
            // converted and whether Calculate filters it; the mass type only gates the base-peak
            // check in Calculate.
            this._isReverseSearch = isReverseSearch;
            this._massType = massType;
        }
		
        /// <summary>ãã¹ã¿ã¹ãã¯ãã«ãå¤æãã¦ãªãã¸ã§ã¯ãã«ã»ããªã³ã°ãã</summary>
        /// <returns>å¦ççµæ</returns>
        public Generic.IoModuleResult SetSpectrumData(Generic.Param.MS.MassStandardSpectrum standardSpectrum, Generic.MassSpectrumObject targetSpectrum, bool isGCMSsolutionData)
        {
            Generic.IoModuleResult result = Generic.IoModuleResult.S_OK;
            // ãã¹ã¿ã¹ãã¯ãã«ã®é¡ä¼¼åº¦è¨ç®ç¨ãªãã¸ã§ã¯ãã¸ã®å¤æ
            result = this._standardConverter.Set(standardSpectrum);
            // The target is converted only after the standard succeeds. A failing standard result
            // is returned, and the target converter keeps its previous contents.
            if (Generic.Tool.Succeeded(result))
            {
                // ãã¹ã¿ã¹ãã¯ãã«ã®é¡ä¼¼åº¦è¨ç®ç¨ãªãã¸ã§ã¯ãã¸ã®å¤æ
                result = this._targetConverter.Set(targetSpectrum, this._isReverseSearch, isGCMSsolutionData);
            }
            return result;
        }

        /// <summary>
        /// é¡ä¼¼åº¦ãç®åºãã¾ãã
        /// </summary>
        /// <param name="calculatedSimilarity">è¨ç®ãããé¡ä¼¼åº¦</param>
        /// <returns>å¦ççµæ</returns>
        public Generic.IoModuleResult Calculate(out short calculatedSimilarity)
        {
            // Assigned first because it is an out parameter; every later return path overwrites
            // it.
            calculatedSimilarity = Generic.Tool.NotCalculatedSi;
            
            // é¡ä¼¼åº¦ã®è¨ç®ã§ãã­ã«ãªã£ã¦ããªãå ´åãé¡ä¼¼åº¦0%(å¾æ¥ãåãæã¾ã ãã©)
            if (this._standardConverter.MzList.Count == 0 && this._targetConverter.MzList.Count == 0)
            {
                calculatedSimilarity = 0;
                return Generic.IoModuleResult.S_OK;
            }

            // ãã¹ã¿ã®éååéããã¹ãã¹ãã¯ãã«ãæå°ã®éååéããä¸ã®ãã¹ã¿ã¹ãã¯ãã«ãåé¤ãã
            if (this._targetConverter.MzList.Count > 0)
            {
                // After conversion the target list is sorted ascending by mass, so element 0 is
                // its lowest mass. Standard peaks below it are dropped, and this may rescale the
                // standard.
                this._standardConverter.RemoveMzDataLessThanCriteria(this._targetConverter.MzList[0].Mass);
            }

            // åãæãæ¥ãã®å ´åãã¿ã¼ã²ãããã¹ã¿ã¹ãã¯ãã«ãããã¹ã¿ã¹ãã¯ãã«åã«ãå­å¨ããéåé¨åã®ãè²ä»ãã
            if (this._isReverseSearch)
            {
                // Runs after the standard trim, so the target is matched against the trimmed
                // standard and keeps at most one peak per standard mass.
                this._targetConverter.ExtractMzData(this._standardConverter.MzList);
            }

            // å·®åã®ç®åº
            // ç¥ããã¹ãã¯ãã«
            List<SimilarityCalculationSpectrumMz> standardList = this._standardConverter.MzList;
            // æ¹ããã¹ãã¯ãã«
            List<SimilarityCalculationSpectrumMz> targetList = this._targetConverter.MzList;
            int standardMzCount = standardList.Count;
            int targetMzCount = targetList.Count;
            // The denominator sums both final lists' intensities. Example: standard 1000 and 500
            // with target 800 and 200 give 2500.
            long totalAbsentInStandard = standardList.Sum(mzData => (long)mzData.Intensity) + targetList.Sum(mzData => (long)mzData.Intensity);
			
			// åãæãæ¥ãã®å ´åãAIxé¡ä¼¼åº¦
            if (this._isReverseSearch && this._massType != Generic.MassType.GCMS)
            {
                // éååæå¤§å¼·åº¦ã¨æå¤§å¼·åº¦ã®ãã¿ã¼ã³ãæ¢ã
                SimilarityCalculationSpectrumMz standardBasePeak;
                SimilarityCalculationSpectrumMz.GetBasePeak(standardList, out standardBasePeak);
                SimilarityCalculationSpectrumMz targetBasePeak;
                SimilarityCalculationSpectrumMz.GetBasePeak(targetList, out targetBasePeak);
                int standardMass = standardBasePeak.Mass;
                int targetIntensity = targetBasePeak.Intensity;
                int targetCount = targetMzCount;
                if (standardMass > 0 && targetIntensity > 0)
                {
                    int i;
                    for (i = 0; i < targetCount; i++)
                    {
                        if (targetList[i].Mass == standardMass &&
                            ((double)targetList[i].Intensity / (double)targetIntensity > 0.03))
                        {
                            break;
                        }
                    }

                    if (i == targetCount)
                    {
                        calculatedSimilarity = 0;
                        return Generic.IoModuleResult.S_OK;
                    }
                }
            }

            // ç¥ãå´ãåååã§ãã¹ã¿ã ãã«éååãããæ¹ããååã§æ¦ããã­ã¼æä½
            long absentInTotalResult = 0;
            short index1 = 0;
            short index2 = 0;

            // Two-pointer merge in ascending mass order, so both lists must be sorted that way. An
            // exhausted side reports uint.MaxValue, so the other side's remaining peaks count as
            // unmatched.
            while (standardMzCount != index1 || targetMzCount != index2)
            {
                uint targetCompareMz = uint.MaxValue;
                uint standardCompareMz = uint.MaxValue;
                int targetDataIntensity = 0;
                int standardDataIntensity = 0;
                // The target-named pair holds the current standard peak, and the standard-named
                // pair below holds the current target peak.
                if (standardMzCount > 0 && standardMzCount != index1)
                {
                    targetCompareMz = (uint)standardList[index1].Mass;
                    targetDataIntensity = standardList[index1].Intensity;
                }
                if (targetMzCount > 0 && targetMzCount != index2)
                {
                    standardCompareMz = (uint)targetList[index2].Mass;
                    standardDataIntensity = targetList[index2].Intensity;
                }

                // ä¸è´ãã¦ããå ´å
                if (standardCompareMz == targetCompareMz)
                {
                    // A shared mass adds half the absolute difference using integer division: 800
                    // against 1000 adds 100.
                    absentInTotalResult += Math.Abs(standardDataIntensity - targetDataIntensity) / 2L;
                    index2++;
                    index1++;
                }
                else
                {
                    // ãã¿ã¼ã²ããæ¹ã®ä¸è´ãªã­ã«ã¯ã¦ãã¦ãã®
                    if (standardCompareMz < targetCompareMz)
                    {
                        // The target peak has the smaller mass and no partner, so its full
                        // intensity counts and only the target index advances.
                        absentInTotalResult += standardDataIntensity;
                        ++index2;
                    }
                    else
                    {
                        absentInTotalResult += targetDataIntensity;
                        ++index1;
                    }
                }
            }
            // ä¸ªé¨ãªPFçé¡ä¼¼åº¦ãç®åºãã
            calculatedSimilarity = (short)((1 - (double)absentInTotalResult / (double)totalAbsentInStandard) * 1000d + 0.5);
            return Generic.IoModuleResult.S_OK;
        }
        #endregion
    }
}
