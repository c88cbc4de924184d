/*
 * Holds the protobuf schema reflection for a set of nonvolatile-memory messages, plus one message
 * class, InstrumentInformationCoMS, that carries two unsigned counters and ten BoardInformation
 * sub-messages. The static reflection class decodes embedded descriptor bytes once, links them to
 * seven dependency descriptors and registers seven CLR message types. The message class reaches
 * its own descriptor through that shared FileDescriptor. Reading goes through Parser or
 * MergeFrom(CodedInputStream), and writing goes through CalculateSize and WriteTo, which must
 * agree byte for byte on tags and on skipped fields. Zero counters and null sub-messages are never
 * written and never overwrite anything on merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// Owns the single FileDescriptor for this schema file, and each message type registered below
  /// looks up its MessageDescriptor from it by position.
  /// </summary>
  public static class SYLEDORFirmwareNonvolatileMemoryReflection {

    #region Descriptor
    /// <summary>
    /// C# runs the static constructor before the first access to this property, so callers never
    /// see the field before it is assigned.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and not changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Builds the descriptor once. Reading each dependency's Descriptor runs that class's static
    /// constructor first, so referenced files are resolved before this one. Any exception thrown
    /// here reaches callers as a TypeInitializationException on first use of this class.
    /// </summary>
    static SYLEDORFirmwareNonvolatileMemoryReflection() {
      // Concat rejoins the literal pieces into one base64 string before decoding, so changing any
      // piece changes the decoded schema.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNTUUNMRmlybXdhcmVOb252b2xhdGlsZU1lbW9yeS5wcm90bxIUU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UaI1NRQ0xGaXJtd2FyZURldmljZUluZm9ybWF0aW9u",
            "LnByb3RvGh9TUUNMRmlybXdhcmVDb25maWd1cmF0aW9uLnByb3RvGidTUUNM",
            "RmlybXdhcmVDb25uZWN0aW9uSW5mb3JtYXRpb24ucHJvdG8aIVNRQ0xGaXJt",
            "d2FyZVR1bmluZ1BhcmFtZXRlci5wcm90bxohU1FDTEZpcm13YXJlVm9sdGFn",
            "ZVRhYmxlU2V0LnByb3RvGiJTUUNMRmlybXdhcmVPdGhlckluZm9ybWF0aW9u",
            "LnByb3RvGhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJvdG8ijggKEU5vblZv",
            "bGF0aWxlTWVtb3J5EicKB3ZlcnNpb24YCiABKA4yFi5TaGltYWR6dS5TUUNM",
            "LlZlcnNpb24SQwoSZGV2aWNlX2luZm9ybWF0aW9uGBQgASgLMicuU2hpbWFk",
            "enUuU1FDTC5EZXZpY2UuRGV2aWNlSW5mb3JtYXRpb24SQwoSZXRoZXJuZXRf",
            "cGFyYW1ldGVyGB4gASgLMicuU2hpbWFkenUuU1FDTC5EZXZpY2UuRXRoZXJu",
            "ZXRQYXJhbWV0ZXISRAoNY29uZmlndXJhdGlvbhgoIAEoCzItLlNoaW1hZHp1",
            "LlNRQ0wuRGV2aWNlLkluc3RydW1lbnRDb25maWd1cmF0aW9uElEKGGluc3Rh",
            "bGxhdGlvbl9pbmZvcm1hdGlvbhgyIAEoCzIvLlNoaW1hZHp1LlNRQ0wuRGV2",
            "aWNlLkluc3RydW1lbnRJbmZvcm1hdGlvbkNvTVMSSwoWY29uc3VtYWJsZV9p",
            "bmZvcm1hdGlvbhg8IAMoCzIrLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkNvbnN1",
            "bWFibGVJbmZvcm1hdGlvbhJAChhSRl90dW5pbmdfcGFyYW1ldGVyX1FQUkYY",
            "RiABKAsyHi5TaGltYWR6dS5TUUNMLkRldmljZS5SRlR1bmluZxJAChhSRl90",
            "dW5pbmdfcGFyYW1ldGVyX1FBUkYYUCABKAsyHi5TaGltYWR6dS5TUUNMLkRl",
            "dmljZS5SRlR1bmluZxJAChhSRl90dW5pbmdfcGFyYW1ldGVyX01QUkYYWiAB",
            "KAsyHi5TaGltYWR6dS5TUUNMLkRldmljZS5SRlR1bmluZxI6Cg5wcmVfYW1w",
            "X2FkanVzdBhkIAEoCzIiLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlByZUFtcEFk",
            "anVzdBJACg12b2x0YWdlX3RhYmxlGG4gASgLMikuU2hpbWFkenUuU1FDTC5E",
            "ZXZpY2UuVm9sdGFnZVRhYmxlU2V0TGlzdBJAChR2b2x0YWdlX3RhYmxlX2Jh",
            "Y2t1cBh4IAMoCzIiLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlZvbHRhZ2VUYWJs",
            "ZRJFChB0dW5pbmdfcGFyYW1ldGVyGIIBIAEoCzIqLlNoaW1hZHp1LlNRQ0wu",
            "RGV2aWNlLlR1bmluZ1BhcmFtZXRlcl9Db01TEkwKFnNhZmV0eV9jaGVja19w",
            "YXJhbWV0ZXIYjAEgASgLMisuU2hpbWFkenUuU1FDTC5EZXZpY2UuU2FmZXR5",
            "Q2hlY2tQYXJhbWV0ZXJzEkUKE3N5c3RlbV9jaGVja19yZXN1bHQYlgEgASgL",
            "MicuU2hpbWFkenUuU1FDTC5EZXZpY2UuU3lzdGVtQ2hlY2tSZXN1bHQi8wQK",
            "GUluc3RydW1lbnRJbmZvcm1hdGlvbkNvTVMSGQoRaW5zdF9kYXRhX3ZlcnNp",
            "b24YCiABKA0SGwoTY2hhaW5lZF9ib2FyZF9jb3VudBgUIAEoDRI0CgRtYWlu",
            "GB4gASgLMiYuU2hpbWFkenUuU1FDTC5EZXZpY2UuQm9hcmRJbmZvcm1hdGlv",
            "bhI0CgRRUFJGGCggASgLMiYuU2hpbWFkenUuU1FDTC5EZXZpY2UuQm9hcmRJ",
            "bmZvcm1hdGlvbhI0CgRRQU1QGDIgASgLMiYuU2hpbWFkenUuU1FDTC5EZXZp",
            "Y2UuQm9hcmRJbmZvcm1hdGlvbhI0CgRJRkhWGDwgASgLMiYuU2hpbWFkenUu",
            "U1FDTC5EZXZpY2UuQm9hcmRJbmZvcm1hdGlvbhI1CgVORURIVhhGIAEoCzIm",
            "LlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkJvYXJkSW5mb3JtYXRpb24SNQoFU0lH",
            "SFYYUCABKAsyJi5TaGltYWR6dS5TUUNMLkRldmljZS5Cb2FyZEluZm9ybWF0",
            "aW9uEjYKBkdBU0NPThhaIAEoCzImLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkJv",
            "YXJkSW5mb3JtYXRpb24SMgoCSUcYZCABKAsyJi5TaGltYWR6dS5TUUNMLkRl",
            "dmljZS5Cb2FyZEluZm9ybWF0aW9uEjcKB3ByZV9hbXAYbiABKAsyJi5TaGlt",
            "YWR6dS5TUUNMLkRldmljZS5Cb2FyZEluZm9ybWF0aW9uEjMKA0lvVBh4IAEo",
            "CzImLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkJvYXJkSW5mb3JtYXRpb24izgEK",
            "EEJvYXJkSW5mb3JtYXRpb24SGgoSaXNfYm9hcmRfY29ubmVjdGVkGAogASgI",
            "EhMKC2xhbmVfbnVtYmVyGBQgASgNEhUKDWJvYXJkX2FkZHJlc3MYKCABKA0S",
            "FwoPYm9hcmRfZGV2aWNlX0lEGDIgASgNEhkKEWJvYXJkX2Z1bmN0aW9uX0lE",
            "GDwgASgNEhIKCkZXX3ZlcnNpb24YRiABKAkSEwoLUExEX3ZlcnNpb24YUCAB",
            "KAkSFQoNc2VyaWFsX251bWJlchhaIAEoCSKqAQoIUkZUdW5pbmcSGAoQUkZf",
            "ZnJlcXVlbmN5X0REUxgKIAEoDRIdChVyZXNpc3RhbmNlX2dhaW5fZGlnaXQY",
            "FCABKA0SGwoTcmVzaXN0YW5jZV9tel9kaWdpdBgeIAEoDRIkChxyZXNpc3Rh",
            "bmNlX2dhaW5fY29hcnNlX2RpZ2l0GCggASgNEiIKGnJlc2lzdGFuY2VfbXpf",
            "Y29hcnNlX2RpZ2l0GDIgASgNIiYKDFByZUFtcEFkanVzdBIWCg5wcmVfYW1w",
            "X29mZnNldBgKIAEoBSKFAQoXTm9uVm9sYXRpbGVNZW1vcnlIZWFkZXISJwoH",
            "dmVyc2lvbhgKIAEoDjIWLlNoaW1hZHp1LlNRQ0wuVmVyc2lvbhIuCgdkYXRh",
            "X2lkGBQgASgOMh0uU2hpbWFkenUuU1FDTC5EZXZpY2VDb25maWdJRBIRCglk",
            "YXRhX3NpemUYHiABKA0i9AEKFUNvbnN1bWFibGVJbmZvcm1hdGlvbhIUCgxw",
            "YXJ0c19udW1iZXIYCiABKAkSMwoQcmVwbGFjZW1lbnRfZGF0ZRgUIAEoCzIZ",
            "LlNoaW1hZHp1LlNRQ0wuRGF0ZVRpbWVGVxI9ChVyZXBsYWNlbWVudF90aHJl",
            "c2hvbGQYHiABKAsyHi5TaGltYWR6dS5TUUNMLlVuaW9uVHlwZV8zMmJpdBIt",
            "CgVjb3VudBgoIAEoCzIeLlNoaW1hZHp1LlNRQ0wuVW5pb25UeXBlXzMyYml0",
            "EgsKA1dJUBgyIAEoCRIVCg1zZXJpYWxfbnVtYmVyGDwgASgJYgZwcm90bzM="));
      // The entries in the GeneratedClrTypeInfo array pair up by position with the message types
      // in the descriptor. InstrumentInformationCoMS is the second entry, and that is why its
      // Descriptor reads MessageTypes[1]. Each name array lists the C# property names in field
      // order, and reflection uses these names to bind each field to its accessor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { SYLEDORFirmwareDeviceInformationReflection.Descriptor, SYLEDORFirmwareConfigurationReflection.Descriptor, SYLEDORFirmwareConnectionInformationReflection.Descriptor, SYLEDORFirmwareTuningParameterReflection.Descriptor, SYLEDORFirmwareVoltageTableSetReflection.Descriptor, SYLEDORFirmwareOtherInformationReflection.Descriptor, SYLEDORCommonDefinitionsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.NonVolatileMemory), global::Calvetix.SYLEDOR.Device.NonVolatileMemory.Parser, new[]{ "Version", "DeviceInformation", "EthernetParameter", "Configuration", "InstallationInformation", "ConsumableInformation", "RFTuningParameterQPRF", "RFTuningParameterQARF", "RFTuningParameterMPRF", "PreAmpAdjust", "VoltageTable", "VoltageTableBackup", "TuningParameter", "SafetyCheckParameter", "SystemCheckResult" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.InstrumentInformationCoMS), global::Calvetix.SYLEDOR.Device.InstrumentInformationCoMS.Parser, new[]{ "InstDataVersion", "ChainedBoardCount", "Main", "QPRF", "QAMP", "IFHV", "NEDHV", "SIGHV", "GASCON", "IG", "PreAmp", "IoT" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.BoardInformation), global::Calvetix.SYLEDOR.Device.BoardInformation.Parser, new[]{ "IsBoardConnected", "LaneNumber", "BoardAddress", "BoardDeviceID", "BoardFunctionID", "FWVersion", "PLDVersion", "SerialNumber" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.RFTuning), global::Calvetix.SYLEDOR.Device.RFTuning.Parser, new[]{ "RFFrequencyDDS", "ResistanceGainDigit", "ResistanceMzDigit", "ResistanceGainCoarseDigit", "ResistanceMzCoarseDigit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.PreAmpAdjust), global::Calvetix.SYLEDOR.Device.PreAmpAdjust.Parser, new[]{ "PreAmpOffset" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.NonVolatileMemoryHeader), global::Calvetix.SYLEDOR.Device.NonVolatileMemoryHeader.Parser, new[]{ "Version", "DataId", "DataSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.ConsumableInformation), global::Calvetix.SYLEDOR.Device.ConsumableInformation.Parser, new[]{ "PartsNumber", "ReplacementDate", "ReplacementThreshold", "Count", "WIP", "SerialNumber" }, null, null, null)
          }));
    }
    #endregion

  }

  #region Messages

  /// <summary>
  /// A mutable message holding a data version, a chained board count and one optional
  /// BoardInformation per named board slot. Nothing here takes a lock, so concurrent mutation needs
  /// outside synchronization.
  /// </summary>
  public sealed class InstrumentInformationCoMS : pb::IMessage<InstrumentInformationCoMS> {
    /// <summary>
    /// A shared parser whose factory makes a fresh empty instance for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentInformationCoMS> _parser = new pb::MessageParser<InstrumentInformationCoMS>(() => new InstrumentInformationCoMS());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentInformationCoMS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 ties this class to the second message type in the file descriptor and must track
      // that position.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Defaults to 0, and zero doubles as unset: it is never serialized and never copied on merge.
    /// </summary>
    private uint instDataVersion_;
    /// <summary>Field number for the "InstDataVersion" field.</summary>
    public const int InstDataVersionFieldNumber = 10;

    /// <summary>
    /// Nothing ties this count to how many board slots are non-null; it is stored, compared and
    /// written as given.
    /// </summary>
    private uint chainedBoardCount_;
    /// <summary>Field number for the "ChainedBoardCount" field.</summary>
    public const int ChainedBoardCountFieldNumber = 20;

    /// <summary>
    /// Board slots default to null. A null slot is omitted on write, while a non-null but empty
    /// BoardInformation is still written as its two tag bytes plus a zero length byte, three bytes
    /// in all.
    /// </summary>
    private BoardInformation main_;
    /// <summary>Field number for the "Main" field.</summary>
    public const int MainFieldNumber = 30;

    private BoardInformation qPRF_;
    /// <summary>Field number for the "QPRF" field.</summary>
    public const int QPRFFieldNumber = 40;

    private BoardInformation qAMP_;
    /// <summary>Field number for the "QAMP" field.</summary>
    public const int QAMPFieldNumber = 50;

    private BoardInformation iFHV_;
    /// <summary>Field number for the "IFHV" field.</summary>
    public const int IFHVFieldNumber = 60;

    private BoardInformation nEDHV_;
    /// <summary>Field number for the "NEDHV" field.</summary>
    public const int NEDHVFieldNumber = 70;

    private BoardInformation sIGHV_;
    /// <summary>Field number for the "SIGHV" field.</summary>
    public const int SIGHVFieldNumber = 80;

    private BoardInformation gASCON_;
    /// <summary>Field number for the "GASCON" field.</summary>
    public const int GASCONFieldNumber = 90;

    private BoardInformation iG_;
    /// <summary>Field number for the "IG" field.</summary>
    public const int IGFieldNumber = 100;

    private BoardInformation preAmp_;
    /// <summary>Field number for the "PreAmp" field.</summary>
    public const int PreAmpFieldNumber = 110;

    private BoardInformation ioT_;
    /// <summary>Field number for the "IoT" field.</summary>
    public const int IoTFieldNumber = 120;

    public InstrumentInformationCoMS() {
    }

    /// <summary>
    /// Copies the counters by value. For each non-null slot it stores what that slot's Clone
    /// returns instead of other's reference, and null slots stay null.
    /// </summary>
    public InstrumentInformationCoMS(InstrumentInformationCoMS other) : this() {
      instDataVersion_ = other.instDataVersion_;
      chainedBoardCount_ = other.chainedBoardCount_;
      Main = other.main_ != null ? other.Main.Clone() : null;
      QPRF = other.qPRF_ != null ? other.QPRF.Clone() : null;
      QAMP = other.qAMP_ != null ? other.QAMP.Clone() : null;
      IFHV = other.iFHV_ != null ? other.IFHV.Clone() : null;
      NEDHV = other.nEDHV_ != null ? other.NEDHV.Clone() : null;
      SIGHV = other.sIGHV_ != null ? other.SIGHV.Clone() : null;
      GASCON = other.gASCON_ != null ? other.GASCON.Clone() : null;
      IG = other.iG_ != null ? other.IG.Clone() : null;
      PreAmp = other.preAmp_ != null ? other.PreAmp.Clone() : null;
      IoT = other.ioT_ != null ? other.IoT.Clone() : null;
    }

    /// <summary>
    /// Delegates to the copy constructor, so both copy routes behave identically.
    /// </summary>
    public InstrumentInformationCoMS Clone() {
      return new InstrumentInformationCoMS(this);
    }

    /// <summary>
    /// The setters accept any value and do no validation.
    /// </summary>
    public uint InstDataVersion {
      get { return instDataVersion_; }
      set {
        instDataVersion_ = value;
      }
    }

    public uint ChainedBoardCount {
      get { return chainedBoardCount_; }
      set {
        chainedBoardCount_ = value;
      }
    }

    /// <summary>
    /// Accepts null, which clears the slot so that WriteTo, CalculateSize and GetHashCode all skip
    /// it.
    /// </summary>
    public BoardInformation Main {
      get { return main_; }
      set {
        main_ = value;
      }
    }

    public BoardInformation QPRF {
      get { return qPRF_; }
      set {
        qPRF_ = value;
      }
    }

    public BoardInformation QAMP {
      get { return qAMP_; }
      set {
        qAMP_ = value;
      }
    }

    public BoardInformation IFHV {
      get { return iFHV_; }
      set {
        iFHV_ = value;
      }
    }

    public BoardInformation NEDHV {
      get { return nEDHV_; }
      set {
        nEDHV_ = value;
      }
    }

    public BoardInformation SIGHV {
      get { return sIGHV_; }
      set {
        sIGHV_ = value;
      }
    }

    public BoardInformation GASCON {
      get { return gASCON_; }
      set {
        gASCON_ = value;
      }
    }

    public BoardInformation IG {
      get { return iG_; }
      set {
        iG_ = value;
      }
    }

    public BoardInformation PreAmp {
      get { return preAmp_; }
      set {
        preAmp_ = value;
      }
    }

    public BoardInformation IoT {
      get { return ioT_; }
      set {
        ioT_ = value;
      }
    }

    /// <summary>
    /// The as cast turns any object of another type into null, which the typed overload reports as
    /// unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as InstrumentInformationCoMS);
    }

    /// <summary>
    /// Compares the counters numerically and each slot with object.Equals. Two null slots match,
    /// but a null slot never matches a non-null one, even an empty one.
    /// </summary>
    public bool Equals(InstrumentInformationCoMS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InstDataVersion != other.InstDataVersion) return false;
      if (ChainedBoardCount != other.ChainedBoardCount) return false;
      if (!object.Equals(Main, other.Main)) return false;
      if (!object.Equals(QPRF, other.QPRF)) return false;
      if (!object.Equals(QAMP, other.QAMP)) return false;
      if (!object.Equals(IFHV, other.IFHV)) return false;
      if (!object.Equals(NEDHV, other.NEDHV)) return false;
      if (!object.Equals(SIGHV, other.SIGHV)) return false;
      if (!object.Equals(GASCON, other.GASCON)) return false;
      if (!object.Equals(IG, other.IG)) return false;
      if (!object.Equals(PreAmp, other.PreAmp)) return false;
      if (!object.Equals(IoT, other.IoT)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field, skipping the same defaults
    /// Equals treats alike so that equal messages hash alike. For example, with only
    /// InstDataVersion = 5 set, the hash is 1 ^ 5 = 4, since a uint hashes to its own value.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (InstDataVersion != 0) hash ^= InstDataVersion.GetHashCode();
      if (ChainedBoardCount != 0) hash ^= ChainedBoardCount.GetHashCode();
      // Slot hashes come from BoardInformation.GetHashCode. Mutating a slot while this message is
      // a dictionary key or set member therefore changes its hash.
      if (main_ != null) hash ^= Main.GetHashCode();
      if (qPRF_ != null) hash ^= QPRF.GetHashCode();
      if (qAMP_ != null) hash ^= QAMP.GetHashCode();
      if (iFHV_ != null) hash ^= IFHV.GetHashCode();
      if (nEDHV_ != null) hash ^= NEDHV.GetHashCode();
      if (sIGHV_ != null) hash ^= SIGHV.GetHashCode();
      if (gASCON_ != null) hash ^= GASCON.GetHashCode();
      if (iG_ != null) hash ^= IG.GetHashCode();
      if (preAmp_ != null) hash ^= PreAmp.GetHashCode();
      if (ioT_ != null) hash ^= IoT.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Produces JSON text through the protobuf library's diagnostic formatter.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a pre-encoded tag followed by its
    /// value, and skips zero counters and null slots. WriteMessage writes a length prefix and then
    /// the nested message's bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (InstDataVersion != 0) {
        // 80 is field 10 with wire type 0 (varint): 10 << 3 | 0 = 80, which is below 128 and so
        // fits in one byte.
        output.WriteRawTag(80);
        output.WriteUInt32(InstDataVersion);
      }
      if (ChainedBoardCount != 0) {
        // Field 20 as a varint gives tag 160. As a base-128 varint, that is the low seven bits
        // (32) with the continuation bit set, giving 160, followed by 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ChainedBoardCount);
      }
      if (main_ != null) {
        // Field 30 with wire type 2 (length-delimited) gives 30 << 3 | 2 = 242, encoded as 242
        // then 1. The same rule gives 194,2 for field 40 (tag 322), up to 194,7 for field 120 (tag
        // 962).
        output.WriteRawTag(242, 1);
        output.WriteMessage(Main);
      }
      if (qPRF_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(QPRF);
      }
      if (qAMP_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(QAMP);
      }
      if (iFHV_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(IFHV);
      }
      if (nEDHV_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(NEDHV);
      }
      if (sIGHV_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(SIGHV);
      }
      if (gASCON_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(GASCON);
      }
      if (iG_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(IG);
      }
      if (preAmp_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(PreAmp);
      }
      if (ioT_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(IoT);
      }
    }

    /// <summary>
    /// Must match WriteTo exactly, since the result can be used to size a buffer before writing.
    /// Tag bytes are counted as constants: 1 for field 10 and 2 for every other field, matching the
    /// raw tags. ComputeMessageSize adds the nested length prefix. For example, InstDataVersion =
    /// 300 alone costs 1 + 2 = 3 bytes, because 300 needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (InstDataVersion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(InstDataVersion);
      }
      if (ChainedBoardCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ChainedBoardCount);
      }
      if (main_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Main);
      }
      if (qPRF_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QPRF);
      }
      if (qAMP_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(QAMP);
      }
      if (iFHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IFHV);
      }
      if (nEDHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NEDHV);
      }
      if (sIGHV_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SIGHV);
      }
      if (gASCON_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(GASCON);
      }
      if (iG_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IG);
      }
      if (preAmp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PreAmp);
      }
      if (ioT_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IoT);
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this instance, and a null argument is ignored. Counters are copied only
    /// when non-zero, so a merge can never reset one to zero. Each non-null slot in other is merged
    /// into the matching slot here.
    /// </summary>
    public void MergeFrom(InstrumentInformationCoMS other) {
      if (other == null) {
        return;
      }
      if (other.InstDataVersion != 0) {
        InstDataVersion = other.InstDataVersion;
      }
      if (other.ChainedBoardCount != 0) {
        ChainedBoardCount = other.ChainedBoardCount;
      }
      if (other.main_ != null) {
        // An empty BoardInformation is created only when the slot is null. Otherwise the existing
        // object is mutated in place, and any other holder of that reference sees the merged
        // values.
        if (main_ == null) {
          main_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        Main.MergeFrom(other.Main);
      }
      if (other.qPRF_ != null) {
        if (qPRF_ == null) {
          qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        QPRF.MergeFrom(other.QPRF);
      }
      if (other.qAMP_ != null) {
        if (qAMP_ == null) {
          qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        QAMP.MergeFrom(other.QAMP);
      }
      if (other.iFHV_ != null) {
        if (iFHV_ == null) {
          iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        IFHV.MergeFrom(other.IFHV);
      }
      if (other.nEDHV_ != null) {
        if (nEDHV_ == null) {
          nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        NEDHV.MergeFrom(other.NEDHV);
      }
      if (other.sIGHV_ != null) {
        if (sIGHV_ == null) {
          sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        SIGHV.MergeFrom(other.SIGHV);
      }
      if (other.gASCON_ != null) {
        if (gASCON_ == null) {
          gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        GASCON.MergeFrom(other.GASCON);
      }
      if (other.iG_ != null) {
        if (iG_ == null) {
          iG_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        IG.MergeFrom(other.IG);
      }
      if (other.preAmp_ != null) {
        if (preAmp_ == null) {
          preAmp_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        PreAmp.MergeFrom(other.PreAmp);
      }
      if (other.ioT_ != null) {
        if (ioT_ == null) {
          ioT_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
        }
        IoT.MergeFrom(other.IoT);
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at end of input. The cases match the full tag
    /// value, not the raw bytes WriteTo emits; for example, 160 here is field 20 as a varint. A
    /// counter seen twice keeps the last value, while a slot seen twice is merged into the same
    /// instance rather than replaced.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognized tags are skipped and not stored, including a known field number arriving
          // with another wire type, so re-serializing this message leaves them out.
          default:
            input.SkipLastField();
            break;
          case 80: {
            InstDataVersion = input.ReadUInt32();
            break;
          }
          case 160: {
            ChainedBoardCount = input.ReadUInt32();
            break;
          }
          case 242: {
            // Reusing a slot that is already set means that parsing into a non-empty instance
            // merges into it rather than overwriting it.
            if (main_ == null) {
              main_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(main_);
            break;
          }
          case 322: {
            if (qPRF_ == null) {
              qPRF_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(qPRF_);
            break;
          }
          case 402: {
            if (qAMP_ == null) {
              qAMP_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(qAMP_);
            break;
          }
          case 482: {
            if (iFHV_ == null) {
              iFHV_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(iFHV_);
            break;
          }
          case 562: {
            if (nEDHV_ == null) {
              nEDHV_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(nEDHV_);
            break;
          }
          case 642: {
            if (sIGHV_ == null) {
              sIGHV_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(sIGHV_);
            break;
          }
          case 722: {
            if (gASCON_ == null) {
              gASCON_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(gASCON_);
            break;
          }
          case 802: {
            if (iG_ == null) {
              iG_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(iG_);
            break;
          }
          case 882: {
            if (preAmp_ == null) {
              preAmp_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(preAmp_);
            break;
          }
          case 962: {
            if (ioT_ == null) {
              ioT_ = new global::Calvetix.SYLEDOR.Device.BoardInformation();
            }
            input.ReadMessage(ioT_);
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code
