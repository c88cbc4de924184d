#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>Holder for reflection information generated from QTFLConfigInfo.proto</summary>
  public static class QTFLConfigInfoReflection {
    #region Descriptor
    /// <summary>File descriptor for QTFLConfigInfo.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor, so callers always see the descriptor
      // built there; if that constructor threw, any access to this class throws
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and not changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, on first use of the class, and serializes concurrent first accesses,
    /// so the descriptor is never built twice.
    /// </summary>
    static QTFLConfigInfoReflection() {
      // Concat joins the pieces into one base64 text before decoding, so a piece boundary may fall
      // anywhere in the encoding; FromBase64String throws FormatException if the joined text is
      // not valid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRRVEZMQ29uZmlnSW5mby5wcm90bxIEUVRGTBoVUVRGTFNhbXBsZVRhYmxl",
            "LnByb3RvGhRRVEZMU3lzQ2hrSW5mby5wcm90bxoUUVRGTERldGFpbEluZm8u",
            "cHJvdG8aFlFURkxTdGFydFNldHRpbmcucHJvdG8aFFFURkxFZXByb21JbmZv",
            "LnByb3RvIv0NCg5Db25maWdJbmZvRGF0YRIPCgd1c2VfZmxnGAogASgIEhEK",
            "CWRldmljZV9pZBgPIAEoBRITCgtkZXZpY2VfbmFtZRgUIAEoCRITCgtkZXZp",
            "Y2Vfa2luZBgeIAEoCRIPCgd1bml0X2lkGCggASgJEg4KBnBzX3ZlchgyIAEo",
            "CRIOCgZzaF92ZXIYPCABKAkSEAoIZnBnYV92ZXIYQSABKAkSJQoDaWZzGEYg",
            "ASgOMhguUVRGTC5Db25maWdJbmZvRGF0YS5JZnMSLQoHc3ViX2lmcxhLIAEo",
            "DjIcLlFURkwuQ29uZmlnSW5mb0RhdGEuU3ViX0lmcxIRCglpZnNodl91c2UY",
            "UCABKAgSEgoKYW5hbG9nX3VzZRhVIAEoCBIYChBjZHNfc2FtcGxlX2NhbGli",
            "GFogASgJEhsKE2Nkc19zYW1wbGVfY29ycmVjdDEYWyABKAkSGwoTY2RzX3Nh",
            "bXBsZV9jb3JyZWN0MhhcIAEoCRIbChNjZHNfc2FtcGxlX2NvcnJlY3QzGF0g",
            "ASgJEhsKE2Nkc19zYW1wbGVfY29ycmVjdDQYXiABKAkSPAoPaW5wdXRfdGVy",
            "bWluYWwxGGQgASgOMiMuUVRGTC5Db25maWdJbmZvRGF0YS5JbnB1dF9UZXJt",
            "aW5hbBI8Cg9pbnB1dF90ZXJtaW5hbDIYZSABKA4yIy5RVEZMLkNvbmZpZ0lu",
            "Zm9EYXRhLklucHV0X1Rlcm1pbmFsEjwKD2lucHV0X3Rlcm1pbmFsMxhmIAEo",
            "DjIjLlFURkwuQ29uZmlnSW5mb0RhdGEuSW5wdXRfVGVybWluYWwSPAoPaW5w",
            "dXRfdGVybWluYWw0GGcgASgOMiMuUVRGTC5Db25maWdJbmZvRGF0YS5JbnB1",
            "dF9UZXJtaW5hbBI8Cg9pbnB1dF90ZXJtaW5hbDUYaCABKA4yIy5RVEZMLkNv",
            "bmZpZ0luZm9EYXRhLklucHV0X1Rlcm1pbmFsEjwKD2lucHV0X3Rlcm1pbmFs",
            "NhhpIAEoDjIjLlFURkwuQ29uZmlnSW5mb0RhdGEuSW5wdXRfVGVybWluYWwS",
            "PgoQb3V0cHV0X3Rlcm1pbmFsMRhuIAEoDjIkLlFURkwuQ29uZmlnSW5mb0Rh",
            "dGEuT3V0cHV0X1Rlcm1pbmFsEj4KEG91dHB1dF90ZXJtaW5hbDIYbyABKA4y",
            "JC5RVEZMLkNvbmZpZ0luZm9EYXRhLk91dHB1dF9UZXJtaW5hbBI+ChBvdXRw",
            "dXRfdGVybWluYWwzGHAgASgOMiQuUVRGTC5Db25maWdJbmZvRGF0YS5PdXRw",
            "dXRfVGVybWluYWwSPgoQb3V0cHV0X3Rlcm1pbmFsNBhxIAEoDjIkLlFURkwu",
            "Q29uZmlnSW5mb0RhdGEuT3V0cHV0X1Rlcm1pbmFsEjAKEWF1dG90dW5pbmdf",
            "c2FtcGxlGHggASgLMhUuUVRGTC5TYW1wbGVUYWJsZURhdGESMQoRc3VwcGxl",
            "bWVudF9zYW1wbGUYggEgASgLMhUuUVRGTC5TYW1wbGVUYWJsZURhdGESLQoO",
            "c3lzY2hraW5mb2RhdGEYjAEgASgLMhQuUVRGTC5TeXNDaGtJbmZvRGF0YRIt",
            "Cg5kZXRhaWxpbmZvZGF0YRiWASABKAsyFC5RVEZMLkRldGFpbEluZm9EYXRh",
            "EjEKEHN0YXJ0c2V0dGluZ2RhdGEYoAEgASgLMhYuUVRGTC5TdGFydFNldHRp",
            "bmdEYXRhEi0KDmVlcHJvbWluZm9kYXRhGKoBIAEoCzIULlFURkwuRWVwcm9t",
            "SW5mb0RhdGEiaAoDSWZzEgcKA0VTSRAAEggKBEFQQ0kQARIICgREVUlTEAIS",
            "CgoGT1RIRVJTEAMSDAoITUlDUk9FU0kQBBIICgRBUFBJEAUSCQoFTUFMREkQ",
            "BhIICgRQRVNJEAcSCwoHTk9ORUlGUxBjIj8KB1N1Yl9JZnMSCgoGRVNJU1VC",
            "EAASDAoIRElTQUJMRUQQARINCglPVEhFUlNTVUIQAhILCgdOT05FU1VCEGMi",
            "YQoOSW5wdXRfVGVybWluYWwSCAoETk9ORRAAEgkKBVNUQVJUEAESCAoEU1RP",
            "UBACEgsKB0VSUk9SSU4QAxIJCgVFVkVOVBAEEgkKBVJFQURZEAUSDQoJSU5U",
            "RVJMT0NLEAYipwEKD091dHB1dF9UZXJtaW5hbBILCgdNU0VSUk9SEAASCwoH",
            "U0lHTkFMMRABEgsKB1NJR05BTDIQAhILCgdTSUdOQUwzEAMSCwoHU0lHTkFM",
            "NBAEEgsKB01TUkVBRFkQBRIaChZNU1JFQURZX0FORF9JTlBVVFJFQURZEAYS",
            "DwoLTk9ORV9PVVRQVVQQBxIZChVNU0VSUk9SX09SX0lOUFVURVJST1IQCGIG",
            "cHJvdG8z"));
      // The runtime matches these arrays by position: the property names map to the message's
      // fields in declaration order, and the enum types map to its nested enums in order, so
      // reordering either array misbinds fields. The outer null means the file declares no
      // top-level enums, and the inner nulls mean ConfigInfoData has no oneofs and no nested
      // message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::QTFL.QTFLSampleTableReflection.Descriptor, global::QTFL.QTFLSysChkInfoReflection.Descriptor, global::QTFL.QTFLDetailInfoReflection.Descriptor, global::QTFL.QTFLStartSettingReflection.Descriptor, global::QTFL.QTFLEepromInfoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.ConfigInfoData), global::QTFL.ConfigInfoData.Parser, new[]{ "UseFlg", "DeviceId", "DeviceName", "DeviceKind", "UnitId", "PsVer", "ShVer", "FpgaVer", "Ifs", "SubIfs", "IfshvUse", "AnalogUse", "CdsSampleCalib", "CdsSampleCorrect1", "CdsSampleCorrect2", "CdsSampleCorrect3", "CdsSampleCorrect4", "InputTerminal1", "InputTerminal2", "InputTerminal3", "InputTerminal4", "InputTerminal5", "InputTerminal6", "OutputTerminal1", "OutputTerminal2", "OutputTerminal3", "OutputTerminal4", "AutotuningSample", "SupplementSample", "Syschkinfodata", "Detailinfodata", "Startsettingdata", "Eeprominfodata" }, null, new[]{ typeof(global::QTFL.ConfigInfoData.Types.Ifs), typeof(global::QTFL.ConfigInfoData.Types.Sub_Ifs), typeof(global::QTFL.ConfigInfoData.Types.Input_Terminal), typeof(global::QTFL.ConfigInfoData.Types.Output_Terminal) }, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
