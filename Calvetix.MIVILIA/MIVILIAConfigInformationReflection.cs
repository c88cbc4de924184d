/*
 * Builds the file descriptor for the ConfigInformationMIVILIA message and the VacuumUnit enum, on
 * top of four imported descriptors. The static constructor first reads each dependency's
 * Descriptor, which forces those holders to build their descriptors. It then parses its own
 * serialized bytes against them. Finally it binds the message's parser and property names, so the
 * protobuf reflection API can read and write each field through its property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIAConfigInformation.proto</summary>
  public static class MIVILIAConfigInformationReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor writes this, once. Its dependencies are the same descriptor
    /// objects cached by the four imported holders, not copies built again.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// The first read from anywhere triggers the static constructor, and with it the builds of any
    /// dependencies not yet built.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Each dependency is read through a property, so the imported holders' static constructors run
    /// in array order before this descriptor is built. The library checks the array against the
    /// import list stored in the bytes, and a missing, extra or reordered entry makes the build
    /// throw. Reading ConfigInformationMIVILIA.Parser here also initializes that message's static
    /// state. The name VacuumUnit appears twice with different meanings: in the string list it
    /// names the message property, while typeof(VacuumUnit) in the first list binds the enum.
    /// </summary>
    static MIVILIAConfigInformationReflection() {
      // The fifty names for ConfigInformationMIVILIA pair with the message's fields by position, in
      // declaration order. Adding, removing or reordering a field needs the same change here. The
      // three nulls after the names mean no oneofs, no nested enums and no nested messages.
      // VacuumUnit is this file's only top-level enum, so it alone goes in the first type list.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "ChtHTU5UQ29uZmlnSW5mb3JtYXRpb24ucHJvdG8SDVNoaW1hZHp1LkdNTlQa" +
              "JkRldmljZS9HTU5URmlybXdhcmVDb25maWd1cmF0aW9uLnByb3RvGipEZXZp" +
              "Y2UvR01OVEZpcm13YXJlQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8aKkRldmlj" +
              "ZS9HTU5URmlybXdhcmVEZXZpY2VJbmZvcm1hdGlvbi5wcm90bxoTR01OVENv" +
              "bW1vbkRlZi5wcm90byLjDQoVQ29uZmlnSW5mb3JtYXRpb25HTU5UEg8KB3Zl" +
              "cnNpb24YBSABKA0SFQoNZGV0ZWN0b3JfbmFtZRgKIAEoCRIRCglzZXJpYWxf" +
              "bm8YFCABKAkSDgoGZndfdmVyGB4gASgJEjkKC2RldmljZV90eXBlGCMgASgO" +
              "MiQuU2hpbWFkenUuR01OVC5EZXZpY2UuRGV2aWNlVHlwZU1TTlQSEwoLZGV2" +
              "aWNlX25hbWUYJSABKAkSEQoJbWFrZV9kYXRlGCggASgDEhYKDm9wZXJhdGlu" +
              "Z19uYW1lGC0gASgJEj8KDm9wZXJhdGluZ19tb2RlGC4gASgOMicuU2hpbWFk" +
              "enUuR01OVC5EZXZpY2UuT3BlcmF0aW5nTW9kZU1TTlQSQwoVb3BlcmF0aW5n" +
              "X2RldmljZV90eXBlGC8gASgOMiQuU2hpbWFkenUuR01OVC5EZXZpY2UuRGV2" +
              "aWNlVHlwZU1TTlQSDwoHdW5pdF9pZBgyIAEoCRIUCgx1c2VzX2NpZF9nYXMY" +
              "PCABKAgSGAoQY2lkX2dhc19wcmVzc19wYRhGIAEoAhIsCgppb25fc291cmNl" +
              "GFAgASgOMhguU2hpbWFkenUuR01OVC5Jb25Tb3VyY2USHwoXaW9uX3NvdXJj" +
              "ZV90ZW1wX2NlbHNpdXMYWiABKAISMwoOZmlsYW1lbnQxX3R5cGUYZSABKA4y" +
              "Gy5TaGltYWR6dS5HTU5ULkZpbGFtZW50VHlwZRIzCg5maWxhbWVudDJfdHlw" +
              "ZRhvIAEoDjIbLlNoaW1hZHp1LkdNTlQuRmlsYW1lbnRUeXBlEjUKDHJlYWdl" +
              "bnRfZ2FzMRh4IAEoDjIfLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkNpR2FzVHlw" +
              "ZRI2CgxyZWFnZW50X2dhczIYggEgASgOMh8uU2hpbWFkenUuR01OVC5EZXZp" +
              "Y2UuQ2lHYXNUeXBlEi8KA3RtcBiMASABKA4yIS5TaGltYWR6dS5HTU5ULkRl" +
              "dmljZS5UTVBUeXBlTVNOVBIRCgh0bXBfbmFtZRiRASABKAkSOAoNZm9yZWxp" +
              "bmVfcHVtcBiWASABKA4yIC5TaGltYWR6dS5HTU5ULkRldmljZS5GUFR5cGVN" +
              "U05UEjkKDmZvcmVsaW5lX3B1bXAyGJgBIAEoDjIgLlNoaW1hZHp1LkdNTlQu" +
              "RGV2aWNlLkZQVHlwZU1TTlQSHAoTZm9yZWxpbmVfcHVtcDFfbmFtZRiaASAB" +
              "KAkSHAoTZm9yZWxpbmVfcHVtcDJfbmFtZRicASABKAkSFQoMcGdfY29ubmVj" +
              "dGVkGKEBIAEoCBIVCgxpZ19jb25uZWN0ZWQYqwEgASgIEhcKDmRpX2Rldmlj" +
              "ZV9uYW1lGLUBIAEoCRIQCgd1c2VzX2RpGLkBIAEoCBIvCgt2YWN1dW1fdW5p" +
              "dBi+ASABKA4yGS5TaGltYWR6dS5HTU5ULlZhY3V1bVVuaXQSFgoNcnVuX2F0" +
              "X3Jlc3VsdBjIASABKAgSJAobc3lzX3N0ZF9maWxhbWVudDFfdGltZV9ob3Vy" +
              "GNwBIAEoDRIkChtzeXNfc3RkX2ZpbGFtZW50Ml90aW1lX2hvdXIY5gEgASgN" +
              "EiUKHHN5c19zdGRfaW9uX3NvdXJjZV90aW1lX2hvdXIY8AEgASgNEiMKGnN5" +
              "c19zdGRfZGV0ZWN0b3JfdGltZV9ob3VyGPoBIAEoDRIdChRzeXNfc3RkX2Zw" +
              "X3RpbWVfaG91chiEAiABKA0SIQoYc3lzX3N0ZF9mcF9vaWxfdGltZV9ob3Vy" +
              "GI4CIAEoDRIcChNzeXNfc3RkX25vaXNlX2xldmVsGJgCIAEoDRIiChlzeXNf" +
              "c3RkX3ZhY3V1bV9sZWFrXzBfMDF4GKICIAEoDRIqCiFzeXNfc3RkX21hc3Nf" +
              "cGF0dGVybl9nYXBfMF8wMXVuaXQYtgIgASgNEh4KFXN5c19zdGRfZndobV8w" +
              "XzAxdW5pdBjAAiABKA0SHwoWdHVuZV9zdGRfZndobV8wXzAxdW5pdBjeAiAB" +
              "KA0SKwoidHVuZV9zdGRfbWFzc19wYXR0ZXJuX2dhcF8wXzA1dW5pdBjoAiAB" +
              "KA0SHQoUdHVuZV9zdGRfZW1odl8wXzAxa3YY8gIgASgNEiQKG3R1bmVfc3Rk" +
              "X3JlbGF0aXZlX2ludF8wXzAxeBj8AiABKA0SIwoadHVuZV9zdGRfdmFjdXVt" +
              "X2xlYWtfMF8wMXgYhgMgASgNEhgKD3VzZXNfaW5zdHJ1bWVudBj0AyABKAgS" +
              "FAoLaXNfbW9kaWZpZWQYiAQgASgIEhoKEXJlYWdlbnRfZ2FzX3ZhbHZlGJwE" +
              "IAEoCBISCgluY2lfcG93ZXIYpgQgASgIKjQKClZhY3V1bVVuaXQSEQoNVkFD" +
              "VVVNVU5JVF9wYRAAEhMKD1ZBQ1VVTVVOSVRfdG9ychABYgZwcm90bzM="),
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareDeviceInformationReflection.Descriptor, global::Calvetix.MIVILIA.MIVILIACommonDefReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.VacuumUnit), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.ConfigInformationMIVILIA), global::Calvetix.MIVILIA.ConfigInformationMIVILIA.Parser, new[]{ "Version", "DetectorName", "SerialNo", "FwVer", "DeviceType", "DeviceName", "MakeDate", "OperatingName", "OperatingMode", "OperatingDeviceType", "UnitId", "UsesCidGas", "CidGasPressPa", "IonSource", "IonSourceTempCelsius", "Filament1Type", "Filament2Type", "ReagentGas1", "ReagentGas2", "Tmp", "TmpName", "ForelinePump", "ForelinePump2", "ForelinePump1Name", "ForelinePump2Name", "PgConnected", "IgConnected", "DiDeviceName", "UsesDi", "VacuumUnit", "RunAtResult", "SysStdFilament1TimeHour", "SysStdFilament2TimeHour", "SysStdIonSourceTimeHour", "SysStdDetectorTimeHour", "SysStdFpTimeHour", "SysStdFpOilTimeHour", "SysStdNoiseLevel", "SysStdVacuumLeak001X", "SysStdMassPatternGap001Unit", "SysStdFwhm001Unit", "TuneStdFwhm001Unit", "TuneStdMassPatternGap005Unit", "TuneStdEmhv001Kv", "TuneStdRelativeInt001X", "TuneStdVacuumLeak001X", "UsesInstrument", "IsModified", "ReagentGasValve", "NciPower" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
