/*
 * Protocol Buffers message classes for two inspection records. CheckResultElement holds a result
 * enum, a DateTimeFW timestamp and a checked flag. GasInspectionResult holds a result, a
 * timestamp, a module, four repeated series of timestamps and flow values, and two target flows.
 * Each class pairs a static parser and a descriptor from the file's reflection descriptor with
 * copy, equality, hashing, sizing, writing and merging members that follow proto3 rules: a scalar
 * field at its default value is not written, not counted and not merged. CalculateSize must agree
 * byte for byte with WriteTo, and MergeFrom(CodedInputStream) must accept every tag WriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.MaintenanceTool {

  #region Messages

  /// <summary>
  /// 点検結果データ(SQCLにて計算されたもの)
  /// </summary>
  public sealed partial class CheckResultElement : pb::IMessage<CheckResultElement>
      , pb::IDeepCloneable<CheckResultElement> {
    /// <summary>
    /// Shared parser. Its factory calls the public constructor, so every parsed instance first gets
    /// the OnConstruction defaults and then has the wire fields merged over them.
    /// </summary>
    private static readonly pb::MessageParser<CheckResultElement> _parser = new pb::MessageParser<CheckResultElement>(() => new CheckResultElement());

    /// <summary>
    /// The field numbers fix the wire tags used below, where tag = (field &lt;&lt; 3) | wire type:
    /// result gives 8, updateDateTime (length-delimited) gives 18, and isChecked gives 160.
    /// </summary>
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// NotInspected is the value treated as unset: it is never written, hashed or merged.
    /// </summary>
    private InspectionResult result_ = InspectionResult.NotInspected;
    public const int UpdateDateTimeFieldNumber = 2;
    /// <summary>
    /// May be null, and null means the field is absent on the wire. OnConstruction in the partial
    /// class assigns a new DateTimeFW, so by default this field is written.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateTimeFW updateDateTime_;
    public const int IsCheckedFieldNumber = 20;
    private bool isChecked_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CheckResultElement> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the file's message list; it must match where this message sits in the
      // descriptor built by SYLEDORInspectionResultReflection.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// The explicit interface member returns the same static descriptor, so reflection over
    /// IMessage sees index 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckResultElement() {
      // Runs before any copy or parse, so the copy constructor and MergeFrom overwrite whatever
      // the hook set.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckResultElement(CheckResultElement other) : this() {
      result_ = other.result_;
      // Clones the nested timestamp so the copy does not share it with the source; a null source
      // stays null, replacing the DateTimeFW that OnConstruction had assigned.
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      isChecked_ = other.isChecked_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckResultElement Clone() {
      // Deep copy through the copy constructor.
      return new CheckResultElement(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionResult Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        updateDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsChecked {
      get { return isChecked_; }
      set {
        isChecked_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CheckResultElement);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CheckResultElement other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Result != other.Result) return false;
      // object.Equals treats two nulls as equal and otherwise defers to DateTimeFW.Equals.
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (IsChecked != other.IsChecked) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hashes of non-default fields only. Instances that are equal
      // under Equals hold the same field values, so they hash alike.
      int hash = 1;
      if (Result != InspectionResult.NotInspected) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (IsChecked != false) hash ^= IsChecked.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics, not a wire encoding.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order with defaults skipped. For example, Result Accept, no
      // timestamp and IsChecked true gives 8, the enum varint, then 160 1 and the byte 1.
      if (Result != InspectionResult.NotInspected) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      if (updateDateTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      if (IsChecked != false) {
        // Field 20 needs two tag bytes because tag 160 exceeds 127; its varint form is 160, 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsChecked);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Result != InspectionResult.NotInspected) {
        // One tag byte plus the varint size of the enum value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        // ComputeMessageSize includes the nested message's length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (IsChecked != false) {
        // Two tag bytes plus one byte for the bool.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CheckResultElement other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a NotInspected source cannot reset Result and
      // a false IsChecked cannot clear a true one.
      if (other.Result != InspectionResult.NotInspected) {
        Result = other.Result;
      }
      if (other.updateDateTime_ != null) {
        // The nested timestamp is merged field by field into the existing instance, created when
        // absent, rather than having its reference replaced.
        if (updateDateTime_ == null) {
          updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.IsChecked != false) {
        IsChecked = other.IsChecked;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input. Unrecognized tags are skipped, so
      // extra fields in the data do not stop parsing.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Stored directly as a cast, so numeric values outside the enum's named members are
            // kept as they are.
            result_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateDateTime_ == null) {
              updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(updateDateTime_);
            break;
          }
          // 160 is the decoded tag of field 20 and matches the two raw bytes 160, 1 written by
          // WriteTo.
          case 160: {
            IsChecked = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 点検結果データ(ガス流量系)
  /// </summary>
  public sealed partial class GasInspectionResult : pb::IMessage<GasInspectionResult>
      , pb::IDeepCloneable<GasInspectionResult>
      , global::System.ComponentModel.INotifyPropertyChanged {
    private static readonly pb::MessageParser<GasInspectionResult> _parser = new pb::MessageParser<GasInspectionResult>(() => new GasInspectionResult());
    /// <summary>
    /// The repeated fields are readonly and never null; only the copy constructor replaces them,
    /// with clones.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW>();
    private readonly pbc::RepeatedField<double> gasFlowMonitorLPerMin_ = new pbc::RepeatedField<double>();
    private readonly pbc::RepeatedField<double> gasWobbleFirstCheckDeltaLPerMin_ = new pbc::RepeatedField<double>();
    private readonly pbc::RepeatedField<double> gasWobbleSecondCheckDeltaLPerMin_ = new pbc::RepeatedField<double>();
    /// <summary>
    /// Raised by Clear in the partial class; the property setters here do not raise it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GasInspectionResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 must match this message's position in the reflection descriptor.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasInspectionResult() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasInspectionResult(GasInspectionResult other) : this() {
      // Scalars and enums are copied by value, the timestamp is cloned, and each list is replaced
      // by its own clone. PropertyChanged subscribers are not carried over.
      result_ = other.result_;
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      moduleAttribute_ = other.moduleAttribute_;
      dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
      gasFlowMonitorLPerMin_ = other.gasFlowMonitorLPerMin_.Clone();
      gasWobbleFirstCheckDeltaLPerMin_ = other.gasWobbleFirstCheckDeltaLPerMin_.Clone();
      gasWobbleSecondCheckDeltaLPerMin_ = other.gasWobbleSecondCheckDeltaLPerMin_.Clone();
      targetFlowFirstLPerMin_ = other.targetFlowFirstLPerMin_;
      targetFlowSecondLPerMin_ = other.targetFlowSecondLPerMin_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GasInspectionResult Clone() {
      return new GasInspectionResult(this);
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 1;
    private InspectionResult result_ = InspectionResult.NotInspected;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionResult Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "updateDateTime" field.</summary>
    public const int UpdateDateTimeFieldNumber = 2;
    private global::Calvetix.SYLEDOR.DateTimeFW updateDateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        updateDateTime_ = value;
      }
    }

    /// <summary>Field number for the "moduleAttribute" field.</summary>
    public const int ModuleAttributeFieldNumber = 20;
    /// <summary>
    /// GasModule is both the initializer value and the wire default, so an instance left at
    /// GasModule writes no field 20.
    /// </summary>
    private InspectionModule moduleAttribute_ = InspectionModule.GasModule;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionModule ModuleAttribute {
      get { return moduleAttribute_; }
      set {
        moduleAttribute_ = value;
      }
    }

    /// <summary>Field number for the "dateTimeMonitor" field.</summary>
    public const int DateTimeMonitorFieldNumber = 50;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW> DateTimeMonitor {
      get { return dateTimeMonitor_; }
    }

    /// <summary>Field number for the "gasFlowMonitorLPerMin" field.</summary>
    public const int GasFlowMonitorLPerMinFieldNumber = 60;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> GasFlowMonitorLPerMin {
      get { return gasFlowMonitorLPerMin_; }
    }

    /// <summary>Field number for the "gasWobbleFirstCheckDeltaLPerMin" field.</summary>
    public const int GasWobbleFirstCheckDeltaLPerMinFieldNumber = 70;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> GasWobbleFirstCheckDeltaLPerMin {
      get { return gasWobbleFirstCheckDeltaLPerMin_; }
    }

    /// <summary>Field number for the "gasWobbleSecondCheckDeltaLPerMin" field.</summary>
    public const int GasWobbleSecondCheckDeltaLPerMinFieldNumber = 80;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<double> GasWobbleSecondCheckDeltaLPerMin {
      get { return gasWobbleSecondCheckDeltaLPerMin_; }
    }

    /// <summary>Field number for the "targetFlowFirstLPerMin" field.</summary>
    public const int TargetFlowFirstLPerMinFieldNumber = 90;
    /// <summary>
    /// Zero means unset for both target flows: it is not written or merged.
    /// </summary>
    private double targetFlowFirstLPerMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TargetFlowFirstLPerMin {
      get { return targetFlowFirstLPerMin_; }
      set {
        targetFlowFirstLPerMin_ = value;
      }
    }

    /// <summary>Field number for the "targetFlowSecondLPerMin" field.</summary>
    public const int TargetFlowSecondLPerMinFieldNumber = 100;
    private double targetFlowSecondLPerMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TargetFlowSecondLPerMin {
      get { return targetFlowSecondLPerMin_; }
      set {
        targetFlowSecondLPerMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GasInspectionResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GasInspectionResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Result != other.Result) return false;
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (ModuleAttribute != other.ModuleAttribute) return false;
      // RepeatedField.Equals compares the elements pairwise in order, so the same values in
      // another order are unequal.
      if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
      if(!gasFlowMonitorLPerMin_.Equals(other.gasFlowMonitorLPerMin_)) return false;
      if(!gasWobbleFirstCheckDeltaLPerMin_.Equals(other.gasWobbleFirstCheckDeltaLPerMin_)) return false;
      if(!gasWobbleSecondCheckDeltaLPerMin_.Equals(other.gasWobbleSecondCheckDeltaLPerMin_)) return false;
      // Doubles are compared with !=, so two distinct instances holding NaN here compare unequal.
      // The reference check above still makes an instance equal to itself.
      if (TargetFlowFirstLPerMin != other.TargetFlowFirstLPerMin) return false;
      if (TargetFlowSecondLPerMin != other.TargetFlowSecondLPerMin) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Result != InspectionResult.NotInspected) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (ModuleAttribute != InspectionModule.GasModule) hash ^= ModuleAttribute.GetHashCode();
      // The repeated fields are always hashed, even when empty.
      hash ^= dateTimeMonitor_.GetHashCode();
      hash ^= gasFlowMonitorLPerMin_.GetHashCode();
      hash ^= gasWobbleFirstCheckDeltaLPerMin_.GetHashCode();
      hash ^= gasWobbleSecondCheckDeltaLPerMin_.GetHashCode();
      if (TargetFlowFirstLPerMin != 0D) hash ^= TargetFlowFirstLPerMin.GetHashCode();
      if (TargetFlowSecondLPerMin != 0D) hash ^= TargetFlowSecondLPerMin.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Result != InspectionResult.NotInspected) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      if (updateDateTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      // Field 20 uses the same two-byte tag 160, 1 as isChecked in CheckResultElement.
      if (ModuleAttribute != InspectionModule.GasModule) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ModuleAttribute);
      }
      // Each list is written through its codec, and an empty list writes nothing. The double
      // codecs use wire type 2 and are therefore packed: three flows give 2 tag bytes, 1 length
      // byte and 24 data bytes, 27 in all.
      dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
      gasFlowMonitorLPerMin_.WriteTo(output, _repeated_gasFlowMonitorLPerMin_codec);
      gasWobbleFirstCheckDeltaLPerMin_.WriteTo(output, _repeated_gasWobbleFirstCheckDeltaLPerMin_codec);
      gasWobbleSecondCheckDeltaLPerMin_.WriteTo(output, _repeated_gasWobbleSecondCheckDeltaLPerMin_codec);
      // -0.0 == 0D holds, so negative zero counts as default and is not written.
      if (TargetFlowFirstLPerMin != 0D) {
        // 209, 5 is the varint of 721 = (90 << 3) | 1, a 64-bit field.
        output.WriteRawTag(209, 5);
        output.WriteDouble(TargetFlowFirstLPerMin);
      }
      if (TargetFlowSecondLPerMin != 0D) {
        // 161, 6 is the varint of 801 = (100 << 3) | 1.
        output.WriteRawTag(161, 6);
        output.WriteDouble(TargetFlowSecondLPerMin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Result != InspectionResult.NotInspected) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (ModuleAttribute != InspectionModule.GasModule) {
        // Two tag bytes plus the varint size of the enum value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
      }
      // Codec sizes include tags and packed length prefixes, matching what WriteTo emits.
      size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
      size += gasFlowMonitorLPerMin_.CalculateSize(_repeated_gasFlowMonitorLPerMin_codec);
      size += gasWobbleFirstCheckDeltaLPerMin_.CalculateSize(_repeated_gasWobbleFirstCheckDeltaLPerMin_codec);
      size += gasWobbleSecondCheckDeltaLPerMin_.CalculateSize(_repeated_gasWobbleSecondCheckDeltaLPerMin_codec);
      if (TargetFlowFirstLPerMin != 0D) {
        // Two tag bytes plus eight bytes for the fixed64 double.
        size += 2 + 8;
      }
      if (TargetFlowSecondLPerMin != 0D) {
        size += 2 + 8;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GasInspectionResult other) {
      if (other == null) {
        return;
      }
      // Scalars follow the same rule as CheckResultElement: only non-default source values
      // overwrite, and ModuleAttribute is taken only when it is not GasModule.
      if (other.Result != InspectionResult.NotInspected) {
        Result = other.Result;
      }
      if (other.updateDateTime_ != null) {
        if (updateDateTime_ == null) {
          updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.ModuleAttribute != InspectionModule.GasModule) {
        ModuleAttribute = other.ModuleAttribute;
      }
      // Lists are appended, not replaced: merging a source with 2 flow values into a target with 3
      // leaves 5.
      dateTimeMonitor_.Add(other.dateTimeMonitor_);
      gasFlowMonitorLPerMin_.Add(other.gasFlowMonitorLPerMin_);
      gasWobbleFirstCheckDeltaLPerMin_.Add(other.gasWobbleFirstCheckDeltaLPerMin_);
      gasWobbleSecondCheckDeltaLPerMin_.Add(other.gasWobbleSecondCheckDeltaLPerMin_);
      // A zero source target flow leaves the existing value in place.
      if (other.TargetFlowFirstLPerMin != 0D) {
        TargetFlowFirstLPerMin = other.TargetFlowFirstLPerMin;
      }
      if (other.TargetFlowSecondLPerMin != 0D) {
        TargetFlowSecondLPerMin = other.TargetFlowSecondLPerMin;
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
          case 8: {
            result_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateDateTime_ == null) {
              updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(updateDateTime_);
            break;
          }
          case 160: {
            moduleAttribute_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule) input.ReadEnum();
            break;
          }
          // 402 = (50 << 3) | 2. Each DateTimeFW entry arrives as its own length-delimited
          // message.
          case 402: {
            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
            break;
          }
          // Accepts both 482 (packed, wire type 2) and 481 (a single fixed64 value, wire type 1),
          // so the packed and unpacked encodings of field 60 both parse. AddEntriesFrom chooses by
          // the tag it sees and appends.
          case 482:
          case 481: {
            gasFlowMonitorLPerMin_.AddEntriesFrom(input, _repeated_gasFlowMonitorLPerMin_codec);
            break;
          }
          // Same pairing for field 70: 562 is packed and 561 is a single value.
          case 562:
          case 561: {
            gasWobbleFirstCheckDeltaLPerMin_.AddEntriesFrom(input, _repeated_gasWobbleFirstCheckDeltaLPerMin_codec);
            break;
          }
          // Same pairing for field 80: 642 is packed and 641 is a single value.
          case 642:
          case 641: {
            gasWobbleSecondCheckDeltaLPerMin_.AddEntriesFrom(input, _repeated_gasWobbleSecondCheckDeltaLPerMin_codec);
            break;
          }
          // 721 = (90 << 3) | 1, a fixed64 double.
          case 721: {
            TargetFlowFirstLPerMin = input.ReadDouble();
            break;
          }
          case 801: {
            TargetFlowSecondLPerMin = input.ReadDouble();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Message codec with tag 402: each timestamp is written under its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.DateTimeFW> _repeated_dateTimeMonitor_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.DateTimeFW.Parser);
    /// <summary>
    /// Tag 482 carries wire type 2, so this field is written packed. The same packed form applies
    /// to the two codecs below, with tags 562 and 642.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_gasFlowMonitorLPerMin_codec
        = pb::FieldCodec.ForDouble(482);
    private static readonly pb::FieldCodec<double> _repeated_gasWobbleFirstCheckDeltaLPerMin_codec
        = pb::FieldCodec.ForDouble(562);
    private static readonly pb::FieldCodec<double> _repeated_gasWobbleSecondCheckDeltaLPerMin_codec
        = pb::FieldCodec.ForDouble(642);
  }

  #endregion

}
#endregion Designer generated code
