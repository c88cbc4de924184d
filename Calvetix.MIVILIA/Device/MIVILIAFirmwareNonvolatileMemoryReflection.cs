/*
 * Builds the protobuf file descriptor for the non-volatile memory messages once, and exposes it
 * through Descriptor. The static constructor decodes an embedded serialized descriptor and links
 * it to six dependency descriptors. It then registers, for each of eight message classes, its CLR
 * type, its parser and its property names. Message classes such as BoardInformationMSNT find their
 * own descriptor by indexing Descriptor.MessageTypes, so the order of the registered types is a
 * contract between this class and them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>Holder for reflection information generated from Device/MIVILIAFirmwareNonvolatileMemory.proto</summary>
  public static partial class MIVILIAFirmwareNonvolatileMemoryReflection {
    #region Descriptor
    /// <summary>File descriptor for Device/MIVILIAFirmwareNonvolatileMemory.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first triggers the static constructor, and the runtime guarantees
      // that constructor finishes before the getter returns. Callers therefore never see a null
      // descriptor, even when several threads arrive together.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and kept private, so the descriptor that message
    /// classes index into cannot be replaced afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Because this is a static constructor, the runtime runs the body exactly once, before the
    /// first access to any static member, and makes concurrent first accesses wait for it. If it
    /// throws, every later access fails with TypeInitializationException.
    /// </summary>
    static MIVILIAFirmwareNonvolatileMemoryReflection() {
      // The serialized descriptor is stored as Base64 text in fixed-width pieces that
      // string.Concat joins back together. FromBase64String turns the text into the bytes that
      // FileDescriptor.FromGeneratedCode expects, and throws FormatException if the text is not
      // valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CipEZXZpY2UvR01OVEZpcm13YXJlTm9udm9sYXRpbGVNZW1vcnkucHJvdG8S",
            "FFNoaW1hZHp1LkdNTlQuRGV2aWNlGipEZXZpY2UvR01OVEZpcm13YXJlRGV2",
            "aWNlSW5mb3JtYXRpb24ucHJvdG8aJkRldmljZS9HTU5URmlybXdhcmVDb25m",
            "aWd1cmF0aW9uLnByb3RvGi5EZXZpY2UvR01OVEZpcm13YXJlQ29ubmVjdGlv",
            "bkluZm9ybWF0aW9uLnByb3RvGihEZXZpY2UvR01OVEZpcm13YXJlVm9sdGFn",
            "ZVRhYmxlU2V0LnByb3RvGilEZXZpY2UvR01OVEZpcm13YXJlT3RoZXJJbmZv",
            "cm1hdGlvbi5wcm90bxoqRGV2aWNlL0dNTlRGaXJtd2FyZUNvbW1vbkRlZmlu",
            "aXRpb25zLnByb3RvIo8GChVOb25Wb2xhdGlsZU1lbW9yeU1TTlQSLgoHdmVy",
            "c2lvbhgKIAEoDjIdLlNoaW1hZHp1LkdNTlQuRGV2aWNlLlZlcnNpb24SRwoS",
            "ZGV2aWNlX2luZm9ybWF0aW9uGBQgASgLMisuU2hpbWFkenUuR01OVC5EZXZp",
            "Y2UuRGV2aWNlSW5mb3JtYXRpb25NU05UEkMKEmV0aGVybmV0X3BhcmFtZXRl",
            "chgeIAEoCzInLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkV0aGVybmV0UGFyYW1l",
            "dGVyEkgKDWNvbmZpZ3VyYXRpb24YKCABKAsyMS5TaGltYWR6dS5HTU5ULkRl",
            "dmljZS5JbnN0cnVtZW50Q29uZmlndXJhdGlvbk1TTlQSUQoYaW5zdGFsbGF0",
            "aW9uX2luZm9ybWF0aW9uGDIgASgLMi8uU2hpbWFkenUuR01OVC5EZXZpY2Uu",
            "SW5zdHJ1bWVudEluZm9ybWF0aW9uTVNOVBI7CgxydW5uaW5nX3RpbWUYPCAB",
            "KAsyJS5TaGltYWR6dS5HTU5ULkRldmljZS5SdW5uaW5nVGltZU1TTlQSPwoT",
            "UkZfdHVuaW5nX3BhcmFtZXRlchhGIAEoCzIiLlNoaW1hZHp1LkdNTlQuRGV2",
            "aWNlLlJGVHVuaW5nTVNOVBI+Cg5wcmVfYW1wX2FkanVzdBhQIAEoCzImLlNo",
            "aW1hZHp1LkdNTlQuRGV2aWNlLlByZUFtcEFkanVzdE1TTlQSRAoNdm9sdGFn",
            "ZV90YWJsZRhaIAEoCzItLlNoaW1hZHp1LkdNTlQuRGV2aWNlLlZvbHRhZ2VU",
            "YWJsZVNldExpc3RNU05UEksKFnNhZmV0eV9jaGVja19wYXJhbWV0ZXIYbiAB",
            "KAsyKy5TaGltYWR6dS5HTU5ULkRldmljZS5TYWZldHlDaGVja1BhcmFtZXRl",
            "cnMSSgoUdm9sdGFnZV90YWJsZV9idWNrdXAYeCADKAsyLC5TaGltYWR6dS5H",
            "TU5ULkRldmljZS5Wb2x0YWdlVGFibGVNU05UQnVja3VwIqQEChlJbnN0cnVt",
            "ZW50SW5mb3JtYXRpb25NU05UEhkKEWluc3RfZGF0YV92ZXJzaW9uGAogASgN",
            "EhsKE2NoYWluZWRfYm9hcmRfY291bnQYFCABKA0SOAoEbWFpbhgeIAEoCzIq",
            "LlNoaW1hZHp1LkdNTlQuRGV2aWNlLkJvYXJkSW5mb3JtYXRpb25NU05UEjgK",
            "BFFQUkYYKCABKAsyKi5TaGltYWR6dS5HTU5ULkRldmljZS5Cb2FyZEluZm9y",
            "bWF0aW9uTVNOVBI6CgZJU0NUUkwYMiABKAsyKi5TaGltYWR6dS5HTU5ULkRl",
            "dmljZS5Cb2FyZEluZm9ybWF0aW9uTVNOVBI5CgVTSUdIVhg8IAEoCzIqLlNo",
            "aW1hZHp1LkdNTlQuRGV2aWNlLkJvYXJkSW5mb3JtYXRpb25NU05UEjYKAklH",
            "GEYgASgLMiouU2hpbWFkenUuR01OVC5EZXZpY2UuQm9hcmRJbmZvcm1hdGlv",
            "bk1TTlQSNgoCREkYUCABKAsyKi5TaGltYWR6dS5HTU5ULkRldmljZS5Cb2Fy",
            "ZEluZm9ybWF0aW9uTVNOVBI7CgdwcmVfYW1wGFogASgLMiouU2hpbWFkenUu",
            "R01OVC5EZXZpY2UuQm9hcmRJbmZvcm1hdGlvbk1TTlQSNwoDSW9UGGQgASgL",
            "MiouU2hpbWFkenUuR01OVC5EZXZpY2UuQm9hcmRJbmZvcm1hdGlvbk1TTlQi",
            "0gEKFEJvYXJkSW5mb3JtYXRpb25NU05UEhoKEmlzX2JvYXJkX2Nvbm5lY3Rl",
            "ZBgKIAEoCBITCgtsYW5lX251bWJlchgUIAEoDRIVCg1ib2FyZF9hZGRyZXNz",
            "GCggASgNEhcKD2JvYXJkX2RldmljZV9JRBgyIAEoDRIZChFib2FyZF9mdW5j",
            "dGlvbl9JRBg8IAEoDRISCgpGV192ZXJzaW9uGEYgASgJEhMKC1BMRF92ZXJz",
            "aW9uGFAgASgJEhUKDXNlcmlhbF9udW1iZXIYWiABKAkirgEKDFJGVHVuaW5n",
            "TVNOVBIYChBSRl9mcmVxdWVuY3lfRERTGAogASgNEh0KFXJlc2lzdGFuY2Vf",
            "Z2Fpbl9kaWdpdBgUIAEoDRIbChNyZXNpc3RhbmNlX216X2RpZ2l0GB4gASgN",
            "EiQKHHJlc2lzdGFuY2VfZ2Fpbl9jb2Fyc2VfZGlnaXQYKCABKA0SIgoacmVz",
            "aXN0YW5jZV9tel9jb2Fyc2VfZGlnaXQYMiABKA0iKgoQUHJlQW1wQWRqdXN0",
            "TVNOVBIWCg5wcmVfYW1wX29mZnNldBgKIAEoBSKTAQoXTm9uVm9sYXRpbGVN",
            "ZW1vcnlIZWFkZXISLgoHdmVyc2lvbhgKIAEoDjIdLlNoaW1hZHp1LkdNTlQu",
            "RGV2aWNlLlZlcnNpb24SNQoHZGF0YV9pZBgUIAEoDjIkLlNoaW1hZHp1LkdN",
            "TlQuRGV2aWNlLkRldmljZUNvbmZpZ0lEEhEKCWRhdGFfc2l6ZRgeIAEoDSKj",
            "BQoPUnVubmluZ1RpbWVNU05UEiAKGHRvdGFsX29wZXJhdGlvbl90aW1lX21p",
            "bhgKIAEoDRIeChZGUDFfb3BlcmF0aW9uX3RpbWVfbWluGBQgASgNEiUKHUZQ",
            "MV9maWx0ZXJfb3BlcmF0aW9uX3RpbWVfbWluGB4gASgNEiMKGkZQMV9vaWxf",
            "b3BlcmF0aW9uX3RpbWVfbWluGKABIAEoDRIfChZGUDJfb3BlcmF0aW9uX3Rp",
            "bWVfbWluGKoBIAEoDRImCh1GUDJfZmlsdGVyX29wZXJhdGlvbl90aW1lX21p",
            "bhi0ASABKA0SIgoaRlAyX29pbF9vcGVyYXRpb25fdGltZV9taW4YKCABKA0S",
            "HgoWVE1QX29wZXJhdGlvbl90aW1lX21pbhgyIAEoDRIdChVJR19vcGVyYXRp",
            "b25fdGltZV9taW4YPCABKA0SHQoVSVNfb3BlcmF0aW9uX3RpbWVfbWluGEYg",
            "ASgNEiQKHGZpbGFtZW50MV9vcGVyYXRpb25fdGltZV9taW4YUCABKA0SJAoc",
            "ZmlsYW1lbnQyX29wZXJhdGlvbl90aW1lX21pbhhaIAEoDRIjChtkZXRlY3Rv",
            "cl9vcGVyYXRpb25fdGltZV9taW4YZCABKA0SKwojc3RhbmRhcmRfc2FtcGxl",
            "MV9vcGVyYXRpb25fdGltZV9taW4YbiABKA0SKwojc3RhbmRhcmRfc2FtcGxl",
            "Ml9vcGVyYXRpb25fdGltZV9taW4YeCABKA0SJwoeZGV0ZWN0b3JfcG9sYXJp",
            "dHlfc3dpdGNoX2NvdW50GIIBIAEoDRIfChZkZXRlY3Rvcl9wcm90ZWN0X2Nv",
            "dW50GIwBIAEoDRIiChlkZXRlY3Rvcl9zYXR1cmF0aW9uX2NvdW50GJYBIAEo",
            "DSJyChZWb2x0YWdlVGFibGVNU05UQnVja3VwEkMKDXZvbHRhZ2VfdGFibGUY",
            "CiABKAsyLC5TaGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdlVGFibGVXaXRo",
            "SURNU05UEhMKC3RhYmxlX2luZGV4GBQgASgNYgZwcm90bzM="));
      // Each dependency is read through its own Descriptor property, which initializes that class
      // first, so imported types are resolved before this file is built. The type list follows the
      // message order of the serialized descriptor; BoardInformationMSNT is third, matching its
      // MessageTypes[2] lookup. Each name array lists properties in field order; for example,
      // BoardInformationMSNT runs from IsBoardConnected to SerialNumber, and reflection binds
      // fields by that position. The trailing nulls register no oneofs, nested enums or nested
      // types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareDeviceInformationReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConnectionInformationReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareVoltageTableSetReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareOtherInformationReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.NonVolatileMemoryMSNT), global::Calvetix.MIVILIA.Device.NonVolatileMemoryMSNT.Parser, new[]{ "Version", "DeviceInformation", "EthernetParameter", "Configuration", "InstallationInformation", "RunningTime", "RFTuningParameter", "PreAmpAdjust", "VoltageTable", "SafetyCheckParameter", "VoltageTableBuckup" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.InstrumentInformationMSNT), global::Calvetix.MIVILIA.Device.InstrumentInformationMSNT.Parser, new[]{ "InstDataVersion", "ChainedBoardCount", "Main", "QPRF", "ISCTRL", "SIGHV", "IG", "DI", "PreAmp", "IoT" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.BoardInformationMSNT), global::Calvetix.MIVILIA.Device.BoardInformationMSNT.Parser, new[]{ "IsBoardConnected", "LaneNumber", "BoardAddress", "BoardDeviceID", "BoardFunctionID", "FWVersion", "PLDVersion", "SerialNumber" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.RFTuningMSNT), global::Calvetix.MIVILIA.Device.RFTuningMSNT.Parser, new[]{ "RFFrequencyDDS", "ResistanceGainDigit", "ResistanceMzDigit", "ResistanceGainCoarseDigit", "ResistanceMzCoarseDigit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.PreAmpAdjustMSNT), global::Calvetix.MIVILIA.Device.PreAmpAdjustMSNT.Parser, new[]{ "PreAmpOffset" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.NonVolatileMemoryHeader), global::Calvetix.MIVILIA.Device.NonVolatileMemoryHeader.Parser, new[]{ "Version", "DataId", "DataSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.RunningTimeMSNT), global::Calvetix.MIVILIA.Device.RunningTimeMSNT.Parser, new[]{ "TotalOperationTimeMin", "FP1OperationTimeMin", "FP1FilterOperationTimeMin", "FP1OilOperationTimeMin", "FP2OperationTimeMin", "FP2FilterOperationTimeMin", "FP2OilOperationTimeMin", "TMPOperationTimeMin", "IGOperationTimeMin", "ISOperationTimeMin", "Filament1OperationTimeMin", "Filament2OperationTimeMin", "DetectorOperationTimeMin", "StandardSample1OperationTimeMin", "StandardSample2OperationTimeMin", "DetectorPolaritySwitchCount", "DetectorProtectCount", "DetectorSaturationCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.Device.VoltageTableMSNTBuckup), global::Calvetix.MIVILIA.Device.VoltageTableMSNTBuckup.Parser, new[]{ "VoltageTable", "TableIndex" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
