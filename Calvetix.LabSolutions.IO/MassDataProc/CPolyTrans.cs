/*
 * Holds the state shared by the polynomial calibration transforms: four coefficients indexed by
 * power of X, the data X/Y ranges and the inverse normal matrix. It also provides weighted
 * least-squares fits of order 1 to 3, with or without a constant term. Subclasses call
 * SetMinMaxInfo and one of the regression methods from CreateTransObject, then read m_Coef; the
 * distinct-value counters back their point checks. Both fits build a 4×9 matrix laid out as
 * [normal equations | right side | identity] and reduce it by Gauss-Jordan elimination. One pass
 * thus leaves the coefficients in column 4 and the inverse matrix in columns 5 to 8.
 */
using System;
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;


namespace Calvetix.LabSolutions.IO.MassDataProc {
    /// <summary>
    /// 3次同位体希釈法用変換クラス。
    /// </summary>
    internal abstract class CPolyTrans : CBaseTrans {
        /// <summary>
        /// 検量線計算可否フラグ。
        /// </summary>
        public bool m_CoefValid;

        /// <summary>
        /// 回帰係数。
        /// </summary>
        public double[] m_Coef = new double[4];
        
        /// <summary>
        /// 相関行列。
        /// </summary>
        public double[,] m_Correlations = new double[4, 4];

        /// <summary>
        /// 点数制限数。
        /// </summary>
        public int m_Restriction;

        /// <summary>
        /// 最大X値。
        /// </summary>
        protected double m_MaxtXValue;

        /// <summary>
        /// 最小X値。
        /// </summary>
        protected double m_MintXValue;

        /// <summary>
        /// 最大Y値。
        /// </summary>
        protected double m_MaxtYValue;

        /// <summary>     
        /// 最小Y値。
        /// </summary>
        protected double m_MintYValue;

        /// <summary>
        /// 次数。
        /// </summary>
        public int m_Order;

        /// <summary>
        /// 基点作製処理を行います。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        /// <returns>成功時は0。</returns>
        public abstract int CreateTransObject(List<CDataPair> pTransedList);

        /// <summary>
        /// 回帰計算を行います。
        /// </summary>
        /// <param name="pTransedList">回帰計算用入力データリスト</param>
        /// <returns>成功時は0。</returns>
        protected abstract int ExecuteRegression(List<CDataPair> pTransedList);

        /// <summary>
        /// 原点を通る回帰計算を行います。
        /// </summary>
        /// <param name="pTransedList">回帰計算用入力データリスト</param>
        /// <returns>成功時は0。</returns>
        protected abstract int ExecuteRegressionWith0(List<CDataPair> pTransedList);

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public CPolyTrans() {
            // Starts with no valid fit, all-zero coefficients and matrix, and order 1. Subclass
            // constructors set m_Order and m_Restriction after this runs.
            m_CoefValid = false;

            int i;
            for (i = 0; i < 4; i++) {
                m_Coef[i] = 0;
            }

            for (i = 0; i < 4; i++) {
                for (int j = 0; j < 4; j++) {
                    m_Correlations[i, j] = 0;
                }
            }

            m_MaxtXValue = 0;
            m_MintXValue = 0;
            m_MaxtYValue = 0;
            m_MintYValue = 0;

            m_Order = 1;
            m_Restriction = 0;
        }

