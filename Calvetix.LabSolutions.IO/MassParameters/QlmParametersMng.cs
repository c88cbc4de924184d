/*
 * Parses a binary block of mass-spectrometer acquisition settings into an SQlmMsParam: a fixed
 * header, then, when a gate word is non-zero, EscanGroupMax scan-group records, each followed by
 * its SIM channel records. DeserializeMassParameters must run first, because every query
 * dereferences _msPrm, which stays null until then. The queries rebuild a segment/event view by
 * walking EscanPrmList in order: a new segment starts where a record's timing differs from its
 * neighbour's, and events are the records within one segment, numbered from 1. Some walks compare
 * StartTime only (GetSegmentMax, GetEventCount, GetAnalysisTime, the period sum), while others
 * compare StartTime or EndTime (GetAcqMode, GetPolarity, ConvertGroupFromSegment, GetMassRange,
 * GetTransition, ConvertSegmentFromGroup). GetParameters and GetEventInfo combine these walks to
 * report every event as XML or as MassEventInfo entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.GummInformation;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// Holds one parsed parameter block together with the file object it came from, and answers
    /// segment, event and group questions over it. Most queries are virtual.
    /// </summary>
    internal class QlmParametersMng
    {
        /// <summary>
        /// Highest stream version whose scan-group records are parsed and that IsReadable accepts.
        /// </summary>
        protected const int READABLE_VERSION = 2;
        /// <summary>
        /// Bits tested against a scan group's ProcessFlag. When PM_PLUS is set, GetPolarity reports
        /// Negative; when it is clear, Positive.
        /// </summary>
        private const uint PM_PLUS = 0x00000004;
        private const uint PM_SIM = 0x00000008;
        /// <summary>
        /// PM_PROFILE and PM_SIM decide the per-event mode in MixScan acquisitions. PM_PROFILE is
        /// tested first, so it wins when both bits are set.
        /// </summary>
        private const uint PM_PROFILE = 0x00000010;
        /// <summary>
        /// The *_LIMIT bits feed the useTuningFile/useInitialValue attributes of scan-mode
        /// channels. The bits without the suffix feed the same attributes for SIM channels.
        /// </summary>
        private const uint PM_DL_BIAS_LIMIT = 0x00000040;
        private const uint PM_QRF_TUNING_LIMIT = 0x00002000;
        private const uint PM_QDC_INITIAL_LIMIT = 0x00008000;
        private const uint PM_DL_BIAS = 0x00040000;
        private const uint PM_QRF_TUNING = 0x00200000;
        private const uint PM_QDC_INITIAL = 0x00800000;
        /// <summary>
        /// Bits of the function code passed to IsSupported.
        /// </summary>
        private const int FUNC_SCAN = 0x0001;
        private const int FUNC_SIM = 0x0002;
        private FileObject _fileObj = null;
        /// <summary>
        /// Parsed parameters. This is null until DeserializeMassParameters runs, and EscanPrmList
        /// is indexed by record position (group number minus 1).
        /// </summary>
        protected SQlmMsParam _msPrm = null;
        /// <summary>
        /// Starts at -1 so IsReadable reports false before any stream has been read.
        /// </summary>
        protected Int32 _streamVersion = -1;

        internal QlmParametersMng(FileObject fileObj)
        {
            this._fileObj = fileObj;
        }
        internal bool IsReadable()
        {
            // Accepts versions 0 to 2 inclusive. A version word above int.MaxValue becomes
            // negative through the Int32 cast at deserialization (0xFFFFFFFF gives -1) and is
            // rejected here.
            return (0 <= this._streamVersion && this._streamVersion <= READABLE_VERSION);
        }
        /// <summary>
        /// Reads the block sequentially from the reader's current position, so the reader must be
        /// positioned at the version word. On any exception the partly filled _msPrm is kept and
        /// E_UNSUPPORTEDFILE is returned.
        /// </summary>
        internal virtual IoModuleResult DeserializeMassParameters(System.IO.BinaryReader reader)
        {
            var ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                this._streamVersion = READABLE_VERSION;
                // The unsigned version word is cast to Int32 and overwrites the preset value.
                this._streamVersion = (Int32)reader.ReadUInt32();
                this._msPrm = new SQlmMsParam();
                // Eight consecutive Int16 header fields (16 bytes) follow the 4-byte version word.
                // EscanGroupMax among them sets how many group records are read below.
                this._msPrm.Inlet = reader.ReadInt16();
                this._msPrm.IsMode = reader.ReadInt16();
                this._msPrm.Polarity = reader.ReadInt16();
                this._msPrm.AcqMode = (AcqModes)reader.ReadInt16();
                this._msPrm.TpFlag = reader.ReadInt16();
                this._msPrm.EscanGroupMax = reader.ReadInt16();
                this._msPrm.HpmfGroupMax = reader.ReadInt16();
                this._msPrm.ProfileGroupMax = reader.ReadInt16();
                this._msPrm.SolvcutT = reader.ReadInt32();
                this._msPrm.MspramMode = reader.ReadInt16();
                this._msPrm.InitialValvePosition = reader.ReadUInt16();
                this._msPrm.MzDisplayAccuracy = (MzDisplayAccuracy)reader.ReadInt16();
                // Skips 18 unread header bytes. This puts the gate word at byte offset 48: 4
                // version + 16 Int16 fields + 4 SolvcutT + 6 for the three trailing Int16s + 18
                // skipped.
                reader.ReadBytes(6);
                reader.ReadBytes(4);
                reader.ReadBytes(4);
                reader.ReadBytes(4);
                // A zero gate word leaves EscanPrmList empty but still returns S_OK. The
                // segment/event walks index EscanPrmList up to EscanGroupMax, so they depend on
                // the list having been filled here.
                if (0 <reader.ReadUInt32())
                { 
                    // Group records are parsed for stream versions 0 through READABLE_VERSION.
                    if (this._streamVersion == 0 || 1 == this._streamVersion || READABLE_VERSION == this._streamVersion)
                    {
                        // A zero or negative EscanGroupMax reads no records.
                        for (Int16 i = 0; i < this._msPrm.EscanGroupMax; i++)
                        {
                            var escanParam = new SQlmEscanParam();
                            this.DeserializeEscanParam(reader, escanParam);
                            this._msPrm.EscanPrmList.Add(escanParam);
                        }
                    }
                }
                // Reached only when every read succeeded. An EndOfStreamException from a short
                // stream drops into the empty catch and leaves E_UNSUPPORTEDFILE.
                ret = IoModuleResult.S_OK;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Reads one 88-byte fixed group record, then SimChMax channel records of 36 bytes each. A
        /// group with SimChMax = 3 therefore consumes 88 + 3 × 36 = 196 bytes.
        /// </summary>
        private void DeserializeEscanParam(System.IO.BinaryReader reader, SQlmEscanParam escanParam)
        {
            escanParam.StartTime = reader.ReadInt32();
            escanParam.EndTime = reader.ReadInt32();
            escanParam.Period = reader.ReadInt32();
            escanParam.ScanTime = reader.ReadInt32();
            escanParam.LowerLimitMassRaw = reader.ReadInt32();
            escanParam.UpperLimitMassRaw = reader.ReadInt32();
            // The raw limits are kept alongside converted values. The result of
            // Tool.ConvertToInstPrecisionMass is truncated to Int32 by the cast.
            escanParam.LowerLimitMass = (Int32)(Tool.ConvertToInstPrecisionMass(escanParam.LowerLimitMassRaw));
            escanParam.UpperLimitMass = (Int32)(Tool.ConvertToInstPrecisionMass(escanParam.UpperLimitMassRaw));
            escanParam.ScanDirection = reader.ReadUInt16();
            escanParam.ThresholdIntensity = reader.ReadUInt16();
            escanParam.DetHv = reader.ReadInt16();
            escanParam.ProbeHv = reader.ReadInt16();
            // SimChMax, read here, later drives the channel loop at the end of this method, so it
            // must be read before that loop.
            escanParam.SimChMax = reader.ReadUInt16();
            escanParam.DetMode = reader.ReadUInt16();
            escanParam.AnalMode = reader.ReadUInt16();
            escanParam.MicroScanWidth = reader.ReadUInt16();
            escanParam.DataNo = reader.ReadUInt32();
            escanParam.StartRf = reader.ReadUInt16();
            escanParam.Drf = reader.ReadInt16();
            escanParam.CdlVolt = reader.ReadInt16();
            escanParam.DefUpper = reader.ReadInt16();
            escanParam.DefLower = reader.ReadInt16();
            escanParam.DefLeft = reader.ReadInt16();
            escanParam.DefRight = reader.ReadInt16();
            escanParam.QpPlate1Volt = reader.ReadInt16();
            escanParam.QpPlate2Volt = reader.ReadInt16();
            escanParam.QpPlate3Volt = reader.ReadInt16();
            escanParam.QpPlateRf = reader.ReadInt16();
            reader.ReadBytes(2); // Reserve for alignment
            escanParam.DispMax = reader.ReadInt16();
            escanParam.AppiIonizationMode = reader.ReadUInt16();
            escanParam.MainrodScanMode = reader.ReadUInt16();
            reader.ReadBytes(10); // Reserve
            // ProcessFlag is the last fixed field, at offset 84 of the record. The PM_* bits
            // tested elsewhere come from it.
            escanParam.ProcessFlag = reader.ReadUInt32();
            for (int i = 0; i < escanParam.SimChMax; i++ )
            {
                var simch = new SQlmSimCh();
                this.DeserializeSimCh(reader, simch);
                escanParam.SimChParamList.Add(simch);
            }
        }

        /// <summary>
        /// Reads one 36-byte SIM channel record. SimMass is derived from SimMassRaw in the same way
        /// as the group mass limits.
        /// </summary>
        private void DeserializeSimCh(System.IO.BinaryReader reader, SQlmSimCh simCh)
        {
            simCh.SimMassRaw = reader.ReadInt32();
            simCh.SimMass = (Int32)(Tool.ConvertToInstPrecisionMass(simCh.SimMassRaw));
            simCh.SimRf = reader.ReadUInt16();
            simCh.MicroScanWidth = reader.ReadUInt16();
            simCh.SimSamplingTime = reader.ReadUInt16();
            reader.ReadBytes(2); // Reserve for alignment
            simCh.SimBase = reader.ReadInt32();
            simCh.ProcessFlag = reader.ReadUInt16();
            simCh.CdlVolt = reader.ReadInt16();
            simCh.QarrayRf = reader.ReadInt16();
            simCh.QarrayDc = reader.ReadInt16();
            reader.ReadBytes(12); // Reserve
        }
        /// <summary>
        /// Refer to CMassI::GetEventCount
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        internal virtual Int16 GetEventCount(Int16 segmentNo)
        {
            // A Profile acquisition is treated as one segment with one event, whatever the records
            // hold.
            if(AcqModes.Profile == this._msPrm.AcqMode )
            {
                return 1;
            }
            // The counter starts at 0 and the first record raises it to 1, so segments are
            // numbered from 1. Records whose StartTime equals the previous record's add events to
            // the current segment. With StartTimes [0, 0, 500, 500, 500], segment 1 has 2 events
            // and segment 2 has 3.
            Int16 segment = 0;
            Int16 retval = 0;
            for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
            {
                if ((0 != i) && this._msPrm.EscanPrmList[i ].StartTime == this._msPrm.EscanPrmList[i - 1 ].StartTime)
                {
                    if (segmentNo == segment)
                    {
                        retval++;
                    }
                }
                else
                {
                    segment++;
                    if (segmentNo == segment)
                    {
                        retval++;
                    }
                    else if (segmentNo < segment)
                    {
                        // Stops once the walk has passed the requested segment. A segment number
                        // beyond the last segment returns 0.
                        break;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Sums the event counts of segments 1 to GetSegmentMax. Outside Profile mode this equals
        /// the number of records. Profile mode gives 1.
        /// </summary>
        internal virtual UInt16 GetMaxEvents()
        {
            UInt16 maxevents = 0;
            var segmentsMax = this.GetSegmentMax();
            for (Int16 segment = 0; segment < segmentsMax; segment++)
            {
                var maxevent = this.GetEventCount((Int16)(1 + segment));
                maxevents += (UInt16)maxevent;
            }
            return maxevents;
        }
        /// <summary>
        /// Refer to CMassI::GetSegmentMax
        /// </summary>
        /// <returns></returns>
        internal Int16 GetSegmentMax()
        {
            // Counts records whose StartTime differs from the preceding record's. Only adjacent
            // records are compared, so StartTimes [0, 500, 0] give 3 segments.
            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                return 1;
            }
            Int16 segmentNo = 0;
            for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
            {
                if ((0 == i) || this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i - 1].StartTime)
                {
                    segmentNo++;
                }
            }
            return segmentNo;
        }

        /// <summary>
        /// Profile, None and SIM apply to the whole acquisition and are returned for any segment
        /// and event. Only MixScan resolves a mode per event. Any other mode returns Scan.
        /// </summary>
        internal virtual AcqModes GetAcqMode(Int16 segmentNo, Int16 eventNo)
        {
            if ((AcqModes.Profile == this._msPrm.AcqMode) || (AcqModes.None == this._msPrm.AcqMode) || (AcqModes.SIM == this._msPrm.AcqMode))
            {
                return this._msPrm.AcqMode;
            }
            if (AcqModes.MixScan == this._msPrm.AcqMode)
            {
                // This is the shared walk: the segment and event counters both start at 1, and the
                // match is tested before advancing. A boundary occurs where StartTime or EndTime
                // differs from the next record's. For records A(0–500), B(0–500), C(500–900), the
                // pair (2,1) resolves to C after A→B raises the event to 2 and B→C starts segment
                // 2.
                var segment = (Int16)1;
                var eventindex = (Int16)1;
                for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
                {
                    if ((segment == segmentNo) && (eventindex == eventNo))
                    {
                        var flag = this._msPrm.EscanPrmList[i].ProcessFlag;
                        //Profile scan.
                        if ((flag & PM_PROFILE) != 0) { return AcqModes.Profile; }
                        //Not SIM, so Scan mode.
                        if ((flag & PM_SIM) == 0) { return AcqModes.Scan; }
                        return AcqModes.SIM;
                    }

                    // The last record has no successor, so no boundary test or event increment is
                    // made for it.
                    if (i < (this._msPrm.EscanGroupMax - 1))
                    {
                        if ((this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i + 1].StartTime) || (this._msPrm.EscanPrmList[i].EndTime != this._msPrm.EscanPrmList[i + 1].EndTime))
                        {

                            segment++;
                            if (segmentNo < segment)
                            {
                                // The walk has passed the requested segment without a match, so
                                // the default Scan is returned.
                                break;
                            }
                            eventindex = 1;
                            continue;
                        }
                    }
                    if (i != (this._msPrm.EscanGroupMax - 1))
                    {
                        eventindex++;
                    }
                }
                return AcqModes.Scan;
            }
            return AcqModes.Scan;
        }

        /// <summary>
        /// CMassI::GetParameters(_T(""), &strXml, flags);
        /// </summary>
        /// <param name="xmlInfo"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        internal virtual IoModuleResult GetParameters(out string xmlInfo, MassParams paramId)
        {
            // The output is empty when the flags request neither part.
            xmlInfo = "";
            // paramId is a bit set. MassParameter and MassInterface can be requested together, and
            // each selected bit adds its own XML document to the output.
            if (0 == (((int)MassParams.MassParameter | (int)MassParams.MassInterface) & (int)paramId))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var ret = IoModuleResult.S_OK;
            var outfo = new StringBuilder();

            if (0 != ((int)MassParams.MassParameter & (int)paramId))
            {
                var doc = new XElement("MSParameter", new XAttribute("Version", "1.0"));

                var segmentMax = this.GetSegmentMax();
                // Segments and events are enumerated through RangeAtoB from 1, with counts taken
                // from the StartTime-only walks. Each event is then mapped to a record through
                // ConvertGroupFromSegment.
                foreach (var segment in new RangeAtoB(1, segmentMax)) ///segmentNo
                {
                    var el1 = new XElement("Segment");
                    el1.SetAttributeValue("no", segment);

                    var eventCount = this.GetEventCount((Int16)segment);
                    foreach (var eventNo in new RangeAtoB(1, eventCount))
                    {
                        var group = this.ConvertGroupFromSegment((Int16)segment, (Int16)eventNo);
                        var eventMax = this._msPrm.EscanPrmList.Count;
                        // A group of 0 (no record found) or beyond the list is skipped, so that
                        // segment gets no Event element.
                        if (0 < group && group <= eventMax)
                        {
                            var el2 = new XElement("Event");
                            el2.SetAttributeValue("no", eventNo);

                            var acqmode = this.GetAcqMode((Int16)segment, (Int16)eventNo);
                            el2.Add(new XElement("AcqMode", acqmode.ToString()));
                            el2.Add(new XElement("Polarity", this.GetPolarity((Int16)segment, (Int16)eventNo).ToString()));

                            el2.Add(new XElement("EventTime", (this._msPrm.EscanPrmList[group - 1].Period / (double)1000))); //Millisecond
                            el2.Add(new XElement("StartTime", this._msPrm.EscanPrmList[group - 1].StartTime));
                            el2.Add(new XElement("EndTime", this._msPrm.EscanPrmList[group - 1].EndTime));

                            // DetHv is divided by 1000. In Absolute mode the magnitude is written,
                            // so -1500 becomes 1.5. In Relative mode the sign is kept, giving
                            // -1.5.
                            if (0 == this._msPrm.EscanPrmList[group - 1].DetMode)
                            {
                                el2.Add(new XElement("DetectorVoltageMode", "Absolute"));
                                el2.Add(new XElement("AbsDetectorVoltage", Math.Abs(this._msPrm.EscanPrmList[group - 1].DetHv / (double)1000)));
                            }
                            else
                            {
                                el2.Add(new XElement("DetectorVoltageMode", "Relative"));
                                el2.Add(new XElement("RelDetectorVoltage", (this._msPrm.EscanPrmList[group - 1].DetHv / (double)1000)));
                            }

                            // SIM events write the probe voltage and then one Channel element per
                            // SIM channel, numbered from 1.
                            if (AcqModes.SIM == acqmode) //SIM
                            {
                                var interfaceVoltage = new XElement("InterfaceVoltage", (this._msPrm.EscanPrmList[group - 1].ProbeHv / (double)1000));
                                interfaceVoltage.SetAttributeValue("useTuningFile", (this._msPrm.EscanPrmList[group - 1].IsUseTuningHvProbeForSIM ? "Yes" : "No"));
                                el2.Add(interfaceVoltage);

                                var simch = this._msPrm.EscanPrmList[group - 1].SimChMax;
                                // MicroScanWidth is taken from channel 0 divided by 100. It is
                                // therefore written only when the group has at least one channel.
                                if (0 < simch)
                                {
                                    el2.Add(
                                        new XElement("MicroScanWidth", (this._msPrm.EscanPrmList[group - 1].SimChParamList[0].MicroScanWidth / (double)100))
                                        );
                                }
                                for (int item = 0; item < simch; item++)
                                {
                                    var el3 = new XElement("Channel");
                                    el3.SetAttributeValue("no", item + 1);
                                    // SimMass is divided by 10000, so 1234567 is written as
                                    // 123.4567.
                                    el3.Add(new XElement("StartMz", (this._msPrm.EscanPrmList[group - 1].SimChParamList[item].SimMass / (double)10000)));

                                    // Channel voltages are in tenths and are divided by 10. The
                                    // attribute flags come from the group's ProcessFlag, not the
                                    // channel's, so every channel of one event shows the same
                                    // Yes/No values.
                                    var tempel = new XElement("QarrayDCVoltage", (this._msPrm.EscanPrmList[group - 1].SimChParamList[item].QarrayDc / (double)10));
                                    tempel.SetAttributeValue("useInitialValue",
                                                            ((this._msPrm.EscanPrmList[group - 1].ProcessFlag & PM_QDC_INITIAL) != 0) ? "Yes" : "No");
                                    el3.Add(tempel);

                                    tempel = new XElement("QarrayRFVoltage", (this._msPrm.EscanPrmList[group - 1].SimChParamList[item].QarrayRf / (double)10));
                                    tempel.SetAttributeValue("useTuningFile",
                                                            ((this._msPrm.EscanPrmList[group - 1].ProcessFlag & PM_QRF_TUNING) != 0) ? "Yes" : "No");
                                    el3.Add(tempel);

                                    tempel = new XElement("DLBias", (this._msPrm.EscanPrmList[group - 1].SimChParamList[item].CdlVolt / (double)10));//V
                                    tempel.SetAttributeValue("useTuningFile",
                                                            ((this._msPrm.EscanPrmList[group - 1].ProcessFlag & PM_DL_BIAS) != 0) ? "Yes" : "No");
                                    el3.Add(tempel);

                                    el2.Add(el3);
                                }
                            }
                            else if ((AcqModes.None == acqmode) || (AcqModes.Profile == acqmode)) //SCAN
                            {
                                var interfaceVoltage = new XElement("InterfaceVoltage", (this._msPrm.EscanPrmList[group - 1].ProbeHv / (double)1000));
                                interfaceVoltage.SetAttributeValue("useTuningFile", (this._msPrm.EscanPrmList[group - 1].IsUseTuningHvProbeForScan ? "Yes" : "No"));
                                el2.Add(interfaceVoltage);

                                var el3 = new XElement("Channel");
                                el3.SetAttributeValue("no", 0);
                                el3.Add(new XElement("StartMz", (this._msPrm.EscanPrmList[group - 1].LowerLimitMass / (double)10000)));
                                el3.Add(new XElement("EndMz", (this._msPrm.EscanPrmList[group - 1].UpperLimitMass / (double)10000)));

                                // QpPlate3Volt is reported as the Q-array DC voltage and QpPlateRf
                                // as the Q-array RF voltage, both in tenths.
                                var tempel = new XElement("QarrayDCVoltage", (this._msPrm.EscanPrmList[group - 1].QpPlate3Volt / (double)10));
                                tempel.SetAttributeValue("useInitialValue", ((this._msPrm.EscanPrmList[group - 1].ProcessFlag & PM_QDC_INITIAL_LIMIT) != 0 ? "Yes" : "No"));
                                el3.Add(tempel);

                                tempel = new XElement("QarrayRFVoltage", (this._msPrm.EscanPrmList[group - 1].QpPlateRf / (double)10));
                                tempel.SetAttributeValue("useTuningFile", ((this._msPrm.EscanPrmList[group - 1].ProcessFlag & PM_QRF_TUNING_LIMIT) != 0 ? "Yes" : "No"));
                                el3.Add(tempel);

                                tempel = new XElement("DLBias", (this._msPrm.EscanPrmList[group - 1].CdlVolt / (double)10));
                                tempel.SetAttributeValue("useTuningFile", ((this._msPrm.EscanPrmList[group - 1].ProcessFlag & PM_DL_BIAS_LIMIT) != 0 ? "Yes" : "No"));
                                el3.Add(tempel);

                                el2.Add(el3);
                            }

                            el1.Add(el2);
                        }
                    }

                    doc.Add(el1);
                }
                var docExample = new XDocument(doc);
                outfo.Append(docExample.ToString());
            }

            if (0 != ((int)MassParams.MassInterface & (int)paramId))
            {
                // The interface settings come from a companion object that the file object returns
                // for the given type name. That object must be a GummInformationObject, or the
                // cast throws.
                var gdao = (GummInformationObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject");
                // The as-cast yields null when the interface object is not a QlmInterfaceObject.
                // The field reads below would then throw.
                var qintfObj = (gdao.GetMassInterfaceObj() as QlmInterfaceObject);
                var iotype = gdao.GetIonizationType();

                var el2 = new XElement("MSInterface", new XAttribute("Version", "1.0"));

                el2.Add(new XElement("Interface", iotype.ToString()));

                var systemName = gdao.GetSystemName();
                el2.Add(new XElement("SystemName", systemName.ToString()));

                // Only APCI ionization writes an interface temperature element.
                if (iotype == IonizationType.APCI)
                {
                    var tempel = new XElement("InterfaceTemperature", (qintfObj.ApciTemp / (double)100));
                    // The interface values are stored in hundredths. Each useTuningFile attribute
                    // is "Yes" when IsValid is 0.
                    tempel.SetAttributeValue("useTuningFile", (qintfObj.IsValid == 0 ? "Yes" : "No"));
                    el2.Add(tempel);
                }

                var el3 = new XElement("DLTemparature", (qintfObj.CdlTemp / (double)100));
                el3.SetAttributeValue("useTuningFile", (qintfObj.IsValid == 0 ? "Yes" : "No"));
                el2.Add(el3);

                el3 = new XElement("NebulizingGasFlow", (qintfObj.NebulizeFlow / (double)100));
                el3.SetAttributeValue("useTuningFile", (qintfObj.IsValid == 0 ? "Yes" : "No"));
                el2.Add(el3);

                el3 = new XElement("HeatBlockTemparature", (qintfObj.HeatblockTemp / (double)100));
                el3.SetAttributeValue("useTuningFile", (qintfObj.IsValid == 0 ? "Yes" : "No"));
                el2.Add(el3);

                el3 = new XElement("DryingGasFlow", (qintfObj.DryingGasFlow / (double)100));
                // Drying gas uses its own switch: "Yes" when UseDryingGas is non-zero.
                el3.SetAttributeValue("useParameter", (qintfObj.UseDryingGas != 0 ? "Yes" : "No"));
                el2.Add(el3);

                el2.Add(new XElement("InitialValvePosition", (this._msPrm.InitialValvePosition)));

                var docExample = new XDocument(el2);
                // When both parts are requested, the two XML documents are joined by a newline
                // into one string rather than nested in a single root.
                if (0 < outfo.Length)
                {
                    outfo.Append(Environment.NewLine);
                }
                outfo.Append(docExample.ToString());
            }

            // Once past the argument check, the result is always S_OK. Failures inside raise
            // exceptions instead.
            xmlInfo = outfo.ToString();
            return ret;
        }
        internal virtual IoModuleResult SetParameters(string xmlInfo, MassParams paramId)
        {
            // Returns E_UNSUPPORTEDFILE regardless of its arguments, so parameters cannot be
            // written through this class.
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
        internal virtual Int16 GetEventNo(Int16 segmentNo, Int16 eventNo)
        {
            // The event number is returned unchanged, with no segment-dependent remapping.
            return eventNo;
        }
        internal virtual Polarities GetPolarity(Int16 segmentNo, Int16 eventIndex)
        {
            // Profile acquisitions have no per-event polarity and report None.
            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                return Polarities.None;
            }
            // This uses the same StartTime-or-EndTime walk as GetAcqMode. A pair that is never
            // matched falls through to Positive.
            var segment = (Int16)1;
            var eventno = (Int16)1;
            for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
            {
                if ((segment == segmentNo) && (eventno == eventIndex))
                {
                    if ((this._msPrm.EscanPrmList[i].ProcessFlag & PM_PLUS) == 0)
                    {
                        return Polarities.Positive;
                    }
                    return Polarities.Negative;
                }

                if (i < (this._msPrm.EscanGroupMax - 1))
                {
                    if ((this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i + 1].StartTime)
                            || (this._msPrm.EscanPrmList[i].EndTime != this._msPrm.EscanPrmList[i + 1].EndTime))
                    {
                        segment++;
                        if (segmentNo < segment)
                        {
                            break;
                        }
                        eventno = 1;
                        continue;
                    }
                }
                if (i != (this._msPrm.EscanGroupMax - 1))
                {
                    eventno++;
                }
            }
            return Polarities.Positive;
        }
        /// <summary>
        /// CMassI::GetAnalysisTime
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        internal virtual IoModuleResult GetAnalysisTime(out Int32 startTime, out Int32 endTime, Int16 segmentNo)
        {
            // Both outputs are zeroed first, so an error or unmatched segment leaves 0/0.
            var result = IoModuleResult.S_OK;
            startTime = 0;
            endTime = 0;

            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // Segment 0 means the whole run: the earliest StartTime and latest EndTime over all
            // records. For records (0,500), (500,900) and (300,1200), this gives 0 and 1200. With
            // no records the result stays 0/0.
            if (segmentNo == 0) //0:all
            {
                //MixScan, SIM and Scan
                if (0 < this._msPrm.EscanGroupMax)
                {
                    startTime = this._msPrm.EscanPrmList[0].StartTime;
                    endTime = this._msPrm.EscanPrmList[0].EndTime;
                }
                for (int del = 1; del < this._msPrm.EscanGroupMax; del++)
                {
                    startTime = Math.Min(startTime, this._msPrm.EscanPrmList[del].StartTime);
                    endTime = Math.Max(endTime, this._msPrm.EscanPrmList[del].EndTime);
                }
            }
            else
            {
                // The bound here is the record count, not the segment count. A segment number
                // between the two passes this check, finds no match, and returns S_OK with zeros.
                if ((segmentNo < 1) || (this._msPrm.EscanGroupMax < segmentNo))
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                var segment = (Int16)0;
                for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
                {
                    if ((0 == i) || (this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i - 1].StartTime))
                    {
                        segment++;
                    }
                    // Takes the first record of the segment. Later events of the same segment are
                    // not consulted for the times.
                    if (segmentNo == segment)
                    {
                        startTime = this._msPrm.EscanPrmList[i].StartTime;
                        endTime = this._msPrm.EscanPrmList[i].EndTime;
                        break;
                    }
                }
            }
            return result;
        }

        internal virtual Int32 GetPeriod(Int16 segmentNo, Int16 eventIndex)
        {
            // For None and SIM, segmentNo is used directly as a 1-based record index, with no
            // range check. Profile gives 0.
            if (AcqModes.Profile == this._msPrm.AcqMode || AcqModes.None == this._msPrm.AcqMode || AcqModes.SIM == this._msPrm.AcqMode)
            {
                if (AcqModes.Profile == this._msPrm.AcqMode)
                {
                    return 0;
                }
                else
                {
                    return this._msPrm.EscanPrmList[segmentNo - 1 ].Period;
                }
            }

            if (AcqModes.MixScan == this._msPrm.AcqMode)
            {
                // A positive event index returns that event's own period. Zero or negative asks
                // for the segment total.
                if (0 < eventIndex)
                {
                    var group = this.ConvertGroupFromSegment(segmentNo, eventIndex);
                    if (0 < group)
                    {
                        return this._msPrm.EscanPrmList[group - 1 ].Period;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Refer to CMassI::GetPeriod
                    //Returns the sum of all periods in the segment.
                    var segment = (Int16)0;
                    // Sums the periods of records in the segment, grouping by StartTime only. For
                    // StartTimes [0, 0, 500] and periods [100, 200, 300], segment 1 gives 300,
                    // because the boundary after index 1 stops the loop, and segment 2 also gives
                    // 300.
                    var period = 0;
                    for (Int32 index = 0; index < this._msPrm.EscanGroupMax; index++)
                    {
                        if ((segmentNo - 1) == segment)
                        {
                            period += this._msPrm.EscanPrmList[index ].Period;
                        }
                        if (index == (this._msPrm.EscanGroupMax - 1))
                        {
                            break;
                        }
                        if (this._msPrm.EscanPrmList[index ].StartTime != this._msPrm.EscanPrmList[index + 1].StartTime)
                        {
                            segment++;
                        }
                        if (segmentNo <= segment)
                        {
                            break;
                        }
                    }
                    return period;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the 1-based record (group) number for a segment/event pair, or 0 when the final
        /// segment lacks that event. Profile mode and numbers larger than the record count map to
        /// group 1.
        /// </summary>
        private UInt16 ConvertGroupFromSegment(Int16 segmentNo, Int16 eventNo)
        {
            UInt16 group = 0;
            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                group = 1;
            }
            else if ((this._msPrm.EscanGroupMax < segmentNo) || (this._msPrm.EscanGroupMax < eventNo))
            {
                group = 1;
            }
            else
            {
                Int16 segment = 1;
                Int16 eventIndex = 1;
                for (int i = 0; i < this._msPrm.EscanGroupMax; i++)
                {
                    if ((segment == segmentNo) && (eventIndex == eventNo))
                    {
                        group = (UInt16)(1 + i);
                        break;
                    }

                    if (i < (this._msPrm.EscanGroupMax - 1))
                    {
                        if ((this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i + 1].StartTime) || (this._msPrm.EscanPrmList[i].EndTime != this._msPrm.EscanPrmList[i + 1].EndTime))
                        {
                            segment++;
                            // When a boundary carries the walk past the requested segment, record
                            // i is that segment's last record. An event number larger than the
                            // segment holds therefore resolves to its last group. For A, B in
                            // segment 1 and C in segment 2, (1,5) returns 2.
                            if (segmentNo < segment)
                            {
                                group = (UInt16)(1 + i);
                                break;
                            }
                            eventIndex = 1;
                            continue;
                        }
                    }
                    if (i != (this._msPrm.EscanGroupMax - 1))
                    {
                        eventIndex++;
                    }
                }
            }
            return group;

        }

        /// <summary>
        /// True when either the FUNC_SCAN or FUNC_SIM bit is set: 0x0003 gives true, 0x0004 gives
        /// false.
        /// </summary>
        internal virtual bool IsSupported(UInt16 funcCode)
        {
            bool result = false;
            if ((funcCode & FUNC_SCAN) != 0)
            {
                result = true;
            }
            else if((funcCode & FUNC_SIM) != 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Both numbers are 1-based and are checked against the StartTime-only segment and event
        /// counts.
        /// </summary>
        internal virtual bool IsExistEvent(Int16 segmentNo, Int16 eventNo)
        {
            if ((0 < segmentNo) && (segmentNo <= this.GetSegmentMax()))
            {
                if ((0 < eventNo) && (eventNo <= this.GetEventCount(segmentNo)))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Refer to CMassI::GetMassRange
        /// </summary>
        /// <param name="startMz"></param>
        /// <param name="endMz"></param>
        /// <param name="startMzRaw"></param>
        /// <param name="endMzRaw"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal virtual IoModuleResult GetMassRange(ref Int32 startMz, ref Int32 endMz, ref Int32 startMzRaw, ref Int32 endMzRaw, Int16 segmentNo, Int16 eventNo)
        {
            // The outputs are cleared before validation, so every early return leaves zeros in all
            // four.
            startMz = 0;
            startMzRaw = 0;
            endMz = 0;
            endMzRaw = 0;
            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The numbers are bounded by the record count. An unmatched pair still returns S_OK
            // with zero ranges.
            if ((segmentNo <= 0) || (this._msPrm.EscanGroupMax < segmentNo) || (this._msPrm.EscanGroupMax < eventNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var segment = (Int16)1;
            var eventIndex = (Int16)1;
            for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
            {
                if ((segment == segmentNo) && (eventIndex == eventNo))
                {
                    startMz = this._msPrm.EscanPrmList[i].LowerLimitMass;
                    startMzRaw = this._msPrm.EscanPrmList[i].LowerLimitMassRaw;
                    endMz = this._msPrm.EscanPrmList[i].UpperLimitMass;
                    endMzRaw = this._msPrm.EscanPrmList[i].UpperLimitMassRaw;
                    break;
                }

                if (i < (this._msPrm.EscanGroupMax - 1))
                {
                    if ((this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i + 1].StartTime)
                            || (this._msPrm.EscanPrmList[i].EndTime != this._msPrm.EscanPrmList[i + 1].EndTime))
                    {
                        segment++;
                        if (segmentNo < segment)
                        {
                            break;
                        }
                        eventIndex = 1;
                        continue;
                    }
                }
                if (i != (this._msPrm.EscanGroupMax - 1))
                {
                    eventIndex++;
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// A retention time maps to exactly one segment, so the list always holds one entry and the
        /// result is S_OK.
        /// </summary>
        internal virtual IoModuleResult ConvertSegmentFromRTime(out List<Int16> segmentList, Int32 rt)
        {
            var segment = this.ConvertSegmentFromRTime(rt);
            segmentList = new List<short>();
            segmentList.Add(segment);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Despite its name, the local Segment holds a 1-based group number, which
        /// ConvertSegmentFromGroup turns into a segment. With records (0,500), (0,500), (500,900):
        /// rt = 200 matches group 1, then group 2, then stops at group 3's later start, keeping 2
        /// and giving segment 1. rt = 600 ends at group 3, giving segment 2.
        /// </summary>
        private Int16 ConvertSegmentFromRTime(Int32 rt)
        {
            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                return 1;
            }

            var Segment = (Int16)1;
            for (Int32 i = 0; i < this._msPrm.EscanGroupMax; i++)
            {
                // A time before the first record's start keeps group 1.
                if ((i == 0) && (rt < this._msPrm.EscanPrmList[i].StartTime))
                {
                    break;
                }
                if ((i != 0) && (rt < this._msPrm.EscanPrmList[i].StartTime))
                {
                    // The first record starting after rt ends the search. The preceding record,
                    // 1-based number i, is taken.
                    Segment = (Int16)i;
                    break;
                }
                // A later in-range record overrides an earlier one. A time that falls in no range
                // keeps the last match, or 1 if there was none.
                if ((this._msPrm.EscanPrmList[i].StartTime <= rt) && (rt < this._msPrm.EscanPrmList[i].EndTime))
                {
                    Segment = (Int16)(i + 1);
                }
            }

            var Event = (Int16)0;
            // Only the segment is needed here, so the event position is written to a discarded
            // local.
            return this.ConvertSegmentFromGroup((UInt16)Segment, ref Event);
        }
        /// <summary>
        /// Counts StartTime-or-EndTime boundaries among the first nGroup records, giving the
        /// segment of that 1-based group. eventNo receives the group's position within its segment.
        /// </summary>
        private Int16 ConvertSegmentFromGroup(UInt16 nGroup, ref Int16 eventNo)
        {
            eventNo = 1;
            Int16 retval = 1;
            // Profile mode, or a group number beyond the record count, yields segment 1, event 1.
            if ((AcqModes.Profile != this._msPrm.AcqMode) && (this._msPrm.EscanGroupMax >= nGroup))
            {
                for (Int32 i = 0; i < nGroup; i++)
                {
                    if (0 != i)
                    {
                        if ((this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i - 1].StartTime)
                                || (this._msPrm.EscanPrmList[i].EndTime != this._msPrm.EscanPrmList[i - 1].EndTime))
                        {
                            retval++;
                            eventNo = 1;
                        }
                        else
                        {
                            eventNo++;
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns the held parameter object itself, so callers see and can change the same
        /// instance. It is null before deserialization.
        /// </summary>
        internal SQlmMsParam GetMsParamRef()
        {
            return this._msPrm;
        }

        internal SQlmEscanParam EscanPrmRef(int index)
        {
            // The index is 0-based. Anything outside 0 to EscanGroupMax - 1 returns null instead
            // of throwing.
            if((index < 0) || (this._msPrm.EscanGroupMax <= index))
            {
                return null;
            }
            return this._msPrm.EscanPrmList[index];
        }

        /// <summary>
        /// Refer to CMassI::GetTransition
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal IoModuleResult GetTransition(out List<MzTransition> transList, Int16 segmentNo, Int16 eventNo)
        {
            var result = IoModuleResult.S_OK;
            // The list is created before validation, so error and Profile returns hand back an
            // empty list.
            transList = new List<MzTransition>();

            if ((segmentNo <= 0) || (this._msPrm.EscanGroupMax < segmentNo))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (AcqModes.Profile == this._msPrm.AcqMode)
            {
                return result;
            }

            Int16 segment = 1;
            Int16 eventindex = 1;
            for (Int32 group = 0; group < this._msPrm.EscanGroupMax; group++)
            {
                if ((segment == segmentNo) && (eventindex == eventNo))
                {
                    // One transition per SIM channel of the matched group, with channels numbered
                    // from 1. Both StartMass and StartMassRaw carry the converted SimMass.
                    Int32 nMaxChannel = this._msPrm.EscanPrmList[ group].SimChMax;
                    for (Int32 j = 0; j < nMaxChannel; j++)
                    {
                        var tran = new MzTransition();
                        tran.Channel = (Int16)(j + 1);
                        tran.Segment = segmentNo;
                        tran.Event = eventNo;
                        tran.StartMass = this._msPrm.EscanPrmList[ group].SimChParamList[j].SimMass;
                        tran.StartMassRaw = tran.StartMass;
                        transList.Add(tran);
                    }
                    break;
                }
                if (group < (this._msPrm.EscanGroupMax - 1))
                {
                    if ((this._msPrm.EscanPrmList[ group].StartTime != this._msPrm.EscanPrmList[ group + 1 ].StartTime) || (this._msPrm.EscanPrmList[ group].EndTime != this._msPrm.EscanPrmList[ group + 1 ].EndTime))
                    {
                        segment++;
                        if (segmentNo < segment)
                        {
                            break;
                        }
                        eventindex = 1;
                        continue;
                    }
                }
                if (group != (this._msPrm.EscanGroupMax - 1))
                {
                    eventindex++;
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Flattens every segment and event into MassEventInfo entries, all with collision-energy
        /// and parent fields zeroed. Events whose group lookup returns 0 are skipped.
        /// </summary>
        internal IoModuleResult GetEventInfo(out List<MassEventInfo> eventList)
        {
            eventList = new List<MassEventInfo>();
            var result = IoModuleResult.S_OK;

            // for all segments.
            var segmentMax = this.GetSegmentMax();
            for (Int16 segment = 1; segment <= segmentMax; segment++)
            {
                var maxevent = this.GetEventCount(segment);
                // for event in each segment.
                for (Int16 eventIndex = 1; eventIndex <= maxevent; eventIndex++)
                {
                    var group = this.ConvertGroupFromSegment(segment, eventIndex);
                    if (0 < group)
                    {
                        var analysisMode = this.GetAcqMode(segment, eventIndex);
                        var polarity = this.GetPolarity(segment, eventIndex);
                        // None and Profile events give one entry with Channel 0 and the scan mass
                        // range.
                        if ((AcqModes.None == analysisMode) || (AcqModes.Profile == analysisMode))   //AnalysisMode::SCAN or AnalysisMode::PROFILE
                        {
                            var myinfo = new MassEventInfo();
                            myinfo.Segment = segment;
                            myinfo.Event = eventIndex;
                            myinfo.StartRt = this._msPrm.EscanPrmList[group - 1].StartTime;
                            myinfo.EndRt = this._msPrm.EscanPrmList[group - 1].EndTime;
                            myinfo.Channel = 0;
                            myinfo.AnalysisMode = analysisMode;
                            myinfo.StartMz = this._msPrm.EscanPrmList[group - 1].LowerLimitMass;
                            myinfo.EndMz = this._msPrm.EscanPrmList[group - 1].UpperLimitMass;
                            myinfo.StartMzRaw = this._msPrm.EscanPrmList[group - 1].LowerLimitMassRaw;
                            myinfo.EndMzRaw = this._msPrm.EscanPrmList[group - 1].UpperLimitMassRaw;
                            myinfo.AcqModeMz = 0;
                            myinfo.CE = 0;
                            myinfo.MinCE = 0;
                            myinfo.MaxCE = 0;
                            myinfo.ParentEvent = 0;
                            myinfo.Polarity = polarity;
                            eventList.Add(myinfo);
                        }
                        else if(AcqModes.SIM == analysisMode) //AnalysisMode::SIM
                        {
                            // SIM events give one entry per channel, numbered from 1. StartMz is
                            // the channel mass and EndMz is 0, since a SIM channel has no range.
                            var simchannel = this._msPrm.EscanPrmList[group - 1].SimChMax;
                            //for channel in each segment / event.
                            for ( Int16 i = 0; i < simchannel; i++)
                            {
                                var myinfo = new MassEventInfo();
                                myinfo.Segment = segment;
                                myinfo.Event = eventIndex;
                                myinfo.StartRt = this._msPrm.EscanPrmList[group - 1].StartTime;
                                myinfo.EndRt = this._msPrm.EscanPrmList[group - 1].EndTime;
                                myinfo.Channel = (Int16)(i + 1);
                                myinfo.AnalysisMode = analysisMode;
                                myinfo.StartMz = this._msPrm.EscanPrmList[group - 1].SimChParamList[i].SimMass;
                                myinfo.EndMz = 0;
                                myinfo.StartMzRaw = this._msPrm.EscanPrmList[group - 1].SimChParamList[i].SimMassRaw;
                                myinfo.EndMzRaw = 0;
                                myinfo.AcqModeMz = 0;
                                myinfo.CE = 0;
                                myinfo.MinCE = 0;
                                myinfo.MaxCE = 0;
                                myinfo.ParentEvent = 0;
                                myinfo.Polarity = polarity;
                                eventList.Add(myinfo);
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
