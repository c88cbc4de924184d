/*
 * Builds the protobuf file descriptor for the peak check result message once, in the static
 * constructor, from embedded base64 descriptor bytes that depend on no other descriptor. It then
 * binds the PeakCheckResult class, its parser and four property names to the message in that
 * descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>
  ///Holder for reflection information generated from Device/MIVILIAFirmwarePeakCheckResult.proto
  /// </summary>
  public static class MIVILIAFirmwarePeakCheckResultReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before any access to
    /// Descriptor, so readers always see it set.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static MIVILIAFirmwarePeakCheckResultReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihEZXZpY2UvR01OVEZpcm13YXJlUGVha0NoZWNrUmVzdWx0LnByb3RvEhRT",
            "aGltYWR6dS5HTU5ULkRldmljZSJyCg9QZWFrQ2hlY2tSZXN1bHQSDwoHbXpf",
            "MTBtdRgKIAEoDRIRCglpbnRlbnNpdHkYFCABKA0SGgoSbXpfZGlmZmVyZW5j",
            "ZV8xMG11GB4gASgFEh8KF2Z1bGxfd2lkdGhfaGFsZl9tYXhpbXVtGCggASgC",
            "YgZwcm90bzM="));
      // The property names must match the message's fields in order. The null arguments mean no
      // file-level enums, oneofs, nested enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.PeakCheckResult), global::Calvetix.MIVILIA.Device.PeakCheckResult.Parser, new[]{ "Mz10Mu", "Intensity", "MzDifference10Mu", "FullWidthHalfMaximum" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
