using System;

namespace Calvetix.Converter.Mass
{
    /// <summary>
    /// この後値に関する定数
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// SQC 22 信号強度情報 飽和フラグ 無し
        /// </summary>
        public static readonly uint SQCLRAWDATA_FLAG_NOSATURATE = 0x00000000;
        /// <summary>
        /// GHPC 22 信号強度情報 飽和フラグ 無し
        /// </summary>
        public static readonly uint GMNTRAWDATA_FLAG_NOSATURATE = 0x00000000;

        /// <summary>
        /// SQC 22 信号強度情報 飽和フラグ 有り
        /// </summary>
        public static readonly uint SQCLRAWDATA_FLAG_SATURATE = 0x80000000;
        /// <summary>
        /// GNPC 22 信号強度情報 飽和フラグ 有り
        /// </summary>
        public static readonly uint GMNTRAWDATA_FLAG_SATURATE = 0x80000000;

        /// <summary>
        /// SQC 22 信号強度情報 飽和フラグ ビットマスク
        /// </summary>
        public static readonly uint SQCLRAWDATA_MASK_SATURATE = 0x7fffffff;
        /// <summary>
        /// GNPC 22 信号強度情報 飽和フラグ ビットマスク
        /// </summary>
        public static readonly uint GMNTRAWDATA_MASK_SATURATE = 0x7fffffff;
    }
}
