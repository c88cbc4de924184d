/*
 * Defines a Google.Protobuf message holding seventeen scalar instrument settings (doubles,
 * unsigned integers, flags and enum values), with hand-written members added around the usual
 * message code. Static helpers turn proto field names into full names through the message
 * Descriptor. GetParameterDictionary lazily builds one shared table of ParameterRange entries
 * keyed by ParameterID. Serialization follows proto3 rules: WriteTo, CalculateSize and both
 * MergeFrom overloads skip fields at their default value, so the tag bytes and sizes in those
 * methods must stay in step. CorrelationValidate and AdjustAcqMethod both work on a
 * caller-supplied list of ValidateResult entries.
 */
namespace Calvetix.MIVILIA {
    using System.Collections.Generic;
    using Calvetix.MIVILIA.Parameter;
    using pb = global::Google.Protobuf;
    using pbr = global::Google.Protobuf.Reflection;

    /// <summary>
    /// intの項目が多いメッセージは、機械的なValidateチェックがしにくいので、個別のチェック処理を作る
    /// </summary>
    public sealed class InstrumentParameterMIVILIA : pb::IMessage<InstrumentParameterMIVILIA> {
        /// <summary>
        /// Shared parser for the class. Its factory supplies an empty instance, which
        /// Google.Protobuf parse methods then fill through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<InstrumentParameterMIVILIA> _parser = new pb::MessageParser<InstrumentParameterMIVILIA>( () => new InstrumentParameterMIVILIA() );

        /// <summary>
        /// Cache behind GetParameterDictionary. It stays null until the first call, and from then
        /// on holds one table that every instance and caller shares.
        /// </summary>
        private static System.Collections.Generic.Dictionary<ParameterID , ParameterRange> _parameterDictionary;

