/*
 * Defines private string constants in the partial InsightObject class that give the exact
 * lower-case names for scan, spectrum, precursor, subtraction, library-search and compound fields.
 * They are compile-time constants, so each use takes the literal value itself. Changing a spelling
 * here changes it everywhere the constant is referred to, and text spelled the old way no longer
 * equals the new value.
 */
using Calvetix.LabSolutions.IO.Insight.Utilities;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// These constants have no access modifier, so they are private to InsightObject. Because
        /// the class is partial, every part of it can still see them, not only this one.
        /// </summary>
        const string SegmentNoTag = "segment_no";
        const string EventNoTag = "event_no";
        const string StartCETag = "start_ce";
        const string EndCETag = "end_ce";
        const string SubModeTag = "sub_mode";
        /// <summary>
        /// List names pair with item names spelled without underscores, for example
        /// averaged_scan_list with averagedscanitem, precursor_mz_list with mzitem and
        /// saturate_list with saturateitem. Each item spelling has to stay exactly as written.
        /// </summary>
        const string AveragedScanListTag = "averaged_scan_list";
        const string AveragedScanItemTag = "averagedscanitem";
        const string RawSpcTag = "raw_spc";
        const string BackSpcTag = "back_spc";
        const string RawModeTag = "raw_mode";
        const string SpectrumTag = "spectrum";
        const string SpecTypeTag = "spec_type";
        const string MassStepTag = "mass_step";
        const string DDAGenerationTag = "dda_generation";
        const string PrecursorMzListTag = "precursor_mz_list";
        const string MzItemTag = "mzitem";
        const string ScanNoTag = "scan_no";
        const string RawStartTag = "raw_start";
        const string RawEndTag = "raw_end";
        const string BackScanTag = "back_scan";
        const string BackStartTag = "back_start";
        const string BackEndTag = "back_end";
        const string BPMassTag = "bp_mass";
        const string BPIntTag = "bp_int";
        const string ProfileMaxIntTag = "profile_max_int";
        const string TotalIntTag = "total_int";
        const string PeakOffsetTag = "peak_offset";
        const string IsCompensateTag = "is_compensate";
        const string PrecursorChargeStateTag = "precursor_charge_state";
        const string PrecursorScanNoTag = "precursor_scan_no";
        const string EventExecNoTag = "event_exec_no";
        const string EventModeTag = "event_mode";
        /// <summary>
        /// The value acqmode_mz has no underscore after acq, but its high counterpart
        /// acq_mode_mz_high does. The two spellings differ, and each must be kept as it is.
        /// </summary>
        const string AcqModeMzTag = "acqmode_mz";
        const string AnalysisModeTag = "analysis_mode";
        const string SubtractInfoTag = "subtract_info";
        const string MassSpecSubtractObjectInfoTag = "mass_spec_subtract_object_info";
        /// <summary>
        /// Several separate names concern retention time: retention_time, ret_time_list with
        /// rtitem, the top, start and end retention-time names, rt_index and ret_index. rt_index
        /// and ret_index are two different strings, not one name written two ways.
        /// </summary>
        const string RetentionTimeTag = "retention_time";
        const string IsProfileSaturatedTag = "is_profile_saturated";
        const string PolarityTag = "polarity";
        const string IfKindTag = "if_kind";
        const string IfDetailTag = "if_detail";
        const string CentroidListTag = "centroid_list";
        const string ProfileListTag = "profile_list";
        const string SaturateListTag = "saturate_list";
        const string SaturateItemTag = "saturateitem";
        const string CollisionEnergyTag = "collision_energy";
        const string MergedInfoListTag = "merged_info_list";
        const string BPMassHighTag = "bp_mass_high";
        const string AcqModeMzHighTag = "acq_mode_mz_high";
        const string QTransmissionWidthMzTag = "q_transmission_width_mz";
        const string IsCenterPrecursorMzTag = "is_center_precursor_mz";
        const string MassSpcListTag = "mass_spc_list";
        const string RetTimeListTag = "ret_time_list";
        const string RtItemTag = "rtitem";
        /// <summary>
        /// The value of LoopTimeItemTag is the short form ltitem, not a spelled-out loop time item
        /// name.
        /// </summary>
        const string LoopTimeListTag = "loop_time_list";
        const string LoopTimeItemTag = "ltitem";
        const string MassHitListTag = "mass_hit_list";
        const string CalcFlagTag = "calc_flag";
        const string MassSpecLibrarySubtractObjectInfoTag = "mass_spec_library_subtract_object_info";
        const string BackInfoTag = "back_info";
        const string ClassFlagTag = "class_flag";
        const string CasNoTag = "cas_no";
        const string MolwTag = "mol_w";
        const string BasePeakTag = "base_peak";
        const string RtIndexTag = "rt_index";
        const string LibTypeTag = "lib_type";
        const string CompFormTag = "comp_form";
        const string CompNameTag = "comp_name";
        const string TopScanTag = "top_scan";
        const string StartScanTag = "start_scan";
        const string EndScanTag = "end_scan";
        const string TopRetentionTimeTag = "top_retention_time";
        const string StartRetentionTimeTag = "start_retention_time";
        const string EndRetentionTimeTag = "end_retention_time";
        const string MassSpecMzObjectInfoTag = "mass_spec_mz_object_info";
        const string MassMergedSpecObjectInfoTag = "mass_merged_spec_object_info";
        const string HasSpectrumTag = "has_spectrum";
        const string BackModeTag = "back_mode";
        /// <summary>
        /// The constant is named SubavePointsTag, but its value splits the word as sub_ave_points.
        /// </summary>
        const string SubavePointsTag = "sub_ave_points";
        const string HitMaxTag = "hit_max";
        const string TargetHitNoTag = "target_hit_no";
        const string RetIndexTag = "ret_index";
        /// <summary>
        /// si_list_item is the only item name here that keeps underscores. The others, such as
        /// mzitem, rtitem, ltitem and averagedscanitem, are written as single words.
        /// </summary>
        const string SiListTag = "si_list";
        const string SiListItemTag = "si_list_item";
        const string EntryNoTag = "entry_no";
        const string LibNoTag = "lib_no";
        const string SiTag = "si";
        const string MassTag = "mass";
        const string Q1MassTag = "q1_mass";
        const string IntensityTag = "intensity";
        const string MassHighTag = "mass_high";
        const string LibSpectrumTag = "lib_spectrum";
        /// <summary>
        /// structure_filepath writes filepath as one word, while its neighbour structure_info uses
        /// an underscore.
        /// </summary>
        const string StructureFilePathTag = "structure_filepath";
        const string StructureInfoTag = "structure_info";

    }
}
