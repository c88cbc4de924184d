using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Calvetix.SYLEDOR;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.GummInformation;
using Param = Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// TPFコンパクト用
    /// </summary>
    /// <seealso cref="Calvetix.LabSolutions.IO.MassParameters.MassParametersObject" />
    internal class LCMSCompactParametersObject : MassParametersObject
    {
        /// <summary>
        /// The device identifier
        /// </summary>
        protected DeviceIds _deviceID;

        /// <summary>
        /// The acq method
        /// </summary>
        AcquisitionMethod _acqMethod;

        /// <summary>
        /// Gets the device identifier.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        public override DeviceIds DeviceID
        {
            get
            {
                return this._deviceID;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is modified.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is modified; otherwise, <c>false</c>.
        /// </value>
        internal override bool IsModified
        {
            // Content is read-only here (SetParameters and SerializeMassParameters refuse), so
            // nothing can ever be marked modified.
            get { return false; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LCMSCompactParametersObject"/> class.
        /// </summary>
        public LCMSCompactParametersObject()
        {
            this._myStorageName = "";
            DeduceDeviceID();
            return;
        }

        /// <summary>
        /// Deduces the device identifier.
        /// </summary>
        internal void DeduceDeviceID()
        {
            // The device is fixed for this class, not read from the data.
            this._deviceID = DeviceIds.MSID_2050;
            return;
        }

        /// <summary>
        /// Determines whether this instance is readable.
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            // All query methods dereference the acquisition method without checks, so they need
            // DeserializeMassParameters to have succeeded first; this is the only guard.
            if (null != this._acqMethod)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calculates the dwell time.
        /// </summary>
        /// <param name="calcResult">The calculate result.</param>
        /// <param name="targetLoopTime">The target loop time.</param>
        /// <param name="isCorrected">if set to <c>true</c> [is corrected].</param>
        /// <returns></returns>
        public override IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            calcResult = CalculateResult.Success;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Gets the acquisition mode.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns></returns>
        public override AcqModes GetAcqMode(short segmentNo, short eventIndex)
        {
            // Segment and event are one-based positions here; anything outside the stored ranges
            // yields None instead of throwing.
            if (1 <= segmentNo && segmentNo <= this._acqMethod.EventList.Segments.Count &&
               1 <= eventIndex && eventIndex <= this._acqMethod.EventList.Segments[segmentNo - 1].Count)
            {
                // The indexer is used, so this addresses the event by its position in the segment,
                // not by its stored event number.
                AcquisitionEvent ev = this._acqMethod.EventList.Segments[segmentNo - 1][eventIndex - 1];
                if (ev.IsScan())
                {
                    return AcqModes.Scan;
                }
                else if (ev.IsSIM())
                {
                    return AcqModes.SIM;
                }
            }
            return AcqModes.None;
        }

        /// <summary>
        /// Gets the analysis time.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <returns></returns>
        public override IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo)
        {
            uint st = 0;
            uint ed = 0;
            // Segment range checking is left to the event list; this wrapper always reports S_OK
            // and narrows the unsigned times to int.
            this._acqMethod.EventList.GetAnalysisTime(ref st, ref ed, segmentNo);
            startTime = (int)st;
            endTime = (int)ed;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Gets the center precursor m/z.
        /// </summary>
        /// <param name="isCenterPrecursorMz">if set to <c>true</c> [is center precursor mz].</param>
        /// <returns></returns>
        public override IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            isCenterPrecursorMz = false;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Gets the compound key identifier from event no.
        /// </summary>
        /// <param name="keyId">The key identifier.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        public override IoModuleResult GetCompoundKeyIdFromEventNo(out uint keyId, short eventNo)
        {
            const IoModuleResult STATUS = IoModuleResult.S_OK;
            try
            {
                // The lookup is by event ID across the whole method, not within a segment; a
                // missing event or any exception gives key 0, and the status is S_OK either way.
                AcquisitionEvent ev = this._acqMethod.EventList.GetEventByEventId(eventNo);
                keyId = (uint)(ev == null ? 0 : ev.KeyId);
            }
            catch
            {
                keyId = 0;
            }
            return STATUS;
        }

        /// <summary>
        /// Gets the dwell time.
        /// </summary>
        /// <param name="minDwellTime">Minimum time of the dwell.</param>
        /// <param name="maxDwellTime">Maximum time of the dwell.</param>
        /// <returns></returns>
        public override IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Gets the event information.
        /// </summary>
        /// <returns></returns>
        public override IoModuleResult GetEventInfo(out List<Param.MS.MassEventInfo> eventList)
        {
            eventList = new List<Param.MS.MassEventInfo>();

            const IoModuleResult STATUS = IoModuleResult.S_OK;

            int seg_cnt = this._acqMethod.EventList.Segments.Count;
            for (short segNo = 0; segNo < seg_cnt; segNo++)
            {
                int ev_cnt = this._acqMethod.EventList.Segments.ElementAt(segNo).Count;
                for (short evIndex = 0; evIndex < ev_cnt; evIndex++)
                {
                    // Segments and events are enumerated with zero-based loop indices, but
                    // GetAcqMode takes one-based numbers, hence the +1 on both.
                    int modeChar = (int)GetAcqMode((short)(segNo + 1), (short)(evIndex + 1));
                    AcquisitionEvent ev = this._acqMethod.EventList.Segments.ElementAt(segNo).ElementAt(evIndex);
                    Polarity pol = ev.Polarity;

                    // Profile is accepted here together with Scan, although GetAcqMode as written
                    // only returns Scan, SIM or None.
                    if (modeChar == (int)AcqModes.Scan || AcqModes.Profile == (AcqModes)modeChar)
                    {
                        Param.MS.MassEventInfo info = new Param.MS.MassEventInfo();
                        info.Segment = (short)(segNo + 1);
                        info.Event = (short)ev.EventNo;
                        info.StartRt = (int)ev.StartTimeMsec;
                        info.EndRt = (int)ev.EndTimeMsec;
                        info.Channel = 0;
                        info.AnalysisMode = (AcqModes)modeChar;
                        // StartMz and EndMz carry the range with the margin width added, while the
                        // Raw fields keep the range as entered; both are in 0.0001 m/z units.
                        info.StartMz = (int)ev.ScanEvent.StartMz00001UnitMarginWidthAdded;
                        info.EndMz = (int)ev.ScanEvent.EndMz00001UnitMarginWidthAdded;
                        info.StartMzRaw = (int)ev.ScanEvent.StartMz00001Unit;
                        info.EndMzRaw = (int)ev.ScanEvent.EndMz00001Unit;
                        info.AcqModeMz = 0;
                        info.CE = 0;
                        info.MinCE = 0;
                        info.MaxCE = 0;
                        info.ParentEvent = 0;
                        info.Polarity = (Polarities)pol;

                        eventList.Add(info);
                    }
                    else if ((int)AcqModes.SIM == modeChar)
                    {
                        // Each SIM m/z in an event becomes its own entry, with channels numbered
                        // from 1 in list order; an event with an empty m/z list contributes no
                        // entries.
                        int channelIndex = 0;

                        foreach (SimEventMz simMz in ev.SimEvent.MzList)
                        {
                            Param.MS.MassEventInfo info = new Param.MS.MassEventInfo();
                            info.Segment = (short)(segNo + 1);
                            info.Event = (short)ev.EventNo;
                            info.StartRt = (int)ev.StartTimeMsec;
                            info.EndRt = (int)ev.EndTimeMsec;
                            info.Channel = (short)(channelIndex + 1);
                            info.AnalysisMode = (AcqModes)modeChar;
                            info.StartMz = (int)simMz.Mz00001Unit;
                            info.EndMz = 0;
                            info.StartMzRaw = (int)simMz.Mz00001Unit;
                            info.EndMzRaw = 0;
                            info.AcqModeMz = 0;
                            info.CE = 0;
                            info.MinCE = 0;
                            info.MaxCE = 0;
                            info.ParentEvent = 0;
                            info.Polarity = (Polarities)pol;

                            eventList.Add(info);

                            channelIndex++;
                        }
                    }
                    else
                    {
                        // An event that is neither scan nor SIM aborts the whole call with E_FAIL,
                        // and eventList keeps only the entries added before it.
                        return IoModuleResult.E_FAIL;
                    }

                }
            }

            return STATUS;
        }

        /// <summary>
        /// Gets the maximum loop time.
        /// </summary>
        /// <returns></returns>
        public override int GetMaxLoopTime()
        {
            return 0;
        }

        /// <summary>
        /// Gets the mz display accuracy.
        /// </summary>
        /// <returns></returns>
        public override MzDisplayAccuracy GetMzDisplayAccuracy()
        {
            return MzDisplayAccuracy.Unknown;
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <param name="xmlInfo">The XML information.</param>
        /// <param name="paramId">The parameter identifier.</param>
        /// <returns></returns>
        public override IoModuleResult GetParameters(out string xmlInfo, MassParams paramId)
        {
            xmlInfo = "";

            // Any request that asks for neither the acquisition method nor the interface settings
            // is rejected up front, so callers always get xmlInfo as an empty string together with
            // E_INVALIDARG rather than an empty success.
            if (0 == ((int)paramId & (int)(MassParams.AcqMethod | MassParams.GummInformation)))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult STATUS = IoModuleResult.S_OK;

            StringBuilder sbGetXMLInfo = new StringBuilder();

            if (0 != ((int)paramId & (int)MassParams.AcqMethod))
            {
                XElement xEle = new XElement("MSParameter", new XAttribute("Version", "1.0"));
                XElement xlAcqMode = new XElement("AcqMode");
                short segCnt = (short)this._acqMethod.EventList.Segments.Count;
                for (short nSeg = 1; nSeg <= segCnt; nSeg++)
                {
                    var xlSeg = new XElement("Segment" + nSeg);
                    var evCnt = GetEventCount(nSeg);
                    for (short nEv = 1; nEv <= evCnt; nEv++)
                    {
                        AcqModes amode = GetAcqMode(nSeg, nEv);
                        var ev_no = this._acqMethod.EventList.Segments[nSeg - 1][nEv - 1].EventNo;
                        // Element names are built from the stored event number, not the loop
                        // index, so two events sharing a number in one segment would produce
                        // duplicate element names.
                        xlSeg.Add(new XElement("Event" + ev_no, amode.ToString()));
                    }
                    xlAcqMode.Add(xlSeg);
                }
                xEle.Add(xlAcqMode);

                var xlPolarity = new XElement("Polarity");
                for (short i = 1; i <= segCnt; i++)
                {
                    var xlSeg = new XElement("Segment" + i);
                    var evCnt = GetEventCount(i);
                    for (short j = 1; j <= evCnt; j++)
                    {
                        var pol = GetPolarity(i, j);
                        var ev_no = this._acqMethod.EventList.Segments[i - 1][j - 1].EventNo;
                        xlSeg.Add(new XElement("Event" + ev_no, pol.ToString()));
                    }
                    xlPolarity.Add(xlSeg);
                }
                xEle.Add(xlPolarity);

                if (this._acqMethod.InstParam.DetectorVoltageMode == DetectorVoltageMode.Relative)
                {
                    xEle.Add(new XElement("DetectorVoltageMode", "Relative"));
                    xEle.Add(new XElement("RelDetectorVoltage", this._acqMethod.InstParam.RelativeDetectorVoltageKV));
                }
                else
                {
                    xEle.Add(new XElement("DetectorVoltageMode", "Absolute"));
                    xEle.Add(new XElement("AbsDetectorVoltage", this._acqMethod.InstParam.AbsoluteDetectorVoltageKV));
                }
                xEle.Add(new XElement("IsMzInput", this._acqMethod.InstParam.IsMzInput));
                // This third block repeats the mode and polarity per event in an attribute-based
                // layout ("Segment no=..."), alongside the older "SegmentN/EventN" element layout
                // above; consumers may read either, so both are written.
                foreach (var iSeg in new RangeAtoB(1, segCnt))
                {
                    short segNo = (short)iSeg;
                    var xlSeg = new XElement("Segment");
                    xlSeg.SetAttributeValue("no", segNo);
                    var evCnt = GetEventCount(segNo);
                    foreach (var iEv in new RangeAtoB(1, evCnt))
                    {
                        short evIndex = (short)iEv;
                        var xlEv = new XElement("Event");
                        xlEv.SetAttributeValue("no", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].EventNo);

                        AcqModes amode = GetAcqMode(segNo, evIndex);
                        xlEv.Add(new XElement("AcqMode", amode.ToString()));
                        xlEv.Add(new XElement("Polarity", GetPolarity(segNo, evIndex).ToString()));
                        xlEv.Add(new XElement("StartTime", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].StartTimeMsec));
                        xlEv.Add(new XElement("EndTime", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].EndTimeMsec));
                        // EventTime is converted from milliseconds to seconds, e.g. 500 ms is
                        // written as 0.5, while StartTime and EndTime stay in milliseconds.
                        xlEv.Add(new XElement("EventTime", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].EventTimeMsec / 1000.0));

                        var xlQarrayBias = new XElement("QarrayBias", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].QarrayV);
                        xlQarrayBias.SetAttributeValue("useTuningFile", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].IsAutoQarray ? "Yes" : "No");
                        xlEv.Add(xlQarrayBias);

                        if (AcqModes.SIM == amode)
                        {
                            var xlIntfVoltage = new XElement("InterfaceVoltage", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].InterfaceVoltageKV);
                            xlIntfVoltage.SetAttributeValue("useTuningFile", "No");
                            xlEv.Add(xlIntfVoltage);

                            xlEv.Add(new XElement("CompoundName", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].SimEvent.CompoundName));
                            xlEv.Add(new XElement("FormulaOrWeight", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].SimEvent.ChemicalFormulaOrMolecularWeight));
                            int simCnt = this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].SimEvent.MzList.Count;
                            for (int ichSim = 0; ichSim < simCnt; ichSim++)
                            {
                                var xlCh = new XElement("Channel");
                                xlCh.SetAttributeValue("no", (ichSim + 1));
                                // Stored m/z values are integers in units of 0.0001, so dividing
                                // by 10000.0 gives the display value, e.g. 1234567 becomes
                                // 123.4567.
                                xlCh.Add(new XElement("StartMz", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].SimEvent.MzList[ichSim].Mz00001Unit / 10000.0));
                                // SIM channels have a single m/z, so EndMz and CE are written as
                                // fixed zeros to keep the same channel shape as scan events.
                                xlCh.Add(new XElement("EndMz", 0));
                                xlCh.Add(new XElement("CE", 0));
                                xlCh.Add(new XElement("Adduct", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].SimEvent.MzList[ichSim].Adduct));
                                xlEv.Add(xlCh);
                            }
                        }
                        else if (AcqModes.Scan == amode || AcqModes.Profile == amode)
                        {
                            var xlIntfVoltage = new XElement("InterfaceVoltage", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].InterfaceVoltageKV);
                            xlIntfVoltage.SetAttributeValue("useTuningFile", "No");
                            xlEv.Add(xlIntfVoltage);

                            var xlCh = new XElement("Channel");
                            // A scan event is exported as one channel numbered 0, whereas SIM
                            // channels are numbered from 1; the same convention is used in
                            // GetEventInfo and GetTransition.
                            xlCh.SetAttributeValue("no", 0);
                            // The XML uses the raw scan range, not the margin-widened range that
                            // GetEventInfo reports as StartMz and EndMz.
                            xlCh.Add(new XElement("StartMz", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].ScanEvent.StartMz00001Unit / 10000.0));
                            xlCh.Add(new XElement("EndMz", this._acqMethod.EventList.Segments[segNo - 1][evIndex - 1].ScanEvent.EndMz00001Unit / 10000.0));
                            xlCh.Add(new XElement("CE", 0));
                            xlEv.Add(xlCh);
                        }

                        xlSeg.Add(xlEv);
                    }// for event
                    xEle.Add(xlSeg);
                }
                XDocument xmlDoc = new XDocument(xEle);
                sbGetXMLInfo.Append(xmlDoc.ToString());
            }

            if (0 != ((int)paramId & (int)MassParams.GummInformation))
            {
                // The interface settings are read from a separate storage object looked up by its
                // full type name, so renaming or moving GummInformationObject breaks this lookup;
                // the casts assume the file holds that object and a compact interface object.
                var gumObj = (GummInformationObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject");
                var intfObj = gumObj.GetMassInterfaceObj() as LCMSCompactInterfaceObject;
                IonizationType ioType = gumObj.GetIonizationType();
                XElement xEle = new XElement("MSInterface", new XAttribute("Version", "1.0"));

                xEle.Add(new XElement("Interface", ioType.ToString()));
                string systemName = gumObj.GetSystemName();
                xEle.Add(new XElement("SystemName", systemName.ToString()));

                var xlHgFlow = new XElement("HeatingGasFlow", intfObj.HeatingFlow);
                xlHgFlow.SetAttributeValue("useParameter", intfObj.UseHeatingGas != 0 ? "Yes" : "No");
                xEle.Add(xlHgFlow);

                var xlNgFlow = new XElement("NebulizingGasFlow", intfObj.NebulizeFlow);
                xEle.Add(xlNgFlow);

                var xlDgFlow = new XElement("DryingGasFlow", intfObj.DryingGasFlow);
                xlDgFlow.SetAttributeValue("useParameter", intfObj.UseDryingGas != 0 ? "Yes" : "No");
                xEle.Add(xlDgFlow);

                xEle.Add(new XElement("DLTemparature", intfObj.CdlTemp));
                xEle.Add(new XElement("DesolvationTemp", intfObj.DesolvationTempC));

                // The initial valve position comes from the acquisition method, not from the
                // interface object, so this branch still needs a method to have been deserialized
                // first.
                xEle.Add(new XElement("InitialValvePosition", this._acqMethod.InstParam.InitialValvePosition));

                XDocument xmlDoc = new XDocument(xEle);

                // When both parts are requested, the two XML documents are concatenated with a
                // newline between them, so the result is two root elements in one string and
                // cannot be loaded as a single XML document; callers must split it.
                if (0 < sbGetXMLInfo.Length)
                {
                    sbGetXMLInfo.Append(System.Environment.NewLine);
                }
                sbGetXMLInfo.Append(xmlDoc.ToString());
            }
            xmlInfo = sbGetXMLInfo.ToString();
            return STATUS;
        }

        /// <summary>
        /// Gets the polarity.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        public override Polarities GetPolarity(short segmentNo, short eventNo)
        {
            // Out-of-range positions, a null event and any exception all fall back to Positive, so
            // a Positive result does not prove the event exists.
            if (1 > segmentNo || segmentNo > this._acqMethod.EventList.Segments.Count ||
               1 > eventNo || eventNo > this._acqMethod.EventList.Segments[segmentNo - 1].Count)
            {
                return Polarities.Positive;
            }

            try
            {
                AcquisitionEvent ev = this._acqMethod.EventList.Segments.ElementAt(segmentNo - 1).ElementAt(eventNo - 1);
                if (null == ev)
                {
                    return Polarities.Positive;
                }
                // Any polarity other than Positive is reported as Negative.
                return ev.Polarity == Polarity.Positive ? Polarities.Positive : Polarities.Negative;
            }
            catch
            {
            }

            return Polarities.Positive;
        }

        /// <summary>
        /// Gets the q transmission mz width.
        /// </summary>
        /// <param name="qTransmissionMzWidth">Width of the q transmission mz.</param>
        /// <returns></returns>
        public override IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            qTransmissionMzWidth = 0;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Sets the parameters.
        /// </summary>
        /// <param name="xmlInfo">The XML information.</param>
        /// <param name="paramId">The parameter identifier.</param>
        /// <returns></returns>
        public override IoModuleResult SetParameters(string xmlInfo, MassParams paramId)
        {
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }

        /// <summary>
        /// Converts the segment from r time.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="rt">The rt.</param>
        /// <returns></returns>
        internal override IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, int rt)
        {
            var result = this._acqMethod.ConvertSegmentFromRTime(rt);
            segmentList = result.Item1;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Deserializes the mass parameters.
        /// </summary>
        /// <param name="massParamBuf">The mass parameter buf.</param>
        /// <returns></returns>
        internal override IoModuleResult DeserializeMassParameters(byte[] massParamBuf)
        {
            // Replaces any previously loaded method; whether the parser throws or returns null on
            // a bad buffer is left to the parser, and this always reports S_OK.
            this._acqMethod = AcquisitionMethod.ParseFromByteArray(massParamBuf);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Gets the type of the automatic ms.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        internal override short GetAutoMSType(short segmentNo, short eventNo)
        {
            return 1;
        }

        /// <summary>
        /// Gets the collision energy.
        /// </summary>
        /// <param name="SegmentNo">The segment no.</param>
        /// <param name="EventNo">The event no.</param>
        /// <param name="channel">The channel.</param>
        /// <returns></returns>
        internal override int GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0)
        {
            return 0;
        }

        /// <summary>
        /// Gets the event count.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <returns></returns>
        internal override short GetEventCount(short segmentNo)
        {
            // Returns 0 for an unknown segment, so loops bounded by this count simply do nothing.
            if (1 > segmentNo || segmentNo > this._acqMethod.EventList.Segments.Count)
            {
                return 0;
            }
            return (short)this._acqMethod.EventList.Segments[segmentNo - 1].Count;
        }

        /// <summary>
        /// Gets the mass range.
        /// </summary>
        /// <param name="startMz">The start mz.</param>
        /// <param name="endMz">The end mz.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        internal override IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
        {
            // The segment number is not used; the mass range is resolved from the event number
            // alone.
            this._acqMethod.GetMassRange(out startMz, out endMz, eventNo);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Gets the maximum event count.
        /// </summary>
        /// <returns></returns>
        internal override ushort GetMaxEvents()
        {
            return (ushort)this._acqMethod.EventList.GetMaxEvents();
        }

        /// <summary>
        /// Gets the parent event no.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        internal override short GetParentEventNo(short segmentNo, short eventNo)
        {
            return 0;
        }

        /// <summary>
        /// Gets the period.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns></returns>
        internal override int GetPeriod(short segmentNo, short eventIndex)
        {
            return 0;
        }

        /// <summary>
        /// Gets the segment number.
        /// </summary>
        /// <param name="eventIndex">Index of the event.</param>
        /// <returns></returns>
        internal override short GetSegmentNo(short eventIndex)
        {
            return (short)this._acqMethod.GetSegmentNo(eventIndex);
        }

        /// <summary>
        /// Gets the transition.
        /// </summary>
        /// <param name="transList">The trans list.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        internal override IoModuleResult GetTransition(out List<MzTransition> transList, short segmentNo, short eventNo)
        {
            const IoModuleResult STATUS = IoModuleResult.S_OK;
            transList = new List<MzTransition>();
            try
            {
                // Existence is checked by event number only; the segment bounds check is separate,
                // and the segment is then used only to fill the output fields.
                if (false == IsExistEvent(segmentNo, eventNo) || 1 > segmentNo || segmentNo > this._acqMethod.EventList.Segments.Count)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // The event is again fetched by ID across all segments, so eventNo is an event
                // number and not a position within the segment.
                AcquisitionEvent ev = this._acqMethod.EventList.GetEventByEventId(eventNo);
                if (ev.IsSIM())
                {
                    AcquisitionSimEvent simMz = ev.SimEvent;
                    var channel = simMz.MzList.Count;
                    for (var nIndex = 0; nIndex < channel; nIndex++)
                    {
                        MzTransition trans = new MzTransition();
                        trans.Channel = (short)(nIndex + 1);
                        trans.Segment = segmentNo;
                        trans.Event = eventNo;
                        trans.StartMass = (int)simMz.MzList[nIndex].Mz00001Unit;
                        trans.StartMassRaw = trans.StartMass;
                        trans.EndMass = 0;
                        trans.EndMassRaw = 0;
                        trans.CE = 0;
                        transList.Add(trans);

                    }
                }
                else if (ev.IsScan())
                {
                    var scanMz = ev.ScanEvent;
                    MzTransition trans = new MzTransition();
                    // A scan gives one transition with channel 0 and the raw (margin-free) range;
                    // SIM gives one per m/z, starting at channel 1.
                    trans.Channel = 0;
                    trans.Segment = segmentNo;
                    trans.Event = eventNo;
                    trans.StartMass = (int)scanMz.StartMz00001Unit;
                    trans.StartMassRaw = trans.StartMass;
                    trans.EndMass = (int)scanMz.EndMz00001Unit;
                    trans.EndMassRaw = trans.EndMass;
                    trans.CE = 0;
                    transList.Add(trans);
                }
            }
            catch
            {
            }

            return STATUS;
        }

        /// <summary>
        /// Determines whether [is exist event] [the specified segment no].
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        internal override bool IsExistEvent(short segmentNo, short eventNo)
        {
            try
            {
                // Segment number is ignored, and any exception, including one from an unloaded
                // method, is treated as the event not existing.
                return this._acqMethod.IsExistEvent(eventNo);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether [is exist rt event] [the specified rt].
        /// </summary>
        /// <param name="rt">The rt.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        public override bool IsExistRtEvent(int rt, short eventNo)
        {
            List<short> seg_list;
            // A retention time can lie in several segments, so the event counts as present if any
            // of those segments contains it.
            if (Tool.Succeeded(this.ConvertSegmentFromRTime(out seg_list, rt)))
            {
                foreach (var seg in seg_list)
                {
                    if (true == this.IsExistSegmentEvent(seg, eventNo))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Converts the group from segment.
        /// </summary>
        /// <param name="seg">The seg.</param>
        /// <param name="ev">The ev.</param>
        /// <returns></returns>
        internal short ConvertGroupFromSegment(short seg, short ev)
        {
            short grp = 0;
            if (1 > seg || seg > this._acqMethod.EventList.Segments.Count)
            {
                return grp;
            }

            // Converts a segment-relative event position to a position counted across all
            // segments, e.g. with segments of 3 and 2 events, segment 2 event 1 gives 4; an
            // invalid segment gives 0.
            for(var nIndex = 0; nIndex<seg-1;nIndex++)
            {
                grp += (short)this._acqMethod.EventList.Segments[nIndex].Count;
            }
            grp += ev;
            return grp;
        }

        /// <summary>
        /// Determines whether [is exist segment event] [the specified segment no].
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        internal override bool IsExistSegmentEvent(short segmentNo, short eventNo)
        {
            return this.IsExistEvent(segmentNo, eventNo);
        }

        /// <summary>
        /// Determines whether the specified function code is supported.
        /// </summary>
        /// <param name="funcCode">The function code.</param>
        /// <returns></returns>
        public override bool IsSupported(ushort funcCode)
        {
            bool ret = false;

            // Both checks set false, as does the fallthrough, so every function code is reported
            // unsupported; the branches only name the codes involved.
            if ((int)E_MS_FUNC_CODE.COLLISION_ENERGY == (funcCode & (int)E_MS_FUNC_CODE.COLLISION_ENERGY))
            {
                ret = false;
            }
            else if ((int)E_MS_FUNC_CODE.SIM_MRM == (funcCode & (int)E_MS_FUNC_CODE.SIM_MRM))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Serializes the mass parameters.
        /// </summary>
        /// <param name="massParamBuf">The mass parameter buf.</param>
        /// <returns></returns>
        internal override IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            massParamBuf = null;
            return IoModuleResult.E_NOTIMPL;
        }
        /// <summary>
        /// Gets the connect chromatogram event information.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <param name="startSegmentNo">Start of the segment no.</param>
        /// <param name="endSegmentNo">The end segment no.</param>
        /// <param name="endScanRT">The end scan rt.</param>
        /// <param name="aryEvent">The ary event.</param>
        /// <returns></returns>
        public override IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Gets the new event no.
        /// </summary>
        /// <param name="oldRT">The old rt.</param>
        /// <param name="newRT">The new rt.</param>
        /// <param name="oldEventNo">The old event no.</param>
        /// <param name="newEventNo">The new event no.</param>
        /// <returns></returns>
        public override IoModuleResult GetNewEventNo(int oldRT, int newRT, short oldEventNo, out short newEventNo)
        {
            newEventNo = -1;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Gets the segment rtime.
        /// </summary>
        /// <param name="startRT">The start rt.</param>
        /// <param name="endRT">The end rt.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <returns></returns>
        internal bool GetSegmentRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;
            if(1 > segmentNo || segmentNo > this.GetSegmentMax())
            {
                return false;
            }
            // Segment times are taken from the first event in the segment, which assumes every
            // segment has at least one event and that its events share the same time window.
            startRT = (int)this._acqMethod.EventList.Segments[segmentNo - 1][0].StartTimeMsec;
            endRT = (int)this._acqMethod.EventList.Segments[segmentNo - 1][0].EndTimeMsec;
            return true;
        }

        /// <summary>
        /// Rtimes to segment.
        /// </summary>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="rt">The rt.</param>
        /// <returns></returns>
        internal bool RTimeToSegment(out short segmentNo, int rt)
        {
            // The result is one-based; when no segment contains rt, the method returns false and
            // segmentNo is left at segment count plus one, so it must not be used.
            segmentNo = 1;
            foreach (List<AcquisitionEvent> seg in this._acqMethod.EventList.Segments)
            {
                // Both ends are inclusive, so a time on a shared boundary matches the earlier
                // segment.
                if (seg[0].StartTimeMsec <= rt && rt <= seg[0].EndTimeMsec)
                {
                    return true;
                }
                segmentNo++;
            }
            return false;
        }

        /// <summary>
        /// Gets the segment maximum.
        /// </summary>
        /// <returns></returns>
        internal int GetSegmentMax()
        {
            return this._acqMethod.EventList.Segments.Count;
        }

        /// <summary>
        /// Gets the parent QTFL DDA configuration.
        /// </summary>
        /// <param name="parentQtflDdaConfig">The parent QTFL DDA configuration.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <param name="eventNo">The event no.</param>
        /// <returns></returns>
        public override IoModuleResult GetParentQtflDdaConfig(out Param.MS.QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            //親Qtfl取得
            parentQtflDdaConfig = new Param.MS.QtflDdaConfig();
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
    }
}
