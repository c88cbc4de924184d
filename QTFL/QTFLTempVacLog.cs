/*
 * Defines the protobuf message TempVacLogData and a reflection holder that builds its file
 * descriptor from an embedded serialized descriptor, which depends on
 * QTFLDefsReflection.Descriptor. A TempVacLogData holds an unsigned sample value, an optional
 * RealTimeClock message and a repeated list of TempVacLogUnit messages. WriteTo and CalculateSize
 * must skip exactly the same fields (zero sample value, null clock) so the computed size matches
 * the bytes written. MergeFrom(CodedInputStream) reads tags until the input ends and dispatches on
 * the same tag values that WriteTo writes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>Holder for reflection information generated from QTFLTempVacLog.proto</summary>
  public static class QTFLTempVacLogReflection {

    #region Descriptor
    /// <summary>File descriptor for QTFLTempVacLog.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, by the static constructor, before any caller can read Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs before the first use of this class, so Descriptor is built lazily and only once per
    /// application domain.
    /// </summary>
    static QTFLTempVacLogReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRRVEZMVGVtcFZhY0xvZy5wcm90bxIEUVRGTBoOUVRGTERlZnMucHJvdG8i",
            "fAoOVGVtcFZhY0xvZ0RhdGESEgoKc2FtcGxlX2ludBgKIAEoDRIqCg1wb3dl",
            "cl9vbl90aW1lGBQgASgLMhMuUVRGTC5SZWFsVGltZUNsb2NrEioKDHRlbXBf",
            "dmFjX2xvZxgeIAMoCzIULlFURkwuVGVtcFZhY0xvZ1VuaXQixAYKDlRlbXBW",
            "YWNMb2dVbml0EhEKCXNlcmlhbF9ubxgKIAEoDRImCgt0b2ZfdXBfdGVtcBgU",
            "IAEoCzIRLlFURkwuVGVtcExvZ0l0ZW0SKAoNdG9mX2Rvd25fdGVtcBgeIAEo",
            "CzIRLlFURkwuVGVtcExvZ0l0ZW0SLgoTZmxpZ2h0X3R1YmVfaHZfdGVtcBgo",
            "IAEoCzIRLlFURkwuVGVtcExvZ0l0ZW0SKQoOcHVsc2VyX3N3X3RlbXAYMiAB",
            "KAsyES5RVEZMLlRlbXBMb2dJdGVtEicKDHJlZjFfaHZfdGVtcBg8IAEoCzIR",
            "LlFURkwuVGVtcExvZ0l0ZW0SIgoHcmZfdGVtcBhGIAEoCzIRLlFURkwuVGVt",
            "cExvZ0l0ZW0SKgoPaW5zdHJ1bWVudF90ZW1wGFAgASgLMhEuUVRGTC5UZW1w",
            "TG9nSXRlbRIrChBmbGlnaHRfdHViZV90ZW1wGFogASgLMhEuUVRGTC5UZW1w",
            "TG9nSXRlbRIrChBhbWJpZW50X3RvZl90ZW1wGGQgASgLMhEuUVRGTC5UZW1w",
            "TG9nSXRlbRIoCg10b2ZfYmFzZV90ZW1wGG4gASgLMhEuUVRGTC5UZW1wTG9n",
            "SXRlbRIuChN0b2ZfYmFzZV9mcm9udF90ZW1wGHggASgLMhEuUVRGTC5UZW1w",
            "TG9nSXRlbRIuChJ0b2ZfYmFzZV9SZWFyX3RlbXAYggEgASgLMhEuUVRGTC5U",
            "ZW1wTG9nSXRlbRIqCg5hc3Npc3RnYXNfdGVtcBiMASABKAsyES5RVEZMLlRl",
            "bXBMb2dJdGVtEiUKCWFwY2lfdGVtcBiWASABKAsyES5RVEZMLlRlbXBMb2dJ",
            "dGVtEiMKB2RsX3RlbXAYoAEgASgLMhEuUVRGTC5UZW1wTG9nSXRlbRIrCg9o",
            "ZWF0X2Jsb2NrX3RlbXAYqgEgASgLMhEuUVRGTC5UZW1wTG9nSXRlbRIkCglw",
            "Z192YWN1dW0YtAEgASgLMhAuUVRGTC5WYWNMb2dJdGVtEiQKCWlnX3ZhY3V1",
            "bRi+ASABKAsyEC5RVEZMLlZhY0xvZ0l0ZW0SJAoJYmFfdmFjdXVtGMgBIAEo",
            "CzIQLlFURkwuVmFjTG9nSXRlbSJaCgtUZW1wTG9nSXRlbRIVCg1pc19kYXRh",
            "X3ZhbGlkGAogASgIEhAKCG1heF90ZW1wGBQgASgFEhAKCG1pbl90ZW1wGB4g",
            "ASgFEhAKCGF2ZV90ZW1wGCggASgFIlYKClZhY0xvZ0l0ZW0SFQoNaXNfZGF0",
            "YV92YWxpZBgKIAEoCBIPCgdtYXhfdmFjGBQgASgNEg8KB21pbl92YWMYHiAB",
            "KA0SDwoHYXZlX3ZhYxgoIAEoDWIGcHJvdG8z"));
      // Each GeneratedClrTypeInfo entry binds a message type in the descriptor to its CLR class,
      // parser and property names; entries follow the descriptor's message order, so index 0, used
      // by TempVacLogData.Descriptor, is the first entry.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::QTFL.QTFLDefsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.TempVacLogData), global::QTFL.TempVacLogData.Parser, new[]{ "SampleInt", "PowerOnTime", "TempVacLog" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.TempVacLogUnit), global::QTFL.TempVacLogUnit.Parser, new[]{ "SerialNo", "TofUpTemp", "TofDownTemp", "FlightTubeHvTemp", "PulserSwTemp", "Ref1HvTemp", "RfTemp", "InstrumentTemp", "FlightTubeTemp", "AmbientTofTemp", "TofBaseTemp", "TofBaseFrontTemp", "TofBaseRearTemp", "AssistgasTemp", "ApciTemp", "DlTemp", "HeatBlockTemp", "PgVacuum", "IgVacuum", "BaVacuum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.TempLogItem), global::QTFL.TempLogItem.Parser, new[]{ "IsDataValid", "MaxTemp", "MinTemp", "AveTemp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::QTFL.VacLogItem), global::QTFL.VacLogItem.Parser, new[]{ "IsDataValid", "MaxVac", "MinVac", "AveVac" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class TempVacLogData : pb::IMessage<TempVacLogData> {
    /// <summary>
    /// The factory creates empty instances; the parser then fills them through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<TempVacLogData> _parser = new pb::MessageParser<TempVacLogData>(() => new TempVacLogData());
    /// <summary>
    /// Never null; although readonly, the copy constructor may still replace it with a cloned list.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.TempVacLogUnit> tempVacLog_ = new pbc::RepeatedField<global::QTFL.TempVacLogUnit>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TempVacLogData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.QTFLTempVacLogReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TempVacLogData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TempVacLogData(TempVacLogData other) : this() {
      sampleInt_ = other.sampleInt_;
      // Deep-copies the clock message so the two instances share no mutable state; a null clock
      // stays null.
      PowerOnTime = other.powerOnTime_ != null ? other.PowerOnTime.Clone() : null;
      // Clone creates a new list and clones each message element, so changing the copy's units
      // leaves the original untouched.
      tempVacLog_ = other.tempVacLog_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TempVacLogData Clone() {
      return new TempVacLogData(this);
    }

    /// <summary>Field number for the "sample_int" field.</summary>
    public const int SampleIntFieldNumber = 10;
    private uint sampleInt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SampleInt {
      get { return sampleInt_; }
      set {
        sampleInt_ = value;
      }
    }

    /// <summary>Field number for the "power_on_time" field.</summary>
    public const int PowerOnTimeFieldNumber = 20;
    private global::QTFL.RealTimeClock powerOnTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.RealTimeClock PowerOnTime {
      get { return powerOnTime_; }
      set {
        powerOnTime_ = value;
      }
    }

    /// <summary>Field number for the "temp_vac_log" field.</summary>
    public const int TempVacLogFieldNumber = 30;
    /// <summary>
    /// 242 is the tag for field 30 with wire type 2 (length-delimited): 30 * 8 + 2 = 242.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.TempVacLogUnit> _repeated_tempVacLog_codec
        = pb::FieldCodec.ForMessage(242, global::QTFL.TempVacLogUnit.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::QTFL.TempVacLogUnit> TempVacLog {
      get { return tempVacLog_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TempVacLogData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TempVacLogData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one; object.Equals treats two null clocks as equal, and the
      // list comparison checks count and elements in order.
      if (SampleInt != other.SampleInt) return false;
      if (!object.Equals(PowerOnTime, other.PowerOnTime)) return false;
      if(!tempVacLog_.Equals(other.tempVacLog_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero is skipped, so an instance with sample value 0 and one left unset hash the same,
      // matching Equals.
      if (SampleInt != 0) hash ^= SampleInt.GetHashCode();
      if (powerOnTime_ != null) hash ^= PowerOnTime.GetHashCode();
      hash ^= tempVacLog_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 omits zero scalars; tag 80 is field 10 with varint wire type: 10 * 8 + 0 = 80.
      if (SampleInt != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(SampleInt);
      }
      if (powerOnTime_ != null) {
        // Tag 162 (20 * 8 + 2) is at least 128, so its varint takes two bytes, 162 then 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(PowerOnTime);
      }
      tempVacLog_.WriteTo(output, _repeated_tempVacLog_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SampleInt != 0) {
        // One tag byte plus the varint length of the value, e.g. SampleInt 300 costs 1 + 2 = 3
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SampleInt);
      }
      if (powerOnTime_ != null) {
        // Two tag bytes plus the length prefix and body computed by ComputeMessageSize.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PowerOnTime);
      }
      size += tempVacLog_.CalculateSize(_repeated_tempVacLog_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TempVacLogData other) {
      if (other == null) {
        return;
      }
      // A zero in the source cannot be told apart from an unset field, so it never overwrites a
      // value already here.
      if (other.SampleInt != 0) {
        SampleInt = other.SampleInt;
      }
      if (other.powerOnTime_ != null) {
        // An existing clock is merged into field by field rather than replaced, following protobuf
        // merge rules for message fields.
        if (powerOnTime_ == null) {
          powerOnTime_ = new global::QTFL.RealTimeClock();
        }
        PowerOnTime.MergeFrom(other.PowerOnTime);
      }
      // Units are appended, not replaced: merging 3 units into an instance holding 2 leaves 5.
      tempVacLog_.Add(other.tempVacLog_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and dropped, so fields this class does not know are lost on
            // a round trip.
            input.SkipLastField();
            break;
          case 80: {
            SampleInt = input.ReadUInt32();
            break;
          }
          // The case compares the full decoded tag value, so 162 matches the two bytes written by
          // WriteTo; a second clock in the input is merged into the first.
          case 162: {
            if (powerOnTime_ == null) {
              powerOnTime_ = new global::QTFL.RealTimeClock();
            }
            input.ReadMessage(powerOnTime_);
            break;
          }
          case 242: {
            // Each encoded unit is parsed with the codec and appended to the existing list.
            tempVacLog_.AddEntriesFrom(input, _repeated_tempVacLog_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
