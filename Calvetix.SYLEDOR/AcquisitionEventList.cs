/*
 * Holds an ordered, protobuf-serializable list of acquisition events together with the counter
 * that hands out each new event's KeyId. Callers add, insert, remove and look up events by KeyId.
 * Validation works in two steps: CorrelationValidate records events whose start/end time or scan
 * m/z are reversed, and AdjustAcqMethod repairs them in place using the limits from the lazily
 * built parameter-range table. EventNo numbering and the cached Segments grouping are derived from
 * the event list. Only UpdateEventNo renumbers events and discards the cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Google.Protobuf.Collections;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Calvetix.SYLEDOR;

namespace Calvetix.SYLEDOR
{
    public sealed class AcquisitionEventList : IMessage<AcquisitionEventList>
    {
	    /// <summary>
	    /// Lazily filled cache of value ranges for acquisition-event parameters, keyed by
	    /// ParameterID; it stays null until GetParameterDictionary first runs.
	    /// </summary>
	    private static Dictionary<ParameterID, ParameterRange> _parameterDictionary;
	    /// <summary>
	    /// Builds the table on first call and returns the same instance afterwards; the methods
	    /// that read _parameterDictionary directly call this first, because the field is null
	    /// before that.
	    /// </summary>
	    internal static Dictionary<ParameterID, ParameterRange> GetParameterDictionary()
	    {
		    if (_parameterDictionary == null)
		    {
			    _parameterDictionary = new Dictionary<ParameterID, ParameterRange>();
			    _parameterDictionary.Add(ParameterID.StartMz, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.StartMz),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisMzForMethod_u, false));
			    _parameterDictionary.Add(ParameterID.EndMz, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EndMz),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisMzForMethod_u, false));
			    _parameterDictionary.Add(ParameterID.StartTime, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.StartTime),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisStartTime_min, false));
			    _parameterDictionary.Add(ParameterID.EndTime, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EndTime),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisEndTime_min, false));
			    _parameterDictionary.Add(ParameterID.EventTime, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EventTime),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisEventTime_s, false));
			    _parameterDictionary.Add(ParameterID.Threshold, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Threshold),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.Threshold, true));
			    _parameterDictionary.Add(ParameterID.InterfaceVoltagePosi, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.InterfaceVoltagePosi),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.MainInterfaceHV_Positive_kV, false));
			    _parameterDictionary.Add(ParameterID.InterfaceVoltageNega, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.InterfaceVoltageNega),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.MainInterfaceHV_forMethod_Negative_kV, false));
			    _parameterDictionary.Add(ParameterID.Dl, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Dl),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.DLBias_V, false));
			    _parameterDictionary.Add(ParameterID.Qarray, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Qarray),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.QArrayBias_V, false));
			    _parameterDictionary.Add(ParameterID.Mz, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.Mz),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisMzForMethod_u, false));
			    _parameterDictionary.Add(ParameterID.MPBias, new ParameterRange(
				    new ParameterKey(MessageId.AcquisitionEvent, ParameterID.MPBias),
				    Calvetix.SYLEDOR.Parameter.ParameterRanges.MultipoleBias_V, false));
		    }
		    return _parameterDictionary;
	    }
		/// <summary>
		/// Fixed upper limit on the number of events, unlike GetMaxEvents, which returns the
		/// current count.
		/// </summary>
		public static int MaxEvents { get { return 4000; } }

		/// <summary>
		/// Checks each event's start against its end time, and for scan events its start against
		/// its end m/z. Equal values count as errors too. Each error carries the event's position
		/// in Events, which AdjustAcqMethod later uses as an index. Errors are appended to the
		/// caller's list, and the method returns true only when none were found.
		/// </summary>
		internal bool CorrelationValidate(List<ValidateResult> result)
		{
			List<ValidateResult> errors = new List<ValidateResult>();
			int index = 0;
			foreach (AcquisitionEvent eve in this.Events)
			{
				if (eve.StartTimeMsec >= eve.EndTimeMsec)
				{
					errors.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.EndTime, index, 
						ErrorDetail.Reverse));
				}
				if (eve.IsScan() && eve.ScanEvent.StartMz00001Unit >= eve.ScanEvent.EndMz00001Unit)
				{
					errors.Add(new ValidateResult(MessageId.AcquisitionEvent, ParameterID.EndMz, index,
						ErrorDetail.Reverse));
				}
				++index;
			}
			result.AddRange(errors);
			return 0 == errors.Count;
		}

		/// <summary>
		/// Repairs the Reverse errors that CorrelationValidate reported. The results hold positions
		/// in Events, so the list must not be reordered or shortened between the two calls. Results
		/// for other messages or other error kinds are ignored.
		/// </summary>
		internal void AdjustAcqMethod(List<ValidateResult> result)
		{
			GetParameterDictionary();
			foreach(ValidateResult res in result)
			{
				if (MessageId.AcquisitionEvent == res.Key.MessageId)
				{
					if (ErrorDetail.Reverse == res.ErrDetail &&
						ParameterID.EndTime == res.Key.ParamId)
					{
						// 開始終了が逆転しているので開始／終了が同じ値の場合は一方をずらし、
						// それ以外の場合は開始終了を入れ替えて調整する。
						AcquisitionEvent pos = Events[res.TargetDataIndex];
						// Equal times cannot be fixed by swapping. Start is moved back 60 when end
						// already equals the parsed maximum of the end-time range; otherwise end
						// moves forward 60.
						if (pos.EndTimeMsec == pos.StartTimeMsec)
						{
							if (pos.EndTimeMsec ==
								Double.Parse(_parameterDictionary[ParameterID.EndTime].Max))
							{
								pos.StartTimeMsec = pos.StartTimeMsec - 60;
							}
							else
							{
								pos.EndTimeMsec = pos.EndTimeMsec + 60;
							}
						}
						else
						{
							// Swap, e.g. start 5000 and end 3000 become start 3000 and end 5000.
							uint time = pos.EndTimeMsec;
							pos.EndTimeMsec = pos.StartTimeMsec;
							pos.StartTimeMsec = time;
						}
					}
					else if (ErrorDetail.Reverse == res.ErrDetail &&
						ParameterID.EndMz == res.Key.ParamId)
					{
						// 開始終了が逆転しているので開始／終了が同じ値の場合は一方をずらし、
						// それ以外の場合は開始終了を入れ替えて調整する。
						AcquisitionEvent pos = Events[res.TargetDataIndex];
						// Same scheme in raw m/z units with a shift of 100. For example, start =
						// end = 250000 below the converted maximum gives end 250100.
						if (pos.ScanEvent.StartMz00001Unit == pos.ScanEvent.EndMz00001Unit)
						{
							if (pos.ScanEvent.EndMz00001Unit ==
								MzConverter.To10000u(Double.Parse(
								_parameterDictionary[ParameterID.EndMz].Max)))
							{
								//m/z
								pos.ScanEvent.StartMz00001Unit = 
									pos.ScanEvent.StartMz00001Unit - 100;
							}
							else
							{
								pos.ScanEvent.EndMz00001Unit = pos.ScanEvent.EndMz00001Unit + 100;
							}
						}
						else
						{
							// Reversed but unequal m/z bounds are swapped.
							uint mz = pos.ScanEvent.EndMz00001Unit;
							pos.ScanEvent.EndMz00001Unit = pos.ScanEvent.StartMz00001Unit;
							pos.ScanEvent.StartMz00001Unit = mz;
						}
					}
				}
			}
		}

		/// <summary>
		/// 条件削除や調整後に参照渡しされているイベント情報がクリアされる
		/// </summary>
		/// <returns></returns>
		public List<AcquisitionEvent> GetEventList()
		{
			List<AcquisitionEvent> eventList = new List<AcquisitionEvent>();
			foreach (AcquisitionEvent eve in this.Events)
			{
				eventList.Add(eve.Clone());
			}
			return eventList;
		}

		/// <summary>
		/// Returns a new list whose elements are the stored event objects themselves, so edits
		/// through it change this list's events.
		/// </summary>
		public List<AcquisitionEvent> GetEventListRef()
		{
			List<AcquisitionEvent> eventList = new List<AcquisitionEvent>();
			foreach (AcquisitionEvent eve in this.Events)
			{
				eventList.Add(eve);
			}
			return eventList;
		}

		/// <summary>
		/// Appends a clone of objEvent with a fresh KeyId and returns that KeyId, which callers use
		/// to find the event later.
		/// </summary>
		public int AddEvent(AcquisitionEvent objEvent)
		{
			AcquisitionEvent evt = CreateNewEvent(objEvent);
			this.Events.Add(evt);
			return evt.KeyId;
		}

		/// <summary>
		/// Inserts the new event just after the one with keyId. If keyId is missing or belongs to
		/// the last event, the event is appended at the end instead.
		/// </summary>
		public int AddEvent(int keyId, AcquisitionEvent objEvent)
		{
			int index = FindEvent(keyId);
			int id = index + 1;
			if (0 <= index && id < this.Events.Count)
			{
				AcquisitionEvent evt = CreateNewEvent(objEvent);
				this.Events.Insert(id, evt);

				return evt.KeyId;
			}
			else
			{
				return this.AddEvent(objEvent);
			}
		}

		/// <summary>
		/// Works on a clone so the caller's object is never stored. EventNo is set from the count
		/// before insertion, so an inserted event's number need not match its position until
		/// UpdateEventNo runs. NextKeyId is advanced on every call.
		/// </summary>
		private AcquisitionEvent CreateNewEvent(AcquisitionEvent objEvent)
		{
			AcquisitionEvent evt = objEvent.Clone();
			evt.EventNo = this.Events.Count + 1;
			evt.KeyId = this.NextKeyId;
			this.NextKeyId = this.NextKeyId + 1;

			return evt;
		}

		public void RemoveEvent(IEnumerable<int> keyIdList)
		{
			// Materializes the matches into a separate list first, so Events is not modified while
			// it is being enumerated. KeyIds not present are ignored.
			foreach (AcquisitionEvent evt in this.Events.ToList().Where(x => keyIdList.Contains(x.KeyId)).ToList())
			{
				this.Events.Remove(evt);
			}
		}

		/// <summary>
		/// Linear search returning the position in Events, or -1 when no event has that KeyId.
		/// </summary>
		public int FindEvent(int keyId)
		{
            for (int index = 0; index < this.Events.Count; index++)
			{
				if (this.Events[index].KeyId == keyId)
				{
					return index;
				}
			}
			return -1;
		}

		/// <summary>
		/// Assigns EventNo 1..n in the order given by SortEvent, while the stored order of Events
		/// is left unchanged. It then drops the cached segments so the next Segments read regroups
		/// using the new numbers.
		/// </summary>
		public void UpdateEventNo()
		{
			List<AcquisitionEvent> eventList = this.Events.ToList();
			SortEvent(eventList);

			for (int index = 0; index < eventList.Count; index++)
			{
				int id = this.FindEvent(eventList[index].KeyId);
				if (0 <= id)
				{
					this.Events[id].EventNo = eventList[index].EventNo;
				}
			}

            _segments = null;
		}

		private void SortEvent(List<AcquisitionEvent> eventList)
		{
			// Orders by polarity value, then start time, then end time, with KeyId as the final
			// tiebreak. Events that are identical in the first three keys keep their creation
			// order.
			eventList.Sort(delegate (AcquisitionEvent x, AcquisitionEvent y)
			{
				return (x.Polarity != y.Polarity) ? (int)x.Polarity - (int)y.Polarity :
				(x.StartTimeMsec != y.StartTimeMsec) ? (int)x.StartTimeMsec - (int)y.StartTimeMsec :
				(x.EndTimeMsec != y.EndTimeMsec) ? (int)x.EndTimeMsec - (int)y.EndTimeMsec :
				x.KeyId - y.KeyId;
			});

			for (int index = 0; index < eventList.Count; index++)
			{
				eventList[index].EventNo = index + 1;
			}
		}

		/// <summary>
		/// Replaces the contents with clones of other's events and takes over its key counter, so
		/// later additions continue other's KeyId sequence.
		/// </summary>
		public void CopyFrom(AcquisitionEventList other)
		{
			this.Events.Clear();
			this.NextKeyId = 0;

			foreach (AcquisitionEvent evt in other.Events)
			{
				this.Events.Add(evt.Clone());
			}
			this.NextKeyId = other.NextKeyId;
		}

		/// <summary>
		/// With segmentNo 0, returns the earliest start and latest end across all events. A 1-based
		/// segment number returns that segment's first event's times, which every event in the
		/// segment shares. Any other case, including segment 0 on an empty list, yields 0 and 0.
		/// </summary>
		public void GetAnalysisTime(ref uint startTime, ref uint endTime, int segmentNo = 0)
		{
			if (segmentNo == 0 && this.Events.Any())
			{
				startTime = this.Events.Min(x => x.StartTimeMsec);
				endTime = this.Events.Max(x => x.EndTimeMsec);
			}
			else if (0 < segmentNo && segmentNo <= this.Segments.Count)
			{
				startTime = this.Segments[segmentNo - 1].First().StartTimeMsec;
				endTime = this.Segments[segmentNo - 1].First().EndTimeMsec;
			}
			else
			{
				startTime = 0;
				endTime = 0;
			}
		}

		public int GetMaxEvents()
		{
			return this.Events.Count;
		}

		/// <summary>
		/// Resetting NextKeyId means KeyIds are reissued from 0 after clearing.
		/// </summary>
		public void Clear()
		{
			this.Events.Clear();
			this.NextKeyId = 0;
		}

		/// <summary>
		/// リニアアナログ出力設定をコピー
		/// </summary>
		/// <param name="other"></param>
		public void AnalogOutputEventCopyFrom(AcquisitionEventList other)
		{
			// Matches events by KeyId rather than position; events of other with no matching KeyId
			// here are skipped.
			for (int index = 0; index < other.Events.Count; index++)
			{
				int id = FindEvent(other.Events[index].KeyId);
				if (0 <= id)
				{
					Events[id].AnalogOutputEventCopyFrom(other.Events[index]);
				}
			}
		}

		/// <summary>
		/// Only acts when segmentNo is 0; any other segment number leaves the events untouched.
		/// </summary>
		public void SetAllAnalysisTime(uint startTime, uint endTime, int segmentNo)
		{
			if (segmentNo == 0)
			{
				for (int index = 0; index < Events.Count; index++)
				{
					Events[index].StartTimeMsec = startTime;
					Events[index].EndTimeMsec = endTime;
				}
			}
		}

        /// <summary>
        /// 開始時間すべて同じに変更
        /// </summary>
        /// <param name="keyID">開始時間取得KeyID</param>
        public void CopyAllAnalysisStartTime(int keyID)
        {
            // The start time comes from the first event with keyID; if none matches, nothing
            // changes.
            for (int index = 0; index < Events.Count; index++)
            {
                if (keyID == Events[index].KeyId)
                {
                    uint startTime = Events[index].StartTimeMsec;
                    for (int i = 0; i < Events.Count; i++)
                    {
                        Events[i].StartTimeMsec = startTime;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 終了時間すべて同じに変更
        /// </summary>
        /// <param name="keyID">終了時間取得KeyID</param>
        public void CopyAllAnalysisEndTime(int keyID)
        {
            // Same as CopyAllAnalysisStartTime, but for end times.
            for (int index = 0; index < Events.Count; index++)
            {
                if (keyID == Events[index].KeyId)
                {
                    uint endTime = Events[index].EndTimeMsec;
                    for (int i = 0; i < Events.Count; i++)
                    {
                        Events[i].EndTimeMsec = endTime;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 開始／終了範囲調整 KeyID検索付き
        /// </summary>
        /// <param name="keyID">検索KeyID</param>
        /// <param name="paramID">調整パラメータID</param>
        /// <returns>調整しなかった場合はfalse</returns>
        public bool AdjustStartEndKeyID(int keyID, ParameterID paramID)
        {
            for (int index = 0; index < Events.Count; index++)
            {
                if (keyID == Events[index].KeyId)
                {
                    // Index is the position of the first event carrying keyID.
                    return AdjustStartEndIndex(index, paramID);
                }
            }
            return false;
        }

        /// <summary>
        /// 開始／終了範囲調整
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="paramID">調整パラメータID</param>
        /// <returns>調整しなかった場合はfalse</returns>
        private bool AdjustStartEndIndex(int index, ParameterID paramID)
        {
            // Returns false for an index beyond the list.
            if (Events.Count <= index)
            {
                return false;
            }

            GetParameterDictionary();

            // Step is looked up before the switch, so paramID must be a key of the table even when
            // the default case then returns false.
            double stepValue = Double.Parse(_parameterDictionary[paramID].Step);

            switch (paramID)
            {
                case ParameterID.StartMz:
                case ParameterID.EndMz:
                    {
                        // Only reversed or equal bounds are changed. The bound named by paramID is
                        // kept, and the other is placed one step away from it.
                        if (Events[index].ScanEvent.StartMz00001Unit < Events[index].ScanEvent.EndMz00001Unit)
                        {
                            return false;
                        }
                        // Step and limits are converted into the same raw units as the stored m/z
                        // values.
                        uint step = MzConverter.To10000u(stepValue);
                        uint min = MzConverter.To10000u(Double.Parse(_parameterDictionary[paramID].Min));
                        uint max = MzConverter.To10000u(Double.Parse(_parameterDictionary[paramID].Max));
                        if (ParameterID.StartMz == paramID)
                        {
                            Events[index].ScanEvent.EndMz00001Unit = Events[index].ScanEvent.StartMz00001Unit + step;
                        }
                        else if (ParameterID.EndMz == paramID)
                        {
                            Events[index].ScanEvent.StartMz00001Unit = Events[index].ScanEvent.EndMz00001Unit - step;
                        }

                        // Clamping keeps the one-step width. For example, if start falls below
                        // min, the range becomes min to min + step; if end exceeds max, it becomes
                        // max − step to max.
                        if (Events[index].ScanEvent.StartMz00001Unit < min)
                        {
                            Events[index].ScanEvent.StartMz00001Unit = min;
                            Events[index].ScanEvent.EndMz00001Unit = min + step;
                        }
                        else if (max < Events[index].ScanEvent.EndMz00001Unit)
                        {
                            Events[index].ScanEvent.StartMz00001Unit = max - step;
                            Events[index].ScanEvent.EndMz00001Unit = max;
                        }
                    }
                    break;

                case ParameterID.StartTime:
                case ParameterID.EndTime:
                    {
                        if (Events[index].StartTimeMsec < Events[index].EndTimeMsec)
                        {
                            return false;
                        }
                        // The step value is scaled by 60000 into milliseconds; a step of 0.01
                        // gives 600.
                        uint step = (uint)(stepValue * 60000);
                        if (ParameterID.StartTime == paramID)
                        {
                            Events[index].EndTimeMsec = Events[index].StartTimeMsec + step;
                        }
                        else if (ParameterID.EndTime == paramID)
                        {
                            Events[index].StartTimeMsec = Events[index].EndTimeMsec - step;
                        }
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 除外されているイベントのKeyIDリスト取得
        /// </summary>
        /// <param name="target">除外元イベントリスト</param>
        /// <returns>除外されているイベントのKeyIDリスト</returns>
        public IEnumerable<int> GetExceptKeyIdList(AcquisitionEventList target)
        {
            // KeyIds present here but absent from target, without duplicates, in ascending order.
            return Events.Select(x => x.KeyId).Except(target.Events.Select(x => x.KeyId)).OrderBy(x => x);
        }

        /// <summary>
        /// 重複KeyIDリスト取得
        /// </summary>
        /// <param name="target">取得対象イベントリスト</param>
        /// <returns>重複KeyIDリスト</returns>
        public List<int> GetIntersectKeyIdList(AcquisitionEventList target)
        {
            // KeyIds present in both lists, without duplicates, in ascending order.
            return Events.Select(x => x.KeyId).Intersect(target.Events.Select(x => x.KeyId)).OrderBy(x => x).ToList();
        }

        /// <summary>
        /// KeyID検索
        /// </summary>
        /// <param name="keyId">検索KeyID</param>
        /// <returns>見つからなかったらnullを返す</returns>
        public AcquisitionEvent GetEventByKeyId(int keyId)
        {
            return this.Events.FirstOrDefault(x => x.KeyId == keyId);
        }

        /// <summary>
        /// EventID検索
        /// </summary>
        /// <param name="eventId">検索EventID</param>
        /// <returns>見つからなかったらnullを返す</returns>
        public AcquisitionEvent GetEventByEventId(int eventId)
        {
            return this.Events.FirstOrDefault(x => x.EventNo == eventId);
        }

        /// <summary>
        /// イベント間累積時間取得(TimeMsec)
        /// </summary>
        /// <returns>累積時間</returns>
        public uint GetAllPeriodTime()
        {
            if (this.Events.Count == 0)
            {
                return 0;
            }
            // Sum of each event's EventTimeMsec, cast to uint.
            return (uint)(this.Events.Sum(x => x.EventTimeMsec));
        }

		//ここから
		//主に、StepScan撮影用の分析時間分割のためのパラメータ
		private List<List<AcquisitionEvent>> _segments = null;
		/// <summary>
		/// Groups events sorted by start, end and EventNo into runs that share the same start and
		/// end time, with at most 64 events per run. For example, 70 events with one window give
		/// segments of 64 and 6. The result is cached until UpdateEventNo clears it.
		/// </summary>
		public List<List<AcquisitionEvent>> Segments
		{
			get
			{
				if (_segments == null)
				{
					_segments = new List<List<AcquisitionEvent>>();
					var comp = new SegmengComparer();
					// Placeholder compared with the first event, so that event normally opens the
					// first segment.
					AcquisitionEvent prev = new AcquisitionEvent() { Polarity = Polarity.Positive, StartTimeMsec = UInt32.MaxValue, EndTimeMsec = UInt32.MinValue };
					List<AcquisitionEvent> segment = new List<AcquisitionEvent>();
					foreach (AcquisitionEvent evt in this.Events.OrderBy(x => x, comp))
					{
						// A new segment starts when the window changes or the current one already
						// holds 64 events.
						if (prev.StartTimeMsec != evt.StartTimeMsec
							|| prev.EndTimeMsec != evt.EndTimeMsec
							|| segment.Count >= 64)
						{
							segment = new List<AcquisitionEvent>();
							_segments.Add(segment);
						}
						segment.Add(evt);
						prev = evt;
					}
				}
				return _segments;
			}
		}

		private class SegmengComparer : IComparer<AcquisitionEvent>
		{
			/// <summary>
			/// Orders by start, then end, then EventNo. Differing times never compare as equal, and
			/// matching times fall back to the EventNo difference.
			/// </summary>
			public int Compare(AcquisitionEvent x, AcquisitionEvent y)
			{
				if (x.StartTimeMsec == y.StartTimeMsec)
				{
					if (x.EndTimeMsec == y.EndTimeMsec)
					{
						return x.EventNo - y.EventNo;
					}
					else
					{
						return x.EndTimeMsec <= y.EndTimeMsec ? -1 : 1;
					}
				}
				else
				{
					return x.StartTimeMsec <= y.StartTimeMsec ? -1 : 1;
				}
			}
		}
		//ここまで

		private static readonly MessageParser<AcquisitionEventList> _parser = new MessageParser<AcquisitionEventList>(() => new AcquisitionEventList());

		[DebuggerNonUserCode]
		public static MessageParser<AcquisitionEventList> Parser { get { return _parser; } }

		[DebuggerNonUserCode]
		public static MessageDescriptor Descriptor
		{
			// Position 2 among the message types of the generated reflection descriptor.
			get { return SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[2]; }
		}

		[DebuggerNonUserCode]
		MessageDescriptor IMessage.Descriptor
		{
			get { return Descriptor; }
		}

		[DebuggerNonUserCode]
		public AcquisitionEventList()
		{
		}

		/// <summary>
		/// Copies the key counter and takes a clone of the events field, rather than sharing the
		/// same RepeatedField.
		/// </summary>
		[DebuggerNonUserCode]
		public AcquisitionEventList(AcquisitionEventList other) : this()
		{
			nextKeyId_ = other.nextKeyId_;
			events_ = other.events_.Clone();
		}

		[DebuggerNonUserCode]
		public AcquisitionEventList Clone()
		{
			return new AcquisitionEventList(this);
		}

		/// <summary>
		/// Protobuf field 10. Its wire tag 80 is (10 &lt;&lt; 3) with varint type 0.
		/// </summary>
		public const int NextKeyIdFieldNumber = 10;
		private int nextKeyId_;
		[DebuggerNonUserCode]
		public int NextKeyId
		{
			get { return nextKeyId_; }
			set { nextKeyId_ = value; }
		}

		/// <summary>
		/// Protobuf field 100. Its tag 802 is (100 &lt;&lt; 3) | 2, meaning length-delimited.
		/// </summary>
		public const int EventsFieldNumber = 100;
		private static readonly FieldCodec<AcquisitionEvent> _repeated_events_codec
			= FieldCodec.ForMessage(802, AcquisitionEvent.Parser);
		private readonly RepeatedField<AcquisitionEvent> events_ = new RepeatedField<AcquisitionEvent>();
		[DebuggerNonUserCode]
		public RepeatedField<AcquisitionEvent> Events
		{
			get { return events_; }
		}

		[DebuggerNonUserCode]
		public override bool Equals(object other)
		{
			return Equals(other as AcquisitionEventList);
		}

		[DebuggerNonUserCode]
		public bool Equals(AcquisitionEventList other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(other, this))
			{
				return true;
			}
			if (NextKeyId != other.NextKeyId) return false;
			if (!events_.Equals(other.events_)) return false;
			return true;
		}

		[DebuggerNonUserCode]
		public override int GetHashCode()
		{
			// Skips a zero NextKeyId, matching how zero is omitted from serialization.
			int hash = 1;
			if (NextKeyId != 0) hash ^= NextKeyId.GetHashCode();
			hash ^= events_.GetHashCode();
			return hash;
		}

		[DebuggerNonUserCode]
		public override string ToString()
		{
			return JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			// A zero counter is the proto3 default and is not written, so it reads back as 0.
			if (NextKeyId != 0)
			{
				output.WriteRawTag(80);
				output.WriteInt32(NextKeyId);
			}
			events_.WriteTo(output, _repeated_events_codec);
		}

		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int size = 0;
			if (NextKeyId != 0)
			{
				// Tag 80 fits in one byte, hence the 1 added to the varint size.
				size += 1 + CodedOutputStream.ComputeInt32Size(NextKeyId);
			}
			size += events_.CalculateSize(_repeated_events_codec);
			return size;
		}

		[DebuggerNonUserCode]
		public void MergeFrom(AcquisitionEventList other)
		{
			if (other == null)
			{
				return;
			}
			if (other.NextKeyId != 0)
			{
				NextKeyId = other.NextKeyId;
			}
			events_.Add(other.events_);
		}

		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// Reads tags until 0 marks the end of input; unknown fields are skipped so newer data
			// still parses.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 80:
						NextKeyId = input.ReadInt32();
						break;
					case 802:
						events_.AddEntriesFrom(input, _repeated_events_codec);
						break;
				}
			}
		}

	}//class
}
