namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {
        
        internal static string IDS_GLB_MASS_PROCMETHOD_PROF_SMOOTH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_PROF_SMOOTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_PROF_SMOOTHMETHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_PROF_SMOOTHMETHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_PROF_SMOOTHPOINT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_PROF_SMOOTHPOINT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_PROFFORMSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_PROFFORMSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_PTFROMRT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_PTFROMRT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_PTFROMWIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_PTFROMWIDTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_RAWSPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_RAWSPECTRUM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REALMZ {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REALMZ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFION_EVENTNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFION_EVENTNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONBAND {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONBAND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONBASE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONBASE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONMASS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONMASS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONMASS_PPM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONMASS_PPM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONMASS_PPMTYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONMASS_PPMTYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONRATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REFIONSETRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REFIONSETRATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_RELALLOWANCE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_RELALLOWANCE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_RELATIVETHRESHOLD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_RELATIVETHRESHOLD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REMOVEUNIDENTPEAKS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REMOVEUNIDENTPEAKS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_RETTIME_SCAN {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_RETTIME_SCAN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_REVERSESEARCH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_REVERSESEARCH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_RI_ALLOWANCE_L {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_RI_ALLOWANCE_L", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_RI_ALLOWANCE_U {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_RI_ALLOWANCE_U", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SATURATION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SATURATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SEARCHDEPTH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SEARCHDEPTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SEGMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SEGMENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SM_SAVITZKYUNIT_POINT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SM_SAVITZKYUNIT_POINT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SM_SAVITZKYUNIT_TIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SM_SAVITZKYUNIT_TIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMBILATERAL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMBILATERAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMOOTHINTENSITY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMOOTHINTENSITY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMOOTHMEHTOD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMOOTHMEHTOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMOOTHTIMES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMOOTHTIMES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMOOTHWIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMOOTHWIDTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMSAVITZKY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMSAVITZKY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMSTANDARD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMSTANDARD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SMSTANDARD_WIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SMSTANDARD_WIDTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SORT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SORT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SORTPARAM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SORTPARAM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SPCFORMSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SPCFORMSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SPECPATTERN {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SPECPATTERN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SPECTREE_SECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SPECTREE_SECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SPECTRUM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_SPECTRUMMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_SPECTRUMMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_STEROID {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_STEROID", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_THRESHOLD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_THRESHOLD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_TOTALLINES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_TOTALLINES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP_HIT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP_HIT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP_NO_HIT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_UNREG_RI_COMP_NO_HIT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_USEREFION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_USEREFION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_USEREFIONUPPER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_USEREFIONUPPER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_USESPCPATTERN {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_USESPCPATTERN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_USETIC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_USETIC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_1ST_HALF_WIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_1ST_HALF_WIDTH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ABSOLUTEINT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ABSOLUTEINT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ACCURACYPERCENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ACCURACYPERCENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ACQ {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ACQ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ACQBY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ACQBY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ADDUCTCOUNT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ADDUCTCOUNT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ADDUCTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ADDUCTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ADDUCTUSE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ADDUCTUSE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ADUCTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ADUCTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ALKALOIDS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ALKALOIDS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ALKANE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ALKANE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ALLGROUPS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ALLGROUPS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ALLIDS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ALLIDS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ALLLINES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ALLLINES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AMINOACIDS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AMINOACIDS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AREA {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AREA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AREAPERCENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AREAPERCENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AREARATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AREARATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AROMATIC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AROMATIC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AUTO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AUTO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AUTOFACTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AUTOFACTOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AUTOIDENTIFICATION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AUTOIDENTIFICATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_BASEPEAK_INTENSITY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_BASEPEAK_INTENSITY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_BASESHIFT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_BASESHIFT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_BROMINATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_BROMINATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_BROMINATEDHYD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_BROMINATEDHYD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CALCCONCENTRATION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CALCCONCENTRATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CALCCONCENTRATIONGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CALCCONCENTRATIONGROUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CARBOHYDRATES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CARBOHYDRATES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CAS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CAS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CASMIXTURES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CASMIXTURES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CASNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CASNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CHARGE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CHARGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CHLORINATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CHLORINATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CHLORINATEDHYD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CHLORINATEDHYD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CHROMATOCOMM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CHROMATOCOMM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CHROMATOGRAM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CHROMATOGRAM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CLASS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CLASS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CLASS1 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CLASS1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CLASS2 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CLASS2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CLASS3 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CLASS3", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CLASS4 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CLASS4", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CLASS5 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CLASS5", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CMPDNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CMPDNAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COL_PAFORM_QUALI {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COL_PAFORM_QUALI", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COL_PAFORM_QUANT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COL_PAFORM_QUANT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COLL_ENG {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COLL_ENG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COLL_GAS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COLL_GAS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COLPERFORMTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COLPERFORMTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COMMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COMMENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COMPCOMMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COMPCOMMENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COMPNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COMPNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_COMPOSITION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_COMPOSITION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_CONC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_CONC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DATAFILENAME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DATAFILENAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DECIMALITEM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DECIMALITEM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DELETEPEAKDATA {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DELETEPEAKDATA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DELETERESULT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DELETERESULT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DELETESPCTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DELETESPCTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DERIVATIVES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DERIVATIVES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DETECTCOMTAMI {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DETECTCOMTAMI", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DETECTION_LIMIT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DETECTION_LIMIT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DETECTION_R {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DETECTION_R", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DETECTION_R2 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DETECTION_R2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DEVIATION_PERCENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DEVIATION_PERCENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DISPLAY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_DRUGS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_DRUGS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ENDTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ENDTIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_EPA {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_EPA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ERROR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FACTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FACTOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FATTYACIDS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FATTYACIDS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FLUORINATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FLUORINATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FLUORINATEDHYD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FLUORINATEDHYD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FORMULA {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FORMULA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FRAGTBLSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FRAGTBLSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_FTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_FTIME", resourceCulture);
            }
        }
    }
}
