/*
 * Defines a per-port protobuf detail record and the static reflection holder that builds the file
 * descriptor for it and for a list message. The record holds a system name, an address, two status
 * enums, a serial and a port number. The static constructor decodes the embedded descriptor bytes
 * once. It then registers two enums and two message classes by position, which is why
 * PortInformationDetail reads message type 0. Each detail converts to and from the wire format
 * through WriteTo, CalculateSize and MergeFrom. Empty strings, zero and the InvalidValue enum
 * members count as unset and are omitted from the output, left out of the hash and not merged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from SYLEDORPortInformationList.proto</summary>
  public static class SYLEDORPortInformationListReflection {
    #region Descriptor
    /// <summary>
    /// Always returns the descriptor built by the static constructor, which the runtime runs before
    /// this getter first executes.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// FromGeneratedCode gets an empty dependency array here. It links the decoded bytes to the CLR
    /// enum types and to the message types, each with its parser and property names.
    /// </summary>
    static SYLEDORPortInformationListReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1TUUNMUG9ydEluZm9ybWF0aW9uTGlzdC5wcm90bxINU2hpbWFkenUuU1FD",
            "TCLPAQoVUG9ydEluZm9ybWF0aW9uRGV0YWlsEhMKC3N5c3RlbV9uYW1lGAog",
            "ASgJEhIKCmlwX2FkZHJlc3MYFCABKAkSMwoGc3RhdHVzGB4gASgOMiMuU2hp",
            "bWFkenUuU1FDTC5Qb3J0SW5zdHJ1bWVudFN0YXR1cxI0Cgxsb2dpbl9zdGF0",
            "dXMYKCABKA4yHi5TaGltYWR6dS5TUUNMLlBvcnRMb2dpblN0YXR1cxIRCglz",
            "ZXJpYWxfbm8YMiABKAkSDwoHcG9ydF9ubxg8IAEoDSJMChNQb3J0SW5mb3Jt",
            "YXRpb25MaXN0EjUKB2RldGFpbHMYCiADKAsyJC5TaGltYWR6dS5TUUNMLlBv",
            "cnRJbmZvcm1hdGlvbkRldGFpbCroCAoUUG9ydEluc3RydW1lbnRTdGF0dXMS",
            "JQohUE9SVElOU1RSVU1FTlRTVEFUVVNfSW52YWxpZFZhbHVlEAASHwoaUE9S",
            "VElOU1RSVU1FTlRTVEFUVVNfUmVhZHkQkQMSHQoYUE9SVElOU1RSVU1FTlRT",
            "VEFUVVNfUnVuEJIDEiIKHVBPUlRJTlNUUlVNRU5UU1RBVFVTX05vdFJlYWR5",
            "EJMDEh8KGlBPUlRJTlNUUlVNRU5UU1RBVFVTX0Vycm9yEJQDEh8KGlBPUlRJ",
            "TlNUUlVNRU5UU1RBVFVTX1BhdXNlEJUDEiIKHVBPUlRJTlNUUlVNRU5UU1RB",
            "VFVTX1ByZXRyZWF0EJYDEiEKHFBPUlRJTlNUUlVNRU5UU1RBVFVTX1RyYW5z",
            "aXQQlwMSIAobUE9SVElOU1RSVU1FTlRTVEFUVVNfV2FpdERQEJgDEiAKG1BP",
            "UlRJTlNUUlVNRU5UU1RBVFVTX1dhaXRTUBCZAxIlCiBQT1JUSU5TVFJVTUVO",
            "VFNUQVRVU19Db29saW5nRG93bhCaAxIhChxQT1JUSU5TVFJVTUVOVFNUQVRV",
            "U19XYWx0Q1RPEJsDEh4KGVBPUlRJTlNUUlVNRU5UU1RBVFVTX1N0b3AQnAMS",
            "IwoeUE9SVElOU1RSVU1FTlRTVEFUVVNfRHJhaW5PcGVuEJ0DEiEKHFBPUlRJ",
            "TlNUUlVNRU5UU1RBVFVTX0FfUHVyZ2UQngMSIQocUE9SVElOU1RSVU1FTlRT",
            "VEFUVVNfQl9QdXJnZRCfAxIhChxQT1JUSU5TVFJVTUVOVFNUQVRVU19DX1B1",
            "cmdlEKADEiEKHFBPUlRJTlNUUlVNRU5UU1RBVFVTX0RfUHVyZ2UQoQMSIwoe",
            "UE9SVElOU1RSVU1FTlRTVEFUVVNfU0lMX1B1cmdlEKIDEiYKIVBPUlRJTlNU",
            "UlVNRU5UU1RBVFVTX0luaXRDb25jRmxvdxCjAxIlCiBQT1JUSU5TVFJVTUVO",
            "VFNUQVRVU19NYW51YWxQdXJnZRCkAxIgChtQT1JUSU5TVFJVTUVOVFNUQVRV",
            "U19aX0hvbWUQpQMSHwoaUE9SVElOU1RSVU1FTlRTVEFUVVNfUmluc2UQpgMS",
            "JAofUE9SVElOU1RSVU1FTlRTVEFUVVNfU2FmZXR5TG9jaxCnAxImCiFQT1JU",
            "SU5TVFJVTUVOVFNUQVRVU19TSUxfRG9vck9wZW4QqAMSJQogUE9SVElOU1RS",
            "VU1FTlRTVEFUVVNfTmVlZGxlRmx1c2gQqQMSIQocUE9SVElOU1RSVU1FTlRT",
            "VEFUVVNfU3RhcnRVcBCqAxIjCh5QT1JUSU5TVFJVTUVOVFNUQVRVU19Qb3dl",
            "ckRvd24QqwMSIwoeUE9SVElOU1RSVU1FTlRTVEFUVVNfU3lzdGVtT2ZmEKwD",
            "EiEKHFBPUlRJTlNUUlVNRU5UU1RBVFVTX1dhaXRTZXEQrQMSIQocUE9SVElO",
            "U1RSVU1FTlRTVEFUVVNfSG9sZGluZxCuAyrbAgoPUG9ydExvZ2luU3RhdHVz",
            "EiAKHFBPUlRMT0dJTlNUQVRVU19JbnZhbGlkVmFsdWUQABIeChlQT1JUTE9H",
            "SU5TVEFUVVNfTG9naW5CYXNlENgEEiAKG1BPUlRMT0dJTlNUQVRVU19Mb2dp",
            "bkVuYWJsZRDZBBIhChxQT1JUTE9HSU5TVEFUVVNfTG9naW5BbHJlYWR5ENoE",
            "Eh8KGlBPUlRMT0dJTlNUQVRVU19TeXN0ZW1Mb2NrENsEEiEKHFBPUlRMT0dJ",
            "TlNUQVRVU19Mb2dpbkRpc2FibGUQ3AQSIwoeUE9SVExPR0lOU1RBVFVTX0xv",
            "Z2luQWxyZWFkeVdTEN0EEi8KKlBPUlRMT0dJTlNUQVRVU19Mb2dpbkZyZWVJ",
            "bnN0cnVtZW50TW9uaXRvchDeBBInChpQT1JUTE9HSU5TVEFUVVNfTG9naW5F",
            "cnJvchD///////////8BYgZwcm90bzM="));
      // The property-name arrays are matched to the descriptor's fields by position, so their
      // order must follow the field order of each message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.PortInstrumentStatus), typeof(global::Calvetix.SYLEDOR.PortLoginStatus), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.PortInformationDetail), global::Calvetix.SYLEDOR.PortInformationDetail.Parser, new[]{ "SystemName", "IpAddress", "Status", "LoginStatus", "SerialNo", "PortNo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.PortInformationList), global::Calvetix.SYLEDOR.PortInformationList.Parser, new[]{ "Details" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Port 情報
  /// </summary>
  public sealed class PortInformationDetail : pb::IMessage<PortInformationDetail> {
    /// <summary>
    /// The shared parser creates an empty detail and fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PortInformationDetail> _parser = new pb::MessageParser<PortInformationDetail>(() => new PortInformationDetail());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PortInformationDetail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first entry in the message list registered by the static constructor,
      // ahead of PortInformationList.
      get { return global::Calvetix.SYLEDOR.SYLEDORPortInformationListReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PortInformationDetail() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PortInformationDetail(PortInformationDetail other) : this() {
      // All six fields are immutable strings or value types, so this field-by-field copy already
      // gives a fully independent instance.
      systemName_ = other.systemName_;
      ipAddress_ = other.ipAddress_;
      status_ = other.status_;
      loginStatus_ = other.loginStatus_;
      serialNo_ = other.serialNo_;
      portNo_ = other.portNo_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PortInformationDetail Clone() {
      return new PortInformationDetail(this);
    }

    /// <summary>Field number for the "system_name" field.</summary>
    public const int SystemNameFieldNumber = 10;
    /// <summary>
    /// Strings default to empty rather than null, and the setters reject null through CheckNotNull,
    /// so the Length checks below never meet null.
    /// </summary>
    private string systemName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SystemName {
      get { return systemName_; }
      set {
        systemName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ip_address" field.</summary>
    public const int IpAddressFieldNumber = 20;
    private string ipAddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IpAddress {
      get { return ipAddress_; }
      set {
        ipAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 30;
    private global::Calvetix.SYLEDOR.PortInstrumentStatus status_ = global::Calvetix.SYLEDOR.PortInstrumentStatus.PortinstrumentstatusInvalidValue;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.PortInstrumentStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "login_status" field.</summary>
    public const int LoginStatusFieldNumber = 40;
    private global::Calvetix.SYLEDOR.PortLoginStatus loginStatus_ = global::Calvetix.SYLEDOR.PortLoginStatus.PortloginstatusInvalidValue;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.PortLoginStatus LoginStatus {
      get { return loginStatus_; }
      set {
        loginStatus_ = value;
      }
    }

    /// <summary>Field number for the "serial_no" field.</summary>
    public const int SerialNoFieldNumber = 50;
    private string serialNo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SerialNo {
      get { return serialNo_; }
      set {
        serialNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "port_no" field.</summary>
    public const int PortNoFieldNumber = 60;
    /// <summary>
    /// Zero is the unset value for PortNo, so a port number of 0 is never written and never merged
    /// over another value.
    /// </summary>
    private uint portNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint PortNo {
      get { return portNo_; }
      set {
        portNo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PortInformationDetail);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PortInformationDetail other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares values ordinally, so two details built separately with the same text
      // compare equal.
      if (SystemName != other.SystemName) return false;
      if (IpAddress != other.IpAddress) return false;
      if (Status != other.Status) return false;
      if (LoginStatus != other.LoginStatus) return false;
      if (SerialNo != other.SerialNo) return false;
      if (PortNo != other.PortNo) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each field contributes to the hash only when it is set, which matches Equals: two empty
      // details both hash to 1.
      if (SystemName.Length != 0) hash ^= SystemName.GetHashCode();
      if (IpAddress.Length != 0) hash ^= IpAddress.GetHashCode();
      if (Status != global::Calvetix.SYLEDOR.PortInstrumentStatus.PortinstrumentstatusInvalidValue) hash ^= Status.GetHashCode();
      if (LoginStatus != global::Calvetix.SYLEDOR.PortLoginStatus.PortloginstatusInvalidValue) hash ^= LoginStatus.GetHashCode();
      if (SerialNo.Length != 0) hash ^= SerialNo.GetHashCode();
      if (PortNo != 0) hash ^= PortNo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SystemName.Length != 0) {
        // 82 = field 10 × 8 + wire type 2, the length-delimited string tag, which fits in one
        // byte.
        output.WriteRawTag(82);
        output.WriteString(SystemName);
      }
      if (IpAddress.Length != 0) {
        output.WriteRawTag(162, 1);
        output.WriteString(IpAddress);
      }
      if (Status != global::Calvetix.SYLEDOR.PortInstrumentStatus.PortinstrumentstatusInvalidValue) {
        // Field 30 as a varint gives 30 × 8 = 240. That is above 127, so it is written as 240 &
        // 127 = 112 plus the continuation bit (240), then 240 >> 7 = 1.
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) Status);
      }
      if (LoginStatus != global::Calvetix.SYLEDOR.PortLoginStatus.PortloginstatusInvalidValue) {
        // Field 40 gives 40 × 8 = 320. Its bytes are 320 & 127 = 64 plus 128 = 192, then 320 >> 7
        // = 2, and ReadTag later returns the combined value 320.
        output.WriteRawTag(192, 2);
        output.WriteEnum((int) LoginStatus);
      }
      if (SerialNo.Length != 0) {
        // Field 50 as a string gives 50 × 8 + 2 = 402, written as bytes 146 and 3.
        output.WriteRawTag(146, 3);
        output.WriteString(SerialNo);
      }
      if (PortNo != 0) {
        // Field 60 as a varint gives 60 × 8 = 480, written as bytes 224 and 3.
        output.WriteRawTag(224, 3);
        output.WriteUInt32(PortNo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SystemName.Length != 0) {
        // Every field numbered 20 or above has a two-byte tag, so only SystemName adds 1 here.
        // These counts must match the raw tags in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SystemName);
      }
      if (IpAddress.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(IpAddress);
      }
      if (Status != global::Calvetix.SYLEDOR.PortInstrumentStatus.PortinstrumentstatusInvalidValue) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (LoginStatus != global::Calvetix.SYLEDOR.PortLoginStatus.PortloginstatusInvalidValue) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LoginStatus);
      }
      if (SerialNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNo);
      }
      if (PortNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PortNo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PortInformationDetail other) {
      if (other == null) {
        return;
      }
      // Only set fields of the source are copied, so merging an empty detail changes nothing and a
      // later merge wins for each field it sets.
      if (other.SystemName.Length != 0) {
        SystemName = other.SystemName;
      }
      if (other.IpAddress.Length != 0) {
        IpAddress = other.IpAddress;
      }
      if (other.Status != global::Calvetix.SYLEDOR.PortInstrumentStatus.PortinstrumentstatusInvalidValue) {
        Status = other.Status;
      }
      if (other.LoginStatus != global::Calvetix.SYLEDOR.PortLoginStatus.PortloginstatusInvalidValue) {
        LoginStatus = other.LoginStatus;
      }
      if (other.SerialNo.Length != 0) {
        SerialNo = other.SerialNo;
      }
      if (other.PortNo != 0) {
        PortNo = other.PortNo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. The cases compare the whole
      // decoded tag, so field 30 matches 240 and field 40 matches 320, not their first wire bytes.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped, so input carrying extra fields still parses.
            input.SkipLastField();
            break;
          case 82: {
            // Strings go through the property setters with their null check. The enums at 474 and
            // 478 are stored straight into their fields with an unchecked cast, so unknown numbers
            // survive.
            SystemName = input.ReadString();
            break;
          }
          case 162: {
            IpAddress = input.ReadString();
            break;
          }
          case 240: {
            status_ = (global::Calvetix.SYLEDOR.PortInstrumentStatus) input.ReadEnum();
            break;
          }
          case 320: {
            loginStatus_ = (global::Calvetix.SYLEDOR.PortLoginStatus) input.ReadEnum();
            break;
          }
          case 402: {
            SerialNo = input.ReadString();
            break;
          }
          case 480: {
            // When a field occurs more than once in the input, the last value read wins.
            PortNo = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
