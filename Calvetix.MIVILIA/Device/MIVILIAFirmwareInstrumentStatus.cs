/*
 * Two protobuf message types carry instrument status snapshots: one holds system-wide counters,
 * flags, enums and a date sub-message, the other holds board communication counters plus four
 * sub-messages of one shared type. Each type reads and writes the protobuf wire format through the
 * Google.Protobuf CodedInputStream and CodedOutputStream, and has matching equality, hashing,
 * cloning and merging. Fields at their default value (0, false or a null sub-message) are left out
 * of the output. A reader therefore sees them as defaults again. CalculateSize must agree byte for
 * byte with WriteTo, because the library sizes buffers and length prefixes from it before writing.
 * Instances built by Parser go through the public constructor, so the defaults set in
 * OnConstruction are in place before any bytes are merged in.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  #region Messages
  /// <summary>
  /// Status snapshot with elapsed and total operation time, model and status enums, several flags,
  /// two log counters and a nested DateTimeFW.
  /// </summary>
  public sealed class SystemStatusMSNT : pb::IMessage<SystemStatusMSNT> {
    /// <summary>
    /// The factory calls the public constructor, so every parsed instance starts with SystemStatus
    /// set to NotReady and a non-null Date before input is merged into it.
    /// </summary>
    private static readonly pb::MessageParser<SystemStatusMSNT> _parser = new pb::MessageParser<SystemStatusMSNT>(() => new SystemStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the file-level reflection descriptor, so the index must stay in
      // step with the order of message types that descriptor lists.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "ElapsedTimeMsec" field.</summary>
    public const int ElapsedTimeMsecFieldNumber = 10;
    private uint elapsedTimeMsec_;

    /// <summary>Field number for the "MSModel" field.</summary>
    public const int MSModelFieldNumber = 20;
    private global::Calvetix.MIVILIA.Device.MSModel mSModel_;

    /// <summary>Field number for the "SystemStatus" field.</summary>
    public const int SystemStatusFieldNumber = 40;
    private global::Calvetix.MIVILIA.Device.SystemStatusContentMSNT systemStatus_;

    /// <summary>Field number for the "IsAcqStatus" field.</summary>
    public const int IsAcqStatusFieldNumber = 50;
    private bool isAcqStatus_;

    /// <summary>Field number for the "IsErrorStatus" field.</summary>
    public const int IsErrorStatusFieldNumber = 60;
    private bool isErrorStatus_;

    /// <summary>Field number for the "TotalOperationTimeMin" field.</summary>
    public const int TotalOperationTimeMinFieldNumber = 70;
    private uint totalOperationTimeMin_;

    /// <summary>Field number for the "IsSafetyCheckMessageExist" field.</summary>
    public const int IsSafetyCheckMessageExistFieldNumber = 80;
    private bool isSafetyCheckMessageExist_;

    /// <summary>Field number for the "IsSagetyCheckNeeded" field.</summary>
    public const int IsSagetyCheckNeededFieldNumber = 90;
    private bool isSagetyCheckNeeded_;

    /// <summary>Field number for the "StatusLogNumber" field.</summary>
    public const int StatusLogNumberFieldNumber = 100;
    private uint statusLogNumber_;

    /// <summary>Field number for the "ErrorLogNumber" field.</summary>
    public const int ErrorLogNumberFieldNumber = 110;
    private uint errorLogNumber_;

    /// <summary>Field number for the "Date" field.</summary>
    public const int DateFieldNumber = 130;
    /// <summary>
    /// May be set to null through Date; WriteTo, CalculateSize, GetHashCode and both MergeFrom
    /// overloads check for null before touching it.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.DateTimeFW date_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemStatusMSNT() {
      OnConstruction();
    }

    /// <summary>
    /// Runs from the public constructor, and through this() also from the copy constructor, before
    /// any field is copied or parsed.
    /// </summary>
    private void OnConstruction() {
      // A parsed message with no field 40 therefore keeps NotReady rather than the enum's zero
      // value. WriteTo skips this field only when its numeric value is 0.
      SystemStatus = global::Calvetix.MIVILIA.Device.SystemStatusContentMSNT.NotReady;
      // Because Date starts non-null, a new instance writes field 130 even when nothing was set:
      // at least the two tag bytes 146, 8 plus a length byte.
      Date = new global::Calvetix.MIVILIA.Device.DateTimeFW();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemStatusMSNT(SystemStatusMSNT other) : this() {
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
      // Date is deep-copied through its own Clone, so changing the copy's Date leaves the source
      // untouched. A null Date stays null in the copy.
      Date = other.date_ != null ? other.Date.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemStatusMSNT Clone() {
      // Returns an independent copy built by the copy constructor above.
      return new SystemStatusMSNT(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ElapsedTimeMsec {
      get { return elapsedTimeMsec_; }
      set {
        elapsedTimeMsec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.MSModel MSModel {
      get { return mSModel_; }
      set {
        mSModel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.SystemStatusContentMSNT SystemStatus {
      get { return systemStatus_; }
      set {
        systemStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAcqStatus {
      get { return isAcqStatus_; }
      set {
        isAcqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsErrorStatus {
      get { return isErrorStatus_; }
      set {
        isErrorStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TotalOperationTimeMin {
      get { return totalOperationTimeMin_; }
      set {
        totalOperationTimeMin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSafetyCheckMessageExist {
      get { return isSafetyCheckMessageExist_; }
      set {
        isSafetyCheckMessageExist_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSagetyCheckNeeded {
      get { return isSagetyCheckNeeded_; }
      set {
        isSagetyCheckNeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StatusLogNumber {
      get { return statusLogNumber_; }
      set {
        statusLogNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ErrorLogNumber {
      get { return errorLogNumber_; }
      set {
        errorLogNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.DateTimeFW Date {
      get { return date_; }
      // Accepts null, which makes WriteTo and CalculateSize leave the Date field out.
      set {
        date_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a SystemStatusMSNT, including null, becomes null here and so
      // compares unequal.
      return Equals(other as SystemStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference means equal without comparing fields; the null check above comes first, so
      // a null argument is never treated as this.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ElapsedTimeMsec != other.ElapsedTimeMsec) return false;
      if (MSModel != other.MSModel) return false;
      if (SystemStatus != other.SystemStatus) return false;
      if (IsAcqStatus != other.IsAcqStatus) return false;
      if (IsErrorStatus != other.IsErrorStatus) return false;
      if (TotalOperationTimeMin != other.TotalOperationTimeMin) return false;
      if (IsSafetyCheckMessageExist != other.IsSafetyCheckMessageExist) return false;
      if (IsSagetyCheckNeeded != other.IsSagetyCheckNeeded) return false;
      if (StatusLogNumber != other.StatusLogNumber) return false;
      if (ErrorLogNumber != other.ErrorLogNumber) return false;
      // object.Equals treats two null Dates as equal and one null as unequal; otherwise it defers
      // to DateTimeFW.Equals.
      if (!object.Equals(Date, other.Date)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so equal messages hash alike.
      // With only ElapsedTimeMsec = 5 set, uint hashes to its own value and the result is 1 ^ 5 =
      // 4.
      int hash = 1;
      if (ElapsedTimeMsec != 0) hash ^= ElapsedTimeMsec.GetHashCode();
      if (MSModel != 0) hash ^= MSModel.GetHashCode();
      if (SystemStatus != 0) hash ^= SystemStatus.GetHashCode();
      if (IsAcqStatus != false) hash ^= IsAcqStatus.GetHashCode();
      if (IsErrorStatus != false) hash ^= IsErrorStatus.GetHashCode();
      if (TotalOperationTimeMin != 0) hash ^= TotalOperationTimeMin.GetHashCode();
      if (IsSafetyCheckMessageExist != false) hash ^= IsSafetyCheckMessageExist.GetHashCode();
      if (IsSagetyCheckNeeded != false) hash ^= IsSagetyCheckNeeded.GetHashCode();
      if (StatusLogNumber != 0) hash ^= StatusLogNumber.GetHashCode();
      if (ErrorLogNumber != 0) hash ^= ErrorLogNumber.GetHashCode();
      if (date_ != null) hash ^= Date.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering through the library's JsonFormatter, meant for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields in ascending field-number order and skips defaults. Each raw tag is the
      // varint of (field number << 3) | wire type; for field 10 with varint wire type 0 that is
      // 80, which fits in one byte.
      if (ElapsedTimeMsec != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(ElapsedTimeMsec);
      }
      if (MSModel != 0) {
        // 160 = 20 << 3 | 0. Being 128 or more, it is written as two varint bytes: 160 & 127 | 128
        // = 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) MSModel);
      }
      if (SystemStatus != 0) {
        // 192, 2 is the varint of 320 = 40 << 3 | 0. The case 320 branch in the stream MergeFrom
        // reads it back.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) SystemStatus);
      }
      if (IsAcqStatus != false) {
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
      if (date_ != null) {
        // 1042 = 130 << 3 | 2, wire type 2 meaning length-delimited. Its varint bytes are 146, 8.
        // WriteMessage emits the Date's length before its body.
        output.WriteRawTag(146, 8);
        output.WriteMessage(Date);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly what WriteTo emits: one tag byte for field 10 and two for every other
      // field, because their tags are 128 or more.
      int size = 0;
      if (ElapsedTimeMsec != 0) {
        // For example ElapsedTimeMsec = 300 is a two-byte varint, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ElapsedTimeMsec);
      }
      if (MSModel != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MSModel);
      }
      if (SystemStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SystemStatus);
      }
      if (IsAcqStatus != false) {
        // Two tag bytes plus one byte, since a bool is written as a single varint byte.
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
      if (date_ != null) {
        // ComputeMessageSize counts the length prefix as well as the Date's own CalculateSize,
        // which matches WriteMessage.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Date);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemStatusMSNT other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field here to 0 or false.
      // An explicit assignment is the only way to clear one.
      if (other.ElapsedTimeMsec != 0) {
        ElapsedTimeMsec = other.ElapsedTimeMsec;
      }
      if (other.MSModel != 0) {
        MSModel = other.MSModel;
      }
      if (other.SystemStatus != 0) {
        SystemStatus = other.SystemStatus;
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
      // The Date is merged field by field into the existing or newly created DateTimeFW rather
      // than replaced. The merged result keeps no reference to other's Date object, unless
      // DateTimeFW.MergeFrom itself stores one.
      if (other.date_ != null) {
        if (date_ == null) {
          date_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
        }
        Date.MergeFrom(other.Date);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not stored, so any such fields are lost if this message
          // is written out again.
          default:
            input.SkipLastField();
            break;
          // Case values are whole tags, (field << 3) | wire type, not field numbers: 80 is field
          // 10 as a varint.
          case 80: {
            ElapsedTimeMsec = input.ReadUInt32();
            break;
          }
          case 160: {
            // The integer is cast straight to the enum without a range check, so numbers that name
            // no MSModel member are kept as they are.
            mSModel_ = (global::Calvetix.MIVILIA.Device.MSModel) input.ReadEnum();
            break;
          }
          // 320 is field 40 (SystemStatus) with wire type 0.
          case 320: {
            systemStatus_ = (global::Calvetix.MIVILIA.Device.SystemStatusContentMSNT) input.ReadEnum();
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
          // 1042 is field 130 (Date), length-delimited. ReadMessage merges into the existing
          // date_, so repeated occurrences of the field combine instead of replacing each other.
          case 1042: {
            if (date_ == null) {
              date_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
            }
            input.ReadMessage(date_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Communication health record: six uint error and retry counters plus four
  /// BoardCommunicationDataMSNT sub-messages, one per named board.
  /// </summary>
  public sealed class BoardCommunicationStatusMSNT : pb::IMessage<BoardCommunicationStatusMSNT> {
    /// <summary>
    /// Built through the public constructor, so all four sub-messages exist before parsing starts.
    /// </summary>
    private static readonly pb::MessageParser<BoardCommunicationStatusMSNT> _parser = new pb::MessageParser<BoardCommunicationStatusMSNT>(() => new BoardCommunicationStatusMSNT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BoardCommunicationStatusMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Indexed by position in the shared file descriptor, like SystemStatusMSNT.Descriptor, so
      // the index depends on the order of message types that descriptor lists.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "PreAmpNoResponseNumber" field.</summary>
    public const int PreAmpNoResponseNumberFieldNumber = 10;
    private uint preAmpNoResponseNumber_;

    /// <summary>Field number for the "PreAmpSumErrorNumber" field.</summary>
    public const int PreAmpSumErrorNumberFieldNumber = 20;
    private uint preAmpSumErrorNumber_;

    /// <summary>Field number for the "PLDComRetryNumber" field.</summary>
    public const int PLDComRetryNumberFieldNumber = 30;
    private uint pLDComRetryNumber_;

    /// <summary>Field number for the "PLDComErrorNumber" field.</summary>
    public const int PLDComErrorNumberFieldNumber = 40;
    private uint pLDComErrorNumber_;

    /// <summary>Field number for the "HighShortageNumber" field.</summary>
    public const int HighShortageNumberFieldNumber = 50;
    private uint highShortageNumber_;

    /// <summary>Field number for the "LowShortageNumber" field.</summary>
    public const int LowShortageNumberFieldNumber = 60;
    private uint lowShortageNumber_;

    /// <summary>Field number for the "ISCTRL" field.</summary>
    public const int ISCTRLFieldNumber = 80;
    /// <summary>
    /// This field and the three below share one sub-message type and are handled the same way in
    /// every method; only their field numbers and tags differ.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT iSCTRL_;

    /// <summary>Field number for the "QPRF" field.</summary>
    public const int QPRFFieldNumber = 90;
    private global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT qPRF_;

    /// <summary>Field number for the "SIGHV" field.</summary>
    public const int SIGHVFieldNumber = 100;
    private global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT sIGHV_;

    /// <summary>Field number for the "IG" field.</summary>
    public const int IGFieldNumber = 110;
    private global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT iG_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationStatusMSNT() {
      OnConstruction();
    }

    /// <summary>
    /// After construction all four sub-messages are non-null. A fresh instance therefore writes
    /// four sub-message fields, each taking at least two tag bytes plus one length byte.
    /// </summary>
    private void OnConstruction() {
      ISCTRL = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
      QPRF = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
      SIGHV = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
      IG = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationStatusMSNT(BoardCommunicationStatusMSNT other) : this() {
      preAmpNoResponseNumber_ = other.preAmpNoResponseNumber_;
      preAmpSumErrorNumber_ = other.preAmpSumErrorNumber_;
      pLDComRetryNumber_ = other.pLDComRetryNumber_;
      pLDComErrorNumber_ = other.pLDComErrorNumber_;
      highShortageNumber_ = other.highShortageNumber_;
      lowShortageNumber_ = other.lowShortageNumber_;
      // Each sub-message is deep-copied through Clone; a null in the source becomes null in the
      // copy.
      ISCTRL = other.iSCTRL_ != null ? other.ISCTRL.Clone() : null;
      QPRF = other.qPRF_ != null ? other.QPRF.Clone() : null;
      SIGHV = other.sIGHV_ != null ? other.SIGHV.Clone() : null;
      IG = other.iG_ != null ? other.IG.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardCommunicationStatusMSNT Clone() {
      return new BoardCommunicationStatusMSNT(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PreAmpNoResponseNumber {
      get { return preAmpNoResponseNumber_; }
      set {
        preAmpNoResponseNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PreAmpSumErrorNumber {
      get { return preAmpSumErrorNumber_; }
      set {
        preAmpSumErrorNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PLDComRetryNumber {
      get { return pLDComRetryNumber_; }
      set {
        pLDComRetryNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PLDComErrorNumber {
      get { return pLDComErrorNumber_; }
      set {
        pLDComErrorNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HighShortageNumber {
      get { return highShortageNumber_; }
      set {
        highShortageNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LowShortageNumber {
      get { return lowShortageNumber_; }
      set {
        lowShortageNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT ISCTRL {
      get { return iSCTRL_; }
      set {
        iSCTRL_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT QPRF {
      get { return qPRF_; }
      set {
        qPRF_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT SIGHV {
      get { return sIGHV_; }
      set {
        sIGHV_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT IG {
      get { return iG_; }
      set {
        iG_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Non-matching types and null turn into null through the as-cast and compare unequal.
      return Equals(other as BoardCommunicationStatusMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardCommunicationStatusMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PreAmpNoResponseNumber != other.PreAmpNoResponseNumber) return false;
      if (PreAmpSumErrorNumber != other.PreAmpSumErrorNumber) return false;
      if (PLDComRetryNumber != other.PLDComRetryNumber) return false;
      if (PLDComErrorNumber != other.PLDComErrorNumber) return false;
      if (HighShortageNumber != other.HighShortageNumber) return false;
      if (LowShortageNumber != other.LowShortageNumber) return false;
      // Sub-messages are compared by value through BoardCommunicationDataMSNT.Equals; two nulls
      // count as equal.
      if (!object.Equals(ISCTRL, other.ISCTRL)) return false;
      if (!object.Equals(QPRF, other.QPRF)) return false;
      if (!object.Equals(SIGHV, other.SIGHV)) return false;
      if (!object.Equals(IG, other.IG)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the hashes of non-default fields, seeded with 1. Null sub-messages add nothing.
      int hash = 1;
      if (PreAmpNoResponseNumber != 0) hash ^= PreAmpNoResponseNumber.GetHashCode();
      if (PreAmpSumErrorNumber != 0) hash ^= PreAmpSumErrorNumber.GetHashCode();
      if (PLDComRetryNumber != 0) hash ^= PLDComRetryNumber.GetHashCode();
      if (PLDComErrorNumber != 0) hash ^= PLDComErrorNumber.GetHashCode();
      if (HighShortageNumber != 0) hash ^= HighShortageNumber.GetHashCode();
      if (LowShortageNumber != 0) hash ^= LowShortageNumber.GetHashCode();
      if (iSCTRL_ != null) hash ^= ISCTRL.GetHashCode();
      if (qPRF_ != null) hash ^= QPRF.GetHashCode();
      if (sIGHV_ != null) hash ^= SIGHV.GetHashCode();
      if (iG_ != null) hash ^= IG.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PreAmpNoResponseNumber != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(PreAmpNoResponseNumber);
      }
      if (PreAmpSumErrorNumber != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(PreAmpSumErrorNumber);
      }
      if (PLDComRetryNumber != 0) {
        // 240 = 30 << 3 | 0. As it is 128 or more it takes two varint bytes, 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(PLDComRetryNumber);
      }
      if (PLDComErrorNumber != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(PLDComErrorNumber);
      }
      if (HighShortageNumber != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(HighShortageNumber);
      }
      if (LowShortageNumber != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(LowShortageNumber);
      }
      if (iSCTRL_ != null) {
        // 130, 5 is the varint of 642 = 80 << 3 | 2, a length-delimited sub-message. WriteMessage
        // prefixes the body with its length.
        output.WriteRawTag(130, 5);
        output.WriteMessage(ISCTRL);
      }
      if (qPRF_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(QPRF);
      }
      if (sIGHV_ != null) {
        // 162, 6 encodes 802 = 100 << 3 | 2. Likewise 210, 5 above is 722 for field 90, and 242, 6
        // below is 882 for field 110.
        output.WriteRawTag(162, 6);
        output.WriteMessage(SIGHV);
      }
      if (iG_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(IG);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PreAmpNoResponseNumber != 0) {
        // Field 10's tag 80 is below 128 and needs one byte; every later field here needs two.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PreAmpNoResponseNumber);
      }
      if (PreAmpSumErrorNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PreAmpSumErrorNumber);
      }
      if (PLDComRetryNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PLDComRetryNumber);
      }
      if (PLDComErrorNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PLDComErrorNumber);
      }
      if (HighShortageNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HighShortageNumber);
      }
      if (LowShortageNumber != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LowShortageNumber);
      }
      if (iSCTRL_ != null) {
        // Adds the two tag bytes plus the sub-message's length prefix and body, as counted by
        // ComputeMessageSize.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ISCTRL);
      }
      if (qPRF_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QPRF);
      }
      if (sIGHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SIGHV);
      }
      if (iG_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IG);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BoardCommunicationStatusMSNT other) {
      if (other == null) {
        return;
      }
      if (other.PreAmpNoResponseNumber != 0) {
        PreAmpNoResponseNumber = other.PreAmpNoResponseNumber;
      }
      if (other.PreAmpSumErrorNumber != 0) {
        PreAmpSumErrorNumber = other.PreAmpSumErrorNumber;
      }
      if (other.PLDComRetryNumber != 0) {
        PLDComRetryNumber = other.PLDComRetryNumber;
      }
      if (other.PLDComErrorNumber != 0) {
        PLDComErrorNumber = other.PLDComErrorNumber;
      }
      if (other.HighShortageNumber != 0) {
        HighShortageNumber = other.HighShortageNumber;
      }
      if (other.LowShortageNumber != 0) {
        LowShortageNumber = other.LowShortageNumber;
      }
      // Creates a target sub-message if this one is null, then merges into it, so existing fields
      // not set in other survive.
      if (other.iSCTRL_ != null) {
        if (iSCTRL_ == null) {
          iSCTRL_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
        }
        ISCTRL.MergeFrom(other.ISCTRL);
      }
      if (other.qPRF_ != null) {
        if (qPRF_ == null) {
          qPRF_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
        }
        QPRF.MergeFrom(other.QPRF);
      }
      if (other.sIGHV_ != null) {
        if (sIGHV_ == null) {
          sIGHV_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
        }
        SIGHV.MergeFrom(other.SIGHV);
      }
      if (other.iG_ != null) {
        if (iG_ == null) {
          iG_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
        }
        IG.MergeFrom(other.IG);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag after tag until ReadTag returns 0 at the end of the input or limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags for unknown fields, including any field 70, are skipped and dropped.
          default:
            input.SkipLastField();
            break;
          case 80: {
            PreAmpNoResponseNumber = input.ReadUInt32();
            break;
          }
          case 160: {
            PreAmpSumErrorNumber = input.ReadUInt32();
            break;
          }
          // 240 is field 30 (PLDComRetryNumber) as a varint. The case values 80 to 480 step by 80
          // because the field numbers step by 10 and 10 << 3 = 80.
          case 240: {
            PLDComRetryNumber = input.ReadUInt32();
            break;
          }
          case 320: {
            PLDComErrorNumber = input.ReadUInt32();
            break;
          }
          case 400: {
            HighShortageNumber = input.ReadUInt32();
            break;
          }
          case 480: {
            LowShortageNumber = input.ReadUInt32();
            break;
          }
          // 642 is field 80 (ISCTRL), wire type 2. ReadMessage reads the length prefix and merges
          // that many bytes into iSCTRL_.
          case 642: {
            if (iSCTRL_ == null) {
              iSCTRL_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
            }
            input.ReadMessage(iSCTRL_);
            break;
          }
          case 722: {
            if (qPRF_ == null) {
              qPRF_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
            }
            input.ReadMessage(qPRF_);
            break;
          }
          case 802: {
            if (sIGHV_ == null) {
              sIGHV_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
            }
            input.ReadMessage(sIGHV_);
            break;
          }
          // 882 = 110 << 3 | 2 for the IG field. As with the other sub-messages, repeated
          // occurrences merge into the same object.
          case 882: {
            if (iG_ == null) {
              iG_ = new global::Calvetix.MIVILIA.Device.BoardCommunicationDataMSNT();
            }
            input.ReadMessage(iG_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
