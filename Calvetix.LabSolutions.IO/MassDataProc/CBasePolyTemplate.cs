using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassDataProc {

    /// <summary>
    /// Shared base for curves fitted from standard samples: keeps the raw standards, their
    /// axis-transformed copies, and one statistics object for each list. Methods return 0 on
    /// success and a negative code on failure.
    /// </summary>
    internal abstract class CBasePolyTemplate : CPureBasePolyTemplate {

        public const ushort DISTRIBUTION_F		   = 0x0001;	// F Distribution
        public const ushort DISTRIBUTION_T		   = 0x0002;	// T Distribution

        public const ushort ERREVALUATION_BASIC	= 0x0001;	// Calculate Standard Deviation of Errors
        public const ushort ERREVALUATION_STATISTIC= 0x0002;	// Estimate Standard Deviation

        /// <summary>
        /// Indices for the detection-limit constant, as taken by the Meth_C parameter of
        /// GetDetectionLimit; they are not bit flags.
        /// </summary>
        public const int DTLIMIT_C_33 = 0;	// Constant 3.3
        public const int DTLIMIT_C_30 = 1;	// Constant 3
        public const int DTLIMIT_C_20 = 2;	// Constant 2
        public const int DTLIMIT_C_T = 3;	// Constant t  alfa = 0.001 * 2
        public const int DTLIMIT_C_U = 4;	// User Constant

        /// <summary>
        /// Indices for the deviation source, as taken by the Meth_V parameter of the limit methods.
        /// </summary>
        public const int DTLIMIT_V_SIGMA = 0;	// Estimated Standard Deviation of Errors
        public const int DTLIMIT_V_INTERCEPT = 1;	// Variance Contribution from Intercept

        public const int QTLIMIT_C_100 = 0;	// Constant 10
        public const int QTLIMIT_C_U = 1;	// User Constant



        /// <summary>
        /// Both statistics objects stay null until UpdateWorkingCurve builds them, and they are
        /// reset to null at the start of every rebuild.
        /// </summary>
        protected CCPolyStatistics m_pStaticRare;          // Statistic Info of Standard Samples
        protected CCPolyStatistics m_pStaticTrans;         // Statistic Info of Standard Samples after application of Transformation

        protected List<CDataPair> m_RareList = new List<CDataPair>();                     // Standard Samples List
        protected List<CDataPair> m_TransedList = new List<CDataPair>();                  // Standard Samples List after Transformation

        protected int m_Distribution;                       // Distribution Type

        public abstract int GetErrorofStandard(int index, ref double pError);
        public abstract int GetZScoreofErrors(int StdType, int index, ref double pZScore);
        public abstract int Get95Confidence(double Value, ref double pUpper, ref double pLower);
        public abstract int GetErrorPrediction(double Value, ref double pUpper, ref double pLower);


        public CBasePolyTemplate() {
            // The T distribution is the default; only DISTRIBUTION_F selects the F objects in
            // UpdateWorkingCurve.
            m_Distribution = DISTRIBUTION_T;
            m_pStaticRare = null;
            m_pStaticTrans = null;
        }

        #region Implementaions of Abstract Methods of CPureBasePolyTemplate

        public override bool IsWorkingCurveValid() {
            if (m_pCCXAxis == null) return false;
            if (m_pCCYAxis == null) return false;
            if (m_pTrans == null) return false;
            // Validity is decided by the transform alone, so it can report true while the
            // statistics objects are still null.
            return m_pTrans.IsWorkingCurveValid();
        }


        /// <summary>
        /// Check whether the member intervals are valid on the mathematical basis.
        /// That's to say, whether the algorithms in calculations of statistical members
        /// is available. However, the result doesn't imply that the values of members 
        /// are valid or not.
        /// But, if IsValid() returns false, the values got must be mistaken.
        /// </summary>
        /// <returns>(true) Valid / (false) Invalid</returns>
        public virtual bool IsIntervalsValid() {
            if (!IsWorkingCurveValid()) return false;
            // m_pStaticRare is dereferenced without a null check, so this relies on a curve having
            // been built first.
            return m_pStaticRare.IsIntervalsValid();
        }

        #endregion

        #region BasePolyTemplate

        public int AddStandard(double XValue, double YValue,	double Weight = 1.0 ) {

            // Zero and negative weights are rejected with -23 before anything is stored.
            if (Weight <= 0) {
                return -23;
            }

            try {
                var pPair = new CDataPair(XValue, YValue, Weight);
                m_RareList.Add(pPair);
            }
            catch (Exception) {
                return -24;
            }

            if (m_pTrans != null) {
                // Any change to the standards clears the transform's derived state, so the curve
                // must be rebuilt with UpdateWorkingCurve.
                m_pTrans.InitNonPersistentParameters();
            }

            return 0;
        }

        public int GetStandard(int index, ref double XValue, ref double YValue, ref double Weight) {
            int nList = m_RareList.Count;

            // An empty list and an out-of-range index both return -25.
            if (nList <= 0) {
                return -25;
            }

            if (index < 0 || index > nList - 1) {
                return -25;
            }

            m_RareList[index].GetDataInfo(ref XValue, ref YValue, ref Weight);
            return 0;
        }

        public bool DeleteStandard(int index) {
            if (index < 0 || index >= m_RareList.Count) {
                return false;
            }

            m_RareList.RemoveAt(index);

            if (m_pTrans != null) {
                m_pTrans.InitNonPersistentParameters();
            }

            return true;
        }

        public void DeleteAllStandards() {
            m_RareList.Clear();

            if (m_pTrans != null) {
                m_pTrans.InitNonPersistentParameters();
            }
        }

        public int GetNoOfStandards() {
            return m_RareList.Count;
        }

        public override bool SetCoefficients(double k3, double k2, double k1, double k0) {
            // Coefficients of a fitted curve come from the standards, so setting them directly is
            // always refused here.
            return false;
        }

        public override bool GetCoefficients(ref double k3, ref double k2, ref double k1, ref double k0) {
            // Only a CPolyTrans exposes polynomial coefficients; any other transform gives false.
            if ((m_pTrans is CPolyTrans) == false) return false;
            return ((CPolyTrans)m_pTrans).GetPolyCoefs(ref k3, ref k2, ref k1, ref k0);
        }

        public int GetCorrelationCoef_Org( ref double pCorreCoef ) {
            if (!IsWorkingCurveValid()) return -20;
            if (m_RareList.Count < 2) return -11;
            if (!m_pStaticRare.GetCorrelationCoefficient(ref pCorreCoef)) {
                return -11;
            }
            return 0;
        }

        public int GetCorrelationCoef_Trn( ref double pCorreCoef ) {
            if (!IsWorkingCurveValid()) return -20;
            if (m_TransedList.Count < 2) return -11;
            if (!m_pStaticTrans.GetCorrelationCoefficient(ref pCorreCoef)) {
                return -11;
            }
            return 0;
        }

        public int GetFitness_Org(ref double pSimirality) {
            if (!IsWorkingCurveValid()) return -20;
            if (m_RareList.Count < 2) return -11;
            if (!m_pStaticRare.GetFitnessValue(ref pSimirality)) {
                return -11;
            }
            return 0;
        }

        public int GetFitness_Trn(ref double pSimirality) {
            if (!IsWorkingCurveValid()) return -20;
            // This guard counts the raw list while the statistics come from the transformed list;
            // both lists hold the same number of entries after a rebuild.
            if (m_RareList.Count < 2) return -11;
            if (!m_pStaticTrans.GetFitnessValue(ref pSimirality)) {
                return -11;
            }
            return 0;
        }

        public int GetSumofSquaresofErrors(ref double pSSE) {
            if (!IsWorkingCurveValid()) return -20;
            pSSE = m_pStaticRare.GetSumofSquaresofErrors();
            return 0;
        }

        public int GetStandardDeviationofErros(int StdType, ref double pStdDev) {
            if (!IsWorkingCurveValid()) return -20;
            // Any StdType other than ERREVALUATION_BASIC takes the estimated-deviation branch.
            if (StdType == ERREVALUATION_BASIC) {
                if (!m_pStaticRare.GetStandardDeviationofErrors(ref pStdDev)) {
                    return -21;
                }
            }
            else {
                if (!m_pStaticRare.GetEstimatedErrorDeviation(ref pStdDev)) {
                    return -21;
                }
            }
            return 0;
        }

        public void SetDistributionType(int Type) {
            // The chosen distribution has no effect until the next UpdateWorkingCurve.
            m_Distribution = Type;
        }

        public int GetDistributionType() {
            return m_Distribution;
        }

        /// <summary>
        /// Calculation of the detection limit.
        /// </summary>
        /// <param name="Meth_C">Selection of Method [Constant]-> 0:Constant3.3 / 1:Constant3 / 2:Constant2 / 3:Constant t  alfa=0.001 * 2 / 4:UserConstant</param>
        /// <param name="Meth_V">Selection of Method [σ] -> 0:EstimatedStandardDeviation / 1:VarianceContributionFromIntercept</param>
        /// <param name="pDetectLimit">Returned value of the detection limit.</param>
        /// <param name="UserConstant">If "User Constant" is selected, the user constant is require to set.</param>
        /// <returns>The value other than 0 means the error number. The value with 0 means no error has occurred.</returns>
        public virtual int GetDetectionLimit(
            int Meth_C,
            int Meth_V,
            ref double pDetectLimit,
            double UserConstant = 0.0) {

            if (!IsWorkingCurveValid()) return -20;

            double Offset = 0.0;
            double Constant = 0.0;
            double Deviation = 0.0;
            int Ret = 1;

            switch (Meth_C) {
                case DTLIMIT_C_33:
                    Constant = 3.3;
                    break;
                case DTLIMIT_C_30:
                    Constant = 3.0;
                    break;
                case DTLIMIT_C_20:
                    Constant = 2.0;
                    break;
                case DTLIMIT_C_T:
                    // t is doubled, so a t of 2.5 gives a constant of 5.0.
                    Ret = m_pStaticTrans.Gett90Constant(ref Constant) == true ? 1 : 0;
                    Constant *= 2.0;
                    break;
                case DTLIMIT_C_U:
                    Constant = UserConstant;
                    break;
                default:
                    Ret = 0;
                    break;
            }
            // Ret starts at 1, so only a failed t lookup or an unknown Meth_C reaches -28.
            if (Ret == 0) {
                return -28;
            }

            Ret = GetDetectionLimitDeviation(Meth_V, ref Deviation);
            if (Ret == 0) {
                // Offset is constant times sigma; for example 3.3 * 0.2 = 0.66 in transformed
                // units.
                Offset = Constant * Deviation;
            }
            else {
                return Ret;
            }

            Ret = ((CNormalPolyTrans)m_pTrans).GetDetectionLimit(Offset, ref pDetectLimit);
            if (Ret == 0) {
                // A negative limit is reported as -29, even though the transform call succeeded.
                if (pDetectLimit < 0.0) {
                    Ret = -29;
                }
            }
            return Ret;
        }

        /// <summary>
        /// Calculation of the quantitation limit.
        /// At present, [Constant] is fixed at 10.
        /// </summary>
        /// <param name="Meth_C">Selection of Method [Constant] -> 0:Constant10 / 1:UsrConstant</param>
        /// <param name="Meth_V">Selection of Method [σ] -> 0:EstimatedStandardDeviation / 1:VarianceContributionFromIntercept</param>
        /// <param name="pQuantLimit">Returned value of the quantitation limit.</param>
        /// <param name="UserConstant">If "User Constant" is selected, the user constant needs to be set.</param>
        /// <returns>The value other than 0 means the error number. The value with 0 means no error has occurred.</returns>
        public virtual int GetQuantitationLimit(
            int Meth_C,
            int Meth_V,
            ref double pQuantLimit,
            double UserConstant = 0.0) {

            if (!IsWorkingCurveValid()) return -20;

            double Offset = 0.0;
            double Constant = 0.0;
            double Deviation = 0.0;
            int Ret = 1;

            switch (Meth_C) {
                // Despite its name, QTLIMIT_C_100 selects the constant 10.
                case QTLIMIT_C_100:
                    Constant = 10.0;
                    break;
                case QTLIMIT_C_U:
                    Constant = UserConstant;
                    break;
                default:
                    Ret = 0;
                    break;
            }
            if (Ret == 0) {
                return -28;
            }

            Ret = GetDetectionLimitDeviation(Meth_V, ref Deviation);
            if (Ret == 0) {
                Offset = Constant * Deviation;
            }
            else {
                return Ret;
            }

            // The same GetDetectionLimit routine as for detection is used; only the constant
            // differs.
            Ret = ((CNormalPolyTrans)m_pTrans).GetDetectionLimit(Offset, ref pQuantLimit);
            if (Ret == 0) {
                if (pQuantLimit < 0.0) {
                    Ret = -29;
                }
            }
            return Ret;
        }

        /// <summary>
        /// Calculate the standard deviation for the detection limit.
        /// </summary>
        /// <param name="Meth_V">SelectionofMethod[σ] -> 0:EstimatedStandardDeviation / 1:VarianceContributionFromIntercept</param>
        /// <param name="pDeviation">The value to indicate the standard deviation for the detection limit</param>
        /// <returns>The value other than 0 means the error number. The value with 0 means no error has occurred.</returns>
        public virtual int GetDetectionLimitDeviation( int Meth_V, ref double pDeviation ) {
            double EstimatedDeviation = 0.0;
            if (!m_pStaticTrans.GetEstimatedErrorDeviation(ref EstimatedDeviation)) {
                // Without an estimated deviation (too few standards) there is no limit to give.
                return -21;
            }

            int Ret = 0;

            switch (Meth_V) {
                case DTLIMIT_V_SIGMA:
                    pDeviation = EstimatedDeviation;
                    break;
                case DTLIMIT_V_INTERCEPT:
                    double AA = 0, AB = 0, BB = 0, B = 0;
                    if (m_pStaticTrans.GetVarianceofCoefficients(ref AA, ref AB, ref BB, ref B)) {
                        // The intercept variance is added to sigma squared; for example AA = 0.03
                        // and sigma = 0.1 give sqrt(0.04) = 0.2.
                        pDeviation = Math.Sqrt(AA + (EstimatedDeviation * EstimatedDeviation));
                    }
                    else {
                        Ret = -28;
                    }
                    break;
                default:
                    Ret = -28;
                    break;
            }

            return Ret;
        }

        public int Gett90Value( ref double pt90 ) {
            if (!IsWorkingCurveValid()) return -20;
            if (m_pStaticTrans.Gett90Constant(ref pt90)) {
                return 0;
            }
            return -20;
        }

        #endregion
    }
}
