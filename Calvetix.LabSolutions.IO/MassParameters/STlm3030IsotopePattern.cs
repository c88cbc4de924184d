using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// An isotope-pattern entry of the survey condition (masses in 1/10000 u).
    /// </summary>
    internal class STlm3030IsotopePattern
    {
        /// <summary>Mass difference</summary>
        public int _massDifference;

        /// <summary>Mass tolerance</summary>
        public int _massTolerance;

        /// <summary>Ratio [%]</summary>
        public int _ratio;

        public STlm3030IsotopePattern()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _massDifference = reader.ReadInt32();
            _massTolerance = reader.ReadInt32();
            _ratio = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_massDifference);
            writer.Write(_massTolerance);
            writer.Write(_ratio);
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

        internal STlm3030IsotopePattern Clone()
        {
            return (STlm3030IsotopePattern)this.MemberwiseClone();
        }
    }
}
