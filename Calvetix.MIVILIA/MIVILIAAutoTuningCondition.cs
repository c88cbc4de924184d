/*
 * Stores one auto tuning condition as a protobuf message made of bool switches, uint and int
 * settings, a CiGasType enum, lists of MIVILIAAutoTuningValue, MIVILIAPattern and uint values, and
 * int-keyed maps to further messages. Bytes come in through Parser or ParseFromByteArray, which
 * create an empty instance and fill it through MergeFrom(CodedInputStream). Bytes go out through
 * WriteTo, with CalculateSize giving their length in advance. The static codec fields hold the
 * wire tags for the list and map fields. WriteTo, CalculateSize and the stream MergeFrom all rely
 * on those tags, so a tag change must be made in all three and in the matching switch case. Clone
 * and the copy constructor give an instance whose lists and maps are separate objects, while
 * MergeFrom(other) layers a second instance on top of this one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>
  /// Holds one auto tuning condition as a protobuf message. A scalar equal to its default (false, 0
  /// or CiGasType.None) is not serialized, not hashed and not taken over by a message merge.
  /// After a round trip, a field set to its default cannot be told apart from one never set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MIVILIAAutoTuningCondition : pb::IMessage<MIVILIAAutoTuningCondition> {
    /// <summary>
    /// Decodes a complete serialized message through the shared Parser. An empty instance is
    /// created and filled by MergeFrom(CodedInputStream), so fields absent from the bytes keep
    /// their defaults and fields with unknown numbers are dropped. Malformed input makes ParseFrom
    /// throw InvalidProtocolBufferException instead of returning a partly filled object.
    /// </summary>
    public static MIVILIAAutoTuningCondition ParseFromByteArray(byte[] data) {
      return Parser.ParseFrom(data);
    }

    /// <summary>
    /// Hands this instance to MessageSerializer.Serialize and returns its result unchanged.
    /// ParseFromByteArray is the reading counterpart used elsewhere in this class.
    /// </summary>
    public byte[] SerializeToByteArray() {
      return MessageSerializer.Serialize(this);
    }

    /// <summary>
    /// One parser instance is shared by every caller of Parser and ParseFromByteArray. Its factory
    /// lambda supplies the fresh, all-default instance that each parse fills, so no state carries
    /// over from one parse to the next.
    /// </summary>
    private static readonly pb::MessageParser<MIVILIAAutoTuningCondition> _parser = new pb::MessageParser<MIVILIAAutoTuningCondition>(() => new MIVILIAAutoTuningCondition());
    /// <summary>
    /// Exposes the shared parser so callers can also parse from streams or byte ranges, not only
    /// whole arrays. The DebuggerNonUserCode attribute on this and the other members makes a
    /// debugger step over them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MIVILIAAutoTuningCondition> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up the reflection descriptor on each call, taking the entry at index 3 of the message
    /// types of GMNTSWTuningParametersReflection.Descriptor. That index has to keep pointing at
    /// this message's entry, or reflection, JSON formatting and ToString would describe the wrong
    /// fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// Satisfies IMessage.Descriptor for code that only holds the interface, returning the same
    /// static descriptor as the public property.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every scalar at its C# default and CiGasType at None. Every list and map is empty
    /// because the collection fields are created by their own initializers. Parser starts from this
    /// state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIAAutoTuningCondition() {
    }

    /// <summary>
    /// Copies every field of other into the new instance. Scalars and the enum are copied by value.
    /// Each list and map is taken from other through Clone, so adding to or removing from a
    /// collection of the copy leaves the collections of other unchanged. A null other throws
    /// NullReferenceException at the first field access.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIAAutoTuningCondition(MIVILIAAutoTuningCondition other) : this() {
      execTune_ = other.execTune_;
      execCidOffTune_ = other.execCidOffTune_;
      initialAdjSw_ = other.initialAdjSw_;
      initialAdjMz_ = other.initialAdjMz_;
      initialAdjIntensity_ = other.initialAdjIntensity_;
      resolAdjSw_ = other.resolAdjSw_;
      resolAdjFwhmForResolutionType_ = other.resolAdjFwhmForResolutionType_.Clone();
      resolAdjSpeed_ = other.resolAdjSpeed_.Clone();
      resolAdjMz_ = other.resolAdjMz_.Clone();
      sensAdjSw_ = other.sensAdjSw_;
      sensAdjMzForCigastype_ = other.sensAdjMzForCigastype_.Clone();
      massCalSw_ = other.massCalSw_;
      massCalSpeed_ = other.massCalSpeed_.Clone();
      massCalMzForCigastype_ = other.massCalMzForCigastype_.Clone();
      patternAdjSw_ = other.patternAdjSw_;
      patternAdjMzSelectList_ = other.patternAdjMzSelectList_.Clone();
      patternAdjTableData_ = other.patternAdjTableData_.Clone();
      detHvAdjSw_ = other.detHvAdjSw_;
      detHvAdjMzForCigastype_ = other.detHvAdjMzForCigastype_.Clone();
      profileAdjSw_ = other.profileAdjSw_;
      peakReportForCigastype_ = other.peakReportForCigastype_.Clone();
      peakReportPtsAmu_ = other.peakReportPtsAmu_;
      peakReportRepeat_ = other.peakReportRepeat_;
      peakReportAcc_ = other.peakReportAcc_;
      spectraAdjSw_ = other.spectraAdjSw_;
      spectraReportForTuneacqmode_ = other.spectraReportForTuneacqmode_.Clone();
      spectraReportPtsAmu_ = other.spectraReportPtsAmu_;
      spectraReportRepeat_ = other.spectraReportRepeat_;
      spectraReportAcc_ = other.spectraReportAcc_;
      filamentNo_ = other.filamentNo_;
      ciGasPort_ = other.ciGasPort_;
      ciGasType_ = other.ciGasType_;
      ciGasFlow_ = other.ciGasFlow_;
      cdHv_ = other.cdHv_;
      ionVoltage_ = other.ionVoltage_;
      emCurrent_ = other.emCurrent_;
      adjRangeEpa_ = other.adjRangeEpa_;
      enableAdjustmentRange_ = other.enableAdjustmentRange_;
      lens1Min_ = other.lens1Min_;
      lens1Max_ = other.lens1Max_;
      lens2Min_ = other.lens2Min_;
      lens2Max_ = other.lens2Max_;
      lens3Min_ = other.lens3Min_;
      lens3Max_ = other.lens3Max_;
      lens4Min_ = other.lens4Min_;
      lens4Max_ = other.lens4Max_;
      prerodMin_ = other.prerodMin_;
      prerodMax_ = other.prerodMax_;
    }

    /// <summary>
    /// Applies the copy constructor to this instance. It is useful before MergeFrom or parsing when
    /// the original must stay as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MIVILIAAutoTuningCondition Clone() {
      return new MIVILIAAutoTuningCondition(this);
    }

    /// <summary>
    /// Field number 10 gives the tag 80 = 10 * 8 + 0, which fits in a single byte. WriteTo
    /// therefore writes one tag byte for it, and CalculateSize counts 1. Every other field number
    /// here is 20 or higher and takes two tag bytes.
    /// </summary>
    public const int ExecTuneFieldNumber = 10;
    private bool execTune_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ExecTune {
      get { return execTune_; }
      set {
        execTune_ = value;
      }
    }

    /// <summary>
    /// Field 20 gives tag 160, which no longer fits in seven bits. That is why WriteTo writes the
    /// two tag bytes 160, 1 and CalculateSize counts 2 + 1.
    /// </summary>
    public const int ExecCidOffTuneFieldNumber = 20;
    private bool execCidOffTune_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ExecCidOffTune {
      get { return execCidOffTune_; }
      set {
        execCidOffTune_ = value;
      }
    }

    public const int InitialAdjSwFieldNumber = 30;
    private bool initialAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool InitialAdjSw {
      get { return initialAdjSw_; }
      set {
        initialAdjSw_ = value;
      }
    }

    /// <summary>
    /// Unsigned values are written as plain varints. Values 1 to 127 take one byte, 128 to 16383
    /// take two, and the largest uint values take five; ComputeUInt32Size in CalculateSize returns
    /// exactly this count.
    /// </summary>
    public const int InitialAdjMzFieldNumber = 40;
    private uint initialAdjMz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InitialAdjMz {
      get { return initialAdjMz_; }
      set {
        initialAdjMz_ = value;
      }
    }

    public const int InitialAdjIntensityFieldNumber = 50;
    private uint initialAdjIntensity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint InitialAdjIntensity {
      get { return initialAdjIntensity_; }
      set {
        initialAdjIntensity_ = value;
      }
    }

    public const int ResolAdjSwFieldNumber = 60;
    private bool resolAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ResolAdjSw {
      get { return resolAdjSw_; }
      set {
        resolAdjSw_ = value;
      }
    }

    /// <summary>
    /// Each map entry is written as a separate length-delimited record tagged 562 = 70 * 8 + 2. The
    /// record holds the key as field 1 (tag 8, varint int32) and the value as field 2 (tag 16,
    /// varint uint32). Nothing in this class limits which int keys or uint values may be stored.
    /// </summary>
    public const int ResolAdjFwhmForResolutionTypeFieldNumber = 70;
    private static readonly pbc::MapField<int, uint>.Codec _map_resolAdjFwhmForResolutionType_codec
        = new pbc::MapField<int, uint>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForUInt32(16), 562);
    /// <summary>
    /// The map object is created once and never replaced, because there is no setter. Callers fill
    /// it through the getter, and parsing and MergeFrom add into this same object.
    /// </summary>
    private readonly pbc::MapField<int, uint> resolAdjFwhmForResolutionType_ = new pbc::MapField<int, uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, uint> ResolAdjFwhmForResolutionType {
      get { return resolAdjFwhmForResolutionType_; }
    }

    public const int ResolAdjSpeedFieldNumber = 80;
    /// <summary>
    /// 642 = 80 * 8 + 2. Each MIVILIAAutoTuningValue is written as its own length-delimited record
    /// with this tag, in list order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> _repeated_resolAdjSpeed_codec
        = pb::FieldCodec.ForMessage(642, global::Calvetix.MIVILIA.MIVILIAAutoTuningValue.Parser);
    /// <summary>
    /// The list object is fixed for the life of the instance. Element order is kept through WriteTo
    /// and parsing, and it matters for Equals, which compares the lists element by element.
    /// </summary>
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> resolAdjSpeed_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> ResolAdjSpeed {
      get { return resolAdjSpeed_; }
    }

    /// <summary>
    /// Tag 722 = 90 * 8 + 2. One length-delimited MIVILIAAutoTuningValue record is written per
    /// element, the same scheme as ResolAdjSpeed but under its own field number.
    /// </summary>
    public const int ResolAdjMzFieldNumber = 90;
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> _repeated_resolAdjMz_codec
        = pb::FieldCodec.ForMessage(722, global::Calvetix.MIVILIA.MIVILIAAutoTuningValue.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> resolAdjMz_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> ResolAdjMz {
      get { return resolAdjMz_; }
    }

    public const int SensAdjSwFieldNumber = 100;
    private bool sensAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SensAdjSw {
      get { return sensAdjSw_; }
      set {
        sensAdjSw_ = value;
      }
    }

    /// <summary>
    /// Map values here are messages. Each entry carries its value as field 2 with tag 18 = 2 * 8 +
    /// 2, a nested length-delimited MIVILIASelectedMz. The map's own entry tag is 882 = 110 * 8 +
    /// 2.
    /// </summary>
    public const int SensAdjMzForCigastypeFieldNumber = 110;
    private static readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz>.Codec _map_sensAdjMzForCigastype_codec
        = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Calvetix.MIVILIA.MIVILIASelectedMz.Parser), 882);
    private readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz> sensAdjMzForCigastype_ = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz> SensAdjMzForCigastype {
      get { return sensAdjMzForCigastype_; }
    }

    public const int MassCalSwFieldNumber = 120;
    private bool massCalSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool MassCalSw {
      get { return massCalSw_; }
      set {
        massCalSw_ = value;
      }
    }

    public const int MassCalSpeedFieldNumber = 130;
    /// <summary>
    /// Tag 1042 = 130 * 8 + 2. Elements are written one record each, in list order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> _repeated_massCalSpeed_codec
        = pb::FieldCodec.ForMessage(1042, global::Calvetix.MIVILIA.MIVILIAAutoTuningValue.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> massCalSpeed_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAAutoTuningValue> MassCalSpeed {
      get { return massCalSpeed_; }
    }

    public const int MassCalMzForCigastypeFieldNumber = 140;
    /// <summary>
    /// Entry tag 1122 = 140 * 8 + 2. Each int key maps to exactly one MIVILIAAutoTuningValueArray
    /// message, so a key can carry several values only through the contents of that message.
    /// </summary>
    private static readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAAutoTuningValueArray>.Codec _map_massCalMzForCigastype_codec
        = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAAutoTuningValueArray>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Calvetix.MIVILIA.MIVILIAAutoTuningValueArray.Parser), 1122);
    private readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAAutoTuningValueArray> massCalMzForCigastype_ = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAAutoTuningValueArray>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAAutoTuningValueArray> MassCalMzForCigastype {
      get { return massCalMzForCigastype_; }
    }

    public const int PatternAdjSwFieldNumber = 150;
    private bool patternAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool PatternAdjSw {
      get { return patternAdjSw_; }
      set {
        patternAdjSw_ = value;
      }
    }

    public const int PatternAdjMzSelectListFieldNumber = 160;
    /// <summary>
    /// Tag 1282 = 160 * 8 + 2 selects the packed form: WriteTo puts all values into one
    /// length-delimited record, with the varints back to back, instead of one tag per value. For
    /// example, the values 5 and 300 become the tag bytes, a length of 3, then one byte for 5 and
    /// two bytes for 300. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_patternAdjMzSelectList_codec
        = pb::FieldCodec.ForUInt32(1282);
    private readonly pbc::RepeatedField<uint> patternAdjMzSelectList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> PatternAdjMzSelectList {
      get { return patternAdjMzSelectList_; }
    }

    public const int PatternAdjTableDataFieldNumber = 170;
    /// <summary>
    /// Tag 1362 = 170 * 8 + 2. One nested MIVILIAPattern record is written per element, in list
    /// order.
    /// </summary>
    private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAPattern> _repeated_patternAdjTableData_codec
        = pb::FieldCodec.ForMessage(1362, global::Calvetix.MIVILIA.MIVILIAPattern.Parser);
    private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAPattern> patternAdjTableData_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAPattern>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAPattern> PatternAdjTableData {
      get { return patternAdjTableData_; }
    }

    public const int DetHvAdjSwFieldNumber = 180;
    private bool detHvAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DetHvAdjSw {
      get { return detHvAdjSw_; }
      set {
        detHvAdjSw_ = value;
      }
    }

    public const int DetHvAdjMzForCigastypeFieldNumber = 190;
    /// <summary>
    /// Entry tag 1522 = 190 * 8 + 2. Values are MIVILIASelectedMz messages as in
    /// SensAdjMzForCigastype, but this is a separate map, so the two maps can hold different
    /// entries for the same key.
    /// </summary>
    private static readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz>.Codec _map_detHvAdjMzForCigastype_codec
        = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Calvetix.MIVILIA.MIVILIASelectedMz.Parser), 1522);
    private readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz> detHvAdjMzForCigastype_ = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASelectedMz> DetHvAdjMzForCigastype {
      get { return detHvAdjMzForCigastype_; }
    }

    public const int ProfileAdjSwFieldNumber = 200;
    private bool profileAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ProfileAdjSw {
      get { return profileAdjSw_; }
      set {
        profileAdjSw_ = value;
      }
    }

    public const int PeakReportForCigastypeFieldNumber = 210;
    /// <summary>
    /// Entry tag 1682 = 210 * 8 + 2. Each int key maps to one MIVILIAPeakReportForCIGas message.
    /// </summary>
    private static readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAPeakReportForCIGas>.Codec _map_peakReportForCigastype_codec
        = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAPeakReportForCIGas>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Calvetix.MIVILIA.MIVILIAPeakReportForCIGas.Parser), 1682);
    private readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAPeakReportForCIGas> peakReportForCigastype_ = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAPeakReportForCIGas>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIAPeakReportForCIGas> PeakReportForCigastype {
      get { return peakReportForCigastype_; }
    }

    /// <summary>
    /// PeakReportPtsAmu, PeakReportRepeat and PeakReportAcc are single values stored apart from the
    /// PeakReportForCigastype map. No member of this class ties them to any key of that map.
    /// </summary>
    public const int PeakReportPtsAmuFieldNumber = 220;
    private uint peakReportPtsAmu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakReportPtsAmu {
      get { return peakReportPtsAmu_; }
      set {
        peakReportPtsAmu_ = value;
      }
    }

    public const int PeakReportRepeatFieldNumber = 230;
    private uint peakReportRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakReportRepeat {
      get { return peakReportRepeat_; }
      set {
        peakReportRepeat_ = value;
      }
    }

    public const int PeakReportAccFieldNumber = 240;
    private uint peakReportAcc_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PeakReportAcc {
      get { return peakReportAcc_; }
      set {
        peakReportAcc_ = value;
      }
    }

    public const int SpectraAdjSwFieldNumber = 250;
    private bool spectraAdjSw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SpectraAdjSw {
      get { return spectraAdjSw_; }
      set {
        spectraAdjSw_ = value;
      }
    }

    public const int SpectraReportForTuneacqmodeFieldNumber = 260;
    /// <summary>
    /// Entry tag 2082 = 260 * 8 + 2. Keys are ints and values are MIVILIASpecrtaReport messages,
    /// each written as a nested record inside its entry.
    /// </summary>
    private static readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASpecrtaReport>.Codec _map_spectraReportForTuneacqmode_codec
        = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASpecrtaReport>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Calvetix.MIVILIA.MIVILIASpecrtaReport.Parser), 2082);
    private readonly pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASpecrtaReport> spectraReportForTuneacqmode_ = new pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASpecrtaReport>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Calvetix.MIVILIA.MIVILIASpecrtaReport> SpectraReportForTuneacqmode {
      get { return spectraReportForTuneacqmode_; }
    }

    public const int SpectraReportPtsAmuFieldNumber = 270;
    private uint spectraReportPtsAmu_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SpectraReportPtsAmu {
      get { return spectraReportPtsAmu_; }
      set {
        spectraReportPtsAmu_ = value;
      }
    }

    public const int SpectraReportRepeatFieldNumber = 280;
    private uint spectraReportRepeat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SpectraReportRepeat {
      get { return spectraReportRepeat_; }
      set {
        spectraReportRepeat_ = value;
      }
    }

    public const int SpectraReportAccFieldNumber = 290;
    private uint spectraReportAcc_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SpectraReportAcc {
      get { return spectraReportAcc_; }
      set {
        spectraReportAcc_ = value;
      }
    }

    public const int FilamentNoFieldNumber = 300;
    private uint filamentNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FilamentNo {
      get { return filamentNo_; }
      set {
        filamentNo_ = value;
      }
    }

    public const int CiGasPortFieldNumber = 310;
    private uint ciGasPort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CiGasPort {
      get { return ciGasPort_; }
      set {
        ciGasPort_ = value;
      }
    }

    public const int CiGasTypeFieldNumber = 320;
    /// <summary>
    /// The initializer sets None, which is also the value every default check in this class
    /// compares against. A fresh instance therefore writes, hashes and merges nothing for this
    /// field.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.CiGasType ciGasType_ = global::Calvetix.MIVILIA.Device.CiGasType.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CiGasType CiGasType {
      get { return ciGasType_; }
      set {
        ciGasType_ = value;
      }
    }

    public const int CiGasFlowFieldNumber = 330;
    private uint ciGasFlow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CiGasFlow {
      get { return ciGasFlow_; }
      set {
        ciGasFlow_ = value;
      }
    }

    public const int CdHvFieldNumber = 340;
    /// <summary>
    /// Signed int32 fields use plain varints, not zigzag encoding. A negative value is
    /// sign-extended to 64 bits and always takes 10 bytes. For example, CdHv = -1 costs 2 + 10 = 12
    /// bytes, while CdHv = 1 costs 2 + 1 = 3.
    /// </summary>
    private int cdHv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CdHv {
      get { return cdHv_; }
      set {
        cdHv_ = value;
      }
    }

    public const int IonVoltageFieldNumber = 350;
    private int ionVoltage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IonVoltage {
      get { return ionVoltage_; }
      set {
        ionVoltage_ = value;
      }
    }

    public const int EmCurrentFieldNumber = 360;
    private int emCurrent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EmCurrent {
      get { return emCurrent_; }
      set {
        emCurrent_ = value;
      }
    }

    public const int AdjRangeEpaFieldNumber = 370;
    private bool adjRangeEpa_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AdjRangeEpa {
      get { return adjRangeEpa_; }
      set {
        adjRangeEpa_ = value;
      }
    }

    public const int EnableAdjustmentRangeFieldNumber = 400;
    private bool enableAdjustmentRange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool EnableAdjustmentRange {
      get { return enableAdjustmentRange_; }
      set {
        enableAdjustmentRange_ = value;
      }
    }

    /// <summary>
    /// Lens1Min through PrerodMax are stored as independent int fields. No member of this class
    /// compares a Min with its Max, so a Min greater than its Max is kept, written and read back
    /// exactly as given.
    /// </summary>
    public const int Lens1MinFieldNumber = 410;
    private int lens1Min_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens1Min {
      get { return lens1Min_; }
      set {
        lens1Min_ = value;
      }
    }

    public const int Lens1MaxFieldNumber = 420;
    private int lens1Max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens1Max {
      get { return lens1Max_; }
      set {
        lens1Max_ = value;
      }
    }

    public const int Lens2MinFieldNumber = 430;
    private int lens2Min_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens2Min {
      get { return lens2Min_; }
      set {
        lens2Min_ = value;
      }
    }

    public const int Lens2MaxFieldNumber = 440;
    private int lens2Max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens2Max {
      get { return lens2Max_; }
      set {
        lens2Max_ = value;
      }
    }

    public const int Lens3MinFieldNumber = 450;
    private int lens3Min_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens3Min {
      get { return lens3Min_; }
      set {
        lens3Min_ = value;
      }
    }

    public const int Lens3MaxFieldNumber = 460;
    private int lens3Max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens3Max {
      get { return lens3Max_; }
      set {
        lens3Max_ = value;
      }
    }

    public const int Lens4MinFieldNumber = 470;
    private int lens4Min_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens4Min {
      get { return lens4Min_; }
      set {
        lens4Min_ = value;
      }
    }

    public const int Lens4MaxFieldNumber = 480;
    private int lens4Max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lens4Max {
      get { return lens4Max_; }
      set {
        lens4Max_ = value;
      }
    }

    public const int PrerodMinFieldNumber = 490;
    private int prerodMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PrerodMin {
      get { return prerodMin_; }
      set {
        prerodMin_ = value;
      }
    }

    /// <summary>
    /// 500 is the highest field number here. Its tag 4000 still fits in two varint bytes (160, 31),
    /// as every tag below 16384 does.
    /// </summary>
    public const int PrerodMaxFieldNumber = 500;
    private int prerodMax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PrerodMax {
      get { return prerodMax_; }
      set {
        prerodMax_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or an object of another type becomes null through the as cast, and the typed Equals
      // then returns false.
      return Equals(other as MIVILIAAutoTuningCondition);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares the fields in
    /// declaration order and returns false at the first difference. Two instances built separately
    /// with the same values are equal, because no step compares object references.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MIVILIAAutoTuningCondition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ExecTune != other.ExecTune) return false;
      if (ExecCidOffTune != other.ExecCidOffTune) return false;
      if (InitialAdjSw != other.InitialAdjSw) return false;
      if (InitialAdjMz != other.InitialAdjMz) return false;
      if (InitialAdjIntensity != other.InitialAdjIntensity) return false;
      if (ResolAdjSw != other.ResolAdjSw) return false;
      // Maps compare by entries: they must have the same count and, for each key, an equal value.
      // The order in which the entries were added does not matter.
      if (!ResolAdjFwhmForResolutionType.Equals(other.ResolAdjFwhmForResolutionType)) return false;
      // Lists compare element by element at the same index, so equal elements in a different order
      // make the instances unequal.
      if(!resolAdjSpeed_.Equals(other.resolAdjSpeed_)) return false;
      if(!resolAdjMz_.Equals(other.resolAdjMz_)) return false;
      if (SensAdjSw != other.SensAdjSw) return false;
      if (!SensAdjMzForCigastype.Equals(other.SensAdjMzForCigastype)) return false;
      if (MassCalSw != other.MassCalSw) return false;
      if(!massCalSpeed_.Equals(other.massCalSpeed_)) return false;
      if (!MassCalMzForCigastype.Equals(other.MassCalMzForCigastype)) return false;
      if (PatternAdjSw != other.PatternAdjSw) return false;
      if(!patternAdjMzSelectList_.Equals(other.patternAdjMzSelectList_)) return false;
      if(!patternAdjTableData_.Equals(other.patternAdjTableData_)) return false;
      if (DetHvAdjSw != other.DetHvAdjSw) return false;
      if (!DetHvAdjMzForCigastype.Equals(other.DetHvAdjMzForCigastype)) return false;
      if (ProfileAdjSw != other.ProfileAdjSw) return false;
      if (!PeakReportForCigastype.Equals(other.PeakReportForCigastype)) return false;
      if (PeakReportPtsAmu != other.PeakReportPtsAmu) return false;
      if (PeakReportRepeat != other.PeakReportRepeat) return false;
      if (PeakReportAcc != other.PeakReportAcc) return false;
      if (SpectraAdjSw != other.SpectraAdjSw) return false;
      if (!SpectraReportForTuneacqmode.Equals(other.SpectraReportForTuneacqmode)) return false;
      if (SpectraReportPtsAmu != other.SpectraReportPtsAmu) return false;
      if (SpectraReportRepeat != other.SpectraReportRepeat) return false;
      if (SpectraReportAcc != other.SpectraReportAcc) return false;
      if (FilamentNo != other.FilamentNo) return false;
      if (CiGasPort != other.CiGasPort) return false;
      if (CiGasType != other.CiGasType) return false;
      if (CiGasFlow != other.CiGasFlow) return false;
      if (CdHv != other.CdHv) return false;
      if (IonVoltage != other.IonVoltage) return false;
      if (EmCurrent != other.EmCurrent) return false;
      if (AdjRangeEpa != other.AdjRangeEpa) return false;
      if (EnableAdjustmentRange != other.EnableAdjustmentRange) return false;
      if (Lens1Min != other.Lens1Min) return false;
      if (Lens1Max != other.Lens1Max) return false;
      if (Lens2Min != other.Lens2Min) return false;
      if (Lens2Max != other.Lens2Max) return false;
      if (Lens3Min != other.Lens3Min) return false;
      if (Lens3Max != other.Lens3Max) return false;
      if (Lens4Min != other.Lens4Min) return false;
      if (Lens4Max != other.Lens4Max) return false;
      if (PrerodMin != other.PrerodMin) return false;
      if (PrerodMax != other.PrerodMax) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default scalar and of every collection. With
      // only ExecTune set to true, bool's hash of 1 gives 1 ^ 1 = 0. The hash follows the current
      // field values, so changing an instance while it is a key in a dictionary or hash set leaves
      // it stored under its old hash.
      int hash = 1;
      if (ExecTune != false) hash ^= ExecTune.GetHashCode();
      if (ExecCidOffTune != false) hash ^= ExecCidOffTune.GetHashCode();
      if (InitialAdjSw != false) hash ^= InitialAdjSw.GetHashCode();
      if (InitialAdjMz != 0) hash ^= InitialAdjMz.GetHashCode();
      if (InitialAdjIntensity != 0) hash ^= InitialAdjIntensity.GetHashCode();
      if (ResolAdjSw != false) hash ^= ResolAdjSw.GetHashCode();
      // Collections contribute their content-based hash on every call, empty or not. Instances
      // that Equals calls equal therefore still produce the same value.
      hash ^= ResolAdjFwhmForResolutionType.GetHashCode();
      hash ^= resolAdjSpeed_.GetHashCode();
      hash ^= resolAdjMz_.GetHashCode();
      if (SensAdjSw != false) hash ^= SensAdjSw.GetHashCode();
      hash ^= SensAdjMzForCigastype.GetHashCode();
      if (MassCalSw != false) hash ^= MassCalSw.GetHashCode();
      hash ^= massCalSpeed_.GetHashCode();
      hash ^= MassCalMzForCigastype.GetHashCode();
      if (PatternAdjSw != false) hash ^= PatternAdjSw.GetHashCode();
      hash ^= patternAdjMzSelectList_.GetHashCode();
      hash ^= patternAdjTableData_.GetHashCode();
      if (DetHvAdjSw != false) hash ^= DetHvAdjSw.GetHashCode();
      hash ^= DetHvAdjMzForCigastype.GetHashCode();
      if (ProfileAdjSw != false) hash ^= ProfileAdjSw.GetHashCode();
      hash ^= PeakReportForCigastype.GetHashCode();
      if (PeakReportPtsAmu != 0) hash ^= PeakReportPtsAmu.GetHashCode();
      if (PeakReportRepeat != 0) hash ^= PeakReportRepeat.GetHashCode();
      if (PeakReportAcc != 0) hash ^= PeakReportAcc.GetHashCode();
      if (SpectraAdjSw != false) hash ^= SpectraAdjSw.GetHashCode();
      hash ^= SpectraReportForTuneacqmode.GetHashCode();
      if (SpectraReportPtsAmu != 0) hash ^= SpectraReportPtsAmu.GetHashCode();
      if (SpectraReportRepeat != 0) hash ^= SpectraReportRepeat.GetHashCode();
      if (SpectraReportAcc != 0) hash ^= SpectraReportAcc.GetHashCode();
      if (FilamentNo != 0) hash ^= FilamentNo.GetHashCode();
      if (CiGasPort != 0) hash ^= CiGasPort.GetHashCode();
      if (CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) hash ^= CiGasType.GetHashCode();
      if (CiGasFlow != 0) hash ^= CiGasFlow.GetHashCode();
      if (CdHv != 0) hash ^= CdHv.GetHashCode();
      if (IonVoltage != 0) hash ^= IonVoltage.GetHashCode();
      if (EmCurrent != 0) hash ^= EmCurrent.GetHashCode();
      if (AdjRangeEpa != false) hash ^= AdjRangeEpa.GetHashCode();
      if (EnableAdjustmentRange != false) hash ^= EnableAdjustmentRange.GetHashCode();
      if (Lens1Min != 0) hash ^= Lens1Min.GetHashCode();
      if (Lens1Max != 0) hash ^= Lens1Max.GetHashCode();
      if (Lens2Min != 0) hash ^= Lens2Min.GetHashCode();
      if (Lens2Max != 0) hash ^= Lens2Max.GetHashCode();
      if (Lens3Min != 0) hash ^= Lens3Min.GetHashCode();
      if (Lens3Max != 0) hash ^= Lens3Max.GetHashCode();
      if (Lens4Min != 0) hash ^= Lens4Min.GetHashCode();
      if (Lens4Max != 0) hash ^= Lens4Max.GetHashCode();
      if (PrerodMin != 0) hash ^= PrerodMin.GetHashCode();
      if (PrerodMax != 0) hash ^= PrerodMax.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through JsonFormatter.ToDiagnosticString, for logs and
      // debugging. Fields at their default values are left out of that text, as the JSON formatter
      // does by default.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in ascending field-number order. Scalars equal to false, 0 or
    /// CiGasType.None are skipped, and empty collections write nothing. The bytes produced here
    /// must match CalculateSize exactly, because that size is used to prefix this message when it
    /// is nested. Any field added here needs the same change in CalculateSize and in both MergeFrom
    /// methods.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 80 = 10 * 8 + 0, a varint field. WriteBool then writes the single byte 1, because only
      // true reaches this point.
      if (ExecTune != false) {
        output.WriteRawTag(80);
        output.WriteBool(ExecTune);
      }
      if (ExecCidOffTune != false) {
        // Tag 160 = 20 * 8 + 0 is written as the varint bytes 160 and 1. The low seven bits (32)
        // with the continuation bit set give 160, and 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(ExecCidOffTune);
      }
      if (InitialAdjSw != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(InitialAdjSw);
      }
      if (InitialAdjMz != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(InitialAdjMz);
      }
      if (InitialAdjIntensity != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(InitialAdjIntensity);
      }
      if (ResolAdjSw != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(ResolAdjSw);
      }
      // For a map, each entry goes out as its own record with the map's entry tag. For a list of
      // messages, each element gets its own record. An empty map or list writes nothing.
      resolAdjFwhmForResolutionType_.WriteTo(output, _map_resolAdjFwhmForResolutionType_codec);
      resolAdjSpeed_.WriteTo(output, _repeated_resolAdjSpeed_codec);
      resolAdjMz_.WriteTo(output, _repeated_resolAdjMz_codec);
      if (SensAdjSw != false) {
        output.WriteRawTag(160, 6);
        output.WriteBool(SensAdjSw);
      }
      sensAdjMzForCigastype_.WriteTo(output, _map_sensAdjMzForCigastype_codec);
      if (MassCalSw != false) {
        output.WriteRawTag(192, 7);
        output.WriteBool(MassCalSw);
      }
      massCalSpeed_.WriteTo(output, _repeated_massCalSpeed_codec);
      massCalMzForCigastype_.WriteTo(output, _map_massCalMzForCigastype_codec);
      if (PatternAdjSw != false) {
        output.WriteRawTag(176, 9);
        output.WriteBool(PatternAdjSw);
      }
      // The packed uint list goes out as a single record: the tag bytes 130 and 10, then the byte
      // length of all values, then the values themselves.
      patternAdjMzSelectList_.WriteTo(output, _repeated_patternAdjMzSelectList_codec);
      patternAdjTableData_.WriteTo(output, _repeated_patternAdjTableData_codec);
      if (DetHvAdjSw != false) {
        output.WriteRawTag(160, 11);
        output.WriteBool(DetHvAdjSw);
      }
      detHvAdjMzForCigastype_.WriteTo(output, _map_detHvAdjMzForCigastype_codec);
      if (ProfileAdjSw != false) {
        output.WriteRawTag(192, 12);
        output.WriteBool(ProfileAdjSw);
      }
      peakReportForCigastype_.WriteTo(output, _map_peakReportForCigastype_codec);
      if (PeakReportPtsAmu != 0) {
        output.WriteRawTag(224, 13);
        output.WriteUInt32(PeakReportPtsAmu);
      }
      if (PeakReportRepeat != 0) {
        output.WriteRawTag(176, 14);
        output.WriteUInt32(PeakReportRepeat);
      }
      if (PeakReportAcc != 0) {
        output.WriteRawTag(128, 15);
        output.WriteUInt32(PeakReportAcc);
      }
      if (SpectraAdjSw != false) {
        output.WriteRawTag(208, 15);
        output.WriteBool(SpectraAdjSw);
      }
      spectraReportForTuneacqmode_.WriteTo(output, _map_spectraReportForTuneacqmode_codec);
      if (SpectraReportPtsAmu != 0) {
        output.WriteRawTag(240, 16);
        output.WriteUInt32(SpectraReportPtsAmu);
      }
      if (SpectraReportRepeat != 0) {
        output.WriteRawTag(192, 17);
        output.WriteUInt32(SpectraReportRepeat);
      }
      if (SpectraReportAcc != 0) {
        output.WriteRawTag(144, 18);
        output.WriteUInt32(SpectraReportAcc);
      }
      if (FilamentNo != 0) {
        output.WriteRawTag(224, 18);
        output.WriteUInt32(FilamentNo);
      }
      if (CiGasPort != 0) {
        output.WriteRawTag(176, 19);
        output.WriteUInt32(CiGasPort);
      }
      // WriteEnum takes the int value of CiGasType. A number cast into the enum that names no
      // member is written as that number.
      if (CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) {
        output.WriteRawTag(128, 20);
        output.WriteEnum((int) CiGasType);
      }
      if (CiGasFlow != 0) {
        output.WriteRawTag(208, 20);
        output.WriteUInt32(CiGasFlow);
      }
      // WriteInt32 sign-extends negatives. That is why ComputeInt32Size in CalculateSize counts 10
      // bytes for any negative value.
      if (CdHv != 0) {
        output.WriteRawTag(160, 21);
        output.WriteInt32(CdHv);
      }
      if (IonVoltage != 0) {
        output.WriteRawTag(240, 21);
        output.WriteInt32(IonVoltage);
      }
      if (EmCurrent != 0) {
        output.WriteRawTag(192, 22);
        output.WriteInt32(EmCurrent);
      }
      if (AdjRangeEpa != false) {
        output.WriteRawTag(144, 23);
        output.WriteBool(AdjRangeEpa);
      }
      if (EnableAdjustmentRange != false) {
        output.WriteRawTag(128, 25);
        output.WriteBool(EnableAdjustmentRange);
      }
      if (Lens1Min != 0) {
        output.WriteRawTag(208, 25);
        output.WriteInt32(Lens1Min);
      }
      if (Lens1Max != 0) {
        output.WriteRawTag(160, 26);
        output.WriteInt32(Lens1Max);
      }
      if (Lens2Min != 0) {
        output.WriteRawTag(240, 26);
        output.WriteInt32(Lens2Min);
      }
      if (Lens2Max != 0) {
        output.WriteRawTag(192, 27);
        output.WriteInt32(Lens2Max);
      }
      if (Lens3Min != 0) {
        output.WriteRawTag(144, 28);
        output.WriteInt32(Lens3Min);
      }
      if (Lens3Max != 0) {
        output.WriteRawTag(224, 28);
        output.WriteInt32(Lens3Max);
      }
      if (Lens4Min != 0) {
        output.WriteRawTag(176, 29);
        output.WriteInt32(Lens4Min);
      }
      if (Lens4Max != 0) {
        output.WriteRawTag(128, 30);
        output.WriteInt32(Lens4Max);
      }
      if (PrerodMin != 0) {
        output.WriteRawTag(208, 30);
        output.WriteInt32(PrerodMin);
      }
      if (PrerodMax != 0) {
        // PrerodMax is the last field written, so the output ends with the tag bytes 160, 31 when
        // it is non-zero.
        output.WriteRawTag(160, 31);
        output.WriteInt32(PrerodMax);
      }
    }

    /// <summary>
    /// Adds up, for each field WriteTo would write, the tag bytes plus the encoded value, where the
    /// 1 or 2 in each sum is the tag length. For example, with only ExecTune = true and CdHv = 5
    /// the result is (1 + 1) + (2 + 1) = 5 bytes. These are the same five bytes WriteTo emits: 80,
    /// 1, 160, 21, 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ExecTune != false) {
        // One tag byte for field 10 plus one byte for the true value.
        size += 1 + 1;
      }
      if (ExecCidOffTune != false) {
        size += 2 + 1;
      }
      if (InitialAdjSw != false) {
        size += 2 + 1;
      }
      if (InitialAdjMz != 0) {
        // For example, InitialAdjMz = 300 needs two varint bytes, giving 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(InitialAdjMz);
      }
      if (InitialAdjIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(InitialAdjIntensity);
      }
      if (ResolAdjSw != false) {
        size += 2 + 1;
      }
      // The collection sizes already include the entry tags and length prefixes of every record,
      // and they are 0 for an empty collection.
      size += ResolAdjFwhmForResolutionType.CalculateSize(_map_resolAdjFwhmForResolutionType_codec);
      size += resolAdjSpeed_.CalculateSize(_repeated_resolAdjSpeed_codec);
      size += resolAdjMz_.CalculateSize(_repeated_resolAdjMz_codec);
      if (SensAdjSw != false) {
        size += 2 + 1;
      }
      size += SensAdjMzForCigastype.CalculateSize(_map_sensAdjMzForCigastype_codec);
      if (MassCalSw != false) {
        size += 2 + 1;
      }
      size += massCalSpeed_.CalculateSize(_repeated_massCalSpeed_codec);
      size += MassCalMzForCigastype.CalculateSize(_map_massCalMzForCigastype_codec);
      if (PatternAdjSw != false) {
        size += 2 + 1;
      }
      size += patternAdjMzSelectList_.CalculateSize(_repeated_patternAdjMzSelectList_codec);
      size += patternAdjTableData_.CalculateSize(_repeated_patternAdjTableData_codec);
      if (DetHvAdjSw != false) {
        size += 2 + 1;
      }
      size += DetHvAdjMzForCigastype.CalculateSize(_map_detHvAdjMzForCigastype_codec);
      if (ProfileAdjSw != false) {
        size += 2 + 1;
      }
      size += PeakReportForCigastype.CalculateSize(_map_peakReportForCigastype_codec);
      if (PeakReportPtsAmu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakReportPtsAmu);
      }
      if (PeakReportRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakReportRepeat);
      }
      if (PeakReportAcc != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakReportAcc);
      }
      if (SpectraAdjSw != false) {
        size += 2 + 1;
      }
      size += SpectraReportForTuneacqmode.CalculateSize(_map_spectraReportForTuneacqmode_codec);
      if (SpectraReportPtsAmu != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SpectraReportPtsAmu);
      }
      if (SpectraReportRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SpectraReportRepeat);
      }
      if (SpectraReportAcc != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SpectraReportAcc);
      }
      if (FilamentNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FilamentNo);
      }
      if (CiGasPort != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CiGasPort);
      }
      if (CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) {
        // ComputeEnumSize counts the enum's int value as an int32 varint, so a negative enum
        // number also costs 10 bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CiGasType);
      }
      if (CiGasFlow != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CiGasFlow);
      }
      if (CdHv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CdHv);
      }
      if (IonVoltage != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(IonVoltage);
      }
      if (EmCurrent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EmCurrent);
      }
      if (AdjRangeEpa != false) {
        size += 2 + 1;
      }
      if (EnableAdjustmentRange != false) {
        size += 2 + 1;
      }
      if (Lens1Min != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens1Min);
      }
      if (Lens1Max != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens1Max);
      }
      if (Lens2Min != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens2Min);
      }
      if (Lens2Max != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens2Max);
      }
      if (Lens3Min != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens3Min);
      }
      if (Lens3Max != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens3Max);
      }
      if (Lens4Min != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens4Min);
      }
      if (Lens4Max != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens4Max);
      }
      if (PrerodMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PrerodMin);
      }
      if (PrerodMax != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PrerodMax);
      }
      return size;
    }

    /// <summary>
    /// Layers other on top of this instance. Non-default scalars of other replace the ones here,
    /// lists get other's elements appended, and maps get other's entries added. A merge therefore
    /// cannot clear a field: merging an other with ExecTune = false into an instance with ExecTune
    /// = true leaves it true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MIVILIAAutoTuningCondition other) {
      // A null other is ignored rather than rejected, so merging null leaves the instance
      // unchanged.
      if (other == null) {
        return;
      }
      // Setting through the public property only assigns the backing field, so the result is the
      // same as assigning execTune_ directly.
      if (other.ExecTune != false) {
        ExecTune = other.ExecTune;
      }
      if (other.ExecCidOffTune != false) {
        ExecCidOffTune = other.ExecCidOffTune;
      }
      if (other.InitialAdjSw != false) {
        InitialAdjSw = other.InitialAdjSw;
      }
      if (other.InitialAdjMz != 0) {
        InitialAdjMz = other.InitialAdjMz;
      }
      if (other.InitialAdjIntensity != 0) {
        InitialAdjIntensity = other.InitialAdjIntensity;
      }
      if (other.ResolAdjSw != false) {
        ResolAdjSw = other.ResolAdjSw;
      }
      // Lists are appended to, not replaced. Merging a two-element ResolAdjSpeed into a
      // three-element one gives five elements, with other's elements after this instance's own.
      resolAdjFwhmForResolutionType_.Add(other.resolAdjFwhmForResolutionType_);
      resolAdjSpeed_.Add(other.resolAdjSpeed_);
      resolAdjMz_.Add(other.resolAdjMz_);
      if (other.SensAdjSw != false) {
        SensAdjSw = other.SensAdjSw;
      }
      sensAdjMzForCigastype_.Add(other.sensAdjMzForCigastype_);
      if (other.MassCalSw != false) {
        MassCalSw = other.MassCalSw;
      }
      massCalSpeed_.Add(other.massCalSpeed_);
      massCalMzForCigastype_.Add(other.massCalMzForCigastype_);
      if (other.PatternAdjSw != false) {
        PatternAdjSw = other.PatternAdjSw;
      }
      // The uint values of other follow the existing ones in the order they have in other.
      patternAdjMzSelectList_.Add(other.patternAdjMzSelectList_);
      patternAdjTableData_.Add(other.patternAdjTableData_);
      if (other.DetHvAdjSw != false) {
        DetHvAdjSw = other.DetHvAdjSw;
      }
      detHvAdjMzForCigastype_.Add(other.detHvAdjMzForCigastype_);
      if (other.ProfileAdjSw != false) {
        ProfileAdjSw = other.ProfileAdjSw;
      }
      peakReportForCigastype_.Add(other.peakReportForCigastype_);
      if (other.PeakReportPtsAmu != 0) {
        PeakReportPtsAmu = other.PeakReportPtsAmu;
      }
      if (other.PeakReportRepeat != 0) {
        PeakReportRepeat = other.PeakReportRepeat;
      }
      if (other.PeakReportAcc != 0) {
        PeakReportAcc = other.PeakReportAcc;
      }
      if (other.SpectraAdjSw != false) {
        SpectraAdjSw = other.SpectraAdjSw;
      }
      spectraReportForTuneacqmode_.Add(other.spectraReportForTuneacqmode_);
      if (other.SpectraReportPtsAmu != 0) {
        SpectraReportPtsAmu = other.SpectraReportPtsAmu;
      }
      if (other.SpectraReportRepeat != 0) {
        SpectraReportRepeat = other.SpectraReportRepeat;
      }
      if (other.SpectraReportAcc != 0) {
        SpectraReportAcc = other.SpectraReportAcc;
      }
      if (other.FilamentNo != 0) {
        FilamentNo = other.FilamentNo;
      }
      if (other.CiGasPort != 0) {
        CiGasPort = other.CiGasPort;
      }
      if (other.CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) {
        CiGasType = other.CiGasType;
      }
      if (other.CiGasFlow != 0) {
        CiGasFlow = other.CiGasFlow;
      }
      if (other.CdHv != 0) {
        CdHv = other.CdHv;
      }
      if (other.IonVoltage != 0) {
        IonVoltage = other.IonVoltage;
      }
      if (other.EmCurrent != 0) {
        EmCurrent = other.EmCurrent;
      }
      if (other.AdjRangeEpa != false) {
        AdjRangeEpa = other.AdjRangeEpa;
      }
      if (other.EnableAdjustmentRange != false) {
        EnableAdjustmentRange = other.EnableAdjustmentRange;
      }
      if (other.Lens1Min != 0) {
        Lens1Min = other.Lens1Min;
      }
      if (other.Lens1Max != 0) {
        Lens1Max = other.Lens1Max;
      }
      if (other.Lens2Min != 0) {
        Lens2Min = other.Lens2Min;
      }
      if (other.Lens2Max != 0) {
        Lens2Max = other.Lens2Max;
      }
      if (other.Lens3Min != 0) {
        Lens3Min = other.Lens3Min;
      }
      if (other.Lens3Max != 0) {
        Lens3Max = other.Lens3Max;
      }
      if (other.Lens4Min != 0) {
        Lens4Min = other.Lens4Min;
      }
      if (other.Lens4Max != 0) {
        Lens4Max = other.Lens4Max;
      }
      if (other.PrerodMin != 0) {
        PrerodMin = other.PrerodMin;
      }
      if (other.PrerodMax != 0) {
        PrerodMax = other.PrerodMax;
      }
    }

    /// <summary>
    /// Reads fields from input until ReadTag returns 0, which happens at the end of the input or of
    /// the current nested length limit. Fields may arrive in any order. A repeated scalar keeps its
    /// last value, while lists and maps accumulate. Parser uses this to fill an empty instance, and
    /// calling it on a filled one merges the input into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag without a case is skipped and its data dropped. This includes an unknown field
          // number, and also a known number with an unexpected wire type, such as tag 82 for field
          // 10. This class keeps no record of skipped fields, so they are absent from the next
          // WriteTo.
          default:
            input.SkipLastField();
            break;
          // Scalar cases assign the backing field directly. Unlike MergeFrom(other), they also
          // store false or 0 when that value is present in the input, overwriting what was there.
          case 80: {
            execTune_ = input.ReadBool();
            break;
          }
          case 160: {
            execCidOffTune_ = input.ReadBool();
            break;
          }
          case 240: {
            initialAdjSw_ = input.ReadBool();
            break;
          }
          case 320: {
            initialAdjMz_ = input.ReadUInt32();
            break;
          }
          case 400: {
            initialAdjIntensity_ = input.ReadUInt32();
            break;
          }
          case 480: {
            resolAdjSw_ = input.ReadBool();
            break;
          }
          // One map entry is read per tag occurrence, so a map with three entries arrives as three
          // records tagged 562. A later entry with the same key replaces the earlier one, as
          // protobuf map parsing specifies.
          case 562: {
            resolAdjFwhmForResolutionType_.AddEntriesFrom(input, _map_resolAdjFwhmForResolutionType_codec);
            break;
          }
          // Each occurrence of tag 642 holds one MIVILIAAutoTuningValue, which is parsed and
          // appended to the end of the list.
          case 642: {
            resolAdjSpeed_.AddEntriesFrom(input, _repeated_resolAdjSpeed_codec);
            break;
          }
          case 722: {
            resolAdjMz_.AddEntriesFrom(input, _repeated_resolAdjMz_codec);
            break;
          }
          case 800: {
            sensAdjSw_ = input.ReadBool();
            break;
          }
          case 882: {
            sensAdjMzForCigastype_.AddEntriesFrom(input, _map_sensAdjMzForCigastype_codec);
            break;
          }
          case 960: {
            massCalSw_ = input.ReadBool();
            break;
          }
          case 1042: {
            massCalSpeed_.AddEntriesFrom(input, _repeated_massCalSpeed_codec);
            break;
          }
          case 1122: {
            massCalMzForCigastype_.AddEntriesFrom(input, _map_massCalMzForCigastype_codec);
            break;
          }
          // Tag 1200 = 150 * 8 + 0. Any non-zero varint read here gives true.
          case 1200: {
            patternAdjSw_ = input.ReadBool();
            break;
          }
          // The uint list is accepted in both encodings. Tag 1282 (160 * 8 + 2) is the packed
          // record WriteTo produces, and 1280 (160 * 8 + 0) is a single unpacked varint value.
          // Either way the values are appended to the list.
          case 1282:
          case 1280: {
            patternAdjMzSelectList_.AddEntriesFrom(input, _repeated_patternAdjMzSelectList_codec);
            break;
          }
          case 1362: {
            patternAdjTableData_.AddEntriesFrom(input, _repeated_patternAdjTableData_codec);
            break;
          }
          case 1440: {
            detHvAdjSw_ = input.ReadBool();
            break;
          }
          case 1522: {
            detHvAdjMzForCigastype_.AddEntriesFrom(input, _map_detHvAdjMzForCigastype_codec);
            break;
          }
          case 1600: {
            profileAdjSw_ = input.ReadBool();
            break;
          }
          case 1682: {
            peakReportForCigastype_.AddEntriesFrom(input, _map_peakReportForCigastype_codec);
            break;
          }
          case 1760: {
            peakReportPtsAmu_ = input.ReadUInt32();
            break;
          }
          case 1840: {
            peakReportRepeat_ = input.ReadUInt32();
            break;
          }
          case 1920: {
            peakReportAcc_ = input.ReadUInt32();
            break;
          }
          case 2000: {
            spectraAdjSw_ = input.ReadBool();
            break;
          }
          case 2082: {
            spectraReportForTuneacqmode_.AddEntriesFrom(input, _map_spectraReportForTuneacqmode_codec);
            break;
          }
          case 2160: {
            spectraReportPtsAmu_ = input.ReadUInt32();
            break;
          }
          case 2240: {
            spectraReportRepeat_ = input.ReadUInt32();
            break;
          }
          case 2320: {
            spectraReportAcc_ = input.ReadUInt32();
            break;
          }
          case 2400: {
            filamentNo_ = input.ReadUInt32();
            break;
          }
          case 2480: {
            ciGasPort_ = input.ReadUInt32();
            break;
          }
          // The int read from input is cast to CiGasType without a range check. A number that
          // names no member of the enum is kept as that number and written back unchanged by
          // WriteTo.
          case 2560: {
            ciGasType_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
            break;
          }
          case 2640: {
            ciGasFlow_ = input.ReadUInt32();
            break;
          }
          // ReadInt32 turns the 10-byte sign-extended form written for negatives back into the
          // same negative int.
          case 2720: {
            cdHv_ = input.ReadInt32();
            break;
          }
          case 2800: {
            ionVoltage_ = input.ReadInt32();
            break;
          }
          case 2880: {
            emCurrent_ = input.ReadInt32();
            break;
          }
          case 2960: {
            adjRangeEpa_ = input.ReadBool();
            break;
          }
          // Tag 3200 = 400 * 8 + 0. Field numbers 380 and 390 would give tags 3040 and 3120, which
          // match no case and fall into the default skip.
          case 3200: {
            enableAdjustmentRange_ = input.ReadBool();
            break;
          }
          case 3280: {
            lens1Min_ = input.ReadInt32();
            break;
          }
          case 3360: {
            lens1Max_ = input.ReadInt32();
            break;
          }
          case 3440: {
            lens2Min_ = input.ReadInt32();
            break;
          }
          case 3520: {
            lens2Max_ = input.ReadInt32();
            break;
          }
          case 3600: {
            lens3Min_ = input.ReadInt32();
            break;
          }
          case 3680: {
            lens3Max_ = input.ReadInt32();
            break;
          }
          case 3760: {
            lens4Min_ = input.ReadInt32();
            break;
          }
          case 3840: {
            lens4Max_ = input.ReadInt32();
            break;
          }
          case 3920: {
            prerodMin_ = input.ReadInt32();
            break;
          }
          // Tag 4000 = 500 * 8 + 0 is the highest tag handled here. A field with a larger number
          // goes to the default case and is skipped.
          case 4000: {
            prerodMax_ = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