        /// <summary>
        /// 回帰係数を取得します。
        /// </summary>
        /// <param name="k3">3次</param>
        /// <param name="k2">2次</param>
        /// <param name="k1">1次</param>
        /// <param name="k0">0次</param>
        /// <returns>成功した場合、true。</returns>
        public virtual bool GetPolyCoefs(ref double k3, ref double k2, ref double k1, ref double k0) {
            // Coefficients are handed out only after a successful fit. Otherwise all four outputs
            // are zeroed and false is returned, so an invalid fit yields zeros rather than the
            // last computed values.
            if (m_CoefValid) {
                k3 = m_Coef[3];
                k2 = m_Coef[2];
                k1 = m_Coef[1];
                k0 = m_Coef[0];

                return true;
            } else {
                k3 = 0;
                k2 = 0;
                k1 = 0;
                k0 = 0;

                return false;
            }
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <returns> 1</returns>
        public override int Create() {
            // Returns the constant 1 and changes no state.
            return 1;
        }

        /// <summary>
        /// メンバ変数の初期化処理を行います。
        /// </summary>
        public override void InitNonPersistentParameters() {
            // 基底クラスメソッド呼出
            base.InitNonPersistentParameters();

            // 3次同位体希釈法用変換メンバー管理変数の初期化
            m_CoefValid = false;
            // Resets validity, coefficients and X/Y ranges after the base reset; m_Order,
            // m_Restriction and m_Correlations keep their values.
            for (int i = 0; i < 4; i++) {
                m_Coef[i] = 0;
            }

            m_MaxtXValue = 0;
            m_MintXValue = 0;
            m_MaxtYValue = 0;
            m_MintYValue = 0;
        }

        /// <summary>
        /// ポイント数を取得
        /// </summary>
        /// <returns>0:ポイント数制限無し、0以上:ポイント制限数</returns>
        public int GetRestriction() {
            // Returns the count set by the subclass constructor: 4 for C3Without0 and 3 for
            // C3With0.
            return m_Restriction;
        }

        /// <summary>
        /// 相関行列を取得
        /// </summary>
        /// <returns>double[4,4]</returns>
        public double[,] GetInverseMatrix() {
            // Returns the live array rather than a copy, so writes by a caller change
            // m_Correlations until the next successful fit rebuilds it.
            return m_Correlations;
        }

        /// <summary>
        /// 回帰計算を実行する
        /// </summary>
        /// <param name="NoOfData"></param>
        /// <param name="pXAry"></param>
        /// <param name="pYAry"></param>
        /// <param name="pWAry"></param>
        /// <returns>正常終了:0 異常終了:-11、-12</returns>
        protected int Regression(int NoOfData, double[] pXAry, double[] pYAry, double[] pWAry) {
            double[,] BoxArray;
            int basispoint;
            int n;
            int nn;
            double kokan;
            int i;
            int j;

            // 次数チェック
            switch (m_Order) {
                // The minimum point count is m_Order + 1, the number of unknowns: two, three or
                // four points. Duplicate X values are not detected here, which is why callers
                // count distinct X first. Any order outside 1 to 3 returns -12 before anything is
                // written.
                case 1:
                    if (NoOfData < 2) {
                        return -11;
                    }
                    break;

                case 2:
                    if (NoOfData < 3) {
                        return -11;
                    }
                    break;

                case 3:
                    if (NoOfData < 4) {
                        return -11;
                    }
                    break;

                default:
                    return -12;
            }

            #region 正規方程式作成
            // ３次以上は、下記要領で項数を増やす。
            // 項数増加数は[3 - 次数]
            BoxArray = new double[4, 9];

            for (i = 0; i < 4; i++) {
                for (j = 0; j < 9; j++) {
                    BoxArray[i, j] = 0;
                }
            }

            // Rows and columns 0 to 3 take the weighted power sums Σw·x^(r+c), and column 4 takes
            // Σw·y·x^r. All four rows are filled for every order, but elimination uses only the
            // first m_Order + 1. A zero weight drops a point from the fit, while repeated points
            // add up.
            for (n = 0; n < NoOfData; n++) {
                BoxArray[0, 0] += pWAry[n];                                             //Σx^0y^0
                BoxArray[0, 1] += pWAry[n] * pXAry[n];                                  //Σx^1y^0
                BoxArray[0, 2] += pWAry[n] * Math.Pow(pXAry[n], 2);                     //Σx^2y^0
                BoxArray[0, 3] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[0, 4] += pWAry[n] * pYAry[n];                                  //Σx^0y^1

                BoxArray[1, 0] += pWAry[n] * pXAry[n];                                  //Σx^1y^0
                BoxArray[1, 1] += pWAry[n] * Math.Pow(pXAry[n], 2);                     //Σx^2y^0
                BoxArray[1, 2] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[1, 3] += pWAry[n] * Math.Pow(pXAry[n], 4);                     //Σx^4y^0
                BoxArray[1, 4] += pWAry[n] * pYAry[n] * pXAry[n];                       //Σx^1y^1

                BoxArray[2, 0] += pWAry[n] * Math.Pow(pXAry[n], 2);                     //Σx^2y^0
                BoxArray[2, 1] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[2, 2] += pWAry[n] * Math.Pow(pXAry[n], 4);                     //Σx^4y^0
                BoxArray[2, 3] += pWAry[n] * Math.Pow(pXAry[n], 5);                     //Σx^5y^0
                BoxArray[2, 4] += pWAry[n] * pYAry[n] * Math.Pow(pXAry[n], 2);          //Σx^2y^1

                BoxArray[3, 0] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[3, 1] += pWAry[n] * Math.Pow(pXAry[n], 4);                     //Σx^4y^0
                BoxArray[3, 2] += pWAry[n] * Math.Pow(pXAry[n], 5);                     //Σx^5y^0
                BoxArray[3, 3] += pWAry[n] * Math.Pow(pXAry[n], 6);                     //Σx^6y^0
                BoxArray[3, 4] += pWAry[n] * pYAry[n] * Math.Pow(pXAry[n], 3);          //Σx^3y^1
            }
            #endregion
            //-----------------

            #region 対角行列作成
            BoxArray[0, 8] = BoxArray[0, 7] = BoxArray[0, 6] = 0;
            // Columns 5 to 8 start as the identity. Every row operation below is applied to them
            // too, so over the eliminated block they end as the inverse of the normal matrix.
            BoxArray[0, 5] = 1;
            BoxArray[1, 8] = BoxArray[1, 7] = BoxArray[1, 5] = 0;
            BoxArray[1, 6] = 1;
            BoxArray[2, 8] = BoxArray[2, 6] = BoxArray[2, 5] = 0;
            BoxArray[2, 7] = 1;
            BoxArray[3, 7] = BoxArray[3, 6] = BoxArray[3, 5] = 0;
            BoxArray[3, 8] = 1;
            #endregion
            //-----------------

            #region 掃き出し法
            // 使わない次数の要素以降はボツにしてしまおう（苦笑）
            for (basispoint = 0; basispoint < m_Order + 1; basispoint++) {
                // 改善：対角成分が０ならば、その列が初めて０で無い値を"持つ"行を探して行列全体を入替え
                if (Math.Abs(BoxArray[basispoint, basispoint]) < Double.Epsilon) {
                    // 基準点を基底変数無しとする
                    for (nn = basispoint + 1; nn < m_Order + 1; nn++) {
                        // A zero pivot would be the divisor in both the ratio and the
                        // normalisation below, so lower rows with a nonzero entry in this column
                        // are swapped in across all nine columns. If no such row exists, the pivot
                        // stays zero and the double divisions yield infinities or NaN rather than
                        // an error code.
                        if (Math.Abs(BoxArray[nn, basispoint]) >= Double.Epsilon) {
                            for (j = 0; j < 9; j++) {
                                Tool.Swap<double>(ref BoxArray[basispoint, j], ref BoxArray[nn, j]);
                            }
                        }
                    }
                }

                for (i = 0; i < m_Order + 1; i++) {
                    // Each other row is cleared with the ratio of its entry to the pivot, which is
                    // correct whether or not the pivot row is normalised yet. Rows above the pivot
                    // are handled before it is divided, rows below after.
                    if (i != basispoint) {
                        // 対角成分が0の行が選ばれる様であれば
                        // この方法は使えない
                        // 通常解法の場合はそれが許されないが
                        // 今回は対角成分を一つとして残さない考え
                        kokan = BoxArray[i, basispoint] / BoxArray[basispoint, basispoint];
                        // この計算により、不正な値が溜まる
                        for (j = 0; j < 9; j++) {
                            BoxArray[i, j] -= BoxArray[basispoint, j] * kokan;
                            // 非常に小（１LSB未満）な値に丸め、他の係数の計算に影響させない
                            if (Math.Abs(BoxArray[i, j]) < Double.Epsilon) {
                                BoxArray[i, j] = 0;
                            }
                        }
                    }

                    if (i == basispoint) {
                        // 基準行を対角成分で正規化
                        kokan = BoxArray[basispoint, basispoint];
                        for (j = 0; j < 9; j++) {
                            BoxArray[i, j] = BoxArray[i, j] / kokan;
                        }
                    }
                }
            }
            #endregion
            //-----------------

            #region 結果設定
            // 使用しない次数相当の係数を殺しておく
            switch (m_Order) {
                // Example: unit weights, order 1 and points (0, 1), (1, 3) give the system [2 1; 1
                // 1]·[k0; k1] = [4; 3], which reduces to k0 = 1 and k1 = 2, the line y = 1 + 2x.
                // Coefficients above the order are set to 0 so tXtotY can always evaluate the full
                // cubic.
                case 1:
                    m_Coef[3] = 0;
                    m_Coef[2] = 0;
                    // m_Coef[1]の値自体が係数となる
                    m_Coef[1] = BoxArray[1, 4];
                    m_Coef[0] = BoxArray[0, 4];
                    break;

                case 2:
                    m_Coef[3] = 0;
                    // m_Coef[2]の値自体が係数となる
                    m_Coef[2] = BoxArray[2, 4];
                    m_Coef[1] = BoxArray[1, 4];
                    m_Coef[0] = BoxArray[0, 4];
                    break;

                case 3:
                    // m_Coef[3]の値自体が係数となる
                    m_Coef[3] = BoxArray[3, 4];
                    m_Coef[2] = BoxArray[2, 4];
                    m_Coef[1] = BoxArray[1, 4];
                    m_Coef[0] = BoxArray[0, 4];
                    break;
            }

            for (i = 0; i < 4; i++) {
                // Only indices below m_Order are checked. The test matches an exact zero only, so
                // it turns a negative zero into 0.
                if ((i < m_Order) && (Math.Abs(m_Coef[i]) < Double.Epsilon)) {
                    m_Coef[i] = 0;
                }
            }

            // Entries outside the fitted (m_Order + 1) block are left at 0.
            for (i = 0; i < 4; i++) {
                for (j = 0; j < 4; j++) {
                    m_Correlations[i, j] = 0;
                }
            }

            for (i = 0; i < m_Order + 1; i++) {
                for (j = 0; j < m_Order + 1; j++) {
                    // j + 5 moves from matrix column j to the matching column of the reduced
                    // identity block.
                    m_Correlations[i, j] = BoxArray[i, j + 5];
                    if (Math.Abs(m_Correlations[i, j]) < Double.Epsilon) {
                        m_Correlations[i, j] = 0;
                    }
                }
            }
            #endregion

            // Returns 0 whenever the order and the point count pass.
            return 0;
        }

        /// <summary>
        /// 回帰計算を実行する
        /// </summary>
        /// <param name="NoOfData"></param>
        /// <param name="pXAry"></param>
        /// <param name="pYAry"></param>
        /// <param name="pWAry"></param>
        /// <returns>正常終了:0 異常終了:-11、-12</returns>
        protected int RegressionWith0(int NoOfData, double[] pXAry, double[] pYAry, double[] pWAry) {
            double[,] BoxArray;
            int basispoint;
            int n;
            int nn;
            double kokan;
            int i;
            int j;

            // 次数チェック
            switch (m_Order) {
                // Without the constant term, one point fewer is needed: m_Order points, so 1, 2 or
                // 3.
                case 1:
                    if (NoOfData < 1) {
                        return -11;
                    }
                    break;

                case 2:
                    if (NoOfData < 2) {
                        return -11;
                    }
                    break;

                case 3:
                    if (NoOfData < 3) {
                        return -11;
                    }
                    break;

                default:
                    return -12;
            }

            #region 正規方程式作成
            // ３次以上は、下記要領で項数を増やす。
            // 項数増加数は[3 - 次数]
            BoxArray = new double[4, 9];

            for (i = 0; i < 4; i++) {
                for (j = 0; j < 9; j++) {
                    BoxArray[i, j] = 0;
                }
            }

            // The sums are built exactly as in Regression, including row and column 0. The
            // constant term is left out later, by starting elimination at index 1.
            for (n = 0; n < NoOfData; n++) {
                BoxArray[0, 0] += pWAry[n];                                             //Σx^0y^0
                BoxArray[0, 1] += pWAry[n] * pXAry[n];                                  //Σx^1y^0
                BoxArray[0, 2] += pWAry[n] * Math.Pow(pXAry[n], 2);                     //Σx^2y^0
                BoxArray[0, 3] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[0, 4] += pWAry[n] * pYAry[n];                                  //Σx^0y^1

                BoxArray[1, 0] += pWAry[n] * pXAry[n];                                  //Σx^1y^0
                BoxArray[1, 1] += pWAry[n] * Math.Pow(pXAry[n], 2);                     //Σx^2y^0
                BoxArray[1, 2] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[1, 3] += pWAry[n] * Math.Pow(pXAry[n], 4);                     //Σx^4y^0
                BoxArray[1, 4] += pWAry[n] * pYAry[n] * pXAry[n];                       //Σx^1y^1

                BoxArray[2, 0] += pWAry[n] * Math.Pow(pXAry[n], 2);                     //Σx^2y^0
                BoxArray[2, 1] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[2, 2] += pWAry[n] * Math.Pow(pXAry[n], 4);                     //Σx^4y^0
                BoxArray[2, 3] += pWAry[n] * Math.Pow(pXAry[n], 5);                     //Σx^5y^0
                BoxArray[2, 4] += pWAry[n] * pYAry[n] * Math.Pow(pXAry[n], 2);          //Σx^2y^1

                BoxArray[3, 0] += pWAry[n] * Math.Pow(pXAry[n], 3);                     //Σx^3y^0
                BoxArray[3, 1] += pWAry[n] * Math.Pow(pXAry[n], 4);                     //Σx^4y^0
                BoxArray[3, 2] += pWAry[n] * Math.Pow(pXAry[n], 5);                     //Σx^5y^0
                BoxArray[3, 3] += pWAry[n] * Math.Pow(pXAry[n], 6);                     //Σx^6y^0
                BoxArray[3, 4] += pWAry[n] * pYAry[n] * Math.Pow(pXAry[n], 3);          //Σx^3y^1
            }
            #endregion
            //-----------------

            #region 対角行列作成
            BoxArray[0, 8] = BoxArray[0, 7] = BoxArray[0, 6] = 0;
            BoxArray[0, 5] = 1;
            BoxArray[1, 8] = BoxArray[1, 7] = BoxArray[1, 5] = 0;
            BoxArray[1, 6] = 1;
            BoxArray[2, 8] = BoxArray[2, 6] = BoxArray[2, 5] = 0;
            BoxArray[2, 7] = 1;
            BoxArray[3, 7] = BoxArray[3, 6] = BoxArray[3, 5] = 0;
            BoxArray[3, 8] = 1;
            #endregion
            //-----------------

            #region 掃き出し法
            // 使わない次数の要素以降はボツにしてしまおう（苦笑）
            for (basispoint = 1; basispoint < m_Order + 1; basispoint++) {
                // 改善：対角成分が０ならば、その列が初めて０で無い値を"持つ"行を探して行列全体を入替え
                if (Math.Abs(BoxArray[basispoint, basispoint]) < Double.Epsilon) {
                    // 基準点を基底変数無しとする
                    for (nn = basispoint + 1; nn < m_Order + 1; nn++) {
                        // Pivoting and elimination use only rows and columns 1 to m_Order. This
                        // solves the normal equations for k1 up to k_order with k0 held at 0, and
                        // column 0 is carried along but never read.
                        if (Math.Abs(BoxArray[nn, basispoint]) >= Double.Epsilon) {
                            for (j = 0; j < 9; j++) {
                                Tool.Swap<double>(ref BoxArray[basispoint, j], ref BoxArray[nn, j]);
                            }
                        }
                    }
                }

                for (i = 1; i < m_Order + 1; i++) {
                    if (i != basispoint) {
                        // 対角成分が0の行が選ばれる様であれば
                        // この方法は使えない
                        // 通常解法の場合はそれが許されないが
                        // 今回は対角成分を一つとして残さない考え
                        kokan = BoxArray[i, basispoint] / BoxArray[basispoint, basispoint];
                        // この計算により、不正な値が溜まる
                        for (j = 0; j < 9; j++) {
                            BoxArray[i, j] -= BoxArray[basispoint, j] * kokan;
                            // 非常に小（１LSB未満）な値に丸め、他の係数の計算に影響させない
                            if (Math.Abs(BoxArray[i, j]) < Double.Epsilon) {
                                BoxArray[i, j] = 0;
                            }
                        }
                    }

                    if (i == basispoint) {
                        // 基準行を対角成分で正規化
                        kokan = BoxArray[basispoint, basispoint];
                        for (j = 0; j < 9; j++) {
                            BoxArray[i, j] = BoxArray[i, j] / kokan;
                        }
                    }
                }
            }
            #endregion
            //-----------------

            #region 結果設定
            // 使用しない次数相当の係数を殺しておく
            switch (m_Order) {
                // Example: unit weights, order 1 and points (1, 2), (2, 4) give row 1 the values
                // Σx² = 5 and Σxy = 10, so k1 = 10/5 = 2.
                case 1:
                    m_Coef[3] = 0;
                    m_Coef[2] = 0;
                    m_Coef[1] = BoxArray[1, 4];
                    // k0 is set to 0 for every order, which is what makes tXtotY return 0 at X =
                    // 0.
                    m_Coef[0] = 0;
                    break;

                case 2:
                    m_Coef[3] = 0;
                    // m_Coef[2]の値自体が係数となるようにした
                    m_Coef[2] = BoxArray[2, 4];
                    m_Coef[1] = BoxArray[1, 4];
                    m_Coef[0] = 0;
                    break;

                case 3:
                    // m_Coef[3]の値自体が係数となるようにした
                    m_Coef[3] = BoxArray[3, 4];
                    m_Coef[2] = BoxArray[2, 4];
                    m_Coef[1] = BoxArray[1, 4];
                    m_Coef[0] = 0;
                    break;
            }

            for (i = 0; i < 4; i++) {
                if ((i < m_Order) && (Math.Abs(m_Coef[i]) < Double.Epsilon)) {
                    m_Coef[i] = 0;
                }
            }

            for (i = 0; i < 4; i++) {
                for (j = 0; j < 4; j++) {
                    m_Correlations[i, j] = 0;
                }
            }

            // Only indices 1 to m_Order are filled, so row and column 0 of m_Correlations stay 0.
            for (i = 1; i < m_Order + 1; i++) {
                for (j = 1; j < m_Order + 1; j++) {
                    m_Correlations[i, j] = BoxArray[i, j + 5];
                    if (Math.Abs(m_Correlations[i, j]) < Double.Epsilon) {
                        m_Correlations[i, j] = 0;
                    }
                }
            }
            #endregion

            return 0;
        }

        /// <summary>
        /// X値の個数を取得します。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        /// <returns>X値の個数</returns>
        protected int GetNoOfDifXValues(List<CDataPair> pTransedList) {
            // Counts distinct X values by comparing each entry with all earlier ones, so the cost
            // grows with the square of the list size. Values count as equal only when exactly
            // equal. Example: X = 1, 1, 2, 5 gives 3, and an empty list gives 0.
            int noOfPoints = 0;

            for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                double tXValue = 0;
                double tYValue = 0;
                double tWei = 0;

                // テーブルデータ取得
                pTransedList[nDataNo].GetDataInfo(ref tXValue, ref tYValue, ref tWei);
                bool same = false;
                // X値の重複を確認する。
                for (int i = 0; i < nDataNo; i++) {
                    double bfXValue = 0;
                    double bfYValue = 0;
                    double bfWei = 0;
                    // テーブルデータ取得
                    pTransedList[i].GetDataInfo(ref bfXValue, ref bfYValue, ref bfWei);

                    //X値の重複があれば、カウントアップしない。
                    if (Math.Abs(bfXValue - tXValue) < double.Epsilon) {
                        same = true;
                    }
                }

                //X値の重複がなければ、カウントアップする。
                if (same == false) {
                    noOfPoints++;
                }
            }
            return noOfPoints;
        }

