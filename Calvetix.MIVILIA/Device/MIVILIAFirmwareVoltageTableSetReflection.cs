/*
 * Builds, once, the protobuf file descriptor that the voltage table messages in this namespace
 * return as their Descriptor. A static constructor decodes an embedded serialized descriptor and
 * links it to the MIVILIAFirmwareCommonDefinitionsReflection descriptor it depends on. It then
 * binds each described enum and message to a CLR type, that type's parser and its property names.
 * Message classes reach their entry through Descriptor.MessageTypes[i], so the order of the type
 * info array fixes their indexes, such as 3 for ElmIonMSNT and 8 for ResolutionVoltageTable.
 * Nothing outside the static constructor assigns the descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>Holder for reflection information generated from Device/MIVILIAFirmwareVoltageTableSet.proto</summary>
  public static class MIVILIAFirmwareVoltageTableSetReflection {

    #region Descriptor
    /// <summary>
    /// Reading this property first runs the static constructor, so callers outside that constructor
    /// get a built descriptor rather than null.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and exposed without a setter, so every message type
    /// sees the same descriptor instance for the rest of the run.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first access to Descriptor or any other static
    /// member. If it throws, for example because the bytes do not form a valid descriptor, later
    /// uses of the class fail with TypeInitializationException instead of rerunning it.
    /// </summary>
    static MIVILIAFirmwareVoltageTableSetReflection() {
      // The serialized descriptor is held as Base64 text in pieces joined by string.Concat, and
      // FromBase64String turns it back into bytes. A change to any piece alters the decoded bytes
      // and so the message layout reflection reports, which must stay consistent with the type
      // info array below and with the field numbers the message classes read and write.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihEZXZpY2UvR01OVEZpcm13YXJlVm9sdGFnZVRhYmxlU2V0LnByb3RvEhRT",
            "aGltYWR6dS5HTU5ULkRldmljZRoqRGV2aWNlL0dNTlRGaXJtd2FyZUNvbW1v",
            "bkRlZmluaXRpb25zLnByb3RvImMKF1ZvbHRhZ2VUYWJsZVNldExpc3RNU05U",
            "EkgKEnZvbHRhZ2VfdGFibGVfbGlzdBgKIAMoCzIsLlNoaW1hZHp1LkdNTlQu",
            "RGV2aWNlLlZvbHRhZ2VUYWJsZVdpdGhJRE1TTlQilwEKFlZvbHRhZ2VUYWJs",
            "ZVdpdGhJRE1TTlQSPgoMdGFibGVfbnVtYmVyGAogASgOMiguU2hpbWFkenUu",
            "R01OVC5EZXZpY2UuVm9sdGFnZVRhYmxlTnVtYmVyEj0KDXZvbHRhZ2VfdGFi",
            "bGUYFCABKAsyJi5TaGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdlVGFibGVN",
            "U05UIrQDChBWb2x0YWdlVGFibGVNU05UEjQKDXRhYmxlX3ZlcnNpb24YCiAB",
            "KA4yHS5TaGltYWR6dS5HTU5ULkRldmljZS5WZXJzaW9uEjYKDGRhdGVfdGlt",
            "ZV9mdxgeIAEoCzIgLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkRhdGVUaW1lRlcS",
            "MAoIcG9sYXJpdHkYKCABKA4yHi5TaGltYWR6dS5HTU5ULkRldmljZS5Qb2xh",
            "cml0eRJGChR2b2x0YWdlX2NvbnRyb2xfbW9kZRgyIAEoDjIoLlNoaW1hZHp1",
            "LkdNTlQuRGV2aWNlLlZvbHRhZ2VDb250cm9sTW9kZRJMChVtc19tb2RlX3Zv",
            "bHRhZ2VfdGFibGUYPCABKAsyLS5TaGltYWR6dS5HTU5ULkRldmljZS5NU01v",
            "ZGVfVm9sdGFnZVRhYmxlTVNOVBI3Cgx0dW5pbmdfc3RhdGUYUCABKA4yIS5T",
            "aGltYWR6dS5HTU5ULkRldmljZS5UdW5pbmdTdGF0ZRIxCgdlbG1faW9uGFog",
            "AygLMiAuU2hpbWFkenUuR01OVC5EZXZpY2UuRWxtSW9uTVNOVCI2CgpFbG1J",
            "b25NU05UEhQKDGVsbV9zdGFydF9tehgKIAEoDRISCgplbG1fZW5kX216GBQg",
            "ASgNIngKF01TTW9kZV9Wb2x0YWdlVGFibGVNU05UEkUKEG1zX3ZvbHRhZ2Vf",
            "dGFibGUYCiABKAsyKS5TaGltYWR6dS5HTU5ULkRldmljZS5NU19Wb2x0YWdl",
            "VGFibGVNU05USABCFgoUTVNvck1TTVNWb2x0YWdlVGFibGUi7QIKE01TX1Zv",
            "bHRhZ2VUYWJsZU1TTlQSKAogYXJyYXlfc2l6ZV9jb25zdF9vcl9kZXBlbmRl",
            "bnRfbXoYCiABKA0SJAocYXJyYXlfc2l6ZV9tel9hbmRfc3BlZWRfc2NhbhgU",
            "IAEoDRJHChFjYWxpYnJhdGlvbl90YWJsZRgeIAEoCzIsLlNoaW1hZHp1LkdN",
            "TlQuRGV2aWNlLlJGQ2FsaWJyYXRpb25UYWJsZU1TTlQSVQoddm9sdGFnZV9t",
            "el9zY2FuX29yX2NvbnN0X2xpc3QYKCADKAsyLi5TaGltYWR6dS5HTU5ULkRl",
            "dmljZS5NelNjYW5PckNvbnN0Vm9sdGFnZU1TTlQSZgoedm9sdGFnZV9tel9h",
            "bmRfc3BlZWRfc2Nhbl9saXN0GDIgAygLMj4uU2hpbWFkenUuR01OVC5EZXZp",
            "Y2UuVm9sdGFnZVRhYmxlX0RlcGVuZGVkX016QW5kU2NhblNwZWVkTVNOVCLQ",
            "AwoWUkZDYWxpYnJhdGlvblRhYmxlTVNOVBISCgphcnJheV9zaXplGAogASgN",
            "EhwKFHNjYW5fc3BlZWR1cGVyc19saXN0GB4gAygNEjsKDXJmX3RhYmxlX2xp",
            "c3QYKCADKAsyJC5TaGltYWR6dS5HTU5ULkRldmljZS5SRlZvbHRhZ2VUYWJs",
            "ZRJQChpyZXNvbHV0aW9uX3RhYmxlX3VuaXRfbGlzdBgyIAMoCzIsLlNoaW1h",
            "ZHp1LkdNTlQuRGV2aWNlLlJlc29sdXRpb25Wb2x0YWdlVGFibGUSUAoacmVz",
            "b2x1dGlvbl90YWJsZV9oaWdoX2xpc3QYPCADKAsyLC5TaGltYWR6dS5HTU5U",
            "LkRldmljZS5SZXNvbHV0aW9uVm9sdGFnZVRhYmxlEk8KGXJlc29sdXRpb25f",
            "dGFibGVfbG93X2xpc3QYRiADKAsyLC5TaGltYWR6dS5HTU5ULkRldmljZS5S",
            "ZXNvbHV0aW9uVm9sdGFnZVRhYmxlElIKHHJlc29sdXRpb25fdGFibGVfcmZv",
            "bmx5X2xpc3QYUCADKAsyLC5TaGltYWR6dS5HTU5ULkRldmljZS5SZXNvbHV0",
            "aW9uVm9sdGFnZVRhYmxlIlEKDlJGVm9sdGFnZVRhYmxlEhIKCmFycmF5X3Np",
            "emUYCiABKA0SFAoMbXpfMTBtdV9saXN0GB4gAygNEhUKDXJmX2RpZ2l0X2xp",
            "c3QYKCADKA0iWwoWUmVzb2x1dGlvblZvbHRhZ2VUYWJsZRISCgphcnJheV9z",
            "aXplGAogASgNEhQKDG16XzEwbXVfbGlzdBgeIAMoDRIXCg9yZXNvbHV0aW9u",
            "X2xpc3QYKCADKA0i8QEKGE16U2Nhbk9yQ29uc3RWb2x0YWdlTVNOVBIvCgJp",
            "ZBgKIAEoDjIjLlNoaW1hZHp1LkdNTlQuRGV2aWNlLk1TTlRWb2x0YWdlSUQS",
            "PgoRc2Nhbl9vcl9jb25zdF91c2UYFCABKA4yIy5TaGltYWR6dS5HTU5ULkRl",
            "dmljZS5NelNjYW5PckNvbnN0EhcKD2NvbnN0X3ZvbHRhZ2VfVhgeIAEoAhJL",
            "ChN2b2x0YWdlX2RlcGVuZGVkX216GCggASgLMi4uU2hpbWFkenUuR01OVC5E",
            "ZXZpY2UuVm9sdGFnZVRhYmxlX0RlcGVuZGVkX016IvIBCihWb2x0YWdlVGFi",
            "bGVfRGVwZW5kZWRfTXpBbmRTY2FuU3BlZWRNU05UEjwKD01TTlRfdm9sdGFn",
            "ZV9JRBgKIAEoDjIjLlNoaW1hZHp1LkdNTlQuRGV2aWNlLk1TTlRWb2x0YWdl",
            "SUQSEgoKYXJyYXlfc2l6ZRgUIAEoDRIcChRzY2FuX3NwZWVkdXBlcnNfbGlz",
            "dBgeIAMoDRJWCh52b2x0YWdlX3RhYmxlX2RlcGVuZGVkX216X2xpc3QYKCAD",
            "KAsyLi5TaGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdlVGFibGVfRGVwZW5k",
            "ZWRfTXoigwEKGFZvbHRhZ2VUYWJsZV9EZXBlbmRlZF9NehISCgphcnJheV9z",
            "aXplGAogASgNEhQKDG16XzEwbXVfbGlzdBgeIAMoDRI9Cg52b2x0YWdlX1Zf",
            "bGlzdBgoIAMoCzIlLlNoaW1hZHp1LkdNTlQuRGV2aWNlLlVuaW9uVHlwZV8z",
            "MmJpdCJ9CglCYXNlTGV2ZWwSDAoEc2l6ZRgKIAEoDRIbChNhbmFsb2dfb3V0",
            "cHV0X2xldmVsGBQgASgNEkUKF2Jhc2VfbGV2ZWxfY29udGVudF9saXN0GB4g",
            "AygLMiQuU2hpbWFkenUuR01OVC5EZXZpY2UuQmFzZUxldmVsUG9pbnQiWwoO",
            "QmFzZUxldmVsUG9pbnQSDwoHbXpfMTBtdRgKIAEoDRIaChJiYXNlX2xldmVs",
            "X2F2ZXJhZ2UYFCABKAISHAoUYmFzZV9sZXZlbF9kZXZpYXRpb24YHiABKAIq",
            "QAoNTXpTY2FuT3JDb25zdBIXChNNWlNDQU5PUkNPTlNUX0NvbnN0EAASFgoS",
            "TVpTQ0FOT1JDT05TVF9TY2FuEAEqMgoSVm9sdGFnZUNvbnRyb2xNb2RlEhwK",
            "GFZPTFRBR0VDT05UUk9MTU9ERV9xMV9tcxAAYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and resolves type references through the listed
      // dependency, whose Descriptor access first runs that class's own static constructor. The
      // first argument of GeneratedClrTypeInfo lists the two enums, MzScanOrConst and
      // VoltageControlMode. The nested array lists fourteen messages, in an order that each
      // class's MessageTypes index relies on, with each message's parser and property names.
      // Property names pair with fields by position, so they follow field order.
      // MSMode_VoltageTableMSNT alone also names a oneof, MSorMSMSVoltageTable, with one member
      // property, MsVoltageTable.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.Device.MzScanOrConst), typeof(global::Calvetix.MIVILIA.Device.VoltageControlMode), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.VoltageTableSetListMSNT), global::Calvetix.MIVILIA.Device.VoltageTableSetListMSNT.Parser, new[]{ "VoltageTableList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.VoltageTableWithIDMSNT), global::Calvetix.MIVILIA.Device.VoltageTableWithIDMSNT.Parser, new[]{ "TableNumber", "VoltageTable" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.VoltageTableMSNT), global::Calvetix.MIVILIA.Device.VoltageTableMSNT.Parser, new[]{ "TableVersion", "DateTimeFw", "Polarity", "VoltageControlMode", "MsModeVoltageTable", "TuningState", "ElmIon" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.ElmIonMSNT), global::Calvetix.MIVILIA.Device.ElmIonMSNT.Parser, new[]{ "ElmStartMz", "ElmEndMz" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MSMode_VoltageTableMSNT), global::Calvetix.MIVILIA.Device.MSMode_VoltageTableMSNT.Parser, new[]{ "MsVoltageTable" }, new[]{ "MSorMSMSVoltageTable" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MS_VoltageTableMSNT), global::Calvetix.MIVILIA.Device.MS_VoltageTableMSNT.Parser, new[]{ "ArraySizeConstOrDependentMz", "ArraySizeMzAndSpeedScan", "CalibrationTable", "VoltageMzScanOrConstList", "VoltageMzAndSpeedScanList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.RFCalibrationTableMSNT), global::Calvetix.MIVILIA.Device.RFCalibrationTableMSNT.Parser, new[]{ "ArraySize", "ScanSpeedupersList", "RfTableList", "ResolutionTableUnitList", "ResolutionTableHighList", "ResolutionTableLowList", "ResolutionTableRfonlyList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.RFVoltageTable), global::Calvetix.MIVILIA.Device.RFVoltageTable.Parser, new[]{ "ArraySize", "Mz10MuList", "RfDigitList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.ResolutionVoltageTable), global::Calvetix.MIVILIA.Device.ResolutionVoltageTable.Parser, new[]{ "ArraySize", "Mz10MuList", "ResolutionList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MzScanOrConstVoltageMSNT), global::Calvetix.MIVILIA.Device.MzScanOrConstVoltageMSNT.Parser, new[]{ "Id", "ScanOrConstUse", "ConstVoltageV", "VoltageDependedMz" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.VoltageTable_Depended_MzAndScanSpeedMSNT), global::Calvetix.MIVILIA.Device.VoltageTable_Depended_MzAndScanSpeedMSNT.Parser, new[]{ "MSNTVoltageID", "ArraySize", "ScanSpeedupersList", "VoltageTableDependedMzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.VoltageTable_Depended_Mz), global::Calvetix.MIVILIA.Device.VoltageTable_Depended_Mz.Parser, new[]{ "ArraySize", "Mz10MuList", "VoltageVList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.BaseLevel), global::Calvetix.MIVILIA.Device.BaseLevel.Parser, new[]{ "Size", "AnalogOutputLevel", "BaseLevelContentList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.BaseLevelPoint), global::Calvetix.MIVILIA.Device.BaseLevelPoint.Parser, new[]{ "Mz10Mu", "BaseLevelAverage", "BaseLevelDeviation" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
