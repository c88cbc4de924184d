/*
 * Defines ShutdownInfo, a protobuf message holding three boolean flags, and
 * SYLEDORShutdownInfoReflection, which builds the file descriptor that ShutdownInfo reports. The
 * reflection class's static constructor decodes the embedded descriptor bytes and registers
 * ShutdownInfo with its parser and property names. ShutdownInfo.Descriptor then reads
 * MessageTypes[0] from that descriptor. False counts as unset throughout: WriteTo and
 * CalculateSize skip false flags, MergeFrom(other) never copies them, and
 * MergeFrom(CodedInputStream) assigns whichever flags appear in the input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from SYLEDORShutdownInfo.proto</summary>
  public static class SYLEDORShutdownInfoReflection {

    #region Descriptor
    /// <summary>File descriptor for SYLEDORShutdownInfo.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the type is first used. The descriptor declares no dependencies, as the
    /// empty array shows. The single GeneratedClrTypeInfo ties ShutdownInfo and its Parser to the
    /// first message type, and its property names must follow that message's field order.
    /// </summary>
    static SYLEDORShutdownInfoReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZTUUNMU2h1dGRvd25JbmZvLnByb3RvEg1TaGltYWR6dS5TUUNMImgKDFNo",
            "dXRkb3duSW5mbxIfChdpc19oZWF0ZXJfaHZfb2ZmX2dhc19vbhgKIAEoCBIc",
            "ChRpc19oZWF0ZXJfaHZfZ2FzX29mZhgUIAEoCBIZChFpc19pbnN0X3Bvd2Vy",
            "X29mZhgeIAEoCGIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.ShutdownInfo), global::Calvetix.SYLEDOR.ShutdownInfo.Parser, new[]{ "IsHeaterHvOffGasOn", "IsHeaterHvGasOff", "IsInstPowerOff" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class ShutdownInfo : pb::IMessage<ShutdownInfo> {
    private static readonly pb::MessageParser<ShutdownInfo> _parser = new pb::MessageParser<ShutdownInfo>(() => new ShutdownInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShutdownInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0, because ShutdownInfo is the only message type registered in the reflection class
      // above.
      get { return global::Calvetix.SYLEDOR.SYLEDORShutdownInfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShutdownInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShutdownInfo(ShutdownInfo other) : this() {
      // Copies the three bools by value, so a Clone never shares state with its source.
      isHeaterHvOffGasOn_ = other.isHeaterHvOffGasOn_;
      isHeaterHvGasOff_ = other.isHeaterHvGasOff_;
      isInstPowerOff_ = other.isInstPowerOff_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShutdownInfo Clone() {
      return new ShutdownInfo(this);
    }

    /// <summary>Field number for the "IsHeaterHvOffGasOn" field.</summary>
    public const int IsHeaterHvOffGasOnFieldNumber = 10;
    /// <summary>
    /// False is the default and is treated as unset by every serialization, merge and hash method
    /// below.
    /// </summary>
    private bool isHeaterHvOffGasOn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeaterHvOffGasOn {
      get { return isHeaterHvOffGasOn_; }
      set {
        isHeaterHvOffGasOn_ = value;
      }
    }

    /// <summary>Field number for the "IsHeaterHvGasOff" field.</summary>
    public const int IsHeaterHvGasOffFieldNumber = 20;
    private bool isHeaterHvGasOff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHeaterHvGasOff {
      get { return isHeaterHvGasOff_; }
      set {
        isHeaterHvGasOff_ = value;
      }
    }

    /// <summary>Field number for the "IsInstPowerOff" field.</summary>
    public const int IsInstPowerOffFieldNumber = 30;
    private bool isInstPowerOff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsInstPowerOff {
      get { return isInstPowerOff_; }
      set {
        isInstPowerOff_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShutdownInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShutdownInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsHeaterHvOffGasOn != other.IsHeaterHvOffGasOn) return false;
      if (IsHeaterHvGasOff != other.IsHeaterHvGasOff) return false;
      if (IsInstPowerOff != other.IsInstPowerOff) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only true flags are folded in, and true.GetHashCode() is 1. For example, a single set flag
      // gives 1 ^ 1 = 0, and two set flags give 1.
      if (IsHeaterHvOffGasOn != false) hash ^= IsHeaterHvOffGasOn.GetHashCode();
      if (IsHeaterHvGasOff != false) hash ^= IsHeaterHvGasOff.GetHashCode();
      if (IsInstPowerOff != false) hash ^= IsInstPowerOff.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags are 80 for field 10 (one byte), 160 for field 20 (written 160, 1) and 240 for field
      // 30 (written 240, 1). WriteBool then emits a single byte.
      if (IsHeaterHvOffGasOn != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsHeaterHvOffGasOn);
      }
      if (IsHeaterHvGasOff != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(IsHeaterHvGasOff);
      }
      if (IsInstPowerOff != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsInstPowerOff);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // A set flag costs its tag length plus one byte for the value: 1+1 for field 10 and 2+1 for
      // the other two. With all three set, the total is 2+3+3 = 8.
      int size = 0;
      if (IsHeaterHvOffGasOn != false) {
        size += 1 + 1;
      }
      if (IsHeaterHvGasOff != false) {
        size += 2 + 1;
      }
      if (IsInstPowerOff != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShutdownInfo other) {
      if (other == null) {
        return;
      }
      // Only true values are copied, so a merge can set a flag but never clear one. For example, a
      // target flag that is true stays true when the source has it false.
      if (other.IsHeaterHvOffGasOn != false) {
        IsHeaterHvOffGasOn = other.IsHeaterHvOffGasOn;
      }
      if (other.IsHeaterHvGasOff != false) {
        IsHeaterHvGasOff = other.IsHeaterHvGasOff;
      }
      if (other.IsInstPowerOff != false) {
        IsInstPowerOff = other.IsInstPowerOff;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. A flag that appears twice keeps its last value, and an
      // explicit false in the input is still assigned. Unknown tags are skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            IsHeaterHvOffGasOn = input.ReadBool();
            break;
          }
          case 160: {
            IsHeaterHvGasOff = input.ReadBool();
            break;
          }
          case 240: {
            IsInstPowerOff = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
