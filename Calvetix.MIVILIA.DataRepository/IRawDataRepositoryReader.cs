namespace Calvetix.MIVILIA.DataRepository
{
    using System;
    using System.Collections.Generic;

    using Calvetix.MIVILIA.Device;

    /// <summary>
    /// ループ時刻の移動の方向を表す列挙型
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// カレント
        /// </summary>
        Current = 0,

        /// <summary>
        /// 順方向
        /// </summary>
        Forward = 1,

        /// <summary>
        /// 逆方向
        /// </summary>
        Reverse = 2,
    }

    /// <summary>
    /// 質量分析データ(*.rsd)の読み込み用インターフェースです。
    /// </summary>
    public interface IRawDataRepositoryReader : IDisposable
    {
        /// <summary>
        /// 取得方法情報を取得します。
        /// </summary>
        /// <returns>設定メソッド。</returns>
        AcquisitionMethodMIVILIA GetAcquisitionMethod();

        /// <summary>
        /// 取得ステータスリストを取得します。
        /// </summary>
        /// <returns>取得ステータスのリスト。</returns>
        IAcquisitionStatusList GetAcquistionStatusList();

        /// <summary>
        /// 記録されているセントロイドスペクトルのコレクションを取得します。
        /// </summary>
        /// <returns>セントロイドスペクトルのコレクション。</returns>
        ICollection<CentroidSpectrum> GetCentroidSpectra();

        /// <summary>
        /// 記録されているプロファイルスペクトルのコレクションを取得します。
        /// </summary>
        /// <returns>プロファイルスペクトルのコレクション。</returns>
        ICollection<ScanData> GetProfileSpectra();

        /// <summary>
        /// 指定したセグメントのイベント数を取得します。
        /// </summary>
        /// <param name="segmentNo">セグメント番号。</param>
        /// <returns>イベント数。</returns>
        int GetEventCountInSegment(int segmentNo);

        /// <summary>
        /// 指定したスキャン番号のループ時刻での、イベント数を取得する
        /// </summary>
        /// <param name="scanNo">基準となるスキャン番号</param>
        /// <param name="loopSpecify">移動方向</param>
        /// <returns>指定したスキャン番号のループ時刻でのイベント数。</returns>
        int GetEventCountInLoop(uint scanNo, Direction loopSpecify);

        /// <summary>
        /// セグメント数を取得します。
        /// </summary>
        /// <returns>セグメント数。</returns>
        int GetSegmentCount();

        /// <summary>
        /// イベント数を取得します。
        /// </summary>
        /// <returns>イベント数。</returns>
        int GetEventCount();

        /// <summary>
        /// 取得終了保持ミリ秒を取得します。
        /// </summary>
        /// <returns>取得終了保持ミリ秒。</returns>
        int GetLastRetentionTime_ms();

        /// <summary>
        /// 取得したスキャン回数を取得する
        /// </summary>
        /// <returns>取得したスキャン回数。</returns>
        uint GetExecutedScanCount();

        /// <summary>
        /// ベースレベルデータを取得する
        /// </summary>
        /// <returns>ベースレベルデータ</returns>
        BaseLevelData GetBaseLevelData();

        /// <summary>
        /// トータルイオンクロマトグラムを取得する
        /// </summary>
        /// <param name="eventNo">イベント番号。</param>
        /// <param name="startRTMsec">取得開始保持時間(msec)</param>
        /// <param name="endRTMsec">取得終了保持時間(msec)</param>
        /// <returns>トータルイオンクロマトグラム。</returns>
        IChromatogram GetTIC(uint eventNo, uint startRTMsec, uint endRTMsec);

        /// <summary>
        /// ベースピーククロマトグラムを取得する
        /// </summary>
        /// <param name="eventNo">イベント番号。</param>
        /// <param name="startRTMsec">取得開始保持時間(msec)</param>
        /// <param name="endRTMsec">取得終了保持時間(msec)</param>
        /// <param name="isSpecifiedMassRange">指定したマス範囲のBPCを取得する場合はTrueを指定する。</param>
        /// <param name="startMz10mu">指定したマス範囲のBPCで使用する開始マス</param>
        /// <param name="endMz10mu">指定したマス範囲のBPCで使用する終了マス</param>
        /// <returns>ベースピークのクロマトグラム。</returns>
        IChromatogram GetBPC(uint eventNo, uint startRTMsec, uint endRTMsec, bool isSpecifiedMassRange, uint startMz10mu, uint endMz10mu);

        /// <summary>
        /// 全てのイベントの足し合わせトータルイオンクロマトグラムを取得する
        /// </summary>
        /// <param name="isResetIndex">
        /// 現在のインデックスをリセットするのかを指定する。
        /// trueを指定した場合は、循環リストの最先端に戻される。
        /// falseを指定した場合は、現在のインデックスが返される。
        /// </param>
        /// <param name="isDataExist">循環リストにすべてのイベントのTICが格納されているか否かを返す。</param>
        /// <returns>足し合わせトータルイオンクロマトグラム。</returns>
        IChromatogram GetSumTIC(bool isResetIndex, out bool isDataExist);

        /// <summary>
        /// 指定したマス範囲(m/z)の抽出イオンクロマトグラムを取得する。
        /// </summary>
        /// <param name="eventNo">イベント番号。</param>
        /// <param name="startRTMsec">取得開始保持時間(msec)</param>
        /// <param name="endRTMsec">取得終了保持時間(msec)</param>
        /// <param name="mzRangeList">マス番号(m/z)の対象リスト。</param>
        /// <remarks>
        /// 複数のSIMを同時に取得したい場合に使用します。
        /// 抽出したいイオンのマス番号をリストで渡します。
        /// クロマトグラム取得は複数回実施するので、一つのRSDを指定するManagerからの取得を想定しています。
        /// リストの数が増すと取得時間も伸びるので、複数から同じRSDを使用する場合では、事前に複数のクロマトグラム取得結果を作るなどの仕組みを検討してください。
        /// </remarks>
        /// <returns>抽出イオンクロマトグラム。</returns>
        IChromatogram GetMIC(uint eventNo, uint startRTMsec, uint endRTMsec, IEnumerable<MzRange> mzRangeList);

        /// <summary>
        /// 指定したチャンネルの抽出イオンクロマトグラムを取得する。
        /// </summary>
        /// <param name="eventNo">イベント番号。</param>
        /// <param name="channelNo">チャンネル番号。</param>
        /// <param name="startRTMsec">取得開始保持時間(msec)</param>
        /// <param name="endRTMsec">取得終了保持時間(msec)</param>
        /// <param name="startMz10mu">取得開始マス番号(m/z×10mu)。</param>
        /// <param name="endMz10mu">取得終了マス番号(m/z×10mu)。</param>
        /// <returns>抽出されたイオンクロマトグラム。</returns>
        IChromatogram GetMC(uint eventNo, int channelNo, uint startRTMsec, uint endRTMsec, uint startMz10mu, uint endMz10mu);

        /// <summary>
        /// 指定したマス範囲(m/z)の抽出イオンクロマトグラムを取得する。
        /// </summary>
        /// <param name="eventNo">イベント番号。</param>
        /// <param name="mzRangeList">マス番号(m/z)の対象リスト。</param>
        /// <remarks>
        /// 複数のSIMを同時に取得したい場合に使用します。
        /// 抽出したいイオンのマス番号をリストで渡します。
        /// クロマトグラム取得は複数回実施するので、一つのRSDを指定するManagerからの取得を想定しています。
        /// リストの数が増すと取得時間も伸びるので、複数から同じRSDを使用する場合では、事前に複数のクロマトグラム取得結果を作るなどの仕組みを検討してください。
        /// </remarks>
        /// <returns>抽出イオンクロマトグラムのコレクション。</returns>
        ICollection<IChromatogram> GetMultiMC(uint eventNo, IEnumerable<MzRange> mzRangeList);

        /// <summary>
        /// 質量スペクトルクラスのイベント数を取得する
        /// </summary>
        /// <returns>スペクトル数を返す</returns>
        int GetSpectrumCount();

        /// <summary>
        /// 指定したイベントからプロファイルスペクトルもしくはセントロイドスペクトルを取得する
        /// </summary>
        /// <param name="condition">質量スペクトル取得条件。</param>
        /// <returns>スペクトル。</returns>
        IMassSpectrumMIVILIA GetMassSpectrum(SpectrumCondition condition);

        /// <summary>
        /// 記録されているチェックサムを取得します。
        /// </summary>
        /// <returns>記録されているチェックサム。</returns>
        ushort GetSavedCheckSum();

        /// <summary>
        /// 記録されているデータサイズを取得します。
        /// </summary>
        /// <returns>記録されているデータサイズ。</returns>
        ulong GetSavedDataSize();

        /// <summary>
        /// 自身のチェックサムを計算します。
        /// </summary>
        /// <returns>計算されたチェックサム。</returns>
        uint CalculateCheckSum();

        /// <summary>
        /// 自身のデータサイズを計算します。
        /// </summary>
        /// <returns>自身のデータサイズ。</returns>
        ulong CalculateStreamSize();

        /// <summary>
        /// スキャン番号から該当する保持時間(mSec)を取得する。
        /// </summary>
        /// <param name="scanNo">スキャン番号。</param>
        /// <returns>保持時間(mSec)。</returns>
        uint ScanNoToRetentionTimeMsec(uint scanNo);

        /// <summary>
        /// 引数で指定したスキャン番号のコレクションを、イベント時刻のコレクションに変更して返します。
        /// </summary>
        /// <param name="scanNoList">変換対象スキャン番号のコレクションを指定します。</param>
        /// <returns>変換したイベント時刻のコレクションを返します。</returns>
        IList<uint> ScanNoToRetentionTimeMsec(IList<uint> scanNoList);

        /// <summary>
        /// 保持時間(mSec)から該当するスキャン番号を取得する。
        /// </summary>
        /// <param name="retentionTime">保持時間(mSec)。</param>
        /// <returns>スキャン番号。</returns>
        uint RetentionTimeMsecToScanNo(uint retentionTime);

        /// <summary>
        /// ループ時刻（スキャン番号）に戻すコレクションを返す
        /// </summary>
        /// <param name="retentionTimeList">ループ時刻（スキャン番号）に戻したいイベント時刻のコレクション</param>
        /// <returns>ループ時刻（スキャン番号）のコレクションを返す。</returns>
        IList<uint> RetentionTimeMsecToScanNo(IList<uint> retentionTimeList);

        /// <summary>
        /// 保持時間(mSec)の指定されたイベント時刻に対応するループ時刻（スキャン番号）に戻す。
        /// </summary>
        /// <param name="retentionTime">変換したいスキャン時刻。</param>
        /// <param name="eventNo">変換したいイベント番号。</param>
        /// <returns>変換したイベント時刻に対応するループ時刻（スキャン番号）を返します。</returns>
        uint RetentionTimeMsecToScanNo(uint retentionTime, uint eventNo);

        /// <summary>
        /// 保持時間(mSec)の指定されたイベント時刻のコレクションを、指定したイベントに対応するループ時刻（スキャン番号）に戻す。
        /// </summary>
        /// <param name="retentionTimeList">変換したいスキャン時刻のコレクション。</param>
        /// <param name="eventNo">変換したイベント番号。</param>
        /// <returns>変換したイベント時刻に対応するループ時刻（スキャン番号）のコレクションを返します。</returns>
        IList<uint> RetentionTimeMsecToScanNo(IList<uint> retentionTimeList, uint eventNo);

        /// <summary>
        /// 指定したスキャン番号がどのイベントかを取得する。
        /// </summary>
        /// <param name="scanNo">イベント番号。</param>
        /// <returns>該当するイベント番号。</returns>
        uint ScanNoToEventNo(uint scanNo);

        /// <summary>
        /// スキャン番号のリストから該当するループ時間のリストを取得する。
        /// </summary>
        /// <param name="scanNoList">スキャン番号のリスト。</param>
        /// <returns>ループ時間のリスト。</returns>
        IList<uint> ScanNoToLoopTime(IList<uint> scanNoList);

        /// <summary>
        /// 指定したセグメントのイベント数を取得する。
        /// </summary>
        /// <param name="segmentNo">セグメント番号。</param>
        /// <param name="index">イベント番号のインデックス。</param>
        /// <returns>該当するイベント番号。</returns>
        uint GetEventNo(int segmentNo, int index);

        /// <summary>
        /// 指定したイベント番号の次のスキャン番号を取得する
        /// </summary>
        /// <param name="scanNo">スキャン番号。</param>
        /// <param name="direction">次のスキャン番号。</param>
        /// <param name="eventNo">次に指定するイベント番号。</param>
        /// <returns>次のスキャン番号</returns>
        /// <remarks>次のセグメントは区別しないで進む為、セグメント2から1には戻らないので注意</remarks>
        uint GetNextScanNo(uint scanNo, Direction direction, uint eventNo);

        /// <summary>
        /// 指定したイベント番号の次のスキャン番号を取得する
        /// </summary>
        /// <param name="startScanNo">スキャン番号。</param>
        /// <param name="direction">方向。</param>
        /// <returns>次のスキャン番号</returns>
        /// <remarks>次のイベントに次セグメントの同じイベントを含む</remarks>
        uint GetPreNextScanNoInSameEvent(uint startScanNo, Direction direction);

        /// <summary>
        /// ループ時刻に当たるスキャン番号を取得する
        /// </summary>
        /// <param name="srcScanNo">検査したいスキャンNO</param>
        /// <param name="dstEventNo">変換したいイベントNO</param>
        /// <returns>引数のループ時刻と一致するスキャン番号</returns>
        uint ScanNoToSameLoopScanNo(uint srcScanNo, uint dstEventNo);

        /// <summary>
        /// 指定したスキャン番号間の飽和イオンのスキャン番号を取得する
        /// </summary>
        /// <param name="startScanNo">スキャン番号。</param>
        /// <param name="endScanNo">スキャン番号。</param>
        /// <param name="eventNo">イベント番号。</param>
        /// <returns>スキャン番号のコレクション。</returns>
        IList<uint> GetSaturateScanList(uint startScanNo, uint endScanNo, uint eventNo);

        /// <summary>
        /// 保持時間から、そのイベントのループ時刻のスキャン番号を取得します。
        /// </summary>
        /// <param name="retentionTimeMsec">保持時間[mSec]。</param>
        /// <returns>イベント番号。</returns>
        uint GetLoopTopScanNoFromRetentionTime(uint retentionTimeMsec);

        /// <summary>
        /// 指定したイベントを含むループ時刻の最小値を取得する
        /// </summary>
        /// <param name="eventNo">イベント番号。</param>
        /// <param name="startRTMsec">ループ時刻(msec)</param>
        void GetStartEndRTScanNoCentroid(uint eventNo, out uint startRTMsec, out uint endRTMsec, out uint startScanNo, out uint endScanNo);

        /// <summary>
        /// .プロファイルのレコード数を取得します。
        /// </summary>
        /// <returns>プロファイルのレコード数。</returns>
        int GetProfileScanCount();

        /// <summary>
        /// 装置エラー情報リストを取得する
        /// </summary>
        /// <returns>装置のエラー情報のリスト。</returns>
        ICollection<InstrumentErrorInfo> GetErrorLogList();

        /// <summary>
        /// 操作ログリストを取得する
        /// </summary>
        /// <returns>操作ログのリスト。</returns>
        ICollection<OperationLogItem> GetOperationLogList();

        /// <summary>
        /// 操作ログリストを取得する
        /// </summary>
        /// <param name="startIndex">リストの開始位置。</param>
        /// <param name="count">取得する件数。</param>
        /// <returns>操作ログのリスト。</returns>
        ICollection<OperationLogItem> GetOperationLogList(int startIndex, int count);

        /// <summary>
        /// Lockを実施します。
        /// </summary>
        void Lock(bool isLock);

        /// <summary>
        /// 指定したRSDINFOファイルの作成中または閉じる前処理を行っているかを判定します。 
        /// </summary>
        /// <returns>作成中、もしくは閉じる前処理を実施している場にはTrueを返します。</returns>
        bool IsDirty();
    }
}
