/*
 * Defines a serializable settings record for switching CI gas, whose fields cover the initial,
 * maximum and minimum target flow in ml/min, the stability band, the ready, error and valve wait
 * times, the MFC command type and the types of two gases. It implements the protobuf IMessage
 * contract, so WriteTo and CalculateSize serialize it, while the static Parser and the two
 * MergeFrom overloads rebuild it. Every field follows proto3 rules: a zero value counts as unset,
 * is left out of the encoding, is skipped by hashing and cannot overwrite a value during a merge.
 * Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom methods must each list all ten
 * fields, or copies and round trips will drift apart.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA.Device {

  /// <summary>CI　ガス切り替え　設定情報
  /// </summary>
  public sealed class CIGasConfigurationMSNT : pb::IMessage<CIGasConfigurationMSNT> {
    /// <summary>
    /// The factory gives the parser a fresh instance with every field at zero, and the parser then
    /// fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CIGasConfigurationMSNT> _parser = new pb::MessageParser<CIGasConfigurationMSNT>(() => new CIGasConfigurationMSNT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CIGasConfigurationMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 selects this message from the reflection file descriptor, so it must match this
      // message's position in that descriptor's message list, or reflection and JSON formatting
      // will describe the wrong type.
      get { return global::Calvetix.MIVILIA.Device.MIVILIAFirmwareConfigurationReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CIGasConfigurationMSNT() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CIGasConfigurationMSNT(CIGasConfigurationMSNT other) : this() {
      // All ten fields are floats, uints or enums, which are value types, so this field-by-field
      // copy leaves the new instance sharing no mutable state with the source.
      initTargetFlowMLMin_ = other.initTargetFlowMLMin_;
      targetFlowMaxMLMin_ = other.targetFlowMaxMLMin_;
      targetFlowMinMLMin_ = other.targetFlowMinMLMin_;
      gasReadyWidthPercent_ = other.gasReadyWidthPercent_;
      readyTimeSec_ = other.readyTimeSec_;
      errorTimeSec_ = other.errorTimeSec_;
      valveWaitTimeMsec_ = other.valveWaitTimeMsec_;
      mFCType_ = other.mFCType_;
      gas1Type_ = other.gas1Type_;
      gas2Type_ = other.gas2Type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CIGasConfigurationMSNT Clone() {
      // Because the copy constructor copies value-type fields only, the clone can be changed
      // freely without affecting this instance.
      return new CIGasConfigurationMSNT(this);
    }

    /// <summary>Field number for the "InitTargetFlowMLMin" field.</summary>
    public const int InitTargetFlowMLMinFieldNumber = 10;
    /// <summary>
    /// The float defaults to 0, and 0 also means absent on the wire, so a flow of exactly 0 ml/min
    /// cannot be told apart from a flow that was never set.
    /// </summary>
    private float initTargetFlowMLMin_;

    /// <summary>
    /// 初期目標払い出し流量
    /// 分単位[ml/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float InitTargetFlowMLMin {
      get { return initTargetFlowMLMin_; }
      set {
        initTargetFlowMLMin_ = value;
      }
    }

    /// <summary>Field number for the "TargetFlowMaxMLMin" field.</summary>
    public const int TargetFlowMaxMLMinFieldNumber = 20;
    private float targetFlowMaxMLMin_;

    /// <summary>
    /// 目標払い出し流量：上限値
    /// 分単位[ml/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFlowMaxMLMin {
      get { return targetFlowMaxMLMin_; }
      set {
        targetFlowMaxMLMin_ = value;
      }
    }

    /// <summary>Field number for the "TargetFlowMinMLMin" field.</summary>
    public const int TargetFlowMinMLMinFieldNumber = 30;
    private float targetFlowMinMLMin_;

    /// <summary>
    /// 目標払い出し流量：下限値
    /// 分単位[ml/min]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TargetFlowMinMLMin {
      get { return targetFlowMinMLMin_; }
      set {
        targetFlowMinMLMin_ = value;
      }
    }

    /// <summary>Field number for the "GasReadyWidthPercent" field.</summary>
    public const int GasReadyWidthPercentFieldNumber = 41;
    /// <summary>
    /// This is encoded as a varint, so the 1 to 10 range from the doc comment takes one byte, but
    /// the setter stores whatever uint it is given.
    /// </summary>
    private uint gasReadyWidthPercent_;

    /// <summary>
    /// ガス安定と判定するレンジ
    /// 1-10[%]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GasReadyWidthPercent {
      get { return gasReadyWidthPercent_; }
      set {
        gasReadyWidthPercent_ = value;
      }
    }

    /// <summary>Field number for the "ReadyTimeSec" field.</summary>
    public const int ReadyTimeSecFieldNumber = 50;
    private uint readyTimeSec_;

    /// <summary>
    /// ガスレディ（流量安定）時間
    /// 秒単位
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReadyTimeSec {
      get { return readyTimeSec_; }
      set {
        readyTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "ErrorTimeSec" field.</summary>
    public const int ErrorTimeSecFieldNumber = 60;
    private uint errorTimeSec_;

    /// <summary>
    /// エラー判定時間
    /// ガスレディ後（流量安定後）
    /// エラー発生までの許容時間[sec]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ErrorTimeSec {
      get { return errorTimeSec_; }
      set {
        errorTimeSec_ = value;
      }
    }

    /// <summary>Field number for the "ValveWaitTimeMsec" field.</summary>
    public const int ValveWaitTimeMsecFieldNumber = 70;
    private uint valveWaitTimeMsec_;

    /// <summary>
    /// バルブウェイト時間
    /// バルブ切り替えに要する時間(ms)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ValveWaitTimeMsec {
      get { return valveWaitTimeMsec_; }
      set {
        valveWaitTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "MFCType" field.</summary>
    public const int MFCTypeFieldNumber = 80;
    /// <summary>
    /// Enum fields default to the member whose number is 0, and that value is omitted from output
    /// just like a numeric zero.
    /// </summary>
    private global::Calvetix.MIVILIA.Device.MFCType mFCType_;

    /// <summary>
    /// MFC制御コマンドタイプ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.MFCType MFCType {
      get { return mFCType_; }
      set {
        mFCType_ = value;
      }
    }

    /// <summary>Field number for the "Gas1Type" field.</summary>
    public const int Gas1TypeFieldNumber = 90;
    private global::Calvetix.MIVILIA.Device.CiGasType gas1Type_;

    /// <summary>
    /// CIGasタイプ
    /// ガス１
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CiGasType Gas1Type {
      get { return gas1Type_; }
      set {
        gas1Type_ = value;
      }
    }

    /// <summary>Field number for the "Gas2Type" field.</summary>
    public const int Gas2TypeFieldNumber = 100;
    private global::Calvetix.MIVILIA.Device.CiGasType gas2Type_;

    /// <summary>
    /// ガス２
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.MIVILIA.Device.CiGasType Gas2Type {
      get { return gas2Type_; }
      set {
        gas2Type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any object of another type into null, which the typed overload below
      // rejects with false.
      return Equals(other as CIGasConfigurationMSNT);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CIGasConfigurationMSNT other) {
      // Null is never equal to an instance; identical references short-circuit before any field is
      // compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order with ==/!=, so the first differing field decides
      // the result.
      if (InitTargetFlowMLMin != other.InitTargetFlowMLMin) return false;
      if (TargetFlowMaxMLMin != other.TargetFlowMaxMLMin) return false;
      if (TargetFlowMinMLMin != other.TargetFlowMinMLMin) return false;
      if (GasReadyWidthPercent != other.GasReadyWidthPercent) return false;
      if (ReadyTimeSec != other.ReadyTimeSec) return false;
      if (ErrorTimeSec != other.ErrorTimeSec) return false;
      if (ValveWaitTimeMsec != other.ValveWaitTimeMsec) return false;
      if (MFCType != other.MFCType) return false;
      if (Gas1Type != other.Gas1Type) return false;
      if (Gas2Type != other.Gas2Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting from 1, each non-zero field's hash is XORed in. Zero fields are skipped, so an
      // empty message hashes to 1, and equal messages always hash alike.
      int hash = 1;
      if (InitTargetFlowMLMin != 0F) hash ^= InitTargetFlowMLMin.GetHashCode();
      if (TargetFlowMaxMLMin != 0F) hash ^= TargetFlowMaxMLMin.GetHashCode();
      if (TargetFlowMinMLMin != 0F) hash ^= TargetFlowMinMLMin.GetHashCode();
      if (GasReadyWidthPercent != 0) hash ^= GasReadyWidthPercent.GetHashCode();
      if (ReadyTimeSec != 0) hash ^= ReadyTimeSec.GetHashCode();
      if (ErrorTimeSec != 0) hash ^= ErrorTimeSec.GetHashCode();
      if (ValveWaitTimeMsec != 0) hash ^= ValveWaitTimeMsec.GetHashCode();
      if (MFCType != 0) hash ^= MFCType.GetHashCode();
      if (Gas1Type != 0) hash ^= Gas1Type.GetHashCode();
      if (Gas2Type != 0) hash ^= Gas2Type.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // The diagnostic formatter renders the message as JSON text, and fields at zero are left out
      // just as they are on the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and only those that are non-zero. Tag
      // 85 is (10 << 3) | 5, meaning field 10 with wire type 5, a fixed 32-bit float.
      if (InitTargetFlowMLMin != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(InitTargetFlowMLMin);
      }
      if (TargetFlowMaxMLMin != 0F) {
        // Field 20 with wire type 5 gives tag 165, which needs two varint bytes: 165 & 127 | 128 =
        // 165, followed by 165 >> 7 = 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(TargetFlowMaxMLMin);
      }
      if (TargetFlowMinMLMin != 0F) {
        output.WriteRawTag(245, 1);
        output.WriteFloat(TargetFlowMinMLMin);
      }
      if (GasReadyWidthPercent != 0) {
        // Field 41 with wire type 0 gives 328. Its varint bytes are 328 & 127 | 128 = 200 and 328
        // >> 7 = 2.
        output.WriteRawTag(200, 2);
        output.WriteUInt32(GasReadyWidthPercent);
      }
      if (ReadyTimeSec != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(ReadyTimeSec);
      }
      if (ErrorTimeSec != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(ErrorTimeSec);
      }
      if (ValveWaitTimeMsec != 0) {
        output.WriteRawTag(176, 4);
        output.WriteUInt32(ValveWaitTimeMsec);
      }
      if (MFCType != 0) {
        // An enum is written as its underlying int in varint form, so a value outside the named
        // members is still emitted as its number.
        output.WriteRawTag(128, 5);
        output.WriteEnum((int) MFCType);
      }
      if (Gas1Type != 0) {
        output.WriteRawTag(208, 5);
        output.WriteEnum((int) Gas1Type);
      }
      if (Gas2Type != 0) {
        output.WriteRawTag(160, 6);
        output.WriteEnum((int) Gas2Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The result must equal the byte count WriteTo produces, because callers use it to size
      // buffers and length prefixes.
      int size = 0;
      if (InitTargetFlowMLMin != 0F) {
        // One tag byte plus four fixed bytes: field 10's tag of 85 fits in a single varint byte.
        size += 1 + 4;
      }
      if (TargetFlowMaxMLMin != 0F) {
        // Two tag bytes plus four fixed bytes, because tag 165 exceeds 127 and so needs a second
        // varint byte.
        size += 2 + 4;
      }
      if (TargetFlowMinMLMin != 0F) {
        size += 2 + 4;
      }
      if (GasReadyWidthPercent != 0) {
        // Example: with GasReadyWidthPercent = 5 this adds 2 + 1 = 3 bytes. With ReadyTimeSec =
        // 300 the next branch adds 2 + 2 = 4, since 300 needs two varint bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(GasReadyWidthPercent);
      }
      if (ReadyTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ReadyTimeSec);
      }
      if (ErrorTimeSec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ErrorTimeSec);
      }
      if (ValveWaitTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ValveWaitTimeMsec);
      }
      if (MFCType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MFCType);
      }
      if (Gas1Type != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Gas1Type);
      }
      if (Gas2Type != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Gas2Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CIGasConfigurationMSNT other) {
      // Merging a null message is a no-op, and the current values stay unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero source fields overwrite this instance's fields, so a merge can never reset a
      // field back to 0.
      if (other.InitTargetFlowMLMin != 0F) {
        InitTargetFlowMLMin = other.InitTargetFlowMLMin;
      }
      if (other.TargetFlowMaxMLMin != 0F) {
        TargetFlowMaxMLMin = other.TargetFlowMaxMLMin;
      }
      if (other.TargetFlowMinMLMin != 0F) {
        TargetFlowMinMLMin = other.TargetFlowMinMLMin;
      }
      if (other.GasReadyWidthPercent != 0) {
        GasReadyWidthPercent = other.GasReadyWidthPercent;
      }
      if (other.ReadyTimeSec != 0) {
        ReadyTimeSec = other.ReadyTimeSec;
      }
      if (other.ErrorTimeSec != 0) {
        ErrorTimeSec = other.ErrorTimeSec;
      }
      if (other.ValveWaitTimeMsec != 0) {
        ValveWaitTimeMsec = other.ValveWaitTimeMsec;
      }
      if (other.MFCType != 0) {
        MFCType = other.MFCType;
      }
      if (other.Gas1Type != 0) {
        Gas1Type = other.Gas1Type;
      }
      if (other.Gas2Type != 0) {
        Gas2Type = other.Gas2Type;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a field number appears
      // more than once, the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
          default:
            // Unrecognised tags are skipped according to their wire type and are not stored, so
            // re-serializing this message drops them.
            input.SkipLastField();
            break;
          // The case labels are full tag values, not the byte sequences WriteTo emits: 165 and 245
          // arrive here as single uint values after varint decoding.
          case 85: {
            InitTargetFlowMLMin = input.ReadFloat();
            break;
          }
          case 165: {
            TargetFlowMaxMLMin = input.ReadFloat();
            break;
          }
          case 245: {
            TargetFlowMinMLMin = input.ReadFloat();
            break;
          }
          // 328 is (41 << 3) | 0, the varint form of field 41. WriteTo's bytes 200 and 2 decode
          // back to this value.
          case 328: {
            GasReadyWidthPercent = input.ReadUInt32();
            break;
          }
          case 400: {
            ReadyTimeSec = input.ReadUInt32();
            break;
          }
          case 480: {
            ErrorTimeSec = input.ReadUInt32();
            break;
          }
          case 560: {
            ValveWaitTimeMsec = input.ReadUInt32();
            break;
          }
          case 640: {
            // Enum fields are assigned to their backing fields directly, and the int cast keeps
            // any number, even one with no named member.
            mFCType_ = (global::Calvetix.MIVILIA.Device.MFCType) input.ReadEnum();
            break;
          }
          case 720: {
            gas1Type_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
            break;
          }
          case 800: {
            gas2Type_ = (global::Calvetix.MIVILIA.Device.CiGasType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
