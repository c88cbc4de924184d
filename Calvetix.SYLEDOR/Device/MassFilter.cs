/*
 * Holds three values, a uint PointNumber, a repeated int FilterValueList and a uint Denominator,
 * and reads and writes them in the Protocol Buffers wire format. WriteTo and CalculateSize follow
 * the same field order and the same skip rules, so the size counts exactly the bytes WriteTo
 * emits. Parsing goes through Parser, whose factory creates an empty instance that
 * MergeFrom(CodedInputStream) then fills. Equals, GetHashCode, the copy constructor and both
 * MergeFrom overloads each cover all three fields, so a new field has to be added to every one of
 * them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class MassFilter : pb::IMessage<MassFilter> {
    /// <summary>
    /// Shared by all callers; its factory gives each parse a fresh instance, so parsing never
    /// changes an existing message.
    /// </summary>
    private static readonly pb::MessageParser<MassFilter> _parser = new pb::MessageParser<MassFilter>(() => new MassFilter());
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list's contents but never
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<int> filterValueList_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MassFilter> Parser { get { return _parser; } }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the descriptor's message list, so it depends on that list's
      // order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MassFilter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MassFilter(MassFilter other) : this() {
      pointNumber_ = other.pointNumber_;
      // The list is cloned rather than shared, so later edits to the copy's list leave the source
      // untouched.
      filterValueList_ = other.filterValueList_.Clone();
      denominator_ = other.denominator_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MassFilter Clone() {
      return new MassFilter(this);
    }

    /// <summary>Field number for the "pointNumber" field.</summary>
    public const int PointNumberFieldNumber = 10;
    /// <summary>
    /// Zero is the default and is never written, so 0 and "not set" look the same after a round
    /// trip.
    /// </summary>
    private uint pointNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PointNumber {
      get { return pointNumber_; }
      set {
        pointNumber_ = value;
      }
    }

    /// <summary>Field number for the "filterValueList" field.</summary>
    public const int FilterValueListFieldNumber = 20;
    /// <summary>
    /// 162 is field 20 shifted left by three, plus wire type 2, so the list is written packed: one
    /// tag, one length, then the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_filterValueList_codec
        = pb::FieldCodec.ForInt32(162);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> FilterValueList {
      get { return filterValueList_; }
    }

    /// <summary>Field number for the "denominator" field.</summary>
    public const int DenominatorFieldNumber = 30;
    private uint denominator_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Denominator {
      get { return denominator_; }
      set {
        denominator_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MassFilter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MassFilter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PointNumber != other.PointNumber) return false;
      // Lists compare element by element in order, so the same values in a different order are not
      // equal.
      if(!filterValueList_.Equals(other.filterValueList_)) return false;
      if (Denominator != other.Denominator) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out of the hash, matching WriteTo, which also omits them; an
      // all-default message hashes to 1.
      if (PointNumber != 0) hash ^= PointNumber.GetHashCode();
      hash ^= filterValueList_.GetHashCode();
      if (Denominator != 0) hash ^= Denominator.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PointNumber != 0) {
        // 80 is field 10 shifted left by three with wire type 0, a single varint byte.
        output.WriteRawTag(80);
        output.WriteUInt32(PointNumber);
      }
      filterValueList_.WriteTo(output, _repeated_filterValueList_codec);
      if (Denominator != 0) {
        // Tag 240 (field 30, wire type 0) exceeds 127, so it takes two varint bytes: 240 & 127 =
        // 112, with the high bit set gives 240, then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Denominator);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PointNumber != 0) {
        // One byte for tag 80 plus the varint length of the value; for example 300 takes two
        // bytes, so 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PointNumber);
      }
      size += filterValueList_.CalculateSize(_repeated_filterValueList_codec);
      if (Denominator != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Denominator);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MassFilter other) {
      if (other == null) {
        return;
      }
      // A zero in the source is treated as unset, so merging can never clear a value here back to
      // zero.
      if (other.PointNumber != 0) {
        PointNumber = other.PointNumber;
      }
      // Lists are appended, not replaced; merging {1,2} into {3} gives {3,1,2}.
      filterValueList_.Add(other.filterValueList_);
      if (other.Denominator != 0) {
        Denominator = other.Denominator;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and stored nowhere, so WriteTo will not emit them again.
            input.SkipLastField();
            break;
          case 80: {
            PointNumber = input.ReadUInt32();
            break;
          }
          // 160 is the unpacked form (one varint per tag) and 162 the packed form; both are
          // accepted, and AddEntriesFrom reads whichever one arrived.
          case 160:
          case 162: {
            filterValueList_.AddEntriesFrom(input, _repeated_filterValueList_codec);
            break;
          }
          case 240: {
            Denominator = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
