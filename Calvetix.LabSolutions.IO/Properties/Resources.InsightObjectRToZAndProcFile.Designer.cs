namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {
        
        internal static string INSIGHTOBJECT_RTToleranceFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTToleranceFlagDefaultMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_rttolerancerel {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rttolerancerel", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_RTToleranceRelFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTToleranceRelFlagFormattedMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_rttolerancerelhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rttolerancerelhelp", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_RTWeight {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTWeight", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_S2NFieldName {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_S2NFieldName", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleInformationSection {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleInformationSection", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeBlank {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeBlank", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeCC {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeCC", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeControl {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeControl", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeControlBlank {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeControlBlank", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeMatrixBlank {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeMatrixBlank", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeMatrixSpike {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeMatrixSpike", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeMatrixSpikeDup {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeMatrixSpikeDup", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeParam {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeParam", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeSpiked {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeSpiked", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeStandard {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeStandard", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeUnknown {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeUnknown", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SampleTypeUnspiked {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SampleTypeUnspiked", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_Saturation {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_Saturation", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SaturationDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SaturationDefaultMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_saturationhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_saturationhelp", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ScoringMode {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ScoringMode", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ScoringModeBothAverage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ScoringModeBothAverage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ScoringModeBothBest {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ScoringModeBothBest", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ScoringModeNormal {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ScoringModeNormal", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ScreeningFile {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ScreeningFile", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ScreeningParametersSection {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ScreeningParametersSection", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SelectedSamples {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SelectedSamples", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SensitivityLevel {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SensitivityLevel", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_ShapeRequirementsLevel {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ShapeRequirementsLevel", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SharpnessThreshold {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SharpnessThreshold", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_signaltonoise {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_signaltonoise", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SignalToNoiseFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SignalToNoiseFlagDefaultMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SignalToNoiseFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SignalToNoiseFlagFormattedMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_signaltonoisehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_signaltonoisehelp", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_SnFilter {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_SnFilter", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_StartMass {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_StartMass", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_StartRT {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_StartRT", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_tailingfactor {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_tailingfactor", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_TailingFactorFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_TailingFactorFlagDefaultMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_TailingFactorFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_TailingFactorFlagFormattedMessage", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_tailingfactorhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_tailingfactorhelp", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_TargetName {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_TargetName", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_UndefinedErrorFlag {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_UndefinedErrorFlag", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_UseCompoundTable {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_UseCompoundTable", resourceCulture);
            }
        }
        
        internal static string INSIGHTOBJECT_WidthIntensityThreshold {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_WidthIntensityThreshold", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_ADD_DATA {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_ADD_DATA", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_ALLDATA {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_ALLDATA", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_ALLPEAKS {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_ALLPEAKS", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_CLEAR {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_CLEAR", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_CLEAR_AND_ADD {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_CLEAR_AND_ADD", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_COMPOUND_PEAK_INFO {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_COMPOUND_PEAK_INFO", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_CREATED_BDS_CONTENTS {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_CREATED_BDS_CONTENTS", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_CREATED_CONTENTS {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_CREATED_CONTENTS", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_DATASET {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_DATASET", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_DELETE {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_DELETE", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_FILE_CREATED {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_FILE_CREATED", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_FILE_CREATED_BDS {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_FILE_CREATED_BDS", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_FILEOP {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_FILEOP", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_IDNO {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_IDNO", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_MANUAL_INTEGRATION {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_MANUAL_INTEGRATION", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_METHOD_LOADED {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_METHOD_LOADED", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_METHOD_LOADED_CONTENTS {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_METHOD_LOADED_CONTENTS", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_METHOD_LOADED_DBCS_CONTENTS {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_METHOD_LOADED_DBCS_CONTENTS", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_NEW_VERSION_SAVED {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_NEW_VERSION_SAVED", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_PEAK_INFO {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_PEAK_INFO", resourceCulture);
            }
        }
        
        internal static string PROCFILEOBJECT_REMOVE_DATA {
            get {
                return ResourceManager.GetString("PROCFILEOBJECT_REMOVE_DATA", resourceCulture);
            }
        }
    }
}
