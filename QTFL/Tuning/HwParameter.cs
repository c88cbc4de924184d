/*
 * Carries one block of hardware readings and settings as a protocol-buffer message: an outer
 * HwParameter holds up to three child messages, one of type PolarityIndependent and two, Positive
 * and Negative, of the shared type PolarityDependent. Each child is a reference that stays null
 * until it is set, cloned, merged or read from a stream, while every scalar inside a child is a
 * plain integer whose zero value is left off the wire. WriteTo and CalculateSize walk the same
 * fields in the same order with the same tags, and the outer methods recurse into the children
 * through WriteMessage and ComputeMessageSize. Parsing runs the other way: MergeFrom reads tags
 * until the input ends, creates a child the first time its tag appears and merges any later
 * occurrence into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace QTFL.Tuning {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class HwParameter : pb::IMessage<HwParameter> {
    /// <summary>
    /// Shared, read-only parser whose factory builds an empty HwParameter; parsing starts from that
    /// empty instance and fills it through MergeFrom(CodedInputStream), so a parsed message has
    /// null children for any field absent from the input.
    /// </summary>
    private static readonly pb::MessageParser<HwParameter> _parser = new pb::MessageParser<HwParameter>(() => new HwParameter());

    /// <summary>
    /// Entry point for parsing, for example HwParameter.Parser.ParseFrom(bytes); it hands back the
    /// single static parser rather than a new one per call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HwParameter> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up the message schema by position: the fifth message type (index 4) of the descriptor
    /// held by QTFLTuningParameterReflection. The index ties this class to that position, and both
    /// nested types read their descriptors from this one, so reflection and JSON formatting depend
    /// on the order there and this index agreeing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[4]; }
    }

    /// <summary>
    /// Satisfies IMessage.Descriptor by forwarding to the static property, so code holding the
    /// message only as an IMessage sees the same descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves all three children null; such an instance serializes to zero bytes because WriteTo
    /// skips every null child.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HwParameter() {
    }

    /// <summary>
    /// Deep copy: each non-null child is cloned through its own Clone, so editing a child of the
    /// copy never reaches the source, and a null child stays null instead of becoming an empty one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HwParameter(HwParameter other) : this() {
      PolarityIndepend = other.polarityIndepend_ != null ? other.PolarityIndepend.Clone() : null;
      Positive = other.positive_ != null ? other.Positive.Clone() : null;
      Negative = other.negative_ != null ? other.Negative.Clone() : null;
    }

    /// <summary>
    /// Returns a deep copy through the copy constructor, which keeps null children null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HwParameter Clone() {
      return new HwParameter(this);
    }

    /// <summary>Field number for the "PolarityIndepend" field.</summary>
    public const int PolarityIndependFieldNumber = 10;
    /// <summary>
    /// Backing field for field number 10; null means the field is absent, and WriteTo,
    /// CalculateSize, GetHashCode and both merges test this field rather than the property.
    /// </summary>
    private global::QTFL.Tuning.HwParameter.Types.PolarityIndependent polarityIndepend_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.HwParameter.Types.PolarityIndependent PolarityIndepend {
      get { return polarityIndepend_; }
      // Stores the reference as given with no null check, so assigning null removes the field from
      // the next write, and assigning an object shares it with the caller instead of copying it.
      set {
        polarityIndepend_ = value;
      }
    }

    /// <summary>Field number for the "Positive" field.</summary>
    public const int PositiveFieldNumber = 20;
    /// <summary>
    /// Field number 20, the first of two children sharing the PolarityDependent type; only the
    /// field number tells it apart from Negative on the wire, so swapping the numbers would swap
    /// the parsed values.
    /// </summary>
    private global::QTFL.Tuning.HwParameter.Types.PolarityDependent positive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.HwParameter.Types.PolarityDependent Positive {
      get { return positive_; }
      set {
        positive_ = value;
      }
    }

    /// <summary>Field number for the "Negative" field.</summary>
    public const int NegativeFieldNumber = 30;
    /// <summary>
    /// Field number 30, with the same type and null rule as positive_, and written after it.
    /// </summary>
    private global::QTFL.Tuning.HwParameter.Types.PolarityDependent negative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::QTFL.Tuning.HwParameter.Types.PolarityDependent Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    /// <summary>
    /// Routes any object through the typed overload; the as-cast turns a non-HwParameter argument
    /// into null, which that overload reports as unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HwParameter);
    }

    /// <summary>
    /// Compares children by value, not by reference, after two quick exits: a null argument gives
    /// false and the same instance gives true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HwParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and null against an object as unequal before
      // calling the child's own Equals, so a null child and an empty, non-null child compare as
      // different even though both hold only zeros.
      if (!object.Equals(PolarityIndepend, other.PolarityIndepend)) return false;
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      return true;
    }

    /// <summary>
    /// Combines the child hashes by XOR and skips null children, which keeps the result in line
    /// with Equals: equal messages have the same nulls and equal children.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 so that an instance with no children hashes to 1. XOR ignores order and
      // cancels equal terms: if Positive and Negative hold identical values, their hashes h give 1
      // ^ h ^ h = 1, the same as an empty message.
      int hash = 1;
      if (polarityIndepend_ != null) hash ^= PolarityIndepend.GetHashCode();
      if (positive_ != null) hash ^= Positive.GetHashCode();
      if (negative_ != null) hash ^= Negative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-null child as a length-delimited field in ascending field order, 10, 20, 30;
    /// the tag bytes here must match the cases in MergeFrom(CodedInputStream) and the byte counts
    /// added in CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (polarityIndepend_ != null) {
        // Tag 82 is field 10 shifted left three bits plus wire type 2 for length-delimited data:
        // 10 × 8 + 2 = 82, which is below 128 and fits in one varint byte.
        output.WriteRawTag(82);
        output.WriteMessage(PolarityIndepend);
      }
      if (positive_ != null) {
        // Field 20 gives 20 × 8 + 2 = 162, too large for one varint byte: the low seven bits, 34,
        // with the continuation bit set give 162, and 162 >> 7 = 1 gives the second byte, hence
        // 162, 1.
        output.WriteRawTag(162, 1);
        // WriteMessage writes the child's length before its bytes, taking that length from the
        // child's CalculateSize, so an empty but non-null child still costs three bytes: two tag
        // bytes and a zero length.
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        // Field 30 gives 30 × 8 + 2 = 242; its low seven bits, 114, plus the continuation bit give
        // 242, and 242 >> 7 = 1, hence 242, 1.
        output.WriteRawTag(242, 1);
        output.WriteMessage(Negative);
      }
    }

    /// <summary>
    /// Predicts the exact byte count WriteTo will produce; when this message is nested, the outer
    /// stream uses the count as its length prefix, so a field added to WriteTo but not here would
    /// leave that prefix wrong.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (polarityIndepend_ != null) {
        // One tag byte for field 10 plus ComputeMessageSize, which counts the length prefix and
        // the child's bytes. For a child whose own size is 6, the prefix takes 1 byte, so this
        // adds 1 + 1 + 6 = 8.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PolarityIndepend);
      }
      if (positive_ != null) {
        // Two tag bytes, because tag 162 needs two varint bytes, as written in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one field by field; a null argument does nothing, and
    /// children absent from other leave this instance's children untouched rather than clearing
    /// them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HwParameter other) {
      if (other == null) {
        return;
      }
      if (other.polarityIndepend_ != null) {
        // Creates an empty child on demand so the merge below has a target; the argument's child
        // is not adopted, so later changes to it do not affect this instance.
        if (polarityIndepend_ == null) {
          polarityIndepend_ = new global::QTFL.Tuning.HwParameter.Types.PolarityIndependent();
        }
        // Delegates to the child's own merge, which copies only non-zero scalars, so a zero in
        // other never overwrites a value already set here.
        PolarityIndepend.MergeFrom(other.PolarityIndepend);
      }
      if (other.positive_ != null) {
        if (positive_ == null) {
          positive_ = new global::QTFL.Tuning.HwParameter.Types.PolarityDependent();
        }
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          negative_ = new global::QTFL.Tuning.HwParameter.Types.PolarityDependent();
        }
        Negative.MergeFrom(other.Negative);
      }
    }

    /// <summary>
    /// Reads fields from a stream into this instance without clearing it first, so calling it on a
    /// filled message combines old and new data; start from a new instance or from Parser to get
    /// only what the stream holds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the length limit when this
      // message is nested inside another, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case, including a known field number sent with another wire type,
            // such as field 10 as a varint (tag 80), is skipped and its data dropped; nothing
            // keeps it for a later write.
            input.SkipLastField();
            break;
          // Case values are whole decoded tags, not bytes: 82 here is the same number WriteTo
          // emits as its single tag byte.
          case 82: {
            if (polarityIndepend_ == null) {
              polarityIndepend_ = new global::QTFL.Tuning.HwParameter.Types.PolarityIndependent();
            }
            // ReadMessage merges into the existing child rather than replacing it, so if field 10
            // appears twice in the input, both occurrences combine under the scalar rules of
            // PolarityIndependent.
            input.ReadMessage(polarityIndepend_);
            break;
          }
          // 162 is the decoded value of the two bytes 162, 1 written by WriteTo: 34 + 1 × 128 =
          // 162.
          case 162: {
            if (positive_ == null) {
              positive_ = new global::QTFL.Tuning.HwParameter.Types.PolarityDependent();
            }
            input.ReadMessage(positive_);
            break;
          }
          // 242 decodes from the bytes 242, 1 as 114 + 1 × 128 = 242, and selects the Negative
          // child.
          case 242: {
            if (negative_ == null) {
              negative_ = new global::QTFL.Tuning.HwParameter.Types.PolarityDependent();
            }
            input.ReadMessage(negative_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the HwParameter message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      /// <summary>
      /// 极性无关的
      /// </summary>
      public sealed partial class PolarityIndependent : pb::IMessage<PolarityIndependent> {
        /// <summary>
        /// Parser for using this message on its own; inside HwParameter, this child is created with
        /// new and filled by ReadMessage instead.
        /// </summary>
        private static readonly pb::MessageParser<PolarityIndependent> _parser = new pb::MessageParser<PolarityIndependent>(() => new PolarityIndependent());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<PolarityIndependent> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // First nested type (index 0) of HwParameter's descriptor; PolarityDependent reads index
          // 1, so the nesting order in the schema must match these two indices.
          get { return global::QTFL.Tuning.HwParameter.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PolarityIndependent() {
        }

        /// <summary>
        /// Copies all 24 fields by value; every field is a uint or an int, so the copy shares
        /// nothing with its source.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PolarityIndependent(PolarityIndependent other) : this() {
          nebulizerGas01LiterPerMin_ = other.nebulizerGas01LiterPerMin_;
          nebulizerGasMonitor01LiterPerMin_ = other.nebulizerGasMonitor01LiterPerMin_;
          subNebulizerGas01LiterPerMin_ = other.subNebulizerGas01LiterPerMin_;
          subNebulizerGasMonitor01LiterPerMin_ = other.subNebulizerGasMonitor01LiterPerMin_;
          heatingGas01LiterPerMin_ = other.heatingGas01LiterPerMin_;
          heatingGasMonitor01LiterPerMin_ = other.heatingGasMonitor01LiterPerMin_;
          dryingGas01LiterPerMin_ = other.dryingGas01LiterPerMin_;
          dryingGasMonitor01LiterPerMin_ = other.dryingGasMonitor01LiterPerMin_;
          collisionGas1KPa_ = other.collisionGas1KPa_;
          collisionGasMonitor1KPa_ = other.collisionGasMonitor1KPa_;
          esiTemp1Celcius_ = other.esiTemp1Celcius_;
          apciTemp1Celcius_ = other.apciTemp1Celcius_;
          ifTempMonitor1Celcius_ = other.ifTempMonitor1Celcius_;
          dlTemp1Celcius_ = other.dlTemp1Celcius_;
          dlTempMonitor1Celcius_ = other.dlTempMonitor1Celcius_;
          blockTemp1Celcius_ = other.blockTemp1Celcius_;
          blockTempMonitor1Celcius_ = other.blockTempMonitor1Celcius_;
          detectorVoltage1V_ = other.detectorVoltage1V_;
          pgMonitor1UPa_ = other.pgMonitor1UPa_;
          pgFlag_ = other.pgFlag_;
          igMonitor1UPa_ = other.igMonitor1UPa_;
          igFlag_ = other.igFlag_;
          baMonitor1UPa_ = other.baMonitor1UPa_;
          baFlag_ = other.baFlag_;
        }

        /// <summary>
        /// Returns an independent copy through the copy constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PolarityIndependent Clone() {
          return new PolarityIndependent(this);
        }

        /// <summary>Field number for the "NebulizerGas01LiterPerMin" field.</summary>
        public const int NebulizerGas01LiterPerMinFieldNumber = 10;
        /// <summary>
        /// Field 10 and the first of the unsigned fields. As with every scalar here, 0 doubles as
        /// unset: it is neither written nor merged from another instance, and a reader cannot tell
        /// an explicit 0 from an absent field.
        /// </summary>
        private uint nebulizerGas01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint NebulizerGas01LiterPerMin {
          get { return nebulizerGas01LiterPerMin_; }
          set {
            nebulizerGas01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "NebulizerGasMonitor01LiterPerMin" field.</summary>
        public const int NebulizerGasMonitor01LiterPerMinFieldNumber = 20;
        private uint nebulizerGasMonitor01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint NebulizerGasMonitor01LiterPerMin {
          get { return nebulizerGasMonitor01LiterPerMin_; }
          set {
            nebulizerGasMonitor01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "SubNebulizerGas01LiterPerMin" field.</summary>
        public const int SubNebulizerGas01LiterPerMinFieldNumber = 30;
        private uint subNebulizerGas01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint SubNebulizerGas01LiterPerMin {
          get { return subNebulizerGas01LiterPerMin_; }
          set {
            subNebulizerGas01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "SubNebulizerGasMonitor01LiterPerMin" field.</summary>
        public const int SubNebulizerGasMonitor01LiterPerMinFieldNumber = 40;
        private uint subNebulizerGasMonitor01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint SubNebulizerGasMonitor01LiterPerMin {
          get { return subNebulizerGasMonitor01LiterPerMin_; }
          set {
            subNebulizerGasMonitor01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "HeatingGas01LiterPerMin" field.</summary>
        public const int HeatingGas01LiterPerMinFieldNumber = 50;
        private uint heatingGas01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint HeatingGas01LiterPerMin {
          get { return heatingGas01LiterPerMin_; }
          set {
            heatingGas01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "HeatingGasMonitor01LiterPerMin" field.</summary>
        public const int HeatingGasMonitor01LiterPerMinFieldNumber = 60;
        private uint heatingGasMonitor01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint HeatingGasMonitor01LiterPerMin {
          get { return heatingGasMonitor01LiterPerMin_; }
          set {
            heatingGasMonitor01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "DryingGas01LiterPerMin" field.</summary>
        public const int DryingGas01LiterPerMinFieldNumber = 70;
        private uint dryingGas01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DryingGas01LiterPerMin {
          get { return dryingGas01LiterPerMin_; }
          set {
            dryingGas01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "DryingGasMonitor01LiterPerMin" field.</summary>
        public const int DryingGasMonitor01LiterPerMinFieldNumber = 80;
        private uint dryingGasMonitor01LiterPerMin_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DryingGasMonitor01LiterPerMin {
          get { return dryingGasMonitor01LiterPerMin_; }
          set {
            dryingGasMonitor01LiterPerMin_ = value;
          }
        }

        /// <summary>Field number for the "CollisionGas1KPa" field.</summary>
        public const int CollisionGas1KPaFieldNumber = 90;
        private uint collisionGas1KPa_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint CollisionGas1KPa {
          get { return collisionGas1KPa_; }
          set {
            collisionGas1KPa_ = value;
          }
        }

        /// <summary>Field number for the "CollisionGasMonitor1KPa" field.</summary>
        public const int CollisionGasMonitor1KPaFieldNumber = 100;
        private uint collisionGasMonitor1KPa_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint CollisionGasMonitor1KPa {
          get { return collisionGasMonitor1KPa_; }
          set {
            collisionGasMonitor1KPa_ = value;
          }
        }

        /// <summary>Field number for the "EsiTemp1Celcius" field.</summary>
        public const int EsiTemp1CelciusFieldNumber = 110;
        private uint esiTemp1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint EsiTemp1Celcius {
          get { return esiTemp1Celcius_; }
          set {
            esiTemp1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "ApciTemp1Celcius" field.</summary>
        public const int ApciTemp1CelciusFieldNumber = 130;
        /// <summary>
        /// Field numbers step by 10 but go from 110 straight to 130 here; input carrying field 120
        /// (tag 960) has no case in MergeFrom(CodedInputStream) and is skipped.
        /// </summary>
        private uint apciTemp1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ApciTemp1Celcius {
          get { return apciTemp1Celcius_; }
          set {
            apciTemp1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "IfTempMonitor1Celcius" field.</summary>
        public const int IfTempMonitor1CelciusFieldNumber = 140;
        private uint ifTempMonitor1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint IfTempMonitor1Celcius {
          get { return ifTempMonitor1Celcius_; }
          set {
            ifTempMonitor1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "DlTemp1Celcius" field.</summary>
        public const int DlTemp1CelciusFieldNumber = 150;
        private uint dlTemp1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DlTemp1Celcius {
          get { return dlTemp1Celcius_; }
          set {
            dlTemp1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "DlTempMonitor1Celcius" field.</summary>
        public const int DlTempMonitor1CelciusFieldNumber = 160;
        private uint dlTempMonitor1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DlTempMonitor1Celcius {
          get { return dlTempMonitor1Celcius_; }
          set {
            dlTempMonitor1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "BlockTemp1Celcius" field.</summary>
        public const int BlockTemp1CelciusFieldNumber = 170;
        private uint blockTemp1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint BlockTemp1Celcius {
          get { return blockTemp1Celcius_; }
          set {
            blockTemp1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "BlockTempMonitor1Celcius" field.</summary>
        public const int BlockTempMonitor1CelciusFieldNumber = 180;
        private uint blockTempMonitor1Celcius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint BlockTempMonitor1Celcius {
          get { return blockTempMonitor1Celcius_; }
          set {
            blockTempMonitor1Celcius_ = value;
          }
        }

        /// <summary>Field number for the "DetectorVoltage1V" field.</summary>
        public const int DetectorVoltage1VFieldNumber = 190;
        /// <summary>
        /// The only signed field in this message, read and written with the Int32 methods; a
        /// negative value costs ten varint bytes on the wire, as counted in CalculateSize.
        /// </summary>
        private int detectorVoltage1V_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DetectorVoltage1V {
          get { return detectorVoltage1V_; }
          set {
            detectorVoltage1V_ = value;
          }
        }

        /// <summary>Field number for the "PgMonitor1UPa" field.</summary>
        public const int PgMonitor1UPaFieldNumber = 200;
        private uint pgMonitor1UPa_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PgMonitor1UPa {
          get { return pgMonitor1UPa_; }
          set {
            pgMonitor1UPa_ = value;
          }
        }

        /// <summary>Field number for the "PgFlag" field.</summary>
        public const int PgFlagFieldNumber = 210;
        /// <summary>
        /// Stored and compared as a plain uint; no bits of it are examined anywhere in this
        /// message, and 0 is omitted on write like every other zero.
        /// </summary>
        private uint pgFlag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PgFlag {
          get { return pgFlag_; }
          set {
            pgFlag_ = value;
          }
        }

        /// <summary>Field number for the "IgMonitor1UPa" field.</summary>
        public const int IgMonitor1UPaFieldNumber = 220;
        private uint igMonitor1UPa_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint IgMonitor1UPa {
          get { return igMonitor1UPa_; }
          set {
            igMonitor1UPa_ = value;
          }
        }

        /// <summary>Field number for the "IgFlag" field.</summary>
        public const int IgFlagFieldNumber = 230;
        private uint igFlag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint IgFlag {
          get { return igFlag_; }
          set {
            igFlag_ = value;
          }
        }

        /// <summary>Field number for the "BaMonitor1UPa" field.</summary>
        public const int BaMonitor1UPaFieldNumber = 240;
        private uint baMonitor1UPa_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint BaMonitor1UPa {
          get { return baMonitor1UPa_; }
          set {
            baMonitor1UPa_ = value;
          }
        }

        /// <summary>Field number for the "BaFlag" field.</summary>
        public const int BaFlagFieldNumber = 250;
        private uint baFlag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint BaFlag {
          get { return baFlag_; }
          set {
            baFlag_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // Sends non-PolarityIndependent arguments to the typed overload as null, which compares
          // unequal.
          return Equals(other as PolarityIndependent);
        }

        /// <summary>
        /// Value equality over all 24 fields, with null returning false and the same instance
        /// returning true before any field is read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(PolarityIndependent other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Fields are compared directly, zeros included, so two instances are equal exactly when
          // every field matches, whether or not a value was ever written on the wire.
          if (NebulizerGas01LiterPerMin != other.NebulizerGas01LiterPerMin) return false;
          if (NebulizerGasMonitor01LiterPerMin != other.NebulizerGasMonitor01LiterPerMin) return false;
          if (SubNebulizerGas01LiterPerMin != other.SubNebulizerGas01LiterPerMin) return false;
          if (SubNebulizerGasMonitor01LiterPerMin != other.SubNebulizerGasMonitor01LiterPerMin) return false;
          if (HeatingGas01LiterPerMin != other.HeatingGas01LiterPerMin) return false;
          if (HeatingGasMonitor01LiterPerMin != other.HeatingGasMonitor01LiterPerMin) return false;
          if (DryingGas01LiterPerMin != other.DryingGas01LiterPerMin) return false;
          if (DryingGasMonitor01LiterPerMin != other.DryingGasMonitor01LiterPerMin) return false;
          if (CollisionGas1KPa != other.CollisionGas1KPa) return false;
          if (CollisionGasMonitor1KPa != other.CollisionGasMonitor1KPa) return false;
          if (EsiTemp1Celcius != other.EsiTemp1Celcius) return false;
          if (ApciTemp1Celcius != other.ApciTemp1Celcius) return false;
          if (IfTempMonitor1Celcius != other.IfTempMonitor1Celcius) return false;
          if (DlTemp1Celcius != other.DlTemp1Celcius) return false;
          if (DlTempMonitor1Celcius != other.DlTempMonitor1Celcius) return false;
          if (BlockTemp1Celcius != other.BlockTemp1Celcius) return false;
          if (BlockTempMonitor1Celcius != other.BlockTempMonitor1Celcius) return false;
          if (DetectorVoltage1V != other.DetectorVoltage1V) return false;
          if (PgMonitor1UPa != other.PgMonitor1UPa) return false;
          if (PgFlag != other.PgFlag) return false;
          if (IgMonitor1UPa != other.IgMonitor1UPa) return false;
          if (IgFlag != other.IgFlag) return false;
          if (BaMonitor1UPa != other.BaMonitor1UPa) return false;
          if (BaFlag != other.BaFlag) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1, so an all-zero instance hashes to 1; with NebulizerGas01LiterPerMin = 3
          // and everything else 0, the result is 1 ^ 3 = 2.
          int hash = 1;
          // Zero fields are skipped, which changes nothing, since 0 hashes to 0 and XOR with 0 has
          // no effect. XOR ignores which field holds a value: NebulizerGas01LiterPerMin = 5 and
          // HeatingGas01LiterPerMin = 5 cancel to 1, the hash of an empty instance, while Equals
          // still tells the two apart.
          if (NebulizerGas01LiterPerMin != 0) hash ^= NebulizerGas01LiterPerMin.GetHashCode();
          if (NebulizerGasMonitor01LiterPerMin != 0) hash ^= NebulizerGasMonitor01LiterPerMin.GetHashCode();
          if (SubNebulizerGas01LiterPerMin != 0) hash ^= SubNebulizerGas01LiterPerMin.GetHashCode();
          if (SubNebulizerGasMonitor01LiterPerMin != 0) hash ^= SubNebulizerGasMonitor01LiterPerMin.GetHashCode();
          if (HeatingGas01LiterPerMin != 0) hash ^= HeatingGas01LiterPerMin.GetHashCode();
          if (HeatingGasMonitor01LiterPerMin != 0) hash ^= HeatingGasMonitor01LiterPerMin.GetHashCode();
          if (DryingGas01LiterPerMin != 0) hash ^= DryingGas01LiterPerMin.GetHashCode();
          if (DryingGasMonitor01LiterPerMin != 0) hash ^= DryingGasMonitor01LiterPerMin.GetHashCode();
          if (CollisionGas1KPa != 0) hash ^= CollisionGas1KPa.GetHashCode();
          if (CollisionGasMonitor1KPa != 0) hash ^= CollisionGasMonitor1KPa.GetHashCode();
          if (EsiTemp1Celcius != 0) hash ^= EsiTemp1Celcius.GetHashCode();
          if (ApciTemp1Celcius != 0) hash ^= ApciTemp1Celcius.GetHashCode();
          if (IfTempMonitor1Celcius != 0) hash ^= IfTempMonitor1Celcius.GetHashCode();
          if (DlTemp1Celcius != 0) hash ^= DlTemp1Celcius.GetHashCode();
          if (DlTempMonitor1Celcius != 0) hash ^= DlTempMonitor1Celcius.GetHashCode();
          if (BlockTemp1Celcius != 0) hash ^= BlockTemp1Celcius.GetHashCode();
          if (BlockTempMonitor1Celcius != 0) hash ^= BlockTempMonitor1Celcius.GetHashCode();
          if (DetectorVoltage1V != 0) hash ^= DetectorVoltage1V.GetHashCode();
          if (PgMonitor1UPa != 0) hash ^= PgMonitor1UPa.GetHashCode();
          if (PgFlag != 0) hash ^= PgFlag.GetHashCode();
          if (IgMonitor1UPa != 0) hash ^= IgMonitor1UPa.GetHashCode();
          if (IgFlag != 0) hash ^= IgFlag.GetHashCode();
          if (BaMonitor1UPa != 0) hash ^= BaMonitor1UPa.GetHashCode();
          if (BaFlag != 0) hash ^= BaFlag.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Produces JSON text built from the message's descriptor for diagnostics; the zero
          // fields that WriteTo omits are left out here too.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes non-zero fields in ascending field-number order with wire type 0 (varint); each
        /// tag is the field number × 8, varint-encoded, and must match a case in
        /// MergeFrom(CodedInputStream) and a byte count in CalculateSize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (NebulizerGas01LiterPerMin != 0) {
            // Field 10 × 8 + 0 = 80, which is below 128, so the tag is one byte.
            output.WriteRawTag(80);
            output.WriteUInt32(NebulizerGas01LiterPerMin);
          }
          if (NebulizerGasMonitor01LiterPerMin != 0) {
            // Field 20 × 8 = 160: the low seven bits, 32, with the continuation bit give 160, then
            // 160 >> 7 = 1.
            output.WriteRawTag(160, 1);
            output.WriteUInt32(NebulizerGasMonitor01LiterPerMin);
          }
          if (SubNebulizerGas01LiterPerMin != 0) {
            output.WriteRawTag(240, 1);
            output.WriteUInt32(SubNebulizerGas01LiterPerMin);
          }
          if (SubNebulizerGasMonitor01LiterPerMin != 0) {
            // Field 40 × 8 = 320: 320 mod 128 = 64, plus the continuation bit gives 192, and 320
            // >> 7 = 2, so the bytes are 192, 2.
            output.WriteRawTag(192, 2);
            output.WriteUInt32(SubNebulizerGasMonitor01LiterPerMin);
          }
          if (HeatingGas01LiterPerMin != 0) {
            output.WriteRawTag(144, 3);
            output.WriteUInt32(HeatingGas01LiterPerMin);
          }
          if (HeatingGasMonitor01LiterPerMin != 0) {
            output.WriteRawTag(224, 3);
            output.WriteUInt32(HeatingGasMonitor01LiterPerMin);
          }
          if (DryingGas01LiterPerMin != 0) {
            output.WriteRawTag(176, 4);
            output.WriteUInt32(DryingGas01LiterPerMin);
          }
          if (DryingGasMonitor01LiterPerMin != 0) {
            output.WriteRawTag(128, 5);
            output.WriteUInt32(DryingGasMonitor01LiterPerMin);
          }
          if (CollisionGas1KPa != 0) {
            output.WriteRawTag(208, 5);
            output.WriteUInt32(CollisionGas1KPa);
          }
          if (CollisionGasMonitor1KPa != 0) {
            output.WriteRawTag(160, 6);
            output.WriteUInt32(CollisionGasMonitor1KPa);
          }
          if (EsiTemp1Celcius != 0) {
            output.WriteRawTag(240, 6);
            output.WriteUInt32(EsiTemp1Celcius);
          }
          if (ApciTemp1Celcius != 0) {
            // Field 130 × 8 = 1040: 1040 mod 128 = 16, giving 144 with the continuation bit, and
            // 1040 >> 7 = 8.
            output.WriteRawTag(144, 8);
            output.WriteUInt32(ApciTemp1Celcius);
          }
          if (IfTempMonitor1Celcius != 0) {
            output.WriteRawTag(224, 8);
            output.WriteUInt32(IfTempMonitor1Celcius);
          }
          if (DlTemp1Celcius != 0) {
            output.WriteRawTag(176, 9);
            output.WriteUInt32(DlTemp1Celcius);
          }
          if (DlTempMonitor1Celcius != 0) {
            output.WriteRawTag(128, 10);
            output.WriteUInt32(DlTempMonitor1Celcius);
          }
          if (BlockTemp1Celcius != 0) {
            output.WriteRawTag(208, 10);
            output.WriteUInt32(BlockTemp1Celcius);
          }
          if (BlockTempMonitor1Celcius != 0) {
            output.WriteRawTag(160, 11);
            output.WriteUInt32(BlockTempMonitor1Celcius);
          }
          if (DetectorVoltage1V != 0) {
            // Field 190 × 8 = 1520: 1520 mod 128 = 112, giving 240, and 1520 >> 7 = 11.
            output.WriteRawTag(240, 11);
            // WriteInt32 sign-extends a negative value to 64 bits before varint encoding, so -1
            // takes ten bytes while 1 takes one.
            output.WriteInt32(DetectorVoltage1V);
          }
          if (PgMonitor1UPa != 0) {
            output.WriteRawTag(192, 12);
            output.WriteUInt32(PgMonitor1UPa);
          }
          if (PgFlag != 0) {
            output.WriteRawTag(144, 13);
            output.WriteUInt32(PgFlag);
          }
          if (IgMonitor1UPa != 0) {
            output.WriteRawTag(224, 13);
            output.WriteUInt32(IgMonitor1UPa);
          }
          if (IgFlag != 0) {
            output.WriteRawTag(176, 14);
            output.WriteUInt32(IgFlag);
          }
          if (BaMonitor1UPa != 0) {
            output.WriteRawTag(128, 15);
            output.WriteUInt32(BaMonitor1UPa);
          }
          if (BaFlag != 0) {
            // Field 250 × 8 = 2000: 2000 mod 128 = 80, giving 208, and 2000 >> 7 = 15; like every
            // field from 20 upward, it needs a two-byte tag.
            output.WriteRawTag(208, 15);
            output.WriteUInt32(BaFlag);
          }
        }

        /// <summary>
        /// Must count exactly what WriteTo writes: a fixed tag size per field plus the varint size
        /// of the value, skipping zeros in the same way. Example: NebulizerGas01LiterPerMin = 300
        /// gives 1 + 2 = 3, and HeatingGas01LiterPerMin = 5 gives 2 + 1 = 3, for a total of 6.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (NebulizerGas01LiterPerMin != 0) {
            // One tag byte, because tag 80 is below 128; the value then needs 1 to 5 bytes, 1 for
            // any value up to 127.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NebulizerGas01LiterPerMin);
          }
          if (NebulizerGasMonitor01LiterPerMin != 0) {
            // Two tag bytes for every field from 20 upward, since all of their tags lie between
            // 128 and 16383.
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NebulizerGasMonitor01LiterPerMin);
          }
          if (SubNebulizerGas01LiterPerMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SubNebulizerGas01LiterPerMin);
          }
          if (SubNebulizerGasMonitor01LiterPerMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SubNebulizerGasMonitor01LiterPerMin);
          }
          if (HeatingGas01LiterPerMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGas01LiterPerMin);
          }
          if (HeatingGasMonitor01LiterPerMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGasMonitor01LiterPerMin);
          }
          if (DryingGas01LiterPerMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DryingGas01LiterPerMin);
          }
          if (DryingGasMonitor01LiterPerMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DryingGasMonitor01LiterPerMin);
          }
          if (CollisionGas1KPa != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CollisionGas1KPa);
          }
          if (CollisionGasMonitor1KPa != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CollisionGasMonitor1KPa);
          }
          if (EsiTemp1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EsiTemp1Celcius);
          }
          if (ApciTemp1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ApciTemp1Celcius);
          }
          if (IfTempMonitor1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IfTempMonitor1Celcius);
          }
          if (DlTemp1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DlTemp1Celcius);
          }
          if (DlTempMonitor1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DlTempMonitor1Celcius);
          }
          if (BlockTemp1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BlockTemp1Celcius);
          }
          if (BlockTempMonitor1Celcius != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BlockTempMonitor1Celcius);
          }
          if (DetectorVoltage1V != 0) {
            // ComputeInt32Size returns 10 for a negative value, matching WriteInt32, so
            // DetectorVoltage1V = -5 adds 2 + 10 = 12 bytes.
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(DetectorVoltage1V);
          }
          if (PgMonitor1UPa != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PgMonitor1UPa);
          }
          if (PgFlag != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PgFlag);
          }
          if (IgMonitor1UPa != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IgMonitor1UPa);
          }
          if (IgFlag != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IgFlag);
          }
          if (BaMonitor1UPa != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BaMonitor1UPa);
          }
          if (BaFlag != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(BaFlag);
          }
          return size;
        }

        /// <summary>
        /// Copies each non-zero field of other over this instance's value; a zero in other leaves
        /// the current value in place, so this merge can set fields but can never reset one to 0. A
        /// null argument is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(PolarityIndependent other) {
          if (other == null) {
            return;
          }
          if (other.NebulizerGas01LiterPerMin != 0) {
            NebulizerGas01LiterPerMin = other.NebulizerGas01LiterPerMin;
          }
          if (other.NebulizerGasMonitor01LiterPerMin != 0) {
            NebulizerGasMonitor01LiterPerMin = other.NebulizerGasMonitor01LiterPerMin;
          }
          if (other.SubNebulizerGas01LiterPerMin != 0) {
            SubNebulizerGas01LiterPerMin = other.SubNebulizerGas01LiterPerMin;
          }
          if (other.SubNebulizerGasMonitor01LiterPerMin != 0) {
            SubNebulizerGasMonitor01LiterPerMin = other.SubNebulizerGasMonitor01LiterPerMin;
          }
          if (other.HeatingGas01LiterPerMin != 0) {
            HeatingGas01LiterPerMin = other.HeatingGas01LiterPerMin;
          }
          if (other.HeatingGasMonitor01LiterPerMin != 0) {
            HeatingGasMonitor01LiterPerMin = other.HeatingGasMonitor01LiterPerMin;
          }
          if (other.DryingGas01LiterPerMin != 0) {
            DryingGas01LiterPerMin = other.DryingGas01LiterPerMin;
          }
          if (other.DryingGasMonitor01LiterPerMin != 0) {
            DryingGasMonitor01LiterPerMin = other.DryingGasMonitor01LiterPerMin;
          }
          if (other.CollisionGas1KPa != 0) {
            CollisionGas1KPa = other.CollisionGas1KPa;
          }
          if (other.CollisionGasMonitor1KPa != 0) {
            CollisionGasMonitor1KPa = other.CollisionGasMonitor1KPa;
          }
          if (other.EsiTemp1Celcius != 0) {
            EsiTemp1Celcius = other.EsiTemp1Celcius;
          }
          if (other.ApciTemp1Celcius != 0) {
            ApciTemp1Celcius = other.ApciTemp1Celcius;
          }
          if (other.IfTempMonitor1Celcius != 0) {
            IfTempMonitor1Celcius = other.IfTempMonitor1Celcius;
          }
          if (other.DlTemp1Celcius != 0) {
            DlTemp1Celcius = other.DlTemp1Celcius;
          }
          if (other.DlTempMonitor1Celcius != 0) {
            DlTempMonitor1Celcius = other.DlTempMonitor1Celcius;
          }
          if (other.BlockTemp1Celcius != 0) {
            BlockTemp1Celcius = other.BlockTemp1Celcius;
          }
          if (other.BlockTempMonitor1Celcius != 0) {
            BlockTempMonitor1Celcius = other.BlockTempMonitor1Celcius;
          }
          if (other.DetectorVoltage1V != 0) {
            DetectorVoltage1V = other.DetectorVoltage1V;
          }
          if (other.PgMonitor1UPa != 0) {
            PgMonitor1UPa = other.PgMonitor1UPa;
          }
          if (other.PgFlag != 0) {
            PgFlag = other.PgFlag;
          }
          if (other.IgMonitor1UPa != 0) {
            IgMonitor1UPa = other.IgMonitor1UPa;
          }
          if (other.IgFlag != 0) {
            IgFlag = other.IgFlag;
          }
          if (other.BaMonitor1UPa != 0) {
            BaMonitor1UPa = other.BaMonitor1UPa;
          }
          if (other.BaFlag != 0) {
            BaFlag = other.BaFlag;
          }
        }

        /// <summary>
        /// Reads varint fields until ReadTag returns 0; like the outer reader, it adds to the
        /// existing values rather than clearing them first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Unknown tags, and known field numbers arriving with another wire type, are
                // skipped and lost.
                input.SkipLastField();
                break;
              case 80: {
                // A scalar that appears more than once takes the last value read, and a zero read
                // here does overwrite, unlike in MergeFrom(PolarityIndependent).
                NebulizerGas01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 160: {
                NebulizerGasMonitor01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 240: {
                SubNebulizerGas01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 320: {
                SubNebulizerGasMonitor01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 400: {
                HeatingGas01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 480: {
                HeatingGasMonitor01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 560: {
                DryingGas01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 640: {
                DryingGasMonitor01LiterPerMin = input.ReadUInt32();
                break;
              }
              case 720: {
                CollisionGas1KPa = input.ReadUInt32();
                break;
              }
              case 800: {
                CollisionGasMonitor1KPa = input.ReadUInt32();
                break;
              }
              case 880: {
                EsiTemp1Celcius = input.ReadUInt32();
                break;
              }
              // Case value 1040 is field 130 × 8; the cases run in the same order in which WriteTo
              // writes.
              case 1040: {
                ApciTemp1Celcius = input.ReadUInt32();
                break;
              }
              case 1120: {
                IfTempMonitor1Celcius = input.ReadUInt32();
                break;
              }
              case 1200: {
                DlTemp1Celcius = input.ReadUInt32();
                break;
              }
              case 1280: {
                DlTempMonitor1Celcius = input.ReadUInt32();
                break;
              }
              case 1360: {
                BlockTemp1Celcius = input.ReadUInt32();
                break;
              }
              case 1440: {
                BlockTempMonitor1Celcius = input.ReadUInt32();
                break;
              }
              case 1520: {
                // Read as a signed int, so the ten-byte form written for a negative value decodes
                // back to the same negative number.
                DetectorVoltage1V = input.ReadInt32();
                break;
              }
              case 1600: {
                PgMonitor1UPa = input.ReadUInt32();
                break;
              }
              case 1680: {
                PgFlag = input.ReadUInt32();
                break;
              }
              case 1760: {
                IgMonitor1UPa = input.ReadUInt32();
                break;
              }
              case 1840: {
                IgFlag = input.ReadUInt32();
                break;
              }
              case 1920: {
                BaMonitor1UPa = input.ReadUInt32();
                break;
              }
              // 2000 is field 250 × 8, the highest tag this message reads.
              case 2000: {
                BaFlag = input.ReadUInt32();
                break;
              }
            }
          }
        }

      }

      public sealed partial class PolarityDependent : pb::IMessage<PolarityDependent> {
        /// <summary>
        /// Parser for using this type on its own; as children of HwParameter, Positive and Negative
        /// are filled through ReadMessage instead.
        /// </summary>
        private static readonly pb::MessageParser<PolarityDependent> _parser = new pb::MessageParser<PolarityDependent>(() => new PolarityDependent());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<PolarityDependent> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Second nested type (index 1) of HwParameter's descriptor, following
          // PolarityIndependent at index 0.
          get { return global::QTFL.Tuning.HwParameter.Descriptor.NestedTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PolarityDependent() {
        }

        /// <summary>
        /// Copies all six int fields by value, so Clone yields an independent instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PolarityDependent(PolarityDependent other) : this() {
          ifVoltage10V_ = other.ifVoltage10V_;
          ifCurrentMonitor001UA_ = other.ifCurrentMonitor001UA_;
          coronaNeedleVoltage10V_ = other.coronaNeedleVoltage10V_;
          coronaNeedleCurrentMonitor001UA_ = other.coronaNeedleCurrentMonitor001UA_;
          subIfVoltage10V_ = other.subIfVoltage10V_;
          subIfCurrentMonitor001UA_ = other.subIfCurrentMonitor001UA_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PolarityDependent Clone() {
          return new PolarityDependent(this);
        }

        /// <summary>Field number for the "IfVoltage10V" field.</summary>
        public const int IfVoltage10VFieldNumber = 10;
        /// <summary>
        /// Field 10; every field in this message is a signed int, so negative values are allowed
        /// and each one costs ten bytes on the wire.
        /// </summary>
        private int ifVoltage10V_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int IfVoltage10V {
          get { return ifVoltage10V_; }
          set {
            ifVoltage10V_ = value;
          }
        }

        /// <summary>Field number for the "IfCurrentMonitor001UA" field.</summary>
        public const int IfCurrentMonitor001UAFieldNumber = 20;
        private int ifCurrentMonitor001UA_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int IfCurrentMonitor001UA {
          get { return ifCurrentMonitor001UA_; }
          set {
            ifCurrentMonitor001UA_ = value;
          }
        }

        /// <summary>Field number for the "CoronaNeedleVoltage10V" field.</summary>
        public const int CoronaNeedleVoltage10VFieldNumber = 30;
        private int coronaNeedleVoltage10V_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CoronaNeedleVoltage10V {
          get { return coronaNeedleVoltage10V_; }
          set {
            coronaNeedleVoltage10V_ = value;
          }
        }

        /// <summary>Field number for the "CoronaNeedleCurrentMonitor001UA" field.</summary>
        public const int CoronaNeedleCurrentMonitor001UAFieldNumber = 40;
        private int coronaNeedleCurrentMonitor001UA_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CoronaNeedleCurrentMonitor001UA {
          get { return coronaNeedleCurrentMonitor001UA_; }
          set {
            coronaNeedleCurrentMonitor001UA_ = value;
          }
        }

        /// <summary>Field number for the "SubIfVoltage10V" field.</summary>
        public const int SubIfVoltage10VFieldNumber = 50;
        private int subIfVoltage10V_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SubIfVoltage10V {
          get { return subIfVoltage10V_; }
          set {
            subIfVoltage10V_ = value;
          }
        }

        /// <summary>Field number for the "SubIfCurrentMonitor001UA" field.</summary>
        public const int SubIfCurrentMonitor001UAFieldNumber = 60;
        private int subIfCurrentMonitor001UA_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int SubIfCurrentMonitor001UA {
          get { return subIfCurrentMonitor001UA_; }
          set {
            subIfCurrentMonitor001UA_ = value;
          }
        }

        /// <summary>
        /// Non-PolarityDependent arguments become null through the as-cast and compare unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as PolarityDependent);
        }

        /// <summary>
        /// Value equality over all six fields after the null and same-instance checks;
        /// HwParameter.Equals relies on it to compare Positive and Negative.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(PolarityDependent other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (IfVoltage10V != other.IfVoltage10V) return false;
          if (IfCurrentMonitor001UA != other.IfCurrentMonitor001UA) return false;
          if (CoronaNeedleVoltage10V != other.CoronaNeedleVoltage10V) return false;
          if (CoronaNeedleCurrentMonitor001UA != other.CoronaNeedleCurrentMonitor001UA) return false;
          if (SubIfVoltage10V != other.SubIfVoltage10V) return false;
          if (SubIfCurrentMonitor001UA != other.SubIfCurrentMonitor001UA) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1 and XORs in each non-zero field, so IfVoltage10V = 4 with SubIfVoltage10V
          // = 4 cancels to 1, the hash of an all-zero instance.
          int hash = 1;
          if (IfVoltage10V != 0) hash ^= IfVoltage10V.GetHashCode();
          if (IfCurrentMonitor001UA != 0) hash ^= IfCurrentMonitor001UA.GetHashCode();
          if (CoronaNeedleVoltage10V != 0) hash ^= CoronaNeedleVoltage10V.GetHashCode();
          if (CoronaNeedleCurrentMonitor001UA != 0) hash ^= CoronaNeedleCurrentMonitor001UA.GetHashCode();
          if (SubIfVoltage10V != 0) hash ^= SubIfVoltage10V.GetHashCode();
          if (SubIfCurrentMonitor001UA != 0) hash ^= SubIfCurrentMonitor001UA.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Uses the same tags as the first six fields of PolarityIndependent, 80 up to 224, 3,
        /// because these field numbers also run from 10 to 60 with the varint type, but writes
        /// every value as a signed Int32.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (IfVoltage10V != 0) {
            output.WriteRawTag(80);
            // A negative int here is sign-extended and written as ten varint bytes.
            output.WriteInt32(IfVoltage10V);
          }
          if (IfCurrentMonitor001UA != 0) {
            output.WriteRawTag(160, 1);
            output.WriteInt32(IfCurrentMonitor001UA);
          }
          if (CoronaNeedleVoltage10V != 0) {
            output.WriteRawTag(240, 1);
            output.WriteInt32(CoronaNeedleVoltage10V);
          }
          if (CoronaNeedleCurrentMonitor001UA != 0) {
            output.WriteRawTag(192, 2);
            output.WriteInt32(CoronaNeedleCurrentMonitor001UA);
          }
          if (SubIfVoltage10V != 0) {
            output.WriteRawTag(144, 3);
            output.WriteInt32(SubIfVoltage10V);
          }
          if (SubIfCurrentMonitor001UA != 0) {
            output.WriteRawTag(224, 3);
            output.WriteInt32(SubIfCurrentMonitor001UA);
          }
        }

        /// <summary>
        /// Mirrors WriteTo: 1 tag byte for field 10 and 2 for the rest, plus ComputeInt32Size,
        /// which is 10 for any negative value. For IfVoltage10V = -1 and nothing else, the size is
        /// 1 + 10 = 11.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (IfVoltage10V != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(IfVoltage10V);
          }
          if (IfCurrentMonitor001UA != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(IfCurrentMonitor001UA);
          }
          if (CoronaNeedleVoltage10V != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(CoronaNeedleVoltage10V);
          }
          if (CoronaNeedleCurrentMonitor001UA != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(CoronaNeedleCurrentMonitor001UA);
          }
          if (SubIfVoltage10V != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubIfVoltage10V);
          }
          if (SubIfCurrentMonitor001UA != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(SubIfCurrentMonitor001UA);
          }
          return size;
        }

        /// <summary>
        /// Copies only the non-zero fields of other; a zero cannot clear an existing value, and a
        /// null argument is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(PolarityDependent other) {
          if (other == null) {
            return;
          }
          if (other.IfVoltage10V != 0) {
            IfVoltage10V = other.IfVoltage10V;
          }
          if (other.IfCurrentMonitor001UA != 0) {
            IfCurrentMonitor001UA = other.IfCurrentMonitor001UA;
          }
          if (other.CoronaNeedleVoltage10V != 0) {
            CoronaNeedleVoltage10V = other.CoronaNeedleVoltage10V;
          }
          if (other.CoronaNeedleCurrentMonitor001UA != 0) {
            CoronaNeedleCurrentMonitor001UA = other.CoronaNeedleCurrentMonitor001UA;
          }
          if (other.SubIfVoltage10V != 0) {
            SubIfVoltage10V = other.SubIfVoltage10V;
          }
          if (other.SubIfCurrentMonitor001UA != 0) {
            SubIfCurrentMonitor001UA = other.SubIfCurrentMonitor001UA;
          }
        }

        /// <summary>
        /// Reads until ReadTag returns 0, which, when this is the Positive or Negative child, marks
        /// the end of the length given by the parent; each value is read as an Int32 and the last
        /// occurrence wins.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              // Tags here are decoded values: 80 is field 10 and 160 is field 20, up to 480 for
              // field 60.
              case 80: {
                IfVoltage10V = input.ReadInt32();
                break;
              }
              case 160: {
                IfCurrentMonitor001UA = input.ReadInt32();
                break;
              }
              case 240: {
                CoronaNeedleVoltage10V = input.ReadInt32();
                break;
              }
              case 320: {
                CoronaNeedleCurrentMonitor001UA = input.ReadInt32();
                break;
              }
              case 400: {
                SubIfVoltage10V = input.ReadInt32();
                break;
              }
              case 480: {
                // Last known tag; any higher or different tag goes to default and is skipped.
                SubIfCurrentMonitor001UA = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }
}
#endregion


#endregion Designer generated code
