namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Only None has an explicit value, so every later member takes the previous value plus one:
    /// StartMz is 1, EndMz is 2, and so on down the list. Inserting, removing or reordering a
    /// member shifts the number of every member after it, so any integer form of these values that
    /// is saved or exchanged would then name a different parameter. Add new members at the end.
    /// None is 0, which is also default(ParameterID), so an unassigned field or a zero read back as
    /// this type means None. The TimeProg members identify the timed-program entries, kept separate
    /// from the single settings such as InterfaceVoltagePosi and DryingGasFlow.
    /// </summary>
    public enum ParameterID
    {
        /// <summary>
        /// No value.
        /// </summary>
        None = 0,

        /// <summary>
        /// 開始m/z
        /// </summary>
        StartMz,

        /// <summary>
        /// 終了m/z
        /// </summary>
        EndMz,

        /// <summary>
        /// 開始時間
        /// </summary>
        StartTime,

        /// <summary>
        /// 終了時間
        /// </summary>
        EndTime,

        /// <summary>
        /// イベント開始時間
        /// </summary>
        EventTime,

        /// <summary>
        /// 正のプローブ電圧
        /// </summary>
        InterfaceVoltagePosi,

        /// <summary>
        /// 負のプローブ電圧
        /// </summary>
        InterfaceVoltageNega,

        /// <summary>
        /// DL電圧
        /// </summary>
        Dl,

        /// <summary>
        /// Q-Array
        /// </summary>
        Qarray,

        /// <summary>
        /// MP電圧
        /// </summary>
        MPBias,

        /// <summary>
        /// m/z
        /// </summary>
        Mz,

        /// <summary>
        /// しきい値
        /// </summary>
        Threshold,

        /// <summary>
        /// ガス1流量
        /// </summary>
        NeblizerGasFlow,

        /// <summary>
        /// 乾燥ガス流量
        /// </summary>
        DryingGasFlow,

        /// <summary>
        /// ヒーティングガス流量
        /// </summary>
        HeatingGasFlow,

        /// <summary>
        /// DL温度
        /// </summary>
        DesolvationTemp,

        /// <summary>
        /// Block温度
        /// </summary>
        DlTemp,

        /// <summary>
        /// Detector hv 絶対値
        /// </summary>
        AbsoluteDetectorVoltage,

        /// <summary>
        /// Detector hv 相対値
        /// </summary>
        RelativeDetectorVoltage,

        /// <summary>
        /// MCタイムテーブル
        /// </summary>
        McTable,

        /// <summary>
        /// MICタイムテーブル
        /// </summary>
        MicTable,

        /// <summary>
        /// MTN(pos)
        /// </summary>
        TimeProgFcv2Position,

        /// <summary>
        /// MTN(neg)
        /// </summary>
        TimeProgFcv6Position,

        /// <summary>
        /// プローブ電圧(pos)
        /// </summary>
        TimeProgIfhvPosi,

        /// <summary>
        /// プローブ電圧(neg)
        /// </summary>
        TimeProgIfhvNega,

        /// <summary>
        /// ガス1流量
        /// </summary>
        TimeProgNebuGasFlowrate,

        /// <summary>
        /// 補足ガス流量
        /// </summary>
        TimeProgHexiongasFlowrate,

        /// <summary>
        /// 脱溶媒管温度
        /// </summary>
        TimeProgDesolvationTemperature,

        /// <summary>
        /// 乾燥ガス流量
        /// </summary>
        TimeProgDrygasFlowrate,

        /// <summary>
        /// Block温度
        /// </summary>
        TimeProgDlTemperature,

        /// <summary>
        /// Detector hv 絶対値
        /// </summary>
        TimeProgDetectorHvAbsolute,

        /// <summary>
        /// Detector hv 相対値
        /// </summary>
        TimeProgDetectorHvRelative,

        /// <summary>
        /// アナログ終了時間
        /// </summary>
        AnalogEndTime,

        /// <summary>
        /// アナログ最大強度
        /// </summary>
        AnalogMaxIntensity,

        /// <summary>
        /// FCパルス測定サイクルタイム
        /// </summary>
        SamplingrateCycle,

        /// <summary>
        /// ピーク幅に含まれる測定点数
        /// </summary>
        SamplingratePeakwidth,

        /// <summary>
        /// サンプリングレート
        /// </summary>
        SamplingratePoint,
    }
}
