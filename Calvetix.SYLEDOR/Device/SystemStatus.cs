/*
 * Carries a snapshot of instrument state and converts it to and from the protobuf wire format. The
 * state covers elapsed and total operating time, model, system status, acquisition and error
 * flags, two safety-check flags, two log counts and an optional nested InstrumentDateTime.
 * CalculateSize and WriteTo walk the fields in the same order and skip every field left at its
 * default. The nested message is written only when it is set, behind its own length prefix. Parser
 * creates an empty instance and fills it through MergeFrom(CodedInputStream). The copy
 * constructor, MergeFrom(SystemStatus), Equals and GetHashCode clone, merge and compare
 * InstDateTime as a separate object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>MS Device Instrumentation Status Files</summary>
  public sealed class SystemStatus : pb::IMessage<SystemStatus> {
    /// <summary>
    /// One shared parser serves all parses. Each parse starts from a fresh instance built by this
    /// factory and is filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SystemStatus> _parser = new pb::MessageParser<SystemStatus>(() => new SystemStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes index 2 in the shared reflection descriptor's message list. It must match the order
      // of messages there, or reflection and diagnostic formatting will describe a different
      // message.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemStatus(SystemStatus other) : this() {
      // The scalar and enum fields are copied directly, since copying them leaves nothing shared
      // between the two instances.
      elapsedTimeMsec_ = other.elapsedTimeMsec_;
      mSModel_ = other.mSModel_;
      systemStatus_ = other.systemStatus_;
      isAcqStatus_ = other.isAcqStatus_;
      isErrorStatus_ = other.isErrorStatus_;
      totalOperationTimeMin_ = other.totalOperationTimeMin_;
      isSafetyCheckMessageExist_ = other.isSafetyCheckMessageExist_;
      isSagetyCheckNeeded_ = other.isSagetyCheckNeeded_;
      statusLogNumber_ = other.statusLogNumber_;
      errorLogNumber_ = other.errorLogNumber_;
      // The nested message is cloned rather than shared, so later changes to the copy's
      // InstDateTime do not reach the source. A null value stays null.
      InstDateTime = other.instDateTime_ != null ? other.InstDateTime.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemStatus Clone() {
      return new SystemStatus(this);
    }

    /// <summary>Field number for the "ElapsedTimeMsec" field.</summary>
    public const int ElapsedTimeMsecFieldNumber = 10;
    /// <summary>
    /// The value is held as a uint, so it ranges from 0 to 4,294,967,295, about 49.7 days when read
    /// as milliseconds. Zero counts as absent on the wire.
    /// </summary>
    private uint elapsedTimeMsec_;
    /// <summary>
    /// Elapsed time from instrument start up
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ElapsedTimeMsec {
      get { return elapsedTimeMsec_; }
      set {
        elapsedTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "MSModel" field.</summary>
    public const int MSModelFieldNumber = 20;
    /// <summary>
    /// ExciteC is the default for field 20. It is never written, and it stays in place when a parse
    /// finds no field 20.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.MSModel mSModel_ = global::Calvetix.SYLEDOR.Device.MSModel.ExciteC;
    /// <summary>
    /// MSModel. e.g. Excite-C, Excite-U and so on.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MSModel MSModel {
      get { return mSModel_; }
      set {
        mSModel_ = value;
      }
    }

    /// <summary>Field number for the "SystemStatus" field.</summary>
    public const int SystemStatus_FieldNumber = 40;
    /// <summary>
    /// StandBy is the default for field 40. It is skipped on write and kept when the field is
    /// missing.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.SystemStatusContent systemStatus_ = global::Calvetix.SYLEDOR.Device.SystemStatusContent.StandBy;
    /// <summary>
    /// System Status
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SystemStatusContent SystemStatus_ {
      get { return systemStatus_; }
      set {
        systemStatus_ = value;
      }
    }

    /// <summary>Field number for the "IsAcqStatus" field.</summary>
    public const int IsAcqStatusFieldNumber = 50;
    /// <summary>
    /// false is the default for each of the four bool fields. A false flag is never written, so it
    /// cannot be told apart from an absent one.
    /// </summary>
    private bool isAcqStatus_;
    /// <summary>
    /// Acquisition status
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAcqStatus {
      get { return isAcqStatus_; }
      set {
        isAcqStatus_ = value;
      }
    }

    /// <summary>Field number for the "IsErrorStatus" field.</summary>
    public const int IsErrorStatusFieldNumber = 60;
    private bool isErrorStatus_;
    /// <summary>
    /// Error Status
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsErrorStatus {
      get { return isErrorStatus_; }
      set {
        isErrorStatus_ = value;
      }
    }

    /// <summary>Field number for the "TotalOperationTimeMin" field.</summary>
    public const int TotalOperationTimeMinFieldNumber = 70;
    private uint totalOperationTimeMin_;
    /// <summary>
    /// Operation time from the beginning of the operation (in min.)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalOperationTimeMin {
      get { return totalOperationTimeMin_; }
      set {
        totalOperationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "IsSafetyCheckMessageExist" field.</summary>
    public const int IsSafetyCheckMessageExistFieldNumber = 80;
    private bool isSafetyCheckMessageExist_;
    /// <summary>
    /// The existence of safety check message
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSafetyCheckMessageExist {
      get { return isSafetyCheckMessageExist_; }
      set {
        isSafetyCheckMessageExist_ = value;
      }
    }

    /// <summary>Field number for the "IsSagetyCheckNeeded" field.</summary>
    public const int IsSagetyCheckNeededFieldNumber = 90;
    private bool isSagetyCheckNeeded_;
    /// <summary>
    /// Safety check is needed?
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSagetyCheckNeeded {
      get { return isSagetyCheckNeeded_; }
      set {
        isSagetyCheckNeeded_ = value;
      }
    }

    /// <summary>Field number for the "StatusLogNumber" field.</summary>
    public const int StatusLogNumberFieldNumber = 100;
    private uint statusLogNumber_;
    /// <summary>
    /// Number of Status Message Logs
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StatusLogNumber {
      get { return statusLogNumber_; }
      set {
        statusLogNumber_ = value;
      }
    }

    /// <summary>Field number for the "ErrorLogNumber" field.</summary>
    public const int ErrorLogNumberFieldNumber = 110;
    private uint errorLogNumber_;
    /// <summary>
    /// Number of error messages
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ErrorLogNumber {
      get { return errorLogNumber_; }
      set {
        errorLogNumber_ = value;
      }
    }

    /// <summary>Field number for the "InstDateTime" field.</summary>
    public const int InstDateTimeFieldNumber = 120;
    /// <summary>
    /// This is the only reference-typed field, and null means absent. It stays null until it is
    /// assigned, merged from a source that has one, or read from the stream.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.InstrumentDateTime instDateTime_;
    /// <summary>
    /// DateTime information
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.InstrumentDateTime InstDateTime {
      get { return instDateTime_; }
      set {
        instDateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a SystemStatus, including null, becomes null through the cast and
      // yields false.
      return Equals(other as SystemStatus);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ElapsedTimeMsec != other.ElapsedTimeMsec) return false;
      if (MSModel != other.MSModel) return false;
      if (SystemStatus_ != other.SystemStatus_) return false;
      if (IsAcqStatus != other.IsAcqStatus) return false;
      if (IsErrorStatus != other.IsErrorStatus) return false;
      if (TotalOperationTimeMin != other.TotalOperationTimeMin) return false;
      if (IsSafetyCheckMessageExist != other.IsSafetyCheckMessageExist) return false;
      if (IsSagetyCheckNeeded != other.IsSagetyCheckNeeded) return false;
      if (StatusLogNumber != other.StatusLogNumber) return false;
      if (ErrorLogNumber != other.ErrorLogNumber) return false;
      // object.Equals returns true when both values are null and false when only one is. Otherwise
      // it defers to InstrumentDateTime's own Equals.
      if (!object.Equals(InstDateTime, other.InstDateTime)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their defaults, the same rule that
      // decides what WriteTo emits. Equal instances therefore always hash alike.
      int hash = 1;
      if (ElapsedTimeMsec != 0) hash ^= ElapsedTimeMsec.GetHashCode();
      if (MSModel != global::Calvetix.SYLEDOR.Device.MSModel.ExciteC) hash ^= MSModel.GetHashCode();
      if (SystemStatus_ != global::Calvetix.SYLEDOR.Device.SystemStatusContent.StandBy) hash ^= SystemStatus_.GetHashCode();
      if (IsAcqStatus != false) hash ^= IsAcqStatus.GetHashCode();
      if (IsErrorStatus != false) hash ^= IsErrorStatus.GetHashCode();
      if (TotalOperationTimeMin != 0) hash ^= TotalOperationTimeMin.GetHashCode();
      if (IsSafetyCheckMessageExist != false) hash ^= IsSafetyCheckMessageExist.GetHashCode();
      if (IsSagetyCheckNeeded != false) hash ^= IsSagetyCheckNeeded.GetHashCode();
      if (StatusLogNumber != 0) hash ^= StatusLogNumber.GetHashCode();
      if (ErrorLogNumber != 0) hash ^= ErrorLogNumber.GetHashCode();
      // The nested message adds to the hash only when present, so an absent InstDateTime leaves
      // the hash unchanged.
      if (instDateTime_ != null) hash ^= InstDateTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ElapsedTimeMsec != 0) {
        // 80 is the one-byte tag for field 10 with the varint wire type (10 << 3 | 0).
        output.WriteRawTag(80);
        output.WriteUInt32(ElapsedTimeMsec);
      }
      if (MSModel != global::Calvetix.SYLEDOR.Device.MSModel.ExciteC) {
        // From field 20 onward, each tag (field << 3 | wire type) exceeds 127 and is split into
        // two 7-bit varint bytes. Field 20 gives 160, which is sent as 160 and then 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) MSModel);
      }
      if (SystemStatus_ != global::Calvetix.SYLEDOR.Device.SystemStatusContent.StandBy) {
        // Field 40 gives 40 << 3 = 320. It is sent as 192 (low seven bits 64, plus the
        // continuation bit 128) and then 2 (320 >> 7).
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) SystemStatus_);
      }
      if (IsAcqStatus != false) {
        // Field 50 gives 400, which is sent as 144 (16 + 128) and then 3.
        output.WriteRawTag(144, 3);
        output.WriteBool(IsAcqStatus);
      }
      if (IsErrorStatus != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(IsErrorStatus);
      }
      if (TotalOperationTimeMin != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(TotalOperationTimeMin);
      }
      if (IsSafetyCheckMessageExist != false) {
        // Field 80 gives 640. Its low seven bits are zero, so the first byte, 128, carries only
        // the continuation bit, and the second byte is 5.
        output.WriteRawTag(128, 5);
        output.WriteBool(IsSafetyCheckMessageExist);
      }
      if (IsSagetyCheckNeeded != false) {
        output.WriteRawTag(208, 5);
        output.WriteBool(IsSagetyCheckNeeded);
      }
      if (StatusLogNumber != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(StatusLogNumber);
      }
      if (ErrorLogNumber != 0) {
        output.WriteRawTag(240, 6);
        output.WriteUInt32(ErrorLogNumber);
      }
      if (instDateTime_ != null) {
        // Field 120 uses the length-delimited wire type 2, so the tag is 120 << 3 | 2 = 962, sent
        // as 194 and then 7. WriteMessage then writes the nested length followed by the nested
        // bytes.
        output.WriteRawTag(194, 7);
        output.WriteMessage(InstDateTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ElapsedTimeMsec != 0) {
        // Field 10 takes one tag byte. Every later field takes two, matching the WriteRawTag calls
        // in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ElapsedTimeMsec);
      }
      if (MSModel != global::Calvetix.SYLEDOR.Device.MSModel.ExciteC) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MSModel);
      }
      if (SystemStatus_ != global::Calvetix.SYLEDOR.Device.SystemStatusContent.StandBy) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SystemStatus_);
      }
      if (IsAcqStatus != false) {
        // Two tag bytes plus one byte for the bool value, which is always a single byte.
        size += 2 + 1;
      }
      if (IsErrorStatus != false) {
        size += 2 + 1;
      }
      if (TotalOperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalOperationTimeMin);
      }
      if (IsSafetyCheckMessageExist != false) {
        size += 2 + 1;
      }
      if (IsSagetyCheckNeeded != false) {
        size += 2 + 1;
      }
      if (StatusLogNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StatusLogNumber);
      }
      if (ErrorLogNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ErrorLogNumber);
      }
      if (instDateTime_ != null) {
        // ComputeMessageSize already counts the nested message's length prefix, so only the two
        // tag bytes are added here.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstDateTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemStatus other) {
      // A null source is ignored, and no exception is raised.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never clear a flag or zero a count. For
      // example, merging a source with IsErrorStatus false into an instance holding true keeps
      // true.
      if (other.ElapsedTimeMsec != 0) {
        ElapsedTimeMsec = other.ElapsedTimeMsec;
      }
      if (other.MSModel != global::Calvetix.SYLEDOR.Device.MSModel.ExciteC) {
        MSModel = other.MSModel;
      }
      if (other.SystemStatus_ != global::Calvetix.SYLEDOR.Device.SystemStatusContent.StandBy) {
        SystemStatus_ = other.SystemStatus_;
      }
      if (other.IsAcqStatus != false) {
        IsAcqStatus = other.IsAcqStatus;
      }
      if (other.IsErrorStatus != false) {
        IsErrorStatus = other.IsErrorStatus;
      }
      if (other.TotalOperationTimeMin != 0) {
        TotalOperationTimeMin = other.TotalOperationTimeMin;
      }
      if (other.IsSafetyCheckMessageExist != false) {
        IsSafetyCheckMessageExist = other.IsSafetyCheckMessageExist;
      }
      if (other.IsSagetyCheckNeeded != false) {
        IsSagetyCheckNeeded = other.IsSagetyCheckNeeded;
      }
      if (other.StatusLogNumber != 0) {
        StatusLogNumber = other.StatusLogNumber;
      }
      if (other.ErrorLogNumber != 0) {
        ErrorLogNumber = other.ErrorLogNumber;
      }
      // The nested message is merged field by field into the existing instance rather than
      // replaced. An empty one is created first when this instance has none.
      if (other.instDateTime_ != null) {
        if (instDateTime_ == null) {
          instDateTime_ = new global::Calvetix.SYLEDOR.Device.InstrumentDateTime();
        }
        InstDateTime.MergeFrom(other.InstDateTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which stops the loop. For scalar fields a later
      // occurrence overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are skipped and their data is dropped. It is not kept for a later
            // WriteTo.
            input.SkipLastField();
            break;
          case 80: {
            ElapsedTimeMsec = input.ReadUInt32();
            break;
          }
          case 160: {
            mSModel_ = (global::Calvetix.SYLEDOR.Device.MSModel) input.ReadEnum();
            break;
          }
          // The case labels are the full tags read as single numbers. For example, 320 is field 40
          // with the varint wire type, which is the value of the bytes 192 and 2 that WriteTo
          // emits.
          case 320: {
            systemStatus_ = (global::Calvetix.SYLEDOR.Device.SystemStatusContent) input.ReadEnum();
            break;
          }
          case 400: {
            IsAcqStatus = input.ReadBool();
            break;
          }
          case 480: {
            IsErrorStatus = input.ReadBool();
            break;
          }
          case 560: {
            TotalOperationTimeMin = input.ReadUInt32();
            break;
          }
          case 640: {
            IsSafetyCheckMessageExist = input.ReadBool();
            break;
          }
          case 720: {
            IsSagetyCheckNeeded = input.ReadBool();
            break;
          }
          case 800: {
            StatusLogNumber = input.ReadUInt32();
            break;
          }
          case 880: {
            ErrorLogNumber = input.ReadUInt32();
            break;
          }
          // 962 is field 120 with wire type 2. A second occurrence is read into the same instance
          // and merges into it instead of replacing it, as protobuf does for embedded messages.
          case 962: {
            if (instDateTime_ == null) {
              instDateTime_ = new global::Calvetix.SYLEDOR.Device.InstrumentDateTime();
            }
            input.ReadMessage(instDateTime_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
