/*
 * Adapts a parsed GC-MS acquisition method to the base mass-parameters interface, so callers can
 * read segments, events, m/z ranges, transitions and an XML summary. DeserializeMassParameters
 * must run first: it parses the byte buffer into _acqMethod and sets the device ID from the file
 * object's mass type. Until then IsReadable is false, and most queries read _acqMethod without a
 * null check. Callers pass 1-based segment and event numbers, which become 0-based lookups in
 * _acqMethod.EventList.Segments. Writing parameters back is not supported, and several queries
 * return E_NOTIMPL or fixed values.
 */
using Calvetix.MIVILIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    using Data = Calvetix.LabSolutions.IO.Generic;
    using GenericParam = Calvetix.LabSolutions.IO.Generic.Param;
    class LabSolutionsGCMSNTParametersObject : MassParametersObject
    {
         /// <summary>
         /// Set only by DeduceDeviceID. It stays MSID_None unless the file reports the
         /// LabSolGCMSNTSQ mass type.
         /// </summary>
         protected Data.DeviceIds _deviceID;
        /// <summary>
        /// Null until DeserializeMassParameters assigns the parsed method. Nearly every query below
        /// reads from it.
        /// </summary>
        AcquisitionMethodMIVILIA _acqMethod = null;

        public override Data.DeviceIds DeviceID
        { get { return _deviceID; } }

        // Is changed?
        internal override bool IsModified
        {
            get
            {
                // Reported as unmodified whatever state the object is in.
                return false;
            }
        }

        public LabSolutionsGCMSNTParametersObject():base()
        {

            _myStorageName = "";
        }

        // Deduce device ID
        internal void DeduceDeviceID()
        {
            // Initialize
            _deviceID = Data.DeviceIds.MSID_None;

            // No file processing
            if (_fileObj == null) return;

            // Determining the device ID based on the mass type

            Data.MassType massType = _fileObj.GetMassType();

            // Only one mass type maps to a device. Any other keeps the MSID_None assigned above.
            switch (massType)
            {
                case Data.MassType.LabSolGCMSNTSQ: _deviceID = Data.DeviceIds.MSID_GMNTSQ; break;
                default: break;
            }
        }

        // Whether or not the file exists on the parameter object can be read is checked.
        internal override bool IsReadable()
        {
            // True once DeserializeMassParameters has stored a non-null parse result.
            return _acqMethod != null;
        }


        #region [implement MassParamInterFace]

        public override Data.IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            // Since the current measurement method uses a BPT method, not implemented
            calcResult = CalculateResult.Success;
            // calcResult is set to Success even here, so callers must check the returned code and
            // not calcResult.
            return Data.IoModuleResult.E_NOTIMPL;
        }

        // Acquisition mode acquisition screen
        // SegmentNo:Segment number
        // EventIndex: Index of event number within segment Range 1 to (number of events within segment)

        public override Data.AcqModes GetAcqMode(short segmentNo, short eventIndex)
        {
            // Any exception, including one from a null _acqMethod before loading, falls through to
            // the catch and yields Scan.
            try {
                var modeInt = _acqMethod.GetAcqMode(segmentNo, eventIndex);

                // Any integer other than (int)AcqModes.SIM is reported as Scan, so a Profile event
                // also comes back as Scan.
                return modeInt == (int)Data.AcqModes.SIM ? Data.AcqModes.SIM : Data.AcqModes.Scan;
            } catch {
                // If there is an error, it is assumed to be Scan.
                return Data.AcqModes.Scan; 
            }

        }

        public override Data.IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo)
        {
            UInt32 startTimeUInt = 0;
            UInt32 endTimeUInt = 0;
            // The segment number is passed through unchanged. No exception is caught here, so a
            // normal return is always S_OK.
            _acqMethod.EventList.GetAnalysisTime(ref startTimeUInt, ref endTimeUInt, segmentNo);

            // The unsigned times are cast to int, so a value above int.MaxValue would come out
            // negative.
            startTime = (int)startTimeUInt;
            endTime = (int)endTimeUInt;

            return Data.IoModuleResult.S_OK;
        }

        public override Data.IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            isCenterPrecursorMz = false;
            return Data.IoModuleResult.E_NOTIMPL;
        }

        public override Data.IoModuleResult GetCompoundKeyIdFromEventNo(out UInt32 keyId, short eventNo)
        {
            Data.IoModuleResult result = Data.IoModuleResult.S_OK;
            try
            {
                var evt = _acqMethod.EventList.GetEventByEventId(eventNo);
                // A missing event and a failed lookup both yield keyId 0, and the result stays
                // S_OK. So 0 is the only sign that nothing was found.
                keyId = (UInt32)(evt == null ? 0 : evt.KeyId);
            }
            catch (Exception)
            {
                keyId = 0;
            }

            return result;
        }

        public override Data.IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;

            return Data.IoModuleResult.E_NOTIMPL;
        }

        public override Data.IoModuleResult GetEventInfo(out List<GenericParam.MS.MassEventInfo> eventList)
        {
            // Built from scratch on every call. If E_FAIL is returned below, the entries added so
            // far remain in this out list.
            eventList = new List<GenericParam.MS.MassEventInfo>();
            Data.IoModuleResult result = Data.IoModuleResult.S_OK;
            int segmentCount = _acqMethod.EventList.Segments.Count;

            // segment is the 0-based list index. It is raised by 1 wherever a segment number is
            // passed on or stored, so the first segment is reported as 1.
            for (short segment = 0; segment < segmentCount; segment++)
            {
                foreach (AcquisitionEventMIVILIA evt in _acqMethod.EventList.Segments[segment])
                {
                    // Reads the raw integer mode from _acqMethod, not through this.GetAcqMode, so
                    // scan, profile and SIM values stay distinct here.
                    int mode = _acqMethod.GetAcqMode((short)(segment + 1), (short)evt.EventNo);

                    // GetPolarity ignores its arguments and always returns Positive, so the
                    // 0-based segment passed here has no effect.
                    Data.Polarities polarity = GetPolarity(segment, (short)evt.EventNo);

                    //Scan or Profile
                    if (mode == 0 || mode == 4)
                    {
                        GenericParam.MS.MassEventInfo massEventInfo = new GenericParam.MS.MassEventInfo();
                        // StartMz and EndMz take the margin-added range from these calculated
                        // parameters. StartMzRaw and EndMzRaw keep the scan event's own limits.
                        AcquisitionEventMIVILIA.ScanCalculationParameters scanCalculationParameters = evt.CalculateScanParameters();

                        massEventInfo.Segment = (short)(segment + 1);
                        massEventInfo.Event = (short)evt.EventNo;
                        massEventInfo.StartRt = (int)evt.StartTimeMsec;
                        massEventInfo.EndRt = (int)evt.EndTimeMsec;
                        // A scan event produces a single entry, and it always uses channel 0.
                        massEventInfo.Channel = 0;
                        massEventInfo.AnalysisMode = (Data.AcqModes)mode;
                        massEventInfo.StartMz = (int)scanCalculationParameters.StartMz00001UnitMarginWidthAdded;
                        massEventInfo.EndMz = (int)scanCalculationParameters.EndMz00001UnitMarginWidthAdded;
                        massEventInfo.StartMzRaw = (int)evt.ScanEvent.StartMz00001Unit;
                        massEventInfo.EndMzRaw = (int)evt.ScanEvent.EndMz00001Unit;
                        massEventInfo.AcqModeMz = 0;
                        massEventInfo.CE = 0;
                        massEventInfo.MinCE = 0;
                        massEventInfo.MaxCE = 0;
                        massEventInfo.ParentEvent = 0;
                        massEventInfo.Polarity = polarity;
                        eventList.Add(massEventInfo);
                    }
                    //SIM
                    else if (mode == 1)
                    {
                        int count = 0;
                        // A SIM event produces one entry per m/z with channels numbered from 1.
                        // For example, three m/z values yield channels 1, 2 and 3. EndMz and
                        // EndMzRaw stay 0 because each channel has a single m/z.
                        foreach (SimEventMzMIVILIA mz in evt.SimEvent.MzList)
                        {
                            GenericParam.MS.MassEventInfo massEventInfo = new GenericParam.MS.MassEventInfo();
                            massEventInfo.Segment = (short)(segment + 1);
                            massEventInfo.Event = (short)evt.EventNo;
                            massEventInfo.StartRt = (int)evt.StartTimeMsec;
                            massEventInfo.EndRt = (int)evt.EndTimeMsec;
                            massEventInfo.Channel = (short)(count + 1);
                            massEventInfo.AnalysisMode = (Data.AcqModes)mode;
                            massEventInfo.StartMz = (int)mz.Mz00001Unit;
                            massEventInfo.EndMz = 0;
                            massEventInfo.StartMzRaw = (int)mz.Mz00001Unit;
                            massEventInfo.EndMzRaw = 0;
                            massEventInfo.AcqModeMz = 0;
                            massEventInfo.CE = 0;
                            massEventInfo.MinCE = 0;
                            massEventInfo.MaxCE = 0;
                            massEventInfo.ParentEvent = 0;
                            massEventInfo.Polarity = polarity;
                            eventList.Add(massEventInfo);
                            count++;
                        }
                    }
                    else
                    {
                        // A mode that is neither scan, profile nor SIM stops the whole listing
                        // with E_FAIL.
                        return Data.IoModuleResult.E_FAIL;
                    }
                }
            }
            return result;
        }

        public override Data.IoModuleResult GetMassRawRange(ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            // segmentNo is not used, because the range is looked up by event number alone. The
            // result is always S_OK unless the call throws.
            _acqMethod.GetMassRange(out startMzRaw, out endMzRaw, eventNo);
            return Data.IoModuleResult.S_OK;
        }

        public override int GetMaxLoopTime()
        {
            // A fixed 0 is returned whatever the method contains.
            return 0;
        }
        
        public override Data.MzDisplayAccuracy GetMzDisplayAccuracy()
        {
            return Data.MzDisplayAccuracy.Unknown;
        }

        public override Data.IoModuleResult GetParameters(out string xmlInfo, Data.MassParams paramId)
        {
            xmlInfo = "";
            // paramId must carry MP_Method, MP_Interface or both. Otherwise xmlInfo stays empty
            // and E_INVALIDARG is returned.
            if((paramId & (Data.MassParams.MP_Method | Data.MassParams.MP_Interface)) == 0)
            {
                return Data.IoModuleResult.E_INVALIDARG;
            }

            Data.IoModuleResult result = Data.IoModuleResult.S_OK;
            // Each requested part is appended as its own XML document. With both flags set,
            // xmlInfo holds the MSParameter document followed directly by the MSInterface
            // document.
            StringBuilder xml = new StringBuilder();

            //MSParameter interior
            if( (paramId & Data.MassParams.MP_Method) != 0)
            {
                //MSParameter element
                XElement msParameter = new XElement("MSParameter", new XAttribute("Version", "1.0"));

                //Element AcqMode
                XElement acqModeXml = new XElement("AcqMode");
                // Segment numbers here run from 1 to segCount and are built into element names
                // such as Segment1 and Segment2.
                short segCount = (short)_acqMethod.EventList.Segments.Count();
                for (short i = 1; i <= segCount; i++)
                {
                    XElement segmentElement = new XElement("Segment" + i);

                    // The index is always within 1 and segCount here, so GetEventCount returns the
                    // real event count of that segment.
                    short evnetCount = GetEventCount(i);
                    for (short j = 1; j <= evnetCount; j++)
                    {
                        // The stored mode is cast to AcqModes and written by its enum name.
                        Data.AcqModes acqMode = (Data.AcqModes)_acqMethod.EventList.Segments[i-1][j-1].AcquisitionMode;
                        segmentElement.Add(new XElement("Event" + j, acqMode.ToString()));
                    }

                    acqModeXml.Add(segmentElement);
                }
                msParameter.Add(acqModeXml);

                //MSInterfaceParams element
                XElement msInterfaceParams = new XElement("MSInterfaceParam");
                msInterfaceParams.Add(new XElement("IonSourceTemp", _acqMethod.InstParam.IonSourceTempCelsius));
                msInterfaceParams.Add(new XElement("InterfaceTemp", _acqMethod.InstParam.InterfaceTempCelsius));
                msInterfaceParams.Add(new XElement("SolventCutTime", _acqMethod.InstParam.SolventCutTimeMsec));
                msInterfaceParams.Add(new XElement("DetectorVoltageMode", _acqMethod.InstParam.DetectorVoltageMode));
                // Only one voltage element is written, depending on whether the detector voltage
                // mode is Relative.
                if (_acqMethod.InstParam.DetectorVoltageMode == MIVILIA.DetectorVoltageMode.Relative)
                {
                    msInterfaceParams.Add(new XElement("RelDetectorVolage", _acqMethod.InstParam.RelativeDetectorVoltageKV));
                }
                else
                {
                    msInterfaceParams.Add(new XElement("AbsDetectorVoltage", _acqMethod.InstParam.AbsoluteDetectorVoltageKV));
                }
                msInterfaceParams.Add(new XElement("MicroScanWidth", _acqMethod.InstParam.MicroScanWidth00001Unit));
                msInterfaceParams.Add(new XElement("ThresholdIntensity", _acqMethod.InstParam.ThresholdIntensity));
                msParameter.Add(msInterfaceParams);

                //Segment
                Data.RangeAtoB segments = new Data.RangeAtoB(1, segCount);
                // The range built from 1 and segCount supplies 1-based segment numbers, which are
                // converted to 0-based list indexes below.
                foreach(short segmentIdx in segments)
                {
                    XElement segmentElement = new XElement("Segment");
                    segmentElement.SetAttributeValue("no", segmentIdx);

                    short eventCount = GetEventCount(segmentIdx);
                    Data.RangeAtoB events = new Data.RangeAtoB(1, eventCount);
                    //Event
                    foreach (short eventIdx in events) {
                        // The event's no attribute is the absolute EventNo, not the position
                        // inside the segment, so numbering follows EventNo across segments.
                        short eventNo = this.GetAbsoluteEventNo(segmentIdx, eventIdx);

                        XElement eventElement = new XElement("Event");
                        eventElement.SetAttributeValue("no", eventNo);

                        //AcqMode
                        Data.AcqModes acqMode = (Data.AcqModes)_acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].AcquisitionMode;
                        eventElement.Add(new XElement("AcqMode", acqMode.ToString()));

                        //StartTime
                        eventElement.Add(new XElement("StartTime", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].StartTimeMsec));

                        // EndTime
                        eventElement.Add(new XElement("EndTime", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].EndTimeMsec));

                        //compound name
                        eventElement.Add(new XElement("CompoundName", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].CompoundName));

                        //EventTime
                        eventElement.Add(new XElement("EventTime", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].EventTimeMsec / (double)1000));


                        // SIM events get one Channel element per m/z, numbered from 1. StartMz is
                        // divided by 10000; for example, a stored value of 1234560 is written as
                        // 123.456.
                        if(Data.AcqModes.SIM == acqMode)
                        {
                            int mzCount = _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].SimEvent.MzList.Count();
                            for (int channelIdx = 0; channelIdx < mzCount; channelIdx++)
                            {
                                XElement channelElement = new XElement("Channel");
                                channelElement.SetAttributeValue("no", channelIdx + 1);
                                // EndMz and CE are written as 0 for every SIM channel.
                                channelElement.Add( new XElement("StartMz", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].SimEvent.MzList[channelIdx].Mz00001Unit/(double)10000));
                                channelElement.Add( new XElement("EndMz", 0) /*SIM No EndMz*/);
                                channelElement.Add( new XElement("CE", 0));
                                eventElement.Add(channelElement);
                            }
                        }else if(Data.AcqModes.Scan == acqMode || Data.AcqModes.Profile == acqMode)
                        {
                            // Channel
                            XElement channelElement = new XElement("Channel");
                            // Scan and profile events get a single Channel numbered 0. StartMz and
                            // EndMz are divided by 10000, while the margin-added values and the
                            // scan speed are written unscaled. For example, a stored start of
                            // 500000 is written as 50.
                            channelElement.SetAttributeValue("no", 0);
                            channelElement.Add( new XElement("StartMz", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].ScanEvent.StartMz00001Unit/(double)10000));
                            channelElement.Add( new XElement("EndMz", _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].ScanEvent.EndMz00001Unit/(double)10000));
                            channelElement.Add( new XElement("CE", 0));
                            var scanP = _acqMethod.EventList.Segments[segmentIdx-1][eventIdx-1].CalculateScanParameters();
                            channelElement.Add(new XElement("StartMzWithMargin", scanP.StartMz00001UnitMarginWidthAdded));
                            channelElement.Add(new XElement("EndMzWithMargin", scanP.EndMz00001UnitMarginWidthAdded));
                            channelElement.Add(new XElement("ScanSpeed", scanP.ScanSpeedUpers));

                            eventElement.Add(channelElement);
                        }
                        segmentElement.Add(eventElement);
                    }

                    msParameter.Add(segmentElement);
                }

                //Add status to XML
                XDocument msParameterXDoc = new XDocument(msParameter);
                xml.Append(msParameterXDoc.ToString());
            }

            //MSInterface interior
            if ((paramId & Data.MassParams.MP_Interface) != 0)
            {
                // The stored object is fetched by its type name and cast directly. The cast throws
                // if the object has another type, and nothing here catches that.
                var gummInfoObject = (GummInformation.GummInformationObject)this._fileObj.GetLssStgObject(
                    "Calvetix.LabSolutions.IO.GummInformation.GummInformationObject"
                );
                gummInfoObject.GetMassInterfaceObj();

                //MSInterface element
                XElement msInterface = new XElement("MSInterface", new XAttribute("Version", "1.0"));

                // The MSInterface document written here contains only its root element with the
                // Version attribute.
                XDocument msInterfaceXDoc = new XDocument(msInterface);
                xml.Append(msInterfaceXDoc.ToString());
            }

            xmlInfo = xml.ToString();

            return result;

        }

        public override Data.Polarities GetPolarity(short segmentNo, short eventNo)
        {
            // Every segment and event is reported as Positive.
            return Data.Polarities.Positive;
        }

        public override Data.IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            qTransmissionMzWidth = 0;
            return Data.IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Nothing is parsed or stored, whatever xmlInfo holds.
        /// </summary>
        public override Data.IoModuleResult SetParameters(string xmlInfo, Data.MassParams paramId)
        {
            // Writing Method Parameters is Unsupported Files
            return Data.IoModuleResult.E_UNSUPPORTEDFILE;
        }
        #endregion

        #region [implement GCMassParamInterFace]

        /// <summary>
        /// Acquisition of segment number list matching with RT
        /// </summary>
        /// <param name="segmentList"> Segment number array array </param>
        /// <param name="rt"> RT </param>
        /// <returns> IoModuleResult </returns>
        internal override Data.IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, int rt)
        {
            // Item1 of the tuple is copied into a new list. The count in Item2 is not checked
            // here, unlike in RTimeToSegment.
            var segmentTuple = _acqMethod.ConvertSegmentFromRTime(rt);

            segmentList = new List<short>(segmentTuple.Item1);
            return Data.IoModuleResult.S_OK;
        }

        //Deserialize Mass Parameters
        internal override Data.IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
        {
            // Replaces any previously loaded method. If parsing throws, the exception propagates
            // and the device ID is not recomputed.
            _acqMethod = AcquisitionMethodMIVILIA.ParseFromByteArray(massParamBuf);
            // The device ID is recomputed on every load from the file object's mass type, not from
            // the parsed method.
            DeduceDeviceID();
            return Data.IoModuleResult.S_OK;
        }

        //Acquisition of Auto MS Type
        internal override short GetAutoMSType(short segmentNo, short eventNo)
        {
            // A fixed value is returned for every segment and event.
            return 1;// means CF type
        }

        // Get Collision Energy
        internal override int GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0)
        {
            return 0;
        }

        //Event count acquisition
        internal override short GetEventCount(short segmentNo)
        {
            // Only 1 to GetSegmentMax() is valid. With 3 segments, for example, 0 and 4 both give
            // 0.
            if(segmentNo <= 0 || segmentNo > GetSegmentMax())
            {
                return 0;
            }
            else
            {
                return (short)_acqMethod.EventList.Segments[segmentNo-1].Count();
            }
        }

        //Mass range acquisition (NominalAccuracy)
        internal override Data.IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
        {
            _acqMethod.GetMassRange(out startMz, out endMz, eventNo);
            return Data.IoModuleResult.S_OK;
        }

        // Acquisition of maximum number of events
        internal override UInt16 GetMaxEvents()
        {
            try
            {
                // Any exception, such as one before loading, yields 0. The cast to ushort keeps
                // only the low 16 bits of counts above 65535.
                return (ushort) _acqMethod.EventList.Events.Count;
            }
            catch
            {
                return 0;
            }
        }

        // Parent Event Number Acquisition
        internal override short GetParentEventNo(short segmentNo, short eventNo)
        {
            return 0;
        }

        // Period acquisition
        internal override int GetPeriod(short segmentNo, short eventIndex)
        {
            // Both numbers are checked as 1-based against the segment list and that segment's
            // events. Anything outside those ranges gives 0.
            if (0 < segmentNo && segmentNo <= _acqMethod.EventList.Segments.Count() && 0 < eventIndex && eventIndex <= _acqMethod.EventList.Segments[segmentNo-1].Count())
            {
                return (int)_acqMethod.EventList.Segments[segmentNo - 1][eventIndex - 1].EventTimeMsec;
            }
            else
            {
                return 0;
            }
        }
        
        //Segment number acquisition
        internal override short GetSegmentNo(short eventIndex)
        {
            short result = (short)_acqMethod.GetSegmentNo(eventIndex);
            // Non-positive segment numbers from the method are clamped to 0.
            return 0 < result ? result : (short) 0;
        }

        // Mass Transition Acquisition
        internal override Data.IoModuleResult GetTransition(out List<Data.MzTransition> transList, short segmentNo, short eventNo)
        {
            Data.IoModuleResult result = Data.IoModuleResult.S_OK;
            transList = new List<Data.MzTransition>();
            try {
                // eventNo is an absolute event number valid from 1 to GetMaxEvents(). segmentNo is
                // not used anywhere in this method.
                if(eventNo <= 0 || GetMaxEvents() < eventNo)
                {
                    result = Data.IoModuleResult.E_INVALIDARG;
                }
                else
                {
                    var ev = _acqMethod.EventList.GetEventByEventId(eventNo);
                    // If the lookup yields null, the call on it throws. The empty catch below then
                    // leaves result at S_OK with an empty list.
                    if(ev.IsSIM())
                    {
                        AcquisitionSimEventMIVILIA simEvent = ev.SimEvent;
                        int mzCount = simEvent.MzList.Count;
                        for(int i = 0; i < mzCount; i++)
                        {
                            Data.MzTransition mt = new Data.MzTransition();
                            mt.Channel = (short)(i + 1);
                            // The segment is resolved from the absolute event number, not from the
                            // segmentNo argument.
                            mt.Segment = (short)_acqMethod.GetSegmentNo(eventNo);
                            mt.Event = eventNo;
                            mt.StartMass = (int)simEvent.MzList[i].Mz00001Unit;
                            mt.StartMassRaw = mt.StartMass;
                            mt.EndMass = 0;
                            mt.EndMassRaw = 0;
                            mt.CE = 0;
                            transList.Add(mt);
                        }
                    }else if(ev.IsScan())
                    {
                        AcquisitionScanEventMIVILIA scanEvent = ev.ScanEvent;
                        Data.MzTransition mt = new Data.MzTransition();
                        mt.Channel = 0;
                        mt.Segment = (short)_acqMethod.GetSegmentNo(eventNo);
                        mt.Event = eventNo;
                        mt.StartMass = (int)scanEvent.StartMz00001Unit;
                        mt.StartMassRaw = mt.StartMass;
                        mt.EndMass = (int)scanEvent.EndMz00001Unit;
                        mt.EndMassRaw = mt.EndMass;
                        mt.CE = 0;
                        transList.Add(mt);
                    }
                }

            }
            catch
            {

            }

            return result;
        }

        // Existence of the event number
        internal override bool IsExistEvent(short segmentNo, short eventNo)
        {
            try{
                // Only the event number is checked. Any exception is reported as false.
                return _acqMethod.IsExistEvent(eventNo);
            }catch{
                return false;
            }
        }

        // Existence of the event number (RT)
        public override bool IsExistRtEvent(int rt, short eventNo)
        {
            List<short> segmentList = null;
            // ConvertSegmentFromRTime returns S_OK here. The loop can only end early through
            // IsExistSegmentEvent, which ignores the segment.
            var result = this.ConvertSegmentFromRTime(out segmentList, rt);

            if (Data.Tool.Succeeded(result))
            {
                foreach (var segmentNo in segmentList)
                {
                    if (IsExistSegmentEvent(segmentNo, eventNo))
                    {
                        return true;
                    }
                }
            }

            return false;

        }

        // Event number acquisition (absolute)
        internal short GetAbsoluteEventNo(short segmentNo, short eventIndex)
        {
            // Unlike most queries, this one checks for a null method. It returns 0 for every
            // invalid segment or event position.
            if (_acqMethod == null) {
                return 0;
            } else {
                if (segmentNo <= 0 || _acqMethod.EventList.Segments.Count() < segmentNo) {
                    return 0;
                } else if (eventIndex <= 0 || _acqMethod.EventList.Segments[segmentNo - 1].Count() < eventIndex) {
                    return 0;
                } else {
                    // The position inside the segment is mapped to the event's absolute EventNo.
                    return (Int16)_acqMethod.EventList.Segments[segmentNo - 1][eventIndex - 1].EventNo;
                }
            }
        }
        // Existence within a segment of event number
        internal override bool IsExistSegmentEvent(short segmentNo, short eventNo)
        {
            // Not supported since it is not possible to specify an event within the segment
            return IsExistEvent(segmentNo, eventNo);
        }

        // Is it supported?  (No device function is supported)
        public override bool IsSupported(UInt16 funcCode)
        {
            bool supported = false;

            // Both branches assign false, so every function code is reported as unsupported.
            if ((funcCode & 1) != 0)
            {
                supported = false;
            }
            else if ((funcCode & 2) != 0)
            {
                supported = false;
            }

            return supported;
        }

        internal override Data.IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            // Mass Parameter Serialization Not Implemented
            massParamBuf = null;
            // massParamBuf is left null alongside E_NOTIMPL.
            return Data.IoModuleResult.E_NOTIMPL;
        }


        #endregion

        #region ConnectChromatogram

        /// <summary>
        /// Get (Segment, Event) list that is the split number of the connected chromatogram
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="eventNo">Event number</param>
        /// <param name="startSegmentNo">Start Segment of The Connected Chromatogram</param>
        /// <param name="endSegmentNo">End Segment of The Connected Chromatogram</param>
        /// <param name="endScanRT">McRt at the end in the analysis data of the connected chromatogram</param>
        /// <param name="aryEvent">List of Segment and Event Numbers Split by the Connected Chromatogram</param>
        /// <returns>IoModuleResult</returns>
        public override Data.IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent)
        {
            // aryEvent is not touched.
            return Data.IoModuleResult.E_NOTIMPL;
        }

        #endregion

        #region NewEvent

        /// <summary>
        ///Get a new event number
        /// </summary>
        /// <param name="oldRT">RT before data reconfiguration</param>
        /// <param name="newRT">RT after data reconfiguration</param>
        /// <param name="oldEventNo">Event number before data rearrangement</param>
        /// <param name="newEventNo">Event number after data reconfiguration</param>
        /// <returns></returns>
        public override Data.IoModuleResult GetNewEventNo(int oldRT, int newRT, short oldEventNo, out short newEventNo)
        {
            // newEventNo is set to -1 before E_NOTIMPL is returned.
            newEventNo = -1;
            return Data.IoModuleResult.E_NOTIMPL;
        }

        // Segment start RT and end RT (segment number in)
        internal bool GetSegmentRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;

            UInt32 startRTUInt = 0;
            UInt32 endRTUInt = 0;
            // Reads the same analysis-time lookup as GetAnalysisTime, with the same
            // unsigned-to-int cast. The method returns true whenever it does not throw.
            _acqMethod.EventList.GetAnalysisTime(ref startRTUInt, ref endRTUInt, segmentNo);

            startRT = (int)startRTUInt;
            endRT = (int)endRTUInt;

            return true;
        }

        // RT is converted to the segment number
        internal bool RTimeToSegment(out short segmentNo, int rt)
        {
            segmentNo = 0;
            var segmentTuple = _acqMethod.ConvertSegmentFromRTime(rt);
            // A positive count in Item2 selects the first segment in Item1. Otherwise segmentNo
            // stays 0, and the method still returns true.
            if(0 < segmentTuple.Item2)
            {
                segmentNo = segmentTuple.Item1[0];
            }
            return true;
        }

        // Acquisition of maximum segment number
        internal int GetSegmentMax()
        {
            // Serves as the upper bound of valid 1-based segment numbers, for example in
            // GetEventCount.
            return _acqMethod.EventList.Segments.Count();
        }
        #endregion
        public override Data.IoModuleResult GetParentQtflDdaConfig(out GenericParam.MS.QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            // A new default configuration is returned together with E_UNSUPPORTEDFILE.
            parentQtflDdaConfig = new GenericParam.MS.QtflDdaConfig();
            return Data.IoModuleResult.E_UNSUPPORTEDFILE;
        }
    }
}
