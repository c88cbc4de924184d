/*
 * Builds default-valued protobuf messages for an acquisition method and its parts, and defines the
 * AcquisitionScanEvent message with its binary encoding. AcquisitionMethodFactory.Create combines
 * the event-list, adduct and instrument-parameter factories into one method.
 * AcquisitionEventFactory makes single scan or SIM events, and each event gets a fresh
 * four-channel analog-out list from AnalogoutParamFactory. Voltage and bias defaults come from
 * Parameter.ParameterRanges, so changing a default there changes every message built afterwards.
 * AcquisitionScanEvent follows proto3 rules: zero, false and null fields are not written, hashed
 * or merged, and WriteTo, CalculateSize and the stream MergeFrom must agree on the same tag
 * numbers.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Entry point for a blank method. Each call builds a new object graph, so a caller can edit
    /// the result without touching any other method.
    /// </summary>
    public static class AcquisitionMethodFactory
    {

        public static AcquisitionMethod Create()
        {
            // The event list starts with no events and NextKeyId 1, and the adduct scan holds only
            // charge 1, as their factories below set them.
            AcquisitionMethod mtd = new AcquisitionMethod
            {
                EventList = AcquisitionEventListFactory.Create(),
                AdductIonScan = AdductIonScanFactory.Create(),
                InstParam = InstParamFactory.Create()
            };

            return mtd;
        }
    }
}
namespace Calvetix.SYLEDOR
{
    public static class InstParamFactory
    {
        /// <summary>
        /// All three sampling-rate values are filled even though SamplingType is Cycle. Both the
        /// absolute and the relative detector-voltage defaults are set, so either
        /// DetectorVoltageMode finds a value; AnalogMaxIntensity is 100*1000 = 100000.
        /// </summary>
        public static InstrumentParameter Create()
        {
            var instrumentParameter = new InstrumentParameter
            {
                AnalogMaxIntensity = 100*1000,
                SamplingratePeakwidth = 5,
                SamplingratePoint = 10,
                SamplingrateCycle = 0.5,
                SamplingType = SamplingRateType.Cycle,
                DetectorVoltageMode = DetectorVoltageMode.Relative,
                AbsoluteDetectorVoltageKV = Parameter.ParameterRanges.DetectorHVAbsolute_kV.DefaultValue,
                RelativeDetectorVoltageKV = Parameter.ParameterRanges.DetectorHVRelative_kV.DefaultValue
            };

            return instrumentParameter;
        }
    }
}
namespace Calvetix.SYLEDOR
{
    public static class AdductIonScanFactory
    {
        /// <summary>
        /// Returns an adduct whose charge list holds the single entry 1 and whose other lists are
        /// left empty.
        /// </summary>
        public static AdductIon Create()
        {
            var ad = new AdductIon();
            ad.ChargeList.Add(1);   // Default: 1

            return ad;
        }
    }
}
namespace Calvetix.SYLEDOR
{
    public static class AcquisitionEventListFactory
    {
        public static AcquisitionEventList Create()
        {
            var ret = new AcquisitionEventList();

            // NextKeyId starts at 1, while AcquisitionEventFactory gives every new event KeyId 0;
            // neither factory hands out keys.
            ret.NextKeyId = 1;

            return ret;
        }
    }
}
namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Scan and SIM events share the same header defaults and differ only in whether ScanEvent or
    /// SimEvent is filled, so a change to the shared part must be made in both methods.
    /// </summary>
    public static class AcquisitionEventFactory
    {

        public static AcquisitionEvent CreateScanEvent(Polarity polarity = Polarity.Positive)
        {
            // EndTimeMsec is 600*1000 = 600000 ms (600 s), and EventTimeMsec is 1*10 = 10 ms.
            // InterfaceVoltageKV uses the positive default only for Polarity.Positive; every other
            // polarity value takes the negative method default. The range 100 to 1000 goes through
            // MzConverter.To10000u so it is stored in the integer unit the Mz fields use.
            // Threshold 0 and SavesProfile false are proto3 defaults, so WriteTo omits them.
            AcquisitionEvent ev = new AcquisitionEvent()
            {
                KeyId = 0,
                EventNo = 0,
                Polarity = polarity,
                StartTimeMsec = 0,
                EndTimeMsec = 600*1000,
                EventTimeMsec = 1 * 10,
                IsManualInputEventTimeMsec = false,
                InterfaceVoltageKV = polarity == Polarity.Positive  ?
                                        Parameter.ParameterRanges.MainInterfaceHV_Positive_kV.DefaultValue :
                                        Parameter.ParameterRanges.MainInterfaceHV_forMethod_Negative_kV.DefaultValue,
                DlV = Parameter.ParameterRanges.DLBias_V.DefaultValue,
                QarrayV = Parameter.ParameterRanges.QArrayBias_V.DefaultValue,
                MpBiasV = Parameter.ParameterRanges.MultipoleBias_V.DefaultValue,
                IsAutoDl = true,
                IsAutoQarray = true,
                IsManualMpBias = false,
                ScanEvent = new AcquisitionScanEvent()
                {
                    StartMz00001Unit = MzConverter.To10000u(100),
                    EndMz00001Unit = MzConverter.To10000u(1000),
                    SavesProfile = false,
                    Threshold = 0,
                    AnalogoutList = AnalogoutParamFactory.CreateAnalogoutList()

                }
            };

            return ev;
        }

        /// <summary>
        /// Uses the same header defaults as CreateScanEvent but assigns SimEvent instead of
        /// ScanEvent.
        /// </summary>
        public static AcquisitionEvent CreateSIMEvent(Polarity polarity = Polarity.Positive)
        {
            // SettlingTimeMsec and PauseTimeMsec each evaluate 5000.0/1000.0 = 5.0. CompoundName
            // and ChemicalFormulaOrMolecularWeight start as empty strings. Adduct starts as a bare
            // AdductIon whose lists are filled in the steps below.
            AcquisitionEvent ev = new AcquisitionEvent()
            {
                KeyId = 0,
                EventNo = 0,
                Polarity = polarity,
                StartTimeMsec = 0,
                EndTimeMsec = 600 * 1000,
                EventTimeMsec = 1 * 10,
                IsManualInputEventTimeMsec = false,
                InterfaceVoltageKV = polarity == Polarity.Positive ?
                                        Parameter.ParameterRanges.MainInterfaceHV_Positive_kV.DefaultValue :
                                        Parameter.ParameterRanges.MainInterfaceHV_forMethod_Negative_kV.DefaultValue,
                DlV = Parameter.ParameterRanges.DLBias_V.DefaultValue,
                QarrayV = Parameter.ParameterRanges.QArrayBias_V.DefaultValue,
                MpBiasV = Parameter.ParameterRanges.MultipoleBias_V.DefaultValue,
                IsAutoDl = true,
                IsAutoQarray = true,
                IsManualMpBias = false,
                SimEvent = new AcquisitionSimEvent()
                {
                    CompoundName = "",
                    ChemicalFormulaOrMolecularWeight = "",
                    Adduct = new AdductIon(),
                    SettlingTimeMsec = 5000.0/1000.0,
                    PauseTimeMsec = 5000.0 / 1000.0,
                    AnalogoutList = AnalogoutParamFactory.CreateAnalogoutList(),

                }
            };

            // The adduct lists are filled with Add after construction, and the charge list gets
            // only 1, as in AdductIonScanFactory.
            ev.SimEvent.Adduct.ChargeList.Add(1);

            // The positive and the negative default adducts are both copied in, whatever the
            // event's polarity, so a Positive event still carries the negative set.
            foreach (var ad in AdductIon.DefaultEnabledPositiveAdducts())
            {
                ev.SimEvent.Adduct.PositiveAdduct.Add(ad);
            }

            foreach (var ad in AdductIon.DefaultEnabledNegativeAdducts())
            {
                ev.SimEvent.Adduct.NegativeAdduct.Add(ad);
            }

            return ev;
        }
    }
}
namespace Calvetix.SYLEDOR
{
    public static class AnalogoutParamFactory
    {
        /// <summary>
        /// Each call builds new objects, so every event gets its own AnalogoutList instead of
        /// sharing one.
        /// </summary>
        public static AnalogoutList CreateAnalogoutList()
        {
            // Channels 1 to 4 are added in that order, which gives exactly four entries.
            return new AnalogoutList()
            {
                Analogout = {
                    CreateAnalogoutParam(1),
                    CreateAnalogoutParam(2),
                    CreateAnalogoutParam(3),
                    CreateAnalogoutParam(4)
               }
            };

        }

        /// <summary>
        /// channelNo is cast to uint as given. Every channel starts in Tic output mode and is
        /// marked as used.
        /// </summary>
        public static AnalogoutParam CreateAnalogoutParam(int channelNo)
        {
            return new AnalogoutParam()
            {
                AnalogChannel = (uint)channelNo,
                OutputMode = AnalogoutParam.Types.AnalogOutputMode.Tic,
                IsUsed = true
            };
        }
    }
}
namespace Calvetix.SYLEDOR
{
    public static class LoopTimeArrayFactory
    {
        public static LoopTimeArray CreateLoopTimeArray()
        {
            // Both lists are created directly, so this event list does not get the NextKeyId of 1
            // that AcquisitionEventListFactory sets.
            return new LoopTimeArray()
            {
                EventList = new AcquisitionEventList(),
                LoopTimeParamList = new LoopTimeParamList()
            };
        }
    }
}
namespace Calvetix.SYLEDOR {

    /// <summary>
    /// スキャンモードのイベント
    /// </summary>
    public sealed class AcquisitionScanEvent : pb::IMessage<AcquisitionScanEvent>, pb::IMessage, global::System.IEquatable<AcquisitionScanEvent>, pb::IDeepCloneable<AcquisitionScanEvent> {


        /// <summary>パラメータID取得用</summary>
        public static string GetParamID_StartMz()
        {
            // Each GetParamID_ method passes the proto field name, not the C# property name, to
            // ProtobufHelper.GetFullName together with this message's Descriptor. Renaming a field
            // in the schema means updating the string here too. Five of the nine fields have such
            // a getter.
            return ProtobufHelper.GetFullName(Descriptor, "start_mz_0_0001unit");
        }
        public static string GetParamID_EndMz()
        {
            return ProtobufHelper.GetFullName(Descriptor, "end_mz_0_0001unit");
        }
        public static string GetParamID_SaveProfile()
        {
            return ProtobufHelper.GetFullName(Descriptor, "saves_profile");
        }
        public static string GetParamID_AnalogoutList()
        {
            return ProtobufHelper.GetFullName(Descriptor, "analogoutList");
        }
        public static string GetParamID_Threshold()
        {
            return ProtobufHelper.GetFullName(Descriptor, "threshold");
        }

        /// <summary>
        /// The parser creates each message through the parameterless constructor and then fills it
        /// from the input.
        /// </summary>
        private static readonly pb::MessageParser<AcquisitionScanEvent> _parser = new pb::MessageParser<AcquisitionScanEvent>(() => new AcquisitionScanEvent());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<AcquisitionScanEvent> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 4 is this message's position among the message types declared in the schema
            // file, so it must follow the declaration order there.
            get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionScanEvent() {
        }

        /// <summary>
        /// Scalars are copied by value. AnalogoutList is cloned, so the copy and the source never
        /// share the nested list, and a null list stays null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionScanEvent(AcquisitionScanEvent other) : this() {
            startMz00001Unit_ = other.startMz00001Unit_;
            endMz00001Unit_ = other.endMz00001Unit_;
            savesProfile_ = other.savesProfile_;
            AnalogoutList = other.analogoutList_ != null ? other.AnalogoutList.Clone() : null;
            scanSpeedUpers_ = other.scanSpeedUpers_;
            startMz00001UnitMarginWidthAdded_ = other.startMz00001UnitMarginWidthAdded_;
            endMz00001UnitMarginWidthAdded_ = other.endMz00001UnitMarginWidthAdded_;
            additionRepeatCount_ = other.additionRepeatCount_;
            threshold_ = other.threshold_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionScanEvent Clone() {
            // Deep copy through the copy constructor, so changing the clone's AnalogoutList leaves
            // this message unchanged.
            return new AcquisitionScanEvent(this);
        }

        /// <summary>Field number for the "start_mz_0_0001unit" field.</summary>
        public const int StartMz00001UnitFieldNumber = 10;
        /// <summary>
        /// Field numbers run from 10 to 90 in steps of 10. Only numbers up to 15 fit a one-byte
        /// tag, so field 10 is the only field whose tag is a single byte.
        /// </summary>
        private uint startMz00001Unit_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint StartMz00001Unit {
            get { return startMz00001Unit_; }
            set {
                startMz00001Unit_ = value;
            }
        }

        /// <summary>Field number for the "end_mz_0_0001unit" field.</summary>
        public const int EndMz00001UnitFieldNumber = 20;
        private uint endMz00001Unit_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint EndMz00001Unit {
            get { return endMz00001Unit_; }
            set {
                endMz00001Unit_ = value;
            }
        }

        /// <summary>Field number for the "saves_profile" field.</summary>
        public const int SavesProfileFieldNumber = 30;
        private bool savesProfile_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool SavesProfile {
            get { return savesProfile_; }
            set {
                savesProfile_ = value;
            }
        }

        /// <summary>Field number for the "analogoutList" field.</summary>
        public const int AnalogoutListFieldNumber = 40;
        /// <summary>
        /// Null means the nested list is absent. WriteTo, GetHashCode and both MergeFrom methods
        /// test this backing field for null before using it.
        /// </summary>
        private global::Calvetix.SYLEDOR.AnalogoutList analogoutList_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.SYLEDOR.AnalogoutList AnalogoutList {
            get { return analogoutList_; }
            set {
                analogoutList_ = value;
            }
        }

        public const int ScanSpeedUpersFieldNumber = 50;
        private uint scanSpeedUpers_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ScanSpeedUpers {
            get { return scanSpeedUpers_; }
            set {
                scanSpeedUpers_ = value;
            }
        }

        /// <summary>Field number for the "start_mz_0_0001unit_margin_width_added" field.</summary>
        public const int StartMz00001UnitMarginWidthAddedFieldNumber = 60;
        /// <summary>
        /// Nothing in this class derives the margin-added values from StartMz00001Unit or
        /// EndMz00001Unit; each is set on its own.
        /// </summary>
        private uint startMz00001UnitMarginWidthAdded_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint StartMz00001UnitMarginWidthAdded {
            get { return startMz00001UnitMarginWidthAdded_; }
            set {
                startMz00001UnitMarginWidthAdded_ = value;
            }
        }

        /// <summary>Field number for the "end_mz_0_0001unit_margin_width_added" field.</summary>
        public const int EndMz00001UnitMarginWidthAddedFieldNumber = 70;
        private uint endMz00001UnitMarginWidthAdded_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint EndMz00001UnitMarginWidthAdded {
            get { return endMz00001UnitMarginWidthAdded_; }
            set {
                endMz00001UnitMarginWidthAdded_ = value;
            }
        }

        /// <summary>Field number for the "addition_repeat_count" field.</summary>
        public const int AdditionRepeatCountFieldNumber = 80;
        private uint additionRepeatCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint AdditionRepeatCount {
            get { return additionRepeatCount_; }
            set {
                additionRepeatCount_ = value;
            }
        }

        /// <summary>Field number for the "threshold" field.</summary>
        public const int ThresholdFieldNumber = 90;
        private uint threshold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Threshold {
            get { return threshold_; }
            set {
                threshold_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // An argument of any other type becomes null through the as cast and so compares
            // unequal.
            return Equals(other as AcquisitionScanEvent);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(AcquisitionScanEvent other) {
            // Null is never equal. The same reference returns true before any field is compared.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (StartMz00001Unit != other.StartMz00001Unit) return false;
            if (EndMz00001Unit != other.EndMz00001Unit) return false;
            if (SavesProfile != other.SavesProfile) return false;
            // object.Equals handles null on either side: two null lists are equal, and one null
            // list against a set one is not.
            if (!object.Equals(AnalogoutList, other.AnalogoutList)) return false;
            if (ScanSpeedUpers != other.ScanSpeedUpers) return false;
            if (StartMz00001UnitMarginWidthAdded != other.StartMz00001UnitMarginWidthAdded) return false;
            if (EndMz00001UnitMarginWidthAdded != other.EndMz00001UnitMarginWidthAdded) return false;
            if (AdditionRepeatCount != other.AdditionRepeatCount) return false;
            if (Threshold != other.Threshold) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only non-default fields, matching proto3, where default
            // values are absent. XOR does not depend on order, and equal hashes cancel: with
            // StartMz00001Unit and EndMz00001Unit both 500 and all else default, the hash stays 1.
            int hash = 1;
            if (StartMz00001Unit != 0) hash ^= StartMz00001Unit.GetHashCode();
            if (EndMz00001Unit != 0) hash ^= EndMz00001Unit.GetHashCode();
            if (SavesProfile != false) hash ^= SavesProfile.GetHashCode();
            if (analogoutList_ != null) hash ^= AnalogoutList.GetHashCode();
            if (ScanSpeedUpers != 0) hash ^= ScanSpeedUpers.GetHashCode();
            if (StartMz00001UnitMarginWidthAdded != 0) hash ^= StartMz00001UnitMarginWidthAdded.GetHashCode();
            if (EndMz00001UnitMarginWidthAdded != 0) hash ^= EndMz00001UnitMarginWidthAdded.GetHashCode();
            if (AdditionRepeatCount != 0) hash ^= AdditionRepeatCount.GetHashCode();
            if (Threshold != 0) hash ^= Threshold.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Produces JSON text meant for diagnostic output.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields in field-number order and only when they are non-default, so reading back
        /// a zero or false field still gives zero or false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (StartMz00001Unit != 0) {
                // A tag is (field number << 3) | wire type, written as a varint. Field 10 with
                // wire type 0 gives 80, which fits in one byte.
                output.WriteRawTag(80);
                output.WriteUInt32(StartMz00001Unit);
            }
            if (EndMz00001Unit != 0) {
                // Field 20 gives tag 160, which needs two varint bytes: the low seven bits (0x20)
                // plus the continuation bit make 160, and the remaining bit gives 1.
                output.WriteRawTag(160, 1);
                output.WriteUInt32(EndMz00001Unit);
            }
            if (SavesProfile != false) {
                output.WriteRawTag(240, 1);
                output.WriteBool(SavesProfile);
            }
            if (analogoutList_ != null) {
                // Field 40 with wire type 2 (length-delimited) gives 322, written as 194, 2.
                // WriteMessage puts the nested message's length before its bytes.
                output.WriteRawTag(194, 2);
                output.WriteMessage(AnalogoutList);
            }
            if (ScanSpeedUpers != 0) {
                output.WriteRawTag(144, 3);
                output.WriteUInt32(ScanSpeedUpers);
            }
            if (StartMz00001UnitMarginWidthAdded != 0) {
                output.WriteRawTag(224, 3);
                output.WriteUInt32(StartMz00001UnitMarginWidthAdded);
            }
            if (EndMz00001UnitMarginWidthAdded != 0) {
                output.WriteRawTag(176, 4);
                output.WriteUInt32(EndMz00001UnitMarginWidthAdded);
            }
            if (AdditionRepeatCount != 0) {
                output.WriteRawTag(128, 5);
                output.WriteUInt32(AdditionRepeatCount);
            }
            if (Threshold != 0) {
                output.WriteRawTag(208, 5);
                output.WriteUInt32(Threshold);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // Must total exactly what WriteTo writes: one tag byte for field 10, two for every
            // other field, plus each value's encoded size.
            int size = 0;
            if (StartMz00001Unit != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartMz00001Unit);
            }
            if (EndMz00001Unit != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMz00001Unit);
            }
            if (SavesProfile != false) {
                // A bool always encodes as one byte, so two tag bytes plus one.
                size += 2 + 1;
            }
            if (analogoutList_ != null) {
                // ComputeMessageSize includes the nested message's length prefix as well as its
                // body.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(AnalogoutList);
            }
            if (ScanSpeedUpers != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ScanSpeedUpers);
            }
            if (StartMz00001UnitMarginWidthAdded != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartMz00001UnitMarginWidthAdded);
            }
            if (EndMz00001UnitMarginWidthAdded != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndMz00001UnitMarginWidthAdded);
            }
            if (AdditionRepeatCount != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AdditionRepeatCount);
            }
            if (Threshold != 0) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Threshold);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(AcquisitionScanEvent other) {
            // Ignores a null argument. Only non-default values are copied from other, so a merge
            // can never reset a field to 0 or false.
            if (other == null) {
                return;
            }
            if (other.StartMz00001Unit != 0) {
                StartMz00001Unit = other.StartMz00001Unit;
            }
            if (other.EndMz00001Unit != 0) {
                EndMz00001Unit = other.EndMz00001Unit;
            }
            if (other.SavesProfile != false) {
                SavesProfile = other.SavesProfile;
            }
            if (other.analogoutList_ != null) {
                // The nested list is created if absent and then merged into, not replaced, so this
                // message never holds the other message's list instance.
                if (analogoutList_ == null) {
                    AnalogoutList = new global::Calvetix.SYLEDOR.AnalogoutList();
                }
                AnalogoutList.MergeFrom(other.AnalogoutList);
            }
            if (other.ScanSpeedUpers != 0) {
                ScanSpeedUpers = other.ScanSpeedUpers;
            }
            if (other.StartMz00001UnitMarginWidthAdded != 0) {
                StartMz00001UnitMarginWidthAdded = other.StartMz00001UnitMarginWidthAdded;
            }
            if (other.EndMz00001UnitMarginWidthAdded != 0) {
                EndMz00001UnitMarginWidthAdded = other.EndMz00001UnitMarginWidthAdded;
            }
            if (other.AdditionRepeatCount != 0) {
                AdditionRepeatCount = other.AdditionRepeatCount;
            }
            if (other.Threshold != 0) {
                Threshold = other.Threshold;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. The case labels are
            // the full tag values, so the bytes 194, 2 written by WriteTo decode back to 322.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Unknown tags, including a known field sent with a different wire type, are
                    // skipped and not stored, so they do not survive re-serialisation.
                    input.SkipLastField();
                    break;
                case 80: {
                    // If a scalar field appears more than once in the input, the last value read
                    // wins.
                    StartMz00001Unit = input.ReadUInt32();
                    break;
                }
                case 160: {
                    EndMz00001Unit = input.ReadUInt32();
                    break;
                }
                case 240: {
                    SavesProfile = input.ReadBool();
                    break;
                }
                case 322: {
                    // A repeated field-40 entry merges into the list already read instead of
                    // replacing it.
                    if (analogoutList_ == null) {
                        AnalogoutList = new global::Calvetix.SYLEDOR.AnalogoutList();
                    }
                    input.ReadMessage(AnalogoutList);
                    break;
                }
                case 400: {
                    ScanSpeedUpers = input.ReadUInt32();
                    break;
                }
                case 480: {
                    StartMz00001UnitMarginWidthAdded = input.ReadUInt32();
                    break;
                }
                case 560: {
                    EndMz00001UnitMarginWidthAdded = input.ReadUInt32();
                    break;
                }
                case 640: {
                    AdditionRepeatCount = input.ReadUInt32();
                    break;
                }
                case 720: {
                    Threshold = input.ReadUInt32();
                    break;
                }
              }
            }
        }

    }
}
