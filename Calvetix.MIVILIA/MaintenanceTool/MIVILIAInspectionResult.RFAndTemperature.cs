/*
 * Protocol Buffers message classes for inspection results. RFInspectionResult holds one RF check's
 * result, update time, module value and a list of monitor timestamps. RFInspectionResults wraps
 * one of these as QpRf, and TemperatureInspectionResults holds two heater results. Each class
 * writes itself through WriteTo and CalculateSize, reads through MergeFrom(CodedInputStream) by
 * way of its static Parser, and copies through a copy constructor that Clone calls. Constructors
 * fill in sub-messages and enum defaults via OnConstruction, so a new instance writes its
 * sub-messages even when they are empty; OverAllResult folds the child results into one
 * InspectionResult.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Calvetix.MIVILIA.Device;
namespace Calvetix.MIVILIA.MaintenanceTool {

  /// <summary>
  /// RFインスペクション結果
  /// </summary>
  public sealed class RFInspectionResult : pb::IMessage<RFInspectionResult>, System.ComponentModel.INotifyPropertyChanged
      // @@protoc_insertion_point(pbinterface(autointerface))
    , pb::IMessage
  {
    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// NotInspected is the value treated as unset: WriteTo and CalculateSize leave the field out,
    /// GetHashCode skips it, and MergeFrom(RFInspectionResult) does not copy it over an existing
    /// value.
    /// </summary>
    private InspectionResult result_ = InspectionResult.NotInspected;

    /// <summary>Field number for the "update_date_time" field.</summary>
    public const int UpdateDateTimeFieldNumber = 2;
    /// <summary>
    /// OnConstruction sets this to a new instance, so it stays non-null unless a caller or the copy
    /// constructor assigns null. The null checks in WriteTo, CalculateSize, GetHashCode and both
    /// merges cover that case.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DateTimeFW updateDateTime_;

    /// <summary>Field number for the "module_attribute" field.</summary>
    public const int ModuleAttributeFieldNumber = 20;
    /// <summary>
    /// RfModule has the same unset role here that NotInspected has for result_. Field 20 is above
    /// 15, so its tag takes two varint bytes: (20 &lt;&lt; 3) | 0 = 160, written as 160, 1.
    /// </summary>
    private InspectionModule moduleAttribute_ = InspectionModule.RfModule;

    /// <summary>Field number for the "dateTime_monitor" field.</summary>
    public const int DateTimeMonitorFieldNumber = 50;
    /// <summary>
    /// Repeated field 50 carries messages, so each element goes out with tag (50 &lt;&lt; 3) | 2 =
    /// 402 through _repeated_dateTimeMonitor_codec. There is no setter, so callers edit the list
    /// that DateTimeMonitor returns.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW>();

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Resets values in place instead of replacing objects, so references already held to
    /// UpdateDateTime or DateTimeMonitor stay valid and show the cleared state. UpdateDateTime must
    /// be non-null here because its Clear is called directly.
    /// </summary>
    public void Clear()
    {
        this.ModuleAttribute = InspectionModule.RfModule;
        this.Result = InspectionResult.NotInspected;
        this.UpdateDateTime.Clear();
        this.DateTimeMonitor.Clear();
        // Only Clear raises PropertyChanged; the property setters do not. The name passed is
        // empty, so bindings refresh every property.
        this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFInspectionResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult() {
      // Both the parser factory and the copy constructor go through this constructor, so
      // OnConstruction's defaults and the new UpdateDateTime exist before any parse or copy runs.
      OnConstruction();
    }

    private void OnConstruction()
    {
        this.ModuleAttribute = InspectionModule.RfModule;
        this.Result = InspectionResult.NotInspected;
        this.UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult(RFInspectionResult other) : this() {
      result_ = other.result_;
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      moduleAttribute_ = other.moduleAttribute_;
      // This assignment is allowed on a readonly field because it is in a constructor. It swaps
      // the empty list from the field initializer for a clone of the source list, so adding to or
      // removing from either list leaves the other unchanged.
      dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult Clone() {
      return new RFInspectionResult(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionResult Result {
      get { return result_; }
      set { result_ = value; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        updateDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InspectionModule ModuleAttribute {
      get { return moduleAttribute_; }
      set {
        moduleAttribute_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> DateTimeMonitor {
      get { return dateTimeMonitor_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RFInspectionResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RFInspectionResult other) {
      // A null argument is never equal. The same reference is equal without comparing any fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Result != other.Result) return false;
      // object.Equals counts two null UpdateDateTime values as equal and a single null as unequal.
      // Only when both are non-null does it call DateTimeFW's Equals.
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (ModuleAttribute != other.ModuleAttribute) return false;
      // RepeatedField equality compares the count and then each element in order, so the same
      // timestamps in a different order make the messages unequal.
      if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values stay out of the XOR, as they do in WriteTo. The list's hash is always
      // folded in, and an empty list counts as its own default.
      if (Result != InspectionResult.NotInspected) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (ModuleAttribute != InspectionModule.RfModule) hash ^= ModuleAttribute.GetHashCode();
      hash ^= dateTimeMonitor_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (1 << 3) | 0, meaning field 1 encoded as a varint enum.
      if (Result != InspectionResult.NotInspected) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      // Tag 18 is (2 << 3) | 2, a length-delimited field. The constructor creates UpdateDateTime,
      // so this field is written even when the DateTimeFW is empty, which is not true of the two
      // enum fields.
      if (updateDateTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      if (ModuleAttribute != InspectionModule.RfModule) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ModuleAttribute);
      }
      // Writes one tag-402 record per element. An empty list writes nothing.
      dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Result != InspectionResult.NotInspected) {
        // One byte for tag 8 plus the varint size of the enum. The field-20 branch below adds 2
        // tag bytes to match the 160, 1 that WriteTo emits, so both methods must change together.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        // ComputeMessageSize counts the length prefix as well as the body of the sub-message.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (ModuleAttribute != InspectionModule.RfModule) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
      }
      size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFInspectionResult other) {
      // Merging from null leaves this instance as it was.
      if (other == null) {
        return;
      }
      // Only values that differ from the default overwrite. Merging a source whose Result is
      // NotInspected keeps this instance's Result.
      if (other.Result != InspectionResult.NotInspected) {
        Result = other.Result;
      }
      // The source's DateTimeFW goes through MergeFrom into the existing one rather than replacing
      // it. If this side has none, an empty one is created first.
      if (other.updateDateTime_ != null) {
        if (updateDateTime_ == null) {
          UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
        }
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.ModuleAttribute != InspectionModule.RfModule) {
        ModuleAttribute = other.ModuleAttribute;
      }
      // Entries are appended, not replaced: 2 local entries merged with 3 from other give 5, and
      // merging the same source twice repeats its entries.
      dateTimeMonitor_.Add(other.dateTimeMonitor_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Tags not listed below are
      // skipped, so input carrying other fields still parses.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast has no range check, so a number that InspectionResult does not name is kept
            // as that raw value.
            result_ = (InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            // The existing DateTimeFW is reused, so if field 2 appears twice in the input, the
            // second copy merges into the first instead of replacing it.
            if (updateDateTime_ == null) {
              UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
            }
            input.ReadMessage(UpdateDateTime);
            break;
          }
          // The switch matches on the whole decoded tag value 160, not on the two bytes that were
          // written.
          case 160: {
            moduleAttribute_ = (InspectionModule) input.ReadEnum();
            break;
          }
          case 402: {
            // Elements read at tag 402 are appended after any entries the list already holds.
            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
            break;
          }
        }
      }
    }
    /// <summary>
    /// The factory calls the public constructor, so every parsed instance starts with
    /// OnConstruction's defaults and a non-null UpdateDateTime.
    /// </summary>
    private static readonly pb::MessageParser<RFInspectionResult> _parser = new pb::MessageParser<RFInspectionResult>(() => new RFInspectionResult());
    /// <summary>
    /// This tag must stay 402, because MergeFrom switches on that value to reach this codec.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.DateTimeFW> _repeated_dateTimeMonitor_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.MIVILIA.Device.DateTimeFW.Parser);
  }

  /// <summary>
  /// インスペクション結果
  /// </summary>
  public sealed class RFInspectionResults : pb::IMessage<RFInspectionResults>
      // @@protoc_insertion_point(pbinterface(autointerface))
    , pb::IMessage
  {
    /// <summary>Field number for the "qp_rf" field.</summary>
    public const int QpRfFieldNumber = 10;
    /// <summary>
    /// Field 10 is a message with tag (10 &lt;&lt; 3) | 2 = 82. OnConstruction creates it, so it is
    /// non-null unless a caller sets it to null.
    /// </summary>
    private RFInspectionResult qpRf_;

    /// <summary>
    /// The checks run in a fixed order: success first, then failure, then inspecting, with
    /// NotInspected for anything else. On failure, QpRf's own value is returned rather than one
    /// fixed failure value. QpRf must be non-null to read this property.
    /// </summary>
    public InspectionResult OverAllResult
    {
        get
        {
            if (this.QpRf.Result.IsSucceeded())
            {
                return InspectionResult.Success;
            }

            if (this.QpRf.Result.IsFailed())
            {
                return this.QpRf.Result;
            }

            if (this.QpRf.Result.IsInspecting(false, false))
            {
                return InspectionResult.Inspecting;
            }

            return InspectionResult.NotInspected;
        }
    }

    /// <summary>
    /// Clears QpRf in place, so QpRf must be non-null. The child raises its own PropertyChanged;
    /// this class has none.
    /// </summary>
    public void Clear()
    {
        this.QpRf.Clear();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RFInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResults() {
      OnConstruction();
    }

    private void OnConstruction()
    {
        this.QpRf = new RFInspectionResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResults(RFInspectionResults other) : this() {
      QpRf = other.qpRf_ != null ? other.QpRf.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResults Clone() {
      return new RFInspectionResults(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFInspectionResult QpRf {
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
      if (!object.Equals(QpRf, other.QpRf)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // QpRf is part of the hash only when it is present, matching the null check in WriteTo.
      if (qpRf_ != null) hash ^= QpRf.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // QpRf is written whenever it is non-null, which includes a freshly constructed, empty
      // child.
      if (qpRf_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(QpRf);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (qpRf_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QpRf);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RFInspectionResults other) {
      if (other == null) {
        return;
      }
      // The source's child is merged into the existing QpRf rather than replacing it. If this side
      // has none, one is created first.
      if (other.qpRf_ != null) {
        if (qpRf_ == null) {
          QpRf = new RFInspectionResult();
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
            // If tag 82 appears more than once, every occurrence merges into the same QpRf.
            if (qpRf_ == null) {
              QpRf = new RFInspectionResult();
            }
            input.ReadMessage(QpRf);
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<RFInspectionResults> _parser = new pb::MessageParser<RFInspectionResults>(() => new RFInspectionResults());
  }

  /// <summary>
  /// 温度インスペクション結果
  /// </summary>
  public sealed class TemperatureInspectionResults : pb::IMessage<TemperatureInspectionResults>
      // @@protoc_insertion_point(pbinterface(autointerface))
    , pb::IMessage
  {
    /// <summary>Field number for the "is_heater" field.</summary>
    public const int IsHeaterFieldNumber = 10;
    /// <summary>
    /// Field 10 is a message with tag 82. OnConstruction creates it, as it does ifHeater_.
    /// </summary>
    private HeaterInspectionResult isHeater_;

    /// <summary>Field number for the "if_heater" field.</summary>
    public const int IfHeaterFieldNumber = 20;
    /// <summary>
    /// Field 20 is a message with tag (20 &lt;&lt; 3) | 2 = 162. It is written as the two bytes
    /// 162, 1, so CalculateSize counts 2 tag bytes for it.
    /// </summary>
    private HeaterInspectionResult ifHeater_;

    /// <summary>
    /// Success requires both heaters to pass, while a single failure is enough to fail. When both
    /// have failed, IsHeater's value is returned. For example, if IsHeater passes IsSucceeded and
    /// IfHeater passes none of the checks, no branch matches and the result is NotInspected, not
    /// Success. Both children must be non-null.
    /// </summary>
    public InspectionResult OverAllResult
    {
        get
        {
            if (this.IsHeater.Result.IsSucceeded() && this.IfHeater.Result.IsSucceeded())
            {
                return InspectionResult.Success;
            }

            if (this.IsHeater.Result.IsFailed() || this.IfHeater.Result.IsFailed())
            {
                var result = this.IsHeater.Result.IsFailed() ? this.IsHeater.Result : this.IfHeater.Result;
                return result;
            }

            // Either heater still inspecting makes the whole result Inspecting, but this is
            // reached only after no failure was found above.
            if (this.IsHeater.Result.IsInspecting(false, false) || this.IfHeater.Result.IsInspecting(false, false))
            {
                return InspectionResult.Inspecting;
            }

            return InspectionResult.NotInspected;
        }
    }

    /// <summary>
    /// Clears both children in place, so both must be non-null.
    /// </summary>
    public void Clear()
    {
        this.IsHeater.Clear();
        this.IfHeater.Clear();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TemperatureInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TemperatureInspectionResults() {
      OnConstruction();
    }

    private void OnConstruction()
    {
        this.IsHeater = new HeaterInspectionResult();
        this.IfHeater = new HeaterInspectionResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TemperatureInspectionResults(TemperatureInspectionResults other) : this() {
      IsHeater = other.isHeater_ != null ? other.IsHeater.Clone() : null;
      IfHeater = other.ifHeater_ != null ? other.IfHeater.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TemperatureInspectionResults Clone() {
      return new TemperatureInspectionResults(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterInspectionResult IsHeater {
      get { return isHeater_; }
      set {
        isHeater_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeaterInspectionResult IfHeater {
      get { return ifHeater_; }
      set {
        ifHeater_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TemperatureInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TemperatureInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(IsHeater, other.IsHeater)) return false;
      if (!object.Equals(IfHeater, other.IfHeater)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each heater is part of the hash only when it is present, matching WriteTo.
      if (isHeater_ != null) hash ^= IsHeater.GetHashCode();
      if (ifHeater_ != null) hash ^= IfHeater.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (isHeater_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(IsHeater);
      }
      if (ifHeater_ != null) {
        // The bytes 162, 1 encode field 20 as a length-delimited message.
        output.WriteRawTag(162, 1);
        output.WriteMessage(IfHeater);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (isHeater_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsHeater);
      }
      if (ifHeater_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IfHeater);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TemperatureInspectionResults other) {
      if (other == null) {
        return;
      }
      // Each child is merged into the existing one rather than replaced, and one is created only
      // if this side has none.
      if (other.isHeater_ != null) {
        if (isHeater_ == null) {
          IsHeater = new HeaterInspectionResult();
        }
        IsHeater.MergeFrom(other.IsHeater);
      }
      if (other.ifHeater_ != null) {
        if (ifHeater_ == null) {
          IfHeater = new HeaterInspectionResult();
        }
        IfHeater.MergeFrom(other.IfHeater);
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
            if (isHeater_ == null) {
              IsHeater = new HeaterInspectionResult();
            }
            input.ReadMessage(IsHeater);
            break;
          }
          // 162 is the decoded tag for field 20. If it appears again, it merges into the same
          // IfHeater.
          case 162: {
            if (ifHeater_ == null) {
              IfHeater = new HeaterInspectionResult();
            }
            input.ReadMessage(IfHeater);
            break;
          }
        }
      }
    }
    /// <summary>
    /// The factory calls the public constructor, so parsing always begins with both heater children
    /// already present.
    /// </summary>
    private static readonly pb::MessageParser<TemperatureInspectionResults> _parser = new pb::MessageParser<TemperatureInspectionResults>(() => new TemperatureInspectionResults());
  }
}

#endregion Designer generated code
