using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// User-edited straight line y = k1*x + k0, where k3 and k2 are ignored.
	/// </summary>
	class CEditPoly1 : CBasePolyEdit
	{
		public CEditPoly1()
		{
		}

// formerly overrided tYtoX ---------------------------------------------------
		/// <summary>
		/// 座標変換Y→X
		/// 	
		/// </summary>
		/// <param name="tYValue"></param>
		/// <param name="ptXValue"></param>
		/// <returns></returns>
		public override Int32 tYtotX(double tYValue, ref double ptXValue)
		{
			// A zero k1 cannot be inverted.
			if (Math.Abs(m_k1) < Double.Epsilon)
				return (int)Las.LAS_ERROR.ALL_COEFFICIENTS_ZERO;

			ptXValue = (tYValue - m_k0) / m_k1;
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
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
			ptYValue = tXValue * m_k1 + m_k0;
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
			// Only k1 is checked, because a constant line cannot map a response back to a
			// concentration.
			if (Math.Abs(m_k1) >= Double.Epsilon)
			{
				m_WorkingCurveValid = true;
				return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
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
		/// 編集用 1次曲線に係数を設定
		/// </summary>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		public void SetCoefficients(double k1, double k0)
		{
			// The higher terms are cleared so that reading the coefficients back reports a true
			// line.
			m_k3 = 0;
			m_k2 = 0;
			m_k1 = k1;
			m_k0 = k0;
		}
		#endregion
	}
}
