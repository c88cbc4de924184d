using System.Collections.Generic;
using Calvetix.SYLEDOR.Device;


namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// リポジトリの読み込みインターフェース
    /// </summary>
    public interface IRawDataRepositoryReader
    {
        /// <summary>
        /// 機器構成設定情報を返します。
        /// </summary>
        /// <returns>機器構成設定情報</returns>
        InstrumentConfiguration GetConfig();

        /// <summary>
        /// 分析条件情報を返します。
        /// </summary>
        /// <returns>分析条件情報</returns>
        AcquisitionMethod GetAcquisitionMethod();

        /// <summary>
        /// 収集条件情報を返します。
        /// </summary>
        /// <returns>収集条件情報</returns>
        AcquisitionInterfaceParam GetAcquisitionInterfaceParameter();

        /// <summary>
        /// データ収集情報を返します。
        /// </summary>
        /// <returns>データ収集情報</returns>
        IAcquisitionStatusList GetAcquistionStatusList();
        
        /// <summary>
        /// 質量スペクトル(Centroid)を返します。
        /// </summary>
        /// <returns>質量スペクトル(Centroid)</returns>
        IEnumerable<CentroidSpectrum> GetCentroidSpectra();
        
        /// <summary>
        /// プロファイル係数スペクトル(プロファイル係数)を返します。
        /// </summary>
        /// <returns>プロファイル係数スペクトル(プロファイル係数)</returns>
        IEnumerable<ScanData> GetProfileSpectra();

        /// <summary>
        /// セグメント内の CoMSイベントの総数を返します。
        /// </summary>
        /// <param name="segmentNo">セグメント番号</param>
        /// <returns>イベント数</returns>
        int GetEventCountInSegment(int segmentNo);

        /// <summary>
        /// loop 内のイベント数を返します。
        /// </summary>
        /// <param name="scanNo">指定スキャン番号</param>
        /// <param name="loopSpecify">ループ指定</param>
        /// <returns>イベント数</returns>
        int GetEventCountInLoop(uint scanNo, Direction loopSpecify);

        /// <summary>
        /// セグメントを取得した数を返します。
        /// </summary>
        /// <returns>セグメント数</returns>
        int GetSegmentCount();

        /// <summary>
        /// CoMSイベントの総数を返します。
        /// </summary>
        /// <returns>イベント数</returns>
        int GetEventCount();

        /// <summary>
        /// 最終スペクトルの保持時間を返します。
        /// </summary>
        /// <returns>最終スペクトルの保持時間[msec]</returns>
        int GetLastRetentionTime_ms();

        /// <summary>
        /// 取得スペクトル数を返します。
        /// </summary>
        /// <returns>取得スペクトル数</returns>
        uint GetExecutedScanCount();

        /// <summary>
        /// ベースレベルを返します。
        /// </summary>
        /// <returns>ベースレベル</returns>
        float GetBaseLevelIntensity();

        /// <summary>
        /// TIC クロマトグラム（同じイベント番号のものの和）を返します。
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="startRTMsec">開始保持時間</param>
        /// <param name="endRTMsec">終了保持時間</param>
        /// <returns>クロマトグラム</returns>
        IChromatogram GetTIC(uint eventNo, uint startRTMsec, uint endRTMsec);

        /// <summary>
        /// BPC クロマトグラムを返します。
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="startRTMsec">開始保持時間</param>
        /// <param name="endRTMsec">終了保持時間</param>
        /// <param name="isSpecifiedMassRange">BPC抽出の上下限Mzを指定するかどうか</param>
        /// <param name="startMz10mu">下限Mz[x10mu]</param>
        /// <param name="endMz10mu">上限Mz[x10mu]</param>
        /// <returns>クロマトグラム</returns>
        IChromatogram GetBPC(uint eventNo, uint startRTMsec, uint endRTMsec, bool isSpecifiedMassRange, uint startMz10mu, uint endMz10mu);

        /// <summary>
        /// TIC クロマトグラム（全イベント番号のものの和）を取得します。
        /// </summary>
        /// <param name="isResetIndex">TIC クロマトグラムのバッファのリセットを行うかどうかのフラグ</param>
        /// <param name="isDataExist">値が存在するかどうか</param>
        /// <returns>クロマトグラム</returns>
        IChromatogram GetSumTIC(bool isResetIndex, out bool isDataExist);

        /// <summary>
        /// MIC クロマトグラムを返します。
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="startRTMsec">開始保持時間</param>
        /// <param name="endRTMsec">終了保持時間</param>
        /// <param name="mzRangeList">MIC抽出を行う質量リスト</param>
        /// <returns>クロマトグラム</returns>
        IChromatogram GetMIC(uint eventNo, uint startRTMsec, uint endRTMsec, IEnumerable<MzRange> mzRangeList);

        /// <summary>
        /// MC クロマトグラム（マルチクロマトグラム）を返します。
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="channelNo">チャンネル番号</param>
        /// <param name="startRTMsec">開始保持時間</param>
        /// <param name="endRTMsec">終了保持時間</param>
        /// <param name="startMz10mu">下限Mz[x10mu]</param>
        /// <param name="endMz10mu">上限Mz[x10mu]</param>
        /// <returns>クロマトグラム</returns>
        IChromatogram GetMC(uint eventNo, int channelNo, uint startRTMsec, uint endRTMsec, uint startMz10mu, uint endMz10mu);

        /// <summary>
        /// MC クロマトグラム（マルチクロマトグラム）を返します。
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="mzRangeList">MC抽出を行う質量リスト</param>
        /// <returns>クロマトグラム</returns>
        ICollection<IChromatogram> GetMultiMC(uint eventNo, IEnumerable<MzRange> mzRangeList);

        /// <summary>
        /// 質量スペクトル数を返します。
        /// </summary>
        /// <returns>質量スペクトル数</returns>
        int GetSpectrumCount();

        /// <summary>
        /// 質量スペクトルを返します。
        /// </summary>
        /// <param name="condition">取得条件</param>
        /// <returns>質量スペクトルクラス</returns>
        IMassSpectrumSYLEDOR GetMassSpectrum(SpectrumCondition condition);

        /// <summary>
        /// チェックサムを返します。
        /// </summary>
        /// <returns>チェックサム</returns>
        ushort GetSavedCheckSum();

        /// <summary>
        /// データサイズを返します。
        /// </summary>
        /// <returns>データサイズ</returns>
        ulong GetSavedDataSize();

        /// <summary>
        /// チェックサム
        /// </summary>
        /// <returns>チェックサム</returns>
        uint CalculateCheckSum();

        /// <summary>
        /// ストリームサイズ(バイト数)を返します。
        /// </summary>
        /// <returns>サイズ</returns>
        ulong CalculateStreamSize();

        #region スキャン番号関連メソッド

        /// <summary>
        /// スキャン番号を保持時間に変換します。
        /// </summary>
        /// <param name="scanNo">スキャン番号</param>
        /// <returns>保持時間 [msec]</returns>
        uint ScanNoToRetentionTimeMsec(uint scanNo);

        /// <summary>
        /// スキャン番号を保持時間に変換します。
        /// </summary>
        /// <param name="scanNoList">スキャン番号</param>
        /// <returns>保持時間 [msec]</returns>
        IEnumerable<uint> ScanNoToRetentionTimeMsec(IEnumerable<uint> scanNoList);

        /// <summary>
        /// 保持時間をスキャン番号に変換します。
        /// </summary>
        /// <param name="retentionTime">保持時間</param>
        /// <returns>スキャン番号</returns>
        uint RetentionTimeMsecToScanNo(uint retentionTime);
        
        /// <summary>
        /// 保持時間をスキャン番号に変換します。
        /// </summary>
        /// <param name="retentionTimeList">保持時間</param>
        /// <returns>スキャン番号</returns>
        IEnumerable<uint> RetentionTimeMsecToScanNo(IEnumerable<uint> retentionTimeList);

        /// <summary>
        /// 指定イベント番号の保持時間をスキャン番号に変換します。
        /// </summary>
        /// <param name="retentionTime">保持時間</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>スキャン番号</returns>
        uint RetentionTimeMsecToScanNo(uint retentionTime, uint eventNo);
        
        /// <summary>
        /// 指定イベント番号の保持時間をスキャン番号に変換します。
        /// </summary>
        /// <param name="retentionTimeList">保持時間</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>スキャン番号</returns>
        IEnumerable<uint> RetentionTimeMsecToScanNo(IEnumerable<uint> retentionTimeList, uint eventNo);

        /// <summary>
        /// スキャン番号から同一ループ内のイベント番号を返します。
        /// </summary>
        /// <param name="scanNo">スキャン番号</param>
        /// <returns>イベント番号</returns>
        uint ScanNoToEventNo(uint scanNo);

        /// <summary>
        /// スキャン番号からサイクル時間を返します。
        /// </summary>
        /// <param name="scanNoList">スキャン番号</param>
        /// <returns>サイクル時間 [msec]</returns>
        ICollection<uint> ScanNoToLoopTime(IEnumerable<uint> scanNoList);

        /// <summary>
        /// セグメント番号、セグメント内インデックス番号からイベント番号を返します。
        /// </summary>
        /// <param name="segmentNo">セグメント番号</param>
        /// <param name="index">セグメント内インデックス番号</param>
        /// <returns>イベント番号</returns>
        uint GetEventNo(int segmentNo, int index);

        /// <summary>
        /// 指定方向に対する次のスキャン番号を取得する
        /// </summary>
        /// <param name="scanNo">指定スキャン番号</param>
        /// <param name="direction">方向</param>
        /// <param name="eventNo">イベント番号</param>
        /// <returns>次のスキャン番号</returns>
        uint GetNextScanNo(uint scanNo, Direction direction, uint eventNo);

        /// <summary>
        /// スキャン番号から次のイベントのスキャン番号を求める。
        /// </summary>
        /// <param name="startScanNo">スキャン番号</param>
        /// <param name="direction">Forward : 次のイベント；Reverse : 前のイベント</param>
        /// <returns>次のイベントのスキャン番号</returns>
        uint GetPreNextScanNoInSameEvent(uint startScanNo, Direction direction);

        /// <summary>
        /// PreScan も含めて、スキャン番号から移動した位置の次のスキャン番号を求める。
        /// 移動した先も Prescan が存在すると、Prescan の最初のスキャン番号が返される。
        /// </summary>
        /// <param name="srcScanNo">移動する前のスキャン番号</param>
        /// <param name="dstEventNo">指定するイベント番号</param>
        /// <returns>次のスキャン番号</returns>
        uint ScanNoToSameLoopScanNo(uint srcScanNo, uint dstEventNo);

        /// <summary>
        /// Saturate したスキャン番号を返します。
        /// </summary>
        /// <param name="startScanNo">探索開始 Scan No</param>
        /// <param name="endScanNo">探索終了 Scan No</param>
        /// <param name="eventNo">探索イベント番号</param>
        /// <returns>Saturate したスキャン番号</returns>
        IEnumerable<uint> GetSaturateScanList(uint startScanNo, uint endScanNo, uint eventNo);

        /// <summary>
        /// 指定した保持時間内に存在するループ先頭のスキャン番号を返します。
        /// </summary>
        /// <param name="retentionTimeMsec">保持時間 [msec]</param>
        /// <returns>ループ先頭のスキャン番号</returns>
        uint GetLoopTopScanNoFromRetentionTime(uint retentionTimeMsec);

        /// <summary>
        /// Loop の中から Centroid を持つイベント番号の最初と最後の保持時間とスキャン番号を取得します。
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="startRTMsec">保持時間</param>
        /// <param name="endRTMsec">保持時間</param>
        /// <param name="startScanNo">スキャン番号</param>
        /// <param name="endScanNo">スキャン番号</param>
        void GetStartEndRTScanNoCentroid(uint eventNo, out uint startRTMsec, out uint endRTMsec, out uint startScanNo, out uint endScanNo);

        #endregion
        
        /// <summary>
        /// 取得プロファイル係数スキャン数を返します。
        /// </summary>
        /// <returns>取得プロファイル係数スキャン数</returns>
        int GetProfileScanCount();

        /// <summary>
        /// エラーログリストを返します。
        /// </summary>
        /// <returns>エラーログリスト</returns>
        ICollection<InstrumentErrorInfo> GetErrorLogList();
        
        /// <summary>
        /// 操作ログリストを返します。
        /// </summary>
        /// <returns>操作ログリスト</returns>
        ICollection<OperationLogItem> GetOperationLogList();

        /// <summary>
        /// 指定範囲の操作ログリストを返します。
        /// </summary>
        /// <param name="startIndex">開始インデックス</param>
        /// <param name="count">取得数</param>
        /// <returns>操作ログリスト</returns>
        ICollection<OperationLogItem> GetOperationLogList(int startIndex, int count);

        /// <summary>
        /// リポジトリをロックする。ロックフラグは肯定形。
        /// </summary>
        /// <param name="isLock">ロックフラグ</param>
        void Lock(bool isLock);

        /// <summary>
        /// リポジトリのStreamにDirtyが存在するかを返す。
        /// </summary>
        /// <returns>Dirty が存在する場合 true</returns>
        bool IsDirty();
    }
}
