/*
 * A Protocol Buffers message for acquisition parameters: an event header, acquisition information
 * and a repeated list of EventParameter entries. WriteTo emits the fields in field-number order
 * (10, 20, 30) and CalculateSize mirrors it, while MergeFrom(CodedInputStream) dispatches on the
 * matching tags to rebuild them. Copy construction deep-clones both sub-messages and the list,
 * whereas MergeFrom(AcquisitionParameter) merges the sub-messages field by field and appends the
 * list. The constructors go through OnConstruction, which allocates header and information, so
 * parsed instances start with both present.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR.Device
{
    public sealed partial class AcquisitionParameter : IMessage<AcquisitionParameter>
    {
        private static readonly MessageParser<AcquisitionParameter> _parser = new MessageParser<AcquisitionParameter>(() => new AcquisitionParameter());

        public const int HeaderFieldNumber = 10;
        private AcquisitionEventHeader header_;

        public const int InformationFieldNumber = 20;
        private AcquisitionInformation information_;

        public const int EventParameterListFieldNumber = 30;
        /// <summary>
        /// 242 is field 30 with wire type 2 (30 × 8 + 2); above 127, it takes two varint bytes.
        /// </summary>
        private static readonly FieldCodec<EventParameter> _repeated_eventParameterList_codec = FieldCodec.ForMessage(242, EventParameter.Parser);
        private readonly RepeatedField<EventParameter> eventParameterList_ = new RepeatedField<EventParameter>();

        [DebuggerNonUserCode]
        public static MessageParser<AcquisitionParameter> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return SYLEDORFirmwareAcquisitionParametersReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AcquisitionParameter()
        {
            OnConstruction();
        }

        partial void OnConstruction();

        [DebuggerNonUserCode]
        public AcquisitionParameter(AcquisitionParameter other) : this()
        {
            // this() has already allocated both sub-messages through OnConstruction; these lines
            // replace them with clones, or with null where other has none.
            Header = other.header_ != null ? other.Header.Clone() : null;
            Information = other.information_ != null ? other.Information.Clone() : null;
            // Assigning the readonly list is allowed because this is a constructor; the clone
            // replaces the empty list from the field initializer.
            eventParameterList_ = other.eventParameterList_.Clone();
        }

        [DebuggerNonUserCode]
        public AcquisitionParameter Clone()
        {
            return new AcquisitionParameter(this);
        }

        [DebuggerNonUserCode]
        public AcquisitionEventHeader Header
        {
            get { return header_; }
            set { header_ = value; }
        }

        [DebuggerNonUserCode]
        public AcquisitionInformation Information
        {
            get { return information_; }
            set { information_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<EventParameter> EventParameterList
        {
            get { return eventParameterList_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AcquisitionParameter);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionParameter other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // All three fields must match, and the list comparison is ordered, so the same
            // parameters in a different order are unequal.
            if (!object.Equals(Header, other.Header)) return false;
            if (!object.Equals(Information, other.Information)) return false;
            if (!eventParameterList_.Equals(other.eventParameterList_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Null sub-messages add nothing to the XOR, which matches Equals, where two nulls
            // compare equal.
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            if (information_ != null) hash ^= Information.GetHashCode();
            hash ^= eventParameterList_.GetHashCode();
            return hash;
        }

        /// <summary>
        /// オブジェクト文字列を取得する
        /// </summary>
        /// <returns>オブジェクト文字列</returns>
        [DebuggerNonUserCode]
        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (header_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(Header);
            }
            if (information_ != null)
            {
                // Field 20 gives tag 162, which needs two varint bytes, 162 then 1; CalculateSize
                // therefore adds 2 for it, against 1 for the header's tag 82.
                output.WriteRawTag(162, 1);
                output.WriteMessage(Information);
            }
            eventParameterList_.WriteTo(output, _repeated_eventParameterList_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (header_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Header);
            }
            if (information_ != null)
            {
                size += 2 + CodedOutputStream.ComputeMessageSize(Information);
            }
            size += eventParameterList_.CalculateSize(_repeated_eventParameterList_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionParameter other)
        {
            if (other == null)
            {
                return;
            }
            if (other.header_ != null)
            {
                // An absent sub-message is created first, so other's header is merged into an
                // object this instance holds rather than assigned.
                if (header_ == null)
                {
                    header_ = new AcquisitionEventHeader();
                }
                Header.MergeFrom(other.Header);
            }
            if (other.information_ != null)
            {
                if (information_ == null)
                {
                    information_ = new AcquisitionInformation();
                }
                Information.MergeFrom(other.Information);
            }
            // Parameters from other are appended after the existing ones; entries with the same
            // EventNo are not removed.
            eventParameterList_.Add(other.eventParameterList_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Reads until ReadTag returns 0 at the end of input; any tag other than 82, 162 or 242
            // is skipped, so unknown fields do not stop parsing.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 82:
                        {
                            if (header_ == null)
                            {
                                header_ = new AcquisitionEventHeader();
                            }
                            input.ReadMessage(header_);
                            break;
                        }
                    // A repeated information field merges into the existing object instead of
                    // replacing it.
                    case 162:
                        {
                            if (information_ == null)
                            {
                                information_ = new AcquisitionInformation();
                            }
                            input.ReadMessage(information_);
                            break;
                        }
                    case 242:
                        {
                            // Each occurrence of tag 242 appends, keeping the wire order of the
                            // parameter list.
                            eventParameterList_.AddEntriesFrom(input, _repeated_eventParameterList_codec);
                            break;
                        }
                }
            }
        }
    }
}
