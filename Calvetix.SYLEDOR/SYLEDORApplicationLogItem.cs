/*
 * Registers the protobuf descriptor for the application log item types and implements two of its
 * messages, OutputStyle and DisplayStyle, which carry boolean output flags and message-box flags.
 * The reflection class's static constructor decodes the embedded descriptor bytes and maps each
 * message to its CLR type, parser and property names. That mapping follows the order the
 * Descriptor properties index into. Each message class pairs WriteTo with CalculateSize and reads
 * its own output back through the stream MergeFrom. Every field is a bool whose false value counts
 * as unset, so a false field is not written, not merged over a true one and left out of the hash.
 */
using System;


namespace Calvetix.SYLEDOR
{

    public static class SYLEDORApplicationLogItemReflection
    {
        /// <summary>
        /// Set once by the static constructor. The runtime runs that constructor before any static
        /// member is first used, so Descriptor is assigned before anyone reads it.
        /// </summary>
        private static Google.Protobuf.Reflection.FileDescriptor descriptor;

        public static Google.Protobuf.Reflection.FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static SYLEDORApplicationLogItemReflection()
        {
            // The Base64 text is the serialised file descriptor. It must stay in step with the
            // field numbers and property names of the classes below: reflection and JSON
            // formatting read names from it, while the classes write their tags from hand-written
            // constants.
            var descriptorData = Convert.FromBase64String( string.Concat
            (
                "ChxTUUNMQXBwbGljYXRpb25Mb2dJdGVtLnByb3RvEg1TaGltYWR6dS5TUUNM",
                "IrIBChJBcHBsaWNhdGlvbkxvZ0l0ZW0SEQoJZXJyb3JDb2RlGAogASgNEhIK",
                "CnN1Yk1lc3NhZ2UYFCABKAkSDwoHbWVzc2FnZRgeIAEoCRIyCg1kaXNwbGF5",
                "X3N0eWxlGCggASgLMhsuU2hpbWFkenUuU1FDTC5EaXNwbGF5U3R5bGUSMAoM",
                "b3V0cHV0X3N0eWxlGDIgASgLMhouU2hpbWFkenUuU1FDTC5PdXRwdXRTdHls",
                "ZSJZCgtPdXRwdXRTdHlsZRIVCg1pc19vdXRwdXRfYm94GAogASgIEhgKEGlz",
                "X291dHB1dF93aW5kb3cYFCABKAgSGQoRaXNfb3V0cHV0X2xvZ2ZpbGUYHiAB",
                "KAgieQoMRGlzcGxheVN0eWxlEg0KBU1CX09LGAogASgIEhAKB01CX0hFTFAY",
                "tAEgASgIEhYKDk1CX0lDT05XQVJOSU5HGEYgASgIEhQKDE1CX0lDT05FUlJP",
                "UhhQIAEoCBIaChJNQl9JQ09OSU5GT1JNQVRJT04YWiABKAhiBnByb3RvMw=="
            ) );

            // An empty dependency array is passed, and the null first argument registers no enum
            // types. The three nested entries are positional, so ApplicationLogItem, OutputStyle
            // and DisplayStyle become MessageTypes 0, 1 and 2. Each name array must list the
            // properties in the order the descriptor declares the fields.
            descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode
            (
                descriptorData,
                new Google.Protobuf.Reflection.FileDescriptor[] { },
                new Google.Protobuf.Reflection.GeneratedClrTypeInfo( null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] {
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo( typeof( Calvetix.SYLEDOR.ApplicationLogItem ), Calvetix.SYLEDOR.ApplicationLogItem.Parser, new[]{ "ErrorCode", "SubMessage", "Message", "DisplayStyle", "OutputStyle" }, null, null, null ),
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo( typeof( Calvetix.SYLEDOR.OutputStyle ), Calvetix.SYLEDOR.OutputStyle.Parser, new[]{ "IsOutputBox", "IsOutputWindow", "IsOutputLogfile" }, null, null, null ),
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo( typeof( Calvetix.SYLEDOR.DisplayStyle ), Calvetix.SYLEDOR.DisplayStyle.Parser, new[]{ "MBOK", "MBHELP", "MBICONWARNING", "MBICONERROR", "MBICONINFORMATION" }, null, null, null )
                } )
            );
        }
    }

    public sealed class OutputStyle : Google.Protobuf.IMessage<OutputStyle>, Google.Protobuf.IMessage, IEquatable<OutputStyle>, Google.Protobuf.IDeepCloneable<OutputStyle>
    {
        /// <summary>
        /// The parser's factory creates an empty OutputStyle for each parse, so every flag starts
        /// false before the input is merged in.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<OutputStyle> _parser = new Google.Protobuf.MessageParser<OutputStyle>( () => new OutputStyle() );

        /// <summary>
        /// Field numbers 10, 20 and 30 fix the tag literals in WriteTo and MergeFrom; changing a
        /// number means changing the literals in both methods.
        /// </summary>
        public const int IsOutputBoxFieldNumber = 10;
        private bool isOutputBox_ = false;
        public const int IsOutputWindowFieldNumber = 20;
        private bool isOutputWindow_ = false;
        public const int IsOutputLogfileFieldNumber = 30;
        private bool isOutputLogfile_ = false;

        public static Google.Protobuf.MessageParser<OutputStyle> Parser
        {
            get => _parser;
        }

        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Index 1 matches OutputStyle's position in the type list passed to FromGeneratedCode.
            get => SYLEDORApplicationLogItemReflection.Descriptor.MessageTypes[1];
        }

        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get => Descriptor;
        }

        public OutputStyle()
        {
        }

        /// <summary>
        /// All three fields are bools, so the copy is complete and shares nothing with other.
        /// </summary>
        public OutputStyle( OutputStyle other ) : this()
        {
            this.isOutputBox_ = other.isOutputBox_;
            this.isOutputWindow_ = other.isOutputWindow_;
            this.isOutputLogfile_ = other.isOutputLogfile_;
        }

        public OutputStyle Clone()
        {
            return new OutputStyle( this );
        }

        public bool IsOutputBox
        {
            get => this.isOutputBox_;
            set => this.isOutputBox_ = value;
        }

        public bool IsOutputWindow
        {
            get => this.isOutputWindow_;
            set => this.isOutputWindow_ = value;
        }

        public bool IsOutputLogfile
        {
            get => this.isOutputLogfile_;
            set => this.isOutputLogfile_ = value;
        }

        public override bool Equals( object other )
        {
            return this.Equals( other as OutputStyle );
        }

        public bool Equals( OutputStyle other )
        {
            if ( other == null )
            {
                return false;
            }

            if ( object.ReferenceEquals( other, this ) )
            {
                return true;
            }
            if ( this.IsOutputBox != other.IsOutputBox ) return false;
            if ( this.IsOutputWindow != other.IsOutputWindow ) return false;
            if ( this.IsOutputLogfile != other.IsOutputLogfile ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Each true flag XORs in true.GetHashCode(), which is 1. For example, with only
            // IsOutputBox set the hash is 1 ^ 1 = 0.
            var hash = 1;
            if ( this.IsOutputBox != false )
            {
                hash ^= this.IsOutputBox.GetHashCode();
            }
            if ( this.IsOutputWindow != false )
            {
                hash ^= this.IsOutputWindow.GetHashCode();
            }
            if ( this.IsOutputLogfile != false )
            {
                hash ^= this.IsOutputLogfile.GetHashCode();
            }

            return hash;
        }

        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString( this );
        }

        public void WriteTo( Google.Protobuf.CodedOutputStream output )
        {
            if ( this.IsOutputBox != false )
            {
                // Tag 80 is field 10 with the varint type, and a bool is written as a single
                // varint byte.
                output.WriteRawTag( ( byte )80 );
                output.WriteBool( this.IsOutputBox );
            }
            if ( this.IsOutputWindow != false )
            {
                // Field 20 as a varint gives tag 160, encoded as 160 & 0x7F | 0x80 = 160 and then
                // 160 >> 7 = 1. Field 30 likewise gives tag 240, sent as the bytes 240, 1.
                output.WriteRawTag( ( byte )160, ( byte )1 );
                output.WriteBool( this.IsOutputWindow );
            }
            if ( this.IsOutputLogfile != false )
            {
                output.WriteRawTag( ( byte )240, ( byte )1 );
                output.WriteBool( this.IsOutputLogfile );
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if ( this.IsOutputBox != false )
            {
                // Each set flag costs its tag bytes plus one byte for the bool: 1 + 1 for field 10
                // and 2 + 1 for fields 20 and 30. With all three set the total is 2 + 3 + 3 = 8
                // bytes.
                size += 1 + 1;
            }
            if ( this.IsOutputWindow != false )
            {
                size += 2 + 1;
            }
            if ( this.IsOutputLogfile != false )
            {
                size += 2 + 1;
            }

            return size;
        }

        public void MergeFrom( OutputStyle other )
        {
            if ( other == null )
            {
                return;
            }
            // Only true flags are copied, so a merge can turn a flag on but never off; a false in
            // other cannot be told apart from an absent field.
            if ( other.IsOutputBox != false )
            {
                this.IsOutputBox = other.IsOutputBox;
            }
            if ( other.IsOutputWindow != false )
            {
                this.IsOutputWindow = other.IsOutputWindow;
            }
            if ( other.IsOutputLogfile != false )
            {
                this.IsOutputLogfile = other.IsOutputLogfile;
            }
        }

        public void MergeFrom( Google.Protobuf.CodedInputStream input )
        {
            uint tag;
            while ( ( tag = input.ReadTag() ) != 0 )
            {
                switch ( tag )
                {
                    // These cases compare whole decoded tags from ReadTag (field << 3 | type), not
                    // raw bytes. That is why field 20 matches as 160 even though it arrives as two
                    // bytes.
                    case 80:
                    {
                        this.IsOutputBox = input.ReadBool();
                        break;
                    }
                    case 160:
                    {
                        this.IsOutputWindow = input.ReadBool();
                        break;
                    }
                    case 240:
                    {
                        this.IsOutputLogfile = input.ReadBool();
                        break;
                    }
                    // An unknown field, or a known field sent with another wire type, lands here;
                    // it is skipped and discarded.
                    default: input.SkipLastField(); break;
                }
            }
        }
    }

    /// <summary>
    /// MessageBox display parameter
    /// </summary>
    public sealed class DisplayStyle : Google.Protobuf.IMessage<DisplayStyle>, Google.Protobuf.IMessage, IEquatable<DisplayStyle>, Google.Protobuf.IDeepCloneable<DisplayStyle>
    {
        private static readonly Google.Protobuf.MessageParser<DisplayStyle> _parser = new Google.Protobuf.MessageParser<DisplayStyle>( () => new DisplayStyle() );

        /// <summary>
        /// The field numbers do not follow declaration order: they are 10, 180, 70, 80 and 90. The
        /// tags in WriteTo and MergeFrom come from these numbers, not from the order of the
        /// properties.
        /// </summary>
        public const int MBOKFieldNumber = 10;
        private bool mBOK_ = false;

        public const int MBHELPFieldNumber = 180;
        private bool mBHELP_ = false;

        public const int MBICONWARNINGFieldNumber = 70;
        private bool mBICONWARNING_ = false;

        public const int MBICONERRORFieldNumber = 80;
        private bool mBICONERROR_ = false;

        public const int MBICONINFORMATIONFieldNumber = 90;
        private bool mBICONINFORMATION_ = false;

        public static Google.Protobuf.MessageParser<DisplayStyle> Parser
        {
            get => _parser;
        }

        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Index 2 matches DisplayStyle's third place in the registered type list.
            get => SYLEDORApplicationLogItemReflection.Descriptor.MessageTypes[2];
        }

        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get => Descriptor;
        }

        public DisplayStyle()
        {
        }

        public DisplayStyle( DisplayStyle other ) : this()
        {
            this.mBOK_ = other.mBOK_;
            this.mBHELP_ = other.mBHELP_;
            this.mBICONWARNING_ = other.mBICONWARNING_;
            this.mBICONERROR_ = other.mBICONERROR_;
            this.mBICONINFORMATION_ = other.mBICONINFORMATION_;
        }

        public DisplayStyle Clone()
        {
            return new DisplayStyle( this );
        }

        public bool MBOK
        {
            get => this.mBOK_;
            set => this.mBOK_ = value;
        }

        public bool MBHELP
        {
            get => this.mBHELP_;
            set => this.mBHELP_ = value;
        }

        public bool MBICONWARNING
        {
            get => this.mBICONWARNING_;
            set => this.mBICONWARNING_ = value;
        }

        public bool MBICONERROR
        {
            get => this.mBICONERROR_;
            set => this.mBICONERROR_ = value;
        }

        public bool MBICONINFORMATION
        {
            get => this.mBICONINFORMATION_;
            set => this.mBICONINFORMATION_ = value;
        }

        public override bool Equals( object other )
        {
            return this.Equals( other as DisplayStyle );
        }

        public bool Equals( DisplayStyle other )
        {
            if ( other == null )
            {
                return false;
            }

            if ( object.ReferenceEquals( other, this ) )
            {
                return true;
            }
            if ( this.MBOK != other.MBOK ) return false;
            if ( this.MBHELP != other.MBHELP ) return false;
            if ( this.MBICONWARNING != other.MBICONWARNING ) return false;
            if ( this.MBICONERROR != other.MBICONERROR ) return false;
            if ( this.MBICONINFORMATION != other.MBICONINFORMATION ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Each true flag contributes a 1 to the XOR, and false flags leave the seed of 1
            // untouched. This keeps the hash consistent with Equals.
            var hash = 1;
            if ( this.MBOK != false )
            {
                hash ^= this.MBOK.GetHashCode();
            }
            if ( this.MBHELP != false )
            {
                hash ^= this.MBHELP.GetHashCode();
            }
            if ( this.MBICONWARNING != false )
            {
                hash ^= this.MBICONWARNING.GetHashCode();
            }
            if ( this.MBICONERROR != false )
            {
                hash ^= this.MBICONERROR.GetHashCode();
            }
            if ( this.MBICONINFORMATION != false )
            {
                hash ^= this.MBICONINFORMATION.GetHashCode();
            }

            return hash;
        }

        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString( this );
        }

        public void WriteTo( Google.Protobuf.CodedOutputStream output )
        {
            // Fields are emitted in ascending field number (10, 70, 80, 90, 180) rather than in
            // property order. CalculateSize can add them up in any order because only the total
            // matters.
            if ( this.MBOK != false )
            {
                output.WriteRawTag( ( byte )80 );
                output.WriteBool( this.MBOK );
            }
            if ( this.MBICONWARNING != false )
            {
                // Field 70 gives tag 560, sent as the bytes 176, 4 (560 & 0x7F | 0x80 = 176, and
                // 560 >> 7 = 4). Fields 80 and 90 give tags 640 and 720, sent as 128, 5 and 208,
                // 5.
                output.WriteRawTag( ( byte )176, ( byte )4 );
                output.WriteBool( this.MBICONWARNING );
            }
            if ( this.MBICONERROR != false )
            {
                output.WriteRawTag( ( byte )128, ( byte )5 );
                output.WriteBool( this.MBICONERROR );
            }
            if ( this.MBICONINFORMATION != false )
            {
                output.WriteRawTag( ( byte )208, ( byte )5 );
                output.WriteBool( this.MBICONINFORMATION );
            }
            if ( this.MBHELP != false )
            {
                // Field 180 gives tag 1440, the largest tag here, sent as 160, 11 (1440 = 11 × 128
                // + 32, and 32 | 0x80 = 160).
                output.WriteRawTag( ( byte )160, ( byte )11 );
                output.WriteBool( this.MBHELP );
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            // Every tag after field 10 is above 127, so each costs two tag bytes plus one bool
            // byte. With all five flags set the total is 2 + 4 × 3 = 14 bytes.
            if ( this.MBOK != false )
            {
                size += 1 + 1;
            }
            if ( this.MBHELP != false )
            {
                size += 2 + 1;
            }
            if ( this.MBICONWARNING != false )
            {
                size += 2 + 1;
            }
            if ( this.MBICONERROR != false )
            {
                size += 2 + 1;
            }
            if ( this.MBICONINFORMATION != false )
            {
                size += 2 + 1;
            }

            return size;
        }

        public void MergeFrom( DisplayStyle other )
        {
            if ( other == null )
            {
                return;
            }
            // As with OutputStyle, only true flags are copied, so a merge never clears a flag that
            // is already set.
            if ( other.MBOK != false )
            {
                this.MBOK = other.MBOK;
            }
            if ( other.MBHELP != false )
            {
                this.MBHELP = other.MBHELP;
            }
            if ( other.MBICONWARNING != false )
            {
                this.MBICONWARNING = other.MBICONWARNING;
            }
            if ( other.MBICONERROR != false )
            {
                this.MBICONERROR = other.MBICONERROR;
            }
            if ( other.MBICONINFORMATION != false )
            {
                this.MBICONINFORMATION = other.MBICONINFORMATION;
            }
        }

        public void MergeFrom( Google.Protobuf.CodedInputStream input )
        {
            uint tag;
            while ( ( tag = input.ReadTag() ) != 0 )
            {
                switch ( tag )
                {
                    // The cases follow the decoded tags 80, 560, 640, 720 and 1440, each a field
                    // number times 8 for a varint field. A new field needs a case here, a branch
                    // in WriteTo and a term in CalculateSize.
                    case 80:
                    {
                        this.MBOK = input.ReadBool();
                        break;
                    }
                    case 560:
                    {
                        this.MBICONWARNING = input.ReadBool();
                        break;
                    }
                    case 640:
                    {
                        this.MBICONERROR = input.ReadBool();
                        break;
                    }
                    case 720:
                    {
                        this.MBICONINFORMATION = input.ReadBool();
                        break;
                    }
                    case 1440:
                    {
                        this.MBHELP = input.ReadBool();
                        break;
                    }
                    default: input.SkipLastField(); break;
                }
            }
        }
    }
}
