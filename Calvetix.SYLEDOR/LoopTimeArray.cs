/*
 * Holds one set of loop-time acquisition settings as a protobuf message. It has two nested
 * messages (a LoopTimeParamList and an AcquisitionEventList), five unsigned time or count values,
 * and a map from int key IDs to uint data-point counts. Every constructor path creates both nested
 * messages, so they stay non-null unless a caller assigns null. WriteTo and CalculateSize must
 * agree byte for byte, and MergeFrom(CodedInputStream) reads back the same tags WriteTo emits.
 * IsModified is a looser check than the protobuf Equals: it hands the loop-time list to
 * LoopTimeParamList.IsModified instead of requiring exact equality.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Calvetix.SYLEDOR
{
    #region Messages
    public sealed class LoopTimeArray :
        Google.Protobuf.IMessage<LoopTimeArray>,
        Google.Protobuf.IMessage,
        System.IEquatable<LoopTimeArray>,
        Google.Protobuf.IDeepCloneable<LoopTimeArray>
    {
        #region Fields

        /// <summary>
        /// Field 10 is a nested message, so its wire tag is 10 &lt;&lt; 3 | 2 = 82. That fits in
        /// one varint byte, which is why WriteTo writes 82 and CalculateSize counts 1 tag byte.
        /// </summary>
        public const int LoopTimeParamListFieldNumber = 10;
        private LoopTimeParamList loopTimeParamList_;

        /// <summary>
        /// Field 20 is a nested message, so its tag is 20 &lt;&lt; 3 | 2 = 162. A value of 128 or
        /// more needs two varint bytes (162, 1), so CalculateSize counts 2 tag bytes for this field
        /// and for every later one.
        /// </summary>
        public const int EventListFieldNumber = 20;
        private AcquisitionEventList eventList_;

        /// <summary>
        /// The uint fields 30 to 70 use wire type 0, so each tag is the field number times 8: 240,
        /// 320, 400, 480 and 560. Each of these tags is encoded in two bytes.
        /// </summary>
        public const int MaxLoopTimeMsecFieldNumber = 30;
        private uint maxLoopTimeMsec_;

        public const int MaxEventNumFieldNumber = 40;
        private uint maxEventNum_;

        public const int AnalysisStartTimeMsecFieldNumber = 50;
        private uint analysisStartTimeMsec_;

        public const int AnalysisEndTimeMsecFieldNumber = 60;
        private uint analysisEndTimeMsec_;

        public const int PolarityTimeMsecFieldNumber = 70;
        private uint polarityTimeMsec_;

        public const int KeyId2DataPointsFieldNumber = 80;
        /// <summary>
        /// Each map entry is written as its own nested record with tag 80 &lt;&lt; 3 | 2 = 642.
        /// Inside that record the key uses tag 8 (field 1, varint) and the value uses tag 16 (field
        /// 2, varint).
        /// </summary>
        private static readonly Google.Protobuf.Collections.MapField<int, uint>.Codec _map_keyId2DataPoints_codec
            = new Google.Protobuf.Collections.MapField<int, uint>.Codec(Google.Protobuf.FieldCodec.ForInt32(8), Google.Protobuf.FieldCodec.ForUInt32(16), 642);
        /// <summary>
        /// The field is readonly and only the copy constructor replaces it. Callers change entries
        /// through KeyId2DataPoints, which has no setter.
        /// </summary>
        private readonly Google.Protobuf.Collections.MapField<int, uint> keyId2DataPoints_ = new Google.Protobuf.Collections.MapField<int, uint>();

        /// <summary>
        /// The parser creates instances through the public constructor, so parsed messages start
        /// with both nested messages already allocated, even when the stream lacks them.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<LoopTimeArray> _parser
            = new Google.Protobuf.MessageParser<LoopTimeArray>(() => new LoopTimeArray());

        #endregion

        #region Method

        /// <summary>
        /// メソッド：LoopTimeArrayクラスの要素が変更されたか判定する
        /// 戻り値：true(変更なし）, false(変更あり）
        /// </summary>
        /// <param name="other">次回取得した情報</param>
        /// <remarks>特に指定が無い場合は全てのメンバを比較する</remarks>
        public bool IsModified(LoopTimeArray other)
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
                // The same instance short-circuits as unchanged without comparing any members.
                return true;
            }
            
            // Int 定義値変更
            if (other.AnalysisEndTimeMsec != AnalysisEndTimeMsec)
            {
                // The scalar values are compared first. Any difference returns false at once and
                // skips the more costly nested comparisons.
                return false;
            }

            if (other.AnalysisStartTimeMsec != AnalysisStartTimeMsec)
            {
                return false;
            }

            if (other.MaxEventNum != MaxEventNum)
            {
                return false;
            }

            if (other.MaxLoopTimeMsec != MaxLoopTimeMsec)
            {
                return false;
            }

            if (other.PolarityTimeMsec != PolarityTimeMsec)
            {
                return false;
            }

            // イベントの比較（ Equals binary comparison ）
            if (!object.Equals(EventList, other.EventList))
            {
                // EventList uses full protobuf equality, so any difference in event content counts
                // as a change. object.Equals also treats two null lists as equal.
                return false;
            }

            // キーIDと測定点数
            if (!object.Equals(KeyId2DataPoints, other.KeyId2DataPoints))
            {
                // Map equality ignores entry order but requires the same keys with the same
                // values. For example, {1:100} against {1:200} returns false.
                return false;
            }

            // ループタイムの比較
            if (!LoopTimeParamList.IsModified(other.LoopTimeParamList))
            {
                // The loop-time parameters go through LoopTimeParamList.IsModified rather than
                // Equals, so reordered key IDs inside one parameter do not count as a change here.
                // This call needs LoopTimeParamList to be non-null, which construction provides
                // unless a caller assigns null.
                return false;
            }

            // 変更なし
            return true;
        }

        #endregion

        #region Messages

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<LoopTimeArray> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Fetches this message's descriptor by its position in the message list of the
            // containing file descriptor.
            get { return global::Calvetix.SYLEDOR.SYLEDORAcquisitionMethodReflection.Descriptor.MessageTypes[14]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeArray()
        {
            // The copy constructor chains here through this(), so a copy first gets fresh nested
            // messages and then overwrites them.
            OnConstruction();
        }

        /// <summary>
        /// Allocating both nested messages lets IsModified and the getters dereference them on a
        /// new instance. As a result, WriteTo emits both fields even when their contents are empty
        /// (tag plus length).
        /// </summary>
        private void OnConstruction()
        {
            EventList = new AcquisitionEventList();
            LoopTimeParamList = new LoopTimeParamList();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeArray(LoopTimeArray other) : this()
        {
            // Nested messages are deep-cloned. A null source field stays null, so a copy can lack
            // a nested message that a new instance would have.
            LoopTimeParamList = other.loopTimeParamList_ != null ? other.LoopTimeParamList.Clone() : null;
            EventList = other.eventList_ != null ? other.EventList.Clone() : null;
            maxLoopTimeMsec_ = other.maxLoopTimeMsec_;
            maxEventNum_ = other.maxEventNum_;
            analysisStartTimeMsec_ = other.analysisStartTimeMsec_;
            analysisEndTimeMsec_ = other.analysisEndTimeMsec_;
            polarityTimeMsec_ = other.polarityTimeMsec_;
            // The map is cloned, so edits to the copy's map do not reach the source.
            keyId2DataPoints_ = other.keyId2DataPoints_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeArray Clone()
        {
            return new LoopTimeArray(this);
        }

        // メソッド情報の編集
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public LoopTimeParamList LoopTimeParamList
        {
            get { return loopTimeParamList_; }
            // The setter accepts null. WriteTo, CalculateSize and GetHashCode skip a null field,
            // and MergeFrom allocates a new one before merging into it.
            set { loopTimeParamList_ = value; }
        }

        // イベント情報
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AcquisitionEventList EventList
        {
            get { return eventList_; }
            set { eventList_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint MaxLoopTimeMsec
        {
            get { return maxLoopTimeMsec_; }
            set { maxLoopTimeMsec_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint MaxEventNum
        {
            get { return maxEventNum_; }
            set { maxEventNum_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint AnalysisStartTimeMsec
        {
            get { return analysisStartTimeMsec_; }
            set { analysisStartTimeMsec_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint AnalysisEndTimeMsec
        {
            get { return analysisEndTimeMsec_; }
            set { analysisEndTimeMsec_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint PolarityTimeMsec
        {
            get { return polarityTimeMsec_; }
            set { polarityTimeMsec_ = value; }
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.MapField<int, uint> KeyId2DataPoints
        {
            // The getter returns the single map instance owned by this object, so callers add and
            // remove entries in place.
            get { return keyId2DataPoints_; }
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // An argument of another type becomes null through 'as' and so compares unequal.
            return Equals(other as LoopTimeArray);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]

        public bool Equals(LoopTimeArray other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            // Unlike IsModified, this compares the loop-time list with strict protobuf equality,
            // so reordered key IDs inside a parameter make the messages unequal.
            if (!object.Equals(LoopTimeParamList, other.LoopTimeParamList)) return false;
            if (!object.Equals(EventList, other.EventList)) return false;
            if (MaxLoopTimeMsec != other.MaxLoopTimeMsec) return false;
            if (MaxEventNum != other.MaxEventNum) return false;
            if (AnalysisStartTimeMsec != other.AnalysisStartTimeMsec) return false;
            if (AnalysisEndTimeMsec != other.AnalysisEndTimeMsec) return false;
            if (PolarityTimeMsec != other.PolarityTimeMsec) return false;
            // MapField equality requires the same key set and an equal value for each key.
            if (!KeyId2DataPoints.Equals(other.KeyId2DataPoints)) return false;

            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // The hash starts at 1 and XORs in each field that WriteTo would emit, skipping zero
            // scalars and null messages. This keeps the hash consistent with Equals.
            int hash = 1;

            if (loopTimeParamList_ != null)
            {
                hash ^= LoopTimeParamList.GetHashCode();
            }

            if (eventList_ != null)
            {
                hash ^= EventList.GetHashCode();
            }

            if (MaxLoopTimeMsec != 0)
            {
                hash ^= MaxLoopTimeMsec.GetHashCode();
            }

            if (MaxEventNum != 0)
            {
                hash ^= MaxEventNum.GetHashCode();
            }

            if (AnalysisStartTimeMsec != 0)
            {
                hash ^= AnalysisStartTimeMsec.GetHashCode();
            }

            if (AnalysisEndTimeMsec != 0)
            {
                hash ^= AnalysisEndTimeMsec.GetHashCode();
            }

            if (PolarityTimeMsec != 0)
            {
                hash ^= PolarityTimeMsec.GetHashCode();
            }

            // The map is always hashed, even when empty.
            hash ^= KeyId2DataPoints.GetHashCode();

            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            // Renders the message as protobuf diagnostic JSON for logs and debugger views.
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Fields are written in field-number order, and only when non-null or non-zero. After
            // a round trip, a zero value cannot be told apart from an unset one.
            if (loopTimeParamList_ != null)
            {
                output.WriteRawTag(82);
                output.WriteMessage(LoopTimeParamList);
            }

            if (eventList_ != null)
            {
                // The bytes 162, 1 are the two-byte varint form of tag 162.
                output.WriteRawTag(162, 1);
                output.WriteMessage(EventList);
            }

            if (MaxLoopTimeMsec != 0)
            {
                output.WriteRawTag(240, 1);
                // WriteUInt32 writes a varint of 1 to 5 bytes, depending on the magnitude of the
                // value.
                output.WriteUInt32(MaxLoopTimeMsec);
            }

            if (MaxEventNum != 0)
            {
                output.WriteRawTag(192, 2);
                output.WriteUInt32(MaxEventNum);
            }

            if (AnalysisStartTimeMsec != 0)
            {
                output.WriteRawTag(144, 3);
                output.WriteUInt32(AnalysisStartTimeMsec);
            }

            if (AnalysisEndTimeMsec != 0)
            {
                output.WriteRawTag(224, 3);
                output.WriteUInt32(AnalysisEndTimeMsec);
            }

            if (PolarityTimeMsec != 0)
            {
                output.WriteRawTag(176, 4);
                output.WriteUInt32(PolarityTimeMsec);
            }

            // Each entry becomes one tag-642 record holding its key and value. An empty map writes
            // nothing.
            keyId2DataPoints_.WriteTo(output, _map_keyId2DataPoints_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // This must mirror WriteTo exactly. Each constant is the tag length (1 byte for tag
            // 82, 2 bytes for the larger tags), and the Compute*Size call adds the body.
            // ComputeMessageSize includes the length prefix. For example, MaxLoopTimeMsec = 1000
            // needs a 2-byte varint, so it adds 2 + 2 = 4.
            int size = 0;
            if (loopTimeParamList_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(LoopTimeParamList);
            }

            if (eventList_ != null)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(EventList);
            }

            if (MaxLoopTimeMsec != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(MaxLoopTimeMsec);
            }

            if (MaxEventNum != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(MaxEventNum);
            }

            if (AnalysisStartTimeMsec != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(AnalysisStartTimeMsec);
            }

            if (AnalysisEndTimeMsec != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(AnalysisEndTimeMsec);
            }

            if (PolarityTimeMsec != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(PolarityTimeMsec);
            }

            size += keyId2DataPoints_.CalculateSize(_map_keyId2DataPoints_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(LoopTimeArray other)
        {
            // A null source is a no-op.
            if (other == null)
            {
                return;
            }

            // A nested message merges field by field into the existing instance. If this side was
            // set to null, a new instance is allocated first.
            if (other.loopTimeParamList_ != null)
            {
                if (loopTimeParamList_ == null)
                {
                    loopTimeParamList_ = new LoopTimeParamList();
                }
                LoopTimeParamList.MergeFrom(other.LoopTimeParamList);
            }

            if (other.eventList_ != null)
            {
                if (eventList_ == null)
                {
                    eventList_ = new AcquisitionEventList();
                }
                EventList.MergeFrom(other.EventList);
            }

            // Scalars are copied only when the source value is non-zero, so a merge can never
            // reset a value back to 0.
            if (other.MaxLoopTimeMsec != 0)
            {
                MaxLoopTimeMsec = other.MaxLoopTimeMsec;
            }

            if (other.MaxEventNum != 0)
            {
                MaxEventNum = other.MaxEventNum;
            }

            if (other.AnalysisStartTimeMsec != 0)
            {
                AnalysisStartTimeMsec = other.AnalysisStartTimeMsec;
            }

            if (other.AnalysisEndTimeMsec != 0)
            {
                AnalysisEndTimeMsec = other.AnalysisEndTimeMsec;
            }

            if (other.PolarityTimeMsec != 0)
            {
                PolarityTimeMsec = other.PolarityTimeMsec;
            }

            // The source map's entries are added into this map.
            keyId2DataPoints_.Add(other.keyId2DataPoints_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length-limited message,
            // which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unknown tags are skipped rather than rejected, so a stream carrying
                        // extra fields still parses.
                        input.SkipLastField();
                        break;

                    case 82:
                        {
                            if (loopTimeParamList_ == null)
                            {
                                loopTimeParamList_ = new LoopTimeParamList();
                            }
                            // ReadMessage reads the length prefix and merges into the existing
                            // instance. Repeated occurrences of field 10 therefore accumulate
                            // rather than replace each other.
                            input.ReadMessage(loopTimeParamList_);
                            break;
                        }

                    case 162:
                        {
                            if (eventList_ == null)
                            {
                                eventList_ = new AcquisitionEventList();
                            }
                            input.ReadMessage(eventList_);
                            break;
                        }

                    case 240:
                        {
                            // If a scalar appears more than once in the stream, each read
                            // overwrites the previous one, so the last value wins.
                            MaxLoopTimeMsec = input.ReadUInt32();
                            break;
                        }

                    case 320:
                        {
                            MaxEventNum = input.ReadUInt32();
                            break;
                        }

                    case 400:
                        {
                            AnalysisStartTimeMsec = input.ReadUInt32();
                            break;
                        }

                    case 480:
                        {
                            AnalysisEndTimeMsec = input.ReadUInt32();
                            break;
                        }

                    case 560:
                        {
                            PolarityTimeMsec = input.ReadUInt32();
                            break;
                        }

                    case 642:
                        {
                            // Each tag-642 record holds one key/value entry, which is added to the
                            // map.
                            keyId2DataPoints_.AddEntriesFrom(input, _map_keyId2DataPoints_codec);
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
