/*
 * Holds a mode enum and an optional nested peak-monitor parameter message as a protobuf message,
 * and converts it to and from the protobuf wire format. Instances come from Parser, the
 * constructors or Clone. WriteTo and CalculateSize must agree byte for byte, because a caller that
 * sizes a buffer with CalculateSize relies on WriteTo filling exactly that much. Fields left at
 * their default (the InvalidValue mode or a null nested message) are left off the wire, skipped in
 * the hash and ignored when merging, so a default value never overwrites a set one.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  #region Messages
  public sealed class PeakMonitorParametersEx : pb::IMessage<PeakMonitorParametersEx> {
    /// <summary>
    /// The shared parser creates each instance with the parameterless constructor and then fills it
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PeakMonitorParametersEx> _parser = new pb::MessageParser<PeakMonitorParametersEx>(() => new PeakMonitorParametersEx());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PeakMonitorParametersEx> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type of the reflection file descriptor, so this class and position
      // 0 in that descriptor must stay paired.
      get { return global::Calvetix.SYLEDOR.SYLEDORPeakMonitorParametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorParametersEx() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorParametersEx(PeakMonitorParametersEx other) : this() {
      mode_ = other.mode_;
      // Deep copy: the nested message is cloned so that changing the copy's parameters leaves the
      // source untouched, and a null nested message stays null.
      PeakMonitorParameters = other.peakMonitorParameters_ != null ? other.PeakMonitorParameters.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PeakMonitorParametersEx Clone() {
      return new PeakMonitorParametersEx(this);
    }

    /// <summary>Field number for the "mode" field.</summary>
    public const int ModeFieldNumber = 10;
    /// <summary>
    /// Starts at InvalidValue, which counts as unset: WriteTo omits it, GetHashCode skips it and
    /// MergeFrom does not copy it over a set mode.
    /// </summary>
    private global::Calvetix.SYLEDOR.PeakMonitorMode mode_ = global::Calvetix.SYLEDOR.PeakMonitorMode.InvalidValue;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.PeakMonitorMode Mode {
      get { return mode_; }
      set {
        mode_ = value;
      }
    }

    /// <summary>Field number for the "peak_monitor_parameters" field.</summary>
    public const int PeakMonitorParametersFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.PeakMonitorParameters peakMonitorParameters_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakMonitorParameters PeakMonitorParameters {
      get { return peakMonitorParameters_; }
      set {
        peakMonitorParameters_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PeakMonitorParametersEx);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PeakMonitorParametersEx other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Mode != other.Mode) return false;
      // object.Equals treats two nulls as equal and one null as unequal before it calls the nested
      // message's own Equals.
      if (!object.Equals(PeakMonitorParameters, other.PeakMonitorParameters)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping default fields keeps the hash consistent with Equals, because an unset field
      // contributes nothing and the hash of an empty message stays 1.
      if (Mode != global::Calvetix.SYLEDOR.PeakMonitorMode.InvalidValue) hash ^= Mode.GetHashCode();
      if (peakMonitorParameters_ != null) hash ^= PeakMonitorParameters.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Mode != global::Calvetix.SYLEDOR.PeakMonitorMode.InvalidValue) {
        // Tag 80 is field 10 shifted left by three with wire type 0 (varint): 10 × 8 + 0 = 80,
        // which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Mode);
      }
      if (peakMonitorParameters_ != null) {
        // Field 20 with wire type 2 (length-delimited) gives 20 × 8 + 2 = 162, which needs two
        // varint bytes: 162 & 127 = 34 plus the continuation bit 128 gives 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(PeakMonitorParameters);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Mode != global::Calvetix.SYLEDOR.PeakMonitorMode.InvalidValue) {
        // The 1 and 2 added here are the tag byte counts that WriteTo emits for fields 10 and 20.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      }
      if (peakMonitorParameters_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMonitorParameters);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PeakMonitorParametersEx other) {
      if (other == null) {
        return;
      }
      if (other.Mode != global::Calvetix.SYLEDOR.PeakMonitorMode.InvalidValue) {
        Mode = other.Mode;
      }
      if (other.peakMonitorParameters_ != null) {
        if (peakMonitorParameters_ == null) {
          // A null target is first given an empty nested message, so the source's set fields are
          // merged one by one rather than the object being shared.
          peakMonitorParameters_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorParameters();
        }
        PeakMonitorParameters.MergeFrom(other.PeakMonitorParameters);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input with extra fields still parses.
            input.SkipLastField();
            break;
          case 80: {
            // The raw number is cast without a range check, so a value outside the enum is kept as
            // it is.
            mode_ = (global::Calvetix.SYLEDOR.PeakMonitorMode) input.ReadEnum();
            break;
          }
          case 162: {
            // A repeated occurrence of field 20 merges into the existing nested message instead of
            // replacing it.
            if (peakMonitorParameters_ == null) {
              peakMonitorParameters_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorParameters();
            }
            input.ReadMessage(peakMonitorParameters_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
