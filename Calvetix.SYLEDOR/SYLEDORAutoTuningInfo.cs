/*
 * Registers the protobuf descriptor for the auto-tuning types and implements AutoTuningStatus, a
 * message holding a tuning state and a percent value. The reflection class's static constructor
 * decodes the embedded descriptor, names the firmware tuning parameter descriptor as its
 * dependency, and maps three enums and three messages to CLR types. AutoTuningStatus serialises
 * through WriteTo, sizes itself through CalculateSize and reads back through the stream MergeFrom.
 * TuningstatusNotRun and a Percent of 0 count as unset, so they are never written, never merged
 * over other values and left out of the hash.
 */
namespace Calvetix.SYLEDOR
{
    public static class SYLEDORAutoTuningInfoReflection
    {
        private static Google.Protobuf.Reflection.FileDescriptor descriptor;

        public static Google.Protobuf.Reflection.FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static SYLEDORAutoTuningInfoReflection()
        {
            var descriptorData = System.Convert.FromBase64String( string.Concat
            (
                "ChhTUUNMQXV0b1R1bmluZ0luZm8ucHJvdG8SDVNoaW1hZHp1LlNRQ0waIVNR",
                "Q0xGaXJtd2FyZVR1bmluZ1BhcmFtZXRlci5wcm90byJXChBBdXRvVHVuaW5n",
                "U3RhdHVzEjIKDXR1bmluZ19zdGF0dXMYCiABKA4yGy5TaGltYWR6dS5TUUNM",
                "LlR1bmluZ1N0YXR1cxIPCgdwZXJjZW50GBQgASgFIl0KEEF1dG9UdW5pbmdS",
                "ZXN1bHQSSQoOdHVuaW5nX21vbml0b3IYCiABKAsyMS5TaGltYWR6dS5TUUNM",
                "LkRldmljZS5UdW5pbmdNb25pdG9yUGFyYW1ldGVyX0NvTVMiSQoRVHVuaW5n",
                "UmVxdWVzdEl0ZW0SNAoRcmVxdWVzdF9pdGVtX2xpc3QYCiADKA4yGS5TaGlt",
                "YWR6dS5TUUNMLlR1bmluZ0l0ZW0qqwEKDFR1bmluZ1N0YXR1cxIXChNUVU5J",
                "TkdTVEFUVVNfTm90UnVuEAASGAoUVFVOSU5HU1RBVFVTX1J1bm5pbmcQARIa",
                "ChZUVU5JTkdTVEFUVVNfQ29tcGxldGVkEAISFgoSVFVOSU5HU1RBVFVTX0Vy",
                "cm9yEAMSGQoVVFVOSU5HU1RBVFVTX0Fib3J0aW5nEAQSGQoVVFVOSU5HU1RB",
                "VFVTX0NhbmNlbGVkEAUqaAoKVHVuaW5nSXRlbRIbChdUVU5JTkdJVEVNX1Nl",
                "bnNvckFkanVzdBAAEh8KG1RVTklOR0lURU1fUmVzb2x1dGlvbkFkanVzdBAB",
                "EhwKGFRVTklOR0lURU1fTVpDYWxpYnJhdGlvbhACKs0BCh1DaGFuZ2VNYW51",
                "YWxUdW5pbmdTdGF0ZU5vdGlmeRImCiJDSEFOR0VNQU5VQUxUVU5JTkdTVEFU",
                "RU5PVElGWV9Ob25lEAASMwovQ0hBTkdFTUFOVUFMVFVOSU5HU1RBVEVOT1RJ",
                "RllfU2luZ2xlUGVha01vbml0b3IQARInCiNDSEFOR0VNQU5VQUxUVU5JTkdT",
                "VEFURU5PVElGWV9TdGFydBACEiYKIkNIQU5HRU1BTlVBTFRVTklOR1NUQVRF",
                "Tk9USUZZX1N0b3AQA2IGcHJvdG8z"
            ) );

            // Reading SYLEDORFirmwareTuningParameterReflection.Descriptor here runs that class's
            // static constructor first, so its descriptor exists when this one is built. The enum
            // and message arrays are positional: AutoTuningStatus, AutoTuningResult and
            // TuningRequestItem become MessageTypes 0, 1 and 2. AutoTuningStatus.Descriptor relies
            // on that order for its index.
            descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode
            (
                descriptorData,
                new Google.Protobuf.Reflection.FileDescriptor[] { Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor },
                new Google.Protobuf.Reflection.GeneratedClrTypeInfo( new[] { typeof( TuningStatus ), typeof( TuningItem ), typeof( ChangeManualTuningStateNotify ) }, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] {
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo( typeof( AutoTuningStatus ), AutoTuningStatus.Parser, new[]{ "TuningStatus", "Percent" }, null, null, null ),
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo( typeof( AutoTuningResult ), AutoTuningResult.Parser, new[]{ "TuningMonitor" }, null, null, null ),
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo( typeof( TuningRequestItem ), TuningRequestItem.Parser, new[]{ "RequestItemList" }, null, null, null )
                } )
            );
        }
    }

    public sealed class AutoTuningStatus : Google.Protobuf.IMessage<AutoTuningStatus>, Google.Protobuf.IMessage, System.IEquatable<AutoTuningStatus>, Google.Protobuf.IDeepCloneable<AutoTuningStatus>
    {
        private static readonly Google.Protobuf.MessageParser<AutoTuningStatus> _parser = new Google.Protobuf.MessageParser<AutoTuningStatus>( () => new AutoTuningStatus() );

        public const int TuningStatusFieldNumber = 10;
        private TuningStatus tuningStatus_;
        public const int PercentFieldNumber = 20;
        private int percent_;

        /// <summary>
        /// DebuggerNonUserCode tells the debugger to step over these members and to hide them under
        /// Just My Code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.MessageParser<AutoTuningStatus> Parser
        {
            get => _parser;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get => SYLEDORAutoTuningInfoReflection.Descriptor.MessageTypes[0];
        }

        [System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get => Descriptor;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AutoTuningStatus()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AutoTuningStatus( AutoTuningStatus other ) : this()
        {
            // Both fields are value types, so the copy does not depend on other after
            // construction.
            this.tuningStatus_ = other.tuningStatus_;
            this.percent_ = other.percent_;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AutoTuningStatus Clone()
        {
            return new AutoTuningStatus( this );
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public TuningStatus TuningStatus
        {
            get => this.tuningStatus_;
            set => this.tuningStatus_ = value;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int Percent
        {
            get => this.percent_;
            set => this.percent_ = value;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals( object other )
        {
            return this.Equals( other as AutoTuningStatus );
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals( AutoTuningStatus other )
        {
            if ( other == null )
            {
                return false;
            }

            if ( object.ReferenceEquals( other, this ) )
            {
                return true;
            }
            if ( this.TuningStatus != other.TuningStatus ) return false;
            if ( this.Percent != other.Percent ) return false;
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            var hash = 1;
            // Each set field is XORed into a seed of 1. This keeps the hash consistent with
            // Equals, which compares every field.
            if ( this.TuningStatus != TuningStatus.TuningstatusNotRun )
            {
                hash ^= this.TuningStatus.GetHashCode();
            }
            if ( Percent != 0 )
            {
                hash ^= Percent.GetHashCode();
            }

            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString( this );
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo( Google.Protobuf.CodedOutputStream output )
        {
            if ( this.TuningStatus != TuningStatus.TuningstatusNotRun )
            {
                output.WriteRawTag( ( byte )80 );
                output.WriteEnum( ( int )this.TuningStatus );
            }
            if ( Percent != 0 )
            {
                // Field 20 as a varint gives tag 160, written as the bytes 160, 1.
                output.WriteRawTag( ( byte )160, ( byte )1 );
                output.WriteInt32( Percent );
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            var size = 0;
            if ( this.TuningStatus != TuningStatus.TuningstatusNotRun )
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize( ( int )this.TuningStatus );
            }
            if ( Percent != 0 )
            {
                // The cost is 2 tag bytes plus the int32 varint. Percent 50 costs 2 + 1 = 3 bytes,
                // while any negative Percent is sign-extended to a 10-byte varint, giving 12.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size( Percent );
            }

            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom( AutoTuningStatus other )
        {
            if ( other == null )
            {
                return;
            }
            // Where other is unset, this instance keeps its own values. A status of
            // TuningstatusNotRun or a Percent of 0 in other never overwrites anything.
            if ( other.TuningStatus != TuningStatus.TuningstatusNotRun )
            {
                this.TuningStatus = other.TuningStatus;
            }
            if ( other.Percent != 0 )
            {
                this.Percent = other.Percent;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom( Google.Protobuf.CodedInputStream input )
        {
            uint tag;
            while ( ( tag = input.ReadTag() ) != 0 )
            {
                switch ( tag )
                {
                    case 80:
                    {
                        // The integer from ReadEnum is cast without a range check. A number not
                        // declared in TuningStatus is therefore kept as an undeclared value rather
                        // than rejected.
                        this.tuningStatus_ = ( TuningStatus )input.ReadEnum();
                        break;
                    }
                    case 160:
                    {
                        // Percent is stored exactly as read; no 0–100 range is enforced here.
                        this.Percent = input.ReadInt32();
                        break;
                    }
                    // Unknown tags, and known fields sent with another wire type, are skipped and
                    // not stored, so they are lost when the message is written out again.
                    default: input.SkipLastField(); break;
                }
            }
        }
    }
}