        /// <summary>
        /// Each GetParamID_ helper passes this message's Descriptor and one snake_case proto field
        /// name to ProtobufHelper.GetFullName. Each literal must match the field name in the
        /// summary above the matching field-number constant further down, so renaming a proto field
        /// means editing the string here too.
        /// </summary>
        public static string GetParamID_IonSourceTemp() { 
            return ProtobufHelper.GetFullName( Descriptor , "ion_source_temp_celsius"); }
        public static string GetParamID_InterfaceTemp()
        {
            return ProtobufHelper.GetFullName( Descriptor , "interface_temp_celsius" );
        }
        public static string GetParamID_SolventCutTime()
        {
            return ProtobufHelper.GetFullName( Descriptor , "solvent_cut_time_msec" );
        }
        public static string GetParamID_DetectorVoltageMode()
        {
            return ProtobufHelper.GetFullName( Descriptor , "detector_voltage_mode" );
        }
        public static string GetParamID_AbsoluteDetectorVoltage()
        {
            return ProtobufHelper.GetFullName( Descriptor , "absolute_detector_voltage_kV" );
        }
        public static string GetParamID_RelativeDetectorVoltage()
        {
            return ProtobufHelper.GetFullName( Descriptor , "relative_detector_voltage_kV" );
        }
        public static string GetParamID_IsAcquireData()
        {
            return ProtobufHelper.GetFullName( Descriptor , "is_acquire_data" );
        }
        public static string GetParamID_UseTimeProgram()
        {
            return ProtobufHelper.GetFullName( Descriptor , "use_time_program" );
        }
        public static string GetParamID_OutputsProfile()
        {
            return ProtobufHelper.GetFullName( Descriptor , "outputs_profile" );
        }
        public static string GetParamID_MicroScanWidth()
        {
            return ProtobufHelper.GetFullName( Descriptor , "micro_scan_width_0_0001unit" );
        }
        public static string GetParamID_ThresholdIntensity()
        {
            return ProtobufHelper.GetFullName( Descriptor , "threshold_intensity" );
        }
        public static string GetParamID_NotUseCidGas()
        {
            return ProtobufHelper.GetFullName( Descriptor , "not_use_cid_gas" );
        }
        public static string GetParamID_NciIonizationMode()
        {
            return ProtobufHelper.GetFullName( Descriptor , "nci_ionization_mode" );
        }
        public static string GetParamID_SmartEiCiIonizationMode()
        {
            return ProtobufHelper.GetFullName( Descriptor , "smart_ei_ci_ionization_mode" );
        }
        public static string GetParamID_SimLoopTime()
        {
            return ProtobufHelper.GetFullName( Descriptor , "sim_loop_time_msec" );
        }
        public static string GetParamID_MinDwellTime()
        {
            return ProtobufHelper.GetFullName( Descriptor , "min_dwell_time_usec" );
        }
        public static string GetParamID_AcquisitionLine()
        {
            return ProtobufHelper.GetFullName( Descriptor , "acquisition_line_number_for_twin_line_ms" );
        }
        /// <summary>
        /// Builds the range table on first use and returns the same cached instance after that. It
        /// has nine entries: both temperatures, solvent cut time, both detector voltages, micro
        /// scan width, threshold, sim loop time and minimum dwell time. The flag fields, the three
        /// enum-typed fields and detector voltage mode have no entry. Each ParameterRange gets a
        /// ParameterKey under MessageId.InstrumentParameter whose ParameterID equals its dictionary
        /// key, with false and null as the last two arguments.
        /// </summary>
        internal static Dictionary<ParameterID , ParameterRange> GetParameterDictionary()
        {
            // Only this null test guards construction, so the table is filled once and then
            // reused. Any change a caller makes to the returned dictionary is seen by all later
            // callers.
            if( _parameterDictionary == null )
            {
                // A collection initializer calls Add for each entry, so a repeated key here would
                // throw ArgumentException on the first call instead of quietly replacing an entry.
                _parameterDictionary = new System.Collections.Generic.Dictionary<ParameterID , ParameterRange>() {
                    { ParameterID.IonSourceTemp , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.IonSourceTemp ),
                            ParameterRanges.IonSourceTempCelsius , false , null )},
                    { ParameterID.InterfaceTemp , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.InterfaceTemp ),
                            ParameterRanges.InterfaceTempCelsius , false , null )},
                    { ParameterID.SolventCutTime , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.SolventCutTime ),
                            ParameterRanges.SolventCutTime_min , false , null )},
                    { ParameterID.AbsoluteDetectorVoltage , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.AbsoluteDetectorVoltage ),
                            ParameterRanges.DetectorHVAbsolute_kV , false , null )},
                    { ParameterID.RelativeDetectorVoltage , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.RelativeDetectorVoltage ),
                            ParameterRanges.DetectorHVRelative_kV , false , null )},
                    { ParameterID.MicroScanWidth , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.MicroScanWidth ),
                            ParameterRanges.MicroScanWidth_u , false , null )},
                    { ParameterID.Threshold , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.Threshold ),
                            ParameterRanges.Threshold , false , null )},
                    { ParameterID.SimLoopTime , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.SimLoopTime ),
                            ParameterRanges.SimLoopTime_sec , false , null )},
                    { ParameterID.MinDwellTime , new ParameterRange( new ParameterKey(
                            MessageId.InstrumentParameter , ParameterID.MinDwellTime ),
                            ParameterRanges.MinDwellTime_ms , false , null )},
                };
            }
            return _parameterDictionary;
        }

        /// <summary>さまざまなパラメーター間の相関を検査します</summary>
        /// <param name="result">エラーがあれば引数で指定したエラーリスト</param>
        /// <returns>エラーがなければ戻り値をTrue、あればFalse</returns>
        internal bool CorrelationValidate( List<ValidateResult> result ) {
            // Findings are gathered in a local list first, so the returned flag reflects only this
            // call and not errors the caller's list already held.
            List<ValidateResult> tmpResult = new List<ValidateResult>();
            // The local findings are appended to the caller's list before the count is tested.
            // AddRange needs a non-null result.
            result.AddRange( tmpResult );
            // True means this call added nothing to result.
            return ( tmpResult.Count == 0 ? true : false );
        }

        /// <summary>
        /// Walks the ValidateResult entries passed in, dispatching on the MessageId carried by each
        /// entry's key, and returns changesMade.
        /// </summary>
        internal bool AdjustAcqMethod( List<ValidateResult> result ) {
            bool changesMade = true;

            foreach( ValidateResult item in result ) {
                var k = item.Key;
                switch( k.MessageId )
                {
                    default:
                        break;

                }
            }

            return changesMade;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<InstrumentParameterMIVILIA> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Index 11 is this message's position among the message types of the generated file
            // descriptor. It therefore depends on the order of message declarations in the .proto
            // file.
            get { return global::Calvetix.MIVILIA.MIVILIAAcquisitionMethodReflection.Descriptor.MessageTypes[11]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>
        /// Leaves every field at 0, 0.0, false or enum value 0. This is exactly what parsing an
        /// empty byte sequence produces.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InstrumentParameterMIVILIA() {
        }

        /// <summary>
        /// Copies field by field. All seventeen fields are numbers, flags or enum values, so the
        /// new message shares no state with other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InstrumentParameterMIVILIA( InstrumentParameterMIVILIA other ) : this() {
            ionSourceTempCelsius_ = other.ionSourceTempCelsius_;
            interfaceTempCelsius_ = other.interfaceTempCelsius_;
            solventCutTimeMsec_ = other.solventCutTimeMsec_;
            detectorVoltageMode_ = other.detectorVoltageMode_;
            absoluteDetectorVoltageKV_ = other.absoluteDetectorVoltageKV_;
            relativeDetectorVoltageKV_ = other.relativeDetectorVoltageKV_;
            isAcquireData_ = other.isAcquireData_;
            useTimeProgram_ = other.useTimeProgram_;
            outputsProfile_ = other.outputsProfile_;
            microScanWidth00001Unit_ = other.microScanWidth00001Unit_;
            thresholdIntensity_ = other.thresholdIntensity_;
            notUseCidGas_ = other.notUseCidGas_;
            nciIonizationMode_ = other.nciIonizationMode_;
            smartEiCiIonizationMode_ = other.smartEiCiIonizationMode_;
            simLoopTimeMsec_ = other.simLoopTimeMsec_;
            minDwellTimeUsec_ = other.minDwellTimeUsec_;
            acquisitionLineNumberForTwinLineMs_ = other.acquisitionLineNumberForTwinLineMs_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InstrumentParameterMIVILIA Clone() {
            // Clone goes through the copy constructor, so a new field must also be added there to
            // survive cloning.
            return new InstrumentParameterMIVILIA( this );
        }

        /// <summary>Field number for the "ion_source_temp_celsius" field.</summary>
        public const int IonSourceTempCelsiusFieldNumber = 10;
        /// <summary>
        /// Setters in this class store any value without range checks. GetParameterDictionary lists
        /// permitted ranges for nine of the fields. Field 10 with wire type 1 (fixed64) gives tag
        /// 10*8+1 = 81, which fits in one byte.
        /// </summary>
        private double ionSourceTempCelsius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double IonSourceTempCelsius {
            get { return ionSourceTempCelsius_; }
            set {
                ionSourceTempCelsius_ = value;
            }
        }

        /// <summary>Field number for the "interface_temp_celsius" field.</summary>
        public const int InterfaceTempCelsiusFieldNumber = 20;
        /// <summary>
        /// Field 20 with wire type 1 gives tag 20*8+1 = 161. That is over 127, so WriteTo emits it
        /// as the two varint bytes 161, 1, and CalculateSize counts 2 + 8.
        /// </summary>
        private double interfaceTempCelsius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double InterfaceTempCelsius {
            get { return interfaceTempCelsius_; }
            set {
                interfaceTempCelsius_ = value;
            }
        }

        /// <summary>Field number for the "solvent_cut_time_msec" field.</summary>
        public const int SolventCutTimeMsecFieldNumber = 30;
        /// <summary>
        /// uint32 values use varint encoding. Field 30 with wire type 0 gives tag 240, written as
        /// bytes 240, 1, and the value's own length grows with its size.
        /// </summary>
        private uint solventCutTimeMsec_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint SolventCutTimeMsec {
            get { return solventCutTimeMsec_; }
            set {
                solventCutTimeMsec_ = value;
            }
        }

        /// <summary>Field number for the "detector_voltage_mode" field.</summary>
        public const int DetectorVoltageModeFieldNumber = 40;
        /// <summary>
        /// Enum-typed fields are encoded as int varints. Value 0 is their default and is never
        /// written.
        /// </summary>
        private DetectorVoltageMode detectorVoltageMode_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DetectorVoltageMode DetectorVoltageMode {
            get { return detectorVoltageMode_; }
            set {
                detectorVoltageMode_ = value;
            }
        }

        /// <summary>Field number for the "absolute_detector_voltage_kV" field.</summary>
        public const int AbsoluteDetectorVoltageKVFieldNumber = 50;
        private double absoluteDetectorVoltageKV_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double AbsoluteDetectorVoltageKV {
            get { return absoluteDetectorVoltageKV_; }
            set {
                absoluteDetectorVoltageKV_ = value;
            }
        }

        /// <summary>Field number for the "relative_detector_voltage_kV" field.</summary>
        public const int RelativeDetectorVoltageKVFieldNumber = 60;
        private double relativeDetectorVoltageKV_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double RelativeDetectorVoltageKV {
            get { return relativeDetectorVoltageKV_; }
            set {
                relativeDetectorVoltageKV_ = value;
            }
        }

        /// <summary>Field number for the "is_acquire_data" field.</summary>
        public const int IsAcquireDataFieldNumber = 70;
        /// <summary>
        /// Bools are one-byte varints. Field 70 gives tag 560, written as 176, 4, so a true flag
        /// costs 2 + 1 bytes.
        /// </summary>
        private bool isAcquireData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsAcquireData {
            get { return isAcquireData_; }
            set {
                isAcquireData_ = value;
            }
        }

        /// <summary>Field number for the "use_time_program" field.</summary>
        public const int UseTimeProgramFieldNumber = 80;
        private bool useTimeProgram_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseTimeProgram {
            get { return useTimeProgram_; }
            set {
                useTimeProgram_ = value;
            }
        }

        /// <summary>Field number for the "outputs_profile" field.</summary>
        public const int OutputsProfileFieldNumber = 90;
        private bool outputsProfile_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool OutputsProfile {
            get { return outputsProfile_; }
            set {
                outputsProfile_ = value;
            }
        }

        /// <summary>Field number for the "micro_scan_width_0_0001unit" field.</summary>
        public const int MicroScanWidth00001UnitFieldNumber = 100;
        private uint microScanWidth00001Unit_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint MicroScanWidth00001Unit {
            get { return microScanWidth00001Unit_; }
            set {
                microScanWidth00001Unit_ = value;
            }
        }

        /// <summary>Field number for the "threshold_intensity" field.</summary>
        public const int ThresholdIntensityFieldNumber = 110;
        private uint thresholdIntensity_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint ThresholdIntensity {
            get { return thresholdIntensity_; }
            set {
                thresholdIntensity_ = value;
            }
        }

        /// <summary>Field number for the "not_use_cid_gas" field.</summary>
        public const int NotUseCidGasFieldNumber = 120;
        private bool notUseCidGas_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool NotUseCidGas {
            get { return notUseCidGas_; }
            set {
                notUseCidGas_ = value;
            }
        }

        /// <summary>Field number for the "nci_ionization_mode" field.</summary>
        public const int NciIonizationModeFieldNumber = 130;
        private IonizationMode nciIonizationMode_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public IonizationMode NciIonizationMode {
            get { return nciIonizationMode_; }
            set {
                nciIonizationMode_ = value;
            }
        }

        /// <summary>Field number for the "smart_ei_ci_ionization_mode" field.</summary>
        public const int SmartEiCiIonizationModeFieldNumber = 135;
        /// <summary>
        /// Field number 135 falls between 130 and 140. Its tag is computed the same way, 135*8 =
        /// 1080, and written as 184, 8.
        /// </summary>
        private IonizationMode smartEiCiIonizationMode_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public IonizationMode SmartEiCiIonizationMode {
            get { return smartEiCiIonizationMode_; }
            set {
                smartEiCiIonizationMode_ = value;
            }
        }

        /// <summary>Field number for the "sim_loop_time_msec" field.</summary>
        public const int SimLoopTimeMsecFieldNumber = 140;
        private uint simLoopTimeMsec_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint SimLoopTimeMsec {
            get { return simLoopTimeMsec_; }
            set {
                simLoopTimeMsec_ = value;
            }
        }

        /// <summary>Field number for the "min_dwell_time_usec" field.</summary>
        public const int MinDwellTimeUsecFieldNumber = 150;
        private uint minDwellTimeUsec_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint MinDwellTimeUsec {
            get { return minDwellTimeUsec_; }
            set {
                minDwellTimeUsec_ = value;
            }
        }

        /// <summary>Field number for the "acquisition_line_number_for_twin_line_ms" field.</summary>
        public const int AcquisitionLineNumberForTwinLineMsFieldNumber = 160;
        /// <summary>
        /// Field 160 is the highest field number here. Its tag 1280 is written as 128, 10. Every
        /// tag in this message is below 16384, so none needs more than two bytes.
        /// </summary>
        private AcquisitionLineNumber acquisitionLineNumberForTwinLineMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AcquisitionLineNumber AcquisitionLineNumberForTwinLineMs {
            get { return acquisitionLineNumberForTwinLineMs_; }
            set {
                acquisitionLineNumberForTwinLineMs_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals( object other ) {
            // `as` yields null for any other type, so this returns false for null and for objects
            // that are not InstrumentParameterMIVILIA.
            return Equals( other as InstrumentParameterMIVILIA );
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals( InstrumentParameterMIVILIA other ) {
            // A null argument is never equal. The same reference is always equal, and that check
            // comes before any field is compared.
            if( ReferenceEquals( other , null ) ) {
                return false;
            }
            if( ReferenceEquals( other , this ) ) {
                return true;
            }
            // Doubles are compared with !=, so a NaN in any double field makes a message unequal
            // to its own clone. Equals on the very same reference still returns true because of
            // the check above.
            if( IonSourceTempCelsius != other.IonSourceTempCelsius ) return false;
            if( InterfaceTempCelsius != other.InterfaceTempCelsius ) return false;
            if( SolventCutTimeMsec != other.SolventCutTimeMsec ) return false;
            if( DetectorVoltageMode != other.DetectorVoltageMode ) return false;
            if( AbsoluteDetectorVoltageKV != other.AbsoluteDetectorVoltageKV ) return false;
            if( RelativeDetectorVoltageKV != other.RelativeDetectorVoltageKV ) return false;
            if( IsAcquireData != other.IsAcquireData ) return false;
            if( UseTimeProgram != other.UseTimeProgram ) return false;
            if( OutputsProfile != other.OutputsProfile ) return false;
            if( MicroScanWidth00001Unit != other.MicroScanWidth00001Unit ) return false;
            if( ThresholdIntensity != other.ThresholdIntensity ) return false;
            if( NotUseCidGas != other.NotUseCidGas ) return false;
            if( NciIonizationMode != other.NciIonizationMode ) return false;
            if( SmartEiCiIonizationMode != other.SmartEiCiIonizationMode ) return false;
            if( SimLoopTimeMsec != other.SimLoopTimeMsec ) return false;
            if( MinDwellTimeUsec != other.MinDwellTimeUsec ) return false;
            if( AcquisitionLineNumberForTwinLineMs != other.AcquisitionLineNumberForTwinLineMs ) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // Starts at 1 and XORs in the hash of each non-default field, while default fields add
            // nothing. This keeps equal messages at equal hashes. XOR lets values cancel: if
            // IsAcquireData and UseTimeProgram are both true, they contribute the same hash and
            // cancel out.
            int hash = 1;
            if( IonSourceTempCelsius != 0D ) hash ^= IonSourceTempCelsius.GetHashCode();
            if( InterfaceTempCelsius != 0D ) hash ^= InterfaceTempCelsius.GetHashCode();
            if( SolventCutTimeMsec != 0 ) hash ^= SolventCutTimeMsec.GetHashCode();
            if( DetectorVoltageMode != 0 ) hash ^= DetectorVoltageMode.GetHashCode();
            if( AbsoluteDetectorVoltageKV != 0D ) hash ^= AbsoluteDetectorVoltageKV.GetHashCode();
            if( RelativeDetectorVoltageKV != 0D ) hash ^= RelativeDetectorVoltageKV.GetHashCode();
            if( IsAcquireData != false ) hash ^= IsAcquireData.GetHashCode();
            if( UseTimeProgram != false ) hash ^= UseTimeProgram.GetHashCode();
            if( OutputsProfile != false ) hash ^= OutputsProfile.GetHashCode();
            if( MicroScanWidth00001Unit != 0 ) hash ^= MicroScanWidth00001Unit.GetHashCode();
            if( ThresholdIntensity != 0 ) hash ^= ThresholdIntensity.GetHashCode();
            if( NotUseCidGas != false ) hash ^= NotUseCidGas.GetHashCode();
            if( NciIonizationMode != 0 ) hash ^= NciIonizationMode.GetHashCode();
            if( SmartEiCiIonizationMode != 0 ) hash ^= SmartEiCiIonizationMode.GetHashCode();
            if( SimLoopTimeMsec != 0 ) hash ^= SimLoopTimeMsec.GetHashCode();
            if( MinDwellTimeUsec != 0 ) hash ^= MinDwellTimeUsec.GetHashCode();
            if( AcquisitionLineNumberForTwinLineMs != 0 ) hash ^= AcquisitionLineNumberForTwinLineMs.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            // Renders the message as JSON text through Google.Protobuf's diagnostic formatter, for
            // logging and debugging output.
            return pb::JsonFormatter.ToDiagnosticString( this );
        }

        /// <summary>
        /// Writes fields in ascending field-number order, each as a precomputed varint tag followed
        /// by its value. Any field at 0, 0.0 or false is skipped, following proto3 rules.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo( pb::CodedOutputStream output ) {
            if( IonSourceTempCelsius != 0D ) {
                // Single tag byte 81 = 10*8 + 1, fixed64 wire type.
                output.WriteRawTag( 81 );
                output.WriteDouble( IonSourceTempCelsius );
            }
            if( InterfaceTempCelsius != 0D ) {
                output.WriteRawTag( 161 , 1 );
                output.WriteDouble( InterfaceTempCelsius );
            }
            if( SolventCutTimeMsec != 0 ) {
                output.WriteRawTag( 240 , 1 );
                output.WriteUInt32( SolventCutTimeMsec );
            }
            if( DetectorVoltageMode != 0 ) {
                // Enum values are written as their int value in varint form. A negative value
                // would therefore take ten bytes, and ComputeEnumSize counts the same.
                output.WriteRawTag( 192 , 2 );
                output.WriteEnum( (int) DetectorVoltageMode );
            }
            if( AbsoluteDetectorVoltageKV != 0D ) {
                output.WriteRawTag( 145 , 3 );
                output.WriteDouble( AbsoluteDetectorVoltageKV );
            }
            if( RelativeDetectorVoltageKV != 0D ) {
                output.WriteRawTag( 225 , 3 );
                output.WriteDouble( RelativeDetectorVoltageKV );
            }
            if( IsAcquireData != false ) {
                output.WriteRawTag( 176 , 4 );
                output.WriteBool( IsAcquireData );
            }
            if( UseTimeProgram != false ) {
                output.WriteRawTag( 128 , 5 );
                output.WriteBool( UseTimeProgram );
            }
            if( OutputsProfile != false ) {
                output.WriteRawTag( 208 , 5 );
                output.WriteBool( OutputsProfile );
            }
            if( MicroScanWidth00001Unit != 0 ) {
                output.WriteRawTag( 160 , 6 );
                output.WriteUInt32( MicroScanWidth00001Unit );
            }
            if( ThresholdIntensity != 0 ) {
                output.WriteRawTag( 240 , 6 );
                output.WriteUInt32( ThresholdIntensity );
            }
            if( NotUseCidGas != false ) {
                output.WriteRawTag( 192 , 7 );
                output.WriteBool( NotUseCidGas );
            }
            if( NciIonizationMode != 0 ) {
                output.WriteRawTag( 144 , 8 );
                output.WriteEnum( (int) NciIonizationMode );
            }
            if( SmartEiCiIonizationMode != 0 ) {
                output.WriteRawTag( 184 , 8 );
                output.WriteEnum( (int) SmartEiCiIonizationMode );
            }
            if( SimLoopTimeMsec != 0 ) {
                output.WriteRawTag( 224 , 8 );
                output.WriteUInt32( SimLoopTimeMsec );
            }
            if( MinDwellTimeUsec != 0 ) {
                output.WriteRawTag( 176 , 9 );
                output.WriteUInt32( MinDwellTimeUsec );
            }
            if( AcquisitionLineNumberForTwinLineMs != 0 ) {
                // Tag 1280 for field 160 as varint bytes 128, 10, followed by the enum's int
                // value.
                output.WriteRawTag( 128 , 10 );
                output.WriteEnum( (int) AcquisitionLineNumberForTwinLineMs );
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if( IonSourceTempCelsius != 0D ) {
                size += 1 + 8;
            }
            if( InterfaceTempCelsius != 0D ) {
                size += 2 + 8;
            }
            if( SolventCutTimeMsec != 0 ) {
                // ComputeUInt32Size returns 1 for values below 128 and 2 for values below 16384,
                // up to 5 for the largest uint. A solvent cut time of 3000 therefore adds 2 + 2 =
                // 4 bytes.
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size( SolventCutTimeMsec );
            }
            if( DetectorVoltageMode != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize( (int) DetectorVoltageMode );
            }
            if( AbsoluteDetectorVoltageKV != 0D ) {
                size += 2 + 8;
            }
            if( RelativeDetectorVoltageKV != 0D ) {
                size += 2 + 8;
            }
            if( IsAcquireData != false ) {
                size += 2 + 1;
            }
            if( UseTimeProgram != false ) {
                size += 2 + 1;
            }
            if( OutputsProfile != false ) {
                size += 2 + 1;
            }
            if( MicroScanWidth00001Unit != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size( MicroScanWidth00001Unit );
            }
            if( ThresholdIntensity != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size( ThresholdIntensity );
            }
            if( NotUseCidGas != false ) {
                size += 2 + 1;
            }
            if( NciIonizationMode != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize( (int) NciIonizationMode );
            }
            if( SmartEiCiIonizationMode != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize( (int) SmartEiCiIonizationMode );
            }
            if( SimLoopTimeMsec != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size( SimLoopTimeMsec );
            }
            if( MinDwellTimeUsec != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size( MinDwellTimeUsec );
            }
            if( AcquisitionLineNumberForTwinLineMs != 0 ) {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize( (int) AcquisitionLineNumberForTwinLineMs );
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom( InstrumentParameterMIVILIA other ) {
            if( other == null ) {
                return;
            }
            if( other.IonSourceTempCelsius != 0D ) {
                IonSourceTempCelsius = other.IonSourceTempCelsius;
            }
            if( other.InterfaceTempCelsius != 0D ) {
                InterfaceTempCelsius = other.InterfaceTempCelsius;
            }
            if( other.SolventCutTimeMsec != 0 ) {
                SolventCutTimeMsec = other.SolventCutTimeMsec;
            }
            if( other.DetectorVoltageMode != 0 ) {
                DetectorVoltageMode = other.DetectorVoltageMode;
            }
            if( other.AbsoluteDetectorVoltageKV != 0D ) {
                AbsoluteDetectorVoltageKV = other.AbsoluteDetectorVoltageKV;
            }
            if( other.RelativeDetectorVoltageKV != 0D ) {
                RelativeDetectorVoltageKV = other.RelativeDetectorVoltageKV;
            }
            if( other.IsAcquireData != false ) {
                IsAcquireData = other.IsAcquireData;
            }
            if( other.UseTimeProgram != false ) {
                UseTimeProgram = other.UseTimeProgram;
            }
            if( other.OutputsProfile != false ) {
                OutputsProfile = other.OutputsProfile;
            }
            if( other.MicroScanWidth00001Unit != 0 ) {
                MicroScanWidth00001Unit = other.MicroScanWidth00001Unit;
            }
            if( other.ThresholdIntensity != 0 ) {
                ThresholdIntensity = other.ThresholdIntensity;
            }
            if( other.NotUseCidGas != false ) {
                NotUseCidGas = other.NotUseCidGas;
            }
            if( other.NciIonizationMode != 0 ) {
                NciIonizationMode = other.NciIonizationMode;
            }
            if( other.SmartEiCiIonizationMode != 0 ) {
                SmartEiCiIonizationMode = other.SmartEiCiIonizationMode;
            }
            if( other.SimLoopTimeMsec != 0 ) {
                SimLoopTimeMsec = other.SimLoopTimeMsec;
            }
            if( other.MinDwellTimeUsec != 0 ) {
                MinDwellTimeUsec = other.MinDwellTimeUsec;
            }
            if( other.AcquisitionLineNumberForTwinLineMs != 0 ) {
                AcquisitionLineNumberForTwinLineMs = other.AcquisitionLineNumberForTwinLineMs;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom( pb::CodedInputStream input ) {
            uint tag;
            while( ( tag = input.ReadTag() ) != 0 ) {
                switch( tag ) {
                    default:
                        // Unknown tags are skipped and their data is not kept, so WriteTo will not
                        // reproduce them. This includes a known field number arriving with a
                        // different wire type, such as field 10 as a varint (tag 80).
                        input.SkipLastField();
                        break;
                    case 81: {
                        IonSourceTempCelsius = input.ReadDouble();
                        break;
                    }
                    case 161: {
                        InterfaceTempCelsius = input.ReadDouble();
                        break;
                    }
                    case 240: {
                        SolventCutTimeMsec = input.ReadUInt32();
                        break;
                    }
                    case 320: {
                        // Enum cases assign the backing field directly and cast the raw int. An
                        // unlisted number is kept as an undefined enum value rather than rejected.
                        detectorVoltageMode_ = (global::Calvetix.MIVILIA.DetectorVoltageMode) input.ReadEnum();
                        break;
                    }
                    case 401: {
                        AbsoluteDetectorVoltageKV = input.ReadDouble();
                        break;
                    }
                    case 481: {
                        RelativeDetectorVoltageKV = input.ReadDouble();
                        break;
                    }
                    case 560: {
                        IsAcquireData = input.ReadBool();
                        break;
                    }
                    case 640: {
                        UseTimeProgram = input.ReadBool();
                        break;
                    }
                    case 720: {
                        OutputsProfile = input.ReadBool();
                        break;
                    }
                    case 800: {
                        MicroScanWidth00001Unit = input.ReadUInt32();
                        break;
                    }
                    case 880: {
                        ThresholdIntensity = input.ReadUInt32();
                        break;
                    }
                    case 960: {
                        NotUseCidGas = input.ReadBool();
                        break;
                    }
                    case 1040: {
                        nciIonizationMode_ = (IonizationMode) input.ReadEnum();
                        break;
                    }
                    case 1080: {
                        smartEiCiIonizationMode_ = (IonizationMode) input.ReadEnum();
                        break;
                    }
                    case 1120: {
                        SimLoopTimeMsec = input.ReadUInt32();
                        break;
                    }
                    case 1200: {
                        MinDwellTimeUsec = input.ReadUInt32();
                        break;
                    }
                    case 1280: {
                        // Same direct cast for the acquisition line, field 160, tag 1280.
                        acquisitionLineNumberForTwinLineMs_ = (AcquisitionLineNumber) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
}
