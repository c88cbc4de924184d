/*
 * Cubic curve built from four coefficients set directly with SetCoefficients. Create builds a
 * C3rdPolynomial and hands it the starting value from SetFirstCandidate, so that value must be set
 * before Create to be used. Conversions before a successful Create return
 * WORKING_CURVE_NOT_CREATED. tYtotX leaves the root search to C3rdPolynomial and returns its
 * result code as is.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class CEditPoly3 : CBasePolyEdit
	{
		protected double m_FirstCandidate;
		protected C3rdPolynomial m_p3rdPoly;

		public CEditPoly3()
		{
			m_p3rdPoly = null;
			m_FirstCandidate = 1;		// Set as not zero as default value
		}

// formerly overrided tYtoX ---------------------------------------------------
		/// <summary>座標変換Y→X
		/// 	
		/// </summary>
		/// <param name="tYValue"></param>
		/// <param name="ptXValue"></param>
		/// <returns></returns>
		public override Int32 tYtotX(double tYValue, ref double ptXValue)
		{
			if (m_p3rdPoly == null) return (int)Las.LAS_ERROR.WORKING_CURVE_NOT_CREATED;

			// When k3, k2 and k1 are all below Double.Epsilon the curve is constant and has no
			// inverse; this reads the current fields, not the ones Create used.
			if ((Math.Abs(m_k3) < Double.Epsilon) &&
				(Math.Abs(m_k2) < Double.Epsilon) && 
				(Math.Abs(m_k1) < Double.Epsilon))
				return (int)Las.LAS_ERROR.ALL_COEFFICIENTS_ZERO;

			return m_p3rdPoly.GetRealSolution(tYValue, ref ptXValue);
		}
//<< overrided tYtoX ---------------------------------------------------------

// formerly overrided tXtoY ---------------------------------------------------
		/// <summary>座標変換X座標からY座標
		/// 	
		/// </summary>
		/// <param name="tXValue"></param>
		/// <param name="ptYValue"></param>
		/// <returns></returns>
		public override Int32 tXtotY(double tXValue, ref double ptYValue)
		{
			if (m_p3rdPoly == null) return (int)Las.LAS_ERROR.WORKING_CURVE_NOT_CREATED;

			ptYValue = m_p3rdPoly.GetForwardValue(tXValue);
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided tXtoY ---------------------------------------------------------

// formerly overrided Create --------------------------------------------------
		/// <summary>
		/// 初期化
		/// </summary>
		/// <returns></returns>
		public override int Create()
		{
			// Dropped first, so a refused set of coefficients leaves no curve.
			m_p3rdPoly = null;
			// At least one non-constant coefficient is required; k0 alone is refused.
			if ((Math.Abs(m_k3) >= Double.Epsilon) ||
				(Math.Abs(m_k2) >= Double.Epsilon) ||
				(Math.Abs(m_k1) >= Double.Epsilon))
			{
				m_p3rdPoly = new C3rdPolynomial(m_k3, m_k2, m_k1, m_k0);
				if (m_p3rdPoly != null)
				{
					// The candidate is copied now, so a later SetFirstCandidate takes effect only
					// after Create runs again.
					m_p3rdPoly.SetFirstCandidate(m_FirstCandidate);
					m_WorkingCurveValid = true;
					return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
				}
				else
				{
					m_WorkingCurveValid = false;
					return (int)Las.LAS_ERROR.MEMORY_SHORTAGE;
				}
			}
			else
			{
				m_WorkingCurveValid = false;
				return (int)Las.LAS_ERROR.ALL_COEFFICIENTS_ZERO;
			}
		}
//<< overrided Create --------------------------------------------------------

		#region setter getter
		/// <summary>
		/// 編集用3次曲線に係数を設定
		/// </summary>
		/// <param name="k3"></param>
		/// <param name="k2"></param>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		public void SetCoefficients(double k3, double k2, double k1, double k0)
		{
			m_k3 = k3;
			m_k2 = k2;
			m_k1 = k1;
			m_k0 = k0;
		}

		//　3次曲線の初期値を設定
		public void SetFirstCandidate(double Candidate)
		{
			m_FirstCandidate = Candidate;
		}
		#endregion
	}
}
