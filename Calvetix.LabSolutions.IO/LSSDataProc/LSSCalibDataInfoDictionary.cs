/*
 * Sorted map from an (int, int) key to LSSCalibDataInfo; the tuple keys order by first item, then
 * second. Clone gives every value its own copy through LSSCalibDataInfo.Clone.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public class LSSCalibDataInfoDictionary : SortedDictionary<(int, int), LSSCalibDataInfo>
    {
        public LSSCalibDataInfoDictionary() { }
        public LSSCalibDataInfoDictionary(IDictionary<(int, int), LSSCalibDataInfo> dictionary) : base(dictionary) { }

        public LSSCalibDataInfoDictionary Clone()
        {
            var result = new LSSCalibDataInfoDictionary();
            foreach (var kvp in this)
            {
                result[kvp.Key] = kvp.Value.Clone();
            }
            return result;
        }
    }
}
