/*
 * Protobuf message that pairs each Mz10MuList entry with the RfDigitList entry at the same index,
 * alongside an ArraySize value, and adds lookup and enumeration helpers to the serialization code.
 * A zero in Mz10MuList ends the data for GetEffectiveMzCount and is never matched by GetMzIndex.
 * Data comes in through Parser or MergeFrom(CodedInputStream) and goes out through WriteTo, with
 * CalculateSize giving the byte count. Nothing in this class keeps ArraySize in step with the
 * actual list lengths.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA.Device
{
    public sealed class RFVoltageTable :
        IMessage<RFVoltageTable>,
        IEquatable<RFVoltageTable>,
        IDeepCloneable<RFVoltageTable>,
        IEnumerable<(uint mz, uint rf)>
    {
        /// <summary>
        /// Returns the first position holding mz_10mu, or -1, and never matches zero, so
        /// GetMzIndex(0) is always -1. It scans past any zero, so for [100, 0, 300] it returns 2
        /// for 300 even though GetEffectiveMzCount reports 1.
        /// </summary>
        public int GetMzIndex(uint mz_10mu)
        {
            for (int i = 0; i < Mz10MuList.Count; i++)
            {
                if (mz_10mu == Mz10MuList[i] && Mz10MuList[i] != 0)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Counts the leading nonzero entries and stops at the first zero. For [100, 200, 0, 400]
        /// it returns 2, and for an empty list it returns 0.
        /// </summary>
        public int GetEffectiveMzCount()
        {
            int count = 0;

            for (int i = 0; i < Mz10MuList.Count; i++)
            {
                if (Mz10MuList[i] == 0)
                {
                    break;
                }
                count++;
            }

            return count;
        }

        /// <summary>
        /// Yields pairs by index and stops when either list runs out, so 3 mz values and 2 rf
        /// values give 2 pairs. Because &amp;&amp; short-circuits, the rf iterator is not advanced
        /// once the mz list ends.
        /// </summary>
        public IEnumerator<(uint mz, uint rf)> GetEnumerator()
        {
            var mz_10muItr = Mz10MuList.GetEnumerator();
            var rfDigitItr = RfDigitList.GetEnumerator();

            while (mz_10muItr.MoveNext() && rfDigitItr.MoveNext())
            {
                yield return (mz_10muItr.Current, rfDigitItr.Current);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static readonly MessageParser<RFVoltageTable> _parser = new MessageParser<RFVoltageTable>(() => new RFVoltageTable());

        [System.Diagnostics.DebuggerNonUserCode]
        public static MessageParser<RFVoltageTable> Parser
        {
            get { return _parser; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return MIVILIAFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[7]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public RFVoltageTable()
        {
        }

        /// <summary>
        /// Copies ArraySize and clones both lists, so later changes to the copy's lists leave the
        /// source untouched.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public RFVoltageTable(RFVoltageTable other) : this()
        {
            arraySize_ = other.arraySize_;
            mz10MuList_ = other.mz10MuList_.Clone();
            rfDigitList_ = other.rfDigitList_.Clone();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public RFVoltageTable Clone()
        {
            return new RFVoltageTable(this);
        }

        /// <summary>
        /// The tags used below follow from these field numbers: field 10 as a varint gives tag 80,
        /// field 30 gives 240 unpacked or 242 packed, and field 40 gives 320 or 322.
        /// </summary>
        public const int ArraySizeFieldNumber = 10;
        private uint arraySize_;

        [System.Diagnostics.DebuggerNonUserCode]
        public uint ArraySize
        {
            get { return arraySize_; }
            set { arraySize_ = value; }
        }

        public const int Mz10MuListFieldNumber = 30;
        private static readonly FieldCodec<uint> _repeated_mz10MuList_codec = FieldCodec.ForUInt32(242);
        private readonly RepeatedField<uint> mz10MuList_ = new RepeatedField<uint>();

        [System.Diagnostics.DebuggerNonUserCode]
        public RepeatedField<uint> Mz10MuList
        {
            get { return mz10MuList_; }
        }

        public const int RfDigitListFieldNumber = 40;
        private static readonly FieldCodec<uint> _repeated_rfDigitList_codec = FieldCodec.ForUInt32(322);
        private readonly RepeatedField<uint> rfDigitList_ = new RepeatedField<uint>();

        [System.Diagnostics.DebuggerNonUserCode]
        public RepeatedField<uint> RfDigitList
        {
            get { return rfDigitList_; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as RFVoltageTable);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(RFVoltageTable other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // The lists are compared by content and order, not by reference.
            if (ArraySize != other.ArraySize) return false;
            if (!mz10MuList_.Equals(other.mz10MuList_)) return false;
            if (!rfDigitList_.Equals(other.rfDigitList_)) return false;
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // A zero ArraySize is left out of the hash, consistent with WriteTo and CalculateSize
            // treating zero as unset.
            if (ArraySize != 0) hash ^= ArraySize.GetHashCode();
            hash ^= mz10MuList_.GetHashCode();
            hash ^= rfDigitList_.GetHashCode();
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // A zero ArraySize is not written, so a reader sees the default 0. The lists are
            // written packed under tags 242 and 322 by their codecs.
            if (ArraySize != 0)
            {
                output.WriteRawTag(80);
                output.WriteUInt32(ArraySize);
            }
            mz10MuList_.WriteTo(output, _repeated_mz10MuList_codec);
            rfDigitList_.WriteTo(output, _repeated_rfDigitList_codec);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (ArraySize != 0)
            {
                // One byte for tag 80, which fits in a single varint byte, plus the varint length
                // of the value.
                size += 1 + CodedOutputStream.ComputeUInt32Size(ArraySize);
            }
            size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
            size += rfDigitList_.CalculateSize(_repeated_rfDigitList_codec);
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(RFVoltageTable other)
        {
            if (other == null)
            {
                return;
            }
            // A zero ArraySize in other does not overwrite this one. The lists are appended rather
            // than replaced, so merging the same table twice doubles both lists.
            if (other.ArraySize != 0)
            {
                ArraySize = other.ArraySize;
            }
            mz10MuList_.Add(other.mz10MuList_);
            rfDigitList_.Add(other.rfDigitList_);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Reads until ReadTag returns 0 at the end of input. Fields with unknown tags are
            // skipped and not kept, so they are gone when the message is written again.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 80:
                        {
                            ArraySize = input.ReadUInt32();
                            break;
                        }
                    // Accepts both packed (242) and unpacked (240) encodings of field 30,
                    // appending to any entries already present.
                    case 242:
                    case 240:
                        {
                            mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
                            break;
                        }
                    // Likewise for field 40: 322 packed, or 320 with one value per tag.
                    case 322:
                    case 320:
                        {
                            rfDigitList_.AddEntriesFrom(input, _repeated_rfDigitList_codec);
                            break;
                        }
                }
            }
        }
    }
}
