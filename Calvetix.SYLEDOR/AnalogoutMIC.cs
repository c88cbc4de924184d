/*
 * Represents one MIC range as a start and end mass, both unsigned, and reads and writes it as a
 * protobuf message with fields 10 and 20. A new instance holds (0, 0), which the analog output
 * code treats as an unused slot. Because zero values are never written, such a range serializes to
 * zero bytes. Static helpers return a parameter identifier for each field, built from this
 * message's descriptor.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR
{
    public sealed class AnalogoutMIC : IMessage<AnalogoutMIC>, IMessage, IEquatable<AnalogoutMIC>, IDeepCloneable<AnalogoutMIC>
    {
        /// <summary>Field number for the "start_mass_0_0001unit" field.</summary>
        public const int StartMass00001UnitFieldNumber = 10;

        /// <summary>Field number for the "end_mass_0_0001unit" field.</summary>
        public const int EndMass00001UnitFieldNumber = 20;

        #region パラメータID取得メソッド
        /// <summary>
        /// パラメータID取得（開始ｍｚ）
        /// </summary>
        /// <returns>開始ｍｚのプロパティアクセサ名</returns>
        public static string GetParamID_StartMass()
        {
            // Passes the proto field name, not the C# property name, so renaming the field in the
            // schema means changing this string.
            return ProtobufHelper.GetFullName(Descriptor, "start_mass_0_0001unit");
        }

        /// <summary>
        /// パラメータID取得（終了ｍｚ）
        /// </summary>
        /// <returns>終了ｍｚのプロパティアクセサ名</returns>
        public static string GetParamID_EndMass()
        {
            return ProtobufHelper.GetFullName(Descriptor, "end_mass_0_0001unit");
        }
        #endregion

        private static readonly MessageParser<AnalogoutMIC> _parser = new MessageParser<AnalogoutMIC>(() => new AnalogoutMIC());

        /// <summary>
        /// Zero is both the default and "not set"; there is no separate presence flag.
        /// </summary>
        private uint startMass00001Unit_;

        private uint endMass00001Unit_;

        [DebuggerNonUserCode]
        public AnalogoutMIC()
        {
        }

        [DebuggerNonUserCode]
        public AnalogoutMIC(AnalogoutMIC other) : this()
        {
            // A plain copy of both values, since the instance holds no references to share.
            startMass00001Unit_ = other.startMass00001Unit_;
            endMass00001Unit_ = other.endMass00001Unit_;
        }

        [DebuggerNonUserCode]
        public static MessageParser<AnalogoutMIC> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 12 in the file's message types.
            get { return SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[12]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public uint StartMass00001Unit
        {
            get { return startMass00001Unit_; }
            set { startMass00001Unit_ = value; }
        }

        [DebuggerNonUserCode]
        public uint EndMass00001Unit
        {
            get { return endMass00001Unit_; }
            set { endMass00001Unit_ = value; }
        }

        [DebuggerNonUserCode]
        public AnalogoutMIC Clone()
        {
            return new AnalogoutMIC(this);
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AnalogoutMIC);
        }

        [DebuggerNonUserCode]
        public bool Equals(AnalogoutMIC other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Compares both masses by value, so two unused (0, 0) ranges are equal.
            if (StartMass00001Unit != other.StartMass00001Unit)
            {
                return false;
            }
            if (EndMass00001Unit != other.EndMass00001Unit)
            {
                return false;
            }
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Zero fields are left out of the hash, matching the rule that zero is not written;
            // (0, 0) hashes to 1.
            if (StartMass00001Unit != 0)
            {
                hash ^= StartMass00001Unit.GetHashCode();
            }
            if (EndMass00001Unit != 0)
            {
                hash ^= EndMass00001Unit.GetHashCode();
            }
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
            // Tag 80 is field 10 as a varint ((10 << 3) | 0).
            if (StartMass00001Unit != 0)
            {
                output.WriteRawTag(80);
                output.WriteUInt32(StartMass00001Unit);
            }
            if (EndMass00001Unit != 0)
            {
                // Field 20 as a varint gives tag 160, which takes two varint bytes, 160 and 1.
                output.WriteRawTag(160, 1);
                output.WriteUInt32(EndMass00001Unit);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (StartMass00001Unit != 0)
            {
                // The 1 and 2 added below are the tag lengths written in WriteTo and must stay in
                // step with it.
                size += 1 + CodedOutputStream.ComputeUInt32Size(StartMass00001Unit);
            }
            if (EndMass00001Unit != 0)
            {
                size += 2 + CodedOutputStream.ComputeUInt32Size(EndMass00001Unit);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AnalogoutMIC other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-zero values override, so a merge cannot reset a mass to 0.
            if (other.StartMass00001Unit != 0)
            {
                StartMass00001Unit = other.StartMass00001Unit;
            }
            if (other.EndMass00001Unit != 0)
            {
                EndMass00001Unit = other.EndMass00001Unit;
            }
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
                        StartMass00001Unit = input.ReadUInt32();
                        break;
                    // ReadTag yields the decoded tag value, so field 20 appears as 160 here even
                    // though it took two bytes on the wire.
                    case 160:
                        EndMass00001Unit = input.ReadUInt32();
                        break;
                }
            }
        }
    }
}
