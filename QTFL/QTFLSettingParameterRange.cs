/*
 * Holds allowed integer ranges for many settings as a protobuf message, plus one int default for
 * each of the first ten ranges, together with the two nested range message types. Data comes in
 * through Parser or MergeFrom(CodedInputStream), which switch on decoded wire tags and fill
 * fields. Data goes out through CalculateSize and WriteTo, which emit only non-null ranges and
 * non-zero defaults, in ascending field-number order. Each message owns its nested ranges: the
 * copy constructor clones them and MergeFrom merges into them instead of sharing references.
 * Equals and GetHashCode walk the same fields and treat a null range or a zero default as absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {
#region Messages
/// <summary>
/// Each field here is one of two kinds: a nested range message held by reference, which is null
/// when absent, or an int default, where zero means absent on the wire. Only non-null ranges and
/// non-zero defaults are serialized.
/// </summary>
public sealed class QTFLSettingParameterRange : pb::IMessage<QTFLSettingParameterRange> {
  /// <summary>
  /// One parser shared by all threads and calls. Its factory creates an empty instance for each
  /// parse, and parsing then fills that instance through MergeFrom(CodedInputStream). A message
  /// parsed from empty input therefore has every range null and every default zero.
  /// </summary>
  private static readonly pb::MessageParser<QTFLSettingParameterRange> _parser = new pb::MessageParser<QTFLSettingParameterRange>(() => new QTFLSettingParameterRange());
  /// <summary>
  /// The DebuggerNonUserCode attribute on this member and on the members below makes debuggers
  /// treat them as non-user code and step over them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<QTFLSettingParameterRange> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position, as entry 10 of the MessageTypes list of the
    // QTFLMaintenanceToolDataReflection file descriptor. Because the index is positional, moving
    // entries in that list would return some other message's descriptor.
    get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // This explicit IMessage implementation returns the same static descriptor, so code that
    // reflects over IMessage instances sees the same metadata as code using the static property.
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every range reference null and every default zero. Parser starts from this state, and
  /// the MergeFrom overloads treat it as "nothing set".
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLSettingParameterRange() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLSettingParameterRange(QTFLSettingParameterRange other) : this() {
    // The null test reads the backing field and the clone goes through the property; both refer to
    // the same object. Clone on a range copies only its two scalar bounds.
    InterfaceTemperatureC = other.interfaceTemperatureC_ != null ? other.InterfaceTemperatureC.Clone() : null;
    interfaceTemperatureCDefault_ = other.interfaceTemperatureCDefault_;
    DLTemperatureC = other.dLTemperatureC_ != null ? other.DLTemperatureC.Clone() : null;
    dLTemperatureCDefault_ = other.dLTemperatureCDefault_;
    HeatBlockTemperatureC = other.heatBlockTemperatureC_ != null ? other.HeatBlockTemperatureC.Clone() : null;
    heatBlockTemperatureCDefault_ = other.heatBlockTemperatureCDefault_;
    Q1RFCTemperatureC = other.q1RFCTemperatureC_ != null ? other.Q1RFCTemperatureC.Clone() : null;
    q1RFCTemperatureCDefault_ = other.q1RFCTemperatureCDefault_;
    FlightTubeCenterTemperatureC = other.flightTubeCenterTemperatureC_ != null ? other.FlightTubeCenterTemperatureC.Clone() : null;
    flightTubeCenterTemperatureCDefault_ = other.flightTubeCenterTemperatureCDefault_;
    NebulizingGasFlowMLPerMin = other.nebulizingGasFlowMLPerMin_ != null ? other.NebulizingGasFlowMLPerMin.Clone() : null;
    nebulizingGasFlowMLPerMinDefault_ = other.nebulizingGasFlowMLPerMinDefault_;
    SubNebulizingGasFlowMLPerMin = other.subNebulizingGasFlowMLPerMin_ != null ? other.SubNebulizingGasFlowMLPerMin.Clone() : null;
    subNebulizingGasFlowMLPerMinDefault_ = other.subNebulizingGasFlowMLPerMinDefault_;
    HeatingGasFlowMLPerMin = other.heatingGasFlowMLPerMin_ != null ? other.HeatingGasFlowMLPerMin.Clone() : null;
    heatingGasFlowMLPerMinDefault_ = other.heatingGasFlowMLPerMinDefault_;
    DryingGasFlowMLPerMin = other.dryingGasFlowMLPerMin_ != null ? other.DryingGasFlowMLPerMin.Clone() : null;
    dryingGasFlowMLPerMinDefault_ = other.dryingGasFlowMLPerMinDefault_;
    CIDGasFlowPa = other.cIDGasFlowPa_ != null ? other.CIDGasFlowPa.Clone() : null;
    cIDGasFlowPaDefault_ = other.cIDGasFlowPaDefault_;
    // From field 300 onward no default is paired with the range, so the remaining fields are
    // copied as cloned ranges only.
    QarrayRFMV = other.qarrayRFMV_ != null ? other.QarrayRFMV.Clone() : null;
    Q1RFDigit = other.q1RFDigit_ != null ? other.Q1RFDigit.Clone() : null;
    MultipoleRFMV = other.multipoleRFMV_ != null ? other.MultipoleRFMV.Clone() : null;
    CollisionCellRFMV = other.collisionCellRFMV_ != null ? other.CollisionCellRFMV.Clone() : null;
    PullerLVMVPositive = other.pullerLVMVPositive_ != null ? other.PullerLVMVPositive.Clone() : null;
    PullerLVMVNegative = other.pullerLVMVNegative_ != null ? other.PullerLVMVNegative.Clone() : null;
    PusherLVMVPositive = other.pusherLVMVPositive_ != null ? other.PusherLVMVPositive.Clone() : null;
    PusherLVMVNegative = other.pusherLVMVNegative_ != null ? other.PusherLVMVNegative.Clone() : null;
    // The last five fields use UIntRange, whose MinValue and MaxValue are unsigned. All earlier
    // range fields use the signed IntRange.
    TargetVacuumDetectorHVONUPa = other.targetVacuumDetectorHVONUPa_ != null ? other.TargetVacuumDetectorHVONUPa.Clone() : null;
    TargetVacuumFTHVONUPa = other.targetVacuumFTHVONUPa_ != null ? other.TargetVacuumFTHVONUPa.Clone() : null;
    PeakTopThreshold = other.peakTopThreshold_ != null ? other.PeakTopThreshold.Clone() : null;
    PeakDetectionThreshold = other.peakDetectionThreshold_ != null ? other.PeakDetectionThreshold.Clone() : null;
    NoiseThreshold = other.noiseThreshold_ != null ? other.NoiseThreshold.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLSettingParameterRange Clone() {
    // Delegates to the copy constructor, so the returned message shares no range objects with this
    // one.
    return new QTFLSettingParameterRange(this);
  }

  /// <summary>Field number for the "interfaceTemperatureC" field.</summary>
  public const int InterfaceTemperatureCFieldNumber = 10;
  /// <summary>
  /// This is the backing field for field 10. Null means the range is absent, and WriteTo,
  /// CalculateSize, Equals, GetHashCode and both MergeFrom overloads test this field, not the
  /// property, for null.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange interfaceTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange InterfaceTemperatureC {
    get { return interfaceTemperatureC_; }
    // The setter stores the reference exactly as given, without copying. The caller and this
    // message then share one IntRange, and edits through either are visible to both. Assigning
    // null makes the field absent, so WriteTo skips it.
    set {
      interfaceTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "interfaceTemperatureCDefault" field.</summary>
  public const int InterfaceTemperatureCDefaultFieldNumber = 20;
  /// <summary>
  /// This int default is paired with InterfaceTemperatureC but kept as a separate field; no code
  /// here compares it with that range's bounds. A value of zero is never written, so after a round
  /// trip zero and "never set" cannot be told apart.
  /// </summary>
  private int interfaceTemperatureCDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int InterfaceTemperatureCDefault {
    get { return interfaceTemperatureCDefault_; }
    set {
      interfaceTemperatureCDefault_ = value;
    }
  }

  /// <summary>Field number for the "DLTemperatureC" field.</summary>
  public const int DLTemperatureCFieldNumber = 30;
  /// <summary>
  /// Field 30 is the second range. Field numbers advance in steps of 10, and each default takes the
  /// number between two ranges, here 40.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange dLTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange DLTemperatureC {
    get { return dLTemperatureC_; }
    set {
      dLTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "DLTemperatureCDefault" field.</summary>
  public const int DLTemperatureCDefaultFieldNumber = 40;
  /// <summary>
  /// Field 40. Its wire tag 40 &lt;&lt; 3 = 320 is the case label MergeFrom(CodedInputStream)
  /// matches, while WriteTo emits the same tag as the varint bytes 192, 2.
  /// </summary>
  private int dLTemperatureCDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DLTemperatureCDefault {
    get { return dLTemperatureCDefault_; }
    set {
      dLTemperatureCDefault_ = value;
    }
  }

  /// <summary>Field number for the "heatBlockTemperatureC" field.</summary>
  public const int HeatBlockTemperatureCFieldNumber = 50;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange heatBlockTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange HeatBlockTemperatureC {
    get { return heatBlockTemperatureC_; }
    set {
      heatBlockTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "heatBlockTemperatureCDefault" field.</summary>
  public const int HeatBlockTemperatureCDefaultFieldNumber = 60;
  private int heatBlockTemperatureCDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeatBlockTemperatureCDefault {
    get { return heatBlockTemperatureCDefault_; }
    set {
      heatBlockTemperatureCDefault_ = value;
    }
  }

  /// <summary>Field number for the "Q1RFCTemperatureC" field.</summary>
  public const int Q1RFCTemperatureCFieldNumber = 70;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange q1RFCTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange Q1RFCTemperatureC {
    get { return q1RFCTemperatureC_; }
    set {
      q1RFCTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "Q1RFCTemperatureCDefault" field.</summary>
  public const int Q1RFCTemperatureCDefaultFieldNumber = 80;
  private int q1RFCTemperatureCDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Q1RFCTemperatureCDefault {
    get { return q1RFCTemperatureCDefault_; }
    set {
      q1RFCTemperatureCDefault_ = value;
    }
  }

  /// <summary>Field number for the "FlightTubeCenterTemperatureC" field.</summary>
  public const int FlightTubeCenterTemperatureCFieldNumber = 90;
  /// <summary>
  /// Field 90 is the last temperature range. Its default at field 100 is followed by a gap before
  /// field 200, and that gap shows up as the jump in tag values between neighbouring cases when
  /// parsing.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange flightTubeCenterTemperatureC_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange FlightTubeCenterTemperatureC {
    get { return flightTubeCenterTemperatureC_; }
    set {
      flightTubeCenterTemperatureC_ = value;
    }
  }

  /// <summary>Field number for the "FlightTubeCenterTemperatureCDefault" field.</summary>
  public const int FlightTubeCenterTemperatureCDefaultFieldNumber = 100;
  private int flightTubeCenterTemperatureCDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FlightTubeCenterTemperatureCDefault {
    get { return flightTubeCenterTemperatureCDefault_; }
    set {
      flightTubeCenterTemperatureCDefault_ = value;
    }
  }

  /// <summary>Field number for the "NebulizingGasFlowMLPerMin" field.</summary>
  public const int NebulizingGasFlowMLPerMinFieldNumber = 200;
  /// <summary>
  /// Field 200 starts the block of flow ranges. Its length-delimited tag is (200 &lt;&lt; 3) | 2 =
  /// 1602, two varint bytes on the wire.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange nebulizingGasFlowMLPerMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange NebulizingGasFlowMLPerMin {
    get { return nebulizingGasFlowMLPerMin_; }
    set {
      nebulizingGasFlowMLPerMin_ = value;
    }
  }

  /// <summary>Field number for the "NebulizingGasFlowMLPerMinDefault" field.</summary>
  public const int NebulizingGasFlowMLPerMinDefaultFieldNumber = 210;
  private int nebulizingGasFlowMLPerMinDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int NebulizingGasFlowMLPerMinDefault {
    get { return nebulizingGasFlowMLPerMinDefault_; }
    set {
      nebulizingGasFlowMLPerMinDefault_ = value;
    }
  }

  /// <summary>Field number for the "SubNebulizingGasFlowMLPerMin" field.</summary>
  public const int SubNebulizingGasFlowMLPerMinFieldNumber = 220;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange subNebulizingGasFlowMLPerMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange SubNebulizingGasFlowMLPerMin {
    get { return subNebulizingGasFlowMLPerMin_; }
    set {
      subNebulizingGasFlowMLPerMin_ = value;
    }
  }

  /// <summary>Field number for the "SubNebulizingGasFlowMLPerMinDefault" field.</summary>
  public const int SubNebulizingGasFlowMLPerMinDefaultFieldNumber = 230;
  private int subNebulizingGasFlowMLPerMinDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SubNebulizingGasFlowMLPerMinDefault {
    get { return subNebulizingGasFlowMLPerMinDefault_; }
    set {
      subNebulizingGasFlowMLPerMinDefault_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasFlowMLPerMin" field.</summary>
  public const int HeatingGasFlowMLPerMinFieldNumber = 240;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange heatingGasFlowMLPerMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange HeatingGasFlowMLPerMin {
    get { return heatingGasFlowMLPerMin_; }
    set {
      heatingGasFlowMLPerMin_ = value;
    }
  }

  /// <summary>Field number for the "HeatingGasFlowMLPerMinDefault" field.</summary>
  public const int HeatingGasFlowMLPerMinDefaultFieldNumber = 250;
  private int heatingGasFlowMLPerMinDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HeatingGasFlowMLPerMinDefault {
    get { return heatingGasFlowMLPerMinDefault_; }
    set {
      heatingGasFlowMLPerMinDefault_ = value;
    }
  }

  /// <summary>Field number for the "DryingGasFlowMLPerMin" field.</summary>
  public const int DryingGasFlowMLPerMinFieldNumber = 260;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange dryingGasFlowMLPerMin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange DryingGasFlowMLPerMin {
    get { return dryingGasFlowMLPerMin_; }
    set {
      dryingGasFlowMLPerMin_ = value;
    }
  }

  /// <summary>Field number for the "DryingGasFlowMLPerMinDefault" field.</summary>
  public const int DryingGasFlowMLPerMinDefaultFieldNumber = 270;
  private int dryingGasFlowMLPerMinDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DryingGasFlowMLPerMinDefault {
    get { return dryingGasFlowMLPerMinDefault_; }
    set {
      dryingGasFlowMLPerMinDefault_ = value;
    }
  }

  /// <summary>Field number for the "CIDGasFlowPa" field.</summary>
  public const int CIDGasFlowPaFieldNumber = 280;
  /// <summary>
  /// Field 280 is the last range that has a paired default; that default is field 290.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange cIDGasFlowPa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange CIDGasFlowPa {
    get { return cIDGasFlowPa_; }
    set {
      cIDGasFlowPa_ = value;
    }
  }

  /// <summary>Field number for the "CIDGasFlowPaDefault" field.</summary>
  public const int CIDGasFlowPaDefaultFieldNumber = 290;
  private int cIDGasFlowPaDefault_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CIDGasFlowPaDefault {
    get { return cIDGasFlowPaDefault_; }
    set {
      cIDGasFlowPaDefault_ = value;
    }
  }

  /// <summary>Field number for the "QarrayRFMV" field.</summary>
  public const int QarrayRFMVFieldNumber = 300;
  /// <summary>
  /// Field 300 starts the run of ranges with no defaults, running through field 370.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange qarrayRFMV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange QarrayRFMV {
    get { return qarrayRFMV_; }
    set {
      qarrayRFMV_ = value;
    }
  }

  /// <summary>Field number for the "Q1RFDigit" field.</summary>
  public const int Q1RFDigitFieldNumber = 310;
  /// <summary>
  /// Despite its name, this is an IntRange like its neighbours and is handled by the same code
  /// paths.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange q1RFDigit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange Q1RFDigit {
    get { return q1RFDigit_; }
    set {
      q1RFDigit_ = value;
    }
  }

  /// <summary>Field number for the "MultipoleRFMV" field.</summary>
  public const int MultipoleRFMVFieldNumber = 320;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange multipoleRFMV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange MultipoleRFMV {
    get { return multipoleRFMV_; }
    set {
      multipoleRFMV_ = value;
    }
  }

  /// <summary>Field number for the "CollisionCellRFMV" field.</summary>
  public const int CollisionCellRFMVFieldNumber = 330;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange collisionCellRFMV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange CollisionCellRFMV {
    get { return collisionCellRFMV_; }
    set {
      collisionCellRFMV_ = value;
    }
  }

  /// <summary>Field number for the "PullerLVMVPositive" field.</summary>
  public const int PullerLVMVPositiveFieldNumber = 340;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange pullerLVMVPositive_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange PullerLVMVPositive {
    get { return pullerLVMVPositive_; }
    set {
      pullerLVMVPositive_ = value;
    }
  }

  /// <summary>Field number for the "PullerLVMVNegative" field.</summary>
  public const int PullerLVMVNegativeFieldNumber = 350;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange pullerLVMVNegative_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange PullerLVMVNegative {
    get { return pullerLVMVNegative_; }
    set {
      pullerLVMVNegative_ = value;
    }
  }

  /// <summary>Field number for the "PusherLVMVPositive" field.</summary>
  public const int PusherLVMVPositiveFieldNumber = 360;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange pusherLVMVPositive_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange PusherLVMVPositive {
    get { return pusherLVMVPositive_; }
    set {
      pusherLVMVPositive_ = value;
    }
  }

  /// <summary>Field number for the "PusherLVMVNegative" field.</summary>
  public const int PusherLVMVNegativeFieldNumber = 370;
  private global::QTFL.QTFLSettingParameterRange.Types.IntRange pusherLVMVNegative_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.IntRange PusherLVMVNegative {
    get { return pusherLVMVNegative_; }
    set {
      pusherLVMVNegative_ = value;
    }
  }

  /// <summary>Field number for the "TargetVacuumDetectorHVONUPa" field.</summary>
  public const int TargetVacuumDetectorHVONUPaFieldNumber = 400;
  /// <summary>
  /// Field 400 is the first UIntRange field. The tag (400 &lt;&lt; 3) | 2 = 3202 is written as
  /// bytes 130, 25.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.UIntRange targetVacuumDetectorHVONUPa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.UIntRange TargetVacuumDetectorHVONUPa {
    get { return targetVacuumDetectorHVONUPa_; }
    set {
      targetVacuumDetectorHVONUPa_ = value;
    }
  }

  /// <summary>Field number for the "TargetVacuumFTHVONUPa" field.</summary>
  public const int TargetVacuumFTHVONUPaFieldNumber = 410;
  private global::QTFL.QTFLSettingParameterRange.Types.UIntRange targetVacuumFTHVONUPa_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.UIntRange TargetVacuumFTHVONUPa {
    get { return targetVacuumFTHVONUPa_; }
    set {
      targetVacuumFTHVONUPa_ = value;
    }
  }

  /// <summary>Field number for the "PeakTopThreshold" field.</summary>
  public const int PeakTopThresholdFieldNumber = 500;
  /// <summary>
  /// Field 500 starts the last group. Its tag (500 &lt;&lt; 3) | 2 = 4002 is matched in
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.UIntRange peakTopThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.UIntRange PeakTopThreshold {
    get { return peakTopThreshold_; }
    set {
      peakTopThreshold_ = value;
    }
  }

  /// <summary>Field number for the "PeakDetectionThreshold" field.</summary>
  public const int PeakDetectionThresholdFieldNumber = 510;
  private global::QTFL.QTFLSettingParameterRange.Types.UIntRange peakDetectionThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.UIntRange PeakDetectionThreshold {
    get { return peakDetectionThreshold_; }
    set {
      peakDetectionThreshold_ = value;
    }
  }

  /// <summary>Field number for the "NoiseThreshold" field.</summary>
  public const int NoiseThresholdFieldNumber = 520;
  /// <summary>
  /// Field 520 has the highest number in the message. Its tag, 4162, is the largest the parser
  /// matches, and it is still below 16384, so every tag here fits in at most two varint bytes.
  /// </summary>
  private global::QTFL.QTFLSettingParameterRange.Types.UIntRange noiseThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.QTFLSettingParameterRange.Types.UIntRange NoiseThreshold {
    get { return noiseThreshold_; }
    set {
      noiseThreshold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast yields null for any object that is not a QTFLSettingParameterRange. The typed
    // overload then returns false for other types and for null.
    return Equals(other as QTFLSettingParameterRange);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(QTFLSettingParameterRange other) {
    // Any non-null message differs from null, including an empty one.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      // Comparing a message with itself skips all field comparisons.
      return true;
    }
    // object.Equals returns true when both ranges are null and false when only one is. Otherwise
    // it calls IntRange.Equals, which compares MinValue and MaxValue. As a result, an absent range
    // differs from a present range whose bounds are both zero.
    if (!object.Equals(InterfaceTemperatureC, other.InterfaceTemperatureC)) return false;
    // Defaults are compared as plain ints. Checks run in declaration order and stop at the first
    // mismatch.
    if (InterfaceTemperatureCDefault != other.InterfaceTemperatureCDefault) return false;
    if (!object.Equals(DLTemperatureC, other.DLTemperatureC)) return false;
    if (DLTemperatureCDefault != other.DLTemperatureCDefault) return false;
    if (!object.Equals(HeatBlockTemperatureC, other.HeatBlockTemperatureC)) return false;
    if (HeatBlockTemperatureCDefault != other.HeatBlockTemperatureCDefault) return false;
    if (!object.Equals(Q1RFCTemperatureC, other.Q1RFCTemperatureC)) return false;
    if (Q1RFCTemperatureCDefault != other.Q1RFCTemperatureCDefault) return false;
    if (!object.Equals(FlightTubeCenterTemperatureC, other.FlightTubeCenterTemperatureC)) return false;
    if (FlightTubeCenterTemperatureCDefault != other.FlightTubeCenterTemperatureCDefault) return false;
    if (!object.Equals(NebulizingGasFlowMLPerMin, other.NebulizingGasFlowMLPerMin)) return false;
    if (NebulizingGasFlowMLPerMinDefault != other.NebulizingGasFlowMLPerMinDefault) return false;
    if (!object.Equals(SubNebulizingGasFlowMLPerMin, other.SubNebulizingGasFlowMLPerMin)) return false;
    if (SubNebulizingGasFlowMLPerMinDefault != other.SubNebulizingGasFlowMLPerMinDefault) return false;
    if (!object.Equals(HeatingGasFlowMLPerMin, other.HeatingGasFlowMLPerMin)) return false;
    if (HeatingGasFlowMLPerMinDefault != other.HeatingGasFlowMLPerMinDefault) return false;
    if (!object.Equals(DryingGasFlowMLPerMin, other.DryingGasFlowMLPerMin)) return false;
    if (DryingGasFlowMLPerMinDefault != other.DryingGasFlowMLPerMinDefault) return false;
    if (!object.Equals(CIDGasFlowPa, other.CIDGasFlowPa)) return false;
    if (CIDGasFlowPaDefault != other.CIDGasFlowPaDefault) return false;
    // From here on only ranges remain to compare, because fields 300 and above have no defaults.
    if (!object.Equals(QarrayRFMV, other.QarrayRFMV)) return false;
    if (!object.Equals(Q1RFDigit, other.Q1RFDigit)) return false;
    if (!object.Equals(MultipoleRFMV, other.MultipoleRFMV)) return false;
    if (!object.Equals(CollisionCellRFMV, other.CollisionCellRFMV)) return false;
    if (!object.Equals(PullerLVMVPositive, other.PullerLVMVPositive)) return false;
    if (!object.Equals(PullerLVMVNegative, other.PullerLVMVNegative)) return false;
    if (!object.Equals(PusherLVMVPositive, other.PusherLVMVPositive)) return false;
    if (!object.Equals(PusherLVMVNegative, other.PusherLVMVNegative)) return false;
    // UIntRange fields go through the same object.Equals path, reaching UIntRange.Equals when both
    // sides are present.
    if (!object.Equals(TargetVacuumDetectorHVONUPa, other.TargetVacuumDetectorHVONUPa)) return false;
    if (!object.Equals(TargetVacuumFTHVONUPa, other.TargetVacuumFTHVONUPa)) return false;
    if (!object.Equals(PeakTopThreshold, other.PeakTopThreshold)) return false;
    if (!object.Equals(PeakDetectionThreshold, other.PeakDetectionThreshold)) return false;
    if (!object.Equals(NoiseThreshold, other.NoiseThreshold)) return false;
    // Reaching this point means every range and every default matched.
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in the hash of each present range and each non-zero default.
    // It skips exactly the values that Equals treats as absent or zero, so equal messages get
    // equal hashes. For example, with only InterfaceTemperatureCDefault = 6 set, the hash is 1 ^ 6
    // = 7, because an int's hash code is the int itself.
    int hash = 1;
    // A nested range contributes its own XOR-based hash. Because XOR is order-independent, this
    // step only needs to pair with the null test used in Equals.
    if (interfaceTemperatureC_ != null) hash ^= InterfaceTemperatureC.GetHashCode();
    if (InterfaceTemperatureCDefault != 0) hash ^= InterfaceTemperatureCDefault.GetHashCode();
    if (dLTemperatureC_ != null) hash ^= DLTemperatureC.GetHashCode();
    if (DLTemperatureCDefault != 0) hash ^= DLTemperatureCDefault.GetHashCode();
    if (heatBlockTemperatureC_ != null) hash ^= HeatBlockTemperatureC.GetHashCode();
    if (HeatBlockTemperatureCDefault != 0) hash ^= HeatBlockTemperatureCDefault.GetHashCode();
    if (q1RFCTemperatureC_ != null) hash ^= Q1RFCTemperatureC.GetHashCode();
    if (Q1RFCTemperatureCDefault != 0) hash ^= Q1RFCTemperatureCDefault.GetHashCode();
    if (flightTubeCenterTemperatureC_ != null) hash ^= FlightTubeCenterTemperatureC.GetHashCode();
    if (FlightTubeCenterTemperatureCDefault != 0) hash ^= FlightTubeCenterTemperatureCDefault.GetHashCode();
    if (nebulizingGasFlowMLPerMin_ != null) hash ^= NebulizingGasFlowMLPerMin.GetHashCode();
    if (NebulizingGasFlowMLPerMinDefault != 0) hash ^= NebulizingGasFlowMLPerMinDefault.GetHashCode();
    if (subNebulizingGasFlowMLPerMin_ != null) hash ^= SubNebulizingGasFlowMLPerMin.GetHashCode();
    if (SubNebulizingGasFlowMLPerMinDefault != 0) hash ^= SubNebulizingGasFlowMLPerMinDefault.GetHashCode();
    if (heatingGasFlowMLPerMin_ != null) hash ^= HeatingGasFlowMLPerMin.GetHashCode();
    if (HeatingGasFlowMLPerMinDefault != 0) hash ^= HeatingGasFlowMLPerMinDefault.GetHashCode();
    if (dryingGasFlowMLPerMin_ != null) hash ^= DryingGasFlowMLPerMin.GetHashCode();
    if (DryingGasFlowMLPerMinDefault != 0) hash ^= DryingGasFlowMLPerMinDefault.GetHashCode();
    if (cIDGasFlowPa_ != null) hash ^= CIDGasFlowPa.GetHashCode();
    if (CIDGasFlowPaDefault != 0) hash ^= CIDGasFlowPaDefault.GetHashCode();
    if (qarrayRFMV_ != null) hash ^= QarrayRFMV.GetHashCode();
    if (q1RFDigit_ != null) hash ^= Q1RFDigit.GetHashCode();
    if (multipoleRFMV_ != null) hash ^= MultipoleRFMV.GetHashCode();
    if (collisionCellRFMV_ != null) hash ^= CollisionCellRFMV.GetHashCode();
    if (pullerLVMVPositive_ != null) hash ^= PullerLVMVPositive.GetHashCode();
    if (pullerLVMVNegative_ != null) hash ^= PullerLVMVNegative.GetHashCode();
    if (pusherLVMVPositive_ != null) hash ^= PusherLVMVPositive.GetHashCode();
    if (pusherLVMVNegative_ != null) hash ^= PusherLVMVNegative.GetHashCode();
    if (targetVacuumDetectorHVONUPa_ != null) hash ^= TargetVacuumDetectorHVONUPa.GetHashCode();
    if (targetVacuumFTHVONUPa_ != null) hash ^= TargetVacuumFTHVONUPa.GetHashCode();
    if (peakTopThreshold_ != null) hash ^= PeakTopThreshold.GetHashCode();
    if (peakDetectionThreshold_ != null) hash ^= PeakDetectionThreshold.GetHashCode();
    if (noiseThreshold_ != null) hash ^= NoiseThreshold.GetHashCode();
    // An empty message hashes to 1.
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // This returns the protobuf JSON rendering of the message for logs and debugging. Null ranges
    // and zero defaults are left out, just as they are on the wire.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (interfaceTemperatureC_ != null) {
      // Field 10, wire type 2: (10 << 3) | 2 = 82. This is below 128, so the tag is a single byte.
      output.WriteRawTag(82);
      // A present but empty range is still written, as tag 82 followed by length 0. This keeps
      // "present" distinct from "absent" across a round trip.
      output.WriteMessage(InterfaceTemperatureC);
    }
    if (InterfaceTemperatureCDefault != 0) {
      // Field 20, wire type 0: 20 << 3 = 160. As a varint this takes two bytes: the low seven
      // bits, 32, with the continuation bit set give 160, and then 160 >> 7 = 1.
      output.WriteRawTag(160, 1);
      // WriteInt32 writes a negative value as a sign-extended ten-byte varint, so a default of -1
      // costs 2 tag bytes plus 10 value bytes.
      output.WriteInt32(InterfaceTemperatureCDefault);
    }
    if (dLTemperatureC_ != null) {
      // Field 30, wire type 2: tag 242 = 128 + 114. The low seven bits, 114, with the continuation
      // bit give 242, followed by 1.
      output.WriteRawTag(242, 1);
      output.WriteMessage(DLTemperatureC);
    }
    if (DLTemperatureCDefault != 0) {
      // Field 40, wire type 0: tag 320 = 2 × 128 + 64. The bytes are 64 | 128 = 192, then 2.
      output.WriteRawTag(192, 2);
      output.WriteInt32(DLTemperatureCDefault);
    }
    if (heatBlockTemperatureC_ != null) {
      output.WriteRawTag(146, 3);
      output.WriteMessage(HeatBlockTemperatureC);
    }
    if (HeatBlockTemperatureCDefault != 0) {
      output.WriteRawTag(224, 3);
      output.WriteInt32(HeatBlockTemperatureCDefault);
    }
    if (q1RFCTemperatureC_ != null) {
      output.WriteRawTag(178, 4);
      output.WriteMessage(Q1RFCTemperatureC);
    }
    if (Q1RFCTemperatureCDefault != 0) {
      output.WriteRawTag(128, 5);
      output.WriteInt32(Q1RFCTemperatureCDefault);
    }
    if (flightTubeCenterTemperatureC_ != null) {
      output.WriteRawTag(210, 5);
      output.WriteMessage(FlightTubeCenterTemperatureC);
    }
    if (FlightTubeCenterTemperatureCDefault != 0) {
      output.WriteRawTag(160, 6);
      output.WriteInt32(FlightTubeCenterTemperatureCDefault);
    }
    if (nebulizingGasFlowMLPerMin_ != null) {
      // Field 200: tag 1602 = 12 × 128 + 66. The bytes are 66 | 128 = 194, then 12.
      output.WriteRawTag(194, 12);
      output.WriteMessage(NebulizingGasFlowMLPerMin);
    }
    if (NebulizingGasFlowMLPerMinDefault != 0) {
      output.WriteRawTag(144, 13);
      output.WriteInt32(NebulizingGasFlowMLPerMinDefault);
    }
    if (subNebulizingGasFlowMLPerMin_ != null) {
      output.WriteRawTag(226, 13);
      output.WriteMessage(SubNebulizingGasFlowMLPerMin);
    }
    if (SubNebulizingGasFlowMLPerMinDefault != 0) {
      output.WriteRawTag(176, 14);
      output.WriteInt32(SubNebulizingGasFlowMLPerMinDefault);
    }
    if (heatingGasFlowMLPerMin_ != null) {
      output.WriteRawTag(130, 15);
      output.WriteMessage(HeatingGasFlowMLPerMin);
    }
    if (HeatingGasFlowMLPerMinDefault != 0) {
      output.WriteRawTag(208, 15);
      output.WriteInt32(HeatingGasFlowMLPerMinDefault);
    }
    if (dryingGasFlowMLPerMin_ != null) {
      output.WriteRawTag(162, 16);
      output.WriteMessage(DryingGasFlowMLPerMin);
    }
    if (DryingGasFlowMLPerMinDefault != 0) {
      output.WriteRawTag(240, 16);
      output.WriteInt32(DryingGasFlowMLPerMinDefault);
    }
    if (cIDGasFlowPa_ != null) {
      output.WriteRawTag(194, 17);
      output.WriteMessage(CIDGasFlowPa);
    }
    if (CIDGasFlowPaDefault != 0) {
      output.WriteRawTag(144, 18);
      output.WriteInt32(CIDGasFlowPaDefault);
    }
    if (qarrayRFMV_ != null) {
      // Field 300 is the first range with no default beside it. Its tag is 2402, written as bytes
      // 226, 18.
      output.WriteRawTag(226, 18);
      output.WriteMessage(QarrayRFMV);
    }
    if (q1RFDigit_ != null) {
      output.WriteRawTag(178, 19);
      output.WriteMessage(Q1RFDigit);
    }
    if (multipoleRFMV_ != null) {
      output.WriteRawTag(130, 20);
      output.WriteMessage(MultipoleRFMV);
    }
    if (collisionCellRFMV_ != null) {
      output.WriteRawTag(210, 20);
      output.WriteMessage(CollisionCellRFMV);
    }
    if (pullerLVMVPositive_ != null) {
      output.WriteRawTag(162, 21);
      output.WriteMessage(PullerLVMVPositive);
    }
    if (pullerLVMVNegative_ != null) {
      output.WriteRawTag(242, 21);
      output.WriteMessage(PullerLVMVNegative);
    }
    if (pusherLVMVPositive_ != null) {
      output.WriteRawTag(194, 22);
      output.WriteMessage(PusherLVMVPositive);
    }
    if (pusherLVMVNegative_ != null) {
      output.WriteRawTag(146, 23);
      output.WriteMessage(PusherLVMVNegative);
    }
    if (targetVacuumDetectorHVONUPa_ != null) {
      // Field 400: tag 3202 = 25 × 128 + 2. The bytes are 2 | 128 = 130, then 25.
      output.WriteRawTag(130, 25);
      output.WriteMessage(TargetVacuumDetectorHVONUPa);
    }
    if (targetVacuumFTHVONUPa_ != null) {
      output.WriteRawTag(210, 25);
      output.WriteMessage(TargetVacuumFTHVONUPa);
    }
    if (peakTopThreshold_ != null) {
      output.WriteRawTag(162, 31);
      output.WriteMessage(PeakTopThreshold);
    }
    if (peakDetectionThreshold_ != null) {
      output.WriteRawTag(242, 31);
      output.WriteMessage(PeakDetectionThreshold);
    }
    if (noiseThreshold_ != null) {
      // Field 520: tag 4162 = 32 × 128 + 66. The bytes are 194, then 32.
      output.WriteRawTag(194, 32);
      output.WriteMessage(NoiseThreshold);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (interfaceTemperatureC_ != null) {
      // Tag 82 takes one byte. ComputeMessageSize counts the length prefix plus the range's own
      // CalculateSize. For example, an IntRange with MinValue 5 and MaxValue 0 takes 2 bytes (tag
      // 80 and the value 5), so this field adds 1 + 1 + 2 = 4.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceTemperatureC);
    }
    if (InterfaceTemperatureCDefault != 0) {
      // Every tag apart from 82 is at least 128 and below 16384, so each takes exactly two bytes.
      // ComputeInt32Size gives 1 for a value from 0 to 127 and 10 for any negative value.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(InterfaceTemperatureCDefault);
    }
    if (dLTemperatureC_ != null) {
      // This field sizes the same way as field 10, except that the tag costs two bytes. An empty
      // range therefore adds 2 + 1 = 3.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DLTemperatureC);
    }
    if (DLTemperatureCDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(DLTemperatureCDefault);
    }
    if (heatBlockTemperatureC_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatBlockTemperatureC);
    }
    if (HeatBlockTemperatureCDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatBlockTemperatureCDefault);
    }
    if (q1RFCTemperatureC_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RFCTemperatureC);
    }
    if (Q1RFCTemperatureCDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1RFCTemperatureCDefault);
    }
    if (flightTubeCenterTemperatureC_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FlightTubeCenterTemperatureC);
    }
    if (FlightTubeCenterTemperatureCDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlightTubeCenterTemperatureCDefault);
    }
    if (nebulizingGasFlowMLPerMin_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NebulizingGasFlowMLPerMin);
    }
    if (NebulizingGasFlowMLPerMinDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(NebulizingGasFlowMLPerMinDefault);
    }
    if (subNebulizingGasFlowMLPerMin_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubNebulizingGasFlowMLPerMin);
    }
    if (SubNebulizingGasFlowMLPerMinDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubNebulizingGasFlowMLPerMinDefault);
    }
    if (heatingGasFlowMLPerMin_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeatingGasFlowMLPerMin);
    }
    if (HeatingGasFlowMLPerMinDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatingGasFlowMLPerMinDefault);
    }
    if (dryingGasFlowMLPerMin_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DryingGasFlowMLPerMin);
    }
    if (DryingGasFlowMLPerMinDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(DryingGasFlowMLPerMinDefault);
    }
    if (cIDGasFlowPa_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CIDGasFlowPa);
    }
    if (CIDGasFlowPaDefault != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CIDGasFlowPaDefault);
    }
    // The remaining fields are all range messages, each costing two tag bytes plus the range's
    // size with its length prefix.
    if (qarrayRFMV_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(QarrayRFMV);
    }
    if (q1RFDigit_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1RFDigit);
    }
    if (multipoleRFMV_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MultipoleRFMV);
    }
    if (collisionCellRFMV_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CollisionCellRFMV);
    }
    if (pullerLVMVPositive_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PullerLVMVPositive);
    }
    if (pullerLVMVNegative_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PullerLVMVNegative);
    }
    if (pusherLVMVPositive_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PusherLVMVPositive);
    }
    if (pusherLVMVNegative_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PusherLVMVNegative);
    }
    if (targetVacuumDetectorHVONUPa_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TargetVacuumDetectorHVONUPa);
    }
    if (targetVacuumFTHVONUPa_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TargetVacuumFTHVONUPa);
    }
    if (peakTopThreshold_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakTopThreshold);
    }
    if (peakDetectionThreshold_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakDetectionThreshold);
    }
    if (noiseThreshold_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoiseThreshold);
    }
    // A message with nothing set returns 0, and WriteTo then writes nothing.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(QTFLSettingParameterRange other) {
    if (other == null) {
      // A null other is a no-op.
      return;
    }
    if (other.interfaceTemperatureC_ != null) {
      if (interfaceTemperatureC_ == null) {
        // Creating a fresh range and merging into it copies other's bounds instead of storing
        // other's object. Later edits to other therefore do not appear here.
        interfaceTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      // IntRange.MergeFrom overwrites only non-zero bounds. For example, merging other's range
      // 0..80 into this range 1..50 gives 1..80.
      InterfaceTemperatureC.MergeFrom(other.InterfaceTemperatureC);
    }
    if (other.InterfaceTemperatureCDefault != 0) {
      // Setting other's default to zero cannot carry a zero across. If this message holds 25 and
      // other holds 0, the result stays 25.
      InterfaceTemperatureCDefault = other.InterfaceTemperatureCDefault;
    }
    if (other.dLTemperatureC_ != null) {
      if (dLTemperatureC_ == null) {
        dLTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      DLTemperatureC.MergeFrom(other.DLTemperatureC);
    }
    if (other.DLTemperatureCDefault != 0) {
      DLTemperatureCDefault = other.DLTemperatureCDefault;
    }
    if (other.heatBlockTemperatureC_ != null) {
      if (heatBlockTemperatureC_ == null) {
        heatBlockTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      HeatBlockTemperatureC.MergeFrom(other.HeatBlockTemperatureC);
    }
    if (other.HeatBlockTemperatureCDefault != 0) {
      HeatBlockTemperatureCDefault = other.HeatBlockTemperatureCDefault;
    }
    if (other.q1RFCTemperatureC_ != null) {
      if (q1RFCTemperatureC_ == null) {
        q1RFCTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      Q1RFCTemperatureC.MergeFrom(other.Q1RFCTemperatureC);
    }
    if (other.Q1RFCTemperatureCDefault != 0) {
      Q1RFCTemperatureCDefault = other.Q1RFCTemperatureCDefault;
    }
    if (other.flightTubeCenterTemperatureC_ != null) {
      if (flightTubeCenterTemperatureC_ == null) {
        flightTubeCenterTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      FlightTubeCenterTemperatureC.MergeFrom(other.FlightTubeCenterTemperatureC);
    }
    if (other.FlightTubeCenterTemperatureCDefault != 0) {
      FlightTubeCenterTemperatureCDefault = other.FlightTubeCenterTemperatureCDefault;
    }
    if (other.nebulizingGasFlowMLPerMin_ != null) {
      if (nebulizingGasFlowMLPerMin_ == null) {
        nebulizingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      NebulizingGasFlowMLPerMin.MergeFrom(other.NebulizingGasFlowMLPerMin);
    }
    if (other.NebulizingGasFlowMLPerMinDefault != 0) {
      NebulizingGasFlowMLPerMinDefault = other.NebulizingGasFlowMLPerMinDefault;
    }
    if (other.subNebulizingGasFlowMLPerMin_ != null) {
      if (subNebulizingGasFlowMLPerMin_ == null) {
        subNebulizingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      SubNebulizingGasFlowMLPerMin.MergeFrom(other.SubNebulizingGasFlowMLPerMin);
    }
    if (other.SubNebulizingGasFlowMLPerMinDefault != 0) {
      SubNebulizingGasFlowMLPerMinDefault = other.SubNebulizingGasFlowMLPerMinDefault;
    }
    if (other.heatingGasFlowMLPerMin_ != null) {
      if (heatingGasFlowMLPerMin_ == null) {
        heatingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      HeatingGasFlowMLPerMin.MergeFrom(other.HeatingGasFlowMLPerMin);
    }
    if (other.HeatingGasFlowMLPerMinDefault != 0) {
      HeatingGasFlowMLPerMinDefault = other.HeatingGasFlowMLPerMinDefault;
    }
    if (other.dryingGasFlowMLPerMin_ != null) {
      if (dryingGasFlowMLPerMin_ == null) {
        dryingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      DryingGasFlowMLPerMin.MergeFrom(other.DryingGasFlowMLPerMin);
    }
    if (other.DryingGasFlowMLPerMinDefault != 0) {
      DryingGasFlowMLPerMinDefault = other.DryingGasFlowMLPerMinDefault;
    }
    if (other.cIDGasFlowPa_ != null) {
      if (cIDGasFlowPa_ == null) {
        cIDGasFlowPa_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      CIDGasFlowPa.MergeFrom(other.CIDGasFlowPa);
    }
    if (other.CIDGasFlowPaDefault != 0) {
      CIDGasFlowPaDefault = other.CIDGasFlowPaDefault;
    }
    // For fields 300 and above the only step is merging the range, because those fields have no
    // defaults.
    if (other.qarrayRFMV_ != null) {
      if (qarrayRFMV_ == null) {
        qarrayRFMV_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      QarrayRFMV.MergeFrom(other.QarrayRFMV);
    }
    if (other.q1RFDigit_ != null) {
      if (q1RFDigit_ == null) {
        q1RFDigit_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      Q1RFDigit.MergeFrom(other.Q1RFDigit);
    }
    if (other.multipoleRFMV_ != null) {
      if (multipoleRFMV_ == null) {
        multipoleRFMV_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      MultipoleRFMV.MergeFrom(other.MultipoleRFMV);
    }
    if (other.collisionCellRFMV_ != null) {
      if (collisionCellRFMV_ == null) {
        collisionCellRFMV_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      CollisionCellRFMV.MergeFrom(other.CollisionCellRFMV);
    }
    if (other.pullerLVMVPositive_ != null) {
      if (pullerLVMVPositive_ == null) {
        pullerLVMVPositive_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      PullerLVMVPositive.MergeFrom(other.PullerLVMVPositive);
    }
    if (other.pullerLVMVNegative_ != null) {
      if (pullerLVMVNegative_ == null) {
        pullerLVMVNegative_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      PullerLVMVNegative.MergeFrom(other.PullerLVMVNegative);
    }
    if (other.pusherLVMVPositive_ != null) {
      if (pusherLVMVPositive_ == null) {
        pusherLVMVPositive_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      PusherLVMVPositive.MergeFrom(other.PusherLVMVPositive);
    }
    if (other.pusherLVMVNegative_ != null) {
      if (pusherLVMVNegative_ == null) {
        pusherLVMVNegative_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
      }
      PusherLVMVNegative.MergeFrom(other.PusherLVMVNegative);
    }
    if (other.targetVacuumDetectorHVONUPa_ != null) {
      if (targetVacuumDetectorHVONUPa_ == null) {
        // From field 400 on, the missing target is created as a UIntRange, matching the declared
        // type of these fields.
        targetVacuumDetectorHVONUPa_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
      }
      TargetVacuumDetectorHVONUPa.MergeFrom(other.TargetVacuumDetectorHVONUPa);
    }
    if (other.targetVacuumFTHVONUPa_ != null) {
      if (targetVacuumFTHVONUPa_ == null) {
        targetVacuumFTHVONUPa_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
      }
      TargetVacuumFTHVONUPa.MergeFrom(other.TargetVacuumFTHVONUPa);
    }
    if (other.peakTopThreshold_ != null) {
      if (peakTopThreshold_ == null) {
        peakTopThreshold_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
      }
      PeakTopThreshold.MergeFrom(other.PeakTopThreshold);
    }
    if (other.peakDetectionThreshold_ != null) {
      if (peakDetectionThreshold_ == null) {
        peakDetectionThreshold_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
      }
      PeakDetectionThreshold.MergeFrom(other.PeakDetectionThreshold);
    }
    if (other.noiseThreshold_ != null) {
      if (noiseThreshold_ == null) {
        noiseThreshold_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
      }
      NoiseThreshold.MergeFrom(other.NoiseThreshold);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and their data is thrown away, including a known field number
          // that arrives with a different wire type. Nothing keeps unknown fields, so writing the
          // message again drops them.
          input.SkipLastField();
          break;
        // Tag 82 is field 10 with wire type 2.
        case 82: {
          if (interfaceTemperatureC_ == null) {
            interfaceTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          // Reading into an existing instance merges rather than replaces. If field 10 appears
          // twice, the two occurrences combine, with later non-zero bounds winning.
          input.ReadMessage(interfaceTemperatureC_);
          break;
        }
        case 160: {
          // ReadInt32 reads a varint and keeps its low 32 bits. A repeated field 20 just
          // overwrites the previous value, so the last one wins.
          InterfaceTemperatureCDefault = input.ReadInt32();
          break;
        }
        case 242: {
          if (dLTemperatureC_ == null) {
            dLTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(dLTemperatureC_);
          break;
        }
        // 320 = 40 << 3, the varint tag of DLTemperatureCDefault.
        case 320: {
          DLTemperatureCDefault = input.ReadInt32();
          break;
        }
        case 402: {
          if (heatBlockTemperatureC_ == null) {
            heatBlockTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(heatBlockTemperatureC_);
          break;
        }
        // 480 = 60 << 3, the varint tag of HeatBlockTemperatureCDefault.
        case 480: {
          HeatBlockTemperatureCDefault = input.ReadInt32();
          break;
        }
        case 562: {
          if (q1RFCTemperatureC_ == null) {
            q1RFCTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(q1RFCTemperatureC_);
          break;
        }
        case 640: {
          Q1RFCTemperatureCDefault = input.ReadInt32();
          break;
        }
        case 722: {
          if (flightTubeCenterTemperatureC_ == null) {
            flightTubeCenterTemperatureC_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(flightTubeCenterTemperatureC_);
          break;
        }
        case 800: {
          FlightTubeCenterTemperatureCDefault = input.ReadInt32();
          break;
        }
        // 1602 = (200 << 3) | 2. The jump from case 800 follows the gap between field numbers 100
        // and 200.
        case 1602: {
          if (nebulizingGasFlowMLPerMin_ == null) {
            nebulizingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(nebulizingGasFlowMLPerMin_);
          break;
        }
        case 1680: {
          NebulizingGasFlowMLPerMinDefault = input.ReadInt32();
          break;
        }
        case 1762: {
          if (subNebulizingGasFlowMLPerMin_ == null) {
            subNebulizingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(subNebulizingGasFlowMLPerMin_);
          break;
        }
        case 1840: {
          SubNebulizingGasFlowMLPerMinDefault = input.ReadInt32();
          break;
        }
        case 1922: {
          if (heatingGasFlowMLPerMin_ == null) {
            heatingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(heatingGasFlowMLPerMin_);
          break;
        }
        case 2000: {
          HeatingGasFlowMLPerMinDefault = input.ReadInt32();
          break;
        }
        case 2082: {
          if (dryingGasFlowMLPerMin_ == null) {
            dryingGasFlowMLPerMin_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(dryingGasFlowMLPerMin_);
          break;
        }
        case 2160: {
          DryingGasFlowMLPerMinDefault = input.ReadInt32();
          break;
        }
        case 2242: {
          if (cIDGasFlowPa_ == null) {
            cIDGasFlowPa_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(cIDGasFlowPa_);
          break;
        }
        // 2320 = 290 << 3. This is the last default that can appear in the input.
        case 2320: {
          CIDGasFlowPaDefault = input.ReadInt32();
          break;
        }
        // 2402 = (300 << 3) | 2. From here every case is a length-delimited range.
        case 2402: {
          if (qarrayRFMV_ == null) {
            qarrayRFMV_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(qarrayRFMV_);
          break;
        }
        case 2482: {
          if (q1RFDigit_ == null) {
            q1RFDigit_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(q1RFDigit_);
          break;
        }
        case 2562: {
          if (multipoleRFMV_ == null) {
            multipoleRFMV_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(multipoleRFMV_);
          break;
        }
        case 2642: {
          if (collisionCellRFMV_ == null) {
            collisionCellRFMV_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(collisionCellRFMV_);
          break;
        }
        case 2722: {
          if (pullerLVMVPositive_ == null) {
            pullerLVMVPositive_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(pullerLVMVPositive_);
          break;
        }
        case 2802: {
          if (pullerLVMVNegative_ == null) {
            pullerLVMVNegative_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(pullerLVMVNegative_);
          break;
        }
        case 2882: {
          if (pusherLVMVPositive_ == null) {
            pusherLVMVPositive_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(pusherLVMVPositive_);
          break;
        }
        case 2962: {
          if (pusherLVMVNegative_ == null) {
            pusherLVMVNegative_ = new global::QTFL.QTFLSettingParameterRange.Types.IntRange();
          }
          input.ReadMessage(pusherLVMVNegative_);
          break;
        }
        // 3202 = (400 << 3) | 2. This is the first UIntRange field, so the instance created here
        // is a UIntRange.
        case 3202: {
          if (targetVacuumDetectorHVONUPa_ == null) {
            targetVacuumDetectorHVONUPa_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
          }
          input.ReadMessage(targetVacuumDetectorHVONUPa_);
          break;
        }
        case 3282: {
          if (targetVacuumFTHVONUPa_ == null) {
            targetVacuumFTHVONUPa_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
          }
          input.ReadMessage(targetVacuumFTHVONUPa_);
          break;
        }
        case 4002: {
          if (peakTopThreshold_ == null) {
            peakTopThreshold_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
          }
          input.ReadMessage(peakTopThreshold_);
          break;
        }
        case 4082: {
          if (peakDetectionThreshold_ == null) {
            peakDetectionThreshold_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
          }
          input.ReadMessage(peakDetectionThreshold_);
          break;
        }
        // 4162 = (520 << 3) | 2, the highest tag matched. Anything larger goes to the default
        // branch.
        case 4162: {
          if (noiseThreshold_ == null) {
            noiseThreshold_ = new global::QTFL.QTFLSettingParameterRange.Types.UIntRange();
          }
          input.ReadMessage(noiseThreshold_);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the QTFLSettingParameterRange message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// A nested message with unsigned MinValue and MaxValue as fields 10 and 20. Both bounds
    /// default to zero, and a zero bound is not written, so a 0..0 range serializes to no bytes yet
    /// still counts as present in its parent.
    /// </summary>
    public sealed class UIntRange : pb::IMessage<UIntRange> {
      /// <summary>
      /// A shared parser that starts each parse from a new empty UIntRange.
      /// </summary>
      private static readonly pb::MessageParser<UIntRange> _parser = new pb::MessageParser<UIntRange>(() => new UIntRange());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<UIntRange> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // UIntRange is found as entry 0 of the parent's NestedTypes, so the order of the nested
        // types matters to this lookup.
        get { return global::QTFL.QTFLSettingParameterRange.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public UIntRange() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public UIntRange(UIntRange other) : this() {
        minValue_ = other.minValue_;
        maxValue_ = other.maxValue_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public UIntRange Clone() {
        // Delegates to the copy constructor.
        return new UIntRange(this);
      }

      /// <summary>Field number for the "minValue" field.</summary>
      public const int MinValueFieldNumber = 10;
      /// <summary>
      /// Unsigned storage means this range cannot hold negative bounds.
      /// </summary>
      private uint minValue_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint MinValue {
        get { return minValue_; }
        set {
          minValue_ = value;
        }
      }

      /// <summary>Field number for the "maxValue" field.</summary>
      public const int MaxValueFieldNumber = 20;
      private uint maxValue_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint MaxValue {
        get { return maxValue_; }
        set {
          maxValue_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        // A null or a non-UIntRange object makes the typed overload return false.
        return Equals(other as UIntRange);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(UIntRange other) {
        // Any non-null range differs from null, even a 0..0 one.
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Both bounds must match. Zero and "not set" are identical here.
        if (MinValue != other.MinValue) return false;
        if (MaxValue != other.MaxValue) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // The hash starts at 1 and XORs in each non-zero bound. For example, MinValue 3 and
        // MaxValue 10 give 1 ^ 3 = 2, then 2 ^ 10 = 8.
        int hash = 1;
        if (MinValue != 0) hash ^= MinValue.GetHashCode();
        if (MaxValue != 0) hash ^= MaxValue.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        // Returns the JSON form used for diagnostics; zero bounds are omitted.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (MinValue != 0) {
          output.WriteRawTag(80);
          output.WriteUInt32(MinValue);
        }
        if (MaxValue != 0) {
          output.WriteRawTag(160, 1);
          output.WriteUInt32(MaxValue);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (MinValue != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinValue);
        }
        if (MaxValue != 0) {
          size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MaxValue);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(UIntRange other) {
        if (other == null) {
          return;
        }
        if (other.MinValue != 0) {
          MinValue = other.MinValue;
        }
        if (other.MaxValue != 0) {
          MaxValue = other.MaxValue;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            // Tag 80 is field 10 as a varint.
            case 80: {
              MinValue = input.ReadUInt32();
              break;
            }
            // Tag 160 is field 20 as a varint, the same decoded value the parent uses for its
            // field-20 default, here read as unsigned.
            case 160: {
              MaxValue = input.ReadUInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// The same shape as UIntRange but with signed int bounds. The parent uses this type for all
    /// range fields numbered below 400.
    /// </summary>
    public sealed class IntRange : pb::IMessage<IntRange> {
      /// <summary>
      /// A shared parser that starts each parse from a new empty IntRange.
      /// </summary>
      private static readonly pb::MessageParser<IntRange> _parser = new pb::MessageParser<IntRange>(() => new IntRange());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<IntRange> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // IntRange is found as entry 1 of the parent's NestedTypes.
        get { return global::QTFL.QTFLSettingParameterRange.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public IntRange() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public IntRange(IntRange other) : this() {
        // Copies both signed bounds by value.
        minValue_ = other.minValue_;
        maxValue_ = other.maxValue_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public IntRange Clone() {
        return new IntRange(this);
      }

      /// <summary>Field number for the "minValue" field.</summary>
      public const int MinValueFieldNumber = 10;
      /// <summary>
      /// Signed storage allows negative bounds, which cost more on the wire (see WriteTo).
      /// </summary>
      private int minValue_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int MinValue {
        get { return minValue_; }
        set {
          minValue_ = value;
        }
      }

      /// <summary>Field number for the "maxValue" field.</summary>
      public const int MaxValueFieldNumber = 20;
      private int maxValue_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int MaxValue {
        get { return maxValue_; }
        set {
          maxValue_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        // A null or a non-IntRange object makes the typed overload return false.
        return Equals(other as IntRange);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(IntRange other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Bounds are compared directly, and zero counts the same as unset.
        if (MinValue != other.MinValue) return false;
        if (MaxValue != other.MaxValue) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // The hash XORs in each non-zero bound after starting from 1. For example, MinValue -1 and
        // MaxValue 1 give 1 ^ -1 = -2, then -2 ^ 1 = -1.
        int hash = 1;
        if (MinValue != 0) hash ^= MinValue.GetHashCode();
        if (MaxValue != 0) hash ^= MaxValue.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        // Returns the JSON form for diagnostics; zero bounds are left out.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (MinValue != 0) {
          output.WriteRawTag(80);
          // WriteInt32 sign-extends a negative value to 64 bits, so -1 is written as ten varint
          // bytes, while 5 takes one byte.
          output.WriteInt32(MinValue);
        }
        if (MaxValue != 0) {
          output.WriteRawTag(160, 1);
          output.WriteInt32(MaxValue);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (MinValue != 0) {
          // For example, MinValue -20 gives 1 + 10 = 11 bytes, while MinValue 20 gives 1 + 1 = 2.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinValue);
        }
        if (MaxValue != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxValue);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(IntRange other) {
        if (other == null) {
          return;
        }
        if (other.MinValue != 0) {
          MinValue = other.MinValue;
        }
        if (other.MaxValue != 0) {
          MaxValue = other.MaxValue;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // The loop runs until ReadTag returns 0, at the end of input or of this nested message's
        // length-limited region.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unknown tags are skipped and not stored, so they are lost on the next write.
              input.SkipLastField();
              break;
            case 80: {
              // ReadInt32 turns a ten-byte sign-extended varint back into the negative int that
              // WriteTo wrote.
              MinValue = input.ReadInt32();
              break;
            }
            case 160: {
              // If field 20 appears more than once, the last value read becomes MaxValue.
              MaxValue = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

  }
  #endregion


}
#endregion
}
#endregion Designer generated code
