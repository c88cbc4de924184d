/*
 * Defines two protobuf message types on Google.Protobuf. InstParam is a flat set of fifteen scalar
 * and enum settings, and EventArray is a list of EventParam messages. Both follow one pattern: a
 * static parser creates empty instances, and MergeFrom(CodedInputStream) fills them tag by tag.
 * WriteTo emits only fields that differ from their initial values, and CalculateSize predicts
 * exactly the bytes WriteTo will produce. Equals, GetHashCode, Clone and MergeFrom(other) read the
 * same per-field state, so a field added to one must be added to all of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace QTFL {

  /// <summary>
  ///装置固有パラメータ
  /// </summary>
  public sealed class InstParam : pb::IMessage<InstParam> {
    /// <summary>
    /// Shared by all callers; its factory hands the parser a fresh empty InstParam to merge bytes
    /// into, so parsed messages start from the same initial values as new ones.
    /// </summary>
    private static readonly pb::MessageParser<InstParam> _parser = new pb::MessageParser<InstParam>(() => new InstParam());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstParam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type of the shared file descriptor;
      // reflection and JsonFormatter, used by ToString, read field names and numbers from it, so
      // this index must point at the matching message.
      get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Satisfies the non-generic IMessage interface with the same static descriptor, so
      // reflection over an untyped message finds the same metadata.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstParam() {
    }

    /// <summary>
    /// Copies each of the fifteen backing fields directly; all are ints, uints, longs, bools or
    /// enums, so the copy shares no mutable state with other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstParam(InstParam other) : this() {
      mrmProductMzPpm_ = other.mrmProductMzPpm_;
      simPrecursorMzPpm_ = other.simPrecursorMzPpm_;
      useTimeProgram_ = other.useTimeProgram_;
      useCIDGas_ = other.useCIDGas_;
      useTuningfileForCIDvalue_ = other.useTuningfileForCIDvalue_;
      cIDGasPressure_ = other.cIDGasPressure_;
      qTransmissionMzWidthNmz_ = other.qTransmissionMzWidthNmz_;
      centerPrecursorMz_ = other.centerPrecursorMz_;
      noiseThresholdCoef_ = other.noiseThresholdCoef_;
      detectorVoltageMode_ = other.detectorVoltageMode_;
      detectorVoltageRelative_ = other.detectorVoltageRelative_;
      detectorVoltageAbsolute_ = other.detectorVoltageAbsolute_;
      analogoutFilter_ = other.analogoutFilter_;
      analogoutIntLevel_ = other.analogoutIntLevel_;
      ddaVer_ = other.ddaVer_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstParam Clone() {
      // Returns an independent copy through the copy constructor; changing the clone's properties
      // leaves this instance untouched.
      return new InstParam(this);
    }

    /// <summary>Field number for the "mrmProductMzPpm" field.</summary>
    public const int MrmProductMzPpmFieldNumber = 10;
    /// <summary>
    /// Field 10 with varint wire type gives wire tag 10 &lt;&lt; 3 | 0 = 80, which fits in one
    /// byte; that is why WriteTo writes raw tag 80, MergeFrom matches case 80 and CalculateSize
    /// counts 1 tag byte.
    /// </summary>
    private int mrmProductMzPpm_;
    /// <summary>
    ///定数部:0_dat仕様-測定条件詳細設定 m_intProductMzPPM(ppm単位)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MrmProductMzPpm {
      get { return mrmProductMzPpm_; }
      set {
        mrmProductMzPpm_ = value;
      }
    }

    /// <summary>Field number for the "simPrecursorMzPpm" field.</summary>
    public const int SimPrecursorMzPpmFieldNumber = 15;
    /// <summary>
    /// Field 15 gives tag 15 &lt;&lt; 3 = 120, still under 128, so it is the last field whose tag
    /// takes a single byte; every later field needs two.
    /// </summary>
    private int simPrecursorMzPpm_;
    /// <summary>
    ///定数部:0_dat仕様-測定条件詳細設定 m_intPrecursorMzPPM(ppm単位)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SimPrecursorMzPpm {
      get { return simPrecursorMzPpm_; }
      set {
        simPrecursorMzPpm_ = value;
      }
    }

    /// <summary>Field number for the "useTimeProgram" field.</summary>
    public const int UseTimeProgramFieldNumber = 20;
    /// <summary>
    /// Field 20 gives tag 160; as a varint that is the byte 160 (low seven bits 32 plus
    /// continuation bit 128) followed by 1 (160 &gt;&gt; 7), written as WriteRawTag(160, 1) but
    /// matched as the decoded value 160 in MergeFrom.
    /// </summary>
    private bool useTimeProgram_;
    /// <summary>
    ///定数部:0_dat仕様-(未定義)取込プログラム(TIME_PROGRAM) m_bolUseTimeProgram
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTimeProgram {
      get { return useTimeProgram_; }
      set {
        useTimeProgram_ = value;
      }
    }

    /// <summary>Field number for the "useCIDGas" field.</summary>
    public const int UseCIDGasFieldNumber = 30;
    private bool useCIDGas_;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_bolUseCID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseCIDGas {
      get { return useCIDGas_; }
      set {
        useCIDGas_ = value;
      }
    }

    /// <summary>Field number for the "useTuningfileForCIDvalue" field.</summary>
    public const int UseTuningfileForCIDvalueFieldNumber = 40;
    /// <summary>
    /// Field 40 splits the same way: tag 320 becomes byte 192 (320 &amp; 127 = 64, plus 128) then 2
    /// (320 &gt;&gt; 7), while the parser switches on 320.
    /// </summary>
    private bool useTuningfileForCIDvalue_;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_bolUseTuningfileForCID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTuningfileForCIDvalue {
      get { return useTuningfileForCIDvalue_; }
      set {
        useTuningfileForCIDvalue_ = value;
      }
    }

    /// <summary>Field number for the "CIDGasPressure" field.</summary>
    public const int CIDGasPressureFieldNumber = 50;
    /// <summary>
    /// Written with WriteUInt32 as an unsigned varint; values above 127 take more than one byte,
    /// which CalculateSize counts through ComputeUInt32Size.
    /// </summary>
    private uint cIDGasPressure_;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_intCIDGasPressure
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CIDGasPressure {
      get { return cIDGasPressure_; }
      set {
        cIDGasPressure_ = value;
      }
    }

    /// <summary>Field number for the "QTransmissionMzWidthNmz" field.</summary>
    public const int QTransmissionMzWidthNmzFieldNumber = 60;
    /// <summary>
    /// A 64-bit varint; a negative value is written sign-extended and takes ten bytes, as
    /// ComputeInt64Size reports.
    /// </summary>
    private long qTransmissionMzWidthNmz_;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_lngQTransmissionMzWidthNmz
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long QTransmissionMzWidthNmz {
      get { return qTransmissionMzWidthNmz_; }
      set {
        qTransmissionMzWidthNmz_ = value;
      }
    }

    /// <summary>Field number for the "CenterPrecursorMz" field.</summary>
    public const int CenterPrecursorMzFieldNumber = 65;
    private bool centerPrecursorMz_;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_bolUseQTransmittionMode
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CenterPrecursorMz {
      get { return centerPrecursorMz_; }
      set {
        centerPrecursorMz_ = value;
      }
    }

    /// <summary>Field number for the "noiseThresholdCoef" field.</summary>
    public const int NoiseThresholdCoefFieldNumber = 66;
    private uint noiseThresholdCoef_;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_intNoiseThresholdCoef
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NoiseThresholdCoef {
      get { return noiseThresholdCoef_; }
      set {
        noiseThresholdCoef_ = value;
      }
    }

    /// <summary>Field number for the "DetectorVoltageMode" field.</summary>
    public const int DetectorVoltageModeFieldNumber = 70;
    /// <summary>
    /// Starts at DetectorVoltageRelative, and every method here treats that member as the unset
    /// value: WriteTo omits it, MergeFrom(other) never copies it and GetHashCode leaves it out.
    /// </summary>
    private global::QTFL.DETECTOR_VOLTAGE_MODE detectorVoltageMode_ = global::QTFL.DETECTOR_VOLTAGE_MODE.DetectorVoltageRelative;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM)1.A, m_intUseDoubleDynode*
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.DETECTOR_VOLTAGE_MODE DetectorVoltageMode {
      get { return detectorVoltageMode_; }
      set {
        detectorVoltageMode_ = value;
      }
    }

    /// <summary>Field number for the "DetectorVoltageRelative" field.</summary>
    public const int DetectorVoltageRelativeFieldNumber = 80;
    /// <summary>
    /// Plain int written as a signed varint with WriteInt32; a negative value costs ten bytes on
    /// the wire.
    /// </summary>
    private int detectorVoltageRelative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DetectorVoltageRelative {
      get { return detectorVoltageRelative_; }
      set {
        detectorVoltageRelative_ = value;
      }
    }

    /// <summary>Field number for the "DetectorVoltageAbsolute" field.</summary>
    public const int DetectorVoltageAbsoluteFieldNumber = 90;
    private int detectorVoltageAbsolute_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DetectorVoltageAbsolute {
      get { return detectorVoltageAbsolute_; }
      set {
        detectorVoltageAbsolute_ = value;
      }
    }

    /// <summary>Field number for the "AnalogoutFilter" field.</summary>
    public const int AnalogoutFilterFieldNumber = 100;
    /// <summary>
    /// None is the unset state for this enum: a message holding None writes nothing for field 100.
    /// </summary>
    private global::QTFL.ANALOGOUT_FILTER analogoutFilter_ = global::QTFL.ANALOGOUT_FILTER.None;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_intAnalogoutFilter
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.ANALOGOUT_FILTER AnalogoutFilter {
      get { return analogoutFilter_; }
      set {
        analogoutFilter_ = value;
      }
    }

    /// <summary>Field number for the "AnalogoutIntLevel" field.</summary>
    public const int AnalogoutIntLevelFieldNumber = 110;
    /// <summary>
    /// One is the unset state here; setting AnalogoutIntLevel back to One makes WriteTo skip tag
    /// 880 entirely.
    /// </summary>
    private global::QTFL.ANALOGOUT_INT_LEVEL analogoutIntLevel_ = global::QTFL.ANALOGOUT_INT_LEVEL.One;
    /// <summary>
    ///定数部:0_dat仕様-取込プログラム(TIME_PROGRAM) m_intAnalogoutIntLevel
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.ANALOGOUT_INT_LEVEL AnalogoutIntLevel {
      get { return analogoutIntLevel_; }
      set {
        analogoutIntLevel_ = value;
      }
    }

    /// <summary>Field number for the "DdaVer" field.</summary>
    public const int DdaVerFieldNumber = 120;
    /// <summary>
    /// _1 is the unset state; a parsed message whose bytes omit field 120 reads back as _1.
    /// </summary>
    private global::QTFL.DDA_VER ddaVer_ = global::QTFL.DDA_VER._1;
    /// <summary>
    ///定数部:0_dat仕様-測定条件詳細設定 m_intDdaVer
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.DDA_VER DdaVer {
      get { return ddaVer_; }
      set {
        ddaVer_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not an InstParam into null, which the typed
      // overload answers with false.
      return Equals(other as InstParam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstParam other) {
      // Null never equals an instance; the reference check that follows short-cuts self-comparison
      // before the fifteen field comparisons.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value and stops at the first difference; two messages with all
      // fields at initial values are equal however they were built or parsed.
      if (MrmProductMzPpm != other.MrmProductMzPpm) return false;
      if (SimPrecursorMzPpm != other.SimPrecursorMzPpm) return false;
      if (UseTimeProgram != other.UseTimeProgram) return false;
      if (UseCIDGas != other.UseCIDGas) return false;
      if (UseTuningfileForCIDvalue != other.UseTuningfileForCIDvalue) return false;
      if (CIDGasPressure != other.CIDGasPressure) return false;
      if (QTransmissionMzWidthNmz != other.QTransmissionMzWidthNmz) return false;
      if (CenterPrecursorMz != other.CenterPrecursorMz) return false;
      if (NoiseThresholdCoef != other.NoiseThresholdCoef) return false;
      if (DetectorVoltageMode != other.DetectorVoltageMode) return false;
      if (DetectorVoltageRelative != other.DetectorVoltageRelative) return false;
      if (DetectorVoltageAbsolute != other.DetectorVoltageAbsolute) return false;
      if (AnalogoutFilter != other.AnalogoutFilter) return false;
      if (AnalogoutIntLevel != other.AnalogoutIntLevel) return false;
      if (DdaVer != other.DdaVer) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each field that differs from its initial value, so a
      // message at all initial values hashes to 1 and equal messages always hash alike.
      int hash = 1;
      if (MrmProductMzPpm != 0) hash ^= MrmProductMzPpm.GetHashCode();
      if (SimPrecursorMzPpm != 0) hash ^= SimPrecursorMzPpm.GetHashCode();
      // Each set bool contributes true.GetHashCode(), so any two set bools cancel each other out
      // under XOR; different messages can share a hash and Equals decides.
      if (UseTimeProgram != false) hash ^= UseTimeProgram.GetHashCode();
      if (UseCIDGas != false) hash ^= UseCIDGas.GetHashCode();
      if (UseTuningfileForCIDvalue != false) hash ^= UseTuningfileForCIDvalue.GetHashCode();
      if (CIDGasPressure != 0) hash ^= CIDGasPressure.GetHashCode();
      if (QTransmissionMzWidthNmz != 0L) hash ^= QTransmissionMzWidthNmz.GetHashCode();
      if (CenterPrecursorMz != false) hash ^= CenterPrecursorMz.GetHashCode();
      if (NoiseThresholdCoef != 0) hash ^= NoiseThresholdCoef.GetHashCode();
      if (DetectorVoltageMode != global::QTFL.DETECTOR_VOLTAGE_MODE.DetectorVoltageRelative) hash ^= DetectorVoltageMode.GetHashCode();
      if (DetectorVoltageRelative != 0) hash ^= DetectorVoltageRelative.GetHashCode();
      if (DetectorVoltageAbsolute != 0) hash ^= DetectorVoltageAbsolute.GetHashCode();
      if (AnalogoutFilter != global::QTFL.ANALOGOUT_FILTER.None) hash ^= AnalogoutFilter.GetHashCode();
      if (AnalogoutIntLevel != global::QTFL.ANALOGOUT_INT_LEVEL.One) hash ^= AnalogoutIntLevel.GetHashCode();
      if (DdaVer != global::QTFL.DDA_VER._1) hash ^= DdaVer.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through JsonFormatter.ToDiagnosticString, taking field names
      // from the descriptor; the output is a diagnostic view rather than a storage format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Every field is written in ascending field-number order and only when it differs from its
      // initial value; a message at all initial values writes zero bytes.
      if (MrmProductMzPpm != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(MrmProductMzPpm);
      }
      if (SimPrecursorMzPpm != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(SimPrecursorMzPpm);
      }
      if (UseTimeProgram != false) {
        // Two-byte tag for field 20, as traced on the field; WriteBool then writes the single byte
        // 1, since only true reaches here.
        output.WriteRawTag(160, 1);
        output.WriteBool(UseTimeProgram);
      }
      if (UseCIDGas != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(UseCIDGas);
      }
      if (UseTuningfileForCIDvalue != false) {
        output.WriteRawTag(192, 2);
        output.WriteBool(UseTuningfileForCIDvalue);
      }
      if (CIDGasPressure != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(CIDGasPressure);
      }
      if (QTransmissionMzWidthNmz != 0L) {
        output.WriteRawTag(224, 3);
        output.WriteInt64(QTransmissionMzWidthNmz);
      }
      if (CenterPrecursorMz != false) {
        output.WriteRawTag(136, 4);
        output.WriteBool(CenterPrecursorMz);
      }
      if (NoiseThresholdCoef != 0) {
        output.WriteRawTag(144, 4);
        output.WriteUInt32(NoiseThresholdCoef);
      }
      // Enums are written by their integer value, so a value with no named member still
      // round-trips as that number.
      if (DetectorVoltageMode != global::QTFL.DETECTOR_VOLTAGE_MODE.DetectorVoltageRelative) {
        output.WriteRawTag(176, 4);
        output.WriteEnum((int) DetectorVoltageMode);
      }
      if (DetectorVoltageRelative != 0) {
        output.WriteRawTag(128, 5);
        output.WriteInt32(DetectorVoltageRelative);
      }
      if (DetectorVoltageAbsolute != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(DetectorVoltageAbsolute);
      }
      if (AnalogoutFilter != global::QTFL.ANALOGOUT_FILTER.None) {
        output.WriteRawTag(160, 6);
        output.WriteEnum((int) AnalogoutFilter);
      }
      if (AnalogoutIntLevel != global::QTFL.ANALOGOUT_INT_LEVEL.One) {
        output.WriteRawTag(240, 6);
        output.WriteEnum((int) AnalogoutIntLevel);
      }
      if (DdaVer != global::QTFL.DDA_VER._1) {
        output.WriteRawTag(192, 7);
        output.WriteEnum((int) DdaVer);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo condition for condition: tag bytes (1 for fields 10 and 15, 2 for the
      // rest) plus the value size; for example MrmProductMzPpm = 300 adds 1 + 2 = 3 bytes, since
      // 300 needs two varint bytes. Buffers sized from this total must match what WriteTo
      // produces, so a change to one method needs the same change to the other.
      int size = 0;
      if (MrmProductMzPpm != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MrmProductMzPpm);
      }
      if (SimPrecursorMzPpm != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SimPrecursorMzPpm);
      }
      if (UseTimeProgram != false) {
        // Bool fields cost a fixed 2 tag bytes plus 1 value byte.
        size += 2 + 1;
      }
      if (UseCIDGas != false) {
        size += 2 + 1;
      }
      if (UseTuningfileForCIDvalue != false) {
        size += 2 + 1;
      }
      if (CIDGasPressure != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CIDGasPressure);
      }
      if (QTransmissionMzWidthNmz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(QTransmissionMzWidthNmz);
      }
      if (CenterPrecursorMz != false) {
        size += 2 + 1;
      }
      if (NoiseThresholdCoef != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NoiseThresholdCoef);
      }
      if (DetectorVoltageMode != global::QTFL.DETECTOR_VOLTAGE_MODE.DetectorVoltageRelative) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DetectorVoltageMode);
      }
      if (DetectorVoltageRelative != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DetectorVoltageRelative);
      }
      if (DetectorVoltageAbsolute != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DetectorVoltageAbsolute);
      }
      if (AnalogoutFilter != global::QTFL.ANALOGOUT_FILTER.None) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AnalogoutFilter);
      }
      if (AnalogoutIntLevel != global::QTFL.ANALOGOUT_INT_LEVEL.One) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AnalogoutIntLevel);
      }
      if (DdaVer != global::QTFL.DDA_VER._1) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DdaVer);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstParam other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only fields that differ from their initial value overwrite this message, so merging cannot
      // reset a field to 0, false or the enum's initial member; for example NoiseThresholdCoef = 5
      // merged with a source holding 0 stays 5.
      if (other.MrmProductMzPpm != 0) {
        MrmProductMzPpm = other.MrmProductMzPpm;
      }
      if (other.SimPrecursorMzPpm != 0) {
        SimPrecursorMzPpm = other.SimPrecursorMzPpm;
      }
      if (other.UseTimeProgram != false) {
        UseTimeProgram = other.UseTimeProgram;
      }
      if (other.UseCIDGas != false) {
        UseCIDGas = other.UseCIDGas;
      }
      if (other.UseTuningfileForCIDvalue != false) {
        UseTuningfileForCIDvalue = other.UseTuningfileForCIDvalue;
      }
      if (other.CIDGasPressure != 0) {
        CIDGasPressure = other.CIDGasPressure;
      }
      if (other.QTransmissionMzWidthNmz != 0L) {
        QTransmissionMzWidthNmz = other.QTransmissionMzWidthNmz;
      }
      if (other.CenterPrecursorMz != false) {
        CenterPrecursorMz = other.CenterPrecursorMz;
      }
      if (other.NoiseThresholdCoef != 0) {
        NoiseThresholdCoef = other.NoiseThresholdCoef;
      }
      if (other.DetectorVoltageMode != global::QTFL.DETECTOR_VOLTAGE_MODE.DetectorVoltageRelative) {
        DetectorVoltageMode = other.DetectorVoltageMode;
      }
      if (other.DetectorVoltageRelative != 0) {
        DetectorVoltageRelative = other.DetectorVoltageRelative;
      }
      if (other.DetectorVoltageAbsolute != 0) {
        DetectorVoltageAbsolute = other.DetectorVoltageAbsolute;
      }
      if (other.AnalogoutFilter != global::QTFL.ANALOGOUT_FILTER.None) {
        AnalogoutFilter = other.AnalogoutFilter;
      }
      if (other.AnalogoutIntLevel != global::QTFL.ANALOGOUT_INT_LEVEL.One) {
        AnalogoutIntLevel = other.AnalogoutIntLevel;
      }
      if (other.DdaVer != global::QTFL.DDA_VER._1) {
        DdaVer = other.DdaVer;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads tags until ReadTag returns 0, which marks the end of input; each case key is the
      // decoded tag (field << 3 | wire type), not the raw bytes WriteTo emits.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags, including a known field number arriving with a different wire type, are
          // skipped with SkipLastField and their data is not kept, so writing this message again
          // leaves them out.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // A field that appears more than once is assigned each time, so the last occurrence
            // wins; this is what lets concatenated encodings merge.
            MrmProductMzPpm = input.ReadInt32();
            break;
          }
          case 120: {
            SimPrecursorMzPpm = input.ReadInt32();
            break;
          }
          case 160: {
            UseTimeProgram = input.ReadBool();
            break;
          }
          case 240: {
            UseCIDGas = input.ReadBool();
            break;
          }
          case 320: {
            UseTuningfileForCIDvalue = input.ReadBool();
            break;
          }
          case 400: {
            CIDGasPressure = input.ReadUInt32();
            break;
          }
          case 480: {
            QTransmissionMzWidthNmz = input.ReadInt64();
            break;
          }
          case 520: {
            CenterPrecursorMz = input.ReadBool();
            break;
          }
          case 528: {
            NoiseThresholdCoef = input.ReadUInt32();
            break;
          }
          case 560: {
            // Enum cases set the backing field directly with a cast from ReadEnum; any integer is
            // accepted, whether or not the enum names it.
            detectorVoltageMode_ = (global::QTFL.DETECTOR_VOLTAGE_MODE) input.ReadEnum();
            break;
          }
          case 640: {
            DetectorVoltageRelative = input.ReadInt32();
            break;
          }
          case 720: {
            DetectorVoltageAbsolute = input.ReadInt32();
            break;
          }
          case 800: {
            analogoutFilter_ = (global::QTFL.ANALOGOUT_FILTER) input.ReadEnum();
            break;
          }
          case 880: {
            analogoutIntLevel_ = (global::QTFL.ANALOGOUT_INT_LEVEL) input.ReadEnum();
            break;
          }
          case 960: {
            ddaVer_ = (global::QTFL.DDA_VER) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///時間プログラム
  /// </summary>
  public sealed class EventArray : pb::IMessage<EventArray> {
    /// <summary>
    /// Parser for EventArray; each parse starts from an empty list and appends entries as they are
    /// read.
    /// </summary>
    private static readonly pb::MessageParser<EventArray> _parser = new pb::MessageParser<EventArray>(() => new EventArray());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EventArray> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is the second message type in the shared descriptor, next to InstParam at index 0.
      get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventArray() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventArray(EventArray other) : this() {
      // Clones the repeated field, so adding or removing entries in the copy does not change the
      // original list.
      eventArray_ = other.eventArray_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EventArray Clone() {
      return new EventArray(this);
    }

    /// <summary>Field number for the "EventArray" field.</summary>
    public const int EventArray_FieldNumber = 10;
    /// <summary>
    /// Codec for field 10 with length-delimited wire type: 10 &lt;&lt; 3 | 2 = 82, the tag written
    /// before each entry and the case key in MergeFrom; EventParam.Parser decodes each entry's
    /// bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.EventParam> _repeated_eventArray_codec
        = pb::FieldCodec.ForMessage(82, global::QTFL.EventParam.Parser);
    /// <summary>
    /// Readonly and never null: callers edit the list through EventArray_ but cannot replace it, so
    /// the write, size and merge paths all work on this same instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.EventParam> eventArray_ = new pbc::RepeatedField<global::QTFL.EventParam>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.EventParam> EventArray_ {
      get { return eventArray_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EventArray);
    }

    /// <summary>
    /// Lists are equal when RepeatedField.Equals finds the same count and equal entries in the same
    /// order, so order matters.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EventArray other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!eventArray_.Equals(other.eventArray_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash, built from its entries, is XORed into 1, so lists that compare equal give
      // equal results.
      hash ^= eventArray_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each entry is written as tag 82, a length prefix and the entry's bytes; an empty list
      // writes nothing.
      eventArray_.WriteTo(output, _repeated_eventArray_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Sums tag, length prefix and body for every entry through the same codec WriteTo uses, so
      // the two agree.
      size += eventArray_.CalculateSize(_repeated_eventArray_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EventArray other) {
      if (other == null) {
        return;
      }
      // Appends the source's entries after the existing ones instead of replacing them; merging a
      // list of 2 into a list of 3 gives 5 entries.
      eventArray_.Add(other.eventArray_);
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
            // AddEntriesFrom reads the entry under the current tag and appends it, so entries keep
            // their input order and repeated tags accumulate rather than overwrite.
            eventArray_.AddEntriesFrom(input, _repeated_eventArray_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Messages
#endregion Designer generated code
