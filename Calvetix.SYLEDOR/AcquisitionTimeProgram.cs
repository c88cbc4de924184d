/*
 * Holds a measurement time program as a list of timed commands and converts it to and from
 * protobuf bytes. Each TimeProgramItem carries a time, a command code, a signed data value and an
 * option. AcquisitionTimeProgram stores the items in one repeated field. Its helper methods clone
 * items on the way in and on the way out, so callers never share instances with the stored list.
 * The helpers also sort the list by time and report the latest time. A static table, built on
 * first use, maps time-program parameter IDs to their allowed ranges. WriteTo, CalculateSize and
 * MergeFrom implement the protobuf wire format for both message types, and TimeProgramItem.Types
 * defines the command codes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR
{

    /// <summary>
    /// Protobuf message with a single repeated field, item, at field number 10. The hand-written
    /// helpers above the parser work on that field through Item, and most of them copy items with
    /// Clone.
    /// </summary>
    public sealed class AcquisitionTimeProgram : pb::IMessage<AcquisitionTimeProgram>
    {
        /// <summary>
        /// パラメータチェック用定義情報を保持するための辞書オブジェクト
        /// </summary>
        private static Dictionary<ParameterID, ParameterRange> _parameterDictionary;

        /// <summary>
        /// メソッドのパラメータキーを取得する
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<ParameterID, ParameterRange> GetParameterDictionary()
        {
            // Lazily builds the table on the first call; later calls return the same instance.
            // Each entry pairs the ParameterID key with a ParameterKey for
            // MessageId.AcquisitionTimeProgram and a range from Parameter.ParameterRanges.
            if (_parameterDictionary == null)
            {
                // Of the 11 entries, only TimeProgFcv2Position and TimeProgFcv6Position omit
                // allowZero: true. A collection initializer calls Add, so a repeated key here
                // would throw ArgumentException when the table is first built.
                _parameterDictionary = new Dictionary<ParameterID, ParameterRange>
                {
                    {ParameterID.TimeProgFcv2Position,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgFcv2Position), Parameter.ParameterRanges.Fcv2Position)},
                    {ParameterID.TimeProgFcv6Position,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgFcv6Position), Parameter.ParameterRanges.Fcv6Position)},
                    {ParameterID.TimeProgIfhvPosi,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgIfhvPosi), Parameter.ParameterRanges.MainInterfaceHV_Positive_kV, allowZero: true)},
                    {ParameterID.TimeProgIfhvNega,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgIfhvNega), Parameter.ParameterRanges.MainInterfaceHV_forMethod_Negative_kV, allowZero: true)},
                    {ParameterID.TimeProgNebuGasFlowrate,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgNebuGasFlowrate), Parameter.ParameterRanges.NebulizingGas_Lpermin, allowZero: true)},
                    {ParameterID.TimeProgHexiongasFlowrate,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgHexiongasFlowrate), Parameter.ParameterRanges.HeatingGas_Lpermin, allowZero: true)},
                    {ParameterID.TimeProgDesolvationTemperature,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDesolvationTemperature), Parameter.ParameterRanges.HeatingGasTemperature_C, allowZero: true)},
                    {ParameterID.TimeProgDrygasFlowrate,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDrygasFlowrate), Parameter.ParameterRanges.DryingGas_Lpermin, allowZero: true)},
                    {ParameterID.TimeProgDlTemperature,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDlTemperature), Parameter.ParameterRanges.DLTemperature_C, allowZero: true)},
                    {ParameterID.TimeProgDetectorHvAbsolute,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDetectorHvAbsolute), Parameter.ParameterRanges.DetectorHVAbsolute_kV, allowZero: true)},
                    {ParameterID.TimeProgDetectorHvRelative,
                        new ParameterRange(new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDetectorHvRelative), Parameter.ParameterRanges.DetectorHVRelative_kV, allowZero: true)},
                };
            }

            return _parameterDictionary;
        }

        /// <summary>
        /// byteの配列から復元する
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static AcquisitionTimeProgram ParseFromByteArray(byte[] bytes) =>
            Parser.ParseFrom(bytes);

        /// <summary>
        /// byteの配列にシリアライズする
        /// </summary>
        /// <returns></returns>
        public byte[] SerializeToByteArray()
        {
            // The stream lives only for this call, and the returned array is a separate copy made
            // by ToArray.
            using (var stream = new System.IO.MemoryStream())
            {
                // シリアライズ
                var output = new Google.Protobuf.CodedOutputStream(stream);
                this.WriteTo(output);
                // CodedOutputStream buffers its writes, so without Flush the tail of the message
                // would still be in its buffer and missing from the stream.
                output.Flush();

                // Runs after Flush, so the array holds every byte that WriteTo produced.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 測定時間プログラムを取得する
        /// ディープコピーを行う
        /// </summary>
        /// <returns></returns>
        public List<TimeProgramItem> GetItemList()
        {
            // Builds a new list and fills it with clones, so changing a returned item leaves the
            // stored program unchanged.
            var list = new List<TimeProgramItem>();

            foreach (var detail in Item)
            {
                list.Add(detail.Clone());
            }

            return list;
        }

        /// <summary>
        /// 項目を追加
        /// </summary>
        /// <param name="detail"></param>
        /// <returns>項目追加後の数</returns>
        public int AddItem(TimeProgramItem detail)
        {
            // Stores a clone, so later edits to the caller's object do not reach the program. A
            // null detail throws NullReferenceException here before anything is added.
            Item.Add(detail.Clone());

            // Returns the count after adding. For example, adding to an empty program returns 1.
            return Item.Count;
        }

        /// <summary>
        /// 測定時間プログラムのクリア
        /// </summary>
        public void Clear()
        {
            Item.Clear();
        }

        /// <summary>
        /// 時間順にソートする
        /// </summary>
        public void SortByTime()
        {
            // ToList materializes the sorted copy before Clear; OrderBy is lazy, so clearing first
            // would leave nothing to sort. OrderBy is stable, so two items with equal Time keep
            // their previous relative order.
            var sortedItem = Item.OrderBy(x=>x.Time).ToList();

            Item.Clear();
            // For example, items with times 30, 10 and 20 come back in the order 10, 20, 30.
            Item.AddRange(sortedItem);
        }

        /// <summary>
        /// 渡されるリストを追加する
        /// </summary>
        /// <param name="programItemList">プログラム項目のリスト</param>
        /// <returns>項目追加後の数</returns>
        public int AddItemList(IList<TimeProgramItem> programItemList)
        {
            // A null list is reported by returning -1 instead of a count, and the program is left
            // unchanged.
            if (null == programItemList)
            {
                return -1;
            }

            foreach (var item in programItemList)
            {
                // Each element is cloned before it is stored. A null element throws
                // NullReferenceException, and any elements before it have already been added.
                Item.Add(item.Clone());
            }

            return Item.Count;
        }

        /// <summary>
        /// 最後の時間を取得する
        /// </summary>
        /// <returns></returns>
        public uint GetLastTime()
        {
            // An empty program returns 0, which a caller cannot tell apart from a program whose
            // latest item has Time 0.
            if (!Item.Any())
                return 0;

            // Takes the maximum and does not rely on sort order. For example, times 30, 10 and 20
            // give 30.
            return Item.Max(x => x.Time);
        }

        /// <summary>
        /// 内部の相関項目に関するパラメータチェックを行う
        /// </summary>
        /// <param name="interfaceType"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        internal bool CorrelationValidate(InterfaceType interfaceType, List<ValidateResult> result)
        {
            // 今はチェックロジックがないのでここでは何もせずOKを返す
            return true;
        }

        /// <summary>
        /// The parser uses the parameterless constructor to create each instance it fills from
        /// input.
        /// </summary>
        private static readonly pb::MessageParser<AcquisitionTimeProgram> _parser =
            new pb::MessageParser<AcquisitionTimeProgram>(() => new AcquisitionTimeProgram());

        [DebuggerNonUserCode]
        public static pb::MessageParser<AcquisitionTimeProgram> Parser => _parser;

        /// <summary>
        /// Index 7 selects this message in the generated file descriptor's list of message types,
        /// so it must match the order of messages in that schema.
        /// </summary>
        [DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor => SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[7];

        [DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public AcquisitionTimeProgram()
        {
            OnConstruction();
        }

        private void OnConstruction()
        {
        }

        [DebuggerNonUserCode]
        public AcquisitionTimeProgram(AcquisitionTimeProgram other) : this()
        {
            // RepeatedField.Clone also clones message elements, so the copy shares no
            // TimeProgramItem instances with other.
            item_ = other.item_.Clone();
        }

        [DebuggerNonUserCode]
        public AcquisitionTimeProgram Clone() => new AcquisitionTimeProgram(this);

        /// <summary>
        /// "item" フィールドの番号
        /// </summary>
        public const int ItemFieldNumber = 10;

        /// <summary>
        /// 82 is (10 &lt;&lt; 3) | 2: field 10 with the length-delimited wire type that embedded
        /// messages use.
        /// </summary>
        private static readonly pb::FieldCodec<TimeProgramItem> _repeated_item_codec =
            pb::FieldCodec.ForMessage(82, TimeProgramItem.Parser);

        /// <summary>
        /// Item returns this live collection, so adding to it directly skips the cloning done by
        /// AddItem and AddItemList.
        /// </summary>
        private readonly pbc::RepeatedField<TimeProgramItem> item_ = new pbc::RepeatedField<TimeProgramItem>();

        [DebuggerNonUserCode]
        public pbc::RepeatedField<TimeProgramItem> Item => item_;

        [DebuggerNonUserCode]
        public override bool Equals(object other) => Equals(other as AcquisitionTimeProgram);

        [DebuggerNonUserCode]
        public bool Equals(AcquisitionTimeProgram other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // RepeatedField equality compares element by element in order, so the same items in a
            // different order are not equal.
            if (!item_.Equals(other.item_))
            {
                return false;
            }
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // The hash comes from the list alone, which keeps it consistent with Equals.
            hash ^= item_.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() => pb::JsonFormatter.ToDiagnosticString(this);

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Each item is written as its own tag-82 record holding the item's encoded bytes. An
            // empty list writes nothing.
            item_.WriteTo(output, _repeated_item_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // Counts each item's tag, length prefix and body through the same codec that WriteTo
            // uses.
            size += item_.CalculateSize(_repeated_item_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AcquisitionTimeProgram other)
        {
            if (other == null)
            {
                return;
            }
            // Appends the other program's items after the existing ones and replaces nothing, so
            // merging a program into itself doubles its items.
            item_.Add(other.item_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 82:
                        // Each record with tag 82 is parsed as one TimeProgramItem and appended,
                        // so items keep their order on the wire.
                        item_.AddEntriesFrom(input, _repeated_item_codec);
                        break;
                    default:
                        // Unknown fields are skipped and dropped, so they do not survive a parse
                        // and serialize round trip.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// One step of the time program: a uint time, a command code, a signed int data value and a
    /// uint option, at field numbers 10, 20, 30 and 40. Zero and None are the proto3 defaults, so
    /// they are never written.
    /// </summary>
    public sealed class TimeProgramItem : pb::IMessage<TimeProgramItem>
    {
        /// <summary>
        /// These look up the fields by their schema names "time", "code", "data" and "option", so a
        /// field renamed in the schema must be renamed here too.
        /// </summary>
        public static string GetParamID_Time() => ProtobufHelper.GetFullName(TimeProgramItem.Descriptor, "time");
        public static string GetParamID_Code() => ProtobufHelper.GetFullName(TimeProgramItem.Descriptor, "code");
        public static string GetParamID_Data() => ProtobufHelper.GetFullName(TimeProgramItem.Descriptor, "data");
        public static string GetParamID_Option() => ProtobufHelper.GetFullName(TimeProgramItem.Descriptor, "option");

        private static readonly pb::MessageParser<TimeProgramItem> _parser =
            new pb::MessageParser<TimeProgramItem>(() => new TimeProgramItem());

        [DebuggerNonUserCode]
        public static pb::MessageParser<TimeProgramItem> Parser => _parser;

        [DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor => SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[8];

        [DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        public TimeProgramItem()
        {
        }

        [DebuggerNonUserCode]
        public TimeProgramItem(TimeProgramItem other) : this()
        {
            // Copies all four scalar fields, so Clone gives a complete, independent copy.
            time_ = other.time_;
            code_ = other.code_;
            data_ = other.data_;
            option_ = other.option_;
        }

        [DebuggerNonUserCode]
        public TimeProgramItem Clone() => new TimeProgramItem(this);

        /// <summary>
        /// "time" フィールドの番号
        /// </summary>
        public const int TimeFieldNumber = 10;
        private uint time_;

        [DebuggerNonUserCode]
        public uint Time
        {
            get { return time_; }
            set { time_ = value; }
        }

        /// <summary>
        /// "code" フィールドの番号
        /// </summary>
        public const int CodeFieldNumber = 20;
        /// <summary>
        /// None (0) is the default and means no code is set; it is never serialized.
        /// </summary>
        private Types.TimeProgramCommand code_ = Types.TimeProgramCommand.None;

        [DebuggerNonUserCode]
        public Types.TimeProgramCommand Code
        {
            get { return code_; }
            set { code_ = value; }
        }

        /// <summary>
        /// "data" フィールドの番号
        /// </summary>
        public const int DataFieldNumber = 30;
        /// <summary>
        /// Signed, unlike time and option, so a negative value is possible and is encoded as a
        /// 10-byte varint.
        /// </summary>
        private int data_;

        [DebuggerNonUserCode]
        public int Data
        {
            get { return data_; }
            set { data_ = value; }
        }

        /// <summary>
        /// "option" フィールドの番号
        /// </summary>
        public const int OptionFieldNumber = 40;
        private uint option_;

        [DebuggerNonUserCode]
        public uint Option
        {
            get { return option_; }
            set { option_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) => Equals(other as TimeProgramItem);

        [DebuggerNonUserCode]
        public bool Equals(TimeProgramItem other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Compares all four fields, the same ones the hash and the serializer use.
            if (Time != other.Time) return false;
            if (Code != other.Code) return false;
            if (Data != other.Data) return false;
            if (Option != other.Option) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Each field is skipped at its default, which matches the fields WriteTo leaves out.
            if (Time != 0) hash ^= Time.GetHashCode();
            if (Code != Types.TimeProgramCommand.None) hash ^= Code.GetHashCode();
            if (Data != 0) hash ^= Data.GetHashCode();
            if (Option != 0) hash ^= Option.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() => pb::JsonFormatter.ToDiagnosticString(this);

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Fields at their defaults are not written, so an all-default item encodes to zero
            // bytes.
            if (Time != 0)
            {
                // 80 is (10 << 3) | 0: field 10 with the varint wire type. It is below 128, so it
                // fits in one byte.
                output.WriteRawTag(80);
                output.WriteUInt32(Time);
            }
            if (Code != Types.TimeProgramCommand.None)
            {
                // Field 20 gives tag 160, which needs two varint bytes: 160 & 127 = 32, OR 128
                // gives 160, then 160 >> 7 = 1.
                output.WriteRawTag(160, 1);
                output.WriteEnum((int)Code);
            }
            if (Data != 0)
            {
                // Field 30 gives tag 240: 240 & 127 = 112, OR 128 gives 240, then 1. This yields
                // the byte pair 240, 1.
                output.WriteRawTag(240, 1);
                output.WriteInt32(Data);
            }
            if (Option != 0)
            {
                // Field 40 gives tag 320: 320 & 127 = 64, OR 128 gives 192, then 320 >> 7 = 2.
                // This yields 192, 2.
                output.WriteRawTag(192, 2);
                output.WriteUInt32(Option);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Time != 0)
            {
                // The 1 is the one-byte tag. For example, Time 100 takes 1 + 1 = 2 bytes and Time
                // 300 takes 1 + 2 = 3.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Time);
            }
            if (Code != Types.TimeProgramCommand.None)
            {
                // Fields 20, 30 and 40 have two-byte tags, hence the 2 added for each.
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int)Code);
            }
            if (Data != 0)
            {
                // For example, Data = 5 takes 2 + 1 = 3 bytes, while Data = -1 takes 2 + 10 = 12
                // because negative int32 values are sign-extended to 64 bits.
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(Data);
            }
            if (Option != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Option);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(TimeProgramItem other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-default values overwrite, so merging from an item whose Time is 0 cannot
            // reset this item's Time to 0.
            if (other.Time != 0)
            {
                Time = other.Time;
            }
            if (other.Code != Types.TimeProgramCommand.None)
            {
                Code = other.Code;
            }
            if (other.Data != 0)
            {
                Data = other.Data;
            }
            if (other.Option != 0)
            {
                Option = other.Option;
            }
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // These case values are the decoded tags, (field << 3) | 0, so 80, 160, 240
                    // and 320 are fields 10, 20, 30 and 40 read as varints.
                    case 80:
                        Time = input.ReadUInt32();
                        break;
                    case 160:
                        // The number read is cast to the enum without a range check, so a code
                        // missing from TimeProgramCommand is kept as its raw number.
                        code_ = (Types.TimeProgramCommand)input.ReadEnum();
                        break;
                    case 240:
                        Data = input.ReadInt32();
                        break;
                    case 320:
                        Option = input.ReadUInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// メッセージ内で定義される型
        /// </summary>
        [DebuggerNonUserCode]
        public static class Types
        {
            /// <summary>
            /// The numbers are the wire values and skip 3 through 7, so existing members must keep
            /// their numbers for stored data to parse the same way.
            /// </summary>
            public enum TimeProgramCommand
            {
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_NONE")] None = 0,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_IFHV_POSI")] IfhvPosi = 1,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_IFHV_NEGA")] IfhvNega = 2,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_NEBU_GAS_FLOWRATE")] NebuGasFlowrate = 8,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_HEXION_GAS_ON")] HexionGasOn = 9,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_HEXION_GAS_OFF")] HexionGasOff = 10,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_HEXIONGAS_FLOWRATE")] HexiongasFlowrate = 11,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_IF_HEATER_ON")] IfHeaterOn = 12,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_IF_HEATER_OFF")] IfHeaterOff = 13,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DESOLVATION_TEMPERATURE")] DesolvationTemperature = 14,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DRYGAS_ON")] DrygasOn = 15,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DRYGAS_OFF")] DrygasOff = 16,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DRYGAS_FLOWRATE")] DrygasFlowrate = 17,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DL_TEMPERATURE")] DlTemperature = 18,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DETECTOR_HV_ABSOLUTE")] DetectorHvAbsolute = 19,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_DETECTOR_HV_RELATIVE")] DetectorHvRelative = 20,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_SIGNAL1_ON")] Signal1On = 21,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_SIGNAL1_OFF")] Signal1Off = 22,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_SIGNAL2_ON")] Signal2On = 23,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_SIGNAL2_OFF")] Signal2Off = 24,
                [pbr::OriginalName("TIMEPROGRAMCOMMAND_FCV")] Fcv = 25,
            }
        }
    }

}
