/*
 * Declares the protocol buffer message classes for system check data. A static holder builds the
 * file descriptor from an embedded serialized descriptor and the descriptors of nine imported
 * files. Each message class finds its own descriptor in that file by index. SystemCheckConditions
 * carries three optional nested messages, and SystemCheckPeakMeasurementConditions carries two
 * repeated unsigned integer lists. Each class deep-copies through Clone, compares by value, writes
 * through WriteTo using sizes from CalculateSize, and reads through two MergeFrom overloads: one
 * takes another instance, the other a CodedInputStream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

  /// <summary>Holder for reflection information generated from MIVILIASystemCheckResult.proto</summary>
  public static partial class MIVILIASystemCheckResultReflection {
    #region Descriptor
    /// <summary>File descriptor for MIVILIASystemCheckResult.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this static property first triggers the static constructor, so by the time the
      // getter returns, the descriptor field has already been assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, in the static constructor. Every Descriptor property of the message
    /// classes below reads from it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of any static member of this holder. It decodes the embedded
    /// descriptor and binds it to the CLR enum and message types.
    /// </summary>
    static MIVILIASystemCheckResultReflection() {
      // The Base64 text is decoded into the serialized file descriptor bytes. Those bytes must
      // describe the messages in the order the type list below expects, because the Descriptor
      // properties further down use fixed indexes into MessageTypes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtHTU5UU3lzdGVtQ2hlY2tSZXN1bHQucHJvdG8SDVNoaW1hZHp1LkdNTlQa",
            "KkRldmljZS9HTU5URmlybXdhcmVDb21tb25EZWZpbml0aW9ucy5wcm90bxop",
            "RGV2aWNlL0dNTlRGaXJtd2FyZUluc3RydW1lbnRTdGF0dXMucHJvdG8aJkRl",
            "dmljZS9HTU5URmlybXdhcmVDb25maWd1cmF0aW9uLnByb3RvGihEZXZpY2Uv",
            "R01OVEZpcm13YXJlVm9sdGFnZVRhYmxlU2V0LnByb3RvGilEZXZpY2UvR01O",
            "VEZpcm13YXJlT3RoZXJJbmZvcm1hdGlvbi5wcm90bxobR01OVENvbmZpZ0lu",
            "Zm9ybWF0aW9uLnByb3RvGhRHTU5UU3lzQ2hrSW5mby5wcm90bxoXR01OVEJh",
            "c2VMZXZlbERhdGEucHJvdG8aHEdNTlRTV1R1bmluZ1BhcmFtZXRlcnMucHJv",
            "dG8igwIKEVN5c3RlbUNoZWNrUmVzdWx0EjcKDWRhdGVfdGltZV91dGMYCiAB",
            "KAsyIC5TaGltYWR6dS5HTU5ULkRldmljZS5EYXRlVGltZUZXEjgKCmNvbmRp",
            "dGlvbnMYFCABKAsyJC5TaGltYWR6dS5HTU5ULlN5c3RlbUNoZWNrQ29uZGl0",
            "aW9ucxI0CghtZWFzdXJlZBgeIAEoCzIiLlNoaW1hZHp1LkdNTlQuU3lzdGVt",
            "Q2hlY2tNZWFzdXJlZBJFChd0dW5pbmdfZXhlY3V0aW9uX3Jlc3VsdBgoIAEo",
            "DjIkLlNoaW1hZHp1LkdNTlQuVHVuaW5nRXhlY3V0aW9uUmVzdWx0ItkBChVT",
            "eXN0ZW1DaGVja0NvbmRpdGlvbnMSMAoIc2V0dGluZ3MYCiABKAsyHi5TaGlt",
            "YWR6dS5HTU5ULlN5c0Noa0NvbmRpdGlvbhI0CgZjb25maWcYFCABKAsyJC5T",
            "aGltYWR6dS5HTU5ULkNvbmZpZ0luZm9ybWF0aW9uR01OVBJYChtwZWFrX21l",
            "YXN1cmVtZW50X2NvbmRpdGlvbnMYHiABKAsyMy5TaGltYWR6dS5HTU5ULlN5",
            "c3RlbUNoZWNrUGVha01lYXN1cmVtZW50Q29uZGl0aW9ucyJUCiRTeXN0ZW1D",
            "aGVja1BlYWtNZWFzdXJlbWVudENvbmRpdGlvbnMSGAoQc2Nhbl9zcGVlZF91",
            "X3NlYxgKIAMoDRISCgptel8wXzAwMDF1GBQgAygNIrwHChNTeXN0ZW1DaGVj",
            "a01lYXN1cmVkElIKHmluc3Rfc3RzX2Zvcl9jb25zdW1hYmxlc19jaGVjaxgK",
            "IAEoCzIqLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkluc3RydW1lbnRTdGF0dXNN",
            "U05UEk0KGWluc3Rfc3RzX2Zvcl92YWN1dW1fY2hlY2sYFCABKAsyKi5TaGlt",
            "YWR6dS5HTU5ULkRldmljZS5JbnN0cnVtZW50U3RhdHVzTVNOVBJSCh5pbnN0",
            "X3N0c19mb3JfdGVtcGVyYXR1cmVfY2hlY2sYHiABKAsyKi5TaGltYWR6dS5H",
            "TU5ULkRldmljZS5JbnN0cnVtZW50U3RhdHVzTVNOVBJRCh1pbnN0X3N0c19m",
            "b3JfaWZfY3VycmVudF9jaGVjaxgoIAEoCzIqLlNoaW1hZHp1LkdNTlQuRGV2",
            "aWNlLkluc3RydW1lbnRTdGF0dXNNU05UEk0KEmluc3RfY29uZmlndXJhdGlv",
            "bhgyIAEoCzIxLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkluc3RydW1lbnRDb25m",
            "aWd1cmF0aW9uTVNOVBIwCgpiYXNlX2xldmVsGDwgASgLMhwuU2hpbWFkenUu",
            "R01OVC5CYXNlTGV2ZWxEYXRhEmEKJXBlYWtfbWVhc3VyZW1lbnRfcmVzdWx0",
            "X2JlZm9yZV90dW5pbmcYRiABKAsyMi5TaGltYWR6dS5HTU5ULlN5c3RlbUNo",
            "ZWNrUGVha01lYXN1cmVtZW50UmVzdWx0U2V0EmAKJHBlYWtfbWVhc3VyZW1l",
            "bnRfcmVzdWx0X2FmdGVyX3R1bmluZxhQIAEoCzIyLlNoaW1hZHp1LkdNTlQu",
            "U3lzdGVtQ2hlY2tQZWFrTWVhc3VyZW1lbnRSZXN1bHRTZXQSSQoZdHVuZV9y",
            "ZXN1bHRfYmVmb3JlX3R1bmluZxhaIAEoCzImLlNoaW1hZHp1LkdNTlQuU3lz",
            "dGVtQ2hlY2tUdW5pbmdSZXN1bHQSSAoYdHVuZV9yZXN1bHRfYWZ0ZXJfdHVu",
            "aW5nGGQgASgLMiYuU2hpbWFkenUuR01OVC5TeXN0ZW1DaGVja1R1bmluZ1Jl",
            "c3VsdBITCgtub2lzZV9sZXZlbBhuIAEoAhJEChFsZWFrX2NoZWNrX3Jlc3Vs",
            "dBh4IAEoCzIpLlNoaW1hZHp1LkdNTlQuRGV2aWNlLkxlYWtDaGVja1Jlc3Vs",
            "dE1TTlQSJQoccl9mX3Bvd2VyX3N1cHBseV9jaGVja19lcnJvchiCASABKAgi",
            "qQEKF1N5c3RlbUNoZWNrVHVuaW5nUmVzdWx0EkYKFnZvbHRhZ2VfdGFibGVf",
            "cG9zaXRpdmUYFCABKAsyJi5TaGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdl",
            "VGFibGVNU05UEkYKFnZvbHRhZ2VfdGFibGVfbmVnYXRpdmUYHiABKAsyJi5T",
            "aGltYWR6dS5HTU5ULkRldmljZS5Wb2x0YWdlVGFibGVNU05UItgBCiNTeXN0",
            "ZW1DaGVja1BlYWtNZWFzdXJlbWVudFJlc3VsdFNldBI3Cg1kYXRlX3RpbWVf",
            "dXRjGAogASgLMiAuU2hpbWFkenUuR01OVC5EZXZpY2UuRGF0ZVRpbWVGVxI6",
            "CgxwZWFrX3Byb2ZpbGUYFCADKAsyJC5TaGltYWR6dS5HTU5ULkdNTlRUdW5p",
            "bmdQZWFrUHJvZmlsZRI8CglqdWRnZW1lbnQYHiADKAsyKS5TaGltYWR6dS5H",
            "TU5ULlN5c3RlbUNoZWNrSnVkZ21lbnRQZWFrU2V0IlYKGlN5c3RlbUNoZWNr",
            "SnVkZ21lbnRQZWFrU2V0EjgKCHBlYWtfc2V0GAogAygLMiYuU2hpbWFkenUu",
            "R01OVC5TeXN0ZW1DaGVja0p1ZGdtZW50UGVhayJNChdTeXN0ZW1DaGVja0p1",
            "ZGdtZW50UGVhaxIyCgZlcnJvcnMYCiADKA4yIi5TaGltYWR6dS5HTU5ULlN5",
            "c3RlbUNoZWNrSnVkZ21lbnQqvAEKE1N5c3RlbUNoZWNrSnVkZ21lbnQSHAoY",
            "U1lTVEVNQ0hFQ0tKVURHTUVOVF9Ob25lEAASHAoYU1lTVEVNQ0hFQ0tKVURH",
            "TUVOVF9QYXNzEAESHAoYU1lTVEVNQ0hFQ0tKVURHTUVOVF9GYWlsEAISIwof",
            "U1lTVEVNQ0hFQ0tKVURHTUVOVF9GYWlsTVNfQXhpcxADEiYKIlNZU1RFTUNI",
            "RUNLSlVER01FTlRfRmFpbFJlc29sdXRpb24QBCrOAQoRU3lzdGVtQ2hlY2tT",
            "dGF0dXMSHAoYU1lTVEVNQ0hFQ0tTVEFUVVNfTm90UnVuEAASHQoZU1lTVEVN",
            "Q0hFQ0tTVEFUVVNfUnVubmluZxABEh8KG1NZU1RFTUNIRUNLU1RBVFVTX0Nv",
            "bXBsZXRlZBACEhsKF1NZU1RFTUNIRUNLU1RBVFVTX0Vycm9yEAMSHgoaU1lT",
            "VEVNQ0hFQ0tTVEFUVVNfQWJvcnRpbmcQBBIeChpTWVNURU1DSEVDS1NUQVRV",
            "U19DYW5jZWxlZBAFKuADChJTeXN0ZW1DaGVja1Byb2Nlc3MSGwoXU1lTVEVN",
            "Q0hFQ0tQUk9DRVNTX05vbmUQABImCiJTWVNURU1DSEVDS1BST0NFU1NfR2V0",
            "VHVuaW5nUmVzdWx0EAESJwojU1lTVEVNQ0hFQ0tQUk9DRVNTX0NvbnN1bWFi",
            "bGVzQ2hlY2sQAhIfChtTWVNURU1DSEVDS1BST0NFU1NfQWN0aXZhdGUQAxIr",
            "CidTWVNURU1DSEVDS1BST0NFU1NfU3RhcnRTYW1wbGVJbmplY3Rpb24QBBIq",
            "CiZTWVNURU1DSEVDS1BST0NFU1NfV2FpdFNhbXBsZUluamVjdGlvbhAFEiEK",
            "HVNZU1RFTUNIRUNLUFJPQ0VTU19XYWl0U3RhYmxlEAYSJAogU1lTVEVNQ0hF",
            "Q0tQUk9DRVNTX0Jhc2VMaW5lQ2hlY2sQBxIgChxTWVNURU1DSEVDS1BST0NF",
            "U1NfTGVha0NoZWNrEAgSHgoaU1lTVEVNQ0hFQ0tQUk9DRVNTX01zQ2hlY2sQ",
            "CRIqCiZTWVNURU1DSEVDS1BST0NFU1NfU3RvcFNhbXBsZUluamVjdGlvbhAK",
            "EisKJ1NZU1RFTUNIRUNLUFJPQ0VTU19SX0ZfUG93ZXJTdXBwbHlDaGVjaxAL",
            "KnIKDFN5c0Noa1Jlc3VsdBIZChVTWVNDSEtSRVNVTFRfTm9SZXN1bHQQABIV",
            "ChFTWVNDSEtSRVNVTFRfUGFzcxABEhUKEVNZU0NIS1JFU1VMVF9GYWlsEAIS",
            "GQoVU1lTQ0hLUkVTVUxUX0NvbnN1bWVkEAMqhQEKFVR1bmluZ0V4ZWN1dGlv",
            "blJlc3VsdBIlCiFUVU5JTkdFWEVDVVRJT05SRVNVTFRfTm90RXhlY3V0ZWQQ",
            "ABIjCh9UVU5JTkdFWEVDVVRJT05SRVNVTFRfU3VjY2VlZGVkEAESIAocVFVO",
            "SU5HRVhFQ1VUSU9OUkVTVUxUX0ZhaWxlZBACYgZwcm90bzM="));
      // The dependency array lists the descriptors of the imported files, and the first
      // GeneratedClrTypeInfo lists five enum types. The nested array maps eight message types to
      // their parsers and property names. Its order fixes the MessageTypes indexes:
      // SystemCheckResult at 0, SystemCheckConditions at 1 and
      // SystemCheckPeakMeasurementConditions at 2. Property names are matched to the class
      // accessors, so renaming an accessor without changing its string breaks reflection.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Calvetix.MIVILIA.Device.MIVILIAFirmwareCommonDefinitionsReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareInstrumentStatusReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareVoltageTableSetReflection.Descriptor, global::Calvetix.MIVILIA.Device.MIVILIAFirmwareOtherInformationReflection.Descriptor, global::Calvetix.MIVILIA.MIVILIAConfigInformationReflection.Descriptor, global::Calvetix.MIVILIA.MIVILIASysChkInfoReflection.Descriptor, global::Calvetix.MIVILIA.MIVILIABaseLevelDataReflection.Descriptor, global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.MIVILIA.SystemCheckJudgment), typeof(global::Calvetix.MIVILIA.SystemCheckStatus), typeof(global::Calvetix.MIVILIA.SystemCheckProcess), typeof(global::Calvetix.MIVILIA.SysChkResult), typeof(global::Calvetix.MIVILIA.TuningExecutionResult), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckResult), global::Calvetix.MIVILIA.SystemCheckResult.Parser, new[]{ "DateTimeUtc", "Conditions", "Measured", "TuningExecutionResult" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckConditions), global::Calvetix.MIVILIA.SystemCheckConditions.Parser, new[]{ "Settings", "Config", "PeakMeasurementConditions" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckPeakMeasurementConditions), global::Calvetix.MIVILIA.SystemCheckPeakMeasurementConditions.Parser, new[]{ "ScanSpeedUSec", "Mz00001U" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckMeasured), global::Calvetix.MIVILIA.SystemCheckMeasured.Parser, new[]{ "InstStsForConsumablesCheck", "InstStsForVacuumCheck", "InstStsForTemperatureCheck", "InstStsForIfCurrentCheck", "InstConfiguration", "BaseLevel", "PeakMeasurementResultBeforeTuning", "PeakMeasurementResultAfterTuning", "TuneResultBeforeTuning", "TuneResultAfterTuning", "NoiseLevel", "LeakCheckResult", "RFPowerSupplyCheckError" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckTuningResult), global::Calvetix.MIVILIA.SystemCheckTuningResult.Parser, new[]{ "VoltageTablePositive", "VoltageTableNegative" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet), global::Calvetix.MIVILIA.SystemCheckPeakMeasurementResultSet.Parser, new[]{ "DateTimeUtc", "PeakProfile", "Judgement" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckJudgmentPeakSet), global::Calvetix.MIVILIA.SystemCheckJudgmentPeakSet.Parser, new[]{ "PeakSet" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.MIVILIA.SystemCheckJudgmentPeak), global::Calvetix.MIVILIA.SystemCheckJudgmentPeak.Parser, new[]{ "Errors" }, null, null, null)
          }));
    }
    #endregion

  }

  #region Messages

  /// <summary>
  ///システムチェック条件のNVM格納パラメータ
  /// </summary>
  public sealed partial class SystemCheckConditions : pb::IMessage<SystemCheckConditions> {
    /// <summary>
    /// The shared parser builds each result by creating an empty instance through this factory and
    /// then merging the input into it.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckConditions> _parser = new pb::MessageParser<SystemCheckConditions>(() => new SystemCheckConditions());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckConditions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches this message's position in the type list given to FromGeneratedCode.
      // Reordering either side returns the wrong descriptor.
      get { return global::Calvetix.MIVILIA.MIVILIASystemCheckResultReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckConditions() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Each present nested message is cloned rather than shared, so
    /// editing the copy leaves the source untouched. Absent fields stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckConditions(SystemCheckConditions other) : this() {
      settings_ = other.settings_ != null ? other.settings_.Clone() : null;
      config_ = other.config_ != null ? other.config_.Clone() : null;
      peakMeasurementConditions_ = other.peakMeasurementConditions_ != null ? other.peakMeasurementConditions_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckConditions Clone() {
      return new SystemCheckConditions(this);
    }

    /// <summary>Field number for the "settings" field.</summary>
    public const int SettingsFieldNumber = 10;
    /// <summary>
    /// A null value means the field is absent; WriteTo and CalculateSize then skip it entirely.
    /// </summary>
    private global::Calvetix.MIVILIA.SysChkCondition settings_;
    /// <summary>
    ///システムチェックの設定
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.SysChkCondition Settings {
      get { return settings_; }
      // No null check is made, so assigning null clears the field and removes it from the
      // serialized output.
      set {
        settings_ = value;
      }
    }

    /// <summary>Field number for the "config" field.</summary>
    public const int ConfigFieldNumber = 20;
    /// <summary>
    /// Field 20; null means the configuration snapshot is absent.
    /// </summary>
    private global::Calvetix.MIVILIA.ConfigInformationMIVILIA config_;
    /// <summary>
    ///システムチェック条件採取時装置構成
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.ConfigInformationMIVILIA Config {
      get { return config_; }
      set {
        config_ = value;
      }
    }

    /// <summary>Field number for the "peak_measurement_conditions" field.</summary>
    public const int PeakMeasurementConditionsFieldNumber = 30;
    /// <summary>
    /// Field 30. It holds the nested message defined later in this file.
    /// </summary>
    private global::Calvetix.MIVILIA.SystemCheckPeakMeasurementConditions peakMeasurementConditions_;
    /// <summary>
    ///ピーク測定条件
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.SystemCheckPeakMeasurementConditions PeakMeasurementConditions {
      get { return peakMeasurementConditions_; }
      set {
        peakMeasurementConditions_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckConditions);
    }

    /// <summary>
    /// Value equality. Identity and null are checked first, then each nested message is compared in
    /// field order, and the first difference returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckConditions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and exactly one null as unequal. Otherwise it
      // defers to the nested message's own Equals, which compares contents.
      if (!object.Equals(Settings, other.Settings)) return false;
      if (!object.Equals(Config, other.Config)) return false;
      if (!object.Equals(PeakMeasurementConditions, other.PeakMeasurementConditions)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. Absent fields add nothing, so two
      // messages that are equal by Equals always produce the same hash.
      int hash = 1;
      if (settings_ != null) hash ^= Settings.GetHashCode();
      if (config_ != null) hash ^= Config.GetHashCode();
      if (peakMeasurementConditions_ != null) hash ^= PeakMeasurementConditions.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes only present fields, in ascending field-number order. Each field is a tag followed by
    /// a length-prefixed nested message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (settings_ != null) {
        // 82 is field 10 shifted left by three, OR wire type 2 (length-delimited). It fits in a
        // single varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(Settings);
      }
      if (config_ != null) {
        // Field 20 gives 20*8+2 = 162. That exceeds 127, so the varint tag takes two bytes: 162
        // (low seven bits with the continuation bit set) followed by 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Config);
      }
      if (peakMeasurementConditions_ != null) {
        // Field 30 gives 30*8+2 = 242, likewise written as the two varint bytes 242 and 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(PeakMeasurementConditions);
      }
    }

    /// <summary>
    /// Must equal the exact byte count WriteTo produces. It counts one tag byte for field 10 and
    /// two for fields 20 and 30, and ComputeMessageSize adds the length prefix and body of each
    /// nested message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (settings_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Settings);
      }
      if (config_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Config);
      }
      if (peakMeasurementConditions_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMeasurementConditions);
      }
      return size;
    }

    /// <summary>
    /// Merges another instance into this one. A null argument does nothing. Present nested messages
    /// are merged recursively instead of replaced, so fields set only on this side survive.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckConditions other) {
      if (other == null) {
        return;
      }
      if (other.settings_ != null) {
        // An empty target is created first, so merging into an absent field yields a copy of the
        // source's contents rather than a shared reference.
        if (settings_ == null) {
          settings_ = new global::Calvetix.MIVILIA.SysChkCondition();
        }
        Settings.MergeFrom(other.Settings);
      }
      if (other.config_ != null) {
        if (config_ == null) {
          config_ = new global::Calvetix.MIVILIA.ConfigInformationMIVILIA();
        }
        Config.MergeFrom(other.Config);
      }
      if (other.peakMeasurementConditions_ != null) {
        if (peakMeasurementConditions_ == null) {
          peakMeasurementConditions_ = new global::Calvetix.MIVILIA.SystemCheckPeakMeasurementConditions();
        }
        PeakMeasurementConditions.MergeFrom(other.PeakMeasurementConditions);
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which signals the end of the input or of the enclosing
    /// length-limited message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unrecognised tag has its value skipped and dropped, so a round trip through this
          // class discards such fields.
          default:
            input.SkipLastField();
            break;
          // ReadTag returns the whole decoded varint, so the two-byte tags written above arrive
          // here as the single values 162 and 242.
          case 82: {
            // An existing instance is reused and merged into, so a nested message that occurs
            // twice in the input combines both occurrences.
            if (settings_ == null) {
              settings_ = new global::Calvetix.MIVILIA.SysChkCondition();
            }
            input.ReadMessage(settings_);
            break;
          }
          case 162: {
            if (config_ == null) {
              config_ = new global::Calvetix.MIVILIA.ConfigInformationMIVILIA();
            }
            input.ReadMessage(config_);
            break;
          }
          case 242: {
            if (peakMeasurementConditions_ == null) {
              peakMeasurementConditions_ = new global::Calvetix.MIVILIA.SystemCheckPeakMeasurementConditions();
            }
            input.ReadMessage(peakMeasurementConditions_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///ピーク測定条件
  /// </summary>
  public sealed partial class SystemCheckPeakMeasurementConditions : pb::IMessage<SystemCheckPeakMeasurementConditions> {
    /// <summary>
    /// The shared parser for this message. Like the one above, it creates empty instances that are
    /// then filled by MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckPeakMeasurementConditions> _parser = new pb::MessageParser<SystemCheckPeakMeasurementConditions>(() => new SystemCheckPeakMeasurementConditions());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckPeakMeasurementConditions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is this message's position in the type list registered by the reflection holder.
      get { return global::Calvetix.MIVILIA.MIVILIASystemCheckResultReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMeasurementConditions() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMeasurementConditions(SystemCheckPeakMeasurementConditions other) : this() {
      // Both lists are cloned. Their elements are unsigned integers, so the copy shares nothing
      // with the source.
      scanSpeedUSec_ = other.scanSpeedUSec_.Clone();
      mz00001U_ = other.mz00001U_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMeasurementConditions Clone() {
      return new SystemCheckPeakMeasurementConditions(this);
    }

    /// <summary>Field number for the "scan_speed_u_sec" field.</summary>
    public const int ScanSpeedUSecFieldNumber = 10;
    /// <summary>
    /// The codec is built with tag 82 (field 10, wire type 2), so the list is written in packed
    /// form: a single length-delimited record of varints.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_scanSpeedUSec_codec
        = pb::FieldCodec.ForUInt32(82);
    /// <summary>
    /// The list is readonly and its property has no setter, so callers change the contents in
    /// place. It is never null.
    /// </summary>
    private readonly pbc::RepeatedField<uint> scanSpeedUSec_ = new pbc::RepeatedField<uint>();
    /// <summary>
    ///スキャン速度設定値(Hz)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ScanSpeedUSec {
      get { return scanSpeedUSec_; }
    }

    /// <summary>Field number for the "mz00001u" field.</summary>
    public const int Mz00001UFieldNumber = 20;
    /// <summary>
    /// Tag 162 is field 20 with wire type 2, again selecting packed encoding for this list.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_mz00001U_codec
        = pb::FieldCodec.ForUInt32(162);
    /// <summary>
    /// Holds integer m/z values. Its summary gives their scale as a factor of 0.0001.
    /// </summary>
    private readonly pbc::RepeatedField<uint> mz00001U_ = new pbc::RepeatedField<uint>();
    /// <summary>
    ///m/z(x0.0001)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> Mz00001U {
      get { return mz00001U_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckPeakMeasurementConditions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckPeakMeasurementConditions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the lists element by element in order, so [1,2] and [2,1]
      // are not equal.
      if(!scanSpeedUSec_.Equals(other.scanSpeedUSec_)) return false;
      if(!mz00001U_.Equals(other.mz00001U_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both lists are always hashed, even when empty, because a list has no absent state. Equal
      // contents yield equal hashes.
      hash ^= scanSpeedUSec_.GetHashCode();
      hash ^= mz00001U_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. For example, ScanSpeedUSec holding [1,300] writes tag 82,
      // then the length 3, then one byte for 1 and two varint bytes for 300.
      scanSpeedUSec_.WriteTo(output, _repeated_scanSpeedUSec_codec);
      mz00001U_.WriteTo(output, _repeated_mz00001U_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For the same [1,300] example this adds 5: one tag byte, one length byte and three payload
      // bytes. It must stay in step with WriteTo.
      size += scanSpeedUSec_.CalculateSize(_repeated_scanSpeedUSec_codec);
      size += mz00001U_.CalculateSize(_repeated_mz00001U_codec);
      return size;
    }

    /// <summary>
    /// A null argument does nothing. Otherwise the other instance's elements are appended rather
    /// than replacing these ones: merging [7,8] into [5] gives [5,7,8], and duplicates are kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckPeakMeasurementConditions other) {
      if (other == null) {
        return;
      }
      scanSpeedUSec_.Add(other.scanSpeedUSec_);
      mz00001U_.Add(other.mz00001U_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // 82 is the packed form and 80 (field 10, wire type 0) is a single unpacked varint.
          // AddEntriesFrom accepts both, so input from either encoding is read correctly.
          case 82:
          case 80: {
            scanSpeedUSec_.AddEntriesFrom(input, _repeated_scanSpeedUSec_codec);
            break;
          }
          // Field 20 likewise accepts packed tag 162 and unpacked tag 160. Each read appends to
          // the entries already in the list.
          case 162:
          case 160: {
            mz00001U_.AddEntriesFrom(input, _repeated_mz00001U_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
