/*
 * Fits the same cubic curve as C3Without0 but forces it through the origin. CreateTransObject
 * accepts three distinct nonzero X values and fits with ExecuteRegressionWith0, so m_Coef[0] ends
 * as 0. Y→X conversion, the detection limit and pole handling are inherited unchanged.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    /// <summary>
    /// 3次同位体希釈法用変換クラス。
    /// </summary>
    internal class C3With0 : C3Without0 {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public C3With0()
            : base() {
            // Runs after the base constructor and replaces its limit of 4; m_Order stays 3.
            m_Restriction = 3;
        }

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
            m_CoefValid = false;

            // Zero X values are not counted here. X = 0, 1, 1, 2, 4 leaves {1, 2, 4}, which is
            // exactly enough for m_Order = 3.
            if (GetNoOfNonZeroDifXValues(pTransedList) < m_Order) {
                return -11;  // ポイント数（0除く）不足
            }

            // max,min情報更新
            SetMinMaxInfo(pTransedList);

            // 回帰計算
            int iRtnCode = ExecuteRegressionWith0(pTransedList);

            if (iRtnCode == 0) {
                m_WorkingCurveValid = true;
                m_CoefValid = true;
            } else {
                return iRtnCode;
            }

            return 0;
        }
    }
}
