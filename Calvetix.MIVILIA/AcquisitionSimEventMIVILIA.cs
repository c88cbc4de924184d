/*
 * Implements the SIM/MRM event as a protobuf message with two resolution enums and a repeated list
 * of m/z entries. The enums are written only when nonzero, while the list goes through a codec
 * that writes each entry as its own length-delimited record under field 30. Copying clones the
 * list so the copy is independent, whereas merging from another message appends its entries rather
 * than replacing them. The editing helpers in the other part of this class change the same
 * RepeatedField that is serialized here.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// MRM/SIMイベント
    /// </summary>
    public sealed partial class AcquisitionSimEventMIVILIA : IMessage<AcquisitionSimEventMIVILIA>
    {
        /// <summary>Field number for the "q1_resolution" field.</summary>
        public const int Q1ResolutionFieldNumber = 10;
        /// <summary>
        /// Enum value 0 is the default and is omitted on the wire.
        /// </summary>
        private Device.Resolution q1Resolution_ = 0;

        /// <summary>Field number for the "q3_resolution" field.</summary>
        public const int Q3ResolutionFieldNumber = 20;
        private Device.Resolution q3Resolution_ = 0;

        /// <summary>Field number for the "mz_list" field.</summary>
        public const int MzListFieldNumber = 30;
        /// <summary>
        /// Tag 242 is field 30 with wire type 2 (length-delimited): 30 &lt;&lt; 3 | 2 = 242, the
        /// same value MergeFrom uses as its case label.
        /// </summary>
        private static readonly FieldCodec<SimEventMzMIVILIA> _repeated_mzList_codec
            = FieldCodec.ForMessage(242, SimEventMzMIVILIA.Parser);

        private static readonly MessageParser<AcquisitionSimEventMIVILIA> _parser
            = new MessageParser<AcquisitionSimEventMIVILIA>(() => new AcquisitionSimEventMIVILIA());

        [DebuggerNonUserCode]
        /// <summary>Parser</summary>
        public static MessageParser<AcquisitionSimEventMIVILIA> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        /// <summary>Descriptor</summary>
        public static MessageDescriptor Descriptor
        {
            get
            {
                // Index 5 must match this message's position in the reflection descriptor's
                // MessageTypes.
                return MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[5];
            }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }
        /// <summary>
        /// Readonly yet reassigned in the copy constructor, which C# allows inside a constructor.
        /// </summary>
        private readonly RepeatedField<SimEventMzMIVILIA> mzList_ = new RepeatedField<SimEventMzMIVILIA>();

        [DebuggerNonUserCode]
        public AcquisitionSimEventMIVILIA()
        {
        }

        [DebuggerNonUserCode]
        public AcquisitionSimEventMIVILIA(AcquisitionSimEventMIVILIA other) : this()
        {
            q1Resolution_ = other.q1Resolution_;
            q3Resolution_ = other.q3Resolution_;
            // RepeatedField.Clone clones message elements, so the copy does not share
            // SimEventMzMIVILIA instances with the source and in-place edits such as those in
            // AdjustMz do not reach the other.
            mzList_ = other.mzList_.Clone();
        }

        [DebuggerNonUserCode]
        public AcquisitionSimEventMIVILIA Clone()
        {
            return new AcquisitionSimEventMIVILIA(this);
        }

        [DebuggerNonUserCode]
        public Device.Resolution Q1Resolution
        {
            get { return q1Resolution_; }
            set
            {
                q1Resolution_ = value;
            }
        }

        [DebuggerNonUserCode]
        public Device.Resolution Q3Resolution
        {
            get { return q3Resolution_; }
            set
            {
                q3Resolution_ = value;
            }
        }

        /// <summary>
        /// Getter only: callers can change the list's contents in place but cannot replace the list
        /// itself.
        /// </summary>
        [DebuggerNonUserCode]
        public RepeatedField<SimEventMzMIVILIA> MzList
        {
            get { return mzList_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AcquisitionSimEventMIVILIA);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionSimEventMIVILIA other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Q1Resolution != other.Q1Resolution) return false;
            if (Q3Resolution != other.Q3Resolution) return false;
            // Lists compare element by element in order, so the same m/z values in a different
            // order are not equal.
            if (!mzList_.Equals(other.mzList_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (Q1Resolution != 0) hash ^= Q1Resolution.GetHashCode();
            if (Q3Resolution != 0) hash ^= Q3Resolution.GetHashCode();
            // The list hash is always mixed in, even for an empty list, unlike the enum fields.
            hash ^= mzList_.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (Q1Resolution != 0)
            {
                output.WriteRawTag(80);
                // The enum is written as its int value.
                output.WriteEnum((int)Q1Resolution);
            }
            if (Q3Resolution != 0)
            {
                // Field 20 gives tag 160, written as the two varint bytes 160 and 1.
                output.WriteRawTag(160, 1);
                output.WriteEnum((int)Q3Resolution);
            }
            // An empty list writes nothing.
            mzList_.WriteTo(output, _repeated_mzList_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Q1Resolution != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Q1Resolution);
            }
            if (Q3Resolution != 0)
            {
                size += 2 + CodedOutputStream.ComputeEnumSize((int)Q3Resolution);
            }
            // Must mirror WriteTo: the 1 and 2 added above are the tag lengths of the two enum
            // fields.
            size += mzList_.CalculateSize(_repeated_mzList_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionSimEventMIVILIA other)
        {
            if (other == null)
            {
                return;
            }
            if (other.Q1Resolution != 0)
            {
                Q1Resolution = other.Q1Resolution;
            }
            if (other.Q3Resolution != 0)
            {
                Q3Resolution = other.Q3Resolution;
            }
            // Appends the source's entries after the existing ones, so merging the same message
            // twice duplicates them, and the MaxChNum cap of SetMzList is not applied.
            mzList_.Add(other.mzList_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 80:
                        {
                            // The cast does not check the value, so a number not defined in
                            // Device.Resolution is stored as is.
                            q1Resolution_ = (Device.Resolution)input.ReadEnum();
                            break;
                        }
                    case 160:
                        {
                            q3Resolution_ = (Device.Resolution)input.ReadEnum();
                            break;
                        }
                    case 242:
                        {
                            // Each tag-242 record adds one entry, appended in stream order.
                            mzList_.AddEntriesFrom(input, _repeated_mzList_codec);
                            break;
                        }
                }
            }
        }
    }
}
