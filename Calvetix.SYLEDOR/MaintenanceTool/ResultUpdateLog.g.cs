#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.MaintenanceTool {
public sealed partial class ResultUpdateLog : pb::IMessage<ResultUpdateLog> {
  private static readonly pb::MessageParser<ResultUpdateLog> _parser = new pb::MessageParser<ResultUpdateLog>(() => new ResultUpdateLog());

  /// <summary>Field number for the "Result" field.</summary>
  public const int ResultFieldNumber = 1;
  private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult result_ = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;

  /// <summary>Field number for the "Date" field.</summary>
  public const int DateFieldNumber = 2;
  private global::Calvetix.SYLEDOR.DateTimeFW date_;

  /// <summary>Field number for the "Item" field.</summary>
  public const int ItemFieldNumber = 10;
  private global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem item_ = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem.None;
  public ResultUpdateLog(CheckResultElement result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }
  public ResultUpdateLog(ValueResultElement result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }
  public ResultUpdateLog(RangeValueResultElement result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }
  public ResultUpdateLog(GasInspectionResult result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }
  public ResultUpdateLog(RFInspectionResult result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }
  public ResultUpdateLog(HeaterInspectionResult result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }
  public ResultUpdateLog(TemperatureInspectionResult result, InspectionItem item)
  {
      this.Result = result.Result;
      this.Date   = result.UpdateDateTime?.Clone();
      this.Item   = item;
  }

  public void Clear()
  {
      this.Result = InspectionResult.NotInspected;
      this.Item   = InspectionItem.None;
      this.Date   = this.Date ?? new DateTimeFW();
      this.Date.Clear();
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResultUpdateLog> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResultUpdateLog() {
    OnConstruction();
  }

  partial void OnConstruction();

  partial void OnConstruction() {
    Result = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected;
    Date = new global::Calvetix.SYLEDOR.DateTimeFW();
    Item = global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem.None;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResultUpdateLog(ResultUpdateLog other) : this() {
    result_ = other.result_;
    Date = other.date_ != null ? other.Date.Clone() : null;
    item_ = other.item_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ResultUpdateLog Clone() {
    return new ResultUpdateLog(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult Result {
    get { return result_; }
    set {
      result_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.DateTimeFW Date {
    get { return date_; }
    set {
      date_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem Item {
    get { return item_; }
    set {
      item_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ResultUpdateLog);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ResultUpdateLog other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Result != other.Result) return false;
    if (!object.Equals(Date, other.Date)) return false;
    if (Item != other.Item) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) hash ^= Result.GetHashCode();
    if (date_ != null) hash ^= Date.GetHashCode();
    if (Item != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem.None) hash ^= Item.GetHashCode();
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
    if (date_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Date);
    }
    if (Item != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem.None) {
      output.WriteRawTag(80);
      output.WriteEnum((int) Item);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
    }
    if (date_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Date);
    }
    if (Item != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem.None) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Item);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ResultUpdateLog other) {
    if (other == null) {
      return;
    }
    if (other.Result != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionResult.NotInspected) {
      Result = other.Result;
    }
    if (other.date_ != null) {
      if (date_ == null) {
        date_ = new global::Calvetix.SYLEDOR.DateTimeFW();
      }
      Date.MergeFrom(other.Date);
    }
    if (other.Item != global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem.None) {
      Item = other.Item;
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
          if (date_ == null) {
            date_ = new global::Calvetix.SYLEDOR.DateTimeFW();
          }
          input.ReadMessage(date_);
          break;
        }
        case 80: {
          Item = (global::Calvetix.SYLEDOR.MaintenanceTool.InspectionItem) input.ReadEnum();
          break;
        }
      }
    }
  }
}
}

#endregion Designer generated code
