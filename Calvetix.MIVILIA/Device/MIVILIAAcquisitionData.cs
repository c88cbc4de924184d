/*
 * Holds one acquisition as protobuf messages. AcquisitionData pairs an AcquisitionDataHeader
 * (field 10) with a repeated list of EventData (field 20). Each EventData pairs an EventHeader
 * (field 10) with at most one payload, either ScanData (20) or SimData (30), and a case enum
 * records which payload is set. In both classes WriteTo emits fields in field-number order, and
 * CalculateSize mirrors that layout byte for byte. MergeFrom(CodedInputStream) reads tags until
 * ReadTag returns 0 and skips tags it does not know; the static Parser creates a fresh instance
 * and feeds the input to that loop.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  /// <summary>
  /// Its constructor always creates a header, so a parsed instance has a non-null AcqHeader even
  /// when field 10 was absent from the input; that header then keeps its default values.
  /// </summary>
  public sealed class AcquisitionData : pb::IMessage<AcquisitionData>, global::System.IEquatable<AcquisitionData>, pb::IDeepCloneable<AcquisitionData> {
    /// <summary>
    /// One shared parser whose factory calls the public constructor, so every parsed message starts
    /// with a pre-created header that MergeFrom fills in place.
    /// </summary>
    private static readonly pb::MessageParser<AcquisitionData> _parser = new pb::MessageParser<AcquisitionData>(() => new AcquisitionData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AcquisitionData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 in the reflection file's message list; EventData uses index 2, so reordering
      // messages there means updating both getters.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionData() {
      OnConstruction();
    }

    private void OnConstruction() {
      AcqHeader = new AcquisitionDataHeader();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionData(AcquisitionData other) : this() {
      // this() has already created a fresh header; this line replaces it with a clone of the
      // source header, or with null if the source had none, so the copy and the source never share
      // a header object.
      AcqHeader = other.acqHeader_ != null ? other.AcqHeader.Clone() : null;
      // A readonly field may still be assigned in a constructor; this discards the list made by
      // the field initializer and uses a clone of the source list.
      eventDataList_ = other.eventDataList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionData Clone() {
      return new AcquisitionData(this);
    }

    public const int AcqHeaderFieldNumber = 10;
    private AcquisitionDataHeader acqHeader_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionDataHeader AcqHeader {
      get { return acqHeader_; }
      set {
        acqHeader_ = value;
      }
    }

    public const int EventDataListFieldNumber = 20;
    /// <summary>
    /// 162 is the wire tag for field 20 as a length-delimited message: (20 &lt;&lt; 3) | 2 = 162.
    /// The codec uses it to write each element and to read list entries back in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.EventData> _repeated_eventDataList_codec
        = pb::FieldCodec.ForMessage(162, global::Calvetix.MIVILIA.Device.EventData.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.EventData> eventDataList_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.EventData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.EventData> EventDataList {
      get { return eventDataList_; }
    }

    /// <summary>
    /// Thin wrapper over the shared parser; malformed input is reported by the parser throwing,
    /// never by returning null.
    /// </summary>
    public static AcquisitionData ParseFrom(byte[] data)
    {
        return AcquisitionData.Parser.ParseFrom(data);
    }

    /// <summary>
    /// Flush must run before ToArray, because the CodedOutputStream buffers its output and the
    /// array would otherwise miss the tail.
    /// </summary>
    public byte[] SerializeToByteArray()
    {
        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
        {
            pb::CodedOutputStream codedOutput = new pb::CodedOutputStream(stream);
            this.WriteTo(codedOutput);
            codedOutput.Flush();
            byte[] bytes = stream.ToArray();
            // Output is empty only when AcqHeader is null and the list is empty; a present but
            // empty header still writes tag 82 and a zero length, which is 2 bytes. The empty case
            // throws ArgumentNullException instead of returning an empty array, so callers must
            // handle that exception.
            if (bytes.Length == 0)
                throw new System.ArgumentNullException();
            return bytes;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(AcqHeader, other.AcqHeader)) return false;
      // RepeatedField equality compares elements pairwise in order, so the same events in a
      // different order make two messages unequal.
      if(!eventDataList_.Equals(other.eventDataList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (acqHeader_ != null) hash ^= AcqHeader.GetHashCode();
      hash ^= eventDataList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (acqHeader_ != null) {
        // 82 is the tag for field 10 as a length-delimited message: (10 << 3) | 2 = 82.
        // WriteMessage then writes the length followed by the header bytes.
        output.WriteRawTag(82);
        output.WriteMessage(AcqHeader);
      }
      eventDataList_.WriteTo(output, _repeated_eventDataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (acqHeader_ != null) {
        // The 1 counts the single-byte tag 82; ComputeMessageSize adds the length prefix and the
        // body, so a header with an empty body costs 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AcqHeader);
      }
      size += eventDataList_.CalculateSize(_repeated_eventDataList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionData other) {
      if (other == null) {
        return;
      }
      if (other.acqHeader_ != null) {
        if (acqHeader_ == null) {
          acqHeader_ = new AcquisitionDataHeader();
        }
        AcqHeader.MergeFrom(other.AcqHeader);
      }
      // Appends the other list's events after the existing ones instead of replacing them, so
      // merging the same message twice lists its events twice.
      eventDataList_.Add(other.eventDataList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A field may occur several times in the input; each occurrence of field 10 is merged into
      // the same header, so later values override earlier ones field by field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (acqHeader_ == null) {
              acqHeader_ = new AcquisitionDataHeader();
            }
            input.ReadMessage(acqHeader_);
            break;
          }
          case 162: {
            // Appends one element for each occurrence of tag 162, so the list keeps wire order and
            // keeps growing across repeated MergeFrom calls.
            eventDataList_.AddEntriesFrom(input, _repeated_eventDataList_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// data_ holds whichever payload is set and dataCase_ records which one, so the two must always
  /// change together, as the setters and ClearData do.
  /// </summary>
  public sealed class EventData : pb::IMessage<EventData>, global::System.IEquatable<EventData>, pb::IDeepCloneable<EventData> {
    private object data_;
    /// <summary>Enum of possible cases for the "data" oneof.</summary>
    public enum DataOneofCase {
      /// <summary>
      /// Each value equals the field number of its payload (20 and 30); None (0) means no payload
      /// is set.
      /// </summary>
      None = 0,
      ScanData = 20,
      SimData = 30,
    }

    private static readonly pb::MessageParser<EventData> _parser = new pb::MessageParser<EventData>(() => new EventData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EventData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventData() {
      OnConstruction();
    }

    private void OnConstruction() {
      EventHeader = new global::Calvetix.MIVILIA.Device.EventHeader();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventData(EventData other) : this() {
      EventHeader = other.eventHeader_ != null ? other.EventHeader.Clone() : null;
      switch (other.DataCase) {
        case DataOneofCase.ScanData:
          ScanData = other.ScanData.Clone();
          break;
        case DataOneofCase.SimData:
          SimData = other.SimData.Clone();
          break;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventData Clone() {
      return new EventData(this);
    }

    public const int EventHeaderFieldNumber = 10;
    private global::Calvetix.MIVILIA.Device.EventHeader eventHeader_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.EventHeader EventHeader {
      get { return eventHeader_; }
      set {
        eventHeader_ = value;
      }
    }

    /// <summary>Field number for the "scan_data" field.</summary>
    public const int ScanDataFieldNumber = 20;
    /// <summary>
    ///測定データ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.ScanData ScanData {
      // Returns null unless ScanData is the active case, even when data_ holds a SimData.
      get { return dataCase_ == DataOneofCase.ScanData ? (global::Calvetix.MIVILIA.Device.ScanData) data_ : null; }
      set {
        data_ = value;
        // Assigning null sets the case to None, so setting the inactive member to null also drops
        // the active payload: with SimData set, ScanData = null leaves DataCase None and data_
        // null.
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ScanData;
      }
    }

    /// <summary>Field number for the "sim_data" field.</summary>
    public const int SimDataFieldNumber = 30;
    /// <summary>
    ///SIM測定データ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SimData SimData {
      get { return dataCase_ == DataOneofCase.SimData ? (global::Calvetix.MIVILIA.Device.SimData) data_ : null; }
      set {
        data_ = value;
        dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.SimData;
      }
    }

    private DataOneofCase dataCase_ = DataOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataOneofCase DataCase {
      get { return dataCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearData() {
      dataCase_ = DataOneofCase.None;
      data_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EventData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EventData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(EventHeader, other.EventHeader)) return false;
      if (!object.Equals(ScanData, other.ScanData)) return false;
      if (!object.Equals(SimData, other.SimData)) return false;
      if (DataCase != other.DataCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (eventHeader_ != null) hash ^= EventHeader.GetHashCode();
      if (dataCase_ == DataOneofCase.ScanData) hash ^= ScanData.GetHashCode();
      if (dataCase_ == DataOneofCase.SimData) hash ^= SimData.GetHashCode();
      // Adds the case value itself to the hash, for example 20 when ScanData is set, on top of the
      // payload's own hash.
      hash ^= (int) dataCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (eventHeader_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(EventHeader);
      }
      if (dataCase_ == DataOneofCase.ScanData) {
        // Tag 162 has its high bit set, so as a varint it takes two bytes, 162 then 1 (0xA2 0x01);
        // tag 242 for SimData (field 30) is written the same way as 242, 1. This is why
        // CalculateSize adds 2 for either payload.
        output.WriteRawTag(162, 1);
        output.WriteMessage(ScanData);
      }
      if (dataCase_ == DataOneofCase.SimData) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(SimData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (eventHeader_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EventHeader);
      }
      if (dataCase_ == DataOneofCase.ScanData) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanData);
      }
      if (dataCase_ == DataOneofCase.SimData) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SimData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EventData other) {
      if (other == null) {
        return;
      }
      if (other.eventHeader_ != null) {
        if (eventHeader_ == null) {
          eventHeader_ = new global::Calvetix.MIVILIA.Device.EventHeader();
        }
        EventHeader.MergeFrom(other.EventHeader);
      }
      switch (other.DataCase) {
        case DataOneofCase.ScanData:
          // Takes the other message's payload object itself, not a clone, so both events then
          // share one ScanData instance. A payload of the other kind is replaced, and if other has
          // no payload, the current payload stays.
          ScanData = other.ScanData;
          break;
        case DataOneofCase.SimData:
          SimData = other.SimData;
          break;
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
            if (eventHeader_ == null) {
              eventHeader_ = new global::Calvetix.MIVILIA.Device.EventHeader();
            }
            input.ReadMessage(eventHeader_);
            break;
          }
          case 162: {
            global::Calvetix.MIVILIA.Device.ScanData subBuilder = new global::Calvetix.MIVILIA.Device.ScanData();
            // A repeated ScanData occurrence is merged into the earlier one through subBuilder. An
            // occurrence after a SimData starts fresh and replaces it, so the last payload kind on
            // the wire wins.
            if (dataCase_ == DataOneofCase.ScanData) {
              subBuilder.MergeFrom(ScanData);
            }
            input.ReadMessage(subBuilder);
            ScanData = subBuilder;
            break;
          }
          case 242: {
            global::Calvetix.MIVILIA.Device.SimData subBuilder = new global::Calvetix.MIVILIA.Device.SimData();
            if (dataCase_ == DataOneofCase.SimData) {
              subBuilder.MergeFrom(SimData);
            }
            input.ReadMessage(subBuilder);
            SimData = subBuilder;
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code
