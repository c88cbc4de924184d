/*
 * A Protocol Buffers message pairing an event header with at most one of two payloads, scan data
 * or SIM data, held as a oneof. The payload sits in a single object field whose kind DataOneofCase
 * tracks, so setting one payload discards the other, and ClearData returns to None. WriteTo and
 * CalculateSize emit the header as field 10 and only the active payload as field 20 or 30.
 * MergeFrom(CodedInputStream) reads them back, and the payload read last on the wire decides the
 * case. The constructors run OnConstruction, which allocates a header.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace Calvetix.SYLEDOR.Device
{
    public sealed partial class EventData : IMessage<EventData>
    {
        private static readonly MessageParser<EventData> _parser = new MessageParser<EventData>(() => new EventData());

        public const int EventHeaderFieldNumber = 10;
        private EventHeader eventHeader_;

        public const int ScanDataFieldNumber = 20;
        public const int SimDataFieldNumber = 30;
        /// <summary>
        /// Holds either a ScanData or a SimData; dataCase_ says which, and each typed getter
        /// returns null when its kind is not active.
        /// </summary>
        private object data_;
        private DataOneofCase dataCase_ = DataOneofCase.None;

        [DebuggerNonUserCode]
        public static MessageParser<EventData> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return SYLEDORFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[2]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public EventData()
        {
            OnConstruction();
        }

        partial void OnConstruction();

        [DebuggerNonUserCode]
        public EventData(EventData other) : this()
        {
            EventHeader = other.eventHeader_ != null ? other.EventHeader.Clone() : null;
            // Only the active payload is cloned; when other is at None, both payloads stay null
            // and the case stays None.
            switch (other.DataCase)
            {
                case DataOneofCase.ScanData:
                    ScanData = other.ScanData.Clone();
                    break;
                case DataOneofCase.SimData:
                    SimData = other.SimData.Clone();
                    break;
            }
        }

        [DebuggerNonUserCode]
        public EventData Clone()
        {
            return new EventData(this);
        }

        [DebuggerNonUserCode]
        public EventHeader EventHeader
        {
            get { return eventHeader_; }
            set { eventHeader_ = value; }
        }

        [DebuggerNonUserCode]
        public ScanData ScanData
        {
            get { return dataCase_ == DataOneofCase.ScanData ? (ScanData)data_ : null; }
            set
            {
                data_ = value;
                // Assigning null clears the whole oneof, even when SimData was active, because
                // both payloads share data_.
                dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.ScanData;
            }
        }

        [DebuggerNonUserCode]
        public SimData SimData
        {
            get { return dataCase_ == DataOneofCase.SimData ? (SimData)data_ : null; }
            set
            {
                data_ = value;
                dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.SimData;
            }
        }

        /// <summary>
        /// データの種別
        /// </summary>
        public enum DataOneofCase
        {
            /// <summary>
            /// The values equal the payloads' field numbers, 20 and 30; None (0) means no payload
            /// is set.
            /// </summary>
            None = 0,
            ScanData = 20,
            SimData = 30,
        }

        [DebuggerNonUserCode]
        public DataOneofCase DataCase
        {
            get { return dataCase_; }
        }

        [DebuggerNonUserCode]
        public void ClearData()
        {
            dataCase_ = DataOneofCase.None;
            data_ = null;
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as EventData);
        }

        [DebuggerNonUserCode]
        public bool Equals(EventData other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(EventHeader, other.EventHeader)) return false;
            if (!object.Equals(ScanData, other.ScanData)) return false;
            if (!object.Equals(SimData, other.SimData)) return false;
            // The getters return null for inactive cases, so the earlier checks compare only the
            // active payload; this check also requires the same case.
            if (DataCase != other.DataCase) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (eventHeader_ != null) hash ^= EventHeader.GetHashCode();
            if (dataCase_ == DataOneofCase.ScanData) hash ^= ScanData.GetHashCode();
            if (dataCase_ == DataOneofCase.SimData) hash ^= SimData.GetHashCode();
            // XOR-ing in the case value, for example 20 for ScanData, separates messages whose
            // payloads hash alike but differ in kind.
            hash ^= (int)dataCase_;
            return hash;
        }

        /// <summary>
        /// オブジェクト文字列を取得する
        /// </summary>
        /// <returns>オブジェクト文字列</returns>
        [DebuggerNonUserCode]
        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (eventHeader_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(EventHeader);
            }
            if (dataCase_ == DataOneofCase.ScanData)
            {
                // Field 20 with wire type 2 gives tag 162, written as the two varint bytes 162, 1;
                // SimData's field 30 likewise gives 242, 1, so each payload costs 2 tag bytes in
                // CalculateSize.
                output.WriteRawTag(162, 1);
                output.WriteMessage(ScanData);
            }
            if (dataCase_ == DataOneofCase.SimData)
            {
                output.WriteRawTag(242, 1);
                output.WriteMessage(SimData);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (eventHeader_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(EventHeader);
            }
            if (dataCase_ == DataOneofCase.ScanData)
            {
                size += 2 + CodedOutputStream.ComputeMessageSize(ScanData);
            }
            if (dataCase_ == DataOneofCase.SimData)
            {
                size += 2 + CodedOutputStream.ComputeMessageSize(SimData);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(EventData other)
        {
            if (other == null)
            {
                return;
            }
            if (other.eventHeader_ != null)
            {
                if (eventHeader_ == null)
                {
                    eventHeader_ = new EventHeader();
                }
                EventHeader.MergeFrom(other.EventHeader);
            }
            // Other's active payload replaces this message's payload by reference instead of being
            // merged into it, so both messages then hold the same object. When other is at None,
            // the current payload is kept.
            switch (other.DataCase)
            {
                case DataOneofCase.ScanData:
                    ScanData = other.ScanData;
                    break;
                case DataOneofCase.SimData:
                    SimData = other.SimData;
                    break;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // The loop ends when ReadTag returns 0 at the end of input; unknown tags are skipped.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 82:
                        {
                            if (eventHeader_ == null)
                            {
                                eventHeader_ = new EventHeader();
                            }
                            input.ReadMessage(eventHeader_);
                            break;
                        }
                    case 162:
                        {
                            // The fresh ScanData is seeded with the current one only when ScanData
                            // is already active. Repeated field 20 entries therefore merge, while
                            // a ScanData arriving after a SimData replaces it. Assigning through
                            // the property switches the case.
                            ScanData subBuilder = new ScanData();
                            if (dataCase_ == DataOneofCase.ScanData)
                            {
                                subBuilder.MergeFrom(ScanData);
                            }
                            input.ReadMessage(subBuilder);
                            ScanData = subBuilder;
                            break;
                        }
                    case 242:
                        {
                            // Mirrors the ScanData case: a SimData arriving after a ScanData
                            // discards the scan payload, and the last payload on the wire decides
                            // DataCase.
                            SimData subBuilder = new SimData();
                            if (dataCase_ == DataOneofCase.SimData)
                            {
                                subBuilder.MergeFrom(SimData);
                            }
                            input.ReadMessage(subBuilder);
                            SimData = subBuilder;
                            break;
                        }
                }
            }
        }
    }
}
