/*
 * Quadratic working curve y = c0 + c1·x + c2·x², with c0, c1 and c2 in m_Coef at COEF_1ST,
 * COEF_2ND and COEF_3RD, fitted by ExecuteRegression. A y value can map to two x values, so tYtotX
 * picks a root according to m_wSolFlag. It goes either by which roots lie in the X range recorded
 * when CreateTransObject ran, or by a majority vote over concentrations given to SetStdConc.
 * CreateTransObject must therefore succeed before any conversion. GetDetectionLimit picks its root
 * from the signs of c2 and of the slope at x = 1.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	class C2Without0 : CNormalPolyTrans
	{
		/// <summary>
		/// Low-byte values (mask 0xff) govern the case where both roots are in range, and
		/// SEC_MAJORITY switches to the vote; high-byte values (mask 0xff00) govern the case where
		/// neither root is. Each byte is tested for equality, so two values combined in one byte
		/// match no branch.
		/// </summary>
		public const ushort SEC_BOTHRETERR = (0x0001);
		public const ushort SEC_BOTHRETMIN = (0x0002);
		public const ushort SEC_BOTHRETMAX = (0x0004);
		public const ushort SEC_MAJORITY = (0x0008);
		public const ushort SEC_NONRETERR = (0x0100);
		public const ushort SEC_NONRETMIN = (0x0200);
		public const ushort SEC_NONRETMAX = (0x0400);

		// 座標t変換に使用する解の選択フラグ
		protected ushort m_wSolFlag;

// 代表濃度から解の妥当性を評価するために必要な標準試料のの濃度情報
		protected ushort m_nStdPoint;
		/// <summary>
		/// Copy made by SetStdConc and read only by the SEC_MAJORITY branch of tYtotX, which walks
		/// its first m_nStdPoint entries; null, with a count of zero, until then.
		/// </summary>
		protected double[] m_pStdConc;

		public C2Without0()
		{
			m_Order = 2;
			m_Restriction = 3;
			// Default: when both roots are in range x1 is returned, and when neither is an error
			// is returned.
			m_wSolFlag = SEC_NONRETERR | SEC_BOTHRETMIN;
			m_nStdPoint = 0;
			m_pStdConc = null;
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
			double x1 = 0, x2 = 0;

			// Passed highest order first, matching the vertex formula −c1 / (2·c2) used below.
			C2ndPolynomial c2ndPoly = new C2ndPolynomial(m_Coef[(int)Las.WL_CURVE.COEF_3RD],
			                                             m_Coef[(int)Las.WL_CURVE.COEF_2ND],
			                                             m_Coef[(int)Las.WL_CURVE.COEF_1ST]);
			Int32 Result = c2ndPoly.GetRealSolution(tYValue, ref x1, ref x2);
			if (Result == (Int32)Las.GET_REAL_SOLUTION.NO_REAL_SOLUTIONS)
				return (Int32)Las.LAS_ERROR.NO_REAL_SOLUTIONS;
			
			else // Result == 2 or Result == 1
			{
				// 解が1つの場合 or 2つの場合でも、同じ値の場合は普通に返す			
				if (Result == (Int32)Las.GET_REAL_SOLUTION.ONE_REAL_SOLUTION)
				{
					// A single root needs no selection and bypasses the flag entirely.
					ptXValue = x1;
					return (Int32)Las.LAS_ERROR.NORMAL_TERMINATION;
				}

				int UpRightCount = 0, DnLeftCount = 0;
				
				if ( (m_wSolFlag & (ushort)0xff) == SEC_MAJORITY ){

					// RepConc is the vertex x = −c1 / (2·c2); for example c1 = −4 and c2 = 1 put
					// it at 2.
					double RepConc = (-1) * m_Coef[(int)Las.WL_CURVE.COEF_2ND] / (2 * m_Coef[(int)Las.WL_CURVE.COEF_3RD]);
					
					// UpRightCount counts standards below the vertex and DnLeftCount those above
					// it; a standard exactly at the vertex counts in neither. Example: vertex 2
					// and standards 0.5, 1, 3 give 2 against 1, so x1 is taken.
					for (Int32 nNoOfStd = 0; nNoOfStd < m_nStdPoint; nNoOfStd++){

					// 代表濃度が標準試料がプロットされている濃度より大きい場合は右に、小さい場合は左のカウントを１加算する
							if ((RepConc - m_pStdConc[nNoOfStd]) > 0)
								UpRightCount++;
							else if ((RepConc - m_pStdConc[nNoOfStd]) < 0)
								DnLeftCount++;

					}
	
					// 検量線はY-span変換で逆1次曲線に変換している
					// 逆1次曲線の解析的扱いは次のようになる」
					//	１．右端に緩い曲線で上昇していくケース――>UpRightCountに加算　ｘの解が大きい方を採用
					//
					//	２．左端に急激に落下していくケース――>DnLeftCountに加算　ｘの解が小さい方を採用
					//

					// しかし曲線の上昇による濃度の推定で高濃度に２点以上プロットされているケースというのはおかしい
					// （普通に考えて、高濃度に1点あるならば普通の曲線で左側2点をトレースすればいいから・・）

					// 多数決により解を求めるパターンその１　標準試料の濃度値が左右に2個、2個になるケース
					if ( UpRightCount == DnLeftCount ) {
						// A tie falls back to the curvature: x2 for c2 ≥ 0, x1 otherwise. This
						// includes having no standards at all, when SetStdConc was never called.
						if ( 0 <= m_Coef[(int)Las.WL_CURVE.COEF_3RD] ) {		// 凹曲線の場合
							ptXValue = x2;
						}
						else {					// 凸曲線の場合
							ptXValue = x1;
						}

						return (Int32)Las.LAS_ERROR.NORMAL_TERMINATION;
					
					}

					// 多数決により解を求めるパターンその２　標準試料の濃度値が左に2個、右に1個、またはその逆のケース
					else if ( UpRightCount > DnLeftCount ) {
						ptXValue = x1;
						return (Int32)Las.LAS_ERROR.NORMAL_TERMINATION;
					}

					else {	//  UpRightCount < DnLeftCount
						ptXValue = x2;
						return (Int32)Las.LAS_ERROR.NORMAL_TERMINATION;
					}
				}


				//【Original】今まで実装していたやり方
				bool bX1InRange;
				bool bX2InRange;

				// Inclusive test against the bounds that SetMinMaxInfo stored during
				// CreateTransObject.
				if ((x1 >= m_MintXValue) && (x1 <= m_MaxtXValue))
					bX1InRange = true;
				else
					bX1InRange = false;

				if ((x2 >= m_MintXValue) && (x2 <= m_MaxtXValue))
					bX2InRange = true;
				else
					bX2InRange = false;

				if (bX1InRange && bX2InRange)
				{
					if ((m_wSolFlag & (ushort)0xff) == SEC_BOTHRETERR)
						return (int)Las.LAS_ERROR.MULTIPLE_X_SOLUTIONS_INDEFINABLE;
					else if ((m_wSolFlag & (ushort)0xff) == SEC_BOTHRETMIN)
					{
						ptXValue = x1;
						return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
					}
					else if ((m_wSolFlag & (ushort)0xff) == SEC_BOTHRETMAX)
					{
						ptXValue = x2;
						return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
					}
				}
				else
				{
					// When exactly one root is in range it is taken, whatever the flag says.
					if ((bX1InRange && !bX2InRange) || (!bX1InRange && bX2InRange))
					{
						if (bX1InRange)
							ptXValue = x1;
						else
							ptXValue = x2;

						return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
					}
					else
					{
						// Neither root is in range, so the high byte decides.
						if ((m_wSolFlag & (ushort)0xff00) == SEC_NONRETERR)
							return (int)Las.LAS_ERROR.MULTIPLE_X_SOLUTIONS_INDEFINABLE;
						else if ((m_wSolFlag & (ushort)0xff00) == SEC_NONRETMIN)
						{
							ptXValue = x1;
							return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
						}
						else if ((m_wSolFlag & (ushort)0xff00) == SEC_NONRETMAX)
						{
							ptXValue = x2;
							return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
						}
					}
				}
			}
			return (int)Las.LAS_ERROR.NORMAL_TERMINATION;
		}
//<<overrided tYtoX------------------------------------------------------------

// formerly overrided CreateTransObject ---------------------------------------
		/// <summary>
		/// 標準JCAMPファイルからWLのTransObject を作成
		/// </summary>
		/// <param name="pTransedList"></param>
		/// <returns></returns>
		public override Int32 CreateTransObject(List<CDataPair> pTransedList)
		{
			// Flags are cleared first, so any early return leaves the curve invalid.
			m_WorkingCurveValid = false;
			m_CoefValid = false;

			//①データ数が2以下の時は、エラー処理
			if (GetNoOfDifXValues(pTransedList) <= 2)
			{
				return (int)Las.LAS_ERROR.NUMBER_OF_POINTS_INADEQUATE;
			}

			// Stored before the regression so the range test in tYtotX has bounds; the range is
			// kept even if the regression then fails.
			SetMinMaxInfo(pTransedList);

			Int32 result;

			//②検量線2次曲線式算出
			result = ExecuteRegression(pTransedList);
			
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
			int result = (int)Las.LAS_ERROR.NORMAL_TERMINATION;
			// 定量下限の応答点
			double tY;

			// a1y is the curve's slope at x = 1 (2·c2 + c1), and its sign decides whether kSigma
			// is added to or subtracted from c0. Example: c2 = 1, c1 = −3 gives a1y = −1, so tY =
			// c0 − kSigma.
			double a1y = 2 * m_Coef[(int)Las.WL_CURVE.COEF_3RD] + m_Coef[(int)Las.WL_CURVE.COEF_2ND];
			if (a1y >= 0)
			{
				tY = m_Coef[(int)Las.WL_CURVE.COEF_1ST] + (double)kSigma;
			}
			else
			{
				tY = m_Coef[(int)Las.WL_CURVE.COEF_1ST] - (double)kSigma;
			}

			// 2次式の解をとる
			double x1 = 0, x2 = 0;
			C2ndPolynomial c2ndPoly = new C2ndPolynomial(m_Coef[(int)Las.WL_CURVE.COEF_3RD],
			                                             m_Coef[(int)Las.WL_CURVE.COEF_2ND],
			                                             m_Coef[(int)Las.WL_CURVE.COEF_1ST]);
			Int32 iRet = c2ndPoly.GetRealSolution(tY, ref x1, ref x2);
			// With two roots, the signs of the quadratic coefficient and of the slope a1y pick the root.
			// The four sign cases are exclusive and cover every combination, so exactly one of
			// them assigns.
			if (iRet == (int)Las.GET_REAL_SOLUTION.MULTIPLE_SOLUTIONS)
			{
				// 定量下限を正しく求められない場合のチェック
				// a2y≧0 の場合、定量下限は x2 をとる
				if ((m_Coef[(int)Las.WL_CURVE.COEF_3RD] >= 0) && (a1y >= 0))
					ptXValue = x2;
				
				// a2y≧0 かつ a1y＜０ の場合、定量下限は x1 をとる
				if ( (m_Coef[(int)Las.WL_CURVE.COEF_3RD] >= 0.0) && (a1y < 0.0) )
					ptXValue = x1;

				// a2y＜０ かつ a1y≧０ の場合，定量下限は x1 をとる
				if ((m_Coef[(int)Las.WL_CURVE.COEF_3RD] < 0) && (a1y >= 0))
					ptXValue = x1;
				
				// a2y＜０ かつ a1y＜０ の場合，定量下限は x2 をとる
				if ((m_Coef[(int)Las.WL_CURVE.COEF_3RD] < 0) && (a1y < 0))
					ptXValue = x2;
			}
			else if (iRet == (int)Las.GET_REAL_SOLUTION.ONE_REAL_SOLUTION)
			{
				ptXValue = x1;
			}
			else
			{
				// No real root: the error is returned and ptXValue keeps its incoming value.
				result = (int)Las.LAS_ERROR.NO_REAL_SOLUTIONS;
			}
			return result;
		}
//<< overrided GetDetectionLimit ---------------------------------------------

		#region setter getter
		/// <summary>
		///	座標Y座標X変換で使用する解の選択フラグを作成
		/// </summary>
		/// <param name="wFlag">フラグの設定値</param>
		/// <returns></returns>
		public void SetSolutionFlag(UInt16 wFlag)
		{
			// Read on every tYtotX call; the constants above describe how each byte is
			// interpreted.
			m_wSolFlag = wFlag;
		}

		/// <summary>
		///	座標Y座標X変換で使用する解の選択フラグを返える
		/// </summary>
		/// <returns></returns>
		public UInt16 GetSolutionFlag()
		{
			return m_wSolFlag;
		}
		//濃度プロットを解析的に求める場合のために、検量線変換クラスに標準試料の濃度情報を持たせてやる
		//pStdConcは検量線Opのm_CTable.dActualConcに相当するもの
		public void SetStdConc(double[] pStdConc, UInt16 nStdPoint)
		{
			// Copies the first nStdPoint values into a new array, so later changes to the caller's
			// array have no effect. pStdConc must hold at least nStdPoint entries, or the copy
			// throws IndexOutOfRangeException.
			m_nStdPoint = nStdPoint;

			if (m_pStdConc != null) m_pStdConc = null;
			m_pStdConc = new double[m_nStdPoint];
			for(int i = 0; i < m_nStdPoint; i++) {
				m_pStdConc[i] = pStdConc[i];
			}
		}
		#endregion
		
	}
}
