#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR.MaintenanceTool {
public sealed partial class ProtectFuncInspectionResults : pb::IMessage<ProtectFuncInspectionResults> {
  private static readonly pb::MessageParser<ProtectFuncInspectionResults> _parser = new pb::MessageParser<ProtectFuncInspectionResults>(() => new ProtectFuncInspectionResults());

  /// <summary>Field number for the "EsiInterLock" field.</summary>
  public const int EsiInterLockFieldNumber = 10;
  private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement esiInterLock_;

  /// <summary>Field number for the "LeakSensorInterLock" field.</summary>
  public const int LeakSensorInterLockFieldNumber = 20;
  private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement leakSensorInterLock_;
  public InspectionResult OverAllResult {
      get {
        if (this.LeakSensorInterLock.Result.IsSucceeded() && this.EsiInterLock.Result.IsSucceeded())    { return InspectionResult.Success; }
        if (this.LeakSensorInterLock.Result.IsFailed()    || this.EsiInterLock.Result.IsFailed())       { return (this.LeakSensorInterLock.Result.IsFailed()) ? this.LeakSensorInterLock.Result : this.EsiInterLock.Result; }
        return InspectionResult.NotInspected;
      }
  }

  public void Clear()
  {
      this.LeakSensorInterLock.Clear();
      this.EsiInterLock.Clear();
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ProtectFuncInspectionResults> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ProtectFuncInspectionResults() {
    OnConstruction();
  }

  partial void OnConstruction();

  partial void OnConstruction() {
    LeakSensorInterLock = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
    EsiInterLock = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ProtectFuncInspectionResults(ProtectFuncInspectionResults other) : this() {
    EsiInterLock = other.esiInterLock_ != null ? other.EsiInterLock.Clone() : null;
    LeakSensorInterLock = other.leakSensorInterLock_ != null ? other.LeakSensorInterLock.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ProtectFuncInspectionResults Clone() {
    return new ProtectFuncInspectionResults(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement EsiInterLock {
    get { return esiInterLock_; }
    set {
      esiInterLock_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement LeakSensorInterLock {
    get { return leakSensorInterLock_; }
    set {
      leakSensorInterLock_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ProtectFuncInspectionResults);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ProtectFuncInspectionResults other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(EsiInterLock, other.EsiInterLock)) return false;
    if (!object.Equals(LeakSensorInterLock, other.LeakSensorInterLock)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (esiInterLock_ != null) hash ^= EsiInterLock.GetHashCode();
    if (leakSensorInterLock_ != null) hash ^= LeakSensorInterLock.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (esiInterLock_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(EsiInterLock);
    }
    if (leakSensorInterLock_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(LeakSensorInterLock);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (esiInterLock_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EsiInterLock);
    }
    if (leakSensorInterLock_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LeakSensorInterLock);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ProtectFuncInspectionResults other) {
    if (other == null) {
      return;
    }
    if (other.esiInterLock_ != null) {
      if (esiInterLock_ == null) {
        esiInterLock_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      }
      EsiInterLock.MergeFrom(other.EsiInterLock);
    }
    if (other.leakSensorInterLock_ != null) {
      if (leakSensorInterLock_ == null) {
        leakSensorInterLock_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      }
      LeakSensorInterLock.MergeFrom(other.LeakSensorInterLock);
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
          if (esiInterLock_ == null) {
            esiInterLock_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
          }
          input.ReadMessage(esiInterLock_);
          break;
        }
        case 162: {
          if (leakSensorInterLock_ == null) {
            leakSensorInterLock_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
          }
          input.ReadMessage(leakSensorInterLock_);
          break;
        }
      }
    }
  }
}
}

#endregion Designer generated code
