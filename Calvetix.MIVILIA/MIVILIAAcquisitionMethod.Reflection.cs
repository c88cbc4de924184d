#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIAAcquisitionMethod.proto</summary>
  public static class MIVILIAAcquisitionMethodReflection {
    #region Descriptor
    /// <summary>File descriptor for MIVILIAAcquisitionMethod.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this runs the static constructor first, so the field is already assigned when
      // returned.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first read of Descriptor. Every message class reaches its descriptor
    /// through here, so an exception in this constructor surfaces as a TypeInitializationException
    /// on any of them.
    /// </summary>
    static MIVILIAAcquisitionMethodReflection() {
      // Serialized schema for the whole file. It must stay in step with the generated classes,
      // because field numbers and message order are taken from it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtHTU5UQWNxdWlzaXRpb25NZXRob2QucHJvdG8SDVNoaW1hZHp1LkdNTlQa",
            "KkRldmljZS9HTU5URmlybXdhcmVDb21tb25EZWZpbml0aW9ucy5wcm90bxoT",
            "R01OVENvbW1vbkRlZi5wcm90byLLAQoQTWV0aG9kU3RyZWFtR01OVBI0CgZt",
            "ZXRob2QYCiABKAsyJC5TaGltYWR6dS5HTU5ULkFjcXVpc2l0aW9uTWV0aG9k",
            "R01OVBI/Cgx0aW1lX3Byb2dyYW0YFCABKAsyKS5TaGltYWR6dS5HTU5ULkFj",
            "cXVpc2l0aW9uVGltZVByb2dyYW1HTU5UEkAKD2RpX3RlbXBfcHJvZ3JhbRge",
            "IAEoCzInLlNoaW1hZHp1LkdNTlQuQWNxdWlzaXRpb25ESVRlbXBQcm9ncmFt",
            "IqEBChVBY3F1aXNpdGlvbk1ldGhvZEdNTlQSDwoHdmVyc2lvbhgFIAEoDRI7",
            "CgpldmVudF9saXN0GAogASgLMicuU2hpbWFkenUuR01OVC5BY3F1aXNpdGlv",
            "bkV2ZW50TGlzdEdNTlQSOgoKaW5zdF9wYXJhbRgUIAEoCzImLlNoaW1hZHp1",
            "LkdNTlQuSW5zdHJ1bWVudFBhcmFtZXRlckdNTlQiZAoYQWNxdWlzaXRpb25F",
            "dmVudExpc3RHTU5UEhMKC25leHRfa2V5X2lkGAogASgFEjMKBmV2ZW50cxhk",
            "IAMoCzIjLlNoaW1hZHp1LkdNTlQuQWNxdWlzaXRpb25FdmVudEdNTlQi+AIK",
            "FEFjcXVpc2l0aW9uRXZlbnRHTU5UEg4KBmtleV9pZBgKIAEoBRIQCghldmVu",
            "dF9ubxgUIAEoBRIwChBhY3F1aXNpdGlvbl9tb2RlGB4gASgOMhYuU2hpbWFk",
            "enUuR01OVC5BY3FNb2RlEhcKD3N0YXJ0X3RpbWVfbXNlYxgoIAEoDRIVCg1l",
            "bmRfdGltZV9tc2VjGDIgASgNEhcKD2V2ZW50X3RpbWVfbXNlYxg8IAEoDRIn",
            "Ch9pc19tYW51YWxfaW5wdXRfZXZlbnRfdGltZV9tc2VjGEYgASgIEhUKDWNv",
            "bXBvdW5kX25hbWUYUCABKAkSPQoKc2Nhbl9ldmVudBhaIAEoCzInLlNoaW1h",
            "ZHp1LkdNTlQuQWNxdWlzaXRpb25TY2FuRXZlbnRHTU5USAASOwoJc2ltX2V2",
            "ZW50GGQgASgLMiYuU2hpbWFkenUuR01OVC5BY3F1aXNpdGlvblNpbUV2ZW50",
            "R01OVEgAQgcKBWV2ZW50IqgBChhBY3F1aXNpdGlvblNjYW5FdmVudEdNTlQS",
            "GwoTc3RhcnRfbXpfMF8wMDAxdW5pdBgKIAEoDRIZChFlbmRfbXpfMF8wMDAx",
            "dW5pdBgUIAEoDRIcChR0YXJnZXRfbXpfMF8wMDAxdW5pdBhGIAEoDRIeChZj",
            "b2xsaXNpb25fZW5lcmd5XzBfMDFWGFAgASgNSgQIHhAfSgQIKBApSgQIMhAz",
            "SgQIPBA9IrsBChdBY3F1aXNpdGlvblNpbUV2ZW50R01OVBI3Cg1xMV9yZXNv",
            "bHV0aW9uGAogASgOMiAuU2hpbWFkenUuR01OVC5EZXZpY2UuUmVzb2x1dGlv",
            "bhI3Cg1xM19yZXNvbHV0aW9uGBQgASgOMiAuU2hpbWFkenUuR01OVC5EZXZp",
            "Y2UuUmVzb2x1dGlvbhIuCgdtel9saXN0GB4gAygLMh0uU2hpbWFkenUuR01O",
            "VC5TaW1FdmVudE16R01OVCJoCg5TaW1FdmVudE16R01OVBIVCg1tel8wXzAw",
            "MDF1bml0GAogASgNEh8KF3ByZWN1cnNvcl9tel8wXzAwMDF1bml0GBQgASgN",
            "Eh4KFmNvbGxpc2lvbl9lbmVyZ3lfMF8wMVYYHiABKA0iXwoaQWNxdWlzaXRp",
            "b25UaW1lUHJvZ3JhbUdNTlQSDwoHdmVyc2lvbhgFIAEoDRIwCgRpdGVtGAog",
            "AygLMiIuU2hpbWFkenUuR01OVC5UaW1lUHJvZ3JhbUl0ZW1HTU5UIsUFChNU",
            "aW1lUHJvZ3JhbUl0ZW1HTU5UEgwKBHRpbWUYCiABKA0SRwoEY29kZRgUIAEo",
            "DjI5LlNoaW1hZHp1LkdNTlQuVGltZVByb2dyYW1JdGVtR01OVC5UaW1lUHJv",
            "Z3JhbUNvbW1hbmRHTU5UEhMKC2RpcmVjdF9jb2RlGB4gASgNEgwKBGRhdGEY",
            "KCABKAUiswQKFlRpbWVQcm9ncmFtQ29tbWFuZEdNTlQSHwobVElNRVBST0dS",
            "QU1DT01NQU5ER01OVF9OT05FEAASLworVElNRVBST0dSQU1DT01NQU5ER01O",
            "VF9ERVRFQ1RPUl9IVl9BQlNPTFVURRABEi8KK1RJTUVQUk9HUkFNQ09NTUFO",
            "REdNTlRfREVURUNUT1JfSFZfUkVMQVRJVkUQAhImCiJUSU1FUFJPR1JBTUNP",
            "TU1BTkRHTU5UX0ZJTEFNRU5UX09OEAMSJwojVElNRVBST0dSQU1DT01NQU5E",
            "R01OVF9GSUxBTUVOVF9PRkYQBBIwCixUSU1FUFJPR1JBTUNPTU1BTkRHTU5U",
            "X1NUQU5EQVJEX1NBTVBMRTFfT1BFThAFEjAKLFRJTUVQUk9HUkFNQ09NTUFO",
            "REdNTlRfU1RBTkRBUkRfU0FNUExFMl9PUEVOEAYSMAosVElNRVBST0dSQU1D",
            "T01NQU5ER01OVF9TVEFOREFSRF9TQU1QTEVfQ0xPU0UQBxIsCihUSU1FUFJP",
            "R1JBTUNPTU1BTkRHTU5UX1JFQUdFTlRfR0FTMV9PUEVOEAgSLAooVElNRVBS",
            "T0dSQU1DT01NQU5ER01OVF9SRUFHRU5UX0dBUzJfT1BFThAJEiwKKFRJTUVQ",
            "Uk9HUkFNQ09NTUFOREdNTlRfUkVBR0VOVF9HQVNfQ0xPU0UQChIlCiFUSU1F",
            "UFJPR1JBTUNPTU1BTkRHTU5UX0RJUkVDVENPREUQCyJbChhBY3F1aXNpdGlv",
            "bkRJVGVtcFByb2dyYW0SDwoHdmVyc2lvbhgFIAEoDRIuCgRpdGVtGAogAygL",
            "MiAuU2hpbWFkenUuR01OVC5ESVRlbXBQcm9ncmFtSXRlbSJIChFESVRlbXBQ",
            "cm9ncmFtSXRlbRIMCgRyYXRlGAogASgNEhIKCmZpbmFsX3RlbXAYFCABKA0S",
            "EQoJaG9sZF90aW1lGB4gASgNIsUFChdJbnN0cnVtZW50UGFyYW1ldGVyR01O",
            "VBIfChdpb25fc291cmNlX3RlbXBfY2Vsc2l1cxgKIAEoARIeChZpbnRlcmZh",
            "Y2VfdGVtcF9jZWxzaXVzGBQgASgBEh0KFXNvbHZlbnRfY3V0X3RpbWVfbXNl",
            "YxgeIAEoDRJBChVkZXRlY3Rvcl92b2x0YWdlX21vZGUYKCABKA4yIi5TaGlt",
            "YWR6dS5HTU5ULkRldGVjdG9yVm9sdGFnZU1vZGUSJAocYWJzb2x1dGVfZGV0",
            "ZWN0b3Jfdm9sdGFnZV9rVhgyIAEoARIkChxyZWxhdGl2ZV9kZXRlY3Rvcl92",
            "b2x0YWdlX2tWGDwgASgBEhcKD2lzX2FjcXVpcmVfZGF0YRhGIAEoCBIYChB1",
            "c2VfdGltZV9wcm9ncmFtGFAgASgIEhcKD291dHB1dHNfcHJvZmlsZRhaIAEo",
            "CBIjChttaWNyb19zY2FuX3dpZHRoXzBfMDAwMXVuaXQYZCABKA0SGwoTdGhy",
            "ZXNob2xkX2ludGVuc2l0eRhuIAEoDRIXCg9ub3RfdXNlX2NpZF9nYXMYeCAB",
            "KAgSOwoTbmNpX2lvbml6YXRpb25fbW9kZRiCASABKA4yHS5TaGltYWR6dS5H",
            "TU5ULklvbml6YXRpb25Nb2RlEkMKG3NtYXJ0X2VpX2NpX2lvbml6YXRpb25f",
            "bW9kZRiHASABKA4yHS5TaGltYWR6dS5HTU5ULklvbml6YXRpb25Nb2RlEhsK",
            "EnNpbV9sb29wX3RpbWVfbXNlYxiMASABKA0SHAoTbWluX2R3ZWxsX3RpbWVf",
            "dXNlYxiWASABKA0SVwooYWNxdWlzaXRpb25fbGluZV9udW1iZXJfZm9yX3R3",
            "aW5fbGluZV9tcxigASABKA4yJC5TaGltYWR6dS5HTU5ULkFjcXVpc2l0aW9u",
            "TGluZU51bWJlcipZChNEZXRlY3RvclZvbHRhZ2VNb2RlEiAKHERFVEVDVE9S",
            "Vk9MVEFHRU1PREVfUmVsYXRpdmUQABIgChxERVRFQ1RPUlZPTFRBR0VNT0RF",
            "X0Fic29sdXRlEAEqLQoVQWNxdWlzaXRpb25MaW5lTnVtYmVyEgkKBUxpbmUx",
            "EAASCQoFTGluZTIQAWIGcHJvdG8z"));
      // The dependency array must hold the descriptors of the files this schema imports. The CLR
      // type list must follow the schema's declaration order: SimEventMzMIVILIA is seventh
      // (MessageTypes[6]) and AcquisitionDITempProgram is tenth (MessageTypes[9]), and those
      // classes hard-code these indices. Reordering either side binds classes to the wrong
      // descriptor. Each property-name array follows that message's field order. "Event" names the
      // oneof of AcquisitionEventMIVILIA, and TimeProgramItemMIVILIA registers its nested command enum.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, global::Calvetix.MIVILIA.MIVILIACommonDefReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.DetectorVoltageMode), typeof(global::Calvetix.MIVILIA.AcquisitionLineNumber), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.MethodStreamMIVILIA), global::Calvetix.MIVILIA.MethodStreamMIVILIA.Parser, new[]{ "Method", "TimeProgram", "DiTempProgram" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionMethodMIVILIA), global::Calvetix.MIVILIA.AcquisitionMethodMIVILIA.Parser, new[]{ "Version", "EventList", "InstParam" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionEventListMIVILIA), global::Calvetix.MIVILIA.AcquisitionEventListMIVILIA.Parser, new[]{ "NextKeyId", "Events" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionEventMIVILIA), global::Calvetix.MIVILIA.AcquisitionEventMIVILIA.Parser, new[]{ "KeyId", "EventNo", "AcquisitionMode", "StartTimeMsec", "EndTimeMsec", "EventTimeMsec", "IsManualInputEventTimeMsec", "CompoundName", "ScanEvent", "SimEvent" }, new[]{ "Event" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionScanEventMIVILIA), global::Calvetix.MIVILIA.AcquisitionScanEventMIVILIA.Parser, new[]{ "StartMz00001Unit", "EndMz00001Unit", "TargetMz00001Unit", "CollisionEnergy001V" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionSimEventMIVILIA), global::Calvetix.MIVILIA.AcquisitionSimEventMIVILIA.Parser, new[]{ "Q1Resolution", "Q3Resolution", "MzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SimEventMzMIVILIA), global::Calvetix.MIVILIA.SimEventMzMIVILIA.Parser, new[]{ "Mz00001Unit", "PrecursorMz00001Unit", "CollisionEnergy001V" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionTimeProgramMIVILIA), global::Calvetix.MIVILIA.AcquisitionTimeProgramMIVILIA.Parser, new[]{ "Version", "Item" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.TimeProgramItemMIVILIA), global::Calvetix.MIVILIA.TimeProgramItemMIVILIA.Parser, new[]{ "Time", "Code", "DirectCode", "Data" }, null, new[]{ typeof(global::Calvetix.MIVILIA.TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.AcquisitionDITempProgram), global::Calvetix.MIVILIA.AcquisitionDITempProgram.Parser, new[]{ "Version", "Item" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.DITempProgramItem), global::Calvetix.MIVILIA.DITempProgramItem.Parser, new[]{ "Rate", "FinalTemp", "HoldTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.InstrumentParameterMIVILIA), global::Calvetix.MIVILIA.InstrumentParameterMIVILIA.Parser, new[]{ "IonSourceTempCelsius", "InterfaceTempCelsius", "SolventCutTimeMsec", "DetectorVoltageMode", "AbsoluteDetectorVoltageKV", "RelativeDetectorVoltageKV", "IsAcquireData", "UseTimeProgram", "OutputsProfile", "MicroScanWidth00001Unit", "ThresholdIntensity", "NotUseCidGas", "NciIonizationMode", "SmartEiCiIonizationMode", "SimLoopTimeMsec", "MinDwellTimeUsec", "AcquisitionLineNumberForTwinLineMs" }, null, null, null)
          }));
    }
    #endregion
  }
