/*
 * Holds eighteen unsigned 32-bit counters in one protobuf message and converts them to and from
 * the protobuf binary wire format. Values come in through the property setters, through MergeFrom
 * with another instance, or through MergeFrom with a CodedInputStream, which the static Parser
 * runs on a fresh instance. Values go out through WriteTo, and CalculateSize predicts how many
 * bytes it will write. A zero value is treated as absent throughout: it is never written, never
 * copied by a merge and never mixed into the hash. The message is found through the shared file
 * descriptor, so reflection-based tools such as the JSON formatter used by ToString can walk its
 * fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  /// <summary>
  ///運転時間
  /// </summary>
  public sealed class RunningTimeMSNT : pb::IMessage<RunningTimeMSNT> {
    /// <summary>
    /// One parser is shared by all callers. Its factory calls the parameterless constructor, so
    /// each parse starts from an all-zero message before the stream fields are merged in.
    /// </summary>
    private static readonly pb::MessageParser<RunningTimeMSNT> _parser = new pb::MessageParser<RunningTimeMSNT>(() => new RunningTimeMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RunningTimeMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up at position 6 in the file-level descriptor's message list, so the
      // index has to follow the order in which the schema declares its messages.
      get { return MIVILIAFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[6]; }
    }

    /// <summary>
    /// Explicit interface implementation, so code that holds only an IMessage reaches the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every counter at its default of zero, the state the Parser factory and the copy
    /// constructor both rely on.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RunningTimeMSNT() {
    }

    /// <summary>
    /// Copies every field one by one. All eighteen are uint values, so the new instance shares no
    /// state with other, and later changes to either one leave the other untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RunningTimeMSNT(RunningTimeMSNT other) : this() {
      totalOperationTimeMin_ = other.totalOperationTimeMin_;
      fP1OperationTimeMin_ = other.fP1OperationTimeMin_;
      fP1FilterOperationTimeMin_ = other.fP1FilterOperationTimeMin_;
      fP1OilOperationTimeMin_ = other.fP1OilOperationTimeMin_;
      fP2OperationTimeMin_ = other.fP2OperationTimeMin_;
      fP2FilterOperationTimeMin_ = other.fP2FilterOperationTimeMin_;
      fP2OilOperationTimeMin_ = other.fP2OilOperationTimeMin_;
      tMPOperationTimeMin_ = other.tMPOperationTimeMin_;
      iGOperationTimeMin_ = other.iGOperationTimeMin_;
      iSOperationTimeMin_ = other.iSOperationTimeMin_;
      filament1OperationTimeMin_ = other.filament1OperationTimeMin_;
      filament2OperationTimeMin_ = other.filament2OperationTimeMin_;
      detectorOperationTimeMin_ = other.detectorOperationTimeMin_;
      standardSample1OperationTimeMin_ = other.standardSample1OperationTimeMin_;
      standardSample2OperationTimeMin_ = other.standardSample2OperationTimeMin_;
      detectorPolaritySwitchCount_ = other.detectorPolaritySwitchCount_;
      detectorProtectCount_ = other.detectorProtectCount_;
      detectorSaturationCount_ = other.detectorSaturationCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RunningTimeMSNT Clone() {
      // Deep copy through the copy constructor; there are no nested messages or collections to
      // duplicate separately.
      return new RunningTimeMSNT(this);
    }

    /// <summary>Field number for the "TotalOperationTimeMin" field.</summary>
    public const int TotalOperationTimeMinFieldNumber = 10;
    /// <summary>
    /// Field 10 is the only field whose tag (10 &lt;&lt; 3 = 80) fits in one varint byte, which is
    /// why CalculateSize charges it 1 tag byte while every other field costs 2.
    /// </summary>
    private uint totalOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalOperationTimeMin {
      get { return totalOperationTimeMin_; }
      set {
        totalOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "FP1OperationTimeMin" field.</summary>
    public const int FP1OperationTimeMinFieldNumber = 20;
    private uint fP1OperationTimeMin_;
    /// <summary>
    ///前段ポンプ・上段
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FP1OperationTimeMin {
      get { return fP1OperationTimeMin_; }
      set {
        fP1OperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "FP1FilterOperationTimeMin" field.</summary>
    public const int FP1FilterOperationTimeMinFieldNumber = 30;
    private uint fP1FilterOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FP1FilterOperationTimeMin {
      get { return fP1FilterOperationTimeMin_; }
      set {
        fP1FilterOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "FP1OilOperationTimeMin" field.</summary>
    public const int FP1OilOperationTimeMinFieldNumber = 160;
    /// <summary>
    /// Carries field number 160 although it is declared between fields 30 and 170. The wire code
    /// orders fields by number, so WriteTo emits this value near the end, after field 150.
    /// </summary>
    private uint fP1OilOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FP1OilOperationTimeMin {
      get { return fP1OilOperationTimeMin_; }
      set {
        fP1OilOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "FP2OperationTimeMin" field.</summary>
    public const int FP2OperationTimeMinFieldNumber = 170;
    /// <summary>
    /// Field numbers 170 and 180 put this counter and the next one at the very end of the WriteTo
    /// output.
    /// </summary>
    private uint fP2OperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FP2OperationTimeMin {
      get { return fP2OperationTimeMin_; }
      set {
        fP2OperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "FP2FilterOperationTimeMin" field.</summary>
    public const int FP2FilterOperationTimeMinFieldNumber = 180;
    private uint fP2FilterOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FP2FilterOperationTimeMin {
      get { return fP2FilterOperationTimeMin_; }
      set {
        fP2FilterOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "FP2OilOperationTimeMin" field.</summary>
    public const int FP2OilOperationTimeMinFieldNumber = 40;
    /// <summary>
    /// Field number 40 places this value fourth on the wire, right after field 30, even though it
    /// is declared after the FP2 operation and filter counters.
    /// </summary>
    private uint fP2OilOperationTimeMin_;
    /// <summary>
    ///前段ポンプ・下段
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FP2OilOperationTimeMin {
      get { return fP2OilOperationTimeMin_; }
      set {
        fP2OilOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "TMPOperationTimeMin" field.</summary>
    public const int TMPOperationTimeMinFieldNumber = 50;
    private uint tMPOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TMPOperationTimeMin {
      get { return tMPOperationTimeMin_; }
      set {
        tMPOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "IGOperationTimeMin" field.</summary>
    public const int IGOperationTimeMinFieldNumber = 60;
    private uint iGOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint IGOperationTimeMin {
      get { return iGOperationTimeMin_; }
      set {
        iGOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "ISOperationTimeMin" field.</summary>
    public const int ISOperationTimeMinFieldNumber = 70;
    private uint iSOperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ISOperationTimeMin {
      get { return iSOperationTimeMin_; }
      set {
        iSOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "Filament1OperationTimeMin" field.</summary>
    public const int Filament1OperationTimeMinFieldNumber = 80;
    private uint filament1OperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Filament1OperationTimeMin {
      get { return filament1OperationTimeMin_; }
      set {
        filament1OperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "Filament2OperationTimeMin" field.</summary>
    public const int Filament2OperationTimeMinFieldNumber = 90;
    private uint filament2OperationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Filament2OperationTimeMin {
      get { return filament2OperationTimeMin_; }
      set {
        filament2OperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "DetectorOperationTimeMin" field.</summary>
    public const int DetectorOperationTimeMinFieldNumber = 100;
    private uint detectorOperationTimeMin_;
    /// <summary>
    ///検出器
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorOperationTimeMin {
      get { return detectorOperationTimeMin_; }
      set {
        detectorOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "StandardSample1OperationTimeMin" field.</summary>
    public const int StandardSample1OperationTimeMinFieldNumber = 110;
    private uint standardSample1OperationTimeMin_;
    /// <summary>
    ///リザーブ 内部標準サンプル$FOA
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StandardSample1OperationTimeMin {
      get { return standardSample1OperationTimeMin_; }
      set {
        standardSample1OperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "StandardSample2OperationTimeMin" field.</summary>
    public const int StandardSample2OperationTimeMinFieldNumber = 120;
    private uint standardSample2OperationTimeMin_;
    /// <summary>
    ///リザーブ 内部標準サンプル$FOB
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StandardSample2OperationTimeMin {
      get { return standardSample2OperationTimeMin_; }
      set {
        standardSample2OperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "DetectorPolaritySwitchCount" field.</summary>
    public const int DetectorPolaritySwitchCountFieldNumber = 130;
    private uint detectorPolaritySwitchCount_;
    /// <summary>
    ///検出器極性切替      IS切替              
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorPolaritySwitchCount {
      get { return detectorPolaritySwitchCount_; }
      set {
        detectorPolaritySwitchCount_ = value;
      }
    }

    /// <summary>Field number for the "DetectorProtectCount" field.</summary>
    public const int DetectorProtectCountFieldNumber = 140;
    private uint detectorProtectCount_;
    /// <summary>
    ///検出器保護                空IDL
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorProtectCount {
      get { return detectorProtectCount_; }
      set {
        detectorProtectCount_ = value;
      }
    }

    /// <summary>Field number for the "DetectorSaturationCount" field.</summary>
    public const int DetectorSaturationCountFieldNumber = 150;
    private uint detectorSaturationCount_;
    /// <summary>
    ///検出器Saturation           
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DetectorSaturationCount {
      get { return detectorSaturationCount_; }
      set {
        detectorSaturationCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Sends any object to the typed overload; an object of another type becomes null through the
      // as cast and so compares unequal.
      return Equals(other as RunningTimeMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RunningTimeMSNT other) {
      // Null is never equal, which also covers objects that were not RunningTimeMSNT.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance: skip the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field with no special case for zero, so two messages are equal exactly when
      // all eighteen values match, whether or not any of them was ever set explicitly.
      if (TotalOperationTimeMin != other.TotalOperationTimeMin) return false;
      if (FP1OperationTimeMin != other.FP1OperationTimeMin) return false;
      if (FP1FilterOperationTimeMin != other.FP1FilterOperationTimeMin) return false;
      if (FP1OilOperationTimeMin != other.FP1OilOperationTimeMin) return false;
      if (FP2OperationTimeMin != other.FP2OperationTimeMin) return false;
      if (FP2FilterOperationTimeMin != other.FP2FilterOperationTimeMin) return false;
      if (FP2OilOperationTimeMin != other.FP2OilOperationTimeMin) return false;
      if (TMPOperationTimeMin != other.TMPOperationTimeMin) return false;
      if (IGOperationTimeMin != other.IGOperationTimeMin) return false;
      if (ISOperationTimeMin != other.ISOperationTimeMin) return false;
      if (Filament1OperationTimeMin != other.Filament1OperationTimeMin) return false;
      if (Filament2OperationTimeMin != other.Filament2OperationTimeMin) return false;
      if (DetectorOperationTimeMin != other.DetectorOperationTimeMin) return false;
      if (StandardSample1OperationTimeMin != other.StandardSample1OperationTimeMin) return false;
      if (StandardSample2OperationTimeMin != other.StandardSample2OperationTimeMin) return false;
      if (DetectorPolaritySwitchCount != other.DetectorPolaritySwitchCount) return false;
      if (DetectorProtectCount != other.DetectorProtectCount) return false;
      if (DetectorSaturationCount != other.DetectorSaturationCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field. Because uint.GetHashCode of 0 is
      // 0, skipping zeros changes nothing, and messages that Equals treats as equal always get
      // equal hashes.
      int hash = 1;
      if (TotalOperationTimeMin != 0) hash ^= TotalOperationTimeMin.GetHashCode();
      if (FP1OperationTimeMin != 0) hash ^= FP1OperationTimeMin.GetHashCode();
      if (FP1FilterOperationTimeMin != 0) hash ^= FP1FilterOperationTimeMin.GetHashCode();
      if (FP1OilOperationTimeMin != 0) hash ^= FP1OilOperationTimeMin.GetHashCode();
      if (FP2OperationTimeMin != 0) hash ^= FP2OperationTimeMin.GetHashCode();
      if (FP2FilterOperationTimeMin != 0) hash ^= FP2FilterOperationTimeMin.GetHashCode();
      if (FP2OilOperationTimeMin != 0) hash ^= FP2OilOperationTimeMin.GetHashCode();
      if (TMPOperationTimeMin != 0) hash ^= TMPOperationTimeMin.GetHashCode();
      if (IGOperationTimeMin != 0) hash ^= IGOperationTimeMin.GetHashCode();
      if (ISOperationTimeMin != 0) hash ^= ISOperationTimeMin.GetHashCode();
      if (Filament1OperationTimeMin != 0) hash ^= Filament1OperationTimeMin.GetHashCode();
      if (Filament2OperationTimeMin != 0) hash ^= Filament2OperationTimeMin.GetHashCode();
      if (DetectorOperationTimeMin != 0) hash ^= DetectorOperationTimeMin.GetHashCode();
      if (StandardSample1OperationTimeMin != 0) hash ^= StandardSample1OperationTimeMin.GetHashCode();
      if (StandardSample2OperationTimeMin != 0) hash ^= StandardSample2OperationTimeMin.GetHashCode();
      if (DetectorPolaritySwitchCount != 0) hash ^= DetectorPolaritySwitchCount.GetHashCode();
      if (DetectorProtectCount != 0) hash ^= DetectorProtectCount.GetHashCode();
      if (DetectorSaturationCount != 0) hash ^= DetectorSaturationCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Builds a diagnostic JSON rendering with the protobuf JsonFormatter, which walks the fields
      // through Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each non-zero field as a varint tag followed by a varint value, in rising
      // field-number order (10, 20, 30, 40, 50 … 150, then 160, 170, 180), not in declaration
      // order. An all-zero message writes nothing. Tag 80 is field 10 shifted left three bits with
      // wire type 0 (varint); it is below 128, so it takes a single byte.
      if (TotalOperationTimeMin != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(TotalOperationTimeMin);
      }
      if (FP1OperationTimeMin != 0) {
        // Tag 160 (field 20 << 3) needs more than seven bits, so it is split ahead of time into
        // varint bytes: the low seven bits are 32, and adding the continuation bit gives 160; then
        // 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(FP1OperationTimeMin);
      }
      if (FP1FilterOperationTimeMin != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(FP1FilterOperationTimeMin);
      }
      // Field 40 (FP2OilOperationTimeMin) is written here, fourth, because output follows field
      // numbers. Its tag 320 encodes as 192, 2: the low bits are 64, plus the continuation bit,
      // then 320 >> 7 = 2.
      if (FP2OilOperationTimeMin != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(FP2OilOperationTimeMin);
      }
      if (TMPOperationTimeMin != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(TMPOperationTimeMin);
      }
      if (IGOperationTimeMin != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(IGOperationTimeMin);
      }
      if (ISOperationTimeMin != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(ISOperationTimeMin);
      }
      if (Filament1OperationTimeMin != 0) {
        output.WriteRawTag(128, 5);
        output.WriteUInt32(Filament1OperationTimeMin);
      }
      if (Filament2OperationTimeMin != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(Filament2OperationTimeMin);
      }
      if (DetectorOperationTimeMin != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(DetectorOperationTimeMin);
      }
      if (StandardSample1OperationTimeMin != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(StandardSample1OperationTimeMin);
      }
      if (StandardSample2OperationTimeMin != 0) {
        output.WriteRawTag(192, 7);
        output.WriteUInt32(StandardSample2OperationTimeMin);
      }
      if (DetectorPolaritySwitchCount != 0) {
        output.WriteRawTag(144, 8);
        output.WriteUInt32(DetectorPolaritySwitchCount);
      }
      if (DetectorProtectCount != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(DetectorProtectCount);
      }
      if (DetectorSaturationCount != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(DetectorSaturationCount);
      }
      // The three fields numbered 160, 170 and 180 come last. Tag 1280 (160 << 3) encodes as 128,
      // 10 because its low seven bits are zero. Likewise 1360 becomes 208, 10 and 1440 becomes
      // 160, 11.
      if (FP1OilOperationTimeMin != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(FP1OilOperationTimeMin);
      }
      if (FP2OperationTimeMin != 0) {
        output.WriteRawTag(208, 10);
        output.WriteUInt32(FP2OperationTimeMin);
      }
      if (FP2FilterOperationTimeMin != 0) {
        output.WriteRawTag(160, 11);
        output.WriteUInt32(FP2FilterOperationTimeMin);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // WriteTo writes exactly this many bytes for the same field values, so the two methods must
      // change together. For each non-zero field the size adds its tag bytes plus
      // ComputeUInt32Size of the value. Example: TotalOperationTimeMin = 300 and
      // DetectorProtectCount = 5, with all others zero, gives 1 + 2 (300 needs two varint bytes)
      // plus 2 + 1, so 6 in total.
      int size = 0;
      // One tag byte for field 10. Every other tag in this message lies between 128 and 16383, so
      // each takes exactly two varint bytes.
      if (TotalOperationTimeMin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalOperationTimeMin);
      }
      if (FP1OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FP1OperationTimeMin);
      }
      if (FP1FilterOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FP1FilterOperationTimeMin);
      }
      if (FP1OilOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FP1OilOperationTimeMin);
      }
      if (FP2OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FP2OperationTimeMin);
      }
      if (FP2FilterOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FP2FilterOperationTimeMin);
      }
      if (FP2OilOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FP2OilOperationTimeMin);
      }
      if (TMPOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOperationTimeMin);
      }
      if (IGOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGOperationTimeMin);
      }
      if (ISOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ISOperationTimeMin);
      }
      if (Filament1OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Filament1OperationTimeMin);
      }
      if (Filament2OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Filament2OperationTimeMin);
      }
      if (DetectorOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorOperationTimeMin);
      }
      if (StandardSample1OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StandardSample1OperationTimeMin);
      }
      if (StandardSample2OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StandardSample2OperationTimeMin);
      }
      if (DetectorPolaritySwitchCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorPolaritySwitchCount);
      }
      if (DetectorProtectCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorProtectCount);
      }
      if (DetectorSaturationCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorSaturationCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RunningTimeMSNT other) {
      // Merging null does nothing.
      if (other == null) {
        return;
      }
      // Overwrites a field only when other holds a non-zero value, so a merge can replace a
      // counter but never reset it to zero; setting the property directly is the only way to clear
      // one. Example: this.FP1OperationTimeMin = 50 and this.IGOperationTimeMin = 3, merged with
      // other where FP1OperationTimeMin = 0 and IGOperationTimeMin = 7, leaves FP1OperationTimeMin
      // at 50 and sets IGOperationTimeMin to 7.
      if (other.TotalOperationTimeMin != 0) {
        TotalOperationTimeMin = other.TotalOperationTimeMin;
      }
      if (other.FP1OperationTimeMin != 0) {
        FP1OperationTimeMin = other.FP1OperationTimeMin;
      }
      if (other.FP1FilterOperationTimeMin != 0) {
        FP1FilterOperationTimeMin = other.FP1FilterOperationTimeMin;
      }
      if (other.FP1OilOperationTimeMin != 0) {
        FP1OilOperationTimeMin = other.FP1OilOperationTimeMin;
      }
      if (other.FP2OperationTimeMin != 0) {
        FP2OperationTimeMin = other.FP2OperationTimeMin;
      }
      if (other.FP2FilterOperationTimeMin != 0) {
        FP2FilterOperationTimeMin = other.FP2FilterOperationTimeMin;
      }
      if (other.FP2OilOperationTimeMin != 0) {
        FP2OilOperationTimeMin = other.FP2OilOperationTimeMin;
      }
      if (other.TMPOperationTimeMin != 0) {
        TMPOperationTimeMin = other.TMPOperationTimeMin;
      }
      if (other.IGOperationTimeMin != 0) {
        IGOperationTimeMin = other.IGOperationTimeMin;
      }
      if (other.ISOperationTimeMin != 0) {
        ISOperationTimeMin = other.ISOperationTimeMin;
      }
      if (other.Filament1OperationTimeMin != 0) {
        Filament1OperationTimeMin = other.Filament1OperationTimeMin;
      }
      if (other.Filament2OperationTimeMin != 0) {
        Filament2OperationTimeMin = other.Filament2OperationTimeMin;
      }
      if (other.DetectorOperationTimeMin != 0) {
        DetectorOperationTimeMin = other.DetectorOperationTimeMin;
      }
      if (other.StandardSample1OperationTimeMin != 0) {
        StandardSample1OperationTimeMin = other.StandardSample1OperationTimeMin;
      }
      if (other.StandardSample2OperationTimeMin != 0) {
        StandardSample2OperationTimeMin = other.StandardSample2OperationTimeMin;
      }
      if (other.DetectorPolaritySwitchCount != 0) {
        DetectorPolaritySwitchCount = other.DetectorPolaritySwitchCount;
      }
      if (other.DetectorProtectCount != 0) {
        DetectorProtectCount = other.DetectorProtectCount;
      }
      if (other.DetectorSaturationCount != 0) {
        DetectorSaturationCount = other.DetectorSaturationCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0, which marks the end of the input, and assigns each
      // recognised varint field. A field seen more than once keeps the last value read, so
      // repeated data overwrites rather than adds. Fields missing from the stream keep whatever
      // this instance already held.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown field numbers, and known numbers that arrive with a wire type other than
          // varint, give tags not listed below. They are skipped, so extra data in the input does
          // not stop the parse.
          default:
            input.SkipLastField();
            break;
          // Case labels are full tags, that is field number times 8 plus wire type 0: 80 is field
          // 10, 160 is field 20, and so on up to 1440 for field 180.
          case 80: {
            TotalOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 160: {
            FP1OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            FP1FilterOperationTimeMin = input.ReadUInt32();
            break;
          }
          // 320 is field 40, FP2OilOperationTimeMin, listed in field-number order just as in
          // WriteTo.
          case 320: {
            FP2OilOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 400: {
            TMPOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 480: {
            IGOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 560: {
            ISOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 640: {
            Filament1OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 720: {
            Filament2OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 800: {
            DetectorOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 880: {
            StandardSample1OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 960: {
            StandardSample2OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 1040: {
            DetectorPolaritySwitchCount = input.ReadUInt32();
            break;
          }
          case 1120: {
            DetectorProtectCount = input.ReadUInt32();
            break;
          }
          case 1200: {
            DetectorSaturationCount = input.ReadUInt32();
            break;
          }
          // Tags 1280, 1360 and 1440 are fields 160, 170 and 180, the three counters whose numbers
          // do not follow their declaration order.
          case 1280: {
            FP1OilOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 1360: {
            FP2OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 1440: {
            FP2FilterOperationTimeMin = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
