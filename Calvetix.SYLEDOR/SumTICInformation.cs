/*
 * Defines two protobuf messages, SumTICInformation and LoopInfo, and the file descriptor both take
 * their schema from. SumTICInformation carries start and end times in milliseconds, a flag, a
 * minimum interval, a segment number and an ordered list of LoopInfo entries. Each LoopInfo
 * carries a 64-bit AccumulatedTICIntensity, a time in milliseconds and an unsigned loop number.
 * Both classes write only non-default fields in WriteTo, return the same byte count from
 * CalculateSize, and read back through Parser and MergeFrom(CodedInputStream). The list goes
 * through one shared codec, so each entry becomes its own length-delimited record.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  public static class SYLEDORSumTICInformationReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to Descriptor. Both message classes below reach it
    /// through their static Descriptor properties, so the schema is built on first use. Invalid
    /// Base64 would surface as a TypeInitializationException at that point.
    /// </summary>
    static SYLEDORSumTICInformationReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtTUUNMU3VtVElDSW5mb3JtYXRpb24ucHJvdG8SDVNoaW1hZHp1LlNRQ0wi",
            "xgEKEVN1bVRJQ0luZm9ybWF0aW9uEiEKGXN0YXJ0X3JldGVudGlvbl90aW1l",
            "X21zZWMYCiABKAUSHwoXZW5kX3JldGVudGlvbl90aW1lX21zZWMYFCABKAUS",
            "GAoQaXNfc2FtZV9pbnRlcnZhbBgeIAEoCBIqCglsb29wX2luZm8YKCADKAsy",
            "Fy5TaGltYWR6dS5TUUNMLkxvb3BJbmZvEhQKDG1pbl9pbnRlcnZhbBgyIAEo",
            "BRIRCglzZWdtZW50Tm8YPCABKAUiXgoITG9vcEluZm8SIwobYWNjdW11bGF0",
            "ZWRfVF9JX0NfaW50ZW5zaXR5GDIgASgDEhsKE3JldGVudGlvbl90aW1lX21z",
            "ZWMYPCABKAUSEAoIbG9vcF9udW0YRiABKA1iBnByb3RvMw=="));
      // No dependencies are passed, and the enum list is null because only messages are
      // registered. SumTICInformation is registered first and LoopInfo second, matching the
      // MessageTypes indexes 0 and 1 that the two classes read. Each property-name array follows
      // the field order in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SumTICInformation), global::Calvetix.SYLEDOR.SumTICInformation.Parser, new[]{ "StartRetentionTimeMsec", "EndRetentionTimeMsec", "IsSameInterval", "LoopInfo", "MinInterval", "SegmentNo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.LoopInfo), global::Calvetix.SYLEDOR.LoopInfo.Parser, new[]{ "AccumulatedTICIntensity", "RetentionTimeMsec", "LoopNum" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// SumTIC情報
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class SumTICInformation : pb::IMessage<SumTICInformation>
      , global::System.IEquatable<SumTICInformation>
      , pb::IDeepCloneable<SumTICInformation> {
    private static readonly pb::MessageParser<SumTICInformation> _parser = new pb::MessageParser<SumTICInformation>(() => new SumTICInformation());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SumTICInformation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first entry registered in SYLEDORSumTICInformationReflection.
      get { return global::Calvetix.SYLEDOR.SYLEDORSumTICInformationReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SumTICInformation() {
      OnConstruction();
    }

    /// <summary>
    /// Runs for every new instance, including those Parser creates, so IsSameInterval starts false.
    /// The int assignments restate their zero defaults.
    /// </summary>
    private void OnConstruction() {
      isSameInterval_ = false;
      startRetentionTimeMsec_ = 0;
      endRetentionTimeMsec_ = 0;
      minInterval_ = 0;
      segmentNo_ = 0;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SumTICInformation(SumTICInformation other) : this() {
      startRetentionTimeMsec_ = other.startRetentionTimeMsec_;
      endRetentionTimeMsec_ = other.endRetentionTimeMsec_;
      isSameInterval_ = other.isSameInterval_;
      loopInfo_ = other.loopInfo_.Clone();
      minInterval_ = other.minInterval_;
      segmentNo_ = other.segmentNo_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SumTICInformation Clone() {
      return new SumTICInformation(this);
    }

    public const int StartRetentionTimeMsecFieldNumber = 10;
    private int startRetentionTimeMsec_;
    /// <summary>
    /// SumTICの算出開始時刻[mSec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StartRetentionTimeMsec {
      get { return startRetentionTimeMsec_; }
      set {
        startRetentionTimeMsec_ = value;
      }
    }

    public const int EndRetentionTimeMsecFieldNumber = 20;
    private int endRetentionTimeMsec_;
    /// <summary>
    /// SumTICの算出終了時刻[mSec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EndRetentionTimeMsec {
      get { return endRetentionTimeMsec_; }
      set {
        endRetentionTimeMsec_ = value;
      }
    }

    public const int IsSameIntervalFieldNumber = 30;
    private bool isSameInterval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSameInterval {
      get { return isSameInterval_; }
      set {
        isSameInterval_ = value;
      }
    }

    public const int LoopInfoFieldNumber = 40;
    /// <summary>
    /// Tag 322 is (40 &lt;&lt; 3) | 2, which is field 40 with wire type 2 (length-delimited). The
    /// codec writes each LoopInfo as that tag, a length and the entry's bytes, and reads entries
    /// back with LoopInfo.Parser. WriteTo, CalculateSize and MergeFrom share this one static codec,
    /// so all three use the same tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.LoopInfo> _repeated_loopInfo_codec
        = pb::FieldCodec.ForMessage(322, global::Calvetix.SYLEDOR.LoopInfo.Parser);
    /// <summary>
    /// The field is readonly and the property has no setter. Callers edit the list in place, and it
    /// is never null, so Equals, hashing and writing need no null check.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.LoopInfo> loopInfo_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.LoopInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.LoopInfo> LoopInfo {
      get { return loopInfo_; }
    }

    public const int MinIntervalFieldNumber = 50;
    private int minInterval_;
    /// <summary>
    /// 積算間隔（最小値）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinInterval {
      get { return minInterval_; }
      set {
        minInterval_ = value;
      }
    }

    public const int SegmentNoFieldNumber = 60;
    private int segmentNo_;
    /// <summary>
    /// 動作履歴上での区間番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SegmentNo {
      get { return segmentNo_; }
      set {
        segmentNo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SumTICInformation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SumTICInformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartRetentionTimeMsec != other.StartRetentionTimeMsec) return false;
      if (EndRetentionTimeMsec != other.EndRetentionTimeMsec) return false;
      if (IsSameInterval != other.IsSameInterval) return false;
      // List equality compares the count and then the entries in order through LoopInfo.Equals.
      // The same entries in a different order therefore make the messages unequal.
      if(!loopInfo_.Equals(other.loopInfo_)) return false;
      if (MinInterval != other.MinInterval) return false;
      if (SegmentNo != other.SegmentNo) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (StartRetentionTimeMsec != 0) hash ^= StartRetentionTimeMsec.GetHashCode();
      if (EndRetentionTimeMsec != 0) hash ^= EndRetentionTimeMsec.GetHashCode();
      if (IsSameInterval != false) hash ^= IsSameInterval.GetHashCode();
      // The list hash is mixed in even when the list is empty, whereas the scalar fields
      // contribute only when non-default.
      hash ^= loopInfo_.GetHashCode();
      if (MinInterval != 0) hash ^= MinInterval.GetHashCode();
      if (SegmentNo != 0) hash ^= SegmentNo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartRetentionTimeMsec != 0) {
        // Wire type 0 marks varints. Field 10 gives (10 << 3) | 0 = 80, which fits in one byte.
        // Field 20 gives 160, written as the two varint bytes 160, 1.
        output.WriteRawTag(80);
        output.WriteInt32(StartRetentionTimeMsec);
      }
      if (EndRetentionTimeMsec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(EndRetentionTimeMsec);
      }
      if (IsSameInterval != false) {
        // Field 30 gives 240, written as 240, 1. A false flag is omitted and reads back as false.
        output.WriteRawTag(240, 1);
        output.WriteBool(IsSameInterval);
      }
      // Writes one tagged, length-prefixed record per entry, in list order, and nothing for an
      // empty list. It sits between fields 30 and 50, so the output stays in field-number order.
      loopInfo_.WriteTo(output, _repeated_loopInfo_codec);
      if (MinInterval != 0) {
        // Field 50 gives 400 = 3 * 128 + 16, written as 144 (16 with the continuation bit) and
        // then 3. Field 60 likewise gives 480, written as 224, 3.
        output.WriteRawTag(144, 3);
        output.WriteInt32(MinInterval);
      }
      if (SegmentNo != 0) {
        output.WriteRawTag(224, 3);
        output.WriteInt32(SegmentNo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartRetentionTimeMsec != 0) {
        // Must stay in step with WriteTo. For example, StartRetentionTimeMsec = 1500 costs 1 tag
        // byte plus 2 varint bytes, since 1500 lies between 128 and 16383, for 3 bytes in all. A
        // negative int32 is sign-extended and takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartRetentionTimeMsec);
      }
      if (EndRetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EndRetentionTimeMsec);
      }
      if (IsSameInterval != false) {
        // Two tag bytes plus one byte for the encoded true.
        size += 2 + 1;
      }
      size += loopInfo_.CalculateSize(_repeated_loopInfo_codec);
      if (MinInterval != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MinInterval);
      }
      if (SegmentNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SegmentNo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SumTICInformation other) {
      // A null other is a no-op. Scalars of other overwrite only when non-default, so a 0 or false
      // in other cannot clear a value already set here.
      if (other == null) {
        return;
      }
      if (other.StartRetentionTimeMsec != 0) {
        StartRetentionTimeMsec = other.StartRetentionTimeMsec;
      }
      if (other.EndRetentionTimeMsec != 0) {
        EndRetentionTimeMsec = other.EndRetentionTimeMsec;
      }
      if (other.IsSameInterval != false) {
        IsSameInterval = other.IsSameInterval;
      }
      // Appends instead of replacing, so merging the same message twice leaves each of other's
      // entries in the list twice.
      loopInfo_.Add(other.loopInfo_);
      if (other.MinInterval != 0) {
        MinInterval = other.MinInterval;
      }
      if (other.SegmentNo != 0) {
        SegmentNo = other.SegmentNo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input. The case values are decoded tags,
      // such as 160 for field 20. A scalar seen twice keeps its last value, and unlisted tags are
      // skipped and dropped, so they are absent if this message is written again.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            StartRetentionTimeMsec = input.ReadInt32();
            break;
          }
          case 160: {
            EndRetentionTimeMsec = input.ReadInt32();
            break;
          }
          case 240: {
            IsSameInterval = input.ReadBool();
            break;
          }
          case 322: {
            // Each 322 tag adds one LoopInfo, parsed from its length-delimited bytes, to the end
            // of the list, keeping input order.
            loopInfo_.AddEntriesFrom(input, _repeated_loopInfo_codec);
            break;
          }
          case 400: {
            MinInterval = input.ReadInt32();
            break;
          }
          case 480: {
            SegmentNo = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Encodes this message into a new array. A fresh instance with every field unset yields an
    /// empty array.
    /// </summary>
    public byte[] SerializeToByteArray()
    {
        using (var stream = new global::System.IO.MemoryStream())
        {
            var output = new pb::CodedOutputStream(stream);
            this.WriteTo(output);
            // CodedOutputStream buffers its writes. Flush pushes them into the MemoryStream before
            // ToArray copies it out; without it the array could come out short. The result holds
            // just the message bytes, with no length prefix.
            output.Flush();
            return stream.ToArray();
        }
    }

  }

  /// <summary>
  /// ループ情報
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class LoopInfo : pb::IMessage<LoopInfo>
    , global::System.IEquatable<LoopInfo>
    , pb::IDeepCloneable<LoopInfo> {
    private static readonly pb::MessageParser<LoopInfo> _parser = new pb::MessageParser<LoopInfo>(() => new LoopInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoopInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches the second entry registered in SYLEDORSumTICInformationReflection.
      get { return global::Calvetix.SYLEDOR.SYLEDORSumTICInformationReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Has no OnConstruction step, so all three fields start at their zero defaults.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoopInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoopInfo(LoopInfo other) : this() {
      accumulatedTICIntensity_ = other.accumulatedTICIntensity_;
      retentionTimeMsec_ = other.retentionTimeMsec_;
      loopNum_ = other.loopNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoopInfo Clone() {
      return new LoopInfo(this);
    }

    public const int AccumulatedTICIntensityFieldNumber = 50;
    private long accumulatedTICIntensity_;
    /// <summary>
    /// 積算TIC値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AccumulatedTICIntensity {
      get { return accumulatedTICIntensity_; }
      set {
        accumulatedTICIntensity_ = value;
      }
    }

    public const int RetentionTimeMsecFieldNumber = 60;
    private int retentionTimeMsec_;
    /// <summary>
    /// 時刻[mSec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RetentionTimeMsec {
      get { return retentionTimeMsec_; }
      set {
        retentionTimeMsec_ = value;
      }
    }

    public const int LoopNumFieldNumber = 70;
    private uint loopNum_;
    /// <summary>
    /// ループ番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoopNum {
      get { return loopNum_; }
      set {
        loopNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoopInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoopInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AccumulatedTICIntensity != other.AccumulatedTICIntensity) return false;
      if (RetentionTimeMsec != other.RetentionTimeMsec) return false;
      if (LoopNum != other.LoopNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // An all-default entry hashes to 1, and each non-zero field XORs in its own hash.
      int hash = 1;
      if (AccumulatedTICIntensity != 0L) hash ^= AccumulatedTICIntensity.GetHashCode();
      if (RetentionTimeMsec != 0) hash ^= RetentionTimeMsec.GetHashCode();
      if (LoopNum != 0) hash ^= LoopNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AccumulatedTICIntensity != 0L) {
        // Field 50 uses the same bytes, 144, 3, that SumTICInformation writes for MinInterval.
        // This causes no clash, because a tag has meaning only inside its own message, and entries
        // are read back through LoopInfo.Parser.
        output.WriteRawTag(144, 3);
        output.WriteInt64(AccumulatedTICIntensity);
      }
      if (RetentionTimeMsec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteInt32(RetentionTimeMsec);
      }
      if (LoopNum != 0) {
        // Field 70 gives (70 << 3) | 0 = 560 = 4 * 128 + 48, written as 176, 4. Since LoopNum is
        // unsigned, it never takes the 10-byte negative encoding.
        output.WriteRawTag(176, 4);
        output.WriteUInt32(LoopNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AccumulatedTICIntensity != 0L) {
        // For example, AccumulatedTICIntensity = 100000 costs 2 tag bytes plus 3 varint bytes,
        // since 100000 lies between 16384 and 2097151, for 5 bytes in all.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(AccumulatedTICIntensity);
      }
      if (RetentionTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RetentionTimeMsec);
      }
      if (LoopNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoopInfo other) {
      // A null other is ignored, and fields equal to 0 in other leave the current values in place.
      if (other == null) {
        return;
      }
      if (other.AccumulatedTICIntensity != 0L) {
        AccumulatedTICIntensity = other.AccumulatedTICIntensity;
      }
      if (other.RetentionTimeMsec != 0) {
        RetentionTimeMsec = other.RetentionTimeMsec;
      }
      if (other.LoopNum != 0) {
        LoopNum = other.LoopNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops to the end of the input. 400, 480 and 560 are the decoded tags of fields 50, 60 and
      // 70, and any other tag is skipped. When an entry is read through the list codec, the input
      // is limited to that entry's length, so the loop stops at the end of the entry.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 400: {
            AccumulatedTICIntensity = input.ReadInt64();
            break;
          }
          case 480: {
            RetentionTimeMsec = input.ReadInt32();
            break;
          }
          case 560: {
            LoopNum = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
