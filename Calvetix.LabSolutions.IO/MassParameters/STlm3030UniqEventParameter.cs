using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// The event-specific part of a triple-quadrupole event: compound name, time window, acquisition mode
    /// and polarity. The name is stored as a length-prefixed string (BinaryWriter.Write(string)), the form
    /// Tlm3030Event.SetUniqEventParameter writes.
    /// </summary>
    internal class STlm3030UniqEventParameter
    {
        private const int COMMENT_LENGTH = 64;

        /// <summary>Compound name (event comment), zero padded</summary>
        public byte[] _comment = new byte[COMMENT_LENGTH];

        /// <summary>Start time [ms]</summary>
        public int _startTime;

        /// <summary>End time [ms]</summary>
        public int _endTime;

        /// <summary>Acquisition mode</summary>
        public AcqModes _acqMode;

        /// <summary>Polarity (0: positive, 1: negative)</summary>
        public ushort _polarity;

        public STlm3030UniqEventParameter()
        {
        }

        public STlm3030UniqEventParameter(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        public void SetByteStream(BinaryReader reader)
        {
            _comment = Tool.StringToBytes(reader.ReadString(), COMMENT_LENGTH);
            _startTime = reader.ReadInt32();
            _endTime = reader.ReadInt32();
            _acqMode = (AcqModes)reader.ReadInt16();
            _polarity = reader.ReadUInt16();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(Tool.BytesToString(_comment));
            writer.Write(_startTime);
            writer.Write(_endTime);
            writer.Write((short)_acqMode);
            writer.Write(_polarity);
        }

        internal uint GetByteStreamLength()
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                // Measured by writing to a scratch stream, so it always matches GetByteStream.
                GetByteStream(writer);
                return (uint)ms.Length;
            }
        }

        internal STlm3030UniqEventParameter Clone()
        {
            var newObj = (STlm3030UniqEventParameter)this.MemberwiseClone();
            newObj._comment = (byte[])this._comment.Clone();
            return newObj;
        }
    }
}
