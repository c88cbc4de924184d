/*
 * Builds and caches the file descriptor for the CommunicationEngineEvent enum, the file's only
 * type, and exposes it through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIACommunicationEngineEvent.proto</summary>
  public static class MIVILIACommunicationEngineEventReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor below assigns this, and the runtime runs that constructor before
    /// Descriptor is first read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      // Every read returns the same cached instance.
      get { return descriptor; }
    }
    static MIVILIACommunicationEngineEventReflection() {
      // No imports are passed, so this descriptor stands alone. The type list has one entry, which
      // must stay matched to the single enum in the serialized bytes, and null means there are no
      // messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "CiJHTU5UQ29tbXVuaWNhdGlvbkVuZ2luZUV2ZW50LnByb3RvEg1TaGltYWR6" +
              "dS5HTU5UKp0DChhDb21tdW5pY2F0aW9uRW5naW5lRXZlbnQSLgoqQ09NTVVO" +
              "SUNBVElPTkVOR0lORUVWRU5UX0FjcXVpc2l0aW9uX1JlYWR5EAASMAosQ09N" +
              "TVVOSUNBVElPTkVOR0lORUVWRU5UX0FjcXVpc2l0aW9uX1N0YXJ0ZWQQChIw" +
              "CixDT01NVU5JQ0FUSU9ORU5HSU5FRVZFTlRfQWNxdWlzaXRpb25fQWJvcnRl" +
              "ZBAUEi4KKkNPTU1VTklDQVRJT05FTkdJTkVFVkVOVF9BY3F1aXNpdGlvbl9F" +
              "bmRlZBAeEiwKJ0NPTU1VTklDQVRJT05FTkdJTkVFVkVOVF9Db25maWdfQ2hh" +
              "bmdlZBDIARIoCiNDT01NVU5JQ0FUSU9ORU5HSU5FRVZFTlRfQ2xvc2VfUG9y" +
              "dBCQAxIyCi1DT01NVU5JQ0FUSU9ORU5HSU5FRVZFTlRfU3lzdGVtX0NoZWNr" +
              "X1N0b3BwZWQQ9AMSMQosQ09NTVVOSUNBVElPTkVOR0lORUVWRU5UX0F1dG9f" +
              "VHVuaW5nX1N0b3BwZWQQ2ARiBnByb3RvMw=="),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.CommunicationEngineEvent), }, null));
    }
    #endregion
  }
}

#endregion Designer generated code
