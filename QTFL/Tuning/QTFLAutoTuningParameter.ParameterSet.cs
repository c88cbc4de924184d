#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  #region Messages
  /// <summary>
  /// 自動チューニングパラメータセット
  /// </summary>
  public sealed class AutoTuningParameterSet : pb::IMessage<AutoTuningParameterSet> {
    /// <summary>
    /// Shared parser whose factory makes an empty AutoTuningParameterSet, which the Protobuf parse
    /// methods then fill through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AutoTuningParameterSet> _parser = new pb::MessageParser<AutoTuningParameterSet>(() => new AutoTuningParameterSet());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AutoTuningParameterSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects this message from the reflection class's file descriptor. The index has to
      // stay in step with the message order in that descriptor, or reflection and JSON formatting
      // would describe the wrong type.
      get { return global::QTFL.Tuning.QTFLAutoTuningParameterReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningParameterSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningParameterSet(AutoTuningParameterSet other) : this() {
      CommonParameter = other.commonParameter_ != null ? other.CommonParameter.Clone() : null;
      PolarityParameterPositive = other.polarityParameterPositive_ != null ? other.PolarityParameterPositive.Clone() : null;
      PolarityParameterNegative = other.polarityParameterNegative_ != null ? other.PolarityParameterNegative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningParameterSet Clone() {
      // Returns a deep copy through the copy constructor, so editing the clone's nested messages
      // leaves this instance unchanged.
      return new AutoTuningParameterSet(this);
    }

    /// <summary>Field number for the "commonParameter" field.</summary>
    public const int CommonParameterFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent: WriteTo and CalculateSize skip it, and Equals treats two
    /// nulls as equal.
    /// </summary>
    private global::QTFL.Tuning.CommonParameter commonParameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.CommonParameter CommonParameter {
      get { return commonParameter_; }
      // Accepts null with no check; assigning null clears the field, so it is left out of the next
      // write.
      set {
        commonParameter_ = value;
      }
    }

    /// <summary>Field number for the "polarityParameterPositive" field.</summary>
    public const int PolarityParameterPositiveFieldNumber = 20;
    /// <summary>
    /// Fields 20 and 30 share the PolarityParameter type and differ only by field number, so
    /// swapping their tags in WriteTo or MergeFrom would silently swap the two polarities.
    /// </summary>
    private global::QTFL.Tuning.PolarityParameter polarityParameterPositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.PolarityParameter PolarityParameterPositive {
      get { return polarityParameterPositive_; }
      set {
        polarityParameterPositive_ = value;
      }
    }

    /// <summary>Field number for the "polarityParameterNegative" field.</summary>
    public const int PolarityParameterNegativeFieldNumber = 30;
    private global::QTFL.Tuning.PolarityParameter polarityParameterNegative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.PolarityParameter PolarityParameterNegative {
      get { return polarityParameterNegative_; }
      set {
        polarityParameterNegative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, so comparing against a
      // non-AutoTuningParameterSet returns false through the null check below.
      return Equals(other as AutoTuningParameterSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AutoTuningParameterSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-instance shortcut that avoids walking the nested fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both are null and false when only one is; otherwise it
      // calls the submessage's own Equals, so the comparison is by value down the tree.
      if (!object.Equals(CommonParameter, other.CommonParameter)) return false;
      if (!object.Equals(PolarityParameterPositive, other.PolarityParameterPositive)) return false;
      if (!object.Equals(PolarityParameterNegative, other.PolarityParameterNegative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so absent fields leave the hash
      // untouched and equal instances, whose present fields are equal, hash the same.
      int hash = 1;
      if (commonParameter_ != null) hash ^= CommonParameter.GetHashCode();
      if (polarityParameterPositive_ != null) hash ^= PolarityParameterPositive.GetHashCode();
      if (polarityParameterNegative_ != null) hash ^= PolarityParameterNegative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and only when non-null.
      if (commonParameter_ != null) {
        // 82 is the tag for field 10 with wire type 2 (length-delimited): (10 << 3) | 2 = 82,
        // which fits in one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(CommonParameter);
      }
      if (polarityParameterPositive_ != null) {
        // Field 20 gives (20 << 3) | 2 = 162, which exceeds 127, so the varint takes two bytes:
        // 162 & 0x7F = 34, plus the continuation bit 128 gives 162, then 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(PolarityParameterPositive);
      }
      if (polarityParameterNegative_ != null) {
        // Field 30 gives (30 << 3) | 2 = 242, encoded as 242 & 0x7F = 114 plus 128 = 242, then 242
        // >> 7 = 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(PolarityParameterNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (commonParameter_ != null) {
        // Each term adds the tag length (1 byte for field 10, 2 bytes for fields 20 and 30,
        // matching the WriteRawTag calls) to ComputeMessageSize, which counts the length prefix
        // and the nested bytes. If WriteTo changes, this has to change with it.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CommonParameter);
      }
      if (polarityParameterPositive_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PolarityParameterPositive);
      }
      if (polarityParameterNegative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PolarityParameterNegative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AutoTuningParameterSet other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only fields present in other are touched. A missing target is first created empty so the
      // nested MergeFrom combines values instead of replacing the object, and this instance keeps
      // no reference to other's submessage.
      if (other.commonParameter_ != null) {
        if (commonParameter_ == null) {
          commonParameter_ = new global::QTFL.Tuning.CommonParameter();
        }
        CommonParameter.MergeFrom(other.CommonParameter);
      }
      if (other.polarityParameterPositive_ != null) {
        if (polarityParameterPositive_ == null) {
          polarityParameterPositive_ = new global::QTFL.Tuning.PolarityParameter();
        }
        PolarityParameterPositive.MergeFrom(other.PolarityParameterPositive);
      }
      if (other.polarityParameterNegative_ != null) {
        if (polarityParameterNegative_ == null) {
          polarityParameterNegative_ = new global::QTFL.Tuning.PolarityParameter();
        }
        PolarityParameterNegative.MergeFrom(other.PolarityParameterNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and stored nowhere, so they are lost if this instance is
          // written back out.
          default:
            input.SkipLastField();
            break;
          // If the same field appears more than once in the input, ReadMessage merges into the
          // existing object instead of replacing it, matching MergeFrom(AutoTuningParameterSet).
          case 82: {
            if (commonParameter_ == null) {
              commonParameter_ = new global::QTFL.Tuning.CommonParameter();
            }
            input.ReadMessage(commonParameter_);
            break;
          }
          // 162 and 242 are the whole decoded tag values, which WriteTo emitted as the two-byte
          // varints (162, 1) and (242, 1).
          case 162: {
            if (polarityParameterPositive_ == null) {
              polarityParameterPositive_ = new global::QTFL.Tuning.PolarityParameter();
            }
            input.ReadMessage(polarityParameterPositive_);
            break;
          }
          case 242: {
            if (polarityParameterNegative_ == null) {
              polarityParameterNegative_ = new global::QTFL.Tuning.PolarityParameter();
            }
            input.ReadMessage(polarityParameterNegative_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///共通パラメータ
  /// </summary>
  public sealed class CommonParameter : pb::IMessage<CommonParameter> {
    /// <summary>
    /// Parser for CommonParameter, following the same flow as the AutoTuningParameterSet parser.
    /// </summary>
    private static readonly pb::MessageParser<CommonParameter> _parser = new pb::MessageParser<CommonParameter>(() => new CommonParameter());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CommonParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is the next message in the same descriptor list, right after
      // AutoTuningParameterSet at index 1.
      get { return global::QTFL.Tuning.QTFLAutoTuningParameterReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonParameter(CommonParameter other) : this() {
      // Same deep-copy rule as AutoTuningParameterSet, applied to five submessages; each null
      // source field stays null in the copy.
      AutoTuningConditionSet = other.autoTuningConditionSet_ != null ? other.AutoTuningConditionSet.Clone() : null;
      Hwparameter = other.hwparameter_ != null ? other.Hwparameter.Clone() : null;
      InstrumentSetting = other.instrumentSetting_ != null ? other.InstrumentSetting.Clone() : null;
      AutoTuningResult = other.autoTuningResult_ != null ? other.AutoTuningResult.Clone() : null;
      TempVacLog = other.tempVacLog_ != null ? other.TempVacLog.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonParameter Clone() {
      return new CommonParameter(this);
    }

    /// <summary>Field number for the "autoTuningConditionSet" field.</summary>
    public const int AutoTuningConditionSetFieldNumber = 10;
    private global::QTFL.Tuning.TargetConditionSet autoTuningConditionSet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.TargetConditionSet AutoTuningConditionSet {
      get { return autoTuningConditionSet_; }
      set {
        autoTuningConditionSet_ = value;
      }
    }

    /// <summary>Field number for the "hwparameter" field.</summary>
    public const int HwparameterFieldNumber = 20;
    private global::QTFL.Tuning.HwParameter hwparameter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.HwParameter Hwparameter {
      get { return hwparameter_; }
      set {
        // As with the other setters, null is accepted and marks the field absent.
        hwparameter_ = value;
      }
    }

    /// <summary>Field number for the "instrumentSetting" field.</summary>
    public const int InstrumentSettingFieldNumber = 30;
    private global::QTFL.Tuning.InstrumentSetting instrumentSetting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.InstrumentSetting InstrumentSetting {
      get { return instrumentSetting_; }
      set {
        instrumentSetting_ = value;
      }
    }

    /// <summary>Field number for the "autoTuningResult" field.</summary>
    public const int AutoTuningResultFieldNumber = 40;
    private global::QTFL.Tuning.ResultSet autoTuningResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.ResultSet AutoTuningResult {
      get { return autoTuningResult_; }
      set {
        autoTuningResult_ = value;
      }
    }

    /// <summary>Field number for the "tempVacLog" field.</summary>
    public const int TempVacLogFieldNumber = 50;
    /// <summary>
    /// The only field whose type is in the QTFL namespace rather than QTFL.Tuning.
    /// </summary>
    private global::QTFL.TempVacLogData tempVacLog_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.TempVacLogData TempVacLog {
      get { return tempVacLog_; }
      set {
        tempVacLog_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CommonParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CommonParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all five fields by value; the order only decides which mismatch is found first.
      if (!object.Equals(AutoTuningConditionSet, other.AutoTuningConditionSet)) return false;
      if (!object.Equals(Hwparameter, other.Hwparameter)) return false;
      if (!object.Equals(InstrumentSetting, other.InstrumentSetting)) return false;
      if (!object.Equals(AutoTuningResult, other.AutoTuningResult)) return false;
      if (!object.Equals(TempVacLog, other.TempVacLog)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme as AutoTuningParameterSet.GetHashCode, over five fields.
      int hash = 1;
      if (autoTuningConditionSet_ != null) hash ^= AutoTuningConditionSet.GetHashCode();
      if (hwparameter_ != null) hash ^= Hwparameter.GetHashCode();
      if (instrumentSetting_ != null) hash ^= InstrumentSetting.GetHashCode();
      if (autoTuningResult_ != null) hash ^= AutoTuningResult.GetHashCode();
      if (tempVacLog_ != null) hash ^= TempVacLog.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Wire order follows the field numbers 10, 20, 30, 40, 50; null fields produce no bytes.
      if (autoTuningConditionSet_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(AutoTuningConditionSet);
      }
      if (hwparameter_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Hwparameter);
      }
      if (instrumentSetting_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(InstrumentSetting);
      }
      if (autoTuningResult_ != null) {
        // Field 40 gives (40 << 3) | 2 = 322: 322 & 0x7F = 66, plus 128 gives 194, and 322 >> 7 =
        // 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(AutoTuningResult);
      }
      if (tempVacLog_ != null) {
        // Field 50 gives (50 << 3) | 2 = 402: 402 & 0x7F = 18, plus 128 gives 146, and 402 >> 7 =
        // 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(TempVacLog);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (autoTuningConditionSet_ != null) {
        // Tag bytes per field are 1, 2, 2, 2, 2, mirroring the WriteRawTag calls above, so any
        // change to a field number has to update both places.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AutoTuningConditionSet);
      }
      if (hwparameter_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Hwparameter);
      }
      if (instrumentSetting_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstrumentSetting);
      }
      if (autoTuningResult_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AutoTuningResult);
      }
      if (tempVacLog_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TempVacLog);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CommonParameter other) {
      // Merge rules match AutoTuningParameterSet.MergeFrom: a null source is ignored, absent
      // targets are created empty, and nested messages are merged recursively.
      if (other == null) {
        return;
      }
      if (other.autoTuningConditionSet_ != null) {
        if (autoTuningConditionSet_ == null) {
          autoTuningConditionSet_ = new global::QTFL.Tuning.TargetConditionSet();
        }
        AutoTuningConditionSet.MergeFrom(other.AutoTuningConditionSet);
      }
      if (other.hwparameter_ != null) {
        if (hwparameter_ == null) {
          hwparameter_ = new global::QTFL.Tuning.HwParameter();
        }
        Hwparameter.MergeFrom(other.Hwparameter);
      }
      if (other.instrumentSetting_ != null) {
        if (instrumentSetting_ == null) {
          instrumentSetting_ = new global::QTFL.Tuning.InstrumentSetting();
        }
        InstrumentSetting.MergeFrom(other.InstrumentSetting);
      }
      if (other.autoTuningResult_ != null) {
        if (autoTuningResult_ == null) {
          autoTuningResult_ = new global::QTFL.Tuning.ResultSet();
        }
        AutoTuningResult.MergeFrom(other.AutoTuningResult);
      }
      if (other.tempVacLog_ != null) {
        if (tempVacLog_ == null) {
          tempVacLog_ = new global::QTFL.TempVacLogData();
        }
        TempVacLog.MergeFrom(other.TempVacLog);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same read loop as in AutoTuningParameterSet: it ends on tag 0 and drops unknown tags.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (autoTuningConditionSet_ == null) {
              autoTuningConditionSet_ = new global::QTFL.Tuning.TargetConditionSet();
            }
            input.ReadMessage(autoTuningConditionSet_);
            break;
          }
          case 162: {
            if (hwparameter_ == null) {
              hwparameter_ = new global::QTFL.Tuning.HwParameter();
            }
            input.ReadMessage(hwparameter_);
            break;
          }
          case 242: {
            if (instrumentSetting_ == null) {
              instrumentSetting_ = new global::QTFL.Tuning.InstrumentSetting();
            }
            input.ReadMessage(instrumentSetting_);
            break;
          }
          // 322 and 402 are the decoded tags for fields 40 and 50, the values behind the raw bytes
          // (194, 2) and (146, 3) in WriteTo.
          case 322: {
            if (autoTuningResult_ == null) {
              autoTuningResult_ = new global::QTFL.Tuning.ResultSet();
            }
            input.ReadMessage(autoTuningResult_);
            break;
          }
          case 402: {
            if (tempVacLog_ == null) {
              tempVacLog_ = new global::QTFL.TempVacLogData();
            }
            input.ReadMessage(tempVacLog_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
