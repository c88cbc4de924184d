namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {

        internal static string IDS_GLB_PROCMETHOD_FIGUREMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FIGUREMODE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCE_B_PKS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCE_B_PKS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCE_B_TLPKS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCE_B_TLPKS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCE_BV_TLPK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCE_BV_TLPK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCE_V_PKS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCE_V_PKS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCE_V_TLPKS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCE_V_TLPKS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCEBV {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCEBV", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_FORCETLNNB {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_FORCETLNNB", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUP_AFTER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUP_AFTER", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUP_BEFOR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUP_BEFOR", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUP_NONE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUP_NONE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUPMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUPMODE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUPNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUPNAME", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUPNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUPNO", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_GROUPTBLSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_GROUPTBLSECTION", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_HORIZBASEOFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_HORIZBASEOFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_HORIZBASEON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_HORIZBASEON", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_IDENTIFICATIONEVENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_IDENTIFICATIONEVENT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_IDENTIFIEDONLY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_IDENTIFIEDONLY", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_IDENTMETHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_IDENTMETHOD", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_IDENTSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_IDENTSECTION", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_INSERT_FIX {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_INSERT_FIX", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_INSERT_PK_E {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_INSERT_PK_E", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_INSERT_PK_S {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_INSERT_PK_S", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_INSERTPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_INSERTPEAK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_INTERNALSTANDARD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_INTERNALSTANDARD", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_IS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_IS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_ISNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ISNO", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_ISREF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ISREF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_JP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_JP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_JP2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_JP2", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_LEADINGPKOFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_LEADINGPKOFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_LEADINGPKON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_LEADINGPKON", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_LINEAR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_LINEAR", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_LOCKOFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_LOCKOFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_LOCKON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_LOCKON", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_LSLOPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_LSLOPE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MAKECURVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MAKECURVE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MAKECURVEGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MAKECURVEGROUP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MANUAL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MANUAL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MANUAL_2NDORDER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MANUAL_2NDORDER", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MANUALRF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MANUALRF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MANUALRF_EXP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MANUALRF_EXP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MAXGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MAXGROUP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MAXPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MAXPEAK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MAXSLICE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MAXSLICE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MCMANUALINTEGRATION_SECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MCMANUALINTEGRATION_SECTION", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MIC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MIC", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINAREAHIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINAREAHIGHT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINAREAMANITG {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINAREAMANITG", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINASPECT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINASPECT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINCOUNT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINCOUNT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINCOUNTMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINCOUNTMODE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINSI {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINSI", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MINUS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MINUS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MOLFORM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MOLFORM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MOLWEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MOLWEIGHT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MOVE_BL_FIX {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MOVE_BL_FIX", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MOVEBL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MOVEBL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MOVEBLVERT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MOVEBLVERT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MSTIMEPROGRAM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MSTIMEPROGRAM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MULTILINEAR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MULTILINEAR", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_MZTOLERANCEBAND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_MZTOLERANCEBAND", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEGPEAKINVOFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEGPEAKINVOFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEGPEAKINVON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEGPEAKINVON", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEGPEAKREJOFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEGPEAKREJOFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEGPEAKREJON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEGPEAKREJON", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_CALCBY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_CALCBY", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_INTEG {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_INTEG", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_INTEG_END {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_INTEG_END", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_INTEG_START {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_INTEG_START", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_MINAREA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_MINAREA", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_MINHEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_MINHEIGHT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_PKMAX {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_PKMAX", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALG_PKRELATIVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALG_PKRELATIVE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NEWALGORITHM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NEWALGORITHM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOCHANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOCHANGE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOISEESTIMATION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOISEESTIMATION", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOISEESTIMATION_END {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOISEESTIMATION_END", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOISEESTIMATION_INTEGOFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOISEESTIMATION_INTEGOFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOISEESTIMATION_START {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOISEESTIMATION_START", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOISETIMEWIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOISETIMEWIDTH", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_ASTM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_ASTM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_EP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_EP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_JP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_JP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_P2P {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_P2P", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_RMS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_RMS", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_USP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD_USP", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DATA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DATA", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DATA_BACKGROUND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DATA_BACKGROUND", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DATA_CURRENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DATA_CURRENT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DATA_SPECIFIED {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DATA_SPECIFIED", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DETECTLIMITCOEF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DETECTLIMITCOEF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DRIFTENDTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DRIFTENDTIME", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_DRIFTSTARTTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_DRIFTSTARTTIME", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_FILENAME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_FILENAME", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_FULLPATH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_FULLPATH", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_INCLUDEPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_INCLUDEPEAK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_INTERVAL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_INTERVAL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_NOISEBLOCK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_NOISEBLOCK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_NOISEENDTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_NOISEENDTIME", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_NOISESTARTTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_NOISESTARTTIME", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_QUANTLIMITCOEF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_QUANTLIMITCOEF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_RANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_RANGE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE_BLOCK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE_BLOCK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE_SPEC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE_SPEC", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE_WHOLE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE_WHOLE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_TIMEWIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_TIMEWIDTH", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOIZE_USE_HEIGHT_FROM_EXTRAPOLATED_BL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOIZE_USE_HEIGHT_FROM_EXTRAPOLATED_BL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NONE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NONE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NOTTROUGH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NOTTROUGH", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NRLEVEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NRLEVEL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NRLEVEL_SHOULDER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NRLEVEL_SHOULDER", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NUMOFCOMPOUND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NUMOFCOMPOUND", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_NUMTIMEPROG {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_NUMTIMEPROG", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_OFF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_OFFSETCORRECT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_OFFSETCORRECT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_OFFSETCORRECT_LEVEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_OFFSETCORRECT_LEVEL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_OFFSETCORRECT_LEVEL_INVALID {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_OFFSETCORRECT_LEVEL_INVALID", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_ON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ON", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_ONLYREF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ONLYREF", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_ORIGINMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_ORIGINMODE", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PACALGORITHM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PACALGORITHM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PAGENO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PAGENO", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PDA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PDA", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKBASE_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKBASE_HEIGHT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKDETECT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKDETECT", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKDETECT_FIX {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKDETECT_FIX", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKEND {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKEND", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKINTELLIGENCEALGORITHM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKINTELLIGENCEALGORITHM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKINTELLIGENCEALGORITHM_V2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKINTELLIGENCEALGORITHM_V2", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKPICK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKPICK", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKPICK2ALGVERSION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKPICK2ALGVERSION", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKPICKALGORITHM {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKPICKALGORITHM", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKSEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSEL", resourceCulture);
            }
        }

        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_ALL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_ALL", resourceCulture);
            }
        }
    }
}
