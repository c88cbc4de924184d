/*
 * Protobuf message carrying one CentroidSpectrumDisplayData (field 10), a repeated list of
 * ChromatogramDisplayData (field 20), a latest scan number (field 50) and a latest retention time
 * in milliseconds (field 60). WriteTo and CalculateSize must agree field by field: both skip a
 * null centroid message and zero scalars, and both use the same tag bytes. The static Parser
 * creates an instance through the parameterless constructor and then drives
 * MergeFrom(CodedInputStream), so parsing starts from the defaults set in OnConstruction.
 */
using System;
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using proto = Google.Protobuf;

namespace Calvetix.SYLEDOR {
#region Messages
  /// <summary>
  /// Replication データ（サーバ→クライアント）
  /// </summary>
  public sealed class ReplicationServerToClientRawData : proto::IMessage<ReplicationServerToClientRawData> {
    private static readonly proto::MessageParser<ReplicationServerToClientRawData> _parser = new proto::MessageParser<ReplicationServerToClientRawData>(() => new ReplicationServerToClientRawData());
    [DebuggerNonUserCode]
    public static proto::MessageParser<ReplicationServerToClientRawData> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static proto::Reflection.MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.SYLEDORReplicationRawDataReflection.Descriptor.MessageTypes[0]; }
    }

    [DebuggerNonUserCode]
    proto::Reflection.MessageDescriptor proto::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int CentroidSpectrumDisplayDataFieldNumber = 10;
    private global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData centroidSpectrumDisplayData_;

    public const int ChromatogramDisplayDataFieldNumber = 20;
    /// <summary>
    /// Tag 162 is (20 &lt;&lt; 3) | 2, meaning field 20 length-delimited; the codec writes this tag
    /// before every element.
    /// </summary>
    private static readonly proto::FieldCodec<global::Calvetix.SYLEDOR.ChromatogramDisplayData> _repeated_chromatogramDisplayData_codec
        = proto::FieldCodec.ForMessage(162, global::Calvetix.SYLEDOR.ChromatogramDisplayData.Parser);
    private readonly proto::Collections.RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayData> chromatogramDisplayData_ = new proto::Collections.RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayData>();

    public const int LatestScanNoFieldNumber = 50;
    private uint latestScanNo_;

    public const int LatestRetentionTimeMsFieldNumber = 60;
    private int latestRetentionTimeMs_;

    [DebuggerNonUserCode]
    public ReplicationServerToClientRawData() {
      OnConstruction();
    }

    private void OnConstruction() {
      // Starts with an empty centroid message rather than null. A new instance therefore writes
      // field 10 as tag 82 with length 0 even when nothing was set, and parsed instances always
      // have it non-null.
      CentroidSpectrumDisplayData = new global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData();
      LatestRetentionTimeMs = 0;
      LatestScanNo = 0;
    }

    [DebuggerNonUserCode]
    public ReplicationServerToClientRawData(ReplicationServerToClientRawData other) : this() {
      // Runs after this(), so the empty default is replaced by a clone of the source's message, or
      // by null when the source has none.
      CentroidSpectrumDisplayData = other.centroidSpectrumDisplayData_ != null ? other.CentroidSpectrumDisplayData.Clone() : null;
      // Each chromatogram element is cloned, so the copy shares no nested messages with the
      // source.
      chromatogramDisplayData_ = other.chromatogramDisplayData_.Clone();
      latestScanNo_ = other.latestScanNo_;
      latestRetentionTimeMs_ = other.latestRetentionTimeMs_;
    }

    [DebuggerNonUserCode]
    public ReplicationServerToClientRawData Clone() {
      return new ReplicationServerToClientRawData(this);
    }

    [DebuggerNonUserCode]
    public global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData CentroidSpectrumDisplayData {
      get { return centroidSpectrumDisplayData_; }
      set {
        centroidSpectrumDisplayData_ = value;
      }
    }

    [DebuggerNonUserCode]
    public proto::Collections.RepeatedField<global::Calvetix.SYLEDOR.ChromatogramDisplayData> ChromatogramDisplayData {
      get { return chromatogramDisplayData_; }
    }

    [DebuggerNonUserCode]
    public uint LatestScanNo {
      get { return latestScanNo_; }
      set {
        latestScanNo_ = value;
      }
    }

    [DebuggerNonUserCode]
    public int LatestRetentionTimeMs {
      get { return latestRetentionTimeMs_; }
      set {
        latestRetentionTimeMs_ = value;
      }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as ReplicationServerToClientRawData);
    }

    [DebuggerNonUserCode]
    public bool Equals(ReplicationServerToClientRawData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal before it calls the
      // message's own Equals.
      if (!object.Equals(CentroidSpectrumDisplayData, other.CentroidSpectrumDisplayData)) return false;
      if(!chromatogramDisplayData_.Equals(other.chromatogramDisplayData_)) return false;
      if (LatestScanNo != other.LatestScanNo) return false;
      if (LatestRetentionTimeMs != other.LatestRetentionTimeMs) return false;
      return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Null and zero fields are left out of the XOR, the same way they are skipped on the wire.
      if (centroidSpectrumDisplayData_ != null) hash ^= CentroidSpectrumDisplayData.GetHashCode();
      hash ^= chromatogramDisplayData_.GetHashCode();
      if (LatestScanNo != 0) hash ^= LatestScanNo.GetHashCode();
      if (LatestRetentionTimeMs != 0) hash ^= LatestRetentionTimeMs.GetHashCode();
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return proto::JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(proto::CodedOutputStream output) {
      if (centroidSpectrumDisplayData_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(CentroidSpectrumDisplayData);
      }
      chromatogramDisplayData_.WriteTo(output, _repeated_chromatogramDisplayData_codec);
      if (LatestScanNo != 0) {
        // 144, 3 is the varint encoding of tag 400, which is (50 << 3) | 0. 400 is 0x190: its low
        // seven bits 0x10 plus the continuation bit give 144, and the remaining bits give 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(LatestScanNo);
      }
      if (LatestRetentionTimeMs != 0) {
        // In the same way, 224, 3 encodes tag 480, which is (60 << 3) | 0: the low seven bits 0x60
        // plus the continuation bit give 224, then 3.
        output.WriteRawTag(224, 3);
        output.WriteInt32(LatestRetentionTimeMs);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (centroidSpectrumDisplayData_ != null) {
        // One byte for tag 82, plus the length prefix and body counted by ComputeMessageSize.
        size += 1 + proto::CodedOutputStream.ComputeMessageSize(CentroidSpectrumDisplayData);
      }
      size += chromatogramDisplayData_.CalculateSize(_repeated_chromatogramDisplayData_codec);
      if (LatestScanNo != 0) {
        // The 2 covers the two tag bytes written in WriteTo. For example, a LatestScanNo of 300
        // takes a two-byte varint, so the field costs 4 bytes.
        size += 2 + proto::CodedOutputStream.ComputeUInt32Size(LatestScanNo);
      }
      if (LatestRetentionTimeMs != 0) {
        size += 2 + proto::CodedOutputStream.ComputeInt32Size(LatestRetentionTimeMs);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(ReplicationServerToClientRawData other) {
      if (other == null) {
        return;
      }
      // A non-null centroid message is merged field by field into this one, creating an empty
      // target first if needed, rather than replacing it.
      if (other.centroidSpectrumDisplayData_ != null) {
        if (centroidSpectrumDisplayData_ == null) {
          centroidSpectrumDisplayData_ = new global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData();
        }
        CentroidSpectrumDisplayData.MergeFrom(other.CentroidSpectrumDisplayData);
      }
      chromatogramDisplayData_.Add(other.chromatogramDisplayData_);
      // Zero means unset here, so a merge never resets a nonzero value back to 0.
      if (other.LatestScanNo != 0) {
        LatestScanNo = other.LatestScanNo;
      }
      if (other.LatestRetentionTimeMs != 0) {
        LatestRetentionTimeMs = other.LatestRetentionTimeMs;
      }
    }

    [DebuggerNonUserCode]
    public void MergeFrom(proto::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          // Unknown tags are skipped and not retained.
          default:
            input.SkipLastField();
            break;
          case 82: {
            // Bytes for field 10 are merged into the existing message. If the field appears twice
            // in the input, the later occurrence only overrides the fields it sets.
            if (centroidSpectrumDisplayData_ == null) {
              centroidSpectrumDisplayData_ = new global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData();
            }
            input.ReadMessage(centroidSpectrumDisplayData_);
            break;
          }
          case 162: {
            chromatogramDisplayData_.AddEntriesFrom(input, _repeated_chromatogramDisplayData_codec);
            break;
          }
          // Scalar fields simply take the last value read.
          case 400: {
            LatestScanNo = input.ReadUInt32();
            break;
          }
          case 480: {
            LatestRetentionTimeMs = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
#endregion
}
