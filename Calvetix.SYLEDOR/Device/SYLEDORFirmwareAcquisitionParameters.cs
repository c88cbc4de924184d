/*
 * Holds two acquisition-setting messages, ScanParameter and SIMParameter, and converts them to and
 * from the protocol buffer wire format. Each has scalar fields, a repeated list of nested messages
 * and one nested analog-condition message. WriteTo and CalculateSize visit the same fields in the
 * same order and must agree byte for byte, because callers size a buffer before writing. The two
 * MergeFrom overloads fold either another instance or an input stream into the current object. A
 * zero scalar or a null nested message counts as unset: it is not written, not hashed and not
 * copied by a merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  /// <summary>
  /// Carries nine unsigned scalar settings, a list of EventVoltage entries and an
  /// AnalogConditionScan. The list field is readonly, so callers change its contents instead of
  /// replacing it, and nothing here locks against concurrent use.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ScanParameter : pb::IMessage<ScanParameter> {
    /// <summary>
    /// The factory lambda gives every parse a fresh instance, so the constructor's default
    /// AnalogCondition already exists when stream data is merged into it.
    /// </summary>
    private static readonly pb::MessageParser<ScanParameter> _parser = new pb::MessageParser<ScanParameter>(() => new ScanParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ScanParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up entry 4 in the reflection class's message list; that index must stay in step with
      // the message order in the descriptor, or reflection and JSON formatting will describe the
      // wrong schema.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ScanParameter() {
      // Every instance starts with a non-null, empty AnalogCondition, so even an otherwise blank
      // message serializes three bytes for it: a two-byte tag plus a zero length.
      OnConstruction();
    }

    private void OnConstruction() {
      AnalogCondition = new global::Calvetix.SYLEDOR.Device.AnalogConditionScan();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ScanParameter(ScanParameter other) : this() {
      mzStart10Mu_ = other.mzStart10Mu_;
      mzEnd10Mu_ = other.mzEnd10Mu_;
      mz10Mu_ = other.mz10Mu_;
      validMzStart10Mu_ = other.validMzStart10Mu_;
      validMzEnd10Mu_ = other.validMzEnd10Mu_;
      additionRepeatCount_ = other.additionRepeatCount_;
      countPerDa_ = other.countPerDa_;
      settlingtime10Us_ = other.settlingtime10Us_;
      scanVoltageNumber_ = other.scanVoltageNumber_;
      scanVoltageList_ = other.scanVoltageList_.Clone();
      AnalogCondition = other.analogCondition_ != null ? other.AnalogCondition.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ScanParameter Clone() {
      return new ScanParameter(this);
    }

    /// <summary>Field number for the "mz_start_10mu" field.</summary>
    public const int MzStart10MuFieldNumber = 10;
    /// <summary>
    /// Any uint is accepted with no range check; because 0 means unset to the serializer, an
    /// explicit 0 and a never-set value look the same after a round trip.
    /// </summary>
    private uint mzStart10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzStart10Mu {
      get { return mzStart10Mu_; }
      set {
        mzStart10Mu_ = value;
      }
    }

    /// <summary>Field number for the "mz_end_10mu" field.</summary>
    public const int MzEnd10MuFieldNumber = 20;
    private uint mzEnd10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzEnd10Mu {
      get { return mzEnd10Mu_; }
      set {
        mzEnd10Mu_ = value;
      }
    }

    /// <summary>Field number for the "mz_10mu" field.</summary>
    public const int Mz10MuFieldNumber = 30;
    private uint mz10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz10Mu {
      get { return mz10Mu_; }
      set {
        mz10Mu_ = value;
      }
    }

    /// <summary>Field number for the "valid_mz_start_10mu" field.</summary>
    public const int ValidMzStart10MuFieldNumber = 40;
    private uint validMzStart10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ValidMzStart10Mu {
      get { return validMzStart10Mu_; }
      set {
        validMzStart10Mu_ = value;
      }
    }

    /// <summary>Field number for the "valid_mz_end_10mu" field.</summary>
    public const int ValidMzEnd10MuFieldNumber = 50;
    private uint validMzEnd10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ValidMzEnd10Mu {
      get { return validMzEnd10Mu_; }
      set {
        validMzEnd10Mu_ = value;
      }
    }

    /// <summary>Field number for the "addition_repeat_count" field.</summary>
    public const int AdditionRepeatCountFieldNumber = 60;
    private uint additionRepeatCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeatCount {
      get { return additionRepeatCount_; }
      set {
        additionRepeatCount_ = value;
      }
    }

    /// <summary>Field number for the "count_per_da" field.</summary>
    public const int CountPerDaFieldNumber = 70;
    private uint countPerDa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CountPerDa {
      get { return countPerDa_; }
      set {
        countPerDa_ = value;
      }
    }

    /// <summary>Field number for the "settlingtime_10us" field.</summary>
    public const int Settlingtime10UsFieldNumber = 80;
    private uint settlingtime10Us_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Settlingtime10Us {
      get { return settlingtime10Us_; }
      set {
        settlingtime10Us_ = value;
      }
    }

    /// <summary>Field number for the "scan_voltage_number" field.</summary>
    public const int ScanVoltageNumberFieldNumber = 90;
    private uint scanVoltageNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanVoltageNumber {
      get { return scanVoltageNumber_; }
      set {
        scanVoltageNumber_ = value;
      }
    }

    /// <summary>Field number for the "scan_voltage_list" field.</summary>
    public const int ScanVoltageListFieldNumber = 100;
    /// <summary>
    /// Tag 802 is (100 &lt;&lt; 3) | 2: field 100 with the length-delimited wire type. It must
    /// equal the case 802 branch in the stream MergeFrom, or list entries will be skipped on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.EventVoltage> _repeated_scanVoltageList_codec
        = pb::FieldCodec.ForMessage(802, global::Calvetix.SYLEDOR.EventVoltage.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage> scanVoltageList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage> ScanVoltageList {
      get { return scanVoltageList_; }
    }

    /// <summary>Field number for the "analog_condition" field.</summary>
    public const int AnalogConditionFieldNumber = 110;
    /// <summary>
    /// The setter accepts null, after which the field is left out of WriteTo, CalculateSize and
    /// GetHashCode, and a stream merge recreates it on demand.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.AnalogConditionScan analogCondition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.AnalogConditionScan AnalogCondition {
      get { return analogCondition_; }
      set {
        analogCondition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ScanParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ScanParameter other) {
      // A null argument is never equal, and the same reference short-circuits to true before the
      // field-by-field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MzStart10Mu != other.MzStart10Mu) return false;
      if (MzEnd10Mu != other.MzEnd10Mu) return false;
      if (Mz10Mu != other.Mz10Mu) return false;
      if (ValidMzStart10Mu != other.ValidMzStart10Mu) return false;
      if (ValidMzEnd10Mu != other.ValidMzEnd10Mu) return false;
      if (AdditionRepeatCount != other.AdditionRepeatCount) return false;
      if (CountPerDa != other.CountPerDa) return false;
      if (Settlingtime10Us != other.Settlingtime10Us) return false;
      if (ScanVoltageNumber != other.ScanVoltageNumber) return false;
      // Lists are equal only with the same count and pairwise-equal elements in the same order.
      if(!scanVoltageList_.Equals(other.scanVoltageList_)) return false;
      // object.Equals treats two null conditions as equal and otherwise defers to the nested
      // message's Equals.
      if (!object.Equals(AnalogCondition, other.AnalogCondition)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, so equal messages hash alike. Example:
      // MzStart10Mu = 5 with every other field zero and an empty list gives 1 ^ 5 = 4 before the
      // list and condition hashes are folded in; two fields both equal to 5 cancel each other out.
      int hash = 1;
      if (MzStart10Mu != 0) hash ^= MzStart10Mu.GetHashCode();
      if (MzEnd10Mu != 0) hash ^= MzEnd10Mu.GetHashCode();
      if (Mz10Mu != 0) hash ^= Mz10Mu.GetHashCode();
      if (ValidMzStart10Mu != 0) hash ^= ValidMzStart10Mu.GetHashCode();
      if (ValidMzEnd10Mu != 0) hash ^= ValidMzEnd10Mu.GetHashCode();
      if (AdditionRepeatCount != 0) hash ^= AdditionRepeatCount.GetHashCode();
      if (CountPerDa != 0) hash ^= CountPerDa.GetHashCode();
      if (Settlingtime10Us != 0) hash ^= Settlingtime10Us.GetHashCode();
      if (ScanVoltageNumber != 0) hash ^= ScanVoltageNumber.GetHashCode();
      // The list's hash is always folded in, even for an empty list.
      hash ^= scanVoltageList_.GetHashCode();
      if (analogCondition_ != null) hash ^= AnalogCondition.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form for debugging and for the DebuggerDisplay attribute, not
      // a format meant for parsing.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order; tag 80 is (10 << 3) | 0, a varint on
      // field 10.
      if (MzStart10Mu != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(MzStart10Mu);
      }
      if (MzEnd10Mu != 0) {
        // The bytes 160, 1 are the varint form of 160 = (20 << 3) | 0. Every field numbered 16 or
        // above needs two tag bytes, which is why CalculateSize adds 2 for those fields.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(MzEnd10Mu);
      }
      if (Mz10Mu != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Mz10Mu);
      }
      if (ValidMzStart10Mu != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(ValidMzStart10Mu);
      }
      if (ValidMzEnd10Mu != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ValidMzEnd10Mu);
      }
      if (AdditionRepeatCount != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(AdditionRepeatCount);
      }
      if (CountPerDa != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(CountPerDa);
      }
      if (Settlingtime10Us != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(Settlingtime10Us);
      }
      if (ScanVoltageNumber != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ScanVoltageNumber);
      }
      // Each list element is written with its own 802 tag and a length prefix, and an empty list
      // writes nothing.
      scanVoltageList_.WriteTo(output, _repeated_scanVoltageList_codec);
      if (analogCondition_ != null) {
        // The bytes 242, 6 are the varint form of 882 = (110 << 3) | 2, the same value as the
        // read-side case 882.
        output.WriteRawTag(242, 6);
        output.WriteMessage(AnalogCondition);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MzStart10Mu != 0) {
        // The one tag byte of field 10 plus the varint length of the value. Example: MzStart10Mu =
        // 100 fits in one varint byte, so 1 + 1 = 2; MzEnd10Mu = 300 needs two varint bytes, so 2
        // + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MzStart10Mu);
      }
      if (MzEnd10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzEnd10Mu);
      }
      if (Mz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Mz10Mu);
      }
      if (ValidMzStart10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ValidMzStart10Mu);
      }
      if (ValidMzEnd10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ValidMzEnd10Mu);
      }
      if (AdditionRepeatCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeatCount);
      }
      if (CountPerDa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CountPerDa);
      }
      if (Settlingtime10Us != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Settlingtime10Us);
      }
      if (ScanVoltageNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanVoltageNumber);
      }
      size += scanVoltageList_.CalculateSize(_repeated_scanVoltageList_codec);
      if (analogCondition_ != null) {
        // ComputeMessageSize counts the nested length prefix as well as the body, so an empty
        // condition costs 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogCondition);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ScanParameter other) {
      // Merging null is a no-op and leaves every field unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so a merge can never reset a field to 0; use the
      // setter for that.
      if (other.MzStart10Mu != 0) {
        MzStart10Mu = other.MzStart10Mu;
      }
      if (other.MzEnd10Mu != 0) {
        MzEnd10Mu = other.MzEnd10Mu;
      }
      if (other.Mz10Mu != 0) {
        Mz10Mu = other.Mz10Mu;
      }
      if (other.ValidMzStart10Mu != 0) {
        ValidMzStart10Mu = other.ValidMzStart10Mu;
      }
      if (other.ValidMzEnd10Mu != 0) {
        ValidMzEnd10Mu = other.ValidMzEnd10Mu;
      }
      if (other.AdditionRepeatCount != 0) {
        AdditionRepeatCount = other.AdditionRepeatCount;
      }
      if (other.CountPerDa != 0) {
        CountPerDa = other.CountPerDa;
      }
      if (other.Settlingtime10Us != 0) {
        Settlingtime10Us = other.Settlingtime10Us;
      }
      if (other.ScanVoltageNumber != 0) {
        ScanVoltageNumber = other.ScanVoltageNumber;
      }
      // Source entries are appended rather than substituted, so merging the same source twice
      // doubles the list.
      scanVoltageList_.Add(other.scanVoltageList_);
      if (other.analogCondition_ != null) {
        // A missing condition is created and then merged field by field, so values already set
        // here survive wherever the source's fields are unset.
        if (analogCondition_ == null) {
          analogCondition_ = new global::Calvetix.SYLEDOR.Device.AnalogConditionScan();
        }
        AnalogCondition.MergeFrom(other.AnalogCondition);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. If a scalar tag appears more
      // than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so parsing and then writing again drops them.
            input.SkipLastField();
            break;
          case 80: {
            MzStart10Mu = input.ReadUInt32();
            break;
          }
          case 160: {
            MzEnd10Mu = input.ReadUInt32();
            break;
          }
          case 240: {
            Mz10Mu = input.ReadUInt32();
            break;
          }
          case 320: {
            ValidMzStart10Mu = input.ReadUInt32();
            break;
          }
          case 400: {
            ValidMzEnd10Mu = input.ReadUInt32();
            break;
          }
          case 480: {
            AdditionRepeatCount = input.ReadUInt32();
            break;
          }
          case 560: {
            CountPerDa = input.ReadUInt32();
            break;
          }
          case 640: {
            Settlingtime10Us = input.ReadUInt32();
            break;
          }
          case 720: {
            ScanVoltageNumber = input.ReadUInt32();
            break;
          }
          case 802: {
            // Entries append to the existing list, so parsing into a non-empty message extends it.
            scanVoltageList_.AddEntriesFrom(input, _repeated_scanVoltageList_codec);
            break;
          }
          case 882: {
            // Each occurrence of field 110 merges into the same instance instead of replacing it.
            if (analogCondition_ == null) {
              analogCondition_ = new global::Calvetix.SYLEDOR.Device.AnalogConditionScan();
            }
            input.ReadMessage(analogCondition_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a Q1Resolution enum, a list of SIMChParameter entries and an AnalogConditionSIM. It
  /// follows the same rules as ScanParameter: zero or null means unset, lists append on merge, and
  /// the constructor supplies a default condition.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SIMParameter : pb::IMessage<SIMParameter> {
    private static readonly pb::MessageParser<SIMParameter> _parser = new pb::MessageParser<SIMParameter>(() => new SIMParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SIMParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Uses entry 7 of the same reflection descriptor list; the index must match the message
      // order there.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SIMParameter() {
      OnConstruction();
    }

    private void OnConstruction() {
      // A fresh instance writes three bytes for this empty condition unless the caller sets the
      // property to null.
      AnalogCondition = new global::Calvetix.SYLEDOR.Device.AnalogConditionSIM();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SIMParameter(SIMParameter other) : this() {
      q1Resolution_ = other.q1Resolution_;
      channelParameterList_ = other.channelParameterList_.Clone();
      AnalogCondition = other.analogCondition_ != null ? other.AnalogCondition.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SIMParameter Clone() {
      return new SIMParameter(this);
    }

    /// <summary>Field number for the "q1_resolution" field.</summary>
    public const int Q1ResolutionFieldNumber = 10;
    /// <summary>
    /// The enum's zero value is the unset state: it is neither written nor hashed, and a merge
    /// cannot copy it over a non-zero value.
    /// </summary>
    private global::Calvetix.SYLEDOR.Resolution q1Resolution_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Resolution Q1Resolution {
      get { return q1Resolution_; }
      set {
        q1Resolution_ = value;
      }
    }

    /// <summary>Field number for the "channel_parameter_list" field.</summary>
    public const int ChannelParameterListFieldNumber = 50;
    /// <summary>
    /// Tag 402 is (50 &lt;&lt; 3) | 2, the length-delimited list field, and it must equal the
    /// read-side case 402.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.SIMChParameter> _repeated_channelParameterList_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.Device.SIMChParameter.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.SIMChParameter> channelParameterList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.SIMChParameter>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.SIMChParameter> ChannelParameterList {
      get { return channelParameterList_; }
    }

    /// <summary>Field number for the "analog_condition" field.</summary>
    public const int AnalogConditionFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.AnalogConditionSIM analogCondition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.AnalogConditionSIM AnalogCondition {
      get { return analogCondition_; }
      set {
        analogCondition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SIMParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SIMParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Q1Resolution != other.Q1Resolution) return false;
      if(!channelParameterList_.Equals(other.channelParameterList_)) return false;
      if (!object.Equals(AnalogCondition, other.AnalogCondition)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero enum contributes nothing to the hash, in line with it never being written.
      if (Q1Resolution != 0) hash ^= Q1Resolution.GetHashCode();
      hash ^= channelParameterList_.GetHashCode();
      if (analogCondition_ != null) hash ^= AnalogCondition.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Q1Resolution != 0) {
        // The enum is written as its integer value in varint form under tag 80, field 10.
        output.WriteRawTag(80);
        output.WriteEnum((int) Q1Resolution);
      }
      channelParameterList_.WriteTo(output, _repeated_channelParameterList_codec);
      if (analogCondition_ != null) {
        // The bytes 226, 3 are the varint form of 482 = (60 << 3) | 2, matching case 482 on read.
        output.WriteRawTag(226, 3);
        output.WriteMessage(AnalogCondition);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Q1Resolution != 0) {
        // Field 10 takes one tag byte; ComputeEnumSize returns the varint length of the integer
        // value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Q1Resolution);
      }
      size += channelParameterList_.CalculateSize(_repeated_channelParameterList_codec);
      if (analogCondition_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogCondition);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SIMParameter other) {
      if (other == null) {
        return;
      }
      // Only a non-zero source resolution overwrites; the list then grows and the condition merges
      // recursively.
      if (other.Q1Resolution != 0) {
        Q1Resolution = other.Q1Resolution;
      }
      channelParameterList_.Add(other.channelParameterList_);
      if (other.analogCondition_ != null) {
        if (analogCondition_ == null) {
          analogCondition_ = new global::Calvetix.SYLEDOR.Device.AnalogConditionSIM();
        }
        AnalogCondition.MergeFrom(other.AnalogCondition);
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
          case 80: {
            // The integer read from the stream is cast without checking, so values that Resolution
            // does not name are kept as they are and written back unchanged.
            Q1Resolution = (global::Calvetix.SYLEDOR.Resolution) input.ReadEnum();
            break;
          }
          case 402: {
            channelParameterList_.AddEntriesFrom(input, _repeated_channelParameterList_codec);
            break;
          }
          case 482: {
            if (analogCondition_ == null) {
              analogCondition_ = new global::Calvetix.SYLEDOR.Device.AnalogConditionSIM();
            }
            // A repeated field 60 in the stream merges into the existing condition rather than
            // discarding earlier data.
            input.ReadMessage(analogCondition_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
