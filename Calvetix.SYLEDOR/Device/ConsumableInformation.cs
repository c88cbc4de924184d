/*
 * Holds one consumable part's record as a protobuf message: a part number, a replacement date, a
 * replacement threshold, a running count, a WIP string and a serial number. Each string starts
 * empty and each of the three submessages starts null. In both cases the field counts as absent:
 * WriteTo and CalculateSize skip it, GetHashCode leaves it out and MergeFrom does not copy it.
 * CalculateSize must agree byte for byte with WriteTo, because the length prefix written before an
 * embedded message comes from its computed size. MergeFrom(CodedInputStream) reads back the same
 * tags WriteTo emits, and Clone gives a deep copy.
 */
#pragma warning disable 1591, 0612, 3021

using System;

using System.ComponentModel;             // INotifyPropertyChanged
using Reactive.Bindings;                 // ReactiveProperty

using Google.Protobuf;
using pb = global::Google.Protobuf;

namespace Calvetix.SYLEDOR.Device
{
    /// <summary>
    /// <para>消耗品情報</para>
    /// <para>(ポンプ、真空ポンプ、等)</para>
    /// </summary>
    public sealed class ConsumableInformation : IMessage<ConsumableInformation>
    {
        /// <summary>
        /// 部品の番号
        /// </summary>
        public const int PartsNumberFieldNumber = 10;

        /// <summary>
        /// 交換日
        /// </summary>
        public const int ReplacementDateFieldNumber = 20;
        /// <summary>
        /// Null means no replacement date is set; WriteTo then skips it, and both MergeFrom
        /// overloads create it on demand.
        /// </summary>
        private DateTimeFW replacementDate_;

        /// <summary>
        /// 交換しきい値
        /// </summary>
        public const int ReplacementThresholdFieldNumber = 30;
        /// <summary>
        /// Null means absent, as for the date; a set value is written as an embedded message under
        /// field 30.
        /// </summary>
        private UnionType_32bit replacementThreshold_;

        /// <summary>
        /// 積算値(交換してから)
        /// </summary>
        public const int CountFieldNumber = 40;
        /// <summary>
        /// Null means absent; a set value is written as an embedded message under field 40.
        /// </summary>
        private UnionType_32bit count_;

        /// <summary>
        /// 工事指示書
        /// </summary>
        public const int WIPFieldNumber = 50;

        /// <summary>
        /// シリアル番号
        /// </summary>
        public const int SerialNumberFieldNumber = 60;

        /// <summary>
        /// Shared by all callers; its factory builds a fresh empty message for each parse, which
        /// MergeFrom(CodedInputStream) then fills.
        /// </summary>
        private static readonly pb::MessageParser<ConsumableInformation> _parser = new pb::MessageParser<ConsumableInformation>(() => new ConsumableInformation());

        /// <summary>
        /// Gets the parser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.MessageParser<ConsumableInformation> Parser { get { return _parser; } }

        /// <summary>
        ///  Gets the message descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Index 6 picks this type out of the message list of the file descriptor named here,
            // so it must follow that list's order.
            get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareNonvolatileMemoryReflection.Descriptor.MessageTypes[6]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        global::Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ConsumableInformation()
        {
        }

