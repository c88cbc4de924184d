/*
 * Holds one adduct entry, a polarity and a name, as a protobuf message, and converts it to and
 * from the protobuf wire format. WriteTo and CalculateSize must agree byte for byte, because a
 * caller sizes a buffer with one and fills it with the other. The stream MergeFrom reads back what
 * WriteTo emits, and the instance MergeFrom overlays another AdductItem field by field.
 * Polarity.Positive and an empty name count as unset, so they are never written, never merged over
 * an existing value and left out of the hash.
 */
namespace Calvetix.SYLEDOR
{
    public sealed class AdductItem : Google.Protobuf.IMessage<AdductItem>, Google.Protobuf.IMessage, System.IEquatable<AdductItem>, Google.Protobuf.IDeepCloneable<AdductItem>
    {
        /// <summary>
        /// The parser's factory gives each parse a fresh, empty AdductItem to merge the input into.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<AdductItem> _parser = new Google.Protobuf.MessageParser<AdductItem>( () => new AdductItem() );

        public const int PolarityFieldNumber = 10;
        private Polarity polarity_;
        public const int AdductNameFieldNumber = 20;
        private string adductName_ = "";

        public static Google.Protobuf.MessageParser<AdductItem> Parser
        {
            get => _parser;
        }

        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Index 1 must match this type's position among the message types registered by
            // SYLEDORAdductIonReflection; a wrong index would return another message's descriptor.
            get => SYLEDORAdductIonReflection.Descriptor.MessageTypes[1];
        }

        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get => Descriptor;
        }

        public AdductItem()
        {
        }

        public AdductItem( AdductItem other ) : this()
        {
            this.polarity_ = other.polarity_;
            this.adductName_ = other.adductName_;
        }

        public AdductItem Clone()
        {
            return new AdductItem( this );
        }

        public Polarity Polarity
        {
            get => this.polarity_;
            set => this.polarity_ = value;
        }

        public string AdductName
        {
            get => this.adductName_;

            // A null value throws, so AdductName is never null and the Length checks elsewhere
            // cannot fail on it.
            set => this.adductName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull( value, nameof( value ) );
        }

        public override bool Equals( object other )
        {
            return this.Equals( other as AdductItem );
        }

        public bool Equals( AdductItem other )
        {
            if ( other == null )
            {
                return false;
            }

            if ( object.ReferenceEquals( other, this ) )
            {
                return true;
            }
            if ( this.Polarity != other.Polarity ) return false;
            if ( this.AdductName != other.AdductName ) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Starts from a seed of 1 and XORs in only the fields that are set. Equals compares
            // every field, so two equal instances always get the same hash.
            var hash = 1;
            if ( this.Polarity != Polarity.Positive )
            {
                hash ^= this.Polarity.GetHashCode();
            }
            if ( AdductName.Length != 0 )
            {
                hash ^= AdductName.GetHashCode();
            }

            return hash;
        }

        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString( this );
        }

        public void WriteTo( Google.Protobuf.CodedOutputStream output )
        {
            if ( this.Polarity != Polarity.Positive )
            {
                // Tag byte 80 is field 10 with the varint wire type (10 << 3 | 0 = 80), which fits
                // in one byte.
                output.WriteRawTag( ( byte )80 );
                output.WriteEnum( ( int )this.Polarity );
            }
            if ( AdductName.Length != 0 )
            {
                // Field 20 with the length-delimited type gives tag 20 << 3 | 2 = 162. That tag
                // needs two varint bytes: 162 & 0x7F | 0x80 = 162, then 162 >> 7 = 1.
                output.WriteRawTag( ( byte )162, ( byte )1 );
                output.WriteString( AdductName );
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if ( this.Polarity != Polarity.Positive )
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize( ( int )this.Polarity );
            }
            if ( AdductName.Length != 0 )
            {
                // The 1 and the 2 count the tag bytes that WriteTo emits for fields 10 and 20;
                // ComputeStringSize adds the length prefix and the UTF-8 bytes.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize( AdductName );
            }

            return size;
        }

        public void MergeFrom( AdductItem other )
        {
            if ( other == null )
            {
                return;
            }
            // An unset value in other leaves this instance's value alone, so merging an instance
            // with Positive polarity never resets a non-Positive one.
            if ( other.Polarity != Polarity.Positive )
            {
                this.Polarity = other.Polarity;
            }
            if ( other.AdductName.Length != 0 )
            {
                this.AdductName = other.AdductName;
            }
        }

        public void MergeFrom( Google.Protobuf.CodedInputStream input )
        {
            uint tag;
            while ( ( tag = input.ReadTag() ) != 0 )
            {
                switch ( tag )
                {
                    case 80:
                    {
                        // The integer is cast to Polarity without a range check, so an unknown
                        // enum number is kept as an undeclared Polarity value.
                        this.polarity_ = ( Polarity )input.ReadEnum();
                        break;
                    }
                    case 162:
                    {
                        this.AdductName = input.ReadString();
                        break;
                    }
                    // Unrecognised tags are skipped and not stored, so writing the message out
                    // again drops them.
                    default: input.SkipLastField(); break;
                }
            }
        }
    }
}
