/*
 * Wraps a protobuf acquisition method made of a version, an event list and instrument parameters,
 * and adds timing and validation logic on top of it. Every event's start and end times are merged
 * into a sorted list of distinct boundaries, and each adjacent pair of boundaries forms a time
 * section. The events that cover a section give its loop time, sampling rate and data point count;
 * these are cached in a loop time array that is built lazily when first read. UpdateEventTime uses
 * the same sections to divide the instrument's SIM loop time among SIM events and writes the
 * resulting times back into the event list. CorrelationValidate gathers cross-parameter errors,
 * and AdjustAcqMethod and GetErrorValidateResult act on those results.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Calvetix.MIVILIA.Data;
using Calvetix.MIVILIA.Debugger;
using Calvetix.MIVILIA.Parameter;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Calvetix.MIVILIA {
  public sealed class AcquisitionMethodMIVILIA : IMessage<AcquisitionMethodMIVILIA> {
    /// <summary>
    /// Cached per-section timing. WriteTo never writes it, so it is not serialized.
    /// UpdateLoopTimeArray resets it and CalculateLoopTimeArray fills it.
    /// </summary>
    private LoopTimeArrayMIVILIA loopTimeArray_;

    /// <summary>
    /// WriteTo and MergeFrom use tag 40, which is (5 &lt;&lt; 3) with wire type 0 (varint).
    /// </summary>
    public const int VersionFieldNumber = 5;
    private uint version_;

    /// <summary>
    /// The tag is 82, which is (10 &lt;&lt; 3) with wire type 2 (length-delimited message).
    /// </summary>
    public const int EventListFieldNumber = 10;
    private AcquisitionEventListMIVILIA eventList_;

    /// <summary>
    /// The tag (20 &lt;&lt; 3) | 2 = 162 needs two varint bytes, 162 and 1. That is why WriteTo
    /// writes a two-byte raw tag and CalculateSize counts 2 for it.
    /// </summary>
    public const int InstParamFieldNumber = 20;
    private InstrumentParameterMIVILIA instParam_;

    public LoopTimeArrayMIVILIA LoopTimeArray {
      get {
        // A MaxEventNum of 0 is the reset state left by UpdateLoopTimeArray, so a reset or missing
        // cache is rebuilt on read. With no events the getter returns the reset array unchanged.
        if (this.loopTimeArray_ == null || this.loopTimeArray_.MaxEventNum == 0) {
          if (0 < this.EventList.GetEventCount()) {
            this.CalculateLoopTimeArray();
          }
        }

        return this.loopTimeArray_;
      }
    }

    public static double MzUpperLimit {
      get {
        var dic = AcquisitionEventListMIVILIA.GetParameterDictionary();
        // Reads the upper bound of the Mz parameter range, which is stored as a string.
        // double.Parse throws if that text is not a number.
        return double.Parse(dic[ParameterID.Mz].Max);
      }
    }

    public byte[] SerializeToByteArray() {
      return MessageSerializer.Serialize(this);
    }

    public static AcquisitionMethodMIVILIA ParseFromByteArray(byte[] bytes) {
      return AcquisitionMethodMIVILIA._parser.ParseFrom(bytes);
    }

    /// <summary>
    /// Linear search by EventNo. The default looks for event 1.
    /// </summary>
    public bool IsExistEvent(short eventNo = 1) {
      foreach (var @event in this.EventList.Events) {
        if (eventNo == @event.EventNo) {
          return true;
        }
      }
      return false;
    }

    public void GetMassRange(out int startMass, out int endMass, short eventNo) {
      // A missing event yields the range 0 to 0 rather than an error.
      if (!this.IsExistEvent(eventNo)) {
        startMass = 0;
        endMass = 0;
        return;
      }

      var targetEvent = this.EventList.GetEventByEventId(eventNo);
      // Scan events keep their m/z range in ScanEvent. All other events are read from SimEvent.
      if (targetEvent.IsScan()) {
        startMass = Convert.ToInt32(targetEvent.ScanEvent.StartMz00001Unit);
        endMass = Convert.ToInt32(targetEvent.ScanEvent.EndMz00001Unit);
        return;
      } else {
        startMass = Convert.ToInt32(targetEvent.SimEvent.StartMz00001Unit);
        endMass = Convert.ToInt32(targetEvent.SimEvent.EndMz00001Unit);
        return;
      }
    }

    /// <summary>
    /// Returns the 1-based index of the first segment that contains the event's KeyId. It returns 0
    /// when the event number does not exist.
    /// </summary>
    public int GetSegmentNo(int eventNum) {
      if (!this.IsExistEvent((short)eventNum)) {
        return 0;
      }

      var keyid = this.EventList.GetEventByEventId(eventNum).KeyId;

      for (int i = 0; i < this.EventList.Segments.Count; i++) {
        foreach (var @event in this.EventList.Segments[i]) {
          if (@event.KeyId == keyid) {
            return i + 1;
          }
        }
      }

      // Reached only when the event exists but no segment lists its KeyId. The error is logged and
      // asserted, and 0 is returned.
      DebugLog.OutputErrorAndAssertIfFalse(false, "[GetSegmentNo] Invalid event number.");

      return 0;
    }

    /// <summary>
    /// Returns the event's AcquisitionMode as an int, or 0 with a logged error when eventNo is not
    /// present.
    /// </summary>
    public int GetAcqMode(short segmentNo, short eventNo) {
      if (!this.IsExistEvent(eventNo)) {
        DebugLog.OutputErrorAndAssertIfFalse(false, "[GetAcqMode] Error : The event does not exist. EventNo :" + eventNo.ToString());
        return 0;
      }

      return (int)this.EventList.GetEventByEventId(eventNo).AcquisitionMode;
    }

    public void UpdateLoopTimeArray() {
      // Replaces the cache with a fresh array from the factory. Zeroing MaxEventNum makes the
      // LoopTimeArray getter recalculate on its next read. OnConstruction calls this, so the field
      // is non-null once the object is built.
      this.loopTimeArray_ = LoopTimeArrayFactoryMIVILIA.CreateLoopTimeArray();

      this.loopTimeArray_.MaxEventNum = 0;
      this.loopTimeArray_.MaxLoopTimeMsec = 0;
    }

    /// <summary>
    /// Builds the cached sections. Example: event A covers 0 to 10000 ms with event time 200, and
    /// event B covers 5000 to 15000 ms with event time 300. The boundaries are 0, 5000, 10000 and
    /// 15000. Section 1 holds A with loop 200 and ceil(5000/200) = 25 points. Section 2 holds A and
    /// B with loop 500 and 10 points. Section 3 holds B with loop 300 and ceil(16.67) = 17 points.
    /// KeyId2DataPoints ends as A 35 and B 27, MaxLoopTimeMsec is 500 and MaxEventNum is 2.
    /// </summary>
    private void CalculateLoopTimeArray() {
      if (0 >= this.EventList.GetEventCount()) {
        return;
      }

      if (this.loopTimeArray_ == null) {
        this.UpdateLoopTimeArray();
      }

      var copysrc_event = this.EventList.GetEventList();
      // Adds the events to the cached array in ascending EventNo order.
      copysrc_event.Sort((a, b) => a.EventNo - b.EventNo);
      foreach (var @event in copysrc_event) {
        this.loopTimeArray_.EventList.AddEvent(@event);
      }

      // The section loop below stops at the first event that starts after the section, which
      // requires start-time order. The uint difference wraps around, but the int cast restores its
      // sign while the gap is under 2^31 ms.
      copysrc_event.Sort((a, b) => (int)(a.StartTimeMsec - b.StartTimeMsec));
      this.GetLoopTimeSectionList(ref copysrc_event, out var timeSectionList);

      // The analysis window spans from the earliest event start to the latest event end.
      this.loopTimeArray_.AnalysisStartTimeMsec = timeSectionList.First();
      this.loopTimeArray_.AnalysisEndTimeMsec = timeSectionList.Last();

      for (int timeIndex = 0; timeIndex < timeSectionList.Count() - 1; timeIndex++) {
        var sectionParams = new LoopTimeParamMIVILIA() {
          StartTimeMsec = timeSectionList[timeIndex],
          EndTimeMsec = timeSectionList[timeIndex + 1]
        };

        foreach (var @event in copysrc_event) {
          // Events are in start-time order, so once one starts after the section start, no later
          // event can cover the section.
          if (@event.StartTimeMsec > timeSectionList[timeIndex]) {
            break;
          }
          // An event covers the section when it starts at or before the section start and ends at
          // or after the section end. Its event time adds to the section's loop time.
          if (@event.EndTimeMsec >= timeSectionList[timeIndex + 1]) {
            sectionParams.KeyIdList.Add((uint)@event.KeyId);

            sectionParams.LoopTimeMsec += @event.EventTimeMsec;
          }
        }

        // Converts the loop time in ms to loops per second. For example, a 200 ms loop gives 5.
        sectionParams.SamplingRate = (1d / sectionParams.LoopTimeMsec) * 1000d;
        var datePoints = 0U;
        if (0 < sectionParams.LoopTimeMsec) {
          // Rounds up so that a partial loop counts as a data point, for example 5000 ms / 300 ms
          // = 16.67 gives 17.
          datePoints = (uint)Math.Ceiling((decimal)(sectionParams.EndTimeMsec - sectionParams.StartTimeMsec) / sectionParams.LoopTimeMsec);
        }
        sectionParams.DataPoints = datePoints;

        // Keeps the largest loop time and the largest event count over all sections.
        if (this.loopTimeArray_.MaxLoopTimeMsec < sectionParams.LoopTimeMsec) {
          this.loopTimeArray_.MaxLoopTimeMsec = sectionParams.LoopTimeMsec;
        }

        if (this.loopTimeArray_.MaxEventNum < (uint)sectionParams.KeyIdList.Count) {
          this.loopTimeArray_.MaxEventNum = (uint)sectionParams.KeyIdList.Count;
        }

        this.loopTimeArray_.LoopTimeParamList.AddLoopTimeParam(sectionParams);

        foreach (var keyid in sectionParams.KeyIdList) {
          // TryGetValue leaves dataPoints at 0 for a KeyId seen for the first time. Each event
          // therefore accumulates the points of every section it covers.
          this.loopTimeArray_.KeyId2DataPoints.TryGetValue((int)keyid, out var dataPoints);
          this.loopTimeArray_.KeyId2DataPoints[(int)keyid] = datePoints + dataPoints;
        }
      }
    }

    public uint GetDataPoints(int eventNo) {
      var param = this.EventList.GetEventByEventId(eventNo);
      if (param == null) {
        return 0;
      }

      // Reading the property may trigger the lazy section calculation.
      var loopTimeArray = this.LoopTimeArray;
      if (loopTimeArray == null) {
        return 0;
      }

      // A KeyId that no section covered yields 0.
      loopTimeArray.KeyId2DataPoints.TryGetValue(param.KeyId, out var dataPoints);

      return dataPoints;
    }

    /// <summary>
    /// 測定時間からセグメント番号を返す
    ///
    /// 引数：時刻（msec）
    /// 戻り：List《 該当SegmentNo （1スタート） 》と該当数
    /// </summary>
    public (List<short>, short) ConvertSegmentFromRTime(long retentionTime_ms) {

      // セグメント番号レンジ
      var segmentRange = new List<short>();
      var targetSegments = this.EventList.Segments;

      // Segmentの先頭イベントの時間範囲内か確認
      for (int segmentNo = 1; segmentNo <= targetSegments.Count; segmentNo++) {
        // Only the first event of each segment defines that segment's time range.
        var events = targetSegments[segmentNo - 1];
        // Both ends are inclusive, so a time on a shared boundary can match two segments.
        if (events[0].StartTimeMsec <= retentionTime_ms && retentionTime_ms <= events[0].EndTimeMsec) {
          segmentRange.Add((short)segmentNo);
        }
      }

      // 所属のセグメントがない場合に測定時間に近いイベントを探す
      if (targetSegments.Count > 0 && segmentRange.Count == 0) {

        // 最初と最後で確認する。
        var firstEvent = targetSegments.First();
        var lastData = targetSegments.Last();

        // 測定開始時間前の場合
        if (retentionTime_ms < firstEvent[0].StartTimeMsec) {
          // A time before the first segment's start maps to segment 1.
          segmentRange.Add(1);
        }

        // 時間終了後の場合
        else if (lastData[0].EndTimeMsec < retentionTime_ms) {
          // A time after the last segment's end maps to the last segment number.
          segmentRange.Add((short)targetSegments.Count);
        }

        // 測定時間内の場合
        else {

          // もっとも近いイベントを探す
          long currentRes = long.MaxValue;

          // Only segments whose first event ended at or before the time qualify. The smallest gap
          // wins, and equal gaps are all kept. Example: first events at 0 to 1000 and 2000 to 3000
          // with a time of 1500 give gaps of 500 and -1500, so the result is [1].
          for (int segmentNo = 1; segmentNo <= targetSegments.Count; segmentNo++) {
            var @events = targetSegments[segmentNo - 1];
            var endEvents = @events[0];

            // A negative difference means the segment's first event ends after the requested time.
            long sabun = retentionTime_ms - endEvents.EndTimeMsec;

            // 時間差分がマイナスかチェック
            if ((sabun) >= 0) {

              // 時間差分が最小値より小さい場合
              if ((sabun) < currentRes) {

                // 結果をリフレッシュ
                segmentRange.Clear();

                // 結果更新
                segmentRange.Add((short)segmentNo);

                // 現在値更新
                currentRes = sabun;
              }
              // 時間差分が最小値と同じ場合
              else if ((sabun) == currentRes) {
                segmentRange.Add((short)segmentNo);
              }
            }
          }
        }
      }

      // With no segments at all, this returns an empty list and a count of 0.
      var (segment, segmentCount) = (segmentRange, (short)segmentRange.Count);

      return (segment, segmentCount);
    }

    /// <summary>
    /// Recalculates SIM event times in three steps: build the sections, compute the times, then
    /// write them back. If the calculation fails, every event keeps its current time.
    /// </summary>
    public void UpdateEventTime(bool isOverwritten) {
      if (0 >= this.EventList.GetEventCount()) {
        return;
      }

      var copysrc_event = this.EventList.GetEventList();
      copysrc_event.Sort((a, b) => (int)(a.StartTimeMsec - b.StartTimeMsec));
      this.GetLoopTimeSectionList(ref copysrc_event, out var timeSectionList);

      if (!this.CalculateEventTime(ref copysrc_event,
                                   ref timeSectionList,
                                   isOverwritten,
                                   out var eventTimeResultList)) {
        return;
      }

      this.UpdateEventTime(ref eventTimeResultList, isOverwritten);
    }

    /// <summary>
    /// Per-section working data: the KeyIds of the covering events and how many of them are SIM
    /// events.
    /// </summary>
    public class LoopTimeSectionInfomation {
      public List<int> EventKeyIdList;

      public int EventCount => this.EventKeyIdList.Count;
      public int SimEventCount;

      public LoopTimeSectionInfomation() {
        this.EventKeyIdList = new List<int>();
      }
    }

    /// <summary>
    /// The calculated event time for one event, identified by KeyId.
    /// </summary>
    public class EventTimeResult {
      public int EventKeyId;
      public uint EventTime;

      public EventTimeResult(int eventKeyId) {
        this.EventKeyId = eventKeyId;
      }
    }

    /// <summary>
    /// Collects every start and end time, sorts them and removes duplicates. Events at 0 to 10000
    /// and 5000 to 15000 give 0, 5000, 10000 and 15000. The list passed in is only read.
    /// </summary>
    private void GetLoopTimeSectionList(ref List<AcquisitionEventMIVILIA> eventList, out List<uint> loopTimeSectionList) {
      var work = new List<uint>();
      foreach (var @event in eventList) {
        work.Add(@event.StartTimeMsec);
        work.Add(@event.EndTimeMsec);
      }
      work.Sort();
      loopTimeSectionList = work.Distinct().ToList();
    }

    /// <summary>
    /// Handles sections in descending order of SIM event count, so the most crowded sections fix
    /// their events' times first. Each event receives a result at most once, from the first section
    /// processed that contains it. It returns false when an event lookup fails, when a section has
    /// no share to divide by, or when an uncalculated event is not SIM.
    /// </summary>
    private bool CalculateEventTime(ref List<AcquisitionEventMIVILIA> eventList,
                                    ref List<uint> loopTimeSectionList,
                                    bool isOverwritten,
                                    out List<EventTimeResult> eventTimeResultList) {
      eventTimeResultList = new List<EventTimeResult>();

      var loopTimeSectionInfomationList = new List<LoopTimeSectionInfomation>();

      // LoopTimeごとの測定イベント情報を取得する
      for (var timeIndex = 0; timeIndex < loopTimeSectionList.Count() - 1; timeIndex++) {
        var sectionInfo = new LoopTimeSectionInfomation();

        foreach (var @event in eventList) {
          if (@event.StartTimeMsec > loopTimeSectionList[timeIndex]) {
            break;
          }
          if (@event.EndTimeMsec >= loopTimeSectionList[timeIndex + 1]) {
            sectionInfo.EventKeyIdList.Add(@event.KeyId);

            if (@event.IsSIM()) {
              sectionInfo.SimEventCount++;
            }
          }
        }
        loopTimeSectionInfomationList.Add(sectionInfo);
      }

      // List.Sort is not stable, so sections with equal SIM counts may be visited in any order.
      loopTimeSectionInfomationList.Sort((a, b) => b.SimEventCount - a.SimEventCount);

      foreach (var loopTimeSectionInfo in loopTimeSectionInfomationList) {
        // Stops early once every event has a result, or at the first section in sorted order that
        // has no covering events.
        if (eventTimeResultList.Count == eventList.Count) {
          break;
        }
        if (0 >= loopTimeSectionInfo.EventCount) {
          break;
        }

        List<int> unCalcEventKeyIdList = null;
        try {
          // Except removes the KeyIds that already have results, along with any duplicates.
          unCalcEventKeyIdList = new List<int>(loopTimeSectionInfo.EventKeyIdList
                                                .Except(from x in eventTimeResultList select x.EventKeyId));
        } catch {
          unCalcEventKeyIdList = new List<int>(loopTimeSectionInfo.EventKeyIdList);
        }

        // 計算対象でないイベントの結果を追加しておく
        foreach (var keyid in unCalcEventKeyIdList) {
          // Scan events, and manually entered times when isOverwritten is false, keep their
          // current EventTimeMsec. They are recorded as results so later steps and sections do not
          // recalculate them.
          AcquisitionEventMIVILIA targetEvent = null;
          try {
            targetEvent = (from x in eventList where x.KeyId == keyid select x).First();

            if (IsExcludeUpdateEventTime(targetEvent, isOverwritten)) {
              var calcResult = new EventTimeResult(keyid) {
                EventTime = targetEvent.EventTimeMsec
              };
              eventTimeResultList.Add(calcResult);
            }
          } catch {
            return false;
          }
        }

        // Recomputed because the step above may have added results for this section.
        unCalcEventKeyIdList = null;
        try {
          unCalcEventKeyIdList = new List<int>(loopTimeSectionInfo.EventKeyIdList
                                .Except(from x in eventTimeResultList select x.EventKeyId));
        } catch {
          unCalcEventKeyIdList = new List<int>(loopTimeSectionInfo.EventKeyIdList);
        }

        if (0 < unCalcEventKeyIdList.Count) {
          var simEventCount = 0;
          // The budget starts at the instrument's SIM loop time. Manual times, and times already
          // calculated in an earlier section that differ from the current value, are subtracted
          // from it. Every other SIM event takes an equal share. Each subtraction stops at 0
          // instead of wrapping the uint.
          uint calcRestTimeMsec = this.InstParam.SimLoopTimeMsec;

          foreach (var keyId in loopTimeSectionInfo.EventKeyIdList) {
            var targetEvent = eventList.FirstOrDefault(x => x.KeyId == keyId);
            var calcResult = eventTimeResultList.FirstOrDefault(x => x.EventKeyId == keyId);
            if (targetEvent == null) {
              return false;
            }

            if (!targetEvent.IsScan()) {
              if (isOverwritten) {
                simEventCount++;
              } else if (targetEvent.IsManualInputEventTimeMsec) {
                calcRestTimeMsec = calcRestTimeMsec < targetEvent.EventTimeMsec ?
                                    0 : calcRestTimeMsec - targetEvent.EventTimeMsec;
              } else if (calcResult != null && targetEvent.EventTimeMsec != calcResult.EventTime) {
                calcRestTimeMsec = calcRestTimeMsec < calcResult.EventTime ?
                                    0 : calcRestTimeMsec - calcResult.EventTime;
              } else {
                simEventCount++;
              }
            }
          }

          // Guards the division below when nothing in the section takes a share.
          if (0 >= simEventCount) {
            return false;
          }

          var averageEventTimeMsec = calcRestTimeMsec / (double)simEventCount;

          // Rounds the share up. For example, a remaining 700 ms over 3 events is 233.33, which
          // gives 234.
          var simEventTimeMsec = (uint)(averageEventTimeMsec > 0 ? Math.Ceiling(averageEventTimeMsec) : 0);

          foreach (var keyid in unCalcEventKeyIdList) {
            try {
              var targetEvent = (from x in eventList where x.KeyId == keyid select x).First();

              // スキャンは無視する
              if (targetEvent.IsSIM()) {
                // Each SIM event gets at least the time its dwell minimum requires, rounded up to
                // whole ms.
                var minSimEventTimeMsec = targetEvent.GetMinSimEventTimeMsec(this.InstParam.MinDwellTimeUsec);
                var minSimEventTime = (uint)(minSimEventTimeMsec > 0 ? Math.Ceiling(minSimEventTimeMsec) : 0);

                var calcResult = new EventTimeResult(keyid);
                calcResult.EventTime = Math.Max(simEventTimeMsec, minSimEventTime);

                // The SIM event time range is kept in seconds, so its bounds are converted to ms
                // and the result is clamped to them.
                var minLimit = (uint)(ParameterRanges.AnalysisEventTimeSIM_sec.MinValue * 1000);
                var maxLimit = (uint)(ParameterRanges.AnalysisEventTimeSIM_sec.MaxValue * 1000);
                calcResult.EventTime = calcResult.EventTime < minLimit ? minLimit :
                                            calcResult.EventTime > maxLimit ? maxLimit :
                                                calcResult.EventTime;

                eventTimeResultList.Add(calcResult);
              } else {
                // An uncalculated event that is not SIM makes the whole calculation fail.
                return false;
              }
            } catch {
              return false;
            }
          }
        }
      }


      return true;
    }

    /// <summary>
    /// Events whose time must stay as it is: every scan event, plus manually entered times unless
    /// overwriting is requested.
    /// </summary>
    private static bool IsExcludeUpdateEventTime(AcquisitionEventMIVILIA eventParam, bool isOverwritten) {
      return (eventParam.IsScan() || (!isOverwritten && eventParam.IsManualInputEventTimeMsec));
    }

    private void UpdateEventTime(ref List<EventTimeResult> eventTimeResultList, bool isOverwritten) {
      // Writes each calculated time into the matching event returned by GetEventListRef. Events
      // without a result are left untouched.
      foreach (var eventParam in this.EventList.GetEventListRef()) {
        if (eventTimeResultList.Any(x => x.EventKeyId == eventParam.KeyId)) {
          var calcResult = (from x in eventTimeResultList
                            where x.EventKeyId == eventParam.KeyId
                            select x).First();
          eventParam.EventTimeMsec = calcResult.EventTime;

          // When overwriting, SIM events lose their manual flag, so later runs without overwrite
          // recalculate them.
          if ((eventParam.IsSIM()) & isOverwritten) {
            eventParam.IsManualInputEventTimeMsec = false;
          }
        }
      }
    }

    /// <summary>
    /// Collects errors in a local list, appends them to result, and returns true only when this
    /// call found none. SIM times below the firmware dwell minimum report a raised minimum. For a
    /// 12.34 ms minimum and 2 decimal places, the range minimum shown is ceil(1.234) / 100 = 0.02
    /// s.
    /// </summary>
    internal bool CorrelationValidate(ConfigInformationMIVILIA config,
                                      bool isConnectedGC,
                                      float gcColumnMaxTemp_celcius,
                                      int gcProgramTime_msec,
                                      bool isGcInjectionModeSplitless,
                                      int gcSamplingTime_msec,
                                      List<ValidateResult> result) {
      var tempResult = new List<ValidateResult>();

      this.EventList.CorrelationValidate(tempResult);
      this.InstParam.CorrelationValidate(tempResult);

      // SIMイベント開始時間チェック
      var eventList = this.EventList.GetEventList();

      var eventNoIndex = 0;
      // eventNoIndex is the 0-based position of the event in the list returned by GetEventList.
      foreach (var @event in eventList) {
        if (@event.IsSIM()) {
          var min = @event.GetMinSimEventTimeMsec(ConstValue.FwMinDwellTimeUsec);
          if (@event.EventTimeMsec < min) {
            var range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EventTimeSIM));
            var magnification = Math.Pow(10, range.DecimalPlaces);
            var newMin = Math.Ceiling((min / 1000) * magnification) / magnification;
            var rangeMin = double.Parse(range.Min);

            if (rangeMin < newMin) {
              range.Min = newMin.ToString("F" + range.DecimalPlaces);
            }

            tempResult.Add(new ValidateResult(MessageId.AcquisitionMethod,
            ParameterID.EventTimeSIM,
            eventNoIndex,
            range,
            ErrorDetail.TooSmall));
          }
        }
        eventNoIndex++;
      }

      if (this.EventList.Events.Any()) {
        // MinEventStartTimeを取得する
        var minEventStartTimeMsec = this.EventList.Events.Min(x => x.StartTimeMsec);

        // ソルベントカットタイムより小さいかチェック
        if (minEventStartTimeMsec < this.InstParam.SolventCutTimeMsec) {
          tempResult.Add(new ValidateResult(MessageId.AcquisitionMethod, ParameterID.StartTime, 0, ErrorDetail.ShorterStartTime));
        }
      }

      // GC接続時
      if (isConnectedGC) {
        if (this.EventList.Events.Any()) {
          // GCプログラム時間内に測定が終了するか
          var lastEvent = (from x in this.EventList.Events orderby x.EndTimeMsec descending select x).FirstOrDefault();

          // A GC program time of 0 or less skips the end-time check.
          if (0 < gcProgramTime_msec && (ulong)gcProgramTime_msec < lastEvent.EndTimeMsec) {
            tempResult.Add(new ValidateResult(MessageId.AcquisitionMethod,
                                              ParameterID.EndTime,
                                              this.EventList.Events.IndexOf(lastEvent),
                                              ErrorDetail.InvalidAcqTime));
          }
        }

        // In splitless mode the GC sampling time must not exceed the solvent cut time.
        if (isGcInjectionModeSplitless && gcSamplingTime_msec > this.InstParam.SolventCutTimeMsec) {
          tempResult.Add(new ValidateResult(MessageId.AcquisitionMethod, ParameterID.SolventCutTime, 0, ErrorDetail.InvalidSolvent));
        }

        // カラム最高温度のほうがインターフェース設定温度より小さいか
        var parameterComparer = new ParameterComparer();

        // Reports an error only when the interface temperature exceeds the column maximum by more
        // than the comparer's epsilon. The reported range maximum is lowered to the column maximum
        // when that is smaller.
        if (0 > parameterComparer.Compare(gcColumnMaxTemp_celcius, this.InstParam.InterfaceTempCelsius)) {
          var paramRange = ParameterValidator.GetRange(new ParameterKey(MessageId.InstrumentParameter,
                                                                        ParameterID.InterfaceTemp));

          // カラム最高温度のほうが範囲の上限より小さい場合は上限を設定する
          if (gcColumnMaxTemp_celcius < double.Parse(paramRange.Max)) {
            paramRange.Max = gcColumnMaxTemp_celcius.ToString("F" + paramRange.DecimalPlaces);
          }

          tempResult.Add(new ValidateResult(MessageId.AcquisitionMethod,
                                            ParameterID.InterfaceTemp,
                                            0,
                                            paramRange,
                                            ErrorDetail.TooBig));
        }
      }

      result.AddRange(tempResult);

      // Errors that were already in result before this call do not affect the return value.
      return tempResult.Count == 0;
    }

    /// <summary>
    /// Passes event and instrument results to the matching sub-messages for adjustment. Any result
    /// at the method level cannot be adjusted here, so it forces false.
    /// </summary>
    internal bool AdjustAcqMethod(List<ValidateResult> result) {
      var adjusted = true;
      if (result.Any(item => item.Key.MessageId == MessageId.AcquisitionEvent)) {
        if (!this.EventList.AdjustAcqMethod(result)) {
          adjusted = false;
        }
      }

      if (result.Any(item => item.Key.MessageId == MessageId.InstrumentParameter)) {
        if (!this.InstParam.AdjustAcqMethod(result)) {
          adjusted = false;
        }
      }

      if (result.Any(item => item.Key.MessageId == MessageId.AcquisitionMethod)) {
        adjusted = false;
      }

      return adjusted;
    }

    /// <summary>
    /// Event list errors take precedence. Otherwise the first method-level result is returned, or
    /// null when there is none.
    /// </summary>
    internal ValidateResult GetErrorValidateResult(List<ValidateResult> result) {
      ValidateResult ret = this.EventList.GetErrorValidateResult(result);
      if (ret != null) {
        return ret;
      }

      foreach (var item in result) {
        if (item.Key.MessageId == MessageId.AcquisitionMethod) {
          return item;
        }
      }

      // no error
      return null;
    }

    /// <summary>
    /// Event情報を文字列で取得（acquisition_event.ev）
    /// </summary>
    /// <returns></returns>
    public static string GetParamID_EventList() {
      return ProtobufHelper.GetFullName(AcquisitionMethodMIVILIA.Descriptor, "event_list");
    }

    /// <summary>
    /// 装置パラメータを文字列で取得（instrument_parameter.ev）
    /// </summary>
    /// <returns></returns>
    public static string GetParamID_InstParam() {
      return ProtobufHelper.GetFullName(AcquisitionMethodMIVILIA.Descriptor, "inst_param");
    }

    /// <summary>
    /// EI and CI map directly. NCI and Smart EI/CI read the mode from the instrument parameters;
    /// when the stored value is not a defined IonizationMode, the method logs and asserts, then
    /// falls back to Nci or Ei. Any other source falls back to Ei.
    /// </summary>
    public IonizationMode GetIonizationMode(IonSource ionSource) {
      IonizationMode ionizationMode = IonizationMode.Ei;

      switch (ionSource) {
        case IonSource.Ei:
          ionizationMode = IonizationMode.Ei;
          break;
        case IonSource.Ci:
          ionizationMode = IonizationMode.Ci;
          break;
        case IonSource.Nci:
          if (!Enum.IsDefined(typeof(IonizationMode), this.InstParam.NciIonizationMode)) {
            DebugLog.OutputErrorAndAssertIfFalse(false, "Unexpected NciIonizationMode:" + this.InstParam.NciIonizationMode.ToString());
            ionizationMode = IonizationMode.Nci;
          } else {
            ionizationMode = this.InstParam.NciIonizationMode;
          }

          break;
        case IonSource.EiCi:
          if (!Enum.IsDefined(typeof(IonizationMode), this.InstParam.SmartEiCiIonizationMode)) {
            DebugLog.OutputErrorAndAssertIfFalse(false, "Unexpected SmartEiCiIonizationMode:" + this.InstParam.SmartEiCiIonizationMode.ToString());
            ionizationMode = IonizationMode.Ei;
          } else {
            ionizationMode = this.InstParam.SmartEiCiIonizationMode;
          }

          break;
        default:
          DebugLog.OutputErrorAndAssertIfFalse(false, "Unexpected IonSource:" + ionSource.ToString());
          ionizationMode = IonizationMode.Ei;
          break;
      }

      return ionizationMode;
    }

    /// <summary>
    /// The factory uses the public constructor, so every parsed message starts with the fresh
    /// sub-messages from OnConstruction before fields are merged into it.
    /// </summary>
    private static readonly MessageParser<AcquisitionMethodMIVILIA> _parser = new MessageParser<AcquisitionMethodMIVILIA>(() => new AcquisitionMethodMIVILIA());

    [DebuggerNonUserCode]
    public static MessageParser<AcquisitionMethodMIVILIA> Parser => _parser;

    [DebuggerNonUserCode]
    public static MessageDescriptor Descriptor => MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[1];

    [DebuggerNonUserCode]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    public AcquisitionMethodMIVILIA() {
      this.OnConstruction();
    }

    private void OnConstruction() {
      // Both sub-messages are created up front. WriteTo writes them whenever they are non-null, so
      // even empty ones are serialized.
      this.EventList = new AcquisitionEventListMIVILIA();
      this.InstParam = new InstrumentParameterMIVILIA();
      this.UpdateLoopTimeArray();
    }

    [DebuggerNonUserCode]
    public AcquisitionMethodMIVILIA(AcquisitionMethodMIVILIA other) : this() {
      this.version_ = other.version_;
      this.EventList = other.eventList_ != null ? other.EventList.Clone() : null;
      this.InstParam = other.instParam_ != null ? other.InstParam.Clone() : null;
    }

    [DebuggerNonUserCode]
    public AcquisitionMethodMIVILIA Clone() {
      return new AcquisitionMethodMIVILIA(this);
    }

    [DebuggerNonUserCode]
    public uint Version {
      get { return this.version_; }
      set { this.version_ = value; }
    }

    [DebuggerNonUserCode]
    public AcquisitionEventListMIVILIA EventList {
      get { return this.eventList_; }
      set { this.eventList_ = value; }
    }

    [DebuggerNonUserCode]
    public InstrumentParameterMIVILIA InstParam {
      get { return this.instParam_; }
      set { this.instParam_ = value; }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return this.Equals(other as AcquisitionMethodMIVILIA);
    }

    [DebuggerNonUserCode]
    public bool Equals(AcquisitionMethodMIVILIA other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (this.Version != other.Version) {
        return false;
      }
      if (!object.Equals(this.EventList, other.EventList)) {
        return false;
      }
      if (!object.Equals(this.InstParam, other.InstParam)) {
        return false;
      }
      return true;
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      // Fields that are unset or zero leave the hash unchanged, which matches the fields WriteTo
      // skips.
      int hash = 1;
      if (this.Version != 0) {
        hash ^= this.Version.GetHashCode();
      }
      if (this.eventList_ != null) {
        hash ^= this.EventList.GetHashCode();
      }
      if (this.instParam_ != null) {
        hash ^= this.InstParam.GetHashCode();
      }
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output) {
      // Fields are written in field-number order, and a Version of 0 is omitted.
      if (this.Version != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(this.Version);
      }
      if (this.eventList_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(this.EventList);
      }
      if (this.instParam_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(this.InstParam);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      // Each field adds its tag length (1, 1 and 2 bytes) plus its encoded value.
      if (this.Version != 0) {
        size += 1 + CodedOutputStream.ComputeUInt32Size(this.Version);
      }
      if (this.eventList_ != null) {
        size += 1 + CodedOutputStream.ComputeMessageSize(this.EventList);
      }
      if (this.instParam_ != null) {
        size += 2 + CodedOutputStream.ComputeMessageSize(this.InstParam);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(AcquisitionMethodMIVILIA other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        this.Version = other.Version;
      }
      if (other.eventList_ != null) {
        if (this.eventList_ == null) {
          this.eventList_ = new AcquisitionEventListMIVILIA();
        }
        this.EventList.MergeFrom(other.EventList);
      }
      if (other.instParam_ != null) {
        if (this.instParam_ == null) {
          this.instParam_ = new InstrumentParameterMIVILIA();
        }
        this.InstParam.MergeFrom(other.InstParam);
      }
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input) {
      uint tag;
      // ReadTag returns the decoded tag value, so field 20 matches case 162 even though it spans
      // two bytes. Unknown fields are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 40:
            this.Version = input.ReadUInt32();
            break;
          case 82:
            if (this.eventList_ == null) {
              this.eventList_ = new AcquisitionEventListMIVILIA();
            }
            input.ReadMessage(this.eventList_);
            break;
          case 162:
            if (this.instParam_ == null) {
              this.instParam_ = new InstrumentParameterMIVILIA();
            }
            input.ReadMessage(this.instParam_);
            break;
        }
      }
    }

    private class ParameterComparer : IComparer<double> {
      // 調整パラメータは小数点以下1桁まで存在するが、
      // 数値が大きくなると最後の一桁の精度が信用できないため、
      // それを吸収するために少しマージンをもたせた精度差
      private const double _epsilon = 0.00005;

      /// <summary>
      /// Values within 0.00005 of each other compare equal. For example, Compare(250.00003, 250)
      /// returns 0, so no interface temperature error is raised.
      /// </summary>
      public int Compare(double x, double y) {
        if (x > y + _epsilon) {
          return 1;
        }
        if (x < y - _epsilon) {
          return -1;
        }
        return 0;
      }
    }
  }
}
