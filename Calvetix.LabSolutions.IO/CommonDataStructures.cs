using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

/// <summary>
/// The built-in Func delegates stop at 16 parameters and cannot declare ref parameters, so these
/// delegate types cover calls that need more arguments or ref arguments. Func17 takes 17 arguments.
/// </summary>
internal delegate TResult Func17<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, TResult>
                          (T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, T11 p10, T12 p11, T13 p12, T14 p13, T15 p14, T16 p15, T17 p16);

/// <summary>
/// Naming rule for these delegates: the first number is the parameter count, and the digits after
/// Ref are the zero-based positions of the ref parameters. Here p2, the third parameter, is passed
/// by ref.
/// </summary>
internal delegate TResult Func9Ref2<T1, T2, T3, T4, T5, T6, T7, T8, T9, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8);

internal delegate TResult Func10Ref2<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9);

internal delegate TResult Func11Ref2<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, T11 p10);

internal delegate TResult Func3Ref2<T1, T2, T3, TResult>
                          (T1 p0, T2 p1, ref T3 p2);

internal delegate TResult Func4Ref2<T1, T2, T3, T4, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3);

internal delegate TResult Func5Ref2<T1, T2, T3, T4, T5, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4);

internal delegate TResult Func6Ref2<T1, T2, T3, T4, T5, T6, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4, T6 p5);

internal delegate TResult Func7Ref2<T1, T2, T3, T4, T5, T6, T7, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4, T6 p5, T7 p6);

internal delegate TResult Func8Ref2<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7);

/// <summary>
/// Only p3, the fourth parameter, is passed by ref.
/// </summary>
internal delegate TResult Func5Ref3<T1, T2, T3, T4, T5, TResult>
                          (T1 p0, T2 p1, T3 p2, ref T4 p3, T5 p4);

/// <summary>
/// Both p2 and p3 are passed by ref.
/// </summary>
internal delegate TResult Func5Ref23<T1, T2, T3, T4, T5, TResult>
                          (T1 p0, T2 p1, ref T3 p2, ref T4 p3, T5 p4);

internal delegate TResult Func6Ref23<T1, T2, T3, T4, T5, T6, TResult>
                          (T1 p0, T2 p1, ref T3 p2, ref T4 p3, T5 p4, T6 p5);

internal delegate TResult Func7Ref23<T1, T2, T3, T4, T5, T6, T7, TResult>
                          (T1 p0, T2 p1, ref T3 p2, ref T4 p3, T5 p4, T6 p5, T7 p6);

internal delegate TResult Func8Ref23<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
                          (T1 p0, T2 p1, ref T3 p2, ref T4 p3, T5 p4, T6 p5, T7 p6, T8 p7);

/// <summary>
/// p2, p3 and p4 are all passed by ref.
/// </summary>
internal delegate TResult Func9Ref234<T1, T2, T3, T4, T5, T6, T7, T8, T9, TResult>
                          (T1 p0, T2 p1, ref T3 p2, ref T4 p3, ref T5 p4, T6 p5, T7 p6, T8 p7, T9 p8);

internal delegate TResult Func8Ref234<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
                          (T1 p0, T2 p1, ref T3 p2, ref T4 p3, ref T5 p4, T6 p5, T7 p6, T8 p7);

/// <summary>
/// p2, p4 and p5 are passed by ref, and p3 is passed by value.
/// </summary>
internal delegate TResult Func8Ref245<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
                          (T1 p0, T2 p1, ref T3 p2, T4 p3, ref T5 p4, ref T6 p5, T7 p6, T8 p7);

/// <summary>
/// p3 through p6 are passed by ref, with all four at the end of the list.
/// </summary>
internal delegate TResult Func7Ref3456<T1, T2, T3, T4, T5, T6, T7, TResult>
                          (T1 p0, T2 p1, T3 p2, ref T4 p3, ref T5 p4, ref T6 p5, ref T7 p6);

/// <summary>
/// Only the last parameter, p7, is passed by ref.
/// </summary>
internal delegate TResult Func8Ref7<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
                          (T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, ref T8 p7);

internal delegate TResult Func9Ref8<T1, T2, T3, T4, T5, T6, T7, T8, T9, TResult>
                          (T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, ref T9 p8);

/// <summary>
/// p9 through p12 are passed by ref. The first nine parameters are passed by value.
/// </summary>
internal delegate TResult Func13Ref9To12<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, TResult>
                          (T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, ref T10 p9, ref T11 p10, ref T12 p11, ref T13 p12);

/// <summary>
/// p10 through p13 are passed by ref. The first ten parameters are passed by value.
/// </summary>
internal delegate TResult Func14Ref10To13<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, TResult>
                          (T1 p0, T2 p1, T3 p2, T4 p3, T5 p4, T6 p5, T7 p6, T8 p7, T9 p8, T10 p9, ref T11 p10, ref T12 p11, ref T13 p12, ref T14 p13);

