/*
 * Holds one baseline result, a mass value with the average and standard deviation computed for it,
 * as a protobuf message, and converts it to and from the wire format. WriteTo and CalculateSize
 * follow the same rule: a field is written or counted only when it is non-zero, so a default value
 * takes no bytes and reads back as zero. MergeFrom(CodedInputStream) maps each tag that WriteTo
 * emits back to its property. Equals, GetHashCode and the copy constructor cover the same three
 * fields, so a new field must be added to every one of them.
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
  /// ベースライン算出データ
  /// </summary>
  public sealed partial class BaseLevelPoint : pb::IMessage<BaseLevelPoint> {
    /// <summary>
    /// The parser creates each message through the parameterless constructor before merging input
    /// into it, so OnConstruction runs for parsed messages as well.
    /// </summary>
    private static readonly pb::MessageParser<BaseLevelPoint> _parser = new pb::MessageParser<BaseLevelPoint>(() => new BaseLevelPoint());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BaseLevelPoint> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // 12 is this message's position in the SYLEDORFirmwareVoltageTableSet descriptor, so reordering
      // the messages there breaks this lookup.
      get { return SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseLevelPoint() {
      OnConstruction();
    }

    /// <summary>
    /// The constructor calls this partial hook; when no part of the class gives it a body, the
    /// compiler drops the call.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseLevelPoint(BaseLevelPoint other) : this() {
      // All three fields are value types, so the copy shares nothing with other.
      mz10Mu_ = other.mz10Mu_;
      baseLevelAverage_ = other.baseLevelAverage_;
      baseLevelDeviation_ = other.baseLevelDeviation_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BaseLevelPoint Clone() {
      return new BaseLevelPoint(this);
    }

    /// <summary>Field number for the "Mz10Mu" field.</summary>
    public const int Mz10MuFieldNumber = 10;
    private uint mz10Mu_;
    /// <summary>
    ///ベースライン測定質量数
    ///[u/10]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz10Mu {
      get { return mz10Mu_; }
      set {
        mz10Mu_ = value;
      }
    }

    /// <summary>Field number for the "BaseLevelAverage" field.</summary>
    public const int BaseLevelAverageFieldNumber = 20;
    private float baseLevelAverage_;
    /// <summary>
    ///ベースライン算出結果
    ///平均値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BaseLevelAverage {
      get { return baseLevelAverage_; }
      set {
        baseLevelAverage_ = value;
      }
    }

    /// <summary>Field number for the "BaseLevelDeviation" field.</summary>
    public const int BaseLevelDeviationFieldNumber = 30;
    private float baseLevelDeviation_;
    /// <summary>
    ///ベースライン算出結果
    ///標準偏差
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BaseLevelDeviation {
      get { return baseLevelDeviation_; }
      set {
        baseLevelDeviation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BaseLevelPoint);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BaseLevelPoint other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Mz10Mu != other.Mz10Mu) return false;
      if (BaseLevelAverage != other.BaseLevelAverage) return false;
      if (BaseLevelDeviation != other.BaseLevelDeviation) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out and the rest are combined by XOR, so a message whose fields are
      // all zero hashes to 1.
      if (Mz10Mu != 0) hash ^= Mz10Mu.GetHashCode();
      if (BaseLevelAverage != 0F) hash ^= BaseLevelAverage.GetHashCode();
      if (BaseLevelDeviation != 0F) hash ^= BaseLevelDeviation.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Mz10Mu != 0) {
        // Tag 80 is field 10 with wire type 0, a varint: 10 << 3 | 0 = 80, which fits in one byte.
        output.WriteRawTag(80);
        output.WriteUInt32(Mz10Mu);
      }
      if (BaseLevelAverage != 0F) {
        // Field 20 with wire type 5, fixed 32-bit: 20 << 3 | 5 = 165, which needs two varint
        // bytes, 165 then 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(BaseLevelAverage);
      }
      if (BaseLevelDeviation != 0F) {
        // Field 30 with wire type 5: 30 << 3 | 5 = 245, written as the bytes 245 and 1.
        output.WriteRawTag(245, 1);
        output.WriteFloat(BaseLevelDeviation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mz10Mu != 0) {
        // One tag byte plus the varint length of the value, for example 1 + 1 for 100 and 1 + 2
        // for 1000.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz10Mu);
      }
      if (BaseLevelAverage != 0F) {
        // Two tag bytes, as written in WriteTo, plus four bytes for the float.
        size += 2 + 4;
      }
      if (BaseLevelDeviation != 0F) {
        size += 2 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BaseLevelPoint other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Only non-zero values in other overwrite this message, so merging can never reset a field
      // back to zero.
      if (other.Mz10Mu != 0) {
        Mz10Mu = other.Mz10Mu;
      }
      if (other.BaseLevelAverage != 0F) {
        BaseLevelAverage = other.BaseLevelAverage;
      }
      if (other.BaseLevelDeviation != 0F) {
        BaseLevelDeviation = other.BaseLevelDeviation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop. The switch matches the
      // whole tag, so a known field number that arrives with another wire type falls to default.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and not kept, so serialising the message again drops
            // them.
            input.SkipLastField();
            break;
          case 80: {
            // If a field occurs more than once, the last value read wins.
            Mz10Mu = input.ReadUInt32();
            break;
          }
          case 165: {
            BaseLevelAverage = input.ReadFloat();
            break;
          }
          case 245: {
            BaseLevelDeviation = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
