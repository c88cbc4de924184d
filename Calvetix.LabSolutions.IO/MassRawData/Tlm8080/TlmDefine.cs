/*
 * Shared format constants: a version number, the saturation flag bit with its mask, and an m/z
 * rounding helper.
 */
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    internal static class TlmDefine
    {
        /// <summary>
        /// データフォーマット番号 200
        /// </summary>
        internal static readonly int TLM8080RAWDATA_FORMAT_VERSION_200 = 200;

        /// <summary>
        /// Saturateフラグの定義
        /// </summary>
        internal static readonly uint TLMRAWDATA_FLAG_SATURATE = 0x80000000;
        internal static readonly uint TLMRAWDATA_MASK_SATURATE = 0x7fffffff;

        /// <summary>
        /// m/zを五捨六入する
        /// </summary>
        /// <param name="mass">m/z</param>
        /// <returns>m/z</returns>
        internal static Int32 LMASS_GOSHAROKUNYU(Int32 mass)
        {
            // Rounds to a multiple of 10000, rounding up only when the remainder is at least 6000:
            // 125999 gives 120000, and 126000 gives 130000.
            return ((mass / 10000) + ((mass % 10000) / 6000)) * 10000;
        }
    }
}
