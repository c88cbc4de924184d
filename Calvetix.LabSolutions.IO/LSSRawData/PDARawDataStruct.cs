/*
 * Describes the header blocks of PDA raw data as plain value types. A status record holds the data
 * flag, storage mode, point count, wavelength and time ranges, sampling and delay values, plus
 * unit and background file name text. An instrument record holds name, type and lamp text. Neither
 * struct sets StructLayout, so the C# default of sequential layout applies, and ByValArray sizes
 * give every char array a fixed inline length for marshalling.
 */
using System;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDAの生データファイルのヘッダ固有のデータを示す構造体を定義したクラス
    /// </summary>
    public static class PDARawDataStruct
    {
        /// <summary>
        /// 第3次元ヘッダステータス構造体
        /// </summary>
        public struct S_PDA_STATUS
        {
            /// <summary>
            /// データの有無をフラグで管理( 0:データ無し,1:スペクトルデータ,2:フォトダイオードアレイトポグラフィー)
            /// </summary>
            public Int16 exist_flag;

            /// <summary>
            /// データ格納モード(0:全スキャン, 1:直接波長指定, 2:デルタ波長指定)
            /// </summary>
            public Int16 StorageMode;

            /// <summary>
            /// データ点数
            /// </summary>
            public Int32 DataCount;

            /// <summary>
            /// データ開始波長
            /// </summary>
            public Int32 StartWave;

            /// <summary>
            /// データ終了波長
            /// </summary>
            public Int32 EndWave;

            /// <summary>
            /// データ開始時間
            /// </summary>
            public Int32 StartTime;

            /// <summary>
            /// データ終了時間
            /// </summary>
            public Int32 EndTime;

            /// <summary>
            /// データサンプリング時間
            /// </summary>
            public Int32 SamplingRate;

            /// <summary>
            /// 遅れ時間
            /// </summary>
            public Int32 DelayTime;

            /// <summary>
            /// バックグラウンドスペクトルの保持時間
            /// </summary>
            public Int32 BackgroundRT;

            /// <summary>
            /// 単位
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] szUnit;

            /// <summary>
            /// バックグラウンドスペクトルファイル名
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 384)]
            public char[] szBackFile;


            /// <summary>
            /// Private, so only code inside S_PDA_STATUS can set it; it still takes its place in
            /// the sequential field order between szBackFile and reserve, and Clone copies it along
            /// with the rest.
            /// </summary>
            private Int32 Version;

            /// <summary>
            /// 予備
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 92)]
            public char[] reserve;

            /// <summary>
            /// クローンを作成して返します
            /// </summary>
            /// <returns>複製した構造体</returns>
            public S_PDA_STATUS Clone()
            {
                // MemberwiseClone copies the struct field by field, the same as plain struct
                // assignment: scalars become independent, but szUnit, szBackFile and reserve still
                // refer to the same arrays, so writing a character into the clone's array changes
                // the original as well.
                return (S_PDA_STATUS)this.MemberwiseClone();
            }
        }


        /// <summary>
        /// 第3次元ヘッダの装置情報構造体定義
        /// </summary>
        public struct S_PDA_INSTRUMENT_INFO
        {
            /// <summary>
            /// 測定装置名
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
              System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
            public char[] inst_name;

            /// <summary>
            /// 測定装置種類
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
           System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
            public char[] inst_type;

            /// <summary>
            /// ランプ情報
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
           System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] szLampSource;

            /// <summary>
            /// 予備
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
            public char[] reserve;
        }
    }
}
