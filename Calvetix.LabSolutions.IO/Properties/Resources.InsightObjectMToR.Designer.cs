namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {
        
        internal static string INSIGHTOBJECT_MinConcentrationFlagNoRefIonsMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationFlagNoRefIonsMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinConcentrationFlagNoResultsMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationFlagNoResultsMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minconcentrationhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minconcentrationhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minconcentrationwarning {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minconcentrationwarning", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinConcentrationWarningFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationWarningFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinConcentrationWarningFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationWarningFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinConcentrationWarningFlagNoPeakMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationWarningFlagNoPeakMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinConcentrationWarningFlagNoRefIonsMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationWarningFlagNoRefIonsMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinConcentrationWarningFlagNoResultsMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinConcentrationWarningFlagNoResultsMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minconcentrationwarninghelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minconcentrationwarninghelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minheight {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minheight", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinHeightFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinHeightFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinHeightFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinHeightFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minheighthelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minheighthelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinimumScore {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinimumScore", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ministdpeakarea {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ministdpeakarea", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinISTDPeakAreaFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinISTDPeakAreaFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinISTDPeakAreaFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinISTDPeakAreaFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ministdpeakareahelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ministdpeakareahelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinModelPeaks {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinModelPeaks", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minpeakarea {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minpeakarea", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinPeakAreaFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinPeakAreaFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinPeakAreaFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinPeakAreaFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minpeakareahelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minpeakareahelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minpeakarearatio {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minpeakarearatio", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinPeakAreaRatioFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinPeakAreaRatioFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinPeakAreaRatioFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinPeakAreaRatioFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minpeakarearatiohelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minpeakarearatiohelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minpir {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minpir", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinPIRFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinPIRFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinPIRFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinPIRFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minpirhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minpirhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minqvalue {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minqvalue", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinQValueFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinQValueFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinQValueFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinQValueFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minqvaluehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minqvaluehelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minscore {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minscore", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinScoreFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinScoreFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinScoreFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinScoreFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minscorehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minscorehelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minsi {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minsi", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinSIFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinSIFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_MinSIFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_MinSIFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_minsihelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_minsihelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ModelPeakSharpnessThreshold {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ModelPeakSharpnessThreshold", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_NotCalculableFlagMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_NotCalculableFlagMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_NotCalculableHighFlagMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_NotCalculableHighFlagMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_NotCalculableLowFlagMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_NotCalculableLowFlagMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_NotSet {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_NotSet", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_Off {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_Off", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_OmitMz {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_OmitMz", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_On {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_On", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_OtherComponentThreshold {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_OtherComponentThreshold", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_peakwidth50 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_peakwidth50", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_PeakWidth50FlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_PeakWidth50FlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_PeakWidth50FlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_PeakWidth50FlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_peakwidth50help {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_peakwidth50help", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_PeakWidthThreshold {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_PeakWidthThreshold", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_PenaltyToUseIfNoRIInLibrary {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_PenaltyToUseIfNoRIInLibrary", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_PercentDifferenceFlagName {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_PercentDifferenceFlagName", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_PerformProcWhenResultsManuallyAdded {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_PerformProcWhenResultsManuallyAdded", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_pir {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_pir", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_pirhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_pirhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_QualitativeSection {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_QualitativeSection", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_quantresult {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_quantresult", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_QuantResultDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_QuantResultDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_quantresulthelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_quantresulthelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_recovery {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_recovery", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_recoveryepa {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_recoveryepa", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_recoveryepahelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_recoveryepahelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RecoveryEPALevel1FlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RecoveryEPALevel1FlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RecoveryEPALevel1FlagFormattedMessage1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RecoveryEPALevel1FlagFormattedMessage1", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RecoveryEPALevel1FlagFormattedMessage2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RecoveryEPALevel1FlagFormattedMessage2", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RecoveryFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RecoveryFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RecoveryFlagFormattedMessage1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RecoveryFlagFormattedMessage1", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RecoveryFlagFormattedMessage2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RecoveryFlagFormattedMessage2", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_recoveryhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_recoveryhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabs {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabs", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabs1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabs1", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabs2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabs2", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabs3 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabs3", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabs4 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabs4", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabs5 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabs5", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsabshelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsabshelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrel {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrel", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrel1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrel1", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrel2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrel2", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrel3 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrel3", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrel4 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrel4", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrel5 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrel5", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_referenceionsrelhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_referenceionsrelhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RefIonsAbsFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RefIonsAbsFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RefIonsAbsFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RefIonsAbsFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RefIonsRelFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RefIonsRelFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RefIonsRelFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RefIonsRelFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_residuals {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_residuals", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ResidualsFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ResidualsFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ResidualsFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ResidualsFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ResidualsFlagFormattedMessage2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ResidualsFlagFormattedMessage2", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_residualshelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_residualshelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ResolutionLevel {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ResolutionLevel", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ResponseThreshold {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ResponseThreshold", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesAccept {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesAccept", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesAccepted {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesAccepted", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesComplete {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesComplete", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesNone {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesNone", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesPending {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesPending", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesReRun {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesReRun", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesRerunComplete {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesRerunComplete", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesReview {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesReview", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusesSent {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusesSent", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_ReviewStatusSection {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ReviewStatusSection", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rfdeviation {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rfdeviation", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RFDeviationDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RFDeviationDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RFDeviationFlagMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RFDeviationFlagMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rfdeviationhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rfdeviationhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rfpercentrsdcurve {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rfpercentrsdcurve", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RFPercentRSDCurveDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RFPercentRSDCurveDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RFPercentRSDCurveFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RFPercentRSDCurveFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rfpercentrsdcurvehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rfpercentrsdcurvehelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RIWindow {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RIWindow", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rpd {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rpd", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RPDFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RPDFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RPDFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RPDFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rpdhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rpdhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rrtabsolute {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rrtabsolute", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RRTAbsoluteFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RRTAbsoluteFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RRTAbsoluteFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RRTAbsoluteFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rrtabsolutehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rrtabsolutehelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rrtpercent {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rrtpercent", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RRTPercentFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RRTPercentFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RRTPercentFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RRTPercentFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rrtpercenthelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rrtpercenthelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rse {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rse", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RSEFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RSEFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RSEFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RSEFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rsehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rsehelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rsquared {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rsquared", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RSquaredFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RSquaredFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RSquaredFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RSquaredFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rsquaredhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rsquaredhelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rtabsistd {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rtabsistd", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RTAbsISTDFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTAbsISTDFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RTAbsISTDFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTAbsISTDFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rtabsistdshelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rtabsistdshelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rtabsstandards {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rtabsstandards", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RTAbsStandardsFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTAbsStandardsFlagDefaultMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RTAbsStandardsFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTAbsStandardsFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rtabsstandardshelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rtabsstandardshelp", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rttoleranceabs {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rttoleranceabs", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_RTToleranceAbsFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_RTToleranceAbsFlagFormattedMessage", resourceCulture);
            }
        }

        internal static string INSIGHTOBJECT_rttoleranceabshelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_rttoleranceabshelp", resourceCulture);
            }
        }
    }
}
