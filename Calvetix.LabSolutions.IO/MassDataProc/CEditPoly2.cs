/*
 * Quadratic curve y = k2·x² + k1·x + k0 whose coefficients are set directly with SetCoefficients
 * rather than fitted. Create must run after the coefficients are set: it builds the C2ndPolynomial
 * that both conversions use, and until then they return WORKING_CURVE_NOT_CREATED. Coefficients
 * changed later reach the conversions only after another Create, although the all-zero check in
 * tYtotX reads the current fields.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class CEditPoly2 : CBasePolyEdit
	{
		public const ushort SOL_SELECTMIN = (0x0001);
		public const ushort SOL_SELECTMAX = (0x0002);

		protected Int32 m_SolFlag;
		protected C2ndPolynomial m_p2ndPoly;

		public CEditPoly2()
		{
			m_p2ndPoly = null;
			// Default choice when there are two roots; it is honoured only when k2 > 0.
			m_SolFlag = SOL_SELECTMAX;
		}

		/// <summary>座標変換Y→X
		/// 	
		/// </summary>
		/// <param name="tYValue"></param>
		/// <param name="ptXValue"></param>
		/// <returns></returns>
		public override Int32 tYtotX(double tYValue, ref double ptXValue)
		{
			if (m_p2ndPoly == null) return (int)Las.LAS_ERROR.WORKING_CURVE_NOT_CREATED;

			// A curve with neither an x² nor an x term is constant and has no inverse.
			if ((Math.Abs(m_k2) < Double.Epsilon) &&
				(Math.Abs(m_k1) < Double.Epsilon))
				return (int)Las.LAS_ERROR.ALL_COEFFICIENTS_ZERO;

			double x1 = 0, x2 = 0;
			Int32 Result = m_p2ndPoly.GetRealSolution(tYValue, ref x1, ref x2);
			if (Result == (int)Las.GET_REAL_SOLUTION.NO_REAL_SOLUTIONS)
				// no root
				return (int)Las.LAS_ERROR.NO_REAL_SOLUTIONS;
			else if (Result == (int)Las.GET_REAL_SOLUTION.ONE_REAL_SOLUTION)
			{
				// one root
				ptXValue = x1;
				return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
			}
			else
			{
				//  two roots
				Int32 SolFlag = m_SolFlag;
				// For k2 ≤ 0 the flag is overridden and x1 is always taken; for k2 > 0, any flag
				// other than SOL_SELECTMIN takes x2.
				if (0 >= m_k2)	//Because this function is a upper-upward-convex
					SolFlag = SOL_SELECTMIN;

				//  selected
				if (SolFlag == SOL_SELECTMIN)
					ptXValue = x1;
				else
					ptXValue = x2;
				return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
			}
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
			if (m_p2ndPoly == null) return (int)Las.LAS_ERROR.WORKING_CURVE_NOT_CREATED;

			ptYValue = m_p2ndPoly.GetForwardValue(tXValue);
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
			// Dropped first, so a refused set of coefficients leaves no curve behind.
			m_p2ndPoly = null;
			// A constant term alone is refused: k2 or k1 must be non-zero.
			if ((Math.Abs(m_k2) >= Double.Epsilon) ||
				(Math.Abs(m_k1) >= Double.Epsilon))
			{
				m_p2ndPoly = new C2ndPolynomial(m_k2, m_k1, m_k0);
				if (m_p2ndPoly != null)
				{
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
		/// 編集用2次曲線に係数を設定
		/// </summary>
		/// <param name="k2"></param>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		public void SetCoefficients(double k2, double k1, double k0)
		{
			// k3 is cleared, so GetPolyCoefficients reports 0 for it.
			m_k3 = 0;
			m_k2 = k2;
			m_k1 = k1;
			m_k0 = k0;
		}

		public void SetSolutionSelect(Int32 Flag)
		{
			m_SolFlag = Flag;
		}
		#endregion
	}
}
