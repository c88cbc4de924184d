/*
 * Packs per-channel values into 64-bit flag words, and unpacks them again, for Protobuf repeated
 * fields. The four public methods are thin wrappers that choose bool entries or running-count uint
 * entries for two private generic routines, one for each direction. Bit n of word k stands for
 * channel k*64+n. Both directions append to the target list and then clear the source list, so the
 * source is consumed. Optional inversion flips every flag on the way in or out.
 */
using rp = Google.Protobuf.Collections;

namespace Calvetix.SYLEDOR
{
    public static class MessageConverter
    {
        public static void ConvertBitFlagsList2BoolList(rp.RepeatedField<ulong> baseList, rp.RepeatedField<bool> targetList, int targetListLength, bool isLogicalInversion = false)
        {
            ConvertBitFlagsList2OtherList<bool>(baseList, targetList, targetListLength, isLogicalInversion);
        }

        /// <summary>
        /// Each output entry is the running count of set flags up to and including that channel, so
        /// bits 1,0,1 give 1,1,2.
        /// </summary>
        public static void ConvertBitFlagsList2AccumulatedList(rp.RepeatedField<ulong> baseList, rp.RepeatedField<uint> targetList, int targetListLength, bool isLogicalInversion = false)
        {
            ConvertBitFlagsList2OtherList<uint>(baseList, targetList, targetListLength, isLogicalInversion);
        }

        public static void ConvertBoolList2BitFlagsList(rp.RepeatedField<bool> baseList, rp.RepeatedField<ulong> targetList, bool isLogicalInversion = false)
        {
            ConvertOtherList2BitFlagsList<bool>(baseList, targetList, isLogicalInversion);
        }

        /// <summary>
        /// Expects the running-count form, where a channel is on wherever its value differs from
        /// the previous one, counting from 0.
        /// </summary>
        public static void ConvertAccumulatedList2BitFlagsList(rp.RepeatedField<uint> baseList, rp.RepeatedField<ulong> targetList, bool isLogicalInversion = false)
        {
            ConvertOtherList2BitFlagsList<uint>(baseList, targetList, isLogicalInversion);
        }

        /// <param name="isLogicalInversion"><paramref name="baseList"/>の値を反転させて扱うかどうか</param>
        private static void ConvertBitFlagsList2OtherList<T>(rp.RepeatedField<ulong> baseList, rp.RepeatedField<T> targetList, int targetListLength, bool isLogicalInversion)
        {
            uint cnt = 0;
            uint accTmp = 0;
            foreach (var f in baseList)
            {
                byte shift_range;
                // This is the index of the last bit to read from this word. It is 63 for a full
                // word, and for the final word one less than the channels left. With length 70 it
                // gives 63 and then 5, so 64 + 6 entries are emitted.
                uint current_target_field_width = (uint)(((uint)(targetListLength - (int)cnt) > BitWidth ? BitWidth : targetListLength - (int)cnt) - 1);
                ulong bitflags = isLogicalInversion ? ~f : f;
                do
                {
                    // cnt & 63 restarts at 0 for each word because every earlier word emitted
                    // exactly 64 entries.
                    shift_range = (byte)(cnt & ShiftRangeMask);

                    uint flag = (uint)((bitflags >> shift_range) & 1);
                    if (typeof(T) == typeof(bool))
                    {
                        targetList.Add((T)(object)(1 == flag));
                    }
                    else if (typeof(T) == typeof(uint))
                    {
                        accTmp += flag;
                        targetList.Add((T)(object)accTmp);
                    }
                    else
                    {
                        throw new System.TypeAccessException();
                    }

                    cnt++;
                } while (shift_range < current_target_field_width);
            }
            // The source is emptied once it has been read, while targetList is only appended to.
            baseList.Clear();
        }

        /// <param name="isLogicalInversion"><paramref name="targetList"/>に格納する値を反転させてい扱うかどうか</param>
        private static void ConvertOtherList2BitFlagsList<T>(rp.RepeatedField<T> baseList, rp.RepeatedField<ulong> targetList, bool isLogicalInversion)
        {
            uint countUpValue = 0;
            ulong bitflags = 0;
            uint cnt = 0;
            byte shift_range = 0;
            foreach (var e in baseList)
            {
                bool isFlagOn;
                if (typeof(T) == typeof(bool))
                {
                    isFlagOn = (bool)(object)e;
                }
                else if (typeof(T) == typeof(uint))
                {
                    // A change from the previous count marks a set flag, so 1,1,2 decodes to flags
                    // 1,0,1.
                    isFlagOn = !((uint)(object)e == (uint)(object)countUpValue);
                    countUpValue = (uint)(object)e;
                }
                else
                {
                    throw new System.TypeAccessException();
                }

                bitflags += isFlagOn ? (ulong)1 << shift_range : 0;
                cnt++;
                shift_range = (byte)(cnt & ShiftRangeMask);

                // A wrap back to 0 means 64 flags are packed and the word is complete.
                if (shift_range == 0)
                {
                    bitflags = isLogicalInversion ? ~bitflags : bitflags;
                    targetList.Add(bitflags);
                    bitflags = 0;
                }
            }

            // A partly filled final word is emitted too, and an empty source adds no words.
            if (shift_range != 0)
            {
                if(isLogicalInversion)
                {
                    ulong mask = ((ulong)1 << shift_range) - 1; // この計算でマスク画生成
                    // Only the used low bits are inverted, so unused high bits stay zero; for
                    // example, the 3 flags 1,0,1 give 0b010.
                    bitflags = (~bitflags) & (mask);
                }
                targetList.Add(bitflags);
            }
            baseList.Clear();
        }

        /// <summary>
        ///  1つのビットフラグで1チャネル分を表す。(64bit分のチャンネル数を格納しているフラグが0だった場合は、フラグが保有している64チャンネル分無い扱い)
        /// </summary>
        public static readonly byte BitWidth = 64;

        /// <summary>
        /// proto内容を連結する際に、ナイーブにフラグが立っているかどうかを判別するためのマスク
        /// </summary>
        private static readonly byte ShiftRangeMask = (byte)(BitWidth - 1);
    }
}
