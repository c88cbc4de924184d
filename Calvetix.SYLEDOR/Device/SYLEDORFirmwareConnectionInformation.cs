/*
 * Describes Ethernet network settings as a message with three text fields, and builds the schema
 * descriptor that this message and two enums are registered under. The reflection class's static
 * constructor decodes the embedded descriptor bytes once and links them to the CLR types.
 * EthernetParameter.Descriptor then reads from that result by index. The message keeps its strings
 * non-null, writes only the non-empty ones, and in MergeFrom reads them back by tag until the
 * input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareConnectionInformation.proto</summary>
  public static class SYLEDORFirmwareConnectionInformationReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareConnectionInformation.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this runs the static constructor first, so the descriptor is built before any
      // caller sees it.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access; if decoding or type linking throws here, the runtime
    /// reports a TypeInitializationException and the class stays unusable.
    /// </summary>
    static SYLEDORFirmwareConnectionInformationReflection() {
      // Base64 text decoded into the serialized descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CidTUUNMRmlybXdhcmVDb25uZWN0aW9uSW5mb3JtYXRpb24ucHJvdG8SFFNo",
            "aW1hZHp1LlNRQ0wuRGV2aWNlIlUKEUV0aGVybmV0UGFyYW1ldGVyEhIKCmlw",
            "X2FkZHJlc3MYCiABKAkSEwoLc3VibmV0X21hc2sYFCABKAkSFwoPZGVmYXVs",
            "dF9nYXRld2F5GB4gASgJKl4KFkNvbW11bmljYXRpb25QYXJhbWV0ZXISHwob",
            "Q09NTVVOSUNBVElPTlBBUkFNRVRFUl9Ob25lEAASIwofQ09NTVVOSUNBVElP",
            "TlBBUkFNRVRFUl9FdGhlcm5ldBABKqUBChZGV1BvcnRJbnN0cnVtZW50U3Rh",
            "dHVzEiQKIEZXUE9SVElOU1RSVU1FTlRTVEFUVVNfUG93ZXJEb3duEAASIwof",
            "RldQT1JUSU5TVFJVTUVOVFNUQVRVU19Ob3RSZWFkeRABEiAKHEZXUE9SVElO",
            "U1RSVU1FTlRTVEFUVVNfUmVhZHkQAhIeChpGV1BPUlRJTlNUUlVNRU5UU1RB",
            "VFVTX1J1bhADYgZwcm90bzM="));
      // The empty dependency array means this schema imports no other file. The enum types are
      // listed in declaration order. The message entry pairs the type with its parser and its
      // property names in field order, and the three nulls mean no oneofs, nested enums or nested
      // messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.CommunicationParameter), typeof(global::Calvetix.SYLEDOR.Device.FWPortInstrumentStatus), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.EthernetParameter), global::Calvetix.SYLEDOR.Device.EthernetParameter.Parser, new[]{ "IpAddress", "SubnetMask", "DefaultGateway" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Ethernetパラメータ
  /// </summary>
  public sealed class EthernetParameter : pb::IMessage<EthernetParameter> {
    private static readonly pb::MessageParser<EthernetParameter> _parser = new pb::MessageParser<EthernetParameter>(() => new EthernetParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EthernetParameter> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 is the only message this file descriptor lists.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConnectionInformationReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EthernetParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EthernetParameter(EthernetParameter other) : this() {
      // Strings are immutable and setters replace the reference, so sharing them between copy and
      // source keeps the two independent.
      ipAddress_ = other.ipAddress_;
      subnetMask_ = other.subnetMask_;
      defaultGateway_ = other.defaultGateway_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EthernetParameter Clone() {
      return new EthernetParameter(this);
    }

    /// <summary>Field number for the "ip_address" field.</summary>
    public const int IpAddressFieldNumber = 10;
    /// <summary>
    /// Defaults to the empty string, not null, so the Length checks in the other methods never meet
    /// null.
    /// </summary>
    private string ipAddress_ = "";
    /// <summary>
    /// IPアドレス
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IpAddress {
      get { return ipAddress_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule; an
        // empty string is allowed and counts as unset.
        ipAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "subnet_mask" field.</summary>
    public const int SubnetMaskFieldNumber = 20;
    private string subnetMask_ = "";
    /// <summary>
    /// サブネットマスク
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SubnetMask {
      get { return subnetMask_; }
      set {
        subnetMask_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "default_gateway" field.</summary>
    public const int DefaultGatewayFieldNumber = 30;
    private string defaultGateway_ = "";
    /// <summary>
    /// デフォルトゲートウェイ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DefaultGateway {
      get { return defaultGateway_; }
      set {
        defaultGateway_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EthernetParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EthernetParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares content ordinally, not by reference.
      if (IpAddress != other.IpAddress) return false;
      if (SubnetMask != other.SubnetMask) return false;
      if (DefaultGateway != other.DefaultGateway) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped, so an all-empty message hashes to 1.
      if (IpAddress.Length != 0) hash ^= IpAddress.GetHashCode();
      if (SubnetMask.Length != 0) hash ^= SubnetMask.GetHashCode();
      if (DefaultGateway.Length != 0) hash ^= DefaultGateway.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IpAddress.Length != 0) {
        // 82 = 10 << 3 | 2, where wire type 2 is length-delimited.
        output.WriteRawTag(82);
        output.WriteString(IpAddress);
      }
      if (SubnetMask.Length != 0) {
        // 20 << 3 | 2 = 162, which is above 127 and so becomes the two bytes 162, 1; field 30
        // gives 242, 1 the same way.
        output.WriteRawTag(162, 1);
        output.WriteString(SubnetMask);
      }
      if (DefaultGateway.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(DefaultGateway);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IpAddress.Length != 0) {
        // Tag byte, then the varint length prefix and the UTF-8 bytes; for example, "abc" costs 1
        // + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IpAddress);
      }
      if (SubnetMask.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SubnetMask);
      }
      if (DefaultGateway.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DefaultGateway);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EthernetParameter other) {
      if (other == null) {
        return;
      }
      // Empty strings in other never overwrite, so a merge cannot clear a field.
      if (other.IpAddress.Length != 0) {
        IpAddress = other.IpAddress;
      }
      if (other.SubnetMask.Length != 0) {
        SubnetMask = other.SubnetMask;
      }
      if (other.DefaultGateway.Length != 0) {
        DefaultGateway = other.DefaultGateway;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; unknown tags are skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // ReadString reads a length prefix and then that many UTF-8 bytes; the value goes
            // through the property setter and its null check.
            IpAddress = input.ReadString();
            break;
          }
          case 162: {
            // Decoded tag 162 corresponds to the bytes 162, 1 written for field 20.
            SubnetMask = input.ReadString();
            break;
          }
          case 242: {
            DefaultGateway = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
