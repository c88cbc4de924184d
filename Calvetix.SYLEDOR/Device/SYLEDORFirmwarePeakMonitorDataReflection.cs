/*
 * Builds, once per process, the protobuf file descriptor for five peak-monitor message types, and
 * exposes it through Descriptor. The static constructor decodes an embedded Base64 schema, and
 * links it to the descriptors of two other reflection classes it depends on. It then pairs each
 * message in the schema with its CLR class, parser and property names. The message classes read
 * their own schema from here by position, so the order of the type-info list is part of the
 * contract.
 */
using pbr = global::Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
namespace Calvetix.SYLEDOR.Device {
  /// <summary>Holder for reflection information generated from SYLEDORFirmwarePeakMonitorData.proto</summary>
  public static class SYLEDORFirmwarePeakMonitorDataReflection {

    #region Descriptor
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before the first read of
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static SYLEDORFirmwarePeakMonitorDataReflection() {
      // FromBase64String throws FormatException on malformed text, which would surface as a
      // TypeInitializationException from this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTUUNMRmlybXdhcmVQZWFrTW9uaXRvckRhdGEucHJvdG8SFFNoaW1hZHp1",
            "LlNRQ0wuRGV2aWNlGhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8aJ1NR",
            "Q0xGaXJtd2FyZVBlYWtNb25pdG9yUGFyYW1ldGVycy5wcm90byKRAQoSUGVh",
            "a01vbml0b3JEYXRhU2V0EjsKBmhlYWRlchgKIAEoCzIrLlNoaW1hZHp1LlNR",
            "Q0wuRGV2aWNlLlBlYWtNb25pdG9yRGF0YUhlYWRlchI+CgpldmVudF9saXN0",
            "GBQgAygLMiouU2hpbWFkenUuU1FDTC5EZXZpY2UuUGVha01vbml0b3JFdmVu",
            "dERhdGEihAEKFVBlYWtNb25pdG9yRGF0YUhlYWRlchIQCghldmVudF9ubxgK",
            "IAEoDRIbChNyZXRlbnRpb25fdGltZV9tc2VjGBQgASgNEhAKCGN5Y2xlX25v",
            "GB4gASgNEhcKD2N5Y2xlX3RpbWVfbXNlYxgoIAEoDRIRCglkYXRhX3NpemUY",
            "MiABKA0ikwEKFFBlYWtNb25pdG9yRXZlbnREYXRhEkYKDGV2ZW50X2hlYWRl",
            "chgKIAEoCzIwLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlBlYWtNb25pdG9yRXZl",
            "bnREYXRhSGVhZGVyEjMKBGRhdGEYFCABKAsyJS5TaGltYWR6dS5TUUNMLkRl",
            "dmljZS5QZWFrTW9uaXRvckRhdGEilwIKGlBlYWtNb25pdG9yRXZlbnREYXRh",
            "SGVhZGVyEhAKCGV2ZW50X25vGAogASgNEjUKC3R1bmluZ19tb2RlGBQgASgO",
            "MiAuU2hpbWFkenUuU1FDTC5EZXZpY2UuVHVuaW5nTW9kZRIpCghwb2xhcml0",
            "eRgeIAEoDjIXLlNoaW1hZHp1LlNRQ0wuUG9sYXJpdHkSGAoQd2FzX3BlYWtf",
            "Y2hlY2tlZBgoIAEoCBI1Cg92b2x0YWdlX0lEX2xpc3QYRiADKA4yHC5TaGlt",
            "YWR6dS5TUUNMLkNvTVNWb2x0YWdlSUQSNAoMdm9sdGFnZV9saXN0GFAgAygL",
            "Mh4uU2hpbWFkenUuU1FDTC5VbmlvblR5cGVfMzJiaXQiggIKD1BlYWtNb25p",
            "dG9yRGF0YRIVCg1zdGFydF9tel8xMG11GAogASgNEhMKC2VuZF9tel8xMG11",
            "GBQgASgNEiIKGm1lYXN1cmVtZW50X3BvaW50X3Blcl9tYXNzGCggASgNEhQK",
            "DHJlcGVhdF9jb3VudBgyIAEoDRIZChFhY3F1aXNpdGlvbl9jb3VudBg8IAEo",
            "DRIZChFtZWFzdXJlbWVudF9wb2ludBhGIAEoDRIWCg5pbnRlbnNpdHlfbGlz",
            "dBhQIAMoDRIcChRmcm9udF9tel9tYXJnaW5fMTBtdRhkIAEoDRIdChViZWhp",
            "bmRfbXpfbWFyZ2luXzEwbXUYbiABKA1iBnByb3RvMw=="));
      // Reading the two dependency Descriptors first forces their static constructors to run, so
      // those schemas exist before this one is linked against them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, global::Calvetix.SYLEDOR.Device.SYLEDORFirmwarePeakMonitorParametersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet), global::Calvetix.SYLEDOR.Device.PeakMonitorDataSet.Parser, new[]{ "Header", "EventList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorDataHeader), global::Calvetix.SYLEDOR.Device.PeakMonitorDataHeader.Parser, new[]{ "EventNo", "RetentionTimeMsec", "CycleNo", "CycleTimeMsec", "DataSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorEventData), global::Calvetix.SYLEDOR.Device.PeakMonitorEventData.Parser, new[]{ "EventHeader", "Data" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorEventDataHeader), global::Calvetix.SYLEDOR.Device.PeakMonitorEventDataHeader.Parser, new[]{ "EventNo", "TuningMode", "Polarity", "WasPeakChecked", "VoltageIDList", "VoltageList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PeakMonitorData), global::Calvetix.SYLEDOR.Device.PeakMonitorData.Parser, new[]{ "StartMz10Mu", "EndMz10Mu", "MeasurementPointPerMass", "RepeatCount", "AcquisitionCount", "MeasurementPoint", "IntensityList", "FrontMzMargin10Mu", "BehindMzMargin10Mu" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion
