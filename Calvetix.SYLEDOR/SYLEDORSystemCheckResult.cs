/*
 * Serializes, copies and compares system check measurement conditions as protobuf messages, with
 * one outer message holding four optional nested messages and two peak monitor messages carrying
 * uint values. The wide peak monitor message holds three scalars that are written only when
 * nonzero, while the narrow one holds three repeated lists written in packed form. In each class,
 * WriteTo and CalculateSize must agree byte for byte, since the size is used to prefix nested
 * messages. Input flows through MergeFrom(CodedInputStream), which creates nested messages lazily
 * and skips unknown tags. Copy constructors produce deep copies, and Equals and GetHashCode work
 * by field value rather than by reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {

  /// <summary>
  ///システムチェックの測定条件
  /// </summary>
  public sealed class SystemCheckConditions : pb::IMessage<SystemCheckConditions> {
    /// <summary>
    /// The shared parser's factory yields an empty instance, which parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SystemCheckConditions> _parser = new pb::MessageParser<SystemCheckConditions>(() => new SystemCheckConditions());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckConditions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 picks this message's descriptor from the file descriptor's message list, so it
      // must stay aligned with the declaration order there; JsonFormatter and other
      // reflection-based code look fields up through it.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckConditions() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckConditions(SystemCheckConditions other) : this() {
      // Deep copy: each present nested message is cloned, so editing the copy's nested messages
      // never reaches the original, and an absent (null) one stays null in the copy.
      Settings = other.settings_ != null ? other.Settings.Clone() : null;
      Config = other.config_ != null ? other.Config.Clone() : null;
      PeakMonitorWideConditions = other.peakMonitorWideConditions_ != null ? other.PeakMonitorWideConditions.Clone() : null;
      PeakMonitorNarrowConditions = other.peakMonitorNarrowConditions_ != null ? other.PeakMonitorNarrowConditions.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckConditions Clone() {
      return new SystemCheckConditions(this);
    }

    /// <summary>Field number for the "Settings" field.</summary>
    public const int SettingsFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent: WriteTo and CalculateSize skip it, and
    /// MergeFrom(CodedInputStream) creates it only when its tag is read.
    /// </summary>
    private global::Calvetix.SYLEDOR.SysChkCondition settings_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SysChkCondition Settings {
      get { return settings_; }
      set {
        // No null check here, so assigning null clears the field instead of throwing.
        settings_ = value;
      }
    }

    /// <summary>Field number for the "Config" field.</summary>
    public const int ConfigFieldNumber = 20;
    private global::Calvetix.SYLEDOR.ConfigInformation config_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.ConfigInformation Config {
      get { return config_; }
      set {
        config_ = value;
      }
    }

    /// <summary>Field number for the "PeakMonitorWideConditions" field.</summary>
    public const int PeakMonitorWideConditionsFieldNumber = 30;
    private global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideConditions peakMonitorWideConditions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideConditions PeakMonitorWideConditions {
      get { return peakMonitorWideConditions_; }
      set {
        peakMonitorWideConditions_ = value;
      }
    }

    /// <summary>Field number for the "PeakMonitorNarrowConditions" field.</summary>
    public const int PeakMonitorNarrowConditionsFieldNumber = 40;
    private global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowConditions peakMonitorNarrowConditions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowConditions PeakMonitorNarrowConditions {
      get { return peakMonitorNarrowConditions_; }
      set {
        peakMonitorNarrowConditions_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, which the typed overload reports
      // as unequal.
      return Equals(other as SystemCheckConditions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckConditions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both sides are null and false when only one is, and
      // otherwise defers to the nested message's own value comparison.
      if (!object.Equals(Settings, other.Settings)) return false;
      if (!object.Equals(Config, other.Config)) return false;
      if (!object.Equals(PeakMonitorWideConditions, other.PeakMonitorWideConditions)) return false;
      if (!object.Equals(PeakMonitorNarrowConditions, other.PeakMonitorNarrowConditions)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each present nested message's hash; absent fields add
      // nothing, so messages that compare equal also hash equal.
      int hash = 1;
      if (settings_ != null) hash ^= Settings.GetHashCode();
      if (config_ != null) hash ^= Config.GetHashCode();
      if (peakMonitorWideConditions_ != null) hash ^= PeakMonitorWideConditions.GetHashCode();
      if (peakMonitorNarrowConditions_ != null) hash ^= PeakMonitorNarrowConditions.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // The result is a JSON rendering meant for diagnostics, not the binary wire format that
      // WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (settings_ != null) {
        // A tag is (field number << 3) | wire type, with 2 meaning length-delimited: field 10
        // gives 80 + 2 = 82, which fits in one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(Settings);
      }
      if (config_ != null) {
        // Field 20 gives 160 + 2 = 162, which is above 127, so its varint takes two bytes: 162
        // (low seven bits with the continuation bit set) followed by 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Config);
      }
      if (peakMonitorWideConditions_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(PeakMonitorWideConditions);
      }
      if (peakMonitorNarrowConditions_ != null) {
        // Field 40 gives 320 + 2 = 322; its varint is 322 & 0x7F = 66 plus the continuation bit,
        // making 194, followed by 322 >> 7 = 2.
        output.WriteRawTag(194, 2);
        output.WriteMessage(PeakMonitorNarrowConditions);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (settings_ != null) {
        // The constant counts the tag bytes used in WriteTo: one for field 10 and two for fields
        // 20, 30 and 40. ComputeMessageSize adds the length prefix and the nested size, so if a
        // tag changes in WriteTo without a matching change here, the declared length will not
        // match the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Settings);
      }
      if (config_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Config);
      }
      if (peakMonitorWideConditions_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMonitorWideConditions);
      }
      if (peakMonitorNarrowConditions_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakMonitorNarrowConditions);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckConditions other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // A nested message is merged field by field into the existing one rather than replaced; when
      // the target is absent, an empty instance is created first so the merge has somewhere to
      // land.
      if (other.settings_ != null) {
        if (settings_ == null) {
          settings_ = new global::Calvetix.SYLEDOR.SysChkCondition();
        }
        Settings.MergeFrom(other.Settings);
      }
      if (other.config_ != null) {
        if (config_ == null) {
          config_ = new global::Calvetix.SYLEDOR.ConfigInformation();
        }
        Config.MergeFrom(other.Config);
      }
      if (other.peakMonitorWideConditions_ != null) {
        if (peakMonitorWideConditions_ == null) {
          peakMonitorWideConditions_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideConditions();
        }
        PeakMonitorWideConditions.MergeFrom(other.PeakMonitorWideConditions);
      }
      if (other.peakMonitorNarrowConditions_ != null) {
        if (peakMonitorNarrowConditions_ == null) {
          peakMonitorNarrowConditions_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowConditions();
        }
        PeakMonitorNarrowConditions.MergeFrom(other.PeakMonitorNarrowConditions);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. The tag arrives as the decoded
      // varint, so the two bytes 162, 1 written by WriteTo are matched here as 162.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Data under unrecognized tags is skipped and dropped, so unknown fields are lost
            // after a read and write round trip.
            input.SkipLastField();
            break;
          case 82: {
            // When the same field occurs more than once in the input, later occurrences merge into
            // the instance built by the first instead of replacing it.
            if (settings_ == null) {
              settings_ = new global::Calvetix.SYLEDOR.SysChkCondition();
            }
            input.ReadMessage(settings_);
            break;
          }
          case 162: {
            if (config_ == null) {
              config_ = new global::Calvetix.SYLEDOR.ConfigInformation();
            }
            input.ReadMessage(config_);
            break;
          }
          case 242: {
            if (peakMonitorWideConditions_ == null) {
              peakMonitorWideConditions_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorWideConditions();
            }
            input.ReadMessage(peakMonitorWideConditions_);
            break;
          }
          // 322 is field 40's length-delimited tag, decoded from the 194, 2 bytes that WriteTo
          // emits.
          case 322: {
            if (peakMonitorNarrowConditions_ == null) {
              peakMonitorNarrowConditions_ = new global::Calvetix.SYLEDOR.SystemCheckPeakMonitorNarrowConditions();
            }
            input.ReadMessage(peakMonitorNarrowConditions_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///ピークモニタ（広域）の測定条件
  /// </summary>
  public sealed class SystemCheckPeakMonitorWideConditions : pb::IMessage<SystemCheckPeakMonitorWideConditions> {
    private static readonly pb::MessageParser<SystemCheckPeakMonitorWideConditions> _parser = new pb::MessageParser<SystemCheckPeakMonitorWideConditions>(() => new SystemCheckPeakMonitorWideConditions());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckPeakMonitorWideConditions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 must match this message's position in the file descriptor's message list.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorWideConditions() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorWideConditions(SystemCheckPeakMonitorWideConditions other) : this() {
      // All three fields are plain uint values, so assigning them directly already gives an
      // independent copy.
      scanSpeedUSec_ = other.scanSpeedUSec_;
      startMass00001U_ = other.startMass00001U_;
      endMass00001U_ = other.endMass00001U_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorWideConditions Clone() {
      return new SystemCheckPeakMonitorWideConditions(this);
    }

    /// <summary>Field number for the "ScanSpeedUSec" field.</summary>
    public const int ScanSpeedUSecFieldNumber = 10;
    /// <summary>
    /// Zero is the default and counts as not set: WriteTo and CalculateSize skip it, and
    /// MergeFrom(other) never copies it.
    /// </summary>
    private uint scanSpeedUSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ScanSpeedUSec {
      get { return scanSpeedUSec_; }
      set {
        scanSpeedUSec_ = value;
      }
    }

    /// <summary>Field number for the "StartMass00001U" field.</summary>
    public const int StartMass00001UFieldNumber = 20;
    private uint startMass00001U_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartMass00001U {
      get { return startMass00001U_; }
      set {
        startMass00001U_ = value;
      }
    }

    /// <summary>Field number for the "EndMass00001U" field.</summary>
    public const int EndMass00001UFieldNumber = 30;
    private uint endMass00001U_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndMass00001U {
      get { return endMass00001U_; }
      set {
        endMass00001U_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-matching type becomes null through the cast and compares unequal.
      return Equals(other as SystemCheckPeakMonitorWideConditions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckPeakMonitorWideConditions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanSpeedUSec != other.ScanSpeedUSec) return false;
      if (StartMass00001U != other.StartMass00001U) return false;
      if (EndMass00001U != other.EndMass00001U) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out of the hash, just as they are left off the wire.
      if (ScanSpeedUSec != 0) hash ^= ScanSpeedUSec.GetHashCode();
      if (StartMass00001U != 0) hash ^= StartMass00001U.GetHashCode();
      if (EndMass00001U != 0) hash ^= EndMass00001U.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ScanSpeedUSec != 0) {
        // These are wire type 0 (varint) tags: field 10 gives 80, and fields 20 and 30 give 160
        // and 240, each above 127 and therefore written as two bytes ending in 1.
        output.WriteRawTag(80);
        output.WriteUInt32(ScanSpeedUSec);
      }
      if (StartMass00001U != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(StartMass00001U);
      }
      if (EndMass00001U != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(EndMass00001U);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ScanSpeedUSec != 0) {
        // Each term is the tag bytes plus the value's varint length. For example, field 20 holding
        // 300 needs two varint bytes, so it adds 2 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ScanSpeedUSec);
      }
      if (StartMass00001U != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartMass00001U);
      }
      if (EndMass00001U != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMass00001U);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckPeakMonitorWideConditions other) {
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so a merge can never reset a field to zero: a target
      // holding 5 merged with a source holding 0 keeps 5.
      if (other.ScanSpeedUSec != 0) {
        ScanSpeedUSec = other.ScanSpeedUSec;
      }
      if (other.StartMass00001U != 0) {
        StartMass00001U = other.StartMass00001U;
      }
      if (other.EndMass00001U != 0) {
        EndMass00001U = other.EndMass00001U;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // If the same tag occurs again in the input, it overwrites the earlier value, so the
            // last occurrence read wins.
            ScanSpeedUSec = input.ReadUInt32();
            break;
          }
          case 160: {
            StartMass00001U = input.ReadUInt32();
            break;
          }
          case 240: {
            EndMass00001U = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///ピークモニタ（狭域）の測定条件
  /// </summary>
  public sealed class SystemCheckPeakMonitorNarrowConditions : pb::IMessage<SystemCheckPeakMonitorNarrowConditions> {
    private static readonly pb::MessageParser<SystemCheckPeakMonitorNarrowConditions> _parser = new pb::MessageParser<SystemCheckPeakMonitorNarrowConditions>(() => new SystemCheckPeakMonitorNarrowConditions());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemCheckPeakMonitorNarrowConditions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 must match this message's position in the file descriptor's message list.
      get { return global::Calvetix.SYLEDOR.SYLEDORSystemCheckResultReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorNarrowConditions() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorNarrowConditions(SystemCheckPeakMonitorNarrowConditions other) : this() {
      // Each repeated field is cloned, so the copy gets its own lists and later changes to either
      // list are not shared.
      scanSpeedUSec_ = other.scanSpeedUSec_.Clone();
      positiveMz00001U_ = other.positiveMz00001U_.Clone();
      negativeMz00001U_ = other.negativeMz00001U_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemCheckPeakMonitorNarrowConditions Clone() {
      return new SystemCheckPeakMonitorNarrowConditions(this);
    }

    /// <summary>Field number for the "ScanSpeedUSec" field.</summary>
    public const int ScanSpeedUSecFieldNumber = 10;
    /// <summary>
    /// Codec tag 82 is field 10 with wire type 2, so values are written packed into one
    /// length-delimited block rather than one tag per value; tags 162 and 242 do the same for
    /// fields 20 and 30.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_scanSpeedUSec_codec
        = pb::FieldCodec.ForUInt32(82);
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents in place and can
    /// never replace it or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<uint> scanSpeedUSec_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> ScanSpeedUSec {
      get { return scanSpeedUSec_; }
    }

    /// <summary>Field number for the "PositiveMz00001U" field.</summary>
    public const int PositiveMz00001UFieldNumber = 20;
    private static readonly pb::FieldCodec<uint> _repeated_positiveMz00001U_codec
        = pb::FieldCodec.ForUInt32(162);
    private readonly pbc::RepeatedField<uint> positiveMz00001U_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> PositiveMz00001U {
      get { return positiveMz00001U_; }
    }

    /// <summary>Field number for the "NegativeMz00001U" field.</summary>
    public const int NegativeMz00001UFieldNumber = 30;
    private static readonly pb::FieldCodec<uint> _repeated_negativeMz00001U_codec
        = pb::FieldCodec.ForUInt32(242);
    private readonly pbc::RepeatedField<uint> negativeMz00001U_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> NegativeMz00001U {
      get { return negativeMz00001U_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SystemCheckPeakMonitorNarrowConditions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemCheckPeakMonitorNarrowConditions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then the elements in order, so [1, 2] and
      // [2, 1] are unequal.
      if(!scanSpeedUSec_.Equals(other.scanSpeedUSec_)) return false;
      if(!positiveMz00001U_.Equals(other.positiveMz00001U_)) return false;
      if(!negativeMz00001U_.Equals(other.negativeMz00001U_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Lists are hashed even when empty, because an empty list is still a value that Equals
      // compares.
      hash ^= scanSpeedUSec_.GetHashCode();
      hash ^= positiveMz00001U_.GetHashCode();
      hash ^= negativeMz00001U_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. A non-empty one writes its tag, the byte length of the
      // block, and then each value as a varint.
      scanSpeedUSec_.WriteTo(output, _repeated_scanSpeedUSec_codec);
      positiveMz00001U_.WriteTo(output, _repeated_positiveMz00001U_codec);
      negativeMz00001U_.WriteTo(output, _repeated_negativeMz00001U_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Using the same codecs as WriteTo keeps the computed size in step with the packed layout
      // actually written.
      size += scanSpeedUSec_.CalculateSize(_repeated_scanSpeedUSec_codec);
      size += positiveMz00001U_.CalculateSize(_repeated_positiveMz00001U_codec);
      size += negativeMz00001U_.CalculateSize(_repeated_negativeMz00001U_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemCheckPeakMonitorNarrowConditions other) {
      if (other == null) {
        return;
      }
      // Merging appends rather than replaces: a target holding [5] merged with a source holding
      // [5, 7] ends up with [5, 5, 7], duplicates kept.
      scanSpeedUSec_.Add(other.scanSpeedUSec_);
      positiveMz00001U_.Add(other.positiveMz00001U_);
      negativeMz00001U_.Add(other.negativeMz00001U_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Both encodings are accepted for each field: 82 is the packed length-delimited form and
          // 80 a single unpacked varint. AddEntriesFrom reads whichever form the tag signals and
          // appends the values.
          case 82:
          case 80: {
            scanSpeedUSec_.AddEntriesFrom(input, _repeated_scanSpeedUSec_codec);
            break;
          }
          case 162:
          // 160 and 240 are the unpacked forms of fields 20 and 30, paired with their packed tags
          // 162 and 242.
          case 160: {
            positiveMz00001U_.AddEntriesFrom(input, _repeated_positiveMz00001U_codec);
            break;
          }
          case 242:
          case 240: {
            negativeMz00001U_.AddEntriesFrom(input, _repeated_negativeMz00001U_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
