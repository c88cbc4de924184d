/*
 * Inverts a fitted cubic calibration curve y = k3·x³ + k2·x² + k1·x + k0, turning a measured Y
 * into an X. CreateTransObject must run first, because it records the X/Y range of the data and
 * fits m_Coef with the inherited regression. tYtotX then picks a starting X by linear
 * interpolation and hands it to C3rdPolynomial through Get3rdOrderSolution. When the cubic has two
 * turning points, the start is chosen again on the monotonic piece that should hold the answer.
 * That choice comes either from a majority vote over standard concentrations (set through
 * SetStdConc and SetSolutionFlag) or from the poles that lie inside the data X range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.MassDataProc;


namespace Calvetix.LabSolutions.IO.MassDataProc {
    /// <summary>
    /// 3次同位体希釈法用変換クラス。
    /// </summary>
    internal class C3Without0 : CNormalPolyTrans {

        /// <summary>
        /// XからYを計算して、解の候補を計算する
        /// </summary>
        public const ushort SEC_MAJORITY = (0x1 << 3);  // 大多数決判断(３点以上のサンプル)

        /// <summary>
        /// 解の候補の判定のフラグ(上記の「SEC_MAJORITY」以外内部的なものですので使用不可)
        /// </summary>
        protected ushort m_wSolFlag;

        /// <summary>
        /// 標準液点数
        /// </summary>
        protected ushort m_nStdPoint;

        /// <summary>
        /// 標準液配列
        /// </summary>
        protected double[] m_pStdConc;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public C3Without0()
            : base() {
            // CreateTransObject asks for m_Order + 1 distinct X values, so four for this cubic.
            m_Order = 3;            // 次数
            m_Restriction = 4;      // 点数制限数

            // Zero keeps the SEC_MAJORITY vote in tYtotX switched off until SetSolutionFlag is
            // called.
            m_wSolFlag = 0;

            // There are no standard concentrations until SetStdConc runs; with zero points, every
            // vote count in tYtotX stays 0.
            m_nStdPoint = 0;
            m_pStdConc = null;
        }

        #region Transform変換
        /// <summary>
        /// Y→X変換処理を行います。
        /// </summary>
        /// <param name="tYValue">変換対象のY値。</param>
        /// <param name="ptXValue">変換結果のX値。</param>
        /// <returns>0、Y値の範囲が無い場合は-30、それ以外は解の算出処理の戻り値。</returns>
        public override int tYtotX(double tYValue, ref double ptXValue) {
            //--- ｙ＝ｋ３ＸＸＸ＋ｋ２ＸＸ＋ｋ１Ｘ＋ｋ０
            //--- Ｄｙ／Ｄｘ＝３ｋ３ＸＸ＋２ｋ２Ｘ＋ｋ１
            //--- （３ｋ３ｘ＋ｋ２＝０とすれば、短径の軸、つまり極値のｘ座標）
            //--- （判別式：Ｄ＝（２ｋ２）２－４（３ｋ３）（ｋ１）−＞＝0 の時のＸ値）
            //--- 独立変数YがもしX軸最大Y値と最小Y値の間にあるならば、それに相当するX値をもとめ
            //--- それより高い値ならばX軸最大Y値に対応するX値から、Solution値の候補を選択する。
            //--- 低い値ならばX軸最小Y値に対応するX軸からSolution値の候補を選択する。

            //Y値の範囲チェック
            if (Math.Abs(m_MaxtYValue - m_MintYValue) < double.Epsilon) {
                // A flat data Y range would make the fallback interpolation below divide by zero,
                // so the conversion is refused with -30. double.Epsilon is the smallest positive
                // double, so this test, and every similar one here, is true only when the two
                // values are exactly equal.
                return -30;
            }

            //根元を内挿で求める
            double transedData;
            // The first candidate comes from the straight line between the curve values at the
            // smallest and largest data X. Example: X range 0..10 with f(0) = 1 and f(10) = 21,
            // and Y = 11, gives (10 - 0)·(11 - 1)/(21 - 1) + 0 = 5.
            double tmpMintY = 0, tmpMaxtY = 0;
            transedData = 0;
            tXtotY(m_MintXValue, ref tmpMintY);
            tXtotY(m_MaxtXValue, ref tmpMaxtY);
            if (Math.Abs(tmpMaxtY - tmpMintY) >= double.Epsilon) {
                transedData = (m_MaxtXValue - m_MintXValue) * (tYValue - tmpMintY) / (tmpMaxtY - tmpMintY) + m_MintXValue;
            } else {
                // When the curve has the same value at both ends, the measured Y range of the data
                // is used as the slope denominator instead; it was checked above to be nonzero.
                transedData = (m_MaxtXValue - m_MintXValue) * (tYValue - tmpMintY) / (m_MaxtYValue - m_MintYValue) + m_MintXValue;
            }

            // This first answer stays the result whenever no better start can be found below, and
            // a nonzero solver code is returned at once.
            int result = Get3rdOrderSolution(transedData, tYValue, ref ptXValue);
            if (result != 0) {
                return result;
            }

            // 3次の係数が0の場合
            if (Math.Abs(m_Coef[3]) < double.Epsilon) {
                // With k3 = 0, GetPoles would divide by 6·k3, so the first answer stands.
                return result;
            }

            // 3次式の判定
            double x1 = 0;
            double x2 = 0;
            // Fewer than two poles means the cubic never turns back, so Y is crossed only once and
            // the first answer stands.
            int iExts = GetPoles(ref x1, ref x2);

            if (iExts <= 1) {
                return result;
            }


            // Counts how many of the two poles lie inside the data X range, for the fallback
            // method after the vote.
            int nCount = 0;

            // Only the low byte of the flag is compared, and it must equal SEC_MAJORITY exactly,
            // so any other bit set in that byte turns the vote off.
            if ((m_wSolFlag & 0xff) == SEC_MAJORITY) {
                int nA = 0;
                int nB = 0;
                int nC = 0;
                double dbVal = 0;
                double[] dbaFlg = new double[3];
                double dbMin, dbMax;

                // dbMin and dbMax are the two pole positions in ascending order; dbaFlg[0] and
                // dbaFlg[1] receive the curve values at them.
                dbMin = Math.Min(x1, x2);
                dbMax = Math.Max(x1, x2);

                tXtotY(dbMin, ref dbVal);
                dbaFlg[0] = dbVal;

                tXtotY(dbMax, ref dbVal);
                dbaFlg[1] = dbVal;

                // The vote applies only when Y lies strictly between the two turning values, where
                // the cubic can cross Y three times. On an equal value, or outside that band,
                // control falls through to the pole-count method below.
                if (((tYValue - dbaFlg[0]) > 0 && (tYValue - dbaFlg[1]) < 0) || ((tYValue - dbaFlg[0]) < 0 && (tYValue - dbaFlg[1]) > 0)) {
                    int i;
                    // Tallies each standard concentration by region: nA left of the first pole, nB
                    // between the poles, nC right of the second. A concentration exactly on a pole
                    // counts in both regions it touches. Example: poles at 2 and 6 with standards
                    // 1, 3, 4, 8 give nA = 1, nB = 2, nC = 1.
                    for (i = 0; i < m_nStdPoint; i++) {
                        if ((dbMin - m_pStdConc[i]) > 0) {
                            nA++;
                        } else if ((dbMin - m_pStdConc[i]) < 0) {
                            if (dbMax - m_pStdConc[i] > 0) {
                                nB++;
                            } else if ((dbMax - m_pStdConc[i]) < 0) {
                                nC++;
                            } else {
                                nB++;
                                nC++;
                            }
                        } else {
                            nA++;
                            nB++;
                        }
                    }

                    // The region that holds most standards decides the piece. For the left piece,
                    // the new start is interpolated between (dbMin, f(dbMin)) and (m_MintXValue,
                    // f(m_MintXValue)).
                    if (nC < nA && nB < nA) {
                        tXtotY(m_MintXValue, ref dbVal);
                        dbaFlg[2] = dbVal;

                        // 0で割るのを防ぐ
                        if (Math.Abs(dbaFlg[2] - dbaFlg[0]) < double.Epsilon) {
                            return result;
                        }

                        double dbTmp = (m_MintXValue - dbMin) * (tYValue - dbaFlg[0]) / (dbaFlg[2] - dbaFlg[0]) + dbMin;

                        result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                        return result;

                    } else if (nA < nB && nC < nB) {

                        // 0で割るのを防ぐ
                        if (Math.Abs(dbaFlg[1] - dbaFlg[0]) < double.Epsilon) {
                            return result;
                        }

                        // Middle piece: the start is interpolated on the straight line between the
                        // two poles.
                        double dbTmp = (dbMax - dbMin) * (tYValue - dbaFlg[0]) / (dbaFlg[1] - dbaFlg[0]) + dbMin;
                        result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                        return result;

                    } else if (nA < nC && nB < nC) {
                        // Right piece: the start is interpolated on the line from the second pole
                        // to the largest data X.
                        tXtotY(m_MaxtXValue, ref dbVal);
                        dbaFlg[2] = dbVal;

                        // 0で割るのを防ぐ
                        if (Math.Abs(dbaFlg[2] - dbaFlg[1]) < double.Epsilon) {
                            return result;
                        }

                        double dbTmp = (m_MaxtXValue - dbMax) * (tYValue - dbaFlg[1]) / (dbaFlg[2] - dbaFlg[1]) + dbMax;
                        result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                        return result;

                    } else if (nA == nB) {
                        // A tie between left and middle takes the left piece when the value at the
                        // first pole is above the value at the second, and the middle piece
                        // otherwise.
                        if ((dbaFlg[0] - dbaFlg[1]) > 0) {
                            tXtotY(m_MintXValue, ref dbVal);
                            dbaFlg[2] = dbVal;

                            // 0で割るのを防ぐ
                            if (Math.Abs(dbaFlg[2] - dbaFlg[0]) < double.Epsilon) {
                                return result;
                            }

                            double dbTmp = (m_MintXValue - dbMin) * (tYValue - dbaFlg[0]) / (dbaFlg[2] - dbaFlg[0]) + dbMin;
                            result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                            return result;

                        } else {

                            // 0で割るのを防ぐ
                            if (Math.Abs(dbaFlg[1] - dbaFlg[0]) < double.Epsilon) {
                                return result;
                            }

                            double dbTmp = (dbMax - dbMin) * (tYValue - dbaFlg[0]) / (dbaFlg[1] - dbaFlg[0]) + dbMin;
                            result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                            return result;

                        }
                    } else if (nB == nC) {
                        // A tie between middle and right uses the same comparison: the right piece
                        // when the first pole's value is higher, the middle piece otherwise.
                        if ((dbaFlg[0] - dbaFlg[1]) > 0) {
                            tXtotY(m_MaxtXValue, ref dbVal);
                            dbaFlg[2] = dbVal;

                            // 0で割るのを防ぐ
                            if (Math.Abs(dbaFlg[2] - dbaFlg[1]) < double.Epsilon) {
                                return result;
                            }

                            double dbTmp = (m_MaxtXValue - dbMax) * (tYValue - dbaFlg[1]) / (dbaFlg[2] - dbaFlg[1]) + dbMax;
                            result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                            return result;

                        } else {

                            // 0で割るのを防ぐ
                            if (Math.Abs(dbaFlg[1] - dbaFlg[0]) < double.Epsilon) {
                                return result;
                            }

                            double dbTmp = (dbMax - dbMin) * (tYValue - dbaFlg[0]) / (dbaFlg[1] - dbaFlg[0]) + dbMin;
                            result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                            return result;

                        }
                    } else if (nA == nC) {
                        // A tie between left and right goes to the left piece. Among three counts,
                        // either one is strictly largest or two are equal, so the vote always ends
                        // in one of these returns.
                        tXtotY(m_MintXValue, ref dbVal);
                        dbaFlg[2] = dbVal;

                        // 0で割るのを防ぐ
                        if (Math.Abs(dbaFlg[2] - dbaFlg[0]) < double.Epsilon) {
                            return result;
                        }

                        double dbTmp = (m_MintXValue - dbMin) * (tYValue - dbaFlg[0]) / (dbaFlg[2] - dbaFlg[0]) + dbMin;
                        result = Get3rdOrderSolution(dbTmp, tYValue, ref ptXValue);
                        return result;

                    }

                }

            }


            //範囲外ならそのままの答えを返す
            if (x1 >= m_MintXValue && x1 <= m_MaxtXValue) {
                nCount++;
            }
            if (x2 >= m_MintXValue && x2 <= m_MaxtXValue) {
                nCount++;
            }

            // With no turning point inside the range, the curve is monotonic there and the first
            // answer is kept.
            if (nCount == 0) {
                return result;
            } else if (nCount == 1) {
                // 3点の情報取得
                double tmpY = 0;
                double[] x = new double[3];
                double[] y = new double[3];

                // With one pole inside, the range splits into two monotonic pieces, described by
                // three points (min X, the pole, max X) and their curve values.
                x[0] = m_MintXValue;
                tXtotY(m_MintXValue, ref tmpY);
                y[0] = tmpY;

                x[2] = m_MaxtXValue;
                tXtotY(m_MaxtXValue, ref tmpY);
                y[2] = tmpY;

                if (x1 >= m_MintXValue && x1 <= m_MaxtXValue) {
                    tXtotY(x1, ref tmpY);
                    x[1] = x1;
                    y[1] = tmpY;
                } else {
                    tXtotY(x2, ref tmpY);
                    x[1] = x2;
                    y[1] = tmpY;
                }
                int i = FindGoodIndex(3, tYValue, y);
                if (i == -1) {
                    return result;
                }
                // 0で割るのを防ぐ
                if (Math.Abs(y[i + 1] - y[i]) < double.Epsilon) {
                    return result;
                }
                // Example: x = {0, 2, 10}, y = {1, 5, 3} and Y = 4 give i = 0, so the start is (2
                // - 0)·(4 - 1)/(5 - 1) + 0 = 1.5.
                double tmpdX = (x[i + 1] - x[i]) * (tYValue - y[i]) / (y[i + 1] - y[i]) + x[i];

                result = Get3rdOrderSolution(tmpdX, tYValue, ref ptXValue);
                return result;
            } else if (nCount == 2) {

                double tmpY = 0;
                // With both poles inside there are three monotonic pieces, so four points are
                // built in ascending X order.
                double[] x = new double[4];
                double[] y = new double[4];

                x[0] = m_MintXValue;
                tXtotY(m_MintXValue, ref tmpY);
                y[0] = tmpY;

                x[3] = m_MaxtXValue;
                tXtotY(m_MaxtXValue, ref tmpY);
                y[3] = tmpY;

                double dMin = Math.Min(x1, x2);
                double dMax = Math.Max(x1, x2);

                tXtotY(dMin, ref tmpY);
                x[1] = dMin;
                y[1] = tmpY;

                tXtotY(dMax, ref tmpY);
                x[2] = dMax;
                y[2] = tmpY;

                // 交点のある区間を探す
                int i = FindGoodIndex(4, tYValue, y);
                if (i == -1) {
                    return result;
                }
                // 0で割るのを防ぐ
                if (Math.Abs(y[i + 1] - y[i]) < double.Epsilon) {
                    return result;
                }
                double tmpdX = (x[i + 1] - x[i]) * (tYValue - y[i]) / (y[i + 1] - y[i]) + x[i];

                result = Get3rdOrderSolution(tmpdX, tYValue, ref ptXValue);
                return result;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// 基点作製処理を行います。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        /// <returns> 0正常、-11データ数不足、-12次数不正、-24メモリ不足</returns>
        public override int CreateTransObject(List<CDataPair> pTransedList) {
            //ワーキングカーブが1度も計算できていないとき
            //ワーキングカーブの計算結果が不正になったとき
            //用に念のため
            m_WorkingCurveValid = false;
            // Both flags are cleared before any check. A curve rejected for too few points, or a
            // failed regression, therefore stays marked invalid, and GetPolyCoefs then returns
            // zeros.
            m_CoefValid = false;

            // Repeated X values count once, so X = 1, 1, 2, 3 gives 3 and returns -11.
            if (GetNoOfDifXValues(pTransedList) < m_Order + 1) {
                return -11;   //ポイント数が不十分
            }

            // max,min情報更新
            SetMinMaxInfo(pTransedList);

            // 回帰計算
            int iRtnCode = ExecuteRegression(pTransedList);


            // SetMinMaxInfo has already updated the ranges even if the regression fails; only a
            // return code of 0 marks the coefficients valid.
            if (iRtnCode == 0) {
                m_WorkingCurveValid = true;
                m_CoefValid = true;
            } else {
                return iRtnCode;
            }
            return 0;
        }

        /// <summary>
        /// 検出限界値を取得します。
        /// </summary>
        /// <param name="kSigma">kσ</param>
        /// <param name="ptXValue">検出限界値、情報取得不可なら -1.0e10。</param>
        /// <returns>Y→X変換処理の戻り値。</returns>
        public override int GetDetectionLimit(double kSigma, ref double ptXValue) {

            // This is the slope of the curve at X = 1 (3a + 2b + c), as in C2Without0. Its sign
            // is used as the direction of the curve.
            double kiko2 = 3.0 * m_Coef[3] + 2.0 * m_Coef[2] + m_Coef[1];

            //傾きの正負でkσを加減する
            double tmp_y = 0;
            // A slope of exactly 0 counts as rising. Example: k0 = 100, kSigma = 30 and a rising
            // curve give Y = 130, which tYtotX then turns into the limit X.
            if (kiko2 >= 0) {
                tmp_y = m_Coef[0] + kSigma;
            } else {
                tmp_y = m_Coef[0] - kSigma;
            }

            //X値計算
            return tYtotX(tmp_y, ref ptXValue);
        }

        /// <summary>
        /// 解の候補の条件を設定
        /// </summary>
        /// <param name="wFlag">解の候補条件(SEC_MAJORITYのみ使用可)</param>
        public void SetSolutionFlag(ushort wFlag) {
            // Takes effect on the next tYtotX call; the value is stored without any check.
            m_wSolFlag = wFlag;
        }

        /// <summary>
        /// 解の候補の条件を取得
        /// </summary>
        /// <returns>解の候補条件</returns>
        public ushort GetSolutionFlag() {
            return m_wSolFlag;
        }

        /// <summary>
        /// 標準液点数および標準液配列の設定
        /// </summary>
        /// <param name="pStdConc">標準液配列</param>
        /// <param name="nStdPoint">標準液点数</param>
        public void SetStdConc(double[] pStdConc, ushort nStdPoint) {
            // Copies the first nStdPoint entries into a new array, so later changes to the
            // caller's array do not reach the vote. pStdConc must hold at least nStdPoint values.
            m_nStdPoint = nStdPoint;

            if (m_pStdConc != null) {
                m_pStdConc = null;
            }

            // 標準液配列の動的制成
            m_pStdConc = new double[m_nStdPoint];
            for (int i = 0; i < m_nStdPoint; i++) {
                m_pStdConc[i] = pStdConc[i];
            }
        }

        /// <summary>
        /// Y値を基にしてX値を取得します。
        /// </summary>
        /// <param name="dbFirstCandidate">1st解候補</param>
        /// <param name="tYValue">変換対象のY値。</param>
        /// <param name="ptXValue">変換結果のX値。</param>
        /// <returns>0、HM_REGERR_NOTINIT、SYSTEMERR_DENOMINATOR、SYSTEMERR_OUTOFMEMORY、NOSOLUTION_0DIVIDE、NOSOLUTION_SQRTMINUS、NOSOLUTION_NOPOLE、NOSOLUTION_NOINTERSECT、SYSTEMERR_RESERVED。</returns>
        protected virtual int Get3rdOrderSolution(double dbFirstCandidate, double tYValue, ref double ptXValue) {
            int nRet;
            // Coefficients are passed highest power first. The first candidate is set before
            // GetRealSolution so the solver works from the chosen start, and its return code is
            // passed on unchanged.
            C3rdPolynomial p3 = new C3rdPolynomial(m_Coef[3], m_Coef[2], m_Coef[1], m_Coef[0]);
            if (p3 != null) {
                p3.SetFirstCandidate(dbFirstCandidate);
                nRet = p3.GetRealSolution(tYValue, ref ptXValue);
            } else {
                nRet = -24;  //メモリ不足
            }
            return nRet;
        }

        /// <summary>
        /// 3次式の極値取得処理を行います。
        /// </summary>
        /// <param name="pPole1">極値1。</param>
        /// <param name="pPole2">極値2。</param>
        /// <returns>取得した極値の数。</returns>
        protected int GetPoles(ref double pPole1, ref double pPole2) {
            //-----------------

            int nbPole;

            // The poles are the roots of the derivative 3·k3·x² + 2·k2·x + k1, and d is its
            // discriminant. Example: y = x³ - 3x gives d = 0 - 12·1·(-3) = 36, so the poles are (0
            // + 6)/6 = 1 and (0 - 6)/6 = -1. Callers must make sure k3 is nonzero.
            double d = 4 * m_Coef[2] * m_Coef[2] - 12 * m_Coef[3] * m_Coef[1];
            if (d > 0) {
                pPole1 = (-2 * m_Coef[2] + Math.Sqrt(d)) / (6 * m_Coef[3]);
                pPole2 = (-2 * m_Coef[2] - Math.Sqrt(d)) / (6 * m_Coef[3]);
                nbPole = 2;
            } else if (Math.Abs(d) < double.Epsilon) {
                // Only an exactly zero discriminant gives this single double root.
                pPole1 = pPole2 = -m_Coef[2] / (3 * m_Coef[3]);
                nbPole = 1;
            } else {
                // With no real root, both outputs are set to 0, and the count 0 tells callers to
                // ignore them.
                pPole1 = pPole2 = 0;
                nbPole = 0;
            }

            return nbPole;
        }

        /// <summary>
        /// 交点探知処理を行います。
        /// </summary>
        /// <param name="nDataNo">Y値の数。</param>
        /// <param name="tYValue">独立値。</param>
        /// <param name="pYValues">基点。</param>
        /// <returns>交点のある区間の先頭インデックス、見つからなければ-1。</returns>
        protected int FindGoodIndex(int nDataNo, double tYValue, double[] pYValues) {
            int kouten = -1;

            // Scans adjacent pairs in order and returns the first whose Y span, ends included,
            // contains tYValue; nDataNo points give nDataNo - 1 spans. Example: y = {0, 5, 2, 8}
            // with tYValue = 3 returns 0, even though span 1 (5 to 2) also holds 3.
            for (int i = 0; i < nDataNo - 1; i++) {
                // 上限下限を区別
                double wkmax = Math.Max(pYValues[i], pYValues[i + 1]);
                double wkmin = Math.Min(pYValues[i], pYValues[i + 1]);
                if (tYValue >= wkmin && tYValue <= wkmax) {
                    kouten = i;
                    break;
                }
            }
            return kouten;
        }
    }
}
