using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.MaintenanceTool {
    /// <summary>
    /// その他検査結果
    /// </summary>
    public sealed class SN_OthersInspectionResults : global::Google.Protobuf.IMessage<SN_OthersInspectionResults> {
        /// <summary>
        /// Field numbers determine the tags in stored data. They must stay fixed, and they must
        /// match the tag constants in WriteTo, CalculateSize and the parsing switch.
        /// </summary>
        public const int SerialNumberEepromFieldNumber = 10;
        private CheckResultElement serialNumberEeprom_;
        public const int SerialNumberPlateFieldNumber = 20;
        private CheckResultElement serialNumberPlate_;
        public const int AccessoriesIncludingFieldNumber = 40;
        private CheckResultElement accessoriesIncluding_;
        public const int AppearanceCleanFieldNumber = 50;
        private CheckResultElement appearanceClean_;
        public const int AppearanceLabelFieldNumber = 60;
        private CheckResultElement appearanceLabel_;
        public const int AppearanceGapFieldNumber = 70;
        private CheckResultElement appearanceGap_;
        public const int AppearanceLooseScrewsFieldNumber = 80;
        private CheckResultElement appearanceLooseScrews_;
        public const int AppearanceCoverOpenCloseFieldNumber = 90;
        private CheckResultElement appearanceCoverOpenClose_;
        public const int AppearanceCorrectLabelPrintFieldNumber = 100;
        private CheckResultElement appearanceCorrectLabelPrint_;

        /// <summary>
        /// The factory runs the public constructor, so a parsed message starts with all nine
        /// elements non-null. Fields missing from the input stay as fresh elements rather than
        /// null.
        /// </summary>
        private static readonly global::Google.Protobuf.MessageParser<SN_OthersInspectionResults> _parser =
            new global::Google.Protobuf.MessageParser<SN_OthersInspectionResults>(() => new SN_OthersInspectionResults());

        /// <summary>
        /// 総合判定を取得します。
        /// </summary>
        public InspectionResult OverAllResult {
            // The verdict has three outcomes, checked in order: all nine succeeded, then any
            // failed, then not inspected. Every element is dereferenced, so none of the nine may
            // be null when this is read.
            get {
                // すべてSUCCESSの場合は総合判定：SUCCESS
                if (SerialNumberEeprom.Result.IsSucceeded() &&
                    SerialNumberPlate.Result.IsSucceeded() &&
                    AccessoriesIncluding.Result.IsSucceeded() &&
                    AppearanceLabel.Result.IsSucceeded() &&
                    AppearanceGap.Result.IsSucceeded() &&
                    AppearanceClean.Result.IsSucceeded() &&
                    AppearanceLooseScrews.Result.IsSucceeded() &&
                    AppearanceCoverOpenClose.Result.IsSucceeded() &&
                    AppearanceCorrectLabelPrint.Result.IsSucceeded()
                ) {
                    return InspectionResult.Success;
                    // 一つでもFAILEDがあれば総合判定：FAILED
                } else if (SerialNumberEeprom.Result.IsFailed() ||
                    SerialNumberPlate.Result.IsFailed() ||
                    AccessoriesIncluding.Result.IsFailed() ||
                    AppearanceLabel.Result.IsFailed() ||
                    AppearanceGap.Result.IsFailed() ||
                    AppearanceClean.Result.IsFailed() ||
                    AppearanceLooseScrews.Result.IsFailed() ||
                    AppearanceCoverOpenClose.Result.IsFailed() ||
                    AppearanceCorrectLabelPrint.Result.IsFailed()
                ) {
                    // FAILEDの優先順位：①本体シリアルはEEPROM ②本体シリアルはプレート ③同梱品 ④外観汚れ ⑤外観ネジ類 ⑥外観カバー ⑦外観ラベル印字 ⑧外観ラベル ⑨外観隙間 
                    if (SerialNumberEeprom.Result.IsFailed()) {
                        // A failure returns that element's own Result rather than a fixed failure
                        // value. When several checks fail, the order of this chain decides which
                        // value the caller sees, and it differs from the field-number order. For
                        // example, if both the EEPROM and plate checks fail, the EEPROM result
                        // wins.
                        return SerialNumberEeprom.Result;
                    } else if (SerialNumberPlate.Result.IsFailed()) {
                        return SerialNumberPlate.Result;
                    } else if (AccessoriesIncluding.Result.IsFailed()) {
                        return AccessoriesIncluding.Result;
                    } else if (AppearanceClean.Result.IsFailed()) {
                        return AppearanceClean.Result;
                    } else if (AppearanceLooseScrews.Result.IsFailed()) {
                        return AppearanceLooseScrews.Result;
                    } else if (AppearanceCoverOpenClose.Result.IsFailed()) {
                        return AppearanceCoverOpenClose.Result;
                    } else if (AppearanceCorrectLabelPrint.Result.IsFailed()) {
                        return AppearanceCorrectLabelPrint.Result;
                    } else if (AppearanceLabel.Result.IsFailed()) {
                        return AppearanceLabel.Result;
                    } else {
                        // No check is needed here. The outer branch guarantees at least one
                        // failure, and every other check has already been ruled out, so only the
                        // gap check can be the failed one.
                        return AppearanceGap.Result;
                    }
                    // 未検査を判定する。
                } else {
                    // This also covers mixes of succeeded and not-inspected checks with no
                    // failure. A single pending check keeps the whole verdict not inspected.
                    return InspectionResult.NotInspected;
                }
            }
        }

        /// <summary>
        /// その他検査結果要素を初期化します。
        /// </summary>
        public void Clear() {
            // Each element is reset in place, so references already held to these elements see the
            // cleared state. A null element would throw here.
            SerialNumberEeprom.Clear();
            SerialNumberPlate.Clear();
            AccessoriesIncluding.Clear();
            AppearanceClean.Clear();
            AppearanceLooseScrews.Clear();
            AppearanceCoverOpenClose.Clear();
            AppearanceCorrectLabelPrint.Clear();
            AppearanceLabel.Clear();
            AppearanceGap.Clear();
        }

        [DebuggerNonUserCode]
        public static global::Google.Protobuf.MessageParser<SN_OthersInspectionResults> Parser {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // This is the message's position within the descriptor file's message list. It has to
            // follow any reordering of messages there.
            get { return SYLEDORInspectionResultReflection.Descriptor.MessageTypes[22]; }
        }

        [DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public SN_OthersInspectionResults() {
            OnConstruction();
        }

        private void OnConstruction() {
            // All nine elements are created up front so that OverAllResult and Clear can
            // dereference them without null checks.
            SerialNumberEeprom = new CheckResultElement();
            SerialNumberPlate = new CheckResultElement();
            AccessoriesIncluding = new CheckResultElement();
            AppearanceClean = new CheckResultElement();
            AppearanceLooseScrews = new CheckResultElement();
            AppearanceCoverOpenClose = new CheckResultElement();
            AppearanceCorrectLabelPrint = new CheckResultElement();
            AppearanceLabel = new CheckResultElement();
            AppearanceGap = new CheckResultElement();
        }

        [DebuggerNonUserCode]
        public SN_OthersInspectionResults(SN_OthersInspectionResults other) : this() {
            // This runs after this() has already created fresh elements, then overwrites each one.
            // A null element in the source therefore becomes null in the copy. Non-null elements
            // are deep-copied through Clone, so the copy shares no element with the source.
            SerialNumberEeprom = other.serialNumberEeprom_ != null ? other.SerialNumberEeprom.Clone() : null;
            SerialNumberPlate = other.serialNumberPlate_ != null ? other.SerialNumberPlate.Clone() : null;
            AccessoriesIncluding = other.accessoriesIncluding_ != null ? other.AccessoriesIncluding.Clone() : null;
            AppearanceClean = other.appearanceClean_ != null ? other.AppearanceClean.Clone() : null;
            AppearanceLabel = other.appearanceLabel_ != null ? other.AppearanceLabel.Clone() : null;
            AppearanceGap = other.appearanceGap_ != null ? other.AppearanceGap.Clone() : null;
            AppearanceLooseScrews = other.appearanceLooseScrews_ != null ? other.AppearanceLooseScrews.Clone() : null;
            AppearanceCoverOpenClose = other.appearanceCoverOpenClose_ != null ? other.AppearanceCoverOpenClose.Clone() : null;
            AppearanceCorrectLabelPrint = other.appearanceCorrectLabelPrint_ != null ? other.AppearanceCorrectLabelPrint.Clone() : null;
        }

        [DebuggerNonUserCode]
        public SN_OthersInspectionResults Clone() {
            return new SN_OthersInspectionResults(this);
        }

        [DebuggerNonUserCode]
        public CheckResultElement SerialNumberEeprom {
            get { return serialNumberEeprom_; }
            // The setters accept null, which leaves the field unset for serialization but breaks
            // OverAllResult and Clear.
            set { serialNumberEeprom_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement SerialNumberPlate {
            get { return serialNumberPlate_; }
            set { serialNumberPlate_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AccessoriesIncluding {
            get { return accessoriesIncluding_; }
            set { accessoriesIncluding_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AppearanceClean {
            get { return appearanceClean_; }
            set { appearanceClean_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AppearanceLabel {
            get { return appearanceLabel_; }
            set { appearanceLabel_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AppearanceGap {
            get { return appearanceGap_; }
            set { appearanceGap_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AppearanceLooseScrews {
            get { return appearanceLooseScrews_; }
            set { appearanceLooseScrews_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AppearanceCoverOpenClose {
            get { return appearanceCoverOpenClose_; }
            set { appearanceCoverOpenClose_ = value; }
        }

        [DebuggerNonUserCode]
        public CheckResultElement AppearanceCorrectLabelPrint {
            get { return appearanceCorrectLabelPrint_; }
            set { appearanceCorrectLabelPrint_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as SN_OthersInspectionResults);
        }

        [DebuggerNonUserCode]
        public bool Equals(SN_OthersInspectionResults other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Elements are compared by value. Two null elements count as equal, and a null element
            // never equals a non-null one.
            if (!object.Equals(SerialNumberEeprom, other.SerialNumberEeprom)) return false;
            if (!object.Equals(SerialNumberPlate, other.SerialNumberPlate)) return false;
            if (!object.Equals(AccessoriesIncluding, other.AccessoriesIncluding)) return false;
            if (!object.Equals(AppearanceClean, other.AppearanceClean)) return false;
            if (!object.Equals(AppearanceLabel, other.AppearanceLabel)) return false;
            if (!object.Equals(AppearanceGap, other.AppearanceGap)) return false;
            if (!object.Equals(AppearanceLooseScrews, other.AppearanceLooseScrews)) return false;
            if (!object.Equals(AppearanceCoverOpenClose, other.AppearanceCoverOpenClose)) return false;
            if (!object.Equals(AppearanceCorrectLabelPrint, other.AppearanceCorrectLabelPrint)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode() {
            // The hash starts at 1 and skips null fields, so two equal messages produce the same
            // hash.
            int hash = 1;
            if (serialNumberEeprom_ != null) hash ^= SerialNumberEeprom.GetHashCode();
            if (serialNumberPlate_ != null) hash ^= SerialNumberPlate.GetHashCode();
            if (accessoriesIncluding_ != null) hash ^= AccessoriesIncluding.GetHashCode();
            if (appearanceClean_ != null) hash ^= AppearanceClean.GetHashCode();
            if (appearanceLabel_ != null) hash ^= AppearanceLabel.GetHashCode();
            if (appearanceGap_ != null) hash ^= AppearanceGap.GetHashCode();
            if (appearanceLooseScrews_ != null) hash ^= AppearanceLooseScrews.GetHashCode();
            if (appearanceCoverOpenClose_ != null) hash ^= AppearanceCoverOpenClose.GetHashCode();
            if (appearanceCorrectLabelPrint_ != null) hash ^= AppearanceCorrectLabelPrint.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() {
            // This gives a JSON rendering for diagnostics only. It is not the stored binary
            // format.
            return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output) {
            // Only non-null elements are written, in ascending field-number order. A non-null
            // element with nothing set is still written as a tag with zero length.
            if (serialNumberEeprom_ != null) {
                // Tag 82 is field 10 shifted left by 3 with wire type 2 (length-delimited): 10*8+2
                // = 82. It fits in one byte.
                output.WriteRawTag(82);
                output.WriteMessage(SerialNumberEeprom);
            }
            if (serialNumberPlate_ != null) {
                // Field 20 gives tag 20*8+2 = 162. That is above 127, so it is written as a
                // two-byte varint: (162 & 127) | 128 = 162, then 162 >> 7 = 1. The other two-byte
                // tags follow the same rule, for example field 100 gives 802, written as 162, 6.
                output.WriteRawTag(162, 1);
                output.WriteMessage(SerialNumberPlate);
            }
            if (accessoriesIncluding_ != null) {
                output.WriteRawTag(194, 2);
                output.WriteMessage(AccessoriesIncluding);
            }
            if (appearanceClean_ != null) {
                output.WriteRawTag(146, 3);
                output.WriteMessage(AppearanceClean);
            }
            if (appearanceLabel_ != null) {
                output.WriteRawTag(226, 3);
                output.WriteMessage(AppearanceLabel);
            }
            if (appearanceGap_ != null) {
                output.WriteRawTag(178, 4);
                output.WriteMessage(AppearanceGap);
            }
            if (appearanceLooseScrews_ != null) {
                output.WriteRawTag(130, 5);
                output.WriteMessage(AppearanceLooseScrews);
            }
            if (appearanceCoverOpenClose_ != null) {
                output.WriteRawTag(210, 5);
                output.WriteMessage(AppearanceCoverOpenClose);
            }
            if (appearanceCorrectLabelPrint_ != null) {
                output.WriteRawTag(162, 6);
                output.WriteMessage(AppearanceCorrectLabelPrint);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (serialNumberEeprom_ != null) {
                // The leading constant is the tag's byte length. Only field 10 has a one-byte tag,
                // and the others need two, so changing a field number may change this constant.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(SerialNumberEeprom);
            }
            if (serialNumberPlate_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(SerialNumberPlate);
            }
            if (accessoriesIncluding_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AccessoriesIncluding);
            }
            if (appearanceClean_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AppearanceClean);
            }
            if (appearanceLabel_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AppearanceLabel);
            }
            if (appearanceGap_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AppearanceGap);
            }
            if (appearanceLooseScrews_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AppearanceLooseScrews);
            }
            if (appearanceCoverOpenClose_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AppearanceCoverOpenClose);
            }
            if (appearanceCorrectLabelPrint_ != null) {
                size += 2 + global::Google.Protobuf.CodedOutputStream.ComputeMessageSize(AppearanceCorrectLabelPrint);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(SN_OthersInspectionResults other) {
            // A null source leaves this message unchanged.
            if (other == null) {
                return;
            }
            if (other.serialNumberEeprom_ != null) {
                // A missing element is created before merging. An existing element is merged into
                // rather than replaced, so its values stay wherever the source leaves them unset.
                if (serialNumberEeprom_ == null) {
                    serialNumberEeprom_ = new CheckResultElement();
                }
                SerialNumberEeprom.MergeFrom(other.SerialNumberEeprom);
            }
            if (other.serialNumberPlate_ != null) {
                if (serialNumberPlate_ == null) {
                    serialNumberPlate_ = new CheckResultElement();
                }
                SerialNumberPlate.MergeFrom(other.SerialNumberPlate);
            }
            if (other.accessoriesIncluding_ != null) {
                if (accessoriesIncluding_ == null) {
                    accessoriesIncluding_ = new CheckResultElement();
                }
                AccessoriesIncluding.MergeFrom(other.AccessoriesIncluding);
            }
            if (other.appearanceClean_ != null) {
                if (appearanceClean_ == null) {
                    appearanceClean_ = new CheckResultElement();
                }
                AppearanceClean.MergeFrom(other.AppearanceClean);
            }
            if (other.appearanceLabel_ != null) {
                if (appearanceLabel_ == null) {
                    appearanceLabel_ = new CheckResultElement();
                }
                AppearanceLabel.MergeFrom(other.AppearanceLabel);
            }
            if (other.appearanceGap_ != null) {
                if (appearanceGap_ == null) {
                    appearanceGap_ = new CheckResultElement();
                }
                AppearanceGap.MergeFrom(other.AppearanceGap);
            }
            if (other.appearanceLooseScrews_ != null) {
                if (appearanceLooseScrews_ == null) {
                    appearanceLooseScrews_ = new CheckResultElement();
                }
                AppearanceLooseScrews.MergeFrom(other.AppearanceLooseScrews);
            }
            if (other.appearanceCoverOpenClose_ != null) {
                if (appearanceCoverOpenClose_ == null) {
                    appearanceCoverOpenClose_ = new CheckResultElement();
                }
                AppearanceCoverOpenClose.MergeFrom(other.AppearanceCoverOpenClose);
            }
            if (other.appearanceCorrectLabelPrint_ != null) {
                if (appearanceCorrectLabelPrint_ == null) {
                    appearanceCorrectLabelPrint_ = new CheckResultElement();
                }
                AppearanceCorrectLabelPrint.MergeFrom(other.AppearanceCorrectLabelPrint);
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input) {
            uint tag;
            // A tag of 0 means the end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        // Tags not listed here are skipped, so data written with additional fields
                        // can still be read, but those fields are dropped.
                        input.SkipLastField();
                        break;
                    // Case values are whole tags, not field numbers: 82, 162, 322, 402, 482, 562,
                    // 642, 722 and 802 correspond to fields 10 to 100 with wire type 2.
                    case 82: {
                        if (serialNumberEeprom_ == null) {
                            serialNumberEeprom_ = new CheckResultElement();
                        }
                        // ReadMessage merges into the existing element. If a field appears more
                        // than once in the input, the occurrences merge into one element instead
                        // of the last one replacing the earlier ones.
                        input.ReadMessage(serialNumberEeprom_);
                        break;
                    }
                    case 162: {
                        if (serialNumberPlate_ == null) {
                            serialNumberPlate_ = new CheckResultElement();
                        }
                        input.ReadMessage(serialNumberPlate_);
                        break;
                    }
                    case 322: {
                        if (accessoriesIncluding_ == null) {
                            accessoriesIncluding_ = new CheckResultElement();
                        }
                        input.ReadMessage(accessoriesIncluding_);
                        break;
                    }
                    case 402: {
                        if (appearanceClean_ == null) {
                            appearanceClean_ = new CheckResultElement();
                        }
                        input.ReadMessage(appearanceClean_);
                        break;
                    }
                    case 482: {
                        if (appearanceLabel_ == null) {
                            appearanceLabel_ = new CheckResultElement();
                        }
                        input.ReadMessage(appearanceLabel_);
                        break;
                    }
                    case 562: {
                        if (appearanceGap_ == null) {
                            appearanceGap_ = new CheckResultElement();
                        }
                        input.ReadMessage(appearanceGap_);
                        break;
                    }
                    case 642: {
                        if (appearanceLooseScrews_ == null) {
                            appearanceLooseScrews_ = new CheckResultElement();
                        }
                        input.ReadMessage(appearanceLooseScrews_);
                        break;
                    }
                    case 722: {
                        if (appearanceCoverOpenClose_ == null) {
                            appearanceCoverOpenClose_ = new CheckResultElement();
                        }
                        input.ReadMessage(appearanceCoverOpenClose_);
                        break;
                    }
                    case 802: {
                        if (appearanceCorrectLabelPrint_ == null) {
                            appearanceCorrectLabelPrint_ = new CheckResultElement();
                        }
                        input.ReadMessage(appearanceCorrectLabelPrint_);
                        break;
                    }
                }
            }
        }
    }
}
