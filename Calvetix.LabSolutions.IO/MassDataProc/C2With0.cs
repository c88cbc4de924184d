/*
 * Fits a quadratic working curve through the origin and reuses C2Without0's root selection and
 * detection limit. CreateTransObject needs two distinct non-zero X values and records the X range
 * with SetMinMaxInfo for the in-range test in tYtotX. It then runs ExecuteRegressionWith0 and
 * marks the curve valid only on success.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class C2With0 : C2Without0
	{
		public C2With0()
		{
			// The implicit base constructor has already set order 2 and the default solution flag;
			// only the minimum point count changes, to the two points checked below.
			m_Restriction = 2;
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
			
			//①データ数が1以下の時は、エラー処理
			if (GetNoOfNonZeroDifXValues(pTransedList) <= 1)
			{
				return (int)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}

			SetMinMaxInfo(pTransedList);
			
			Int32 result = 0;

			//②検量線2次曲線式算出
			result = ExecuteRegressionWith0(pTransedList);
			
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
