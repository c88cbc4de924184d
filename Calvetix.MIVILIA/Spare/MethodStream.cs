/*
 * Stores three opaque byte blocks as a protobuf message, under field numbers 10, 30 and 40, each
 * holding length-delimited bytes. Each block starts empty, and WriteTo writes only the blocks that
 * are not empty. CalculateSize must charge the same tag lengths that WriteTo writes, and
 * MergeFrom(CodedInputStream) must recognise those same tag values when reading. Equality compares
 * block contents, and the hash is derived from those contents so that it agrees with equality. The
 * static parser builds a blank instance and fills it by merging from the input stream.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Calvetix.Converter.MassSpectrumConverters;
using Calvetix.Converter.MassSpectrumConvertersByMSPPP;
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA.Spare
{
    /// <summary>
    /// Holds the stored method, its program and its styles as opaque byte blocks. Nothing here
    /// interprets their contents.
    /// </summary>
    public sealed class MethodStream : IMessage<MethodStream>
    {
        /// <summary>
        /// The factory supplies an empty instance, which the library then fills through
        /// MergeFrom(CodedInputStream); ParseFromByteArray relies on this path.
        /// </summary>
        private static readonly MessageParser<MethodStream> _parser = new MessageParser<MethodStream>(() => new MethodStream());

        [System.Diagnostics.DebuggerNonUserCode]
        public static MessageParser<MethodStream> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 0 in the registered message type list.
            get { return MIVILIASpareMethodStreamReflection.Descriptor.MessageTypes[0]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            // Returns the same static descriptor, so reflection-based callers such as
            // JsonFormatter see the same field metadata as static callers.
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public MethodStream()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public MethodStream(MethodStream other) : this()
        {
            // ByteString is immutable, so sharing the references still gives an independent copy.
            ms_ = other.ms_;
            msProgram_ = other.msProgram_;
            msStyles_ = other.msStyles_;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public MethodStream Clone()
        {
            // Goes through the copy constructor, so the clone compares equal to its source until
            // either one is reassigned.
            return new MethodStream(this);
        }

        /// <summary>
        /// Each field number fixes a tag value used in three places: WriteTo, CalculateSize and
        /// MergeFrom. Changing a number means recomputing that tag in all three.
        /// </summary>
        public const int MsFieldNumber = 10;
        private ByteString ms_ = ByteString.Empty;
        [System.Diagnostics.DebuggerNonUserCode]
        public ByteString Ms
        {
            get { return ms_; }
            // Null is rejected. Assign ByteString.Empty to clear a block, which is then not
            // written.
            set { ms_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int MsProgramFieldNumber = 30;
        private ByteString msProgram_ = ByteString.Empty;
        [System.Diagnostics.DebuggerNonUserCode]
        public ByteString MsProgram
        {
            get { return msProgram_; }
            set { msProgram_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int MsStylesFieldNumber = 40;
        private ByteString msStyles_ = ByteString.Empty;
        [System.Diagnostics.DebuggerNonUserCode]
        public ByteString MsStyles
        {
            get { return msStyles_; }
            set { msStyles_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as MethodStream);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(MethodStream other)
        {
            // A null argument, or an object of another type that arrives as null through the
            // object overload, gives false.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // ByteString equality compares contents, not references.
            if (Ms != other.Ms) return false;
            if (MsProgram != other.MsProgram) return false;
            if (MsStyles != other.MsStyles) return false;
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Empty blocks are skipped, so an instance with every block empty hashes to 1. This
            // agrees with Equals, because empty ByteStrings compare equal to each other.
            int hash = 1;
            if (Ms.Length != 0) hash ^= Ms.GetHashCode();
            if (MsProgram.Length != 0) hash ^= MsProgram.GetHashCode();
            if (MsStyles.Length != 0) hash ^= MsStyles.GetHashCode();
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            // The JSON text comes from the descriptor, and byte fields appear in it
            // base64-encoded.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Skipping empty blocks means a default instance serializes to zero bytes, and reading
            // it back restores the same empty state.
            if (Ms.Length != 0)
            {
                // 10 * 8 + 2 = 82 fits in one byte, so this tag and its size term use 1 rather
                // than 2.
                output.WriteRawTag(82);
                output.WriteBytes(Ms);
            }
            if (MsProgram.Length != 0)
            {
                // 30 * 8 + 2 = 242, written as the varint bytes 242, 1.
                output.WriteRawTag(242, 1);
                output.WriteBytes(MsProgram);
            }
            if (MsStyles.Length != 0)
            {
                // 40 * 8 + 2 = 322, written as the varint bytes 194, 2.
                output.WriteRawTag(194, 2);
                output.WriteBytes(MsStyles);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Ms.Length != 0)
            {
                // ComputeBytesSize counts the length varint plus the payload, and the leading 1
                // counts the tag. For a 5-byte Ms that gives 1 + 1 + 5 = 7.
                size += 1 + CodedOutputStream.ComputeBytesSize(Ms);
            }
            if (MsProgram.Length != 0)
            {
                // The tag here takes two bytes. For a 200-byte MsProgram that gives 2 + (2 + 200)
                // = 204, because a length of 200 needs a two-byte varint.
                size += 2 + CodedOutputStream.ComputeBytesSize(MsProgram);
            }
            if (MsStyles.Length != 0)
            {
                size += 2 + CodedOutputStream.ComputeBytesSize(MsStyles);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(MethodStream other)
        {
            // A null source leaves this instance unchanged.
            if (other == null)
            {
                return;
            }
            // An empty block in the source counts as unset and keeps the current bytes.
            if (other.Ms.Length != 0)
            {
                Ms = other.Ms;
            }
            if (other.MsProgram.Length != 0)
            {
                MsProgram = other.MsProgram;
            }
            if (other.MsStyles.Length != 0)
            {
                MsStyles = other.MsStyles;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop. Each known tag overwrites
            // its block through the setter, so if a field appears twice the later value wins.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unknown fields are dropped, not preserved.
                        input.SkipLastField();
                        break;
                    case 82:
                        Ms = input.ReadBytes();
                        break;
                    // 242 is field 30 with length-delimited wire type. It must match the tag that
                    // WriteTo emits.
                    case 242:
                        MsProgram = input.ReadBytes();
                        break;
                    // ReadTag returns the decoded varint, so the two bytes 194, 2 that WriteTo
                    // writes arrive here as 322.
                    case 322:
                        MsStyles = input.ReadBytes();
                        break;
                }
            }
        }

        /// <summary>
        /// Parses a whole serialized MethodStream. Malformed input raises
        /// InvalidProtocolBufferException.
        /// </summary>
        public static MethodStream ParseFromByteArray(byte[] bytes)
        {
            // The static parser creates a new instance and merges the whole array into it, so any
            // block missing from the input stays empty.
            return Parser.ParseFrom(bytes);
        }
    }
}
