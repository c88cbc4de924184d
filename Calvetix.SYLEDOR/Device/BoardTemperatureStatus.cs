/*
 * Holds seven optional sub-messages of one type, each named by an abbreviation, and converts them
 * to and from the protobuf binary format. Every method walks the seven fields in the same order,
 * and each one treats a null slot as absent. WriteTo and CalculateSize must agree byte for byte,
 * because a parent message uses CalculateSize to write this message's length prefix before WriteTo
 * runs. Both MergeFrom overloads merge into existing sub-messages instead of replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  public sealed class BoardTemperatureStatus : pb::IMessage<BoardTemperatureStatus> {
    /// <summary>
    /// The factory returns a new instance whose seven slots OnConstruction has already filled.
    /// Parsing then merges the wire data into those slots.
    /// </summary>
    private static readonly pb::MessageParser<BoardTemperatureStatus> _parser = new pb::MessageParser<BoardTemperatureStatus>(() => new BoardTemperatureStatus());
    public static pb::MessageParser<BoardTemperatureStatus> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by its position (38) in the reflection class's message list. That
      // position must match the order in which the message types are declared in the schema.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[38]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureStatus() {
      OnConstruction();
    }

    /// <summary>
    /// Puts an empty sub-message in every slot, so a new instance has no null slots. WriteTo will
    /// therefore emit all seven fields, even if each one is empty, until a caller sets a slot to
    /// null.
    /// </summary>
    private void OnConstruction() {
      GASCON = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
      IFHV = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
      NEDHV = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
      QAMP = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
      QPRF = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
      SIGHV = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
      IG = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureStatus(BoardTemperatureStatus other) : this() {
      // this() has already filled every slot with an empty object. Each slot is then overwritten
      // with a deep clone of the source's sub-message, or with null. A null slot in the source
      // therefore stays null in the copy instead of becoming empty.
      GASCON = other.gASCON_ != null ? other.GASCON.Clone() : null;
      IFHV = other.iFHV_ != null ? other.IFHV.Clone() : null;
      NEDHV = other.nEDHV_ != null ? other.NEDHV.Clone() : null;
      QAMP = other.qAMP_ != null ? other.QAMP.Clone() : null;
      QPRF = other.qPRF_ != null ? other.QPRF.Clone() : null;
      SIGHV = other.sIGHV_ != null ? other.SIGHV.Clone() : null;
      IG = other.iG_ != null ? other.IG.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BoardTemperatureStatus Clone() {
      return new BoardTemperatureStatus(this);
    }

    /// <summary>Field number for the "GASCON" field.</summary>
    public const int GASCONFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData gASCON_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData GASCON {
      get { return gASCON_; }
      // The setter has no null check. Assigning null removes the field from output, equality and
      // hashing.
      set {
        gASCON_ = value;
      }
    }

    /// <summary>Field number for the "IFHV" field.</summary>
    public const int IFHVFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData iFHV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData IFHV {
      get { return iFHV_; }
      set {
        iFHV_ = value;
      }
    }

    /// <summary>Field number for the "NEDHV" field.</summary>
    public const int NEDHVFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData nEDHV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData NEDHV {
      get { return nEDHV_; }
      set {
        nEDHV_ = value;
      }
    }

    /// <summary>Field number for the "QAMP" field.</summary>
    public const int QAMPFieldNumber = 40;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData qAMP_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData QAMP {
      get { return qAMP_; }
      set {
        qAMP_ = value;
      }
    }

    /// <summary>Field number for the "QPRF" field.</summary>
    public const int QPRFFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData qPRF_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData QPRF {
      get { return qPRF_; }
      set {
        qPRF_ = value;
      }
    }

    /// <summary>Field number for the "SIGHV" field.</summary>
    public const int SIGHVFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData sIGHV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData SIGHV {
      get { return sIGHV_; }
      set {
        sIGHV_ = value;
      }
    }

    /// <summary>Field number for the "IG" field.</summary>
    public const int IGFieldNumber = 70;
    private global::Calvetix.SYLEDOR.Device.BoardTemperatureData iG_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.BoardTemperatureData IG {
      get { return iG_; }
      set {
        iG_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BoardTemperatureStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BoardTemperatureStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal, and treats null versus non-null as unequal. A
      // null slot and an empty sub-message are therefore different values, just as they produce
      // different bytes in WriteTo.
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
      // Starts from 1 and XORs in the hash of each non-null slot. XOR ignores order, so two
      // instances that hold the same values in swapped slots hash alike, although Equals still
      // tells them apart.
      int hash = 1;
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
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (gASCON_ != null) {
        // Tag 82 is field 10 shifted left by 3, ORed with wire type 2 (length-delimited). Because
        // 82 is below 128, it fits in one byte.
        output.WriteRawTag(82);
        output.WriteMessage(GASCON);
      }
      if (iFHV_ != null) {
        // Field 20 gives 20<<3|2 = 162, which needs two varint bytes: 162 & 0x7F | 0x80 = 162,
        // then 162>>7 = 1. Later fields follow the same rule, for example field 70 gives 562,
        // written as 178, 4.
        output.WriteRawTag(162, 1);
        output.WriteMessage(IFHV);
      }
      if (nEDHV_ != null) {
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
        // One byte for the tag, plus ComputeMessageSize, which counts the length prefix and the
        // sub-message's own bytes. The other six fields add 2 because their tags take two bytes.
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
    public void MergeFrom(BoardTemperatureStatus other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      if (other.gASCON_ != null) {
        // A sub-message present in other is merged into this one field by field, with an empty one
        // created first if this slot is null. A null slot in other leaves this slot unchanged.
        if (gASCON_ == null) {
          gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        GASCON.MergeFrom(other.GASCON);
      }
      if (other.iFHV_ != null) {
        if (iFHV_ == null) {
          iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        IFHV.MergeFrom(other.IFHV);
      }
      if (other.nEDHV_ != null) {
        if (nEDHV_ == null) {
          nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        NEDHV.MergeFrom(other.NEDHV);
      }
      if (other.qAMP_ != null) {
        if (qAMP_ == null) {
          qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        QAMP.MergeFrom(other.QAMP);
      }
      if (other.qPRF_ != null) {
        if (qPRF_ == null) {
          qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        QPRF.MergeFrom(other.QPRF);
      }
      if (other.sIGHV_ != null) {
        if (sIGHV_ == null) {
          sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        SIGHV.MergeFrom(other.SIGHV);
      }
      if (other.iG_ != null) {
        if (iG_ == null) {
          iG_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
        }
        IG.MergeFrom(other.IG);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. Each case matches the full decoded tag, field number and wire type together.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including a known field number sent with an unexpected wire type,
            // are skipped. They are not stored, so re-serializing this message drops them.
            input.SkipLastField();
            break;
          case 82: {
            // ReadMessage merges into the existing object. If field 10 appears twice, the second
            // occurrence combines with the first instead of replacing it.
            if (gASCON_ == null) {
              gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
            }
            input.ReadMessage(gASCON_);
            break;
          }
          // 162 is field 20 with wire type 2, the decoded value of the two bytes 162, 1 that
          // WriteTo emits.
          case 162: {
            if (iFHV_ == null) {
              iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
            }
            input.ReadMessage(iFHV_);
            break;
          }
          case 242: {
            if (nEDHV_ == null) {
              nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
            }
            input.ReadMessage(nEDHV_);
            break;
          }
          // 322 = 40<<3|2 (QAMP). Cases 402, 482 and 562 follow the same rule for fields 50, 60
          // and 70.
          case 322: {
            if (qAMP_ == null) {
              qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
            }
            input.ReadMessage(qAMP_);
            break;
          }
          case 402: {
            if (qPRF_ == null) {
              qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
            }
            input.ReadMessage(qPRF_);
            break;
          }
          case 482: {
            if (sIGHV_ == null) {
              sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
            }
            input.ReadMessage(sIGHV_);
            break;
          }
          case 562: {
            if (iG_ == null) {
              iG_ = new global::Calvetix.SYLEDOR.Device.BoardTemperatureData();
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

#pragma warning restore 1591, 0612, 3021
