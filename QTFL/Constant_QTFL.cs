#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  #region Enums
  /// <summary>
  /// 検出器電源制御モード
  /// </summary>
  public enum DETECTOR_VOLTAGE_MODE {
    /// <summary>
    ///相対制御
    /// </summary>
    [pbr::OriginalName("DETECTOR_VOLTAGE_RELATIVE")] DetectorVoltageRelative = 0,
    /// <summary>
    ///絶対制御
    /// </summary>
    [pbr::OriginalName("DETECTOR_VOLTAGE_ABSOLUTE")] DetectorVoltageAbsolute = 1,
  }

  /// <summary>
  /// Dissociation method
  /// </summary>
  public enum DISSOCIATIONMETHOD {
    /// <summary>
    /// The numeric values are what gets serialized, so an existing member must keep its number;
    /// renaming is safe only while the OriginalName stays the same.
    /// </summary>
    [pbr::OriginalName("DISSOCIATIONMETHOD_USE_NONE")] UseNone = 0,
    [pbr::OriginalName("DISSOCIATIONMETHOD_USE_OAD")] UseOad = 1,
  }

  /// <summary>
  /// ＨＶＰＳ＿ＴＹＰＥ
  /// </summary>
  public enum HVPS_TYPE {
    /// <summary>
    ///ＨＶＰＳ－１
    /// </summary>
    [pbr::OriginalName("HVPS_TYPE_ONE")] One = 0,
    /// <summary>
    ///ＨＶＰＳ－２
    /// </summary>
    [pbr::OriginalName("HVPS_TYPE_TWO")] Two = 1,
  }

  /// <summary>
  /// ＭＣＰ＿ＴＹＰＥ
  /// </summary>
  public enum MCP_TYPE {
    /// <summary>
    ///Mega Xで使用しません。
    /// </summary>
    [pbr::OriginalName("MCP_TYPE_9030")] _9030 = 0,
    /// <summary>
    /// The order of the declarations does not matter; the assigned numbers do. _9030A takes 2 even
    /// though it names a variant of _9030.
    /// </summary>
    [pbr::OriginalName("MCP_TYPE_9050")] _9050 = 1,
    [pbr::OriginalName("MCP_TYPE_9030A")] _9030A = 2,
  }

  /// <summary>
  /// Mono-isotopic.
  /// </summary>
  public enum MonoIsotopic {
    [pbr::OriginalName("MONOISOTOPIC_OFF")] Off = 0,
    [pbr::OriginalName("MONOISOTOPIC_ON")] On = 1,
    /// <summary>
    /// The numbering skips from 1 to 99, so code that treats these values as a contiguous range or
    /// as array indexes would miss Mixed.
    /// </summary>
    [pbr::OriginalName("MONOISOTOPIC_MIXED")] Mixed = 99,
  }

  /// <summary>
  /// ノイズ除外モード
  /// </summary>
  public enum NOISE_EXCLUSION_MODE {
    /// <summary>
    /// High is 0 and so is also the value a message gets when the field is left unset.
    /// </summary>
    [pbr::OriginalName("HIGH")] High = 0,
    [pbr::OriginalName("LOW")] Low = 1,
    [pbr::OriginalName("MANUAL")] Manual = 2,
  }

  /// <summary>
  /// ＰＣＢ＿ＴＹＰＥ
  /// </summary>
  public enum PCB_TYPE {
    /// <summary>
    ///42ＧＰバージョン
    /// </summary>
    [pbr::OriginalName("PCB_TYPE_FOURTYTWO")] Fourtytwo = 0,
    /// <summary>
    ///43ＧＰバージョン
    /// </summary>
    [pbr::OriginalName("PCB_TYPE_FOURTYTHREE")] Fourtythree = 1,
  }

  /// <summary>
  /// Q1 resolution (base name is Q1_RESOLUTION).
  /// </summary>
  public enum Q1_RESOLUTION {
    /// <summary>
    /// NoResolution is 0, which makes it the default, while the Q1Resolution enum in QTFL.Tuning
    /// uses 0 for Unit. The two enums need an explicit mapping between them.
    /// </summary>
    [pbr::OriginalName("NO_RESOLUTION")] NoResolution = 0,
    [pbr::OriginalName("UNIT_RESOLUTION")] UnitResolution = 1,
    [pbr::OriginalName("CUSTOM_RESOLUTION")] CustomResolution = 2,
    [pbr::OriginalName("LOW_RESOLUTION")] LowResolution = 3,
    [pbr::OriginalName("MANUAL_RESOLUTION")] ManualResolution = 4,
  }

  /// <summary>
  /// ＬＩＳＴ順／ピーク強度降順切替え
  /// </summary>
  public enum SEARCH_ORDER {
    /// <summary>
    ///ＬＩＳＴ順
    /// </summary>
    [pbr::OriginalName("LIST")] List = 0,
    /// <summary>
    ///ピーク強度降順
    /// </summary>
    [pbr::OriginalName("INTENSITY")] Intensity = 1,
  }

  public enum SelectMethod {
    /// <summary>
    /// Mixed is 0 here, so an unset method reads back as Mixed.
    /// </summary>
    [pbr::OriginalName("SELECTMETHOD_MIXED")] Mixed = 0,
    [pbr::OriginalName("SELECTMETHOD_PREFEREDION")] Preferedion = 1,
    [pbr::OriginalName("SELECTMETHOD_SPECTRAPATTERN")] Spectrapattern = 2,
    [pbr::OriginalName("SELECTMETHOD_INTENSITYWEIGHT")] Intensityweight = 3,
  }

  #endregion

}

#endregion Designer generated code
