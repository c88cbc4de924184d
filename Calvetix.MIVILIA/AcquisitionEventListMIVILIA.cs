/*
 * Holds one acquisition method's ordered list of acquisition events as a protobuf message,
 * together with the hand-written logic that edits, checks and groups that list. Callers add,
 * insert and remove events through methods that clone inputs, hand out KeyIds from NextKeyId and
 * keep EventNo values consecutive. CorrelationValidate reports cross-field and list-size errors;
 * AdjustAcqMethod then repairs the reversed ranges it reported, using the same row indexes.
 * Segments groups events that share a start and end time into cached blocks of at most 64, and
 * UpdateEventNo renumbers events and clears that cache. The generated protobuf members serialize
 * NextKeyId as field 10 and Events as field 100.
 */
using System;
using System.Collections.Generic;

using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Linq;
using Calvetix.MIVILIA.Parameter;

namespace Calvetix.MIVILIA {
    public sealed class AcquisitionEventListMIVILIA: IMessage<AcquisitionEventListMIVILIA> {
        /// <summary>
        /// Static table shared by every instance. It is filled on the first call to
        /// GetParameterDictionary, and code that reads it directly calls that method first.
        /// </summary>
        private static Dictionary<ParameterID, ParameterRange> _parameterDictionary = null;

        /// <summary>
        /// Upper limits enforced by CorrelationValidate: total events, scan events, and the summed
        /// m/z channels of SIM events.
        /// </summary>
        public static int MaxEvents { get { return 4000; } }
        public static int MaxScanEvents { get { return 128; } }
        public static int MaxChannels { get { return 32000; } }

