/*
 * Holds the enumerations used by tuning data in the QTFL.Tuning namespace, with no methods or
 * shared state. Each member's OriginalName attribute keeps its protobuf schema name, which
 * Google.Protobuf reflection uses when it matches names, for example in JSON. Under proto3 rules
 * the zero member is what an unset field reads as. Other code should therefore treat each zero
 * member as the default or empty case, not only as an explicit choice.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  #region Enums
  /// <summary>
  /// Valve position (目的選択によりサンプル取得状態）
  /// </summary>
  public enum CDSSampleValvePosition {
    /// <summary>
    /// Invalid is zero, so a message that never set the valve position reads as invalid rather than
    /// as corrector 1 or home.
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_INVALID")] CdsSampleValvePosInvalid = 0,
    /// <summary>
    ///! Selected from corrector1
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_CORRECTOR1")] CdsSampleValvePosCorrector1 = 1,
    /// <summary>
    ///! Selected from corrector2
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_CORRECTOR2")] CdsSampleValvePosCorrector2 = 2,
    /// <summary>
    ///! Selected from corrector3
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_CORRECTOR3")] CdsSampleValvePosCorrector3 = 3,
    /// <summary>
    ///! Selected from corrector4
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_CORRECTOR4")] CdsSampleValvePosCorrector4 = 4,
    /// <summary>
    ///! Selected from calibrant
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_CALIBRANT")] CdsSampleValvePosCalibrant = 5,
    /// <summary>
    ///! Selected from Home position
    /// </summary>
    [pbr::OriginalName("CDS_SAMPLE_VALVE_POS_HOME")] CdsSampleValvePosHome = 6,
  }

  /// <summary>
  /// Cc index（電源定義テーブルのインデックス）
  ///また、ＧＦに渡すＨＶ制御主電源出力実値測定データのインデックス
  ///Ecaivalentを使用しているため、Channelが重複している。
  /// </summary>
  public enum CcTableIndex {
    /// <summary>
    /// CcRf is the only member, so every index of this type, including an unset one, is CcRf.
    /// </summary>
    [pbr::OriginalName("CC_RF")] CcRf = 0,
  }

  public enum DisplayMode {
    /// <summary>
    /// Peak Monitor.
    /// </summary>
    [pbr::OriginalName("DISPLAYMODE_PEAKMONITOR")] Peakmonitor = 0,
    /// <summary>
    /// Wide.
    /// </summary>
    [pbr::OriginalName("DISPLAYMODE_WIDE")] Wide = 1,
  }

  /// <summary>
  /// Cc index
  /// </summary>
  public enum IonAccumulateTableIndex {
    /// <summary>
    /// The values run 0, 1, 2 with no gaps, so each member can serve directly as a position in its
    /// table.
    /// </summary>
    [pbr::OriginalName("CC_EXIT_LENS_STORAGE")] CcExitLensStorage = 0,
    [pbr::OriginalName("CC_EXIT_LENS_RELEASE")] CcExitLensRelease = 1,
    [pbr::OriginalName("START_TIME_RELEASE")] StartTimeRelease = 2,
  }

  /// <summary>
  /// Ｃｃインデックス（電源定義テーブルのインデックス）
  ///また、ＧＦに渡すＨＶ制御主電源出力実値測定データのインデックス
  ///Ecaivalentを使用しているため、Channelが重複している。
  /// </summary>
  public enum IonIntroTableIndex {
    /// <summary>
    /// The twelve entries are numbered 0 through 11 without gaps, matching the order of the
    /// positions in the table.
    /// </summary>
    [pbr::OriginalName("DL_BIAS")] DlBias = 0,
    [pbr::OriginalName("QA_RF")] QaRf = 1,
    [pbr::OriginalName("QA_BIAS")] QaBias = 2,
    [pbr::OriginalName("SKIMMER_BIAS")] SkimmerBias = 3,
    [pbr::OriginalName("MP_RF")] MpRf = 4,
    [pbr::OriginalName("MP1_BIAS")] Mp1Bias = 5,
    [pbr::OriginalName("MP1_LENS_OUT")] Mp1LensOut = 6,
    [pbr::OriginalName("MP2_BIAS")] Mp2Bias = 7,
    [pbr::OriginalName("MP2_LENS_OUT")] Mp2LensOut = 8,
    [pbr::OriginalName("CCEL_LENS1")] CcelLens1 = 9,
    [pbr::OriginalName("CCEL_LENS2")] CcelLens2 = 10,
    [pbr::OriginalName("CCEL_LENS3")] CcelLens3 = 11,
  }

  public enum MzTableFlag {
    /// <summary>
    ///取得Ｍｚテーブルは内部初期テーブル
    /// </summary>
    [pbr::OriginalName("MZ_TABLE_FLAG_BASE")] Base = 0,
    /// <summary>
    /// Base is zero and therefore the default, so a table counts as Add only when the flag is
    /// explicitly set to 1.
    /// </summary>
    [pbr::OriginalName("MZ_TABLE_FLAG_ADD")] Add = 1,
  }

  public enum Q1MainTableIndex {
    [pbr::OriginalName("Q1_MAIN_BIAS")] Q1MainBias = 0,
    [pbr::OriginalName("Q1_POST_BIAS")] Q1PostBias = 1,
  }

  /// <summary>
  /// Q1 pre rod DC index
  /// </summary>
  public enum Q1PreRodBiasTableIndex {
    [pbr::OriginalName("Q1_PRE_BIAS")] Q1PreBias = 0,
  }

  public enum Q1RFMode {
    [pbr::OriginalName("Q1RF_MODE_A")] A = 0,
    [pbr::OriginalName("Q1RF_MODE_B")] B = 1,
  }

  /// <summary>
  /// Q1 Mass resolution.
  /// </summary>
  public enum Q1Resolution {
    /// <summary>
    /// The numbering differs from QTFL.Q1_RESOLUTION: here Unit is 0 and Low is 1, while there
    /// NoResolution is 0, Unit is 1 and Low is 3. Casting the number 1 from this enum to that one
    /// turns Low into UnitResolution, so converting between them must go by name.
    /// </summary>
    [pbr::OriginalName("Q1_RESOLUTION_UNIT")] Unit = 0,
    [pbr::OriginalName("Q1_RESOLUTION_LOW")] Low = 1,
    /// <summary>
    ///<pre>CUSTOM is a hidden option.</pre>
    /// </summary>
    [pbr::OriginalName("Q1_RESOLUTION_CUSTOM")] Custom = 2,
  }

  /// <summary>
  /// Notcompleted is zero, so a result whose state was never written reads as not completed.
  /// </summary>
  public enum ResultState {
    [pbr::OriginalName("RESULT_STATE_NOTCOMPLETED")] Notcompleted = 0,
    [pbr::OriginalName("RESULT_STATE_COMPLETED")] Completed = 1,
    [pbr::OriginalName("RESULT_STATE_MANUAL")] Manual = 2,
    [pbr::OriginalName("RESULT_STATE_IMAGINGMSSOLUTION")] Imagingmssolution = 3,
  }

  public enum ScanMode {
    /// <summary>
    ///<pre>SCAN MODE.</pre>
    /// </summary>
    [pbr::OriginalName("SCAN_MODE_Q1SCAN")] Q1Scan = 0,
    /// <summary>
    /// Q1Scan is zero and is the default scan mode, so TOF modes must be set explicitly.
    /// </summary>
    [pbr::OriginalName("SCAN_MODE_TOFMS")] Tofms = 1,
    [pbr::OriginalName("SCAN_MODE_TOFMSMS")] Tofmsms = 2,
  }

  public enum StorageVersionNo {
    [pbr::OriginalName("STORAGE_VERSION_1")] StorageVersion1 = 0,
  }

  /// <summary>
  /// ｔｏｆパルス数
  /// </summary>
  public enum TofPulseFrequency {
    /// <summary>
    /// The numbers are codes, not frequencies: 2 means 2 kHz and 0 means 8 kHz. Value 1 stays held
    /// by the 4 kHz member, so stored codes 0 and 2 keep their meaning.
    /// </summary>
    [pbr::OriginalName("TOF_PULSE_FREQUENCY_8KHZ")] _8Khz = 0,
    [pbr::OriginalName("TOF_PULSE_FREQUENCY_4KHZ_DEPRECATED")] _4KhzDeprecated = 1,
    [pbr::OriginalName("TOF_PULSE_FREQUENCY_2KHZ")] _2Khz = 2,
  }

  public enum TuningTemperatureMode {
    [pbr::OriginalName("TUNINGTEMPERATUREMODE_RECOMMENDED")] Recommended = 0,
    [pbr::OriginalName("TUNINGTEMPERATUREMODE_CURRENT")] Current = 1,
  }

  /// <summary>
  /// UseTable is zero, so the table is chosen unless UseConst is set.
  /// </summary>
  public enum WhichUsed {
    [pbr::OriginalName("USE_TABLE")] UseTable = 0,
    [pbr::OriginalName("USE_CONST")] UseConst = 1,
  }

  #endregion

}

#endregion Designer generated code
