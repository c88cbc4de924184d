using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// MassSpectrumStructの定義
    /// </summary>
    internal static class MassSpectrumStruct
    {
        /// <summary>
        /// 前駆イオンの数
        /// </summary>
        internal const int COUNT_OF_PRECURSOR = 9;

        /// <summary>
        /// MASS_CENTROID構造体
        /// </summary>
        public struct S_MASS_CENTROID
        {
            /// <summary>
            /// マススペクトルのMass<br/>
            /// Mass in 1e-5 amu
            /// </summary>
            public int lMass;   // [1e-5 amu]
            /// <summary>マススペクトルのIntensity</summary>
            public int lInt;
            /// <summary>MRMモードにおけるQ1の質量数(Mass in 1e-5 amu)</summary>
            public int lMRMQ1Mass;
        }

        /// <summary>
        /// 高精度m/z構造体
        /// </summary>
        public struct S_MASS_HIGHPRECISION_MZ
        {
            /// <summary>
            /// Whole 64-bit m/z value. The long fields llBPMass and llAcqModeMz in S_MASS_SPEC are
            /// 64-bit counterparts of the int fields lBPMass and lAcqModeMz.
            /// </summary>
            public long llMass;
        }


        /// <summary>
        /// MASS_PROFILE構造体
        /// </summary>
        public struct S_MASS_PROFILE
        {
            /// <summary>
            /// マススペクトルのMass<br/>
            /// Mass in 1e-5 amu
            /// </summary>
            public int lMass;   // [1e-5 amu]
            /// <summary>マススペクトルのIntensity</summary>
            public int lInt;
        }


        /// <summary>
        /// MASS_SPECTRUM構造体
        /// </summary>
        public struct S_MASS_SPEC
        {
            /// <summary>
            /// スペクトルの種類<br/> E_RI_SPECTRUM_POINT or E_PROFILE_SPECTRUM_POINT
            /// </summary>
            public ushort wSpecType;  //E_RI_SPECTRUM_POINT or E_PROFILE_SPECTRUM_POINT
            /// <summary>
            /// SIMの場合チャンネルの並び番目<br/>
            /// スペクトルを構築するためのスキャン区切り番号
            /// </summary>
            public short nMassStep;
            /// <summary>
            /// スペクトルを構築するための区間番号
            /// </summary>
            public short nSegment;
            /// <summary>
            /// スペクトルを構築するためのイベント番号
            /// </summary>
            public short nEvent;
            /// <summary>MS/MSの前駆イオンMass (x 1.0e-5 amu)</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public int[] lPrecursorMz;
            /// <summary>
            /// 生データのスキャン番号
            /// </summary>
            public uint dwScanNo;
            /// <summary>
            /// スペクトル計算に使用した範囲のスキャン番号
            /// </summary>
            public uint dwRawStart;
            /// <summary>
            /// スペクトル計算に使用した範囲のスキャン番号
            /// </summary>
            public uint dwRawEnd;
            /// <summary>
            /// バックグラウンドスキャン番号
            /// </summary>
            public uint dwBackScan;
            /// <summary>
            /// バックグラウンド計算に使用した範囲のスキャン番号
            /// </summary>
            public uint dwBackStart;
            /// <summary>
            /// バックグラウンド計算に使用した範囲のスキャン番号
            /// </summary>
            public uint dwBackEnd;
            /// <summary>
            /// 生データ(プロファイルデータ)ベースピーク質量
            /// </summary>
            public int lBPMass;
            /// <summary>
            /// 生データ(プロファイルデータ)ベースピーク強度
            /// </summary>
            public int lBPInt;
            /// <summary>
            /// 生データ(プロファイルデータ)昇りプロファイルの最大値
            /// 下りプロファイルの最大値は生データ(プロファイルデータ)ベースピーク強度となる
            /// </summary>
            public int lProfileMaxInt;
            /// <summary>
            /// スペクトルの全強度の和
            /// </summary>
            public int lTotalInt;
            /// <summary>
            /// <para>バックグラウンド補正時にオフセットを行ったかどうかのフラグ</para>
            /// 通常は 0 。負値のある場合は -1 が入る。
            /// </summary>
            public int lPeakOffset;
            /// <summary>
            /// MSE値
            /// </summary>
            public short nApplyCompensate;
            /// <summary>
            /// <para>C-Trap/CE Cell圧力値補正を行ったかどうかのフラグ(XP,CoreSprayのみ)</para>
            /// </summary>
            public short nPrecursorChargeState;
            /// <summary>
            /// 生データ(プロファイルデータ)前駆イオンの質量値の小数点以下のずれ補正を行ったかどうかのフラグ<br/>
            /// 通常時は0。補正を行っていたら1がセットされる。
            /// </summary>
            public uint dwPrecursorScanNo;
            /// <summary>
            /// <para>【Event実行番号】(AIF/Live Quant) Event執行番号</para>
            /// AIF実行時のスキャンをMS/MSと判定するためのカウンタ
            /// </summary>
            public uint dwEventExecNo;
            /// <summary>
            /// <para>イベントのモード情報</para>
            /// value="0" name="ENUM_DEIS_EVENT_MODE_OFF"/&gt;
            /// value="1" name="ENUM_DEIS_EVENT_MODE_NORMAL"/&gt;
            /// value="2" name="ENUM_DEIS_EVENT_MODE_QUANT"/&gt;
            /// value="3"  name="ENUM_DEIS_EVENT_MODE_MRM"/&gt;
            /// value="4"  name="ENUM_DEIS_EVENT_MODE_MSMS"/&gt;
            /// value="5"  name="ENUM_DEIS_EVENT_MODE_SQ"/&gt;
            /// value="6"  name="ENUM_DEIS_EVENT_MODE_SCAN_ID"/&gt;
            /// value="7"  name="ENUM_DEIS_EVENT_MODE_NOISE_SAMPLING"/&gt;
            /// value="8"  name="ENUM_DEIS_EVENT_MODE_QREF_SAMPLING"/&gt;
            /// value="9"  name="ENUM_DEIS_EVENT_MODE_AD"/&gt;
            /// value="10"  name="ENUM_DEIS_EVENT_MODE_TAY"/&gt;
            /// </summary>
            public short nEventMode;
            /// <summary>
            /// 予備
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] nReserved;
            /// <summary>
            /// (AIF/Live Quant) 順番対応Mass値
            /// </summary>
            public int lAcqModeMz;
            /// <summary>
            /// 生データ(プロファイルデータ)データサンプリングレートを補正するための係数
            /// </summary>
            public double dblProfileIntensityFactor;

            /// <summary>
            /// MASS_SPECTRUM構造体(IGCMS/TSQ)
            /// </summary>
            public S_MASS_SPECTRUM spectrum;

            /// <summary>
            /// 解析モード
            /// </summary>
            public short nAnalysisMode;
            /// <summary>
            /// 【未使用】Subtract情報数「MassSpec(IGCMS/TSQ)独自」
            /// </summary>
            public short nSubtractInfoNum;
            /// <summary>
            /// 【未使用】Subtract情報配列のポインタ「MassSpec(IGCMS/TSQ)独自」
            /// </summary>
            public IntPtr pSubtractInfo;

            /// <summary>
            /// <para>衝突エネルギー</para>
            /// <para>V2100では値なし</para>
            /// </summary>
            public double dCollisionEnergy;
            /// <summary>
            /// DIA (Data Independent Acquisition)の場合の衝突エネルギーの上限値<br/>
            /// [8080 : 計算値][V2100 : 計算値][LCMS-LC/MS : 戻り値はゼロ]
            /// </summary>
            public double dCollisionEnergyEnd;

            // InterfaceExtraInformation.cppの定義に合わせたIOModule専用項目
            /// <summary>
            /// 生データ(プロファイルデータ)ベースピーク質量
            /// </summary>
            public long llBPMass;
            /// <summary>
            /// (AIF/Live Quant) 順番対応Mass値
            /// </summary>
            public long llAcqModeMz;
        }

        /// <summary>
        /// MASS_SPECTRUM構造体(IGCMS/TSQ)
        /// </summary>
        public struct S_MASS_SPECTRUM
        {
            /// <summary>
            /// This struct uses C#'s default sequential layout. The field order and sizes must
            /// match the native layout exactly.
            /// </summary>
            public int lRT;
            public ushort wColTemp;
            public ushort wDetGain;
            public ushort wRFGain;
            public ushort wRFOffset;
            public ushort wISMode;
            public ushort wStatus1;
            public ushort wStatus2;
            public ushort wIonset;
            public uint dwTotalCentroidPeaks;
            public uint dwTotalProfilePoints;
            public ushort wProfileSaturated;
            /// <summary>
            /// A ByValArray must be assigned an array of exactly SizeConst elements before
            /// marshaling, here 3.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public ushort[] reserve;
            public short cdl_voltage;
            public short deflector1_qpplate1;
            public short deflector2_qpplate2;
            public short deflector3_qpplate3;
            public short deflector4_qpplaterf;
            public short ctrl_mode;
            public int lAverageScanPoints;
            public short nIfKind;
            public short nIfDetail;
            /// <summary>
            /// Raw native pointers, valid only while the memory they refer to stays alive. The
            /// count of elements behind pCentroid and pProfile comes from dwTotalCentroidPeaks and
            /// dwTotalProfilePoints.
            /// </summary>
            public unsafe S_MASS_CENTROID* pCentroid;
            public unsafe S_MASS_PROFILE* pProfile;
            public unsafe byte* pbyFlag;
            public unsafe uint* pdwAveragedScanArray;
            public unsafe byte* pbySaturate;
            /// <summary>
            /// Element count of the arrays behind pEliminatedPeaks and pbyEliminatedSaturate.
            /// </summary>
            public uint dwEliminatedPeakNum;
            public unsafe S_MASS_CENTROID* pEliminatedPeaks;
            public unsafe byte* pbyEliminatedSaturate;
            public unsafe S_MASS_HIGHPRECISION_MZ* pstHighPrecisionMZCentroid;
            public unsafe S_MASS_HIGHPRECISION_MZ* pstHighPrecisionMZProfile;
        }

        /// <summary>
        /// MASS_SPINFO構造体
        /// </summary>
        public struct S_MASS_SPINFO
        {
            /// <summary>スキャン番号（ベースピーク）</summary>
            public uint top_scan;
            /// <summary>スキャン番号（区間開始）</summary>
            public uint st_scan;
            /// <summary>スキャン番号（区間終了）</summary>
            public uint end_scan;
            /// <summary>ベース時間(保持時間)</summary>
            public int top_rt;
            /// <summary>区間開始時間</summary>
            public int st_rt;
            /// <summary>区間終了時間</summary>
            public int end_rt;
        }

        /// <summary>
        /// LIBCOMPINFO構造体
        /// </summary>
        public struct S_LIBCOMPINFO
        {
            /// <summary>化合物分類</summary>
            public int lClassFlag;
            /// <summary>Casナンバー</summary>
            public uint dwCasNo;
            /// <summary>分子量</summary>
            public ushort wMolw;
            /// <summary>ベースピーク</summary>
            public ushort wBasePeak;
            /// <summary>リテンションインデックス</summary>
            public ushort wRtIndex;
            // XGConvertStringEncodingが使用するコードページ Win32API.:MultiByteToWideChar
            /// <summary>
            /// コードページ.<br/>
            /// XGConvertStringEncodingが使用する.<br/>
            /// Win32API.:MultiByteToWideChar
            /// </summary>
            public byte cLibType;
            /// <summary>化合物分子式 XGConvertStringEncoding:コードページ:CP_ENCODING_CHARSET</summary>
            public unsafe byte* pszCompForm;
            /// <summary>化合物名 XGConvertStringEncoding:コードページ:CP_ENCODING_CHARSET</summary>
            public unsafe byte* pszCompName;
        }

        /// <summary>
        /// 減算情報構造体<br/>
        /// iPreviewGの場合、減算情報のポインタ pSubtractInfo[0] の
        /// byCalcFlag=TRUE LibCompInfo.pszCompForm/pszCompName に文字がないことに注意すること
        /// </summary>
        public struct S_SPEC_SUBTRACT_INFO
        {
            /// <summary>TRUE: Calculated data(&lt;CALC&gt;) FALSE: Preset data(&lt;PRESET&gt;)</summary>
            public byte byCalcFlag;
            /// <summary>ライブラリ化合物情報</summary>
            public S_LIBCOMPINFO LibCompInfo;
            /// <summary>バックグラウンドのスペクトル情報</summary>
            public S_MASS_SPINFO BackInfo;
            /// <summary>減算モード </summary>
            public short nSubMode;
        }
    }


}
