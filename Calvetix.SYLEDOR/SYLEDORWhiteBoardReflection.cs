/*
 * Builds the protobuf file descriptor for the WhiteBoard message, once per process, in a static
 * constructor that reads embedded descriptor bytes. It links this descriptor to the
 * instrument-status and configuration descriptors it imports. It also registers the WhiteBoard
 * type and its parser, mapping the message's two fields, in order, to the InstrumentStatus and
 * Config properties.
 */
#pragma warning disable 1591, 0612, 12101, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from Calvetix/SYLEDOR/WhiteBoard.proto</summary>
  public static class SYLEDORWhiteBoardReflection {

    #region Descriptor
    /// <summary>File descriptor for Calvetix/SYLEDOR/WhiteBoard.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the first read of
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static SYLEDORWhiteBoardReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRTUUNMV2hpdGVCb2FyZC5wcm90bxINU2hpbWFkenUuU1FDTBoiU1FDTEZp",
            "cm13YXJlSW5zdHJ1bWVudFN0YXR1cy5wcm90bxofU1FDTEZpcm13YXJlQ29u",
            "ZmlndXJhdGlvbi5wcm90byKOAQoKV2hpdGVCb2FyZBJBChFpbnN0cnVtZW50",
            "X3N0YXR1cxgKIAEoCzImLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkluc3RydW1l",
            "bnRTdGF0dXMSPQoGY29uZmlnGBQgASgLMi0uU2hpbWFkenUuU1FDTC5EZXZp",
            "Y2UuSW5zdHJ1bWVudENvbmZpZ3VyYXRpb25iBnByb3RvMw=="));
      // The two dependency descriptors are required because the decoded descriptor imports their
      // files; reading their Descriptor properties runs their static constructors first.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.WhiteBoard), global::Calvetix.SYLEDOR.WhiteBoard.Parser, new[]{ "InstrumentStatus", "Config" }, null, null, null)
          }));
    }
    #endregion
  }

}

#endregion Designer generated code
