/*
 * Holds the results of two maintenance inspections, auto-tuning with eight result elements and
 * background gas measurement with two, as Protocol Buffers messages. Each class keeps its elements
 * in private fields that the constructor fills with empty instances, and exposes them through
 * plain properties. WriteTo and CalculateSize walk the non-null fields in ascending field-number
 * order, and MergeFrom reads the same tags back into those fields, so the three must stay in step.
 * OverAllResult folds the element results into one verdict: success when all succeeded, else the
 * first failed result in field order, else NotInspected. Clear resets every element in place
 * instead of replacing it.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.MaintenanceTool {
  /// <summary>
  ///オートチューニング結果を表す。
  /// </summary>
  public sealed class AutoTuningInspectionResults : pb::IMessage<AutoTuningInspectionResults> {
    /// <summary>Field number for the "InterfaceCurrentUA" field.</summary>
    public const int InterfaceCurrentUAFieldNumber = 20;
    /// <summary>
    /// Field 20, written under tag 162 (20*8+2, wire type 2 for a length-delimited message). It
    /// starts as an empty element from OnConstruction, but the setter also accepts null, and the
    /// serialization, hashing and copy code then skip it.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement interfaceCurrentUA_;
    /// <summary>
    /// 改善策: IFキャピラリーカット/インレットチューブ研磨/２ｍｍターボランスAssy洗浄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement InterfaceCurrentUA {
      get { return interfaceCurrentUA_; }
      // Stores the caller's instance itself without cloning it, so later changes made through the
      // caller's reference show up in this message.
      set {
        interfaceCurrentUA_ = value;
      }
    }

    /// <summary>Field number for the "DetectorHvKVPositive" field.</summary>
    public const int DetectorHvKVPositiveFieldNumber = 30;
    /// <summary>
    /// Field 30, tag 242 (30*8+2), written as the varint bytes 242,1.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement detectorHvKVPositive_;
    /// <summary>
    /// 改善策: コンバージョンダイノードの清掃、ダイノード交換
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement DetectorHvKVPositive {
      get { return detectorHvKVPositive_; }
      set {
        detectorHvKVPositive_ = value;
      }
    }

    /// <summary>Field number for the "PeakWidth" field.</summary>
    public const int PeakWidthFieldNumber = 40;
    /// <summary>
    /// Field 40, tag 322 (40*8+2), bytes 194,2. This field and the five after it hold
    /// CheckResultElement rather than ValueResultElement. Both types are used here only through
    /// Result, Clear, Clone and MergeFrom.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement peakWidth_;
    /// <summary>
    /// 改善策: 装置の部品調整
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement PeakWidth {
      get { return peakWidth_; }
      set {
        peakWidth_ = value;
      }
    }

    /// <summary>Field number for the "LowMassAccuracy" field.</summary>
    public const int LowMassAccuracyFieldNumber = 50;
    /// <summary>
    /// Field 50, tag 402, bytes 146,3.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement lowMassAccuracy_;
    /// <summary>
    /// 改善策: 800Da-chEQ-3付近のピークチューニング
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement LowMassAccuracy {
      get { return lowMassAccuracy_; }
      set {
        lowMassAccuracy_ = value;
      }
    }

    /// <summary>Field number for the "HighMassAccuracy" field.</summary>
    public const int HighMassAccuracyFieldNumber = 60;
    /// <summary>
    /// Field 60, tag 482, bytes 226,3.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement highMassAccuracy_;
    /// <summary>
    /// 改善策: 800Da-chEQ-3付近のピークチューニング
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement HighMassAccuracy {
      get { return highMassAccuracy_; }
      set {
        highMassAccuracy_ = value;
      }
    }

    /// <summary>Field number for the "PeakShape" field.</summary>
    public const int PeakShapeFieldNumber = 70;
    /// <summary>
    /// Field 70, tag 562, bytes 178,4.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement peakShape_;
    /// <summary>
    /// 改善策: 装置の部品調整
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement PeakShape {
      get { return peakShape_; }
      set {
        peakShape_ = value;
      }
    }

    /// <summary>Field number for the "PeakShapeValleyHeight" field.</summary>
    public const int PeakShapeValleyHeightFieldNumber = 80;
    /// <summary>
    /// Field 80, tag 642, bytes 130,5.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement peakShapeValleyHeight_;
    /// <summary>
    /// 改善策: 装置の部品調整
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement PeakShapeValleyHeight {
      get { return peakShapeValleyHeight_; }
      set {
        peakShapeValleyHeight_ = value;
      }
    }

    /// <summary>Field number for the "PeakShapeIntensityRate" field.</summary>
    public const int PeakShapeIntensityRateFieldNumber = 90;
    /// <summary>
    /// Field 90, tag 722, bytes 210,5.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement peakShapeIntensityRate_;
    /// <summary>
    /// 改善策: 装置の部品調整
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement PeakShapeIntensityRate {
      get { return peakShapeIntensityRate_; }
      set {
        peakShapeIntensityRate_ = value;
      }
    }

    #region IMessage
    /// <summary>
    /// 結果のオーバーオールの判定結果
    /// </summary>
    public InspectionResult OverAllResult {
      get {
        // Reads Result from all eight elements directly, so each must be set. On failure it
        // returns the failed element's own value rather than a generic one, so the kind of failure
        // passes through. Checks run in field order: if both PeakWidth and DetectorHvKVPositive
        // failed, DetectorHvKVPositive's result wins. If none failed but at least one did not
        // succeed, the answer is NotInspected, even when the other seven succeeded.
        return InterfaceCurrentUA.Result.IsSucceeded() && DetectorHvKVPositive.Result.IsSucceeded() && PeakWidth.Result.IsSucceeded() && LowMassAccuracy.Result.IsSucceeded() && HighMassAccuracy.Result.IsSucceeded() && PeakShape.Result.IsSucceeded() && PeakShapeValleyHeight.Result.IsSucceeded() && PeakShapeIntensityRate.Result.IsSucceeded()
          ? InspectionResult.Success
          : ((InterfaceCurrentUA.Result.IsFailed() || DetectorHvKVPositive.Result.IsFailed() || PeakWidth.Result.IsFailed() || LowMassAccuracy.Result.IsFailed() || HighMassAccuracy.Result.IsFailed() || PeakShape.Result.IsFailed() || PeakShapeValleyHeight.Result.IsFailed() || PeakShapeIntensityRate.Result.IsFailed())
              ? (InterfaceCurrentUA.Result.IsFailed() ? InterfaceCurrentUA.Result : (DetectorHvKVPositive.Result.IsFailed() ? DetectorHvKVPositive.Result : (PeakWidth.Result.IsFailed() ? PeakWidth.Result : (LowMassAccuracy.Result.IsFailed() ? LowMassAccuracy.Result : (HighMassAccuracy.Result.IsFailed() ? HighMassAccuracy.Result : (PeakShape.Result.IsFailed() ? PeakShape.Result : (PeakShapeValleyHeight.Result.IsFailed() ? PeakShapeValleyHeight.Result : PeakShapeIntensityRate.Result)))))))
              : InspectionResult.NotInspected);
      }
    }

    /// <summary>
    /// 保持データをクリアする。
    /// </summary>
    public void Clear() {
      // Clears each element in place and keeps the same instances, so any outside reference to an
      // element sees the cleared state. All eight must be non-null.
      this.InterfaceCurrentUA.Clear();
      this.DetectorHvKVPositive.Clear();
      this.PeakWidth.Clear();
      this.LowMassAccuracy.Clear();
      this.HighMassAccuracy.Clear();
      this.PeakShape.Clear();
      this.PeakShapeValleyHeight.Clear();
      this.PeakShapeIntensityRate.Clear();
    }

    /// <summary>
    /// The factory uses the parameterless constructor, so every parsed message starts with all
    /// eight elements allocated before the input is merged in.
    /// </summary>
    private static readonly pb::MessageParser<AutoTuningInspectionResults> _parser = new pb::MessageParser<AutoTuningInspectionResults>(() => new AutoTuningInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AutoTuningInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position in the reflection class's message list. The index must
      // match where this message sits in that file descriptor.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningInspectionResults() {
      // Allocates the empty elements. The copy constructor also runs this through this() before
      // overwriting the fields.
      OnConstruction();
    }

    private void OnConstruction() {
      // Every field starts non-null, so a fresh instance already works with OverAllResult and
      // Clear. WriteTo tests for null, not emptiness, so a fresh instance serializes all eight
      // fields, each with its tag and length prefix.
      interfaceCurrentUA_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
      detectorHvKVPositive_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
      peakWidth_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      lowMassAccuracy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      highMassAccuracy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      peakShape_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      peakShapeValleyHeight_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
      peakShapeIntensityRate_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningInspectionResults(AutoTuningInspectionResults other) : this() {
      // Each field takes the other message's element Clone(), or null where the other has null.
      // The copy therefore shares no element instance with the source, and the empty elements made
      // by this() are discarded.
      interfaceCurrentUA_ = other.interfaceCurrentUA_ != null ? other.InterfaceCurrentUA.Clone() : null;
      detectorHvKVPositive_ = other.detectorHvKVPositive_ != null ? other.DetectorHvKVPositive.Clone() : null;
      peakWidth_ = other.peakWidth_ != null ? other.PeakWidth.Clone() : null;
      lowMassAccuracy_ = other.lowMassAccuracy_ != null ? other.LowMassAccuracy.Clone() : null;
      highMassAccuracy_ = other.highMassAccuracy_ != null ? other.HighMassAccuracy.Clone() : null;
      peakShape_ = other.peakShape_ != null ? other.PeakShape.Clone() : null;
      peakShapeValleyHeight_ = other.peakShapeValleyHeight_ != null ? other.PeakShapeValleyHeight.Clone() : null;
      peakShapeIntensityRate_ = other.peakShapeIntensityRate_ != null ? other.PeakShapeIntensityRate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AutoTuningInspectionResults Clone() {
      return new AutoTuningInspectionResults(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast gives null for any other type, which the typed overload then rejects.
      return Equals(other as AutoTuningInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AutoTuningInspectionResults other) {
      // A null argument is never equal. The same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal, and otherwise calls
      // the element's Equals. The same eight fields are compared that GetHashCode combines.
      if (!object.Equals(InterfaceCurrentUA, other.InterfaceCurrentUA)) return false;
      if (!object.Equals(DetectorHvKVPositive, other.DetectorHvKVPositive)) return false;
      if (!object.Equals(PeakWidth, other.PeakWidth)) return false;
      if (!object.Equals(LowMassAccuracy, other.LowMassAccuracy)) return false;
      if (!object.Equals(HighMassAccuracy, other.HighMassAccuracy)) return false;
      if (!object.Equals(PeakShape, other.PeakShape)) return false;
      if (!object.Equals(PeakShapeValleyHeight, other.PeakShapeValleyHeight)) return false;
      if (!object.Equals(PeakShapeIntensityRate, other.PeakShapeIntensityRate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-null element. Equal messages therefore hash
      // equally. Null fields add nothing, so a message with all fields null hashes to 1.
      int hash = 1;
      if (interfaceCurrentUA_ != null) hash ^= InterfaceCurrentUA.GetHashCode();
      if (detectorHvKVPositive_ != null) hash ^= DetectorHvKVPositive.GetHashCode();
      if (peakWidth_ != null) hash ^= PeakWidth.GetHashCode();
      if (lowMassAccuracy_ != null) hash ^= LowMassAccuracy.GetHashCode();
      if (highMassAccuracy_ != null) hash ^= HighMassAccuracy.GetHashCode();
      if (peakShape_ != null) hash ^= PeakShape.GetHashCode();
      if (peakShapeValleyHeight_ != null) hash ^= PeakShapeValleyHeight.GetHashCode();
      if (peakShapeIntensityRate_ != null) hash ^= PeakShapeIntensityRate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (interfaceCurrentUA_ != null) {
        // 162 does not fit in seven bits, so its varint form is two bytes: 162 & 127 = 34, plus
        // the continuation bit gives 162, and 162 >> 7 gives 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(InterfaceCurrentUA);
      }
      if (detectorHvKVPositive_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(DetectorHvKVPositive);
      }
      if (peakWidth_ != null) {
        output.WriteRawTag(194, 2);
        output.WriteMessage(PeakWidth);
      }
      if (lowMassAccuracy_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(LowMassAccuracy);
      }
      if (highMassAccuracy_ != null) {
        output.WriteRawTag(226, 3);
        output.WriteMessage(HighMassAccuracy);
      }
      if (peakShape_ != null) {
        output.WriteRawTag(178, 4);
        output.WriteMessage(PeakShape);
      }
      if (peakShapeValleyHeight_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(PeakShapeValleyHeight);
      }
      if (peakShapeIntensityRate_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(PeakShapeIntensityRate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every tag in this class lies between 128 and 16383, so each takes exactly 2 varint bytes.
      // ComputeMessageSize adds the length prefix to the element's body size. Any change to
      // WriteTo needs the same change here.
      int size = 0;
      if (interfaceCurrentUA_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InterfaceCurrentUA);
      }
      if (detectorHvKVPositive_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DetectorHvKVPositive);
      }
      if (peakWidth_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakWidth);
      }
      if (lowMassAccuracy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LowMassAccuracy);
      }
      if (highMassAccuracy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HighMassAccuracy);
      }
      if (peakShape_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakShape);
      }
      if (peakShapeValleyHeight_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakShapeValleyHeight);
      }
      if (peakShapeIntensityRate_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PeakShapeIntensityRate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AutoTuningInspectionResults other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Only fields present in other affect this message. An absent target element is created
      // first, then the source is merged into it rather than assigned, so this message never holds
      // other's instance.
      if (other.interfaceCurrentUA_ != null) {
        if (interfaceCurrentUA_ == null) {
          interfaceCurrentUA_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
        }
        InterfaceCurrentUA.MergeFrom(other.InterfaceCurrentUA);
      }
      if (other.detectorHvKVPositive_ != null) {
        if (detectorHvKVPositive_ == null) {
          detectorHvKVPositive_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
        }
        DetectorHvKVPositive.MergeFrom(other.DetectorHvKVPositive);
      }
      if (other.peakWidth_ != null) {
        if (peakWidth_ == null) {
          peakWidth_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        PeakWidth.MergeFrom(other.PeakWidth);
      }
      if (other.lowMassAccuracy_ != null) {
        if (lowMassAccuracy_ == null) {
          lowMassAccuracy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        LowMassAccuracy.MergeFrom(other.LowMassAccuracy);
      }
      if (other.highMassAccuracy_ != null) {
        if (highMassAccuracy_ == null) {
          highMassAccuracy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        HighMassAccuracy.MergeFrom(other.HighMassAccuracy);
      }
      if (other.peakShape_ != null) {
        if (peakShape_ == null) {
          peakShape_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        PeakShape.MergeFrom(other.PeakShape);
      }
      if (other.peakShapeValleyHeight_ != null) {
        if (peakShapeValleyHeight_ == null) {
          peakShapeValleyHeight_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        PeakShapeValleyHeight.MergeFrom(other.PeakShapeValleyHeight);
      }
      if (other.peakShapeIntensityRate_ != null) {
        if (peakShapeIntensityRate_ == null) {
          peakShapeIntensityRate_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
        }
        PeakShapeIntensityRate.MergeFrom(other.PeakShapeIntensityRate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unrecognized tag, including a known field number sent with a different wire
            // type, is skipped. Nothing stores it, so it is lost if the message is written out
            // again.
            input.SkipLastField();
            break;
          // Field 20 as a length-delimited message. If the field appears more than once in the
          // input, each occurrence is read into the same instance.
          case 162: {
            if (interfaceCurrentUA_ == null) {
              interfaceCurrentUA_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
            }
            input.ReadMessage(interfaceCurrentUA_);
            break;
          }
          // Field 30.
          case 242: {
            if (detectorHvKVPositive_ == null) {
              detectorHvKVPositive_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
            }
            input.ReadMessage(detectorHvKVPositive_);
            break;
          }
          // Field 40.
          case 322: {
            if (peakWidth_ == null) {
              peakWidth_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(peakWidth_);
            break;
          }
          // Field 50.
          case 402: {
            if (lowMassAccuracy_ == null) {
              lowMassAccuracy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(lowMassAccuracy_);
            break;
          }
          // Field 60.
          case 482: {
            if (highMassAccuracy_ == null) {
              highMassAccuracy_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(highMassAccuracy_);
            break;
          }
          // Field 70.
          case 562: {
            if (peakShape_ == null) {
              peakShape_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(peakShape_);
            break;
          }
          // Field 80.
          case 642: {
            if (peakShapeValleyHeight_ == null) {
              peakShapeValleyHeight_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(peakShapeValleyHeight_);
            break;
          }
          // Field 90.
          case 722: {
            if (peakShapeIntensityRate_ == null) {
              peakShapeIntensityRate_ = new global::Calvetix.SYLEDOR.MaintenanceTool.CheckResultElement();
            }
            input.ReadMessage(peakShapeIntensityRate_);
            break;
          }
        }
      }
    }

    #endregion
  }
  /// <summary>
  ///背景ガス測定の結果を表す。
  /// </summary>
  public sealed class BackgroundInspectionResults : pb::IMessage<BackgroundInspectionResults> {
    /// <summary>Field number for the "Positive" field.</summary>
    public const int PositiveFieldNumber = 10;
    /// <summary>
    /// Field 10, tag 82 (10*8+2). Because 82 is below 128, its tag takes a single byte.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement positive_;
    /// <summary>
    /// 改善策: クリーニング
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement Positive {
      get { return positive_; }
      set {
        positive_ = value;
      }
    }

    /// <summary>Field number for the "Negative" field.</summary>
    public const int NegativeFieldNumber = 20;
    /// <summary>
    /// Field 20, tag 162, written as bytes 162,1. This is the same tag as InterfaceCurrentUA above,
    /// since tags are scoped to each message.
    /// </summary>
    private global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement negative_;
    /// <summary>
    /// 改善策: クリーニング
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement Negative {
      get { return negative_; }
      set {
        negative_ = value;
      }
    }

    #region IMessage
    /// <summary>
    /// 結果のオーバーオールの判定結果
    /// </summary>
    public InspectionResult OverAllResult {
      get {
        // Positive takes precedence. If Positive failed, its result is returned whatever Negative
        // holds. If Positive succeeded and Negative is neither succeeded nor failed, the result is
        // NotInspected. Both elements must be non-null.
        return Positive.Result.IsSucceeded() && Negative.Result.IsSucceeded()
          ? InspectionResult.Success
          : ((Positive.Result.IsFailed() || Negative.Result.IsFailed())
              ? (Positive.Result.IsFailed() ? Positive.Result : Negative.Result)
              : InspectionResult.NotInspected);
      }
    }

    /// <summary>
    /// 保持データをクリアする。
    /// </summary>
    public void Clear() {
      // Resets both elements in place and keeps the same instances.
      this.Positive.Clear();
      this.Negative.Clear();
    }

    /// <summary>
    /// Parsed messages start with both elements allocated by the parameterless constructor.
    /// </summary>
    private static readonly pb::MessageParser<BackgroundInspectionResults> _parser = new pb::MessageParser<BackgroundInspectionResults>(() => new BackgroundInspectionResults());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BackgroundInspectionResults> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Positional lookup in the same reflection list; the index must match this message's place
      // there.
      get { return global::Calvetix.SYLEDOR.MaintenanceTool.SYLEDORInspectionResultReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BackgroundInspectionResults() {
      OnConstruction();
    }

    private void OnConstruction() {
      // Both fields start non-null, so a fresh instance writes both fields as empty messages.
      positive_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
      negative_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BackgroundInspectionResults(BackgroundInspectionResults other) : this() {
      // Replaces the empty elements made by this() with clones of other's elements, or null where
      // other has null.
      positive_ = other.positive_ != null ? other.Positive.Clone() : null;
      negative_ = other.negative_ != null ? other.Negative.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BackgroundInspectionResults Clone() {
      return new BackgroundInspectionResults(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BackgroundInspectionResults);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BackgroundInspectionResults other) {
      // Null is never equal; the same reference is always equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the same two fields that GetHashCode combines.
      if (!object.Equals(Positive, other.Positive)) return false;
      if (!object.Equals(Negative, other.Negative)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as above: 1 XOR each non-null element's hash.
      int hash = 1;
      if (positive_ != null) hash ^= Positive.GetHashCode();
      if (negative_ != null) hash ^= Negative.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (positive_ != null) {
        // One-byte tag for field 10, so the matching size term below uses 1 rather than 2.
        output.WriteRawTag(82);
        output.WriteMessage(Positive);
      }
      if (negative_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Negative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (positive_ != null) {
        // 1 byte for tag 82 and 2 for tag 162, each plus the length-prefixed body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Positive);
      }
      if (negative_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Negative);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BackgroundInspectionResults other) {
      // A null source is a no-op. Absent target elements are created, then merged into.
      if (other == null) {
        return;
      }
      if (other.positive_ != null) {
        if (positive_ == null) {
          positive_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
        }
        Positive.MergeFrom(other.Positive);
      }
      if (other.negative_ != null) {
        if (negative_ == null) {
          negative_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
        }
        Negative.MergeFrom(other.Negative);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. Unknown tags are skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Field 10 as a length-delimited message. Repeated occurrences merge into the same
          // instance.
          case 82: {
            if (positive_ == null) {
              positive_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
            }
            input.ReadMessage(positive_);
            break;
          }
          // Field 20 as a length-delimited message.
          case 162: {
            if (negative_ == null) {
              negative_ = new global::Calvetix.SYLEDOR.MaintenanceTool.ValueResultElement();
            }
            input.ReadMessage(negative_);
            break;
          }
        }
      }
    }

    #endregion
  }
}
