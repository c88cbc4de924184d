/*
 * Holds nine flags and one enum value that select which system-check items run, and converts them
 * to and from the protobuf wire format. A caller sets properties, then WriteTo streams only the
 * non-default fields in ascending field-number order, and CalculateSize must predict exactly those
 * bytes. Parser.ParseFrom builds a fresh instance and fills it through
 * MergeFrom(CodedInputStream), which decodes the same tags WriteTo emits. Equals, GetHashCode,
 * Clone and MergeFrom(SysChkCondition) all walk the same ten fields, so a field added to one must
 * be added to every one of them.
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
  /// Protobuf message whose fields are plain value types, so instances share no state and a Clone
  /// is fully independent of its source.
  /// </summary>
  public sealed class SysChkCondition : pb::IMessage<SysChkCondition> {
    /// <summary>
    /// Single shared parser; its factory hands back a new empty instance for each parse, which the
    /// parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<SysChkCondition> _parser = new pb::MessageParser<SysChkCondition>(() => new SysChkCondition());
 
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SysChkCondition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the reflection descriptor's message list; it must stay in step with
      // SysChkInfoData taking index 0, or reflection and ToString would describe the wrong fields.
      get { return global::Calvetix.SYLEDOR.SYLEDORSysChkInfoReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysChkCondition() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysChkCondition(SysChkCondition other) : this() {
      // Every field is a bool or an enum, so copying the backing fields one by one gives a deep
      // copy.
      isConsumables_ = other.isConsumables_;
      isMsCheck_ = other.isMsCheck_;
      isDetailReport_ = other.isDetailReport_;
      isVacuumController_ = other.isVacuumController_;
      isTemperatureController_ = other.isTemperatureController_;
      isMassAxisMisalignment_ = other.isMassAxisMisalignment_;
      isResolution_ = other.isResolution_;
      isStrength_ = other.isStrength_;
      autoTuningExec_ = other.autoTuningExec_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SysChkCondition Clone() {
      // Delegates to the copy constructor, so a new field missing there is silently dropped from
      // clones.
      return new SysChkCondition(this);
    }

    /// <summary>Field number for the "is_consumables" field.</summary>
    public const int IsConsumablesFieldNumber = 10;
    /// <summary>
    /// false is the protobuf default, and a false flag is never written, so a reader cannot tell an
    /// explicit false from an absent field.
    /// </summary>
    private bool isConsumables_;
    /// <summary>
    /// 消耗品寿命のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsConsumables {
      get { return isConsumables_; }
      set {
        isConsumables_ = value;
      }
    }

    /// <summary>Field number for the "is_ms_check" field.</summary>
    public const int IsMsCheckFieldNumber = 20;
    private bool isMsCheck_;
    /// <summary>
    /// MS特性試験のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMsCheck {
      get { return isMsCheck_; }
      set {
        isMsCheck_ = value;
      }
    }

    /// <summary>Field number for the "is_detail_report" field.</summary>
    public const int IsDetailReportFieldNumber = 30;
    private bool isDetailReport_;
    /// <summary>
    /// 詳細レポートのチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsDetailReport {
      get { return isDetailReport_; }
      set {
        isDetailReport_ = value;
      }
    }

    /// <summary>Field number for the "is_vacuum_controller" field.</summary>
    public const int IsVacuumControllerFieldNumber = 40;
    private bool isVacuumController_;
    /// <summary>
    /// 真空コントローラ計測のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsVacuumController {
      get { return isVacuumController_; }
      set {
        isVacuumController_ = value;
      }
    }

    /// <summary>Field number for the "is_temperature_controller" field.</summary>
    public const int IsTemperatureControllerFieldNumber = 50;
    private bool isTemperatureController_;
    /// <summary>
    /// 温度コントローラ計測のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsTemperatureController {
      get { return isTemperatureController_; }
      set {
        isTemperatureController_ = value;
      }
    }

    /// <summary>Field number for the "is_mass_axis_misalignment" field.</summary>
    public const int IsMassAxisMisalignmentFieldNumber = 60;
    private bool isMassAxisMisalignment_;
    /// <summary>
    /// M/Z軸ずれ確認のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMassAxisMisalignment {
      get { return isMassAxisMisalignment_; }
      set {
        isMassAxisMisalignment_ = value;
      }
    }

    /// <summary>Field number for the "is_resolution" field.</summary>
    public const int IsResolutionFieldNumber = 70;
    private bool isResolution_;
    /// <summary>
    /// 分解能確認のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsResolution {
      get { return isResolution_; }
      set {
        isResolution_ = value;
      }
    }

    /// <summary>Field number for the "is_strength" field.</summary>
    public const int IsStrengthFieldNumber = 80;
    private bool isStrength_;
    /// <summary>
    /// 強度確認のチェック
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsStrength {
      get { return isStrength_; }
      set {
        isStrength_ = value;
      }
    }

    /// <summary>Field number for the "auto_tuning_exec" field.</summary>
    public const int AutoTuningExecFieldNumber = 90;
    /// <summary>
    /// Zero is the enum's default; like the false flags, a zero value is left off the wire and is
    /// skipped by both merges.
    /// </summary>
    private global::Calvetix.SYLEDOR.AutoTuningExecution autoTuningExec_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.AutoTuningExecution AutoTuningExec {
      get { return autoTuningExec_; }
      set {
        autoTuningExec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any object that is not a SysChkCondition into null, which the typed
      // overload answers with false.
      return Equals(other as SysChkCondition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SysChkCondition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits to true without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field-by-field value comparison; the first difference ends the check, and an instance
      // equals its Clone.
      if (IsConsumables != other.IsConsumables) return false;
      if (IsMsCheck != other.IsMsCheck) return false;
      if (IsDetailReport != other.IsDetailReport) return false;
      if (IsVacuumController != other.IsVacuumController) return false;
      if (IsTemperatureController != other.IsTemperatureController) return false;
      if (IsMassAxisMisalignment != other.IsMassAxisMisalignment) return false;
      if (IsResolution != other.IsResolution) return false;
      if (IsStrength != other.IsStrength) return false;
      if (AutoTuningExec != other.AutoTuningExec) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seeded with 1, and only non-default fields are XORed in, so an all-default instance hashes
      // to 1 and matches any other all-default instance, keeping it consistent with Equals.
      int hash = 1;
      if (IsConsumables != false) hash ^= IsConsumables.GetHashCode();
      if (IsMsCheck != false) hash ^= IsMsCheck.GetHashCode();
      if (IsDetailReport != false) hash ^= IsDetailReport.GetHashCode();
      if (IsVacuumController != false) hash ^= IsVacuumController.GetHashCode();
      if (IsTemperatureController != false) hash ^= IsTemperatureController.GetHashCode();
      if (IsMassAxisMisalignment != false) hash ^= IsMassAxisMisalignment.GetHashCode();
      if (IsResolution != false) hash ^= IsResolution.GetHashCode();
      if (IsStrength != false) hash ^= IsStrength.GetHashCode();
      if (AutoTuningExec != 0) hash ^= AutoTuningExec.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the descriptor for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each block writes a tag then the value only when the field differs from its default,
      // matching proto3 implicit presence.
      if (IsConsumables != false) {
        // Tag byte 80 is field 10 shifted left by three with wire type 0 (varint): 10 << 3 = 80,
        // small enough for one byte.
        output.WriteRawTag(80);
        output.WriteBool(IsConsumables);
      }
      if (IsMsCheck != false) {
        // Two-byte varint tag: 160 contributes its low seven bits (32) and 1 adds 128, giving 160
        // = 20 << 3, field 20 as a varint.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsMsCheck);
      }
      if (IsDetailReport != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsDetailReport);
      }
      if (IsVacuumController != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(IsVacuumController);
      }
      if (IsTemperatureController != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(IsTemperatureController);
      }
      if (IsMassAxisMisalignment != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(IsMassAxisMisalignment);
      }
      if (IsResolution != false) {
        output.WriteRawTag(176, 4);
        output.WriteBool(IsResolution);
      }
      if (IsStrength != false) {
        output.WriteRawTag(128, 5);
        output.WriteBool(IsStrength);
      }
      if (AutoTuningExec != 0) {
        // Varint 208, 5 decodes to 80 + 5 × 128 = 720 = 90 << 3, field 90 as a varint.
        output.WriteRawTag(208, 5);
        // Enums go on the wire as their integer value.
        output.WriteEnum((int) AutoTuningExec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsConsumables != false) {
        // One byte for the tag 80 plus one byte for a bool varint.
        size += 1 + 1;
      }
      if (IsMsCheck != false) {
        // Field numbers 20 and above need a two-byte tag, so each set flag costs three bytes;
        // every flag set gives 1 × 2 + 7 × 3 + enum size.
        size += 2 + 1;
      }
      if (IsDetailReport != false) {
        size += 2 + 1;
      }
      if (IsVacuumController != false) {
        size += 2 + 1;
      }
      if (IsTemperatureController != false) {
        size += 2 + 1;
      }
      if (IsMassAxisMisalignment != false) {
        size += 2 + 1;
      }
      if (IsResolution != false) {
        size += 2 + 1;
      }
      if (IsStrength != false) {
        size += 2 + 1;
      }
      if (AutoTuningExec != 0) {
        // Enum size depends on the integer value, e.g. 1 costs one byte (total 3) and 200 costs
        // two (total 4).
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AutoTuningExec);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SysChkCondition other) {
      // A null source leaves this instance untouched.
      if (other == null) {
        return;
      }
      // Only non-default source values are copied, so merging can switch a flag to true but never
      // back to false.
      if (other.IsConsumables != false) {
        IsConsumables = other.IsConsumables;
      }
      if (other.IsMsCheck != false) {
        IsMsCheck = other.IsMsCheck;
      }
      if (other.IsDetailReport != false) {
        IsDetailReport = other.IsDetailReport;
      }
      if (other.IsVacuumController != false) {
        IsVacuumController = other.IsVacuumController;
      }
      if (other.IsTemperatureController != false) {
        IsTemperatureController = other.IsTemperatureController;
      }
      if (other.IsMassAxisMisalignment != false) {
        IsMassAxisMisalignment = other.IsMassAxisMisalignment;
      }
      if (other.IsResolution != false) {
        IsResolution = other.IsResolution;
      }
      if (other.IsStrength != false) {
        IsStrength = other.IsStrength;
      }
      // A zero enum in the source keeps this instance's current value.
      if (other.AutoTuningExec != 0) {
        AutoTuningExec = other.AutoTuningExec;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field seen twice keeps
      // its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not matched below, including known fields sent with a different wire type, are
            // skipped so newer senders do not break this reader.
            input.SkipLastField();
            break;
          // 80 is field 10 with wire type 0, the same tag WriteTo emits.
          case 80: {
            IsConsumables = input.ReadBool();
            break;
          }
          // Case values are the decoded tags: 160 is field 20, 240 field 30, and so on up to 720
          // for field 90.
          case 160: {
            IsMsCheck = input.ReadBool();
            break;
          }
          case 240: {
            IsDetailReport = input.ReadBool();
            break;
          }
          case 320: {
            IsVacuumController = input.ReadBool();
            break;
          }
          case 400: {
            IsTemperatureController = input.ReadBool();
            break;
          }
          case 480: {
            IsMassAxisMisalignment = input.ReadBool();
            break;
          }
          case 560: {
            IsResolution = input.ReadBool();
            break;
          }
          case 640: {
            IsStrength = input.ReadBool();
            break;
          }
          case 720: {
            // Any integer read is cast into the enum without range checking, so values outside its
            // named members are kept as they are.
            autoTuningExec_ = (global::Calvetix.SYLEDOR.AutoTuningExecution) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