#if MIVILIA_REPEAT // repeat of CommonEnum.cs
  #region Enums
  ///<summary>
  /// MS検出器の検出電圧設定モード
  ///</summary>
  public enum DetectorVoltageMode {
    /// <summary>
    /// Value 0 is the proto3 default, so an unset mode reads back as Relative and is left out when
    /// writing. OriginalName keeps the schema spelling, which JSON formatting and reflection use
    /// instead of the C# name.
    /// </summary>
    [pbr::OriginalName("DETECTORVOLTAGEMODE_Relative")] DetectorvoltagemodeRelative = 0,
    [pbr::OriginalName("DETECTORVOLTAGEMODE_Absolute")] DetectorvoltagemodeAbsolute = 1,
  }

  ///<summary>
  /// 取込位置、サンプリング位置の製品上の名称は以下としている。
  /// 0（取込位置１）<->  Line１
  /// 1（取込位置２）<->  Line２
  ///</summary>
  public enum AcquisitionLineNumber {
    /// <summary>
    /// Line1 is 0, so an unset line number reads as Line1. Renumbering these values would change
    /// how saved methods decode.
    /// </summary>
    [pbr::OriginalName("Line1")] Line1 = 0,
    [pbr::OriginalName("Line2")] Line2 = 1,
  }

  #endregion
#endif
}

#endregion Designer generated code
