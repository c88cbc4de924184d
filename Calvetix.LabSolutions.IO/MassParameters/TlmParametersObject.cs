/*
 * Holds a triple-quadrupole method's mass parameters as a flat list of events and answers queries
 * about them by segment, event and channel. The list is read from and written to a versioned
 * binary block. After DeserializeMassParameters fills the list, CreateSegmentInfo groups events
 * that share a start and end time into segments of at most 64 events, and lookups go through
 * FindEvent or those segments. SetParameters, CalculateDwellTime and SetUniqueEventParameter edit
 * events, serialize them and pass the bytes to the GummInformationObject reached through _fileObj.
 * AddEvent clears the segments, so CreateSegmentInfo must run again before any segment query.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// triple-quad Parameter Object class
    /// </summary>
    internal class TlmParametersObject : MassParametersObject
    {
        /// <summary>
        /// Fixed byte width of the class-name field at the head of the binary block.
        /// Deserialization reads exactly this many bytes, and serialization passes it as the length
        /// to Tool.StringToBytes, so the offset of every later field depends on it.
        /// </summary>
        private const int MASSCLS_CLASSNAME_LENGTH = 64;

        //バイナリバージョンチェック用
        private const int CONTROLMODEFLAG_INDEX_CC_BIAS = 17;              //衝突室Bias
        /// <summary>
        /// Constants without FLAG in their name are indexes into a channel's or scan's
        /// _eventVoltage array, and the *_FLAG constants are bit masks on _controlModeFlag. Each
        /// mask sets the bit whose position equals its voltage index; for example, Q3 pre-rod index
        /// 11 pairs with mask 1 &lt;&lt; 11. CC_BIAS, at index 17, is the collision-energy slot
        /// that the MRM and scan code reads and writes.
        /// </summary>
        private const int CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS = 0;         //Q1 Pre bias電圧
        private const int CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS_FLAG = 0b1;  //Q1 Pre bias電圧フラグ(0=file/1=Input)
        private const int CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS = 11;        //Q3 Pre bias電圧
        private const int CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG = 0b100000000000;  //Q3 Pre bias電圧フラグ(0=file/1=Input)
        /// <summary>
        /// GetParameters writes useTuningFile="No" when a mask bit is set, and SetParameters sets
        /// the bit when that attribute is anything other than yes. A set bit therefore marks the
        /// voltage stored in the channel as the one in use.
        /// </summary>
        private const int CONTROLMODEFLAG_INDEX_QARRAY_RF_FLAG = 0b10000;       //GuardRF Bias電圧 Flag(0=file/1=Input)
        private const int CONTROLMODEFLAG_INDEX_QARRAY_RF = 4;                  //GuardRF Bias電圧
        private const int CONTROLMODEFLAG_INDEX_DL_BIAS = 3;                    //DL bias電圧   
        private const int CONTROLMODEFLAG_INDEX_DL_BIAS_FLAG = 0b1000;          //Qguard DC Bias電圧Flag
        private const int CONTROLMODEFLAG_INDEX_Qarray_BIAS = 5;                //Qguard DC Bias電圧
        private const int CONTROLMODEFLAG_INDEX_Qarray_BIAS_FLAG = 0b100000;    //Qguard DC Bias電圧Flag
        /// <summary>
        /// These two masks are tested against the interface object's DUISModeFlag rather than
        /// _controlModeFlag. They are read only when the interface XML is built for DUIS
        /// ionization.
        /// </summary>
        private const int CONTROLMODEFLAG_INDEX_ESI_VOLTAGE_FLAG = 0b0001;      //ESI Voltage FLAG（0=TUNING/1=INPUT）
        private const int CONTROLMODEFLAG_INDEX_APCI_VOLTAGE_FLAG = 0b0010;     //APCI Voltage FLAG（0=TUNING/1=INPUT）

        /// <summary>
        /// Upper limit on the event list for the 3030, 8050 and 8060 device IDs. Once the count
        /// reaches it, AddEvent refuses a new event and returns key 0; other device IDs have no
        /// limit in that check.
        /// </summary>
        private const int MAX_EVENT_TLM = 4000;
        /// <summary>
        /// Compatible version written at the head of every serialized block.
        /// DeserializeMassParameters assigns it to _streamVersion before it reads the stream's own
        /// version word.
        /// </summary>
        private const int READABLE_VERSION = 4;

        /// <summary>
        /// Name read from the first 64 bytes of the block. Serialization does not use it and always
        /// writes the fixed name CTLM3030Parameters.
        /// </summary>
        protected string _className;
        /// <summary>
        /// Device ID read from the block for version 2 and later, or set to MSID_3030 for versions
        /// 0 and 1. It selects the interface XML layout, the polarity switching time and whether
        /// the event limit applies.
        /// </summary>
        protected DeviceIds _deviceID;
        /// <summary>
        /// General parameters shared by all events, such as CID gas, conversion dynode, valve
        /// position and m/z display accuracy. Initialize sets it to null until a block is read, and
        /// serialization and the interface XML methods dereference it.
        /// </summary>
        private STlm3030Param _tlm3030Param;
        /// <summary>
        /// Key ID given to the next event that AddEvent stores, after which it is incremented.
        /// SetParameters resets it to 1 before rebuilding the list.
        /// </summary>
        protected uint _nextKeyID;

        /// <summary>Triple (SIM/SCAN) Event</summary>
        internal List<Tlm3030Event> _eventSlotList = new List<Tlm3030Event>();

        /// <summary>peak segment information</summary>
        internal List<Tlm3030Segment> _segmentList = new List<Tlm3030Segment>();

        /// <summary>
        /// Version of the last block read, or -1 before any read and after Initialize. The copy
        /// constructor does not copy it, so a copied object reports IsReadable false until it
        /// deserializes a block.
        /// </summary>
        private int _streamVersion = -1;

        /// <summary>
        /// Returns the device ID set by DeserializeMassParameters or copied by the copy
        /// constructor; a default-constructed object returns the enum's default value.
        /// </summary>
        public override DeviceIds DeviceID
        {
            get { return _deviceID; }
        }

        #region Initialize
        /// <summary>
        /// Constructor
        /// </summary>
        public TlmParametersObject()
        {
            //Nothing to do
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tlmParams">TlmParametersObject</param>
        public TlmParametersObject(TlmParametersObject tlmParams)
        {
            // Copies the general parameters, key counter, device ID, class name and file object
            // reference from the source. Events and segments are not copied, so the new object
            // starts with empty lists; a null source gives an entirely empty object.
            if (tlmParams != null)
            {
                _className = tlmParams._className;
                _deviceID = tlmParams.DeviceID;
                _nextKeyID = tlmParams._nextKeyID;
                _tlm3030Param = tlmParams._tlm3030Param;
                _fileObj = tlmParams._fileObj;
            }
            _eventSlotList.Clear();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {
            // Returns every field to its empty state so that a new deserialization cannot mix
            // events or segments with those of an earlier block. DeserializeMassParameters calls
            // it first.
            this._className = null;
            this._deviceID = DeviceIds.MSID_None;
            this._tlm3030Param = null;
            this._nextKeyID = 0;
            this._streamVersion = -1;

            this._eventSlotList.Clear();
            this.ClearSegmentInfo();
        }
        #endregion
        #region IoModule I/F
        //---------------------------------------------------------------------
        //IoModule interface
        //---------------------------------------------------------------------
        /// <summary>
        /// Obtains version information of the read file.
        /// Calls must come after deserialization and the range of the version is 0 to current version.
        /// </summary>
        /// <returns>True = Readable version, False = Not readable</returns>
        internal override bool IsReadable()
        {
            // Only versions 0 to 4 are accepted. The -1 marker means no block has been read yet,
            // so calling this before DeserializeMassParameters returns false.
            if (_streamVersion < 0 || 4 < _streamVersion)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports no unsaved change in every case, whatever the editing methods have done to the
        /// events.
        /// </summary>
        internal override bool IsModified
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Obtains polarity of specified file.
        /// </summary>
        /// <param name="segmentNo">[in] Segment number. no use.</param>
        /// <param name="eventIndex">[in] Event number</param>
        /// <returns>Polarity</returns>
        public override Polarities GetPolarity(short segmentNo, short eventIndex)
        {
            // The segment number is ignored and the event is located by its number alone. An
            // unknown number gives Polarities.None rather than an error.
            Tlm3030Event target = FindEvent(eventIndex);

            if (target != null)
            {
                // The stored polarity is a raw number cast to Polarities. SetParameters writes 0
                // for the text Positive and 1 for any other text.
                return (Polarities)(target.GetUniqEventParameter()._polarity);
            }

            return Polarities.None;
        }

        /// <summary>
        /// Obtains analysis time of specified file.
        /// </summary>
        /// <param name="startTime">[out] Start time[msec]</param>
        /// <param name="endTime">[out] End time[msec]</param>
        /// <param name="segmentNo">[in] Segment number</param>
        /// <returns>Execution result of IoModule</returns>
        public override IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo)
        {
            // Both outputs are zeroed first. Every early return therefore reports 0 to 0: an empty
            // event list does so with S_OK, and a negative segment number with E_INVALIDARG.
            startTime = 0;
            endTime = 0;

            if (segmentNo < 0)
            {
                return IoModuleResult.E_INVALIDARG; // inappropriate parameter
            }

            if (this._eventSlotList.Count == 0)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            // Segment 0 means the whole method, and the result is the earliest start and the
            // latest end over all events. For events at 0-5000 and 3000-9000 it gives 0 and 9000.
            if (segmentNo == 0)
            {
                STlm3030UniqEventParameter bufUnitEventParam = null;

                // set start and end time by getting 0 Segment
                Tlm3030Event bufTlmEvent = _eventSlotList[0];
                if (bufTlmEvent != null)
                {
                    bufUnitEventParam = bufTlmEvent.GetUniqEventParameter();
                    startTime = bufUnitEventParam._startTime;
                    endTime = bufUnitEventParam._endTime;
                }

                // The loop starts at index 1 because index 0 already seeded both bounds above.
                // Null slots are skipped.
                for (int i = 1; i < _eventSlotList.Count; i++)
                {
                    bufTlmEvent = _eventSlotList[i];
                    if (bufTlmEvent == null)
                    {
                        continue;
                    }

                    bufUnitEventParam = bufTlmEvent.GetUniqEventParameter();
                    if (bufUnitEventParam._startTime < startTime)
                    {
                        startTime = bufUnitEventParam._startTime;
                    }
                    if (endTime < bufUnitEventParam._endTime)
                    {
                        endTime = bufUnitEventParam._endTime;
                    }
                }
            }
            else if ((segmentNo < 1) || (_segmentList.Count < segmentNo))
            {
                ret = IoModuleResult.E_INVALIDARG;
            }
            else
            {
                // Segment numbers are 1-based positions in _segmentList, so segment 3 reads index
                // 2. A number above the count was rejected just above with E_INVALIDARG, and a
                // null entry gives E_FAIL.
                Tlm3030Segment bufSegment = _segmentList[segmentNo - 1];

                if (bufSegment != null)
                {
                    startTime = bufSegment._startTime;
                    endTime = bufSegment._endTime;
                }
                else
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            return ret;
        }

        /// <summary>
        /// Converts a byte array to an object.
        /// </summary>
        /// <param name="massParamBuf">[in] Parameter of the method file</param>
        /// <returns>Execution result of IoModule</returns>
        internal override IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
        {
            // Stays E_UNSUPPORTEDFILE unless a version branch reads its header. A negative version
            // matches no branch; this includes uint values above int.MaxValue, which the cast
            // makes negative.
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                // Clears earlier events and segments before reading, so the result never contains
                // events from a previously loaded block.
                this.Initialize();

                _streamVersion = READABLE_VERSION;

                // get stream
                using (BinaryReader binReader = new BinaryReader(new MemoryStream(massParamBuf)))
                {
                    //Get Class name
                    _className = Tool.BytesToString(binReader.ReadBytes(MASSCLS_CLASSNAME_LENGTH));

                    // The event count is a signed 16-bit field, so a negative stored value makes
                    // the event loop below run zero times.
                    Int16 nEvntCount = 0;

                    //Get compatible version
                    _streamVersion = (int)binReader.ReadUInt32();

                    // The header layout depends on the version. Version 2 and later add a version
                    // word and a device ID before the general parameters. Version 1 has neither
                    // and assumes MSID_3030. Version 0 also reads the general parameters through
                    // the older ReadVer0 layout. All three branches then read the key ID and the
                    // event count.
                    if (2 <= _streamVersion)
                    {
                        //Get version
                        binReader.ReadUInt32();

                        //Get device ID
                        _deviceID = (DeviceIds)binReader.ReadUInt16();

                        //Get General parameter
                        _tlm3030Param = new STlm3030Param(binReader);

                        // get keyID
                        _nextKeyID = binReader.ReadUInt32();

                        // get target event count
                        nEvntCount = binReader.ReadInt16();
                        ret = IoModuleResult.S_OK;
                    }
                    else if (1 == _streamVersion)
                    {
                        //Get device ID
                        _deviceID = DeviceIds.MSID_3030;

                        //Get General parameter
                        _tlm3030Param = new STlm3030Param(binReader);

                        // get keyID
                        _nextKeyID = binReader.ReadUInt32();

                        // get target event count
                        nEvntCount = binReader.ReadInt16();
                        ret = IoModuleResult.S_OK;
                    }
                    else if (_streamVersion == 0)
                    {
                        //Get device ID
                        _deviceID = DeviceIds.MSID_3030;
                        // Version 0 builds an empty parameter object and fills it through
                        // ReadVer0, instead of using the stream constructor that versions 1 and
                        // later use.
                        _tlm3030Param = new STlm3030Param();

                        //Get General parameter
                        _tlm3030Param.ReadVer0(binReader);

                        // get keyID
                        _nextKeyID = binReader.ReadUInt32();

                        // get target event count
                        nEvntCount = binReader.ReadInt16();
                        ret = IoModuleResult.S_OK;
                    }

                    // get target event
                    if (ret == IoModuleResult.S_OK)
                    {
                        // Each event is built for the device ID read above and reads its own bytes
                        // from the shared reader. Events must therefore be read in stored order,
                        // and the count must match the number of stored events.
                        for (int i = 0; i < nEvntCount; i++)
                        {
                            Tlm3030Event tlmEvent = new Tlm3030Event(_deviceID);

                            //Get an event
                            tlmEvent.SetByteStream(binReader);

                            this._eventSlotList.Add(tlmEvent);
                        }
                    }
                }
            }
            catch
            {
                // Read error
            }

            // Runs whether or not the read succeeded, so the segment list always matches whatever
            // events were loaded, possibly none.
            CreateSegmentInfo();

            return ret;
        }

        /// <summary>
        /// Converts objects to byte arrays.
        /// </summary>
        /// <param name="massParamBuf">[out] Parameter of the method file</param>
        /// <returns>Execution result of IoModule</returns>
        internal override IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            // The output stays null and the result stays E_FAIL if anything throws, for example
            // when no general parameters have been read and _tlm3030Param is null.
            massParamBuf = null;

            IoModuleResult ret = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter binWriter = new BinaryWriter(ms))
                    {
                        //Class Name
                        binWriter.Write(Tool.StringToBytes("CTLM3030Parameters", MASSCLS_CLASSNAME_LENGTH));

                        //Compatible version
                        binWriter.Write(READABLE_VERSION);

                        //Version (Length from Device ID to EventSlotList)
                        binWriter.Write(this.GetByteStreamLocalLength());

                        //Device ID
                        binWriter.Write((ushort)_deviceID);

                        //Parameter
                        _tlm3030Param.GetByteStream(binWriter);

                        //Keep ID
                        binWriter.Write(_nextKeyID);

                        //Get the Number of registered Event
                        binWriter.Write((Int16)_eventSlotList.Count);

                        // Events are written in list order with no per-event length or separator.
                        // This matches DeserializeMassParameters, which reads exactly the count
                        // written just before them.
                        foreach (Tlm3030Event evt in _eventSlotList)
                        {
                            //Get registered Event
                            evt.GetByteStream(binWriter);
                        }

                        // The array is taken from the stream before the writer and stream are
                        // disposed, and S_OK is set only after every field has been written.
                        massParamBuf = ms.ToArray();
                        ret = IoModuleResult.S_OK;
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Calculates byte length of serialized data.
        /// </summary>
        /// <returns>Byte length of serialized data</returns>
        private UInt32 GetByteStreamLocalLength()
        {
            UInt32 streamLength = 0;

            // Adds the byte sizes of the header fields in write order: 64 for the name, 4 for each
            // of the two version words, 2 for the device ID, the general parameter length, 4 for
            // the key ID and 2 for the event count. With a 100-byte parameter block the result is
            // 180. Event bytes are not included.
            streamLength = streamLength
                + MASSCLS_CLASSNAME_LENGTH  //Class name
                + sizeof(UInt32)    //Compatible version
                + sizeof(UInt32)	//Version							  
                + sizeof(Int16) // DeviceID	
                + _tlm3030Param.GetByteStreamLength()               //3030 Parameter
                + sizeof(UInt32)	//keyID									  
                + sizeof(Int16)	//eventceount
                ;

            return streamLength;
        }

        /// <summary>
        /// Clears the segment information.
        /// </summary>
        protected void ClearSegmentInfo()
        {
            // Clears only the derived segment list and leaves events untouched. Segment queries
            // then see zero segments until CreateSegmentInfo runs.
            _segmentList.Clear();
        }

        /// <summary>
        /// Creates the segment information.
        /// </summary>
        protected void CreateSegmentInfo()
        {
            this.ClearSegmentInfo();

            // Events are grouped by exact equality of both times. The key joins the end time and
            // the start time as two 8-digit hex strings, so start 5000 and end 9000 give the key
            // 0000232800001388.
            Dictionary<string, Tlm3030Segment> sameTimeSegment = new Dictionary<string, Tlm3030Segment>();

            // Grouping by same time.
            for (int i = 0; i < this._eventSlotList.Count; i++)
            {
                Tlm3030Event evt = this._eventSlotList[i];
                STlm3030UniqEventParameter param = evt.GetUniqEventParameter();

                string hashKey = param._endTime.ToString("X08") + param._startTime.ToString("X08");
                Tlm3030Segment seg = null;

                if (sameTimeSegment.ContainsKey(hashKey))
                {
                    seg = sameTimeSegment[hashKey];
                    // An event with the same window joins the existing segment. The segment
                    // records the event's ID, not its position in the list.
                    seg._eventNumberList.Add(evt.GetEventID());
                }
                else
                {
                    seg = new Tlm3030Segment();
                    seg._startTime = param._startTime;
                    seg._endTime = param._endTime;
                    seg._eventNumberList.Add(evt.GetEventID());

                    sameTimeSegment[hashKey] = seg;
                }
            }

            // construct segment info
            foreach (KeyValuePair<string, Tlm3030Segment> pair in sameTimeSegment)
            {
                this._segmentList.Add(pair.Value);
            }

            // order
            this._segmentList.Sort(delegate (Tlm3030Segment a, Tlm3030Segment b) { return a._endTime - b._endTime; });
            // The list is sorted by end time and then by start time, so it ends up ordered by
            // start time. A segment's number is its 1-based position after this sort and after the
            // splitting below.
            this._segmentList.Sort(delegate (Tlm3030Segment a, Tlm3030Segment b) { return a._startTime - b._startTime; });

            // 64event割
            for (int i = 0; i < this._segmentList.Count; i++)
            {
                Tlm3030Segment seg = this._segmentList[i];

                int eventCount = seg._eventNumberList.Count;
                // A segment holds at most 64 events. The surplus events are moved, in order, into
                // a new segment with the same times, inserted right after. The loop reaches that
                // new segment next, so it is split again if it is still too large. For example,
                // 150 events become segments of 64, 64 and 22.
                if (64 < eventCount)
                {
                    Tlm3030Segment newSeg = new Tlm3030Segment();
                    newSeg._startTime = seg._startTime;
                    newSeg._endTime = seg._endTime;

                    for (int j = 0; j < eventCount - 64; j++)
                    {
                        // Index 64 is read repeatedly because each RemoveAt shifts the next
                        // surplus event into that position.
                        Int16 eventId = seg._eventNumberList[64];
                        seg._eventNumberList.RemoveAt(64);
                        newSeg._eventNumberList.Add(eventId);
                    }
                    this._segmentList.Insert(i + 1, newSeg);
                }
            }
        }

        /// <summary>
        /// Finds the event.
        /// </summary>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns>Triple (SIM/SCAN)Event class object</returns>
        internal Tlm3030Event FindEvent(Int16 eventIndex)
        {
            // Event numbers are 1-based, so 0 and negative numbers find nothing.
            if (eventIndex < 1)
            {
                return null;
            }

            Tlm3030Event evt = null;

            // Fast path: when events were added through AddEvent, event n sits at index n - 1.
            // Event 3 is checked at index 2 and accepted only if its ID really is 3.
            if ((eventIndex - 1) < this._eventSlotList.Count)
            {
                // search by (index - 1)
                Tlm3030Event foundEvent = this._eventSlotList[eventIndex - 1];
                if (foundEvent != null)
                {
                    // eventID確認
                    if (eventIndex == foundEvent.GetEventID())
                    {
                        evt = foundEvent;
                    }
                }
            }

            // Otherwise every slot is scanned for a matching ID, so lookups still work when IDs
            // and positions disagree. The first match in list order wins.
            if (evt == null)
            {
                // search by event ID
                for (int i = 0; i < this._eventSlotList.Count; i++)
                {
                    Tlm3030Event foundEvent = this._eventSlotList[i];

                    if (foundEvent == null)
                    {
                        continue;
                    }
                    else if (eventIndex == foundEvent.GetEventID())
                    {
                        evt = foundEvent;
                        break;
                    }
                }
            }

            return evt;
        }
        #endregion
        #region INTERNAL Methods
        //---------------------------------------------------------------------
        //INTERNAL Method
        //---------------------------------------------------------------------
        /// <summary>
        /// Gets the number of segment.
        /// </summary>
        /// <returns>Segment count</returns>
        public Int16 GetSegmentMax()
        {
            // The count is cast to Int16 and comes from the list built by CreateSegmentInfo, so it
            // is 0 after AddEvent or ClearSegmentInfo.
            return ((Int16)this._segmentList.Count);
        }

        /// <summary>
        /// Gets the event index.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>Event index</returns>
        public Int16 GetEventNo(Int16 segmentNo, Int16 eventNo)
        {
            // Every invalid case, including an out-of-range segment or position, returns event
            // number 1 rather than an error, so callers cannot tell a bad position from a real
            // event 1.
            if (this._segmentList == null)
            {
                return 1;
            }

            if ((segmentNo < 1) || (this._segmentList.Count < segmentNo))
            {
                return 1;
            }

            Int16 eventId = 0;

            Tlm3030Segment seg = this._segmentList[segmentNo - 1];
            if (seg != null)
            {
                if ((eventNo < 1) || (seg._eventNumberList.Count < eventNo))
                {
                    eventId = 1;
                }
                else
                {
                    // eventNo is a 1-based position within the segment, and the result is the
                    // event ID stored there. Position 2 of a segment holding IDs 7 and 9 gives 9.
                    eventId = seg._eventNumberList[eventNo - 1];
                }
            }
            else
            {
                eventId = 1;
            }

            return eventId;
        }

        /// <summary>
        /// Gets the acq mode.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">The event index.</param>
        /// <returns>Acquisition Mode</returns>
        public override AcqModes GetAcqMode(Int16 segmentNo, Int16 eventIndex)
        {
            // The segment number is unused, and an unknown event gives AcqModes.None.
            AcqModes mode = AcqModes.None;
            Tlm3030Event evt = FindEvent(eventIndex);
            if (evt != null)
            {
                mode = evt.GetUniqEventParameter()._acqMode;
            }

            return mode;
        }

        /// <summary>
        /// Gets the SIM mass.
        /// </summary>
        /// <remarks>Do not use short type mass.</remarks>
        /// <param name="precursorMass">The precursor mass.</param>
        /// <param name="number">The count.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns>object that describes the return value</returns>
        public IoModuleResult GetSIMMass(out Int64[] precursorMass, ref Int16 number, Int16 segmentNo, Int16 eventIndex)
        {
            // When the event is missing, or is not Q1 or Q3 SIM, this returns S_OK with a count of
            // 0 and a one-element array, so the output array is never null.
            Tlm3030Event evt = FindEvent(eventIndex);

            if (evt == null)
            {
                precursorMass = new Int64[1];
                number = 0;
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            STlm3030UniqEventParameter uniqueParam = evt.GetUniqEventParameter();

            if (uniqueParam._acqMode != AcqModes.Q3Sim && uniqueParam._acqMode != AcqModes.Q1Sim)
            {
                precursorMass = new Int64[1];
                number = 0;
                return IoModuleResult.S_OK;
            }

            Tlm3030SimEvent simEvent = evt.GetSIMEvent();

            int channelIdxStart = 0;
            int channelIdxEnd = simEvent.GetSIMChannelCount() - 1;

            STlm3030SimChannel ch;
            Int64 targetMz = 0;

            List<Int64> massList = new List<Int64>();

            for (int i = channelIdxStart; i <= channelIdxEnd; i++)
            {
                ch = simEvent.GetSIMChannel(i).GetSIMChannel();

                // Q3 SIM reports each channel's Q3 target and Q1 SIM its Q1 target, both in
                // instrument precision. Targets of 0 or below are dropped, so the count can be
                // lower than the channel count.
                switch (uniqueParam._acqMode)
                {
                    case AcqModes.Q3Sim:
                        targetMz = ch._q3TargetMZ;
                        break;
                    case AcqModes.Q1Sim:
                        targetMz = ch._q1TargetMZ;
                        break;
                    default:
                        targetMz = 0;
                        break;
                }

                if (0 < targetMz)
                {
                    massList.Add(targetMz);
                }
            }

            number = (Int16)(massList.Count);

            // A SIM event with no usable target is the only case that returns E_FAIL. GetMassRange
            // checks for this failure and returns before taking Min of the list.
            if (number < 1)
            {
                precursorMass = new Int64[1];
                ret = IoModuleResult.E_FAIL;
            }
            else
            {
                precursorMass = new Int64[number];
                massList.CopyTo(precursorMass);
            }

            return ret;
        }

        /// <summary>
        /// Gets the MRM mass.
        /// </summary>
        /// <remarks>Do not use short type mass.</remarks>
        /// <param name="precursorMass">The precursor mass.</param>
        /// <param name="productMass">The product mass.</param>
        /// <param name="collisionEnergy">The collision energy.</param>
        /// <param name="number">The count.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns>object that describes the return value</returns>
        public IoModuleResult GetMRMMass(out Int64[] precursorMass, out Int64[] productMass, out double[] collisionEnergy, ref Int16 number, Int16 segmentNo, Int16 eventIndex)
        {
            // A missing event, or a mode other than MRM, gives S_OK with a count of 0 and
            // one-element arrays. This is the same contract as GetSIMMass, but there is no failure
            // case.
            Tlm3030Event evt = FindEvent(eventIndex);

            if (evt == null)
            {
                precursorMass = new Int64[1];
                productMass = new Int64[1];
                collisionEnergy = new double[1];
                number = 0;
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            if (evt.GetUniqEventParameter()._acqMode == AcqModes.MRM)
            {
                Tlm3030SimEvent simEvent = evt.GetSIMEvent();

                int channelMax = simEvent.GetSIMChannelCount();

                // The arrays are sized to the channel count and filled by channel index. The
                // precursor comes from the Q1 target, the product from the Q3 target, and the
                // collision energy from the CC_BIAS voltage slot, still scaled by 1000.
                precursorMass = new Int64[channelMax];
                productMass = new Int64[channelMax];
                collisionEnergy = new double[channelMax];
                STlm3030SimChannel ch;

                number = (short)channelMax;

                for (int i = 0; i < channelMax; i++)
                {
                    ch = simEvent.GetSIMChannel(i).GetSIMChannel();
                    precursorMass[i] = ch._q1TargetMZ;
                    productMass[i] = ch._q3TargetMZ;
                    collisionEnergy[i] = ch._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS];    //CID convolution energy
                }

                ret = IoModuleResult.S_OK;
            }
            else
            {
                precursorMass = new Int64[1];
                productMass = new Int64[1];
                collisionEnergy = new double[1];
                number = 0;
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// Gets the MRM mass in instrument precision.
        /// </summary>
        /// <param name="precursorMass">The precursor mass.</param>
        /// <param name="productMass">The product mass.</param>
        /// <param name="collisionEnergy">The collision energy.</param>
        /// <param name="number">The count.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns>object that describes the return value</returns>
        public IoModuleResult GetMRMMass_InstPresicion(out Int64[] precursorMass, out Int64[] productMass, out double[] collisionEnergy, ref Int16 number, Int16 segmentNo, Int16 eventIndex)
        {
            // Returns exactly what GetMRMMass returns; the targets it reads are already the
            // instrument-precision fields, not the raw ones.
            return GetMRMMass(out precursorMass, out productMass, out collisionEnergy, ref number, segmentNo, eventIndex);
        }
        #endregion

        #region LOCAL Method
        /// <summary>
        /// Gets the window period.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns>period</returns>
        internal override int GetPeriod(Int16 segmentNo, Int16 eventIndex)
        {
            // The period is the active sub-event's _eventTime, or 0 when the event is missing or
            // its parameter block is null.
            int period = 0;
            Tlm3030Event target = FindEvent(eventIndex);

            if (target != null)
            {
                STlm3030EventParam retTlmEventParam = null;
                GetEventParameterOfActiveEvent(target, ref retTlmEventParam);
                if (retTlmEventParam != null)
                {
                    period = retTlmEventParam._eventTime;
                }
            }

            return period;
        }

        /// <summary>
        /// Gets the event parameter of active event.
        /// </summary>
        /// <param name="evt">The target.</param>
        /// <param name="tlmEventParam">The TLM event parameter.</param>
        /// <returns>object that describes the return value</returns>
        internal IoModuleResult GetEventParameterOfActiveEvent(Tlm3030Event evt, ref STlm3030EventParam tlmEventParam)
        {
            // Chooses the sub-event from the acquisition mode: MRM and Q1 or Q3 SIM use the SIM
            // event, and every other mode uses the scan event. Both branches return 0 cast to
            // IoModuleResult. Only a null event gives E_INVALIDARG.
            if (evt == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            int ret = 0; //0=success,1=fail
            STlm3030UniqEventParameter uniqEvt = evt.GetUniqEventParameter();

            if (IsScanEvent(uniqEvt._acqMode))
            { // SCAN
                Tlm3030ScanEvent scanEvt = evt.GetScanEvent();
                tlmEventParam = scanEvt.GetEventParameter();
                return (IoModuleResult)ret;
            }
            else
            { // SIM
                Tlm3030SimEvent simEvt = evt.GetSIMEvent();
                tlmEventParam = simEvt.GetEventParameter();
                return (IoModuleResult)ret;
            }
        }

        /// <summary>
        /// Determines whether [is scan event] [the specified acqmode].
        /// </summary>
        /// <param name="acqmode">The acqmode.</param>
        /// <returns>true: Yes false: no</returns>
        protected bool IsScanEvent(AcqModes acqmode)
        {
            // Any mode that is not MRM, Q1 SIM or Q3 SIM counts as a scan. This includes None and
            // plain AcqModes.SIM, because IsAcqModeSIM checks only the Q1 and Q3 variants.
            bool ret = true;
            if (IsAcqModeMRM(acqmode) || IsAcqModeSIM(acqmode))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Determines whether [is acq mode SIM] [the specified acqmode].
        /// </summary>
        /// <param name="acqmode">The acqmode.</param>
        /// <returns>true: Yes false: no</returns>
        protected bool IsAcqModeSIM(AcqModes acqmode)
        {
            bool ret = true;
            if (AcqModes.Q3Sim != acqmode
                && AcqModes.Q1Sim != acqmode
                )
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Determines whether [is acq mode MRM] [the specified acqmode].
        /// </summary>
        /// <param name="acqmode">The acqmode.</param>
        /// <returns>true: Yes false: no</returns>
        protected bool IsAcqModeMRM(AcqModes acqmode)
        {
            bool ret = true;
            if (AcqModes.MRM != acqmode)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Determines whether the specified function is supported.
        /// </summary>
        /// <param name="funcCode">[in] CMaClassMngr::GetSupportCodeFromPtr provided function code of CIoUtil</param>
        /// <returns>true Supported, false not supported</returns>
        public override bool IsSupported(UInt16 funcCode)
        {
            // Both bit tests lead to false, and so does every other code, so no function code is
            // reported as supported.
            bool ret = false;
            if ((funcCode & 1) != 0)
            {
                ret = false;
            }
            else if ((funcCode & 2) != 0)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Gets the index of the segment.
        /// </summary>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns>Segment No</returns>
        internal override Int16 GetSegmentNo(Int16 eventIndex)
        {
            // Returns the 1-based position of the first segment that lists the event ID, or 0 when
            // no segment does. The loops stop at the first hit.
            Int16 segIdx = 0;

            for (Int16 i = 0; i < _segmentList.Count; i++)
            {
                Tlm3030Segment seg = _segmentList[i];

                if (seg != null)
                {
                    for (Int16 j = 0; j < seg._eventNumberList.Count; j++)
                    {
                        if (seg._eventNumberList[j] == eventIndex)
                        {
                            segIdx = (Int16)(i + 1);
                            break;
                        }
                    }
                }

                if (0 < segIdx)
                {
                    break;
                }
            }

            return segIdx;
        }

        /// <summary>
        /// Determines whether [is exist event] [the specified segment no].
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>true: Yes false: no</returns>
        internal override bool IsExistEvent(Int16 segmentNo, Int16 eventNo)
        {
            // Ignores the segment number and checks only that FindEvent locates the event.
            Tlm3030Event tlmEventParam = FindEvent(eventNo);

            return (tlmEventParam != null);
        }

        /// <summary>
        /// Determines whether [is exist segment event] [the specified segment no].
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>true: Yes false: no</returns>
        internal override bool IsExistSegmentEvent(Int16 segmentNo, Int16 eventNo)
        {
            // Unlike IsExistEvent, this checks membership in one segment. The range test keeps the
            // index inside _segmentList, and numbers outside it give false.
            bool ret = false;

            // check segment range
            if ((0 < segmentNo) && (segmentNo <= this.GetSegmentMax()))
            {
                foreach (Int16 foundEventNo in this._segmentList[segmentNo - 1]._eventNumberList)
                {
                    if (foundEventNo == eventNo)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Determines whether [is exist rt event] [the specified rt].
        /// </summary>
        /// <param name="rt">The rt.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>true: Yes false: no</returns>
        public override bool IsExistRtEvent(int rt, Int16 eventNo)
        {
            List<Int16> segList;
            // Maps the retention time to candidate segments with ConvertSegmentFromRTime, then
            // returns true if any of those segments lists the event. A failed mapping, such as an
            // empty segment list, gives false.
            IoModuleResult ret = this.ConvertSegmentFromRTime(out segList, rt);
            if (Tool.Succeeded(ret))
            {
                foreach (Int16 segNo in segList)
                {
                    if (IsExistSegmentEvent(segNo, eventNo))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the (measuring) mass range of each channel.
        /// </summary>
        /// <param name="startMz">The start mz.</param>
        /// <param name="endMz">The end mz.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>object that describes the return value</returns>
        internal override IoModuleResult GetMassRange(ref Int32 startMz, ref Int32 endMz, Int16 segmentNo, Int16 eventNo)
        {
            Int32 startMzRaw = 0;
            Int32 endMzRaw = 0;
            // Passes throwaway raw outputs, so callers of this overload receive only the
            // instrument-precision range.
            return this.GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        /// <summary>
        /// Gets the (measuring) mass range of each channel.
        /// </summary>
        /// <param name="startMzRaw">The start mz raw.</param>
        /// <param name="endMzRaw">The end mz raw.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>object that describes the return value</returns>
        public override IoModuleResult GetMassRawRange(ref Int32 startMzRaw, ref Int32 endMzRaw, Int16 segmentNo, Int16 eventNo)
        {
            Int32 startMz = 0;
            Int32 endMz = 0;
            // Counterpart of the overload above: it keeps only the raw range and discards the
            // instrument-precision one.
            return this.GetMassRange(ref startMz, ref endMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }

        /// <summary>
        /// Gets the (measuring) mass range of each channel.
        /// </summary>
        /// <param name="startMz">The start mz.</param>
        /// <param name="endMz">The end mz.</param>
        /// <param name="startMzRaw">The start mz raw.</param>
        /// <param name="endMzRaw">The end mz raw.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>object that describes the return value</returns>
        private IoModuleResult GetMassRange(ref Int32 startMz, ref Int32 endMz, ref Int32 startMzRaw, ref Int32 endMzRaw, Int16 segmentNo, Int16 eventNo)
        {
            // The outputs are ref parameters, so on the failure paths they keep whatever values
            // the caller passed in.
            IoModuleResult ret = IoModuleResult.S_OK;
            Tlm3030Event evt = FindEvent(eventNo);

            if (evt == null)
            {
                return IoModuleResult.E_FAIL;
            }

            STlm3030UniqEventParameter uniqEvt = evt.GetUniqEventParameter();

            // SIM events
            if (IsAcqModeSIM(uniqEvt._acqMode))
            {
                // SIM and MRM events store no separate raw range, so the raw outputs get the same
                // values as the plain ones, taken from the lowest and highest target. Targets of
                // 1000000 and 2500000 give 1000000 to 2500000 for both pairs.
                Int16 number = 0;
                Int64[] massList;

                ret = this.GetSIMMass(out massList, ref number, segmentNo, eventNo);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                startMz = (int)massList.Min();
                startMzRaw = (int)massList.Min();
                endMz = (int)massList.Max();
                endMzRaw = (int)massList.Max();

                return ret;
            }

            // MRM
            if (IsAcqModeMRM(uniqEvt._acqMode))
            {
                // For MRM the range spans only the product masses, which are taken from the Q3
                // targets.
                Int16 number = 0;
                Int64[] productMassList;
                Int64[] precursorMassList;
                double[] ceList;

                ret = this.GetMRMMass(out precursorMassList, out productMassList, out ceList, ref number, segmentNo, eventNo);
                if (Tool.Failed(ret))
                {
                    return ret;
                }

                startMz = (int)productMassList.Min();
                startMzRaw = (int)productMassList.Min();
                endMz = (int)productMassList.Max();
                endMzRaw = (int)productMassList.Max();

                return ret;
            }


            // SCAN event
            Tlm3030ScanEvent scanEvt = evt.GetScanEvent();
            STlm3030EventParam eventParam = scanEvt.GetEventParameter();

            STlm3030EscanParam param = scanEvt.GetScanParameter();

            // Q3 scan and product ion scan report the Q3 start and end fields. Q1 scan, precursor
            // ion scan and neutral loss scan report the Q1 fields. Any other mode returns E_FAIL
            // and leaves the outputs unchanged.
            switch (uniqEvt._acqMode)
            {
                case AcqModes.Q3Scan:
                case AcqModes.ProductIonScan:
                    startMz = param._q3StartMZ;
                    startMzRaw = param._q3StartMZRaw;
                    endMz = param._q3EndMZ;
                    endMzRaw = param._q3EndMZRaw;
                    break;
                case AcqModes.Q1Scan:
                case AcqModes.PrecursorIonScan:
                case AcqModes.NeutralLosScan:
                    startMz = param._q1StartMZ;
                    startMzRaw = param._q1StartMZRaw;
                    endMz = param._q1EndMZ;
                    endMzRaw = param._q1EndMZRaw;
                    break;
                default:
                    ret = IoModuleResult.E_FAIL;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Converts the segment from rt.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="rt">The rt.</param>
        /// <returns>objects that describes the return value</returns>
        internal override IoModuleResult ConvertSegmentFromRTime(out List<Int16> segmentList, Int32 rt)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            segmentList = null;

            // An empty segment list fails at once, so CreateSegmentInfo must have run before this
            // is called.
            if (this._segmentList.Count == 0)
            {
                return IoModuleResult.E_FAIL;
            }

            List<Int16> workList = new List<Int16>();

            //要求通り、rt(分析時間)に重なる範囲(Segment)をリストアップ(start-end (range))
            // 1. within range
            for (int i = 0; i < this._segmentList.Count; i++)
            {
                Tlm3030Segment seg = this._segmentList[i];

                // Step 1 collects every segment whose closed window contains rt. Several segments
                // can match when windows overlap, or when a 64-event split has left segments with
                // the same window.
                if ((seg._startTime <= rt) && (rt <= seg._endTime))
                {
                    workList.Add((Int16)(i + 1));
                }
            }

            // 2. calc the comformable segment no.
            if (workList.Count == 0)
            {
                // Step 2 applies only when no segment contains rt. A time before the first
                // segment's start maps to segment 1, and a time after the last segment's end maps
                // to the last segment.
                Tlm3030Segment temp_seg = this._segmentList[0];

                if (rt < temp_seg._startTime)
                {
                    workList.Add(1);
                }
            }

            if (workList.Count == 0)
            {
                Int32 last = this._segmentList.Count - 1;

                if (this._segmentList[last]._endTime < rt)
                {
                    workList.Add((Int16)(last + 1));
                }
            }

            //リストアップされていない場合、セグメント上限endTime-rtの絶対値が一番小さいセグメント_segmentListの未処理カウンターを返す
            // 3. search equidistant segment list from start/end and add it.
            if (workList.Count == 0)
            {
                // Step 3 handles a time in a gap between segments. Among segments that end at or
                // before rt, those with the smallest value of rt minus end win, and ties are all
                // kept. With segments 0-1000 and 3000-4000, rt 2000 gives segment 1 at distance
                // 1000.
                Int32 min = Int32.MaxValue;

                for (int i = 0; i < this._segmentList.Count; i++)
                {
                    Tlm3030Segment temp_seg = this._segmentList[i];

                    // 差が0以上の場合
                    if (rt - temp_seg._endTime >= 0)
                    {
                        // 最短距離を算出
                        if ((rt - temp_seg._endTime) < min)
                        {
                            min = rt - temp_seg._endTime;
                            workList.Clear();
                            workList.Add((Int16)(i + 1));
                        }
                        else if ((rt - temp_seg._endTime) == min)
                        {
                            workList.Add((Int16)(i + 1));
                        }
                    }
                }
            }

            if (workList.Count == 0)
            {
                ret = IoModuleResult.E_FAIL;
            }
            else
            {
                // The result is a new list copied from the work list; it is left null on failure.
                segmentList = new List<Int16>(workList);
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// Gets the max events.
        /// </summary>
        /// <returns>events count</returns>
        internal override UInt16 GetMaxEvents()
        {
            // The event count cast to UInt16. It counts every slot, regardless of segments.
            return ((UInt16)this._eventSlotList.Count);
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <param name="xmlInfo">The XML info.</param>
        /// <param name="paramId">The param id.</param>
        /// <returns>Execution result of IOModule structure</returns>
        public override IoModuleResult GetParameters(out string xmlInfo, MassParams paramId)
        {
            xmlInfo = "";
            // At least one of the Parameter and Interface flags must be set; otherwise the output
            // stays an empty string and E_INVALIDARG is returned.
            if ((paramId & (MassParams.Parameter | MassParams.Interface)) == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            StringBuilder sb = new StringBuilder();

            if ((paramId & MassParams.Parameter) != 0)
            {
                XElement xMSParameters = new XElement("MSParameter", new XAttribute("Version", "1.0"));
                // The ionization type decides whether the DUIS corona needle voltage element is
                // written. The cast assumes the file object returns a GummInformationObject for
                // that class name.
                IonizationType ionType = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName)).GetIonizationType();

                Int16 segmentMax = GetSegmentMax();

                // Walks segments and then events in segment order. An event appears once for each
                // segment that lists it, and segment positions map to event IDs through
                // GetEventNo.
                foreach (Int16 segmentNo in new RangeAtoB(1, segmentMax))
                {
                    XElement xSegment = new XElement("Segment");
                    xSegment.SetAttributeValue("no", segmentNo);

                    Int16 eventCount = GetEventCount(segmentNo);

                    foreach (Int16 segEventNo in new RangeAtoB(1, eventCount))
                    {
                        Int16 eventNo = GetEventNo(segmentNo, segEventNo);

                        // retTlmEventParam is the active sub-event's parameter block, SIM or scan
                        // depending on the mode. It supplies the event time, resolutions, high
                        // voltages and auto MS/MS settings used below.
                        STlm3030EventParam retTlmEventParam = GetEventParameterRef(segmentNo, eventNo);
                        Tlm3030Event target = FindEvent(eventNo);
                        STlm3030UniqEventParameter uniqueparam = target.GetUniqEventParameter();

                        XElement xEvent = new XElement("Event");

                        xEvent.Add(new XElement("KeyID", target.GetKeyID()));//追加
                        xEvent.Add(new XElement("CompoundName", Tool.BytesToString(uniqueparam._comment)));//追加
                        // The stored event time is an integer in thousandths, so 1500 is written
                        // as 1.5. StartTime and EndTime are written as raw integers, which
                        // SetParameters parses back unchanged.
                        xEvent.Add(new XElement("EventTime", retTlmEventParam._eventTime / 1000.0));//追加
                        xEvent.Add(new XElement("StartTime", uniqueparam._startTime));//追加
                        xEvent.Add(new XElement("EndTime", uniqueparam._endTime));//追加
                        xEvent.SetAttributeValue("no", eventNo);

                        //アクイジョンモード取得
                        AcqModes acqMode = GetAcqMode(segmentNo, eventNo);
                        xEvent.Add(new XElement("AcqMode", acqMode.ToString()));

                        xEvent.Add(new XElement("Polarity", GetPolarity(segmentNo, eventNo).ToString()));

                        xEvent.Add(new XElement("ParentEvent", GetParentEventNo(segmentNo, eventNo)));//追加

                        // High-voltage slot 0 holds the interface voltage, slot 4 the focus
                        // voltage and slot 3 the DUIS corona needle voltage. useTuningFile is No
                        // when IsUseHv reports that the slot's own value is in use.
                        XElement xInterfaceVoltage = new XElement("InterfaceVoltage", retTlmEventParam.GetHv(0) / 1000.0);
                        xInterfaceVoltage.SetAttributeValue("useTuningFile", retTlmEventParam.IsUseHv(0) ? "No" : "Yes");
                        xEvent.Add(xInterfaceVoltage);

                        XElement xFocusVoltage = new XElement("FocusVoltage", retTlmEventParam.GetHv(4) / 1000.0);
                        xFocusVoltage.SetAttributeValue("useTuningFile", retTlmEventParam.IsUseHv(4) ? "No" : "Yes");
                        xEvent.Add(xFocusVoltage);

                        if (IonizationType.DUIS == ionType)
                        {
                            XElement xDUISCoronaNeedleVoltage = new XElement("DUISCoronaNeedleVoltage", retTlmEventParam.GetHv(3) / 1000.0);
                            xDUISCoronaNeedleVoltage.SetAttributeValue("useTuningFile", retTlmEventParam.IsUseHv(3) ? "No" : "Yes");
                            xEvent.Add(xDUISCoronaNeedleVoltage);
                        }

                        // SIM and MRM events get one Channel element per channel. Every other mode
                        // goes to the scan branch, which writes a single channel numbered 0.
                        if (AcqModes.Q1Sim == acqMode || AcqModes.Q3Sim == acqMode || AcqModes.MRM == acqMode)
                        {
                            if (AcqModes.Q1Sim == acqMode || AcqModes.Q3Sim == acqMode)
                            {
                                Tlm3030SimEvent tlmSimEvent = target.GetSIMEvent();

                                if (tlmSimEvent == null)
                                {
                                    return IoModuleResult.E_FAIL;
                                }

                                // Micro scan width, like masses, is stored multiplied by 10000, so
                                // 1500 is written as 0.15.
                                xEvent.Add(new XElement("MicroScanWidth", tlmSimEvent.GetSTlm3030SimParam()._microScanWidth / 10000.0));

                                // In SIM, the quadrupole that is not the selected one is reported
                                // with a fixed resolution value of 4.
                                switch (acqMode)
                                {
                                    case AcqModes.Q3Sim:
                                        xEvent.Add(new XElement("Q1Resolution", 4));
                                        xEvent.Add(new XElement("Q3Resolution", retTlmEventParam._q3Resolution));
                                        break;
                                    case AcqModes.Q1Sim:
                                        xEvent.Add(new XElement("Q1Resolution", retTlmEventParam._q1Resolution));
                                        xEvent.Add(new XElement("Q3Resolution", 4));
                                        break;
                                }


                                // An _autoMSMSEvent value of 2 adds the survey settings. Exclusion
                                // ranges and the auto exclude band are divided by 10000, like
                                // masses, and the banishment time is divided by 1000.
                                if (2 == retTlmEventParam._autoMSMSEvent)
                                {
                                    XElement xSurveyEventSetting = new XElement("SurveyEventSetting");
                                    xSurveyEventSetting.Add(new XElement("AutoExcludeFlag", retTlmEventParam._surveyParam._autoExcludeFlag));
                                    xSurveyEventSetting.Add(new XElement("BanishmentTime", retTlmEventParam._surveyParam._banishmentTime / 1000.0));
                                    xSurveyEventSetting.Add(new XElement("IsotopeExcludeFlag", retTlmEventParam._surveyParam._isotopeExcludeFlag));
                                    xSurveyEventSetting.Add(new XElement("IsotopeExcludeRangeSrart", retTlmEventParam._surveyParam._isotopeExcludeRange[0] / 10000.0));
                                    xSurveyEventSetting.Add(new XElement("IsotopeExcludeRangeEnd", retTlmEventParam._surveyParam._isotopeExcludeRange[1] / 10000.0));
                                    xSurveyEventSetting.Add(new XElement("MinimumRepeatTime", retTlmEventParam._surveyParam._minimumRepeatTime));
                                    xSurveyEventSetting.Add(new XElement("AutoExcludeBand", _tlm3030Param._autoExcludeBand / 10000.0));

                                    xEvent.Add(xSurveyEventSetting);
                                }

                                int channelMax = tlmSimEvent.GetSIMChannelCount();

                                // Channel numbers in the XML are 1-based while GetSIMChannel takes
                                // a 0-based index, hence channelNo - 1. A missing channel object
                                // aborts the whole export with E_FAIL.
                                foreach (Int16 channelNo in new RangeAtoB(1, channelMax))
                                {
                                    Tlm3030SimChannel tlmChannel = tlmSimEvent.GetSIMChannel(channelNo - 1);

                                    if (tlmChannel == null)
                                    {
                                        return IoModuleResult.E_FAIL;
                                    }

                                    STlm3030SimChannel ch = tlmChannel.GetSIMChannel();
                                    if (ch == null)
                                    {
                                        return IoModuleResult.E_FAIL;
                                    }

                                    XElement xChannel = new XElement("Channel");
                                    xChannel.SetAttributeValue("no", channelNo);//追加

                                    // SIM channels always get an AcqModeMz of 0, and further down
                                    // an EndMz and CE of 0 as well.
                                    xChannel.Add(new XElement("AcqModeMz", 0.0));//追加

                                    // Each voltage is written divided by 1000, with useTuningFile
                                    // set to No when its bit in _controlModeFlag is set. For
                                    // example, a Q1 pre-bias of -2500 with bit 0 set is written as
                                    // -2.5 with useTuningFile="No".
                                    XElement xQ1PreBias = new XElement("Q1PreBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS] / 1000.0);//追加
                                    xQ1PreBias.SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS_FLAG) ? "No" : "Yes");
                                    xChannel.Add(xQ1PreBias);

                                    XElement xQ3PreBias = new XElement("Q3PreBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS] / 1000.0);//追加
                                    xQ3PreBias.SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG) ? "No" : "Yes");
                                    xChannel.Add(xQ3PreBias);

                                    XElement xQarrayRFVoltage = new XElement("QarrayRFVoltage", ch._eventVoltage[CONTROLMODEFLAG_INDEX_QARRAY_RF] / 1000.0);//追加
                                    xQarrayRFVoltage.SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_QARRAY_RF_FLAG) ? "No" : "Yes");
                                    xChannel.Add(xQarrayRFVoltage);

                                    XElement xDLBias = new XElement("DLBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_DL_BIAS] / 1000.0);//追加
                                    xDLBias.SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_DL_BIAS_FLAG) ? "No" : "Yes");
                                    xChannel.Add(xDLBias);

                                    XElement xQarrayBias = new XElement("QarrayBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_Qarray_BIAS] / 1000.0);//追加
                                    xQarrayBias.SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_Qarray_BIAS_FLAG) ? "No" : "Yes");
                                    xChannel.Add(xQarrayBias);

                                    // The automatic dwell and pause settings come from the SIM
                                    // event's shared parameters, not from the channel. A nonzero
                                    // _eventTimeSettingType gives No, and bits 0 and 1 of
                                    // _dwellPauseSettingFlag give the dwell and pause flags.
                                    XElement xPauseDwellTimeAutoSetting = new XElement("PauseDwellTimeAutoSetting", //追加
                                            (tlmSimEvent.GetSTlm3030SimParam()._eventTimeSettingType != 0) ? "No" : "Yes");
                                    xChannel.Add(xPauseDwellTimeAutoSetting);

                                    XElement xDwellTimeAutoSetting = new XElement("DwellTimeAutoSetting",
                                        (tlmSimEvent.GetSTlm3030SimParam()._dwellPauseSettingFlag & 1) != 0 ? "No" : "Yes");
                                    xChannel.Add(xDwellTimeAutoSetting);

                                    // Dwell and pause times are stored in tenths, so a stored 250
                                    // is written as 25.
                                    xChannel.Add(new XElement("DwellTime", ch._dwellTime / 10.0));//追加

                                    XElement xPauseTimeAutoSetting = new XElement("PauseTimeAutoSetting",//追加
                                        (tlmSimEvent.GetSTlm3030SimParam()._dwellPauseSettingFlag & 2) != 0 ? "No" : "Yes");
                                    xChannel.Add(xPauseTimeAutoSetting);

                                    xChannel.Add(new XElement("PauseTime", ch._pauseTime / 10.0));//追加

                                    switch (acqMode)
                                    {
                                        case AcqModes.Q3Sim:
                                            xChannel.Add(new XElement("StartMz", ch._q3TargetMZRaw / 10000.0));//追加
                                            xChannel.Add(new XElement("EndMz", 0.0));//追加
                                            xChannel.Add(new XElement("CE", 0.0));//追加
                                            break;
                                        case AcqModes.Q1Sim:
                                            xChannel.Add(new XElement("StartMz", ch._q1TargetMZRaw / 10000.0));//追加
                                            xChannel.Add(new XElement("EndMz", 0.0));//追加
                                            xChannel.Add(new XElement("CE", 0.0));//追加
                                            break;
                                    }
                                    xEvent.Add(xChannel);
                                }
                            }
                            else if (AcqModes.MRM == acqMode)
                            {
                                Int16 number = 0;
                                Int64[] precursorMass;
                                Int64[] productMass;
                                double[] collisionEnergy;

                                // The MRM branch takes masses and collision energies from
                                // GetMRMMass. It reads the remaining channel values from the SIM
                                // channels in the same index order and aborts with E_FAIL if a
                                // channel object is missing.
                                if (Tool.Succeeded(GetMRMMass(out productMass, out precursorMass, out collisionEnergy, ref number, segmentNo, eventNo)))
                                {
                                    Tlm3030SimEvent tlmSimEvent = target.GetSIMEvent();
                                    if (tlmSimEvent == null)
                                    {
                                        return IoModuleResult.E_FAIL;
                                    }
                                    xEvent.Add(new XElement("MicroScanWidth", tlmSimEvent.GetSTlm3030SimParam()._microScanWidth / 10000.0));
                                    xEvent.Add(new XElement("Q1Resolution", retTlmEventParam._q1Resolution));
                                    xEvent.Add(new XElement("Q3Resolution", retTlmEventParam._q3Resolution));

                                    if (2 == retTlmEventParam._autoMSMSEvent)
                                    {
                                        XElement xSurveyEventSetting = new XElement("SurveyEventSetting");
                                        xSurveyEventSetting.Add(new XElement("AutoExcludeFlag", retTlmEventParam._surveyParam._autoExcludeFlag));
                                        xSurveyEventSetting.Add(new XElement("BanishmentTime", retTlmEventParam._surveyParam._banishmentTime / 1000.0));
                                        xSurveyEventSetting.Add(new XElement("IsotopeExcludeFlag", retTlmEventParam._surveyParam._isotopeExcludeFlag));
                                        xSurveyEventSetting.Add(new XElement("IsotopeExcludeRangeSrart", retTlmEventParam._surveyParam._isotopeExcludeRange[0] / 10000.0));
                                        xSurveyEventSetting.Add(new XElement("IsotopeExcludeRangeEnd", retTlmEventParam._surveyParam._isotopeExcludeRange[1] / 10000.0));
                                        xSurveyEventSetting.Add(new XElement("MinimumRepeatTime", retTlmEventParam._surveyParam._minimumRepeatTime));
                                        xSurveyEventSetting.Add(new XElement("AutoExcludeBand", _tlm3030Param._autoExcludeBand / 10000.0));
                                        xEvent.Add(xSurveyEventSetting);
                                    }

                                    foreach (Int16 channelNo in new RangeAtoB(1, number))
                                    {
                                        XElement xChannel = new XElement("Channel");
                                        xChannel.SetAttributeValue("no", channelNo);

                                        xChannel.Add(new XElement("StartMz", productMass[channelNo - 1] / 10000.0));
                                        xChannel.Add(new XElement("EndMz", precursorMass[channelNo - 1] / 10000.0));
                                        xChannel.Add(new XElement("AcqModeMz", 0.0));
                                        // Collision energy comes from the CC_BIAS slot divided by
                                        // 1000, so a stored 35000 is written as 35.
                                        xChannel.Add(new XElement("CE", collisionEnergy[channelNo - 1] / 1000.0));

                                        Tlm3030SimChannel tlmChannel = tlmSimEvent.GetSIMChannel(channelNo - 1);
                                        if (tlmChannel == null)
                                        {
                                            return IoModuleResult.E_FAIL;
                                        }

                                        STlm3030SimChannel ch = tlmChannel.GetSIMChannel();
                                        if (ch == null)
                                        {
                                            return IoModuleResult.E_FAIL;
                                        }

                                        xChannel.Add(new XElement("Q1PreBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS] / 1000.0));
                                        ((XElement)xChannel.LastNode).SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS_FLAG) ? "No" : "Yes");

                                        xChannel.Add(new XElement("Q3PreBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS] / 1000.0));
                                        ((XElement)xChannel.LastNode).SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG) ? "No" : "Yes");

                                        xChannel.Add(new XElement("QarrayRFVoltage", ch._eventVoltage[CONTROLMODEFLAG_INDEX_QARRAY_RF] / 1000.0));
                                        ((XElement)xChannel.LastNode).SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_QARRAY_RF_FLAG) ? "No" : "Yes");

                                        xChannel.Add(new XElement("DLBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_DL_BIAS] / 1000.0));
                                        ((XElement)xChannel.LastNode).SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_DL_BIAS_FLAG) ? "No" : "Yes");

                                        xChannel.Add(new XElement("QarrayBias", ch._eventVoltage[CONTROLMODEFLAG_INDEX_Qarray_BIAS] / 1000.0));
                                        ((XElement)xChannel.LastNode).SetAttributeValue("useTuningFile", 0 != (ch._controlModeFlag & CONTROLMODEFLAG_INDEX_Qarray_BIAS_FLAG) ? "No" : "Yes");

                                        // AutoMSMSInclusion is written only for MRM channels and
                                        // is Yes when the channel's value is nonzero.
                                        xChannel.Add(new XElement("AutoMSMSInclusion", 0 != ch._autoMSMSInclusion ? "Yes" : "No"));
                                        xChannel.Add(new XElement("PauseDwellTimeAutoSetting", (tlmSimEvent.GetSTlm3030SimParam()._eventTimeSettingType != 0) ? "No" : "Yes"));
                                        xChannel.Add(new XElement("DwellTimeAutoSetting", (tlmSimEvent.GetSTlm3030SimParam()._dwellPauseSettingFlag & 1) != 0 ? "No" : "Yes"));
                                        xChannel.Add(new XElement("DwellTime", ch._dwellTime / 10.0));
                                        xChannel.Add(new XElement("PauseTimeAutoSetting", (tlmSimEvent.GetSTlm3030SimParam()._dwellPauseSettingFlag & 2) != 0 ? "No" : "Yes"));
                                        xChannel.Add(new XElement("PauseTime", ch._pauseTime / 10.0));

                                        xEvent.Add(xChannel);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A scan event carries one Channel element, numbered 0, for its mass
                            // range. Its voltages are written on the Event element itself.
                            XElement xChannel = new XElement("Channel");
                            xChannel.SetAttributeValue("no", 0);

                            Tlm3030ScanEvent tlmScanEvent = target.GetScanEvent();
                            if (tlmScanEvent == null)
                            {
                                return IoModuleResult.E_FAIL;
                            }
                            STlm3030EscanParam tlmSEParam = tlmScanEvent.GetScanParameter();
                            if (tlmSEParam == null)
                            {
                                return IoModuleResult.E_FAIL;
                            }
                            STlm3030EventParam tlmEventParam = tlmScanEvent.GetEventParameter();
                            if (tlmEventParam == null)
                            {
                                return IoModuleResult.E_FAIL;
                            }
                            XElement xDLBias = new XElement("DLBias", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_DL_BIAS] / 1000.0);
                            xDLBias.SetAttributeValue("useTuningFile", 0 != (tlmSEParam._controlModeFlag & CONTROLMODEFLAG_INDEX_DL_BIAS_FLAG) ? "No" : "Yes");
                            xEvent.Add(xDLBias);

                            XElement xQarrayBias = new XElement("QarrayBias", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_Qarray_BIAS] / 1000.0);
                            xQarrayBias.SetAttributeValue("useTuningFile", 0 != (tlmSEParam._controlModeFlag & CONTROLMODEFLAG_INDEX_Qarray_BIAS_FLAG) ? "No" : "Yes");
                            xEvent.Add(xQarrayBias);

                            XElement xQ3PreBias = new XElement("Q3PreBias", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS] / 1000.0);
                            xQ3PreBias.SetAttributeValue("useTuningFile", 0 != (tlmSEParam._controlModeFlag & CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG) ? "No" : "Yes");
                            xEvent.Add(xQ3PreBias);

                            XElement xQarrayRFVoltage = new XElement("QarrayRFVoltage", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_QARRAY_RF] / 1000.0);
                            xQarrayRFVoltage.SetAttributeValue("useTuningFile", 0 != (tlmSEParam._controlModeFlag & CONTROLMODEFLAG_INDEX_QARRAY_RF_FLAG) ? "No" : "Yes");
                            xEvent.Add(xQarrayRFVoltage);

                            // retFlg turns false for scan modes this switch does not list. Such
                            // events get no dependent or survey settings but still receive their
                            // channel element.
                            bool retFlg = true;
                            switch (acqMode)
                            {
                                case AcqModes.Q3Scan:
                                    xChannel.Add(new XElement("StartMz", tlmSEParam._q3StartMZ / 10000.0));
                                    xChannel.Add(new XElement("EndMz", tlmSEParam._q3EndMZ / 10000.0));
                                    xChannel.Add(new XElement("AcqModeMz", 0.0));
                                    xChannel.Add(new XElement("CE", 0.0));
                                    xChannel.Add(new XElement("Q1Resolution", 4));
                                    xChannel.Add(new XElement("Q3Resolution", tlmEventParam._q3Resolution));
                                    break;
                                case AcqModes.Q1Scan:
                                    xChannel.Add(new XElement("StartMz", tlmSEParam._q1StartMZ / 10000.0));
                                    xChannel.Add(new XElement("EndMz", tlmSEParam._q1EndMZ / 10000.0));
                                    xChannel.Add(new XElement("AcqModeMz", 0.0));
                                    xChannel.Add(new XElement("CE", 0.0));
                                    xEvent.Add(new XElement("Q1Resolution", tlmEventParam._q1Resolution));
                                    xEvent.Add(new XElement("Q3Resolution", 4));
                                    break;
                                case AcqModes.ProductIonScan:
                                    xChannel.Add(new XElement("StartMz", tlmSEParam._q3StartMZ / 10000.0));
                                    xChannel.Add(new XElement("EndMz", tlmSEParam._q3EndMZ / 10000.0));
                                    xChannel.Add(new XElement("AcqModeMz", tlmSEParam._q1StartMZ / 10000.0));
                                    xChannel.Add(new XElement("CE", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0));
                                    xEvent.Add(new XElement("Q1Resolution", tlmEventParam._q1Resolution));
                                    xEvent.Add(new XElement("Q3Resolution", tlmEventParam._q3Resolution));
                                    break;
                                case AcqModes.PrecursorIonScan:
                                    xChannel.Add(new XElement("StartMz", tlmSEParam._q1StartMZ / 10000.0));
                                    xChannel.Add(new XElement("EndMz", tlmSEParam._q1EndMZ / 10000.0));
                                    xChannel.Add(new XElement("AcqModeMz", tlmSEParam._q3StartMZ / 10000.0));
                                    xChannel.Add(new XElement("CE", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0));
                                    xEvent.Add(new XElement("Q1Resolution", tlmEventParam._q1Resolution));
                                    xEvent.Add(new XElement("Q3Resolution", tlmEventParam._q3Resolution));
                                    break;
                                case AcqModes.NeutralLosScan:
                                    xChannel.Add(new XElement("StartMz", tlmSEParam._q1StartMZ / 10000.0));
                                    xChannel.Add(new XElement("EndMz", tlmSEParam._q1EndMZ / 10000.0));
                                    // Neutral loss reports the loss as the Q1 start minus the Q3
                                    // start. Starts of 3000000 and 2820000 give 18.0.
                                    xChannel.Add(new XElement("AcqModeMz", (tlmSEParam._q1StartMZ - tlmSEParam._q3StartMZ) / 10000.0));
                                    xChannel.Add(new XElement("CE", tlmSEParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0));
                                    xEvent.Add(new XElement("Q1Resolution", tlmEventParam._q1Resolution));
                                    xEvent.Add(new XElement("Q3Resolution", tlmEventParam._q3Resolution));
                                    break;
                                default:
                                    retFlg = false;
                                    break;
                            }

                            if (retFlg)
                            {
                                // An _autoMSMSEvent value of 3 adds the dependent-event settings
                                // and a value of 2 adds the survey settings, so an event gets at
                                // most one of the two.
                                if (3 == tlmEventParam._autoMSMSEvent)
                                {
                                    XElement xDependentEventSetting = new XElement("DependentEventSetting");
                                    xDependentEventSetting.Add(new XElement("ExecCondition", tlmEventParam._dependentParam._execCondition));
                                    xDependentEventSetting.Add(new XElement("Intensity", tlmEventParam._dependentParam._intensity));
                                    xDependentEventSetting.Add(new XElement("AutoExcludeBand", _tlm3030Param._autoExcludeBand / 10000.0));
                                    xEvent.Add(xDependentEventSetting);
                                }

                                if (2 == tlmEventParam._autoMSMSEvent)
                                {
                                    XElement xSurveyEventSetting = new XElement("SurveyEventSetting");
                                    xSurveyEventSetting.Add(new XElement("AutoExcludeFlag", tlmEventParam._surveyParam._autoExcludeFlag));
                                    xSurveyEventSetting.Add(new XElement("BanishmentTime", tlmEventParam._surveyParam._banishmentTime / 1000.0));
                                    xSurveyEventSetting.Add(new XElement("IsotopeExcludeFlag", tlmEventParam._surveyParam._isotopeExcludeFlag));
                                    xSurveyEventSetting.Add(new XElement("IsotopeExcludeRangeSrart", tlmEventParam._surveyParam._isotopeExcludeRange[0] / 10000.0));
                                    xSurveyEventSetting.Add(new XElement("IsotopeExcludeRangeEnd", tlmEventParam._surveyParam._isotopeExcludeRange[1] / 10000.0));
                                    xSurveyEventSetting.Add(new XElement("MinimumRepeatTime", tlmEventParam._surveyParam._minimumRepeatTime));
                                    xSurveyEventSetting.Add(new XElement("AutoExcludeBand", _tlm3030Param._autoExcludeBand / 10000.0));

                                    Tlm3030ScanSurveyCondition tlmScanSurveyCondition = tlmScanEvent.GetScanSurveyCondition();
                                    if (tlmScanSurveyCondition == null)
                                    {
                                        return IoModuleResult.E_FAIL;
                                    }

                                    // The four ion lists are exported only when _exclusiveListFlag
                                    // is 1. Their times are divided by 60000, so 120000 becomes
                                    // 2.0, and their masses are divided by 10000.
                                    if (1 == tlmScanSurveyCondition._exclusiveListFlag)
                                    {
                                        List<STlm3030ExclusiveIon> tlmSSEx = tlmScanSurveyCondition.GetSTlm3030ExclusiveIonList();
                                        List<STlm3030InclusiveIon> tlmSSIn = tlmScanSurveyCondition.GetSTlm3030InclusiveIonList();
                                        List<STlm3030ReferenceIon> tlmSSRf = tlmScanSurveyCondition.GetSTlm3030ReferenceIonList();
                                        List<STlm3030IsotopePattern> tlmSSIs = tlmScanSurveyCondition.GetSTlm3030IsotopePatternList();

                                        XElement xExclusiveIonList = new XElement("ExclusiveIonList");
                                        for (int i = 0; i < tlmSSEx.Count; i++)
                                        {
                                            xExclusiveIonList.Add(new XElement("StartMass", tlmSSEx[i]._startMass / 10000.0));
                                            xExclusiveIonList.Add(new XElement("EndMass", tlmSSEx[i]._endMass / 10000.0));
                                            xExclusiveIonList.Add(new XElement("StartTime", tlmSSEx[i]._startTime / 60000.0));
                                            xExclusiveIonList.Add(new XElement("EndTime", tlmSSEx[i]._endTime / 60000.0));
                                        }
                                        xSurveyEventSetting.Add(xExclusiveIonList);

                                        XElement xInclusiveIonList = new XElement("InclusiveIonList");
                                        for (int i = 0; i < tlmSSIn.Count; i++)
                                        {
                                            xInclusiveIonList.Add(new XElement("CenterMass", tlmSSIn[i]._centerMass / 10000.0));
                                            xInclusiveIonList.Add(new XElement("StartTime", tlmSSIn[i]._startTime / 60000.0));
                                            xInclusiveIonList.Add(new XElement("EndTime", tlmSSIn[i]._endTime / 60000.0));
                                        }
                                        xSurveyEventSetting.Add(xInclusiveIonList);

                                        XElement xReferenceIonList = new XElement("ReferenceIonList");
                                        for (int i = 0; i < tlmSSRf.Count; i++)
                                        {
                                            xReferenceIonList.Add(new XElement("TargetMass", tlmSSRf[i]._targetMass / 10000.0));
                                            xReferenceIonList.Add(new XElement("ReferenceMass", tlmSSRf[i]._referenceMass / 10000.0));
                                            xReferenceIonList.Add(new XElement("Ratio", tlmSSRf[i]._ratio));
                                            xReferenceIonList.Add(new XElement("RatioTolerance", tlmSSRf[i]._ratioTolerance));
                                        }
                                        xSurveyEventSetting.Add(xReferenceIonList);

                                        XElement xIsotopePatternList = new XElement("IsotopePatternList");
                                        for (int i = 0; i < tlmSSIs.Count; i++)
                                        {
                                            xIsotopePatternList.Add(new XElement("MassDifference", tlmSSIs[i]._massDifference / 10000.0));
                                            xIsotopePatternList.Add(new XElement("MassTolerance", tlmSSIs[i]._massTolerance / 10000.0));
                                            xIsotopePatternList.Add(new XElement("Ratio", tlmSSIs[i]._ratio));
                                            xIsotopePatternList.Add(new XElement("RatioTolerance", tlmSSIs[i]._massTolerance));
                                        }
                                        xSurveyEventSetting.Add(xIsotopePatternList);
                                    }

                                    xEvent.Add(xSurveyEventSetting);
                                }
                            }
                            xEvent.Add(xChannel);
                        }
                        xSegment.Add(xEvent);
                    }
                    xMSParameters.Add(xSegment);
                }
                // Each requested section becomes its own XDocument string. When both are
                // requested, the Interface XML follows the parameter XML after a newline.
                XDocument xmlDoc = new XDocument(xMSParameters);
                sb.Append(xmlDoc.ToString());
            }

            if ((paramId & MassParams.Interface) != 0)
            {
                XElement xInterface = null;
                // MSID_3030 uses the 8030 layout and every other device the 8050 layout. The 8050
                // layout adds heating gas, interface temperature and corona needle elements.
                if (DeviceIds.MSID_3030 == DeviceID)
                {
                    xInterface = Get8030Interface();
                }
                else
                {
                    xInterface = Get8050Interface();
                }

                XDocument xmlDoc = new XDocument(xInterface);

                if (0 < sb.Length)
                {
                    sb.Append(Environment.NewLine);
                }

                sb.Append(xmlDoc.ToString());
            }

            xmlInfo = sb.ToString();

            return ret;
        }

        /// <summary>
        /// Sets the parameters.
        /// </summary>
        /// <param name="xmlInfo">The XML info.</param>
        /// <param name="paramId">The param id.</param>
        /// <returns>Execution result of IOModule structure</returns>
        public override IoModuleResult SetParameters(string xmlInfo, MassParams paramId)
        {
            if ((paramId & (MassParams.Parameter | MassParams.Interface)) == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            // Snapshot of the binary block, taken before the events are cleared. The catch block
            // reloads it so that a parse error restores the previous events.
            byte[] backupBuffer = null;

            // set each info

            try
            {
                GummInformationObject gummInfo = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName));

                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(xmlInfo);

                // interface
                if (paramId.HasFlag(MassParams.Interface))
                {
                    // Interface settings are applied first and separately from the Parameter part.
                    // A missing MSInterface node returns E_FAIL before any event is touched.
                    XmlNode msInterfaceXmlNode = xDoc.SelectSingleNode("//MSInterface");
                    if (msInterfaceXmlNode == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    if (DeviceIds.MSID_3030 == DeviceID)
                    {
                        ret = Set8030Interface(msInterfaceXmlNode);
                    }
                    else
                    {
                        ret = Set8050Interface(msInterfaceXmlNode);
                    }
                }

                // parameter
                if (paramId.HasFlag(MassParams.Parameter))
                {
                    Tlm3030Event templateEvent = null;
                    Tlm3030SimChannel templateChannel = null;

                    if (paramId.HasFlag(MassParams.Parameter))
                    {
                        Int16 segmentMax = GetSegmentMax();

                        // get template event
                        foreach (Int16 segmentNo in new RangeAtoB(1, segmentMax))
                        {
                            Int16 eventCount = GetEventCount(segmentNo);

                            foreach (Int16 segEventNo in new RangeAtoB(1, eventCount))
                            {
                                Int16 eventNo = GetEventNo(segmentNo, segEventNo);
                                AcqModes acqMode = GetAcqMode(segmentNo, eventNo);

                                // The first MRM event that has at least one channel becomes the
                                // template. Each new event and channel is cloned from it, so
                                // values absent from the XML keep the template's settings. With no
                                // MRM event, or an MRM event without channels, nothing changes and
                                // E_FAIL is returned.
                                if (AcqModes.MRM == acqMode)
                                {
                                    templateEvent = FindEvent(eventNo);
                                    if(templateEvent.GetSIMEvent().GetSIMChannelCount() == 0)
                                    {
                                        return IoModuleResult.E_FAIL;
                                    }
                                    templateChannel = templateEvent.GetSIMEvent().GetSIMChannel(0);
                                    break;
                                }
                            }

                            if (templateEvent != null && templateChannel != null) { break; }
                        }

                        if (templateEvent == null || templateChannel == null) { return IoModuleResult.E_FAIL; }
                    }

                    // The backup must be taken after the template is found and before the list is
                    // cleared below.
                    ret = SerializeMassParameters(out backupBuffer);
                    if (Tool.Failed(ret))
                    {
                        return ret;
                    }

                    //メソッドファイルの全Event情報クリア
                    this._eventSlotList.Clear();
                    // Key IDs restart at 1 because every event is added again through AddEvent.
                    // AddEvent also renumbers event IDs 1, 2, 3 and so on in XML order.
                    this._nextKeyID = 1;

                    // Clearing the template's SIM channels makes each clone start with no
                    // channels, so the rebuilt events hold only the channels given in the XML.
                    templateEvent.GetSIMEvent().ClearSIMChannel();

                    //元のISと設定値無しを比較する。
                    IonizationType defIonType = gummInfo.GetIonizationType();

                    XmlNode mSParameterXmlNode = xDoc.SelectSingleNode("//MSParameter");

                    if (mSParameterXmlNode != null)
                    {
                        string version = ((XmlElement)mSParameterXmlNode).GetAttribute("Version");

                        XmlNodeList segments = mSParameterXmlNode.SelectNodes("Segment");
                        // An MSParameter node without any Segment restores the backup and fails,
                        // because the event list is already empty at this point.
                        if (segments.Count == 0)
                        {
                            this.DeserializeMassParameters(backupBuffer);
                            return IoModuleResult.E_FAIL;
                        }

                        foreach (XmlNode segNode in segments)
                        {
                            //セグメントノード数分処理を繰返す。
                            foreach (XmlNode segeventNode in segNode.SelectNodes("Event"))
                            {
                                //クローンは必要
                                Tlm3030Event tlmEvent = templateEvent.Clone();

                                // Every rebuilt event, whatever its acquisition mode, gets its
                                // event parameters through the SIM sub-event cloned from the MRM
                                // template.
                                STlm3030EventParam tlmEventParam = tlmEvent.GetSIMEvent().GetEventParameter();
                                STlm3030UniqEventParameter tlmUniqueParam = tlmEvent.GetUniqEventParameter();

                                //Get and set comment
                                XmlNode commentNode = segeventNode.SelectSingleNode("CompoundName");
                                if (commentNode != null)
                                {
                                    // The buffer is zero-filled before copying, so a shorter name
                                    // leaves no trailing bytes from the template. A name longer
                                    // than the buffer makes Array.Copy throw, which the catch
                                    // turns into a restore.
                                    byte[] comment = Tool.StringToBytes(commentNode.InnerText);
                                    Array.Clear(tlmUniqueParam._comment, 0, tlmUniqueParam._comment.Length);
                                    Array.Copy(comment, tlmUniqueParam._comment, comment.Length);
                                }

                                //開始時刻
                                XmlNode startTimeNode = segeventNode.SelectSingleNode("StartTime");
                                if (startTimeNode != null)
                                {
                                    // Start and end times are parsed as integers with no scaling;
                                    // these are the same raw values GetParameters writes.
                                    tlmUniqueParam._startTime = int.Parse(startTimeNode.InnerText);
                                }

                                //終了時刻
                                XmlNode endTimeNode = segeventNode.SelectSingleNode("EndTime");
                                if (endTimeNode != null)
                                {
                                    tlmUniqueParam._endTime = int.Parse(endTimeNode.InnerText);
                                }

                                string eventNo = ((XmlElement)segeventNode).GetAttribute("no");
                                // AcqMode is required. TryParse leaves the mode at its default
                                // when the name is unknown, and a missing element throws and
                                // triggers the restore. Polarity and ParentEvent are required in
                                // the same way.
                                Enum.TryParse<AcqModes>(segeventNode.SelectSingleNode("AcqMode").InnerText, out tlmUniqueParam._acqMode);

                                //Polarity
                                XmlNode polarityNode = segeventNode.SelectSingleNode("Polarity");
                                // Any polarity text other than exactly Positive is stored as 1.
                                tlmUniqueParam._polarity = (UInt16)(polarityNode.InnerText == "Positive" ? 0 : 1);

                                XmlNode parentEventNode = segeventNode.SelectSingleNode("ParentEvent");
                                tlmEventParam._parentEventID = short.Parse(parentEventNode.InnerText);

                                XmlNode interfaceVoltageNode = segeventNode.SelectSingleNode("InterfaceVoltage");
                                if (interfaceVoltageNode != null)
                                {
                                    // The attribute is compared case-insensitively. A value of yes
                                    // passes false to SetUseHv and leaves the voltage untouched.
                                    // Any other value passes true and stores the voltage
                                    // multiplied by 1000, so 3.5 becomes 3500.
                                    bool useTuningFile = (string.Compare(((XmlElement)interfaceVoltageNode).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                    tlmEventParam.SetUseHv(0, useTuningFile);
                                    if (useTuningFile)
                                    {
                                        double hv = double.Parse(interfaceVoltageNode.InnerText);
                                        tlmEventParam.SetHv(0, (int)(hv * 1000));
                                    }
                                }

                                XmlNode focusVoltageNode = segeventNode.SelectSingleNode("FocusVoltage");
                                if (focusVoltageNode != null)
                                {
                                    bool useTuningFile = (string.Compare(((XmlElement)focusVoltageNode).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                    tlmEventParam.SetUseHv(4, useTuningFile);
                                    if (useTuningFile)
                                    {
                                        double hv = double.Parse(focusVoltageNode.InnerText);
                                        tlmEventParam.SetHv(4, (int)(hv * 1000));
                                    }
                                }

                                // The corona needle voltage is read only when the file's
                                // ionization type is DUIS, which matches the condition under which
                                // GetParameters writes it.
                                if (IonizationType.DUIS == defIonType)
                                {
                                    XmlNode duisCoronaNeedleVoltage = segeventNode.SelectSingleNode("DUISCoronaNeedleVoltage");
                                    if (duisCoronaNeedleVoltage != null)
                                    {
                                        bool useTuningFile = (string.Compare(((XmlElement)duisCoronaNeedleVoltage).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                        tlmEventParam.SetUseHv(3, useTuningFile);
                                        if (useTuningFile)
                                        {
                                            double hv = double.Parse(duisCoronaNeedleVoltage.InnerText);
                                            tlmEventParam.SetHv(3, (int)(hv * 1000));
                                        }
                                    }
                                }

                                // Resolutions are optional; when an element is absent the
                                // template's value is kept.
                                XmlNode q1ResolutionNode = segeventNode.SelectSingleNode("Q1Resolution");
                                if (q1ResolutionNode != null)
                                {
                                    tlmEventParam._q1Resolution = ushort.Parse(q1ResolutionNode.InnerText);
                                }

                                XmlNode q3ResolutionNode = segeventNode.SelectSingleNode("Q3Resolution");
                                if (q3ResolutionNode != null)
                                {
                                    tlmEventParam._q3Resolution = ushort.Parse(q3ResolutionNode.InnerText);
                                }

                                // Channels are rebuilt only for SIM and MRM events. Scan events
                                // keep the cloned template's emptied channel list, and no scan
                                // values are read from the XML.
                                if (tlmUniqueParam._acqMode == AcqModes.Q1Sim || tlmUniqueParam._acqMode == AcqModes.Q3Sim || tlmUniqueParam._acqMode == AcqModes.MRM)
                                {
                                    foreach (XmlNode channelNode in segeventNode.SelectNodes("Channel"))
                                    {
                                        // Each channel starts as a clone of the template's first
                                        // channel, so fields not given in the XML, such as the
                                        // other voltage slots, come from it.
                                        Tlm3030SimChannel tlmC = templateChannel.Clone();

                                        string channelNo = ((XmlElement)segeventNode).GetAttribute("no");

                                        XmlNode startMzNode = channelNode.SelectSingleNode("StartMz");
                                        XmlNode endMzNode = channelNode.SelectSingleNode("EndMz");
                                        XmlNode acqModeMzNode = channelNode.SelectSingleNode("AcqModeMz");
                                        XmlNode ceNode = channelNode.SelectSingleNode("CE");

                                        XmlNode q1preBiasNode = channelNode.SelectSingleNode("Q1PreBias");
                                        XmlNode q3PreBiasNode = channelNode.SelectSingleNode("Q3PreBias");
                                        XmlNode dwellTimeNode = channelNode.SelectSingleNode("DwellTime");
                                        XmlNode pauseTimeNode = channelNode.SelectSingleNode("PauseTime");
                                        XmlNode qarrayBiasNode = channelNode.SelectSingleNode("QarrayBias");
                                        XmlNode dlBiasNode = channelNode.SelectSingleNode("DLBias");

                                        STlm3030SimChannel tlmChannel = tlmC.GetSIMChannel();

                                        // StartMz always becomes the Q1 target and EndMz the Q3
                                        // target. Each is multiplied by 10000 and truncated, and
                                        // the instrument-precision value is derived from that raw
                                        // value. StartMz, EndMz and CE are required in every
                                        // channel.
                                        tlmChannel._q1TargetMZRaw = (int)(double.Parse(startMzNode.InnerText) * 10000);
                                        tlmChannel._q1TargetMZ = (int)Tool.ConvertToInstPrecisionMass(tlmChannel._q1TargetMZRaw);

                                        tlmChannel._q3TargetMZRaw = (int)(double.Parse(endMzNode.InnerText) * 10000);
                                        tlmChannel._q3TargetMZ = (int)Tool.ConvertToInstPrecisionMass(tlmChannel._q3TargetMZRaw);

                                        tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] = (int)(double.Parse(ceNode.InnerText) * 1000);

                                        // A pre-bias of exactly 0 only clears the flag bit and
                                        // keeps the template's voltage. A nonzero value is stored
                                        // multiplied by 1000, and the bit is set unless
                                        // useTuningFile is yes.
                                        if (q1preBiasNode != null)
                                        {
                                            if (0.0 == double.Parse(q1preBiasNode.InnerText))
                                            {
                                                tlmChannel._controlModeFlag &= (~CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS_FLAG);
                                            }
                                            else
                                            {
                                                tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS] = (int)(double.Parse(q1preBiasNode.InnerText) * 1000);
                                                bool useTuningFile = (string.Compare(((XmlElement)q1preBiasNode).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                                if (useTuningFile)
                                                {
                                                    tlmChannel._controlModeFlag |= CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS_FLAG;
                                                }
                                                else
                                                {
                                                    tlmChannel._controlModeFlag &= (~CONTROLMODEFLAG_INDEX_Q1PREROD_BIAS_FLAG);
                                                }
                                            }
                                        }

                                        if (q3PreBiasNode != null)
                                        {
                                            if (0.0 == double.Parse(q3PreBiasNode.InnerText))
                                            {
                                                tlmChannel._controlModeFlag &= (~CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG);
                                            }
                                            else
                                            {
                                                tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS] = (int)(double.Parse(q3PreBiasNode.InnerText) * 1000);
                                                bool useTuningFile = (string.Compare(((XmlElement)q3PreBiasNode).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                                if (useTuningFile)
                                                {
                                                    tlmChannel._controlModeFlag |= CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG;
                                                }
                                                else
                                                {
                                                    tlmChannel._controlModeFlag &= (~CONTROLMODEFLAG_INDEX_Q3PREROD_BIAS_FLAG);
                                                }
                                            }
                                        }

                                        // Dwell and pause times of 0 keep the template's value.
                                        // Other values are stored in tenths, so 2.5 becomes 25.
                                        if (dwellTimeNode != null && 0.0 != double.Parse(dwellTimeNode.InnerText))
                                        {
                                            tlmChannel._dwellTime = (int)(double.Parse(dwellTimeNode.InnerText) * 10);
                                        }

                                        if (pauseTimeNode != null && 0.0 != double.Parse(pauseTimeNode.InnerText))
                                        {
                                            tlmChannel._pauseTime = (int)(double.Parse(pauseTimeNode.InnerText) * 10);
                                        }

                                        // Q-array and DL bias are stored even when they are 0,
                                        // unlike the pre-biases above.
                                        if (qarrayBiasNode != null)
                                        {
                                            tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_Qarray_BIAS] = (int)(double.Parse(qarrayBiasNode.InnerText) * 1000);
                                            bool useTuningFile = (string.Compare(((XmlElement)qarrayBiasNode).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                            if (useTuningFile)
                                            {
                                                tlmChannel._controlModeFlag |= CONTROLMODEFLAG_INDEX_Qarray_BIAS_FLAG;
                                            }
                                            else
                                            {
                                                tlmChannel._controlModeFlag &= (~CONTROLMODEFLAG_INDEX_Qarray_BIAS_FLAG);
                                            }
                                        }

                                        if (dlBiasNode != null)
                                        {
                                            tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_DL_BIAS] = (int)(double.Parse(dlBiasNode.InnerText) * 1000);
                                            bool useTuningFile = (string.Compare(((XmlElement)dlBiasNode).GetAttribute("useTuningFile"), "yes", true) == 0) ? false : true;
                                            if (useTuningFile)
                                            {
                                                tlmChannel._controlModeFlag |= CONTROLMODEFLAG_INDEX_DL_BIAS_FLAG;
                                            }
                                            else
                                            {
                                                tlmChannel._controlModeFlag &= (~CONTROLMODEFLAG_INDEX_DL_BIAS_FLAG);
                                            }
                                        }

                                        tlmEvent.GetSIMEvent().AddSIMChannel(tlmC);
                                    }

                                    // UpdateEventTime runs once all of this event's channels are
                                    // in place.
                                    tlmEvent.UpdateEventTime();
                                }

                                // AddEvent assigns the next event ID and key ID and clears the
                                // segment list.
                                this.AddEvent(tlmEvent);
                            }
                        }
                    }

                    // Segments are rebuilt once, after all events are added, because each AddEvent
                    // cleared them.
                    CreateSegmentInfo();
                }

                // When every step succeeded, the new block is serialized and passed to the
                // GummInformationObject so that it receives the updated parameters.
                if (Tool.Succeeded(ret))
                {
                    byte[] massParamBuf;
                    ret = SerializeMassParameters(out massParamBuf);
                    if (Tool.Succeeded(ret))
                    {
                        ret = gummInfo.DeserializeMassParameters(massParamBuf);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from XML parsing, number parsing or a missing required
                // node, reloads the snapshot if one was taken. An exception before the snapshot
                // leaves the events as they were.
                if (backupBuffer != null)
                {
                    this.DeserializeMassParameters(backupBuffer);
                }
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// Sets the interface.
        /// </summary>
        /// <param name="msInterfaceXmlNode">The MS interface XML node.</param>
        /// <returns>Execution result of IoModuleResult</returns>
        private IoModuleResult Set8030Interface(XmlNode msInterfaceXmlNode)
        {
            // The interface object is taken from the GummInformationObject, edited and stored back
            // with SetMassInterfaceObj. CID gas, dynode, valve and guard settings go into
            // _tlm3030Param instead.
            GummInformationObject gummInfo = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName));
            TlmInterfaceObject massInterface = gummInfo.GetMassInterfaceObj() as TlmInterfaceObject;

            #region XML浅読み部
            string msInterVer = ((XmlElement)msInterfaceXmlNode).GetAttribute("Version");

            IonizationType scalarIonizationType;
            // The ionization type given in the XML only decides which elements are read; it is not
            // stored anywhere.
            Enum.TryParse<IonizationType>(msInterfaceXmlNode.SelectSingleNode("Interface").InnerText, out scalarIonizationType);

            XmlNode msSysName = msInterfaceXmlNode.SelectSingleNode("SystemName");

            //ネブライザガス
            double nebulizeFlow;
            // Flows are stored multiplied by 1000, so 2.5 becomes 2500. A value that does not
            // parse leaves the current setting.
            if (double.TryParse(msInterfaceXmlNode.SelectSingleNode("NebulizingGasFlow").InnerText, out nebulizeFlow))
            {
                massInterface.NebulizeFlow = (short)(nebulizeFlow * 1000);
            }

            if (IonizationType.APCI == scalarIonizationType)
            {
                uint apciTemp;
                // Temperatures are parsed as integers and stored multiplied by 100, so 400 becomes
                // 40000. Integer parsing rejects a value such as 400.5, which leaves the current
                // setting.
                if (uint.TryParse(msInterfaceXmlNode.SelectSingleNode("APCITemperature").InnerText, out apciTemp))
                {
                    massInterface.ApciTemp = (ushort)(apciTemp * 100.0);
                }
            }

            int dlTemp;
            if (int.TryParse(msInterfaceXmlNode.SelectSingleNode("DLTemparature").InnerText, out dlTemp))
            {
                massInterface.CdlTemp = (ushort)(dlTemp * 100.0);
            }

            int hbTemp;
            if (int.TryParse(msInterfaceXmlNode.SelectSingleNode("HeatBlockTemparature").InnerText, out hbTemp))
            {
                massInterface.HeatblockTemp = (ushort)(hbTemp * 100.0);
            }

            double dryingFlow;
            XmlNode dryingGas = msInterfaceXmlNode.SelectSingleNode("DryingGasFlow");
            if (double.TryParse(dryingGas.InnerText, out dryingFlow))
            {
                massInterface.DryingGasFlow = (short)(dryingFlow * 1000);
            }

            string isUseDryingGas = ((XmlElement)dryingGas).GetAttribute("useParameter");
            // useParameter is compared case-insensitively: yes gives 1, and anything else,
            // including a missing attribute, gives 0.
            massInterface.UseDryingGas = (short)((string.Compare(isUseDryingGas, "yes", true) == 0) ? 1 : 0);

            XmlNode cidGasFlowNode = msInterfaceXmlNode.SelectSingleNode("CIDGas");
            int cidGasFlow;
            if (int.TryParse(cidGasFlowNode.InnerText, out cidGasFlow))
            {
                // The CID gas value is an integer. It is multiplied by 1000 when unit is exactly
                // kPa (case-sensitive) and taken as is otherwise. So 230 kPa is stored as 230000,
                // which Get8030Interface writes back as 230.
                double multiplyBase2KPa = (string.Compare(((XmlElement)cidGasFlowNode).GetAttribute("unit"), "kPa", false) == 0) ? 1000 : 1;
                _tlm3030Param._cidGasFlow = (UInt32)(cidGasFlow * multiplyBase2KPa);
            }
            string isUseCID = ((XmlElement)cidGasFlowNode).GetAttribute("useParameter");
            _tlm3030Param._useCIDGasFlag = (ushort)((string.Compare(isUseCID, "yes", true) == 0) ? 1 : 0);

            string useTuningFileCID = ((XmlElement)cidGasFlowNode).GetAttribute("useTuningFile");
            // Here yes gives flag 1, which is the opposite sense to the channel voltage
            // attributes, where yes clears the bit. Get8030Interface writes Yes when the flag is
            // 1.
            _tlm3030Param._useTuningFileFlag_CIDGas = (ushort)((string.Compare(useTuningFileCID, "yes", true) == 0) ? 1 : 0);

            XmlNode conversionDynodeNode = msInterfaceXmlNode.SelectSingleNode("ConversionDynode");
            int conversionDynode;
            if (int.TryParse(conversionDynodeNode.InnerText, out conversionDynode))
            {
                // The dynode value must parse as an integer on this path and is stored multiplied
                // by 1000.
                _tlm3030Param._conversionHV = (int)(conversionDynode * 1000.0);
            }

            string useTuningFileDynode = ((XmlElement)conversionDynodeNode).GetAttribute("useTuningFile");
            _tlm3030Param._useTuningFileFlag_Conversion = (ushort)((string.Compare(useTuningFileDynode, "yes", true) == 0) ? 1 : 0);

            int initialValvePosition;
            if (int.TryParse(msInterfaceXmlNode.SelectSingleNode("InitialValvePosition").InnerText, out initialValvePosition))
            {
                _tlm3030Param._initialValvePosition = (ushort)initialValvePosition;
            }

            XmlNode useQPGuardVoltageMode = msInterfaceXmlNode.SelectSingleNode("UseQPGuardVoltageMode");
            // This element is required. If it is absent the access throws, and SetParameters
            // catches the exception and returns E_FAIL.
            _tlm3030Param._useQPGuardVoltageMode = (ushort)((string.Compare(useQPGuardVoltageMode.InnerText, "yes", true) == 0) ? 1 : 0);
            #endregion

            return gummInfo.SetMassInterfaceObj(massInterface);
        }

        /// <summary>
        /// Sets the interface.
        /// </summary>
        /// <param name="msInterfaceXmlNode">The MS interface XML node.</param>
        /// <returns>Execution result of IoModuleResult</returns>
        private IoModuleResult Set8050Interface(XmlNode msInterfaceXmlNode)
        {
            // Follows the same flow as Set8030Interface, plus heating gas and interface heater
            // settings that apply only when the ionization type is not APCI.
            GummInformationObject gummInfo = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName));
            TlmInterfaceObject massInterface = gummInfo.GetMassInterfaceObj() as TlmInterfaceObject;

            #region XML浅読み部
            string msInterVer = ((XmlElement)msInterfaceXmlNode).GetAttribute("Version");

            IonizationType scalarIonizationType;
            Enum.TryParse<IonizationType>(msInterfaceXmlNode.SelectSingleNode("Interface").InnerText, out scalarIonizationType);

            XmlNode msSysName = msInterfaceXmlNode.SelectSingleNode("SystemName");

            //ネブライザガス
            double nebulizeFlow;
            if (double.TryParse(msInterfaceXmlNode.SelectSingleNode("NebulizingGasFlow").InnerText, out nebulizeFlow))
            {
                massInterface.NebulizeFlow = (short)(nebulizeFlow * 1000);
            }

            //ESI接続してる場合だけ必要
            if (IonizationType.APCI != scalarIonizationType)
            {
                // HeatingGasFlow is read only for non-APCI types. Its flow is stored multiplied by
                // 1000, and a useParameter of yes stores 1.
                XmlNode heatingGas = msInterfaceXmlNode.SelectSingleNode("HeatingGasFlow");
                double heatingFlow;
                if (double.TryParse(heatingGas.InnerText, out heatingFlow))
                {
                    massInterface.HeatingFlow = (ushort)(heatingFlow * 1000);
                }

                string isUseHeatingFlow = ((XmlElement)heatingGas).GetAttribute("useParameter");
                massInterface.UseHeatingGas = (ushort)((string.Compare(isUseHeatingFlow, "yes", true) == 0) ? 1 : 0);
            }

            if (IonizationType.APCI == scalarIonizationType)
            {
                XmlNode apciTempNode = msInterfaceXmlNode.SelectSingleNode("APCITemperature");
                uint apciTemp;
                if (apciTempNode !=null && uint.TryParse(apciTempNode.InnerText, out apciTemp))
                {
                    massInterface.ApciTemp = (ushort)(apciTemp * 100.0);
                }
            }
            else
            {
                // The interface temperature is stored multiplied by 100, so 300 becomes 30000.
                // APCI files read APCITemperature instead.
                XmlNode interTempNode = msInterfaceXmlNode.SelectSingleNode("InterfaceTemperature");
                int interTemp;
                if (interTempNode != null && int.TryParse(interTempNode.InnerText, out interTemp))
                {
                    massInterface.InterfaceTemp = (ushort)(interTemp * 100.0);
                }

                string isUseInterfaceHeater = ((XmlElement)interTempNode).GetAttribute("useParameter");
                massInterface.UseInterfaceHeater = (ushort)((string.Compare(isUseInterfaceHeater, "yes", true) == 0) ? 1 : 0);
            }

            int dlTemp;
            if (int.TryParse(msInterfaceXmlNode.SelectSingleNode("DLTemparature").InnerText, out dlTemp))
            {
                massInterface.CdlTemp = (ushort)(dlTemp * 100.0);
            }

            int hbTemp;
            if (int.TryParse(msInterfaceXmlNode.SelectSingleNode("HeatBlockTemparature").InnerText, out hbTemp))
            {
                massInterface.HeatblockTemp = (ushort)(hbTemp * 100.0);
            }

            double dryingFlow;
            XmlNode dryingGas = msInterfaceXmlNode.SelectSingleNode("DryingGasFlow");
            if (double.TryParse(dryingGas.InnerText, out dryingFlow))
            {
                massInterface.DryingGasFlow = (short)(dryingFlow * 1000);
            }

            string isUseDryingGas = ((XmlElement)dryingGas).GetAttribute("useParameter");
            massInterface.UseDryingGas = (short)((string.Compare(isUseDryingGas, "yes", true) == 0) ? 1 : 0);

            XmlNode cidGasFlowNode = msInterfaceXmlNode.SelectSingleNode("CIDGas");
            int cidGasFlow;
            if (int.TryParse(cidGasFlowNode.InnerText, out cidGasFlow))
            {
                double multiplyBase2KPa = (string.Compare(((XmlElement)cidGasFlowNode).GetAttribute("unit"), "kPa", false) == 0) ? 1000 : 1;
                _tlm3030Param._cidGasFlow = (UInt32)(cidGasFlow * multiplyBase2KPa);
            }

            string isUseCID = ((XmlElement)cidGasFlowNode).GetAttribute("useParameter");
            _tlm3030Param._useCIDGasFlag = (ushort)((string.Compare(isUseCID, "yes", true) == 0) ? 1 : 0);

            string useTuningFileCID = ((XmlElement)cidGasFlowNode).GetAttribute("useTuningFile");
            _tlm3030Param._useTuningFileFlag_CIDGas = (ushort)((string.Compare(useTuningFileCID, "yes", true) == 0) ? 1 : 0);

            XmlNode conversionDynodeNode = msInterfaceXmlNode.SelectSingleNode("ConversionDynode");
            double conversionDynode;
            // Unlike the 8030 path, the dynode value is parsed as a double, so 1.5 is accepted and
            // stored as 1500.
            if (double.TryParse(conversionDynodeNode.InnerText, out conversionDynode))
            {
                _tlm3030Param._conversionHV = (int)(conversionDynode * 1000);
            }

            string useTuningFileDynode = ((XmlElement)conversionDynodeNode).GetAttribute("useTuningFile");
            _tlm3030Param._useTuningFileFlag_Conversion = (ushort)((string.Compare(useTuningFileDynode, "yes", true) == 0) ? 1 : 0);

            int initialValvePosition;
            if (int.TryParse(msInterfaceXmlNode.SelectSingleNode("InitialValvePosition").InnerText, out initialValvePosition))
            {
                _tlm3030Param._initialValvePosition = (ushort)initialValvePosition;
            }

            XmlNode useQPGuardVoltageMode = msInterfaceXmlNode.SelectSingleNode("UseQPGuardVoltageMode");
            _tlm3030Param._useQPGuardVoltageMode = (ushort)((string.Compare(useQPGuardVoltageMode.InnerText, "yes", true) == 0) ? 1 : 0);
            #endregion

            return gummInfo.SetMassInterfaceObj(massInterface);
        }

        /// <summary>
        /// Gets the interface.
        /// </summary>
        /// <returns>Execution result of IOModule structure</returns>
        private XElement Get8030Interface()
        {
            // Reads flows and temperatures from the interface object, and CID gas, dynode and
            // valve settings from _tlm3030Param. Each value is divided by the same factor the
            // setters multiply by.
            var gummInfo = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName));
            var massIF = gummInfo.GetMassInterfaceObj() as TlmInterfaceObject;
            var ionType = gummInfo.GetIonizationType();

            XElement xMSInterface = new XElement("MSInterface", new XAttribute("Version", "1.0"));

            xMSInterface.Add(new XElement("Interface", ionType.ToString()));

            if (IonizationType.DUIS == ionType)
            {
                // For DUIS, the ESI and APCI voltage-use flags come from bits 0 and 1 of
                // DUISModeFlag.
                xMSInterface.Add(new XElement("ESIusingInterfaceVoltage", ((massIF.DUISModeFlag & CONTROLMODEFLAG_INDEX_ESI_VOLTAGE_FLAG) != 0) ? "Yes" : "No"));
                xMSInterface.Add(new XElement("APCIusingInterfaceVoltage", ((massIF.DUISModeFlag & CONTROLMODEFLAG_INDEX_APCI_VOLTAGE_FLAG) != 0) ? "Yes" : "No"));
            }

            //SystemName
            var msSysName = gummInfo.GetSystemName();
            xMSInterface.Add(new XElement("SystemName", msSysName.ToString()));

            //ネブライザガス
            xMSInterface.Add(new XElement("NebulizingGasFlow", massIF.NebulizeFlow / 1000.0));

            if (IonizationType.APCI == ionType)
            {
                // APCI files also get a desolvation temperature, computed by
                // Tool.CalcDesolvationTemp from the divided APCI temperature.
                xMSInterface.Add(new XElement("APCITemperature", massIF.ApciTemp / 100.0));
                xMSInterface.Add(new XElement("DesolvationTemp", Tool.CalcDesolvationTemp(massIF.ApciTemp / 100.0)));
            }

            xMSInterface.Add(new XElement("DLTemparature", massIF.CdlTemp / 100.0));
            xMSInterface.Add(new XElement("HeatBlockTemparature", massIF.HeatblockTemp / 100.0));

            XElement xDryingGas = new XElement("DryingGasFlow", massIF.DryingGasFlow / 1000.0);
            xDryingGas.SetAttributeValue("useParameter", (massIF.UseDryingGas != 0) ? "Yes" : "No");
            xMSInterface.Add(xDryingGas);

            // CID gas is always written divided by 1000 with unit kPa, which is the unit the
            // setters multiply back by 1000.
            XElement xCIDGas = new XElement("CIDGas", _tlm3030Param._cidGasFlow / 1000.0);
            xCIDGas.SetAttributeValue("useParameter", (_tlm3030Param._useCIDGasFlag != 0) ? "Yes" : "No");
            xCIDGas.SetAttributeValue("useTuningFile", (_tlm3030Param._useTuningFileFlag_CIDGas != 0) ? "Yes" : "No");
            xCIDGas.SetAttributeValue("unit", "kPa");
            xMSInterface.Add(xCIDGas);

            XElement xConversionDynode = new XElement("ConversionDynode", _tlm3030Param._conversionHV / 1000.0);
            xConversionDynode.SetAttributeValue("useTuningFile", (_tlm3030Param._useTuningFileFlag_Conversion != 0) ? "Yes" : "No");
            xMSInterface.Add(xConversionDynode);

            xMSInterface.Add(new XElement("InitialValvePosition", _tlm3030Param._initialValvePosition));
            xMSInterface.Add(new XElement("UseQPGuardVoltageMode", (_tlm3030Param._useQPGuardVoltageMode != 0) ? "Yes" : "No"));

            return xMSInterface;
        }

        /// <summary>
        /// Gets the interface.
        /// </summary>
        /// <returns>Execution result of IOModule structure</returns>
        private XElement Get8050Interface()
        {
            var gummInfo = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName));
            var massIF = gummInfo.GetMassInterfaceObj() as TlmInterfaceObject;
            var ionType = gummInfo.GetIonizationType();

            XElement xMSInterface = new XElement("MSInterface", new XAttribute("Version", "1.0"));

            xMSInterface.Add(new XElement("Interface", ionType.ToString()));

            if (IonizationType.DUIS == ionType)
            {
                xMSInterface.Add(new XElement("ESIusingInterfaceVoltage", ((massIF.DUISModeFlag & CONTROLMODEFLAG_INDEX_ESI_VOLTAGE_FLAG) != 0) ? "Yes" : "No"));
                xMSInterface.Add(new XElement("APCIusingInterfaceVoltage", ((massIF.DUISModeFlag & CONTROLMODEFLAG_INDEX_APCI_VOLTAGE_FLAG) != 0) ? "Yes" : "No"));
            }

            // The corona needle use flag is written only for IonFocus and CoreSpray ionization.
            if ((IonizationType.IonFocus == ionType) || (IonizationType.CoreSpray == ionType))
            {
                xMSInterface.Add(new XElement("UseCoronaNeedle", (gummInfo.GetCoronaNeedleUse()) ? "Yes" : "No"));
            }

            //SystemName
            var msSysName = gummInfo.GetSystemName();
            xMSInterface.Add(new XElement("SystemName", msSysName.ToString()));

            //Nebulizing Flow
            xMSInterface.Add(new XElement("NebulizingGasFlow", massIF.NebulizeFlow / 1000.0));

            //ESI 接続してる場合だけ必要
            if (IonizationType.APCI != ionType)
            {
                // Non-APCI types get heating gas and interface temperature; APCI gets the APCI and
                // desolvation temperatures instead.
                XElement xHeatingGas = new XElement("HeatingGasFlow", massIF.HeatingFlow / 1000.0);
                xHeatingGas.SetAttributeValue("useParameter", (massIF.UseHeatingGas != 0) ? "Yes" : "No");
                xMSInterface.Add(xHeatingGas);
            }

            if (IonizationType.APCI == ionType)
            {
                xMSInterface.Add(new XElement("APCITemperature", massIF.ApciTemp / 100.0));
                xMSInterface.Add(new XElement("DesolvationTemp", Tool.CalcDesolvationTemp(massIF.ApciTemp / 100.0)));
            }
            else
            {
                XElement xInterTemp = new XElement("InterfaceTemperature", massIF.InterfaceTemp / 100.0);
                xInterTemp.SetAttributeValue("useParameter", (massIF.UseInterfaceHeater != 0) ? "Yes" : "No");
                xMSInterface.Add(xInterTemp);

                // For non-APCI types, desolvation temperature is added only when the interface
                // heater is in use and isDesolvationTempSupported accepts the device and
                // ionization pair.
                if ((massIF.UseInterfaceHeater != 0) && isDesolvationTempSupported(ionType))
                {
                    xMSInterface.Add(new XElement("DesolvationTemp", Tool.CalcDesolvationTemp(massIF.InterfaceTemp / 100.0)));
                }
            }

            xMSInterface.Add(new XElement("DLTemparature", massIF.CdlTemp / 100.0));
            xMSInterface.Add(new XElement("HeatBlockTemparature", massIF.HeatblockTemp / 100.0));

            XElement xDryingGas = new XElement("DryingGasFlow", massIF.DryingGasFlow / 1000.0);
            xDryingGas.SetAttributeValue("useParameter", (massIF.UseDryingGas != 0) ? "Yes" : "No");
            xMSInterface.Add(xDryingGas);

            XElement xCIDGas = new XElement("CIDGas", _tlm3030Param._cidGasFlow / 1000.0);
            xCIDGas.SetAttributeValue("useParameter", (_tlm3030Param._useCIDGasFlag != 0) ? "Yes" : "No");
            xCIDGas.SetAttributeValue("useTuningFile", (_tlm3030Param._useTuningFileFlag_CIDGas != 0) ? "Yes" : "No");
            xCIDGas.SetAttributeValue("unit", "kPa");
            xMSInterface.Add(xCIDGas);

            XElement xConversionDynode = new XElement("ConversionDynode", _tlm3030Param._conversionHV / 1000.0);
            xConversionDynode.SetAttributeValue("useTuningFile", (_tlm3030Param._useTuningFileFlag_Conversion != 0) ? "Yes" : "No");
            xMSInterface.Add(xConversionDynode);

            xMSInterface.Add(new XElement("InitialValvePosition", _tlm3030Param._initialValvePosition));
            xMSInterface.Add(new XElement("UseQPGuardVoltageMode", (_tlm3030Param._useQPGuardVoltageMode != 0) ? "Yes" : "No"));
            return xMSInterface;
        }

        /// <summary>
        /// Gets the event count.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <returns>Event count</returns>
        internal override Int16 GetEventCount(Int16 segmentNo)
        {
            Int16 eventCount = 0;

            // An out-of-range segment number or a null segment reports 0 events.
            if ((segmentNo < 1) || (this._segmentList.Count < segmentNo))
            {
                eventCount = 0;
            }
            else
            {
                Tlm3030Segment seg = this._segmentList[segmentNo - 1];

                if (seg != null)
                {
                    eventCount = (Int16)(seg._eventNumberList.Count);
                }
                else
                {
                    eventCount = 0;
                }
            }

            return eventCount;
        }

        /// <summary>
        /// Gets the parent event no.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>Event ID</returns>
        internal override Int16 GetParentEventNo(Int16 segmentNo, Int16 eventNo)
        {
            Tlm3030Event evt = FindEvent(eventNo);
            Int16 parentEventId = 0;

            // A missing event gives -1. A found event whose active parameter block is null gives
            // 0.
            if (evt == null)
            {
                parentEventId = -1;
            }
            else
            {
                STlm3030EventParam retTlmEventParam = null;
                GetEventParameterOfActiveEvent(evt, ref retTlmEventParam);

                if (retTlmEventParam != null)
                {
                    parentEventId = retTlmEventParam._parentEventID;
                }
            }

            return parentEventId;
        }

        /// <summary>
        /// Gets the Transitions class list.
        /// </summary>
        /// <param name="transList">the Transitions class list</param>
        /// <param name="segmentNo">The segment no</param>
        /// <param name="eventNo">The event no</param>
        /// <returns>object that describes the return value</returns>
        internal override IoModuleResult GetTransition(out List<MzTransition> transList, Int16 segmentNo, Int16 eventNo)
        {
            // The list is always created, so a missing event or a scan event returns an empty list
            // with S_OK.
            transList = new List<MzTransition>();

            Tlm3030Event evt = FindEvent(eventNo);
            if (evt == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            STlm3030UniqEventParameter uniqEvt = evt.GetUniqEventParameter();

            if (uniqEvt._acqMode == AcqModes.MRM)
            {
                Tlm3030SimEvent simEvent = evt.GetSIMEvent();

                int channelMax = simEvent.GetSIMChannelCount();
                STlm3030SimChannel ch;

                for (int i = 0; i < channelMax; i++)
                {
                    ch = simEvent.GetSIMChannel(i).GetSIMChannel();

                    MzTransition retMzTransitionParam = new MzTransition();
                    // Produces one transition per channel, numbered from 1, with the caller's
                    // segment and event numbers copied in.
                    retMzTransitionParam.Channel = (Int16)(i + 1);
                    retMzTransitionParam.Segment = segmentNo;
                    retMzTransitionParam.Event = eventNo;
                    retMzTransitionParam.StartMass = ch._q1TargetMZ;
                    retMzTransitionParam.StartMassRaw = ch._q1TargetMZRaw;
                    // The product mass is stored negated in EndMass while EndMassRaw keeps its
                    // sign. A Q3 target of 1500000 gives an EndMass of -1500000.
                    // GetMinimumASTMNoiseValue negates its end-mass argument back before
                    // comparing.
                    retMzTransitionParam.EndMass = -ch._q3TargetMZ;
                    retMzTransitionParam.EndMassRaw = ch._q3TargetMZRaw;
                    // CE is the CC_BIAS voltage still scaled by 1000. GetEventInfo, by contrast,
                    // divides it by 1000.
                    retMzTransitionParam.CE = ch._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS];
                    transList.Add(retMzTransitionParam);
                }
            }
            else if (uniqEvt._acqMode == AcqModes.Q1Sim
                || uniqEvt._acqMode == AcqModes.Q3Sim
                )
            {
                Tlm3030SimEvent simEvent = evt.GetSIMEvent();

                int channelMax = simEvent.GetSIMChannelCount();
                STlm3030SimChannel ch;

                for (int i = 0; i < channelMax; i++)
                {
                    ch = simEvent.GetSIMChannel(i).GetSIMChannel();
                    MzTransition retMzTransitionParam = new MzTransition();
                    retMzTransitionParam.Channel = (Int16)(i + 1);
                    retMzTransitionParam.Segment = segmentNo;
                    retMzTransitionParam.Event = eventNo;
                    if (uniqEvt._acqMode == AcqModes.Q1Sim)
                    {
                        retMzTransitionParam.StartMass = ch._q1TargetMZ;
                        retMzTransitionParam.StartMassRaw = ch._q1TargetMZRaw;
                    }
                    else //(uniqEvt._acqMode == AcqModes.Q3Sim)
                    {
                        retMzTransitionParam.StartMass = ch._q3TargetMZ;
                        retMzTransitionParam.StartMassRaw = ch._q3TargetMZRaw;
                    }

                    // A SIM transition carries only the selected quadrupole's target as its start
                    // mass. EndMass and CE are 0, and EndMassRaw keeps its default.
                    retMzTransitionParam.EndMass = 0;
                    retMzTransitionParam.CE = 0.0;
                    transList.Add(retMzTransitionParam);
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the event info.
        /// </summary>
        /// <param name="eventList">The event list.</param>
        /// <returns>object that describes the return value</returns>
        public override IoModuleResult GetEventInfo(out List<Generic.Param.MS.MassEventInfo> eventList)
        {
            // Builds one entry per scan event and one per SIM or MRM channel, walking segments in
            // order, so an event is listed under every segment that holds it. Events that
            // FindEvent cannot resolve are skipped.
            eventList = new List<Generic.Param.MS.MassEventInfo>();

            IoModuleResult retIoModule = IoModuleResult.S_OK;

            Int16 segmentMax = GetSegmentMax();

            for (Int16 segmentNo = 1; segmentNo <= segmentMax; segmentNo++)
            {
                Int16 segEventMax = GetEventCount(segmentNo);

                for (Int16 segEventNo = 1; segEventNo <= segEventMax; segEventNo++)
                {
                    Int16 eventNo = GetEventNo(segmentNo, segEventNo);

                    Tlm3030Event target = FindEvent(eventNo);

                    if (target != null)
                    {
                        Polarities polarity = GetPolarity(segmentNo, eventNo);
                        STlm3030UniqEventParameter uniqueparam = target.GetUniqEventParameter();

                        if (IsScanEvent(uniqueparam._acqMode))
                        {
                            //SCAN

                            Tlm3030ScanEvent scanEvt = target.GetScanEvent();
                            STlm3030EventParam retTlmEventParam = scanEvt.GetEventParameter();

                            STlm3030EscanParam scanParam = scanEvt.GetScanParameter();

                            bool flg = true;
                            Generic.Param.MS.MassEventInfo eveninfo = new Generic.Param.MS.MassEventInfo();

                            eveninfo.Segment = segmentNo;
                            eveninfo.Event = eventNo;
                            eveninfo.StartRt = uniqueparam._startTime;
                            eveninfo.EndRt = uniqueparam._endTime;
                            eveninfo.Channel = 0;
                            eveninfo.AnalysisMode = uniqueparam._acqMode;
                            eveninfo.ParentEvent = retTlmEventParam._parentEventID;
                            eveninfo.Polarity = polarity;

                            // Each scan mode reports the range from its own quadrupole's start and
                            // end fields. AcqModeMz holds the other quadrupole's start mass, or
                            // the Q1-minus-Q3 difference for neutral loss. CE is divided by 1000
                            // and copied into MinCE and MaxCE. Modes not listed set flg to false
                            // and produce no entry.
                            switch (uniqueparam._acqMode)
                            {
                                case AcqModes.Q3Scan:
                                    eveninfo.StartMz = scanParam._q3StartMZ;
                                    eveninfo.EndMz = scanParam._q3EndMZ;
                                    eveninfo.StartMzRaw = scanParam._q3StartMZRaw;
                                    eveninfo.EndMzRaw = scanParam._q3EndMZRaw;
                                    eveninfo.AcqModeMz = 0;
                                    eveninfo.CE = 0.0;
                                    eveninfo.MinCE = 0.0;
                                    eveninfo.MaxCE = 0.0;
                                    break;
                                case AcqModes.Q1Scan:
                                    eveninfo.StartMz = scanParam._q1StartMZ;
                                    eveninfo.EndMz = scanParam._q1EndMZ;
                                    eveninfo.StartMzRaw = scanParam._q1StartMZRaw;
                                    eveninfo.EndMzRaw = scanParam._q1EndMZRaw;
                                    eveninfo.AcqModeMz = 0;
                                    eveninfo.CE = 0.0;
                                    eveninfo.MinCE = 0.0;
                                    eveninfo.MaxCE = 0.0;
                                    break;
                                case AcqModes.ProductIonScan:
                                    eveninfo.StartMz = scanParam._q3StartMZ;
                                    eveninfo.EndMz = scanParam._q3EndMZ;
                                    eveninfo.StartMzRaw = scanParam._q3StartMZRaw;
                                    eveninfo.EndMzRaw = scanParam._q3EndMZRaw;
                                    eveninfo.AcqModeMz = scanParam._q1StartMZ;
                                    eveninfo.CE = scanParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0;
                                    eveninfo.MinCE = eveninfo.CE;
                                    eveninfo.MaxCE = eveninfo.CE;
                                    break;
                                case AcqModes.PrecursorIonScan:
                                    eveninfo.StartMz = scanParam._q1StartMZ;
                                    eveninfo.EndMz = scanParam._q1EndMZ;
                                    eveninfo.StartMzRaw = scanParam._q1StartMZRaw;
                                    eveninfo.EndMzRaw = scanParam._q1EndMZRaw;
                                    eveninfo.AcqModeMz = scanParam._q3StartMZ;
                                    eveninfo.CE = scanParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0;
                                    eveninfo.MinCE = eveninfo.CE;
                                    eveninfo.MaxCE = eveninfo.CE;
                                    break;
                                case AcqModes.NeutralLosScan:
                                    eveninfo.StartMz = scanParam._q1StartMZ;
                                    eveninfo.EndMz = scanParam._q1EndMZ;
                                    eveninfo.StartMzRaw = scanParam._q1StartMZRaw;
                                    eveninfo.EndMzRaw = scanParam._q1EndMZRaw;
                                    eveninfo.AcqModeMz = scanParam._q1StartMZ - scanParam._q3StartMZ;
                                    eveninfo.CE = scanParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0;
                                    eveninfo.MinCE = eveninfo.CE;
                                    eveninfo.MaxCE = eveninfo.CE;
                                    break;
                                default:
                                    flg = false;
                                    break;
                            }

                            //ScanESはfalseになる
                            if (flg)
                            {
                                // Events with _autoMSMSEvent 3 report an AcqModeMz of 0, even for
                                // the modes that set it above.
                                if (3 == retTlmEventParam._autoMSMSEvent)
                                {
                                    eveninfo.AcqModeMz = 0;
                                }
                                eventList.Add(eveninfo);
                            }
                        }
                        else
                        {
                            //SIM/MRM

                            Tlm3030SimEvent simEvt = target.GetSIMEvent();
                            STlm3030EventParam retTlmEventParam = simEvt.GetEventParameter();

                            int channelMax = simEvt.GetSIMChannelCount();

                            // Channel numbers in the entries are 1-based. Q1 and Q3 SIM report a
                            // single target with EndMz 0. MRM reports the Q1 and Q3 targets with
                            // CE divided by 1000, so 35000 becomes 35.0.
                            for (int channelNo = 0; channelNo < channelMax; channelNo++)
                            {
                                STlm3030SimChannel channelParam = simEvt.GetSIMChannel(channelNo).GetSIMChannel();
                                bool flg = true;

                                Generic.Param.MS.MassEventInfo eveninfo = new Generic.Param.MS.MassEventInfo();
                                eveninfo.Segment = segmentNo;
                                eveninfo.Event = eventNo;
                                eveninfo.StartRt = uniqueparam._startTime;
                                eveninfo.EndRt = uniqueparam._endTime;
                                eveninfo.Channel = (Int16)(channelNo + 1);
                                eveninfo.AnalysisMode = uniqueparam._acqMode;
                                eveninfo.AcqModeMz = 0;
                                eveninfo.ParentEvent = retTlmEventParam._parentEventID;
                                eveninfo.Polarity = polarity;

                                switch (uniqueparam._acqMode)
                                {
                                    case AcqModes.Q3Sim:
                                        {
                                            eveninfo.StartMz = channelParam._q3TargetMZ;
                                            eveninfo.EndMz = 0;
                                            eveninfo.StartMzRaw = channelParam._q3TargetMZRaw;
                                            eveninfo.EndMzRaw = 0;
                                            eveninfo.CE = 0.0;
                                            eveninfo.MinCE = 0.0;
                                            eveninfo.MaxCE = 0.0;
                                        }
                                        break;
                                    case AcqModes.Q1Sim:
                                        {
                                            eveninfo.StartMz = channelParam._q1TargetMZ;
                                            eveninfo.EndMz = 0;
                                            eveninfo.StartMzRaw = channelParam._q1TargetMZRaw;
                                            eveninfo.EndMzRaw = 0;
                                            eveninfo.CE = 0.0;
                                            eveninfo.MinCE = 0.0;
                                            eveninfo.MaxCE = 0.0;
                                        }
                                        break;
                                    case AcqModes.MRM:
                                        eveninfo.StartMz = channelParam._q1TargetMZ;
                                        eveninfo.EndMz = channelParam._q3TargetMZ;
                                        eveninfo.StartMzRaw = channelParam._q1TargetMZRaw;
                                        eveninfo.EndMzRaw = channelParam._q3TargetMZRaw;
                                        eveninfo.CE = channelParam._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] / 1000.0;
                                        eveninfo.MinCE = eveninfo.CE;
                                        eveninfo.MaxCE = eveninfo.CE;
                                        break;
                                    default:
                                        flg = false;
                                        break;
                                }

                                //ScanESはfalseになる
                                if (flg)
                                {
                                    eventList.Add(eveninfo);
                                }
                            }
                        }
                    }
                }
            }

            return retIoModule;
        }

        /// <summary>
        /// Gets the event parameter ref.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns>object that describes the return value</returns>
        private STlm3030EventParam GetEventParameterRef(Int16 segmentNo, Int16 eventNo)
        {
            // The segment number is ignored. Returns null for an unknown event, otherwise the
            // active sub-event's parameter block.
            Tlm3030Event evt = FindEvent(eventNo);

            if (evt == null)
            {
                return null;
            }

            STlm3030EventParam ret = null;

            GetEventParameterOfActiveEvent(evt, ref ret);

            return ret;
        }

        /// <summary>
        /// Gets the collision energy.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <param name="channel">The channel.</param>
        /// <returns>collision energy</returns>
        internal override int GetCollisionEnergy(Int16 segmentNo, Int16 eventNo, Int16 channel = 0)
        {
            // Returns the CC_BIAS slot, still scaled by 1000. It comes from the scan parameter for
            // precursor, product and neutral loss scans, and from the given 1-based channel for
            // MRM. Other modes, channel 0 and a channel past the count give 0.
            int collisionEnergy = 0;
            Tlm3030Event target = FindEvent(eventNo);

            if (target != null)
            {
                STlm3030UniqEventParameter uniqueparam = target.GetUniqEventParameter();

                if ((AcqModes.PrecursorIonScan == uniqueparam._acqMode)
                    || (AcqModes.ProductIonScan == uniqueparam._acqMode)
                    || (AcqModes.NeutralLosScan == uniqueparam._acqMode))
                {
                    collisionEnergy = target.GetScanEvent().GetScanParameter()._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS];
                }
                else if ((AcqModes.MRM == uniqueparam._acqMode) && 0 < channel)
                {
                    Tlm3030SimEvent simEvent = target.GetSIMEvent();

                    if ((channel <= simEvent.GetSIMChannelCount()) && (0 < simEvent.GetSIMChannelCount()))
                    {
                        collisionEnergy = simEvent.GetSIMChannel(channel - 1).GetSIMChannel()._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS];
                    }
                }
            }

            return collisionEnergy;
        }

        /// <summary>
        /// Adds the event.
        /// </summary>
        /// <param name="objEvent">The object event.</param>
        /// <returns>Key no. for uniquely identifying the event.</returns>
        private UInt32 AddEvent(Tlm3030Event objEvent)
        {
            int eventCount = this._eventSlotList.Count;

            switch (this._deviceID)
            {
                case DeviceIds.MSID_3030:
                case DeviceIds.MSID_8050:
                case DeviceIds.MSID_8060:
                    // At the 4000-event limit the event is rejected and key 0 is returned. This
                    // applies to the three listed device IDs only.
                    if (eventCount == MAX_EVENT_TLM)
                    {
                        return 0;
                    }
                    break;
            }

            Int16 slotIndex = (Int16)(this._eventSlotList.Count);

            // The event ID is the event's new 1-based position, which lets FindEvent use its fast
            // path. The key ID comes from the running counter.
            objEvent.SetEventID((Int16)(slotIndex + 1));
            objEvent.SetKeyID(this._nextKeyID);
            this._nextKeyID++;
            this._eventSlotList.Add(objEvent);

            // Adding an event invalidates the segment grouping, so callers must run
            // CreateSegmentInfo before any segment query.
            this.ClearSegmentInfo();

            return (objEvent.GetKeyID());
        }

        internal override Int16 GetAutoMSType(Int16 segmentNo, Int16 eventNo)
        {
            // An unknown event reports type 1. A found event returns the active sub-event's
            // _autoMSMSEvent; IsEventCalculatedDwellTime tests this value for 1.
            Tlm3030Event evt = FindEvent(eventNo);

            if (evt == null)
            {
                return 1;
            }

            STlm3030EventParam param = null;

            GetEventParameterOfActiveEvent(evt, ref param);

            return param._autoMSMSEvent;
        }

        /// <summary>
        /// Obtains the Q-array transmission Mz width of a file.
        /// </summary>
        /// <param name="qTransmissionMzWidth">[out] Q-array transmission Mz width</param>
        /// <returns>Execution result of IoModule</returns>
        public override IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            qTransmissionMzWidth = 0;  // Dummy

            // TLMになかったので未実装
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Obtains the flag to determine whether or not there is a file to take the center of precursor Mz.
        /// </summary>
        /// <param name="isCenterPrecursorMz">[out] Flag to determine whether or not there is a file to take the center of precursor Mz</param>
        /// <returns>Execution result of IoModule</returns>
        public override IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            isCenterPrecursorMz = false;  // Dummy
            // TLMになかったので未実装
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Gets the compound key ID from the event number.
        /// </summary>
        /// <param name="keyId">[out] ID to uniquely identify the event</param>
        /// <param name="eventNo">[in] Event number to get the key ID</param>
        /// <returns>Execution result of IOModule structure</returns>
        public override IoModuleResult GetCompoundKeyIdFromEventNo(out UInt32 keyId, Int16 eventNo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            keyId = 0;
            // Matches by event ID rather than position. With duplicate IDs the first in list order
            // wins, and no match gives E_INVALIDARG with key 0.
            var retev = _eventSlotList.Where(x => x.GetEventID() == eventNo);
            if (retev.Count() == 0)
            {
                ret = IoModuleResult.E_INVALIDARG;
                return ret;
            }
            keyId = retev.First().GetKeyID();

            return ret;
        }

        public override int GetMaxLoopTime()
        {
            List<TlmCalcDwellTimeInfo> info;
            // Builds the per-interval timing table and returns its largest loop time. It returns 0
            // when the table is empty, for example with no events or when all boundaries fall on
            // one instant.
            if (Tool.Failed(this.CreateCalcDwellTimeInfo(out info))
                || info == null
                || info.Count() <= 0)
            {
                return 0;
            }
            return info.Max(delegate (TlmCalcDwellTimeInfo x) { return x._loopTime; });
        }
        public override IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;

            // The sentinels at the int extremes detect whether any SIM or MRM channel was seen; if
            // none was, both outputs stay 0. Values are returned in stored tenths, so channels at
            // 50 and 200 give 50 and 200.
            int retMinDwellTime = int.MaxValue;
            int retMaxDwellTime = int.MinValue;

            foreach (Tlm3030Event evt in this._eventSlotList)
            {
                STlm3030UniqEventParameter param = evt.GetUniqEventParameter();

                if (!IsScanEvent(param._acqMode))
                {
                    Tlm3030SimEvent simEvt = evt.GetSIMEvent();
                    int simChannelMax = simEvt.GetSIMChannelCount();

                    for (int i = 0; i < simChannelMax; i++)
                    {
                        STlm3030SimChannel channelParam = simEvt.GetSIMChannel(i).GetSIMChannel();
                        retMinDwellTime = Math.Min(retMinDwellTime, channelParam._dwellTime);
                        retMaxDwellTime = Math.Max(retMaxDwellTime, channelParam._dwellTime);
                    }
                }
            }

            if (retMinDwellTime != int.MaxValue && retMaxDwellTime != int.MinValue)
            {
                minDwellTime = retMinDwellTime;
                maxDwellTime = retMaxDwellTime;
            }
            return IoModuleResult.S_OK;
        }
        public override IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            calcResult = CalculateResult.Success;

            List<TlmCalcDwellTimeInfo> info;
            // The interval table is built from the current events. When the table is empty, this
            // returns the table builder's result without touching any channel, and calcResult
            // stays Success.
            ret = CreateCalcDwellTimeInfo(out info);

            if (Tool.Failed(ret)
                || info == null
                || info.Count() <= 0)
            {
                return ret;
            }

            ret = CalculateDwellTime(out calcResult, targetLoopTime, info, isCorrected);
            return ret;
        }
        /// <summary>
        /// Added twice to an interval's loop time when both polarities run in it: 15 for MSID_3030
        /// and 5 for every other device.
        /// </summary>
        private const int PolaritySwitchingTime_3030 = 15; //[msec]
        private const int PolaritySwitchingTime_8050 = 5; //[msec]
        private int PolaritySwitchingTime
        {
            get
            {
                if (DeviceIds.MSID_3030 != DeviceID)
                {
                    return PolaritySwitchingTime_8050;
                }
                else
                {
                    return PolaritySwitchingTime_3030;
                }
            }
        }
        /// <summary>
        /// The event-time limits bound the per-event tick in CalculateDwellTime, and the dwell
        /// limits are in tenths. A computed dwell of 8 or 9 tenths is raised to DwellTimeMinCalc,
        /// and a dwell below 8 is out of range.
        /// </summary>
        private const int EventTimeMin = 0; //[msec]
        private const int EventTimeMax = 655000; //[msec]
        private const int DwellTimeMin = 8; //[msec * 10]
        private const int DwellTimeMinCalc = 10; //[msec * 10]
        private const int DwellTimeMax = EventTimeMax * 10; //[msec * 10]
        /// <summary>
        /// One row of the dwell-time table, covering the interval between two consecutive distinct
        /// event boundary times.
        /// </summary>
        private class TlmCalcDwellTimeInfo
        {
            public int _startTime;
            public int _endTime;
            /// <summary>
            /// _loopTime sums the event times of every event active in the interval, plus any
            /// polarity switching. _scanEventTime sums the event times of active events whose dwell
            /// is not calculated. _simEventCount counts the active events whose dwell is
            /// calculated.
            /// </summary>
            public int _loopTime;
            public UInt16 _simEventCount;
            public int _scanEventTime;
            public bool _changePolarity;
        }
        private IoModuleResult CreateCalcDwellTimeInfo(out List<TlmCalcDwellTimeInfo> infoList)
        {
            infoList = new List<TlmCalcDwellTimeInfo>();
            List<int> timeList = new List<int>();
            foreach (Tlm3030Event evt in this._eventSlotList)
            {
                STlm3030UniqEventParameter param = evt.GetUniqEventParameter();
                timeList.Add(param._startTime);
                timeList.Add(param._endTime);
            }

            // Every start and end time is collected, deduplicated and sorted, and each
            // neighbouring pair becomes an interval. Events at 0-10000 and 5000-15000 give
            // intervals 0-5000, 5000-10000 and 10000-15000.
            var ret = timeList.Distinct().OrderBy(x => x).ToList();
            // No events gives S_FALSE. A single distinct time gives S_OK with an empty table.
            if (ret.Count() <= 0)
            {
                return IoModuleResult.S_FALSE;
            }

            for (int i = 0; i < ret.Count() - 1; i++)
            {
                TlmCalcDwellTimeInfo info = new TlmCalcDwellTimeInfo();
                info._startTime = ret[i];
                info._endTime = ret[i + 1];

                bool existsPositive = false;
                bool existsNegative = false;
                foreach (Tlm3030Event evt in this._eventSlotList)
                {
                    STlm3030UniqEventParameter param = evt.GetUniqEventParameter();

                    // An event counts as active when the interval's midpoint, found by integer
                    // division, lies within its window. In the example above, midpoint 7500 finds
                    // both events and midpoint 2500 only the first.
                    int t = (info._startTime + info._endTime) / 2;

                    if (param._startTime <= t && t <= param._endTime)
                    {
                        STlm3030EventParam retTlmEventParam = null;
                        GetEventParameterOfActiveEvent(evt, ref retTlmEventParam);

                        if (retTlmEventParam != null)
                        {
                            info._loopTime += retTlmEventParam._eventTime;
                        }

                        if (IsEventCalculatedDwellTime(evt))
                        {
                            info._simEventCount++;
                        }
                        else
                        {
                            // Events whose dwell is not calculated add their event time to
                            // _scanEventTime. CalculateDwellTime subtracts this from the target
                            // before sharing out the rest.
                            info._scanEventTime += retTlmEventParam._eventTime;
                        }

                        switch ((Polarities)param._polarity)
                        {
                            case Polarities.Positive:
                                existsPositive = true;
                                break;
                            case Polarities.Negative:
                                existsNegative = true;
                                break;
                        }
                    }
                }

                // A polarity change is counted only when positive and negative events share the
                // interval. PolaritySwitchingTime is then added twice, giving 30 for MSID_3030.
                info._changePolarity = existsPositive && existsNegative;
                if (info._changePolarity)
                {
                    info._loopTime += PolaritySwitchingTime * 2;
                }

                infoList.Add(info);
            }

            return IoModuleResult.S_OK;
        }
        private IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, List<TlmCalcDwellTimeInfo> infoList, bool isCorrected)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            calcResult = CalculateResult.Success;

            // Without isCorrected, a limit violation aborts the calculation, so the current events
            // are serialized first and restored from this copy on failure. With isCorrected,
            // out-of-range values are clamped and no copy is taken.
            byte[] backupMethodFileBuffer = null;
            if (!isCorrected)
            {
                ret = this.SerializeMassParameters(out backupMethodFileBuffer);
                if (Tool.Failed(ret))
                {
                    return ret;
                }
            }

            foreach (Tlm3030Event evt in this._eventSlotList)
            {
                if (IsEventCalculatedDwellTime(evt))
                {
                    STlm3030UniqEventParameter param = evt.GetUniqEventParameter();

                    // For each calculated event, max becomes the overlapped interval with the most
                    // calculated events. It starts as an empty row, so the first overlapping
                    // interval with a nonzero count replaces it.
                    TlmCalcDwellTimeInfo max = new TlmCalcDwellTimeInfo();
                    foreach (TlmCalcDwellTimeInfo info in infoList)
                    {
                        int t = (info._startTime + info._endTime) / 2;
                        if (param._startTime <= t && t <= param._endTime)
                        {
                            if (max._simEventCount < info._simEventCount)
                            {
                                max = info;
                            }
                        }
                        else if (param._endTime < t)
                        {
                            // Intervals are in time order, so once an interval's midpoint passes
                            // the event's end, no later interval can overlap it.
                            break;
                        }
                    }

                    // The loop time left after scan events and polarity switching is shared
                    // equally among the calculated events. A target of 1000, 200 of scan time, a
                    // switch time of 5 counted twice, and 2 SIM events give (1000 - 200 - 10) / 2
                    // = 395 per event.
                    double tick = (targetLoopTime - max._scanEventTime - (max._changePolarity ? 2 : 0) * PolaritySwitchingTime) / (double)max._simEventCount;

                    // A tick outside 0 to 655000 is clamped when isCorrected is set. Otherwise it
                    // sets calcResult, and processing stops for this event and all later ones.
                    if ((Int32)tick < EventTimeMin)
                    {
                        if (isCorrected)
                        {
                            tick = EventTimeMin;
                        }
                        else
                        {
                            calcResult = CalculateResult.LowerLimitOver;
                            break;
                        }
                    }
                    else if ((Int32)tick > EventTimeMax)
                    {
                        if (isCorrected)
                        {
                            tick = EventTimeMax;
                        }
                        else
                        {
                            calcResult = CalculateResult.UpperLimitOver;
                            break;
                        }
                    }

                    Tlm3030SimEvent simEvt = evt.GetSIMEvent();

                    int simChannelMax = simEvt.GetSIMChannelCount();

                    // The event's tick is split evenly across its channels, and each channel's
                    // pause, stored in tenths, is subtracted. For example, 395 over 5 channels
                    // gives 79, and a pause of 30 tenths leaves 76.
                    double perChannelTick = tick / simChannelMax;

                    for (int i = 0; i < simChannelMax; i++)
                    {
                        STlm3030SimChannel channelParam = simEvt.GetSIMChannel(i).GetSIMChannel();
                        double perDwellTime = perChannelTick - channelParam._pauseTime / 10.0;

                        // dwellTime is that value in tenths and is used only for the limit tests.
                        // A value below 8 is raised to 10 or fails. A value above DwellTimeMax is
                        // clamped or fails. A value of 8 or 9 becomes 10.
                        int dwellTime = (Int32)Math.Floor(perDwellTime * 10);
                        int val;
                        if (dwellTime < DwellTimeMin)
                        {
                            if (isCorrected)
                            {
                                val = DwellTimeMinCalc;
                            }
                            else
                            {
                                calcResult = CalculateResult.LowerLimitOver;
                                break;
                            }
                        }
                        else if (DwellTimeMax < dwellTime)
                        {
                            if (isCorrected)
                            {
                                val = DwellTimeMax;
                            }
                            else
                            {
                                calcResult = CalculateResult.UpperLimitOver;
                                break;
                            }
                        }
                        else if (DwellTimeMin <= dwellTime && dwellTime < DwellTimeMinCalc)
                        {
                            val = DwellTimeMinCalc;
                        }
                        else
                        {
                            // When in range, the stored dwell is whole milliseconds times 10, so
                            // 76.7 is stored as 760 even though the value tested was 767.
                            val = (Int32)Math.Floor(perDwellTime) * 10;
                        }

                        channelParam._dwellTime = val;
                    }

                    // The breaks inside the channel loop end only that loop. This check carries
                    // the failure out of the event loop, so later events are left untouched.
                    if (calcResult != CalculateResult.Success)
                    {
                        break;
                    }

                    // UpdateEventTime runs once all of this event's channels have their new dwell
                    // times.
                    evt.UpdateEventTime();
                }
            }

            if (calcResult == CalculateResult.Success)
            {
                byte[] backupGummBuffer;
                // On success, the new block is serialized and passed to the GummInformationObject.
                // A failure at this stage also takes the restore path below.
                ret = this.SerializeMassParameters(out backupGummBuffer);
                if (Tool.Succeeded(ret))
                {
                    ret = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName)).DeserializeMassParameters(backupGummBuffer);
                }
            }
            // On any failure the binary snapshot, when one was taken, is read back, so the events
            // return to their state before the calculation.
            if (calcResult != CalculateResult.Success || Tool.Failed(ret))
            {
                if (backupMethodFileBuffer != null)
                {
                    this.DeserializeMassParameters(backupMethodFileBuffer);
                }
                // A limit violation without an I/O failure is returned as E_FAIL, and calcResult
                // carries the reason.
                if (!Tool.Failed(ret))
                {
                    return IoModuleResult.E_FAIL;
                }
                return ret;
            }

            return IoModuleResult.S_OK;
        }
        public override MzDisplayAccuracy GetMzDisplayAccuracy()
        {
            // The accuracy is Unknown until general parameters have been read.
            if (this._tlm3030Param != null)
            {
                return this._tlm3030Param._mzDisplayAccuracy;
            }
            return MzDisplayAccuracy.Unknown;
        }

        /// <summary>
        /// Obtains the event setting information involved in connecting chromatogram.
        /// </summary>
        /// <param name="segmentNo">[in] Segment number</param>
        /// <param name="eventNo">[in] Event number</param>
        /// <param name="startSegmentNo">[in] Start segment number of connection area</param>
        /// <param name="endSegmentNo">[in] End segment No. of connection area</param>
        /// <param name="endScanRT">[in] End scan RT value of connection area</param>
        /// <param name="aryEvent">[out] Event setting information involved in connection</param>
        /// <returns>Execution result of IoModule</returns>
        public override IoModuleResult GetConnectChromatogramEventInfo(Int16 segmentNo, Int16 eventNo, Int32 startSegmentNo, Int16 endSegmentNo, int endScanRT, ref Int16[] aryEvent)
        {
            return IoModuleResult.E_NOTIMPL;    // Connect Chromatogram Function has not supported yet.
        }

        /// <summary>
        /// Obtains an event number corresponding to the RT value change.
        /// </summary>
        /// <param name="oldRT">[in] RT value before set</param>
        /// <param name="newRT">[in] RT value after set</param>
        /// <param name="oldEventNo">[in] Event number before set</param>
        /// <param name="newEventNo">[out] Event number after set</param>
        /// <returns>Execution result of IoModule</returns>
        public override IoModuleResult GetNewEventNo(int oldRT, int newRT, Int16 oldEventNo, out Int16 newEventNo)
        {
            newEventNo = -1;
            return IoModuleResult.E_NOTIMPL;    // Connect Chromatogram Function has not supported yet.
        }
        /// <summary>
        /// check scalar mean : SIM/MRM=True SCAN=False
        /// </summary>
        /// <param name="tlmEvent">Event</param>
        /// <returns>true=DwellTime-Calculated-Event</returns>
        private bool IsEventCalculatedDwellTime(Tlm3030Event tlmEvent)
        {
            STlm3030UniqEventParameter param = tlmEvent.GetUniqEventParameter();

            if (IsScanEvent(param._acqMode))
            {
                return false;
            }

            Tlm3030SimEvent simEvent = tlmEvent.GetSIMEvent();
            STlm3030EventParam eventParam = simEvent.GetEventParameter();

            // Only SIM and MRM events whose SIM parameter block has _autoMSMSEvent equal to 1 have
            // their dwell computed. Values 2 and 3, which GetParameters exports as survey and
            // dependent settings, are treated like scans.
            return eventParam._autoMSMSEvent == 1;
        }
        private bool isDesolvationTempSupported(IonizationType ionType)
        {
            // APCI is supported for every device. Other ionization types are supported only for
            // the listed device IDs combined with one of the listed types.
            if (IonizationType.APCI == ionType)
            {
                return true;
            }

            if ((DeviceIds.MSID_8045 == DeviceID || DeviceIds.MSID_8045RX == DeviceID || DeviceIds.MSID_8050 == DeviceID || DeviceIds.MSID_8050RX == DeviceID || DeviceIds.MSID_8060 == DeviceID || DeviceIds.MSID_8060NX == DeviceID || DeviceIds.MSID_8060RX == DeviceID || DeviceIds.MSID_TQXE == DeviceID)
                && (IonizationType.ESI == ionType || IonizationType.DUIS == ionType || IonizationType.MICROESI == ionType || IonizationType.IonFocus == ionType || IonizationType.CoreSpray == ionType || IonizationType.XEESI == ionType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the unique event param.
        /// </summary>
        /// <param name="uniqEventParam">The uniq event param.</param>
        /// <param name="eventList">The event list.</param>
        /// <returns>Execution result of IoModule</returns>
        public IoModuleResult SetUniqueEventParameter(List<UniqueEventParameter> uniqEventParam, List<Tlm3030Event> eventList)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            GummInformationObject gummInfo = ((GummInformationObject)_fileObj.GetLssStgObject(GummInformationObject.ClassName));

            Tlm3030ScanEvent scanEvent = null;
            Tlm3030SimEvent simEvent = null;

            Tlm3030SimChannel simChannel = null;
            STlm3030SimChannel tlmChannel = null;

            // An empty template list fails with ACQMETHOD_E_OUTPUTMETHODEMPTY before anything is
            // changed.
            if (eventList.Count > 0)
            {
                for (short i = 0; i < uniqEventParam.Count; i++)
                {
                    Tlm3030Event evt = null;
                    bool isMod = false;

                    // Each entry either extends an existing event with its number or, when none
                    // exists, builds a new event. The new event's second constructor argument is
                    // the entry's 1-based position in the input list.
                    evt = this.GetEvent(uniqEventParam[i].EventNo);

                    if (evt == null)
                    {
                        evt = new Tlm3030Event(this.DeviceID, (UInt32)(i + 1));
                        evt.SetUniqEventParameter(uniqEventParam[i]);
                    }
                    else
                    {
                        isMod = true;
                    }

                    if (isMod == false)
                    {
                        // New events must be MRM or SIM. Any other mode stops the loop with
                        // E_INVALIDARG, and the entries already processed stay in the list.
                        if (uniqEventParam[i].AcqMode != (UInt16)AcqModes.MRM && uniqEventParam[i].AcqMode != (UInt16)AcqModes.SIM)
                        {
                            ret = IoModuleResult.E_INVALIDARG;
                            break;
                        }

                        // The sub-events come from the template at the position matching the event
                        // number, or from clones of the first template when the number is past the
                        // end. New events beyond the templates therefore all start from the first
                        // template's settings.
                        if ((uniqEventParam[i].EventNo - 1) < eventList.Count)
                        {
                            simEvent = eventList[uniqEventParam[i].EventNo - 1].GetSIMEvent();
                            scanEvent = eventList[uniqEventParam[i].EventNo - 1].GetScanEvent();
                        }
                        else
                        {
                            List<Tlm3030Event> _listEvents = eventList;
                            simEvent = _listEvents[0].Clone().GetSIMEvent();
                            scanEvent = _listEvents[0].Clone().GetScanEvent();
                        }
                        // The template's first channel supplies the control flags, voltages and
                        // MS/MS inclusion. The entry supplies CE multiplied by 1000, dwell and
                        // pause in tenths, and masses multiplied by 10000. A CE of 25 is stored as
                        // 25000.
                        STlm3030SimChannel cha = simEvent.GetSIMChannel(0).GetSIMChannel();
                        simChannel = new Tlm3030SimChannel(this.DeviceID);
                        tlmChannel = simChannel.GetSIMChannel();

                        if (uniqEventParam[i].AcqMode == (UInt16)AcqModes.MRM)
                        {
                            tlmChannel._controlModeFlag = cha._controlModeFlag;
                            tlmChannel._dwellTime = (int)(uniqEventParam[i].TgtDwellTime * 10);
                            for (int j = 0; j < tlmChannel._eventVoltage.Length; j++)
                            {
                                tlmChannel._eventVoltage[j] = cha._eventVoltage[j];
                            }
                            tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] = (int)(uniqEventParam[i].TgtEventVoltage * 1000);
                            tlmChannel._pauseTime = (int)(uniqEventParam[i].TgtPauseTime * 10);
                            tlmChannel._autoMSMSInclusion = cha._autoMSMSInclusion;
                            tlmChannel._q1TargetMZRaw = (int)(uniqEventParam[i].PrecursorMz * 10000);
                            tlmChannel._q1TargetMZ = (int)Tool.ConvertToInstPrecisionMass(tlmChannel._q1TargetMZRaw);
                            tlmChannel._q3TargetMZRaw = (int)(uniqEventParam[i].ProductMz * 10000);
                            tlmChannel._q3TargetMZ = (int)Tool.ConvertToInstPrecisionMass(tlmChannel._q3TargetMZRaw);
                        }
                        else
                        {
                            // For SIM, the scan parameter gets the entry's ranges and its event
                            // time multiplied by 1000. The SIM channel keeps the defaults of a
                            // freshly constructed Tlm3030SimChannel.
                            STlm3030EscanParam scan = scanEvent.GetScanParameter();
                            scan._q3StartMZRaw = (int)(uniqEventParam[i].StartMz * 10000);
                            scan._q3StartMZ = (int)Tool.ConvertToInstPrecisionMass(scan._q3StartMZRaw);
                            scan._q3EndMZRaw = (int)(uniqEventParam[i].EndMz * 10000);
                            scan._q3EndMZ = (int)Tool.ConvertToInstPrecisionMass(scan._q3EndMZRaw);
                            scan._q1StartMZRaw = (int)(uniqEventParam[i].PrecursorMz * 10000);
                            scan._q1StartMZ = (int)Tool.ConvertToInstPrecisionMass(scan._q1StartMZRaw);
                            scan._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] = (int)(uniqEventParam[i].TgtEventVoltage * 1000);
                            scanEvent.GetEventParameter()._eventTime = (int)(uniqEventParam[i].EventTime * 1000);
                        }

                        evt.SetScanEvent(scanEvent);

                        // The SIM event ends with exactly one channel, the one built above. The
                        // event is appended directly to the slot list, so no event ID or key ID is
                        // assigned and the segment list is not rebuilt here.
                        simEvent.ClearSIMChannel();
                        simChannel.SetSIMChannel(tlmChannel);
                        simEvent.AddSIMChannel(simChannel);
                        evt.SetSimEvent(simEvent);

                        _eventSlotList.Add(evt);
                    }
                    else
                    {
                        // An existing event can only take MRM entries. Each entry adds one channel
                        // that copies the event's first channel, including dwell and pause, and
                        // replaces the CE and both masses.
                        if (uniqEventParam[i].AcqMode != (UInt16)AcqModes.MRM)
                        {
                            ret = IoModuleResult.E_INVALIDARG;
                            break;
                        }
                        simEvent = evt.GetSIMEvent();
                        if (simEvent != null)
                        {
                            STlm3030SimChannel cha = simEvent.GetSIMChannel(0).GetSIMChannel();
                            simChannel = new Tlm3030SimChannel(this.DeviceID);
                            tlmChannel = simChannel.GetSIMChannel();

                            tlmChannel._controlModeFlag = cha._controlModeFlag;
                            tlmChannel._dwellTime = cha._dwellTime;

                            for (int j = 0; j < tlmChannel._eventVoltage.Length; j++)
                            {
                                tlmChannel._eventVoltage[j] = cha._eventVoltage[j];
                            }
                            tlmChannel._eventVoltage[CONTROLMODEFLAG_INDEX_CC_BIAS] = (int)(uniqEventParam[i].TgtEventVoltage * 1000);
                            tlmChannel._pauseTime = cha._pauseTime;
                            tlmChannel._autoMSMSInclusion = cha._autoMSMSInclusion;
                            tlmChannel._q1TargetMZRaw = (int)(uniqEventParam[i].PrecursorMz * 10000);
                            tlmChannel._q1TargetMZ = (int)Tool.ConvertToInstPrecisionMass(tlmChannel._q1TargetMZRaw);
                            tlmChannel._q3TargetMZRaw = (int)(uniqEventParam[i].ProductMz * 10000);
                            tlmChannel._q3TargetMZ = (int)Tool.ConvertToInstPrecisionMass(tlmChannel._q3TargetMZRaw);

                            simChannel.SetSIMChannel(tlmChannel);
                            simEvent.AddSIMChannel(simChannel);
                        }
                    }
                }

                // After all entries are processed, every MRM event has its SIM event time
                // recomputed, including events this call did not touch.
                _eventSlotList.ForEach(delegate (Tlm3030Event x)
                {
                    if (x.GetUniqEventParameter()._acqMode == AcqModes.MRM)
                    {
                        x.UpdateSimEventTime();
                    }
                });

                // Only a pass without error is serialized to the GummInformationObject. After
                // E_INVALIDARG the in-memory list keeps its changes but they are not passed on.
                if (Tool.Succeeded(ret))
                {
                    byte[] massParamBuf;
                    ret = SerializeMassParameters(out massParamBuf);
                    if (Tool.Succeeded(ret))
                    {
                        ret = gummInfo.DeserializeMassParameters(massParamBuf);
                    }
                }
            }
            else
            {
                ret = IoModuleResult.ACQMETHOD_E_OUTPUTMETHODEMPTY;
            }

            return ret;
        }

        /// <summary>
        /// Gets the event.
        /// </summary>
        /// <param name="eventId">The event id.</param>
        /// <returns>Event with the given id, or null</returns>
        public Tlm3030Event GetEvent(Int16 eventId)
        {
            Tlm3030Event ret = null;

            // Scans the whole list without stopping, so with duplicate IDs the last match is
            // returned. Returns null when no event matches.
            for (short i = 0; i < _eventSlotList.Count; i++)
            {
                if (eventId == _eventSlotList[i].GetEventID())
                {
                    ret = _eventSlotList[i];
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the events.
        /// </summary>
        /// <returns>Copies of all events</returns>
        public List<Tlm3030Event> GetEvents()
        {
            List<Tlm3030Event> eventList = new List<Tlm3030Event>();

            // Builds a new list from each event's Clone result, in list order.
            for (short i = 0; i < _eventSlotList.Count; i++)
            {
                eventList.Add(_eventSlotList[i].Clone());
            }

            return eventList;
        }
        #endregion

        /// <summary>
        /// Obtains the event setting information of the parent of the DDA method. (Not applicable for TLM)
        /// </summary>
        /// <param name="parentQtflDdaConfig">[out] Event setting information of the DDA method parent</param>
        /// <param name="segmentNo">[in] Segment number</param>
        /// <param name="eventNo">[in] Event number</param>
        /// <returns>Execution result of IoModule</returns>
        public override IoModuleResult GetParentQtflDdaConfig(out Calvetix.LabSolutions.IO.Generic.Param.MS.QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            // Returns E_UNSUPPORTEDFILE with a freshly constructed configuration in every case.
            parentQtflDdaConfig = new Calvetix.LabSolutions.IO.Generic.Param.MS.QtflDdaConfig();

            return Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }
        #region Replay

        public double GetMinimumASTMNoiseValue(Int16 nEvent, Int16 nChannel, Int64 lStartMass_0_0001mz, Int64 lEndMass_0_0001mz)
        {
            // An unknown event gives 0.0. Scan modes, and SIM or MRM with a start mass of 0 or
            // below, give 1.0.
            if (!IsExistEvent(0, nEvent)) return 0.0;

            AcqModes eventType = GetAcqMode(0, nEvent);

            if (eventType == AcqModes.SIM || eventType == AcqModes.MRM)
            {
                if (lStartMass_0_0001mz <= 0) return 1.0; // GetスプリットSIM対応で下記実装が不要に
            }
            else
            {
                return 1.0;
            }

            List<Int16> listChannel = new List<short>();

            // チャンネル番号の指定がある場合はその番号のチャンネルを採用
            if (nChannel > 0)
            {
                // A positive channel number is used directly; otherwise channels are matched by
                // mass below.
                listChannel.Add(nChannel);
            }
            // ない場合
            else
            {
                short count = 0;

                switch (eventType)
                {
                    case AcqModes.SIM:
                        Int64[] dummMassSIM;

                        // SIMモードのマススキャン数を取得する。
                        if (Tool.Failed(GetSIMMass(out dummMassSIM, ref count, 0, nEvent))) return 0;

                        // 指定のマスと等しいチャンネルのリストを取得
                        Int64 intStart = Tool.ConvertToInstPrecisionMass(lStartMass_0_0001mz);

                        // A SIM channel matches when the start mass converted to instrument
                        // precision equals the channel's target converted the same way.
                        for (Int16 i = 1; i <= count; i++)
                        {
                            Int64 intEnd = Tool.ConvertToInstPrecisionMass(dummMassSIM[i - 1]);

                            if (intStart == intEnd)
                            {
                                listChannel.Add(i);
                            }
                        }

                        break;
                    case AcqModes.MRM:
                        {
                            Int64[] dummStartMRM, dummEndMRM;
                            double[] dummCEMRM;

                            // MRMモードのマススキャン数を取得する。
                            if (Tool.Failed(GetMRMMass(out dummStartMRM, out dummEndMRM, out dummCEMRM, ref count, 0, nEvent))) return 0;

                            Int64 intStartMRM = Tool.ConvertToInstPrecisionMass(lStartMass_0_0001mz);
                            // The end mass arrives negated, following the MzTransition.EndMass
                            // convention. It is negated back before being compared with the
                            // positive product masses from GetMRMMass.
                            Int64 intEndMRM = Tool.ConvertToInstPrecisionMass(-lEndMass_0_0001mz);        // エンド質量(負で扱われる質量数）が渡されてくる

                            // 指定のマスと等しいチャンネルのリストを取得
                            for (Int16 i = 1; i <= count; i++)
                            {
                                Int64 intStartCh = Tool.ConvertToInstPrecisionMass(dummStartMRM[i - 1]);
                                Int64 intEndCh = Tool.ConvertToInstPrecisionMass(dummEndMRM[i - 1]);

                                if (intStartMRM == intStartCh && intEndMRM == intEndCh)
                                {
                                    listChannel.Add(i);
                                }
                            }

                            break;
                        }

                    default:

                        return 0;
                }
            }

            double dblNoise = 0.0;

            foreach (Int16 channelNo in listChannel)
            {
                // The result is the mean of the matched channels' noise values, or 0.0 when no
                // channel matches. Channel numbers are 1-based here, and GetEvent resolves the
                // event by ID.
                dblNoise = dblNoise + GetEvent(nEvent).GetSIMEvent().GetSIMChannel(channelNo - 1).GetMinimumASTMNoiseValue();
            }

            if (listChannel.Count > 0)
            {
                return dblNoise / listChannel.Count;
            }
            else
            {
                return 0.0;
            }
        }

        #endregion  // Re-play
    }
}
