/*
 * Defines two protobuf message pairs, one for DET and one for filament, and each pair works the
 * same way. A record message holds a result enum (field 1), a nested DateTimeFW stamp (field 2), a
 * module enum (field 20) and a repeated list of DateTimeFW entries (field 50). A wrapper message
 * holds one such record in field 10. Construction runs OnConstruction to set default enums and
 * create nested objects, and parsing starts from those defaults and merges wire data over them.
 * The wrapper's Clear and OverAllResult delegate to the record, and only the record raises
 * PropertyChanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using System;
using System.ComponentModel;
using Calvetix.MIVILIA.Device;
namespace Calvetix.MIVILIA.MaintenanceTool {

  /// <summary>DETの点検情報</summary>
  public sealed class DETInspectionResult : pb::IMessage<DETInspectionResult>, System.ComponentModel.INotifyPropertyChanged
      {
      /// <summary>
      /// Subscribers belong to this instance only. The copy constructor does not copy them, Equals
      /// ignores them, and they are never serialized.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// UpdateDateTime must be non-null here. That holds after construction or parsing, but not
      /// after copying an instance whose UpdateDateTime was null or after the setter is given null.
      /// </summary>
      public void Clear()
      {
        // These are the same enum values OnConstruction assigns, so after Clear both properties
        // match a newly constructed instance.
        ModuleAttribute = InspectionModule.TuningModule;
        Result = InspectionResult.NotInspected;
        // Empties the existing RepeatedField in place, so any caller holding the list returned by
        // DateTimeMonitor sees it emptied.
        DateTimeMonitor.Clear();
        // Calls Clear on the current DateTimeFW instead of assigning a new one, so anyone holding
        // that object sees the reset.
        UpdateDateTime.Clear();

        // Only Clear raises PropertyChanged; the property setters never do. The name sent is
        // empty, so bindings refresh the whole object.
        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    /// <summary>
    /// The factory goes through the public constructor, so each parsed message first gets
    /// OnConstruction's defaults and then has the input merged over them.
    /// </summary>
    private static readonly pb::MessageParser<DETInspectionResult> _parser = new pb::MessageParser<DETInspectionResult>(() => new DETInspectionResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DETInspectionResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 is this message's position in the file descriptor's message list. It must follow
      // the declaration order behind MIVILIAInspectionResultReflection.
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ResultFieldNumber = 1;
    /// <summary>
    /// The zero initializer is overwritten at once by OnConstruction, so a new instance never keeps
    /// 0 here.
    /// </summary>
    private global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult result_ = 0;
    
    public const int UpdateDateTimeFieldNumber = 2;
    /// <summary>
    /// OnConstruction replaces this null with a new DateTimeFW. It becomes null again only through
    /// the setter or by copying a source whose stamp is null.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DateTimeFW updateDateTime_ = null;
    
    /// <summary>
    /// Field 20 is above 15, so its tag needs two varint bytes; WriteTo and CalculateSize depend on
    /// that.
    /// </summary>
    public const int ModuleAttributeFieldNumber = 20;
    private global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule moduleAttribute_ = 0;
    
    public const int DateTimeMonitorFieldNumber = 50;
    /// <summary>
    /// Tag 402 is field 50 with wire type 2 (50*8+2). It must agree with
    /// DateTimeMonitorFieldNumber, or entries are treated as unknown fields and skipped.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.DateTimeFW> _repeated_dateTimeMonitor_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.MIVILIA.Device.DateTimeFW.Parser);
    /// <summary>
    /// The copy constructor replaces this list with a clone; no other code does. There is no
    /// setter, so callers change the history by mutating this list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW>();
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DETInspectionResult() {
      // Every construction path goes through here: plain new, the Parser factory and, through
      // this(), the copy constructor.
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DETInspectionResult Clone() {
      // The copy constructor clones the nested stamp and the list, so later edits to the clone do
      // not reach this instance.
      return new DETInspectionResult(this);
    }

    /// <summary>
    /// Runs from every constructor, including the copy constructor and the Parser factory. A new or
    /// parsed instance therefore starts with a non-null UpdateDateTime and these enum values.
    /// </summary>
    private void OnConstruction() {
      ModuleAttribute = global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.TuningModule;
      Result = global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected;
      UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DETInspectionResult(DETInspectionResult other) : this() {
      // this() has already run OnConstruction, and each field is now overwritten with the source's
      // value. The defaults survive only in the nested objects that are replaced below.
      result_ = other.result_;
      // A null source stamp produces null here and discards the DateTimeFW that OnConstruction
      // made.
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      moduleAttribute_ = other.moduleAttribute_;
      // Replaces the empty list from the field initializer. RepeatedField.Clone deep-clones
      // message elements, so the two lists share no entries.
      dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult Result {
      get { return result_; }
      set {
        // No change notification is raised here; bound views update only after Clear.
        result_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        // Null is accepted. With null, WriteTo and CalculateSize leave out field 2, and MergeFrom
        // creates a fresh stamp before merging into it.
        updateDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule ModuleAttribute {
      get { return moduleAttribute_; }
      set {
        moduleAttribute_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> DateTimeMonitor {
      // Returns the live list rather than a copy, so additions through this property are
      // serialized and compared.
      get { return dateTimeMonitor_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as DETInspectionResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DETInspectionResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enums compare by numeric value. object.Equals treats two null stamps as equal, and
      // RepeatedField.Equals compares the entries in order.
      if (Result != other.Result) return false;
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (ModuleAttribute != other.ModuleAttribute) return false;
      if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field that WriteTo would emit, so equal messages always get
      // equal hashes. XOR can cancel: with Result and ModuleAttribute both numerically 3 and a
      // null stamp, 1^3^3 leaves 1 before the list hash is applied.
      int hash = 1;
      if (Result != 0) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (ModuleAttribute != 0) hash ^= ModuleAttribute.GetHashCode();
      hash ^= dateTimeMonitor_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging. This text is separate from the binary
      // form WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A sender holding 0 leaves out field 1. A receiver parsing into a new instance therefore
      // keeps OnConstruction's Result rather than 0, and the same happens for ModuleAttribute.
      if (Result != 0) {
        // Tag 8 is field 1 with wire type 0 (1*8+0), a varint.
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      if (updateDateTime_ != null) {
        // Tag 18 is field 2 with wire type 2 (2*8+2), a length-prefixed nested message.
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      if (ModuleAttribute != 0) {
        // Field 20 with wire type 0 gives tag 20*8 = 160. As a varint that is above 127, so it
        // goes out as the two bytes 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ModuleAttribute);
      }
      // Each entry gets its own tag 402 and a length prefix; an empty list writes nothing.
      dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must equal exactly the bytes WriteTo emits. The leading 1 in each branch below
      // is the one-byte tag of fields 1 and 2.
      int size = 0;
      if (Result != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (ModuleAttribute != 0) {
        // The 2 is the byte length of tag 160 as a varint. It must stay in step with the two raw
        // tag bytes written in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
      }
      // Includes the tag and length-prefix bytes of every entry.
      size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DETInspectionResult other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A source value of 0 never overwrites the target, so merging cannot reset an enum to 0.
      if (other.Result != 0) {
        Result = other.Result;
      }
      if (other.updateDateTime_ != null) {
        // Creates the target stamp when needed, so the merge combines the two stamps field by
        // field instead of sharing the source's object.
        if (updateDateTime_ == null) {
          UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
        }
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.ModuleAttribute != 0) {
        ModuleAttribute = other.ModuleAttribute;
      }
      // Appends rather than replaces, so merging the same source twice duplicates every history
      // entry.
      dateTimeMonitor_.Add(other.dateTimeMonitor_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the length limit when this
      // message is nested, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // This class keeps no unknown-field set, so skipped fields are lost when the message
            // is written out again.
            input.SkipLastField();
            break;
          case 8: {
            // The enum cast is unchecked, so a number not defined in InspectionResult is kept as
            // it is.
            result_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateDateTime_ == null) {
              UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
            }
            // ReadMessage merges into the existing instance. A repeated field 2 in the input
            // combines with earlier data instead of replacing it.
            input.ReadMessage(updateDateTime_);
            break;
          }
          // ReadTag returns the decoded tag value, so the two-byte field 20 tag arrives here as
          // 160, not as its raw bytes.
          case 160: {
            // The unchecked cast keeps values not defined in InspectionModule, the same as for
            // Result.
            moduleAttribute_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule) input.ReadEnum();
            break;
          }
          case 402: {
            // Each occurrence of tag 402 appends; entries already in the list are kept.
            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

  }

  /// <summary>
  /// Wrapper whose only content is one DETInspectionResult in field 10. It does not implement
  /// INotifyPropertyChanged.
  /// </summary>
  public sealed class DETInspectionResults : pb::IMessage<DETInspectionResults> {
    private static readonly pb::MessageParser<DETInspectionResults> _parser = new pb::MessageParser<DETInspectionResults>(() => new DETInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DETInspectionResults> Parser { get { return _parser; } }

    /// <summary>
    /// Reads Det.Result, so Det must be non-null. A result accepted by IsSucceeded reports as
    /// Success. One accepted by IsFailed is passed through unchanged, keeping the specific failure.
    /// Any other value reports NotInspected.
    /// </summary>
    public InspectionResult OverAllResult
    {
        get
        {
            // IsSucceeded is checked first, so a value that both checks accept reports as Success.
            if (Det.Result.IsSucceeded()) return InspectionResult.Success;
            if (Det.Result.IsFailed()) return Det.Result;

            return InspectionResult.NotInspected;
        }
    }

    /// <summary>
    /// Det must be non-null. DETInspectionResult.Clear raises PropertyChanged on Det, not on this
    /// wrapper.
    /// </summary>
    public void Clear()
    {
        Det.Clear();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 must match this message's position in the reflection descriptor's message list.
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int DetFieldNumber = 10;
    /// <summary>
    /// OnConstruction replaces this null with a new record, so a new wrapper never starts empty.
    /// </summary>
    private global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult det_ = null;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DETInspectionResults() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DETInspectionResults Clone() {
      return new DETInspectionResults(this);
    }

    /// <summary>
    /// Det is always created, so a new instance writes field 10 even before any result is set.
    /// </summary>
    private void OnConstruction() {
      Det = new global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DETInspectionResults(DETInspectionResults other) : this() {
      // Replaces the Det made by OnConstruction. A null Det in the source stays null in the copy.
      Det = other.det_ != null ? other.Det.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult Det {
      get { return det_; }
      set {
        // Null is accepted and suppresses field 10 on write. OverAllResult and Clear then
        // dereference null.
        det_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DETInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DETInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Delegates to DETInspectionResult.Equals, with two null records counting as equal.
      if (!object.Equals(Det, other.Det)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashes only the record, matching the single field that Equals compares.
      if (det_ != null) hash ^= Det.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON rendering for diagnostics, which recurses into Det.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (det_ != null) {
        // Tag 82 is field 10 with wire type 2 (10*8+2), a length-prefixed nested message.
        output.WriteRawTag(82);
        // WriteMessage writes Det's length and then its fields. ComputeMessageSize in
        // CalculateSize counts that same length prefix.
        output.WriteMessage(Det);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (det_ != null) {
        // The 1 is the single byte of tag 82.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Det);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DETInspectionResults other) {
      if (other == null) {
        return;
      }
      // A null source record changes nothing. Otherwise the two records merge field by field, and
      // Det's history list grows by the source's entries.
      if (other.det_ != null) {
        if (det_ == null) {
          Det = new global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult();
        }
        Det.MergeFrom(other.Det);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Other tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 82: {
            if (det_ == null) {
              Det = new global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult();
            }
            // Merges into the Det created at construction, so its values survive wherever the
            // input omits a field.
            input.ReadMessage(det_);
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

  }

  /// <summary>Filamentの点検情報</summary>
  public sealed class FilamentInspectionResult : pb::IMessage<FilamentInspectionResult>, System.ComponentModel.INotifyPropertyChanged
      {
      /// <summary>
      /// As in DETInspectionResult, only Clear raises this event, and copies start with no
      /// subscribers.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Same rules as DETInspectionResult.Clear. UpdateDateTime must be non-null, and the class
      /// name is sent as the changed property.
      /// </summary>
      public void Clear()
      {
        // These are the same defaults OnConstruction sets.
        ModuleAttribute = InspectionModule.TuningModule;
        Result = InspectionResult.NotInspected;
        DateTimeMonitor.Clear();
        // Resets the current stamp object instead of replacing it, and throws if UpdateDateTime
        // was set to null.
        UpdateDateTime.Clear();

        if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    /// <summary>
    /// Parsed instances start from the public constructor's defaults before input is merged over
    /// them.
    /// </summary>
    private static readonly pb::MessageParser<FilamentInspectionResult> _parser = new pb::MessageParser<FilamentInspectionResult>(() => new FilamentInspectionResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FilamentInspectionResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 must match this message's position in the reflection descriptor's message list.
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ResultFieldNumber = 1;
    private global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult result_ = 0;
    
    public const int UpdateDateTimeFieldNumber = 2;
    /// <summary>
    /// Replaced right away by OnConstruction; it becomes null again only through the setter or by
    /// copying a null stamp.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DateTimeFW updateDateTime_ = null;
    
    public const int ModuleAttributeFieldNumber = 20;
    private global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule moduleAttribute_ = 0;
    
    public const int DateTimeMonitorFieldNumber = 50;
    /// <summary>
    /// Tag 402 is field 50 with wire type 2 (50*8+2), the same layout as in DETInspectionResult.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.DateTimeFW> _repeated_dateTimeMonitor_codec
        = pb::FieldCodec.ForMessage(402, global::Calvetix.MIVILIA.Device.DateTimeFW.Parser);
    /// <summary>
    /// Only the copy constructor replaces this list; everything else mutates it through
    /// DateTimeMonitor.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW>();
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentInspectionResult() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentInspectionResult Clone() {
      return new FilamentInspectionResult(this);
    }

    /// <summary>
    /// Runs from every constructor, including the copy constructor and the Parser factory, so new
    /// and parsed instances begin with a non-null stamp.
    /// </summary>
    private void OnConstruction() {
      ModuleAttribute = global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.TuningModule;
      Result = global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected;
      UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentInspectionResult(FilamentInspectionResult other) : this() {
      // The copy constructor overwrites each field after this() has run OnConstruction.
      result_ = other.result_;
      // A null source stamp discards the one OnConstruction created and leaves null.
      UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
      moduleAttribute_ = other.moduleAttribute_;
      // Deep-clones the entries, so the two lists share no DateTimeFW objects.
      dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DateTimeFW UpdateDateTime {
      get { return updateDateTime_; }
      set {
        // Null here turns off writing field 2 and makes Clear throw.
        updateDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule ModuleAttribute {
      get { return moduleAttribute_; }
      set {
        moduleAttribute_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> DateTimeMonitor {
      // Returns the live list; there is no setter.
      get { return dateTimeMonitor_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Non-matching types become null and compare as unequal.
      return Equals(other as FilamentInspectionResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FilamentInspectionResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two null stamps count as equal. The history lists must match entry by entry and in order.
      if (Result != other.Result) return false;
      if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
      if (ModuleAttribute != other.ModuleAttribute) return false;
      if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each field is XORed in under the same presence rules WriteTo uses, so messages that are
      // equal hash alike.
      int hash = 1;
      if (Result != 0) hash ^= Result.GetHashCode();
      if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
      if (ModuleAttribute != 0) hash ^= ModuleAttribute.GetHashCode();
      hash ^= dateTimeMonitor_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON text for diagnostics, separate from the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint. A 0 result is left out, so a receiver keeps its own
      // construction default.
      if (Result != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      if (updateDateTime_ != null) {
        // Tag 18 is field 2 as a length-prefixed message.
        output.WriteRawTag(18);
        output.WriteMessage(UpdateDateTime);
      }
      if (ModuleAttribute != 0) {
        // Tag 160 is field 20 with wire type 0. It takes the two varint bytes 160 and 1, which is
        // why CalculateSize adds 2.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) ModuleAttribute);
      }
      // One tag 402 plus a length prefix per entry; an empty list adds no bytes.
      dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This total must equal the bytes WriteTo emits, or a parent message that length-prefixes
      // this one would be misframed.
      int size = 0;
      if (Result != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (updateDateTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
      }
      if (ModuleAttribute != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
      }
      size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FilamentInspectionResult other) {
      if (other == null) {
        return;
      }
      // A source value of 0 is not copied, so merging never resets Result to 0.
      if (other.Result != 0) {
        Result = other.Result;
      }
      if (other.updateDateTime_ != null) {
        if (updateDateTime_ == null) {
          UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
        }
        // Merges the stamps field by field into this instance's own DateTimeFW, creating one first
        // if it was null.
        UpdateDateTime.MergeFrom(other.UpdateDateTime);
      }
      if (other.ModuleAttribute != 0) {
        ModuleAttribute = other.ModuleAttribute;
      }
      // Appends, so merging the same source twice duplicates history entries.
      dateTimeMonitor_.Add(other.dateTimeMonitor_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the nested length limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and not stored, so writing the message again drops
            // them.
            input.SkipLastField();
            break;
          case 8: {
            // The unchecked cast keeps numbers not defined in InspectionResult.
            result_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult) input.ReadEnum();
            break;
          }
          case 18: {
            if (updateDateTime_ == null) {
              UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
            }
            // Merges into the existing stamp, so a repeated field 2 combines with earlier data.
            input.ReadMessage(updateDateTime_);
            break;
          }
          case 160: {
            // ReadTag hands back the decoded tag 160 for field 20, not its two raw bytes.
            moduleAttribute_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule) input.ReadEnum();
            break;
          }
          case 402: {
            // Adds to the entries already present rather than replacing them.
            dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

  }

  /// <summary>
  /// Wrapper holding one FilamentInspectionResult in field 10, laid out the same way as
  /// DETInspectionResults.
  /// </summary>
  public sealed class FilamentInspectionResults : pb::IMessage<FilamentInspectionResults> {
    private static readonly pb::MessageParser<FilamentInspectionResults> _parser = new pb::MessageParser<FilamentInspectionResults>(() => new FilamentInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FilamentInspectionResults> Parser { get { return _parser; } }

    /// <summary>
    /// Filament must be non-null. A success reports as Success, a failure keeps its specific value,
    /// and anything else reports NotInspected.
    /// </summary>
    public InspectionResult OverAllResult
    {
        get
        {
            // Success is checked before failure, so a value accepted by both reports as Success.
            if (Filament.Result.IsSucceeded()) return InspectionResult.Success;
            if (Filament.Result.IsFailed()) return Filament.Result;

            return InspectionResult.NotInspected;
        }
    }

    /// <summary>
    /// Filament must be non-null. The change notification is raised on Filament, not on this
    /// wrapper.
    /// </summary>
    public void Clear()
    {
        Filament.Clear();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 must match this message's position in the reflection descriptor's message list.
      get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int FilamentFieldNumber = 10;
    /// <summary>
    /// OnConstruction replaces this null with a new record.
    /// </summary>
    private global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult filament_ = null;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentInspectionResults() {
      OnConstruction();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentInspectionResults Clone() {
      return new FilamentInspectionResults(this);
    }

    private void OnConstruction() {
      // Filament is always created, so field 10 (tag 82) is written even for a fresh instance.
      Filament = new global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FilamentInspectionResults(FilamentInspectionResults other) : this() {
      // Replaces the record made by OnConstruction with a deep clone, or with null when the source
      // has none.
      Filament = other.filament_ != null ? other.Filament.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult Filament {
      get { return filament_; }
      set {
        // Null is accepted; field 10 is then not written, and OverAllResult and Clear dereference
        // null.
        filament_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as FilamentInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FilamentInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Delegates to FilamentInspectionResult.Equals, with two null records counting as equal.
      if (!object.Equals(Filament, other.Filament)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only the record contributes, matching what Equals compares.
      if (filament_ != null) hash ^= Filament.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (filament_ != null) {
        // Tag 82 is field 10 with wire type 2, followed by the record's length and bytes.
        output.WriteRawTag(82);
        output.WriteMessage(Filament);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (filament_ != null) {
        // The 1 counts the single tag byte; ComputeMessageSize includes the record's length
        // prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Filament);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FilamentInspectionResults other) {
      if (other == null) {
        return;
      }
      // A null source record changes nothing. Otherwise a missing target record is created, and
      // then the two are merged field by field.
      if (other.filament_ != null) {
        if (filament_ == null) {
          Filament = new global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult();
        }
        Filament.MergeFrom(other.Filament);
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
            if (filament_ == null) {
              Filament = new global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult();
            }
            // Merges into the record created at construction, so its defaults remain wherever the
            // input omits a field.
            input.ReadMessage(filament_);
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

  }
}

#endregion Designer generated code
