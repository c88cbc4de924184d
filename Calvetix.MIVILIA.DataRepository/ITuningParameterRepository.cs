namespace Calvetix.MIVILIA.DataRepository
{
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// チューニングパラメータを保持するためのRSDクラスのインターフェース
    /// </summary>
    public interface ITuningParameterRepository
    {
        /// <summary>
        /// インターフェイスを実装したクラスからGMNTSWTuningParameters構造体の
        /// フィールド値を取得します。
        /// </summary>
        GMNTSWTuningParameters GetTuningParameters();

        /// <summary>
        /// GMNTSWTuningParameters構造体のフィールド値を
        /// インターフェイスを実装したクラスへ書き込みます。
        /// </summary>
        void SetTuningParameters(GMNTSWTuningParameters pTuningParameters);

        /// <summary>
        /// フィールド値保存用ストリーム(both GMNTSWTuningParam and MIVILIAMeasparam)
        /// の流し込み先となるストリーム格納し、すべての読み込みます。
        /// </summary>
        /// <param name="streamName">ストリーム名</param>
        /// <param name="stream">流し込み元のストリーム</param>
        void ReadTuningParameters(string streamName, IStream stream);

        /// <summary>
        /// インターフェイスを実装したクラスのフィールド値を
        /// ストリームへすべて保存します。
        /// </summary>
        /// <param name="streamName">ストリーム名</param>
        /// <param name="stream">書き込みを行うストリーム</param>
        void WriteTuningParameters(string streamName, IStream stream);

        /// <summary>
        /// 引数 initパラメータ に従って GMNTSWTuningParam と MIVILIAMeasParam を初期化する
        /// </summary>
        /// <param name="initParams">初期化パラメータ</param>
        void InitializeTuningObj(TuningObjInitializeParams initParams);

        /// <summary>
        /// 引数 initパラメータ に従った GMNTSWTuningParam を取得する
        /// </summary>
        /// <param name="initParams">初期化パラメータ</param>
        /// <returns>初期化済みGMNTSWTuningParam</returns>
        GMNTSWTuningParameters GetDefaultTuningParameters(TuningObjInitializeParams initParams);

        /// <summary>
        /// チューニングパラメータ情報を取得する
        /// </summary>
        /// <returns>チューニングパラメータ情報</returns>
        MIVILIATuningInfo GetTuningInfo();

        /// <summary>
        /// チューニングパラメータ情報を設定する
        /// </summary>
        /// <param name="tuningInfo">設定値</param>
        void SetTuningInfo(MIVILIATuningInfo tuningInfo);

        /// <summary>
        /// チューニング条件を取得する
        /// </summary>
        /// <param name="ionizationMode">イオン化モード</param>
        /// <returns>チューニング条件</returns>
        MIVILIAAutoTuningCondition GetAutoTuningCondition(IonizationMode ionizationMode);

        /// <summary>
        /// チューニング条件を設定する
        /// </summary>
        /// <param name="ionizationMode">取得する対象のイオン化モード</param>
        /// <param name="autoTuningCondition">設定値</param>
        void SetAutoTuningCondition(IonizationMode ionizationMode, MIVILIAAutoTuningCondition autoTuningCondition);

        /// <summary>
        /// チューニング結果を取得する
        /// </summary>
        /// <param name="ionizationMode">取得する対象のイオン化モード</param>
        /// <param name="cidGas">取得する対象のCidGas種別</param>
        /// <returns>オートチューン結果</returns>
        MIVILIATuningResult GetTuningResult(IonizationMode ionizationMode, CidGas cidGas);

        /// <summary>
        /// チューニング結果を設定する
        /// </summary>
        /// <param name="ionizationMode">取得する対象のイオン化モード</param>
        /// <param name="autoTuningCondition">設定値</param>
        void SetTuningResult(IonizationMode ionizationMode, CidGas cidGas, MIVILIATuningResult autoTuningCondition);

        /// <summary>
        /// チューニング測定パラメーターを取得する
        /// </summary>
        /// <param name="ionizationMode">取得する対象のイオン化モード</param>
        /// <param name="acqMode">取得する対象の測定モード</param>
        MIVILIATuningMeasurement GetTuningMeasurement(IonizationMode ionizationMode, CidGas cidGas, AcqMode acqMode);

        /// <summary>
        /// チューニング条件を設定する
        /// </summary>
        /// <param name="ionizationMode">取得する対象のイオン化モード</param>
        /// <param name="acqMod">取得する対象の測定モード</param>
        /// <param name="tuningMeasurement">設定値</param>
        void SetTuningMeasurement(IonizationMode ionizationMode, CidGas cidGas, AcqMode acqMod, MIVILIATuningMeasurement tuningMeasurement);

        /// <summary>
        /// OBJが存在するかを返す
        /// </summary>
        /// <returns>TRUE:存在した  FALSE:存在しなかった</returns>
        bool HasTuningObj();
    }
}
