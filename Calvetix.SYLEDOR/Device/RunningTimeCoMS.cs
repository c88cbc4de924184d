/*
 * Holds one record of cumulative device counters (minutes of on-time for several units, on and
 * switch counts, and accumulated gas flow totals in litres, per its field comments) and converts
 * it to and from the Protocol Buffers binary format. Each value lives in a private field behind a
 * plain property. The copy constructor, Equals, GetHashCode, WriteTo, CalculateSize and both
 * MergeFrom overloads each go through the same twenty fields in ascending field-number order.
 * Parsing goes through Parser, which builds an empty instance and fills it with
 * MergeFrom(CodedInputStream). A field holding zero counts as unset: it is not written, hashed or
 * merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR.Device {

    /// <summary>
    ///積算回転時間
    /// </summary>
    public sealed class RunningTimeCoMS : pb::IMessage<RunningTimeCoMS> {
        /// <summary>
        /// One shared parser for all callers. Its factory lambda returns a fresh empty instance for
        /// every parse, so every field starts at zero before MergeFrom(CodedInputStream) fills in
        /// whatever the input carries.
        /// </summary>
        private static readonly pb::MessageParser<RunningTimeCoMS> _parser = new pb::MessageParser<RunningTimeCoMS>(() => new RunningTimeCoMS());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<RunningTimeCoMS> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // The descriptor is found by position, as index 4 in the message list of
          // SYLEDORFirmwareTuningParameterReflection's file descriptor. This works only while that
          // list keeps this type at that index.
          get { return global::Calvetix.SYLEDOR.Device.SYLEDORFirmwareTuningParameterReflection.Descriptor.MessageTypes[4]; }
        }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Explicit interface member that forwards to the static Descriptor, so code holding
            // only an IMessage reaches the same descriptor object.
            get { return Descriptor; }
          }
    
        /// <summary>
        /// Leaves every field at 0 or 0F, the same state as a message whose fields are all absent
        /// on the wire, so a new instance serializes to zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RunningTimeCoMS() {
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RunningTimeCoMS(RunningTimeCoMS other) : this() {
          // All twenty fields are uint or float value types, so plain assignment gives the new
          // instance its own values. Later changes to either object do not show in the other.
          totalOperationTimeMin_ = other.totalOperationTimeMin_;
          rPOperationTimeMin_ = other.rPOperationTimeMin_;
          rPFilterOperationTimeMin_ = other.rPFilterOperationTimeMin_;
          rPOilOperationTimeMin_ = other.rPOilOperationTimeMin_;
          tMPOperationTimeMin_ = other.tMPOperationTimeMin_;
          iGOperationTimeMin_ = other.iGOperationTimeMin_;
          heatingGasHeaterOperationTimeMin_ = other.heatingGasHeaterOperationTimeMin_;
          dLOperationTimeMin_ = other.dLOperationTimeMin_;
          heatingGasHeaterOnCount_ = other.heatingGasHeaterOnCount_;
          dLOnCount_ = other.dLOnCount_;
          detectorOperationTimeMin_ = other.detectorOperationTimeMin_;
          standardSampleOperationTimeMin_ = other.standardSampleOperationTimeMin_;
          probePolaritySwitchCount_ = other.probePolaritySwitchCount_;
          conversionDinodePolaritySwitchCount_ = other.conversionDinodePolaritySwitchCount_;
          detectorProtectCount_ = other.detectorProtectCount_;
          detectorSaturationCount_ = other.detectorSaturationCount_;
          dLDisconnectCount_ = other.dLDisconnectCount_;
          neblizerGasFlowTotalL_ = other.neblizerGasFlowTotalL_;
          dryingGasFlowTotalL_ = other.dryingGasFlowTotalL_;
          heatingGasFlowTotalL_ = other.heatingGasFlowTotalL_;
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RunningTimeCoMS Clone() {
          // Goes through the copy constructor. With no reference-typed fields, the clone shares
          // nothing with the source.
          return new RunningTimeCoMS(this);
        }
        /// <summary>Field number for the "TotalOperationTimeMin" field.</summary>
        public const int TotalOperationTimeMinFieldNumber = 10;
        /// <summary>
        /// Backing store for field 10. It starts at 0, and WriteTo treats 0 as absent, so a stored
        /// 0 and a value that was never set cannot be told apart once serialized.
        /// </summary>
        private uint totalOperationTimeMin_;
        /// <summary>
        ///TMP+RP ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint TotalOperationTimeMin {
          get { return totalOperationTimeMin_; }
          set {
            // The setter takes any uint without checks. Setting 0 drops the field from WriteTo
            // output and from GetHashCode, and a later MergeFrom from this instance will not copy
            // it.
            totalOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "RPOperationTimeMin" field.</summary>
        public const int RPOperationTimeMinFieldNumber = 20;
        private uint rPOperationTimeMin_;
        /// <summary>
        ///RP ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint RPOperationTimeMin {
          get { return rPOperationTimeMin_; }
          set {
            rPOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "RPFilterOperationTimeMin" field.</summary>
        public const int RPFilterOperationTimeMinFieldNumber = 30;
        private uint rPFilterOperationTimeMin_;
        /// <summary>
        ///RP_FR ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint RPFilterOperationTimeMin {
          get { return rPFilterOperationTimeMin_; }
          set {
            rPFilterOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "RPOilOperationTimeMin" field.</summary>
        public const int RPOilOperationTimeMinFieldNumber = 40;
        private uint rPOilOperationTimeMin_;
        /// <summary>
        ///RP_OIL ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint RPOilOperationTimeMin {
          get { return rPOilOperationTimeMin_; }
          set {
            rPOilOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "TMPOperationTimeMin" field.</summary>
        public const int TMPOperationTimeMinFieldNumber = 50;
        private uint tMPOperationTimeMin_;
        /// <summary>
        ///TMP ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint TMPOperationTimeMin {
          get { return tMPOperationTimeMin_; }
          set {
            tMPOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "IGOperationTimeMin" field.</summary>
        public const int IGOperationTimeMinFieldNumber = 60;
        private uint iGOperationTimeMin_;
        /// <summary>
        ///IG ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint IGOperationTimeMin {
          get { return iGOperationTimeMin_; }
          set {
            iGOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "HeatingGasHeaterOperationTimeMin" field.</summary>
        public const int HeatingGasHeaterOperationTimeMinFieldNumber = 80;
        private uint heatingGasHeaterOperationTimeMin_;
        /// <summary>
        ///HEATING_GAS_HEATER ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint HeatingGasHeaterOperationTimeMin {
          get { return heatingGasHeaterOperationTimeMin_; }
          set {
            heatingGasHeaterOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "DLOperationTimeMin" field.</summary>
        public const int DLOperationTimeMinFieldNumber = 90;
        private uint dLOperationTimeMin_;
        /// <summary>
        ///DL ON時間(min）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DLOperationTimeMin {
          get { return dLOperationTimeMin_; }
          set {
            dLOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "HeatingGasHeaterOnCount" field.</summary>
        public const int HeatingGasHeaterOnCountFieldNumber = 110;
        /// <summary>
        /// Backing store for field 110. The numbering jumps from 90 to 110 here, so no field uses
        /// 100, and a tag for 100 falls to the default branch when parsing.
        /// </summary>
        private uint heatingGasHeaterOnCount_;
        /// <summary>
        ///HEATING_GAS_HEATER ON回数[回]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint HeatingGasHeaterOnCount {
          get { return heatingGasHeaterOnCount_; }
          set {
            heatingGasHeaterOnCount_ = value;
          }
        }
    
        /// <summary>Field number for the "DLOnCount" field.</summary>
        public const int DLOnCountFieldNumber = 120;
        private uint dLOnCount_;
        /// <summary>
        ///DL ON回数[回]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DLOnCount {
          get { return dLOnCount_; }
          set {
            dLOnCount_ = value;
          }
        }
    
        /// <summary>Field number for the "DetectorOperationTimeMin" field.</summary>
        public const int DetectorOperationTimeMinFieldNumber = 130;
        private uint detectorOperationTimeMin_;
        /// <summary>
        ///Detector電源ON 時間[min]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DetectorOperationTimeMin {
          get { return detectorOperationTimeMin_; }
          set {
            detectorOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "StandardSampleOperationTimeMin" field.</summary>
        public const int StandardSampleOperationTimeMinFieldNumber = 140;
        private uint standardSampleOperationTimeMin_;
        /// <summary>
        ///標準試料積算イオン検出時間[min]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint StandardSampleOperationTimeMin {
          get { return standardSampleOperationTimeMin_; }
          set {
            standardSampleOperationTimeMin_ = value;
          }
        }
    
        /// <summary>Field number for the "ProbePolaritySwitchCount" field.</summary>
        public const int ProbePolaritySwitchCountFieldNumber = 150;
        private uint probePolaritySwitchCount_;
        /// <summary>
        ///Probe極性切り替え回数
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ProbePolaritySwitchCount {
          get { return probePolaritySwitchCount_; }
          set {
            probePolaritySwitchCount_ = value;
          }
        }
    
        /// <summary>Field number for the "ConversionDinodePolaritySwitchCount" field.</summary>
        public const int ConversionDinodePolaritySwitchCountFieldNumber = 170;
        /// <summary>
        /// Backing store for field 170. Field numbers go from 150 straight to 170, so 160 has no
        /// case in MergeFrom(CodedInputStream) and is skipped if received.
        /// </summary>
        private uint conversionDinodePolaritySwitchCount_;
        /// <summary>
        ///ConversionDinode極性切り替え回数
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ConversionDinodePolaritySwitchCount {
          get { return conversionDinodePolaritySwitchCount_; }
          set {
            conversionDinodePolaritySwitchCount_ = value;
          }
        }
    
        /// <summary>Field number for the "DetectorProtectCount" field.</summary>
        public const int DetectorProtectCountFieldNumber = 180;
        private uint detectorProtectCount_;
        /// <summary>
        ///Detector ProtectionのOnへの遷移回数カウンタ
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DetectorProtectCount {
          get { return detectorProtectCount_; }
          set {
            detectorProtectCount_ = value;
          }
        }
    
        /// <summary>Field number for the "DetectorSaturationCount" field.</summary>
        public const int DetectorSaturationCountFieldNumber = 190;
        private uint detectorSaturationCount_;
        /// <summary>
        ///Detector  Saturation のOnへの遷移回数カウンタ
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DetectorSaturationCount {
          get { return detectorSaturationCount_; }
          set {
            detectorSaturationCount_ = value;
          }
        }
    
        /// <summary>Field number for the "DLDisconnectCount" field.</summary>
        public const int DLDisconnectCountFieldNumber = 200;
        private uint dLDisconnectCount_;
        /// <summary>
        ///Detector Filament断線回数[回]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DLDisconnectCount {
          get { return dLDisconnectCount_; }
          set {
            dLDisconnectCount_ = value;
          }
        }
    
        /// <summary>Field number for the "NeblizerGasFlowTotalL" field.</summary>
        public const int NeblizerGasFlowTotalLFieldNumber = 210;
        /// <summary>
        /// The float fields use wire type 5 (fixed 32-bit), so each value always takes four bytes
        /// whatever its size, unlike the varint uint fields above.
        /// </summary>
        private float neblizerGasFlowTotalL_;
        /// <summary>
        ///Neblizer Gas 積算流量[L]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float NeblizerGasFlowTotalL {
          get { return neblizerGasFlowTotalL_; }
          set {
            // Any float is accepted, including negative values. Only a value equal to 0F is left
            // out when writing.
            neblizerGasFlowTotalL_ = value;
          }
        }
    
        /// <summary>Field number for the "DryingGasFlowTotalL" field.</summary>
        public const int DryingGasFlowTotalLFieldNumber = 220;
        private float dryingGasFlowTotalL_;
        /// <summary>
        ///Drying Gas 積算流量[L]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float DryingGasFlowTotalL {
          get { return dryingGasFlowTotalL_; }
          set {
            dryingGasFlowTotalL_ = value;
          }
        }
    
        /// <summary>Field number for the "HeatingGasFlowTotalL" field.</summary>
        public const int HeatingGasFlowTotalLFieldNumber = 230;
        private float heatingGasFlowTotalL_;
        /// <summary>
        ///Heating Gas 積算流量[L]
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float HeatingGasFlowTotalL {
          get { return heatingGasFlowTotalL_; }
          set {
            heatingGasFlowTotalL_ = value;
          }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // The as cast gives null for an object of any other type, and the typed overload returns
          // false for null. So comparing with a different type is false rather than an exception.
          return Equals(other as RunningTimeCoMS);
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RunningTimeCoMS other) {
          // A null argument is never equal, even though this instance may hold all-zero fields.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          // Same-reference shortcut that skips the twenty field comparisons.
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares every field, zeros included, and returns at the first mismatch. Float fields
          // compare by numeric value with !=, so 0F and -0F count as equal here.
          if (TotalOperationTimeMin != other.TotalOperationTimeMin) return false;
          if (RPOperationTimeMin != other.RPOperationTimeMin) return false;
          if (RPFilterOperationTimeMin != other.RPFilterOperationTimeMin) return false;
          if (RPOilOperationTimeMin != other.RPOilOperationTimeMin) return false;
          if (TMPOperationTimeMin != other.TMPOperationTimeMin) return false;
          if (IGOperationTimeMin != other.IGOperationTimeMin) return false;
          if (HeatingGasHeaterOperationTimeMin != other.HeatingGasHeaterOperationTimeMin) return false;
          if (DLOperationTimeMin != other.DLOperationTimeMin) return false;
          if (HeatingGasHeaterOnCount != other.HeatingGasHeaterOnCount) return false;
          if (DLOnCount != other.DLOnCount) return false;
          if (DetectorOperationTimeMin != other.DetectorOperationTimeMin) return false;
          if (StandardSampleOperationTimeMin != other.StandardSampleOperationTimeMin) return false;
          if (ProbePolaritySwitchCount != other.ProbePolaritySwitchCount) return false;
          if (ConversionDinodePolaritySwitchCount != other.ConversionDinodePolaritySwitchCount) return false;
          if (DetectorProtectCount != other.DetectorProtectCount) return false;
          if (DetectorSaturationCount != other.DetectorSaturationCount) return false;
          if (DLDisconnectCount != other.DLDisconnectCount) return false;
          if (NeblizerGasFlowTotalL != other.NeblizerGasFlowTotalL) return false;
          if (DryingGasFlowTotalL != other.DryingGasFlowTotalL) return false;
          if (HeatingGasFlowTotalL != other.HeatingGasFlowTotalL) return false;
          return true;
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1 and XORs in the hash of each nonzero field, so an all-zero instance hashes
          // to 1. Since uint.GetHashCode returns the value itself, TotalOperationTimeMin = 5 alone
          // and RPOperationTimeMin = 5 alone give the same hash. That only means a collision,
          // because Equals still tells them apart.
          int hash = 1;
          if (TotalOperationTimeMin != 0) hash ^= TotalOperationTimeMin.GetHashCode();
          if (RPOperationTimeMin != 0) hash ^= RPOperationTimeMin.GetHashCode();
          if (RPFilterOperationTimeMin != 0) hash ^= RPFilterOperationTimeMin.GetHashCode();
          if (RPOilOperationTimeMin != 0) hash ^= RPOilOperationTimeMin.GetHashCode();
          if (TMPOperationTimeMin != 0) hash ^= TMPOperationTimeMin.GetHashCode();
          if (IGOperationTimeMin != 0) hash ^= IGOperationTimeMin.GetHashCode();
          if (HeatingGasHeaterOperationTimeMin != 0) hash ^= HeatingGasHeaterOperationTimeMin.GetHashCode();
          if (DLOperationTimeMin != 0) hash ^= DLOperationTimeMin.GetHashCode();
          if (HeatingGasHeaterOnCount != 0) hash ^= HeatingGasHeaterOnCount.GetHashCode();
          if (DLOnCount != 0) hash ^= DLOnCount.GetHashCode();
          if (DetectorOperationTimeMin != 0) hash ^= DetectorOperationTimeMin.GetHashCode();
          if (StandardSampleOperationTimeMin != 0) hash ^= StandardSampleOperationTimeMin.GetHashCode();
          if (ProbePolaritySwitchCount != 0) hash ^= ProbePolaritySwitchCount.GetHashCode();
          if (ConversionDinodePolaritySwitchCount != 0) hash ^= ConversionDinodePolaritySwitchCount.GetHashCode();
          if (DetectorProtectCount != 0) hash ^= DetectorProtectCount.GetHashCode();
          if (DetectorSaturationCount != 0) hash ^= DetectorSaturationCount.GetHashCode();
          if (DLDisconnectCount != 0) hash ^= DLDisconnectCount.GetHashCode();
          if (NeblizerGasFlowTotalL != 0F) hash ^= NeblizerGasFlowTotalL.GetHashCode();
          if (DryingGasFlowTotalL != 0F) hash ^= DryingGasFlowTotalL.GetHashCode();
          if (HeatingGasFlowTotalL != 0F) hash ^= HeatingGasFlowTotalL.GetHashCode();
          // Skipping zero fields in the hash keeps it in line with Equals: two instances with
          // equal fields always reach this line with the same value.
          return hash;
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Renders the message as JSON text through the library formatter. This is meant for logs
          // and debugging, not for the binary wire format that WriteTo produces.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Writes only nonzero fields, in ascending field-number order. Each starts with its tag
          // (field number << 3 | wire type) as varint bytes. Field 10 fits in one byte: 10 << 3 |
          // 0 = 80. For example, TotalOperationTimeMin = 300 writes 80, then 172 (300 & 127 = 44,
          // plus the continuation bit 128), then 2 (300 >> 7).
          if (TotalOperationTimeMin != 0) {
            output.WriteRawTag(80);
            // WriteUInt32 writes the value as a varint of 1 to 5 bytes, depending on its size.
            output.WriteUInt32(TotalOperationTimeMin);
          }
          if (RPOperationTimeMin != 0) {
            // Field 20 gives tag 160, which needs two varint bytes: the low seven bits 0x20 with
            // the continuation bit set give 160, then 160 >> 7 = 1.
            output.WriteRawTag(160, 1);
            output.WriteUInt32(RPOperationTimeMin);
          }
          if (RPFilterOperationTimeMin != 0) {
            output.WriteRawTag(240, 1);
            output.WriteUInt32(RPFilterOperationTimeMin);
          }
          if (RPOilOperationTimeMin != 0) {
            // Field 40 gives 40 << 3 = 320. 320 & 127 = 64, plus the continuation bit, gives 192,
            // and 320 >> 7 gives 2.
            output.WriteRawTag(192, 2);
            output.WriteUInt32(RPOilOperationTimeMin);
          }
          if (TMPOperationTimeMin != 0) {
            output.WriteRawTag(144, 3);
            output.WriteUInt32(TMPOperationTimeMin);
          }
          if (IGOperationTimeMin != 0) {
            output.WriteRawTag(224, 3);
            output.WriteUInt32(IGOperationTimeMin);
          }
          if (HeatingGasHeaterOperationTimeMin != 0) {
            output.WriteRawTag(128, 5);
            output.WriteUInt32(HeatingGasHeaterOperationTimeMin);
          }
          if (DLOperationTimeMin != 0) {
            output.WriteRawTag(208, 5);
            output.WriteUInt32(DLOperationTimeMin);
          }
          if (HeatingGasHeaterOnCount != 0) {
            output.WriteRawTag(240, 6);
            output.WriteUInt32(HeatingGasHeaterOnCount);
          }
          if (DLOnCount != 0) {
            output.WriteRawTag(192, 7);
            output.WriteUInt32(DLOnCount);
          }
          if (DetectorOperationTimeMin != 0) {
            output.WriteRawTag(144, 8);
            output.WriteUInt32(DetectorOperationTimeMin);
          }
          if (StandardSampleOperationTimeMin != 0) {
            output.WriteRawTag(224, 8);
            output.WriteUInt32(StandardSampleOperationTimeMin);
          }
          if (ProbePolaritySwitchCount != 0) {
            output.WriteRawTag(176, 9);
            output.WriteUInt32(ProbePolaritySwitchCount);
          }
          if (ConversionDinodePolaritySwitchCount != 0) {
            output.WriteRawTag(208, 10);
            output.WriteUInt32(ConversionDinodePolaritySwitchCount);
          }
          if (DetectorProtectCount != 0) {
            output.WriteRawTag(160, 11);
            output.WriteUInt32(DetectorProtectCount);
          }
          if (DetectorSaturationCount != 0) {
            output.WriteRawTag(240, 11);
            output.WriteUInt32(DetectorSaturationCount);
          }
          if (DLDisconnectCount != 0) {
            output.WriteRawTag(192, 12);
            output.WriteUInt32(DLDisconnectCount);
          }
          if (NeblizerGasFlowTotalL != 0F) {
            // Field 210 with wire type 5 gives 210 << 3 | 5 = 1685. Its low seven bits are 21,
            // plus the continuation bit, giving 149, and 1685 >> 7 gives 13. WriteFloat then
            // writes the four bytes of the value in little-endian order.
            output.WriteRawTag(149, 13);
            output.WriteFloat(NeblizerGasFlowTotalL);
          }
          if (DryingGasFlowTotalL != 0F) {
            output.WriteRawTag(229, 13);
            output.WriteFloat(DryingGasFlowTotalL);
          }
          if (HeatingGasFlowTotalL != 0F) {
            // Last and highest field: 230 << 3 | 5 = 1845, written as 181 and 14.
            output.WriteRawTag(181, 14);
            output.WriteFloat(HeatingGasFlowTotalL);
          }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Must match WriteTo field for field, because a buffer sized from this result must hold
          // exactly what WriteTo writes. Each nonzero varint field adds its tag length plus the
          // varint length of its value. For example, TotalOperationTimeMin = 300 adds 1 tag byte
          // plus 2 value bytes, giving 3.
          int size = 0;
          if (TotalOperationTimeMin != 0) {
            // One tag byte, because tag 80 is below 128.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalOperationTimeMin);
          }
          if (RPOperationTimeMin != 0) {
            // Two tag bytes, matching the 160, 1 pair that WriteTo writes. All the other uint
            // fields use the same 2.
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RPOperationTimeMin);
          }
          if (RPFilterOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RPFilterOperationTimeMin);
          }
          if (RPOilOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RPOilOperationTimeMin);
          }
          if (TMPOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TMPOperationTimeMin);
          }
          if (IGOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IGOperationTimeMin);
          }
          if (HeatingGasHeaterOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGasHeaterOperationTimeMin);
          }
          if (DLOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DLOperationTimeMin);
          }
          if (HeatingGasHeaterOnCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HeatingGasHeaterOnCount);
          }
          if (DLOnCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DLOnCount);
          }
          if (DetectorOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorOperationTimeMin);
          }
          if (StandardSampleOperationTimeMin != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StandardSampleOperationTimeMin);
          }
          if (ProbePolaritySwitchCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ProbePolaritySwitchCount);
          }
          if (ConversionDinodePolaritySwitchCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ConversionDinodePolaritySwitchCount);
          }
          if (DetectorProtectCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorProtectCount);
          }
          if (DetectorSaturationCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DetectorSaturationCount);
          }
          if (DLDisconnectCount != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DLDisconnectCount);
          }
          if (NeblizerGasFlowTotalL != 0F) {
            // Two tag bytes plus a fixed four-byte float, written as 5 + 1 = 6 bytes whatever the
            // value.
            size += 5 + 1;
          }
          if (DryingGasFlowTotalL != 0F) {
            size += 5 + 1;
          }
          if (HeatingGasFlowTotalL != 0F) {
            size += 5 + 1;
          }
          // An instance with every field at zero returns 0 here, and WriteTo writes nothing for
          // it.
          return size;
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RunningTimeCoMS other) {
          // A null source does nothing instead of throwing.
          if (other == null) {
            return;
          }
          // Copies only nonzero source values, and it replaces them rather than adding them. So
          // merging can never reset a field to zero: with target 120 and source 0 the target stays
          // 120, and with source 45 it becomes 45.
          if (other.TotalOperationTimeMin != 0) {
            TotalOperationTimeMin = other.TotalOperationTimeMin;
          }
          if (other.RPOperationTimeMin != 0) {
            RPOperationTimeMin = other.RPOperationTimeMin;
          }
          if (other.RPFilterOperationTimeMin != 0) {
            RPFilterOperationTimeMin = other.RPFilterOperationTimeMin;
          }
          if (other.RPOilOperationTimeMin != 0) {
            RPOilOperationTimeMin = other.RPOilOperationTimeMin;
          }
          if (other.TMPOperationTimeMin != 0) {
            TMPOperationTimeMin = other.TMPOperationTimeMin;
          }
          if (other.IGOperationTimeMin != 0) {
            IGOperationTimeMin = other.IGOperationTimeMin;
          }
          if (other.HeatingGasHeaterOperationTimeMin != 0) {
            HeatingGasHeaterOperationTimeMin = other.HeatingGasHeaterOperationTimeMin;
          }
          if (other.DLOperationTimeMin != 0) {
            DLOperationTimeMin = other.DLOperationTimeMin;
          }
          if (other.HeatingGasHeaterOnCount != 0) {
            HeatingGasHeaterOnCount = other.HeatingGasHeaterOnCount;
          }
          if (other.DLOnCount != 0) {
            DLOnCount = other.DLOnCount;
          }
          if (other.DetectorOperationTimeMin != 0) {
            DetectorOperationTimeMin = other.DetectorOperationTimeMin;
          }
          if (other.StandardSampleOperationTimeMin != 0) {
            StandardSampleOperationTimeMin = other.StandardSampleOperationTimeMin;
          }
          if (other.ProbePolaritySwitchCount != 0) {
            ProbePolaritySwitchCount = other.ProbePolaritySwitchCount;
          }
          if (other.ConversionDinodePolaritySwitchCount != 0) {
            ConversionDinodePolaritySwitchCount = other.ConversionDinodePolaritySwitchCount;
          }
          if (other.DetectorProtectCount != 0) {
            DetectorProtectCount = other.DetectorProtectCount;
          }
          if (other.DetectorSaturationCount != 0) {
            DetectorSaturationCount = other.DetectorSaturationCount;
          }
          if (other.DLDisconnectCount != 0) {
            DLDisconnectCount = other.DLDisconnectCount;
          }
          // Float fields follow the same rule: a source value of 0F leaves the target's flow total
          // unchanged.
          if (other.NeblizerGasFlowTotalL != 0F) {
            NeblizerGasFlowTotalL = other.NeblizerGasFlowTotalL;
          }
          if (other.DryingGasFlowTotalL != 0F) {
            DryingGasFlowTotalL = other.DryingGasFlowTotalL;
          }
          if (other.HeatingGasFlowTotalL != 0F) {
            HeatingGasFlowTotalL = other.HeatingGasFlowTotalL;
          }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // ReadTag returns 0 at the end of the input, which ends the loop. Each tag is the whole
          // varint (field << 3 | wire type), so the case labels are field number times eight for
          // the uint fields and times eight plus five for the float fields.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Tags this type does not list fall here, and so do listed field numbers that
                // arrive with a different wire type. They are skipped and not stored, so the rest
                // of the message still parses.
                input.SkipLastField();
                break;
              case 80: {
                // If the same field appears more than once in the stream, each read overwrites the
                // last, so the final occurrence wins. A value of 0 read here is stored as 0.
                TotalOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 160: {
                // 160 = 20 << 3, the integer form of the two bytes 160, 1 that WriteTo writes for
                // this field.
                RPOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 240: {
                RPFilterOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 320: {
                // 320 = 40 << 3 with wire type 0, which is how the bytes 192, 2 from WriteTo
                // decode.
                RPOilOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 400: {
                TMPOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 480: {
                IGOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 640: {
                HeatingGasHeaterOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 720: {
                DLOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 880: {
                HeatingGasHeaterOnCount = input.ReadUInt32();
                break;
              }
              case 960: {
                DLOnCount = input.ReadUInt32();
                break;
              }
              case 1040: {
                DetectorOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 1120: {
                StandardSampleOperationTimeMin = input.ReadUInt32();
                break;
              }
              case 1200: {
                ProbePolaritySwitchCount = input.ReadUInt32();
                break;
              }
              case 1360: {
                // 1360 = 170 << 3. No label lies between 1200 and 1360, so a tag for field 160
                // goes to the default branch.
                ConversionDinodePolaritySwitchCount = input.ReadUInt32();
                break;
              }
              case 1440: {
                DetectorProtectCount = input.ReadUInt32();
                break;
              }
              case 1520: {
                DetectorSaturationCount = input.ReadUInt32();
                break;
              }
              case 1600: {
                DLDisconnectCount = input.ReadUInt32();
                break;
              }
              case 1685: {
                // 1685 = 210 << 3 | 5. ReadFloat reads exactly four bytes. If the same field
                // number arrived as a varint (tag 1680), it would be skipped rather than read
                // here.
                NeblizerGasFlowTotalL = input.ReadFloat();
                break;
              }
              case 1765: {
                DryingGasFlowTotalL = input.ReadFloat();
                break;
              }
              case 1845: {
                // 1845 = 230 << 3 | 5, the last field the loop recognises.
                HeatingGasFlowTotalL = input.ReadFloat();
                break;
              }
            }
          }
        }
    
    }
}

#endregion Designer generated code
