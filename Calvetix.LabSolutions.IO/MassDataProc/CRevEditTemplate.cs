/*
 * Maps values through an edited polynomial whose input is transformed Y and whose output is
 * transformed X. XtoY therefore inverts the polynomial with tYtotX, and YtoX evaluates it forward
 * with tXtotY. Each call sits between the X and Y axis conversions, and the first nonzero code
 * returns at once.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    internal class CRevEditTemplate : CBaseEditTemplate {

        public CRevEditTemplate() {
        }

        #region Implementaions of Abstract Methods of CPureBasePolyTemplate

        public override int XtoY(double XValue, ref double pYValue) {
            double TransedX = 0, TransedY = 0;

            int ret = m_pCCXAxis.XtotX(XValue, ref TransedX);
            if (ret != 0) return ret;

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

            ret = m_pTrans.tXtotY(TransedY, ref TransedX);
            if (ret != 0) return ret;

            ret = m_pCCXAxis.tXtoX(TransedX, ref pXValue);
            if (ret != 0) return ret;

            return 0;
        }

        #endregion
    }
}
