/*
 * Two protobuf message types hold channel settings and range entries, and each can copy, compare,
 * hash, serialize, size and parse itself. WriteTo, CalculateSize and the stream form of MergeFrom
 * must agree on the same tag numbers, because the size is computed before anything is written. A
 * scalar equal to zero or false is left out of the hash, the output, the size and the merge, so an
 * explicit zero cannot be told apart from an unset field. SIMChParameter also carries a repeated
 * bool list and a repeated EventVoltage list, and merging appends to these lists rather than
 * replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
  /// <summary>SIM Ch別パラメータ</summary>
  public sealed class SIMChParameter : pb::IMessage<SIMChParameter> {
    /// <summary>
    /// One shared parser whose factory builds a fresh empty instance each time it parses.
    /// </summary>
    private static readonly pb::MessageParser<SIMChParameter> _parser = new pb::MessageParser<SIMChParameter>(() => new SIMChParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SIMChParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position in the shared reflection descriptor, so index 8 must
      // match where SIMChParameter sits in that descriptor's message list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SIMChParameter() {
    }

    /// <summary>
    /// Copies the five scalar fields by value and clones both lists, so adding to or removing from
    /// the copy's lists leaves the source's lists unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SIMChParameter(SIMChParameter other) : this() {
      q1Mz10Mu_ = other.q1Mz10Mu_;
      q1MicroScanWidth10Mu_ = other.q1MicroScanWidth10Mu_;
      dwellTime10Us_ = other.dwellTime10Us_;
      loopTimeWeight_ = other.loopTimeWeight_;
      settlingtime10Us_ = other.settlingtime10Us_;
      analogOutputChList_ = other.analogOutputChList_.Clone();
      chVoltageList_ = other.chVoltageList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SIMChParameter Clone() {
      return new SIMChParameter(this);
    }

    /// <summary>Field number for the "q1MZ_10MU" field.</summary>
    public const int Q1Mz10MuFieldNumber = 10;
    private uint q1Mz10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1Mz10Mu {
      get { return q1Mz10Mu_; }
      set {
        q1Mz10Mu_ = value;
      }
    }

    /// <summary>Field number for the "q1MicroScanWidth_10MU" field.</summary>
    public const int Q1MicroScanWidth10MuFieldNumber = 30;
    private uint q1MicroScanWidth10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Q1MicroScanWidth10Mu {
      get { return q1MicroScanWidth10Mu_; }
      set {
        q1MicroScanWidth10Mu_ = value;
      }
    }

    /// <summary>Field number for the "dwellTime_10US" field.</summary>
    public const int DwellTime10UsFieldNumber = 50;
    private uint dwellTime10Us_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DwellTime10Us {
      get { return dwellTime10Us_; }
      set {
        dwellTime10Us_ = value;
      }
    }

    /// <summary>Field number for the "loopTimeWeight" field.</summary>
    public const int LoopTimeWeightFieldNumber = 60;
    private uint loopTimeWeight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoopTimeWeight {
      get { return loopTimeWeight_; }
      set {
        loopTimeWeight_ = value;
      }
    }

    /// <summary>Field number for the "settlingtime_10US" field.</summary>
    public const int Settlingtime10UsFieldNumber = 70;
    private uint settlingtime10Us_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Settlingtime10Us {
      get { return settlingtime10Us_; }
      set {
        settlingtime10Us_ = value;
      }
    }

    /// <summary>Field number for the "analogOutputCh_list" field.</summary>
    public const int AnalogOutputChListFieldNumber = 80;
    /// <summary>
    /// Codec for field 80 in packed form: tag 642 is (80 &lt;&lt; 3) | 2, the length-delimited wire
    /// type, which wraps all the bools in one block.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_analogOutputChList_codec
        = pb::FieldCodec.ForBool(642);
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents in place and never
    /// swap the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<bool> analogOutputChList_ = new pbc::RepeatedField<bool>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<bool> AnalogOutputChList {
      get { return analogOutputChList_; }
    }

    /// <summary>Field number for the "Ch_voltage_list" field.</summary>
    public const int ChVoltageListFieldNumber = 100;
    /// <summary>
    /// Codec for field 100: tag 802 is (100 &lt;&lt; 3) | 2, and each element is read through
    /// EventVoltage.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.EventVoltage> _repeated_chVoltageList_codec
        = pb::FieldCodec.ForMessage(802, global::Calvetix.SYLEDOR.EventVoltage.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage> chVoltageList_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.SYLEDOR.EventVoltage> ChVoltageList {
      get { return chVoltageList_; }
    }

    /// <summary>
    /// Casting with "as" turns a value of any other type into null, which the typed Equals then
    /// treats as not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SIMChParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SIMChParameter other) {
      // Null is never equal, and the same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Q1Mz10Mu != other.Q1Mz10Mu) return false;
      if (Q1MicroScanWidth10Mu != other.Q1MicroScanWidth10Mu) return false;
      if (DwellTime10Us != other.DwellTime10Us) return false;
      if (LoopTimeWeight != other.LoopTimeWeight) return false;
      if (Settlingtime10Us != other.Settlingtime10Us) return false;
      // RepeatedField equality compares count and elements in order, so the same values in a
      // different order are not equal.
      if(!analogOutputChList_.Equals(other.analogOutputChList_)) return false;
      if(!chVoltageList_.Equals(other.chVoltageList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each non-zero field, so a message with every field at its
      // default hashes to 1. That matches Equals, because equal messages have the same non-zero
      // fields.
      int hash = 1;
      if (Q1Mz10Mu != 0) hash ^= Q1Mz10Mu.GetHashCode();
      if (Q1MicroScanWidth10Mu != 0) hash ^= Q1MicroScanWidth10Mu.GetHashCode();
      if (DwellTime10Us != 0) hash ^= DwellTime10Us.GetHashCode();
      if (LoopTimeWeight != 0) hash ^= LoopTimeWeight.GetHashCode();
      if (Settlingtime10Us != 0) hash ^= Settlingtime10Us.GetHashCode();
      hash ^= analogOutputChList_.GetHashCode();
      hash ^= chVoltageList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte sequence is the field number shifted left by three with wire type 0
      // (varint), written as a varint. Field 10 gives 80, which fits in one byte, while field 30
      // gives 240, which is 0xF0 with the continuation bit set and needs the second byte 1.
      if (Q1Mz10Mu != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Q1Mz10Mu);
      }
      if (Q1MicroScanWidth10Mu != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(Q1MicroScanWidth10Mu);
      }
      if (DwellTime10Us != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(DwellTime10Us);
      }
      if (LoopTimeWeight != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(LoopTimeWeight);
      }
      if (Settlingtime10Us != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(Settlingtime10Us);
      }
      // The lists go last, after the scalar fields in field-number order, and an empty list writes
      // nothing.
      analogOutputChList_.WriteTo(output, _repeated_analogOutputChList_codec);
      chVoltageList_.WriteTo(output, _repeated_chVoltageList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits, or a caller that sizes a buffer first will get
      // a mismatch.
      int size = 0;
      if (Q1Mz10Mu != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Q1Mz10Mu);
      }
      if (Q1MicroScanWidth10Mu != 0) {
        // Two bytes of tag plus the varint length. For example, a value of 300 needs two varint
        // bytes (300 is at least 128 but under 16384), so this adds 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1MicroScanWidth10Mu);
      }
      if (DwellTime10Us != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DwellTime10Us);
      }
      if (LoopTimeWeight != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopTimeWeight);
      }
      if (Settlingtime10Us != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Settlingtime10Us);
      }
      // The lists size themselves with the same codecs WriteTo uses, including the packed length
      // prefix for the bools.
      size += analogOutputChList_.CalculateSize(_repeated_analogOutputChList_codec);
      size += chVoltageList_.CalculateSize(_repeated_chVoltageList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SIMChParameter other) {
      // Merging from null does nothing and throws nothing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a zero in other never clears a value already set here.
      if (other.Q1Mz10Mu != 0) {
        Q1Mz10Mu = other.Q1Mz10Mu;
      }
      if (other.Q1MicroScanWidth10Mu != 0) {
        Q1MicroScanWidth10Mu = other.Q1MicroScanWidth10Mu;
      }
      if (other.DwellTime10Us != 0) {
        DwellTime10Us = other.DwellTime10Us;
      }
      if (other.LoopTimeWeight != 0) {
        LoopTimeWeight = other.LoopTimeWeight;
      }
      if (other.Settlingtime10Us != 0) {
        Settlingtime10Us = other.Settlingtime10Us;
      }
      // Appends other's entries after the current ones. Merging the same message twice doubles
      // both lists.
      analogOutputChList_.Add(other.analogOutputChList_);
      chVoltageList_.Add(other.chVoltageList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are read past and dropped, not kept, so a round trip through this class
            // loses them.
            input.SkipLastField();
            break;
          case 80: {
            Q1Mz10Mu = input.ReadUInt32();
            break;
          }
          // The full tag value is matched, so 240 here is the same two bytes 240, 1 that WriteTo
          // emits for field 30.
          case 240: {
            Q1MicroScanWidth10Mu = input.ReadUInt32();
            break;
          }
          case 400: {
            DwellTime10Us = input.ReadUInt32();
            break;
          }
          case 480: {
            LoopTimeWeight = input.ReadUInt32();
            break;
          }
          case 560: {
            Settlingtime10Us = input.ReadUInt32();
            break;
          }
          // Accepts field 80 both packed (642) and as separate varint entries (640, wire type 0).
          // AddEntriesFrom handles either form, so either encoding parses.
          case 642:
          case 640: {
            analogOutputChList_.AddEntriesFrom(input, _repeated_analogOutputChList_codec);
            break;
          }
          // Each entry is a length-delimited EventVoltage that is parsed and appended to the list.
          case 802: {
            chVoltageList_.AddEntriesFrom(input, _repeated_chVoltageList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>SIM chリスト情報</summary>
  public sealed class AnalogListTable : pb::IMessage<AnalogListTable> {
    /// <summary>
    /// Shared parser that creates an empty AnalogListTable before each parse.
    /// </summary>
    private static readonly pb::MessageParser<AnalogListTable> _parser = new pb::MessageParser<AnalogListTable>(() => new AnalogListTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AnalogListTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the same shared descriptor, directly after SIMChParameter's index 8.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogListTable() {
    }

    /// <summary>
    /// All four fields are value types, so copying the fields gives an independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogListTable(AnalogListTable other) : this() {
      startMz10Mu_ = other.startMz10Mu_;
      endMz10Mu_ = other.endMz10Mu_;
      isFakeWhenPeakNotFound_ = other.isFakeWhenPeakNotFound_;
      outputChannel_ = other.outputChannel_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AnalogListTable Clone() {
      return new AnalogListTable(this);
    }

    /// <summary>Field number for the "startMz_10MU" field.</summary>
    public const int StartMz10MuFieldNumber = 10;
    private uint startMz10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartMz10Mu {
      get { return startMz10Mu_; }
      set {
        startMz10Mu_ = value;
      }
    }

    /// <summary>Field number for the "endMz_10MU" field.</summary>
    public const int EndMz10MuFieldNumber = 20;
    private uint endMz10Mu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndMz10Mu {
      get { return endMz10Mu_; }
      set {
        endMz10Mu_ = value;
      }
    }

    /// <summary>Field number for the "isFakeWhenPeakNotFound" field.</summary>
    public const int IsFakeWhenPeakNotFoundFieldNumber = 30;
    private bool isFakeWhenPeakNotFound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFakeWhenPeakNotFound {
      get { return isFakeWhenPeakNotFound_; }
      set {
        isFakeWhenPeakNotFound_ = value;
      }
    }

    /// <summary>Field number for the "outputChannel" field.</summary>
    public const int OutputChannelFieldNumber = 40;
    private uint outputChannel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OutputChannel {
      get { return outputChannel_; }
      set {
        outputChannel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AnalogListTable);
    }

    /// <summary>
    /// Compares the four fields in order, with null and same-reference handled first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AnalogListTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartMz10Mu != other.StartMz10Mu) return false;
      if (EndMz10Mu != other.EndMz10Mu) return false;
      if (IsFakeWhenPeakNotFound != other.IsFakeWhenPeakNotFound) return false;
      if (OutputChannel != other.OutputChannel) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (StartMz10Mu != 0) hash ^= StartMz10Mu.GetHashCode();
      if (EndMz10Mu != 0) hash ^= EndMz10Mu.GetHashCode();
      // The bool counts toward the hash only when true, so false and unset hash the same way.
      if (IsFakeWhenPeakNotFound != false) hash ^= IsFakeWhenPeakNotFound.GetHashCode();
      if (OutputChannel != 0) hash ^= OutputChannel.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags are 80, 160, 240 and 320 for fields 10, 20, 30 and 40. Every tag past the first needs
      // two varint bytes.
      if (StartMz10Mu != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(StartMz10Mu);
      }
      if (EndMz10Mu != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(EndMz10Mu);
      }
      if (IsFakeWhenPeakNotFound != false) {
        // The bool is written as a varint and only when true.
        output.WriteRawTag(240, 1);
        output.WriteBool(IsFakeWhenPeakNotFound);
      }
      if (OutputChannel != 0) {
        // Tag 320 is 0x140, written as the low seven bits with the continuation bit (192) followed
        // by 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(OutputChannel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each term must match the bytes written for the same field in WriteTo.
      int size = 0;
      if (StartMz10Mu != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartMz10Mu);
      }
      if (EndMz10Mu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMz10Mu);
      }
      if (IsFakeWhenPeakNotFound != false) {
        // A true bool always takes three bytes: two for tag 240 and one for the value.
        size += 1 + 2;
      }
      if (OutputChannel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OutputChannel);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AnalogListTable other) {
      // A null source is ignored, and a false or zero field in other leaves this message's value
      // unchanged.
      if (other == null) {
        return;
      }
      if (other.StartMz10Mu != 0) {
        StartMz10Mu = other.StartMz10Mu;
      }
      if (other.EndMz10Mu != 0) {
        EndMz10Mu = other.EndMz10Mu;
      }
      if (other.IsFakeWhenPeakNotFound != false) {
        IsFakeWhenPeakNotFound = other.IsFakeWhenPeakNotFound;
      }
      if (other.OutputChannel != 0) {
        OutputChannel = other.OutputChannel;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until the input is exhausted, and a repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised fields are skipped and discarded.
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
          // Tag 240 is field 30 with wire type 0, read as a bool.
          case 240: {
            IsFakeWhenPeakNotFound = input.ReadBool();
            break;
          }
          // Tag 320 is field 40, OutputChannel.
          case 320: {
            OutputChannel = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
