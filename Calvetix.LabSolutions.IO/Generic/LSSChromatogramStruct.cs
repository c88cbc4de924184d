using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 第4次元ヘッダ用構造体定義クラス
    /// </summary>
    internal static class LSSChromatogramStruct
    {
        /// <summary>
        /// 単位長
        /// </summary>
        public const int UNIT_LENGTH = 16;

        /// <summary>
        /// ステータスヘッダブロック
        /// </summary>
        public struct S_CR_STATUS
        {
            /// <summary>
            /// データ有無フラグ(0:データ無し, 1:スプレッド, 2:フラグ無し, 3:フラグ付き, 4:PDAピークタブ)
            /// </summary>
            public Int16 exist_flag;

            /// <summary>
            /// バック減算スプレッドフラグ(0:バック減算無し, 1:バック減算有り)
            /// </summary>
            public Int16 back_flag;
            /// <summary>
            /// データ格納検出器のｺｰﾄﾞ(0:未設定, 1:検出器A, 2:検出器B, 3:検出器Ｃ, 4:検出器Ｄ, 5:MS, 6:PDA)
            /// </summary>
            public Int32 det_id;

            /// <summary>
            /// 測定時間(msec)
            /// </summary>
            public Int32 total_time;

            /// <summary>
            /// 遅れ時間
            /// </summary>
            public Int32 delay_time;

            /// <summary>
            /// 変換係数1
            /// </summary>
            public Double c_fact;

            /// <summary>
            /// 変換係数2
            /// </summary>
            public Double g_fact;

            /// <summary>
            /// 表示係数
            /// </summary>
            public Double dfViewFactor;

            /// <summary>
            /// 単位
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UNIT_LENGTH)]
            public Char[] szUnit;

            /// <summary>
            /// 任意波長
            /// </summary>
            public float fWave;

            /// <summary>
            /// 蛍光励起波長
            /// </summary>
            public Int16 nRFWaveEx;

            /// <summary>
            /// 蛍光蛍光波長
            /// </summary>
            public Int16 nRFWaveEm;

            /// <summary>
            /// クリアします
            /// </summary>
            public void Clear()
            {
                // Only these fields are reset. det_id, total_time and delay_time keep whatever
                // values they already had.
                this.exist_flag = 0;
                this.back_flag = 0;
                this.c_fact = 0.0;
                this.g_fact = 0.0;
                this.dfViewFactor = 0.0;
                this.fWave = 0.0f;
                this.nRFWaveEx = 0;
                this.nRFWaveEm = 0;
                // A new 16-element array is created instead of clearing the old one, so no other
                // copy of this struct that shares the old array is affected. Its length must equal
                // UNIT_LENGTH to match the ByValArray size.
                this.szUnit = Enumerable.Repeat('\0', UNIT_LENGTH).ToArray();
            }
        }

    }
}
