using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// An inclusion entry of the survey condition (time in ms, mass in 1/10000 u).
    /// </summary>
    internal class STlm3030InclusiveIon
    {
        /// <summary>Start time</summary>
        public int _startTime;

        /// <summary>End time</summary>
        public int _endTime;

        /// <summary>Center mass</summary>
        public int _centerMass;

        public STlm3030InclusiveIon()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _startTime = reader.ReadInt32();
            _endTime = reader.ReadInt32();
            _centerMass = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_startTime);
            writer.Write(_endTime);
            writer.Write(_centerMass);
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

        internal STlm3030InclusiveIon Clone()
        {
            return (STlm3030InclusiveIon)this.MemberwiseClone();
        }
    }
}
