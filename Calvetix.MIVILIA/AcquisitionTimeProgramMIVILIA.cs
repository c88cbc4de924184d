/*
 * Adds parameter ranges and item-handling helpers to the time program message. Items enter and
 * leave as clones, so callers never hold references into Item, while SortByTime and GetLastTime
 * work on each item's Time value.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Reflection;
using Calvetix.MIVILIA.Parameter;

namespace Calvetix.MIVILIA
{
    public partial class AcquisitionTimeProgramMIVILIA
    {
        private static Dictionary<ParameterID, ParameterRange> _parameterDictionary;

        /// <summary>
        /// Built on the first call and cached in a static field; its three entries map the time,
        /// absolute detector HV and relative detector HV parameters to their ranges under the
        /// AcquisitionTimeProgram message id.
        /// </summary>
        internal static Dictionary<ParameterID, ParameterRange> GetParameterDictionary()
        {
            if (_parameterDictionary == null)
            {
                _parameterDictionary = new Dictionary<ParameterID, ParameterRange>
                {
                    {
                        ParameterID.TimeProgTime, new ParameterRange(
                            new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgTime),
                            ParameterRanges.TimeProgramTime_min, true)
                    },
                    {
                        ParameterID.TimeProgDetectorHvAbsolute, new ParameterRange(
                            new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDetectorHvAbsolute),
                            ParameterRanges.TimeProgDetectorHVAbsolute_kV, true)
                    },
                    {
                        ParameterID.TimeProgDetectorHvRelative, new ParameterRange(
                            new ParameterKey(MessageId.AcquisitionTimeProgram, ParameterID.TimeProgDetectorHvRelative),
                            ParameterRanges.TimeProgDetectorHVRelative_kV, true)
                    },
                };
            }

            return _parameterDictionary;
        }

        public byte[] SerializeToByteArray()
        {
            return MessageSerializer.Serialize(this);
        }

        public static AcquisitionTimeProgramMIVILIA ParseFromByteArray(byte[] bytes)
        {
            // Bytes that are not a valid message make Parser.ParseFrom throw
            // InvalidProtocolBufferException.
            return Parser.ParseFrom(bytes);
        }

        /// <summary>
        /// アイテム情報を取得する
        /// </summary>
        /// <returns>アイテム情報のリスト</returns>
        public List<TimeProgramItemMIVILIA> GetItemList()
        {
            var result = new List<TimeProgramItemMIVILIA>();
            foreach (var item in Item)
            {
                // Clones each item, so editing the returned list or its items does not change this
                // message.
                result.Add(item.Clone());
            }
            return result;
        }

        /// <summary>
        /// タイミング情報を追加
        /// </summary>
        /// <param name="detail">タイミング情報</param>
        /// <returns>挿入結果</returns>
        public int AddItem(TimeProgramItemMIVILIA detail)
        {
            // Stores a clone, so later edits to detail do not reach the program; returns the new
            // count, for example 1 after adding to an empty program.
            Item.Add(detail.Clone());
            return Item.Count;
        }

        public void Clear()
        {
            Item.Clear();
        }

        /// <summary>
        /// 時間でソート
        /// </summary>
        public void SortByTime()
        {
            // ToList materializes the ordering before Clear, because OrderBy reads Item lazily and
            // would see an empty list after clearing; OrderBy is stable, so items with equal Time
            // keep their relative order.
            var sortedItemList = Item.OrderBy(x => x.Time).ToList();

            Item.Clear();
            Item.AddRange(sortedItemList);
        }

        public uint GetLastTime()
        {
            if (!Item.Any())
            {
                // Returns 0 for an empty program instead of calling Max on an empty sequence.
                return 0;
            }

            return Item.Max(x => x.Time);
        }

        internal bool CorrelationValidate(List<ValidateResult> result)
        {
            var addResultList = new List<ValidateResult>();

            // addResultList stays empty, so nothing is appended to result and the method returns
            // true.
            result.AddRange(addResultList);

            return addResultList.Count == 0;
        }
    }
}
