/*
 * Holds one voltage table as a protobuf message: two uint32 counts, a nested
 * RFCalibrationTableMSNT and two repeated lists of voltage entries. The hand-written helpers at
 * the top find an entry by voltage id and read or overwrite its float values in place, so their
 * changes appear in the next WriteTo, Clone or Equals. The remaining members follow the
 * Google.Protobuf pattern: MergeFrom(CodedInputStream) reads tagged fields, and WriteTo and
 * CalculateSize emit them in field-number order.
 */
using System;
using System.Linq;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.MIVILIA.Device {

  public sealed class MS_VoltageTableMSNT : pb::IMessage<MS_VoltageTableMSNT> {

    /// <summary>
    /// Varint field 10 has tag 10*8+0 = 80, which fits in one byte; field 20 has tag 160, which
    /// takes two varint bytes, 160 and 1.
    /// </summary>
    public const int ArraySizeConstOrDependentMzFieldNumber = 10;
    private uint arraySizeConstOrDependentMz_;
    public const int ArraySizeMzAndSpeedScanFieldNumber = 20;
    private uint arraySizeMzAndSpeedScan_;
    /// <summary>
    /// Field 30 is a nested message, wire type 2, so its tag is 30*8+2 = 242, written as the bytes
    /// 242, 1.
    /// </summary>
    public const int CalibrationTableFieldNumber = 30;
    private RFCalibrationTableMSNT calibrationTable_;
    /// <summary>
    /// The repeated messages use tags 40*8+2 = 322 and 50*8+2 = 402, which match the codecs and the
    /// parse cases.
    /// </summary>
    public const int VoltageMzScanOrConstListFieldNumber = 40;
    public const int VoltageMzAndSpeedScanListFieldNumber = 50;

    private static readonly pb::MessageParser<MS_VoltageTableMSNT> _parser = new pb::MessageParser<MS_VoltageTableMSNT>(() => new MS_VoltageTableMSNT());
    private static readonly pb::FieldCodec<MzScanOrConstVoltageMSNT> _repeated_voltageMzScanOrConstList_codec
        = pb::FieldCodec.ForMessage(322, MzScanOrConstVoltageMSNT.Parser);
    private static readonly pb::FieldCodec<VoltageTable_Depended_MzAndScanSpeedMSNT> _repeated_voltageMzAndSpeedScanList_codec
        = pb::FieldCodec.ForMessage(402, VoltageTable_Depended_MzAndScanSpeedMSNT.Parser);

    private readonly pbc::RepeatedField<MzScanOrConstVoltageMSNT> voltageMzScanOrConstList_ = new pbc::RepeatedField<MzScanOrConstVoltageMSNT>();
    private readonly pbc::RepeatedField<VoltageTable_Depended_MzAndScanSpeedMSNT> voltageMzAndSpeedScanList_ = new pbc::RepeatedField<VoltageTable_Depended_MzAndScanSpeedMSNT>();

    /// <summary>
    /// Returns ConstVoltageV of the first entry with this id, so later entries with the same id are
    /// never read; First throws InvalidOperationException when no entry matches.
    /// </summary>
    public float GetConstVoltage(MSNTVoltageID voltageId) {
      var voltage = VoltageMzScanOrConstList.First(x => x.Id == voltageId);
      if (voltage == null)
        throw new ArgumentOutOfRangeException();

      return voltage.ConstVoltageV;
    }

    /// <summary>
    /// Changes the first matching entry in place, so the stored list and any later serialisation
    /// carry the new value.
    /// </summary>
    public void SetConstVoltage(MSNTVoltageID voltageId, float voltage) {
      var newVoltage = VoltageMzScanOrConstList.First(x => x.Id == voltageId);
      if (newVoltage == null)
        throw new ArgumentOutOfRangeException();

      newVoltage.ConstVoltageV = voltage;
    }

    /// <summary>
    /// Writes one voltage into the PrerodBias table: the outer loop covers ArraySize inner tables,
    /// and the inner loop covers each inner table's own ArraySize values. An outer size of 2 with
    /// inner sizes of 3 sets six values, and entries past a count stay unchanged.
    /// </summary>
    public void SetPrerodBias(float voltage) {
      var prerodBias = VoltageMzAndSpeedScanList.First(x => x.MSNTVoltageID == MSNTVoltageID.PrerodBias);
      if (prerodBias == null)
        throw new ArgumentOutOfRangeException();

      for (int i = 0; i < prerodBias.ArraySize; i++) {
        for (int j = 0; j < prerodBias.VoltageTableDependedMzList[i].ArraySize; j++) {
          prerodBias.VoltageTableDependedMzList[i].VoltageVList[j].FloatType = voltage;
        }
      }
    }

    /// <summary>
    /// Same nested walk as SetPrerodBias, applied to the first MainrodBias entry.
    /// </summary>
    public void SetMainrodBias(float voltage) {
      var mainrodBias = VoltageMzAndSpeedScanList.First(x => x.MSNTVoltageID == MSNTVoltageID.MainrodBias);
      for (int i = 0; i < mainrodBias.ArraySize; i++) {
        for (int j = 0; j < mainrodBias.VoltageTableDependedMzList[i].ArraySize; j++) {
          mainrodBias.VoltageTableDependedMzList[i].VoltageVList[j].FloatType = voltage;
        }
      }
    }

    /// <summary>
    /// Reads only the first value of the first inner table, which SetPrerodBias has set whenever
    /// both counts are at least 1.
    /// </summary>
    public float GetPrerodBias() {
      var prerodBias = VoltageMzAndSpeedScanList.First(x => x.MSNTVoltageID == MSNTVoltageID.PrerodBias);
      if (prerodBias == null)
        throw new ArgumentOutOfRangeException();

      // マルチCV/Frによる電圧値の変化は考慮しない
      return prerodBias.VoltageTableDependedMzList[0].VoltageVList[0].FloatType;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MS_VoltageTableMSNT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message among the reflection file's message types, so it must follow that
      // file's order.
      get { return MIVILIAFirmwareVoltageTableSetReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MS_VoltageTableMSNT() {
      OnConstruction();
    }

    /// <summary>
    /// The parameterless constructor always creates an empty CalibrationTable, so WriteTo emits
    /// field 30 even when nothing was set.
    /// </summary>
    private void OnConstruction() {
      CalibrationTable = new RFCalibrationTableMSNT();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MS_VoltageTableMSNT(MS_VoltageTableMSNT other) : this() {
      arraySizeConstOrDependentMz_ = other.arraySizeConstOrDependentMz_;
      arraySizeMzAndSpeedScan_ = other.arraySizeMzAndSpeedScan_;
      CalibrationTable = other.calibrationTable_ != null ? other.CalibrationTable.Clone() : null;
      voltageMzScanOrConstList_ = other.voltageMzScanOrConstList_.Clone();
      voltageMzAndSpeedScanList_ = other.voltageMzAndSpeedScanList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MS_VoltageTableMSNT Clone() {
      return new MS_VoltageTableMSNT(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySizeConstOrDependentMz {
      get { return arraySizeConstOrDependentMz_; }
      set { arraySizeConstOrDependentMz_ = value; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ArraySizeMzAndSpeedScan {
      get { return arraySizeMzAndSpeedScan_; }
      set { arraySizeMzAndSpeedScan_ = value; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RFCalibrationTableMSNT CalibrationTable {
      get { return calibrationTable_; }
      set { calibrationTable_ = value; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<MzScanOrConstVoltageMSNT> VoltageMzScanOrConstList {
      get { return voltageMzScanOrConstList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<VoltageTable_Depended_MzAndScanSpeedMSNT> VoltageMzAndSpeedScanList {
      get { return voltageMzAndSpeedScanList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MS_VoltageTableMSNT);
    }

    /// <summary>
    /// CalibrationTable uses object.Equals, so two null tables are equal; the lists compare element
    /// by element, in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MS_VoltageTableMSNT other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ArraySizeConstOrDependentMz != other.ArraySizeConstOrDependentMz) return false;
      if (ArraySizeMzAndSpeedScan != other.ArraySizeMzAndSpeedScan) return false;
      if (!object.Equals(CalibrationTable, other.CalibrationTable)) return false;
      if (!voltageMzScanOrConstList_.Equals(other.voltageMzScanOrConstList_)) return false;
      if (!voltageMzAndSpeedScanList_.Equals(other.voltageMzAndSpeedScanList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero scalars add nothing, as in WriteTo, while both lists always contribute, even when
      // empty.
      int hash = 1;
      if (ArraySizeConstOrDependentMz != 0) hash ^= ArraySizeConstOrDependentMz.GetHashCode();
      if (ArraySizeMzAndSpeedScan != 0) hash ^= ArraySizeMzAndSpeedScan.GetHashCode();
      if (calibrationTable_ != null) hash ^= CalibrationTable.GetHashCode();
      hash ^= voltageMzScanOrConstList_.GetHashCode();
      hash ^= voltageMzAndSpeedScanList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Zero counts are omitted, as proto3 does for defaults; a reader gets 0 back, so the value
    /// survives a round trip.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ArraySizeConstOrDependentMz != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(ArraySizeConstOrDependentMz);
      }
      if (ArraySizeMzAndSpeedScan != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(ArraySizeMzAndSpeedScan);
      }
      // Written whenever the reference is set, so a fresh instance serialises to 3 bytes: the tag
      // bytes 242, 1 and a zero length.
      if (calibrationTable_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(CalibrationTable);
      }
      voltageMzScanOrConstList_.WriteTo(output, _repeated_voltageMzScanOrConstList_codec);
      voltageMzAndSpeedScanList_.WriteTo(output, _repeated_voltageMzAndSpeedScanList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ArraySizeConstOrDependentMz != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArraySizeConstOrDependentMz);
      }
      if (ArraySizeMzAndSpeedScan != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ArraySizeMzAndSpeedScan);
      }
      if (calibrationTable_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CalibrationTable);
      }
      size += voltageMzScanOrConstList_.CalculateSize(_repeated_voltageMzScanOrConstList_codec);
      size += voltageMzAndSpeedScanList_.CalculateSize(_repeated_voltageMzAndSpeedScanList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MS_VoltageTableMSNT other) {
      if (other == null) {
        return;
      }
      if (other.ArraySizeConstOrDependentMz != 0) {
        ArraySizeConstOrDependentMz = other.ArraySizeConstOrDependentMz;
      }
      if (other.ArraySizeMzAndSpeedScan != 0) {
        ArraySizeMzAndSpeedScan = other.ArraySizeMzAndSpeedScan;
      }
      if (other.calibrationTable_ != null) {
        if (calibrationTable_ == null) {
          calibrationTable_ = new RFCalibrationTableMSNT();
        }
        CalibrationTable.MergeFrom(other.CalibrationTable);
      }
      voltageMzScanOrConstList_.Add(other.voltageMzScanOrConstList_);
      voltageMzAndSpeedScanList_.Add(other.voltageMzAndSpeedScanList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 80: {
            ArraySizeConstOrDependentMz = input.ReadUInt32();
            break;
          }
          case 160: {
            ArraySizeMzAndSpeedScan = input.ReadUInt32();
            break;
          }
          case 242: {
            // Reuses the existing table, so a repeated field 30 in the stream merges into it
            // instead of replacing it.
            if (calibrationTable_ == null) {
              calibrationTable_ = new RFCalibrationTableMSNT();
            }
            input.ReadMessage(calibrationTable_);
            break;
          }
          case 322: {
            // Each occurrence appends one element, which keeps stream order.
            voltageMzScanOrConstList_.AddEntriesFrom(input, _repeated_voltageMzScanOrConstList_codec);
            break;
          }
          case 402: {
            voltageMzAndSpeedScanList_.AddEntriesFrom(input, _repeated_voltageMzAndSpeedScanList_codec);
            break;
          }
        }
      }
    }
  }
}
