using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// One SIM/MRM channel of a triple-quadrupole event (masses in 1/10000 u; dwell and pause in 10 us).
    /// </summary>
    internal class STlm3030SimChannel
    {
        private const int VOLTAGE_COUNT = 32;

        /// <summary>Q1 target m/z (raw)</summary>
        public int _q1TargetMZRaw;

        /// <summary>Q3 target m/z (raw)</summary>
        public int _q3TargetMZRaw;

        /// <summary>Q1 target m/z</summary>
        public int _q1TargetMZ;

        /// <summary>Q3 target m/z</summary>
        public int _q3TargetMZ;

        /// <summary>Dwell time [10 us]</summary>
        public int _dwellTime;

        /// <summary>Pause time [10 us]</summary>
        public int _pauseTime;

        /// <summary>1: auto MS/MS inclusion</summary>
        public short _autoMSMSInclusion;

        /// <summary>Bit set: voltage of that index entered (not from the tuning file)</summary>
        public int _controlModeFlag;

        /// <summary>Event voltages by index (Q1 pre-rod, DL, ..., collision cell bias) [mV]</summary>
        public int[] _eventVoltage = new int[VOLTAGE_COUNT];

        public STlm3030SimChannel()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _q1TargetMZRaw = reader.ReadInt32();
            _q3TargetMZRaw = reader.ReadInt32();
            _q1TargetMZ = (int)Tool.ConvertToInstPrecisionMass(_q1TargetMZRaw);
            _q3TargetMZ = (int)Tool.ConvertToInstPrecisionMass(_q3TargetMZRaw);
            _dwellTime = reader.ReadInt32();
            _pauseTime = reader.ReadInt32();
            _autoMSMSInclusion = reader.ReadInt16();
            _controlModeFlag = reader.ReadInt32();
            for (int i = 0; i < _eventVoltage.Length; i++)
            {
                _eventVoltage[i] = reader.ReadInt32();
            }
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_q1TargetMZRaw);
            writer.Write(_q3TargetMZRaw);
            writer.Write(_dwellTime);
            writer.Write(_pauseTime);
            writer.Write(_autoMSMSInclusion);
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

        internal STlm3030SimChannel Clone()
        {
            var newObj = (STlm3030SimChannel)this.MemberwiseClone();
            newObj._eventVoltage = (int[])this._eventVoltage.Clone();
            return newObj;
        }
    }
}
