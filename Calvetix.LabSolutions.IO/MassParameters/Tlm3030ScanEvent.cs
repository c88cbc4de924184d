/*
 * Reads and writes the scan-mode part of an event in a fixed order: a versioned header, the event
 * and scan parameter blocks, exactly two analog-output blocks, then a scan survey condition.
 * SetByteStream accepts versions 2, 1 and 0 and picks the event-parameter reader by version, while
 * GetByteStream always writes version 2. The module size written after the version covers only the
 * header and the two parameter blocks; readers read that field and discard it. Clone rebuilds
 * every nested block, so the copy shares no mutable object with the source.
 */
using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Event Parameters-Scan mode
    /// </summary>
    internal class Tlm3030ScanEvent
    {
        /// <summary>
        /// Event version
        /// </summary>
        private readonly uint TLM3030SCANEVENT_CURRENT_VERSION = 2;

        /// <summary>
        /// Device Identifier
        /// </summary>
        private DeviceIds _deviceID;

        /// <summary>
        /// Event Data
        /// </summary>
        private STlm3030EventParam _tlm3030EventParameter;

        /// <summary>
        /// Scan parameters
        /// </summary>
        private STlm3030EscanParam _tlm3030ScanParameter;

        /// <summary>
        /// Null until SetByteStream runs; the constructor always calls it, so a constructed
        /// instance has a survey condition.
        /// </summary>
        private Tlm3030ScanSurveyCondition _scanSurveyCondition = null;

        /// <summary>
        /// Two slots, matching the two analog blocks that are read and written back to back after
        /// the scan parameters.
        /// </summary>
        private TlmAnalogoutParam[] _analogParameter = new TlmAnalogoutParam[2];

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="reader">Binary reader</param>
        internal Tlm3030ScanEvent(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        /// <summary>
        /// Expand from protocol structure to this class
        /// </summary>
        /// <param name="reader">Binary reader</param>
        internal void SetByteStream(BinaryReader reader)
        {
            uint version = 0;
            version = reader.ReadUInt32();

            if (TLM3030SCANEVENT_CURRENT_VERSION == version)
            {
                // The module size is read and discarded; nothing here uses it to skip data.
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _deviceID = (DeviceIds)reader.ReadUInt16();
                _tlm3030EventParameter = new STlm3030EventParam(reader);
                _tlm3030ScanParameter = new STlm3030EscanParam(reader);
            }
            else if (1 == version)
            {
                // Version 1 has the same header as version 2 but an older event parameter layout,
                // read through ReadVer1.
                reader.ReadUInt32(); //片方のclassのSetByteStreamだと判定する際に使用する。
                _deviceID = (DeviceIds)reader.ReadUInt16();
                _tlm3030EventParameter = new STlm3030EventParam();
                _tlm3030EventParameter.ReadVer1(reader);
                _tlm3030ScanParameter = new STlm3030EscanParam(reader);
            }
            else if (0 == version)
            {
                // Version 0 has neither a module size nor a device ID, so the device defaults to
                // MSID_3030 and the event parameters use the ReadVer0 layout.
                _deviceID = DeviceIds.MSID_3030;
                _tlm3030EventParameter = new STlm3030EventParam();
                _tlm3030EventParameter.ReadVer0(reader);
                _tlm3030ScanParameter = new STlm3030EscanParam(reader);
            }

            for (int i = 0; i < 2; i++)
            {
                // On first read the slots are empty and are filled here; a later SetByteStream
                // call reuses the existing instances.
                if (_analogParameter[i] == null)
                {
                    _analogParameter[i] = new TlmAnalogoutParam();
                }

                _analogParameter[i].SetByteStream(reader);
            }

            _scanSurveyCondition = new Tlm3030ScanSurveyCondition(reader);
        }

        /// <summary>
        /// Stream data from byte stream
        /// </summary>
        /// <param name="writer">Binary Writer</param>
        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(TLM3030SCANEVENT_CURRENT_VERSION);
            // Writes the local length, which leaves out the analog blocks and the survey
            // condition; with event and scan blocks of E and S bytes it is 10 + E + S.
            writer.Write(GetByteStreamLocalLength());

            writer.Write((ushort)_deviceID);
            _tlm3030EventParameter.GetByteStream(writer);
            _tlm3030ScanParameter.GetByteStream(writer);

            for (int i = 0; i < 2; i++)
            {
                _analogParameter[i].GetByteStream(writer);
            }

            _scanSurveyCondition.GetByteStream(writer);
        }

        /// <summary>
        /// Stream data from byte size
        /// </summary>
        /// <returns>Data size</returns>
        internal uint GetByteStreamLength()
        {
            // Must add up exactly what GetByteStream writes, because Tlm3030Event adds this value
            // into its own total.
            uint length = 0;

            length += 4; //Version
            length += 4; //ModuleSize
            length += 2; //_deviceId
            length += _tlm3030EventParameter.GetByteStreamLength();
            length += _tlm3030ScanParameter.GetByteStreamLength();

            for (int i = 0; i < 2; i++)
            {
                length += _analogParameter[i].GetByteStreamLength();
            }

            length += _scanSurveyCondition.GetByteStreamLength();

            return length;
        }

        /// <summary>
        /// Stream data from byte size (for Scan Survey Conditionの差し替え)
        /// </summary>
        /// <returns>Data size</returns>
        private uint GetByteStreamLocalLength()
        {
            uint length = 0;

            length += 4; //Version
            length += 4; //ModuleSize
            length += 2; //_deviceId
            length += _tlm3030EventParameter.GetByteStreamLength();
            length += _tlm3030ScanParameter.GetByteStreamLength();

            return length;
        }

        /// <summary>
        /// Fetch the event parameter
        /// </summary>
        /// <returns>Event parameter</returns>
        internal STlm3030EventParam GetEventParameter()
        {
            return _tlm3030EventParameter;
        }

        /// <summary>
        /// Get scan parameters
        /// </summary>
        /// <returns>Scan parameters</returns>
        internal STlm3030EscanParam GetScanParameter()
        {
            return _tlm3030ScanParameter;
        }

        internal Tlm3030ScanEvent Clone()
        {
            // MemberwiseClone copies _deviceID; every reference field is then replaced with a
            // clone below.
            var newEvent = (Tlm3030ScanEvent)this.MemberwiseClone();

            newEvent._tlm3030EventParameter = this._tlm3030EventParameter.Clone();
            newEvent._tlm3030ScanParameter = this._tlm3030ScanParameter.Clone();
            newEvent._scanSurveyCondition = this._scanSurveyCondition.Clone();

            // A fresh array with cloned entries, so editing an analog block on the copy leaves the
            // source untouched.
            newEvent._analogParameter = new TlmAnalogoutParam[2];
            for (int i = 0; i < 2; i++)
            {
                newEvent._analogParameter[i] = this._analogParameter[i].Clone();
            }
            return newEvent;
        }

        internal Tlm3030ScanSurveyCondition GetScanSurveyCondition()
        {
            // Returns the live instance; edits to it show up in the next GetByteStream.
            return _scanSurveyCondition;
        }
    }
}
