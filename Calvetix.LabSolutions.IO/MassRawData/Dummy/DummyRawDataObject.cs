using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Dummy
{
    /// <summary>
    /// Dummy用IO MODULEのEXIデータオブジェクト
    /// </summary>
    internal class DummyRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// ChangedフラグのUIバインドのためダミーのプロパティを用意しておく
        /// </summary>
        internal override bool IsModified { get { return false; } }

        /// <summary>
        /// IO MODULEで認識できるかチェック
        /// 常にfalse :DummyはIO MODULEの選択肢にならないので
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            // Always false, so the file-format selection never picks this object.
            return false;
        }

        /// <summary>
        /// 本クラスのコンストラクタ
        /// </summary>
        public DummyRawDataObject() : base() { }

        /// <summary>
        /// FileObjectと自分(IO MODULE)を繋げる
        /// </summary>
        /// <param name="fileObj">ファイルオブジェクト</param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
        }

        /// <summary>
        /// 最大のセグメント番号を取得する
        /// </summary>
        /// <returns>最大のセグメント番号</returns>
        public override short GetSegmentMax()
        {
            // Reports no segments, so callers looping up to this maximum do nothing.
            return 0;
        }

        /// <summary>
        /// 指定したセグメントに設定されているイベント数を取得
        /// </summary>
        /// <param name="segmentNo">セグメント番号（1オリジン）</param>
        /// <returns>指定セグメントの設定ベントイベント数</returns>
        public override short GetEventCount(short segmentNo)
        {
            return 0;
        }

        /// <summary>
        /// MassファータファイルのTotalScanNoを取得
        /// </summary>
        /// <returns>MassファータファイルのTotalScanNo</returns>
        public override uint GetTotalScanNumber()
        {
            // Zero scans, so scan-range loops in callers run no iterations.
            return 0;
        }

        /// <summary>
        /// 最終ScanのRetentionTimeを取得
        /// </summary>
        /// <returns>最終ScanのRetentionTime</returns>
        public override int GetTotalTime()
        {
            return 0;
        }

        /// <summary>
        /// TICデータを作成する
        /// </summary>
        /// <param name="chrom">作成するTICデータオブジェクト</param>
        /// <param name="startRT">開始時間(ms)</param>
        /// <param name="endRT">終了時間(ms)</param>
        /// <param name="eventNo">取得イベント番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetTIC(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            // Every data request on this object returns a failure code rather than throwing, so
            // callers can treat it like a file that failed to open.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// MICデータを作成する
        /// </summary>
        /// <param name="chrom">作成するMICデータオブジェクト</param>
        /// <param name="startRT">開始時間(ms)</param>
        /// <param name="endRT">終了時間(ms)</param>
        /// <param name="micPageId">m/zを含むmicページ番号 1オリジン
        /// (Gcms以外のMICのページング指定は未定なので、Gcms以外は-1を指定すること)</param>
        /// <param name="eventNo">取得イベント番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetMIC(MassChromatogramObject chrom, int startRT, int endRT,
            int micPageId, short eventNo)
        {
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// MICデータを作成する(指定RTからMICデータを作成する)
        /// </summary>
        /// <param name="chrom">作成するMICデータオブジェクト</param>
        /// <param name="startRT">開始時間(ms)</param>
        /// <param name="endRT">終了時間(ms)</param>
        /// <param name="rt">対象RT</param>
        /// <param name="micPageId">m/zを含むmicページ番号 1オリジン
        /// (Gcms以外のMICのページング指定は未定なので、Gcms以外は-1を指定すること)</param>
        /// <param name="eventNo">取得イベント番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetMICbyRT(MassChromatogramObject chrom, int startRT, int endRT,
            int rt, int micPageId, short eventNo)
        {
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// MCデータを作成する
        /// </summary>
        /// <param name="chrom">作成するMCデータオブジェクト</param>
        /// <param name="startRT">開始時間(ms)</param>
        /// <param name="endRT">終了時間(ms)</param>
        /// <param name="mzTrans">対象分子イオンm/z</param>
        /// <param name="setMassRangeOnMRM">定量用trnサイズ:true, 定性用trnサイズ:false</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetMC(MassChromatogramObject chrom, int startRT,
            int endRT, MzTransition mzTrans, bool setMassRangeOnMRM = false)
        {
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// マススペクトルデータを作成する
        /// </summary>
        /// <param name="spectrum">マススペクトルデータオブジェクト</param>
        /// <param name="rt">時間</param>
        /// <param name="eventNo">抽出するイベントナンバー</param>
        /// <param name="bProfile">プロファイルモードかどうか。引数無しはtrue</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum,
            int rt, short eventNo, bool bProfile)
        {
            // Out parameters are always set before returning because the language requires it;
            // callers must check the result before using the spectrum.
            spectrum = null;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// マススペクトルデータを作成する(スキャン番号指定バージョン)
        /// </summary>
        /// <param name="spectrum">マススペクトルデータオブジェクト</param>
        /// <param name="scanNo">スキャン番号</param>
        /// <param name="bProfile">プロファイルモードかどうか。引数無しはtrue</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo,
            bool bProfile)
        {
            spectrum = null;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// スキャン番号のリストからスペクトルデータを作成する
        /// </summary>
        /// <param name="spectrum">マススペクトルデータオブジェクト</param>
        /// <param name="spcList">スキャン番号リスト</param>
        /// <param name="bProfile">プロファイルの場合：true、threshProcessedの場合：false</param>
        /// <param name="averagedScanList">スペクトルを作成したスキャン番号の一覧</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetSpcListSpectrum(out MassSpectrumObject spectrum, 
            MassSpecListObject spcList, bool bProfile, List<uint> averagedScanList = null,
            List<int> retTimeList = null, List<int> loopTimeList = null)
        {
            spectrum = null;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 指定したスキャン番号のRetensionTimeを取得する
        /// </summary>
        /// <param name="rt">取得したRetensionTime</param>
        /// <param name="scanNo">スキャン番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            // Zero is only a placeholder for the required out value and is not a valid retention
            // time.
            rt = 0;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 時間からScanNoを取得
        /// </summary>
        /// <param name="scanNo">ScanNo[Out]</param>
        /// <param name="rt">時間[In]</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult RTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            scanNo = 0;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
        /// <summary>
        /// 指定時間から指定時間に含まれるスキャン番号リストを取得
        /// </summary>
        /// <param name="scanNos">ScanNo[Out]</param>
        /// <param name="startRT">時間[In]</param>
        /// <param name="endRT">時間[In]</param>
        /// <param name="eventNos">イベント番号リスト</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult RTimeToScan(out IList<uint> scanNos, int startRT, int endRT, IEnumerable<short> eventNos)
        {
            // Returns an empty list rather than null, so callers can enumerate it without a null
            // check; the result code is E_NOTIMPL, not E_UNSUPPORTEDFILE.
            scanNos = new List<uint>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 時間からセグメント番号を取得
        /// </summary>
        /// <param name="segmentNo">セグメント番号[Out]</param>
        /// <param name="rt">時間[In]</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            segmentNo = 0;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// セグメント番号から開始時間と終了時間を取得
        /// </summary>
        /// <param name="startRT">開始時間[Out]</param>
        /// <param name="endRT">終了時間[Out]</param>
        /// <param name="segmentNo">セグメント番号[In]</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 指定したセグメントの指定したイベント番号を返す
        /// </summary>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="eventIndex">イベント番号(0始まり)</param>
        /// <returns>処理結果</returns>
        public override short GetEventNo(short segmentNo, short eventIndex)
        {
            return 0;
        }

        /// <summary>
        /// 指定したスキャン番号の隣接スキャン番号を返す
        /// </summary>
        /// <param name="scanNo">基準スキャン番号</param>
        /// <param name="direction">ステップ数を表す。次が 1、 前が -1</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>処理結果</returns>
        public override uint GetNextScanNo(uint scanNo, short direction, short eventNo)
        {
            // Returns zero for every input, so callers stepping through scans see no movement.
            return 0;
        }

        /// <summary>
        /// 質量分析パラメータファイルのシリアライズ
        /// </summary>
        /// <returns></returns>
        public override byte[] SerializeMassParameters()
        {
            // Returns an empty array, never null.
            return new byte[0];
        }
        
        /// <summary>
        /// RTimeからMCを抽出
        /// </summary>
        /// <param name="massChrom">MCオブジェクト</param>
        /// <param name="startRT">抽出範囲RT(開始)</param>
        /// <param name="endRT">抽出範囲RT(終了)</param>
        /// <param name="rt">基準RT</param>
        /// <param name="mzTrans">対象Transition</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetMCbyRT(MassChromatogramObject massChrom, int startRT,
            int endRT, int rt, MzTransition mzTrans)
        {
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 指定スキャンを積算したMassSpectrumObjectを返す
        /// </summary>
        /// <param name="massSpectrum">マススペクトルデータを格納するMassSpectrumObject（新規に作成して返す）</param>
        /// <param name="scanNoList">積算するスキャン番号リスト</param>
        /// <param name="retTimeList">積算するスキャンRt一覧（[null]が入っていた場合は無視する、nullの場合は戻り値nullを返す）</param>
        /// <param name="loopTimeList">積算するスキャンループタイム一覧（[null]が入っていた場合は無視する、nullの場合は戻り値nullを返す）</param>
        /// <param name="bProfile">false：threshProcessedの積算, true:Profile積算</param>
        /// <returns></returns>
        public override IoModuleResult GetAveragedScanData(out MassSpectrumObject massSpectrum, List<uint> scanNoList, 
            bool isCentroid, List<int> retTimeList, List<int> loopTimeList, bool bProfile)
        {
            massSpectrum = null;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 生データはMemoryファイル上に復元されている
        /// </summary>
        /// <returns>処理結果</returns>
        public override IoModuleResult OnMemoryRawData()
        {
            // Nothing is loaded, so the matching OffMemoryRawData has nothing to release.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 生データをMemoryファイルから開放する
        /// </summary>
        public override void OffMemoryRawData()
        {
        }

        /// <summary>
        /// 指定したbounded Scanの派生元となるPrecursor ScanのAveragedScanList（過去～現在）を探して返す
        /// </summary>
        /// <param name="parentAveragedScanList">出力用。見つかったPrecursor ScanのAveragedScanListのリスト</param>
        /// <param name="averagedScan">boundedScanのマススペクトルを作成した積算済みスキャン</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetParentScanList(out List<uint[]> parentAveragedScanList, uint[] averagedScan)
        {
            // Returns an empty list, never null, alongside the failure code.
            parentAveragedScanList = new List<uint[]>();
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 大容量メモリ確保状態を開放する
        /// </summary>
        public override void ReleaseLargeMemory()
        {
        }
        /// <summary>
        /// クロマトグラムフィルター上の時間幅から、索引となるPrecursorに関連する依存スキャンを抽出します。
        /// </summary>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="eventNo"></param>
        /// <param name="precursorMz"></param>
        /// <param name="dependentScanList"></param>
        /// <returns></returns>
        internal override IoModuleResult GetDependentScanList(
            int startRT, int endRT, short eventNo, int precursorMz, out List<uint> dependentScanList)
        {
            // Unlike the list outputs elsewhere in this class, this output is null, so callers
            // must check the result code before using it.
            dependentScanList = null;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// クロマトグラムフィルター上の時間幅から、Precursor一覧を抽出します
        /// </summary>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="eventNo"></param>
        /// <param name="precursorMzAry"></param>
        /// <returns></returns>
        internal override IoModuleResult GetPrecursorListForDependent(int startRT, int endRT, short eventNo, out List<int> precursorMzAry)
        {
            // This output is null as well, not an empty list.
            precursorMzAry = null;
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 複数ChromatogramデータをMSから作成
        /// </summary>
        /// <param name="massChromList"></param>
        /// <param name="mcCount"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="tranitionList"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override IoModuleResult GetMultiMC(out List<MassChromatogramObject> massChromList,
            short mcCount, int startRT, int endRT, List<MzTransition> tranitionList, short eventNo)
        {
            // Returns an empty list alongside the failure code.
            massChromList = new List<MassChromatogramObject>();
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// 指定イベント時間に変換したRThListを作成する[Out] 変換イベント検索できなかったら、[In]をそのままコピーする
        /// </summary>
        /// <param name="newRtList">RT列を格納する(指定イベント時の時間に変換されたRT列)</param>
        /// <param name="rtList">RT列(変換前RT列)</param>
        /// <param name="standardRt">標準RT</param>
        /// <param name="convertEventNo">変換するイベントNo</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<int> newRtList, List<int> rtList, int standardRt, short convertEventNo)
        {
            // Copies the input so the caller gets an unchanged list; a null rtList makes this
            // throw ArgumentNullException.
            newRtList = new List<int>(rtList);
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 指定セグメント、イベントの範囲の開始RTとそのスキャン番号、終了RTとそのスキャン番号を返す
        /// </summary>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="startRT">開始RT</param>
        /// <param name="endRT">終了RT</param>
        /// <param name="startScanNo">開始スキャン番号</param>
        /// <param name="endScanNo">終了スキャン番号</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetStartEndRTScanNo(short segmentNo, short eventNo, out int startRT,
            out int endRT, out uint startScanNo, out uint endScanNo)
        {
            // All four outputs are zeroed, and the call reports E_NOTIMPL.
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Chromatogram上でスキャン番号をずらした時のスキャン番号を求める
        /// </summary>
        /// <param name="scanSrcNo">ずらし元のスキャン番号</param>
        /// <param name="shift">ずらし位置</param>
        /// <param name="startLimitRT">スキャン位置可能な最小RT</param>
        /// <param name="endLimitRT">スキャン位置可能な最大RT</param>
        /// <param name="scanDstNo">ずらし先のスキャン番号</param>
        /// <param name="shiftActual">ずらしたスキャン数</param>
        /// <param name="endActual">最終イベント補正</param>
        /// <param name="rtActual">ずらした先のRT[ms]</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult ShiftScanOnConnectChrom(uint scanSrcNo, int shift, int startLimitRT, 
            int endLimitRT, ref uint scanDstNo, ref int shiftActual, ref short endActual, ref int rtActual)
        {
            // The ref arguments are overwritten with zero, so values the caller passed in are
            // lost.
            scanDstNo = 0;
            shiftActual = 0;
            endActual = 0;
            rtActual = 0;
            return IoModuleResult.E_NOTIMPL;
        }
        /// <summary>
        /// Precursorスペクトルの探索を行う
        /// </summary>
        /// <param name="precursorFilter">条件パラメータ</param>
        /// <param name="precursorResultData">結果データ</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetPrecursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData)
        {
            // Returns a new empty result object, never null.
            precursorResultData = new PrecursorResultData();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// イベントタイミングスキャンのスキャン番号一覧を作成
        /// </summary>
        /// <param name="scanNo"></param>
        /// <param name="fromRTime"></param>
        /// <returns></returns>
        public override IoModuleResult GetLoopTop(out uint scanNo, int fromRTime)
        {
            // Returns scan zero with E_NOTIMPL.
            scanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// スペクトルオブジェクトにサブトラクトしたスキャンのm/zと強度を加える
        /// </summary>
        /// <param name="spectrum">スペクトルオブジェクト</param>
        /// <param name="spcList"></param>
        /// <param name="subtractList">サブトラクト情報リスト</param>
        /// <param name="bProfile"></param>
        /// <returns>処理結果</returns>
        internal override IoModuleResult GetSpcListSpectrumWithSubtractInfo(out MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            // The spectrum output is null with E_NOTIMPL.
            spectrum = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 指定したスキャン番号の同イベントで前後のスキャン番号を返す
        /// </summary>
        /// <param name="targetScanNo">前提となるスキャン番号</param>
        /// <param name="startScanNo">開始スキャン番号</param>
        /// <param name="previousSearch">前:true/後:false</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch)
        {
            // Returns scan zero for either search direction.
            targetScanNo = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// バラバラ一致検索に使用する，スペクトルから強度を算出する
        /// </summary>
        /// <param name="spcList"></param>
        /// <param name="targetMass"></param>
        /// <param name="identMassList"></param>
        /// <param name="identEndMassList"></param>
        /// <param name="targetInt"></param>
        /// <param name="actIntList"></param>
        /// <returns></returns>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, out double targetInt, out List<double> actIntList)
        {
            // Both overloads return zero intensity with an empty list, never null.
            targetInt = 0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// バラバラ一致検索に使用する，スペクトルから強度を算出する
        /// </summary>
        /// <param name="spcList"></param>
        /// <param name="targetMass"></param>
        /// <param name="identMassList"></param>
        /// <param name="identEndMassList"></param>
        /// <param name="targetInt"></param>
        /// <param name="actIntList"></param>
        /// <param name="identEventNoList">イベントNo</param>
        /// <returns></returns>
        public override IoModuleResult GetReferenceIonIntensityBySpectrum(MassSpecListObject spcList, int targetMass, int targetEndMass,
            List<int> identMassList, List<int> identEndMassList, List<short> identEventNoList, out double targetInt, out List<double> actIntList)
        {
            // Same outputs as the overload without event numbers; the event list is ignored.
            targetInt = 0;
            actIntList = new List<double>();
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// リストで指定されたイオンの指定区間のデータを収集する
        /// </summary>
        /// <param name="chrom">EICオブジェクト</param>
        /// <param name="startRT">取得開始</param>
        /// <param name="endRT">取得終了</param>
        /// <param name="eventNo">イベント番号(segmentで0はABC~GHIで1/2/3、2以上で1,2,3)</param>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetMICForMzList(MassChromatogramObject chrom,
            int startRT, int endRT, short segmentNo, short eventNo, IEnumerable<MzTransition> mzTransitionList,
            bool executesMergingMzRange = false)
        {
            // 未サポート
            return IoModuleResult.E_NOTIMPL;
        }
        /// <summary>
        /// GetMICForMzListで使用したキャッシュクリア
        /// </summary>
        public override void ClearMICForMzListCash()
        {
        }
        /// <summary>
        /// 指定スキャンを積算したMassSpectrumObjectを返す
        /// </summary>
        /// <param name="massSpectrum">マススペクトルデータを格納するMassSpectrumObject（新規に作成して返す）</param>
        /// <param name="retTimeList">積算するスキャンRt一覧（[null]が入っていた場合は無視する、nullの場合は戻り値nullを返す）</param>
        /// <param name="loopTimeList">積算するスキャンループタイム一覧（[null]が入っていた場合は無視する、nullの場合は戻り値nullを返す）</param>
        /// <param name="averageScanNoList">Averaged 範囲のスキャン番号リスト</param>
        /// <param name="subtractScanNoList">Subtract 範囲のスキャン番号リスト</param>
        /// <param name="bProfile">false：threshProcessedの積算, true:Profile積算</param>
        public override IoModuleResult GetSpectrumByScanNoList(out MassSpectrumObject massSpectrum,
            out List<int> retTimeList, out List<int> loopTimeList, 
            List<uint> averageScanNoList, List<uint> subtractScanNoList, bool bProfile)
        {
            // All three outputs are null, not empty lists.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// 指定スキャンを積算したMassSpectrumObjectを返す
        /// </summary>
        /// <param name="massSpectrum">マススペクトルデータを格納するMassSpectrumObject（新規に作成して返す）</param>
        /// <param name="retTimeList">積算するスキャンRt一覧（[null]が入っていた場合は無視する、nullの場合は戻り値nullを返す）</param>
        /// <param name="loopTimeList">積算するスキャンループタイム一覧（[null]が入っていた場合は無視する、nullの場合は戻り値nullを返す）</param>
        /// <param name="mergeScanNoList">Merge 範囲のスキャン番号リスト</param>
        /// <param name="bProfile">false：threshProcessedの積算, true:Profile積算</param>
        public override IoModuleResult GetMergedMaximumIntensityMSSpectrum(out MassSpectrumObject massSpectrum,
            out List<int> retTimeList, out List<int> loopTimeList,
            List<uint> mergeScanNoList, bool bProfile)
        {
            // All three outputs are null, as in GetSpectrumByScanNoList.
            massSpectrum = null;
            retTimeList = null;
            loopTimeList = null;
            return IoModuleResult.E_NOTIMPL;
        }
    }
}