        /// <summary>
        /// Maps each editable event parameter to its allowed range. StartMz, EndMz and Mz share one
        /// m/z range. Min, Max and Step are read as strings and parsed with double.Parse by the
        /// adjust methods.
        /// </summary>
        internal static Dictionary<ParameterID, ParameterRange> GetParameterDictionary() {
            if (_parameterDictionary == null) {
                _parameterDictionary = new Dictionary<ParameterID, ParameterRange>() {
                    {ParameterID.StartMz, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.StartMz),ParameterRanges.AnalysisMzForMethod_u) },
                    {ParameterID.EndMz, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EndMz),ParameterRanges.AnalysisMzForMethod_u) },
                    {ParameterID.StartTime, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.StartTime),ParameterRanges.AnalysisStartTime_min) },
                    {ParameterID.EndTime, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EndTime),ParameterRanges.AnalysisEndTime_min) },
                    {ParameterID.EventTimeSIM, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EventTimeSIM),ParameterRanges.AnalysisEventTimeSIM_sec) },
                    {ParameterID.EventTimeScan, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EventTimeScan),ParameterRanges.AnalysisEventTimeScan_sec) },
                    {ParameterID.ScanSpeed, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.ScanSpeed),ParameterRanges.AnalysisScnSpeed_upers) },
                    {ParameterID.Mz, new ParameterRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Mz),ParameterRanges.AnalysisMzForMethod_u) },
                };
            }
            return _parameterDictionary;
        }

        /// <summary>
        /// Checks rules that involve more than one field or the whole list, appends any errors to
        /// result and returns true only when none were found. Row indexes are positions in Events,
        /// so AdjustAcqMethod can later reach the same event through TargetDataIndex.
        /// </summary>
        internal bool CorrelationValidate(List<ValidateResult> result) {
            var retList = new List<ValidateResult>();
            int rowIndex = 0;
            var scanRowIndex = -1;
            var simRowIndex = -1;
            foreach (var item in Events) {
                // Equal times count as reversed too. For example, start 5000 and end 5000 yields a
                // Reverse error on EndTime.
                if (item.StartTimeMsec >= item.EndTimeMsec) {
                    retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.EndTime, rowIndex, ErrorDetail.Reverse));
                }

                if (item.IsScan()) {
                    if (item.ScanEvent.StartMz00001Unit >= item.ScanEvent.EndMz00001Unit) {
                        retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.EndMz, rowIndex, ErrorDetail.Reverse));
                    }
                    // A calculated scan speed of 0 is reported as TooBig against the ScanSpeed
                    // range.
                    if (item.CalculateScanParameters().ScanSpeedUpers == 0) {
                        var scanSpeedValueSetting = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.ScanSpeed));
                        retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.ScanSpeed, rowIndex, scanSpeedValueSetting, ErrorDetail.TooBig));
                    }
                    scanRowIndex = rowIndex;
                } else {
                    if (!item.SimEvent.MzList.Any()) {
                        retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.Mz, rowIndex, ErrorDetail.NoMassNumber));
                    }
                    simRowIndex = rowIndex;
                }
                rowIndex++;
            }

            // The list-level errors point at a representative row: the last scan row, the last row
            // overall, or the last SIM row. These stay at -1 only when no such event exists.
            if (GetScanEventCount() > MaxScanEvents) {
                retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.StartTime, scanRowIndex, ErrorDetail.OverScanEvents));
            }
            if (Events.Count > MaxEvents) {
                retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.StartTime, Events.Count - 1, ErrorDetail.OverEvents));
            }
            if (GetChannelCount() > MaxChannels) {
                retList.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.Mz, simRowIndex, ErrorDetail.OverChannels));
            }
            result.AddRange(retList);
            return retList.Count == 0;
        }

        /// <summary>
        /// Repairs Reverse errors on EndTime and EndMz in place and ignores results for other
        /// messages. It returns false if any AcquisitionEvent result is of a kind it cannot fix.
        /// Events must not be reordered between validation and this call, because TargetDataIndex
        /// is used as an index into Events.
        /// </summary>
        internal bool AdjustAcqMethod(List<ValidateResult> result) {
            GetParameterDictionary();
            var retFlag = true;
            foreach (var item in result) {
                if (item.Key.MessageId == MessageId.AcquisitionEvent) {
                    if (ErrorDetail.Reverse == item.ErrDetail && ParameterID.EndTime == item.Key.ParamId) {
                        var eventItem = Events[item.TargetDataIndex];
                        // Equal times are pushed 60 msec apart: normally by extending the end, but
                        // by moving the start back when the end already equals the range maximum.
                        // Unequal times are swapped, so start 3000 and end 2000 become 2000 and
                        // 3000.
                        if (eventItem.EndTimeMsec == eventItem.StartTimeMsec) {
                            if (eventItem.EndTimeMsec == double.Parse(_parameterDictionary[ParameterID.EndTime].Max)) {
                                eventItem.StartTimeMsec -= 60;
                            } else {
                                eventItem.EndTimeMsec += 60;
                            }
                        } else {
                            var temp = eventItem.EndTimeMsec;
                            eventItem.EndTimeMsec = eventItem.StartTimeMsec;
                            eventItem.StartTimeMsec = temp;
                        }
                    } else if (ErrorDetail.Reverse == item.ErrDetail && ParameterID.EndMz == item.Key.ParamId) {
                        var eventItem = Events[item.TargetDataIndex];
                        // Same repair for m/z in the stored integer unit: equal values move 100
                        // apart, preferring to raise the end unless it is already at the converted
                        // range maximum. Otherwise start and end are swapped.
                        if (eventItem.ScanEvent.StartMz00001Unit == eventItem.ScanEvent.EndMz00001Unit) {
                            if (eventItem.ScanEvent.EndMz00001Unit == MzConverter.To10000u(double.Parse(_parameterDictionary[ParameterID.EndMz].Max))) {
                                eventItem.ScanEvent.StartMz00001Unit -= 100;
                            } else {
                                eventItem.ScanEvent.EndMz00001Unit += 100;
                            }
                        } else {
                            var temp = eventItem.ScanEvent.EndMz00001Unit;
                            eventItem.ScanEvent.EndMz00001Unit = eventItem.ScanEvent.StartMz00001Unit;
                            eventItem.ScanEvent.StartMz00001Unit = temp;
                        }
                    } else {
                        retFlag = false;
                    }
                }
            }
            return retFlag;
        }

        /// <summary>
        /// Returns the first AcquisitionEvent error that is not Reverse, or null if there is none.
        /// </summary>
        internal ValidateResult GetErrorValidateResult(List<ValidateResult> result) {
            foreach (var item in result) {
                if (item.Key.MessageId == MessageId.AcquisitionEvent && item.ErrDetail != ErrorDetail.Reverse) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// イベントリストをディープコピーして、返す
        /// </summary>
        /// <returns></returns>
        public List<AcquisitionEventMIVILIA> GetEventList() {
            // Each event is cloned, so edits to the returned items leave Events untouched.
            List<AcquisitionEventMIVILIA> retEvents = new List<AcquisitionEventMIVILIA>();
            foreach (AcquisitionEventMIVILIA item in Events) {
                retEvents.Add(item.Clone());
            }
            return retEvents;
        }

        /// <summary>
        /// イベントリストの参照を返す
        /// </summary>
        /// <returns></returns>
        public List<AcquisitionEventMIVILIA> GetEventListRef() {
            // The list is new but holds the same event objects. Changing an item changes Events,
            // while adding to or removing from the returned list does not.
            List<AcquisitionEventMIVILIA> retEvents = new List<AcquisitionEventMIVILIA>();
            foreach (AcquisitionEventMIVILIA item in Events) {
                retEvents.Add(item);
            }
            return retEvents;
        }

        /// <summary>
        /// イベントを追加する関数
        /// </summary>
        /// <param name="objEvent">追加するイベント</param>
        /// <returns>追加したイベントのkeyID</returns>
        public int AddEvent(AcquisitionEventMIVILIA objEvent) {
            // The event is stored as a clone with EventNo set to the list size plus one and a
            // fresh KeyId.
            var addEvent = CreateNewEvent(objEvent);
            Events.Add(addEvent);
            return addEvent.KeyId;
        }

        /// <summary>
        /// 指定した箇所にイベントを挿入する
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="objEvent"></param>
        /// <returns></returns>
        public int AddEvent(int keyId, AcquisitionEventMIVILIA objEvent) {
            // Inserts directly after the event with keyId. If that key is not found, or it is the
            // last event, this falls back to appending. The inserted event still gets EventNo =
            // count + 1, not a number matching its position. For example, with 3 events and the
            // first key, it sits at index 1 with EventNo 4 until UpdateEventNo renumbers.
            var index = FindEvent(keyId);
            var insertIndex = index + 1;
            if (index >= 0 && insertIndex < Events.Count) {
                var addEvent = CreateNewEvent(objEvent);
                Events.Insert(insertIndex, addEvent);
                return addEvent.KeyId;
            }
            return AddEvent(objEvent);
        }

        /// <summary>
        /// 一番上にイベントを追加する
        /// </summary>
        /// <param name="objEvent"></param>
        /// <returns></returns>
        public int InsertFirstEvent(AcquisitionEventMIVILIA objEvent) {
            // Every existing number moves up by one so the new event can take EventNo 1. The event
            // itself is appended at the end of Events, so list order and EventNo differ
            // afterwards.
            foreach (var item in Events) {
                item.EventNo++;
            }

            var insEvent = objEvent.Clone();
            insEvent.EventNo = 1;
            insEvent.KeyId = NextKeyId;
            NextKeyId++;

            Events.Add(insEvent);
            return insEvent.KeyId;

        }

        /// <summary>
        /// イベント番号がないイベントを作成する関数
        /// </summary>
        /// <param name="objEvent"></param>
        /// <returns></returns>
        private AcquisitionEventMIVILIA CreateNewEvent(AcquisitionEventMIVILIA objEvent) {
            // The caller's object is cloned so it is never stored. Incrementing NextKeyId keeps
            // KeyIds distinct as long as NextKeyId stays above every existing key.
            var ev = objEvent.Clone();
            // イベント番号を採番する
            ev.EventNo = Events.Count + 1;
            //キーIDを付与する
            ev.KeyId = NextKeyId;
            NextKeyId++;

            return ev;
        }

        /// <summary>
        /// イベントを削除する
        /// </summary>
        /// <param name="keyIdList"></param>
        public void RemoveEvent(IEnumerable<int> keyIdList) {
            // The removals are gathered from a snapshot first, so Events is not modified while it
            // is being enumerated.
            var removeEventList = Events.ToList().Where(x => keyIdList.Contains(x.KeyId)).ToList();
            foreach (var item in removeEventList) {
                Events.Remove(item);
            }

            // New numbers are computed into a separate array so each comparison uses the unchanged
            // EventNo values. Each remaining event drops by one for every removed event with a
            // smaller number. For example, removing 2 and 4 from 1..5 turns 1,3,5 into 1,2,3.
            var eventNoList = Events.Select(e => e.EventNo).ToArray();
            foreach (var item in removeEventList) {
                for (int i = 0; i < Events.Count; i++) {
                    if (Events[i].EventNo > item.EventNo) {
                        eventNoList[i]--;
                    }
                }
            }
            for (int i = 0; i < Events.Count; i++) {
                Events[i].EventNo = eventNoList[i];
            }
        }

        /// <summary>
        /// イベントのindexを取得
        /// </summary>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public int FindEvent(int keyId) {
            // Linear search by KeyId, returning the index in Events or -1 when absent.
            for (int i = 0; i < Events.Count; i++) {
                if (Events[i].KeyId == keyId) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 表示順にイベント番号を再付番して、現在の並びをセグメント方式を使った際の並び替え後のイベント順序にも合わせる
        /// (サイクル内の順番も変更し、intervalを再計算する）
        /// </summary>
        public void UpdateEventNo() {
            //表示順で並べなおして再付番する
            var tempEvents = Events.ToList();
            // Events keeps its list order; only EventNo values are changed to follow the SortEvent
            // order.
            SortEvent(tempEvents);

            //イベント番号を更新する（現状のイベント番号とキーIDの紐付けを崩さない）
            for (int i = 0; i < tempEvents.Count; ++i) {
                int index = FindEvent(tempEvents[i].KeyId);
                if (index >= 0) {
                    Events[index].EventNo = tempEvents[i].EventNo;
                }
            }

            // Clears the cached grouping so the next Segments read rebuilds it from the new
            // numbers.
            _segments = null;
        }

        /// <summary>
        /// Orders events by start time, then end time, then EventNo. Segments relies on this so
        /// that events with equal times are adjacent.
        /// </summary>
        private class SegmentComparer : IComparer<AcquisitionEventMIVILIA> {
            public int Compare(AcquisitionEventMIVILIA x, AcquisitionEventMIVILIA y) {
                if (x.StartTimeMsec != y.StartTimeMsec) {
                    return (x.StartTimeMsec > y.StartTimeMsec ? 1 : -1);
                }
                if (x.EndTimeMsec != y.EndTimeMsec) {
                    return (x.EndTimeMsec > y.EndTimeMsec ? 1 : -1);
                }
                return x.EventNo - y.EventNo;
            }
        }
        
        /// <summary>
        /// Sorts by start time, then end time, puts a scan before a SIM event when the times are
        /// equal, then sorts by KeyId. It then numbers the sorted events from 1. For example, a
        /// scan and a SIM event both running 0–60000 get 1 and 2.
        /// </summary>
        private void SortEvent(List<AcquisitionEventMIVILIA> eventList) {
            eventList.Sort((x, y) =>
                x.StartTimeMsec == y.StartTimeMsec ?
                x.EndTimeMsec == y.EndTimeMsec ?
                x.IsScan() == y.IsScan() ?
                x.KeyId - y.KeyId
                : x.IsScan() ? -1 : 1
                : (int)x.EndTimeMsec - (int)y.EndTimeMsec
                : (int)x.StartTimeMsec - (int)y.StartTimeMsec
            );

            for (int i = 0; i < eventList.Count; i++) {
                eventList[i].EventNo = i + 1;
            }
        }

        /// <summary>
        /// ストップタイムによるセグメント分割時、スキャン用のセグメントの先頭に
        /// スキャンがくるよう、スキャンイベントのイベント番号を更新する関数
        /// </summary>
        public bool ForceScanEventOne() {
            // Finds the scan event with the earliest start time and moves it to EventNo 1,
            // shifting lower-numbered events up by one. For example, SIM 1, SIM 2, scan 3 become
            // 2, 3, 1. Returns false when there is no scan or it is already first.
            int scanCount = 0;
            scanCount = GetScanEventCount();
            if (scanCount == 0) return false;

            if (scanCount > 0) {
                int firstScanIndex = 0;
                uint tempStartTime = 0;

                foreach (var ev in Events) {
                    if (ev.IsScan()) {
                        // A value of 0 means no scan has been found yet, which relies on EventNo
                        // starting at 1. On equal start times the first scan in list order is
                        // kept.
                        if (firstScanIndex == 0) {
                            firstScanIndex = ev.EventNo;
                            tempStartTime = ev.StartTimeMsec;
                        }
                        else if (firstScanIndex != 0 && ev.StartTimeMsec < tempStartTime) {
                            firstScanIndex = ev.EventNo;
                            tempStartTime = ev.StartTimeMsec;
                        }
                    }
                }
                if (firstScanIndex == 1) return false;

                foreach (var ev in Events) {
                    if (ev.EventNo < firstScanIndex) {
                        ev.EventNo++;
                    }
                    else if (ev.EventNo == firstScanIndex) {
                        ev.EventNo = 1;
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 解析時間取得　分解時はセグメント番号を指定必須
        /// </summary>
        /// <param name="startTime_msec"></param>
        /// <param name="endTime_msec"></param>
        public void GetAnalysisTime(ref uint startTime_msec, ref uint endTime_msec, int segmentNo) {
            // Segment 0 spans the earliest start to the latest end of all events. A segment number
            // from 1 up to Segments.Count uses that segment's first event, since all events in a
            // segment share start and end. Anything else, including 0 on an empty list, yields 0
            // and 0.
            if (segmentNo == 0 /* default */ && Events.Any()) {
                startTime_msec = Events.Min(x => x.StartTimeMsec);
                endTime_msec = Events.Max(x => x.EndTimeMsec);
            }
            else if ((0 < segmentNo) && (segmentNo <= Segments.Count)) {
                startTime_msec = Segments[segmentNo - 1].First().StartTimeMsec;
                endTime_msec = Segments[segmentNo - 1].First().EndTimeMsec;
            }
            else {
                startTime_msec = 0;
                endTime_msec = 0;
            }
        }

        public int GetEventCount() {
            return Events.Count;
        }

        public int GetScanEventCount() {
            return Events.Where(ev => ev.IsScan()).Count();
        }

        public int GetChannelCount() {
            // Counts channels as the total number of m/z values across SIM events.
            return Events.Where(ev => ev.IsSIM()).Sum(ev => ev.SimEvent.MzList.Count);
        }

        public void Clear() {
            // NextKeyId is left unchanged, so keys issued after clearing continue from the old
            // counter.
            Events.Clear();
        }

        /// <summary>
        /// 指定キーに対して開始時間と終了時間を調整
        /// </summary>
        /// <param name="keyID"></param>
        public bool AdjustStartEndKeyID(int keyID, ParameterID paramID) {
            // Finds the event by KeyId and delegates to AdjustStartEndIndex. Returns false when
            // the key is absent.
            for (int i = 0; i < Events.Count; i++) {
                if (keyID == Events[i].KeyId) {
                    return AdjustStartEndIndex(i, paramID);
                }
            }
            return false;
        }

        /// <summary>
        /// 指定Indexに対して開始時間と終了時間を調整
        /// </summary>
        /// <param name="index"></param>
        private bool AdjustStartEndIndex(int index, ParameterID paramID) {
            // paramID must be a key of the parameter table, because the Dictionary indexer throws
            // KeyNotFoundException for any other id.
            if (Events.Count <= index) return false;

            GetParameterDictionary();

            var paramStep = double.Parse(_parameterDictionary[paramID].Step);
            var ev = Events[index];

            switch (paramID) {
                case ParameterID.StartTime:
                case ParameterID.EndTime: {
                    // Only reversed or equal ranges are rewritten. The side named by paramID is
                    // kept and the other side is set one step away. The step is taken as minutes,
                    // so a step of 0.01 gives 600 msec. Start 5000 and end 4000 with StartTime
                    // become 5000 and 5600.
                    if (ev.StartTimeMsec < ev.EndTimeMsec) return false;

                    var stepMsec = (uint)(paramStep * 60000);

                    if (ParameterID.StartTime == paramID) {
                        ev.EndTimeMsec = ev.StartTimeMsec + stepMsec;
                    }
                    else if (ParameterID.EndTime == paramID) {
                        ev.StartTimeMsec = ev.EndTimeMsec - stepMsec;
                    }
                    break;
                }
                case ParameterID.StartMz:
                case ParameterID.EndMz: {
                    if (ev.ScanEvent.StartMz00001Unit < ev.ScanEvent.EndMz00001Unit) return false;

                    // After rebuilding the m/z range one step wide, it is shifted back inside the
                    // parameter's minimum and maximum while keeping that width.
                    var stepValue = MzConverter.To10000u(paramStep);
                    var minValue = MzConverter.To10000u(double.Parse(_parameterDictionary[paramID].Min));
                    var maxValue = MzConverter.To10000u(double.Parse(_parameterDictionary[paramID].Max));

                    if (ParameterID.StartMz == paramID) {
                        ev.ScanEvent.EndMz00001Unit = ev.ScanEvent.StartMz00001Unit + stepValue;
                    } else if (ParameterID.EndMz == paramID) {
                        ev.ScanEvent.StartMz00001Unit = ev.ScanEvent.EndMz00001Unit - stepValue;
                    }

                    if (ev.ScanEvent.StartMz00001Unit < minValue) {
                        ev.ScanEvent.StartMz00001Unit = minValue;
                        ev.ScanEvent.EndMz00001Unit = minValue + stepValue;
                    }
                    else if (maxValue < ev.ScanEvent.EndMz00001Unit) {
                        ev.ScanEvent.StartMz00001Unit = maxValue - stepValue;
                        ev.ScanEvent.EndMz00001Unit = maxValue;
                    }

                    break;
                }
                default: {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 自身にしかキーが存在しない情報リストを返す。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public IEnumerable<int> GetExceptKeyIdList(AcquisitionEventListMIVILIA target) {
            // Keys present here but not in target, distinct and ascending. The query is deferred,
            // so it reflects both lists at the time it is enumerated.
            return Events.Select(x => x.KeyId)
                        .Except(target.Events.Select(x => x.KeyId))
                        .OrderBy(x => x);
        }

        /// <summary>
        /// ２つにキーが存在しているリストを返す
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public List<int> GetIntersectKeyIdList(AcquisitionEventListMIVILIA target) {
            // Keys present in both lists, distinct and ascending, copied into a new list right
            // away.
            return Events.Select(x => x.KeyId)
                        .Intersect(target.Events.Select(x => x.KeyId))
                        .OrderBy(x => x)
                        .ToList();
        }

        /// <summary>
        /// キーIDに対応する分析情報を取得する
        /// </summary>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public AcquisitionEventMIVILIA GetEventByKeyId(int keyId) {
            // Returns the first event with that KeyId, or null.
            return Events.FirstOrDefault(x => x.KeyId == keyId);
        }

        /// <summary>
        /// イベント番号に対応する分析情報を取得する
        /// </summary>
        /// <param name="eventId"></param>
        /// <returns></returns>
        public AcquisitionEventMIVILIA GetEventByEventId(int eventId) {
            // Returns the first event with that EventNo, or null.
            return Events.FirstOrDefault(x => x.EventNo == eventId);
        }

        /// <summary>
        /// Cached result of Segments. It is null until first read and is reset by UpdateEventNo.
        /// </summary>
        private List<List<AcquisitionEventMIVILIA>> _segments = null;

        /// <summary>
        /// セグメントを取得。
        /// (ストップタイムはセグメント区切りとして機能するため、１つのセグメントにストップタイムは存在しない）
        /// </summary>
        public List<List<AcquisitionEventMIVILIA>> Segments {
            get {
                // Walks the events in SegmentComparer order and starts a new segment when start or
                // end time changes, or when the current segment already holds 64 events. The
                // sentinel with start uint.MaxValue and end 0 makes the first event open a
                // segment. For example, 70 events sharing 0–60000 followed by one at 60000–120000
                // give segments of 64, 6 and 1.
                if (_segments == null) {
                    _segments = new List<List<AcquisitionEventMIVILIA>>();

                    //セグメントを分割する
                    var cmp = new SegmentComparer();
                    var preEv = new AcquisitionEventMIVILIA() {
                        StartTimeMsec = uint.MaxValue,
                        EndTimeMsec = 0,
                    };
                    List<AcquisitionEventMIVILIA> segEvents = new List<AcquisitionEventMIVILIA>();
                    foreach (var item in Events.OrderBy(x => x, cmp)) {
                        //開始時間がずれていたら
                        if (preEv.StartTimeMsec != item.StartTimeMsec || preEv.EndTimeMsec != item.EndTimeMsec
                            //64番目以降のイベント
                            || (segEvents.Count >= 64)) {
                            segEvents = new List<AcquisitionEventMIVILIA>();
                            _segments.Add(segEvents);
                        }
                        segEvents.Add(item);

                        preEv = item;
                    }
                }
                return _segments;
            }
        }

        public bool ExistsManualInputEventTimeSIM() {
            // True if any SIM event has its event time marked as manually entered.
            return Events.Any(x => x.IsSIM() && x.IsManualInputEventTimeMsec);
        }

        private static readonly MessageParser<AcquisitionEventListMIVILIA> _parser = new MessageParser<AcquisitionEventListMIVILIA>(() => new AcquisitionEventListMIVILIA());

        [System.Diagnostics.DebuggerNonUserCode]
        public static MessageParser<AcquisitionEventListMIVILIA> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Descriptor of the third message type in the generated reflection data for this
            // schema.
            get { return MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[2]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AcquisitionEventListMIVILIA() {
        }

        /// <summary>
        /// Copy constructor. events_.Clone deep-clones each event message. The cached segments are
        /// not copied and rebuild on demand.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public AcquisitionEventListMIVILIA(AcquisitionEventListMIVILIA other) : this() {
            nextKeyId_ = other.nextKeyId_;
            events_ = other.events_.Clone();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AcquisitionEventListMIVILIA Clone() {
            return new AcquisitionEventListMIVILIA(this);
        }

        public const int NextKeyIdFieldNumber = 10;
        private int nextKeyId_;

        [System.Diagnostics.DebuggerNonUserCode]
        public int NextKeyId {
            get { return nextKeyId_; }
            set { nextKeyId_ = value; }
        }

        public const int EventsFieldNumber = 100;
        /// <summary>
        /// Tag 802 is field 100 with length-delimited wire type (100 &lt;&lt; 3 | 2).
        /// </summary>
        private static readonly FieldCodec<AcquisitionEventMIVILIA> _repeated_events_codec = FieldCodec.ForMessage(802, AcquisitionEventMIVILIA.Parser);
        private readonly RepeatedField<AcquisitionEventMIVILIA> events_ = new RepeatedField<AcquisitionEventMIVILIA>();

        [System.Diagnostics.DebuggerNonUserCode]
        public RepeatedField<AcquisitionEventMIVILIA> Events {
            get { return events_; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as AcquisitionEventListMIVILIA);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(AcquisitionEventListMIVILIA other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Equality covers only NextKeyId and the events; the segment cache is ignored.
            if (NextKeyId != other.NextKeyId) return false;
            if (!events_.Equals(other.events_)) return false;
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (NextKeyId != 0) hash ^= NextKeyId.GetHashCode();
            hash ^= events_.GetHashCode();
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// NextKeyId is written only when it is non-zero, with tag 80 (field 10, varint), followed
        /// by each event.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output) {
            if (NextKeyId != 0) {
                output.WriteRawTag(80);
                output.WriteInt32(NextKeyId);
            }
            events_.WriteTo(output, _repeated_events_codec);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (NextKeyId != 0) {
                // The NextKeyId tag fits in one byte, so it adds 1 plus the varint size of the
                // value.
                size += 1 + CodedOutputStream.ComputeInt32Size(NextKeyId);
            }
            size += events_.CalculateSize(_repeated_events_codec);
            return size;
        }

        /// <summary>
        /// Merging replaces NextKeyId only when the other value is non-zero, and appends the other
        /// events rather than replacing the list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(AcquisitionEventListMIVILIA other) {
            if (other == null) {
                return;
            }
            if (other.NextKeyId != 0) {
                NextKeyId = other.NextKeyId;
            }
            events_.Add(other.events_);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // Reads tags until the end of input. Unknown fields are skipped, and repeated event
            // entries are appended to Events.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 80: {
                        NextKeyId = input.ReadInt32();
                        break;
                    }
                    case 802: {
                        events_.AddEntriesFrom(input, _repeated_events_codec);
                        break;
                    }
                }
            }
        }
    }
}
