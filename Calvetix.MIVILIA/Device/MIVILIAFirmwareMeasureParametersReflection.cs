/*
 * Builds the protobuf file descriptor for the device measurement parameter messages and the
 * MeasureMode enum, so the message types registered against it can expose descriptors and
 * reflection. The static constructor runs once, on first use of the class. It decodes the embedded
 * descriptor bytes and resolves them against the common-definitions descriptor that they
 * reference. A registration table binds each CLR message type, its parser and its property names
 * to the descriptor's message types by position. Code that reads Descriptor.MessageTypes at a
 * given index therefore depends on that order staying in step with the table.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>Holder for reflection information generated from Device/MIVILIAFirmwareMeasureParameters.proto</summary>
  public static class MIVILIAFirmwareMeasureParametersReflection {
    #region Descriptor
    /// <summary>
    /// This is assigned only inside the static constructor. Outside type initialization, readers
    /// get the finished descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Message classes in this namespace reach their own MessageDescriptor through this property.
    /// Any read of it is what first triggers the decoding and linking work.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
       // No locking is needed here. The runtime guarantees that the type initializer completes
       // before other threads can see this getter return.
       get {
         return descriptor;
       }
    }
    /// <summary>
    /// The work runs exactly once per process. If it throws, the runtime caches the failure as a
    /// TypeInitializationException, and every later access to this class fails the same way.
    /// </summary>
    static MIVILIAFirmwareMeasureParametersReflection() {
      // The fixed chunks are concatenated and decoded from Base64 into the serialized schema
      // bytes. Malformed text would raise FormatException during type initialization. The bytes
      // are used only to build the descriptor and are not kept after the constructor returns.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
              "CipEZXZpY2UvR01OVEZpcm13YXJlTWVhc3VyZVBhcmFtZXRlcnMucHJvdG8S",
              "FFNoaW1hZHp1LkdNTlQuRGV2aWNlGipEZXZpY2UvR01OVEZpcm13YXJlQ29t",
              "bW9uRGVmaW5pdGlvbnMucHJvdG8i3AQKFE1lYXN1cmVQYXJhbWV0ZXJNU05U",
              "Ei4KB3ZlcnNpb24YCiABKA4yHS5TaGltYWR6dS5HTU5ULkRldmljZS5WZXJz",
              "aW9uEjcKDG1lYXN1cmVfbW9kZRgUIAEoDjIhLlNoaW1hZHp1LkdNTlQuRGV2",
              "aWNlLk1lYXN1cmVNb2RlEkQKDmJhc2VfcGFyYW1ldGVyGCggASgLMiouU2hp",
              "bWFkenUuR01OVC5EZXZpY2UuTWVhc3VyZUJhc2VQYXJhbWV0ZXJIABJICg5w",
              "ZWFrX3BhcmFtZXRlchgyIAEoCzIuLlNoaW1hZHp1LkdNTlQuRGV2aWNlLk1l",
              "YXN1cmVQZWFrUGFyYW1ldGVyTVNOVEgAEkgKDnNjYW5fcGFyYW1ldGVyGDwg",
              "ASgLMi4uU2hpbWFkenUuR01OVC5EZXZpY2UuTWVhc3VyZVNjYW5QYXJhbWV0",
              "ZXJNU05USAASSAoOc3RlcF9wYXJhbWV0ZXIYRiABKAsyLi5TaGltYWR6dS5H",
              "TU5ULkRldmljZS5NZWFzdXJlU3RlcFBhcmFtZXRlck1TTlRIABJQChJkZXRl",
              "Y3Rvcl9wYXJhbWV0ZXIYUCABKAsyMi5TaGltYWR6dS5HTU5ULkRldmljZS5N",
              "ZWFzdXJlRGV0ZWN0b3JQYXJhbWV0ZXJNU05USAASWAoYZGlzY3JpbWluYXRp",
              "dmVfcGFyYW1ldGVyGFogASgLMjQuU2hpbWFkenUuR01OVC5EZXZpY2UuTWVh",
              "c3VyZURpc2NyaW1pbmF0aXZlUGFyYW1ldGVySABCCwoJcGFyYW1ldGVyIrUB",
              "ChRNZWFzdXJlQmFzZVBhcmFtZXRlchIUCgxldmVudF9udW1iZXIYCiABKA0S",
              "RgoUdm9sdGFnZV90YWJsZV9udW1iZXIYFCABKA4yKC5TaGltYWR6dS5HTU5U",
              "LkRldmljZS5Wb2x0YWdlVGFibGVOdW1iZXISFwoPYWRkaXRpb25fcmVwZWF0",
              "GB4gASgNEhIKCmRhdGFfY291bnQYKCABKA0SEgoKcTFfbXpfbGlzdBgyIAMo",
              "DSLCBAoYTWVhc3VyZVBlYWtQYXJhbWV0ZXJNU05UEhQKDGV2ZW50X251bWJl",
              "chgKIAEoDRJGChR2b2x0YWdlX3RhYmxlX251bWJlchgUIAEoDjIoLlNoaW1h",
              "ZHp1LkdNTlQuRGV2aWNlLlZvbHRhZ2VUYWJsZU51bWJlchIwCgRtb2RlGB4g",
              "ASgOMiIuU2hpbWFkenUuR01OVC5EZXZpY2UuRXZlbnRBY3FNb2RlEhcKD2Fk",
              "ZGl0aW9uX3JlcGVhdBgoIAEoDRITCgtzY2FuX3JlcGVhdBgyIAEoDRIZChFk",
              "YXRhX2NvdW50X3Blcl9kYRg8IAEoDRIaChJzdGFydF9tel8xMG11X2xpc3QY",
              "RiADKA0SGAoQZW5kX216XzEwbXVfbGlzdBhQIAMoDRIhChltel9tYXJnaW5f",
              "ZnJvbnRfMTBtdV9saXN0GFogAygNEiIKGm16X21hcmdpbl9iZWhpbmRfMTBt",
              "dV9saXN0GGQgAygNEjwKEnExX3Jlc29sdXRpb25fbGlzdBhuIAMoDjIgLlNo",
              "aW1hZHp1LkdNTlQuRGV2aWNlLlJlc29sdXRpb24SGgoSaXNfY2hlY2tfcGVh",
              "a19saXN0GHggAygIEiIKGWV2ZW50X3ZvbHRhZ2VfbnVtYmVyX2xpc3QYggEg",
              "AygNElIKGmV2ZW50X2VsZWN0cm9kZV90YWJsZV9saXN0GIwBIAMoCzItLlNo",
              "aW1hZHp1LkdNTlQuRGV2aWNlLkV2ZW50RWxlY3Ryb2RlVGFibGVNU05UIlkK",
              "F0V2ZW50RWxlY3Ryb2RlVGFibGVNU05UEj4KDmVsZWN0cm9kZV9saXN0GAog",
              "AygLMiYuU2hpbWFkenUuR01OVC5EZXZpY2UuRXZlbnRWb2x0YWdlTVNOVCLr",
              "AwoYTWVhc3VyZVNjYW5QYXJhbWV0ZXJNU05UEhQKDGV2ZW50X251bWJlchgK",
              "IAEoDRJGChR2b2x0YWdlX3RhYmxlX251bWJlchgUIAEoDjIoLlNoaW1hZHp1",
              "LkdNTlQuRGV2aWNlLlZvbHRhZ2VUYWJsZU51bWJlchI3Cgp2b2x0YWdlX2lk",
              "GB4gASgOMiMuU2hpbWFkenUuR01OVC5EZXZpY2UuTVNOVFZvbHRhZ2VJRBI8",
              "Cg1zdGFydF92b2x0YWdlGCggASgLMiUuU2hpbWFkenUuR01OVC5EZXZpY2Uu",
              "VW5pb25UeXBlXzMyYml0EkQKFXNjYW5fdm9sdGFnZV9pbnRlcnZhbBgyIAEo",
              "CzIlLlNoaW1hZHp1LkdNTlQuRGV2aWNlLlVuaW9uVHlwZV8zMmJpdBISCgpk",
              "YXRhX2NvdW50GDwgASgNEhcKD2FkZGl0aW9uX3JlcGVhdBhGIAEoDRITCgtz",
              "Y2FuX3JlcGVhdBhQIAEoDRIbChNzY2FuX3ZvbHRhZ2VfbnVtYmVyGFogASgN",
              "EkEKFHNjYW5fdm9sdGFnZV9pZF9saXN0GGQgAygOMiMuU2hpbWFkenUuR01O",
              "VC5EZXZpY2UuTVNOVFZvbHRhZ2VJRBISCgpxMV9tel9saXN0GG4gAygNIq8D",
              "ChhNZWFzdXJlU3RlcFBhcmFtZXRlck1TTlQSRgoUdm9sdGFnZV90YWJsZV9u",
              "dW1iZXIYCiABKA4yKC5TaGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdlVGFi",
              "bGVOdW1iZXISNwoKdm9sdGFnZV9pZBgeIAEoDjIjLlNoaW1hZHp1LkdNTlQu",
              "RGV2aWNlLk1TTlRWb2x0YWdlSUQSSAoZYmVmb3JlX3N0ZXBfdm9sdGFnZV92",
              "YWx1ZRgoIAEoCzIlLlNoaW1hZHp1LkdNTlQuRGV2aWNlLlVuaW9uVHlwZV8z",
              "MmJpdBIeChZiZWZvcmVfc3RlcF9kYXRhX2NvdW50GDIgASgNEkcKGGFmdGVy",
              "X3N0ZXBfdm9sdGFnZV92YWx1ZRg8IAEoCzIlLlNoaW1hZHp1LkdNTlQuRGV2",
              "aWNlLlVuaW9uVHlwZV8zMmJpdBIdChVhZnRlcl9zdGVwX2RhdGFfY291bnQY",
              "RiABKA0SFwoPYWRkaXRpb25fcmVwZWF0GFAgASgNEhMKC3NjYW5fcmVwZWF0",
              "GFogASgNEhIKCnExX216XzEwbXUYZCABKA0ilgIKHE1lYXN1cmVEZXRlY3Rv",
              "clBhcmFtZXRlck1TTlQSRgoUdm9sdGFnZV90YWJsZV9udW1iZXIYCiABKA4y",
              "KC5TaGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdlVGFibGVOdW1iZXISNwoK",
              "dm9sdGFnZV9pZBgeIAEoDjIjLlNoaW1hZHp1LkdNTlQuRGV2aWNlLk1TTlRW",
              "b2x0YWdlSUQSFQoNc3RhcnRfdm9sdGFnZRgoIAEoAhIdChVzY2FuX3ZvbHRh",
              "Z2VfaW50ZXJ2YWwYMiABKAISEgoKZGF0YV9jb3VudBg8IAEoDRIXCg9hZGRp",
              "dGlvbl9yZXBlYXQYRiABKA0SEgoKcTFfbXpfMTBtdRhaIAEoDSLfAQoeTWVh",
              "c3VyZURpc2NyaW1pbmF0aXZlUGFyYW1ldGVyEkYKFHZvbHRhZ2VfdGFibGVf",
              "bnVtYmVyGAogASgOMiguU2hpbWFkenUuR01OVC5EZXZpY2UuVm9sdGFnZVRh",
              "YmxlTnVtYmVyEhUKDXN0YXJ0X3NjYW5fZGEYFCABKA0SHQoVc2Nhbl92b2x0",
              "YWdlX2ludGVydmFsGB4gASgNEhIKCmRhdGFfY291bnQYKCABKA0SFwoPYWRk",
              "aXRpb25fcmVwZWF0GDIgASgNEhIKCnExX216XzEwbXUYPCABKA0qrQEKC01l",
              "YXN1cmVNb2RlEhQKEE1FQVNVUkVNT0RFX2Jhc2UQABIUChBNRUFTVVJFTU9E",
              "RV9wZWFrEAESFAoQTUVBU1VSRU1PREVfc2NhbhACEhQKEE1FQVNVUkVNT0RF",
              "X3N0ZXAQAxIfChtNRUFTVVJFTU9ERV9kZXRlY3Rvcl90dW5pbmcQBBIlCiFN",
              "RUFTVVJFTU9ERV9kaXNjcmltaW5hdGl2ZV90dW5pbmcQBWIGcHJvdG8z"));
      // The dependency array reads the common-definitions Descriptor, which runs that class's
      // initializer before this one can finish, so referenced types resolve. The first
      // GeneratedClrTypeInfo argument registers the MeasureMode enum. The array that follows
      // registers eight message types in schema order, with MeasureParameterMSNT at index 0 and
      // MeasureDiscriminativeParameter at index 7. Each name array must list properties in the
      // schema's field order. The extra "Parameter" entry for MeasureParameterMSNT names a oneof,
      // and in protobuf at most one member of a oneof holds a value at a time.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.Device.MeasureMode), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureParameterMSNT), global::Calvetix.MIVILIA.Device.MeasureParameterMSNT.Parser, new[]{ "Version", "MeasureMode", "BaseParameter", "PeakParameter", "ScanParameter", "StepParameter", "DetectorParameter", "DiscriminativeParameter" }, new[]{ "Parameter" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureBaseParameter), global::Calvetix.MIVILIA.Device.MeasureBaseParameter.Parser, new[]{ "EventNumber", "VoltageTableNumber", "AdditionRepeat", "DataCount", "Q1MzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasurePeakParameterMSNT), global::Calvetix.MIVILIA.Device.MeasurePeakParameterMSNT.Parser, new[]{ "EventNumber", "VoltageTableNumber", "Mode", "AdditionRepeat", "ScanRepeat", "DataCountPerDa", "StartMz10MuList", "EndMz10MuList", "MzMarginFront10MuList", "MzMarginBehind10MuList", "Q1ResolutionList", "IsCheckPeakList", "EventVoltageNumberList", "EventElectrodeTableList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.EventElectrodeTableMSNT), global::Calvetix.MIVILIA.Device.EventElectrodeTableMSNT.Parser, new[]{ "ElectrodeList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureScanParameterMSNT), global::Calvetix.MIVILIA.Device.MeasureScanParameterMSNT.Parser, new[]{ "EventNumber", "VoltageTableNumber", "VoltageId", "StartVoltage", "ScanVoltageInterval", "DataCount", "AdditionRepeat", "ScanRepeat", "ScanVoltageNumber", "ScanVoltageIdList", "Q1MzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureStepParameterMSNT), global::Calvetix.MIVILIA.Device.MeasureStepParameterMSNT.Parser, new[]{ "VoltageTableNumber", "VoltageId", "BeforeStepVoltageValue", "BeforeStepDataCount", "AfterStepVoltageValue", "AfterStepDataCount", "AdditionRepeat", "ScanRepeat", "Q1Mz10Mu" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureDetectorParameterMSNT), global::Calvetix.MIVILIA.Device.MeasureDetectorParameterMSNT.Parser, new[]{ "VoltageTableNumber", "VoltageId", "StartVoltage", "ScanVoltageInterval", "DataCount", "AdditionRepeat", "Q1Mz10Mu" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.MeasureDiscriminativeParameter), global::Calvetix.MIVILIA.Device.MeasureDiscriminativeParameter.Parser, new[]{ "VoltageTableNumber", "StartScanDa", "ScanVoltageInterval", "DataCount", "AdditionRepeat", "Q1Mz10Mu" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
