/*
 * Implements the full-scan event as a protobuf message with four unsigned fields: start m/z, end
 * m/z, target m/z and collision energy, named for 0.0001-unit m/z values and a 0.01 V energy. Each
 * field is written only when nonzero, so a zero value and an absent field read back alike. WriteTo
 * and CalculateSize must stay in step field for field, and MergeFrom(CodedInputStream) must accept
 * the same tags WriteTo emits. Equals and GetHashCode cover all four values, while merging from
 * another message copies only its nonzero fields.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// FullScanイベント
    /// </summary>
    public sealed partial class AcquisitionScanEventMIVILIA : IMessage<AcquisitionScanEventMIVILIA>
    {
        /// <summary>Field number for the "start_mz_0_0001unit" field.</summary>
        public const int StartMz00001UnitFieldNumber = 10;
        /// <summary>
        /// Backing value for field number 10; 0 is the protobuf default and is not serialized.
        /// </summary>
        private uint startMz00001Unit_;

        /// <summary>Field number for the "end_mz_0_0001unit" field.</summary>
        public const int EndMz00001UnitFieldNumber = 20;
        private uint endMz00001Unit_;

        /// <summary>Field number for the "target_mz_0_0001unit" field.</summary>
        public const int TargetMz00001UnitFieldNumber = 70;
        private uint targetMz00001Unit_;

        /// <summary>Field number for the "collision_energy_0_01V" field.</summary>
        public const int CollisionEnergy001VFieldNumber = 80;
        private uint collisionEnergy001V_;

        /// <summary>
        /// One shared parser whose factory creates empty instances that MergeFrom then fills.
        /// </summary>
        private static readonly MessageParser<AcquisitionScanEventMIVILIA> _parser
            = new MessageParser<AcquisitionScanEventMIVILIA>(() => new AcquisitionScanEventMIVILIA());

        [DebuggerNonUserCode]
        /// <summary>Parser</summary>
        public static MessageParser<AcquisitionScanEventMIVILIA> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        /// <summary>Descriptor</summary>
        public static MessageDescriptor Descriptor
        {
            get
            {
                // Index 4 must match this message's position in the reflection descriptor's
                // MessageTypes, or the class is paired with another message's descriptor.
                return MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[4];
            }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AcquisitionScanEventMIVILIA()
        {
        }

        [DebuggerNonUserCode]
        public AcquisitionScanEventMIVILIA(AcquisitionScanEventMIVILIA other) : this()
        {
            // All four fields are value types, so a field-by-field copy gives a fully independent
            // clone.
            startMz00001Unit_ = other.startMz00001Unit_;
            endMz00001Unit_ = other.endMz00001Unit_;
            targetMz00001Unit_ = other.targetMz00001Unit_;
            collisionEnergy001V_ = other.collisionEnergy001V_;
        }

        [DebuggerNonUserCode]
        public AcquisitionScanEventMIVILIA Clone()
        {
            return new AcquisitionScanEventMIVILIA(this);
        }

        [DebuggerNonUserCode]
        public uint StartMz00001Unit
        {
            get { return startMz00001Unit_; }
            set
            {
                startMz00001Unit_ = value;
            }
        }

        [DebuggerNonUserCode]
        public uint EndMz00001Unit
        {
            get { return endMz00001Unit_; }
            set
            {
                endMz00001Unit_ = value;
            }
        }

        [DebuggerNonUserCode]
        public uint TargetMz00001Unit
        {
            get { return targetMz00001Unit_; }
            set
            {
                targetMz00001Unit_ = value;
            }
        }

        [DebuggerNonUserCode]
        public uint CollisionEnergy001V
        {
            get { return collisionEnergy001V_; }
            set
            {
                collisionEnergy001V_ = value;
            }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AcquisitionScanEventMIVILIA);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionScanEventMIVILIA other)
        {
            // Null never equals; the same reference always does, skipping the field checks.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (StartMz00001Unit != other.StartMz00001Unit) return false;
            if (EndMz00001Unit != other.EndMz00001Unit) return false;
            if (TargetMz00001Unit != other.TargetMz00001Unit) return false;
            if (CollisionEnergy001V != other.CollisionEnergy001V) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // XORs each nonzero field's hash onto a seed of 1; zero fields are skipped, consistent
            // with zero meaning unset, and equal messages always produce equal hashes.
            if (StartMz00001Unit != 0) hash ^= StartMz00001Unit.GetHashCode();
            if (EndMz00001Unit != 0) hash ^= EndMz00001Unit.GetHashCode();
            if (TargetMz00001Unit != 0) hash ^= TargetMz00001Unit.GetHashCode();
            if (CollisionEnergy001V != 0) hash ^= CollisionEnergy001V.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            // Produces JSON text for diagnostics, not the binary wire form.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (StartMz00001Unit != 0)
            {
                // Tag 80 is field 10 with wire type 0 (varint): 10 << 3 | 0 = 80, which fits in
                // one byte.
                output.WriteRawTag(80);
                output.WriteUInt32(StartMz00001Unit);
            }
            if (EndMz00001Unit != 0)
            {
                // Field 20 gives tag 20 << 3 = 160, which as a varint needs two bytes: low seven
                // bits 32 plus the continuation bit 128 gives 160, then 160 >> 7 = 1.
                output.WriteRawTag(160, 1);
                output.WriteUInt32(EndMz00001Unit);
            }
            if (TargetMz00001Unit != 0)
            {
                // Field 70 gives tag 560 = 4 × 128 + 48, written as varint bytes 176 (48 plus the
                // continuation bit) and 4.
                output.WriteRawTag(176, 4);
                output.WriteUInt32(TargetMz00001Unit);
            }
            if (CollisionEnergy001V != 0)
            {
                // Field 80 gives tag 640 = 5 × 128, so the bytes are 128 (low bits 0 plus the
                // continuation bit) and 5.
                output.WriteRawTag(128, 5);
                output.WriteUInt32(CollisionEnergy001V);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (StartMz00001Unit != 0)
            {
                // The added 1 or 2 is the tag length in bytes, matching the one- and two-byte tags
                // WriteTo emits; changing a field number means updating both methods.
                size += 1 + CodedOutputStream.ComputeUInt32Size(StartMz00001Unit);
            }
            if (EndMz00001Unit != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(EndMz00001Unit);
            }
            if (TargetMz00001Unit != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(TargetMz00001Unit);
            }
            if (CollisionEnergy001V != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(CollisionEnergy001V);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionScanEventMIVILIA other)
        {
            // A null source leaves this message unchanged.
            if (other == null)
            {
                return;
            }
            // Only nonzero values overwrite, so a source field of 0 keeps this message's value;
            // merging cannot reset a field to 0.
            if (other.StartMz00001Unit != 0)
            {
                StartMz00001Unit = other.StartMz00001Unit;
            }
            if (other.EndMz00001Unit != 0)
            {
                EndMz00001Unit = other.EndMz00001Unit;
            }
            if (other.TargetMz00001Unit != 0)
            {
                TargetMz00001Unit = other.TargetMz00001Unit;
            }
            if (other.CollisionEnergy001V != 0)
            {
                CollisionEnergy001V = other.CollisionEnergy001V;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unknown tags are skipped and discarded, so fields this class does not
                        // define are not kept and are not written back out by WriteTo.
                        input.SkipLastField();
                        break;
                    case 80:
                        {
                            // If the same field appears more than once, each read overwrites the
                            // last, so the final value in the stream wins.
                            StartMz00001Unit = input.ReadUInt32();
                            break;
                        }
                    case 160:
                        {
                            EndMz00001Unit = input.ReadUInt32();
                            break;
                        }
                    // Case labels are whole tag values, not the byte pairs WriteTo writes: 560 and
                    // 640 are what ReadTag returns for fields 70 and 80.
                    case 560:
                        {
                            TargetMz00001Unit = input.ReadUInt32();
                            break;
                        }
                    case 640:
                        {
                            CollisionEnergy001V = input.ReadUInt32();
                            break;
                        }
                }
            }
        }
    }
}
