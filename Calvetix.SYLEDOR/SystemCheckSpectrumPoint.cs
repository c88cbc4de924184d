/*
 * Defines a protobuf message with two unsigned 32-bit fields, Mz00001U and Intensity, along with
 * its serialization, merge, equality and hashing members. Following proto3 rules, zero means
 * unset: WriteTo and CalculateSize skip zero fields, and MergeFrom(other) copies only non-zero
 * values. Parsing uses the shared parser, which creates an empty instance and fills it through
 * MergeFrom(CodedInputStream). The descriptor is taken from the SYLEDORSystemCheckResultReflection
 * file descriptor, not from a holder in this file.
 */
#pragma warning disable 1591, 0612, 12101, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages

  /// <summary>
  /// スペクトルピーク値
  /// </summary>
  public sealed class SystemCheckSpectrumPoint : pb::IMessage<SystemCheckSpectrumPoint> {
    /// <summary>
    /// A single shared parser; its factory creates an all-zero point that MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckSpectrumPoint> _parser = new pb::MessageParser<SystemCheckSpectrumPoint>(() => new SystemCheckSpectrumPoint());

    /// <summary>Field number for the "mz_000_01_u" field.</summary>
    public const int Mz00001UFieldNumber = 10;
    /// <summary>
    /// Field number 10 with the varint wire type gives tag 80 (10 &lt;&lt; 3 | 0).
    /// </summary>
    private uint mz00001U_;

    /// <summary>Field number for the "intensity" field.</summary>
    public const int IntensityFieldNumber = 20;
    /// <summary>
    /// Field number 20 gives tag 160 (20 &lt;&lt; 3 | 0), written as the bytes 160, 1 because it
    /// exceeds 127.
    /// </summary>
    private uint intensity_;

    /// <summary>Gets a reference to the message parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint> Parser { get { return _parser; } }

    /// <summary>Gets the reflection descriptor for this type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[Mz00001UFieldNumber]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckSpectrumPoint() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckSpectrumPoint(SystemCheckSpectrumPoint other) : this() {
      // Both fields are value types, so the copy is fully independent of the source.
      mz00001U_ = other.mz00001U_;
      intensity_ = other.intensity_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckSpectrumPoint Clone() {
      return new SystemCheckSpectrumPoint(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Mz00001U {
      get { return mz00001U_; }
      set {
        mz00001U_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Intensity {
      get { return intensity_; }
      set {
        intensity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckSpectrumPoint);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckSpectrumPoint other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two points are equal exactly when both numbers match.
      if (Mz00001U != other.Mz00001U) return false;
      if (Intensity != other.Intensity) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // uint.GetHashCode returns the value itself, so for example Mz00001U 5 and Intensity 5 give
      // 1 ^ 5 ^ 5 = 1, the same hash as an all-zero point.
      if (Mz00001U != 0) hash ^= Mz00001U.GetHashCode();
      if (Intensity != 0) hash ^= Intensity.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the proto3 default, so a field holding 0 is left out; an all-zero point serializes
      // to no bytes at all.
      if (Mz00001U != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Mz00001U);
      }
      if (Intensity != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Intensity);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mz00001U != 0) {
        // Each field costs its tag bytes (1 or 2) plus the varint length of its value; for
        // example, 300 needs 2 bytes, so Mz00001U = 300 adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mz00001U);
      }
      if (Intensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Intensity);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckSpectrumPoint other) {
      if (other == null) {
        return;
      }
      // A zero in the source cannot overwrite a non-zero value here, because zero counts as unset.
      if (other.Mz00001U != 0) {
        Mz00001U = other.Mz00001U;
      }
      if (other.Intensity != 0) {
        Intensity = other.Intensity;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at end of input; if a field repeats, its last value
      // wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, including fields 10 and 20 sent with another
            // wire type.
            input.SkipLastField();
            break;
          case 80: {
            Mz00001U = input.ReadUInt32();
            break;
          }
          // 160 is the whole decoded tag of field 20, even though it is written as two bytes.
          case 160: {
            Intensity = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
