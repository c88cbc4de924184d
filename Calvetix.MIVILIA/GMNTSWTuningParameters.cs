/*
 * Holds tuning settings as two nested protobuf messages: a root that maps each ionization mode's
 * int value to a per-mode message, and a per-mode message that maps each collision gas's int value
 * to a tuning result and carries an optional auto-tuning condition and report info. Each class
 * writes its fields with fixed wire tags in WriteTo, sizes them in CalculateSize and reads them
 * back tag by tag in MergeFrom. Its copy constructor and Clone deep-copy it. On the root, typed
 * indexers and helpers turn enum arguments into map lookups, and GetTargetIonMode and
 * SetTargetIonMode read and write the ExecTune flag in each mode's AtCondition.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using System.Linq;

using Calvetix.MIVILIA.Data.Extensions;
namespace Calvetix.MIVILIA {

    /// <summary>
    /// Root of the tuning settings: an optional TuningInfo plus one MIVILIATuningForIonization per
    /// ionization mode, keyed by the mode's int value.
    /// </summary>
    public sealed class GMNTSWTuningParameters : pb::IMessage<GMNTSWTuningParameters> {
        /// <summary>Field number for the "TuningInfo" field.</summary>
        public const int TuningInfoFieldNumber = 10;
        /// <summary>
        /// Shared parser whose factory builds a fresh empty instance for every parse, which
        /// MergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<GMNTSWTuningParameters> _parser = new pb::MessageParser<GMNTSWTuningParameters>(() => new GMNTSWTuningParameters());

        /// <summary>
        /// Null means the field is absent, so WriteTo, CalculateSize and GetHashCode skip it.
        /// </summary>
        private MIVILIATuningInfo tuningInfo_;
        /// <summary>
        /// On the wire this field's tag is (20 &lt;&lt; 3) | 2 = 162, the entry tag given to the
        /// map codec below.
        /// </summary>
        public const int TuningForIonizationmodeFieldNumber = 20;

        /// <summary>
        /// Casts the enum to its int key. The MapField indexer throws KeyNotFoundException when no
        /// entry exists for that mode. The stored instance is returned, not a copy, so edits
        /// through it change this message.
        /// </summary>
        public MIVILIATuningForIonization this[IonizationMode ionization]
        {
            get
            {
                return this.TuningForIonizationmode[(int)ionization];
            }
        }

        /// <summary>
        /// Chains the mode lookup and the gas lookup, so a missing key at either level throws
        /// KeyNotFoundException.
        /// </summary>
        public MIVILIATuningResult GetTuningResult(IonizationMode ionizationMode, CidGas cidGas)
        {
            return this[ionizationMode][cidGas];
        }

        /// <summary>
        /// Returns null when the per-mode message has no AtCondition set.
        /// </summary>
        public MIVILIAAutoTuningCondition GetTargetCond(IonizationMode ionizationMode)
        {
            return this[ionizationMode].AtCondition;
        }

        /// <summary>
        /// Keeps the map's iteration order. A mode is listed only if its key, converted by GetEnum,
        /// is among the source's modes and its ExecTune is true. The mode filter runs first, so a
        /// null AtCondition throws only for a mode that passes it.
        /// </summary>
        public System.Collections.Generic.List<IonizationMode> GetTargetIonMode(IonSource ionSource)
        {
            var modes = ionSource.GetIonizationModeArray();

            return this.TuningForIonizationmode
                    .Where(x => modes.Contains(x.Key.GetEnum<IonizationMode>()))
                    .Where(x => x.Value.AtCondition.ExecTune)
                    .Select(x => x.Key.GetEnum<IonizationMode>())
                    .ToList();
        }

        /// <summary>
        /// Only modes already present in the map are touched. A mode in ionModes with no map entry
        /// adds nothing. Every existing entry is set to true or false, so afterwards the flags
        /// match the list exactly. Each visited entry needs a non-null AtCondition.
        /// </summary>
        public void SetTargetIonMode(System.Collections.Generic.List<IonizationMode> ionModes)
        {
            foreach (var data in this.TuningForIonizationmode)
            {
                var ionMode = data.Key.GetEnum<IonizationMode>();
                if (ionModes.Contains(ionMode))
                {
                    this[ionMode].AtCondition.ExecTune = true;
                }
                else
                {
                    this[ionMode].AtCondition.ExecTune = false;
                }
            }
        }

        /// <summary>
        /// Readonly, and the property has no setter, so callers change this map's entries but never
        /// replace the map.
        /// </summary>
        private readonly pbc::MapField<int, MIVILIATuningForIonization> tuningForIonizationmode_ = new pbc::MapField<int, MIVILIATuningForIonization>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GMNTSWTuningParameters() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GMNTSWTuningParameters(GMNTSWTuningParameters other) : this() {
            // Copies the nested message instead of sharing it, and null stays null.
            TuningInfo = other.tuningInfo_ != null ? other.TuningInfo.Clone() : null;
            // MapField.Clone also clones message values, so the copy and the source share no
            // per-mode messages.
            tuningForIonizationmode_ = other.tuningForIonizationmode_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GMNTSWTuningParameters Clone() {
            return new GMNTSWTuningParameters(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MIVILIATuningInfo TuningInfo {
            get { return tuningInfo_; }
            set {
                tuningInfo_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, MIVILIATuningForIonization> TuningForIonizationmode {
            get { return tuningForIonizationmode_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as GMNTSWTuningParameters);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(GMNTSWTuningParameters other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals treats two nulls as equal and a null against a non-null as unequal.
            if (!object.Equals(TuningInfo, other.TuningInfo)) return false;
            // MapField.Equals compares entries by key and value, not by reference.
            if (!TuningForIonizationmode.Equals(other.TuningForIonizationmode)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Built only from contents, so two messages that Equals deems equal produce the same
            // hash.
            int hash = 1;
            if (tuningInfo_ != null) hash ^= TuningInfo.GetHashCode();
            hash ^= TuningForIonizationmode.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (tuningInfo_ != null) {
                // 82 = (10 << 3) | 2: field 10 with the length-delimited wire type. It is below
                // 128, so it is a single byte.
                output.WriteRawTag(82);
                output.WriteMessage(TuningInfo);
            }
            // Writes each entry as its own tag-162 record. An empty map writes nothing.
            tuningForIonizationmode_.WriteTo(output, _map_tuningForIonizationmode_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (tuningInfo_ != null) {
                // The 1 covers the one-byte tag. ComputeMessageSize adds the length prefix and the
                // nested message's own size.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(TuningInfo);
            }
            size += tuningForIonizationmode_.CalculateSize(_map_tuningForIonizationmode_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(GMNTSWTuningParameters other) {
            // Merging null is a no-op.
            if (other == null) {
                return;
            }
            // Merges into the existing TuningInfo rather than replacing it, so fields unset in
            // other keep this instance's values.
            if (other.tuningInfo_ != null) {
                if (tuningInfo_ == null) {
                    tuningInfo_ = new MIVILIATuningInfo();
                }
                TuningInfo.MergeFrom(other.TuningInfo);
            }
            tuningForIonizationmode_.Add(other.tuningForIonizationmode_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unrecognised tags are skipped and not retained, so re-serialising drops
                        // them.
                        input.SkipLastField();
                        break;
                    // Repeated occurrences of field 10 merge into the same instance instead of
                    // replacing it.
                    case 82: {
                    if (tuningInfo_ == null) {
                        tuningInfo_ = new MIVILIATuningInfo();
                    }
                    input.ReadMessage(tuningInfo_);
                        break;
                    }
                    case 162: {
                    // Each tag-162 record holds one entry. A later record with the same key
                    // overwrites the earlier value.
                    tuningForIonizationmode_.AddEntriesFrom(input, _map_tuningForIonizationmode_codec);
                        break;
                    }
                }
            }
        }
        #region static
        /// <summary>Gets the parser for this message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<GMNTSWTuningParameters> Parser { get { return _parser; } }

        /// <summary>Gets the descriptor for this message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor { get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[0]; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>
        /// ParseFrom throws InvalidProtocolBufferException on malformed input.
        /// </summary>
        public static GMNTSWTuningParameters ParseFromByteArray(byte[] data)
        {
            return GMNTSWTuningParameters.Parser.ParseFrom(data);
        }

        public byte[] SerializeToByteArray()
        {
            return MessageSerializer.Serialize(this);
        }
        #endregion

        /// <summary>
        /// Key tag 8 = (1 &lt;&lt; 3) | 0, an int32 varint in entry field 1. Value tag 18 = (1
        /// &lt;&lt; 3 is replaced by 2 &lt;&lt; 3) | 2, a message in entry field 2. Entry tag 162
        /// is field 20. This must match the case label in MergeFrom.
        /// </summary>
        private static readonly pbc::MapField<int, MIVILIATuningForIonization>.Codec _map_tuningForIonizationmode_codec
                = new pbc::MapField<int, MIVILIATuningForIonization>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, MIVILIATuningForIonization.Parser), 162);
    }


    /// <summary>
    /// Settings for one ionization mode: one MIVILIATuningResult per collision gas, keyed by the
    /// CidGas int value, plus an optional auto-tuning condition and report info.
    /// </summary>
    public sealed class MIVILIATuningForIonization : pb::IMessage<MIVILIATuningForIonization> {
        private static readonly pb::MessageParser<MIVILIATuningForIonization> _parser = new pb::MessageParser<MIVILIATuningForIonization>(() => new MIVILIATuningForIonization());
        /// <summary>
        /// Keyed by the CidGas value cast to int. Readonly for the same reason as the root's map.
        /// </summary>
        private readonly pbc::MapField<int, MIVILIATuningResult> resultForCidgas_ = new pbc::MapField<int, MIVILIATuningResult>();
        /// <summary>Field number for the "ResultForCidgas" field.</summary>
        public const int ResultForCidgasFieldNumber = 10;
        /// <summary>
        /// The entry tag 82 = (10 &lt;&lt; 3) | 2 matches ResultForCidgasFieldNumber and the case
        /// 82 label.
        /// </summary>
        private static readonly pbc::MapField<int, MIVILIATuningResult>.Codec _map_resultForCidgas_codec
            = new pbc::MapField<int, MIVILIATuningResult>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, MIVILIATuningResult.Parser), 82);

        /// <summary>
        /// Casts the gas to its int key. A missing key throws KeyNotFoundException, and the stored
        /// result is returned uncopied.
        /// </summary>
        public MIVILIATuningResult this[CidGas cidGas]
        {
            get
            {
                return this.ResultForCidgas[(int)cidGas];
            }
        }


        /// <summary>Field number for the "AtCondition" field.</summary>
        public const int AtConditionFieldNumber = 20;
        /// <summary>
        /// Null when absent. The root's target-mode helpers dereference this field.
        /// </summary>
        private MIVILIAAutoTuningCondition atCondition_;

        /// <summary>Field number for the "ReportInfo" field.</summary>
        public const int ReportInfoFieldNumber = 30;
        private MIVILIATuningReportInfo reportInfo_;

        public static MIVILIATuningForIonization ParseFromByteArray(byte[] data)
        {
            return MIVILIATuningForIonization.Parser.ParseFrom(data);
        }

        public byte[] SerializeToByteArray()
        {
            return MessageSerializer.Serialize(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<MIVILIATuningForIonization> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor { get { return global::Calvetix.MIVILIA.GMNTSWTuningParametersReflection.Descriptor.MessageTypes[2]; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MIVILIATuningForIonization() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MIVILIATuningForIonization(MIVILIATuningForIonization other) : this() {
            // Clones the map's results and both nested messages so that no instance is shared with
            // other.
            resultForCidgas_ = other.resultForCidgas_.Clone();
            AtCondition = other.atCondition_ != null ? other.AtCondition.Clone() : null;
            ReportInfo = other.reportInfo_ != null ? other.ReportInfo.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MIVILIATuningForIonization Clone() {
            return new MIVILIATuningForIonization(this);
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, MIVILIATuningResult> ResultForCidgas {
            get { return resultForCidgas_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MIVILIAAutoTuningCondition AtCondition {
            get { return atCondition_; }
            set {
                atCondition_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MIVILIATuningReportInfo ReportInfo {
            get { return reportInfo_; }
            set {
                reportInfo_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as MIVILIATuningForIonization);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(MIVILIATuningForIonization other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Map comparison is by content, and the two optional messages are compared null-aware.
            if (!ResultForCidgas.Equals(other.ResultForCidgas)) return false;
            if (!object.Equals(AtCondition, other.AtCondition)) return false;
            if (!object.Equals(ReportInfo, other.ReportInfo)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            hash ^= ResultForCidgas.GetHashCode();
            if (atCondition_ != null) hash ^= AtCondition.GetHashCode();
            if (reportInfo_ != null) hash ^= ReportInfo.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Fields are written in ascending number order: 10, then 20, then 30.
            resultForCidgas_.WriteTo(output, _map_resultForCidgas_codec);
            if (atCondition_ != null) {
                // Tag 162 needs two varint bytes. The low seven bits are 34, and adding the
                // continuation bit gives 162. The remaining bits, 162 >> 7, give 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(AtCondition);
            }
            if (reportInfo_ != null) {
                // Tag 242 = (30 << 3) | 2 also takes two bytes: 114 plus the continuation bit
                // gives 242, followed by 242 >> 7 = 1.
                output.WriteRawTag(242, 1);
                output.WriteMessage(ReportInfo);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += resultForCidgas_.CalculateSize(_map_resultForCidgas_codec);
            if (atCondition_ != null) {
                // 1 + 1 counts the two tag bytes written in WriteTo.
                size += 1 + 1 + pb::CodedOutputStream.ComputeMessageSize(AtCondition);
            }
            if (reportInfo_ != null) {
                size += 1 + 1 + pb::CodedOutputStream.ComputeMessageSize(ReportInfo);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(MIVILIATuningForIonization other) {
            if (other == null) {
                return;
            }
            // Entries from other are added to this map. The optional messages below merge into
            // existing instances, creating them first when absent.
            resultForCidgas_.Add(other.resultForCidgas_);
            if (other.atCondition_ != null) {
                if (atCondition_ == null) {
                    atCondition_ = new MIVILIAAutoTuningCondition();
                }
                AtCondition.MergeFrom(other.AtCondition);
            }
            if (other.reportInfo_ != null) {
                if (reportInfo_ == null) {
                    reportInfo_ = new MIVILIATuningReportInfo();
                }
                ReportInfo.MergeFrom(other.ReportInfo);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Loops until ReadTag returns 0 at the end of this message's input.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 82: {
                    resultForCidgas_.AddEntriesFrom(input, _map_resultForCidgas_codec);
                        break;
                    }
                    // The switch compares the decoded tag value, so 162 matches even though it
                    // arrives as two bytes.
                    case 162: {
                    if (atCondition_ == null) {
                        atCondition_ = new MIVILIAAutoTuningCondition();
                    }
                    input.ReadMessage(atCondition_);
                        break;
                    }
                    // Like AtCondition, repeated occurrences merge into one ReportInfo instance.
                    case 242: {
                    if (reportInfo_ == null) {
                        reportInfo_ = new MIVILIATuningReportInfo();
                    }
                    input.ReadMessage(reportInfo_);
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
