/*
 * Holds the list of per-channel analog output parameters and reads and writes it as protobuf field
 * 10. On top of that it adds lookup by channel, update by channel, range checks and automatic
 * correction. Lookups return clones, so callers edit a copy and store it back through
 * SetAnalogoutParam, which swaps the entry with the same AnalogChannel for a clone added at the
 * end of the list. CorrelationValidate adds ValidateResult entries keyed by channel number and
 * table index. AdjustParameter later reads those entries and finds each channel through
 * TargetDataIndex, so it expects results built that way and the same bounds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Entries are matched by AnalogChannel, not by position, so the methods below do not rely on
    /// list order, and the order changes whenever an entry is updated.
    /// </summary>
    public sealed class AnalogoutList : IMessage<AnalogoutList>, IMessage, IEquatable<AnalogoutList>, IDeepCloneable<AnalogoutList>
    {
        /// <summary>Field number for the "analogout" field.</summary>
        public const int AnalogoutFieldNumber = 10;

        #region Method

        /// <summary>
        /// アナログ出力チャンネルのAnalogoutParamの一連のパラメータを返します。
        /// </summary>
        /// <param name="channelNo">アナログ出力チャンネル</param>
        /// <returns>初期値はチャンネル番号として設定された値</returns>
        public AnalogoutParam GetAnalogoutParam(int channelNo)
        {
            if (this.Analogout != null && this.Analogout.Count > 0)
            {
                try
                {
                    // First throws InvalidOperationException when no entry has this channel, and
                    // the catch swallows it so control reaches the factory fallback. With
                    // duplicate channels the earliest entry wins.
                    AnalogoutParam result = this.Analogout.Where(x => x.AnalogChannel == channelNo).First();
                    if (result != null)
                    {
                        // Returns a copy, so edits to it reach the list only when it is passed to
                        // SetAnalogoutParam.
                        return result.Clone();
                    }
                }
                catch
                {
                    // 何もしない
                }
            }

            // Reached when the list is empty or nothing matched. The result comes from
            // AnalogoutParamFactory for the requested channel and is not added to the list.
            return AnalogoutParamFactory.CreateAnalogoutParam(channelNo);
        }

        /// <summary>
        /// アナログ出力チャンネルのAnalogoutParamの一連のパラメータを設定します。
        /// </summary>
        /// <param name="analogoutParam">引数で指定したチャンネル毎のアナログ出力パラメータ</param>
        /// <param name="channelNo">アナログ出力チャンネル</param>
        /// <returns>設定が正常にされた場合 true / 正常でない場合 false</returns>
        /// <remarks>
        /// 未設定の場合はリストに設定します。異なる値が設定されている場合は更新して設定します。
        /// </remarks>
        public bool SetAnalogoutParam(AnalogoutParam analogoutParam, int channelNo)
        {
            if (this.Analogout == null)
            {
                return false;
            }

            for (int i = 0; i < this.Analogout.Count; i++)
            {
                // Only the first entry with this channel is considered. Equals compares every
                // field, including AnalogChannel, so an argument carrying a different channel
                // number is never treated as unchanged.
                if (this.Analogout.ElementAt(i).AnalogChannel == channelNo)
                {
                    // 同じ値の場合は何もせず終了
                    if (this.Analogout.ElementAt(i).Equals(analogoutParam))
                    {
                        return true;
                    }

                    // The old entry is removed and the new one added, so an updated channel moves
                    // to the end: channels [1, 2, 3] with channel 1 updated become [2, 3, 1].
                    this.Analogout.RemoveAt(i);
                    break;
                }
            }

            // Stamps the channel on the caller's object itself before cloning, so the argument
            // changes too. The list keeps its own copy, so later edits to the argument do not
            // affect it.
            analogoutParam.AnalogChannel = (uint)channelNo;
            this.Analogout.Add(analogoutParam.Clone());

            return true;
        }

        /// <summary>
        /// AnalogoutListの内容をコピー
        /// </summary>
        /// <param name="other">値の要素を検索するコピー対象のコレクション</param>
        public void AnalogOutputEventCopyFrom(AnalogoutList other)
        {
            this.Analogout.Clear();

            foreach (AnalogoutParam param in other.Analogout)
            {
                // Adds the same AnalogoutParam instances, not clones, so both lists then share
                // entry objects and an in-place edit through one shows through the other.
                this.Analogout.Add(param);
            }
        }

        /// <summary>
        /// 相関チェック処理（パラメータ連携チェック用）
        /// </summary>
        /// <param name="startMz00001Unit">液クロ分析時間の開始時間ｍｚ（単位 0.0001amu）</param>
        /// <param name="endMz00001Unit">液クロ分析時間の終了時間ｍｚ （単位 0.0001amu）</param>
        /// <param name="result">パラメータ連携が不正なパラメータ一覧</param>
        /// <returns>不正なパラメータがなければTrue/あればFalse</returns>
        internal bool CorrelationValidate(uint startMz00001Unit, uint endMz00001Unit, List<ValidateResult> result)
        {
            // Findings are gathered locally, so the return value reflects only this call even when
            // the caller's list already holds entries.
            List<ValidateResult> returnList = new List<ValidateResult>();

            foreach (AnalogoutParam analogout in this.Analogout)
            {
                // MCモードの設定値の相関チェック
                for (int index = 0; index < analogout.GetMCTableCount(); index++)
                {
                    // 未使用チャンネルは考慮しない
                    if (analogout.GetMCTable(index) == 0)
                    {
                        // A zero m/z marks an empty slot, so it is never flagged.
                        continue;
                    }

                    // Bounds are inclusive and in the same units as the table. With start 500000
                    // and end 20000000, an entry of 400000 is TooSmall, 25000000 is TooBig, and
                    // 500000 passes.
                    if (analogout.GetMCTable(index) < startMz00001Unit)
                    {
                        // TargetDataIndex carries the channel number and TargetSubIndex the table
                        // position. AdjustParameter and SelectAnalogoutInvalid read them with that
                        // meaning.
                        returnList.Add(new ValidateResult(
                            MessageId.AnalogoutParam,
                            ParameterID.McTable,
                            (int)analogout.AnalogChannel,
                            index,
                            ErrorDetail.TooSmall));
                    }
                    else if (analogout.GetMCTable(index) > endMz00001Unit)
                    {
                        returnList.Add(new ValidateResult(
                            MessageId.AnalogoutParam,
                            ParameterID.McTable,
                            (int)analogout.AnalogChannel,
                            index,
                            ErrorDetail.TooBig));
                    }
                }

                // MICモードの設定値の相関チェック
                for (int index = 0; index < analogout.GetMICTableCount(); index++)
                {
                    AnalogoutMIC analogoutMic = analogout.GetMICTable(index);

                    // 未使用チャンネルは考慮しない
                    if (analogoutMic.StartMass00001Unit == 0 && analogoutMic.EndMass00001Unit == 0)
                    {
                        // An entry is skipped only when both masses are zero; a zero start with a
                        // non-zero end is still checked.
                        continue;
                    }

                    // MIC ranges are checked only for reversal, not against the bounds, and equal
                    // start and end pass. A range from 3000000 to 2000000 is reported as Reverse.
                    if (analogoutMic.StartMass00001Unit > analogoutMic.EndMass00001Unit)
                    {
                        returnList.Add(new ValidateResult(
                            MessageId.AnalogoutParam,
                            ParameterID.MicTable,
                            (int)analogout.AnalogChannel,
                            index,
                            ErrorDetail.Reverse));
                    }
                }
            }

            result.AddRange(returnList);

            return returnList.Count == 0;
        }

        /// <summary>
        /// パラメータを調整する処理
        /// </summary>
        /// <param name="startMz00001Unit">液クロ分析時間の開始時間ｍｚ（単位 0.0001amu）</param>
        /// <param name="endMz00001Unit">液クロ分析時間の終了時間ｍｚ （単位 0.0001amu）</param>
        /// <param name="result">相関が不正なパラメータ一覧</param>
        internal void AdjustParameter(uint startMz00001Unit, uint endMz00001Unit, List<ValidateResult> result)
        {
            // Results from other messages in a shared list are ignored, so one combined list can
            // be passed in.
            foreach (ValidateResult validateResult in result)
            {
                if (validateResult.Key.MessageId != MessageId.AnalogoutParam)
                {
                    continue;
                }

                // 開始時間と終了時間が逆転している場合
                if (ErrorDetail.Reverse == validateResult.ErrDetail && ParameterID.MicTable == validateResult.Key.ParamId)
                {
                    // TargetDataIndex is a channel number here, not a list position. If no entry
                    // has that channel, the factory default is adjusted and SetAnalogoutParam
                    // appends it as a new entry.
                    AnalogoutParam analogoutParam = this.GetAnalogoutParam(validateResult.TargetDataIndex);

                    AnalogoutMIC micTable = analogoutParam.GetMICTable(validateResult.TargetSubIndex);
                    // Swaps the bounds: a range of 3000000..2000000 becomes 2000000..3000000.
                    uint temp = micTable.EndMass00001Unit;
                    micTable.EndMass00001Unit = micTable.StartMass00001Unit;
                    micTable.StartMass00001Unit = temp;

                    // Both write-backs are needed because GetMICTable and GetAnalogoutParam each
                    // returned copies. Skipping either leaves the stored list unchanged.
                    analogoutParam.SetMICTable(validateResult.TargetSubIndex, micTable);

                    this.SetAnalogoutParam(analogoutParam, validateResult.TargetDataIndex);
                }

                // 液クロ分析時間より小さい、または液クロ分析時間より大きい場合
                if (ErrorDetail.TooSmall == validateResult.ErrDetail || ErrorDetail.TooBig == validateResult.ErrDetail)
                {
                    if (ParameterID.McTable == validateResult.Key.ParamId)
                    {
                        // Clamps to the bound that was crossed: TooSmall takes the start value and
                        // TooBig the end value. With bounds 500000..20000000, an entry of 400000
                        // becomes 500000.
                        uint replaceMz = (ErrorDetail.TooSmall == validateResult.ErrDetail) ? startMz00001Unit : endMz00001Unit;
                        AnalogoutParam analogoutParam = this.GetAnalogoutParam(validateResult.TargetDataIndex);

                        analogoutParam.SetMCTable(validateResult.TargetSubIndex, replaceMz);

                        // The write-back moves this channel to the end of the list. Later results
                        // still find it because lookup is by channel.
                        this.SetAnalogoutParam(analogoutParam, validateResult.TargetDataIndex);
                    }
                }
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// アナログ出力対象異常一覧を選別する
        /// </summary>
        /// <param name="parameterID">パラメータID</param> 
        /// <param name="targetDataIndex">アナログ出力チャンネルの番号</param>
        /// <param name="targetSubIndex">アナログ出力パラメータの番号</param>
        /// <param name="result">パラメータ設定チェック結果</param> 
        /// <returns>アナログ出力対象異常の一覧</returns>
        public List<ValidateResult> SelectAnalogoutInvalid(ParameterID parameterID, int targetDataIndex, int targetSubIndex, List<ValidateResult> result)
        {
            // 対象が無い場合は、空リストを返却する。
            if (result == null || result.Count == 0)
            {
                return new List<ValidateResult>();
            }

            // アナログ出力対象異常を選別する
            var analogoutErrorData = result.Where(
                x => x.Key.MessageId == MessageId.AnalogoutParam
                  && x.Key.ParamId == parameterID
                  && x.TargetDataIndex == targetDataIndex
                  && x.TargetSubIndex == targetSubIndex);

            // Copies the filtered items into a new list, so later changes to result do not alter
            // what is returned.
            return new List<ValidateResult>(analogoutErrorData);
        }
        #endregion

        private static readonly MessageParser<AnalogoutList> _parser = new MessageParser<AnalogoutList>(() => new AnalogoutList());

        /// <summary>
        /// Tag 82 is field 10 with the length-delimited wire type ((10 &lt;&lt; 3) | 2), so each
        /// entry is written as one embedded AnalogoutParam message.
        /// </summary>
        private static readonly FieldCodec<AnalogoutParam> _repeated_analogout_codec = FieldCodec.ForMessage(82, AnalogoutParam.Parser);

        /// <summary>
        /// The reference is read-only, so every edit, including the Clear in
        /// AnalogOutputEventCopyFrom, changes this one list in place.
        /// </summary>
        private readonly RepeatedField<AnalogoutParam> analogout_ = new RepeatedField<AnalogoutParam>();

        [DebuggerNonUserCode]
        public AnalogoutList()
        {
        }

        [DebuggerNonUserCode]
        public AnalogoutList(AnalogoutList other) : this()
        {
            // RepeatedField.Clone clones message elements as well, so the copy shares no
            // AnalogoutParam objects with other.
            analogout_ = other.analogout_.Clone();
        }

        [DebuggerNonUserCode]
        public static MessageParser<AnalogoutList> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 10 in the file's message types must match this message's position there, or
            // reflection and JSON output would describe the wrong type.
            get { return SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[10]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public RepeatedField<AnalogoutParam> Analogout
        {
            get { return analogout_; }
        }

        [DebuggerNonUserCode]
        public AnalogoutList Clone()
        {
            return new AnalogoutList(this);
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AnalogoutList);
        }

        [DebuggerNonUserCode]
        public bool Equals(AnalogoutList other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!analogout_.Equals(other.analogout_))
            {
                return false;
            }
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= analogout_.GetHashCode();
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
            analogout_.WriteTo(output, _repeated_analogout_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            size += analogout_.CalculateSize(_repeated_analogout_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AnalogoutList other)
        {
            if (other == null)
            {
                return;
            }
            // Appends other's entries rather than replacing them by channel, so a merge can leave
            // two entries for one channel. GetAnalogoutParam then returns the earlier one.
            analogout_.Add(other.analogout_);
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
                        // Unknown fields are skipped and not kept.
                        input.SkipLastField();
                        break;
                    case 82:
                        analogout_.AddEntriesFrom(input, _repeated_analogout_codec);
                        break;
                }
            }
        }
    }
}
