/*
 * Holds three protobuf message classes that describe firmware voltage tables and convert them to
 * and from the protobuf binary wire format. VoltageTableWithID pairs a table number with a nested
 * VoltageTable, which carries enum settings, a DateTimeFW stamp and a nested MS_VoltageTable;
 * MSMode_VoltageTable wraps an MS_VoltageTable in a oneof with a single member. Each class follows
 * the same cycle: Parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), and WriteTo emits only fields that differ from their defaults.
 * CalculateSize must count exactly the bytes WriteTo writes so that an enclosing message gets the
 * right length prefix. Each constructor pre-creates its nested table, so new and parsed instances
 * start with a non-null nested message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  #region Messages
  public sealed partial class VoltageTableWithID : pb::IMessage<VoltageTableWithID> {
    /// <summary>
    /// The parser's factory runs the public constructor, so every parsed VoltageTableWithID starts
    /// with the VoltageTable attached by OnConstruction, even when the input has no field 20.
    /// </summary>
    private static readonly pb::MessageParser<VoltageTableWithID> _parser = new pb::MessageParser<VoltageTableWithID>(() => new VoltageTableWithID());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VoltageTableWithID> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at index 1 of the reflection descriptor's message list; this index must
      // stay in step with the message's position there, or reflection and JSON formatting would
      // describe the wrong type.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableWithID() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Runs from the parameterless constructor, and so from the copy constructor and Parser,
    /// leaving VoltageTable non-null; as a result a fresh instance writes field 20 as an empty
    /// message, the three bytes 162, 1, 0, instead of nothing.
    /// </summary>
    partial void OnConstruction() {
      VoltageTable = new global::Calvetix.SYLEDOR.Device.VoltageTable();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableWithID(VoltageTableWithID other) : this() {
      tableNumber_ = other.tableNumber_;
      // Deep copy: the nested table is cloned, not shared, and a null in the source replaces the
      // table that this() just created, so the copy keeps the source's null.
      VoltageTable = other.voltageTable_ != null ? other.VoltageTable.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTableWithID Clone() {
      return new VoltageTableWithID(this);
    }

    /// <summary>Field number for the "table_number" field.</summary>
    public const int TableNumberFieldNumber = 10;
    /// <summary>
    /// Zero is the enum default and counts as unset: WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom all skip the field when it is 0.
    /// </summary>
    private global::Calvetix.SYLEDOR.VoltageTableNumber tableNumber_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageTableNumber TableNumber {
      get { return tableNumber_; }
      set {
        tableNumber_ = value;
      }
    }

    /// <summary>Field number for the "voltage_table" field.</summary>
    public const int VoltageTableFieldNumber = 20;
    /// <summary>
    /// Null means absent: the setter accepts null, and WriteTo and CalculateSize then leave out
    /// field 20.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VoltageTable voltageTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTable VoltageTable {
      get { return voltageTable_; }
      set {
        voltageTable_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VoltageTableWithID);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageTableWithID other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TableNumber != other.TableNumber) return false;
      // object.Equals treats two nulls as equal and otherwise defers to VoltageTable.Equals, so
      // the comparison is deep, not by reference.
      if (!object.Equals(VoltageTable, other.VoltageTable)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is set; a field at its default adds
      // nothing, so instances that are Equal also hash alike.
      int hash = 1;
      if (TableNumber != 0) hash ^= TableNumber.GetHashCode();
      if (voltageTable_ != null) hash ^= VoltageTable.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 << 3 = 80, a
      // single byte because field numbers up to 15 fit in one tag byte.
      if (TableNumber != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) TableNumber);
      }
      if (voltageTable_ != null) {
        // Field 20 with wire type 2 (length-delimited) gives 20 << 3 | 2 = 162, which as a varint
        // takes the two bytes 162, 1: the low seven bits 34 plus the continuation bit 128, then
        // 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        // WriteMessage writes the nested message's length first and then its fields.
        output.WriteMessage(VoltageTable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The added 1 and 2 are the tag byte counts written in WriteTo; both methods must test the
      // same conditions, or the length prefix an enclosing message writes will not match the bytes
      // that follow.
      int size = 0;
      if (TableNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TableNumber);
      }
      if (voltageTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VoltageTable);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageTableWithID other) {
      // Merging null is a no-op and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only a non-zero value overwrites, so a merge can never reset TableNumber back to 0.
      if (other.TableNumber != 0) {
        TableNumber = other.TableNumber;
      }
      // The nested table is merged field by field into this side's instance, which is created when
      // missing; the other message's instance is never stored here.
      if (other.voltageTable_ != null) {
        if (voltageTable_ == null) {
          voltageTable_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
        }
        VoltageTable.MergeFrom(other.VoltageTable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // nested message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags this message does not know are read past and dropped, so they are not kept for
            // a later WriteTo.
            input.SkipLastField();
            break;
          case 80: {
            // The int is cast without a range check, so a number the enum does not name is kept as
            // that raw value and is written back unchanged.
            tableNumber_ = (global::Calvetix.SYLEDOR.VoltageTableNumber) input.ReadEnum();
            break;
          }
          // Case labels are whole tag values (162 is field 20, wire type 2); a field 20 that
          // appears twice is read into the same nested instance, so both occurrences merge.
          case 162: {
            if (voltageTable_ == null) {
              voltageTable_ = new global::Calvetix.SYLEDOR.Device.VoltageTable();
            }
            input.ReadMessage(voltageTable_);
            break;
          }
        }
      }
    }

  }

  public sealed partial class VoltageTable : pb::IMessage<VoltageTable> {
    /// <summary>
    /// As with VoltageTableWithID, parsed instances get a non-null MsVoltageTable from
    /// OnConstruction, but DateTimeFw stays null until field 30 is read.
    /// </summary>
    private static readonly pb::MessageParser<VoltageTable> _parser = new pb::MessageParser<VoltageTable>(() => new VoltageTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VoltageTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at index 2 of the same reflection descriptor list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Only MsVoltageTable is pre-created: a fresh VoltageTable writes field 60 as the three bytes
    /// 226, 3, 0 and writes nothing for the null DateTimeFw.
    /// </summary>
    partial void OnConstruction() {
      MsVoltageTable = new global::Calvetix.SYLEDOR.Device.MS_VoltageTable();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable(VoltageTable other) : this() {
      tableVersion_ = other.tableVersion_;
      // Nested messages are cloned when present, and a null in the source replaces the instance
      // from this(), so the copy matches the source field for field.
      DateTimeFw = other.dateTimeFw_ != null ? other.DateTimeFw.Clone() : null;
      polarity_ = other.polarity_;
      voltageControlMode_ = other.voltageControlMode_;
      MsVoltageTable = other.msVoltageTable_ != null ? other.MsVoltageTable.Clone() : null;
      tuningState_ = other.tuningState_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VoltageTable Clone() {
      return new VoltageTable(this);
    }

    /// <summary>Field number for the "table_version" field.</summary>
    public const int TableVersionFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Version tableVersion_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version TableVersion {
      get { return tableVersion_; }
      set {
        tableVersion_ = value;
      }
    }

    /// <summary>Field number for the "date_time_fw" field.</summary>
    public const int DateTimeFwFieldNumber = 30;
    /// <summary>
    /// Null means field 30 is absent; unlike msVoltageTable_, it is not created by the constructor.
    /// </summary>
    private global::Calvetix.SYLEDOR.DateTimeFW dateTimeFw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DateTimeFW DateTimeFw {
      get { return dateTimeFw_; }
      set {
        dateTimeFw_ = value;
      }
    }

    /// <summary>Field number for the "polarity" field.</summary>
    public const int PolarityFieldNumber = 40;
    private global::Calvetix.SYLEDOR.Polarity polarity_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Polarity Polarity {
      get { return polarity_; }
      set {
        polarity_ = value;
      }
    }

    /// <summary>Field number for the "voltage_control_mode" field.</summary>
    public const int VoltageControlModeFieldNumber = 50;
    private global::Calvetix.SYLEDOR.VoltageControlMode voltageControlMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.VoltageControlMode VoltageControlMode {
      get { return voltageControlMode_; }
      set {
        voltageControlMode_ = value;
      }
    }

    /// <summary>Field number for the "ms_voltage_table" field.</summary>
    public const int MsVoltageTableFieldNumber = 60;
    private global::Calvetix.SYLEDOR.Device.MS_VoltageTable msVoltageTable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MS_VoltageTable MsVoltageTable {
      get { return msVoltageTable_; }
      set {
        msVoltageTable_ = value;
      }
    }

    /// <summary>Field number for the "tuning_state" field.</summary>
    public const int TuningStateFieldNumber = 80;
    private global::Calvetix.SYLEDOR.TuningState tuningState_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.TuningState TuningState {
      get { return tuningState_; }
      set {
        tuningState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VoltageTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VoltageTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All six fields take part: the four enums by value and the two nested messages deeply
      // through object.Equals.
      if (TableVersion != other.TableVersion) return false;
      if (!object.Equals(DateTimeFw, other.DateTimeFw)) return false;
      if (Polarity != other.Polarity) return false;
      if (VoltageControlMode != other.VoltageControlMode) return false;
      if (!object.Equals(MsVoltageTable, other.MsVoltageTable)) return false;
      if (TuningState != other.TuningState) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (TableVersion != 0) hash ^= TableVersion.GetHashCode();
      if (dateTimeFw_ != null) hash ^= DateTimeFw.GetHashCode();
      if (Polarity != 0) hash ^= Polarity.GetHashCode();
      if (VoltageControlMode != 0) hash ^= VoltageControlMode.GetHashCode();
      if (msVoltageTable_ != null) hash ^= MsVoltageTable.GetHashCode();
      if (TuningState != 0) hash ^= TuningState.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order; the two-byte tags follow the varint rule,
      // e.g. Polarity is 40 << 3 = 320, written as 192, 2 (320 & 127 = 64, plus 128, then 320 >> 7
      // = 2).
      if (TableVersion != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) TableVersion);
      }
      if (dateTimeFw_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(DateTimeFw);
      }
      if (Polarity != 0) {
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) Polarity);
      }
      if (VoltageControlMode != 0) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) VoltageControlMode);
      }
      if (msVoltageTable_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(MsVoltageTable);
      }
      if (TuningState != 0) {
        // TuningState is field 80, wire type 0: 80 << 3 = 640, whose low seven bits are 0, giving
        // 128 with the continuation bit, then 640 >> 7 = 5.
        output.WriteRawTag(128, 5);
        output.WriteEnum((int) TuningState);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TableVersion != 0) {
        // Field 10 needs one tag byte; fields 30 to 80 lie in the range 16 to 2047 and need two,
        // which is why the other branches add 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TableVersion);
      }
      if (dateTimeFw_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DateTimeFw);
      }
      if (Polarity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Polarity);
      }
      if (VoltageControlMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) VoltageControlMode);
      }
      if (msVoltageTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MsVoltageTable);
      }
      if (TuningState != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TuningState);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VoltageTable other) {
      if (other == null) {
        return;
      }
      // Enum fields are copied only when non-zero, and nested messages are merged into this side's
      // instances, so a merge can add to a table but never clear any part of it.
      if (other.TableVersion != 0) {
        TableVersion = other.TableVersion;
      }
      if (other.dateTimeFw_ != null) {
        if (dateTimeFw_ == null) {
          dateTimeFw_ = new global::Calvetix.SYLEDOR.DateTimeFW();
        }
        DateTimeFw.MergeFrom(other.DateTimeFw);
      }
      if (other.Polarity != 0) {
        Polarity = other.Polarity;
      }
      if (other.VoltageControlMode != 0) {
        VoltageControlMode = other.VoltageControlMode;
      }
      if (other.msVoltageTable_ != null) {
        if (msVoltageTable_ == null) {
          msVoltageTable_ = new global::Calvetix.SYLEDOR.Device.MS_VoltageTable();
        }
        MsVoltageTable.MergeFrom(other.MsVoltageTable);
      }
      if (other.TuningState != 0) {
        TuningState = other.TuningState;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The case values 242, 320, 400, 482 and 640 are the full tags (field << 3 | wire type)
      // whose varint bytes WriteTo emits as pairs.
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Each enum read is cast without a range check, so numbers outside the enum survive a
            // read and a write.
            tableVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 242: {
            if (dateTimeFw_ == null) {
              dateTimeFw_ = new global::Calvetix.SYLEDOR.DateTimeFW();
            }
            input.ReadMessage(dateTimeFw_);
            break;
          }
          case 320: {
            polarity_ = (global::Calvetix.SYLEDOR.Polarity) input.ReadEnum();
            break;
          }
          case 400: {
            voltageControlMode_ = (global::Calvetix.SYLEDOR.VoltageControlMode) input.ReadEnum();
            break;
          }
          case 482: {
            if (msVoltageTable_ == null) {
              msVoltageTable_ = new global::Calvetix.SYLEDOR.Device.MS_VoltageTable();
            }
            input.ReadMessage(msVoltageTable_);
            break;
          }
          case 640: {
            tuningState_ = (global::Calvetix.SYLEDOR.TuningState) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  public sealed partial class MSMode_VoltageTable : pb::IMessage<MSMode_VoltageTable> {
    /// <summary>
    /// The factory's constructor sets the oneof to MsVoltageTable, so a parsed instance reports
    /// that case even if field 10 never appears.
    /// </summary>
    private static readonly pb::MessageParser<MSMode_VoltageTable> _parser = new pb::MessageParser<MSMode_VoltageTable>(() => new MSMode_VoltageTable());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MSMode_VoltageTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at index 3 of the reflection descriptor list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSMode_VoltageTable() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Assigning through the property also sets the oneof case, so a new instance starts in case
    /// MsVoltageTable with an empty table, not in case None.
    /// </summary>
    partial void OnConstruction() {
      MsVoltageTable = new global::Calvetix.SYLEDOR.Device.MS_VoltageTable();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSMode_VoltageTable(MSMode_VoltageTable other) : this() {
      // Clears the case that this() just set, so copying an instance whose case is None yields
      // None rather than an empty table.
      ClearMSorMSMSVoltageTable();
      switch (other.MSorMSMSVoltageTableCase) {
        case MSorMSMSVoltageTableOneofCase.MsVoltageTable:
          // The member is cloned, so the copy and the source never share the nested table.
          MsVoltageTable = other.MsVoltageTable.Clone();
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSMode_VoltageTable Clone() {
      return new MSMode_VoltageTable(this);
    }

    /// <summary>Field number for the "ms_voltage_table" field.</summary>
    public const int MsVoltageTableFieldNumber = 10;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MS_VoltageTable MsVoltageTable {
      // Returns null whenever the case is not MsVoltageTable, even if the backing field still
      // holds an object.
      get { return mSorMSMSVoltageTableCase_ == MSorMSMSVoltageTableOneofCase.MsVoltageTable ? (global::Calvetix.SYLEDOR.Device.MS_VoltageTable) mSorMSMSVoltageTable_ : null; }
      set {
        // Assigning null sets the case to None; any other value sets it to MsVoltageTable.
        mSorMSMSVoltageTable_ = value;
        mSorMSMSVoltageTableCase_ = value == null ? MSorMSMSVoltageTableOneofCase.None : MSorMSMSVoltageTableOneofCase.MsVoltageTable;
      }
    }

    /// <summary>
    /// Object-typed store for whichever oneof member is set; mSorMSMSVoltageTableCase_ says how to
    /// read it.
    /// </summary>
    private object mSorMSMSVoltageTable_;
    /// <summary>Enum of possible cases for the "MSorMSMSVoltageTable" oneof.</summary>
    public enum MSorMSMSVoltageTableOneofCase {
      None = 0,
      /// <summary>
      /// Each case value equals its member's field number, here 10.
      /// </summary>
      MsVoltageTable = 10,
    }
    private MSorMSMSVoltageTableOneofCase mSorMSMSVoltageTableCase_ = MSorMSMSVoltageTableOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MSorMSMSVoltageTableOneofCase MSorMSMSVoltageTableCase {
      get { return mSorMSMSVoltageTableCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMSorMSMSVoltageTable() {
      // Resets the case and drops the stored value, so the oneof reads as empty.
      mSorMSMSVoltageTableCase_ = MSorMSMSVoltageTableOneofCase.None;
      mSorMSMSVoltageTable_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MSMode_VoltageTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MSMode_VoltageTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both the member, which is null when its case is not set, and the case itself must match.
      if (!object.Equals(MsVoltageTable, other.MsVoltageTable)) return false;
      if (MSorMSMSVoltageTableCase != other.MSorMSMSVoltageTableCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (mSorMSMSVoltageTableCase_ == MSorMSMSVoltageTableOneofCase.MsVoltageTable) hash ^= MsVoltageTable.GetHashCode();
      // XORing in the case (0 or 10) makes a set member and None hash differently; with case None
      // the result is 1.
      hash ^= (int) mSorMSMSVoltageTableCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (mSorMSMSVoltageTableCase_ == MSorMSMSVoltageTableOneofCase.MsVoltageTable) {
        // Tag 82 is field 10 with wire type 2: 10 << 3 | 2 = 82, one byte, matching the 1 added in
        // CalculateSize.
        output.WriteRawTag(82);
        output.WriteMessage(MsVoltageTable);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (mSorMSMSVoltageTableCase_ == MSorMSMSVoltageTableOneofCase.MsVoltageTable) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MsVoltageTable);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MSMode_VoltageTable other) {
      if (other == null) {
        return;
      }
      // A source whose case is None contributes nothing, so the merge never clears this instance's
      // member.
      switch (other.MSorMSMSVoltageTableCase) {
        case MSorMSMSVoltageTableOneofCase.MsVoltageTable:
          // Merges into the existing nested table, creating one if needed, so no instance is
          // shared.
          if (MsVoltageTable == null) {
            MsVoltageTable = new global::Calvetix.SYLEDOR.Device.MS_VoltageTable();
          }
          MsVoltageTable.MergeFrom(other.MsVoltageTable);
          break;
      }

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
            // Builds a fresh table, copies in any current member, reads the input over it and
            // assigns it back; this merges repeated occurrences of field 10, replaces the previous
            // instance instead of changing it, and sets the case to MsVoltageTable.
            global::Calvetix.SYLEDOR.Device.MS_VoltageTable subBuilder = new global::Calvetix.SYLEDOR.Device.MS_VoltageTable();
            if (mSorMSMSVoltageTableCase_ == MSorMSMSVoltageTableOneofCase.MsVoltageTable) {
              subBuilder.MergeFrom(MsVoltageTable);
            }
            input.ReadMessage(subBuilder);
            MsVoltageTable = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
