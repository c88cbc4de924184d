/*
 * Holds a flat protobuf message made of one device-name string, one CarrierGasType enum, ten
 * unsigned integers and two flags, and converts it to and from the protobuf wire format. When the
 * library serializes the message, it calls CalculateSize to size the output and then WriteTo,
 * which emits each non-default field in ascending field-number order. Parsing goes through the
 * static Parser, which creates an empty instance and fills it with MergeFrom(CodedInputStream).
 * Default values (empty string, zero, false) are never written, so after a round trip they cannot
 * be told apart from absent fields. Equals, GetHashCode, Clone and both MergeFrom overloads each
 * walk the same fourteen fields, so a field added to one must be added to all of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MIVILIATuningGCStatusInfo : pb::IMessage<MIVILIATuningGCStatusInfo>
      , global::System.IEquatable<MIVILIATuningGCStatusInfo>, pb::IDeepCloneable<MIVILIATuningGCStatusInfo>
  {
    /// <summary>Field number for the "GcDeviceName" field.</summary>
    public const int GcDeviceNameFieldNumber = 10;
    /// <summary>Field number for the "CarrierGasType" field.</summary>
    public const int CarrierGasTypeFieldNumber = 20;
    /// <summary>
    /// Zero is the enum's default value, so while this holds zero the field is skipped by WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom(other).
    /// </summary>
    private CarrierGasType carrierGasType_ = 0;
    /// <summary>Field number for the "RoomTemp" field.</summary>
    public const int RoomTempFieldNumber = 30;
    /// <summary>
    /// Unsigned fields like this one are varint-encoded, and zero means "not set" under proto3
    /// rules, so a real reading of zero looks the same as an absent one.
    /// </summary>
    private uint roomTemp_;
    /// <summary>Field number for the "ColTemp" field.</summary>
    public const int ColTempFieldNumber = 40;
    private uint colTemp_;
    /// <summary>Field number for the "ColDiameter" field.</summary>
    public const int ColDiameterFieldNumber = 50;
    private uint colDiameter_;
    /// <summary>Field number for the "ColLength" field.</summary>
    public const int ColLengthFieldNumber = 60;
    private uint colLength_;
    /// <summary>Field number for the "ColPress" field.</summary>
    public const int ColPressFieldNumber = 70;
    private uint colPress_;
    /// <summary>Field number for the "ColFlow" field.</summary>
    public const int ColFlowFieldNumber = 80;
    private uint colFlow_;
    /// <summary>Field number for the "ColDiameterL2" field.</summary>
    public const int ColDiameterL2FieldNumber = 90;
    private uint colDiameterL2_;
    /// <summary>Field number for the "ColLengthL2" field.</summary>
    public const int ColLengthL2FieldNumber = 100;
    private uint colLengthL2_;
    /// <summary>Field number for the "ColPressL2" field.</summary>
    public const int ColPressL2FieldNumber = 110;
    private uint colPressL2_;
    /// <summary>Field number for the "ColFlowL2" field.</summary>
    public const int ColFlowL2FieldNumber = 120;
    private uint colFlowL2_;
    /// <summary>Field number for the "IsTwinLine" field.</summary>
    public const int IsTwinLineFieldNumber = 130;
    /// <summary>
    /// Flags are written only when true, as a two-byte tag plus one payload byte.
    /// </summary>
    private bool isTwinLine_;
    /// <summary>Field number for the "IsConnection" field.</summary>
    public const int IsConnectionFieldNumber = 140;
    private bool isConnection_;

    /// <summary>
    /// The factory builds an empty instance that the parser then fills through
    /// MergeFrom(CodedInputStream). The parser is static and shared, so parsing needs no setup per
    /// call.
    /// </summary>
    private static readonly pb::MessageParser<MIVILIATuningGCStatusInfo> _parser = new pb::MessageParser<MIVILIATuningGCStatusInfo>(() => new MIVILIATuningGCStatusInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MIVILIATuningGCStatusInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 is the zero-based position of this message among the generated file descriptor's
      // message types, and it must match the order of message declarations in the schema.
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MIVILIATuningGCStatusInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MIVILIATuningGCStatusInfo(MIVILIATuningGCStatusInfo other) : this() {
      gcDeviceName_ = other.gcDeviceName_;
      carrierGasType_ = other.carrierGasType_;
      roomTemp_ = other.roomTemp_;
      colTemp_ = other.colTemp_;
      colDiameter_ = other.colDiameter_;
      colLength_ = other.colLength_;
      colPress_ = other.colPress_;
      colFlow_ = other.colFlow_;
      colDiameterL2_ = other.colDiameterL2_;
      colLengthL2_ = other.colLengthL2_;
      colPressL2_ = other.colPressL2_;
      colFlowL2_ = other.colFlowL2_;
      isTwinLine_ = other.isTwinLine_;
      isConnection_ = other.isConnection_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public MIVILIATuningGCStatusInfo Clone() {
      // Relies on the copy constructor, so Clone returns an independent instance that later
      // setters on either object do not affect.
      return new MIVILIATuningGCStatusInfo(this);
    }

    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet null.
    /// </summary>
    private string gcDeviceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string GcDeviceName {
      get { return gcDeviceName_; }
      set {
        // Rejecting null here (ProtoPreconditions throws ArgumentNullException) keeps the
        // never-null invariant for assignments made by callers and by parsing.
        gcDeviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CarrierGasType CarrierGasType {
      get { return carrierGasType_; }
      set {
        carrierGasType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint RoomTemp {
      get { return roomTemp_; }
      set {
        roomTemp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColTemp {
      get { return colTemp_; }
      set {
        colTemp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColDiameter {
      get { return colDiameter_; }
      set {
        colDiameter_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColLength {
      get { return colLength_; }
      set {
        colLength_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColPress {
      get { return colPress_; }
      set {
        colPress_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColFlow {
      get { return colFlow_; }
      set {
        colFlow_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColDiameterL2 {
      get { return colDiameterL2_; }
      set {
        colDiameterL2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColLengthL2 {
      get { return colLengthL2_; }
      set {
        colLengthL2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColPressL2 {
      get { return colPressL2_; }
      set {
        colPressL2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ColFlowL2 {
      get { return colFlowL2_; }
      set {
        colFlowL2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsTwinLine {
      get { return isTwinLine_; }
      set {
        isTwinLine_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsConnection {
      get { return isConnection_; }
      set {
        isConnection_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as cast turns a null or an object of another type into null, which the typed overload
      // then reports as unequal.
      return Equals(other as MIVILIATuningGCStatusInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(MIVILIATuningGCStatusInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field, defaults included, so any two instances equal here also produce the
      // same hash below.
      if (GcDeviceName != other.GcDeviceName) return false;
      if (CarrierGasType != other.CarrierGasType) return false;
      if (RoomTemp != other.RoomTemp) return false;
      if (ColTemp != other.ColTemp) return false;
      if (ColDiameter != other.ColDiameter) return false;
      if (ColLength != other.ColLength) return false;
      if (ColPress != other.ColPress) return false;
      if (ColFlow != other.ColFlow) return false;
      if (ColDiameterL2 != other.ColDiameterL2) return false;
      if (ColLengthL2 != other.ColLengthL2) return false;
      if (ColPressL2 != other.ColPressL2) return false;
      if (ColFlowL2 != other.ColFlowL2) return false;
      if (IsTwinLine != other.IsTwinLine) return false;
      if (IsConnection != other.IsConnection) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-default fields, so an all-default message hashes to
      // 1. Equal messages skip the same fields and therefore hash alike.
      int hash = 1;
      if (GcDeviceName.Length != 0) hash ^= GcDeviceName.GetHashCode();
      if (CarrierGasType != 0) hash ^= CarrierGasType.GetHashCode();
      if (RoomTemp != 0) hash ^= RoomTemp.GetHashCode();
      if (ColTemp != 0) hash ^= ColTemp.GetHashCode();
      if (ColDiameter != 0) hash ^= ColDiameter.GetHashCode();
      if (ColLength != 0) hash ^= ColLength.GetHashCode();
      if (ColPress != 0) hash ^= ColPress.GetHashCode();
      if (ColFlow != 0) hash ^= ColFlow.GetHashCode();
      if (ColDiameterL2 != 0) hash ^= ColDiameterL2.GetHashCode();
      if (ColLengthL2 != 0) hash ^= ColLengthL2.GetHashCode();
      if (ColPressL2 != 0) hash ^= ColPressL2.GetHashCode();
      if (ColFlowL2 != 0) hash ^= ColFlowL2.GetHashCode();
      if (IsTwinLine != false) hash ^= IsTwinLine.GetHashCode();
      if (IsConnection != false) hash ^= IsConnection.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON text through the library's diagnostic formatter, which is
      // meant for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 82 is field 10 shifted left three bits with wire type 2 (length-delimited): 10*8+2 =
      // 82, which fits in one byte because it is under 128.
      if (GcDeviceName.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(GcDeviceName);
      }
      if (CarrierGasType != 0) {
        // Field 20 as a varint has tag 20*8 = 160. Because 160 exceeds 127 it takes two varint
        // bytes: the low seven bits, 32, plus the continuation bit 128 give 160, and 160 >> 7
        // gives 1, hence (160, 1).
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CarrierGasType);
      }
      if (RoomTemp != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(RoomTemp);
      }
      if (ColTemp != 0) {
        // Same rule for field 40: tag 320 gives 320 & 127 = 64, plus 128 = 192, then 320 >> 7 = 2.
        // Every later tag pair follows this encoding.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(ColTemp);
      }
      if (ColDiameter != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ColDiameter);
      }
      if (ColLength != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(ColLength);
      }
      if (ColPress != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(ColPress);
      }
      if (ColFlow != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(ColFlow);
      }
      if (ColDiameterL2 != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ColDiameterL2);
      }
      if (ColLengthL2 != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(ColLengthL2);
      }
      if (ColPressL2 != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(ColPressL2);
      }
      if (ColFlowL2 != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(ColFlowL2);
      }
      if (IsTwinLine != false) {
        output.WriteRawTag(144, 8);
        output.WriteBool(IsTwinLine);
      }
      if (IsConnection != false) {
        output.WriteRawTag(224, 8);
        output.WriteBool(IsConnection);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (GcDeviceName.Length != 0) {
        // The tag for field 10 costs one byte, and ComputeStringSize adds the length prefix plus
        // the UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GcDeviceName);
      }
      if (CarrierGasType != 0) {
        // Every other field number here produces a tag between 128 and 16383, so each tag costs
        // two bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CarrierGasType);
      }
      if (RoomTemp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RoomTemp);
      }
      if (ColTemp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColTemp);
      }
      if (ColDiameter != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColDiameter);
      }
      if (ColLength != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColLength);
      }
      if (ColPress != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColPress);
      }
      if (ColFlow != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColFlow);
      }
      if (ColDiameterL2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColDiameterL2);
      }
      if (ColLengthL2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColLengthL2);
      }
      if (ColPressL2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColPressL2);
      }
      if (ColFlowL2 != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ColFlowL2);
      }
      if (IsTwinLine != false) {
        // A bool payload is always a single varint byte.
        size += 2 + 1;
      }
      if (IsConnection != false) {
        size += 2 + 1;
      }
      // Must agree byte-for-byte with WriteTo. A field added to one without the other makes the
      // size the library reserves differ from what is actually written.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(MIVILIATuningGCStatusInfo other) {
      // A null source makes the merge do nothing rather than throw.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a merge can never reset a field to zero,
      // false or empty. For example, merging a source whose ColTemp is 0 leaves this instance's
      // ColTemp unchanged.
      if (other.GcDeviceName.Length != 0) {
        GcDeviceName = other.GcDeviceName;
      }
      if (other.CarrierGasType != 0) {
        CarrierGasType = other.CarrierGasType;
      }
      if (other.RoomTemp != 0) {
        RoomTemp = other.RoomTemp;
      }
      if (other.ColTemp != 0) {
        ColTemp = other.ColTemp;
      }
      if (other.ColDiameter != 0) {
        ColDiameter = other.ColDiameter;
      }
      if (other.ColLength != 0) {
        ColLength = other.ColLength;
      }
      if (other.ColPress != 0) {
        ColPress = other.ColPress;
      }
      if (other.ColFlow != 0) {
        ColFlow = other.ColFlow;
      }
      if (other.ColDiameterL2 != 0) {
        ColDiameterL2 = other.ColDiameterL2;
      }
      if (other.ColLengthL2 != 0) {
        ColLengthL2 = other.ColLengthL2;
      }
      if (other.ColPressL2 != 0) {
        ColPressL2 = other.ColPressL2;
      }
      if (other.ColFlowL2 != 0) {
        ColFlowL2 = other.ColFlowL2;
      }
      if (other.IsTwinLine != false) {
        IsTwinLine = other.IsTwinLine;
      }
      if (other.IsConnection != false) {
        IsConnection = other.IsConnection;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Each case matches the whole
      // tag (field number and wire type), so a known field arriving with a different wire type
      // falls to default and is skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and not stored, so they do not survive a parse-then-write
            // round trip.
            input.SkipLastField();
            break;
          case 82: {
            GcDeviceName = input.ReadString();
            break;
          }
          case 160: {
            // Assigns the backing field directly from the cast. Any integer is accepted, including
            // values that have no named member in the enum.
            carrierGasType_ = (global::Calvetix.MIVILIA.CarrierGasType) input.ReadEnum();
            break;
          }
          case 240: {
            // If the same field appears more than once in the input, each read overwrites the
            // last, so the final occurrence wins.
            RoomTemp = input.ReadUInt32();
            break;
          }
          case 320: {
            ColTemp = input.ReadUInt32();
            break;
          }
          case 400: {
            ColDiameter = input.ReadUInt32();
            break;
          }
          case 480: {
            ColLength = input.ReadUInt32();
            break;
          }
          case 560: {
            ColPress = input.ReadUInt32();
            break;
          }
          case 640: {
            ColFlow = input.ReadUInt32();
            break;
          }
          case 720: {
            ColDiameterL2 = input.ReadUInt32();
            break;
          }
          case 800: {
            ColLengthL2 = input.ReadUInt32();
            break;
          }
          case 880: {
            ColPressL2 = input.ReadUInt32();
            break;
          }
          case 960: {
            ColFlowL2 = input.ReadUInt32();
            break;
          }
          case 1040: {
            // 1040 is field 130 times 8 with varint wire type 0, and 1120 below is field 140 the
            // same way.
            IsTwinLine = input.ReadBool();
            break;
          }
          case 1120: {
            IsConnection = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
