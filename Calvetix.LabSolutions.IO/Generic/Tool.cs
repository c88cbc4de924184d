/*
 * Gathers the shared constants and static helpers of the I/O layer. The constants are flag and
 * code values for chromatograms, peaks, quantitation, batches and spectra. The helpers convert
 * between bytes, strings, hex and text encodings, probe compound storages, parse
 * backslash-separated logical paths, round mass values, compute statistics and copy or compare
 * objects through binary serialization. Text read from storage goes through BytesToString. That
 * method uses an explicit code page when one is given, such as the one CodePageFromFileObject
 * returns, and otherwise guesses with GetCode; StringToBytes picks its encoding the same way when
 * writing. The once-only flag that guards the native number-formatting setup is the one static
 * field here that changes at run time.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Properties;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.Generic
{
    public static partial class Tool
    {
        /// <summary>
        /// Highest accepted acquisition-software versions, encoded as major × 1000 + minor by
        /// IsSupportedAcquisitionSoftwareVersion. Major 5 is checked against the first value, 6
        /// against the second and 4 against the third, so 5138 admits every 5.x version up to 5.138
        /// and rejects 5.139.
        /// </summary>
        public const int LATEST_SUPPORTED_VERSION_LSSFL = 5138;
        public const int LATEST_SUPPORTED_VERSION_LSSDBCS = 6138;
        public const int LATEST_SUPPORTED_VERSION_GCMSSOLUTION = 4060;
        public const ushort MS_DETECTOR_LCMS = 16;
        public const ushort MS_DETECTOR_GCMS = 17;
        public const ushort MS_DETECTOR_ITTOF = 18;
        /// <summary>
        /// TYPE_SUMTIC is 0x80000000, the single top bit of a uint code, while TYPE_TIC,
        /// TYPE_MSOTHER and CHROM codes below share the value 0.
        /// </summary>
        public const uint TYPE_SUMTIC = 2147483648;
        public const uint TYPE_TIC = 0;
        public const uint TYPE_MSOTHER = 0;
        public const uint TYPE_ALLMC = 1;
        /// <summary>
        /// The MIC codes count down from 0xFFFFFFFF (TYPE_MIC and TYPE_MIC1) to 0xFFFFFFF2
        /// (TYPE_MIC14). Read as a signed int they are -1 through -14, which is why IsMIC casts to
        /// uint before testing the band TYPE_MIC14..TYPE_MIC, and why the mass converters keep only
        /// their low 16 bits.
        /// </summary>
        public const uint TYPE_MIC = 4294967295;
        /// <summary>
        /// TYPE_BPC is 0xFFFF0000 and TYPE_PIC 0xFFFE0000; as a signed int TYPE_BPC is -65536, the
        /// value IsBPC compares against through an unchecked cast, and ConvertToInstPrecisionMass
        /// returns it unrounded.
        /// </summary>
        public const uint TYPE_BPC = 4294901760;
        public const uint TYPE_PIC = 4294836224;
        public const uint TYPE_MIC1 = 4294967295;
        public const uint TYPE_MIC2 = 4294967294;
        public const uint TYPE_MIC3 = 4294967293;
        public const uint TYPE_MIC4 = 4294967292;
        public const uint TYPE_MIC5 = 4294967291;
        public const uint TYPE_MIC6 = 4294967290;
        public const uint TYPE_MIC7 = 4294967289;
        public const uint TYPE_MIC8 = 4294967288;
        public const uint TYPE_MIC9 = 4294967287;
        public const uint TYPE_MIC10 = 4294967286;
        public const uint TYPE_MIC11 = 4294967285;
        public const uint TYPE_MIC12 = 4294967284;
        public const uint TYPE_MIC13 = 4294967283;
        public const uint TYPE_MIC14 = 4294967282;
        /// <summary>
        /// TYPE_CALC1 through TYPE_CALC128 span 128 consecutive codes: 4294967040 + 127 =
        /// 4294967167.
        /// </summary>
        public const uint TYPE_CALC1 = 4294967040;
        public const uint TYPE_CALC128 = 4294967167;
        public const uint MASS_CHROM_FIRST = 4294967295;
        public const uint MASS_CHROM_NEXT = 4294967294;
        /// <summary>
        /// CHROM_TYPE_RANGE and CHROM_TYPE_XIC both equal 32, so a switch on these codes cannot
        /// carry both as separate case labels, and a stored 32 reads as either name.
        /// </summary>
        public const short CHROM_TYPE_TIC = 0;
        public const short CHROM_TYPE_MIC = 1;
        public const short CHROM_TYPE_MC = 2;
        public const short CHROM_TYPE_SIM = 3;
        public const short CHROM_TYPE_PROFILE = 4;
        public const short CHROM_TYPE_MSOTHER = 5;
        public const short CHROM_TYPE_NO_CHRM = 6;
        public const short CHROM_TYPE_LCRAW = 7;
        public const short CHROM_TYPE_LCINTENSITY = 8;
        public const short CHROM_TYPE_INSTPARAM = 9;
        public const short CHROM_TYPE_TIC_OFFSET = 10;
        public const short CHROM_TYPE_PDARAW = 20;
        public const short CHROM_TYPE_PDAINTENSITY = 21;
        public const short CHROM_TYPE_SUMTIC = 30;
        public const short CHROM_TYPE_BPC = 31;
        public const short CHROM_TYPE_RANGE = 32;
        public const short CHROM_TYPE_XIC = 32;
        public const short CHROM_TYPE_PIC = 33;
        /// <summary>
        /// Bit flags from 1 to 8192 that are OR-combined into one ushort result word. DOUTEI_ERROR
        /// is 0, meaning no bit is set, so it can only be checked by equality with the whole word,
        /// never by masking.
        /// </summary>
        public const ushort DOUTEI_ERROR = 0;
        public const ushort DOUTEI_SUCCESS_FLAG = 1;
        public const ushort NOT_EXIST_TARGET_FLAG = 2;
        public const ushort IDENT1_ERROR_FLAG = 4;
        public const ushort IDENT2_ERROR_FLAG = 8;
        public const ushort IDENT3_ERROR_FLAG = 16;
        public const ushort IDENT4_ERROR_FLAG = 32;
        public const ushort IDENT5_ERROR_FLAG = 64;
        public const ushort EXIST_MANY_PEAK_FLAG = 128;
        public const ushort CONC0_FLAG = 256;
        public const ushort MANUAL_IDENTIFY = 512;
        public const ushort MINSI_ERROR_FLAG = 1024;
        public const ushort NOSTDSPEC_ERROR_FLAG = 2048;
        public const ushort NOPEAKIDENT_ERROR_FLAG = 4096;
        public const ushort CONC_CAL_ERROR_FLAG = 8192;
        public const int MODE_SUBTRACT = 1;
        public const int MODE_ADD = 2;
        public const short MASS_MAX_INDICATIVE_ION = 5;
        public const int CONC_COUNT = 64;
        public const int LSS_WB_FLAG_DEFAULT = 0;
        public const int LSS_WB_FLAG_WINDOW = 1;
        public const int LSS_WB_FLAG_BAND = 2;
        public const int LSS_CALC_BY_DEFAULT = 0;
        public const int LSS_CALC_BY_AREA = 1;
        public const int LSS_CALC_BY_HIGHT = 2;
        public const int LSS_CURVE_DEFAULT = 0;
        /// <summary>
        /// GCMSSOLUTION_CURVE_SPLINE reuses 9, the value of LSS_CURVE_MANUAL_2NDORDER, so the
        /// meaning of a stored 9 depends on which curve family the value was read for.
        /// </summary>
        public const int LSS_CURVE_SQUERE = 1;
        public const int LSS_CURVE_MULTI = 2;
        public const int LSS_CURVE_2NDORDER = 3;
        public const int LSS_CURVE_3RDORDER = 4;
        public const int LSS_CURVE_AVE_RRF = 5;
        public const int LSS_CURVE_EXPONENTIAL = 6;
        public const int LSS_CURVE_MANUALRF = 7;
        public const int LSS_CURVE_MANUALRF_EXP = 8;
        public const int LSS_CURVE_MANUAL_2NDORDER = 9;
        public const int GCMSSOLUTION_CURVE_SPLINE = 9;
        public const int GCMSSOLUTION_CURVE_EPA_CLP = 16;
        public const int LSS_ZERO_THROUGH_DEFAULT = 0;
        public const int LSS_ZERO_THROUGH_NO = 1;
        public const int LSS_ZERO_THROUGH_WEIGHTZERO = 2;
        public const int LSS_ZERO_THROUGH_LINETOZERO = 3;
        public const int LSS_WEIGHTED_REG_DEFAULT = 0;
        public const int LSS_WEIGHTED_REG_NONE = 1;
        public const int LSS_WEIGHTED_REG_C2 = 2;
        public const int LSS_WEIGHTED_REG_C = 3;
        public const int LSS_WEIGHTED_REG_A2 = 4;
        public const int LSS_WEIGHTED_REG_A = 5;
        public const int PROCMODE_RTIME = 0;
        public const int PROCMODE_IDENTWIDTH = 1;
        public const int LSS_METHOD_NONE = 0;
        public const int LSS_METHOD_AREA100 = 1;
        public const int LSS_METHOD_AREA100_CORRECT = 2;
        public const int LSS_METHOD_INTERNAL_STD = 3;
        public const int LSS_METHOD_EXTERNAL_STD = 4;
        public const int LSS_METHOD_AREA100_FACTOR = 5;
        public const int LSS_METHOD_STD_ADDITION = 6;
        /// <summary>
        /// Float sentinels for a component-table concentration: -1 marks it unused and -10 marks it
        /// as taking the default. Both are exactly representable, so equality tests against them
        /// hold.
        /// </summary>
        public const float LSS_COMPTBL_CONC_NOTUSED = -1f;
        public const float LSS_COMPTBL_CONC_DEFAULT = -10f;
        public const int MASS_AR_MODE_DEFAULT = 0;
        public const int MASS_AR_MODE_ABSOLUTE = 1;
        public const int MASS_AR_MODE_RELATIVE = 2;
        public const int MASS_AR_MODE_CALCONLY = 3;
        public const int MASS_AR_MODE_ABS_OR_REL = 4;
        public const int LSS_USE_REFIONS = 1;
        public const int LSS_NOUSE_REFIONS = 2;
        public const int MASS_PEAK_SELECT_RT = 1;
        public const int MASS_PEAK_SELECT_INTENSITY = 2;
        public const int MASS_PROCTIME_RT = 0;
        public const int MASS_PROCTIME_WB = 1;
        public const int LSS_USE_REFIONUPPER = 1;
        public const int LSS_NOUSE_REFIONUPPER = 2;
        /// <summary>
        /// Besides bounding the reference-ion upper limit, this 100 is the percent factor
        /// CalcRelativeStandardDiviation multiplies by.
        /// </summary>
        public const double MAX_REFIONUPPER = 100d;
        public const int LSS_USE_SINDEX = 1;
        public const int LSS_NOUSE_SINDEX = 2;
        public const int LSS_USE_REMOVEUNIDENTPEAKS = 0;
        public const int LSS_NOUSE_REMOVEUNIDENTPEAKS = 1;
        public const int LSS_REMOVE_MANUALIDENTIFICATION = 0;
        public const int LSS_KEEP_MANUALIDENTIFICATION = 1;
        public const int LSS_IDENT_MODE_DEFAULT = 0;
        public const int LSS_IDENT_MODE_ABSOLUTE = 1;
        public const int LSS_IDENT_MODE_RELATIVE = 2;
        public const int LSS_IDENTIFY_MODE_NOCHANGE = 0;
        public const int LSS_IDENTIFY_MODE_REPLACE = 1;
        public const int LSS_IDENTIFY_MODE_AVERAGE = 2;
        public const short GCMS_IDENTIFY_TARGET_STDUNK = 256;
        public const short GCMS_IDENTIFY_RTBASE_REF = 4096;
        public const int LSS_IPROC_MODE_NOCHANGE = 0;
        public const int LSS_IPROC_MODE_REPLACE = 1;
        public const int LSS_IPROC_MODE_AVERAGE = 2;
        public const int LSS_IREFP_MODE_NOCHANGE = 0;
        public const int LSS_IREFP_MODE_REPLACE = 1;
        public const int LSS_IREFP_MODE_AVERAGE = 2;
        public const int TARGET_EVENT1_FIXD = 0;
        public const int TARGET_IDENT_EVENT = 1;
        public const int LSS_CONC_SIGNIF_FIGURE = 0;
        public const int LSS_CONC_DECIMAL_NUMBER = 1;
        public const int LSS_GROUPING_MODE_DEFAULT = 0;
        /// <summary>
        /// LSS_GROUPING_MODE_DEFAULT and LSS_GROUPING_MODE_NONE share 0, so a default setting is
        /// indistinguishable from no grouping.
        /// </summary>
        public const int LSS_GROUPING_MODE_NONE = 0;
        public const int LSS_GROUPING_MODE_BEFORE = 1;
        public const int LSS_GROUPING_MODE_AFTER = 2;
        public const int LSS_NOUSE_GROUPING = 1;
        public const int LSS_USE_GROUPING = 2;
        public const int LSS_DEFAULT_REFION_BAND = 30;
        public const short LSS_SEARCH_IDENTRESULT_AUTO = 1;
        public const short LSS_SEARCH_IDENTRESULT_TARGET = 2;
        public const short LSS_SEARCH_IDENTRESULT_STANDARD = 4;
        public const short LSS_SEARCH_IDENTRESULT_UNKNOWN = 8;
        public const int LSS_DEFAULT_PROCTIME_RT = 120000;
        public const int LSS_DEFAULT_PROCTIME_RT_GCMS = 30000;
        public const int LSS_DEFAULT_PROCTIME_RT_MIVILIA = 18000;
        public const int RAW_MODE_SINGLE = 0;
        public const int RAW_MODE_AVERAGE = 1;
        public const int SUB_MODE_NONE = 0;
        public const int SUB_MODE_START = 1;
        public const int SUB_MODE_END = 2;
        public const int SUB_MODE_AVERAGE = 3;
        public const int SUB_MODE_PEAKTOP = 4;
        public const int SUB_MODE_COMPLEX = 6;
        public const ushort LSS_COLUMN_CALC_BIT_USP = 1;
        public const ushort LSS_COLUMN_CALC_BIT_JP = 2;
        public const ushort LSS_COLUMN_CALC_BIT_JP2 = 4;
        public const ushort LSS_COLUMN_CALC_BIT_EP = 8;
        public const ushort LSS_COLUMN_CALC_BIT_BP = 16;
        public const ushort LSS_COLUMN_CALC_BIT_DAB = 32;
        public const ushort LSS_COLUMN_CALC_BIT_EMG = 64;
        public const ushort LSS_COLUMN_CALC_BIT_EMG50 = 128;
        public const ushort LSS_COLUMN_CALC_BIT_AH = 256;
        public const ushort LSS_COLUMN_CALC_BIT_USP2 = 512;
        public const ushort LSS_COLUMN_CALC_BIT_USER = 32768;
        public const short LSS_COLUMN_CALC_INDEX_USP = 0;
        public const short LSS_COLUMN_CALC_INDEX_JP = 1;
        public const short LSS_COLUMN_CALC_INDEX_JP2 = 2;
        public const short LSS_COLUMN_CALC_INDEX_EP = 3;
        public const short LSS_COLUMN_CALC_INDEX_BP = 4;
        public const short LSS_COLUMN_CALC_INDEX_DAB = 5;
        public const short LSS_COLUMN_CALC_INDEX_EMG = 6;
        public const short LSS_COLUMN_CALC_INDEX_EMG50 = 7;
        public const short LSS_COLUMN_CALC_INDEX_AH = 8;
        public const short LSS_COLUMN_CALC_INDEX_USP2 = 9;
        public const short LSS_COLUMN_CALC_INDEX_USER = 15;
        public const short LSS_COLUMN_CALC_MAX = 16;
        /// <summary>
        /// Peak flag bits from 1 to 4096 with 64 marking an error; the same low bit positions
        /// reappear as H1STBIT..H_DOWN_BIT and, apart from bit 64 and above, as PKFLAG_ values.
        /// </summary>
        public const int PF_H1ST = 1;
        public const int PF_CALDF = 2;
        public const int PF_LMAIN = 4;
        public const int PF_FNLPK = 8;
        public const int PF_F1PK = 16;
        public const int PF_SPK = 32;
        public const int PF_ERROR = 64;
        public const int PF_HPK = 128;
        public const int PF_TPK = 256;
        public const int PF_FORCE1 = 512;
        public const int PF_FORCE2 = 1024;
        public const int PF_LEAD = 2048;
        public const int PF_HDOWN = 4096;
        public const int PF_ZEROPK = 16777216;
        /// <summary>
        /// PF_ERRORINFO is the two-bit mask 0x0C000000, and the four PF_ERRORINFO_E values 0,
        /// 0x04000000, 0x08000000 and 0x0C000000 are the states of that field. They are read as
        /// (flags &amp; PF_ERRORINFO) == value, so E1 (zero) cannot be found with a nonzero bit
        /// test.
        /// </summary>
        public const int PF_ERRORINFO = 201326592;
        public const int PF_ERRORINFO_E1 = 0;
        public const int PF_ERRORINFO_E2 = 67108864;
        public const int PF_ERRORINFO_E3 = 134217728;
        public const int PF_ERRORINFO_E4 = 201326592;
        public const int PF_DECONVOLUTED = 268435456;
        public const int PF_SATPKCORRECT = 33554432;
        public const short LSS_COLUMN_KDEADFLAG_1STPEAK = 0;
        public const short LSS_COLUMN_KDEADFLAG_USETIME = 1;
        public const short LSS_COLUMN_USEALLPEAKS = 0;
        public const short LSS_COLUMN_IDENTIFIEDONLY = 1;
        public const int LSS_MAX_LOGICAL_PATH = 384;
        public const int MASS_MAX_ID = 4000;
        public const int QPCHROM_FLAG_TARGET = 0;
        public const int QPCHROM_FLAG_IND1 = 1;
        public const int QPCHROM_FLAG_IND2 = 2;
        public const int QPCHROM_FLAG_IND3 = 3;
        public const int QPCHROM_FLAG_IND4 = 4;
        public const int QPCHROM_FLAG_IND5 = 5;
        public const int QPCHROM_FLAG_QUALIF = 6;
        public const ushort MSPRM_FUNC_SEGMENT = 1;
        public const ushort MSPRM_FUNC_CONNECTCHROM = 2;
        public const short SPEC_TYPE_SINGLE = 0;
        public const short SPEC_TYPE_SUBTRACT = 1;
        public const short SPEC_TYPE_AVERAGE = 2;
        public const short SPEC_TYPE_AVESUB = 3;
        public const short SPEC_TYPE_AVEAVESUB = 4;
        public const short SPEC_TYPE_LIBRARY = 5;
        public const short SPEC_TYPE_COMPLEX = 6;
        public const short SPEC_TYPE_NO_SPEC = -1;
        public const int MODE_ZERO = 0;
        public const int MODE_NEG = 1;
        public const int SPCSUBFLAG_BYRELINTEN = 1;
        public const int SPCSUBFLAG_BYABSINTEN = 2;
        public const int SPCSUBFLAG_LIBRARY = 1;
        public const int SPCSUBFLAG_BACKGROUND = 2;
        public const int MSTOMIN = 60000;
        public const uint FILESTATUS_READONLY = 1;
        public const uint FILESTATUS_NOTSUPPORTED = 2;
        public const int LSS_CALCURVE_ENABLE = 0;
        public const int LSS_CALCURVE_DISABLE = 1;
        public const short RESULT_QUERROR_NOTIDENTIFYISTD = 2;
        public const short RESULT_QUERROR_NOCALIBCURVE = 4;
        public const short RESULT_QUERROR_MULTIPLEPEAKS = 16;
        public const short RESULT_QUERROR_RANGEHIGH = 32;
        public const short RESULT_QUERROR_RANGELOW = 64;
        public const short RESULT_QUERROR_NOINTERCEPTHIGH = 128;
        public const short RESULT_QUERROR_NOINTERCEPTLOW = 256;
        public const short LSS_MAX_IS = 32;
        public const ushort PEAKDATAERR_NOTPEAK = 1;
        public const ushort PEAKDATAERR_NOTIDENTIFIED = 2;
        public const ushort PEAKDATAERR_NOTQUANTIFY = 4;
        public const ushort PEAKDATAERR_ALL = 65535;
        public const ushort LSS_PEAK_IDENTREF_MAXAREAHEIGHT = 1;
        public const ushort LSS_PEAK_IDENTIS_MAXAREAHEIGHT = 2;
        public const ushort LSS_PEAK_IDENTTARGET_MAXAREAHEIGHT = 4;
        public const ushort LSS_PEAK_IDENTISREF_MAXAREAHEIGHT = 8;
        public const ushort LSS_PEAK_IDENTSURROGATE_MAXAREAHEIGHT = 64;
        public const int MAX_INDICATIVE_ION = 5;
        public const int MAX_MASS_CALC_NUM = 5;
        public const int MAX_CHROMATOGRAM_TIC_TABLE_ROWS = 64;
        public const int MAX_CHROMATOGRAM_MC_TABLE_ROWS = 128;
        public const int DEFAULT_FRAGMENT_BLOCK_COUNT = 3;
        public const int DEFAULT_FRAGMENT_SEG_COUNT = 50;
        public const int DEFAULT_FRAGMENT_ALL_SEG_SET = 0;
        public const uint DEFAULT_FRAGMENT_ALL_TIC_NONE = 0;
        public const int DEF_PPM_NONE = 0;
        public const int PPM_DEFAULT_DATA = 200;
        public const int MAX_MIC_LIST = 64;
        public const int MAX_MIC_LIST_SUB = 16;
        public const int MAX_MIC_PAGES = 8;
        public const int MASSNUMBER_UNIT = 10000;
        public const int GOSYAROKUNYU = 6000;
        public const byte SPEC_FLAG_SATURATE = 1;
        public const ushort EACHSAVINGFILE = 1;
        public const ushort INPUTCOMMENT = 4;
        public const int AUTOINTEG_OFF = 0;
        public const int AUTOINTEGAREA_ON = 1;
        public const int AUTOINTEGHEIGHT_ON = 2;
        public const ushort LSS_MAX_CURVE_LEVEL = 64;
        public const ushort LSS_MAX_CURVE_AVE = 10;
        public const uint CALIBRUNERR_LEVELMAX = 1;
        public const uint CALIBRUNERR_LEVELRANGE = 2;
        public const uint CALIBRUNERR_IDRANGE = 4;
        public const uint CALIBRUNERR_IDRANGEMINUSOK = 8;
        public const uint CALIBRUNERR_AVETIMES = 16;
        public const uint CALIBRUNERR_AVETIMESRANGE = 32;
        public const uint CALIBRUNERR_MAKECALCURVE = 64;
        public const uint CALIBRUNERR_ALL = 4294967295;
        /// <summary>
        /// Segment indexes into a logical path split on '\\', read by
        /// MakeDisplayDataFilePathFromLogicalPath; segment 0 is the text before the first
        /// backslash.
        /// </summary>
        private const int IDX_DETAILFILEKIND = 2;   // 2は生データ
        private const int IDX_PROJECTNAME = 5;   // 5はプロジェクト名
        private const int IDX_VERSION = 3;   // 生データバージョン
        private const int IDX_DATANO = 17;   // 生データ番号
        private const int IDX_DATASETNO = 18;   // 生データセット番号
        /// <summary>
        /// The value the segment at IDX_DETAILFILEKIND must parse to before
        /// MakeDisplayDataFilePathFromLogicalPath decorates the display name.
        /// </summary>
        private const int FILEKIND_DATA = 7;   // FILEKIND_FILETYPE_RAWDATA_NORMAL
        public const int QUANT_OFFSET_CORRECT_ON = 1;
        public const int QUANT_OFFSET_CORRECT_OFF = 0;
        public const string REG_ROOT = "HKEY_LOCAL_MACHINE";
        public const string REG_CURRENT = "CurrentVersion";
        public const string REG_SYSTEM = "SYSTEM";
        public const string REG_CLASSLSS = "SOFTWARE\\CALVETIX\\LabSolutions\\LabSolutions2";
        public const string KEY_QUANTITATION = "Quantitation";
        public const string VAL_IDENT_COPYIDENTCOMPNAME = "CopyIdentCompName";
        public const string DEF_IDENT_COPYIDENTCOMPNAME = "Yes";
        public const string VAL_IDENT_COPYTENTPEAKNAME = "CopyTentPeakName";
        public const string DEF_IDENT_COPYTENTPEAKNAME = "Yes";
        public const bool DEF_DILUTIONFACTOR = true;
        public const string DEF_DATAPROC_FORMAT_CONC = "1,3,7,1";
        public const short DEFAULT_PEAKIDEA_COMPONENT_WIDTH = 12;
        public const short DEFAULT_PEAKIDEA_ADJACENT_PEAKNUM = 1;
        public const double DEFAULT_PEAKIDEA_RESOLUTION = 50d;
        public const double DEFAULT_PEAKIDEA_SENSITIVITY = 4d;
        public const double DEFAULT_PEAKIDEA_SHAPE_REQUIREMENTS = 0.3;
        public const short DEFAULT_PEAKIDEA_DECONV_SPEC_SCORE_THRESHOLD = 20;
        public const int DEFAULT_PEAKIDEA_RESPONSE_THRESHOLD = 0;
        public const double DEFAULT_PEAKIDEA_SN_FILTER = 500d;
        public const int DEFAULT_PEAKIDEA_START_MASS = 0;
        public const int DEFAULT_PEAKIDEA_END_MASS = 0;
        public const int DEFAULT_PEAKIDEA_START_RT = 0;
        public const int DEFAULT_PEAKIDEA_END_RT = 0;
        public const double DEFAULT_PEAKIDEA_WIDTH_INTENSITY_THRESHOLD = 0.05;
        public const short DEFAULT_PEAKIDEA_PEAKWIDTH_THRESHOLD = 5;
        public const double DEFAULT_PEAKIDEA_SHARPNESS_THRESHOLD = 1d;
        public const short DEFAULT_PEAKIDEA_MIN_MODEL_PEAKS = 4;
        public const double DEFAULT_PEAKIDEA_MODEL_PEAK_SHARPNESS_THRESHOLD = 0.75;
        public const double DEFAULT_PEAKIDEA_OTHER_COMPONENT_THRESHOLD = 5d;
        /// <summary>
        /// Batch mode bits. BATCH_MODE_BRACKET_ON_ANY is 16 | 32 | 64 = 112, and
        /// BATCH_MODE_BRACKET_MASK adds BATCH_MODE_BRACKET_NONE (4) to give 116. The expression
        /// (mode &amp; MASK) therefore isolates the bracket choice, and (mode &amp; ON_ANY) != 0
        /// tests for any active bracketing.
        /// </summary>
        public const ushort BATCH_MODE_DUALINJECTION = 2;
        public const ushort BATCH_MODE_LINE1 = 256;
        public const ushort BATCH_MODE_LINE2 = 512;
        public const ushort BATCH_MODE_USEMETHOD = 1024;
        public const ushort BATCH_MODE_WITH_NEXT_INJ_INF = 2048;
        public const ushort BATCH_MODE_BRACKET_NONE = 4;
        public const ushort BATCH_MODE_BRACKET_AVERAGE = 16;
        public const ushort BATCH_MODE_BRACKET_SUCCESSION = 32;
        public const ushort BATCH_MODE_BRACKET_BLANKET = 64;
        public const ushort BATCH_MODE_BRACKET_ON_ANY = 112;
        public const ushort BATCH_MODE_BRACKET_MASK = 116;
        public const uint BATCH_DEFFOLDER_SPECIFY = 0;
        public const uint BATCH_DEFFOLDER_CURRENT = 1;
        public const uint BATCH_DEFFOLDER_SAMEFOLDER = 2;
        public const uint PKFLAG_1STHPEAK = 1;
        public const uint PKFLAG_CALCULATEDPEAK = 2;
        public const uint PKFLAG_LEADINGMAINPEAK = 4;
        public const uint PKFLAG_FINALPEAK = 8;
        public const uint PKFLAG_1STPEAK = 16;
        public const uint PKFLAG_SOLVENT = 32;
        public const uint PKFLAG_ERROROFOVERFLOW = 64;
        public const uint PKFLAG_HPEAK = 128;
        public const uint PKFLAG_TAILNGPEAK = 256;
        public const uint PKFLAG_FORCEBASE1 = 512;
        public const uint PKFLAG_FORCEBASE2 = 1024;
        public const uint PKFLAG_LEADINGPEAK = 2048;
        public const uint PKFLAG_HDOWN = 4096;
        public const uint PKFLAG_CUTBYMINCOUNT = 8192;
        public const uint PKFLAG_MANUALINTEGRATION = 32768;
        public const ushort COL_ERRFLG_NOERR = 0;
        public const ushort COL_ERRFLG_KPRIME = 1;
        public const ushort COL_ERRFLG_PLATE_NUM = 2;
        public const ushort COL_ERRFLG_PLATE_HI = 4;
        public const ushort COL_ERRFLG_TAILING = 8;
        public const ushort COL_ERRFLG_RESOLUTION = 16;
        public const ushort COL_ERRFLG_SEPARATION = 32;
        public const ushort COL_ERRFLG_TAILING10 = 64;
        public const ushort COL_ERRFLG_PEAKVALLEY = 256;
        public const short ADD_MINUS_SIGN = -1;
        public const string NULLCASNO = "0-00-0";
        /// <summary>
        /// Each pair gives a zero alternative and a one-bit alternative, combined with OR. For
        /// example XY | DOUBLEREAL | VOLATILE = 1 | 2 | 4 = 7. The zero members only describe the
        /// absence of their partner bit and cannot be masked for.
        /// </summary>
        public const short DATAITEM_TYPE_Y_ONLY = 0;
        public const short DATAITEM_TYPE_XY = 1;
        public const short DATAITEM_TYPE_INTEGRAL = 0;
        public const short DATAITEM_TYPE_DOUBLEREAL = 2;
        public const short DATAITEM_TYPE_FIXATIVE = 0;
        public const short DATAITEM_TYPE_VOLATILE = 4;
        public const short DATAITEM_TYPE_LIMITEDSPAN = 0;
        public const short DATAITEM_TYPE_ALWAYSADDED = 16;
        public const short DATAITEM_TYPE_SNAPSHOT_DATA = 0;
        public const short DATAITEM_TYPE_INTEGRATED_DATA = 32;
        /// <summary>
        /// Single-bit flags for a raw data point, 1, 2, 4, 8 and 128, which fit together in one
        /// byte.
        /// </summary>
        public const byte RAWDATAFLG_OVERFLOW = 1;
        public const byte RAWDATAFLG_UNDERFLOW = 2;
        public const byte RAWDATAFLG_AUTOZERO = 4;
        public const byte RAWDATAFLG_FRCCOLLECT = 8;
        public const byte RAWDATAFLG_ACQUIRE = 128;
        public const int MAX_3D_ELEMENT = 1024;
        public const int MAX_3D_ELEMENT_EX = 1224;
        public const short UVSPEC_FILTER_ID_NONE = 0;
        public const short UVSPEC_FILTER_ID_SMOOZING = 1;
        public const short UVSPEC_FILTER_ID_1ST_DIV = 4;
        public const short UVSPEC_FILTER_ID_2ND_DIV = 8;
        public const ushort UVSPEC_PROCESS_ID_NONE = 0;
        public const ushort UVSPEC_PROCESS_ID_SMOOZING = 1;
        public const ushort UVSPEC_PROCESS_ID_SPLINE = 2;
        public const ushort UVSPEC_PROCESS_ID_1ST_DIV = 4;
        public const ushort UVSPEC_PROCESS_ID_2ND_DIV = 8;
        public const ushort UVSPEC_PROCESS_ID_BGADJUST = 16;
        public const ushort UVSPEC_PROCESS_ID_AVERAGE = 32;
        public const short LC_3D_WAVELENGTH_MIN = 190;
        public const short LC_3D_WAVELENGTH_MAX = 1000;
        public const short LC_3D_WAVELENGTH_DEFAULT_MIN = 190;
        public const short LC_3D_WAVELENGTH_DEFAULT_MAX = 800;
        /// <summary>
        /// The x100 constants are the short wavelength limits scaled by 100: 190 becomes 19000,
        /// 1000 becomes 100000 and 800 becomes 80000, for code that holds wavelengths in
        /// hundredths.
        /// </summary>
        public const int LC_3D_WAVELENGTH_MINx100 = 19000;
        public const int LC_3D_WAVELENGTH_MAXx100 = 100000;
        public const int LC_3D_WAVELENGTH_DEFAULT_MINx100 = 19000;
        public const int LC_3D_WAVELENGTH_DEFAULT_MAXx100 = 80000;
        public const int UVSPECTYPE_SNAPSHOT = 1;
        public const int UVSPECTYPE_PEAKSPEC = 2;
        public const int UVSPECTYPE_SPECFILE = 8;
        public const int UVSPECTYPE_LIBFILE = 16;
        public const int UVSPECTYPE_DATAFILE = 64;
        public const int LSS_MAX_DETECTOR_NUM = 5;
        public const int LSS_MAX_CHANNEL_NUM = 20;
        public const short LSS_DET_TYPE_2D = 0;
        public const short LSS_DET_TYPE_PDA = 1;
        public const short LSS_DET_TYPE_MS = 2;
        /// <summary>
        /// The ushort bits match the PF_ peak flags bit for bit, for example H1STBIT = PF_H1ST = 1
        /// and H_DOWN_BIT = PF_HDOWN = 4096.
        /// </summary>
        public const ushort H1STBIT = 1;
        public const ushort CALDBIT = 2;
        public const ushort LEADING_MAIN_BIT = 4;
        public const ushort FNLPKBIT = 8;
        public const ushort F1PKBIT = 16;
        public const ushort SPKBIT = 32;
        public const ushort HBIT = 128;
        public const ushort TPKBIT = 256;
        public const ushort FORCE_BASE_1_BIT = 512;
        public const ushort FORCE_BASE_2_BIT = 1024;
        public const ushort LEADING_BIT = 2048;
        public const ushort H_DOWN_BIT = 4096;
        /// <summary>
        /// These start at 0x10000 and run to 0x200000, past the range of ushort, which is why they
        /// are declared uint.
        /// </summary>
        public const uint NOT_CORRECT_BIT = 65536;
        public const uint MANIP_SKIMPEAK_BIT = 131072;
        public const uint SKIMLEAD_MANU_BIT = 262144;
        public const uint SKIM_FNLPKBIT = 524288;
        public const uint MANIP_LMAIN_BIT = 1048576;
        public const uint MANIP_LMAIN_F1PKBIT = 2097152;
        public const short MultiChromType_Absorbance = 0;
        public const short MultiChromType_MaxPlot = 1;
        public const short MultiChromType_Average = 2;
        public const short MultiChromType_Derivative = 3;
        public const short MultiChromType_TypeCount = 4;
        public const int LSS_PEAK_TYPE_REF = 1;
        public const int LSS_PEAK_TYPE_IS = 2;
        public const int LSS_PEAK_TYPE_TARGET = 3;
        public const int LSS_PEAK_TYPE_ISREF = 4;
        public const int LSS_PEAK_TYPE_TENT = 5;
        public const int LSS_PEAK_TYPE_DISCOVERY = 6;
        public const short PDA_DTPROC_PURITY_NOTCALC = 0;
        public const short PDA_DTPROC_PURITY_ID = 1;
        public const short PDA_DTPROC_PURITY_ALL = 2;
        public const short PDA_DTPROC_PURITY_NONE = 0;
        public const short PDA_DTPROC_PURITY_TOTAL = 1;
        public const short PDA_DTPROC_PURITY_NONE2 = 2;
        public const short PDA_DTPROC_PURITY_3POINTS = 3;
        public const short PDA_DTPROC_PURITY_INDEX = 4;
        public const short LSS_DTPROC_USED_LINE_NO_NOTUSED = 0;
        public const short LSS_DTPROC_USED_LINE_NO_1 = 1;
        public const short LSS_DTPROC_USED_LINE_NO_2 = 2;
        public const double PURITY_NOT_CALC = 2d;
        public const double PURITY_CANNOT_CALC = 3d;
        public const int DEF_PDA_TOTALPURITY_REFFACTOR = 100;
        public const byte AutoDetectManipulationOFF = 0;
        public const byte AutoDetectManipulationON = 1;
        /// <summary>
        /// FormatTheoryMw divides a stored molecular weight by this factor to get the real value.
        /// </summary>
        internal const long MASS_MOLRWEIGHT_VAL_TO_REALVAL = 1000000000L;
        /// <summary>
        /// Milliseconds per Savitzky point, used by ConvertSavitzkyPointToMsec and
        /// ConvertSavitzkyMsecToPoint.
        /// </summary>
        private const short DEF_SAVITZKY_POINTTOMSEC = 100;

        /// <summary>
        /// SI value marking "not calculated". ConvertSI_01UnitToDisplayUnit returns negative inputs
        /// unchanged, so this -1 passes through that conversion intact.
        /// </summary>
        public static readonly short NotCalculatedSi = -1;

        #region [Calc func wrapper]

        /// <summary>
        /// Set on the first call to the public formatting wrapper so that
        /// CalcFuncWrapperSetting.Set() runs once before any native formatting call.
        /// </summary>
        private static bool Tool_GenerateValueStringByDataFormatCalled = false;

        /// <summary>
        /// 小数点フォーマットエンジン(wrapper)
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="displayType">表示タイプ</param>
        /// <param name="roundType">丸めタイプ</param>
        /// <param name="significantNum">有効桁数</param>
        /// <param name="decimalLen">小数以下保持桁数</param>
        /// <param name="valueString">文字へ変換出力</param>
        /// <returns></returns>
        public static bool Tool_GenerateValueStringByDataFormat(double value, int displayType, int roundType, int significantNum, int decimalLen, ref string valueString)
        {
            // Only the first call performs the setup; later calls go straight to the native
            // function.
            if (!Tool_GenerateValueStringByDataFormatCalled)
            {
                CalcFuncWrapperSetting.Set();

                Tool_GenerateValueStringByDataFormatCalled = true;
            }

            valueString = string.Empty;
            // Its length is passed to the native side as the buffer capacity, and its zeroed
            // contents give the terminator search below something to find.
            byte[] tmpString = new byte[400]; //実装に合わせる: 実装側のバッファサイズ400Byte固定

            //1byte固定のbuffer
            bool result = Tool_GenerateValueStringByDataFormat(value, displayType, roundType, significantNum, decimalLen, tmpString, tmpString.Length);
            if (result == true)
            {
                // Only bytes before the first zero byte are decoded, with Encoding.Default; on a
                // false result valueString stays empty.
                valueString = System.Text.Encoding.Default.GetString(tmpString, 0, Array.IndexOf(tmpString, (byte)'\0'));
            }

            return result;
        }

        /// <summary>
        /// Native overload of the same name, told apart from the public wrapper by its extra buffer
        /// and length parameters. The wrapper always calls this overload with its own 400-byte
        /// buffer.
        /// </summary>
        [DllImport("LSSMngTools.dll")]
        private static extern bool Tool_GenerateValueStringByDataFormat(
            double dValue,
            int nDisplayType,
            int nRoundType,
            int nSignificantNum,
            int nDecimalLen,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pszValue,
            int nLen);
        #endregion [Calc func wrapper]

        /// <summary>
        /// Succeededメソッド
        /// </summary>
        /// <param name="result">戻り値の型(成功、失敗、ユーザキャンセル)</param>
        /// <returns>成功true、失敗false</returns>
        public static bool Succeeded(IoModuleResult result)
        {
            // Sign test on the numeric result: zero and positive values count as success, negative
            // values as failure.
            return 0 <= (int)result;
        }

        /// <summary>
        /// Failedメソッド
        /// </summary>
        /// <param name="result">戻り値の型(成功、失敗、ユーザキャンセル)</param>
        /// <returns>失敗true、成功false</returns>
        public static bool Failed(IoModuleResult result)
        {
            // Exact complement of Succeeded, so every result value satisfies exactly one of the
            // two.
            return (int)result < 0;
        }

        /// <summary>
        /// 符号付き16ビット整数の下位8ビットを返します。
        /// </summary>
        /// <param name="value">64Kbプアレット</param>
        /// <returns>Byte 値</returns>
        public static byte LoByte(Int16 value)
        {
            // For a non-negative value, 0x1234 (4660) gives 0x34 here and 0x12 from HiByte.
            return (byte)((value % 256));
        }

        /// <summary>
        /// 符号付き16ビット整数の上位8ビットを返します。
        /// </summary>
        /// <param name="value">64Kbプアレット</param>
        /// <returns>HiByte</returns>
        public static byte HiByte(Int16 value)
        {
            return (byte)(value / 256);
        }
        /// <summary>
        /// ストレージから MassType を取得する
        /// </summary>
        /// <param name="fileObj">ファイルオブジェクト</param>
        /// <returns>MassType</returns>
        public static MassType GetMassType(FileObject fileObj)
        {
            MassType result = MassType.None;
            // Whether this storage opens decides the branch. If it opens, the instrument type
            // comes from XML inside it; if it does not, only the presence of a second storage is
            // checked.
            IStorage instrumentStorage = CompoundFile.OpenChildStorage(fileObj.RootStorage, "GUMM_Information");
            if (instrumentStorage != null)
            {
                IStorage gummSubStg = CompoundFile.OpenChildStorage(instrumentStorage, "GUMMSubStg");
                if (gummSubStg != null)
                {
                    IStream instrumentInfoStream = CompoundFile.OpenStream(gummSubStg, "SystemInformation");
                    if (instrumentInfoStream != null)
                    {
                        try
                        {
                            byte[] buffer = CompoundFile.ReadStream(instrumentInfoStream);
                            // The stream is decoded as UTF-16 little-endian before the XML parse;
                            // any parse or lookup failure lands in the empty catch and leaves
                            // result as it was.
                            string instInfoString = Encoding.Unicode.GetString(buffer);

                            // Read XML file from string
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(instInfoString);

                            XmlNodeList nodes;

                            // Maps model names, as found in the unit element's inner XML, to mass
                            // families; several names share one family.
                            Dictionary<string, MassType> instDic = new Dictionary<string, MassType>{
                            {"LCMS-3030", MassType.LCMS80XX}, {"LCMS-8045", MassType.LCMS80XX}, {"LCMS-8045RX", MassType.LCMS80XX}, {"LCMS-8050", MassType.LCMS80XX},{"LCMS-8050RX", MassType.LCMS80XX},{"LCMS-8060", MassType.LCMS80XX},{"LCMS-8060NX", MassType.LCMS80XX},
                            {"LCMS-8060RX", MassType.LCMS80XX},{"LCMS-TQ XE", MassType.LCMS80XX},{"LCMS-9030", MassType.LCMSQTOF},{"LCMS-9050", MassType.LCMSQTOF},
                            {"LCMS-2020", MassType.LCMS2020},{"LCMS-2010EV/A", MassType.LCMS2020},{"LCMS-8080", MassType.LCMS8080}, { "CoMS", MassType.LCMSCompact},
                        };

                            // The first XPath query takes priority: the GC table is consulted only
                            // when no matching node exists for the first name. Only the first
                            // matching U element is used.
                            nodes = xmlDoc.SelectNodes("//SGLI[@Name='LCMS-QP']/U");
                            if (nodes.Count > 0)
                            {
                                // When the name is absent, TryGetValue writes default(MassType)
                                // into result rather than leaving the earlier value.
                                instDic.TryGetValue(nodes[0].InnerXml, out result);
                            }
                            else
                            {
                                nodes = xmlDoc.SelectNodes("//SGLI[@Name='GCMS']/U");
                                if (nodes.Count > 0)
                                {
                                    Dictionary<string, MassType> gcmsDic = new Dictionary<string, MassType>{
                                    {"GCMS-QP", MassType.LabSolGCMSSQ}, {"GCMS-TQ", MassType.LabSolGCMSTQ}, {"MIVILIA-QP", MassType.LabSolGCMSNTSQ}
                                };
                                    gcmsDic.TryGetValue(nodes[0].InnerXml, out result);
                                }
                            }
                        }
                        catch
                        {
                            // テキストではない場合 XMLにたて読みできない
                        }

                        // SystemInformation Stream を閉じる
                        CompoundFile.CloseStream(instrumentInfoStream);
                        instrumentInfoStream = null;
                    }

                    // GCMSSubStg Storage を閉じる
                    CompoundFile.CloseStorage(gummSubStg);
                    gummSubStg = null;
                }

                // GUMM_Information Storage を閉じる
                CompoundFile.CloseStorage(instrumentStorage);
                // Handles are closed innermost first: the stream, then the sub-storage, then this
                // storage.
                instrumentStorage = null;
            }
            else
            {
                // Without the information storage, the type is MassType.GCMS when this named
                // storage exists and stays None otherwise.
                IStorage qp5kInstrumentStorage = CompoundFile.OpenChildStorage(fileObj.RootStorage, "QP5K Instrument Parameters");
                if (qp5kInstrumentStorage != null)
                {
                    result = MassType.GCMS;
                }
                CompoundFile.CloseStorage(qp5kInstrumentStorage);
                qp5kInstrumentStorage = null;
            }

            return result;
        }

        /// <summary>
        /// Pairs a storage name with the mass type its presence would indicate.
        /// </summary>
        private struct SearchStorageMass
        {
            public SearchStorageMass(string name, MassType type)
            {
                this.storageName = name;
                this.massType = type;
            }
            public string storageName;
            public MassType massType;
        }

        /// <summary>
        /// CharsToStringメソッド(文字列変換 (終端('\0')まで))
        /// </summary>
        /// <param name="src">文字列配列</param>
        /// <returns>文字列</returns>
        public static string CharsToString(char[] src)
        {
            // Copies characters up to the first '\0'; an array with no terminator is returned in
            // full and an empty array gives "".
            StringBuilder sb = new StringBuilder();
            int size = src.Length;
            for (int i = 0; i < size; i++)
            {
                if (src[i] == '\0')
                {
                    break;
                }
                sb.Append(src[i]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// BytesToStringメソッド (ASCII⇒文字列変換 (終端('\0')まで))
        /// </summary>
        /// <param name="src">文字列配列</param>
        /// <returns>文字列</returns>
        public static string BytesToString(this byte[] src)
        {
            // Passes code page 0, which makes the two-argument overload guess the encoding from
            // the bytes through GetCode.
            return BytesToString(src, 0);
        }

        /// <summary>
        /// BytesToStringメソッド (ASCII⇒文字列変換 (終端('\0')まで))
        /// </summary>
        /// <param name="src">バイト配列へのポインタの指定</param>
        /// <param name="length">バイト配列の長さ</param>
        /// <returns>変換後の文字列</returns>
        public static unsafe string BytesToString(byte* src, int length)
        {
            // バイト配列へのポインタから配列へ変換する。
            byte[] str = new byte[length];
            // The caller must guarantee that length bytes are readable at src; they are copied
            // into a pinned managed array and then decoded with a guessed encoding.
            fixed (byte* arrayHead = str)
            {
                for (int i = 0; i < str.Length; ++i)
                {
                    arrayHead[i] = src[i];
                }
            }

            // 変換後の文字列を返す。
            return BytesToString(str, 0);
        }

        /// <summary>
        /// BytesToStringメソッド(文字列変換 (終端('\0')まで))
        /// </summary>
        /// <param name="src">文字列配列</param>
        /// <param name="codePage">文字エンコード</param>
        /// <returns>文字列</returns>
        /// <remarks>第2引数が 0 の場合はコードページを文字列から推測する</remarks>
        /// <remarks>コードページ (http://msdn.microsoft.com/ja-jp/library/system.text.encoding.unicode.aspx#Windows_Code_Pages)</remarks>
        public static string BytesToString(byte[] src, uint codePage)
        {
            if (src == null)
            {
                return "";
            }

            // A nonzero code page is used as given, for example from CodePageFromFileObject; zero
            // means GetCode picks UTF-8 for pure 7-bit data and the culture's ANSI code page
            // otherwise.
            Encoding encode = codePage > 0 ? System.Text.Encoding.GetEncoding((int)codePage) : GetCode(src);
            string str = encode.GetString(src);
            // Trailing terminators are removed first, then anything from the first embedded '\0'
            // is dropped. For example "AB\0CD\0\0" becomes "AB\0CD" and then "AB".
            str = str.TrimEnd(new char[] { '\0' });

            int pos = str.IndexOf('\0');
            if (0 <= pos)
            {
                str = str.Substring(0, pos);
            }

            return str;
        }

        /// <summary>
        /// BytesToStringAllメソッド(文字列変換 (全要素))
        /// </summary>
        /// <param name="src">文字列配列</param>
        /// <returns>文字列</returns>
        public static string BytesToStringAll(byte[] src)
        {
            if (src == null)
            {
                return "";
            }
            else
            {
                // Unlike BytesToString, embedded terminators are kept and only trailing ones are
                // trimmed, so "AB\0CD\0\0" becomes "AB\0CD". A null array gives "".
                Encoding encode = GetCode(src);
                string str = encode.GetString(src);
                return str.TrimEnd(new char[] { '\0' });
            }
        }

        /// <summary>
        /// Same decoding as BytesToStringAll: a guessed encoding with trailing '\0' trimmed.
        /// HexStringToString relies on it.
        /// </summary>
        public static string DataToString(byte[] src)
        {
            if (src == null)
            {
                return "";
            }
            else
            {
                Encoding encode = GetCode(src);
                string str = encode.GetString(src);
                return str.TrimEnd(new char[] { '\0' });
            }
        }
        /// <summary>
        /// 固定長バイナリ作成 (終端('\0')まで)
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="byteLength">バイト配列の長さ</param>
        /// <returns>バイナリ配列</returns>
        public static byte[] StringToBytes(this string str, int byteLength)
        {
            // An empty string yields byteLength zero bytes without consulting an encoding.
            if (str.Length == 0)
            {
                return new byte[byteLength];
            }
            byte[] dst = null;
            byte[] src = GetCode(str).GetBytes(str);
            // When the encoded length matches exactly, the encoded array itself is returned; a
            // shorter encoding is copied into a zero-filled buffer, so "AB" with byteLength 4
            // gives 41 42 00 00.
            if (src.Length == byteLength)
            {
                dst = src;
            }
            else
            {
                dst = new byte[byteLength];
                src.CopyTo(dst, 0);
            }
            return dst;
        }

        /// <summary>
        /// 可変長バイナリ作成 (終端('\0')まで)
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>バイナリ配列</returns>
        public static byte[] StringToBytes(this string str)
        {
            return GetCode(str).GetBytes(str);
        }

        /// <summary>
        /// 文字列の byte配列化 (ヘッダー BasicTraceStatus 用)
        /// </summary>
        /// <param name="str">変換する文字列</param>
        /// <param name="length">最大配列長</param>
        /// <returns>可変長 byte配列 の固定長化</returns>
        public static byte[] StringToFixedLengthBytes(string str, int length)
        {
            // Rejects a non-positive length and a null string before encoding.
            if (length < 1) { throw new ArgumentOutOfRangeException(); }
            if (str == null) { throw new ArgumentNullException(); }

            // 文字列を固定長byteにする
            byte[] original = Tool.StringToBytes(str);
            byte[] fixedByte = new byte[length];

            // One byte is always left for a terminator when the text does not fit. "ABCDE" with
            // length 4 copies "ABC" and leaves a trailing zero, while "AB" copies both bytes into
            // a zero-filled array of 4.
            int size = original.Length < length ? original.Length : length - 1;
            Array.Copy(original, fixedByte, size);

            return fixedByte;
        }

        /// <summary>
        /// HEX文字列からbyte配列に変換 (終端('\0')まで)他メソッド使用禁止
        /// </summary>
        /// <param name="hexString">HEX文字列</param>
        /// <returns>byte配列</returns>
        public static byte[] HexStringToBytes(string hexString)
        {
            int len = hexString.Length;
            // An odd-length string gets a '0' appended, so "ABC" is read as "ABC0" and yields
            // 0xAB, 0xC0.
            if (len % 2 != 0)
            {
                hexString += "0";  // 奇数長の場合は末尾に0を追加して偶数長にする
                len++;
            }
            byte[] byteArray = new byte[len / 2];
            try
            {
                string temp = "";
                // Each pair of characters becomes one byte; any pair Convert.ToByte cannot parse
                // as hex makes the whole result an empty array rather than a partial one.
                for (int i = 0; i < len - 1; i += 2)
                {
                    temp = hexString.Substring(i, 2);
                    byteArray[(i / 2)] = System.Convert.ToByte(temp, 16);
                }
            }
            catch (Exception)
            {
                return new byte[0];
            }
            return byteArray;
        }

        /// <summary>
        /// HEX文字列からToStringに変換
        /// </summary>
        /// <param name="hexString">HEX文字列</param>
        /// <returns>データ文字列</returns>
        public static string HexStringToString(string hexString)
        {
            // The bytes are decoded with a guessed encoding and trailing zeros are trimmed, so
            // "414200" yields bytes 41 42 00 and then "AB".
            byte[] byteString = HexStringToBytes(hexString);
            return DataToString(byteString);
        }

        /// <summary>
        /// テスト用で　文字列⇒HEX文字列に変換
        /// </summary>
        /// <param name="val">変換する文字列</param>
        /// <returns>変換後の文字列</returns>
        internal static string StringToHexString(string val)
        {
            // Encodes with GetCode(string) and writes two uppercase hex digits per byte, so "AB"
            // becomes "4142".
            return BytesToHexString(StringToBytes(val));
        }

        /// <summary>
        /// byteの配列から16進数の文字列に変換
        /// </summary>
        /// <param name="values">byte配列</param>
        /// <param name="toUpper">大文字で表記するかどうか</param>
        /// <returns>変換後の文字列</returns>
        internal static string BytesToHexString(byte[] values, bool toUpper = true)
        {
            StringBuilder sb = new StringBuilder();
            string formatStr = string.Empty;
            // Each byte becomes exactly two digits, so { 0x0A, 0xFF } gives "0AFF", or "0aff" when
            // toUpper is false; an empty array gives "".
            if (toUpper)
            {
                formatStr = "{0:X2}";
            }
            else
            {
                formatStr = "{0:x2}";
            }
            foreach (var value in values)
            {
                sb.Append(string.Format(formatStr, (int)value));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 文字列のバイト長を返却
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>変換する文字列</returns>
        public static int GetByteLength(string str)
        {
            // Counts bytes under the encoding StringToBytes would choose, so a pure ASCII string
            // reports its character count.
            return GetCode(str).GetByteCount(str);
        }

        /// <summary>
        /// 16進数かどうかの判定
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>判定結果</returns>
        private static bool IsHexChar(string str)
        {
            // Accepts only 0-9, a-f and A-F; an empty string passes, because no character fails
            // the test.
            int size = str.Length;
            for (int i = 0; i < size; i++)
            {
                char tmp = str[i];
                if ((!('0' <= tmp && tmp <= '9')) && (!('a' <= tmp && tmp <= 'f')) && (!('A' <= tmp && tmp <= 'F')))
                {

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 浮動小数点型2変数比較（差分があったらtrue:ユーティリティから移動） 小数点以下の数値も含めた値を見る場合に使用
        /// </summary>
        /// <param name="d1">浮動小数点1</param>
        /// <param name="d2">浮動小数点2</param>
        /// <returns>判定結果true:有り false:無し</returns>
        public static bool Compare(double d1, double d2)
        {
            // Reports a difference when exactly one value is NaN or both are numbers that differ.
            // Two NaNs count as equal here, although NaN != NaN in plain comparison.
            bool d1a = double.IsNaN(d1);
            bool d2a = double.IsNaN(d2);

            if (!d1a && !d2a)
            {
                if (d1 != d2) { return true; }
            }
            else if (d1a && !d2a || !d1a && d2a)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 浮動小数点型2変数比較(relativeErrorで指定した誤差の範囲内での差分があったらtrue（小数点以下を見ない）
        /// </summary>
        /// <param name="d1">浮動小数点1</param>
        /// <param name="d2">浮動小数点2</param>
        /// <param name="relTolerance">許容出来る相対誤差</param>
        /// <returns>判定結果true:有り false:無し</returns> 
        public static bool CompareWithRelTolerance(double d1, double d2, double relTolerance = 1e-15)
        {
            // The band is taken around |d1| only: with d1 = 1000 and relTolerance 1e-3, maxDiff is
            // 1, so 1000.5 gives false and 1002 gives true. With the default 1e-15, only
            // differences in the last few bits of the mantissa are ignored.
            double absD2 = Math.Abs(d2);
            double absD1 = Math.Abs(d1);

            double maxDiff = absD1 * relTolerance;

            // 相対誤差なので(d1以上)+誤差、(d1以下)-誤差　の範囲内かどうか
            if (absD2 <= (absD1 + maxDiff) && absD2 >= (absD1 - maxDiff))
            {
                return false; // 有効数字外 差分なし
            }

            return true;
        }

        /// <summary>
        /// 浮動小数点型配列2変数比較（差分があったらtrue:ユーティリティから移動）
        /// </summary>
        /// <param name="d1">浮動小数点配列1</param>
        /// <param name="d2">浮動小数点配列2</param>
        /// <returns>判定結果true:有り false:無し</returns>
        public static bool Compare(float[] d1, float[] d2)
        {
            // Arrays of different lengths differ at once; otherwise elements are compared in order
            // and the first unequal pair returns true.
            if (d1.Length != d2.Length) { return true; }
            for (int l = 0; l < d1.Length; l++)
            {
                if (d1[l] != d2[l]) { return true; }
            }
            return false;
        }
        /// <summary>
        /// 浮動小数点型配列2変数比較（差分があったらtrue:ユーティリティから移動）
        /// </summary>
        /// <param name="d1">浮動小数点配列1</param>
        /// <param name="d2">浮動小数点配列2</param>
        /// <returns>判定結果true:有り false:無し</returns>
        public static bool Compare(double[] d1, double[] d2)
        {
            if (d1.Length != d2.Length) { return true; }
            for (int l = 0; l < d1.Length; l++)
            {
                if (d1[l] != d2[l]) { return true; }
            }
            return false;
        }

        /// <summary>
        /// 2つの値の入れ替え
        /// </summary>
        /// <typeparam name="T">入れ替え対象バリュー</typeparam>
        /// <param name="v1">バリュー1</param>
        /// <param name="v2">バリュー2</param>
        public static void Swap<T>(ref T v1, ref T v2)
        {
            T reg = v1;
            v1 = v2;
            v2 = reg;
        }

        // 全ビットを反転させる
        // 0x0000 を 0xffff に変換
        public static ushort BitReverse(ushort val)
        {
            // Every bit is flipped, so 0x00F0 becomes 0xFF0F.
            return (ushort)~val;
        }

        // 変換の元と先が同じタイプだが便宜的に定義しておく
        public static byte BitReverse(byte val)
        {
            return (byte)~val;
        }

        /// <summary>
        /// DateTimeとLong値の相互変換(分注⇒ファイル保存時)
        /// </summary>
        /// <param name="lowDateTime">lowDateTime</param>
        /// <param name="highDateTime">highDateTime</param>
        /// <returns>DateTime</returns>
        public static DateTime FileTimeToDateTime(int lowDateTime, int highDateTime)
        {
            // Both halves are cast to uint first so a negative low half is not sign-extended. For
            // example low = -1 adds 4294967295 instead of subtracting one. DateTime.FromFileTime
            // returns local time.
            return DateTime.FromFileTime(((long)(uint)highDateTime << 32) + (uint)lowDateTime);
        }

        /// <summary>
        /// DateTimeとLong値の相互変換(ファイルデータ以降⇒分注時)
        /// </summary>
        /// <param name="lowDateTime">lowDateTime</param>
        /// <param name="highDateTime">highDateTime</param>
        /// <param name="dateTime">time</param>
        public static void DateTimeToFileTime(ref int lowDateTime, ref int highDateTime, DateTime dateTime)
        {
            try
            {
                // FILETIME counts from the year 1601, so earlier dates are stored as zero; the
                // catch also turns any conversion failure into zero.
                if (dateTime.Year < 1601)
                {
                    lowDateTime = 0;
                    highDateTime = 0;
                    return;
                }
                // ToFileTime converts local time to UTC, and the 64-bit count is split into its
                // low and high 32 bits.
                Int64 filetime = dateTime.ToFileTime();
                lowDateTime = (int)filetime;
                highDateTime = (int)(filetime >> 32);
            }
            catch
            {
                lowDateTime = 0;
                highDateTime = 0;
            }
        }

        /// <summary>
        /// ファイルの拡張子よりFile種別の判定 With Detail
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ファイル種別</returns>
        public static FileKinds GetFileKind(this string filePath)
        {
            // The extension is compared without regard to case, so "X.LCD" and "x.lcd" both give
            // Data; a null, empty or unlisted extension gives Unknown.
            FileKinds result = FileKinds.Unknown;
            if (!String.IsNullOrEmpty(filePath))
            {
                // ファイル拡張子取得
                string ext = Path.GetExtension(filePath);
                if (0 == String.Compare(ext, ".lcm", true) ||
                    0 == String.Compare(ext, ".gcm", true) ||
                    0 == String.Compare(ext, ".qgm", true))
                {
                    result = FileKinds.Method;
                }
                else if (0 == String.Compare(ext, ".lcd", true) ||
                         0 == String.Compare(ext, ".gcd", true) ||
                         0 == String.Compare(ext, ".qgd", true) ||
                         0 == String.Compare(ext, ".lrd", true) ||  // LCMS Aqs Data
                         0 == String.Compare(ext, ".tmp", true))     // LCMS incomplete data
                {
                    result = FileKinds.Data;
                }
                else if (0 == String.Compare(ext, ".lcb", true) ||
                         0 == String.Compare(ext, ".qgb", true) ||
                         0 == String.Compare(ext, ".gcb", true))
                {
                    result = FileKinds.Batch;
                }
                else if (0 == String.Compare(ext, ".iproc", true))
                {
                    result = FileKinds.Proc;
                }
                else if (0 == String.Compare(ext, ".iprom", true))
                {
                    result = FileKinds.ProcMethod;
                }
            }

            return result;
        }

        /// <summary>
        /// ファイルの拡張子よりFile種別の判定 With Detail
        /// </summary>
        /// <param name="fileObj">ファイルオブジェクト</param>
        /// <param name="fileKind">ファイル種別</param>
        /// <param name="fileKindDetail">ファイル種別(詳細)</param>
        /// <returns>判定可能だったかどうか</returns>
        public static bool GetFileKindDetail(this FileObject fileObj, out FileKinds fileKind, out FileKindDetails fileKindDetail)
        {
            // Both outputs start as Unknown, so every early return leaves them consistent.
            fileKind = FileKinds.Unknown;
            fileKindDetail = FileKindDetails.Unknown;

            string filePath = fileObj?.FileName;
            if (filePath == null || filePath.Length == 0) { return false; }
            fileKind = Tool.GetFileKind(filePath);
            if (fileKind == FileKinds.Unknown) { return false; }

            bool result = true;

            // Only batch files are refined, by checking which batch-table storage the root holds.
            // Other known kinds return true with the detail still Unknown.
            if (fileKind == FileKinds.Batch)
            {
                if (Tool.IsExistStorage(fileObj.RootStorage, "LSS Batch Table"))
                {
                    fileKindDetail = FileKindDetails.LcmsBatch;
                }
                else if (Tool.IsExistStorage(fileObj.RootStorage, "GCMS Batch Table"))
                {
                    fileKindDetail = FileKindDetails.GcmsBatch;
                }
                else
                {
                    fileKindDetail = FileKindDetails.Unknown;
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// エクステンションの取得
        /// </summary>
        /// <param name="massType">massType</param>
        /// <returns>エクステンション</returns>
        internal static string GetMethodFileExtensionForMassType(MassType massType)
        {
            string extension = "";
            // Only the mass types listed here get a GC-specific extension; every other value,
            // including None, falls to ".lcm".
            switch (massType)
            {
                case MassType.GCMS:
                    extension = ".qgm";
                    break;
                case MassType.LabSolGCMSSQ:
                case MassType.LabSolGCMSTQ:
                case MassType.LabSolGCMSNTSQ:
                    extension = ".gcm";
                    break;
                default:
                    extension = ".lcm";
                    break;
            }
            return extension;
        }

        /// <summary>
        /// 指定ストレージがあるかどうか
        /// </summary>
        /// <param name="parentStorage">親ストレージ</param>
        /// <param name="storageName">ストレージ名</param>
        /// <returns>判定結果</returns>
        public static bool IsExistStorage(IStorage parentStorage, string storageName)
        {
            // The child is opened only to test that it exists, and is closed again before
            // returning.
            if (parentStorage == null || storageName == null || storageName.Length == 0)
            {
                return false;
            }

            IStorage childStorage = CompoundFile.OpenChildStorage(parentStorage, storageName);
            bool result = childStorage != null;
            CompoundFile.CloseStorage(childStorage);
            return result;
        }


        #region [カテゴリ設定文言IDの取得関数]
        /// <summary>
        /// カテゴリ設定文言IDに変換
        /// </summary>
        /// <param name="res">リソース文言(カテゴリ設定文言)</param>
        /// <returns>カテゴリ設定文言ID</returns>
        public static uint RCtoID(string res)
        {
            // The ID is the first four characters parsed as hex, and only when the text is longer
            // than four characters. "0012Peak" gives 0x12 = 18, while "0012" alone gives 0.
            uint index = 0;
            if (res.Length > 4)
            {
                index = Convert.ToUInt32(res.Substring(0, 4), 16);
            }
            return index;
        }

        /// <summary>
        /// リソース文言のID部以外の文字を返却
        /// </summary>
        /// <param name="res">リソース文言(カテゴリ設定文言)</param>
        /// <returns>文字列</returns>
        public static string RCtoSTR(this string res)
        {
            // Drops the four-character ID prefix, so "0012Peak" gives "Peak"; text of four
            // characters or fewer gives "".
            string str = "";
            if (res.Length > 4)
            {
                str = res.Substring(4);
            }
            return str;
        }
        #endregion [カテゴリ設定文言IDの取得関数]

        //---------マクロ定義LOBYTE/HIBYTE/MAKEWORDエミュレーション--------------//
        public static byte LOBYTE(ushort dat)
        {
            // 0x1234 gives 0x34 here and 0x12 from HIBYTE.
            return (byte)((dat % 256));
        }

        public static byte HIBYTE(ushort dat)
        {
            return (byte)((dat / 256));
        }

        public static ushort MAKEWORD(byte low, byte high)
        {
            // Reverses LOBYTE and HIBYTE: MAKEWORD(0x34, 0x12) gives 0x1234.
            return (ushort)(low | (high << 8));
        }
        //--------------------------------------------------//

        /// <summary>
        /// 指定した小数点以下の桁数での比較
        /// </summary> 
        /// <param name="val1">変換する第1値</param>
        /// <param name="val2">変換する第2値</param>
        /// <param name="numOfDecimals">指定小数点以下の桁数</param>
        /// <returns>比較結果(0:等しい, -1:val1が小さい, 1:val1が大きい)</returns>
        public static int CompareDouble(double val1, double val2, int numOfDecimals)
        {
            int retVal = 0;
            double calc = val1 - val2;

            // Values count as equal when they differ by less than 10^-(numOfDecimals+1). With
            // numOfDecimals = 2 the threshold is 0.001, so 1.2345 and 1.2340 give 0, while 1.235
            // and 1.233 give 1.
            if (Math.Abs(calc) <
                Math.Pow(10, -numOfDecimals - 1))
            {
                retVal = 0;
            }
            else
            {
                if (calc < 0)
                {
                    retVal = -1;
                }
                else
                {
                    retVal = 1;
                }
            }

            return retVal;
        }

        /// <summary>
        /// byteの配列を構造体へ変換
        /// </summary>
        /// <typeparam name="T">作成するオブジェクトの型</typeparam>
        /// <param name="buf">byteの配列</param>
        /// <returns>作成したオブジェクト</returns>
        public static T ByteToStructure<T>(byte[] buf)
        {
            // The buffer is pinned so PtrToStructure can read it as contiguous unmanaged memory;
            // it must hold at least Marshal.SizeOf(T) bytes.
            GCHandle gcHandle = GCHandle.Alloc(buf, GCHandleType.Pinned);
            T structObject = (T)Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(T));
            gcHandle.Free();
            return structObject;
        }

        /// <summary>
        /// BitArrayを整数に変換
        /// </summary>
        /// <param name="binary">BitArray</param>
        /// <returns>変換後の値</returns>
        public static Int32 ToNumeral(BitArray binary)
        {
            int hoge = binary.Length;
            int[] dec = new int[1];
            // BitArray.CopyTo packs bit 0 into the least significant bit of the int, so bits
            // {1,0,1} give 5.
            binary.CopyTo(dec, 0); //コレクションのデータをターゲット配列の先頭にコピー。
            return dec[0];
        }

        /// <summary>
        /// 数値か
        /// </summary>
        public static bool IsDigit(char c)
        {
            // Char.IsDigit accepts any Unicode decimal digit, not only '0' to '9'.
            return Char.IsDigit(c);
        }

        /// <summary>
        /// アルファベットか
        /// </summary>
        public static bool IsAlpha(char c)
        {
            // Char.IsLetter accepts any Unicode letter, including kana and CJK ideographs.
            return Char.IsLetter(c);
        }

        /// <summary>
        /// ホワイトスペースか
        /// </summary>
        public static bool IsSpace(char c)
        {
            return Char.IsWhiteSpace(c);
        }

        public static double CalcStandardDiviation(IEnumerable<double> data)
        {
            // Fewer than two values give 0.
            int count = data.Count();
            if (count > 1)
            {
                // Identical data returns exactly 0, so rounding in the sum-of-squares formula
                // cannot produce a tiny nonzero deviation.
                bool allIsSame = data.Count((x) => { return x == data.ElementAt(0); }) == count; // 全データが等価か 
                if (allIsSame) { return 0.0; }

                double sum1 = data.Sum();      // Σx
                double sum2 = data.Sum((x) => { return x * x; });  // Σx^2
                double sum3 = sum1 * sum1;     // (Σx)^2

                // Sample variance (n - 1). For {2,4,4,4,5,5,7,9}: Σx = 40, Σx² = 232, (232 -
                // 1600/8) / 7 = 4.571, and the root is 2.138. A variance that rounding pushes to
                // zero or below is clamped to 0.
                double v = (sum2 - (sum3 / count)) / (count - 1);  //不偏分散
                return (v <= 0.0) ? 0.0 : Math.Sqrt(v);  //標準偏差
            }
            return 0.0;
        }

        /// <summary>
        /// 相対標準偏差Varの計算
        /// </summary>
        /// <param name="data">対象データ</param>
        /// <returns>相対標準偏差Var (有効数字のデフォルト6桁)</returns>
        internal static double CalcRelativeStandardDiviation(IEnumerable<double> data)
        {
            // The result is a percentage: the standard deviation divided by the mean, times 100.
            // {2,4,4,4,5,5,7,9} has mean 5, giving 2.138 × 100 / 5 = 42.76. Null input, fewer than
            // two values or a zero mean give 0.
            if (data == null || 1 >= data.Count()) { return 0.0; }

            double sd = CalcStandardDiviation(data);   // 標準偏差
            double avg = data.Average();              // 平均値
            if (0.0 == avg) { return 0.0; }     // 130861対応
            return sd * MAX_REFIONUPPER / avg;     // 1.0が100%になるので100を掛ける
        }

        /// <summary>
        /// 相対標準偏差Varの計算 (NULLを返却することに注意!)
        /// </summary>
        /// <param name="values">対象データ</param>
        /// <returns>相対標準偏差か(計算不可の場合はnull)</returns>
        internal static double? CalcRelativeStandardDeviationWithNull(IEnumerable<double> values)
        {
            // The cases where CalcRelativeStandardDiviation would fall back to 0 yield null here,
            // so callers can tell "not computable" apart from a true 0%.
            if (values == null) { return null; }
            if (1 >= values.Count()) { return null; }
            if (0.0 == values.Average()) { return null; }
            return CalcRelativeStandardDiviation(values);
        }

        /// <summary>
        /// タイムゾーン用のオフセット表記へ変更 (例 +09'00')
        /// </summary>
        /// <param name="dt">変換する時刻</param>
        /// <returns>変換後の文字列</returns>
        internal static string ToUtcOffset(DateTime dt)
        {
            // The "zzz" offset "+09:00" becomes "+09'00'".
            return dt.ToString("zzz").Replace(":", "'") + "'";
        }

        /// <summary>
        /// 圧縮
        /// </summary>
        /// <param name="src">圧縮前バイナリデータ</param>
        /// <returns>圧縮後バイナリデータ</returns>
        internal static CompressMemory Compress(byte[] src)
        {
            // Null or empty input returns a new CompressMemory without setting any field; a
            // failure leaves an empty image.
            var result = new CompressMemory();

            if (null != src && 0 < src.Length)
            {
                try
                {
                    using (var outputMs = new MemoryStream())
                    {
                        // The deflate stream is disposed before ToArray so its final block is
                        // flushed into outputMs; reading the array inside this using would lose
                        // the tail.
                        using (var compress = new DeflateStream(outputMs, System.IO.Compression.CompressionMode.Compress))
                        {
                            compress.Write(src, 0, src.Length);
                        }

                        // The original length is stored with the image because Decompress sizes
                        // its output buffer from it.
                        result.MemoryImage = outputMs.ToArray();
                        result.OriginalMemorySize = src.Length;
                    }
                }
                catch (Exception)
                {
                    result.MemoryImage = new byte[0];
                }
            }

            return result;
        }

        /// <summary>
        /// 伸張
        /// </summary>
        /// <param name="cm">伸張前バイナリデータ</param>
        /// <returns>伸張後バイナリデータ</returns>
        internal static byte[] Decompress(CompressMemory cm)
        {
            byte[] ret = null;
            // Needs both the image and a positive original size; otherwise, or on any exception,
            // an empty array is returned.
            if (cm != null && cm.MemoryImage != null && 0 < cm.OriginalMemorySize)
            {
                try
                {
                    ret = new byte[cm.OriginalMemorySize];
                    using (var inputMs = new MemoryStream(cm.MemoryImage))
                    {
                        using (var decompress = new DeflateStream(inputMs, System.IO.Compression.CompressionMode.Decompress))
                        {
                            var s = 0;
                            // Read may return fewer bytes than asked, so the loop continues until
                            // the recorded size is filled or the stream ends. A short stream
                            // leaves trailing zeros in the buffer.
                            while (s < cm.OriginalMemorySize)
                            {
                                var n = decompress.Read(ret, s, cm.OriginalMemorySize - s);
                                if (0 == n)
                                {
                                    break;
                                }
                                s += n;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    ret = new byte[0];
                }
            }
            else
            {
                ret = new byte[0];
            }
            return ret;
        }

        /// <summary>
        /// 文字コードを区別させる
        /// </summary>
        /// <param name="src">文字配列</param>
        /// <returns>Encode種別</returns>
        internal static Encoding GetCode(byte[] src)
        {
            // ASCIIのみならUTF-8、それ以外はANSIコードページを返却
            var size = src.Length;
            // Any escape byte (0x1b) or byte of 0x80 or above selects the current culture's ANSI
            // code page. Otherwise the data is 7-bit and UTF-8 decodes it as ASCII would; an empty
            // array gives UTF-8.
            var CheckUtf8 = true;
            for (var i = 0; i < size; i++)
            {
                var buf = src[i];
                if (0x1b == buf || 0x80 <= buf)    //エスケープコード又は漢字圏の文字コード
                {
                    CheckUtf8 = false;
                    break;
                }
            }
            if (CheckUtf8)
            {
                return System.Text.Encoding.UTF8;
            }
            return Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
        }

        /// <summary>
        /// バッファバイナリ文字コードの判定
        /// </summary>
        /// <param name="src">バイナリ文字列</param>
        /// <returns>文字エンコーディング</returns>
        internal static Encoding GetCode_JpaneseSupport(byte[] src)
        {
            // Tries, in order, UTF-16, plain ASCII, escape-sequence encodings and then a vote
            // among multibyte patterns. Any stage may end the search, and null means no verdict.
            var size = src.Length;
            byte byte1, byte2, byte3, byte4;

            // UTF-16の判定
            var notUnicode16 = false;       // 0x1b '\0' は関係しない
            // A byte of 0x06 or below, 0x7F or 0xFF marks the data as not UTF-16. A zero followed
            // by a byte of 0x7F or below is taken as a UTF-16 ASCII character and returns Unicode
            // at once. Otherwise any marked byte ends the search with null.
            for (var i = 0; i < size; i++)
            {
                byte1 = src[i];
                if (byte1 <= 0x06 || byte1 == 0x7f || byte1 == 0xff)
                {
                    // 制御文字と 0x7F 及び 0xFF はUTF-16では無い
                    notUnicode16 = true;
                    if (byte1 == 0x00 && i < size - 1 && src[i + 1] <= 0x7F)
                    {
                        // 8bit文字列のバッファバイナリが、0x00 かつ 0x80以下だったら
                        // 漢字やシフトJISやUTF-8でない
                        return Encoding.Unicode;
                    }
                }
            }
            if (notUnicode16)
            {
                return null;        // UTF-16の判定終了(判定外なので、この後の判別符に回す)
            }

            // エスケープコードがあったら
            // ASCII漢字シフトJIS(OEM)、ISO2022JP
            var asciiFlag = true;
            // With no escape byte and no byte of 0x80 or above, the data is plain ASCII.
            for (var i = 0; i < size; i++)
            {
                byte1 = src[i];
                if (byte1 == 0x1b || 0x80 <= byte1)
                {
                    asciiFlag = false;
                    break;
                }
            }
            if (asciiFlag)
            {
                return Encoding.ASCII;
            }

            // エスケープシーケンスの判定
            for (var i = 0; i < size - 2; i++)
            {
                // Each recognised escape sequence starting with 0x1b returns code page 50220; the
                // index guards keep the three- and six-byte lookaheads inside the array.
                byte1 = src[i];
                byte2 = src[i + 1];
                byte3 = src[i + 2];
                if (byte1 == 0x1b)
                {
                    if (byte2 == 0x24 && byte3 == 0x40) { return Encoding.GetEncoding(50220); }	// 漢字(旧JIS)
                    if (byte2 == 0x24 && byte3 == 0x42) { return Encoding.GetEncoding(50220); }	// 漢字(新JIS)
                    if (byte2 == 0x28)
                    {
                        if (byte3 == 0x42 || byte3 == 0x4A) { return Encoding.GetEncoding(50220); }	// ASCII
                    }
                    if (byte2 == 0x28 && byte3 == 0x49) { return Encoding.GetEncoding(50220); }	// 半角カタカナ
                    if (i < size - 3)
                    {
                        byte4 = src[i + 3];
                        if (byte2 == 0x24 && byte3 == 0x28 && byte4 == 0x44) { return Encoding.GetEncoding(50220); }	// 補助漢字
                        if (i < size - 5 && byte2 == 0x26 && byte3 == 0x40 && byte4 == 0x1B && src[i + 4] == 0x24 && src[i + 5] == 0x42)
                        {
                            return Encoding.GetEncoding(50220);        // 漢字
                        }
                    }
                }
            }

            // 漢字コードの判定
            int ankSjisCount = 0; // シフトJISで漢字の振られた数
            // Each scheme is scored independently over the whole array by the number of bytes that
            // form valid multibyte sequences under it; a matched sequence is skipped as a unit.
            int ankEucCount = 0; // Euc-jpで漢字が振られた数
            int ankUtf8Count = 0; // UTF-8で漢字が振られた数

            // シフトJIS文字列の検出
            for (var i = 0; i < size - 1; i++)
            {
                byte1 = src[i];
                byte2 = src[i + 1];
                // A lead byte in 0x81–0x9F or 0xE0–0xFC followed by a trail byte in 0x40–0x7E or
                // 0x80–0xFC scores 2.
                if ((0x81 <= byte1 && byte1 <= 0x9F) || (0xE0 <= byte1 && byte1 <= 0xFC))
                {
                    if ((0x40 <= byte2 && byte2 <= 0x7E) || (0x80 <= byte2 && byte2 <= 0xFC))
                    {
                        ankSjisCount += 2;
                        i++;
                    }
                }
            }

            // EUC文字列の検出
            for (var i = 0; i < size - 1; i++)
            {
                byte1 = src[i];
                byte2 = src[i + 1];
                // Two bytes in 0xA1–0xFE, or 0x8E with 0xA1–0xDF, score 2; a 0x8F lead with two
                // bytes in 0xA1–0xFE scores 3.
                if ((0xA1 <= byte1 && byte1 <= 0xFE && 0xA1 <= byte2 && byte2 <= 0xFE) ||
                    (byte1 == 0x8E && 0xA1 <= byte2 && byte2 <= 0xDF))
                {
                    ankEucCount += 2;
                    i++;
                    continue;
                }
                if (i < size - 2)
                {
                    byte3 = src[i + 2];
                    if (byte1 == 0x8F && 0xA1 <= byte2 && byte2 <= 0xFE && 0xA1 <= byte3 && byte3 <= 0xFE)
                    {
                        ankEucCount += 3;
                        i += 2;
                        continue;
                    }
                }
            }


            // UTF-8文字列の検出
            for (var i = 0; i < size - 1; i++)
            {
                byte1 = src[i];
                byte2 = src[i + 1];
                // A 0xC0–0xDF lead with one continuation byte (0x80–0xBF) scores 2; a 0xE0–0xEF
                // lead with two continuation bytes scores 3.
                if (0xC0 <= byte1 && byte1 <= 0xDF && 0x80 <= byte2 && byte2 <= 0xBF)
                {
                    ankUtf8Count += 2;
                    i++;
                    continue;
                }
                if (i < size - 2)
                {
                    byte3 = src[i + 2];
                    if (0xE0 <= byte1 && byte1 <= 0xEF && 0x80 <= byte2 && byte2 <= 0xBF && 0x80 <= byte3 && byte3 <= 0xBF)
                    {
                        ankUtf8Count += 3;
                        i += 2;
                        continue;
                    }
                }
            }

            // 3方向投票で多い方にする
            if (ankEucCount > ankSjisCount && ankEucCount > ankUtf8Count)
            {
                return Encoding.GetEncoding(51932);
            }
            if (ankSjisCount > ankEucCount && ankSjisCount > ankUtf8Count)
            {
                return Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
            }
            if (ankUtf8Count > ankEucCount && ankUtf8Count > ankSjisCount)
            {
                // Only a strict winner is returned. For E3 81 82 the shift scan scores 2 (E3 81),
                // EUC scores 0 and UTF-8 scores 3, so UTF-8 wins. A win by the shift scan returns
                // the culture's ANSI code page rather than a fixed one.
                return Encoding.UTF8;
            }
            // Ties, including all three counts being zero, give null.
            return null;        // 判定不可能
        }

        /// <summary>
        /// 文字コードを区別させる
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>Encode種別</returns>
        internal static Encoding GetCode(string str)
        {
            // The UTF-8 byte count equals the character count only when every character is ASCII.
            // So "abc" gets UTF-8, while "é" (2 bytes, 1 character) gets the culture's ANSI code
            // page.
            if (System.Text.Encoding.UTF8.GetByteCount(str) == str.Length)
            {
                return System.Text.Encoding.UTF8;
            }
            return System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
        }

        /// <summary>
        /// ファイルプロパティからコードページを取得する
        /// </summary>
        /// <param name="fileProp">ファイルプロパティ</param>
        /// <returns>コードページ</returns>
        internal static uint CodePageFromFilePropertyObject(FilePropertyObject fileProp)
        {
            // Returns 0 when no tag exists; passed to BytesToString, 0 means "guess from the
            // bytes".
            uint codePage = 0;
            var tag = fileProp.GetFilePropTag();
            if (null != tag)
            {
                codePage = tag.CodePage;
            }
            return codePage;
        }

        /// <summary>
        /// ファイルプロパティからコードページを取得する
        /// </summary>
        /// <param name="fileObj">ファイルプロパティ</param>
        /// <returns>コードページ</returns>
        internal static uint CodePageFromFileObject(FileObject fileObj)
        {
            //extract the FileProperty
            FilePropertyObject fileProp = (FilePropertyObject)fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject");
            uint codePage = CodePageFromFilePropertyObject(fileProp);
            // The code page is read before the tag state is reset, so the reset cannot affect the
            // returned value.
            fileProp.ResetFilePropTagMng();
            return codePage;
        }

        /// <summary>
        /// 論理パスかどうかの判定 ("[...]\" で始まるか)
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>論理パスならtrue</returns>
        public static bool IsLogicalPath(string filePath)
        {
            // A logical path starts with '[' and has a '\\' right after its first ']': "[a]\\x"
            // qualifies, while "[a]x" and "[a]" do not.
            if (string.IsNullOrEmpty(filePath)) { return false; }
            if (filePath[0] != '[') { return false; }

            int closePos = filePath.IndexOf(']');
            if (closePos < 0) { return false; }

            // ']' の直後が '\' であること
            return closePos + 1 < filePath.Length && filePath[closePos + 1] == '\\';
        }

        /// <summary>
        /// 保存先フォルダパスとファイル名からフルパスを作成
        /// </summary>
        /// <param name="fullPathName">フルパスを格納する変数</param>
        /// <param name="defPath">保存先のデフォルトフォルダパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>成功：true/失敗：false</returns>
        internal static bool MakeFullPathNameFromDefPathAndFileName(out string fullPathName, string defPath, string fileName)
        {
            // A rooted name is returned as given with true. A relative name is combined with
            // defPath and normalized; an empty defPath or a failure returns the bare name.
            bool ret = false;
            // 絶対パスのファイル名か否か
            if (!System.IO.Path.IsPathRooted(fileName))
            {
                if (defPath != null && defPath.Length > 0)
                {
                    try
                    {
                        String sTmpPath = "";
                        sTmpPath = defPath;
                        sTmpPath = Path.Combine(sTmpPath, fileName);
                        fullPathName = Path.GetFullPath(sTmpPath);
                        ret = true;
                    }
                    catch (Exception)
                    {
                        fullPathName = fileName;
                        ret = false;
                    }
                }
                else
                {
                    fullPathName = fileName;
                }
            }
            else
            {
                ret = true;
                fullPathName = fileName;
            }

            return ret;
        }

        /// <summary>
        /// 論理パスから物理パスを作成するメソッド
        /// </summary>
        /// <param name="logicalFilePath">論理パス</param>
        /// <param name="fileExtension">拡張子</param>
        /// <param name="physicalFileFolder">物理フォルダパス</param>
        /// <param name="physicalFilePath">物理パス</param>
        public static bool ConvertLogicalFilePathToPhysicalFilePath(string logicalFilePath, string fileExtension, string physicalFileFolder, out string physicalFilePath)
        {
            // Trailing backslashes are trimmed before the last segment is taken, so
            // "[p]\\x\\a.lcd\\" gives "a.lcd". The helper's result is not passed on, and this
            // method returns true whenever it returns.
            string fileName = Path.GetFileName(logicalFilePath.TrimEnd('\\'));

            string physicalPath;
            Tool.MakeFullPathNameFromDefPathAndFileName(out physicalPath, physicalFileFolder, fileName);
            physicalFilePath = physicalPath;
            return true;
        }

        /// <summary>
        /// 表示用データファイルパスの作成
        /// </summary>
        /// <param name="displayProjectName">プロジェクト名を表示するかどうか</param>
        /// <param name="displayDataSetNum">データセット番号を表示するかどうか</param>
        /// <param name="logicalFilePath">詰める論理パス</param>
        public static string MakeDisplayDataFilePathFromLogicalPath(string logicalFilePath, bool displayProjectName = false, bool displayDataSetNum = false)
        {
            // Non-logical paths come back unchanged; a logical path that does not qualify for
            // decoration gets just its last segment.
            if (!IsLogicalPath(logicalFilePath)) { return logicalFilePath; }

            string dispFilePath = Path.GetFileName(logicalFilePath.TrimEnd('\\'));

            string[] stringArray = null;
            if (null != logicalFilePath)
            {
                var sep = new char[1] { '\\' };
                stringArray = logicalFilePath.Split(sep);

                // Decoration needs at least 19 segments, up to IDX_DATASETNO, and a kind segment
                // that parses to FILEKIND_DATA.
                if (stringArray.Length > IDX_DATASETNO)     // データセットでの index 18 も存在するはずなので
                {
                    int fileKind;
                    // 論理名のデータセットインデックスが指定の種別(データ)の場合は装飾処理を行う
                    if (int.TryParse(stringArray[IDX_DETAILFILEKIND], out fileKind) && fileKind == FILEKIND_DATA)
                    {
                        var projectName = stringArray[IDX_PROJECTNAME];
                        var dataSetNo = stringArray[IDX_DATASETNO];
                        var dataNo = stringArray[IDX_DATANO];   // データ番号
                        var version = stringArray[IDX_VERSION];  // バージョン

                        // The header holds the project name and the number block holds the
                        // data-set and data numbers; each is added only when its flag and values
                        // allow.
                        StringBuilder sbHeader = new StringBuilder();

                        StringBuilder sbNumbers = new StringBuilder();

                        // プロジェクト名付きの詰め込み
                        if (displayProjectName)
                        {
                            sbHeader.Append(projectName);
                        }

                        if (displayDataSetNum)
                        {
                            if (String.IsNullOrEmpty(dataNo))
                            {
                                sbNumbers.Append(dataSetNo);
                            }
                            else
                            {
                                sbNumbers.Append(dataSetNo);
                                sbNumbers.Append("/");
                                sbNumbers.Append(dataNo);

                                // バージョンが空文字のときは含まない
                                if (!String.IsNullOrEmpty(version))
                                {
                                    sbNumbers.Append("-");
                                    sbNumbers.Append(version);
                                }   
                            }
                        }
                        else if(!String.IsNullOrEmpty(dataNo))  // データセット番号が無しの場合のデータ番号を含む表示
                        {
                            sbNumbers.Append(dataNo);

                            // バージョンが空文字のときは含まない
                            if (!String.IsNullOrEmpty(version))
                            {
                                sbNumbers.Append("-");
                                sbNumbers.Append(version);
                            }
                        }

                        // Parts are joined with " - " and the file name always comes last. Project
                        // "P1", set "3", data "12", version "2" and file "a.lcd", with both flags
                        // on, give "P1 - 3/12-2 - a.lcd".
                        if (0 != sbNumbers.Length)
                        {
                            if (0 != sbHeader.Length)
                            {
                                sbHeader.Append(" - ");
                            }
                            sbHeader.Append(sbNumbers.ToString());
                        }

                        var fileName = Path.GetFileName(logicalFilePath.TrimEnd('\\'));
                        if (0 != sbHeader.Length)
                        {
                            sbHeader.Append(" - ");
                        }
                        sbHeader.Append(fileName);

                        dispFilePath = sbHeader.ToString();
                    }
                }
            }
            return dispFilePath;
        }

        private static string GetItemFromStringArray(string[] stringArray, int index)
        {
            // Out-of-range indexes yield null instead of throwing, so short paths flow through the
            // callers as missing fields.
            if (index >= stringArray.Length) { return null; }
            return stringArray[index];
        }

        /// <summary>
        /// 2つの論理パスのファイルが等価かどうかを判定(論理パスに有効データがない場合は等価ではない)
        /// </summary>
        /// <param name="logicalFilePath1">論理パス</param>
        /// <param name="logicalFilePath2">論理パス</param>
        public static bool DoLogicalFilePathsReferToSameFile(string logicalFilePath1, string logicalFilePath2)
        {
            // Two paths match only when segments 1, 2 and 4 are all non-empty and equal in both,
            // so paths too short to supply them never match.
            if (string.IsNullOrEmpty(logicalFilePath1) || string.IsNullOrEmpty(logicalFilePath2)) { return false; }

            var sep = new char[1] { '\\' };
            var ary = logicalFilePath1.Split(sep);

            var pn1 = GetItemFromStringArray(ary, 1);   // プロジェクト名
            var iv1 = GetItemFromStringArray(ary, 2);   // 分析名
            var st1 = GetItemFromStringArray(ary, 3);   // ファイル種別
            var di1 = GetItemFromStringArray(ary, 4);   // Iデータ番号

            var ary2 = logicalFilePath2.Split(sep);
            var pn2 = GetItemFromStringArray(ary2, 1);   // プロジェクト名
            var iv2 = GetItemFromStringArray(ary2, 2);   // 分析名
            var st2 = GetItemFromStringArray(ary2, 3);   // ファイル種別
            var di2 = GetItemFromStringArray(ary2, 4);   // Iデータ番号

            // プロジェクト名、分析名、I番号のみ確認すればよい
            return !string.IsNullOrEmpty(pn1) && (pn1 == pn2) &&
                   !string.IsNullOrEmpty(iv1) && (iv1 == iv2) &&
                   !string.IsNullOrEmpty(di1) && (di1 == di2);
        }

        public static string ConvertLogicalFilePathToDisplayFormat(string logicalFilePath)
        {
            //プロジェクト名、分析名、サンプル名
            //[7][LCMS2020][Sample][0000000002][C][LCMS2020][Project1][Sample][20140924_150020][Analysis.1]Project1.lcd

            var fileName = string.Empty;
            var ivName = string.Empty;
            var filenameAndDNo = string.Empty;
            var projectName = string.Empty;
            var sampleName = string.Empty;

            if (!string.IsNullOrEmpty(logicalFilePath))
            {
                var sep = new char[1] { '\\' };
                var ary = logicalFilePath.Split(sep);

                // Reads segments 3, 17 and 19; any segment the path lacks comes back null and
                // formats as empty text.
                ivName = GetItemFromStringArray(ary, 3);
                filenameAndDNo = GetItemFromStringArray(ary, 17);
                projectName = GetItemFromStringArray(ary, 19);
                string[] dataNoAry = (filenameAndDNo ?? string.Empty).Split(new char[1] { '-' });
                // Segment 17 split on '-' must give exactly three parts for its third part to be
                // used as the sample name; otherwise segment 3 is used. "A-B-C" gives "C".
                if (dataNoAry.Length == 3)
                {
                    sampleName = GetItemFromStringArray(dataNoAry, 2);
                }
                else
                {
                    sampleName = ivName;
                }
            }
            // An empty path still yields " ()", because both placeholders format as empty.
            return string.Format("{0} ({1})", projectName, sampleName);
        }

        /// <summary>
        /// ファイル名の取得
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ファイル名</returns>
        public static string GetFileName(string filePath)
        {
            string result = string.Empty;
            // Logical paths lose trailing backslashes first. Path.GetFileName returns "" for a
            // plain path that ends in a separator.
            if (IsLogicalPath(filePath))
            {
                // ファイル名取得
                result = Path.GetFileName(filePath.TrimEnd('\\'));
            }
            else
            {
                result = Path.GetFileName(filePath);
            }

            return result;
        }

        /// <summary>
        /// 定量ファイル表示用対応（RefS4707で整理）
        /// 定量時に登録したスタンダードに対して計算した定量値が工程制限値を超えている場合、結果値の後に注意マークを追加する処理
        /// </summary>
        /// <remarks>技メモの指示コードのコメントにより、"LSSGCMSClient/Ver4.48/GCMSQuantComponentResultInfo.cs"をLSSMng移動しました</remarks>
        /// <param name="rStrJudge">OUT 判定文字列キー</param>
        /// <param name="nCheckFlag">I 下限値チェック要求(QC_CHECKFLAG_～)</param>
        /// <param name="wConcCalcFlag">I 濃度計算エラーフラグ</param>
        /// <param name="nQuError">I エラーフラグ</param>
        /// <param name="dConc">I 算出された濃度</param>
        /// <param name="dQuantLimit">I 定量下限値</param>
        /// <param name="dDetectLimit">I 検出下限値</param>
        public static void Tool_GetJudgementString(out string rStrJudge, Int16 nCheckFlag, UInt16 wConcCalcFlag, Int16 nQuError, double dConc, double dQuantLimit, double dDetectLimit)
        {
            string strJudge;
            // Messages are collected in a fixed order: the two concentration-calculation flags,
            // then the four quantitation-error bits, then the two limit checks.
            List<string> strJudgeArray = new List<string>();
            // エラーフラグチェック（下位ビットから判定）
            // 真値無し
            if ((wConcCalcFlag & (UInt16)QCRESULT_QUANTERRORFLG.QR_CONC_REFUSE) > 0)
            {
                // RCtoSTR removes the four-character ID prefix from each resource text, leaving
                // only the displayed wording.
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_ACCURACY_ERROR);
                strJudgeArray.Add(strJudge);
            }
            // 真度異常
            if ((wConcCalcFlag & (UInt16)QCRESULT_QUANTERRORFLG.QR_CCONC_REFUSE) > 0)
            {
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_DEVPERC_ERROR);
                strJudgeArray.Add(strJudge);
            }
            // レンジオーバー：上
            if ((nQuError & RESULT_QUERROR_RANGEHIGH) > 0)
            {
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_RANGE_HIGH);
                strJudgeArray.Add(strJudge);
            }
            // レンジオーバー：下
            if ((nQuError & RESULT_QUERROR_RANGELOW) > 0)
            {
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_RANGE_LOW);
                strJudgeArray.Add(strJudge);
            }
            // Ｙ切片なし：上
            if ((nQuError & RESULT_QUERROR_NOINTERCEPTHIGH) > 0)
            {
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_NOINTERCEPT_HIGH);
                strJudgeArray.Add(strJudge);
            }
            // Ｙ切片なし：下
            if ((nQuError & RESULT_QUERROR_NOINTERCEPTLOW) > 0)
            {
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_NOINTERCEPT_LOW);
                strJudgeArray.Add(strJudge);
            }

            // 下限値チェック
            // 定量下限値エラー
            if ((nCheckFlag & (Int16)QCRESULT_CHECKFLAG.QC_CHECKFLAG_QL) != 0 && dConc < dQuantLimit)
            {
                // A limit message needs both the requesting bit in nCheckFlag and a concentration
                // strictly below the limit; a concentration equal to the limit passes.
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_QL_ERRPR);
                strJudgeArray.Add(strJudge);
            }
            // 検出下限値エラー
            if ((nCheckFlag & (Int16)QCRESULT_CHECKFLAG.QC_CHECKFLAG_DL) != 0 && dConc < dDetectLimit)
            {
                strJudge = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_QCC_DL_ERRPR);
                strJudgeArray.Add(strJudge);
            }

            // With nQuError = 32 | 128 = 160, the range-high and no-intercept-high texts are
            // joined as "first;second"; with no flags set the result stays "".
            rStrJudge = "";
            // 判定文字列を";"区切りで連結する
            for (int i = 0; i < strJudgeArray.Count; i++)
            {
                if (i != 0) { rStrJudge = rStrJudge + ";"; }
                rStrJudge = rStrJudge + strJudgeArray[i];
            }
        }

        /// <summary>
        /// GCMSのAMU単位をLab栓の実質単位に変換
        /// </summary>
        /// <param name="mass">GCMS形式の質量</param>
        /// <returns>Lab栓の実質単位の質量</returns>
        internal static int ConvertAmuUnitFromGCMS(UInt16 mass)
        {
            // Zero stays zero. Values 0xFFF8 to 0xFFFF are sign-extended into negative codes, for
            // example 0xFFFF to -1 and 0xFFF8 to -8. Any other value is multiplied by 500, so 100
            // becomes 50000.
            if (mass == 0) { return 0; }
            if (mass >= 0xFFF8)
            {
                return -65536 | mass;
            }
            return mass * 500;
        }

        /// <summary>
        /// Lab栓の実質単位をGCMSのAMU単位に変換
        /// </summary>
        /// <param name="mass">Lab栓の実質単位の質量</param>
        /// <returns>GCMS形式の質量</returns>
        internal static UInt16 ConvertAmuUnitToGCMS(int mass)
        {
            // Codes from TYPE_MIC14 up, seen as uint, are negative ints such as -1; they keep
            // their low 16 bits, so -1 becomes 0xFFFF.
            if ((uint)mass == 0) { return 0; }
            if ((uint)mass >= TYPE_MIC14)
            {
                return (UInt16)(mass & 0xffff); // 上位16bitをマスク
            }
            // Adding 0.5 before truncation rounds to the nearest step: 50249 / 500 = 100.498 gives
            // 100, while 50250 gives 101.
            return (UInt16)((mass / 500.0 + 0.5));    //小数点で切り捨てられる数値は回避
        }

        /// <summary>
        /// シャムウェイ SI-01単位をLabSolution表示単位へ変換
        /// </summary>
        /// <param name="si_01Unit">シャムウェイ SI-01単位</param>
        /// <returns>LabSolution表示単位の値</returns>
        internal static Int16 ConvertSI_01UnitToDisplayUnit(Int16 si_01Unit)
        {
            // Only 0 to 1000 is scaled, rounding half up: 125 becomes 13 and 124 becomes 12.
            // Negative values such as NotCalculatedSi, and values above 1000, pass through
            // unchanged.
            if (0 > si_01Unit || 1000 < si_01Unit)
            {
                return si_01Unit;
            }

            return (Int16)((si_01Unit + 5) / 10);
        }

        /// <summary>
        /// 指定のマスを実体ストリームで持つマスに変換(500単位への丸め)
        /// </summary>
        /// <param name="mass">プリセット上のマス</param>
        /// <returns>実体マス(ex. mass=1499 ⇒ 1500, mass=1500 ⇒ 1500, mass=1501 ⇒ 1500)</returns>
        public static long ConvertToInstPrecisionMass(long mass)
        {
            // Zero and TYPE_BPC pass unchanged. The MIC band, given in unsigned form, keeps its
            // low 16 bits, so 4294967295 becomes 65535.
            if (0 == mass || TYPE_BPC == mass)
            {
                return mass;
            }
            if ((TYPE_MIC14 <= mass) && (mass <= TYPE_MIC))
            {
                return mass & 0xffff;
            }
            // Integer division truncates toward zero, so adding ±250 first rounds half away from
            // zero to a multiple of 500: 1249 becomes 1000, 1250 becomes 1500 and -1250 becomes
            // -1500.
            long add = 0 < mass ? 250 : -250;
            return ((mass + add) / 500) * 500;
        }

        /// <summary>
        /// 指定のマスを実体ストリームで持つマスに変換
        /// </summary>
        /// <param name="mass">プリセット上のマス</param>
        /// <param name="msType">質量ステージのタイプ</param>
        /// <returns>実体マス</returns>
        public static long ConvertToInstPrecisionMass(long mass, MassType msType)
        {
            // These mass types skip rounding entirely; other types use 100- or 500-unit steps as
            // chosen below.
            if (MassType.LCMSQTOF == msType || MassType.GCMS == msType || MassType.None == msType)
            {
                return mass;
            }

            switch(msType)
            {                
                case MassType.LCMSCompact:  // 0.1 amu steps
                case MassType.LabSolGCMSNTSQ:           //LabSolution-GCMSのNT-SQの質量ステージは、COMSと同じで 0.1 amu steps
                    if (0 == mass || TYPE_BPC == mass)
                    {
                        return mass;
                    }
                    if ((TYPE_MIC14 <= mass) && (mass <= TYPE_MIC))
                    {
                        return mass & 0xffff;
                    }
                    // Same rules with a 100-unit step: 1549 becomes 1500 and 1550 becomes 1600.
                    long add = 0 < mass ? 50 : -50;
                    return ((mass + add) / 100) * 100;

                default:    // 0.5 amu steps                 
                    return ConvertToInstPrecisionMass(mass);
            }
        }

        /// <summary>
        /// PPMを考慮したストアドプロシジャに渡す範囲を計算
        /// </summary>
        /// <param name="startMassBefore">変換前のstartMass</param>
        /// <param name="endMassBefore">変換前のendMass（MC条件ではない場合は0）</param>
        /// <param name="ppmType">PPM精度Type</param>
        /// <param name="ppm">PPM精度</param>
        /// <param name="adjustStartMass">変換後のstartMass（MC条件ではない場合は0）</param>
        /// <param name="adjustEndMass">変換後のendMass（MC条件ではない場合は0）</param>
        internal static void AdjustMzRangeAtPPM(int startMassBefore, int endMassBefore, short ppmType, short ppm, out int adjustStartMass, out int adjustEndMass)
        {
            // Both outputs start at zero so every branch leaves them defined.
            adjustStartMass = 0;
            adjustEndMass = 0;
            switch (ppmType)
            {
                case (int)GC_IDENTIFY_PPM_TYPE.PPM_TYPE_AT_MASS:
                    //@mass(TQSの場合)
                    adjustStartMass = startMassBefore;
                    adjustEndMass = endMassBefore;
                    break;
                case (int)GC_IDENTIFY_PPM_TYPE.PPM_TYPE_AMU:
                    //amu(SQの場合)
                    if (startMassBefore <= 0)
                    {
                        //PPM不要
                        adjustStartMass = startMassBefore;
                        adjustEndMass = endMassBefore;
                    }
                    else
                    {
                        //PPM有要（小数点以下切り上げ）
                        Int32 ppmWide = (Int32)Math.Ceiling(startMassBefore * ((ppm / (double)1000) / 10000));
                        adjustStartMass = (startMassBefore - ppmWide);
                        adjustEndMass = (startMassBefore + ppmWide);
                    }
                    break;
                // Any other type, including none, keeps the start and sets the end to 0.
                default:    //PPM_TYPE_NONE
                    //範囲なし
                    adjustStartMass = startMassBefore;
                    adjustEndMass = 0;
                    break;
            }
        }

        /// <summary>
        /// PeakTableとMassCompoundTableのStartMassの値が同等か判定
        /// </summary>
        /// <param name="peakTableStartMass"></param>
        /// <param name="compoundTableStartMass"></param>
        /// <returns></returns>
        internal static bool StartMassValuesEqual(int peakTableStartMass, int compoundTableStartMass)
        {
            // Equal values match directly. Otherwise a compound value in -14..-1 matches a peak
            // value in 65522..65535 when their low 16 bits agree: compound -1 and peak 65535 give
            // true.
            bool ret = false;
            if (peakTableStartMass == compoundTableStartMass)
            {
                ret = true;
            }
            else
            {
                ushort compound_baseMass = 0xFFF2;
                ushort compound_endMass = 0xFFFF;
                // Casting the ushort bounds to Int16 yields -14 and -1, the signed forms of the
                // same 16-bit codes.
                Int16 compoundTableMass_start = (Int16)compound_baseMass;
                Int16 compoundTableMass_end = (Int16)compound_endMass;

                if (compoundTableStartMass >= compoundTableMass_start &&
                    compoundTableStartMass <= compoundTableMass_end)
                {
                    if ((peakTableStartMass >= compound_baseMass &&
                         peakTableStartMass <= compound_endMass))
                    {
                        ret = (ushort)peakTableStartMass == (ushort)compoundTableStartMass;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// PPM設定が変更されていることを確認する
        /// </summary>
        /// <param name="ppmTypeBefore">変更前PPMタイプ</param>
        /// <param name="ppmBefore">変更前PPM精度</param>
        /// <param name="ppmTypeAfter">変更後PPMタイプ</param>
        /// <param name="ppmAfter">変更後PPM精度</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        internal static bool ChangePPM(short ppmTypeBefore, short ppmBefore, short ppmTypeAfter, short ppmAfter)
        {
            // A change of type always counts. With the same type, the ppm values are compared only
            // when the type is not PPM_TYPE_NONE, because that type ignores them.
            if ((ppmTypeBefore == ppmTypeAfter))
            {
                if (ppmTypeAfter == (short)GC_IDENTIFY_PPM_TYPE.PPM_TYPE_NONE || ppmBefore == ppmAfter)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// FL長ファイル対応 CASが空の場合はnullで保存しようとしていた
        /// </summary>
        /// <param name="CasNo"></param>
        /// <returns></returns>
        public static string ConvertNullCasNo(string CasNo)
        {
            // An empty string becomes NULLCASNO. Lengths 4 to 10 get dashes before the last three
            // and the last single digit, so "1234567" becomes "1234-56-7". Other lengths are
            // logged and returned as given.
            int length = CasNo.Length;

            if ("" == CasNo)
            {
                return NULLCASNO;
            }
            else if (4 <= length && length <= 10)
            {
                return CasNo.Substring(0, length - 3) + "-" + CasNo.Substring(length - 3, 2) + "-" + CasNo.Substring(length - 1);
            }
            else
            {
                IoModuleLogger.Verbose("The format of the CAS number is invalid.");
                return CasNo;
            }
        }

        /// <summary>
        /// 分子量の値を1,000,000,000で割って、小数点以下4桁の文字列で返却
        /// </summary>
        /// <param name="TheoryMw">変換する値</param>
        /// <returns>変換結果</returns>
        public static string FormatTheoryMw(Int64 TheoryMw)
        {
            // Divides by 1,000,000,000 and rounds half away from zero to four places: 18010564684
            // becomes "18.0106". "F4" uses the current culture's decimal separator.
            return (Math.Round((((Convert.ToDouble(TheoryMw) / Convert.ToDouble(MASS_MOLRWEIGHT_VAL_TO_REALVAL)))), 4, MidpointRounding.AwayFromZero)).ToString("F4");
        }

        #region [ユーティリティのDefine定義相当の変換]
        // 以下、ユーティリティのDefine定義相当の変換

        /// <summary>
        /// SavitzkyのPoint変換 ⇒ msec 変換(ユーティリティから移動)
        /// </summary>
        /// <param name="point">変換するpoint</param>
        /// <returns>変換後のmsec</returns>
        public static Int16 ConvertSavitzkyPointToMsec(Int16 point)
        {
            // One point is 100 ms, so 5 points give 500.
            return (Int16)(point * DEF_SAVITZKY_POINTTOMSEC);
        }

        /// <summary>
        /// SavitzkyのMsec変換 ⇒ point 変換(ユーティリティから移動)
        /// </summary>
        /// <param name="msec">変換する時間</param>
        /// <returns>変換後のpoint</returns>
        public static Int16 ConvertSavitzkyMsecToPoint(Int16 msec)
        {
            // Integer division drops the remainder, so 250 ms gives 2 points.
            return (Int16)(msec / DEF_SAVITZKY_POINTTOMSEC);
        }
        #endregion [ユーティリティのDefine定義相当の変換]

        /// <summary>
        /// ストレージ内にインストルメントデータが格納されているか
        /// </summary>
        /// <param name="fileObj">ファイルオブジェクト</param>
        /// <param name="Identifier">インストルメント</param>
        /// <returns>判定結果</returns>
        public static bool Tool_IsInstrumentDataExist(FileObject fileObj, InstrumentIdentifier Identifier)
        {
            // Opens the information storage and looks for one named instrument entry inside it;
            // identifiers without an entry name give false without a search.
            bool fIsInstrumentPresent = false;

            IStorage hIstgGummInformation = null;
            IStorage hIstgGcmsInfo = null;

            // GUMM_Informationストレージを取得
            hIstgGummInformation = CompoundFile.OpenChildStorage(fileObj.RootStorage, "GUMM_Information");

            // GCMSの場合はストレージ位置が違うため再度取得を試みる
            if (fileObj.GetMassType() == MassType.GCMS && hIstgGummInformation == null && Identifier == InstrumentIdentifier.GC)
            {
                // For a GC query on a GCMS-type object lacking the usual storage, the entry is
                // sought in a nested configuration storage instead.
                hIstgGcmsInfo = CompoundFile.OpenChildStorage(fileObj.RootStorage, "GCMS Configuration");
                hIstgGummInformation = CompoundFile.OpenChildStorage(hIstgGcmsInfo, "GUC_GC2");
            }

            if (hIstgGummInformation != null)
            {
                // ストレージ名を作成
                List<string> lstStorageName = new List<string>();

                // ストレージ名
                switch (Identifier)
                {
                    case InstrumentIdentifier.LC:
                        lstStorageName.Add("CalvetixLC.1");
                        break;
                    case InstrumentIdentifier.PDA:
                        lstStorageName.Add("CalvetixPDA.1");
                        break;
                    case InstrumentIdentifier.GC:
                        lstStorageName.Add("CalvetixGC.1");
                        break;
                    default:
                        break;
                }

                // ストレージ名が無ければ探索しない
                if (0 < lstStorageName.Count)
                {
                    // ストレージ名が存在しているかどうか探索
                    int fGetIndex = CompoundFile.IsExistStorage(hIstgGummInformation, lstStorageName);

                    // A non-negative index from CompoundFile.IsExistStorage means one of the
                    // listed names was found.
                    if (0 <= fGetIndex)
                    {
                        fIsInstrumentPresent = true;
                    }
                }

                CompoundFile.CloseStorage(hIstgGummInformation);
                hIstgGummInformation = null;
                if (hIstgGcmsInfo != null) { CompoundFile.CloseStorage(hIstgGcmsInfo); hIstgGcmsInfo = null; }
            }
            return fIsInstrumentPresent;
        }

        /// <summary>
        /// 指定の引数をシリアライズ
        /// </summary>
        /// <typeparam name="T">シリアライズするTypeof(T)</typeparam>
        /// <param name="obj">引数(型T)</param>
        /// <returns>簡易型 byte配列</returns>
        public static byte[] Serialize<T>(T obj)
        {
            // BinaryFormatter throws for types not marked serializable, so T and everything it
            // references must be serializable.
            var rs = 
                new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                rs.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// byte配列をシリアライズ比較
        /// </summary>
        /// <typeparam name="T">比較対象 型T</typeparam>
        /// <param name="lhs">比較元</param>
        /// <param name="rhs">比較対象</param>
        /// <returns>判定結果(バイナリレベルで同等ならならtrue)</returns>
        public static bool EqualWithSerialize<T>(T lhs, T rhs) where T : class
        {
            // Two nulls are equal and a single null is not. The same reference is equal without
            // serializing, and anything else is compared byte by byte on the serialized images.
            if (null == lhs && null == rhs) { return true; }
            if (null == lhs) { return false; }
            if (null == rhs) { return false; }
            if (object.ReferenceEquals(lhs, rhs)) { return true; }

            var bl = Serialize(lhs);
            var br = Serialize(rhs);

            return bl.SequenceEqual(br);
        }

        /// <summary>
        /// シリアライゼーションを使って安易にオブジェクトをコピー
        /// </summary>
        /// <typeparam name="T">コピー取得用の型 T</typeparam>
        /// <param name="target">コピー対象</param>
        /// <returns>コピー結果オブジェクト</returns>
        public static T DeepCopy<T>(T target)
        {
            // Serializes into memory and reads the result back, giving a copy that shares no
            // objects with target.
            T clone = default(T);
            BinaryFormatter binFormatter = new BinaryFormatter();

            MemoryStream memoryStream = new MemoryStream();
            try
            {
                binFormatter.Serialize(memoryStream, target);
                // Rewinds to the start, because deserialization reads from the current position,
                // which sits at the end after writing.
                memoryStream.Position = 0;
                clone = (T)binFormatter.Deserialize(memoryStream);
            }
            finally
            {
                memoryStream.Close();
            }

            return clone;
        }

        /// <summary>
        /// ピークリストで保持しているMZ_RANGEは原則ターゲットピーク毎に1行持ちとなっている。
        /// TICしか持たないもの(TIC以外を算出すると別行のTICデータとなる)や
        /// 校正グラフ作成用のMS計算ピークは1ピークで1行に複数の点数レコードを持つ。
        /// もしくは GC-TQだと一行のみでTICも持つ(TIC+ターゲット1つ)
        /// この関数は、1つのRAWレコードを持っているのか、TICのRAWデータを持っているかを判定する
        /// </summary>
        /// <param name="mass">ピークリストのMZ_RANGE.MZ_START_MASS</param>
        /// <returns>成否</returns>
        public static bool IsTIC(int mass)
        {
            // TYPE_TIC is 0, so only a start mass of 0 counts as TIC.
            return (mass == TYPE_TIC);
        }


        /// <summary>
        /// ピークリストで保持しているMZ_RANGEは原則ターゲットピーク毎に1行持ちとなっている。
        /// TICしか持たないもの(TIC以外を算出すると別行のTICデータとなる)や
        /// 校正グラフ作成用のMS計算ピークは1ピークで1行に複数の点数レコードを持つ。
        /// この関数は、1つのRAWレコードを持っているのか、MICのRAWデータを持っているかを判定する
        /// </summary>
        /// <param name="mass">ピークリストのMZ_RANGE.MZ_START_MASS</param>
        /// <returns>成否</returns>
        public static bool IsMIC(int mass)
        {
            // The uint cast maps the int codes -1..-14 onto TYPE_MIC..TYPE_MIC14; -15 becomes
            // 0xFFFFFFF1, below the band, and gives false.
            return ((uint)mass <= TYPE_MIC && (uint)mass >= TYPE_MIC14);
        }

        /// <summary>
        /// ピークリストで保持しているMZ_RANGEは原則ターゲットピーク毎に1行持ちとなっている。
        /// TICしか持たないもの(TIC以外を算出すると別行のTICデータとなる)や
        /// 校正グラフ作成用のMS計算ピークは1ピークで1行に複数の点数レコードを持つ。
        /// この関数は、1つのRAWレコードを持っているのか、BPCのRAWデータを持っているかを判定する
        /// </summary>
        /// <param name="mass">ピークリストのMZ_RANGE.MZ_START_MASS</param>
        /// <returns>成否</returns>
        public static bool IsBPC(int mass)
        {
            // The unchecked cast turns 0xFFFF0000 into -65536, the signed form stored in the peak
            // list.
            return (mass == unchecked((int)TYPE_BPC));
        }

        /// <summary>
        /// lWaveの波長の距離が近いlistのindexを返す
        /// </summary>
        /// <param name="lWave">フレームの中心波長</param>
        /// <param name="list">スペクトルの波長が格納されたリスト</param>
        /// <returns>対象のスペクトルが格納されたindex</returns>
        public static int FindTargetElement(int lWave, IReadOnlyList<int> list)
        {
            // Picks the entry nearest to lWave. OrderBy is stable, so ties go to the lower index:
            // {200, 210, 220} with 205 gives 0. The list must not be empty, since First throws on
            // an empty sequence.
            return list.Select((value, index) => new { value, index })
                       .OrderBy(pair => Math.Abs(pair.value - lWave))
                       .First().index;
        }

        /// <summary>
        /// 配列の比較
        /// </summary>
        /// <typeparam name="T">配列型</typeparam>
        /// <param name="src"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool ArrayCompare<T>(T[] src, T[] target)
            where T : System.IComparable
        {
            // True means the arrays differ, as with Compare: a length mismatch or the first
            // element whose CompareTo is nonzero.
            if (src.Length != target.Length) { return true; }

            for (var i = 0; i < src.Length; i++)
            {
                if (0 != src[i].CompareTo(target[i])) { return true; }
            }
            return false;
        }

        /// <summary>
        /// LabSolutionsGCMS判定
        /// </summary>
        /// <param name="massType"></param>
        /// <returns></returns>
        public static bool IsLabSolutionsGCMS(MassType massType)
        {
            // Compares by enum name through the string overload, which lists the same three types
            // ConvertToInstPrecisionMass and GetMethodFileExtensionForMassType treat as GC.
            return IsLabSolutionsGCMS(massType.ToString());
        }

        /// <summary>
        /// 取得ソフトウェアのバージョンがサポート対象かを判定する。
        /// </summary>
        /// <param name="loadDataVersion"></param>
        /// <returns>
        /// ・サポート対象 : S_OK
        /// ・サポート対象のバージョンより新しい : E_USER_OLD_ACQ_SOFT
        /// ・判定不可 : S_FALSE
        /// </returns>
        public static IoModuleResult IsSupportedAcquisitionSoftwareVersion(string loadDataVersion)
        {
            // Returns S_FALSE unless the text is "major.minor" with a numeric major of 4, 5 or 6.
            IoModuleResult result = IoModuleResult.S_FALSE;

            int iVersion = 0;
            string[] Ver = loadDataVersion.Split('.');
            if (Ver.Length != 2) { return IoModuleResult.S_FALSE; }

            int iMainVer = 0;
            int iSubVer = 0;
            if (!int.TryParse(Ver[0], out iMainVer)) { return IoModuleResult.S_FALSE; }

            // Only the leading digits of the minor part count, so "6.138a" reads as 138. The minor
            // is taken as a whole number, so "5.1" means 5001, not 5100.
            iSubVer = int.Parse(new string(Ver[1].TakeWhile(Char.IsDigit).ToArray()));
            if (iSubVer > 999) { return IoModuleResult.S_FALSE; }

            // "5.120" gives 5120, which is within 5138 and returns S_OK, while "5.140" gives 5140
            // and returns E_USER_OLD_ACQ_SOFT.
            iVersion = iMainVer * 1000 + iSubVer;
            switch (iMainVer)
            {
                case 5:
                    result = (LATEST_SUPPORTED_VERSION_LSSFL < iVersion) ? (IoModuleResult.E_USER_OLD_ACQ_SOFT) : (IoModuleResult.S_OK);
                    break;

                case 6:
                    result = (LATEST_SUPPORTED_VERSION_LSSDBCS < iVersion) ? (IoModuleResult.E_USER_OLD_ACQ_SOFT) : (IoModuleResult.S_OK);
                    break;

                case 4:
                    result = (LATEST_SUPPORTED_VERSION_GCMSSOLUTION < iVersion) ? (IoModuleResult.E_USER_OLD_ACQ_SOFT) : (IoModuleResult.S_OK);
                    break;

                default:
                    result = IoModuleResult.S_FALSE;
                    break;
            }

            return result;
        }

        /// <summary>
        /// m/z値がMCであるか
        /// </summary>
        /// <param name="startMass"></param>
        /// <param name="endMass"></param>
        /// <returns></returns>
        public static bool IsMC(long startMass, long endMass)
        {
            // An MC range needs a positive start and a non-negative end; an end of 0 still counts.
            return startMass > 0 && 0 <= endMass;

        }
        /// <summary>
        /// (2844)GRMLRテスト実施中に浮動小数点表現が想定と異なるケースが発生したので、下記をstashへ退避中
        /// CSVの出力時、「.」へ統一する必要があるので、データシンク側で変換するようにしました。元のメソッドも暫定対応として以下へ残置。
        /// </summary>
        /// <param name="strValue">小数点を想定した文言 ("," や "."など)</param>
        /// <returns>"."表記の文言</returns>
        public static string Tool_ReplaceDecimalPoint2Period(string strValue)
        {
            // IO側は常にMACHINE準拠に固定
            String decimalStr = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Every occurrence of the culture's separator becomes a period, so "1,5" under a comma
            // culture gives "1.5"; a period culture leaves the text untouched.
            if (!String.Equals(decimalStr, "."))
            {
                strValue = strValue.Replace(decimalStr, ".");
            }
            return strValue;
        }

        public static bool IsLabSolutionsGCMS(string instrumentType)
        {
            // Matches the enum names of the three GC mass types exactly and is case-sensitive.
            if (instrumentType == MassType.LabSolGCMSSQ.ToString() ||
                instrumentType == MassType.LabSolGCMSTQ.ToString() ||
                instrumentType == MassType.LabSolGCMSNTSQ.ToString())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// サンプル種別がコントロール系か
        /// </summary>
        internal static bool IsTypeControlKind(SampleTypeKind sampleType)
        {
            // Defers to SampleTypeKindExtensions.IsControlKind.
            return SampleTypeKindExtensions.IsControlKind(sampleType);
        }

        /// <summary>
        /// サンプル種別がマトリックススパイク系か
        /// </summary>
        internal static bool IsTypeMatrixSpikeKind(SampleTypeKind sampleType)
        {
            // Defers to SampleTypeKindExtensions.IsMatrixSpikeKind.
            return SampleTypeKindExtensions.IsMatrixSpikeKind(sampleType);
        }

        /// <summary>
        /// 分析モードがスキャン系イベントか
        /// </summary>
        /// <param name="analysisMode">分析モード</param>
        /// <returns>スキャン系ならtrue</returns>
        internal static bool IsScanEvent(AcqModes analysisMode)
        {
            // The eight scan-type acquisition modes return true; every other mode returns false.
            switch (analysisMode)
            {
                case AcqModes.Scan:
                case AcqModes.eScan:
                case AcqModes.MixScan:
                case AcqModes.Q3Scan:
                case AcqModes.Q1Scan:
                case AcqModes.ProductIonScan:
                case AcqModes.PrecursorIonScan:
                case AcqModes.NeutralLosScan:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// オフセット補正を行うかどうか
        /// </summary>
        /// <param name="quantParam">定量パラメータ</param>
        /// <returns>オフセット補正を行うならtrue</returns>
        public static bool IsOffsetCorrection(QuantitationParam quantParam)
        {
            // Correction needs both the switch set to QUANT_OFFSET_CORRECT_ON and an internal- or
            // external-standard method; any other method turns it off.
            bool useOffset = QUANT_OFFSET_CORRECT_ON == quantParam.UseOffsetCorrect;

            // 内部標準法・外部標準法以外ではオフセット補正しない
            if (useOffset && LSS_METHOD_INTERNAL_STD != quantParam.Method && LSS_METHOD_EXTERNAL_STD != quantParam.Method)
            {
                useOffset = false;
            }
            return useOffset;
        }

        /// <summary>
        /// インターフェース温度から脱溶媒温度を算出
        /// </summary>
        /// <param name="interfaceTemp">インターフェース温度</param>
        /// <returns>脱溶媒温度</returns>
        public static int CalcDesolvationTemp(double interfaceTemp)
        {
            // Below 47 the input is truncated and returned; from 383 up the result is fixed at
            // 650.
            if (interfaceTemp < 47.0)
            {
                return (int)interfaceTemp;
            }
            if (47.0 <= interfaceTemp && interfaceTemp < 383.0)
            {
                // The quadratic joins both ends: 47 gives about 47.15, which rounds to 47, and 383
                // gives about 649.67, which rounds to 650. In between, 300 gives -108 + 692.76 -
                // 58.73 = 526.03, which rounds to 526.
                return (int)Math.Round(-0.0012 * interfaceTemp * interfaceTemp + 2.3092 * interfaceTemp - 58.73);
            }
            return 650;
        }

        /// <summary>
        /// Stream version numbers for component tables, 0 and then 1; GRPTBL_STREAMVERSIONS repeats
        /// the same names and values.
        /// </summary>
        public enum CMPTBL_STREAMVERSIONS
        {
            CMPTBL_ORIGINAL = 0,  // オリジナル(1.1以降)
            CMPTBL_MAR2019  // 2019年3月以降
        };

        public enum GRPTBL_STREAMVERSIONS
        {
            CMPTBL_ORIGINAL = 0,  // オリジナル(1.1以降)
            CMPTBL_MAR2019  // 2019年3月以降
        }
    }
}