namespace Calvetix.LabSolutions.IO
{
    public delegate void CaluculateEventHandler(object sender, CaluculateEventArgs e);
}
namespace Calvetix.LabSolutions.IO.Data
{
    /// <summary>
    /// Each value is written out explicitly, so the numeric ids do not depend on the order of
    /// declaration.
    /// </summary>
    internal enum EventId : int
    {
        ManualIdentifyComplete          = 0,
        ClearIdentifiedPeakComplete     = 1,
        MoveDetectionPointComplete      = 2,
        ClearManualIntegrationComplete  = 3,
        InsertPeakComplete              = 4,
        RejectPeaksComplete             = 5,
        Unknown                         = ManualIdentifyComplete,
    }
}
namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Unknown is 0, so the default value of this enum is Unknown.
    /// </summary>
    public enum FileKinds
    {
        Unknown     = 0,
        Method      = 1,
        Data        = 2,
        Batch       = 3,
        Proc        = 4,
        Config      = 5,
        ReportFormat= 6,
        ProcMethod  = 7,
        // Names the callers use for existing values:
        None = Unknown,
    }

    public enum FileKindDetails
    {
        Unknown     = 0,
        LcmsBatch   = 1,
        GcmsBatch   = 2,
    }

    /// <summary>
    /// 計測モード
    /// （LabSolutionsCore.dll SimpleDataR.h）
    /// </summary>
    public enum AcqModes
    {
        /// <summary>
        /// None is -1 and the first real mode, Scan, is 0. This makes default(AcqModes) equal to
        /// Scan, not None.
        /// </summary>
        None = -1,
        Scan = 0,
        /// <summary>
        /// Implicit values continue from Scan: SIM is 1, eScan is 2, Hpmf is 3, Profile is 4 and
        /// MixScan is 5.
        /// </summary>
        SIM,
        eScan,
        Hpmf,
        Profile,
        MixScan,
        /// <summary>
        /// LOOP is an alias of MixScan with the value 5. Converting 5 to a string may give either
        /// name.
        /// </summary>
        LOOP = MixScan,
        /// <summary>
        /// Value 6 is unused. Triple is 7, and 8 and 9 are not assigned.
        /// </summary>
        Triple = 7,
        // The two MRM modes MassDataProcObject matches on the precursor m/z (values not known from the code;
        // they take the two unassigned numbers).
        RoutineMRM = 8,
        SingleMRM = 9,
        Q3Scan = 10,
        /// <summary>
        /// Q3Sim is 11, Q1Scan is 12, Q1Sim is 13, ProductIonScan is 14, MRM is 15 and
        /// PrecursorIonScan is 16. Value 17 is not assigned.
        /// </summary>
        Q3Sim,
        Q1Scan,
        Q1Sim,
        ProductIonScan,
        MRM,
        PrecursorIonScan,
        NeutralLosScan = 18,
        QtflMs = 30,
        /// <summary>
        /// QtflMsMs is 31, QtflMRM is 32 and QtflSIM is 33.
        /// </summary>
        QtflMsMs,
        QtflMRM,
        QtflSIM,
        // The names ShimazduFileParser (024) uses for the same modes.
        Q3SIM = Q3Sim,
        Q1SIM = Q1Sim,
        LCMSMS = ProductIonScan,
        PsPn_Scan = PrecursorIonScan,
        PsNl_Scan = NeutralLosScan,
        // The trap modes the MS identification (Processing/IdentificationMs.cs) tests (values not known from
        // the code; unassigned numbers).
        LinearTrap = 40,
        IonTrap = 41,
        // Names the tests (021) use: Sim, ProfileScan and Precursor for the modes above; the others are
        // named nowhere in the code (values not known from the code; unassigned numbers).
        Sim = SIM,
        ProfileScan = Profile,
        Precursor = PrecursorIonScan,
        FullScan = 50,
        ScanMS = 51,
        MSSim = 52,
        MIM = 53,
        EpiQuan = 54,
        EpiScanMRM = 55,
        Neutral5Da = 56,
        Neutral10mDa = 57,
        Neutral200mDa = 58,
    }
    /// <summary>
    /// 計量機種
    /// （LabSolutionsCore.dll MSProperties.h）
    /// </summary>
    public enum DeviceIds
    {
        /// <summary>
        /// Unknown (-1) and None (0) are separate values. Values 1, 10 and 19 are not assigned.
        /// </summary>
        MSID_Unknown = -1,
        MSID_None    = 0,
        MSID_8000    = 2,              // LCMS-8000
        MSID_8000A   = 3,              // LCMS-8000A/8000U/8030/8040/8040A/8050/8060/8070/8060U
        MSID_8000AP  = 4,              // LCMS-8000AP
        MSID_2010    = 5,              // LCMS-2010A/2010AHT/2010EV/2010LC/2010UF/LC-MS
        MSID_2011    = 6,              // LCMS-2020/LCMS-0500a
        MSID_3030    = 7,              // LCMS-3030/LCMS-QP8000 ver3.0∼
        MSID_8080    = 8,              // LCMS-8080〜8090
        MSID_8050    = 9,              // LCMS-QP8000
        MSID_8060    = 11,             // Grep LCMS-QP8000/8050
        MSID_8045    = 12,             // LCMS-8045
        MSID_QTFL    = 13,             // LCMS-9030
        MSID_2050    = 14,             // LCMS-2030/2040
        MSID_GCMSSQ  = 15,             // GCMS-TQ
        MSID_GCMSTQ  = 16,             // GCMS-TQ
        MSID_GMNTSQ  = 17,             // GCMS-TQ
        MSID_GMNTTQ  = 18,             // GCMS-TQ
        MSID_8045RX  = 20,             // LCMS-8045RX
        MSID_8050RX  = 21,             // LCMS-8050RX
        MSID_8060NX  = 22,             // LCMS-8060NX
        MSID_QTFL9050= 23,             // LCMS-9050
        MSID_8060RX  = 24,             // LCMS-8060RX
        MSID_TQXE    = 25,             // TQXE
    }
    /// <summary>
    /// 機器判別用IDファイル
    /// （LabSolutionsCore.dll Sysconst.h）
    /// </summary>
    public enum ID_FILES : int
    {
        Unknown = -1,
        ESI = 0,
        /// <summary>
        /// Implicit values: APCI is 1, APPI is 2, DUIS is 3, MICROESI is 4 and PESI is 5.
        /// </summary>
        APCI,
        APPI,
        DUIS,
        MICROESI,
        PESI,
    }
    /// <summary>
    /// QTFL9030の電荷種
    /// （LabSolutionsCore.dll DualProbeInterfaceParameters.h）
    /// </summary>
    public enum Charges : int
    {
        Unknown = 0,
        /// <summary>
        /// Charge1 is 1, so up to Charge8 the numeric value equals the charge number.
        /// </summary>
        Charge1,
        Charge2,
        Charge3,
        Charge4,
        Charge5,
        Charge6,
        Charge7,
        Charge8,
        /// <summary>
        /// Mix is 0xffff, which is 65535. It lies outside the 1 to 8 range of single charges, so
        /// code that treats the value as a charge count must check for Mix first.
        /// </summary>
        Mix = 0xffff,
    }
    /// <summary>
    /// ＲＴ演算方法
    /// （LabSolutionsCore.dll LCPeakUtil.h）
    /// </summary>
    public enum ECalculatedBy : int
    {
        Area = 0,
        /// <summary>
        /// Height is 1.
        /// </summary>
        Height,
    }
    /// <summary>
    /// ドリフトモード
    /// （LabSolutionsCore.dll LCPeakUtil.h）
    /// </summary>
    public enum EDriftMethod : int
    {
        eSTDDrift = 0,
        /// <summary>
        /// eLSMDrift is 1.
        /// </summary>
        eLSMDrift,
    }
    /// <summary>
    /// ノイズ計算方法
    /// （LCPeakDetect）
    /// </summary>
    public enum ENoiseMethod : int
    {
        eRMS = 0,
        /// <summary>
        /// Implicit values run from eASTM at 1 through ePeakToPeak at 7.
        /// </summary>
        eASTM,
        eEP,
        eASTMPROC,
        eSLOPETEST,
        eUSP,
        eJP,
        ePeakToPeak,    // ピークトゥピーク
        // named by the tests (021) only (value not known from the code; the next unassigned number)
        Region = 8,
    }
    /// <summary>
    /// ピーク積分処理パラメータのOn/Off情報
    /// （Parameter of LCPeakDetect.dll LCPeakDetect.cs）
    /// </summary>
    public enum EOnOffFlag : int
    {
        /// <summary>
        /// Each member is a distinct power of two so members can be combined with OR. For example,
        /// MinArea | MinHeight is 0x6. There is no Flags attribute, so ToString on a combination
        /// gives the number rather than the names.
        /// </summary>
        IntegrationInterval     = 0x00001,
        MinArea                 = 0x00002,
        MinHeight               = 0x00004,
        MaxPeakNumber           = 0x00008,
        RelativeValueForMainPeak= 0x00010,
        NoiseEstimationInterval = 0x00020,
        WidthMin                = 0x00040,
        WidthMax                = 0x00080,
        MinAspectRatio          = 0x00100,
        NRLevelShoulder         = 0x00200,
        SeparationWidth         = 0x00400,
        MinShoulderRatio        = 0x00800,
        MinDepthRatio           = 0x01000,
        /// <summary>
        /// The next free bit is 0x04000.
        /// </summary>
        BaselineProc            = 0x02000,
    }
    /// <summary>
    /// 積分象徴
    /// （Parameter of LCPeakDetect.dll LCPeakDetect.cs）
    /// </summary>
    public enum CheckResultIntegrate : int
    {
        /// <summary>
        /// None (-1) is kept separate from Off (0) and gives a third state.
        /// </summary>
        None = -1,
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// カルチャ情報
    /// </summary>
    public enum Cultures : int
    {
        /// <summary>
        /// JP is 0, so the default value of Cultures is JP.
        /// </summary>
        JP = 0,
        EN = 1,
        ZH = 2,
        // names the tests (021) use
        English = EN,
        Japanese = JP,
        // keep the thread's current culture: ModuleCulture ignores it (value not known from the code)
        Current = -1,
    }

    /// <summary>
    /// ReportFormat 校正曲線の横軸指定
    /// </summary>
    public enum CalibGrapghLabel
    {
        Conc = 0,
        ConcRatio,
        Area,
        AreaRatio,
        Height,
        HeightRatio,
        // the name the MS concentration calculation (Processing) gives the internal-standard x axis
        ConcIso = ConcRatio,
    }

    /// <summary>
    /// ピーク検出方法
    /// </summary>
    public enum DeconvolutionType
    {
        /// <summary>
        /// None is -1 and PeakIDEA is 1. Value 0 is not named, so default(DeconvolutionType)
        /// matches no member.
        /// </summary>
        None    = -1,
        PeakIDEA= 1,
    }

    public enum AlgorithmVer
    {
        /// <summary>
        /// This member refers to AlgVer12, so its value is 3 even though it is declared first.
        /// Moving to a newer algorithm means re-pointing this alias.
        /// </summary>
        AlgVerCurrent = AlgVer12,   //PeakIDEAに推奨するアルゴリズム
        AlgVerNone = 0,
        AlgVer10 = 1,
        AlgVer11 = 2,
        AlgVer12 = 3,
    }

	#region 抜き取りイベント関連

	/// <summary>
	/// The enum is short-backed, so it converts to and from 2-byte fields without widening.
	/// </summary>
	public enum InstrumentIdentifier : short
	{
		None = -1,
		LC = 1,
		PDA = 2,
		GC = 3
	}

	/// <summary>
	/// 検出器番号
	/// </summary>
	/// <remarks>
	/// detSpec.IE.enums._eDetectorType
	/// detSpec.IE.constants._detTypeLargestId
	/// と数値を一致させる必要あり
	/// 変換メソッドはDetectorTypeとDetectorNumberを参照
	/// </remarks>
	public enum DetectorNumber
	{
		Undefined = -1,
		/// <summary>
		/// The values are not in declaration order: AD1 (3) and AD2 (4) fall between DetB (2) and
		/// DetC (5). The remarks above require the values to match the detector type ids, so they
		/// must not be renumbered.
		/// </summary>
		DetA = 1,
		DetB = 2,
		DetC = 5,
		DetD = 6,
		AD1 = 3,
		AD2 = 4,
		/// <summary>
		/// PDA, LCMS and ELSD use the separate ranges 101, 201 and 301, well above the A/D channel
		/// numbers.
		/// </summary>
		PDA = 101,
		ELSD = 301,
		LCMS = 201
	}

	/// <summary>
	/// 抜き取りイベント
	/// </summary>
	public enum AutoMSMSEvent : short
	{
		/// <summary>
		/// Values start at 1, so default(AutoMSMSEvent) is 0 and matches no member.
		/// </summary>
		Normal = 1,
		Survey = 2,
		Dependent = 3
	}

	/// <summary>
	/// 比較結果積分ON/OFF
	/// </summary>
	public enum HakeiShori2TimeProgramCode
	{
        /// <summary>
        /// End is 1575, which is Start plus 40. It is declared first, but the members after Start
        /// still count up from 1535.
        /// </summary>
        End = 1575,
        /// <summary>
        /// IntegrationOn is 1536. The sequence continues one by one up to MaxBaseline at 1574,
        /// which is the +39 in the trailing comments.
        /// </summary>
        Start = 1535,               // 開始は先頭(1535)
		/// <summary>
		/// Paired On and Off members share one event name but have separate codes, so the state is
		/// carried by the code and not by a parameter.
		/// </summary>
		IntegrationOn,              // CRM_INTEGRATION_EVENT               (+1)
		IntegrationOff,             // CRM_INTEGRATION_EVENT               (+2)
		DetectnegativepeakOn,       // CRM_SW_DETECT_NEGATIVE_PEAK_EVENT   (+3)
		DetectnegativepeakOff,      // CRM_SW_DETECT_NEGATIVE_PEAK_EVENT   (+4)
		RejectnegativepeakOn,       // CRM_SW_REJECT_NEGATIVE_PEAK_EVENT   (+5)
		RejectnegativepeakOff,      // CRM_SW_REJECT_NEGATIVE_PEAK_EVENT   (+6)
		DetectshoulderpeakOn,       // CRM_SW_DETECT_SHOULDER_PEAK_EVENT   (+7)
		DetectshoulderpeakOff,      // CRM_SW_DETECT_SHOULDER_PEAK_EVENT   (+8)
		TailingOn,                  // CRM_TAILING_EVENT                   (+9)
		TailingOff,                 // CRM_TAILING_EVENT                   (+10)
		/// <summary>
		/// The Tailing and Leading events each have three codes: On, Off and Auto.
		/// </summary>
		TailingAuto,                // CRM_TAILING_EVENT                   (+11)
		LeadingOn,                  // CRM_LEADING_EVENT                   (+12)
		LeadingOff,                 // CRM_LEADING_EVENT                   (+13)
		LeadingAuto,                // CRM_LEADING_EVENT                   (+14)
		HorizontalBaselineOn,       // CRM_SW_HORIZONTAL_BASELINE_EVENT    (+15)
		HorizontalBaselineOff,      // CRM_SW_HORIZONTAL_BASELINE_EVENT    (+16)
		NoiseEstimationOn,          // CRM_NOISE_ESTIMATION_ON_EVENT       (+17)
		NoiseEstimationOff,         // CRM_NOISE_ESTIMATION_OFF_EVENT      (+18)
		MinimumArea,                // CRM_MINIMUM_AREA_EVENT              (+19)
		MinimumHeight,              // CRM_MINIMUM_HEIGHT_EVENT            (+20)
		/// <summary>
		/// SNRatioAuto comes before SNRatio, but for the shoulder pair the Auto member comes
		/// second. The order must stay as it is, because every later code depends on position.
		/// </summary>
		SNRatioAuto,                // CRM_SN_RATIO_EVENT                  (+21)
		SNRatio,                    // CRM_SN_RATIO_EVENT                  (+22)
		WidthMin,                   // CRM_WIDTH_MIN_EVENT                 (+23)
		WidthMax,                   // CRM_WIDTH_MAX_EVENT                 (+24)
		WidthAuto,                  // CRM_WIDTH_AUTO_EVENT                (+25)
		PeakStartAuto,              // CRM_PEAK_START_EVENT                (+26)
		PeakStart,                  // CRM_PEAK_START_EVENT                (+27)
		PeakEndAuto,                // CRM_PEAK_END_EVENT                  (+28)
		PeakEnd,                    // CRM_PEAK_END_EVENT                  (+29)
		SNRatioShoulder,            // CRM_SN_RATIO_SHOULDER_EVENT         (+30)
		SNRatioShoulderAuto,        // CRM_SN_RATIO_SHOULDER_EVENT         (+31)
		MinAspectRatio,             // CRM_MIN_ASPECT_RATIO_EVENT          (+32)
		MinDepthRatio,              // CRM_MIN_DEPTH_RATIO_EVENT           (+33)
		MinVbRatio,                 // CRM_MIN_VB_RATIO_EVENT              (+34)
		SeparationWidth,            // CRM_SEPARATION_WIDTH_EVENT          (+35)
		BaseToBaseOn,               // CRM_SW_BASE_TO_BASE_EVENT           (+36)
		BaseToBaseOff,              // CRM_SW_BASE_TO_BASE_EVENT           (+37)
		MinShoulderRatio,           // CRM_MIN_SHOULDER_RATIO_EVENT        (+38)
		MaxBaseline,                // CRM_MAX_BASELINE_EVENT              (+39)
	}

	/// <summary>
	/// クロマトプロパティ抜き取りモード
	/// </summary>
	public enum FilterPrecursorAllPrecursor
	{
		Range	= 0,
		All		= 1
	}

	/// <summary>
	/// クロマトプロパティ全選択ON/OFF
	/// </summary>
    public enum FilterPrecursorByEvent
    {
        Off = 0,
        On  = 1
    }

    /// <summary>
    /// クロマトプロパティ抜き取りモードの指定方法
    /// </summary>
    public enum FilterPrecursorMzSelect
    {
        Range   = 0,
        /// <summary>
        /// Centrer is 1, and the name is used as it is spelled.
        /// </summary>
        Centrer = 1
    }

    /// <summary>
    /// 抜き取りパラメータ
    /// </summary>
    public enum FilterPrecursorParamSource
    {
        Stream      = 0,
        Designated  = 1
    }

    /// <summary>
    /// クロマトプロパティ抜き取り結果のソート
    /// </summary>
    public enum FilterPrecursorSort
    {
        /// <summary>
        /// Values start at 1, so default(FilterPrecursorSort) matches no member.
        /// </summary>
        RtScan  = 1,
        Mz      = 2,
    }

	/// <summary>
	/// 積分対象のクロマト処理方法
	/// </summary>
	public enum HakeiMethod
	{
		Fujimoto	= 0,    // 藤本法
		C5K			= 1     // C5000用檜原法
	}

	/// <summary>
	/// 積分処理に使用してるノイズデータ
	/// </summary>
	public enum HakeiNoiseData
	{
		Current		= 0,
		Background	= 1,
		Order		= 2
	}

	/// <summary>
	/// 内外比較パラメータ
	/// </summary>
	public enum HakeiBgSpec
	{
		None		= 0,
		Start		= 1,
		End			= 2,
		Average		= 3,
		PeakTop		= 4
	}

	/// <summary>
	/// 原スペクトル波形処理
	/// </summary>
	public enum HakeiRawSpec
	{
		Top			= 0,
		Average		= 1,
		TopAverage	= 2
	}

	#endregion

    #region GC関連

	/// <summary>
	/// GC検出器種類
	/// </summary>
	/// <remarks>
	/// GCシステムコントローラの新旧のデバイスIDのenumは別だが統合して一つにしている.
	/// そのほうがアプリケーションで扱い易いと思われるから.
	/// なお敢えて統合した理由は published/deviceSpecificationsRepository/gc/localFunc/mgChromatogramGc.cs の
	/// GC_getDetectorType() より.
    /// 
    /// CBM10xは使い分ける為,個々に定義例:HDRのconstins.HH_DI_LISTSのHH_DI_FID等を参照.
	/// </remarks>
    public enum GC_DetectorType : uint
    {
        /// <summary>
        /// The values are device ids, not a dense range. Newer detectors use small numbers and
        /// older ones use the 4177 range.
        /// </summary>
        NoDevice    = 0, // 検出器なし T

        ECD         = 5,        // ECD                                 (HH_DI_NUM_ECD) T
        TCD_S       = 6,        // TCD(TCD Xs + ビーズ注射)            (HH_DI_NUM_TCDXS) T
        TCD_L       = 7,        // TCD(TCD Xs + ヒーテッドブロック排気)(HH_DI_NUM_TCDXL)            T
        FID         = 9,        // FID(可変データレート)               (HH_DI_NUM_FIDV) T
        FPD         = 10,       // FPD(可変データレート)               (HH_DI_NUM_FPDV) T
        FTD         = 12,       // FTD                                 (HH_DI_NUM_FTD) T
        ECD_EX      = 20,       // ECDEX                               (HH_DI_NUM_ECDEX) T
        AD_V        = 23,       // AD(GC-2014専用 可変データレート)    (HH_DI_NUM_ADV)                  T
        BID         = 27,       // BID                                 (HH_DI_NUM_BID) T
        SCD         = 29,       // SCD                                 (HH_DI_NUM_SCD) T
        AD_I        = 30,       // AD(GC-2014専用 固定データレート)    (HH_DI_NUM_AD)                   T

        // new
        DFID        = 999,      // DFID                                (検出器 / APMCFID)

        // old
        FID_old     = 4177,	    // PID                                 (HH_DI_NUM_FID)
        FPD_old     = 4178,     // FPD                                 (HH_DI_NUM_FPD)
        SID_old     = 4179,     // SNID                                (HH_DI_NUM_SID)
        FTD_old     = 4180,     // FTD                                 (HH_DI_NUM_FTD_OLD) T
        ECD_old     = 4181,     // ECD                                 (HH_DI_NUM_ECD_OLD) T
        TCDXS_old   = 4182,     // TCD                                 (HH_DI_NUM_TCDXS_OLD) T
        TCDXL_old   = 4183,     // LLI-TCD                             (HH_DI_NUM_TCDXL_OLD)            T
        TCDXM_old   = 4184,     // MLI-TCD                             (HH_DI_NUM_TCDXM_OLD)
        WFID_old    = 4185,     // WFID                                (HH_DI_NUM_WFID)
        WFPD_old    = 4186,     // WFPD                                (HH_DI_NUM_WFPD)
        WSID_old    = 4187,     // WSID                                (HH_DI_NUM_WSID)
        WFTD_old    = 4188,     // WFTD                                (HH_DI_NUM_WFTD) T
        WECD_old    = 4189,     // WECD                                (HH_DI_NUM_WECD) T
        WTCD_old    = 4190,     // WTCD                                (HH_DI_NUM_WTCD)
        BID_old     = 4195,     // PDD                                 (HH_DI_NUM_BID)
        DFID_old    = 4201,     // DFID                                (HH_DI_NUM_DFID)
        FPDplusS_old= 4202,     // FPD-plus-S                          (HH_DI_NUM_FPDPLS)
        WBID_old    = 4203,     // WPDD                                (HH_DI_NUM_WBID)
        FLMNT_old   = 4206,     // LINEAR IONIZER                      (HH_DI_NUM_LINEAR_IZER)
        OTHER_old   = 4207,     // その他                              (HH_DI_NUM_OTHER)
    };

    /// <summary>
    /// GC制御部の新旧のデバイスID
	/// 新はデバイスパラメータsetのTAGより、旧は
	/// detailParamRepository/apci/gc/localFunc/mgParamLcDeviceSpecific.csより.
	/// 制御部毎に検出器/ヒータ/流量部/オートサンプラ/...は定義されている
    /// </summary>
    public enum GC_DeviceID_SystemController : uint
	{
		/// <summary>
		/// 0 means no device in every GC device enum in this file. The uint enums have no negative
		/// unknown value.
		/// </summary>
		NoDevice =  0,  // なし

        // new type
        GC2010  = 0x1001,  // GC2010
        CBM102  = 0x1002,  // CBM102
        GC2014  = 0x1003,  // GC2014
        GC2025  = 0x1004,  // GC2025
        GC2018  = 0x1005,  // GC2018
        GC2030  = 0x1006,  // GC2030
        CAGC100 = 0x1007,  // CGT-100
        GC2050  = 0x1008,  // GC2050

        // new type
        GC17V1  = 0x1011,  // GCMSTQ8020(type1)(old:DCS_TYPE_GCMSTQ8020)
        GC17V2  = 0x1012,  // GCMSTQ8030(type2)(old:DCS_TYPE_GCMSTQ8030)
        GC17V3  = 0x1013,  // TQ8040(v3)       (old:DCS_TYPE_TQ8040)
        GC1700  = 0x1014,  // TQ8050(type4)    (old:DCS_TYPE_TQSXXX)
        GC14C   = 0x1015,  // GCMSQP2010ultra
        GC14B   = 0x1016,  // GCMSQP2020
	};

    /// <summary>
    /// GCオートサンプラー制御部の新旧のデバイスID
	/// AD*やAOC*はHDRのconstins.HH_EV_AOC20xとは定義差が生じている
    /// </summary>
    public enum GC_DeviceID_Autosampler : uint
    {
        NoDevice    = 0,			// なし(UnDef)

        // new type
        AOC20i      = 4129,         // AOC-20i
        AOC20is     = 4130,         // AOC-20is
        AOC20d_M    = 4131,         // AOC-20d_M
        AOC20d_S    = 4132,         // AOC-20d_S
        AOC20S      = 4133,         // AOC-ヘッドスペース(TQ-8040付属品)
    }
    /// <summary>
    /// GCオートサンプラー種類
    /// </summary>
    public enum GC_AutosamplerType : int
    {
        /// <summary>
        /// This enum is int-backed and uses -1 for unknown, unlike GC_DeviceID_Autosampler, which
        /// is uint and uses 0 for none.
        /// </summary>
        UNKNOWN = -1,   // 不明

        AOC20i  = 1,    // AOC-20i
        AOC20is = 2,    // AOC-20is型
        AOC20d_M= 3,    // AOC-20d型, Madule
        AOC20d_S= 4,    // AOC-20d型, Single

        /// <summary>
        /// The headspace types start at 21, leaving 5 to 20 unassigned.
        /// </summary>
        HS      = 21,   // HS-10/HS-25タイプ
        HS20    = 22,   // HS20タイプ
        HS10    = 23,   // HS10タイプ
    }

    /// <summary>
    /// GCフローユニットグループ(AFC_*, APC_*等)制御部の新旧のデバイスID
	/// HDRのconstins.HH_EPU_AXXXがほぼ元になる
    /// </summary>
    public enum GC_FlowUnitType : uint
    {
        NoDevice    = 0,            // なし     (not HDR)

        // new type
        AFC_PU      = 1,            // AFC      (HH_EPU_AFC)
        DAPC_FID    = 3,            // DAPC-FID (HH_EPU_DAPFID)
        DAPC_TCD    = 4,            // DAPC-TCD (HH_EPU_DAPTCD)
        AUX_APC3    = 9,            // AUX-APC3 (HH_EPU_AUXAMC)
        DAPC_FPD    = 13,           // DAPC-FPD (HH_EPU_DAPFPD)
        DAPC_BID    = 14,           // DAPC-BID (HH_EPU_DAPBID)
        DAFC        = 15,           // DAFC     (HH_EPU_DAFC)
        DAMC        = 18,           // DAMC     (HH_EPU_DAFM)
        AFC_WBI     = 21,           // AFC-WBI  (HH_EPU_WBI)
        AFC_PrecutInj=22,           // AFC-PrecutInj(not HDR)
        DAPC_ECD    = 23,           // DAPC-ECD (HH_EPU_DAPECD)
        DAPC_ECD90  = 24,           // DAPC-ECD90(not HDR)
        DAPC_FTD    = 25,           // DAPC-FTD (not HDR)
        DAPC_SCD    = 26,           // DAPC-SCD (not HDR)
        AUX_APC1    = 27,           // AUX-APC1 (not HDR)
        AUX_APC2    = 28,           // AUX-APC2 (not HDR)
        OTHER       = 31,           // その他   (not HDR)

        // old type
        AFCPUR_old  = 0x10b1,       // AFC-PU
        AFC_old     = 0x10b2,       // AFC
        DAPFID_old  = 0x10b3,       // DAPC-FID
        DAPECD_old  = 0x10b4,       // DAPC-ECD
        AMCPUR_old  = 0x10b5,       // AMC-PU
        AMC_old     = 0x10b6,       // AMC
        AMCPURPS_old= 0x10b7,       // AMC-PU(AUXAMC1/AMC/AMCPS/SUPPLY)
        AMCPS_old   = 0x10b8,       // AMC(AUXAMC2/AUX3GC/AUX5GC)
        APC_old     = 0x10b9,       // APC
        APCWBI_old  = 0x10ba,       // APC(APC_WBI)
        DAPFPD_old  = 0x10bd,       // DAPC-FPD
        DAPBID_old  = 0x10be,       // DAPC-BID
        DAFC_old    = 0x10bf,       // DAFC
        SAFC_old    = 0x10c1,       // SAFC
        AUXAMC_old  = 0x10c2,       // AUX-AMC(AUXAMC1/AUXAMC2)
        AFM_old     = 0x10c3,       // AFM
        DAFM_old    = 0x10c4,       // DAFM
        SAFM_old    = 0x10c5,       // SAFM
        APMCFID_old = 0x10c6,       // APMC-FID
        APMPFID_old = 0x10c7,       // APMP-FID
        APMECD_old  = 0x10c8,       // APMECD
        APM2CH_AM_old= 0x10c9,      // APM2CH_AM
        APM2CH_MH_old=0x10ca,       // APM2CH_MH
        APM1CH_A_old= 0x10cb,       // APM1CH_A
        APM1CH_H_old= 0x10cc,       // APM1CH_H
        AUX_AFM_old = 0x10cd,       // AUX-AFM
        AUX_APM_old = 0x10ce,       // AUX-APM
        /// <summary>
        /// 0x10dd is 4317.
        /// </summary>
        SPL_old     = 0x10dd,       // SPL(1000番台はGC-2030のTCD関係のスプリットユニットのIDだがそのまま使用)
        NOSPL_old   = 0x10de,       // SPL(NO-SPLIT, 1000番台はGC-2030のTCD関係のスプリットユニットのIDだがそのまま使用)
        OTHER_old   = 0x10df,       // その他
    };

    /// <summary>
    /// GC検出器ヒータ制御部の新旧のデバイスID
	/// HDRのconstins.HH_EH_XXXがほぼ元になる
    /// </summary>
    public enum GC_HeaterType : uint
    {
        NoDevice    = 0,

        /// <summary>
        /// Only the older heater ids are defined here, all in the 0x107b to 0x108e range.
        /// </summary>
        ECDEX_old   = 0x107b,       // ECDEX
        FPDPLS_old  = 0x1086,       // FPD-plus-S
        BID_old     = 0x108e,       // BID

    };

    /// <summary>
    /// GC検出器インジェクタ制御部の新旧のデバイスID
	/// HDRのconstins.HH_EI_SPLITを見ると0x1042 == 4162 == HH_EI_SPLITの様に定義されており
    /// </summary>
    public enum GC_InjectorType : uint
    {
        NoDevice    = 0,

        // new
        PCUTINJ     = 2,            // PressureCutInjector
        SPL         = 9,            // SPL, SPL-XXXX
        PTV         = 10,           // PTV
        WBI         = 12,           // WBI
        SINJ        = 13,           // SINJ(singleInjector)
        OCI         = 15,           // OCI
        SPLITTER    = 32,			// Splitter
        FLCN_ONLY   = 99,			// FLCN(Capillaly FlowModule only?)
        OTHER       = 100,          // Other
        /// <summary>
        /// 0xff is 255. It lies outside the 0 to 100 range of the other newer injector ids.
        /// </summary>
        DINJ        = 0xff,			// DINJ(単一注入?)

        // old
        SPL_old     = 0x1042,       // SPL_HDR_EI_SPLIT    = 4162 == HH_EI_SPLIT    == SPL, SPL-XXXX
        PTV_old     = 0x1043,       // PTV_HDR_EI_PTV      = 4163 == HH_EI_PTV      == PTV
        OCI_old     = 0x1044,       // OCI_HDR_EI_OCI      = 4164 == HH_EI_OCI      == OCI
        WBI_old     = 0x1045,       // WBI_HDR_EI_WBI      = 4165 == HH_EI_WBI      == WBI
        SINJ_old    = 0x1046,       // SINJ_HDR_EI_SEL_INJ = 4166 == HH_EI_SEL_INJ  == SINJ(singleInjector)
        DINJ_old    = 0x1047,       // DINJ_HDR_EI_DUMMY   = 4167 == HH_EI_DUMMY    == DINJ(単一注入?)
    };

	#endregion

	// Windows.FileSystem.h 
	#region COMのファイルポインタ

	internal struct GUID
	{
		/// <summary>
		/// Data4 is marshalled inline as 8 bytes after Data2 and Data3.
		/// </summary>
		public uint Data1;
		public ushort Data2;
		public ushort Data3;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] Data4;
	}

	/// <summary>
	/// This is the IStorage interface id. With InterfaceIsIUnknown, calls are dispatched by vtable
	/// slot, so the methods must stay in exactly this order. Reordering or removing one makes calls
	/// reach the wrong native method.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("0000000b-0000-0000-C000-000000000046")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IStorage
	{
		//
		// Summary:
		//     Creates and opens a new stream object with the specified name contained in
		//     this storage object.
		//
		// Parameters:
		//   pwcsName:
		//     String containing the name of the new stream.
		//
		//   grfMode:
		//     Access mode for the new stream.
		//
		//   reserved1:
		//     This parameter is reserved and must be zero.
		//
		//   reserved2:
		//     This parameter is reserved and must be zero.
		//
		//   ppstm:
		//     On exit, the newly created stream object.
		void CreateStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, [Out] out IStream ppstm);

		//
		// Summary:
		//     Opens an existing stream object in the current storage object.
		//
		// Parameters:
		//   pwcsName:
		//     Name of the stream to open.
		//
		//   reserved1:
		//     This parameter is reserved and must be IntPtr.Zero.
		//
		//   grfMode:
		//     Access mode for opening the new stream.
		//
		//   reserved2:
		//     This parameter is reserved and must be zero.
		//
		//   ppstm:
		//     On exit, the newly opened stream object.
		void OpenStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, [Out] out IStream ppstm);
		//
		// Summary:
		//     Creates a new storage object nested within the current one under the specified
		//     name.
		//
		// Parameters:
		//   pwcsName:
		//     String containing the name of the newly created nested storage object.
		//
		//   grfMode:
		//     Access mode for the new storage object.
		//
		//   reserved1:
		//     This parameter is reserved and must be zero.
		//
		//   reserved2:
		//     This parameter is reserved and must be zero.
		//
		//   ppstg:
		//     On exit, a pointer to the newly created storage object.
		void CreateStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, [Out] out IStorage ppstg);
		//
		// Summary:
		//     Opens an existing storage object with the specified name that exists in the
		//     current object.
		//
		// Parameters:
		//   pwcsName:
		//     String containing the name of the existing nested storage object.
		//
		//   pstgPriority:
		//     Not used. Set it to None or a valid IStorage object.
		//
		//   grfMode:
		//     Access mode for opening the new storage object.
		//
		//   snbExclude:
		//     Pointer to SNB structure. Set it to System.IntPtr.Zero.
		//
		//   reserved:
		//     This parameter is reserved and must be zero.
		//
		//   ppstg:
		//     On exit, the newly opened storage object.
		void OpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, [Out] out IStorage ppstg);
		//
		// Summary:
		//     Copies the entire contents of an open storage object into another storage object.
		//
		// Parameters:
		//   ciidExclude:
		//     Count of the number of array elements in rgiidExclude. If no interface identifiers
		//     are being excluded (rgiidExclude is NULL), then set this value to zero.
		//
		//   rgiidExclude:
		//     Array of interface identifiers (IIDs) to be excluded — not copied to the destination.
		//     If ciidExclude is zero, this parameter may be set to IntPtr.Zero to indicate
		//     that it is being ignored.
		//
		//   snbExclude:
		//     Pointer to SNB structure to be excluded — not copied to the destination. If
		//     this parameter is not valid, it must be set to IntPtr.Zero.
		//
		//   pstgDest:
		//     Pointer to the destination storage object into which this object is copied.
		void CopyTo(uint ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, IStorage pstgDest);
		//
		// Summary:
		//     Renames, moves, or replaces a substorage or stream within a storage object.
		//
		// Parameters:
		//   pwcsName:
		//     String that names the storage element to be moved.
		//
		//   pstgDest:
		//     Pointer to destination storage object to receive the moved element. If the
		//     source and destination are in the same structured storage file, this parameter
		//     must be set to Nothing or null in VB.NET or C#.
		//
		//   pwcsNewName:
		//     String containing the new name for the storage element in the new location.
		//
		//   grfFlags:
		//     No default value is allowed. Flags that specify how the move is to be performed.
		void MoveElementTo([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgDest, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, uint grfFlags);
		//
		// Summary:
		//     Ensures that any changes made to a storage object open in transacted mode are
		//     propagated to the parent storage.
		//
		// Parameters:
		//   grfCommitFlags:
		//     Flags characterizing how changes are to be committed. The definitions of the
		//     STGC constants do not apply to this method. They apply only to the IStream::Commit
		//     method. There are no values defined for the grfCommitFlags parameter. Set the
		//     value of this parameter to zero.
		void Commit(uint grfCommitFlags);
		//
		// Summary:
		//     Discards all changes that have been made to a storage object since the last
		//     IStorage::Commit call.
		void Revert();
		//
		// Summary:
		//     Creates an enumerator object that can be used to retrieve information about
		//     all the property sets contained in the storage.
		//
		// Parameters:
		//   reserved1:
		//     Reserved for future use.
		//
		//   reserved2:
		//     Reserved for future use.
		//
		//   reserved3:
		//     Reserved for future use.
		//
		//   ppenum:
		//     Address of output variable that receives a pointer to the new enumerator object.
		void EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, [Out] out IEnumSTATSTG ppenum);
		//
		// Summary:
		//     Removes the specified storage element from the current storage object.
		//
		// Parameters:
		//   pwcsName:
		//     String that names the storage or stream element to be destroyed.
		void DestroyElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
		//
		// Summary:
		//     Renames the specified storage or stream element in this storage.
		//
		// Parameters:
		//   pwcsOldName:
		//     String that contains the current name of the element to be renamed.
		//
		//   pwcsNewName:
		//     String containing the new name for the storage element.
		void RenameElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
		//
		// Summary:
		//     Sets the times for a specified storage or stream element.
		//
		// Parameters:
		//   pwcsName:
		//     String containing the name of the storage or stream whose new times are being
		//     set.
		//
		//   pctime:
		//     Pointer to FILETIME structure that defines the new creation time for the storage
		//     or stream object.
		//
		//   patime:
		//     Pointer to FILETIME structure that defines the new last access time for the
		//     storage or stream object.
		//
		//   pmtime:
		//     Pointer to FILETIME structure that defines the new modification time for the
		//     storage or stream object.
		void SetElementTimes([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] ref FILETIME pctime, [In] ref FILETIME patime, [In] ref FILETIME pmtime);
		//
		// Summary:
		//     Assigns a class identifier (the Globally Unique Identifier, GUID) to the storage
		//     object.
		//
		// Parameters:
		//   clsid:
		//     Reference CLSID to be assigned to the storage object.
		void SetClass([MarshalAs(UnmanagedType.LPStruct)] Guid clsid);
		//
		// Summary:
		//     Stores 32 bits of state information within the storage object.
		//
		// Parameters:
		//   grfStateBits:
		//     State bits to set.
		//
		//   grfMask:
		//     Mask that indicates which bits of the state variable have to be changed.
		void SetStateBits(uint grfStateBits, uint grfMask);
		//
		// Summary:
		//     Retrieves a STATSTG structure containing information about this open storage.
		//
		// Parameters:
		//   pstatstg:
		//     Pointer to the statistics buffer. If this method is successful, it fills the
		//     STATSTG structure with information about this storage object.
		//
		//   grfStatFlag:
		//     Values taken from the STATFLAG enumeration. Indicates whether this method should
		//     return a valid name for the statistics. If not S_STATFLAG_NONAME, this method
		//     allocates memory for the string within the STATSTG structure.
		void Stat(out STATSTG pstatstg, uint grfStatFlag);
	}

	/// <summary>
	/// This is the IEnumSTATSTG interface id, and method order is tied to the vtable in the same
	/// way. Because Next is PreserveSig, it returns the raw HRESULT, which is 1 (S_FALSE) when
	/// fewer than celt elements were fetched. The other methods turn a failing HRESULT into an
	/// exception.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("0000000d-0000-0000-C000-000000000046")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumSTATSTG
	{
		//
		// Summary:
		//     Retrieves the requested number of STATSTG structures for the objects in the
		//     enumeration, beginning at the current position in the enumeration sequence.
		//
		// Parameters:
		//   celt:
		//     Number of elements in the rgelt array.
		//
		//   rgelt:
		//     An array that receives information about the next celt elements in the enumeration
		//     sequence.
		//
		//   pceltFetched:
		//     Points to a location where this method writes the number of STATSTG structures
		//     that it actually returns in rgelt.
		//
		// Returns:
		//     This method returns an HRESULT value that is the calculated sum of all the
		//     retrieved information.
		[PreserveSig]
		uint Next(uint celt, [Out, MarshalAs(UnmanagedType.LPArray)] STATSTG[] rgelt, out uint pceltFetched);

		// Summary:
		//     Skips over the next specified number of elements in the enumeration sequence.
		//
		// Parameters:
		//   celt:
		//     Number of elements to skip in the enumeration sequence.
		void Skip(uint celt);
		//
		// Summary:
		//     Resets the enumeration sequence to the beginning.
		void Reset();
		//
		// Summary:
		//     Creates a new enumerator that contains the same enumeration state as the current
		//     one.
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumSTATSTG Clone();
	}
	#endregion

}
