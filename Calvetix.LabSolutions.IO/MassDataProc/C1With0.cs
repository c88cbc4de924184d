/*
 * Fits a straight working curve forced through the origin and reuses C1Without0's Y-to-X inversion
 * and detection limit. CreateTransObject clears both validity flags and needs at least one
 * distinct non-zero X value. It then runs ExecuteRegressionWith0 and sets the flags only when that
 * returns NORMAL_TERMINATION.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class C1With0 : C1Without0
	{
		public C1With0()
			:base()
		{
			// Lowered from the base's 2 to 1, the same count that CreateTransObject requires
			// below.
			m_Restriction = 1;
		}

// formerly overrided CreateTransObject ---------------------------------------
		/// <summary>
		/// 標準JCAMPファイルからWLのTransObject を作成
		/// </summary>
		/// <param name="pTransedList"></param>
		/// <returns></returns>
		public override Int32 CreateTransObject(List<CDataPair> pTransedList)
		{
			m_WorkingCurveValid = false;
			m_CoefValid = false;

			//①データが無い時は、1次曲線のエラー処理
			if (GetNoOfNonZeroDifXValues(pTransedList) <= 0)
			{
				return (int)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}

			//②検量線1次曲線式算出
			Int32 result = ExecuteRegressionWith0(pTransedList);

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
	}
}
