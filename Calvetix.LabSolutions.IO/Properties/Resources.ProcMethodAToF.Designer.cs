namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPIDPRECURSOR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPIDPRECURSOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SRAWSPEC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SRAWSPEC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_STARTTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_STARTTIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_STDRTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_STDRTIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_STEROIDS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_STEROIDS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SULPHUR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SULPHUR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SYNONYM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SYNONYM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_TAILING {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_TAILING", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_TAILING10 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_TAILING10", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_TF_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_TF_CUSTOM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_THEORYMW {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_THEORYMW", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_TOTALPOINTS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_TOTALPOINTS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_TRACTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_TRACTOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_UNIT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_UNIT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_URL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_URL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_1STDERIVATION {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_1STDERIVATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_2NDDERIVATION {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_2NDDERIVATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_BG {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_BG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_FILTYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_FILTYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_INT {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_INT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_LDECIMAL {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_LDECIMAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_LEND_WAVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_LEND_WAVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_LSTART_WAVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_LSTART_WAVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_NONE {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_NONE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_SDECIMAL {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_SDECIMAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_SEND_WAVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_SEND_WAVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_SMOOTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_SMOOTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_SMTG {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_SMTG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PDAPROCESS_SPCPRM_SSTART_WAVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PDAPROCESS_SPCPRM_SSTART_WAVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_2NDORDER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_2NDORDER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_3RDORDER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_3RDORDER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_ABSOLUTE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ABSOLUTE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_ADDCALCURVEDATA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ADDCALCURVEDATA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_ADDITIVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ADDITIVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_ADDSTANDARD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ADDSTANDARD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_ADDZEROPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ADDZEROPEAK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AIGCMSALG_MODEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AIGCMSALG_MODEL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AIGCMSALG_MODEL_UNSELECTED {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AIGCMSALG_MODEL_UNSELECTED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AIGCMSALGORITHM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AIGCMSALGORITHM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AIGCMSALGORITHM_V2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AIGCMSALGORITHM_V2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AILCALGORITHM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AILCALGORITHM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AREAHEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AREAHEIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AREANORMALIZATION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AREANORMALIZATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AUTO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AUTO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AUTOMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AUTOMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AVERAGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AVERAGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_AVERRF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_AVERRF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BAND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BAND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINE_CORRECT_METHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINE_CORRECT_METHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINE_CORRECT_METHOD_IPRECFINDER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINE_CORRECT_METHOD_IPRECFINDER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINE_CORRECT_METHOD_NONE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINE_CORRECT_METHOD_NONE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINE_FOLLOWING_DEGREE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINE_FOLLOWING_DEGREE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINE_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINE_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINEPROC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINEPROC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINEPROC_BASE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINEPROC_BASE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINEPROC_LENGTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINEPROC_LENGTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINEPROC_VBRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINEPROC_VBRATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BASELINEPROC_VERT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BASELINEPROC_VERT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_BSLOPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_BSLOPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCBY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCBY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCMETHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCMETHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCRELATIVE_RT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCRELATIVE_RT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCURVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCURVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCURVEGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCURVEGROUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCURVELOG_CHANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCURVELOG_CHANGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCURVELOG_DELETE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCURVELOG_DELETE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALCURVELOG_NEW {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALCURVELOG_NEW", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALIBZEROPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALIBZEROPEAK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CALLEVEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CALLEVEL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CASNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CASNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CHANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CHANGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CHANGECALCURVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CHANGECALCURVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CHANNEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CHANNEL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CLEARCALCURVEDATA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CLEARCALCURVEDATA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COEFFICIENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COEFFICIENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COLPARAMSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COLPARAMSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COLUMN {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COLUMN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COLUMNLEMGTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COLUMNLEMGTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COMMAND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COMMAND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COMMENT1 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COMMENT1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COMMENT2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COMMENT2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_COMPTBLSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_COMPTBLSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CONC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CONC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CORR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CORR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CORRECTAREA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CORRECTAREA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CORRECTREFRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CORRECTREFRATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CORRECTRT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CORRECTRT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CUSTOMPARAM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CUSTOMPARAM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CUSTOMPARAM_CONSTA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CUSTOMPARAM_CONSTA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CUSTOMPARAM_CONSTB {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CUSTOMPARAM_CONSTB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CUSTOMPARAM_CONSTC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CUSTOMPARAM_CONSTC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CUSTOMPARAM_FORMULA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CUSTOMPARAM_FORMULA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_CUSTOMPARAM_TITLE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_CUSTOMPARAM_TITLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DAB {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DAB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DABALL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DABALL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DATAVIEWGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DATAVIEWGROUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DEC_NUMBER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DEC_NUMBER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DEFAULT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DEFAULTBAND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DEFAULTBAND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_ALIGNSAMEPEAKNUM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_ALIGNSAMEPEAKNUM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_COMMONDET {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_COMMONDET", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_EACHDET {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_EACHDET", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_PEAKNUM_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_PEAKNUM_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_PEAKNUM_ON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_PEAKNUM_ON", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_SEARCHTHRESHOLD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_SEARCHTHRESHOLD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_SECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_SECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETB {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETMS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETMS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETPDA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_TIMEDETPDA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_UNITMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_UNITMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VIEWMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VIEWMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETB {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETMS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETMS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETPDA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELAYTIME_VOLUMEDETPDA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DELCALCURVEDATA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DELCALCURVEDATA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DEPTH_RATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DEPTH_RATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DETECTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DETECTOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DISPLAYACQ {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DISPLAYACQ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_DRIFT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_DRIFT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EMG {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EMG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EMG50 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EMG50", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_ENABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ENABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EPACLP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EPACLP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EVENT1 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EVENT1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EXPONENTIAL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EXPONENTIAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_EXTERNALSTANDARD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_EXTERNALSTANDARD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_F1 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_F1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_F2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_F2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_F3 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_F3", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_PROCMETHOD_F4 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_F4", resourceCulture);
            }
        }
    }
}
