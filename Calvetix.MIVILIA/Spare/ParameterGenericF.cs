/*
 * Defines four Protocol Buffers message types that carry measurement settings in nested form:
 * GCMSParameters holds scalar settings plus a list of SegmentParam entries, and each SegmentParam
 * holds a start time, an end time and a list of EscanParam entries, while MSTimeProg holds an
 * ordered list of MSTimeProgItem commands. Each class follows the same pattern: a shared static
 * parser, a descriptor looked up by index in the reflection class, and private fields behind
 * properties. WriteTo, CalculateSize and MergeFrom(CodedInputStream) must agree on tags and field
 * order. Scalars equal to zero count as unset, so they are neither written, hashed nor merged, and
 * nested lists go through static field codecs that carry each list's tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Calvetix.MIVILIA.Spare {
  #region Messages

  /// <summary>
  ///セグメント毎パラメータ
  /// </summary>
  public sealed class SegmentParam : pb::IMessage<SegmentParam> {
    /// <summary>
    /// Built once and shared; its factory creates an empty SegmentParam, which parsing then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SegmentParam> _parser = new pb::MessageParser<SegmentParam>(() => new SegmentParam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SegmentParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 picks this message from the reflection descriptor's list of message types; the
      // index has to correspond to SegmentParam's position there, or reflection and JSON
      // formatting would describe the wrong message.
      get { return global::Calvetix.MIVILIA.Spare.MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Wire tags are the field number shifted left three bits plus the wire type: StartTime is 10
    /// &lt;&lt; 3 | 0 = 80 and EndTime is 20 &lt;&lt; 3 | 0 = 160.
    /// </summary>
    public const int StartTimeFieldNumber = 10;
    private int startTime_;

    public const int EndTimeFieldNumber = 20;
    private int endTime_;

    public const int EscanPrmFieldNumber = 30;
    /// <summary>
    /// Tag 242 is 30 &lt;&lt; 3 | 2, field 30 with the length-delimited wire type, because each
    /// EscanParam is written as a nested message prefixed by its byte length.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Spare.EscanParam> _repeated_escanPrm_codec
        = pb::FieldCodec.ForMessage(242, global::Calvetix.MIVILIA.Spare.EscanParam.Parser);
    /// <summary>
    /// Readonly and never null; callers change the entries through EscanPrm instead of replacing
    /// the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.EscanParam> escanPrm_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.EscanParam>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SegmentParam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SegmentParam(SegmentParam other) : this() {
      startTime_ = other.startTime_;
      endTime_ = other.endTime_;
      // Cloning the list gives the copy its own entries, so adding to or removing from one
      // message's list leaves the other unchanged.
      escanPrm_ = other.escanPrm_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SegmentParam Clone() {
      return new SegmentParam(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>
    /// Returns the live list and has no setter, so edits made through it change this message
    /// directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.EscanParam> EscanPrm {
      get { return escanPrm_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument that is not a SegmentParam becomes null through the as cast and so compares
      // unequal.
      return Equals(other as SegmentParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SegmentParam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists compare element by element in order, so the same entries in a different order
      // make the messages unequal.
      if (StartTime != other.StartTime) return false;
      if (EndTime != other.EndTime) return false;
      if(!escanPrm_.Equals(other.escanPrm_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero values are left out of the hash, matching WriteTo, which omits them, while the list
      // always contributes; with StartTime 0, EndTime 5 and an empty list, only 1, the hash of 5
      // and the list's hash are combined by XOR.
      if (StartTime != 0) hash ^= StartTime.GetHashCode();
      if (EndTime != 0) hash ^= EndTime.GetHashCode();
      hash ^= escanPrm_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero StartTime is not written, so after a round trip a zero and a value never set read
      // back the same.
      if (StartTime != 0) {
        // Tag 80 is below 128, so it fits in a single varint byte.
        output.WriteRawTag(80);
        output.WriteInt32(StartTime);
      }
      if (EndTime != 0) {
        // Tag 160 needs two varint bytes: 160 & 127 = 32, plus the continuation bit, gives 160,
        // and 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteInt32(EndTime);
      }
      // The codec writes one tag-242 record per entry; an empty list writes nothing.
      escanPrm_.WriteTo(output, _repeated_escanPrm_codec);
	}

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartTime != 0) {
        // Each present field costs its tag bytes, 1 for tag 80 and 2 for tag 160, plus the varint
        // size of its value; a negative int32 takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartTime);
      }
      if (EndTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EndTime);
      }
      // The total has to equal exactly what WriteTo emits, because length prefixes of enclosing
      // messages are taken from it.
      size += escanPrm_.CalculateSize(_repeated_escanPrm_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SegmentParam other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so merging never resets a field to zero: an EndTime of 7
      // merged with a source whose EndTime is 0 stays 7.
      if (other.StartTime != 0) {
        StartTime = other.StartTime;
      }
      if (other.EndTime != 0) {
        EndTime = other.EndTime;
      }
      // Entries are appended, not replaced: merging a source with two entries into a message with
      // three leaves five.
      escanPrm_.Add(other.escanPrm_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears twice
    // on the wire keeps the last value read.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including a known field number arriving with another wire type,
            // are skipped and dropped instead of failing the parse.
            input.SkipLastField();
            break;
          case 80: {
            StartTime = input.ReadInt32();
            break;
          }
          case 160: {
            // Case 160 is the decoded tag for field 20, the same value WriteTo spells as the two
            // bytes 160, 1.
            EndTime = input.ReadInt32();
            break;
          }
          case 242: {
            // Each tag-242 record adds one parsed EscanParam, so entries spread through the input
            // are joined in the order read.
            escanPrm_.AddEntriesFrom(input, _repeated_escanPrm_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///GCMSパラメータ
  /// </summary>
  public sealed class GCMSParameters : pb::IMessage<GCMSParameters> {
    private static readonly pb::MessageParser<GCMSParameters> _parser = new pb::MessageParser<GCMSParameters>(() => new GCMSParameters());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GCMSParameters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 picks GCMSParameters from the reflection descriptor's message types and has to
      // match its position there.
      get { return global::Calvetix.MIVILIA.Spare.MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field 15 gives tag 15 &lt;&lt; 3 = 120, small enough for one byte; fields numbered 16 and up
    /// need two tag bytes, which is why every other scalar here costs 2 in CalculateSize.
    /// </summary>
    public const int AcquireDataFieldNumber = 15;
    /// <summary>
    /// Starts at enum value 0, which is also the value treated as unset.
    /// </summary>
    private global::Calvetix.MIVILIA.Spare.eAcquireData acquireData_ = 0;

    /// <summary>
    /// Tag 400 is 50 &lt;&lt; 3, written as 144, 3: 400 &amp; 127 = 16, plus the continuation bit,
    /// is 144, and 400 &gt;&gt; 7 is 3.
    /// </summary>
    public const int TpFlagFieldNumber = 50;
    private uint tpFlag_;

    /// <summary>
    /// Tag 720 is 90 &lt;&lt; 3, written as the varint bytes 208, 5.
    /// </summary>
    public const int SolvcutTFieldNumber = 90;
    private int solvcutT_;

    /// <summary>
    /// Tag 800 is 100 &lt;&lt; 3, written as the varint bytes 160, 6.
    /// </summary>
    public const int IonTempFieldNumber = 100;
    private int ionTemp_;

    public const int SegmentPrmFieldNumber = 170;
    /// <summary>
    /// Tag 1362 is 170 &lt;&lt; 3 | 2, so each SegmentParam is written as a length-delimited nested
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Spare.SegmentParam> _repeated_segmentPrm_codec
        = pb::FieldCodec.ForMessage(1362, global::Calvetix.MIVILIA.Spare.SegmentParam.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.SegmentParam> segmentPrm_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.SegmentParam>();

    /// <summary>
    /// Tag 1440 is 180 &lt;&lt; 3, written as the varint bytes 160, 11.
    /// </summary>
    public const int DetHvFieldNumber = 180;
    private int detHv_;

    /// <summary>
    /// Tag 1520 is 190 &lt;&lt; 3, written as the varint bytes 240, 11.
    /// </summary>
    public const int DetModeFieldNumber = 190;
    private uint detMode_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMSParameters() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMSParameters(GCMSParameters other) : this() {
      acquireData_ = other.acquireData_;
      tpFlag_ = other.tpFlag_;
      solvcutT_ = other.solvcutT_;
      ionTemp_ = other.ionTemp_;
      // Cloning the segment list keeps the copy's segments apart from the source's list.
      segmentPrm_ = other.segmentPrm_.Clone();
      detHv_ = other.detHv_;
      detMode_ = other.detMode_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GCMSParameters Clone() {
      return new GCMSParameters(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Spare.eAcquireData AcquireData {
      get { return acquireData_; }
      set {
        acquireData_ = value;
      }
    }

    /// <summary>
    ///TP動作があるか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TpFlag {
      get { return tpFlag_; }
      set {
        tpFlag_ = value;
      }
    }

    /// <summary>
    ///溶媒カット時間
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SolvcutT {
      get { return solvcutT_; }
      set {
        solvcutT_ = value;
      }
    }

    /// <summary>
    ///イオン源温度
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IonTemp {
      get { return ionTemp_; }
      set {
        ionTemp_ = value;
      }
    }

    /// <summary>
    ///セグメント
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.SegmentParam> SegmentPrm {
      // Returns the live list and has no setter; adding or clearing through it changes this
      // message directly.
      get { return segmentPrm_; }
    }

    /// <summary>
    ///検出器電圧
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DetHv {
      get { return detHv_; }
      set {
        detHv_ = value;
      }
    }

    /// <summary>
    ///検出器出力選択
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetMode {
      get { return detMode_; }
      set {
        detMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GCMSParameters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GCMSParameters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All seven fields must match, and segments compare one by one in list order.
      if (AcquireData != other.AcquireData) return false;
      if (TpFlag != other.TpFlag) return false;
      if (SolvcutT != other.SolvcutT) return false;
      if (IonTemp != other.IonTemp) return false;
      if(!segmentPrm_.Equals(other.segmentPrm_)) return false;
      if (DetHv != other.DetHv) return false;
      if (DetMode != other.DetMode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped, so a message hashes the same whether a zero was set or left as
      // the default; the segment list always contributes.
      if (AcquireData != 0) hash ^= AcquireData.GetHashCode();
      if (TpFlag != 0) hash ^= TpFlag.GetHashCode();
      if (SolvcutT != 0) hash ^= SolvcutT.GetHashCode();
      if (IonTemp != 0) hash ^= IonTemp.GetHashCode();
      hash ^= segmentPrm_.GetHashCode();
      if (DetHv != 0) hash ^= DetHv.GetHashCode();
      if (DetMode != 0) hash ^= DetMode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order (15, 50, 90, 100, 170, 180, 190), which
      // is why the segment list sits between IonTemp and DetHv.
      if (AcquireData != 0) {
        output.WriteRawTag(120);
        // The enum goes out as its int value, so a value not named in the enum is still written.
        output.WriteEnum((int) AcquireData);
      }
      if (TpFlag != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(TpFlag);
      }
      if (SolvcutT != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(SolvcutT);
      }
      if (IonTemp != 0) {
        output.WriteRawTag(160, 6);
        output.WriteInt32(IonTemp);
      }
      segmentPrm_.WriteTo(output, _repeated_segmentPrm_codec);
      if (DetHv != 0) {
        output.WriteRawTag(160, 11);
        output.WriteInt32(DetHv);
      }
      if (DetMode != 0) {
        output.WriteRawTag(240, 11);
        output.WriteUInt32(DetMode);
      }
	}

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AcquireData != 0) {
        // Tag 120 costs 1 byte and every other tag here costs 2, matching the raw tag bytes
        // WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AcquireData);
      }
      if (TpFlag != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TpFlag);
      }
      if (SolvcutT != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SolvcutT);
      }
      if (IonTemp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(IonTemp);
      }
      size += segmentPrm_.CalculateSize(_repeated_segmentPrm_codec);
      if (DetHv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DetHv);
      }
      if (DetMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetMode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GCMSParameters other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Non-zero source values overwrite, zeros keep the current value, and the source's segments
      // are appended after the existing ones.
      if (other.AcquireData != 0) {
        AcquireData = other.AcquireData;
      }
      if (other.TpFlag != 0) {
        TpFlag = other.TpFlag;
      }
      if (other.SolvcutT != 0) {
        SolvcutT = other.SolvcutT;
      }
      if (other.IonTemp != 0) {
        IonTemp = other.IonTemp;
      }
      segmentPrm_.Add(other.segmentPrm_);
      if (other.DetHv != 0) {
        DetHv = other.DetHv;
      }
      if (other.DetMode != 0) {
        DetMode = other.DetMode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of the input, skipping tags not listed below.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 120: {
            // The cast keeps any int read, so an enum value unknown to this code is stored as it
            // is instead of being rejected.
            acquireData_ = (global::Calvetix.MIVILIA.Spare.eAcquireData) input.ReadEnum();
            break;
          }
          case 400: {
            TpFlag = input.ReadUInt32();
            break;
          }
          case 720: {
            SolvcutT = input.ReadInt32();
            break;
          }
          case 800: {
            IonTemp = input.ReadInt32();
            break;
          }
          case 1362: {
            // Each tag-1362 record adds one SegmentParam, which parses its own times and
            // EscanParam list from the nested bytes.
            segmentPrm_.AddEntriesFrom(input, _repeated_segmentPrm_codec);
            break;
          }
          case 1440: {
            DetHv = input.ReadInt32();
            break;
          }
          case 1520: {
            DetMode = input.ReadUInt32();
            break;
          }
        }
      }
    }

    #region Static methods
    /// <summary>
    /// Parses a whole byte array into a new instance through the shared parser; malformed bytes
    /// throw from the parser instead of yielding a partly filled message.
    /// </summary>
    public static GCMSParameters ParseFromByteArray(byte[] bytes) {
      return Parser.ParseFrom(bytes);
    }
    #endregion

  }

  /// <summary>
  /// MSタイムプログラムアイテム型
  /// </summary>
  public sealed class MSTimeProgItem : pb::IMessage<MSTimeProgItem> {
    private static readonly pb::MessageParser<MSTimeProgItem> _parser = new pb::MessageParser<MSTimeProgItem>(() => new MSTimeProgItem());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MSTimeProgItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 picks MSTimeProgItem from the reflection descriptor's message types and has to
      // match its position there.
      get { return global::Calvetix.MIVILIA.Spare.MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Tags are Time 80, Code 160, DirectCode 200, Data 240 and Option 320; only 80 fits in one
    /// byte, so every later field costs two tag bytes.
    /// </summary>
    public const int TimeFieldNumber = 10;
    private uint time_;

    public const int CodeFieldNumber = 20;
    /// <summary>
    /// Starts at enum value 0, which also counts as unset.
    /// </summary>
    private global::Calvetix.MIVILIA.Spare.eMSTimeProgCommand code_ = 0;

    public const int DirectCodeFieldNumber = 25;
    private uint directCode_;

    public const int DataFieldNumber = 30;
    private int data_;

    /// <summary>
    /// Tag 320 is 40 &lt;&lt; 3, written as 192, 2: 320 &amp; 127 = 64, plus the continuation bit,
    /// is 192, and 320 &gt;&gt; 7 is 2.
    /// </summary>
    public const int OptionFieldNumber = 40;
    private uint option_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSTimeProgItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSTimeProgItem(MSTimeProgItem other) : this() {
      // All five fields are plain values, so copying them one by one gives a full, independent
      // copy.
      time_ = other.time_;
      code_ = other.code_;
      directCode_ = other.directCode_;
      data_ = other.data_;
      option_ = other.option_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSTimeProgItem Clone() {
      return new MSTimeProgItem(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>
    /// code
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Spare.eMSTimeProgCommand Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>
    /// directCode
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DirectCode {
      get { return directCode_; }
      set {
        directCode_ = value;
      }
    }

    /// <summary>
    /// data
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    /// <summary>
    /// option
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Option {
      get { return option_; }
      set {
        option_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MSTimeProgItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MSTimeProgItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two items are equal only if all five values match.
      if (Time != other.Time) return false;
      if (Code != other.Code) return false;
      if (DirectCode != other.DirectCode) return false;
      if (Data != other.Data) return false;
      if (Option != other.Option) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Time != 0) hash ^= Time.GetHashCode();
      if (Code != 0) hash ^= Code.GetHashCode();
      if (DirectCode != 0) hash ^= DirectCode.GetHashCode();
      if (Data != 0) hash ^= Data.GetHashCode();
      if (Option != 0) hash ^= Option.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order 10, 20, 25, 30, 40, and zero values are left out.
      if (Time != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Time);
      }
      if (Code != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Code);
      }
      if (DirectCode != 0) {
        output.WriteRawTag(200, 1);
        output.WriteUInt32(DirectCode);
      }
      if (Data != 0) {
        output.WriteRawTag(240, 1);
        // Data is a signed int32, so a negative value costs ten bytes on the wire, as
        // CalculateSize also counts.
        output.WriteInt32(Data);
      }
      if (Option != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(Option);
      }
	}

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Time != 0) {
        // Time costs 1 tag byte and every later field costs 2, matching the raw tags in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Time);
      }
      if (Code != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
      }
      if (DirectCode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DirectCode);
      }
      if (Data != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Data);
      }
      if (Option != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Option);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MSTimeProgItem other) {
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so merging cannot set any of these fields back to
      // zero.
      if (other.Time != 0) {
        Time = other.Time;
      }
      if (other.Code != 0) {
        Code = other.Code;
      }
      if (other.DirectCode != 0) {
        DirectCode = other.DirectCode;
      }
      if (other.Data != 0) {
        Data = other.Data;
      }
      if (other.Option != 0) {
        Option = other.Option;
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
            Time = input.ReadUInt32();
            break;
          }
          case 160: {
            // Command values unknown to the enum are kept as cast ints instead of being rejected.
            code_ = (global::Calvetix.MIVILIA.Spare.eMSTimeProgCommand) input.ReadEnum();
            break;
          }
          case 200: {
            DirectCode = input.ReadUInt32();
            break;
          }
          case 240: {
            Data = input.ReadInt32();
            break;
          }
          // Case 320 is field 40 as a varint, the same tag WriteTo spells as the bytes 192, 2.
          case 320: {
            Option = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// MSタイムプログラム型
  /// </summary>
  public sealed class MSTimeProg : pb::IMessage<MSTimeProg> {
    private static readonly pb::MessageParser<MSTimeProg> _parser = new pb::MessageParser<MSTimeProg>(() => new MSTimeProg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MSTimeProg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 picks MSTimeProg from the reflection descriptor's message types and has to match
      // its position there.
      get { return global::Calvetix.MIVILIA.Spare.MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ItemFieldNumber = 10;
    /// <summary>
    /// Tag 82 is 10 &lt;&lt; 3 | 2, so each item is written as a length-delimited nested message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Spare.MSTimeProgItem> _repeated_item_codec
        = pb::FieldCodec.ForMessage(82, global::Calvetix.MIVILIA.Spare.MSTimeProgItem.Parser);
    /// <summary>
    /// Items keep their list order through WriteTo and MergeFrom, so the command sequence survives
    /// a round trip.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.MSTimeProgItem> item_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.MSTimeProgItem>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSTimeProg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSTimeProg(MSTimeProg other) : this() {
      item_ = other.item_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSTimeProg Clone() {
      return new MSTimeProg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Spare.MSTimeProgItem> Item {
      get { return item_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MSTimeProg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MSTimeProg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two programs are equal only if their items match one by one in the same order.
      if(!item_.Equals(other.item_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= item_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tag-82 record per item, so an empty program writes no bytes and CalculateSize
      // returns 0.
      item_.WriteTo(output, _repeated_item_codec);
	}

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += item_.CalculateSize(_repeated_item_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MSTimeProg other) {
      if (other == null) {
        return;
      }
      // The source's items are appended after the existing ones, so merging the same program twice
      // duplicates its items.
      item_.Add(other.item_);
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
            // Each tag-82 record appends one item in the order read.
            item_.AddEntriesFrom(input, _repeated_item_codec);
            break;
          }
        }
      }
    }

    #region Static methods
    /// <summary>
    /// Parses a whole byte array through the shared parser; an empty array yields a program with no
    /// items.
    /// </summary>
    public static MSTimeProg ParseFromByteArray(byte[] bytes) {
      return Parser.ParseFrom(bytes);
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
