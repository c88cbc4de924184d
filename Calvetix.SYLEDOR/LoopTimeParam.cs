/*
 * Describes one loop-time program entry as a protobuf message. It holds start and end times, a
 * loop time, a double sampling rate, a polarity-switch flag, a data-point count and a packed list
 * of uint key IDs. WriteTo and CalculateSize must agree byte for byte. MergeFrom(CodedInputStream)
 * reads back the tags WriteTo emits and also accepts the unpacked form of the key ID list.
 * IsModified is looser than Equals: it treats the key IDs as an unordered collection, while Equals
 * compares them in order. LoopTimeParamList stores these entries and calls IsModified on each
 * pair.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Calvetix.SYLEDOR {
    #region Messages
    public sealed class LoopTimeParam :
     pb::IMessage<LoopTimeParam>, System.IEquatable<LoopTimeParam>, pb::IDeepCloneable<LoopTimeParam>
    {
        #region メソッド情報

        /// <summary>
        /// Field 10 is a varint, so its tag is 10 &lt;&lt; 3 = 80. That is a single byte, hence the
        /// 1 tag byte in CalculateSize.
        /// </summary>
        public const int StartTimeMsecFieldNumber = 10;
        private uint startTimeMsec_;

        /// <summary>
        /// Field 20 is a varint with tag 160, written as the two bytes 160, 1.
        /// </summary>
        public const int EndTimeMsecFieldNumber = 20;
        private uint endTimeMsec_;

        public const int KeyIdListFieldNumber = 30;
        /// <summary>
        /// Packed encoding writes tag 30 &lt;&lt; 3 | 2 = 242, then one length-prefixed run of
        /// varints. For example, IDs {1, 300} write 242, 1, 3, 1, 172, 2.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_keyIdList_codec
            = pb::FieldCodec.ForUInt32(242);
        private readonly pbc::RepeatedField<uint> keyIdList_ = new pbc::RepeatedField<uint>();
        /// <summary>
        /// Returns the number of key IDs, the same value as KeyIdList.Count.
        /// </summary>
        public int GetKeyIDCount()
        {
            return KeyIdList.Count;
        }

        /// <summary>
        /// Field 40 is a varint with tag 320, written as 192, 2.
        /// </summary>
        public const int LoopTimeMsecFieldNumber = 40;
        private uint loopTimeMsec_;

        /// <summary>
        /// Field 50 is a fixed 64-bit double, so its tag is 50 &lt;&lt; 3 | 1 = 401. It is written
        /// as 145, 3, followed by an 8-byte body.
        /// </summary>
        public const int SamplingRateFieldNumber = 50;
        private double samplingRate_;

        /// <summary>
        /// Field 60 is a varint bool with tag 480 and a one-byte body.
        /// </summary>
        public const int IsSwitchPolarityFieldNumber = 60;
        private bool isSwitchPolarity_;

        /// <summary>
        /// Field 70 is a varint with tag 560.
        /// </summary>
        public const int DataPointsFieldNumber = 70;
        private uint dataPoints_;

        private static readonly pb::MessageParser<LoopTimeParam> _parser
            = new pb::MessageParser<LoopTimeParam>(() => new LoopTimeParam());

        #endregion

        #region Method

        /// <summary>
        /// メソッド：LoopTimeParamクラスの要素が変更されたか判定する
        /// 戻り値：true(変更なし）, false(変更あり）
        /// </summary>
        /// <param name="other">次回取得した情報</param>
        /// <remarks>特に指定が無い場合は全てのメンバを比較する</remarks>
        public bool IsModified(LoopTimeParam other)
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
                // The same instance is unchanged without any comparison.
                return true;
            }

            // Every scalar must match exactly, including the double SamplingRate, which is
            // compared with plain !=.
            if (DataPoints != other.DataPoints)
            {
                return false;
            }

            // ループタイム
            if (StartTimeMsec != other.StartTimeMsec)
            {
                return false;
            }

            if (EndTimeMsec != other.EndTimeMsec)
            {
                return false;
            }

            if (LoopTimeMsec != other.LoopTimeMsec)
            {
                return false;
            }

            // イオン極性切り替えの有無
            if (IsSwitchPolarity != other.IsSwitchPolarity)
            {
                return false;
            }

            // サンプリング周波数
            if (SamplingRate != other.SamplingRate)
            {
                return false;
            }

            // キーID
            if (KeyIdList.Count != other.KeyIdList.Count)
            {
                // Different counts already mean a change. With the counts equal, the loop below
                // only tests membership in one direction.
                return false;
            }
            // キーIDの中身を確認
            foreach (uint value in KeyIdList)
            { 
                // キーID が見つからない場合
                if (0 > other.KeyIdList.IndexOf(value))
                {
                    // IndexOf returns -1 for a missing value, which is how this check finds an
                    // absent key ID. Order is ignored here: {3, 5} against {5, 3} counts as
                    // unchanged, while {3, 5} against {3, 7} counts as changed.
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Messages

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<LoopTimeParam> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor
        {
            // Fetches this message's descriptor by its position in the message list of the
            // containing file descriptor.
            get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[16]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }
        /// <summary>
        /// Nothing needs setting up: the fields start at zero, false, or an empty list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParam()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParam(LoopTimeParam other) : this()
        {
            startTimeMsec_ = other.startTimeMsec_;
            endTimeMsec_ = other.endTimeMsec_;
            // The list is cloned, so the copy's key IDs are independent of the source's.
            keyIdList_ = other.keyIdList_.Clone();
            loopTimeMsec_ = other.loopTimeMsec_;
            samplingRate_ = other.samplingRate_;
            isSwitchPolarity_ = other.isSwitchPolarity_;
            dataPoints_ = other.dataPoints_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParam Clone()
        {
            return new LoopTimeParam(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint StartTimeMsec
        {
            get { return startTimeMsec_; }
            set { startTimeMsec_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint EndTimeMsec
        {
            get { return endTimeMsec_; }
            set { endTimeMsec_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<uint> KeyIdList
        {
            // The property has no setter, so the list is edited in place.
            get { return keyIdList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint LoopTimeMsec
        {
            get { return loopTimeMsec_; }
            set { loopTimeMsec_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double SamplingRate
        {
            get { return samplingRate_; }
            set { samplingRate_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSwitchPolarity
        {
            get { return isSwitchPolarity_; }
            set { isSwitchPolarity_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint DataPoints
        {
            get { return dataPoints_; }
            set { dataPoints_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            return Equals(other as LoopTimeParam);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(LoopTimeParam other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (StartTimeMsec != other.StartTimeMsec) return false;
            if (EndTimeMsec != other.EndTimeMsec) return false;
            // RepeatedField equality compares elements in order. So {3, 5} and {5, 3} are unequal
            // here, even though IsModified treats them as unchanged.
            if (!keyIdList_.Equals(other.keyIdList_)) return false;
            if (LoopTimeMsec != other.LoopTimeMsec) return false;
            if (SamplingRate != other.SamplingRate) return false;
            if (IsSwitchPolarity != other.IsSwitchPolarity) return false;
            if (DataPoints != other.DataPoints) return false;

            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            int hash = 1;

            if (StartTimeMsec != 0)
            {
                hash ^= StartTimeMsec.GetHashCode();
            }

            if (EndTimeMsec != 0)
            {
                hash ^= EndTimeMsec.GetHashCode();
            }

            // The list is always hashed, even when empty. Zero or false scalars are skipped,
            // matching WriteTo.
            hash ^= keyIdList_.GetHashCode();

            if (LoopTimeMsec != 0)
            {
                hash ^= LoopTimeMsec.GetHashCode();
            }

            if (SamplingRate != 0D)
            {
                hash ^= SamplingRate.GetHashCode();
            }

            if (IsSwitchPolarity != false)
            {
                hash ^= IsSwitchPolarity.GetHashCode();
            }

            if (DataPoints != 0)
            {
                hash ^= DataPoints.GetHashCode();
            }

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
            // Fields are written in field-number order, and each is skipped when zero or false.
            // The key ID list is written between fields 20 and 40 to keep that order.
            if (StartTimeMsec != 0)
            {
                output.WriteRawTag(80);
                output.WriteUInt32(StartTimeMsec);
            }

            if (EndTimeMsec != 0)
            {
                output.WriteRawTag(160, 1);
                output.WriteUInt32(EndTimeMsec);
            }

            // An empty list writes nothing. Otherwise the list is written as one packed tag-242
            // record.
            keyIdList_.WriteTo(output, _repeated_keyIdList_codec);

            if (LoopTimeMsec != 0)
            {
                output.WriteRawTag(192, 2);
                output.WriteUInt32(LoopTimeMsec);
            }

            // Only a rate equal to 0.0 is omitted. Because -0.0 == 0D in C#, a negative zero is
            // omitted as well.
            if (SamplingRate != 0D)
            {
                output.WriteRawTag(145, 3);
                output.WriteDouble(SamplingRate);
            }

            if (IsSwitchPolarity != false)
            {
                output.WriteRawTag(224, 3);
                output.WriteBool(IsSwitchPolarity);
            }

            if (DataPoints != 0)
            {
                output.WriteRawTag(176, 4);
                output.WriteUInt32(DataPoints);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // This mirrors WriteTo: 1 tag byte for tag 80 and 2 for the rest. A double costs 2 + 8
            // bytes and a bool costs 2 + 1. For example, LoopTimeMsec = 100 adds 2 + 1 = 3.
            int size = 0;
            if (StartTimeMsec != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartTimeMsec);
            }

            if (EndTimeMsec != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EndTimeMsec);
            }

            // The result covers the tag, the length prefix and every varint of the packed list.
            size += keyIdList_.CalculateSize(_repeated_keyIdList_codec);

            if (LoopTimeMsec != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LoopTimeMsec);
            }

            if (SamplingRate != 0D)
            {
                size += 2 + 8;
            }

            if (IsSwitchPolarity != false)
            {
                size += 2 + 1;
            }

            if (DataPoints != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataPoints);
            }

            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(LoopTimeParam other)
        {
            if (other == null)
            {
                return;
            }

            // Non-zero source scalars overwrite this side's values, while zero ones leave this
            // side untouched.
            if (other.StartTimeMsec != 0)
            {
                StartTimeMsec = other.StartTimeMsec;
            }

            if (other.EndTimeMsec != 0)
            {
                EndTimeMsec = other.EndTimeMsec;
            }

            // Key IDs are appended, not replaced, so merging {1} into {1} gives {1, 1}.
            keyIdList_.Add(other.keyIdList_);

            if (other.LoopTimeMsec != 0)
            {
                LoopTimeMsec = other.LoopTimeMsec;
            }

            if (other.SamplingRate != 0D)
            {
                SamplingRate = other.SamplingRate;
            }

            if (other.IsSwitchPolarity != false)
            {
                IsSwitchPolarity = other.IsSwitchPolarity;
            }

            if (other.DataPoints != 0)
            {
                DataPoints = other.DataPoints;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Reads tags until ReadTag returns 0, skipping any tag it does not recognise.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;

                    case 80:
                        {
                            StartTimeMsec = input.ReadUInt32();
                            break;
                        }

                    case 160:
                        {
                            EndTimeMsec = input.ReadUInt32();
                            break;
                        }

                    // Accepts both the unpacked form (tag 240, one varint per tag) and the packed
                    // form (tag 242). AddEntriesFrom handles either form and appends to the list.
                    case 240:
                    case 242:
                        {
                            keyIdList_.AddEntriesFrom(input, _repeated_keyIdList_codec);
                            break;
                        }

                    case 320:
                        {
                            LoopTimeMsec = input.ReadUInt32();
                            break;
                        }

                    // Tag 401 carries the fixed64 wire type, so ReadDouble reads exactly 8 bytes.
                    case 401:
                        {
                            SamplingRate = input.ReadDouble();
                            break;
                        }

                    case 480:
                        {
                            IsSwitchPolarity = input.ReadBool();
                            break;
                        }

                    case 560:
                        {
                            DataPoints = input.ReadUInt32();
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
