/*
 * Compares two doubles to a tolerance set by a decimal count, giving 0 when equal within it,
 * otherwise -1 or 1.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class MassCalcTool
    {
        /// <summary>　
        /// 浮動小数点数の値の比較
        /// </summary>
        public static short Tool_CompareDouble(double val1, double val2, short numOfDecimals)
        {
            short returnVal = 0;
            double subVal = val1 - val2;                                    // 差を求める
            // With numOfDecimals 2 the tolerance is 0.001, so 1.2345 and 1.2349 count as equal.
            double validVal = Math.Pow(10, -numOfDecimals - 1);            // 有効桁数

            // Strict less-than means a difference of exactly the tolerance is unequal.
            if (Math.Abs(subVal) < validVal)
            {
                returnVal = 0;
            }
            else if (subVal < 0)
            {
                returnVal = -1;
            }
            else
            {
                returnVal = 1;
            }

            return returnVal;
        }
    }
}
