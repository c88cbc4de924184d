/*
 * Holds one snapshot of the vacuum system as a Protocol Buffers message. It has three scalars
 * (control status, Pirani warning flag and continuous high-vacuum time) and six nested status
 * messages for the auto sequence, leak valve, pumps and gauges. It is filled either by
 * MergeFrom(CodedInputStream), which reads tags until the input ends, or by
 * MergeFrom(VacuumStatus). WriteTo and CalculateSize must agree byte for byte, and both skip the
 * same default-valued fields. Equality, hashing and cloning treat the fields the same way and
 * recurse into the nested messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>真空状態の明細情報です。</summary>
  public sealed class VacuumStatus : pb::IMessage<VacuumStatus> {
    /// <summary>
    /// Shared parser whose factory yields a new VacuumStatus, so parsing merges into an instance
    /// whose nested statuses already exist.
    /// </summary>
    private static readonly pb::MessageParser<VacuumStatus> _parser = new pb::MessageParser<VacuumStatus>(() => new VacuumStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VacuumStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The schema is looked up by position: this message is index 5 among the message types of
      // the reflection class's file descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumStatus() {
      OnConstruction();
    }

    /// <summary>
    /// Runs from every constructor, including the copy constructor. Each nested status starts as an
    /// empty instance rather than null, so a new message reports non-null sub-objects. WriteTo then
    /// emits all six, each costing at least a 2-byte tag plus a length byte, until they are
    /// replaced or set to null.
    /// </summary>
    private void OnConstruction() {
      IsPgWarning = false;
      VacuumAuto = new global::Calvetix.SYLEDOR.Device.VacuumAutoStatus();
      LeakValve = new global::Calvetix.SYLEDOR.Device.LVStatus();
      RotaryPump = new global::Calvetix.SYLEDOR.Device.RPStatus();
      TurboMolecularPump = new global::Calvetix.SYLEDOR.Device.TMPStatus();
      PiraniGauge = new global::Calvetix.SYLEDOR.Device.PGStatus();
      IonGauge = new global::Calvetix.SYLEDOR.Device.IGStatus();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumStatus(VacuumStatus other) : this() {
      status_ = other.status_;
      isPgWarning_ = other.isPgWarning_;
      vacuumOnTimeSec_ = other.vacuumOnTimeSec_;
      VacuumAuto = other.vacuumAuto_ != null ? other.VacuumAuto.Clone() : null;
      LeakValve = other.leakValve_ != null ? other.LeakValve.Clone() : null;
      RotaryPump = other.rotaryPump_ != null ? other.RotaryPump.Clone() : null;
      TurboMolecularPump = other.turboMolecularPump_ != null ? other.TurboMolecularPump.Clone() : null;
      PiraniGauge = other.piraniGauge_ != null ? other.PiraniGauge.Clone() : null;
      IonGauge = other.ionGauge_ != null ? other.IonGauge.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VacuumStatus Clone() {
      // Changing the returned copy's nested statuses leaves this instance untouched.
      return new VacuumStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    /// <summary>
    /// NotReady is the default and is left out of the wire form, the hash and merges, so a status
    /// explicitly set to NotReady can't be told apart from one never set.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_ = global::Calvetix.SYLEDOR.Device.ControlStatus.NotReady;
    /// <summary>制御状態 (注：msg force id:248 真空状態取得成功時に値が入る）</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "isPgWarning" field.</summary>
    public const int IsPgWarningFieldNumber = 20;
    private bool isPgWarning_;
    /// <summary>真空PG警告状態(warning記録 : 真空PGは、1.25E-1以下の状態になると warning出て、1.25E-2以下の状態になるとwarningが解除されるHystersisの設定になっている。）</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPgWarning {
      get { return isPgWarning_; }
      set {
        isPgWarning_ = value;
      }
    }

    /// <summary>Field number for the "vacuumOnTimeSec" field.</summary>
    public const int VacuumOnTimeSecFieldNumber = 30;
    /// <summary>
    /// Zero counts as unset, so a value of 0 is neither written nor merged.
    /// </summary>
    private uint vacuumOnTimeSec_;
    /// <summary>高真空連続駆動時間[s]</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint VacuumOnTimeSec {
      get { return vacuumOnTimeSec_; }
      set {
        vacuumOnTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "vacuumAuto" field.</summary>
    public const int VacuumAutoFieldNumber = 40;
    /// <summary>
    /// Nested fields may be null. Every method checks the backing field for null before use, and a
    /// null nested field is simply omitted from the wire form.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VacuumAutoStatus vacuumAuto_;
    /// <summary>真空オートの状態</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VacuumAutoStatus VacuumAuto {
      get { return vacuumAuto_; }
      set {
        vacuumAuto_ = value;
      }
    }

    /// <summary>Field number for the "leakValve" field.</summary>
    public const int LeakValveFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.LVStatus leakValve_;
    /// <summary>リークバルブ</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.LVStatus LeakValve {
      get { return leakValve_; }
      set {
        leakValve_ = value;
      }
    }

    /// <summary>Field number for the "rotaryPump" field.</summary>
    public const int RotaryPumpFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.RPStatus rotaryPump_;
    /// <summary>ロータリポンプ</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.RPStatus RotaryPump {
      get { return rotaryPump_; }
      set {
        rotaryPump_ = value;
      }
    }

    /// <summary>Field number for the "turboMolecularPump" field.</summary>
    public const int TurboMolecularPumpFieldNumber = 80;
    private global::Calvetix.SYLEDOR.Device.TMPStatus turboMolecularPump_;
    /// <summary>ターボ分子ポンプ</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TMPStatus TurboMolecularPump {
      get { return turboMolecularPump_; }
      set {
        turboMolecularPump_ = value;
      }
    }

    /// <summary>Field number for the "piraniGauge" field.</summary>
    public const int PiraniGaugeFieldNumber = 90;
    private global::Calvetix.SYLEDOR.Device.PGStatus piraniGauge_;
    /// <summary>ピラニゲージ</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.PGStatus PiraniGauge {
      get { return piraniGauge_; }
      set {
        piraniGauge_ = value;
      }
    }

    /// <summary>Field number for the "ionGauge" field.</summary>
    public const int IonGaugeFieldNumber = 100;
    private global::Calvetix.SYLEDOR.Device.IGStatus ionGauge_;
    /// <summary>イオンゲージ</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.IGStatus IonGauge {
      get { return ionGauge_; }
      set {
        ionGauge_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not a VacuumStatus into null, which the typed
      // overload rejects.
      return Equals(other as VacuumStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VacuumStatus other) {
      // Null is never equal, and the same reference is equal without any field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (IsPgWarning != other.IsPgWarning) return false;
      if (VacuumOnTimeSec != other.VacuumOnTimeSec) return false;
      // object.Equals treats two nulls as equal and otherwise calls the nested message's own
      // Equals, so comparison recurses. An empty nested instance and null are not equal.
      if (!object.Equals(VacuumAuto, other.VacuumAuto)) return false;
      if (!object.Equals(LeakValve, other.LeakValve)) return false;
      if (!object.Equals(RotaryPump, other.RotaryPump)) return false;
      if (!object.Equals(TurboMolecularPump, other.TurboMolecularPump)) return false;
      if (!object.Equals(PiraniGauge, other.PiraniGauge)) return false;
      if (!object.Equals(IonGauge, other.IonGauge)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each field that differs from its default, mirroring
      // the skips in WriteTo. Example: with only IsPgWarning true, the result is 1 ^
      // true.GetHashCode() = 1 ^ 1 = 0.
      int hash = 1;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.NotReady) hash ^= Status.GetHashCode();
      if (IsPgWarning != false) hash ^= IsPgWarning.GetHashCode();
      if (VacuumOnTimeSec != 0) hash ^= VacuumOnTimeSec.GetHashCode();
      if (vacuumAuto_ != null) hash ^= VacuumAuto.GetHashCode();
      if (leakValve_ != null) hash ^= LeakValve.GetHashCode();
      if (rotaryPump_ != null) hash ^= RotaryPump.GetHashCode();
      if (turboMolecularPump_ != null) hash ^= TurboMolecularPump.GetHashCode();
      if (piraniGauge_ != null) hash ^= PiraniGauge.GetHashCode();
      if (ionGauge_ != null) hash ^= IonGauge.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message through the library's JSON formatter in diagnostic form, for logging
      // and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, each prefixed by a varint tag of
      // (field number << 3) | wire type. Status is field 10 with wire type 0, giving 10 << 3 = 80,
      // which fits in one byte.
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.NotReady) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (IsPgWarning != false) {
        // Field 20 with wire type 0 gives 160, which exceeds 127, so the tag takes two varint
        // bytes: (160 & 0x7F) | 0x80 = 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsPgWarning);
      }
      if (VacuumOnTimeSec != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(VacuumOnTimeSec);
      }
      if (vacuumAuto_ != null) {
        // Nested messages use wire type 2 (length-delimited). Field 40 gives 40 << 3 | 2 = 322 =
        // 2*128 + 66, encoded as 194 (66 | 0x80) and then 2. WriteMessage writes the length prefix
        // followed by the nested bytes.
        output.WriteRawTag(194, 2);
        output.WriteMessage(VacuumAuto);
      }
      if (leakValve_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(LeakValve);
      }
      if (rotaryPump_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(RotaryPump);
      }
      if (turboMolecularPump_ != null) {
        // Field 80 gives 80 << 3 | 2 = 642 = 5*128 + 2, hence the bytes 130 and 5.
        output.WriteRawTag(130, 5);
        output.WriteMessage(TurboMolecularPump);
      }
      if (piraniGauge_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(PiraniGauge);
      }
      if (ionGauge_ != null) {
        // Field 100 gives 802 = 6*128 + 34, hence 162 and 6. These bytes must match case 802 in
        // the stream parser.
        output.WriteRawTag(162, 6);
        output.WriteMessage(IonGauge);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::Calvetix.SYLEDOR.Device.ControlStatus.NotReady) {
        // Each term is tag length plus value length and must match what WriteTo emits, because a
        // parent message sizes its length prefix from this result. Status has a 1-byte tag, and
        // ComputeEnumSize gives the varint length of the enum's int value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (IsPgWarning != false) {
        // Two tag bytes plus one value byte, because a bool always encodes as a single varint
        // byte.
        size += 2 + 1;
      }
      if (VacuumOnTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(VacuumOnTimeSec);
      }
      if (vacuumAuto_ != null) {
        // ComputeMessageSize counts the nested length prefix and body, so an empty nested status
        // still adds 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VacuumAuto);
      }
      if (leakValve_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LeakValve);
      }
      if (rotaryPump_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RotaryPump);
      }
      if (turboMolecularPump_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TurboMolecularPump);
      }
      if (piraniGauge_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PiraniGauge);
      }
      if (ionGauge_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IonGauge);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VacuumStatus other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Scalars are copied only when the source holds a non-default value, so NotReady, false or 0
      // in other never overwrite what is here. For example, merging an other with IsPgWarning
      // false into one with true leaves true.
      if (other.Status != global::Calvetix.SYLEDOR.Device.ControlStatus.NotReady) {
        Status = other.Status;
      }
      if (other.IsPgWarning != false) {
        IsPgWarning = other.IsPgWarning;
      }
      if (other.VacuumOnTimeSec != 0) {
        VacuumOnTimeSec = other.VacuumOnTimeSec;
      }
      if (other.vacuumAuto_ != null) {
        // A missing nested message is first created empty and then merged into. Sub-fields already
        // present are kept or overwritten according to the nested type's MergeFrom.
        if (vacuumAuto_ == null) {
          vacuumAuto_ = new global::Calvetix.SYLEDOR.Device.VacuumAutoStatus();
        }
        VacuumAuto.MergeFrom(other.VacuumAuto);
      }
      if (other.leakValve_ != null) {
        if (leakValve_ == null) {
          leakValve_ = new global::Calvetix.SYLEDOR.Device.LVStatus();
        }
        LeakValve.MergeFrom(other.LeakValve);
      }
      if (other.rotaryPump_ != null) {
        if (rotaryPump_ == null) {
          rotaryPump_ = new global::Calvetix.SYLEDOR.Device.RPStatus();
        }
        RotaryPump.MergeFrom(other.RotaryPump);
      }
      if (other.turboMolecularPump_ != null) {
        if (turboMolecularPump_ == null) {
          turboMolecularPump_ = new global::Calvetix.SYLEDOR.Device.TMPStatus();
        }
        TurboMolecularPump.MergeFrom(other.TurboMolecularPump);
      }
      if (other.piraniGauge_ != null) {
        if (piraniGauge_ == null) {
          piraniGauge_ = new global::Calvetix.SYLEDOR.Device.PGStatus();
        }
        PiraniGauge.MergeFrom(other.PiraniGauge);
      }
      if (other.ionGauge_ != null) {
        if (ionGauge_ == null) {
          ionGauge_ = new global::Calvetix.SYLEDOR.Device.IGStatus();
        }
        IonGauge.MergeFrom(other.IonGauge);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input or the current length limit is used up, which ends the
      // loop. A scalar that appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unlisted tag is skipped and dropped, not kept. This includes a known field number
          // arriving with a different wire type, since that yields a different tag value.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Writes the backing field directly. The cast stores any integer, even one with no
            // named ControlStatus member.
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            IsPgWarning = input.ReadBool();
            break;
          }
          case 240: {
            VacuumOnTimeSec = input.ReadUInt32();
            break;
          }
          // 322 is field 40 with wire type 2, the value WriteTo encodes as 194, 2. A nested
          // message seen more than once is merged into the same instance rather than replacing it.
          case 322: {
            if (vacuumAuto_ == null) {
              vacuumAuto_ = new global::Calvetix.SYLEDOR.Device.VacuumAutoStatus();
            }
            input.ReadMessage(vacuumAuto_);
            break;
          }
          case 402: {
            if (leakValve_ == null) {
              leakValve_ = new global::Calvetix.SYLEDOR.Device.LVStatus();
            }
            input.ReadMessage(leakValve_);
            break;
          }
          case 482: {
            if (rotaryPump_ == null) {
              rotaryPump_ = new global::Calvetix.SYLEDOR.Device.RPStatus();
            }
            input.ReadMessage(rotaryPump_);
            break;
          }
          case 642: {
            if (turboMolecularPump_ == null) {
              turboMolecularPump_ = new global::Calvetix.SYLEDOR.Device.TMPStatus();
            }
            input.ReadMessage(turboMolecularPump_);
            break;
          }
          case 722: {
            if (piraniGauge_ == null) {
              piraniGauge_ = new global::Calvetix.SYLEDOR.Device.PGStatus();
            }
            input.ReadMessage(piraniGauge_);
            break;
          }
          // 802 is field 100 with wire type 2. As in the other nested cases, an instance is
          // created only when the field is null, for example after IonGauge was set to null.
          case 802: {
            if (ionGauge_ == null) {
              ionGauge_ = new global::Calvetix.SYLEDOR.Device.IGStatus();
            }
            input.ReadMessage(ionGauge_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
