using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// SIM settings of a triple-quadrupole SIM/MRM event.
    /// </summary>
    internal class STlm3030SimParam
    {
        /// <summary>0: dwell/pause set automatically</summary>
        public short _eventTimeSettingType;

        /// <summary>Bit 1: dwell, bit 2: pause entered</summary>
        public short _dwellPauseSettingFlag;

        /// <summary>Micro scan width [1/10000 u]</summary>
        public int _microScanWidth;

        public STlm3030SimParam()
        {
        }

        public void SetByteStream(BinaryReader reader)
        {
            _eventTimeSettingType = reader.ReadInt16();
            _dwellPauseSettingFlag = reader.ReadInt16();
            _microScanWidth = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_eventTimeSettingType);
            writer.Write(_dwellPauseSettingFlag);
            writer.Write(_microScanWidth);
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

        internal STlm3030SimParam Clone()
        {
            return (STlm3030SimParam)this.MemberwiseClone();
        }
    }
}
