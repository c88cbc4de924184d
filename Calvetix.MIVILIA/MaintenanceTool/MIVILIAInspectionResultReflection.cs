/*
 * Builds the protobuf file descriptor for the maintenance-tool inspection schema once per process
 * and exposes it through Descriptor. The static constructor decodes an embedded base64 block into
 * the serialized descriptor and links it to the Device common-definitions descriptor it depends
 * on. It also binds the schema's three enums and ten message types to their CLR classes by
 * position. The only state is the descriptor field, written once during type initialization and
 * only read afterwards.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.MaintenanceTool {
  /// <summary>Holder for reflection information generated from MaintenanceTool/MIVILIAInspectionResult.proto</summary>
  public static class MIVILIAInspectionResultReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only by the static constructor. The runtime runs that constructor before the first
    /// access to any static member, so readers never see null; if the constructor throws, every
    /// later access raises TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>File descriptor for MaintenanceTool/MIVILIAInspectionResult.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // A plain read of the cached field. No locking is needed, because the runtime finishes the
      // static constructor once before this getter runs on any thread.
      get {
        return descriptor;
      }
    }

    /// <summary>
    /// The steps run in a fixed order: reading the dependency's Descriptor runs that class's own
    /// static initialization, the base64 text is decoded into bytes, and FromGeneratedCode builds
    /// and cross-links the descriptor. A failure at any step, such as malformed base64 raising
    /// FormatException, leaves this class unusable for the rest of the process.
    /// </summary>
    static MIVILIAInspectionResultReflection() {
      // The GeneratedClrTypeInfo arguments pair with the schema by position. The first array lists
      // the file's top-level enums in declaration order. Each nested entry gives one message
      // class, its parser and its property names in field order. The three nulls stand for oneof
      // names, nested enums and nested messages, and none of these ten messages has any of those.
      // Reordering or dropping an entry, or renaming a property without changing the embedded
      // schema, breaks the mapping between schema and classes.
      descriptor =
          pbr::FileDescriptor.FromGeneratedCode(System.Convert.FromBase64String("CipNYWludGVuYW5jZVRvb2wvR01OVEluc3BlY3Rpb25SZXN1bHQucHJvdG8S"
             + "HVNoaW1hZHp1LkdNTlQuTWFpbnRlbmFuY2VUb29sGipEZXZpY2UvR01OVEZp"
             + "cm13YXJlQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8iuQIKF0luc3BlY3Rpb25S"
             + "ZXN1bHRTdW1tYXJ5ElAKC3RlbXBlcmF0dXJlGAogASgLMjsuU2hpbWFkenUu"
             + "R01OVC5NYWludGVuYW5jZVRvb2wuVGVtcGVyYXR1cmVJbnNwZWN0aW9uUmVz"
             + "dWx0cxI+CgJyZhgUIAEoCzIyLlNoaW1hZHp1LkdNTlQuTWFpbnRlbmFuY2VU"
             + "b29sLlJGSW5zcGVjdGlvblJlc3VsdHMSSgoIZmlsYW1lbnQYHiABKAsyOC5T"
             + "aGltYWR6dS5HTU5ULk1haW50ZW5hbmNlVG9vbC5GaWxhbWVudEluc3BlY3Rp"
             + "b25SZXN1bHRzEkAKA2RldBgoIAEoCzIzLlNoaW1hZHp1LkdNTlQuTWFpbnRl"
             + "bmFuY2VUb29sLkRFVEluc3BlY3Rpb25SZXN1bHRzIr8BCg9SZXN1bHRVcGRh"
             + "dGVMb2cSPwoGcmVzdWx0GAEgASgOMi8uU2hpbWFkenUuR01OVC5NYWludGVu"
             + "YW5jZVRvb2wuSW5zcGVjdGlvblJlc3VsdBIuCgRkYXRlGAIgASgLMiAuU2hp"
             + "bWFkenUuR01OVC5EZXZpY2UuRGF0ZVRpbWVGVxI7CgRpdGVtGAogASgOMi0u"
             + "U2hpbWFkenUuR01OVC5NYWludGVuYW5jZVRvb2wuSW5zcGVjdGlvbkl0ZW0i"
             + "sgEKHFRlbXBlcmF0dXJlSW5zcGVjdGlvblJlc3VsdHMSSAoJaXNfaGVhdGVy"
             + "GAogASgLMjUuU2hpbWFkenUuR01OVC5NYWludGVuYW5jZVRvb2wuSGVhdGVy"
             + "SW5zcGVjdGlvblJlc3VsdBJICglpZl9oZWF0ZXIYFCABKAsyNS5TaGltYWR6"
             + "dS5HTU5ULk1haW50ZW5hbmNlVG9vbC5IZWF0ZXJJbnNwZWN0aW9uUmVzdWx0"
             + "IlcKE1JGSW5zcGVjdGlvblJlc3VsdHMSQAoFcXBfcmYYCiABKAsyMS5TaGlt"
             + "YWR6dS5HTU5ULk1haW50ZW5hbmNlVG9vbC5SRkluc3BlY3Rpb25SZXN1bHQi"
             + "ZgoZRmlsYW1lbnRJbnNwZWN0aW9uUmVzdWx0cxJJCghmaWxhbWVudBgKIAEo"
             + "CzI3LlNoaW1hZHp1LkdNTlQuTWFpbnRlbmFuY2VUb29sLkZpbGFtZW50SW5z"
             + "cGVjdGlvblJlc3VsdCJXChRERVRJbnNwZWN0aW9uUmVzdWx0cxI/CgNkZXQY"
             + "CiABKAsyMi5TaGltYWR6dS5HTU5ULk1haW50ZW5hbmNlVG9vbC5ERVRJbnNw"
             + "ZWN0aW9uUmVzdWx0Ip0CChZIZWF0ZXJJbnNwZWN0aW9uUmVzdWx0Ej8KBnJl"
             + "c3VsdBgBIAEoDjIvLlNoaW1hZHp1LkdNTlQuTWFpbnRlbmFuY2VUb29sLklu"
             + "c3BlY3Rpb25SZXN1bHQSOgoQdXBkYXRlX2RhdGVfdGltZRgCIAEoCzIgLlNo"
             + "aW1hZHp1LkdNTlQuRGV2aWNlLkRhdGVUaW1lRlcSSQoQbW9kdWxlX2F0dHJp"
             + "YnV0ZRgUIAEoDjIvLlNoaW1hZHp1LkdNTlQuTWFpbnRlbmFuY2VUb29sLklu"
             + "c3BlY3Rpb25Nb2R1bGUSOwoRZGF0ZV90aW1lX21vbml0b3IYMiADKAsyIC5T"
             + "aGltYWR6dS5HTU5ULkRldmljZS5EYXRlVGltZUZXIpkCChJSRkluc3BlY3Rp"
             + "b25SZXN1bHQSPwoGcmVzdWx0GAEgASgOMi8uU2hpbWFkenUuR01OVC5NYWlu"
             + "dGVuYW5jZVRvb2wuSW5zcGVjdGlvblJlc3VsdBI6ChB1cGRhdGVfZGF0ZV90"
             + "aW1lGAIgASgLMiAuU2hpbWFkenUuR01OVC5EZXZpY2UuRGF0ZVRpbWVGVxJJ"
             + "ChBtb2R1bGVfYXR0cmlidXRlGBQgASgOMi8uU2hpbWFkenUuR01OVC5NYWlu"
             + "dGVuYW5jZVRvb2wuSW5zcGVjdGlvbk1vZHVsZRI7ChFkYXRlX3RpbWVfbW9u"
             + "aXRvchgyIAMoCzIgLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkRhdGVUaW1lRlci"
             + "nwIKGEZpbGFtZW50SW5zcGVjdGlvblJlc3VsdBI/CgZyZXN1bHQYASABKA4y"
             + "Ly5TaGltYWR6dS5HTU5ULk1haW50ZW5hbmNlVG9vbC5JbnNwZWN0aW9uUmVz"
             + "dWx0EjoKEHVwZGF0ZV9kYXRlX3RpbWUYAiABKAsyIC5TaGltYWR6dS5HTU5U"
             + "LkRldmljZS5EYXRlVGltZUZXEkkKEG1vZHVsZV9hdHRyaWJ1dGUYFCABKA4y"
             + "Ly5TaGltYWR6dS5HTU5ULk1haW50ZW5hbmNlVG9vbC5JbnNwZWN0aW9uTW9k"
             + "dWxlEjsKEWRhdGVfdGltZV9tb25pdG9yGDIgAygLMiAuU2hpbWFkenUuR01O"
             + "VC5EZXZpY2UuRGF0ZVRpbWVGVyKaAgoTREVUSW5zcGVjdGlvblJlc3VsdBI/"
             + "CgZyZXN1bHQYASABKA4yLy5TaGltYWR6dS5HTU5ULk1haW50ZW5hbmNlVG9v"
             + "bC5JbnNwZWN0aW9uUmVzdWx0EjoKEHVwZGF0ZV9kYXRlX3RpbWUYAiABKAsy"
             + "IC5TaGltYWR6dS5HTU5ULkRldmljZS5EYXRlVGltZUZXEkkKEG1vZHVsZV9h"
             + "dHRyaWJ1dGUYFCABKA4yLy5TaGltYWR6dS5HTU5ULk1haW50ZW5hbmNlVG9v"
             + "bC5JbnNwZWN0aW9uTW9kdWxlEjsKEWRhdGVfdGltZV9tb25pdG9yGDIgAygL"
             + "MiAuU2hpbWFkenUuR01OVC5EZXZpY2UuRGF0ZVRpbWVGVyrgBAoQSW5zcGVj"
             + "dGlvblJlc3VsdBIOCgp1bmF0dGFjaGVkEAASEQoNbm90X2luc3BlY3RlZBAB"
             + "EgkKBXF1ZXVlEAISDgoKaW5zcGVjdGluZxADEg0KCXJlY29yZGluZxAEEgsK"
             + "B3N1Y2Nlc3MQBRIXChNmYWlsZWRfc3RhdHVzX2Vycm9yEAYSGQoVZmFpbGVk"
             + "X3N0YWJsZV90aW1lb3V0EAcSFAoQZmFpbGVkX3VuX3N0YWJsZRAIEhUKEWZh"
             + "aWxlZF9od19wcm9ibGVtEAkSHQoZZmFpbGVkX292ZXJzaG9vdF9leGNlZWRl"
             + "ZBAKEhoKFmZhaWxlZF9vdXRwdXRfZXhjZWVkZWQQCxIRCg1mYWlsZWRfb3Ro"
             + "ZXJzEAwSEgoOZmFpbGVkX2NvbW1hbmQQDRIdChlmYWlsZWRfaXNfaGVhdGVy"
             + "X2luaV90ZW1wEA4SHgoaZmFpbGVkX2lzX2hlYXRlcl91bl9zdGFibGUQDxIY"
             + "ChRmYWlsZWRfaXNfaGVhdGVyX29mZhAQEh0KGWZhaWxlZF9pZl9oZWF0ZXJf"
             + "aW5pX3RlbXAQERIeChpmYWlsZWRfaWZfaGVhdGVyX3RlbXBfcmlzZRASEhEK"
             + "DWZhaWxlZF9yZl9vZmYQExIdChlmYWlsZWRfcmZfb3V0cHV0X2V4Y2VlZGVk"
             + "EBQSGQoVZmFpbGVkX3JmX291dHB1dF96ZXJvEBUSGQoVZmFpbGVkX2ZpbDFf"
             + "dW5fc3RhYmxlEBYSGQoVZmFpbGVkX2ZpbDJfdW5fc3RhYmxlEBcSFAoQZmFp"
             + "bGVkX2RldF9ub2lzZRAYKlQKEEluc3BlY3Rpb25Nb2R1bGUSEQoNaGVhdGVy"
             + "X21vZHVsZRAAEg0KCXJmX21vZHVsZRADEhEKDXR1bmluZ19tb2R1bGUQBRIL"
             + "Cgd1bmtub3duEAYqGgoOSW5zcGVjdGlvbkl0ZW0SCAoEbm9uZRAAYgZwcm90"
             + "bzM="),
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult), typeof(global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule), typeof(global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.InspectionResultSummary), global::Calvetix.MIVILIA.MaintenanceTool.InspectionResultSummary.Parser, new[]{ "Temperature", "Rf", "Filament", "Det" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.ResultUpdateLog), global::Calvetix.MIVILIA.MaintenanceTool.ResultUpdateLog.Parser, new[]{ "Result", "Date", "Item" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults), global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults.Parser, new[]{ "IsHeater", "IfHeater" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults), global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults.Parser, new[]{ "QpRf" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResults), global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResults.Parser, new[]{ "Filament" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResults), global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResults.Parser, new[]{ "Det" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.HeaterInspectionResult), global::Calvetix.MIVILIA.MaintenanceTool.HeaterInspectionResult.Parser, new[]{ "Result", "UpdateDateTime", "ModuleAttribute", "DateTimeMonitor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResult), global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResult.Parser, new[]{ "Result", "UpdateDateTime", "ModuleAttribute", "DateTimeMonitor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult), global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResult.Parser, new[]{ "Result", "UpdateDateTime", "ModuleAttribute", "DateTimeMonitor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult), global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResult.Parser, new[]{ "Result", "UpdateDateTime", "ModuleAttribute", "DateTimeMonitor" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
