// STAND-IN, not product code: the GC/MS method and configuration messages (namespace Calvetix.GCMS) of the
// vendor GC/MS assembly, which cannot be had. Their schema appears nowhere in this project: the one here is this
// stand-in's own. Where a name matches a field of 032's Calvetix.MIVILIA.Spare messages (GCMSParameters,
// SegmentParam, EscanParam, MethodStream), the field takes that message's number; every other field takes a free
// number, marked "free number" below. Only the members that 034 (MassParameters/LabSolutionsGCMSParametersObject.cs,
// GummInformation/LabSolutionsGCMSGumObject.cs) and the IoModuleGCMSParameters stand-in use. Real protobuf messages
// (parse and serialize through Google.Protobuf), hand-written, as no descriptor of them exists.
using System.IO;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.GCMS
{
    /// <summary>
    /// A hand-written message without a descriptor: a message writes its fields (WriteTo) and reads them
    /// (MergeFrom); size, merge, copy and equality follow from its bytes. Parse with new T().MergeFrom(bytes),
    /// not Parser.ParseFrom (which asks the descriptor whether required fields are set).
    /// </summary>
    public abstract class GcmsMessage<T> : IMessage<T> where T : GcmsMessage<T>, new()
    {
        public static MessageParser<T> Parser { get; } = new MessageParser<T>(() => new T());
        MessageDescriptor IMessage.Descriptor => null;
        public abstract void MergeFrom(CodedInputStream input);
        public abstract void WriteTo(CodedOutputStream output);

        public int CalculateSize()
        {
            var ms = new MemoryStream();
            var output = new CodedOutputStream(ms);
            WriteTo(output);
            output.Flush();
            return (int)ms.Length;
        }

        public void MergeFrom(T other) => this.MergeFrom(other.ToByteArray());
        public T Clone() { var copy = new T(); copy.MergeFrom((T)this); return copy; }
        public bool Equals(T other) => other != null && this.ToByteArray().SequenceEqual(other.ToByteArray());

        protected static void Write(CodedOutputStream output, int field, int value)
        {
            if (value != 0) { output.WriteTag(field, WireFormat.WireType.Varint); output.WriteInt32(value); }
        }

        protected static void Write(CodedOutputStream output, int field, uint value)
        {
            if (value != 0) { output.WriteTag(field, WireFormat.WireType.Varint); output.WriteUInt32(value); }
        }

        protected static void Write(CodedOutputStream output, int field, ByteString value)
        {
            if (value.Length != 0) { output.WriteTag(field, WireFormat.WireType.LengthDelimited); output.WriteBytes(value); }
        }

        protected static FieldCodec<TM> Codec<TM>(int field) where TM : GcmsMessage<TM>, new()
            => FieldCodec.ForMessage(WireFormat.MakeTag(field, WireFormat.WireType.LengthDelimited), GcmsMessage<TM>.Parser);
    }

    /// <summary>The acquisition parameters: version (20 is readable), the run's acquisition mode (MixScan and Triple: each event's) and the segments.</summary>
    public sealed class GCMSParameters : GcmsMessage<GCMSParameters>
    {
        private static readonly FieldCodec<SegmentParam> SegmentCodec = Codec<SegmentParam>(170);
        public int Version { get; set; }                                             // 1: free number
        public int AcqMode { get; set; }                                             // 2: free number
        public RepeatedField<SegmentParam> SegmentPrm { get; } = new RepeatedField<SegmentParam>();  // 170

        public override void WriteTo(CodedOutputStream output)
        {
            Write(output, 1, Version);
            Write(output, 2, AcqMode);
            SegmentPrm.WriteTo(output, SegmentCodec);
        }

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: Version = input.ReadInt32(); break;
                    case 2: AcqMode = input.ReadInt32(); break;
                    case 170: SegmentPrm.AddEntriesFrom(input, SegmentCodec); break;
                    default: input.SkipLastField(); break;
                }
            }
        }
    }

    /// <summary>A segment: its time window (ms) and its events.</summary>
    public sealed class SegmentParam : GcmsMessage<SegmentParam>
    {
        private static readonly FieldCodec<EscanParam> EventCodec = Codec<EscanParam>(30);
        public int StartTime { get; set; }                                           // 10
        public int EndTime { get; set; }                                             // 20
        public RepeatedField<EscanParam> EscanPrm { get; } = new RepeatedField<EscanParam>();  // 30

        public override void WriteTo(CodedOutputStream output)
        {
            Write(output, 10, StartTime);
            Write(output, 20, EndTime);
            EscanPrm.WriteTo(output, EventCodec);
        }

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 10: StartTime = input.ReadInt32(); break;
                    case 20: EndTime = input.ReadInt32(); break;
                    case 30: EscanPrm.AddEntriesFrom(input, EventCodec); break;
                    default: input.SkipLastField(); break;
                }
            }
        }
    }

    /// <summary>
    /// An event of a segment: its acquisition mode in a mixed run (numbered as 034's AcqModes), period (ms), compound name,
    /// scan range and target mass (m/z times 20), collision energy (V times 100), resolutions and SIM/MRM channels.
    /// </summary>
    public sealed class EscanParam : GcmsMessage<EscanParam>
    {
        private static readonly FieldCodec<SimChParam> ChannelCodec = Codec<SimChParam>(280);
        public int Period { get; set; }                                              // 30
        public uint LowerLimitMass { get; set; }                                     // 50
        public uint UpperLimitMass { get; set; }                                     // 60
        public int AnalMode { get; set; }                                            // 130 (the MIVILIA event's mode)
        public string CompName { get; set; } = "";                                   // 270
        public RepeatedField<SimChParam> SimChPrm { get; } = new RepeatedField<SimChParam>();  // 280
        public uint TargetMass { get; set; }                                         // 1: free number
        public int CollisionEnergy { get; set; }                                     // 2: free number
        public int Q1Resolution { get; set; }                                        // 3: free number
        public int Q3Resolution { get; set; }                                        // 4: free number

        public override void WriteTo(CodedOutputStream output)
        {
            Write(output, 1, TargetMass);
            Write(output, 2, CollisionEnergy);
            Write(output, 3, Q1Resolution);
            Write(output, 4, Q3Resolution);
            Write(output, 30, Period);
            Write(output, 50, LowerLimitMass);
            Write(output, 60, UpperLimitMass);
            Write(output, 130, AnalMode);
            Write(output, 270, ByteString.CopyFromUtf8(CompName));
            SimChPrm.WriteTo(output, ChannelCodec);
        }

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: TargetMass = input.ReadUInt32(); break;
                    case 2: CollisionEnergy = input.ReadInt32(); break;
                    case 3: Q1Resolution = input.ReadInt32(); break;
                    case 4: Q3Resolution = input.ReadInt32(); break;
                    case 30: Period = input.ReadInt32(); break;
                    case 50: LowerLimitMass = input.ReadUInt32(); break;
                    case 60: UpperLimitMass = input.ReadUInt32(); break;
                    case 130: AnalMode = input.ReadInt32(); break;
                    case 270: CompName = input.ReadString(); break;
                    case 280: SimChPrm.AddEntriesFrom(input, ChannelCodec); break;
                    default: input.SkipLastField(); break;
                }
            }
        }
    }

    /// <summary>A SIM channel (its mass) or an MRM transition (precursor and product mass), with its collision energy.</summary>
    public sealed class SimChParam : GcmsMessage<SimChParam>
    {
        public uint SimMass { get; set; }                                            // 1: free number
        public uint MrmPrecursorMass { get; set; }                                   // 2: free number
        public int CollisionEnergy { get; set; }                                     // 3: free number

        public override void WriteTo(CodedOutputStream output)
        {
            Write(output, 1, SimMass);
            Write(output, 2, MrmPrecursorMass);
            Write(output, 3, CollisionEnergy);
        }

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: SimMass = input.ReadUInt32(); break;
                    case 2: MrmPrecursorMass = input.ReadUInt32(); break;
                    case 3: CollisionEnergy = input.ReadInt32(); break;
                    default: input.SkipLastField(); break;
                }
            }
        }
    }

    /// <summary>The instrument method ("GUM.METHOD"): its MS part, the bytes of the mass parameters.</summary>
    public sealed class MethodStream : GcmsMessage<MethodStream>
    {
        public ByteString Ms { get; set; } = ByteString.Empty;                       // 10

        public override void WriteTo(CodedOutputStream output) => Write(output, 10, Ms);

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (WireFormat.GetTagFieldNumber(tag) == 10) Ms = input.ReadBytes(); else input.SkipLastField();
            }
        }
    }
}

namespace Calvetix.GCMS.Config
{
    /// <summary>The instrument configuration ("GUM.CONFIG"): its ion source (the ionization code that 034's ToolConverter.IonizationTypeFromInt16 reads).</summary>
    public sealed class DetectorMS : GcmsMessage<DetectorMS>
    {
        public int IonSource { get; set; }                                           // 1: free number

        public override void WriteTo(CodedOutputStream output) => Write(output, 1, IonSource);

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (WireFormat.GetTagFieldNumber(tag) == 1) IonSource = input.ReadInt32(); else input.SkipLastField();
            }
        }
    }
}
