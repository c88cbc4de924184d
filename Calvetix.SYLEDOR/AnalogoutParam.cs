/*
 * Holds the settings of one analog output channel: channel number, output mode, a used flag, a
 * list of MC m/z values and a list of MIC mass ranges. These are read and written as protobuf
 * fields 10 to 50. The index-based accessors bound-check against the lists and return zero or an
 * empty AnalogoutMIC instead of throwing. The MIC accessors copy values in and out, so a returned
 * object cannot change a stored entry. Zero entries act as unused slots, and the Relocation
 * methods remove them. AnalogoutList reads and writes instances through these accessors and
 * compares them with Equals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR
{
    public sealed class AnalogoutParam : IMessage<AnalogoutParam>, IMessage, IEquatable<AnalogoutParam>, IDeepCloneable<AnalogoutParam>
    {
        /// <summary>Field number for the "analog_channel" field.</summary>
        public const int AnalogChannelFieldNumber = 10;

        /// <summary>Field number for the "output_mode" field.</summary>
        public const int OutputModeFieldNumber = 20;

        /// <summary>Field number for the "is_used" field.</summary>
        public const int IsUsedFieldNumber = 30;

        /// <summary>Field number for the "mc_table" field.</summary>
        public const int McTableFieldNumber = 40;

        /// <summary>Field number for the "mic_table" field.</summary>
        public const int MicTableFieldNumber = 50;

        #region 内部メンバー

        /// <summary>
        /// GetParameterDictionary builds this on first use, and every instance then shares it for
        /// the life of the process.
        /// </summary>
        private static Dictionary<ParameterID, ParameterRange> _parameterDictionary = null;
        #endregion

        #region 内部メソッド

        /// <summary>
        /// パラメータ範囲クラスのディクショナリを作成する。
        /// </summary>
        /// <returns>パラメータ範囲クラスのディクショナリ</returns>
        internal static Dictionary<ParameterID, ParameterRange> GetParameterDictionary()
        {
            // The first call creates and fills the dictionary; later calls return the same object.
            if (_parameterDictionary == null)
            {
                _parameterDictionary = new Dictionary<ParameterID, ParameterRange>();
                // Registers a range only for McTable; the MIC table and the scalar fields have no
                // entry here.
                _parameterDictionary.Add(ParameterID.McTable, new ParameterRange(new ParameterKey(MessageId.AnalogoutParam, ParameterID.McTable), Calvetix.SYLEDOR.Parameter.ParameterRanges.AnalysisMzForMethod_u, false, null));
            }

            return _parameterDictionary;
        }
        #endregion

        #region 操作メソッド
        /// <summary>
        /// mC_table配列数取得処理
        /// </summary>
        /// <returns>mC_table配列数</returns>
        public int GetMCTableCount()
        {
            if (this.McTable != null)
            {
                return this.McTable.Count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// mC_table取得処理
        /// mC_table[設定要求時のみ使用。その他は0]
        /// 指定したindexの配列の値を返す。
        /// </summary>
        /// <param name="index">mC_tableリスト番号</param>
        /// <returns>指定したindexのmC_table配列の値</returns>
        public uint GetMCTable(int index)
        {
            if (this.McTable != null)
            {
                // Any index outside 0..Count-1 yields 0, the same value as an unused slot, so
                // callers cannot tell a missing index from an empty one.
                if ((0 <= index) && (this.McTable.Count > index))
                {
                    return this.McTable[index];
                }
            }

            return 0;
        }

        /// <summary>
        /// mC_tableをIEnumerable型で取得処理
        /// mC_table[設定要求時のみ使用。その他は0]
        /// mC_table配列を返す。
        /// </summary>
        /// <returns>mC_table配列</returns>
        public IEnumerable<uint> GetMCTable()
        {
            // Returns the stored list itself, not a copy.
            return this.McTable;
        }

        /// <summary>
        /// mC_table設定処理
        /// mC_table[設定要求時のみ使用。その他は0]
        /// 指定したindexの配列に値を設定する。
        /// </summary>
        /// <param name="index">mC_tableリスト番号</param>
        /// <param name="mz_0_0001u">mC_tableに値（MZ値：0.0001amu単位）</param>
        public void SetMCTable(int index, uint mz_0_0001u)
        {
            if (this.McTable != null)
            {
                // An out-of-range index is ignored silently; the list never grows here, so new
                // values need AddMCTable.
                if ((0 <= index) && (this.McTable.Count > index))
                {
                    this.McTable[index] = mz_0_0001u;
                }
            }
        }

        /// <summary>
        /// mC_table追加処理
        /// mC_table[設定要求時のみ使用。その他は0]
        /// mC_tableリストに値を追加する。
        /// </summary>
        /// <param name="mz_0_0001u">mC_tableに値（MZ値：0.0001amu単位）</param>
        public void AddMCTable(uint mz_0_0001u)
        {
            if (this.McTable != null)
            {
                this.McTable.Add(mz_0_0001u);
            }
        }

        /// <summary>
        /// mC_table再配置処理
        /// 動作設定要求でmC_tableに格納が行われた時。
        /// 最後の入力行【入力を促す行】が削除される。
        /// </summary>
        public void RelocationMCTable()
        {
            // Removes every zero while keeping the order of the rest: [1200000, 0, 3500000, 0]
            // becomes [1200000, 3500000].
            if (this.McTable != null)
            {
                // コピーしておく
                List<uint> copyTable = new List<uint>(this.McTable);

                // 対象のMZ値を削除する
                copyTable.RemoveAll(x => x == 0);

                // コピーデータを集める＝再配置のイメージ
                this.McTable.Clear();
                // McTable has no setter, so the existing list is refilled in place. Anything
                // holding a reference to it sees the compacted result.
                foreach (uint mzValue in copyTable)
                {
                    this.McTable.Add(mzValue);
                }
            }
        }

        /// <summary>
        /// mic_table配列数取得操作メソッド
        /// </summary>
        /// <returns>mic_table配列数</returns>
        public int GetMICTableCount()
        {
            if (this.MicTable != null)
            {
                return this.MicTable.Count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// mic_table取得処理
        /// mic_table[設定要求時のみ使用。その他はstart_mass_0_0001unit=0 でend_mass_0_0001unit=0]
        /// 指定したindexのリストの値を返す。未指定時は、デフォルトコンストラクタ生成のリストを返す
        /// </summary>
        /// <param name="index">mic_tableリスト番号</param>
        /// <returns>指定したindexのmic_tableリストの値</returns>
        public AnalogoutMIC GetMICTable(int index)
        {
            if (this.MicTable != null)
            {
                if ((0 <= index) && (this.MicTable.Count > index))
                {
                    // Returns a clone, so changes to the returned object are stored only through
                    // SetMICTable.
                    return this.MicTable[index].Clone();
                }
            }

            // An out-of-range index gives a fresh (0, 0) range, which validation treats as unused.
            return new AnalogoutMIC();
        }

        /// <summary>
        /// mic_tableをIEnumerable型で取得処理
        /// mic_table[設定要求時のみ使用。その他はstart_mass_0_0001unit=0 でend_mass_0_0001unit=0]
        /// mic_tableリストを返す。
        /// </summary>
        /// <returns>mic_tableリスト</returns>
        public IEnumerable<AnalogoutMIC> GetMICTable()
        {
            // Returns the stored list, so entries reached through it are the stored objects
            // themselves.
            return this.MicTable;
        }

        /// <summary>
        /// mic_table設定処理
        /// mic_table[設定要求時のみ使用。その他はstart_mass_0_0001unit=0 でend_mass_0_0001unit=0]
        /// 指定したindexのリストに値を設定する。
        /// </summary>
        /// <param name="index">mic_tableリスト番号</param>
        /// <param name="mic">mic_tableリストの値（構造体）</param>
        public void SetMICTable(int index, AnalogoutMIC mic)
        {
            if (this.MicTable != null)
            {
                if ((0 <= index) && (this.MicTable.Count > index))
                {
                    // Stores a copy of mic, so later edits to the argument do not reach the table.
                    // An out-of-range index is ignored.
                    this.MicTable[index] = new AnalogoutMIC(mic);
                }
            }
        }

        /// <summary>
        /// mic_table追加処理
        /// mic_table[設定要求時のみ使用。その他はstart_mass_0_0001unit=0 でend_mass_0_0001unit=0]
        /// mic_tableリストに値を追加する。
        /// </summary>
        /// <param name="mic">mic_tableリストの値（構造体）</param>
        public void AddMICTable(AnalogoutMIC mic)
        {
            if (this.MicTable != null)
            {
                // Appends a copy of mic, not the argument itself.
                this.MicTable.Add(new AnalogoutMIC(mic));
            }
        }

        /// <summary>
        /// mic_table再配置処理
        /// 動作設定要求でmic_tableに格納が行われた時。
        /// 最後の入力行【入力を促す行】が削除される。
        /// </summary>
        public void RelocationMICTable()
        {
            if (this.MicTable != null)
            {
                // コピーしておく
                List<AnalogoutMIC> copyTable = new List<AnalogoutMIC>(this.MicTable);

                // 対象のMZ値を削除する
                copyTable.RemoveAll(x => x.StartMass00001Unit == 0);

                // コピーデータを集める＝再配置のイメージ
                this.MicTable.Clear();
                // Every range whose start is 0 has been dropped, whatever its end, and the
                // remaining ranges are added back in order as the same objects, not copies.
                foreach (AnalogoutMIC mTable in copyTable)
                {
                    this.MicTable.Add(mTable);
                }
            }
        }
        #endregion

        #region パラメータID取得メソッド
        /// <summary>
        /// パラメータID取得（出力条件）
        /// </summary>
        /// <returns>出力条件のプロパティアクセサ名</returns>
        public static string GetParamID_IsUsed()
        {
            // Identifier helpers exist only for is_used, output_mode and mc_table, each built from
            // the proto field name.
            return ProtobufHelper.GetFullName(Descriptor, "is_used");
        }

        /// <summary>
        /// パラメータID取得（出力信号モード）
        /// </summary>
        /// <returns>出力信号モードのプロパティアクセサ名</returns>
        public static string GetParamID_OutputMode()
        {
            return ProtobufHelper.GetFullName(Descriptor, "output_mode");
        }

        /// <summary>
        /// パラメータID取得（MCテーブル)
        /// </summary>
        /// <returns>mc_tableのプロパティアクセサ名</returns>
        public static string GetParamID_McTable()
        {
            return ProtobufHelper.GetFullName(Descriptor, "mc_table");
        }
        #endregion

        private static readonly MessageParser<AnalogoutParam> _parser = new MessageParser<AnalogoutParam>(() => new AnalogoutParam());

        /// <summary>
        /// Tag 322 is field 40 length-delimited ((40 &lt;&lt; 3) | 2), so the MC values are written
        /// packed into one block.
        /// </summary>
        private static readonly FieldCodec<uint> _repeated_mcTable_codec = FieldCodec.ForUInt32(322);

        /// <summary>
        /// Tag 402 is field 50 length-delimited, with one embedded AnalogoutMIC per entry.
        /// </summary>
        private static readonly FieldCodec<AnalogoutMIC> _repeated_micTable_codec = FieldCodec.ForMessage(402, AnalogoutMIC.Parser);

        private uint analogChannel_;

        /// <summary>
        /// Zero is Tic, the first member of AnalogOutputMode.
        /// </summary>
        private Types.AnalogOutputMode outputMode_ = 0;

        private bool isUsed_;

        private readonly RepeatedField<uint> mcTable_ = new RepeatedField<uint>();

        private readonly RepeatedField<AnalogoutMIC> micTable_ = new RepeatedField<AnalogoutMIC>();

        [DebuggerNonUserCode]
        public AnalogoutParam()
        {
        }

        [DebuggerNonUserCode]
        public AnalogoutParam(AnalogoutParam other) : this()
        {
            analogChannel_ = other.analogChannel_;
            outputMode_ = other.outputMode_;
            isUsed_ = other.isUsed_;
            // Clones both lists; for MicTable this also clones each AnalogoutMIC, so the copy
            // shares no mutable entries with other.
            mcTable_ = other.mcTable_.Clone();
            micTable_ = other.micTable_.Clone();
        }

        [DebuggerNonUserCode]
        public static MessageParser<AnalogoutParam> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 11 in the file's message types.
            get { return SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[11]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public uint AnalogChannel
        {
            get { return analogChannel_; }
            set { analogChannel_ = value; }
        }

        [DebuggerNonUserCode]
        public Types.AnalogOutputMode OutputMode
        {
            get { return outputMode_; }
            set { outputMode_ = value; }
        }

        [DebuggerNonUserCode]
        public bool IsUsed
        {
            get { return isUsed_; }
            set { isUsed_ = value; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<uint> McTable
        {
            get { return mcTable_; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<AnalogoutMIC> MicTable
        {
            get { return micTable_; }
        }

        [DebuggerNonUserCode]
        public AnalogoutParam Clone()
        {
            return new AnalogoutParam(this);
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AnalogoutParam);
        }

        [DebuggerNonUserCode]
        public bool Equals(AnalogoutParam other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Because AnalogChannel is part of equality, two parameters that differ only in
            // channel are unequal. SetAnalogoutParam relies on this when it decides whether to
            // replace an entry.
            if (AnalogChannel != other.AnalogChannel)
            {
                return false;
            }
            if (OutputMode != other.OutputMode)
            {
                return false;
            }
            if (IsUsed != other.IsUsed)
            {
                return false;
            }
            // List comparisons are element-wise and ordered, so [a, b] and [b, a] are unequal.
            if (!mcTable_.Equals(other.mcTable_))
            {
                return false;
            }
            if (!micTable_.Equals(other.micTable_))
            {
                return false;
            }
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Default-valued scalars are left out of the hash, matching WriteTo, which does not
            // write them.
            if (AnalogChannel != 0)
            {
                hash ^= AnalogChannel.GetHashCode();
            }
            if (OutputMode != 0)
            {
                hash ^= OutputMode.GetHashCode();
            }
            if (IsUsed)
            {
                hash ^= IsUsed.GetHashCode();
            }
            hash ^= mcTable_.GetHashCode();
            hash ^= micTable_.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            if (AnalogChannel != 0)
            {
                // Tags follow (field << 3) | wire type: 80 for field 10, the two bytes 160, 1 for
                // field 20, and 240, 1 for field 30.
                output.WriteRawTag(80);
                output.WriteUInt32(AnalogChannel);
            }
            if (OutputMode != 0)
            {
                output.WriteRawTag(160, 1);
                output.WriteEnum((int)OutputMode);
            }
            if (IsUsed)
            {
                output.WriteRawTag(240, 1);
                output.WriteBool(IsUsed);
            }
            // Empty lists write nothing, and MC values go out packed under tag 322.
            mcTable_.WriteTo(output, _repeated_mcTable_codec);
            micTable_.WriteTo(output, _repeated_micTable_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (AnalogChannel != 0)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(AnalogChannel);
            }
            if (OutputMode != 0)
            {
                size += 2 + CodedOutputStream.ComputeEnumSize((int)OutputMode);
            }
            if (IsUsed)
            {
                // Two tag bytes for field 30 plus one byte for the bool.
                size += 2 + 1;
            }
            size += mcTable_.CalculateSize(_repeated_mcTable_codec);
            size += micTable_.CalculateSize(_repeated_micTable_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AnalogoutParam other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-default scalars override, so a merge cannot clear a channel, reset the mode
            // to Tic or turn IsUsed off.
            if (other.AnalogChannel != 0)
            {
                AnalogChannel = other.AnalogChannel;
            }
            if (other.OutputMode != 0)
            {
                OutputMode = other.OutputMode;
            }
            if (other.IsUsed)
            {
                IsUsed = other.IsUsed;
            }
            // Lists are appended, not replaced: merging [100] into [200] gives [200, 100].
            mcTable_.Add(other.mcTable_);
            micTable_.Add(other.micTable_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 80:
                        AnalogChannel = input.ReadUInt32();
                        break;
                    case 160:
                        // An integer with no named member is kept as that raw enum value.
                        outputMode_ = (Types.AnalogOutputMode)input.ReadEnum();
                        break;
                    case 240:
                        IsUsed = input.ReadBool();
                        break;
                    // 322 is the packed form and 320 ((40 << 3) | 0) a single unpacked varint.
                    // Both are accepted, so either encoding can be read.
                    case 322:
                    case 320:
                        mcTable_.AddEntriesFrom(input, _repeated_mcTable_codec);
                        break;
                    case 402:
                        micTable_.AddEntriesFrom(input, _repeated_micTable_codec);
                        break;
                }
            }
        }

        /// <summary>Container for nested types declared in the AnalogoutParam message type.</summary>
        [DebuggerNonUserCode]
        public static class Types
        {
            /// <summary>
            /// Tic is 0, the default, so a parameter in Tic mode writes no output_mode field.
            /// </summary>
            public enum AnalogOutputMode
            {
                [OriginalName("ANALOGOUTPUTMODE_TIC")] Tic = 0,
                [OriginalName("ANALOGOUTPUTMODE_MC_SIM")] McSim = 1,
                [OriginalName("ANALOGOUTPUTMODE_MIC")] Mic = 2,
            }
        }
    }
}
