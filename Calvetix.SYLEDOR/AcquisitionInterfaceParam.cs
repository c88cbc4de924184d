/*
 * Holds one set of interface acquisition settings as a Protocol Buffers message: three gas flows
 * with their enable flags, two integer temperatures and an ionization mode, with the wire format
 * written out by hand. Values leave through WriteTo, which SerializeToByteArray wraps, and come
 * back through Parser, whose ParseFrom fills a fresh instance via MergeFrom(CodedInputStream).
 * Fields holding 0, 0.0, false or enum value 0 are never written, and the size, hash and merge
 * logic skip them the same way. GetParameterDictionary lazily builds one static map from five of
 * the numeric settings to their ParameterRange limits. The GetParamID_ methods turn schema field
 * names into full names via this message's descriptor.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Calvetix.SYLEDOR.Parameter;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Calvetix.SYLEDOR
{
    public sealed class AcquisitionInterfaceParam : IMessage<AcquisitionInterfaceParam>, IMessage, IEquatable<AcquisitionInterfaceParam>, IDeepCloneable<AcquisitionInterfaceParam>
    {
        /// <summary>
        /// Static cache shared by every instance and caller; it stays null until the first
        /// GetParameterDictionary call fills it.
        /// </summary>
        static Dictionary<ParameterID,ParameterRange> _parameterDictionary = null;

        /// <summary>
        /// Each constant is a protobuf field number, and the wire tag is number shifted left by
        /// three plus the wire type, e.g. 10 &lt;&lt; 3 | 1 (fixed 64-bit) = 81, which is the tag
        /// WriteTo and MergeFrom use for this double.
        /// </summary>
        public const int NebulizingGasFlowLminFieldNumber = 10;
        private double nebulizingGasFlowLmin_;
        public const int UseDryingGasFlowFieldNumber = 20;
        private bool useDryingGasFlow_;
        public const int DryingGasFlowLminFieldNumber = 30;
        private double dryingGasFlowLmin_;
        public const int UseHeatingGasFlowFieldNumber = 40;
        private bool useHeatingGasFlow_;
        public const int HeatingGasFlowLminFieldNumber = 50;
        private double heatingGasFlowLmin_;
        public const int UseDesolvationTempFieldNumber = 60;
        private bool useDesolvationTemp_;
        public const int DesolvationTempCFieldNumber = 70;
        private int desolvationTempC_;
        public const int DlTempCFieldNumber = 80;
        private int dlTempC_;
        public const int IonizationModeFieldNumber = 120;
        private InterfaceType ionizationMode_;

        /// <summary>
        /// The factory yields an empty instance, and ParseFrom then fills it through
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly MessageParser<AcquisitionInterfaceParam> _parser = new MessageParser<AcquisitionInterfaceParam>(() => new AcquisitionInterfaceParam());

        public byte[] SerializeToByteArray()
        {
            using (var outputStream = new MemoryStream())
            {
                var codedOutputStream = new Google.Protobuf.CodedOutputStream(outputStream);
                WriteTo(codedOutputStream);
                codedOutputStream.Flush();
                // An instance whose fields all hold defaults writes zero bytes, so this throws
                // ArgumentNullException instead of returning an empty array.
                if (outputStream.ToArray().Length == 0)
                {
                    throw new ArgumentNullException();
                }
                return outputStream.ToArray();
            }
        }

        /// <summary>
        /// Fields absent from the bytes keep their defaults, and unrecognised fields are skipped
        /// and not kept.
        /// </summary>
        public static AcquisitionInterfaceParam ParseFromByteArray(byte[] bytes)
        {
            return AcquisitionInterfaceParam.Parser.ParseFrom(bytes);
        }

        internal static Dictionary<ParameterID, ParameterRange> GetParameterDictionary()
        {
            // Built on first use and then returned as the same instance, so later changes made by
            // a caller to the returned dictionary are seen by every other caller.
            if(_parameterDictionary == null)
            {
                _parameterDictionary = new Dictionary<ParameterID, ParameterRange>();
                // Only the three flows and two temperatures get entries; the enable flags and the
                // ionization mode have none, so indexing with their IDs throws
                // KeyNotFoundException. The fourth argument is true only for the two temperature
                // entries.
                _parameterDictionary.Add(ParameterID.NeblizerGasFlow
                    , new ParameterRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.NeblizerGasFlow)
                    , ParameterRanges.NebulizingGas_Lpermin, false, null));
                _parameterDictionary.Add(ParameterID.DryingGasFlow
                    , new ParameterRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DryingGasFlow)
                    , ParameterRanges.DryingGas_Lpermin, false, null));
                _parameterDictionary.Add(ParameterID.HeatingGasFlow
                    , new ParameterRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.HeatingGasFlow)
                    , ParameterRanges.HeatingGas_Lpermin, false, null));
                _parameterDictionary.Add(ParameterID.DesolvationTemp
                    , new ParameterRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DesolvationTemp)
                    , ParameterRanges.HeatingGasTemperature_C, true, null));
                _parameterDictionary.Add(ParameterID.DlTemp
                    , new ParameterRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DlTemp)
                    , ParameterRanges.DLTemperature_C, true, null));
            }

            return _parameterDictionary;
        }

        public static string GetParamID_IonizationMode()
        {
            // The name literals are plain strings checked only at runtime, so renaming a field in
            // the schema means changing the matching literal here.
            return ProtobufHelper.GetFullName(Descriptor, "ionization_mode");
        }
        public static string GetParamID_NebulizingGasFlow()
        {
            return ProtobufHelper.GetFullName(Descriptor, "nebulizing_gas_flow_lmin");
        }
        public static string GetParamID_UseDryingGasFlow()
        {
            return ProtobufHelper.GetFullName(Descriptor, "use_drying_gas_flow");
        }
        public static string GetParamID_DryingGasFlow()
        {
            return ProtobufHelper.GetFullName(Descriptor, "drying_gas_flow_lmin");
        }
        public static string GetParamID_UseHeatingGasFlow()
        {
            return ProtobufHelper.GetFullName(Descriptor, "use_heating_gas_flow");
        }
        public static string GetParamID_HeatingGasFlow()
        {
            return ProtobufHelper.GetFullName(Descriptor, "heating_gas_flow_lmin");
        }
        public static string GetParamID_UseDesolvationTemp()
        {
            return ProtobufHelper.GetFullName(Descriptor, "use_desolvation_temp");
        }
        public static string GetParamID_DesolvationTemp()
        {
            return ProtobufHelper.GetFullName(Descriptor, "desolvation_temp_C");
        }
        public static string GetParamID_DlTemp()
        {
            return ProtobufHelper.GetFullName(Descriptor, "dl_temp_C");
        }
        public static string GetParamID_DetectorVoltageMode()
        {
            return ProtobufHelper.GetFullName(Descriptor, "detector_voltage_mode");
        }

        [DebuggerNonUserCode]
        public static MessageParser<AcquisitionInterfaceParam> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            get { return SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[13]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AcquisitionInterfaceParam()
        {
        }

        [DebuggerNonUserCode]
        public AcquisitionInterfaceParam(AcquisitionInterfaceParam other) : this()
        {
            nebulizingGasFlowLmin_ = other.nebulizingGasFlowLmin_;
            useDryingGasFlow_ = other.useDryingGasFlow_;
            dryingGasFlowLmin_ = other.dryingGasFlowLmin_;
            useHeatingGasFlow_ = other.useHeatingGasFlow_;
            heatingGasFlowLmin_ = other.heatingGasFlowLmin_;
            useDesolvationTemp_ = other.useDesolvationTemp_;
            desolvationTempC_ = other.desolvationTempC_;
            dlTempC_ = other.dlTempC_;
            ionizationMode_ = other.ionizationMode_;
        }

        [DebuggerNonUserCode]
        public AcquisitionInterfaceParam Clone()
        {
            return new AcquisitionInterfaceParam(this);
        }

        [DebuggerNonUserCode]
        public double NebulizingGasFlowLmin
        {
            get { return nebulizingGasFlowLmin_; }
            set { nebulizingGasFlowLmin_ = value; }
        }

        [DebuggerNonUserCode]
        public bool UseDryingGasFlow
        {
            get { return useDryingGasFlow_; }
            set { useDryingGasFlow_ = value; }
        }

        [DebuggerNonUserCode]
        public double DryingGasFlowLmin
        {
            get { return dryingGasFlowLmin_; }
            set { dryingGasFlowLmin_ = value; }
        }

        [DebuggerNonUserCode]
        public bool UseHeatingGasFlow
        {
            get { return useHeatingGasFlow_; }
            set { useHeatingGasFlow_ = value; }
        }

        [DebuggerNonUserCode]
        public double HeatingGasFlowLmin
        {
            get { return heatingGasFlowLmin_; }
            set { heatingGasFlowLmin_ = value; }
        }

        [DebuggerNonUserCode]
        public bool UseDesolvationTemp
        {
            get { return useDesolvationTemp_; }
            set { useDesolvationTemp_ = value; }
        }

        [DebuggerNonUserCode]
        public int DesolvationTempC
        {
            get { return desolvationTempC_; }
            set { desolvationTempC_ = value; }
        }

        [DebuggerNonUserCode]
        public int DlTempC
        {
            get { return dlTempC_; }
            set { dlTempC_ = value; }
        }

        [DebuggerNonUserCode]
        public InterfaceType IonizationMode
        {
            get { return ionizationMode_; }
            set { ionizationMode_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AcquisitionInterfaceParam);
        }

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionInterfaceParam other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (NebulizingGasFlowLmin != other.NebulizingGasFlowLmin) return false;
            if (UseDryingGasFlow != other.UseDryingGasFlow) return false;
            if (DryingGasFlowLmin != other.DryingGasFlowLmin) return false;
            if (UseHeatingGasFlow != other.UseHeatingGasFlow) return false;
            if (HeatingGasFlowLmin != other.HeatingGasFlowLmin) return false;
            if (UseDesolvationTemp != other.UseDesolvationTemp) return false;
            if (DesolvationTempC != other.DesolvationTempC) return false;
            if (DlTempC != other.DlTempC) return false;
            if (IonizationMode != other.IonizationMode) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in only non-default fields, so default fields add nothing,
            // matching how Equals and the wire format treat them. Two equal instances therefore
            // always hash alike.
            int hash = 1;
            if (NebulizingGasFlowLmin != 0D) hash ^= NebulizingGasFlowLmin.GetHashCode();
            if (UseDryingGasFlow != false) hash ^= UseDryingGasFlow.GetHashCode();
            if (DryingGasFlowLmin != 0D) hash ^= DryingGasFlowLmin.GetHashCode();
            if (UseHeatingGasFlow != false) hash ^= UseHeatingGasFlow.GetHashCode();
            if (HeatingGasFlowLmin != 0D) hash ^= HeatingGasFlowLmin.GetHashCode();
            if (UseDesolvationTemp != false) hash ^= UseDesolvationTemp.GetHashCode();
            if (DesolvationTempC != 0) hash ^= DesolvationTempC.GetHashCode();
            if (DlTempC != 0) hash ^= DlTempC.GetHashCode();
            if (IonizationMode != 0) hash ^= IonizationMode.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            // Renders the message as JSON text through the library's diagnostic formatter.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Writes fields in ascending field-number order, tag bytes first and then the value,
            // skipping any that hold a default.
            if (NebulizingGasFlowLmin != 0D)
            {
                output.WriteRawTag(81);
                output.WriteDouble(NebulizingGasFlowLmin);
            }
            if (UseDryingGasFlow != false)
            {
                // Raw tags are the varint bytes of the tag: 20 << 3 | 0 = 160 needs two bytes, low
                // seven bits 32 with the continuation bit (160) and then 1.
                output.WriteRawTag(160, 1);
                output.WriteBool(UseDryingGasFlow);
            }
            if (DryingGasFlowLmin != 0D)
            {
                output.WriteRawTag(241, 1);
                output.WriteDouble(DryingGasFlowLmin);
            }
            if (UseHeatingGasFlow != false)
            {
                output.WriteRawTag(192, 2);
                output.WriteBool(UseHeatingGasFlow);
            }
            if (HeatingGasFlowLmin != 0D)
            {
                output.WriteRawTag(145, 3);
                output.WriteDouble(HeatingGasFlowLmin);
            }
            if (UseDesolvationTemp != false)
            {
                output.WriteRawTag(224, 3);
                output.WriteBool(UseDesolvationTemp);
            }
            if (DesolvationTempC != 0)
            {
                output.WriteRawTag(176, 4);
                // A negative Int32 is sign-extended, so it takes ten bytes on the wire.
                output.WriteInt32(DesolvationTempC);
            }
            if (DlTempC != 0)
            {
                output.WriteRawTag(128, 5);
                output.WriteInt32(DlTempC);
            }
            if (IonizationMode != 0)
            {
                output.WriteRawTag(192, 7);
                // The enum goes out as its underlying integer, so enum value 0 is never written
                // and reads back as 0.
                output.WriteEnum((int)IonizationMode);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // Must count exactly what WriteTo emits: each term is tag bytes plus value bytes, e.g.
            // a double is 8 bytes and a bool 1.
            int size = 0;
            if (NebulizingGasFlowLmin != 0D)
            {
                size += 1 + 8;
            }
            if (UseDryingGasFlow != false)
            {
                size += 2 + 1;
            }
            if (DryingGasFlowLmin != 0D)
            {
                size += 2 + 8;
            }
            if (UseHeatingGasFlow != false)
            {
                size += 2 + 1;
            }
            if (HeatingGasFlowLmin != 0D)
            {
                size += 2 + 8;
            }
            if (UseDesolvationTemp != false)
            {
                size += 2 + 1;
            }
            if (DesolvationTempC != 0)
            {
                // For example 250 needs a two-byte varint, so this field adds 2 + 2 = 4.
                size += 2 + CodedOutputStream.ComputeInt32Size(DesolvationTempC);
            }
            if (DlTempC != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(DlTempC);
            }
            if (IonizationMode != 0)
            {
                size += 2 + CodedOutputStream.ComputeEnumSize((int)IonizationMode);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionInterfaceParam other)
        {
            // A null source leaves this instance untouched.
            if (other == null)
            {
                return;
            }
            // Only non-default source values overwrite, so a merge can never reset a field here
            // back to 0 or false.
            if (other.NebulizingGasFlowLmin != 0D)
            {
                NebulizingGasFlowLmin = other.NebulizingGasFlowLmin;
            }
            if (other.UseDryingGasFlow != false)
            {
                UseDryingGasFlow = other.UseDryingGasFlow;
            }
            if (other.DryingGasFlowLmin != 0D)
            {
                DryingGasFlowLmin = other.DryingGasFlowLmin;
            }
            if (other.UseHeatingGasFlow != false)
            {
                UseHeatingGasFlow = other.UseHeatingGasFlow;
            }
            if (other.HeatingGasFlowLmin != 0D)
            {
                HeatingGasFlowLmin = other.HeatingGasFlowLmin;
            }
            if (other.UseDesolvationTemp != false)
            {
                UseDesolvationTemp = other.UseDesolvationTemp;
            }
            if (other.DesolvationTempC != 0)
            {
                DesolvationTempC = other.DesolvationTempC;
            }
            if (other.DlTempC != 0)
            {
                DlTempC = other.DlTempC;
            }
            if (other.IonizationMode != 0)
            {
                IonizationMode = other.IonizationMode;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop; a repeated field keeps
            // its last value.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags, including a known field number sent with another wire type,
                    // are skipped and dropped.
                    default:
                        input.SkipLastField();
                        break;
                    case 81:
                        NebulizingGasFlowLmin = input.ReadDouble();
                        break;
                    case 160:
                        UseDryingGasFlow = input.ReadBool();
                        break;
                    case 241:
                        DryingGasFlowLmin = input.ReadDouble();
                        break;
                    case 320:
                        UseHeatingGasFlow = input.ReadBool();
                        break;
                    case 401:
                        HeatingGasFlowLmin = input.ReadDouble();
                        break;
                    case 480:
                        UseDesolvationTemp = input.ReadBool();
                        break;
                    case 560:
                        DesolvationTempC = input.ReadInt32();
                        break;
                    case 640:
                        DlTempC = input.ReadInt32();
                        break;
                    case 960:
                        // Writes the backing field directly, which has the same effect as the
                        // property setter; an integer outside the enum's named values is stored as
                        // it is.
                        ionizationMode_ = (InterfaceType)input.ReadEnum();
                        break;
                }
            }
        }
    }
}
