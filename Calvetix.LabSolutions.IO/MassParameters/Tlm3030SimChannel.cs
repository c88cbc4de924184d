using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// SIM Channel Parameters
    /// </summary>
    internal class Tlm3030SimChannel
    {
        /// <summary>
        /// Protocol version
        /// </summary>
        private readonly uint TLM3030SIMCHANNEL_CURRENT_VERSION = 1;

        /// <summary>
        /// Identifier of device
        /// </summary>
        protected DeviceIds _deviceID = DeviceIds.MSID_3030;

        /// <summary>
        /// SIM channel
        /// </summary>
        protected STlm3030SimChannel _tlm3030SimChannel = new STlm3030SimChannel();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceID">Identifier of device</param>
        public Tlm3030SimChannel(DeviceIds deviceID)
        {
            _deviceID = deviceID;
        }


        /// <summary>
        /// Expand from protocol structure to this class
        /// </summary>
        /// <param name="reader">Binary reader</param>
        public void SetByteStream(BinaryReader reader)
        {
            uint version = reader.ReadUInt32();

            // Only the current version has a size and a device field. Version 0 keeps the device
            // from the constructor default, MSID_3030. Any other version reads nothing.
            if (TLM3030SIMCHANNEL_CURRENT_VERSION == version)
            {
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _deviceID = (DeviceIds)reader.ReadUInt16();
                _tlm3030SimChannel.SetByteStream(reader);
            }
            else if (0 == version)
            {
                _deviceID = DeviceIds.MSID_3030;
                _tlm3030SimChannel.SetByteStream(reader);
            }
        }

        /// <summary>
        /// Stream data from byte stream
        /// </summary>
        /// <param name="writer">Binary writer</param>
        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(TLM3030SIMCHANNEL_CURRENT_VERSION);
            // This size is the full block length, because a channel has no trailing parts.
            writer.Write(GetByteStreamLength());

            writer.Write((ushort)_deviceID);
            _tlm3030SimChannel.GetByteStream(writer);
        }

        /// <summary>
        /// Stream data from byte size
        /// </summary>
        /// <returns>Data size</returns>
        internal uint GetByteStreamLength()
        {
            uint length = 0;

            length += 4; //Version
            length += 4; //ModuleSize
            length += 2; //_deviceId
            length += _tlm3030SimChannel.GetByteStreamLength();
            return length;
        }

        /// <summary>
        /// SIM Channel
        /// </summary>
        /// <returns>SIM Channel</returns>
        public STlm3030SimChannel GetSIMChannel()
        {
            return _tlm3030SimChannel;
        }

        /// <summary>
        /// Set SIM Channel
        /// </summary>
        /// <param name="simChannel">SIM Channel</param>
        public void SetSIMChannel(STlm3030SimChannel simChannel)
        {
            // The given structure is stored by reference, not copied.
            _tlm3030SimChannel = simChannel;
        }

        /// <summary>
        /// Clone SIM Channel structure and returns
        /// </summary>
        /// <returns></returns>
        internal Tlm3030SimChannel Clone()
        {
            var newSimCh = (Tlm3030SimChannel)this.MemberwiseClone();

            newSimCh._tlm3030SimChannel = this._tlm3030SimChannel.Clone();

            return newSimCh;
        }

        /// <summary>
        /// Calculate based on Dwell time
        /// </summary>
        /// <returns></returns>
        public double GetMinimumASTMNoiseValue()
        {
            // The dwell time is in units of 10 microseconds. A dwell time of zero makes the result
            // positive infinity, not an exception.
            double dwellTime = this._tlm3030SimChannel._dwellTime; // Unit [10us] for 1000us, fixed at 10 for the vicinity 
            // For example, a dwell of 10, which is 100 microseconds, gives 10000 / 10 = 1000.
            double minFullWidthHalfMax = 10000 / dwellTime; // 10000 is coming from 10secondx 1000, Full Width in which dwell has Also the top as a unit [10us]

            return minFullWidthHalfMax;
        }
    }
}
