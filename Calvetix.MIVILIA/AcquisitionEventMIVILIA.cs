/*
 * A protobuf message for one acquisition event. It holds scalar settings (key, event number, mode,
 * start, end and event times in milliseconds, a manual-input flag and a compound name) and a oneof
 * slot that carries either a scan or a SIM sub-message. The generated-style members clone,
 * compare, hash, serialize and merge the message, and they leave out fields that hold default
 * values. The helpers added by hand sort the event by type and mode, look up settling times by m/z
 * from a static table, and derive the minimum SIM event time, the per-channel dwell and the scan
 * range and speed. Every oneof member reads or writes the shared event_/eventCase_ pair.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Calvetix.MIVILIA.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// SIM（TQの場合はMRM）/SCANごとのAcquisitionメソッド情報
    /// </summary>
    public sealed class AcquisitionEventMIVILIA : pb::IMessage<AcquisitionEventMIVILIA> {

        /// <summary>
        /// One shared parser whose factory creates an empty instance, which the parse methods then
        /// fill through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<AcquisitionEventMIVILIA> _parser = new pb::MessageParser<AcquisitionEventMIVILIA>(() => new AcquisitionEventMIVILIA());

        [DebuggerNonUserCode]
        public static pb::MessageParser<AcquisitionEventMIVILIA> Parser {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // The descriptor is found by its position in the reflection file's message list, so
            // that position must match the order of messages in that file.
            get { return MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[3]; }
        }

        [DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AcquisitionEventMIVILIA() {
        }

        /// <summary>
        /// Copy constructor: scalars and the string are assigned directly, while the oneof
        /// sub-message is deep-copied through its own Clone, so the copy and the source never share
        /// a scan or SIM object.
        /// </summary>
        [DebuggerNonUserCode]
        public AcquisitionEventMIVILIA(AcquisitionEventMIVILIA other) : this() {
            keyId_ = other.keyId_;
            eventNo_ = other.eventNo_;
            acquisitionMode_ = other.acquisitionMode_;
            startTimeMsec_ = other.startTimeMsec_;
            endTimeMsec_ = other.endTimeMsec_;
            eventTimeMsec_ = other.eventTimeMsec_;
            isManualInputEventTimeMsec_ = other.isManualInputEventTimeMsec_;
            compoundName_ = other.compoundName_;
            // Only the populated oneof case is cloned; when the source's case is None, event_
            // stays null and eventCase_ stays None.
            switch (other.EventCase) {
                case EventOneofCase.ScanEvent:
                    ScanEvent = other.ScanEvent.Clone();
                    break;
                case EventOneofCase.SimEvent:
                    SimEvent = other.SimEvent.Clone();
                    break;
            }
        }

        /// <summary>
        /// Deep copy through the copy constructor; CloneWithoutUnique, by contrast, is shallow and
        /// resets the identifying fields.
        /// </summary>
        [DebuggerNonUserCode]
        public AcquisitionEventMIVILIA Clone() {
            return new AcquisitionEventMIVILIA(this);
        }

        /// <summary>Field number for the "key_id" field.</summary>
        public const int KeyIdFieldNumber = 10;

        private int keyId_;
        /// <summary>
        /// Key_Idは不問
        /// </summary>
        [DebuggerNonUserCode]
        public int KeyId {
            get { return keyId_; }
            set {
                keyId_ = value;
            }
        }

        /// <summary>Field number for the "event_no" field.</summary>
        public const int EventNoFieldNumber = 20;

        private int eventNo_;
        /// <summary>
        /// 1始まり
        /// </summary>
        [DebuggerNonUserCode]
        public int EventNo {
            get { return eventNo_; }
            set {
                eventNo_ = value;
            }
        }

        /// <summary>Field number for the "acquisition_mode" field.</summary>
        public const int AcquisitionModeFieldNumber = 30;

        /// <summary>
        /// Zero is the default enum value, so WriteTo, CalculateSize and MergeFrom all treat a mode
        /// of 0 as unset.
        /// </summary>
        private AcqMode acquisitionMode_ = 0;
        /// <summary>
        /// メソッド単位のアクイジションモードと異なる事があってもOK(IM設定などを回避するため)
        /// </summary>
        [DebuggerNonUserCode]
        public AcqMode AcquisitionMode {
            get { return acquisitionMode_; }
            set {
                acquisitionMode_ = value;
            }
        }

        /// <summary>Field number for the "start_time_msec" field.</summary>
        public const int StartTimeMsecFieldNumber = 40;

        private uint startTimeMsec_;
        /// <summary>
        /// Trigger_Null: 無視
        /// Trigger_OUT: out_channel_, out_logic_ で OUT線出力に使用
        /// out_logic_ = AcqEventTriggerOutEventType.DelayBeforeEventStart 
        /// </summary>
        [DebuggerNonUserCode]
        public uint StartTimeMsec {
            get { return startTimeMsec_; }
            set {
                startTimeMsec_ = value;
            }
        }

        /// <summary>Field number for the "end_time_msec" field.</summary>
        public const int EndTimeMsecFieldNumber = 50;

        private uint endTimeMsec_;
        /// <summary>
        /// Trigger_Null: 無視
        /// Trigger_OUT: out_channel_, out_logic_ で OUT線出力に使用
        /// out_logic_ = AcqEventTriggerOutEventType.DelayBeforeRunEnd
        /// </summary>
        [DebuggerNonUserCode]
        public uint EndTimeMsec {
            get { return endTimeMsec_; }
            set {
                endTimeMsec_ = value;
            }
        }

        /// <summary>Field number for the "event_time_msec" field.</summary>
        public const int EventTimeMsecFieldNumber = 60;

        private uint eventTimeMsec_;
        /// <summary>
        /// ToF: 無視
        /// Q3: 無視
        /// TQ: 無視
        /// </summary>
        [DebuggerNonUserCode]
        public uint EventTimeMsec {
            get { return eventTimeMsec_; }
            set {
                eventTimeMsec_ = value;
            }
        }

        /// <summary>Field number for the "is_manual_input_event_time_msec" field.</summary>
        public const int IsManualInputEventTimeMsecFieldNumber = 70;

        private bool isManualInputEventTimeMsec_;
        /// <summary>
        ///イベント時間が経過したら次へいくかどうか（every_samplingで設定している数でサンプリングするまで待つかどうか）
        /// ToF: 無視
        /// Q3: 無視
        /// TQ: 反映
        /// </summary>
        [DebuggerNonUserCode]
        public bool IsManualInputEventTimeMsec {
            get { return isManualInputEventTimeMsec_; }
            set {
                isManualInputEventTimeMsec_ = value;
            }
        }

        /// <summary>Field number for the "compound_name" field.</summary>
        public const int CompoundNameFieldNumber = 80;

        private string compoundName_ = "";
        /// <summary>
        /// TQ: "GroupName"にそのまま見せる。
        /// Q3: 無視
        /// ToF: 無視
        /// </summary>
        [DebuggerNonUserCode]
        public string CompoundName {
            get { return compoundName_; }
            set {
                // A null assignment throws ArgumentNullException, so CompoundName is never null
                // and the Length checks elsewhere can read it directly.
                compoundName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "scan_event" field.</summary>
        public const int ScanEventFieldNumber = 90;

        /// <summary>Field number for the "sim_event" field.</summary>
        public const int SimEventFieldNumber = 100;

        /// <summary>
        /// A single storage slot for whichever oneof member is set; eventCase_ records which type
        /// is held so the getters can cast it.
        /// </summary>
        private object event_;
        /// <summary>Enum of possible cases for the "event" oneof.</summary>
        public enum EventOneofCase {
            None = 0,
            ScanEvent = 90,
            SimEvent = 100,
        }
        /// <summary>
        /// Its values match the field numbers 90 and 100, and None means event_ holds nothing.
        /// </summary>
        private EventOneofCase eventCase_ = EventOneofCase.None;

        /// <summary>
        /// Eventのみ。アダクション情報は無し。Acquisitionメソッドのアダクション情報を参照すること。
        /// </summary>
        [DebuggerNonUserCode]
        public AcquisitionScanEventMIVILIA ScanEvent {
            // Returns null unless the scan case is active, so reading ScanEvent while a SIM event
            // is set gives null rather than a bad cast.
            get { return eventCase_ == EventOneofCase.ScanEvent ? (AcquisitionScanEventMIVILIA)event_ : null; }
            set {
                // Assigning a non-null value replaces any SIM event, because both members share
                // event_; assigning null resets the case to None.
                event_ = value;
                eventCase_ = value == null ? EventOneofCase.None : EventOneofCase.ScanEvent;
            }
        }

        /// <summary>
        /// Eventのみ。アダクション情報は無し。Acquisitionメソッドのアダクション情報を参照すること。
        /// </summary>
        [DebuggerNonUserCode]
        public AcquisitionSimEventMIVILIA SimEvent {
            get { return eventCase_ == EventOneofCase.SimEvent ? (AcquisitionSimEventMIVILIA)event_ : null; }
            set {
                event_ = value;
                eventCase_ = value == null ? EventOneofCase.None : EventOneofCase.SimEvent;
            }
        }

        [DebuggerNonUserCode]
        public EventOneofCase EventCase {
            get { return eventCase_; }
        }

        /// <summary>
        /// Resets both halves of the oneof state together, so EventCase and the two getters agree
        /// afterwards.
        /// </summary>
        [DebuggerNonUserCode]
        public void ClearEvent() {
            eventCase_ = EventOneofCase.None;
            event_ = null;
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as AcquisitionEventMIVILIA);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionEventMIVILIA other) {
            // A null argument is never equal, and the same reference always is, before any field
            // comparison runs.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (KeyId != other.KeyId) return false;
            if (EventNo != other.EventNo) return false;
            if (AcquisitionMode != other.AcquisitionMode) return false;
            if (StartTimeMsec != other.StartTimeMsec) return false;
            if (EndTimeMsec != other.EndTimeMsec) return false;
            if (EventTimeMsec != other.EventTimeMsec) return false;
            if (IsManualInputEventTimeMsec != other.IsManualInputEventTimeMsec) return false;
            if (CompoundName != other.CompoundName) return false;
            // object.Equals delegates to the sub-messages' own Equals; comparing EventCase as well
            // keeps apart two events whose sub-messages are both null.
            if (!object.Equals(ScanEvent, other.ScanEvent)) return false;
            if (!object.Equals(SimEvent, other.SimEvent)) return false;
            if (EventCase != other.EventCase) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode() {
            // Each non-default field is XORed into a seed of 1, so equal messages always hash
            // alike; an event with every field at default hashes to 1 ^ 0 = 1.
            int hash = 1;
            if (KeyId != 0) hash ^= KeyId.GetHashCode();
            if (EventNo != 0) hash ^= EventNo.GetHashCode();
            if (AcquisitionMode != 0) hash ^= AcquisitionMode.GetHashCode();
            if (StartTimeMsec != 0) hash ^= StartTimeMsec.GetHashCode();
            if (EndTimeMsec != 0) hash ^= EndTimeMsec.GetHashCode();
            if (EventTimeMsec != 0) hash ^= EventTimeMsec.GetHashCode();
            if (IsManualInputEventTimeMsec != false) hash ^= IsManualInputEventTimeMsec.GetHashCode();
            if (CompoundName.Length != 0) hash ^= CompoundName.GetHashCode();
            if (eventCase_ == EventOneofCase.ScanEvent) hash ^= ScanEvent.GetHashCode();
            if (eventCase_ == EventOneofCase.SimEvent) hash ^= SimEvent.GetHashCode();
            // Mixing in the case number makes an empty scan event hash differently from an empty
            // SIM event.
            hash ^= (int)eventCase_;
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output) {
            if (KeyId != 0) {
                // Field 10 with varint wire type 0 gives 10 << 3 = 80, which fits in a single
                // byte.
                output.WriteRawTag(80);
                output.WriteInt32(KeyId);
            }
            if (EventNo != 0) {
                // Field 20 gives 160, which needs two varint bytes: 160 & 0x7F = 32 with the
                // continuation bit set is 160, then 160 >> 7 = 1.
                output.WriteRawTag(160, 1);
                output.WriteInt32(EventNo);
            }
            if (AcquisitionMode != 0) {
                output.WriteRawTag(240, 1);
                output.WriteEnum((int)AcquisitionMode);
            }
            if (StartTimeMsec != 0) {
                output.WriteRawTag(192, 2);
                output.WriteUInt32(StartTimeMsec);
            }
            if (EndTimeMsec != 0) {
                output.WriteRawTag(144, 3);
                output.WriteUInt32(EndTimeMsec);
            }
            if (EventTimeMsec != 0) {
                output.WriteRawTag(224, 3);
                output.WriteUInt32(EventTimeMsec);
            }
            if (IsManualInputEventTimeMsec != false) {
                output.WriteRawTag(176, 4);
                output.WriteBool(IsManualInputEventTimeMsec);
            }
            if (CompoundName.Length != 0) {
                // Field 80 with length-delimited wire type 2 gives 80 << 3 | 2 = 642, encoded as
                // 0x82 = 130 followed by 642 >> 7 = 5.
                output.WriteRawTag(130, 5);
                output.WriteString(CompoundName);
            }
            if (eventCase_ == EventOneofCase.ScanEvent) {
                // Field 90 with wire type 2 gives 722, encoded as 210 and 5; only the active oneof
                // member is ever written.
                output.WriteRawTag(210, 5);
                output.WriteMessage(ScanEvent);
            }
            if (eventCase_ == EventOneofCase.SimEvent) {
                output.WriteRawTag(162, 6);
                output.WriteMessage(SimEvent);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize() {
            // Must mirror WriteTo exactly: the same default-skipping conditions and the same tag
            // widths, otherwise length prefixes written by enclosing messages would be wrong.
            int size = 0;
            if (KeyId != 0) {
                // KeyId's tag is one byte because 80 < 128; every other field's tag is two bytes,
                // as the raw tags in WriteTo show.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(KeyId);
            }
            if (EventNo != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNo);
            }
            if (AcquisitionMode != 0) {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int)AcquisitionMode);
            }
            if (StartTimeMsec != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartTimeMsec);
            }
            if (EndTimeMsec != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndTimeMsec);
            }
            if (EventTimeMsec != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EventTimeMsec);
            }
            if (IsManualInputEventTimeMsec != false) {
                // Two tag bytes plus one byte for the bool value, which is always 1 at this point
                // because false is skipped.
                size += 2 + 1;
            }
            if (CompoundName.Length != 0) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(CompoundName);
            }
            if (eventCase_ == EventOneofCase.ScanEvent) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ScanEvent);
            }
            if (eventCase_ == EventOneofCase.SimEvent) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(SimEvent);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionEventMIVILIA other) {
            // A null source is ignored, and default-valued scalars in the source never overwrite
            // values already set here.
            if (other == null) {
                return;
            }
            if (other.KeyId != 0) {
                KeyId = other.KeyId;
            }
            if (other.EventNo != 0) {
                EventNo = other.EventNo;
            }
            if (other.AcquisitionMode != 0) {
                AcquisitionMode = other.AcquisitionMode;
            }
            if (other.StartTimeMsec != 0) {
                StartTimeMsec = other.StartTimeMsec;
            }
            if (other.EndTimeMsec != 0) {
                EndTimeMsec = other.EndTimeMsec;
            }
            if (other.EventTimeMsec != 0) {
                EventTimeMsec = other.EventTimeMsec;
            }
            if (other.IsManualInputEventTimeMsec != false) {
                IsManualInputEventTimeMsec = other.IsManualInputEventTimeMsec;
            }
            if (other.CompoundName.Length != 0) {
                CompoundName = other.CompoundName;
            }
            // The sub-message is assigned by reference, not cloned or merged, so after this call
            // both messages share the same scan or SIM object.
            switch (other.EventCase) {
                case EventOneofCase.ScanEvent:
                    ScanEvent = other.ScanEvent;
                    break;
                case EventOneofCase.SimEvent:
                    SimEvent = other.SimEvent;
                    break;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop; each case value is a
            // full tag, such as 160 for field 20 as a varint.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        // Unknown tags, and known fields sent with an unexpected wire type, are
                        // skipped and not kept.
                        input.SkipLastField();
                        break;
                    case 80: {
                        KeyId = input.ReadInt32();
                        break;
                    }
                    case 160: {
                        EventNo = input.ReadInt32();
                        break;
                    }
                    case 240: {
                        // Writes the backing field directly; any integer read is cast to AcqMode,
                        // including values the enum does not name.
                        acquisitionMode_ = (AcqMode)input.ReadEnum();
                        break;
                    }
                    case 320: {
                        StartTimeMsec = input.ReadUInt32();
                        break;
                    }
                    case 400: {
                        EndTimeMsec = input.ReadUInt32();
                        break;
                    }
                    case 480: {
                        EventTimeMsec = input.ReadUInt32();
                        break;
                    }
                    case 560: {
                        IsManualInputEventTimeMsec = input.ReadBool();
                        break;
                    }
                    // 642 = 80 << 3 | 2, the length-delimited form that strings use.
                    case 642: {
                        CompoundName = input.ReadString();
                        break;
                    }
                    case 722: {
                        AcquisitionScanEventMIVILIA subBuilder = new AcquisitionScanEventMIVILIA();
                        // When the same oneof case is already set, its contents are first merged
                        // into the new builder, so repeated occurrences of the field in the stream
                        // merge together; a different active case is simply replaced.
                        if (eventCase_ == EventOneofCase.ScanEvent) {
                            subBuilder.MergeFrom(ScanEvent);
                        }
                        input.ReadMessage(subBuilder);
                        ScanEvent = subBuilder;
                        break;
                    }
                    case 802: {
                        AcquisitionSimEventMIVILIA subBuilder = new AcquisitionSimEventMIVILIA();
                        if (eventCase_ == EventOneofCase.SimEvent) {
                            subBuilder.MergeFrom(SimEvent);
                        }
                        input.ReadMessage(subBuilder);
                        SimEvent = subBuilder;
                        break;
                    }
                }
            }
        }


        
        /// <summary>
        /// Shallow copy for reuse as a template: KeyId and EventNo are reset to 0, which WriteTo
        /// then leaves out, and the scan or SIM sub-message object stays shared with the source.
        /// </summary>
        public AcquisitionEventMIVILIA CloneWithoutUnique()
        {
            // MemberwiseClone copies reference fields as-is, so event_ and compoundName_ point to
            // the same objects as in the source.
            var ret = (AcquisitionEventMIVILIA)MemberwiseClone();
            ret.KeyId = 0;
            ret.EventNo = 0;

            return ret;
        }

        /// <summary>
        /// True only while the oneof holds a scan sub-message; it is tested through the getter,
        /// which returns null for any other case.
        /// </summary>
        public bool IsScan()
        {
            return ScanEvent != null;
        }

        public bool IsSIM()
        {
            return SimEvent != null;
        }

        /// <summary>
        /// Decided by AcquisitionMode alone, without checking which oneof case is set.
        /// </summary>
        public bool IsTQScan()
        {
            var mode = this.AcquisitionMode;
            return mode == AcqMode.Productionscan || mode == AcqMode.Precursorionscan || mode == AcqMode.Neutrallossscan;
        }

        /// <summary>
        /// Requires both a SIM sub-message and the Mrm mode; a scan event in Mrm mode is not
        /// treated as MRM.
        /// </summary>
        public bool IsMRM()
        {
            return IsSIM() && AcqMode.Mrm == this.AcquisitionMode;
        }
        #region 標準化ICPT計算

        /// <summary>
        /// 単純に高速切り替え時の待ち時間を取得する、ICPT補正はしない。
        /// ※アダクション機能の有効無効に関わらず、未補正の結果を返す。
        /// 安定待ち時間を引いてspeedを求める場合はGetIcptStandardizedSpeedDaPerSecForTQ()を使用してください。
        /// </summary>
        /// <param name="Ch">their is SIM event, this index is used for MRM. if SIM event, set -1.</param>
        /// <returns></returns>
        public uint GetSettlingTimeUsec(int Ch = -1)
        {
            // Returns 0 when the oneof is empty.
            uint settlingTimeUsec = 0;
            if(this.IsSIM())
            {
                // For a SIM event, Ch must be a valid index into SimEvent.MzList; the lookup uses
                // that channel's m/z value.
                settlingTimeUsec = SettlingTimeTable.GetSettlingTimeUsec(this.SimEvent.MzList[Ch].Mz00001Unit);
            }
            else if(this.IsScan())
            {
                // For a scan event, the settling time comes from the lower scan bound after the
                // start margin is subtracted, so Ch is not used.
                var param = CalculateScanParameters();
                settlingTimeUsec = SettlingTimeTable.GetSettlingTimeUsec(param.StartMz00001UnitMarginWidthAdded);
            }

            return settlingTimeUsec;
        }

        /// <summary>
        /// Two parallel lists with four entries each: the m/z boundaries and the settling time in
        /// microseconds that goes with each interval.
        /// </summary>
        internal static class SettlingTimeTable
        {
            private static List<uint> _targetMzList = new List<uint>
            {
                MzConverter.To10000u(0),
                MzConverter.To10000u(10),
                MzConverter.To10000u(20),
                MzConverter.To10000u(1090)
            };

            /// <summary>
            /// The value at index i applies to m/z values above boundary i and at or below boundary
            /// i + 1; the last entry, 0, covers everything above the last boundary.
            /// </summary>
            private static List<uint> _settlingTimeTable = new List<uint>
            {
                5000,
                2000,
                1000,
                0
            };

            public static uint GetSettlingTimeUsec(uint targetMz)
            {
                // Values at or below the first boundary return 0 straight away, not the first
                // table value.
                if (targetMz <= _targetMzList[0])
                {
                    return 0;
                }

                var i = 0;
                // Stops at the first interval (boundary i, boundary i + 1] that contains the
                // target; if none does, i ends at Count - 1 = 3.
                for(; i<_targetMzList.Count-1; i++)
                {
                    if(_targetMzList[i] < targetMz && targetMz <= _targetMzList[i+1])
                    {
                        break;
                    }
                }

                // Trace: a target above the 10 boundary and at or below the 20 boundary breaks at
                // i = 1 and returns 2000; a target above the 1090 boundary runs out the loop and
                // returns entry 3, which is 0.
                return _settlingTimeTable[i];
            }
        }

        /// <summary>
        /// 理想時間までの最小SimEvent時間を取得する。
        /// MRMの場合は、全Channelの安定待ち時間の合計+ｎチャ×10=（50）μs+安定待ち時間始め前のDwell入力が必要になるため
        /// Ch数x10μs = µs単位のため、ms単位に+の小数点以下を0侵食して丸める
        /// </summary>      
        /// <param name="minDwellTimeUsec"></param>
        /// <returns></returns>
        public double GetMinSimEventTimeMsec(uint minDwellTimeUsec)
        {
            // Non-SIM events return 0.
            double ms = 0;
            if (this.IsSIM())
            {
                // Total settling time plus minDwellTimeUsec for each channel; for example,
                // channels settling 2000 and 1000 µs with a 10 µs minimum give 3000 + 2 × 10 =
                // 3020 µs, which is 3.02 ms.
                var usec = GetSimEventTotalSettlingTimeUsec() + SimEvent.MzList.Count * minDwellTimeUsec;
                ms = usec / (double)1000;
            }

            return ms;
        }

        public double GetDwellTimeUsec()
        {
            // Despite the name ms, this holds microseconds per channel; non-SIM events return 0.
            double ms = 0;
            if (this.IsSIM())
            {
                // Converts the event time to microseconds and takes away all channels' settling
                // time; for example, 10 ms with 3000 µs of settling over 2 channels gives (10000 -
                // 3000) / 2 = 3500 µs each.
                ms = this.EventTimeMsec * 1000 - GetSimEventTotalSettlingTimeUsec();
                ms = ms / SimEvent.MzList.Count;

            }

            return ms;
        }

        private uint GetSimEventTotalSettlingTimeUsec()
        {
            // Sums GetSettlingTimeUsec over every channel index, so each channel is looked up by
            // its own m/z; an empty channel list gives 0.
            uint settlingTimeUsec = 0;
            if (this.IsSIM())
            {
                for (int i = 0; i < this.SimEvent.MzList.Count; i++)
                {
                    settlingTimeUsec = settlingTimeUsec + GetSettlingTimeUsec(i);
                }
            }

            return settlingTimeUsec;
        }

        #endregion

        #region Scan Parameters

        public ScanCalculationParameters CalculateScanParameters() 
        {
            // Only scan events have an m/z range, so any other oneof state throws
            // InvalidOperationException.
            if (!IsScan())
            {
                throw new System.InvalidOperationException("Not scan event.");
            }

            // Min and Max order the range, so a scan set from high to low m/z gives the same
            // result as low to high.
            uint startMz = System.Math.Min(ScanEvent.StartMz00001Unit, ScanEvent.EndMz00001Unit);
            int endMz = (int)System.Math.Max(ScanEvent.StartMz00001Unit, ScanEvent.EndMz00001Unit);
            // The range, the event time and the default count per Da go to CalculateScanSpeed,
            // which supplies the speed, the margins and the accumulation count.
            var param = new CalculateScanSpeed((int)startMz, endMz, EventTimeMsec, ConstValue.DefaultCountPerDa);

            
            // The reported bounds widen the range on both sides: the start margin is subtracted
            // from the start mass and the end margin is added to the end mass.
            return new ScanCalculationParameters()
            {
                ScanSpeedUpers = param.ScanSpeed_ups,
                StartMz00001UnitMarginWidthAdded = (uint)(param.StartMass10000u - param.StartMargin10000u),
                EndMz00001UnitMarginWidthAdded = (uint)(param.EndMass10000u + param.EndMargin10000u),
                AdditionRepeatCount = param.AccumulationCount
             };
        }

        /// <summary>
        /// The derived scan settings returned by CalculateScanParameters; the two bounds already
        /// include the margins.
        /// </summary>
        public struct ScanCalculationParameters
        {
            public uint ScanSpeedUpers;
            public uint StartMz00001UnitMarginWidthAdded;
            public uint EndMz00001UnitMarginWidthAdded;
            public uint AdditionRepeatCount;
        }

        #endregion

        #region Json Property ID

        /// <summary>
        /// Each GetParamID method passes this message's descriptor and one proto field name,
        /// written exactly as in the schema, to ProtobufHelper.GetFullName; the names must match
        /// the schema's field names.
        /// </summary>
        public static string GetParamID_KeyId()
        {
            return ProtobufHelper.GetFullName(Descriptor, "key_id");
        }

        public static string GetParamID_EventId()
        {
            return ProtobufHelper.GetFullName(Descriptor, "event_no");
        }

        public static string GetParamID_AcquisitioMode()
        {
            return ProtobufHelper.GetFullName(Descriptor, "acquisition_mode");
        }

        public static string GetParamID_StartTime()
        {
            return ProtobufHelper.GetFullName(Descriptor, "start_time_msec");
        }

        public static string GetParamID_EndTime()
        {

            return ProtobufHelper.GetFullName(Descriptor, "end_time_msec");
        }

        public static string GetParamID_EventTime()
        {
            return ProtobufHelper.GetFullName(Descriptor, "event_time_msec");
        }

        public static string GetParamID_IsManualInputEventTime()
        {
            return ProtobufHelper.GetFullName(Descriptor, "is_manual_input_event_time_msec");
        }

        public static string GetParamID_CompoundName()
        {
            return ProtobufHelper.GetFullName(Descriptor, "compound_name");
        }

        public static string GetParamID_ScanEvent()
        {
            return ProtobufHelper.GetFullName(Descriptor, "scan_event");
        }

        public static string GetParamID_SimEvent()
        {
            return ProtobufHelper.GetFullName(Descriptor, "sim_event");
        }

        #endregion


    }




}
