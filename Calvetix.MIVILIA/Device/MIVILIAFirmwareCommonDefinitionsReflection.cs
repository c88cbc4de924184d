#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>Holder for reflection information generated from Device/MIVILIAFirmwareCommonDefinitions.proto</summary>
  public static class MIVILIAFirmwareCommonDefinitionsReflection {

    #region Descriptor
    /// <summary>
    /// Gives callers the parsed descriptor shared by every enum and message listed in the
    /// constructor. Reading it runs the static constructor first if it has not yet run, so under
    /// normal startup callers never see the field's default null. If that constructor threw, every
    /// later access to this property throws TypeInitializationException instead of returning a
    /// value, and the runtime does not retry.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field directly, with no lazy check, lock or copy. By the time this body runs,
      // the type initializer has already finished assigning the field.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only inside the static constructor, and nothing else in this class writes it. It is
    /// not marked readonly, so the single-assignment rule is kept by convention rather than
    /// enforced by the compiler. Any edit that adds another writer must keep every caller of
    /// Descriptor seeing the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this type initializer once per application domain, before the first access
    /// to any static member. It blocks other threads until it finishes, so concurrent first reads
    /// of Descriptor all get the same fully built instance. The work happens in two steps, decoding
    /// and then building. Both must succeed before the field is assigned, so a failure in either
    /// step leaves the field null and the class unusable for the life of the process.
    /// </summary>
    static MIVILIAFirmwareCommonDefinitionsReflection() {
      // The fragments are concatenated in the order listed and only then Base64-decoded, so the
      // points where the text is split carry no meaning. Reordering, dropping or editing any
      // fragment changes the decoded bytes and corrupts the descriptor, even if each piece still
      // looks like valid Base64 on its own. A bad character or a wrong total length makes
      // Convert.FromBase64String throw FormatException, which reaches callers as a
      // TypeInitializationException on their first use of the class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CipEZXZpY2UvR01OVEZpcm13YXJlQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8S",
            "FFNoaW1hZHp1LkdNTlQuRGV2aWNlImIKEEV2ZW50Vm9sdGFnZU1TTlQSNwoK",
            "dm9sdGFnZV9JRBgKIAEoDjIjLlNoaW1hZHp1LkdNTlQuRGV2aWNlLk1TTlRW",
            "b2x0YWdlSUQSFQoNdm9sdGFnZV92YWx1ZRgUIAEoAiJYCg9VbmlvblR5cGVf",
            "MzJiaXQSEwoJdWludF90eXBlGAogASgNSAASEgoIaW50X3R5cGUYFCABKAVI",
            "ABIUCgpmbG9hdF90eXBlGB4gASgCSABCBgoEdHlwZSIyCgZEYXRlRlcSDAoE",
            "eWVhchgKIAEoBRINCgVtb250aBgUIAEoBRILCgNkYXkYHiABKAUiZAoKRGF0",
            "ZVRpbWVGVxIMCgR5ZWFyGAogASgFEg0KBW1vbnRoGBQgASgFEgsKA2RheRge",
            "IAEoBRIMCgRob3VyGCggASgFEg4KBm1pbnV0ZRgyIAEoBRIOCgZzZWNvbmQY",
            "PCABKAUq3gMKCkFuc3dlckNvZGUSFgoSQU5TV0VSQ09ERV9zdWNjZWVkEAAS",
            "HwoZQU5TV0VSQ09ERV91bmRlZmluZV9lcnJvchCb/wMSIAoaQU5TV0VSQ09E",
            "RV9kZXZpY2VfaWRfZXJyb3IQmv8DEiAKGkFOU1dFUkNPREVfZGF0YV9zaXpl",
            "X2Vycm9yEJn/AxIkCh5BTlNXRVJDT0RFX3VuZGVmX2NvbW1hbmRfZXJyb3IQ",
            "mP8DEiQKHkFOU1dFUkNPREVfdW5kZWZfbWVzc2FnZV9lcnJvchCX/wMSJQof",
            "QU5TV0VSQ09ERV9wYXJhbWV0ZXJfc2l6ZV9lcnJvchCW/wMSLQonQU5TV0VS",
            "Q09ERV9vdXRfb2ZfcmFuZ2VfcGFyYW1ldGVyX2Vycm9yEJX/AxIlCh9BTlNX",
            "RVJDT0RFX2ludmFsaWRfc3RhdHVzX2Vycm9yEJT/AxIgChpBTlNXRVJDT0RF",
            "X2V4ZWN1dGlvbl9lcnJvchCT/wMSIQobQU5TV0VSQ09ERV9kaXNjb25uZWN0",
            "X2Vycm9yELj+AxIoCiJBTlNXRVJDT0RFX2ludmFsaWRfc3Vic3RyYXRlX2Vy",
            "cm9yELf+AxIbChdBTlNXRVJDT0RFX2FjY2Vzc19lcnJvchABKoMaCgtDb21t",
            "YW5kQ29kZRIfChtDT01NQU5EQ09ERV9pbnZhbGlkX2NvbW1hbmQQABIrCidD",
            "T01NQU5EQ09ERV9zZXRfY29tbXVuaWNhdGlvbl9wYXJhbWV0ZXIQEBIrCidD",
            "T01NQU5EQ09ERV9nZXRfY29tbXVuaWNhdGlvbl9wYXJhbWV0ZXIQERIuCilD",
            "T01NQU5EQ09ERV9zZXRfYWNxdWlzaXRpb25fdm9sdGFnZV90YWJsZRCAAhIu",
            "CilDT01NQU5EQ09ERV9nZXRfYWNxdWlzaXRpb25fdm9sdGFnZV90YWJsZRCB",
            "AhIxCixDT01NQU5EQ09ERV9vdXRwdXRfYWNxdWlzaXRpb25fdm9sdGFnZV90",
            "YWJsZRCCAhIvCipDT01NQU5EQ09ERV9yZWFkX2FjcXVpc2l0aW9uX3ZvbHRh",
            "Z2VfdGFibGUQgwISMAorQ09NTUFORENPREVfcmVzZXRfYWNxdWlzaXRpb25f",
            "dm9sdGFnZV90YWJsZRCEAhIvCipDT01NQU5EQ09ERV9zYXZlX2FjcXVpc2l0",
            "aW9uX3ZvbHRhZ2VfdGFibGUQhQISJQogQ09NTUFORENPREVfc2V0X3R1bmlu",
            "Z19jb25kaXRpb24QhgISJQogQ09NTUFORENPREVfZ2V0X3R1bmluZ19jb25k",
            "aXRpb24QhwISJgohQ09NTUFORENPREVfcmVhZF90dW5pbmdfY29uZGl0aW9u",
            "EIgCEicKIkNPTU1BTkRDT0RFX3Jlc2V0X3R1bmluZ19jb25kaXRpb24QiQIS",
            "JgohQ09NTUFORENPREVfc2F2ZV90dW5pbmdfY29uZGl0aW9uEIoCEioKJUNP",
            "TU1BTkRDT0RFX3NldF9hY3F1aXNpdGlvbl9wYXJhbWV0ZXIQkAISIQocQ09N",
            "TUFORENPREVfc2V0X3RpbWVfcHJvZ3JhbRCRAhIrCiZDT01NQU5EQ09ERV9z",
            "ZXRfcGVha19tb25pdG9yX3BhcmFtZXRlchCSAhInCiJDT01NQU5EQ09ERV9z",
            "ZXRfcGVha19tb25pdG9yX2V2ZW50EJMCEjEKLENPTU1BTkRDT0RFX3NldF9t",
            "YW51YWxfYWNxdWlzaXRpb25fcGFyYW1ldGVyEJQCEiIKHUNPTU1BTkRDT0RF",
            "X3N0YXJ0X2FjcXVpc2l0aW9uEJUCEiEKHENPTU1BTkRDT0RFX3N0b3BfYWNx",
            "dWlzaXRpb24QlgISJQogQ09NTUFORENPREVfZ2V0X2FjcXVpc2l0aW9uX2Rh",
            "dGEQmAISJwoiQ09NTUFORENPREVfZ2V0X2FjcXVpc2l0aW9uX3N0YXR1cxCZ",
            "AhImCiFDT01NQU5EQ09ERV9nZXRfcGVha19tb25pdG9yX2RhdGEQmgISLAon",
            "Q09NTUFORENPREVfZ2V0X21hbnVhbF9hY3F1aXNpdGlvbl9kYXRhEJsCEigK",
            "I0NPTU1BTkRDT0RFX2NsZWFyX3BlYWtfbW9uaXRvcl9kYXRhEJwCEi0KKENP",
            "TU1BTkRDT0RFX3N0YXJ0X2Jlc2VfbGV2ZWxfbWVhc3VyZW1lbnQQnQISJAof",
            "Q09NTUFORENPREVfZ2V0X2Jhc2VfbGV2ZWxfZGF0YRCeAhIkCh9DT01NQU5E",
            "Q09ERV9zZXRfc3lzY2hlY2tfcmVzdWx0EJ8CEiQKH0NPTU1BTkRDT0RFX2dl",
            "dF9zeXNjaGVja19yZXN1bHQQoAISMAorQ09NTUFORENPREVfc3RhcnRfc3Rh",
            "bmRhcmRfc2FtcGxlX2luamVjdGlvbhCABBIvCipDT01NQU5EQ09ERV9zdG9w",
            "X3N0YW5kYXJkX3NhbXBsZV9pbmplY3Rpb24QgQQSGwoWQ09NTUFORENPREVf",
            "c2V0X2NvbmZpZxCABhIbChZDT01NQU5EQ09ERV9nZXRfY29uZmlnEIEGEh0K",
            "GENPTU1BTkRDT0RFX3Jlc2V0X2NvbmZpZxCCBhIjCh5DT01NQU5EQ09ERV9n",
            "ZXRfaW5pdGlhbF9jb25maWcQgwYSHgoZQ09NTUFORENPREVfc2V0X3Nlcmlh",
            "bF9ubxCEBhIgChtDT01NQU5EQ09ERV9zZXRfZGV2aWNlX25hbWUQhQYSJwoi",
            "Q09NTUFORENPREVfc2V0X21hbnVmYWN0dXJpbmdfZGF0ZRCGBhImCiFDT01N",
            "QU5EQ09ERV9zZXRfaW5zdGFsbGF0aW9uX2RhdGUQhwYSIAobQ09NTUFORENP",
            "REVfc2V0X2RldmljZV90eXBlEIgGEioKJUNPTU1BTkRDT0RFX3NldF9vcGVy",
            "YXRpbmdfZGV2aWNlX3R5cGUQiQYSIwoeQ09NTUFORENPREVfc2V0X29wZXJh",
            "dGluZ19tb2RlEJEGEisKJkNPTU1BTkRDT0RFX2dldF9zYWZldHlfY2hlY2tf",
            "cGFyYW1ldGVyEIoGEiUKIENPTU1BTkRDT0RFX2NsZWFyX3NhZmV0eV9tZXNz",
            "YWdlEIsGEiEKHENPTU1BTkRDT0RFX3NldF9ydW5uaW5nX3RpbWUQjAYSGQoU",
            "Q09NTUFORENPREVfc2V0X2RhdGUQjQYSIAobQ09NTUFORENPREVfc2V0X3Nh",
            "ZmV0eV9kYXRlEI4GEiMKHkNPTU1BTkRDT0RFX3NldF9zYWZldHlfbWVzc2Fn",
            "ZRCPBhIiCh1DT01NQU5EQ09ERV9zZXRfc2FmZXR5X3BlcmlvZBCQBhIiCh1D",
            "T01NQU5EQ09ERV9nZXRfZGV2aWNlX3N0YXR1cxCADBInCiJDT01NQU5EQ09E",
            "RV9nZXRfZGV2aWNlX2luZm9ybWF0aW9uEIEMEiEKHENPTU1BTkRDT0RFX2dl",
            "dF9pbnN0YWxsYXRpb24QggwSHwoaQ09NTUFORENPREVfZ2V0X3N0YXR1c19s",
            "b2cQgwwSIQocQ09NTUFORENPREVfY2xlYXJfc3RhdHVzX2xvZxCEDBIeChlD",
            "T01NQU5EQ09ERV9nZXRfZXJyb3JfbG9nEIUMEiAKG0NPTU1BTkRDT0RFX2Ns",
            "ZWFyX2Vycm9yX2xvZxCGDBIXChJDT01NQU5EQ09ERV9tYW51YWwQgA4SGwoW",
            "Q09NTUFORENPREVfc2V0X2VlcHJvbRCAEBIbChZDT01NQU5EQ09ERV9nZXRf",
            "ZWVwcm9tEIEQEh4KGUNPTU1BTkRDT0RFX3VwZGF0ZV9lZXByb20QghASGQoU",
            "Q09NTUFORENPREVfcmVzZXRfZncQkBASGgoVQ09NTUFORENPREVfdXBkYXRl",
            "X2Z3EJEQEiIKHUNPTU1BTkRDT0RFX3NldF9wcmVhbXBfb2Zmc2V0EKAQEiMK",
            "HkNPTU1BTkRDT0RFX3NhdmVfcHJlYW1wX29mZnNldBChEBIjCh5DT01NQU5E",
            "Q09ERV9zZXRfcmZfbWFpbnRlbmFuY2UQohASJAofQ09NTUFORENPREVfc2F2",
            "ZV9yZl9tYWludGVuYW5jZRCjEBIoCiNDT01NQU5EQ09ERV9zZXRfbGVha2No",
            "ZWNrX3BhcmFtZXRlchDAEBIoCiNDT01NQU5EQ09ERV9nZXRfbGVha2NoZWNr",
            "X3BhcmFtZXRlchDBEBIqCiVDT01NQU5EQ09ERV9yZXNldF9sZWFrY2hlY2tf",
            "cGFyYW1ldGVyEMIQEiAKG0NPTU1BTkRDT0RFX3N0YXJ0X2xlYWtjaGVjaxDD",
            "EBIgChtDT01NQU5EQ09ERV9zdG9wX2xlYWtjaGVja18QxBASJQogQ09NTUFO",
            "RENPREVfZ2V0X2xlYWtjaGVja19yZXN1bHQQxRASIgocQ09NTUFORENPREVf",
            "Z2NfY29uZmlndXJhdGlvbhCGwgESJQofQ09NTUFORENPREVfc2V0X2djX21v",
            "bml0b3JfY29kZRCHwgESKAoiQ09NTUFORENPREVfZmxhc2hfcm9tX3N0YXJ0",
            "X3VwZGF0ZRCA/AMSKQojQ09NTUFORENPREVfZmxhc2hfcm9tX2ZpbmlzaF91",
            "cGRhdGUQgfwDEiYKIENPTU1BTkRDT0RFX2ZsYXNoX3JvbV9zZXRfdGFyZ2V0",
            "EIL8AxImCiBDT01NQU5EQ09ERV9mbGFzaF9yb21fZ2V0X3N0YXR1cxCD/AMS",
            "IAoaQ09NTUFORENPREVfZmxhc2hfcm9tX3JlYWQQhPwDEiUKH0NPTU1BTkRD",
            "T0RFX2ZsYXNoX3JvbV9lcmFzZV9hbGwQhfwDEiEKG0NPTU1BTkRDT0RFX2Zs",
            "YXNoX3JvbV9lcmFzZRCG/AMSIQobQ09NTUFORENPREVfZmxhc2hfcm9tX3dy",
            "aXRlEIf8AxIpCiNDT01NQU5EQ09ERV9mbGFzaF9yb21fY29tZmlybV9pbWFn",
            "ZRCI/AMSIgocQ09NTUFORENPREVfZmxhc2hfcm9tX2NhbmNlbBCJ/AMSKgok",
            "Q09NTUFORENPREVfZmxhc2hfcm9tX2dldF9pbWFnZV9pbmZvEJD8Ayq0AgoW",
            "SW5zdHJ1bWVudENvbmZpZ0lETVNOVBIHCgNBbGwQABIKCgZTeXN0ZW0QARIH",
            "CgNBY3EQAhIICgRCb290EAMSCgoGVmFjdXVtEAQSEQoNUmZUZW1wZXJhdHVy",
            "ZRAFEhEKDUlTVGVtcGVyYXR1cmUQBxIRCg1JRlRlbXBlcmF0dXJlEAgSEQoN",
            "RElUZW1wZXJhdHVyZRAJEgkKBUNJR2FzEAwSCAoEUVBSRhAPEgkKBURldEhW",
            "EBASDgoKRGV0UHJvdGVjdBAREgwKCEZpbGFtZW50EBISEgoOU3RhbmRhcmRT",
            "YW1wbGUQExIGCgJHQxAUEhAKDEh5ZHJvUHJldmVudBAWEggKBERhdGUQFxIH",
            "CgNGYW4QGBIJCgVESUZhbhAZEgcKA0JkdBAdEgcKA0JjbRAeKooRChFNYW51",
            "YWxDb21tYW5kTVNOVBIiCh5NQU5VQUxDT01NQU5ETVNOVF9zd2l0Y2hfZHVt",
            "bXkQABIlCiFNQU5VQUxDT01NQU5ETVNOVF9zd2l0Y2hfcG9sYXJpdHkQARIp",
            "CiVNQU5VQUxDT01NQU5ETVNOVF9zd2l0Y2hfZm9yY2Vfb3V0cHV0EAISIgoe",
            "TUFOVUFMQ09NTUFORE1TTlRfc3dpdGNoX2FsbGh2EBASIgoeTUFOVUFMQ09N",
            "TUFORE1TTlRfc3dpdGNoX3ExX3JmEBESIgoeTUFOVUFMQ09NTUFORE1TTlRf",
            "c3dpdGNoX2RldGh2EBQSIQodTUFOVUFMQ09NTUFORE1TTlRfc3dpdGNoX2Nk",
            "aHYQFRIhCh1NQU5VQUxDT01NQU5ETVNOVF9zd2l0Y2hfZW1odhAWEiAKHE1B",
            "TlVBTENPTU1BTkRNU05UX3N3aXRjaF9maWwQMBIgChtNQU5VQUxDT01NQU5E",
            "TVNOVF9zZXRfcTFfcmYQgQISIQocTUFOVUFMQ09NTUFORE1TTlRfc2V0X3Ex",
            "X3JlcxCCAhIkCh9NQU5VQUxDT01NQU5ETVNOVF9zZXRfcTFfcHJlcm9kEIMC",
            "EiUKIE1BTlVBTENPTU1BTkRNU05UX3NldF9xMV9tYWlucm9kEIQCEh8KGk1B",
            "TlVBTENPTU1BTkRNU05UX3NldF9jZGh2EKACEh8KGk1BTlVBTENPTU1BTkRN",
            "U05UX3NldF9lbWh2EKECEiAKG01BTlVBTENPTU1BTkRNU05UX3NldF9sZW5z",
            "MRDgAhIgChtNQU5VQUxDT01NQU5ETVNOVF9zZXRfbGVuczIQ4QISIAobTUFO",
            "VUFMQ09NTUFORE1TTlRfc2V0X2xlbnMzEOICEiAKG01BTlVBTENPTU1BTkRN",
            "U05UX3NldF9sZW5zNBDjAhIgChtNQU5VQUxDT01NQU5ETVNOVF9zZXRfZmls",
            "ZXYQ5AISIAobTUFOVUFMQ09NTUFORE1TTlRfc2V0X2ZpbGVtEOUCEiUKIE1B",
            "TlVBTENPTU1BTkRNU05UX3N3aXRjaF9maWxfc2VsEOYCEiYKIU1BTlVBTENP",
            "TU1BTkRNU05UX3N3aXRjaF9maWxfbW9kZRDnAhInCiJNQU5VQUxDT01NQU5E",
            "TVNOVF9zZXRfcTFfZnJlcXVlbmN5EKADEikKJE1BTlVBTENPTU1BTkRNU05U",
            "X3NldF9xMV9yZXNpc3RfZ2FpbhChAxInCiJNQU5VQUxDT01NQU5ETVNOVF9z",
            "ZXRfcTFfcmVzaXN0X216EKIDEjAKK01BTlVBTENPTU1BTkRNU05UX3NldF9x",
            "MV9yZXNpc3RfZ2Fpbl9jb2Fyc2UQpwMSLgopTUFOVUFMQ09NTUFORE1TTlRf",
            "c2V0X3ExX3Jlc2lzdF9tel9jb2Fyc2UQqAMSKwomTUFOVUFMQ09NTUFORE1T",
            "TlRfc2V0X3ExX2ZyZXF1ZW5jeV9kZHMQqQMSJgohTUFOVUFMQ09NTUFORE1T",
            "TlRfc3dpdGNoX3ExdF9jdHJsEIAEEiMKHk1BTlVBTENPTU1BTkRNU05UX3Nl",
            "dF9xMXRfdGVtcBCBBBIkCh9NQU5VQUxDT01NQU5ETVNOVF9zZXRfcTF0X3Bv",
            "d2VyEIIEEiYKIU1BTlVBTENPTU1BTkRNU05UX3N3aXRjaF9pc3RfY3RybBDg",
            "BBIjCh5NQU5VQUxDT01NQU5ETVNOVF9zZXRfaXN0X3RlbXAQ4QQSJAofTUFO",
            "VUFMQ09NTUFORE1TTlRfc2V0X2lzdF9wb3dlchDiBBIoCiNNQU5VQUxDT01N",
            "QU5ETVNOVF9zd2l0Y2hfZ2NpZnRfY3RybBDwBBIlCiBNQU5VQUxDT01NQU5E",
            "TVNOVF9zZXRfZ2NpZnRfdGVtcBDxBBImCiFNQU5VQUxDT01NQU5ETVNOVF9z",
            "ZXRfZ2NpZnRfcG93ZXIQ8gQSJgohTUFOVUFMQ09NTUFORE1TTlRfc3dpdGNo",
            "X2RpdF9jdHJsEIAFEiMKHk1BTlVBTENPTU1BTkRNU05UX3NldF9kaXRfdGVt",
            "cBCBBRIkCh9NQU5VQUxDT01NQU5ETVNOVF9zZXRfZGl0X3Bvd2VyEIIFEioK",
            "JU1BTlVBTENPTU1BTkRNU05UX3N3aXRjaF9jaWdfdmx2X2N0cmwQoAcSKwom",
            "TUFOVUFMQ09NTUFORE1TTlRfc3dpdGNoX2NpZ19mbG93X2N0cmwQoQcSIwoe",
            "TUFOVUFMQ09NTUFORE1TTlRfc2V0X2NpZ19mbG93EKIHEikKJE1BTlVBTENP",
            "TU1BTkRNU05UX3N3aXRjaF9jaWdfdmx2MV9pbhCjBxIpCiRNQU5VQUxDT01N",
            "QU5ETVNOVF9zd2l0Y2hfY2lnX3ZsdjJfaW4QpAcSKQokTUFOVUFMQ09NTUFO",
            "RE1TTlRfc3dpdGNoX2NpZ192bHZfcmVsEKUHEioKJU1BTlVBTENPTU1BTkRN",
            "U05UX3N3aXRjaF9jaWdfdmx2X3N0b3AQpgcSJgohTUFOVUFMQ09NTUFORE1T",
            "TlRfc3dpdGNoX3ZhY19jdHJsEIEIEiYKIU1BTlVBTENPTU1BTkRNU05UX3N3",
            "aXRjaF9sZWFrX3ZsdhCCCBIhChxNQU5VQUxDT01NQU5ETVNOVF9zd2l0Y2hf",
            "ZnAxEIMIEiEKHE1BTlVBTENPTU1BTkRNU05UX3N3aXRjaF90bXAQhAgSIAob",
            "TUFOVUFMQ09NTUFORE1TTlRfc3dpdGNoX2lnEIYIEi4KKU1BTlVBTENPTU1B",
            "TkRNU05UX3N3aXRjaF9jb29saW5nX2xlYWtfdmx2EIcIEiEKHE1BTlVBTENP",
            "TU1BTkRNU05UX3N3aXRjaF9mcDIQiggSKAojTUFOVUFMQ09NTUFORE1TTlRf",
            "c3dpdGNoX3N0ZF9zYW1wbGUQgQkqOAoIUG9sYXJpdHkSFQoRUE9MQVJJVFlf",
            "cG9zaXRpdmUQABIVChFQT0xBUklUWV9uZWdhdGl2ZRABKj0KC1JvZFBvbGFy",
            "aXR5EhYKElJPRFBPTEFSSVRZX2FfbW9kZRAAEhYKElJPRFBPTEFSSVRZX2Jf",
            "bW9kZRABKp4BCg1JbnRlcmZhY2VUeXBlEhYKEklOVEVSRkFDRVRZUEVfbm9u",
            "ZRAAEhUKEUlOVEVSRkFDRVRZUEVfZXNpEAESFgoSSU5URVJGQUNFVFlQRV9h",
            "cGNpEAISFgoSSU5URVJGQUNFVFlQRV9kdWlzEAMSFgoSSU5URVJGQUNFVFlQ",
            "RV9hcHBpEAQSFgoSSU5URVJGQUNFVFlQRV9kYXJ0EAUqXgoJQ2lHYXNUeXBl",
            "EggKBE5vbmUQABILCgdNZXRoYW5lEAESDQoJSXNvYnV0YW5lEAISCwoHQW1t",
            "b25pYRADEgwKCE1ldGhhbm9sEAQSEAoMQWNldG9uaXRyaWxlEAUqfAoUSW50",
            "cm9WYWx2ZU51bWJlck1TTlQSIgoeSU5UUk9WQUxWRU5VTUJFUk1TTlRfVmFs",
            "dmVOb25lEAASHwobSU5UUk9WQUxWRU5VTUJFUk1TTlRfVmFsdmUxEAESHwob",
            "SU5UUk9WQUxWRU5VTUJFUk1TTlRfVmFsdmUyEAIqIQoKUmVzb2x1dGlvbhIT",
            "Cg9SRVNPTFVUSU9OX3VuaXQQACpgCgpTdXJ2ZXlUeXBlEhUKEVNVUlZFWVRZ",
            "UEVfbm9ybWFsEAASGwoXU1VSVkVZVFlQRV9zdXJ2ZXlfZXZlbnQQChIeChpT",
            "VVJWRVlUWVBFX2RlcGVuZGVudF9ldmVudBAUKkoKCERhdGFNb2RlEhQKEERB",
            "VEFNT0RFX3Byb2ZpbGUQABIVChFEQVRBTU9ERV9jZW50cm9pZBAKEhEKDURB",
            "VEFNT0RFX2JvdGgQFCpBCgxFdmVudEFjcU1vZGUSGAoURVZFTlRBQ1FNT0RF",
            "X3ExX3NjYW4QABIXChNFVkVOVEFDUU1PREVfcTFfc2ltEAEqRgoORGV2aWNl",
            "Q29uZmlnSUQSGgoWREVWSUNFQ09ORklHSURfbGNfY29tcxAAEhgKFERFVklD",
            "RUNPTkZJR0lEX21zX250EAsqQgoJRXZlbnRUeXBlEhoKFkVWRU5UVFlQRV9t",
            "YXN0ZXJfZXZlbnQQABIZChVFVkVOVFRZUEVfc2xhdmVfZXZlbnQQASqZAwoN",
            "TVNOVFZvbHRhZ2VJRBIZChVNU05UVk9MVEFHRUlEX0ludmFsaWQQABIUChBN",
            "U05UVk9MVEFHRUlEX1JGEAESHAoYTVNOVFZPTFRBR0VJRF9SZXNvbHV0aW9u",
            "EAISHAoYTVNOVFZPTFRBR0VJRF9QcmVyb2RCaWFzEAMSHQoZTVNOVFZPTFRB",
            "R0VJRF9NYWlucm9kQmlhcxAEEiIKHk1TTlRWT0xUQUdFSURfQ29udmVyc2lv",
            "bkR5bm9kZRAQEhwKGE1TTlRWT0xUQUdFSURfRGV0ZWN0b3JIVhAREhcKE01T",
            "TlRWT0xUQUdFSURfRmlsRXYQEhIXChNNU05UVk9MVEFHRUlEX0ZpbEVtEBMS",
            "GwoXTVNOVFZPTFRBR0VJRF9MZW5zMUJpYXMQFBIbChdNU05UVk9MVEFHRUlE",
            "X0xlbnMyQmlhcxAVEhsKF01TTlRWT0xUQUdFSURfTGVuczNCaWFzEBYSGwoX",
            "TVNOVFZPTFRBR0VJRF9MZW5zNEJpYXMQFxIUChBNU05UVk9MVEFHRUlEX216",
            "EEEqrAMKElZvbHRhZ2VUYWJsZU51bWJlchIeChpWT0xUQUdFVEFCTEVOVU1C",
            "RVJfaW52YWxpZBAAEiUKIVZPTFRBR0VUQUJMRU5VTUJFUl9laV9ub3RfdXNl",
            "X2NpZBABEiUKIVZPTFRBR0VUQUJMRU5VTUJFUl9jaV9ub3RfdXNlX2NpZBAC",
            "EiYKIlZPTFRBR0VUQUJMRU5VTUJFUl9zZWlfbm90X3VzZV9jaWQQAxImCiJW",
            "T0xUQUdFVEFCTEVOVU1CRVJfbmNpX25vdF91c2VfY2lkEAQSJgoiVk9MVEFH",
            "RVRBQkxFTlVNQkVSX3NjaV9ub3RfdXNlX2NpZBAFEiEKHVZPTFRBR0VUQUJM",
            "RU5VTUJFUl9laV91c2VfY2lkEAkSIQodVk9MVEFHRVRBQkxFTlVNQkVSX2Np",
            "X3VzZV9jaWQQChIiCh5WT0xUQUdFVEFCTEVOVU1CRVJfc2VpX3VzZV9jaWQQ",
            "CxIiCh5WT0xUQUdFVEFCTEVOVU1CRVJfbmNpX3VzZV9jaWQQDBIiCh5WT0xU",
            "QUdFVEFCTEVOVU1CRVJfc2NpX3VzZV9jaWQQDSpKCgdWZXJzaW9uEhMKD1ZF",
            "UlNJT05faW52YWxpZBAAEhQKEFZFUlNJT05fdmVyc2lvbjEQARIUChBWRVJT",
            "SU9OX3ZlcnNpb24yEAIqYAoLVHVuaW5nU3RhdGUSFwoTVFVOSU5HU1RBVEVf",
            "ZGVmYXVsdBAAEhoKFlRVTklOR1NUQVRFX2F1dG9fdHVuZWQQARIcChhUVU5J",
            "TkdTVEFURV9tYW51YWxfdHVuZWQQAipbCgdHQ01vZGVsEhAKDEdDTU9ERUxf",
            "Tk9ORRAAEhYKEkdDTU9ERUxfR0MyMDEwUExVUxAKEhIKDkdDTU9ERUxfR0My",
            "MDI1EBkSEgoOR0NNT0RFTF9HQzIwMzAQHmIGcHJvdG8z"));
      // The empty dependency array builds the descriptor without other files, so every type the
      // bytes refer to must be declared in them. The library pairs the 20 enum types and 4 message
      // entries with the descriptor's declarations by position, so each array must follow that
      // declaration order. Each message entry gives its CLR type, its static Parser and property
      // names matched to fields in order, e.g. VoltageID to EventVoltageMSNT's first field and
      // VoltageValue to its second. UnionType_32bit names the oneof Type, so at most one of
      // UintType, IntType or FloatType holds a value. The trailing nulls mean no nested enums or
      // message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.Device.AnswerCode), typeof(global::Calvetix.MIVILIA.Device.CommandCode), typeof(global::Calvetix.MIVILIA.Device.InstrumentConfigIDMSNT), typeof(global::Calvetix.MIVILIA.Device.ManualCommandMSNT), typeof(global::Calvetix.MIVILIA.Device.Polarity), typeof(global::Calvetix.MIVILIA.Device.RodPolarity), typeof(global::Calvetix.MIVILIA.Device.InterfaceType), typeof(global::Calvetix.MIVILIA.Device.CiGasType), typeof(global::Calvetix.MIVILIA.Device.IntroValveNumberMSNT), typeof(global::Calvetix.MIVILIA.Device.Resolution), typeof(global::Calvetix.MIVILIA.Device.SurveyType), typeof(global::Calvetix.MIVILIA.Device.DataMode), typeof(global::Calvetix.MIVILIA.Device.EventAcqMode), typeof(global::Calvetix.MIVILIA.Device.DeviceConfigID), typeof(global::Calvetix.MIVILIA.Device.EventType), typeof(global::Calvetix.MIVILIA.Device.MSNTVoltageID), typeof(global::Calvetix.MIVILIA.Device.VoltageTableNumber), typeof(global::Calvetix.MIVILIA.Device.Version), typeof(global::Calvetix.MIVILIA.Device.TuningState), typeof(global::Calvetix.MIVILIA.Device.GCModel), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.EventVoltageMSNT), global::Calvetix.MIVILIA.Device.EventVoltageMSNT.Parser, new[]{ "VoltageID", "VoltageValue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.UnionType_32bit), global::Calvetix.MIVILIA.Device.UnionType_32bit.Parser, new[]{ "UintType", "IntType", "FloatType" }, new[]{ "Type" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.DateFW), global::Calvetix.MIVILIA.Device.DateFW.Parser, new[]{ "Year", "Month", "Day" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.DateTimeFW), global::Calvetix.MIVILIA.Device.DateTimeFW.Parser, new[]{ "Year", "Month", "Day", "Hour", "Minute", "Second" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
