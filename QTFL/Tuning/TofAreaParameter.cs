/*
 * Holds a set of integer tuning values as a Protocol Buffers message and converts it to and from
 * the protobuf wire format. Most values are plain int32 fields that count as absent when zero. Two
 * pairs are oneofs: each pair shares one boxed object plus a case enum that records which member,
 * if either, is set. WriteTo and CalculateSize check the fields in the same order and with the
 * same conditions, so the size reported must equal the bytes written. Equals, GetHashCode, the
 * copy constructor and both MergeFrom overloads treat the oneof case as part of the state, so a
 * oneof member set to zero is not the same as an unset one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL.Tuning {

  /// <summary>
  /// TofAreaParameter
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class TofAreaParameter : pb::IMessage<TofAreaParameter>
      , pb::IDeepCloneable<TofAreaParameter>
      
      {
    /// <summary>
    /// The factory gives the parser an empty instance, and the parser fills it through
    /// MergeFrom(CodedInputStream); every field therefore starts at zero and both oneof cases start
    /// at None.
    /// </summary>
    private static readonly pb::MessageParser<TofAreaParameter> _parser = new pb::MessageParser<TofAreaParameter>(() => new TofAreaParameter());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TofAreaParameter> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up entry 18 of the file descriptor's message list, so this index must stay aligned
      // with the position of this message in that list.
      get { return global::QTFL.Tuning.QTFLTuningParameterReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TofAreaParameter() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TofAreaParameter(TofAreaParameter other) : this() {
      // Plain scalar fields are copied straight from the backing fields, since an int has no
      // nested state to clone.
      trLens101V_ = other.trLens101V_;
      trLens201V_ = other.trLens201V_;
      trLens301V_ = other.trLens301V_;
      trLens401V_ = other.trLens401V_;
      trLens501V_ = other.trLens501V_;
      trLens601V_ = other.trLens601V_;
      pusherLv001V_ = other.pusherLv001V_;
      pullerLv001V_ = other.pullerLv001V_;
      pusherHv10V_ = other.pusherHv10V_;
      pullerHv10V_ = other.pullerHv10V_;
      reflectron1Hv10V_ = other.reflectron1Hv10V_;
      // Oneof members are copied through their setters so the case enum is set along with the
      // value; a source with case None leaves both oneofs of the new instance at None.
      switch (other.Oa2NdStageHvCase) {
        case Oa2NdStageHvOneofCase.Oa2NdStageHv10V:
          Oa2NdStageHv10V = other.Oa2NdStageHv10V;
          break;
        case Oa2NdStageHvOneofCase.Oa2NdStageHv1V:
          Oa2NdStageHv1V = other.Oa2NdStageHv1V;
          break;
      }

      switch (other.Reflectron2HvCase) {
        case Reflectron2HvOneofCase.Reflectron2Hv1V:
          Reflectron2Hv1V = other.Reflectron2Hv1V;
          break;
        case Reflectron2HvOneofCase.Reflectron2Hv01V:
          Reflectron2Hv01V = other.Reflectron2Hv01V;
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TofAreaParameter Clone() {
      // The copy constructor copies only ints and case enums, so the clone shares nothing mutable
      // with the original.
      return new TofAreaParameter(this);
    }

    /// <summary>Field number for the "TrLens101V" field.</summary>
    public const int TrLens101VFieldNumber = 10;
    /// <summary>
    /// Zero is the default and also means "absent": WriteTo omits it, and
    /// MergeFrom(TofAreaParameter) never copies it over an existing value.
    /// </summary>
    private int trLens101V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrLens101V {
      get { return trLens101V_; }
      set {
        trLens101V_ = value;
      }
    }

    /// <summary>Field number for the "TrLens201V" field.</summary>
    public const int TrLens201VFieldNumber = 20;
    private int trLens201V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrLens201V {
      get { return trLens201V_; }
      set {
        trLens201V_ = value;
      }
    }

    /// <summary>Field number for the "TrLens301V" field.</summary>
    public const int TrLens301VFieldNumber = 30;
    private int trLens301V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrLens301V {
      get { return trLens301V_; }
      set {
        trLens301V_ = value;
      }
    }

    /// <summary>Field number for the "TrLens401V" field.</summary>
    public const int TrLens401VFieldNumber = 40;
    private int trLens401V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrLens401V {
      get { return trLens401V_; }
      set {
        trLens401V_ = value;
      }
    }

    /// <summary>Field number for the "TrLens501V" field.</summary>
    public const int TrLens501VFieldNumber = 50;
    private int trLens501V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrLens501V {
      get { return trLens501V_; }
      set {
        trLens501V_ = value;
      }
    }

    /// <summary>Field number for the "TrLens601V" field.</summary>
    public const int TrLens601VFieldNumber = 60;
    private int trLens601V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TrLens601V {
      get { return trLens601V_; }
      set {
        trLens601V_ = value;
      }
    }

    /// <summary>Field number for the "PusherLv001V" field.</summary>
    public const int PusherLv001VFieldNumber = 70;
    private int pusherLv001V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PusherLv001V {
      get { return pusherLv001V_; }
      set {
        pusherLv001V_ = value;
      }
    }

    /// <summary>Field number for the "PullerLv001V" field.</summary>
    public const int PullerLv001VFieldNumber = 80;
    private int pullerLv001V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PullerLv001V {
      get { return pullerLv001V_; }
      set {
        pullerLv001V_ = value;
      }
    }

    /// <summary>Field number for the "PusherHv10V" field.</summary>
    public const int PusherHv10VFieldNumber = 90;
    private int pusherHv10V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PusherHv10V {
      get { return pusherHv10V_; }
      set {
        pusherHv10V_ = value;
      }
    }

    /// <summary>Field number for the "PullerHv10V" field.</summary>
    public const int PullerHv10VFieldNumber = 100;
    private int pullerHv10V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PullerHv10V {
      get { return pullerHv10V_; }
      set {
        pullerHv10V_ = value;
      }
    }

    /// <summary>Field number for the "Oa2ndStageHv10V" field.</summary>
    public const int Oa2NdStageHv10VFieldNumber = 110;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Oa2NdStageHv10V {
      // The value is boxed in the shared object, so the getter checks the case first and returns 0
      // when the other member, or neither, is active, rather than casting a value that belongs to
      // the other member.
      get { return oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv10V ? (int) oa2NdStageHv_ : 0; }
      set {
        // Setting this member overwrites whatever the other member of the oneof held and makes
        // this case active, even when the value is 0; e.g. after Oa2NdStageHv1V = 7 and then
        // Oa2NdStageHv10V = 0, Oa2NdStageHv1V reads 0 and the case is Oa2NdStageHv10V.
        oa2NdStageHv_ = value;
        oa2NdStageHvCase_ = Oa2NdStageHvOneofCase.Oa2NdStageHv10V;
      }
    }

    /// <summary>Field number for the "Oa2ndStageHv1V" field.</summary>
    public const int Oa2NdStageHv1VFieldNumber = 115;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Oa2NdStageHv1V {
      get { return oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv1V ? (int) oa2NdStageHv_ : 0; }
      set {
        oa2NdStageHv_ = value;
        oa2NdStageHvCase_ = Oa2NdStageHvOneofCase.Oa2NdStageHv1V;
      }
    }

    /// <summary>Field number for the "Reflectron1Hv10V" field.</summary>
    public const int Reflectron1Hv10VFieldNumber = 120;
    private int reflectron1Hv10V_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reflectron1Hv10V {
      get { return reflectron1Hv10V_; }
      set {
        reflectron1Hv10V_ = value;
      }
    }

    /// <summary>Field number for the "Reflectron2Hv1V" field.</summary>
    public const int Reflectron2Hv1VFieldNumber = 130;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reflectron2Hv1V {
      get { return reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv1V ? (int) reflectron2Hv_ : 0; }
      set {
        reflectron2Hv_ = value;
        reflectron2HvCase_ = Reflectron2HvOneofCase.Reflectron2Hv1V;
      }
    }

    /// <summary>Field number for the "Reflectron2Hv0_1V" field.</summary>
    public const int Reflectron2Hv01VFieldNumber = 135;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reflectron2Hv01V {
      get { return reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv01V ? (int) reflectron2Hv_ : 0; }
      set {
        reflectron2Hv_ = value;
        reflectron2HvCase_ = Reflectron2HvOneofCase.Reflectron2Hv01V;
      }
    }

    /// <summary>
    /// Shared storage for whichever member of the Oa2ndStageHv oneof is active; it holds a boxed
    /// int or null, and its meaning depends on oa2NdStageHvCase_.
    /// </summary>
    private object oa2NdStageHv_;
    /// <summary>Enum of possible cases for the "Oa2ndStageHv" oneof.</summary>
    public enum Oa2NdStageHvOneofCase {
      None = 0,
      /// <summary>
      /// Enum values equal the field numbers of the members, so a case can be matched to its field
      /// number directly.
      /// </summary>
      Oa2NdStageHv10V = 110,
      Oa2NdStageHv1V = 115,
    }
    /// <summary>
    /// The case enum, not the stored value, decides whether a member is present; this is what lets
    /// a member that is explicitly set to 0 still be written and compared.
    /// </summary>
    private Oa2NdStageHvOneofCase oa2NdStageHvCase_ = Oa2NdStageHvOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Oa2NdStageHvOneofCase Oa2NdStageHvCase {
      get { return oa2NdStageHvCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearOa2NdStageHv() {
      // Resets both the case and the boxed value, after which both member getters return 0 and
      // neither member is written.
      oa2NdStageHvCase_ = Oa2NdStageHvOneofCase.None;
      oa2NdStageHv_ = null;
    }
    /// <summary>
    /// Shared storage for the Reflectron2Hv oneof, tied to reflectron2HvCase_ in the same way as
    /// oa2NdStageHv_ is tied to its case.
    /// </summary>
    private object reflectron2Hv_;
    /// <summary>Enum of possible cases for the "Reflectron2Hv" oneof.</summary>
    public enum Reflectron2HvOneofCase {
      None = 0,
      Reflectron2Hv1V = 130,
      Reflectron2Hv01V = 135,
    }
    private Reflectron2HvOneofCase reflectron2HvCase_ = Reflectron2HvOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reflectron2HvOneofCase Reflectron2HvCase {
      get { return reflectron2HvCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearReflectron2Hv() {
      reflectron2HvCase_ = Reflectron2HvOneofCase.None;
      reflectron2Hv_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns an object of any other type, or null, into null, which the typed
      // overload then treats as unequal.
      return Equals(other as TofAreaParameter);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TofAreaParameter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself skips the field checks.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TrLens101V != other.TrLens101V) return false;
      if (TrLens201V != other.TrLens201V) return false;
      if (TrLens301V != other.TrLens301V) return false;
      if (TrLens401V != other.TrLens401V) return false;
      if (TrLens501V != other.TrLens501V) return false;
      if (TrLens601V != other.TrLens601V) return false;
      if (PusherLv001V != other.PusherLv001V) return false;
      if (PullerLv001V != other.PullerLv001V) return false;
      if (PusherHv10V != other.PusherHv10V) return false;
      if (PullerHv10V != other.PullerHv10V) return false;
      // The oneof getters return 0 for inactive members, so these value checks alone cannot tell
      // "set to 0" from "unset"; the case comparisons below separate those two states.
      if (Oa2NdStageHv10V != other.Oa2NdStageHv10V) return false;
      if (Oa2NdStageHv1V != other.Oa2NdStageHv1V) return false;
      if (Reflectron1Hv10V != other.Reflectron1Hv10V) return false;
      if (Reflectron2Hv1V != other.Reflectron2Hv1V) return false;
      if (Reflectron2Hv01V != other.Reflectron2Hv01V) return false;
      if (Oa2NdStageHvCase != other.Oa2NdStageHvCase) return false;
      if (Reflectron2HvCase != other.Reflectron2HvCase) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present value; Int32.GetHashCode returns the
      // value itself, so with only TrLens101V = 5 set the result is 1 ^ 5 = 4.
      int hash = 1;
      if (TrLens101V != 0) hash ^= TrLens101V.GetHashCode();
      if (TrLens201V != 0) hash ^= TrLens201V.GetHashCode();
      if (TrLens301V != 0) hash ^= TrLens301V.GetHashCode();
      if (TrLens401V != 0) hash ^= TrLens401V.GetHashCode();
      if (TrLens501V != 0) hash ^= TrLens501V.GetHashCode();
      if (TrLens601V != 0) hash ^= TrLens601V.GetHashCode();
      if (PusherLv001V != 0) hash ^= PusherLv001V.GetHashCode();
      if (PullerLv001V != 0) hash ^= PullerLv001V.GetHashCode();
      if (PusherHv10V != 0) hash ^= PusherHv10V.GetHashCode();
      if (PullerHv10V != 0) hash ^= PullerHv10V.GetHashCode();
      // Oneof members are included by case rather than by a nonzero test, so they match the
      // presence rule used by Equals and WriteTo.
      if (oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv10V) hash ^= Oa2NdStageHv10V.GetHashCode();
      if (oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv1V) hash ^= Oa2NdStageHv1V.GetHashCode();
      if (Reflectron1Hv10V != 0) hash ^= Reflectron1Hv10V.GetHashCode();
      if (reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv1V) hash ^= Reflectron2Hv1V.GetHashCode();
      if (reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv01V) hash ^= Reflectron2Hv01V.GetHashCode();
      // Mixing in the case enums makes an explicitly set zero member hash differently from an
      // unset one; e.g. Oa2NdStageHv10V = 0 gives 1 ^ 0 ^ 110 = 111 instead of 1.
      hash ^= (int) oa2NdStageHvCase_;
      hash ^= (int) reflectron2HvCase_;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives the JSON form of the message for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left by three with wire type 0 (varint), written as a
      // varint: field 10 gives 80, which fits in one byte.
      if (TrLens101V != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(TrLens101V);
      }
      if (TrLens201V != 0) {
        // Field 20 gives tag 160, whose varint form takes two bytes: 160 & 127 = 32 with the
        // continuation bit set is 160, then 160 >> 7 = 1.
        output.WriteRawTag(160, 1);
        output.WriteInt32(TrLens201V);
      }
      if (TrLens301V != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(TrLens301V);
      }
      if (TrLens401V != 0) {
        output.WriteRawTag(192, 2);
        output.WriteInt32(TrLens401V);
      }
      if (TrLens501V != 0) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(TrLens501V);
      }
      if (TrLens601V != 0) {
        output.WriteRawTag(224, 3);
        output.WriteInt32(TrLens601V);
      }
      if (PusherLv001V != 0) {
        output.WriteRawTag(176, 4);
        output.WriteInt32(PusherLv001V);
      }
      if (PullerLv001V != 0) {
        output.WriteRawTag(128, 5);
        output.WriteInt32(PullerLv001V);
      }
      if (PusherHv10V != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(PusherHv10V);
      }
      if (PullerHv10V != 0) {
        output.WriteRawTag(160, 6);
        output.WriteInt32(PullerHv10V);
      }
      // Oneof members are written whenever their case is active, so a member explicitly set to 0
      // still goes on the wire, unlike the plain fields.
      if (oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv10V) {
        output.WriteRawTag(240, 6);
        output.WriteInt32(Oa2NdStageHv10V);
      }
      if (oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv1V) {
        // Field 115 gives tag 920, encoded as 920 & 127 = 24 with the continuation bit set (152),
        // followed by 920 >> 7 = 7.
        output.WriteRawTag(152, 7);
        output.WriteInt32(Oa2NdStageHv1V);
      }
      if (Reflectron1Hv10V != 0) {
        output.WriteRawTag(192, 7);
        output.WriteInt32(Reflectron1Hv10V);
      }
      if (reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv1V) {
        output.WriteRawTag(144, 8);
        output.WriteInt32(Reflectron2Hv1V);
      }
      if (reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv01V) {
        // Field 135 gives tag 1080, encoded as 184, 8; this is the largest tag here and still fits
        // in two bytes.
        output.WriteRawTag(184, 8);
        output.WriteInt32(Reflectron2Hv01V);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo field for field; any change to a write condition or tag must be made in
      // both places, or the size will not match the bytes written.
      int size = 0;
      if (TrLens101V != 0) {
        // The tag for field 10 (80) is under 128 and takes one byte, while every other tag here is
        // between 128 and 16383 and takes two. ComputeInt32Size gives the varint length of the
        // value, and a negative int32 takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrLens101V);
      }
      if (TrLens201V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TrLens201V);
      }
      if (TrLens301V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TrLens301V);
      }
      if (TrLens401V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TrLens401V);
      }
      if (TrLens501V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TrLens501V);
      }
      if (TrLens601V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TrLens601V);
      }
      if (PusherLv001V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PusherLv001V);
      }
      if (PullerLv001V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PullerLv001V);
      }
      if (PusherHv10V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PusherHv10V);
      }
      if (PullerHv10V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PullerHv10V);
      }
      // Oneof members are sized by case, matching the rule WriteTo uses to write them.
      if (oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv10V) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Oa2NdStageHv10V);
      }
      if (oa2NdStageHvCase_ == Oa2NdStageHvOneofCase.Oa2NdStageHv1V) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Oa2NdStageHv1V);
      }
      if (Reflectron1Hv10V != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Reflectron1Hv10V);
      }
      if (reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv1V) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Reflectron2Hv1V);
      }
      if (reflectron2HvCase_ == Reflectron2HvOneofCase.Reflectron2Hv01V) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Reflectron2Hv01V);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TofAreaParameter other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // Plain fields are copied only when the source value is nonzero, so merging cannot reset a
      // field of this message back to 0.
      if (other.TrLens101V != 0) {
        TrLens101V = other.TrLens101V;
      }
      if (other.TrLens201V != 0) {
        TrLens201V = other.TrLens201V;
      }
      if (other.TrLens301V != 0) {
        TrLens301V = other.TrLens301V;
      }
      if (other.TrLens401V != 0) {
        TrLens401V = other.TrLens401V;
      }
      if (other.TrLens501V != 0) {
        TrLens501V = other.TrLens501V;
      }
      if (other.TrLens601V != 0) {
        TrLens601V = other.TrLens601V;
      }
      if (other.PusherLv001V != 0) {
        PusherLv001V = other.PusherLv001V;
      }
      if (other.PullerLv001V != 0) {
        PullerLv001V = other.PullerLv001V;
      }
      if (other.PusherHv10V != 0) {
        PusherHv10V = other.PusherHv10V;
      }
      if (other.PullerHv10V != 0) {
        PullerHv10V = other.PullerHv10V;
      }
      if (other.Reflectron1Hv10V != 0) {
        Reflectron1Hv10V = other.Reflectron1Hv10V;
      }
      // Oneofs are copied by case, so an active member with value 0 is carried over and replaces
      // whichever member of this message's oneof was set; a source case of None leaves this
      // message's oneof untouched.
      switch (other.Oa2NdStageHvCase) {
        case Oa2NdStageHvOneofCase.Oa2NdStageHv10V:
          Oa2NdStageHv10V = other.Oa2NdStageHv10V;
          break;
        case Oa2NdStageHvOneofCase.Oa2NdStageHv1V:
          Oa2NdStageHv1V = other.Oa2NdStageHv1V;
          break;
      }

      switch (other.Reflectron2HvCase) {
        case Reflectron2HvOneofCase.Reflectron2Hv1V:
          Reflectron2Hv1V = other.Reflectron2Hv1V;
          break;
        case Reflectron2HvOneofCase.Reflectron2Hv01V:
          Reflectron2Hv01V = other.Reflectron2Hv01V;
          break;
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears more
      // than once keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Tags not listed below, including a known field number sent with a different wire type,
          // are skipped and not kept, so they are lost if this message is written back out.
          default:
            input.SkipLastField();
            break;
          // Each case tag is the field number times 8 (varint wire type): 10 → 80, 20 → 160, up to
          // 135 → 1080.
          case 80: {
            TrLens101V = input.ReadInt32();
            break;
          }
          case 160: {
            TrLens201V = input.ReadInt32();
            break;
          }
          case 240: {
            TrLens301V = input.ReadInt32();
            break;
          }
          case 320: {
            TrLens401V = input.ReadInt32();
            break;
          }
          case 400: {
            TrLens501V = input.ReadInt32();
            break;
          }
          case 480: {
            TrLens601V = input.ReadInt32();
            break;
          }
          case 560: {
            PusherLv001V = input.ReadInt32();
            break;
          }
          case 640: {
            PullerLv001V = input.ReadInt32();
            break;
          }
          case 720: {
            PusherHv10V = input.ReadInt32();
            break;
          }
          case 800: {
            PullerHv10V = input.ReadInt32();
            break;
          }
          case 880: {
            // Reading either oneof member goes through its setter, so when both tags 880 and 920
            // appear, the one read last decides the case and the value.
            Oa2NdStageHv10V = input.ReadInt32();
            break;
          }
          case 920: {
            Oa2NdStageHv1V = input.ReadInt32();
            break;
          }
          case 960: {
            Reflectron1Hv10V = input.ReadInt32();
            break;
          }
          case 1040: {
            Reflectron2Hv1V = input.ReadInt32();
            break;
          }
          // Tag 1080 is field 135, the second member of the Reflectron2Hv oneof; reading it
          // replaces any Reflectron2Hv1V value read earlier.
          case 1080: {
            Reflectron2Hv01V = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
