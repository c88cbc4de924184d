/*
 * Holds one compound's retention time, retention index and name, and Compare reports whether two
 * entries differ.
 */
using System;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public class LSSRetentionIndex
    {
        #region propertiy
        /// <summary>
        /// compound retention time
        /// </summary>
        public Int32 RetentionTime { get; set; }
        /// <summary>
        /// retention index
        /// </summary>
        public Single RetentionIndex { get; set; }
        /// <summary>
        /// compound name
        /// </summary>
        public String CompoundName { get; set; }
        #endregion

        /// <summary>
        /// Returns true when any of the three values differ and false when all match, the reverse
        /// of an equality test. A null other throws on member access.
        /// </summary>
        public bool Compare(LSSRetentionIndex other) { 
            return !(this.RetentionTime == other.RetentionTime && 
                this.RetentionIndex == other.RetentionIndex && 
                this.CompoundName == other.CompoundName);
        }
    }
}
