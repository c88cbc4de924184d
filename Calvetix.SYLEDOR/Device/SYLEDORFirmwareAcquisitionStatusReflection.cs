/*
 * Builds the protobuf file descriptor for an acquisition-status schema once per process and
 * exposes it through a static property. The static constructor decodes the embedded Base64 text
 * into bytes. It then passes them to FromGeneratedCode along with the descriptors of two other
 * generated files. That call also binds the enum AcqStatusData and the message classes
 * AcquisitionStatusHeader and CoMSAcquisitionStatus to their descriptor entries, so reflection
 * over those messages relies on this class loading first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareAcquisitionStatus.proto</summary>
  public static class SYLEDORFirmwareAcquisitionStatusReflection {
    #region Descriptor
    /// <summary>
    /// Built once in the static constructor, on first access to this class.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // There is no lazy check or lock here, because the runtime finishes the static constructor
      // before this getter runs, so the value is already set. If that constructor threw, every
      // access to this property throws TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor writes this field, so repeated reads of Descriptor return the
    /// same object for the life of the process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, under the runtime's type-initialization lock, before the first use of Descriptor.
    /// The order matters: the Base64 decode has to succeed before FromGeneratedCode can parse the
    /// bytes. A malformed string would raise FormatException here and leave this class unusable
    /// until the process restarts.
    /// </summary>
    static SYLEDORFirmwareAcquisitionStatusReflection() {
      // The serialized file descriptor is embedded as Base64. FromGeneratedCode parses these
      // bytes, so they must stay exactly as generated.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNTUUNMRmlybXdhcmVBY3F1aXNpdGlvblN0YXR1cy5wcm90bxIUU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UaIlNRQ0xGaXJtd2FyZUluc3RydW1lbnRTdGF0dXMu",
            "cHJvdG8aG1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90byLGAQoXQWNxdWlz",
            "aXRpb25TdGF0dXNIZWFkZXISLgoOaGVhZGVyX3ZlcnNpb24YCiABKA4yFi5T",
            "aGltYWR6dS5TUUNMLlZlcnNpb24SNAoHZGF0YV9pZBgUIAEoDjIjLlNoaW1h",
            "ZHp1LlNRQ0wuRGV2aWNlLkFjcVN0YXR1c0RhdGESEAoIZGF0YVNpemUYHiAB",
            "KA0SGwoTcmV0ZW50aW9uX3RpbWVfbXNlYxgoIAEoDRIWCg5pc19idWZmZXJf",
            "ZnVsbBgyIAEoCCLXBQoVQ29NU0FjcXVpc2l0aW9uU3RhdHVzEicKB3ZlcnNp",
            "b24YCiABKA4yFi5TaGltYWR6dS5TUUNMLlZlcnNpb24SGwoTcmV0ZW50aW9u",
            "X3RpbWVfbXNlYxgUIAEoDRI7Cg5jb250cm9sX3N0YXR1cxgeIAEoDjIjLlNo",
            "aW1hZHp1LlNRQ0wuRGV2aWNlLkNvbnRyb2xTdGF0dXMSHAoUaXNfcG9sYXJp",
            "dHlfc3dpdGNoZWQYKCABKAgSFgoOcGdfcHJlc3N1cmVfcGEYPCABKAISFgoO",
            "aWdfcHJlc3N1cmVfcGEYRiABKAISJgoedHVyYm9fbW9sZWN1bGFyX3B1bXBf",
            "c3BlZWRfcnBtGFAgASgCEicKH3R1cmJvX21vbGVjdWxhcl9tb3Rvcl9jdXJy",
            "ZW50X0EYWiABKAISKwojdHVyYm9fbW9sZWN1bGFyX21vdG9yX3RlbXBlcmF0",
            "dXJlX2MYZCABKAISIAoYZGxfbW9uaXRvcl90ZW1wZXJhdHVyZV9jGG4gASgC",
            "EjAKKGhlYXRpbmdfZ2FzX2hlYXRlcl9tb25pdG9yX3RlbXBlcmF0dXJlX2MY",
            "eCABKAISIwoacTFyZl9tb25pdG9yX3RlbXBlcmF0dXJlX2MYggEgASgCEikK",
            "IG5lYnVsaXNpbmdfZ2FzX21vbml0b3JfZmxvd19sbWluGIwBIAEoAhIlChxk",
            "cnlpbmdfZ2FzX21vbml0b3JfZmxvd19sbWluGJYBIAEoAhIlChxoZWF0aW5n",
            "X2dhc19tb25pdG9yRmxvd19sbWluGKABIAEoAhIdChRwcm9iZV9jdXJyZW50",
            "X21pY3JvQRiqASABKAISGQoQcHJvYmVfdm9sdGFnZV9rVhi+ASABKAISLQok",
            "Y29udmVyc2lvbl9keW5vZGVfbW9uaXRvcl92b2x0YWdlX2tWGNIBIAEoAkoE",
            "CDIQM0oGCLQBELUBSgYIyAEQyQEqLwoNQWNxU3RhdHVzRGF0YRIeChpBQ1FT",
            "VEFUVVNEQVRBX0NPTVBBQ1RfTENNUxAAYgZwcm90bzM="));
      // Reading the two dependency descriptors here forces their own static initialization first.
      // The type info lists the enum AcqStatusData, then the two messages in declaration order.
      // Each property-name array must follow that message's field order, or reflection maps fields
      // to the wrong properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareInstrumentStatusReflection.Descriptor, global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.AcqStatusData), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AcquisitionStatusHeader), global::Calvetix.SYLEDOR.Device.AcquisitionStatusHeader.Parser, new[]{ "HeaderVersion", "DataId", "DataSize", "RetentionTimeMsec", "IsBufferFull" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.CoMSAcquisitionStatus), global::Calvetix.SYLEDOR.Device.CoMSAcquisitionStatus.Parser, new[]{ "Version", "RetentionTimeMsec", "ControlStatus", "IsPolaritySwitched", "PgPressurePa", "IgPressurePa", "TurboMolecularPumpSpeedRpm", "TurboMolecularMotorCurrentA", "TurboMolecularMotorTemperatureC", "DlMonitorTemperatureC", "HeatingGasHeaterMonitorTemperatureC", "Q1RfMonitorTemperatureC", "NebulisingGasMonitorFlowLmin", "DryingGasMonitorFlowLmin", "HeatingGasMonitorFlowLmin", "ProbeCurrentMicroA", "ProbeVoltageKV", "ConversionDynodeMonitorVoltageKV" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
