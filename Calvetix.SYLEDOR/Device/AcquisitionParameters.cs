/*
 * Registers the acquisition parameter messages with the protobuf runtime and implements two of
 * them: an event header that holds a version enum and two event counters, and a block of loop,
 * data and analog mode settings. The static reflection class builds one file descriptor from
 * embedded bytes and links it to the common-definitions descriptor. It also binds each message and
 * the two enums, LoopControlMode and AnalogMode, to their C# types. Each message's Descriptor
 * property indexes into that file descriptor by position. Both message classes leave zero fields
 * out when writing, count them the same way in CalculateSize, and ignore them when merging.
 */
namespace Calvetix.SYLEDOR.Device {

  /// <summary>Holder for reflection information generated from SYLEDORFirmwareAcquisitionParameters.proto</summary>
  public static class SYLEDORFirmwareAcquisitionParametersReflection {
    #region Descriptor
    /// <summary>File descriptor for SYLEDORFirmwareAcquisitionParameters.proto</summary>
    public static Google.Protobuf.Reflection.FileDescriptor Descriptor {
      // Reading this property triggers the static constructor first, so the field is already set
      // when it is returned.
      get { return descriptor; }
    }
    private static Google.Protobuf.Reflection.FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of the class, and builds the file descriptor from the embedded
    /// serialized descriptor bytes. It also reads SYLEDORCommonDefinitionsReflection.Descriptor,
    /// because this file depends on those definitions.
    /// </summary>
    static SYLEDORFirmwareAcquisitionParametersReflection() {
      // The Base64 text decodes to the serialized file descriptor. Any change to it must keep the
      // order of its messages in step with the type list passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CidTUUNMRmlybXdhcmVBY3F1aXNpdGlvblBhcmFtZXRlcnMucHJvdG8SFFNo",
            "aW1hZHp1LlNRQ0wuRGV2aWNlGhtTUUNMQ29tbW9uRGVmaW5pdGlvbnMucHJv",
            "dG8i2wEKFEFjcXVpc2l0aW9uUGFyYW1ldGVyEjwKBmhlYWRlchgKIAEoCzIs",
            "LlNoaW1hZHp1LlNRQ0wuRGV2aWNlLkFjcXVpc2l0aW9uRXZlbnRIZWFkZXIS",
            "QQoLaW5mb3JtYXRpb24YFCABKAsyLC5TaGltYWR6dS5TUUNMLkRldmljZS5B",
            "Y3F1aXNpdGlvbkluZm9ybWF0aW9uEkIKFGV2ZW50X3BhcmFtZXRlcl9saXN0",
            "GB4gAygLMiQuU2hpbWFkenUuU1FDTC5EZXZpY2UuRXZlbnRQYXJhbWV0ZXIi",
            "egoWQWNxdWlzaXRpb25FdmVudEhlYWRlchIuCg5oZWFkZXJfdmVyc2lvbhgK",
            "IAEoDjIWLlNoaW1hZHp1LlNRQ0wuVmVyc2lvbhIYChBhbGxfZXZlbnRfbnVt",
            "YmVyGBQgASgNEhYKDnN0YXJ0X2V2ZW50X25vGCggASgNItUBChZBY3F1aXNp",
            "dGlvbkluZm9ybWF0aW9uEkAKEWxvb3BfY29udHJvbF9tb2RlGAogASgOMiUu",
            "U2hpbWFkenUuU1FDTC5EZXZpY2UuTG9vcENvbnRyb2xNb2RlEhYKDmxvb3Bf",
            "dGltZV9tc2VjGBQgASgNEioKCWRhdGFfbW9kZRgeIAEoDjIXLlNoaW1hZHp1",
            "LlNRQ0wuRGF0YU1vZGUSNQoLYW5hbG9nX21vZGUYMiABKA4yIC5TaGltYWR6",
            "dS5TUUNMLkRldmljZS5BbmFsb2dNb2RlIs4DCg5FdmVudFBhcmFtZXRlchIQ",
            "CghldmVudF9ubxgKIAEoDRItCghhY3FfbW9kZRgUIAEoDjIbLlNoaW1hZHp1",
            "LlNRQ0wuRXZlbnRBY3FNb2RlEiwKCmV2ZW50X3R5cGUYHiABKA4yGC5TaGlt",
            "YWR6dS5TUUNMLkV2ZW50VHlwZRIuCgtzdXJ2ZXlfdHlwZRgoIAEoDjIZLlNo",
            "aW1hZHp1LlNRQ0wuU3VydmV5VHlwZRIXCg9ldmVudF90aW1lX21zZWMYPCAB",
            "KA0SHQoVZXZlbnRfc3RhcnRfdGltZV9tc2VjGEYgASgNEhsKE2V2ZW50X2Vu",
            "ZF90aW1lX21zZWMYUCABKA0SPwoUdm9sdGFnZV90YWJsZV9udW1iZXIYWiAB",
            "KA4yIS5TaGltYWR6dS5TUUNMLlZvbHRhZ2VUYWJsZU51bWJlchI9Cg5zY2Fu",
            "X3BhcmFtZXRlchhuIAEoCzIjLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlNjYW5Q",
            "YXJhbWV0ZXJIABI7Cg1zaW1fcGFyYW1ldGVyGHggASgLMiIuU2hpbWFkenUu",
            "U1FDTC5EZXZpY2UuU0lNUGFyYW1ldGVySABCCwoJcGFyYW1ldGVyIu4CCg1T",
            "Y2FuUGFyYW1ldGVyEhUKDW16X3N0YXJ0XzEwbXUYCiABKA0SEwoLbXpfZW5k",
            "XzEwbXUYFCABKA0SDwoHbXpfMTBtdRgeIAEoDRIbChN2YWxpZF9tel9zdGFy",
            "dF8xMG11GCggASgNEhkKEXZhbGlkX216X2VuZF8xMG11GDIgASgNEh0KFWFk",
            "ZGl0aW9uX3JlcGVhdF9jb3VudBg8IAEoDRIUCgxjb3VudF9wZXJfZGEYRiAB",
            "KA0SGQoRc2V0dGxpbmd0aW1lXzEwdXMYUCABKA0SGwoTc2Nhbl92b2x0YWdl",
            "X251bWJlchhaIAEoDRI2ChFzY2FuX3ZvbHRhZ2VfbGlzdBhkIAMoCzIbLlNo",
            "aW1hZHp1LlNRQ0wuRXZlbnRWb2x0YWdlEkMKEGFuYWxvZ19jb25kaXRpb24Y",
            "biABKAsyKS5TaGltYWR6dS5TUUNMLkRldmljZS5BbmFsb2dDb25kaXRpb25T",
            "Y2FuInQKE0FuYWxvZ0NvbmRpdGlvblNjYW4SIQoZYW5hbG9nX21heF9pbnRl",
            "bnNpdHlfbGlzdBgKIAMoDRI6CgthbmFsb2dfbGlzdBgoIAMoCzIlLlNoaW1h",
            "ZHp1LlNRQ0wuRGV2aWNlLkFuYWxvZ0xpc3RUYWJsZSI3ChJBbmFsb2dDb25k",
            "aXRpb25TSU0SIQoZYW5hbG9nX21heF9pbnRlbnNpdHlfbGlzdBgKIAMoDSLK",
            "AQoMU0lNUGFyYW1ldGVyEjAKDXExX3Jlc29sdXRpb24YCiABKA4yGS5TaGlt",
            "YWR6dS5TUUNMLlJlc29sdXRpb24SRAoWY2hhbm5lbF9wYXJhbWV0ZXJfbGlz",
            "dBgyIAMoCzIkLlNoaW1hZHp1LlNRQ0wuRGV2aWNlLlNJTUNoUGFyYW1ldGVy",
            "EkIKEGFuYWxvZ19jb25kaXRpb24YPCABKAsyKC5TaGltYWR6dS5TUUNMLkRl",
            "dmljZS5BbmFsb2dDb25kaXRpb25TSU0i6QEKDlNJTUNoUGFyYW1ldGVyEhIK",
            "CnExX216XzEwbXUYCiABKA0SIAoYcTFfbWljcm9fc2Nhbl93aWR0aF8xMG11",
            "GB4gASgNEhcKD2R3ZWxsX3RpbWVfMTB1cxgyIAEoDRIYChBsb29wX3RpbWVf",
            "d2VpZ2h0GDwgASgNEhkKEXNldHRsaW5ndGltZV8xMHVzGEYgASgNEh0KFWFu",
            "YWxvZ19vdXRwdXRfY2hfbGlzdBhQIAMoCBI0Cg9jaF92b2x0YWdlX2xpc3QY",
            "ZCADKAsyGy5TaGltYWR6dS5TUUNMLkV2ZW50Vm9sdGFnZSJ6Cg9BbmFsb2dM",
            "aXN0VGFibGUSFQoNc3RhcnRfbXpfMTBtdRgKIAEoDRITCgtlbmRfbXpfMTBt",
            "dRgUIAEoDRIjChtpc19mYWtlX3doZW5fcGVha19ub3RfZm91bmQYHiABKAgS",
            "FgoOb3V0cHV0X2NoYW5uZWwYKCABKA0qYAoPTG9vcENvbnRyb2xNb2RlEiYK",
            "IkxPT1BDT05UUk9MTU9ERV9FdmVudF9UaW1lX0NvbnRyb2wQABIlCiFMT09Q",
            "Q09OVFJPTE1PREVfTG9vcF9UaW1lX0NvbnRyb2wQASo0CgpBbmFsb2dNb2Rl",
            "EhIKDkFOQUxPR01PREVfT2ZmEAASEgoOQU5BTE9HTU9ERV9BZGQQAWIGcHJv",
            "dG8z"));
      // The dependency array must hold the common-definitions descriptor, which is fully built
      // before this one. The type list binds the enums and messages in descriptor order, and each
      // name array maps fields by position to the C# property names that reflection uses to get
      // and set values. EventParameter is the only entry that also lists a oneof, named Parameter.
      descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(descriptorData,
          new Google.Protobuf.Reflection.FileDescriptor[] { global::Calvetix.SYLEDOR.SYLEDORCommonDefinitionsReflection.Descriptor, },
          new Google.Protobuf.Reflection.GeneratedClrTypeInfo(new[] {typeof(global::Calvetix.SYLEDOR.Device.LoopControlMode), typeof(global::Calvetix.SYLEDOR.Device.AnalogMode), }, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] {
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AcquisitionParameter), global::Calvetix.SYLEDOR.Device.AcquisitionParameter.Parser, new[]{ "Header", "Information", "EventParameterList" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AcquisitionEventHeader), global::Calvetix.SYLEDOR.Device.AcquisitionEventHeader.Parser, new[]{ "HeaderVersion", "AllEventNumber", "StartEventNo" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AcquisitionInformation), global::Calvetix.SYLEDOR.Device.AcquisitionInformation.Parser, new[]{ "LoopControlMode", "LoopTimeMsec", "DataMode", "AnalogMode" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.EventParameter), global::Calvetix.SYLEDOR.Device.EventParameter.Parser, new[]{ "EventNo", "AcqMode", "EventType", "SurveyType", "EventTimeMsec", "EventStartTimeMsec", "EventEndTimeMsec", "VoltageTableNumber", "ScanParameter", "SimParameter" }, new[]{ "Parameter" }, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.ScanParameter), global::Calvetix.SYLEDOR.Device.ScanParameter.Parser, new[]{ "MzStart10Mu", "MzEnd10Mu", "Mz10Mu", "ValidMzStart10Mu", "ValidMzEnd10Mu", "AdditionRepeatCount", "CountPerDa", "Settlingtime10Us", "ScanVoltageNumber", "ScanVoltageList", "AnalogCondition" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AnalogConditionScan), global::Calvetix.SYLEDOR.Device.AnalogConditionScan.Parser, new[]{ "AnalogMaxIntensityList", "AnalogList" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AnalogConditionSIM), global::Calvetix.SYLEDOR.Device.AnalogConditionSIM.Parser, new[]{ "AnalogMaxIntensityList" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.SIMParameter), global::Calvetix.SYLEDOR.Device.SIMParameter.Parser, new[]{ "Q1Resolution", "ChannelParameterList", "AnalogCondition" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.SIMChParameter), global::Calvetix.SYLEDOR.Device.SIMChParameter.Parser, new[]{ "Q1Mz10Mu", "Q1MicroScanWidth10Mu", "DwellTime10Us", "LoopTimeWeight", "Settlingtime10Us", "AnalogOutputChList", "ChVoltageList" }, null, null, null),
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Calvetix.SYLEDOR.Device.AnalogListTable), global::Calvetix.SYLEDOR.Device.AnalogListTable.Parser, new[]{ "StartMz10Mu", "EndMz10Mu", "IsFakeWhenPeakNotFound", "OutputChannel" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  public sealed class AcquisitionEventHeader : Google.Protobuf.IMessage<AcquisitionEventHeader> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<AcquisitionEventHeader> Parser { get { return _parser; } }
    /// <summary>
    /// The factory lambda gives the parser a fresh, all-zero header for each parse, which the
    /// parser then fills from the input.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<AcquisitionEventHeader> _parser = new Google.Protobuf.MessageParser<AcquisitionEventHeader>(() => new AcquisitionEventHeader());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 1 matches the second entry of the type list in the static constructor, which comes
      // after AcquisitionParameter at index 0.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionEventHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionEventHeader(AcquisitionEventHeader other) : this() {
      // All three fields are value types (an enum and two uints), so the clone is fully
      // independent of the source.
      headerVersion_ = other.headerVersion_;
      allEventNumber_ = other.allEventNumber_;
      startEventNo_ = other.startEventNo_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionEventHeader Clone() {
      return new AcquisitionEventHeader(this);
    }

    /// <summary>Field number for the "header_version" field.</summary>
    public const int HeaderVersionFieldNumber = 10;
    /// <summary>
    /// The enum starts at its zero value, which is also the value treated as unset and omitted from
    /// the output.
    /// </summary>
    private global::Calvetix.SYLEDOR.Version headerVersion_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Version HeaderVersion {
      get { return headerVersion_; }
      set {
        headerVersion_ = value;
      }
    }

    /// <summary>Field number for the "all_event_number" field.</summary>
    public const int AllEventNumberFieldNumber = 20;
    private uint allEventNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint AllEventNumber {
      get { return allEventNumber_; }
      set {
        allEventNumber_ = value;
      }
    }

    /// <summary>Field number for the "start_event_no" field.</summary>
    public const int StartEventNoFieldNumber = 40;
    private uint startEventNo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartEventNo {
      get { return startEventNo_; }
      set {
        startEventNo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionEventHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionEventHeader other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // A reference to itself returns true early. Otherwise the instances are equal only when all
      // three fields match.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HeaderVersion != other.HeaderVersion) return false;
      if (AllEventNumber != other.AllEventNumber) return false;
      if (StartEventNo != other.StartEventNo) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs each nonzero field, so equal messages always hash alike.
      // Distinct messages can still collide.
      if (HeaderVersion != 0) hash ^= HeaderVersion.GetHashCode();
      if (AllEventNumber != 0) hash ^= AllEventNumber.GetHashCode();
      if (StartEventNo != 0) hash ^= StartEventNo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (HeaderVersion != 0) {
        // Tag 80 is field 10 shifted left by three, with varint wire type 0. The enum is written
        // as its int value.
        output.WriteRawTag(80);
        output.WriteEnum((int) HeaderVersion);
      }
      if (AllEventNumber != 0) {
        // Field 20 gives tag 160, which exceeds 127 and is therefore written as two varint bytes,
        // 160 and 1.
        output.WriteRawTag(160, 1);
        output.WriteUInt32(AllEventNumber);
      }
      if (StartEventNo != 0) {
        // Field 40 gives tag 320: its low seven bits, 64, plus the continuation bit make 192, and
        // 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(StartEventNo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeaderVersion != 0) {
        // These tag lengths mirror WriteTo: one byte for field 10 and two each for fields 20 and
        // 40. ComputeEnumSize treats the enum as an int, so a negative value would count as ten
        // bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) HeaderVersion);
      }
      if (AllEventNumber != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(AllEventNumber);
      }
      if (StartEventNo != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(StartEventNo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionEventHeader other) {
      if (other == null) {
        return;
      }
      // Zero values in other count as unset and never replace existing values, so this merge can
      // set fields but not clear them.
      if (other.HeaderVersion != 0) {
        HeaderVersion = other.HeaderVersion;
      }
      if (other.AllEventNumber != 0) {
        AllEventNumber = other.AllEventNumber;
      }
      if (other.StartEventNo != 0) {
        StartEventNo = other.StartEventNo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. The cases compare whole decoded tags, so fields 20
      // and 40 arrive as 160 and 320.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped without being stored, so they do not survive a later
            // WriteTo.
            input.SkipLastField();
            break;
          case 80: {
            // The backing field is set through an unchecked cast, so a number the Version enum
            // does not name is kept as is and written back unchanged.
            headerVersion_ = (global::Calvetix.SYLEDOR.Version) input.ReadEnum();
            break;
          }
          case 160: {
            AllEventNumber = input.ReadUInt32();
            break;
          }
          case 320: {
            StartEventNo = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  public sealed class AcquisitionInformation : Google.Protobuf.IMessage<AcquisitionInformation> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<AcquisitionInformation> Parser { get { return _parser; } }
    /// <summary>
    /// Each parse starts from a fresh instance whose enums are all zero and whose loop time is 0.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<AcquisitionInformation> _parser = new Google.Protobuf.MessageParser<AcquisitionInformation>(() => new AcquisitionInformation());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 2 matches the third entry of the type list in the static constructor.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionInformation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionInformation(AcquisitionInformation other) : this() {
      // The four fields are enums and a uint, all value types, so the copy shares no state with
      // the source.
      loopControlMode_ = other.loopControlMode_;
      loopTimeMsec_ = other.loopTimeMsec_;
      dataMode_ = other.dataMode_;
      analogMode_ = other.analogMode_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AcquisitionInformation Clone() {
      return new AcquisitionInformation(this);
    }

    /// <summary>Field number for the "loop_control_mode" field.</summary>
    public const int LoopControlModeFieldNumber = 10;
    /// <summary>
    /// Zero is both the default and the unset value, so an information block left at this mode
    /// writes nothing for the field.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.LoopControlMode loopControlMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.LoopControlMode LoopControlMode {
      get { return loopControlMode_; }
      set {
        loopControlMode_ = value;
      }
    }

    /// <summary>Field number for the "loop_time_msec" field.</summary>
    public const int LoopTimeMsecFieldNumber = 20;
    private uint loopTimeMsec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoopTimeMsec {
      get { return loopTimeMsec_; }
      set {
        loopTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "data_mode" field.</summary>
    public const int DataModeFieldNumber = 30;
    private global::Calvetix.SYLEDOR.DataMode dataMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.DataMode DataMode {
      get { return dataMode_; }
      set {
        dataMode_ = value;
      }
    }

    /// <summary>Field number for the "analog_mode" field.</summary>
    public const int AnalogModeFieldNumber = 50;
    private global::Calvetix.SYLEDOR.Device.AnalogMode analogMode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.AnalogMode AnalogMode {
      get { return analogMode_; }
      set {
        analogMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AcquisitionInformation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AcquisitionInformation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each field is compared in turn, and the first mismatch returns false. Enums compare by
      // their numeric values.
      if (LoopControlMode != other.LoopControlMode) return false;
      if (LoopTimeMsec != other.LoopTimeMsec) return false;
      if (DataMode != other.DataMode) return false;
      if (AnalogMode != other.AnalogMode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only nonzero fields are folded into the hash, so an instance with every field at zero
      // hashes to 1.
      if (LoopControlMode != 0) hash ^= LoopControlMode.GetHashCode();
      if (LoopTimeMsec != 0) hash ^= LoopTimeMsec.GetHashCode();
      if (DataMode != 0) hash ^= DataMode.GetHashCode();
      if (AnalogMode != 0) hash ^= AnalogMode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (LoopControlMode != 0) {
        // Field 10 with wire type 0 gives the single-byte tag 80. The enum is written as an int
        // varint.
        output.WriteRawTag(80);
        output.WriteEnum((int) LoopControlMode);
      }
      if (LoopTimeMsec != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(LoopTimeMsec);
      }
      if (DataMode != 0) {
        // Field 30 gives tag 240, which takes two varint bytes, 240 and 1.
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) DataMode);
      }
      if (AnalogMode != 0) {
        // Field 50 gives tag 400: 400 − 384 = 16, plus the continuation bit, makes 144, and 400 >>
        // 7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) AnalogMode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LoopControlMode != 0) {
        // The tag lengths must agree with WriteTo: one byte for field 10 and two each for fields
        // 20, 30 and 50. For example, a LoopTimeMsec of 1000 adds 2 + 2 = 4 bytes, since 1000
        // needs two varint bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) LoopControlMode);
      }
      if (LoopTimeMsec != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(LoopTimeMsec);
      }
      if (DataMode != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) DataMode);
      }
      if (AnalogMode != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) AnalogMode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AcquisitionInformation other) {
      if (other == null) {
        return;
      }
      // Fields that are zero in other are left untouched here, so merging a default instance
      // changes nothing.
      if (other.LoopControlMode != 0) {
        LoopControlMode = other.LoopControlMode;
      }
      if (other.LoopTimeMsec != 0) {
        LoopTimeMsec = other.LoopTimeMsec;
      }
      if (other.DataMode != 0) {
        DataMode = other.DataMode;
      }
      if (other.AnalogMode != 0) {
        AnalogMode = other.AnalogMode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop reads tag after tag until ReadTag returns 0 at the end of input. A field that
      // appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // The enum backing fields are assigned through unchecked casts, so numbers their enum
            // types do not name are kept and later written back unchanged.
            loopControlMode_ = (global::Calvetix.SYLEDOR.Device.LoopControlMode) input.ReadEnum();
            break;
          }
          case 160: {
            LoopTimeMsec = input.ReadUInt32();
            break;
          }
          case 240: {
            dataMode_ = (global::Calvetix.SYLEDOR.DataMode) input.ReadEnum();
            break;
          }
          // Tag 400 is field 50 read back as one decoded number, matching the two bytes 144 and 3
          // that WriteTo emits.
          case 400: {
            analogMode_ = (global::Calvetix.SYLEDOR.Device.AnalogMode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}
