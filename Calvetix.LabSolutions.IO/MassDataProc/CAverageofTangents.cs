/*
 * Fits a straight line through the origin whose slope is the weighted mean of the standards' y/x
 * ratios, each pair's third value serving as its weight. CreateTransObject needs at least one
 * pair, every x non-zero and every weight positive. GetAverageSlopeofStandards then clears
 * m_Coef[0] to m_Coef[3] and stores the slope in COEF_2ND, leaving the intercept zero. tYtotX
 * divides by that slope; no detection limit is defined.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class CAverageofTangents : CNormalPolyTrans
	{
		public CAverageofTangents()
		{
			m_Order = 1;
			m_Restriction = (Int32)Las.RESTRICT.NO_MATTER;
		}

// formerly overrided tYtoX ---------------------------------------------------
		public override Int32 tYtotX(double tYValue, ref double ptXValue)
		{
			// A zero slope, for example when every y is 0, cannot be inverted.
			if (Math.Abs(m_Coef[(int)Las.WL_CURVE.COEF_2ND]) < Double.Epsilon)
				return (int)Las.LAS_ERROR.NOT_SINFARE;

			ptXValue = (tYValue - m_Coef[(int)Las.WL_CURVE.COEF_1ST]) / m_Coef[(int)Las.WL_CURVE.COEF_2ND];
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided tYtoX ---------------------------------------------------------


// formerly overrided CreateTransObject ---------------------------------------
		public override Int32 CreateTransObject(List<CDataPair> pTransedList)
		{
			m_WorkingCurveValid = false;
			m_CoefValid = false;
			if (pTransedList.Count < 1)
			{
				return (Int32)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}
			if (CheckXValues(pTransedList) == false)
			{
				// A zero x and a non-positive weight both return NO_CONCENTRATION_SPECIFIED, so
				// the caller cannot tell which check failed.
				return (Int32)Las.LAS_ERROR.NO_CONCENTRATION_SPECIFIED;
			}

			if (CheckNegativeWeight(pTransedList) == false)
			{
				return (Int32)Las.LAS_ERROR.NO_CONCENTRATION_SPECIFIED;
			}
			GetAverageSlopeofStandards(pTransedList);
			m_WorkingCurveValid = true;
			m_CoefValid = true;

			return (Int32)Las.LAS_ERROR.NORMAL_TERMINATION;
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
			return (int)Las.LAS_ERROR.NO_DEFINITION_AVAILABLE;
		}
//<< overrided GetDetectionLimit ---------------------------------------------

		#region private functions
		protected void GetAverageSlopeofStandards(List<CDataPair> pTransedList)
		{
			// Example: pairs (x 2, y 4, weight 1) and (x 1, y 3, weight 3) give TotalY = 4/2 +
			// 3·3/1 = 11 and TotalWeight = 4, so the slope is 2.75.
			Double TotalY = 0, TotalWeight = 0;

			for (Int32 i = 0; i < pTransedList.Count; i++)
			{
				CDataPair aCDoublePair;
				aCDoublePair = pTransedList[i];
				Double ax = 0.0, ay = 0.0, Iy = 0.0;
				aCDoublePair.GetDataInfo(ref ax, ref ay, ref Iy);

				TotalWeight += Iy;
				if (ax != 0)
				{
					TotalY += (Iy * ay / ax);
				}	
				else
				{
					// An x of exactly 0 sets the slope to 0 and stops the scan; on the
					// CreateTransObject path, CheckXValues has already rejected such lists.
					TotalY = 0;
					break;
				}
			}

			// Set parameters.
			for (Int32 i = 0; i < 4; i++)
			{
				m_Coef[i] = 0;
			}

			// On the CreateTransObject path, TotalWeight is a sum of positive weights over at
			// least one pair, so the divisor is non-zero.
			m_Coef[(int)Las.WL_CURVE.COEF_2ND] = TotalY / TotalWeight;

		}

		/// <summary>
		/// Returns false if any weight is zero or negative; the whole list is scanned either way.
		/// </summary>
		protected Boolean CheckNegativeWeight(List<CDataPair> pTransedList)
		{
			Boolean Result = (bool)true;

			for (Int32 i = 0; i < pTransedList.Count; i++)
			{
				CDataPair aCDoublePair;
				aCDoublePair = pTransedList[i];
				Double ax = 0.0, ay = 0.0, Iy = 0.0;
				aCDoublePair.GetDataInfo(ref ax, ref ay, ref Iy);

				if (Iy <= 0)
				{
					Result = false;
				}
			}
			return Result;
		}

		/// <summary>
		/// Returns false if any |x| is below Double.Epsilon, which guards the y/x division in
		/// GetAverageSlopeofStandards.
		/// </summary>
		protected Boolean CheckXValues(List<CDataPair> pTransedList)
		{
			Boolean Result = (bool)true;

			for (Int32 i = 0; i < pTransedList.Count; i++)
			{
				CDataPair aCDoublePair;
				aCDoublePair = pTransedList[i];
				Double ax = 0.0, ay = 0.0, Iy = 0.0;
				aCDoublePair.GetDataInfo(ref ax, ref ay, ref Iy);

				if (Math.Abs(ax) < Double.Epsilon)
				{
					Result = false;
				}
			}
			return Result;
		}

		#endregion
	}
}
