/*
 * Maps values through an edited polynomial in its forward direction. XtoY converts X into the X
 * axis's transformed space, evaluates the polynomial and converts the result out of the Y axis's
 * space. YtoX runs the mirror stages in reverse order. Each stage returns a nonzero code on
 * failure; that code is passed back at once and the later stages are skipped.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    internal class CNormalEditTemplate : CBaseEditTemplate {

        public CNormalEditTemplate() {
        }

        #region Implementaions of Abstract Methods of CPureBasePolyTemplate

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

        #endregion
    }
}
