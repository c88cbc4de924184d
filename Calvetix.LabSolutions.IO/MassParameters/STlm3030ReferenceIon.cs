using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// A reference-ion entry of the survey condition (masses in 1/10000 u).
    /// </summary>
    internal class STlm3030ReferenceIon
    {
        /// <summary>Target mass</summary>
        public int _targetMass;

        /// <summary>Reference mass</summary>
        public int _referenceMass;

        /// <summary>Ratio [%]</summary>
        public int _ratio;

        /// <summary>Ratio tolerance [%]</summary>
        public int _ratioTolerance;

        public STlm3030ReferenceIon()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _targetMass = reader.ReadInt32();
            _referenceMass = reader.ReadInt32();
            _ratio = reader.ReadInt32();
            _ratioTolerance = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_targetMass);
            writer.Write(_referenceMass);
            writer.Write(_ratio);
            writer.Write(_ratioTolerance);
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

        internal STlm3030ReferenceIon Clone()
        {
            return (STlm3030ReferenceIon)this.MemberwiseClone();
        }
    }
}
