/*
 * Builds the protobuf file descriptor for the message types MethodError, MethodParamError and
 * EventParamError and exposes it through Descriptor. The static constructor decodes an embedded
 * Base64 descriptor, then binds each message to its CLR type, parser and property names. That
 * binding is what lets reflection-based code, such as JsonFormatter, walk these messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>Holder for reflection information generated from QTFLParametersError.proto</summary>
  public static partial class QTFLParametersErrorReflection {
    #region Descriptor
    /// <summary>File descriptor for QTFLParametersError.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Set by the static constructor, which runs before any member of the class is reached, so
      // callers see the built descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain. If decoding or building throws, the type initializer fails
    /// and every later use of the class throws as well.
    /// </summary>
    static QTFLParametersErrorReflection() {
      // The Base64 chunks are joined and decoded into the serialized descriptor bytes that
      // FromGeneratedCode parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlRVEZMUGFyYW1ldGVyc0Vycm9yLnByb3RvEgRRVEZMItwCCgtNZXRob2RF",
            "cnJvchIgChhtYXNzQ29ycmVjdGlvbl9OZWVkc19DRFMYCiABKAkSFwoPZXZl",
            "bnRfTmVlZHNfQ0lEGBQgASgJEiYKHmludGVybmFsU3RhbmRhcmRfTmVlZHNf",
            "TVNFdmVudBgeIAEoCRI6CjJpbnRlcm5hbFN0YW5kYXJkX05lZWRzX1NhbWVN",
            "ZWFzdXJlbWVudFRpbWVfTVNfTVNNUxgoIAEoCRIiChpDRFNfTmVlZHNfU3Vi",
            "TmVidWxpemluZ0dhcxgyIAEoCRIrCgtwYXJhbUVycm9ycxg8IAMoCzIWLlFU",
            "RkwuTWV0aG9kUGFyYW1FcnJvchIqCgtldmVudEVycm9ycxhGIAMoCzIVLlFU",
            "RkwuRXZlbnRQYXJhbUVycm9yEjEKKWRpZmZlcmVudF9Qb2xhcml0eV9pbl9T",
            "YW1lTWVhc3VyZW1lbnRUaW1lGFAgASgJIjUKEE1ldGhvZFBhcmFtRXJyb3IS",
            "DwoHcGFyYW1JRBgKIAEoCRIQCghlcnJvck1zZxgUIAEoCSLCAgoPRXZlbnRQ",
            "YXJhbUVycm9yEg0KBWtleUlEGAogASgNEgwKBGNoSUQYFCABKAwSKwoLcGFy",
            "YW1FcnJvcnMYPCADKAsyFi5RVEZMLk1ldGhvZFBhcmFtRXJyb3ISHQoVdG9v",
            "U2hvcnRfQW5hbHlzaXNUaW1lGEYgASgJEiMKG3VwcGVyTGltaXRfTVNfRExf",
            "YW5kX1FhcnJheRhQIAEoCRInCh91cHBlckxpbWl0X0NFX2FuZF9ETF9hbmRf",
            "UWFycmF5GFogASgJEiwKJGJlbG93TG93ZXJMaW1pdF9QdWxzZXJJbmplY3Rp",
            "b25UaW1lcxhuIAEoCRIhChlvdmVybGFwX0RpZmZlcmVudFBvbGFyaXR5GHgg",
            "ASgJEicKHm5vdHNhbWVhY3F0aW1lX1doZW51c2luZ2FuYWxvZxiCASABKAli",
            "BnByb3RvMw=="));
      // The empty array means the descriptor depends on no other files. Each GeneratedClrTypeInfo
      // lists property names in the same order as that message's fields in the descriptor. The
      // trailing nulls mean no oneofs, nested enums or nested types, and the outer null means no
      // file-level enums.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.MethodError), global::QTFL.MethodError.Parser, new[]{ "MassCorrectionNeedsCDS", "EventNeedsCID", "InternalStandardNeedsMSEvent", "InternalStandardNeedsSameMeasurementTimeMSMSMS", "CDSNeedsSubNebulizingGas", "ParamErrors", "EventErrors", "DifferentPolarityInSameMeasurementTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.MethodParamError), global::QTFL.MethodParamError.Parser, new[]{ "ParamID", "ErrorMsg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.EventParamError), global::QTFL.EventParamError.Parser, new[]{ "KeyID", "ChID", "ParamErrors", "TooShortAnalysisTime", "UpperLimitMSDLAndQarray", "UpperLimitCEAndDLAndQarray", "BelowLowerLimitPulserInjectionTimes", "OverlapDifferentPolarity", "NotsameacqtimeWhenusinganalog" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
