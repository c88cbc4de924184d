using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.Data;


namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// データファイルのストレージオブジェクト
    /// </summary>
    internal abstract class LSSRawDataObject : LssStgObject
    {
        #region フィールド
        /// <summary>
        /// データ解析オブジェクト
        /// </summary>
        protected LSSDataProcObject _LSSDataProc;

        /// <summary>
        /// 変更有無
        /// </summary>
        private bool _modified;
        #endregion

        #region プロパティ

        #region IsModified
        /// <summary>
        /// IsModifiedを取得します。
        /// </summary>
        /// <value>IsModified</value>
        /// <remarks>
        /// データファイルが変更されているかどうかを返します。
        /// </remarks>
        internal override bool IsModified
        {
            // Reports only the flag set through SetModified; nothing in this class sets it on its
            // own, so a derived class that edits data must set it explicitly.
            get
            {
                return _modified;
            }
        }
        #endregion

        #region SetModified
        /// <summary>
        /// SetModifiedを設定します。(internal)
        /// </summary>
        /// <value>SetModified オペランド</value>
        internal bool SetModified
        {
            // Write-only on purpose of use: callers raise or reset the flag here, and IsModified
            // is the only way to read it back.
            set
            {
                _modified = value;
            }
        }
        #endregion
        #endregion

        #region メソッド

        #region CheckStreamExist
        /// <summary>
        /// 指定したストリームが存在するかチェックする
        /// </summary>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>存在する：true / 存在しない：false</returns>
        public bool CheckStreamExist(string streamName)
        {
            return IsStreamExist(streamName);
        }
        #endregion
        #region GetChromatogramCount
        /// <summary>
        /// ファイルに格納されているクロマトグラム本数を取得する
        /// </summary>
        /// <returns>クロマトグラム本数</returns>
        public abstract int GetChromatogramCount();
        #endregion

        #region GetLSSChromatoByChromatoNumber
        /// <summary>
        /// コンバンショナルデータのLSSChromatogramオブジェクトを取り出す
        /// </summary>
        /// <param name="lssChrom">取り出したLssChromatogramオブジェクトを返す参照変数</param>
        /// <param name="ChromatogramNumber">クロマトグラム番号</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public abstract IoModuleResult GetLSSChromatoByChromatoNumber(out LSSChromatogramObject lssChrom, int ChromatogramNumber);

        /// <summary>
        /// コンバンショナルデータのLSSChromatogramオブジェクトを取り出す
        /// </summary>
        /// <param name="lssChrom">取り出したLssChromatogramオブジェクトを返す参照変数</param>
        /// <param name="ChromatogramNumber">クロマトグラム番号</param>
        /// <param name="useDelayTime">真：遅延時間を反映したX軸で返す / 偽： サンプルタイムのデータをそのまま返す</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        /// <remarks>
        /// <para>遅延時間補正オプションが有効の場合に使用できます。</para>
        /// <para>また、遅延時間は本関数コール時点のDataObjectの内容に基き、戻り値のクロマトグラムを生成します。</para>
        /// <para>本関数による戻り値を保持したい場合には、新たに得たDataObjectを異なるインスタンスに格納する必要がありますので、</para>
        /// <para>その際は呼び出し側にてストレージオブジェクトのインスタンスを作成し、メンバ変数に対して代入（＝演算子）等を使って格納してください。</para>
        /// </remarks>
        public abstract IoModuleResult GetLSSChromatoByChromatoNumber(out LSSChromatogramObject lssChrom, int ChromatogramNumber, bool useDelayTime);

        /// <summary>
        /// コンバンショナルデータのLSSChromatogramオブジェクトを取り出す(ChannelNoで指定)
        /// </summary>
        /// <param name="lssChrom">取り出したLssChromatogramオブジェクトを返す参照変数</param>
        /// <param name="ChannelNumber">チャンネル番号</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public virtual IoModuleResult GetLSSChromatoByConventionalChannelID(out LSSChromatogramObject lssChrom, short ChannelNumber)
        {
            // Default for data without conventional channels: returns S_OK with a null
            // chromatogram, so callers must check lssChrom for null rather than rely on the result
            // code alone.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }

        /// <summary>
        /// コンバンショナルデータのLSSChromatogramオブジェクトを取り出す(ChannelNoで指定)
        /// </summary>
        /// <param name="lssChrom">取り出したLssChromatogramオブジェクトを返す参照変数</param>
        /// <param name="ChannelNumber">チャンネル番号</param>
        /// <param name="useDelayTime">真：遅延時間を反映したX軸で返す / 偽： サンプルタイムのデータをそのまま返す</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        /// <remarks>
        /// <para>遅延時間補正オプションが有効の場合に使用できます。</para>
        /// <para>また、遅延時間は本関数コール時点のDataObjectの内容に基き、戻り値のクロマトグラムを生成します。</para>
        /// <para>本関数による戻り値を保持したい場合には、新たに得たDataObjectを異なるインスタンスに格納する必要がありますので、</para>
        /// <para>その際は呼び出し側にてストレージオブジェクトのインスタンスを作成し、メンバ変数に対して代入（＝演算子）等を使って格納してください。</para>
        /// </remarks>
        public virtual IoModuleResult GetLSSChromatoByConventionalChannelID(out LSSChromatogramObject lssChrom, short ChannelNumber, bool useDelayTime)
        {
            // Same default as the overload without useDelayTime: S_OK and a null chromatogram; the
            // delay flag is ignored unless a derived class overrides this.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }
        #endregion

        #region GetLSSStatusChromatoByStatusNumber
        /// <summary>
        /// ステータスデータのLSSChromatogramオブジェクトを取り出す(ステータスNo.で指定)
        /// </summary>
        /// <param name="lssChrom">取り出したLssChromatogramオブジェクトを返す参照変数</param>
        /// <param name="StatusNumber">ステータス番号</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public virtual IoModuleResult GetLSSStatusChromatoByStatusNumber(out LSSChromatogramObject lssChrom, int StatusNumber)
        {
            // Default for data without status chromatograms: S_OK with a null chromatogram, so a
            // null check on lssChrom is needed even after success.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }

        /// <summary>
        /// ステータスデータのLSSChromatogramオブジェクトを取り出す(ステータスNo.で指定)
        /// </summary>
        /// <param name="lssChrom">取り出したLssChromatogramオブジェクトを返す参照変数</param>
        /// <param name="StatusNumber">ステータス番号</param>
        /// <param name="useDelayTime">真：遅延時間を反映したX軸で返す / 偽： サンプルタイムのデータをそのまま返す</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        /// <remarks>
        /// <para>遅延時間補正オプションが有効の場合に使用できます。</para>
        /// <para>また、遅延時間は本関数コール時点のDataObjectの内容に基き、戻り値のクロマトグラムを生成します。</para>
        /// <para>本関数による戻り値を保持したい場合には、新たに得たDataObjectを異なるインスタンスに格納する必要がありますので、</para>
        /// <para>その際は呼び出し側にてストレージオブジェクトのインスタンスを作成し、メンバ変数に対して代入（＝演算子）等を使って格納してください。</para>
        /// </remarks>
        public virtual IoModuleResult GetLSSStatusChromatoByStatusNumber(out LSSChromatogramObject lssChrom, int StatusNumber, bool useDelayTime)
        {
            // Same default as the overload without useDelayTime; useDelayTime has no effect here.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }
        #endregion

        #region GetBackGroundChromato
        /// <summary>
        /// バックグラウンドクロマトグラムオブジェクトを取得する
        /// </summary>
        /// <param name="channelNo">チャンネル番号</param>
        /// <param name="lssBackChrm">得られるバックグラウンドクロマトグラムを返す参照変数</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public abstract IoModuleResult GetBackGroundChromato(short channelNo, out LSSChromatogramObject lssBackChrm);
        #endregion

        #region SetAllBackChromatoObj
        /// <summary>
        /// バックグラウンドクロマトグラムの一括設定を行う。
        /// </summary>
        /// <param name="dataObj">バックグラウンドクロマトグラムオブジェクト</param>
        /// <param name="backgroundFilename">使用する参照用バックグラウンドラフデータファイルパス</param>
        /// <returns>処理結果</returns>
        internal abstract IoModuleResult SetAllBackChromData(DataObject dataObj, string backgroundFilename);
        #endregion

        #region ClearAllBackChromatoObj
        /// <summary>
        /// バックグラウンドクロマトグラムの一括クリアを行う。
        /// </summary>
        /// <returns>処理結果</returns>
        internal abstract IoModuleResult ClearAllBackChromData();
        #endregion

        #region GetPDAChromatogram
        /// <summary>
        /// PDAデータのクロマトグラムオブジェクトを取得する
        /// </summary>
        /// <param name="lssChrom">得られるPDAクロマトグラムを返す参照変数</param>
        /// <param name="Wavelength">波長</param>
        /// <param name="BandWidth">バンド幅</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public virtual IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth)
        {
            // Default for non-PDA data: S_OK with a null chromatogram, so success does not imply a
            // chromatogram was produced.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }

        /// <summary>
        /// PDAデータのクロマトグラムオブジェクトを取得する
        /// </summary>
        /// <param name="lssChrom">得られるPDAクロマトグラムを返す参照変数</param>
        /// <param name="Wavelength">波長</param>
        /// <param name="BandWidth">バンド幅</param>
        /// <param name="useDelayTime">真：遅延時間を反映したX軸で返す / 偽： サンプルタイムのデータをそのまま返す</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        /// <remarks>
        /// <para>遅延時間補正オプションが有効の場合に使用できます。</para>
        /// <para>また、遅延時間は本関数コール時点のDataObjectの内容に基き、戻り値のクロマトグラムを生成します。</para>
        /// <para>本関数による戻り値を保持したい場合には、新たに得たDataObjectを異なるインスタンスに格納する必要がありますので、</para>
        /// <para>その際は呼び出し側にてストレージオブジェクトのインスタンスを作成し、メンバ変数に対して代入（＝演算子）等を使って格納してください。</para>
        /// </remarks>
        public virtual IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth, bool useDelayTime)
        {
            // Same default as the three-argument overload; useDelayTime is ignored in this base
            // class.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }

        /// <summary>
        /// PDAデータのクロマトグラムオブジェクトを取得する
        /// </summary>
        /// <param name="lssChrom">得られるPDAクロマトグラムを返す参照変数</param>
        /// <param name="ConventionalChannelID">チャンネルID</param>
        /// <param name="branchType">クロマトブランチタイプ</param>
        /// <param name="flag">Normal, MaxPlot取得の指定フラグ</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public abstract IoModuleResult GetPDAChromatogramData(out LSSChromatogramObject lssChrom,short ConventionalChannelID, PDAChromatogramBranchType branchType = PDAChromatogramBranchType.Normal, PDAChromatogramFlag flag = PDAChromatogramFlag.Auto);
        
        /// <summary>
        /// PDAデータのMaxPlotクロマトグラムオブジェクトを取得する
        /// </summary>
        /// <param name="lssChrom">得られるPDAクロマトグラムを返す参照変数</param>
        /// <param name="StartWavelength">開始波長</param>
        /// <param name="EndWavelength">終了波長</param>
        /// <param name="BandWidth">バンド幅</param>
        /// <param name="useDelayTime">真：遅延時間を反映したX軸で返す / 偽： サンプルタイムのデータをそのまま返す</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        /// <remarks>
        /// <para>遅延時間補正オプションが有効の場合に使用できます。</para>
        /// <para>また、遅延時間は本関数コール時点のDataObjectの内容に基き、戻り値のクロマトグラムを生成します。</para>
        /// <para>本関数による戻り値を保持したい場合には、新たに得たDataObjectを異なるインスタンスに格納する必要がありますので、</para>
        /// <para>その際は呼び出し側にてストレージオブジェクトのインスタンスを作成し、メンバ変数に対して代入（＝演算子）等を使って格納してください。</para>
        /// </remarks>
        public virtual IoModuleResult GetPDAMaxPlotChromatogram(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth, bool useDelayTime)
        {
            // Default for non-PDA data: S_OK and a null chromatogram; the wavelength range and
            // band width are not checked here.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }

        /// <summary>
        /// PDAデータのMaxPlotクロマトグラムオブジェクトを取得する
        /// </summary>
        /// <param name="lssChrom">得られるPDAクロマトグラムを返す参照変数</param>
        /// <param name="StartWavelength">開始波長</param>
        /// <param name="EndWavelength">終了波長</param>
        /// <param name="BandWidth">バンド幅</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public virtual IoModuleResult GetPDAMaxPlotChromatogram(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth)
        {
            // Same default as the overload with useDelayTime: S_OK and a null chromatogram.
            IoModuleResult retRes = IoModuleResult.S_OK;
            lssChrom = null;
            return retRes;
        }
        #endregion

        #region ConnectDataProc
        /// <summary>
        /// データ解析オブジェクトを設定する(ストレージから呼び出します)
        /// </summary>
        /// <param name="dataProcObj">データ解析オブジェクト</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult ConnectDataProc(LSSDataProcObject dataProcObj)
        {
            IoModuleResult retRes = IoModuleResult.S_OK;

            // A null processing object is rejected with E_INVALIDARG and leaves any existing
            // connection in place; to drop the connection use DisconnectDataProc instead.
            if (dataProcObj == null)
            {
                retRes = IoModuleResult.E_INVALIDARG;
            }
            else
            {
                this._LSSDataProc = dataProcObj;
            }
            return retRes;
        }
        #endregion

        #region DisconnectDataProc
        /// <summary>
        /// データ解析オブジェクトとの接続を切る
        /// </summary>
        public void DisconnectDataProc()
        {
            // Only drops this object's reference; the processing object itself is not cleared or
            // released here.
            this._LSSDataProc = null;
        }
        #endregion

        #region GetPDASpectrum
        /// <summary>
        /// PDAのスペクトルオブジェクトを取得する。
        /// </summary>
        /// <param name="pdaSpectrum">得られるPDAスペクトルオブジェクトを返す参照変数</param>
        /// <param name="retentionTime">保持時間</param>
        /// <param name="BackCh">Back ch.の有無の指定</param>
        /// <returns>処理結果　成功：S_OK ／ 失敗：失敗コード（定数定義ファイル参照）</returns>
        public virtual IoModuleResult GetPDASpectrum(out PDASpectrumObject pdaSpectrum, int retentionTime, short BackCh)
        {
            // Default for data without spectra: S_OK and a null spectrum, so callers must test
            // pdaSpectrum for null.
            IoModuleResult retRes = IoModuleResult.S_OK;
            pdaSpectrum = null;
            return retRes;
        }
        #endregion

        #region GetTotalScanNumber
        /// <summary>
        /// 保持する総Scan数を取得する
        /// </summary>
        /// <returns>総Scan数</returns>
        public virtual uint GetTotalScanNumber()
        {
            // Zero here means the data type keeps no scans, not that a scan count was read and
            // found empty.
            return 0;
        }
        #endregion

        /// <summary>
        /// 指定したスキャン番号のトリムを除くデータポイント番号を返す。(GCデータ用関数)
        /// </summary>
        /// <param name="rt">データポイント番号</param>
        /// <param name="scanNo">スキャン番号</param>
        /// <returns>処理結果</returns>
        public virtual IoModuleResult ScanToRTime(out int rt, uint scanNo)
        {
            IoModuleResult retRes = IoModuleResult.S_OK;
            // Default returns S_OK with rt = 0, so a caller cannot tell a real data point 0 from
            // an unsupported conversion by the result alone.
            rt = 0;
            return retRes;
        }

        /// <summary>
        /// 指定したデータポイント番号を、トリム除きスキャン番号に変換する(GCデータ用関数)。
        /// </summary>
        /// <param name="scanNo">スキャン番号</param>
        /// <param name="rt">データポイント番号</param>
        /// <returns>処理結果</returns>
        public virtual IoModuleResult RTimeToScan(out uint scanNo, int rt)
        {
            IoModuleResult retRes = IoModuleResult.S_OK;
            // Default returns S_OK with scanNo = 0; as with ScanToRTime, zero is also what
            // unsupported data gives.
            scanNo = 0;
            return retRes;
        }

        #endregion
    }
}
