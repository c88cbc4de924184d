/*
 * Declares fixed-layout value types that mirror native records: detector channel selection,
 * fraction report tables in several layouts with their per-vial entries, and peak tables for
 * ordinary detectors and PDA. Each struct uses sequential layout with Pack = 8, and array fields
 * carry ByValArray sizes so they marshal as inline fixed-length blocks. Clear resets a struct,
 * allocates its arrays at exactly the declared lengths and calls Clear on nested elements in
 * place. Table structs start with a one-entry data array that AddData lengthens by one per call.
 * The version constants and the vial display enum only supply values, and TARGET_MZ_NUM also fixes
 * the length of the target m/z arrays.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.Generic
{
    namespace Param
    {
        /// <summary>
        /// 第３次元ヘッダの選択検出器チャンネル生データ構造体
        /// </summary>
        internal static class LSSDetChInfoStruct
        {
            /// <summary>
            /// １検出器のチャネル情報を表す構造体
            /// </summary>
            [StructLayout(LayoutKind.Sequential,Pack = 8)]
            public struct S_LSS_DETCH_DATA
            {
                /// <summary>
                /// 検出器の種別（0:非対応、1:SPDA、2:ALD、3:アシスト、4:OptGat）     
                /// </summary>
                public Int16 nDetType;

                /// <summary>
                /// 検出器番号
                /// </summary>
                public Int16 nDetectorCorrespondingID;

                /// <summary>
                /// 検出器（0〜4）    
                /// </summary>
                public Int16 nConventionalDetectorID;

                /// <summary>
                /// GC設定時のA/B信号識別フラグ（0:00、1:A、2:B、3:AB観測フラグ）
                /// </summary>
                public Int16 nConventionalLinedDetID;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public short[] nReserved1;

                /// <summary>
                /// 本検出器のチャネル数
                /// </summary>
                public Int16 nChNum;

                /// <summary>
                /// 一番目のチャネル（0:未設定,1〜5:SPDA_UV1〜UV#5,10〜19:SPDA_FD_EX1〜499,20〜39:SPDA_FD_EM1〜20,40〜59AD_01～20 60～79AST_01～20, 80～89OptGat_01～10, 90〜109ALD_01～20, 510：SPDA_FL,） 
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public Int16[] nConventionalChannelID;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
                public short[] nReserved2;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Only the header fields and channel IDs are reset, and nDetType becomes 0,
                    // which its description lists as not supported. nReserved1 and nReserved2 keep
                    // their current values, which on a struct made with new() are null references.
                    this.nDetType = 0;
                    this.nDetectorCorrespondingID = 0;
                    this.nConventionalDetectorID = 0;
                    this.nConventionalLinedDetID = 0;
                    this.nChNum = 0;
                    // The 20-element array equals the declared SizeConst of
                    // nConventionalChannelID. Each call replaces the array rather than zeroing the
                    // old one, so any other reference to the old array keeps its values.
                    this.nConventionalChannelID = Enumerable.Repeat((short)0, 20).ToArray();
                }
            }

            /// <summary>
            /// 選択検出器チャンネル情報を表す構造体
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_DETCH_INFO
            {
                /// <summary>
                /// 機種種別（0:ＳＤ ,1:ＵＦ）     
                /// </summary>
                public Int16 nSolutionType;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
                public Int16[] nReserved1;

                /// <summary>
                /// 検出器の数   
                /// </summary>
                public Int16 nDetNum;

                /// <summary>
                /// 各検出器のチャネル情報（最大５個）
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public LSSDetChInfoStruct.S_LSS_DETCH_DATA[] DetInfo;

                /// <summary>
                /// Resets the solution type and rebuilds all five detector entries; nDetNum and
                /// nReserved1 are not assigned, so the detector count survives a Clear even though
                /// DetInfo is rebuilt.
                /// </summary>
                public void Clear()
                {
                    this.nSolutionType = 0;
                    // Five entries match SizeConst = 5 on DetInfo.
                    this.DetInfo = new LSSDetChInfoStruct.S_LSS_DETCH_DATA[5];
                    for (Int32 i = 0; i < 5; i++)
                    {
                        // The new array already holds default structs; the explicit new() plus
                        // Clear gives each entry its own 20-element channel array instead of a
                        // null one.
                        this.DetInfo[i] = new LSSDetChInfoStruct.S_LSS_DETCH_DATA();
                        // Array elements are variables, so Clear runs on the stored struct itself;
                        // the same call on a copy, such as an element first read into a local,
                        // would leave the array unchanged.
                        this.DetInfo[i].Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 第３次元 フラクションレポートテーブル構造体定義クラス
        /// </summary>
        internal static class LSSFractionReportTableStruct
        {
            #region Constants


            /// <summary>
            /// フラクションレポートテーブルのバージョン（旧型）
            /// </summary>
            public const Int16 FRACREP_TBL_VER_OLD = 0;

            /// <summary>
            /// フラクションレポートテーブルのバージョン（現型）
            /// </summary>
            public const Int16 FRACREP_TBL_VER_1 = 1;

            /// <summary>
            /// フラクションレポートテーブルのバージョン（現型）
            /// </summary>
            public const Int16 FRACREP_TBL_VER_2 = 2;

            /// <summary>
            /// フラクションレポートテーブルのバージョン（現型）バージョン3は非推奨で、過去データリード用に残されています。
            /// </summary>
            public const Int16 LAST_FRACREP_TBL_VER_3 = 3;

            /// <summary>
            /// 現在のフラクションレポートテーブルのバージョン
            /// </summary>
            public const Int16 LAST_FRACREP_TBL_VER = 4;

            /// <summary>
            /// ターゲットイオン（マスクロマト対象イオン）数バージョン3はNSSの２で、ＳＤは４のチップが入手できなかったので当時は２で実装
            /// </summary>
            public const Int16 TARGET_MZ_NUM = 2;
            #endregion
            #region Structures


            /// <summary>
            /// 旧型フラクションレポートファイルの1データの生データ構造体定義
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP_OLD
            {
                /// <summary>
                /// ﾊﾞｲﾙ位置 
                /// </summary>
                public UInt16 vial;

                /// <summary>
                /// コレクションﾊﾞｲﾙのナンバー（1～）
                /// </summary>
                public Int16 nAcqFrc;

                /// <summary>
                /// Ｓ．Ｉ．Ｌ情報（0:バイパス／1：トラップ）
                /// </summary>
                public Int16 nAcqSil;

                /// <summary>
                /// アライメント用予備
                /// </summary>
                public Int16 reserve;

                /// <summary>
                /// コレクションﾊﾞｲﾙの時間範囲（start time）
                /// </summary>
                public Int32 s_time;

                /// <summary>
                /// コレクションﾊﾞｲﾙの時間範囲（end time）
                /// </summary>
                public Int32 e_time;


                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Every field of this entry is a scalar, so Clear zeroes the whole record,
                    // including the alignment field reserve.
                    this.vial = 0;
                    this.nAcqFrc = 0;
                    this.nAcqSil = 0;
                    this.reserve = 0;
                    this.s_time = 0;
                    this.e_time = 0;
                }
            }

            /// <summary>
            /// フラクションレポートテーブルの生データ構造体定義
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP_TABLE_OLD
            {
                /// <summary>
                /// フラクション装置と検知器のディレイタイム
                /// </summary>
                public Int32 delay;

                /// <summary>
                /// マックスバイアル数
                /// </summary>
                public UInt16 max_frac;

                /// <summary>
                /// アライメント用予備
                /// </summary>
                public Int16 resseve;

                /// <summary>
                /// 各バイアルデータ
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[] frac_data;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // delay, max_frac and the spare are zeroed; max_frac is a separate count that
                    // neither Clear nor AddData derives from frac_data's length.
                    this.delay = 0;
                    this.max_frac = 0;
                    // delay (4 bytes), max_frac (2) and resseve (2) add up to 8 bytes, so
                    // frac_data starts at offset 8 in the layout.
                    this.resseve = 0;
                    // One element matches SizeConst = 1, so a cleared table already contains one
                    // zeroed entry, and data added later follows it.
                    this.frac_data = new LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[1];
                    this.frac_data[0].Clear();
                }
                /// <summary>
                /// 配列要素の追加
                /// </summary>
                /// <param name="data">追加するデータ</param>
                public void AddData(LSSFractionReportTableStruct.S_LSS_FRACREP_OLD data)
                {
                    // Grows frac_data by one: allocates Length + 1 slots, copies the current
                    // entries and puts data last. For example, after Clear the array has 1 entry,
                    // so two AddData calls give a length of 3 with the cleared entry at index 0.
                    // frac_data must not be null here, or reading Length throws
                    // NullReferenceException, so Clear or an assigned array has to come first.
                    LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[] toSet =
                        new LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[this.frac_data.Length + 1];
                    Array.Copy(this.frac_data, toSet, this.frac_data.Length);
                    // data is the caller's struct passed by value, and S_LSS_FRACREP_OLD holds
                    // only scalars, so later changes to the caller's variable do not reach the
                    // table.
                    toSet[this.frac_data.Length] = data;
                    this.frac_data = null;
                    // Because the table is a value type, this assignment changes only the instance
                    // AddData was called on; calling it on a copy, such as a value returned by a
                    // property, leaves the original table unchanged.
                    this.frac_data = toSet;
                }
            }

            /// <summary>
            /// フラクションレポートテーブル１の生データ構造体定義
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP_TABLE_VER1
            {
                /// <summary>
                /// フラクション装置と検知器のディレイタイム
                /// </summary>
                public Int32 delay;

                /// <summary>
                /// マックスバイアル数
                /// </summary>
                public UInt16 max_frac;

                /// <summary>
                /// フラクレポのバージョン情報（0:旧ヘッダ地、1:新ヘッダ地、
                ///                              3:Ver1.65(SP2呼応のA/B独立観測版)、4:Ver.2.0）     
                /// </summary>
                public Int16 nVersion;

                /// <summary>
                /// 直接注入法用の２カラム目検出器ﾃﾞｨﾚｲﾀｲﾑ 
                /// </summary>
                public Int32 detB_delay;

                /// <summary>
                /// ２カラムクロマト時の４CH目検出器のデータ取込み開始時間				
                /// </summary>
                public Int32 detC_delay;

                /// <summary>
                /// ２カラムクロマト時の５CH目検出器のデータ取込み開始時間				
                /// </summary>
                public Int32 detD_delay;

                /// <summary>
                /// ２カラムクロマト時のPDAのデータ取込み開始時間	
                /// </summary>
                public Int32 detPDA_delay;

                /// <summary>
                /// MSのデータ取込み開始時間（注：２カラムクロマト時用）
                /// </summary>
                public Int32 detMS_delay;

                /// <summary>
                /// フラクション装置の種別（0:SIL-9A、1:FRC-10A･11A、2:FRC-10A･11L）
                /// </summary>
                public Int16 nFracInstType;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
                public Int16[] reserve;

                /// <summary>
                /// 各バイアルデータ
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[] frac_data;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Resets the header scalars of the version 1 table layout; the reserve array
                    // is not touched, so on a new() struct it remains null.
                    this.delay = 0;
                    this.max_frac = 0;
                    // nVersion is zeroed with the rest, so a cleared table reads as version 0
                    // until it is set again.
                    this.nVersion = 0;
                    this.detB_delay = 0;
                    this.detC_delay = 0;
                    this.detD_delay = 0;
                    this.detPDA_delay = 0;
                    this.detMS_delay = 0;
                    this.nFracInstType = 0;
                    // Entries reuse S_LSS_FRACREP_OLD, and as in the old table the array starts
                    // with one zeroed entry matching SizeConst = 1.
                    this.frac_data = new LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[1];
                    this.frac_data[0].Clear();
                }
                /// <summary>
                /// 配列要素の追加
                /// </summary>
                /// <param name="data">追加するデータ</param>
                public void AddData(LSSFractionReportTableStruct.S_LSS_FRACREP_OLD data)
                {
                    // Same growth as the old table's AddData: one new array of Length + 1 per
                    // call, with the existing entries copied; max_frac and nVersion are left
                    // unchanged.
                    LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[] toSet =
                            new LSSFractionReportTableStruct.S_LSS_FRACREP_OLD[this.frac_data.Length + 1];
                    // With frac_data of length 1 after Clear, the first call allocates 2 slots,
                    // copies index 0 and stores data at index 1.
                    Array.Copy(this.frac_data, toSet, this.frac_data.Length);
                    toSet[this.frac_data.Length] = data;
                    this.frac_data = null;
                    this.frac_data = toSet;
                }
            }

            /// <summary>
            /// フラクションレポートファイルの1データの生データ構造体定義
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP_VER3
            {
                /// <summary>
                /// ﾊﾞｲﾙ位置 
                /// </summary>
                public UInt16 vial;

                /// <summary>
                /// コレクションﾊﾞｲﾙのナンバー（1～）
                /// </summary>
                public Int16 nAcqFrc;

                /// <summary>
                /// Ｓ．Ｉ．Ｌ情報（0:バイパス／1：トラップ）
                /// </summary>
                public Int16 nAcqSil;

                #region === Ver4.00違い ===

                /// <summary>
                /// 旧版では予備
                /// </summary>
                public Int16 nTray;
                #endregion

                /// <summary>
                /// コレクションﾊﾞｲﾙの時間範囲（start time）
                /// </summary>
                public Int32 s_time;

                /// <summary>
                /// コレクションﾊﾞｲﾙの時間範囲（end time）
                /// </summary>
                public Int32 e_time;


                #region === Ver4.00追加 ===

                /// <summary>
                /// ターゲットイオン（マスクロマト対象イオン）用の開始質量数
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = TARGET_MZ_NUM)]
                public Int32[] lStartTargetMZ;

                /// <summary>
                /// ターゲットイオン（マスクロマト対象イオン）用の終了質量数
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = TARGET_MZ_NUM)]
                public Int32[] lEndTargetMZ;

                /// <summary>
                /// Ｍｓ情報（m/z値）
                /// </summary>
                public Int32 lBasePeakMZ;

                /// <summary>
                /// 複合バイアルの場合の文字列　
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
                public Byte[] szVialString;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
                public Byte[] reserve;
                #endregion

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Resets the scalars of the VER3 vial record, including nTray; the trailing
                    // reserve byte array is not assigned.
                    this.vial = 0;
                    this.nAcqFrc = 0;
                    this.nAcqSil = 0;
                    this.nTray = 0;
                    this.s_time = 0;
                    this.e_time = 0;
                    // Both target m/z arrays get TARGET_MZ_NUM (2) elements, equal to their
                    // SizeConst, so changing that constant changes the length here and in the
                    // declared layout together.
                    this.lStartTargetMZ = Enumerable.Repeat(0, TARGET_MZ_NUM).ToArray();
                    this.lEndTargetMZ = Enumerable.Repeat(0, TARGET_MZ_NUM).ToArray();
                    this.lBasePeakMZ = 0;
                    // szVialString becomes null rather than a 2-byte array, so indexing it after
                    // Clear throws until an array is assigned.
                    this.szVialString = null;
                }
            }

            /// <summary>
            /// フラクションレポートテーブル３の生データ構造体定義
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP_TABLE_VER3
            {
                /// <summary>
                /// フラクション装置と検知器のディレイタイム
                /// </summary>
                public Int32 delay;

                /// <summary>
                /// マックスバイアル数
                /// </summary>
                public UInt16 max_frac;

                /// <summary>
                /// フラクレポのバージョン情報（0:旧ヘッダ地、1:新ヘッダ地、
                ///                              3:Ver1.65(SP2呼応のA/B独立観測版)、4:Ver.2.0）     
                /// </summary>
                public Int16 nVersion;

                /// <summary>
                /// 直接注入法用の２カラム目検出器ﾃﾞｨﾚｲﾀｲﾑ 
                /// </summary>
                public Int32 detB_delay;

                /// <summary>
                /// ２カラムクロマト時の４CH目検出器のデータ取込み開始時間				
                /// </summary>
                public Int32 detC_delay;

                /// <summary>
                /// ２カラムクロマト時の５CH目検出器のデータ取込み開始時間				
                /// </summary>
                public Int32 detD_delay;

                /// <summary>
                /// ２カラムクロマト時のPDAのデータ取込み開始時間	
                /// </summary>
                public Int32 detPDA_delay;

                /// <summary>
                /// MSのデータ取込み開始時間（注：２カラムクロマト時用）
                /// </summary>
                public Int32 detMS_delay;

                /// <summary>
                /// フラクション装置の種別（0:SIL-9A、1:FRC-10A･11A、2:FRC-10A･11L）
                /// </summary>
                public Int16 nFracInstType;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
                public Int16[] reserve;

                /// <summary>
                /// 各バイアルデータ
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public LSSFractionReportTableStruct.S_LSS_FRACREP_VER3[] frac_data;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Same header reset as the version 1 table, but the entries are
                    // S_LSS_FRACREP_VER3 records that carry target m/z data.
                    this.delay = 0;
                    this.max_frac = 0;
                    this.nVersion = 0;
                    this.detB_delay = 0;
                    this.detC_delay = 0;
                    this.detD_delay = 0;
                    this.detPDA_delay = 0;
                    this.detMS_delay = 0;
                    this.nFracInstType = 0;
                    // Clear on the single entry gives it two-element target m/z arrays and a null
                    // szVialString.
                    this.frac_data = new LSSFractionReportTableStruct.S_LSS_FRACREP_VER3[1];
                    this.frac_data[0].Clear();

                }
                /// <summary>
                /// 配列要素の追加
                /// </summary>
                /// <param name="data">追加するデータ</param>
                public void AddData(LSSFractionReportTableStruct.S_LSS_FRACREP_VER3 data)
                {
                    // Appends one VER3 record by reallocating. The record's arrays are references,
                    // so the stored copy shares lStartTargetMZ, lEndTargetMZ and szVialString with
                    // the caller's value, and writing into those arrays later changes the stored
                    // entry too.
                    LSSFractionReportTableStruct.S_LSS_FRACREP_VER3[] toSet =
                            new LSSFractionReportTableStruct.S_LSS_FRACREP_VER3[this.frac_data.Length + 1];
                    Array.Copy(this.frac_data, toSet, this.frac_data.Length);
                    toSet[this.frac_data.Length] = data;
                    this.frac_data = null;
                    this.frac_data = toSet;
                }
            }

            /// <summary>
            /// フラクションレポートファイルの1データの生データ構造体定義、現4にも入っています。
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP
            {
                /// <summary>
                /// ﾊﾞｲﾙ位置 
                /// </summary>
                public UInt16 vial;

                /// <summary>
                /// コレクションﾊﾞｲﾙのナンバー（1～）
                /// </summary>
                public Int16 nAcqFrc;

                /// <summary>
                /// Ｓ．Ｉ．Ｌ情報（0:バイパス／1：トラップ）
                /// </summary>
                public Int16 nAcqSil;

                #region === Ver4.00違い ===

                /// <summary>
                /// 旧版では予備
                /// </summary>
                public Int16 nTray;
                #endregion

                /// <summary>
                /// コレクションﾊﾞｲﾙの時間範囲（start time）
                /// </summary>
                public Int32 s_time;

                /// <summary>
                /// コレクションﾊﾞｲﾙの時間範囲（end time）
                /// </summary>
                public Int32 e_time;


                #region === Ver4.00追加 ===

                /// <summary>
                /// ターゲットイオン（マスクロマト対象イオン）用の開始質量数
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = TARGET_MZ_NUM)]
                public Int32[] lStartTargetMZ;

                /// <summary>
                /// ターゲットイオン（マスクロマト対象イオン）用の終了質量数
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = TARGET_MZ_NUM)]

                public Int32[] lEndTargetMZ;

                /// <summary>
                /// Ｍｓ情報（m/z値）
                /// </summary>
                public Int32 lBasePeakMZ;

                /// <summary>
                /// 複合バイアルの場合の文字列　0～3
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]

                public Byte[] szVialString;

                /// <summary>
                /// バイアル位置の表示形式　0:Number 1:例：1_01 2:例：01_1
                /// </summary>
                public Int16 vialIndicateType;

                /// <summary>
                /// アライメント用予備
                /// </summary>
                public Int16 shortReserve;

                /// <summary>
                /// コレクション開始トリガ用の検出器チャンネル　現在は1のみ
                /// </summary>
                public Int16 startTriggerCh;

                /// <summary>
                /// コレクション終了トリガ用の検出器チャンネル　現在は1のみ
                /// </summary>
                public Int16 endTriggerCh;
                /// <summary>
                /// コレクション開始の閾値　単位：mAU
                /// </summary>
                public double startHeight;

                /// <summary>
                /// コレクション終了の閾値　単位：mAU
                /// </summary>
                public double endHeight;

                /// <summary>
                /// 直線の傾き　単位：mAU/sec
                /// </summary>
                public double startSlope;

                /// <summary>
                /// 直線の傾き　単位：mAU/sec
                /// </summary>
                public double endSlope;
                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public Int32[] reserve;

                #endregion

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Resets the current-layout vial record; reserve and shortReserve are not
                    // assigned.
                    vial = 0;
                    nAcqFrc = 0;
                    nAcqSil = 0;
                    nTray = 0;
                    s_time = 0;
                    e_time = 0;
                    // Two elements each, equal to TARGET_MZ_NUM and the declared SizeConst.
                    lStartTargetMZ = Enumerable.Repeat(0, TARGET_MZ_NUM).ToArray();
                    lEndTargetMZ = Enumerable.Repeat(0, TARGET_MZ_NUM).ToArray();
                    lBasePeakMZ = 0;
                    // szVialString is set to null rather than to the 4 bytes its SizeConst
                    // declares.
                    szVialString = null;
                    // 0 is the value of VIAL_DISP_NUMBER in VIAL_DISP_TYPE.
                    vialIndicateType = 0;
                    // The trigger channels are the only fields reset to 1 instead of 0, so a
                    // cleared record names channel 1 for both the start and the end trigger.
                    startTriggerCh = 1;
                    endTriggerCh = 1;
                    // The height thresholds (mAU) and the slopes (mAU/sec) all go back to 0.0.
                    startHeight = 0;
                    startSlope = 0;
                    endHeight = 0;
                    endSlope = 0;
                }
            }

            /// <summary>
            /// フラクションレポートテーブル４の生データ構造体定義
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct S_LSS_FRACREP_TABLE
            {
                /// <summary>
                /// フラクション装置と検知器のディレイタイム
                /// </summary>
                public Int32 delay;

                /// <summary>
                /// マックスバイアル数
                /// </summary>
                public UInt16 max_frac;

                /// <summary>
                /// フラクレポのバージョン情報（0:旧ヘッダ地、1:新ヘッダ地、
                ///                              3:Ver1.65(SP2呼応のA/B独立観測版)、4:Ver.2.0）     
                /// </summary>
                public Int16 nVersion;

                /// <summary>
                /// 直接注入法用の２カラム目検出器ﾃﾞｨﾚｲﾀｲﾑ 
                /// </summary>
                public Int32 detB_delay;

                /// <summary>
                /// ２カラムクロマト時の４CH目検出器のデータ取込み開始時間				
                /// </summary>
                public Int32 detC_delay;

                /// <summary>
                /// ２カラムクロマト時の５CH目検出器のデータ取込み開始時間				
                /// </summary>
                public Int32 detD_delay;

                /// <summary>
                /// ２カラムクロマト時のPDAのデータ取込み開始時間	
                /// </summary>
                public Int32 detPDA_delay;

                /// <summary>
                /// MSのデータ取込み開始時間（注：２カラムクロマト時用）
                /// </summary>
                public Int32 detMS_delay;

                /// <summary>
                /// フラクション装置の種別（0:SIL-9A、1:FRC-10A･11A、2:FRC-10A･11L）
                /// </summary>
                public Int16 nFracInstType;

                /// <summary>
                /// 予備
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
                public Int16[] reserve;

                /// <summary>
                /// 各バイアルデータ
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public LSSFractionReportTableStruct.S_LSS_FRACREP[] frac_data;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Header reset for the current table layout; reserve keeps its value.
                    this.delay = 0;
                    this.max_frac = 0;
                    this.nVersion = 0;
                    this.detB_delay = 0;
                    this.detC_delay = 0;
                    this.detD_delay = 0;
                    this.detPDA_delay = 0;
                    this.detMS_delay = 0;
                    this.nFracInstType = 0;
                    // The single entry is an S_LSS_FRACREP, whose Clear sets both trigger channels
                    // to 1, so a cleared table's first entry is not all zeros.
                    this.frac_data = new LSSFractionReportTableStruct.S_LSS_FRACREP[1];
                    this.frac_data[0].Clear();
                }
                /// <summary>
                /// 配列要素の追加
                /// </summary>
                /// <param name="data">追加するデータ</param>
                public void AddData(LSSFractionReportTableStruct.S_LSS_FRACREP data)
                {
                    // Appending copies every existing entry into a new array of Length + 1.
                    // Building n entries this way from a cleared start allocates n arrays and
                    // copies 1 + 2 + ... + n entries in total. Array fields inside data are shared
                    // by reference with the caller.
                    LSSFractionReportTableStruct.S_LSS_FRACREP[] toSet =
                            new LSSFractionReportTableStruct.S_LSS_FRACREP[this.frac_data.Length + 1];
                    Array.Copy(this.frac_data, toSet, this.frac_data.Length);
                    // data lands at the old Length index, so entries keep insertion order after
                    // the leading cleared entry.
                    toSet[this.frac_data.Length] = data;
                    this.frac_data = null;
                    this.frac_data = toSet;
                }
            }

            #endregion
            #region Enumerations
            /// <summary>
            /// フラクションレポートのバイアル位置の表示形式
            /// </summary>
            public enum VIAL_DISP_TYPE
            {
                /// <summary>
                /// 通常のイメージ
                /// </summary>
                VIAL_DISP_NUMBER = 0,

                /// <summary>
                /// 例：1_01
                /// </summary>
                VIAL_DISP_CHAR_NUMBER = 1,

                /// <summary>
                /// 例：01_1
                /// </summary>
                VIAL_DISP_NUMBER_CHAR = 2
            }

            #endregion
        }
    
        /// <summary>
        /// LSS ピーク検索テーブル構造体定義クラス
        /// </summary>
        internal static class LSSPeakTableStruct
        {
            /// <summary>
            /// カラムチェック最大設定数
            /// </summary>
            public const int LSS_COLUMN_CALC_MAX = 16;

            /// <summary>
            /// One peak row of a detector peak table. Under Pack = 8 each double aligns to 8 bytes,
            /// so field order decides padding. conc_calc_flag (2 bytes) followed by conc_pct leaves
            /// 6 padding bytes, while id_no, gr_no, aiConfidence and reserve3 together fill 8
            /// bytes, so area_pct needs none. Inserting or reordering fields moves every later
            /// offset. The four per-column arrays each hold LSS_COLUMN_CALC_MAX (16) elements.
            /// </summary>
            [StructLayout(LayoutKind.Sequential,Pack = 8)]
            public struct S_LSS_PEAK_DATA
            {
                /// <summary>
                /// 成分ステータスフラグ
                /// </summary>
                public Int32 flag;

                /// <summary>
                /// ピークのリテンションタイム値
                /// </summary>
                public Int32 rt;

                /// <summary>
                /// ピーク面積値
                /// </summary>
                public double area;

                /// <summary>
                /// 面積百分率(％)
                /// </summary>
                public double area_ratio;

                /// <summary>
                /// ピーク高さ値(ベースラインから)
                /// </summary>
                public double height;

                /// <summary>
                /// 高さ比率：最大高さ(％)
                /// </summary>
                public double height_ratio;

                /// <summary>
                /// (不使用)
                /// </summary>
                public double h1;

                /// <summary>
                /// (不使用)
                /// </summary>
                public double h2;

                /// <summary>
                /// (不使用)
                /// </summary>
                public Int32 t1;

                /// <summary>
                /// (不使用)
                /// </summary>
                public Int32 t2;

                /// <summary>
                /// l88から使用されるようになった
                /// </summary>
                public double ah;

                /// <summary>
                /// ピークが検出された地点の質量数. 表示波長がW1とW2の場合のピーク成分の波長２を示す
                /// </summary>
                public UInt16 mass;

                /// <summary>
                /// ピークタイプ
                /// </summary>
                public UInt16 type;

                /// <summary>
                /// 計算できなかった理由表示用フラグ
                /// </summary>
                public UInt16 pkt_err;

                /// <summary>
                /// ピーク番号
                /// </summary>
                public UInt16 peak_num;

                /// <summary>
                /// 5%幅のスタートタイム
                /// </summary>
                public Int32 t5_s;

                /// <summary>
                /// 5%幅のエンドタイム
                /// </summary>
                public Int32 t5_e;

                /// <summary>
                /// 10%幅のスタートタイム
                /// </summary>
                public Int32 t10_s;

                /// <summary>
                /// 10%幅のエンドタイム
                /// </summary>
                public Int32 t10_e;

                /// <summary>
                /// 50%幅のスタートタイム
                /// </summary>
                public Int32 t50_s;

                /// <summary>
                /// 50%幅のエンドタイム
                /// </summary>
                public Int32 t50_e;

                /// <summary>
                /// 5%ベースライン幅のスタートタイム
                /// </summary>
                public Int32 tUSP_s;

                /// <summary>
                /// 5%ベースライン幅のエンドタイム
                /// </summary>
                public Int32 tUSP_e;

                /// <summary>
                /// (不使用)
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
                public Int16[] reserve2;

                /// <summary>
                /// 最大高さ 5%ベースラインでのスタート高さ 
                /// </summary>
                public double hUSP_s;

                /// <summary>
                /// 5%ベースラインでのエンド高さ
                /// </summary>
                public double hUSP_e;

                /// <summary>
                /// 5%ベースラインでのスタートフロンティングファクタ
                /// </summary>
                public double fUSP_s;

                /// <summary>
                /// 5%ベースラインでのエンドフロンティングファクタ
                /// </summary>
                public double fUSP_e;

                /// <summary>
                /// 任意ベースライン用のスタートタイム
                /// </summary>
                public Int32 tUserPlate_s;

                /// <summary>
                /// 任意ベースライン用のスタートタイム
                /// </summary>
                public Int32 tUserPlate_e;

                /// <summary>
                /// 任意ベースライン用のテーリングファクタ 
                /// </summary>
                public Int32 tUserTailing_s;

                /// <summary>
                /// 任意ベースライン用のスタートタイム
                /// </summary>
                public Int32 tUserTailing_e;

                /// <summary>
                /// 任意ベースライン用の分離度
                /// </summary>
                public Int32 tUserResolution_s;

                /// <summary>
                /// 任意ベースライン用スタートタイム
                /// </summary>
                public Int32 tUserResolution_e;

                /// <summary>
                /// コンセントレーション値。 補正によって算出される。
                /// </summary>
                public double conc;

                /// <summary>
                /// ピークID番号
                /// </summary>
                public Int16 id_no;

                /// <summary>
                /// グループ化番号
                /// </summary>
                public Int16 gr_no;

                /// <summary>
                /// AI判定信頼度
                /// </summary>
                public Int16 aiConfidence;


                /// <summary>
                /// 予備
                /// </summary>
                public Int16 reserve3;

                /// <summary>
                /// 面積比
                /// </summary>
                public double area_pct;
                /// <summary>
                /// 高さ比
                /// </summary>
                public double height_pct;

                /// <summary>
                /// カラムチェック結果フラグ。計算エラー項目毎のエラー理由をビットで割当
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_COLUMN_CALC_MAX)]
                public UInt16[] colchk_err_flag;
                /// <summary>
                /// k'(成分保持能力)
                /// </summary>
                public double k_prime;
                /// <summary>
                /// ２０以下
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_COLUMN_CALC_MAX)]
                public double[] number_theo_plate;
                /// <summary>
                /// ２０以下
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_COLUMN_CALC_MAX)]
                public double[] height_theo_plate;

                /// <summary>
                /// テーリング係数
                /// </summary>
                public double tailing_factor;
                /// <summary>
                /// 分離度
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_COLUMN_CALC_MAX)]
                public double[] resolution;
                /// <summary>
                /// 分離度
                /// </summary>
                public double separation_factor;

                /// <summary>
                /// テーリング係数(10%)
                /// </summary>
                public double tailing_factor10;

                /// <summary>
                /// 同一性指標
                /// </summary>
                public double sim_index;

                /// <summary>
                /// 相対保持時間
                /// </summary>
                public double relative_rt;

                /// <summary>
                /// ユーザテーリング係数
                /// </summary>
                public double tailing_factor_user;

                /// <summary>
                /// 最大高さ 5%ベースラインでのインフレークション開始時間
                /// </summary>
                public Int32 tUSP_infl_s;
                /// <summary>
                /// 最大高さ 5%ベースラインでのインフレークション終了時間
                /// </summary>
                public Int32 tUSP_infl_e;

                /// <summary>
                /// 最大高さ 5%ベースラインでのインフレークション開始高さ
                /// </summary>
                public double hUSP_infl_s;
                /// <summary>
                /// 5%ベースラインでのインフレークション終了高さ
                /// </summary>
                public double hUSP_infl_e;

                /// <summary>
                /// コンセントレーション値。 補正に求めた過程。
                /// </summary>
                public UInt16 conc_calc_flag;


                /// <summary>
                /// 濃度(パーセント)
                /// </summary>
                public double conc_pct;
                /// <summary>
                /// 規格化(内標)
                /// </summary>
                public double norm_conc;
                /// <summary>
                /// S/N比
                /// </summary>
                public double sn_ratio;
                /// <summary>
                /// ノイズ値
                /// </summary>
                public double noise;
                /// <summary>
                /// 検出限界
                /// </summary>
                public double detect_limit;
                /// <summary>
                /// 定量限界
                /// </summary>
                public double quant_limit;
                /// <summary>
                ///「ピーク-バレー」値
                /// </summary>
                public double dPeakValley;
                /// <summary>
                /// 「高さ-バレー」値
                /// </summary>
                public double dHeightValley;

                /// <summary>
                /// 飽和補正値
                /// </summary>
                public double saturate_correct_factor;

                /// <summary>
                /// 飽和補正値
                /// </summary>
                public Int32 saturate_correct_wave;

                /// <summary>
                /// 飽和補正値
                /// </summary>
                public Int32 saturate_correct_spc_time;
                /// <summary>
                /// クリアする
                /// </summary>
                public void Clear()
                {

                    // Only flag and the four fixed arrays are reset; rt, area, the width times and
                    // the other scalars keep their previous values, so a reused row still carries
                    // old numbers after Clear.
                    flag = 0;
                    // Each array is rebuilt at LSS_COLUMN_CALC_MAX (16) elements to match its
                    // SizeConst; for colchk_err_flag, zero means no error bits are set.
                    colchk_err_flag = Enumerable.Repeat((UInt16)0, LSS_COLUMN_CALC_MAX).ToArray();
                    number_theo_plate = Enumerable.Repeat(0.0, LSS_COLUMN_CALC_MAX).ToArray();
                    height_theo_plate = Enumerable.Repeat(0.0, LSS_COLUMN_CALC_MAX).ToArray();
                    // All four arrays are new objects, so references taken earlier to the old
                    // arrays keep their old contents.
                    resolution = Enumerable.Repeat(0.0, LSS_COLUMN_CALC_MAX).ToArray();
                }
            }
            /// <summary>
            /// PDA ピーク・テーブルデータ構造体
            /// </summary>
            [StructLayout(LayoutKind.Sequential,Pack = 8)]
            public struct S_PDA_PEAK_DATA
            {
                /// <summary>
                /// 成分の通常ピーク・テーブル(PKTABLE)
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public S_LSS_PEAK_DATA[] peak_data;
                /// <summary>
                /// 最小ピュリティ指数
                /// </summary>
                public double min_purity_index;
                /// <summary>
                /// ピュリティ指数
                /// </summary>
                public double purity_index;
                /// <summary>
                /// 同一性指標の閥値
                /// </summary>
                public double sim_pt_threshold;
                /// <summary>
                /// 高さピュリティ指数
                /// </summary>
                public double _3pt_purity_index;
                /// <summary>
                /// 高さ同一性指標
                /// </summary>
                public double _3pt_sim;
                /// <summary>
                /// 高さ同一性指標の閥値
                /// </summary>
                public double _3pt_threshold;
                /// <summary>
                /// implcated ピュリティ指数
                /// </summary>
                public double upslope_purity_index;
                /// <summary>
                /// ピークの立上り部分の同一性指標
                /// </summary>
                public double upslope_sim;
                /// <summary>
                /// ピークの立上り部分の同一性指標の閥値
                /// </summary>
                public double upslope_theshold;
                /// <summary>
                /// implcated ピュリティ指数
                /// </summary>
                public double downslope_purity_index;
                /// <summary>
                /// ピークの立下り部分の同一性指標
                /// </summary>
                public double downslope_sim;
                /// <summary>
                /// ピークの立下り部分の同一性指標の閥値
                /// </summary>
                public double downslope_theshold;
                /// <summary>
                /// 吸収極大波長分析１(LAMBDA_MAX)
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public PDASpectrumTableStruct.S_UVSPEC_LAMBDA_INFO[] LInfo;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Resets the purity, similarity threshold and slope fields; _3pt_sim and LInfo
                    // are not assigned here.
                    this.min_purity_index = 0;
                    this.purity_index = 0;
                    this.sim_pt_threshold = 0;
                    this._3pt_purity_index = 0;
                    this._3pt_threshold = 0;
                    this.upslope_purity_index = 0;
                    this.upslope_sim = 0;
                    this.upslope_theshold = 0;
                    this.downslope_purity_index = 0;
                    this.downslope_sim = 0;
                    this.downslope_theshold = 0;
                    // One inner peak row matches SizeConst = 1, and its Clear gives it the four
                    // 16-element arrays.
                    this.peak_data = new S_LSS_PEAK_DATA[1];
                    this.peak_data[0].Clear();
                }
            }
            /// <summary>
            /// PDA ピーク・テーブル構造体
            /// </summary>
            [StructLayout(LayoutKind.Sequential,Pack = 8)]
            public struct S_PDA_PEAK_TBL
            {
                /// <summary>
                /// 通常ピーク総数
                /// </summary>
                public Int32 total_peaks;

                /// <summary>
                /// (不使用)
                /// </summary>
                public Int32 lDelayTime;

                /// <summary>
                /// ドリフト値
                /// </summary>
                public double dDrift;

                /// <summary>
                /// PDA ピーク・テーブルデータ 
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public LSSPeakTableStruct.S_PDA_PEAK_DATA[] peak_data;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Resets the counters and drift, then rebuilds peak_data with one cleared PDA
                    // entry, which in turn clears its own single S_LSS_PEAK_DATA row, so Clear
                    // reaches two levels of nesting.
                    this.total_peaks = 0;
                    this.lDelayTime = 0;
                    this.dDrift = 0;
                    // SizeConst = 1 on peak_data matches this one-element array; AddData can make
                    // the managed array longer than that declared inline size.
                    this.peak_data = new S_PDA_PEAK_DATA[1];
                    this.peak_data[0].Clear();
                }
                /// <summary>
                /// 配列要素の追加
                /// </summary>
                /// <param name="data">追加するデータ</param>
                public void AddData(S_PDA_PEAK_DATA data)
                {
                    // Appends one PDA peak entry and leaves total_peaks unchanged. The array
                    // fields of data (peak_data, LInfo) are copied as references, so the table and
                    // the caller's value share those inner arrays. Calling this before peak_data
                    // is set throws NullReferenceException.
                    S_PDA_PEAK_DATA[] toSet = new S_PDA_PEAK_DATA[this.peak_data.Length + 1];
                    Array.Copy(this.peak_data, toSet, this.peak_data.Length);
                    toSet[this.peak_data.Length] = data;
                    this.peak_data = null;
                    this.peak_data = toSet;
                }
            }
            /// <summary>
            /// 検出器 ピーク・テーブル構造体
            /// </summary>
            [StructLayout(LayoutKind.Sequential,Pack = 8)]
            public struct S_LSS_PEAK_TBL
            {
                /// <summary>
                /// 通常ピーク総数
                /// </summary>
                public Int32 total_peaks;

                /// <summary>
                /// プレスキャン0, ALD予見時の前パルスまでの時間
                /// </summary>
                public Int32 lDelayTime;

                /// <summary>
                /// ドリフト値
                /// </summary>
                public double dDrift;

                /// <summary>
                /// ピーク・テーブルデータ 
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public LSSPeakTableStruct.S_LSS_PEAK_DATA[] peak_data;

                /// <summary>
                /// クリアします
                /// </summary>
                public void Clear()
                {
                    // Same reset as the PDA table: counters and drift go to zero, leaving one
                    // cleared row, so a cleared table has a peak_data length of 1 while
                    // total_peaks reads 0.
                    this.total_peaks = 0;
                    this.lDelayTime = 0;
                    this.dDrift = 0;
                    // Here the single row is an S_LSS_PEAK_DATA itself, not wrapped in a PDA entry
                    // as in S_PDA_PEAK_TBL.
                    this.peak_data = new S_LSS_PEAK_DATA[1];
                    this.peak_data[0].Clear();
                }
                /// <summary>
                /// 配列要素の追加
                /// </summary>
                /// <param name="data">追加するデータ</param>
                public void AddData(S_LSS_PEAK_DATA data)
                {
                    // Appends one detector peak row by reallocating and copying; after Clear and
                    // three AddData calls, peak_data.Length is 4 with the cleared row at index 0,
                    // and total_peaks is still 0.
                    S_LSS_PEAK_DATA[] toSet = new S_LSS_PEAK_DATA[this.peak_data.Length + 1];
                    Array.Copy(this.peak_data, toSet, this.peak_data.Length);
                    toSet[this.peak_data.Length] = data;
                    this.peak_data = null;
                    this.peak_data = toSet;
                }
            }
        }
    }
}
