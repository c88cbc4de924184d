using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    // ネイティブ構造体定義クラス
    internal static partial class NativeStructures
    {
        /// <summary>
        /// 定量用パラメータ
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(QuantitationParam))]
        public class S_LSS_QUANT
        {
            /// <summary>
            /// Fields marked with ConversionField are matched to members of QuantitationParam by
            /// name; fields with no attribute, such as reserve, are not converted.
            /// </summary>
            public static readonly Converter<S_LSS_QUANT, QuantitationParam> Converter = new Converter<S_LSS_QUANT, QuantitationParam>();

            /// <summary>
            /// 定量方法
            /// S_QUAN_PARAM_METHOD_NORMALIZED = 0
            /// S_QUAN_PARAM_ISTD_BASE = 1
            /// S_QUAN_PARAM_EXTERNAL_STANDARD = 2
            /// S_QUAN_PARAM_ABSOLUTE_CAL = 3
            /// S_QUAN_PARAM_NO_CAL = 4
            /// </summary>
            [ConversionField("Method")]
            private short method;
            /// <summary>
            /// EventMode = 0
            /// AreaMode = 1
            /// HeightMode = 2
            /// </summary>
            [ConversionField("CalcBy")]
            private short calc_by;
            /// <summary> linear = 0, parabola   = 1, cubic      = 2 </summary>
            [ConversionField("Function")]
            private short function;
            /// <summary> 
            /// cc_weight_non   = 0 (without weighted)
            /// cc_weight_conc  = 1
            /// cc_weight_1_x   = 2
            /// cc_weight_1_x2  = 3
            /// </summary>
            [ConversionField("WeightedRegression")]
            private short weighted_regression;
            /// <summary>Through origin</summary>
            [ConversionField("ZeroThrough")]
            private short zero_through;
            /// <summary>濃度レベル数</summary>
            [ConversionField("LevelMax")]
            private short level_max;
            /// <summary> Peak から濃度を求める際のY軸設定</summary>
            [ConversionField("YaxisType")]
            private short yaxis_type;
            /// <summary>
            /// This untagged short keeps the following fields at their binary offsets.
            /// </summary>
            private short reserve;
            /// <summary>希釈率を使用する</summary>
            [ConversionField("UseDilfactor")]
            private short use_dilfactor;
            /// <summary>既定の相対イオンビーン比が 0 の場合は 1 をセット</summary>
            [ConversionField("DefaultRelIonRatio")]
            private short default_rel_ion_ratio;
            /// <summary>参照イオンの上限値を使用する（0：しない、1：する）</summary>
            [ConversionField("UseRefIonUpper")]
            private short use_RefIonUpper;
            /// <summary>手動ピーク同定結果を保持するかどうか（1：しない、1：する）</summary>
            [ConversionField("KeepManualIdentification")]
            private short keep_manual_identification;
            /// <summary>定量の前処理オフセット補正の使用フラグ（１：使用する、０：使用しない）</summary>
            [ConversionField("UseOffsetCorrect")]
            private short nUseOffsetCorrect;
            /// <summary>選択した濃度レベルでオフセット補正を利用する（濃度レベルは1始まり）</summary>
            [ConversionField("OffsetCorrectLevel")]
            private short nOffsetCorrectLevel;
            /// <summary>積算スペクトルで絞込みを行うかどうか</summary>
            [ConversionField("IsSearchMergedSpectrum")]
            private short isSearchMergedSpectrum;
            /// <summary>既定参照イオンモード（0：マルチ参照イオン、1：シングル参照イオン）</summary>
            [ConversionField("DefaultRefIonMode")]
            private short nDefaultRefIonMode;
            /// <summary>
            /// ユニット名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] unit;
            /// <summary>Calibration 濃度配列(レベル毎)</summary>
            [ConversionField("Conc"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            private float[] conc;
            /// <summary>wb_flag</summary>
            [ConversionField("WbFlag")]
            private short wb_flag;
            /// <summary>参照イオンの参照保持時間の差の幅（範囲：0.1～99999）</summary>
            [ConversionField("RefWindow")]
            private short ref_window;
            /// <summary>参照イオンに対するターゲットイオン検出の保持時間の差の幅（範囲：0.1～99999）</summary>
            [ConversionField("TargWindow")]
            private short targ_window;
            /// <summary>ピークの同定作業のモード（別化合物優先、同一化合物優先）</summary>
            [ConversionField("IdentifyPriority")]
            private short identify_priority;
            /// <summary>既定のPeak 幅</summary>
            [ConversionField("DefaultBand")]
            private int default_band;
            /// <summary>複数参照イオン定量機能の使用（0：無し、1：有り）</summary>
            [ConversionField("UseRefions")]
            private short use_refions;
            /// <summary>複数参照イオンでの検索で、S/N を使用した選別の使用（0：無し、1：有り）</summary>
            [ConversionField("UseSindex")]
            private short use_sindex;
            /// <summary>既定サーチモード（0：単一化合物、1：複数化合物）</summary>
            [ConversionField("DefaultArMode")]
            private short default_ar_mode;
            /// <summary>終了基準（0：ピークエンド、1：リテンションタイムとピーク幅）</summary>
            [ConversionField("PeakSelect")]
            private short peak_select;
            /// <summary>ピークの様態を区別するモード（0：単独、1：近接、2：オーバーラップ、3：ショルダー）</summary>
            [ConversionField("GroupingMode")]
            private short grouping_mode;
            /// <summary>検出下限</summary>
            [ConversionField("MinSi")]
            private short min_si;
            /// <summary>同定作業で保持時間を指定して同定化合物を入れ替えるかどうか</summary>
            [ConversionField("RtReplaceMode")]
            private short rt_replace_mode;
            /// <summary>同定作業で理論値を指定して同定化合物を入れ替えるかどうか</summary>
            [ConversionField("ProctReplaceMode")]
            private short proct_replace_mode;
            /// <summary>同定作業でイオン比を指定して同定化合物を入れ替えるかどうか</summary>
            [ConversionField("IonratioReplaceMode")]
            private short ionratio_replace_mode;
            /// <summary>既定のイオンビーン比（０の場合は１）</summary>
            [ConversionField("DefaultIonRatio")]
            private short default_ion_ratio;
            /// <summary>図モード（0：保持時間、1：フラグメント）</summary>
            [ConversionField("FigureMode")]
            private short figure_mode;
            /// <summary>図表の表示経の有効精度(0：1e-1, 1：1e-2 ... 1e-8)</summary>
            [ConversionField("SignifFigure")]
            private short signif_figure;
            /// <summary>重度クロマトピーク方法（0：考慮する、1：考慮しない）</summary>
            [ConversionField("IrefpIdentifyMode")]
            private short irefp_identify_mode;
            /// <summary>ピークの様態を区別するための前処理（0：使用する、1：使用しない）</summary>
            [ConversionField("DeleteGroupingprocess")]
            private short delete_groupingprocess;
            /// <summary>コンタミ確認の使用</summary>
            [ConversionField("IdenfifyContamination")]
            private short idenfify_contamination;
            /// <summary> ブランク一致判定（blank optional allowance）オプション値</summary>
            [ConversionField("MaxConctamination")]
            private short max_conctamination;
            /// <summary> 同定結果の上位ｎを表示</summary>
            [ConversionField("SearchIdentResult")]
            private short search_identresult;
            /// <summary> マルチピーク同定の使用（0：無し、1：有り）</summary>
            [ConversionField("MultiPeakIdentify")]
            private short multi_peak_identify;
            /// <summary> グループの差が 2sec の場合のマルチピーク同定使用（0：無し、1：有り）</summary>
            [ConversionField("IdentifyNdPeaks")]
            private short identify_ndpeaks;
            /// <summary> マルチピーク同定を考慮して定量を行うかどうか</summary>
            [ConversionField("UseFigure")]
            private short use_figure;
            /// <summary> リテンションタイム設定モード（0：HD 保持時間、1：絶対時間、）</summary>
            [ConversionField("DefaultProcTimeMode")]
            private short default_proctime_mode;
            /// <summary>プロセスタイムWb（リテンションタイム設定モードが絶対時間の場合、初期値 (16:00 を 1600 と設定)）</summary>
            [ConversionField("DefaultProcTimeWb")]
            private short default_proctime_wb;
            /// <summary> プロセスタイムRt（相対保持時間）（単位　ｍｉｎ）</summary>
            [ConversionField("DefaultProcTimeRt")]
            private int default_proctime_rt;
            /// <summary>キャリブレーション構築でグループの差分が 2sec の場合の自働算出モード（0：算出しない、1：算出する）</summary>
            [ConversionField("UseCalibNdPeaks")]
            private short use_calib_ndpeaks;
            /// <summary>同定結果を用いた定量で差し替えを使用するかどうか（0 の場合は同定結果の差し替えをおこなわない）</summary>
            [ConversionField("QuantNdPeaks")]
            private short quant_ndpeaks;
            /// <summary>マルチピーク同定後に未同定ピークを削除するかどうか</summary>
            [ConversionField("RemoveUnidPeaks")]
            private short remove_unidpeaks;
            /// <summary>同定方向を逆にする機能（0：無し、1：有り）</summary>
            [ConversionField("IsReverseSearch")]
            private byte reverse_search;
            /// <summary>定量イベント設定（0：Manual, 1：Auto）</summary>
            [ConversionField("QuantEvent")]
            private byte quant_event;

            /// <summary>
            /// Conversion goes through this property rather than the raw byte array, so the unit
            /// name is kept as a string on the managed side.
            /// </summary>
            [ConversionField(null)]
            private string UnitName
            {
                // Decoding stops at the first terminator inside the fixed buffer.
                get { return Tool.BytesToString(unit); }
                // Writing always produces an 8-byte array to match SizeConst; a longer name cannot
                // be kept whole in the record.
                set { unit = Tool.StringToBytes(value, 8); }
            }

            //サイズ
            private static readonly int DefaultSize = 364;

            // 静的コンストラクタで構造体サイズチェック
            static S_LSS_QUANT() { Debug.Assert(DefaultSize == Marshal.SizeOf(typeof(S_LSS_QUANT))); }
        }
        /// <summary>
        /// Class containing view data.
        /// Member arrays are a little redundant, but the structure of views includes variable-length arrays,
        /// so we can not write code to read from and write to views.
        /// This is used to make it easier to access views.
        /// </summary>
        internal class S_LSS_CAL_DATA_FILE
        {
            /// <summary>STRUCTURE: LSSCALDATA_CORE</summary>
            /// <remarks>
            /// This structure represents the calibration data file (".lsscal").
            /// This structure has an undefined part.
            /// The undefined part is defined by accompanying information.
            ///    File names , Date/Time and Version
            /// The accompanying information is recorded following the structure.
            /// </remarks>
            [StructLayout(LayoutKind.Sequential)]
            [ConversionType(typeof(LSSCalibDataFile))]
            internal class S_LSS_CAL_DATA_CORE
            {
                /// <summary>
                /// One shared converter per record type maps the fields tagged with ConversionField
                /// to and from the managed object.
                /// </summary>
                public static readonly Converter<S_LSS_CAL_DATA_CORE, LSSCalibDataFile> Converter = new Converter<S_LSS_CAL_DATA_CORE, LSSCalibDataFile>();

                [ConversionField("make_calib_curve")]
                private short make_calib_curve;
                [ConversionField("level_max")]
                private short level_max;
                [ConversionField("id_max")]
                private short id_max;
                /// <summary>
                /// Unmapped reserve fields keep the binary layout and must stay in place and keep
                /// their types.
                /// </summary>
                private short reserve0;
                private int reserve3;
                private short reserve1;
                [ConversionField("make_calib_curve_group")]
                private short make_calib_curve_group;
                [ConversionField("group_max")]
                private short group_max;
                [ConversionField("nBuiltBy")]
                private short nBuiltBy;
                /// <summary>
                /// Padding that holds the following fields at their fixed offsets; it is never
                /// converted.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
                private short[] reserve2;
                [ConversionField("av_times")]
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                private short[] av_times;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)]
                private int[] file_pointer;  // filename data offset (1-origin); 0 = empty
                /// <summary>
                /// The startup time is split into two 32-bit halves, which keeps the surrounding
                /// fields at 4-byte alignment; it is left out of conversion.
                /// </summary>
                [ConversionField(null)]
                private uint dwLowStartupDateTime;
                [ConversionField(null)]
                private int dwHighStartupDateTime;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)]
                private int[] info_pointer;

                /// <summary>
                /// The replacement must have exactly the same length as the marshalled array (640),
                /// or the record would no longer marshal to its fixed size.
                /// </summary>
                public void SetInfoPointer(int[] info_pointer)
                {
                    Trace.Assert(this.info_pointer.Length == info_pointer.Length);
                    // The caller's array is stored by reference, not copied, so later changes to
                    // it show through in this record.
                    this.info_pointer = info_pointer;
                }

                private IEnumerable<(int lvIndex, int rpIndex, int bytePosition)> GetFileNameBytePositions()
                {
                    return GetBytePositions(file_pointer, level_max, av_times);
                }

                /// <summary>
                /// Gives the positions inside the accompanying info stream, decoded with the same
                /// rules as the file-name table.
                /// </summary>
                public IEnumerable<(int lvIndex, int rpIndex, int bytePosition)> GetCalibDataInfoStreamPositions()
                {
                    return GetBytePositions(info_pointer, level_max, av_times);
                }

                /// <summary>
                /// Empty slots are left out, so the dictionary holds only levels and repeats that
                /// have a file name.
                /// </summary>
                public LSSCalibDataFile.FileNameDictionary GetFileNames(byte[] fileNameBytes)
                {
                    var result = new LSSCalibDataFile.FileNameDictionary();
                    foreach (var (lvIndex, rpIndex, bytePosition) in GetFileNameBytePositions())
                    {
                        int lv = lvIndex;
                        int rp = rpIndex;
                        int start_pos = bytePosition;
                        // Reads from the offset up to the first zero byte; if the name runs to the
                        // end of the array with no terminator, everything after the offset is
                        // taken.
                        var nameBytes = fileNameBytes
                                .Skip(start_pos)
                                .TakeWhile(element => element != '\0');

                        var filename = Tool.BytesToString(nameBytes.ToArray());

                        // The dictionary is keyed 1-based, so 0-based indexes from the table are
                        // raised by 1 here.
                        result.SetFileName(lv + 1, rp + 1, filename);
                    }

                    return result;
                }

                public void CreateFileNameBytesAndUpdateFilePointer(
                    LSSCalibDataFile.FileNameDictionary fileNames, out byte[] fileNameBytes)
                {
                    // The flat table is laid out as levels times SAMPLE_MAX_OPTION repeats; its
                    // length must stay 640 to match the marshalled SizeConst.
                    Trace.Assert(this.file_pointer.Length == 640);

                    using (var writer = new BinaryWriter(new MemoryStream()))
                    {
                        // The pointer table is zeroed first so any level or repeat that has no
                        // entry in fileNames reads back as empty rather than keeping a stale
                        // offset.
                        Array.Clear(this.file_pointer, 0, this.file_pointer.Length);

                        foreach (var (lv, rp, filename) in fileNames.Items)
                        {
                            // Levels and repeats come in 1-based from the dictionary; subtracting
                            // 1 gives the 0-based row and column of the flat pointer table.
                            var lvIndex = lv - 1;
                            var rpIndex = rp - 1;

                            // Each slot is the 1-based byte offset of the name in the packed
                            // table, so 0 is kept free to mean "no file"; the first name gets 1,
                            // and a 5-character name followed by its terminator puts the next one
                            // at 7.
                            this.file_pointer[lvIndex * SAMPLE_MAX_OPTION + rpIndex] = (int)writer.BaseStream.Position + 1;
                            writer.Write(Tool.StringToBytes(filename));
                            // A single zero byte ends each name; GetFileNames stops reading at
                            // that byte, so a name that itself holds a zero byte would come back
                            // cut short.
                            writer.Write((byte)0);
                        }

                        // The returned bytes are only the names and terminators in write order;
                        // the offsets stored in file_pointer index into exactly this array.
                        fileNameBytes = ((MemoryStream)writer.BaseStream).ToArray();
                    }
                }

                /// <summary>
                /// Shared by the file-name and info tables, which use the same 1-based offset
                /// scheme and the same level-by-repeat layout; results are produced lazily in level
                /// order, then repeat order.
                /// </summary>
                private static IEnumerable<(int lvIndex, int rpIndex, int bytePosition)> GetBytePositions(
                    int[] pointer, int level_max, short[] av_times)
                {
                    var lvIndex = 0;
                    // level_max and av_times come from the record itself; a level_max above 64 or
                    // a repeat count above SAMPLE_MAX_OPTION would index past the arrays.
                    while (lvIndex < level_max)
                    {
                        // Only the first av_times[level] repeats of each level are visited; slots
                        // past that count are ignored even if they hold an offset.
                        var rpCount = av_times[lvIndex];
                        var rpIndex = 0;
                        while (rpIndex < rpCount)
                        {
                            // Subtracting 1 turns the stored 1-based offset back to a byte index,
                            // so an empty slot (0) becomes -1 and is skipped by the check below.
                            var bytePosition = pointer[lvIndex * SAMPLE_MAX_OPTION + rpIndex] - 1;
                            if (bytePosition >= 0)
                            {
                                yield return (lvIndex, rpIndex, bytePosition);
                            }

                            rpIndex++;
                        }

                        lvIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// 検量線情報 (共通部)
        /// </summary>
        public class S_LSS_CAL_DATINFO_ORG
        {
            /// <summary>
            /// The header gives the lengths of the sections that follow, including the XML part.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class S_LSS_CAL_DATINFO_ORG_HEAD
            {
                /// <summary>上位機種ヘッダー戦闘までのサイズ</summary>
                public int lSize;
                /// <summary>バージョン</summary>
                public short nVersion;
                /// <summary>
                /// Padding after the short version keeps lXMLSize 4-byte aligned.
                /// </summary>
                public short nReserve;
                /// <summary>XML 部分のサイズ</summary>
                public int lXMLSize;
            }
            /// <summary>
            /// This mirrors the leading fields of S_LSS_SAMPLE_INFO without its trailing vial
            /// number and IDs.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class S_LSS_SAMPLE_INFO_ORG
            {
                /// <summary>リザーブ領域(ダミー用)</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] vial_num;
                /// <summary>濃度レベル番号</summary>
                public short level;
                /// <summary>サンプルタイプID</summary>
                public short smpl_type_id;
                /// <summary>サンプルタイプのマスク値（内部用）</summary>
                public short smpl_type_mask;
                /// <summary>
                /// The marshalling attribute applies to smpl_type even though it comes before the
                /// doc comment.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                /// <summary>サンプルタイプ</summary>
                public byte[] smpl_type;
                /// <summary>サンプル名</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] smpl_name;
                /// <summary>サンプルID</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] smpl_id;
                /// <summary>オペレータ名称</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] operator_name;
                /// <summary>内部／外部標準への摂取量</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public float[] is_amount;
                /// <summary>サンプル量</summary>
                public float smpl_amount;
                /// <summary>希釈率</summary>
                public float dil_factor;
                /// <summary>注入量</summary>
                public float inj_vol;
                /// <summary>多重注入回数(1～)</summary>
                public short multi_inj_num;
                /// <summary>内部／外部標準の数（内部用）</summary>
                public short is_count;
                /// <summary>オートサンプラーから読み取った指定バーコード</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] barcode;
                /// <summary>Sample information Stable time (Low 32bit)</summary>
                public UInt32 dwLowDateTime;
                /// <summary>Sample information Stable time (High 32bit)</summary>
                public UInt32 dwHighDateTime;
                /// <summary>オペレータ ID</summary>
                public int operator_id;
                /// <summary>トレイ名</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] tray_name;
                /// <summary>内部／外部標準のマルチ注入モード</summary>
                public short is_amount_mode;
                /// <summary>
                /// An int after a short brings in 2 bytes of padding before it; the field order
                /// must not change.
                /// </summary>
                public int reserve;
                /// <summary>マルチ注入可能モード</summary>
                public short repeat_inj;
                /// <summary>
                /// The injection count and total volume have no doc; they are unsigned 32-bit
                /// values.
                /// </summary>
                public UInt32 dwNumOfInj;
                public UInt32 dwTotalInjVol;
                /// <summary>リザープ領域</summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
                public byte[] reserve3;

                /// <summary>
                /// Every fixed array is created at its SizeConst length, because marshalling a
                /// ByValArray that is null or of another length does not give the fixed layout.
                /// </summary>
                public S_LSS_SAMPLE_INFO_ORG()
                {
                    vial_num = new byte[8];
                    
                    smpl_type = new byte[32];
                    smpl_name = new byte[64];
                    smpl_id = new byte[32];
                    operator_name = new byte[32];
                    is_amount = new float[32];
                    
                    barcode = new byte[32];
                    tray_name = new byte[32];
                    reserve3 = new byte[52];
                }
            }
        }


        /// <summary>
        /// STRUCTURE: LSSCALCURVE
        /// calibration curve itself. </summary>
        /// <remarks>
        /// public struct
        /// </remarks>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCalibCurve))]
        public class S_LSS_CAL_CURVE
        {
            //C++側の定義ではなし
            public static readonly Converter<S_LSS_CAL_CURVE, LSSCalibCurve> Converter = new Converter<S_LSS_CAL_CURVE, LSSCalibCurve>();

            /// <summary>
            /// Component Id Number this curve is created for
            /// </summary>
            [ConversionField(null)]
            private short id_no;
            /// <summary>
            /// Is calibration curve data valid? 0 = invalid; 1 = valid
            /// </summary>
            [ConversionField(null)]
            private short cal_flag;
            /// <summary>
            /// regression formula LSSCC_LINEAR ( linear )         = 0
            /// LSSCC_QUADRATIC ( parabola )    = 1
            /// LSSCC_CUBIC     ( cubic )       = 2
            /// </summary>
            [ConversionField(null)]
            private short function;
            /// <summary>
            /// weighted regression
            /// LSSW_NONE           = 0(not weighted)
            /// LSSW_BY_CONC        = 1 ( weight = 1/{concentration} )
            /// LSSW_BY_X           = 2 ( weight = 1/{peak intensity} )
            /// LSSW_BY_X_SQUARED   = 3 ( weight = 1/{peak intensity}^2 )
            /// </summary>
            [ConversionField(null)]
            private short weighted_regression;
            /// <summary>
            /// To pass throgh the origin? 0 = no; 1 = through the origin;
            /// </summary>
             [ConversionField(null)]
            private short calib_calc_flag;
            /// <summary>
            /// Three shorts of padding after five shorts bring the total to 16 bytes, so the 64-bit
            /// cal_level begins on an 8-byte boundary.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            private short[] reserve1;
            /// <summary>
            /// CalLevel
            /// </summary>
            [ConversionField(null)]
            private long cal_level;
            /// <summary>
            /// CalPoint
            /// </summary>
            [ConversionField(null)]
            private long cal_point;
            /// <summary>
            /// F3
            /// </summary>
            [ConversionField(null)]
            private double f3;
            /// <summary>
            /// F2
            /// </summary>
            [ConversionField(null)]
            private double f2;
            /// <summary>
            /// F1
            /// </summary>
            [ConversionField(null)]
            private double f1;
            /// <summary>
            /// F0
            /// </summary>
            [ConversionField(null)]
            private double f0;
            /// <summary>
            /// double* rr1; //!< Correlation coefficient(latest)
            /// </summary>
            [ConversionField(null)]
            private double rr1;
            /// <summary>
            /// double* rr2; //!< Correlation coefficient(2 ago)
            /// </summary>
            [ConversionField(null)]
            private double rr2;
            /// <summary>
            /// Residual sum of squares
            /// </summary>
            [ConversionField(null)]
            private double rss;
            /// <summary>
            /// Blank offset
            /// </summary>
            [ConversionField(null)]
            private double blank_offset;

            //サイズ
            private static readonly int DefaultSize = 96;

            // 静的コンストラクタで構造体サイズチェック
            static S_LSS_CAL_CURVE() { Debug.Assert(DefaultSize == Marshal.SizeOf(typeof(S_LSS_CAL_CURVE))); }

        }

        /// <summary>
        /// Class to retain the calibration information of the peak
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCalibPeakInfo))]
        public struct S_LSS_CAL_PKINFO : IConvertible
        {
            //C++側の定義ではなし
            public static readonly Converter<S_LSS_CAL_PKINFO, LSSCalibPeakInfo> Converter = new Converter<S_LSS_CAL_PKINFO, LSSCalibPeakInfo>();

            /// <summary>Are concentration values calculated? 0 = not calculated; 1 = calculated;</summary>
            [ConversionField(null)]
            private ushort conc_calc_flag;
            ///　<summary>reserve (3 * 2 = 6)</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            private ushort[] wReserve;
            /// <summary>(offset = 8)</summary>
            [ConversionField(null)]
            private double dAccuracy;
            /// <summary>(offset = 16)</summary>
            [ConversionField(null)]
            private double dPerDev;
            /// <summary>(offset = 24)</summary>
            [ConversionField(null)]
            private double dDeviation;
            /// <summary>(offset = 32)</summary>
            [ConversionField(null)]
            private double dConcCalc;
            /// <summary>DET_NAME (offset = 40)</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] szDetName;
            /// <summary>WAVE_LENGTH (offset = 72)</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] szWaveLength;
            /// <summary>ドリフト値 (offset = 104)</summary>
            [ConversionField(null)]
            private double dDrift;
            /// <summary>ノイズ値 (offset = 112)</summary>
            [ConversionField(null)]
            private double dNoise;
            /// <summary>(offset = 120)</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            private double[] dReserve;

            /// <summary>
            /// Conversion goes through these string properties so the fixed 32-byte buffers appear
            /// as text on the managed side.
            /// </summary>
            [ConversionField(null)]
            private string DetName
            {
                get { return Tool.BytesToString( szDetName); }
                // The setter always makes a 32-byte array, which keeps the marshalled size at 152.
                set { szDetName = Tool.StringToBytes(value, 32); }
            }
            [ConversionField(null)]
            private string WaveLength
            {
                get { return Tool.BytesToString(szWaveLength); }
                set { szWaveLength = Tool.StringToBytes(value, 32); }
            }

            //サイズ
            private static readonly int DefaultSize = 152;

            // 静的コンストラクタで構造体サイズチェック
            static S_LSS_CAL_PKINFO() { Debug.Assert(DefaultSize == Marshal.SizeOf(typeof(S_LSS_CAL_PKINFO))); }

            /// <summary>
            /// Lets a struct element inside an array, such as PeakInfo in S_LSS_CAL_PEAK, be
            /// converted on its own.
            /// </summary>
            Object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this);
            }
            /// <summary>
            /// Because this is a struct, "this" is passed as a copy; the converted result is the
            /// return value, not any change to this instance.
            /// </summary>
            Object IConvertible.ConvertFrom(Object destinationObject)
            {
                return Converter.ConvertFrom(this, destinationObject);
            }
        }

        /// <summary>
        /// STRUCTURE: S_LSS_CAL_PEAK (Maximum size: LSSCALPK_Size 1856 bytes)
        /// Hold peak information and calibration result. </summary>
        /// <remarks>
        /// public struct
        /// </remarks>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSCalibPeak))]
        public class S_LSS_CAL_PEAK
        {
            //C++側の定義ではなし
            public static readonly Converter<S_LSS_CAL_PEAK, LSSCalibPeak> Converter = new Converter<S_LSS_CAL_PEAK, LSSCalibPeak>();

            /// <summary>
            /// Raw data deletion identification flag for debug only use
            /// </summary>
            [ConversionField(null)]
            private short de_flag;
            /// <summary>
            /// Peak infomation flag (bitwised)
            /// </summary>
            [ConversionField(null)]
            private short peak_info;
            /// <summary>
            /// Id number (1- to loaded data number)
            /// </summary>
            [ConversionField(null)]
            private short id_no;
            /// <summary>
            /// Level number (1- to loaded data number)
            /// </summary>
            [ConversionField(null)]
            private short level_no;
            /// <summary>
            /// Averaged sample amount by the peaks in the same concentration level
            /// </summary>
            [ConversionField(null)]
            private float av_smpl_amount;
            /// <summary>
            /// Sample amount for each peak
            /// </summary>
            [ConversionField(null)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            private float[] smpl_amount;  //10

            ///〜 Reserved 2 〜///
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            private short[] reserve1;

            /// <summary>
            /// Calculated concentration for this peak by use of calibration curve
            /// </summary>
            [ConversionField(null)]
            private float conc_calculated;
            /// <summary>
            /// Averaged concentration by use of the peaks in the same concentration level
            /// </summary>
            [ConversionField(null)]
            private float conc;
            /// <summary>
            /// Averaged concentration standard deviation in the peaks at the same concentration level
            /// </summary>
            [ConversionField(null)]
            private float conc_std;
            /// <summary>
            /// Averaged peak area by the peaks in the same concentration level
            /// </summary>
            [ConversionField(null)]
            private double av_area_raw;
            /// <summary>
            /// Peak area for each peak
            /// </summary>
            [ConversionField(null)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            private double[] area_raw; //10



            /// <summary>
            /// Averaged aria ratio by the peaks in the same concentration level
            /// </summary>
            [ConversionField(null)]
            private double av_area_ratio;
            /// <summary>
            /// Area Ratio for each peak (not to include IS peaks)
            /// </summary>
            [ConversionField(null)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            private double[] area_ratio; //10


            /// <summary>
            /// Area to be compared with raw data area for each peak .
            /// </summary>
            [ConversionField(null)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            private double[] area_is; //10

            /// <summary>
            /// Ten fixed-size peak-info records, 10 × 152 = 1520 bytes, make up most of the
            /// 1856-byte record.
            /// </summary>
            [ConversionField(null)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            private S_LSS_CAL_PKINFO[] PeakInfo;

            /// <summary>
            /// Trailing padding keeps the total size at 1856.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            private short[] reserve2;

            //サイズ
            private static readonly int DefaultSize = 1856;

            // 静的コンストラクタで構造体サイズチェック
            static S_LSS_CAL_PEAK() { Debug.Assert(DefaultSize == Marshal.SizeOf(typeof(S_LSS_CAL_PEAK))); }

        }

        /// <summary>
        /// Pack = 4 differs from the other records; with two ints and eight shorts the size is
        /// 4+4+2×8 = 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        [ConversionType(typeof(PDAPurityParam))]
        public class S_PDA_PURITY_PARAM
        {
            /// <summary>
            /// Only the tagged fields match PDAPurityParam members; the reserve array is excluded.
            /// </summary>
            public static readonly Converter<S_PDA_PURITY_PARAM, PDAPurityParam> Converter = new Converter<S_PDA_PURITY_PARAM, PDAPurityParam>();

            /// <summary>    
            /// 開始波長
            /// </summary>
            [ConversionField("StartWave")]
            private int start_wave;
            /// <summary>    
            /// 終了波長
            /// </summary>
            [ConversionField("EndWave")]
            private int end_wave;
            /// <summary>
            /// ステップ
            /// </summary>
            [ConversionField("Step")]
            private short step;
            /// <summary>
            /// ノイズ調整
            /// </summary>
            [ConversionField("NoiseAdjust")]
            private short noise_adjust;
            /// <summary>
            /// 係数補正
            /// </summary>
            [ConversionField("CoeCompensation")]
            private short coe_compensation;
            /// <summary>
            /// 背景拡張バッファ使用フラグ
            /// </summary>
            [ConversionField("Background")]
            private short enable_background;
            /// <summary>
            /// Purity モード
            /// </summary>
            [ConversionField("PurityMode")]
            private short purity_mode;
            /// <summary>
            /// 予約
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            private short[] reserve;

            //サイズ
            private static readonly int DefaultSize = 24;

            // 静的コンストラクタで構造体サイズチェック
            static S_PDA_PURITY_PARAM() { Debug.Assert(DefaultSize == Marshal.SizeOf(typeof(S_PDA_PURITY_PARAM))); }
        }

        /// <summary>
        /// 検量線構築用サンプル情報
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        [ConversionType(typeof(LSSSampleInfo))]
        public partial class S_LSS_SAMPLE_INFO : IConvertible
        {
            //C++側の定義ではなし
            public static readonly Converter<S_LSS_SAMPLE_INFO, LSSSampleInfo> Converter = new Converter<S_LSS_SAMPLE_INFO, LSSSampleInfo>();

            // ８バイトのリザーブ領域
            /// <summary>
            /// Reserve
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] cReserve;
            /// <summary>
            /// Conentration level number 
            /// </summary>
            [ConversionField("Level")]
            private short level;
            /// <summary>
            /// Sample type id
            /// </summary>
            /// <see cref="SampleType">
            [ConversionField("SampleTypeID")]
            private short smpl_type_id;
            /// <summary>
            /// Mask value of sample type (Internal use only)
            /// </summary>
            [ConversionField("SampleTypeMask")]
            private short smpl_type_mask;
            /// <summary>
            /// Sample type string
            /// </summary>
            /// <see cref="SampleType">
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] smpl_type;
            /// <summary>
            /// Sample name
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            private byte[] smpl_name;
            /// <summary>
            /// Sample id
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] smpl_id;
            /// <summary>
            /// Operator name
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] operator_name;
            /// <summary>
            /// Intake of the ISTDs or the ES 
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            [ConversionField("IsAmount")]
            private float[] is_amount; //32
            /// <summary>
            /// Sample amount
            /// </summary>
            [ConversionField("SampleAmount")]
            private float smpl_amount;
            /// <summary>
            /// Dilution factor
            /// </summary>
            [ConversionField("DilutionFactor")]
            private float dil_factor;
            /// <summary>
            /// Injection volume
            /// </summary>
            [ConversionField("InjectionVolume")]
            private float inj_vol;
            /// <summary>
            /// Multi Inj Number (from 1)
            /// </summary>
            [ConversionField("MultiInjNum")]
            private short multi_inj_num;
            /// <summary>
            /// Internalstandards or the number of external standards (Internal use only)
            /// </summary>
            [ConversionField("IsCount")]
            private short is_count;
            /// <summary>
            /// Barcode from the autosampler read data 
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] barcode;
            /// <summary>
            /// Sample Information Stable time
            /// </summary>
            private UInt32 dwLowDateTime;
            /// <summary>
            /// The stable time is two 32-bit halves; neither half is converted.
            /// </summary>
            private UInt32 dwHighDateTime;
            /// <summary>
            /// Fields from here are matched to LSSSampleInfo by the names given.
            /// </summary>
            [ConversionField("OperatorId")]
            private int operator_id;
            /// <summary>
            /// The tray name has no string property, so it is not converted.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            private byte[] tray_name;
            [ConversionField("IsAmountMode")]
            private short is_amount_mode;
            /// <summary>
            /// This untagged int keeps the fields that follow at their binary offsets.
            /// </summary>
            private int reserve;
            [ConversionField("RepeatInj")]
            private short repeat_inj;
            [ConversionField("NumOfInj")]
            private UInt32 dwNumOfInj;
            [ConversionField("TotalInjVol")]
            private UInt32 dwTotalInjVol;
            /// <summary>
            /// The block of fields that follows sits outside the original sample-info layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
            private byte[] reserve3;
            //----------------------------------------------------------
            /// <summary>
            /// Vial number
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)]
            private byte[] szVialNum;

            /// <summary>
            /// These public 16-byte ID buffers are not tagged for conversion, so callers read and
            /// write them directly.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szOrgInstumentParamID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szOrgAnalysisParamID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szOrgCalCurveParamID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szInstumentParamID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szAnalysisParamID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szCalCurveParamID;

            /// <summary>
            /// String properties convert the fixed byte buffers; the setters give arrays of exactly
            /// the declared length.
            /// </summary>
            [ConversionField(null)]
            private string SampleType 
            {
                get { return Tool.BytesToString(smpl_type); }
                set { smpl_type = Tool.StringToBytes(value, 32); }
            }
            [ConversionField(null)]
            private string SampleName
            {
                get { return Tool.BytesToString(smpl_name); }
                // The sample name buffer is 64 bytes, twice the size of the other text fields.
                set { smpl_name = Tool.StringToBytes(value, 64); }
            }
            [ConversionField(null)]
            private string SampleID
            {
                get { return Tool.BytesToString(smpl_id); }
                set { smpl_id = Tool.StringToBytes(value, 32); }
            }
            [ConversionField(null)]
            private string OperatorName
            {
                get { return Tool.BytesToString(operator_name); }
                set { operator_name = Tool.StringToBytes(value, 32); }
            }

            //サイズ
            private static readonly int DefaultSize;

            /// <summary>
            /// Converts through the shared converter so this class can be handled through
            /// IConvertible like the other records.
            /// </summary>
            object IConvertible.ConvertTo()
            {
                return Converter.ConvertTo(this);
            }
            /// <summary>
            /// look up a registered attribute when "S_LSS_SAMPLE_INFO" is converted into LSSSampleInfo
            /// </summary>
            /// <returns></returns>
            object IConvertible.ConvertFrom(object destinationObject)
            {
                // Fills destinationObject from this record's tagged fields and returns the result.
                return Converter.ConvertFrom(this, destinationObject);
            }
        }
    }
}
