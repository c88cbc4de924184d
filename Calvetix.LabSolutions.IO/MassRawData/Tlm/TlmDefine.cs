/*
 * Holds the format version limit and the saturation bit layout for the raw data words.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal static class TlmDefine
    {
        #region method
        //  LMASS_GOSHAROKUNYUシリーズ
        internal static int LMASS_GOSHAROKUNYU(int mass)
        {
            // Rounds a non-negative value to a multiple of 10000, going up when the remainder is
            // 6000 or more: 12345 gives 10000, and 16000 gives 20000.
            return (mass / 10000 + mass % 10000 / 6000) * 10000;
        }
        #endregion
        internal static readonly int TLMRAWDATA_FORMAT_VERSION_201 = 201;
        #region bit mask define
        internal static readonly uint TLMRAWDATA_FLAG_SATURATE = 0x80000000;
        internal static readonly uint TLMRAWDATA_MASK_SATURATE = 0x7fffffff;
        #endregion
    }
}
