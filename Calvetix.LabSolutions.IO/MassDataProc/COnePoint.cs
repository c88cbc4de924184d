using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// One-point curve: a line through the origin and a single standard, with slope equal to
	/// intensity divided by concentration.
	/// </summary>
	class COnePoint : CBaseTrans
	{
		public double m_StdConc;
		public double m_StdInt;
		public double m_Slope;

		public COnePoint()
		{
			m_Slope = 0.0; 
			// The defaults of 1 and 1 give slope 1 if Create runs before SetStandards.
			m_StdConc = 1;
			m_StdInt = 1;

		}

		/// <summary>set standard、
		/// 座標変換では標準試料を登録しない
		/// 	
		/// </summary>
		/// <param name="StdConc"></param>
		/// <param name="StdInt"></param>
		public void SetStandards(double StdConc, double StdInt)
		{
			m_StdConc = StdConc;
			m_StdInt = StdInt;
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
			if (Math.Abs(m_Slope) < Double.Epsilon)
				return (int)Las.LAS_ERROR.NOT_SINFARE;

			// The slope stays 0 until Create succeeds, so conversion fails with NOT_SINFARE before
			// that.
			ptXValue = tYValue / m_Slope;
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
			ptYValue = m_Slope * tXValue;
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided tXtoY ---------------------------------------------------------

// formerly overrided Create --------------------------------------------------
		/// <summary>1ポイント検量線作成
		/// 	
		/// </summary>
		/// <returns></returns>
		public override int Create()
		{
			// 入力チェック
			if ((Math.Abs(m_StdConc) >= Double.Epsilon) &&
				(Math.Abs(m_StdInt ) >= Double.Epsilon))
			{
				m_WorkingCurveValid = true;

				// ----update the m_Slope
				m_Slope = m_StdInt / m_StdConc;

				return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
			}
			else
			{
				m_WorkingCurveValid = false;
				return (int)Las.LAS_ERROR.ZERO_IN_REGRESSION_WITH_0;
			}
		}
//<< overrided Create --------------------------------------------------------
	}
}
