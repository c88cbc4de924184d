/*
 * Defines the native byte layout of a parameter block and its mapping onto HakeiParam. Each field
 * marked ConversionField names the HakeiParam member it is copied to or from, and the shared
 * Converter applies these mappings in both directions. Field order, field types and MarshalAs
 * sizes fix the layout under sequential marshaling, so they must match the native side byte for
 * byte. Fields without a mapping, such as reserve, reserve1 and the file name buffer, only hold
 * their bytes, and the two nested structures marked ConversionExpandedField are embedded inline.
 */
using System;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic;
using char16 = System.Char;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    internal static partial class NativeStructures
    {
        /// <summary>
        /// Sequential layout keeps declaration order, and Pack 8 caps alignment at 8 bytes, so each
        /// field here aligns to its own size. A short followed by an int or float can therefore
        /// leave 2 bytes of padding. Adding, removing or reordering any field shifts every later
        /// offset and changes Marshal.SizeOf, which Converter.SizeOf relies on.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 8 )]
        [ConversionType( typeof( HakeiParam ) )]
        public class S_LSS_HAKEI_PARAM
        {
            /// <summary>
            /// Built once when the type initializes and shared by all callers. Its constructor
            /// scans both types for conversion fields, so the attributes below are read at that
            /// point.
            /// </summary>
            public static readonly Converter< S_LSS_HAKEI_PARAM, HakeiParam > Converter = new Converter< S_LSS_HAKEI_PARAM, HakeiParam >();

            /// <summary>
            /// Declared as a private constant of this structure.
            /// </summary>
            private const int DefaultSize = 664;

            /// <summary>
            /// Forces Marshal.SizeOf during type initialization. If the marshaler cannot lay out
            /// the type, the exception surfaces here, and the type fails to initialize on first
            /// use.
            /// </summary>
            static S_LSS_HAKEI_PARAM()
            {
                // デバッグ用
                int ss = Marshal.SizeOf( typeof( S_LSS_HAKEI_PARAM ) );
            }

            /// <summary>
            /// ピーク幅(分) 0.01 〜 3.0[min]
            /// </summary>
            [ConversionField( "PeakWidth" )]
            private float pk_width = default( float );
            /// <summary>
            /// ベースドリフト 0 〜 1.0[uV/min]
            /// </summary>
            [ConversionField( "BaseDrift" )]
            private float bs_drift = default( float );
            /// <summary>
            /// ピークスロープ 0 〜 1.0[uV/sec]
            /// </summary>
            [ConversionField( "PeakSlope" )]
            private float pk_slope = default( float );
            /// <summary>
            ///ダブルピーク検出 0 〜 10[秒]
            /// </summary>
            [ConversionField( "Tdbl" )]
            private float t_dbl = default( float );
            /// <summary>
            /// 最小計数率 0 〜 99[uV]
            /// </summary>
            [ConversionField( "MinCount" )]
            private float min_count = default( float );
            /// <summary>
            ///積分モード 0:プログラム 1:曲線追従 2:垂直分割 3:接線
            /// </summary>
            [ConversionField( "IntegMode" )]
            private short integ_mode = default( short );
            /// <summary>
            ///ピーク数の下限
            /// </summary>
            [ConversionField( "IntegMinPeaks" )]
            private short integ_min_peaks;
            /// <summary>
            /// A 2-byte short mapped to DefaultProctimeMode; it has no description of its own.
            /// </summary>
            [ConversionField( "DefaultProctimeMode" )]
            private short default_proctime_mode;
            /// <summary>
            /// A 2-byte short mapped to DefaultProctimeWb.
            /// </summary>
            [ConversionField( "DefaultProctimeWb" )]
            private short default_proctime_wb;
            /// <summary>
            /// A 4-byte int mapped to DefaultProctimeRt. Five floats (20 bytes) and four shorts (8
            /// bytes) come before it, so it starts at byte 28, already on a 4-byte boundary, and
            /// needs no padding.
            /// </summary>
            [ConversionField( "DefaultProctimeRt" )]
            private int default_proctime_rt;

            /// <summary>
            /// スムージングモード 0:MD 1:FFT 2:SG
            /// </summary>
            [ConversionField( "SmoothingMode" )]
            private short sm_mode;
            /// <summary>
            /// スムージング幅 0 〜 50[1/10 DATA INTERVAL]
            /// </summary>
            [ConversionField( "SmoothingWidth" )]
            private short sm_width;
            /// <summary>
            /// 繰り返し回数
            /// </summary>
            [ConversionField( "SmoothingTimes" )]
            private short sm_times;
            /// <summary>
            /// 積分方法 0:面積スライス 1:高さスライス
            /// </summary>
            [ConversionField( "IntegMethod" )]
            private short integ_method;
            /// <summary>
            /// 最小計数率自動/手動切替 0=手動 1=自動
            /// </summary>
            [ConversionField( "MinCountMode" )]
            private short min_count_mode;
            /// <summary>
            /// スペクトル登録 0=なし 1=ピーク間/最頻値 2=ピーク間/有効値
            /// </summary>
            [ConversionField( "SpcReg" )]
            private short spc_reg;
            /// <summary>
            /// 最大ピーク個数
            /// </summary>
            [ConversionField( "MaxPeak" )]
            private int max_peak;
            /// <summary>
            /// 略
            /// </summary>
            [ConversionField( "MaxSlice" )]
            private int max_slice;
            /// <summary>
            /// 積分終了時間
            /// </summary>
            [ConversionField( "StopTm" )]
            private float stop_tm;
            /// <summary>
            /// リテンションタイム補正 0 = OFF 1 = ON
            /// </summary>
            [ConversionField( "RtCompMode" )]
            private short rt_comp_mode;
            /// <summary>
            /// ピークトップ検出method 0 = 微分 1 = 回帰 2 = 重み付き回帰
            /// </summary>
            [ConversionField( "PeakTopDetectMode" )]
            private short pktop_detect_mode;
            /// <summary>
            /// 最小面積の手動/自動切替 0 = 自動 1 = 手動
            /// </summary>
            [ConversionField( "MinareaUseManipulation" )]
            private short minarea_use_manipulation;
            /// <summary>
            ///使用するピーク定量: 0 = 計算式 1 = 検量線
            /// </summary>
            [ConversionField( "CalcMethod" )]
            private short nCalcMethod;
            /// <summary>
            /// 定量パラメータ計算対象のリテンションタイム: 0 = 指定時間内 1 = 指定時間以降
            /// </summary>
            [ConversionField( "TimeRange" )]
            private short nTimeRange;
            /// <summary>
            ///略
            /// </summary>
            [ConversionField( "NoiseStartTime" )]
            private float fNoiseStartTime;
            /// <summary>
            ///略
            /// </summary>
            [ConversionField( "NoiseEndTime" )]
            private float fNoiseEndTime;
            /// <summary>
            ///略
            /// </summary>
            [ConversionField( "NoiseBlock" )]
            private short nNoiseBlock;
            /// <summary>
            ///略
            /// </summary>
            [ConversionField( "Interval" )]
            private float fInterval;
            /// <summary>
            ///略
            /// </summary>
            [MarshalAs( UnmanagedType.Bool )]
            [ConversionField( "IsIncludePeak" )]
            private bool bIncludePeak;
            /// <summary>
            ///略
            /// </summary>
            [ConversionField( "DetectLimitCoef" )]
            private float fDetectLimitCoef;
            /// <summary>
            ///略
            /// </summary>
            [ConversionField( "QuantLimitCoef" )]
            private float fQuantLimitCoef;
            /// <summary>
            /// 略
            /// </summary>
            [ConversionField( "DriftStartTime" )]
            private float fDriftStartTime;
            /// <summary>
            /// 略
            /// </summary>
            [ConversionField( "DriftEndTime" )]
            private float fDriftEndTime;
            /// <summary>
            /// ピーク幅計算手法
            /// </summary>
            [ConversionField( "WidthAtHalfHeight" )]
            private short m_nWidthAtHalfHeight;
            /// <summary>
            /// ベースライン推算方法
            /// </summary>
            [ConversionField( "UseHeightFromExtrapolatedBL" )]
            private short bUseHeightFromExtrapolatedBL;
            /// <summary>
            /// A 2-byte short mapped to BaselineCorrect.
            /// </summary>
            [ConversionField( "BaselineCorrect" )]
            private short baseline_correct;
            /// <summary>
            /// A 2-byte short mapped to BaselineFollowingDegree.
            /// </summary>
            [ConversionField( "BaselineFollowingDegree" )]
            private short baseline_following_degree;
            /// <summary>
            /// ノイズ検出オフセット
            /// </summary>
            [ConversionField( "NoiseInterval" )]
            private float fNoiseInterval;
            /// <summary>
            /// 最小計数率
            /// </summary>
            [ConversionField( "UseMinIonCountAsNoise" )]
            private byte useMinIonCountAsNoise = 0;

            /// <summary>
            /// 予備
            /// </summary>
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
            private byte[] reserve;
            /// <summary>
            /// ノイズの推定に使用するデータ： 0：スムージング前 1：スムージング後
            /// </summary>
            [ConversionField( "NoiseRefSmoothing" )]
            private short nNoiseRefSmoothing;
            /// <summary>
            /// スムージング強度
            /// </summary>
            [ConversionField( "SmoothingIntensity" )]
            private ushort sm_intensity;
            /// <summary>
            /// スペクトルの自動取込み設定
            /// </summary>
            [ConversionField( "SpcAuto" )]
            private short nSpcAuto;
            /// <summary>
            /// 感度のオート/マニュアル: 0 = オート 1 = マニュアル
            /// </summary>
            [ConversionField( "AutoMode" )]
            private short nAutoMode;
            /// <summary>
            /// 検出ピーク上限
            /// </summary>
            [ConversionField( "PeakMax" )]
            private int lPkMax;
            /// <summary>
            /// 検出ピーク自動 相対強度
            /// </summary>
            [ConversionField( "PeakRelative" )]
            private float fPkRelative;
            /// <summary>
            /// 略
            /// </summary>
            [ConversionField( "NoiseDataFileKind" )]
            private short nNoiseDataFileKind;
            /// <summary>
            /// 略
            /// </summary>
            [ConversionField( "NoiseDataFullPath" )]
            private short nNoiseDataFullPath;
            /// <summary>
            /// 略
            /// </summary>
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 384 )]
            private byte[] szNoiseDataFileName;
            /// <summary>
            /// 略
            /// </summary>
            [ConversionField( null )]
            private string NoiseDataFileName
            {
                // Decoding of the fixed byte buffer is left to the BytesToString extension.
                get
                {
                    return szNoiseDataFileName.BytesToString();
                }
                // Asks for 384 bytes to match the buffer's SizeConst, because a by-value array is
                // marshaled at that fixed length.
                set
                {
                    szNoiseDataFileName = value.StringToBytes( 384 );
                }
            }
            /// <summary>
            /// A 2-byte short mapped to PeakPickAlgorithm.
            /// </summary>
            [ConversionField( "PeakPickAlgorithm" )]
            private short peakPickAlgorithm;
            /// <summary>
            /// A 2-byte short mapped to UseNewManipulation.
            /// </summary>
            [ConversionField( "UseNewManipulation" )]
            private short nUseNewManipulation;
            /// <summary>
            /// Embedded inline as 32 bytes. Its own members carry their mappings, so no name is
            /// given here.
            /// </summary>
            [ConversionExpandedField]
            private S_HakeiShori2_Parameter peakPick2Param;
            /// <summary>
            /// A 2-byte short mapped to TailingOff.
            /// </summary>
            [ConversionField( "TailingOff" )]
            private short tailing_off;
            /// <summary>
            /// A 2-byte short mapped to BaselineOff.
            /// </summary>
            [ConversionField( "BaselineOff" )]
            private short baseline_off;
            /// <summary>
            /// A 2-byte short mapped to PeakPick2Version.
            /// </summary>
            [ConversionField( "PeakPick2Version" )]
            private short peakPick2_version;
            /// <summary>
            /// A 2-byte short mapped to PeakPick2DataType. With the three shorts before it, it
            /// fills 8 bytes after the nested structure, so the next float needs no padding.
            /// </summary>
            [ConversionField( "PeakPick2DataType" )]
            private short peakPick2_dataType;
            /// <summary>
            /// The first of six consecutive 4-byte floats that form one unpadded 24-byte run.
            /// </summary>
            [ConversionField( "NrLevel" )]
            private float nr_level;
            /// <summary>
            /// A 4-byte float mapped to WidthMin.
            /// </summary>
            [ConversionField( "WidthMin" )]
            private float width_min;
            /// <summary>
            /// A 4-byte float mapped to NoiseEstimationStart.
            /// </summary>
            [ConversionField( "NoiseEstimationStart" )]
            private float noise_estimation_start;
            /// <summary>
            /// A 4-byte float mapped to NoiseEstimationEnd.
            /// </summary>
            [ConversionField( "NoiseEstimationEnd" )]
            private float noise_estimation_end;
            /// <summary>
            /// A 4-byte float mapped to BaselineAdjustLevel.
            /// </summary>
            [ConversionField( "BaselineAdjustLevel" )]
            private float baseline_adjust_level;
            /// <summary>
            /// A 4-byte float mapped to BaselineMaxlength; it ends the run of six floats.
            /// </summary>
            [ConversionField( "BaselineMaxlength" )]
            private float baseline_maxlength;
            /// <summary>
            /// A 2-byte short mapped to BaselineAdjustMode.
            /// </summary>
            [ConversionField( "BaselineAdjustMode" )]
            private short baseline_adjust_mode;
            /// <summary>
            /// A 2-byte short. Together with the one before it, it makes 4 bytes, which keeps the
            /// following float 4-byte aligned.
            /// </summary>
            [ConversionField( "PeakPick2AlgVersion" )]
            private short peakPick2_alg_version;
            /// <summary>
            /// The first of seven consecutive 4-byte floats, 28 bytes in all.
            /// </summary>
            [ConversionField( "WidthMax" )]
            private float width_max;
            /// <summary>
            /// A 4-byte float mapped to MinVbRatio.
            /// </summary>
            [ConversionField( "MinVbRatio" )]
            private float min_vb_ratio;
            /// <summary>
            /// A 4-byte float mapped to NrLevelShoulder.
            /// </summary>
            [ConversionField( "NrLevelShoulder" )]
            private float nr_level_shoulder;
            /// <summary>
            /// A 4-byte float mapped to SeparationWidth.
            /// </summary>
            [ConversionField( "SeparationWidth" )]
            private float separation_width;
            /// <summary>
            /// A 4-byte float mapped to MinShoulderRatio.
            /// </summary>
            [ConversionField( "MinShoulderRatio" )]
            private float min_shoulder_ratio;
            /// <summary>
            /// A 4-byte float mapped to MinDepthRatio.
            /// </summary>
            [ConversionField( "MinDepthRatio" )]
            private float min_depth_ratio;
            /// <summary>
            /// A 4-byte float mapped to MinAspectRatio; it ends the run of seven floats.
            /// </summary>
            [ConversionField( "MinAspectRatio" )]
            private float min_aspect_ratio;
            /// <summary>
            /// A 2-byte short mapped to ShoulderDetectOff.
            /// </summary>
            [ConversionField( "ShoulderDetectOff" )]
            private short shoulder_detect_off;
            /// <summary>
            /// A 2-byte short mapped to NoiseEstimationIntegOff.
            /// </summary>
            [ConversionField( "NoiseEstimationIntegOff" )]
            private short noise_estimation_integ_off;
            /// <summary>
            /// A 2-byte short mapped to SelectAIModelID.
            /// </summary>
            [ConversionField( "SelectAIModelID" )]
            private short selectAIModelID;
            /// <summary>
            /// Declared with char16, an alias for System.Char, and mapped to
            /// AutoDetectManipulation.
            /// </summary>
            [ConversionField( "AutoDetectManipulation" )]
            private char16 automode_detect_manipulation;
            /// <summary>
            /// Not mapped; it only holds its place in the layout before the second nested
            /// structure.
            /// </summary>
            private char16 reserve1;
            /// <summary>
            /// A second inline structure with the same field layout as the first. It maps to the
            /// ForLcV2 member names, so its values stay separate from peakPick2Param's in
            /// HakeiParam.
            /// </summary>
            [ConversionExpandedField]
            private S_PeakIntelligenceV2_Parameter peakPick3Param;

            /// <summary>
            /// Eight 4-byte fields, giving 32 bytes with no padding. Code never touches the fields
            /// directly; only the conversion machinery does, so the unused-field warning is
            /// suppressed.
            /// </summary>
            [StructLayout( LayoutKind.Sequential, Pack = 8 )]
            public struct S_HakeiShori2_Parameter
            {
#pragma warning disable 0169
                /// <summary>
                /// 補正オン/オフ
                /// </summary>
                [ConversionField( "OnOffFlag" )]
                private uint onOffFlag;
                /// <summary>
                /// 補正後ベースライン補正開始時間 [min]
                /// </summary>
                [ConversionField( "IntegrationStartMin" )]
                private float integrationStartMin;
                /// <summary>
                /// 補正後ベースライン補正終了時間 [min]
                /// </summary>
                [ConversionField( "IntegrationEndMin" )]
                private float integrationEndMin;
                /// <summary>	
                /// 積分最小面積[ uV*min ]
                /// </summary>
                [ConversionField( "MinArea" )]
                private float minArea;
                /// <summary>
                /// 積分最小高さ[ uV ]
                /// </summary>
                [ConversionField( "MinHeight" )]
                private float minHeight;
                /// <summary>
                /// 算出方法
                /// </summary>
                [ConversionField( "CalculatedBy" )]
                private uint calculatedBy;
                /// <summary>
                /// 最大ピーク数
                /// </summary>
                [ConversionField( "MaxPeakNumber" )]
                private uint maxPeakNumber;
                /// <summary>
                /// 最大ピークに対する最小面積比
                /// </summary>
                [ConversionField( "RelativeValueForMainPeak" )]
                private float relativeValueForMainPeak;
#pragma warning restore 0169
            }

            /// <summary>
            /// Same 32-byte layout as S_HakeiShori2_Parameter; only the mapped member names differ.
            /// </summary>
            [StructLayout( LayoutKind.Sequential, Pack = 8 )]
            public struct S_PeakIntelligenceV2_Parameter
            {
#pragma warning disable 0169
                /// <summary>
                /// 補正オン/オフ
                /// </summary>
                [ConversionField( "OnOffFlagForLcV2" )]
                private uint onOffFlag;
                /// <summary>
                /// 補正後ベースライン補正開始時間 [min]
                /// </summary>
                [ConversionField( "IntegrationStartMinForLcV2" )]
                private float integrationStartMin;
                /// <summary>
                /// 補正後ベースライン補正終了時間 [min]
                /// </summary>
                [ConversionField( "IntegrationEndMinForLcV2" )]
                private float integrationEndMin;
                /// <summary>	
                /// 積分最小面積[ uV*min ]
                /// </summary>
                [ConversionField( "MinAreaForLcV2" )]
                private float minArea;
                /// <summary>
                /// 積分最小高さ[ uV ]
                /// </summary>
                [ConversionField( "MinHeightForLcV2" )]
                private float minHeight;
                /// <summary>
                /// 算出方法
                /// </summary>
                [ConversionField( "CalculatedByForLcV2" )]
                private uint calculatedBy;
                /// <summary>
                /// 最大ピーク数
                /// </summary>
                [ConversionField( "MaxPeakNumberForLcV2" )]
                private uint maxPeakNumber;
                /// <summary>
                /// 最大ピークに対する最小面積比
                /// </summary>
                [ConversionField( "RelativeValueForMainPeakForLcV2" )]
                private float relativeValueForMainPeak;
#pragma warning restore 0169
            }
        };
    }
}
