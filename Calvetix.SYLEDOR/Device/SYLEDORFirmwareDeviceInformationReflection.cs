#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareDeviceInformation.proto</summary>
  public static class SYLEDORFirmwareDeviceInformationReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareDeviceInformation.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static SYLEDORFirmwareDeviceInformationReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNTUUNMRmlybXdhcmVEZXZpY2VJbmZvcm1hdGlvbi5wcm90bxIUU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UaG1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90byL1",
            "AQoRRGV2aWNlSW5mb3JtYXRpb24SLAoMaW5mb192ZXJzaW9uGAogASgOMhYu",
            "U2hpbWFkenUuU1FDTC5WZXJzaW9uEi4KC2RldmljZV90eXBlGBQgASgOMhku",
            "U2hpbWFkenUuU1FDTC5EZXZpY2VUeXBlEhEKCXNlcmlhbF9ObxgeIAEoCRIT",
            "CgtkZXZpY2VfbmFtZRgoIAEoCRISCgpGV192ZXJzaW9uGDIgASgJEjEKEm1h",
            "bmlmYWN0dXJpbmdfZGF0ZRg8IAEoCzIVLlNoaW1hZHp1LlNRQ0wuRGF0ZUZX",
            "EhMKC01BQ19hZGRyZXNzGEYgASgJYgZwcm90bzM="));
      // Passing SYLEDORCommonDefinitionsReflection.Descriptor reads it first, so that file's types
      // exist before this one is built. null means the file declares no enums. The seven property
      // names must keep the message's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.DeviceInformation), global::Calvetix.SYLEDOR.Device.DeviceInformation.Parser, new[]{ "InfoVersion", "DeviceType", "SerialNo", "DeviceName", "FWVersion", "ManifacturingDate", "MACAddress" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
