#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.MaintenanceTool {
public sealed partial class RangeValueResultElement : pb::IMessage<RangeValueResultElement> {
  private static readonly pb::MessageParser<RangeValueResultElement> _parser = new pb::MessageParser<RangeValueResultElement>(() => new RangeValueResultElement());

  /// <summary>Field number for the "Result" field.</summary>
  public const int ResultFieldNumber = 1;
  private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult result_ = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;

  /// <summary>Field number for the "UpdateDateTime" field.</summary>
  public const int UpdateDateTimeFieldNumber = 2;
  private global::Calvetix.SYLEDOR.DateTimeFW updateDateTime_;

  /// <summary>Field number for the "MinValue" field.</summary>
  public const int MinValueFieldNumber = 10;
  private double minValue_;

  /// <summary>Field number for the "MaxValue" field.</summary>
  public const int MaxValueFieldNumber = 20;
  private double maxValue_;

  public void Clear()
  {
      this.MinValue         = 0;
      this.MaxValue         = 0;
      this.UpdateDateTime.Clear();
      this.Result           = InspectionResult.NotInspected;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RangeValueResultElement> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RangeValueResultElement() {
    OnConstruction();
  }

  partial void OnConstruction();

  partial void OnConstruction() {
    UpdateDateTime = new global::Calvetix.SYLEDOR.DateTimeFW();
    Result = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RangeValueResultElement(RangeValueResultElement other) : this() {
    result_ = other.result_;
    UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
    minValue_ = other.minValue_;
    maxValue_ = other.maxValue_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RangeValueResultElement Clone() {
    return new RangeValueResultElement(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.DateTimeFW UpdateDateTime {
    get { return updateDateTime_; }
    set {
      updateDateTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MinValue {
    get { return minValue_; }
    set {
      minValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MaxValue {
    get { return maxValue_; }
    set {
      maxValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RangeValueResultElement);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RangeValueResultElement other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Result != other.Result) return false;
    if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
    if (MinValue != other.MinValue) return false;
    if (MaxValue != other.MaxValue) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) hash ^= Result.GetHashCode();
    if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
    if (MinValue != 0D) hash ^= MinValue.GetHashCode();
    if (MaxValue != 0D) hash ^= MaxValue.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Result);
    }
    if (updateDateTime_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(UpdateDateTime);
    }
    if (MinValue != 0D) {
      output.WriteRawTag(81);
      output.WriteDouble(MinValue);
    }
    if (MaxValue != 0D) {
      output.WriteRawTag(161, 1);
      output.WriteDouble(MaxValue);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
    }
    if (updateDateTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
    }
    if (MinValue != 0D) {
      size += 1 + 8;
    }
    if (MaxValue != 0D) {
      size += 2 + 8;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RangeValueResultElement other) {
    if (other == null) {
      return;
    }
    if (other.Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
      Result = other.Result;
    }
    if (other.updateDateTime_ != null) {
      if (updateDateTime_ == null) {
        updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
      }
      UpdateDateTime.MergeFrom(other.UpdateDateTime);
    }
    if (other.MinValue != 0D) {
      MinValue = other.MinValue;
    }
    if (other.MaxValue != 0D) {
      MaxValue = other.MaxValue;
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
        case 8: {
          Result = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult) input.ReadEnum();
          break;
        }
        case 18: {
          if (updateDateTime_ == null) {
            updateDateTime_ = new global::Calvetix.SYLEDOR.DateTimeFW();
          }
          input.ReadMessage(updateDateTime_);
          break;
        }
        case 81: {
          MinValue = input.ReadDouble();
          break;
        }
        case 161: {
          MaxValue = input.ReadDouble();
          break;
        }
      }
    }
  }
}
}

#endregion Designer generated code
