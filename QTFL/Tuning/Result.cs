/*
 * Defines a protobuf message that holds ten optional nested DateStatus messages, each under its
 * own wire field number, where a null field means the field is absent. The copy constructor and
 * Clone give a deep copy. Equals and GetHashCode compare field by field. WriteTo and CalculateSize
 * both walk the non-null fields in ascending field-number order and must agree on the bytes per
 * field, because the library sizes a message with CalculateSize before it writes it with WriteTo.
 * The two MergeFrom overloads fill the same fields, one from another instance and one from an
 * encoded stream.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {
  /// <summary>
  /// Sealed message type with no unknown-field store, so data for field numbers not handled below
  /// is dropped on parse and is not written back out.
  /// </summary>
  public sealed class Result : pb::IMessage<Result> {
    /// <summary>
    /// The parser's factory builds an empty Result, which the library then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Result> _parser = new pb::MessageParser<Result>(() => new Result());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Result> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the generated reflection class's message list,
      // so that list must keep this message at index 25 for reflection and JSON formatting to
      // describe the right type.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Result() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Result(Result other) : this() {
      // Each field is copied by cloning the nested message, so later changes to the source's
      // sub-messages do not reach the copy, and a null (absent) field stays null.
      HwParameterStatus = other.hwParameterStatus_ != null ? other.HwParameterStatus.Clone() : null;
      LensVoltageParamStatus = other.lensVoltageParamStatus_ != null ? other.LensVoltageParamStatus.Clone() : null;
      Q1ResolutionStatus = other.q1ResolutionStatus_ != null ? other.Q1ResolutionStatus.Clone() : null;
      Q1CalibrationStatus = other.q1CalibrationStatus_ != null ? other.Q1CalibrationStatus.Clone() : null;
      TofAdvancedStatusCommon = other.tofAdvancedStatusCommon_ != null ? other.TofAdvancedStatusCommon.Clone() : null;
      TofAdvancedStatusIonAccOff = other.tofAdvancedStatusIonAccOff_ != null ? other.TofAdvancedStatusIonAccOff.Clone() : null;
      TofAdvancedStatusIonAccMs = other.tofAdvancedStatusIonAccMs_ != null ? other.TofAdvancedStatusIonAccMs.Clone() : null;
      TofAdvancedStatusIonAccMsms = other.tofAdvancedStatusIonAccMsms_ != null ? other.TofAdvancedStatusIonAccMsms.Clone() : null;
      TofCalibration8KHz = other.tofCalibration8KHz_ != null ? other.TofCalibration8KHz.Clone() : null;
      TofCalibration2KHz = other.tofCalibration2KHz_ != null ? other.TofCalibration2KHz.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Result Clone() {
      // Deep copy through the copy constructor; no sub-message instance is shared between the
      // clone and this message.
      return new Result(this);
    }

    /// <summary>Field number for the "hw_parameter_status" field.</summary>
    public const int HwParameterStatusFieldNumber = 20;
    /// <summary>
    /// Backing field; null means "not set", and every method below tests this field rather than the
    /// property to decide presence.
    /// </summary>
    private global::QTFL.Tuning.DateStatus hwParameterStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus HwParameterStatus {
      get { return hwParameterStatus_; }
      set {
        // No null check: assigning null clears the field, so it is skipped on write, in size, in
        // hashing and in merging.
        hwParameterStatus_ = value;
      }
    }

    /// <summary>Field number for the "lens_voltage_param_status" field.</summary>
    public const int LensVoltageParamStatusFieldNumber = 30;
    /// <summary>
    /// Same presence rule as every other DateStatus field here: null is absent, and any non-null
    /// instance, even an empty one, is written.
    /// </summary>
    private global::QTFL.Tuning.DateStatus lensVoltageParamStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus LensVoltageParamStatus {
      get { return lensVoltageParamStatus_; }
      set {
        lensVoltageParamStatus_ = value;
      }
    }

    /// <summary>Field number for the "q1_resolution_status" field.</summary>
    public const int Q1ResolutionStatusFieldNumber = 40;
    private global::QTFL.Tuning.DateStatus q1ResolutionStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus Q1ResolutionStatus {
      get { return q1ResolutionStatus_; }
      set {
        q1ResolutionStatus_ = value;
      }
    }

    /// <summary>Field number for the "q1_calibration_status" field.</summary>
    public const int Q1CalibrationStatusFieldNumber = 50;
    private global::QTFL.Tuning.DateStatus q1CalibrationStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus Q1CalibrationStatus {
      get { return q1CalibrationStatus_; }
      set {
        q1CalibrationStatus_ = value;
      }
    }

    /// <summary>Field number for the "tof_advanced_status_common" field.</summary>
    public const int TofAdvancedStatusCommonFieldNumber = 55;
    private global::QTFL.Tuning.DateStatus tofAdvancedStatusCommon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus TofAdvancedStatusCommon {
      get { return tofAdvancedStatusCommon_; }
      set {
        tofAdvancedStatusCommon_ = value;
      }
    }

    /// <summary>Field number for the "tof_advanced_status_ion_acc_off" field.</summary>
    public const int TofAdvancedStatusIonAccOffFieldNumber = 60;
    private global::QTFL.Tuning.DateStatus tofAdvancedStatusIonAccOff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus TofAdvancedStatusIonAccOff {
      get { return tofAdvancedStatusIonAccOff_; }
      set {
        tofAdvancedStatusIonAccOff_ = value;
      }
    }

    /// <summary>Field number for the "tof_advanced_status_ion_acc_ms" field.</summary>
    public const int TofAdvancedStatusIonAccMsFieldNumber = 70;
    private global::QTFL.Tuning.DateStatus tofAdvancedStatusIonAccMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus TofAdvancedStatusIonAccMs {
      get { return tofAdvancedStatusIonAccMs_; }
      set {
        tofAdvancedStatusIonAccMs_ = value;
      }
    }

    /// <summary>Field number for the "tof_advanced_status_ion_acc_msms" field.</summary>
    public const int TofAdvancedStatusIonAccMsmsFieldNumber = 80;
    private global::QTFL.Tuning.DateStatus tofAdvancedStatusIonAccMsms_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus TofAdvancedStatusIonAccMsms {
      get { return tofAdvancedStatusIonAccMsms_; }
      set {
        tofAdvancedStatusIonAccMsms_ = value;
      }
    }

    /// <summary>Field number for the "tof_calibration_8_k_hz" field.</summary>
    public const int TofCalibration8KHzFieldNumber = 90;
    /// <summary>
    /// The backing field for field number 90; its wire tag is (90 &lt;&lt; 3) | 2 = 722, matching
    /// the case label in the stream parser.
    /// </summary>
    private global::QTFL.Tuning.DateStatus tofCalibration8KHz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus TofCalibration8KHz {
      get { return tofCalibration8KHz_; }
      set {
        tofCalibration8KHz_ = value;
      }
    }

    /// <summary>Field number for the "tof_calibration_2_k_hz" field.</summary>
    public const int TofCalibration2KHzFieldNumber = 110;
    private global::QTFL.Tuning.DateStatus tofCalibration2KHz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.DateStatus TofCalibration2KHz {
      get { return tofCalibration2KHz_; }
      set {
        tofCalibration2KHz_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a Result becomes null through the as cast, so the typed overload
      // returns false for it.
      return Equals(other as Result);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Result other) {
      // A null argument is never equal; the reference check that follows is a shortcut for
      // comparing a message with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set field as unequal, so
      // presence counts as part of equality; set fields are compared through DateStatus's own
      // Equals.
      if (!object.Equals(HwParameterStatus, other.HwParameterStatus)) return false;
      if (!object.Equals(LensVoltageParamStatus, other.LensVoltageParamStatus)) return false;
      if (!object.Equals(Q1ResolutionStatus, other.Q1ResolutionStatus)) return false;
      if (!object.Equals(Q1CalibrationStatus, other.Q1CalibrationStatus)) return false;
      if (!object.Equals(TofAdvancedStatusCommon, other.TofAdvancedStatusCommon)) return false;
      if (!object.Equals(TofAdvancedStatusIonAccOff, other.TofAdvancedStatusIonAccOff)) return false;
      if (!object.Equals(TofAdvancedStatusIonAccMs, other.TofAdvancedStatusIonAccMs)) return false;
      if (!object.Equals(TofAdvancedStatusIonAccMsms, other.TofAdvancedStatusIonAccMsms)) return false;
      if (!object.Equals(TofCalibration8KHz, other.TofCalibration8KHz)) return false;
      if (!object.Equals(TofCalibration2KHz, other.TofCalibration2KHz)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. Absent fields add nothing, so a
      // message with no fields set hashes to 1. Because XOR does not depend on order, the result
      // does not depend on which field came first.
      int hash = 1;
      if (hwParameterStatus_ != null) hash ^= HwParameterStatus.GetHashCode();
      if (lensVoltageParamStatus_ != null) hash ^= LensVoltageParamStatus.GetHashCode();
      if (q1ResolutionStatus_ != null) hash ^= Q1ResolutionStatus.GetHashCode();
      if (q1CalibrationStatus_ != null) hash ^= Q1CalibrationStatus.GetHashCode();
      if (tofAdvancedStatusCommon_ != null) hash ^= TofAdvancedStatusCommon.GetHashCode();
      if (tofAdvancedStatusIonAccOff_ != null) hash ^= TofAdvancedStatusIonAccOff.GetHashCode();
      if (tofAdvancedStatusIonAccMs_ != null) hash ^= TofAdvancedStatusIonAccMs.GetHashCode();
      if (tofAdvancedStatusIonAccMsms_ != null) hash ^= TofAdvancedStatusIonAccMsms.GetHashCode();
      if (tofCalibration8KHz_ != null) hash ^= TofCalibration8KHz.GetHashCode();
      if (tofCalibration2KHz_ != null) hash ^= TofCalibration2KHz.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics; this is not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and only when non-null. Each one is
      // written as a two-byte varint tag followed by the length-prefixed nested message.
      if (hwParameterStatus_ != null) {
        // The tag bytes are the varint encoding of (20 << 3) | 2 = 162, where wire type 2 means
        // length-delimited: 162 & 0x7F = 34, with the high bit set gives 162, and 162 >> 7 = 1,
        // giving the bytes 162, 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(HwParameterStatus);
      }
      if (lensVoltageParamStatus_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(LensVoltageParamStatus);
      }
      if (q1ResolutionStatus_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(Q1ResolutionStatus);
      }
      if (q1CalibrationStatus_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(Q1CalibrationStatus);
      }
      if (tofAdvancedStatusCommon_ != null) {
        output.WriteRawTag(186, 3);
        output.WriteMessage(TofAdvancedStatusCommon);
      }
      if (tofAdvancedStatusIonAccOff_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(TofAdvancedStatusIonAccOff);
      }
      if (tofAdvancedStatusIonAccMs_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(TofAdvancedStatusIonAccMs);
      }
      if (tofAdvancedStatusIonAccMsms_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(TofAdvancedStatusIonAccMsms);
      }
      if (tofCalibration8KHz_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(TofCalibration8KHz);
      }
      if (tofCalibration2KHz_ != null) {
        // Field 110 gives tag 882: 882 & 0x7F = 114, with the high bit set gives 242, and 882 >> 7
        // = 6, giving the bytes 242, 6. Every tag in this message falls between 128 and 16383, so
        // each one takes exactly two varint bytes.
        output.WriteRawTag(242, 6);
        output.WriteMessage(TofCalibration2KHz);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte, because the nested-message length prefixes written by
      // the library come from this size.
      int size = 0;
      if (hwParameterStatus_ != null) {
        // The 2 is the varint tag length from WriteTo; ComputeMessageSize adds the length prefix
        // plus the nested message's own encoded size.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HwParameterStatus);
      }
      if (lensVoltageParamStatus_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LensVoltageParamStatus);
      }
      if (q1ResolutionStatus_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1ResolutionStatus);
      }
      if (q1CalibrationStatus_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1CalibrationStatus);
      }
      if (tofAdvancedStatusCommon_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofAdvancedStatusCommon);
      }
      if (tofAdvancedStatusIonAccOff_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofAdvancedStatusIonAccOff);
      }
      if (tofAdvancedStatusIonAccMs_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofAdvancedStatusIonAccMs);
      }
      if (tofAdvancedStatusIonAccMsms_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofAdvancedStatusIonAccMsms);
      }
      if (tofCalibration8KHz_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofCalibration8KHz);
      }
      if (tofCalibration2KHz_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TofCalibration2KHz);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Result other) {
      // Merging from null leaves this message unchanged rather than throwing.
      if (other == null) {
        return;
      }
      if (other.hwParameterStatus_ != null) {
        // A field absent here but present in other gets a fresh DateStatus first, so the merge
        // below always has a target instance.
        if (hwParameterStatus_ == null) {
          hwParameterStatus_ = new global::QTFL.Tuning.DateStatus();
        }
        // Merges into the existing sub-message instead of replacing it, so a field present in both
        // messages is combined by DateStatus.MergeFrom; fields absent in other are left untouched.
        HwParameterStatus.MergeFrom(other.HwParameterStatus);
      }
      if (other.lensVoltageParamStatus_ != null) {
        if (lensVoltageParamStatus_ == null) {
          lensVoltageParamStatus_ = new global::QTFL.Tuning.DateStatus();
        }
        LensVoltageParamStatus.MergeFrom(other.LensVoltageParamStatus);
      }
      if (other.q1ResolutionStatus_ != null) {
        if (q1ResolutionStatus_ == null) {
          q1ResolutionStatus_ = new global::QTFL.Tuning.DateStatus();
        }
        Q1ResolutionStatus.MergeFrom(other.Q1ResolutionStatus);
      }
      if (other.q1CalibrationStatus_ != null) {
        if (q1CalibrationStatus_ == null) {
          q1CalibrationStatus_ = new global::QTFL.Tuning.DateStatus();
        }
        Q1CalibrationStatus.MergeFrom(other.Q1CalibrationStatus);
      }
      if (other.tofAdvancedStatusCommon_ != null) {
        if (tofAdvancedStatusCommon_ == null) {
          tofAdvancedStatusCommon_ = new global::QTFL.Tuning.DateStatus();
        }
        TofAdvancedStatusCommon.MergeFrom(other.TofAdvancedStatusCommon);
      }
      if (other.tofAdvancedStatusIonAccOff_ != null) {
        if (tofAdvancedStatusIonAccOff_ == null) {
          tofAdvancedStatusIonAccOff_ = new global::QTFL.Tuning.DateStatus();
        }
        TofAdvancedStatusIonAccOff.MergeFrom(other.TofAdvancedStatusIonAccOff);
      }
      if (other.tofAdvancedStatusIonAccMs_ != null) {
        if (tofAdvancedStatusIonAccMs_ == null) {
          tofAdvancedStatusIonAccMs_ = new global::QTFL.Tuning.DateStatus();
        }
        TofAdvancedStatusIonAccMs.MergeFrom(other.TofAdvancedStatusIonAccMs);
      }
      if (other.tofAdvancedStatusIonAccMsms_ != null) {
        if (tofAdvancedStatusIonAccMsms_ == null) {
          tofAdvancedStatusIonAccMsms_ = new global::QTFL.Tuning.DateStatus();
        }
        TofAdvancedStatusIonAccMsms.MergeFrom(other.TofAdvancedStatusIonAccMsms);
      }
      if (other.tofCalibration8KHz_ != null) {
        if (tofCalibration8KHz_ == null) {
          tofCalibration8KHz_ = new global::QTFL.Tuning.DateStatus();
        }
        TofCalibration8KHz.MergeFrom(other.TofCalibration8KHz);
      }
      if (other.tofCalibration2KHz_ != null) {
        if (tofCalibration2KHz_ == null) {
          tofCalibration2KHz_ = new global::QTFL.Tuning.DateStatus();
        }
        TofCalibration2KHz.MergeFrom(other.TofCalibration2KHz);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop. Each case label is the
      // full tag value (field number shifted left by 3, ORed with wire type 2) rather than the raw
      // two bytes WriteTo emits.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not matched below, including a known field number sent with a different wire
            // type, are skipped over and their data is discarded.
            input.SkipLastField();
            break;
          // Tag 162 is field 20. If the field repeats in the stream, the later occurrence is read
          // into the same instance, so the two parts merge instead of the later one replacing the
          // earlier.
          case 162: {
            if (hwParameterStatus_ == null) {
              hwParameterStatus_ = new global::QTFL.Tuning.DateStatus();
            }
            // ReadMessage reads the length prefix and parses exactly that many bytes into the
            // existing sub-message, so the outer loop resumes at the next tag of this message.
            input.ReadMessage(hwParameterStatus_);
            break;
          }
          case 242: {
            if (lensVoltageParamStatus_ == null) {
              lensVoltageParamStatus_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(lensVoltageParamStatus_);
            break;
          }
          // Tag 322 is (40 << 3) | 2, field 40. On the wire it appears as the bytes 194, 2, which
          // ReadTag decodes back to 322.
          case 322: {
            if (q1ResolutionStatus_ == null) {
              q1ResolutionStatus_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(q1ResolutionStatus_);
            break;
          }
          case 402: {
            if (q1CalibrationStatus_ == null) {
              q1CalibrationStatus_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(q1CalibrationStatus_);
            break;
          }
          case 442: {
            if (tofAdvancedStatusCommon_ == null) {
              tofAdvancedStatusCommon_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(tofAdvancedStatusCommon_);
            break;
          }
          case 482: {
            if (tofAdvancedStatusIonAccOff_ == null) {
              tofAdvancedStatusIonAccOff_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(tofAdvancedStatusIonAccOff_);
            break;
          }
          case 562: {
            if (tofAdvancedStatusIonAccMs_ == null) {
              tofAdvancedStatusIonAccMs_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(tofAdvancedStatusIonAccMs_);
            break;
          }
          case 642: {
            if (tofAdvancedStatusIonAccMsms_ == null) {
              tofAdvancedStatusIonAccMsms_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(tofAdvancedStatusIonAccMsms_);
            break;
          }
          case 722: {
            if (tofCalibration8KHz_ == null) {
              tofCalibration8KHz_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(tofCalibration8KHz_);
            break;
          }
          // Tag 882 is field 110, the highest field number handled; the fields parse in any order
          // the stream presents, not only the ascending order WriteTo produces.
          case 882: {
            if (tofCalibration2KHz_ == null) {
              tofCalibration2KHz_ = new global::QTFL.Tuning.DateStatus();
            }
            input.ReadMessage(tofCalibration2KHz_);
            break;
          }
        }
      }
    }

  }
}
