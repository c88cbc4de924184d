/*
 * Retention index entries and the parameter set that holds them; each type has a Clone that
 * returns an independent copy.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    public class RetentionIndexInfo
    {
        public int RetentionTime { get; set; }

        public float RetentionIndex { get; set; }

        public string CompoundName { get; set; }
        
        public RetentionIndexInfo()
        {
        }

        /// <summary>
        /// A memberwise copy is enough because the fields are two value types and an immutable
        /// string.
        /// </summary>
        public RetentionIndexInfo Clone()
        {
            return (RetentionIndexInfo)MemberwiseClone();
        }
    }

    public class RetentionIndexParam
    {
        public short RetentionIndexMax { get; set; }

        public string AlkaneDataFilePath { get; set; }

        public List<RetentionIndexInfo> RetentionIndexList { get; set; }

        public RetentionIndexParam()
        {
            RetentionIndexList = new List<RetentionIndexInfo>();
            AlkaneDataFilePath = "";
        }

        public RetentionIndexParam Clone()
        {
            RetentionIndexParam retentionIndexParam = (RetentionIndexParam)MemberwiseClone();
            // Replaces the shared list with a new list of cloned entries. RetentionIndexList must
            // not be null, because Select throws on a null source.
            retentionIndexParam.RetentionIndexList = RetentionIndexList.Select(x => x.Clone()).ToList();
            return retentionIndexParam;
        }
    }
}
