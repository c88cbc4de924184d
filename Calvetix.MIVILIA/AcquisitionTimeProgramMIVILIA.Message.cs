/*
 * Implements the time program as a protobuf message holding a version number and a repeated list
 * of time program items. Version is written only when nonzero, while items go through a codec that
 * writes each one as a length-delimited record under field 10. Copying deep-clones the items,
 * merging appends them, and equality compares the version and the items in order. Parsing keeps
 * items in stream order, and WriteTo emits them in list order.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// タイムプログラムのタイムイベント情報
    /// </summary>
    public sealed partial class AcquisitionTimeProgramMIVILIA : IMessage<AcquisitionTimeProgramMIVILIA>
    {
        /// <summary>Field number for the "version" field.</summary>
        public const int VersionFieldNumber = 5;
        private uint version_;

        /// <summary>Field number for the "item" field.</summary>
        public const int ItemFieldNumber = 10;
        /// <summary>
        /// Tag 82 is field 10 with wire type 2: 10 &lt;&lt; 3 | 2 = 82, which MergeFrom also uses
        /// as its case label.
        /// </summary>
        private static readonly FieldCodec<TimeProgramItemMIVILIA> _repeated_item_codec
            = FieldCodec.ForMessage(82, TimeProgramItemMIVILIA.Parser);
        private readonly RepeatedField<TimeProgramItemMIVILIA> item_ = new RepeatedField<TimeProgramItemMIVILIA>();

        private static readonly MessageParser<AcquisitionTimeProgramMIVILIA> _parser
            = new MessageParser<AcquisitionTimeProgramMIVILIA>(() => new AcquisitionTimeProgramMIVILIA());

        [DebuggerNonUserCode]
        /// <summary>Parser</summary>
        public static MessageParser<AcquisitionTimeProgramMIVILIA> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        /// <summary>Descriptor</summary>
        public static MessageDescriptor Descriptor
        {
            get
            {
                // Index 7 must match this message's position in the reflection descriptor's
                // MessageTypes.
                return MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[7];
            }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AcquisitionTimeProgramMIVILIA()
        {
            // Runs for every instance, including copies, since the copy constructor chains to
            // this(); its body is empty.
            OnConstruction();
        }

        private void OnConstruction()
        {
        }

        [DebuggerNonUserCode]
        public AcquisitionTimeProgramMIVILIA(AcquisitionTimeProgramMIVILIA other) : this()
        {
            // Version is a plain value copy.
            version_ = other.version_;
            // Items are deep-cloned, so the copy and the source do not share TimeProgramItemMIVILIA
            // instances.
            item_ = other.item_.Clone();
        }

        [DebuggerNonUserCode]
        public AcquisitionTimeProgramMIVILIA Clone()
        {
            return new AcquisitionTimeProgramMIVILIA(this);
        }

        [DebuggerNonUserCode]
        public uint Version
        {
            get { return version_; }
            set
            {
                version_ = value;
            }
        }

        /// <summary>
        /// Getter only: contents can be changed in place but the list itself cannot be replaced.
        /// </summary>
        [DebuggerNonUserCode]
        public RepeatedField<TimeProgramItemMIVILIA> Item
        {
            get { return item_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AcquisitionTimeProgramMIVILIA);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionTimeProgramMIVILIA other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Version != other.Version) return false;
            // Items compare element by element in order, so the same items in a different order
            // are not equal.
            if (!item_.Equals(other.item_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (Version != 0) hash ^= Version.GetHashCode();
            // The item list hash is always mixed in, even for an empty list.
            hash ^= item_.GetHashCode();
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
            if (Version != 0)
            {
                // Tag 40 is field 5 as a varint: 5 << 3 | 0 = 40, one byte.
                output.WriteRawTag(40);
                output.WriteUInt32(Version);
            }
            item_.WriteTo(output, _repeated_item_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Version != 0)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(Version);
            }
            // Must mirror WriteTo; the 1 added for Version is its one-byte tag.
            size += item_.CalculateSize(_repeated_item_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionTimeProgramMIVILIA other)
        {
            if (other == null)
            {
                return;
            }
            if (other.Version != 0)
            {
                Version = other.Version;
            }
            // Items from the source are appended, so merging the same program twice duplicates its
            // items.
            item_.Add(other.item_);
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
                        // Unknown tags are discarded and are not written back out.
                        input.SkipLastField();
                        break;
                    case 40:
                        {
                            // A later version tag in the stream overwrites an earlier one.
                            Version = input.ReadUInt32();
                            break;
                        }
                    case 82:
                        {
                            // Each tag-82 record adds one item in stream order, not time order;
                            // SortByTime reorders them.
                            item_.AddEntriesFrom(input, _repeated_item_codec);
                            break;
                        }
                }
            }
        }
    }
}
