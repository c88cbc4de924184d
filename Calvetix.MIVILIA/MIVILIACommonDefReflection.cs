#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIACommonDef.proto</summary>
  public static class MIVILIACommonDefReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor assigns this. The runtime runs that constructor before
    /// Descriptor is first read, so a successful read never returns null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Descriptors that import these shared enums, such as the one for ConfigInformationMIVILIA, read
    /// this property, which runs this holder's static constructor first.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once, even when several threads touch the class first at the same
    /// time. If building throws, the class stays unusable, and every later read of Descriptor
    /// throws TypeInitializationException.
    /// </summary>
    static MIVILIACommonDefReflection() {
      // FromGeneratedCode parses the bytes as a serialized FileDescriptorProto. The empty array
      // means this file imports nothing. The type list binds the nine enum types by position to
      // the enums declared in the bytes, and null stands for messages, since there are none.
      // Adding or reordering an enum needs the same change in both places.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "ChNHTU5UQ29tbW9uRGVmLnByb3RvEg1TaGltYWR6dS5HTU5UKuwBCgdBY3FN" +
              "b2RlEhEKDUFDUV9NT0RFX1NDQU4QABIQCgxBQ1FfTU9ERV9TSU0QARITCg9B" +
              "Q1FfTU9ERV9RM1NDQU4QChISCg5BQ1FfTU9ERV9RM1NJTRALEhMKD0FDUV9N" +
              "T0RFX1ExU0NBThAMEhIKDkFDUV9NT0RFX1ExU0lNEA0SGwoXQUNRX01PREVf" +
              "UFJPRFVDVElPTlNDQU4QDhIQCgxBQ1FfTU9ERV9NUk0QDxIdChlBQ1FfTU9E" +
              "RV9QUkVDVVJTT1JJT05TQ0FOEBASHAoYQUNRX01PREVfTkVVVFJBTExPU1NT" +
              "Q0FOEBIqLgoGQ2lkR2FzEhMKD0NJRF9HQVNfTk9UX1VTRRAAEg8KC0NJRF9H" +
              "QVNfVVNFEAEqWwoJSW9uU291cmNlEhEKDUlPTl9TT1VSQ0VfRUkQABIRCg1J" +
              "T05fU09VUkNFX0NJEAESEgoOSU9OX1NPVVJDRV9OQ0kQAhIUChBJT05fU09V" +
              "UkNFX0VJX0NJEAMqiwEKDklvbml6YXRpb25Nb2RlEhYKEklPTklaQVRJT05f" +
              "TU9ERV9FSRAAEhYKEklPTklaQVRJT05fTU9ERV9DSRABEhcKE0lPTklaQVRJ" +
              "T05fTU9ERV9TRUkQAhIXChNJT05JWkFUSU9OX01PREVfTkNJEAMSFwoTSU9O" +
              "SVpBVElPTl9NT0RFX1NDSRAEKmYKCFR1bmVNb2RlEhIKDlRVTkVfTU9ERV9O" +
              "T05FEAASFwoTVFVORV9NT0RFX0hJR0hfQ09OQxABEhQKEFRVTkVfTU9ERV9O" +
              "T1JNQUwQAhIXChNUVU5FX01PREVfSElHSF9TRU5TEAMqrQEKDkNhcnJpZXJH" +
              "YXNUeXBlEhkKFUNBUlJJRVJfR0FTX1RZUEVfTk9ORRAAEhcKE0NBUlJJRVJf" +
              "R0FTX1RZUEVfSEUQARIXChNDQVJSSUVSX0dBU19UWVBFX04yEAISGAoUQ0FS" +
              "UklFUl9HQVNfVFlQRV9BSVIQAhIXChNDQVJSSUVSX0dBU19UWVBFX0gyEAMS" +
              "FwoTQ0FSUklFUl9HQVNfVFlQRV9BUhAEGgIQASpCCgZRcFR5cGUSEAoMUVBf" +
              "VFlQRV9OT05FEAASEgoOUVBfVFlQRV9TSU5HTEUQARISCg5RUF9UWVBFX1RS" +
              "SVBMRRACKkQKDEZpbGFtZW50VHlwZRIZChVGSUxBTUVOVFRZUEVfU1RBTkRB" +
              "UkQQABIZChVGSUxBTUVOVFRZUEVfTE9OR0xJRkUQASpYCglUdW5pbmdGbGcS" +
              "FQoRVHVuaW5nRmxnX2RlZmF1bHQQABIYChRUdW5pbmdGbGdfYXV0b190dW5l" +
              "ZBABEhoKFlR1bmluZ0ZsZ19tYW51YWxfdHVuZWQQAmIGcHJvdG8z"),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.AcqMode), typeof(global::Calvetix.MIVILIA.CidGas), typeof(global::Calvetix.MIVILIA.IonSource), typeof(global::Calvetix.MIVILIA.IonizationMode), typeof(global::Calvetix.MIVILIA.TuneMode), typeof(global::Calvetix.MIVILIA.CarrierGasType), typeof(global::Calvetix.MIVILIA.QpType), typeof(global::Calvetix.MIVILIA.FilamentType), typeof(global::Calvetix.MIVILIA.TuningFlg), }, null));
    }
    #endregion
  }
}

#endregion Designer generated code
