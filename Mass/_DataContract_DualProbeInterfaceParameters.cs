/*
 * Holds 22 instrument settings, stored as ints, bools and uints, in a protobuf message, and
 * converts them to and from the protobuf binary wire format. The reflection class builds the file
 * descriptor once, in its static constructor, from embedded encoded bytes. It links that
 * descriptor to the message type, its Parser and its property names, and the message's Descriptor
 * reads it from there. Writing goes through CalculateSize and WriteTo, which must agree field for
 * field. Parsing goes through Parser into MergeFrom(CodedInputStream), which assigns properties by
 * tag. A field holding 0 or false counts as unset everywhere: it is skipped when writing, hashing
 * and merging from another message.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Mass {
  /// <summary>
  /// Registers the message type with the protobuf runtime and exposes its file descriptor to
  /// reflection-based code such as JsonFormatter and the message's own Descriptor property.
  /// </summary>
  public static class DualProbeInterfaceParametersReflection {
    /// <summary>
    /// Assigned only by the static constructor, so it is already set by the time any code can read
    /// Descriptor.
    /// </summary>
    private static Google.Protobuf.Reflection.FileDescriptor descriptor;
    public static Google.Protobuf.Reflection.FileDescriptor Descriptor {
      get {
        return descriptor;
      }
    }
    /// <summary>
    /// C# runs a static constructor once, before the first access to a static member, so every
    /// caller of Descriptor sees the finished descriptor. The empty FileDescriptor array means the
    /// described file depends on no other file. The property-name array must follow the
    /// descriptor's field order, because the runtime maps each field to a C# property by position
    /// and name. The three trailing nulls say the message has no oneofs, nested enums or nested
    /// messages.
    /// </summary>
    static DualProbeInterfaceParametersReflection() {
      descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(
          System.Convert.FromBase64String(
              string.Concat(
                "CiJEdWFsUHJvYmVJbnRlcmZhY2VQYXJhbWV0ZXJzLnByb3RvEgRNYXNzIqoF",
                "ChxEdWFsUHJvYmVJbnRlcmZhY2VQYXJhbWV0ZXJzEhkKEW1haW5JbnRlcmZh",
                "Y2VUeXBlGAogASgFEhgKEHN1YkludGVyZmFjZVR5cGUYFCABKAUSFAoMZHVp",
                "c19Jb25Nb2RlGB4gASgFEhYKDnVzZV9IZWF0aW5nR2FzGCggASgIEiEKGXVz",
                "ZV9JbnRlcmZhY2VfVGVtcGVyYXR1cmUYMiABKAgSHAoUdXNlX1N1Yk5lYnVs",
                "aXppbmdHYXMYPCABKAgSFQoNdXNlX0RyeWluZ0dhcxhGIAEoCBIoCiB1c2Vf",
                "VHVuaW5nRmlsZUZvclN1YlByb2JlSFZfUG9zaRhQIAEoCBIoCiB1c2VfVHVu",
                "aW5nRmlsZUZvclN1YlByb2JlSFZfTmVnYRhaIAEoCBIZChF1c2VfTmVidWxp",
                "emluZ0dhcxhcIAEoCBIWCg5kbF9UZW1wZXJhdHVyZRhkIAEoBRIdChVpbnRl",
                "cmZhY2VfVGVtcGVyYXR1cmUYbiABKAUSHQoVaGVhdEJsb2NrX1RlbXBlcmF0",
                "dXJlGHggASgFEhsKEm5lYnVsaXppbmdHYXNfRmxvdxiCASABKA0SHgoVc3Vi",
                "TmVidWxpemluZ0dhc19GbG93GIwBIAEoDRIYCg9oZWF0aW5nR2FzX0Zsb3cY",
                "lgEgASgNEhcKDmRyeWluZ0dhc19GbG93GKABIAEoDRIdChRzdWJQcm9iZV9I",
                "Vl9Qb3NpdGl2ZRiqASABKAUSHQoUc3ViUHJvYmVfSFZfTmVnYXRpdmUYtAEg",
                "ASgFEhwKE2JlZ2luVmFsdmVfUG9zaXRpb24YvgEgASgFEhoKEWVuZFZhbHZl",
                "X1Bvc2l0aW9uGMgBIAEoBRIiChljZHNfU2FtcGxlQm90dGxlX1Bvc2l0aW9u",
                "GNIBIAEoBWIGcHJvdG8z")),
          new Google.Protobuf.Reflection.FileDescriptor[] { },
      new Google.Protobuf.Reflection.GeneratedClrTypeInfo(null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] {
        new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::Mass.DualProbeInterfaceParameters), global::Mass.DualProbeInterfaceParameters.Parser, new[]{ "MainInterfaceType", "SubInterfaceType", "DuisIonMode", "UseHeatingGas", "UseInterfaceTemperature", "UseSubNebulizingGas", "UseDryingGas", "UseTuningFileForSubProbeHVPosi", "UseTuningFileForSubProbeHVNega", "UseNebulizingGas", "DlTemperature", "InterfaceTemperature", "HeatBlockTemperature", "NebulizingGasFlow", "SubNebulizingGasFlow", "HeatingGasFlow", "DryingGasFlow", "SubProbeHVPositive", "SubProbeHVNegative", "BeginValvePosition", "EndValvePosition", "CdsSampleBottlePosition" }, null, null, null)
      }));
    }
  }
  /// <summary>
  /// A mutable message whose fields are all value types. It has no store for unknown fields, so
  /// fields it does not recognise are dropped while parsing and are not written back out.
  /// </summary>
  public sealed class DualProbeInterfaceParameters : pb::IMessage<DualProbeInterfaceParameters> {
    /// <summary>
    /// The factory hands the parser an empty instance, with every field at 0 or false, which it
    /// then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<DualProbeInterfaceParameters> _parser = new pb::MessageParser<DualProbeInterfaceParameters>(() => new global::Mass.DualProbeInterfaceParameters());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DualProbeInterfaceParameters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message, the single message type registered for the file. Reading this
      // property triggers the reflection class's static constructor if it has not run yet.
      get { return global::Mass.DualProbeInterfaceParametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation that forwards to the static property, so code holding
      // only an IMessage reaches the same descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// A new instance has every field at 0 or false, which is the same state produced by parsing an
    /// empty byte sequence.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DualProbeInterfaceParameters() {
    }

    /// <summary>
    /// Copies all 22 backing fields directly, bypassing the setters. Every field is a value type,
    /// so the copy shares nothing with other afterwards. The argument must not be null, because the
    /// first line dereferences it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DualProbeInterfaceParameters(DualProbeInterfaceParameters other) : this() {
      mainInterfaceType_ = other.mainInterfaceType_;
      subInterfaceType_ = other.subInterfaceType_;
      duisIonMode_ = other.duisIonMode_;
      useHeatingGas_ = other.useHeatingGas_;
      useInterfaceTemperature_ = other.useInterfaceTemperature_;
      useSubNebulizingGas_ = other.useSubNebulizingGas_;
      useDryingGas_ = other.useDryingGas_;
      useTuningFileForSubProbeHVPosi_ = other.useTuningFileForSubProbeHVPosi_;
      useTuningFileForSubProbeHVNega_ = other.useTuningFileForSubProbeHVNega_;
      useNebulizingGas_ = other.useNebulizingGas_;
      dlTemperature_ = other.dlTemperature_;
      interfaceTemperature_ = other.interfaceTemperature_;
      heatBlockTemperature_ = other.heatBlockTemperature_;
      nebulizingGasFlow_ = other.nebulizingGasFlow_;
      subNebulizingGasFlow_ = other.subNebulizingGasFlow_;
      heatingGasFlow_ = other.heatingGasFlow_;
      dryingGasFlow_ = other.dryingGasFlow_;
      subProbeHVPositive_ = other.subProbeHVPositive_;
      subProbeHVNegative_ = other.subProbeHVNegative_;
      beginValvePosition_ = other.beginValvePosition_;
      endValvePosition_ = other.endValvePosition_;
      cdsSampleBottlePosition_ = other.cdsSampleBottlePosition_;
    }

    /// <summary>
    /// A full independent copy built through the copy constructor. Changing the clone never affects
    /// the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DualProbeInterfaceParameters Clone() {
      return new DualProbeInterfaceParameters(this);
    }

    /// <summary>Field number for the "MainInterfaceType" field.</summary>
    public const int MainInterfaceTypeFieldNumber = 10;
    /// <summary>
    /// Field number 10 is what appears on the wire. Its varint tag is 10 &lt;&lt; 3 | 0 = 80, so
    /// renumbering it would break reading any data written with the old number.
    /// </summary>
    private int mainInterfaceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MainInterfaceType {
      get { return mainInterfaceType_; }
      set {
        mainInterfaceType_ = value;
      }
    }

    /// <summary>Field number for the "SubInterfaceType" field.</summary>
    public const int SubInterfaceTypeFieldNumber = 20;
    private int subInterfaceType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SubInterfaceType {
      get { return subInterfaceType_; }
      set {
        subInterfaceType_ = value;
      }
    }

    /// <summary>Field number for the "DuisIonMode" field.</summary>
    public const int DuisIonModeFieldNumber = 30;
    /// <summary>
    /// Backs field 30, whose tag is 240. The setter accepts any int without a range check.
    /// </summary>
    private int duisIonMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DuisIonMode {
      get { return duisIonMode_; }
      set {
        duisIonMode_ = value;
      }
    }

    /// <summary>Field number for the "UseHeatingGas" field.</summary>
    public const int UseHeatingGasFieldNumber = 40;
    private bool useHeatingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseHeatingGas {
      get { return useHeatingGas_; }
      set {
        useHeatingGas_ = value;
      }
    }

    /// <summary>Field number for the "UseInterfaceTemperature" field.</summary>
    public const int UseInterfaceTemperatureFieldNumber = 50;
    private bool useInterfaceTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseInterfaceTemperature {
      get { return useInterfaceTemperature_; }
      set {
        useInterfaceTemperature_ = value;
      }
    }

    /// <summary>Field number for the "UseSubNebulizingGas" field.</summary>
    public const int UseSubNebulizingGasFieldNumber = 60;
    private bool useSubNebulizingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseSubNebulizingGas {
      get { return useSubNebulizingGas_; }
      set {
        useSubNebulizingGas_ = value;
      }
    }

    /// <summary>Field number for the "UseDryingGas" field.</summary>
    public const int UseDryingGasFieldNumber = 70;
    /// <summary>
    /// A bool field that counts only when true, because false is the default and is never written
    /// or merged.
    /// </summary>
    private bool useDryingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseDryingGas {
      get { return useDryingGas_; }
      set {
        useDryingGas_ = value;
      }
    }

    /// <summary>Field number for the "UseTuningFileForSubProbeHVPosi" field.</summary>
    public const int UseTuningFileForSubProbeHVPosiFieldNumber = 80;
    private bool useTuningFileForSubProbeHVPosi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTuningFileForSubProbeHVPosi {
      get { return useTuningFileForSubProbeHVPosi_; }
      set {
        useTuningFileForSubProbeHVPosi_ = value;
      }
    }

    /// <summary>Field number for the "UseTuningFileForSubProbeHVNega" field.</summary>
    public const int UseTuningFileForSubProbeHVNegaFieldNumber = 90;
    private bool useTuningFileForSubProbeHVNega_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseTuningFileForSubProbeHVNega {
      get { return useTuningFileForSubProbeHVNega_; }
      set {
        useTuningFileForSubProbeHVNega_ = value;
      }
    }

    /// <summary>Field number for the "UseNebulizingGas" field.</summary>
    public const int UseNebulizingGasFieldNumber = 92;
    /// <summary>
    /// Field 92 sits between 90 and 100 in number. Its tag is 92 &lt;&lt; 3 = 736, and WriteTo
    /// still emits it between those two fields, keeping the output in ascending order.
    /// </summary>
    private bool useNebulizingGas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UseNebulizingGas {
      get { return useNebulizingGas_; }
      set {
        useNebulizingGas_ = value;
      }
    }

    /// <summary>Field number for the "DlTemperature" field.</summary>
    public const int DlTemperatureFieldNumber = 100;
    private int dlTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DlTemperature {
      get { return dlTemperature_; }
      set {
        dlTemperature_ = value;
      }
    }

    /// <summary>Field number for the "InterfaceTemperature" field.</summary>
    public const int InterfaceTemperatureFieldNumber = 110;
    private int interfaceTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InterfaceTemperature {
      get { return interfaceTemperature_; }
      set {
        interfaceTemperature_ = value;
      }
    }

    /// <summary>Field number for the "HeatBlockTemperature" field.</summary>
    public const int HeatBlockTemperatureFieldNumber = 120;
    private int heatBlockTemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeatBlockTemperature {
      get { return heatBlockTemperature_; }
      set {
        heatBlockTemperature_ = value;
      }
    }

    /// <summary>Field number for the "NebulizingGasFlow" field.</summary>
    public const int NebulizingGasFlowFieldNumber = 130;
    /// <summary>
    /// Written as an unsigned varint. Values 1 to 127 take one byte and 128 up to 16383 take two.
    /// </summary>
    private uint nebulizingGasFlow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint NebulizingGasFlow {
      get { return nebulizingGasFlow_; }
      set {
        nebulizingGasFlow_ = value;
      }
    }

    /// <summary>Field number for the "SubNebulizingGasFlow" field.</summary>
    public const int SubNebulizingGasFlowFieldNumber = 140;
    private uint subNebulizingGasFlow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SubNebulizingGasFlow {
      get { return subNebulizingGasFlow_; }
      set {
        subNebulizingGasFlow_ = value;
      }
    }

    /// <summary>Field number for the "HeatingGasFlow" field.</summary>
    public const int HeatingGasFlowFieldNumber = 150;
    private uint heatingGasFlow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HeatingGasFlow {
      get { return heatingGasFlow_; }
      set {
        heatingGasFlow_ = value;
      }
    }

    /// <summary>Field number for the "DryingGasFlow" field.</summary>
    public const int DryingGasFlowFieldNumber = 160;
    private uint dryingGasFlow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DryingGasFlow {
      get { return dryingGasFlow_; }
      set {
        dryingGasFlow_ = value;
      }
    }

    /// <summary>Field number for the "SubProbeHVPositive" field.</summary>
    public const int SubProbeHVPositiveFieldNumber = 170;
    private int subProbeHVPositive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SubProbeHVPositive {
      get { return subProbeHVPositive_; }
      set {
        subProbeHVPositive_ = value;
      }
    }

    /// <summary>Field number for the "SubProbeHVNegative" field.</summary>
    public const int SubProbeHVNegativeFieldNumber = 180;
    /// <summary>
    /// A signed int32. A negative value is sign-extended on the wire and costs 10 bytes, for
    /// example -1 encodes as 10 bytes after its 2-byte tag.
    /// </summary>
    private int subProbeHVNegative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SubProbeHVNegative {
      get { return subProbeHVNegative_; }
      set {
        subProbeHVNegative_ = value;
      }
    }

    /// <summary>Field number for the "BeginValvePosition" field.</summary>
    public const int BeginValvePositionFieldNumber = 190;
    private int beginValvePosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BeginValvePosition {
      get { return beginValvePosition_; }
      set {
        beginValvePosition_ = value;
      }
    }

    /// <summary>Field number for the "EndValvePosition" field.</summary>
    public const int EndValvePositionFieldNumber = 200;
    private int endValvePosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EndValvePosition {
      get { return endValvePosition_; }
      set {
        endValvePosition_ = value;
      }
    }

    /// <summary>Field number for the "CdsSampleBottlePosition" field.</summary>
    public const int CdsSampleBottlePositionFieldNumber = 210;
    private int cdsSampleBottlePosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CdsSampleBottlePosition {
      get { return cdsSampleBottlePosition_; }
      set {
        cdsSampleBottlePosition_ = value;
      }
    }

    /// <summary>
    /// The as cast yields null for any other type, and the typed overload returns false for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DualProbeInterfaceParameters);
    }

    /// <summary>
    /// Value equality over all 22 fields. Zero and false are ordinary values here, so a fresh
    /// instance equals one parsed from an empty input.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DualProbeInterfaceParameters other) {
      // A null argument is never equal, which also covers non-matching types passed through the
      // object overload.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-cuts to true without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The first differing field ends the comparison. The order of checks changes speed only, not
      // the result.
      if (MainInterfaceType != other.MainInterfaceType) return false;
      if (SubInterfaceType != other.SubInterfaceType) return false;
      if (DuisIonMode != other.DuisIonMode) return false;
      if (UseHeatingGas != other.UseHeatingGas) return false;
      if (UseInterfaceTemperature != other.UseInterfaceTemperature) return false;
      if (UseSubNebulizingGas != other.UseSubNebulizingGas) return false;
      if (UseDryingGas != other.UseDryingGas) return false;
      if (UseTuningFileForSubProbeHVPosi != other.UseTuningFileForSubProbeHVPosi) return false;
      if (UseTuningFileForSubProbeHVNega != other.UseTuningFileForSubProbeHVNega) return false;
      if (UseNebulizingGas != other.UseNebulizingGas) return false;
      if (DlTemperature != other.DlTemperature) return false;
      if (InterfaceTemperature != other.InterfaceTemperature) return false;
      if (HeatBlockTemperature != other.HeatBlockTemperature) return false;
      if (NebulizingGasFlow != other.NebulizingGasFlow) return false;
      if (SubNebulizingGasFlow != other.SubNebulizingGasFlow) return false;
      if (HeatingGasFlow != other.HeatingGasFlow) return false;
      if (DryingGasFlow != other.DryingGasFlow) return false;
      if (SubProbeHVPositive != other.SubProbeHVPositive) return false;
      if (SubProbeHVNegative != other.SubProbeHVNegative) return false;
      if (BeginValvePosition != other.BeginValvePosition) return false;
      if (EndValvePosition != other.EndValvePosition) return false;
      if (CdsSampleBottlePosition != other.CdsSampleBottlePosition) return false;
      // Reached only when all 22 fields match.
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each non-default field. Skipping defaults keeps the
    /// hash the same for any two messages that Equals calls equal. For example, with only
    /// MainInterfaceType = 3 set, the result is 1 ^ 3 = 2, since an int's hash is its own value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (MainInterfaceType != 0) hash ^= MainInterfaceType.GetHashCode();
      if (SubInterfaceType != 0) hash ^= SubInterfaceType.GetHashCode();
      if (DuisIonMode != 0) hash ^= DuisIonMode.GetHashCode();
      if (UseHeatingGas != false) hash ^= UseHeatingGas.GetHashCode();
      if (UseInterfaceTemperature != false) hash ^= UseInterfaceTemperature.GetHashCode();
      if (UseSubNebulizingGas != false) hash ^= UseSubNebulizingGas.GetHashCode();
      if (UseDryingGas != false) hash ^= UseDryingGas.GetHashCode();
      if (UseTuningFileForSubProbeHVPosi != false) hash ^= UseTuningFileForSubProbeHVPosi.GetHashCode();
      if (UseTuningFileForSubProbeHVNega != false) hash ^= UseTuningFileForSubProbeHVNega.GetHashCode();
      if (UseNebulizingGas != false) hash ^= UseNebulizingGas.GetHashCode();
      if (DlTemperature != 0) hash ^= DlTemperature.GetHashCode();
      if (InterfaceTemperature != 0) hash ^= InterfaceTemperature.GetHashCode();
      if (HeatBlockTemperature != 0) hash ^= HeatBlockTemperature.GetHashCode();
      if (NebulizingGasFlow != 0) hash ^= NebulizingGasFlow.GetHashCode();
      if (SubNebulizingGasFlow != 0) hash ^= SubNebulizingGasFlow.GetHashCode();
      if (HeatingGasFlow != 0) hash ^= HeatingGasFlow.GetHashCode();
      if (DryingGasFlow != 0) hash ^= DryingGasFlow.GetHashCode();
      if (SubProbeHVPositive != 0) hash ^= SubProbeHVPositive.GetHashCode();
      if (SubProbeHVNegative != 0) hash ^= SubProbeHVNegative.GetHashCode();
      if (BeginValvePosition != 0) hash ^= BeginValvePosition.GetHashCode();
      if (EndValvePosition != 0) hash ^= EndValvePosition.GetHashCode();
      if (CdsSampleBottlePosition != 0) hash ^= CdsSampleBottlePosition.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering for logs and debugging, built from the descriptor's field names.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field in ascending field-number order. Each field is a tag
    /// pre-encoded as raw varint bytes, followed by its value. A message with all fields at default
    /// writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 rule: a zero value is the field's default and is left off the wire. A reader
      // reconstructs it as 0.
      if (MainInterfaceType != 0) {
        // 80 is below 128, so the tag for field 10 fits in one byte.
        output.WriteRawTag(80);
        output.WriteInt32(MainInterfaceType);
      }
      if (SubInterfaceType != 0) {
        // Field 20 has tag 160, which is 128 or more, so it splits into two varint bytes. The low
        // seven bits (32) plus the continuation bit give 160, and 160 >> 7 gives 1.
        output.WriteRawTag(160, 1);
        output.WriteInt32(SubInterfaceType);
      }
      if (DuisIonMode != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(DuisIonMode);
      }
      if (UseHeatingGas != false) {
        // Field 40 has tag 320. Its low seven bits are 64, which with the continuation bit gives
        // 192, and 320 >> 7 gives 2.
        output.WriteRawTag(192, 2);
        output.WriteBool(UseHeatingGas);
      }
      if (UseInterfaceTemperature != false) {
        output.WriteRawTag(144, 3);
        output.WriteBool(UseInterfaceTemperature);
      }
      if (UseSubNebulizingGas != false) {
        output.WriteRawTag(224, 3);
        output.WriteBool(UseSubNebulizingGas);
      }
      if (UseDryingGas != false) {
        output.WriteRawTag(176, 4);
        output.WriteBool(UseDryingGas);
      }
      if (UseTuningFileForSubProbeHVPosi != false) {
        output.WriteRawTag(128, 5);
        output.WriteBool(UseTuningFileForSubProbeHVPosi);
      }
      if (UseTuningFileForSubProbeHVNega != false) {
        output.WriteRawTag(208, 5);
        output.WriteBool(UseTuningFileForSubProbeHVNega);
      }
      if (UseNebulizingGas != false) {
        // Field 92 has tag 736, which encodes as 224 (96 | 128) and 5. These bytes follow the
        // (208, 5) of field 90.
        output.WriteRawTag(224, 5);
        output.WriteBool(UseNebulizingGas);
      }
      if (DlTemperature != 0) {
        output.WriteRawTag(160, 6);
        output.WriteInt32(DlTemperature);
      }
      if (InterfaceTemperature != 0) {
        output.WriteRawTag(240, 6);
        output.WriteInt32(InterfaceTemperature);
      }
      if (HeatBlockTemperature != 0) {
        output.WriteRawTag(192, 7);
        output.WriteInt32(HeatBlockTemperature);
      }
      if (NebulizingGasFlow != 0) {
        output.WriteRawTag(144, 8);
        // Uses the unsigned varint writer, so large flow values are never sign-extended to 10
        // bytes.
        output.WriteUInt32(NebulizingGasFlow);
      }
      if (SubNebulizingGasFlow != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(SubNebulizingGasFlow);
      }
      if (HeatingGasFlow != 0) {
        output.WriteRawTag(176, 9);
        output.WriteUInt32(HeatingGasFlow);
      }
      if (DryingGasFlow != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(DryingGasFlow);
      }
      if (SubProbeHVPositive != 0) {
        output.WriteRawTag(208, 10);
        output.WriteInt32(SubProbeHVPositive);
      }
      if (SubProbeHVNegative != 0) {
        output.WriteRawTag(160, 11);
        // A negative value here is written as a 10-byte varint, which CalculateSize accounts for
        // through ComputeInt32Size.
        output.WriteInt32(SubProbeHVNegative);
      }
      if (BeginValvePosition != 0) {
        output.WriteRawTag(240, 11);
        output.WriteInt32(BeginValvePosition);
      }
      if (EndValvePosition != 0) {
        output.WriteRawTag(192, 12);
        output.WriteInt32(EndValvePosition);
      }
      if (CdsSampleBottlePosition != 0) {
        // Field 210 has tag 1680, which encodes as 144 and 13. It is the largest tag in the
        // message and still fits in two bytes.
        output.WriteRawTag(144, 13);
        output.WriteInt32(CdsSampleBottlePosition);
      }
    }

    /// <summary>
    /// Must return exactly the number of bytes WriteTo emits for the same state. The two methods
    /// test the same conditions in the same order. Editing one without the other makes any
    /// preallocated buffer or length prefix wrong.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Stays 0 for a message with every field at default, matching WriteTo's empty output.
      int size = 0;
      if (MainInterfaceType != 0) {
        // The 1 is the single tag byte for field 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MainInterfaceType);
      }
      if (SubInterfaceType != 0) {
        // Every tag from 160 to 1680 takes two bytes. For example, SubInterfaceType = 5 adds 2 + 1
        // = 3 bytes, and -1 adds 2 + 10 = 12.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubInterfaceType);
      }
      if (DuisIonMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DuisIonMode);
      }
      if (UseHeatingGas != false) {
        // The tag takes two bytes and a true bool always encodes as the single byte 1. False never
        // reaches this line.
        size += 2 + 1;
      }
      if (UseInterfaceTemperature != false) {
        size += 2 + 1;
      }
      if (UseSubNebulizingGas != false) {
        size += 2 + 1;
      }
      if (UseDryingGas != false) {
        size += 2 + 1;
      }
      if (UseTuningFileForSubProbeHVPosi != false) {
        size += 2 + 1;
      }
      if (UseTuningFileForSubProbeHVNega != false) {
        size += 2 + 1;
      }
      if (UseNebulizingGas != false) {
        size += 2 + 1;
      }
      if (DlTemperature != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DlTemperature);
      }
      if (InterfaceTemperature != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(InterfaceTemperature);
      }
      if (HeatBlockTemperature != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(HeatBlockTemperature);
      }
      if (NebulizingGasFlow != 0) {
        // For example, a flow of 200 needs a 2-byte varint because it is 128 or more, so the field
        // adds 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NebulizingGasFlow);
      }
      if (SubNebulizingGasFlow != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SubNebulizingGasFlow);
      }
      if (HeatingGasFlow != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGasFlow);
      }
      if (DryingGasFlow != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DryingGasFlow);
      }
      if (SubProbeHVPositive != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubProbeHVPositive);
      }
      if (SubProbeHVNegative != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubProbeHVNegative);
      }
      if (BeginValvePosition != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BeginValvePosition);
      }
      if (EndValvePosition != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EndValvePosition);
      }
      if (CdsSampleBottlePosition != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CdsSampleBottlePosition);
      }
      // The sum over the fields that WriteTo would emit.
      return size;
    }

    /// <summary>
    /// Copies only fields that are non-default in other, so a merge can set values but never clear
    /// them back to 0 or false. For example, if this.DlTemperature is 50, it stays 50 when other's
    /// is 0 and becomes 60 when other's is 60. A null argument leaves this unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DualProbeInterfaceParameters other) {
      // Treating null as an empty message means callers need no null check of their own.
      if (other == null) {
        return;
      }
      // 0 is indistinguishable from unset, so the merge skips it.
      if (other.MainInterfaceType != 0) {
        MainInterfaceType = other.MainInterfaceType;
      }
      if (other.SubInterfaceType != 0) {
        SubInterfaceType = other.SubInterfaceType;
      }
      if (other.DuisIonMode != 0) {
        DuisIonMode = other.DuisIonMode;
      }
      if (other.UseHeatingGas != false) {
        UseHeatingGas = other.UseHeatingGas;
      }
      if (other.UseInterfaceTemperature != false) {
        UseInterfaceTemperature = other.UseInterfaceTemperature;
      }
      if (other.UseSubNebulizingGas != false) {
        UseSubNebulizingGas = other.UseSubNebulizingGas;
      }
      if (other.UseDryingGas != false) {
        UseDryingGas = other.UseDryingGas;
      }
      if (other.UseTuningFileForSubProbeHVPosi != false) {
        UseTuningFileForSubProbeHVPosi = other.UseTuningFileForSubProbeHVPosi;
      }
      if (other.UseTuningFileForSubProbeHVNega != false) {
        UseTuningFileForSubProbeHVNega = other.UseTuningFileForSubProbeHVNega;
      }
      if (other.UseNebulizingGas != false) {
        UseNebulizingGas = other.UseNebulizingGas;
      }
      if (other.DlTemperature != 0) {
        DlTemperature = other.DlTemperature;
      }
      if (other.InterfaceTemperature != 0) {
        InterfaceTemperature = other.InterfaceTemperature;
      }
      if (other.HeatBlockTemperature != 0) {
        HeatBlockTemperature = other.HeatBlockTemperature;
      }
      if (other.NebulizingGasFlow != 0) {
        NebulizingGasFlow = other.NebulizingGasFlow;
      }
      if (other.SubNebulizingGasFlow != 0) {
        SubNebulizingGasFlow = other.SubNebulizingGasFlow;
      }
      if (other.HeatingGasFlow != 0) {
        HeatingGasFlow = other.HeatingGasFlow;
      }
      if (other.DryingGasFlow != 0) {
        DryingGasFlow = other.DryingGasFlow;
      }
      if (other.SubProbeHVPositive != 0) {
        SubProbeHVPositive = other.SubProbeHVPositive;
      }
      if (other.SubProbeHVNegative != 0) {
        SubProbeHVNegative = other.SubProbeHVNegative;
      }
      if (other.BeginValvePosition != 0) {
        BeginValvePosition = other.BeginValvePosition;
      }
      if (other.EndValvePosition != 0) {
        EndValvePosition = other.EndValvePosition;
      }
      if (other.CdsSampleBottlePosition != 0) {
        CdsSampleBottlePosition = other.CdsSampleBottlePosition;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at end of input. Each known tag overwrites its property,
    /// so a field repeated in the input keeps its last value. Fields absent from the input keep
    /// whatever this instance held before the call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The tag value is the decoded varint (field number << 3 | wire type), not the raw bytes.
      // That is why the cases list 160 where WriteTo wrote the bytes 160 and 1.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // This branch also catches a known field number that arrives with a different wire type.
          // For example, field 10 as length-delimited has tag 82, which is skipped rather than
          // read as an int.
          default:
            // Consumes and discards the unrecognised field's value so reading stays aligned on the
            // next tag.
            input.SkipLastField();
            break;
          // 80 = 10 << 3 | 0, the varint tag of field 10.
          case 80: {
            MainInterfaceType = input.ReadInt32();
            break;
          }
          // 160 = 20 << 3 | 0. It matches the two bytes (160, 1) that WriteTo emits.
          case 160: {
            SubInterfaceType = input.ReadInt32();
            break;
          }
          case 240: {
            DuisIonMode = input.ReadInt32();
            break;
          }
          case 320: {
            UseHeatingGas = input.ReadBool();
            break;
          }
          case 400: {
            UseInterfaceTemperature = input.ReadBool();
            break;
          }
          case 480: {
            UseSubNebulizingGas = input.ReadBool();
            break;
          }
          case 560: {
            UseDryingGas = input.ReadBool();
            break;
          }
          case 640: {
            UseTuningFileForSubProbeHVPosi = input.ReadBool();
            break;
          }
          case 720: {
            UseTuningFileForSubProbeHVNega = input.ReadBool();
            break;
          }
          // 736 = 92 << 3, matching the (224, 5) bytes written for this field.
          case 736: {
            UseNebulizingGas = input.ReadBool();
            break;
          }
          case 800: {
            DlTemperature = input.ReadInt32();
            break;
          }
          case 880: {
            InterfaceTemperature = input.ReadInt32();
            break;
          }
          case 960: {
            HeatBlockTemperature = input.ReadInt32();
            break;
          }
          // 1040 = 130 << 3. It is read as unsigned to match WriteUInt32 on the writing side.
          case 1040: {
            NebulizingGasFlow = input.ReadUInt32();
            break;
          }
          case 1120: {
            SubNebulizingGasFlow = input.ReadUInt32();
            break;
          }
          case 1200: {
            HeatingGasFlow = input.ReadUInt32();
            break;
          }
          case 1280: {
            DryingGasFlow = input.ReadUInt32();
            break;
          }
          case 1360: {
            SubProbeHVPositive = input.ReadInt32();
            break;
          }
          case 1440: {
            SubProbeHVNegative = input.ReadInt32();
            break;
          }
          case 1520: {
            BeginValvePosition = input.ReadInt32();
            break;
          }
          case 1600: {
            EndValvePosition = input.ReadInt32();
            break;
          }
          // 1680 = 210 << 3 is the highest known tag. Any larger tag falls through to the default
          // branch.
          case 1680: {
            CdsSampleBottlePosition = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion
