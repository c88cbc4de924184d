using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// Class of each batch table line.
    /// </summary>
    [ Serializable ]
    public class BatchTableLineObject
    {
        /// <summary>
        /// double quatation ASCII(0x22)
        /// define delimiter
        /// </summary>
        private const int DELIMITER_0x22 = 34;


        /// <summary>Batch parameter of mass spectrometry (bit positions).</summary>
        private enum BatchDataProcessSetting
        {
            /// <summary>Mass Integration for Quantitation</summary>
            MassIntegrationforQuantitation = 0,

            /// <summary>Mass Quantitation</summary>
            MassQuantitation = 1,

            /// <summary>
            /// Mass Integration for Qualification
            /// (for Total Ion Chromatogram)
            /// </summary>
            MassIntegrationforQualificationTIC = 2,

            /// <summary>
            /// Mass Integration for Qualification
            /// (for Mass Chromatogram)
            /// </summary>
            MassIntegrationforQualificationMIC = 3,

            /// <summary>Mass Library Search</summary>
            MassLibrarySearch = 4,

            /// <summary>Mass Make Spectrum Table (for Total Ion Chromatogram)</summary>
            MassMakeSpectrumTableTIC = 5,

            /// <summary>Mass Make Spectrum Table (for Mass Chromatogram)</summary>
            MassMakeSpectrumTableMIC = 6,

            /// <summary>Mass Make Spectrum Table (MC Chromatogram)</summary>
            MassMakeSpectrumTableMC = 7,

            /// <summary>Valid. (bit 8)</summary>
            Valid1 = 8,

            /// <summary>Library Search of Compound Table</summary>
            MassLibrarySearchofCompoundTable = 9,

            /// <summary>Integration for Qualification (for MC Chromatogram)</summary>
            MassIntegrationforQualificationMC = 10,

            /// <summary>Optimize method</summary>
            MassOptimizeMethod = 11,

            /// <summary>Mass Make Spectrum Table (LC-PDA)</summary>
            MassMakeSpectrumTableLCPDA = 12,

            /// <summary>Mass Make Spectrum Table (Plus MS) (reserved)</summary>
            MassMakeSpectrumTablePlusTIC = 13,

            /// <summary>For LCGC Quantation CG part</summary>
            LCGCIntegrationforQuantitation = 14,

            /// <summary>For LCGC Quantation LC part</summary>
            LCGCQuantitation = 15,
        }

        /// <summary>Mode of starting sample injection.</summary>
        private short _runMode;

        /// <summary>Wait time from clicking Start button and sample injection.</summary>
        private short _runModeWaitTime;

        /// <summary>Vial number of inserting sample injector.</summary>
        private string _vialNo;

        /// <summary>Sample Name</summary>
        private string _sampleName;

        /// <summary>Sample ID</summary>
        private string _sampleID;


        private string _sampleType;

        private short _sampleTypeID;

        private int _sampleTypeMask;

        /// <summary>Calibration level.</summary>
        private short _calibMode;

        /// <summary>Indicates whether to integrate a sample.</summary>
        private bool _doIntegQuant;

        /// <summary>Indicates whether to quantify a sample.</summary>
        private bool _doQuantitation;

        /// <summary>Path where data file is saved.</summary>
        private string _dataFileName;

        /// <summary>Path of analysis method file.</summary>
        private string _methodFileName;

        /// <summary>Level.</summary>
        private short _level; // for quant

        /// <summary>Injection volume.</summary>
        private float _injVol; // for quant

        /// <summary>Sample Amount.</summary>
        private float _sampleAmount; // for quant

        /// <summary>Mode to save the amount of internal standard.</summary>
        /// <remarks>Values prepared for ParameterConstant.IS_AMOUNT_MODE are stored according to the value of ParameterConstant.IS_AMOUNT_MODE_FOR_ALL or ParameterConstant.IS_AMOUNT_MODE_FOR_EACH.</remarks>
        private short _iSAmountMode;

        /// <summary>Amount of internal standard.</summary>
        /// <remarks>The number of values for the amount of internal standards that can be saved is stipulated by the amount of internal standards specified for the method, while the value for each internal standard is saved by type.</remarks>
        private float[] _iSAmount;

        /// <summary>Dilution factor of sample.</summary>
        private float _dilFactor; // for quant

        /// <summary>Setting of report output.</summary>
        private short _outputReport;

        /// <summary>Path of report format file.</summary>
        private string _reportFileName;

        /// <summary>Path of program file to be executed before analysis.</summary>
        private string _prerunProgFileName;

        /// <summary>Parameter of program file to be executed before analysis.</summary>
        private string _prerunProgParam;

        /// <summary>Instruction of program file to be executed before analysis.</summary>
        private short _prerunProgramAction;

        /// <summary>Path of program file to be executed after analysis.</summary>
        private string _postrunProgFileName;

        /// <summary>Parameter of program file to be executed after analysis.</summary>
        private string _postrunProgParam;

        /// <summary>Instruction of program file to be executed after analysis.</summary>
        private short _postrunProgramAction;

        /// <summary>Instruction setting for sample injection.</summary>
        private List<BatchData.BatchAction> _batchLineAction;

        /// <summary>Memo of sample injection.</summary>
        private string _dataDescription;

        /// <summary>Bar code of sample injection.</summary>
        private string _barCode;

        /// <summary>Option table.</summary>
        private string[] _option;

        /// <summary>Name of sample table.</summary>
        private string _trayName;

        /// <summary>Indicates whether to automatically clean up a method in analysis before analysis.</summary>
        private short _doAutoPurge;

        /// <summary>Reference chromatogram.</summary>
        private short _doBaseline;

        /// <summary>Setting of summary report output.</summary>
        private short _summaryReport;

        /// <summary>Path of summary report format file.</summary>
        private string _summaryReportFile;

        /// <summary>Setting of Background.</summary>
        private short _background;

        /// <summary>File name of background.</summary>
        private string _backgroundFile;

        /// <summary>
        /// Title of each custom parameter
        /// </summary>
        private string[] _customTitle;

        /// <summary>
        /// Custom parameter
        /// </summary>
        private string[] _custom;

        /// <summary>
        /// Parameter A of custom parameter
        /// </summary>
        private string[] _customParaA;

        /// <summary>
        /// Parameter B of custom parameter
        /// </summary>
        private string[] _customParaB;

        /// <summary>
        /// Parameter C of custom parameter
        /// </summary>
        private string[] _customParaC;


        /// <summary>
        /// Size list of the extended batch table
        /// </summary>
        private List<uint> _extendedSize;

        /// <summary>
        /// Comparison name
        /// </summary>
        private string _systemCheck;

        /// <summary>
        /// Size of comparison name
        /// </summary>
        private uint _systemCheckSize;


        private bool _doIntegTIC;

        private bool _doIntegMIC;

        private bool _doIntegMC;

        private bool _doSpecTableTIC;

        private bool _doSpecTableMIC;

        private bool _doSpecTableMC;

        private bool _doSpecTableLCPDA;

        private bool _doSpecTablePlusMS;

        private short _specTableDetectorType;

        private bool _doLibSearch;


        private List<string> _extendedColumnData;

        /// <summary>
        /// File name of tuning file
        /// </summary>
        private string _tuningFilaName;

        private short _systemSuitability;

        /// <summary>
        /// Number of process cells
        /// </summary>
        private short _actionNum;

        /// <summary>
        /// File name of autosampler file
        /// </summary>
        private string _autoSamplerFileName;

        /// <summary>
        /// File name of sample file
        /// </summary>
        private string _samplerFileName;

        /// <summary>
        /// Flag for modification
        /// </summary>
        private bool _modified;

        /// <summary>
        /// Path of batch file
        /// </summary>
        private string _filePath;

        private Dictionary<string, string> _extendedColumnDataMap;

        internal BatchTableLineObject()
        {
            // These defaults apply to a new row not read from a file; the comments name the
            // constants the numbers stand for.
            _runMode = 7;
            _runModeWaitTime = 1;
            _vialNo = "";
            _sampleName = "";
            _sampleID = "";
            _sampleType = "Unknown";
            _sampleTypeMask = 0;

            _calibMode = 2; //ParameterConstant.CALIBMODE_REPLACE
            _doIntegQuant = false;
            _doQuantitation = false;

            _dataFileName = "";
            _methodFileName = "";
            _level = 0;
            _injVol = 10;
            _sampleAmount = 1;
            _iSAmountMode = 1;  // for ISAmount
            _iSAmount = new float[0];
            _dilFactor = 1;
            _outputReport = 0;  //ParameterConstant.OUTPUTREPORT_NONE
            _reportFileName = "";
            _prerunProgFileName = "";
            _prerunProgParam = "";
            _prerunProgramAction = 0;
            _postrunProgFileName = "";
            _postrunProgParam = "";
            _postrunProgramAction = 0;
            _batchLineAction = new List<BatchData.BatchAction>();
            _dataDescription = "";
            _barCode = "";
            // Ten option slots start as null, which is written out as -1 (no option).
            _option = new string[ 10 ];
            _trayName = "";
            _doAutoPurge = 0; //! ParameterConstant.DoAutoPurge_NO
            _doBaseline = 0; //! ParameterConstant.DO_BASELINE_NO
            _summaryReport = 0;  //ParameterConstant.SUMMARYREPORT_NONE
            _summaryReportFile = "";
            _background = 0;
            _backgroundFile = "";
            // Five custom parameter entries are always expected; the writer indexes 0 to 4 in each
            // array.
            _customTitle = new string[]{"", "", "", "", ""};
            _custom = new string[]{"", "", "", "", ""};
            _customParaA = new string[]{"", "", "", "", ""};
            _customParaB = new string[]{"", "", "", "", ""};
            _customParaC = new string[]{"", "", "", "", ""};

            _extendedColumnData = new List<string>();
            _extendedSize = new List<uint>();
            _systemCheck = "";
            _systemCheckSize = 0;
            _doIntegTIC = false;
            _doIntegMIC = false;
            _doIntegMC = false;
            _doSpecTableTIC = false;
            _doSpecTableMIC = false;
            _doSpecTableMC = false;
            _doSpecTableLCPDA = false;
            _doSpecTablePlusMS = false;
            _specTableDetectorType = 0;
            _doLibSearch = false;

            _tuningFilaName = "";
            _systemSuitability = 0;
            _actionNum = 0;

            // This second assignment replaces the list made above, leaving it with no entries.
            _extendedColumnData = new List<string>();

            _autoSamplerFileName = "";
            _samplerFileName = "";
            _modified = false;
            _extendedColumnDataMap = new Dictionary<string, string>();
        }

        /// <summary>
        /// Fills this row from row batchLine of the stored structure. The row index has to be valid
        /// for every per-row list used here; with path conversion on, logical method and data file
        /// paths are turned into physical ones next to the batch file.
        /// </summary>
        internal void GetBatchTableFromStructure(BatchData batchDataWrapper,int batchLine,bool autoConvertDataFileLogicalToPhysicalPaths)
        {
            //! Get file names
            this.MethodFileName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].methodfile_index);
            //Prerun対応
            //この部分でLogical⇒Physical変換
            if(autoConvertDataFileLogicalToPhysicalPaths &&
                Tool.IsLogicalPath(MethodFileName))
            {
                // Only the file name is kept from the logical path; it is joined to the directory
                // of the batch file, so BatchFilePath has to be set before this call when
                // conversion is on.
                string fileName = Path.GetFileName(
                    GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].methodfile_index));
                // Path.GetDirectoryName returns null for a null or root-only path, and that null
                // is passed on to the path builder.
                string directoryPath = Path.GetDirectoryName(BatchFilePath);

                IoModuleObject.IoObject ioModuleObject = new IoModuleObject.IoObject(new IoModuleObject());
                string fullPath = "";
                ioModuleObject.MakeFullPathNameFromDefPathAndFileName(out fullPath,
                    directoryPath,
                    fileName);
                this.MethodFileName =fullPath;
            }
            this.TuningFilaName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].tunefile_index);
            this.ReportFileName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].repfmtfile_index);
            this.BackgroundFileName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].backfile_index);
            this.AutoSamplerFileName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].autosamplerfile_index);
            this.SummaryReportFileName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].sumrepfile_index);
            this.PrerunProgFile = GetOtherFileNamesFromIndex(batchDataWrapper,batchLine,batchDataWrapper.BatchTableLineList[batchLine].prerunfile_index);
            this.PostrunProgFile = GetOtherFileNamesFromIndex(batchDataWrapper,batchLine,batchDataWrapper.BatchTableLineList[batchLine].postrunfile_index);
            this.SamplerFileName = GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].smplrfile_index);

            //! Get attributions of Info
            this.RunMode = batchDataWrapper.BatchTableLineList[batchLine].Info.run_mode;
            this.RunModeWaitTime = batchDataWrapper.BatchTableLineList[batchLine].Info.wait_period;
            this.VialNo = Tool.BytesToString(batchDataWrapper.BatchTableLineList[batchLine].Info.vial_num);
            this.SampleName = Tool.BytesToString(batchDataWrapper.BatchTableLineList[batchLine].Info.smpl_nam);
            this.SampleID = Tool.BytesToString(batchDataWrapper.BatchTableLineList[batchLine].Info.smpl_id);
            this.SampleType = Tool.BytesToString(batchDataWrapper.BatchTableLineList[batchLine].Info.smpl_type);
            this.SampleTypeID = batchDataWrapper.BatchTableLineList[batchLine].Info.smpl_type_id;
            this.SampleTypeMask = batchDataWrapper.BatchTableLineList[batchLine].Info.smpl_type_mask;
            this.CalibMode = batchDataWrapper.BatchTableLineList[batchLine].Info.calibrate_mode;
            this.DataFileName = batchDataWrapper.DataFileNameList[batchLine];

            // The data file path gets the same logical-to-physical conversion as the method file,
            // again relative to the batch file folder.
            if(autoConvertDataFileLogicalToPhysicalPaths &&
                Tool.IsLogicalPath(DataFileName))
            {
                //! 物理パス名に変える
                string fileName = Path.GetFileName(batchDataWrapper.DataFileNameList[batchLine]);
                string directoryPath = Path.GetDirectoryName(BatchFilePath);

                IoModuleObject.IoObject ioModuleObject = new IoModuleObject.IoObject(new IoModuleObject());
                string fullPath = "";
                ioModuleObject.MakeFullPathNameFromDefPathAndFileName( out fullPath , directoryPath , fileName );
                this.DataFileName = fullPath;
            }

            this.Level = batchDataWrapper.BatchTableLineList[batchLine].Info.level;
            this.InjVol = batchDataWrapper.BatchTableLineList[batchLine].Info.inj_vol;
            this.SampleAmount = batchDataWrapper.BatchTableLineList[batchLine].Info.smpl_amount;
            this.ISAmountMode = batchDataWrapper.BatchTableLineList[batchLine].Info.is_amount_mode;
            this.ISAmount = batchDataWrapper.BatchTableLineList[batchLine].Info.is_amount;
            this.DilFactor = batchDataWrapper.BatchTableLineList[batchLine].Info.dil_factor;
            this.OutputReport = batchDataWrapper.BatchTableLineList[batchLine].Info.report;
            //! PreRunInfo
            var preRunInfo = GetPreRunPostRunInfo(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].prerunfile_index);
            // ElementAtOrDefault gives null when the entry is empty or has fewer parts, so a
            // missing name or parameter becomes whatever Tool.BytesToString returns for null.
            this.PrerunProgFileName = Tool.BytesToString(preRunInfo.ElementAtOrDefault(0));
            this.PrerunProgParam = Tool.BytesToString(preRunInfo.ElementAtOrDefault(2));
            this.PrerunProgramAction = batchDataWrapper.BatchTableLineList[batchLine].Info.prerun_mode;
            //! PostRunInfo
            var postRunInfo = GetPreRunPostRunInfo(batchDataWrapper, batchLine, batchDataWrapper.BatchTableLineList[batchLine].postrunfile_index);
            this.PostrunProgFileName = Tool.BytesToString(postRunInfo.ElementAtOrDefault(0));
            this.PostrunProgParam = Tool.BytesToString(postRunInfo.ElementAtOrDefault(2));
            this.PostrunProgramAction = batchDataWrapper.BatchTableLineList[batchLine].Info.postrun_mode;
            //　BatchAction
            this.BatchLineAction = batchDataWrapper.BatchActionList[batchLine];
            this.DataDescription = batchDataWrapper.BatchDataCommentList[batchLine];
            this.BarCode = Tool.BytesToString(batchDataWrapper.BatchTableLineList[batchLine].Info.barcode);
            // Each of the 10 option slots holds an index into the shared option list; -1 marks an
            // empty slot, which leaves the slot as it was (null in a new object).
            for (int i = 0; i < 10; i++)
            {
                if (batchDataWrapper.BatchTableLineList[batchLine].option_index[i] != -1)
                {
                    this.Option[i] = batchDataWrapper.BatchOptionList[ batchDataWrapper.BatchTableLineList[ batchLine ].option_index[ i ]];
                }
            }
            this.TrayName = Tool.BytesToString(batchDataWrapper.BatchTableLineList[batchLine].Info.tray_name);
            this.DoAutoPurge = batchDataWrapper.BatchTableLineList[batchLine].Info.do_auto_purge;
            this.DoBaseline = batchDataWrapper.BatchTableLineList[batchLine].Info.do_base_line;
            this.SummaryReport = batchDataWrapper.BatchTableLineList[batchLine].Info.sumreport;
            this.Background = batchDataWrapper.BatchTableLineList[batchLine].Info.bg_mode;
            // Custom parameters are always exactly 5 per row, so the arrays are recreated at that
            // size before filling.
            this.CustomTitle = new string[5];
            this.Custom = new string[5];
            this.CustomParaA = new string[5];
            this.CustomParaB = new string[5];
            this.CustomParaC = new string[5];
            for (int i = 0; i < 5; i++)
            {
                this.Custom[i] = batchDataWrapper.BatchCustomParameterList[batchLine].parameter5Lines[i].Formula;
                this.CustomTitle[i] = batchDataWrapper.BatchCustomParameterList[batchLine].parameter5Lines[i].name;
                this.CustomParaA[i] = batchDataWrapper.BatchCustomParameterList[batchLine].parameter5Lines[i].A;
                this.CustomParaB[i] = batchDataWrapper.BatchCustomParameterList[batchLine].parameter5Lines[i].B;
                this.CustomParaC[i] = batchDataWrapper.BatchCustomParameterList[batchLine].parameter5Lines[i].C;
            }
            //! For Ex Column
            this.ExtendedSize = new List<uint>(batchDataWrapper.BatchTableLineList[batchLine].excolumn_size);

            //! For ex column contents
            // line = batch_index
            // for each ex column
            // (8192 letter +1 null) * ex_num)
            for (int exColumnIndex = 0; exColumnIndex < batchDataWrapper.BatchSetting1.max_tableexcolumn; exColumnIndex++)
            {
                // Extended column text for every row is concatenated into one string per column,
                // so this row's slice starts after the summed sizes of all earlier rows in that
                // column. For example, if rows 0 and 1 hold 3 and 5 characters in column 2, row 2
                // reads column 2 from offset 8.
                int wordsInOtherBatchLines = 0;
                for (int currentLine = 0; currentLine < batchLine; currentLine++)
                {
                    wordsInOtherBatchLines += (int)batchDataWrapper.BatchTableLineList[currentLine].excolumn_size[exColumnIndex];
                }

                // The stored size for this row and column gives how many characters belong to it;
                // a size of 0 yields an empty string for that column.
                int thisLineWord = (int)batchDataWrapper.BatchTableLineList[batchLine].excolumn_size[exColumnIndex];

                var result = batchDataWrapper.ExColumnContentList[exColumnIndex]
                    .Skip(wordsInOtherBatchLines)
                    .Take(thisLineWord)
                    .ToArray();
                // Values are appended to the existing list, so a fresh object is expected; calling
                // this twice on the same object adds a second set of columns after the first.
                ExtendedColumnData.Add(new string(result));
            }

            //! For SystemCheckList and Size
            SystemCheckSize = batchDataWrapper.BatchTableLineList[batchLine].system_check_size;
            // SystemCheckList is read by row index, so it has to hold one entry per row in row
            // order.
            SystemCheck = batchDataWrapper.SystemCheckList[batchLine];

            //! For proc mode
            BitArray tmpBA = new BitArray(new int[] { batchDataWrapper.BatchTableLineList[batchLine].Info.proc_mode });
            this.DoIntegQuant = tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQuantitation];
            this.DoQuantitation = tmpBA[(int)BatchDataProcessSetting.MassQuantitation];
            this.DoIntegTIC = tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQualificationTIC];
            this.DoIntegMIC = tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQualificationMIC];
            this.DoLibSearch = tmpBA[(int)BatchDataProcessSetting.MassLibrarySearch];
            this.DoSpecTableTIC = tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableTIC];
            this.DoSpecTableMIC = tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableMIC];
            this.DoSpecTableMC = tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableMC];
            this.DoSpecTableLCPDA = tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableLCPDA];
            this.DoSpecTablePlusMS = tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTablePlusTIC];
            this.SpecTableDetectorType = batchDataWrapper.BatchTableLineList[ batchLine ].Info.nSpcTblDetector;
            this.DoIntegMC = tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQualificationMC];
            this.SystemSuitability = batchDataWrapper.BatchTableLineList[batchLine].Info.system_suitability;
            this.ActionNum = batchDataWrapper.BatchTableLineList[batchLine].action_num;
            // The property setters above each set the modified flag, so it is cleared here so that
            // a freshly loaded row does not count as changed.
            this._modified = false;

            // Every program id listed for the batch gets an entry, so GetExtendedColumnValue tells
            // a known id with no value for this row (null stored) apart from an unknown id (no
            // entry) only through the map, while both return null.
            foreach (string progId in batchDataWrapper.ExColumnProgIdList)
            {
                List<string> values;
                // The value list may be shorter than the number of rows; rows past its end get
                // null rather than an index error.
                var val = batchDataWrapper.ExColumnDataDic.TryGetValue(progId, out values) && values.Count > batchLine ? values[batchLine] : null;
                _extendedColumnDataMap[progId] = val;
            }
        }

        /// <summary>
        /// 各行から取得した情報をBatchDataに反映する
        /// </summary>
        /// <param name="batchDataWrapper"></param>
        /// <param name="batchLine"></param>
        internal void SetBatchTableLineFromStructure(BatchData batchDataWrapper, int batchLine)
        {
            // Builds a new structure row from this object and appends it and its per-row data to
            // the batch; the append order makes the row's position, so batchLine is not used to
            // place it.
            BatchData.BatchTableLine batchTableLine = new BatchData.BatchTableLine();

            //! SetInfo
            batchTableLine.Info.run_mode = this.RunMode;
            batchTableLine.Info.wait_period = this.RunModeWaitTime;
            batchTableLine.Info.vial_num = Tool.StringToBytes(this.VialNo, 8);
            batchTableLine.Info.smpl_nam = Tool.StringToBytes(this.SampleName, 64);
            batchTableLine.Info.smpl_id = Tool.StringToBytes(this.SampleID, 64);
            batchTableLine.Info.smpl_type = Tool.StringToBytes(this.SampleType, 32);
            batchTableLine.Info.smpl_type_id = this.SampleTypeID;
            batchTableLine.Info.smpl_type_mask = this.SampleTypeMask;
            batchTableLine.Info.calibrate_mode = this.CalibMode;
            // The shared per-batch lists (data file names, actions, comments, custom parameters,
            // system checks) are appended to, not indexed, so rows have to be written in order,
            // each exactly once, starting from empty lists.
            batchDataWrapper.DataFileNameList.Add(this._dataFileName);
            batchTableLine.Info.level = this.Level;
            batchTableLine.Info.inj_vol = this.InjVol;
            batchTableLine.Info.smpl_amount = this.SampleAmount;
            batchTableLine.Info.is_amount_mode = this.ISAmountMode;

            // The stored structure always has 32 internal standard amounts; a null array becomes
            // 32 zeros and a shorter one is padded with zeros.
            if( _iSAmount == null )
            {
                batchTableLine.Info.is_amount = new float[ 32 ];
            }
            else
            {
                // More than 32 amounts makes the padding count negative and the array creation
                // fails.
                batchTableLine.Info.is_amount = MakeUpArray(32, this._iSAmount.ToList()).ToArray();
            }

            batchTableLine.Info.dil_factor = this.DilFactor;
            batchTableLine.Info.report = this.OutputReport;
            batchDataWrapper.BatchActionList.Add(this.BatchLineAction);
            batchDataWrapper.BatchDataCommentList.Add(this.DataDescription);
            // The comment size is the character count of the description, so a null description
            // fails here.
            batchTableLine.data_comment_size = (uint)this.DataDescription.Length;
            batchTableLine.Info.barcode =  Tool.StringToBytes(this.BarCode, 32);
            batchTableLine.Info.tray_name = Tool.StringToBytes(this.TrayName, 32);
            batchTableLine.Info.do_auto_purge = this.DoAutoPurge;
            batchTableLine.Info.do_base_line = this.DoBaseline;
            batchTableLine.Info.sumreport = this.SummaryReport;
            batchTableLine.Info.bg_mode = this.Background;
            BatchData.BatchCustomParameter batchCustomParameter = new BatchData.BatchCustomParameter();
            for (int arrayIndex = 0; arrayIndex < 5; arrayIndex++)
            {
                batchCustomParameter.parameter5Lines[arrayIndex] = new BatchData.BatchCustomParameterLine();
                batchCustomParameter.parameter5Lines[arrayIndex].Formula = this.Custom[arrayIndex];
                batchCustomParameter.parameter5Lines[arrayIndex].name = this.CustomTitle[arrayIndex];
                batchCustomParameter.parameter5Lines[arrayIndex].A = this.CustomParaA[arrayIndex];
                batchCustomParameter.parameter5Lines[arrayIndex].B = this.CustomParaB[arrayIndex];
                batchCustomParameter.parameter5Lines[arrayIndex].C = this.CustomParaC[arrayIndex];
            }
            batchDataWrapper.BatchCustomParameterList.Add(batchCustomParameter);

            // The extended column size array is always 100 entries, padded with zeros; the loop
            // below replaces each column's size with the length of the text actually written.
            batchTableLine.excolumn_size = MakeUpArray(100, this.ExtendedSize.ToList()).ToArray();

            // The row is padded with empty columns up to the batch's column count so that every
            // column's shared string gets an entry, keeping the offsets for later rows in step.
            while( batchDataWrapper.BatchSetting1.max_tableexcolumn > this.ExtendedColumnData.Count )
            {
                ExtendedColumnData.Add("");
                ExtendedSize.Add(0);
            }
            for( int i = 0 ; i < batchDataWrapper.BatchSetting1.max_tableexcolumn ; i++ )
            {
                // Sizes are recomputed from the actual text so that reading back slices each row
                // at the right offsets.
                ExtendedSize[ i ] = ( uint )ExtendedColumnData[ i ].Length;
                batchTableLine.excolumn_size[ i ] = ExtendedSize[ i ];
                // The column text is appended to the shared per-column string; the reader splits
                // these strings by the per-row sizes, so the order of rows has to match.
                batchDataWrapper.ExColumnContentList[i] +=  this.ExtendedColumnData[i];
            }

            batchDataWrapper.SystemCheckList.Add(this.SystemCheck);
            // The writer ends each check with a zero byte, so the stored size counts it too.
            this.SystemCheckSize = (uint)this.SystemCheck.Length + 1;
            batchTableLine.system_check_size = this.SystemCheckSize;
            // One 32-bit BitArray is built from the flags and then cast to short, so only bits 0
            // to 15 survive; all flag positions used lie within them.
            BitArray tmpBA = new BitArray(new int[1]);
            tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQuantitation] = this.DoIntegQuant;
            tmpBA[(int)BatchDataProcessSetting.MassQuantitation] = this._doQuantitation;
            tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQualificationTIC] = this._doIntegTIC;
            tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQualificationMIC] = this._doIntegMIC;
            tmpBA[(int)BatchDataProcessSetting.MassLibrarySearch] = this._doLibSearch;
            tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableTIC] = this._doSpecTableTIC;
            tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableMIC] = this._doSpecTableMIC;
            tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableMC] = this._doSpecTableMC;
            tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTableLCPDA] = this._doSpecTableLCPDA;
            tmpBA[(int)BatchDataProcessSetting.MassMakeSpectrumTablePlusTIC] = this._doSpecTablePlusMS;
            batchTableLine.Info.nSpcTblDetector = this.SpecTableDetectorType;
            tmpBA[(int)BatchDataProcessSetting.MassIntegrationforQualificationMC] = this._doIntegMC;
            batchTableLine.Info.proc_mode = (short)Tool.ToNumeral(tmpBA);
            batchTableLine.Info.system_suitability = this.SystemSuitability;
            batchTableLine.action_num = this.ActionNum;
            // Writing the row out counts as saving it, so the changed state is cleared.
            this._modified = false;
            batchDataWrapper.BatchTableLineList.Add(batchTableLine);
        }

        /// <summary>
        /// 指定リストを指定サイズ分、足りない分を0等で補完する。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arrayNum"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<T> MakeUpArray<T>(int arrayNum, List<T> list)
        {
            // Pads a list with default values (0 for numbers, null for references) up to arrayNum
            // entries; the given list itself is grown and returned. A list already longer than
            // arrayNum makes the array size negative and throws.
            var lessArrayNum = list.Count();
            var makeUp = new T[arrayNum - lessArrayNum];

            list.AddRange(makeUp);

            return list;
        }

        /// <summary>
        /// 分析バッチテーブルの各行から取得したQuantファイルの情報をBatchDataにセットする
        /// </summary>
        /// <param name="batchDataWrapper"></param>
        /// <param name="batchLine"></param>
        /// <param name="index"></param>
        /// <param name="batchOptionStrings"></param>
        /// <returns></returns>
        internal List<string> SetBatchOption(BatchData batchDataWrapper,int batchLine,ref short index , List<string> batchOptionStrings)
        {
            // Option indexes are rebuilt for all 10 slots; a null option is stored as -1, matching
            // what the reader skips.
            batchDataWrapper.BatchTableLineList[batchLine].option_index = new short[10];
            for (int i = 0; i < 10; i++)
            {
                if (this.Option[i] != null)
                {
                    // An option text already in batchOptionStrings reuses its index, so identical
                    // options on different rows share one entry.
                    short _index = SearchOptionList(this.Option[i],ref batchOptionStrings);
                    if (_index >= 0)
                    {
                        batchDataWrapper.BatchTableLineList[batchLine].option_index[i] = _index;
                    }
                    else
                    {
                        // A new option takes the running index and is added to the batch option
                        // list; index has to start at the current count of that list so the stored
                        // index points at the new entry.
                        batchDataWrapper.BatchTableLineList[batchLine].option_index[i]
                            = index;
                        batchDataWrapper.BatchOptionList.Add(this.Option[i]);
                        index++;
                    }
                }
                else
                {
                    batchDataWrapper.BatchTableLineList[batchLine].option_index[i] = -1;
                }
            }

            // batchOptionStrings is only searched here and never added to, so new options are not
            // found by later rows unless the caller adds them.
            return batchOptionStrings;
        }

        /// <summary>
        /// Search option for local method.
        /// On LCGC, each batch line might have different ex-column option.
        /// </summary>
        /// <param name="optionString"></param>
        /// <param name="batchOptionStrings"></param>
        /// <returns></returns>
        private short SearchOptionList(string optionString ,ref List<string> batchOptionStrings)
        {
            short index = -1;
            // The loop does not stop at the first match, so with duplicate entries the last
            // matching index is returned; -1 means not found.
            for (short i = 0; i < batchOptionStrings.Count; i++)
            {
                if (optionString == batchOptionStrings[i])
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// 各行から更に得た情報をもとにPrerunFileとPostrunFileの設定をする
        /// </summary>
        internal void SetPrePostRunFile()
        {
            // PrerunProgFile and PostrunProgFile are only rebuilt here from the name and
            // parameter, so this has to run after those change and before the file name list is
            // written.
            this.PrerunProgFile = SetPrePostRunFileFormat(this.PrerunProgFileName, this.PrerunProgParam);
            this.PostrunProgFile = SetPrePostRunFileFormat(this.PostrunProgFileName, this.PostrunProgParam);
        }

        /// <summary>
        /// ダブルクォーテーションで区切ったフォーマットに変換する
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        private string SetPrePostRunFileFormat(string str1, string str2)
        {
            List<Byte> chars = new List<Byte>();
            // With both parts empty the result is an empty string; otherwise it is "name" "param",
            // each part in double quotes with one space between, e.g. a name a.exe and parameter
            // -x give "a.exe" "-x".
            if (str1.Length > 0 || str2.Length > 0)
            {
                chars.Add(DELIMITER_0x22);
                // Encoding.Default is the system ANSI code page, so characters outside it do not
                // round-trip.
                foreach (var v in Encoding.Default.GetBytes(str1))
                {
                    chars.Add(v);
                }
                chars.Add(DELIMITER_0x22);
                chars.Add(0x20);
                chars.Add(DELIMITER_0x22);
                foreach (var v in Encoding.Default.GetBytes(str2))
                {
                    chars.Add(v);
                }
                chars.Add(DELIMITER_0x22);
            }
            return Encoding.Default.GetString(chars.ToArray());
        }

        /// <summary>
        /// クォーテーションで区切られた情報をIEnumerable型で取得する
        /// </summary>
        /// <param name="batchDataWrapper"></param>
        /// <param name="batchLine"></param>
        /// <param name="fileIndex"></param>
        /// <returns></returns>
        private IEnumerable<Byte[]> GetPreRunPostRunInfo(BatchData batchDataWrapper, int batchLine, short fileIndex)
        {
            string fileString = this.GetOtherFileNamesFromIndex(batchDataWrapper, batchLine, fileIndex);

            // Each double quote starts a new part; the bytes between quotes, including the space
            // between the two quoted parts, go into the current part.
            return Tool.StringToBytes(fileString, fileString.Length)
                .Aggregate(new List<List<Byte>>(), (container, x) =>
                {
                    // Text before the first quote would have no part to go into and Last() throws,
                    // so the stored string has to start with a quote or be empty; an empty string
                    // gives no parts.
                    if (x == DELIMITER_0x22) container.Add(new List<Byte>());
                    else if (x != DELIMITER_0x22) container.Last().Add(x);
                    return container;
                }).Select(a => a.ToArray());
        }

        /// <summary>
        /// BatchDataの各行から指定項目の情報を抽出する
        /// </summary>
        /// <param name="batchDataWrapper"></param>
        /// <param name="batchLine"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetOtherFileNamesFromIndex(BatchData batchDataWrapper, int batchLine ,int index)
        {
            // A negative index means the row has no such file, given as an empty string.
            if(index < 0) return "";
            return batchDataWrapper.OtherFileNameList[index];
        }

        /// <summary>
        /// BatchLine情報をQuantファイル作成のため一時保存に置くための作業
        /// </summary>
        /// <param name="index"></param>
        /// <param name="fileNames"></param>
        /// <param name="batchData"></param>
        /// <param name="lineNumber"></param>
        internal void SetOtherFileNames(ref short index , ref List<string> fileNames,BatchData batchData,int lineNumber)
        {
            // Only the method file name is added to the list, and index counts the added names so
            // the caller can assign list positions.
            if(this.MethodFileName != null)
            {
                fileNames.Add(this.MethodFileName);
                index++;
            }
        }

        internal BatchTableLineObject Clone()
        {
            // The copy goes through DataContractSerializer, so all fields are copied deeply and
            // the copy shares no lists or arrays with this object.
            MemoryStream stream = new MemoryStream();

            DataContractSerializer n = new DataContractSerializer(typeof(BatchTableLineObject));

            n.WriteObject(stream, this);
            stream.Position = 0;

            return n.ReadObject(stream) as BatchTableLineObject;
        }

        /// <summary>
        /// Gets a value indicating whether the object has been modified.
        /// </summary>
        internal bool IsModified
        {
            get
            {
                if (this._modified == true)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Set a modified flag.
        /// </summary>
        private void SetModifiedFlag( )
        {
            this._modified = true;
        }

        /// <summary>
        /// Clear the modified flag.
        /// </summary>
        internal void ClearModifiedFlag()
        {
            this._modified = false;
        }

        /// <summary>
        /// Gets or sets mode of starting sample injection.
        /// </summary>
        public short RunMode
        {
            get{ return( this._runMode ); }
            set
            { 
                this._runMode = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets wait time from clicking Start button and sample injection.
        /// </summary>
        public short RunModeWaitTime
        {
            get{ return( this._runModeWaitTime ); }
            set
            { 
                this._runModeWaitTime = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets vial number of inserting sample injector.
        /// </summary>
        public string VialNo
        {
            get{ return( this._vialNo ); }
            set
            { 
                this._vialNo = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets Sample Name.
        /// </summary>
        public string SampleName
        {
            get{ return( this._sampleName ); }
            set
            { 
                this._sampleName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets the Sample ID
        /// </summary>
        public string SampleID
        {
            get{ return( this._sampleID ); }
            set
            { 
                this._sampleID = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets sample type.
        /// </summary>
        public string SampleType
        {
            get
            {
                return( this._sampleType );
            }
            set
            { 
                this._sampleType = value;
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// Gets or sets sample type ID.
        /// </summary>
        public short SampleTypeID
        {
            get
            {
                return( this._sampleTypeID );
            }
            // Unlike most setters, setting the sample type ID does not mark the row as changed.
            set
            { 
                this._sampleTypeID = value;
            }
        }

        /// <summary>
        /// Gets or sets sample type mask
        /// </summary>
        public int SampleTypeMask
        {
            get{ return( this._sampleTypeMask ); }
            set
            { 
                this._sampleTypeMask = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets calibration level.
        /// </summary>
        public short CalibMode
        {
            get{ return( this._calibMode ); }
            set
            { 
                this._calibMode = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets a value indicates whether to integrate a sample.
        /// </summary>
        public bool DoIntegQuant
        {
            get{ return( this._doIntegQuant ); }
            set
            { 
                this._doIntegQuant = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets a value indicates whether to quantify a sample.
        /// </summary>
        public bool DoQuantitation
        {
            get{ return( this._doQuantitation ); }
            set
            { 
                this._doQuantitation = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets path where data file is saved.
        /// </summary>
        public string DataFileName
        {
            get{ return( this._dataFileName ); }
            set
            { 
                this._dataFileName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets path of analysis method file.
        /// </summary>
        public string MethodFileName
        {
            get{ return( this._methodFileName ); }
            set
            { 
                this._methodFileName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets level.
        /// </summary>
        public short Level
        {
            get{ return( this._level ); }
            set
            { 
                this._level = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets injection volume.
        /// </summary>
        public float InjVol
        {
            get{ return( this._injVol ); }
            set
            { 
                this._injVol = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets Sample Amount.
        /// </summary>
        public float SampleAmount
        {
            get{ return( this._sampleAmount ); }
            set
            { 
                this._sampleAmount = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets mode to save the amount of internal standard.
        /// </summary>
        /// <remarks> Values prepared for ParameterConstant.IS_AMOUNT_MODE are stored according to the value of ParameterConstant.IS_AMOUNT_MODE_FOR_ALL or ParameterConstant.IS_AMOUNT_MODE_FOR_EACH. </remarks>
        public short ISAmountMode
        {
            get{ return( this._iSAmountMode ); }
            set
            { 
                this._iSAmountMode = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets amount of internal standard.
        /// </summary>
        /// <remarks> The number of values for the amount of internal standards that can be saved is stipulated by the amount of internal standards specified for the method, while the value for each internal standard is saved by type. </remarks>
        public float[] ISAmount
        {
            get{ return( this._iSAmount ); }
            set
            { 
                this._iSAmount = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets dilution factor of sample.
        /// </summary>
        public float DilFactor
        {
            get{ return( this._dilFactor ); }
            set
            { 
                this._dilFactor = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets setting of report output.
        /// </summary>
        public short OutputReport
        {
            get{ return( this._outputReport ); }
            set
            { 
                this._outputReport = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets path of report format file.
        /// </summary>
        public string ReportFileName
        {
            get{ return( this._reportFileName ); }
            set
            { 
                this._reportFileName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets path of program file to be executed before analysis.
        /// </summary>
        public string PrerunProgFileName
        {
            get{ return( this._prerunProgFileName ); }
            set
            { 
                this._prerunProgFileName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets parameters of program file to be executed before analysis.
        /// </summary>
        public string PrerunProgParam
        {
            get{ return( this._prerunProgParam ); }
            set
            { 
                this._prerunProgParam = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets instruction of program file to be executed before analysis.
        /// </summary>
        public short PrerunProgramAction
        {
            get{ return( this._prerunProgramAction ); }
            set
            { 
                this._prerunProgramAction = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets path of program file to be executed after analysis.
        /// </summary>
        public string PostrunProgFileName
        {
            get{ return( this._postrunProgFileName ); }
            set
            { 
                this._postrunProgFileName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets parameters of program file to be executed after analysis.
        /// </summary>
        public string PostrunProgParam
        {
            get{ return( this._postrunProgParam ); }
            set
            { 
                this._postrunProgParam = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets instruction of program file to be executed after analysis.
        /// </summary>
        public short PostrunProgramAction
        {
            get{ return( this._postrunProgramAction ); }
            set
            { 
                this._postrunProgramAction = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets instruction setting for sample injection.
        /// </summary>
        public List<BatchData.BatchAction> BatchLineAction
        {
            get{ return( this._batchLineAction ); }
            set
            { 
                this._batchLineAction = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets memo of sample injection.
        /// </summary>
        public string DataDescription
        {
            get{ return( this._dataDescription ); }
            set
            { 
                this._dataDescription = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets bar code of sample injection.
        /// </summary>
        public string BarCode
        {
            get{ return( this._barCode ); }
            set
            { 
                this._barCode = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets option table.
        /// </summary>
        public string[] Option
        {
            get{ return( this._option ); }
            set
            { 
                this._option = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets name of sample table.
        /// </summary>
        public string TrayName
        {
            get{ return( this._trayName ); }
            set
            { 
                this._trayName = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets a value indicates whether to automatically clean up a method in analysis before analysis.
        /// </summary>
        public short DoAutoPurge
        {
            get{ return( this._doAutoPurge ); }
            set
            { 
                this._doAutoPurge = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets reference chromatogram.
        /// </summary>
        public short DoBaseline
        {
            get{ return( this._doBaseline ); }
            set
            { 
                this._doBaseline = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets setting of summary report output.
        /// </summary>
        public short SummaryReport
        {
            get{ return( this._summaryReport ); }
            set
            { 
                this._summaryReport = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets path of summary report format file.
        /// </summary>
        public string SummaryReportFileName
        {
            get{ return( this._summaryReportFile ); }
            set
            { 
                this._summaryReportFile = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets setting of Background.
        /// </summary>
        public short Background
        {
            get{ return( this._background ); }
            set
            { 
                this._background = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets file name of background.
        /// </summary>
        /// <remarks> File type of acceptable background is Chromatography file and QUANTIFY file. </remarks>
        public string BackgroundFileName
        {
            get{ return( this._backgroundFile ); }
            set
            { 
                this._backgroundFile = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets <c>Title</c> of five custom parameters.
        /// </summary>
        public string[] CustomTitle
        {
            get{ return( this._customTitle ); }
            set
            { 
                this._customTitle = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets each custom parameters.
        /// </summary>
        public string[] Custom
        {
            get{ return( this._custom ); }
            set
            { 
                this._custom = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets <c>Para A</c> of 5 custom parameters.
        /// </summary>
        public string[] CustomParaA
        {
            get{ return( this._customParaA ); }
            set
            { 
                this._customParaA = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets <c>Para B</c> of 5 custom parameters.
        /// </summary>
        public string[] CustomParaB
        {
            get{ return( this._customParaB ); }
            set
            { 
                this._customParaB = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets <c>Para C</c> of 5 custom parameters.
        /// </summary>
        public string[] CustomParaC
        {
            get{ return( this._customParaC ); }
            set
            { 
                this._customParaC = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// size list of the extended batch table.(for force fix area column)
        /// </summary>
        public List<uint> ExtendedSize
        {
            get{ return( this._extendedSize ); }
            set
            { 
                this._extendedSize = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets comparison name.
        /// </summary>
        public string SystemCheck
        {
            get{ return( this._systemCheck ); }
            set
            { 
                this._systemCheck = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets size of comparison name.
        /// </summary>
        public uint SystemCheckSize
        {
            get{ return( this._systemCheckSize ); }
            set
            { 
                this._systemCheckSize = value;
                SetModifiedFlag();
            }
        }
        public bool DoIntegTIC
        {
            get{ return( this._doIntegTIC ); }
            set
            { 
                this._doIntegTIC = value;
                SetModifiedFlag();
            }
        }
        public bool DoIntegMIC
        {
            get{ return( this._doIntegMIC ); }
            set
            { 
                this._doIntegMIC = value;
                SetModifiedFlag();
            }
        }
        public bool DoIntegMC
        {
            get{ return( this._doIntegMC ); }
            set
            { 
                this._doIntegMC = value;
                SetModifiedFlag();
            }
        }
        public bool DoSpecTableTIC
        {
            get{ return( this._doSpecTableTIC ); }
            set
            { 
                this._doSpecTableTIC = value;
                SetModifiedFlag();
            }
        }
        public bool DoSpecTableMIC
        {
            get{ return( this._doSpecTableMIC ); }
            set
            { 
                this._doSpecTableMIC = value;
                SetModifiedFlag();
            }
        }
        public bool DoSpecTableMC
        {
            get{ return( this._doSpecTableMC ); }
            set
            { 
                this._doSpecTableMC = value;
                SetModifiedFlag();
            }
        }
        public bool DoSpecTableLCPDA
        {
            get{ return( this._doSpecTableLCPDA ); }
            set
            { 
                this._doSpecTableLCPDA = value;
                SetModifiedFlag();
            }
        }
        public bool DoSpecTablePlusMS
        {
            get{ return( this._doSpecTablePlusMS ); }
            set
            { 
                this._doSpecTablePlusMS = value;
                SetModifiedFlag();
            }
        }
        public short SpecTableDetectorType
        {
            get{ return( this._specTableDetectorType ); }
            set
            { 
                this._specTableDetectorType = value;
                SetModifiedFlag();
            }
        }
        public bool DoLibSearch
        {
            get{ return( this._doLibSearch ); }
            set
            { 
                this._doLibSearch = value;
                SetModifiedFlag();
            }
        }

        public List<string> ExtendedColumnData
        {
            get{ return( this._extendedColumnData ); }
            set
            { 
                this._extendedColumnData = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Returns null both for an unknown program id and for a known id with no value in this
        /// row.
        /// </summary>
        public string GetExtendedColumnValue(string progId)
        {
            string val;
            if (_extendedColumnDataMap.TryGetValue(progId, out val) == false)
            {
                return null;
            }
            return val;
        }
        /// <summary>
        /// Gets or sets file name of tuning file.
        /// </summary>
        public string TuningFilaName
        {
            get{ return( this._tuningFilaName ); }
            set
            { 
                this._tuningFilaName = value;
                SetModifiedFlag();
            }
        }
        public short SystemSuitability
        {
            get{ return( this._systemSuitability ); }
            set
            { 
                this._systemSuitability = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets number of process cells.
        /// </summary>
        public short ActionNum
        {
            get{ return( this._actionNum ); }
            set
            { 
                this._actionNum = value;
                SetModifiedFlag();
            }
        }
        /// <summary>
        /// Gets or sets file name of autosampler file
        /// </summary>
        internal string AutoSamplerFileName{
            get{ return( this._autoSamplerFileName ); }
            // The autosampler and sampler file name setters do not mark the row as changed.
            set
            { 
                this._autoSamplerFileName = value;
            }
        }
        /// <summary>
        /// Gets or sets file name of sample file.
        /// </summary>
        internal string SamplerFileName
        {
            get{ return( this._samplerFileName ); }
            set
            { 
                this._samplerFileName = value;
            }
        }
        /// <summary>
        /// Gets or sets path of program file to be executed before analysis.
        /// </summary>
        internal string PrerunProgFile
        {
            // These hold the quoted name-and-parameter form built by SetPrePostRunFile or read
            // from the structure, and setting them does not mark the row as changed.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets path of program file to be executed after analysis.
        /// </summary>
        internal string PostrunProgFile
        {
            get;
            set;
        }
        /// <summary>
        /// Path of batch file
        /// </summary>
        internal string BatchFilePath
        {
            // Must be set before loading with path conversion on, since converted paths are built
            // from this file's directory.
            get { return _filePath; }
            set { _filePath = value; }
        }
    }
}
