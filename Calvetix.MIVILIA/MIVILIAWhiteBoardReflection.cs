/*
 * Builds the reflection FileDescriptor for a schema that defines the WhiteBoard message, once per
 * process in the static constructor. It uses an embedded serialized descriptor plus the
 * descriptors of the two files that schema depends on. Schema metadata is then reached through the
 * Descriptor property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {
  /// <summary>Holder for reflection information generated from MIVILIAWhiteBoard.proto</summary>
  public static class MIVILIAWhiteBoardReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static MIVILIAWhiteBoardReflection() {
      // Base64 text of the serialized file descriptor; it must stay in step with the message
      // classes registered below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRHTU5UV2hpdGVCb2FyZC5wcm90bxINU2hpbWFkenUuR01OVBopRGV2aWNl",
            "L0dNTlRGaXJtd2FyZUluc3RydW1lbnRTdGF0dXMucHJvdG8aJkRldmljZS9H",
            "TU5URmlybXdhcmVDb25maWd1cmF0aW9uLnByb3RvIpYBCgpXaGl0ZUJvYXJk",
            "EkUKEWluc3RydW1lbnRfc3RhdHVzGAogASgLMiouU2hpbWFkenUuR01OVC5E",
            "ZXZpY2UuSW5zdHJ1bWVudFN0YXR1c01TTlQSQQoGY29uZmlnGBQgASgLMjEu",
            "U2hpbWFkenUuR01OVC5EZXZpY2UuSW5zdHJ1bWVudENvbmZpZ3VyYXRpb25N",
            "U05UYgZwcm90bzM="));
      // Reading the two dependency descriptors runs their own static initialization first. The
      // type info maps WhiteBoard to its parser and to the properties InstrumentStatus and Config,
      // in field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.WhiteBoard), global::Calvetix.MIVILIA.WhiteBoard.Parser, new[]{ "InstrumentStatus", "Config" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion
#pragma warning restore 1591, 0612, 3021
