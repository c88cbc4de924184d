/*
 * Maps the SysChkInfoData and SysChkCondition message types and the AutoTuningExecution and
 * SysChkDeviceControlRequestNotify enum types onto one protobuf file descriptor. A static
 * constructor decodes an embedded Base64 serialized descriptor and passes it, with a table of CLR
 * types, parsers and property names, to FromGeneratedCode. The Descriptor property returns that
 * single shared instance. The runtime runs the static constructor once, before the first access to
 * Descriptor, so callers need no set-up call.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  public static class SYLEDORSysChkInfoReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The string pieces are joined and decoded in one step into the serialized descriptor bytes. A
    /// malformed Base64 string makes FromBase64String throw a FormatException, which surfaces as a
    /// TypeInitializationException on the first use of this class.
    /// </summary>
    static SYLEDORSysChkInfoReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRTUUNMU3lzQ2hrSW5mby5wcm90bxINU2hpbWFkenUuU1FDTCLLAgoOU3lz",
            "Q2hrSW5mb0RhdGESHQoVcm90YXJ5X3B1bXBfdXNlZF90aW1lGAogASgNEiEK",
            "GXJvdGFyeV9wdW1wX29pbF91c2VkX3RpbWUYFCABKA0SHAoUdHVyYm9fcHVt",
            "cF91c2VkX3RpbWUYHiABKA0SGgoSZGV0ZWN0b3JfdXNlZF90aW1lGCggASgN",
            "EiIKGm1zX3NoaWZ0X2xvd19jcml0ZXJpYV8xMG11GDIgASgNEiMKG21zX3No",
            "aWZ0X2hpZ2hfY3JpdGVyaWFfMTBtdRg8IAEoDRIbChNyZXNvbHV0aW9uX2Ny",
            "aXRlcmlhGEYgASgCEhoKEmludGVuc2l0eV9jcml0ZXJpYRhQIAEoDRIcChRu",
            "ZWdhdGl2ZV9tel9sb3dfMTBtdRhaIAEoDRIdChVuZWdhdGl2ZV9tel9oaWdo",
            "XzEwbXUYZCABKA0ipgIKD1N5c0Noa0NvbmRpdGlvbhIWCg5pc19jb25zdW1h",
            "YmxlcxgKIAEoCBITCgtpc19tc19jaGVjaxgUIAEoCBIYChBpc19kZXRhaWxf",
            "cmVwb3J0GB4gASgIEhwKFGlzX3ZhY3V1bV9jb250cm9sbGVyGCggASgIEiEK",
            "GWlzX3RlbXBlcmF0dXJlX2NvbnRyb2xsZXIYMiABKAgSIQoZaXNfbWFzc19h",
            "eGlzX21pc2FsaWdubWVudBg8IAEoCBIVCg1pc19yZXNvbHV0aW9uGEYgASgI",
            "EhMKC2lzX3N0cmVuZ3RoGFAgASgIEjwKEGF1dG9fdHVuaW5nX2V4ZWMYWiAB",
            "KA4yIi5TaGltYWR6dS5TUUNMLkF1dG9UdW5pbmdFeGVjdXRpb24qdwoTQXV0",
            "b1R1bmluZ0V4ZWN1dGlvbhIhCh1BVVRPVFVOSU5HRVhFQ1VUSU9OX05lY2Vz",
            "c2FyeRAAEh4KGkFVVE9UVU5JTkdFWEVDVVRJT05fQWx3YXlzEAESHQoZQVVU",
            "T1RVTklOR0VYRUNVVElPTl9Eb25vdBACKn4KIFN5c0Noa0RldmljZUNvbnRy",
            "b2xSZXF1ZXN0Tm90aWZ5EikKJVNZU0NIS0RFVklDRUNPTlRST0xSRVFVRVNU",
            "Tk9USUZZX05vbmUQABIvCitTWVNDSEtERVZJQ0VDT05UUk9MUkVRVUVTVE5P",
            "VElGWV9MQ1B1bXBTdG9wEAFiBnByb3RvMw=="));
      // The empty array means this descriptor imports no other proto file. The first
      // GeneratedClrTypeInfo argument lists the enum types, and the nested array lists the
      // messages, each with its parser and property names. These orders must match the enum,
      // message and field order inside the descriptor bytes, because generated message classes,
      // such as those in the other files here, fetch their descriptor by index from MessageTypes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.AutoTuningExecution), typeof(global::Calvetix.SYLEDOR.SysChkDeviceControlRequestNotify), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SysChkInfoData), global::Calvetix.SYLEDOR.SysChkInfoData.Parser, new[]{ "RotaryPumpUsedTime", "RotaryPumpOilUsedTime", "TurboPumpUsedTime", "DetectorUsedTime", "MsShiftLowCriteria10Mu", "MsShiftHighCriteria10Mu", "ResolutionCriteria", "IntensityCriteria", "NegativeMzLow10Mu", "NegativeMzHigh10Mu" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SysChkCondition), global::Calvetix.SYLEDOR.SysChkCondition.Parser, new[]{ "IsConsumables", "IsMsCheck", "IsDetailReport", "IsVacuumController", "IsTemperatureController", "IsMassAxisMisalignment", "IsResolution", "IsStrength", "AutoTuningExec" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
