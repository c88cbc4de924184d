/*
 * Holds one peak-monitor record as a Protocol Buffers message: eight unsigned scalar settings plus
 * a list of unsigned intensity values, each tied to a field number from 10 to 110. WriteTo and
 * CalculateSize encode the fields in ascending field-number order and skip zero scalars, and
 * MergeFrom(CodedInputStream) reads the same tags back, so these three must change together.
 * SerializeToByteArray wraps WriteTo in a memory stream, and AddFilteringIntensity appends a value
 * before handing the whole list to a filtering helper. Hashing and object merging treat a zero
 * scalar as unset.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;
using System.Linq;

namespace Calvetix.SYLEDOR.Device
{
    public sealed class PeakMonitorData : IMessage<PeakMonitorData>, IMessage, IEquatable<PeakMonitorData>, IDeepCloneable<PeakMonitorData>
    {
        /// <summary>
        /// Each wire tag is the field number times eight plus the wire type, so field 10 as a
        /// varint gives tag 80 and field 20 gives 160, the values used in WriteTo and MergeFrom.
        /// </summary>
        public const int StartMz10MuFieldNumber = 10;
        private uint startMz10Mu_;
        public const int EndMz10MuFieldNumber = 20;
        private uint endMz10Mu_;
        public const int MeasurementPointPerMassFieldNumber = 40;
        private uint measurementPointPerMass_;
        public const int RepeatCountFieldNumber = 50;
        private uint repeatCount_;
        public const int AcquisitionCountFieldNumber = 60;
        private uint acquisitionCount_;
        public const int MeasurementPointFieldNumber = 70;
        private uint measurementPoint_;
        public const int IntensityListFieldNumber = 80;
        public const int FrontMzMargin10MuFieldNumber = 100;
        private uint frontMzMargin10Mu_;
        public const int BehindMzMargin10MuFieldNumber = 110;
        private uint behindMzMargin10Mu_;

        private static readonly MessageParser<PeakMonitorData> _parser = new MessageParser<PeakMonitorData>(() => new PeakMonitorData());
        /// <summary>
        /// 642 is 80 * 8 + 2, the length-delimited tag, so the codec writes the intensity list in
        /// packed form under field 80.
        /// </summary>
        private static readonly FieldCodec<uint> _repeated_intensityList_codec = FieldCodec.ForUInt32(642u);
        /// <summary>
        /// The list is created once per instance and has no setter, so callers change it only in
        /// place; the copy constructor is the one place it is replaced, with a clone.
        /// </summary>
        private readonly RepeatedField<uint> intensityList_ = new RepeatedField<uint>();

        /// <summary>
        /// Appends one intensity and then runs the filtering helper with 0 as its second argument.
        /// </summary>
        public void AddFilteringIntensity(uint intensity)
        {
            IntensityList.Add(intensity);
            // The append comes first so the helper works on a list that already holds the new
            // value as its last element.
            ProfileFilteringHelper.FilteringAroundLastPoint(this.IntensityList, 0);
        }

        public byte[] SerializeToByteArray()
        {
            // Encodes the message into memory and returns the bytes, throwing instead of returning
            // an empty array.
            using (var stream = new System.IO.MemoryStream())
            {
                var output = new CodedOutputStream(stream);
                WriteTo(output);
                // CodedOutputStream buffers its writes, so without Flush the memory stream could
                // still be short or empty when read.
                output.Flush();
                
                // When every scalar is zero and the list is empty, WriteTo writes nothing, the
                // stream stays empty and ArgumentNullException is thrown.
                if (stream.ToArray().Length == 0)
                {
                    throw new ArgumentNullException();
                }

                return stream.ToArray();
            }
        }

        [DebuggerNonUserCode]
        public static MessageParser<PeakMonitorData> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 4 selects the fifth message type from the generated reflection descriptor for
            // this schema.
            get { return SYLEDORFirmwarePeakMonitorDataReflection.Descriptor.MessageTypes[4]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public PeakMonitorData()
        {
        }

        /// <summary>
        /// Copies every scalar, and clones the intensity list so that changes to the copy's list do
        /// not show up in the source.
        /// </summary>
        [DebuggerNonUserCode]
        public PeakMonitorData(PeakMonitorData other) : this()
        {
            startMz10Mu_ = other.startMz10Mu_;
            endMz10Mu_ = other.endMz10Mu_;
            measurementPointPerMass_ = other.measurementPointPerMass_;
            repeatCount_ = other.repeatCount_;
            acquisitionCount_ = other.acquisitionCount_;
            measurementPoint_ = other.measurementPoint_;
            intensityList_ = other.intensityList_.Clone();
            frontMzMargin10Mu_ = other.frontMzMargin10Mu_;
            behindMzMargin10Mu_ = other.behindMzMargin10Mu_;
        }

        [DebuggerNonUserCode]
        public PeakMonitorData Clone()
        {
            return new PeakMonitorData(this);
        }

        [DebuggerNonUserCode]
        public uint StartMz10Mu
        {
            get { return startMz10Mu_; }
            set { startMz10Mu_ = value; }
        }

        [DebuggerNonUserCode]
        public uint EndMz10Mu
        {
            get { return endMz10Mu_; }
            set { endMz10Mu_ = value; }
        }

        [DebuggerNonUserCode]
        public uint MeasurementPointPerMass
        {
            get { return measurementPointPerMass_; }
            set { measurementPointPerMass_ = value; }
        }

        [DebuggerNonUserCode]
        public uint RepeatCount
        {
            get { return repeatCount_; }
            set { repeatCount_ = value; }
        }

        [DebuggerNonUserCode]
        public uint AcquisitionCount
        {
            get { return acquisitionCount_; }
            set { acquisitionCount_ = value; }
        }

        [DebuggerNonUserCode]
        public uint MeasurementPoint
        {
            get { return measurementPoint_; }
            set { measurementPoint_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<uint> IntensityList
        {
            get { return intensityList_; }
        }

        [DebuggerNonUserCode]
        public uint FrontMzMargin10Mu
        {
            get { return frontMzMargin10Mu_; }
            set { frontMzMargin10Mu_ = value; }
        }

        [DebuggerNonUserCode]
        public uint BehindMzMargin10Mu
        {
            get { return behindMzMargin10Mu_; }
            set { behindMzMargin10Mu_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as PeakMonitorData);
        }

        [DebuggerNonUserCode]
        public bool Equals(PeakMonitorData other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (StartMz10Mu != other.StartMz10Mu) return false;
            if (EndMz10Mu != other.EndMz10Mu) return false;
            if (MeasurementPointPerMass != other.MeasurementPointPerMass) return false;
            if (RepeatCount != other.RepeatCount) return false;
            if (AcquisitionCount != other.AcquisitionCount) return false;
            if (MeasurementPoint != other.MeasurementPoint) return false;
            // RepeatedField equality needs the same count and the same values in the same order,
            // so [1, 2] and [2, 1] are unequal.
            if (!intensityList_.Equals(other.intensityList_)) return false;
            if (FrontMzMargin10Mu != other.FrontMzMargin10Mu) return false;
            if (BehindMzMargin10Mu != other.BehindMzMargin10Mu) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // The result starts at 1 and XORs in each non-zero scalar and the list hash, so equal
            // messages get equal hashes. Because XOR ignores position, swapping the values of two
            // fields leaves the hash unchanged.
            int hash = 1;
            if (StartMz10Mu != 0) hash ^= StartMz10Mu.GetHashCode();
            if (EndMz10Mu != 0) hash ^= EndMz10Mu.GetHashCode();
            if (MeasurementPointPerMass != 0) hash ^= MeasurementPointPerMass.GetHashCode();
            if (RepeatCount != 0) hash ^= RepeatCount.GetHashCode();
            if (AcquisitionCount != 0) hash ^= AcquisitionCount.GetHashCode();
            if (MeasurementPoint != 0) hash ^= MeasurementPoint.GetHashCode();
            hash ^= intensityList_.GetHashCode();
            if (FrontMzMargin10Mu != 0) hash ^= FrontMzMargin10Mu.GetHashCode();
            if (BehindMzMargin10Mu != 0) hash ^= BehindMzMargin10Mu.GetHashCode();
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
            if (StartMz10Mu != 0)
            {
                output.WriteRawTag(80);
                output.WriteUInt32(StartMz10Mu);
            }
            if (EndMz10Mu != 0)
            {
                // Tag 160 does not fit in seven bits, so it is written as the two varint bytes 160
                // and 1 (0x20 | 0x80, then 160 >> 7).
                output.WriteRawTag(160, 1);
                output.WriteUInt32(EndMz10Mu);
            }
            if (MeasurementPointPerMass != 0)
            {
                output.WriteRawTag(192, 2);
                output.WriteUInt32(MeasurementPointPerMass);
            }
            if (RepeatCount != 0)
            {
                output.WriteRawTag(144, 3);
                output.WriteUInt32(RepeatCount);
            }
            if (AcquisitionCount != 0)
            {
                output.WriteRawTag(224, 3);
                output.WriteUInt32(AcquisitionCount);
            }
            if (MeasurementPoint != 0)
            {
                output.WriteRawTag(176, 4);
                output.WriteUInt32(MeasurementPoint);
            }
            // The codec writes nothing for an empty list, so an empty list adds no bytes, the same
            // as a zero scalar.
            intensityList_.WriteTo(output, _repeated_intensityList_codec);
            if (FrontMzMargin10Mu != 0)
            {
                output.WriteRawTag(160, 6);
                output.WriteUInt32(FrontMzMargin10Mu);
            }
            if (BehindMzMargin10Mu != 0)
            {
                output.WriteRawTag(240, 6);
                output.WriteUInt32(BehindMzMargin10Mu);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // Must match WriteTo byte for byte: tag 80 takes one byte and every other tag, being
            // 128 or more, takes two.
            int size = 0;
            if (StartMz10Mu != 0)
            {
                // For example StartMz10Mu = 300 counts 1 tag byte plus 2 varint bytes, 3 in all.
                size += 1 + CodedOutputStream.ComputeUInt32Size(StartMz10Mu);
            }
            if (EndMz10Mu != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(EndMz10Mu);
            }
            if (MeasurementPointPerMass != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(MeasurementPointPerMass);
            }
            if (RepeatCount != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(RepeatCount);
            }
            if (AcquisitionCount != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(AcquisitionCount);
            }
            if (MeasurementPoint != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(MeasurementPoint);
            }
            size += intensityList_.CalculateSize(_repeated_intensityList_codec);
            if (FrontMzMargin10Mu != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(FrontMzMargin10Mu);
            }
            if (BehindMzMargin10Mu != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(BehindMzMargin10Mu);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(PeakMonitorData other)
        {
            // A null source leaves this message unchanged.
            if (other == null)
            {
                return;
            }
            // Non-zero scalars in the source overwrite this message's values and zero ones leave
            // them as they are; merging StartMz10Mu = 0 into a message holding 5 keeps 5.
            if (other.StartMz10Mu != 0)
            {
                StartMz10Mu = other.StartMz10Mu;
            }
            if (other.EndMz10Mu != 0)
            {
                EndMz10Mu = other.EndMz10Mu;
            }
            if (other.MeasurementPointPerMass != 0)
            {
                MeasurementPointPerMass = other.MeasurementPointPerMass;
            }
            if (other.RepeatCount != 0)
            {
                RepeatCount = other.RepeatCount;
            }
            if (other.AcquisitionCount != 0)
            {
                AcquisitionCount = other.AcquisitionCount;
            }
            if (other.MeasurementPoint != 0)
            {
                MeasurementPoint = other.MeasurementPoint;
            }
            // Intensities are appended, not replaced: merging [3] into [1, 2] gives [1, 2, 3].
            intensityList_.Add(other.intensityList_);
            if (other.FrontMzMargin10Mu != 0)
            {
                FrontMzMargin10Mu = other.FrontMzMargin10Mu;
            }
            if (other.BehindMzMargin10Mu != 0)
            {
                BehindMzMargin10Mu = other.BehindMzMargin10Mu;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop. A repeated scalar tag
            // overwrites the earlier value, so the last one read wins.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 80:
                        StartMz10Mu = input.ReadUInt32();
                        break;
                    // Cases use the decoded tag value, so 160 here matches the bytes 160, 1
                    // written for EndMz10Mu.
                    case 160:
                        EndMz10Mu = input.ReadUInt32();
                        break;
                    case 320:
                        MeasurementPointPerMass = input.ReadUInt32();
                        break;
                    case 400:
                        RepeatCount = input.ReadUInt32();
                        break;
                    case 480:
                        AcquisitionCount = input.ReadUInt32();
                        break;
                    case 560:
                        MeasurementPoint = input.ReadUInt32();
                        break;
                    case 640:
                    // 640 is the unpacked varint form and 642 the packed form of field 80;
                    // AddEntriesFrom handles both and appends to the existing list.
                    case 642:
                        intensityList_.AddEntriesFrom(input, _repeated_intensityList_codec);
                        break;
                    case 800:
                        FrontMzMargin10Mu = input.ReadUInt32();
                        break;
                    case 880:
                        BehindMzMargin10Mu = input.ReadUInt32();
                        break;
                    default:
                        // Unknown tags are skipped and not kept, so they are lost if the message
                        // is written out again.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
