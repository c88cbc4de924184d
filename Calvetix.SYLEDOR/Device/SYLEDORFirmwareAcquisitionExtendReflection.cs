/*
 * Builds the protobuf file descriptor for the message type AcquisitionExtend from embedded
 * serialized descriptor bytes and exposes it through Descriptor. The build happens once, the first
 * time the class is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareAcquisitionExtend.proto</summary>
  public static class SYLEDORFirmwareAcquisitionExtendReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareAcquisitionExtend.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The static constructor finishes building the FileDescriptor before Descriptor can be read,
    /// so callers never see the backing field unset.
    /// </summary>
    static SYLEDORFirmwareAcquisitionExtendReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNTUUNMRmlybXdhcmVBY3F1aXNpdGlvbkV4dGVuZC5wcm90bxIUU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UiQwoRQWNxdWlzaXRpb25FeHRlbmQSFAoMZXZlbnRf",
            "bnVtYmVyGAogASgNEhgKEGV4dGVuZF90aW1lX21zZWMYHiABKA1iBnByb3Rv",
            "Mw=="));
      // No dependency descriptors are passed. The single type entry binds AcquisitionExtend and
      // its Parser to the property names EventNumber and ExtendTimeMsec, which must match that
      // class's properties for reflection to find them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AcquisitionExtend), global::Calvetix.SYLEDOR.Device.AcquisitionExtend.Parser, new[]{ "EventNumber", "ExtendTimeMsec" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
