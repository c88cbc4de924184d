/*
 * Defines one protobuf message that holds at most one of three nested readings messages, under
 * field numbers 10, 20 and 30. It also defines the readings message that goes with field 10, which
 * has thirteen scalar fields. A single object field and a case enum always change together, so the
 * active case decides what the getters return and what is written, sized, hashed and compared.
 * Readings enter in two ways. MergeFrom(CodedInputStream) parses wire bytes, and MergeFrom(other)
 * copies from another instance. WriteTo and CalculateSize read back the same state and must agree
 * byte for byte. In the readings message, a value of zero means absent: it is skipped on output
 * and never copied by a merge.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR.Device
{
    #region TMPMonitorValue
    /// <summary>
    /// Message with a single oneof. monitorValue_ holds the readings object and monitorValueCase_
    /// holds its case number, and every setter and ClearMonitorValue updates both together. This is
    /// what lets the getters cast without checking the object's type.
    /// </summary>
    public sealed class TMPMonitorValue : Google.Protobuf.IMessage<TMPMonitorValue>, Google.Protobuf.IMessage, System.IEquatable<TMPMonitorValue>, Google.Protobuf.IDeepCloneable<TMPMonitorValue> {
        /// <summary>Field number for the "monitor_value_edwards" field.</summary>
        public const int MonitorValueEdwardsFieldNumber = 10;
        /// <summary>Field number for the "monitor_value_pfeiffer" field.</summary>
        public const int MonitorValuePfeifferFieldNumber = 20;
        /// <summary>Field number for the "monitor_value_calvetix" field.</summary>
        public const int MonitorValueCalvetixFieldNumber = 30;
        /// <summary>
        /// Holds the readings object of the active case, or null. It is typed as object so that one
        /// slot can serve all three cases, and the getters cast it back according to
        /// monitorValueCase_.
        /// </summary>
        private object monitorValue_;

        /// <summary>Enum of possible cases for the "monitor_value" oneof.</summary>
        public enum MonitorValueOneofCase {
            /// <summary>
            /// Each enum value equals the field number of its case, so casting the case to int
            /// gives the field number. GetHashCode relies on this cast, and a value of 0 means no
            /// case is set.
            /// </summary>
            None = 0,
            MonitorValueEdwards = 10,
            MonitorValuePfeiffer = 20,
            MonitorValueCalvetix = 30,
        }
        /// <summary>
        /// Starts as None, so a new or parsed message with no readings field reports no case and
        /// every getter returns null.
        /// </summary>
        private MonitorValueOneofCase monitorValueCase_ = MonitorValueOneofCase.None;

        /// <summary>Gets which field of the monitor_value oneof is set.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MonitorValueOneofCase MonitorValueCase {
          get { return monitorValueCase_; }
        }

        /// <summary>Clears the value of the oneof in the case that it is currently set.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearMonitorValue() {
          // Resets both fields together, so no getter can return a stale object after the clear.
          monitorValueCase_ = MonitorValueOneofCase.None;
          monitorValue_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // The as cast turns null or an object of another type into null, and the typed Equals
          // returns false for null.
          return Equals(other as TMPMonitorValue);
        }

        /// <summary>Gets the parser.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<TMPMonitorValue> Parser { get { return _parser; } }

        /// <summary>
        /// The factory gives the parser an empty instance, which the parser then fills through
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<TMPMonitorValue> _parser = new pb::MessageParser<TMPMonitorValue>(() => new TMPMonitorValue());

        /// <summary>Gets the descriptor for this message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Entry 10 of the file's MessageTypes list. The index must match this message's
            // position in that descriptor, or reflection and JSON formatting would describe the
            // wrong type.
            get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // Explicit IMessage implementation that forwards to the static descriptor, so callers
          // get the same descriptor through the interface and through the type.
          get { return Descriptor; }
        }

        #region Constructors
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValue() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValue(TMPMonitorValue other) : this() {
          // Copies only the active case. If the source's case is None, no branch matches and the
          // copy stays empty. Clone on the nested message means the two instances share no
          // readings object.
          switch (other.MonitorValueCase) {
            case MonitorValueOneofCase.MonitorValueEdwards:
              MonitorValueEdwards = other.MonitorValueEdwards.Clone();
              break;
            case MonitorValueOneofCase.MonitorValuePfeiffer:
              MonitorValuePfeiffer = other.MonitorValuePfeiffer.Clone();
              break;
            case MonitorValueOneofCase.MonitorValueCalvetix:
              MonitorValueCalvetix = other.MonitorValueCalvetix.Clone();
              break;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValue Clone() {
          // Deep copy through the copy constructor. Changing the readings of the clone leaves this
          // instance unchanged.
          return new TMPMonitorValue(this);
        }
        #endregion

        #region Properties
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValueEdwards MonitorValueEdwards {
          // The cast cannot fail, because this case value is only ever stored with an object of
          // this type. When another case is active, the getter returns null even though
          // monitorValue_ is not null.
          get { return monitorValueCase_ == MonitorValueOneofCase.MonitorValueEdwards ? (TMPMonitorValueEdwards) monitorValue_ : null; }
          // Assigning null clears the oneof whatever case was active, so setting this property to
          // null also drops Pfeiffer or Calvetix readings.
          set {
            monitorValue_ = value;
            monitorValueCase_ = value == null ? MonitorValueOneofCase.None : MonitorValueOneofCase.MonitorValueEdwards;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValuePfeiffer MonitorValuePfeiffer {
          // Assigning a non-null value replaces whatever another case held and switches the case
          // to field 20.
          get { return monitorValueCase_ == MonitorValueOneofCase.MonitorValuePfeiffer ? (TMPMonitorValuePfeiffer) monitorValue_ : null; }
          set {
            monitorValue_ = value;
            monitorValueCase_ = value == null ? MonitorValueOneofCase.None : MonitorValueOneofCase.MonitorValuePfeiffer;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValueCalvetix MonitorValueCalvetix {
          // Like the other two getters, it returns null unless field 30 is the active case.
          get { return monitorValueCase_ == MonitorValueOneofCase.MonitorValueCalvetix ? (TMPMonitorValueCalvetix) monitorValue_ : null; }
          set {
            monitorValue_ = value;
            monitorValueCase_ = value == null ? MonitorValueOneofCase.None : MonitorValueOneofCase.MonitorValueCalvetix;
          }
        }
        #endregion

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(TMPMonitorValue other) {
          // Null is never equal. Equals(object) also ends up here for objects of other types.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // The getters return null for every inactive case, so these three lines compare only the
          // active readings object, using that object's field-by-field Equals. The other two
          // comparisons are always null against null.
          if (!object.Equals(MonitorValueEdwards, other.MonitorValueEdwards)) return false;
          if (!object.Equals(MonitorValuePfeiffer, other.MonitorValuePfeiffer)) return false;
          if (!object.Equals(MonitorValueCalvetix, other.MonitorValueCalvetix)) return false;
          // Also requires the two instances to report the same active case.
          if (MonitorValueCase != other.MonitorValueCase) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1, XORs in the hash of the active readings object, then XORs in the case
          // number. For example, with an empty field-10 readings object, whose hash is 1, the
          // result is 1 ^ 1 ^ 10 = 10. A message with no case set hashes to 1.
          int hash = 1;
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueEdwards) hash ^= MonitorValueEdwards.GetHashCode();
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValuePfeiffer) hash ^= MonitorValuePfeiffer.GetHashCode();
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueCalvetix) hash ^= MonitorValueCalvetix.GetHashCode();
          hash ^= (int) monitorValueCase_;
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Produces the JSON diagnostic text, in which only the active case appears.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // The check is on the case and not on the contents. An active but empty readings object
          // is still written as the two bytes 82, 0, so the case survives a write and read round
          // trip.
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueEdwards) {
            // 82 = (10 << 3) | 2, which is field 10 with the length-delimited wire type. It fits
            // in one varint byte. WriteMessage then writes the length prefix followed by the body.
            output.WriteRawTag(82);
            output.WriteMessage(MonitorValueEdwards);
          }
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValuePfeiffer) {
            // 162 = (20 << 3) | 2. This is 128 or more, so the varint tag takes two bytes: 162 and
            // 1.
            output.WriteRawTag(162, 1);
            output.WriteMessage(MonitorValuePfeiffer);
          }
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueCalvetix) {
            // 242 = (30 << 3) | 2, encoded as the two varint bytes 242 and 1.
            output.WriteRawTag(242, 1);
            output.WriteMessage(MonitorValueCalvetix);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Must match WriteTo exactly. Each term is the tag bytes plus ComputeMessageSize, which
          // counts the length prefix and the body.
          int size = 0;
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueEdwards) {
            // One tag byte. For an empty readings object this gives 1 + 1 = 2, which matches the
            // bytes 82, 0 that WriteTo emits.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(MonitorValueEdwards);
          }
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValuePfeiffer) {
            // Two tag bytes, because tag 162 needs two varint bytes.
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(MonitorValuePfeiffer);
          }
          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueCalvetix) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(MonitorValueCalvetix);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(TMPMonitorValue other) {
          // Merging null changes nothing.
          if (other == null) {
            return;
          }
          // If other has no case set, nothing changes. If other's case differs from this one, the
          // getter below returns null, a new object is created, and the assignment switches this
          // message to other's case, dropping the previous readings.
          switch (other.MonitorValueCase) {
            case MonitorValueOneofCase.MonitorValueEdwards:
              // The readings are merged into this message's own object, so the two messages share
              // none. As when reading from the wire, readings of the same case merge field by field.
              if (MonitorValueEdwards == null) {
                MonitorValueEdwards = new TMPMonitorValueEdwards();
              }
              // other's getter is not null here, because the switch selected its active case.
              MonitorValueEdwards.MergeFrom(other.MonitorValueEdwards);
              break;
            case MonitorValueOneofCase.MonitorValuePfeiffer:
              if (MonitorValuePfeiffer == null) {
                MonitorValuePfeiffer = new TMPMonitorValuePfeiffer();
              }
              MonitorValuePfeiffer.MergeFrom(other.MonitorValuePfeiffer);
              break;
            case MonitorValueOneofCase.MonitorValueCalvetix:
              if (MonitorValueCalvetix == null) {
                MonitorValueCalvetix = new TMPMonitorValueCalvetix();
              }
              MonitorValueCalvetix.MergeFrom(other.MonitorValueCalvetix);
              break;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) 
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, or at the end of the current nested
            // length when this message is read through ReadMessage. That ends the loop.
            while ((tag = input.ReadTag()) != 0) 
            {
                switch(tag) 
                {
                    default:
                        // Unknown tags are skipped and not kept, so writing the message again
                        // drops them.
                        input.SkipLastField();
                        break;


                    case 82: 
                        {
                            // A new object is built for each occurrence. If the same case is
                            // already active, its current readings are merged in first and the
                            // wire data is read over them, so repeated field-10 entries combine
                            // and later nonzero values win.
                            TMPMonitorValueEdwards subBuilder = new TMPMonitorValueEdwards();
                            if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueEdwards) {
                              subBuilder.MergeFrom(MonitorValueEdwards);
                            }
                            // ReadMessage reads the length prefix and limits parsing of the nested
                            // message to that many bytes.
                            input.ReadMessage(subBuilder);
                            // Assigning through the setter makes field 10 the active case. Any
                            // earlier field-20 or field-30 readings are replaced, not merged.
                            MonitorValueEdwards = subBuilder;
                            break;
                        }
                    case 162: 
                        {
                          // The same merge-then-read pattern applies to field 20. ReadTag returns
                          // the whole tag value 162, not its separate bytes.
                          TMPMonitorValuePfeiffer subBuilder = new TMPMonitorValuePfeiffer();
                          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValuePfeiffer) {
                            subBuilder.MergeFrom(MonitorValuePfeiffer);
                          }
                          input.ReadMessage(subBuilder);
                          MonitorValuePfeiffer = subBuilder;
                          break;
                        }
                    case 242: 
                        {
                          // The same pattern applies to field 30, whose tag is 242.
                          TMPMonitorValueCalvetix subBuilder = new TMPMonitorValueCalvetix();
                          if (monitorValueCase_ == MonitorValueOneofCase.MonitorValueCalvetix) {
                            subBuilder.MergeFrom(MonitorValueCalvetix);
                          }
                          input.ReadMessage(subBuilder);
                          MonitorValueCalvetix = subBuilder;
                          break;
                        }
                }
            }
        }

    }
    #endregion

    #region TMPMonitorValueEdwards

    /// <summary>
    /// Readings message for field 10, with six float fields and seven uint fields. Floats are
    /// encoded as 4-byte fixed32 values and uints as varints. Zero is the default and counts as
    /// absent in writing, sizing, hashing and merging.
    /// </summary>
    public sealed class TMPMonitorValueEdwards : Google.Protobuf.IMessage<TMPMonitorValueEdwards>, Google.Protobuf.IMessage, System.IEquatable<TMPMonitorValueEdwards>, Google.Protobuf.IDeepCloneable<TMPMonitorValueEdwards>
    {
        /// <summary>Field number for the "motor_speed_rpm" field.</summary>
        public const int MotorSpeedRpmFieldNumber
            = 10;
        /// <summary>
        /// Every backing field starts at 0, which is the same value that WriteTo omits. A default
        /// instance therefore serializes to zero bytes.
        /// </summary>
        private float motorSpeedRpm_;
        /// <summary>Field number for the "motor_current_a" field.</summary>
        public const int MotorCurrentAFieldNumber
            = 20;
        private float motorCurrentA_;
        /// <summary>Field number for the "motor_voltage_v" field.</summary>
        public const int MotorVoltageVFieldNumber
            = 30;
        private float motorVoltageV_;
        /// <summary>Field number for the "motor_power_w" field.</summary>
        public const int MotorPowerWFieldNumber
            = 40;
        private float motorPowerW_;
        /// <summary>Field number for the "motor_temperature_c" field.</summary>
        public const int MotorTemperatureCFieldNumber
            = 50;
        private float motorTemperatureC_;
        /// <summary>Field number for the "electric_unit_temperature_c" field.</summary>
        public const int ElectricUnitTemperatureCFieldNumber
            = 60;
        private float electricUnitTemperatureC_;
        /// <summary>Field number for the "pump_operation_time_hour" field.</summary>
        public const int PumpOperationTimeHourFieldNumber
            = 70;
        private uint pumpOperationTimeHour_;
        /// <summary>Field number for the "electric_unit_operation_time_hour" field.</summary>
        public const int ElectricUnitOperationTimeHourFieldNumber
            = 80;
        private uint electricUnitOperationTimeHour_;
        /// <summary>Field number for the "bearing_operation_time_hour" field.</summary>
        public const int BearingOperationTimeHourFieldNumber
            = 90;
        private uint bearingOperationTimeHour_;
        /// <summary>Field number for the "cartridge_operation_time_hour" field.</summary>
        public const int CartridgeOperationTimeHourFieldNumber
            = 100;
        private uint cartridgeOperationTimeHour_;
        /// <summary>Field number for the "pump_cycle" field.</summary>
        public const int PumpCycleFieldNumber
            = 110;
        private uint pumpCycle_;
        /// <summary>Field number for the "normal_speed_percent" field.</summary>
        public const int NormalSpeedPercentFieldNumber
            = 120;
        private uint normalSpeedPercent_;
        /// <summary>Field number for the "standby_speed_percent" field.</summary>
        public const int StandbySpeedPercentFieldNumber
            = 130;
        private uint standbySpeedPercent_;

        /// <summary>Gets the parser.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<TMPMonitorValueEdwards> Parser { get { return _parser; } }

        /// <summary>
        /// The factory gives the parser an empty instance, which the parser then fills through
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<TMPMonitorValueEdwards> _parser
            = new pb::MessageParser<TMPMonitorValueEdwards>(() => new TMPMonitorValueEdwards());

        /// <summary>Gets the descriptor for this message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor 
        {
            // Entry 11 of the same file descriptor's MessageTypes list, so it must match this
            // message's position there.
            get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[11]; }
        }
        /// <summary>
        /// Explicit IMessage implementation that returns the static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor 
        {
            get { return Descriptor; }
        }

        #region Constructors
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValueEdwards() 
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValueEdwards(TMPMonitorValueEdwards other) : this() 
        {
            // Copies all thirteen fields. All of them are value types, so the copy has no shared
            // state with the source.
            motorSpeedRpm_ = other.motorSpeedRpm_;
            motorCurrentA_ = other.motorCurrentA_;
            motorVoltageV_ = other.motorVoltageV_;
            motorPowerW_ = other.motorPowerW_;
            motorTemperatureC_ = other.motorTemperatureC_;
            electricUnitTemperatureC_ = other.electricUnitTemperatureC_;
            pumpOperationTimeHour_ = other.pumpOperationTimeHour_;
            electricUnitOperationTimeHour_ = other.electricUnitOperationTimeHour_;
            bearingOperationTimeHour_ = other.bearingOperationTimeHour_;
            cartridgeOperationTimeHour_ = other.cartridgeOperationTimeHour_;
            pumpCycle_ = other.pumpCycle_;
            normalSpeedPercent_ = other.normalSpeedPercent_;
            standbySpeedPercent_ = other.standbySpeedPercent_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public TMPMonitorValueEdwards Clone() 
        {
            // Produces an independent copy through the copy constructor.
            return new TMPMonitorValueEdwards(this);
        }
        #endregion

        #region Properties

        /// <summary>
        /// None of the setters validates or clamps its value. Any float, including negative values,
        /// and any uint is stored as given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float MotorSpeedRpm 
        {
            get { return motorSpeedRpm_; }
            set {
                motorSpeedRpm_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float MotorCurrentA
        {
            get { return motorCurrentA_; }
            set 
            {
                motorCurrentA_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float MotorVoltageV
        {
            get { return motorVoltageV_; }
            set 
            {
                motorVoltageV_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float MotorPowerW {
          get { return motorPowerW_; }
          set {
            motorPowerW_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float MotorTemperatureC {
          get { return motorTemperatureC_; }
          set {
            motorTemperatureC_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float ElectricUnitTemperatureC {
          get { return electricUnitTemperatureC_; }
          set {
            electricUnitTemperatureC_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PumpOperationTimeHour {
          get { return pumpOperationTimeHour_; }
          set {
            pumpOperationTimeHour_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ElectricUnitOperationTimeHour {
          get { return electricUnitOperationTimeHour_; }
          set {
            electricUnitOperationTimeHour_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint BearingOperationTimeHour {
          get { return bearingOperationTimeHour_; }
          set {
            bearingOperationTimeHour_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint CartridgeOperationTimeHour {
          get { return cartridgeOperationTimeHour_; }
          set {
            cartridgeOperationTimeHour_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PumpCycle {
          get { return pumpCycle_; }
          set {
            pumpCycle_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint NormalSpeedPercent {
          get { return normalSpeedPercent_; }
          set {
            normalSpeedPercent_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint StandbySpeedPercent {
          get { return standbySpeedPercent_; }
          set {
            standbySpeedPercent_ = value;
          }
        }
        #endregion

        #region Equals
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) 
        {
          // The as cast turns null or an object of another type into null, and the typed Equals
          // returns false for null.
          return Equals(other as TMPMonitorValueEdwards);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(TMPMonitorValueEdwards other) 
        {
          if (ReferenceEquals(other, null)) 
          {
            return false;
          }
          if (ReferenceEquals(other, this)) 
          {
            return true;
          }
          // Uses exact float equality, with no tolerance. Two readings that differ only in the
          // last bit are not equal.
          if (MotorSpeedRpm != other.MotorSpeedRpm) return false;
          if (MotorCurrentA != other.MotorCurrentA) return false;
          if (MotorVoltageV != other.MotorVoltageV) return false;
          if (MotorPowerW != other.MotorPowerW) return false;
          if (MotorTemperatureC != other.MotorTemperatureC) return false;
          if (ElectricUnitTemperatureC != other.ElectricUnitTemperatureC) return false;
          if (PumpOperationTimeHour != other.PumpOperationTimeHour) return false;
          if (ElectricUnitOperationTimeHour != other.ElectricUnitOperationTimeHour) return false;
          if (BearingOperationTimeHour != other.BearingOperationTimeHour) return false;
          if (CartridgeOperationTimeHour != other.CartridgeOperationTimeHour) return false;
          if (PumpCycle != other.PumpCycle) return false;
          if (NormalSpeedPercent != other.NormalSpeedPercent) return false;
          if (StandbySpeedPercent != other.StandbySpeedPercent) return false;
          return true;
        }
        #endregion

        #region GetHashCode
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() 
        {
          // Starts at 1 and XORs in the hash of each nonzero field, so an all-zero message hashes
          // to 1. Equal messages give equal hashes, because equal fields are either both zero and
          // skipped or both hashed.
          int hash = 1;
          if (MotorSpeedRpm != 0F) hash ^= MotorSpeedRpm.GetHashCode();
          if (MotorCurrentA != 0F) hash ^= MotorCurrentA.GetHashCode();
          if (MotorVoltageV != 0F) hash ^= MotorVoltageV.GetHashCode();
          if (MotorPowerW != 0F) hash ^= MotorPowerW.GetHashCode();
          if (MotorTemperatureC != 0F) hash ^= MotorTemperatureC.GetHashCode();
          if (ElectricUnitTemperatureC != 0F) hash ^= ElectricUnitTemperatureC.GetHashCode();
          if (PumpOperationTimeHour != 0) hash ^= PumpOperationTimeHour.GetHashCode();
          if (ElectricUnitOperationTimeHour != 0) hash ^= ElectricUnitOperationTimeHour.GetHashCode();
          if (BearingOperationTimeHour != 0) hash ^= BearingOperationTimeHour.GetHashCode();
          if (CartridgeOperationTimeHour != 0) hash ^= CartridgeOperationTimeHour.GetHashCode();
          if (PumpCycle != 0) hash ^= PumpCycle.GetHashCode();
          if (NormalSpeedPercent != 0) hash ^= NormalSpeedPercent.GetHashCode();
          if (StandbySpeedPercent != 0) hash ^= StandbySpeedPercent.GetHashCode();
          return hash;
        }
        #endregion
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() 
        {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Fields are written in field-number order, and zero values are omitted. A reading of -0
          // compares equal to 0F, so it is not written and reads back as +0.
          if (MotorSpeedRpm != 0F) {
            // 85 = (10 << 3) | 5, which is field 10 with the fixed32 wire type, followed by
            // exactly 4 bytes.
            output.WriteRawTag(85);
            output.WriteFloat(MotorSpeedRpm);
          }
          if (MotorCurrentA != 0F) {
            // 165 = (20 << 3) | 5. Because this is 128 or more, the tag takes the two varint bytes
            // 165 and 1.
            output.WriteRawTag(165, 1);
            output.WriteFloat(MotorCurrentA);
          }
          if (MotorVoltageV != 0F) {
            output.WriteRawTag(245, 1);
            output.WriteFloat(MotorVoltageV);
          }
          if (MotorPowerW != 0F) {
            // 325 = (40 << 3) | 5, which gives the varint bytes 197 and 2 (325 = 2 × 128 + 69, and
            // 69 + 128 = 197).
            output.WriteRawTag(197, 2);
            output.WriteFloat(MotorPowerW);
          }
          if (MotorTemperatureC != 0F) {
            output.WriteRawTag(149, 3);
            output.WriteFloat(MotorTemperatureC);
          }
          if (ElectricUnitTemperatureC != 0F) {
            output.WriteRawTag(229, 3);
            output.WriteFloat(ElectricUnitTemperatureC);
          }
          if (PumpOperationTimeHour != 0) {
            // 560 = (70 << 3) | 0, which is the varint wire type. It is encoded as 176 and 4,
            // because 560 = 4 × 128 + 48.
            output.WriteRawTag(176, 4);
            // The value itself is a varint of 1 to 5 bytes, depending on its size.
            output.WriteUInt32(PumpOperationTimeHour);
          }
          if (ElectricUnitOperationTimeHour != 0) {
            output.WriteRawTag(128, 5);
            output.WriteUInt32(ElectricUnitOperationTimeHour);
          }
          if (BearingOperationTimeHour != 0) {
            output.WriteRawTag(208, 5);
            output.WriteUInt32(BearingOperationTimeHour);
          }
          if (CartridgeOperationTimeHour != 0) {
            output.WriteRawTag(160, 6);
            output.WriteUInt32(CartridgeOperationTimeHour);
          }
          if (PumpCycle != 0) {
            output.WriteRawTag(240, 6);
            output.WriteUInt32(PumpCycle);
          }
          if (NormalSpeedPercent != 0) {
            output.WriteRawTag(192, 7);
            output.WriteUInt32(NormalSpeedPercent);
          }
          if (StandbySpeedPercent != 0) {
            // 1040 = (130 << 3) | 0, encoded as 144 and 8.
            output.WriteRawTag(144, 8);
            output.WriteUInt32(StandbySpeedPercent);
          }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Must equal the number of bytes WriteTo emits for the same state.
          int size = 0;
          if (MotorSpeedRpm != 0F) {
            // One tag byte plus the fixed 4-byte float.
            size += 1 + 4;
          }
          if (MotorCurrentA != 0F) {
            // Every tag from field 20 upward is 128 or more, so it needs two bytes.
            size += 2 + 4;
          }
          if (MotorVoltageV != 0F) {
            size += 2 + 4;
          }
          if (MotorPowerW != 0F) {
            size += 2 + 4;
          }
          if (MotorTemperatureC != 0F) {
            size += 2 + 4;
          }
          if (ElectricUnitTemperatureC != 0F) {
            size += 2 + 4;
          }
          if (PumpOperationTimeHour != 0) {
            // The varint length depends on the value. For example, 100 takes 1 byte and 300 takes
            // 2, so a value of 300 adds 2 + 2 = 4 bytes.
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PumpOperationTimeHour);
          }
          if (ElectricUnitOperationTimeHour != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ElectricUnitOperationTimeHour);
          }
          if (BearingOperationTimeHour != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BearingOperationTimeHour);
          }
          if (CartridgeOperationTimeHour != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CartridgeOperationTimeHour);
          }
          if (PumpCycle != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PumpCycle);
          }
          if (NormalSpeedPercent != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NormalSpeedPercent);
          }
          if (StandbySpeedPercent != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StandbySpeedPercent);
          }
          return size;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(TMPMonitorValueEdwards other) {
          // Merging null changes nothing.
          if (other == null) {
            return;
          }
          // Only nonzero values are copied, so a merge can never reset a field to 0. For example,
          // if this field holds 5 and other's holds 0, it stays 5.
          if (other.MotorSpeedRpm != 0F) {
            MotorSpeedRpm = other.MotorSpeedRpm;
          }
          if (other.MotorCurrentA != 0F) {
            MotorCurrentA = other.MotorCurrentA;
          }
          if (other.MotorVoltageV != 0F) {
            MotorVoltageV = other.MotorVoltageV;
          }
          if (other.MotorPowerW != 0F) {
            MotorPowerW = other.MotorPowerW;
          }
          if (other.MotorTemperatureC != 0F) {
            MotorTemperatureC = other.MotorTemperatureC;
          }
          if (other.ElectricUnitTemperatureC != 0F) {
            ElectricUnitTemperatureC = other.ElectricUnitTemperatureC;
          }
          if (other.PumpOperationTimeHour != 0) {
            PumpOperationTimeHour = other.PumpOperationTimeHour;
          }
          if (other.ElectricUnitOperationTimeHour != 0) {
            ElectricUnitOperationTimeHour = other.ElectricUnitOperationTimeHour;
          }
          if (other.BearingOperationTimeHour != 0) {
            BearingOperationTimeHour = other.BearingOperationTimeHour;
          }
          if (other.CartridgeOperationTimeHour != 0) {
            CartridgeOperationTimeHour = other.CartridgeOperationTimeHour;
          }
          if (other.PumpCycle != 0) {
            PumpCycle = other.PumpCycle;
          }
          if (other.NormalSpeedPercent != 0) {
            NormalSpeedPercent = other.NormalSpeedPercent;
          }
          if (other.StandbySpeedPercent != 0) {
            StandbySpeedPercent = other.StandbySpeedPercent;
          }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Reads tags until ReadTag returns 0, at the end of the input or the end of the
          // enclosing length limit.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Skips tags this message does not know. This includes a known field number sent
                // with another wire type. For example, field 10 sent as a varint has tag 80,
                // matches no case, and is dropped.
                input.SkipLastField();
                break;
              case 85: {
                // Each occurrence overwrites the field, so when a tag repeats the last value wins,
                // including a value of 0.
                MotorSpeedRpm = input.ReadFloat();
                break;
              }
              case 165: {
                MotorCurrentA = input.ReadFloat();
                break;
              }
              case 245: {
                MotorVoltageV = input.ReadFloat();
                break;
              }
              // ReadTag returns the whole tag value, 325 here, while WriteTo emits the same tag as
              // the two bytes 197 and 2.
              case 325: {
                MotorPowerW = input.ReadFloat();
                break;
              }
              case 405: {
                MotorTemperatureC = input.ReadFloat();
                break;
              }
              case 485: {
                ElectricUnitTemperatureC = input.ReadFloat();
                break;
              }
              case 560: {
                // 560 is field 70 with the varint wire type, and its value is decoded as a uint.
                PumpOperationTimeHour = input.ReadUInt32();
                break;
              }
              case 640: {
                ElectricUnitOperationTimeHour = input.ReadUInt32();
                break;
              }
              case 720: {
                BearingOperationTimeHour = input.ReadUInt32();
                break;
              }
              case 800: {
                CartridgeOperationTimeHour = input.ReadUInt32();
                break;
              }
              case 880: {
                PumpCycle = input.ReadUInt32();
                break;
              }
              case 960: {
                NormalSpeedPercent = input.ReadUInt32();
                break;
              }
              case 1040: {
                // 1040 is field 130 with the varint wire type, which is the highest field number
                // this message reads.
                StandbySpeedPercent = input.ReadUInt32();
                break;
              }
            }
          }
        }
  }

    #endregion
}
