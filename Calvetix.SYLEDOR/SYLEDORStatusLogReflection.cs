/*
 * Builds the file descriptor for the StatusLog, StatusLogItem and StatusLogData message types. The
 * static constructor decodes the embedded descriptor bytes and links them to
 * SYLEDORCommonDefinitionsReflection.Descriptor as a dependency. It then pairs each message type
 * with its CLR class, parser and property names. Descriptor returns the single instance built
 * there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>Holder for reflection information generated from SYLEDORStatusLog.proto</summary>
  public static class SYLEDORStatusLogReflection {

    #region Descriptor
    /// <summary>File descriptor for SYLEDORStatusLog.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first access to the type. It reads SYLEDORCommonDefinitionsReflection.Descriptor
    /// first, so a failure there makes this type unusable too, raising TypeInitializationException.
    /// </summary>
    static SYLEDORStatusLogReflection() {
      // The Base64 text is joined and decoded into the serialized descriptor bytes once, during
      // static construction.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNTUUNMU3RhdHVzTG9nLnByb3RvEg1TaGltYWR6dS5TUUNMGhtTUUNMQ29t",
            "bW9uRGVmaW5pdGlvbnMucHJvdG8isAEKCVN0YXR1c0xvZxInCgd2ZXJzaW9u",
            "GAogASgOMhYuU2hpbWFkenUuU1FDTC5WZXJzaW9uEikKAmlkGBQgASgOMh0u",
            "U2hpbWFkenUuU1FDTC5EZXZpY2VDb25maWdJRBIaChJ2YWN1dW1fb25fdGlt",
            "ZV9zZWMYHiABKA0SMwoNbG9nX2l0ZW1fbGlzdBgoIAMoCzIcLlNoaW1hZHp1",
            "LlNRQ0wuU3RhdHVzTG9nSXRlbSL1BAoNU3RhdHVzTG9nSXRlbRIrCgtsb2df",
            "dmVyc2lvbhgKIAEoDjIWLlNoaW1hZHp1LlNRQ0wuVmVyc2lvbhInCgRkYXRl",
            "GBQgASgLMhkuU2hpbWFkenUuU1FDTC5EYXRlVGltZUZXEhgKEGVsYXBzZV90",
            "aW1lX21zZWMYHiABKA0SKwoFUEdfcGEYKCABKAsyHC5TaGltYWR6dS5TUUNM",
            "LlN0YXR1c0xvZ0RhdGESKwoFSUdfcGEYMiABKAsyHC5TaGltYWR6dS5TUUNM",
            "LlN0YXR1c0xvZ0RhdGESMwoNVE1QX3NwZWVkX3JwbRg8IAEoCzIcLlNoaW1h",
            "ZHp1LlNRQ0wuU3RhdHVzTG9nRGF0YRI5ChNUTVBfbW90b3JfY3VycmVudF9B",
            "GEYgASgLMhwuU2hpbWFkenUuU1FDTC5TdGF0dXNMb2dEYXRhEj0KF1RNUF9t",
            "b3Rvcl90ZW1wZXJhdHVyZV9DGFAgASgLMhwuU2hpbWFkenUuU1FDTC5TdGF0",
            "dXNMb2dEYXRhEjgKEnJvb21fdGVtcGVyYXR1cmVfQxhaIAEoCzIcLlNoaW1h",
            "ZHp1LlNRQ0wuU3RhdHVzTG9nRGF0YRI4ChJRUFJGX3RlbXBlcmF0dXJlX0MY",
            "ZCABKAsyHC5TaGltYWR6dS5TUUNMLlN0YXR1c0xvZ0RhdGESPwoZaGVhdGlu",
            "Z19nYXNfdGVtcGVyYXR1cmVfQxhuIAEoCzIcLlNoaW1hZHp1LlNRQ0wuU3Rh",
            "dHVzTG9nRGF0YRI2ChBETF90ZW1wZXJhdHVyZV9DGHggASgLMhwuU2hpbWFk",
            "enUuU1FDTC5TdGF0dXNMb2dEYXRhIkIKDVN0YXR1c0xvZ0RhdGESDwoHQXZl",
            "cmFnZRgKIAEoAhIPCgdNYXhpbXVtGBQgASgCEg8KB01pbmltdW0YHiABKAJi",
            "BnByb3RvMw=="));
      // The dependency array supplies the descriptor that this one imports, so the types it
      // references from the common definitions can resolve. The three GeneratedClrTypeInfo entries
      // are matched to message types by position, so their order must follow the message order in
      // the encoded data, and each names array must follow that message's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.StatusLog), global::Calvetix.SYLEDOR.StatusLog.Parser, new[]{ "Version", "Id", "VacuumOnTimeSec", "LogItemList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.StatusLogItem), global::Calvetix.SYLEDOR.StatusLogItem.Parser, new[]{ "LogVersion", "Date", "ElapseTimeMsec", "PGPa", "IGPa", "TMPSpeedRpm", "TMPMotorCurrentA", "TMPMotorTemperatureC", "RoomTemperatureC", "QPRFTemperatureC", "HeatingGasTemperatureC", "DLTemperatureC" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.StatusLogData), global::Calvetix.SYLEDOR.StatusLogData.Parser, new[]{ "Average", "Maximum", "Minimum" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
