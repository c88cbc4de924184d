/*
 * Edits a calibration polynomial directly instead of fitting it to standards. UpdateWorkingCurve
 * hands straight to the transform's own Create. A curve counts as valid once both axis converters
 * and the transform exist. Coefficients go in and out through a CBasePolyEdit transform. Derived
 * classes supply the X-to-Y and Y-to-X paths.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    /// <summary>
    /// Function of editing samples is not available in this class.
    /// </summary>
    internal abstract class CBaseEditTemplate : CPureBasePolyTemplate {

        public CBaseEditTemplate() {
        }

        #region Implementaions of Abstract Methods of CPureBasePolyTemplate

        public override int UpdateWorkingCurve() {
            return m_pTrans.Create();
        }

        public override bool IsWorkingCurveValid() {
            if (m_pCCXAxis == null) return false;
            if (m_pCCYAxis == null) return false;
            if (m_pTrans == null) return false;
            if (m_pTrans == null) return false;
            return true;
        }

        public override bool SetCoefficients(
            double k3,
            double k2,
            double k1,
            double k0) {

            // The type test comes first, so a transform that is not CBasePolyEdit gives false
            // rather than an invalid cast exception; GetCoefficients below uses the same guard.
            return (m_pTrans is CBasePolyEdit) && ((CBasePolyEdit)m_pTrans).SetPolyCoefficients(k3, k2, k1, k0);
        }

        public override bool GetCoefficients(
            ref double k3,
            ref double k2,
            ref double k1,
            ref double k0) {

            return (m_pTrans is CBasePolyEdit) && ((CBasePolyEdit)m_pTrans).GetPolyCoefficients(ref k3, ref k2, ref k1, ref k0); ;
        }
        #endregion
    }
}
