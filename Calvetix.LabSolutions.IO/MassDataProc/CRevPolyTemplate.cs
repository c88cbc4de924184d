/*
 * Fits a reversed calibration polynomial. Standards are moved into axis-transformed space and then
 * swapped, so the fit takes transformed Y as input and gives transformed X. XtoY therefore inverts
 * the polynomial and YtoX evaluates it forward. UpdateWorkingCurve builds the axes, fits, and
 * writes each standard's calculated X into it. It then builds statistics on an X-Y swapped copy of
 * the raw standards and on the transformed list. The intervals, residuals and z-scores then all
 * work on the X side.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassDataProc {

    internal class CRevPolyTemplate : CBasePolyTemplate {

        #region Constructors

        public CRevPolyTemplate() {
        }

        #endregion

        #region Implementaions of Abstract Methods of CPureBasePolyTemplate

        public override int XtoY(double XValue, ref double pYValue) {
            double TransedX = 0, TransedY = 0;

            int ret = m_pCCXAxis.XtotX(XValue, ref TransedX);
            if (ret != 0) return ret;

            // In the fit's own terms its Y is transformed X, so tYtotX turns tX into tY.
            ret = m_pTrans.tYtotX(TransedX, ref TransedY);
            if (ret != 0) return ret;

            ret = m_pCCYAxis.tYtoY(TransedY, ref pYValue);
            if (ret != 0) return ret;

            return 0;
        }

        public override int YtoX(double YValue, ref double pXValue) {
            double TransedX = 0, TransedY = 0;

            int ret = m_pCCYAxis.YtotY(YValue, ref TransedY);
            if (ret != 0) return ret;

            // The fit's input side is transformed Y, so the forward evaluation yields tX.
            ret = m_pTrans.tXtotY(TransedY, ref TransedX);
            if (ret != 0) return ret;

            ret = m_pCCXAxis.tXtoX(TransedX, ref pXValue);
            if (ret != 0) return ret;

            return 0;
        }

        public override int UpdateWorkingCurve() {

            // Statistics are cleared and the transformed list is emptied first, so an early return
            // leaves no results from the previous fit.
            m_pStaticRare = null;
            m_pStaticTrans = null;

            m_TransedList.Clear();

            // Both axis conversions must exist before the per-standard conversions below; failure
            // to build either returns -19.
            if (!m_pCCXAxis.CreateCCXAxis(m_RareList)) {
                return -19;
            }
            if (!m_pCCYAxis.CreateCCYAxis(m_RareList)) {
                return -19;
            }
            m_pTrans.InitNonPersistentParameters();

            int Ret;

            #region Prepare the list for the CRevPolyTrans object

            // Pairs are stored as (tY, tX, weight), so the polynomial is fitted with transformed Y
            // as input. A conversion error returns with the list partly built and no statistics,
            // and any exception maps to -24.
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

                    // switch X-Y Values
                    var pPair = new CDataPair(TransedOldY, TransedOldX, oldW);
                    m_TransedList.Add(pPair);
                }
            }
            catch (Exception) {
                return -24;
            }

            #endregion

            // Fits on the swapped pairs; a nonzero code is returned unchanged.
            Ret = ((CPolyTrans)m_pTrans).CreateTransObject(m_TransedList);
            if (Ret != 0) {
                return Ret;
            }

            #region Determine Y Value

            // This loop needs the fit from the line above. The fourth field of each raw pair
            // receives the X calculated from its measured Y, so residuals are taken on the X side.
            // Example: measured Y 120 with YtoX giving 4.8 stores 4.8 beside the measured X.
            for (int i = 0; i < m_RareList.Count; i++) {
                var pPair = m_RareList[i];
                double x = 0.0, oldY = 0.0, w = 0.0, y = 0.0;
                pPair.GetDataInfo(ref x, ref oldY, ref w, ref y);

                Ret = YtoX(oldY, ref y);
                if (Ret != 0) {
                    return Ret;
                }

                pPair.SetDataInfo(x, oldY, w, y);
            }

            // Each transformed pair gets the fit's output at its own input tY, which is a
            // calculated tX.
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
                // F-distribution statistics for DISTRIBUTION_F, T-distribution statistics for
                // every other value.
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
            // The raw-side statistics receive a copy with X and Y swapped and the calculated X
            // kept as the fourth field. Their residuals are therefore measured X minus calculated
            // X, matching the fit's orientation. The copy is cleared once Update has consumed it.
            var XYSwapList = new List<CDataPair>();

            try {
                for (int i = 0; i < m_RareList.Count; i++) {
                    var pPair = m_RareList[i];
                    double oldX = 0.0, oldY = 0.0, oldW = 0.0, oldZ = 0.0;
                    pPair.GetDataInfo(ref oldX, ref oldY, ref oldW, ref oldZ);

                    // Switch X-Y Values
                    var pDIst = new CDataPair(0, 0, 1);
                    pDIst.SetDataInfo(oldY, oldX, oldW, oldZ);
                    XYSwapList.Add(pDIst);
                }
            }
            catch (Exception) {
                m_pTrans.InitNonPersistentParameters();
                m_pStaticRare = null;
                m_pStaticTrans = null;
                XYSwapList.Clear();
                return -24;
            }

            // Only the transformed statistics get the fit's inverse matrix; they are the ones
            // queried for confidence and prediction offsets.
            m_pStaticRare.SetRestrictedDegree(((CPolyTrans)m_pTrans).GetRestriction());
            m_pStaticRare.Update(XYSwapList);
            XYSwapList.Clear();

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
            if (!IsWorkingCurveValid()) return -20;

            var pNormalTrans = (CNormalPolyTrans)m_pTrans;

            double AxisTransedXValue = 0.0, YValue = 0.0, ConfidenceOffset = 0.0;

            // Value is a response: YtotY moves it into transformed Y, the fit's input, and
            // AxisTransedXValue holds that tY. The band is built on the fitted tX and converted
            // with the X axis. Example: tX 2.0 with offset 0.3 gives tXtoX(2.3) and tXtoX(1.7).
            int Ret = m_pCCYAxis.YtotY(Value, ref AxisTransedXValue);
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

            Ret = m_pCCXAxis.tXtoX(YValue + ConfidenceOffset, ref pUpper);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pCCXAxis.tXtoX(YValue - ConfidenceOffset, ref pLower);
            if (Ret != 0) {
                return Ret;
            }

            // If tXtoX reverses order, the value from tX + offset is the smaller one; the swap
            // keeps pLower ≤ pUpper.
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

            if (!IsWorkingCurveValid()) return -20;

            var pNormalTrans = (CNormalPolyTrans)m_pTrans;

            double AxisTransedXValue = 0.0, YValue = 0.0, ErrorOffset = 0.0;

            // Same Y-side input and X-side output as Get95Confidence, with the prediction-error
            // offset in place of the confidence offset.
            int Ret = m_pCCYAxis.YtotY(Value, ref AxisTransedXValue);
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

            Ret = m_pCCXAxis.tXtoX(YValue + ErrorOffset, ref pUpper);
            if (Ret != 0) {
                return Ret;
            }

            Ret = m_pCCXAxis.tXtoX(YValue - ErrorOffset, ref pLower);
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
            if (!IsWorkingCurveValid()) return -20;

            CDataPair pPair = m_RareList[index];

            double XValue = 0, YValue = 0, Weight = 0, CalYValue = 0;
            pPair.GetDataInfo(ref XValue, ref YValue, ref Weight, ref CalYValue);
            // Residual on the X side: the measured X minus the calculated X stored in the fourth
            // field. Example: 5.0 and 4.8 give 0.2. index must lie within the list, or the indexer
            // throws.
            pError = XValue - CalYValue;
            return 0;
        }

        public override int GetZScoreofErrors(int StdType, int index, ref double pZScore) {
            if (!IsWorkingCurveValid()) return -20;

            double Offset = 0.0, StdDev = 0.0;
            bool Ret = false;

            // BASIC subtracts the mean error of the swapped raw statistics; STATISTIC assumes zero
            // mean. An unknown StdType leaves StdDev at 0, which returns -27.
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

            // Checked before the success flag, so -27 takes precedence over -11 when StdDev stayed
            // 0.
            if (Math.Abs(StdDev) < Double.Epsilon) {
                return -27;
            }
            if (!Ret) {
                return -11;
            }

            CDataPair pPair = m_RareList[index];

            double XValue = 0, YValue = 0, Weight = 0, CalYValue = 0;
            pPair.GetDataInfo(ref XValue, ref YValue, ref Weight, ref CalYValue);

            // Example: X 5.0, calculated X 4.8, mean error 0.0 and StdDev 0.1 give (5.0 − 4.8 −
            // 0.0) / 0.1 = 2.0.
            pZScore = (XValue - CalYValue - Offset) / StdDev;

            return 0;
        }

        #endregion
        
    }
}
