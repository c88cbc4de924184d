/*
 * Holds one snapshot of instrument readings as a Google.Protobuf message: signed temperatures,
 * unsigned power ratios and pressures, signed flows, voltages and RF values, bool stability, error
 * and mode flags, six version strings, one double, and a nested two-flag DigitizerStatus message.
 * Values come in through the property setters, through MergeFrom of another instance, or through
 * MergeFrom of a CodedInputStream that dispatches on wire tags, and go out through WriteTo, whose
 * byte count CalculateSize must match exactly. Every scalar field follows proto3 rules: zero,
 * false or an empty string counts as unset, so it is not written, not hashed and not copied by the
 * instance merge. The nested message is the only field with presence: null means absent, while a
 * non-null empty instance is still written and still compared. Clone and the copy constructor copy
 * every field and clone the nested message, so a copy shares no mutable object with its source.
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
  /// 装置の状態を表す情報
  /// </summary>
  public sealed partial class QTFLInstrumentStatus : pb::IMessage<QTFLInstrumentStatus> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory lambda only creates an empty
    /// message, which the library then fills through MergeFrom(CodedInputStream), so parsing starts
    /// from the defaults set by the parameterless constructor.
    /// </summary>
    private static readonly pb::MessageParser<QTFLInstrumentStatus> _parser = new pb::MessageParser<QTFLInstrumentStatus>(() => new QTFLInstrumentStatus());
    /// <summary>
    /// Entry point for decoding, for example Parser.ParseFrom(bytes) in the Google.Protobuf
    /// library; any field missing from the input keeps its default, so a zero-length input yields a
    /// message equal to new QTFLInstrumentStatus().
    /// </summary>
    public static pb::MessageParser<QTFLInstrumentStatus> Parser { get { return _parser; } }

    /// <summary>
    /// The descriptor is fetched by position, index 0 of the reflection class's MessageTypes, so it
    /// relies on this message being the first message that reflection class describes; if the
    /// schema's message order changes, this index must change with it or reflection and JSON
    /// formatting will use the wrong field layout.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// The explicit IMessage implementation just forwards to the static descriptor, so code that
    /// only holds an IMessage reference sees the same descriptor as code that names the type.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: numbers 0, bools false, the six strings "" from their
    /// initializers, and the nested digitizer status null, which matches what a parse of empty
    /// input produces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentStatus() {
    }

    /// <summary>
    /// Assigns backing fields directly instead of going through the setters, so no null check runs
    /// here; the strings can be shared rather than copied because .NET strings are immutable, and
    /// every value field is copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentStatus(QTFLInstrumentStatus other) : this() {
      mainInterfaceType_ = other.mainInterfaceType_;
      subInterfaceType_ = other.subInterfaceType_;
      dLTemperature001C_ = other.dLTemperature001C_;
      dLHeaterPowerRatioPct_ = other.dLHeaterPowerRatioPct_;
      isDLTemperatureStable_ = other.isDLTemperatureStable_;
      mainInterfaceTemperature001C_ = other.mainInterfaceTemperature001C_;
      mainInterfaceHeaterPowerRatioPct_ = other.mainInterfaceHeaterPowerRatioPct_;
      isMainInterfaceTemperatureStable_ = other.isMainInterfaceTemperatureStable_;
      heatBlockTemperature001C_ = other.heatBlockTemperature001C_;
      heatBlockHeaterPowerRatioPct_ = other.heatBlockHeaterPowerRatioPct_;
      isHeatBlockTemperatureStable_ = other.isHeatBlockTemperatureStable_;
      q1RFCTemperature001C_ = other.q1RFCTemperature001C_;
      q1RFCHeaterPowerRatioPct_ = other.q1RFCHeaterPowerRatioPct_;
      isQ1RFCTemperatureStable_ = other.isQ1RFCTemperatureStable_;
      instrumentAmbientTemperature001C_ = other.instrumentAmbientTemperature001C_;
      pulserUnitTemperature001C_ = other.pulserUnitTemperature001C_;
      digitizerBoardTemperature001C_ = other.digitizerBoardTemperature001C_;
      flightTubeCenterTemperature001C_ = other.flightTubeCenterTemperature001C_;
      flightTubeUpsideHeaterTemperature001C_ = other.flightTubeUpsideHeaterTemperature001C_;
      flightTubeDownsideHeaterTemperature001C_ = other.flightTubeDownsideHeaterTemperature001C_;
      flightTubeUpsideHeaterPowerRatio01Pct_ = other.flightTubeUpsideHeaterPowerRatio01Pct_;
      flightTubeDownsideHeaterPowerRatio01Pct_ = other.flightTubeDownsideHeaterPowerRatio01Pct_;
      isFlightTubeCenterTemperatureStable_ = other.isFlightTubeCenterTemperatureStable_;
      flightTubeHVTemperature001C_ = other.flightTubeHVTemperature001C_;
      upsideFanAmbientTemperature001C_ = other.upsideFanAmbientTemperature001C_;
      downsideFanAmbientTemperature001C_ = other.downsideFanAmbientTemperature001C_;
      turboPumpQPAmbientTemperature001C_ = other.turboPumpQPAmbientTemperature001C_;
      tOFBaseTemperature001C_ = other.tOFBaseTemperature001C_;
      tOFBaseFrontTemperature001C_ = other.tOFBaseFrontTemperature001C_;
      tOFBaseBackTemperature001C_ = other.tOFBaseBackTemperature001C_;
      tOFBaseHeaterPowerRatio01Pct_ = other.tOFBaseHeaterPowerRatio01Pct_;
      tOFAmbientTemperature001C_ = other.tOFAmbientTemperature001C_;
      rEF1HVTemperature001C_ = other.rEF1HVTemperature001C_;
      nebulizingGasFlowMLPerMin_ = other.nebulizingGasFlowMLPerMin_;
      nebulizingGasPowerRatioPct_ = other.nebulizingGasPowerRatioPct_;
      isNebulizingGasFlowStable_ = other.isNebulizingGasFlowStable_;
      subNebulizingGasFlowMLPerMin_ = other.subNebulizingGasFlowMLPerMin_;
      subNebulizingGasPowerRatioPct_ = other.subNebulizingGasPowerRatioPct_;
      isSubNebulizingGasFlowStable_ = other.isSubNebulizingGasFlowStable_;
      heatingGasFlowMLPerMin_ = other.heatingGasFlowMLPerMin_;
      heatingGasPowerRatioPct_ = other.heatingGasPowerRatioPct_;
      isHeatingGasFlowStable_ = other.isHeatingGasFlowStable_;
      dryingGasFlowMLPerMin_ = other.dryingGasFlowMLPerMin_;
      dryingGasFlowPowerRatioPct_ = other.dryingGasFlowPowerRatioPct_;
      isDryingGasFlowStable_ = other.isDryingGasFlowStable_;
      cIDGasFlowPa_ = other.cIDGasFlowPa_;
      cIDGasPowerRatioPct_ = other.cIDGasPowerRatioPct_;
      isCIDGasFlowStable_ = other.isCIDGasFlowStable_;
      mainProbeHVV_ = other.mainProbeHVV_;
      hasMainProbeHVError_ = other.hasMainProbeHVError_;
      subProbeHVV_ = other.subProbeHVV_;
      hasSubProbeHVError_ = other.hasSubProbeHVError_;
      qarrayRFMVOrDigit_ = other.qarrayRFMVOrDigit_;
      hasQarrayRFError_ = other.hasQarrayRFError_;
      q1RFDigit_ = other.q1RFDigit_;
      hasQ1RFError_ = other.hasQ1RFError_;
      isOnlyQ1RFComponent_ = other.isOnlyQ1RFComponent_;
      multipoleRFMVOrDigit_ = other.multipoleRFMVOrDigit_;
      hasMultipoleRFError_ = other.hasMultipoleRFError_;
      collisionCellRFMVOrDigit_ = other.collisionCellRFMVOrDigit_;
      hasCollisionCellRFError_ = other.hasCollisionCellRFError_;
      isRFOnEnable_ = other.isRFOnEnable_;
      firmwareSHVersion_ = other.firmwareSHVersion_;
      firmwareZynqPSVersion_ = other.firmwareZynqPSVersion_;
      firmwareZynqPLVersion_ = other.firmwareZynqPLVersion_;
      firmwareEZUSBVersion_ = other.firmwareEZUSBVersion_;
      digitizerVersion_ = other.digitizerVersion_;
      cPLDVersion_ = other.cPLDVersion_;
      // The nested message is the only reference to a mutable object, so it is cloned rather than
      // shared; without the Clone, changing a flag on the copy's DitizerBoardStatus would also
      // change the original. A null source stays null, so an absent nested message stays absent in
      // the copy.
      DitizerBoardStatus = other.ditizerBoardStatus_ != null ? other.DitizerBoardStatus.Clone() : null;
      piraniGaugePressureUPa_ = other.piraniGaugePressureUPa_;
      isIonGaugeOn_ = other.isIonGaugeOn_;
      ionGaugePressureUPa_ = other.ionGaugePressureUPa_;
      isBAGaugeOn_ = other.isBAGaugeOn_;
      bAGaugePressureUPa_ = other.bAGaugePressureUPa_;
      leakCheckHeatConduction_ = other.leakCheckHeatConduction_;
      isAnalysisEnabled_ = other.isAnalysisEnabled_;
      canReduceRmpUpWaitTime_ = other.canReduceRmpUpWaitTime_;
      isUnstableMode_ = other.isUnstableMode_;
      isRmpUpSpdWaitTimeModeNormal_ = other.isRmpUpSpdWaitTimeModeNormal_;
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor; for any instance a,
    /// a.Clone().Equals(a) is true while ReferenceEquals(a, a.Clone()) is false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentStatus Clone() {
      return new QTFLInstrumentStatus(this);
    }

    /// <summary>Field number for the "mainInterfaceType" field.</summary>
    public const int MainInterfaceTypeFieldNumber = 10;
    /// <summary>
    /// Backing field for field number 10. Its default of 0 is also how "not set" is represented, so
    /// a real value of 0 cannot be told apart from a missing one after a round trip. Field 10 with
    /// varint wire type gives tag 10 &lt;&lt; 3 | 0 = 80, a single byte.
    /// </summary>
    private int mainInterfaceType_;
    /// <summary>
    /// MSの接続方式
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainInterfaceType {
      get { return mainInterfaceType_; }
      // The setter stores any int without a range check; a negative value is legal and is written
      // as a ten-byte varint, because int32 varints are sign-extended to 64 bits.
      set {
        mainInterfaceType_ = value;
      }
    }

    /// <summary>Field number for the "subInterfaceType" field.</summary>
    public const int SubInterfaceTypeFieldNumber = 20;
    /// <summary>
    /// Field 20 gives tag 20 &lt;&lt; 3 = 160, which is above 127 and so takes two varint bytes
    /// (160, 1); this is why every field from here on costs 2 tag bytes in CalculateSize while
    /// field 10 costs only 1.
    /// </summary>
    private int subInterfaceType_;
    /// <summary>
    /// The public field-number constants are the identifiers on the wire; WriteTo, CalculateSize
    /// and the parse switch carry precomputed tags built from these same numbers, so changing a
    /// constant alone does not change the encoding, and changing the tags breaks reading data
    /// written with the old numbers.
    /// </summary>
    public const int DLTemperature001CFieldNumber = 100;
    /// <summary>
    /// Signed temperature fields like this one accept negative values; for example -1 is written as
    /// 2 tag bytes plus 10 value bytes, 12 in total, while 250 takes 2 plus 2, 4 in total.
    /// </summary>
    private int dLTemperature001C_;
    public const int DLHeaterPowerRatioPctFieldNumber = 110;
    /// <summary>
    /// Unsigned fields are written with WriteUInt32, so they take at most 5 value bytes and can
    /// never be negative; the setter puts no upper bound on them.
    /// </summary>
    private uint dLHeaterPowerRatioPct_;
    public const int IsDLTemperatureStableFieldNumber = 120;
    /// <summary>
    /// Bool fields cost 3 bytes when true (2 tag bytes plus one value byte) and nothing when false,
    /// so false and "never set" read back the same.
    /// </summary>
    private bool isDLTemperatureStable_;
    public const int MainInterfaceTemperature001CFieldNumber = 130;
    private int mainInterfaceTemperature001C_;
    public const int MainInterfaceHeaterPowerRatioPctFieldNumber = 140;
    private uint mainInterfaceHeaterPowerRatioPct_;
    public const int IsMainInterfaceTemperatureStableFieldNumber = 150;
    private bool isMainInterfaceTemperatureStable_;
    public const int HeatBlockTemperature001CFieldNumber = 160;
    private int heatBlockTemperature001C_;
    public const int HeatBlockHeaterPowerRatioPctFieldNumber = 170;
    private uint heatBlockHeaterPowerRatioPct_;
    public const int IsHeatBlockTemperatureStableFieldNumber = 180;
    private bool isHeatBlockTemperatureStable_;
    public const int Q1RFCTemperature001CFieldNumber = 190;
    private int q1RFCTemperature001C_;
    public const int Q1RFCHeaterPowerRatioPctFieldNumber = 200;
    private uint q1RFCHeaterPowerRatioPct_;
    public const int IsQ1RFCTemperatureStableFieldNumber = 210;
    private bool isQ1RFCTemperatureStable_;
    public const int InstrumentAmbientTemperature001CFieldNumber = 220;
    private int instrumentAmbientTemperature001C_;
    public const int PulserUnitTemperature001CFieldNumber = 230;
    private int pulserUnitTemperature001C_;
    public const int DigitizerBoardTemperature001CFieldNumber = 240;
    /// <summary>
    /// Unlike the neighbouring temperature fields, this one is a uint, so it cannot hold a value
    /// below zero and is read and written with the UInt32 methods; assigning an int to its property
    /// needs an explicit cast.
    /// </summary>
    private uint digitizerBoardTemperature001C_;
    public const int FlightTubeCenterTemperature001CFieldNumber = 250;
    private int flightTubeCenterTemperature001C_;
    public const int FlightTubeUpsideHeaterTemperature001CFieldNumber = 260;
    private int flightTubeUpsideHeaterTemperature001C_;
    public const int FlightTubeDownsideHeaterTemperature001CFieldNumber = 270;
    private int flightTubeDownsideHeaterTemperature001C_;
    public const int FlightTubeUpsideHeaterPowerRatio01PctFieldNumber = 280;
    /// <summary>
    /// The two flight-tube power-ratio fields and the TOF base power-ratio field carry a different
    /// name suffix from the other power ratios, but they are stored and encoded exactly like every
    /// other uint field; nothing here scales or converts them.
    /// </summary>
    private uint flightTubeUpsideHeaterPowerRatio01Pct_;
    public const int FlightTubeDownsideHeaterPowerRatio01PctFieldNumber = 290;
    private uint flightTubeDownsideHeaterPowerRatio01Pct_;
    public const int IsFlightTubeCenterTemperatureStableFieldNumber = 300;
    private bool isFlightTubeCenterTemperatureStable_;
    public const int FlightTubeHVTemperature001CFieldNumber = 310;
    private int flightTubeHVTemperature001C_;
    public const int UpsideFanAmbientTemperature001CFieldNumber = 320;
    private int upsideFanAmbientTemperature001C_;
    public const int DownsideFanAmbientTemperature001CFieldNumber = 330;
    private int downsideFanAmbientTemperature001C_;
    public const int TurboPumpQPAmbientTemperature001CFieldNumber = 340;
    private int turboPumpQPAmbientTemperature001C_;
    public const int TOFBaseTemperature001CFieldNumber = 350;
    private int tOFBaseTemperature001C_;
    public const int TOFBaseFrontTemperature001CFieldNumber = 360;
    private int tOFBaseFrontTemperature001C_;
    public const int TOFBaseBackTemperature001CFieldNumber = 370;
    private int tOFBaseBackTemperature001C_;
    public const int TOFBaseHeaterPowerRatio01PctFieldNumber = 380;
    private uint tOFBaseHeaterPowerRatio01Pct_;
    /// <summary>
    /// Field numbers jump from 380 to 410 here; the parse switch has no cases for 390 or 400, so
    /// tags carrying those numbers land in the default branch and are skipped.
    /// </summary>
    public const int TOFAmbientTemperature001CFieldNumber = 410;
    private int tOFAmbientTemperature001C_;
    public const int REF1HVTemperature001CFieldNumber = 420;
    private int rEF1HVTemperature001C_;
    public const int NebulizingGasFlowMLPerMinFieldNumber = 500;
    /// <summary>
    /// The four gas flows are signed ints while their power ratios are uints, so a negative flow
    /// value is accepted and encoded, but a negative ratio cannot be represented at all.
    /// </summary>
    private int nebulizingGasFlowMLPerMin_;
    public const int NebulizingGasPowerRatioPctFieldNumber = 510;
    private uint nebulizingGasPowerRatioPct_;
    public const int IsNebulizingGasFlowStableFieldNumber = 520;
    private bool isNebulizingGasFlowStable_;
    public const int SubNebulizingGasFlowMLPerMinFieldNumber = 530;
    private int subNebulizingGasFlowMLPerMin_;
    public const int SubNebulizingGasPowerRatioPctFieldNumber = 540;
    private uint subNebulizingGasPowerRatioPct_;
    public const int IsSubNebulizingGasFlowStableFieldNumber = 550;
    private bool isSubNebulizingGasFlowStable_;
    public const int HeatingGasFlowMLPerMinFieldNumber = 560;
    private int heatingGasFlowMLPerMin_;
    public const int HeatingGasPowerRatioPctFieldNumber = 570;
    private uint heatingGasPowerRatioPct_;
    public const int IsHeatingGasFlowStableFieldNumber = 580;
    private bool isHeatingGasFlowStable_;
    public const int DryingGasFlowMLPerMinFieldNumber = 590;
    private int dryingGasFlowMLPerMin_;
    public const int DryingGasFlowPowerRatioPctFieldNumber = 600;
    private uint dryingGasFlowPowerRatioPct_;
    public const int IsDryingGasFlowStableFieldNumber = 610;
    private bool isDryingGasFlowStable_;
    public const int CIDGasFlowPaFieldNumber = 620;
    /// <summary>
    /// Stored and encoded as a signed int like the flow fields above it; nothing here converts
    /// between units.
    /// </summary>
    private int cIDGasFlowPa_;
    public const int CIDGasPowerRatioPctFieldNumber = 630;
    private uint cIDGasPowerRatioPct_;
    public const int IsCIDGasFlowStableFieldNumber = 640;
    private bool isCIDGasFlowStable_;
    public const int MainProbeHVVFieldNumber = 700;
    /// <summary>
    /// The probe voltage fields are signed ints, so negative voltages round-trip; each has a
    /// matching bool error flag, and the class keeps no link between a value and its flag.
    /// </summary>
    private int mainProbeHVV_;
    public const int HasMainProbeHVErrorFieldNumber = 710;
    private bool hasMainProbeHVError_;
    public const int SubProbeHVVFieldNumber = 720;
    private int subProbeHVV_;
    public const int HasSubProbeHVErrorFieldNumber = 730;
    private bool hasSubProbeHVError_;
    public const int QarrayRFMVOrDigitFieldNumber = 740;
    private int qarrayRFMVOrDigit_;
    public const int HasQarrayRFErrorFieldNumber = 750;
    private bool hasQarrayRFError_;
    public const int Q1RFDigitFieldNumber = 760;
    private int q1RFDigit_;
    public const int HasQ1RFErrorFieldNumber = 770;
    private bool hasQ1RFError_;
    public const int IsOnlyQ1RFComponentFieldNumber = 780;
    private bool isOnlyQ1RFComponent_;
    public const int MultipoleRFMVOrDigitFieldNumber = 790;
    private int multipoleRFMVOrDigit_;
    public const int HasMultipoleRFErrorFieldNumber = 800;
    private bool hasMultipoleRFError_;
    public const int CollisionCellRFMVOrDigitFieldNumber = 810;
    private int collisionCellRFMVOrDigit_;
    public const int HasCollisionCellRFErrorFieldNumber = 820;
    private bool hasCollisionCellRFError_;
    public const int IsRFOnEnableFieldNumber = 830;
    private bool isRFOnEnable_;
    public const int FirmwareSHVersionFieldNumber = 900;
    /// <summary>
    /// Initialized to "" so that the Length checks in WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom never meet null; the setter keeps it that way by rejecting null.
    /// </summary>
    private string firmwareSHVersion_ = "";
    public const int FirmwareZynqPSVersionFieldNumber = 910;
    private string firmwareZynqPSVersion_ = "";
    public const int FirmwareZynqPLVersionFieldNumber = 920;
    private string firmwareZynqPLVersion_ = "";
    public const int FirmwareEZUSBVersionFieldNumber = 930;
    private string firmwareEZUSBVersion_ = "";
    public const int DigitizerVersionFieldNumber = 940;
    private string digitizerVersion_ = "";
    public const int CPLDVersionFieldNumber = 950;
    private string cPLDVersion_ = "";
    public const int DitizerBoardStatusFieldNumber = 960;
    /// <summary>
    /// Starts null, which is the only way this message records "absent"; once any non-null instance
    /// is assigned, it is written even if both of its flags are false.
    /// </summary>
    private QTFLInstrumentStatus.Types.DigitizerStatus ditizerBoardStatus_;
    public const int PiraniGaugePressureUPaFieldNumber = 1000;
    private uint piraniGaugePressureUPa_;
    public const int IsIonGaugeOnFieldNumber = 1010;
    private bool isIonGaugeOn_;
    public const int IonGaugePressureUPaFieldNumber = 1020;
    private uint ionGaugePressureUPa_;
    public const int IsBAGaugeOnFieldNumber = 1030;
    private bool isBAGaugeOn_;
    public const int BAGaugePressureUPaFieldNumber = 1040;
    private uint bAGaugePressureUPa_;
    public const int LeakCheckHeatConductionFieldNumber = 1100;
    /// <summary>
    /// The only double field; it is written as fixed 8 bytes with wire type 1 rather than as a
    /// varint, and only when it differs from 0D. Because -0.0 == 0D is true, a negative zero is
    /// also left out and reads back as 0.0.
    /// </summary>
    private double leakCheckHeatConduction_;
    public const int IsAnalysisEnabledFieldNumber = 1110;
    private bool isAnalysisEnabled_;
    public const int CanReduceRmpUpWaitTimeFieldNumber = 1120;
    private bool canReduceRmpUpWaitTime_;
    public const int IsUnstableModeFieldNumber = 1130;
    private bool isUnstableMode_;
    public const int IsRmpUpSpdWaitTimeModeNormalFieldNumber = 1140;
    /// <summary>
    /// The highest field number, 1140, gives tag 1140 &lt;&lt; 3 = 9120, still below 16384, so it
    /// also fits in two tag bytes (160, 71).
    /// </summary>
    private bool isRmpUpSpdWaitTimeModeNormal_;

    /// <summary>
    /// Plain pass-through property like most of the ones below: the getter returns the backing
    /// field and the setter stores the value unchanged, so all checking or scaling has to happen in
    /// calling code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SubInterfaceType {
      get { return subInterfaceType_; }
      set {
        subInterfaceType_ = value;
      }
    }

    /// <summary>
    /// DL
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DLTemperature001C {
      get { return dLTemperature001C_; }
      set {
        dLTemperature001C_ = value;
      }
    }

    /// <summary>
    /// The stored value is the raw uint handed in; there is no clamp, so a value such as 500 is
    /// accepted and encoded like any other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DLHeaterPowerRatioPct {
      get { return dLHeaterPowerRatioPct_; }
      set {
        dLHeaterPowerRatioPct_ = value;
      }
    }

    /// <summary>
    /// The class enforces no rule across fields: a stability flag, its temperature and its power
    /// ratio are set independently, so a message can say stable while carrying any temperature at
    /// all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDLTemperatureStable {
      get { return isDLTemperatureStable_; }
      set {
        isDLTemperatureStable_ = value;
      }
    }

    /// <summary>
    /// MainInterface
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainInterfaceTemperature001C {
      get { return mainInterfaceTemperature001C_; }
      set {
        mainInterfaceTemperature001C_ = value;
      }
    }

    /// <summary>
    /// Same uint pattern as the DL heater ratio; setting it to 0 makes the field disappear from the
    /// encoded bytes and from the hash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MainInterfaceHeaterPowerRatioPct {
      get { return mainInterfaceHeaterPowerRatioPct_; }
      set {
        mainInterfaceHeaterPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMainInterfaceTemperatureStable {
      get { return isMainInterfaceTemperatureStable_; }
      set {
        isMainInterfaceTemperatureStable_ = value;
      }
    }

    /// <summary>
    /// HeatBlock
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeatBlockTemperature001C {
      // Reads and writes only its own backing field; changing it has no side effect on the
      // matching power ratio or stability flag.
      get { return heatBlockTemperature001C_; }
      set {
        heatBlockTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HeatBlockHeaterPowerRatioPct {
      get { return heatBlockHeaterPowerRatioPct_; }
      set {
        heatBlockHeaterPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeatBlockTemperatureStable {
      get { return isHeatBlockTemperatureStable_; }
      set {
        isHeatBlockTemperatureStable_ = value;
      }
    }

    /// <summary>
    /// Q1RFCylinder
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1RFCTemperature001C {
      get { return q1RFCTemperature001C_; }
      set {
        q1RFCTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1RFCHeaterPowerRatioPct {
      get { return q1RFCHeaterPowerRatioPct_; }
      set {
        q1RFCHeaterPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsQ1RFCTemperatureStable {
      get { return isQ1RFCTemperatureStable_; }
      set {
        isQ1RFCTemperatureStable_ = value;
      }
    }

    /// <summary>
    /// 装置雰囲気
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InstrumentAmbientTemperature001C {
      get { return instrumentAmbientTemperature001C_; }
      set {
        instrumentAmbientTemperature001C_ = value;
      }
    }

    /// <summary>
    /// PulserUnit
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PulserUnitTemperature001C {
      get { return pulserUnitTemperature001C_; }
      set {
        pulserUnitTemperature001C_ = value;
      }
    }

    /// <summary>
    /// DigitizerBoard
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DigitizerBoardTemperature001C {
      // Because this property is uint, readers that treat all temperatures alike need a conversion
      // here that the neighbouring int properties do not need.
      get { return digitizerBoardTemperature001C_; }
      set {
        digitizerBoardTemperature001C_ = value;
      }
    }

    /// <summary>
    /// 飛行管
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FlightTubeCenterTemperature001C {
      get { return flightTubeCenterTemperature001C_; }
      set {
        flightTubeCenterTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FlightTubeUpsideHeaterTemperature001C {
      get { return flightTubeUpsideHeaterTemperature001C_; }
      set {
        flightTubeUpsideHeaterTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FlightTubeDownsideHeaterTemperature001C {
      get { return flightTubeDownsideHeaterTemperature001C_; }
      set {
        flightTubeDownsideHeaterTemperature001C_ = value;
      }
    }

    /// <summary>
    /// The setter does not check this value against the downside heater's ratio; each flight-tube
    /// heater field is stored on its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FlightTubeUpsideHeaterPowerRatio01Pct {
      get { return flightTubeUpsideHeaterPowerRatio01Pct_; }
      set {
        flightTubeUpsideHeaterPowerRatio01Pct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FlightTubeDownsideHeaterPowerRatio01Pct {
      get { return flightTubeDownsideHeaterPowerRatio01Pct_; }
      set {
        flightTubeDownsideHeaterPowerRatio01Pct_ = value;
      }
    }

    /// <summary>
    /// A true value costs 3 bytes on the wire, since field 300 takes two tag bytes plus the
    /// one-byte bool.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFlightTubeCenterTemperatureStable {
      get { return isFlightTubeCenterTemperatureStable_; }
      set {
        isFlightTubeCenterTemperatureStable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FlightTubeHVTemperature001C {
      get { return flightTubeHVTemperature001C_; }
      set {
        flightTubeHVTemperature001C_ = value;
      }
    }

    /// <summary>
    /// ファン周り雰囲気
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UpsideFanAmbientTemperature001C {
      get { return upsideFanAmbientTemperature001C_; }
      set {
        upsideFanAmbientTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DownsideFanAmbientTemperature001C {
      get { return downsideFanAmbientTemperature001C_; }
      set {
        downsideFanAmbientTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TurboPumpQPAmbientTemperature001C {
      get { return turboPumpQPAmbientTemperature001C_; }
      set {
        turboPumpQPAmbientTemperature001C_ = value;
      }
    }

    /// <summary>
    /// TOFベース中心
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TOFBaseTemperature001C {
      // The three TOF base temperatures (centre, front, back) are separate fields with no derived
      // average or check between them.
      get { return tOFBaseTemperature001C_; }
      set {
        tOFBaseTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TOFBaseFrontTemperature001C {
      get { return tOFBaseFrontTemperature001C_; }
      set {
        tOFBaseFrontTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TOFBaseBackTemperature001C {
      get { return tOFBaseBackTemperature001C_; }
      set {
        tOFBaseBackTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TOFBaseHeaterPowerRatio01Pct {
      get { return tOFBaseHeaterPowerRatio01Pct_; }
      set {
        tOFBaseHeaterPowerRatio01Pct_ = value;
      }
    }

    /// <summary>
    /// TOF雰囲気
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TOFAmbientTemperature001C {
      // Field number 410 gives tag 3280, written as bytes (208, 25); it is the first field after
      // the gap following field 380.
      get { return tOFAmbientTemperature001C_; }
      set {
        tOFAmbientTemperature001C_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int REF1HVTemperature001C {
      get { return rEF1HVTemperature001C_; }
      set {
        rEF1HVTemperature001C_ = value;
      }
    }

    /// <summary>
    /// Neb. Gas
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NebulizingGasFlowMLPerMin {
      // Signed like every flow property; a flow of 0 is not written and cannot be distinguished
      // from a flow that was never reported.
      get { return nebulizingGasFlowMLPerMin_; }
      set {
        nebulizingGasFlowMLPerMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NebulizingGasPowerRatioPct {
      get { return nebulizingGasPowerRatioPct_; }
      set {
        nebulizingGasPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNebulizingGasFlowStable {
      get { return isNebulizingGasFlowStable_; }
      set {
        isNebulizingGasFlowStable_ = value;
      }
    }

    /// <summary>
    /// Sub Neb. Gas
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SubNebulizingGasFlowMLPerMin {
      get { return subNebulizingGasFlowMLPerMin_; }
      set {
        subNebulizingGasFlowMLPerMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SubNebulizingGasPowerRatioPct {
      get { return subNebulizingGasPowerRatioPct_; }
      set {
        subNebulizingGasPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSubNebulizingGasFlowStable {
      get { return isSubNebulizingGasFlowStable_; }
      set {
        isSubNebulizingGasFlowStable_ = value;
      }
    }

    /// <summary>
    /// Heating Gas
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeatingGasFlowMLPerMin {
      get { return heatingGasFlowMLPerMin_; }
      set {
        heatingGasFlowMLPerMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HeatingGasPowerRatioPct {
      get { return heatingGasPowerRatioPct_; }
      set {
        heatingGasPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeatingGasFlowStable {
      get { return isHeatingGasFlowStable_; }
      set {
        isHeatingGasFlowStable_ = value;
      }
    }

    /// <summary>
    /// Drying Gas
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DryingGasFlowMLPerMin {
      get { return dryingGasFlowMLPerMin_; }
      set {
        dryingGasFlowMLPerMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DryingGasFlowPowerRatioPct {
      get { return dryingGasFlowPowerRatioPct_; }
      set {
        dryingGasFlowPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDryingGasFlowStable {
      get { return isDryingGasFlowStable_; }
      set {
        isDryingGasFlowStable_ = value;
      }
    }

    /// <summary>
    /// CID Gas
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CIDGasFlowPa {
      // Stored as int and encoded with the Int32 methods; nothing here converts it to or from a
      // flow in other units.
      get { return cIDGasFlowPa_; }
      set {
        cIDGasFlowPa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CIDGasPowerRatioPct {
      get { return cIDGasPowerRatioPct_; }
      set {
        cIDGasPowerRatioPct_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCIDGasFlowStable {
      get { return isCIDGasFlowStable_; }
      set {
        isCIDGasFlowStable_ = value;
      }
    }

    /// <summary>
    /// ESIの状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainProbeHVV {
      // The setter stores the voltage as given; whether the paired HasMainProbeHVError is set is
      // left entirely to the caller.
      get { return mainProbeHVV_; }
      set {
        mainProbeHVV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMainProbeHVError {
      get { return hasMainProbeHVError_; }
      set {
        hasMainProbeHVError_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SubProbeHVV {
      get { return subProbeHVV_; }
      set {
        subProbeHVV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSubProbeHVError {
      get { return hasSubProbeHVError_; }
      set {
        hasSubProbeHVError_ = value;
      }
    }

    /// <summary>
    /// Q-Array
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int QarrayRFMVOrDigit {
      // Holds one int whose meaning the class does not record; nothing here tags which
      // interpretation a given value uses, so callers must agree on it elsewhere.
      get { return qarrayRFMVOrDigit_; }
      set {
        qarrayRFMVOrDigit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasQarrayRFError {
      get { return hasQarrayRFError_; }
      set {
        hasQarrayRFError_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Q1RFDigit {
      get { return q1RFDigit_; }
      set {
        q1RFDigit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasQ1RFError {
      get { return hasQ1RFError_; }
      set {
        hasQ1RFError_ = value;
      }
    }

    /// <summary>
    /// Independent bool; setting it does not clear or check Q1RFDigit or HasQ1RFError.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOnlyQ1RFComponent {
      get { return isOnlyQ1RFComponent_; }
      set {
        isOnlyQ1RFComponent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MultipoleRFMVOrDigit {
      get { return multipoleRFMVOrDigit_; }
      set {
        multipoleRFMVOrDigit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMultipoleRFError {
      get { return hasMultipoleRFError_; }
      set {
        hasMultipoleRFError_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CollisionCellRFMVOrDigit {
      get { return collisionCellRFMVOrDigit_; }
      set {
        collisionCellRFMVOrDigit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCollisionCellRFError {
      get { return hasCollisionCellRFError_; }
      set {
        hasCollisionCellRFError_ = value;
      }
    }

    /// <summary>
    /// Written only when true, with tag bytes (240, 51) for field 830.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRFOnEnable {
      get { return isRFOnEnable_; }
      set {
        isRFOnEnable_ = value;
      }
    }

    /// <summary>
    /// ファームウェアバージョン
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirmwareSHVersion {
      get { return firmwareSHVersion_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException when given null, so a
        // version string can be cleared only by assigning "", which also removes it from the
        // encoded bytes.
        firmwareSHVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirmwareZynqPSVersion {
      get { return firmwareZynqPSVersion_; }
      set {
        firmwareZynqPSVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirmwareZynqPLVersion {
      get { return firmwareZynqPLVersion_; }
      set {
        firmwareZynqPLVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirmwareEZUSBVersion {
      get { return firmwareEZUSBVersion_; }
      set {
        firmwareEZUSBVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DigitizerVersion {
      get { return digitizerVersion_; }
      set {
        digitizerVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CPLDVersion {
      get { return cPLDVersion_; }
      set {
        cPLDVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Unlike the string setters, this one accepts null, which removes the nested message; a
    /// non-null value is stored by reference, not copied, so later changes to the assigned object
    /// show through this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QTFLInstrumentStatus.Types.DigitizerStatus DitizerBoardStatus {
      get { return ditizerBoardStatus_; }
      set {
        ditizerBoardStatus_ = value;
      }
    }

    /// <summary>
    /// Pressure fields are uints, so only non-negative integer pressures can be stored; a reading
    /// of 0 is not written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PiraniGaugePressureUPa {
      get { return piraniGaugePressureUPa_; }
      set {
        piraniGaugePressureUPa_ = value;
      }
    }

    /// <summary>
    /// The on/off flag is stored separately from IonGaugePressureUPa, so a message may carry a
    /// pressure while this flag is false, or the reverse.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsIonGaugeOn {
      get { return isIonGaugeOn_; }
      set {
        isIonGaugeOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IonGaugePressureUPa {
      get { return ionGaugePressureUPa_; }
      set {
        ionGaugePressureUPa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBAGaugeOn {
      get { return isBAGaugeOn_; }
      set {
        isBAGaugeOn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BAGaugePressureUPa {
      get { return bAGaugePressureUPa_; }
      set {
        bAGaugePressureUPa_ = value;
      }
    }

    /// <summary>
    /// Compared with != in Equals and with != 0D in WriteTo, CalculateSize and MergeFrom, so any
    /// non-zero double, however small, is written in full as 8 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LeakCheckHeatConduction {
      get { return leakCheckHeatConduction_; }
      set {
        leakCheckHeatConduction_ = value;
      }
    }

    /// <summary>
    /// The last four properties are plain mode flags; like every bool here, false is
    /// indistinguishable from "not sent".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAnalysisEnabled {
      get { return isAnalysisEnabled_; }
      set {
        isAnalysisEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CanReduceRmpUpWaitTime {
      get { return canReduceRmpUpWaitTime_; }
      set {
        canReduceRmpUpWaitTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUnstableMode {
      get { return isUnstableMode_; }
      set {
        isUnstableMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRmpUpSpdWaitTimeModeNormal {
      get { return isRmpUpSpdWaitTimeModeNormal_; }
      set {
        isRmpUpSpdWaitTimeModeNormal_ = value;
      }
    }

    /// <summary>
    /// The as cast turns any object of another type into null, so Equals with a string, a boxed
    /// number or null returns false through the typed overload.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QTFLInstrumentStatus);
    }

    /// <summary>
    /// Compares field by field in declaration order and returns false at the first difference; the
    /// reference checks first settle the null and same-instance cases without looking at any field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QTFLInstrumentStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MainInterfaceType != other.MainInterfaceType) return false;
      if (SubInterfaceType != other.SubInterfaceType) return false;
      if (DLTemperature001C != other.DLTemperature001C) return false;
      if (DLHeaterPowerRatioPct != other.DLHeaterPowerRatioPct) return false;
      if (IsDLTemperatureStable != other.IsDLTemperatureStable) return false;
      if (MainInterfaceTemperature001C != other.MainInterfaceTemperature001C) return false;
      if (MainInterfaceHeaterPowerRatioPct != other.MainInterfaceHeaterPowerRatioPct) return false;
      if (IsMainInterfaceTemperatureStable != other.IsMainInterfaceTemperatureStable) return false;
      if (HeatBlockTemperature001C != other.HeatBlockTemperature001C) return false;
      if (HeatBlockHeaterPowerRatioPct != other.HeatBlockHeaterPowerRatioPct) return false;
      if (IsHeatBlockTemperatureStable != other.IsHeatBlockTemperatureStable) return false;
      if (Q1RFCTemperature001C != other.Q1RFCTemperature001C) return false;
      if (Q1RFCHeaterPowerRatioPct != other.Q1RFCHeaterPowerRatioPct) return false;
      if (IsQ1RFCTemperatureStable != other.IsQ1RFCTemperatureStable) return false;
      if (InstrumentAmbientTemperature001C != other.InstrumentAmbientTemperature001C) return false;
      if (PulserUnitTemperature001C != other.PulserUnitTemperature001C) return false;
      if (DigitizerBoardTemperature001C != other.DigitizerBoardTemperature001C) return false;
      if (FlightTubeCenterTemperature001C != other.FlightTubeCenterTemperature001C) return false;
      if (FlightTubeUpsideHeaterTemperature001C != other.FlightTubeUpsideHeaterTemperature001C) return false;
      if (FlightTubeDownsideHeaterTemperature001C != other.FlightTubeDownsideHeaterTemperature001C) return false;
      if (FlightTubeUpsideHeaterPowerRatio01Pct != other.FlightTubeUpsideHeaterPowerRatio01Pct) return false;
      if (FlightTubeDownsideHeaterPowerRatio01Pct != other.FlightTubeDownsideHeaterPowerRatio01Pct) return false;
      if (IsFlightTubeCenterTemperatureStable != other.IsFlightTubeCenterTemperatureStable) return false;
      if (FlightTubeHVTemperature001C != other.FlightTubeHVTemperature001C) return false;
      if (UpsideFanAmbientTemperature001C != other.UpsideFanAmbientTemperature001C) return false;
      if (DownsideFanAmbientTemperature001C != other.DownsideFanAmbientTemperature001C) return false;
      if (TurboPumpQPAmbientTemperature001C != other.TurboPumpQPAmbientTemperature001C) return false;
      if (TOFBaseTemperature001C != other.TOFBaseTemperature001C) return false;
      if (TOFBaseFrontTemperature001C != other.TOFBaseFrontTemperature001C) return false;
      if (TOFBaseBackTemperature001C != other.TOFBaseBackTemperature001C) return false;
      if (TOFBaseHeaterPowerRatio01Pct != other.TOFBaseHeaterPowerRatio01Pct) return false;
      if (TOFAmbientTemperature001C != other.TOFAmbientTemperature001C) return false;
      if (REF1HVTemperature001C != other.REF1HVTemperature001C) return false;
      if (NebulizingGasFlowMLPerMin != other.NebulizingGasFlowMLPerMin) return false;
      if (NebulizingGasPowerRatioPct != other.NebulizingGasPowerRatioPct) return false;
      if (IsNebulizingGasFlowStable != other.IsNebulizingGasFlowStable) return false;
      if (SubNebulizingGasFlowMLPerMin != other.SubNebulizingGasFlowMLPerMin) return false;
      if (SubNebulizingGasPowerRatioPct != other.SubNebulizingGasPowerRatioPct) return false;
      if (IsSubNebulizingGasFlowStable != other.IsSubNebulizingGasFlowStable) return false;
      if (HeatingGasFlowMLPerMin != other.HeatingGasFlowMLPerMin) return false;
      if (HeatingGasPowerRatioPct != other.HeatingGasPowerRatioPct) return false;
      if (IsHeatingGasFlowStable != other.IsHeatingGasFlowStable) return false;
      if (DryingGasFlowMLPerMin != other.DryingGasFlowMLPerMin) return false;
      if (DryingGasFlowPowerRatioPct != other.DryingGasFlowPowerRatioPct) return false;
      if (IsDryingGasFlowStable != other.IsDryingGasFlowStable) return false;
      if (CIDGasFlowPa != other.CIDGasFlowPa) return false;
      if (CIDGasPowerRatioPct != other.CIDGasPowerRatioPct) return false;
      if (IsCIDGasFlowStable != other.IsCIDGasFlowStable) return false;
      if (MainProbeHVV != other.MainProbeHVV) return false;
      if (HasMainProbeHVError != other.HasMainProbeHVError) return false;
      if (SubProbeHVV != other.SubProbeHVV) return false;
      if (HasSubProbeHVError != other.HasSubProbeHVError) return false;
      if (QarrayRFMVOrDigit != other.QarrayRFMVOrDigit) return false;
      if (HasQarrayRFError != other.HasQarrayRFError) return false;
      if (Q1RFDigit != other.Q1RFDigit) return false;
      if (HasQ1RFError != other.HasQ1RFError) return false;
      if (IsOnlyQ1RFComponent != other.IsOnlyQ1RFComponent) return false;
      if (MultipoleRFMVOrDigit != other.MultipoleRFMVOrDigit) return false;
      if (HasMultipoleRFError != other.HasMultipoleRFError) return false;
      if (CollisionCellRFMVOrDigit != other.CollisionCellRFMVOrDigit) return false;
      if (HasCollisionCellRFError != other.HasCollisionCellRFError) return false;
      if (IsRFOnEnable != other.IsRFOnEnable) return false;
      // String fields are compared with the C# != operator, which compares contents ordinally, so
      // "1.0" and "1.00" differ and so do strings that differ only in letter case.
      if (FirmwareSHVersion != other.FirmwareSHVersion) return false;
      if (FirmwareZynqPSVersion != other.FirmwareZynqPSVersion) return false;
      if (FirmwareZynqPLVersion != other.FirmwareZynqPLVersion) return false;
      if (FirmwareEZUSBVersion != other.FirmwareEZUSBVersion) return false;
      if (DigitizerVersion != other.DigitizerVersion) return false;
      if (CPLDVersion != other.CPLDVersion) return false;
      // object.Equals treats two nulls as equal and one null as unequal, and otherwise calls
      // DigitizerStatus.Equals; so a message holding an empty DigitizerStatus does not equal one
      // holding null, even though both nested flags read false.
      if (!object.Equals(DitizerBoardStatus, other.DitizerBoardStatus)) return false;
      if (PiraniGaugePressureUPa != other.PiraniGaugePressureUPa) return false;
      if (IsIonGaugeOn != other.IsIonGaugeOn) return false;
      if (IonGaugePressureUPa != other.IonGaugePressureUPa) return false;
      if (IsBAGaugeOn != other.IsBAGaugeOn) return false;
      if (BAGaugePressureUPa != other.BAGaugePressureUPa) return false;
      if (LeakCheckHeatConduction != other.LeakCheckHeatConduction) return false;
      if (IsAnalysisEnabled != other.IsAnalysisEnabled) return false;
      if (CanReduceRmpUpWaitTime != other.CanReduceRmpUpWaitTime) return false;
      if (IsUnstableMode != other.IsUnstableMode) return false;
      if (IsRmpUpSpdWaitTimeModeNormal != other.IsRmpUpSpdWaitTimeModeNormal) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field's hash; skipping defaults keeps the hash in
      // step with the encoding. XOR ignores order, so int fields with MainInterfaceType = 3,
      // SubInterfaceType = 5 give 1 ^ 3 ^ 5 = 7, and swapping the two values also gives 7.
      int hash = 1;
      if (MainInterfaceType != 0) hash ^= MainInterfaceType.GetHashCode();
      if (SubInterfaceType != 0) hash ^= SubInterfaceType.GetHashCode();
      if (DLTemperature001C != 0) hash ^= DLTemperature001C.GetHashCode();
      if (DLHeaterPowerRatioPct != 0) hash ^= DLHeaterPowerRatioPct.GetHashCode();
      // true.GetHashCode() is 1, so a message whose only non-default field is this flag hashes to
      // 1 ^ 1 = 0, and two true flags cancel out back to 1.
      if (IsDLTemperatureStable != false) hash ^= IsDLTemperatureStable.GetHashCode();
      if (MainInterfaceTemperature001C != 0) hash ^= MainInterfaceTemperature001C.GetHashCode();
      if (MainInterfaceHeaterPowerRatioPct != 0) hash ^= MainInterfaceHeaterPowerRatioPct.GetHashCode();
      if (IsMainInterfaceTemperatureStable != false) hash ^= IsMainInterfaceTemperatureStable.GetHashCode();
      if (HeatBlockTemperature001C != 0) hash ^= HeatBlockTemperature001C.GetHashCode();
      if (HeatBlockHeaterPowerRatioPct != 0) hash ^= HeatBlockHeaterPowerRatioPct.GetHashCode();
      if (IsHeatBlockTemperatureStable != false) hash ^= IsHeatBlockTemperatureStable.GetHashCode();
      if (Q1RFCTemperature001C != 0) hash ^= Q1RFCTemperature001C.GetHashCode();
      if (Q1RFCHeaterPowerRatioPct != 0) hash ^= Q1RFCHeaterPowerRatioPct.GetHashCode();
      if (IsQ1RFCTemperatureStable != false) hash ^= IsQ1RFCTemperatureStable.GetHashCode();
      if (InstrumentAmbientTemperature001C != 0) hash ^= InstrumentAmbientTemperature001C.GetHashCode();
      if (PulserUnitTemperature001C != 0) hash ^= PulserUnitTemperature001C.GetHashCode();
      if (DigitizerBoardTemperature001C != 0) hash ^= DigitizerBoardTemperature001C.GetHashCode();
      if (FlightTubeCenterTemperature001C != 0) hash ^= FlightTubeCenterTemperature001C.GetHashCode();
      if (FlightTubeUpsideHeaterTemperature001C != 0) hash ^= FlightTubeUpsideHeaterTemperature001C.GetHashCode();
      if (FlightTubeDownsideHeaterTemperature001C != 0) hash ^= FlightTubeDownsideHeaterTemperature001C.GetHashCode();
      if (FlightTubeUpsideHeaterPowerRatio01Pct != 0) hash ^= FlightTubeUpsideHeaterPowerRatio01Pct.GetHashCode();
      if (FlightTubeDownsideHeaterPowerRatio01Pct != 0) hash ^= FlightTubeDownsideHeaterPowerRatio01Pct.GetHashCode();
      if (IsFlightTubeCenterTemperatureStable != false) hash ^= IsFlightTubeCenterTemperatureStable.GetHashCode();
      if (FlightTubeHVTemperature001C != 0) hash ^= FlightTubeHVTemperature001C.GetHashCode();
      if (UpsideFanAmbientTemperature001C != 0) hash ^= UpsideFanAmbientTemperature001C.GetHashCode();
      if (DownsideFanAmbientTemperature001C != 0) hash ^= DownsideFanAmbientTemperature001C.GetHashCode();
      if (TurboPumpQPAmbientTemperature001C != 0) hash ^= TurboPumpQPAmbientTemperature001C.GetHashCode();
      if (TOFBaseTemperature001C != 0) hash ^= TOFBaseTemperature001C.GetHashCode();
      if (TOFBaseFrontTemperature001C != 0) hash ^= TOFBaseFrontTemperature001C.GetHashCode();
      if (TOFBaseBackTemperature001C != 0) hash ^= TOFBaseBackTemperature001C.GetHashCode();
      if (TOFBaseHeaterPowerRatio01Pct != 0) hash ^= TOFBaseHeaterPowerRatio01Pct.GetHashCode();
      if (TOFAmbientTemperature001C != 0) hash ^= TOFAmbientTemperature001C.GetHashCode();
      if (REF1HVTemperature001C != 0) hash ^= REF1HVTemperature001C.GetHashCode();
      if (NebulizingGasFlowMLPerMin != 0) hash ^= NebulizingGasFlowMLPerMin.GetHashCode();
      if (NebulizingGasPowerRatioPct != 0) hash ^= NebulizingGasPowerRatioPct.GetHashCode();
      if (IsNebulizingGasFlowStable != false) hash ^= IsNebulizingGasFlowStable.GetHashCode();
      if (SubNebulizingGasFlowMLPerMin != 0) hash ^= SubNebulizingGasFlowMLPerMin.GetHashCode();
      if (SubNebulizingGasPowerRatioPct != 0) hash ^= SubNebulizingGasPowerRatioPct.GetHashCode();
      if (IsSubNebulizingGasFlowStable != false) hash ^= IsSubNebulizingGasFlowStable.GetHashCode();
      if (HeatingGasFlowMLPerMin != 0) hash ^= HeatingGasFlowMLPerMin.GetHashCode();
      if (HeatingGasPowerRatioPct != 0) hash ^= HeatingGasPowerRatioPct.GetHashCode();
      if (IsHeatingGasFlowStable != false) hash ^= IsHeatingGasFlowStable.GetHashCode();
      if (DryingGasFlowMLPerMin != 0) hash ^= DryingGasFlowMLPerMin.GetHashCode();
      if (DryingGasFlowPowerRatioPct != 0) hash ^= DryingGasFlowPowerRatioPct.GetHashCode();
      if (IsDryingGasFlowStable != false) hash ^= IsDryingGasFlowStable.GetHashCode();
      if (CIDGasFlowPa != 0) hash ^= CIDGasFlowPa.GetHashCode();
      if (CIDGasPowerRatioPct != 0) hash ^= CIDGasPowerRatioPct.GetHashCode();
      if (IsCIDGasFlowStable != false) hash ^= IsCIDGasFlowStable.GetHashCode();
      if (MainProbeHVV != 0) hash ^= MainProbeHVV.GetHashCode();
      if (HasMainProbeHVError != false) hash ^= HasMainProbeHVError.GetHashCode();
      if (SubProbeHVV != 0) hash ^= SubProbeHVV.GetHashCode();
      if (HasSubProbeHVError != false) hash ^= HasSubProbeHVError.GetHashCode();
      if (QarrayRFMVOrDigit != 0) hash ^= QarrayRFMVOrDigit.GetHashCode();
      if (HasQarrayRFError != false) hash ^= HasQarrayRFError.GetHashCode();
      if (Q1RFDigit != 0) hash ^= Q1RFDigit.GetHashCode();
      if (HasQ1RFError != false) hash ^= HasQ1RFError.GetHashCode();
      if (IsOnlyQ1RFComponent != false) hash ^= IsOnlyQ1RFComponent.GetHashCode();
      if (MultipoleRFMVOrDigit != 0) hash ^= MultipoleRFMVOrDigit.GetHashCode();
      if (HasMultipoleRFError != false) hash ^= HasMultipoleRFError.GetHashCode();
      if (CollisionCellRFMVOrDigit != 0) hash ^= CollisionCellRFMVOrDigit.GetHashCode();
      if (HasCollisionCellRFError != false) hash ^= HasCollisionCellRFError.GetHashCode();
      if (IsRFOnEnable != false) hash ^= IsRFOnEnable.GetHashCode();
      if (FirmwareSHVersion.Length != 0) hash ^= FirmwareSHVersion.GetHashCode();
      if (FirmwareZynqPSVersion.Length != 0) hash ^= FirmwareZynqPSVersion.GetHashCode();
      if (FirmwareZynqPLVersion.Length != 0) hash ^= FirmwareZynqPLVersion.GetHashCode();
      if (FirmwareEZUSBVersion.Length != 0) hash ^= FirmwareEZUSBVersion.GetHashCode();
      if (DigitizerVersion.Length != 0) hash ^= DigitizerVersion.GetHashCode();
      if (CPLDVersion.Length != 0) hash ^= CPLDVersion.GetHashCode();
      // Tests the backing field for null rather than the property, matching the presence rule used
      // by WriteTo and CalculateSize for the nested message.
      if (ditizerBoardStatus_ != null) hash ^= DitizerBoardStatus.GetHashCode();
      if (PiraniGaugePressureUPa != 0) hash ^= PiraniGaugePressureUPa.GetHashCode();
      if (IsIonGaugeOn != false) hash ^= IsIonGaugeOn.GetHashCode();
      if (IonGaugePressureUPa != 0) hash ^= IonGaugePressureUPa.GetHashCode();
      if (IsBAGaugeOn != false) hash ^= IsBAGaugeOn.GetHashCode();
      if (BAGaugePressureUPa != 0) hash ^= BAGaugePressureUPa.GetHashCode();
      if (LeakCheckHeatConduction != 0D) hash ^= LeakCheckHeatConduction.GetHashCode();
      if (IsAnalysisEnabled != false) hash ^= IsAnalysisEnabled.GetHashCode();
      if (CanReduceRmpUpWaitTime != false) hash ^= CanReduceRmpUpWaitTime.GetHashCode();
      if (IsUnstableMode != false) hash ^= IsUnstableMode.GetHashCode();
      if (IsRmpUpSpdWaitTimeModeNormal != false) hash ^= IsRmpUpSpdWaitTimeModeNormal.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Delegates to the library's JSON diagnostic formatter, which uses the descriptor above for
      // field names; fields left at their defaults are left out of the text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each present field as its precomputed tag bytes followed by its value, in ascending
    /// field-number order; each tag is the varint of fieldNumber &lt;&lt; 3 | wireType, with wire
    /// type 0 for ints and bools, 2 for strings and messages and 1 for the double.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MainInterfaceType != 0) {
        // 80 is 10 << 3 | 0, field 10 as a varint, and fits in one byte; with MainInterfaceType =
        // 1 and nothing else set, the whole output is the two bytes 80, 1.
        output.WriteRawTag(80);
        output.WriteInt32(MainInterfaceType);
      }
      if (SubInterfaceType != 0) {
        // 160 = 20 << 3 does not fit in seven bits, so it is split into its low seven bits 32 with
        // the continuation bit set (32 + 128 = 160) followed by the remaining 1.
        output.WriteRawTag(160, 1);
        output.WriteInt32(SubInterfaceType);
      }
      if (DLTemperature001C != 0) {
        // Field 100 gives 800 = 6 × 128 + 32, so the bytes are 32 + 128 = 160 and then 6.
        output.WriteRawTag(160, 6);
        output.WriteInt32(DLTemperature001C);
      }
      if (DLHeaterPowerRatioPct != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(DLHeaterPowerRatioPct);
      }
      if (IsDLTemperatureStable != false) {
        output.WriteRawTag(192, 7);
        output.WriteBool(IsDLTemperatureStable);
      }
      if (MainInterfaceTemperature001C != 0) {
        output.WriteRawTag(144, 8);
        output.WriteInt32(MainInterfaceTemperature001C);
      }
      if (MainInterfaceHeaterPowerRatioPct != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(MainInterfaceHeaterPowerRatioPct);
      }
      if (IsMainInterfaceTemperatureStable != false) {
        output.WriteRawTag(176, 9);
        output.WriteBool(IsMainInterfaceTemperatureStable);
      }
      if (HeatBlockTemperature001C != 0) {
        output.WriteRawTag(128, 10);
        output.WriteInt32(HeatBlockTemperature001C);
      }
      if (HeatBlockHeaterPowerRatioPct != 0) {
        output.WriteRawTag(208, 10);
        output.WriteUInt32(HeatBlockHeaterPowerRatioPct);
      }
      if (IsHeatBlockTemperatureStable != false) {
        output.WriteRawTag(160, 11);
        output.WriteBool(IsHeatBlockTemperatureStable);
      }
      if (Q1RFCTemperature001C != 0) {
        output.WriteRawTag(240, 11);
        output.WriteInt32(Q1RFCTemperature001C);
      }
      if (Q1RFCHeaterPowerRatioPct != 0) {
        output.WriteRawTag(192, 12);
        output.WriteUInt32(Q1RFCHeaterPowerRatioPct);
      }
      if (IsQ1RFCTemperatureStable != false) {
        output.WriteRawTag(144, 13);
        output.WriteBool(IsQ1RFCTemperatureStable);
      }
      if (InstrumentAmbientTemperature001C != 0) {
        output.WriteRawTag(224, 13);
        output.WriteInt32(InstrumentAmbientTemperature001C);
      }
      if (PulserUnitTemperature001C != 0) {
        output.WriteRawTag(176, 14);
        output.WriteInt32(PulserUnitTemperature001C);
      }
      if (DigitizerBoardTemperature001C != 0) {
        output.WriteRawTag(128, 15);
        output.WriteUInt32(DigitizerBoardTemperature001C);
      }
      if (FlightTubeCenterTemperature001C != 0) {
        output.WriteRawTag(208, 15);
        output.WriteInt32(FlightTubeCenterTemperature001C);
      }
      if (FlightTubeUpsideHeaterTemperature001C != 0) {
        output.WriteRawTag(160, 16);
        output.WriteInt32(FlightTubeUpsideHeaterTemperature001C);
      }
      if (FlightTubeDownsideHeaterTemperature001C != 0) {
        output.WriteRawTag(240, 16);
        output.WriteInt32(FlightTubeDownsideHeaterTemperature001C);
      }
      if (FlightTubeUpsideHeaterPowerRatio01Pct != 0) {
        output.WriteRawTag(192, 17);
        output.WriteUInt32(FlightTubeUpsideHeaterPowerRatio01Pct);
      }
      if (FlightTubeDownsideHeaterPowerRatio01Pct != 0) {
        output.WriteRawTag(144, 18);
        output.WriteUInt32(FlightTubeDownsideHeaterPowerRatio01Pct);
      }
      if (IsFlightTubeCenterTemperatureStable != false) {
        output.WriteRawTag(224, 18);
        output.WriteBool(IsFlightTubeCenterTemperatureStable);
      }
      if (FlightTubeHVTemperature001C != 0) {
        output.WriteRawTag(176, 19);
        output.WriteInt32(FlightTubeHVTemperature001C);
      }
      if (UpsideFanAmbientTemperature001C != 0) {
        output.WriteRawTag(128, 20);
        output.WriteInt32(UpsideFanAmbientTemperature001C);
      }
      if (DownsideFanAmbientTemperature001C != 0) {
        output.WriteRawTag(208, 20);
        output.WriteInt32(DownsideFanAmbientTemperature001C);
      }
      if (TurboPumpQPAmbientTemperature001C != 0) {
        output.WriteRawTag(160, 21);
        output.WriteInt32(TurboPumpQPAmbientTemperature001C);
      }
      if (TOFBaseTemperature001C != 0) {
        output.WriteRawTag(240, 21);
        output.WriteInt32(TOFBaseTemperature001C);
      }
      if (TOFBaseFrontTemperature001C != 0) {
        output.WriteRawTag(192, 22);
        output.WriteInt32(TOFBaseFrontTemperature001C);
      }
      if (TOFBaseBackTemperature001C != 0) {
        output.WriteRawTag(144, 23);
        output.WriteInt32(TOFBaseBackTemperature001C);
      }
      if (TOFBaseHeaterPowerRatio01Pct != 0) {
        output.WriteRawTag(224, 23);
        output.WriteUInt32(TOFBaseHeaterPowerRatio01Pct);
      }
      if (TOFAmbientTemperature001C != 0) {
        // Field 410 gives 3280 = 25 × 128 + 80, so the bytes are 80 + 128 = 208 and then 25.
        output.WriteRawTag(208, 25);
        output.WriteInt32(TOFAmbientTemperature001C);
      }
      if (REF1HVTemperature001C != 0) {
        output.WriteRawTag(160, 26);
        output.WriteInt32(REF1HVTemperature001C);
      }
      if (NebulizingGasFlowMLPerMin != 0) {
        output.WriteRawTag(160, 31);
        output.WriteInt32(NebulizingGasFlowMLPerMin);
      }
      if (NebulizingGasPowerRatioPct != 0) {
        output.WriteRawTag(240, 31);
        output.WriteUInt32(NebulizingGasPowerRatioPct);
      }
      if (IsNebulizingGasFlowStable != false) {
        output.WriteRawTag(192, 32);
        output.WriteBool(IsNebulizingGasFlowStable);
      }
      if (SubNebulizingGasFlowMLPerMin != 0) {
        output.WriteRawTag(144, 33);
        output.WriteInt32(SubNebulizingGasFlowMLPerMin);
      }
      if (SubNebulizingGasPowerRatioPct != 0) {
        output.WriteRawTag(224, 33);
        output.WriteUInt32(SubNebulizingGasPowerRatioPct);
      }
      if (IsSubNebulizingGasFlowStable != false) {
        output.WriteRawTag(176, 34);
        output.WriteBool(IsSubNebulizingGasFlowStable);
      }
      if (HeatingGasFlowMLPerMin != 0) {
        output.WriteRawTag(128, 35);
        output.WriteInt32(HeatingGasFlowMLPerMin);
      }
      if (HeatingGasPowerRatioPct != 0) {
        output.WriteRawTag(208, 35);
        output.WriteUInt32(HeatingGasPowerRatioPct);
      }
      if (IsHeatingGasFlowStable != false) {
        output.WriteRawTag(160, 36);
        output.WriteBool(IsHeatingGasFlowStable);
      }
      if (DryingGasFlowMLPerMin != 0) {
        output.WriteRawTag(240, 36);
        output.WriteInt32(DryingGasFlowMLPerMin);
      }
      if (DryingGasFlowPowerRatioPct != 0) {
        output.WriteRawTag(192, 37);
        output.WriteUInt32(DryingGasFlowPowerRatioPct);
      }
      if (IsDryingGasFlowStable != false) {
        output.WriteRawTag(144, 38);
        output.WriteBool(IsDryingGasFlowStable);
      }
      if (CIDGasFlowPa != 0) {
        // Field 620 gives 4960 = 38 × 128 + 96, so the bytes are 96 + 128 = 224 and then 38.
        output.WriteRawTag(224, 38);
        output.WriteInt32(CIDGasFlowPa);
      }
      if (CIDGasPowerRatioPct != 0) {
        output.WriteRawTag(176, 39);
        output.WriteUInt32(CIDGasPowerRatioPct);
      }
      if (IsCIDGasFlowStable != false) {
        output.WriteRawTag(128, 40);
        output.WriteBool(IsCIDGasFlowStable);
      }
      if (MainProbeHVV != 0) {
        output.WriteRawTag(224, 43);
        output.WriteInt32(MainProbeHVV);
      }
      if (HasMainProbeHVError != false) {
        output.WriteRawTag(176, 44);
        output.WriteBool(HasMainProbeHVError);
      }
      if (SubProbeHVV != 0) {
        output.WriteRawTag(128, 45);
        output.WriteInt32(SubProbeHVV);
      }
      if (HasSubProbeHVError != false) {
        output.WriteRawTag(208, 45);
        output.WriteBool(HasSubProbeHVError);
      }
      if (QarrayRFMVOrDigit != 0) {
        output.WriteRawTag(160, 46);
        output.WriteInt32(QarrayRFMVOrDigit);
      }
      if (HasQarrayRFError != false) {
        output.WriteRawTag(240, 46);
        output.WriteBool(HasQarrayRFError);
      }
      if (Q1RFDigit != 0) {
        output.WriteRawTag(192, 47);
        output.WriteInt32(Q1RFDigit);
      }
      if (HasQ1RFError != false) {
        output.WriteRawTag(144, 48);
        output.WriteBool(HasQ1RFError);
      }
      if (IsOnlyQ1RFComponent != false) {
        output.WriteRawTag(224, 48);
        output.WriteBool(IsOnlyQ1RFComponent);
      }
      if (MultipoleRFMVOrDigit != 0) {
        output.WriteRawTag(176, 49);
        output.WriteInt32(MultipoleRFMVOrDigit);
      }
      if (HasMultipoleRFError != false) {
        output.WriteRawTag(128, 50);
        output.WriteBool(HasMultipoleRFError);
      }
      if (CollisionCellRFMVOrDigit != 0) {
        output.WriteRawTag(208, 50);
        output.WriteInt32(CollisionCellRFMVOrDigit);
      }
      if (HasCollisionCellRFError != false) {
        output.WriteRawTag(160, 51);
        output.WriteBool(HasCollisionCellRFError);
      }
      if (IsRFOnEnable != false) {
        output.WriteRawTag(240, 51);
        output.WriteBool(IsRFOnEnable);
      }
      if (FirmwareSHVersion.Length != 0) {
        // String fields use wire type 2: field 900 gives 900 << 3 | 2 = 7202 = 56 × 128 + 34,
        // written as 162, 56; WriteString then adds the UTF-8 byte length and the bytes.
        output.WriteRawTag(162, 56);
        output.WriteString(FirmwareSHVersion);
      }
      if (FirmwareZynqPSVersion.Length != 0) {
        output.WriteRawTag(242, 56);
        output.WriteString(FirmwareZynqPSVersion);
      }
      if (FirmwareZynqPLVersion.Length != 0) {
        output.WriteRawTag(194, 57);
        output.WriteString(FirmwareZynqPLVersion);
      }
      if (FirmwareEZUSBVersion.Length != 0) {
        output.WriteRawTag(146, 58);
        output.WriteString(FirmwareEZUSBVersion);
      }
      if (DigitizerVersion.Length != 0) {
        output.WriteRawTag(226, 58);
        output.WriteString(DigitizerVersion);
      }
      if (CPLDVersion.Length != 0) {
        output.WriteRawTag(178, 59);
        output.WriteString(CPLDVersion);
      }
      if (ditizerBoardStatus_ != null) {
        // Field 960 with wire type 2 gives 7682 = 60 × 128 + 2, written as 130, 60; WriteMessage
        // then writes the nested message's length, taken from its CalculateSize, followed by its
        // bytes.
        output.WriteRawTag(130, 60);
        output.WriteMessage(DitizerBoardStatus);
      }
      if (PiraniGaugePressureUPa != 0) {
        output.WriteRawTag(192, 62);
        output.WriteUInt32(PiraniGaugePressureUPa);
      }
      if (IsIonGaugeOn != false) {
        output.WriteRawTag(144, 63);
        output.WriteBool(IsIonGaugeOn);
      }
      if (IonGaugePressureUPa != 0) {
        output.WriteRawTag(224, 63);
        output.WriteUInt32(IonGaugePressureUPa);
      }
      if (IsBAGaugeOn != false) {
        output.WriteRawTag(176, 64);
        output.WriteBool(IsBAGaugeOn);
      }
      if (BAGaugePressureUPa != 0) {
        output.WriteRawTag(128, 65);
        output.WriteUInt32(BAGaugePressureUPa);
      }
      if (LeakCheckHeatConduction != 0D) {
        // Field 1100 with wire type 1 gives 8801 = 68 × 128 + 97, written as 225, 68; WriteDouble
        // then writes 8 little-endian bytes.
        output.WriteRawTag(225, 68);
        output.WriteDouble(LeakCheckHeatConduction);
      }
      if (IsAnalysisEnabled != false) {
        output.WriteRawTag(176, 69);
        output.WriteBool(IsAnalysisEnabled);
      }
      if (CanReduceRmpUpWaitTime != false) {
        output.WriteRawTag(128, 70);
        output.WriteBool(CanReduceRmpUpWaitTime);
      }
      if (IsUnstableMode != false) {
        output.WriteRawTag(208, 70);
        output.WriteBool(IsUnstableMode);
      }
      if (IsRmpUpSpdWaitTimeModeNormal != false) {
        // Last field written, 1140 with tag 9120 as 160, 71; no end marker follows, because the
        // end of the message is given by the end of the input or by the length prefix when it is
        // nested.
        output.WriteRawTag(160, 71);
        output.WriteBool(IsRmpUpSpdWaitTimeModeNormal);
      }
    }

    /// <summary>
    /// Must predict WriteTo byte for byte, because the library sizes output buffers and nested
    /// length prefixes from it; any condition or field added to one method must be added to the
    /// other in the same form.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MainInterfaceType != 0) {
        // The 1 is the single tag byte of field 10; every other field adds 2, since all their tags
        // lie between 128 and 16383.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MainInterfaceType);
      }
      if (SubInterfaceType != 0) {
        // For example SubInterfaceType = 300 needs a two-byte varint (300 is at least 128 and
        // below 16384), so this adds 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubInterfaceType);
      }
      if (DLTemperature001C != 0) {
        // A negative value such as -1 makes ComputeInt32Size return 10, so the field adds 12
        // bytes, whereas 1 would add only 3.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DLTemperature001C);
      }
      if (DLHeaterPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DLHeaterPowerRatioPct);
      }
      if (IsDLTemperatureStable != false) {
        // A bool value is always one byte, so a true flag adds a constant 3 without a size call.
        size += 2 + 1;
      }
      if (MainInterfaceTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainInterfaceTemperature001C);
      }
      if (MainInterfaceHeaterPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MainInterfaceHeaterPowerRatioPct);
      }
      if (IsMainInterfaceTemperatureStable != false) {
        size += 2 + 1;
      }
      if (HeatBlockTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatBlockTemperature001C);
      }
      if (HeatBlockHeaterPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatBlockHeaterPowerRatioPct);
      }
      if (IsHeatBlockTemperatureStable != false) {
        size += 2 + 1;
      }
      if (Q1RFCTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1RFCTemperature001C);
      }
      if (Q1RFCHeaterPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1RFCHeaterPowerRatioPct);
      }
      if (IsQ1RFCTemperatureStable != false) {
        size += 2 + 1;
      }
      if (InstrumentAmbientTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(InstrumentAmbientTemperature001C);
      }
      if (PulserUnitTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PulserUnitTemperature001C);
      }
      if (DigitizerBoardTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DigitizerBoardTemperature001C);
      }
      if (FlightTubeCenterTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlightTubeCenterTemperature001C);
      }
      if (FlightTubeUpsideHeaterTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlightTubeUpsideHeaterTemperature001C);
      }
      if (FlightTubeDownsideHeaterTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlightTubeDownsideHeaterTemperature001C);
      }
      if (FlightTubeUpsideHeaterPowerRatio01Pct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FlightTubeUpsideHeaterPowerRatio01Pct);
      }
      if (FlightTubeDownsideHeaterPowerRatio01Pct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FlightTubeDownsideHeaterPowerRatio01Pct);
      }
      if (IsFlightTubeCenterTemperatureStable != false) {
        size += 2 + 1;
      }
      if (FlightTubeHVTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlightTubeHVTemperature001C);
      }
      if (UpsideFanAmbientTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(UpsideFanAmbientTemperature001C);
      }
      if (DownsideFanAmbientTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DownsideFanAmbientTemperature001C);
      }
      if (TurboPumpQPAmbientTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TurboPumpQPAmbientTemperature001C);
      }
      if (TOFBaseTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TOFBaseTemperature001C);
      }
      if (TOFBaseFrontTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TOFBaseFrontTemperature001C);
      }
      if (TOFBaseBackTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TOFBaseBackTemperature001C);
      }
      if (TOFBaseHeaterPowerRatio01Pct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TOFBaseHeaterPowerRatio01Pct);
      }
      if (TOFAmbientTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TOFAmbientTemperature001C);
      }
      if (REF1HVTemperature001C != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(REF1HVTemperature001C);
      }
      if (NebulizingGasFlowMLPerMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(NebulizingGasFlowMLPerMin);
      }
      if (NebulizingGasPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NebulizingGasPowerRatioPct);
      }
      if (IsNebulizingGasFlowStable != false) {
        size += 2 + 1;
      }
      if (SubNebulizingGasFlowMLPerMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubNebulizingGasFlowMLPerMin);
      }
      if (SubNebulizingGasPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SubNebulizingGasPowerRatioPct);
      }
      if (IsSubNebulizingGasFlowStable != false) {
        size += 2 + 1;
      }
      if (HeatingGasFlowMLPerMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatingGasFlowMLPerMin);
      }
      if (HeatingGasPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGasPowerRatioPct);
      }
      if (IsHeatingGasFlowStable != false) {
        size += 2 + 1;
      }
      if (DryingGasFlowMLPerMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DryingGasFlowMLPerMin);
      }
      if (DryingGasFlowPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DryingGasFlowPowerRatioPct);
      }
      if (IsDryingGasFlowStable != false) {
        size += 2 + 1;
      }
      if (CIDGasFlowPa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CIDGasFlowPa);
      }
      if (CIDGasPowerRatioPct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CIDGasPowerRatioPct);
      }
      if (IsCIDGasFlowStable != false) {
        size += 2 + 1;
      }
      if (MainProbeHVV != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainProbeHVV);
      }
      if (HasMainProbeHVError != false) {
        size += 2 + 1;
      }
      if (SubProbeHVV != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubProbeHVV);
      }
      if (HasSubProbeHVError != false) {
        size += 2 + 1;
      }
      if (QarrayRFMVOrDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(QarrayRFMVOrDigit);
      }
      if (HasQarrayRFError != false) {
        size += 2 + 1;
      }
      if (Q1RFDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1RFDigit);
      }
      if (HasQ1RFError != false) {
        size += 2 + 1;
      }
      if (IsOnlyQ1RFComponent != false) {
        size += 2 + 1;
      }
      if (MultipoleRFMVOrDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MultipoleRFMVOrDigit);
      }
      if (HasMultipoleRFError != false) {
        size += 2 + 1;
      }
      if (CollisionCellRFMVOrDigit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CollisionCellRFMVOrDigit);
      }
      if (HasCollisionCellRFError != false) {
        size += 2 + 1;
      }
      if (IsRFOnEnable != false) {
        size += 2 + 1;
      }
      if (FirmwareSHVersion.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "1.2.3" adds 2 + (1
        // + 5) = 8; characters outside ASCII take more than one byte each.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FirmwareSHVersion);
      }
      if (FirmwareZynqPSVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FirmwareZynqPSVersion);
      }
      if (FirmwareZynqPLVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FirmwareZynqPLVersion);
      }
      if (FirmwareEZUSBVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FirmwareEZUSBVersion);
      }
      if (DigitizerVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DigitizerVersion);
      }
      if (CPLDVersion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CPLDVersion);
      }
      if (ditizerBoardStatus_ != null) {
        // ComputeMessageSize is the nested CalculateSize plus its length prefix; an empty
        // DigitizerStatus has size 0, so its presence still adds 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DitizerBoardStatus);
      }
      if (PiraniGaugePressureUPa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PiraniGaugePressureUPa);
      }
      if (IsIonGaugeOn != false) {
        size += 2 + 1;
      }
      if (IonGaugePressureUPa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IonGaugePressureUPa);
      }
      if (IsBAGaugeOn != false) {
        size += 2 + 1;
      }
      if (BAGaugePressureUPa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BAGaugePressureUPa);
      }
      if (LeakCheckHeatConduction != 0D) {
        // The double is fixed-width, so it always adds 2 tag bytes plus 8 value bytes when
        // present.
        size += 2 + 8;
      }
      if (IsAnalysisEnabled != false) {
        size += 2 + 1;
      }
      if (CanReduceRmpUpWaitTime != false) {
        size += 2 + 1;
      }
      if (IsUnstableMode != false) {
        size += 2 + 1;
      }
      if (IsRmpUpSpdWaitTimeModeNormal != false) {
        size += 2 + 1;
      }
      // An instance left entirely at defaults returns 0, which is also the length WriteTo produces
      // for it.
      return size;
    }

    /// <summary>
    /// Overlays another instance onto this one: a null argument changes nothing, and each
    /// non-default scalar in other overwrites the value here, while defaults in other leave the
    /// value here as it is. So a merge can set a field but can never reset it to 0, false or "".
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QTFLInstrumentStatus other) {
      if (other == null) {
        return;
      }
      if (other.MainInterfaceType != 0) {
        // Assigning through the property keeps any setter rule in play; for the string fields that
        // is the null check, which cannot fail here because other's strings are never null.
        MainInterfaceType = other.MainInterfaceType;
      }
      if (other.SubInterfaceType != 0) {
        SubInterfaceType = other.SubInterfaceType;
      }
      if (other.DLTemperature001C != 0) {
        DLTemperature001C = other.DLTemperature001C;
      }
      if (other.DLHeaterPowerRatioPct != 0) {
        DLHeaterPowerRatioPct = other.DLHeaterPowerRatioPct;
      }
      if (other.IsDLTemperatureStable != false) {
        IsDLTemperatureStable = other.IsDLTemperatureStable;
      }
      if (other.MainInterfaceTemperature001C != 0) {
        MainInterfaceTemperature001C = other.MainInterfaceTemperature001C;
      }
      if (other.MainInterfaceHeaterPowerRatioPct != 0) {
        MainInterfaceHeaterPowerRatioPct = other.MainInterfaceHeaterPowerRatioPct;
      }
      if (other.IsMainInterfaceTemperatureStable != false) {
        IsMainInterfaceTemperatureStable = other.IsMainInterfaceTemperatureStable;
      }
      if (other.HeatBlockTemperature001C != 0) {
        HeatBlockTemperature001C = other.HeatBlockTemperature001C;
      }
      if (other.HeatBlockHeaterPowerRatioPct != 0) {
        HeatBlockHeaterPowerRatioPct = other.HeatBlockHeaterPowerRatioPct;
      }
      if (other.IsHeatBlockTemperatureStable != false) {
        IsHeatBlockTemperatureStable = other.IsHeatBlockTemperatureStable;
      }
      if (other.Q1RFCTemperature001C != 0) {
        Q1RFCTemperature001C = other.Q1RFCTemperature001C;
      }
      if (other.Q1RFCHeaterPowerRatioPct != 0) {
        Q1RFCHeaterPowerRatioPct = other.Q1RFCHeaterPowerRatioPct;
      }
      if (other.IsQ1RFCTemperatureStable != false) {
        IsQ1RFCTemperatureStable = other.IsQ1RFCTemperatureStable;
      }
      if (other.InstrumentAmbientTemperature001C != 0) {
        InstrumentAmbientTemperature001C = other.InstrumentAmbientTemperature001C;
      }
      if (other.PulserUnitTemperature001C != 0) {
        PulserUnitTemperature001C = other.PulserUnitTemperature001C;
      }
      if (other.DigitizerBoardTemperature001C != 0) {
        DigitizerBoardTemperature001C = other.DigitizerBoardTemperature001C;
      }
      if (other.FlightTubeCenterTemperature001C != 0) {
        FlightTubeCenterTemperature001C = other.FlightTubeCenterTemperature001C;
      }
      if (other.FlightTubeUpsideHeaterTemperature001C != 0) {
        FlightTubeUpsideHeaterTemperature001C = other.FlightTubeUpsideHeaterTemperature001C;
      }
      if (other.FlightTubeDownsideHeaterTemperature001C != 0) {
        FlightTubeDownsideHeaterTemperature001C = other.FlightTubeDownsideHeaterTemperature001C;
      }
      if (other.FlightTubeUpsideHeaterPowerRatio01Pct != 0) {
        FlightTubeUpsideHeaterPowerRatio01Pct = other.FlightTubeUpsideHeaterPowerRatio01Pct;
      }
      if (other.FlightTubeDownsideHeaterPowerRatio01Pct != 0) {
        FlightTubeDownsideHeaterPowerRatio01Pct = other.FlightTubeDownsideHeaterPowerRatio01Pct;
      }
      if (other.IsFlightTubeCenterTemperatureStable != false) {
        IsFlightTubeCenterTemperatureStable = other.IsFlightTubeCenterTemperatureStable;
      }
      if (other.FlightTubeHVTemperature001C != 0) {
        FlightTubeHVTemperature001C = other.FlightTubeHVTemperature001C;
      }
      if (other.UpsideFanAmbientTemperature001C != 0) {
        UpsideFanAmbientTemperature001C = other.UpsideFanAmbientTemperature001C;
      }
      if (other.DownsideFanAmbientTemperature001C != 0) {
        DownsideFanAmbientTemperature001C = other.DownsideFanAmbientTemperature001C;
      }
      if (other.TurboPumpQPAmbientTemperature001C != 0) {
        TurboPumpQPAmbientTemperature001C = other.TurboPumpQPAmbientTemperature001C;
      }
      if (other.TOFBaseTemperature001C != 0) {
        TOFBaseTemperature001C = other.TOFBaseTemperature001C;
      }
      if (other.TOFBaseFrontTemperature001C != 0) {
        TOFBaseFrontTemperature001C = other.TOFBaseFrontTemperature001C;
      }
      if (other.TOFBaseBackTemperature001C != 0) {
        TOFBaseBackTemperature001C = other.TOFBaseBackTemperature001C;
      }
      if (other.TOFBaseHeaterPowerRatio01Pct != 0) {
        TOFBaseHeaterPowerRatio01Pct = other.TOFBaseHeaterPowerRatio01Pct;
      }
      if (other.TOFAmbientTemperature001C != 0) {
        TOFAmbientTemperature001C = other.TOFAmbientTemperature001C;
      }
      if (other.REF1HVTemperature001C != 0) {
        REF1HVTemperature001C = other.REF1HVTemperature001C;
      }
      if (other.NebulizingGasFlowMLPerMin != 0) {
        NebulizingGasFlowMLPerMin = other.NebulizingGasFlowMLPerMin;
      }
      if (other.NebulizingGasPowerRatioPct != 0) {
        NebulizingGasPowerRatioPct = other.NebulizingGasPowerRatioPct;
      }
      if (other.IsNebulizingGasFlowStable != false) {
        IsNebulizingGasFlowStable = other.IsNebulizingGasFlowStable;
      }
      if (other.SubNebulizingGasFlowMLPerMin != 0) {
        SubNebulizingGasFlowMLPerMin = other.SubNebulizingGasFlowMLPerMin;
      }
      if (other.SubNebulizingGasPowerRatioPct != 0) {
        SubNebulizingGasPowerRatioPct = other.SubNebulizingGasPowerRatioPct;
      }
      if (other.IsSubNebulizingGasFlowStable != false) {
        IsSubNebulizingGasFlowStable = other.IsSubNebulizingGasFlowStable;
      }
      if (other.HeatingGasFlowMLPerMin != 0) {
        HeatingGasFlowMLPerMin = other.HeatingGasFlowMLPerMin;
      }
      if (other.HeatingGasPowerRatioPct != 0) {
        HeatingGasPowerRatioPct = other.HeatingGasPowerRatioPct;
      }
      if (other.IsHeatingGasFlowStable != false) {
        IsHeatingGasFlowStable = other.IsHeatingGasFlowStable;
      }
      if (other.DryingGasFlowMLPerMin != 0) {
        DryingGasFlowMLPerMin = other.DryingGasFlowMLPerMin;
      }
      if (other.DryingGasFlowPowerRatioPct != 0) {
        DryingGasFlowPowerRatioPct = other.DryingGasFlowPowerRatioPct;
      }
      if (other.IsDryingGasFlowStable != false) {
        IsDryingGasFlowStable = other.IsDryingGasFlowStable;
      }
      if (other.CIDGasFlowPa != 0) {
        CIDGasFlowPa = other.CIDGasFlowPa;
      }
      if (other.CIDGasPowerRatioPct != 0) {
        CIDGasPowerRatioPct = other.CIDGasPowerRatioPct;
      }
      if (other.IsCIDGasFlowStable != false) {
        IsCIDGasFlowStable = other.IsCIDGasFlowStable;
      }
      if (other.MainProbeHVV != 0) {
        MainProbeHVV = other.MainProbeHVV;
      }
      if (other.HasMainProbeHVError != false) {
        HasMainProbeHVError = other.HasMainProbeHVError;
      }
      if (other.SubProbeHVV != 0) {
        SubProbeHVV = other.SubProbeHVV;
      }
      if (other.HasSubProbeHVError != false) {
        HasSubProbeHVError = other.HasSubProbeHVError;
      }
      if (other.QarrayRFMVOrDigit != 0) {
        QarrayRFMVOrDigit = other.QarrayRFMVOrDigit;
      }
      if (other.HasQarrayRFError != false) {
        HasQarrayRFError = other.HasQarrayRFError;
      }
      if (other.Q1RFDigit != 0) {
        Q1RFDigit = other.Q1RFDigit;
      }
      if (other.HasQ1RFError != false) {
        HasQ1RFError = other.HasQ1RFError;
      }
      if (other.IsOnlyQ1RFComponent != false) {
        IsOnlyQ1RFComponent = other.IsOnlyQ1RFComponent;
      }
      if (other.MultipoleRFMVOrDigit != 0) {
        MultipoleRFMVOrDigit = other.MultipoleRFMVOrDigit;
      }
      if (other.HasMultipoleRFError != false) {
        HasMultipoleRFError = other.HasMultipoleRFError;
      }
      if (other.CollisionCellRFMVOrDigit != 0) {
        CollisionCellRFMVOrDigit = other.CollisionCellRFMVOrDigit;
      }
      if (other.HasCollisionCellRFError != false) {
        HasCollisionCellRFError = other.HasCollisionCellRFError;
      }
      if (other.IsRFOnEnable != false) {
        IsRFOnEnable = other.IsRFOnEnable;
      }
      if (other.FirmwareSHVersion.Length != 0) {
        // A non-empty string replaces the value here outright rather than being appended, so the
        // last merged version string wins.
        FirmwareSHVersion = other.FirmwareSHVersion;
      }
      if (other.FirmwareZynqPSVersion.Length != 0) {
        FirmwareZynqPSVersion = other.FirmwareZynqPSVersion;
      }
      if (other.FirmwareZynqPLVersion.Length != 0) {
        FirmwareZynqPLVersion = other.FirmwareZynqPLVersion;
      }
      if (other.FirmwareEZUSBVersion.Length != 0) {
        FirmwareEZUSBVersion = other.FirmwareEZUSBVersion;
      }
      if (other.DigitizerVersion.Length != 0) {
        DigitizerVersion = other.DigitizerVersion;
      }
      if (other.CPLDVersion.Length != 0) {
        CPLDVersion = other.CPLDVersion;
      }
      // The nested message is merged, not replaced: an empty one is created first when none exists
      // here, and then only the flags set in other are copied, so a true flag here survives
      // merging an other whose flag is false.
      if (other.ditizerBoardStatus_ != null) {
        if (ditizerBoardStatus_ == null) {
          ditizerBoardStatus_ = new global::QTFL.QTFLInstrumentStatus.Types.DigitizerStatus();
        }
        DitizerBoardStatus.MergeFrom(other.DitizerBoardStatus);
      }
      if (other.PiraniGaugePressureUPa != 0) {
        PiraniGaugePressureUPa = other.PiraniGaugePressureUPa;
      }
      if (other.IsIonGaugeOn != false) {
        IsIonGaugeOn = other.IsIonGaugeOn;
      }
      if (other.IonGaugePressureUPa != 0) {
        IonGaugePressureUPa = other.IonGaugePressureUPa;
      }
      if (other.IsBAGaugeOn != false) {
        IsBAGaugeOn = other.IsBAGaugeOn;
      }
      if (other.BAGaugePressureUPa != 0) {
        BAGaugePressureUPa = other.BAGaugePressureUPa;
      }
      // The test is against 0D, so merging a source whose value is 0.0 or -0.0 leaves this value
      // unchanged.
      if (other.LeakCheckHeatConduction != 0D) {
        LeakCheckHeatConduction = other.LeakCheckHeatConduction;
      }
      if (other.IsAnalysisEnabled != false) {
        IsAnalysisEnabled = other.IsAnalysisEnabled;
      }
      if (other.CanReduceRmpUpWaitTime != false) {
        CanReduceRmpUpWaitTime = other.CanReduceRmpUpWaitTime;
      }
      if (other.IsUnstableMode != false) {
        IsUnstableMode = other.IsUnstableMode;
      }
      if (other.IsRmpUpSpdWaitTimeModeNormal != false) {
        IsRmpUpSpdWaitTimeModeNormal = other.IsRmpUpSpdWaitTimeModeNormal;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input and dispatches on the
    /// whole decoded tag value. Fields that are absent from the input keep their current values,
    /// and a field that occurs twice ends with its last value, so parsing into a used instance acts
    /// as a merge.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags with no case, including unknown field numbers and known numbers sent with a
            // different wire type, are skipped with SkipLastField so that parsing can continue;
            // the skipped data is not kept, so writing the message back out leaves it out.
            input.SkipLastField();
            break;
          // Cases match the decoded tag, not its bytes: 80 is field 10 as a varint, while a field
          // 10 arriving as length-delimited data would have tag 82 and go to the default branch.
          case 80: {
            MainInterfaceType = input.ReadInt32();
            break;
          }
          // 160 here is the decoded tag for field 20; its first byte on the wire is also 160, but
          // ReadTag has already joined the two bytes 160, 1 into the one value.
          case 160: {
            SubInterfaceType = input.ReadInt32();
            break;
          }
          case 800: {
            DLTemperature001C = input.ReadInt32();
            break;
          }
          case 880: {
            DLHeaterPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 960: {
            IsDLTemperatureStable = input.ReadBool();
            break;
          }
          case 1040: {
            MainInterfaceTemperature001C = input.ReadInt32();
            break;
          }
          case 1120: {
            MainInterfaceHeaterPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 1200: {
            IsMainInterfaceTemperatureStable = input.ReadBool();
            break;
          }
          case 1280: {
            HeatBlockTemperature001C = input.ReadInt32();
            break;
          }
          case 1360: {
            HeatBlockHeaterPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 1440: {
            IsHeatBlockTemperatureStable = input.ReadBool();
            break;
          }
          case 1520: {
            Q1RFCTemperature001C = input.ReadInt32();
            break;
          }
          case 1600: {
            Q1RFCHeaterPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 1680: {
            IsQ1RFCTemperatureStable = input.ReadBool();
            break;
          }
          case 1760: {
            InstrumentAmbientTemperature001C = input.ReadInt32();
            break;
          }
          case 1840: {
            PulserUnitTemperature001C = input.ReadInt32();
            break;
          }
          case 1920: {
            DigitizerBoardTemperature001C = input.ReadUInt32();
            break;
          }
          case 2000: {
            FlightTubeCenterTemperature001C = input.ReadInt32();
            break;
          }
          case 2080: {
            FlightTubeUpsideHeaterTemperature001C = input.ReadInt32();
            break;
          }
          case 2160: {
            FlightTubeDownsideHeaterTemperature001C = input.ReadInt32();
            break;
          }
          case 2240: {
            FlightTubeUpsideHeaterPowerRatio01Pct = input.ReadUInt32();
            break;
          }
          case 2320: {
            FlightTubeDownsideHeaterPowerRatio01Pct = input.ReadUInt32();
            break;
          }
          case 2400: {
            IsFlightTubeCenterTemperatureStable = input.ReadBool();
            break;
          }
          case 2480: {
            FlightTubeHVTemperature001C = input.ReadInt32();
            break;
          }
          case 2560: {
            UpsideFanAmbientTemperature001C = input.ReadInt32();
            break;
          }
          case 2640: {
            DownsideFanAmbientTemperature001C = input.ReadInt32();
            break;
          }
          case 2720: {
            TurboPumpQPAmbientTemperature001C = input.ReadInt32();
            break;
          }
          case 2800: {
            TOFBaseTemperature001C = input.ReadInt32();
            break;
          }
          case 2880: {
            TOFBaseFrontTemperature001C = input.ReadInt32();
            break;
          }
          case 2960: {
            TOFBaseBackTemperature001C = input.ReadInt32();
            break;
          }
          case 3040: {
            TOFBaseHeaterPowerRatio01Pct = input.ReadUInt32();
            break;
          }
          // Tag 3280 is 410 << 3; the next lower case, 3040, is 380 << 3, and nothing in between
          // is read.
          case 3280: {
            TOFAmbientTemperature001C = input.ReadInt32();
            break;
          }
          case 3360: {
            REF1HVTemperature001C = input.ReadInt32();
            break;
          }
          case 4000: {
            NebulizingGasFlowMLPerMin = input.ReadInt32();
            break;
          }
          case 4080: {
            NebulizingGasPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 4160: {
            IsNebulizingGasFlowStable = input.ReadBool();
            break;
          }
          case 4240: {
            SubNebulizingGasFlowMLPerMin = input.ReadInt32();
            break;
          }
          case 4320: {
            SubNebulizingGasPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 4400: {
            IsSubNebulizingGasFlowStable = input.ReadBool();
            break;
          }
          case 4480: {
            HeatingGasFlowMLPerMin = input.ReadInt32();
            break;
          }
          case 4560: {
            HeatingGasPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 4640: {
            IsHeatingGasFlowStable = input.ReadBool();
            break;
          }
          case 4720: {
            DryingGasFlowMLPerMin = input.ReadInt32();
            break;
          }
          case 4800: {
            DryingGasFlowPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 4880: {
            IsDryingGasFlowStable = input.ReadBool();
            break;
          }
          case 4960: {
            CIDGasFlowPa = input.ReadInt32();
            break;
          }
          case 5040: {
            CIDGasPowerRatioPct = input.ReadUInt32();
            break;
          }
          case 5120: {
            IsCIDGasFlowStable = input.ReadBool();
            break;
          }
          case 5600: {
            MainProbeHVV = input.ReadInt32();
            break;
          }
          case 5680: {
            HasMainProbeHVError = input.ReadBool();
            break;
          }
          case 5760: {
            SubProbeHVV = input.ReadInt32();
            break;
          }
          case 5840: {
            HasSubProbeHVError = input.ReadBool();
            break;
          }
          case 5920: {
            QarrayRFMVOrDigit = input.ReadInt32();
            break;
          }
          case 6000: {
            HasQarrayRFError = input.ReadBool();
            break;
          }
          case 6080: {
            Q1RFDigit = input.ReadInt32();
            break;
          }
          case 6160: {
            HasQ1RFError = input.ReadBool();
            break;
          }
          case 6240: {
            IsOnlyQ1RFComponent = input.ReadBool();
            break;
          }
          case 6320: {
            MultipoleRFMVOrDigit = input.ReadInt32();
            break;
          }
          case 6400: {
            HasMultipoleRFError = input.ReadBool();
            break;
          }
          case 6480: {
            CollisionCellRFMVOrDigit = input.ReadInt32();
            break;
          }
          case 6560: {
            HasCollisionCellRFError = input.ReadBool();
            break;
          }
          case 6640: {
            IsRFOnEnable = input.ReadBool();
            break;
          }
          // Tag 7202 is field 900 with wire type 2; the string read here goes through the property
          // setter, whose null check cannot fail on a string returned by ReadString.
          case 7202: {
            FirmwareSHVersion = input.ReadString();
            break;
          }
          case 7282: {
            FirmwareZynqPSVersion = input.ReadString();
            break;
          }
          case 7362: {
            FirmwareZynqPLVersion = input.ReadString();
            break;
          }
          case 7442: {
            FirmwareEZUSBVersion = input.ReadString();
            break;
          }
          case 7522: {
            DigitizerVersion = input.ReadString();
            break;
          }
          case 7602: {
            CPLDVersion = input.ReadString();
            break;
          }
          // Tag 7682 is field 960; the nested message is created only when none exists, and
          // ReadMessage merges into it, so a second occurrence of this field in the input merges
          // its flags into the first rather than replacing it.
          case 7682: {
            if (ditizerBoardStatus_ == null) {
              ditizerBoardStatus_ = new global::QTFL.QTFLInstrumentStatus.Types.DigitizerStatus();
            }
            input.ReadMessage(ditizerBoardStatus_);
            break;
          }
          case 8000: {
            PiraniGaugePressureUPa = input.ReadUInt32();
            break;
          }
          case 8080: {
            IsIonGaugeOn = input.ReadBool();
            break;
          }
          case 8160: {
            IonGaugePressureUPa = input.ReadUInt32();
            break;
          }
          case 8240: {
            IsBAGaugeOn = input.ReadBool();
            break;
          }
          case 8320: {
            BAGaugePressureUPa = input.ReadUInt32();
            break;
          }
          // Tag 8801 ends in wire type 1, so exactly 8 bytes are read as a double instead of a
          // varint.
          case 8801: {
            LeakCheckHeatConduction = input.ReadDouble();
            break;
          }
          case 8880: {
            IsAnalysisEnabled = input.ReadBool();
            break;
          }
          case 8960: {
            CanReduceRmpUpWaitTime = input.ReadBool();
            break;
          }
          case 9040: {
            IsUnstableMode = input.ReadBool();
            break;
          }
          // Tag 9120 is field 1140, the highest number read; a field written with a larger number
          // would fall through to the default branch.
          case 9120: {
            IsRmpUpSpdWaitTimeModeNormal = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the QTFLInstrumentStatus message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      public sealed partial class DigitizerStatus : pb::IMessage<DigitizerStatus> {
        /// <summary>
        /// Same pattern as the outer parser: the lambda makes an empty DigitizerStatus and the
        /// library fills it from the input.
        /// </summary>
        private static readonly pb::MessageParser<DigitizerStatus> _parser = new pb::MessageParser<DigitizerStatus>(() => new DigitizerStatus());
        public static pb::MessageParser<DigitizerStatus> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
          // Taken from the outer message's NestedTypes at index 0, so it relies on DigitizerStatus
          // being the first type declared inside QTFLInstrumentStatus in the schema.
          get { return global::QTFL.QTFLInstrumentStatus.Descriptor.NestedTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DigitizerStatus() {
        }

        /// <summary>
        /// Both fields are bools, so the copy shares nothing with its source and can be changed
        /// freely.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DigitizerStatus(DigitizerStatus other) : this() {
          digitizerBoardCPLDUpdateEnableVer_ = other.digitizerBoardCPLDUpdateEnableVer_;
          digitizerBoardFPGAUpdateEnableVer_ = other.digitizerBoardFPGAUpdateEnableVer_;
        }

        /// <summary>
        /// Used by the outer copy constructor, which keeps outer clones from sharing this nested
        /// object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DigitizerStatus Clone() {
          return new DigitizerStatus(this);
        }

        /// <summary>Field number for the "digitizerBoardCPLDUpdateEnableVer" field.</summary>
        public const int DigitizerBoardCPLDUpdateEnableVerFieldNumber = 10;
        /// <summary>
        /// Field numbers restart inside the nested message, so this field 10 uses tag 80 just like
        /// the outer MainInterfaceType; there is no clash because these bytes sit inside the outer
        /// field 960's length-delimited block.
        /// </summary>
        private bool digitizerBoardCPLDUpdateEnableVer_;
        /// <summary>
        /// Digitizerボード
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool DigitizerBoardCPLDUpdateEnableVer {
          get { return digitizerBoardCPLDUpdateEnableVer_; }
          set {
            digitizerBoardCPLDUpdateEnableVer_ = value;
          }
        }

        /// <summary>Field number for the "digitizerBoardFPGAUpdateEnableVer" field.</summary>
        public const int DigitizerBoardFPGAUpdateEnableVerFieldNumber = 20;
        /// <summary>
        /// Field 20 with tag 160, written as two bytes (160, 1), which is why it costs 2 + 1 in
        /// CalculateSize while the first flag costs 1 + 1.
        /// </summary>
        private bool digitizerBoardFPGAUpdateEnableVer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool DigitizerBoardFPGAUpdateEnableVer {
          get { return digitizerBoardFPGAUpdateEnableVer_; }
          set {
            digitizerBoardFPGAUpdateEnableVer_ = value;
          }
        }

        /// <summary>
        /// Other types and null become null through the as cast and compare unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as DigitizerStatus);
        }

        /// <summary>
        /// Two instances are equal exactly when both flags match; a freshly created instance equals
        /// any other instance with both flags false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(DigitizerStatus other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (DigitizerBoardCPLDUpdateEnableVer != other.DigitizerBoardCPLDUpdateEnableVer) return false;
          if (DigitizerBoardFPGAUpdateEnableVer != other.DigitizerBoardFPGAUpdateEnableVer) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1 and XORs 1 for each true flag: both false gives 1, exactly one true gives
          // 0, and both true gives 1 ^ 1 ^ 1 = 1, so the all-false and all-true states share a
          // hash while Equals still tells them apart.
          int hash = 1;
          if (DigitizerBoardCPLDUpdateEnableVer != false) hash ^= DigitizerBoardCPLDUpdateEnableVer.GetHashCode();
          if (DigitizerBoardFPGAUpdateEnableVer != false) hash ^= DigitizerBoardFPGAUpdateEnableVer.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Formats with the same JSON diagnostic formatter as the outer message; with both flags
          // false the output is an empty JSON object.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes nothing at all when both flags are false; the outer message still emits its tag
        /// and a zero length prefix for such an instance, as long as it is not null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (DigitizerBoardCPLDUpdateEnableVer != false) {
            output.WriteRawTag(80);
            output.WriteBool(DigitizerBoardCPLDUpdateEnableVer);
          }
          if (DigitizerBoardFPGAUpdateEnableVer != false) {
            output.WriteRawTag(160, 1);
            output.WriteBool(DigitizerBoardFPGAUpdateEnableVer);
          }
        }

        /// <summary>
        /// The result is 0, 2, 3 or 5: 1 + 1 for the first flag and 2 + 1 for the second, matching
        /// the tag widths used in WriteTo.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (DigitizerBoardCPLDUpdateEnableVer != false) {
            size += 1 + 1;
          }
          if (DigitizerBoardFPGAUpdateEnableVer != false) {
            size += 2 + 1;
          }
          return size;
        }

        /// <summary>
        /// Only true flags are copied, so merging can turn a flag on but never off; a null argument
        /// is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(DigitizerStatus other) {
          if (other == null) {
            return;
          }
          if (other.DigitizerBoardCPLDUpdateEnableVer != false) {
            DigitizerBoardCPLDUpdateEnableVer = other.DigitizerBoardCPLDUpdateEnableVer;
          }
          if (other.DigitizerBoardFPGAUpdateEnableVer != false) {
            DigitizerBoardFPGAUpdateEnableVer = other.DigitizerBoardFPGAUpdateEnableVer;
          }
        }

        /// <summary>
        /// Same loop as the outer parser: it reads until ReadTag returns 0, which here is the end
        /// of the length-limited nested block set up by the outer ReadMessage, and skips tags it
        /// does not know.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              // Tag 80 is field 10 as a varint; ReadBool treats any non-zero varint as true.
              case 80: {
                DigitizerBoardCPLDUpdateEnableVer = input.ReadBool();
                break;
              }
              // Tag 160 is field 20 as a varint; a second occurrence simply overwrites the first
              // value.
              case 160: {
                DigitizerBoardFPGAUpdateEnableVer = input.ReadBool();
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
