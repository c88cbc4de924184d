/*
 * A Protocol Buffers message holding one acquisition header and a list of EventData entries, with
 * binary encode and decode, deep cloning, value equality and merging. WriteTo and CalculateSize
 * walk the same fields in the same order, so the computed size matches the bytes written.
 * MergeFrom(CodedInputStream) reverses WriteTo by dispatching on each wire tag. Both constructors
 * run the OnConstruction hook, which the other declaration of this partial class implements. That
 * includes the constructor the shared parser uses, so a freshly built or parsed instance starts
 * with a header.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR.Device {
    /// <summary>
    /// モードチャージデータ
    /// </summary>
    public sealed partial class AcquisitionData : IMessage<AcquisitionData> {

        /// <summary>
        /// The factory calls the parameterless constructor, so every parsed message starts from
        /// OnConstruction's defaults before fields are merged in.
        /// </summary>
        private static readonly MessageParser<AcquisitionData> _parser = new MessageParser<AcquisitionData>(() => new AcquisitionData());

        public const int AcqHeaderFieldNumber = 10;
        private AcquisitionDataHeader acqHeader_;

        public const int EventDataListFieldNumber = 20;
        /// <summary>
        /// Tag 162 is field 20 with wire type 2 (20 × 8 + 2); being above 127, it goes on the wire
        /// as the two varint bytes 162, 1.
        /// </summary>
        private static readonly FieldCodec<EventData> _repeated_eventDataList_codec = FieldCodec.ForMessage(162, EventData.Parser);
        private readonly RepeatedField<EventData> eventDataList_ = new RepeatedField<EventData>();

        [DebuggerNonUserCode]
        public static MessageParser<AcquisitionData> Parser {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor {
            get { return SYLEDORFirmwareAcquisitionDataReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AcquisitionData() {
            OnConstruction();
        }

        partial void OnConstruction();

        [DebuggerNonUserCode]
        public AcquisitionData(AcquisitionData other) : this() {
            // this() has already run OnConstruction, so the header it created is replaced here by
            // a clone of other's header, or by null when other has none.
            AcqHeader = other.acqHeader_ != null ? other.AcqHeader.Clone() : null;
            eventDataList_ = other.eventDataList_.Clone();
        }

        [DebuggerNonUserCode]
        public AcquisitionData Clone() {
            return new AcquisitionData(this);
        }

        [DebuggerNonUserCode]
        public AcquisitionDataHeader AcqHeader {
            get { return acqHeader_; }
            set { acqHeader_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<EventData> EventDataList {
            get { return eventDataList_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as AcquisitionData);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionData other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Headers compare through their own Equals, and the event lists compare element by
            // element in order.
            if (!object.Equals(AcqHeader, other.AcqHeader)) return false;
            if (!eventDataList_.Equals(other.eventDataList_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (acqHeader_ != null) hash ^= AcqHeader.GetHashCode();
            hash ^= eventDataList_.GetHashCode();
            return hash;
        }

        #region シリアライズ

        /// <summary>
        /// オブジェクト文字列を取得する
        /// </summary>
        /// <returns>オブジェクト文字列</returns>
        [DebuggerNonUserCode]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        #endregion

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output) {
            if (acqHeader_ != null) {
                // 82 is field 10 with wire type 2 (10 × 8 + 2), a one-byte tag, which is why
                // CalculateSize adds 1 for it. A non-null but empty header is still written as its
                // tag plus a zero length.
                output.WriteRawTag(82);
                output.WriteMessage(AcqHeader);
            }
            eventDataList_.WriteTo(output, _repeated_eventDataList_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (acqHeader_ != null) {
                size += 1 + CodedOutputStream.ComputeMessageSize(AcqHeader);
            }
            size += eventDataList_.CalculateSize(_repeated_eventDataList_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionData other) {
            if (other == null) {
                return;
            }
            if (other.acqHeader_ != null) {
                if (acqHeader_ == null) {
                    acqHeader_ = new AcquisitionDataHeader();
                }
                // The header is merged field by field rather than replaced, and events from other
                // are appended after the existing ones.
                AcqHeader.MergeFrom(other.AcqHeader);
            }
            eventDataList_.Add(other.eventDataList_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop; unknown tags are
            // skipped, so data carrying extra fields still parses.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 82: {
                        if (acqHeader_ == null) {
                            acqHeader_ = new AcquisitionDataHeader();
                        }
                        // A header field that appears more than once merges into the same header
                        // object instead of replacing it.
                        input.ReadMessage(acqHeader_);
                        break;
                    }
                    case 162: {
                        // Each occurrence of tag 162 appends to the list, so events keep their
                        // order on the wire.
                        eventDataList_.AddEntriesFrom(input, _repeated_eventDataList_codec);
                        break;
                    }
                }
            }
        }
    }
}
