/*
 * Defines two protocol buffer message classes for system-check results. SystemCheckMeasured holds
 * instrument status snapshots, the instrument configuration, a base level, peak measurements and
 * tuning results from before and after tuning, a noise level, a leak check result and an RF power
 * supply error flag; SystemCheckTuningResult holds a positive and a negative voltage table. Each
 * class writes itself with WriteTo, which has to agree byte for byte with CalculateSize, and reads
 * itself back with MergeFrom over a CodedInputStream using the same wire tags. Null submessages, a
 * zero float and a false flag all count as unset, so they are skipped when writing, sizing,
 * hashing and merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {
  /// <summary>
  /// Message with thirteen fields numbered 10 to 130 in steps of ten. A null submessage reference
  /// means the field is absent and writes no bytes.
  /// </summary>
  public sealed class SystemCheckMeasured : pb::IMessage<SystemCheckMeasured> {
    /// <summary>
    /// Each wire tag comes from these numbers as (field number &lt;&lt; 3) | wire type. For field
    /// 10, a length-delimited submessage (wire type 2) gives (10 &lt;&lt; 3) | 2 = 82, the value
    /// WriteTo emits and MergeFrom matches.
    /// </summary>
    public const int InstStsForConsumablesCheckFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT instStsForConsumablesCheck_;
    public const int InstStsForVacuumCheckFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT instStsForVacuumCheck_;
    public const int InstStsForTemperatureCheckFieldNumber = 30;
    private global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT instStsForTemperatureCheck_;
    public const int InstStsForIfCurrentCheckFieldNumber = 40;
    private global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT instStsForIfCurrentCheck_;
    public const int InstConfigurationFieldNumber = 50;
    private global::Calvetix.MIVILIA.Device.InstrumentConfigurationMSNT instConfiguration_;
    public const int BaseLevelFieldNumber = 60;
    private global::Calvetix.MIVILIA.BaseLevelData baseLevel_;
    public const int PeakMeasurementResultBeforeTuningFieldNumber = 70;
    private global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet peakMeasurementResultBeforeTuning_;
    public const int PeakMeasurementResultAfterTuningFieldNumber = 80;
    private global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet peakMeasurementResultAfterTuning_;
    public const int TuneResultBeforeTuningFieldNumber = 90;
    private global::Calvetix.MIVILIA.SystemCheckTuningResult tuneResultBeforeTuning_;
    public const int TuneResultAfterTuningFieldNumber = 100;
    private global::Calvetix.MIVILIA.SystemCheckTuningResult tuneResultAfterTuning_;
    public const int NoiseLevelFieldNumber = 110;
    /// <summary>
    /// Plain float whose default of 0 counts as unset. It uses fixed32 wire type 5, so its tag is
    /// (110 &lt;&lt; 3) | 5 = 885.
    /// </summary>
    private float noiseLevel_;
    public const int LeakCheckResultFieldNumber = 120;
    private global::Calvetix.MIVILIA.Device.LeakCheckResultMSNT leakCheckResult_;
    public const int RFPowerSupplyCheckErrorFieldNumber = 130;
    /// <summary>
    /// Plain bool whose default of false counts as unset. It uses varint wire type 0, so its tag is
    /// (130 &lt;&lt; 3) | 0 = 1040.
    /// </summary>
    private bool rFPowerSupplyCheckError_;

    /// <summary>
    /// One shared parser for the type. Its factory lambda supplies an empty instance that parsing
    /// then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckMeasured> _parser = new pb::MessageParser<SystemCheckMeasured>(() => new SystemCheckMeasured());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckMeasured> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the file descriptor's message list. It has to match where this message sits
      // in the schema, or reflection and JSON formatting will describe the wrong type.
      get { return global::Calvetix.MIVILIA.MIVILIASystemCheckResultReflection.Descriptor.MessageTypes[3]; }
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
      InstStsForConsumablesCheck = other.instStsForConsumablesCheck_ != null ? other.InstStsForConsumablesCheck.Clone() : null;
      InstStsForVacuumCheck = other.instStsForVacuumCheck_ != null ? other.InstStsForVacuumCheck.Clone() : null;
      InstStsForTemperatureCheck = other.instStsForTemperatureCheck_ != null ? other.InstStsForTemperatureCheck.Clone() : null;
      InstStsForIfCurrentCheck = other.instStsForIfCurrentCheck_ != null ? other.InstStsForIfCurrentCheck.Clone() : null;
      InstConfiguration = other.instConfiguration_ != null ? other.InstConfiguration.Clone() : null;
      BaseLevel = other.baseLevel_ != null ? other.BaseLevel.Clone() : null;
      PeakMeasurementResultBeforeTuning = other.peakMeasurementResultBeforeTuning_ != null ? other.PeakMeasurementResultBeforeTuning.Clone() : null;
      PeakMeasurementResultAfterTuning = other.peakMeasurementResultAfterTuning_ != null ? other.PeakMeasurementResultAfterTuning.Clone() : null;
      TuneResultBeforeTuning = other.tuneResultBeforeTuning_ != null ? other.TuneResultBeforeTuning.Clone() : null;
      TuneResultAfterTuning = other.tuneResultAfterTuning_ != null ? other.TuneResultAfterTuning.Clone() : null;
      // Value-type fields copy directly, since no nested object needs cloning.
      noiseLevel_ = other.noiseLevel_;
      LeakCheckResult = other.leakCheckResult_ != null ? other.LeakCheckResult.Clone() : null;
      rFPowerSupplyCheckError_ = other.rFPowerSupplyCheckError_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckMeasured Clone() {
      // Delegates to the copy constructor, so a clone is exactly as deep as that constructor makes
      // it.
      return new SystemCheckMeasured(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT InstStsForConsumablesCheck {
      get { return instStsForConsumablesCheck_; }
      set {
        instStsForConsumablesCheck_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT InstStsForVacuumCheck {
      get { return instStsForVacuumCheck_; }
      set {
        instStsForVacuumCheck_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT InstStsForTemperatureCheck {
      get { return instStsForTemperatureCheck_; }
      set {
        instStsForTemperatureCheck_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT InstStsForIfCurrentCheck {
      get { return instStsForIfCurrentCheck_; }
      set {
        instStsForIfCurrentCheck_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.InstrumentConfigurationMSNT InstConfiguration {
      get { return instConfiguration_; }
      set {
        instConfiguration_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.BaseLevelData BaseLevel {
      get { return baseLevel_; }
      set {
        baseLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet PeakMeasurementResultBeforeTuning {
      get { return peakMeasurementResultBeforeTuning_; }
      set {
        peakMeasurementResultBeforeTuning_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet PeakMeasurementResultAfterTuning {
      get { return peakMeasurementResultAfterTuning_; }
      set {
        peakMeasurementResultAfterTuning_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.SystemCheckTuningResult TuneResultBeforeTuning {
      get { return tuneResultBeforeTuning_; }
      set {
        tuneResultBeforeTuning_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.SystemCheckTuningResult TuneResultAfterTuning {
      get { return tuneResultAfterTuning_; }
      set {
        tuneResultAfterTuning_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float NoiseLevel {
      get { return noiseLevel_; }
      set {
        noiseLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.LeakCheckResultMSNT LeakCheckResult {
      get { return leakCheckResult_; }
      set {
        leakCheckResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RFPowerSupplyCheckError {
      get { return rFPowerSupplyCheckError_; }
      set {
        rFPowerSupplyCheckError_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as SystemCheckMeasured);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckMeasured other) {
      // Null is never equal to an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to true without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal; otherwise it defers to
      // the submessage's own Equals. This makes the comparison field by field rather than by
      // reference.
      if (!object.Equals(InstStsForConsumablesCheck, other.InstStsForConsumablesCheck)) return false;
      if (!object.Equals(InstStsForVacuumCheck, other.InstStsForVacuumCheck)) return false;
      if (!object.Equals(InstStsForTemperatureCheck, other.InstStsForTemperatureCheck)) return false;
      if (!object.Equals(InstStsForIfCurrentCheck, other.InstStsForIfCurrentCheck)) return false;
      if (!object.Equals(InstConfiguration, other.InstConfiguration)) return false;
      if (!object.Equals(BaseLevel, other.BaseLevel)) return false;
      if (!object.Equals(PeakMeasurementResultBeforeTuning, other.PeakMeasurementResultBeforeTuning)) return false;
      if (!object.Equals(PeakMeasurementResultAfterTuning, other.PeakMeasurementResultAfterTuning)) return false;
      if (!object.Equals(TuneResultBeforeTuning, other.TuneResultBeforeTuning)) return false;
      if (!object.Equals(TuneResultAfterTuning, other.TuneResultAfterTuning)) return false;
      // Compared with the float operator, so 0F and -0F count as equal here.
      if (NoiseLevel != other.NoiseLevel) return false;
      if (!object.Equals(LeakCheckResult, other.LeakCheckResult)) return false;
      if (RFPowerSupplyCheckError != other.RFPowerSupplyCheckError) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that are set, so a message with every field unset
      // hashes to 1. Equal messages skip the same fields, which keeps the hash consistent with
      // Equals.
      int hash = 1;
      if (instStsForConsumablesCheck_ != null) hash ^= InstStsForConsumablesCheck.GetHashCode();
      if (instStsForVacuumCheck_ != null) hash ^= InstStsForVacuumCheck.GetHashCode();
      if (instStsForTemperatureCheck_ != null) hash ^= InstStsForTemperatureCheck.GetHashCode();
      if (instStsForIfCurrentCheck_ != null) hash ^= InstStsForIfCurrentCheck.GetHashCode();
      if (instConfiguration_ != null) hash ^= InstConfiguration.GetHashCode();
      if (baseLevel_ != null) hash ^= BaseLevel.GetHashCode();
      if (peakMeasurementResultBeforeTuning_ != null) hash ^= PeakMeasurementResultBeforeTuning.GetHashCode();
      if (peakMeasurementResultAfterTuning_ != null) hash ^= PeakMeasurementResultAfterTuning.GetHashCode();
      if (tuneResultBeforeTuning_ != null) hash ^= TuneResultBeforeTuning.GetHashCode();
      if (tuneResultAfterTuning_ != null) hash ^= TuneResultAfterTuning.GetHashCode();
      // Skipped at 0 with the same test used in WriteTo, so an unset and a zero noise level hash
      // alike.
      if (NoiseLevel != 0F) hash ^= NoiseLevel.GetHashCode();
      if (leakCheckResult_ != null) hash ^= LeakCheckResult.GetHashCode();
      if (RFPowerSupplyCheckError != false) hash ^= RFPowerSupplyCheckError.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the descriptor, which is why Descriptor must point at
      // the right type.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (instStsForConsumablesCheck_ != null) {
        // Field 10 fits in one tag byte because 82 is below 128.
        output.WriteRawTag(82);
        output.WriteMessage(InstStsForConsumablesCheck);
      }
      if (instStsForVacuumCheck_ != null) {
        // A two-byte varint: 162 has its high bit set, so its low seven bits give 34, and the next
        // byte 1 adds 1 × 128, making tag 162 = (20 << 3) | 2.
        output.WriteRawTag(162, 1);
        output.WriteMessage(InstStsForVacuumCheck);
      }
      if (instStsForTemperatureCheck_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(InstStsForTemperatureCheck);
      }
      if (instStsForIfCurrentCheck_ != null) {
        // Decodes as 66 + 2 × 128 = 322 = (40 << 3) | 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(InstStsForIfCurrentCheck);
      }
      if (instConfiguration_ != null) {
        // Decodes as 18 + 3 × 128 = 402 = (50 << 3) | 2.
        output.WriteRawTag(146, 3);
        output.WriteMessage(InstConfiguration);
      }
      if (baseLevel_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(BaseLevel);
      }
      if (peakMeasurementResultBeforeTuning_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(PeakMeasurementResultBeforeTuning);
      }
      if (peakMeasurementResultAfterTuning_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(PeakMeasurementResultAfterTuning);
      }
      if (tuneResultBeforeTuning_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(TuneResultBeforeTuning);
      }
      if (tuneResultAfterTuning_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(TuneResultAfterTuning);
      }
      if (NoiseLevel != 0F) {
        // Decodes as 117 + 6 × 128 = 885, the fixed32 tag for field 110. WriteFloat then writes
        // exactly four bytes.
        output.WriteRawTag(245, 6);
        output.WriteFloat(NoiseLevel);
      }
      if (leakCheckResult_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(LeakCheckResult);
      }
      if (RFPowerSupplyCheckError != false) {
        // Decodes as 16 + 8 × 128 = 1040, the varint tag for field 130.
        output.WriteRawTag(144, 8);
        output.WriteBool(RFPowerSupplyCheckError);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (instStsForConsumablesCheck_ != null) {
        // One byte for tag 82. ComputeMessageSize adds the nested message's length prefix and its
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstStsForConsumablesCheck);
      }
      if (instStsForVacuumCheck_ != null) {
        // Every field from 20 upward has a tag value of 128 or more, so it needs two tag bytes.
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
      if (baseLevel_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BaseLevel);
      }
      if (peakMeasurementResultBeforeTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMeasurementResultBeforeTuning);
      }
      if (peakMeasurementResultAfterTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMeasurementResultAfterTuning);
      }
      if (tuneResultBeforeTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TuneResultBeforeTuning);
      }
      if (tuneResultAfterTuning_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TuneResultAfterTuning);
      }
      if (NoiseLevel != 0F) {
        // Two tag bytes plus four bytes for the fixed-width float.
        size += 2 + 4;
      }
      if (leakCheckResult_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LeakCheckResult);
      }
      if (RFPowerSupplyCheckError != false) {
        // Two tag bytes plus one varint byte for the bool.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckMeasured other) {
      // Merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.instStsForConsumablesCheck_ != null) {
        // An empty target is created first so the nested MergeFrom can combine into it. Fields
        // already set here and not set in other survive.
        if (instStsForConsumablesCheck_ == null) {
          instStsForConsumablesCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
        }
        // The other message's object is never stored here, only its contents merged, so the two
        // messages share no nested objects afterward.
        InstStsForConsumablesCheck.MergeFrom(other.InstStsForConsumablesCheck);
      }
      if (other.instStsForVacuumCheck_ != null) {
        if (instStsForVacuumCheck_ == null) {
          instStsForVacuumCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
        }
        InstStsForVacuumCheck.MergeFrom(other.InstStsForVacuumCheck);
      }
      if (other.instStsForTemperatureCheck_ != null) {
        if (instStsForTemperatureCheck_ == null) {
          instStsForTemperatureCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
        }
        InstStsForTemperatureCheck.MergeFrom(other.InstStsForTemperatureCheck);
      }
      if (other.instStsForIfCurrentCheck_ != null) {
        if (instStsForIfCurrentCheck_ == null) {
          instStsForIfCurrentCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
        }
        InstStsForIfCurrentCheck.MergeFrom(other.InstStsForIfCurrentCheck);
      }
      if (other.instConfiguration_ != null) {
        if (instConfiguration_ == null) {
          instConfiguration_ = new global::Calvetix.MIVILIA.Device.InstrumentConfigurationMSNT();
        }
        InstConfiguration.MergeFrom(other.InstConfiguration);
      }
      if (other.baseLevel_ != null) {
        if (baseLevel_ == null) {
          baseLevel_ = new global::Calvetix.MIVILIA.BaseLevelData();
        }
        BaseLevel.MergeFrom(other.BaseLevel);
      }
      if (other.peakMeasurementResultBeforeTuning_ != null) {
        if (peakMeasurementResultBeforeTuning_ == null) {
          peakMeasurementResultBeforeTuning_ = new global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet();
        }
        PeakMeasurementResultBeforeTuning.MergeFrom(other.PeakMeasurementResultBeforeTuning);
      }
      if (other.peakMeasurementResultAfterTuning_ != null) {
        if (peakMeasurementResultAfterTuning_ == null) {
          peakMeasurementResultAfterTuning_ = new global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet();
        }
        PeakMeasurementResultAfterTuning.MergeFrom(other.PeakMeasurementResultAfterTuning);
      }
      if (other.tuneResultBeforeTuning_ != null) {
        if (tuneResultBeforeTuning_ == null) {
          tuneResultBeforeTuning_ = new global::Calvetix.MIVILIA.SystemCheckTuningResult();
        }
        TuneResultBeforeTuning.MergeFrom(other.TuneResultBeforeTuning);
      }
      if (other.tuneResultAfterTuning_ != null) {
        if (tuneResultAfterTuning_ == null) {
          tuneResultAfterTuning_ = new global::Calvetix.MIVILIA.SystemCheckTuningResult();
        }
        TuneResultAfterTuning.MergeFrom(other.TuneResultAfterTuning);
      }
      // For example, if this NoiseLevel is 3.5 and other's is 0, it stays 3.5; if other's is 2, it
      // becomes 2. A merge can never reset the value back to 0.
      if (other.NoiseLevel != 0F) {
        NoiseLevel = other.NoiseLevel;
      }
      if (other.leakCheckResult_ != null) {
        if (leakCheckResult_ == null) {
          leakCheckResult_ = new global::Calvetix.MIVILIA.Device.LeakCheckResultMSNT();
        }
        LeakCheckResult.MergeFrom(other.LeakCheckResult);
      }
      // A merge can set the flag to true but never clear it back to false.
      if (other.RFPowerSupplyCheckError != false) {
        RFPowerSupplyCheckError = other.RFPowerSupplyCheckError;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not stored, so writing the message again drops them.
          default:
            input.SkipLastField();
            break;
          case 82: {
            // If the field is already present, ReadMessage merges into the existing object. A
            // field that occurs twice in the input therefore combines both occurrences.
            if (instStsForConsumablesCheck_ == null) {
              instStsForConsumablesCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
            }
            input.ReadMessage(instStsForConsumablesCheck_);
            break;
          }
          case 162: {
            if (instStsForVacuumCheck_ == null) {
              instStsForVacuumCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
            }
            input.ReadMessage(instStsForVacuumCheck_);
            break;
          }
          case 242: {
            if (instStsForTemperatureCheck_ == null) {
              instStsForTemperatureCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
            }
            input.ReadMessage(instStsForTemperatureCheck_);
            break;
          }
          // Case labels are whole tags, not field numbers: 322 is field 40 with wire type 2.
          case 322: {
            if (instStsForIfCurrentCheck_ == null) {
              instStsForIfCurrentCheck_ = new global::Calvetix.MIVILIA.Device.InstrumentStatusMSNT();
            }
            input.ReadMessage(instStsForIfCurrentCheck_);
            break;
          }
          case 402: {
            if (instConfiguration_ == null) {
              instConfiguration_ = new global::Calvetix.MIVILIA.Device.InstrumentConfigurationMSNT();
            }
            input.ReadMessage(instConfiguration_);
            break;
          }
          case 482: {
            if (baseLevel_ == null) {
              baseLevel_ = new global::Calvetix.MIVILIA.BaseLevelData();
            }
            input.ReadMessage(baseLevel_);
            break;
          }
          case 562: {
            if (peakMeasurementResultBeforeTuning_ == null) {
              peakMeasurementResultBeforeTuning_ = new global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet();
            }
            input.ReadMessage(peakMeasurementResultBeforeTuning_);
            break;
          }
          case 642: {
            if (peakMeasurementResultAfterTuning_ == null) {
              peakMeasurementResultAfterTuning_ = new global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet();
            }
            input.ReadMessage(peakMeasurementResultAfterTuning_);
            break;
          }
          case 722: {
            if (tuneResultBeforeTuning_ == null) {
              tuneResultBeforeTuning_ = new global::Calvetix.MIVILIA.SystemCheckTuningResult();
            }
            input.ReadMessage(tuneResultBeforeTuning_);
            break;
          }
          case 802: {
            if (tuneResultAfterTuning_ == null) {
              tuneResultAfterTuning_ = new global::Calvetix.MIVILIA.SystemCheckTuningResult();
            }
            input.ReadMessage(tuneResultAfterTuning_);
            break;
          }
          // Tag 885 is field 110 as fixed32. A later occurrence overwrites an earlier one, and a 0
          // read here does set the value.
          case 885: {
            NoiseLevel = input.ReadFloat();
            break;
          }
          case 962: {
            if (leakCheckResult_ == null) {
              leakCheckResult_ = new global::Calvetix.MIVILIA.Device.LeakCheckResultMSNT();
            }
            input.ReadMessage(leakCheckResult_);
            break;
          }
          // Tag 1040 is field 130 as a varint bool. The last occurrence in the input wins.
          case 1040: {
            RFPowerSupplyCheckError = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with two voltage table submessages, numbered 20 and 30. No field 10 is declared, so
  /// every tag here takes two bytes.
  /// </summary>
  public sealed class SystemCheckTuningResult : pb::IMessage<SystemCheckTuningResult> {
    public const int VoltageTablePositiveFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.VoltageTableMSNT voltageTablePositive_;
    public const int VoltageTableNegativeFieldNumber = 30;
    private global::Calvetix.MIVILIA.Device.VoltageTableMSNT voltageTableNegative_;

    private static readonly pb::MessageParser<SystemCheckTuningResult> _parser = new pb::MessageParser<SystemCheckTuningResult>(() => new SystemCheckTuningResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckTuningResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 4 in the same file descriptor's message list, directly after SystemCheckMeasured
      // at 3.
      get { return global::Calvetix.MIVILIA.MIVILIASystemCheckResultReflection.Descriptor.MessageTypes[4]; }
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
      VoltageTablePositive = other.voltageTablePositive_ != null ? other.VoltageTablePositive.Clone() : null;
      VoltageTableNegative = other.voltageTableNegative_ != null ? other.VoltageTableNegative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckTuningResult Clone() {
      return new SystemCheckTuningResult(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VoltageTableMSNT VoltageTablePositive {
      get { return voltageTablePositive_; }
      set {
        voltageTablePositive_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VoltageTableMSNT VoltageTableNegative {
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
      if (!object.Equals(VoltageTablePositive, other.VoltageTablePositive)) return false;
      if (!object.Equals(VoltageTableNegative, other.VoltageTableNegative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in present tables only, so a message with neither table hashes to 1.
      int hash = 1;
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
      if (voltageTablePositive_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(VoltageTablePositive);
      }
      if (voltageTableNegative_ != null) {
        // Decodes as 114 + 1 × 128 = 242 = (30 << 3) | 2.
        output.WriteRawTag(242, 1);
        output.WriteMessage(VoltageTableNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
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
      if (other.voltageTablePositive_ != null) {
        if (voltageTablePositive_ == null) {
          voltageTablePositive_ = new global::Calvetix.MIVILIA.Device.VoltageTableMSNT();
        }
        VoltageTablePositive.MergeFrom(other.VoltageTablePositive);
      }
      if (other.voltageTableNegative_ != null) {
        if (voltageTableNegative_ == null) {
          voltageTableNegative_ = new global::Calvetix.MIVILIA.Device.VoltageTableMSNT();
        }
        VoltageTableNegative.MergeFrom(other.VoltageTableNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag, including those of fields this message does not declare, is skipped
            // and lost.
            input.SkipLastField();
            break;
          case 162: {
            // Creates the table only on first sight, so repeated occurrences merge into one
            // object.
            if (voltageTablePositive_ == null) {
              voltageTablePositive_ = new global::Calvetix.MIVILIA.Device.VoltageTableMSNT();
            }
            input.ReadMessage(voltageTablePositive_);
            break;
          }
          case 242: {
            if (voltageTableNegative_ == null) {
              voltageTableNegative_ = new global::Calvetix.MIVILIA.Device.VoltageTableMSNT();
            }
            input.ReadMessage(voltageTableNegative_);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
