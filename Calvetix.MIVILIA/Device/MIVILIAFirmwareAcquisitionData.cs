/*
 * Defines two Google.Protobuf message classes for acquisition data, ScanData and SimData. ScanData
 * carries a start position, integration and rate settings, and parallel lists of intensities and
 * saturation flags. ToSpectrum turns these into evenly spaced data points, and GetCentroidSpectrum
 * hands the message to a separate converter. SimData holds only a list of SimCh messages and
 * likewise delegates centroiding. Both classes follow the same protobuf cycle: WriteTo and
 * CalculateSize emit only non-default fields with precomputed tags, and MergeFrom reads tags until
 * the stream ends. Parser and Descriptor tie each class to its reflection descriptor by index.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// One scan's profile data; Intensities and IsSaturatedList are read together by index, so entry
  /// i of each describes the same point.
  /// </summary>
  public sealed class ScanData : pb::IMessage<ScanData> {
    /// <summary>
    /// First point's position in ToSpectrum; each later point is offset from it by a fixed step.
    /// </summary>
    private uint startMz10Mu_;
    /// <summary>
    /// START 質量数
    /// </summary>
    public const int StartMz10MuFieldNumber = 10;

    private uint endMz10Mu_;
    /// <summary>
    /// END 質量数
    /// </summary>
    public const int EndMz10MuFieldNumber = 20;

    private uint repeatTimes_;
    /// <summary>
    /// データ積算回数
    /// </summary>
    public const int RepeatTimesFieldNumber = 40;

    /// <summary>
    /// Divisor for the ToSpectrum step; 0 leaves every point at StartMz10Mu.
    /// </summary>
    private uint countPerDa_;
    /// <summary>
    /// 分解能
    /// </summary>
    public const int CountPerDaFieldNumber = 50;

    /// <summary>
    /// Readonly and created once, so callers fill it through the Intensities getter rather than
    /// replacing it; encoded as field 80.
    /// </summary>
    private readonly pbc::RepeatedField<uint> intensities_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// 積算強度リスト
    /// </summary>
    public const int IntensitiesFieldNumber = 80;
    /// <summary>
    /// 壊れている（積算回数が多いと、強度の値が大きくレンジを超えたと判断して飽和フラグがON）
    /// </summary>
    public const int IsSaturatedListFieldNumber = 90;
    /// <summary>
    /// Parallel to intensities_; ToSpectrum reads it at every index of Intensities, so it must be
    /// at least as long.
    /// </summary>
    private readonly pbc::RepeatedField<bool> isSaturatedList_ = new pbc::RepeatedField<bool>();

    ///<summary>
    ///Profile To Centroid変換
    ///</summary>
    public CentroidSpectrum GetCentroidSpectrum( BaseLevelData baseLevel, AcquisitionEventMIVILIA acqEvent, EventHeader eventHeader, uint threshold )
    {
      // Passes this message and all arguments straight to the converter; the result comes entirely
      // from that call.
      return Calvetix.MIVILIA.ProtobufProfileToCentroidConverter.CalculateScanCentroidSpectrum(
          scanData:     this,
          acqEvent:     acqEvent,
          eventHeader : eventHeader,
          baseLevel:    baseLevel,
          threshold:    threshold);
    }

    /// <summary>
    /// 質量スペクトルを生成する（Centroidではない）
    /// </summary>
    public scg::ICollection<MassSpectrumDataPoint> ToSpectrum()
    {
      // Builds a fresh List on each call, so changing the result does not touch the message.
      var spectrum = new scg::List<MassSpectrumDataPoint>();
      uint mz10mu = this.StartMz10Mu;
      // The step is 100 divided by CountPerDa in integer arithmetic: CountPerDa 20 gives 5,
      // CountPerDa 3 gives 33 (remainder dropped), and any value above 100 gives 0. The zero check
      // keeps the division from throwing.
      uint rate10muPerYi = (this.CountPerDa > 0) ? ( 100 / this.CountPerDa ) : 0;
      // One output point per intensity; if IsSaturatedList has fewer entries, the indexer throws
      // when idx reaches its count.
      for( int idx = 0; idx < this.Intensities.Count; idx++ )
      {
        var dataPoint = new MassSpectrumDataPoint
        {
            Mz_0_0001u   = Calvetix.MIVILIA.MzConverter.From10muTo100uu(mz10mu),
            Intensity    = this.Intensities[idx],
            IsSaturate   = this.IsSaturatedList[idx],
        };
        spectrum.Add( dataPoint );
        // Points go at StartMz10Mu, StartMz10Mu + step, StartMz10Mu + 2×step and so on; EndMz10Mu
        // plays no part.
        mz10mu += rate10muPerYi;
      }
      return spectrum;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ScanData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is this message's position in the file descriptor's message list; it must match
      // the order in the reflection class.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ScanData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ScanData(ScanData other) : this() {
      // Scalars are copied by value, and the two lists are cloned below so the copy shares no list
      // with the source.
      startMz10Mu_ = other.startMz10Mu_;
      endMz10Mu_ = other.endMz10Mu_;
      repeatTimes_ = other.repeatTimes_;
      countPerDa_ = other.countPerDa_;
      intensities_ = other.intensities_.Clone();
      isSaturatedList_ = other.isSaturatedList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ScanData Clone() {
      return new ScanData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartMz10Mu {
      get { return startMz10Mu_; }
      set {
        startMz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndMz10Mu {
      get { return endMz10Mu_; }
      set {
        endMz10Mu_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RepeatTimes {
      get { return repeatTimes_; }
      set {
        repeatTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CountPerDa {
      get { return countPerDa_; }
      set {
        countPerDa_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Intensities {
      get { return intensities_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<bool> IsSaturatedList {
      get { return isSaturatedList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ScanData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ScanData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartMz10Mu != other.StartMz10Mu) return false;
      if (EndMz10Mu != other.EndMz10Mu) return false;
      if (RepeatTimes != other.RepeatTimes) return false;
      if (CountPerDa != other.CountPerDa) return false;
      // RepeatedField equality compares element by element, so lists must match in length, order
      // and values.
      if(!intensities_.Equals(other.intensities_)) return false;
      if(!isSaturatedList_.Equals(other.isSaturatedList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero scalars are skipped, so a field left at its default adds nothing to the hash.
      if (StartMz10Mu != 0) hash ^= StartMz10Mu.GetHashCode();
      if (EndMz10Mu != 0) hash ^= EndMz10Mu.GetHashCode();
      if (RepeatTimes != 0) hash ^= RepeatTimes.GetHashCode();
      if (CountPerDa != 0) hash ^= CountPerDa.GetHashCode();
      hash ^= intensities_.GetHashCode();
      hash ^= isSaturatedList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 leaves out zero scalars; tag 80 is field 10 with varint wire type (10 × 8 + 0).
      if (StartMz10Mu != 0) {
        output.WriteRawTag((byte)80);
        output.WriteUInt32(StartMz10Mu);
      }
      if (EndMz10Mu != 0) {
        // Field 20 gives tag 160, which needs two varint bytes: 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(EndMz10Mu);
      }
      if (RepeatTimes != 0) {
        // Field 40 gives tag 320, encoded as varint bytes 192 and 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(RepeatTimes);
      }
      if (CountPerDa != 0) {
        // Field 50 gives tag 400, encoded as varint bytes 144 and 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(CountPerDa);
      }
      // The codecs below carry packed tags, so each list is written as one length-delimited block.
      intensities_.WriteTo(output, _repeated_intensities_codec);
      isSaturatedList_.WriteTo(output, _repeated_isSaturatedList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartMz10Mu != 0) {
        // Adds 1 here because tag 80 fits in one byte; the other scalars add 2 to match their
        // two-byte tags.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartMz10Mu);
      }
      if (EndMz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMz10Mu);
      }
      if (RepeatTimes != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RepeatTimes);
      }
      if (CountPerDa != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CountPerDa);
      }
      size += intensities_.CalculateSize(_repeated_intensities_codec);
      size += isSaturatedList_.CalculateSize(_repeated_isSaturatedList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ScanData other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a zero in other cannot clear a value already set here.
      if (other.StartMz10Mu != 0) {
        StartMz10Mu = other.StartMz10Mu;
      }
      if (other.EndMz10Mu != 0) {
        EndMz10Mu = other.EndMz10Mu;
      }
      if (other.RepeatTimes != 0) {
        RepeatTimes = other.RepeatTimes;
      }
      if (other.CountPerDa != 0) {
        CountPerDa = other.CountPerDa;
      }
      // Lists are appended, not replaced, so merging twice repeats the entries.
      intensities_.Add(other.intensities_);
      isSaturatedList_.Add(other.isSaturatedList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, since this class keeps no unknown-field
            // store.
            input.SkipLastField();
            break;
          case 80: {
            StartMz10Mu = input.ReadUInt32();
            break;
          }
          case 160: {
            EndMz10Mu = input.ReadUInt32();
            break;
          }
          case 320: {
            RepeatTimes = input.ReadUInt32();
            break;
          }
          case 400: {
            CountPerDa = input.ReadUInt32();
            break;
          }
          // 642 is field 80 packed and 640 is the same field as single varints; both forms are
          // read into the list.
          case 642:
          case 640: {
            intensities_.AddEntriesFrom(input, _repeated_intensities_codec);
            break;
          }
          case 722:
          case 720: {
            isSaturatedList_.AddEntriesFrom(input, _repeated_isSaturatedList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ScanData> _parser = new pb::MessageParser<ScanData>(() => new ScanData());
    /// <summary>
    /// Built with the packed tag 642, which sets the form that WriteTo emits.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_intensities_codec
        = pb::FieldCodec.ForUInt32(642);
    private static readonly pb::FieldCodec<bool> _repeated_isSaturatedList_codec
        = pb::FieldCodec.ForBool(722);
  }

  /// <summary>
  /// Holds only a list of SimCh channel messages; centroiding is left to the converter.
  /// </summary>
  public sealed class SimData : pb::IMessage<SimData> {

    /// <summary>
    /// Field 30, wire tag 242 (30 × 8 + 2, length-delimited), one SimCh per entry.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.SimCh> channelDataList_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.SimCh>();
    public const int ChannelDataListFieldNumber = 30;

    public CentroidSpectrum GetCentroidSpectrum(float baseLevelIntensity, EventHeader eventHeader)
    {
      // Hands over the whole message with the base level intensity and header; the result comes
      // from the converter.
      return Calvetix.MIVILIA.ProtobufProfileToCentroidConverter.CalculateSIMCentroidSpectrum(this, baseLevelIntensity, eventHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SimData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the same file descriptor as ScanData.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimData(SimData other) : this() {
      // Clone also clones each SimCh, so the copy's channels are independent of the source.
      channelDataList_ = other.channelDataList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimData Clone() {
      return new SimData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.SimCh> ChannelDataList {
      get { return channelDataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SimData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SimData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!channelDataList_.Equals(other.channelDataList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= channelDataList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      channelDataList_.WriteTo(output, _repeated_channelDataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += channelDataList_.CalculateSize(_repeated_channelDataList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SimData other) {
      if (other == null) {
        return;
      }
      // Appends the other message's channels after the existing ones.
      channelDataList_.Add(other.channelDataList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each tag 242 occurrence parses one SimCh and appends it.
          case 242: {
            channelDataList_.AddEntriesFrom(input, _repeated_channelDataList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<SimData> _parser = new pb::MessageParser<SimData>(() => new SimData());
    /// <summary>
    /// Uses SimCh.Parser to build each channel from its length-delimited bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.SimCh> _repeated_channelDataList_codec
        = pb::FieldCodec.ForMessage(242, global::Calvetix.MIVILIA.Device.SimCh.Parser);
  }
}
#endregion Designer generated code
