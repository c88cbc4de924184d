/*
 * Straight working curve y = c0 + c1·x, with c0 in m_Coef[COEF_1ST] and c1 in m_Coef[COEF_2ND], as
 * the inversion in tYtotX shows. CreateTransObject must succeed first: it needs two distinct X
 * values and fills the coefficients through ExecuteRegression. tYtotX solves the line for x, and
 * GetDetectionLimit shifts the intercept by kSigma and inverts the result through tYtotX.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class C1Without0 : CNormalPolyTrans
	{
		public C1Without0()
		{
			m_Order = 1;
			m_Restriction = 2;
		}

// formerly overrided tYtoX --------------------------------------------------
		/// <summary>座標変換Y→X
		/// 	
		/// </summary>
		/// <param name="tYValue"></param>
		/// <param name="ptXValue"></param>
		/// <returns></returns>
		public override Int32 tYtotX(double tYValue, ref double ptXValue)
		{
			// A slope smaller than Double.Epsilon in magnitude cannot be divided by, so the error
			// code is returned and ptXValue keeps its incoming value.
			if (Math.Abs(m_Coef[(int)Las.WL_CURVE.COEF_2ND]) < Double.Epsilon)
				return (int)Las.LAS_ERROR.NOT_SINFARE;

			// Example: intercept 2, slope 4 and y = 10 give x = (10 − 2) / 4 = 2.
			ptXValue = (tYValue - m_Coef[(int)Las.WL_CURVE.COEF_1ST]) / m_Coef[(int)Las.WL_CURVE.COEF_2ND];
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided tYtoX ---------------------------------------------------------

// formerly overrided CreateTransObject ---------------------------------------
		/// <summary>
		/// 標準JCAMPファイルからWLのTransObject を作成
		/// </summary>
		/// <param name="pTransedList"></param>
		/// <returns></returns>
		public override Int32 CreateTransObject(List<CDataPair> pTransedList)
		{
			// Cleared before any check, so a rejected or failed fit never leaves an earlier curve
			// marked valid.
			m_WorkingCurveValid = false;
			m_CoefValid = false;

			//①データ数が1以下の時は、1次曲線のエラー処理
			if (GetNoOfDifXValues(pTransedList) <= 1)
			{
				return (int)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}

			//②検量線1次曲線式算出
			Int32 result = ExecuteRegression(pTransedList);

			if (result == (int)Las.LAS_ERROR.NORMAL_TERMINATION)
			{
				m_WorkingCurveValid = true;
				m_CoefValid = true;
			}
			else
			{
				return result;
			}
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided CreateTransObject ---------------------------------------------

// formerly overrided GetDetectionLimit ---------------------------------------
		/// <summary>指定した半値幅での定量下限（応答点の指定したσ倍の濃度）
		/// 	
		/// </summary>
		/// <param name="kSigma"></param>
		/// <param name="ptXValue"></param>
		/// <returns></returns>
		public override int GetDetectionLimit(double kSigma, ref double ptXValue)
		{
			double detlimitY;
			// The shift follows the slope's sign, so a non-zero slope always yields kSigma /
			// |slope|: intercept 1, slope −2, kSigma 0.5 gives y = 0.5 and x = 0.25. A zero slope
			// takes the + branch and then fails in tYtotX.
			if (m_Coef[(int)Las.WL_CURVE.COEF_2ND] >= 0.0)
				detlimitY = m_Coef[(int)Las.WL_CURVE.COEF_1ST] + (double)kSigma;
			else
				detlimitY = m_Coef[(int)Las.WL_CURVE.COEF_1ST] - (double)kSigma;

			return tYtotX(detlimitY, ref ptXValue);
		}
//<< overrided GetDetectionLimit ---------------------------------------------
	}
}
