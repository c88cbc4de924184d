/*
 * Fits an ordinary weighted calibration polynomial to the standards and answers questions about
 * it. UpdateWorkingCurve must run after the standards change. It builds both axis conversions,
 * fits the polynomial on axis-transformed copies of the standards and writes each standard's
 * calculated Y back into it. It then builds statistics for the raw and transformed lists. XtoY and
 * YtoX chain axis conversion, polynomial and reverse axis conversion. The interval, residual and
 * z-score methods read the fitted values and statistics that the update leaves behind.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    /// <summary>
    /// Regular linear regression class
    /// </summary>
    internal class CNormalPolyTemplate : CBasePolyTemplate {

        #region Constructors

        public CNormalPolyTemplate() {
        }

        #endregion

        #region Implementaions of Abstract Methods of CPureBasePolyTemplate

        /// <summary>
        /// Path X → tX → tY → Y; the first stage that returns nonzero ends the call with that code.
        /// </summary>
        public override int XtoY(double XValue, ref double pYValue) {
            double TransedX = 0, TransedY = 0;

            int ret = m_pCCXAxis.XtotX(XValue, ref TransedX);
            if (ret != 0) return ret;

            ret = m_pTrans.tXtotY(TransedX, ref TransedY);
            if (ret != 0) return ret;

            ret = m_pCCYAxis.tYtoY(TransedY, ref pYValue);
            if (ret != 0) return ret;

            return 0;
        }

        /// <summary>
        /// Path Y → tY → tX → X, using the polynomial's own inversion in the middle stage.
        /// </summary>
        public override int YtoX(double YValue, ref double pXValue) {
            double TransedX = 0, TransedY = 0;

            int ret = m_pCCYAxis.YtotY(YValue, ref TransedY);
            if (ret != 0) return ret;

            ret = m_pTrans.tYtotX(TransedY, ref TransedX);
            if (ret != 0) return ret;

            ret = m_pCCXAxis.tXtoX(TransedX, ref pXValue);
            if (ret != 0) return ret;

            return 0;
        }

        public override int UpdateWorkingCurve() {

            // Statistics are dropped first, so an early error return leaves none from the previous
            // fit paired with the new standards.
            m_pStaticRare = null;
            m_pStaticTrans = null;

            // The transformed list is rebuilt on every update, since the loop below only appends.
            m_TransedList.Clear();

            // The axis conversions come from the raw standards and must exist before any XtotX or
            // YtotY call below. If either cannot be built, the update returns -19.
            if (!m_pCCXAxis.CreateCCXAxis(m_RareList)) {
                return -19;
            }
            if (!m_pCCYAxis.CreateCCYAxis(m_RareList)) {
                return -19;
            }
            m_pTrans.InitNonPersistentParameters();

            int Ret;

            #region Prepare the list for the CNormalPolyTrans object

            // Each standard is copied into axis-transformed space with its weight kept. A
            // conversion error returns its code with the list partly filled and no statistics. Any
            // exception here maps to -24.
            try {
                for (int i = 0; i < m_RareList.Count; i++) {
                    var pOldPair = m_RareList[i];
                    double oldX = 0.0, oldY = 0.0, oldW = 0.0;
                    pOldPair.GetDataInfo(ref oldX, ref oldY, ref oldW);

                    double TransedOldX = 0.0, TransedOldY = 0.0;
                    Ret = m_pCCXAxis.XtotX(oldX, ref TransedOldX);
                    if (Ret != 0) return Ret;

                    Ret = m_pCCYAxis.YtotY(oldY, ref TransedOldY);
                    if (Ret != 0) return Ret;

                    var pPair = new CDataPair(TransedOldX, TransedOldY, oldW);
                    m_TransedList.Add(pPair);
                }
            }
            catch (Exception) {
                return -24;
            }

            #endregion

            // Fits the polynomial on the transformed pairs; a nonzero code is returned unchanged.
            Ret = ((CPolyTrans)m_pTrans).CreateTransObject(m_TransedList);
            if (Ret != 0) {
                return Ret;
            }

            #region Determine Y Value

            // This loop must follow the fit, because XtoY evaluates it. The fourth field of each
            // raw pair receives the calculated Y for its X. GetErrorofStandard and
            // GetZScoreofErrors later compare that value with the measured Y.
            for (int i = 0; i < m_RareList.Count; i++) {
                var pPair = m_RareList[i];
                double x = 0.0, oldY = 0.0, w = 0.0, y = 0.0;
                pPair.GetDataInfo(ref x, ref oldY, ref w, ref y);
     
                Ret = this.XtoY(x, ref y);
                if (Ret != 0) {
                    return Ret;
                }

                pPair.SetDataInfo(x, oldY, w, y);
            }

            // Each transformed pair stores the polynomial's tY at its tX, with no axis conversion,
            // so these statistics describe the fit in the space where it was made.
            for (int i = 0; i < m_TransedList.Count; i++) {
                var pPair = m_TransedList[i];
                double oldX = 0.0, oldY = 0.0, w = 0.0, y = 0.0;
                pPair.GetDataInfo(ref oldX, ref oldY, ref w, ref y);

                Ret = ((CPolyTrans)m_pTrans).tXtotY(oldX, ref y);
                if (Ret != 0) {
                    return Ret;
                }
                pPair.SetDataInfo(oldX, oldY, w, y);
            }

            #endregion

            #region Create CCFDistribution / CCCTDistribution objects

            try {
                // DISTRIBUTION_F selects F-distribution statistics; any other value, the T default
                // included, selects T-distribution ones.
                if (m_Distribution == DISTRIBUTION_F) {
                    m_pStaticRare = new CCCFDistribution();
                    m_pStaticTrans = new CCCFDistribution();
                }
                else {
                    m_pStaticRare = new CCCTDistribution();
                    m_pStaticTrans = new CCCTDistribution();
                }
            }
            catch (Exception) {
                m_pTrans.InitNonPersistentParameters();
                m_pStaticRare = null;
                m_pStaticTrans = null;
                return -24;
            }

            // Both statistics objects get the fit's restriction degree. Only the transformed one
            // also receives the fit's inverse matrix, and it is the one queried for confidence and
            // prediction offsets.
            m_pStaticRare.SetRestrictedDegree(((CPolyTrans)m_pTrans).GetRestriction());
            m_pStaticRare.Update(m_RareList);

            m_pStaticTrans.SetRestrictedDegree(((CPolyTrans)m_pTrans).GetRestriction());
            m_pStaticTrans.SetCorrelations(((CPolyTrans)m_pTrans).GetInverseMatrix());
            m_pStaticTrans.Update(m_TransedList);
            #endregion

            return 0;
        }

        /// <summary>
        /// Calculate the upper and the lower limit of the confidence interval on a certain sample.
        /// </summary>
        /// <param name="Value">Sample's value</param>
        /// <param name="pUpper">The upper limit of the confidence interval</param>
        /// <param name="pLower">The lower limit of the confidence interval</param>
        public override int Get95Confidence(double Value, ref double pUpper, ref double pLower) {
            // The offset is computed at tX and added to and subtracted from the fitted tY before
            // converting back. The band is therefore symmetric in transformed space but may not be
            // after tYtoY. Example: tY 5.0 with offset 0.5 gives tYtoY(5.5) and tYtoY(4.5).
            if (!IsWorkingCurveValid()) return -20;

            var pNormalTrans = (CNormalPolyTrans)m_pTrans;

            double AxisTransedXValue = 0.0, YValue = 0.0, ConfidenceOffset = 0.0;

            int Ret = m_pCCXAxis.XtotX(Value, ref AxisTransedXValue);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pStaticTrans.Get95ConfidenceOffset(AxisTransedXValue, ref ConfidenceOffset);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pTrans.tXtotY(AxisTransedXValue, ref YValue);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pCCYAxis.tYtoY(YValue + ConfidenceOffset, ref pUpper);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pCCYAxis.tYtoY(YValue - ConfidenceOffset, ref pLower);
            if (Ret != 0) {
                return Ret;
            }

            // If tYtoY reverses order, the value from tY + offset is the smaller one. Swapping
            // keeps pLower ≤ pUpper: results 6.0 upper and 4.0 lower stay, while 4.0 upper and 6.0
            // lower are exchanged.
            if (pLower > pUpper) {
                Tool.Swap(ref pLower, ref pUpper);
            }

            return 0;
        }

        /// <summary>
        /// Calculate the upper and the lower limit of the error prediction interval
        /// on a certain sample.
        /// </summary>
        /// <param name="Value">Sample's value</param>
        /// <param name="pUpper">The upper limit of the error prediction interval</param>
        /// <param name="pLower">The lower limit of the error prediction interval</param>
        /// <returns>The value other than 0 means the error number. The value with 0 means no error has occurred.</returns>
        public override int GetErrorPrediction(double Value, ref double pUpper, ref double pLower) {

            // Same path as Get95Confidence, with the prediction-error offset from the transformed
            // statistics in place of the confidence offset.
            if (!IsWorkingCurveValid()) return -20;

            var pNormalTrans = (CNormalPolyTrans)m_pTrans;

            double AxisTransedXValue = 0.0, YValue = 0.0, ErrorOffset = 0.0;

            int Ret = m_pCCXAxis.XtotX(Value, ref AxisTransedXValue);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pStaticTrans.GetErrorPredictionOffset(AxisTransedXValue, ref ErrorOffset);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pTrans.tXtotY(AxisTransedXValue, ref YValue);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pCCYAxis.tYtoY(YValue + ErrorOffset, ref pUpper);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pCCYAxis.tYtoY(YValue - ErrorOffset, ref pLower);
            if (Ret != 0) {
                return Ret;
            }

            if (pLower > pUpper) {
                Tool.Swap(ref pLower, ref pUpper);
            }

            return 0;
        }
        /// <summary>
        /// Calculates the error on the regression line of the specific sample.
        /// </summary>
        /// <param name="index">Index value of that sample</param>
        /// <param name="pError">Error value</param>
        /// <returns>The value other than 0 means the error number. The value with 0 means no error has occurred.</returns>
        public override int GetErrorofStandard(int index, ref double pError) {
            // Residual in original units: the measured Y minus the calculated Y that
            // UpdateWorkingCurve stored. Example: measured 10.0 and calculated 9.6 give 0.4. index
            // must lie in 0..count−1, or the List indexer throws ArgumentOutOfRangeException.
            if (!IsWorkingCurveValid()) return -20;

            CDataPair pPair = m_RareList[index];

            double XValue = 0, YValue = 0, Weight = 0, CalYValue = 0;
            pPair.GetDataInfo(ref XValue, ref YValue, ref Weight, ref CalYValue);
            pError = YValue - CalYValue;
            return 0;
        }

        public override int GetZScoreofErrors(int StdType, int index, ref double pZScore) {
            if (!IsWorkingCurveValid()) return -20;

            double Offset = 0.0, StdDev = 0.0;
            bool Ret = false;

            // BASIC centres the residual on the mean error and scales it by the standard deviation
            // of errors. STATISTIC assumes zero mean and scales by the estimated error deviation.
            // Any other StdType leaves StdDev at 0.
            switch (StdType) {
                case ERREVALUATION_BASIC:
                    Offset = m_pStaticRare.GetMeanofErrors();
                    Ret = m_pStaticRare.GetStandardDeviationofErrors(ref StdDev);
                    break;
                case ERREVALUATION_STATISTIC:
                    Offset = 0.0;
                    Ret = m_pStaticRare.GetEstimatedErrorDeviation(ref StdDev);
                    break;
            }

            // The zero check runs before the success flag, so a StdDev left at 0 reports -27
            // rather than -11.
            if (Math.Abs(StdDev) < Double.Epsilon) {
                return -27;
            }
            if (!Ret) {
                return -11;
            }

            CDataPair pPair = m_RareList[index];

            double XValue = 0, YValue = 0, Weight = 0, CalYValue = 0;
            pPair.GetDataInfo(ref XValue, ref YValue, ref Weight, ref CalYValue);

            // Example: Y 10.0, calculated 9.5, mean error 0.1 and StdDev 0.2 give (10.0 − 9.5 −
            // 0.1) / 0.2 = 2.0.
            pZScore = (YValue - CalYValue - Offset) / StdDev;

            return 0;
        }

        #endregion

    }
}
