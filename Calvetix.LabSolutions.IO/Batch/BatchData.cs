/*
 * Holds the in-memory form of a batch table and converts its records to and from fixed binary
 * layouts. Each record comes in two forms: an internal class with editable fields, and a matching
 * struct whose StructLayout and MarshalAs attributes fix its byte layout. Each class has a
 * constructor that copies in from its struct and a method that builds a struct back.
 * BytesToStructure reads exactly one struct's worth of bytes from a BinaryReader and marshals it
 * into a struct. Subclasses implement loading and saving, and SaveProc passes the object to
 * SaveBatchData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Calvetix.LabSolutions.IO.Generic;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// Abstract base that owns every list and setting object for one batch. The constructor fills
    /// it with a one-row default table. The abstract Load/Save pair is where a subclass reads or
    /// writes the actual bytes.
    /// </summary>
    public abstract class BatchData : LssStgObject
    {
        /// <summary>
        /// These sizes are used as SizeConst values inside MarshalAs attributes, so they must stay
        /// compile-time constants. Changing one shifts every later field offset in the structs that
        /// use it.
        /// </summary>
        protected const int LSS_MAX_PHYSICAL_PATH = 260;
        protected const int BATCH_MAX_OPTION = 10;
        protected const int LSS_MAX_LOGICAL_PATH = 384;
        protected const int BATCH_OPTION_STRING_LENGTH = 50;
        internal int _batchLineNumber;

        /// <summary>
        /// Implemented by a subclass. It returns the loaded object through the out parameter
        /// together with a result code.
        /// </summary>
        internal abstract IoModuleResult LoadBatchData(out BatchData batchData);
        /// <summary>
        /// Called by SaveProc with a local copy of this reference. Any object the implementation
        /// assigns to the ref parameter stays in that local and does not replace this instance.
        /// </summary>
        internal abstract IoModuleResult SaveBatchData(ref BatchData batchData);

        /// <summary>
        /// Editable form of one batch table row. Its fields mirror BatchTableLineStructure one for
        /// one, so adding or reordering a field means changing the struct, both conversions and the
        /// copy constructor together.
        /// </summary>
        internal class BatchTableLine
        {
            /// <summary>
            /// Equals the element count that BatchTableLineStructure marshals for option_index, so
            /// code indexing options can use it as the upper bound.
            /// </summary>
            internal const int OptionIndexNumber = BATCH_MAX_OPTION;
            internal Int16 row;			// 0 rows index
            internal Int16 methodfile_index;		// Method file name index
            internal Int16 tunefile_index;			// Not used
            internal Int16 repfmtfile_index;		// Report format file name index
            internal Int16 backfile_index;			// Not used
            internal Int16 prerunfile_index;		// Not used
            internal Int16 postrunfile_index;		// Not used
            internal Int16 sumrepfile_index;		// Summary report format file name index
            internal Int16 autosamplerfile_index;	// Auto sampler file name(we call this batch override)
            internal Int16 smplrfile_index;			// Not used
            internal Int16 autopurge_num;			// AUTO PURGE prameter for GCMS
            internal Int16 baselinenum;				// Not used
            internal Int16 action_num;				// The number of batch action for this line
            internal Int16 reserve1;				// Reserve area
            /// <summary>
            /// Null after the parameterless constructor. Its marshalled form holds exactly
            /// BATCH_MAX_OPTION (10) Int16 values.
            /// </summary>
            internal Int16[] option_index;			//[BATCH_MAX_OPTION];	// n th line's Option value index
            /// <summary>
            /// Null after the parameterless constructor. Its marshalled form holds exactly 100
            /// UInt32 values.
            /// </summary>
            internal UInt32[] excolumn_size;		//[100];	// Data size of extended column(binary data = text data) of each line
            internal UInt32 customparam_pos;		// Beginning position of Custom parameter data in the Custom parameter file of each line
            internal UInt32 customparam_size;		// Data size of Custom parameter of each line
            internal Int16 reserve2;				// Reserve area
            internal UInt32 data_comment_size;		// Data size of Datafile Comment of each line
            internal UInt32 system_check_size;		// Data size of System Check Point of each line
            /// <summary>
            /// Info is a struct, so assigning it copies its value fields, but the arrays inside it
            /// are still shared references.
            /// </summary>
            internal BatchLineInfoStructure Info;	// LC or GC extended area of each line
            internal byte[] reserve3;	//[14];				// Reserve area

            /// <summary>
            /// Leaves every array null and Info at its default, which is how Initialize creates the
            /// first row of a new batch.
            /// </summary>
            internal BatchTableLine()
            {
            }

            /// <summary>
            /// Copies each field from the unmarshalled struct. The array fields are assigned by
            /// reference, so this object and the source struct share the same arrays.
            /// </summary>
            internal BatchTableLine(BatchTableLineStructure structure)
            {
                row = structure.row;
                methodfile_index = structure.methodfile_index;
                tunefile_index = structure.tunefile_index;
                repfmtfile_index = structure.repfmtfile_index;
                backfile_index = structure.backfile_index;
                prerunfile_index = structure.prerunfile_index;
                postrunfile_index = structure.postrunfile_index;
                sumrepfile_index = structure.sumrepfile_index;
                autosamplerfile_index = structure.autosamplerfile_index;
                smplrfile_index = structure.smplrfile_index;
                autopurge_num = structure.autopurge_num;
                baselinenum = structure.baselinenum;
                action_num = structure.action_num;
                reserve1 = structure.reserve1;
                option_index = structure.option_index;
                excolumn_size = structure.excolumn_size;
                customparam_pos = structure.customparam_pos;
                customparam_size = structure.customparam_size;
                reserve2 = structure.reserve2;
                data_comment_size = structure.data_comment_size;
                system_check_size = structure.system_check_size;
                Info = structure.Info;
                reserve3 = structure.reserve3;
            }

            /// <summary>
            /// Builds the struct to be marshalled back out. Every array is passed by reference
            /// except reserve3, which is replaced with 14 fresh zero bytes, so whatever reserve3
            /// held on this object is not written.
            /// </summary>
            internal BatchTableLineStructure CreateBatchTableStructure()
            {
                return new BatchTableLineStructure
                {
                    row = this.row,
                    methodfile_index = this.methodfile_index,
                    tunefile_index = this.tunefile_index,
                    repfmtfile_index = this.repfmtfile_index,
                    backfile_index = this.backfile_index,
                    prerunfile_index = this.prerunfile_index,
                    postrunfile_index = this.postrunfile_index,
                    sumrepfile_index = this.sumrepfile_index,
                    autosamplerfile_index = this.autosamplerfile_index,
                    smplrfile_index = this.smplrfile_index,
                    autopurge_num = this.autopurge_num,
                    baselinenum = this.baselinenum,
                    action_num = this.action_num,
                    reserve1 = this.reserve1,
                    option_index = this.option_index,
                    excolumn_size = this.excolumn_size,
                    customparam_pos = this.customparam_pos,
                    customparam_size = this.customparam_size,
                    reserve2 = this.reserve2,
                    data_comment_size = this.data_comment_size,
                    system_check_size = this.system_check_size,
                    Info = this.Info,
                    reserve3 = new byte[14],
                };
            }
        }

        /// <summary>
        /// Pack = 8 lets each field sit at its natural alignment, up to 8 bytes. For example,
        /// reserve2 is an Int16 followed by the UInt32 data_comment_size, so two padding bytes
        /// follow it. BytesToStructure relies on Marshal.SizeOf including that padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct BatchTableLineStructure
        {
            internal Int16 row;
            internal Int16 methodfile_index;
            internal Int16 tunefile_index;
            internal Int16 repfmtfile_index;
            internal Int16 backfile_index;
            internal Int16 prerunfile_index;
            internal Int16 postrunfile_index;
            internal Int16 sumrepfile_index;
            internal Int16 autosamplerfile_index;
            internal Int16 smplrfile_index;
            internal Int16 autopurge_num;
            internal Int16 baselinenum;
            internal Int16 action_num;
            internal Int16 reserve1;
            /// <summary>
            /// ByValArray makes the array inline in the layout with exactly SizeConst elements,
            /// here 10 Int16 values or 20 bytes, rather than a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BATCH_MAX_OPTION)]
            internal Int16[] option_index;			//[BATCH_MAX_OPTION];
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            internal UInt32[] excolumn_size;		//[100];
            internal UInt32 customparam_pos;		// Beginning position of Custom parameter data in the Custom parameter file of each line
            internal UInt32 customparam_size;		// Data size of Custom parameter of each line
            internal Int16 reserve2;				// Reserve area
            internal UInt32 data_comment_size;		// Data size of Datafile Comment of each line
            internal UInt32 system_check_size;		// Data size of System Check Point of each line
            internal BatchLineInfoStructure Info;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            internal byte[] reserve3;
        }

        // Batch File Header
        internal class BatchSetting
        {
            /// <summary>
            /// Initialize sets this to 1 so that a new batch agrees with the single default row it
            /// places in BatchTableLineList.
            /// </summary>
            internal int max_rows;
            internal Int16 max_tablefiles;
            internal Int16 max_tableoptions;
            internal Int16 max_tableexcolumn;
            internal Int16 structure_version;
            internal int len_datafiles;
            internal int len_excolumtitle;
            internal int len_customparam;
            internal Int16 start_row_mode;
            internal Int16 succeed_mode;
            internal int start_row;
            internal Int16 end_row_mode;
            internal int end_row;
            internal Int16 repeat_batch_run;
            internal Int16 batch_mode; //Single,Parallel
            internal Int16 ascii_conv_mode;
            internal int ascii_conv_items;
            internal int lTempStartRow;
            /// <summary>
            /// Marshalled as 4 inline bytes. The path-like byte fields below take
            /// LSS_MAX_PHYSICAL_PATH (260) bytes each.
            /// </summary>
            internal byte[] ascii_conv_delimit;
            internal byte[] ascii_conv_file;
            internal Int16 auto_filename;
            internal Int16 aia_conv_mode;
            internal byte[] aia_conv_file;
            internal Int16 conv_mode;
            internal Int16 reserve3;
            internal int qaqc_mode;
            internal byte[] qaqc_file;
            internal byte[] def_data_folder; // Default Data folder name
            internal byte[] def_method_folder; // Default method folder name
            internal byte[] def_report_folder; // Default report folder name
            internal int def_folder_mode; // Default folder mode//
            internal byte[] OptionTitle;
            internal byte[] use_ExColumnTitle;
            internal byte[] auto_filename_items;
            internal byte[] auto_filename_prefix;
            internal Int16 auto_increment_filename;
            internal byte[] reserve4; //[34];

            /// <summary>
            /// Leaves every byte array null, so a default BatchSetting has no buffers until they
            /// are assigned.
            /// </summary>
            internal BatchSetting()
            {
            }

            /// <summary>
            /// Copies every field from the unmarshalled header struct, sharing its array
            /// references.
            /// </summary>
            internal BatchSetting(BatchStructure structure)
            {
                max_rows = structure.max_rows;
                max_tablefiles = structure.max_tablefiles;
                max_tableoptions = structure.max_tableoptions;
                max_tableexcolumn = structure.max_tableexcolumn;
                structure_version = structure.structure_version;
                len_datafiles = structure.len_datafiles;
                len_excolumtitle = structure.len_excolumtitle;
                len_customparam = structure.len_customparam;
                start_row_mode = structure.start_row_mode;
                succeed_mode = structure.succeed_mode;
                start_row = structure.start_row;
                end_row_mode = structure.end_row_mode;
                end_row = structure.end_row;
                repeat_batch_run = structure.repeat_batch_run;
                batch_mode = structure.batch_mode;
                ascii_conv_mode = structure.ascii_conv_mode;
                ascii_conv_items = structure.ascii_conv_items;
                lTempStartRow = structure.lTempStartRow;
                ascii_conv_delimit = structure.ascii_conv_delimit;
                ascii_conv_file = structure.ascii_conv_file;
                auto_filename = structure.auto_filename;
                aia_conv_mode = structure.aia_conv_mode;
                aia_conv_file = structure.aia_conv_file;
                conv_mode = structure.conv_mode;
                reserve3 = structure.reserve3;
                qaqc_mode = structure.qaqc_mode;
                qaqc_file = structure.qaqc_file;
                def_data_folder = structure.def_data_folder;
                def_method_folder = structure.def_method_folder;
                def_report_folder = structure.def_report_folder;
                def_folder_mode = structure.def_folder_mode;
                OptionTitle = structure.OptionTitle;
                use_ExColumnTitle = structure.use_ExColumnTitle;
                auto_filename_items = structure.auto_filename_items;
                auto_filename_prefix = structure.auto_filename_prefix;
                auto_increment_filename = structure.auto_increment_filename;
                reserve4 = structure.reserve4;
            }

            /// <summary>
            /// Unlike the row and line-info conversions, this passes every array through unchanged,
            /// including reserve4, so the reserve bytes read in are written back out as they were.
            /// </summary>
            internal BatchStructure CreateBatchStructure()
            {
                return new BatchStructure
                {
                    max_rows = this.max_rows,
                    max_tablefiles = this.max_tablefiles,
                    max_tableoptions = this.max_tableoptions,
                    max_tableexcolumn = this.max_tableexcolumn,
                    structure_version = this.structure_version,
                    len_datafiles = this.len_datafiles,
                    len_excolumtitle = this.len_excolumtitle,
                    len_customparam = this.len_customparam,
                    start_row_mode = this.start_row_mode,
                    succeed_mode = this.succeed_mode,
                    start_row = this.start_row,
                    end_row_mode = this.end_row_mode,
                    end_row = this.end_row,
                    repeat_batch_run = this.repeat_batch_run,
                    batch_mode = this.batch_mode,
                    ascii_conv_mode = this.ascii_conv_mode,
                    ascii_conv_items = this.ascii_conv_items,
                    lTempStartRow = this.lTempStartRow,
                    ascii_conv_delimit = this.ascii_conv_delimit,
                    ascii_conv_file = this.ascii_conv_file,
                    auto_filename = this.auto_filename,
                    aia_conv_mode = this.aia_conv_mode,
                    aia_conv_file = this.aia_conv_file,
                    conv_mode = this.conv_mode,
                    reserve3 = this.reserve3,
                    qaqc_mode = this.qaqc_mode,
                    qaqc_file = this.qaqc_file,
                    def_data_folder = this.def_data_folder,
                    def_method_folder = this.def_method_folder,
                    def_report_folder = this.def_report_folder,
                    def_folder_mode = this.def_folder_mode,
                    OptionTitle = this.OptionTitle,
                    use_ExColumnTitle = this.use_ExColumnTitle,
                    auto_filename_items = this.auto_filename_items,
                    auto_filename_prefix = this.auto_filename_prefix,
                    auto_increment_filename = this.auto_increment_filename,
                    reserve4 = this.reserve4,
                };
            }
        }

        /// <summary>
        /// With Pack = 8 the Int16 end_row_mode sits at offset 32 and the int end_row is padded to
        /// offset 36. Similarly, ascii_conv_items starts at offset 48 after three Int16 fields end
        /// at 46. Counting all fields and padding gives a 3048-byte record, which is how many bytes
        /// BytesToStructure reads for it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct BatchStructure
        {
            internal int max_rows;
            internal Int16 max_tablefiles;
            internal Int16 max_tableoptions;
            internal Int16 max_tableexcolumn;
            internal Int16 structure_version;
            internal int len_datafiles;
            internal int len_excolumtitle;
            internal int len_customparam;
            internal Int16 start_row_mode;
            internal Int16 succeed_mode;
            internal int start_row;
            internal Int16 end_row_mode;
            internal int end_row;
            internal Int16 repeat_batch_run;
            internal Int16 batch_mode;  //Single,Parallel
            internal Int16 ascii_conv_mode;
            internal int ascii_conv_items;
            internal int lTempStartRow;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal byte[] ascii_conv_delimit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_PHYSICAL_PATH)]
            internal byte[] ascii_conv_file;
            internal Int16 auto_filename;
            internal Int16 aia_conv_mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_PHYSICAL_PATH)]
            internal byte[] aia_conv_file;
            internal Int16 conv_mode;
            internal Int16 reserve3;
            internal int qaqc_mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_PHYSICAL_PATH)]
            internal byte[] qaqc_file;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_PHYSICAL_PATH)]
            internal byte[] def_data_folder;    // Default Data folder name
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_PHYSICAL_PATH)]
            internal byte[] def_method_folder;  // Default method folder name
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_PHYSICAL_PATH)]
            internal byte[] def_report_folder;  // Default report folder name
            internal int def_folder_mode;   // Default folder mode//
            /// <summary>
            /// 1010 inline bytes, the largest single block in the header. Its size moves every
            /// field after it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1010)]
            internal byte[] OptionTitle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            internal byte[] use_ExColumnTitle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            internal byte[] auto_filename_items;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal byte[] auto_filename_prefix;
            internal Int16 auto_increment_filename;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
            internal byte[] reserve4;
        }

        /// <summary>
        /// Editable form of the per-line extended area. Its only constructor is private and takes a
        /// struct, so instances can be created only from code inside this class.
        /// </summary>
        internal class BatchLineInfo
        {
            internal Int16 run_mode;
            internal Int16 wait_period;
            internal Int16[] reserve1;
            internal byte[] tray_name;
            internal byte[] vial_num;
            internal byte[] smpl_nam;
            internal byte[] smpl_id;
            internal byte[] smpl_type;
            internal int smpl_type_mask;
            internal Int16 smpl_type_id;
            internal Int16 calibrate_mode;
            internal Int16 proc_mode;
            internal Int16 report;
            internal Int16 sumreport;
            internal Int16 level;
            internal Int16 multi_inj_num;
            internal Int16 is_amount_mode;
            internal Int16[] reserve2;
            internal float[] is_amount;
            internal float smpl_amount;
            internal float dil_factor;
            internal float inj_vol;
            internal float reserve3;
            /// <summary>
            /// The MarshalAs attribute on the struct fixes this at 32 bytes regardless of the array
            /// length held here.
            /// </summary>
            internal byte[] barcode; // should be 32                
            internal Int16 prerun_mode;
            internal Int16 postrun_mode;
            internal Int16 tune_on;
            internal Int16 bg_mode;
            internal Int16 do_auto_purge;
            internal Int16 do_base_line;
            internal Int16 system_suitability;
            internal Int16 nSpcTblDetector;
            internal byte[] reserve4;

            /// <summary>
            /// Copies each field from the unmarshalled struct. Arrays such as tray_name and
            /// is_amount are shared by reference with that struct.
            /// </summary>
            private BatchLineInfo(BatchLineInfoStructure structure)
            {
                run_mode = structure.run_mode;
                wait_period = structure.wait_period;
                reserve1 = structure.reserve1;
                tray_name = structure.tray_name;
                vial_num = structure.vial_num;
                smpl_nam = structure.smpl_nam;
                smpl_id = structure.smpl_id;
                smpl_type = structure.smpl_type;
                smpl_type_mask = structure.smpl_type_mask;
                smpl_type_id = structure.smpl_type_id;
                calibrate_mode = structure.calibrate_mode;
                proc_mode = structure.proc_mode;
                report = structure.report;
                sumreport = structure.sumreport;
                level = structure.level;
                multi_inj_num = structure.multi_inj_num;
                is_amount_mode = structure.is_amount_mode;
                reserve2 = structure.reserve2;
                is_amount = structure.is_amount;
                smpl_amount = structure.smpl_amount;
                dil_factor = structure.dil_factor;
                inj_vol = structure.inj_vol;
                reserve3 = structure.reserve3;
                barcode = structure.barcode;
                prerun_mode = structure.prerun_mode;
                postrun_mode = structure.postrun_mode;
                tune_on = structure.tune_on;
                bg_mode = structure.bg_mode;
                do_auto_purge = structure.do_auto_purge;
                do_base_line = structure.do_base_line;
                system_suitability = structure.system_suitability;
                nSpcTblDetector = structure.nSpcTblDetector;
                reserve4 = structure.reserve4;
            }

            /// <summary>
            /// Builds the struct for marshalling. reserve1 and reserve2 become fresh two-element
            /// Int16 arrays and reserve4 becomes 26 zero bytes, while reserve3, a float, is copied
            /// as is. All other arrays are passed by reference.
            /// </summary>
            internal BatchLineInfoStructure createStructure()
            {
                return new BatchLineInfoStructure
                {
                    run_mode = this.run_mode,
                    wait_period = this.wait_period,
                    reserve1 = new Int16[2],
                    tray_name = this.tray_name,
                    vial_num = this.vial_num,
                    smpl_nam = this.smpl_nam,
                    smpl_id = this.smpl_id,
                    smpl_type = this.smpl_type,
                    smpl_type_mask = this.smpl_type_mask,
                    smpl_type_id = this.smpl_type_id,
                    calibrate_mode = this.calibrate_mode,
                    proc_mode = this.proc_mode,
                    report = this.report,
                    sumreport = this.sumreport,
                    level = this.level,
                    multi_inj_num = this.multi_inj_num,
                    is_amount_mode = this.is_amount_mode,
                    reserve2 = new Int16[2],
                    is_amount = this.is_amount,
                    smpl_amount = this.smpl_amount,
                    dil_factor = this.dil_factor,
                    inj_vol = this.inj_vol,
                    reserve3 = this.reserve3,
                    barcode = this.barcode,
                    prerun_mode = this.prerun_mode,
                    postrun_mode = this.postrun_mode,
                    tune_on = this.tune_on,
                    bg_mode = this.bg_mode,
                    do_auto_purge = this.do_auto_purge,
                    do_base_line = this.do_base_line,
                    system_suitability = this.system_suitability,
                    nSpcTblDetector = this.nSpcTblDetector,
                    reserve4 = new byte[26],
                };
            }
        }

        /// <summary>
        /// Laid out with Pack = 8. The byte arrays before smpl_type_mask total 208 bytes, so that
        /// int lands at an aligned offset with no padding. The fields add up to 450 bytes, which is
        /// padded to 452 because the widest field alignment is 4. It is embedded inline as Info in
        /// every table row.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct BatchLineInfoStructure
        {
            internal Int16 run_mode;
            internal Int16 wait_period;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            internal Int16[] reserve1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] tray_name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            internal byte[] vial_num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] smpl_nam;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            internal byte[] smpl_id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] smpl_type;
            internal int smpl_type_mask;
            internal Int16 smpl_type_id;
            internal Int16 calibrate_mode;
            internal Int16 proc_mode;
            internal Int16 report;
            internal Int16 sumreport;
            internal Int16 level;
            internal Int16 multi_inj_num;
            internal Int16 is_amount_mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            internal Int16[] reserve2;
            /// <summary>
            /// 32 inline floats, or 128 bytes, the largest block in the line-info record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal float[] is_amount;
            internal float smpl_amount;
            internal float dil_factor;
            internal float inj_vol;
            internal float reserve3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal byte[] barcode; // should be 32   
            internal Int16 prerun_mode;
            internal Int16 postrun_mode;
            internal Int16 tune_on;
            internal Int16 bg_mode;
            internal Int16 do_auto_purge;
            internal Int16 do_base_line;
            internal Int16 system_suitability;
            internal Int16 nSpcTblDetector;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
            internal byte[] reserve4;
        }

        /// <summary>
        /// Editable form of the start-up settings. The date and time value is kept as two separate
        /// 32-bit halves, and the conversions copy them without combining them.
        /// </summary>
        internal class BatchExStartUp
        {
            internal Int16 do_startup;
            internal Int32 dwLowStartupDateTime;
            internal Int32 dwHighStartupDateTime;
            internal Int16 use_method;
            internal Int16 prompt_start;
            internal byte[] startup_method;
            internal Int16 period;
            internal Int16 ms_settings;
            internal Int16 calledBatch;
            internal Int16[] reserve;

            internal BatchExStartUp()
            {
            }

            /// <summary>
            /// Copies every field from the struct, sharing the startup_method and reserve arrays by
            /// reference.
            /// </summary>
            internal BatchExStartUp(BatchExStartUpStructure structure)
            {
                do_startup = structure.do_startup;
                dwLowStartupDateTime = structure.dwLowStartupDateTime;
                dwHighStartupDateTime = structure.dwHighStartupDateTime;
                use_method = structure.use_method;
                prompt_start = structure.prompt_start;
                startup_method = structure.startup_method;
                period = structure.period;
                ms_settings = structure.ms_settings;
                calledBatch = structure.calledBatch;
                reserve = structure.reserve;
            }

            /// <summary>
            /// Builds the struct with every field copied, including the reserve array, so reserved
            /// values round-trip unchanged.
            /// </summary>
            internal BatchExStartUpStructure CreateBatchExStartUpStructure()
            {
                return new BatchExStartUpStructure
                {
                    do_startup = this.do_startup,
                    dwLowStartupDateTime = this.dwLowStartupDateTime,
                    dwHighStartupDateTime = this.dwHighStartupDateTime,
                    use_method = this.use_method,
                    prompt_start = this.prompt_start,
                    startup_method = this.startup_method,
                    period = this.period,
                    ms_settings = this.ms_settings,
                    calledBatch = this.calledBatch,
                    reserve = this.reserve,
                };
            }
        }

        /// <summary>
        /// Pack = 1 removes all padding, so dwLowStartupDateTime sits at offset 2 directly after
        /// the Int16 do_startup. The record totals 416 bytes: 2+4+4+2+2+384+2+2+2+12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct BatchExStartUpStructure
        {
            internal Int16 do_startup;
            internal Int32 dwLowStartupDateTime;
            internal Int32 dwHighStartupDateTime;
            internal Int16 use_method;
            internal Int16 prompt_start;
            /// <summary>
            /// 384 inline bytes, the same value as LSS_MAX_LOGICAL_PATH but written as a literal,
            /// so changing the constant does not change this field.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 384)]
            internal byte[] startup_method;
            internal Int16 period;
            internal Int16 ms_settings;
            internal Int16 calledBatch;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            internal Int16[] reserve;
        }

        /// <summary>
        /// Editable form of the shutdown settings, mirrored field for field by
        /// BatchExShutDownStructure.
        /// </summary>
        internal class BatchExShutDown
        {
            internal Int16 do_shutdown;
            internal UInt32 dwLowStartupDateTime;
            internal UInt32 dwHighStartupDateTime;
            internal Int16 use_method;
            internal Int16 period;
            internal Int16 reserve0;
            internal byte[] shutdown_method;
            internal Int16 prog_exit;
            internal Int16 pc_off;
            internal Int16 cooler_off;
            internal Int16 degas_off;
            internal Int16 ms_settings;
            internal Int16 elsd_valve;
            internal Int16 ms_settings2;
            internal Int16[] reserve;

            internal BatchExShutDown()
            {
            }

            /// <summary>
            /// Copies every field, sharing shutdown_method and reserve by reference with the
            /// struct.
            /// </summary>
            internal BatchExShutDown(BatchExShutDownStructure structure)
            {
                do_shutdown = structure.do_shutdown;
                dwLowStartupDateTime = structure.dwLowStartupDateTime;
                dwHighStartupDateTime = structure.dwHighStartupDateTime;
                use_method = structure.use_method;
                period = structure.period;
                reserve0 = structure.reserve0;
                shutdown_method = structure.shutdown_method;
                prog_exit = structure.prog_exit;
                pc_off = structure.pc_off;
                cooler_off = structure.cooler_off;
                degas_off = structure.degas_off;
                ms_settings = structure.ms_settings;
                elsd_valve = structure.elsd_valve;
                ms_settings2 = structure.ms_settings2;
                reserve = structure.reserve;
            }

            /// <summary>
            /// Passes every field back unchanged, including reserve0 and the reserve array.
            /// </summary>
            internal BatchExShutDownStructure CreateBatchExShutDownStructure()
            {
                return new BatchExShutDownStructure
                {
                    do_shutdown = this.do_shutdown,
                    dwLowStartupDateTime = this.dwLowStartupDateTime,
                    dwHighStartupDateTime = this.dwHighStartupDateTime,
                    use_method = this.use_method,
                    period = this.period,
                    reserve0 = this.reserve0,
                    shutdown_method = this.shutdown_method,
                    prog_exit = this.prog_exit,
                    pc_off = this.pc_off,
                    cooler_off = this.cooler_off,
                    degas_off = this.degas_off,
                    ms_settings = this.ms_settings,
                    elsd_valve = this.elsd_valve,
                    ms_settings2 = this.ms_settings2,
                    reserve = this.reserve,
                };
            }
        }

        /// <summary>
        /// Packed with no padding: 16 bytes of header fields, the 384-byte method buffer, seven
        /// Int16 flags (14 bytes) and five reserved Int16 values (10 bytes), for 424 bytes in
        /// total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct BatchExShutDownStructure
        {
            internal Int16 do_shutdown;
            internal UInt32 dwLowStartupDateTime;
            internal UInt32 dwHighStartupDateTime;
            internal Int16 use_method;
            internal Int16 period;
            internal Int16 reserve0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 384)]
            internal byte[] shutdown_method;
            internal Int16 prog_exit;
            internal Int16 pc_off;
            internal Int16 cooler_off;
            internal Int16 degas_off;
            internal Int16 ms_settings;
            internal Int16 elsd_valve;
            internal Int16 ms_settings2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            internal Int16[] reserve;
        }

        /// <summary>
        /// One batch action record. The target, judge, action and parameter fields are public,
        /// while reserve and both constructors are internal.
        /// </summary>
        [Serializable]
        public class BatchAction
        {
            public Int16 target;
            public Int16 judge;
            public Int16 action;
            internal Int16 reserve;
            public byte[] parameter;

            internal BatchAction()
            {
            }

            /// <summary>
            /// Copies from the unmarshalled struct, sharing the parameter array by reference.
            /// </summary>
            internal BatchAction(BatchActionStructure structure)
            {
                target = structure.target;
                judge = structure.judge;
                action = structure.action;
                reserve = structure.reserve;
                parameter = structure.parameter;
            }

            /// <summary>
            /// Returns a struct that carries the same parameter array and the current reserve
            /// value.
            /// </summary>
            internal BatchActionStructure CreateBatchActionStructure()

            {
                return new BatchActionStructure
                {
                    target = this.target,
                    judge = this.judge,
                    action = this.action,
                    reserve = this.reserve,
                    parameter = this.parameter
                };
            }
        }

        /// <summary>
        /// Four Int16 fields (8 bytes) followed by a 256-byte inline parameter, for 264 bytes. No
        /// padding is needed at Pack = 8 because the largest field is 2 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct BatchActionStructure
        {
            internal Int16 target;
            internal Int16 judge;
            internal Int16 action;
            internal Int16 reserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal byte[] parameter;
        }

        /// <summary>
        /// Initialize gives this one default row. BatchSetting1.max_rows starts at 1 to agree with
        /// it.
        /// </summary>
        internal List<BatchTableLine> BatchTableLineList { get; set; }
        internal BatchSetting BatchSetting1 { get; set; }
        internal BatchExStartUp BatchExStartUp1 { get; set; }
        internal BatchExShutDown BatchExShutDown1 { get; set; }
        /// <summary>
        /// Nested list, so each inner list groups several BatchAction entries. Initialize creates
        /// only the empty outer list.
        /// </summary>
        internal List<List<BatchAction>> BatchActionList { get; set; }
        /// <summary>
        /// Not created by Initialize, so it stays null until a subclass assigns it.
        /// </summary>
        internal List<BatchCustomParameter> BatchCustomParameterList { get; set; }
        internal List<string> DataFileNameList { get; set; }
        internal List<string> OtherFileNameList { get; set; }
        internal List<string> BatchOptionList { get; set; }
        internal List<string> BatchDataCommentList { get; set; }
        internal List<string> ExColumnContentList { get; set; }
        internal List<string> ExColumnTitleList { get; set; }
        internal List<string> ExColumnProgIdList { get; set; }
        /// <summary>
        /// Starts empty. It maps each string key to its own list of strings.
        /// </summary>
        internal Dictionary<string, List<string>> ExColumnDataDic { get; set; }
        internal List<string> SystemCheckList { get; set; }

        /// <summary>
        /// Groups exactly five parameter lines. The array is created with five null slots, so each
        /// line must be assigned before its properties are used.
        /// </summary>
        internal class BatchCustomParameter
        {
            internal BatchCustomParameterLine[] parameter5Lines;
            internal BatchCustomParameter()
            {
                parameter5Lines = new BatchCustomParameterLine[5];
            }
        }

        internal class BatchCustomParameterLine
        {
            internal string name { get; set; }
            internal string Formula { get; set; }
            internal string A { get; set; }
            internal string B { get; set; }
            internal string C { get; set; }
        }

        /// <summary>
        /// A single inline buffer of 0x81 (129) bytes. With only byte-sized fields, packing adds no
        /// padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct BatchTableXML
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x81)]
            internal byte[] szVialNum;
        }

        /// <summary>
        /// Reads Marshal.SizeOf(T) bytes from the reader, copies them into unmanaged memory and
        /// unmarshals a T from that memory. The struct's layout attributes therefore decide how
        /// many bytes are consumed. Consecutive calls must match the order in which records are
        /// stored.
        /// </summary>
        protected T BytesToStructure<T>(BinaryReader reader)
        {

            Object returnObject = null;
            int size = Marshal.SizeOf(typeof(T));
            // Unmanaged memory is allocated before the read, so the finally block below frees it
            // on every path through the try.
            IntPtr allocIntPtr = Marshal.AllocHGlobal(size);

            // ReadBytes returns fewer than size bytes at end of stream. In that case Marshal.Copy
            // throws, because the array is shorter than the requested length, and the reader has
            // still advanced past the bytes it did read.
            byte[] readBytes = reader.ReadBytes(size);
            try
            {
                Marshal.Copy(readBytes, 0, allocIntPtr, size);
                // PtrToStructure builds new managed arrays for the ByValArray fields, so the
                // result does not depend on the buffer freed in the finally block.
                returnObject = Marshal.PtrToStructure(allocIntPtr, typeof(T));

            }
            finally
            {
                Marshal.FreeHGlobal(allocIntPtr);
            }
            // The object returned by PtrToStructure is a boxed T, and this cast unboxes it.
            return (T)returnObject;
        }

        /// <summary>
        /// Every instance starts from the defaults set by Initialize, before any subclass loads
        /// data into it.
        /// </summary>
        public BatchData()
        {
            Initialize();
        }

        /// <summary>
        /// Creates empty lists for most collections and a single default row.
        /// BatchCustomParameterList, BatchExStartUp1, BatchExShutDown1 and BatchProperties are left
        /// null.
        /// </summary>
        private void Initialize()
        {
            BatchTableLineList = new List<BatchTableLine>();
            // A BatchTableLine made by the parameterless constructor, so its arrays are null and
            // Info is default.
            BatchTableLineList.Add(new BatchTableLine());
            BatchSetting1 = new BatchSetting();
            BatchSetting1.max_rows = 1;
            DataFileNameList = new List<string>();
            OtherFileNameList = new List<string>();
            BatchOptionList = new List<string>();
            BatchDataCommentList = new List<string>();
            ExColumnContentList = new List<string>();
            ExColumnTitleList = new List<string>();
            ExColumnProgIdList = new List<string>();
            ExColumnDataDic = new Dictionary<string, List<string>>();
            SystemCheckList = new List<string>();
            ExColumnContentList = new List<string>();
            BatchActionList = new List<List<BatchAction>>();

        }

        /// <summary>
        /// Returns false in every case, so this object never reports pending changes.
        /// </summary>
        internal override bool IsModified
        {
            get { return false; }
        }

        internal string BatchProperties { get; set; }

        /// <summary>
        /// Saves by handing this object to the subclass's SaveBatchData and returns its result code
        /// unchanged.
        /// </summary>
        internal override IoModuleResult SaveProc()
        {
            // `this` cannot be passed by ref inside a class, so a local copy of the reference is
            // passed instead.
            var obj = this;
            return SaveBatchData(ref obj);
        }
    }
}
