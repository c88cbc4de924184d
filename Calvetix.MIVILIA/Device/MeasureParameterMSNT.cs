/*
 * Defines two protocol buffer messages. The first holds measurement parameters: a version, a
 * measure mode and at most one of six sub-parameter messages. The second holds base parameters:
 * four unsigned numbers plus a repeated list of uint values. Each message writes itself with
 * WriteTo, sizes itself with CalculateSize, and is filled by MergeFrom from a stream, starting
 * from an empty instance that the static Parser creates. Fields equal to zero are omitted on write
 * and ignored when merging another message. The six-way choice lives in one object slot with a
 * case enum beside it, so every accessor, equality check, hash and write branches on that case.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  /// 測定パラメータ
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class MeasureParameterMSNT : pb::IMessage<MeasureParameterMSNT> {
    #region Fields
    /// <summary>
    /// Its factory makes an empty message, so parsing always begins from all-default fields and
    /// only what is read from the stream is set.
    /// </summary>
    private static readonly pb::MessageParser<MeasureParameterMSNT> _parser = new pb::MessageParser<MeasureParameterMSNT>(() => new MeasureParameterMSNT());

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Enum value 0 is the default: WriteTo skips the field while it is 0, and MergeFrom(other)
    /// never copies a 0 over an existing value.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.Version version_ = 0;

    /// <summary>Field number for the "measure_mode" field.</summary>
    public const int MeasureModeFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.MeasureMode measureMode_ = 0;

    /// <summary>Field number for the "base_parameter" field.</summary>
    public const int BaseParameterFieldNumber = 40;

    /// <summary>Field number for the "peak_parameter" field.</summary>
    public const int PeakParameterFieldNumber = 50;

    /// <summary>Field number for the "scan_parameter" field.</summary>
    public const int ScanParameterFieldNumber = 60;

    /// <summary>Field number for the "step_parameter" field.</summary>
    public const int StepParameterFieldNumber = 70;

    /// <summary>Field number for the "detector_parameter" field.</summary>
    public const int DetectorParameterFieldNumber = 80;

    /// <summary>Field number for the "discriminative_parameter" field.</summary>
    public const int DiscriminativeParameterFieldNumber = 90;
    /// <summary>
    /// One slot shared by all six sub-parameter types; parameterCase_ says which type it holds, and
    /// the getters cast only when the case matches. Setting any member replaces whatever member was
    /// held before.
    /// </summary>
    private object parameter_;
    /// <summary>Enum of possible cases for the "parameter" oneof.</summary>
    public enum ParameterOneofCase {
      /// <summary>
      /// Each value equals the field number of its member, so casting a case to int gives the wire
      /// field number; None means no member is held and parameter_ is null.
      /// </summary>
      None = 0,
      BaseParameter = 40,
      PeakParameter = 50,
      ScanParameter = 60,
      StepParameter = 70,
      DetectorParameter = 80,
      DiscriminativeParameter = 90,
    }
    /// <summary>
    /// Kept in step with parameter_: every member setter writes both, and ClearParameter resets
    /// both.
    /// </summary>
    private ParameterOneofCase parameterCase_ = ParameterOneofCase.None;
    #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureParameterMSNT() {
    }

    /// <summary>
    /// Makes a deep copy: the enums are copied by value and only the active member is cloned, so
    /// the copy and the source never share a sub-message; with case None both fields stay at their
    /// defaults.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureParameterMSNT(MeasureParameterMSNT other) : this() {
      version_ = other.version_;
      measureMode_ = other.measureMode_;
      switch (other.ParameterCase) {
        case ParameterOneofCase.BaseParameter:
          BaseParameter = other.BaseParameter.Clone();
          break;
        case ParameterOneofCase.PeakParameter:
          PeakParameter = other.PeakParameter.Clone();
          break;
        case ParameterOneofCase.ScanParameter:
          ScanParameter = other.ScanParameter.Clone();
          break;
        case ParameterOneofCase.StepParameter:
          StepParameter = other.StepParameter.Clone();
          break;
        case ParameterOneofCase.DetectorParameter:
          DetectorParameter = other.DetectorParameter.Clone();
          break;
        case ParameterOneofCase.DiscriminativeParameter:
          DiscriminativeParameter = other.DiscriminativeParameter.Clone();
          break;
      }
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor, so changing the copy's sub-message
    /// does not affect this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureParameterMSNT Clone() {
      return new MeasureParameterMSNT(this);
    }
    #endregion

    #region Properties
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureParameterMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position in the file descriptor's message list;
      // MeasureBaseParameter uses index 1.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareMeasureParametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// バージョン
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureMode MeasureMode {
      get { return measureMode_; }
      set {
        measureMode_ = value;
      }
    }

    /// <summary>
    /// The getter returns null unless BaseParameter is the active case, so reading an inactive
    /// member never fails a cast. Assigning null clears the whole choice: after PeakParameter = p,
    /// setting BaseParameter = null leaves ParameterCase as None and the peak data gone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter BaseParameter {
      get { return parameterCase_ == ParameterOneofCase.BaseParameter ? (MeasureBaseParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.BaseParameter;
      }
    }

    /// <summary>
    /// Same rule as BaseParameter: a non-null value switches the case to PeakParameter and drops
    /// any other member, and null clears the case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasurePeakParameterMSNT PeakParameter {
      get { return parameterCase_ == ParameterOneofCase.PeakParameter ? (MeasurePeakParameterMSNT) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.PeakParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureScanParameterMSNT ScanParameter {
      get { return parameterCase_ == ParameterOneofCase.ScanParameter ? (MeasureScanParameterMSNT) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.ScanParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureStepParameterMSNT StepParameter {
      get { return parameterCase_ == ParameterOneofCase.StepParameter ? (MeasureStepParameterMSNT) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.StepParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDetectorParameterMSNT DetectorParameter {
      get { return parameterCase_ == ParameterOneofCase.DetectorParameter ? (MeasureDetectorParameterMSNT) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.DetectorParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureDiscriminativeParameter DiscriminativeParameter {
      get { return parameterCase_ == ParameterOneofCase.DiscriminativeParameter ? (MeasureDiscriminativeParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.DiscriminativeParameter;
      }
    }

    /// <summary>
    /// Read-only; the case changes only through the six member setters or ClearParameter.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ParameterOneofCase ParameterCase {
      get { return parameterCase_; }
    }

    /// <summary>
    /// Drops the held member, whichever it is, leaving all six getters returning null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearParameter() {
      parameterCase_ = ParameterOneofCase.None;
      parameter_ = null;
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureParameterMSNT);
    }

    /// <summary>
    /// Compares by value. Inactive members read as null on both sides, so object.Equals passes for
    /// them, and the active member is compared with its own Equals. A message and a copy made with
    /// Clone compare equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureParameterMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (MeasureMode != other.MeasureMode) return false;
      if (!object.Equals(BaseParameter, other.BaseParameter)) return false;
      if (!object.Equals(PeakParameter, other.PeakParameter)) return false;
      if (!object.Equals(ScanParameter, other.ScanParameter)) return false;
      if (!object.Equals(StepParameter, other.StepParameter)) return false;
      if (!object.Equals(DetectorParameter, other.DetectorParameter)) return false;
      if (!object.Equals(DiscriminativeParameter, other.DiscriminativeParameter)) return false;
      if (ParameterCase != other.ParameterCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero enum, the active member's hash and the case number.
      // An empty message hashes to 1 ^ 0 = 1. Messages that are equal by Equals carry the same
      // fields and case, so they get the same hash.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (MeasureMode != 0) hash ^= MeasureMode.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.BaseParameter) hash ^= BaseParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.PeakParameter) hash ^= PeakParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.ScanParameter) hash ^= ScanParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.StepParameter) hash ^= StepParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.DetectorParameter) hash ^= DetectorParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) hash ^= DiscriminativeParameter.GetHashCode();
      hash ^= (int) parameterCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for debugging and logs; the debugger display attribute on
      // the class shows this text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order, each as a raw tag then its value. Zero enums and an
    /// empty choice write nothing, so an all-default message writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        // Tag 80 is field 10 with wire type 0 (varint): 10 << 3 | 0 = 80. It fits in one byte
        // because it is below 128.
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (MeasureMode != 0) {
        // Field 20 as a varint gives tag 20 << 3 = 160. Encoded as a varint that is two bytes:
        // (160 & 127) | 128 = 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) MeasureMode);
      }
      if (parameterCase_ == ParameterOneofCase.BaseParameter) {
        // Field 40 with wire type 2 (length-delimited) gives tag 40 << 3 | 2 = 322, encoded as
        // bytes 194 and 2. WriteMessage then writes the sub-message's length followed by its
        // bytes.
        output.WriteRawTag(194, 2);
        output.WriteMessage(BaseParameter);
      }
      if (parameterCase_ == ParameterOneofCase.PeakParameter) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(PeakParameter);
      }
      if (parameterCase_ == ParameterOneofCase.ScanParameter) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(ScanParameter);
      }
      if (parameterCase_ == ParameterOneofCase.StepParameter) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(StepParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DetectorParameter) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(DetectorParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(DiscriminativeParameter);
      }
    }

    /// <summary>
    /// Must agree with WriteTo byte for byte. The constant is the tag length: 1 for tag 80, and 2
    /// for every tag of 128 or more. ComputeMessageSize already counts the sub-message's length
    /// prefix.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (MeasureMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MeasureMode);
      }
      if (parameterCase_ == ParameterOneofCase.BaseParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BaseParameter);
      }
      if (parameterCase_ == ParameterOneofCase.PeakParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakParameter);
      }
      if (parameterCase_ == ParameterOneofCase.ScanParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanParameter);
      }
      if (parameterCase_ == ParameterOneofCase.StepParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StepParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DetectorParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DiscriminativeParameter);
      }
      return size;
    }

    /// <summary>
    /// Copies non-zero enums from other; a null other changes nothing. If other holds a member, it
    /// replaces any member here by plain assignment, without Clone, so both messages then share
    /// that sub-message instance. If other's case is None, this message's member is left as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureParameterMSNT other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.MeasureMode != 0) {
        MeasureMode = other.MeasureMode;
      }
      switch (other.ParameterCase) {
        case ParameterOneofCase.BaseParameter:
          BaseParameter = other.BaseParameter;
          break;
        case ParameterOneofCase.PeakParameter:
          PeakParameter = other.PeakParameter;
          break;
        case ParameterOneofCase.ScanParameter:
          ScanParameter = other.ScanParameter;
          break;
        case ParameterOneofCase.StepParameter:
          StepParameter = other.StepParameter;
          break;
        case ParameterOneofCase.DetectorParameter:
          DetectorParameter = other.DetectorParameter;
          break;
        case ParameterOneofCase.DiscriminativeParameter:
          DiscriminativeParameter = other.DiscriminativeParameter;
          break;
      }

    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or of the enclosing
    /// length-delimited record.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed here, including a known field sent with an unexpected wire type, are
          // skipped and not kept.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // ReadEnum gives an int and the cast keeps any number, so a value outside the enum's
            // named members is stored as that number unchanged.
            version_ = (global::Calvetix.MIVILIA.Device.Version) input.ReadEnum();
            break;
          }
          case 160: {
            measureMode_ = (global::Calvetix.MIVILIA.Device.MeasureMode) input.ReadEnum();
            break;
          }
          // Tag 322 is field 40, length-delimited. If BaseParameter is already active, its content
          // is merged into a fresh builder first, so a field that appears twice on the wire
          // combines both records. If a different member was active, the assignment replaces it.
          case 322: {
            global::Calvetix.MIVILIA.Device.MeasureBaseParameter subBuilder = new global::Calvetix.MIVILIA.Device.MeasureBaseParameter();
            if (parameterCase_ == ParameterOneofCase.BaseParameter) {
              subBuilder.MergeFrom(BaseParameter);
            }
            input.ReadMessage(subBuilder);
            BaseParameter = subBuilder;
            break;
          }
          case 402: {
            global::Calvetix.MIVILIA.Device.MeasurePeakParameterMSNT subBuilder = new global::Calvetix.MIVILIA.Device.MeasurePeakParameterMSNT();
            if (parameterCase_ == ParameterOneofCase.PeakParameter) {
              subBuilder.MergeFrom(PeakParameter);
            }
            input.ReadMessage(subBuilder);
            PeakParameter = subBuilder;
            break;
          }
          case 482: {
            global::Calvetix.MIVILIA.Device.MeasureScanParameterMSNT subBuilder = new global::Calvetix.MIVILIA.Device.MeasureScanParameterMSNT();
            if (parameterCase_ == ParameterOneofCase.ScanParameter) {
              subBuilder.MergeFrom(ScanParameter);
            }
            input.ReadMessage(subBuilder);
            ScanParameter = subBuilder;
            break;
          }
          case 562: {
            global::Calvetix.MIVILIA.Device.MeasureStepParameterMSNT subBuilder = new global::Calvetix.MIVILIA.Device.MeasureStepParameterMSNT();
            if (parameterCase_ == ParameterOneofCase.StepParameter) {
              subBuilder.MergeFrom(StepParameter);
            }
            input.ReadMessage(subBuilder);
            StepParameter = subBuilder;
            break;
          }
          case 642: {
            global::Calvetix.MIVILIA.Device.MeasureDetectorParameterMSNT subBuilder = new global::Calvetix.MIVILIA.Device.MeasureDetectorParameterMSNT();
            if (parameterCase_ == ParameterOneofCase.DetectorParameter) {
              subBuilder.MergeFrom(DetectorParameter);
            }
            input.ReadMessage(subBuilder);
            DetectorParameter = subBuilder;
            break;
          }
          case 722: {
            global::Calvetix.MIVILIA.Device.MeasureDiscriminativeParameter subBuilder = new global::Calvetix.MIVILIA.Device.MeasureDiscriminativeParameter();
            if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) {
              subBuilder.MergeFrom(DiscriminativeParameter);
            }
            input.ReadMessage(subBuilder);
            DiscriminativeParameter = subBuilder;
            break;
          }
        }
      }
    }

    #endregion

  }

  /// <summary>
  /// MSNT基本パラメータ
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class MeasureBaseParameter : pb::IMessage<MeasureBaseParameter> {
    #region Fields
    /// <summary>
    /// Shared parser whose factory makes an empty instance for MergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<MeasureBaseParameter> _parser = new pb::MessageParser<MeasureBaseParameter>(() => new MeasureBaseParameter());

    /// <summary>Field number for the "event_number" field.</summary>
    public const int EventNumberFieldNumber = 10;
    /// <summary>
    /// Defaults to 0, which WriteTo omits and MergeFrom(other) does not copy.
    /// </summary>
    private uint eventNumber_;

    /// <summary>Field number for the "voltage_table_number" field.</summary>
    public const int VoltageTableNumberFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.VoltageTableNumber voltageTableNumber_ = 0;

    /// <summary>Field number for the "addition_repeat" field.</summary>
    public const int AdditionRepeatFieldNumber = 30;
    private uint additionRepeat_;

    /// <summary>Field number for the "data_count" field.</summary>
    public const int DataCountFieldNumber = 40;
    private uint dataCount_;

    /// <summary>Field number for the "q1_mz_list" field.</summary>
    public const int Q1MzListFieldNumber = 50;
    /// <summary>
    /// Codec tag 402 is field 50 with wire type 2 (50 &lt;&lt; 3 | 2). That makes the list packed:
    /// all values go in one length-delimited record instead of one tag per value.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_q1MzList_codec
        = pb::FieldCodec.ForUInt32(402);
    /// <summary>
    /// Readonly and never null; the Q1MzList property has no setter, so callers change the list in
    /// place.
    /// </summary>
    private readonly pbc::RepeatedField<uint> q1MzList_ = new pbc::RepeatedField<uint>();
    #endregion

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter() {
    }

    /// <summary>
    /// The list is cloned, so the copy and the source can then be changed independently.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter(MeasureBaseParameter other) : this() {
      eventNumber_ = other.eventNumber_;
      voltageTableNumber_ = other.voltageTableNumber_;
      additionRepeat_ = other.additionRepeat_;
      dataCount_ = other.dataCount_;
      q1MzList_ = other.q1MzList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureBaseParameter Clone() {
      return new MeasureBaseParameter(this);
    }
    #endregion

    #region Properties
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureBaseParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the same file descriptor that MeasureParameterMSNT reads at index 0.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareMeasureParametersReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EventNumber {
      get { return eventNumber_; }
      set {
        eventNumber_ = value;
      }
    }

    /// <summary>
    /// 電圧テーブル番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.VoltageTableNumber VoltageTableNumber {
      get { return voltageTableNumber_; }
      set {
        voltageTableNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AdditionRepeat {
      get { return additionRepeat_; }
      set {
        additionRepeat_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataCount {
      get { return dataCount_; }
      set {
        dataCount_ = value;
      }
    }

    /// <summary>
    /// Returns the live list; adding to or clearing it changes this message directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Q1MzList {
      get { return q1MzList_; }
    }
    #endregion

    #region Methods
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MeasureBaseParameter);
    }

    /// <summary>
    /// Scalars are compared by value, and the lists by count and by element in order, so [1,2] and
    /// [2,1] are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureBaseParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNumber != other.EventNumber) return false;
      if (VoltageTableNumber != other.VoltageTableNumber) return false;
      if (AdditionRepeat != other.AdditionRepeat) return false;
      if (DataCount != other.DataCount) return false;
      if(!q1MzList_.Equals(other.q1MzList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1, XORs in each non-zero scalar, then the list's hash; an empty message with an
      // empty list yields 1 XOR the empty list's hash.
      int hash = 1;
      if (EventNumber != 0) hash ^= EventNumber.GetHashCode();
      if (VoltageTableNumber != 0) hash ^= VoltageTableNumber.GetHashCode();
      if (AdditionRepeat != 0) hash ^= AdditionRepeat.GetHashCode();
      if (DataCount != 0) hash ^= DataCount.GetHashCode();
      hash ^= q1MzList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags follow the field rule: field 30 gives 240 (bytes 240, 1) and field 40 gives 320 (bytes
    /// 192, 2), all with varint wire type 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNumber != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNumber);
      }
      if (VoltageTableNumber != 0) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) VoltageTableNumber);
      }
      if (AdditionRepeat != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(AdditionRepeat);
      }
      if (DataCount != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(DataCount);
      }
      // Writes the packed list under tag 402. An empty list writes nothing, so the field is
      // absent.
      q1MzList_.WriteTo(output, _repeated_q1MzList_codec);
    }

    /// <summary>
    /// The tag for field 10 takes 1 byte and the tags for fields 20 to 40 take 2. The list's
    /// CalculateSize covers its tag, its length prefix and its packed values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNumber);
      }
      if (VoltageTableNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageTableNumber);
      }
      if (AdditionRepeat != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeat);
      }
      if (DataCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataCount);
      }
      size += q1MzList_.CalculateSize(_repeated_q1MzList_codec);
      return size;
    }

    /// <summary>
    /// Non-zero scalars overwrite this message's values, while the list is appended to rather than
    /// replaced. For example, [1,2] merged with [3] gives [1,2,3].
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureBaseParameter other) {
      if (other == null) {
        return;
      }
      if (other.EventNumber != 0) {
        EventNumber = other.EventNumber;
      }
      if (other.VoltageTableNumber != 0) {
        VoltageTableNumber = other.VoltageTableNumber;
      }
      if (other.AdditionRepeat != 0) {
        AdditionRepeat = other.AdditionRepeat;
      }
      if (other.DataCount != 0) {
        DataCount = other.DataCount;
      }
      q1MzList_.Add(other.q1MzList_);
    }

    /// <summary>
    /// Reads tags until the input ends; unknown tags are skipped and not kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            EventNumber = input.ReadUInt32();
            break;
          }
          case 160: {
            // The cast keeps any number read, even one that is not a named VoltageTableNumber
            // value.
            voltageTableNumber_ = (global::Calvetix.MIVILIA.Device.VoltageTableNumber) input.ReadEnum();
            break;
          }
          case 240: {
            AdditionRepeat = input.ReadUInt32();
            break;
          }
          case 320: {
            DataCount = input.ReadUInt32();
            break;
          }
          // Tag 402 is a packed record and tag 400 (50 << 3, wire type 0) is a single unpacked
          // value, so lists written either way parse. Each record is appended, so repeated records
          // build up into one list.
          case 402:
          case 400: {
            q1MzList_.AddEntriesFrom(input, _repeated_q1MzList_codec);
            break;
          }
        }
      }
    }

    #endregion

  }

}

#endregion Designer generated code
