namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {
        
        internal static string IDS_GLB_MASS_PROCRESULT_GROUPNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_GROUPNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HALOGENATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HALOGENATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HEIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HEIGHTPERCENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HEIGHTPERCENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HEIGHTRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HEIGHTRATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_AH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_AH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_BP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_BP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_CUSTOM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_DAB {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_DAB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_EMG {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_EMG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_EMG50 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_EMG50", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_EP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_EP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_JP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_JP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_JP2 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_JP2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HETP_USP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HETP_USP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HITLISTFORRESULTS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HITLISTFORRESULTS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HITLISTFORSPCTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HITLISTFORSPCTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HITNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HITNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_HTHEOPLATE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_HTHEOPLATE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IDNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IDNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_INSTRUMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_INSTRUMENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_INTERVAL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_INTERVAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IODINATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IODINATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IODINATEDHYD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IODINATEDHYD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IONIZATION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IONIZATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IONIZATION_APCI {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IONIZATION_APCI", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IONIZATION_DUIS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IONIZATION_DUIS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IONIZATION_ESI {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IONIZATION_ESI", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_IONIZATION_OTHER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_IONIZATION_OTHER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_ITIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_ITIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_JUDGEMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_JUDGEMENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_KPRIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_KPRIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_LIBRARAYNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_LIBRARAYNAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_LOSS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_LOSS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE_AUTOMSMS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE_AUTOMSMS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE_MERGEDSPEC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE_MERGEDSPEC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MANUAL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MANUAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MANUALIDENTIFICATION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MANUALIDENTIFICATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MANUALIMOVEBL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MANUALIMOVEBL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MANUALIPEAKPICKING {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MANUALIPEAKPICKING", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MARK {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MARK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MASS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MASS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MASSNUMBER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MASSNUMBER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MAXID {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MAXID", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MCNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MCNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MCPEAKTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MCPEAKTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_METALS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_METALS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MODE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MOLFORM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MOLFORM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MOLWEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MOLWEIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MSSTAGE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MSSTAGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_MZ {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_MZ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NAME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NEUTRAL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NEUTRAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NITROGENATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NITROGENATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NOBACKGROUND {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NOBACKGROUND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NOISE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NOISE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NOOFGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NOOFGROUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NOOFMC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NOOFMC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NOTIDENTIFY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NOTIDENTIFY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTHEOPLATE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTHEOPLATE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_AH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_AH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_BP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_BP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_CUSTOM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_DAB {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_DAB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_EMG {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_EMG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_EMG50 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_EMG50", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_EP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_EP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_JP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_JP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_JP2 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_JP2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_NTP_USP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_NTP_USP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_OXYGENATED {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_OXYGENATED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_HALF_10PER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_HALF_10PER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_HALF_50PER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_HALF_50PER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_HALF_5PER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_HALF_5PER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_WIDTH_10PER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_WIDTH_10PER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_WIDTH_50PER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_WIDTH_50PER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_WIDTH_5PER {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_WIDTH_5PER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PEAK_WITH_USP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PEAK_WITH_USP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PESTICIDES {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PESTICIDES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PKNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PKNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PKTYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PKTYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_POLARITY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_POLARITY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_POLARITY_NEGATIVE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_POLARITY_NEGATIVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_POLARITY_POSITIVE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_POLARITY_POSITIVE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PPM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PPM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PPMTYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PPMTYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PRECURSOR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PRECURSOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PRECURSORMZ {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PRECURSORMZ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_PRODUCT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_PRODUCT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_QRESULT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_QRESULT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_QUALIFSECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_QUALIFSECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_QUANTISECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_QUANTISECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_QUANTITATION_LIMIT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_QUANTITATION_LIMIT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RECOVERY {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RECOVERY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_REFIONAREA {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_REFIONAREA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_REFIONHEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_REFIONHEIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_REGISTSPCTABLEPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_REGISTSPCTABLEPEAK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_REGISTSPCTABLESPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_REGISTSPCTABLESPECTRUM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RELATIVEINT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RELATIVEINT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_AH {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_AH", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_BP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_BP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_CUSTOM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_CUSTOM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_DAB {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_DAB", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_EMG {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_EMG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_EMG50 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_EMG50", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_EP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_EP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_JP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_JP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_JP2 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_JP2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RESOLUTION_USP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RESOLUTION_USP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RINDEX {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RINDEX", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RSS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RSS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_RTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_RTIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SAMPLEINFO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SAMPLEINFO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SBACKSPEC {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SBACKSPEC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SBACKSPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SBACKSPECTRUM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SBASEPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SBASEPEAK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SCANNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SCANNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SCANRANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SCANRANGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SEARCHCOMTAMINATION {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SEARCHCOMTAMINATION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SEARCHIDENTRESULTS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SEARCHIDENTRESULTS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SEARCHSPCPROCESSTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SEARCHSPCPROCESSTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SERIALNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SERIALNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SFACTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SFACTOR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SI {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SI", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SNRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SNRATIO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPC_EVENT {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPC_EVENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPCEND {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPCEND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPCNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPCNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPCNO2 {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPCNO2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPCSTART {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPCSTART", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPCTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPCTABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPCTOP {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPCTOP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPEAKNO {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPEAKNO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCRESULT_SPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCRESULT_SPECTRUM", resourceCulture);
            }
        }
    }
}
