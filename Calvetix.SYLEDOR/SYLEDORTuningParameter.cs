/*
 * Defines a protobuf message that holds two nested submessages, a tuning condition and a voltage
 * table list, together with a static holder that builds the message's file descriptor. The
 * holder's static constructor links the embedded descriptor bytes to two dependency descriptors,
 * and TuningParameter.Descriptor then returns the first message type from that file. Serialization
 * runs through WriteTo and CalculateSize. Parsing runs through the shared parser, which creates an
 * instance and fills it by calling MergeFrom(CodedInputStream). SerializeToByteArray and
 * ParseFromByteArray wrap these calls for byte arrays. The constructor fills both fields, so a new
 * or parsed instance has non-null submessages unless a caller assigns null.
 */
#pragma warning disable 1591, 0612, 12101, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from Calvetix/SYLEDOR/TuningParameter.proto</summary>
  public static class SYLEDORTuningParameterReflection {

    #region Descriptor
    /// <summary>File descriptor for Calvetix/SYLEDOR/TuningParameter.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor, which the runtime runs before Descriptor is first read,
    /// so the getter never sees it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static SYLEDORTuningParameterReflection() {
      // The base64 text holds the serialized descriptor of the .proto file, which
      // FromGeneratedCode parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlTUUNMVHVuaW5nUGFyYW1ldGVyLnByb3RvEg1TaGltYWR6dS5TUUNMGiFT",
            "UUNMRmlybXdhcmVUdW5pbmdQYXJhbWV0ZXIucHJvdG8aIVNRQ0xGaXJtd2Fy",
            "ZVZvbHRhZ2VUYWJsZVNldC5wcm90byKeAQoPVHVuaW5nUGFyYW1ldGVyEkQK",
            "EHR1bmluZ19jb25kaXRpb24YCiABKAsyKi5TaGltYWR6dS5TUUNMLkRldmlj",
            "ZS5UdW5pbmdQYXJhbWV0ZXJfQ29NUxJFChJ2b2x0YWdlX3RhYmxlX2xpc3QY",
            "FCABKAsyKS5TaGltYWR6dS5TUUNMLkRldmljZS5Wb2x0YWdlVGFibGVTZXRM",
            "aXN0YgZwcm90bzM="));
      // Imports are resolved against the two dependency descriptors passed here, and reading their
      // Descriptor properties runs their own static constructors first. The name array maps the
      // message's two fields, in order, to the TuningCondition and VoltageTableList properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.TuningParameter), global::Calvetix.SYLEDOR.TuningParameter.Parser, new[]{ "TuningCondition", "VoltageTableList" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages

  /// <summary>
  /// Tuning Parameter
  /// </summary>
  public sealed class TuningParameter : pb::IMessage<TuningParameter> {
    /// <summary>
    /// One parser shared by all callers; its factory calls the public constructor, so parsing
    /// starts from an instance whose submessages already exist.
    /// </summary>
    private static readonly pb::MessageParser<TuningParameter> _parser = new pb::MessageParser<TuningParameter>(() => new TuningParameter());

    /// <summary>Gets a reference to the message parser.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TuningParameter> Parser { get { return _parser; } }

    /// <summary>Gets the reflection descriptor for this type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0, because this file's descriptor registers exactly one message type.
      get { return global::Calvetix.SYLEDOR.SYLEDORTuningParameterReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameter() {
      OnConstruction();
    }

    /// <summary>
    /// Gives both fields empty submessages, so a default instance writes both fields (a tag plus a
    /// zero length) and callers can use the properties without null checks unless null was
    /// assigned.
    /// </summary>
    private void OnConstruction() {
      VoltageTableList = new global::Calvetix.SYLEDOR.Device.VoltageTableSetList();
      TuningCondition = new global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameter(TuningParameter other) : this() {
      // Runs after this() has created fresh submessages; each one is replaced by the source's
      // Clone() result, or by null when the source field is null, so the copy keeps the source's
      // null state.
      TuningCondition = other.tuningCondition_ != null ? other.TuningCondition.Clone() : null;
      VoltageTableList = other.voltageTableList_ != null ? other.VoltageTableList.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningParameter Clone() {
      return new TuningParameter(this);
    }

    /// <summary>Field number for the "tuning_condition" field.</summary>
    public const int TuningConditionFieldNumber = 10;
    /// <summary>
    /// Field number 10 with the length-delimited wire type gives tag 82 (10 &lt;&lt; 3 | 2), which
    /// WriteTo and MergeFrom use.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS tuningCondition_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS TuningCondition {
      get { return tuningCondition_; }
      set {
        // Accepts null; a null field is skipped by WriteTo, CalculateSize, GetHashCode and
        // MergeFrom(other).
        tuningCondition_ = value;
      }
    }

    /// <summary>Field number for the "voltage_table_list" field.</summary>
    public const int VoltageTableListFieldNumber = 20;
    /// <summary>
    /// Field number 20 gives tag 162 (20 &lt;&lt; 3 | 2), written as the two varint bytes 162, 1
    /// because it exceeds 127.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.VoltageTableSetList voltageTableList_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.VoltageTableSetList VoltageTableList {
      get { return voltageTableList_; }
      set {
        voltageTableList_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TuningParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TuningParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the submessage's Equals, so
      // messages are compared by content rather than by reference.
      if (!object.Equals(TuningCondition, other.TuningCondition)) return false;
      if (!object.Equals(VoltageTableList, other.VoltageTableList)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each non-null submessage; a null field contributes
      // nothing.
      int hash = 1;
      if (tuningCondition_ != null) hash ^= TuningCondition.GetHashCode();
      if (voltageTableList_ != null) hash ^= VoltageTableList.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each as its tag followed by WriteMessage's
      // length prefix and content.
      if (tuningCondition_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(TuningCondition);
      }
      if (voltageTableList_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(VoltageTableList);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (tuningCondition_ != null) {
        // Counts 1 byte for tag 82 and 2 bytes for field 20's tag, plus ComputeMessageSize, which
        // includes the length prefix; the total must match what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TuningCondition);
      }
      if (voltageTableList_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VoltageTableList);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TuningParameter other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // A present submessage is merged into this one's instead of replacing it, and an empty
      // target is created first when this side is null; a field absent from the source leaves this
      // side as it is.
      if (other.tuningCondition_ != null) {
        if (tuningCondition_ == null) {
          tuningCondition_ = new global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS();
        }
        TuningCondition.MergeFrom(other.TuningCondition);
      }
      if (other.voltageTableList_ != null) {
        if (voltageTableList_ == null) {
          voltageTableList_ = new global::Calvetix.SYLEDOR.Device.VoltageTableSetList();
        }
        VoltageTableList.MergeFrom(other.VoltageTableList);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; if a tag repeats, the later
      // occurrence merges again into the same submessage.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept. This includes field 10 or 20 arriving with
            // another wire type, because that yields a different tag value.
            input.SkipLastField();
            break;
          case 82: {
            if (tuningCondition_ == null) {
              tuningCondition_ = new global::Calvetix.SYLEDOR.Device.TuningParameter_CoMS();
            }
            input.ReadMessage(tuningCondition_);
            break;
          }
          // 162 is the whole varint-decoded tag of field 20, even though it is written as two
          // bytes.
          case 162: {
            if (voltageTableList_ == null) {
              voltageTableList_ = new global::Calvetix.SYLEDOR.Device.VoltageTableSetList();
            }
            input.ReadMessage(voltageTableList_);
            break;
          }
        }
      }
    }
    public static TuningParameter ParseFrom(byte[] data)
    {
        // Gives the same result as ParseFromByteArray, since both delegate to the shared parser.
        return Parser.ParseFrom(data);
    }

    /// <summary>
    /// TuningParameterをBytes型データに変換
    /// </summary>
    /// <returns>Bytes型データ</returns>
    public byte[] SerializeToByteArray()
    {
      // Flush must come before ToArray, or bytes still buffered in the CodedOutputStream would be
      // missing from the result.
      using (var stream = new global::System.IO.MemoryStream())
      {
        var output = new pb::CodedOutputStream(stream);
        WriteTo(output);
        output.Flush();
        // Output is empty only when both fields are null, because a non-null submessage writes at
        // least its tag and a zero length; in that case ArgumentNullException is thrown instead of
        // returning an empty array.
        if (stream.ToArray().Length == 0)
        {
          throw new global::System.ArgumentNullException();
        }
        return stream.ToArray();
      }
    }

    /// <summary>
    /// Bytes型データをTuningParameterに変換
    /// </summary>
    /// <param name="bytes">Bytes型データ</param>
    /// <returns>TuningParameter</returns>
    public static global::Calvetix.SYLEDOR.TuningParameter ParseFromByteArray(byte[] bytes)
    {
      // An empty array yields an instance with both default submessages, because parsing starts
      // from the constructor's state.
      return TuningParameter.Parser.ParseFrom(bytes);
    }
  }

  #endregion

}

#endregion Designer generated code
