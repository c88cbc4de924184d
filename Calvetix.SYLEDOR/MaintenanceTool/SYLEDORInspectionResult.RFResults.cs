/*
 * Stores RF inspection outcomes as Protocol Buffers messages. RFInspectionResult holds one RF
 * item's verdict, completion time, module kind, monitor timestamps, output digit values and
 * frequency. RFInspectionResults groups three of these (QArrayRf, MultipoleRf, QpRf) and derives
 * one combined verdict from them. Both types serialize through WriteTo and CalculateSize, parse
 * through Parser and MergeFrom(CodedInputStream), and copy through Clone. A scalar equal to its
 * default is left off the wire, and the reader restores it from the constructor. Both Clear
 * methods and OverAllResult dereference child messages, so these must stay non-null; a setter or
 * the copy constructor can store null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR.MaintenanceTool {

  /// <summary>
  /// RF各項目の検査結果
  /// </summary>
  public sealed class RFInspectionResult : pb::IMessage<RFInspectionResult>, global::System.ComponentModel.INotifyPropertyChanged {

    /// <summary>
    /// Raised only by Clear, which passes an empty name so that bindings refresh every property. The property
    /// setters raise nothing.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Resets every field to its construction value but keeps the existing UpdateDateTime instance
    /// and clears it in place, so UpdateDateTime must be non-null here; because that instance
    /// remains, WriteTo still emits field 2 after Clear. The lists are emptied rather than
    /// replaced, so references callers got from the getters stay attached. The event is raised
    /// last, once all fields hold their reset values.
    /// </summary>
    public void Clear() {
      ModuleAttribute = Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule;
      Result = Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;
      UpdateDateTime.Clear();
      this.DateTimeMonitor.Clear();
      this.OutputDigit.Clear();
      FrequencyMHz = 0D;
      this.PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(string.Empty));
    }

    /// <summary>
    /// The factory builds a fresh instance for every parse, so parsing starts from the
    /// constructor's values: RfModule, NotInspected and a non-null UpdateDateTime.
    /// </summary>
    private static readonly pb::MessageParser<RFInspectionResult> _parser = new pb::MessageParser<RFInspectionResult>(() => new RFInspectionResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFInspectionResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the reflection class's message list,
      // so the index has to follow the order of messages in the schema.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Readonly, so the list instance lives as long as the message: only the copy constructor
    /// assigns a different one, while Clear and MergeFrom change its contents.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW>();
    private readonly pbc::RepeatedField<int> outputDigit_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult() {
      OnConstruction();
    }

    /// <summary>
    /// Of these three values, only UpdateDateTime differs from its field initializer. Allocating it
    /// here gives every new or parsed instance a non-null UpdateDateTime, so WriteTo emits field 2
    /// even when nothing was set.
    /// </summary>
    private void OnConstruction() {
      ModuleAttribute = Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule;
      Result = Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;
      UpdateDateTime = new global::Calvetix.SYLEDOR.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult(RFInspectionResult other) : this() {
      result_ = other.result_;
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      moduleAttribute_ = other.moduleAttribute_;
      dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
      outputDigit_ = other.outputDigit_.Clone();
      frequencyMHz_ = other.frequencyMHz_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult Clone() {
      // Returns a separate message built by the copy constructor, with the same null handling for
      // UpdateDateTime.
      return new RFInspectionResult(this);
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// NotInspected is both the initializer and the value treated as absent on the wire. A
    /// NotInspected result is therefore never written and never overwrites another result in
    /// MergeFrom.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult result_ = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;
    /// <summary>
    /// 判定結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    /// <summary>Field number for the "updateDateTime" field.</summary>
    public const int UpdateDateTimeFieldNumber = 2;
    /// <summary>
    /// Holds null only after being assigned null or copied from a message holding null. WriteTo,
    /// CalculateSize and GetHashCode all skip a null value.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateTimeFW updateDateTime_;
    /// <summary>
    /// 検査完了日時
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        updateDateTime_ = value;
      }
    }

    /// <summary>Field number for the "moduleAttribute" field.</summary>
    public const int ModuleAttributeFieldNumber = 20;
    /// <summary>
    /// RfModule is both the initializer and the wire default. A message holding RfModule writes
    /// nothing for field 20, and the reader falls back to this initializer.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule moduleAttribute_ = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule;
    /// <summary>
    /// モジュール属性種別
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule ModuleAttribute {
      get { return moduleAttribute_; }
      set {
        moduleAttribute_ = value;
      }
    }

    /// <summary>Field number for the "dateTimeMonitor" field.</summary>
    public const int DateTimeMonitorFieldNumber = 50;
    /// <summary>
    /// Tag 402 is (50 &lt;&lt; 3) | 2, field 50 as length-delimited, so each DateTimeFW is written
    /// as its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.DateTimeFW> _repeated_dateTimeMonitor_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.SYLEDOR.DateTimeFW.Parser);
    /// <summary>
    /// モニタ実行日時
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.DateTimeFW> DateTimeMonitor {
      get { return dateTimeMonitor_; }
    }

    /// <summary>Field number for the "outputDigit" field.</summary>
    public const int OutputDigitFieldNumber = 60;
    /// <summary>
    /// Tag 482 is (60 &lt;&lt; 3) | 2, so the ints are written packed into one length-delimited
    /// block. The reader also accepts 480, the same field unpacked.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_outputDigit_codec
        = pb::FieldCodec.ForInt32(482);
    /// <summary>
    /// 出力値(DIGIT値)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> OutputDigit {
      get { return outputDigit_; }
    }

    /// <summary>Field number for the "frequencyMHz" field.</summary>
    public const int FrequencyMHzFieldNumber = 80;
    /// <summary>
    /// Zero counts as unset: a frequency of exactly 0 is not serialized and does not overwrite a
    /// nonzero value in MergeFrom.
    /// </summary>
    private double frequencyMHz_;
    /// <summary>
    /// 周波数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FrequencyMHz {
      get { return frequencyMHz_; }
      set {
        frequencyMHz_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, and the typed Equals then returns false for
      // it.
      return Equals(other as RFInspectionResult);
    }

    /// <summary>
    /// Compares all six fields by value. UpdateDateTime goes through object.Equals, so two nulls
    /// match but null against an instance does not. The lists are compared element by element
    /// through RepeatedField.Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFInspectionResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Result != other.Result) return false;
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (ModuleAttribute != other.ModuleAttribute) return false;
      if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
      if(!outputDigit_.Equals(other.outputDigit_)) return false;
      if (FrequencyMHz != other.FrequencyMHz) return false;
      return true;
    }

    /// <summary>
    /// XORs in each scalar only when it differs from its wire default, following the same checks as
    /// WriteTo; the two lists always contribute. Equal messages therefore give equal hashes, as
    /// Equals requires.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (ModuleAttribute != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule) hash ^= ModuleAttribute.GetHashCode();
      hash ^= dateTimeMonitor_.GetHashCode();
      hash ^= outputDigit_.GetHashCode();
      if (FrequencyMHz != 0D) hash ^= FrequencyMHz.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a precomputed tag followed by its
    /// value. Each tag is (field &lt;&lt; 3) | wire type: for example 8 is field 1 as a varint, and
    /// 18 is field 2 length-delimited.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      if (updateDateTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      if (ModuleAttribute != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule) {
        // 160 = (20 << 3) | 0 exceeds 127, so its varint takes two bytes: 160, then 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ModuleAttribute);
      }
      dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
      outputDigit_.WriteTo(output, _repeated_outputDigit_codec);
      if (FrequencyMHz != 0D) {
        // 641 = (80 << 3) | 1, the 64-bit wire type. As a varint it becomes 129, 5, because 641 =
        // 1 + 5 × 128 and the first byte carries the continuation bit.
        output.WriteRawTag(129, 5);
        output.WriteDouble(FrequencyMHz);
      }
    }

    /// <summary>
    /// Has to match WriteTo exactly: the same default checks, with 1 or 2 bytes per tag depending
    /// on the tag's varint length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (ModuleAttribute != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
      }
      size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
      size += outputDigit_.CalculateSize(_repeated_outputDigit_codec);
      if (FrequencyMHz != 0D) {
        // Two tag bytes for 641, plus a fixed eight-byte double.
        size += 2 + 8;
      }
      return size;
    }

    /// <summary>
    /// A null other is ignored. Scalars are copied only when other's value differs from its
    /// default, so a merge cannot reset a field to NotInspected, RfModule or 0. UpdateDateTime is
    /// merged into this message's instance, which is allocated first if null. The lists are
    /// appended, so merging the same message twice duplicates their entries.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFInspectionResult other) {
      if (other == null) {
        return;
      }
      if (other.Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
        Result = other.Result;
      }
      if (other.updateDateTime_ != null) {
        if (updateDateTime_ == null) {
          updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.ModuleAttribute != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule.RfModule) {
        ModuleAttribute = other.ModuleAttribute;
      }
      dateTimeMonitor_.Add(other.dateTimeMonitor_);
      outputDigit_.Add(other.outputDigit_);
      if (other.FrequencyMHz != 0D) {
        FrequencyMHz = other.FrequencyMHz;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Assigns result_ directly. A number that InspectionResult does not define is kept
            // through the cast as a raw enum value.
            result_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateDateTime_ == null) {
              updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(updateDateTime_);
            break;
          }
          case 160: {
            moduleAttribute_ = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionModule) input.ReadEnum();
            break;
          }
          case 402: {
            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
            break;
          }
          // 480 is field 60 unpacked, one varint per tag, and 482 is the packed form;
          // AddEntriesFrom reads both.
          case 480:
          case 482: {
            outputDigit_.AddEntriesFrom(input, _repeated_outputDigit_codec);
            break;
          }
          case 641: {
            FrequencyMHz = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RF検査の検査結果
  /// </summary>
  public sealed class RFInspectionResults : pb::IMessage<RFInspectionResults> {
    /// <summary>
    /// Success only when all three children report IsSucceeded. Otherwise, if any child IsFailed,
    /// the first failed child in the order QArrayRf, MultipoleRf, QpRf is returned as is. For
    /// example, with QArrayRf succeeded and both others failed, the result is MultipoleRf.Result.
    /// Otherwise, any child still inspecting gives Inspecting. Everything else, such as two
    /// succeeded and one not inspected, gives NotInspected. All three children must be non-null.
    /// </summary>
    public InspectionResult OverAllResult {
      get {
        if (QArrayRf.Result.IsSucceeded() && MultipoleRf.Result.IsSucceeded() && QpRf.Result.IsSucceeded()) {
          return InspectionResult.Success;
        }
        else if (QArrayRf.Result.IsFailed() || MultipoleRf.Result.IsFailed() || QpRf.Result.IsFailed()) {
          return
            !QArrayRf.Result.IsFailed()
              ? !MultipoleRf.Result.IsFailed()
                  ? QpRf.Result
                  : MultipoleRf.Result
              : QArrayRf.Result
            ;
        }
        else if (QArrayRf.Result.IsInspecting() || MultipoleRf.Result.IsInspecting() || QpRf.Result.IsInspecting()) {
          return InspectionResult.Inspecting;
        }
        return InspectionResult.NotInspected;
      }
    }
    /// <summary>
    /// Clears each child in place, so each child raises its own PropertyChanged. The children stay
    /// allocated and must be non-null.
    /// </summary>
    public void Clear() {
      QArrayRf.Clear();
      MultipoleRf.Clear();
      QpRf.Clear();
    }
    private static readonly pb::MessageParser<RFInspectionResults> _parser = new pb::MessageParser<RFInspectionResults>(() => new RFInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResults() {
      OnConstruction();
    }

    /// <summary>
    /// Allocates all three children so that OverAllResult and Clear can dereference them on a new
    /// or parsed instance. As a result, WriteTo emits all three fields even when they are empty.
    /// </summary>
    private void OnConstruction() {
      QArrayRf = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
      MultipoleRf = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
      QpRf = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResults(RFInspectionResults other) : this() {
      QArrayRf = other.qArrayRf_ != null ? other.QArrayRf.Clone() : null;
      MultipoleRf = other.multipoleRf_ != null ? other.MultipoleRf.Clone() : null;
      QpRf = other.qpRf_ != null ? other.QpRf.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResults Clone() {
      return new RFInspectionResults(this);
    }

    /// <summary>Field number for the "QArrayRf" field.</summary>
    public const int QArrayRfFieldNumber = 10;
    private global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult qArrayRf_;
    /// <summary>
    /// RF１・２・３の検査結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult QArrayRf {
      get { return qArrayRf_; }
      set {
        qArrayRf_ = value;
      }
    }

    /// <summary>Field number for the "MultipoleRf" field.</summary>
    public const int MultipoleRfFieldNumber = 20;
    private global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult multipoleRf_;
    /// <summary>
    /// RF6の検査結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult MultipoleRf {
      get { return multipoleRf_; }
      set {
        multipoleRf_ = value;
      }
    }

    /// <summary>Field number for the "QpRf" field.</summary>
    public const int QpRfFieldNumber = 30;
    private global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult qpRf_;
    /// <summary>
    /// RF8の検査結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult QpRf {
      get { return qpRf_; }
      set {
        qpRf_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RFInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(QArrayRf, other.QArrayRf)) return false;
      if (!object.Equals(MultipoleRf, other.MultipoleRf)) return false;
      if (!object.Equals(QpRf, other.QpRf)) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each non-null child; null children are skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (qArrayRf_ != null) hash ^= QArrayRf.GetHashCode();
      if (multipoleRf_ != null) hash ^= MultipoleRf.GetHashCode();
      if (qpRf_ != null) hash ^= QpRf.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each child is written length-delimited: 82 = (10 &lt;&lt; 3) | 2, 162 = (20 &lt;&lt; 3) | 2
    /// and 242 = (30 &lt;&lt; 3) | 2. The last two exceed 127, so each is written as two varint
    /// bytes ending in 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (qArrayRf_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(QArrayRf);
      }
      if (multipoleRf_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(MultipoleRf);
      }
      if (qpRf_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(QpRf);
      }
    }

    /// <summary>
    /// One tag byte for field 10 and two for fields 20 and 30, matching the raw tags that WriteTo
    /// writes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (qArrayRf_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QArrayRf);
      }
      if (multipoleRf_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MultipoleRf);
      }
      if (qpRf_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QpRf);
      }
      return size;
    }

    /// <summary>
    /// Merges each non-null child of other into this message's child, creating an empty child first
    /// if needed, so each field follows the RFInspectionResult.MergeFrom rules. A null child in
    /// other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFInspectionResults other) {
      if (other == null) {
        return;
      }
      if (other.qArrayRf_ != null) {
        if (qArrayRf_ == null) {
          qArrayRf_ = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
        }
        QArrayRf.MergeFrom(other.QArrayRf);
      }
      if (other.multipoleRf_ != null) {
        if (multipoleRf_ == null) {
          multipoleRf_ = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
        }
        MultipoleRf.MergeFrom(other.MultipoleRf);
      }
      if (other.qpRf_ != null) {
        if (qpRf_ == null) {
          qpRf_ = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
        }
        QpRf.MergeFrom(other.QpRf);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (qArrayRf_ == null) {
              qArrayRf_ = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
            }
            input.ReadMessage(qArrayRf_);
            break;
          }
          case 162: {
            if (multipoleRf_ == null) {
              multipoleRf_ = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
            }
            input.ReadMessage(multipoleRf_);
            break;
          }
          case 242: {
            if (qpRf_ == null) {
              qpRf_ = new global::Calvetix.SYLEDOR.MaintenanceTool.RFInspectionResult();
            }
            input.ReadMessage(qpRf_);
            break;
          }
        }
      }
    }

  }

}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
