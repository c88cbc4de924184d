/*
 * Holds a set of system-check options as a protocol buffers message: sixteen booleans numbered 10
 * to 160, an auto-tuning mode, a tuning file path, a 64-bit tuning time value, an unsigned target
 * FWHM value and an execute-tuning flag. WriteTo emits the fields, CalculateSize predicts their
 * byte count, and Parser reads them back by creating an empty instance and filling it through
 * MergeFrom(CodedInputStream). Hashing, serialising and merging from another instance all treat a
 * field at its default (false, zero, empty string or AutoTuningExecution.Necessary) as absent.
 * Such fields take no bytes on the wire and never overwrite anything during an instance merge.
 * Equals, by contrast, compares every field directly.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>
  ///システムチェック情報
  /// </summary>
  public sealed class SysChkCondition : pb::IMessage<SysChkCondition> {
    /// <summary>
    /// Shared parser whose factory returns a fresh instance for each parse, so parsed messages
    /// never share state with one another.
    /// </summary>
    private static readonly pb::MessageParser<SysChkCondition> _parser = new pb::MessageParser<SysChkCondition>(() => new SysChkCondition());

    /// <summary>
    /// Entry point for decoding: the parser builds an empty instance and feeds the input to
    /// MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<SysChkCondition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves to the first message type registered in the MIVILIASysChkInfoReflection
      // descriptor, so this class relies on that message staying at index 0 there.
      get { return global::Calvetix.MIVILIA.MIVILIASysChkInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SysChkCondition() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SysChkCondition(SysChkCondition other) : this() {
      // Copies all 21 fields by assignment; the only reference field is the path string, and
      // strings are immutable, so the copy is independent of the source.
      isConsumables_ = other.isConsumables_;
      isMsCheck_ = other.isMsCheck_;
      isDetailReport_ = other.isDetailReport_;
      isFilament1_ = other.isFilament1_;
      isFilament2_ = other.isFilament2_;
      isIonSource_ = other.isIonSource_;
      isDetector_ = other.isDetector_;
      isForelinePump1_ = other.isForelinePump1_;
      isForelinePumpOil1_ = other.isForelinePumpOil1_;
      isForelinePump2_ = other.isForelinePump2_;
      isForelinePumpOil2_ = other.isForelinePumpOil2_;
      isBaseLine_ = other.isBaseLine_;
      isLeak_ = other.isLeak_;
      isMassAxisMisalignment_ = other.isMassAxisMisalignment_;
      isResolution_ = other.isResolution_;
      isRFPowerSupply_ = other.isRFPowerSupply_;
      autoTuningExec_ = other.autoTuningExec_;
      tuningFilePath_ = other.tuningFilePath_;
      tuningDateTime_ = other.tuningDateTime_;
      targetFWHM_ = other.targetFWHM_;
      isExecuteTuning_ = other.isExecuteTuning_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public SysChkCondition Clone() {
      // Copies through the copy constructor; since every field is a value or an immutable string,
      // later changes to the clone never show in this instance.
      return new SysChkCondition(this);
    }

    /// <summary>Field number for the "IsConsumables" field.</summary>
    public const int IsConsumablesFieldNumber = 10;
    /// <summary>
    /// Field numbers step by ten from 10 to 210; the wire tag of each boolean is its field number
    /// times eight (varint wire type 0), e.g. 10 × 8 = 80, the value WriteTo emits and the parser
    /// switch matches.
    /// </summary>
    private bool isConsumables_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsConsumables {
      get { return isConsumables_; }
      set {
        isConsumables_ = value;
      }
    }

    /// <summary>Field number for the "IsMsCheck" field.</summary>
    public const int IsMsCheckFieldNumber = 20;
    private bool isMsCheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsMsCheck {
      get { return isMsCheck_; }
      set {
        isMsCheck_ = value;
      }
    }

    /// <summary>Field number for the "IsDetailReport" field.</summary>
    public const int IsDetailReportFieldNumber = 30;
    private bool isDetailReport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsDetailReport {
      get { return isDetailReport_; }
      set {
        isDetailReport_ = value;
      }
    }

    /// <summary>Field number for the "IsFilament1" field.</summary>
    public const int IsFilament1FieldNumber = 40;
    private bool isFilament1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFilament1 {
      get { return isFilament1_; }
      set {
        isFilament1_ = value;
      }
    }

    /// <summary>Field number for the "IsFilament2" field.</summary>
    public const int IsFilament2FieldNumber = 50;
    private bool isFilament2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFilament2 {
      get { return isFilament2_; }
      set {
        isFilament2_ = value;
      }
    }

    /// <summary>Field number for the "IsIonSource" field.</summary>
    public const int IsIonSourceFieldNumber = 60;
    private bool isIonSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsIonSource {
      get { return isIonSource_; }
      set {
        isIonSource_ = value;
      }
    }

    /// <summary>Field number for the "IsDetector" field.</summary>
    public const int IsDetectorFieldNumber = 70;
    private bool isDetector_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsDetector {
      get { return isDetector_; }
      set {
        isDetector_ = value;
      }
    }

    /// <summary>Field number for the "IsForelinePump1" field.</summary>
    public const int IsForelinePump1FieldNumber = 80;
    private bool isForelinePump1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsForelinePump1 {
      get { return isForelinePump1_; }
      set {
        isForelinePump1_ = value;
      }
    }

    /// <summary>Field number for the "IsForelinePumpOil1" field.</summary>
    public const int IsForelinePumpOil1FieldNumber = 90;
    private bool isForelinePumpOil1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsForelinePumpOil1 {
      get { return isForelinePumpOil1_; }
      set {
        isForelinePumpOil1_ = value;
      }
    }

    /// <summary>Field number for the "IsForelinePump2" field.</summary>
    public const int IsForelinePump2FieldNumber = 100;
    private bool isForelinePump2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsForelinePump2 {
      get { return isForelinePump2_; }
      set {
        isForelinePump2_ = value;
      }
    }

    /// <summary>Field number for the "IsForelinePumpOil2" field.</summary>
    public const int IsForelinePumpOil2FieldNumber = 110;
    private bool isForelinePumpOil2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsForelinePumpOil2 {
      get { return isForelinePumpOil2_; }
      set {
        isForelinePumpOil2_ = value;
      }
    }

    /// <summary>Field number for the "IsBaseLine" field.</summary>
    public const int IsBaseLineFieldNumber = 120;
    private bool isBaseLine_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsBaseLine {
      get { return isBaseLine_; }
      set {
        isBaseLine_ = value;
      }
    }

    /// <summary>Field number for the "IsLeak" field.</summary>
    public const int IsLeakFieldNumber = 130;
    private bool isLeak_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsLeak {
      get { return isLeak_; }
      set {
        isLeak_ = value;
      }
    }

    /// <summary>Field number for the "IsMassAxisMisalignment" field.</summary>
    public const int IsMassAxisMisalignmentFieldNumber = 140;
    private bool isMassAxisMisalignment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsMassAxisMisalignment {
      get { return isMassAxisMisalignment_; }
      set {
        isMassAxisMisalignment_ = value;
      }
    }

    /// <summary>Field number for the "IsResolution" field.</summary>
    public const int IsResolutionFieldNumber = 150;
    private bool isResolution_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsResolution {
      get { return isResolution_; }
      set {
        isResolution_ = value;
      }
    }

    /// <summary>Field number for the "IsRFPowerSupply" field.</summary>
    public const int IsRFPowerSupplyFieldNumber = 160;
    private bool isRFPowerSupply_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsRFPowerSupply {
      get { return isRFPowerSupply_; }
      set {
        isRFPowerSupply_ = value;
      }
    }

    /// <summary>Field number for the "AutoTuningExec" field.</summary>
    public const int AutoTuningExecFieldNumber = 170;
    /// <summary>
    /// Starts at Necessary, which every serialising, hashing and instance-merging method treats as
    /// the default and so leaves out.
    /// </summary>
    private global::Calvetix.MIVILIA.AutoTuningExecution autoTuningExec_ = global::Calvetix.MIVILIA.AutoTuningExecution.Necessary;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.MIVILIA.AutoTuningExecution AutoTuningExec {
      get { return autoTuningExec_; }
      set {
        autoTuningExec_ = value;
      }
    }

    /// <summary>Field number for the "TuningFilePath" field.</summary>
    public const int TuningFilePathFieldNumber = 180;
    private string tuningFilePath_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TuningFilePath {
      get { return tuningFilePath_; }
      set {
        // Null is rejected by CheckNotNull with an exception, which keeps the path non-null; the
        // empty string stands for unset, so the Length checks elsewhere need no null guard.
        tuningFilePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TuningDateTime" field.</summary>
    public const int TuningDateTimeFieldNumber = 190;
    /// <summary>
    /// Written as a plain int64 varint; zero counts as unset and is not serialised.
    /// </summary>
    private long tuningDateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TuningDateTime {
      get { return tuningDateTime_; }
      set {
        tuningDateTime_ = value;
      }
    }

    /// <summary>Field number for the "TargetFWHM" field.</summary>
    public const int TargetFWHMFieldNumber = 200;
    /// <summary>
    /// Unsigned, so CalculateSize and WriteTo use the UInt32 varint form; zero is the unset value.
    /// </summary>
    private uint targetFWHM_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint TargetFWHM {
      get { return targetFWHM_; }
      set {
        targetFWHM_ = value;
      }
    }

    /// <summary>Field number for the "IsExecuteTuning" field.</summary>
    public const int IsExecuteTuningFieldNumber = 210;
    private bool isExecuteTuning_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsExecuteTuning {
      get { return isExecuteTuning_; }
      set {
        isExecuteTuning_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not a SysChkCondition becomes null through the as cast, so the typed
      // overload returns false for it.
      return Equals(other as SysChkCondition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(SysChkCondition other) {
      // A null argument is never equal, so the result is false without any field being read.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-instance shortcut that skips the 21 field comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsConsumables != other.IsConsumables) return false;
      if (IsMsCheck != other.IsMsCheck) return false;
      if (IsDetailReport != other.IsDetailReport) return false;
      if (IsFilament1 != other.IsFilament1) return false;
      if (IsFilament2 != other.IsFilament2) return false;
      if (IsIonSource != other.IsIonSource) return false;
      if (IsDetector != other.IsDetector) return false;
      if (IsForelinePump1 != other.IsForelinePump1) return false;
      if (IsForelinePumpOil1 != other.IsForelinePumpOil1) return false;
      if (IsForelinePump2 != other.IsForelinePump2) return false;
      if (IsForelinePumpOil2 != other.IsForelinePumpOil2) return false;
      if (IsBaseLine != other.IsBaseLine) return false;
      if (IsLeak != other.IsLeak) return false;
      if (IsMassAxisMisalignment != other.IsMassAxisMisalignment) return false;
      if (IsResolution != other.IsResolution) return false;
      if (IsRFPowerSupply != other.IsRFPowerSupply) return false;
      if (AutoTuningExec != other.AutoTuningExec) return false;
      // String inequality here compares characters, so two distinct string instances with the same
      // text count as equal.
      if (TuningFilePath != other.TuningFilePath) return false;
      if (TuningDateTime != other.TuningDateTime) return false;
      if (TargetFWHM != other.TargetFWHM) return false;
      if (IsExecuteTuning != other.IsExecuteTuning) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field only, so an all-default message
      // hashes to 1 and two messages that Equals accepts always produce the same hash.
      int hash = 1;
      if (IsConsumables != false) hash ^= IsConsumables.GetHashCode();
      if (IsMsCheck != false) hash ^= IsMsCheck.GetHashCode();
      if (IsDetailReport != false) hash ^= IsDetailReport.GetHashCode();
      if (IsFilament1 != false) hash ^= IsFilament1.GetHashCode();
      if (IsFilament2 != false) hash ^= IsFilament2.GetHashCode();
      if (IsIonSource != false) hash ^= IsIonSource.GetHashCode();
      if (IsDetector != false) hash ^= IsDetector.GetHashCode();
      if (IsForelinePump1 != false) hash ^= IsForelinePump1.GetHashCode();
      if (IsForelinePumpOil1 != false) hash ^= IsForelinePumpOil1.GetHashCode();
      if (IsForelinePump2 != false) hash ^= IsForelinePump2.GetHashCode();
      if (IsForelinePumpOil2 != false) hash ^= IsForelinePumpOil2.GetHashCode();
      if (IsBaseLine != false) hash ^= IsBaseLine.GetHashCode();
      if (IsLeak != false) hash ^= IsLeak.GetHashCode();
      if (IsMassAxisMisalignment != false) hash ^= IsMassAxisMisalignment.GetHashCode();
      if (IsResolution != false) hash ^= IsResolution.GetHashCode();
      if (IsRFPowerSupply != false) hash ^= IsRFPowerSupply.GetHashCode();
      // An AutoTuningExec of Necessary adds nothing to the hash, in line with it being left out on
      // the wire.
      if (AutoTuningExec != global::Calvetix.MIVILIA.AutoTuningExecution.Necessary) hash ^= AutoTuningExec.GetHashCode();
      // An empty path is skipped, matching how WriteTo and CalculateSize treat the empty string.
      if (TuningFilePath.Length != 0) hash ^= TuningFilePath.GetHashCode();
      if (TuningDateTime != 0L) hash ^= TuningDateTime.GetHashCode();
      if (TargetFWHM != 0) hash ^= TargetFWHM.GetHashCode();
      if (IsExecuteTuning != false) hash ^= IsExecuteTuning.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for logs and
      // debugging rather than as the binary form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order and only when non-default, so an all-default
      // message writes zero bytes; field 10 needs a single tag byte, 80.
      if (IsConsumables != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsConsumables);
      }
      if (IsMsCheck != false) {
        // Tags above 127 take two varint bytes: field 20 gives 20 × 8 = 160, written as 160 (low
        // seven bits 32 plus the continuation bit 128) followed by 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsMsCheck);
      }
      if (IsDetailReport != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsDetailReport);
      }
      if (IsFilament1 != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(IsFilament1);
      }
      if (IsFilament2 != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(IsFilament2);
      }
      if (IsIonSource != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(IsIonSource);
      }
      if (IsDetector != false) {
        output.WriteRawTag(176, 4);
        output.WriteBool(IsDetector);
      }
      if (IsForelinePump1 != false) {
        output.WriteRawTag(128, 5);
        output.WriteBool(IsForelinePump1);
      }
      if (IsForelinePumpOil1 != false) {
        output.WriteRawTag(208, 5);
        output.WriteBool(IsForelinePumpOil1);
      }
      if (IsForelinePump2 != false) {
        output.WriteRawTag(160, 6);
        output.WriteBool(IsForelinePump2);
      }
      if (IsForelinePumpOil2 != false) {
        output.WriteRawTag(240, 6);
        output.WriteBool(IsForelinePumpOil2);
      }
      if (IsBaseLine != false) {
        output.WriteRawTag(192, 7);
        output.WriteBool(IsBaseLine);
      }
      if (IsLeak != false) {
        output.WriteRawTag(144, 8);
        output.WriteBool(IsLeak);
      }
      if (IsMassAxisMisalignment != false) {
        output.WriteRawTag(224, 8);
        output.WriteBool(IsMassAxisMisalignment);
      }
      if (IsResolution != false) {
        output.WriteRawTag(176, 9);
        output.WriteBool(IsResolution);
      }
      if (IsRFPowerSupply != false) {
        output.WriteRawTag(128, 10);
        output.WriteBool(IsRFPowerSupply);
      }
      if (AutoTuningExec != global::Calvetix.MIVILIA.AutoTuningExecution.Necessary) {
        // The enum goes out as its integer value in varint form under field 170, tag 1360, written
        // as bytes 208 and 10.
        output.WriteRawTag(208, 10);
        output.WriteEnum((int) AutoTuningExec);
      }
      if (TuningFilePath.Length != 0) {
        // The path uses wire type 2 (length-delimited), so its tag is 180 × 8 + 2 = 1442, written
        // as 162 (1442 mod 128 = 34, plus 128) and 11 (1442 >> 7).
        output.WriteRawTag(162, 11);
        output.WriteString(TuningFilePath);
      }
      if (TuningDateTime != 0L) {
        output.WriteRawTag(240, 11);
        output.WriteInt64(TuningDateTime);
      }
      if (TargetFWHM != 0) {
        output.WriteRawTag(192, 12);
        output.WriteUInt32(TargetFWHM);
      }
      if (IsExecuteTuning != false) {
        output.WriteRawTag(144, 13);
        output.WriteBool(IsExecuteTuning);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must equal the byte count WriteTo emits for the same state, so a changed condition or tag
      // width in one method needs the same change in the other.
      int size = 0;
      if (IsConsumables != false) {
        // One tag byte (80) plus one byte for the bool value.
        size += 1 + 1;
      }
      if (IsMsCheck != false) {
        // Every field from 20 up has a two-byte tag, because its tag value lies between 160 and
        // 1680, below the 16384 that would need a third byte.
        size += 2 + 1;
      }
      if (IsDetailReport != false) {
        size += 2 + 1;
      }
      if (IsFilament1 != false) {
        size += 2 + 1;
      }
      if (IsFilament2 != false) {
        size += 2 + 1;
      }
      if (IsIonSource != false) {
        size += 2 + 1;
      }
      if (IsDetector != false) {
        size += 2 + 1;
      }
      if (IsForelinePump1 != false) {
        size += 2 + 1;
      }
      if (IsForelinePumpOil1 != false) {
        size += 2 + 1;
      }
      if (IsForelinePump2 != false) {
        size += 2 + 1;
      }
      if (IsForelinePumpOil2 != false) {
        size += 2 + 1;
      }
      if (IsBaseLine != false) {
        size += 2 + 1;
      }
      if (IsLeak != false) {
        size += 2 + 1;
      }
      if (IsMassAxisMisalignment != false) {
        size += 2 + 1;
      }
      if (IsResolution != false) {
        size += 2 + 1;
      }
      if (IsRFPowerSupply != false) {
        size += 2 + 1;
      }
      if (AutoTuningExec != global::Calvetix.MIVILIA.AutoTuningExecution.Necessary) {
        // Enum and integer sizes vary with the value, so the library computes the varint length;
        // an enum value from 0 to 127 takes one byte, giving 3 bytes with the tag.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AutoTuningExec);
      }
      if (TuningFilePath.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, e.g. a 10-character
        // ASCII path gives 2 + 1 + 10 = 13.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TuningFilePath);
      }
      if (TuningDateTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TuningDateTime);
      }
      if (TargetFWHM != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TargetFWHM);
      }
      if (IsExecuteTuning != false) {
        // Field 210 still fits a two-byte tag: 210 × 8 = 1680, written as 144 and 13.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(SysChkCondition other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a false or zero in other never clears a value
      // already set here; merging IsLeak = false into an instance holding IsLeak = true leaves
      // true.
      if (other.IsConsumables != false) {
        IsConsumables = other.IsConsumables;
      }
      if (other.IsMsCheck != false) {
        IsMsCheck = other.IsMsCheck;
      }
      if (other.IsDetailReport != false) {
        IsDetailReport = other.IsDetailReport;
      }
      if (other.IsFilament1 != false) {
        IsFilament1 = other.IsFilament1;
      }
      if (other.IsFilament2 != false) {
        IsFilament2 = other.IsFilament2;
      }
      if (other.IsIonSource != false) {
        IsIonSource = other.IsIonSource;
      }
      if (other.IsDetector != false) {
        IsDetector = other.IsDetector;
      }
      if (other.IsForelinePump1 != false) {
        IsForelinePump1 = other.IsForelinePump1;
      }
      if (other.IsForelinePumpOil1 != false) {
        IsForelinePumpOil1 = other.IsForelinePumpOil1;
      }
      if (other.IsForelinePump2 != false) {
        IsForelinePump2 = other.IsForelinePump2;
      }
      if (other.IsForelinePumpOil2 != false) {
        IsForelinePumpOil2 = other.IsForelinePumpOil2;
      }
      if (other.IsBaseLine != false) {
        IsBaseLine = other.IsBaseLine;
      }
      if (other.IsLeak != false) {
        IsLeak = other.IsLeak;
      }
      if (other.IsMassAxisMisalignment != false) {
        IsMassAxisMisalignment = other.IsMassAxisMisalignment;
      }
      if (other.IsResolution != false) {
        IsResolution = other.IsResolution;
      }
      if (other.IsRFPowerSupply != false) {
        IsRFPowerSupply = other.IsRFPowerSupply;
      }
      // Necessary in other cannot be told apart from unset, so it never replaces a different mode
      // already held here.
      if (other.AutoTuningExec != global::Calvetix.MIVILIA.AutoTuningExecution.Necessary) {
        AutoTuningExec = other.AutoTuningExec;
      }
      if (other.TuningFilePath.Length != 0) {
        TuningFilePath = other.TuningFilePath;
      }
      if (other.TuningDateTime != 0L) {
        TuningDateTime = other.TuningDateTime;
      }
      if (other.TargetFWHM != 0) {
        TargetFWHM = other.TargetFWHM;
      }
      if (other.IsExecuteTuning != false) {
        IsExecuteTuning = other.IsExecuteTuning;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input; a field that appears more than once in
      // the stream ends with its last value, since each case simply assigns.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number arriving with a different wire type,
            // are skipped and not stored, so re-serialising this instance drops them.
            input.SkipLastField();
            break;
          case 80: {
            // Unlike MergeFrom(SysChkCondition), an explicit false read from the stream does
            // overwrite a true already held.
            IsConsumables = input.ReadBool();
            break;
          }
          // Case labels are whole decoded tag values, not the raw bytes WriteTo emits; 160 here is
          // the varint formed by bytes 160 and 1.
          case 160: {
            IsMsCheck = input.ReadBool();
            break;
          }
          case 240: {
            IsDetailReport = input.ReadBool();
            break;
          }
          case 320: {
            IsFilament1 = input.ReadBool();
            break;
          }
          case 400: {
            IsFilament2 = input.ReadBool();
            break;
          }
          case 480: {
            IsIonSource = input.ReadBool();
            break;
          }
          case 560: {
            IsDetector = input.ReadBool();
            break;
          }
          case 640: {
            IsForelinePump1 = input.ReadBool();
            break;
          }
          case 720: {
            IsForelinePumpOil1 = input.ReadBool();
            break;
          }
          case 800: {
            IsForelinePump2 = input.ReadBool();
            break;
          }
          case 880: {
            IsForelinePumpOil2 = input.ReadBool();
            break;
          }
          case 960: {
            IsBaseLine = input.ReadBool();
            break;
          }
          case 1040: {
            IsLeak = input.ReadBool();
            break;
          }
          case 1120: {
            IsMassAxisMisalignment = input.ReadBool();
            break;
          }
          case 1200: {
            IsResolution = input.ReadBool();
            break;
          }
          case 1280: {
            IsRFPowerSupply = input.ReadBool();
            break;
          }
          case 1360: {
            // Assigns the backing field directly with a plain cast, so an enum number with no
            // named AutoTuningExecution member is stored as-is rather than rejected.
            autoTuningExec_ = (global::Calvetix.MIVILIA.AutoTuningExecution) input.ReadEnum();
            break;
          }
          case 1442: {
            // Tag 1442 carries wire type 2, so ReadString consumes the length prefix and then that
            // many bytes decoded as UTF-8.
            TuningFilePath = input.ReadString();
            break;
          }
          case 1520: {
            // Tag 1520 is field 190 with wire type 0, read back as a signed 64-bit varint, the
            // same form WriteInt64 produced.
            TuningDateTime = input.ReadInt64();
            break;
          }
          case 1600: {
            // Tag 1600 is field 200 with wire type 0, read as an unsigned 32-bit varint to match
            // WriteUInt32.
            TargetFWHM = input.ReadUInt32();
            break;
          }
          case 1680: {
            IsExecuteTuning = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
