/*
 * Reads a GC/MS batch file's compound-storage streams into the inherited BatchData model.
 * LoadBatchData runs four stream loaders in a fixed order. The batch table stream goes first
 * because it sets _batchLineNumber and BatchTableLineList. The data comment, system check and
 * action loaders then walk those table lines to slice their own streams. Private structs mirror
 * the on-disk records and are filled through BytesToStructure; the Create* methods turn each
 * struct into the model's setting, table line and action types, remapping codes and giving fixed
 * defaults to fields this format lacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// Adds no instance fields; every loader writes into members inherited from BatchData. The
    /// table stream loader must run before the others because they iterate the BatchTableLineList
    /// it builds.
    /// </summary>
    public class GcmsBatchData : BatchData
    {
        #region サブストレージ名
        /// <summary>
        /// Substorage name that the constructor stores in _myStorageName; the stream names below
        /// are opened through GetStream.
        /// </summary>
        private const string STGN_GCMSBATCHTABLE = "GCMS Batch Table";
        #endregion

        #region POC : ストリーム名
        /// <summary>
        /// Stream laid out as one S_BATCH header, then max_rows S_BATCH_TABLE records, then the
        /// data file name block, the fixed-width table file names and the fixed-width table
        /// options, in that order.
        /// </summary>
        private const string STMN_BATCHTABLE = "Batch Table";
        /// <summary>
        /// Stream of comment bytes laid end to end, one slice per table line, each
        /// data_comment_size bytes long.
        /// </summary>
        private const string STMN_DATACOMMENT = "Data Comment";
        /// <summary>
        /// Stream of S_SYSTEMCHECK records packed back to back, one for each line whose
        /// system_check_num is 1.
        /// </summary>
        private const string STMN_SYSTEMCHECK = "System Check";
        /// <summary>
        /// Stream of S_BATCH_ACTION records grouped by line in table order, action_num records per
        /// line.
        /// </summary>
        private const string STMN_ACTION = "Action";
        #endregion

        #region  構造体宣言

        #region POC : ファイルの構造体
        /// <summary>
        /// Header record at the very start of the batch table stream. It is marshalled
        /// sequentially, so field order and sizes must match the file byte for byte. max_rows,
        /// max_tablefiles and max_tableoptions fix how many records and strings follow, and
        /// len_datafiles is the byte length of the data file name block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_BATCH
        {
            // ヘッダ
            internal Int16 max_rows;                // 行数はバイト数で最大の10000
            internal Int16 max_tablefiles;
            internal Int16 max_tableoptions;
            internal Int16 reserve1;

            internal Int32 len_datafiles;

            // リンク情報
            internal Int16 start_row_mode;
            internal Int16 start_row;
            internal Int16 batch_mode;
            internal Int16 ascii_conv_mode;
            internal Int32 ascii_conv_items;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal Byte[] ascii_conv_delimit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] ascii_conv_file;
            internal Int16 auto_filename;
            internal Int16 aia_conv_mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] aia_conv_file;
            internal Int32 qaqc_mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] qaqc_file;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] def_data_folder;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] def_method_folder;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] def_report_folder;
            internal Int32 def_folder_mode;
            /// <summary>
            /// Inline byte arrays add exactly SizeConst bytes each, so OptionTitle occupies 10 × 16
            /// = 160 bytes of the header.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10 * 16)]
            internal Byte[] OptionTitle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            internal Byte[] auto_filename_items;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            internal Byte[] reserve2;
        };
        /// <summary>
        /// One record per batch row, read max_rows times after the header. Info is a struct laid
        /// out inline, so its whole size counts toward each record's length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_BATCH_TABLE
        {
            //リンク情報
            internal Int16 row;
            internal Int16 methodfile_index;
            internal Int16 tunefile_index;      // [-1]  
            internal Int16 repfmtfile_index;
            internal Int16 backfile_index;
            internal Int16 prerunfile_index;
            internal Int16 postrunfile_index;
            /// <summary>
            /// Only the value 1 gives a line a system check record; CreateBatchTableLine turns
            /// every other value into a size of 0.
            /// </summary>
            internal Int16 system_check_num;
            /// <summary>
            /// Number of action records this line owns in the action stream; LoadActionStream also
            /// sums it to check that stream's length.
            /// </summary>
            internal Int16 action_num;
            internal Int16 smplrfile_index;     // [-1]  在来AOCを使用する場合
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            internal Int16[] option_index;      
            internal Int16 reserve2;            // [sumrepfile_index] 
            /// <summary>
            /// Byte length of this line's slice in the data comment stream; 0 gives the line an
            /// empty slice.
            /// </summary>
            internal UInt32 data_comment_size;  
            internal UInt32 reserve3;           //customparam_pos UInt32

            // 情報(サンプルリスト)
            internal S_BATCH_TABLE_INFO Info;
           
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            internal Byte[] reserve4;
        };

        /// <summary>
        /// Per-row sample information embedded inline in S_BATCH_TABLE, so its layout shifts every
        /// field after it in the row record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_BATCH_TABLE_INFO
        {           
            internal Int16 run_mode;
            internal Int16 wait_period;
            /// <summary>
            /// CreateBatchTableLine stores this number as its decimal text in ASCII bytes rather
            /// than as a raw value.
            /// </summary>
            internal Int16 vial_num;    // 2010 : ASCIIコードの1バイトを2バイトにパックされているようです
            internal Int16 reserve1;    //2010 : vial_num[2]

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024/16)]
            internal Byte[] smpl_name;  //64byte
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512/16)]
            internal Byte[] smpl_id;    //32byte
            /// <summary>
            /// TableBatchCtrl::TABLE_INFO::smpl_type_modeはReserve0に格納されました②
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512/16)]
            internal Byte[] smpl_type;  //32byte
            internal Int16 smpl_type_mask;  //2010 公開版ではフィールドが増えてます smpl_type_mask
            internal Int16 smpl_type_id;

            /// <summary>
            /// Raw code translated through IoSettings.CALIBRATE_MODE in CreateBatchTableLine;
            /// unmatched codes become NOT_USED.
            /// </summary>
            internal Int16 calibrate_mode;
            internal Int16 proc_mode;
            internal Int16 report;
            internal Int16 level;
            internal Int16 multi_inj_num;
            internal Int16 is_amount_mode;
            /// <summary>
            /// 32 floats that CreateBatchTableLine hands on by reference to line.Info.is_amount.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal float[] is_amount;

            internal float smpl_amount;
            internal float dil_factor;
            internal float inj_vol;
            internal float reserve3;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal Byte[] barcode;
            internal Int16 prerun_mode;        // 2010 : 公開版でも無い (2010 : postrun_mode)
            internal Int16 postrun_mode;        // 2010 : 公開版でも無い(2010 : epa_smpl_id[16])
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            internal Byte[] epa_smpl_id;
            internal float ext_vol;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            internal Byte[] reserve4;
        };

        /// <summary>
        /// Fixed-length action record. With four Int16 fields and a 256-byte parameter, its
        /// marshalled size is 8 + 256 = 264 bytes, which LoadActionStream compares against the
        /// stream length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_BATCH_ACTION
        {
            internal Int16 target;      //分析対象のデータ数, EX : 1=single, 2=First used in a sequence of 2, 3=Second used in a sequence of 2,...
            internal Int16 judge;       //対象一覧の中での判定条件
            internal Int16 action;      //実施するメゾッドの指定方法
            internal Int16 reserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            internal Byte[] parameter;
        };

        /// <summary>
        /// Whole system check record. Its marshalled size becomes system_check_size in
        /// CreateBatchTableLine, and LoadSystemCheckStream reads one per flagged line but acts only
        /// on Items.bRunAutotune.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_SYSTEMCHECK
        {
            internal S_SYSTEMCHECK_SET Set;
            internal S_SYSTEMCHECK_ITEMS Items;
        };

        /// <summary>
        /// Threshold settings. Under sequential layout, each 2-byte ushort followed by a 4-byte int
        /// gets 2 padding bytes so the int starts on a 4-byte boundary: wSeptum sits at offset 0,
        /// bSeptum at 4 and wInsert at 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_SYSTEMCHECK_SET
        {  // 閾値情報
	        internal ushort wSeptum;		//ushort→2バイト
	        internal int bSeptum;		//bool→4バイト
	        internal ushort wInsert;		//ushort→2バイト
	        internal int bInsert;		//bool→4バイト
	        internal ushort wColumn;		//ushort→2バイト
	        internal int bColumn;		//bool→4バイト
            internal UInt32 dwFilament;     // 2010　サンプルバイアルの位置(dwFilament)
	        internal int bFilament;		//bool→4バイト
            internal UInt32 dwIonBox;       // 2010　ヘッドスペース部の位置
	        internal int bIonBox;		//bool→4バイト
            internal UInt32 dwDetector;     // 2010　洗浄バイアルの位置(Detector)
	        internal int bDetector;		//bool→4バイト
            internal UInt32 dwTMP;          // 2010　待機部の位置     // 2010　フラッシュ部の位置
	        internal int bTMP;		    //bool→4バイト
            internal UInt32 dwRP;           // 2010　プレインジェクション部の位置
	        internal int bRP;		    //bool→4バイト
            internal UInt32 dwRPOil;        // 2010　ポストインジェクション部の位置
	        internal int bRPOil;		//bool→4バイト
            internal UInt32 dwIG;           // 2010　待機部側の洗浄の位置
	        internal int bIG;		    //bool→4バイト
            internal UInt32 dwPG;           // 2010　溶媒洗浄の部の位置
	        internal int bPG;		    //bool→4バイト
	        internal ushort wInjLeak;		//ushort→2バイト
	        internal int bInjLeak;		//bool→4バイト
	        internal ushort wInjTemp;		//ushort→2バイト
	        internal int bInjTemp;		//bool→4バイト
	        internal ushort wOvenTemp;		//ushort→2バイト
	        internal int bOvenTemp;		//bool→4バイト
	        internal ushort wIFTemp;		//ushort→2バイト
	        internal int bIFTemp;		//bool→4バイト
	        internal float fNoiseLevel;		//float→4バイト
	        internal int bNoiseLevel;		//bool→4バイト
	        internal ushort wVacuumLeak;		//ushort→2バイト
	        internal int bVacuumLeak;		//bool→4バイト
	        internal ushort wRF;		    //ushort→2バイト
	        internal int bRF;		    //bool→4バイト
	        internal ushort wSignalIntRetio;		//ushort→2バイト
	        internal int bSignalIntRetio;		//bool→4バイト
	        internal ushort wMassNoCal;		//ushort→2バイト
	        internal int bMassNoCal;		//bool→4バイト
	        internal ushort wResolution;		//ushort→2バイト
	        internal int bResolution;		//bool→4バイト
            /// <summary>
            /// Fixed 256-byte name buffer (128 × 2) laid out inline.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128*2)]
            internal byte[] TuningFilename;	//TCHAR→1バイト
	        internal int bTuning;		//bool→4バイト
	        internal short nSignalInt;		//short→2バイト
	        internal int bSignalInt;		//bool→4バイト
	        internal float fIonVolume;		//float→4バイト
	        internal int bIonVolume;		//bool→4バイト
	        internal ushort wMassPattern;		//ushort→2バイト
	        internal int bMassPattern;		//bool→4バイト
	        internal ushort wMassPatternGap;		//ushort→2バイト
	        internal int bMassPatternGap;		//bool→4バイト
	        internal UInt32 dwTMPOil;		//DWORD→4バイト
	        internal int bTMPOil;		//bool→4バイト
	        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            internal ushort[] wReserve;		//ushort→2バイト

            /// <summary>
            /// Both nested structs are laid out inline after wReserve, so their sizes add to
            /// S_SYSTEMCHECK and hence to every system_check_size.
            /// </summary>
            internal S_HS20_SYSCHK_SETTINGS hs20_set;

            internal S_GC_SYSTEMCHECK_SET gc2010_set;
        };

        /// <summary>
        /// 2010 : 公開版には存在しない メンバー
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_HS20_SYSCHK_SETTINGS
        {
            // CHS20S_SYSCHK_SETTINGSはシステムチェック情報をwVersion変数で識別する
            internal ushort wVersion;     // バージョン情報
            internal ushort wReserved;// 何故か２バイト空いている。。。
            internal short nProc;	     // HS2020プロセス設定
	        internal short nV1;		     // HS20V1設定
	        internal short nV2;		     // HS20V2設定
	        internal short nNeedle;	     // HS20ニードル設定
        };

        /// <summary>
        /// Mixes single bytes with floats. The five leading bytes take offsets 0 to 4, so 3 padding
        /// bytes come before fLcdBackLight at offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_GC_SYSTEMCHECK_SET
        {
            //~~~ CHS20S_GC_SYSTEMCHECK_SET ~~~~~~~~~~~
            //追加情報
            internal byte byLcdBackLight;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byFanMotor;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte bySeptum;	        //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byInsert;	        //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byCRGCoolant;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE

            //閾値情報
            internal float fLcdBackLight;	//追加情報：交換要求の有無
            internal float fFanMotor;	    //追加情報：交換要求の有無
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            internal float[] fSeptum;	    //追加情報：交換までの残り時間
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            internal float[] fInsert;	    //追加情報：交換までの残り時間
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            internal float[] fCRGCoolant;	//追加情報：交換までの残り時間

            /// <summary>
            /// The sixteen single-byte codes from here to byDetFlowTest fill exactly 16 bytes, so
            /// fHeaterSensor after them needs no padding.
            /// </summary>
            internal byte byHeaterSensor;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byDCVoltage;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byEnvironment;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byPrimaryPressure;	//NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byBaselineNoiseDrift;	//NativeEnums.S_GC_SYSTEMCHECK_CODE

            internal byte byCPU;	        //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byDetROM;	        //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byDetAD;	        //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byDetHighVoltage;	//NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byDetIgnite;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byECDCell;	        //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byCarrierFlowTest;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byFlowUnitROM;	//NativeEnums.S_GC_SYSTEMCHECK_CODE

            internal byte byFlowUnitAD;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byFlowControl;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE
            internal byte byDetFlowTest;	    //NativeEnums.S_GC_SYSTEMCHECK_CODE

            //追加
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            internal float[] fHeaterSensor;	    //追加情報：測定値   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal float[] fDCVoltage;	    //追加情報：測定値   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            internal float[] fEnvironment;	    //追加情報：測定値   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            internal float[] fPrimaryPressure;	//追加情報：測定値   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal float[] fBaselineNoise;	//追加情報：測定値   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal float[] fBaselineDrift;	//追加情報：測定値   
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal float[] fDetADStandardVol;	//追加情報：規定電圧 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal float[] fDetHighVoltage;	//追加情報：規定電圧 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            internal float[] fECDCell;	        //追加情報：測定値
        };

        /// <summary>
        /// Execution flags, each a 4-byte int used as a bool; a nonzero bRunAutotune is the only
        /// one the loader acts on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8 /* float 型4バイト */, CharSet = CharSet.Ansi)]
        private struct S_SYSTEMCHECK_ITEMS
        {  // 実効情報
	        internal Int32 bRunConsumables;	//bool→4バイト
	        internal Int32 bRunGCCheck;		//bool→4バイト
	        internal Int32 bRunMSCheck;		//bool→4バイト
	        internal Int32 bRunAutotuneNG;		//bool→4バイト
	        internal Int32 bRunAutotune;		//bool→4バイト
	        internal Int32 bRunReport;		//bool→4バイト
	        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            internal Int32[] reserve;			    //int→4バイト
        };
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// GC/MS用バッチファイルデータクラスのコンストラクタ
        /// </summary>
        public GcmsBatchData() : base()
        {
            // Sets the inherited storage name to the GC/MS batch table substorage before any
            // stream is opened.
            _myStorageName = STGN_GCMSBATCHTABLE;
        }
        #endregion

        #region バッチ
        /// <summary>
        /// バッチファイルロード関数
        /// </summary>
        internal override IoModuleResult LoadBatchData(out BatchData batchData)
        {
            // batchData is set to this at the end whatever hr turns out to be, so the returned
            // result is the only sign of failure.
            batchData = null;
            IoModuleResult hr = IoModuleResult.S_OK;

            // hr starts at S_OK, so the table stream always loads. Each later loader runs only if
            // Tool.Succeeded accepts the previous result, and SetLastError records each result on
            // _fileObj.
            if (Tool.Succeeded(hr))
            {
                hr = this.LoadBatchTableStream();
                _fileObj.SetLastError(hr);
            }
            if (Tool.Succeeded(hr))
            {
                // Must follow the table load because comments are sliced by each table line's
                // data_comment_size.
                hr = this.LoadDataCommentStream();
                _fileObj.SetLastError(hr);
            }
            if (Tool.Succeeded(hr))
            {
                // Reads records only for lines whose system_check_size was set while the table
                // loaded.
                hr = this.LoadSystemCheckStream();
                _fileObj.SetLastError(hr);
            }
            if (Tool.Succeeded(hr))
            {
                // Action records are grouped by each line's action_num, so this also needs the
                // table lines.
                hr = this.LoadActionStream();
                _fileObj.SetLastError(hr);
            }
          
            // 2010 : ダミーデータを大量生産(公開版での初期化を真似る)
            BatchExStartUp1 = new BatchExStartUp();
            // No loader fills start-up or shut-down settings, so both are left as fresh default
            // objects.
            BatchExShutDown1 = new BatchExShutDown();
            BatchCustomParameterList = new List<BatchCustomParameter>();
            // Builds one BatchCustomParameter per batch line, even when a loader failed, using
            // whatever _batchLineNumber holds. Each entry of parameter5Lines gets a new line whose
            // name, formula and A, B and C are empty strings rather than null.
            for (int i = 0; i < _batchLineNumber; i++)
            {
                BatchCustomParameter c = new BatchCustomParameter();
                for (int h = 0; h < c.parameter5Lines.Length; h++)
                {
                    BatchCustomParameterLine hoge = new BatchCustomParameterLine();
                    hoge.name = "";
                    hoge.Formula = "";
                    hoge.A = "";
                    hoge.B = "";
                    hoge.C = "";
                    c.parameter5Lines[h] = hoge;
                }
                BatchCustomParameterList.Add(c);
            }

            batchData = this;
            return hr;
        }

        /// <summary>
        /// バッチファイルセーブ関数
        /// </summary>
        internal override IoModuleResult SaveBatchData(ref BatchData batchData)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// バッチファイルロード関数
        /// </summary>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult LoadBatchTableStream()
        {
            IoModuleResult hr = IoModuleResult.E_FAIL;
            IStream iStream = null;
            String strStreamName = STMN_BATCHTABLE;

            try
            {
                // GetStream's result does not decide the outcome. A null stream returns E_FAIL at
                // once, and that early return still passes through finally, so CloseStream gets a
                // null stream. Otherwise hr is overwritten by the outcome of the reads.
                hr = this.GetStream(strStreamName, out iStream);
                if (iStream == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                // The whole stream is copied into memory and read front to back. The reads below
                // follow the file's section order, so moving any of them would misalign every
                // later section.
                using (BinaryReader br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(iStream))))
                {
                    // セットアップ
                    S_BATCH sBatch = BytesToStructure<S_BATCH>(br);
                    // sBatchからsettingを求める
                    this.BatchSetting1 = this.CreateBatchSetting(sBatch);
                    // 選択サンプルの行数
                    this._batchLineNumber = this.BatchSetting1.max_rows;

                    // テーブル
                    this.BatchTableLineList = new List<BatchData.BatchTableLine>();
                    S_BATCH_TABLE sBatchTblLine;
                    // One table record per row. _batchLineNumber was just taken from
                    // BatchSetting1.max_rows, which is the header's max_rows, and the later
                    // loaders size their lists from it. A zero or negative max_rows reads no
                    // records.
                    for (int row = 0; row < sBatch.max_rows; row++)
                    {
                        sBatchTblLine = BytesToStructure<S_BATCH_TABLE>(br);

                        // テーブルから、tableLineを求める
                        BatchData.BatchTableLine batchTblLine = this.CreateBatchTableLine(sBatchTblLine);
                        this.BatchTableLineList.Add(batchTblLine);
                    }
                    // データファイル
                    var buf = br.ReadBytes(sBatch.len_datafiles);
                    // Decoded with Encoding.Default and split on tab or NUL. Split keeps empty
                    // pieces, so the bytes "a\tb\0" yield "a", "b" and one empty string, all
                    // appended to DataFileNameList.
                    string[] dataFileName = System.Text.Encoding.Default.GetString(buf).Split(DelimiterDataFileName);
                    this.DataFileNameList.AddRange(dataFileName);

                    // テーブルファイル名
                    for (int i = 0; i < sBatch.max_tablefiles; i++)
                    {
                        // Each table file name is a fixed 256-byte field, and only the bytes
                        // before the first NUL are kept: "ABC\0xyz" gives "ABC", while a field
                        // with no NUL keeps all 256 bytes.
                        var tableOptions = br.ReadBytes(TableFileNameLength).TakeWhile(delegate (byte oneChar) { return oneChar != TerminalSymbolTableFileName; }).ToArray();
                        this.OtherFileNameList.Add(Encoding.Default.GetString(tableOptions));
                    }

                    // テーブルオプション
                    for (int i = 0; i < sBatch.max_tableoptions; i++)
                    {
                        // Same cut-at-first-NUL rule on 32-byte fields, but decoded as ASCII, so
                        // any byte above 0x7F comes out as '?'.
                        var tableOptions = br.ReadBytes(TableOptionStringLength).TakeWhile(delegate (byte oneChar) { return oneChar != TerminalSymbolTableOption; }).ToArray();
                        this.BatchOptionList.Add(Encoding.ASCII.GetString(tableOptions));
                    }

                    // Success is set only after every section was read. An exception from a short
                    // stream makes the method return E_FAIL.
                    hr = IoModuleResult.S_OK;
                }
            }
            catch (System.Exception)
            {
                // Any exception, such as one thrown while marshalling a record, turns the result
                // into E_FAIL, yet entries already added to the lists stay there.
                hr = IoModuleResult.E_FAIL;
            }
            finally
            {
                // Closes the stream on every exit path, including the early return for a missing
                // stream.
                this.CloseStream(iStream);
            }

            return hr;
        }

        /// <summary>
        /// バッチのデータコメント列ロード関数
        /// </summary>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult LoadDataCommentStream()
        {
            IoModuleResult hr = IoModuleResult.E_FAIL;
            IStream iStream = null;
            String strStreamName = STMN_DATACOMMENT;

            try
            {
                // A missing comment stream is not an error: S_FALSE is returned and
                // BatchDataCommentList is left as it was.
                hr = this.GetStream(strStreamName, out iStream);
                if (iStream == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                // データコメントが存在しない場合、FALSEが返却される

                // モジュール内に、バッチ行数分の通りの数のストリングスを保有する
                this.BatchDataCommentList = new List<string>(_batchLineNumber);

                // Comment bytes are sliced in table order, each line taking the next
                // data_comment_size bytes. With sizes 4, 0 and 6, bytes 0–3 go to the first line,
                // the second line gets an empty slice and bytes 4–9 go to the third. When the
                // stream runs short, Take just yields fewer bytes.
                var arrReadByte = CompoundFile.ReadStream(iStream);

                if (arrReadByte.Length != 0)
                {
                    foreach (var batchTableLine in this.BatchTableLineList)
                    {
                        var strBuf = arrReadByte.Take((int)(batchTableLine.data_comment_size)).ToArray();
                        this.BatchDataCommentList.Add(Tool.BytesToString(strBuf));
                        arrReadByte = arrReadByte.Skip((int)(batchTableLine.data_comment_size)).ToArray();
                    }
                }
                else
                {
                    //データ列がなかった場合にダミー値を挿入する。
                    for (int i = 0; i < _batchLineNumber; i++)
                    {
                        // An empty stream still yields one empty comment per batch line, keeping
                        // the list as long as the table.
                        this.BatchDataCommentList.Add("");
                    }
                }

                hr = IoModuleResult.S_OK;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                this.CloseStream(iStream);
            }

            // An exception skips the S_OK assignment and leaves hr at whatever GetStream returned.
            return hr;
        }

        /// <summary>
        /// システムチェックストリームロード関数
        /// </summary>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult LoadSystemCheckStream()
        {
            // ダミー値で初期化
            this.SystemCheckList = new List<string>(_batchLineNumber);
            // SystemCheckList gets one empty string per batch line before the stream is opened, so
            // it has that length even when the stream is missing. Nothing read below is stored in
            // it.
            for (int i = 0; i < _batchLineNumber; i++)
            {
                //  2010公開版では空文字列は格納されないようです
                this.SystemCheckList.Add("");
            }
            IoModuleResult hr = IoModuleResult.E_FAIL;
            IStream iStream = null;
            String strStreamName = STMN_SYSTEMCHECK;

            try
            {
                hr = this.GetStream(strStreamName, out iStream);
                if (iStream == null)
                {
                    // A missing stream returns S_FALSE, and every line keeps the tune_on value set
                    // by CreateBatchTableLine.
                    return IoModuleResult.S_FALSE;
                }

                using (BinaryReader br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(iStream))))
                {
                    foreach (var batchTableLine in this.BatchTableLineList)
                    {
                        // systemcheckが存在しない場合、FALSEが返却される
                        if (batchTableLine.system_check_size != 0)
                        {
                            // systemcheck →Autotune
                            var structSysemCheck = BytesToStructure<S_SYSTEMCHECK>(br);

                            // A nonzero bRunAutotune overrides the TUNE_NONE default. Assigning
                            // through the foreach variable compiles only because BatchTableLine is
                            // a reference type, so the change lands on the list entry itself.
                            if (structSysemCheck.Items.bRunAutotune != 0)
                            {
                                batchTableLine.Info.tune_on = (Int16)IoSettings.BatchInfoTuneOn.TUNE_BYMETHOD;
                            }
                        }
                    }
                }
                hr = IoModuleResult.S_OK;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                this.CloseStream(iStream);
            }

            // As with comments, an exception leaves hr at the GetStream result instead of S_OK.
            return hr;
        }

        /// <summary>
        /// アクションストリームロード関数
        /// </summary>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult LoadActionStream()
        {
            IoModuleResult hr = IoModuleResult.E_FAIL;
            IStream iStream = null;
            String strStreamName = STMN_ACTION;

            try
            {
                hr = this.GetStream(strStreamName, out iStream);
                if (iStream == null)
                {
                    // A missing stream becomes S_FALSE rather than an early return, so the padding
                    // step after finally still runs.
                    hr = IoModuleResult.S_FALSE;
                }
                else
                {
                    var arrReadByte = CompoundFile.ReadStream(iStream);

                    // An empty stream adds no lists here and leaves hr at the GetStream result;
                    // the padding step later supplies one empty list per line.
                    if (arrReadByte.Length != 0)
                    {
                        short i_BatchActionNumMax = 0;
                        // バッチ行テーブルデータ収集
                        foreach (var batchTableLine in this.BatchTableLineList)
                        {
                            // Expected record count across all lines, held in a short, so in an
                            // unchecked context a total above 32767 wraps to a negative number and
                            // fails the size match.
                            i_BatchActionNumMax += batchTableLine.action_num;
                        }
                        // The byte size for the check comes from CompoundFile.GetStreamSize on the
                        // open stream, not from the copied array.
                        int i_SizeActionStream = CompoundFile.GetStreamSize(iStream);
                        int i_SizeOfActionData = Marshal.SizeOf(typeof(S_BATCH_ACTION));
                        // The record stride defaults to the marshalled 264 bytes. For example, 3
                        // actions in a 792-byte stream match 3 × 264 and nothing is skipped. 2
                        // actions in a 1072-byte stream do not match 528, so the stride becomes
                        // 536 and 272 bytes are skipped after each record.
                        int i_SizeOfActionData_def = i_SizeOfActionData;
                        // If the stream is not exactly count × marshalled record size, each record
                        // is treated as 536 bytes. The extra bytes past the declared struct are
                        // skipped after each record.
                        if (i_BatchActionNumMax * i_SizeOfActionData != i_SizeActionStream)
                        {
                            // ストリームのサイズから逆算
                            i_SizeOfActionData_def = 536;
                        }
                        //構造体の可変長対応
                        using (BinaryReader br = new BinaryReader(new MemoryStream(arrReadByte)))
                        {
                            // Each table line gets its own list in table order, even when its
                            // action_num is zero or negative, so entry positions follow the table
                            // lines.
                            foreach (var batchTableLine in this.BatchTableLineList)
                            {
                                List<BatchAction> batchActionLine = new List<BatchAction>();
                                for (short action_index = 0; action_index < batchTableLine.action_num; action_index++)
                                {
                                    // Each record is read at the marshalled struct size. Any
                                    // per-record padding is skipped right after each record.
                                    S_BATCH_ACTION sBatchActionLine = BytesToStructure<S_BATCH_ACTION>(br);

                                    batchActionLine.Add(this.CreateBatchAction(sBatchActionLine));
                                    //構造体の可変長対応
                                    int i_SizeDifference = i_SizeOfActionData_def - i_SizeOfActionData;
                                    if (i_SizeDifference > 0)
                                    {
                                        // ReadBytes here only advances the reader past the gap;
                                        // the skipped bytes are discarded.
                                        br.ReadBytes(i_SizeDifference);
                                    }
                                }
                                this.BatchActionList.Add(batchActionLine);
                            }
                        }
                        // S_OK is reached only when a non-empty stream was read without an
                        // exception.
                        hr = IoModuleResult.S_OK;
                    }
                }
            }
            catch (System.Exception)
            {
                // An exception keeps the lists already added, and the padding below then completes
                // the count.
                hr = IoModuleResult.E_FAIL;
            }
            finally
            {
                this.CloseStream(iStream);
            }

            // Runs after finally on every path, failures included. BatchActionList is topped up
            // with empty lists until it has _batchLineNumber entries, so code indexing it by line
            // finds an entry. A longer list is never trimmed.
            if (this.BatchActionList.Count < _batchLineNumber)
            {
                // ストリーム空だとしても、行数分必要（アクションキックの処理）
                for (int i = this.BatchActionList.Count; i < _batchLineNumber; i++)
                {
                    this.BatchActionList.Add(new List<BatchAction>());
                }
            }
            return hr;
        }

        /// <summary>
        /// 構造体Batchから、BatchDataのセットアップ引数に変換。
        /// </summary>
        /// <param name="structure"></param>
        /// <returns></returns>
        private BatchData.BatchSetting CreateBatchSetting(S_BATCH structure)
        {
            // Copies the header's counts and link fields. Fields this header lacks get fixed
            // values: zero for the extra-column and custom-parameter lengths, end_row 1,
            // lTempStartRow 1, and null for arrays with no source.
            var setting = new BatchData.BatchSetting();
            setting.max_rows = structure.max_rows;
            setting.max_tablefiles = structure.max_tablefiles;
            setting.max_tableoptions = structure.max_tableoptions;
            setting.max_tableexcolumn = 0; // SMPTable.axになにするか
            setting.structure_version = IoSettings.GCMSBatchversion;
            setting.len_datafiles = structure.len_datafiles;
            setting.len_excolumtitle = 0;
            setting.len_customparam = 0;

            setting.start_row_mode = structure.start_row_mode;
            setting.succeed_mode = 0;
            setting.start_row = structure.start_row;
            setting.end_row_mode = 0;
            setting.end_row = 1;
            setting.repeat_batch_run = 0;

            setting.batch_mode = structure.batch_mode;
            
            setting.ascii_conv_mode = structure.ascii_conv_mode;
            setting.ascii_conv_items = structure.ascii_conv_items;
            setting.lTempStartRow = 1;
            // Arrays are reference types, so the setting and the struct share these buffers rather
            // than holding copies.
            setting.ascii_conv_delimit = structure.ascii_conv_delimit;
            setting.ascii_conv_file = structure.ascii_conv_file;
            setting.auto_filename = structure.auto_filename;

            // AIA options are rebuilt bit by bit: bit 0x0001 becomes AIA_CONV_WITH_PEAKTABLE, bit
            // 0x0010 becomes AIA_CONV_WITH_QUANTTABLE, and other bits are dropped. A stored 0x0011
            // sets both flags; 0x0100 sets neither.
            setting.aia_conv_mode = 0;
         
            if ((structure.aia_conv_mode & 0x0001) != 0)
            {
                setting.aia_conv_mode |= (short)IoSettings.AIA_CONV_OPTION.AIA_CONV_WITH_PEAKTABLE;
            }
            if ((structure.aia_conv_mode & 0x0010) != 0)
            {
                setting.aia_conv_mode |= (short)IoSettings.AIA_CONV_OPTION.AIA_CONV_WITH_QUANTTABLE;
            }
            setting.aia_conv_file = null;
            setting.conv_mode = 0;
            setting.reserve3 = 0;

            setting.qaqc_mode = structure.qaqc_mode;
            setting.qaqc_file = structure.qaqc_file;
            setting.def_data_folder = structure.def_data_folder;
            setting.def_method_folder = structure.def_method_folder;
            setting.def_report_folder = structure.def_report_folder;
            setting.def_folder_mode = structure.def_folder_mode;
            setting.OptionTitle = structure.OptionTitle;
            setting.use_ExColumnTitle = null; // Protoになし
            setting.auto_filename_items = structure.auto_filename_items;

            // GCMSBatch  -> LS
            setting.auto_filename_items = new byte[structure.auto_filename_items.Length];
            
            // Each item code is remapped on its own. Values up to AFI_SAMPLENAME2 keep their
            // number, AFI_POSITION becomes AFI_VIAL_POS and every other value becomes
            // AFI_NOT_USED. Codes are compared as bytes, so the numeric order of those enum
            // members decides which codes pass unchanged.
            for (int i = 0; i < (structure.auto_filename_items).Length; i++)
            {
                if (structure.auto_filename_items[i] <= (byte)IoSettings.AUTOFILENAME_ITEMLIST.AFI_SAMPLENAME2)
                {
                    setting.auto_filename_items[i] = structure.auto_filename_items[i];
                }
                else if (structure.auto_filename_items[i] == (byte) IoSettings.AUTOFILENAME_ITEMLIST.AFI_POSITION)
                {
                    setting.auto_filename_items[i] = (byte)IoSettings.AUTOFILENAME_ITEMLIST.AFI_VIAL_POS;
                }
                else
                {
                    setting.auto_filename_items[i] = (byte)IoSettings.AUTOFILENAME_ITEMLIST.AFI_NOT_USED;
                }
            }

            setting.auto_filename_prefix = null;
            setting.auto_increment_filename = 0;    
            setting.reserve4 = null;

            return setting;
        }

        /// <summary>
        /// 構造体S_BATCH_TABLEから、BatchDataのセットアップ引数に変換。
        /// </summary>
        /// <param name="structure"></param>
        /// <returns></returns>
        private BatchData.BatchTableLine CreateBatchTableLine(S_BATCH_TABLE structure)
        {
            var line = new BatchData.BatchTableLine();

            line.row = structure.row;
            line.methodfile_index = structure.methodfile_index;
            line.tunefile_index = structure.tunefile_index;
            line.repfmtfile_index = structure.repfmtfile_index;
            line.backfile_index = structure.backfile_index;
            line.prerunfile_index = structure.prerunfile_index;
            line.postrunfile_index = structure.postrunfile_index;
            // Indexes with no field in this record (summary report, autosampler file, auto-purge
            // count, baseline count) are set to -1.
            line.sumrepfile_index = -1; line.autosamplerfile_index = -1;
            line.smplrfile_index = structure.smplrfile_index;
            line.autopurge_num = -1;
            line.baselinenum = -1;
            line.action_num = structure.action_num;
            line.reserve1 = 0;

            // option_index first shares the struct's array. If MAX_OPTIONS exceeds its length,
            // Array.Resize gives the line a new array and the added slots become -1. Were
            // MAX_OPTIONS 8, slots 0–4 would keep the file's values and 5–7 would be -1; at 5 or
            // less the array is left as read.
            line.option_index = structure.option_index;
            if (IoSettings.MAX_OPTIONS > line.option_index.Length)
            {
                System.Array.Resize(ref line.option_index, IoSettings.MAX_OPTIONS);
                for (int i = structure.option_index.Length; i < IoSettings.MAX_OPTIONS; i++)
                {
                    line.option_index[i] = -1;
                }
            }

            // Extra-column sizes start as an all-zero array of MAX_EXCOLUMNTITLE entries, in line
            // with the zero extra-column counts set in CreateBatchSetting.
            line.excolumn_size = new UInt32[IoSettings.MAX_EXCOLUMNTITLE];
            line.customparam_pos = 0;
            line.customparam_size = 0;
            line.reserve2 = 0;


            line.data_comment_size = structure.data_comment_size;
            // Only a system_check_num of exactly 1 gives a nonzero size, equal to the marshalled
            // size of S_SYSTEMCHECK; LoadSystemCheckStream uses this to decide which lines consume
            // a record.
            line.system_check_size = (UInt32)((structure.system_check_num == 1) ? Marshal.SizeOf(typeof(S_SYSTEMCHECK)) : 0);
            /***********   line.Info   **************/
            line.Info.run_mode = structure.Info.run_mode;
            line.Info.wait_period = structure.Info.wait_period;
            line.Info.reserve1 = null;

            // 2010 : GC/MSでの挙動
            line.Info.tray_name = null;
            // The Int16 vial number becomes its decimal text in ASCII bytes: 12 gives the two
            // bytes of "12", and -1 gives "-1".
            line.Info.vial_num = Encoding.ASCII.GetBytes(structure.Info.vial_num.ToString());

            line.Info.smpl_nam = structure.Info.smpl_name;
            line.Info.smpl_id = structure.Info.smpl_id;
            line.Info.smpl_type = structure.Info.smpl_type;
            // The type id that follows passes through unchanged unless it equals
            // IoSettings.SMPL_TYPE.AddQC, which is replaced by BatchInfoSmplTypeId.NA.
            line.Info.smpl_type_mask = structure.Info.smpl_type_mask;
            // AddQC = 6はTypeIdに無いからNがちょっと違う。y軸が0スタートだと6から用意しないといけないな。
            if (structure.Info.smpl_type_id != (Int16)IoSettings.SMPL_TYPE.AddQC)
            {
                line.Info.smpl_type_id = structure.Info.smpl_type_id;
            }
            else
            {
                line.Info.smpl_type_id = (Int16)IoSettings.BatchInfoSmplTypeId.NA;
            }
            
            // Calibration codes are translated member by member into BatchInfoCalibMode; any code
            // other than AddQC, AddLevel or NewCalib maps to NOT_USED.
            switch(structure.Info.calibrate_mode)
            {
                case (int)IoSettings.CALIBRATE_MODE.AddQC:
                    line.Info.calibrate_mode =(Int16) IoSettings.BatchInfoCalibMode.CAL_ADD_QC;
                    break;
                case (int)IoSettings.CALIBRATE_MODE.AddLevel:
                    line.Info.calibrate_mode =(Int16) IoSettings.BatchInfoCalibMode.CAL_ADD_LEVEL;
                    break;
                case (int)IoSettings.CALIBRATE_MODE.NewCalib:
                    line.Info.calibrate_mode =(Int16) IoSettings.BatchInfoCalibMode.CAL_NEW_CALIBLATION;
                    break;
                default :
                    line.Info.calibrate_mode = (Int16)IoSettings.BatchInfoCalibMode.NOT_USED;
                    break;
            }
            line.Info.proc_mode = structure.Info.proc_mode;
            line.Info.report = structure.Info.report;
            line.Info.sumreport = 0;
            line.Info.level = structure.Info.level;
            line.Info.multi_inj_num = structure.Info.multi_inj_num;
            line.Info.is_amount_mode = structure.Info.is_amount_mode;
            line.Info.reserve2 = null;
            line.Info.is_amount = structure.Info.is_amount;

            line.Info.smpl_amount = structure.Info.smpl_amount;
            line.Info.dil_factor = structure.Info.dil_factor;
            line.Info.inj_vol = structure.Info.inj_vol;
            line.Info.reserve3 = 0;
               
            line.Info.barcode = structure.Info.barcode;

            line.Info.prerun_mode = structure.Info.prerun_mode;
            line.Info.postrun_mode = structure.Info.postrun_mode;

            // コントロールアプリで入力されたと明記されている
            line.Info.tune_on = (Int16)IoSettings.BatchInfoTuneOn.TUNE_NONE;
            // 2010：「Rep File no.:BG or 0～4」にしましたが、「BG(-1のみ)」でいいんじゃないのですか。
            line.Info.bg_mode = (Int16)(structure.backfile_index == -1 ? IoSettings.BatchInfoBgMode.BG_NONE : IoSettings.BatchInfoBgMode.BG_BY_LINE);
            // Auto-purge, baseline and system suitability are fixed to their not-run values.
            // tune_on above stays TUNE_NONE unless LoadSystemCheckStream raises it. bg_mode is
            // BG_NONE only for a backfile_index of -1, and any other value, other negatives
            // included, gives BG_BY_LINE.
            line.Info.do_auto_purge = (Int16)IoSettings.BatchInfoDoAutoPurode.NOTRUN;
            line.Info.do_base_line = (Int16)IoSettings.BatchInfoBaseLine.NEEDNOT;
            line.Info.system_suitability = 0;

            // Batchファイルは、溶媒後ろ→クロ単になっている
            // するためスペクトルテーブル検索Detを0にする
            line.Info.nSpcTblDetector = 0;

            line.Info.reserve4 = null;
                        
            line.reserve3 = null;

            return line;
        }

        /// <summary>
        /// 構造体S_BATCH_ACTIONから、BatchDataのセットアップ引数に変換。
        /// </summary>
        /// <param name="structure"></param>
        /// <returns></returns>
        private BatchData.BatchAction CreateBatchAction(S_BATCH_ACTION structure)
        {
            var action = new BatchData.BatchAction();

            // Target codes are translated member by member from ACTION_TARGET to
            // BATCH_ACTION_TARGET, with MID landing on MED; an unknown code becomes NONE instead
            // of throwing.
            switch (structure.target)
            {
                case (short)IoSettings.ACTION_TARGET.AND:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.AND; break;
                case (short)IoSettings.ACTION_TARGET.OR:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.OR; break;
                case (short)IoSettings.ACTION_TARGET.NOT:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.NOT; break;
                case (short)IoSettings.ACTION_TARGET.MAX:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.MAX; break;
                case (short)IoSettings.ACTION_TARGET.MIN:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.MIN; break;
                case (short)IoSettings.ACTION_TARGET.MID:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.MED; break;
                case (short)IoSettings.ACTION_TARGET.LIST1:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.LIST1; break;
                case (short)IoSettings.ACTION_TARGET.LIST2:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.LIST2; break;
                case (short)IoSettings.ACTION_TARGET.LIST3:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.LIST3; break;
                case (short)IoSettings.ACTION_TARGET.LIST4:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.LIST4; break;
                case (short)IoSettings.ACTION_TARGET.REF:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.REF; break;
                default:
                    action.target = (short)IoSettings.BATCH_ACTION_TARGET.NONE; break;
            }
            // judge is copied without translation.
            action.judge = structure.judge;
            // Action codes map the same way, ADDLINE going to ADD_LINE and any unknown code to
            // NONE.
            switch (structure.action)
            {
                case (short)IoSettings.ACTION_ACTION.BYMETHOD:
                    action.action = (short)IoSettings.BatchActionAction.BYMETHOD; break;
                case (short)IoSettings.ACTION_ACTION.SHUTDOWN:
                    action.action = (short)IoSettings.BatchActionAction.SHUTDOWN; break;
                case (short)IoSettings.ACTION_ACTION.BATCHSTOP:
                    action.action = (short)IoSettings.BatchActionAction.BATCHSTOP; break;
                case (short)IoSettings.ACTION_ACTION.DELETE:
                    action.action = (short)IoSettings.BatchActionAction.DELETE; break;
                case (short)IoSettings.ACTION_ACTION.ADDLINE:
                    action.action = (short)IoSettings.BatchActionAction.ADD_LINE; break;
                case (short)IoSettings.ACTION_ACTION.STANDBY:
                    action.action = (short)IoSettings.BatchActionAction.STANDBY; break;
                default:
                    action.action = (short)IoSettings.BatchActionAction.NONE; break;
            }
            // The 256-byte parameter buffer is shared by reference with the struct.
            action.parameter = structure.parameter;

            return action;
        }

        #endregion

        #region Private Member

        /// <summary>
        /// LCMSSolutionで有効なデータファイル名の終端記号
        /// QTFLではTabになってます
        /// </summary>
        private readonly char[] DelimiterDataFileName = new[] { '\t', '\x00' };

        /// <summary>
        /// BatchのPathString.hのSTRING_BATCH_TABLE_FILES の最大文字列バイト。
        /// </summary>
        private const int TableFileNameLength = 256;

        /// <summary>
        /// BatchのPathString.hの STRING_BATCH_TABLE_OPTIONS の最大文字列バイト。
        /// </summary>
        private const int TableOptionStringLength = 32;

        /// <summary>
        /// テーブルファイル名の終了をあらわす、ターミナル記号
        /// </summary>
        private const byte TerminalSymbolTableFileName = 0x00;

        /// <summary>
        /// テーブルオプションの終了をあらわす、ターミナル記号
        /// </summary>
        private const byte TerminalSymbolTableOption = 0x00;

        #endregion
    }
}
