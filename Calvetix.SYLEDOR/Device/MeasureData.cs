/*
 * Carries one measurement record as a protobuf message: seven scalar fields, two repeated lists of
 * unsigned values and of flags, and one nested PeakCheckResult. Alongside the message it provides
 * binary serialization, size calculation, merging, cloning and value equality. Scalars follow
 * proto3 rules: a zero or false value is never written, and merging from another instance never
 * copies one over. The lists are written in packed form, accept both packed and unpacked input,
 * and grow by appending whenever data is merged or parsed. WriteTo and CalculateSize must stay in
 * step for every field, because a parent message sizes its length prefix from CalculateSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class MeasureData : pb::IMessage<MeasureData> {
    /// <summary>
    /// The factory yields a fresh instance that already holds an empty PeakCheckResult, into which
    /// parsing then merges.
    /// </summary>
    private static readonly pb::MessageParser<MeasureData> _parser = new pb::MessageParser<MeasureData>(() => new MeasureData());
    public static pb::MessageParser<MeasureData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up at position 1 in the reflection class's message list, which
      // must follow the schema's declaration order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureDataReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureData() {
      OnConstruction();
    }

    private void OnConstruction() {
      // Because this slot starts as an empty object rather than null, a new instance always writes
      // field 90 unless a caller sets it to null.
      PeakCheckResult = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureData(MeasureData other) : this() {
      // Scalars are copied by value. Both lists get their own RepeatedField, so later edits to the
      // copy's lists leave the source alone. PeakCheckResult is deep-cloned, or stays null if the
      // source's is null.
      eventNo_ = other.eventNo_;
      isPeakChecked_ = other.isPeakChecked_;
      mzCenter10Mu_ = other.mzCenter10Mu_;
      mzStart10Mu_ = other.mzStart10Mu_;
      mzEnd10Mu_ = other.mzEnd10Mu_;
      mzMarginFrontWidth10Mu_ = other.mzMarginFrontWidth10Mu_;
      mzMarginBehindWidth10Mu_ = other.mzMarginBehindWidth10Mu_;
      dataList_ = other.dataList_.Clone();
      isSaturatedList_ = other.isSaturatedList_.Clone();
      PeakCheckResult = other.peakCheckResult_ != null ? other.PeakCheckResult.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureData Clone() {
      return new MeasureData(this);
    }

    /// <summary>Field number for the "EventNo" field.</summary>
    public const int EventNoFieldNumber = 10;
    /// <summary>
    /// Zero is both the default and the absent state: WriteTo skips it, MergeFrom(MeasureData)
    /// never copies it, and GetHashCode ignores it.
    /// </summary>
    private uint eventNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    /// <summary>Field number for the "isPeakChecked" field.</summary>
    public const int IsPeakCheckedFieldNumber = 20;
    /// <summary>
    /// False plays the same absent role for this flag as zero does for the unsigned fields.
    /// </summary>
    private bool isPeakChecked_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPeakChecked {
      get { return isPeakChecked_; }
      set {
        isPeakChecked_ = value;
      }
    }

    /// <summary>Field number for the "MzCenter10Mu" field.</summary>
    public const int MzCenter10MuFieldNumber = 25;
    private uint mzCenter10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzCenter10Mu {
      get { return mzCenter10Mu_; }
      set {
        mzCenter10Mu_ = value;
      }
    }

    /// <summary>Field number for the "MzStart10Mu" field.</summary>
    public const int MzStart10MuFieldNumber = 30;
    private uint mzStart10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzStart10Mu {
      get { return mzStart10Mu_; }
      set {
        mzStart10Mu_ = value;
      }
    }

    /// <summary>Field number for the "MzEnd10Mu" field.</summary>
    public const int MzEnd10MuFieldNumber = 40;
    private uint mzEnd10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzEnd10Mu {
      get { return mzEnd10Mu_; }
      set {
        mzEnd10Mu_ = value;
      }
    }

    /// <summary>Field number for the "MzMarginFrontWidth10Mu" field.</summary>
    public const int MzMarginFrontWidth10MuFieldNumber = 50;
    private uint mzMarginFrontWidth10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzMarginFrontWidth10Mu {
      get { return mzMarginFrontWidth10Mu_; }
      set {
        mzMarginFrontWidth10Mu_ = value;
      }
    }

    /// <summary>Field number for the "MzMarginBehindWidth10Mu" field.</summary>
    public const int MzMarginBehindWidth10MuFieldNumber = 60;
    private uint mzMarginBehindWidth10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MzMarginBehindWidth10Mu {
      get { return mzMarginBehindWidth10Mu_; }
      set {
        mzMarginBehindWidth10Mu_ = value;
      }
    }

    /// <summary>Field number for the "DataList" field.</summary>
    public const int DataListFieldNumber = 70;
    /// <summary>
    /// 562 = 70&lt;&lt;3|2, a length-delimited tag. Using it for a repeated uint codec makes
    /// WriteTo emit the whole list as one packed block.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_dataList_codec
        = pb::FieldCodec.ForUInt32(562);
    /// <summary>
    /// The list field is readonly and has no setter, so callers change its contents in place.
    /// Copying and merging also work on the contents, never on the reference.
    /// </summary>
    private readonly pbc::RepeatedField<uint> dataList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> DataList {
      get { return dataList_; }
    }

    /// <summary>Field number for the "IsSaturatedList" field.</summary>
    public const int IsSaturatedListFieldNumber = 80;
    /// <summary>
    /// 642 = 80&lt;&lt;3|2, so the flags list is also written packed.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_isSaturatedList_codec
        = pb::FieldCodec.ForBool(642);
    private readonly pbc::RepeatedField<bool> isSaturatedList_ = new pbc::RepeatedField<bool>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<bool> IsSaturatedList {
      get { return isSaturatedList_; }
    }

    /// <summary>Field number for the "PeakCheckResult" field.</summary>
    public const int PeakCheckResultFieldNumber = 90;
    private global::Calvetix.SYLEDOR.Device.PeakCheckResult peakCheckResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PeakCheckResult PeakCheckResult {
      get { return peakCheckResult_; }
      set {
        peakCheckResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared directly. RepeatedField.Equals then requires the same length and
      // equal elements in the same order.
      if (EventNo != other.EventNo) return false;
      if (IsPeakChecked != other.IsPeakChecked) return false;
      if (MzCenter10Mu != other.MzCenter10Mu) return false;
      if (MzStart10Mu != other.MzStart10Mu) return false;
      if (MzEnd10Mu != other.MzEnd10Mu) return false;
      if (MzMarginFrontWidth10Mu != other.MzMarginFrontWidth10Mu) return false;
      if (MzMarginBehindWidth10Mu != other.MzMarginBehindWidth10Mu) return false;
      if(!dataList_.Equals(other.dataList_)) return false;
      if(!isSaturatedList_.Equals(other.isSaturatedList_)) return false;
      if (!object.Equals(PeakCheckResult, other.PeakCheckResult)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero scalars are skipped, which matches their absent state. The list hashes are always
      // XORed in, even when a list is empty.
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      if (IsPeakChecked != false) hash ^= IsPeakChecked.GetHashCode();
      if (MzCenter10Mu != 0) hash ^= MzCenter10Mu.GetHashCode();
      if (MzStart10Mu != 0) hash ^= MzStart10Mu.GetHashCode();
      if (MzEnd10Mu != 0) hash ^= MzEnd10Mu.GetHashCode();
      if (MzMarginFrontWidth10Mu != 0) hash ^= MzMarginFrontWidth10Mu.GetHashCode();
      if (MzMarginBehindWidth10Mu != 0) hash ^= MzMarginBehindWidth10Mu.GetHashCode();
      hash ^= dataList_.GetHashCode();
      hash ^= isSaturatedList_.GetHashCode();
      if (peakCheckResult_ != null) hash ^= PeakCheckResult.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNo != 0) {
        // Tag 80 = 10<<3|0 (varint), a single byte.
        output.WriteRawTag(80);
        output.WriteUInt32(EventNo);
      }
      if (IsPeakChecked != false) {
        // 20<<3|0 = 160, written as the varint bytes 160, 1. The later scalar tags work the same
        // way, for example 40<<3 = 320 becomes 192, 2.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsPeakChecked);
      }
      if (MzCenter10Mu != 0) {
        output.WriteRawTag(200, 1);
        output.WriteUInt32(MzCenter10Mu);
      }
      if (MzStart10Mu != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(MzStart10Mu);
      }
      if (MzEnd10Mu != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(MzEnd10Mu);
      }
      if (MzMarginFrontWidth10Mu != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(MzMarginFrontWidth10Mu);
      }
      if (MzMarginBehindWidth10Mu != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(MzMarginBehindWidth10Mu);
      }
      // An empty list writes nothing. Otherwise the codec's tag is followed by a byte length and
      // then all elements as varints.
      dataList_.WriteTo(output, _repeated_dataList_codec);
      isSaturatedList_.WriteTo(output, _repeated_isSaturatedList_codec);
      if (peakCheckResult_ != null) {
        // Field 90 gives 90<<3|2 = 722, encoded as 210, 5.
        output.WriteRawTag(210, 5);
        output.WriteMessage(PeakCheckResult);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        // The tag takes one byte, and the value takes 1 to 5 bytes. For example, EventNo = 300
        // needs 2 value bytes, so the total is 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
      }
      if (IsPeakChecked != false) {
        // Two tag bytes plus one byte for the bool value.
        size += 2 + 1;
      }
      if (MzCenter10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzCenter10Mu);
      }
      if (MzStart10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzStart10Mu);
      }
      if (MzEnd10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzEnd10Mu);
      }
      if (MzMarginFrontWidth10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzMarginFrontWidth10Mu);
      }
      if (MzMarginBehindWidth10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzMarginBehindWidth10Mu);
      }
      // The list sizes include the tag, the length prefix and the payload, and are 0 for an empty
      // list.
      size += dataList_.CalculateSize(_repeated_dataList_codec);
      size += isSaturatedList_.CalculateSize(_repeated_isSaturatedList_codec);
      if (peakCheckResult_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakCheckResult);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureData other) {
      if (other == null) {
        return;
      }
      // Only nonzero values are copied, so merging can set a scalar but can never reset it to 0 or
      // false.
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      if (other.IsPeakChecked != false) {
        IsPeakChecked = other.IsPeakChecked;
      }
      if (other.MzCenter10Mu != 0) {
        MzCenter10Mu = other.MzCenter10Mu;
      }
      if (other.MzStart10Mu != 0) {
        MzStart10Mu = other.MzStart10Mu;
      }
      if (other.MzEnd10Mu != 0) {
        MzEnd10Mu = other.MzEnd10Mu;
      }
      if (other.MzMarginFrontWidth10Mu != 0) {
        MzMarginFrontWidth10Mu = other.MzMarginFrontWidth10Mu;
      }
      if (other.MzMarginBehindWidth10Mu != 0) {
        MzMarginBehindWidth10Mu = other.MzMarginBehindWidth10Mu;
      }
      // Lists are appended, not replaced: merging [1, 2] into [3] gives [3, 1, 2].
      dataList_.Add(other.dataList_);
      isSaturatedList_.Add(other.isSaturatedList_);
      if (other.peakCheckResult_ != null) {
        // The nested result is merged field by field, with an empty one created first if this slot
        // is null.
        if (peakCheckResult_ == null) {
          peakCheckResult_ = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
        }
        PeakCheckResult.MergeFrom(other.PeakCheckResult);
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
          case 80: {
            // Unlike MergeFrom(MeasureData), parsing assigns any value found on the wire,
            // including 0. A later occurrence of the same field overwrites an earlier one.
            EventNo = input.ReadUInt32();
            break;
          }
          case 160: {
            IsPeakChecked = input.ReadBool();
            break;
          }
          case 200: {
            MzCenter10Mu = input.ReadUInt32();
            break;
          }
          case 240: {
            MzStart10Mu = input.ReadUInt32();
            break;
          }
          // 320 is field 40 with wire type 0, the decoded form of the bytes 192, 2 that WriteTo
          // emits. Cases 400 and 480 are fields 50 and 60.
          case 320: {
            MzEnd10Mu = input.ReadUInt32();
            break;
          }
          case 400: {
            MzMarginFrontWidth10Mu = input.ReadUInt32();
            break;
          }
          case 480: {
            MzMarginBehindWidth10Mu = input.ReadUInt32();
            break;
          }
          // 562 is the packed form and 560 (70<<3|0) is a single unpacked element. AddEntriesFrom
          // reads whichever form arrives and appends to the list.
          case 562:
          case 560: {
            dataList_.AddEntriesFrom(input, _repeated_dataList_codec);
            break;
          }
          // The same two forms are accepted for the flags: packed (642) or a single element (640).
          case 642:
          case 640: {
            isSaturatedList_.AddEntriesFrom(input, _repeated_isSaturatedList_codec);
            break;
          }
          // 722 is field 90 as a length-delimited message. It is merged into the existing
          // PeakCheckResult, so repeated occurrences combine.
          case 722: {
            if (peakCheckResult_ == null) {
              peakCheckResult_ = new global::Calvetix.SYLEDOR.Device.PeakCheckResult();
            }
            input.ReadMessage(peakCheckResult_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
