/*
 * Stores the safety test outcome as a Protocol Buffers message with two CheckResultElement
 * children, GroundBondTest and WithstandVoltageTest, and derives one combined verdict from them.
 * The constructor creates both children, and Clone copies them, MergeFrom merges them, and WriteTo
 * serializes them as length-delimited fields 10 and 20. OverAllResult and Clear dereference both
 * children, so neither may be null when these are called.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using Calvetix.SYLEDOR.Device;
namespace Calvetix.SYLEDOR.MaintenanceTool {

  /// <summary>
  /// 安全試験の検査結果
  /// </summary>
  public sealed class SafetyTestInspectionResults : pb::IMessage<SafetyTestInspectionResults> {
    /// <summary>
    /// Success only when both results report IsSucceeded. If either IsFailed, the ground bond
    /// result is returned when it is failed, otherwise the withstand voltage result, so a failure
    /// keeps its own value and the ground bond test wins ties. Every other combination, such as one
    /// succeeded and one not run, or a test still inspecting, yields NotInspected.
    /// </summary>
    public InspectionResult OverAllResult {
      get {
        if (GroundBondTest.Result.IsSucceeded() && WithstandVoltageTest.Result.IsSucceeded()) {
          return InspectionResult.Success;
        }
        else if (GroundBondTest.Result.IsFailed() || WithstandVoltageTest.Result.IsFailed()) {
          return
            !GroundBondTest.Result.IsFailed()
              ? WithstandVoltageTest.Result
              : GroundBondTest.Result;
        }
        return InspectionResult.NotInspected;
      }
    }
    /// <summary>
    /// Clears both children in place; they stay allocated, so WriteTo still emits both fields
    /// afterwards.
    /// </summary>
    public void Clear() {
      GroundBondTest.Clear();
      WithstandVoltageTest.Clear();
    }
    private static readonly pb::MessageParser<SafetyTestInspectionResults> _parser = new pb::MessageParser<SafetyTestInspectionResults>(() => new SafetyTestInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SafetyTestInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SafetyTestInspectionResults() {
      OnConstruction();
    }

    /// <summary>
    /// Allocating both children lets a new or parsed instance be used by OverAllResult and Clear
    /// right away. WriteTo therefore writes both fields even when they hold only defaults.
    /// </summary>
    private void OnConstruction() {
      GroundBondTest = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      WithstandVoltageTest = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SafetyTestInspectionResults(SafetyTestInspectionResults other) : this() {
      GroundBondTest = other.groundBondTest_ != null ? other.GroundBondTest.Clone() : null;
      WithstandVoltageTest = other.withstandVoltageTest_ != null ? other.WithstandVoltageTest.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SafetyTestInspectionResults Clone() {
      return new SafetyTestInspectionResults(this);
    }

    /// <summary>Field number for the "GroundBondTest" field.</summary>
    public const int GroundBondTestFieldNumber = 10;
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement groundBondTest_;
    /// <summary>
    /// 接地試験の検査結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement GroundBondTest {
      get { return groundBondTest_; }
      set {
        groundBondTest_ = value;
      }
    }

    /// <summary>Field number for the "WithstandVoltageTest" field.</summary>
    public const int WithstandVoltageTestFieldNumber = 20;
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement withstandVoltageTest_;
    /// <summary>
    /// 耐電圧試験の検査結果
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement WithstandVoltageTest {
      get { return withstandVoltageTest_; }
      set {
        withstandVoltageTest_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SafetyTestInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SafetyTestInspectionResults other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(GroundBondTest, other.GroundBondTest)) return false;
      if (!object.Equals(WithstandVoltageTest, other.WithstandVoltageTest)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (groundBondTest_ != null) hash ^= GroundBondTest.GetHashCode();
      if (withstandVoltageTest_ != null) hash ^= WithstandVoltageTest.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (groundBondTest_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(GroundBondTest);
      }
      if (withstandVoltageTest_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(WithstandVoltageTest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (groundBondTest_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GroundBondTest);
      }
      if (withstandVoltageTest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(WithstandVoltageTest);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SafetyTestInspectionResults other) {
      if (other == null) {
        return;
      }
      if (other.groundBondTest_ != null) {
        if (groundBondTest_ == null) {
          groundBondTest_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        GroundBondTest.MergeFrom(other.GroundBondTest);
      }
      if (other.withstandVoltageTest_ != null) {
        if (withstandVoltageTest_ == null) {
          withstandVoltageTest_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        WithstandVoltageTest.MergeFrom(other.WithstandVoltageTest);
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
            if (groundBondTest_ == null) {
              groundBondTest_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(groundBondTest_);
            break;
          }
          case 162: {
            if (withstandVoltageTest_ == null) {
              withstandVoltageTest_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(withstandVoltageTest_);
            break;
          }
        }
      }
    }

  }

}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
