/*
 * Holds the values used to initialize a measurement: sample type, three heater temperatures, three
 * gas flows, two detector voltages and two rod polarities. It encodes them in the protobuf wire
 * format. Every field follows the proto3 default rule: a value equal to its default (0F for
 * floats, Positive for both enum types) is left out by WriteTo and CalculateSize, skipped by
 * GetHashCode and ignored by MergeFrom(other). A stored 0 or Positive therefore cannot be told
 * apart from "not set" after a round trip, and merging never resets a field to its default.
 * TuningParameter_CoMS embeds an instance and writes, sizes and reads it as its field 10.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

  /// <summary>
  /// 測定初期化用パラメータを定義するメッセージ。
  /// </summary>
  public sealed class TuningSettingParameter_CoMS : pb::IMessage<TuningSettingParameter_CoMS> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TuningSettingParameter_CoMS> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is this message's position in the reflection descriptor's list of message types,
      // and it must match that list's order.
      get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor.MessageTypes[2]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningSettingParameter_CoMS() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningSettingParameter_CoMS(TuningSettingParameter_CoMS other) : this() {
      // Every field is a float or an enum, so plain assignment gives a fully independent copy with
      // no shared objects.
      sampleType_ = other.sampleType_;
      q1RFCTemperatureC_ = other.q1RFCTemperatureC_;
      dlHeaterTemperatureC_ = other.dlHeaterTemperatureC_;
      heatingGasHeaterTemperatureC_ = other.heatingGasHeaterTemperatureC_;
      nebulizingGasFlowLpermin_ = other.nebulizingGasFlowLpermin_;
      dryingGasFlowLpermin_ = other.dryingGasFlowLpermin_;
      heatingGasFlowLpermin_ = other.heatingGasFlowLpermin_;
      detectorHVkV_ = other.detectorHVkV_;
      detectorHVkVForAT_ = other.detectorHVkVForAT_;
      rodModePositive_ = other.rodModePositive_;
      rodModeNegative_ = other.rodModeNegative_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TuningSettingParameter_CoMS Clone() {
      return new TuningSettingParameter_CoMS(this);
    }

    /// <summary>Field number for the "sampleType" field.</summary>
    public const int SampleTypeFieldNumber = 10;
    /// <summary>
    /// The initializer sets Positive, which the encoding treats as the default. A new instance
    /// therefore reports Positive, and WriteTo emits nothing for this field until another value is
    /// assigned.
    /// </summary>
    private global::Calvetix.SYLEDOR.Device.SampleType sampleType_ = global::Calvetix.SYLEDOR.Device.SampleType.Positive;
    /// <summary>
    /// 正負どちらのイオンを測定するかを指定するパラメータ。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.Device.SampleType SampleType {
      get { return sampleType_; }
      set {
        sampleType_ = value;
      }
    }

    /// <summary>Field number for the "q1RFCTemperatureC" field.</summary>
    public const int Q1RFCTemperatureCFieldNumber = 20;
    /// <summary>
    /// The setter stores any float. The range in the summary is not checked anywhere in this class,
    /// so out-of-range values are serialized unchanged.
    /// </summary>
    private float q1RFCTemperatureC_;
    /// <summary>
    /// Q1RFCヒータの温度（駆動値。実測値でない）を 0.0 ～ 250.0 から選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Q1RFCTemperatureC {
      get { return q1RFCTemperatureC_; }
      set {
        q1RFCTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "dlHeaterTemperatureC" field.</summary>
    public const int DlHeaterTemperatureCFieldNumber = 30;
    private float dlHeaterTemperatureC_;
    /// <summary>
    /// デソルベーションラインのヒーター温度（駆動値。実測値でない）を 0.0 ～ 250.0 から選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DlHeaterTemperatureC {
      get { return dlHeaterTemperatureC_; }
      set {
        dlHeaterTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "heatingGasHeaterTemperatureC" field.</summary>
    public const int HeatingGasHeaterTemperatureCFieldNumber = 40;
    private float heatingGasHeaterTemperatureC_;
    /// <summary>
    /// ヒーティングガスヒータ温度（駆動値。実測値でない）を 0.0 ～ 700.0 から選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeatingGasHeaterTemperatureC {
      get { return heatingGasHeaterTemperatureC_; }
      set {
        heatingGasHeaterTemperatureC_ = value;
      }
    }

    /// <summary>Field number for the "nebulizingGasFlowLpermin" field.</summary>
    public const int NebulizingGasFlowLperminFieldNumber = 60;
    private float nebulizingGasFlowLpermin_;
    /// <summary>
    /// ネブライジングガス流量（実測値）を 0.00 ～ 10.00 から選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float NebulizingGasFlowLpermin {
      get { return nebulizingGasFlowLpermin_; }
      set {
        nebulizingGasFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "dryingGasFlowLpermin" field.</summary>
    public const int DryingGasFlowLperminFieldNumber = 70;
    private float dryingGasFlowLpermin_;
    /// <summary>
    /// ドライングガス流量（実測値）を 0.00 ～ 10.00 から選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DryingGasFlowLpermin {
      get { return dryingGasFlowLpermin_; }
      set {
        dryingGasFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "heatingGasFlowLpermin" field.</summary>
    public const int HeatingGasFlowLperminFieldNumber = 80;
    private float heatingGasFlowLpermin_;
    /// <summary>
    /// ヒーティングガス流量（実測値）を 0.00 ～ 10.00 から選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HeatingGasFlowLpermin {
      get { return heatingGasFlowLpermin_; }
      set {
        heatingGasFlowLpermin_ = value;
      }
    }

    /// <summary>Field number for the "detectorHVkV" field.</summary>
    public const int DetectorHVkVFieldNumber = 90;
    private float detectorHVkV_;
    /// <summary>
    /// 検出器の高電圧源の電圧値（実測値）を選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DetectorHVkV {
      get { return detectorHVkV_; }
      set {
        detectorHVkV_ = value;
      }
    }

    /// <summary>Field number for the "detectorHVkVForAT" field.</summary>
    public const int DetectorHVkVForATFieldNumber = 100;
    private float detectorHVkVForAT_;
    /// <summary>
    /// 自動チューニング中の検出器の高電圧源の電圧値（実測値）を選択。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DetectorHVkVForAT {
      get { return detectorHVkVForAT_; }
      set {
        detectorHVkVForAT_ = value;
      }
    }

    /// <summary>Field number for the "rodModePositive" field.</summary>
    public const int RodModePositiveFieldNumber = 120;
    /// <summary>
    /// Both rod fields default to Positive, and Positive is the value that WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom(other) treat as absent.
    /// </summary>
    private global::Calvetix.SYLEDOR.RodPolarity rodModePositive_ = global::Calvetix.SYLEDOR.RodPolarity.Positive;
    /// <summary>
    /// 正極性モードを設定したロッドの極性。（ロッド極性です。測定データの極性ではありません。）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.RodPolarity RodModePositive {
      get { return rodModePositive_; }
      set {
        rodModePositive_ = value;
      }
    }

    /// <summary>Field number for the "rodModeNegative" field.</summary>
    public const int RodModeNegativeFieldNumber = 130;
    private global::Calvetix.SYLEDOR.RodPolarity rodModeNegative_ = global::Calvetix.SYLEDOR.RodPolarity.Positive;
    /// <summary>
    /// 負極性モードを設定したロッドの極性。（ロッド極性です。測定データの極性ではありません。）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.RodPolarity RodModeNegative {
      get { return rodModeNegative_; }
      set {
        rodModeNegative_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TuningSettingParameter_CoMS);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TuningSettingParameter_CoMS other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every field is compared by value. Floats use exact == comparison, so two temperatures that
      // differ only in the last bit count as different messages.
      if (SampleType != other.SampleType) return false;
      if (Q1RFCTemperatureC != other.Q1RFCTemperatureC) return false;
      if (DlHeaterTemperatureC != other.DlHeaterTemperatureC) return false;
      if (HeatingGasHeaterTemperatureC != other.HeatingGasHeaterTemperatureC) return false;
      if (NebulizingGasFlowLpermin != other.NebulizingGasFlowLpermin) return false;
      if (DryingGasFlowLpermin != other.DryingGasFlowLpermin) return false;
      if (HeatingGasFlowLpermin != other.HeatingGasFlowLpermin) return false;
      if (DetectorHVkV != other.DetectorHVkV) return false;
      if (DetectorHVkVForAT != other.DetectorHVkVForAT) return false;
      if (RodModePositive != other.RodModePositive) return false;
      if (RodModeNegative != other.RodModeNegative) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A field only contributes when it differs from its default, so an instance with all
      // defaults hashes to 1. Values that Equals considers equal always take the same branches
      // here.
      if (SampleType != global::Calvetix.SYLEDOR.Device.SampleType.Positive) hash ^= SampleType.GetHashCode();
      if (Q1RFCTemperatureC != 0F) hash ^= Q1RFCTemperatureC.GetHashCode();
      if (DlHeaterTemperatureC != 0F) hash ^= DlHeaterTemperatureC.GetHashCode();
      if (HeatingGasHeaterTemperatureC != 0F) hash ^= HeatingGasHeaterTemperatureC.GetHashCode();
      if (NebulizingGasFlowLpermin != 0F) hash ^= NebulizingGasFlowLpermin.GetHashCode();
      if (DryingGasFlowLpermin != 0F) hash ^= DryingGasFlowLpermin.GetHashCode();
      if (HeatingGasFlowLpermin != 0F) hash ^= HeatingGasFlowLpermin.GetHashCode();
      if (DetectorHVkV != 0F) hash ^= DetectorHVkV.GetHashCode();
      if (DetectorHVkVForAT != 0F) hash ^= DetectorHVkVForAT.GetHashCode();
      if (RodModePositive != global::Calvetix.SYLEDOR.RodPolarity.Positive) hash ^= RodModePositive.GetHashCode();
      if (RodModeNegative != global::Calvetix.SYLEDOR.RodPolarity.Positive) hash ^= RodModeNegative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SampleType != global::Calvetix.SYLEDOR.Device.SampleType.Positive) {
        // Tag 80 is field 10 with wire type 0 (varint): 10 × 8 + 0 = 80, one byte. The enum value
        // follows as a varint.
        output.WriteRawTag(80);
        output.WriteEnum((int) SampleType);
      }
      if (Q1RFCTemperatureC != 0F) {
        // Floats use wire type 5 (fixed 32 bits). Field 20 gives 20 × 8 + 5 = 165, and as a varint
        // that is the two bytes 165 and 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(Q1RFCTemperatureC);
      }
      if (DlHeaterTemperatureC != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(DlHeaterTemperatureC);
      }
      if (HeatingGasHeaterTemperatureC != 0F) {
        // Field 40 gives 40 × 8 + 5 = 325. Its low seven bits are 69, and adding the continuation
        // bit gives 197. Then 325 >> 7 = 2, so the bytes are 197 and 2.
        output.WriteRawTag(197, 2);
        output.WriteFloat(HeatingGasHeaterTemperatureC);
      }
      if (NebulizingGasFlowLpermin != 0F) {
        // Field 60 gives 60 × 8 + 5 = 485, written as 229 (101 plus the continuation bit) and 3.
        // Fields 70 to 100 below follow the same rule.
        output.WriteRawTag(229, 3);
        output.WriteFloat(NebulizingGasFlowLpermin);
      }
      if (DryingGasFlowLpermin != 0F) {
        output.WriteRawTag(181, 4);
        output.WriteFloat(DryingGasFlowLpermin);
      }
      if (HeatingGasFlowLpermin != 0F) {
        output.WriteRawTag(133, 5);
        output.WriteFloat(HeatingGasFlowLpermin);
      }
      if (DetectorHVkV != 0F) {
        output.WriteRawTag(213, 5);
        output.WriteFloat(DetectorHVkV);
      }
      if (DetectorHVkVForAT != 0F) {
        output.WriteRawTag(165, 6);
        output.WriteFloat(DetectorHVkVForAT);
      }
      if (RodModePositive != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        // Field 120 as a varint is 120 × 8 + 0 = 960, which becomes the bytes 192 (64 plus the
        // continuation bit) and 7.
        output.WriteRawTag(192, 7);
        output.WriteEnum((int) RodModePositive);
      }
      if (RodModeNegative != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        // Field 130 gives 130 × 8 = 1040, which becomes the bytes 144 (16 plus the continuation
        // bit) and 8.
        output.WriteRawTag(144, 8);
        output.WriteEnum((int) RodModeNegative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SampleType != global::Calvetix.SYLEDOR.Device.SampleType.Positive) {
        // One tag byte plus the varint length of the enum number. Any tag of 128 or more, such as
        // those of the later fields, needs 2 bytes instead.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SampleType);
      }
      if (Q1RFCTemperatureC != 0F) {
        // Each non-zero float costs 2 tag bytes plus 4 fixed bytes. For example, with only
        // Q1RFCTemperatureC and DetectorHVkV non-zero and everything else at its default, the size
        // is 6 + 6 = 12.
        size += 2 + 4;
      }
      if (DlHeaterTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (HeatingGasHeaterTemperatureC != 0F) {
        size += 2 + 4;
      }
      if (NebulizingGasFlowLpermin != 0F) {
        size += 2 + 4;
      }
      if (DryingGasFlowLpermin != 0F) {
        size += 2 + 4;
      }
      if (HeatingGasFlowLpermin != 0F) {
        size += 2 + 4;
      }
      if (DetectorHVkV != 0F) {
        size += 2 + 4;
      }
      if (DetectorHVkVForAT != 0F) {
        size += 2 + 4;
      }
      if (RodModePositive != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        // The two-byte tag 192, 7 written by WriteTo accounts for the 2. The enum number is then
        // sized as a varint.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) RodModePositive);
      }
      if (RodModeNegative != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) RodModeNegative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TuningSettingParameter_CoMS other) {
      if (other == null) {
        return;
      }
      // A field is copied only when other holds a non-default value, so merging an all-default
      // message changes nothing.
      if (other.SampleType != global::Calvetix.SYLEDOR.Device.SampleType.Positive) {
        SampleType = other.SampleType;
      }
      if (other.Q1RFCTemperatureC != 0F) {
        Q1RFCTemperatureC = other.Q1RFCTemperatureC;
      }
      if (other.DlHeaterTemperatureC != 0F) {
        DlHeaterTemperatureC = other.DlHeaterTemperatureC;
      }
      if (other.HeatingGasHeaterTemperatureC != 0F) {
        HeatingGasHeaterTemperatureC = other.HeatingGasHeaterTemperatureC;
      }
      if (other.NebulizingGasFlowLpermin != 0F) {
        NebulizingGasFlowLpermin = other.NebulizingGasFlowLpermin;
      }
      if (other.DryingGasFlowLpermin != 0F) {
        DryingGasFlowLpermin = other.DryingGasFlowLpermin;
      }
      if (other.HeatingGasFlowLpermin != 0F) {
        HeatingGasFlowLpermin = other.HeatingGasFlowLpermin;
      }
      if (other.DetectorHVkV != 0F) {
        DetectorHVkV = other.DetectorHVkV;
      }
      if (other.DetectorHVkVForAT != 0F) {
        DetectorHVkVForAT = other.DetectorHVkVForAT;
      }
      if (other.RodModePositive != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        RodModePositive = other.RodModePositive;
      }
      if (other.RodModeNegative != global::Calvetix.SYLEDOR.RodPolarity.Positive) {
        RodModeNegative = other.RodModeNegative;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each case matches the full decoded tag, not the first byte; for example, 165 is the value
      // of the bytes 165, 1 written by WriteTo. If a scalar field repeats in the input, the last
      // occurrence wins. Unknown tags are skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            // ReadEnum returns an int, and the cast does not check it against the enum's defined
            // members, so an unrecognised number is kept as it is and written back out.
            sampleType_ = (global::Calvetix.SYLEDOR.Device.SampleType) input.ReadEnum();
            break;
          }
          case 165: {
            Q1RFCTemperatureC = input.ReadFloat();
            break;
          }
          case 245: {
            DlHeaterTemperatureC = input.ReadFloat();
            break;
          }
          // 325 is the decoded value of the two bytes 197, 2 that WriteTo emits for
          // HeatingGasHeaterTemperatureC.
          case 325: {
            HeatingGasHeaterTemperatureC = input.ReadFloat();
            break;
          }
          case 485: {
            NebulizingGasFlowLpermin = input.ReadFloat();
            break;
          }
          case 565: {
            DryingGasFlowLpermin = input.ReadFloat();
            break;
          }
          case 645: {
            HeatingGasFlowLpermin = input.ReadFloat();
            break;
          }
          case 725: {
            DetectorHVkV = input.ReadFloat();
            break;
          }
          case 805: {
            DetectorHVkVForAT = input.ReadFloat();
            break;
          }
          case 960: {
            // 960 is the decoded value of the bytes 192, 7, and 1040 below is the value of 144, 8.
            rodModePositive_ = (global::Calvetix.SYLEDOR.RodPolarity) input.ReadEnum();
            break;
          }
          case 1040: {
            rodModeNegative_ = (global::Calvetix.SYLEDOR.RodPolarity) input.ReadEnum();
            break;
          }
        }
      }
    }


    /// <summary>
    /// The factory uses the default constructor, so any field absent from the parsed input keeps
    /// its default of 0F or Positive.
    /// </summary>
    private static readonly pb::MessageParser<TuningSettingParameter_CoMS> _parser = new pb::MessageParser<TuningSettingParameter_CoMS>(() => new TuningSettingParameter_CoMS());
  }

}

#endregion Designer generated code
