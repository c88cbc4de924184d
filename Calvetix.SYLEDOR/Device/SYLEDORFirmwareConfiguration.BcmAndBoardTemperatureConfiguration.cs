#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

#region Messages
  
/// <summary>
/// Wrapper. ブロック構成設定
/// </summary>
public sealed class BcmConfiguration : pb::IMessage<BcmConfiguration> {
  /// <summary>
  /// The factory creates an empty BcmConfiguration, and the shared parser then fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<BcmConfiguration> _parser = new pb::MessageParser<BcmConfiguration>(() => new BcmConfiguration());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BcmConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 30 into the file descriptor's message list must match this message's position there,
    // because reflection and JSON formatting read the schema from it.
    // BoardTemperatureConfiguration uses 31.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[30]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BcmConfiguration() {
    OnConstruction();
  }

  /// <summary>
  /// Nothing to set here, because both lists are created by their field initializers.
  /// </summary>
  private void OnConstruction() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BcmConfiguration(BcmConfiguration other) : this() {
    // Each list is cloned, so the copy and the original never share a RepeatedField. Changing one
    // afterwards leaves the other untouched.
    isUnitUseList_ = other.isUnitUseList_.Clone();
    isMockModeList_ = other.isMockModeList_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BcmConfiguration Clone() {
    return new BcmConfiguration(this);
  }

  /// <summary>Field number for the "IsUnitUseList" field.</summary>
  public const int IsUnitUseListFieldNumber = 10;
  /// <summary>
  /// 82 is field 10 with wire type 2 (10 × 8 + 2 = 82), so WriteTo emits the whole list as one
  /// packed, length-delimited block.
  /// </summary>
  private static readonly pb::FieldCodec<bool> _repeated_isUnitUseList_codec
      = pb::FieldCodec.ForBool(82);
  /// <summary>
  /// The list instance is never replaced. Callers and both MergeFrom overloads only change its
  /// contents.
  /// </summary>
  private readonly pbc::RepeatedField<bool> isUnitUseList_ = new pbc::RepeatedField<bool>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<bool> IsUnitUseList {
    get { return isUnitUseList_; }
  }
  
  /// <summary>Field number for the "IsMockModeList" field.</summary>
  public const int IsMockModeListFieldNumber = 20;
  /// <summary>
  /// 162 = 20 × 8 + 2, the packed tag for field 20.
  /// </summary>
  private static readonly pb::FieldCodec<bool> _repeated_isMockModeList_codec
      = pb::FieldCodec.ForBool(162);
  private readonly pbc::RepeatedField<bool> isMockModeList_ = new pbc::RepeatedField<bool>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<bool> IsMockModeList {
    get { return isMockModeList_; }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BcmConfiguration);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BcmConfiguration other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements in order. Lists that differ in length or order make
    // the messages unequal, and empty lists equal each other.
    if(!isUnitUseList_.Equals(other.isUnitUseList_)) return false;
    if(!isMockModeList_.Equals(other.isMockModeList_)) return false;
    return true;
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XOR of the two list hashes, starting from 1. It stays consistent with Equals because both
    // use the same two lists.
    int hash = 1;
    hash ^= isUnitUseList_.GetHashCode();
    hash ^= isMockModeList_.GetHashCode();
    return hash;
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Gives a JSON rendering of the current fields, meant for logs and debugging.
    return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Field 10 is written before field 20. An empty list writes nothing, not even its tag.
    isUnitUseList_.WriteTo(output, _repeated_isUnitUseList_codec);
    isMockModeList_.WriteTo(output, _repeated_isMockModeList_codec);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Each list is sized with the same codec WriteTo uses, tag and length prefix included, so the
    // total matches the written bytes. Empty lists add 0.
    size += isUnitUseList_.CalculateSize(_repeated_isUnitUseList_codec);
    size += isMockModeList_.CalculateSize(_repeated_isMockModeList_codec);
    return size;
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BcmConfiguration other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Repeated fields append on merge. Merging [true] into [false] gives [false, true], not
    // [true].
    isUnitUseList_.Add(other.isUnitUseList_);
    isMockModeList_.Add(other.isMockModeList_);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unknown tags are skipped and not stored, so they are lost if the message is written
          // again.
          input.SkipLastField();
          break;
        // Both the packed form 82 and the unpacked form 80 (10 × 8 + 0, one bool per tag) are
        // accepted. AddEntriesFrom reads whichever form the tag signals and appends to the list.
        case 82:
        case 80: {
          isUnitUseList_.AddEntriesFrom(input, _repeated_isUnitUseList_codec);
          break;
        }
        // Same pair for field 20: 162 for the packed form and 160 for the unpacked form.
        case 162:
        case 160: {
          isMockModeList_.AddEntriesFrom(input, _repeated_isMockModeList_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Wrapper. ボード温度設定
/// </summary>
public sealed class BoardTemperatureConfiguration : pb::IMessage<BoardTemperatureConfiguration> {
  private static readonly pb::MessageParser<BoardTemperatureConfiguration> _parser = new pb::MessageParser<BoardTemperatureConfiguration>(() => new BoardTemperatureConfiguration());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BoardTemperatureConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 31 must match this message's position in the same descriptor list.
    get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor.MessageTypes[31]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BoardTemperatureConfiguration() {
    OnConstruction();
  }

  /// <summary>
  /// Every field starts as an empty BoardTemperatureUnit, including those of instances built by
  /// Parser. A fresh message therefore writes all seven fields as tag plus zero length, unless some
  /// are set to null first.
  /// </summary>
  private void OnConstruction() {
    GASCON = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
    IFHV = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
    NEDHV = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
    QAMP = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
    QPRF = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
    SIGHV = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
    IG = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BoardTemperatureConfiguration(BoardTemperatureConfiguration other) : this() {
    // this() first fills all seven fields with new units. Each is then overwritten by the other's
    // Clone() result, or by null, so nulls in the source stay null in the copy.
    GASCON = other.gASCON_ != null ? other.GASCON.Clone() : null;
    IFHV = other.iFHV_ != null ? other.IFHV.Clone() : null;
    NEDHV = other.nEDHV_ != null ? other.NEDHV.Clone() : null;
    QAMP = other.qAMP_ != null ? other.QAMP.Clone() : null;
    QPRF = other.qPRF_ != null ? other.QPRF.Clone() : null;
    SIGHV = other.sIGHV_ != null ? other.SIGHV.Clone() : null;
    IG = other.iG_ != null ? other.IG.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BoardTemperatureConfiguration Clone() {
    return new BoardTemperatureConfiguration(this);
  }

  /// <summary>Field number for the "GASCON" field.</summary>
  public const int GASCONFieldNumber = 10;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit gASCON_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit GASCON {
    get { return gASCON_; }
    set {
      // The setter has no null check. Null marks the field absent, and WriteTo, CalculateSize and
      // GetHashCode all skip it.
      gASCON_ = value;
    }
  }

  /// <summary>Field number for the "IFHV" field.</summary>
  public const int IFHVFieldNumber = 20;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit iFHV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit IFHV {
    get { return iFHV_; }
    set {
      iFHV_ = value;
    }
  }

  /// <summary>Field number for the "NEDHV" field.</summary>
  public const int NEDHVFieldNumber = 30;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit nEDHV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit NEDHV {
    get { return nEDHV_; }
    set {
      nEDHV_ = value;
    }
  }

  /// <summary>Field number for the "QAMP" field.</summary>
  public const int QAMPFieldNumber = 40;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit qAMP_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit QAMP {
    get { return qAMP_; }
    set {
      qAMP_ = value;
    }
  }

  /// <summary>Field number for the "QPRF" field.</summary>
  public const int QPRFFieldNumber = 50;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit qPRF_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit QPRF {
    get { return qPRF_; }
    set {
      qPRF_ = value;
    }
  }

  /// <summary>Field number for the "SIGHV" field.</summary>
  public const int SIGHVFieldNumber = 60;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit sIGHV_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit SIGHV {
    get { return sIGHV_; }
    set {
      sIGHV_ = value;
    }
  }

  /// <summary>Field number for the "IG" field.</summary>
  public const int IGFieldNumber = 70;
  private global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit iG_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit IG {
    get { return iG_; }
    set {
      iG_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BoardTemperatureConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BoardTemperatureConfiguration other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and a single null as unequal. Otherwise it defers to
    // BoardTemperatureUnit.Equals.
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
    int hash = 1;
    // Null fields are left out of the XOR, so only present submessages affect the hash.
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
    return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (gASCON_ != null) {
      // Field 10 with wire type 2 gives tag 82, which is below 128 and fits in one varint byte.
      output.WriteRawTag(82);
      output.WriteMessage(GASCON);
    }
    if (iFHV_ != null) {
      // 162 = 20 × 8 + 2 exceeds 127, so the varint needs two bytes. The low seven bits (34) plus
      // the continuation bit give 162, and 162 >> 7 gives 1.
      output.WriteRawTag(162, 1);
      output.WriteMessage(IFHV);
    }
    if (nEDHV_ != null) {
      // The same split applies to every field from here on: 242 gives (242, 1), 322 gives (194,
      // 2), 402 gives (146, 3), 482 gives (226, 3) and 562 gives (178, 4).
      output.WriteRawTag(242, 1);
      output.WriteMessage(NEDHV);
    }
    if (qAMP_ != null) {
      output.WriteRawTag(194, 2);
      output.WriteMessage(QAMP);
    }
    if (qPRF_ != null) {
      output.WriteRawTag(146, 3);
      output.WriteMessage(QPRF);
    }
    if (sIGHV_ != null) {
      output.WriteRawTag(226, 3);
      output.WriteMessage(SIGHV);
    }
    if (iG_ != null) {
      output.WriteRawTag(178, 4);
      output.WriteMessage(IG);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (gASCON_ != null) {
      // One tag byte here against two for the other fields, matching the byte counts in WriteTo.
      // ComputeMessageSize already includes the length prefix WriteMessage writes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GASCON);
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BoardTemperatureConfiguration other) {
    if (other == null) {
      return;
    }
    // A field is merged only when the other message has it. A missing target is created first, and
    // fields present only in this message are kept as they are.
    if (other.gASCON_ != null) {
      if (gASCON_ == null) {
        gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      // Merging goes through BoardTemperatureUnit.MergeFrom, so this combines the two units rather
      // than replacing one with the other.
      GASCON.MergeFrom(other.GASCON);
    }
    if (other.iFHV_ != null) {
      if (iFHV_ == null) {
        iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      IFHV.MergeFrom(other.IFHV);
    }
    if (other.nEDHV_ != null) {
      if (nEDHV_ == null) {
        nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      NEDHV.MergeFrom(other.NEDHV);
    }
    if (other.qAMP_ != null) {
      if (qAMP_ == null) {
        qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      QAMP.MergeFrom(other.QAMP);
    }
    if (other.qPRF_ != null) {
      if (qPRF_ == null) {
        qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      QPRF.MergeFrom(other.QPRF);
    }
    if (other.sIGHV_ != null) {
      if (sIGHV_ == null) {
        sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      SIGHV.MergeFrom(other.SIGHV);
    }
    if (other.iG_ != null) {
      if (iG_ == null) {
        iG_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
      }
      IG.MergeFrom(other.IG);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unknown tags, and these field numbers with a wire type other than 2, are skipped and
          // dropped.
          input.SkipLastField();
          break;
        // ReadMessage merges into the existing instance. A field that appears twice in the input
        // combines both occurrences instead of keeping only the last.
        case 82: {
          // Creation is needed only when the field was set to null before parsing, because the
          // constructor fills all seven.
          if (gASCON_ == null) {
            gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
          }
          input.ReadMessage(gASCON_);
          break;
        }
        case 162: {
          if (iFHV_ == null) {
            iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
          }
          input.ReadMessage(iFHV_);
          break;
        }
        case 242: {
          if (nEDHV_ == null) {
            nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
          }
          input.ReadMessage(nEDHV_);
          break;
        }
        case 322: {
          if (qAMP_ == null) {
            qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
          }
          input.ReadMessage(qAMP_);
          break;
        }
        case 402: {
          if (qPRF_ == null) {
            qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
          }
          input.ReadMessage(qPRF_);
          break;
        }
        case 482: {
          if (sIGHV_ == null) {
            sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
          }
          input.ReadMessage(sIGHV_);
          break;
        }
        case 562: {
          if (iG_ == null) {
            iG_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureUnit();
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
