/*
 * Accumulates weighted regression statistics over data pairs whose fx holds the fitted value. From
 * these it derives error measures, correlation and fitness values, coefficient variances, and
 * confidence and prediction offsets. Update must run before the getters, because it fills the
 * sums, both error deviations and the t90 constant that they read. The 4 by 4 matrix given through
 * SetCorrelations is scaled by the squared estimated error deviation. m_StatisticsConstant is only
 * read in this class, so a derived class such as CCCTDistribution must set it before the offset
 * methods return anything but -21.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Class for multinomial linear regression statistics
    /// </summary>
    internal class CCPolyStatistics : CCCStatistics
    {
        /// <summary>m_SumWFX</summary>
        protected double	m_SumWFX;
        /// <summary>m_SumWFXFX</summary>
        protected double	m_SumWFXFX;
        /// <summary>m_SumWFXY</summary>
        protected double	m_SumWFXY;
        /// <summary>m_SWFXY</summary>
        protected double	m_SWFXY;
        /// <summary>m_SWFXFX</summary>
        protected double	m_SWFXFX;
        /// <summary>m_AveWFX</summary>
        protected double	m_AveWFX;
        /// <summary>m_SSE</summary>
        protected double	m_SSE;
        /// <summary>m_MeanOfErrors</summary>
        protected double	m_MeanOfErrors;
        /// <summary>m_RestrictedDegree</summary>
        protected int		m_RestrictedDegree;
        /// <summary>m_SiSjRij</summary>
        protected double[,]	m_SiSjRij	=new double[4,4];

        /// <summary>m_StatisticsConstant</summary>
        protected CCCValueValid m_StatisticsConstant	= new CCCValueValid();

        /// <summary>m_t90Constant</summary>
        protected CCCValueValid m_t90Constant			= new CCCValueValid();

        /// <summary>m_StDevOfErrors</summary>
        protected CCCValueValid m_StDevOfErrors			= new CCCValueValid();

        /// <summary>m_EstimatedStDevOfErrors</summary>
        protected CCCValueValid m_EstimatedStDevOfErrors	= new CCCValueValid();

        /// <summary>
        /// Constructor
        /// </summary>
        public CCPolyStatistics()
        {
            m_SumWFX			= 0;
            m_SumWFXFX			= 0;
            m_SumWFXY			= 0;
            m_SWFXY				= 0;
            m_SWFXFX			= 0;
            m_AveWFX			= 0;
            // Two restrictions unless SetRestrictedDegree changes the count. Update subtracts it
            // from m_NoOfStandards to get the degrees of freedom, so five standards give 3.
            m_RestrictedDegree	= 2;
            // Until SetCorrelations runs, GetSquaredFactorDeviation and GetVarianceofCoefficients
            // read these zeros.
            for (int tLoopI = 0; tLoopI < 4; tLoopI++)
            {
                for (int tLoopJ = 0; tLoopJ < 4; tLoopJ++)
                {
                    m_SiSjRij[tLoopI, tLoopJ] = 0;
                }
            }
            m_SSE				= 0;
            m_MeanOfErrors		= 0;
        }

        /// <summary>
        /// Get m_SumWFX
        /// </summary>
        /// <returns></returns>
        public double GetSumWFX()
        {
            return m_SumWFX;
        }

        /// <summary>
        /// Get m_SumWFXFX
        /// </summary>
        /// <returns></returns>
        public double GetSumWFXFX()
        {
            return m_SumWFXFX;
        }

        /// <summary>
        /// Get m_SumWFXY
        /// </summary>
        /// <returns></returns>
        public double GetSumWFXY()
        {
            return m_SumWFXY;
        }

        /// <summary>
        /// Get m_SWFXY
        /// </summary>
        /// <returns></returns>
        public double GetSWFXY()
        {
            return m_SWFXY;
        }

        /// <summary>
        /// Get m_SWFXFX
        /// </summary>
        /// <returns></returns>
        public double GetSWFXFX()
        {
            return m_SWFXFX;
        }

        /// <summary>
        /// Get m_AveWFX
        /// </summary>
        /// <returns></returns>
        public double GetSumAveWFX()
        {
            return m_AveWFX;
        }

        /// <summary>
        ///  Set number of restrictions (Know as k)
        /// </summary>
        /// <param name="Degree">Number of restrictions</param>
        public void SetRestrictedDegree(int Degree)
        {
            // Zero turns off the t90 constant in Update and makes IsIntervalsValid false. There is
            // no range check, so a count above m_NoOfStandards leaves fewer than 1 degree of
            // freedom.
            m_RestrictedDegree	= Degree;
        }

        /// <summary>
        ///  Correlation coefficiemt of quadratic regression line
        /// </summary>
        /// <param name="pInvMatrix">regression coefficient</param>
        public void SetCorrelations(double[,] pInvMatrix)
        {
            // Only the values are kept, not the array itself. pInvMatrix must be at least 4 by 4,
            // or the indexing throws.
            for (int LoopI = 0; LoopI < 4; LoopI++)
            {
                for (int LoopJ = 0; LoopJ < 4; LoopJ++)
                {
                    m_SiSjRij[LoopI, LoopJ] = pInvMatrix[LoopI, LoopJ];
                }
            }
        }

        /// <summary>
        /// Acquisition of error sum of squares
        /// </summary>
        /// <returns>Sum of squares of deviation</returns>
        public double GetSumofSquaresofErrors()
        {
            return m_SSE;
        }

        /// <summary>
        /// Get m_MeanOfErrors
        /// </summary>
        public double GetMeanofErrors()
        {
            return m_MeanOfErrors;
        }

        /// <summary>
        /// Access to standard deviation of error
        /// </summary>
        /// <param name="pStd">pStd</param>
        /// <returns></returns>
        public bool GetStandardDeviationofErrors(ref double pStd)
        {
            // Only Update sets this flag, and it is false when there are one or no standards.
            if (m_StDevOfErrors.GetValidFlag()			!= true)	return false;

            pStd = m_StDevOfErrors.GetValue();

            return true;
        }

        /// <summary>
        /// Update Statistics
        /// </summary>
        /// <param name="pTransedList"></param>
        /// <returns></returns>
        public override int Update(List<CDataPair> pTransedList)
        {
            // A nonzero code from the base is returned unchanged, and no sum in this class is
            // touched.
            int tResult				= base.Update(pTransedList);
            if (tResult				!= 0)		return tResult;

            double tSumOfError		= 0;
            double tSumOfErrorPow	= 0;
            // Each pair's fx is used as the value fitted at its X. The weighted sums feed the
            // centred sums below, while the unweighted residual sums feed the mean and standard
            // deviation of errors.
            for (int LoopI = 0; LoopI < pTransedList.Count; LoopI++)
            {
                double tDataX		= 0;
                double tDataY		= 0;
                double tWeight		= 0;
                double fx			= 0;
                pTransedList[LoopI].GetDataInfo(ref tDataX, ref tDataY, ref tWeight, ref fx);

                // These add onto the current field values, which the constructor starts at zero.
                m_SumWFX			= m_SumWFX		+ tWeight * fx;
                m_SumWFXFX			= m_SumWFXFX	+ tWeight * fx * fx;
                m_SumWFXY			= m_SumWFXY		+ tWeight * fx * tDataY;
                // m_SSE is weighted: for example, weight 2 with residual 0.5 adds 2 * 0.25 = 0.5.
                m_SSE				= m_SSE			+ tWeight * (tDataY - fx) * (tDataY - fx);

                tSumOfError			+= (tDataY - fx);
                tSumOfErrorPow		+= (tDataY - fx) * (tDataY - fx);
            }
            // m_SumW and m_SumWY come from the base Update. Centring example: sums 10, 4 and 6
            // over total weight 2 give m_SWFXY = 10 - 4 * 6 / 2 = -2.
            m_AveWFX				= m_SumWFX / m_SumW;

            m_SWFXY					= m_SumWFXY		- m_SumWFX	* m_SumWY	/ m_SumW;
            m_SWFXFX				= m_SumWFXFX	- m_SumWFX	* m_SumWFX	/ m_SumW;

            // Below 1 degree of freedom, the estimated deviation is marked invalid. This makes
            // both offset methods, GetVarianceofCoefficients and GetEstimatedErrorDeviation fail.
            int tDegFreedom			= m_NoOfStandards - m_RestrictedDegree;

            if (tDegFreedom			< 1)
            {
                m_EstimatedStDevOfErrors.SetValidFlag(false);
            }
            else
            {
                // Example: SSE 0.8 with five standards and two restrictions gives sqrt(0.8 / 3),
                // about 0.516.
                double tEstimatedStDevOfErrors	= Math.Sqrt(m_SSE / (m_NoOfStandards - m_RestrictedDegree));
                m_EstimatedStDevOfErrors.SetValidFlag(true);
                m_EstimatedStDevOfErrors.SetValue(tEstimatedStDevOfErrors);
            }

            // This is the plain average of the unweighted residuals y - fx.
            m_MeanOfErrors					= tSumOfError / m_NoOfStandards;

            if (m_NoOfStandards				<= 1)
            {
                m_StDevOfErrors.SetValidFlag(false);
            }
            else
            {
                // Sample standard deviation with n - 1 in the denominator, using the shortcut
                // formula. Residuals 1, -1 and 0 give (2 - 0 / 3) / 2 = 1, so the deviation is 1.
                double tStDevOfErrors		= Math.Sqrt((tSumOfErrorPow - tSumOfError * tSumOfError / (m_NoOfStandards)) / (m_NoOfStandards - 1));
                m_StDevOfErrors.SetValidFlag(true);
                m_StDevOfErrors.SetValue(tStDevOfErrors);
            }

            // t90 uses the same degrees of freedom. Calculate_t90_Value refuses values below 1, so
            // this flag is false whenever the estimated deviation is invalid.
            if (m_RestrictedDegree			!= 0)
            {
                double t90					= 0;
                if (Calculate_t90_Value(tDegFreedom, ref t90) == true)
                {
                    m_t90Constant.SetValidFlag(true);
                    m_t90Constant.SetValue(t90);
                }
                else
                {
                    m_t90Constant.SetValidFlag(false);
                }
            }
            else
            {
                m_t90Constant.SetValidFlag(false);
            }

            // Returns 0 even when some flags were set false; callers see those through the
            // getters.
            return 0;
        }

        /// <summary>
        /// Acquisition of 95% confidence interval
        /// </summary>
        /// <param name="tXValue">tXValue</param>
        /// <param name="rOffset">rOffset</param>
        /// <returns></returns>
        public virtual int Get95ConfidenceOffset(double tXValue, ref double rOffset)
        {
            // The first flag is set by a derived class such as CCCTDistribution. If either flag is
            // missing, the method returns -21 and leaves rOffset as it was.
            if (m_StatisticsConstant.GetValidFlag()					!= true)		return -21;
            if (m_EstimatedStDevOfErrors.GetValidFlag()				!= true)		return -21;

            double tOffset				= 0;
            // The result is constant * sigma * sqrt(q), where q is the quadratic form that
            // GetSquaredFactorDeviation computes at tXValue.
            GetSquaredFactorDeviation(tXValue, ref tOffset);

            tOffset						= Math.Sqrt(tOffset);

            tOffset						*= m_StatisticsConstant.GetValue();
            tOffset						*= m_EstimatedStDevOfErrors.GetValue();

            rOffset						= tOffset;

            return 0;
        }

        /// <summary>
        /// Acquisition of prediction error at 95% confidence
        /// </summary>
        /// <param name="tXValue">tXValue</param>
        /// <param name="rOffset">rOffset</param>
        /// <returns></returns>
        public virtual int GetErrorPredictionOffset(double tXValue, ref double rOffset)
        {
            if (m_StatisticsConstant.GetValidFlag()					!= true)		return -21;
            if (m_EstimatedStDevOfErrors.GetValidFlag()				!= true)		return -21;

            double tOffset				= 0;
            GetSquaredFactorDeviation(tXValue, ref tOffset);

            // Adding 1 under the root keeps this offset wider than Get95ConfidenceOffset at the
            // same point. A squared factor of 0.25 gives sqrt(1.25), about 1.118, instead of 0.5.
            tOffset						= tOffset + 1;
            tOffset						= Math.Sqrt(tOffset);

            tOffset						*= m_StatisticsConstant.GetValue();
            tOffset						*= m_EstimatedStDevOfErrors.GetValue();

            rOffset						= tOffset;

            return 0;
        }

        /// <summary>
        /// Calculation of correlation coefficient
        /// </summary>
        /// <param name="pCorrelation">pCorrelation</param>
        /// <returns></returns>
        public virtual bool GetCorrelationCoefficient(ref double pCorrelation)
        {
            // m_SWXY, m_SWXX and m_SWYY come from the base class. A near-zero spread in X or Y
            // returns false, so the denominator's root is never zero.
            if (m_NoOfStandards								< 2)		return false;
            if (Math.Abs(m_SWXX)							< double.Epsilon)		return false;
            if (Math.Abs(m_SWYY)							< double.Epsilon)		return false;

            pCorrelation									= m_SWXY / Math.Sqrt(m_SWXX * m_SWYY);

            return true;
        }

        /// <summary>
        /// Calculation of fitness
        /// </summary>
        /// <param name="pFitness">pFitness</param>
        /// <returns></returns>
        public virtual bool GetFitnessValue(ref double pFitness)
        {
            // Same form as the correlation coefficient, but with the fitted values fx in place of
            // X, so it measures how closely Y follows the fitted curve.
            if (m_NoOfStandards								< 2)		return false;
            if (Math.Abs(m_SWFXFX)							< double.Epsilon)		return false;
            if (Math.Abs(m_SWYY)							< double.Epsilon)		return false;

            if (m_SWFXFX != 0 && m_SWYY != 0)
            {
                pFitness											= m_SWFXY / Math.Sqrt(m_SWFXFX * m_SWYY);
            }
            else
            {
                pFitness											= 0;
            }

            return true;
        }

        /// <summary>
        /// Returns whether the interval valid
        /// </summary>
        /// <returns></returns>
        public virtual bool IsIntervalsValid()
        {
            // The restriction count and degrees of freedom are checked directly, then the three
            // flags set by Update and the derived class.
            if (m_RestrictedDegree == 0)				return false;
            if (m_NoOfStandards - m_RestrictedDegree < 1)	    return false;
            if (m_StatisticsConstant.GetValidFlag()	!= true)		return false;
            if (m_StDevOfErrors.GetValidFlag()		!= true)		return false;
            if (m_EstimatedStDevOfErrors.GetValidFlag()	!= true)		return false;

            return true;
        }

        /// <summary>
        /// Get variance of k0 k1 k2 k3
        /// </summary>
        public bool GetVarianceofCoefficients(ref double pK0, ref double pK1, ref double pK2, ref double pK3)
        {
            if (m_EstimatedStDevOfErrors.GetValidFlag() != true)		return false;

            // Each variance is the matching diagonal entry times sigma squared. With sigma 0.5 and
            // m_SiSjRij[1,1] = 8, pK1 is 2.
            double tValue = m_EstimatedStDevOfErrors.GetValue() * m_EstimatedStDevOfErrors.GetValue();

            pK0 = m_SiSjRij[0, 0] * tValue;
            pK1 = m_SiSjRij[1, 1] * tValue;
            pK2 = m_SiSjRij[2, 2] * tValue;
            pK3 = m_SiSjRij[3, 3] * tValue;

            return true;
        }

        /// <summary>
        /// Gets a constant t90%
        /// </summary>
        /// <param name="pt90">pt90</param>
        /// <returns></returns>
        public bool Gett90Constant(ref double pt90)
        {
            if (m_t90Constant.GetValidFlag() != true)		return false;

            pt90 = m_t90Constant.GetValue();

            return true;
        }

        /// <summary>
        /// Acquisition estimated error standard deviation
        /// </summary>
        /// <param name="pSigmaExt">pSigmaExt</param>
        /// <returns>Estimated standard deviation of error</returns>
        public bool GetEstimatedErrorDeviation(ref double pSigmaExt)
        {
            if (m_EstimatedStDevOfErrors.GetValidFlag() != true)		return false;

            pSigmaExt = m_EstimatedStDevOfErrors.GetValue();

            return true;
        }

        /// <summary>
        /// Get the squared factor deviation at the tX value
        /// </summary>
        /// <param name="tXValue"></param>
        /// <param name="pOffset"></param>
        /// <returns></returns>
        public bool GetSquaredFactorDeviation(double tXValue, ref double pOffset)
        {
            // Computes v' M v for v = (1, x, x², x³), grouped by power of x. Only diagonal and
            // upper-triangle entries are read, and the off-diagonal ones are doubled, so M is
            // taken as symmetric. At x = 0 the result is M[0,0]; at x = 1 it is the diagonal sum
            // plus twice the upper-triangle sum.
            double tOffset = 0;

            // 6次
            tOffset += Math.Pow(tXValue, 6) * m_SiSjRij[3, 3];
            // 5次
            tOffset += Math.Pow(tXValue, 5) * 2 * m_SiSjRij[2, 3];
            // 4次
            tOffset += Math.Pow(tXValue, 4) * (2 * m_SiSjRij[1, 3] + m_SiSjRij[2, 2]);
            // 3次
            tOffset += Math.Pow(tXValue, 3) * (2 * m_SiSjRij[0, 3] + 2 * m_SiSjRij[1, 2]);
            // 2次
            tOffset += tXValue * tXValue * (m_SiSjRij[1, 1] + 2 * m_SiSjRij[0, 2]);
            // 1次
            tOffset += tXValue * 2 * m_SiSjRij[0, 1];
            // 0次
            tOffset += m_SiSjRij[0, 0];

            pOffset = tOffset;
            return true;
        }

        /// <summary>
        /// t90 value calculation
        /// </summary>
        /// <param name="DegFreedom"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        protected bool Calculate_t90_Value(int DegFreedom, ref double pValue)
        {
            // The 30 entries are indexed by DegFreedom - 1, covering 1 to 30 degrees of freedom.
            double[] tConstantList =		{	6.314,	2.920,	2.353,	2.132,	2.015,
                                                1.943,	1.895,	1.860,	1.833,	1.812,
                                                1.796,	1.782,	1.771,	1.761,	1.753,
                                                1.746,	1.740,	1.734,	1.729,	1.725,
                                                1.721,	1.717,	1.714,	1.711,	1.708,
                                                1.706,	1.703,	1.701,	1.699,	1.697,	};
            // Below 1, the method returns false and pValue stays untouched.
            if (DegFreedom < 1)			return false;

            double tConstant		= 0;
            if (DegFreedom <= 30)
            {
                tConstant			= tConstantList[DegFreedom - 1];
            }
            else if (DegFreedom > 30)
            {
                // Above 30, the value is the reciprocal of an expression that grows with
                // DegFreedom, so it shrinks as DegFreedom rises. For example, 31 gives about
                // 1.695, just under the last table entry.
                double tt			= 0.60790273556231 - 0.57649134801 / (DegFreedom + 0.94832826);
                tConstant			= 1 / tt;
            }
            pValue					= tConstant;

            return true;
        }

        /// <summary>
        /// Calculate constant t95%
        /// </summary>
        /// <param name="DegFreedom"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        protected bool Calculate_t95_Value(int DegFreedom, ref double pValue)
        {
            double[] tConstantList = {	12.706,	4.303,	3.182,	2.776,	2.571,
                                        2.447,	2.365,	2.306,	2.262,	2.228,
                                        2.201,	2.179,	2.160,	2.145,	2.131,
                                        2.120,	2.110,	2.101,	2.093,	2.086,
                                        2.080,	2.074,	2.069,	2.064,	2.060,
                                        2.056,	2.052,	2.048,	2.045,	2.042};
            // As in Calculate_t90_Value, degrees of freedom below 1 are refused and pValue is left
            // as it was.
            if (DegFreedom < 1)			return false;

            double tConstant		= 0;
            if (DegFreedom <= 30)
            {
                // DegFreedom 3 reads index 2, which is 3.182.
                tConstant			= tConstantList[DegFreedom - 1];
            }
            else if (DegFreedom > 30)
            {
                // Above 30 the same reciprocal form is used with other constants. For example, 31
                // gives about 2.039, just under the last table entry of 2.042.
                double tt			= 0.5102040816326531 - 0.619701468474 / (DegFreedom + 0.246872942);
                tConstant			= 1 / tt;
            }
            pValue					= tConstant;

            return true;
        }
    }
}
