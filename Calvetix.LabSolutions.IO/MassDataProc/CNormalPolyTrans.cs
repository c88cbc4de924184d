/*
 * Adds cubic evaluation, and the data unpacking the fits need, on top of CPolyTrans; the detection
 * limit is left to subclasses. Each ExecuteRegression variant copies the (X, Y, weight) triples
 * out of the list into three parallel arrays of equal length. It then calls the plain or the
 * through-origin least-squares fit and returns that fit's code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;

using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    /// <summary>
    /// 3次同位体希釈法用変換クラス。
    /// </summary>
    internal abstract class CNormalPolyTrans : CPolyTrans {
        /// <summary>
        /// 検出限界値を取得します。
        /// </summary>
        /// <param name="kSigma">kσ</param>
        /// <param name="ptXValue">検出限界値。</param>
        /// <returns>成功時は0。</returns>
        public abstract int GetDetectionLimit(double kSigma, ref double ptXValue);

        public CNormalPolyTrans() : base() {
        }

        #region Transform変換
        /// <summary>
        /// X→Y変換処理を行います。
        /// </summary>
        /// <param name="tXValue">変換対象のX値。</param>
        /// <param name="ptYValue">変換結果のY値。</param>
        /// <returns>0</returns>
        public override int tXtotY(double tXValue, ref double ptYValue) {
            //-----------------
            // 3次式で計算する
            ptYValue = m_Coef[3] * Math.Pow(tXValue, 3) + m_Coef[2] * Math.Pow(tXValue, 2) + m_Coef[1] * tXValue + m_Coef[0];
            // Always returns 0. m_Coef[i] is the coefficient of X to the power i, and lower-order
            // fits carry zeros in the upper slots. Example: m_Coef = {1, 2, 0, 0} and X = 3 give Y
            // = 7.
            return 0;
        }
        #endregion

        /// <summary>
        /// 回帰計算を行います。
        /// </summary>
        /// <param name="pTransedList">回帰計算用入力データリスト</param>
        /// <returns>成功時は0。</returns>
        protected override int ExecuteRegression(List<CDataPair> pTransedList) {
            double[] pX;
            double[] pY;
            double[] pW;

            // Arrays are sized to the list count, and Regression reads exactly that many entries,
            // so an empty list ends in its point-count error -11.
            pX = new double[pTransedList.Count];
            pY = new double[pTransedList.Count];
            pW = new double[pTransedList.Count];
            if ((pX != null) && (pY != null) && (pW != null)) {
                for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                    double tXValue = 0;
                    double tYValue = 0;
                    double tWei = 0;

                    // テーブルデータ取得
                    pTransedList[nDataNo].GetDataInfo(ref tXValue, ref tYValue, ref tWei);
                    pX[nDataNo] = tXValue;
                    pY[nDataNo] = tYValue;
                    pW[nDataNo] = tWei;
                }
                //-----------------

                //回帰計算実行
                return Regression(pTransedList.Count, pX, pY, pW);
            } else {
                return -24;   //メモリ不足
            }
        }

        /// <summary>
        /// 原点を通る回帰計算を行います。
        /// </summary>
        /// <param name="pTransedList">回帰計算用入力データリスト</param>
        /// <returns>成功時は0。</returns>
        protected override int ExecuteRegressionWith0(List<CDataPair> pTransedList) {
            double[] pX;
            double[] pY;
            double[] pW;

            // Same unpacking as ExecuteRegression. Only the fit called differs, and that fit holds
            // the constant term at 0.
            pX = new double[pTransedList.Count];
            pY = new double[pTransedList.Count];
            pW = new double[pTransedList.Count];
            if ((pX != null) && (pY != null) && (pW != null)) {
                for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                    double tXValue = 0;
                    double tYValue = 0;
                    double tWei = 0;

                    // テーブルデータ取得
                    pTransedList[nDataNo].GetDataInfo(ref tXValue, ref tYValue, ref tWei);
                    pX[nDataNo] = tXValue;
                    pY[nDataNo] = tYValue;
                    pW[nDataNo] = tWei;
                }
                //-----------------

                //原点を通る回帰計算実行
                return RegressionWith0(pTransedList.Count, pX, pY, pW);
            } else {
                return -24;   //メモリ不足
            }
        }
    }
}
