using System;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// 検出器(MS)パラメータ
    /// </summary>
    internal class SGcmsDetectorMS
    {
        /// <summary>	
        /// 検出器情報
        /// </summary>
        public SGcmsDeveiceCnf Type { get; internal set; }

        /// <summary>	
        /// データインターフェース情報
        /// </summary>
        public SGcmsDeveiceCnf Di { get; internal set; }

        /// <summary>	
        /// イオン源 1:使用する
        /// </summary>
        public ushort IonSource { get; internal set; }

        /// <summary>	
        /// 反応ガス 1:使用する
        /// </summary>
        public ushort ReagentGas { get; internal set; }

        /// <summary>	
        /// ターボ分子ポンプの使用状態 1:使用する
        /// </summary>
        public ushort TurboMolecularPump { get; internal set; }

        /// <summary>	
        /// ロータリーポンプ２の使用 状態 1:使用する
        /// </summary>
        public ushort RotaryPump2 { get; internal set; }

        /// <summary>	
        /// 真空計 1:使用する
        /// </summary>
        public ushort IG { get; internal set; }

        /// <summary>	
        /// 真空計(低真空側) 1:使用する
        /// </summary>
        public ushort PG { get; internal set; }

        /// <summary>	
        /// フィラメントの標準使用年数
        /// </summary>
        public uint StdFilamentTime { get; internal set; }

        /// <summary>	
        /// イオン源の標準使用年数
        /// </summary>
        public uint StdIonSourceTime { get; internal set; }

        /// <summary>	
        /// 検出器の標準使用年数
        /// </summary>
        public uint StdDetectorTime { get; internal set; }

        /// <summary>	
        /// 分子ポンプの標準使用年数
        /// </summary>
        public uint StdTmpTime { get; internal set; }

        /// <summary>	
        /// ロータリーポンプの標準使用年数
        /// </summary>
        public uint StdRp1Time { get; internal set; }

        /// <summary>	
        /// ロータリーポンプ２の標準使用年数
        /// </summary>
        public uint StdRp2Time { get; internal set; }

        /// <summary>	
        /// ロータリーポンプオイルの標準使用年数
        /// </summary>
        public uint StdRp1OilTime { get; internal set; }

        /// <summary>	
        /// ロータリーポンプオイル２の標準使用年数
        /// </summary>
        public uint StdRp2OilTime { get; internal set; }

        /// <summary>	
        /// バキュームゲージの標準使用年数
        /// </summary>
        public uint StdIGTime { get; internal set; }

        /// <summary>	
        /// バキュームゲージ低真空側の標準使用年数
        /// </summary>
        public uint StdPGTime { get; internal set; }

        /// <summary>
        /// ノイズレベル基準値
        /// </summary>
        public uint StdNoiseLevel { get; internal set; }

        /// <summary>
        /// バキュームリーク判定値
        /// </summary>
        public ushort StdVacuumLeak { get; internal set; }

        /// <summary>
        /// RF測定結果判定値
        /// </summary>
        public ushort StdRF { get; internal set; }

        /// <summary>
        /// イオン強度比判定値
        /// </summary>
        public ushort StdIntensityRatio { get; internal set; }

        /// <summary>
        /// マススケールのマスポジション
        /// </summary>
        public ushort StdMsCalib { get; internal set; }

        /// <summary>
        /// 分解能の分解能比の判定値
        /// </summary>
        public ushort StdResolution { get; internal set; }

        /// <summary>
        /// イオン強度の判定値
        /// </summary>
        public short StdIntensity { get; internal set; }

        /// <summary>
        /// イオン化室ヴォリューム使用状態
        /// </summary>
        public ushort StdIonVolume { get; internal set; }

        /// <summary>
        /// 標準試料パターンの飛びの有無
        /// </summary>
        public ushort StdMsPattern { get; internal set; }

        /// <summary>
        /// 標準試料パターンの飛びの最大幅
        /// </summary>
        public ushort StdMsNumGap { get; internal set; }

        /// <summary>
        /// ジェットセパレータ使用有無
        /// </summary>
        public ushort JetSeparator { get; internal set; }

        /// <summary>
        /// 情報表示エリア１行目
        /// </summary>
        public string CustomizeName { get; internal set; }

        /// <summary>	
        /// 検出器の機種	
        /// </summary>
        public short Model { get; internal set; }

        /// <summary>	
        /// 製品発送日	
        /// </summary>
        public DateTime MakeDate { get; internal set; }

        /// <summary>	
        /// ヒータ出力ポート	
        /// </summary>
        public short HeaterPort { get; internal set; }

        /// <summary>	
        /// ヒータの最大出力	
        /// </summary>
        public float HeaterMaxTemp { get; internal set; }

        /// <summary>	
        /// ヒータの種類	
        /// </summary>
        public short HeaterUnitType { get; internal set; }

        /// <summary>	
        /// イオン源の標準出荷温度	
        /// </summary>
        public float IonSourceTemp { get; internal set; }

        /// <summary>	
        /// 反応ガス2	
        /// </summary>
        public ushort ReagentGas2 { get; internal set; }

        /// <summary>	
        /// ターボ分子ポンプ2	
        /// </summary>
        public ushort TurboMolecularPump2 { get; internal set; }

        /// <summary>	
        /// ユニット	
        /// </summary>
        public short Port { get; internal set; }

        /// <summary>	
        /// オプションユニットポート1 (以下省略)	
        /// </summary>
        public short UseLine { get; internal set; }

        /// <summary>	
        /// オプションユニット	
        /// </summary>
        public ushort OtherUnit { get; internal set; }

        /// <summary>	
        /// イオン源	
        /// </summary>
        public ushort IonSourceUnit { get; internal set; }

        /// <summary>	
        /// ターボ分子ポンプオイルの標準使用年数1	
        /// </summary>
        public uint StdTmp1OilTime { get; internal set; }

        /// <summary>	
        /// ターボ分子ポンプオイルの標準使用年数2	
        /// </summary>
        public uint StdTmp2OilTime { get; internal set; }

        /// <summary>	
        /// 真空計類	
        /// </summary>
        public ushort VacuumUnit { get; internal set; }

        /// <summary>
        /// Ｃｉｄガス使用／不使用	
        /// </summary>
        public ushort UseCidGas { get; internal set; }

        /// <summary>	
        /// オプションユニットポート2（以下省略）	
        /// </summary>
        public short UseLine2 { get; internal set; }

        /// <summary>	
        /// クイックチェック機能使用フラグ	
        /// </summary>
        public ushort UseQci { get; internal set; }

        /// <summary>	
        /// リアルタイムキャリブレーション時のＣｉｄガス圧力	
        /// </summary>
        public uint CidGasPress { get; internal set; }

        /// <summary>
        /// 検出器型式識別子	
        /// </summary>
        public ushort DetectorModel { get; internal set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SGcmsDetectorMS()
        {
            // Type and Di are created here so that a detector read from a file always has both
            // device records, even when the file supplies no device data for them. A reader can
            // then assign DeviceID, UseFlag, RomVersion, SerialNo and UserID straight onto each
            // record without first checking for null. Each record starts with zero for its ushort
            // fields and null for its strings, so zero in DeviceID or UseFlag cannot tell an
            // absent device from one that was read as zero. Only Type and Di get this treatment;
            // the string fields of this class, such as CustomizeName, stay null until something
            // sets them, and MakeDate stays at DateTime.MinValue, so code that formats or compares
            // them must allow for that. Keep both assignments if this constructor changes, since
            // code that walks the detector settings may reach Type or Di for any detector and
            // would otherwise meet a null reference.
            this.Type = new SGcmsDeveiceCnf();
            // Di gets its own instance rather than sharing the one given to Type, so that filling
            // in the data interface never overwrites the detector's identification.
            this.Di = new SGcmsDeveiceCnf();
        }
    }
}