        /// <summary>
        /// Y値の個数を取得します。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        /// <returns>Y値の個数</returns>
        protected int GetNoOfDifYValues(List<CDataPair> pTransedList) {
            // Same counting applied to Y: Y = 4, 4, 4 gives 1.
            int noOfPoints = 0;

            for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                double tXValue = 0;
                double tYValue = 0;
                double tWei = 0;

                // テーブルデータ取得
                pTransedList[nDataNo].GetDataInfo(ref tXValue, ref tYValue, ref tWei);
                bool same = false;
                // Y値の重複を確認する。
                for (int i = 0; i < nDataNo; i++) {
                    double bfXValue = 0;
                    double bfYValue = 0;
                    double bfWei = 0;
                    // テーブルデータ取得
                    pTransedList[i].GetDataInfo(ref bfXValue, ref bfYValue, ref bfWei);

                    //Y値の重複があれば、カウントアップしない。
                    if (Math.Abs(tYValue - bfYValue) < double.Epsilon) {
                        same = true;
                    }
                }

                //Y値の重複がなければ、カウントアップする。
                if (same == false) {
                    noOfPoints++;
                }
            }
            return noOfPoints;
        }

        /// <summary>
        /// 0以外のX値の個数を取得します。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        /// <returns>0以外のX値の個数</returns>
        protected int GetNoOfNonZeroDifXValues(List<CDataPair> pTransedList) {
            // Zero X values are skipped before the duplicate check, so X = 0, 0, 1, 1, 3 gives 2;
            // C3With0 uses this count for its point check.
            int noOfPoints = 0;

            for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                double tXValue = 0;
                double tYValue = 0;
                double tWei = 0;

                // テーブルデータ取得
                pTransedList[nDataNo].GetDataInfo(ref tXValue, ref tYValue, ref tWei);

                //X値が0ならば、カウントアップしない。
                if (Math.Abs(tXValue) >= double.Epsilon) {
                    bool same = false;
                    // X値の重複を確認する。
                    for (int i = 0; i < nDataNo; i++) {
                        double bfXValue = 0;
                        double bfYValue = 0;
                        double bfWei = 0;
                        // テーブルデータ取得
                        pTransedList[i].GetDataInfo(ref bfXValue, ref bfYValue, ref bfWei);

                        //X値の重複があれば、カウントアップしない。
                        if (Math.Abs(bfXValue - tXValue) < double.Epsilon) {
                            same = true;
                        }
                    }

                    //X値の重複がなければ、カウントアップする。
                    if (same == false) {
                        noOfPoints++;
                    }
                }
            }
            return noOfPoints;
        }

        /// <summary>
        ///  0以外のY値の個数をを取得します。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        /// <returns>0以外のY値の個数</returns>
        protected int GetNoOfNonZeroDifYValues(List<CDataPair> pTransedList) {
            // Same as the X version but on Y: Y = 0, 2, 2, 5 gives 2.
            int noOfPoints = 0;

            for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                double tXValue = 0;
                double tYValue = 0;
                double tWei = 0;

                // テーブルデータ取得
                pTransedList[nDataNo].GetDataInfo(ref tXValue, ref tYValue, ref tWei);

                //Y値が0ならば、カウントアップしない。
                if (Math.Abs(tYValue) > double.Epsilon) {
                    bool same = false;
                    // Y値の重複を確認する。
                    for (int i = 0; i < nDataNo; i++) {
                        double bfXValue = 0;
                        double bfYValue = 0;
                        double bfWei = 0;
                        // テーブルデータ取得
                        pTransedList[i].GetDataInfo(ref bfXValue, ref bfYValue, ref bfWei);

                        //Y値の重複があれば、カウントアップしない。
                        if (Math.Abs(bfYValue - tYValue) < double.Epsilon) {
                            same = true;
                        }
                    }

                    //Y値の重複がなければ、カウントアップする。
                    if (same == false) {
                        noOfPoints++;
                    }
                }
            }
            return noOfPoints;
        }

        /// <summary>
        /// MinMax情報設定処理。
        /// </summary>
        /// <param name="pTransedList">算出処理用内部データリスト</param>
        protected void SetMinMaxInfo(List<CDataPair> pTransedList) {
            // Starts from the float extremes (about ±3.4e38) so that the first entry within that
            // range replaces them. With an empty list these sentinels remain, leaving each maximum
            // below its minimum.
            m_MaxtXValue = float.MinValue;
            m_MaxtYValue = float.MinValue;
            m_MintXValue = float.MaxValue;
            m_MintYValue = float.MaxValue;
            for (int nDataNo = 0; nDataNo < pTransedList.Count; nDataNo++) {
                // Each pair is unpacked with GetDataInfo; the weight is read but plays no part in
                // the ranges.
                CDataPair dataPair = pTransedList[nDataNo];
                double xValue = 0;
                double yValue = 0;
                double weight = 0;

                // テーブルデータ取得
                dataPair.GetDataInfo(ref xValue, ref yValue, ref weight);
                //-------------------------

                // 最小Y値取得
                if (yValue < m_MintYValue) {
                    m_MintYValue = yValue;
                }

                // 最大Y値取得
                if (yValue > m_MaxtYValue) {
                    m_MaxtYValue = yValue;
                }

                // 最小X値取得
                if (xValue < m_MintXValue) {
                    m_MintXValue = xValue;
                }

                // 最大X値取得
                if (xValue > m_MaxtXValue) {
                    m_MaxtXValue = xValue;
                }
            }
        }
    }
}
