#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR.MaintenanceTool {
public sealed partial class PreampInspectionResults : pb::IMessage<PreampInspectionResults> {
  private static readonly pb::MessageParser<PreampInspectionResults> _parser = new pb::MessageParser<PreampInspectionResults>(() => new PreampInspectionResults());

  /// <summary>Field number for the "IntensityRange" field.</summary>
  public const int IntensityRangeFieldNumber = 10;
  private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement intensityRange_;

  /// <summary>Field number for the "Noise" field.</summary>
  public const int NoiseFieldNumber = 20;
  private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement noise_;
  public InspectionResult OverAllResult {
      get {
        if (this.IntensityRange.Result.IsSucceeded() && this.Noise.Result.IsSucceeded())                { return InspectionResult.Success; }
        if (this.IntensityRange.Result.IsFailed()    || this.Noise.Result.IsFailed())                   { return (this.IntensityRange.Result.IsFailed()) ? this.IntensityRange.Result : this.Noise.Result; }
        return InspectionResult.NotInspected;
      }
  }

  public void Clear()
  {
      this.IntensityRange.Clear();
      this.Noise.Clear();
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PreampInspectionResults> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PreampInspectionResults() {
    OnConstruction();
  }

  partial void OnConstruction();

  partial void OnConstruction() {
    IntensityRange = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
    Noise = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PreampInspectionResults(PreampInspectionResults other) : this() {
    IntensityRange = other.intensityRange_ != null ? other.IntensityRange.Clone() : null;
    Noise = other.noise_ != null ? other.Noise.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PreampInspectionResults Clone() {
    return new PreampInspectionResults(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement IntensityRange {
    get { return intensityRange_; }
    set {
      intensityRange_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement Noise {
    get { return noise_; }
    set {
      noise_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PreampInspectionResults);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PreampInspectionResults other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(IntensityRange, other.IntensityRange)) return false;
    if (!object.Equals(Noise, other.Noise)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (intensityRange_ != null) hash ^= IntensityRange.GetHashCode();
    if (noise_ != null) hash ^= Noise.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (intensityRange_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(IntensityRange);
    }
    if (noise_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(Noise);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (intensityRange_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(IntensityRange);
    }
    if (noise_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Noise);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PreampInspectionResults other) {
    if (other == null) {
      return;
    }
    if (other.intensityRange_ != null) {
      if (intensityRange_ == null) {
        intensityRange_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      }
      IntensityRange.MergeFrom(other.IntensityRange);
    }
    if (other.noise_ != null) {
      if (noise_ == null) {
        noise_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      }
      Noise.MergeFrom(other.Noise);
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
          if (intensityRange_ == null) {
            intensityRange_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
          }
          input.ReadMessage(intensityRange_);
          break;
        }
        case 162: {
          if (noise_ == null) {
            noise_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
          }
          input.ReadMessage(noise_);
          break;
        }
      }
    }
  }
}
}

#endregion Designer generated code
