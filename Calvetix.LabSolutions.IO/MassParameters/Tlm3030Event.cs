using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Tlm3030Event Event protocol
    /// </summary>
    internal class Tlm3030Event
    {
        /// <summary>
        /// Event Version
        /// </summary>
        private readonly uint TLM3030EVENT_CURRENT_VERSION = 1;

        /// <summary>
        /// Identifier of device
        /// </summary>
        protected DeviceIds _deviceId;

        /// <summary>
        /// ID of event 
        /// </summary>
        protected short _eventID;

        /// <summary>
        /// Key ID of event 
        /// </summary>
        protected uint _keyID;

        /// <summary>
        /// Summary parameter 
        /// </summary>
        protected STlm3030UniqEventParameter _tlm3030UniqEventParameter;

        /// <summary>
        /// Contents of Scan mode
        /// </summary>
        protected Tlm3030ScanEvent _scanEvent;

        /// <summary>
        /// Contents of SIM mode
        /// </summary>
        protected Tlm3030SimEvent _simEvent;



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceId">Identifier of device</param>
        public Tlm3030Event(DeviceIds deviceId)
        {
            _deviceId = deviceId;
        }

        public Tlm3030Event(DeviceIds deviceId, uint keyId)
        {
            _deviceId = deviceId;
            _keyID = keyId;
            _eventID = 1;
        }
        /// <summary>
        /// Expand from protocol structure to this class
        /// </summary>
        /// <param name="reader">Binary reader</param>
        public void SetByteStream(BinaryReader reader)
        {
            uint version = 0;
            version = reader.ReadUInt32();

            if (TLM3030EVENT_CURRENT_VERSION == version)
            {
                // This skips the module size. Readers step past it because the full layout is
                // parsed field by field.
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _deviceId = (DeviceIds)reader.ReadUInt16();
                _eventID = reader.ReadInt16();
                _keyID = reader.ReadUInt32();
                _tlm3030UniqEventParameter = new STlm3030UniqEventParameter(reader);
            }
            else if (0 == version)
            {
                _deviceId = DeviceIds.MSID_3030;
                _eventID = reader.ReadInt16();
                _keyID = reader.ReadUInt32();
                _tlm3030UniqEventParameter = new STlm3030UniqEventParameter(reader);
            }

            // The scan and SIM blocks follow in every version. Each of them carries its own
            // version header.
            _scanEvent = new Tlm3030ScanEvent(reader);
            _simEvent = new Tlm3030SimEvent(reader);
        }

        /// <summary>
        /// Stream data from byte stream
        /// </summary>
        /// <param name="writer">Binary writer</param>
        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(TLM3030EVENT_CURRENT_VERSION);
            // The size written here covers only this header and the unique parameter, not the scan
            // and SIM blocks that follow. GetByteStreamLength gives the full size.
            writer.Write(GetByteStreamLocalLength());

            writer.Write((ushort)_deviceId);
            writer.Write(_eventID);
            writer.Write(_keyID);
            _tlm3030UniqEventParameter.GetByteStream(writer);

            _scanEvent.GetByteStream(writer);
            _simEvent.GetByteStream(writer);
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
            length += 2; //_eventID
            length += 4; //_keyID
            length += _tlm3030UniqEventParameter.GetByteStreamLength();  //STlm3030UniqEventParameter

            length += _scanEvent.GetByteStreamLength();
            length += _simEvent.GetByteStreamLength();
            return length;
        }


        /// <summary>
        /// Stream data from byte size (for UniqEventParameterの差し替え)
        /// </summary>
        /// <returns>Data size</returns>
        private uint GetByteStreamLocalLength()
        {
            uint length = 0;
            length += 4; //Version
            length += 4; //ModuleSize
            length += 2; //_deviceId
            length += 2; //_eventID
            length += 4; //_keyID
            length += _tlm3030UniqEventParameter.GetByteStreamLength();  //STlm3030UniqEventParameter

            return length;
        }


        /// <summary>
        /// Get unique event parameters
        /// </summary>
        /// <returns>Unique event parameters</returns>
        public STlm3030UniqEventParameter GetUniqEventParameter()
        {
            return _tlm3030UniqEventParameter;
        }

        /// <summary>
        /// Get event ID
        /// </summary>
        /// <returns>Event ID</returns>
        public short GetEventID()
        {
            return _eventID;
        }

        /// <summary>
        /// Set event ID
        /// </summary>
        /// <param name="eventID">Event ID</param>
        internal void SetEventID(short eventID)
        {
            _eventID = eventID;
        }

        /// <summary>
        /// Get KeyID(It becomes the only number to call the event in method user interface overall)
        /// </summary>
        internal uint GetKeyID()
        {
            return _keyID;
        }

        internal void SetKeyID(uint keyID)
        {
            _keyID = keyID;
        }

        /// <summary>
        /// Getting SIM Mode parameters
        /// </summary>
        /// <returns>SIM Mode parameters</returns>
        public Tlm3030SimEvent GetSIMEvent()
        {
            return _simEvent;
        }

        /// <summary>
        /// Get Scan Mode parameters
        /// </summary>
        /// <returns>Scan Mode parameters</returns>
        public Tlm3030ScanEvent GetScanEvent()
        {
            return _scanEvent;
        }

        internal Tlm3030Event Clone()
        {
            var newEvent = (Tlm3030Event)this.MemberwiseClone();

            // Nested objects are cloned so that edits to the copy do not reach the source event.
            newEvent._tlm3030UniqEventParameter = this._tlm3030UniqEventParameter.Clone();
            newEvent._scanEvent = this._scanEvent.Clone();
            newEvent._simEvent = this._simEvent.Clone();
            return newEvent;
        }

        /// <summary>
        /// This recomputes the SIM event time as the sum of dwell and pause over all channels
        /// divided by 10, rounded up. With no channels it is 0.
        /// </summary>
        internal void UpdateEventTime()
        {
            var evtTime = _simEvent.GetEventParameter();

            evtTime._eventTime = 0;
            int dTotalTime = 0;
            int simChannelCount = _simEvent.GetSIMChannelCount();
            for (int ii = 0; ii < simChannelCount; ii++)
            {
                var simCh = _simEvent.GetSIMChannel(ii).GetSIMChannel();
                dTotalTime += simCh._dwellTime + simCh._pauseTime;
            }
            // Adding 0.9 before truncation rounds up whenever the fraction is at least 0.1. For
            // example, a total of 123 gives 13 (12.3 + 0.9 = 13.2), while 121 gives 13 and 120
            // gives 12.
            evtTime._eventTime = (int)((dTotalTime / 10.0) + 0.9); // full carry;
        }

        /// <summary>
        /// Set Unique Event Parameter
        /// </summary>
        /// <param name="uniqEveParam">Unique Event Parameter</param>
        public void SetUniqEventParameter(UniqueEventParameter uniqEveParam)
        {
            // The fields are serialized in the stored order and read back, so that the unique
            // parameter is built by its own stream parser.
            _eventID = uniqEveParam.EventNo;
            MemoryStream ms = new MemoryStream();
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                // BinaryWriter writes a string with a length prefix. STlm3030UniqEventParameter
                // must read the comment in that same form.
                bw.Write(uniqEveParam.Comment);
                bw.Write(uniqEveParam.StartTime);
                bw.Write(uniqEveParam.EndTime);
                bw.Write(uniqEveParam.AcqMode);
                bw.Write(uniqEveParam.Polarity);
            }

            using (BinaryReader br = new BinaryReader(new MemoryStream(ms.ToArray())))
            {
                _tlm3030UniqEventParameter = new STlm3030UniqEventParameter(br);
            }
        }

        /// <summary>
        /// Set ScanEvent
        /// </summary>
        /// <param name="scanEvent">ScanEvent</param>
        public void SetScanEvent(Tlm3030ScanEvent scanEvent)
        {
            // The instance is kept as is, not cloned, so later changes by the caller show up in
            // this event.
            _scanEvent = scanEvent;
        }

        /// <summary>
        /// Set SimEvent
        /// </summary>
        /// <param name="SimEvent">SimEvent</param>
        public void SetSimEvent(Tlm3030SimEvent SimEvent)
        {
            _simEvent = SimEvent;
        }

        /// <summary>
        /// SIM Channel(Update Data acquisition time)
        /// </summary>
        public void UpdateSimEventTime()
        {
            var evtTime = _simEvent.GetEventParameter();

            evtTime._eventTime = 0;
            int dTotalTime = 0;
            int simChannelCount = _simEvent.GetSIMChannelCount();
            for (int ii = 0; ii < simChannelCount; ii++)
            {
                var simCh = _simEvent.GetSIMChannel(ii).GetSIMChannel();
                dTotalTime += simCh._dwellTime + simCh._pauseTime;
            }
            // This is the same calculation as UpdateEventTime: for example, dwell plus pause
            // totals of 95 give (int)(9.5 + 0.9) = 10.
            evtTime._eventTime = (int)((dTotalTime / 10.0) + 0.9); // full carry; Limit processing below the decimal point
        }
    }
}
