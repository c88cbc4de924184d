/*
 * Reads and writes the "LSS Data Processing" storage of an LSS data file. It decompresses the
 * storage once on demand, reads PDA parameter streams, detector-channel info and per-channel peak
 * tables from named streams, and caches the peak tables it loads by channel number. An object can
 * be connected to a source object: ParamProc then sends loads made with loadMine false to that
 * source, and the source keeps a list of the objects connected to it. Disconnecting can first copy
 * the source's PDA parameters and its per-detector and per-channel processing parameters into this
 * object's streams. The whole-peak-table getters run in a fixed order: load detector-channel info,
 * then load the peak table stream, then read the result from the cache.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSSタイプのデータファイルのストレージ「LSS Data Processing」を管理するオブジェクトクラス
    /// </summary>
    public partial class LSSDataProcObject : LssStgObject
    {
        /// <summary>
        /// Peak tables loaded so far, keyed by channel number only. LoadPeakTable and
        /// LoadPDAPeakTable both store into this one map, so the detector id is not part of the
        /// key.
        /// </summary>
        private Dictionary<short, LSSPeakTableObject> _lssPeakTableMap = null;
        /// <summary>
        /// Detector-channel info bound to this object. LoadDetChInfo fills either this instance or
        /// the source's instance, depending on loadMine.
        /// </summary>
        private LSSDetChInfoObject _lssDetChInfoObj;

        /// <summary>
        /// Storage name that the constructor assigns and that OpenStorage passes to
        /// DecompressStorage.
        /// </summary>
        public const string STGN_LSSDATAPROCESSING = "LSS Data Processing";
        public const string STGN_LSSDATAPROCESSING1 = "LSS Data Processing-1";
        public const string STGN_LSSDATAPROCESSING2 = "LSS Data Processing-2";

        private const string STMN_PDAMULTICHRMTTABLE = "Multi Chromato Table";
        private const string STMN_PDASPECPARAM = "Spectrum Parameter";
        private const string STMN_PDANOISEDTPARAM = "Noise Spectrum Parameter";
        private const string STMN_PDASPCTABLE = "Spectrum Table";
        private const string STMN_PDAPURITYPARAM = "Purity Parameter";
        private const string STMN_PDASTDSPECTRUM = "Standard Spectrum Info";
        private const string STMN_PDA_DECONVOLUTION_PARAM = "PDA Deconvolution Param";
        private const string STMN_PDALIBSRCHPARAM = "Library Search Parameter";
        private const string STMN_PDALIBFILES = "Library File";
        private const string STMN_LSS_PEAKTABLE = "Peak Table";
        internal const string STMN_LSS_DETCHINFO = "Detector Channel Information";
        private string[] STMN_LSS_COMPOUNDRESULTS_LC = { "CR-LC.1.1.DET.1", "CR-LC.1.1.DET.2"
                                       , "CR-LC.1.1.AD.1", "CR-LC.1.1.AD.2"
                                     };
        private string[] STMN_LSS_COMPOUNDRESULTS_GC = { "CR-GC.1.1.DET.1", "CR-GC.1.1.DET.2"
                                                        , "CR-GC.1.1.DET.3", "CR-GC.1.1.DET.4"
                                                        , "CR-GC.1.2.DET.1", "CR-GC.1.2.DET.2"
                                                        , "CR-GC.1.2.DET.3", "CR-GC.1.2.DET.4"
                                                       };
        private string[] STMN_LSS_COMPOUNDRESULTS_PDA = { "CR-PDA.1.1.PDA.1"};
        private const string STMN_LSS_COMPOUNDRESULTS_OLD = "Compound Results-";

        private string[] STMN_LSS_COMPOUNDTABLE_LC = { "CT-LC.1.1.DET.1", "CT-LC.1.1.DET.2"
                                      , "CT-LC.1.1.AD.1", "CT-LC.1.1.AD.2"};
        private string[] STMN_LSS_COMPOUNDTABLE_GC = { "CT-GC.1.1.DET.1", "CT-GC.1.1.DET.2"
                                                        , "CT-GC.1.1.DET.3", "CT-GC.1.1.DET.4"
                                                        , "CT-GC.1.2.DET.1", "CT-GC.1.2.DET.2"
                                                        , "CT-GC.1.2.DET.3", "CT-GC.1.2.DET.4"};
        private string[] STMN_LSS_COMPOUNDTABLE_PDA = { "CT-PDA.1.1.PDA.1",};
        private const string STMN_LSS_COMPOUNDTABLE_OLD = "Compound Table-";
        private const string STMN_AIPEAKPICKINGINFO_LC1 = "AI Peak Picking Info LC1";

        /// <summary>
        /// Source object set by ConnectDataProc and cleared by DisconnectDataProc. While it is set,
        /// ParamProc returns it.
        /// </summary>
        private LSSDataProcObject _fromLSSDataProc = null;
        /// <summary>
        /// Objects that have connected to this one as their source. AddDataProcToList and
        /// RemoveDataProcToList keep it, and it never holds the same object twice.
        /// </summary>
        private List<LSSDataProcObject> _toLSSDataProcList = new List<LSSDataProcObject>();
        /// <summary>
        /// Chromatogram managers registered by class name through ConnectChromatogramMng.
        /// ClearContents sets the field itself to null.
        /// </summary>
        private Dictionary<string, LSSChromatogramMng> _lssChromMngMap = null;
        /// <summary>
        /// Ordered stream names that GetPeakDataStreamName groups into detectors and channels. The
        /// order of the entries decides which name a given (detId, chId) pair resolves to.
        /// </summary>
        internal List<string> m_lcPeakDataStreamNameList = new List<string>();

        private short m_nPDADetector = 0;    // PDA対象のデテクタ番号 (1origin) 
        internal List<Calvetix.LabSolutions.IO.LSSRawData.GUD2DDataItemInfo> m_2DDataItemInfoList = null;  //2D Data Item Info を保持 (LSSProcessArgsも利用)


        public LSSDataProcObject()
        {
            _myStorageName = LSSDataProcObject.STGN_LSSDATAPROCESSING;
            // The peak-table map, the detector-channel info and the chromatogram map are all
            // created before LSSDataProc_Initialize is called, so none of these fields is null
            // when that call runs.
            _lssPeakTableMap = new Dictionary<short, LSSPeakTableObject>();
            _lssDetChInfoObj = new LSSDetChInfoObject(this);
            _lssChromMngMap = new Dictionary<string, LSSChromatogramMng>();
            LSSDataProc_Initialize();

        }

        /// <summary>
        /// Set only after a successful decompression. A missing storage or a failed decompression
        /// leaves it false, so a later OpenStorage call tries again.
        /// </summary>
        private bool isDecompressStorage = false;

        /// <summary>
        /// 自身のストレージが存在すれば展開する。展開済みまたはストレージが無い場合は何もしない。
        /// </summary>
        /// <returns>開始ステータス</returns>
        public IoModuleResult OpenStorage()
        {
            // Once the storage has been decompressed, later calls return at once without touching
            // the file again.
            if (isDecompressStorage)
            {
                return IoModuleResult.S_OK;
            }
            // A data file without this storage is not treated as an error here, and the flag stays
            // false.
            if (IsExistMyStorage() == false)
            {
                return IoModuleResult.S_OK;//無いけどOK。
            }
            // If decompression fails, its result is returned unchanged and the flag is not set.
            IoModuleResult result = _fileObj.DecompressStorage(_myStorageName);
            if (result == IoModuleResult.S_OK)
            {
                isDecompressStorage = true;
            }
            return result;        //結果の戻り値はLSS6と同じにする。            
        }

        internal override bool IsReadable() => true;

        /// <summary>
        /// PDA multi-chromatogram table を読み込む
        /// </summary>
        /// <returns>開始ステータス</returns>
        internal IoModuleResult LoadPDAMultiCRTable(bool loadMine = false)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // With loadMine true, this object's own serializer is used. With loadMine false,
            // ParamProc is used, which is the connected source if there is one. The flag is also
            // passed on to Load.
            LSSDataProcObject paramProc = loadMine ? this : this.ParamProc;
            paramProc._pdaMultiCRTableSerializer.Load(loadMine);
            // Failure is judged only by whether the table is still null after Load. Load itself
            // returns nothing that is checked here.
            if (paramProc._pdaMultiCRTableSerializer.PDAMultiCRTable == null)
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        public short PDADetectorNumber
        {
            get { return m_nPDADetector; }
            set { m_nPDADetector = value; }
        }

        /// <summary>
        /// パラメータの参照先 (接続元があれば接続元、無ければ自身)
        /// </summary>
        internal LSSDataProcObject ParamProc
        {
            // When no source is connected this falls back to the object itself, so loads made with
            // loadMine false still work on an unconnected object.
            get { return _fromLSSDataProc ?? this; }
        }

        /// <summary>
        /// PDA spectrum param を読み込む
        /// </summary>
        /// <returns>開始ステータス</returns>
        internal IoModuleResult LoadSpectrumParam(bool loadMine = false)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // The target is chosen as in LoadPDAMultiCRTable. E_FAIL is returned only when the
            // spectrum parameter is still null after Load.
            LSSDataProcObject paramProc = loadMine ? this : this.ParamProc;
            paramProc._pdaSpectrumParamSerializer.Load(loadMine);
            if (paramProc._pdaSpectrumParamSerializer.PDASpectrumParam == null)
            {
                result = IoModuleResult.E_FAIL;

            }
            return result;
        }

        /// <summary>
        /// PDA spectrum table を読み込む
        /// </summary>
        /// <returns>開始ステータス</returns>
        internal IoModuleResult LoadSpectrumTable(bool loadMine = false)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // The target is chosen as in LoadPDAMultiCRTable. E_FAIL is returned only when the
            // spectrum table is still null after Load.
            LSSDataProcObject paramProc = loadMine ? this : this.ParamProc;
            paramProc._pdaSpectrumTableSerializer.Load(loadMine);
            if (paramProc._pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        internal IoModuleResult LoadNoiseSpectrumParam(bool loadMine = false)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // The target is chosen as in LoadPDAMultiCRTable. E_FAIL is returned only when the
            // noise spectrum parameter is still null after Load.
            LSSDataProcObject paramProc = loadMine ? this : this.ParamProc;

            paramProc._pdaNoiseSpectrumParamSerializer.Load(loadMine);
            if (paramProc._pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumParam == null)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// PeakTableを読み込む。
        /// </summary>
        /// <returns>読み込みステータス</returns>
        internal IoModuleResult LoadPeakTable(short detId, short chId, bool loadMine = false)
        {
            // Only this object's own streams are read. Callers must pass loadMine true, otherwise
            // they get E_FAIL and nothing is loaded.
            if (!loadMine) { return IoModuleResult.E_FAIL; }

            IoModuleResult result = IoModuleResult.S_OK;
            LSSPeakTableObject peakTableObj = null;

            // An object already cached for this channel is reused. A new object enters the map
            // only after a successful load, so a failed load leaves no entry behind.
            if (_lssPeakTableMap.ContainsKey(chId))
            {
                peakTableObj = _lssPeakTableMap[chId];
            }
            else
            {
                peakTableObj = new LSSPeakTableObject(this);
            }
            // If the object for this channel reports IsLoading, S_OK is returned without reading
            // the stream again.
            if (peakTableObj != null && peakTableObj.IsLoading)
            {
                return IoModuleResult.S_OK;//すでにロード中; 
            }

            string peakDataStreamName;
            // The return value of GetPeakDataStreamName is not checked here. The outcome then
            // depends on whether GetStream can open the resulting name.
            GetPeakDataStreamName(detId, chId, out peakDataStreamName);
            System.Runtime.InteropServices.ComTypes.IStream stream;
            // Any GetStream result other than S_OK is reported as E_FAIL.
            result = GetStream(peakDataStreamName, out stream);
            if (result == IoModuleResult.S_OK)
            {
                result = peakTableObj.LoadPeakTable(stream);
                if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(result))
                {
                    _lssPeakTableMap[chId] = peakTableObj;
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            // CloseStream runs on both paths, including when GetStream failed.
            CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        /// Maps a 1-based detector id and channel id to a stream name by grouping the entries of
        /// m_lcPeakDataStreamNameList. Consecutive entries that share the same five characters at
        /// positions 7 to 11 form one group; the group number is detId and the position within the
        /// group is chId. For entries A, B, C where only A and B share those characters, the groups
        /// are [A, B] and [C], so detId 2 with chId 1 yields "PT-" + C.
        /// </summary>
        internal IoModuleResult GetPeakDataStreamName(int detId, int chId, out string peakDataStreamName)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;

            //ここから peakDataStreamName の作成を始める。
            peakDataStreamName = "";
            // If the list is null, the name stays empty and E_FAIL is returned.
            if (m_lcPeakDataStreamNameList != null)
            {
                //peakDataStreamNameの作成
                //パラメータID順にソートされて格納されている事を確認してください
                List<List<string>> peakDataStreamNameGroupList = new List<List<string>>();

                string tmp = "";
                string befTmp = "";

                int detNum = 1;
                int chNum = 1;

                for (int pdsIdx = 0; pdsIdx < m_lcPeakDataStreamNameList.Count; pdsIdx++)
                {
                    //パラメータIDTDDDD部分を取得
                    tmp = m_lcPeakDataStreamNameList[pdsIdx].Substring("PT-LC.1".Length, "TDDDD".Length);
                    if (pdsIdx == 0)
                    {
                        //先頭なら、新規に作る
                        peakDataStreamNameGroupList.Add(new List<string>(new String[] { m_lcPeakDataStreamNameList[pdsIdx] }));
                        befTmp = tmp;
                        continue;
                    }

                    // Each entry is compared only with the one before it. A key that reappears
                    // after a different key starts a new group instead of joining the earlier one.
                    int ret = String.Compare(tmp, befTmp);

                    if (ret > 0 || ret < 0)
                    {
                        //異なる場合は、新規にListを作る
                        chNum = 1;
                        peakDataStreamNameGroupList.Add(new List<string>(new String[] { m_lcPeakDataStreamNameList[pdsIdx] }));
                        // detNum always points at the last group created, so the equal entries
                        // that follow are appended to it.
                        detNum = peakDataStreamNameGroupList.Count;
                    }
                    else
                    {
                        chNum++;
                        peakDataStreamNameGroupList[detNum - 1].Add(m_lcPeakDataStreamNameList[pdsIdx]);
                    }
                    befTmp = tmp;
                }

                // peakDataStreamNameの設定
                if (detId <= peakDataStreamNameGroupList.Count)
                {
                    if (chId <= peakDataStreamNameGroupList[detId - 1].Count)
                    {
                        // The entries are stored without the "PT-" prefix, which is added only
                        // here.
                        peakDataStreamName = "PT-" + peakDataStreamNameGroupList[detId - 1][chId - 1];
                    }
                    else
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
                else
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }

            return result;
        }

        /// <summary>
        /// クロマトグラフパラメータIDクラスを元に該当するPeakTableを丸ごと出力する。
        /// </summary>
        /// <returns>読み込みステータス</returns>
        internal IoModuleResult GetWholePeakTableFromParameterId(Calvetix.LabSolutions.IO.Generic.Param.ChromatogramParameterId chromatogramParameterId, out Calvetix.LabSolutions.IO.Generic.Param.LSS.LSSPeakTable peakTable)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            peakTable = null;

            //引数チェック
            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            //状態の確認
            if (_lssPeakTableMap == null || _lssDetChInfoObj == null)
            {
                return IoModuleResult.E_FAIL; ;
            }

            //指定のPeakTable 出力
            LSSPeakTableObject peakTableObj;
            // Unlike GetWholePeakTable, this reads the stream named by the parameter id directly.
            // It neither uses nor fills the peak-table cache.
            result = GetPeakTableObjFromParameterId(chromatogramParameterId, out peakTableObj);
            if (peakTableObj != null && result == IoModuleResult.S_OK)
            {
                result = peakTableObj.GetWholePeakTable(out peakTable);
            }

            return result;
        }

        internal IoModuleResult GetPeakTableObjFromParameterId(Calvetix.LabSolutions.IO.Generic.Param.ChromatogramParameterId chromatogramParameterId, out LSSPeakTableObject lssPeakTableObj)
        {
            // The out value is always a fresh object, even when the argument check fails. Callers
            // should check the returned result rather than test the object for null.
            lssPeakTableObj = new LSSPeakTableObject(this);

            //引数チェック
            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            System.Runtime.InteropServices.ComTypes.IStream stream;
            // The stream name is "PT-" followed by the parameter id's string form.
            string peakDataStreamName = "PT-" + chromatogramParameterId.ToString();
            result = GetStream(peakDataStreamName, out stream);
            if (result == IoModuleResult.S_OK)
            {
                // The loaded object goes back to the caller only. It is not stored in
                // _lssPeakTableMap.
                result = lssPeakTableObj.LoadPeakTable(stream);
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            // The stream is closed whether or not GetStream succeeded.
            CloseStream(stream);
            stream = null;

            return result;
        }


        /// <summary>
        /// PDAPeakTableを読み込む。
        /// </summary>
        /// <returns>読み込みステータス</returns>
        internal IoModuleResult LoadPDAPeakTable(short Ch, bool loadMine = false)
        {
            // As in LoadPeakTable, only this object's own streams are read, and loadMine false
            // returns E_FAIL.
            if (!loadMine) { return IoModuleResult.E_FAIL; }

            IoModuleResult result = IoModuleResult.S_OK;
            LSSPeakTableObject peakTableObj = null;

            // This uses the same map as the LC peak tables. An LC table and a PDA table with equal
            // channel numbers therefore share one cached object.
            if (_lssPeakTableMap.ContainsKey(Ch))
            {
                peakTableObj = _lssPeakTableMap[Ch];
            }
            else
            {
                peakTableObj = new LSSPeakTableObject(this);
            }
            // The reload check uses IsLoadingPDA, not IsLoading.
            if (peakTableObj != null && peakTableObj.IsLoadingPDA)
            {
                return IoModuleResult.S_OK;//すでにロード中; 
            }

            // For example, Ch 3 gives the stream name "PT-PDA.1.1.PDA.1.3".
            string peakDataStreamName = "PT-PDA.1.1.PDA.1." + Ch.ToString();
            System.Runtime.InteropServices.ComTypes.IStream stream;
            result = GetStream(peakDataStreamName, out stream);
            if (result == IoModuleResult.S_OK)
            {
                result = peakTableObj.LoadPDAPeakTable(stream);
                if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(result))
                {
                    _lssPeakTableMap[Ch] = peakTableObj;
                }
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }
            CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        ///     デテクタチャネル情報を読み込む。
        /// </summary>
        /// <returns>開始ステータス</returns>
        internal IoModuleResult LoadDetChInfo(bool loadMine = false)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // The IsLoading check is made on the same info object that would be loaded, so a
            // second call does not read the stream again.
            if ((loadMine ? _lssDetChInfoObj : this.ParamProc._lssDetChInfoObj).IsLoading)
            {
                return IoModuleResult.S_OK;//すでにロード中; 
            }

            LSSDataProcObject paramProc = loadMine ? this : this.ParamProc;

            System.Runtime.InteropServices.ComTypes.IStream stream;
            // The stream is opened through paramProc. With loadMine false and a source connected,
            // the source's storage is read and the info is stored in the source's own
            // _lssDetChInfoObj.
            result = paramProc.GetStream(STMN_LSS_DETCHINFO, out stream);
            if (Calvetix.LabSolutions.IO.Generic.Tool.Succeeded(result))
            {
                result = paramProc._lssDetChInfoObj.LoadDetChInfo(stream);
            }

            // The stream is closed through the same object that opened it.
            paramProc.CloseStream(stream);
            stream = null;

            return result;
        }

        internal void RemoveDataProcToList(LSSDataProcObject trgProc, LSSDataProcObject srcProc)
        {
            // The loop walks backwards so that RemoveAt does not shift entries it has not yet
            // visited. Every matching entry is removed.
            for (int idx = trgProc._toLSSDataProcList.Count - 1; idx >= 0; idx--)
            {
                if (srcProc == trgProc._toLSSDataProcList[idx])
                {
                    trgProc._toLSSDataProcList.RemoveAt(idx);
                }
            }
        }

        internal void DisconnectDataProc(bool copyParameter)
        {
            // An unconnected object skips the list update and the copy, but still runs Dispose and
            // the reset below.
            if (_fromLSSDataProc != null)
            {
                RemoveDataProcToList(_fromLSSDataProc, this);

                // The copy runs while _fromLSSDataProc is still set. The reference is cleared only
                // after Dispose.
                if (copyParameter)
                {
                    CopyParameter(_fromLSSDataProc);
                }
            }
            // Dispose has an empty body.
            Dispose();
            _fromLSSDataProc = null;
        }

        /// <returns>If true, this object parameter and srcObj parameter is not same. Else it's same.</returns>
        internal bool IsCompareParameter(LSSDataProcObject srcObj)
        {
            // Returns true when either the spectrum parameter or the multi-chromatogram table
            // differs. The table is compared only when the spectrum parameters match.
            return IsComparePDASpectumParam(srcObj) || IsComparePDAMultiCRTable(srcObj);
        }

        internal IoModuleResult ConnectDataProc(LSSDataProcObject methodProcObj)
        {
            // Disconnecting first removes this object from any previous source's list, without
            // copying parameters. An object is therefore listed under at most one source at a
            // time.
            DisconnectDataProc(false);

            // Passing null leaves the object unconnected. The method returns S_OK in every case.
            if (methodProcObj != null)
            {
                _fromLSSDataProc = methodProcObj;
                AddDataProcToList(_fromLSSDataProc, this);
            }

            return IoModuleResult.S_OK;
        }

        internal void AddDataProcToList(LSSDataProcObject trgProc, LSSDataProcObject srcProc)
        {
            bool isExist = false;
            // The linear scan keeps the list free of duplicates, so connecting the same object
            // again adds no second entry.
            for (int idx = 0; idx < trgProc._toLSSDataProcList.Count; idx++)
            {
                if (srcProc == trgProc._toLSSDataProcList[idx])
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                trgProc._toLSSDataProcList.Add(srcProc);
            }
        }

        //IDispose風.
        private void Dispose()
        {
        }

        /// <summary>
        /// メソッドファイルからデータファイルへ渡すパラメータは、
        /// 指定のもの限定する必要あり。
        /// </summary>
        private IoModuleResult CopyParameter(LSSDataProcObject fromObj)
        {
            // The result stays S_OK in every case. The getters' results are not checked; a null
            // value just skips that parameter.
            var result = IoModuleResult.S_OK;


            //PDA multi-chromatogram table  
            PDAMultiCRTable multiCHRMTTable;
            // The table is passed on as returned by the getter. The reference wavelength, spectrum
            // and purity parameters are cloned here, and the noise parameter is cloned inside
            // SetNoiseSpectrumParameterToDataFile.
            fromObj.GetWholeMultiCRTable(out multiCHRMTTable);
            if (multiCHRMTTable != null)
            {
                SetMultiCRTableToDataFile(multiCHRMTTable);
            }

            //PDA Ref.Wavelength param
            Calvetix.LabSolutions.IO.Generic.Param.PDA.PDARefWaveParam srcPDARefWaveParam;
            fromObj.GetRefWaveParam(out srcPDARefWaveParam);
            if (srcPDARefWaveParam != null)
            {
                SetRefWaveParamToDataFile(srcPDARefWaveParam.Clone());
            }

            //PDA spectrum param
            Calvetix.LabSolutions.IO.Generic.Param.PDA.PDASpectrumParam pdaSpectrumParam;
            fromObj.GetSpectrumParameter(out pdaSpectrumParam);
            if (pdaSpectrumParam != null)
            {
                SetSpectrumParameterToDataFile(pdaSpectrumParam.Clone());
            }

            //PDA purity param
            Calvetix.LabSolutions.IO.Generic.Param.PDA.PDAPurityParam pdaPurityParam;
            fromObj.GetPDAPurityParameter(out pdaPurityParam);
            if (pdaPurityParam != null)
            {
                SetPDAPurityParameterToDataFile(pdaPurityParam.Clone());
            }

            //PDA noise spectrum param
            Calvetix.LabSolutions.IO.Generic.Param.PDA.PDANoiseSpectrumParam pdaNoiseSpectrumParam;
            fromObj.GetNoiseSpectrumParameter(out pdaNoiseSpectrumParam);
            if (pdaNoiseSpectrumParam != null)
            {
                SetNoiseSpectrumParameterToDataFile(pdaNoiseSpectrumParam);
            }


            foreach (var srcDet in fromObj.Detectors)
            {
                // Each source detector is matched to a detector in this object. Detectors without
                // a match are logged and skipped, and their parameters are not copied.
                var dstDet = TryGetDataDetector(srcDet);

                if (dstDet == null)
                {
                    IoModuleLogger.Information("コピー先に対応する検出器が存在しないため、パラメータコピーをスキップする.");
                    continue;
                }

                dstDet.SetComptblParamToDataFile(srcDet.CompoundTable);
                dstDet.SetGrouptblParamToDataFile(srcDet.GroupingTableParam);
                dstDet.SetQuantParamToDataFile(srcDet.QuantitationParam);

                dstDet.SetColPerformParamToDataFile(srcDet.ColPerformParam);
                dstDet.SetCalibCurveToDataFile(srcDet.CalibCurves);
                dstDet.SetGroupCalibCurveToDataFile(srcDet.GroupCalibCurves);
                dstDet.SetCalibPeakToDataFile(srcDet.CalibPeaks);
                dstDet.SetGroupCalibPeakToDataFile(srcDet.GroupCalibPeaks);
                dstDet.SetCalibDataFileToDataFile(srcDet.CalibDataFile);
                dstDet.SetCalibDataInfoToDataFile(srcDet.CalibDataInfo);
                dstDet.SetRetentionIndexParamToDataFile(srcDet.RetentionIndexParam);

                // The list holds every PeakPickAlgorithms value. It is rebuilt for each source
                // detector.
                var allPeakPickAlgorithms = Enum.GetValues(typeof(PeakPickAlgorithms))
                                                    .Cast<PeakPickAlgorithms>()
                                                    .ToList();
                // Zip pairs channels by position and stops at the shorter list. Extra channels on
                // either side keep their current parameters.
                foreach (var (dstCh, srcCh) in dstDet.AllChannels.Zip(srcDet.AllChannels, (chTo, chFrom) => (chTo, chFrom)))
                {
                    dstCh.SetPeakPickParamToDataFile(srcCh.HakeiParam);
                    foreach (var alg in allPeakPickAlgorithms)
                    {
                        // Time programs are copied for every algorithm, but only for the variant
                        // selected by passing false.
                        dstCh.SetTimeProgParamToDataFile(false, alg, srcCh.GetTimeProgList(false, alg));
                    }
                }

                // The deconvolution table and the standard spectra are copied only when the source
                // detector is a PDA detector.
                if (srcDet.IsPDA)
                {
                    dstDet.SetPDADeconvolutionParamToDataFile(srcDet.PDADeconvolutionTable);
                    dstDet.SetStandardSpectrumToDataFile(srcDet.UVStdSpectrumTable);
                }

            }

            return result;
        }

        internal void ConnectChromatogramMng(LSSChromatogramMng lssChromMng, string ClassName)
        {
            // Registering a second manager under the same class name replaces the first one.
            _lssChromMngMap[ClassName] = lssChromMng;
        }

        internal IoModuleResult ClearContents()
        {
            // The map is dropped by setting the field to null, not by emptying it. The null check
            // only avoids a redundant assignment.
            if (_lssChromMngMap != null)
            {
                _lssChromMngMap = null;
            }
            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetSpectrumParameter(out PDASpectrumParam pdaSpectrumParam)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            pdaSpectrumParam = null;

            if (this.PDASpectrumParam == null)
            {
                IoModuleLogger.Error("[Fail]:PDASpectrumParam is null.");
                // On failure the out value stays null and the error is logged.
                return IoModuleResult.E_FAIL;
            }

            // A clone is returned, so changes the caller makes do not reach the stored parameter.
            pdaSpectrumParam = this.PDASpectrumParam.Clone();

            return result;
        }

        public IoModuleResult SetSpectrumParameter(PDASpectrumParam pdaSpectrumParam)
        {
            // When no current parameter exists, S_FALSE is returned and the new value is not
            // stored.
            if (PDASpectrumParam == null)
            {
                return IoModuleResult.S_FALSE;
            }

            // The caller's instance itself is stored, without cloning.
            this.PDASpectrumParam = pdaSpectrumParam;

            return IoModuleResult.S_OK;
        }

        internal void SetSpectrumParameterToDataFile(PDASpectrumParam pdaSpectrumParam)
        {
            // This object's own stream is loaded first, so the comparison runs against the stored
            // value.
            _pdaSpectrumParamSerializer.Load(true);
            // Compare returns true when the values differ, as IsCompareParameter relies on. Only a
            // changed value is written, as a clone, and marked modified; an identical value leaves
            // the storage unmodified.
            if (_pdaSpectrumParamSerializer.PDASpectrumParam.Compare(pdaSpectrumParam))
            {
                _pdaSpectrumParamSerializer.PDASpectrumParam = pdaSpectrumParam.Clone();
                _pdaSpectrumParamSerializer.IsModified = true;
            }
        }

        internal IoModuleResult GetWholePDAPeakTable(short Ch, out PDAPeakTable pdaPeakTable)
        {
            var result = IoModuleResult.S_OK;
            pdaPeakTable = null;

            //状態の確認
            if (_lssPeakTableMap == null || _lssDetChInfoObj == null)
            {
                return IoModuleResult.E_FAIL; ;
            }

            // Valid channels are 0 through 16; any other value gives E_INVALIDARG.
            if (Ch < 0 || 17 <= Ch)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            PDAMultiCRTable multiCHRMTTable;
            // The multi-chromatogram table is needed to check whether the requested channel is
            // displayed.
            result = GetWholeMultiCRTable(out multiCHRMTTable);
            if (Tool.Failed(result)) { return result; }

            // A channel whose table entry has DispFlag 0 is rejected before any stream is read.
            if (multiCHRMTTable.Table[Ch].DispFlag == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // デテクタチャネル情報の読み込み
            result = LoadDetChInfo(true);
            if (Tool.Succeeded(result))
            {
                result = LoadPDAPeakTable(Ch, true);
            }
            if (Tool.Succeeded(result))
            {
                // The indexer assumes LoadPDAPeakTable left an entry for Ch in the map.
                LSSPeakTableObject peakTable = _lssPeakTableMap[Ch];
                if (peakTable != null)
                {
                    result = peakTable.GetWholePDAPeakTable(Ch, out pdaPeakTable);
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            multiCHRMTTable = null;

            return result;
        }

        internal IoModuleResult GetNoiseSpectrumParameter(out PDANoiseSpectrumParam pdaNoiseSpectrumParam)
        {
            var result = IoModuleResult.S_OK;
            pdaNoiseSpectrumParam = null;

            // On failure the out value stays null and the error is logged.
            if (this.PDANoiseSpectrumParam == null)
            {
                IoModuleLogger.Error("[Fail]:PDANoiseSpectrumParam is null.");
                return IoModuleResult.E_FAIL;
            }

            // A clone is returned, so the stored parameter is not shared with the caller.
            pdaNoiseSpectrumParam = this.PDANoiseSpectrumParam.Clone();

            return result;
        }

        internal void SetNoiseSpectrumParameterToDataFile(PDANoiseSpectrumParam pdaNoiseSpectrumParam)
        {
            // The flow matches SetSpectrumParameterToDataFile: this object's own stream is loaded,
            // and a clone is written only when Compare reports a difference.
            _pdaNoiseSpectrumParamSerializer.Load(true);
            if (_pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumParam.Compare(pdaNoiseSpectrumParam))
            {
                _pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumParam = pdaNoiseSpectrumParam.Clone();
                _pdaNoiseSpectrumParamSerializer.IsModified = true;
            }
        }

        internal IoModuleResult GetWholePeakTable(short detId, short chId, out LSSPeakTable peakTable)
        {
            var result = IoModuleResult.S_OK;
            peakTable = null;

            //状態の確認
            if (_lssPeakTableMap == null || _lssDetChInfoObj == null)
            {
                return IoModuleResult.E_FAIL; ;
            }

            // Only negative channel ids are rejected here. Ids that are too large come back as
            // E_INVALIDARG from GetPeakDataStreamName through LoadPeakTable.
            if (0 > chId)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // デテクタチャネル情報の読み込み
            result = LoadDetChInfo(true);
            if (Tool.Succeeded(result))
            {
                // The ordering matches GetWholePDAPeakTable: detector-channel info is loaded
                // first, and both loads read only this object's own streams.
                result = LoadPeakTable(detId, chId, true);
            }
            if (Tool.Succeeded(result))
            {
                // The cache is read by chId alone, matching the key that LoadPeakTable stores
                // under.
                LSSPeakTableObject peakTable2 = _lssPeakTableMap[chId];
                if (peakTable2 != null)
                {
                    result = peakTable2.GetWholePeakTable(chId, out peakTable);
                }
                else
                {
                    result = IoModuleResult.E_FAIL;
                }
            }

            return result;
        }

        internal IoModuleResult GetLSSDetChInfo(out Calvetix.LabSolutions.IO.Generic.Param.LSS.LSSDetChInfo lssDetChInfo)
        {
            var result = IoModuleResult.S_OK;
            lssDetChInfo = null;

            if (_lssDetChInfoObj == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // The info is loaded into and taken from this object's own _lssDetChInfoObj, from
            // which its detectors were built, also when it is connected to a method object.
            result = LoadDetChInfo(true);
            if (Tool.Succeeded(result))
            {
                result = _lssDetChInfoObj.GetDetChInfo(out lssDetChInfo);
            }

            return result;
        }

        internal bool IsComparePDASpectumParam(LSSDataProcObject srcObj)
        {
            // This object's own stream is loaded at most once here. After that the cached
            // serializer value is compared.
            if (!_pdaSpectrumParamSerializer.IsLoaded)
            {
                _pdaSpectrumParamSerializer.Load(true);
            }

            // Compares against the source's PDASpectrumParam property. A result of true means the
            // two values differ.
            return _pdaSpectrumParamSerializer.PDASpectrumParam.Compare(srcObj.PDASpectrumParam);
        }

        private const int MaxStreamNameParameterIdLength = 26;
        private const char StreamNameSeparator = '-';
        private const char ParameterIdSeparator = '.';
        private const int ParameterIdUnitPartCount = 5; // LC.1.1.DET.1

        /// <summary>
        /// Detectors that CopyParameter walks on the source side and matches through
        /// TryGetDataDetector on this side.
        /// </summary>
        private List<Detector> _detectors = null;
        private Dictionary<string, StreamSerializerBase> _streamSerializersDictionary;
        private List<StreamSerializerBase> _streamSerializers;
        private PDALibSearchParamSerialiser _pdaLibSearchParamSerializer = null;
        private UVSearchLibrariesSerialiser _uvSearchLibrariesSerialiser = null;
        private PDAMultiCRTableSerializer _pdaMultiCRTableSerializer = null;
        private PDANoiseSpecParamSerializer _pdaNoiseSpectrumParamSerializer = null;
        private PDAPurityParamSerializer _pdaPurityParamSerializer = null;
        private PDASpectrumParamSerializer _pdaSpectrumParamSerializer = null;
        private PDASpectrumTableSerializer _pdaSpectrumTableSerializer = null;

        internal const string STMN_LSS_2DDATAITEM = "2D Data Item";

        LSSDataProcObject.AIPeakPickModelSerializer _aiPeakPickModelSerializer = null;

        /// <summary> 2D Data Itemストリームの内容 </summary>
        Calvetix.LabSolutions.IO.LSSRawData.GUD2DDataItem _gud2DDataItem = null;
    }
}
