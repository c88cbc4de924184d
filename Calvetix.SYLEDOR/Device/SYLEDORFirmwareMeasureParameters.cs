/*
 * Defines the protobuf message MeasureParameter and a static holder that builds the file
 * descriptor describing it and seven sibling message types. The holder's static constructor
 * decodes an embedded serialized descriptor, links it to the common-definitions descriptor and
 * maps each message to its CLR type, parser and property names. MeasureParameter keeps two enum
 * scalars and a single oneof slot that holds at most one of six sub-parameter messages, tracked by
 * a case field that every accessor, comparison and serializer consults. Serialization writes only
 * non-default scalars and the active oneof member, in field-number order. Parsing reads tags until
 * the stream ends and merges repeated sub-messages into the slot.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareMeasureParameters.proto</summary>
  public static class SYLEDORFirmwareMeasureParametersReflection {
    #region Descriptor

    /// <summary>File descriptor for SYLEDORFirmwareMeasureParameters.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor on first use, so the descriptor is
      // fully built before any caller sees it.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor and never changed afterwards; every message
    /// Descriptor in this file reads from it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per AppDomain, before the first access to Descriptor. It reads the
    /// common-definitions Descriptor as a dependency, so that holder is initialized first.
    /// </summary>
    static SYLEDORFirmwareMeasureParametersReflection() {
      // The Base64 text, joined into one string, is the serialized descriptor for the whole .proto
      // file; it is decoded to raw bytes here and handed to FromGeneratedCode below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNTUUNMRmlybXdhcmVNZWFzdXJlUGFyYW1ldGVycy5wcm90bxIUU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UaG1NRQ0xDb21tb25EZWZpbml0aW9ucy5wcm90byK6",
            "BAoQTWVhc3VyZVBhcmFtZXRlchInCgd2ZXJzaW9uGAogASgOMhYuU2hpbWFk",
            "enUuU1FDTC5WZXJzaW9uEjAKDG1lYXN1cmVfbW9kZRgUIAEoDjIaLlNoaW1h",
            "ZHp1LlNRQ0wuTWVhc3VyZU1vZGUSRAoOYmFzZV9wYXJhbWV0ZXIYKCABKAsy",
            "Ki5TaGltYWR6dS5TUUNMLkRldmljZS5NZWFzdXJlQmFzZVBhcmFtZXRlckgA",
            "EkQKDnBlYWtfcGFyYW1ldGVyGDIgASgLMiouU2hpbWFkenUuU1FDTC5EZXZp",
            "Y2UuTWVhc3VyZVBlYWtQYXJhbWV0ZXJIABJECg5zY2FuX3BhcmFtZXRlchg8",
            "IAEoCzIqLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLk1lYXN1cmVTY2FuUGFyYW1l",
            "dGVySAASRAoOc3RlcF9wYXJhbWV0ZXIYRiABKAsyKi5TaGltYWR6dS5TUUNM",
            "LkRldmljZS5NZWFzdXJlU3RlcFBhcmFtZXRlckgAEkwKEmRldGVjdG9yX3Bh",
            "cmFtZXRlchhQIAEoCzIuLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLk1lYXN1cmVE",
            "ZXRlY3RvclBhcmFtZXRlckgAElgKGGRpc2NyaW1pbmF0aXZlX3BhcmFtZXRl",
            "chhaIAEoCzI0LlNoaW1hZHp1LlNRQ0wuRGV2aWNlLk1lYXN1cmVEaXNjcmlt",
            "aW5hdGl2ZVBhcmFtZXRlckgAQgsKCXBhcmFtZXRlciKuAQoUTWVhc3VyZUJh",
            "c2VQYXJhbWV0ZXISFAoMZXZlbnRfbnVtYmVyGAogASgNEj8KFHZvbHRhZ2Vf",
            "dGFibGVfbnVtYmVyGBQgASgOMiEuU2hpbWFkenUuU1FDTC5Wb2x0YWdlVGFi",
            "bGVOdW1iZXISFwoPYWRkaXRpb25fcmVwZWF0GB4gASgNEhIKCmRhdGFfY291",
            "bnQYKCABKA0SEgoKcTFfbXpfbGlzdBgyIAMoDSKlBAoUTWVhc3VyZVBlYWtQ",
            "YXJhbWV0ZXISFAoMZXZlbnRfbnVtYmVyGAogASgNEj8KFHZvbHRhZ2VfdGFi",
            "bGVfbnVtYmVyGBQgASgOMiEuU2hpbWFkenUuU1FDTC5Wb2x0YWdlVGFibGVO",
            "dW1iZXISKQoEbW9kZRgeIAEoDjIbLlNoaW1hZHp1LlNRQ0wuRXZlbnRBY3FN",
            "b2RlEhcKD2FkZGl0aW9uX3JlcGVhdBgoIAEoDRITCgtzY2FuX3JlcGVhdBgy",
            "IAEoDRIZChFkYXRhX2NvdW50X3Blcl9kYRg8IAEoDRIaChJzdGFydF9tel8x",
            "MG11X2xpc3QYRiADKA0SGAoQZW5kX216XzEwbXVfbGlzdBhQIAMoDRIhChlt",
            "el9tYXJnaW5fZnJvbnRfMTBtdV9saXN0GFogAygNEiIKGm16X21hcmdpbl9i",
            "ZWhpbmRfMTBtdV9saXN0GGQgAygNEjUKEnExX3Jlc29sdXRpb25fbGlzdBhu",
            "IAMoDjIZLlNoaW1hZHp1LlNRQ0wuUmVzb2x1dGlvbhIaChJpc19jaGVja19w",
            "ZWFrX2xpc3QYeCADKAgSIgoZZXZlbnRfdm9sdGFnZV9udW1iZXJfbGlzdBiC",
            "ASADKA0STgoaZXZlbnRfZWxlY3Ryb2RlX3RhYmxlX2xpc3QYjAEgAygLMiku",
            "U2hpbWFkenUuU1FDTC5EZXZpY2UuRXZlbnRFbGVjdHJvZGVUYWJsZSJKChNF",
            "dmVudEVsZWN0cm9kZVRhYmxlEjMKDmVsZWN0cm9kZV9saXN0GAogAygLMhsu",
            "U2hpbWFkenUuU1FDTC5FdmVudFZvbHRhZ2UixAMKFE1lYXN1cmVTY2FuUGFy",
            "YW1ldGVyEhQKDGV2ZW50X251bWJlchgKIAEoDRI/ChR2b2x0YWdlX3RhYmxl",
            "X251bWJlchgUIAEoDjIhLlNoaW1hZHp1LlNRQ0wuVm9sdGFnZVRhYmxlTnVt",
            "YmVyEjAKCnZvbHRhZ2VfaWQYHiABKA4yHC5TaGltYWR6dS5TUUNMLkNvTVNW",
            "b2x0YWdlSUQSNQoNc3RhcnRfdm9sdGFnZRgoIAEoCzIeLlNoaW1hZHp1LlNR",
            "Q0wuVW5pb25UeXBlXzMyYml0Ej0KFXNjYW5fdm9sdGFnZV9pbnRlcnZhbBgy",
            "IAEoCzIeLlNoaW1hZHp1LlNRQ0wuVW5pb25UeXBlXzMyYml0EhIKCmRhdGFf",
            "Y291bnQYPCABKA0SFwoPYWRkaXRpb25fcmVwZWF0GEYgASgNEhMKC3NjYW5f",
            "cmVwZWF0GFAgASgNEhsKE3NjYW5fdm9sdGFnZV9udW1iZXIYWiABKA0SOgoU",
            "c2Nhbl92b2x0YWdlX2lkX2xpc3QYZCADKA4yHC5TaGltYWR6dS5TUUNMLkNv",
            "TVNWb2x0YWdlSUQSEgoKcTFfbXpfbGlzdBhuIAMoDSKPAwoUTWVhc3VyZVN0",
            "ZXBQYXJhbWV0ZXISPwoUdm9sdGFnZV90YWJsZV9udW1iZXIYCiABKA4yIS5T",
            "aGltYWR6dS5TUUNMLlZvbHRhZ2VUYWJsZU51bWJlchIwCgp2b2x0YWdlX2lk",
            "GB4gASgOMhwuU2hpbWFkenUuU1FDTC5Db01TVm9sdGFnZUlEEkEKGWJlZm9y",
            "ZV9zdGVwX3ZvbHRhZ2VfdmFsdWUYKCABKAsyHi5TaGltYWR6dS5TUUNMLlVu",
            "aW9uVHlwZV8zMmJpdBIeChZiZWZvcmVfc3RlcF9kYXRhX2NvdW50GDIgASgN",
            "EkAKGGFmdGVyX3N0ZXBfdm9sdGFnZV92YWx1ZRg8IAEoCzIeLlNoaW1hZHp1",
            "LlNRQ0wuVW5pb25UeXBlXzMyYml0Eh0KFWFmdGVyX3N0ZXBfZGF0YV9jb3Vu",
            "dBhGIAEoDRIXCg9hZGRpdGlvbl9yZXBlYXQYUCABKA0SEwoLc2Nhbl9yZXBl",
            "YXQYWiABKA0SEgoKcTFfbXpfMTBtdRhkIAEoDSKEAgoYTWVhc3VyZURldGVj",
            "dG9yUGFyYW1ldGVyEj8KFHZvbHRhZ2VfdGFibGVfbnVtYmVyGAogASgOMiEu",
            "U2hpbWFkenUuU1FDTC5Wb2x0YWdlVGFibGVOdW1iZXISMAoKdm9sdGFnZV9p",
            "ZBgeIAEoDjIcLlNoaW1hZHp1LlNRQ0wuQ29NU1ZvbHRhZ2VJRBIVCg1zdGFy",
            "dF92b2x0YWdlGCggASgCEh0KFXNjYW5fdm9sdGFnZV9pbnRlcnZhbBgyIAEo",
            "AhISCgpkYXRhX2NvdW50GDwgASgNEhcKD2FkZGl0aW9uX3JlcGVhdBhGIAEo",
            "DRISCgpxMV9tel8xMG11GFogASgNItgBCh5NZWFzdXJlRGlzY3JpbWluYXRp",
            "dmVQYXJhbWV0ZXISPwoUdm9sdGFnZV90YWJsZV9udW1iZXIYCiABKA4yIS5T",
            "aGltYWR6dS5TUUNMLlZvbHRhZ2VUYWJsZU51bWJlchIVCg1zdGFydF9zY2Fu",
            "X2RhGBQgASgNEh0KFXNjYW5fdm9sdGFnZV9pbnRlcnZhbBgeIAEoDRISCgpk",
            "YXRhX2NvdW50GCggASgNEhcKD2FkZGl0aW9uX3JlcGVhdBgyIAEoDRISCgpx",
            "MV9tel8xMG11GDwgASgNYgZwcm90bzM="));
      // Builds the descriptor from the bytes plus its dependency list. Each GeneratedClrTypeInfo
      // pairs a message type with its parser and the C# property names of its fields; the order of
      // these entries follows the message order in the descriptor, which is why MeasureParameter
      // reads MessageTypes[0]. The second name array, "Parameter", names the oneof of
      // MeasureParameter; the other types declare none.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureParameter), global::Calvetix.SYLEDOR.Device.MeasureParameter.Parser, new[]{ "Version", "MeasureMode", "BaseParameter", "PeakParameter", "ScanParameter", "StepParameter", "DetectorParameter", "DiscriminativeParameter" }, new[]{ "Parameter" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureBaseParameter), global::Calvetix.SYLEDOR.Device.MeasureBaseParameter.Parser, new[]{ "EventNumber", "VoltageTableNumber", "AdditionRepeat", "DataCount", "Q1MzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasurePeakParameter), global::Calvetix.SYLEDOR.Device.MeasurePeakParameter.Parser, new[]{ "EventNumber", "VoltageTableNumber", "Mode", "AdditionRepeat", "ScanRepeat", "DataCountPerDa", "StartMz10MuList", "EndMz10MuList", "MzMarginFront10MuList", "MzMarginBehind10MuList", "Q1ResolutionList", "IsCheckPeakList", "EventVoltageNumberList", "EventElectrodeTableList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.EventElectrodeTable), global::Calvetix.SYLEDOR.Device.EventElectrodeTable.Parser, new[]{ "ElectrodeList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureScanParameter), global::Calvetix.SYLEDOR.Device.MeasureScanParameter.Parser, new[]{ "EventNumber", "VoltageTableNumber", "VoltageId", "StartVoltage", "ScanVoltageInterval", "DataCount", "AdditionRepeat", "ScanRepeat", "ScanVoltageNumber", "ScanVoltageIdList", "Q1MzList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureStepParameter), global::Calvetix.SYLEDOR.Device.MeasureStepParameter.Parser, new[]{ "VoltageTableNumber", "VoltageId", "BeforeStepVoltageValue", "BeforeStepDataCount", "AfterStepVoltageValue", "AfterStepDataCount", "AdditionRepeat", "ScanRepeat", "Q1Mz10Mu" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureDetectorParameter), global::Calvetix.SYLEDOR.Device.MeasureDetectorParameter.Parser, new[]{ "VoltageTableNumber", "VoltageId", "StartVoltage", "ScanVoltageInterval", "DataCount", "AdditionRepeat", "Q1Mz10Mu" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.MeasureDiscriminativeParameter), global::Calvetix.SYLEDOR.Device.MeasureDiscriminativeParameter.Parser, new[]{ "VoltageTableNumber", "StartScanDa", "ScanVoltageInterval", "DataCount", "AdditionRepeat", "Q1Mz10Mu" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// A proto3 message holding a Version, a MeasureMode and one of six alternative sub-parameter
  /// messages. All state lives in version_, measureMode_, parameter_ and parameterCase_; the last
  /// two must always change together.
  /// </summary>
  public sealed class MeasureParameter : pb::IMessage<MeasureParameter> {
    /// <summary>
    /// The factory lambda gives the parser a fresh, empty MeasureParameter to fill for each parse.
    /// </summary>
    private static readonly pb::MessageParser<MeasureParameter> _parser = new pb::MessageParser<MeasureParameter>(() => new MeasureParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MeasureParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first message in the file descriptor, matching the first entry registered
      // in the reflection holder's type list.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareMeasureParametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureParameter(MeasureParameter other) : this() {
      // Enums are value types, so copying the fields is a full copy.
      version_ = other.version_;
      measureMode_ = other.measureMode_;
      // Only the active oneof member is copied, and it is deep-cloned so the copy and the source
      // never share a sub-message. When the source case is None no branch runs and the copy keeps
      // its default None case.
      switch (other.ParameterCase) {
        case ParameterOneofCase.BaseParameter:
          BaseParameter = other.BaseParameter.Clone();
          break;
        case ParameterOneofCase.PeakParameter:
          PeakParameter = other.PeakParameter.Clone();
          break;
        case ParameterOneofCase.ScanParameter:
          ScanParameter = other.ScanParameter.Clone();
          break;
        case ParameterOneofCase.StepParameter:
          StepParameter = other.StepParameter.Clone();
          break;
        case ParameterOneofCase.DetectorParameter:
          DetectorParameter = other.DetectorParameter.Clone();
          break;
        case ParameterOneofCase.DiscriminativeParameter:
          DiscriminativeParameter = other.DiscriminativeParameter.Clone();
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureParameter Clone() {
      // Delegates to the copy constructor, so the result is a deep copy of the active sub-message.
      return new MeasureParameter(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 10;
    /// <summary>
    /// Zero is the proto3 default; a zero value is never written to the wire and never overrides a
    /// value during MergeFrom.
    /// </summary>
    private Version version_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Version Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "measure_mode" field.</summary>
    public const int MeasureModeFieldNumber = 20;
    /// <summary>
    /// Same default rule as version_: zero is omitted when writing and ignored when merging from
    /// another message.
    /// </summary>
    private MeasureMode measureMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MeasureMode MeasureMode {
      get { return measureMode_; }
      set {
        measureMode_ = value;
      }
    }

    /// <summary>Field number for the "base_parameter" field.</summary>
    public const int BaseParameterFieldNumber = 40;
    /// <summary>Field number for the "peak_parameter" field.</summary>
    public const int PeakParameterFieldNumber = 50;
    /// <summary>Field number for the "scan_parameter" field.</summary>
    public const int ScanParameterFieldNumber = 60;
    /// <summary>Field number for the "step_parameter" field.</summary>
    public const int StepParameterFieldNumber = 70;
    /// <summary>Field number for the "detector_parameter" field.</summary>
    public const int DetectorParameterFieldNumber = 80;
    /// <summary>Field number for the "discriminative_parameter" field.</summary>
    public const int DiscriminativeParameterFieldNumber = 90;
    /// <summary>
    /// Single storage slot shared by all six oneof members; its runtime type is only meaningful
    /// together with parameterCase_, which the getters check before casting.
    /// </summary>
    private object parameter_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MeasureBaseParameter BaseParameter {
      // Returns null unless this member is the active case, so reading an inactive member never
      // throws an invalid cast.
      get { return parameterCase_ == ParameterOneofCase.BaseParameter ? (global::Calvetix.SYLEDOR.Device.MeasureBaseParameter) parameter_ : null; }
      set {
        // Assigning any member replaces whatever other member was stored, since all share
        // parameter_. Setting null clears the oneof to None rather than storing a null under this
        // case.
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.BaseParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MeasurePeakParameter PeakParameter {
      // Same pattern as BaseParameter: the cast is reached only when the case tag says
      // PeakParameter is stored.
      get { return parameterCase_ == ParameterOneofCase.PeakParameter ? (global::Calvetix.SYLEDOR.Device.MeasurePeakParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.PeakParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MeasureScanParameter ScanParameter {
      // Returns the stored message only while ScanParameter is the active case, otherwise null.
      get { return parameterCase_ == ParameterOneofCase.ScanParameter ? (global::Calvetix.SYLEDOR.Device.MeasureScanParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.ScanParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MeasureStepParameter StepParameter {
      // Returns the stored message only while StepParameter is the active case, otherwise null.
      get { return parameterCase_ == ParameterOneofCase.StepParameter ? (global::Calvetix.SYLEDOR.Device.MeasureStepParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.StepParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MeasureDetectorParameter DetectorParameter {
      // Returns the stored message only while DetectorParameter is the active case, otherwise
      // null.
      get { return parameterCase_ == ParameterOneofCase.DetectorParameter ? (global::Calvetix.SYLEDOR.Device.MeasureDetectorParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.DetectorParameter;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.MeasureDiscriminativeParameter DiscriminativeParameter {
      // Returns the stored message only while DiscriminativeParameter is the active case,
      // otherwise null.
      get { return parameterCase_ == ParameterOneofCase.DiscriminativeParameter ? (global::Calvetix.SYLEDOR.Device.MeasureDiscriminativeParameter) parameter_ : null; }
      set {
        parameter_ = value;
        parameterCase_ = value == null ? ParameterOneofCase.None : ParameterOneofCase.DiscriminativeParameter;
      }
    }

    /// <summary>Enum of possible cases for the "parameter" oneof.</summary>
    public enum ParameterOneofCase {
      /// <summary>
      /// Each case value equals its field number, which lets GetHashCode mix the case in as a plain
      /// integer.
      /// </summary>
      None = 0,
      BaseParameter = 40,
      PeakParameter = 50,
      ScanParameter = 60,
      StepParameter = 70,
      DetectorParameter = 80,
      DiscriminativeParameter = 90,
    }
    /// <summary>
    /// Starts at None, so a new message has no sub-parameter and every oneof getter returns null.
    /// </summary>
    private ParameterOneofCase parameterCase_ = ParameterOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ParameterOneofCase ParameterCase {
      get { return parameterCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearParameter() {
      // Resets both halves of the oneof state together so no stale object stays in parameter_
      // under a None case.
      parameterCase_ = ParameterOneofCase.None;
      parameter_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-MeasureParameter argument becomes null through the as-cast and so compares unequal.
      return Equals(other as MeasureParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MeasureParameter other) {
      // Null is never equal to an existing instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Shortcut for comparing an instance with itself; it skips the field comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (MeasureMode != other.MeasureMode) return false;
      // Inactive members read as null, so when the two messages hold different cases, at least one
      // of these object.Equals calls compares a message with null and fails. When both are None,
      // every pair is null and equal.
      if (!object.Equals(BaseParameter, other.BaseParameter)) return false;
      if (!object.Equals(PeakParameter, other.PeakParameter)) return false;
      if (!object.Equals(ScanParameter, other.ScanParameter)) return false;
      if (!object.Equals(StepParameter, other.StepParameter)) return false;
      if (!object.Equals(DetectorParameter, other.DetectorParameter)) return false;
      if (!object.Equals(DiscriminativeParameter, other.DiscriminativeParameter)) return false;
      // Also catches the case where both sides have the same case but their payloads already
      // matched, keeping the result tied to the case tag as well as the content.
      if (ParameterCase != other.ParameterCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting at 1 and XOR-ing only non-default parts makes an empty message hash to 1 XOR 0,
      // which is 1.
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (MeasureMode != 0) hash ^= MeasureMode.GetHashCode();
      // Only the active member adds its hash; inactive getters would return null and throw on
      // GetHashCode.
      if (parameterCase_ == ParameterOneofCase.BaseParameter) hash ^= BaseParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.PeakParameter) hash ^= PeakParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.ScanParameter) hash ^= ScanParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.StepParameter) hash ^= StepParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.DetectorParameter) hash ^= DetectorParameter.GetHashCode();
      if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) hash ^= DiscriminativeParameter.GetHashCode();
      // Mixing in the case number separates, for example, an empty BaseParameter (case 40) from an
      // empty PeakParameter (case 50) even if their own hashes match.
      hash ^= (int) parameterCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form for debugging output; it is not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and zero enums are skipped as proto3
      // defaults.
      if (Version != 0) {
        // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 × 8 + 0 = 80,
        // which fits in one byte.
        output.WriteRawTag(80);
        output.WriteEnum((int) Version);
      }
      if (MeasureMode != 0) {
        // Field 20 as varint gives tag 160; since 160 exceeds 127, it is varint-encoded as the two
        // bytes 160 and 1 (32 + 128 with the continuation bit, then 1 × 128).
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) MeasureMode);
      }
      if (parameterCase_ == ParameterOneofCase.BaseParameter) {
        // Field 40 with wire type 2 (length-delimited) gives tag 322, encoded as 194, 2 (66 + 128,
        // then 2 × 128 = 256). The following WriteMessage emits the length prefix and then the
        // sub-message bytes.
        output.WriteRawTag(194, 2);
        output.WriteMessage(BaseParameter);
      }
      if (parameterCase_ == ParameterOneofCase.PeakParameter) {
        // Field 50, wire type 2: tag 402 = 3 × 128 + 18, written as 146, 3.
        output.WriteRawTag(146, 3);
        output.WriteMessage(PeakParameter);
      }
      if (parameterCase_ == ParameterOneofCase.ScanParameter) {
        // Field 60, wire type 2: tag 482 = 3 × 128 + 98, written as 226, 3.
        output.WriteRawTag(226, 3);
        output.WriteMessage(ScanParameter);
      }
      if (parameterCase_ == ParameterOneofCase.StepParameter) {
        // Field 70, wire type 2: tag 562 = 4 × 128 + 50, written as 178, 4.
        output.WriteRawTag(178, 4);
        output.WriteMessage(StepParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DetectorParameter) {
        // Field 80, wire type 2: tag 642 = 5 × 128 + 2, written as 130, 5.
        output.WriteRawTag(130, 5);
        output.WriteMessage(DetectorParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) {
        // Field 90, wire type 2: tag 722 = 5 × 128 + 82, written as 210, 5.
        output.WriteRawTag(210, 5);
        output.WriteMessage(DiscriminativeParameter);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must stay in step with WriteTo: each branch adds the tag bytes plus the encoded value for
      // exactly the fields WriteTo emits.
      int size = 0;
      if (Version != 0) {
        // The 1 is the single-byte tag 80; the enum value adds its varint length.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Version);
      }
      if (MeasureMode != 0) {
        // Tag 160 needs two bytes, so 2 is added here. Each oneof branch below also adds 2 for its
        // two-byte tag. ComputeMessageSize covers the length prefix and the body.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MeasureMode);
      }
      if (parameterCase_ == ParameterOneofCase.BaseParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BaseParameter);
      }
      if (parameterCase_ == ParameterOneofCase.PeakParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakParameter);
      }
      if (parameterCase_ == ParameterOneofCase.ScanParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanParameter);
      }
      if (parameterCase_ == ParameterOneofCase.StepParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StepParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DetectorParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorParameter);
      }
      if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DiscriminativeParameter);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MeasureParameter other) {
      // A null source is treated as nothing to merge.
      if (other == null) {
        return;
      }
      // Only non-zero scalars overwrite, so merging a message that left Version at its default
      // keeps this instance's value.
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.MeasureMode != 0) {
        MeasureMode = other.MeasureMode;
      }
      // The source's active member replaces this instance's oneof outright, even when a different
      // case was active here. The object is assigned rather than cloned, so both messages then
      // refer to the same sub-message instance. A source case of None leaves this oneof untouched.
      switch (other.ParameterCase) {
        case ParameterOneofCase.BaseParameter:
          BaseParameter = other.BaseParameter;
          break;
        case ParameterOneofCase.PeakParameter:
          PeakParameter = other.PeakParameter;
          break;
        case ParameterOneofCase.ScanParameter:
          ScanParameter = other.ScanParameter;
          break;
        case ParameterOneofCase.StepParameter:
          StepParameter = other.StepParameter;
          break;
        case ParameterOneofCase.DetectorParameter:
          DetectorParameter = other.DetectorParameter;
          break;
        case ParameterOneofCase.DiscriminativeParameter:
          DiscriminativeParameter = other.DiscriminativeParameter;
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadTag returns 0 at the end of the input, which ends the loop; each tag's value decides
      // which field is read next.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags for unknown fields are skipped along with their data, so newer senders' extra
          // fields do not break parsing.
          default:
            input.SkipLastField();
            break;
          case 80: {
            // Raw enum integers are cast without a range check, so numeric values outside the
            // declared enum members are kept as they are.
            version_ = (Version) input.ReadEnum();
            break;
          }
          case 160: {
            measureMode_ = (MeasureMode) input.ReadEnum();
            break;
          }
          // 322 is the full tag value of field 40 (length-delimited), the same number whose bytes
          // WriteTo writes as 194, 2.
          case 322: {
            MeasureBaseParameter subBuilder = new MeasureBaseParameter();
            // If BaseParameter is already active, its current contents are merged in first, so a
            // sub-message that appears twice in the stream is combined field by field instead of
            // replaced. If a different case was active, it is discarded when the new member is
            // assigned below.
            if (parameterCase_ == ParameterOneofCase.BaseParameter) {
              subBuilder.MergeFrom(BaseParameter);
            }
            // Reads the length-prefixed body into subBuilder, merging over any fields copied in
            // just above.
            input.ReadMessage(subBuilder);
            // Assigning through the property also switches parameterCase_ to BaseParameter.
            BaseParameter = subBuilder;
            break;
          }
          // Tag 402 is field 50; merging follows the same rule as BaseParameter, combining with an
          // existing PeakParameter only when it is the active case.
          case 402: {
            MeasurePeakParameter subBuilder = new MeasurePeakParameter();
            if (parameterCase_ == ParameterOneofCase.PeakParameter) {
              subBuilder.MergeFrom(PeakParameter);
            }
            input.ReadMessage(subBuilder);
            PeakParameter = subBuilder;
            break;
          }
          // Tag 482 is field 60; an existing ScanParameter is merged in first only when it is the
          // active case.
          case 482: {
            MeasureScanParameter subBuilder = new MeasureScanParameter();
            if (parameterCase_ == ParameterOneofCase.ScanParameter) {
              subBuilder.MergeFrom(ScanParameter);
            }
            input.ReadMessage(subBuilder);
            ScanParameter = subBuilder;
            break;
          }
          // Tag 562 is field 70; an existing StepParameter is merged in first only when it is the
          // active case.
          case 562: {
            MeasureStepParameter subBuilder = new MeasureStepParameter();
            if (parameterCase_ == ParameterOneofCase.StepParameter) {
              subBuilder.MergeFrom(StepParameter);
            }
            input.ReadMessage(subBuilder);
            StepParameter = subBuilder;
            break;
          }
          // Tag 642 is field 80; an existing DetectorParameter is merged in first only when it is
          // the active case.
          case 642: {
            MeasureDetectorParameter subBuilder = new MeasureDetectorParameter();
            if (parameterCase_ == ParameterOneofCase.DetectorParameter) {
              subBuilder.MergeFrom(DetectorParameter);
            }
            input.ReadMessage(subBuilder);
            DetectorParameter = subBuilder;
            break;
          }
          // Tag 722 is field 90; when several oneof members appear in one stream, the last one
          // read ends up as the active case.
          case 722: {
            MeasureDiscriminativeParameter subBuilder = new MeasureDiscriminativeParameter();
            if (parameterCase_ == ParameterOneofCase.DiscriminativeParameter) {
              subBuilder.MergeFrom(DiscriminativeParameter);
            }
            input.ReadMessage(subBuilder);
            // Setting the property replaces any other active member and records
            // DiscriminativeParameter as the case.
            DiscriminativeParameter = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
