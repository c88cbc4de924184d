/*
 * Builds the protobuf file descriptor for a single message schema and binds it to the
 * PeakCheckResult type, its parser and its four property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwarePeakCheckResult.proto</summary>
  public static class SYLEDORFirmwarePeakCheckResultReflection {

    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwarePeakCheckResult.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before Descriptor is first read; it decodes the base64 text into the bytes of a
    /// serialized file descriptor.
    /// </summary>
    static SYLEDORFirmwarePeakCheckResultReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTUUNMRmlybXdhcmVQZWFrQ2hlY2tSZXN1bHQucHJvdG8SFFNoaW1hZHp1",
            "LlNRQ0wuRGV2aWNlInIKD1BlYWtDaGVja1Jlc3VsdBIPCgdtel8xMG11GAog",
            "ASgNEhEKCWludGVuc2l0eRgUIAEoDRIaChJtel9kaWZmZXJlbmNlXzEwbXUY",
            "HiABKAUSHwoXZnVsbF93aWR0aF9oYWxmX21heGltdW0YKCABKAJiBnByb3Rv",
            "Mw=="));
      // The empty dependency array means this schema needs no other descriptor, and the null enum
      // list means it registers no enums. The property names are bound to the message's fields in
      // order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakCheckResult), global::Calvetix.SYLEDOR.Device.PeakCheckResult.Parser, new[]{ "Mz10Mu", "Intensity", "MzDifference10Mu", "FullWidthHalfMaximum" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
