/*
 * Holds one polarity setting, six flags, four unsigned integers and four signed integers, and
 * converts them to and from the protobuf wire format through Google.Protobuf. Parsing goes through
 * Parser, which creates an empty instance and passes the stream to MergeFrom(CodedInputStream), so
 * any field missing from the input keeps its default. WriteTo and CalculateSize must agree byte
 * for byte, because the library sizes its output buffer with CalculateSize before WriteTo fills
 * it; both skip every field that holds its default. Field numbers step by ten from 10 to 150, and
 * each number fixes the tag bytes that are written and matched.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {
#region Messages
/// <summary>
/// Detector tuning settings carried as a protobuf message. Every field uses implicit presence. A
/// field holding its default (Polarity.Posi, false or 0) is never written, and it reads back
/// exactly like a field that was never set.
/// </summary>
public sealed class QTFLMaintenanceToolTuningParameter : pb::IMessage<QTFLMaintenanceToolTuningParameter>
{
  /// <summary>
  /// The factory creates a new, empty instance for each parse, so every parse starts from all
  /// defaults and changes only the fields present in the input.
  /// </summary>
  private static readonly pb::MessageParser<QTFLMaintenanceToolTuningParameter> _parser = new pb::MessageParser<QTFLMaintenanceToolTuningParameter>(() => new QTFLMaintenanceToolTuningParameter());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<QTFLMaintenanceToolTuningParameter> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 13 picks this message's entry in the file descriptor held by
    // QTFLMaintenanceToolDataReflection. It must match the position at which that descriptor lists
    // this message, or reflection and JSON output would describe a different message.
    get { return global::QTFL.QTFLMaintenanceToolDataReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Lets code that holds only an IMessage reach the same static descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLMaintenanceToolTuningParameter() {
  }

  /// <summary>
  /// Copies all fifteen backing fields directly. Each one is an enum, bool or integer, so the copy
  /// shares nothing with other, and a later change to either object leaves the other unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLMaintenanceToolTuningParameter(QTFLMaintenanceToolTuningParameter other) : this() {
    noiseAcquisitionPolarity_ = other.noiseAcquisitionPolarity_;
    isReaddingBaseLine_ = other.isReaddingBaseLine_;
    isOffsetGainofIntensity_ = other.isOffsetGainofIntensity_;
    isPeakDetectionMask_ = other.isPeakDetectionMask_;
    isPeakDetectionBypass_ = other.isPeakDetectionBypass_;
    isZLECompressed_ = other.isZLECompressed_;
    isRingingReduction_ = other.isRingingReduction_;
    peakTopThreshold_ = other.peakTopThreshold_;
    peakDetectThreshold_ = other.peakDetectThreshold_;
    noiseThreshold_ = other.noiseThreshold_;
    pullerLVForPullerNoiseMVPositive_ = other.pullerLVForPullerNoiseMVPositive_;
    pullerLVForPullerNoiseMVNegative_ = other.pullerLVForPullerNoiseMVNegative_;
    pusherLVForPusherNoiseMVPositive_ = other.pusherLVForPusherNoiseMVPositive_;
    pusherLVForPusherNoiseMVNegative_ = other.pusherLVForPusherNoiseMVNegative_;
    measurementEndOfTof_ = other.measurementEndOfTof_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public QTFLMaintenanceToolTuningParameter Clone() {
    // Uses the copy constructor, so the result is independent of this instance and Equals reports
    // the two as equal.
    return new QTFLMaintenanceToolTuningParameter(this);
  }

  /// <summary>Field number for the "NoiseAcquisitionPolarity" field.</summary>
  public const int NoiseAcquisitionPolarityFieldNumber = 10;
  /// <summary>
  /// Posi is the default, so a message that omits field 10 reads back as Posi.
  /// </summary>
  private global::QTFL.Polarity noiseAcquisitionPolarity_ = global::QTFL.Polarity.Posi;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::QTFL.Polarity NoiseAcquisitionPolarity {
    get { return noiseAcquisitionPolarity_; }
    set {
      noiseAcquisitionPolarity_ = value;
    }
  }

  /// <summary>Field number for the "IsReaddingBaseLine" field.</summary>
  public const int IsReaddingBaseLineFieldNumber = 20;
  private bool isReaddingBaseLine_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsReaddingBaseLine {
    get { return isReaddingBaseLine_; }
    set {
      isReaddingBaseLine_ = value;
    }
  }

  /// <summary>Field number for the "IsOffsetGainofIntensity" field.</summary>
  public const int IsOffsetGainofIntensityFieldNumber = 30;
  private bool isOffsetGainofIntensity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsOffsetGainofIntensity {
    get { return isOffsetGainofIntensity_; }
    set {
      isOffsetGainofIntensity_ = value;
    }
  }

  /// <summary>Field number for the "IsPeakDetectionMask" field.</summary>
  public const int IsPeakDetectionMaskFieldNumber = 40;
  private bool isPeakDetectionMask_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPeakDetectionMask {
    get { return isPeakDetectionMask_; }
    set {
      isPeakDetectionMask_ = value;
    }
  }

  /// <summary>Field number for the "IsPeakDetectionBypass" field.</summary>
  public const int IsPeakDetectionBypassFieldNumber = 50;
  private bool isPeakDetectionBypass_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPeakDetectionBypass {
    get { return isPeakDetectionBypass_; }
    set {
      isPeakDetectionBypass_ = value;
    }
  }

  /// <summary>Field number for the "IsZLECompressed" field.</summary>
  public const int IsZLECompressedFieldNumber = 60;
  private bool isZLECompressed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsZLECompressed {
    get { return isZLECompressed_; }
    set {
      isZLECompressed_ = value;
    }
  }

  /// <summary>Field number for the "IsRingingReduction" field.</summary>
  public const int IsRingingReductionFieldNumber = 70;
  private bool isRingingReduction_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsRingingReduction {
    get { return isRingingReduction_; }
    set {
      isRingingReduction_ = value;
    }
  }

  /// <summary>Field number for the "PeakTopThreshold" field.</summary>
  public const int PeakTopThresholdFieldNumber = 80;
  /// <summary>
  /// The setter accepts any uint without a check. Because 0 is the default, a threshold of 0 is
  /// never written and reads back exactly like an absent field.
  /// </summary>
  private uint peakTopThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PeakTopThreshold {
    get { return peakTopThreshold_; }
    set {
      peakTopThreshold_ = value;
    }
  }

  /// <summary>Field number for the "PeakDetectThreshold" field.</summary>
  public const int PeakDetectThresholdFieldNumber = 90;
  private uint peakDetectThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PeakDetectThreshold {
    get { return peakDetectThreshold_; }
    set {
      peakDetectThreshold_ = value;
    }
  }

  /// <summary>Field number for the "NoiseThreshold" field.</summary>
  public const int NoiseThresholdFieldNumber = 100;
  private uint noiseThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NoiseThreshold {
    get { return noiseThreshold_; }
    set {
      noiseThreshold_ = value;
    }
  }

  /// <summary>Field number for the "PullerLVForPullerNoiseMVPositive" field.</summary>
  public const int PullerLVForPullerNoiseMVPositiveFieldNumber = 110;
  /// <summary>
  /// Signed fields are encoded as plain int32 varints, not zigzag, so any negative value takes ten
  /// bytes on the wire (see CalculateSize).
  /// </summary>
  private int pullerLVForPullerNoiseMVPositive_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PullerLVForPullerNoiseMVPositive {
    get { return pullerLVForPullerNoiseMVPositive_; }
    set {
      pullerLVForPullerNoiseMVPositive_ = value;
    }
  }

  /// <summary>Field number for the "PullerLVForPullerNoiseMVNegative" field.</summary>
  public const int PullerLVForPullerNoiseMVNegativeFieldNumber = 120;
  private int pullerLVForPullerNoiseMVNegative_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PullerLVForPullerNoiseMVNegative {
    get { return pullerLVForPullerNoiseMVNegative_; }
    set {
      pullerLVForPullerNoiseMVNegative_ = value;
    }
  }

  /// <summary>Field number for the "PusherLVForPusherNoiseMVPositive" field.</summary>
  public const int PusherLVForPusherNoiseMVPositiveFieldNumber = 130;
  private int pusherLVForPusherNoiseMVPositive_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PusherLVForPusherNoiseMVPositive {
    get { return pusherLVForPusherNoiseMVPositive_; }
    set {
      pusherLVForPusherNoiseMVPositive_ = value;
    }
  }

  /// <summary>Field number for the "PusherLVForPusherNoiseMVNegative" field.</summary>
  public const int PusherLVForPusherNoiseMVNegativeFieldNumber = 140;
  private int pusherLVForPusherNoiseMVNegative_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PusherLVForPusherNoiseMVNegative {
    get { return pusherLVForPusherNoiseMVNegative_; }
    set {
      pusherLVForPusherNoiseMVNegative_ = value;
    }
  }

  /// <summary>Field number for the "MeasurementEndOfTof" field.</summary>
  public const int MeasurementEndOfTofFieldNumber = 150;
  private uint measurementEndOfTof_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MeasurementEndOfTof {
    get { return measurementEndOfTof_; }
    set {
      measurementEndOfTof_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The "as" cast yields null for null or for any other type, and the typed overload then
    // returns false.
    return Equals(other as QTFLMaintenanceToolTuningParameter);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(QTFLMaintenanceToolTuningParameter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares all fifteen fields by value. Defaults need no special handling here, because an
    // unset field simply holds its default.
    if (NoiseAcquisitionPolarity != other.NoiseAcquisitionPolarity) return false;
    if (IsReaddingBaseLine != other.IsReaddingBaseLine) return false;
    if (IsOffsetGainofIntensity != other.IsOffsetGainofIntensity) return false;
    if (IsPeakDetectionMask != other.IsPeakDetectionMask) return false;
    if (IsPeakDetectionBypass != other.IsPeakDetectionBypass) return false;
    if (IsZLECompressed != other.IsZLECompressed) return false;
    if (IsRingingReduction != other.IsRingingReduction) return false;
    if (PeakTopThreshold != other.PeakTopThreshold) return false;
    if (PeakDetectThreshold != other.PeakDetectThreshold) return false;
    if (NoiseThreshold != other.NoiseThreshold) return false;
    if (PullerLVForPullerNoiseMVPositive != other.PullerLVForPullerNoiseMVPositive) return false;
    if (PullerLVForPullerNoiseMVNegative != other.PullerLVForPullerNoiseMVNegative) return false;
    if (PusherLVForPusherNoiseMVPositive != other.PusherLVForPusherNoiseMVPositive) return false;
    if (PusherLVForPusherNoiseMVNegative != other.PusherLVForPusherNoiseMVNegative) return false;
    if (MeasurementEndOfTof != other.MeasurementEndOfTof) return false;
    return true;
  }

  /// <summary>
  /// Starts from 1 and XORs in the hash of each field that differs from its default, so an
  /// all-default message hashes to 1 and equal messages always hash alike. XOR lets values cancel
  /// out: if only IsReaddingBaseLine and IsZLECompressed are true, each adds true.GetHashCode() =
  /// 1, giving 1 ^ 1 ^ 1 = 1, the same hash as an empty message. Equals still decides equality.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (NoiseAcquisitionPolarity != global::QTFL.Polarity.Posi) hash ^= NoiseAcquisitionPolarity.GetHashCode();
    if (IsReaddingBaseLine != false) hash ^= IsReaddingBaseLine.GetHashCode();
    if (IsOffsetGainofIntensity != false) hash ^= IsOffsetGainofIntensity.GetHashCode();
    if (IsPeakDetectionMask != false) hash ^= IsPeakDetectionMask.GetHashCode();
    if (IsPeakDetectionBypass != false) hash ^= IsPeakDetectionBypass.GetHashCode();
    if (IsZLECompressed != false) hash ^= IsZLECompressed.GetHashCode();
    if (IsRingingReduction != false) hash ^= IsRingingReduction.GetHashCode();
    if (PeakTopThreshold != 0) hash ^= PeakTopThreshold.GetHashCode();
    if (PeakDetectThreshold != 0) hash ^= PeakDetectThreshold.GetHashCode();
    if (NoiseThreshold != 0) hash ^= NoiseThreshold.GetHashCode();
    if (PullerLVForPullerNoiseMVPositive != 0) hash ^= PullerLVForPullerNoiseMVPositive.GetHashCode();
    if (PullerLVForPullerNoiseMVNegative != 0) hash ^= PullerLVForPullerNoiseMVNegative.GetHashCode();
    if (PusherLVForPusherNoiseMVPositive != 0) hash ^= PusherLVForPusherNoiseMVPositive.GetHashCode();
    if (PusherLVForPusherNoiseMVNegative != 0) hash ^= PusherLVForPusherNoiseMVNegative.GetHashCode();
    if (MeasurementEndOfTof != 0) hash ^= MeasurementEndOfTof.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON for diagnostics, taking field names from the descriptor.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes fields in ascending field-number order, each only when it differs from its default. A
    // tag is the field number shifted left by three, with wire type 0 (varint), sent as a varint.
    // Field 10 gives 80, which fits in one byte; field 20 gives 160, which needs two bytes, 160
    // and 1.
    if (NoiseAcquisitionPolarity != global::QTFL.Polarity.Posi) {
      output.WriteRawTag(80);
      output.WriteEnum((int) NoiseAcquisitionPolarity);
    }
    if (IsReaddingBaseLine != false) {
      output.WriteRawTag(160, 1);
      output.WriteBool(IsReaddingBaseLine);
    }
    if (IsOffsetGainofIntensity != false) {
      output.WriteRawTag(240, 1);
      output.WriteBool(IsOffsetGainofIntensity);
    }
    if (IsPeakDetectionMask != false) {
      output.WriteRawTag(192, 2);
      output.WriteBool(IsPeakDetectionMask);
    }
    if (IsPeakDetectionBypass != false) {
      output.WriteRawTag(144, 3);
      output.WriteBool(IsPeakDetectionBypass);
    }
    if (IsZLECompressed != false) {
      output.WriteRawTag(224, 3);
      output.WriteBool(IsZLECompressed);
    }
    if (IsRingingReduction != false) {
      output.WriteRawTag(176, 4);
      output.WriteBool(IsRingingReduction);
    }
    if (PeakTopThreshold != 0) {
      // Field 80 gives tag 640. Its low seven bits are 0, so with the continuation bit the first
      // byte is 128, and 640 >> 7 = 5 is the second byte.
      output.WriteRawTag(128, 5);
      output.WriteUInt32(PeakTopThreshold);
    }
    if (PeakDetectThreshold != 0) {
      output.WriteRawTag(208, 5);
      output.WriteUInt32(PeakDetectThreshold);
    }
    if (NoiseThreshold != 0) {
      output.WriteRawTag(160, 6);
      output.WriteUInt32(NoiseThreshold);
    }
    if (PullerLVForPullerNoiseMVPositive != 0) {
      output.WriteRawTag(240, 6);
      // WriteInt32 sign-extends a negative value to 64 bits, so -1 here is sent as ten varint
      // bytes.
      output.WriteInt32(PullerLVForPullerNoiseMVPositive);
    }
    if (PullerLVForPullerNoiseMVNegative != 0) {
      output.WriteRawTag(192, 7);
      output.WriteInt32(PullerLVForPullerNoiseMVNegative);
    }
    if (PusherLVForPusherNoiseMVPositive != 0) {
      output.WriteRawTag(144, 8);
      output.WriteInt32(PusherLVForPusherNoiseMVPositive);
    }
    if (PusherLVForPusherNoiseMVNegative != 0) {
      output.WriteRawTag(224, 8);
      output.WriteInt32(PusherLVForPusherNoiseMVNegative);
    }
    if (MeasurementEndOfTof != 0) {
      // Field 150 gives tag 1200, the largest in this message: 1200 & 127 = 48, plus the
      // continuation bit gives 176, and 1200 >> 7 = 9.
      output.WriteRawTag(176, 9);
      output.WriteUInt32(MeasurementEndOfTof);
    }
  }

  /// <summary>
  /// Mirrors WriteTo branch for branch. Each set field adds its tag length (1 byte for field 10, 2
  /// for every other field) plus its encoded value, so a change to one method needs the same change
  /// in the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (NoiseAcquisitionPolarity != global::QTFL.Polarity.Posi) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NoiseAcquisitionPolarity);
    }
    if (IsReaddingBaseLine != false) {
      // A bool always takes one byte on the wire, so each set flag costs 2 + 1 = 3 bytes.
      size += 2 + 1;
    }
    if (IsOffsetGainofIntensity != false) {
      size += 2 + 1;
    }
    if (IsPeakDetectionMask != false) {
      size += 2 + 1;
    }
    if (IsPeakDetectionBypass != false) {
      size += 2 + 1;
    }
    if (IsZLECompressed != false) {
      size += 2 + 1;
    }
    if (IsRingingReduction != false) {
      size += 2 + 1;
    }
    if (PeakTopThreshold != 0) {
      // For example, PeakTopThreshold = 300 needs two varint bytes because 300 > 127, so this
      // field adds 2 + 2 = 4.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakTopThreshold);
    }
    if (PeakDetectThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PeakDetectThreshold);
    }
    if (NoiseThreshold != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NoiseThreshold);
    }
    if (PullerLVForPullerNoiseMVPositive != 0) {
      // ComputeInt32Size returns 10 for any negative value, so -5 adds 2 + 10 = 12 bytes here,
      // while 5 adds only 2 + 1 = 3.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PullerLVForPullerNoiseMVPositive);
    }
    if (PullerLVForPullerNoiseMVNegative != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PullerLVForPullerNoiseMVNegative);
    }
    if (PusherLVForPusherNoiseMVPositive != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PusherLVForPusherNoiseMVPositive);
    }
    if (PusherLVForPusherNoiseMVNegative != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PusherLVForPusherNoiseMVNegative);
    }
    if (MeasurementEndOfTof != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MeasurementEndOfTof);
    }
    // An all-default message has size 0, and WriteTo writes nothing for it.
    return size;
  }

  /// <summary>
  /// Only fields of other that differ from their default are copied. Merging can set a value but
  /// can never reset one to Posi, false or 0. A null other is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(QTFLMaintenanceToolTuningParameter other) {
    if (other == null) {
      return;
    }
    // Posi is the value this check treats as unset, so a Posi in other is never copied and this
    // message keeps whatever polarity it already had.
    if (other.NoiseAcquisitionPolarity != global::QTFL.Polarity.Posi) {
      NoiseAcquisitionPolarity = other.NoiseAcquisitionPolarity;
    }
    // Flags merge in one direction only: a true in other sets the flag, and a false leaves this
    // flag unchanged.
    if (other.IsReaddingBaseLine != false) {
      IsReaddingBaseLine = other.IsReaddingBaseLine;
    }
    if (other.IsOffsetGainofIntensity != false) {
      IsOffsetGainofIntensity = other.IsOffsetGainofIntensity;
    }
    if (other.IsPeakDetectionMask != false) {
      IsPeakDetectionMask = other.IsPeakDetectionMask;
    }
    if (other.IsPeakDetectionBypass != false) {
      IsPeakDetectionBypass = other.IsPeakDetectionBypass;
    }
    if (other.IsZLECompressed != false) {
      IsZLECompressed = other.IsZLECompressed;
    }
    if (other.IsRingingReduction != false) {
      IsRingingReduction = other.IsRingingReduction;
    }
    if (other.PeakTopThreshold != 0) {
      PeakTopThreshold = other.PeakTopThreshold;
    }
    if (other.PeakDetectThreshold != 0) {
      PeakDetectThreshold = other.PeakDetectThreshold;
    }
    if (other.NoiseThreshold != 0) {
      NoiseThreshold = other.NoiseThreshold;
    }
    // Only exactly 0 counts as the default, so any negative value in other is copied.
    if (other.PullerLVForPullerNoiseMVPositive != 0) {
      PullerLVForPullerNoiseMVPositive = other.PullerLVForPullerNoiseMVPositive;
    }
    if (other.PullerLVForPullerNoiseMVNegative != 0) {
      PullerLVForPullerNoiseMVNegative = other.PullerLVForPullerNoiseMVNegative;
    }
    if (other.PusherLVForPusherNoiseMVPositive != 0) {
      PusherLVForPusherNoiseMVPositive = other.PusherLVForPusherNoiseMVPositive;
    }
    if (other.PusherLVForPusherNoiseMVNegative != 0) {
      PusherLVForPusherNoiseMVNegative = other.PusherLVForPusherNoiseMVNegative;
    }
    if (other.MeasurementEndOfTof != 0) {
      MeasurementEndOfTof = other.MeasurementEndOfTof;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input. The low three bits of each tag
    // hold the wire type, so each case equals field number × 8; for example, 320 is field 40.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unlisted tags are skipped and dropped. This includes a known field number sent with a
          // different wire type; for example, field 10 sent length-delimited arrives as 82. This
          // class stores no unknown fields, so they do not appear in a later WriteTo.
          input.SkipLastField();
          break;
        case 80: {
          // The number read is cast without a range check, so a value that Polarity does not name
          // is stored as that number.
          noiseAcquisitionPolarity_ = (global::QTFL.Polarity) input.ReadEnum();
          break;
        }
        case 160: {
          // Each occurrence assigns the field, so when a field is repeated the last value wins.
          // Unlike MergeFrom(other), a false or 0 read from the stream still overwrites the
          // current value.
          IsReaddingBaseLine = input.ReadBool();
          break;
        }
        case 240: {
          IsOffsetGainofIntensity = input.ReadBool();
          break;
        }
        case 320: {
          IsPeakDetectionMask = input.ReadBool();
          break;
        }
        case 400: {
          IsPeakDetectionBypass = input.ReadBool();
          break;
        }
        case 480: {
          IsZLECompressed = input.ReadBool();
          break;
        }
        case 560: {
          IsRingingReduction = input.ReadBool();
          break;
        }
        case 640: {
          PeakTopThreshold = input.ReadUInt32();
          break;
        }
        case 720: {
          PeakDetectThreshold = input.ReadUInt32();
          break;
        }
        case 800: {
          NoiseThreshold = input.ReadUInt32();
          break;
        }
        case 880: {
          // ReadInt32 accepts the ten-byte sign-extended form that WriteInt32 produces, so
          // negative values survive a round trip.
          PullerLVForPullerNoiseMVPositive = input.ReadInt32();
          break;
        }
        case 960: {
          PullerLVForPullerNoiseMVNegative = input.ReadInt32();
          break;
        }
        case 1040: {
          PusherLVForPusherNoiseMVPositive = input.ReadInt32();
          break;
        }
        case 1120: {
          PusherLVForPusherNoiseMVNegative = input.ReadInt32();
          break;
        }
        case 1200: {
          MeasurementEndOfTof = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
