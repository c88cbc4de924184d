using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 第4次元質量クロマトグラフ用構造体定義クラス
    /// </summary>
    internal static class MassChromStruct
    {
        /// <summary>
        /// クラスター計算最大設定数
        /// </summary>
        private const int MAX_MASS_CALC_NUM = 5;

        /// <summary>
        /// MassChrom4D ヘッダ部 構造体
        /// </summary>
        public struct S_MASS_CHROM
        {
            /// <summary>
            /// 検出器ID
            /// </summary>
            public UInt16 wDetectorID;

            /// <summary>
            /// 0:Range&amp;EventTable 1:Range&amp;RangeTable 2:Range&amp;CombineEvent
            /// </summary>
            public Int16 nChromType;

            /// <summary>
            /// 演算フラグ
            /// </summary>
            public Int16 nProcFlag;

            /// <summary>
            /// これを何番目のレンジ設定に使用したか
            /// </summary>
            public Int16 nRange;

            /// <summary>
            /// 質量クロマト取得開始Mass
            /// </summary>
            public Int32 lStartMass;

            /// <summary>
            /// 質量クロマト取得終了Mass
            /// </summary>
            public Int32 lEndMass;

            /// <summary>
            ///  それ以前のレンジ設定で使用されたセグメント数
            /// </summary>
            public Int16 nSegment;

            /// <summary>
            /// それ以前のレンジ設定で使用されたイベント数
            /// </summary>
            public Int16 nEvent;

            /// <summary>
            /// 現在表示中のクロマトグラフの時間間隔 
            /// １／１０インターバル
            /// </summary>
            public UInt32 dwInterval;

            /// <summary>
            /// 現在表示中のクロマトグラフの総データ数 
            /// </summary>
            public UInt32 dwTotalPoints;

            /// <summary>
            /// 質量クロマトグラフの実際の描点開始位置 
            /// </summary>
            public UInt32 dwStartPoint;

            /// <summary>
            /// 質量クロマトグラフの実際の描点終了位置 
            /// </summary>
            public UInt32 dwEndPoint;

            /// <summary>
            /// 描画Start時間
            /// </summary>
            public Int32 lStartRT;

            /// <summary>
            /// 描画End時間
            /// </summary>
            public Int32 lEndRT;

            /// <summary>
            /// 描画Max値
            /// </summary>
            public Int32 lMaxInt;

            /// <summary>
            /// 描画Min値
            /// </summary>
            public Int32 lMinInt;

            /// <summary>
            /// 縦軸％表示係数
            /// </summary>
            public Int16 nFactor;

            /// <summary>
            /// probeType
            /// </summary>
            public Int16 nProbeType;

            /// <summary>
            /// マス補正地
            /// </summary>
            public Int32 nOffset;

            /// <summary>
            /// 極性
            /// </summary>
            public Int16 nPolarity;

            /// <summary>
            /// 間引き点数
            /// </summary>
            public Int16 nMassStep;

            /// <summary>
            /// 質量クロマトグラフ格納先頭ポインタ
            /// </summary>
            public IntPtr plChromInt;

            /// <summary>
            /// 質量クロマトグラフ格納先頭ポインタのフラグ
            /// </summary>
            public IntPtr pbyFlag;

            /// <summary>
            /// 0:Normal 1:SIM/Scan
            /// </summary>
            public Int16 nAnalysisMode;

            /// <summary>
            /// MassChromData
            /// </summary>
            public IntPtr pMassChromData;

            /// <summary>
            /// nIfKind, nIfDetail, nCombined and nChannel have no description, but their order and
            /// Int16 size are part of the record layout and must stay as they are.
            /// </summary>
            public Int16 nIfKind;

            public Int16 nIfDetail;

            public Int16 nCombined;

            public Int16 nChannel;

            /// <summary>
            /// 0:実時間積分 1:記録点積分
            /// </summary>
            public Int16 nAreaCalcMode;

            /// <summary>
            /// Min記録間隔
            /// </summary>
            public UInt32 dwMinInterval;

            /// <summary>
            /// Like the fields above, this is kept only for its position and size in the layout.
            /// </summary>
            public Int16 nSameInterval;

            /// <summary>
            ///クラスター計算テーブル
            /// </summary>
            private S_MASS_CALC_TABLE CalcTbl;

            /// <summary>
            ///クラスベースライン
            /// </summary>
            public float minNoise;

            /// <summary>
            /// 予備
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
            public Byte[] reserve;
            /// <summary>
            /// ポインタの解放
            /// </summary>
            internal void Release()
            {
                // The three pointers are freed as CoTaskMem memory, so whatever fills them must
                // allocate them that way. Because each pointer is an IntPtr, the size of this
                // record is different in 32-bit and 64-bit processes.
                Marshal.FreeCoTaskMem(plChromInt);
                Marshal.FreeCoTaskMem(pbyFlag);
                Marshal.FreeCoTaskMem(pMassChromData);
                // The pointers are set to zero after freeing. A second Release then passes
                // IntPtr.Zero, which FreeCoTaskMem ignores, so the same memory is never freed
                // twice.
                plChromInt = System.IntPtr.Zero;
                pbyFlag = System.IntPtr.Zero;
                pMassChromData = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 第4次元クラスター演算構造体
        /// </summary>
        public struct S_MASS_CALC
        {
            /// <summary>
            /// 正負判定フラグ
            /// </summary>
            public Int16 nPlusMinus;

            /// <summary>
            /// アライメント用予備
            /// </summary>
            public Int16 nReserve;

            /// <summary>
            /// クラスター演算開始質量
            /// </summary>
            public Int32 lCalcStartMass;

            /// <summary>
            /// クラスター演算終了質量
            /// </summary>
            public Int32 lCalcEndMass;
        }

        /// <summary>
        /// 第4次元クラスター演算テーブル構造体
        /// </summary>
        public struct S_MASS_CALC_TABLE
        {
            /// <summary>
            /// 付加/脱離判定フラグ
            /// </summary>
            public Int16 nAdductSw;

            /// <summary>
            /// 付加/脱離の質量開始値
            /// </summary>
            public Int32 lAdductStartMass;

            /// <summary>
            /// 付加/脱離の質量終了値
            /// </summary>
            public Int32 lAdductEndMass;

            /// <summary>
            /// クラスター演算条件
            /// </summary>
            public Int32 lCalcNum;

            /// <summary>
            /// クラスター演算条件
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_MASS_CALC_NUM)]

            public S_MASS_CALC[] AryCalc;

            /// <summary>
            /// 予備
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] reserve;
        }

        /// <summary>
        /// 第4次元質量クロマトグラム データ構造体
        /// </summary>
        public struct S_MASS_CHROMDATA
        {
            /// <summary>
            /// 時間
            /// </summary>
            public Int32 lRTX;

            /// <summary>
            /// 強度
            /// </summary>
            public Int32 lChromIntY;

            /// <summary>
            /// フラグ
            /// </summary>
            public Byte byFlag;
        }

    }
}
