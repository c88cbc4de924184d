/*
 * Reads and writes the SIM-mode part of an event: a header, the event and SIM parameter blocks, a
 * counted list of SIM channels and exactly two analog-output blocks. SetByteStream accepts
 * versions 3 down to 0, each with its own header and event-parameter layout, and always rebuilds
 * the channel list. GetByteStream always writes version 3. The module size written after the
 * version covers the header, both parameter blocks and the channel count, but not the channels or
 * the analog blocks. AddSIMChannel and Clone store deep copies, while the getters return live
 * objects.
 */
using System.Collections.Generic;
using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Event Parameters-SIM Mode
    /// </summary>
    internal class Tlm3030SimEvent
    {
        /// <summary>
        /// Version information
        /// </summary>
        private readonly uint TLM3030SIMEVENT_CURRENT_VERSION = 3;

        /// <summary>
        /// Deivce Identifier
        /// </summary>
        private DeviceIds _deviceID = DeviceIds.MSID_3030;

        /// <summary>
        /// Event parameter
        /// </summary>
        private STlm3030EventParam _tlm3030EventParameter = new STlm3030EventParam();

        /// <summary>
        /// SIM parameters
        /// </summary>
        private STlm3030SimParam _tlm3030SIMParameter = new STlm3030SimParam();

        /// <summary>
        /// Rebuilt by each SetByteStream; the Int16 channel count that GetByteStream writes comes
        /// from this list's Count.
        /// </summary>
        private List<Tlm3030SimChannel> _simChannelsList = new List<Tlm3030SimChannel>();

        /// <summary>
        /// Two fixed slots, filled on the first read and reused by later reads.
        /// </summary>
        private TlmAnalogoutParam[] _analogParameter = new TlmAnalogoutParam[2];


        /// <summary>
        /// Constructor
        /// </summary>
        public Tlm3030SimEvent(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        /// <summary>
        /// Expand from protocol structure to this class
        /// </summary>
        /// <param name="reader">Binary reader</param>
        public void SetByteStream(BinaryReader reader)
        {
            uint version = reader.ReadUInt32();

            short numOfSimCh = 0;

            // Version 3 has a module size, a device ID and the current event parameter layout.
            if (TLM3030SIMEVENT_CURRENT_VERSION == version)
            {
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _deviceID = (DeviceIds)reader.ReadUInt16();

                _tlm3030EventParameter.SetByteStream(reader);
                _tlm3030SIMParameter.SetByteStream(reader);
                numOfSimCh = reader.ReadInt16();
            }
            else if (2 == version)
            {
                // Version 2 differs from version 3 only in reading the event parameters with the
                // ReadVer1 layout.
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _deviceID = (DeviceIds)reader.ReadUInt16();

                _tlm3030EventParameter.ReadVer1(reader);
                _tlm3030SIMParameter.SetByteStream(reader);
                numOfSimCh = reader.ReadInt16();
            }
            else if (1 == version)
            {
                // Versions 1 and 0 have no module size or device ID, so the device defaults to
                // MSID_3030.
                _deviceID = DeviceIds.MSID_3030;
                _tlm3030EventParameter.ReadVer0(reader);
                _tlm3030SIMParameter.SetByteStream(reader);
                numOfSimCh = reader.ReadInt16();
            }
            else if (0 == version)
            {

                _deviceID = DeviceIds.MSID_3030;
                _tlm3030EventParameter.ReadVer0(reader);
                _tlm3030SIMParameter.SetByteStream(reader);

                // Version 0 stores no dwell/pause setting, so it is derived from the event time
                // setting type: 0 becomes flag 1, and any other value becomes 3.
                if (_tlm3030SIMParameter._eventTimeSettingType == 0)
                {
                    //インターバル
                    _tlm3030SIMParameter._dwellPauseSettingFlag = 1;
                }
                else
                {
                    //両方の場合
                    _tlm3030SIMParameter._dwellPauseSettingFlag = 3;
                }

                numOfSimCh = reader.ReadInt16();
            }

            _simChannelsList.Clear();
            // A zero or negative count leaves the channel list empty.
            for (int i = 0; i < numOfSimCh; i++)
            {
                // Each channel starts with this event's device ID; the channel's own SetByteStream
                // then sets it again from its data or to MSID_3030 for version 0.
                var simChannel = new Tlm3030SimChannel(_deviceID);
                simChannel.SetByteStream(reader);
                _simChannelsList.Add(simChannel);
            }

            // The analog blocks come after all channels, so the channel count must be right for
            // these reads to line up.
            for (int i = 0; i < 2; i++)
            {
                if (_analogParameter[i] == null)
                {
                    _analogParameter[i] = new TlmAnalogoutParam();
                }

                _analogParameter[i].SetByteStream(reader);
            }
        }

        /// <summary>
        /// Stream data from byte stream
        /// </summary>
        /// <param name="writer">Binary writer</param>
        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(TLM3030SIMEVENT_CURRENT_VERSION);
            // Local length only; with event and SIM parameter blocks of E and P bytes it is 4 + 4
            // + 2 + E + P + 2 = 12 + E + P, whatever the number of channels.
            writer.Write(GetByteStreamLocalLength());

            writer.Write((ushort)_deviceID);
            _tlm3030EventParameter.GetByteStream(writer);
            _tlm3030SIMParameter.GetByteStream(writer);
            writer.Write((short)_simChannelsList.Count);

            foreach (Tlm3030SimChannel simChannel in _simChannelsList)
            {
                simChannel.GetByteStream(writer);
            }

            for (int i = 0; i < 2; i++)
            {
                _analogParameter[i].GetByteStream(writer);
            }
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
            length += _tlm3030EventParameter.GetByteStreamLength();
            length += _tlm3030SIMParameter.GetByteStreamLength();
            length += 2; //_simChannelsList数

            // Relies on every channel serializing to the same length as the first; for example,
            // three channels of C bytes add 3C.
            if (_simChannelsList.Count > 0)
            {
                //size固定
                uint length2 = _simChannelsList[0].GetByteStreamLength();
                length += (uint)(length2 * _simChannelsList.Count);
            }

            for (int i = 0; i < 2; i++)
            {
                length += _analogParameter[i].GetByteStreamLength();
            }

            return length;
        }


        /// <summary>
        /// Stream data from byte size (for SIM Channelの差し替え)
        /// </summary>
        /// <returns>Data size</returns>
        private uint GetByteStreamLocalLength()
        {
            uint length = 0;

            length += 4; //Version
            length += 4; //ModuleSize
            length += 2; //_deviceId
            length += _tlm3030EventParameter.GetByteStreamLength();
            length += _tlm3030SIMParameter.GetByteStreamLength();
            length += 2; //_simChannelsList数

            return length;
        }

        /// <summary>
        /// Get SIM Ch Count
        /// </summary>
        /// <returns>SIM Ch Count</returns>
        public int GetSIMChannelCount()
        {
            return _simChannelsList.Count;
        }


        /// <summary>
        /// Get SIM Channel
        /// </summary>
        /// <param name="nIndex">Index</param>
        /// <returns>SIM Channel</returns>
        public Tlm3030SimChannel GetSIMChannel(int nIndex)
        {
            // An index outside 0 to GetSIMChannelCount() - 1 throws ArgumentOutOfRangeException
            // from the list indexer.
            return _simChannelsList[nIndex];
        }

        /// <summary>
        /// Claer SIM Channels
        /// </summary>
        internal void ClearSIMChannel()
        {
            _simChannelsList.Clear();
        }

        internal void AddSIMChannel(Tlm3030SimChannel ch)
        {
            // Stores a clone, so later changes to the caller's channel object do not reach this
            // event.
            _simChannelsList.Add(ch.Clone());
        }

        /// <summary>
        /// Fetch the event parameter
        /// </summary>
        /// <returns>Event parameter</returns>
        public STlm3030EventParam GetEventParameter()
        {
            return _tlm3030EventParameter;
        }

        /// <summary>
        /// Clone SIM Event structure and return 
        /// </summary>
        /// <returns>SIM Event structure</returns>
        internal Tlm3030SimEvent Clone()
        {
            var newSimEvent = (Tlm3030SimEvent)this.MemberwiseClone();

            newSimEvent._tlm3030EventParameter = this._tlm3030EventParameter.Clone();
            newSimEvent._tlm3030SIMParameter = this._tlm3030SIMParameter.Clone();

            // The channel list and the analog array below are rebuilt from clones, so the copy
            // shares no mutable object with the source.
            newSimEvent._simChannelsList = new List<Tlm3030SimChannel>();
            foreach (Tlm3030SimChannel channel in this._simChannelsList)
            {
                newSimEvent._simChannelsList.Add(channel.Clone());
            }

            newSimEvent._analogParameter = new TlmAnalogoutParam[2];
            for (int i = 0; i < 2; i++)
            {
                newSimEvent._analogParameter[i] = this._analogParameter[i].Clone();
            }

            return newSimEvent;
        }

        public STlm3030SimParam GetSTlm3030SimParam()
        {
            // Returns the live SIM parameter block; edits to it are written by the next
            // GetByteStream.
            return _tlm3030SIMParameter;
        }
    }
}
