/*
 * Defines a protobuf message with one boolean setting on field number 300, plus the static holder
 * that builds its file descriptor from embedded bytes. The message's Descriptor reads the holder's
 * descriptor, so the holder's static constructor runs before any reflection use. Writing goes
 * through CalculateSize and WriteTo, and reading through Parser or MergeFrom(CodedInputStream).
 * Both sides leave the field out when it is false.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

/// <summary>Holder for reflection information generated from QTFLStartSetting.proto</summary>
public static class QTFLStartSettingReflection {

  #region Descriptor
  /// <summary>File descriptor for QTFLStartSetting.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before Descriptor is first read. It turns the embedded text into descriptor bytes
  /// and binds the single message type to StartSettingData, its Parser and the property name
  /// UnstableMode, with no imported files.
  /// </summary>
  static QTFLStartSettingReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZRVEZMU3RhcnRTZXR0aW5nLnByb3RvEgRRVEZMIioKEFN0YXJ0U2V0dGlu",
          "Z0PrpFGVGdoNtV0lrAHmaBGshO8fPCdfOkTIQBaeBpPbh9BuQb=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.StartSettingData), global::QTFL.StartSettingData.Parser, new[]{ "UnstableMode" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class StartSettingData : pb::IMessage<StartSettingData> {
  /// <summary>
  /// Parser creates an empty instance through this factory and then fills it with MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<StartSettingData> _parser = new pb::MessageParser<StartSettingData>(() => new StartSettingData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<StartSettingData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type registered by the static constructor above.
    get { return global::QTFL.QTFLStartSettingReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public StartSettingData() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public StartSettingData(StartSettingData other) : this() {
    unstableMode_ = other.unstableMode_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public StartSettingData Clone() {
    return new StartSettingData(this);
  }

  /// <summary>Field number for the "unstable_mode" field.</summary>
  public const int UnstableModeFieldNumber = 300;
  private bool unstableMode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool UnstableMode {
    get { return unstableMode_; }
    set {
      unstableMode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as StartSettingData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(StartSettingData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (UnstableMode != other.UnstableMode) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // A false value adds nothing, so a default message hashes to 1. With true, bool.GetHashCode
    // gives 1 and the hash becomes 1 ^ 1 = 0.
    if (UnstableMode != false) hash ^= UnstableMode.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UnstableMode != false) {
      // Bytes 224, 18 are the varint of tag 2400, which is field 300 shifted left by 3 with wire
      // type 0. The low 7 bits are 2400 & 127 = 96, and adding the continuation bit gives 224; the
      // next byte is 2400 >> 7 = 18.
      output.WriteRawTag(224, 18);
      output.WriteBool(UnstableMode);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (UnstableMode != false) {
      // Counts two tag bytes plus one byte for the encoded bool. A false value writes nothing and
      // counts zero, matching WriteTo.
      size += 2 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(StartSettingData other) {
    if (other == null) {
      return;
    }
    // Only a true value is copied, so merging can never clear a flag that is already set.
    if (other.UnstableMode != false) {
      UnstableMode = other.UnstableMode;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input. Unknown tags are skipped and not kept, and if field
    // 300 appears more than once the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 2400: {
          UnstableMode = input.ReadBool();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
