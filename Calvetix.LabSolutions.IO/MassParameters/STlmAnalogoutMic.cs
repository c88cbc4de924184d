/*
 * Holds one analog-output mass range, read as two raw Int32 masses and two reserved Int32 values.
 * It keeps both the raw values and copies converted by Tool.ConvertToInstPrecisionMass. Only the
 * raw and reserved values are written back, so an entry always serializes to 16 bytes in the order
 * it was read.
 */
using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    internal class STlmAnalogoutMic
    {
        public int _startMass;
        public int _endMass;
        public int _startMassRaw;
        public int _endMassRaw;
        public int[] _reserve = new int[2];

        public STlmAnalogoutMic(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        public void SetByteStream(BinaryReader reader)
        {
            _startMassRaw = reader.ReadInt32();
            _endMassRaw = reader.ReadInt32();
            // The converted values are set only here and are never written, so changing _startMass
            // or _endMass without the raw field has no effect on the serialized bytes.
            _startMass = (int)Tool.ConvertToInstPrecisionMass(_startMassRaw);
            _endMass = (int)Tool.ConvertToInstPrecisionMass(_endMassRaw);

            for (int i = 0; i < _reserve.Length; i++)
            {
                _reserve[i] = reader.ReadInt32();
            }
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_startMassRaw);
            writer.Write(_endMassRaw);

            for (int i = 0; i < _reserve.Length; i++)
            {
                writer.Write(_reserve[i]);
            }
        }

        internal uint GetByteStreamLength()
        {
            uint length = 0;

            // Measures the size by actually serializing into a scratch stream, so it always agrees
            // with GetByteStream: 4 + 4 + 2 × 4 = 16 bytes.
            using (var ms = new System.IO.MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                GetByteStream(writer);
                length = (uint)ms.Length;
            }
            return length;
        }

        internal STlmAnalogoutMic Clone()
        {
            var newObj = (STlmAnalogoutMic)this.MemberwiseClone();
            // Gives the clone its own reserve array; MemberwiseClone alone would leave both
            // objects sharing one.
            newObj._reserve = new int[this._reserve.Length];
            this._reserve.CopyTo(newObj._reserve, 0);
            return newObj;
        }

    }
}
