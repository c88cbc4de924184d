/*
 * Builds the protobuf file descriptor for the error log messages and exposes it through
 * Descriptor. The static constructor decodes an embedded serialized descriptor and links it to the
 * common definitions descriptor it imports. It then binds the ErrorLog and ErrorLogData classes to
 * their parsers and property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareErrorLog.proto</summary>
  public static class SYLEDORFirmwareErrorLogReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the first access to
    /// Descriptor, so reads never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    static SYLEDORFirmwareErrorLogReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpTUUNMRmlybXdhcmVFcnJvckxvZy5wcm90bxIUU2hpbWFkenUuU1FDTC5E",
            "ZXZpY2UaG1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90byJACghFcnJvckxv",
            "ZxI0Cghsb2dfbGlzdBgKIAMoCzIiLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkVy",
            "cm9yTG9nRGF0YSJ5CgxFcnJvckxvZ0RhdGESJwoEZGF0ZRgKIAEoCzIZLlNo",
            "aW1hZHp1LlNRQ0wuRGF0ZVRpbWVGVxIXCg9lbGFwc2VfdGltZV9zZWMYFCAB",
            "KA0SEgoKZXJyb3JfY29kZRgeIAEoDRITCgtlcnJvcl92YWx1ZRgoIAEoAmIG",
            "cHJvdG8z"));
      // Reading the common definitions Descriptor here forces that class's initialization first,
      // and each property-name array must follow the field order of its message in the decoded
      // descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.ErrorLog), global::Calvetix.SYLEDOR.Device.ErrorLog.Parser, new[]{ "LogList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.ErrorLogData), global::Calvetix.SYLEDOR.Device.ErrorLogData.Parser, new[]{ "Date", "ElapseTimeSec", "ErrorCode", "ErrorValue" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
