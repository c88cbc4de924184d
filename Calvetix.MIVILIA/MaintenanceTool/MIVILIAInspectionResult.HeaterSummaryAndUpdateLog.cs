/*
 * Defines three protobuf messages for maintenance inspection results, with hand-added members
 * beside the usual protobuf parsing, writing, sizing, equality and merging. HeaterInspectionResult
 * holds a result, an update date, a module value and a list of monitor dates, and Clear raises one
 * all-properties PropertyChanged. InspectionResultSummary groups the Temperature, Rf, Filament and
 * Det sub-results and round-trips them through a UTF-8 JSON file: loading clears the instance and
 * then merges a freshly parsed copy into it. ResultUpdateLog records one result, its date and an
 * item, and can be built from an RFInspectionResult or a HeaterInspectionResult, taking a clone of
 * its date. In all three, enum fields at their default and null message fields are left out of the
 * binary form, the size count, the hash and field-by-field merges.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using System.ComponentModel;
using Calvetix.MIVILIA.Device;

// 2020-10-06 変数名をJSONファイルの出力に統一(3.1.11の統一ルール)
namespace Calvetix.MIVILIA.MaintenanceTool {
    #region Messages

    /// <summary>
    /// [28.温調モジュール(メンテナンスツール)]
    /// InspectionResultクラス
    /// FTIR-SA向けには未使用
    /// </summary>
    public sealed class HeaterInspectionResult : pb::IMessage<HeaterInspectionResult>, INotifyPropertyChanged {
        /// <summary>
        /// Raised only from Clear; the property setters below assign without notifying, so
        /// listeners learn of changes only when Clear runs.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 設定項目をすべてクリアする
        /// </summary>
        public void Clear() {
            // Puts both enums back to the values OnConstruction sets, which are also their wire
            // defaults, so after Clear neither is written by WriteTo.
            ModuleAttribute = InspectionModule.HeaterModule;
            Result = InspectionResult.NotInspected;
            // Empties the readonly list in place, so any reference already taken from
            // DateTimeMonitor sees the empty list too.
            DateTimeMonitor.Clear();
            // Clears the existing DateTimeFW object rather than replacing it, so this needs
            // UpdateDateTime to be non-null, as it is after construction.
            UpdateDateTime.Clear();
            // An empty property name in PropertyChangedEventArgs tells listeners that every
            // property may have changed, so this one event covers all the resets above.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        /// <summary>
        /// The factory uses the parameterless constructor, so each parsed instance starts from
        /// OnConstruction's values, including a non-null UpdateDateTime, before any field is read.
        /// </summary>
        private static readonly pb::MessageParser<HeaterInspectionResult> _parser = new pb::MessageParser<HeaterInspectionResult>(() => new HeaterInspectionResult());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<HeaterInspectionResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 6 picks this message's descriptor from the reflection class's message list; it
            // must match the message's position there, or reflection and JSON formatting would use
            // another message's fields.
            get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[6]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeaterInspectionResult() {
            OnConstruction();
        }

        /// <summary>
        /// Gives UpdateDateTime a fresh empty DateTimeFW, so a new instance already writes field 2,
        /// because WriteTo emits that field whenever it is non-null.
        /// </summary>
        private void OnConstruction() {
            ModuleAttribute = InspectionModule.HeaterModule;
            Result = InspectionResult.NotInspected;
            UpdateDateTime = new global::Calvetix.MIVILIA.Device.DateTimeFW();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeaterInspectionResult(HeaterInspectionResult other) : this() {
            result_ = other.result_;
            // this() has already made a fresh UpdateDateTime; it is replaced here by a clone of
            // the source's date, or by null when the source had none, so the copy's date is null
            // exactly when the source's is.
            UpdateDateTime = other.updateDateTime_ != null ? other.UpdateDateTime.Clone() : null;
            moduleAttribute_ = other.moduleAttribute_;
            // RepeatedField.Clone clones each DateTimeFW element, so the copy's monitor list
            // shares no entries with the source.
            dateTimeMonitor_ = other.dateTimeMonitor_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeaterInspectionResult Clone() {
            return new HeaterInspectionResult(this);
        }

        /// <summary>Field number for the "Result" field.</summary>
        public const int ResultFieldNumber = 1;
        private global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult result_ = global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult Result {
            get { return result_; }
            set {
                result_ = value;
            }
        }

        /// <summary>Field number for the "UpdateDateTime" field.</summary>
        public const int UpdateDateTimeFieldNumber = 2;
        /// <summary>
        /// Null means absent: WriteTo, CalculateSize, GetHashCode and both MergeFrom overloads skip
        /// the field when it is null.
        /// </summary>
        private global::Calvetix.MIVILIA.Device.DateTimeFW updateDateTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.Device.DateTimeFW UpdateDateTime {
            get { return updateDateTime_; }
            set {
                updateDateTime_ = value;
            }
        }

        /// <summary>Field number for the "ModuleAttribute" field.</summary>
        public const int ModuleAttributeFieldNumber = 20;
        /// <summary>
        /// HeaterModule is the default, so it is never written, hashed or merged; because of that,
        /// a merge can never set a non-default ModuleAttribute back to HeaterModule.
        /// </summary>
        private global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule moduleAttribute_ = global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.HeaterModule;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule ModuleAttribute {
            get { return moduleAttribute_; }
            set {
                moduleAttribute_ = value;
            }
        }
        /// <summary>Field number for the "DateTimeMonitor" field.</summary>
        public const int DateTimeMonitorFieldNumber = 50;
        /// <summary>
        /// 402 is the full tag for field 50 as a length-delimited message: 50 × 8 + 2 = 402,
        /// written as the two varint bytes 146 and 3, and the same value is matched in
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::FieldCodec<global::Calvetix.MIVILIA.Device.DateTimeFW> _repeated_dateTimeMonitor_codec
            = pb::FieldCodec.ForMessage(402, global::Calvetix.MIVILIA.Device.DateTimeFW.Parser);
        /// <summary>
        /// The list is created once and has no setter, so callers change it through its own
        /// methods, and merges append to it rather than replace it.
        /// </summary>
        private readonly pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> dateTimeMonitor_ = new pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Calvetix.MIVILIA.Device.DateTimeFW> DateTimeMonitor {
            get { return dateTimeMonitor_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // The as-cast turns any object that is not a HeaterInspectionResult into null, and the
            // typed overload answers null with false.
            return Equals(other as HeaterInspectionResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(HeaterInspectionResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Result != other.Result) return false;
            // object.Equals is true when both dates are null, false when only one is, and
            // otherwise uses DateTimeFW's Equals.
            if (!object.Equals(UpdateDateTime, other.UpdateDateTime)) return false;
            if (ModuleAttribute != other.ModuleAttribute) return false;
            // RepeatedField equality compares the counts and then each element in order, so the
            // same dates in a different order are not equal.
            if(!dateTimeMonitor_.Equals(other.dateTimeMonitor_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Enum fields at their default are left out of the XOR, as in WriteTo. For a fresh
            // instance the hash is 1 XOR the UpdateDateTime hash XOR the list hash.
            int hash = 1;
            if (Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) hash ^= Result.GetHashCode();
            if (updateDateTime_ != null) hash ^= UpdateDateTime.GetHashCode();
            if (ModuleAttribute != global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.HeaterModule) hash ^= ModuleAttribute.GetHashCode();
            hash ^= dateTimeMonitor_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // ToDiagnosticString renders the message as JSON for logs and the debugger.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Result is written only when it is not NotInspected; a reader that finds no tag 8
            // keeps NotInspected from its own field initializer.
            if (Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) {
                // Tag 8 is field 1 with wire type 0: 1 × 8 + 0 = 8, one byte.
                output.WriteRawTag(8);
                output.WriteEnum((int) Result);
            }
            if (updateDateTime_ != null) {
                // Tag 18 is field 2 with wire type 2: 2 × 8 + 2 = 18. WriteMessage adds the length
                // prefix before the nested bytes.
                output.WriteRawTag(18);
                output.WriteMessage(UpdateDateTime);
            }
            if (ModuleAttribute != global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.HeaterModule) {
                // Field 20 with wire type 0 gives tag 160, which takes two varint bytes: 160 & 127
                // = 32, plus the continuation bit, makes 160, and 160 >> 7 = 1.
                output.WriteRawTag(160, 1);
                output.WriteEnum((int) ModuleAttribute);
            }
            // Writes each monitor date under tag 402; an empty list writes nothing.
            dateTimeMonitor_.WriteTo(output, _repeated_dateTimeMonitor_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) {
                // The 1 counts the one-byte tag 8, and ComputeEnumSize counts the varint of the
                // value.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
            }
            if (updateDateTime_ != null) {
                // ComputeMessageSize counts the length prefix as well as the nested message bytes.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDateTime);
            }
            if (ModuleAttribute != global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.HeaterModule) {
                // The 2 counts the two-byte tag 160, 1 that WriteTo writes for field 20.
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleAttribute);
            }
            // The total must equal the bytes WriteTo produces, so any change to a field's tag or
            // write condition there needs the same change here.
            size += dateTimeMonitor_.CalculateSize(_repeated_dateTimeMonitor_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(HeaterInspectionResult other) {
            // A null source is a no-op rather than an error.
            if (other == null) {
                return;
            }
            // Only non-default values overwrite, so merging a source whose Result is NotInspected
            // keeps this instance's Result.
            if (other.Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) {
                Result = other.Result;
            }
            if (other.updateDateTime_ != null) {
                // A missing date is created first so the source date is merged into this
                // instance's own object instead of being shared by reference.
                if (updateDateTime_ == null) {
                    updateDateTime_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
                }
                UpdateDateTime.MergeFrom(other.UpdateDateTime);
            }
            if (other.ModuleAttribute != global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule.HeaterModule) {
                ModuleAttribute = other.ModuleAttribute;
            }
            // Appends the source's entries after the existing ones and keeps duplicates; the same
            // DateTimeFW objects are added, not clones.
            dateTimeMonitor_.Add(other.dateTimeMonitor_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. Each case value is
            // the whole tag, field number × 8 + wire type, not its first byte.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped and not kept, including a known field number
                        // sent with a different wire type, so they are lost after a round trip.
                        input.SkipLastField();
                        break;
                    case 8: {
                        // The cast keeps any integer that was read, even one with no named
                        // InspectionResult member.
                        result_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult) input.ReadEnum();
                        break;
                    }
                    case 18: {
                        // A repeated tag 18 merges into the same DateTimeFW instead of replacing
                        // it.
                        if (updateDateTime_ == null) {
                            updateDateTime_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
                        }
                        input.ReadMessage(updateDateTime_);
                        break;
                    }
                    case 160: {
                        moduleAttribute_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionModule) input.ReadEnum();
                        break;
                    }
                    case 402: {
                        // AddEntriesFrom reads one DateTimeFW for each occurrence of tag 402 and
                        // appends it.
                        dateTimeMonitor_.AddEntriesFrom(input, _repeated_dateTimeMonitor_codec);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// QDとTGのInspectionResultを保持するクラス
    /// </summary>
    // 2020-10-06 変数名をJSONファイルの出力に統一(3.1.11の統一ルール)
    public sealed class InspectionResultSummary : pb::IMessage<InspectionResultSummary> {
        /// <summary>
        /// Starts like the parameterless constructor, with Rf and Temperature created and Filament
        /// and Det null; isRegisterHistory only decides whether RegisterHistorySubscriber is
        /// called.
        /// </summary>
        public InspectionResultSummary(bool isRegisterHistory) {
            OnConstruction();
            if (isRegisterHistory) {
                RegisterHistorySubscriber();
            }
        }

        /// <summary>
        /// 設定項目をすべてクリアする
        /// </summary>
        public void Clear() {
            // Rf and Temperature are cleared; Filament and Det return to null as after construction.
            Rf.Clear();
            Temperature.Clear();
            Filament = null;
            Det = null;
        }

        /// <summary>
        /// JSON文字列をファイルから読み込む
        /// </summary>
        /// <param name="path"></param>
        /// <returns>読込する文字列があるかどうか</returns>
        public bool LoadFromFile(string path) {

            // A missing file returns false without touching this instance, and so does a file
            // whose text reads back as empty.
            if (System.IO.File.Exists(path)) {
                var jsonString = System.IO.File.ReadAllText(path, System.Text.Encoding.UTF8);
                if (jsonString != "") {
                    // Clear runs before parsing, so if the JSON is malformed and Parse throws,
                    // this instance is left cleared rather than as it was.
                    Clear();
                    // Parse builds a separate instance through the parameterless constructor, and
                    // MergeFrom then copies it in. Rf and Temperature keep their cleared objects
                    // and take the parsed values, while Filament and Det, null after Clear, are
                    // created only when the JSON has them.
                    var data = pb::JsonParser.Default.Parse<global::Calvetix.MIVILIA.MaintenanceTool.InspectionResultSummary>(jsonString);
                    this.MergeFrom(data);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// JSON文字列保存
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool SaveToFile(string path) {
            // File.Create creates or truncates the file, so earlier content is replaced. I/O
            // errors throw instead of returning false, so the method only ever returns true.
            using (System.IO.FileStream fs = System.IO.File.Create(path)) {
                // Null sub-results, such as Filament and Det after Clear, are left out of the
                // JSON, and LoadFromFile then leaves them null.
                string jsonString = pb::JsonFormatter.Default.Format(this);
                // GetBytes returns only the encoded text: the byte-order mark that the true flag
                // enables comes only from GetPreamble, so it is not part of these bytes.
                byte[] info = new System.Text.UTF8Encoding(true).GetBytes(jsonString);
                fs.Write(info, 0, info.Length);
            }
            return true;
        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool RemoveFile(string path) {
            // A missing file is not an error and still returns true; a failed delete throws.
            if (System.IO.File.Exists(path)) {
                System.IO.File.Delete(path);
            }
            return true;
        }

        private void RegisterHistorySubscriber() {

        }

        /// <summary>
        /// Parsed instances come from the parameterless constructor, so they start with Rf and
        /// Temperature already present.
        /// </summary>
        private static readonly pb::MessageParser<InspectionResultSummary> _parser = new pb::MessageParser<InspectionResultSummary>(() => new InspectionResultSummary());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<InspectionResultSummary> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 0 must match this message's position in the reflection class's message list.
            get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InspectionResultSummary() {
            OnConstruction();
        }

        private void OnConstruction() {
            // Only Rf and Temperature get empty objects, so a new instance writes tags 82 and 162
            // but not Filament or Det.
            Rf = new global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults();
            Temperature = new global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InspectionResultSummary(InspectionResultSummary other) : this() {
            // Replaces the empty Rf and Temperature made by this() with clones of the source's
            // sub-results; a null field in the source stays null here.
            Temperature = other.temperature_ != null ? other.Temperature.Clone() : null;
            Rf = other.rf_ != null ? other.Rf.Clone() : null;
            Filament = other.filament_ != null ? other.Filament.Clone() : null;
            Det = other.det_ != null ? other.Det.Clone() : null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public InspectionResultSummary Clone() {
            return new InspectionResultSummary(this);
        }

        /// <summary>Field number for the "Temperature" field.</summary>
        public const int TemperatureFieldNumber = 10;
        /// <summary>
        /// Each sub-result is a nested message whose null value means absent: WriteTo,
        /// CalculateSize, GetHashCode and MergeFrom all skip it then.
        /// </summary>
        private global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults temperature_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults Temperature {
            get { return temperature_; }
            set {
                temperature_ = value;
            }
        }

        /// <summary>Field number for the "Rf" field.</summary>
        public const int RfFieldNumber = 20;
        private global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults rf_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults Rf {
            get { return rf_; }
            set {
                rf_ = value;
            }
        }

        /// <summary>Field number for the "Filament" field.</summary>
        public const int FilamentFieldNumber = 30;
        private global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResults filament_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResults Filament {
            get { return filament_; }
            set {
                filament_ = value;
            }
        }

        /// <summary>Field number for the "Det" field.</summary>
        public const int DetFieldNumber = 40;
        private global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResults det_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResults Det {
            get { return det_; }
            set {
                det_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as InspectionResultSummary);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(InspectionResultSummary other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals treats two nulls as equal and null against a set value as unequal, so
            // a missing Filament differs from an empty one.
            if (!object.Equals(Temperature, other.Temperature)) return false;
            if (!object.Equals(Rf, other.Rf)) return false;
            if (!object.Equals(Filament, other.Filament)) return false;
            if (!object.Equals(Det, other.Det)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            // Only non-null sub-results are mixed into the XOR, so an instance with all four null
            // hashes to 1.
            if (temperature_ != null) hash ^= Temperature.GetHashCode();
            if (rf_ != null) hash ^= Rf.GetHashCode();
            if (filament_ != null) hash ^= Filament.GetHashCode();
            if (det_ != null) hash ^= Det.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (temperature_ != null) {
                // Tag 82 is field 10 with wire type 2: 10 × 8 + 2 = 82, one byte.
                output.WriteRawTag(82);
                output.WriteMessage(Temperature);
            }
            if (rf_ != null) {
                // Field 20 with wire type 2 gives 162, written as the two bytes 162 and 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(Rf);
            }
            if (filament_ != null) {
                // Field 30 gives 30 × 8 + 2 = 242, written as the two bytes 242 and 1.
                output.WriteRawTag(242, 1);
                output.WriteMessage(Filament);
            }
            if (det_ != null) {
                // Field 40 gives 40 × 8 + 2 = 322. As a varint, 322 & 127 = 66, plus the
                // continuation bit, makes 194, then 322 >> 7 = 2.
                output.WriteRawTag(194, 2);
                output.WriteMessage(Det);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (temperature_ != null) {
                // The 1 is tag 82's single byte; the fields below add 2 for their two-byte tags.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Temperature);
            }
            if (rf_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Rf);
            }
            if (filament_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Filament);
            }
            if (det_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Det);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(InspectionResultSummary other) {
            if (other == null) {
                return;
            }
            // Each set source sub-result is merged field by field into the existing one, which is
            // created first if null. A null source sub-result leaves the target's untouched, so a
            // merge can add sub-results but never removes one.
            if (other.temperature_ != null) {
                if (temperature_ == null) {
                    temperature_ = new global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults();
                }
                Temperature.MergeFrom(other.Temperature);
            }
            if (other.rf_ != null) {
                if (rf_ == null) {
                    rf_ = new global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults();
                }
                Rf.MergeFrom(other.Rf);
            }
            if (other.filament_ != null) {
                if (filament_ == null) {
                    filament_ = new global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResults();
                }
                Filament.MergeFrom(other.Filament);
            }
            if (other.det_ != null) {
                if (det_ == null) {
                    det_ = new global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResults();
                }
                Det.MergeFrom(other.Det);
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
                    // Case values are whole tags, so Det is matched as 322 even though its first
                    // written byte is 194.
                    case 82: {
                        if (temperature_ == null) {
                            temperature_ = new global::Calvetix.MIVILIA.MaintenanceTool.TemperatureInspectionResults();
                        }
                        // ReadMessage merges into the existing object, so values that were already
                        // set and are absent from the input remain.
                        input.ReadMessage(temperature_);
                        break;
                    }
                    case 162: {
                        if (rf_ == null) {
                            rf_ = new global::Calvetix.MIVILIA.MaintenanceTool.RFInspectionResults();
                        }
                        input.ReadMessage(rf_);
                        break;
                    }
                    case 242: {
                        if (filament_ == null) {
                            filament_ = new global::Calvetix.MIVILIA.MaintenanceTool.FilamentInspectionResults();
                        }
                        input.ReadMessage(filament_);
                        break;
                    }
                    case 322: {
                        if (det_ == null) {
                            det_ = new global::Calvetix.MIVILIA.MaintenanceTool.DETInspectionResults();
                        }
                        input.ReadMessage(det_);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 診断結果の更新履歴
    /// </summary>
    // 2020-10-06 変数名をJSONファイルの出力に統一(3.1.11の統一ルール)
    public sealed class ResultUpdateLog : pb::IMessage<ResultUpdateLog> {

        #region Constructors
        /// <summary>
        /// These constructors skip OnConstruction, and result must not be null. Date is a clone,
        /// so it does not share the DateTimeFW with result.UpdateDateTime.
        /// </summary>
        public ResultUpdateLog(RFInspectionResult result, InspectionItem item) {
            // Field initializers still run, so Result and Item start at NotInspected and None
            // before these assignments; Date is null when the source has no date.
            Result = result.Result;
            Date = result.UpdateDateTime?.Clone();
            Item = item;
        }
        /// <summary>
        /// Same rules as the RFInspectionResult overload: no OnConstruction, and Date is a clone
        /// of result.UpdateDateTime.
        /// </summary>
        public ResultUpdateLog(HeaterInspectionResult result, InspectionItem item) {
            Result = result.Result;
            Date = result.UpdateDateTime?.Clone();
            Item = item;
        }
        #endregion
        public void Clear()
        {
            // Date is the log's own copy, so clearing it leaves the result's date alone; a log
            // built from a result without a date gets an empty one.
            Result = InspectionResult.NotInspected;
            Item = InspectionItem.None;
            Date = Date ?? new DateTimeFW();
            Date.Clear();
        }

        /// <summary>
        /// Parsed logs come from the parameterless constructor, so they start with a non-null empty
        /// Date.
        /// </summary>
        private static readonly pb::MessageParser<ResultUpdateLog> _parser = new pb::MessageParser<ResultUpdateLog>(() => new ResultUpdateLog());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResultUpdateLog> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 1 must match this message's position in the reflection class's message list.
            get { return global::Calvetix.MIVILIA.MaintenanceTool.MIVILIAInspectionResultReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResultUpdateLog() {
            OnConstruction();
        }

        private void OnConstruction() {
            Result = InspectionResult.NotInspected;
            // Unlike the result-based constructors, this always gives Date an empty DateTimeFW, so
            // even a fresh log writes tag 18.
            Date = new global::Calvetix.MIVILIA.Device.DateTimeFW();
            Item = InspectionItem.None;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResultUpdateLog(ResultUpdateLog other) : this() {
            result_ = other.result_;
            // Replaces the Date made by this() with a clone of the source's Date, or with null
            // when the source has none.
            Date = other.date_ != null ? other.Date.Clone() : null;
            item_ = other.item_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResultUpdateLog Clone() {
            return new ResultUpdateLog(this);
        }

        /// <summary>Field number for the "Result" field.</summary>
        public const int ResultFieldNumber = 1;
        private global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult result_ = global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult Result {
            get { return result_; }
            set {
                result_ = value;
            }
        }

        /// <summary>Field number for the "Date" field.</summary>
        public const int DateFieldNumber = 2;
        private global::Calvetix.MIVILIA.Device.DateTimeFW date_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.Device.DateTimeFW Date {
            get { return date_; }
            set {
                date_ = value;
            }
        }

        /// <summary>Field number for the "Item" field.</summary>
        public const int ItemFieldNumber = 10;
        private global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem item_ = global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem Item {
            get { return item_; }
            set {
                item_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ResultUpdateLog);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ResultUpdateLog other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Result != other.Result) return false;
            // Two null dates are equal; a null date and a set date are not.
            if (!object.Equals(Date, other.Date)) return false;
            if (Item != other.Item) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            // For a fresh log only the Date hash is mixed in, because Result and Item sit at their
            // defaults.
            if (Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) hash ^= Result.GetHashCode();
            if (date_ != null) hash ^= Date.GetHashCode();
            if (Item != global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem.None) hash ^= Item.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Result and Item are written only when not at their defaults, so a reader fills in
            // NotInspected and None from its own initializers.
            if (Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) {
                output.WriteRawTag(8);
                output.WriteEnum((int) Result);
            }
            if (date_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(Date);
            }
            if (Item != global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem.None) {
                // Tag 80 is field 10 with wire type 0: 10 × 8 + 0 = 80, one byte, which is why
                // CalculateSize adds 1 for it.
                output.WriteRawTag(80);
                output.WriteEnum((int) Item);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
            }
            if (date_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Date);
            }
            if (Item != global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem.None) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Item);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ResultUpdateLog other) {
            if (other == null) {
                return;
            }
            // Default values in the source never overwrite, so merging a log whose Item is None
            // keeps this log's Item.
            if (other.Result != global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult.NotInspected) {
                Result = other.Result;
            }
            if (other.date_ != null) {
                if (date_ == null) {
                    date_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
                }
                // Merges into this log's own Date, created first if null, so the source's
                // DateTimeFW object is never shared.
                Date.MergeFrom(other.Date);
            }
            if (other.Item != global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem.None) {
                Item = other.Item;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped and not kept.
                        input.SkipLastField();
                        break;
                    case 8: {
                        result_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionResult) input.ReadEnum();
                        break;
                    }
                    case 18: {
                        if (date_ == null) {
                            date_ = new global::Calvetix.MIVILIA.Device.DateTimeFW();
                        }
                        input.ReadMessage(date_);
                        break;
                    }
                    case 80: {
                        // The cast keeps any integer that was read, even one with no named
                        // InspectionItem member.
                        item_ = (global::Calvetix.MIVILIA.MaintenanceTool.InspectionItem) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
    #endregion
}
#endregion Designer generated code
