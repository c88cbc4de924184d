/*
 * Builds and caches the file descriptor for the CommunicationEngineState enum and exposes it
 * through Descriptor. It follows the same steps as the other enum-only holders: parse the embedded
 * descriptor bytes, pass no dependencies and bind the one enum type. Because it needs no other
 * holder's descriptor, it can be built on its own, in any order relative to the rest.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIACommunicationEngineState.proto</summary>
  public static class MIVILIACommunicationEngineStateReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor writes this, so every read of Descriptor returns the same
    /// object.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first access to any static member. If parsing throws, the class stays
    /// unusable for the rest of the run, and each access surfaces TypeInitializationException.
    /// </summary>
    static MIVILIACommunicationEngineStateReflection() {
      // GeneratedClrTypeInfo maps CLR types to descriptor entries by position. Its enum list holds
      // one entry, CommunicationEngineState, and the null message list means the file defines no
      // message types. The enum's values live only in the bytes; this list carries just the set of
      // enum types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "CiJHTU5UQ29tbXVuaWNhdGlvbkVuZ2luZVN0YXRlLnByb3RvEg1TaGltYWR6" +
              "dS5HTU5UKoYIChhDb21tdW5pY2F0aW9uRW5naW5lU3RhdGUSKgomQ09NTVVO" +
              "SUNBVElPTkVOR0lORVNUQVRFX05vdF9Db25uZWN0ZWQQABIoCiRDT01NVU5J" +
              "Q0FUSU9ORU5HSU5FU1RBVEVfUG9ydF9PcGVuZWQQChIoCiRDT01NVU5JQ0FU" +
              "SU9ORU5HSU5FU1RBVEVfSW5pdGlhbGl6ZWQQFBIvCitDT01NVU5JQ0FUSU9O" +
              "RU5HSU5FU1RBVEVfSW5zdHJ1bWVudF9TdG9wcGVkECgSJwojQ09NTVVOSUNB" +
              "VElPTkVOR0lORVNUQVRFX1dhaXRWYWNjdW0QNxIwCixDT01NVU5JQ0FUSU9O" +
              "RU5HSU5FU1RBVEVfSW5zdHJ1bWVudF9VbnN0YWJsZRBGEi4KKkNPTU1VTklD" +
              "QVRJT05FTkdJTkVTVEFURV9JbnN0cnVtZW50X1N0YWJsZRBQEjQKMENPTU1V" +
              "TklDQVRJT05FTkdJTkVTVEFURV9BY3F1aXNpdGlvbl9NZXRob2RfU2VudBBk" +
              "EjEKLUNPTU1VTklDQVRJT05FTkdJTkVTVEFURV9BY3F1aXNpdGlvbl9VbnN0" +
              "YWJsZRBuEi8KK0NPTU1VTklDQVRJT05FTkdJTkVTVEFURV9BY3F1aXNpdGlv" +
              "bl9TdGFibGUQeBIxCixDT01NVU5JQ0FUSU9ORU5HSU5FU1RBVEVfQWNxdWlz" +
              "aXRpb25fUnVubmluZxCCARI0Ci9DT01NVU5JQ0FUSU9ORU5HSU5FU1RBVEVf" +
              "QWNxdWlzaXRpb25fRmluYWxpemluZxCMARIyCi1DT01NVU5JQ0FUSU9ORU5H" +
              "SU5FU1RBVEVfQWNxdWlzaXRpb25fQWJvcnRpbmcQlgESNwoyQ09NTVVOSUNB" +
              "VElPTkVOR0lORVNUQVRFX01hbnVhbF9UdW5pbmdfTWV0aG9kX1NlbnQQ+gES" +
              "MwouQ09NTVVOSUNBVElPTkVOR0lORVNUQVRFX01hbnVhbF9UdW5pbmdfUnVu" +
              "bmluZxCEAhI8CjdDT01NVU5JQ0FUSU9ORU5HSU5FU1RBVEVfTWFudWFsX0Fj" +
              "cXVpc2l0aW9uX01ldGhvZF9TZW50EI4CEjgKM0NPTU1VTklDQVRJT05FTkdJ" +
              "TkVTVEFURV9NYW51YWxfQWNxdWlzaXRpb25fUnVubmluZxCYAhIuCilDT01N" +
              "VU5JQ0FUSU9ORU5HSU5FU1RBVEVfRmlybXdhcmVVcGRhdGluZxCgBhIvCipD" +
              "T01NVU5JQ0FUSU9ORU5HSU5FU1RBVEVfRmlybXdhcmVSZWJvb3RpbmcQhAcS" +
              "MAorQ09NTVVOSUNBVElPTkVOR0lORVNUQVRFX0Zpcm13YXJlRGlzY29ubmVj" +
              "dBDoB2IGcHJvdG8z"),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.CommunicationEngineState), }, null));
    }
    #endregion
  }
}

#endregion Designer generated code
