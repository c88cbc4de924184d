using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// An exclusion entry of the survey condition (time in ms, masses in 1/10000 u).
    /// </summary>
    internal class STlm3030ExclusiveIon
    {
        /// <summary>Start time</summary>
        public int _startTime;

        /// <summary>End time</summary>
        public int _endTime;

        /// <summary>Start mass</summary>
        public int _startMass;

        /// <summary>End mass</summary>
        public int _endMass;

        public STlm3030ExclusiveIon()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _startTime = reader.ReadInt32();
            _endTime = reader.ReadInt32();
            _startMass = reader.ReadInt32();
            _endMass = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_startTime);
            writer.Write(_endTime);
            writer.Write(_startMass);
            writer.Write(_endMass);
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

        internal STlm3030ExclusiveIon Clone()
        {
            return (STlm3030ExclusiveIon)this.MemberwiseClone();
        }
    }
}
