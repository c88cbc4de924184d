/*
 * Linear transform in which SetCoefficients gives the inverse form x = k1·y + k0, and Create
 * derives the forward form y = m_Factor·x + m_Offset from it. tYtotX uses k1 and k0 directly while
 * tXtotY uses the derived pair, so the two directions agree only after Create succeeds. The
 * defaults k1 = 1, k0 = 0 give the identity once Create has run.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class CKFactor : CBaseTrans
	{
		protected double m_k1;
		protected double m_k0;

		protected double m_Factor;
		protected double m_Offset;

		public CKFactor()
		{
			m_Factor = 0.0;
			m_Offset = 0.0;

			m_k1 = 1;
			m_k0 = 0;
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
			// m_Factor stays 0 until Create succeeds, so this blocks inversion before then even
			// though the line below uses k1 and k0.
			if (Math.Abs(m_Factor) < Double.Epsilon)
				return (int)Las.LAS_ERROR.NOT_SINFARE;

			ptXValue = tYValue * m_k1 + m_k0;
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
			ptYValue = tXValue * m_Factor + m_Offset;
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided tXtoY ---------------------------------------------------------

// formerly overrided Create --------------------------------------------------
		/// <summary>１文検量線作成
		/// 	
		/// </summary>
		/// <returns></returns>
		public override int Create()
		{
			// 入力チェック
			if (Math.Abs(m_k1) >= Double.Epsilon)
			{
				m_WorkingCurveValid = true;
				// Example: k1 = 2, k0 = 4 give factor 0.5 and offset −2, so x = 10 maps to y = 3,
				// and tYtotX maps 3 back to 2·3 + 4 = 10.
				m_Factor = 1 / m_k1;
				m_Offset = (-1) * m_k0 / m_k1;

				return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
			}
			else
			{
				m_WorkingCurveValid = false;
				// On failure the previous factor and offset are kept.
				return (int)Las.LAS_ERROR.ZERO_IN_CURVESLOPE;
			}
		}
//<< overrided Create --------------------------------------------------------

		#region setter getter
		/// <summary>1文検量線に係数を設定
		/// 
		/// </summary>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		public void SetCoefficients(double k1, double k0)
		{
			m_k1 = k1;
			m_k0 = k0;
		}
		#endregion
	}
}
