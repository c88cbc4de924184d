/*
 * Builds the protobuf file descriptor for MIVILIASysChkInfo.proto once per process and exposes it
 * through Descriptor. The static constructor base64-decodes an embedded serialized descriptor and
 * passes it to FileDescriptor.FromGeneratedCode, which binds two enum types and the
 * SysChkCondition message class to it. The message's parser and its listed property names let the
 * runtime map descriptor fields to C# properties. Because the work runs in the static constructor,
 * the descriptor is complete before the first read of Descriptor returns.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIASysChkInfo.proto</summary>
  public static class MIVILIASysChkInfoReflection {
    #region Descriptor

    /// <summary>File descriptor for MIVILIASysChkInfo.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, so it is never null once the class has been touched.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static MIVILIASysChkInfoReflection() {
      // The serialized descriptor is stored as base64 text split into concatenated pieces; it must
      // stay byte-for-byte unchanged, because any edit alters the decoded descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRHTU5UU3lzQ2hrSW5mby5wcm90bxINU2hpbWFkenUuR01OVCLQBAoPU3lz",
            "Q2hrQ29uZGl0aW9uEhYKDmlzX2NvbnN1bWFibGVzGAogASgIEhMKC2lzX21z",
            "X2NoZWNrGBQgASgIEhgKEGlzX2RldGFpbF9yZXBvcnQYHiABKAgSFAoMaXNf",
            "ZmlsYW1lbnQxGCggASgIEhQKDGlzX2ZpbGFtZW50MhgyIAEoCBIVCg1pc19p",
            "b25fc291cmNlGDwgASgIEhMKC2lzX2RldGVjdG9yGEYgASgIEhkKEWlzX2Zv",
            "cmVsaW5lX3B1bXAxGFAgASgIEh0KFWlzX2ZvcmVsaW5lX3B1bXBfb2lsMRha",
            "IAEoCBIZChFpc19mb3JlbGluZV9wdW1wMhhkIAEoCBIdChVpc19mb3JlbGlu",
            "ZV9wdW1wX29pbDIYbiABKAgSFAoMaXNfYmFzZV9saW5lGHggASgIEhAKB2lz",
            "X2xlYWsYggEgASgIEiIKGWlzX21hc3NfYXhpc19taXNhbGlnbm1lbnQYjAEg",
            "ASgIEhYKDWlzX3Jlc29sdXRpb24YlgEgASgIEhwKE2lzX3JfZl9wb3dlcl9z",
            "dXBwbHkYoAEgASgIEj0KEGF1dG9fdHVuaW5nX2V4ZWMYqgEgASgOMiIuU2hp",
            "bWFkenUuR01OVC5BdXRvVHVuaW5nRXhlY3V0aW9uEhkKEHR1bmluZ19maWxl",
            "X3BhdGgYtAEgASgJEhkKEHR1bmluZ19kYXRlX3RpbWUYvgEgASgDEhcKDnRh",
            "cmdldF9mX3dfaF9tGMgBIAEoDRIaChFpc19leGVjdXRlX3R1bmluZxjSASAB",
            "KAgqdwoTQXV0b1R1bmluZ0V4ZWN1dGlvbhIhCh1BVVRPVFVOSU5HRVhFQ1VU",
            "SU9OX05lY2Vzc2FyeRAAEh4KGkFVVE9UVU5JTkdFWEVDVVRJT05fQWx3YXlz",
            "EAESHQoZQVVUT1RVTklOR0VYRUNVVElPTl9Eb25vdBACKk0KIFN5c0Noa0Rl",
            "dmljZUNvbnRyb2xSZXF1ZXN0Tm90aWZ5EikKJVNZU0NIS0RFVklDRUNPTlRS",
            "T0xSRVFVRVNUTk9USUZZX05vbmUQAGIGcHJvdG8z"));
      // The empty dependency array means this descriptor imports no other files. Property names
      // are matched in order to the message's fields, and the three trailing nulls declare no
      // oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.AutoTuningExecution), typeof(global::Calvetix.MIVILIA.SysChkDeviceControlRequestNotify), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SysChkCondition), global::Calvetix.MIVILIA.SysChkCondition.Parser, new[]{ "IsConsumables", "IsMsCheck", "IsDetailReport", "IsFilament1", "IsFilament2", "IsIonSource", "IsDetector", "IsForelinePump1", "IsForelinePumpOil1", "IsForelinePump2", "IsForelinePumpOil2", "IsBaseLine", "IsLeak", "IsMassAxisMisalignment", "IsResolution", "IsRFPowerSupply", "AutoTuningExec", "TuningFilePath", "TuningDateTime", "TargetFWHM", "IsExecuteTuning" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
