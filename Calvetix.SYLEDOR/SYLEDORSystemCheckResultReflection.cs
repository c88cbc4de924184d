#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from SYLEDORSystemCheckResult.proto</summary>
  public static class SYLEDORSystemCheckResultReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only inside the static constructor and never changed afterwards, so every reader
    /// sees the one descriptor built there. Outside code cannot observe it as null, because the CLR
    /// runs the explicit static constructor before any static member is touched.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Returns the cached descriptor without rebuilding it, so repeated calls yield the same
    /// FileDescriptor instance. Reflection-based protobuf work on these message types, such as
    /// finding a field by name, goes through this object.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The CLR runs this exactly once and blocks other threads until it finishes. If decoding or
    /// descriptor building throws, callers get a TypeInitializationException, and every later
    /// access to this class fails the same way for the life of the application domain.
    /// </summary>
    static SYLEDORSystemCheckResultReflection() {
      // The concatenated chunks form a single base64 string holding a serialized
      // FileDescriptorProto. Convert.FromBase64String throws FormatException if the text is
      // malformed, which then surfaces as the type-initialization failure described above.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtTUUNMU3lzdGVtQ2hlY2tSZXN1bHQucHJvdG8SDVNoaW1hZHp1LlNRQ0wa",
            "G1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90bxoiU1FDTEZpcm13YXJlSW5z",
            "dHJ1bWVudFN0YXR1cy5wcm90bxofU1FDTEZpcm13YXJlQ29uZmlndXJhdGlv",
            "bi5wcm90bxohU1FDTEZpcm13YXJlUGVha01vbml0b3JEYXRhLnByb3RvGiFT",
            "UUNMRmlybXdhcmVUdW5pbmdQYXJhbWV0ZXIucHJvdG8aIVNRQ0xGaXJtd2Fy",
            "ZVZvbHRhZ2VUYWJsZVNldC5wcm90bxobU1FDTENvbmZpZ0luZm9ybWF0aW9u",
            "LnByb3RvGhRTUUNMU3lzQ2hrSW5mby5wcm90byL8AQoRU3lzdGVtQ2hlY2tS",
            "ZXN1bHQSMAoNZGF0ZV90aW1lX3V0YxgKIAEoCzIZLlNoaW1hZHp1LlNRQ0wu",
            "RGF0ZVRpbWVGVxI4Cgpjb25kaXRpb25zGBQgASgLMiQuU2hpbWFkenUuU1FD",
            "TC5TeXN0ZW1DaGVja0NvbmRpdGlvbnMSNAoIbWVhc3VyZWQYHiABKAsyIi5T",
            "aGltYWR6dS5TUUNMLlN5c3RlbUNoZWNrTWVhc3VyZWQSRQoXdHVuaW5nX2V4",
            "ZWN1dGlvbl9yZXN1bHQYKCABKA4yJC5TaGltYWR6dS5TUUNMLlR1bmluZ0V4",
            "ZWN1dGlvblJlc3VsdCK1AgoVU3lzdGVtQ2hlY2tDb25kaXRpb25zEjAKCHNl",
            "dHRpbmdzGAogASgLMh4uU2hpbWFkenUuU1FDTC5TeXNDaGtDb25kaXRpb24S",
            "MAoGY29uZmlnGBQgASgLMiAuU2hpbWFkenUuU1FDTC5Db25maWdJbmZvcm1h",
            "dGlvbhJZChxwZWFrX21vbml0b3Jfd2lkZV9jb25kaXRpb25zGB4gASgLMjMu",
            "U2hpbWFkenUuU1FDTC5TeXN0ZW1DaGVja1BlYWtNb25pdG9yV2lkZUNvbmRp",
            "dGlvbnMSXQoecGVha19tb25pdG9yX25hcnJvd19jb25kaXRpb25zGCggASgL",
            "MjUuU2hpbWFkenUuU1FDTC5TeXN0ZW1DaGVja1BlYWtNb25pdG9yTmFycm93",
            "Q29uZGl0aW9ucyJ2CiRTeXN0ZW1DaGVja1BlYWtNb25pdG9yV2lkZUNvbmRp",
            "dGlvbnMSGAoQc2Nhbl9zcGVlZF91X3NlYxgKIAEoDRIaChJzdGFydF9tYXNz",
            "XzBfMDAwMXUYFCABKA0SGAoQZW5kX21hc3NfMF8wMDAxdRgeIAEoDSJ8CiZT",
            "eXN0ZW1DaGVja1BlYWtNb25pdG9yTmFycm93Q29uZGl0aW9ucxIYChBzY2Fu",
            "X3NwZWVkX3Vfc2VjGAogAygNEhsKE3Bvc2l0aXZlX216XzBfMDAwMXUYFCAD",
            "KA0SGwoTbmVnYXRpdmVfbXpfMF8wMDAxdRgeIAMoDSL4BQoTU3lzdGVtQ2hl",
            "Y2tNZWFzdXJlZBJOCh5pbnN0X3N0c19mb3JfY29uc3VtYWJsZXNfY2hlY2sY",
            "CiABKAsyJi5TaGltYWR6dS5TUUNMLkRldmljZS5JbnN0cnVtZW50U3RhdHVz",
            "EkkKGWluc3Rfc3RzX2Zvcl92YWN1dW1fY2hlY2sYFCABKAsyJi5TaGltYWR6",
            "dS5TUUNMLkRldmljZS5JbnN0cnVtZW50U3RhdHVzEk4KHmluc3Rfc3RzX2Zv",
            "cl90ZW1wZXJhdHVyZV9jaGVjaxgeIAEoCzImLlNoaW1hZHp1LlNRQ0wuRGV2",
            "aWNlLkluc3RydW1lbnRTdGF0dXMSTQodaW5zdF9zdHNfZm9yX2lmX2N1cnJl",
            "bnRfY2hlY2sYKCABKAsyJi5TaGltYWR6dS5TUUNMLkRldmljZS5JbnN0cnVt",
            "ZW50U3RhdHVzEkkKEmluc3RfY29uZmlndXJhdGlvbhgyIAEoCzItLlNoaW1h",
            "ZHp1LlNRQ0wuRGV2aWNlLkluc3RydW1lbnRDb25maWd1cmF0aW9uEhIKCmJh",
            "c2VfbGV2ZWwYPCABKAISWQohcGVha19tb25pdG9yX3Jlc3VsdF9iZWZvcmVf",
            "dHVuaW5nGEYgASgLMi4uU2hpbWFkenUuU1FDTC5TeXN0ZW1DaGVja1BlYWtN",
            "b25pdG9yUmVzdWx0U2V0ElgKIHBlYWtfbW9uaXRvcl9yZXN1bHRfYWZ0ZXJf",
            "dHVuaW5nGFAgASgLMi4uU2hpbWFkenUuU1FDTC5TeXN0ZW1DaGVja1BlYWtN",
            "b25pdG9yUmVzdWx0U2V0EkkKGXR1bmVfcmVzdWx0X2JlZm9yZV90dW5pbmcY",
            "WiABKAsyJi5TaGltYWR6dS5TUUNMLlN5c3RlbUNoZWNrVHVuaW5nUmVzdWx0",
            "EkgKGHR1bmVfcmVzdWx0X2FmdGVyX3R1bmluZxhkIAEoCzImLlNoaW1hZHp1",
            "LlNRQ0wuU3lzdGVtQ2hlY2tUdW5pbmdSZXN1bHQi5wEKF1N5c3RlbUNoZWNr",
            "VHVuaW5nUmVzdWx0EkQKEHR1bmluZ19wYXJhbWV0ZXIYCiABKAsyKi5TaGlt",
            "YWR6dS5TUUNMLkRldmljZS5UdW5pbmdQYXJhbWV0ZXJfQ29NUxJCChZ2b2x0",
            "YWdlX3RhYmxlX3Bvc2l0aXZlGBQgASgLMiIuU2hpbWFkenUuU1FDTC5EZXZp",
            "Y2UuVm9sdGFnZVRhYmxlEkIKFnZvbHRhZ2VfdGFibGVfbmVnYXRpdmUYHiAB",
            "KAsyIi5TaGltYWR6dS5TUUNMLkRldmljZS5Wb2x0YWdlVGFibGUi2wIKH1N5",
            "c3RlbUNoZWNrUGVha01vbml0b3JSZXN1bHRTZXQSMAoNZGF0ZV90aW1lX3V0",
            "YxgKIAEoCzIZLlNoaW1hZHp1LlNRQ0wuRGF0ZVRpbWVGVxI/Cg13aWRlX3Bv",
            "c2l0aXZlGBQgASgLMiguU2hpbWFkenUuU1FDTC5EZXZpY2UuUGVha01vbml0",
            "b3JEYXRhU2V0Ej8KDXdpZGVfbmVnYXRpdmUYHiABKAsyKC5TaGltYWR6dS5T",
            "UUNMLkRldmljZS5QZWFrTW9uaXRvckRhdGFTZXQSQQoPbmFycm93X3Bvc2l0",
            "aXZlGCggAygLMiguU2hpbWFkenUuU1FDTC5EZXZpY2UuUGVha01vbml0b3JE",
            "YXRhU2V0EkEKD25hcnJvd19uZWdhdGl2ZRgyIAMoCzIoLlNoaW1hZHp1LlNR",
            "Q0wuRGV2aWNlLlBlYWtNb25pdG9yRGF0YVNldCK9AQogU3lzdGVtQ2hlY2tQ",
            "ZWFrTW9uaXRvcldpZGVSZXN1bHQSOQoIY2VudHJvaWQYCiADKAsyJy5TaGlt",
            "YWR6dS5TUUNMLlN5c3RlbUNoZWNrU3BlY3RydW1Qb2ludBIYChBzY2FuX3Nw",
            "ZWVkX3Vfc2VjGBQgASgNEhgKEHN0YXJ0X216XzBfMDAwMXUYHiABKA0SFgoO",
            "ZW5kX216XzBfMDAwMXUYKCABKA0SEgoKbXpfMF8wMDAxdRgyIAMoDSKSAQol",
            "U3lzdGVtQ2hlY2tQZWFrTW9uaXRvck5hcnJvd1Jlc3VsdFNldBIYChBzY2Fu",
            "X3NwZWVkX3Vfc2VjGAogASgNEk8KFHBlYWtfbW9uaXRvcl9yZXN1bHRzGBQg",
            "AygLMjEuU2hpbWFkenUuU1FDTC5TeXN0ZW1DaGVja1BlYWtNb25pdG9yTmFy",
            "cndvUmVzdWx0IsICCiJTeXN0ZW1DaGVja1BlYWtNb25pdG9yTmFycndvUmVz",
            "dWx0EjkKCGNlbnRyb2lkGAogAygLMicuU2hpbWFkenUuU1FDTC5TeXN0ZW1D",
            "aGVja1NwZWN0cnVtUG9pbnQSOAoHcHJvZmlsZRgUIAMoCzInLlNoaW1hZHp1",
            "LlNRQ0wuU3lzdGVtQ2hlY2tTcGVjdHJ1bVBvaW50EhkKEXRhcmdldF9tel8w",
            "XzAwMDF1GB4gASgNEhsKE3BlYWtfdG9wX216XzBfMDAwMXUYKCABKA0SDAoE",
            "ZndobRgyIAEoARIaChJkaWZmZXJlbmNlXzBfMDAwMXUYPCABKA0SEQoJaW50",
            "ZW5zaXR5GEYgASgNEjIKBmVycm9ycxhQIAMoDjIiLlNoaW1hZHp1LlNRQ0wu",
            "U3lzdGVtQ2hlY2tKdWRnbWVudCJAChhTeXN0ZW1DaGVja1NwZWN0cnVtUG9p",
            "bnQSEQoJbXowXzAwMDF1GAogASgNEhEKCWludGVuc2l0eRgUIAEoDSrjAQoT",
            "U3lzdGVtQ2hlY2tKdWRnbWVudBIcChhTWVNURU1DSEVDS0pVREdNRU5UX05v",
            "bmUQABIcChhTWVNURU1DSEVDS0pVREdNRU5UX1Bhc3MQARIcChhTWVNURU1D",
            "SEVDS0pVREdNRU5UX0ZhaWwQAhIjCh9TWVNURU1DSEVDS0pVREdNRU5UX0Zh",
            "aWxNU19BeGlzEAMSJgoiU1lTVEVNQ0hFQ0tKVURHTUVOVF9GYWlsUmVzb2x1",
            "dGlvbhAEEiUKIVNZU1RFTUNIRUNLSlVER01FTlRfRmFpbEludGVuc2l0eRAF",
            "Ks4BChFTeXN0ZW1DaGVja1N0YXR1cxIcChhTWVNURU1DSEVDS1NUQVRVU19O",
            "b3RSdW4QABIdChlTWVNURU1DSEVDS1NUQVRVU19SdW5uaW5nEAESHwobU1lT",
            "VEVNQ0hFQ0tTVEFUVVNfQ29tcGxldGVkEAISGwoXU1lTVEVNQ0hFQ0tTVEFU",
            "VVNfRXJyb3IQAxIeChpTWVNURU1DSEVDS1NUQVRVU19BYm9ydGluZxAEEh4K",
            "GlNZU1RFTUNIRUNLU1RBVFVTX0NhbmNlbGVkEAUqcgoMU3lzQ2hrUmVzdWx0",
            "EhkKFVNZU0NIS1JFU1VMVF9Ob1Jlc3VsdBAAEhUKEVNZU0NIS1JFU1VMVF9Q",
            "YXNzEAESFQoRU1lTQ0hLUkVTVUxUX0ZhaWwQAhIZChVTWVNDSEtSRVNVTFRf",
            "Q29uc3VtZWQQAyqFAQoVVHVuaW5nRXhlY3V0aW9uUmVzdWx0EiUKIVRVTklO",
            "R0VYRUNVVElPTlJFU1VMVF9Ob3RFeGVjdXRlZBAAEiMKH1RVTklOR0VYRUNV",
            "VElPTlJFU1VMVF9TdWNjZWVkZWQQARIgChxUVU5JTkdFWEVDVVRJT05SRVNV",
            "TFRfRmFpbGVkEAJiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves each imported type against the dependency
      // array. Reading each dependency's Descriptor property runs that class's static constructor
      // first, so all eight imported files are built before this one. The enum typeof list is
      // matched by position to the enum declarations in the descriptor, and each message
      // GeneratedClrTypeInfo is matched by position to a message declaration. Each property-name
      // array is also positional: SystemCheckMeasured lists ten names, so its ten fields map to
      // InstStsForConsumablesCheck through TuneResultAfterTuning in declaration order. The three
      // nulls in each entry mean the message has no oneof groups, nested enums or nested message
      // types. Reordering or dropping an entry would bind fields to the wrong CLR properties or
      // fail the build. The Parser passed with each type lets the runtime create and parse
      // instances of that message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareConfigurationReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorDataReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareVoltageTableSetReflection.Descriptor, global::Calvetix.SYLEDOR.SYLEDORConfigInformationReflection.Descriptor, global::Calvetix.SYLEDOR.SYLEDORSysChkInfoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.SystemCheckJudgment), typeof(global::Calvetix.SYLEDOR.SystemCheckStatus), typeof(global::Calvetix.SYLEDOR.SysChkResult), typeof(global::Calvetix.SYLEDOR.TuningExecutionResult), }, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckResult), global::Calvetix.SYLEDOR.SystemCheckResult.Parser, new[]{ "DateTimeUtc", "Conditions", "Measured", "TuningExecutionResult" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckConditions), global::Calvetix.SYLEDOR.SystemCheckConditions.Parser, new[]{ "Settings", "Config", "PeakMonitorWideConditions", "PeakMonitorNarrowConditions" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideConditions), global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideConditions.Parser, new[]{ "ScanSpeedUSec", "StartMass00001U", "EndMass00001U" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowConditions), global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowConditions.Parser, new[]{ "ScanSpeedUSec", "PositiveMz00001U", "NegativeMz00001U" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckMeasured), global::Calvetix.SYLEDOR.SystemCheckMeasured.Parser, new[]{ "InstStsForConsumablesCheck", "InstStsForVacuumCheck", "InstStsForTemperatureCheck", "InstStsForIfCurrentCheck", "InstConfiguration", "BaseLevel", "PeakMonitorResultBeforeTuning", "PeakMonitorResultAfterTuning", "TuneResultBeforeTuning", "TuneResultAfterTuning" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckTuningResult), global::Calvetix.SYLEDOR.SystemCheckTuningResult.Parser, new[]{ "TuningParameter", "VoltageTablePositive", "VoltageTableNegative" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet), global::Calvetix.SYLEDOR.SystemCheckPeakMonitorResultSet.Parser, new[]{ "DateTimeUtc", "WidePositive", "WideNegative", "NarrowPositive", "NarrowNegative" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideResult), global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideResult.Parser, new[]{ "Centroid", "ScanSpeedUSec", "StartMz00001U", "EndMz00001U", "Mz00001U" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowResultSet), global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowResultSet.Parser, new[]{ "ScanSpeedUSec", "PeakMonitorResults" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult), global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrwoResult.Parser, new[]{ "Centroid", "Profile", "TargetMz00001U", "PeakTopMz00001U", "Fwhm", "Difference00001U", "Intensity", "Errors" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint), global::Calvetix.SYLEDOR.SystemCheckSpectrumPoint.Parser, new[]{ "Mz00001U", "Intensity" }, null, null, null)
          }));
    }
    #endregion

  }
}
#endregion Designer generated code
