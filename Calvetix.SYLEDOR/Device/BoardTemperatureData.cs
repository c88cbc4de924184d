/*
 * Holds one board's temperature reading, sensor status and overheat flag as a proto3 protobuf
 * message, and converts it to and from the protobuf wire format. Parsing goes through the static
 * Parser, which builds an empty instance and fills it through MergeFrom(CodedInputStream). Writing
 * uses CalculateSize and WriteTo, which both skip any field still at its default of 0F, 0 or
 * false, so the two must agree on which fields are present. Equals, GetHashCode, Clone and
 * MergeFrom(BoardTemperatureData) all work over the same three fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {
  /// <summary>
  ///基板単位の温度データ情報
  /// </summary>
  public sealed class BoardTemperatureData : pb::IMessage<BoardTemperatureData> {
    /// <summary>
    /// Shared by every parse; its factory gives each parse a fresh instance with all three fields
    /// at their defaults.
    /// </summary>
    private static readonly pb::MessageParser<BoardTemperatureData> _parser = new pb::MessageParser<BoardTemperatureData>(() => new BoardTemperatureData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<BoardTemperatureData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 39 picks this message out of the file descriptor held by the instrument-status
      // reflection class, so it has to match this message's position in that descriptor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BoardTemperatureData() {
    }

    /// <summary>
    /// All three fields are value types (float, enum, bool), so the copy shares nothing with the
    /// source and either can change without affecting the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BoardTemperatureData(BoardTemperatureData other) : this() {
      temperatureC_ = other.temperatureC_;
      sensorStatus_ = other.sensorStatus_;
      isOverHeat_ = other.isOverHeat_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BoardTemperatureData Clone() {
      return new BoardTemperatureData(this);
    }

    /// <summary>Field number for the "TemperatureC" field.</summary>
    public const int TemperatureCFieldNumber = 10;
    private float temperatureC_;
    /// <summary>
    ///温度[℃*100]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float TemperatureC {
      get { return temperatureC_; }
      set {
        temperatureC_ = value;
      }
    }

    /// <summary>Field number for the "SensorStatus" field.</summary>
    public const int SensorStatusFieldNumber = 20;
    private global::Calvetix.SYLEDOR.Device.SensorStatus sensorStatus_ = 0;
    /// <summary>
    ///センサ温度状態
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Calvetix.SYLEDOR.Device.SensorStatus SensorStatus {
      get { return sensorStatus_; }
      set {
        sensorStatus_ = value;
      }
    }

    /// <summary>Field number for the "IsOverHeat" field.</summary>
    public const int IsOverHeatFieldNumber = 30;
    private bool isOverHeat_;
    /// <summary>
    ///温度オーバフラグ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsOverHeat {
      get { return isOverHeat_; }
      set {
        isOverHeat_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as BoardTemperatureData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(BoardTemperatureData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TemperatureC != other.TemperatureC) return false;
      if (SensorStatus != other.SensorStatus) return false;
      if (IsOverHeat != other.IsOverHeat) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Fields left at their default add nothing, so an all-default message hashes to 1, and two
      // messages that Equals calls equal always hash alike.
      int hash = 1;
      if (TemperatureC != 0F) hash ^= TemperatureC.GetHashCode();
      if (SensorStatus != 0) hash ^= SensorStatus.GetHashCode();
      if (IsOverHeat != false) hash ^= IsOverHeat.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 85 is field 10 with wire type 5 (fixed 32-bit): 10 << 3 | 5 = 85, followed by the four
      // bytes of the float.
      if (TemperatureC != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(TemperatureC);
      }
      if (SensorStatus != 0) {
        // Field 20 as a varint gives 20 << 3 = 160, which needs two varint bytes, 160 and 1; field
        // 30 below likewise becomes 240, 1.
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) SensorStatus);
      }
      if (IsOverHeat != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsOverHeat);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (TemperatureC != 0F) {
        // One tag byte plus the fixed four bytes of a float, whatever the value.
        size += 1 + 4;
      }
      if (SensorStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SensorStatus);
      }
      if (IsOverHeat != false) {
        // Two tag bytes for field 30 and one byte for the bool.
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(BoardTemperatureData other) {
      if (other == null) {
        return;
      }
      // Only non-default values in other overwrite this one, so a merge can never set a field back
      // to 0F, 0 or false.
      if (other.TemperatureC != 0F) {
        TemperatureC = other.TemperatureC;
      }
      if (other.SensorStatus != 0) {
        SensorStatus = other.SensorStatus;
      }
      if (other.IsOverHeat != false) {
        IsOverHeat = other.IsOverHeat;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears twice
      // leaves the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags of fields this class doesn't handle are skipped, and their data is dropped.
            input.SkipLastField();
            break;
          case 85: {
            TemperatureC = input.ReadFloat();
            break;
          }
          case 160: {
            sensorStatus_ = (global::Calvetix.SYLEDOR.Device.SensorStatus) input.ReadEnum();
            break;
          }
          case 240: {
            IsOverHeat = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
