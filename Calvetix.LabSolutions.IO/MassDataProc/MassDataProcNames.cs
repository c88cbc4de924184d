using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Enums and code holders of the MS data processing: the members are the names the callers use.
    // Their numeric values are
    // not known from the code; they are numbered in order, or as single bits where the callers combine
    // them with & and |. Holders whose names the callers use as plain numbers are constants.

    internal static class GroupingMode
    {
        // As QuantitationParamObject.ConvertToS_QUANT's case comments number them; On is batch calibration
        // (MakeCalCurve 1 makes the group curve), as the twin CalibrationMs.CalDataNamesAndGroupPoints.cs:174 and MethodObject.cs:1266 read it.
        internal const short GROUP_CALCULATE = 2;
        internal const short GROUP_NOT_USED = 0;
        internal const short GROUP_SINGLE_LEVEL = 1;
        internal const short On = 1;
    }

    internal static class MakeCalcurveMethods
    {
        internal const short On = 1;    // as MassDataProcObject.QuantInternalAndGroups.cs / .QuantParam.cs and CalibrationMs.CalDataNamesAndGroupPoints.cs:174 read MakeCalCurve
    }

    internal static class SwitchType
    {
        internal const short ON = 1;    // UseOffsetCorrect on, as Tool.QUANT_OFFSET_CORRECT_ON
    }

    internal enum CalcByType
    {
        PeakArea = 1,   // CalcBy 1 is the area wherever the code reads it (0 is unset)
    }

    internal enum DilutionOption
    {
        EachCalibrationCurve = 0,
        EachSample = 1,
    }

    internal static class DetectorIds
    {
        internal const ushort MODETID_MASS = 0;
    }

    internal static class MSChromType
    {
        internal const short MODETYP_SELEC = 0;
    }

    internal enum PeakFlag
    {
        FlagUnknownPeak = 1,
    }

    internal static class CDefine
    {
        internal enum MassList
        {
            BPC = 0,
            MIC1 = 1,
            MIC10 = 2,
            PIC = 3,
            SumTIC = 4,
        }
    }

    internal static class IntegratePeak
    {
        internal enum RegParaCurveMode
        {
            AVERRF = 0,
            EXPONENT = 1,
            LINEAR = 2,
            MANUALRF = 3,
            MANUALRF_2NDORDER = 4,
            MANUALRF_EXP = 5,
            MULTIPLE = 6,
            NINAZIYO = 7,
            THIRD = 8,
        }
        internal enum RegParaWeightMode
        {
            NONE = 0,
            WEIGHT1X = 1,
            WEIGHT1X2 = 2,
            WEIGHT1Y = 3,
            WEIGHT1Y2 = 4,
        }
    }

    internal static class t_PeakCalcPara
    {
        internal enum RefionMode
        {
            RefAbsolute = 1,
            RefRelative = 2,
            CalcOnly = 3,
            BothAbsRelative = 4,
        }
        internal enum eColPerform
        {
            BP = 0,
            DAB = 1,
            EMG = 2,
            EMG50 = 3,
            EP = 4,
            JP = 5,
            JP2 = 6,
            USERDEFINED = 7,
            USP = 8,
            USP2 = 9,
            WIDTH = 10,
        }
        internal enum eCorrectRT
        {
            CorrectRT_Average = 0,
            CorrectRT_Replace = 1,
        }
        internal enum eCorrectRefRatio
        {
            CorrectRefRatio_Average = 0,
            CorrectRefRatio_Replace = 1,
        }
        internal enum ePeakTypePara
        {
            PeakType_REF = 0,
        }
        internal enum eProcTimeMode
        {
            PT_RT = 0,
            PT_WIDTH = 1,
        }
        // In the order the method texts list them (MassDataProcObject.ModeStrings.cs), from 1 as QuantitationMode
        // (0 the default; 3 internal standard as MassDataProcObject.ConcentrationCalc.cs / .GroupCalibCurve.cs read it); codes 0 (default) and 1
        // (area percent) make no calibration curve (MassDataProcObject.CalibCurveCreation.cs).
        internal enum eQuantMethod
        {
            ePctAreaAllComp = 1,
            eAreaPctModCorrect = 2,
            eResponse_Factor = 3,
            eCalibrationCurve = 4,
            eScaleFactor_Area_OneLevel = 5,
            eAddStandard = 6,
        }
    }

    internal static class Methods
    {
        internal enum eSearchIdentResult
        {
            SearchIdentResult_Ref = 1,
            SearchIdentResult_Target = 2,
            SearchIdentResult_Unknown = 4,
        }
    }

    internal static class t_CalcParaData
    {
        internal enum FigureMode
        {
            DecimalPlace = 0,
            Significant = 1,
        }
        internal enum GroupingMode
        {
            AfterGroping = 0,
            BeforeGrouping = 1,
            NoGrouping = 2,
        }
        internal enum PeakSelectMode
        {
            HightSelect = 0,
            RetTimeSelect = 1,
        }
    }

    internal enum ContLineFunctions
    {
        Linear = 0,
        Multiple = 1,
        MultipleUT = 2,
        UvLinear = 3,
    }

    internal enum QuantGroupUseOpt
    {
        ObjFileDelPrepro = 0,
    }

    internal enum QuantCorrectMethod
    {
        Is = t_PeakCalcPara.eQuantMethod.eResponse_Factor,  // internal standard method
    }

    internal enum UseOrNot
    {
        Use = SwitchType.ON,
    }

    internal enum OpClusterToDataflag
    {
        GroupingProcess = 2,    // DeleteGroupingprocess 2 groups, as MassDataProcObject.Quantitate.cs:420 and twin CalibrationMs.CreateCurveExecAndGroup.cs:366 read it
    }

    internal enum Qmethod
    {
        Is = QuantCorrectMethod.Is,
    }

    internal enum FlagStatus
    {
        FlagOff = 0,
        FlagOn = 1,
    }

    internal enum OpUseDilfactor
    {
        YES = Generic.Param.QuantitationParam.USE_DILFACTOR_TO_CURVE_CONC,   // as MassDataProcObject.QuantParam.cs / .GroupCalibCurve.cs and twin CalibrationMs.CreateCurve.cs read it
    }

    internal enum PeakDataError
    {
        COMPTBL = 0,
    }

    internal static class ParamError
    {
        internal const uint ARBINFO = 0;
        internal const uint CALIBTYPE = 1;
        internal const uint COMPIDMAX = 2;
        internal const uint COMPIDMIN = 3;
        internal const uint LEVEL = 4;
        internal const uint LEVELMAX = 5;
        internal const uint RUNNO = 6;
        internal const uint TMCOMPIDMIN = 7;
    }

    internal enum CalibPeakDeFlag
    {
        Enabled = 0,
        NotOccurred = 1,
    }

    internal static class QuantResult
    {
        internal enum EConcCalcFlag
        {
            IsOverCriterionOfAccuracy = (int)QCRESULT_QUANTERRORFLG.QR_CONC_REFUSE,   // 8 and 32 as the concentration code sets them
            IsOverCriterionOfPeakDev = (int)QCRESULT_QUANTERRORFLG.QR_CCONC_REFUSE,
        }
        internal enum EIDError
        {
            AbnormalReferenceForced = Tool.IdErrorBitValue.eWeaklyDetected,   // as the twin Processing/IdentificationMs.cs:2664-2672
            AbnormalReferenceSuccessFlag = Tool.IdErrorBitValue.eManualIdent,
            IdNotFound = Tool.IdErrorBitValue.ePeakOutOfRange,   // the identification's result when no peak lies in the window
        }
        internal enum EQuError
        {
            IsLessMinHighConc = Tool.RESULT_QUERROR_NOINTERCEPTHIGH,   // the QuError bits Tool.Tool_GetJudgementString reads
            IsLessMinLowConc = Tool.RESULT_QUERROR_NOINTERCEPTLOW,
            IsOverQuantRangeHigh = Tool.RESULT_QUERROR_RANGEHIGH,
            IsOverQuantRangeLow = Tool.RESULT_QUERROR_RANGELOW,
        }
    }

    internal static class Functions
    {
        internal const short AREA = 0;
        internal const short AREA_HEIGHT = 1;
        internal const short HEIGHT = 2;
        internal const short HEIGHT_AREA = 3;
        internal const short HEIGHT_HEIGHT = 4;
    }

    internal enum QuantMethods
    {
        ExternalStandard = 0,
    }

    internal enum PeakCalcFlag
    {
        NoiseValid = 1,
        SValid = 2,
    }

    internal enum RelativeScanNo
    {
        NextScan = 0,
        PrevScan = 1,
    }

    /// <summary>Raw and subtract modes of a spectrum list (MassSpecListObject.RawMode/SubMode, short).</summary>
    internal readonly struct MassSpecMode
    {
        private readonly short _value;
        private MassSpecMode(short value) { _value = value; }
        internal static readonly MassSpecMode SR_SPC_NON = new MassSpecMode(0);
        internal static readonly MassSpecMode SR_SPC_RAW_SPEC = new MassSpecMode(1);
        internal static readonly MassSpecMode SR_SPC_SUB_SPEC = new MassSpecMode(2);
        public static explicit operator MassSpecMode(short value) => new MassSpecMode(value);
        public static implicit operator short(MassSpecMode mode) => mode._value;
    }

    internal enum MassRawSpecMode
    {
        PEAK_RANGE = 0,
    }

    internal enum MassBgSpecMode
    {
        SR_SPC_BGLEFT = 0,
        SR_SPC_BGPEAK = 1,
        SR_SPC_BGRIGHT = 2,
        SR_SPC_BGSMOOTH = 3,
        SR_SPC_NON = 4,
    }

    internal enum QueryValueType
    {
        ComponentTableSimilarityMatchRetTime = 0,
    }

    internal static class EventNoType
    {
        internal const short TicEvent = 0;
    }

    internal enum QuantEventType
    {
        TIC = 0,
    }

    internal static class Types
    {
        internal enum _AMT_CALC_FLAG
        {
            AMT_CALC_DATA_QUANTITION_EXCLUDE = 1,   // DeFlag 1 leaves a point out of the curve, as CalibrationMs and MassDataProcObject.GroupCalibCurve.cs read it
        }
        internal enum _AREA_CALC_METHOD
        {
            AREA_CALC_AREA = 1,   // as CalcByType.PeakArea
        }
        internal enum _CALIB_FUNCTION
        {
            CALIB_FUNCTION_Y_X3 = 0,
            CALIB_FUNCTION_Y_X4 = 1,
            CALIB_FUNCTION_Y_X5 = 2,
        }
        internal enum _CALIB_PROP
        {
            CAL_FLAG_NORMAL = 0,
        }
        internal enum _DIALOG_NO
        {
            QUANTITATE = 0,
        }
        internal enum _QUANTI_ERROR
        {
            QUANTI_ERROR_CALI = 1,
            QUANTI_ERROR_CALIBD = 2,
            QUANTI_ERROR_CALI_ADDITIVE_DIR = 4,
            QUANTI_ERROR_CALI_MIN_MAX = 8,
            QUANTI_ERROR_CALI_OVER_POINT = 16,
        }
        internal enum _QUANTI_GROUP_MODE
        {
            GROUP_MODE_NONE = 0,
        }
        internal enum _QUANTI_METHOD
        {
            DUAL_QUANT_AREA100 = 0,
            DUAL_QUANT_AREA100CORRECT = 1,
            DUAL_QUANT_METHOD = 2,
        }
        internal enum _QUANTI_QUANTI_METHOD     // the method codes as the twin MassDataProcObject.ConcentrationCalc.cs:142-215 switches on them
        {
            QUANTI_QMETHOD_ABSOLUTE = 1,
            QUANTI_QMETHOD_EXTABS = 4,
            QUANTI_QMETHOD_EXTAREA = 5,
            QUANTI_QMETHOD_INTARNAL = 3,
            QUANTI_QMETHOD_PERCENT = 2,
            QUANTI_QMETHOD_STDADD = 6,
        }
        internal enum _QUANTI_WAY
        {
            SPEC_USE_DILFACTOR = Generic.Param.QuantitationParam.USE_DILFACTOR_TO_CURVE_AREA,   // as the twin MassDataProcObject.ConcentrationCalc.cs:171,194
        }
        internal enum _SAMPLE_AMOUNT_MODE
        {
            SAMP_MODE_AMOUNT_VOLUME = 1,   // as the twin MassDataProcObject.ConcentrationCalc.cs:113
        }
    }

    internal enum _QUANT_CALC_FLAG
    {
        CALC_FLAG_AIA = 1,
    }

    internal enum _QUANTI_ERROR
    {
        QUANTI_ERROR_CALI_ADDITIVE_DIR = 1,
        QUANTI_ERROR_CALI_MIN_MAX = 2,
        QUANTI_ERROR_CALI_NODATA = 4,
        QUANTI_ERROR_CALI_OVER_POINT = 8,
        QUANTI_ERROR_INTSTD = 16,
        QUANTI_ERROR_INTSTDIN = 32,
        QUANTI_ERROR_INTSTDIS = 64,
        QUANTI_ERROR_INTSTDNO = 128,
        QUANTI_ERROR_RANGE = 256,
        QUANTI_ERROR_RATIO = 512,
    }

    internal enum _QUANTI_CONC_CALC_FLAG
    {
        REP_CONC_CALC_FLAG_ACCURATE = 1,
        REP_CONC_CALC_FLAG_ACU_OUT = 2,
        REP_CONC_CALC_FLAG_PERDEV = 4,
        REP_CONC_CALC_FLAG_PER_OUT = 8,
    }

    // The IdError bits as the rest of the code reads them (bit 0x0001 is "identified" for the
    // quantitation, library search and result tables; Processing/IdentificationMs.cs sets the
    // same bits at the same steps; Ignore is the mask of the reference-ion failure bits).
    internal enum IdentifyError
    {
        CONC = Tool.IdErrorBitValue.eLevelZero,
        DISABLE_SEARCH_FOR_AUTO_IDENT = 0x1000, // as MassDataProcObject.CompoundResults.cs sets on an unidentified compound
        IS_SUCCESSFUL = Tool.IdErrorBitValue.eCorrectMassResult,
        Ignore = 124,
        REF_ION = Tool.IdErrorBitValue.eMultiplePeaks,
        RT = Tool.IdErrorBitValue.ePeakOutOfRange,
        SI = Tool.IdErrorBitValue.eBelowStandardSi,
    }

    internal enum PeakHeader
    {
        AnnotateMS = 1,
    }

    internal enum RefIonNoMode
    {
        ChangeAfter = 0,
        Self = 1,
    }

    internal enum DefaultRefIonModeType
    {
        Not_Use_Ref_Ion = 0,
        Ref_Ion_Tolerance = 1,
    }

    internal enum UseRefIonType
    {
        Not_Use = 0,
    }

    internal enum PeakSelectType
    {
        Intensity_Order = 0,
        NoOrder = 1,
    }

    internal enum RefIonJugde
    {
        NotUse = 0,
    }

    internal enum AveragingTimeMode
    {
        Individual = 0,
    }

    internal enum UseOffsetCorrectType
    {
        For_Base_Peak_only = 0,
    }

    internal enum KeepManualIdentificationType
    {
        NotUse = 0,
    }

    internal enum compound_type
    {
        it_istd2 = 0,
        it_standard = 1,
    }

    internal enum RefIonCalcType
    {
        RefIonTolerance = 0,
        RelativeRefIonTolerance = 1,
    }

    /// <summary>Time unit conversions.</summary>
    internal static class MassCalcConstVal
    {
        internal const double MinToMillSec = 60000.0;
        internal const double MinToSecond = 60.0;
    }

    /// <summary>Sample type names of the MS processing for values of <see cref="SampleTypeKind"/>.</summary>
    internal static class SampleTypes
    {
        internal const SampleTypeKind SAMPLE = SampleTypeKind.Unknown;
    }

    /// <summary>Smoothing mode names of the MS processing for values of <see cref="Smoothes"/>.</summary>
    internal static class SmoothingModes
    {
        internal const Smoothes NOT = Smoothes.None;
        internal const Smoothes NOT_VARY = Smoothes.None;
    }
}
