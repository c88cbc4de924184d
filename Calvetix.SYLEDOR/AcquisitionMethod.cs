using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Calvetix.SYLEDOR.Debugger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Information for the analysis method of LC/MS.
    /// </summary>
    public sealed class AcquisitionMethod : IMessage<AcquisitionMethod>, IEquatable<AcquisitionMethod>, IDeepCloneable<AcquisitionMethod>
    {

        /// <summary>
        /// Class for holding additional information in the analysis method of LC/MS.
        /// </summary>
        public class LoopTimeSectionInfomation
        {
            /// <summary> Polarity grouping </summary>
            public PolarityCollection PolarityCollect;

            /// <summary> Event unique ID list corresponding to polarity grouping </summary>
            public List<int> EventKeyIdList;

            /// <summary>
            /// constructor.
            /// </summary>
            public LoopTimeSectionInfomation()
            {
                this.PolarityCollect = PolarityCollection.NoEvents;
                this.EventKeyIdList = new List<int>();
            }

            /// <summary>
            /// Number of events.
            /// </summary>
            public int EventCount
            {
                get { return this.EventKeyIdList.Count; }
            }
        }

        /// <summary>
        /// Class for holding computational results in the analysis method of LC/MS.
        /// </summary>
        public class EventTimeResult
        {
            /// <summary>
            /// unique event ID
            /// </summary>
            public int EventKeyId;

            /// <summary>
            /// Event time [ms]
            /// </summary>
            public uint EventTime;

            /// <summary>
            /// Scan speed [u/s] in the scan event
            /// </summary>
            public uint ScanSpeedUpers;

            /// <summary>
            /// scan start side added mass by margin [m/z×10^-5] in the scan event
            /// </summary>
            public uint StartMz00001UnitMarginWidthAdded;

            /// <summary>
            /// scan end side added mass by margin [m/z×10^-5] in the scan event
            /// </summary>
            public uint EndMz00001UnitMarginWidthAdded;

            /// <summary>
            /// Number of repeated additions of the scan in the scan event
            /// </summary>
            public uint AdditionRepeatCount;

            /// <summary>
            /// constructor.
            /// </summary>
            /// <param name="eventKeyId">unique event ID</param>
            public EventTimeResult(int eventKeyId)
            {
                this.EventKeyId = eventKeyId;
            }
        }

        /// <summary>
        /// enumeration for classifying polarity information.
        /// </summary>
        public enum PolarityCollection
        {
            /// <summary> No polarity information. </summary>
            NoEvents = 0,
            /// <summary> Only positive-polarity event is included. </summary>
            PositiveEvents = 1,
            /// <summary> Only negative-polarity event is included. </summary>
            NegativeEvents = 2,
            /// <summary> Both positive-polarity and negative-polarity events are included. </summary>
            MixedEvents = 3,
        }

        /// <summary>
        /// Minimum per-m/z time in ms, added to the settling time when sizing SIM intervals.
        /// </summary>
        private static readonly uint minDwellTime = 1; // The minimum time we assume to be taken to acquisition of the one of the event

        private const int Mass_ACQ_MODE_SCAN = 0;
        private const int Mass_ACQ_MODE_SIM = 1;

        private static readonly MessageParser<AcquisitionMethod> _parser = new MessageParser<AcquisitionMethod>(() => new AcquisitionMethod());

        /// <summary>Field number for the "eventList" field.</summary>
        public const int EventListFieldNumber = 10;
        private AcquisitionEventList eventList_;

        /// <summary>Field number for the "adduct_ion_scan" field.</summary>
        public const int AdductIonScanFieldNumber = 15;
        private AdductIon adductIonScan_;

        /// <summary>Field number for the "inst_param" field.</summary>
        public const int InstParamFieldNumber = 20;
        private InstrumentParameter instParam_;

        /// <summary>Field number for the "loop_time_array" field.</summary>
        public const int LoopTimeArrayFieldNumber = 30;
        private LoopTimeArray loopTimeArray_;

        /// <summary>
        /// Sets adducts events.
        /// </summary>
        /// <param name="adduct">Adduct Ion.</param>
        public void SetAdduct(AdductIon adduct)
        {
            // A new instance replaces the old one, so earlier adduct settings never carry over.
            this.AdductIonScan = new AdductIon();
            // Adducts whose name gives NaN from MzConverter are dropped, and duplicates are
            // removed using the element's equality.
            this.AdductIonScan.PositiveAdduct.AddRange(adduct.PositiveAdduct.Where(x => !double.IsNaN(MzConverter.StringToMonoisotopicMass(x.AdductName))).Distinct().ToList());
            this.AdductIonScan.NegativeAdduct.AddRange(adduct.NegativeAdduct.Where(x => !double.IsNaN(MzConverter.StringToMonoisotopicMass(x.AdductName))).Distinct().ToList());
            // Set after filtering, so lists holding only unconvertible names turn adducts off.
            // Charges do not affect this flag.
            this.AdductIonScan.IsUseAdduct = this.AdductIonScan.PositiveAdduct.Count > 0 || this.AdductIonScan.NegativeAdduct.Count > 0;
            // Only positive charges are kept, each once.
            this.AdductIonScan.ChargeList.AddRange(adduct.ChargeList.Where(x => x > 0).Distinct());
        }

        /// <summary>
        /// m/z upper-bound [u]
        /// </summary>
        public static double MzUpperLimit { get { return double.Parse(AcquisitionEventList.GetParameterDictionary()[ParameterID.Mz].Max); } }

        /// <summary>
        /// Deserialize a AcquisitionMethod object from a stream of bytes.
        /// </summary>
        /// <param name="data">Bytes.</param>
        public static AcquisitionMethod ParseFrom(byte[] data)
        {
            return AcquisitionMethod.Parser.ParseFrom(data);
        }

        /// <summary>
        /// Serialize the AcquisitionMethod to a byte array.
        /// </summary>
        /// <returns>Bytes of serialized data.</returns>
        public byte[] SerializeToByteArray()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                var output = new CodedOutputStream(stream);
                WriteTo(output);
                // Flush moves the bytes buffered in CodedOutputStream into the stream before
                // ToArray reads it.
                output.Flush();
                // The result is empty only when all four fields are null, since any present
                // submessage writes at least its tag and length.
                if (stream.ToArray().Length == 0)
                {
                    throw new ArgumentNullException();
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Deserialize a AcquisitionMethod object from a stream of bytes.
        /// </summary>
        /// <param name="bytes">Bytes.</param>
        public static AcquisitionMethod ParseFromByteArray(byte[] bytes)
        {
            return AcquisitionMethod.Parser.ParseFrom(bytes);
        }

        /// <summary>
        /// Check whether the specified event number exists.
        /// </summary>
        /// <param name="eventNo">Event number.</param>
        /// <returns>True if the specified event exists. False if not.</returns>
        public bool IsExistEvent(short eventNo = 1)
        {
            foreach (var eventParam in this.EventList.Events)
            {
                if (eventNo == eventParam.EventNo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///    Get the mass range of the analysis condition.
        /// </summary>
        /// <param name="startMass">Return value (SCAN: Start m/z SIM: Smallest m/z).</param>
        /// <param name="endMass">Return value (SCAN: End m/z SIM: Highest m/z).</param>
        /// <param name="eventNo">Event number.</param>
        public void GetMassRange(out int startMass, out int endMass, short eventNo)
        {
            if (!this.IsExistEvent(eventNo))
            {
                // An unknown event gives the range 0–0.
                startMass = 0;
                endMass = 0;
                return;
            }

            AcquisitionEvent ev = this.EventList.GetEventByEventId(eventNo);

            if (ev.IsScan())
            {
                // Values stay in the event's own units. Convert.ToInt32 throws OverflowException
                // for a value above int.MaxValue.
                startMass = Convert.ToInt32(ev.ScanEvent.StartMz00001Unit);
                endMass = Convert.ToInt32(ev.ScanEvent.EndMz00001Unit);
                return;
            }
            else
            {
                startMass = Convert.ToInt32(ev.SimEvent.StartMz00001Unit);
                endMass = Convert.ToInt32(ev.SimEvent.EndMz00001Unit);
                return;
            }
        }

        /// <summary>
        /// Lengthen the acquisition time.
        /// </summary>
        /// <param name="extendTime_ms">Analysis Time [ms].</param>
        /// <param name="extendEventNoList">List of event numbers of which the analysis time has changed [ms].</param>
        /// <returns>True if the time was successfully extended; otherwise false.</returns>
        public bool ExtendAcquisitionTime_ms(uint extendTime_ms, List<int> extendEventNoList)
        {
            // Cleared first, so the list reports only this call's changes. The one-argument
            // overload passes a throwaway list.
            extendEventNoList.Clear();
            uint startTime = 0;
            uint endTime = 0;
            this.EventList.GetAnalysisTime(ref startTime, ref endTime);
            // An equal time counts as success with nothing changed. A shorter time is refused, so
            // this method can only lengthen.
            if (extendTime_ms == endTime)
            {
                return true;
            }
            if (extendTime_ms < endTime)
            {
                return false;
            }

            // Only events ending at the current end are moved. For example, ends of 5000, 5000 and
            // 3000 extended to 8000 become 8000, 8000 and 3000.
            var eventLists = this.EventList.Events.Where(x => x.EndTimeMsec == endTime);
            foreach (var eventList in eventLists)
            {
                extendEventNoList.Add(eventList.EventNo);
                eventList.EndTimeMsec = extendTime_ms;
            }
            return true;
        }

        /// <summary>
        /// Lengthen the acquisition time.
        /// </summary>
        /// <param name="extendTime_ms">Analysis Time [ms].</param>
        /// <returns>True if the time was successfully extended; otherwise false.</returns>
        public bool ExtendAcquisitionTime_ms(uint extendTime_ms)
        {
            return this.ExtendAcquisitionTime_ms(extendTime_ms, new List<int>());
        }

        /// <summary>
        /// Lengthen the acquisition start time.
        /// </summary>
        /// <param name="extendedStartTime_ms">Analysis start time [ms].</param>
        /// <returns>True if the start time was successfully extended; otherwise false.</returns>
        public bool ExtendAcquisitionStartTime_ms(uint extendedStartTime_ms)
        {
            uint startTime = 0;
            uint endTime = 0;
            this.EventList.GetAnalysisTime(ref startTime, ref endTime);
            if (extendedStartTime_ms == startTime)
            {
                return true;
            }
            // Only an earlier start is accepted. Every event starting at the current start moves
            // to the new one.
            if (startTime < extendedStartTime_ms)
            {
                return false;
            }

            var eventLists = this.EventList.Events.Where(x => x.StartTimeMsec == startTime);
            foreach (var eventList in eventLists)
            {
                eventList.StartTimeMsec = extendedStartTime_ms;
            }
            return true;
        }

        /// <summary>
        /// Get Segment number from event number.
        /// </summary>
        /// <param name="eventNum">Event number.</param>
        /// <returns>Segment number. If the specified event does not exist, 0 is returned.</returns>
        public int GetSegmentNo(int eventNum)
        {
            if (!this.IsExistEvent((short)eventNum))
            {
                return 0;
            }

            // Segments are matched by KeyId, not by event number.
            int eventKeyId = this.EventList.GetEventByEventId(eventNum).KeyId;

            for (int i = 0; i < this.EventList.Segments.Count; i++)
            {
                foreach (var x in this.EventList.Segments[i])
                {
                    if (x.KeyId == eventKeyId)
                    {
                        // Segment numbers are 1-based, and 0 means the event was not found.
                        return i + 1;
                    }
                }
            }
            DebugLog.OutputErrorAndAssertIfFalse(false, "[GetSegmentNo] Invalid event number.");
            return 0;
        }

        /// <summary>
        /// Acquisition mode (scan/SIM).
        /// </summary>
        /// <param name="segmentNo">Segment number.</param>
        /// <param name="eventNo">Event number.</param>
        /// <returns>0: SCAN 1: SIM</returns>
        public int GetAcqMode(short segmentNo, short eventNo)
        {
            if (!this.IsExistEvent(eventNo))
            {
                // A missing event is logged and treated as a scan.
                DebugLog.OutputErrorAndAssertIfFalse(false, "[GetAcqMode] Error : The event does not exist. EventNo :" + eventNo);
                return Mass_ACQ_MODE_SCAN;
            }

            if (this.EventList.GetEventByEventId(eventNo).IsScan())
            {
                return Mass_ACQ_MODE_SCAN;
            }
            else
            {
                return Mass_ACQ_MODE_SIM;
            }
        }

        /// <summary>
        /// Update the value of the Loop Time Array table.
        /// </summary>
        /// <param name="polarityTime">Polarity (Positive/Negative) switching time [ms].</param>
        public void UpdateLoopTimeArray(uint polarityTime)
        {
            // Rebuilt from scratch on every call, so sections from an earlier event list never
            // remain. The maxima start at 0 and only grow in the loop.
            this.LoopTimeArray = LoopTimeArrayFactory.CreateLoopTimeArray();
            this.LoopTimeArray.MaxEventNum = 0;
            this.LoopTimeArray.MaxLoopTimeMsec = 0;

            // If the event list is not set, it is assumed that the acquisition target does not exist, so skip the processing.
            if (0 >= this.EventList.GetMaxEvents())
            {
                // With no events the array stays empty and its maxima stay at zero.
                return;
            }

            // Store and sort event lists in arrays based on EventNo
            List<AcquisitionEvent> es = this.EventList.GetEventList();
            // Events are registered in EventNo order. The list is then re-sorted by start time,
            // because the section loop below relies on ascending start times to stop early.
            es.Sort((AcquisitionEvent a, AcquisitionEvent b) =>
            {
                return a.EventNo - b.EventNo;
            });
            foreach (var ev in es)
            {
                this.LoopTimeArray.EventList.AddEvent(ev);
            }

            // Store and sort event lists in arrays based on EventStartTime
            es.Sort((AcquisitionEvent a, AcquisitionEvent b) =>
            {
                return (int)a.StartTimeMsec - (int)b.StartTimeMsec;
            });

            // Separate section with start and end times as a boundary
            List<uint> loopTimeSectionList;
            // For example, events at 0–10000 and 5000–15000 ms give boundaries [0, 5000, 10000,
            // 15000] and three sections.
            GetLoopTimeSectionList(ref es, out loopTimeSectionList);

            // The first and last boundaries are the earliest start and the latest end over all
            // events.
            this.LoopTimeArray.AnalysisStartTimeMsec = loopTimeSectionList.First();
            this.LoopTimeArray.AnalysisEndTimeMsec = loopTimeSectionList.Last();
            this.LoopTimeArray.PolarityTimeMsec = polarityTime;

            //Create and register Loop Time Array table
            for (int i = 0; i < loopTimeSectionList.Count() - 1; i++)
            {
                LoopTimeParam lt = new LoopTimeParam();
                lt.StartTimeMsec = loopTimeSectionList[i];
                lt.EndTimeMsec = loopTimeSectionList[i + 1];
                List<AcquisitionEvent> inSection = new List<AcquisitionEvent>();

                //Confirm that there is an event in the section and register it in the Key ID list.
                foreach (var ev in es)
                {
                    // Events are in start order, so no later event can cover this section.
                    if (ev.StartTimeMsec > loopTimeSectionList[i])
                    {
                        break;
                    }
                    if (ev.EndTimeMsec >= loopTimeSectionList[i + 1])
                    {
                        inSection.Add(ev);
                        lt.KeyIdList.Add((uint)ev.KeyId);

                        //Value obtained by adding the event time in the section
                        lt.LoopTimeMsec += ev.EventTimeMsec;
                    }
                }

                // The rate comes from event times only and is taken before switching time is
                // added. For example, 100 + 150 ms give 1000 / 250 = 4 Hz.
                lt.SamplingRate = 1.0 / lt.LoopTimeMsec * 1000;
                lt.IsSwitchPolarity = inSection.Any(x => x.Polarity == Polarity.Positive) && inSection.Any(x => x.Polarity == Polarity.Negative);
                if (lt.IsSwitchPolarity)
                {
                    // Each loop switches twice, to the other polarity and back. For example, 250
                    // ms plus 2 × 50 ms gives 350 ms.
                    lt.LoopTimeMsec += 2 * polarityTime;
                }
                uint dataPoints = 0;
                if (0 < lt.LoopTimeMsec)
                {
                    // Points are rounded up, so a partial loop at the section end still counts.
                    // For example, a 1000 ms section with a 350 ms loop gives ceil(2.857) = 3.
                    // Decimal avoids double rounding error, and the guard above prevents a decimal
                    // divide by zero for a section with no events.
                    dataPoints = (uint)Math.Ceiling((decimal)(lt.EndTimeMsec - lt.StartTimeMsec) / (decimal)lt.LoopTimeMsec);
                }
                lt.DataPoints = dataPoints;

                //Find the maximum value of the acquisition time of the event to be registered in the Loop Time Array table
                if (this.LoopTimeArray.MaxLoopTimeMsec < lt.LoopTimeMsec)
                {
                    this.LoopTimeArray.MaxLoopTimeMsec = lt.LoopTimeMsec;
                }
                if (this.LoopTimeArray.MaxEventNum < lt.KeyIdList.Count)
                {
                    this.LoopTimeArray.MaxEventNum = (uint)lt.KeyIdList.Count;
                }

                //Register section information in Loop Time Array table
                this.LoopTimeArray.LoopTimeParamList.AddLoopTimeParam(lt);
                foreach (var keyid in lt.KeyIdList)
                {
                    uint p;
                    this.LoopTimeArray.KeyId2DataPoints.TryGetValue((int)keyid, out p);
                    // An event spanning several sections sums their points. TryGetValue leaves p
                    // at 0 for a key seen for the first time.
                    this.LoopTimeArray.KeyId2DataPoints[(int)keyid] = dataPoints + p;
                }
            }
        }

        /// <summary>
        /// Get the number of data points for the specified Event Number.
        /// </summary>
        /// <param name="eventNo">Event number.</param>
        /// <returns>Number of data points.</returns>
        public uint GetDataPoints(int eventNo)
        {
            AcquisitionEvent ev = this.EventList.GetEventByEventId(eventNo);
            if (ev == null)
            {
                return 0;
            }
            // Returns 0 for an unknown event, for no loop time array, or for a key without an
            // entry, because TryGetValue yields the default.
            if (this.LoopTimeArray == null)
            {
                return 0;
            }
            uint ret;
            this.LoopTimeArray.KeyId2DataPoints.TryGetValue(ev.KeyId, out ret);
            return ret;
        }

        /// <summary>
        /// Convert from retention time to Segment number.
        /// </summary>
        /// <param name="rententionTime_ms">Retention time [ms].</param>
        /// <returns>
        /// Returns the Segment number. If the specified retention time does not match the Segment, it returns the one closest to the Segment start time.
        /// </returns>
        public (List<short> SegmentNumber, short Count) ConvertSegmentFromRTime(long rententionTime_ms)
        {
            List<short> segmentNoList = new List<short>();
            List<List<AcquisitionEvent>> segmentlist = this.EventList.Segments;
            // Each segment's time range is read from its first event, so all events of a segment
            // are taken to share start and end times. An empty segment list gives an empty list
            // and a count of 0.
            if (segmentlist.Count > 0)
            {
                var first = segmentlist[0];
                // The latest-ending segment decides whether the time lies after the end, but the
                // number returned for that case is the segment count.
                var last = segmentlist.OrderByDescending(seg => seg[0].EndTimeMsec).FirstOrDefault();

                // A time before the first segment returns segment 1.
                if (first[0].StartTimeMsec > rententionTime_ms)
                {
                    segmentNoList.Add(1);
                    return (segmentNoList, (short)segmentNoList.Count);
                }
                else if (last[0].EndTimeMsec < rententionTime_ms)
                {
                    segmentNoList.Add((short)segmentlist.Count);
                    return (segmentNoList, (short)segmentNoList.Count);
                }
                else
                {
                    // Segments are taken to be ordered by start time. The loop stops at the first
                    // one starting after the retention time.
                    for (int segmentNo = 1; segmentNo <= segmentlist.Count; segmentNo++)
                    {
                        List<AcquisitionEvent> eventlist = segmentlist[segmentNo - 1];
                        if (rententionTime_ms >= eventlist[0].StartTimeMsec)
                        {
                            // Both ends are inclusive, so a time on a shared boundary returns both
                            // segments. For example, segments 0–5000 and 5000–10000 with a time of
                            // 5000 give [1, 2] and a count of 2.
                            if (rententionTime_ms <= eventlist[0].EndTimeMsec)
                            {
                                segmentNoList.Add((short)segmentNo);
                            }
                        }
                        else
                        {
                            // In a gap, the segment before the next one is returned. For example,
                            // segments 0–4000 and 6000–9000 with a time of 5000 give [1].
                            if (0 == segmentNoList.Count)
                            {
                                segmentNoList.Add((short)(segmentNo - 1));
                            }
                            break;
                        }
                    }
                }
            }

            return (segmentNoList, (short)segmentNoList.Count);
        }

        /// <summary>
        /// Update the start time of each event according to polarity information.
        /// </summary>
        /// <param name="polarityCollection">Polarity grouping.</param>
        /// <param name="currentPolarity">Current polarity.</param>
        /// <param name="polarityTime">Polarity (Positive/Negative) switching time.</param>
        /// <param name="loopTimeParam">Event information data.</param>
        private void UpdateStartTimeByPolarityCollection(PolarityCollection polarityCollection, Polarity currentPolarity, uint polarityTime, ref LoopTimeParam loopTimeParam)
        {
            bool isUpdate = false;
            // A switch is needed for a positive group when the current polarity is negative, for a
            // negative group when it is positive, and always for a mixed group.
            switch (polarityCollection)
            {
                case PolarityCollection.PositiveEvents:
                    if (Polarity.Negative == currentPolarity)
                    {
                        isUpdate = true;
                    }
                    break;
                case PolarityCollection.NegativeEvents:
                    if (Polarity.Positive == currentPolarity)
                    {
                        isUpdate = true;
                    }
                    break;
                case PolarityCollection.MixedEvents:
                    isUpdate = true;
                    break;
                case PolarityCollection.NoEvents:
                default:
                    break;
            }

            // The start is shifted by the switching time and clamped at the end time. For example,
            // start 4990, end 5000 and 25 ms switching give a start of 5000.
            if (isUpdate)
            {
                loopTimeParam.StartTimeMsec += polarityTime;
                if (loopTimeParam.StartTimeMsec > loopTimeParam.EndTimeMsec)
                {
                    loopTimeParam.StartTimeMsec = loopTimeParam.EndTimeMsec;
                }
                loopTimeParam.IsSwitchPolarity = true;
            }
        }

        /// <summary>
        /// Update polarity grouping information.
        /// </summary>
        /// <param name="polarity">Current polarity.</param>
        /// <param name="lastPolarity">Previous polarity group.</param>
        private void UpdatePolarityCollection(Polarity polarity, ref PolarityCollection lastPolarity)
        {
            // NoEvents and MixedEvents stay unchanged, so Mixed is final once reached.
            switch (lastPolarity)
            {
                case PolarityCollection.PositiveEvents:
                    if (Polarity.Negative == polarity)
                    {
                        lastPolarity = PolarityCollection.MixedEvents;
                    }
                    break;
                case PolarityCollection.NegativeEvents:
                    if (Polarity.Positive == polarity)
                    {
                        lastPolarity = PolarityCollection.MixedEvents;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Update the sampling rate [Hz] and the event time [ms].
        /// </summary>
        /// <param name="settlingTime">Mass settling time [ms].</param>
        /// <param name="polarityTime">Polarity switching time [ms].</param>
        public void UpdateSamplingRateAndEventTime(uint settlingTime, uint polarityTime)
        {
            // If the event list is not set, it is assumed that the acquisition target does not exist, so skip the processing.
            if (0 >= this.EventList.GetMaxEvents())
            {
                return;
            }

            // Store and sort event lists in arrays based on EventStartTime
            List<AcquisitionEvent> es = this.EventList.GetEventList();
            es.Sort((AcquisitionEvent a, AcquisitionEvent b) =>
            {
                return (int)a.StartTimeMsec - (int)b.StartTimeMsec;
            });

            // Separate section with start and end times as a boundary
            List<uint> loopTimeSectionList;
            GetLoopTimeSectionList(ref es, out loopTimeSectionList);

            //Calculate the actual measurement time for each event
            List<EventTimeResult> resultList;
            List<LoopTimeSectionInfomation> sectionInfoList;
            List<int> mixPolarityEventList;
            // If the event time calculation fails, neither the sampling rate nor any event time is
            // changed.
            if (!this.CalculateEventTime(ref es, ref loopTimeSectionList, settlingTime, polarityTime, out resultList, out sectionInfoList, out mixPolarityEventList))
            {
                return;
            }

            //Recalculate the sampling rate according to the actual measurement time of the event
            double resultSamplingRate = this.CalculateSamplingRate(ref es, ref resultList, ref sectionInfoList, ref mixPolarityEventList, polarityTime);
            // The rate is derived from the newly computed event times, so it must follow
            // CalculateEventTime. It is stored before those times are written back to the events.
            this.InstParam.CurrentSamplingRate = resultSamplingRate;

            //Update the calculated event time
            this.UpdateEventTime(ref resultList);
        }

        /// <summary>
        /// Find the start and end times of the section by the time change of the event.
        /// </summary>
        /// <param name="eventList">List of events.</param>
        /// <param name="loopTimeSectionList">List of time stamps for the start and end of the TIME Section.</param>
        private void GetLoopTimeSectionList(ref List<AcquisitionEvent> eventList, out List<uint> loopTimeSectionList)
        {
            List<uint> EventBoundaryTime = new List<uint>();
            foreach (var ev in eventList)
            {
                EventBoundaryTime.Add(ev.StartTimeMsec);
                EventBoundaryTime.Add(ev.EndTimeMsec);
            }
            // Sort and Distinct give strictly increasing boundaries, and n boundaries make n − 1
            // sections. A time shared by back-to-back events appears only once.
            EventBoundaryTime.Sort();
            loopTimeSectionList = EventBoundaryTime.Distinct().ToList();
        }

        /// <summary>
        /// Calculate the actual measurement time of each event.
        /// </summary>
        /// <param name="eventList">Event data list.</param>
        /// <param name="loopTimeSectionList">TIME Section information list.</param>
        /// <param name="settlingTime">Mass setting time [ms].</param>
        /// <param name="polarityTime">Polarity switching time [ms].</param>
        /// <param name="eventTimeResultList">Result of event time calculation.</param>
        /// <param name="sectionInfoList">TIME Section information list.</param>
        /// <param name="mixPolarityEventList">List of events targeted for Positive polarity and Negative polarity.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        private bool CalculateEventTime(
            ref List<AcquisitionEvent> eventList,
            ref List<uint> loopTimeSectionList,
            uint settlingTime, uint polarityTime,
            out List<EventTimeResult> eventTimeResultList,
            out List<LoopTimeSectionInfomation> sectionInfoList,
            out List<int> mixPolarityEventList)
        {
            eventTimeResultList = new List<EventTimeResult>();
            sectionInfoList = new List<LoopTimeSectionInfomation>();

            // Creates a list of events that belong to each TIME Section.
            for (int i = 0; i < loopTimeSectionList.Count() - 1; i++)
            {
                LoopTimeSectionInfomation info = new LoopTimeSectionInfomation();
                PolarityCollection polarityCollect = PolarityCollection.NoEvents;
                foreach (var ev in eventList)
                {
                    // Events are sorted by start time, so the first event starting after the
                    // section start ends the search.
                    if (ev.StartTimeMsec > loopTimeSectionList[i])
                    {
                        break;
                    }
                    // The boundaries contain every start and end time, so an event spans either
                    // the whole section or none of it. Ending at or after the next boundary is the
                    // spanning test.
                    if (ev.EndTimeMsec >= loopTimeSectionList[i + 1])
                    {
                        // UpdatePolarityCollection only promotes Positive or Negative to Mixed, so
                        // the first event of a section must set the starting group here.
                        if (info.EventCount == 0)
                        {
                            if (ev.Polarity == Polarity.Positive)
                            {
                                polarityCollect = PolarityCollection.PositiveEvents;
                            }
                            else
                            {
                                polarityCollect = PolarityCollection.NegativeEvents;
                            }
                        }
                        else
                        {
                            this.UpdatePolarityCollection(ev.Polarity, ref polarityCollect);
                        }
                        info.EventKeyIdList.Add(ev.KeyId);
                    }
                }
                info.PolarityCollect = polarityCollect;
                sectionInfoList.Add(info);
            }

            // An event is listed here if it belongs to any section holding both polarities. A
            // single-polarity section that shares such an event is therefore also charged
            // switching time below.
            mixPolarityEventList = sectionInfoList.Where(x => x.PolarityCollect == PolarityCollection.MixedEvents).SelectMany(x => x.EventKeyIdList).Distinct().ToList();

            // Sort by number of sections.
            sectionInfoList.Sort((LoopTimeSectionInfomation a, LoopTimeSectionInfomation b) =>
            {
                // Sorted by event count, largest first, so the busiest section is handled first.
                // CalculateSamplingRate later reads it with First(). List.Sort is not stable, so
                // sections with equal counts may come out in any order.
                return b.EventCount - a.EventCount;
            });

            // Select TIME Section starting with the one with the highest number of included events.
            foreach (var section in sectionInfoList)
            {
                // Each event takes its time from the first, and so busiest, section it appears in.
                // Once every event has a result, the remaining sections add nothing.
                if (eventTimeResultList.Count == eventList.Count)
                {
                    break;
                }

                // The sections are sorted by count, so the first empty one means all following
                // ones are empty too.
                if (0 >= section.EventCount)
                {
                    break;
                }

                List<int> restEventList = null;
                try
                {
                    // Only events not yet timed by an earlier section are handled. Except also
                    // drops duplicate key IDs.
                    restEventList = new List<int>(section.EventKeyIdList.Except(eventTimeResultList.Select(x => x.EventKeyId)));
                }
                catch
                {
                    restEventList = new List<int>(section.EventKeyIdList);
                }

                //The time of the event that "EventTimeMsec" has been checked is prioritized over the user input value
                foreach (var keyid in restEventList)
                {
                    try
                    {
                        AcquisitionEvent eventParam = eventList.Where(x => x.KeyId == keyid).First();
                        // Manually entered times are fixed first, so the budget split below is
                        // computed after they are taken off.
                        if (!eventParam.IsManualInputEventTimeMsec)
                        {
                            continue;
                        }
                        EventTimeResult eventTimeResult = new EventTimeResult(keyid);
                        if (eventParam.IsScan())
                        {
                            // Min/Max let a range entered high-to-low be passed on low-to-high.
                            uint startMz00001Unit = Math.Min(eventParam.ScanEvent.StartMz00001Unit, eventParam.ScanEvent.EndMz00001Unit);
                            int endMz00001Unit = (int)Math.Max(eventParam.ScanEvent.StartMz00001Unit, eventParam.ScanEvent.EndMz00001Unit);
                            CalculateScanSpeed calcScanSpeed = new CalculateScanSpeed((int)startMz00001Unit, endMz00001Unit, eventParam.EventTimeMsec, settlingTime);
                            // The user value is kept as a lower bound, but it is raised when the
                            // scan speed calculation needs longer.
                            eventTimeResult.EventTime = Math.Max(eventParam.EventTimeMsec, (uint)calcScanSpeed.EventTime_ms);
                            eventTimeResult.ScanSpeedUpers = (uint)Math.Round(calcScanSpeed.ScanSpeed_ups, MidpointRounding.AwayFromZero);
                            eventTimeResult.StartMz00001UnitMarginWidthAdded = (uint)(calcScanSpeed.StartMass10000u - calcScanSpeed.StartMargin10000u);
                            eventTimeResult.EndMz00001UnitMarginWidthAdded = (uint)(calcScanSpeed.EndMass10000u + calcScanSpeed.EndMargin10000u);
                            eventTimeResult.AdditionRepeatCount = (uint)calcScanSpeed.AccumulationCount;
                        }
                        else
                        {
                            // Each SIM m/z needs the settling time plus minDwellTime. For example,
                            // 4 m/z with 5 ms settling give 4 × (5 + 1) = 24 ms, so a manual 20 ms
                            // becomes 24 ms.
                            uint calcInterval = (uint)eventParam.SimEvent.MzList.Count * (settlingTime + minDwellTime);
                            eventTimeResult.EventTime = Math.Max(eventParam.EventTimeMsec, calcInterval);
                        }
                        eventTimeResultList.Add(eventTimeResult);
                    }
                    catch
                    {
                        // Any failure, such as First() finding no event with the key, aborts the
                        // whole calculation. The caller then changes neither the event times nor
                        // the sampling rate.
                        return false;
                    }
                }

                // Calculate the minimum time required for measurement by polarity switching.
                try
                {
                    restEventList = new List<int>(section.EventKeyIdList.Except(eventTimeResultList.Select(x => x.EventKeyId)));
                }
                catch
                {
                    restEventList = new List<int>(section.EventKeyIdList);
                }
                if (0 < restEventList.Count)
                {
                    // Loop-time budget in ms for the target rate: 2 Hz gives 1000 / 2 = 500 ms.
                    double tS = 1.0 / GetTargetSamplingRate() * 1000;
                    foreach (var keyId in section.EventKeyIdList)
                    {
                        if (mixPolarityEventList.Any(x => x == keyId))
                        {
                            // Taken off once per section, however many events switch. With 25 ms
                            // switching, 500 − 2 × 25 = 450 ms.
                            tS -= polarityTime * 2; // Remove forward and backward polarity switching time
                            break;
                        }
                    }

                    // Events of this section already timed, manually or by a busier section, use
                    // part of the budget. For example, a 50 ms manual event leaves 400 ms.
                    if (0 < eventTimeResultList.Count)
                    {
                        foreach (var keyId in section.EventKeyIdList)
                        {
                            var en = eventTimeResultList.Where(x => x.EventKeyId == keyId);
                            if (en.Any())
                            {
                                tS -= en.First().EventTime;
                            }
                        }
                    }

                    //Calculate and save the minimum event time the remaining time divided by the number of remaining events
                    double tEx = tS / restEventList.Count;

                    //The "EventTimeMsec" time value uses the maximum value only for scan events
                    int oldMax = eventTimeResultList.Count;
                    // Scan events are first sized to an equal share of the leftover budget, for
                    // example 400 / 3 ≈ 133.3 ms each. The time CalculateScanSpeed actually
                    // returns can differ from that share.
                    foreach (var keyid in restEventList)
                    {
                        try
                        {
                            AcquisitionEvent eventParam = eventList.Where(x => x.KeyId == keyid).First();
                            if (!eventParam.IsScan())
                            {
                                continue;
                            }
                            EventTimeResult eventTimeResult = new EventTimeResult(keyid);
                            uint startMz00001Unit = Math.Min(eventParam.ScanEvent.StartMz00001Unit, eventParam.ScanEvent.EndMz00001Unit);
                            int endMz00001Unit = (int)Math.Max(eventParam.ScanEvent.StartMz00001Unit, eventParam.ScanEvent.EndMz00001Unit);
                            CalculateScanSpeed calcScanSpeed = new CalculateScanSpeed((int)startMz00001Unit, endMz00001Unit, tEx, settlingTime);
                            eventTimeResult.EventTime = (uint)calcScanSpeed.EventTime_ms;
                            eventTimeResult.ScanSpeedUpers = (uint)Math.Round(calcScanSpeed.ScanSpeed_ups, MidpointRounding.AwayFromZero);
                            eventTimeResult.StartMz00001UnitMarginWidthAdded = (uint)(calcScanSpeed.StartMass10000u - calcScanSpeed.StartMargin10000u);
                            eventTimeResult.EndMz00001UnitMarginWidthAdded = (uint)(calcScanSpeed.EndMass10000u + calcScanSpeed.EndMargin10000u);
                            eventTimeResult.AdditionRepeatCount = (uint)calcScanSpeed.AccumulationCount;
                            eventTimeResultList.Add(eventTimeResult);
                            // The actual scan time, not the share, is subtracted, so SIM events
                            // split what the scans really left.
                            tS -= eventTimeResult.EventTime;
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    //Recalculate by reducing the scan event time.
                    double tExRe = tS / (restEventList.Count - (eventTimeResultList.Count - oldMax));

                    //Calculate and save the event time for SIM events
                    foreach (var keyid in restEventList)
                    {
                        try
                        {
                            AcquisitionEvent eventParam = eventList.Where(x => x.KeyId == keyid).First();
                            if (!eventParam.IsSIM())
                            {
                                continue;
                            }
                            // tExRe divides the remaining budget among the remaining events that
                            // got no scan time. For example, 400 ms left, one scan taking 200 ms
                            // and two SIM events give 100 ms each.
                            uint calcInterval = (uint)eventParam.SimEvent.MzList.Count * (settlingTime + minDwellTime);
                            EventTimeResult eventTimeResult = new EventTimeResult(keyid);
                            // A negative remainder becomes 0 and a fractional one is rounded up.
                            // The m/z-based minimum calcInterval wins whenever it is larger.
                            uint minimumTime = tExRe > 0 ? (uint)Math.Ceiling(tExRe) : 0;
                            if (calcInterval <= minimumTime)
                            {
                                eventTimeResult.EventTime = minimumTime;
                            }
                            else
                            {
                                eventTimeResult.EventTime = calcInterval;
                            }
                            eventTimeResultList.Add(eventTimeResult);
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Find the sampling rate of the event list.
        /// </summary>
        /// <param name="eventList">Event data list.</param>
        /// <param name="eventTimeResultList">Result of event time calculation.</param>
        /// <param name="sectionInfoList">TIME Section information list.</param>
        /// <param name="mixPolarityEventList">List of events targeted for Positive polarity and Negative polarity.</param>
        /// <param name="polarityTime">Polarity switching time [ms].</param>
        /// <returns>sampling rate [Hz]</returns>
        private double CalculateSamplingRate(ref List<AcquisitionEvent> eventList, ref List<EventTimeResult> eventTimeResultList, ref List<LoopTimeSectionInfomation> sectionInfoList, ref List<int> mixPolarityEventList, uint polarityTime)
        {
            double ret = GetTargetSamplingRate();
            // Without sections the target rate is returned unchanged.
            if (0 >= sectionInfoList.Count)
            {
                return ret;
            }

            // Get the sampling rate from the TIME Section with the largest section size.
            LoopTimeSectionInfomation maxSection = sectionInfoList.First();

            // sectionInfoList arrives sorted by event count, so its first entry is the section
            // with the most events, and that section's loop time sets the rate.
            double tS = 0;
            foreach (var keyId in maxSection.EventKeyIdList)
            {
                try
                {
                    // Events without a result are left out of the sum: First() throws and the
                    // catch skips them.
                    EventTimeResult result = eventTimeResultList.Where(x => x.EventKeyId == keyId).First();
                    tS += result.EventTime;
                }
                catch
                {
                    // skip
                }
            }

            // Original acquisition time = acquisition time + polarity switching time x 2
            double polarityAddTime = 0;
            foreach (int keyid in maxSection.EventKeyIdList)
            {
                if (mixPolarityEventList.Any(x => x == keyid))
                {
                    // Added once if any event of the section is in mixPolarityEventList.
                    polarityAddTime = polarityTime * 2;
                    break;
                }
            }

            // For example, 150 + 200 ms of events and 25 ms switching give 1 / ((350 + 50) / 1000)
            // = 2.5 Hz.
            ret = 1.0 / ((tS + polarityAddTime) / 1000);

            return ret;
        }

        /// <summary>
        /// Get the target sampling rate.
        /// </summary>
        /// <returns>The target sampling rate.</returns>
        private double GetTargetSamplingRate()
        {
            if (this.InstParam.SamplingType == SamplingRateType.Cycle)
            {
                // A non-positive cycle falls back to 2 Hz instead of being divided by.
                if (0.0 >= this.InstParam.SamplingrateCycle)
                {
                    return 2;
                }
                else
                {
                    // The rate is the reciprocal of the cycle: 0.5 gives 2.
                    return 1.0 / this.InstParam.SamplingrateCycle;
                }
            }

            double ret = 2.0;
            // If either value is non-positive, the 2.0 default is used.
            if (0.0 >= this.InstParam.SamplingratePeakwidth || 0 >= this.InstParam.SamplingratePoint)
            {
                return ret;
            }

            // Points per peak width: 10 points over a width of 5 give 2.
            ret = this.InstParam.SamplingratePoint / this.InstParam.SamplingratePeakwidth;
            return ret;
        }

        /// <summary>
        /// Update the acquisition time of the event.
        /// </summary>
        /// <param name="eventTimeResultList">Result of event time calculation.</param>
        private void UpdateEventTime(ref List<EventTimeResult> eventTimeResultList)
        {
            foreach (var eventParam in this.EventList.GetEventListRef())
            {
                // Events with no result keep their current time. The scan-only fields are written
                // only for scan events.
                if (eventTimeResultList.Any(x => x.EventKeyId == eventParam.KeyId))
                {
                    EventTimeResult result = eventTimeResultList.Where(x => x.EventKeyId == eventParam.KeyId).First();
                    eventParam.EventTimeMsec = result.EventTime;
                    if (eventParam.IsScan())
                    {
                        eventParam.ScanEvent.ScanSpeedUpers = result.ScanSpeedUpers;
                        eventParam.ScanEvent.StartMz00001UnitMarginWidthAdded = result.StartMz00001UnitMarginWidthAdded;
                        eventParam.ScanEvent.EndMz00001UnitMarginWidthAdded = result.EndMz00001UnitMarginWidthAdded;
                        eventParam.ScanEvent.AdditionRepeatCount = result.AdditionRepeatCount;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the full name from the message descriptor of the eventList.
        /// </summary>
        /// <returns>The full name of the eventList field.</returns>
        public static string GetParamID_EventList()
        {
            return ProtobufHelper.GetFullName(Descriptor, "eventList");
        }

        /// <summary>
        /// Gets the full name from the message descriptor of the inst_param.
        /// </summary>
        /// <returns>The full name of the inst_param field.</returns>
        public static string GetParamID_InstParam()
        {
            return ProtobufHelper.GetFullName(Descriptor, "inst_param");
        }

        /// <summary>
        /// Gets the full name from the message descriptor of the adduct_ion_scan.
        /// </summary>
        /// <returns>The full name of the adduct_ion_scan field.</returns>
        public static string GetParamID_AdductIonScan()
        {
            return ProtobufHelper.GetFullName(Descriptor, "adduct_ion_scan");
        }

        /// <summary>
        /// To determine if you have been modified.
        /// </summary>
        /// <param name="other">Other methods.</param>
        /// <returns>True if modified, false if not.</returns>
        public bool IsModified(AcquisitionMethod other)
        {
            // Null gives false; the same instance gives true.
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (!object.Equals(this.EventList, other.EventList))
            {
                return false;
            }
            if (!object.Equals(this.AdductIonScan, other.AdductIonScan))
            {
                return false;
            }
            if (!object.Equals(this.InstParam, other.InstParam))
            {
                return false;
            }
            // The loop time array is compared with its own IsModified; the other parts are
            // compared with Equals.
            if (!this.LoopTimeArray.IsModified(other.LoopTimeArray))
            {
                return false;
            }
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<AcquisitionMethod> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageDescriptor Descriptor
        {
            // Index 1 is this message's position among the descriptor's message types, which
            // follows declaration order.
            get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionMethod()
        {
            OnConstruction();
        }

        private void OnConstruction()
        {
            // All four fields are non-null after construction, so a new method serializes four
            // empty submessages.
            EventList = new AcquisitionEventList();
            AdductIonScan = new AdductIon();
            InstParam = new InstrumentParameter();
            this.LoopTimeArray = new LoopTimeArray();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionMethod(AcquisitionMethod other) : this()
        {
            // this() first builds default parts. Each is then replaced by a deep clone, or by
            // null, so a null field in the source stays null in the copy.
            EventList = other.eventList_ != null ? other.EventList.Clone() : null;
            AdductIonScan = other.adductIonScan_ != null ? other.AdductIonScan.Clone() : null;
            InstParam = other.instParam_ != null ? other.InstParam.Clone() : null;
            this.LoopTimeArray = other.loopTimeArray_ != null ? other.LoopTimeArray.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionMethod Clone()
        {
            return new AcquisitionMethod(this);
        }

        /// <summary>Gets or sets the "eventList" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionEventList EventList
        {
            get { return eventList_; }
            set
            {
                eventList_ = value;
            }
        }

        /// <summary>Gets or sets the "adduct_ion_scan" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AdductIon AdductIonScan
        {
            get { return adductIonScan_; }
            set
            {
                adductIonScan_ = value;
            }
        }

        /// <summary>Gets or sets the "inst_param" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InstrumentParameter InstParam
        {
            get { return instParam_; }
            set
            {
                instParam_ = value;
            }
        }

        /// <summary>Gets or sets the "loop_time_array" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeArray LoopTimeArray
        {
            get { return loopTimeArray_; }
            set
            {
                loopTimeArray_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            return Equals(other as AcquisitionMethod);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(AcquisitionMethod other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(EventList, other.EventList)) return false;
            if (!object.Equals(AdductIonScan, other.AdductIonScan)) return false;
            if (!object.Equals(InstParam, other.InstParam)) return false;
            if (!object.Equals(LoopTimeArray, other.LoopTimeArray)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            int hash = 1;
            // XOR of the part hashes, so equal methods hash equally as long as each part's hash
            // agrees with its Equals.
            if (eventList_ != null) hash ^= EventList.GetHashCode();
            if (adductIonScan_ != null) hash ^= AdductIonScan.GetHashCode();
            if (instParam_ != null) hash ^= InstParam.GetHashCode();
            if (loopTimeArray_ != null) hash ^= LoopTimeArray.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(CodedOutputStream output)
        {
            if (eventList_ != null)
            {
                // Tag 82 is field 10 with wire type 2 (length-delimited): 10 << 3 | 2 = 82, which
                // fits in one varint byte.
                output.WriteRawTag(82);
                output.WriteMessage(EventList);
            }
            if (adductIonScan_ != null)
            {
                // Field 15 gives 15 << 3 | 2 = 122, still one byte.
                output.WriteRawTag(122);
                output.WriteMessage(AdductIonScan);
            }
            if (instParam_ != null)
            {
                // Field 20 gives tag 20 << 3 | 2 = 162. Above 127 a tag takes two varint bytes:
                // 162 & 0x7F | 0x80 = 162, then 162 >> 7 = 1, hence (162, 1). These bytes must
                // match the tags read in MergeFrom.
                output.WriteRawTag(162, 1);
                output.WriteMessage(InstParam);
            }
            if (loopTimeArray_ != null)
            {
                // Field 30 gives tag 30 << 3 | 2 = 242, written as the two varint bytes 242 and 1.
                output.WriteRawTag(242, 1);
                output.WriteMessage(LoopTimeArray);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (eventList_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(EventList);
            }
            if (adductIonScan_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(AdductIonScan);
            }
            if (instParam_ != null)
            {
                // Tags 162 and 242 take two bytes each, so 2 is added here and 1 for the one-byte
                // tags above. These counts must stay in step with WriteTo.
                size += 2 + CodedOutputStream.ComputeMessageSize(InstParam);
            }
            if (loopTimeArray_ != null)
            {
                size += 2 + CodedOutputStream.ComputeMessageSize(LoopTimeArray);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(AcquisitionMethod other)
        {
            if (other == null)
            {
                return;
            }
            if (other.eventList_ != null)
            {
                if (eventList_ == null)
                {
                    eventList_ = new AcquisitionEventList();
                }
                EventList.MergeFrom(other.EventList);
            }
            if (other.adductIonScan_ != null)
            {
                if (adductIonScan_ == null)
                {
                    adductIonScan_ = new AdductIon();
                }
                AdductIonScan.MergeFrom(other.AdductIonScan);
            }
            if (other.instParam_ != null)
            {
                if (instParam_ == null)
                {
                    instParam_ = new InstrumentParameter();
                }
                InstParam.MergeFrom(other.InstParam);
            }
            if (other.loopTimeArray_ != null)
            {
                if (loopTimeArray_ == null)
                {
                    loopTimeArray_ = new LoopTimeArray();
                }
                LoopTimeArray.MergeFrom(other.LoopTimeArray);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped and not kept, so fields this class does not know
                    // are lost on a read followed by a write.
                    default:
                        input.SkipLastField();
                        break;
                    case 82:
                        {
                            // A second occurrence of the same field merges into the existing
                            // message instead of replacing it, as the protobuf format requires.
                            if (eventList_ == null)
                            {
                                eventList_ = new AcquisitionEventList();
                            }
                            input.ReadMessage(eventList_);
                            break;
                        }
                    case 122:
                        {
                            if (adductIonScan_ == null)
                            {
                                adductIonScan_ = new AdductIon();
                            }
                            input.ReadMessage(adductIonScan_);
                            break;
                        }
                    // ReadTag returns the whole decoded tag, so the bytes written as (162, 1) and
                    // (242, 1) arrive here as 162 and 242.
                    case 162:
                        {
                            if (instParam_ == null)
                            {
                                instParam_ = new InstrumentParameter();
                            }
                            input.ReadMessage(instParam_);
                            break;
                        }
                    case 242:
                        {
                            if (loopTimeArray_ == null)
                            {
                                loopTimeArray_ = new LoopTimeArray();
                            }
                            input.ReadMessage(loopTimeArray_);
                            break;
                        }
                }
            }
        }
    }
}
