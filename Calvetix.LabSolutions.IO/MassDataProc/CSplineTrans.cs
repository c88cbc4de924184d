/*
 * Natural cubic spline through the standards. CreateTransObject copies X and Y into arrays and
 * sorts them by X, and SolveMatrix computes each knot's second derivative with both ends fixed at
 * zero. tXtotY evaluates the spline on the interval found by binary search. tYtotX inverts it by
 * Newton iteration with fx and dfx, starting from the straight line between the first and last
 * knots. The arrays and m_NoOfData must come from a successful CreateTransObject before any
 * conversion, and InitNonPersistentParameters drops them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class CSplineTrans : CNormalPolyTrans
	{

		protected Double[] m_pXData;
		protected Double[] m_pYData;
		protected Double[] m_2ndDer;
		protected Int32 m_NoOfData;

		public CSplineTrans()
		{
			m_pXData = null;
			m_pYData = null;
			m_2ndDer = null;
			m_NoOfData = 0;
		}

// formerly overrided tYtoX ---------------------------------------------------
		public override Int32 tYtotX(double tYValue, ref double ptXValue)
		{
			// この値を初回の座標の候補にする
			// this value is used for first candidate
			double x0 = m_pXData[0];
			// The first guess interpolates linearly between the first and last knots; for example,
			// knots running from (0, 0) to (10, 50) with tY = 25 start at x = 5.
			double y0 = m_pYData[0];
			double xN1 = m_pXData[m_NoOfData - 1];
			double yN1 = m_pYData[m_NoOfData - 1];

			// 初回の座標
			double x = (tYValue - y0) * (xN1 - x0) / (yN1 - y0) + x0;
			// prevX starts one above x and is only the point stepped back toward when the
			// derivative vanishes; dif = 1 on the next line makes the loop run at least once.
			double prevX = x + 1;
			double dif = 1;

			Int32 loopCounter = 0;
			while (Math.Abs(dif) > 1e-5)
			{
				// At most 101 iterations run, and the latest x is returned with NORMAL_TERMINATION
				// whether or not it converged.
				if (loopCounter > 100) break;

				loopCounter++;

				double fxValue = 0; // =f(x)
				fx(x, ref fxValue);

				double dfxValue = 0;// =f'(x)
				dfx(x, ref dfxValue);

				if (Math.Abs(dfxValue) < Double.Epsilon)
				{
					// With a flat derivative, x moves halfway back toward prevX and dif is left
					// unchanged, so the loop continues.
					double tempx = x;
					x = (x + prevX) / 2;		// 戻して中間を選ぶ
					prevX = tempx;
				}
				else
				{
					prevX = x - ((fxValue - tYValue) / dfxValue);
					// Relative step size, where adding 0.125 keeps the divisor positive near x =
					// 0. Example: x = 2 moving to 2.00001 gives about 4.7e-6, below 1e-5, so
					// iteration stops.
					dif = (prevX - x) / (Math.Abs(x) + 0.125);
					x = prevX;
				}
			}

			ptXValue = x;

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
			// Binary search leaves hi = lo + 1 with X[lo] ≤ tX ≤ X[hi] inside the range; below or
			// above the range the first or last interval is used, so that end cubic is
			// extrapolated.
			Int32 lo = 0;
			Int32 hi = m_NoOfData - 1;
			while (hi - lo > 1)
			{
				Int32 i = (hi + lo) >> 1;
				if (m_pXData[i] < tXValue)
					lo = i;
				else
					hi = i;
			}

			double h = m_pXData[hi] - m_pXData[lo];
			if (Math.Abs(h) < Double.Epsilon)
				return (int)Las.LAS_ERROR.TARGET_Y_VALUE_ARRAY_NON_INCREASE;

			double am = (m_pXData[hi] - tXValue) / h;
			double bm = (tXValue - m_pXData[lo]) / h;

			// At tX = X[lo], am = 1 and bm = 0, so both cubic terms vanish and y = Y[lo]; between
			// knots the second derivatives bend the straight interpolation.
			ptYValue = am * m_pYData[lo] + bm * m_pYData[hi]
				+ ((am * am * am - am) * m_2ndDer[lo] + (bm * bm * bm - bm) * m_2ndDer[hi]) * (h * h) / 6;

			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<< overrided tXtoY ---------------------------------------------------------

// formerly overrided CreateTransObject ---------------------------------------
			/// <summary>
		/// 標準JCAMPファイルからSPLINEのTransObject を作成
		/// </summary>
		/// <param name="pTransedList"></param>
		/// <returns></returns>
		public override Int32 CreateTransObject(List<CDataPair> pTransedList)
		{
			m_WorkingCurveValid = false;
			m_CoefValid = false;
			
			//①データ数が1以下の時は、スプラインエラー処理
			if (GetNoOfDifXValues(pTransedList) <= 1)
			{
				return (int)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}
			// Lists in which GetNoOfDifXValues counts fewer values than there are entries, meaning
			// some X repeats, are refused.
			if (GetNoOfDifXValues(pTransedList) != pTransedList.Count)	//重複検量線は使用できない
			{
				return (int)Las.LAS_ERROR.TARGET_Y_VALUE_ARRAY_NON_INCREASE;
			}

			// With exactly two points SolveMatrix has no interior rows, so both second derivatives
			// are 0 and the spline is a straight line.
			m_NoOfData = pTransedList.Count;

			Int32 result;
			
			// スプライン用のデータの取り出し
			CleanUpXY2ndDerivativeData();
			m_pXData = new Double[pTransedList.Count];
			m_pYData = new Double[pTransedList.Count];
			m_2ndDer = new Double[pTransedList.Count];
			if (m_pXData != null && m_pYData != null && m_2ndDer != null)
			{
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

				// Xの順に並び替えを行う
				Sort();

				// スプラインの解が求まらない時！！
				//（NonZero以外だったら、この返り値（-24)より先にXデータがなさいエラー返してくるから！！）
				//通らない行！！
				result = SolveMatrix();
				if (result == (int)Las.LAS_ERROR.NORMAL_TERMINATION)
				{
					m_WorkingCurveValid = true;
					m_CoefValid = true;
					return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
				}
				else
				{
					CleanUpXY2ndDerivativeData();
					m_WorkingCurveValid = false;
					m_CoefValid = false;
					return result;
				}
			}
			CleanUpXY2ndDerivativeData();
			m_WorkingCurveValid = false;
			m_CoefValid = false;
			return (int)Las.LAS_ERROR.MEMORY_SHORTAGE;
		}
//<< overrided CreateTransObject ---------------------------------------------

// formerly overrided GetDetectionLimit ---------------------------------------
		/// <summary>定量下限値の取得
		/// 	
		/// </summary>
		/// <param name="kSigma"></param>
		/// <param name="ptXValue"></param>
		/// <returns></returns>
		public override Int32 GetDetectionLimit(Double kSigma, ref double ptXValue)
		{
			return (int)Las.LAS_ERROR.NO_DEFINITION_AVAILABLE;
		}
//<< overrided GetDetectionLimit ---------------------------------------------

// formerly overrided InitNonPersistentParameters -----------------------------
		public override void InitNonPersistentParameters()
		{
			// The base reset runs first; afterwards the arrays are null and conversions need
			// another CreateTransObject.
			base.InitNonPersistentParameters();

			CleanUpXY2ndDerivativeData();
			m_NoOfData = 0;
		}
//<< overrided InitNonPersistentParameters -----------------------------------

		/// <summary>検量線係数取得
		/// 
		/// </summary>
		/// <param name="k3"></param>
		/// <param name="k2"></param>
		/// <param name="k1"></param>
		/// <param name="k0"></param>
		/// <returns></returns>
		public override bool GetPolyCoefs(ref double k3, ref double k2, ref double k1, ref double k0)
		{
			return false;
		}

		#region priavte functions
		// formerly void exchange()
		protected Int32 exchange(Int32 lp, Int32 hp)
		{
			// Partitions X and Y together around the value first at lp, which is swapped between
			// the two ends. dir 1 moves hp down and dir 0 moves lp up, and each swap flips it.
			// When the ends meet, the returned index holds that value with no larger X before it
			// and no smaller X after it.
			Int32 dir = 1;
			while (lp < hp)
			{
				double lpX = m_pXData[lp];
				double lpY = m_pYData[lp];
				double hpX = m_pXData[hp];
				double hpY = m_pYData[hp];

				if (lpX > hpX)
				{
					Tool.Swap<double>(ref m_pXData[lp], ref m_pXData[hp]);
					Tool.Swap<double>(ref m_pYData[lp], ref m_pYData[hp]);

					if (dir != 0) dir = 0;
					else dir = 1;
				}
				if (dir != 0) hp--;
				else          lp++;
			}
			return lp;
		}

		// formerly void quick()
		protected void quick(Int32 low, Int32 high)
		{
			if (low < high)
			{
				Int32 cp = exchange(low, high);
				quick(0, (cp - 1));
				quick((cp + 1), high);
			}
		}

		//formerly int Splcal56()
		protected Int32 SolveMatrix()
		{
			Int32 No1 = 0;
			// Holds four values per interior knot: sub-diagonal, diagonal, super-diagonal and
			// right-hand side of a tridiagonal system. m_NoOfData is at least 2 here, so two
			// points give an empty array.
			double[] matrix = new double[4 * (m_NoOfData - 2)]; 
			if (matrix == null)
			{
				return (int)Las.LAS_ERROR.MEMORY_SHORTAGE;
			}
			for (No1 = 0; No1 < (4 * (m_NoOfData - 2)); No1++)
			{
				matrix[No1] = 0;
			}

			for (Int32 i = 0; i < m_NoOfData - 2; i++)
			{
				Int32 ia = 4 * i;
				Double xN1 = m_pXData[i];
				Double yN1 = m_pYData[i];
				Double xN2 = m_pXData[i + 1];
				Double yN2 = m_pYData[i + 1];
				Double xN3 = m_pXData[i + 2];
				Double yN3 = m_pYData[i + 2];
				matrix[ia] = (xN2 - xN1) / 6;
				matrix[ia + 1] = (xN3 - xN1) / 3;
				matrix[ia + 2] = (xN3 - xN2) / 6;
				// The right-hand side is the change in chord slope across knot i + 1, which
				// divides by the X gaps between neighbours.
				matrix[ia + 3] = (yN3 - yN2) / (xN3 - xN2) - (yN2 - yN1) / (xN2 - xN1);
			}

			// Forward elimination removes each row's sub-diagonal term using the row above it.
			for (No1 = 1; No1 < m_NoOfData - 2; No1++)
			{
				Int32 ia = 4 * (No1 - 1);
				Int32 ja = 4 * No1;
				Double aLa = matrix[ja] / matrix[ia + 1];
				matrix[ja + 1] -= matrix[ia + 2] * aLa;
				matrix[ja + 3] -= matrix[ia + 3] * aLa;
			}

			// Back substitution removes the super-diagonal terms, starting from the last row.
			for (Int32 No2 = m_NoOfData - 4; No2 >= 0; No2--)
			{
				Int32 ia = 4 * No2;
				Int32 ja = 4 * (No2 + 1);
				Double aLa = matrix[ia + 2] / matrix[ja + 1];
				matrix[ia + 3] -= matrix[ja + 3] * aLa;
			}

			for (No1 = 0; No1 < m_NoOfData - 2; No1++)
			{
				Int32 ia = 4 * No1;
				matrix[ia + 3] /= matrix[ia + 1];
			}

			// Natural spline ends: the second derivative is 0 at the first and last knots.
			// Example: (0, 0), (1, 1), (2, 4) give one row with diagonal 2/3 and right-hand side 3
			// − 1 = 2, so the middle value is 3.
			m_2ndDer[0] = m_2ndDer[m_NoOfData - 1] = 0;
			for (Int32 i = 1; i < m_NoOfData - 1; i++)
			{
				Int32 ia = 4 * (i - 1);
				m_2ndDer[i] = matrix[ia + 3];
			}

			matrix = null;

			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}

		// formerly myFx()
		protected Int32 fx(double XValue, ref double pYValue)
		{
			// Uses the same interval search and cubic formula as tXtotY and serves as f(x) for the
			// Newton step in tYtotX.
			Int32 lo = 0;
			Int32 hi = m_NoOfData - 1;
			while (hi - lo > 1)
			{
				Int32 n = (hi + lo) >> 1;	//n=hi/2
				if (m_pXData[n] < XValue)
					lo = n;
				else
					hi = n;
			}
			double aX0 = m_pXData[lo];
			double aY0 = m_pYData[lo];
			double aX1 = m_pXData[hi];
			double aY1 = m_pYData[hi];
			double aDelta = aX1 - aX0;

			if (Math.Abs(aDelta) < Double.Epsilon)
				return (int)Las.LAS_ERROR.TARGET_Y_VALUE_ARRAY_NON_INCREASE;

			double am = (aX1 - XValue) / aDelta;
			double bm = (XValue - aX0) / aDelta;

			pYValue = am * aY0 + bm * aY1 + ((am * am * am - am) * m_2ndDer[lo] + (bm * bm * bm - bm) * m_2ndDer[hi]) * (aDelta * aDelta) / 6;
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}

		// formerly myDFx()
		protected Int32 dfx(double XValue, ref double pYValue)
		{
			Int32 lo = 0;
			Int32 hi = m_NoOfData - 1;
			while (hi - lo > 1)
			{
				Int32 n = (hi + lo) >> 1;	//n=hi/2
				if (m_pXData[n] < XValue)
					lo = n;
				else
					hi = n;
			}
			double aX0 = m_pXData[lo];
			double aY0 = m_pYData[lo];
			double aX1 = m_pXData[hi];
			double aY1 = m_pYData[hi];
			double aDelta = aX1 - aX0;
			double am = (aX1 - XValue) / aDelta;
			double bm = (XValue - aX0) / aDelta;
			// Derivative of the fx formula on the same interval; with both second derivatives 0 it
			// is the chord slope.
			pYValue = (aY1 - aY0) / aDelta - (3 * am * am - 1) * aDelta * m_2ndDer[lo] / 6 + (3 * bm * bm - 1) * aDelta * m_2ndDer[hi] / 6;
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}

		// formerly Splcal7
		protected void Sort()
		{
			quick(0, m_NoOfData - 1);
		}

		protected void CleanUpXY2ndDerivativeData()
		{
			m_pXData = null;
			m_pYData = null;
			m_2ndDer = null;
		}
		#endregion

	}
}
