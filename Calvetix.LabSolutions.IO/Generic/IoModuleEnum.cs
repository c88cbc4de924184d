/*
 * Declares numeric codes used across the IO layer: ionization and LC/MS modes, LC device
 * identifiers per module kind, chromatogram kinds, manual peak-edit commands, mass spectrometer
 * families, sample and scan kinds, and COM structured-storage flags and options. None of these
 * types holds state or runs logic. Each member's value is the contract, so callers convert raw
 * integers by casting and compare by value. Several enums add alias members that share a value
 * with an earlier member, so two names compare equal and Enum.ToString may return either name for
 * that value.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Ionization source codes with explicit, non-contiguous values: 6, 7, 13, 14 and 19 have no
    /// name, so casting such a number gives an unnamed value for which Enum.IsDefined returns
    /// false.
    /// </summary>
    public enum IonizationType
    {
        ESI = 0,
        APCI = 1,
        NANOESI = 2,
        APPI = 3,
        MICROESI = 4,
        DUIS = 5,
        OTHERS = 8,
        DISABLED = 9,
        EI = 10,
        CI = 11,
        NCI = 12,
        MICRODUIS = 15,
        PESI = 16,
        IonFocus = 17,
        DART = 18,
        MALDI = 20,
        CoreSpray = 21,
        XEESI = 22,
        /// <summary>
        /// None sits at -1 rather than 0, so default(IonizationType) is ESI, not None.
        /// </summary>
        None = -1
    }


    /// <summary>
    /// LCMode is 0 and MSMode 1 by position, so default(LCMSMode) is LCMode.
    /// </summary>
    public enum LCMSMode
    {
        LCMode,
        MSMode
    }

    /// <summary>
    /// Autosampler model codes as uint. Every member has an explicit value, so reordering members
    /// changes nothing, but changing a value changes which name a raw code casts to. The values
    /// fall in a single-byte range and a 0x9010 to 0x9060 range.
    /// </summary>
    public enum LC_DeviceID_AutoSampler : uint
    {
        NoDevice = 0,
        SIL16P = 0x60,
        SIL30AC = 0x80,
        SIL30ACMP = 0x81,
        SIL20ACMP = 0x85,
        SIL30ACFV = 0x86,
        /// <summary>
        /// 140 is decimal, that is 0x8C, so it falls between SIL30ACFV (0x86) and
        /// LC2030_AUTOSAMPLER (0x8F).
        /// </summary>
        LC2040_AUTOSAMPLER = 140,
        LC2030_AUTOSAMPLER = 0x8f,
        SIL10A = 0x90,
        SIL10Ai = 0x91,
        SIL10AXL = 0x92,
        SIL10ADvp = 0x93,
        SIL10AP = 0x94,
        SIL16 = 0x95,
        SIL10AL = 0x96,
        SIL10AF = 0x97,
        SILHT = 0x98,
        SILHTC = 0x99,
        SIL20A = 0x9a,
        SIL20AC = 0x9b,
        SIL20AXR = 0x9c,
        SIL20ACXR = 0x9d,
        LC2010_AUTOSAMPLER = 0x9f,
        SIL40 = 0x9010,
        SIL40C = 0x9020,
        SIL40XR = 0x9030,
        SIL40CXR = 0x9040,
        SIL40CXS = 0x9050,
        SIL40CX3 = 0x9060
    }
    /// <summary>
    /// Detector codes. As in the other device enums, the literals mix hex and decimal, for example
    /// SPDM40 is 0x2030 and SPD16 is 290 (0x122), so compare members by value, not by their
    /// position in the list.
    /// </summary>
    public enum LC_DeviceID_Detector : uint
    {
        NoDevice = 0,
        AD = 1,
        LC2030_AD = 2,
        SPD10A = 0x20,
        SPD10AV = 0x21,
        SPD15C = 0x22,
        RF10A = 0x23,
        RID10A = 0x24,
        CLD10A = 0x26,
        SPD10Ai = 0x27,
        /// <summary>
        /// 40 is decimal 0x28, which places it between SPD10Ai (0x27) and RF10AXL (0x29).
        /// </summary>
        SPD10AVi = 40,
        RF10AXL = 0x29,
        SPD10Avp = 0x2a,
        SPD10AVvp = 0x2b,
        RF10Avp = 0x2e,
        LECD10Avp = 0x30,
        CDD10Avp = 0x31,
        /// <summary>
        /// 50 is decimal 0x32, between CDD10Avp (0x31) and SPD20A (0x33).
        /// </summary>
        CDD10Asp = 50,
        SPD20A = 0x33,
        SPD20AV = 0x34,
        RF20A = 0x35,
        RF20AXS = 0x36,
        RID20A = 0x37,
        LC2040_UVD = 0x3b,
        LC2030_UVD = 0x3d,
        LC2030_PDA = 0x3e,
        LC2010_DET = 0x3f,
        SPDM10Avp = 0x40,
        SPDM20A = 0x41,
        SPDM30A = 0x42,
        SPDM40 = 0x2030,
        /// <summary>
        /// 290 is 0x122, far below the 0x2010-range members declared around it.
        /// </summary>
        SPD16 = 290,
        SPD40 = 0x2010,
        SPD40V = 0x2020,
        AD40 = 0x2050
    }
    /// <summary>
    /// Oven codes. 190 is 0xBE, which lies between LC2040_OVEN (0xBB) and LC2010_OVEN (0xBF). Some
    /// members share a low byte and differ only above it, for example CTO10A 0xB0 and CTO10AC
    /// 0x1B0, so a comparison needs the full value.
    /// </summary>
    public enum LC_DeviceID_Oven : uint
    {
        NoDevice = 0,
        CTO10A = 0xb0,
        CTO10Avp = 0xb1,
        CTO10ACvp = 0xb2,
        CTO10ASvp = 0xb3,
        CTO20A = 0xb5,
        CTO20AC = 0xb6,
        CTO15C = 0xb7,
        CTO30A = 0xb8,
        CTO30AS = 0xb9,
        LC2040_OVEN = 0xbb,
        LC2030_OVEN = 190,
        LC2010_OVEN = 0xbf,
        CTO10AC = 0x1b0,
        CTO10ACsp = 0x1b2,
        CTO16C = 0x1b3,
        CTO16 = 0x1b7,
        CTO16L = 0x2b7,
        CTO40C = 0xb020,
        CTO40S = 0xb030
    }

    /// <summary>
    /// Pump codes. The decimal literals 20, 30 and 80 are 0x14, 0x1E and 0x50, and NONE equals
    /// NoDevice (0).
    /// </summary>
    public enum LC_DeviceID_Pump : uint
    {
        NoDevice = 0,
        LC6AD = 0x10,
        LC8A = 0x11,
        LC20ADXR = 0x12,
        LC10AD = 0x13,
        LCID_LC15C = 20,
        LC30AD = 0x15,
        LC10AS = 0x16,
        LC10AT = 0x17,
        LC10Ai = 0x18,
        LC10ADvp = 0x19,
        LC20AP = 0x1a,
        LC10ATvp = 0x1b,
        LC20AD = 0x1c,
        LC20AT = 0x1d,
        LC20AB = 30,
        LC2010_PUMP = 0x1f,
        /// <summary>
        /// 0x114 shares its low byte with LCID_LC15C (0x14) but is a separate value.
        /// </summary>
        LCID_LC16 = 0x114,
        LCID_LC30ADSF = 80,
        LC20AR = 0x51,
        LCID_LC20Ai = 0x52,
        LCID_LC16P = 0x56,
        LC2040_PUMP = 0x5c,
        LC2030_PUMP = 0x5f,
        LC10ADsp = 0x119,
        PRR10Avp = 0x31e,
        LC40DXR = 0x1010,
        LC40D = 0x1020,
        LC40PSF = 0x1040,
        LC40BXR = 0x1050,
        LC40DX3 = 0x1060,
        LC40DXS = 0x1070,
        LC40BX3 = 0x1080,
        LC40BXS = 0x1090,
        LC40DXSi = 0x10a0,
        LC40i = 0x10b0,
        // Names the callers use for existing values:
        NONE = NoDevice
    }
    /// <summary>
    /// System controller codes. 240 and 250 are 0xF0 and 0xFA, so the 0xF0 to 0xFB run is filled
    /// except for 0xF4 and 0xF7.
    /// </summary>
    public enum LC_DeviceID_SystemController : uint
    {
        NoDevice = 0,
        CBM20A = 0x70,
        CBM20Alite = 0x71,
        SCL10A = 240,
        CBM10A = 0xf1,
        SCL10Avp = 0xf2,
        LC2010_CNTROLLER = 0xf3,
        LC2030A_CONTROLLER = 0xf5,
        LC2040_CONTROLLER = 0xf6,
        LC2040MTS_CONTROLLER = 0xf8,
        LC2030PLUS_CONTROLLER = 0xf9,
        LC2040PLUS_CONTROLLER = 250,
        LC2040MTSPLUS_CONTROLLER = 0xfb,
        SCL10Asp = 0x1f2,
        SCL10Alite = 0x2f2,
        CBM40 = 0x5010,
        CBM40Lite = 0x5020,
        SCL40 = 0x5030
    }
    /// <summary>
    /// Valve codes. 210 is 0xD2 and 980 is 0x3D4. Every nonzero value has a low byte from 0xD0 to
    /// 0xD7 with a varying upper part, for example FCV12AH 0xD2, FCV12AHi 0x1D2 and FCVnano 0x2D2.
    /// </summary>
    public enum LC_DeviceID_Valve : uint
    {
        NoDevice = 0,
        FCV10AL = 0xd0,
        FCV11AL = 0xd1,
        FCV12AH = 210,
        FCV13AL = 0xd3,
        FCV14AH = 0xd4,
        FCV230AL = 0xd5,
        FCV36AH = 0xd6,
        FCV1011P = 0xd7,
        FCV10ALvp = 0x1d0,
        FCV11ALS = 0x1d1,
        FCV12AHi = 0x1d2,
        FCV14AHi = 0x1d4,
        FCV230AL4 = 0x1d5,
        FCV20A_BUILTIN = 0x2d0,
        FCV15AL = 0x2d1,
        FCVnano = 0x2d2,
        FCV2030_6P = 0x2d4,
        FCV200AL = 0x3d0,
        FCV7AL = 0x3d1,
        FCV32AH = 0x3d2,
        FCV0607 = 980,
        FCV130AL = 0x4d1,
        FCV2030_2P = 0x4d2,
        FCV0607P = 0x4d4,
        FCV20A_BUILTIN_SV = 0x5d1,
        FCV0206 = 0x5d2,
        FCV0607H = 0x5d4,
        FCV0206P = 0x6d2,
        FCV0607Hi = 0x6d4,
        FCV0206H = 0x7d2,
        FCV0607H3 = 0x7d4,
        FCV0206Hi = 0x8d2,
        FCV34AH = 0x8d4,
        FCV0206H3 = 0x9d2,
        FCV0206N = 0xad2,
        FCV0206H2 = 0xbd2
    }

    /// <summary>
    /// Data kinds stored as short. Each 3D kind equals its plain counterpart plus 8: Chromagtogram
    /// 0 gives Chromagtogram3D 8, and BackgroundSpectrum 5 gives BackgroundSpectrum3D 13. The
    /// values 6, 7, 10 and 11 have no name.
    /// </summary>
    public enum LSSChromagtogramKind : short
    {
        None = -1,
        Chromagtogram = 0,
        Spectrum = 1,
        StatusLog = 2,
        MethodCurve = 3,
        BackgroundChromagtogram = 4,
        BackgroundSpectrum = 5,
        Chromagtogram3D = 8,
        Spectrum3D = 9,
        BackgroundChromagtogram3D = 12,
        BackgroundSpectrum3D = 13,
        // Names the callers use for existing values
        NONE = None,
        STATUS = StatusLog,
    }

    /// <summary>
    /// Parameter identifier strings. As const fields, their text is copied into each calling
    /// assembly at compile time, so a changed value needs those assemblies rebuilt.
    /// </summary>
    public static class LSSParameterIDDef
    {
        public const string PU_DET = "DET";
        public const string PU_AD = "AD";
        public const string PU_PDA = "PDA";
        public const string PU_ELSD = "ELSD";
    }

    /// <summary>
    /// Manual peak-edit command codes as ushort, contiguous from 0x700 to 0x718. The alias block
    /// below only adds second names for these same values.
    /// </summary>
    public enum ManipulationCommands_IPeak : ushort
    {
        MoveBL = 0x700,
        MoveBL_AutoCorrect = 0x701,
        MoveBL_Vertical = 0x702,
        InsertPeak = 0x703,
        InsertPeak_AutoCorrect = 0x704,
        InsertPeakStart = 0x705,
        InsertPeakEnd = 0x706,
        SplitPeak = 0x707,
        SplitPeakN = 0x708,
        UnifyPeaks = 0x709,
        RejectPeak = 0x70a,
        RejectPeaks = 0x70b,
        ForceBV = 0x70c,
        ForceTLNNB = 0x70d,
        ForceB_Peaks = 0x70e,
        ForceV_Peaks = 0x70f,
        ForceT_Peaks = 0x710,
        ForceL_Peaks = 0x711,
        ForceN_Peaks = 0x712,
        ClearInsertPeak = 0x713,
        ClearInsertPeakStart = 0x714,
        ClearInsertPeakEnd = 0x715,
        RejectAllPeaks = 0x716,
        RejectPeakFixed = 0x717,
        RejectPeaksFixed = 0x718,
        // Names the callers use for existing values:
        MoveBLAutoCorrect = MoveBL_AutoCorrect,
        MoveBLVertical = MoveBL_Vertical,
        InsertPeakAutoCorrect = InsertPeak_AutoCorrect,
        RejectPeakNoCorrection = RejectPeakFixed,
        RejectPeaksNoCorrection = RejectPeaksFixed,
        /// <summary>
        /// RejectPeakAutoCorrect is the same code as RejectPeak (0x70A), while the no-correction
        /// aliases map to the separate Fixed codes 0x717 and 0x718.
        /// </summary>
        RejectPeakAutoCorrect = RejectPeak,
        RejectPeaksAutoCorrect = RejectPeaks,
        ForceBPeaks = ForceB_Peaks,
        ForceVPeaks = ForceV_Peaks,
        ForceTPeaks = ForceT_Peaks,
        ForceLPeaks = ForceL_Peaks,
        ForceNPeaks = ForceN_Peaks
    }
    /// <summary>
    /// Manual peak-edit codes contiguous from 0x520 to 0x542. Same-named members here and in
    /// ManipulationCommands_IPeak do not line up: here MoveBL is 0x527 (MOVE_BL_FIX), and MOVE_BL
    /// itself is reached as MoveBLAutoCorrect. Translating between the two enums by name therefore
    /// needs the mapping checked member by member.
    /// </summary>
    public enum ManipulationCommands_Pac : ushort
    {
        FORCE_BV = 0x520,
        FORCE_TL = 0x521,
        MOVE_BL = 0x522,
        MOVE_BLV = 0x523,
        INSERT = 0x524,
        REJECT = 0x525,
        SPLIT = 0x526,
        MOVE_BL_FIX = 0x527,
        INSERT_FIX = 0x528,
        REJECT_PKS = 0x529,
        UNIFY = 0x52a,
        FORCE_B_PKS = 0x52b,
        FORCE_V_PKS = 0x52c,
        FORCE_BV_TLPK = 0x52d,
        FORCE_B_TLPKS = 0x52e,
        FORCE_V_TLPKS = 0x52f,
        REJECT_TLPK = 0x530,
        REJECT_TLPKS = 0x531,
        INSERT_PK_S = 0x532,
        INSERT_PK_E = 0x533,
        CLRINS = 0x534,
        CLRINS_PK_S = 0x535,
        CLRINS_PK_E = 0x536,
        FORCE_T_PKS = 0x537,
        FORCE_L_PKS = 0x538,
        FORCE_N_PKS = 0x539,
        SPLIT_N = 0x53a,
        REJECTALL_PKS = 0x53b,
        FORCE_BV_AT = 0x53c,
        FORCE_B_PKS_AT = 0x53d,
        FORCE_V_PKS_AT = 0x53e,
        REJECT_AT = 0x53f,
        REJECT_PKS_AT = 0x540,
        REJECT_FIX = 0x541,
        REJECT_PKS_FIX = 0x542,
        // Names the callers use for existing values: (codes as ItgProgCode lists them)
        MoveBL = MOVE_BL_FIX,
        MoveBLAutoCorrect = MOVE_BL,
        MoveBLVertical = MOVE_BLV,
        InsertPeak = INSERT_FIX,
        InsertPeakAutoCorrect = INSERT,
        InsertPeakStart = INSERT_PK_S,
        InsertPeakEnd = INSERT_PK_E,
        SplitPeak = SPLIT,
        UnifyPeaks = UNIFY,
        RejectPeakNoCorrection = REJECT_FIX,
        RejectPeaksNoCorrection = REJECT_PKS_FIX,
        RejectPeakAutoCorrect = REJECT_AT,
        RejectPeaksAutoCorrect = REJECT_PKS_AT,
        ForceBV = FORCE_BV,
        /// <summary>
        /// ForceBPeaks and ForceVPeaks take the _AT codes 0x53D and 0x53E. The plain FORCE_B_PKS
        /// and FORCE_V_PKS (0x52B, 0x52C) go by the NR names instead.
        /// </summary>
        ForceBPeaks = FORCE_B_PKS_AT,
        ForceVPeaks = FORCE_V_PKS_AT,
        ForceTLNNB = FORCE_TL,
        /// <summary>
        /// ForceBVNRPeak, unlike ForceBNRPeaks, maps to an _AT code (0x53C). The plain FORCE_BV
        /// (0x520) is ForceBV.
        /// </summary>
        ForceBVNRPeak = FORCE_BV_AT,
        ForceBNRPeaks = FORCE_B_PKS,
        ForceVNRPeaks = FORCE_V_PKS,
        ForceBVTLPeak = FORCE_BV_TLPK,
        ForceBTLpeaks = FORCE_B_TLPKS,
        ForceVTLPeaks = FORCE_V_TLPKS,
        RejectNRPeak = REJECT,
        RejectNRPeaks = REJECT_PKS,
        RejectTLPeak = REJECT_TLPK,
        RejectTLPeaks = REJECT_TLPKS,
        ClearInsertPeak = CLRINS,
        ClearInsertPeakStart = CLRINS_PK_S,
        ClearInsertPeakEnd = CLRINS_PK_E,
        ForceTPeaks = FORCE_T_PKS,
        ForceLPeaks = FORCE_L_PKS,
        ForceNPeaks = FORCE_N_PKS,
        SplitPeakN = SPLIT_N,
        RejectAllPeaks = REJECTALL_PKS
    }
    /// <summary>
    /// Mass spectrometer families numbered 0 to 9. None is 0, so an unset field reads as None.
    /// </summary>
    public enum MassType
    {
        None = 0,
        LCMS2020 = 1,
        LCMS80XX = 2,
        LCMS8080 = 3,
        LCMSQTOF = 4,
        GCMS = 5,
        LabSolGCMSSQ = 6,
        LCMSCompact = 7,
        LabSolGCMSTQ = 8,
        LabSolGCMSNTSQ = 9,
        // the triple-quad (TLM) type that 028's raw-trace reader sets before reading the compound table
        ACQ = LCMS80XX,
    }

    /// <summary>
    /// Unknown sits at -1, which leaves 0 for the first real accuracy type.
    /// </summary>
    public enum MzDisplayAccuracy
    {
        Unknown = -1,
        /// <summary> type 0 (MzDisplayAccuracy=10000)</summary>
        MzDisplayAccuracy_10000u = 0,
        /// <summary> type 1 (MzDisplayAccuracy=20) </summary>
        MzDisplayAccuracy_20u = 1,
    }

    /// <summary>
    /// STATFLAG, STGC, STGFMT, STGM, STGTY and STREAM_SEEK carry the values of the COM
    /// structured-storage constants of the same names, so their values can be passed unchanged to
    /// that API.
    /// </summary>
    public enum STATFLAG : uint
    {
        STATFLAG_DEFAULT = 0,
        STATFLAG_NONAME = 1,
        STATFLAG_NOOPEN = 2
    }

    /// <summary>
    /// Each STGC value is a single bit, so commit options combine with bitwise OR even without a
    /// Flags attribute. STGC_DEFAULT (0) adds nothing.
    /// </summary>
    public enum STGC : uint
    {
        STGC_DEFAULT = 0,
        STGC_OVERWRITE = 1,
        STGC_ONLYIFCURRENT = 2,
        STGC_DANGEROUSLYCOMMITMERELYTODISKCACHE = 4,
        STGC_CONSOLIDATE = 8
    }

    /// <summary>
    /// Only 0, 3, 4 and 5 are named; 1 and 2 cast to unnamed values.
    /// </summary>
    public enum STGFMT : uint
    {
        STORAGE = 0,
        FILE = 3,
        ANY = 4,
        DOCFILE = 5
    }

    /// <summary>
    /// Several fields share one int: access mode in the low bits (READ 0, WRITE 1, READWRITE 2),
    /// sharing mode within 0x70, and creation and transaction options higher up. DIRECT, READ and
    /// FAILIFTHERE are all 0, so HasFlag on any of them is always true; test those by checking that
    /// the relevant field is zero.
    /// </summary>
    [Flags]
    public enum STGM
    {
        DIRECT = 0x00000000,
        TRANSACTED = 0x00010000,
        SIMPLE = 0x08000000,
        READ = 0x00000000,
        WRITE = 0x00000001,
        READWRITE = 0x00000002,
        /// <summary>
        /// The sharing values are not independent bits. SHARE_DENY_WRITE | SHARE_EXCLUSIVE gives
        /// 0x30, which is SHARE_DENY_READ, so exactly one sharing value belongs in a mode.
        /// </summary>
        SHARE_DENY_NONE = 0x00000040,
        SHARE_DENY_READ = 0x00000030,
        SHARE_DENY_WRITE = 0x00000020,
        SHARE_EXCLUSIVE = 0x00000010,
        PRIORITY = 0x00040000,
        DELETEONRELEASE = 0x04000000,
        NOSCRATCH = 0x00100000,
        CREATE = 0x00001000,
        CONVERT = 0x00020000,
        FAILIFTHERE = 0x00000000,
        NOSNAPSHOT = 0x00200000,
        DIRECT_SWMR = 0x00400000
    }

    /// <summary>
    /// Pack = 1 removes padding, so ulSectorSize sits at offset 4 instead of 8. The struct is 20
    /// bytes with a 64-bit IntPtr or 16 with a 32-bit one, and any native counterpart must use the
    /// same layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct STGOPTIONS
    {
        public ushort usVersion;
        public ushort reserved;
        public ulong ulSectorSize;
        public IntPtr pwcsTemplateFile;
    }

    /// <summary>
    /// Values run from 1 to 4 with no 0 member, so default(STGTY) is an unnamed value.
    /// </summary>
    public enum STGTY
    {
        STGTY_STORAGE = 1,
        STGTY_STREAM = 2,
        STGTY_LOCKBYTES = 3,
        STGTY_PROPERTY = 4
    }

    /// <summary>
    /// 0, 1 and 2 match System.IO.SeekOrigin Begin, Current and End, so a cast between the two
    /// enums keeps the meaning. SEEK_SET is an alias of STREAM_SEEK_SET.
    /// </summary>
    public enum STREAM_SEEK
    {
        STREAM_SEEK_SET = 0,
        STREAM_SEEK_CUR = 1,
        STREAM_SEEK_END = 2,
        SEEK_SET = STREAM_SEEK_SET
    }

    /// <summary>
    /// Sample types 0 to 11. Unknown (0) is the default, and UnknownSystem is a separate value, 6.
    /// </summary>
    public enum SampleTypeKind
    {
        Unknown = 0,
        Standard = 1,
        Control = 2,
        Unspiked = 3,
        Spiked = 4,
        Recoverystd = 5,
        UnknownSystem = 6,
        GPCControl = 7,
        CC = 8,
        MatrixSpike = 9,
        MatrixSpikeDup = 10,
        MatrixBlank = 11
    }

    /// <summary>
    /// None is 0, so an unset scan mode reads as None.
    /// </summary>
    public enum ScanModes
    {
        None = 0,
        Single = 1,
        Average = 2
    }
}
