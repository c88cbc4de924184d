#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from SYLEDORReplicationRawData.proto</summary>
  public static class SYLEDORReplicationRawDataReflection {
    #region Descriptor
    /// <summary>
    /// Descriptor is never null when read, because the static constructor has assigned it by then.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Reading the three dependency Descriptor properties runs their own static constructors first.
    /// Each dependency must already be built before this descriptor can resolve the message and
    /// enum types it refers to.
    /// </summary>
    static SYLEDORReplicationRawDataReflection() {
      // The base64 text joins to one serialized descriptor. It is decoded as it stands, and a
      // malformed string would throw FormatException in the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxTUUNMUmVwbGljYXRpb25SYXdEYXRhLnByb3RvEg1TaGltYWR6dS5TUUNM",
            "GhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8aFlNRQ0xDaHJvbWF0b2dy",
            "YW0ucHJvdG8aGlNRQ0xDZW50cm9pZFNwZWN0cnVtLnByb3RvIvsBCiBSZXBs",
            "aWNhdGlvblNlcnZlclRvQ2xpZW50UmF3RGF0YRJSCh5jZW50cm9pZF9zcGVj",
            "dHJ1bV9kaXNwbGF5X2RhdGEYCiABKAsyKi5TaGltYWR6dS5TUUNMLkNlbnRy",
            "b2lkU3BlY3RydW1EaXNwbGF5RGF0YRJJChljaHJvbWF0b2dyYW1fZGlzcGxh",
            "eV9kYXRhGBQgAygLMiYuU2hpbWFkenUuU1FDTC5DaHJvbWF0b2dyYW1EaXNw",
            "bGF5RGF0YRIWCg5sYXRlc3Rfc2Nhbl9ubxgyIAEoDRIgChhsYXRlc3RfcmV0",
            "ZW50aW9uX3RpbWVfbXMYPCABKAUiewocQ2hyb21hdG9ncmFtRGlzcGxheVBh",
            "cmFtZXRlchIQCghldmVudF9ubxgKIAEoBRJJCgxldmVyeV9jb2x1bW4YFCAD",
            "KAsyMy5TaGltYWR6dS5TUUNMLkNocm9tYXRvZ3JhbURpc3BsYXlQYXJhbWV0",
            "ZXJJbkNvbHVtbiJ5CiRDaHJvbWF0b2dyYW1EaXNwbGF5UGFyYW1ldGVySW5D",
            "b2x1bW4SOgoRY2hyb21hdG9ncmFtX3R5cGUYCiABKA4yHy5TaGltYWR6dS5T",
            "UUNMLkNocm9tYXRvZ3JhbVR5cGUSFQoNbXpfMF8wMDAxdW5pdBgeIAEoBSI5",
            "CiBDZW50cm9pZFNwZWN0cnVtRGlzcGxheVBhcmFtZXRlchIVCg1ldmVudF9u",
            "b19saXN0GAogAygFIkwKF0Nocm9tYXRvZ3JhbURpc3BsYXlEYXRhEjEKDGV2",
            "ZXJ5X2NvbHVtbhgKIAMoCzIbLlNoaW1hZHp1LlNRQ0wuQ2hyb21hdG9ncmFt",
            "IsMBChtDZW50cm9pZFNwZWN0cnVtRGlzcGxheURhdGESOAoPY2VudHJvaWRf",
            "Z3JhcGgxGAogASgLMh8uU2hpbWFkenUuU1FDTC5DZW50cm9pZFNwZWN0cnVt",
            "EjgKD2NlbnRyb2lkX2dyYXBoMhgUIAEoCzIfLlNoaW1hZHp1LlNRQ0wuQ2Vu",
            "dHJvaWRTcGVjdHJ1bRIXCg9ldmVudF9ub19ncmFwaDEYHiABKAUSFwoPZXZl",
            "bnRfbm9fZ3JhcGgyGCggASgFYgZwcm90bzM="));
      // The type infos are matched by position to the messages in the descriptor, so their order
      // must not change. Each new[] lists the property names in field order. The outer null means
      // there are no file-level enums. The three trailing nulls on each message mean it has no
      // oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, global::Calvetix.SYLEDOR.SYLEDORChromatogramReflection.Descriptor, global::Calvetix.SYLEDOR.SYLEDORCentroidSpectrumReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.ReplicationServerToClientRawData), global::Calvetix.SYLEDOR.ReplicationServerToClientRawData.Parser, new[]{ "CentroidSpectrumDisplayData", "ChromatogramDisplayData", "LatestScanNo", "LatestRetentionTimeMs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.ChromatogramDisplayParameter), global::Calvetix.SYLEDOR.ChromatogramDisplayParameter.Parser, new[]{ "EventNo", "EveryColumn" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn), global::Calvetix.SYLEDOR.ChromatogramDisplayParameterInColumn.Parser, new[]{ "ChromatogramType", "Mz00001Unit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.CentroidSpectrumDisplayParameter), global::Calvetix.SYLEDOR.CentroidSpectrumDisplayParameter.Parser, new[]{ "EventNoList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.ChromatogramDisplayData), global::Calvetix.SYLEDOR.ChromatogramDisplayData.Parser, new[]{ "EveryColumn" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData), global::Calvetix.SYLEDOR.CentroidSpectrumDisplayData.Parser, new[]{ "CentroidGraph1", "CentroidGraph2", "EventNoGraph1", "EventNoGraph2" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
