/*
 * Represents a protobuf message of three unsigned integer fields and supplies the encode, size,
 * decode, equality and copy operations the protobuf runtime calls through IMessage. Each field is
 * written only when nonzero, and CalculateSize applies the same checks and tag lengths as WriteTo,
 * so the two must change together. MergeFrom(CodedInputStream) maps tag values back to fields.
 */
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {
  ///<summary>
  /// SIM測定時のm/zリストデータ構造
  ///</summary>
  public sealed class SimEventMzMIVILIA : pb::IMessage<SimEventMzMIVILIA> {
    /// <summary>
    /// The factory builds an empty instance that MergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<SimEventMzMIVILIA> _parser = new pb::MessageParser<SimEventMzMIVILIA>(() => new SimEventMzMIVILIA());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SimEventMzMIVILIA> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 must match this type's position in the list registered in
      // MIVILIAAcquisitionMethodReflection.
      get { return global::Calvetix.MIVILIA.MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimEventMzMIVILIA() {
    }

    /// <summary>
    /// All three fields are value types, so copying them makes the clone fully independent of the
    /// source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimEventMzMIVILIA(SimEventMzMIVILIA other) : this() {
      mz00001Unit_ = other.mz00001Unit_;
      precursorMz00001Unit_ = other.precursorMz00001Unit_;
      collisionEnergy001V_ = other.collisionEnergy001V_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimEventMzMIVILIA Clone() {
      return new SimEventMzMIVILIA(this);
    }

    /// <summary>Field number for the "mz_0_0001unit" field.</summary>
    public const int Mz00001UnitFieldNumber = 10;
    private uint mz00001Unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz00001Unit {
      get { return mz00001Unit_; }
      set {
        mz00001Unit_ = value;
      }
    }

    /// <summary>Field number for the "precursor_mz_0_0001unit" field.</summary>
    public const int PrecursorMz00001UnitFieldNumber = 20;
    private uint precursorMz00001Unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PrecursorMz00001Unit {
      get { return precursorMz00001Unit_; }
      set {
        precursorMz00001Unit_ = value;
      }
    }

    /// <summary>Field number for the "collision_energy_0_01V" field.</summary>
    public const int CollisionEnergy001VFieldNumber = 30;
    private uint collisionEnergy001V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CollisionEnergy001V {
      get { return collisionEnergy001V_; }
      set {
        collisionEnergy001V_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SimEventMzMIVILIA);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SimEventMzMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Mz00001Unit != other.Mz00001Unit) return false;
      if (PrecursorMz00001Unit != other.PrecursorMz00001Unit) return false;
      if (CollisionEnergy001V != other.CollisionEnergy001V) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each zero field is skipped, so a default instance hashes to 1, consistent with Equals
      // treating all-zero instances as equal.
      if (Mz00001Unit != 0) hash ^= Mz00001Unit.GetHashCode();
      if (PrecursorMz00001Unit != 0) hash ^= PrecursorMz00001Unit.GetHashCode();
      if (CollisionEnergy001V != 0) hash ^= CollisionEnergy001V.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Mz00001Unit != 0) {
        // Tag 80 is field 10 as a varint (10 << 3).
        output.WriteRawTag(80);
        output.WriteUInt32(Mz00001Unit);
      }
      if (PrecursorMz00001Unit != 0) {
        // Field 20 gives tag value 160, which does not fit in 7 bits, so its varint takes two
        // bytes: 160 with the continuation bit set, then 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(PrecursorMz00001Unit);
      }
      if (CollisionEnergy001V != 0) {
        // Field 30 gives tag value 240, encoded the same way as bytes 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(CollisionEnergy001V);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mz00001Unit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz00001Unit);
      }
      if (PrecursorMz00001Unit != 0) {
        // Tags for fields 20 and 30 count as 2 bytes; for example a PrecursorMz00001Unit of 1000
        // needs a two-byte varint, so it adds 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrecursorMz00001Unit);
      }
      if (CollisionEnergy001V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CollisionEnergy001V);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SimEventMzMIVILIA other) {
      if (other == null) {
        return;
      }
      // Only nonzero fields of other overwrite this instance, so a merge never resets a field back
      // to 0.
      if (other.Mz00001Unit != 0) {
        Mz00001Unit = other.Mz00001Unit;
      }
      if (other.PrecursorMz00001Unit != 0) {
        PrecursorMz00001Unit = other.PrecursorMz00001Unit;
      }
      if (other.CollisionEnergy001V != 0) {
        CollisionEnergy001V = other.CollisionEnergy001V;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input; tags other than 80, 160 and 240, including a known
      // field number sent with another wire type, are skipped and discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            Mz00001Unit = input.ReadUInt32();
            break;
          }
          // ReadTag returns the decoded tag value, so the two-byte tag written as 160, 1 arrives
          // here as 160.
          case 160: {
            PrecursorMz00001Unit = input.ReadUInt32();
            break;
          }
          case 240: {
            CollisionEnergy001V = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
