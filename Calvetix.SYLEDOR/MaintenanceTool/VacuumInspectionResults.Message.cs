/*
 * A Protocol Buffers message carrying two inspection results, one for the Pirani gauge and one for
 * the ion gauge, each a ValueResultElement. WriteTo emits them as fields 10 and 20, CalculateSize
 * mirrors that, and MergeFrom(CodedInputStream) reads them back into the existing elements. The
 * PiraniGauge and IonGauge properties and the OnConstruction body are declared in the other part
 * of this partial class. OnConstruction allocates both elements, so new and parsed instances start
 * with both present.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.MaintenanceTool {
    /// <summary>
    /// 真空封止検査(SR2024)の検査結果を格納します
    /// </summary>
    public sealed partial class VacuumInspectionResults : IMessage<VacuumInspectionResults> {

        /// <summary>
        /// The factory uses the parameterless constructor, so parsing fills elements that
        /// OnConstruction has already created.
        /// </summary>
        private static readonly MessageParser<VacuumInspectionResults> _parser = new MessageParser<VacuumInspectionResults>(() => new VacuumInspectionResults());

        public const int PiraniGaugeFieldNumber = 10;
        private ValueResultElement piraniGauge_;

        public const int IonGaugeFieldNumber = 20;
        private ValueResultElement ionGauge_;

        [DebuggerNonUserCode]
        public static MessageParser<VacuumInspectionResults> Parser {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor {
            // Looked up by position in the descriptor's MessageTypes list, so the index depends on
            // the order of types there.
            get { return SYLEDORInspectionResultReflection.Descriptor.MessageTypes[21]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public VacuumInspectionResults() {
            OnConstruction();
        }

        partial void OnConstruction();

        [DebuggerNonUserCode]
        public VacuumInspectionResults(VacuumInspectionResults other) : this() {
            // Replaces the elements OnConstruction allocated with clones of other's, or with null
            // where other has none.
            PiraniGauge = other.piraniGauge_ != null ? other.PiraniGauge.Clone() : null;
            IonGauge = other.ionGauge_ != null ? other.IonGauge.Clone() : null;
        }

        [DebuggerNonUserCode]
        public VacuumInspectionResults Clone() {
            return new VacuumInspectionResults(this);
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as VacuumInspectionResults);
        }

        [DebuggerNonUserCode]
        public bool Equals(VacuumInspectionResults other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Both results must match, and two null elements compare equal.
            if (!object.Equals(PiraniGauge, other.PiraniGauge)) return false;
            if (!object.Equals(IonGauge, other.IonGauge)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode() {
            // Null elements are left out of the XOR, which matches Equals, where two nulls are
            // equal.
            int hash = 1;
            if (piraniGauge_ != null) hash ^= PiraniGauge.GetHashCode();
            if (ionGauge_ != null) hash ^= IonGauge.GetHashCode();
            return hash;
        }

        /// <summary>
        /// オブジェクト文字列を取得する
        /// </summary>
        /// <returns>オブジェクト文字列</returns>
        [DebuggerNonUserCode]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output) {
            if (piraniGauge_ != null) {
                output.WriteRawTag(82);
                output.WriteMessage(PiraniGauge);
            }
            if (ionGauge_ != null) {
                // Field 20 gives tag 162, a two-byte varint (162, 1), so CalculateSize counts 2
                // bytes for it, against 1 for PiraniGauge's tag 82.
                output.WriteRawTag(162, 1);
                output.WriteMessage(IonGauge);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (piraniGauge_ != null) {
                size += 1 + CodedOutputStream.ComputeMessageSize(PiraniGauge);
            }
            if (ionGauge_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(IonGauge);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(VacuumInspectionResults other) {
            if (other == null) {
                return;
            }
            if (other.piraniGauge_ != null) {
                // An absent element is created first, so other's values are merged into it instead
                // of the two messages sharing one reference.
                if (piraniGauge_ == null) {
                    piraniGauge_ = new ValueResultElement();
                }
                PiraniGauge.MergeFrom(other.PiraniGauge);
            }
            if (other.ionGauge_ != null) {
                if (ionGauge_ == null) {
                    ionGauge_ = new ValueResultElement();
                }
                IonGauge.MergeFrom(other.IonGauge);
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // Runs until ReadTag returns 0 at the end of input; unknown tags are skipped, and a
            // repeated gauge field merges into the same element.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 82: {
                        if (piraniGauge_ == null) {
                            piraniGauge_ = new ValueResultElement();
                        }
                        input.ReadMessage(piraniGauge_);
                        break;
                    }
                    case 162: {
                        if (ionGauge_ == null) {
                            ionGauge_ = new ValueResultElement();
                        }
                        input.ReadMessage(ionGauge_);
                        break;
                    }
                }
            }
        }
    }
}
