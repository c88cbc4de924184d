namespace Calvetix.MIVILIA.DataRepository
{
    using System;

    using Calvetix.MIVILIA.Device;

    /// <summary>
    /// 質量分析データ(*.rsd)の書込み用インターフェースです。
    /// </summary>
    public interface IRawDataRepositoryWriter : IDisposable
    {
        /// <summary>
        /// バージョン番号を書き込みます。
        /// </summary>
        /// <param name="version">バージョン番号。</param>
        void SetVersion(uint version);

        /// <summary>
        /// サムと有効データサイズをストリームに書き込みます。
        /// </summary>
        void SetCheckSumAndDataSize();

        /// <summary>
        /// 登録したイベントを破棄する
        /// </summary>
        void ClearAllEventLog();

        /// <summary>
        /// マススペクトルデータのDirtyフラグをクリア
        /// </summary>
        void ClearStreamDirty();

        /// <summary>
        /// 取得条件を書き込みます。
        /// </summary>
        /// <param name="method">インスタンスプロパティ方式</param>
        void SetAcquisitionMethod(AcquisitionMethodMIVILIA method);

        /// <summary>
        /// プレアクイジッションのログ情報を記録する
        /// </summary>
        /// <param name="log">プレアクイジッションのログ情報。</param>
        void SetPreAcquisitionLog(StatusLogMSNT log);

        /// <summary>
        /// ベースレベルデータを書き込む
        /// </summary>
        /// <param name="baseLevelData">ベースレベルデータ</param>
        void SetBaseLevelData(BaseLevelData baseLevelData);

        /// <summary>
        /// 動的なイベント情報（取得ステータスリスト情報）を書き込みます。
        /// </summary>
        /// <param name="status">取得ステータス。</param>
        void AddAcquisitionStatus(MSNTAcquisitionStatus status);

        /// <summary>
        /// 装置エラー情報を書き込みます。
        /// </summary>
        /// <param name="instrumentErrorInfo">装置エラー情報。</param>
        void AddErrorLog(InstrumentErrorInfo instrumentErrorInfo);

        /// <summary>
        /// スペクトルを書き込みます。
        /// </summary>
        /// <param name="eventHeader">EventHeaderのインスタンス。</param>
        /// <param name="centroidSpectrum">セントロイドのスペクトル情報。無い場合はNULL もしくはEmpty</param>
        /// <param name="profileSpectrum">プロファイルのスペクトル情報。無い場合はNULL</param>
        /// <param name="segmentNum">セグメント番号</param>
        void AddSpectrum(EventHeader eventHeader, CentroidSpectrum centroidSpectrum, ScanData profileSpectrum, short segmentNum);

        /// <summary>
        /// 総TICスペクトルを書き込む
        /// </summary>
        /// <param name="spectrum">スペクトル</param>
        /// <param name="eventHeader">イベントヘッダー</param>
        /// <param name="segmentNum">セグメント番号</param>
        void AddSumTIC(CentroidSpectrum spectrum, EventHeader eventHeader, short segmentNum);

        /// <summary>
        /// 総TICスペクトルを循環リストに出来ている場合は残りを終端まで書き込みを行ってください。
        /// リストがない場合は何もしません
        /// </summary>
        void AddFinalSumTIC();

        /// <summary>
        /// 操作ログをストリームに書き込みます。
        /// </summary>
        /// <param name="operationLogItem">操作ログ情報。</param>
        void AddOperationLog(OperationLogItem operationLogItem);

        /// <summary>
        /// 出力を完了します．
        /// </summary>
        void Complete();
    }
}
