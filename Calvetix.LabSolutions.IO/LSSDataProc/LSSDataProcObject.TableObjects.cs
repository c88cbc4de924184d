/*
 * Holds the loaded result tables and analysis-condition tables of a data-processing object and
 * turns their stored forms into typed models. The two LSS holders parse a string through the
 * model's own LoadData method. The three PDA holders read an IStream, either through a
 * BinaryReader over the stream's copied bytes or by reading marshalled structures straight from
 * the stream. Each holder keeps its model in one field, and whether that field is null is its load
 * flag; the PDA loaders return at once when already loaded and fall back to defaults on null,
 * empty or unreadable input. The PDA getters return clones, except the internal MultiCRTable
 * property, and each Compare method returns true when two holders differ.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;           // IStream
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using LSS = Calvetix.LabSolutions.IO.Generic.Param.LSS;



namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    #region LSSCompoundResultsObject (組成分析モード)
    /// <summary>
    /// Wraps one parsed compound-results model; IsLoaded only reports whether _lssCompundResult is
    /// non-null, and each load replaces it.
    /// </summary>
    internal class LSSCompResultsObject
    {
        // Member

        private LSS.LSSCompoundResults _lssCompundResult;
        /// <summary>
        /// Blanked in place by DeleteCompoundResults, and only when a results model was present;
        /// the array itself and its length are kept.
        /// </summary>
        private string[] _customParamTitle;

        private LSSDataProcObject _lssDataProcObj = null;

        // Attribute

        internal bool IsLoaded
        {
            // True even after a failed parse, because LoadCompoundResultsData stores an empty
            // model before it parses anything.
            get
            {
                if (this._lssCompundResult == null)
                {
                    return false;
                }

                return true;
            }
        }

        // Constructor

        internal LSSCompResultsObject(LSSDataProcObject lssDataProcObj)
        {
            this._lssDataProcObj = lssDataProcObj;
        }

        // Method

        /// <summary>
        /// LSSCompoundResultsData
        /// </summary>
        internal IoModuleResult LoadCompoundResultsData(string readData)
        {
            //結果情報の削除
            this.ClearContents();

            // An empty model is stored first, so after this call IsLoaded is true even when
            // readData is null or parsing fails; only a successful LoadData swaps in the parsed
            // model.
            this._lssCompundResult = new LSS.LSSCompoundResults();


            // Parsing goes into a separate instance, so a partly filled model never replaces the
            // empty one stored above.
            LSS.LSSCompoundResults strLSSCompundResults = new LSS.LSSCompoundResults();


            // A null string is not treated as an error: the empty model stays in place and S_OK is
            // returned.
            if (readData != null)
            {
                try
                {
                    // A false result from LoadData is reported as E_UNSUPPORTEDFILE, and an
                    // exception thrown while parsing is reported as E_FAIL; in both cases the
                    // empty model from above remains loaded.
                    if (!strLSSCompundResults.LoadData(readData))
                    {
                        return IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                    this._lssCompundResult = strLSSCompundResults;
                }
                catch
                {
                    return IoModuleResult.E_FAIL;
                }
            }

            return IoModuleResult.S_OK;
        }

        private void ClearContents()
        {
            // CompResults
            this.DeleteCompoundResults();
        }

        /// <summary>
        /// The titles are blanked only when a model existed; with no model loaded they are left
        /// exactly as they were.
        /// </summary>
        private void DeleteCompoundResults()
        {
            if (this._lssCompundResult != null)
            {
                this._lssCompundResult = null;

                if (this._customParamTitle != null)
                {
                    for (int Tmp = 0; Tmp < this._customParamTitle.Length; Tmp++)
                    {
                        this._customParamTitle[Tmp] = "";
                    }
                }
            }
        }

        /// <summary>
        /// 定量結果のピーク数を返します。
        /// </summary>
        /// <returns></returns>
        internal short GetCompIdMax()
        {
            // Returns 0 when nothing is loaded. The list count is narrowed to short, so counts
            // above 32767 wrap; for example, 40000 becomes -25536.
            short tmpCompIdMax = 0;
            if (this._lssCompundResult != null)
            {
                tmpCompIdMax = (short)this._lssCompundResult.CompoundResultList.Count;
            }

            return tmpCompIdMax;
        }

        /// <summary>
        /// compResults receives the stored model itself, not a copy, so a caller that edits it
        /// changes what this holder returns later. E_FAIL with a null out value means nothing has
        /// been loaded.
        /// </summary>
        internal IoModuleResult GetCompoundResult(out LSS.LSSCompoundResults compResults)
        {
            IoModuleResult resAPI = IoModuleResult.S_OK;

            compResults = null;

            if (this._lssCompundResult != null)
            {

                compResults = this._lssCompundResult;

            }
            else
            {
                return IoModuleResult.E_FAIL;
            }

            return resAPI;
        }
    }
    #endregion

    #region 組成分析定量結果テーブルオブジェクト

    /// <summary>
    /// 組成定量計算結果テーブル
    /// </summary>
    internal class LSSCompoundTablesObject
    {
        // Member

        private LSS.LSSCompoundTables _lssCompundTables;

        private LSSDataProcObject _lssDataProcObj = null;

        // Attribute

        internal bool IsLoaded
        {
            get
            {
                if (this._lssCompundTables == null)
                {
                    return false;
                }

                return true;
            }
        }

        // Constructor

        internal LSSCompoundTablesObject(LSSDataProcObject lssDataProcObj)
        {
            this._lssDataProcObj = lssDataProcObj;
        }

        // Method

        /// <summary>
        /// LSSCompoundTablesData
        /// </summary>
        internal IoModuleResult LoadCompoundTablesData(string readData)
        {
            //結果情報の削除
            this.ClearContents();

            // As in the results holder, an empty model is stored before parsing, so IsLoaded turns
            // true whether or not readData parses.
            this._lssCompundTables = new LSS.LSSCompoundTables();


            LSS.LSSCompoundTables strLssCompundTables = new LSS.LSSCompoundTables();


            if (readData != null)
            {
                try
                {
                    // Returns E_UNSUPPORTEDFILE when LoadData rejects the text and E_FAIL if it
                    // throws; in both cases the empty model from above remains.
                    if (!strLssCompundTables.LoadData(readData))
                    {
                        return IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                    this._lssCompundTables = strLssCompundTables;
                }
                catch
                {
                    return IoModuleResult.E_FAIL;
                }
            }

            return IoModuleResult.S_OK;
        }

        private void ClearContents()
        {
            // CompTables
            this.DeleteCompoundTables();
        }

        private void DeleteCompoundTables()
        {
            if (this._lssCompundTables != null)
            {
                this._lssCompundTables = null;
            }
        }

        internal short GetCompIdMax()
        {
            short tmpCompIdMax = 0;
            if (this._lssCompundTables != null)
            {
                // Uses the same narrowing to short as the results holder, and returns 0 when
                // nothing is loaded.
                tmpCompIdMax = (short)this._lssCompundTables.CompoundResultList.Count;
            }

            return tmpCompIdMax;
        }

        /// <param name="compTables"></param>
        internal IoModuleResult GetCompoundTables(out LSS.LSSCompoundTables compTables)
        {
            // The value 0 is cast to IoModuleResult and returned in every case. When nothing is
            // loaded, compTables is left null, so callers must test the out value rather than the
            // result.
            int ret = 0;

            compTables = null;

            if (this._lssCompundTables != null)
            {
                LSS.LSSCompoundTables cmpTbl = new LSS.LSSCompoundTables();

                // compTables ends up referring to the stored model, not a copy, so edits made
                // through it reach this holder.
                cmpTbl = this._lssCompundTables;

                compTables = cmpTbl;

            }

            return (IoModuleResult)ret;
        }
    }
    #endregion

    #region PDA解析MCRテーブルオブジェクト

    /// <summary>
    /// PDA解析条件(多波長化クロマトテーブル)オブジェクト
    /// </summary>
    public class PDAMultiCRTableObject
    {
        /// <summary>
        /// 設定できるマルチチャンネルクロマト要素数
        /// </summary>
        public const int PDA_DTPROC_MCRTABLE_MAX = 17;

        /// <summary>
        /// Used only for row 0 in InitializeMCRTable; every other default row gets the literal 4.
        /// </summary>
        private const int PDA_DTPROC_MCR_DEF_BW = 4;      // PDAデータプロセス：マルチクロマト初期値バンド幅[nm]


        // member
        private PDAMultiCRTable _multiCRTable;

        // property

        /// <summary>
        /// 分析条件データが変更されているかどうかを取得します。
        /// </summary>
        public bool IsModified
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 分析条件データがロードされているかどうかを取得します。
        /// </summary>
        public bool IsLoading
        {
            get
            {
                if (this._multiCRTable == null)
                {
                    return false;
                }

                return true;
            }
        }

        internal PDAMultiCRTable MultiCRTable
        {
            get
            {
                // Before a load, each call returns a new empty table that is not stored, so
                // changes made to it are lost. After a load, it returns the stored table itself,
                // not a clone.
                return this._multiCRTable ?? new PDAMultiCRTable();
            }
        }


        // member
        private PDARefWaveParam _PDARefWaveParam = new PDARefWaveParam();

        // initialize

        /// <summary>
        /// PDA解析条件(多波長化クロマトテーブル)オブジェクトを初期化する内部向けコンストラクタです。
        /// </summary>
        internal PDAMultiCRTableObject()
        {
            // The reference-wave parameters are never null, because the field initializer and this
            // constructor both create them; the MCR table stays null until a load.
            this._PDARefWaveParam = new PDARefWaveParam();
        }

        /// <summary>
        /// Replaces the reference-wave parameters with fixed default values. It is called only from
        /// InitializeMCRTable, so any fallback to the default rows also resets these parameters.
        /// </summary>
        private void InitializePDARefWaveParam()
        {
            this._PDARefWaveParam = new PDARefWaveParam();
            this._PDARefWaveParam.UseReference = 0;
            this._PDARefWaveParam.ReferenceWevelength = 35000;
            this._PDARefWaveParam.ReferenceBandWidth = 20;
            this._PDARefWaveParam.FineMode = 1;
        }

        /// <summary>
        /// Builds the fallback table of exactly PDA_DTPROC_MCRTABLE_MAX (17) rows in a new table
        /// object, so any rows already read are discarded. Only rows 0 and 1 have DispFlag set.
        /// </summary>
        private void InitializeMCRTable()
        {
            this._multiCRTable = new PDAMultiCRTable();
            PDAMultiCRTableData mcrData;
            PDADerivativeData derivData;

            for (int i = 0; i < PDA_DTPROC_MCRTABLE_MAX; i++)
            {
                mcrData = new PDAMultiCRTableData();

                derivData = new PDADerivativeData();

                // Row 0 keeps the c_wave that a new PDADerivativeData starts with and sets only
                // the band width; rows 1 onward share one fixed c_wave and band width and differ
                // from each other only in DispFlag.
                if (i == 0)
                {
                    mcrData.DispFlag = 1;               // on
                    derivData.bandwidth = PDA_DTPROC_MCR_DEF_BW;
                }
                else if (i == 1)
                {
                    mcrData.DispFlag = 1;                   // on
                    derivData.c_wave = 25400;
                    derivData.bandwidth = 4;
                }
                else
                {
                    mcrData.DispFlag = 0;                   // off
                    derivData.c_wave = 25400;
                    derivData.bandwidth = 4;
                }

                mcrData.Derivative = derivData;
                this._multiCRTable.Table.Add(mcrData);
            }
            // Runs after the rows are built, so a fallback always pairs the default rows with
            // default reference parameters.
            this.InitializePDARefWaveParam();
        }

        // method

        /// <summary>
        /// PDA解析条件(多波長化クロマトテーブル)のデータをストリームから読み込みます。
        /// </summary>
        internal IoModuleResult LoadPDAMultiCRTable(IStream stream)
        {
            // Loading happens once: when a table is already held, the stream is ignored and S_OK
            // is returned.
            if (this.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            // response is never changed from S_OK in this method, so a failure shows only as the
            // default table, not as an error code.
            IoModuleResult response = IoModuleResult.S_OK;

            this._multiCRTable = new PDAMultiCRTable();

            if (stream != null)
            {
                try
                {
                    // プロパティー メモリ→メモリストリーム化→ストリームから必要なデータを抽出
                    System.Runtime.InteropServices.ComTypes.STATSTG ssread;         // IStreamから取得する構造体

                    // With STATFLAG_NONAME, Stat fills the size and other metadata without
                    // allocating the name; ssread.cbSize is compared further down with the bytes
                    // the fixed layout consumes.
                    stream.Stat(out ssread, (int)Generic.STATFLAG.STATFLAG_NONAME);
                    byte[] value = CompoundFile.ReadStream(stream);
                    // Counts the bytes taken by the fixed header and rows. Each step adds
                    // Marshal.SizeOf of the field type, which matches the width BinaryReader reads
                    // for that field.
                    long iPointer = 0;
                    bool flagError = false;

                    if (value.Length != 0)
                    {
                        using (BinaryReader br = new BinaryReader(new MemoryStream(value)))
                        {
                            PDAMultiCRTableData mcrTable;

                            // The header is 8 bytes: an Int16 row count, then 6 bytes that are
                            // skipped. A zero or negative count reads no rows.
                            short tablesize = br.ReadInt16();
                            iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.UInt16));

                            br.ReadBytes(6);
                            iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int16)) * 3;

                            PDADerivativeData derivData;

                            // The row count is not limited to PDA_DTPROC_MCRTABLE_MAX: the table
                            // holds exactly tablesize rows, while the index-based getters below
                            // reach up to index 16.
                            for (short i = 0; i < tablesize; i++)
                            {
                                // Each row is 32 bytes: 2 skipped bytes; DispFlag, Type and
                                // SaturateThreshold at 2 bytes each; c_wave, s_wave and e_wave at
                                // 4 bytes each; bandwidth and correct_wave at 2 bytes each; Ratio
                                // at 4 bytes; and the two option words at 2 bytes each.
                                // BinaryReader reads all of them little-endian.
                                mcrTable = new PDAMultiCRTableData();
                                br.ReadBytes(2);
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));
                                mcrTable.DispFlag = br.ReadInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));
                                mcrTable.Type = br.ReadInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));
                                mcrTable.SaturateThreshold = br.ReadUInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));

                                derivData = new PDADerivativeData();
                                derivData.c_wave = br.ReadInt32();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(int));
                                derivData.s_wave = br.ReadInt32();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(int));
                                derivData.e_wave = br.ReadInt32();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(int));
                                derivData.bandwidth = br.ReadInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));
                                derivData.correct_wave = br.ReadUInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));

                                mcrTable.Derivative = derivData;
                                mcrTable.Ratio = br.ReadSingle();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(float));
                                mcrTable.correct_wave_opt = br.ReadUInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));
                                mcrTable.correct_spc_opt = br.ReadUInt16();
                                iPointer += System.Runtime.InteropServices.Marshal.SizeOf(typeof(short));

                                // Rows are kept in stream order, so a row's list index is the
                                // channel number that GetMultiCRTableDatabyChannelNumber takes.
                                this._multiCRTable.Table.Add(mcrTable);
                            }

                            // With 17 rows, the fixed part is 8 + 17 * 32 = 552 bytes. Any other
                            // stream size sets the flag, and the next 10 bytes are then read as
                            // the reference-wave extension, as a 562-byte stream would need. If
                            // fewer bytes remain, the read throws and the catch below restores the
                            // defaults.
                            if (ssread.cbSize != iPointer)
                            {
                                flagError = true;
                            }

                            // 波長域調整の拡張項目を読込
                            if (flagError)
                            {
                                // The extension is three Int16 fields and one Int32, in this
                                // order. Without the extension, _PDARefWaveParam keeps what it
                                // held, which on a fresh object is the constructor's plain new
                                // PDARefWaveParam, not the values set by
                                // InitializePDARefWaveParam.
                                this._PDARefWaveParam.UseReference = br.ReadInt16();
                                this._PDARefWaveParam.ReferenceBandWidth = br.ReadInt16();
                                this._PDARefWaveParam.ReferenceWevelength = br.ReadInt32();
                                this._PDARefWaveParam.FineMode = br.ReadInt16();
                            }
                        }
                    }
                    else
                    {
                        // An empty stream gets the 17 default rows and the default reference
                        // parameters.
                        this.InitializeMCRTable();
                    }

                    response = IoModuleResult.S_OK;
                }
                catch
                {
                    // Any exception, including running out of bytes in the middle of a row,
                    // discards the rows read so far, because InitializeMCRTable builds a new
                    // table; S_OK is still returned.
                    this.InitializeMCRTable();
                }
            }
            else
            {
                this.InitializeMCRTable();
            }

            return response;
        }

        /// <summary>
        /// クロマトグラムの表示数を返します
        /// </summary>
        /// <returns></returns>
        internal int GetDisplayChromatogramCount()
        {
            // Requires a prior load: _multiCRTable is null until LoadPDAMultiCRTable runs, and it
            // is dereferenced here without a check.
            return this._multiCRTable.GetDisplayChromatogramCount();
        }

        /// <summary>
        /// ChromatogramNumber counts displayed rows from 1, in table order. For example, with
        /// DispFlag values 1, 0, 1 in rows 0 to 2, number 2 returns a clone of row 2. The scan
        /// stops at the match, so every row it reaches must exist. With no match, including for 0
        /// or a negative number, the out value stays null.
        /// </summary>
        internal void GetMultiCRTableData(int ChromatogramNumber, out PDAMultiCRTableData pdaMultiCRTableData)
        {
            pdaMultiCRTableData = null;

            int tmpIdx = 0;
            for (int i = 0; i < PDA_DTPROC_MCRTABLE_MAX; i++)  
            {
                if (this._multiCRTable.Table[i].DispFlag != 0)
                {
                    tmpIdx++;
                    if (tmpIdx == ChromatogramNumber)
                    {
                        pdaMultiCRTableData = this._multiCRTable.Table[i].Clone();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// MCRテーブルの設定データを返す(画面表示位置を無視する)
        /// </summary>
        /// <param name="ChannelNumber">チャンネル番号</param>
        /// <param name="pdaMultiCRTableData">チャンネルの設定データ実体を返す</param>
        internal void GetMultiCRTableDatabyChannelNumber(short ChannelNumber, out PDAMultiCRTableData pdaMultiCRTableData)
        { 
            // Unlike GetMultiCRTableData, ChannelNumber here is a zero-based row index that
            // ignores DispFlag; values outside 0 to 16 give null.
            pdaMultiCRTableData = null;
            if (0 <= ChannelNumber && ChannelNumber < PDA_DTPROC_MCRTABLE_MAX)
            {
                pdaMultiCRTableData = this._multiCRTable.Table[ChannelNumber].Clone();
            }
        }

        public void GetRefWaveParam(out PDARefWaveParam pdaRefWaveParam) 
        {
            // Returns a clone, so callers cannot change the held parameters; the result is never
            // null, since the field is set at construction.
            pdaRefWaveParam = this._PDARefWaveParam.Clone();
        }

        /// <summary>
        /// PDA解析条件(多波長化クロマトテーブル)のデータを返します。
        /// </summary>
        /// <param name="pdaMultiCRTable">PDA解析条件(多波長化クロマトテーブル)データを返します。</param>
        public IoModuleResult GetWholeMultiCRTable(out PDAMultiCRTable pdaMultiCRTable)
        {
            IoModuleResult response = IoModuleResult.S_OK;

            pdaMultiCRTable = null;

            // Returns E_FAIL with a null out value before any load; otherwise it returns a clone
            // of the whole table.
            if (this._multiCRTable == null)
            {
                return IoModuleResult.E_FAIL;
            }

            pdaMultiCRTable = this._multiCRTable.Clone();

            return response;
        }

        /// <summary>
        /// オブジェクトの内容を比較し、差異がある場合にはtrueを、差異がない場合にはfalseを返します
        /// </summary>
        /// <param name="trgParam">比較対象のオブジェクト</param>
        /// <returns></returns>
        internal bool Compare(PDAMultiCRTableObject trgParam)
        {
            // When either table is null, the two differ unless both are null; when both exist, the
            // table's own Compare decides. The reference-wave parameters are checked only when the
            // tables match, and a true result from either check means a difference.
            if (this._multiCRTable == null || trgParam._multiCRTable == null
                ? !Object.ReferenceEquals(this._multiCRTable, trgParam._multiCRTable)
                : this._multiCRTable.Compare(trgParam._multiCRTable))
            {
                return true; // 差異を検出
            }
            if (this._PDARefWaveParam.Compare(trgParam._PDARefWaveParam))
            {
                return true; // 差異を検出
            }
            return false; // 差異なし
        }

    }

    #endregion 

    #region PDA 解析条件(スペクトル解析パラメータ)
    //=========================================================================
    /// <include file='Generic.xml' path='docs/ClassDroc[@name="IOModule.PDASpectrumParamObject"]/*'/>
    //=========================================================================
    internal class PDASpectrumParamObject
    {
        /// <summary>
        /// Null until LoadSpectrumParam runs; IsLoading, GetSpectrumParameter and Compare all
        /// depend on that.
        /// </summary>
        private PDASpectrumParam _pdaSpectrumParam = null;

        /// <summary>
        /// 分析条件データが変更されているかどうかを取得します。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="IOModule.PDASpectrumParamObject.IsModified"]/*'/>
        //=========================================================================
        public bool IsModified
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 分析条件データがロードされているかどうかを取得します。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="IOModule.PDASpectrumParamObject.IsLoading"]/*'/>
        //=========================================================================
        public bool IsLoading
        {
            get
            {
                if (this._pdaSpectrumParam == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// PDA 解析条件(スペクトル解析パラメータ)オブジェクトを初期化する内部向けコンストラクタです。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="PDASpectrumParamObject.PDASpectrumParamObject()"]/*'/>
        //=========================================================================
        internal PDASpectrumParamObject()
        {
            this._pdaSpectrumParam = null;
        }

        /// <summary>
        /// PDA 解析条件(スペクトル解析パラメータ)のデータをストリームから読み込みます。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="PDASpectrumParamObject.LoadSpectrumParam(IStream stream)"]/*'/>
        //=========================================================================
        internal IoModuleResult LoadSpectrumParam(IStream stream)
        {
            // As in the MCR loader, a second call keeps the data from the first load.
            if (this.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult response = IoModuleResult.S_OK;

            // The model is created before reading, so InitializeSpectrumParam, which assigns into
            // an existing object, always has one to fill.
            this._pdaSpectrumParam = new PDASpectrumParam();

            if (stream != null)
            {
                try
                {
                    // プロパティー メモリ→メモリストリーム化→ストリームから必要なデータを抽出
                    byte[] value = CompoundFile.ReadStream(stream);

                    if (value.Length != 0)
                    {
                        using (BinaryReader br = new BinaryReader(new MemoryStream(value)))
                        {
                            // The fixed record is 30 bytes: four Int16 fields (8), two Int32
                            // fields (8), DecimalOfLambda as Int16 (2), 2 skipped bytes, two Int32
                            // fields (8) and DecimalOfSimilarity as Int16 (2). Bytes past that are
                            // ignored, and a shorter buffer throws, so the catch applies the
                            // defaults.
                            this._pdaSpectrumParam.FilterType = br.ReadInt16();
                            this._pdaSpectrumParam.BGCorrect = br.ReadInt16();
                            this._pdaSpectrumParam.Interporate = br.ReadInt16();
                            this._pdaSpectrumParam.SmoothPoints = br.ReadInt16();
                            this._pdaSpectrumParam.StartLamdaWavelength = br.ReadInt32();
                            this._pdaSpectrumParam.EndLamdaWavelength = br.ReadInt32();
                            this._pdaSpectrumParam.DecimalOfLambda = br.ReadInt16();
                            br.ReadBytes(2);        // 2Bytesはスキップ
                            this._pdaSpectrumParam.StartSimilarityWavelength = br.ReadInt32();
                            this._pdaSpectrumParam.EndSimilarityWavelength = br.ReadInt32();
                            this._pdaSpectrumParam.DecimalOfSimilarity = br.ReadInt16();
                        }
                    }
                    else
                    {
                        this.InitializeSpectrumParam();
                    }

                    response = IoModuleResult.S_OK;
                }
                catch
                {
                    // InitializeSpectrumParam sets all ten fields, so any values read before the
                    // failure are overwritten.
                    this.InitializeSpectrumParam();
                }
            }
            else
            {
                this.InitializeSpectrumParam();
            }

            return response;
        }

        /// <summary>
        /// Fills the existing model in place without creating one, so it depends on
        /// _pdaSpectrumParam having been assigned first.
        /// </summary>
        private void InitializeSpectrumParam()
        {
            this._pdaSpectrumParam.FilterType = 0;
            this._pdaSpectrumParam.BGCorrect = 0;
            this._pdaSpectrumParam.Interporate = 0;
            this._pdaSpectrumParam.SmoothPoints = 0;
            this._pdaSpectrumParam.StartLamdaWavelength = 19000;
            this._pdaSpectrumParam.EndLamdaWavelength = 80000;
            this._pdaSpectrumParam.DecimalOfLambda = 0;
            this._pdaSpectrumParam.StartSimilarityWavelength = 19000;
            this._pdaSpectrumParam.EndSimilarityWavelength = 19000;
            this._pdaSpectrumParam.DecimalOfSimilarity = 4;
        }

        /// <summary>
        /// PDA 解析条件(スペクトル解析パラメータ)のデータを返します。
        /// </summary>
        /// <param name="pdaSpectrumParam">PDA 解析条件(スペクトル解析パラメータ)データを返します。</param>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="PDASpectrumParamObject.GetSpectrumParameter"]/*'/>
        //=========================================================================
        public IoModuleResult GetSpectrumParameter(out PDASpectrumParam pdaSpectrumParam)
        {
            IoModuleResult response = IoModuleResult.S_OK;

            pdaSpectrumParam = null;

            // Returns E_FAIL with a null out value before any load; otherwise it returns a clone.
            if (this._pdaSpectrumParam == null)
            {
                return IoModuleResult.E_FAIL;
            }

            pdaSpectrumParam = this._pdaSpectrumParam.Clone();

            return response;
        }

        /// <summary>
        /// オブジェクトの内容を比較し、差異がある場合はtrueを、差異がない場合はfalseを返します
        /// </summary>
        /// <param name="srcObj">比較するオブジェクト</param>
        /// <returns></returns>
        internal bool Compare(PDASpectrumParamObject srcObj)
        {
            // Two unloaded holders count as equal and exactly one unloaded holder counts as
            // different; otherwise the model's Compare decides, with true meaning a difference.
            if (srcObj._pdaSpectrumParam == null && this._pdaSpectrumParam == null)
            {
                return false;
            }
            if (srcObj._pdaSpectrumParam == null || this._pdaSpectrumParam == null)
            {
                return true;
            }
            return this._pdaSpectrumParam.Compare(srcObj._pdaSpectrumParam);
        }
    }
    #endregion

    #region PDA 解析条件(スペクトルテーブル)
    //=========================================================================
    /// <include file='Generic.xml' path='docs/ClassDroc[@name="IOModule.PDASpectrumTableObject"]/*'/>
    //=========================================================================
    internal class PDASpectrumTableObject
    {
        /// <summary>
        /// Null until LoadSpectrumTable runs; after that it always holds a table, which may be
        /// empty.
        /// </summary>
        private PDASpectrumTable _pdaSpectrumTable = null;


        /// <summary>
        /// 分析条件データが変更されているかどうかを取得します。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="IOModule.PDASpectrumTableObject.IsModified"]/*'/>
        //=========================================================================
        public bool IsModified
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 分析条件データがロードされているかどうかを取得します。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="IOModule.PDASpectrumTableObject.IsLoading"]/*'/>
        //=========================================================================
        public bool IsLoading
        {
            get
            {
                if (this._pdaSpectrumTable == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// PDA 解析条件(スペクトルテーブル)オブジェクトを初期化する内部向けコンストラクタです。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="PDASpectrumTableObject.PDASpectrumTableObject()"]/*'/>
        //=========================================================================
        internal PDASpectrumTableObject()
        {
        }

        /// <summary>
        /// The fallback here is an empty table, whereas the other PDA holders fill in default
        /// values.
        /// </summary>
        private void InitializeSpectrumTable()
        {
            this._pdaSpectrumTable = new PDASpectrumTable();
        }

        /// <summary>
        /// PDA 解析条件(スペクトルテーブル)のデータをストリームから読み込みます。
        /// </summary>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="PDASpectrumTableObject.LoadSpectrumTable(IStream stream)"]/*'/>
        //=========================================================================
        internal IoModuleResult LoadSpectrumTable(IStream stream)
        {
            // As in the other PDA loaders, a second call keeps the data from the first load.
            if (this.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult response = IoModuleResult.S_OK;

            this._pdaSpectrumTable = new PDASpectrumTable();

            // iStartPtr stays 0, so both seeks below go to the start of the stream.
            long iStartPtr = 0;
            int ExistCompsNum = 0;

            if (stream != null)
            {
                try
                {
                    // プロパティー メモリ→メモリストリーム化→ストリームから必要なデータを抽出
                    System.Runtime.InteropServices.ComTypes.STATSTG ssread;         // IStreamから取得する構造体

                    stream.Stat(out ssread, (int)Generic.STATFLAG.STATFLAG_NONAME);

                    // A zero-length stream gives an empty table without any further reads from the
                    // stream.
                    if (ssread.cbSize > 0)
                    {
                        // Seeks to offset 0 so that reading starts at the beginning, whatever
                        // position the stream had.
                        stream.Seek(iStartPtr, (int)Generic.STREAM_SEEK.STREAM_SEEK_SET, System.IntPtr.Zero);

                        byte[] buf = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int32))];
                        System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.UInt32)));

                        // Reads the first 4 bytes, which hold the entry count; the number of bytes
                        // read goes into the HGlobal buffer, which is freed right after.
                        stream.Read(buf, System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.Int32)), ptr);
                        System.Runtime.InteropServices.Marshal.ReadInt32(ptr);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);

                        // BitConverter decodes the count in machine byte order.
                        ExistCompsNum = System.BitConverter.ToInt32(buf, 0);
                        buf = null;

                        // この段階でSeek位置が構造体途中にあると、sreadにきっちりとしたデータが入らない
                        stream.Seek(iStartPtr, (int)Generic.STREAM_SEEK.STREAM_SEEK_SET, System.IntPtr.Zero);

                        // The table record is read from offset 0, so its leading bytes are the
                        // same count just decoded; its size comes from Marshal.SizeOf of the
                        // structure layout.
                        uint uRSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(PDASpectrumTableStruct.S_PDA_SPC_TABLE));

                        PDASpectrumTableStruct.S_PDA_SPC_TABLE sread = new PDASpectrumTableStruct.S_PDA_SPC_TABLE();
                        sread.Clear();

                        byte[] value = new byte[uRSize];
                        stream.Read(value, (int)uRSize, System.IntPtr.Zero);
                        sread = Tool.ByteToStructure<PDASpectrumTableStruct.S_PDA_SPC_TABLE>(value);
                        value = null;

                        this._pdaSpectrumTable.ReferenceSpectrumRowNo = sread.ReferenceSpectrumRowNo;

                        // Only ExistCompsNum - 1 list records follow the table record, while the
                        // loop below reads ExistCompsNum entries of spc_list, one more than are
                        // added here. For example, a count of 3 reads 2 list records and builds 3
                        // rows.
                        if (ExistCompsNum > 0)
                        {
                            uint uSSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(PDASpectrumTableStruct.S_PDA_SPC_LIST));

                            for (int i = 0; i < (ExistCompsNum - 1); i++)
                            {
                                PDASpectrumTableStruct.S_PDA_SPC_LIST tempStruct = new PDASpectrumTableStruct.S_PDA_SPC_LIST();

                                value = new byte[uSSize];
                                stream.Read(value, (int)uSSize, System.IntPtr.Zero);
                                tempStruct = Tool.ByteToStructure<PDASpectrumTableStruct.S_PDA_SPC_LIST>(value);
                                value = null;
                                sread.AddData(tempStruct);
                            }
                        }

                        PDASpectrumTableData temp;

                        // A zero or negative count gives an empty table that still counts as
                        // loaded.
                        for (int i = 0; i < ExistCompsNum; i++)
                        {
                            temp = new PDASpectrumTableData();
                            temp.Type = sread.spc_list[i].Type;
                            temp.DispMode = sread.spc_list[i].DispMode;
                            temp.RetentionTime = sread.spc_list[i].RetentionTime;

                            temp.Filename = Tool.BytesToString(sread.spc_list[i].Filename);
                            temp.PeakName = Tool.BytesToString(sread.spc_list[i].PeakName);

                            temp.Ratio = sread.spc_list[i].Ratio;
                            temp.SpectraSearchResult = sread.spc_list[i].SpectraSearchResult;
                            temp.StartWavelength = sread.spc_list[i].StartWavelength;
                            temp.EndWavelength = sread.spc_list[i].EndWavelength;

                            temp.MultiCRTableID = sread.spc_list[i].MultiCRTableID;
                            temp.BGCorrect = sread.spc_list[i].BGCorrect;
                            temp.ScaleMode = sread.spc_list[i].ScaleMode;
                            temp.LibraryFileID = sread.spc_list[i].LibraryFileID;  // nlib;

                            // Only the first LInfo element is used; LmaxCnts and LminCnts give how
                            // many entries of s_Lmax and s_Lmin are copied as wavelength and
                            // intensity pairs.
                            for (int index = 0; index < sread.spc_list[i].LInfo[0].LmaxCnts; index++)
                            {
                                PDALamdaDataInfo lambdadata = new PDALamdaDataInfo();
                                lambdadata.Wavelength = sread.spc_list[i].LInfo[0].s_Lmax[index].Wavelength;
                                lambdadata.Intensity = sread.spc_list[i].LInfo[0].s_Lmax[index].Intensity;

                                temp.PdaLamdaInfo.LamdaMaxDataList.Add(lambdadata);
                            }
                            for (int index = 0; index < sread.spc_list[i].LInfo[0].LminCnts; index++)
                            {
                                PDALamdaDataInfo lambdadata = new PDALamdaDataInfo();
                                lambdadata.Wavelength = sread.spc_list[i].LInfo[0].s_Lmin[index].Wavelength;
                                lambdadata.Intensity = sread.spc_list[i].LInfo[0].s_Lmin[index].Intensity;

                                temp.PdaLamdaInfo.LamdaMinDataList.Add(lambdadata);
                            }

                            // Likewise only process[0] is used, and its first ProcNum proc_id
                            // values are copied in order.
                            for (int index = 0; index < sread.spc_list[i].process[0].ProcNum; index++)
                            {
                                temp.PdaProcessInfo.Add(sread.spc_list[i].process[0].process[index].proc_id);
                            }
                            this._pdaSpectrumTable.Table.Add(temp);
                        }
                    }
                    else
                    {
                        this.InitializeSpectrumTable();
                    }

                    response = IoModuleResult.S_OK;
                }
                catch
                {
                    // An exception anywhere, including during a stream read or a structure
                    // conversion, replaces any rows already added with a new empty table; S_OK is
                    // still returned.
                    this.InitializeSpectrumTable();
                }
            }
            else
            {
                this.InitializeSpectrumTable();
            }

            return response;
        }

        /// <summary>
        /// PDA 解析条件(スペクトルテーブル)のデータを返します。
        /// </summary>
        /// <param name="pdaSpectrumTable">PDA 解析条件(スペクトルテーブル)データを返します。</param>
        /// <returns>戻り値は IOModuleResult で処理結果が返されます。S_OK なら正常終了です。</returns>
        //=========================================================================
        /// <include file='Generic.xml' path='docs/ClassDroc[@name="PDASpectrumTableObject.GetWholeSpectrumTable"]/*'/>
        //=========================================================================
        public IoModuleResult GetWholeSpectrumTable(out PDASpectrumTable pdaSpectrumTable)
        {
            IoModuleResult response = IoModuleResult.S_OK;

            pdaSpectrumTable = null;

            if (this._pdaSpectrumTable == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Returns a clone; before any load it returns E_FAIL and a null out value.
            pdaSpectrumTable = this._pdaSpectrumTable.Clone();

            return response;
        }

        /// <summary>
        /// オブジェクトの比較を行います　差異がある場合はtrue　差異がない場合はfalse
        /// </summary>
        /// <param name="srcObj">比較対象のオブジェクト</param>
        /// <returns></returns>
        internal bool Compare(PDASpectrumTableObject srcObj)
        {
            // Follows the same null rules as the other Compare methods: two unloaded holders are
            // equal, exactly one unloaded holder is different, and otherwise the table's Compare
            // decides, with true meaning a difference.
            if (srcObj._pdaSpectrumTable == null && this._pdaSpectrumTable == null)
            {
                return false;
            }
            if (srcObj._pdaSpectrumTable == null || this._pdaSpectrumTable == null)
            {
                return true;
            }
            return this._pdaSpectrumTable.Compare(srcObj._pdaSpectrumTable);
        }

    }
    #endregion
}
