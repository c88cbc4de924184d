/*
 * Holds one set of acquisition parameters as a protobuf message: ten scalar settings, six nested
 * messages and one flag, each tied to a fixed field number. Values come in through the property
 * setters, the copy constructor, MergeFrom from another instance, or MergeFrom from a
 * CodedInputStream. They go out through WriteTo, and CalculateSize gives the byte count WriteTo
 * will produce. A scalar at its default, a false flag and a null nested message all count as
 * absent: they are skipped on write, add nothing to the size or hash, and never overwrite a value
 * during a merge. The copy constructor takes nested messages through their own Clone, and
 * MergeFrom merges into this instance's nested objects instead of storing the other instance's
 * references.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  #region Messages
  /// <summary>
  /// Implements IMessage&lt;QTFLParameters&gt; directly, so parsing, writing, sizing, equality and
  /// merging are all spelled out in this class rather than inherited.
  /// </summary>
  public sealed class QTFLParameters : pb::IMessage<QTFLParameters> {
    /// <summary>
    /// A single parser shared by all callers; its factory returns an empty instance, which the
    /// parser then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<QTFLParameters> _parser = new pb::MessageParser<QTFLParameters>(() => new QTFLParameters());
    public static pb::MessageParser<QTFLParameters> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The schema for this type is the entry at index 15 in the message types of the file
      // descriptor held by QTFLParametersReflection, so this index has to follow any reordering of
      // messages in that descriptor.
      get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[15]; }
    }

    /// <summary>
    /// Explicit interface member so that code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: zero scalars, a false flag and null nested messages,
    /// which is the empty message.
    /// </summary>
    public QTFLParameters() {
    }

    /// <summary>
    /// Scalars are copied by value, and nested messages through their own Clone, keeping null where
    /// the source has null. The argument must not be null, since its fields are read without a
    /// check.
    /// </summary>
    public QTFLParameters(QTFLParameters other) : this() {
      version_ = other.version_;
      deviceID_ = other.deviceID_;
      nextKeyID_ = other.nextKeyID_;
      maxEventNo_ = other.maxEventNo_;
      lastPositiveEventNo_ = other.lastPositiveEventNo_;
      polarityTime_ = other.polarityTime_;
      settlingTime_ = other.settlingTime_;
      mainInterfaceType_ = other.mainInterfaceType_;
      maxMz_ = other.maxMz_;
      digitizerSettlingTime_ = other.digitizerSettlingTime_;
      idTable_ = other.idTable_ != null ? other.idTable_.Clone() : null;
      idTableCh_ = other.idTableCh_ != null ? other.idTableCh_.Clone() : null;
      instParam_ = other.instParam_ != null ? other.instParam_.Clone() : null;
      looptimeArray_ = other.looptimeArray_ != null ? other.looptimeArray_.Clone() : null;
      segmentArray_ = other.segmentArray_ != null ? other.segmentArray_.Clone() : null;
      eventArray_ = other.eventArray_ != null ? other.eventArray_.Clone() : null;
      isAnalogUse_ = other.isAnalogUse_;
    }

    /// <summary>
    /// Delegates to the copy constructor, so the result never holds this instance's nested message
    /// references.
    /// </summary>
    public QTFLParameters Clone() {
      return new QTFLParameters(this);
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 5;
    private uint version_;
    /// <summary>
    /// Plain setter with no range check. Setting 0 makes the field count as absent: WriteTo omits
    /// it, and a merge into another instance does not carry it over.
    /// </summary>
    public uint Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "deviceID" field.</summary>
    public const int DeviceIDFieldNumber = 10;
    private uint deviceID_;
    public uint DeviceID {
      get { return deviceID_; }
      set {
        deviceID_ = value;
      }
    }

    /// <summary>Field number for the "nextKeyID" field.</summary>
    public const int NextKeyIDFieldNumber = 20;
    private uint nextKeyID_;
    public uint NextKeyID {
      get { return nextKeyID_; }
      set {
        nextKeyID_ = value;
      }
    }

    /// <summary>Field number for the "maxEventNo" field.</summary>
    public const int MaxEventNoFieldNumber = 30;
    private uint maxEventNo_;
    public uint MaxEventNo {
      get { return maxEventNo_; }
      set {
        maxEventNo_ = value;
      }
    }

    /// <summary>Field number for the "lastPositiveEventNo" field.</summary>
    public const int LastPositiveEventNoFieldNumber = 40;
    private uint lastPositiveEventNo_;
    public uint LastPositiveEventNo {
      get { return lastPositiveEventNo_; }
      set {
        lastPositiveEventNo_ = value;
      }
    }

    /// <summary>Field number for the "polarityTime" field.</summary>
    public const int PolarityTimeFieldNumber = 50;
    private uint polarityTime_;
    public uint PolarityTime {
      get { return polarityTime_; }
      set {
        polarityTime_ = value;
      }
    }

    /// <summary>Field number for the "settlingTime" field.</summary>
    public const int SettlingTimeFieldNumber = 60;
    private uint settlingTime_;
    public uint SettlingTime {
      get { return settlingTime_; }
      set {
        settlingTime_ = value;
      }
    }

    /// <summary>Field number for the "mainInterfaceType" field.</summary>
    public const int MainInterfaceTypeFieldNumber = 65;
    /// <summary>
    /// Signed int32 on the wire. A negative value is written by WriteInt32 as a ten-byte varint,
    /// and CalculateSize matches this through ComputeInt32Size.
    /// </summary>
    private int mainInterfaceType_;
    public int MainInterfaceType {
      get { return mainInterfaceType_; }
      set {
        mainInterfaceType_ = value;
      }
    }

    /// <summary>Field number for the "maxMz" field.</summary>
    public const int MaxMzFieldNumber = 70;
    /// <summary>
    /// Signed int64 on the wire, so it is written with WriteInt64 and sized with ComputeInt64Size,
    /// unlike the unsigned 32-bit fields above.
    /// </summary>
    private long maxMz_;
    public long MaxMz {
      get { return maxMz_; }
      set {
        maxMz_ = value;
      }
    }

    /// <summary>Field number for the "digitizerSettlingTime" field.</summary>
    public const int DigitizerSettlingTimeFieldNumber = 75;
    private uint digitizerSettlingTime_;
    public uint DigitizerSettlingTime {
      get { return digitizerSettlingTime_; }
      set {
        digitizerSettlingTime_ = value;
      }
    }

    /// <summary>Field number for the "idTable" field.</summary>
    public const int IdTableFieldNumber = 80;
    private global::QTFL.IDTable idTable_;
    /// <summary>
    /// Accepts null, which marks the field absent. The setter stores the given reference as is, so
    /// the caller and this instance share that object afterwards.
    /// </summary>
    public global::QTFL.IDTable IdTable {
      get { return idTable_; }
      set {
        idTable_ = value;
      }
    }

    /// <summary>Field number for the "idTableCh" field.</summary>
    public const int IdTableChFieldNumber = 85;
    private global::QTFL.IDTable_Ch idTableCh_;
    public global::QTFL.IDTable_Ch IdTableCh {
      get { return idTableCh_; }
      set {
        idTableCh_ = value;
      }
    }

    /// <summary>Field number for the "instParam" field.</summary>
    public const int InstParamFieldNumber = 90;
    private global::QTFL.InstParam instParam_;
    public global::QTFL.InstParam InstParam {
      get { return instParam_; }
      set {
        instParam_ = value;
      }
    }

    /// <summary>Field number for the "looptimeArray" field.</summary>
    public const int LooptimeArrayFieldNumber = 100;
    private global::QTFL.LoopTimeArray looptimeArray_;
    public global::QTFL.LoopTimeArray LooptimeArray {
      get { return looptimeArray_; }
      set {
        looptimeArray_ = value;
      }
    }

    /// <summary>Field number for the "segmentArray" field.</summary>
    public const int SegmentArrayFieldNumber = 110;
    private global::QTFL.SegmentArray segmentArray_;
    public global::QTFL.SegmentArray SegmentArray {
      get { return segmentArray_; }
      set {
        segmentArray_ = value;
      }
    }

    /// <summary>Field number for the "eventArray" field.</summary>
    public const int EventArrayFieldNumber = 120;
    private global::QTFL.EventArray eventArray_;
    public global::QTFL.EventArray EventArray {
      get { return eventArray_; }
      set {
        eventArray_ = value;
      }
    }

    /// <summary>Field number for the "isAnalogUse" field.</summary>
    public const int IsAnalogUseFieldNumber = 130;
    private bool isAnalogUse_;
    /// <summary>
    /// False is the default and is treated as absent, exactly like a zero scalar.
    /// </summary>
    public bool IsAnalogUse {
      get { return isAnalogUse_; }
      set {
        isAnalogUse_ = value;
      }
    }

    /// <summary>
    /// An argument that is not a QTFLParameters becomes null through the as cast and so compares
    /// unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as QTFLParameters);
    }

    /// <summary>
    /// Compares field by field. Scalars are compared by value, and nested messages through
    /// object.Equals, which treats two nulls as equal and a null against a non-null as different
    /// before calling the nested type's Equals.
    /// </summary>
    public bool Equals(QTFLParameters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Version != other.Version) return false;
      if (DeviceID != other.DeviceID) return false;
      if (NextKeyID != other.NextKeyID) return false;
      if (MaxEventNo != other.MaxEventNo) return false;
      if (LastPositiveEventNo != other.LastPositiveEventNo) return false;
      if (PolarityTime != other.PolarityTime) return false;
      if (SettlingTime != other.SettlingTime) return false;
      if (MainInterfaceType != other.MainInterfaceType) return false;
      if (MaxMz != other.MaxMz) return false;
      if (DigitizerSettlingTime != other.DigitizerSettlingTime) return false;
      if (!object.Equals(IdTable, other.IdTable)) return false;
      if (!object.Equals(IdTableCh, other.IdTableCh)) return false;
      if (!object.Equals(InstParam, other.InstParam)) return false;
      if (!object.Equals(LooptimeArray, other.LooptimeArray)) return false;
      if (!object.Equals(SegmentArray, other.SegmentArray)) return false;
      if (!object.Equals(EventArray, other.EventArray)) return false;
      if (IsAnalogUse != other.IsAnalogUse) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that is not at its default. Instances that
    /// are equal under Equals therefore hash alike, and an instance with every field at default
    /// hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (DeviceID != 0) hash ^= DeviceID.GetHashCode();
      if (NextKeyID != 0) hash ^= NextKeyID.GetHashCode();
      if (MaxEventNo != 0) hash ^= MaxEventNo.GetHashCode();
      if (LastPositiveEventNo != 0) hash ^= LastPositiveEventNo.GetHashCode();
      if (PolarityTime != 0) hash ^= PolarityTime.GetHashCode();
      if (SettlingTime != 0) hash ^= SettlingTime.GetHashCode();
      if (MainInterfaceType != 0) hash ^= MainInterfaceType.GetHashCode();
      if (MaxMz != 0L) hash ^= MaxMz.GetHashCode();
      if (DigitizerSettlingTime != 0) hash ^= DigitizerSettlingTime.GetHashCode();
      // Checks the backing field for null before calling GetHashCode on the nested message,
      // because an absent nested message would otherwise throw.
      if (idTable_ != null) hash ^= IdTable.GetHashCode();
      if (idTableCh_ != null) hash ^= IdTableCh.GetHashCode();
      if (instParam_ != null) hash ^= InstParam.GetHashCode();
      if (looptimeArray_ != null) hash ^= LooptimeArray.GetHashCode();
      if (segmentArray_ != null) hash ^= SegmentArray.GetHashCode();
      if (eventArray_ != null) hash ^= EventArray.GetHashCode();
      if (IsAnalogUse != false) hash ^= IsAnalogUse.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Returns the message as diagnostic JSON, meant for logging rather than for parsing back.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a precomputed tag followed by its value, in ascending
    /// field-number order. The tag is the varint of field number times 8 plus wire type. Version,
    /// field 5 with varint type 0, gives 40 in one byte. NextKeyID, field 20, gives 160, which as a
    /// varint takes the two bytes 160, 1.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Version != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Version);
      }
      if (DeviceID != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(DeviceID);
      }
      if (NextKeyID != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(NextKeyID);
      }
      if (MaxEventNo != 0) {
        output.WriteRawTag(240, 1);
        output.WriteUInt32(MaxEventNo);
      }
      if (LastPositiveEventNo != 0) {
        output.WriteRawTag(192, 2);
        output.WriteUInt32(LastPositiveEventNo);
      }
      if (PolarityTime != 0) {
        output.WriteRawTag(144, 3);
        output.WriteUInt32(PolarityTime);
      }
      if (SettlingTime != 0) {
        output.WriteRawTag(224, 3);
        output.WriteUInt32(SettlingTime);
      }
      if (MainInterfaceType != 0) {
        output.WriteRawTag(136, 4);
        output.WriteInt32(MainInterfaceType);
      }
      if (MaxMz != 0L) {
        output.WriteRawTag(176, 4);
        output.WriteInt64(MaxMz);
      }
      if (DigitizerSettlingTime != 0) {
        output.WriteRawTag(216, 4);
        output.WriteUInt32(DigitizerSettlingTime);
      }
      // Nested messages use wire type 2, length-delimited. Field 80 gives 80*8+2 = 642, encoded as
      // 130, 5, and WriteMessage puts the message length before its bytes.
      if (idTable_ != null) {
        output.WriteRawTag(130, 5);
        output.WriteMessage(IdTable);
      }
      if (idTableCh_ != null) {
        output.WriteRawTag(170, 5);
        output.WriteMessage(IdTableCh);
      }
      if (instParam_ != null) {
        output.WriteRawTag(210, 5);
        output.WriteMessage(InstParam);
      }
      if (looptimeArray_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(LooptimeArray);
      }
      if (segmentArray_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(SegmentArray);
      }
      if (eventArray_ != null) {
        output.WriteRawTag(194, 7);
        output.WriteMessage(EventArray);
      }
      // Field 130 with varint type gives 1040, encoded as 144, 8; only true is ever written.
      if (IsAnalogUse != false) {
        output.WriteRawTag(144, 8);
        output.WriteBool(IsAnalogUse);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo: each present field adds its tag length plus its value
    /// length. The tags for fields 5 and 10 (40 and 80) fit in one byte. Every later field here has
    /// a tag between 160 and 1040, which needs two bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
      }
      if (DeviceID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DeviceID);
      }
      if (NextKeyID != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NextKeyID);
      }
      if (MaxEventNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MaxEventNo);
      }
      if (LastPositiveEventNo != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LastPositiveEventNo);
      }
      if (PolarityTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PolarityTime);
      }
      if (SettlingTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SettlingTime);
      }
      if (MainInterfaceType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainInterfaceType);
      }
      if (MaxMz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(MaxMz);
      }
      if (DigitizerSettlingTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DigitizerSettlingTime);
      }
      if (idTable_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own bytes,
        // matching what WriteMessage emits.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IdTable);
      }
      if (idTableCh_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IdTableCh);
      }
      if (instParam_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(InstParam);
      }
      if (looptimeArray_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LooptimeArray);
      }
      if (segmentArray_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SegmentArray);
      }
      if (eventArray_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EventArray);
      }
      if (IsAnalogUse != false) {
        // Two tag bytes plus one byte for the encoded bool.
        size += 2 + 1;
      }
      return size;
    }

    /// <summary>
    /// Overlays the non-default values of other onto this instance. A zero scalar in other leaves
    /// the current value in place, so a merge can never reset a field to its default. A null
    /// argument changes nothing.
    /// </summary>
    public void MergeFrom(QTFLParameters other) {
      if (other == null) {
        return;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.DeviceID != 0) {
        DeviceID = other.DeviceID;
      }
      if (other.NextKeyID != 0) {
        NextKeyID = other.NextKeyID;
      }
      if (other.MaxEventNo != 0) {
        MaxEventNo = other.MaxEventNo;
      }
      if (other.LastPositiveEventNo != 0) {
        LastPositiveEventNo = other.LastPositiveEventNo;
      }
      if (other.PolarityTime != 0) {
        PolarityTime = other.PolarityTime;
      }
      if (other.SettlingTime != 0) {
        SettlingTime = other.SettlingTime;
      }
      if (other.MainInterfaceType != 0) {
        MainInterfaceType = other.MainInterfaceType;
      }
      if (other.MaxMz != 0L) {
        MaxMz = other.MaxMz;
      }
      if (other.DigitizerSettlingTime != 0) {
        DigitizerSettlingTime = other.DigitizerSettlingTime;
      }
      // Nested messages merge field by field into this instance's own object, which is created
      // empty first if missing, so other's reference is never stored here.
      if (other.idTable_ != null) {
        if (idTable_ == null) {
          idTable_ = new global::QTFL.IDTable();
        }
        IdTable.MergeFrom(other.IdTable);
      }
      if (other.idTableCh_ != null) {
        if (idTableCh_ == null) {
          idTableCh_ = new global::QTFL.IDTable_Ch();
        }
        IdTableCh.MergeFrom(other.IdTableCh);
      }
      if (other.instParam_ != null) {
        if (instParam_ == null) {
          instParam_ = new global::QTFL.InstParam();
        }
        InstParam.MergeFrom(other.InstParam);
      }
      if (other.looptimeArray_ != null) {
        if (looptimeArray_ == null) {
          looptimeArray_ = new global::QTFL.LoopTimeArray();
        }
        LooptimeArray.MergeFrom(other.LooptimeArray);
      }
      if (other.segmentArray_ != null) {
        if (segmentArray_ == null) {
          segmentArray_ = new global::QTFL.SegmentArray();
        }
        SegmentArray.MergeFrom(other.SegmentArray);
      }
      if (other.eventArray_ != null) {
        if (eventArray_ == null) {
          eventArray_ = new global::QTFL.EventArray();
        }
        EventArray.MergeFrom(other.EventArray);
      }
      // Only true is carried over, so a true here stays true when other holds false.
      if (other.IsAnalogUse != false) {
        IsAnalogUse = other.IsAnalogUse;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input and assigns each known field as
    /// it is met. A scalar that appears twice in the stream ends with its last value, and a nested
    /// message that appears twice ends as a merge of all its occurrences.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and their data is dropped, since this type keeps no set of
          // unknown fields. This includes a known field number arriving with a different wire
          // type, because that gives a different tag.
          default:
            input.SkipLastField();
            break;
          case 40: {
            Version = input.ReadUInt32();
            break;
          }
          case 80: {
            DeviceID = input.ReadUInt32();
            break;
          }
          // Case values are whole tags read as one uint. For example, 20*8+0 = 160 is the value
          // whose two-byte varint form WriteTo emits as 160, 1.
          case 160: {
            NextKeyID = input.ReadUInt32();
            break;
          }
          case 240: {
            MaxEventNo = input.ReadUInt32();
            break;
          }
          case 320: {
            LastPositiveEventNo = input.ReadUInt32();
            break;
          }
          case 400: {
            PolarityTime = input.ReadUInt32();
            break;
          }
          case 480: {
            SettlingTime = input.ReadUInt32();
            break;
          }
          case 520: {
            MainInterfaceType = input.ReadInt32();
            break;
          }
          case 560: {
            MaxMz = input.ReadInt64();
            break;
          }
          case 600: {
            DigitizerSettlingTime = input.ReadUInt32();
            break;
          }
          // 642 is field 80 with wire type 2. ReadMessage merges into an existing instance rather
          // than replacing it, which is why the instance is created only when missing.
          case 642: {
            if (idTable_ == null) {
              idTable_ = new global::QTFL.IDTable();
            }
            input.ReadMessage(idTable_);
            break;
          }
          case 682: {
            if (idTableCh_ == null) {
              idTableCh_ = new global::QTFL.IDTable_Ch();
            }
            input.ReadMessage(idTableCh_);
            break;
          }
          case 722: {
            if (instParam_ == null) {
              instParam_ = new global::QTFL.InstParam();
            }
            input.ReadMessage(instParam_);
            break;
          }
          case 802: {
            if (looptimeArray_ == null) {
              looptimeArray_ = new global::QTFL.LoopTimeArray();
            }
            input.ReadMessage(looptimeArray_);
            break;
          }
          case 882: {
            if (segmentArray_ == null) {
              segmentArray_ = new global::QTFL.SegmentArray();
            }
            input.ReadMessage(segmentArray_);
            break;
          }
          case 962: {
            if (eventArray_ == null) {
              eventArray_ = new global::QTFL.EventArray();
            }
            input.ReadMessage(eventArray_);
            break;
          }
          // 1040 is field 130 times 8 with varint type 0.
          case 1040: {
            IsAnalogUse = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion Messages
}

#endregion Designer generated code
