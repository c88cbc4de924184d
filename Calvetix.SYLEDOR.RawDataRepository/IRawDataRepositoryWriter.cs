using System;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Write side of the raw data repository, paired with the reader interface that returns what is
    /// set here.
    /// </summary>
    public interface IRawDataRepositoryWriter
    {
        /// <summary>
        /// データ構造バージョンを設定
        /// </summary>
        /// <param name="version">バージョン</param>
        void SetVersion(UInt32 version);

        /// <summary>
        /// チェックサムとデータサイズを更新する。
        /// </summary>
        void SetCheckSumAndDataSize();
        
        /// <summary>
        /// 全てのログをクリアする。
        /// </summary>
        void ClearAllEventLog();

        /// <summary>
        /// Stream の Dirty bit をクリアにする。
        /// </summary>
        void ClearStreamDirty();

        /// <summary>
        /// 機器構成設定情報を設定します。
        /// </summary>
        /// <param name="config">機器構成設定情報</param>
        void SetConfig(InstrumentConfiguration config);

        /// <summary>
        /// 分析条件情報を設定します。
        /// </summary>
        /// <param name="method">分析条件情報</param>
        void SetAcquisitionMethod(AcquisitionMethod method);

        /// <summary>
        /// 収集条件情報を設定します。
        /// </summary>
        /// <param name="ifParam">収集条件情報</param>
        void SetAcquisitionInterfaceParameter(AcquisitionInterfaceParam ifParam);

        /// <summary>
        /// チューニング情報を設定する。
        /// </summary>
        /// <param name="tuningParameter">チューニング情報</param>
        void SetTuningCondition(TuningParameter tuningParameter);

        /// <summary>
        /// 測定前のログを追加する。
        /// </summary>
        /// <param name="log">ログ情報</param>
        void SetPreAcquisitionLog(StatusLog log);

        /// <summary>
        /// ベースレベルを設定します。
        /// </summary>
        /// <param name="intensity">ベースレベル</param>
        void SetBaseLevelIntensity(float intensity);

        /// <summary>
        /// データ収集情報を追加します。
        /// </summary>
        /// <param name="status">データ収集情報</param>
        void AddAcquisitionStatus(CoMSAcquisitionStatus status);

        /// <summary>
        /// エラーログを追加します。
        /// </summary>
        /// <param name="instrumentErrorInfo">エラーログ</param>
        void AddErrorLog(InstrumentErrorInfo instrumentErrorInfo);

        /// <summary>
        /// 質量スペクトルを追加します。
        /// </summary>
        /// <param name="eventHeader">イベントヘッダ</param>
        /// <param name="centroidSpectrum">Centroidデータ</param>
        /// <param name="profileSpectrum">プロファイルデータ（プロファイル係数）</param>
        /// <param name="segmentNum">segment番号</param>
        void AddSpectrum(EventHeader eventHeader, CentroidSpectrum centroidSpectrum, ScanData profileSpectrum, short segmentNum);

        /// <summary>
        /// TICを加算します。
        /// </summary>
        /// <param name="spectrum">質量スペクトル(Centroid)</param>
        /// <param name="eventHeader">イベントヘッダ</param>
        /// <param name="segmentNum">segment番号</param>
        void AddSumTIC(CentroidSpectrum spectrum, EventHeader eventHeader, short segmentNum);

        /// <summary>
        /// TICのFinalを設定する。
        /// </summary>
        void AddFinalSumTIC();

        /// <summary>
        /// 操作ログを追加します。
        /// </summary>
        /// <param name="operationLogItem">操作ログアイテム</param>
        void AddOperationLog(OperationLogItem operationLogItem);
        /// <summary>
        /// Marks the end of writing for this repository.
        /// </summary>
        void Complete();
    } 
}
