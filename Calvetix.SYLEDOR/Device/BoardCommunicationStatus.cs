/*
 * Holds one board-communication status snapshot as a protobuf message: seven unsigned counters and
 * seven nested BoardCommunicationData sub-messages, each bound to a fixed field number. Data comes
 * in through Parser or MergeFrom(CodedInputStream), which read the stream tag by tag. It goes out
 * through CalculateSize and WriteTo, which must agree byte for byte on which fields are present
 * and how long each tag is. A counter of zero or a null sub-message counts as absent when writing,
 * sizing, hashing and merging. Clone and the copy constructor copy the sub-messages deeply, so a
 * copy shares no nested state with its source.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

#region Messages
/// <summary>
/// Unknown fields are not kept anywhere, so reading a message and writing it back drops any field
/// numbers outside the fourteen handled below.
/// </summary>
public sealed class BoardCommunicationStatus : pb::IMessage<BoardCommunicationStatus> {
  /// <summary>
  /// One shared parser; its factory lambda builds each new instance through the public constructor,
  /// so parsed messages start with all seven sub-messages already allocated.
  /// </summary>
  private static readonly pb::MessageParser<BoardCommunicationStatus> _parser = new pb::MessageParser<BoardCommunicationStatus>(() => new BoardCommunicationStatus());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BoardCommunicationStatus> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by position 36 in the file's message list, so the position must
    // match the order of message types in the reflection descriptor.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[36]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BoardCommunicationStatus() {
    // Every new instance, copies included, goes through here, so no sub-message property is null
    // right after construction.
    OnConstruction();
  }

  /// <summary>
  /// Because all seven sub-messages start non-null, WriteTo emits all seven even if nothing is ever
  /// set: each costs its two tag bytes plus a length prefix.
  /// </summary>
  private void OnConstruction() {
    gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
    iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
    nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
    qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
    qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
    sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
    iG_ = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
  }

  /// <summary>
  /// Deep copy: `this()` first allocates seven empty sub-messages, and the lines below then replace
  /// them. A null sub-message in the source stays null in the copy rather than becoming empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BoardCommunicationStatus(BoardCommunicationStatus other) : this() {
    // Counters are value types, so plain assignment already makes an independent copy.
    preAmpNoResponseNumber_ = other.preAmpNoResponseNumber_;
    preAmpSumErrorNumber_ = other.preAmpSumErrorNumber_;
    pLDComRetryNumber_ = other.pLDComRetryNumber_;
    pLDComErrorNumber_ = other.pLDComErrorNumber_;
    highShortageNumber_ = other.highShortageNumber_;
    lowShortageNumber_ = other.lowShortageNumber_;
    pLDScanNumberErrorNumber_ = other.pLDScanNumberErrorNumber_;
    // Each sub-message is cloned so that later edits to the copy's nested data cannot reach the
    // source.
    gASCON_ = other.gASCON_ != null ? other.GASCON.Clone() : null;
    iFHV_ = other.iFHV_ != null ? other.IFHV.Clone() : null;
    nEDHV_ = other.nEDHV_ != null ? other.NEDHV.Clone() : null;
    qAMP_ = other.qAMP_ != null ? other.QAMP.Clone() : null;
    qPRF_ = other.qPRF_ != null ? other.QPRF.Clone() : null;
    sIGHV_ = other.sIGHV_ != null ? other.SIGHV.Clone() : null;
    iG_ = other.iG_ != null ? other.IG.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BoardCommunicationStatus Clone() {
    // Delegates to the copy constructor, so the null-versus-empty state of each sub-message
    // carries over unchanged.
    return new BoardCommunicationStatus(this);
  }

  /// <summary>Field number for the "PreAmpNoResponseNumber" field.</summary>
  public const int PreAmpNoResponseNumberFieldNumber = 10;
  /// <summary>
  /// Counter field 10; zero is the unset default and is never written to the wire.
  /// </summary>
  private uint preAmpNoResponseNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PreAmpNoResponseNumber {
    get { return preAmpNoResponseNumber_; }
    set {
      preAmpNoResponseNumber_ = value;
    }
  }

  /// <summary>Field number for the "PreAmpSumErrorNumber" field.</summary>
  public const int PreAmpSumErrorNumberFieldNumber = 20;
  private uint preAmpSumErrorNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PreAmpSumErrorNumber {
    get { return preAmpSumErrorNumber_; }
    set {
      preAmpSumErrorNumber_ = value;
    }
  }

  /// <summary>Field number for the "PLDComRetryNumber" field.</summary>
  public const int PLDComRetryNumberFieldNumber = 30;
  private uint pLDComRetryNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PLDComRetryNumber {
    get { return pLDComRetryNumber_; }
    set {
      pLDComRetryNumber_ = value;
    }
  }

  /// <summary>Field number for the "PLDComErrorNumber" field.</summary>
  public const int PLDComErrorNumberFieldNumber = 40;
  private uint pLDComErrorNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PLDComErrorNumber {
    get { return pLDComErrorNumber_; }
    set {
      pLDComErrorNumber_ = value;
    }
  }

  /// <summary>Field number for the "HighShortageNumber" field.</summary>
  public const int HighShortageNumberFieldNumber = 50;
  private uint highShortageNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint HighShortageNumber {
    get { return highShortageNumber_; }
    set {
      highShortageNumber_ = value;
    }
  }

  /// <summary>Field number for the "LowShortageNumber" field.</summary>
  public const int LowShortageNumberFieldNumber = 60;
  private uint lowShortageNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint LowShortageNumber {
    get { return lowShortageNumber_; }
    set {
      lowShortageNumber_ = value;
    }
  }

  /// <summary>Field number for the "PLDScanNumberErrorNumber" field.</summary>
  public const int PLDScanNumberErrorNumberFieldNumber = 71;
  private uint pLDScanNumberErrorNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PLDScanNumberErrorNumber {
    get { return pLDScanNumberErrorNumber_; }
    set {
      pLDScanNumberErrorNumber_ = value;
    }
  }

  /// <summary>Field number for the "GASCON" field.</summary>
  public const int GASCONFieldNumber = 80;
  /// <summary>
  /// Sub-message field 80. It may be set to null, which removes it from output, equality, hashing
  /// and merging.
  /// </summary>
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData gASCON_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData GASCON {
    get { return gASCON_; }
    set {
      gASCON_ = value;
    }
  }

  /// <summary>Field number for the "IFHV" field.</summary>
  public const int IFHVFieldNumber = 90;
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData iFHV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData IFHV {
    get { return iFHV_; }
    set {
      iFHV_ = value;
    }
  }

  /// <summary>Field number for the "NEDHV" field.</summary>
  public const int NEDHVFieldNumber = 100;
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData nEDHV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData NEDHV {
    get { return nEDHV_; }
    set {
      nEDHV_ = value;
    }
  }

  /// <summary>Field number for the "QAMP" field.</summary>
  public const int QAMPFieldNumber = 110;
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData qAMP_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData QAMP {
    get { return qAMP_; }
    set {
      qAMP_ = value;
    }
  }

  /// <summary>Field number for the "QPRF" field.</summary>
  public const int QPRFFieldNumber = 120;
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData qPRF_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData QPRF {
    get { return qPRF_; }
    set {
      qPRF_ = value;
    }
  }

  /// <summary>Field number for the "SIGHV" field.</summary>
  public const int SIGHVFieldNumber = 130;
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData sIGHV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData SIGHV {
    get { return sIGHV_; }
    set {
      sIGHV_ = value;
    }
  }

  /// <summary>Field number for the "IG" field.</summary>
  public const int IGFieldNumber = 140;
  private global::Calvetix.SYLEDOR.Device.BoardCommunicationData iG_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardCommunicationData IG {
    get { return iG_; }
    set {
      iG_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A non-BoardCommunicationStatus argument becomes null through `as` and so compares unequal.
    return Equals(other as BoardCommunicationStatus);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BoardCommunicationStatus other) {
    // A null argument is never equal, even to an instance holding only defaults.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same instance is always equal, and this skips the field-by-field comparison.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Counters are compared by value, so an unset counter and one explicitly set to 0 are
    // indistinguishable.
    if (PreAmpNoResponseNumber != other.PreAmpNoResponseNumber) return false;
    if (PreAmpSumErrorNumber != other.PreAmpSumErrorNumber) return false;
    if (PLDComRetryNumber != other.PLDComRetryNumber) return false;
    if (PLDComErrorNumber != other.PLDComErrorNumber) return false;
    if (HighShortageNumber != other.HighShortageNumber) return false;
    if (LowShortageNumber != other.LowShortageNumber) return false;
    if (PLDScanNumberErrorNumber != other.PLDScanNumberErrorNumber) return false;
    // object.Equals treats two nulls as equal and null against non-null as unequal; otherwise it
    // defers to BoardCommunicationData's own Equals. An empty sub-message therefore differs from a
    // null one.
    if (!object.Equals(GASCON, other.GASCON)) return false;
    if (!object.Equals(IFHV, other.IFHV)) return false;
    if (!object.Equals(NEDHV, other.NEDHV)) return false;
    if (!object.Equals(QAMP, other.QAMP)) return false;
    if (!object.Equals(QPRF, other.QPRF)) return false;
    if (!object.Equals(SIGHV, other.SIGHV)) return false;
    if (!object.Equals(IG, other.IG)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so two instances that Equals treats as
    // equal produce the same hash.
    int hash = 1;
    // Zero counters are skipped, matching WriteTo, where zero also means absent.
    if (PreAmpNoResponseNumber != 0) hash ^= PreAmpNoResponseNumber.GetHashCode();
    if (PreAmpSumErrorNumber != 0) hash ^= PreAmpSumErrorNumber.GetHashCode();
    if (PLDComRetryNumber != 0) hash ^= PLDComRetryNumber.GetHashCode();
    if (PLDComErrorNumber != 0) hash ^= PLDComErrorNumber.GetHashCode();
    if (HighShortageNumber != 0) hash ^= HighShortageNumber.GetHashCode();
    if (LowShortageNumber != 0) hash ^= LowShortageNumber.GetHashCode();
    if (PLDScanNumberErrorNumber != 0) hash ^= PLDScanNumberErrorNumber.GetHashCode();
    // Null sub-messages contribute nothing; a present but empty one still mixes in its own hash.
    if (gASCON_ != null) hash ^= GASCON.GetHashCode();
    if (iFHV_ != null) hash ^= IFHV.GetHashCode();
    if (nEDHV_ != null) hash ^= NEDHV.GetHashCode();
    if (qAMP_ != null) hash ^= QAMP.GetHashCode();
    if (qPRF_ != null) hash ^= QPRF.GetHashCode();
    if (sIGHV_ != null) hash ^= SIGHV.GetHashCode();
    if (iG_ != null) hash ^= IG.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging, not as the binary wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, each as precomputed varint tag bytes followed
  /// by its value. The tag is field number times 8 plus wire type: field 10 as a varint gives 80,
  /// which fits in one byte.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (PreAmpNoResponseNumber != 0) {
      // 80 is below 128, so this tag is the only one here that takes a single byte; CalculateSize
      // counts 1 for it and 2 for every other field.
      output.WriteRawTag(80);
      output.WriteUInt32(PreAmpNoResponseNumber);
    }
    if (PreAmpSumErrorNumber != 0) {
      // Field 20 gives tag 160; as a varint that is 160 & 127 = 32 with the continuation bit set,
      // so 160, then 160 >> 7 = 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(PreAmpSumErrorNumber);
    }
    if (PLDComRetryNumber != 0) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(PLDComRetryNumber);
    }
    if (PLDComErrorNumber != 0) {
      // Field 40 gives tag 320 = 2 × 128 + 64, encoded as 64 + 128 = 192, then 2.
      // MergeFrom(CodedInputStream) matches the same field with case 320.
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
    if (PLDScanNumberErrorNumber != 0) {
      // Field 71 gives tag 568 = 4 × 128 + 56, encoded as 56 + 128 = 184, then 4.
      output.WriteRawTag(184, 4);
      output.WriteUInt32(PLDScanNumberErrorNumber);
    }
    // Sub-messages are written even when empty, as long as the reference is non-null.
    if (gASCON_ != null) {
      // Field 80 with wire type 2 (length-delimited) gives tag 642 = 5 × 128 + 2, encoded as 130,
      // then 5. WriteMessage adds the length prefix before the nested bytes.
      output.WriteRawTag(130, 5);
      output.WriteMessage(GASCON);
    }
    if (iFHV_ != null) {
      output.WriteRawTag(210, 5);
      output.WriteMessage(IFHV);
    }
    if (nEDHV_ != null) {
      output.WriteRawTag(162, 6);
      output.WriteMessage(NEDHV);
    }
    if (qAMP_ != null) {
      output.WriteRawTag(242, 6);
      output.WriteMessage(QAMP);
    }
    if (qPRF_ != null) {
      output.WriteRawTag(194, 7);
      output.WriteMessage(QPRF);
    }
    if (sIGHV_ != null) {
      output.WriteRawTag(146, 8);
      output.WriteMessage(SIGHV);
    }
    if (iG_ != null) {
      output.WriteRawTag(226, 8);
      output.WriteMessage(IG);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must mirror WriteTo exactly: the same presence tests and the same tag lengths. A mismatch
    // would make length-prefixed nesting of this message wrong.
    int size = 0;
    if (PreAmpNoResponseNumber != 0) {
      // One tag byte plus the varint length of the value: a count of 300 takes 2 value bytes, so 3
      // bytes in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PreAmpNoResponseNumber);
    }
    if (PreAmpSumErrorNumber != 0) {
      // Two tag bytes, since every tag from field 16 up reaches 128 or more.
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
    if (PLDScanNumberErrorNumber != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PLDScanNumberErrorNumber);
    }
    if (gASCON_ != null) {
      // ComputeMessageSize includes the nested length prefix, so an empty sub-message whose own
      // size is 0 still counts 2 + 1 = 3 bytes.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GASCON);
    }
    if (iFHV_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(IFHV);
    }
    if (nEDHV_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NEDHV);
    }
    if (qAMP_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(QAMP);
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

  /// <summary>
  /// Merges field by field, following protobuf merge rules rather than replacing the whole message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BoardCommunicationStatus other) {
    // Merging null is a no-op instead of an error.
    if (other == null) {
      return;
    }
    // Only non-zero counters overwrite, so a zero in `other` can never reset a counter here. To
    // clear one, assign 0 directly.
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
    if (other.PLDScanNumberErrorNumber != 0) {
      PLDScanNumberErrorNumber = other.PLDScanNumberErrorNumber;
    }
    // Null sub-messages in `other` leave this instance's sub-message untouched.
    if (other.gASCON_ != null) {
      // Allocates a target only when this side is null, then merges into it, so values already set
      // in this sub-message survive unless `other` overrides them.
      if (gASCON_ == null) {
        GASCON = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      // Recursive merge into the existing instance, not a reference copy, so `other` keeps sole
      // ownership of its own sub-message.
      GASCON.MergeFrom(other.GASCON);
    }
    if (other.iFHV_ != null) {
      if (iFHV_ == null) {
        IFHV = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      IFHV.MergeFrom(other.IFHV);
    }
    if (other.nEDHV_ != null) {
      if (nEDHV_ == null) {
        NEDHV = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      NEDHV.MergeFrom(other.NEDHV);
    }
    if (other.qAMP_ != null) {
      if (qAMP_ == null) {
        QAMP = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      QAMP.MergeFrom(other.QAMP);
    }
    if (other.qPRF_ != null) {
      if (qPRF_ == null) {
        QPRF = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      QPRF.MergeFrom(other.QPRF);
    }
    if (other.sIGHV_ != null) {
      if (sIGHV_ == null) {
        SIGHV = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      SIGHV.MergeFrom(other.SIGHV);
    }
    if (other.iG_ != null) {
      if (iG_ == null) {
        IG = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
      }
      IG.MergeFrom(other.IG);
    }
  }

  /// <summary>
  /// Reads fields until ReadTag returns 0 at the end of the input; fields may arrive in any order
  /// and may repeat.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags are skipped and discarded, so data with newer fields still parses.
        default:
          input.SkipLastField();
          break;
        // Each case value is the full tag, field number × 8 + wire type: field 10 as a varint
        // gives 80. For a repeated counter the last value read wins.
        case 80: {
          PreAmpNoResponseNumber = input.ReadUInt32();
          break;
        }
        case 160: {
          PreAmpSumErrorNumber = input.ReadUInt32();
          break;
        }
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
        case 568: {
          PLDScanNumberErrorNumber = input.ReadUInt32();
          break;
        }
        // Field 80 as a length-delimited message: 80 × 8 + 2 = 642.
        case 642: {
          if (gASCON_ == null) {
            GASCON = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          // Reads into the existing sub-message, so a sub-message field that appears twice is
          // merged rather than replaced. Data from the constructor or an earlier MergeFrom is
          // combined the same way.
          input.ReadMessage(GASCON);
          break;
        }
        case 722: {
          if (iFHV_ == null) {
            IFHV = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          input.ReadMessage(IFHV);
          break;
        }
        case 802: {
          if (nEDHV_ == null) {
            NEDHV = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          input.ReadMessage(NEDHV);
          break;
        }
        case 882: {
          if (qAMP_ == null) {
            QAMP = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          input.ReadMessage(QAMP);
          break;
        }
        case 962: {
          if (qPRF_ == null) {
            QPRF = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          input.ReadMessage(QPRF);
          break;
        }
        case 1042: {
          if (sIGHV_ == null) {
            SIGHV = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          input.ReadMessage(SIGHV);
          break;
        }
        // Field 140 gives 140 × 8 + 2 = 1122, the highest tag this message handles; WriteTo emits
        // it as 226, 8.
        case 1122: {
          if (iG_ == null) {
            IG = new global::Calvetix.SYLEDOR.Device.BoardCommunicationData();
          }
          input.ReadMessage(IG);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