        /// <summary>
        /// Strings are shared because they are immutable, while each non-null submessage is cloned,
        /// so later edits to the copy never reach other; other must not be null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ConsumableInformation(ConsumableInformation other) : this()
        {
            partsNumber_ = other.partsNumber_;
            ReplacementDate = other.replacementDate_ != null ? other.ReplacementDate.Clone() : null;
            ReplacementThreshold = other.replacementThreshold_ != null ? other.ReplacementThreshold.Clone() : null;
            Count = other.count_ != null ? other.Count.Clone() : null;
            wIP_ = other.wIP_;
            serialNumber_ = other.serialNumber_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ConsumableInformation Clone()
        {
          return new ConsumableInformation(this);
        }

        /// <summary>
        /// Never null: it starts empty and the setter rejects null with ArgumentNullException
        /// through ProtoPreconditions.CheckNotNull.
        /// </summary>
        private string partsNumber_ = "";
        /// <summary>
        /// 部品の番号
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string PartsNumber
        {
            get { return partsNumber_; }
            set
            {
                partsNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>
        /// 交換日
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.DateTimeFW ReplacementDate
        {
            get { return replacementDate_; }
            // Unlike the string setters, null is accepted here and clears the field.
            set
            {
                replacementDate_ = value;
            }
        }

        /// <summary>
        /// 交換しきい値
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.UnionType_32bit ReplacementThreshold
        {
            get { return replacementThreshold_; }
            set
            {
                replacementThreshold_ = value;
            }
        }

        /// <summary>
        /// 積算値(交換してから)
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.UnionType_32bit Count
        {
            get { return count_; }
            set
            {
                count_ = value;
            }
        }

        private string wIP_ = "";
        /// <summary>
        /// 工事指示書
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string WIP
        {
            get { return wIP_; }
            set
            {
                wIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string serialNumber_ = "";
        /// <summary>
        /// シリアル番号
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string SerialNumber
        {
            get { return serialNumber_; }
            set
            {
                serialNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }



        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // The as cast yields null for any other type, which the typed overload treats as not
            // equal.
            return Equals(other as ConsumableInformation);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ConsumableInformation other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (PartsNumber != other.PartsNumber) return false;
            // object.Equals handles null on either side, so two missing dates are equal and a
            // missing date never equals a set one.
            if (!object.Equals(ReplacementDate, other.ReplacementDate)) return false;
            if (!object.Equals(ReplacementThreshold, other.ReplacementThreshold)) return false;
            if (!object.Equals(Count, other.Count)) return false;
            if (WIP != other.WIP) return false;
            if (SerialNumber != other.SerialNumber) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in each field that is not at its default, so equal messages
            // hash alike; for example, a message with only PartsNumber set hashes to 1 ^
            // PartsNumber.GetHashCode().
            int hash = 1;
            if (PartsNumber.Length != 0) hash ^= PartsNumber.GetHashCode();
            if (replacementDate_ != null) hash ^= ReplacementDate.GetHashCode();
            if (replacementThreshold_ != null) hash ^= ReplacementThreshold.GetHashCode();
            if (count_ != null) hash ^= Count.GetHashCode();
            if (WIP.Length != 0) hash ^= WIP.GetHashCode();
            if (SerialNumber.Length != 0) hash ^= SerialNumber.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            // Renders the message as JSON for logs and debugging.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A field at its default is not written; tag 82 is field 10 with wire type 2
            // (length-delimited), that is (10 << 3) | 2.
            if (PartsNumber.Length != 0)
            {
                output.WriteRawTag(82);
                output.WriteString(PartsNumber);
            }
            if (replacementDate_ != null)
            {
                // Field 20 gives (20 << 3) | 2 = 162, which needs more than 7 bits, so it goes out
                // as the varint bytes 162, 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(ReplacementDate);
            }
            if (replacementThreshold_ != null)
            {
                output.WriteRawTag(242, 1);
                output.WriteMessage(ReplacementThreshold);
            }
            if (count_ != null)
            {
                // Field 40 gives 322; its low seven bits (66) plus the continuation bit make 194,
                // followed by 2.
                output.WriteRawTag(194, 2);
                output.WriteMessage(Count);
            }
            if (WIP.Length != 0)
            {
                // Field 50 gives 402, written as the varint bytes 146, 3.
                output.WriteRawTag(146, 3);
                output.WriteString(WIP);
            }
            if (SerialNumber.Length != 0)
            {
                // Field 60 gives 482, written as the varint bytes 226, 3.
                output.WriteRawTag(226, 3);
                output.WriteString(SerialNumber);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (PartsNumber.Length != 0)
            {
                // 1 for the single tag byte 82; ComputeStringSize adds the length prefix and the
                // UTF-8 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(PartsNumber);
            }
            if (replacementDate_ != null)
            {
                // 2 for the two tag bytes, matching the two-byte tags WriteTo uses from field 20
                // on.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReplacementDate);
            }
            if (replacementThreshold_ != null)
            {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReplacementThreshold);
            }
            if (count_ != null)
            {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Count);
            }
            if (WIP.Length != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(WIP);
            }
            if (SerialNumber.Length != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(SerialNumber);
            }
            return size;
        }

        /// <summary>
        /// A string set in other overwrites this one, and each submessage set in other is merged
        /// into the existing one, or into a new empty one, rather than replacing it. An empty
        /// string in other leaves the current value, so a merge cannot clear a field, and a null
        /// other does nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ConsumableInformation other)
        {
            if (other == null)
            {
              return;
            }
            if (other.PartsNumber.Length != 0)
            {
                PartsNumber = other.PartsNumber;
            }
            if (other.replacementDate_ != null)
            {
                // The target must exist before the nested MergeFrom can fill it.
                if (replacementDate_ == null)
                {
                    replacementDate_ = new global::Calvetix.SYLEDOR.DateTimeFW();
                }
                ReplacementDate.MergeFrom(other.ReplacementDate);
            }
            if (other.replacementThreshold_ != null)
            {
                if (replacementThreshold_ == null)
                {
                    replacementThreshold_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
                }
                ReplacementThreshold.MergeFrom(other.ReplacementThreshold);
            }
            if (other.count_ != null)
            {
                if (count_ == null)
                {
                    count_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
                }
                Count.MergeFrom(other.Count);
            }
            if (other.WIP.Length != 0)
            {
                WIP = other.WIP;
            }
            if (other.SerialNumber.Length != 0)
            {
                SerialNumber = other.SerialNumber;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop. Each tag is the full
            // value (field << 3) | wire type, for example 322 for Count.
            while ((tag = input.ReadTag()) != 0)
            {
            switch(tag) {
                default:
                // A tag not listed below, including a known field number with a different wire
                // type, is skipped and its data dropped.
                input.SkipLastField();
                break;
                case 82: {
                    // If the field occurs more than once, the last value wins.
                    PartsNumber = input.ReadString();
                    break;
                }
                case 162: {
                    // Repeated occurrences of a message field merge into the same object instead
                    // of replacing it.
                    if (replacementDate_ == null)
                    {
                        replacementDate_ = new global::Calvetix.SYLEDOR.DateTimeFW();
                    }
                    input.ReadMessage(replacementDate_);
                    break;
                }
                case 242: {
                    if (replacementThreshold_ == null)
                    {
                        replacementThreshold_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
                    }
                    input.ReadMessage(replacementThreshold_);
                    break;
                }
                case 322: {
                    if (count_ == null)
                    {
                        count_ = new global::Calvetix.SYLEDOR.UnionType_32bit();
                    }
                    input.ReadMessage(count_);
                    break;
                }
                case 402: {
                    WIP = input.ReadString();
                    break;
                }
                case 482: {
                    SerialNumber = input.ReadString();
                    break;
                }
                }
            }
        }

    }
}
