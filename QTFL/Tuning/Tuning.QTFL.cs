#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace QTFL.Tuning {

  /// <summary>
  /// Message with a uint event number (field 10), a MassRange sub-message (field 20) and a uint
  /// magnitude (field 30), all optional in proto3 style where zero or null means unset.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TuningEventParameter : pb::IMessage<TuningEventParameter> {
    /// <summary>
    /// A single shared parser whose factory makes empty instances, which MergeFrom then fills, so
    /// parsing never needs a constructor argument.
    /// </summary>
    private static readonly pb::MessageParser<TuningEventParameter> _parser = new pb::MessageParser<TuningEventParameter>(() => new TuningEventParameter());
    public static pb::MessageParser<TuningEventParameter> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position in the reflection file's message list, so index 41
      // must stay in step with the order of messages there.
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[41]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TuningEventParameter() {
    }

    /// <summary>
    /// Copies the scalars and clones MassRange, so changing the copy's sub-message does not touch
    /// the source; a null MassRange stays null.
    /// </summary>
    public TuningEventParameter(TuningEventParameter other) : this() {
      eventNo_ = other.eventNo_;
      MassRange = other.massRange_ != null ? other.MassRange.Clone() : null;
      peakMag_ = other.peakMag_;
    }

    public TuningEventParameter Clone() {
      return new TuningEventParameter(this);
    }

    public const int EventNoFieldNumber = 10;
    private uint eventNo_;
    public uint EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    public const int MassRangeFieldNumber = 20;
    private MassRange massRange_;
    public MassRange MassRange {
      get { return massRange_; }
      set {
        massRange_ = value;
      }
    }

    public const int PeakMagFieldNumber = 30;
    private uint peakMag_;
    public uint PeakMag {
      get { return peakMag_; }
      set {
        peakMag_ = value;
      }
    }

    /// <summary>
    /// Casting with "as" turns any non-TuningEventParameter argument into null, which the typed
    /// overload then reports as unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as TuningEventParameter);
    }

    public bool Equals(TuningEventParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNo != other.EventNo) return false;
      // object.Equals treats two null MassRange values as equal and a null against a non-null as
      // unequal, without calling through a null reference.
      if (!object.Equals(MassRange, other.MassRange)) return false;
      if (PeakMag != other.PeakMag) return false;
      return true;
    }

    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a message with all fields unset hashes
      // to 1 and equal messages always give equal hashes.
      int hash = 1;
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      if (massRange_ != null) hash ^= MassRange.GetHashCode();
      if (PeakMag != 0) hash ^= PeakMag.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Field order on the wire is 10, 20, 30, and each field is skipped when it holds its default,
    /// which is what makes a zero EventNo unreadable as distinct from absent.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNo != 0) {
        // Tag 80 is field 10 shifted left three bits with wire type 0 (varint): 10 × 8 + 0 = 80,
        // one byte since it is under 128.
        output.WriteRawTag(80);
        output.WriteUInt32(EventNo);
      }
      if (massRange_ != null) {
        // Field 20 with wire type 2 (length-delimited) gives 20 × 8 + 2 = 162, which as a varint
        // needs two bytes: 162 − 128 = 34 with the continuation bit (0xA2), then 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(MassRange);
      }
      if (PeakMag != 0) {
        // Field 30 as a varint gives 30 × 8 = 240, encoded as 240 then 1 because it exceeds 127.
        output.WriteRawTag(240, 1);
        output.WriteUInt32(PeakMag);
      }
    }

    /// <summary>
    /// Must add exactly the bytes WriteTo emits: one tag byte for field 10, two for fields 20 and
    /// 30, plus each payload, and the message size already includes the length prefix.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
      }
      if (massRange_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MassRange);
      }
      if (PeakMag != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakMag);
      }
      return size;
    }

    /// <summary>
    /// Null input is ignored. Non-zero scalars overwrite, zeros leave the current value alone, and
    /// MassRange is merged field by field into an existing or fresh instance instead of being
    /// replaced.
    /// </summary>
    public void MergeFrom(TuningEventParameter other) {
      if (other == null) {
        return;
      }
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      if (other.massRange_ != null) {
        if (massRange_ == null) {
          massRange_ = new MassRange();
        }
        MassRange.MergeFrom(other.MassRange);
      }
      if (other.PeakMag != 0) {
        PeakMag = other.PeakMag;
      }
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of the input. The switch compares the whole decoded
    /// tag, so 162 here matches the two bytes written as 162, 1.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and not kept, so a message read and written again loses
            // any field this class does not know.
            input.SkipLastField();
            break;
          case 80: {
            EventNo = input.ReadUInt32();
            break;
          }
          case 162: {
            // Reuses an existing MassRange so repeated occurrences of field 20 in one stream merge
            // into one object, as protobuf requires for sub-messages.
            if (massRange_ == null) {
              massRange_ = new MassRange();
            }
            input.ReadMessage(massRange_);
            break;
          }
          case 240: {
            PeakMag = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with a uint event number (field 10), a signed 64-bit CenterMz (field 20) and a uint
  /// magnitude (field 30).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Q1PeakMonitorEvent : pb::IMessage<Q1PeakMonitorEvent> {
    private static readonly pb::MessageParser<Q1PeakMonitorEvent> _parser = new pb::MessageParser<Q1PeakMonitorEvent>(() => new Q1PeakMonitorEvent());
    public static pb::MessageParser<Q1PeakMonitorEvent> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[42]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Q1PeakMonitorEvent() {
    }

    /// <summary>
    /// Holds only value-type fields, so the copy constructor is a plain field copy with no cloning.
    /// </summary>
    public Q1PeakMonitorEvent(Q1PeakMonitorEvent other) : this() {
      eventNo_ = other.eventNo_;
      centerMz_ = other.centerMz_;
      peakMag_ = other.peakMag_;
    }

    public Q1PeakMonitorEvent Clone() {
      return new Q1PeakMonitorEvent(this);
    }

    public const int EventNoFieldNumber = 10;
    private uint eventNo_;
    public uint EventNo {
      get { return eventNo_; }
      set {
        eventNo_ = value;
      }
    }

    public const int CenterMzFieldNumber = 20;
    private long centerMz_;
    public long CenterMz {
      get { return centerMz_; }
      set {
        centerMz_ = value;
      }
    }

    public const int PeakMagFieldNumber = 30;
    private uint peakMag_;
    public uint PeakMag {
      get { return peakMag_; }
      set {
        peakMag_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Q1PeakMonitorEvent);
    }

    public bool Equals(Q1PeakMonitorEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventNo != other.EventNo) return false;
      if (CenterMz != other.CenterMz) return false;
      if (PeakMag != other.PeakMag) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (EventNo != 0) hash ^= EventNo.GetHashCode();
      // long.GetHashCode folds both 32-bit halves, so large CenterMz values still change the hash.
      if (CenterMz != 0L) hash ^= CenterMz.GetHashCode();
      if (PeakMag != 0) hash ^= PeakMag.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EventNo != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EventNo);
      }
      if (CenterMz != 0L) {
        // CenterMz uses tag 160, which is 20 × 8 + 0 for a varint, written as 160, 1. A negative
        // value is sign-extended and takes the full ten varint bytes, which ComputeInt64Size below
        // also counts.
        output.WriteRawTag(160, 1);
        output.WriteInt64(CenterMz);
      }
      if (PeakMag != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(PeakMag);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EventNo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EventNo);
      }
      if (CenterMz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(CenterMz);
      }
      if (PeakMag != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakMag);
      }
      return size;
    }

    public void MergeFrom(Q1PeakMonitorEvent other) {
      if (other == null) {
        return;
      }
      if (other.EventNo != 0) {
        EventNo = other.EventNo;
      }
      // A CenterMz of 0 in the source cannot reset this instance's value, because zero is
      // indistinguishable from unset.
      if (other.CenterMz != 0L) {
        CenterMz = other.CenterMz;
      }
      if (other.PeakMag != 0) {
        PeakMag = other.PeakMag;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            EventNo = input.ReadUInt32();
            break;
          }
          // CenterMz is read as a signed varint, matching WriteInt64, so a value written as −5 is
          // read back as −5.
          case 160: {
            CenterMz = input.ReadInt64();
            break;
          }
          case 240: {
            PeakMag = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message holding a repeated list of Q1PeakMonitorEvent (field 10) and a repeated list of bools
  /// (field 20). The code does not enforce any link between the two lists' lengths.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Q1PeakMonitorMethod : pb::IMessage<Q1PeakMonitorMethod> {
    private static readonly pb::MessageParser<Q1PeakMonitorMethod> _parser = new pb::MessageParser<Q1PeakMonitorMethod>(() => new Q1PeakMonitorMethod());
    public static pb::MessageParser<Q1PeakMonitorMethod> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[43]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int PeakMonitorEventFieldNumber = 10;
    private static readonly pb::FieldCodec<global::QTFL.Tuning.Q1PeakMonitorEvent> _repeated_peakMonitorEvent_codec
        = pb::FieldCodec.ForMessage(82, global::QTFL.Tuning.Q1PeakMonitorEvent.Parser);
    /// <summary>
    /// The lists are readonly and have no setters, so callers change contents through the returned
    /// RepeatedField instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.Tuning.Q1PeakMonitorEvent> peakMonitorEvent_ = new pbc::RepeatedField<global::QTFL.Tuning.Q1PeakMonitorEvent>();
    public pbc::RepeatedField<global::QTFL.Tuning.Q1PeakMonitorEvent> PeakMonitorEvent {
      get { return peakMonitorEvent_; }
    }

    public const int AcquiresDataFieldNumber = 20;
    private static readonly pb::FieldCodec<bool> _repeated_acquiresData_codec
        = pb::FieldCodec.ForBool(162);
    private readonly pbc::RepeatedField<bool> acquiresData_ = new pbc::RepeatedField<bool>();
    public pbc::RepeatedField<bool> AcquiresData {
      get { return acquiresData_; }
    }

    public Q1PeakMonitorMethod() {
    }

    /// <summary>
    /// Assigns the readonly list fields inside the constructor, which C# allows, replacing the
    /// empty lists made by the initializers with clones of the source's lists.
    /// </summary>
    public Q1PeakMonitorMethod(Q1PeakMonitorMethod other) : this() {
      peakMonitorEvent_ = other.peakMonitorEvent_.Clone();
      acquiresData_ = other.acquiresData_.Clone();
    }

    public Q1PeakMonitorMethod Clone() {
      return new Q1PeakMonitorMethod(this);
    }

    public override bool Equals(object other) {
      return Equals(other as Q1PeakMonitorMethod);
    }

    public bool Equals(Q1PeakMonitorMethod other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the lists element by element in order, so the same events
      // in a different order are unequal.
      if(!peakMonitorEvent_.Equals(other.peakMonitorEvent_)) return false;
      if(!acquiresData_.Equals(other.acquiresData_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Lists are hashed even when empty, unlike the scalar fields in the other classes, but an
      // empty list gives a fixed value, so equal messages still hash alike.
      hash ^= peakMonitorEvent_.GetHashCode();
      hash ^= acquiresData_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Empty lists write nothing. Events come before bools, and readers accept either order.
      peakMonitorEvent_.WriteTo(output, _repeated_peakMonitorEvent_codec);
      acquiresData_.WriteTo(output, _repeated_acquiresData_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += peakMonitorEvent_.CalculateSize(_repeated_peakMonitorEvent_codec);
      size += acquiresData_.CalculateSize(_repeated_acquiresData_codec);
      return size;
    }

    public void MergeFrom(Q1PeakMonitorMethod other) {
      if (other == null) {
        return;
      }
      // Appends the other message's entries instead of replacing them, so merging a message into
      // itself-like copies doubles the lists: two events merged with two events give four.
      peakMonitorEvent_.Add(other.peakMonitorEvent_);
      acquiresData_.Add(other.acquiresData_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            peakMonitorEvent_.AddEntriesFrom(input, _repeated_peakMonitorEvent_codec);
            break;
          }
          // Both tags route to the bool list: 162 for a packed block and 160 (20 × 8 + 0) for
          // single unpacked varints, so data written either way is accepted.
          case 162:
          case 160: {
            acquiresData_.AddEntriesFrom(input, _repeated_acquiresData_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with one optional Q1PeakMonitorMethod under field 10, used as each polarity entry in
  /// the parameter set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Q1PeakMonitorParameter : pb::IMessage<Q1PeakMonitorParameter> {
    private static readonly pb::MessageParser<Q1PeakMonitorParameter> _parser = new pb::MessageParser<Q1PeakMonitorParameter>(() => new Q1PeakMonitorParameter());
    public static pb::MessageParser<Q1PeakMonitorParameter> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[44]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Q1PeakMonitorParameter() {
    }

    public Q1PeakMonitorParameter(Q1PeakMonitorParameter other) : this() {
      // Clones the nested method, which in turn clones its lists, so the copy shares no list with
      // the source.
      Q1PeakMonitorMethod = other.q1PeakMonitorMethod_ != null ? other.Q1PeakMonitorMethod.Clone() : null;
    }

    public Q1PeakMonitorParameter Clone() {
      return new Q1PeakMonitorParameter(this);
    }

    public const int Q1PeakMonitorMethodFieldNumber = 10;
    private global::QTFL.Tuning.Q1PeakMonitorMethod q1PeakMonitorMethod_;
    public global::QTFL.Tuning.Q1PeakMonitorMethod Q1PeakMonitorMethod {
      get { return q1PeakMonitorMethod_; }
      set {
        q1PeakMonitorMethod_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Q1PeakMonitorParameter);
    }

    public bool Equals(Q1PeakMonitorParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Q1PeakMonitorMethod, other.Q1PeakMonitorMethod)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Only a present method affects the hash, so null and no-method instances both hash to 1.
      if (q1PeakMonitorMethod_ != null) hash ^= Q1PeakMonitorMethod.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (q1PeakMonitorMethod_ != null) {
        // Tag 82 is field 10 with wire type 2, one byte, matching the 1 + size counted in
        // CalculateSize.
        output.WriteRawTag(82);
        output.WriteMessage(Q1PeakMonitorMethod);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (q1PeakMonitorMethod_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Q1PeakMonitorMethod);
      }
      return size;
    }

    public void MergeFrom(Q1PeakMonitorParameter other) {
      if (other == null) {
        return;
      }
      // A present source method is merged into this one, so its event and bool lists are appended
      // to ours rather than replacing them.
      if (other.q1PeakMonitorMethod_ != null) {
        if (q1PeakMonitorMethod_ == null) {
          q1PeakMonitorMethod_ = new global::QTFL.Tuning.Q1PeakMonitorMethod();
        }
        Q1PeakMonitorMethod.MergeFrom(other.Q1PeakMonitorMethod);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            // Creates the method only when field 10 actually appears, so a message with no such
            // field keeps a null Q1PeakMonitorMethod after parsing.
            if (q1PeakMonitorMethod_ == null) {
              q1PeakMonitorMethod_ = new global::QTFL.Tuning.Q1PeakMonitorMethod();
            }
            input.ReadMessage(q1PeakMonitorMethod_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message holding separate Q1PeakMonitorParameter entries for Positive (field 10) and Negative
  /// (field 20), either of which may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Q1PeakMonitorParameterSet : pb::IMessage<Q1PeakMonitorParameterSet> {
    private static readonly pb::MessageParser<Q1PeakMonitorParameterSet> _parser = new pb::MessageParser<Q1PeakMonitorParameterSet>(() => new Q1PeakMonitorParameterSet());
    public static pb::MessageParser<Q1PeakMonitorParameterSet> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return QTFLTuningParameterReflection.Descriptor.MessageTypes[45]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public Q1PeakMonitorParameterSet() {
    }

    public Q1PeakMonitorParameterSet(Q1PeakMonitorParameterSet other) : this() {
      // Each side is cloned on its own and a null side stays null, so a set with only Positive
      // copies as a set with only Positive.
      Positive = other.positive_ != null ? other.Positive.Clone() : null;
      Negative = other.negative_ != null ? other.Negative.Clone() : null;
    }

    public Q1PeakMonitorParameterSet Clone() {
      return new Q1PeakMonitorParameterSet(this);
    }

    public const int PositiveFieldNumber = 10;
    private global::QTFL.Tuning.Q1PeakMonitorParameter positive_;
    public global::QTFL.Tuning.Q1PeakMonitorParameter Positive {
      get { return positive_; }
      set {
        positive_ = value;
      }
    }

    public const int NegativeFieldNumber = 20;
    private global::QTFL.Tuning.Q1PeakMonitorParameter negative_;
    public global::QTFL.Tuning.Q1PeakMonitorParameter Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as Q1PeakMonitorParameterSet);
    }

    public bool Equals(Q1PeakMonitorParameterSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both sides must match, and a null side equals only another null side.
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // XOR of the two side hashes means swapping identical Positive and Negative values gives the
      // same hash, which is allowed because Equals still tells them apart.
      if (positive_ != null) hash ^= Positive.GetHashCode();
      if (negative_ != null) hash ^= Negative.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (positive_ != null) {
        // Positive uses one-byte tag 82 (10 × 8 + 2) and Negative the two-byte tag 162, 1 (20 × 8
        // + 2), which is why CalculateSize adds 1 and 2.
        output.WriteRawTag(82);
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Negative);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (positive_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      return size;
    }

    public void MergeFrom(Q1PeakMonitorParameterSet other) {
      if (other == null) {
        return;
      }
      // Each side is merged independently, creating an empty parameter first when this side is
      // null, so merging never drops a side already set here.
      if (other.positive_ != null) {
        if (positive_ == null) {
          positive_ = new global::QTFL.Tuning.Q1PeakMonitorParameter();
        }
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          negative_ = new global::QTFL.Tuning.Q1PeakMonitorParameter();
        }
        Negative.MergeFrom(other.Negative);
      }
    }

    /// <summary>
    /// Parsing routes tag 82 to Positive and 162 to Negative, reusing existing instances so
    /// repeated occurrences merge into one parameter.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 82: {
            if (positive_ == null) {
              positive_ = new global::QTFL.Tuning.Q1PeakMonitorParameter();
            }
            input.ReadMessage(positive_);
            break;
          }
          // A second Negative block in the same stream merges into the first, so its method's
          // lists are appended, not swapped out.
          case 162: {
            if (negative_ == null) {
              negative_ = new global::QTFL.Tuning.Q1PeakMonitorParameter();
            }
            input.ReadMessage(negative_);
            break;
          }
        }
      }
    }

  }

}

#endregion Messages
#endregion Designer generated code
