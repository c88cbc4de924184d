/*
 * Holds one batch's settings (row start, ASCII conversion, QA/QC, default folders, start-up and
 * shut-down operations and line mode bits) and copies them between a BatchData structure and plain
 * .NET values. GetBatchSettingFormStructure reads the structure's BatchSetting1, BatchExStartUp1
 * and BatchExShutDown1 parts into the properties, turning byte arrays into strings, FILETIME
 * halves into a DateTime and 0/1 shorts into bools. SetBatchSettingToBatchStructure writes the
 * same fields back the other way. Nearly every property setter raises a private modified flag.
 * Loading clears that flag at its end, so only later edits count, and IsModified and
 * ClearModifiedFlag expose the flag inside the assembly.
 */
using System;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// バッチ設定情報の入出力クラス
    /// </summary>
    public class BatchSettingObject
    {
        /// <summary>
        /// Size arguments passed to StringToBytes when writing: 260 for physical file and folder
        /// paths, and 384 (below) for the start-up and shut-down method names.
        /// </summary>
        private const int LSS_MAX_PHYSICAL_PATH = 260;
        private const int BATCH_MAX_OPTION = 10;
        private const int LSS_MAX_LOGICAL_PATH = 384;
        private const int BATCH_OPTION_STRING_LENGTH = 50;
        /// <summary>
        /// Bit masks tested against BatchMode by UseLine1, UseLine2 and LineFollowMethod; they
        /// combine, e.g. 256 | 512 = 768 selects both lines.
        /// </summary>
        private const int BATCH_MODE_LINE1 = 256;
        private const int BATCH_MODE_LINE2 = 512;
        private const int BATCH_MODE_LINE_FOLLOW_METHOD = 4096;

        private short _startRowMode;
        private int _startRow;
        private short _asciiConvMode;
        private int _asciiConvItems;
        private string _asciiConvDelimit;
        private string _asciiConvFileName;
        private int _qAQCMode;
        private string _qAQCFileName;

        private string _defDataFolder;
        private string _defMethodFolder;
        private string _defReportFolder;
        private int _defFolderMode;
        private string _optionTitle;
        private short _autoDataFileName;
        private int _batchCount;

        //起動操作設定
        private bool _startUp;
        /// <summary>
        /// Built from, and written back to, the low and high 32-bit halves of a FILETIME held in
        /// BatchExStartUp1.
        /// </summary>
        private DateTime _startUpDate;
        private string _startUpMethodFile;
        private short _pumpingPeriod;

        //終了操作設定
        private bool _shutDown;
        private string _shutDownMethodFile;
        private int _coolDownTime;
        private short _startupMSSetting;    // MS Settings for Start Up
        private short _shutdownMSSetting1;  // MS Settings for first sample at ShutDown
        private bool _degasserOff;

        //バッチ設定モード
        private short _batchMode;

        ////////////////////////
        //public属性
        ////////////////////////
        public short StartRowMode
        {
            get { return _startRowMode; }
            set
            {
                // Each setter stores the value and then marks the object modified; none checks the
                // range, and assigning an equal value still sets the flag.
                _startRowMode = value;
                SetModifiedFlag();
            }
        }
        public int StartRow
        {
            get { return _startRow; }
            set
            {
                _startRow = value;
                SetModifiedFlag();
            }
        }
        public short AsciiConvMode
        {
            get { return _asciiConvMode; }
            set
            {
                _asciiConvMode = value;
                SetModifiedFlag();
            }
        }
        public int AsciiConvItems
        {
            get { return _asciiConvItems; }
            set
            {
                _asciiConvItems = value;
                SetModifiedFlag();
            }
        }
        public string AsciiConvDelimit
        {
            get { return _asciiConvDelimit; }
            set
            {
                _asciiConvDelimit = value;
                SetModifiedFlag();
            }
        }
        public string AsciiConvFileName
        {
            get { return _asciiConvFileName; }
            set
            {
                _asciiConvFileName = value;
                SetModifiedFlag();
            }
        }
        public int QAQCMode
        {
            get { return _qAQCMode; }
            set
            {
                _qAQCMode = value;
                SetModifiedFlag();
            }
        }
        public string QAQCFileName
        {
            get { return _qAQCFileName; }
            set
            {
                _qAQCFileName = value;
                SetModifiedFlag();
            }
        }
        public string DefDataFolder
        {
            get { return _defDataFolder; }
            set
            {
                _defDataFolder = value;
                SetModifiedFlag();
            }
        }
        public string DefMethodFolder
        {
            get { return _defMethodFolder; }
            set
            {
                _defMethodFolder = value;
                SetModifiedFlag();
            }
        }
        public string DefReportFolder
        {
            get { return _defReportFolder; }
            set
            {
                _defReportFolder = value;
                SetModifiedFlag();
            }
        }
        public int DefFolderMode
        {
            get { return _defFolderMode; }
            set
            {
                _defFolderMode = value;
                SetModifiedFlag();
            }
        }
        public string OptionTitle
        {
            get { return _optionTitle; }
            set
            {
                _optionTitle = value;
                SetModifiedFlag();
            }
        }
        public short AutoDataFileName
        {
            get { return _autoDataFileName; }
            set
            {
                _autoDataFileName = value;
                SetModifiedFlag();
            }
        }
        public int BatchCount
        {
            get { return _batchCount; }
            set
            {
                // Maps to the structure's max_rows field in both directions.
                _batchCount = value;
                SetModifiedFlag();
            }
        }
        public bool StartUp
        {
            get { return _startUp; }
            set
            {
                _startUp = value;
                SetModifiedFlag();
            }
        }
        public DateTime StartUpDate
        {
            get { return _startUpDate; }
            set
            {
                _startUpDate = value;
                SetModifiedFlag();
            }
        }
        public string StartUpMethodFile
        {
            get { return _startUpMethodFile; }
            set
            {
                _startUpMethodFile = value;
                SetModifiedFlag();
            }
        }
        public short PumpingPeriod
        {
            get { return _pumpingPeriod; }
            set
            {
                _pumpingPeriod = value;
                SetModifiedFlag();
            }
        }
        public bool ShutDown
        {
            get { return _shutDown; }
            set
            {
                _shutDown = value;
                SetModifiedFlag();
            }
        }
        public string ShutDownMethodFile
        {
            get { return _shutDownMethodFile; }
            set
            {
                _shutDownMethodFile = value;
                SetModifiedFlag();
            }
        }
        public int CoolDownTime
        {
            get { return _coolDownTime; }
            set
            {
                _coolDownTime = value;
                SetModifiedFlag();
            }
        }
        public short StartupMSSetting
        {
            get { return _startupMSSetting; }
            set
            {
                _startupMSSetting = value;
                SetModifiedFlag();
            }
        }
        public short ShutdownMSSetting1
        {
            get { return _shutdownMSSetting1; }
            set
            {
                _shutdownMSSetting1 = value;
                SetModifiedFlag();
            }
        }
        public short ShutdownMSSetting2
        {
            // Auto-implemented, so unlike the other settable properties, assigning it does not set
            // the modified flag; it still round-trips through ms_settings2 on load and save.
            get;
            set;
        }
        public bool DegasserOff
        {
            get { return _degasserOff; }
            set
            {
                _degasserOff = value;
                SetModifiedFlag();
            }
        }

        public short BatchMode
        {
            get { return _batchMode; }
            set
            {
                _batchMode = value;
                SetModifiedFlag();
            }
        }
        public bool UseLine1
        {
            // True when bit 256 is set; e.g. BatchMode 4352 (4096 + 256) gives true here, false
            // for UseLine2 and true for LineFollowMethod.
            get { return ((BatchMode & BATCH_MODE_LINE1) != 0); }
        }
        public bool UseLine2
        {
            get { return ((BatchMode & BATCH_MODE_LINE2) != 0); }
        }
        public bool IsTwoLine
        {
            // Requires both line bits: BatchMode 768 gives true, 256 alone gives false.
            get { return ((UseLine1 == true) && (UseLine2 == true)); }
        }
        public bool LineFollowMethod
        {
            get { return ((BatchMode & BATCH_MODE_LINE_FOLLOW_METHOD) != 0); }
        }

        /// <summary>
        /// 更新フラグ
        /// </summary>
        private bool _modified;
        internal bool IsModified
        {
            get
            {
                // Reports the flag raised by any setter except ShutdownMSSetting2 since the last
                // load or ClearModifiedFlag.
                if (_modified)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 更新フラグON（クライアントからセットしたときのみ利用可能）
        /// </summary>
        private void SetModifiedFlag()
        {
            _modified = true;
        }

        /// <summary>
        /// 更新フラグクリア
        /// </summary>
        internal void ClearModifiedFlag()
        {
            // Makes the current values the baseline; setting any flag-raising property afterwards
            // raises the flag again.
            _modified = false;
        }

        /// <summary>
        /// このオブジェクトの複製を可能にします。
        /// </summary>
        internal BatchSettingObject Clone()
        {
            // Shallow copy that also copies the modified flag; the fields are strings, numbers,
            // bools and a DateTime, so assigning a property on the copy does not alter the
            // original.
            return (BatchSettingObject)this.MemberwiseClone();
        }

        /// <summary>
        /// Fills the properties from the three parts of batchStructure through the public setters,
        /// so each assignment raises the modified flag, which is then reset at the end to mark the
        /// loaded values as unmodified.
        /// </summary>
        internal void GetBatchSettingFormStructure(BatchData batchStructure)
        {
            this.StartRowMode = batchStructure.BatchSetting1.start_row_mode;
            this.StartRow = batchStructure.BatchSetting1.start_row;
            this.AsciiConvMode = batchStructure.BatchSetting1.ascii_conv_mode;
            this.AsciiConvItems = batchStructure.BatchSetting1.ascii_conv_items;
            // Fixed-size byte fields become strings through Tool.BytesToString;
            // SetBatchSettingToBatchStructure writes them back with StringToBytes.
            this.AsciiConvDelimit = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.ascii_conv_delimit);
            this.AsciiConvFileName = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.ascii_conv_file);
            this.QAQCMode = batchStructure.BatchSetting1.qaqc_mode;
            this.QAQCFileName = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.qaqc_file);

            this.DefDataFolder = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.def_data_folder);
            this.DefMethodFolder = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.def_method_folder);
            this.DefReportFolder = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.def_report_folder);
            this.DefFolderMode = batchStructure.BatchSetting1.def_folder_mode;
            this.OptionTitle = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchSetting1.OptionTitle);
            this.AutoDataFileName = batchStructure.BatchSetting1.auto_filename;
            this.BatchCount = batchStructure.BatchSetting1.max_rows;

            //起動操作設定
            this.StartUp = ConvertInt16ToBool(batchStructure.BatchExStartUp1.do_startup);
            // The start-up time arrives as two 32-bit halves, low part first, which
            // Tool.FileTimeToDateTime combines into one DateTime.
            this.StartUpDate = LabSolutions.IO.Generic.Tool.FileTimeToDateTime(
                                                        batchStructure.BatchExStartUp1.dwLowStartupDateTime,
                                                        batchStructure.BatchExStartUp1.dwHighStartupDateTime);
            this.StartUpMethodFile = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchExStartUp1.startup_method);
            this.PumpingPeriod = batchStructure.BatchExStartUp1.period;

            //終了操作設定
            this.ShutDown = ConvertInt16ToBool(batchStructure.BatchExShutDown1.do_shutdown);
            this.ShutDownMethodFile = LabSolutions.IO.Generic.Tool.BytesToString(batchStructure.BatchExShutDown1.shutdown_method);
            // The start-up MS setting is read from the start-up block even though it sits among
            // the shut-down assignments; the write side mirrors this.
            this.StartupMSSetting = batchStructure.BatchExStartUp1.ms_settings;
            this.ShutdownMSSetting1 = batchStructure.BatchExShutDown1.ms_settings;
            this.ShutdownMSSetting2 = batchStructure.BatchExShutDown1.ms_settings2;
            // Flags stored as shorts pass through ConvertInt16ToBool, so any value other than 1,
            // including the not-defined -1, loads as false.
            this.DegasserOff = ConvertInt16ToBool(batchStructure.BatchExShutDown1.degas_off);

            //バッチ設定モード
            this.BatchMode = batchStructure.BatchSetting1.batch_mode;

            //修正フラグオフ
            this._modified = false;
        }
        /// <summary>
        /// Writes every property back into the same fields the load reads; a flag that loaded from
        /// a value other than 0 or 1 is written back as 0. The modified flag is left unchanged.
        /// </summary>
        internal void SetBatchSettingToBatchStructure(BatchData batchStructure)
        {
            batchStructure.BatchSetting1.start_row_mode = this.StartRowMode;
            batchStructure.BatchSetting1.start_row = this.StartRow;
            batchStructure.BatchSetting1.ascii_conv_mode = this.AsciiConvMode;
            batchStructure.BatchSetting1.ascii_conv_items = this.AsciiConvItems;
            // The delimiter is written with size 4; the ASCII and QA/QC file names and the default
            // folders use LSS_MAX_PHYSICAL_PATH (260).
            batchStructure.BatchSetting1.ascii_conv_delimit = LabSolutions.IO.Generic.Tool.StringToBytes(this.AsciiConvDelimit, 4);
            batchStructure.BatchSetting1.ascii_conv_file = LabSolutions.IO.Generic.Tool.StringToBytes(this.AsciiConvFileName, LSS_MAX_PHYSICAL_PATH);
            batchStructure.BatchSetting1.qaqc_mode = this.QAQCMode;
            batchStructure.BatchSetting1.qaqc_file = LabSolutions.IO.Generic.Tool.StringToBytes(this.QAQCFileName, LSS_MAX_PHYSICAL_PATH);

            batchStructure.BatchSetting1.def_data_folder = LabSolutions.IO.Generic.Tool.StringToBytes(this.DefDataFolder, LSS_MAX_PHYSICAL_PATH);
            batchStructure.BatchSetting1.def_method_folder = LabSolutions.IO.Generic.Tool.StringToBytes(this.DefMethodFolder, LSS_MAX_PHYSICAL_PATH);
            batchStructure.BatchSetting1.def_report_folder = LabSolutions.IO.Generic.Tool.StringToBytes(this.DefReportFolder, LSS_MAX_PHYSICAL_PATH);
            batchStructure.BatchSetting1.def_folder_mode = this.DefFolderMode;
            // OptionTitle uses the literal size 1010 rather than one of the named constants.
            batchStructure.BatchSetting1.OptionTitle = LabSolutions.IO.Generic.Tool.StringToBytes(this.OptionTitle, 1010);
            batchStructure.BatchSetting1.auto_filename = this.AutoDataFileName;
            batchStructure.BatchSetting1.max_rows = this.BatchCount;

            //起動操作設定
            batchStructure.BatchExStartUp1.do_startup = ConvertBoolToInt16(this.StartUp);
            // DateTimeToFileTime fills both FILETIME halves in place through ref parameters
            // instead of returning them.
            LabSolutions.IO.Generic.Tool.DateTimeToFileTime(
                                                    ref batchStructure.BatchExStartUp1.dwLowStartupDateTime,
                                                    ref batchStructure.BatchExStartUp1.dwHighStartupDateTime,
                                                    this.StartUpDate);
            // Method file names use the larger LSS_MAX_LOGICAL_PATH size (384) rather than the
            // physical-path size.
            batchStructure.BatchExStartUp1.startup_method = LabSolutions.IO.Generic.Tool.StringToBytes(this.StartUpMethodFile, LSS_MAX_LOGICAL_PATH);
            batchStructure.BatchExStartUp1.period = this.PumpingPeriod;

            //終了操作設定
            batchStructure.BatchExShutDown1.do_shutdown = ConvertBoolToInt16(this.ShutDown);
            batchStructure.BatchExShutDown1.shutdown_method = LabSolutions.IO.Generic.Tool.StringToBytes(this.ShutDownMethodFile, LSS_MAX_LOGICAL_PATH);
            batchStructure.BatchExStartUp1.ms_settings = this.StartupMSSetting;
            batchStructure.BatchExShutDown1.ms_settings = this.ShutdownMSSetting1;
            batchStructure.BatchExShutDown1.ms_settings2 = this.ShutdownMSSetting2;
            batchStructure.BatchExShutDown1.degas_off = ConvertBoolToInt16(this.DegasserOff);

            //バッチ設定モード
            batchStructure.BatchSetting1.batch_mode = this.BatchMode;
        }

        #region ConvertInt16ToBool

        /// <summary>
        /// Maps the structure's 0 / 1 / -1 convention to bool: only 1 becomes true, so 0, the
        /// not-defined -1 and any other value such as 2 all become false.
        /// </summary>
        private bool ConvertInt16ToBool(short par)
        {
            /*
             * LS_FALSE			0
             * LS_TRUE			1 
             * LS_NOT_DEFINED	-1  設定情報作成未処理のため
             */
            bool retVal = false;

            if (par == 1)
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Inverse of ConvertInt16ToBool for the values it produces: true gives 1 and false gives
        /// 0, so -1 is never written back.
        /// </summary>
        private short ConvertBoolToInt16(bool par)
        {
            short retVal = 0;

            if (par == true)
            {
                retVal = 1;
            }
            else if (par == false)
            {
                retVal = 0;
            }

            return retVal;
        }

        #endregion
    }
}
