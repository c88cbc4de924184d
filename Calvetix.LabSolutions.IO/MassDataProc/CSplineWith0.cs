/*
 * Spline variant that always passes through the origin: when no standard has X = 0, a point (0, 0)
 * is appended before sorting; otherwise the standards are used as given. Repeated X values are
 * rejected first, then at least one non-zero X is required, so the spline always has two or more
 * knots. Array setup, sorting and SolveMatrix are shared with CSplineTrans.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class CSplineWith0 : CSplineTrans
	{
		public CSplineWith0()
		{
		}

		public override Int32 CreateTransObject(List<CDataPair> pTransedList)
		{
			m_WorkingCurveValid = false;
			m_CoefValid = false;

			if (GetNoOfDifXValues(pTransedList) != pTransedList.Count)  //重複検量線は使用できない
			{
				return (int)Las.LAS_ERROR.TARGET_Y_VALUE_ARRAY_NON_INCREASE;
			}

			//①データが無い時は、スプラインエラー処理
			if (GetNoOfNonZeroDifXValues(pTransedList) == 0)
			{
				return (int)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}

			bool bAddZero;
			// Equal counts mean every X is distinct and non-zero, so the origin is added and
			// m_NoOfData is one larger than the list. Example: standards at x = 1 and 2 give three
			// knots, while standards at x = 0 and 3 give two.
			if (GetNoOfNonZeroDifXValues(pTransedList) == pTransedList.Count)
			{
				// 零から使われていない場合は、m_NoOfDataは+1にしておかないと配列overflowが起こる
				bAddZero = true;
				m_NoOfData = pTransedList.Count + 1;
			}
			else
			{
				bAddZero = false;
				m_NoOfData = pTransedList.Count;
			}

			// スプライン用のデータの取り出し
			CleanUpXY2ndDerivativeData();

			m_pXData = new Double[m_NoOfData];
			m_pYData = new Double[m_NoOfData];
			m_2ndDer = new Double[m_NoOfData];
			if (m_pXData == null || m_pYData == null || m_2ndDer == null)
			{
				CleanUpXY2ndDerivativeData();
				m_WorkingCurveValid = false;
				m_CoefValid = false;
				return (int)Las.LAS_ERROR.MEMORY_SHORTAGE;
			}

			// get xy info from list
			CDataPair aCDoublePair;
			for (int i = 0; i < pTransedList.Count; i++)
			{
				aCDoublePair = pTransedList[i];
				Double ax = 0.0, ay = 0.0, Iy = 0.0;
				aCDoublePair.GetDataInfo(ref ax, ref ay, ref Iy);
				m_pXData[i] = ax;
				m_pYData[i] = ay;
			}

			// 零点データ資料が無い検量線値や、
			// 0が最高値となる逆検量線等でも、正しい解が求まるようにするために
			// 0データを追加する
			if (bAddZero)
			{
				// The origin goes in the spare last slot, and Sort then moves it into X order.
				m_pXData[m_NoOfData - 1] = 0.0;
				m_pYData[m_NoOfData - 1] = 0.0;
			}

			//
			// Xの順に並び替えを行う
			//
			Sort();

			Int32 result;
			result = SolveMatrix();
			if (result == (int)Las.LAS_ERROR.NORMAL_TERMINATION)
			{
				m_WorkingCurveValid = true;
				m_CoefValid = true;
			}
			else
			{
				CleanUpXY2ndDerivativeData();
				m_WorkingCurveValid = false;
				m_CoefValid = false;
			}
			return result;
		}
	}
}
