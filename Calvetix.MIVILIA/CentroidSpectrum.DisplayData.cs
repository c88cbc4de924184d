#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.MIVILIA {

    #region Messages
#if MIVILIA_REPEAT // repeat of MIVILIACentroidSpectrum.cs
    /// <summary>
    /// 重心特性データ
    /// </summary>
    public sealed partial class CentroidSpectrum : pb::IMessage<CentroidSpectrum> {
        private static readonly pb::MessageParser<CentroidSpectrum> _parser = new pb::MessageParser<CentroidSpectrum>(() => new CentroidSpectrum());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<CentroidSpectrum> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // The index must match this message's position in its proto file.
            get { return global::Calvetix.MIVILIA.MIVILIACentroidSpectrumReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CentroidSpectrum() {
        }

        /// <summary>
        /// Only the four lists are copied. The private m/z lookup array is not, so the copy
        /// rebuilds it on its first range lookup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CentroidSpectrum(CentroidSpectrum other) : this() {
            mz10MuList_ = other.mz10MuList_.Clone();
            accumulatedIntensityList_ = other.accumulatedIntensityList_.Clone();
            accumulatedSaturatedList_ = other.accumulatedSaturatedList_.Clone();
            accumulatedDecchiageList_ = other.accumulatedDecchiageList_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CentroidSpectrum Clone() {
            return new CentroidSpectrum(this);
        }

        /// <summary>Field number for the "Mz10MuList" field.</summary>
        public const int Mz10MuListFieldNumber = 10;
        /// <summary>
        /// Tag 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2), the packed form of the repeated
        /// uint32.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_mz10MuList_codec
            = pb::FieldCodec.ForUInt32(82);
        private readonly pbc::RepeatedField<uint> mz10MuList_ = new pbc::RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<uint> Mz10MuList {
            get { return mz10MuList_; }
        }

        /// <summary>Field number for the "AccumulatedIntensityList" field.</summary>
        public const int AccumulatedIntensityListFieldNumber = 20;
        /// <summary>
        /// Tag 162 is 20 &lt;&lt; 3 | 2, the packed form.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_accumulatedIntensityList_codec
            = pb::FieldCodec.ForUInt32(162);
        private readonly pbc::RepeatedField<uint> accumulatedIntensityList_ = new pbc::RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<uint> AccumulatedIntensityList {
            get { return accumulatedIntensityList_; }
        }

        /// <summary>Field number for the "AccumulatedSaturatedList" field.</summary>
        public const int AccumulatedSaturatedListFieldNumber = 30;
        /// <summary>
        /// Tag 242 is 30 &lt;&lt; 3 | 2, the packed form.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_accumulatedSaturatedList_codec
            = pb::FieldCodec.ForUInt32(242);
        private readonly pbc::RepeatedField<uint> accumulatedSaturatedList_ = new pbc::RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<uint> AccumulatedSaturatedList {
            get { return accumulatedSaturatedList_; }
        }

        /// <summary>Field number for the "AccumulatedDecchiageList" field.</summary>
        public const int AccumulatedDecchiageListFieldNumber = 40;
        /// <summary>
        /// Tag 322 is 40 &lt;&lt; 3 | 2, the packed form.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_accumulatedDecchiageList_codec
            = pb::FieldCodec.ForUInt32(322);
        private readonly pbc::RepeatedField<uint> accumulatedDecchiageList_ = new pbc::RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<uint> AccumulatedDecchiageList {
            get { return accumulatedDecchiageList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as CentroidSpectrum);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(CentroidSpectrum other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Lists are compared element by element. The m/z lookup array takes no part.
            if(!mz10MuList_.Equals(other.mz10MuList_)) return false;
            if(!accumulatedIntensityList_.Equals(other.accumulatedIntensityList_)) return false;
            if(!accumulatedSaturatedList_.Equals(other.accumulatedSaturatedList_)) return false;
            if(!accumulatedDecchiageList_.Equals(other.accumulatedDecchiageList_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            // The list hashes are combined with XOR, so equal messages give equal hashes,
            // consistent with Equals.
            hash ^= mz10MuList_.GetHashCode();
            hash ^= accumulatedIntensityList_.GetHashCode();
            hash ^= accumulatedSaturatedList_.GetHashCode();
            hash ^= accumulatedDecchiageList_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Fields are written in field-number order. Empty lists write nothing.
            mz10MuList_.WriteTo(output, _repeated_mz10MuList_codec);
            accumulatedIntensityList_.WriteTo(output, _repeated_accumulatedIntensityList_codec);
            accumulatedSaturatedList_.WriteTo(output, _repeated_accumulatedSaturatedList_codec);
            accumulatedDecchiageList_.WriteTo(output, _repeated_accumulatedDecchiageList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
            size += accumulatedIntensityList_.CalculateSize(_repeated_accumulatedIntensityList_codec);
            size += accumulatedSaturatedList_.CalculateSize(_repeated_accumulatedSaturatedList_codec);
            size += accumulatedDecchiageList_.CalculateSize(_repeated_accumulatedDecchiageList_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(CentroidSpectrum other) {
            if (other == null) {
                return;
            }
            // Lists are appended as they are. Running totals from other are not rebased onto this
            // message's totals, and the m/z lookup array is not refreshed.
            mz10MuList_.Add(other.mz10MuList_);
            accumulatedIntensityList_.Add(other.accumulatedIntensityList_);
            accumulatedSaturatedList_.Add(other.accumulatedSaturatedList_);
            accumulatedDecchiageList_.Add(other.accumulatedDecchiageList_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input. Unknown tags are skipped.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    // Each list accepts both the packed tag, wire type 2, and the unpacked tag,
                    // wire type 0, for example 82 and 80 for field 10. AddEntriesFrom reads either
                    // form.
                    case 82:
                    case 80: {
                        mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
                        break;
                    }
                    case 162:
                    case 160: {
                        accumulatedIntensityList_.AddEntriesFrom(input, _repeated_accumulatedIntensityList_codec);
                        break;
                    }
                    case 242:
                    case 240: {
                        accumulatedSaturatedList_.AddEntriesFrom(input, _repeated_accumulatedSaturatedList_codec);
                        break;
                    }
                    case 322:
                    case 320: {
                        accumulatedDecchiageList_.AddEntriesFrom(input, _repeated_accumulatedDecchiageList_codec);
                        break;
                    }
              }
            }
        }
    }
#endif

    /// <summary>
    /// GMNTレプリケーションデータ
    /// ＷＳへ送信するデータモデル
    /// </summary>
    public sealed partial class CentroidSpectrumDisplayData : pb::IMessage<CentroidSpectrumDisplayData> {
        private static readonly pb::MessageParser<CentroidSpectrumDisplayData> _parser = new pb::MessageParser<CentroidSpectrumDisplayData>(() => new CentroidSpectrumDisplayData());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<CentroidSpectrumDisplayData> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::Calvetix.MIVILIA.MIVILIAReplicationRawDataReflection.Descriptor.MessageTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CentroidSpectrumDisplayData() {
            // OnConstruction fills both graph slots with empty spectra, so a new or parsed message
            // has no null slots unless one is set explicitly.
            OnConstruction();
        }

        partial void OnConstruction();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CentroidSpectrumDisplayData(CentroidSpectrumDisplayData other) : this() {
            // This runs after OnConstruction through this() and overwrites its empty graphs. A
            // null slot in the source becomes null here.
            CentroidGraph1 = other.centroidGraph1_ != null ? other.CentroidGraph1.Clone() : null;
            CentroidGraph2 = other.centroidGraph2_ != null ? other.CentroidGraph2.Clone() : null;
            eventNoGraph1_ = other.eventNoGraph1_;
            eventNoGraph2_ = other.eventNoGraph2_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CentroidSpectrumDisplayData Clone() {
            return new CentroidSpectrumDisplayData(this);
        }

        /// <summary>Field number for the "CentroidGraph1" field.</summary>
        public const int CentroidGraph1FieldNumber = 10;
        private global::Calvetix.MIVILIA.CentroidSpectrum centroidGraph1_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.CentroidSpectrum CentroidGraph1 {
            get { return centroidGraph1_; }
            set {
                centroidGraph1_ = value;
            }
        }

        /// <summary>Field number for the "CentroidGraph2" field.</summary>
        public const int CentroidGraph2FieldNumber = 20;
        private global::Calvetix.MIVILIA.CentroidSpectrum centroidGraph2_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.CentroidSpectrum CentroidGraph2 {
            get { return centroidGraph2_; }
            set {
                centroidGraph2_ = value;
            }
        }

        /// <summary>Field number for the "EventNoGraph1" field.</summary>
        public const int EventNoGraph1FieldNumber = 30;
        private int eventNoGraph1_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int EventNoGraph1 {
            get { return eventNoGraph1_; }
            set {
                eventNoGraph1_ = value;
            }
        }

        /// <summary>Field number for the "EventNoGraph2" field.</summary>
        public const int EventNoGraph2FieldNumber = 40;
        private int eventNoGraph2_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int EventNoGraph2 {
            get { return eventNoGraph2_; }
            set {
                eventNoGraph2_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as CentroidSpectrumDisplayData);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(CentroidSpectrumDisplayData other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(CentroidGraph1, other.CentroidGraph1)) return false;
            if (!object.Equals(CentroidGraph2, other.CentroidGraph2)) return false;
            if (EventNoGraph1 != other.EventNoGraph1) return false;
            if (EventNoGraph2 != other.EventNoGraph2) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (centroidGraph1_ != null) hash ^= CentroidGraph1.GetHashCode();
            if (centroidGraph2_ != null) hash ^= CentroidGraph2.GetHashCode();
            // Zero event numbers are left out, matching proto3 defaults, which are not written.
            if (EventNoGraph1 != 0) hash ^= EventNoGraph1.GetHashCode();
            if (EventNoGraph2 != 0) hash ^= EventNoGraph2.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // OnConstruction always sets both graphs, so both are written, even when empty, unless
            // a slot has been set to null.
            if (centroidGraph1_ != null) {
              // Field 10 with wire type 2 gives the one-byte tag 82.
              output.WriteRawTag(82);
              output.WriteMessage(CentroidGraph1);
            }
            if (centroidGraph2_ != null) {
              // Field 20 with wire type 2 gives tag 162, which as a varint takes two bytes: 162,
              // 1.
              output.WriteRawTag(162, 1);
              output.WriteMessage(CentroidGraph2);
            }
            if (EventNoGraph1 != 0) {
              // Field 30 with wire type 0 gives tag 240, written as 240, 1.
              output.WriteRawTag(240, 1);
              output.WriteInt32(EventNoGraph1);
            }
            if (EventNoGraph2 != 0) {
              // Field 40 with wire type 0 gives tag 320, written as the varint bytes 192, 2.
              output.WriteRawTag(192, 2);
              output.WriteInt32(EventNoGraph2);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (centroidGraph1_ != null) {
                // Tag lengths are 1 byte for field 10 and 2 bytes for fields 20, 30 and 40.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(CentroidGraph1);
            }
            if (centroidGraph2_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(CentroidGraph2);
            }
            if (EventNoGraph1 != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNoGraph1);
            }
            if (EventNoGraph2 != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(EventNoGraph2);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(CentroidSpectrumDisplayData other) {
            if (other == null) {
                return;
            }
            // Nested spectra are merged, appending their lists, rather than replaced.
            if (other.centroidGraph1_ != null) {
                if (centroidGraph1_ == null) {
                    centroidGraph1_ = new global::Calvetix.MIVILIA.CentroidSpectrum();
                }
                CentroidGraph1.MergeFrom(other.CentroidGraph1);
            }
            if (other.centroidGraph2_ != null) {
                if (centroidGraph2_ == null) {
                    centroidGraph2_ = new global::Calvetix.MIVILIA.CentroidSpectrum();
                }
                CentroidGraph2.MergeFrom(other.CentroidGraph2);
            }
            // A zero event number in other never overwrites the current one.
            if (other.EventNoGraph1 != 0) {
                EventNoGraph1 = other.EventNoGraph1;
            }
            if (other.EventNoGraph2 != 0) {
                EventNoGraph2 = other.EventNoGraph2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    // The graph is read into the existing instance, so its lists are appended to
                    // what it already holds. After construction that instance is the empty one
                    // made by OnConstruction.
                    case 82: {
                        if (centroidGraph1_ == null) {
                          centroidGraph1_ = new global::Calvetix.MIVILIA.CentroidSpectrum();
                        }
                        input.ReadMessage(centroidGraph1_);
                        break;
                    }
                    case 162: {
                        if (centroidGraph2_ == null) {
                          centroidGraph2_ = new global::Calvetix.MIVILIA.CentroidSpectrum();
                        }
                        input.ReadMessage(centroidGraph2_);
                        break;
                    }
                    // 240 and 320 are the decoded tag values for the varint fields 30 and 40.
                    case 240: {
                        EventNoGraph1 = input.ReadInt32();
                        break;
                    }
                    case 320: {
                        EventNoGraph2 = input.ReadInt32();
                        break;
                    }
              }
            }
        }

    }

    #endregion

}
#endregion Designer generated code
