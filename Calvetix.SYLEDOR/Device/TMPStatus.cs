/*
 * Represents a TMP status reading as a Protocol Buffers message: control status, minute counter,
 * monitor type, float voltage, raw unsigned reading, communication state and an optional nested
 * TMPMonitorValue. Parser creates an empty instance that MergeFrom(CodedInputStream) fills, and
 * WriteTo and CalculateSize walk the same fields in the same order so their byte counts agree.
 * Scalars at their default are treated as absent in encoding, hashing and merging. The nested
 * message counts as present whenever its reference is non-null, even if it is empty.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>TMPステータス</summary>
  public sealed class TMPStatus : pb::IMessage<TMPStatus> {
    private static readonly pb::MessageParser<TMPStatus> _parser = new pb::MessageParser<TMPStatus>(() => new TMPStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TMPStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the reflection descriptor's message list, which must match that descriptor's
      // order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPStatus(TMPStatus other) : this() {
      status_ = other.status_;
      operationTimeMin_ = other.operationTimeMin_;
      tmpMonitorType_ = other.tmpMonitorType_;
      tmpVoltageV_ = other.tmpVoltageV_;
      tmpVoltageAdForDebug_ = other.tmpVoltageAdForDebug_;
      communicationStatus_ = other.communicationStatus_;
      // Deep copy of the nested message, so changing the clone's monitor leaves the source
      // untouched; a null stays null.
      UniMonitor = other.uniMonitor_ != null ? other.UniMonitor.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TMPStatus Clone() {
      return new TMPStatus(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 10;
    private global::Calvetix.SYLEDOR.Device.ControlStatus status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.ControlStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "operationTimeMin" field.</summary>
    public const int OperationTimeMinFieldNumber = 20;
    private uint operationTimeMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OperationTimeMin {
      get { return operationTimeMin_; }
      set {
        operationTimeMin_ = value;
      }
    }

    /// <summary>Field number for the "tmpMonitorType" field.</summary>
    public const int TmpMonitorTypeFieldNumber = 30;
    private global::Calvetix.SYLEDOR.Device.TMPMonitorType tmpMonitorType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TMPMonitorType TmpMonitorType {
      get { return tmpMonitorType_; }
      set {
        tmpMonitorType_ = value;
      }
    }

    /// <summary>Field number for the "tmpVoltageV" field.</summary>
    public const int TmpVoltageVFieldNumber = 40;
    private float tmpVoltageV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TmpVoltageV {
      get { return tmpVoltageV_; }
      set {
        tmpVoltageV_ = value;
      }
    }

    /// <summary>Field number for the "tmpVoltageAdForDebug" field.</summary>
    public const int TmpVoltageAdForDebugFieldNumber = 50;
    private uint tmpVoltageAdForDebug_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TmpVoltageAdForDebug {
      get { return tmpVoltageAdForDebug_; }
      set {
        tmpVoltageAdForDebug_ = value;
      }
    }

    /// <summary>Field number for the "communicationStatus" field.</summary>
    public const int CommunicationStatusFieldNumber = 60;
    /// <summary>
    /// Initialised to Disconnected, the enum's 0 value, which is also this field's wire default.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus communicationStatus_ = global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus.Disconnected;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus CommunicationStatus {
      get { return communicationStatus_; }
      set {
        communicationStatus_ = value;
      }
    }

    /// <summary>Field number for the "uniMonitor" field.</summary>
    public const int UniMonitorFieldNumber = 70;
    /// <summary>
    /// Null means the nested message is absent; the getter does not create one, so callers must
    /// check for null before reading its members.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TMPMonitorValue uniMonitor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TMPMonitorValue UniMonitor {
      get { return uniMonitor_; }
      set {
        uniMonitor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TMPStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TMPStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      if (OperationTimeMin != other.OperationTimeMin) return false;
      if (TmpMonitorType != other.TmpMonitorType) return false;
      // The float voltage is compared by exact value, with no tolerance.
      if (TmpVoltageV != other.TmpVoltageV) return false;
      if (TmpVoltageAdForDebug != other.TmpVoltageAdForDebug) return false;
      if (CommunicationStatus != other.CommunicationStatus) return false;
      // object.Equals treats two nulls as equal and otherwise calls TMPMonitorValue's Equals, so
      // nested contents are compared by value.
      if (!object.Equals(UniMonitor, other.UniMonitor)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (OperationTimeMin != 0) hash ^= OperationTimeMin.GetHashCode();
      if (TmpMonitorType != 0) hash ^= TmpMonitorType.GetHashCode();
      if (TmpVoltageV != 0F) hash ^= TmpVoltageV.GetHashCode();
      if (TmpVoltageAdForDebug != 0) hash ^= TmpVoltageAdForDebug.GetHashCode();
      // Comparing with Disconnected is the same as checking for 0, since Disconnected = 0.
      if (CommunicationStatus != global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus.Disconnected) hash ^= CommunicationStatus.GetHashCode();
      // Any non-null monitor, even an empty one, contributes its hash, consistent with how it is
      // written and compared.
      if (uniMonitor_ != null) hash ^= UniMonitor.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Status != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Status);
      }
      if (OperationTimeMin != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(OperationTimeMin);
      }
      if (TmpMonitorType != 0) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) TmpMonitorType);
      }
      if (TmpVoltageV != 0F) {
        // Field 40 is a float, so it uses wire type 5 (fixed 32-bit): 40 << 3 | 5 = 325, encoded
        // as the bytes 197, 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(TmpVoltageV);
      }
      if (TmpVoltageAdForDebug != 0) {
        // Field 50 as a varint: 50 << 3 = 400, giving the bytes 144, 3.
        output.WriteRawTag(144, 3);
        output.WriteUInt32(TmpVoltageAdForDebug);
      }
      if (CommunicationStatus != global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus.Disconnected) {
        // Field 60: 60 << 3 = 480, giving the bytes 224, 3.
        output.WriteRawTag(224, 3);
        output.WriteEnum((int) CommunicationStatus);
      }
      if (uniMonitor_ != null) {
        // Field 70 uses wire type 2 (length-delimited): 70 << 3 | 2 = 562, giving the bytes 178,
        // 4; WriteMessage puts the nested size before the nested bytes.
        output.WriteRawTag(178, 4);
        output.WriteMessage(UniMonitor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (OperationTimeMin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OperationTimeMin);
      }
      if (TmpMonitorType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TmpMonitorType);
      }
      if (TmpVoltageV != 0F) {
        // Two tag bytes plus a fixed four-byte float, whatever the value.
        size += 2 + 4;
      }
      if (TmpVoltageAdForDebug != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TmpVoltageAdForDebug);
      }
      if (CommunicationStatus != global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus.Disconnected) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CommunicationStatus);
      }
      if (uniMonitor_ != null) {
        // ComputeMessageSize includes the nested length prefix and body, which keeps this total in
        // step with WriteMessage.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UniMonitor);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TMPStatus other) {
      if (other == null) {
        return;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.OperationTimeMin != 0) {
        OperationTimeMin = other.OperationTimeMin;
      }
      if (other.TmpMonitorType != 0) {
        TmpMonitorType = other.TmpMonitorType;
      }
      if (other.TmpVoltageV != 0F) {
        TmpVoltageV = other.TmpVoltageV;
      }
      if (other.TmpVoltageAdForDebug != 0) {
        TmpVoltageAdForDebug = other.TmpVoltageAdForDebug;
      }
      if (other.CommunicationStatus != global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus.Disconnected) {
        CommunicationStatus = other.CommunicationStatus;
      }
      // The nested message is merged field by field rather than replaced; an empty one is created
      // first when this instance has none.
      if (other.uniMonitor_ != null) {
        if (uniMonitor_ == null) {
          uniMonitor_ = new global::Calvetix.SYLEDOR.Device.TMPMonitorValue();
        }
        UniMonitor.MergeFrom(other.UniMonitor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags for fields not listed below are skipped and discarded.
            input.SkipLastField();
            break;
          case 80: {
            status_ = (global::Calvetix.SYLEDOR.Device.ControlStatus) input.ReadEnum();
            break;
          }
          case 160: {
            OperationTimeMin = input.ReadUInt32();
            break;
          }
          case 240: {
            tmpMonitorType_ = (global::Calvetix.SYLEDOR.Device.TMPMonitorType) input.ReadEnum();
            break;
          }
          // 325 is field 40 with wire type 5; a varint-encoded field 40 would arrive as tag 320
          // and fall through to the skip.
          case 325: {
            TmpVoltageV = input.ReadFloat();
            break;
          }
          case 400: {
            TmpVoltageAdForDebug = input.ReadUInt32();
            break;
          }
          case 480: {
            // The wire number is cast directly, so values other than 0, 1 and 2 are kept as
            // unnamed enum values.
            communicationStatus_ = (global::Calvetix.SYLEDOR.Device.TMPStatus.Types.TMPCommunicationStatus) input.ReadEnum();
            break;
          }
          case 562: {
            // Reading into an existing instance means a field 70 that appears more than once on
            // the wire merges into one TMPMonitorValue instead of replacing it.
            if (uniMonitor_ == null) {
              uniMonitor_ = new global::Calvetix.SYLEDOR.Device.TMPMonitorValue();
            }
            input.ReadMessage(uniMonitor_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the TMPStatus message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>TMP通信状態</summary>
      public enum TMPCommunicationStatus {
        /// <summary>
        /// Value 0 is both the field's default and the value left off the wire.
        /// </summary>
        [pbr::OriginalName("TMPCOMMUNICATIONSTATUS_disconnected")] Disconnected = 0,
        [pbr::OriginalName("TMPCOMMUNICATIONSTATUS_connected")] Connected = 1,
        /// <summary>通信線が切れている</summary>
        [pbr::OriginalName("TMPCOMMUNICATIONSTATUS_cut")] Cut = 2,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
