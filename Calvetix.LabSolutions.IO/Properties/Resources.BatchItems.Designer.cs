namespace Calvetix.LabSolutions.IO.Properties {
    internal partial class Resources {

        internal static string IDS_GLB_BATCH_FCNV_OUTPUT_MODE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FCNV_OUTPUT_MODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FCNV_OUTPUT_MODE_AUTOINCR {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FCNV_OUTPUT_MODE_AUTOINCR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FCNV_OUTPUT_MODE_OVERWRITE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FCNV_OUTPUT_MODE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER_CURRENT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER_CURRENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER_DATA {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER_DATA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER_METHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER_METHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER_REPORT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER_REPORT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER_SPECIFIED {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_FOLDER_USESAME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_FOLDER_USESAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_GEN_OVERLAP_SAMPLE_INJECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_GEN_OVERLAP_SAMPLE_INJECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_GEN_OVERLAP_SAMPLE_LOADING {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_GEN_OVERLAP_SAMPLE_LOADING", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_GEN_SIDEBYSIDE_DATA_PROC {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_GEN_SIDEBYSIDE_DATA_PROC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_GROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_GROUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_INJ_VOL_SPECIFIED_IN_METHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_INJ_VOL_SPECIFIED_IN_METHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_INJECTIONVOLUME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_INJECTIONVOLUME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_IS_LEVEL1CONC {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_IS_LEVEL1CONC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_ISAMOUNT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_ISAMOUNT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_LEVEL {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_LEVEL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MAXROW {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MAXROW", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_METHODFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_METHODFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_FORM1 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_FORM1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_FORM2 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_FORM2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_FORM3 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_FORM3", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_OUT1 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_OUT1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_OUT2 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_OUT2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_OUT3 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_OUT3", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_PDFNAME1 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_PDFNAME1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_PDFNAME2 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_PDFNAME2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MR_REPORT_PDFNAME3 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MR_REPORT_PDFNAME3", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_MULTIINJECTION {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_MULTIINJECTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION_TITLE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION_TITLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION1 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION10 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION10", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION2 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION3 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION3", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION4 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION4", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION5 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION5", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION6 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION6", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION7 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION7", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION8 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION8", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_OPTION9 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_OPTION9", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_PAUSE_SUBMESSAGE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_PAUSE_SUBMESSAGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_POSTRUN_NEXT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_POSTRUN_NEXT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_POSTRUN_PROG {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_POSTRUN_PROG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_PRERUN_PROG {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_PRERUN_PROG", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_PRERUN_WAIT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_PRERUN_WAIT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_PROP_ALL_LINES {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_PROP_ALL_LINES", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_CSV {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_CSV", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_EXEC {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_EXEC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_HTML {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_HTML", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_INCFILENO {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_INCFILENO", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_MARGE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_MARGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_OUTPUT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_OUTPUT_MODE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_OUTPUT_MODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_QAQC_OVERWRITE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_QAQC_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_REPEATBATCHMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_REPEATBATCHMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_REPFMTFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_REPFMTFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_REPOUTPUT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_REPOUTPUT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_ROW_ADDED {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_ROW_ADDED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_ROW_DELETED {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_ROW_DELETED", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_RUNMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_RUNMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SAMPLEAMOUNT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SAMPLEAMOUNT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SAMPLEID {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SAMPLEID", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SAMPLENAME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SAMPLENAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SAMPLERFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SAMPLERFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SAMPLETYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SAMPLETYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_BATCH_TABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_BATCH_TABLE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_ASCII {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_ASCII", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_AUTODATA {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_AUTODATA", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_BRACKET {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_BRACKET", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_FCONV {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_FCONV", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_FOLDER {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_FOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_GENERAL {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_GENERAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_OPTION {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_OPTION", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_QAQC {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_QAQC", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_REPORT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_REPORT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_SHUTDOWN {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_SHUTDOWN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_STARTUP {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_STARTUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SECTION_SETTING_TYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SECTION_SETTING_TYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_DEGAS_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_DEGAS_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_ELSDVALVE_CLOSE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_ELSDVALVE_CLOSE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_INST_POWER_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_INST_POWER_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_METHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_METHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_METHODNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_METHODNAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_PUMP_HEAD_COOLING_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_PUMP_HEAD_COOLING_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_SIL_NEEDLE_Z_HOME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_SIL_NEEDLE_Z_HOME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SHUTDOWN_TIME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SHUTDOWN_TIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTROW {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTROW", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTROWMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTROWMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTROWMODE_NEXT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTROWMODE_NEXT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTROWMODE_SETTING {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTROWMODE_SETTING", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP_DATE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP_DATE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP_METHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP_METHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP_METHODNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP_METHODNAME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP_PERIOD {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP_PERIOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP_PROMPT_START {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP_PROMPT_START", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_STARTUP_TIME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_STARTUP_TIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUCCEEDMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUCCEEDMODE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMMARY_END {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMMARY_END", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMMARY_ENDSTART {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMMARY_ENDSTART", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMMARY_NONE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMMARY_NONE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMMARY_RUN {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMMARY_RUN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMMARY_START {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMMARY_START", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMMARY_STARTEND {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMMARY_STARTEND", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMREPFMTFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMREPFMTFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SUMREPOUTPUT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SUMREPOUTPUT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSCHK {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSCHK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMCHECK {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMCHECK", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMSUITABILITY {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMSUITABILITY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMSUITABILITY_END {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMSUITABILITY_END", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMSUITABILITY_ENDCLEAR {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMSUITABILITY_ENDCLEAR", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMSUITABILITY_NONE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMSUITABILITY_NONE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMSUITABILITY_RUN {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMSUITABILITY_RUN", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_SYSTEMSUITABILITY_START {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_SYSTEMSUITABILITY_START", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TRAY {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TRAY", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TUNINGFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TUNINGFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TYPE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TYPE_LINE1 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TYPE_LINE1", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TYPE_LINE1_2 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TYPE_LINE1_2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TYPE_LINE2 {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TYPE_LINE2", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_TYPE_USEMETHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_TYPE_USEMETHOD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_USERPROG_MODE_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_USERPROG_MODE_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_USERPROGRAM {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_USERPROGRAM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCH_VIAL {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCH_VIAL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_BATCHFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_BATCHFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_COMMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_COMMENT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_COMMENT_DATASET {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_COMMENT_DATASET", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_COMMENT_EXTENDACQ {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_COMMENT_EXTENDACQ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_COMMENT_REALTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_COMMENT_REALTIME", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_COMMENT_SNAPSHOT {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_COMMENT_SNAPSHOT", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_DATAFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_DATAFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_BATCHPROC_AUDIT_METHODFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_BATCHPROC_AUDIT_METHODFILE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_COMMON_ROW {
            get {
                return ResourceManager.GetString("IDS_GLB_COMMON_ROW", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_ABSALLOWANCE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_ABSALLOWANCE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_ABSORREL {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_ABSORREL", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_ABSTHRESHOLD {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_ABSTHRESHOLD", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_ALLSEGMENTS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_ALLSEGMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_AVERAGEPOINTS {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_AVERAGEPOINTS", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_AVERAGESPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_AVERAGESPECTRUM", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_AVERAGETIMERANGE {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_AVERAGETIMERANGE", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_BACKSPECTRUM {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_BACKSPECTRUM", resourceCulture);
            }
        }

        internal static string IDS_GLB_MASS_PROCMETHOD_BASEPEAKMZ {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_BASEPEAKMZ", resourceCulture);
            }
        }
        
        internal static string IDS_GLB_MASS_PROCMETHOD_CALCFROMPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_MASS_PROCMETHOD_CALCFROMPEAK", resourceCulture);
            }
        }
    }
}
