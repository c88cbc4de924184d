using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Scan range of a triple-quadrupole scan event (masses in 1/10000 u; the stream holds the raw values).
    /// </summary>
    internal class STlm3030EscanParam
    {
        private const int VOLTAGE_COUNT = 32;

        /// <summary>Q1 start m/z (raw)</summary>
        public int _q1StartMZRaw;

        /// <summary>Q1 end m/z (raw)</summary>
        public int _q1EndMZRaw;

        /// <summary>Q3 start m/z (raw)</summary>
        public int _q3StartMZRaw;

        /// <summary>Q3 end m/z (raw)</summary>
        public int _q3EndMZRaw;

        /// <summary>Q1 start m/z</summary>
        public int _q1StartMZ;

        /// <summary>Q1 end m/z</summary>
        public int _q1EndMZ;

        /// <summary>Q3 start m/z</summary>
        public int _q3StartMZ;

        /// <summary>Q3 end m/z</summary>
        public int _q3EndMZ;

        /// <summary>Bit set: voltage of that index entered (not from the tuning file)</summary>
        public int _controlModeFlag;

        /// <summary>Event voltages by index (Q1 pre-rod, DL, ..., collision cell bias) [mV]</summary>
        public int[] _eventVoltage = new int[VOLTAGE_COUNT];

        public STlm3030EscanParam()
        {
        }

        public STlm3030EscanParam(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        public void SetByteStream(BinaryReader reader)
        {
            _q1StartMZRaw = reader.ReadInt32();
            _q1EndMZRaw = reader.ReadInt32();
            _q3StartMZRaw = reader.ReadInt32();
            _q3EndMZRaw = reader.ReadInt32();
            _q1StartMZ = (int)Tool.ConvertToInstPrecisionMass(_q1StartMZRaw);
            _q1EndMZ = (int)Tool.ConvertToInstPrecisionMass(_q1EndMZRaw);
            _q3StartMZ = (int)Tool.ConvertToInstPrecisionMass(_q3StartMZRaw);
            _q3EndMZ = (int)Tool.ConvertToInstPrecisionMass(_q3EndMZRaw);
            _controlModeFlag = reader.ReadInt32();
            for (int i = 0; i < _eventVoltage.Length; i++)
            {
                _eventVoltage[i] = reader.ReadInt32();
            }
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_q1StartMZRaw);
            writer.Write(_q1EndMZRaw);
            writer.Write(_q3StartMZRaw);
            writer.Write(_q3EndMZRaw);
            writer.Write(_controlModeFlag);
            for (int i = 0; i < _eventVoltage.Length; i++)
            {
                writer.Write(_eventVoltage[i]);
            }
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

        internal STlm3030EscanParam Clone()
        {
            var newObj = (STlm3030EscanParam)this.MemberwiseClone();
            newObj._eventVoltage = (int[])this._eventVoltage.Clone();
            return newObj;
        }
    }
}
