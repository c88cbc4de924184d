/*
 * Wraps a native mass-spectral library controller that is held as an IntPtr handle. The
 * constructor creates the handle, Dispose or the finalizer releases it, and the other operations
 * pass it through the static forwarding methods to MSMSDBCntlStand. A single spectrum record is
 * read by filling an S_MSDB_SPECTRUM_TABLE natively, copying it into a managed MsdbSpectrumTable
 * and handing the native buffer back. SimilaritySearch converts the search parameters, library
 * files and spectra into the marshaled structs declared at the end, and builds a table of index
 * criteria from the PostId flags. It then runs the native search and turns up to MAX_MLB_HIT_LIST
 * result records into hit objects. The list overload of GetSpectrumTable afterwards attaches a
 * spectrum table to each hit by opening each hit's library file in turn on the same handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GO = Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using P = GO.Param.MS;
    /// <summary>
    /// 検索ｴｰｼﾞｪﾝﾄのラッパークラス
    /// </summary>
    internal partial class MSDBLibSrchAgent : IDisposable
    {
        /// <summary>
        /// Creates the native controller once per wrapper; every later call on this instance passes
        /// _msdbCntlPtr back to the native side, so the wrapper must not be used after Dispose has
        /// zeroed it.
        /// </summary>
        internal MSDBLibSrchAgent() {
            this._msdbCntlPtr = MSMSDBCntl_Create();
        }

        /// <summary>
        /// Runs only when Dispose was not called explicitly, because Dispose suppresses
        /// finalization; it routes to the same release path so the native object is freed either
        /// way.
        /// </summary>
        ~MSDBLibSrchAgent()
        {
            this.Dispose();
        }

        #region インスタンス解放
        /// <summary>
        /// Releases the native controller at most once: the handle is zeroed right after
        /// MSMSDBCntl_Dispose, so a second call, or the finalizer after an explicit call, skips the
        /// native release.
        /// </summary>
        public void Dispose()
        {
            if (IntPtr.Zero != this._msdbCntlPtr)
            {
                MSMSDBCntl_Dispose(this._msdbCntlPtr);
                this._msdbCntlPtr = IntPtr.Zero;
            }

            // Tells the garbage collector not to run the finalizer any more, since the native
            // handle has already been handed back.
            GC.SuppressFinalize(this);
        }
        #endregion


        #region マススペクトラムライブラリファイルを開く
        /// <summary>
        /// 質量分析ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙを開く
        /// </summary>
        /// <param name="filePath">ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙを示すﾌｧｲﾙﾊﾟｽ</param>
        /// <param name="password">ﾊﾟｽﾜｰﾄﾞ</param>
        /// <returns>IoModuleResult型</returns>
        public GO.IoModuleResult OpenDBFile(string filePath, string password)
        {
            // Any file that is already open is closed first, so one handle holds at most one open
            // database; if closing reports failure, the open is not attempted and that result is
            // returned.
            GO.IoModuleResult ret = GO.IoModuleResult.S_OK;

            // データベースファイルが開かれている場合は閉じる
            if (this.IsDBFileOpen())
                ret = this.CloseDBFile();

            // The native return value is folded into two codes: any negative value becomes -99999,
            // and zero or a positive value becomes 0.
            if (GO.Tool.Succeeded(ret))
                ret = (GO.IoModuleResult)(MSDBLibSrchAgent.MSMSDBCntl_OpenDB(this._msdbCntlPtr, filePath, password) < 0 ? -99999 : 0);

            return ret;
        }
        #endregion

        #region 質量分析ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙが開かれているかを確認
        /// <summary>
        /// Maps the native flag to bool: 0 means no database is open on this handle, and any other
        /// value counts as open.
        /// </summary>
        public bool IsDBFileOpen()
        {
            if (MSMSDBCntl_IsOpenDB(this._msdbCntlPtr) == 0)
                return false;

            return true;
        }
        #endregion

        #region 質量分析ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙを閉じる
        /// <summary>
        /// Reports S_OK whatever happens natively, because MSMSDBCntl_CloseDB returns nothing to
        /// check.
        /// </summary>
        public GO.IoModuleResult CloseDBFile()
        {
            MSMSDBCntl_CloseDB(this._msdbCntlPtr);

            return GO.IoModuleResult.S_OK;
        }
        #endregion

        #region GetSpectrumTable
        /// <summary>
        /// Reads one spectrum record by its ID from the database that is currently open. On
        /// success, specTbl receives a managed copy; on any failure it stays null. The native
        /// buffer is handed back before returning.
        /// </summary>
        public unsafe GO.IoModuleResult GetSpectrumTable(uint spid, out P.MsdbSpectrumTable specTbl)
        {
            specTbl = null;
            // spid is unsigned, so this test only rejects 0, which is not accepted as a valid
            // spectrum ID.
            if (spid <= 0)
                return GO.IoModuleResult.E_INVALIDARG;

            // A database must have been opened first with OpenDBFile, or by the list overload
            // below, because the native lookup runs against the open file.
            if (!this.IsDBFileOpen())
                return GO.IoModuleResult.E_FAIL;

            GO.IoModuleResult ret = GO.IoModuleResult.S_OK;

            // The table starts zeroed, with only the spectrum ID filled in as the lookup key; the
            // native call fills in the rest, including pBuffer.
            var tbl = new S_MSDB_SPECTRUM_TABLE();
            tbl.dwSP_ID = spid;
            var res = MSMSDBCntl_GetDataSP(this._msdbCntlPtr, ref tbl);
            // Any nonzero native result counts as failure, and specTbl is left null.
            if (res != 0)
            {
                ret = GO.IoModuleResult.E_FAIL;
            }
            else
            {
                // 取得したポインタはMSMSDBCntl.dll で確保したものである。全てなかへコピーしてからｵﾌﾞｼﾞｪｸﾄを開放する必要がある
                this.CopySpectrumTable(out specTbl, ref tbl);
            }

            // MSMSDBCntl.dll で確保したポインタはrelease しなければならない(dll 側でポインタ変数を初期化)
            if (null != tbl.pBuffer)
            {
                // The buffer is handed back on the failure path too, whenever the native side set
                // it, so a failed lookup does not leave native memory behind.
                MSMSDBCntl_Release(this._msdbCntlPtr, tbl.pBuffer);
                // The pointer is cleared once it has been released, so no later code in this
                // method can use the freed memory.
                tbl.pBuffer = null;
            }
            return ret;
        }
        #endregion

        #region GetSpectrum
        /// <summary>
        /// Load SpecMLB で読み込んだスペクトルにピークを追加して
        /// GetSpectrumTable する
        /// </summary>
        /// <param name="msSpec"></param>
        /// <param name="spID"></param>
        /// <returns></returns>
        internal GO.IoModuleResult LoadSpecMlb(out GO.MassSpectrumObject msSpec, uint spID)
        {
            msSpec = null;
            // Delegates the read to GetSpectrumTable, which needs a database already open on this
            // handle.
            var ret = this.GetSpectrumTable(spID, out var specTbl);
            if (GO.Tool.Succeeded(ret))
            {
                specTbl.GetMSSpectrum(out msSpec);
            }
            else
            {
                // On failure the caller still gets a non-null, empty spectrum object, and the
                // result is forced to E_FAIL whatever code GetSpectrumTable returned.
                msSpec = new GO.MassSpectrumObject();
                ret = GO.IoModuleResult.E_FAIL;
            }
            return ret;
        }
        #endregion

        #region 類似検索
        /// <summary>
        /// 類似検索する
        /// </summary>
        /// <param name="mlbHitList"></param>
        /// <param name="searchParam"></param>
        /// <param name="libraryFileList"></param>
        /// <param name="massSpecList"></param>
        /// <returns></returns>
        public unsafe GO.IoModuleResult SimilaritySearch(out List<P.MassMlbSIList> mlbHitList, P.MassMlbParam searchParam, List<P.MassMlbFile> libraryFileList, List<GO.MassSpectrumObject> massSpecList)
        {
            // Runs a similarity search of the given spectra against the library files. mlbHitList
            // stays null unless the native search returns 0, and a failed spectrum conversion is
            // returned unchanged.
            var ret = GO.IoModuleResult.S_OK;

            mlbHitList = null;

            // Polarity and retention time for the search are taken from the first spectrum only.
            // With an empty list both stay 0, and a zero spectrum count is passed to the native
            // call.
            short targetPolarity = 0;
            int rt = 0;
            if (massSpecList.Count > 0)
            {
                if (massSpecList[0].Polarity == GO.Polarities.Negative)
                    targetPolarity = 1; // mlb に negative かどうかを判定している箇所があるので
                // For a merged spectrum, the top retention time of the first merged raw spectrum
                // is used instead of the spectrum's own RetentionTime.
                if (massSpecList[0].IsMergedSpectrum)
                {
                    var mergedInfo = massSpecList[0].MergedInfoList[0];
                    rt = mergedInfo.RawSpc.TopRetentionTime;
                }
                else
                {
                    rt = massSpecList[0].RetentionTime;
                }
            }

            // result stays 0 only while every conversion succeeds; -1 marks a conversion failure
            // so that the native search is skipped.
            int result = 0;

            var searchResult = new S_MSDB_SEARCH_RESULT_TABLE();

            // The native search runs inside this block, so memory allocated through heap for the
            // centroid arrays is still within its scope when MSMSDBCntl_SimilaritySearch reads it.
            using (var heap = new UnmngMemoryManager())
            {
                S_MLB_INDEX_TBL indexTbl;
                // Builds the index criteria table. The polarity and retention time chosen above
                // feed the same-polarity row and the retention-time range row.
                this.CnvMlbParamToIndexParam(out indexTbl, targetPolarity, searchParam, rt);

                // The parameter struct and the library file array are marshaled by value. The
                // array order matters, because hits refer back to libraries by a 1-based number
                // that LibNameToLibNo and the list overload of GetSpectrumTable resolve against
                // this list.
                var pMsdbSearchIn = this.ConversionSMassMlbParamFromMlbParam(searchParam);
                var pLibraryFileList = new S_MASS_MLBFILE[libraryFileList.Count];
                for (var i = 0; i < libraryFileList.Count; i++)
                {
                    this.ConversionSMassMlbFileFromMassMlbFile(ref pLibraryFileList[i], libraryFileList[i]);
                }

                // Each spectrum gets its own unmanaged centroid array. The loop stops at the first
                // spectrum that cannot be converted, and ret keeps that failure code.
                var specCount = massSpecList.Count;
                var mlbSrchAMS = new S_SRCH_AGENT_MASS_SPEC[specCount];
                for (var i = 0; i < specCount; i++)
                {
                    ret = this.ConversionSMassSpecFromMassSpecList(ref mlbSrchAMS[i], massSpecList[i], heap);
                    if (GO.Tool.Failed(ret))
                    {
                        result = -1;
                        break;
                    }
                }

                // The native search is called only when every spectrum was converted.
                if (result == 0)
                {
                    result = MSDBLibSrchAgent.MSMSDBCntl_SimilaritySearch(this._msdbCntlPtr, ref pMsdbSearchIn, pLibraryFileList, ref indexTbl, mlbSrchAMS, specCount, targetPolarity, ref searchResult);
                }
            }

            // A conversion failure returns at once with mlbHitList still null; searchResult was
            // never filled in that case.
            if (GO.Tool.Failed(ret))
            {
                return ret;
            }

            // The native result table holds wNoOfSrchRes records laid out back to back from
            // pstSrchRes.
            if (result == 0)
            {
                mlbHitList = new List<P.MassMlbSIList>();
                var pSearchResult = searchResult.pstSrchRes;
                for (int limit = 0; limit < searchResult.wNoOfSrchRes; limit++)
                {
                    // Caps the returned list at MAX_MLB_HIT_LIST entries. For example, 40 native
                    // records give 25 hits, and the remaining records are skipped.
                    if (MAX_MLB_HIT_LIST <= mlbHitList.Count)
                        break;

                    // Each native record is converted together with the library file list, so that
                    // its library path can be matched to an entry in that list.
                    var cls = this.ConversionMassMlbSiListFromSMsdbLibSrchResult(pSearchResult, libraryFileList, out var filePath);

                    mlbHitList.Add(cls);
                    // Pointer arithmetic advances by sizeof(S_MSDB_LIBSRCH_RESULT), which moves to
                    // the next native record.
                    pSearchResult++;
                }
            }
            else
            {
                // A nonzero native result becomes E_FAIL, and mlbHitList stays null.
                ret = GO.IoModuleResult.E_FAIL;
            }

            // MSMSDBCntl.dll で確保したポインタはrelease しなければならない(dll 側でポインタ変数を初期化)
            if (null != searchResult.pstSrchRes)
            {
                // The result pointers belong to the dll and are released through it: a null buffer
                // releases the search results it holds. They are nulled afterwards so they are not
                // released twice.
                MSMSDBCntl_Release(this._msdbCntlPtr, null);
                searchResult.pstSrchRes = null;
            }

            if (null != searchResult.pBuffer)
            {
                MSMSDBCntl_Release(this._msdbCntlPtr, null);
                searchResult.pBuffer = null;

            }

            return ret;
        }
        #endregion

        #region GetSpectrumTable
        /// <summary>
        /// Fills SpectrumTable on each hit by reading the hit's spectrum from its own library file.
        /// LibNo is 1-based into mlbFileList, and EntryNo is the spectrum ID. Reading stops at the
        /// first file that cannot be opened or the first spectrum that cannot be read, so later
        /// hits keep whatever SpectrumTable they had.
        /// </summary>
        public GO.IoModuleResult GetSpectrumTable(List<P.MassMlbSIList> mlbHitList, List<P.MassMlbFile> mlbFileList)
        {
            // Groups hit indexes by library path, so each file is opened once. For example, hits
            // whose files are A, B, A give {A: [0, 2], B: [1]}.
            var dicFileList = new Dictionary<string, List<int>>();

            for (var i = 0; i < mlbHitList.Count; i++)
            {
                P.MassMlbSIList hit = mlbHitList[i];
                // LibNo is converted from 1-based to a list index: LibNo 1 reads mlbFileList[0]. A
                // LibNo of 0 or one above the list size would fail on the indexer.
                string file = mlbFileList[hit.LibNo - 1].FilePath;
                if (!dicFileList.ContainsKey(file))
                {
                    var list = new List<int>();
                    list.Add(i);
                    dicFileList[file] = list;
                }
                else
                {
                    dicFileList[file].Add(i);
                }
            }

            var ret = GO.IoModuleResult.S_OK;

            // Files are visited in the dictionary's key order, not in the order of the hits.
            foreach (var file in dicFileList.Keys)
            {
                var indexList = dicFileList[file];

                // Each library file is opened with an empty password. Unlike OpenDBFile, it does
                // not check or close a file that is already open first, and any nonzero result
                // stops the whole run.
                if (MSMSDBCntl_OpenDB(_msdbCntlPtr, file, "") != 0)
                {
                    ret = GO.IoModuleResult.E_FAIL;
                    break;
                }

                foreach (var i in indexList)
                {
                    var hit = mlbHitList[i];
                    // The hit's entry number is used directly as the spectrum ID for
                    // GetSpectrumTable, which rejects 0.
                    uint spid = (uint)hit.EntryNo;
                    
                    // This works because the file opened just above is the one open on the handle.
                    ret = this.GetSpectrumTable(spid, out var specTable);

                    if (GO.Tool.Failed(ret))
                    {
                        ret = GO.IoModuleResult.E_FAIL;
                        break;
                    }

                    // The hit object in the caller's list is updated in place, so the caller sees
                    // the table without any new list being returned.
                    hit.SpectrumTable = specTable;
                }

                // The file is closed before the failure check, so it is also closed after a failed
                // read.
                MSMSDBCntl_CloseDB(_msdbCntlPtr);

                // Leaves the outer loop after a failed read, so the remaining files are not
                // opened.
                if (GO.Tool.Failed(ret))
                    break;

            }

            return ret;
        }
        #endregion

        /// <summary>
        /// ﾗｲﾌﾞﾗﾘ検索用の極性指定ｲﾝﾃﾞｯｸｽを追加
        /// </summary>
        /// <param name="mlbIndexTbl">対象のｲﾝﾃﾞｯｸｽ構造体</param>
        /// <param name="targetPolarity">
        /// 0:Positive
        /// 1:Negative
        /// </param>
        private void AddPolarityToIndexParam(ref S_MLB_INDEX_TBL mlbIndexTbl, short targetPolarity)
        {
            // Appends one polarity row at slot nParamLine and increments the count. nParamLine
            // must therefore equal the number of rows already written, and be below
            // MAX_MLB_INDEX_PARAM so that the slot exists in IndexParam.
            mlbIndexTbl.IndexParam[mlbIndexTbl.nParamLine].nIndexType = (short)MlbIndexType.Polarity;
            mlbIndexTbl.IndexParam[mlbIndexTbl.nParamLine].lParam1 = targetPolarity;
            mlbIndexTbl.nParamLine++;
        }

        #region GUI層から送られきたｲﾝﾃﾞｯｸｽを切り替え
        /// <summary>
        /// GUIから送られきたｲﾝﾃﾞｯｸｽを切り替える
        /// </summary>
        /// <param name="indexTbl"></param>
        /// <param name="targetPolarity"></param>
        /// <param name="searchParam"></param>
        /// <param name="rt"></param>
        private void CnvMlbParamToIndexParam(out S_MLB_INDEX_TBL indexTbl, short targetPolarity, P.MassMlbParam searchParam, int rt)
        {
            // Turns the GUI search parameters into index rows. Each enabled criterion appends one
            // row from slot 0, in a fixed order: CAS, name, synonym, theoretical MW and so on
            // through sample info, then polarity. Unused slots keep nIndexType 0, which is
            // MlbIndexType.Invalid.
            indexTbl = new S_MLB_INDEX_TBL();

            // Counts the set bits of PostId across all 32 positions. For example, PostId 5 (bits 0
            // and 2) gives count 2. The value is stored as nParamLine for now and replaced at the
            // end by the number of rows actually written.
            uint postId = (uint)searchParam.PostId;

            var count = 0;
            uint pre = 0x0001;
            for (var i = 0; i < 32; i++)
            {
                if ((postId & pre) != 0)
                    count++;
                pre = pre << 1;
            }
            
            // The array gets exactly MAX_MLB_INDEX_PARAM entries, matching the SizeConst that
            // S_MLB_INDEX_TBL declares for marshaling.
            indexTbl.IndexParam = new S_MLB_INDEX_PARAM[MAX_MLB_INDEX_PARAM];
            indexTbl.nParamLine = count;

            var indexParam = indexTbl.IndexParam;

            // Rows are written starting at slot 0, one per enabled criterion.
            int paramIndex = 0;

            // Every text-match row below carries this flag in lParam1: 1 for a case-sensitive
            // match, 0 otherwise.
            int caseSensitive = searchParam.IsCheckUpperlower ? 1 : 0; // bool 値を数値で渡すため

            if (searchParam.PostId.HasFlag(P.MlbPostID.Cas))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Casno;
                // Packs the three CAS parts into one number as left*1000 + middle*10 + check
                // digit. For example, 123-45-6 gives 123000 + 450 + 6 = 123456, split into high
                // word 0 in lParam1 and low word 123456 in lParam2.
                long casNumber = Convert.ToInt64(searchParam.CASNumber.LeftNo) * 1000 + Convert.ToInt64(searchParam.CASNumber.MiddleNo) * 10 + Convert.ToInt64(searchParam.CASNumber.CheckDigit);
                indexParam[paramIndex].lParam1 = (int)(casNumber >> 32);
                indexParam[paramIndex].lParam2 = (int)(casNumber & 0x00000000FFFFFFFF);

                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Cmpdname))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Compname;
                this.copyToszString(ref indexParam[paramIndex], searchParam.CompName);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Synonym))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Synonym;
                this.copyToszString(ref indexParam[paramIndex], searchParam.Synonym);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // Numeric range rows carry start and end in dParam1 and dParam2; text rows instead
            // carry the text in szString.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Theorymw))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Theory;
                indexParam[paramIndex].dParam1 = searchParam.TheorymwStart;
                indexParam[paramIndex].dParam2 = searchParam.TheorymwEnd;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Formula))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Formula;
                this.copyToszString(ref indexParam[paramIndex], searchParam.MolForm);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // The class code is passed as a single value in lParam1, with no range.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Class))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Class;
                indexParam[paramIndex].lParam1 = (int)searchParam.ClassCode;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Url))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Url;
                this.copyToszString(ref indexParam[paramIndex], searchParam.URL);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Comment))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Compcomment;
                this.copyToszString(ref indexParam[paramIndex], searchParam.Comment);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // ﾚﾝｼﾞ検索が有効な場合も含む
            if (searchParam.PostId.HasFlag(P.MlbPostID.Rt) || searchParam.IsRetentionTimeRangeMlb)
            {
                // The retention-time row is added when either the Rt flag or the retention-time
                // range option is set. The range option takes priority when both are on.
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Rt;
                if (searchParam.IsRetentionTimeRangeMlb)
                {
                    // The window is centred on the chosen spectrum's rt. For example, rt 30000
                    // with range 60000 gives -30000 to 90000, and the lower bound is then clamped
                    // to 0.
                    indexParam[paramIndex].lParam1 = rt - searchParam.RetentionTimeRangeMlb;
                    indexParam[paramIndex].lParam2 = rt + searchParam.RetentionTimeRangeMlb;

                    if (indexParam[paramIndex].lParam1 < 0)
                    {
                        // 負数の場合は、0 を設定する
                        indexParam[paramIndex].lParam1 = 0;
                    }
                }
                else if (searchParam.PostId.HasFlag(P.MlbPostID.Rt))
                {
                    // The fixed RT bounds are multiplied by 60 * 1000. For example, RTStart 2
                    // gives 120000, which puts them on the same scale as rt in the range branch.
                    indexParam[paramIndex].lParam1 = searchParam.RTStart * 60 * 1000;
                    indexParam[paramIndex].lParam2 = searchParam.RTEnd * 60 * 1000;
                }
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Chromatocomm))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Chromcomment;
                this.copyToszString(ref indexParam[paramIndex], searchParam.ChromatoComm);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // The adduct row carries the adduct ion code alone in lParam1.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Aduction))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Adduct;
                indexParam[paramIndex].lParam1 = searchParam.AdductIon;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Precursor))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Precursor;
                indexParam[paramIndex].dParam1 = searchParam.PrecursorStart;
                indexParam[paramIndex].dParam2 = searchParam.PrecursorEnd;
                paramIndex++;
            }

            // The precursor spectrum-ID bounds are cast from uint to int to fit the row's int
            // fields.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Spidprecursor))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Precursorspid;
                indexParam[paramIndex].lParam1 = (int)searchParam.SpIdPrecursorStart;
                indexParam[paramIndex].lParam2 = (int)searchParam.SpIdPrecursorEnd;
                paramIndex++;
            }

            // MS stage and charge rows carry integer start and end bounds in lParam1 and lParam2.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Msstage))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Msstage;
                indexParam[paramIndex].lParam1 = searchParam.MsStageStart;
                indexParam[paramIndex].lParam2 = searchParam.MsStageEnd;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Charge))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Charge;
                indexParam[paramIndex].lParam1 = searchParam.ChargeStart;
                indexParam[paramIndex].lParam2 = searchParam.ChargeEnd;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Ionization))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Ionization;
                this.copyToszString(ref indexParam[paramIndex], searchParam.Ionization);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // The scan range bounds go into the double parameters, like the theoretical MW and
            // precursor rows.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Scanrange))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Scanrange;
                indexParam[paramIndex].dParam1 = searchParam.ScanRangeStart;
                indexParam[paramIndex].dParam2 = searchParam.ScanRangeEnd;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Instrument))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Instrument;
                this.copyToszString(ref indexParam[paramIndex], searchParam.Instrument);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // The collision-energy row is added when either the Coll_eng flag or the
            // collision-energy range option is set. In range mode the bounds depend on polarity.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Coll_eng) || searchParam.IsCollisionEnergyRangeMlb)
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Clsnenergy;
                if (searchParam.IsCollisionEnergyRangeMlb)
                {
                    // For positive polarity (0) the range is negated and swapped so that the lower
                    // bound comes first. For example, start 10 and end 30 become dParam1 -30 and
                    // dParam2 -10. Negative polarity keeps 10 to 30.
                    if (targetPolarity == 0)
                    {
                        indexParam[paramIndex].dParam1 = -1.0 * searchParam.CollisionEnergyEnd;
                        indexParam[paramIndex].dParam2 = -1.0 * searchParam.CollisionEnergyStart;
                    }
                    else
                    {
                        indexParam[paramIndex].dParam1 = searchParam.CollisionEnergyStart;
                        indexParam[paramIndex].dParam2 = searchParam.CollisionEnergyEnd;
                    }

                }
                else if (searchParam.PostId.HasFlag(P.MlbPostID.Coll_eng))
                {
                    // Without the range option, the Coll_eng bounds are passed unchanged whatever
                    // the polarity.
                    indexParam[paramIndex].dParam1 = searchParam.CollisionEnergyStart;
                    indexParam[paramIndex].dParam2 = searchParam.CollisionEnergyEnd;
                }

                // 負の値の場合はswapする
                if (searchParam.IsCollisionEnergyRangeMlb)
                {
                    // Writes the same values as the block above into the same row, so the row's
                    // final content is unchanged.
                    if (targetPolarity == 0)
                    {
                        indexParam[paramIndex].dParam1 = -1.0 * searchParam.CollisionEnergyEnd;
                        indexParam[paramIndex].dParam2 = -1.0 * searchParam.CollisionEnergyStart;
                    }
                    else
                    {
                        indexParam[paramIndex].dParam1 = searchParam.CollisionEnergyStart;
                        indexParam[paramIndex].dParam2 = searchParam.CollisionEnergyEnd;
                    }

                }
                else if (searchParam.PostId.HasFlag(P.MlbPostID.Coll_eng))
                {
                    indexParam[paramIndex].dParam1 = searchParam.CollisionEnergyStart;
                    indexParam[paramIndex].dParam2 = searchParam.CollisionEnergyEnd;
                }
                paramIndex++;
            }

            // The collision gas pressure bounds go into the double parameters.
            if (searchParam.PostId.HasFlag(P.MlbPostID.Coll_gas))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Clsngaspress;
                indexParam[paramIndex].dParam1 = searchParam.CollisionGasPressureStart;
                indexParam[paramIndex].dParam2 = searchParam.CollisionGasPressureEnd;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Datafilename))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Datafile;
                this.copyToszString(ref indexParam[paramIndex], searchParam.DataFileName);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Acqby))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Acquiredby;
                this.copyToszString(ref indexParam[paramIndex], searchParam.AcqBy);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Acq))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Acquireddate;
                // Each date is packed as decimal digits year, month, day (year*10000 + month*100 +
                // day), so later dates compare as larger integers. The time of day is dropped.
                indexParam[paramIndex].lParam1 = searchParam.AcqDateTimeStart.Year * 10000 + searchParam.AcqDateTimeStart.Month * 100 + searchParam.AcqDateTimeStart.Day;
                indexParam[paramIndex].lParam2 = searchParam.AcqDateTimeEnd.Year * 10000 + searchParam.AcqDateTimeEnd.Month * 100 + searchParam.AcqDateTimeEnd.Day;
                paramIndex++;
            }

            if (searchParam.PostId.HasFlag(P.MlbPostID.Sampleinfo))
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Sampleinfo;
                this.copyToszString(ref indexParam[paramIndex], searchParam.SampleInfo);
                indexParam[paramIndex].lParam1 = caseSensitive;
                paramIndex++;
            }

            // The polarity row is the last row appended. It restricts matches to the target
            // polarity: 0 for positive, 1 for negative.
            if (searchParam.IsSchSamePolarity)
            {
                indexParam[paramIndex].nIndexType = (short)MlbIndexType.Polarity;
                indexParam[paramIndex].lParam1 = targetPolarity;
                paramIndex++;
            }

            // The final row count is the number of rows appended above. It must
            // not exceed MAX_MLB_INDEX_PARAM (26), because the rows are written into a fixed
            // array.
            indexTbl.nParamLine = paramIndex;
        }
        #endregion

        #region ConversionSMassMlbParamFromMlbParam
        private S_MASS_MLB_PARAM ConversionSMassMlbParamFromMlbParam(P.MassMlbParam cls)
        {
            // Copies every search setting into the fixed-layout struct the native search reads.
            // Each string is converted with the same byte length as the SizeConst of its target
            // field, for example 128 for szCompName and 304 for szURL.
            var pmsdbSearchIn = new S_MASS_MLB_PARAM();
            pmsdbSearchIn.lib_max = cls.LibMax;
            pmsdbSearchIn.hit_max = cls.HitMax;
            pmsdbSearchIn.dwPostId = (uint)cls.PostId;
            // The CAS number goes in here as its text form, while the index row built in
            // CnvMlbParamToIndexParam carries it as a packed number.
            pmsdbSearchIn.szCasNumber = GO.Tool.StringToBytes(cls.CASNumber.ToString(), 16);
            pmsdbSearchIn.szCompName = GO.Tool.StringToBytes(cls.CompName, 128);
            pmsdbSearchIn.szSynonym = GO.Tool.StringToBytes(cls.Synonym, 128);
            pmsdbSearchIn.dTheorymwStart = cls.TheorymwStart;
            pmsdbSearchIn.dTheorymwEnd = cls.TheorymwEnd;
            pmsdbSearchIn.szMolForm = GO.Tool.StringToBytes(cls.MolForm, 32);
            pmsdbSearchIn.dwClassCode = (uint)cls.ClassCode;
            pmsdbSearchIn.szURL = GO.Tool.StringToBytes(cls.URL, 304);
            pmsdbSearchIn.szComment = GO.Tool.StringToBytes(cls.Comment, 128);
            // RT bounds are passed here unscaled, while the index row carries them multiplied by
            // 60 * 1000.
            pmsdbSearchIn.lRTStart = cls.RTStart;
            pmsdbSearchIn.lRTEnd = cls.RTEnd;
            pmsdbSearchIn.szChromatoComm = GO.Tool.StringToBytes(cls.ChromatoComm, 128);
            pmsdbSearchIn.nAdductIon = cls.AdductIon;
            pmsdbSearchIn.nUsePks_forScr = cls.UsePksforScr;
            pmsdbSearchIn.dPrecursorStart = cls.PrecursorStart;
            pmsdbSearchIn.dPrecursorEnd = cls.PrecursorEnd;
            pmsdbSearchIn.dwSpIdPrecursorStart = cls.SpIdPrecursorStart;
            pmsdbSearchIn.dwSpIdPrecursorEnd = cls.SpIdPrecursorEnd;
            pmsdbSearchIn.dwPkIdStart = cls.PkIdStart;
            pmsdbSearchIn.dwPkIdEnd = cls.PkIdEnd;
            pmsdbSearchIn.wMsStageStart = cls.MsStageStart;
            pmsdbSearchIn.wMsStageEnd = cls.MsStageEnd;
            pmsdbSearchIn.nChargeStart = cls.ChargeStart;
            pmsdbSearchIn.nChargeEnd = cls.ChargeEnd;
            pmsdbSearchIn.szIonization = GO.Tool.StringToBytes(cls.Ionization, 32);
            pmsdbSearchIn.dScanRangeStart = cls.ScanRangeStart;
            pmsdbSearchIn.dScanRangeEnd = cls.ScanRangeEnd;
            pmsdbSearchIn.dCollisionEnergyStart = cls.CollisionEnergyStart;
            pmsdbSearchIn.dCollisionEnergyEnd = cls.CollisionEnergyEnd;
            pmsdbSearchIn.dCollisionGasPressureStart = cls.CollisionGasPressureStart;
            pmsdbSearchIn.dCollisionGasPressureEnd = cls.CollisionGasPressureEnd;
            pmsdbSearchIn.szInstrument = GO.Tool.StringToBytes(cls.Instrument, 32);
            pmsdbSearchIn.szDataFileName = GO.Tool.StringToBytes(cls.DataFileName, 128);
            pmsdbSearchIn.szAcqBy = GO.Tool.StringToBytes(cls.AcqBy, 128);

            // The same two locals are reused for the start and end dates. Each date's low and high
            // halves are stored before the next conversion overwrites them.
            int wLowerDate = 0, wHighDate = 0;

            GO.Tool.DateTimeToFileTime(ref wLowerDate, ref wHighDate, cls.AcqDateTimeStart);
            pmsdbSearchIn.dwAcqDateTimeLowStart = (uint)wLowerDate;
            pmsdbSearchIn.dwAcqDateTimeHighStart = (uint)wHighDate;

            GO.Tool.DateTimeToFileTime(ref wLowerDate, ref wHighDate, cls.AcqDateTimeEnd);
            pmsdbSearchIn.dwAcqDateTimeLowEnd = (uint)wLowerDate;
            pmsdbSearchIn.dwAcqDateTimeHighEnd = (uint)wHighDate;

            pmsdbSearchIn.szSampleInfo = GO.Tool.StringToBytes(cls.SampleInfo, 128);
            // Booleans are passed as 0 or 1 in Int16 fields, because the marshaled struct has no
            // bool fields.
            pmsdbSearchIn.nCheckUpperlower = (short)(cls.IsCheckUpperlower ? 1 : 0);

            pmsdbSearchIn.nReverseSearch = (short)(cls.IsReverseSearch ? 1 : 0);
            pmsdbSearchIn.wAductIonPositive = (ushort)cls.AductIonPositive;
            pmsdbSearchIn.wAductIonNegative = (ushort)cls.AductIonNegative;
            pmsdbSearchIn.fAductIonPositiveMass = cls.AductIonPositiveMass;
            pmsdbSearchIn.fAductIonNegativeMass = cls.AductIonNegativeMass;
            pmsdbSearchIn.nChargePositiveStart = cls.ChargePositiveStart;
            pmsdbSearchIn.nChargePositiveEnd = cls.ChargePositiveEnd;
            pmsdbSearchIn.nChargeNegativeStart = cls.ChargeNegativeStart;
            pmsdbSearchIn.nChargeNegativeEnd = cls.ChargeNegativeEnd;
            pmsdbSearchIn.nDeleteSameCasNo = (short)(cls.DeleteSameCasNo ? 1 : 0);
            pmsdbSearchIn.nSamePrecursor = cls.SamePrecursor;
            pmsdbSearchIn.nSpecIntThreshold = cls.SpecIntThreshold;

            pmsdbSearchIn.nIntensity = (short)cls.Intensity;
            pmsdbSearchIn.nExcludeSpecPrecursor = cls.ExcludeSpecPrecursor;
            pmsdbSearchIn.lThreshold = cls.Threshold;
            pmsdbSearchIn.nExcludeLower = cls.ExcludeLower;
            pmsdbSearchIn.nExcludeUpper = cls.ExcludeUpper;
            pmsdbSearchIn.nUseMlb = (short)(cls.IsUseMlb ? 1 : 0);
            pmsdbSearchIn.nAdductMZCorr = (short)(cls.IsAdductMZCorr ? 1 : 0);
            pmsdbSearchIn.nAddNLPk = (short)(cls.IsAddNLPk ? 1 : 0);
            pmsdbSearchIn.nPkNLset = (short)(cls.IsPkNLset ? 1 : 0);
            pmsdbSearchIn.nIncludeNoPrecInfoSP_MS1 = (short)(cls.IsIncludeNoPrecInfoSpMS1 ? 1 : 0);
            pmsdbSearchIn.nIncNoPrecInfoSP_MSn = (short)(cls.IsIncNoPrecInfoSpMSn ? 1 : 0);
            pmsdbSearchIn.nAddInteinsity = (short)cls.AddInteinsity;
            pmsdbSearchIn.bSchSamePolarity = (short)(cls.IsSchSamePolarity ? 1 : 0);
            pmsdbSearchIn.nMSStage = (short)(cls.IsMSStage ? 1 : 0);
            pmsdbSearchIn.nSameCollisionEnergy = (short)(cls.IsSameCollisionEnergy ? 1 : 0);
            pmsdbSearchIn.nCollisionEnergyRangeMlb = (short)(cls.IsCollisionEnergyRangeMlb ? 1 : 0);
            pmsdbSearchIn.isRetentionTimeRangeMlb = (short)(cls.IsRetentionTimeRangeMlb ? 1 : 0);
            pmsdbSearchIn.fCollisionEnergyRangeStartMlb = cls.CollisionEnergyRangeStartMlb;
            pmsdbSearchIn.fCollisionEnergyRangeEndMlb = cls.CollisionEnergyRangeEndMlb;
            pmsdbSearchIn.nRetentionTimeRangeMlb = cls.RetentionTimeRangeMlb;
            // reserve3 must hold 4 entries to match its SizeConst. nReserve2 is not assigned here,
            // so it stays 0.
            pmsdbSearchIn.reserve3 = new short[4];

            return pmsdbSearchIn;
        }
        #endregion

        #region ConversionSMassMlbFileFromMassMlbFile
        /// <summary>
        /// 検索用のﾗｲﾌﾞﾗﾘ情報構造体を作成
        /// </summary>
        /// <param name="mlbFile"></param>
        /// <param name="libraryFileList"></param>
        private void ConversionSMassMlbFileFromMassMlbFile(ref S_MASS_MLBFILE mlbFile, P.MassMlbFile libraryFileList)
        {
            // The path is converted to _MAX_PATH (260) bytes, the same size szFilePath declares
            // for marshaling.
            mlbFile.szFilePath = GO.Tool.StringToBytes(libraryFileList.FilePath, _MAX_PATH);
            mlbFile.lMinSi = libraryFileList.MinSi;
            mlbFile.fMzToleBand = libraryFileList.MzTotalBand;
            // The reserve array is created at its declared length of 12, so the by-value array
            // marshals with the size the struct declares.
            mlbFile.nReserve = new short[12];
        }
        #endregion

        #region ConversionSMassSpecFromMassSpecList
        private unsafe GO.IoModuleResult ConversionSMassSpecFromMassSpecList(ref S_SRCH_AGENT_MASS_SPEC specArray, GO.MassSpectrumObject massSpecList, UnmngMemoryManager manager)
        {
            // Fills one native spectrum entry: scalar fields are copied directly, and the centroid
            // list is copied into unmanaged memory taken from manager, which then owns that
            // memory.
            specArray.dCollisionEnergy = massSpecList.CollisionEnergy;
            specArray.nMassStep = massSpecList.MassStep;
            // Exactly 9 precursor slots are allocated and copied, so PrecursorMzList must have at
            // least 9 entries or the indexer throws.
            specArray.lPrecursorMz = new int[9];
            specArray.rt = massSpecList.RetentionTime;
            specArray.qTransmissionWidthMz = massSpecList.QTransmissionWidthMz;

            for (int precursorIndex = 0; precursorIndex < 9; precursorIndex++)
            {
                specArray.lPrecursorMz[precursorIndex] = massSpecList.PrecursorMzList[precursorIndex];
            }

            // The peak count sent to the native side is the centroid list size, so the native side
            // reads that many entries from pCentroid.
            specArray.dwTotalCentroidPeaks = (uint)massSpecList.CentroidList.Count;
            // Each centroid is two ints, 8 bytes. For example, 100 centroids need 800 bytes.
            var memSize = sizeof(S_SRCH_AGENT_MASS_CENTROID);
            memSize *= massSpecList.CentroidList.Count;
            
            var ptrCentroid = manager.AllocateMemory(memSize);
            // An allocation failure is returned as E_FAIL, which makes SimilaritySearch stop
            // converting and skip the native search.
            if (ptrCentroid == IntPtr.Zero)
            {
                return GO.IoModuleResult.E_FAIL;
            }
            // The struct stores the raw address, so the memory must stay allocated until the
            // native search has returned.
            specArray.pCentroid = (S_SRCH_AGENT_MASS_CENTROID*)ptrCentroid;

            var pCentroid = specArray.pCentroid;
            // Writes the peaks one after another in list order, advancing the pointer by one
            // centroid each time.
            foreach (var centroid in massSpecList.CentroidList)
            {
                pCentroid->lMass = centroid.Mass;
                pCentroid->lInt = centroid.Intensity;
                ++pCentroid;
            }
            return GO.IoModuleResult.S_OK;

        }
        #endregion

        #region LibNameToLibNo
        private short LibNameToLibNo(string srcPath, List<P.MassMlbFile> libraryFileList)
        {
            // Finds the 1-based library number for a path by case-insensitive comparison. The
            // first matching entry wins. For example, a match at index 0 returns 1.
            if (srcPath.Length > 0)
            {
                for (short i = 0; i < libraryFileList.Count; i++)
                {
                    if (string.Compare(srcPath, libraryFileList[i].FilePath, true) == 0)
                        return (short)(i + 1);
                }
            }
            // 0 means no match or an empty path, which sits outside the 1-based numbering.
            return 0;
        }

        #endregion

        #region コピー

        /// <summary>
        /// 文字列のコピー
        /// 通常の構造体では設定できないのでここで文字列を詰め変える。
        /// </summary>
        private void copyToszString(ref S_MLB_INDEX_PARAM dst, string src)
        {
            // Uses MlbIndexStringBufSize (301), the same length szString declares, so the
            // marshaled buffer gets the size the struct expects.
            dst.szString = GO.Tool.StringToBytes(src, MlbIndexStringBufSize);
        }
        #endregion

        #region 文字列変換
        /// <summary>
        /// DLLから取得した構造体内のbyte配列から、String 型に変換
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private string ConvertStringFromBytePointer(byte[] src)
        {
            // Null, empty or NUL-leading buffers return an empty string without decoding.
            if (src == null) return "";
            if (src.Length == 0) return "";
            if (src[0] == 0x0) return "";

            // Decodes with the system default encoding. The whole buffer is decoded, and the text
            // is then cut at the first NUL.
            var str = Encoding.Default.GetString(src);
            var index = str.IndexOf('\0');
            // Only the text before the first NUL is kept. For example, the bytes 'A', 'B', 0, 0
            // give "AB". A leading NUL has already been handled above.
            if (index > 0)
            {
                str = str.Substring(0, index);
            }
            return str;
        }
        #endregion

        #region DLL
        /// <summary>
        /// Fixed slot count of the index table; it is both the array length and the marshaling
        /// SizeConst of IndexParam.
        /// </summary>
        internal const int MAX_MLB_INDEX_PARAM = 26;

        /// <summary>
        /// Byte size for library file paths in the structs passed to the native side.
        /// </summary>
        internal const int _MAX_PATH = 260;
        
        /// <summary>
        /// Maximum number of hits SimilaritySearch returns, whatever the native record count.
        /// </summary>
        internal const int MAX_MLB_HIT_LIST = 25;

        // インデックスパラメタ構造体用文字列ﾊﾞｯﾌｧｻｲｽﾞ
        internal const int MlbIndexStringBufSize = 301;

        /// <summary>
        /// Zero means no native controller. Dispose sets it back to zero after releasing.
        /// </summary>
        private IntPtr _msdbCntlPtr = IntPtr.Zero;

        /// <summary>
        /// The implicit values are what is passed as nIndexType, counting from Invalid = 0 and Spid
        /// = 1 up to Sampleinfo = 26. Inserting or reordering members changes the codes sent to the
        /// native side.
        /// </summary>
        private enum MlbIndexType
        {
            Invalid,
            Spid,
            Casno,
            Compname,
            Synonym,
            Theory,
            Formula,
            Class,
            Url,
            Compcomment,
            Rt,
            Chromcomment,
            Adduct,
            Precursor,
            Precursorspid,
            Msstage,
            Charge,
            Ionization,
            Scanrange,
            Clsnenergy,
            Clsngaspress,
            Polarity,
            Instrument,
            Datafile,
            Acquiredby,
            Acquireddate,
            Sampleinfo
        }

        /// <summary>
        /// These static members forward each call unchanged to MSMSDBCntlStand, giving the instance
        /// methods one place to reach the native controller.
        /// </summary>
        public static IntPtr MSMSDBCntl_Create()
            => MSMSDBCntlStand.MSMSDBCntl_Create();

        public static void MSMSDBCntl_Dispose(IntPtr ptrObject)
            => MSMSDBCntlStand.MSMSDBCntl_Dispose(ptrObject);

        public static int MSMSDBCntl_OpenDB(IntPtr ptrObject, string mlbPath, string mllbPass)
            => MSMSDBCntlStand.MSMSDBCntl_OpenDB(ptrObject, mlbPath, mllbPass);

        public static int MSMSDBCntl_IsOpenDB(IntPtr ptrObject)
            => MSMSDBCntlStand.MSMSDBCntl_IsOpenDB(ptrObject);

        public static void MSMSDBCntl_CloseDB(IntPtr ptrObject)
            => MSMSDBCntlStand.MSMSDBCntl_CloseDB(ptrObject);

        public static int MSMSDBCntl_GetDataSP(IntPtr ptrObject, ref S_MSDB_SPECTRUM_TABLE stSpecTbl)
            => MSMSDBCntlStand.MSMSDBCntl_GetDataSP(ptrObject, ref stSpecTbl);

        /// <summary>
        /// Hands native-allocated memory back to the controller that allocated it. GetSpectrumTable
        /// passes the buffer it received, and SimilaritySearch passes null.
        /// </summary>
        public static unsafe void MSMSDBCntl_Release(IntPtr ptrObject, void* ptrBuff)
            => MSMSDBCntlStand.MSMSDBCntl_Release(ptrObject, ptrBuff);

        /// <summary>
        /// Arrays are passed by value and structs by ref. The result table is filled natively and
        /// read afterwards through its pointer fields.
        /// </summary>
        public static int MSMSDBCntl_SimilaritySearch(
            IntPtr pMsdbCntl,
            ref S_MASS_MLB_PARAM pMlbParam,
            S_MASS_MLBFILE[] pAryMlbFile,
            ref S_MLB_INDEX_TBL pIndexTbl,
            S_SRCH_AGENT_MASS_SPEC[] pAryMsSpec,
            Int32 nMsSpecCount,
            Int16 nTargetSpectrumPolarity,
            ref S_MSDB_SEARCH_RESULT_TABLE pResultTable
        )
            => MSMSDBCntlStand.MSMSDBCntl_SimilaritySearch(pMsdbCntl, ref pMlbParam, pAryMlbFile, ref pIndexTbl, pAryMsSpec, nMsSpecCount, nTargetSpectrumPolarity, ref pResultTable);
        #endregion
        // PARAM structs

        #region サーチエージェント
        internal struct S_MASS_MLBFILE
        {
            /// <summary>
            /// Fixed-size byte fields here and in the structs below are marshaled inline, so each
            /// managed array must have exactly the SizeConst length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
            public byte[] szFilePath;

            public int lMinSi;
            public float fMzToleBand;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] nReserve;
        }

        /// <summary>
        /// The field order and types form the native parameter layout read by the search. Adding,
        /// removing or reordering fields shifts every later field.
        /// </summary>
        internal struct S_MASS_MLB_PARAM
        {
            public Int16 lib_max;
            public Int16 hit_max;

            /// <summary>
            /// Carries the raw PostId bit flags alongside the index table built from the same
            /// flags.
            /// </summary>
            public UInt32 dwPostId;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szCasNumber;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szCompName;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szSynonym;

            public double dTheorymwStart;
            public double dTheorymwEnd;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szMolForm;

            public uint dwClassCode;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 304)]
            public byte[] szURL;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szComment;

            public int lRTStart;
            public int lRTEnd;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szChromatoComm;

            public Int16 nAdductIon;
            public Int16 nUsePks_forScr;
            public double dPrecursorStart;
            public double dPrecursorEnd;
            public uint dwSpIdPrecursorStart;
            public uint dwSpIdPrecursorEnd;
            public uint dwPkIdStart;
            public uint dwPkIdEnd;
            public UInt16 wMsStageStart;
            public UInt16 wMsStageEnd;
            public Int16 nChargeStart;
            public Int16 nChargeEnd;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIonization;

            public double dScanRangeStart;
            public double dScanRangeEnd;
            public double dCollisionEnergyStart;
            public double dCollisionEnergyEnd;
            public double dCollisionGasPressureStart;
            public double dCollisionGasPressureEnd;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szInstrument;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szDataFileName;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szAcqBy;

            /// <summary>
            /// Each acquisition date is stored as low and high 32-bit halves, filled by
            /// GO.Tool.DateTimeToFileTime.
            /// </summary>
            public uint dwAcqDateTimeLowStart;
            public uint dwAcqDateTimeHighStart;
            public uint dwAcqDateTimeLowEnd;
            public uint dwAcqDateTimeHighEnd;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szSampleInfo;

            public Int16 nCheckUpperlower;
            public Int16 nReverseSearch;
            public UInt16 wAductIonPositive;
            public UInt16 wAductIonNegative;
            public float fAductIonPositiveMass;
            public float fAductIonNegativeMass;
            public Int16 nChargePositiveStart;
            public Int16 nChargePositiveEnd;
            public Int16 nChargeNegativeStart;
            public Int16 nChargeNegativeEnd;
            public Int16 nDeleteSameCasNo;
            public Int16 nSamePrecursor;
            public Int16 nSpecIntThreshold;
            public Int16 nIntensity;
            public Int16 nExcludeSpecPrecursor;
            public Int16 nReserve2;
            public int lThreshold;
            public Int16 nExcludeLower;
            public Int16 nExcludeUpper;
            public Int16 nUseMlb;
            public Int16 nAdductMZCorr;
            public Int16 nAddNLPk;
            public Int16 nPkNLset;
            public Int16 nIncludeNoPrecInfoSP_MS1;
            public Int16 nIncNoPrecInfoSP_MSn;
            public Int16 nAddInteinsity;
            public Int16 bSchSamePolarity;
            public Int16 nMSStage;
            public Int16 nSameCollisionEnergy;
            public Int16 nCollisionEnergyRangeMlb;
            public Int16 isRetentionTimeRangeMlb;
            public Single fCollisionEnergyRangeStartMlb;
            public Single fCollisionEnergyRangeEndMlb;
            public Int32 nRetentionTimeRangeMlb;
            /// <summary>
            /// A reserve area of 4 shorts at the end of the layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int16[] reserve3;
        }

        internal struct S_MASS_MLB_SI_LIST
        {
            public int entry_no;
            public Int16 lib_no;
            public Int16 nReserve;
            public int lSi;
        }

        /// <summary>
        /// Row table for index criteria: nParamLine tells the native side how many leading rows of
        /// IndexParam are in use.
        /// </summary>
        internal struct S_MLB_INDEX_TBL
        {
            public int nParamLine;

            /// <summary>
            /// The array always holds MAX_MLB_INDEX_PARAM slots; rows from nParamLine onward are
            /// left empty.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_MLB_INDEX_PARAM)]
            public S_MLB_INDEX_PARAM[] IndexParam;

        }

        /// <summary>
        /// One criterion row: nIndexType selects the criterion, and its values sit in the int,
        /// double or string fields, depending on the criterion.
        /// </summary>
        internal struct S_MLB_INDEX_PARAM
        {
            /// <summary>
            /// nLine is not set by any of this code, so it stays 0.
            /// </summary>
            public Int16 nLine;
            public Int16 nIndexType;
            public int lParam1;
            public int lParam2;
            public double dParam1;
            public double dParam2;

            /// <summary>
            /// Holds the text for the text-match criteria, such as compound name or comment.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MlbIndexStringBufSize)]
            public byte[] szString;
        }

        /// <summary>
        /// Filled by the native search. The pointer fields refer to native memory that has to be
        /// handed back through MSMSDBCntl_Release.
        /// </summary>
        internal struct S_MSDB_SEARCH_RESULT_TABLE
        {
            public uint dwTargetSP_ID;
            public ushort wNoOfSrchRes;
            /// <summary>
            /// Points to the first of wNoOfSrchRes consecutive records, walked in SimilaritySearch
            /// by pointer increment.
            /// </summary>
            public unsafe S_MSDB_LIBSRCH_RESULT* pstSrchRes;
            public uint dwDataLen;
            public unsafe void* pBuffer;
        }

        /// <summary>
        /// Uses a fixed inline byte buffer instead of a marshaled array, so records can be read in
        /// place through a pointer.
        /// </summary>
        internal struct S_MSDB_LIBSRCH_RESULT
        {
            public UInt32 dwSimilarity;

            /// <summary>
            /// The library path of the hit, as a 260-byte inline buffer that matches _MAX_PATH.
            /// </summary>
            public unsafe fixed byte szDBFilePath[260];
            public UInt32 dwSP_ID;
            public Int16 nReserve;
        }


        /// <summary>
        /// One spectrum passed to the search. The peaks are not inline: pCentroid points to
        /// dwTotalCentroidPeaks entries allocated by the caller.
        /// </summary>
        internal struct S_SRCH_AGENT_MASS_SPEC
        {
            /// <summary>
            /// Holds 9 precursor m/z slots, filled from the first 9 entries of PrecursorMzList.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public Int32[] lPrecursorMz;

            public Int16 nMassStep;
            public double dCollisionEnergy;
            public uint dwTotalCentroidPeaks;
            public int rt;

            /// <summary>
            /// Points to unmanaged memory from UnmngMemoryManager, which has to stay allocated
            /// until the native search returns.
            /// </summary>
            public unsafe S_SRCH_AGENT_MASS_CENTROID* pCentroid;
            public int qTransmissionWidthMz;
        }

        /// <summary>
        /// One centroid peak, as two ints (8 bytes). sizeof of this struct sizes the unmanaged
        /// centroid allocation.
        /// </summary>
        internal struct S_SRCH_AGENT_MASS_CENTROID
        {
            public int lMass;
            public int lInt;
        }
        #endregion
        #region データベースコントロール

        #region S_MSDB_SPECTRUM_TABLE

        /// <summary>
        /// Filled by MSMSDBCntl_GetDataSP, with dwSP_ID as the input key. The pointer fields in the
        /// nested structs refer to native memory tied to pBuffer, which GetSpectrumTable releases
        /// after the copy.
        /// </summary>
        internal struct S_MSDB_SPECTRUM_TABLE
        {
            public uint dwSP_ID;

            public S_MSDB_COMP_INFO stCompInfo;

            public S_MSDB_ANL_INFO stAnlInfo;

            public S_MSDB_CHROM_INFO stChromInfo;

            public S_MSDB_MS_INFO stMSInfo;

            public S_MSDB_SPEC_INFO stSpecInfo;

            public S_MSDB_PEAK_INFO stPeakInfo;

            public uint dwDataLen;

            /// <summary>
            /// Set by the native side. GetSpectrumTable hands it back with MSMSDBCntl_Release and
            /// then clears it.
            /// </summary>
            public unsafe void* pBuffer;
        }
        #endregion

        #region S_MSDB_ANL_INFO

        /// <summary>
        /// Mixes inline byte arrays with raw pointers. The inline arrays are copied during
        /// marshaling, while the byte* fields stay addresses into native memory.
        /// </summary>
        internal struct S_MSDB_ANL_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szInst;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szManufacturer;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
            public byte[] szDataFilePath;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szAcqUserName;

            public uint dwImageDataLen;
            /// <summary>
            /// Raw pointer to dwImageDataLen bytes of native data.
            /// </summary>
            public unsafe void* pImageData;
            public uint dwAcqDateTimeLow;
            public uint dwAcqDateTimeHigh;
            public unsafe byte* szSampleInfo;
            public unsafe byte* szComment;
        }
        #endregion

        #region S_MSDB_CHROM_INFO

        internal struct S_MSDB_CHROM_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] szColumn;

            public byte szTrapColumn;

            public byte szColumnTemp;

            public byte szFlow;

            public byte szEluent;

            public byte szMobilePhase;

            public byte szGradient;

            public Int32 lRT;

            public double dLogPow;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public double[] dRetIndex;

            public unsafe byte* szComment;
        }
        #endregion

        #region S_MSDB_COMP_INFO

        internal struct S_MSDB_COMP_INFO
        {
            /// <summary>
            /// 物質名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] szCompName;

            /// <summary>
            /// 同名称物質
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] szSynonym;

            /// <summary>
            /// 理論分子量
            /// </summary>
            public double dTheoryMW;

            /// <summary>
            /// 組成式
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] szCompForm;

            /// <summary>
            /// 構造式の種類(0:未使用、1:Mol、2:SMILES、3:Inchi)
            /// </summary>
            public Int16 nUsedStructForm;

            /// <summary>
            /// Structure text held as native pointers. Which of the three is used follows
            /// nUsedStructForm.
            /// </summary>
            public unsafe byte* szStructMol;

            public unsafe byte* szStructSMILES;

            public unsafe byte* szStructInChi;

            /// <summary>
            /// CAS番号
            /// 例)123-45-6
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szCASNo;

            public byte szNISTNo;

            public byte sznIUPACNo;

            public byte szContributor;

            public uint dwCompClass;

            public unsafe byte* szURL;

            public unsafe byte* szComment;
        }
        #endregion

        #region S_MSDB_MS_INFO

        internal struct S_MSDB_MS_INFO
        {
            public byte szMSType;

            public byte szDetectMode;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIonization;

            public byte szPrecursorIsolation;

            public double dStartMass;
            public double dEndMass;
            public byte szScanVelocity;
            public byte szDissociationType;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCollEnergy;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCollGas;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCollGasPressure;

            public Int16 nPolarity;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szDetVol;
            public double dLMCO;
            public byte szSolvent;
            public unsafe byte* szComment;
            public unsafe byte* szMultiCollEnergy;
        }
        #endregion

        #region S_MSDB_SPEC_INFO

        internal struct S_MSDB_SPEC_INFO
        {
            /// <summary>
            /// 付加イオンタイプ
            /// </summary>
            public uint dwAdductType;

            /// <summary>
            /// 前駆体質量
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] dPrecursorMass;
            /// <summary>
            /// Holds 16 precursor spectrum IDs, in parallel with the 16 entries of dPrecursorMass.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public uint[] dwPrecursorSP_ID;

            public double dBPMass;
            public uint dwNoOfSpecPeak;
            public unsafe S_MSDB_MS_PEAK* pstSpecPeak;

            public double dSpectrumHash;

            public uint dwNoOfIdentPK_ID;
            public unsafe uint* pdwIdentPK_ID;

            public ushort wMSStage;

            /// <summary>
            /// ﾁｬｰｼﾞｽﾃｰﾄ
            /// </summary>
            public Int16 nChargeState;

            /// <summary>
            /// 積分されたSPID
            /// </summary>
            public uint dwIntegSP_ID;

            /// <summary>
            /// ﾗﾍﾞﾙ情報
            /// </summary>
            public byte szLabel;

            /// <summary>
            /// 付加イオン質量
            /// </summary>
            public double dSpAdductMass;

            /// <summary>
            /// コメント
            /// </summary>
            /// <value>文字列変数</value>
            public unsafe byte* szComment;

            public double dCollisionEnergy;
        }
        #endregion

        #region S_MSDB_PEAK_INFO

        internal struct S_MSDB_PEAK_INFO
        {
            public UInt16 wNoOfPeaks;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szIdentMethod;
        }
        #endregion

        #region S_MSDB_MS_PEAK

        /// <summary>
        /// One stored peak record with mass, absolute and relative intensity, and an identifier ID.
        /// </summary>
        internal struct S_MSDB_MS_PEAK
        {
            /// <summary>
            /// 質量
            /// </summary>
            public double dMass;

            /// <summary>
            /// 内部に保持しているインテンシティ(ラージ)
            /// </summary>
            public int lAbsIntensity;

            /// <summary>
            /// 相対インテンシティ
            /// </summary>
            public double dRelIntensity;

            /// <summary>
            /// 物質同定子ID
            /// </summary>
            public uint dwIdentPK_ID;
        }
        #endregion
        #endregion
    }
}
