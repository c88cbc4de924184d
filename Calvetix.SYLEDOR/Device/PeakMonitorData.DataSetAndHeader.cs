/*
 * Two protobuf message types describe a peak-monitor data set. PeakMonitorDataSet holds an
 * optional PeakMonitorDataHeader and an ordered list of PeakMonitorEventData entries, and
 * PeakMonitorDataHeader holds five unsigned counters and timings. Each type writes itself with
 * WriteTo, reports its byte count through CalculateSize, and reads back in
 * MergeFrom(CodedInputStream) by matching the same tags. The set delegates the header and each
 * event entry to their own message code, nesting them as length-delimited fields. Both take their
 * schemas from SYLEDORFirmwarePeakMonitorDataReflection, at message indexes 0 and 1, so that
 * class's type order must match.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
namespace Calvetix.SYLEDOR.Device {
public sealed class PeakMonitorDataSet : pb::IMessage<PeakMonitorDataSet> {
  private static readonly pb::MessageParser<PeakMonitorDataSet> _parser = new pb::MessageParser<PeakMonitorDataSet>(() => new PeakMonitorDataSet());
  [DebuggerNonUserCode]
  public static pb::MessageParser<PeakMonitorDataSet> Parser { get { return _parser; } }

  [DebuggerNonUserCode]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 must stay paired with the first entry in the reflection class's list of type infos.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorDataReflection.Descriptor.MessageTypes[0]; }
  }

  [DebuggerNonUserCode]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [DebuggerNonUserCode]
  public PeakMonitorDataSet() {
  }

  [DebuggerNonUserCode]
  public PeakMonitorDataSet(PeakMonitorDataSet other) : this() {
    // The header is cloned, not shared, and a missing header stays null in the copy.
    Header = other.header_ != null ? other.Header.Clone() : null;
    // The copy gets its own list, so adding to or removing from one set's EventList does not
    // affect the other.
    eventList_ = other.eventList_.Clone();
  }

  [DebuggerNonUserCode]
  public PeakMonitorDataSet Clone() {
    return new PeakMonitorDataSet(this);
  }

  /// <summary>Field number for the "header" field.</summary>
  public const int HeaderFieldNumber = 10;
  private global::Calvetix.SYLEDOR.Device.PeakMonitorDataHeader header_;
  [DebuggerNonUserCode]
  public global::Calvetix.SYLEDOR.Device.PeakMonitorDataHeader Header {
    get { return header_; }
    set {
      header_ = value;
    }
  }

  /// <summary>Field number for the "event_list" field.</summary>
  public const int EventListFieldNumber = 20;
  /// <summary>
  /// Tag 162 is field 20 shifted left by three with wire type 2 (length-delimited); the codec
  /// writes and reads each event entry under it.
  /// </summary>
  private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.Device.PeakMonitorEventData> _repeated_eventList_codec
      = pb::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.Device.PeakMonitorEventData.Parser);
  /// <summary>
  /// The list is readonly and only exposed through the getter, so callers change its contents but
  /// can never replace it or set it to null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorEventData> eventList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorEventData>();
  [DebuggerNonUserCode]
  public pbc::RepeatedField<global::Calvetix.SYLEDOR.Device.PeakMonitorEventData> EventList {
    get { return eventList_; }
  }

  [DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as PeakMonitorDataSet);
  }

  [DebuggerNonUserCode]
  public bool Equals(PeakMonitorDataSet other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null headers as equal and one null header as unequal, before
    // comparing contents.
    if (!object.Equals(Header, other.Header)) return false;
    // The lists must hold equal entries in the same order.
    if(!eventList_.Equals(other.eventList_)) return false;
    return true;
  }

  [DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
    // An absent header adds nothing to the hash, while the event list is always mixed in.
    if (header_ != null) hash ^= Header.GetHashCode();
    hash ^= eventList_.GetHashCode();
    return hash;
  }

  [DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    if (header_ != null) {
      // Tag 82 is field 10 with wire type 2; WriteMessage writes the header's length first and
      // then its bytes.
      output.WriteRawTag(82);
      output.WriteMessage(Header);
    }
    // Each event entry is written with its own tag 162 and length prefix, in list order; an empty
    // list writes nothing.
    eventList_.WriteTo(output, _repeated_eventList_codec);
  }

  [DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (header_ != null) {
      // One tag byte plus the header's length prefix and content, matching what WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
    }
    size += eventList_.CalculateSize(_repeated_eventList_codec);
    return size;
  }

  [DebuggerNonUserCode]
  public void MergeFrom(PeakMonitorDataSet other) {
    if (other == null) {
      return;
    }
    // The other header is merged field by field into this one, creating it if needed, instead of
    // replacing it; zero fields in the other header leave this one's values as they were.
    if (other.header_ != null) {
      if (header_ == null) {
        header_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorDataHeader();
      }
      Header.MergeFrom(other.Header);
    }
    // Events are appended after the existing ones; duplicates are kept.
    eventList_.Add(other.eventList_);
  }

  [DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 82: {
          // A header that appears more than once in the input is merged into the same instance, so
          // later non-zero values win.
          if (header_ == null) {
            header_ = new global::Calvetix.SYLEDOR.Device.PeakMonitorDataHeader();
          }
          input.ReadMessage(header_);
          break;
        }
        case 162: {
          // Each occurrence of tag 162 adds entries to the end of the list in the order they are
          // read.
          eventList_.AddEntriesFrom(input, _repeated_eventList_codec);
          break;
        }
      }
    }
  }

}

public sealed class PeakMonitorDataHeader : pb::IMessage<PeakMonitorDataHeader> {
  private static readonly pb::MessageParser<PeakMonitorDataHeader> _parser = new pb::MessageParser<PeakMonitorDataHeader>(() => new PeakMonitorDataHeader());
  [DebuggerNonUserCode]
  public static pb::MessageParser<PeakMonitorDataHeader> Parser { get { return _parser; } }

  [DebuggerNonUserCode]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 pairs this class with the second type info in the reflection class.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorDataReflection.Descriptor.MessageTypes[1]; }
  }

  [DebuggerNonUserCode]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [DebuggerNonUserCode]
  public PeakMonitorDataHeader() {
  }

  [DebuggerNonUserCode]
  public PeakMonitorDataHeader(PeakMonitorDataHeader other) : this() {
    // All five fields are unsigned integers, so the copy shares no state with the source.
    eventNo_ = other.eventNo_;
    retentionTimeMsec_ = other.retentionTimeMsec_;
    cycleNo_ = other.cycleNo_;
    cycleTimeMsec_ = other.cycleTimeMsec_;
    dataSize_ = other.dataSize_;
  }

  [DebuggerNonUserCode]
  public PeakMonitorDataHeader Clone() {
    return new PeakMonitorDataHeader(this);
  }

  /// <summary>Field number for the "event_no" field.</summary>
  public const int EventNoFieldNumber = 10;
  private uint eventNo_;
  [DebuggerNonUserCode]
  public uint EventNo {
    get { return eventNo_; }
    set {
      eventNo_ = value;
    }
  }

  /// <summary>Field number for the "retention_time_msec" field.</summary>
  public const int RetentionTimeMsecFieldNumber = 20;
  private uint retentionTimeMsec_;
  [DebuggerNonUserCode]
  public uint RetentionTimeMsec {
    get { return retentionTimeMsec_; }
    set {
      retentionTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "cycle_no" field.</summary>
  public const int CycleNoFieldNumber = 30;
  private uint cycleNo_;
  [DebuggerNonUserCode]
  public uint CycleNo {
    get { return cycleNo_; }
    set {
      cycleNo_ = value;
    }
  }

  /// <summary>Field number for the "cycle_time_msec" field.</summary>
  public const int CycleTimeMsecFieldNumber = 40;
  private uint cycleTimeMsec_;
  [DebuggerNonUserCode]
  public uint CycleTimeMsec {
    get { return cycleTimeMsec_; }
    set {
      cycleTimeMsec_ = value;
    }
  }

  /// <summary>Field number for the "data_size" field.</summary>
  public const int DataSizeFieldNumber = 50;
  private uint dataSize_;
  [DebuggerNonUserCode]
  public uint DataSize {
    get { return dataSize_; }
    set {
      dataSize_ = value;
    }
  }

  [DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as PeakMonitorDataHeader);
  }

  [DebuggerNonUserCode]
  public bool Equals(PeakMonitorDataHeader other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (EventNo != other.EventNo) return false;
    if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
    if (CycleNo != other.CycleNo) return false;
    if (CycleTimeMsec != other.CycleTimeMsec) return false;
    if (DataSize != other.DataSize) return false;
    return true;
  }

  [DebuggerNonUserCode]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each non-zero field.
    int hash = 1;
    if (EventNo != 0) hash ^= EventNo.GetHashCode();
    if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
    if (CycleNo != 0) hash ^= CycleNo.GetHashCode();
    if (CycleTimeMsec != 0) hash ^= CycleTimeMsec.GetHashCode();
    if (DataSize != 0) hash ^= DataSize.GetHashCode();
    return hash;
  }

  [DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    if (EventNo != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(EventNo);
    }
    if (RetentionTimeMsec != 0) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(RetentionTimeMsec);
    }
    if (CycleNo != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(CycleNo);
    }
    if (CycleTimeMsec != 0) {
      // Field 40 gives tag 320, encoded as the two bytes 192 and 2.
      output.WriteRawTag(192, 2);
      output.WriteUInt32(CycleTimeMsec);
    }
    if (DataSize != 0) {
      // Field 50 gives tag 400, encoded as the two bytes 144 and 3.
      output.WriteRawTag(144, 3);
      output.WriteUInt32(DataSize);
    }
  }

  [DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (EventNo != 0) {
      // Only EventNo, at field 10, fits its tag in one byte; the other four need two bytes each.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
    }
    if (RetentionTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RetentionTimeMsec);
    }
    if (CycleNo != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CycleNo);
    }
    if (CycleTimeMsec != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CycleTimeMsec);
    }
    if (DataSize != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataSize);
    }
    return size;
  }

  [DebuggerNonUserCode]
  public void MergeFrom(PeakMonitorDataHeader other) {
    if (other == null) {
      return;
    }
    // Only non-zero values are copied, so a zero in the other header cannot clear a value here.
    if (other.EventNo != 0) {
      EventNo = other.EventNo;
    }
    if (other.RetentionTimeMsec != 0) {
      RetentionTimeMsec = other.RetentionTimeMsec;
    }
    if (other.CycleNo != 0) {
      CycleNo = other.CycleNo;
    }
    if (other.CycleTimeMsec != 0) {
      CycleTimeMsec = other.CycleTimeMsec;
    }
    if (other.DataSize != 0) {
      DataSize = other.DataSize;
    }
  }

  [DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags are skipped and not kept, so re-serializing drops them.
        default:
          input.SkipLastField();
          break;
        case 80: {
          EventNo = input.ReadUInt32();
          break;
        }
        case 160: {
          RetentionTimeMsec = input.ReadUInt32();
          break;
        }
        case 240: {
          CycleNo = input.ReadUInt32();
          break;
        }
        case 320: {
          CycleTimeMsec = input.ReadUInt32();
          break;
        }
        case 400: {
          DataSize = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion
