/*
 * Wraps an ordered list of LoopTimeParam messages as repeated protobuf field 10 and adds helpers
 * for reading and adding entries. AddLoopTimeParam and GetLoopTimeParam clone, so the caller and
 * the list never share those instances. GetLoopTimetListRef and the LoopTimeParam property, by
 * contrast, hand out the stored instances themselves. IsModified compares entries by position and
 * delegates each pair to LoopTimeParam.IsModified. LoopTimeArray calls this IsModified for its
 * loop-time list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {
    #region Messages
    public sealed class LoopTimeParamList :
     pb::IMessage<LoopTimeParamList>, System.IEquatable<LoopTimeParamList>, pb::IDeepCloneable<LoopTimeParamList>
    {
        #region メソッド情報

        public const int LoopTimeParamFieldNumber = 10;
        /// <summary>
        /// Each entry is its own length-delimited record with tag 10 &lt;&lt; 3 | 2 = 82, parsed by
        /// LoopTimeParam.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Calvetix.SYLEDOR.LoopTimeParam> _repeated_loopTimeParam_codec
            = pb::FieldCodec.ForMessage(82, global::Calvetix.SYLEDOR.LoopTimeParam.Parser);
        private readonly pbc::RepeatedField<global::Calvetix.SYLEDOR.LoopTimeParam> loopTimeParam_ = new pbc::RepeatedField<global::Calvetix.SYLEDOR.LoopTimeParam>();

        private static readonly pb::MessageParser<LoopTimeParamList> _parser
            = new pb::MessageParser<LoopTimeParamList>(() => new LoopTimeParamList());

        /// <summary>
        /// GetLoopTimetListRef : メソッドのタイムプログラムリストを取得する
        /// <returns>List<LoopTimeParamクラス></returns>
        /// </summary>
        public scg::List<LoopTimeParam> GetLoopTimetListRef()
        {
            // Builds a new List holding the same instances, not clones. Editing an item changes
            // this message, but adding to or removing from the returned list does not.
            scg::List<LoopTimeParam> loopTimeParamRefList = new scg::List<LoopTimeParam>();
           
            foreach (LoopTimeParam loopTimeParam in LoopTimeParam)
            {
                loopTimeParamRefList.Add(loopTimeParam);
            }
            return loopTimeParamRefList;
        }

        /// <summary>
        /// GetLoopTimeParam : インデックスループタイムプログラム情報を取得する
        /// <param name="index">タイムプログラムリストのインデックス</param>
        /// <returns>指定したインデックスのタイムプログクラスのコピー</returns>
        /// </summary>
        public LoopTimeParam GetLoopTimeParam(int index)
        {
            // An index outside 0..Count-1 yields a new empty LoopTimeParam instead of throwing.
            // For example, with 2 entries, index -1 and index 2 both return an empty entry.
            if ((0 > index) || (LoopTimeParam.Count <= index))
            {
                return (new LoopTimeParam());
            }
            else
            {
                // Returns a clone, so changes to the result do not alter the stored entry.
                return (LoopTimeParam[index].Clone());
            }
        }

        /// <summary>
        /// AddLoopTimeParam : ループタイムプログラム情報を追加する
        /// <param name="loopTimeParam">クラスのソース元</param>
        /// <returns>なし</returns>
        /// </summary>
        public void AddLoopTimeParam(LoopTimeParam loopTimeParam)
        {

            // Stores a clone, so later changes to the caller's object are not seen by the list. A
            // null argument fails at the Clone call.
            LoopTimeParam.Add(loopTimeParam.Clone());
        }

        #endregion

        #region Method

        /// <summary>
        /// メソッド：LoopTimeParamListクラスの要素が変更されたか判定する
        /// 戻り値：true(変更なし）, false(変更あり）
        /// </summary>
        /// <param name="other">次回取得した情報</param>
        /// <remarks>特に指定が無い場合は全てのメンバを比較する</remarks>
        public bool IsModified(LoopTimeParamList other)
        {
            // 異常
            if (other == null)
            {
                // A null argument counts as a change and returns false.
                return false;
            }
            // 同じインスタンス
            if (ReferenceEquals(other, this))
            {
                return true;
            }

            // ループタイムの比較
            if (LoopTimeParam.Count != other.LoopTimeParam.Count)
            {
                // Lists of different lengths always count as changed.
                return false;
            }

            // ループタイムの値を比較
            for (int loopCount = 0; loopCount < LoopTimeParam.Count; loopCount++)
            {
                // いいえ
                if (!LoopTimeParam[loopCount].IsModified(other.LoopTimeParam[loopCount]))
                {
                    // Entries are compared by position, so the same entries in a different order
                    // count as changed. Within each entry, however, the order of its key IDs is
                    // ignored.
                    return false;
                }
            }

            // はい：変更なし
            return true;
        }

        #endregion

        #region Messages

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<LoopTimeParamList> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor
        {
            get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[15]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParamList()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParamList(LoopTimeParamList other) : this()
        {
            // Cloning a RepeatedField of messages clones each entry, so the copy shares no
            // LoopTimeParam instances with the source.
            loopTimeParam_ = other.loopTimeParam_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParamList Clone()
        {
            return new LoopTimeParamList(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Calvetix.SYLEDOR.LoopTimeParam> LoopTimeParam
        {
            get { return loopTimeParam_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            return Equals(other as LoopTimeParamList);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(LoopTimeParamList other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            // Compares the entries in order, using LoopTimeParam.Equals for each pair.
            if (!loopTimeParam_.Equals(other.loopTimeParam_)) return false;

            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            int hash = 1;

            hash ^= loopTimeParam_.GetHashCode();

            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Writes one tag-82 record per entry. An empty list writes nothing, and CalculateSize
            // then returns 0.
            loopTimeParam_.WriteTo(output, _repeated_loopTimeParam_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;

            size += loopTimeParam_.CalculateSize(_repeated_loopTimeParam_codec);

            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(LoopTimeParamList other)
        {
            if (other == null)
            {
                return;
            }
            // Appends the source entries after the existing ones.
            loopTimeParam_.Add(other.loopTimeParam_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Reads until ReadTag returns 0. Each tag-82 record appends one entry, and other tags
            // are skipped.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;

                    case 82:
                        {
                            loopTimeParam_.AddEntriesFrom(input, _repeated_loopTimeParam_codec);
                            break;
                        }
                }

            }
        }

        #endregion

    }
    #endregion

}
#endregion Designer generated code
