/*
 * Two protobuf message types for a system check result. SystemCheckMeasured holds instrument
 * status snapshots for four checks, an instrument configuration, a float BaseLevel, and
 * peak-monitor and tuning results taken before and after tuning. SystemCheckTuningResult holds one
 * tuning parameter message and a positive and a negative voltage table. Both types share one
 * pattern: messages are built through the static Parser or MergeFrom(CodedInputStream),
 * deep-copied with Clone, compared field by field, and written with WriteTo, whose byte count
 * CalculateSize predicts exactly. Their descriptors come from SYLEDORSystemCheckResultReflection
 * by position, so that file's message order must match.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {
  #region Messages

  /// <summary>
  /// Aggregates every measurement of one system check run; nested message fields stay null until
  /// set or read, and a null field is left out of serialization, equality hashing and merging.
  /// </summary>
  public sealed class SystemCheckMeasured : pb::IMessage<SystemCheckMeasured> {
    /// <summary>
    /// One shared parser for all callers; its factory gives each parse a fresh empty instance to
    /// merge into.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckMeasured> _parser = new pb::MessageParser<SystemCheckMeasured>(() => new SystemCheckMeasured());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckMeasured> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position in the file descriptor's message list; reordering
      // messages in the schema shifts this index.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckMeasured() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckMeasured(SystemCheckMeasured other) : this() {
      // Deep copy: each present submessage is cloned so the copy shares no mutable state with the
      // source, and an absent (null) one stays null rather than becoming an empty message.
      InstStsForConsumablesCheck = other.instStsForConsumablesCheck_ != null ? other.InstStsForConsumablesCheck.Clone() : null;
      InstStsForVacuumCheck = other.instStsForVacuumCheck_ != null ? other.InstStsForVacuumCheck.Clone() : null;
      InstStsForTemperatureCheck = other.instStsForTemperatureCheck_ != null ? other.InstStsForTemperatureCheck.Clone() : null;
      InstStsForIfCurrentCheck = other.instStsForIfCurrentCheck_ != null ? other.InstStsForIfCurrentCheck.Clone() : null;
      InstConfiguration = other.instConfiguration_ != null ? other.InstConfiguration.Clone() : null;
      // The float is a value type, so a plain assignment already makes an independent copy.
      baseLevel_ = other.baseLevel_;
      PeakMonitorResultBeforeTuning = other.peakMonitorResultBeforeTuning_ != null ? other.PeakMonitorResultBeforeTuning.Clone() : null;
      PeakMonitorResultAfterTuning = other.peakMonitorResultAfterTuning_ != null ? other.PeakMonitorResultAfterTuning.Clone() : null;
      TuneResultBeforeTuning = other.tuneResultBeforeTuning_ != null ? other.TuneResultBeforeTuning.Clone() : null;
      TuneResultAfterTuning = other.tuneResultAfterTuning_ != null ? other.TuneResultAfterTuning.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckMeasured Clone() {
      // Returns a deep copy through the copy constructor above.
      return new SystemCheckMeasured(this);
    }

    /// <summary>Field number for the "InstStsForConsumablesCheck" field.</summary>
    public const int InstStsForConsumablesCheckFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent; the property getters below return the raw field, so callers
    /// must check for null before dereferencing.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.InstrumentStatus instStsForConsumablesCheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.InstrumentStatus InstStsForConsumablesCheck {
      get { return instStsForConsumablesCheck_; }
      set {
        instStsForConsumablesCheck_ = value;
      }
    }

    /// <summary>Field number for the "InstStsForVacuumCheck" field.</summary>
    public const int InstStsForVacuumCheckFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.InstrumentStatus instStsForVacuumCheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.InstrumentStatus InstStsForVacuumCheck {
      get { return instStsForVacuumCheck_; }
      set {
        instStsForVacuumCheck_ = value;
      }
    }

    /// <summary>Field number for the "InstStsForTemperatureCheck" field.</summary>
    public const int InstStsForTemperatureCheckFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.InstrumentStatus instStsForTemperatureCheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.InstrumentStatus InstStsForTemperatureCheck {
      get { return instStsForTemperatureCheck_; }
      set {
        instStsForTemperatureCheck_ = value;
      }
    }

    /// <summary>Field number for the "InstStsForIfCurrentCheck" field.</summary>
    public const int InstStsForIfCurrentCheckFieldNumber = 40;
    private global::Calvetix.SYLEDOR.Device.InstrumentStatus instStsForIfCurrentCheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.InstrumentStatus InstStsForIfCurrentCheck {
      get { return instStsForIfCurrentCheck_; }
      set {
        instStsForIfCurrentCheck_ = value;
      }
    }

    /// <summary>Field number for the "InstConfiguration" field.</summary>
    public const int InstConfigurationFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.InstrumentConfiguration instConfiguration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.InstrumentConfiguration InstConfiguration {
      get { return instConfiguration_; }
      set {
        instConfiguration_ = value;
      }
    }

    /// <summary>Field number for the "BaseLevel" field.</summary>
    public const int BaseLevelFieldNumber = 60;
    /// <summary>
    /// Proto3 scalar: zero is the default and is treated as "not set", so a BaseLevel of 0 is never
    /// written and never overrides another value during a merge.
    /// </summary>
    private float baseLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BaseLevel {
      get { return baseLevel_; }
      set {
        baseLevel_ = value;
      }
    }

    /// <summary>Field number for the "PeakMonitorResultBeforeTuning" field.</summary>
    public const int PeakMonitorResultBeforeTuningFieldNumber = 70;
    private global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet peakMonitorResultBeforeTuning_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet PeakMonitorResultBeforeTuning {
      get { return peakMonitorResultBeforeTuning_; }
      set {
        peakMonitorResultBeforeTuning_ = value;
      }
    }

    /// <summary>Field number for the "PeakMonitorResultAfterTuning" field.</summary>
    public const int PeakMonitorResultAfterTuningFieldNumber = 80;
    private global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet peakMonitorResultAfterTuning_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet PeakMonitorResultAfterTuning {
      get { return peakMonitorResultAfterTuning_; }
      set {
        peakMonitorResultAfterTuning_ = value;
      }
    }

    /// <summary>Field number for the "TuneResultBeforeTuning" field.</summary>
    public const int TuneResultBeforeTuningFieldNumber = 90;
    private global::Calvetix.SYLEDOR.SystemCheckTuningResult tuneResultBeforeTuning_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckTuningResult TuneResultBeforeTuning {
      get { return tuneResultBeforeTuning_; }
      set {
        tuneResultBeforeTuning_ = value;
      }
    }

    /// <summary>Field number for the "TuneResultAfterTuning" field.</summary>
    public const int TuneResultAfterTuningFieldNumber = 100;
    private global::Calvetix.SYLEDOR.SystemCheckTuningResult tuneResultAfterTuning_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckTuningResult TuneResultAfterTuning {
      get { return tuneResultAfterTuning_; }
      set {
        tuneResultAfterTuning_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast turns an object of any other type into null, which the typed overload below
      // reports as unequal.
      return Equals(other as SystemCheckMeasured);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckMeasured other) {
      // A null argument is never equal, even if this instance is empty.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal, then defers to the
      // submessage's own Equals, so comparison is structural all the way down.
      if (!object.Equals(InstStsForConsumablesCheck, other.InstStsForConsumablesCheck)) return false;
      if (!object.Equals(InstStsForVacuumCheck, other.InstStsForVacuumCheck)) return false;
      if (!object.Equals(InstStsForTemperatureCheck, other.InstStsForTemperatureCheck)) return false;
      if (!object.Equals(InstStsForIfCurrentCheck, other.InstStsForIfCurrentCheck)) return false;
      if (!object.Equals(InstConfiguration, other.InstConfiguration)) return false;
      // Exact float comparison: 1.0F and 1.0000001F count as different.
      if (BaseLevel != other.BaseLevel) return false;
      if (!object.Equals(PeakMonitorResultBeforeTuning, other.PeakMonitorResultBeforeTuning)) return false;
      if (!object.Equals(PeakMonitorResultAfterTuning, other.PeakMonitorResultAfterTuning)) return false;
      if (!object.Equals(TuneResultBeforeTuning, other.TuneResultBeforeTuning)) return false;
      if (!object.Equals(TuneResultAfterTuning, other.TuneResultAfterTuning)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; absent fields and a zero BaseLevel
      // contribute nothing, matching how Equals sees them.
      int hash = 1;
      if (instStsForConsumablesCheck_ != null) hash ^= InstStsForConsumablesCheck.GetHashCode();
      if (instStsForVacuumCheck_ != null) hash ^= InstStsForVacuumCheck.GetHashCode();
      if (instStsForTemperatureCheck_ != null) hash ^= InstStsForTemperatureCheck.GetHashCode();
      if (instStsForIfCurrentCheck_ != null) hash ^= InstStsForIfCurrentCheck.GetHashCode();
      if (instConfiguration_ != null) hash ^= InstConfiguration.GetHashCode();
      if (BaseLevel != 0F) hash ^= BaseLevel.GetHashCode();
      if (peakMonitorResultBeforeTuning_ != null) hash ^= PeakMonitorResultBeforeTuning.GetHashCode();
      if (peakMonitorResultAfterTuning_ != null) hash ^= PeakMonitorResultAfterTuning.GetHashCode();
      if (tuneResultBeforeTuning_ != null) hash ^= TuneResultBeforeTuning.GetHashCode();
      if (tuneResultAfterTuning_ != null) hash ^= TuneResultAfterTuning.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order; each write is a pre-encoded varint tag
      // (field number shifted left 3, OR wire type) followed by the length-prefixed submessage.
      if (instStsForConsumablesCheck_ != null) {
        // Tag 82 = (10 << 3) | 2: field 10, wire type 2 (length-delimited); it fits in one byte
        // because it is below 128.
        output.WriteRawTag(82);
        output.WriteMessage(InstStsForConsumablesCheck);
      }
      if (instStsForVacuumCheck_ != null) {
        // Tag 162 = (20 << 3) | 2 needs two varint bytes: low seven bits 34 with the continuation
        // bit gives 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(InstStsForVacuumCheck);
      }
      if (instStsForTemperatureCheck_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(InstStsForTemperatureCheck);
      }
      if (instStsForIfCurrentCheck_ != null) {
        // Tag 322 = (40 << 3) | 2; 322 - 256 = 66, plus the continuation bit gives 194, and 322 >>
        // 7 = 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(InstStsForIfCurrentCheck);
      }
      if (instConfiguration_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(InstConfiguration);
      }
      // Skipped at zero, so a zero BaseLevel does not appear on the wire and reads back as 0
      // anyway.
      if (BaseLevel != 0F) {
        // Tag 485 = (60 << 3) | 5: wire type 5 is fixed 32-bit, which is how WriteFloat stores the
        // value as four little-endian bytes.
        output.WriteRawTag(229, 3);
        output.WriteFloat(BaseLevel);
      }
      if (peakMonitorResultBeforeTuning_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(PeakMonitorResultBeforeTuning);
      }
      if (peakMonitorResultAfterTuning_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(PeakMonitorResultAfterTuning);
      }
      if (tuneResultBeforeTuning_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(TuneResultBeforeTuning);
      }
      if (tuneResultAfterTuning_ != null) {
        // Tag 802 = (100 << 3) | 2, encoded as 162, 6: 802 - 768 = 34 plus the continuation bit
        // gives 162, and 802 >> 7 = 6.
        output.WriteRawTag(162, 6);
        output.WriteMessage(TuneResultAfterTuning);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo, since callers size buffers from this result before
      // writing.
      int size = 0;
      if (instStsForConsumablesCheck_ != null) {
        // One tag byte for field 10; ComputeMessageSize already includes the length prefix and the
        // submessage body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstStsForConsumablesCheck);
      }
      if (instStsForVacuumCheck_ != null) {
        // Every field from 20 upward has a tag of 128 or more, so it takes two tag bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstStsForVacuumCheck);
      }
      if (instStsForTemperatureCheck_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstStsForTemperatureCheck);
      }
      if (instStsForIfCurrentCheck_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstStsForIfCurrentCheck);
      }
      if (instConfiguration_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstConfiguration);
      }
      if (BaseLevel != 0F) {
        // Two tag bytes plus a fixed four-byte float, six bytes in all, regardless of the value.
        size += 2 + 4;
      }
      if (peakMonitorResultBeforeTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMonitorResultBeforeTuning);
      }
      if (peakMonitorResultAfterTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMonitorResultAfterTuning);
      }
      if (tuneResultBeforeTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TuneResultBeforeTuning);
      }
      if (tuneResultAfterTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TuneResultAfterTuning);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckMeasured other) {
      // Merging a null message is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Present submessages are merged into the existing one instead of replacing it, so fields
      // set only on this side survive; an empty target is created first to receive the merge.
      if (other.instStsForConsumablesCheck_ != null) {
        if (instStsForConsumablesCheck_ == null) {
          instStsForConsumablesCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
        }
        InstStsForConsumablesCheck.MergeFrom(other.InstStsForConsumablesCheck);
      }
      if (other.instStsForVacuumCheck_ != null) {
        if (instStsForVacuumCheck_ == null) {
          instStsForVacuumCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
        }
        InstStsForVacuumCheck.MergeFrom(other.InstStsForVacuumCheck);
      }
      if (other.instStsForTemperatureCheck_ != null) {
        if (instStsForTemperatureCheck_ == null) {
          instStsForTemperatureCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
        }
        InstStsForTemperatureCheck.MergeFrom(other.InstStsForTemperatureCheck);
      }
      if (other.instStsForIfCurrentCheck_ != null) {
        if (instStsForIfCurrentCheck_ == null) {
          instStsForIfCurrentCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
        }
        InstStsForIfCurrentCheck.MergeFrom(other.InstStsForIfCurrentCheck);
      }
      if (other.instConfiguration_ != null) {
        if (instConfiguration_ == null) {
          instConfiguration_ = new global::Calvetix.SYLEDOR.Device.InstrumentConfiguration();
        }
        InstConfiguration.MergeFrom(other.InstConfiguration);
      }
      // Scalar merge rule: a non-zero incoming value overwrites, zero leaves the current value.
      // Example: this BaseLevel 2.5 and other 0 keeps 2.5; other 1.5 yields 1.5.
      if (other.BaseLevel != 0F) {
        BaseLevel = other.BaseLevel;
      }
      if (other.peakMonitorResultBeforeTuning_ != null) {
        if (peakMonitorResultBeforeTuning_ == null) {
          peakMonitorResultBeforeTuning_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet();
        }
        PeakMonitorResultBeforeTuning.MergeFrom(other.PeakMonitorResultBeforeTuning);
      }
      if (other.peakMonitorResultAfterTuning_ != null) {
        if (peakMonitorResultAfterTuning_ == null) {
          peakMonitorResultAfterTuning_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet();
        }
        PeakMonitorResultAfterTuning.MergeFrom(other.PeakMonitorResultAfterTuning);
      }
      if (other.tuneResultBeforeTuning_ != null) {
        if (tuneResultBeforeTuning_ == null) {
          tuneResultBeforeTuning_ = new global::Calvetix.SYLEDOR.SystemCheckTuningResult();
        }
        TuneResultBeforeTuning.MergeFrom(other.TuneResultBeforeTuning);
      }
      if (other.tuneResultAfterTuning_ != null) {
        if (tuneResultAfterTuning_ == null) {
          tuneResultAfterTuning_ = new global::Calvetix.SYLEDOR.SystemCheckTuningResult();
        }
        TuneResultAfterTuning.MergeFrom(other.TuneResultAfterTuning);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the stream or of the current length-limited submessage,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown or unexpected tags are skipped and not kept, so fields from a newer schema are
          // dropped on a read-then-write round trip.
          default:
            input.SkipLastField();
            break;
          // Case values are the same tags WriteTo emits, decoded to single integers (82, 162, 242,
          // ...); each is field number times 8 plus wire type.
          case 82: {
            if (instStsForConsumablesCheck_ == null) {
              instStsForConsumablesCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
            }
            // ReadMessage merges into the existing instance, so a submessage that occurs twice in
            // the input is combined rather than replaced, following protobuf's last-wins-per-field
            // merge rule.
            input.ReadMessage(instStsForConsumablesCheck_);
            break;
          }
          case 162: {
            if (instStsForVacuumCheck_ == null) {
              instStsForVacuumCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
            }
            input.ReadMessage(instStsForVacuumCheck_);
            break;
          }
          case 242: {
            if (instStsForTemperatureCheck_ == null) {
              instStsForTemperatureCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
            }
            input.ReadMessage(instStsForTemperatureCheck_);
            break;
          }
          // 322 is the decoded value of the two bytes 194, 2 written for field 40.
          case 322: {
            if (instStsForIfCurrentCheck_ == null) {
              instStsForIfCurrentCheck_ = new global::Calvetix.SYLEDOR.Device.InstrumentStatus();
            }
            input.ReadMessage(instStsForIfCurrentCheck_);
            break;
          }
          case 402: {
            if (instConfiguration_ == null) {
              instConfiguration_ = new global::Calvetix.SYLEDOR.Device.InstrumentConfiguration();
            }
            input.ReadMessage(instConfiguration_);
            break;
          }
          // 485 is field 60 with wire type 5; unlike the merge from another message, the value
          // read is assigned even when it is zero.
          case 485: {
            BaseLevel = input.ReadFloat();
            break;
          }
          case 562: {
            if (peakMonitorResultBeforeTuning_ == null) {
              peakMonitorResultBeforeTuning_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet();
            }
            input.ReadMessage(peakMonitorResultBeforeTuning_);
            break;
          }
          case 642: {
            if (peakMonitorResultAfterTuning_ == null) {
              peakMonitorResultAfterTuning_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet();
            }
            input.ReadMessage(peakMonitorResultAfterTuning_);
            break;
          }
          case 722: {
            if (tuneResultBeforeTuning_ == null) {
              tuneResultBeforeTuning_ = new global::Calvetix.SYLEDOR.SystemCheckTuningResult();
            }
            input.ReadMessage(tuneResultBeforeTuning_);
            break;
          }
          case 802: {
            if (tuneResultAfterTuning_ == null) {
              tuneResultAfterTuning_ = new global::Calvetix.SYLEDOR.SystemCheckTuningResult();
            }
            input.ReadMessage(tuneResultAfterTuning_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds one tuning result: a tuning parameter set and two voltage tables; SystemCheckMeasured
  /// carries one for before tuning and one for after.
  /// </summary>
  public sealed class SystemCheckTuningResult : pb::IMessage<SystemCheckTuningResult> {
    /// <summary>
    /// Shared parser whose factory creates a fresh empty instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckTuningResult> _parser = new pb::MessageParser<SystemCheckTuningResult>(() => new SystemCheckTuningResult());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckTuningResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is this message's position in the same file descriptor, directly after
      // SystemCheckMeasured.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckTuningResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckTuningResult(SystemCheckTuningResult other) : this() {
      // Deep copy through Clone of each present table or parameter message; null fields stay null.
      TuningParameter = other.tuningParameter_ != null ? other.TuningParameter.Clone() : null;
      VoltageTablePositive = other.voltageTablePositive_ != null ? other.VoltageTablePositive.Clone() : null;
      VoltageTableNegative = other.voltageTableNegative_ != null ? other.VoltageTableNegative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckTuningResult Clone() {
      return new SystemCheckTuningResult(this);
    }

    /// <summary>Field number for the "TuningParameter" field.</summary>
    public const int TuningParameterFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent and is neither serialized nor hashed.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS tuningParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS TuningParameter {
      get { return tuningParameter_; }
      set {
        tuningParameter_ = value;
      }
    }

    /// <summary>Field number for the "VoltageTablePositive" field.</summary>
    public const int VoltageTablePositiveFieldNumber = 20;
    /// <summary>
    /// Voltage table for the positive side; field number 20 puts it at wire tag 162.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VoltageTable voltageTablePositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTable VoltageTablePositive {
      get { return voltageTablePositive_; }
      set {
        voltageTablePositive_ = value;
      }
    }

    /// <summary>Field number for the "VoltageTableNegative" field.</summary>
    public const int VoltageTableNegativeFieldNumber = 30;
    /// <summary>
    /// Voltage table for the negative side; field number 30 puts it at wire tag 242.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VoltageTable voltageTableNegative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTable VoltageTableNegative {
      get { return voltageTableNegative_; }
      set {
        voltageTableNegative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckTuningResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckTuningResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls on either side, then compares the nested messages
      // structurally.
      if (!object.Equals(TuningParameter, other.TuningParameter)) return false;
      if (!object.Equals(VoltageTablePositive, other.VoltageTablePositive)) return false;
      if (!object.Equals(VoltageTableNegative, other.VoltageTableNegative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the present fields' hashes, seeded with 1, consistent with Equals ignoring absent
      // fields.
      int hash = 1;
      if (tuningParameter_ != null) hash ^= TuningParameter.GetHashCode();
      if (voltageTablePositive_ != null) hash ^= VoltageTablePositive.GetHashCode();
      if (voltageTableNegative_ != null) hash ^= VoltageTableNegative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (tuningParameter_ != null) {
        // Same encoding as in SystemCheckMeasured: 82 is field 10, length-delimited, one byte.
        output.WriteRawTag(82);
        output.WriteMessage(TuningParameter);
      }
      if (voltageTablePositive_ != null) {
        // 162, 1 is the two-byte varint for tag 162 (field 20, wire type 2).
        output.WriteRawTag(162, 1);
        output.WriteMessage(VoltageTablePositive);
      }
      if (voltageTableNegative_ != null) {
        // 242, 1 is the two-byte varint for tag 242 (field 30, wire type 2): 242 - 128 = 114 plus
        // the continuation bit gives 242, and 242 >> 7 = 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(VoltageTableNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (tuningParameter_ != null) {
        // One tag byte for field 10 and two for fields 20 and 30, mirroring the bytes WriteTo
        // emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TuningParameter);
      }
      if (voltageTablePositive_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VoltageTablePositive);
      }
      if (voltageTableNegative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VoltageTableNegative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckTuningResult other) {
      if (other == null) {
        return;
      }
      // Present incoming messages merge into the existing ones, creating an empty target first, so
      // entries set only on this side are kept.
      if (other.tuningParameter_ != null) {
        if (tuningParameter_ == null) {
          tuningParameter_ = new global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS();
        }
        TuningParameter.MergeFrom(other.TuningParameter);
      }
      if (other.voltageTablePositive_ != null) {
        if (voltageTablePositive_ == null) {
          voltageTablePositive_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
        }
        VoltageTablePositive.MergeFrom(other.VoltageTablePositive);
      }
      if (other.voltageTableNegative_ != null) {
        if (voltageTableNegative_ == null) {
          voltageTableNegative_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
        }
        VoltageTableNegative.MergeFrom(other.VoltageTableNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input or of the enclosing length limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and not retained.
            input.SkipLastField();
            break;
          case 82: {
            if (tuningParameter_ == null) {
              tuningParameter_ = new global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS();
            }
            input.ReadMessage(tuningParameter_);
            break;
          }
          case 162: {
            if (voltageTablePositive_ == null) {
              voltageTablePositive_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
            }
            input.ReadMessage(voltageTablePositive_);
            break;
          }
          // Tag 242 is field 30; a repeated occurrence merges into the already present negative
          // table.
          case 242: {
            if (voltageTableNegative_ == null) {
              voltageTableNegative_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
            }
            input.ReadMessage(voltageTableNegative_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
