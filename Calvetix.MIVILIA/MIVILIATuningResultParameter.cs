/*
 * Holds one tuning-result record as a Google.Protobuf message and converts it to and from the
 * protobuf binary wire format. Scalar and enum values sit in private fields behind plain
 * properties, while four optional sub-messages and one repeated list of peak entries are held by
 * reference. WriteTo and CalculateSize walk the fields in the same ascending field-number order
 * and skip any field still at its default, so the size computed must match the bytes written.
 * MergeFrom(CodedInputStream) is the reading path that Parser drives. MergeFrom(message), Clone,
 * Equals and GetHashCode all treat default values the same way as WriteTo does.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

#region Messages
/// <summary>
/// チューニング結果
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MIVILIATuningResultParameter : pb::IMessage<MIVILIATuningResultParameter> {
  /// <summary>
  /// One parser instance is shared by all callers. Each parse starts from a fresh object made by
  /// the parameterless constructor, so OnConstruction runs before any bytes are merged in.
  /// </summary>
  private static readonly pb::MessageParser<MIVILIATuningResultParameter> _parser = new pb::MessageParser<MIVILIATuningResultParameter>(() => new MIVILIATuningResultParameter());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MIVILIATuningResultParameter> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 19 picks this message out of the file descriptor's list of message types. It has to
    // match where this message sits in the schema, or reflection-based code such as JsonFormatter
    // would read the wrong field layout.
    get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[19]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The interface member forwards to the static descriptor, so instance-level and type-level
    // reflection see the same metadata.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIATuningResultParameter() {
    // Partial hook: if no other part of this partial class implements OnConstruction, this call
    // does nothing.
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor behind Clone. Chaining to this() first runs the field initializers and
  /// OnConstruction, and then every field is overwritten from other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIATuningResultParameter(MIVILIATuningResultParameter other) : this() {
    // Value fields (int, uint, bool and the two enums) are copied directly, since they carry no
    // shared state.
    lens1_ = other.lens1_;
    lens2_ = other.lens2_;
    lens3_ = other.lens3_;
    lens4_ = other.lens4_;
    lens4Attn_ = other.lens4Attn_;
    q1Post_ = other.q1Post_;
    ccLens1_ = other.ccLens1_;
    ccLens2_ = other.ccLens2_;
    ccLens3_ = other.ccLens3_;
    ccLens4_ = other.ccLens4_;
    ccBiasMs_ = other.ccBiasMs_;
    ccBiasMsms_ = other.ccBiasMsms_;
    q3Pre_ = other.q3Pre_;
    q3Main_ = other.q3Main_;
    cdHv_ = other.cdHv_;
    emHv_ = other.emHv_;
    ionVoltage_ = other.ionVoltage_;
    emCurrent_ = other.emCurrent_;
    // Each sub-message is cloned only when it is present, and a null stays null. The copy
    // therefore shares no nested object with the original, and it gains no empty sub-message that
    // would add a tag and a zero length to WriteTo's output.
    SpeedRodTable = other.speedRodTable_ != null ? other.SpeedRodTable.Clone() : null;
    Q1Ms = other.q1Ms_ != null ? other.Q1Ms.Clone() : null;
    Q3Ms = other.q3Ms_ != null ? other.Q3Ms.Clone() : null;
    MsMs = other.msMs_ != null ? other.MsMs.Clone() : null;
    filamentNo_ = other.filamentNo_;
    filamentType_ = other.filamentType_;
    ciGasPort_ = other.ciGasPort_;
    ciGasType_ = other.ciGasType_;
    ciGasFlow_ = other.ciGasFlow_;
    cidGasMon_ = other.cidGasMon_;
    cidGasSet_ = other.cidGasSet_;
    isTemp_ = other.isTemp_;
    ifTemp_ = other.ifTemp_;
    pg_ = other.pg_;
    pgVacuum_ = other.pgVacuum_;
    ig_ = other.ig_;
    igVacuum_ = other.igVacuum_;
    q1RfTemp_ = other.q1RfTemp_;
    q3RfTemp_ = other.q3RfTemp_;
    useLens4Table_ = other.useLens4Table_;
    // The repeated list is cloned rather than shared, so adding to or removing from the copy's
    // WeakenPeak leaves the original's list unchanged.
    weakenPeak_ = other.weakenPeak_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MIVILIATuningResultParameter Clone() {
    // Builds the copy through the copy constructor, which clones each present sub-message and the
    // peak list.
    return new MIVILIATuningResultParameter(this);
  }

  /// <summary>Field number for the "lens1" field.</summary>
  public const int Lens1FieldNumber = 10;
  /// <summary>
  /// Field 10 is the only field numbered below 16, so its varint tag fits in one byte: (10 &lt;&lt;
  /// 3) | 0 = 80. WriteTo, CalculateSize and the reader all rely on that one-byte tag.
  /// </summary>
  private int lens1_;
  /// <summary>
  /// Setters store any value as given. Zero is allowed and means the field is left out of the wire
  /// output, the hash and MergeFrom(message).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Lens1 {
    get { return lens1_; }
    set {
      lens1_ = value;
    }
  }

  /// <summary>Field number for the "lens2" field.</summary>
  public const int Lens2FieldNumber = 20;
  /// <summary>
  /// From field 20 on, every tag needs two varint bytes. For example, 20 &lt;&lt; 3 = 160; the low
  /// seven bits are 32, and OR-ing in the continuation bit 0x80 gives 160, while 160 &gt;&gt; 7
  /// gives 1. That produces the pair (160, 1) written in WriteTo.
  /// </summary>
  private int lens2_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Lens2 {
    get { return lens2_; }
    set {
      lens2_ = value;
    }
  }

  /// <summary>Field number for the "lens3" field.</summary>
  public const int Lens3FieldNumber = 30;
  private int lens3_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Lens3 {
    get { return lens3_; }
    set {
      lens3_ = value;
    }
  }

  /// <summary>Field number for the "lens4" field.</summary>
  public const int Lens4FieldNumber = 40;
  /// <summary>
  /// Tag 40 &lt;&lt; 3 = 320 splits the same way: 320 &amp; 0x7F = 0, which becomes 128 with the
  /// continuation bit and then 192 once the 64 bit is included, and 320 &gt;&gt; 7 = 2. That gives
  /// (192, 2).
  /// </summary>
  private int lens4_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Lens4 {
    get { return lens4_; }
    set {
      lens4_ = value;
    }
  }

  /// <summary>Field number for the "lens4_attn" field.</summary>
  public const int Lens4AttnFieldNumber = 50;
  private int lens4Attn_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Lens4Attn {
    get { return lens4Attn_; }
    set {
      lens4Attn_ = value;
    }
  }

  /// <summary>Field number for the "q1Post" field.</summary>
  public const int Q1PostFieldNumber = 80;
  /// <summary>
  /// Field 80 gives tag 640. Its low seven bits are 0, so the first byte is just the continuation
  /// bit 128, and 640 &gt;&gt; 7 = 5, which gives (128, 5).
  /// </summary>
  private int q1Post_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Q1Post {
    get { return q1Post_; }
    set {
      q1Post_ = value;
    }
  }

  /// <summary>Field number for the "cc_lens1" field.</summary>
  public const int CcLens1FieldNumber = 90;
  private int ccLens1_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CcLens1 {
    get { return ccLens1_; }
    set {
      ccLens1_ = value;
    }
  }

  /// <summary>Field number for the "cc_lens2" field.</summary>
  public const int CcLens2FieldNumber = 100;
  private int ccLens2_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CcLens2 {
    get { return ccLens2_; }
    set {
      ccLens2_ = value;
    }
  }

  /// <summary>Field number for the "cc_lens3" field.</summary>
  public const int CcLens3FieldNumber = 110;
  private int ccLens3_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CcLens3 {
    get { return ccLens3_; }
    set {
      ccLens3_ = value;
    }
  }

  /// <summary>Field number for the "cc_lens4" field.</summary>
  public const int CcLens4FieldNumber = 120;
  private int ccLens4_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CcLens4 {
    get { return ccLens4_; }
    set {
      ccLens4_ = value;
    }
  }

  /// <summary>Field number for the "cc_bias_ms" field.</summary>
  public const int CcBiasMsFieldNumber = 130;
  private int ccBiasMs_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CcBiasMs {
    get { return ccBiasMs_; }
    set {
      ccBiasMs_ = value;
    }
  }

  /// <summary>Field number for the "cc_bias_msms" field.</summary>
  public const int CcBiasMsmsFieldNumber = 140;
  private int ccBiasMsms_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CcBiasMsms {
    get { return ccBiasMsms_; }
    set {
      ccBiasMsms_ = value;
    }
  }

  /// <summary>Field number for the "q3Pre" field.</summary>
  public const int Q3PreFieldNumber = 150;
  private int q3Pre_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Q3Pre {
    get { return q3Pre_; }
    set {
      q3Pre_ = value;
    }
  }

  /// <summary>Field number for the "q3Main" field.</summary>
  public const int Q3MainFieldNumber = 160;
  private int q3Main_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Q3Main {
    get { return q3Main_; }
    set {
      q3Main_ = value;
    }
  }

  /// <summary>Field number for the "cd_hv" field.</summary>
  public const int CdHvFieldNumber = 170;
  private int cdHv_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CdHv {
    get { return cdHv_; }
    set {
      cdHv_ = value;
    }
  }

  /// <summary>Field number for the "em_hv" field.</summary>
  public const int EmHvFieldNumber = 180;
  private int emHv_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EmHv {
    get { return emHv_; }
    set {
      emHv_ = value;
    }
  }

  /// <summary>Field number for the "ionVoltage" field.</summary>
  public const int IonVoltageFieldNumber = 190;
  private int ionVoltage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int IonVoltage {
    get { return ionVoltage_; }
    set {
      ionVoltage_ = value;
    }
  }

  /// <summary>Field number for the "em_current" field.</summary>
  public const int EmCurrentFieldNumber = 200;
  private int emCurrent_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EmCurrent {
    get { return emCurrent_; }
    set {
      emCurrent_ = value;
    }
  }

  /// <summary>Field number for the "speedRodTable" field.</summary>
  public const int SpeedRodTableFieldNumber = 210;
  /// <summary>
  /// Null means absent. WriteTo, CalculateSize and GetHashCode skip a null sub-message, Equals
  /// treats two nulls as equal, and the setter accepts null to clear it.
  /// </summary>
  private global::Calvetix.MIVILIA.MIVILIASpeedRodTable speedRodTable_;
  /// <summary>
  /// SpeedRodTable
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIASpeedRodTable SpeedRodTable {
    get { return speedRodTable_; }
    set {
      speedRodTable_ = value;
    }
  }

  /// <summary>Field number for the "q1Ms" field.</summary>
  public const int Q1MsFieldNumber = 220;
  /// <summary>
  /// Q1Ms and Q3Ms share one message type but are separate fields (220 and 230) with distinct tags,
  /// so bytes for one are never read into the other.
  /// </summary>
  private global::Calvetix.MIVILIA.MIVILIATuningResultMS q1Ms_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIATuningResultMS Q1Ms {
    get { return q1Ms_; }
    set {
      q1Ms_ = value;
    }
  }

  /// <summary>Field number for the "q3Ms" field.</summary>
  public const int Q3MsFieldNumber = 230;
  private global::Calvetix.MIVILIA.MIVILIATuningResultMS q3Ms_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIATuningResultMS Q3Ms {
    get { return q3Ms_; }
    set {
      q3Ms_ = value;
    }
  }

  /// <summary>Field number for the "msMs" field.</summary>
  public const int MsMsFieldNumber = 240;
  private global::Calvetix.MIVILIA.MIVILIATuningResultMSMS msMs_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.MIVILIATuningResultMSMS MsMs {
    get { return msMs_; }
    set {
      msMs_ = value;
    }
  }

  /// <summary>Field number for the "filamentNo" field.</summary>
  public const int FilamentNoFieldNumber = 260;
  /// <summary>
  /// Unsigned fields use the uint32 varint form with no sign extension. A value of 300 takes two
  /// bytes, and the largest uint takes five.
  /// </summary>
  private uint filamentNo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FilamentNo {
    get { return filamentNo_; }
    set {
      filamentNo_ = value;
    }
  }

  /// <summary>Field number for the "filamentType" field.</summary>
  public const int FilamentTypeFieldNumber = 270;
  /// <summary>
  /// Standard is this field's default. A value of Standard is not written, not hashed and not
  /// copied by MergeFrom(message), in the same way that zero is treated for numeric fields.
  /// </summary>
  private global::Calvetix.MIVILIA.FilamentType filamentType_ = global::Calvetix.MIVILIA.FilamentType.Standard;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.FilamentType FilamentType {
    get { return filamentType_; }
    set {
      filamentType_ = value;
    }
  }

  /// <summary>Field number for the "ciGasPort" field.</summary>
  public const int CiGasPortFieldNumber = 280;
  private uint ciGasPort_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CiGasPort {
    get { return ciGasPort_; }
    set {
      ciGasPort_ = value;
    }
  }

  /// <summary>Field number for the "ciGasType" field.</summary>
  public const int CiGasTypeFieldNumber = 290;
  /// <summary>
  /// None is this field's default and follows the same skip rules as Standard above.
  /// </summary>
  private global::Calvetix.MIVILIA.Device.CiGasType ciGasType_ = global::Calvetix.MIVILIA.Device.CiGasType.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.MIVILIA.Device.CiGasType CiGasType {
    get { return ciGasType_; }
    set {
      ciGasType_ = value;
    }
  }

  /// <summary>Field number for the "ciGasFlow" field.</summary>
  public const int CiGasFlowFieldNumber = 300;
  private uint ciGasFlow_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CiGasFlow {
    get { return ciGasFlow_; }
    set {
      ciGasFlow_ = value;
    }
  }

  /// <summary>Field number for the "cidGasMon" field.</summary>
  public const int CidGasMonFieldNumber = 310;
  private int cidGasMon_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CidGasMon {
    get { return cidGasMon_; }
    set {
      cidGasMon_ = value;
    }
  }

  /// <summary>Field number for the "cidGasSet" field.</summary>
  public const int CidGasSetFieldNumber = 320;
  private int cidGasSet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CidGasSet {
    get { return cidGasSet_; }
    set {
      cidGasSet_ = value;
    }
  }

  /// <summary>Field number for the "isTemp" field.</summary>
  public const int IsTempFieldNumber = 330;
  private int isTemp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int IsTemp {
    get { return isTemp_; }
    set {
      isTemp_ = value;
    }
  }

  /// <summary>Field number for the "ifTemp" field.</summary>
  public const int IfTempFieldNumber = 340;
  private uint ifTemp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint IfTemp {
    get { return ifTemp_; }
    set {
      ifTemp_ = value;
    }
  }

  /// <summary>Field number for the "pg" field.</summary>
  public const int PgFieldNumber = 350;
  /// <summary>
  /// Bool fields are written only when true. False is the default and costs no bytes.
  /// </summary>
  private bool pg_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Pg {
    get { return pg_; }
    set {
      pg_ = value;
    }
  }

  /// <summary>Field number for the "pgVacuum" field.</summary>
  public const int PgVacuumFieldNumber = 360;
  private uint pgVacuum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PgVacuum {
    get { return pgVacuum_; }
    set {
      pgVacuum_ = value;
    }
  }

  /// <summary>Field number for the "ig" field.</summary>
  public const int IgFieldNumber = 370;
  private bool ig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Ig {
    get { return ig_; }
    set {
      ig_ = value;
    }
  }

  /// <summary>Field number for the "igVacuum" field.</summary>
  public const int IgVacuumFieldNumber = 380;
  private uint igVacuum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint IgVacuum {
    get { return igVacuum_; }
    set {
      igVacuum_ = value;
    }
  }

  /// <summary>Field number for the "q1RfTemp" field.</summary>
  public const int Q1RfTempFieldNumber = 390;
  private uint q1RfTemp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Q1RfTemp {
    get { return q1RfTemp_; }
    set {
      q1RfTemp_ = value;
    }
  }

  /// <summary>Field number for the "q3RfTemp" field.</summary>
  public const int Q3RfTempFieldNumber = 400;
  private uint q3RfTemp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Q3RfTemp {
    get { return q3RfTemp_; }
    set {
      q3RfTemp_ = value;
    }
  }

  /// <summary>Field number for the "UseLens4Table" field.</summary>
  public const int UseLens4TableFieldNumber = 410;
  private bool useLens4Table_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool UseLens4Table {
    get { return useLens4Table_; }
    set {
      useLens4Table_ = value;
    }
  }

  /// <summary>Field number for the "weakenPeak" field.</summary>
  public const int WeakenPeakFieldNumber = 420;
  /// <summary>
  /// The codec tag 3362 is (420 &lt;&lt; 3) | 2, which marks a length-delimited field. It equals
  /// the case label in the reader. WriteTo uses this codec to write each element and CalculateSize
  /// uses it to count them, so the codec tag, the case label and the field number must change
  /// together.
  /// </summary>
  private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.MIVILIAWeakenPeak> _repeated_weakenPeak_codec
      = pb::FieldCodec.ForMessage(3362, global::Calvetix.MIVILIA.MIVILIAWeakenPeak.Parser);
  /// <summary>
  /// The list is readonly and created with the object, so WeakenPeak is never null. Because there
  /// is no setter, callers change the list in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAWeakenPeak> weakenPeak_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAWeakenPeak>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Calvetix.MIVILIA.MIVILIAWeakenPeak> WeakenPeak {
    get { return weakenPeak_; }
  }

  /// <summary>
  /// An object that is not a MIVILIATuningResultParameter becomes null through the as cast and
  /// therefore compares unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not a MIVILIATuningResultParameter becomes null here and so compares
    // unequal.
    return Equals(other as MIVILIATuningResultParameter);
  }

  /// <summary>
  /// Compares fields in declaration order and returns at the first difference. A null argument is
  /// never equal, and the same reference is equal without checking any fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MIVILIATuningResultParameter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Lens1 != other.Lens1) return false;
    if (Lens2 != other.Lens2) return false;
    if (Lens3 != other.Lens3) return false;
    if (Lens4 != other.Lens4) return false;
    if (Lens4Attn != other.Lens4Attn) return false;
    if (Q1Post != other.Q1Post) return false;
    if (CcLens1 != other.CcLens1) return false;
    if (CcLens2 != other.CcLens2) return false;
    if (CcLens3 != other.CcLens3) return false;
    if (CcLens4 != other.CcLens4) return false;
    if (CcBiasMs != other.CcBiasMs) return false;
    if (CcBiasMsms != other.CcBiasMsms) return false;
    if (Q3Pre != other.Q3Pre) return false;
    if (Q3Main != other.Q3Main) return false;
    if (CdHv != other.CdHv) return false;
    if (EmHv != other.EmHv) return false;
    if (IonVoltage != other.IonVoltage) return false;
    if (EmCurrent != other.EmCurrent) return false;
    // object.Equals treats two null sub-messages as equal and a null against a present one as
    // unequal, and otherwise defers to the sub-message's own Equals.
    if (!object.Equals(SpeedRodTable, other.SpeedRodTable)) return false;
    if (!object.Equals(Q1Ms, other.Q1Ms)) return false;
    if (!object.Equals(Q3Ms, other.Q3Ms)) return false;
    if (!object.Equals(MsMs, other.MsMs)) return false;
    if (FilamentNo != other.FilamentNo) return false;
    if (FilamentType != other.FilamentType) return false;
    if (CiGasPort != other.CiGasPort) return false;
    if (CiGasType != other.CiGasType) return false;
    if (CiGasFlow != other.CiGasFlow) return false;
    if (CidGasMon != other.CidGasMon) return false;
    if (CidGasSet != other.CidGasSet) return false;
    if (IsTemp != other.IsTemp) return false;
    if (IfTemp != other.IfTemp) return false;
    if (Pg != other.Pg) return false;
    if (PgVacuum != other.PgVacuum) return false;
    if (Ig != other.Ig) return false;
    if (IgVacuum != other.IgVacuum) return false;
    if (Q1RfTemp != other.Q1RfTemp) return false;
    if (Q3RfTemp != other.Q3RfTemp) return false;
    if (UseLens4Table != other.UseLens4Table) return false;
    // The repeated list is compared element by element in order, so the same peaks in a different
    // order make the messages unequal.
    if(!weakenPeak_.Equals(other.weakenPeak_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that differs from its default, using the same
    // skip rules as WriteTo. Messages that Equals calls equal have the same non-default fields and
    // so get the same hash. For example, with only Lens1 = 5 set, the hash is 1 ^ 5 = 4 before the
    // list hash is mixed in.
    int hash = 1;
    if (Lens1 != 0) hash ^= Lens1.GetHashCode();
    if (Lens2 != 0) hash ^= Lens2.GetHashCode();
    if (Lens3 != 0) hash ^= Lens3.GetHashCode();
    if (Lens4 != 0) hash ^= Lens4.GetHashCode();
    if (Lens4Attn != 0) hash ^= Lens4Attn.GetHashCode();
    if (Q1Post != 0) hash ^= Q1Post.GetHashCode();
    if (CcLens1 != 0) hash ^= CcLens1.GetHashCode();
    if (CcLens2 != 0) hash ^= CcLens2.GetHashCode();
    if (CcLens3 != 0) hash ^= CcLens3.GetHashCode();
    if (CcLens4 != 0) hash ^= CcLens4.GetHashCode();
    if (CcBiasMs != 0) hash ^= CcBiasMs.GetHashCode();
    if (CcBiasMsms != 0) hash ^= CcBiasMsms.GetHashCode();
    if (Q3Pre != 0) hash ^= Q3Pre.GetHashCode();
    if (Q3Main != 0) hash ^= Q3Main.GetHashCode();
    if (CdHv != 0) hash ^= CdHv.GetHashCode();
    if (EmHv != 0) hash ^= EmHv.GetHashCode();
    if (IonVoltage != 0) hash ^= IonVoltage.GetHashCode();
    if (EmCurrent != 0) hash ^= EmCurrent.GetHashCode();
    // Sub-messages add to the hash only when present, matching how Equals handles null.
    if (speedRodTable_ != null) hash ^= SpeedRodTable.GetHashCode();
    if (q1Ms_ != null) hash ^= Q1Ms.GetHashCode();
    if (q3Ms_ != null) hash ^= Q3Ms.GetHashCode();
    if (msMs_ != null) hash ^= MsMs.GetHashCode();
    if (FilamentNo != 0) hash ^= FilamentNo.GetHashCode();
    if (FilamentType != global::Calvetix.MIVILIA.FilamentType.Standard) hash ^= FilamentType.GetHashCode();
    if (CiGasPort != 0) hash ^= CiGasPort.GetHashCode();
    if (CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) hash ^= CiGasType.GetHashCode();
    if (CiGasFlow != 0) hash ^= CiGasFlow.GetHashCode();
    if (CidGasMon != 0) hash ^= CidGasMon.GetHashCode();
    if (CidGasSet != 0) hash ^= CidGasSet.GetHashCode();
    if (IsTemp != 0) hash ^= IsTemp.GetHashCode();
    if (IfTemp != 0) hash ^= IfTemp.GetHashCode();
    if (Pg != false) hash ^= Pg.GetHashCode();
    if (PgVacuum != 0) hash ^= PgVacuum.GetHashCode();
    if (Ig != false) hash ^= Ig.GetHashCode();
    if (IgVacuum != 0) hash ^= IgVacuum.GetHashCode();
    if (Q1RfTemp != 0) hash ^= Q1RfTemp.GetHashCode();
    if (Q3RfTemp != 0) hash ^= Q3RfTemp.GetHashCode();
    if (UseLens4Table != false) hash ^= UseLens4Table.GetHashCode();
    // The list hash is mixed in even when the list is empty. Equal lists give equal hashes, so
    // this keeps the hash consistent with Equals.
    hash ^= weakenPeak_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Builds the JSON form that DebuggerDisplay shows. JsonFormatter finds fields through the
    // descriptor, so the output depends on the MessageTypes index being right.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each field goes out as raw tag bytes followed by its value, in ascending field-number order,
    // and any field at its default is skipped. For example, a message with only Lens1 = 5 is
    // written as the two bytes 80 and 5.
    if (Lens1 != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(Lens1);
    }
    if (Lens2 != 0) {
      output.WriteRawTag(160, 1);
      output.WriteInt32(Lens2);
    }
    if (Lens3 != 0) {
      output.WriteRawTag(240, 1);
      output.WriteInt32(Lens3);
    }
    if (Lens4 != 0) {
      output.WriteRawTag(192, 2);
      output.WriteInt32(Lens4);
    }
    if (Lens4Attn != 0) {
      output.WriteRawTag(144, 3);
      output.WriteInt32(Lens4Attn);
    }
    if (Q1Post != 0) {
      output.WriteRawTag(128, 5);
      output.WriteInt32(Q1Post);
    }
    if (CcLens1 != 0) {
      output.WriteRawTag(208, 5);
      output.WriteInt32(CcLens1);
    }
    if (CcLens2 != 0) {
      output.WriteRawTag(160, 6);
      output.WriteInt32(CcLens2);
    }
    if (CcLens3 != 0) {
      output.WriteRawTag(240, 6);
      output.WriteInt32(CcLens3);
    }
    if (CcLens4 != 0) {
      output.WriteRawTag(192, 7);
      output.WriteInt32(CcLens4);
    }
    if (CcBiasMs != 0) {
      output.WriteRawTag(144, 8);
      output.WriteInt32(CcBiasMs);
    }
    if (CcBiasMsms != 0) {
      output.WriteRawTag(224, 8);
      output.WriteInt32(CcBiasMsms);
    }
    if (Q3Pre != 0) {
      output.WriteRawTag(176, 9);
      output.WriteInt32(Q3Pre);
    }
    if (Q3Main != 0) {
      output.WriteRawTag(128, 10);
      output.WriteInt32(Q3Main);
    }
    if (CdHv != 0) {
      output.WriteRawTag(208, 10);
      output.WriteInt32(CdHv);
    }
    if (EmHv != 0) {
      output.WriteRawTag(160, 11);
      output.WriteInt32(EmHv);
    }
    if (IonVoltage != 0) {
      output.WriteRawTag(240, 11);
      output.WriteInt32(IonVoltage);
    }
    if (EmCurrent != 0) {
      output.WriteRawTag(192, 12);
      output.WriteInt32(EmCurrent);
    }
    // Sub-messages use wire type 2. Tag 1682 = (210 << 3) | 2, which splits into the varint bytes
    // 146 and 13. WriteMessage then writes a length prefix followed by the nested bytes, so a
    // present but empty sub-message still costs its tag and a zero length.
    if (speedRodTable_ != null) {
      output.WriteRawTag(146, 13);
      output.WriteMessage(SpeedRodTable);
    }
    if (q1Ms_ != null) {
      output.WriteRawTag(226, 13);
      output.WriteMessage(Q1Ms);
    }
    if (q3Ms_ != null) {
      output.WriteRawTag(178, 14);
      output.WriteMessage(Q3Ms);
    }
    if (msMs_ != null) {
      output.WriteRawTag(130, 15);
      output.WriteMessage(MsMs);
    }
    if (FilamentNo != 0) {
      output.WriteRawTag(160, 16);
      output.WriteUInt32(FilamentNo);
    }
    // Enums are written as their int value. Only values other than the default reach this write.
    if (FilamentType != global::Calvetix.MIVILIA.FilamentType.Standard) {
      output.WriteRawTag(240, 16);
      output.WriteEnum((int) FilamentType);
    }
    if (CiGasPort != 0) {
      output.WriteRawTag(192, 17);
      output.WriteUInt32(CiGasPort);
    }
    if (CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) {
      output.WriteRawTag(144, 18);
      output.WriteEnum((int) CiGasType);
    }
    if (CiGasFlow != 0) {
      output.WriteRawTag(224, 18);
      output.WriteUInt32(CiGasFlow);
    }
    if (CidGasMon != 0) {
      output.WriteRawTag(176, 19);
      output.WriteInt32(CidGasMon);
    }
    if (CidGasSet != 0) {
      output.WriteRawTag(128, 20);
      output.WriteInt32(CidGasSet);
    }
    if (IsTemp != 0) {
      output.WriteRawTag(208, 20);
      output.WriteInt32(IsTemp);
    }
    if (IfTemp != 0) {
      output.WriteRawTag(160, 21);
      output.WriteUInt32(IfTemp);
    }
    if (Pg != false) {
      output.WriteRawTag(240, 21);
      output.WriteBool(Pg);
    }
    if (PgVacuum != 0) {
      output.WriteRawTag(192, 22);
      output.WriteUInt32(PgVacuum);
    }
    if (Ig != false) {
      output.WriteRawTag(144, 23);
      output.WriteBool(Ig);
    }
    if (IgVacuum != 0) {
      output.WriteRawTag(224, 23);
      output.WriteUInt32(IgVacuum);
    }
    if (Q1RfTemp != 0) {
      output.WriteRawTag(176, 24);
      output.WriteUInt32(Q1RfTemp);
    }
    if (Q3RfTemp != 0) {
      output.WriteRawTag(128, 25);
      output.WriteUInt32(Q3RfTemp);
    }
    if (UseLens4Table != false) {
      output.WriteRawTag(208, 25);
      output.WriteBool(UseLens4Table);
    }
    // The list is written last because 420 is the highest field number. Each element gets its own
    // tag 3362 and length prefix, and an empty list writes nothing.
    weakenPeak_.WriteTo(output, _repeated_weakenPeak_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // The total must equal exactly what WriteTo emits, because an enclosing message uses this size
    // as the length prefix. The leading 1 or 2 is the tag's byte count, and each Compute call
    // sizes the value. For example, Lens1 = 300 adds 1 + 2 = 3, because 300 needs two 7-bit
    // groups.
    int size = 0;
    if (Lens1 != 0) {
      // A negative int32 is sign-extended to ten bytes on the wire, so Lens1 = -1 adds 1 + 10 =
      // 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lens1);
    }
    if (Lens2 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens2);
    }
    if (Lens3 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens3);
    }
    if (Lens4 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens4);
    }
    if (Lens4Attn != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lens4Attn);
    }
    if (Q1Post != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q1Post);
    }
    if (CcLens1 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CcLens1);
    }
    if (CcLens2 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CcLens2);
    }
    if (CcLens3 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CcLens3);
    }
    if (CcLens4 != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CcLens4);
    }
    if (CcBiasMs != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CcBiasMs);
    }
    if (CcBiasMsms != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CcBiasMsms);
    }
    if (Q3Pre != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q3Pre);
    }
    if (Q3Main != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Q3Main);
    }
    if (CdHv != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CdHv);
    }
    if (EmHv != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(EmHv);
    }
    if (IonVoltage != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(IonVoltage);
    }
    if (EmCurrent != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(EmCurrent);
    }
    if (speedRodTable_ != null) {
      // ComputeMessageSize counts the length prefix as well as the nested message's own size, so
      // only the two tag bytes are added here.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SpeedRodTable);
    }
    if (q1Ms_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q1Ms);
    }
    if (q3Ms_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Q3Ms);
    }
    if (msMs_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MsMs);
    }
    if (FilamentNo != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FilamentNo);
    }
    if (FilamentType != global::Calvetix.MIVILIA.FilamentType.Standard) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FilamentType);
    }
    if (CiGasPort != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CiGasPort);
    }
    if (CiGasType != global::Calvetix.MIVILIA.Device.CiGasType.None) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CiGasType);
    }
    if (CiGasFlow != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CiGasFlow);
    }
    if (CidGasMon != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CidGasMon);
    }
    if (CidGasSet != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(CidGasSet);
    }
    if (IsTemp != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(IsTemp);
    }
    if (IfTemp != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IfTemp);
    }
    if (Pg != false) {
      // A bool always takes one varint byte, so two tag bytes plus one value byte gives 3 without
      // a call.
      size += 2 + 1;
    }
    if (PgVacuum != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PgVacuum);
    }
    if (Ig != false) {
      size += 2 + 1;
    }
    if (IgVacuum != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IgVacuum);
    }
    if (Q1RfTemp != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q1RfTemp);
    }
    if (Q3RfTemp != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Q3RfTemp);
    }
    if (UseLens4Table != false) {
      size += 2 + 1;
    }
    // The codec counts the tag and length prefix of every element, so the list needs no extra
    // constant.
    size += weakenPeak_.CalculateSize(_repeated_weakenPeak_codec);
    return size;
  }

  /// <summary>
  /// A null argument is ignored. A scalar or enum in other overwrites this one only when it is not
  /// the default, so merging never resets a value to zero, false, Standard or None. For example,
  /// with this.Lens1 = 7, other.Lens1 = 0 leaves 7, while other.Lens1 = 3 gives 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MIVILIATuningResultParameter other) {
    if (other == null) {
      return;
    }
    if (other.Lens1 != 0) {
      Lens1 = other.Lens1;
    }
    if (other.Lens2 != 0) {
      Lens2 = other.Lens2;
    }
    if (other.Lens3 != 0) {
      Lens3 = other.Lens3;
    }
    if (other.Lens4 != 0) {
      Lens4 = other.Lens4;
    }
    if (other.Lens4Attn != 0) {
      Lens4Attn = other.Lens4Attn;
    }
    if (other.Q1Post != 0) {
      Q1Post = other.Q1Post;
    }
    if (other.CcLens1 != 0) {
      CcLens1 = other.CcLens1;
    }
    if (other.CcLens2 != 0) {
      CcLens2 = other.CcLens2;
    }
    if (other.CcLens3 != 0) {
      CcLens3 = other.CcLens3;
    }
    if (other.CcLens4 != 0) {
      CcLens4 = other.CcLens4;
    }
    if (other.CcBiasMs != 0) {
      CcBiasMs = other.CcBiasMs;
    }
    if (other.CcBiasMsms != 0) {
      CcBiasMsms = other.CcBiasMsms;
    }
    if (other.Q3Pre != 0) {
      Q3Pre = other.Q3Pre;
    }
    if (other.Q3Main != 0) {
      Q3Main = other.Q3Main;
    }
    if (other.CdHv != 0) {
      CdHv = other.CdHv;
    }
    if (other.EmHv != 0) {
      EmHv = other.EmHv;
    }
    if (other.IonVoltage != 0) {
      IonVoltage = other.IonVoltage;
    }
    if (other.EmCurrent != 0) {
      EmCurrent = other.EmCurrent;
    }
    // Sub-messages merge recursively. An absent one here is first created empty and then takes
    // other's non-default values, so this instance keeps its own object rather than taking other's
    // reference.
    if (other.speedRodTable_ != null) {
      if (speedRodTable_ == null) {
        speedRodTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedRodTable();
      }
      SpeedRodTable.MergeFrom(other.SpeedRodTable);
    }
    if (other.q1Ms_ != null) {
      if (q1Ms_ == null) {
        q1Ms_ = new global::Calvetix.MIVILIA.MIVILIATuningResultMS();
      }
      Q1Ms.MergeFrom(other.Q1Ms);
    }
    if (other.q3Ms_ != null) {
      if (q3Ms_ == null) {
        q3Ms_ = new global::Calvetix.MIVILIA.MIVILIATuningResultMS();
      }
      Q3Ms.MergeFrom(other.Q3Ms);
    }
    if (other.msMs_ != null) {
      if (msMs_ == null) {
        msMs_ = new global::Calvetix.MIVILIA.MIVILIATuningResultMSMS();
      }
      MsMs.MergeFrom(other.MsMs);
    }
    if (other.FilamentNo != 0) {
      FilamentNo = other.FilamentNo;
    }
    if (other.FilamentType != global::Calvetix.MIVILIA.FilamentType.Standard) {
      FilamentType = other.FilamentType;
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
    if (other.CidGasMon != 0) {
      CidGasMon = other.CidGasMon;
    }
    if (other.CidGasSet != 0) {
      CidGasSet = other.CidGasSet;
    }
    if (other.IsTemp != 0) {
      IsTemp = other.IsTemp;
    }
    if (other.IfTemp != 0) {
      IfTemp = other.IfTemp;
    }
    if (other.Pg != false) {
      Pg = other.Pg;
    }
    if (other.PgVacuum != 0) {
      PgVacuum = other.PgVacuum;
    }
    if (other.Ig != false) {
      Ig = other.Ig;
    }
    if (other.IgVacuum != 0) {
      IgVacuum = other.IgVacuum;
    }
    if (other.Q1RfTemp != 0) {
      Q1RfTemp = other.Q1RfTemp;
    }
    if (other.Q3RfTemp != 0) {
      Q3RfTemp = other.Q3RfTemp;
    }
    if (other.UseLens4Table != false) {
      UseLens4Table = other.UseLens4Table;
    }
    // Peaks from other are appended after the existing ones. Duplicates are kept and nothing is
    // removed.
    weakenPeak_.Add(other.weakenPeak_);
  }

  /// <summary>
  /// Unlike MergeFrom(message), each value read here is assigned even when it is zero, so the last
  /// occurrence of a field in the stream wins. The existing state is kept for fields the stream
  /// does not mention.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or at the limit of the current nested message,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Tags not listed here are skipped and their data is dropped, so WriteTo will not write
        // them back. This includes a known field number that arrives with an unexpected wire type.
        default:
          input.SkipLastField();
          break;
        case 80: {
          Lens1 = input.ReadInt32();
          break;
        }
        // Case labels are whole tags, not field numbers. The value 160 is (20 << 3) | 0 read as
        // one uint, while WriteTo emits the same value as its two varint bytes (160, 1).
        case 160: {
          Lens2 = input.ReadInt32();
          break;
        }
        case 240: {
          Lens3 = input.ReadInt32();
          break;
        }
        case 320: {
          Lens4 = input.ReadInt32();
          break;
        }
        case 400: {
          Lens4Attn = input.ReadInt32();
          break;
        }
        case 640: {
          Q1Post = input.ReadInt32();
          break;
        }
        case 720: {
          CcLens1 = input.ReadInt32();
          break;
        }
        case 800: {
          CcLens2 = input.ReadInt32();
          break;
        }
        case 880: {
          CcLens3 = input.ReadInt32();
          break;
        }
        case 960: {
          CcLens4 = input.ReadInt32();
          break;
        }
        case 1040: {
          CcBiasMs = input.ReadInt32();
          break;
        }
        case 1120: {
          CcBiasMsms = input.ReadInt32();
          break;
        }
        case 1200: {
          Q3Pre = input.ReadInt32();
          break;
        }
        case 1280: {
          Q3Main = input.ReadInt32();
          break;
        }
        case 1360: {
          CdHv = input.ReadInt32();
          break;
        }
        case 1440: {
          EmHv = input.ReadInt32();
          break;
        }
        case 1520: {
          IonVoltage = input.ReadInt32();
          break;
        }
        case 1600: {
          EmCurrent = input.ReadInt32();
          break;
        }
        // The sub-message is created on first sight. A later occurrence of the same tag merges
        // into the existing object instead of replacing it, which is the protobuf rule for a
        // message field that appears more than once.
        case 1682: {
          if (speedRodTable_ == null) {
            speedRodTable_ = new global::Calvetix.MIVILIA.MIVILIASpeedRodTable();
          }
          input.ReadMessage(speedRodTable_);
          break;
        }
        case 1762: {
          if (q1Ms_ == null) {
            q1Ms_ = new global::Calvetix.MIVILIA.MIVILIATuningResultMS();
          }
          input.ReadMessage(q1Ms_);
          break;
        }
        case 1842: {
          if (q3Ms_ == null) {
            q3Ms_ = new global::Calvetix.MIVILIA.MIVILIATuningResultMS();
          }
          input.ReadMessage(q3Ms_);
          break;
        }
        case 1922: {
          if (msMs_ == null) {
            msMs_ = new global::Calvetix.MIVILIA.MIVILIATuningResultMSMS();
          }
          input.ReadMessage(msMs_);
          break;
        }
        case 2080: {
          FilamentNo = input.ReadUInt32();
          break;
        }
        case 2160: {
          // The enum is set through its backing field and cast straight from the wire int, so a
          // number the enum does not name is stored as that raw value.
          filamentType_ = (global::Calvetix.MIVILIA.FilamentType) input.ReadEnum();
          break;
        }
        case 2240: {
          CiGasPort = input.ReadUInt32();
          break;
        }
        case 2320: {
          // Same direct cast as above. A CiGasType number outside the named values is kept as is.
          ciGasType_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
          break;
        }
        case 2400: {
          CiGasFlow = input.ReadUInt32();
          break;
        }
        case 2480: {
          CidGasMon = input.ReadInt32();
          break;
        }
        case 2560: {
          CidGasSet = input.ReadInt32();
          break;
        }
        case 2640: {
          IsTemp = input.ReadInt32();
          break;
        }
        case 2720: {
          IfTemp = input.ReadUInt32();
          break;
        }
        case 2800: {
          Pg = input.ReadBool();
          break;
        }
        case 2880: {
          PgVacuum = input.ReadUInt32();
          break;
        }
        case 2960: {
          Ig = input.ReadBool();
          break;
        }
        case 3040: {
          IgVacuum = input.ReadUInt32();
          break;
        }
        case 3120: {
          Q1RfTemp = input.ReadUInt32();
          break;
        }
        case 3200: {
          Q3RfTemp = input.ReadUInt32();
          break;
        }
        case 3280: {
          UseLens4Table = input.ReadBool();
          break;
        }
        // Entries found here are appended to the list rather than replacing it, so peaks spread
        // across the stream all end up in the list in the order they were read.
        case 3362: {
          weakenPeak_.AddEntriesFrom(input, _repeated_weakenPeak_codec);
          break;
        }
      }
    }
  }

}
#endregion

}

#endregion Designer generated code
