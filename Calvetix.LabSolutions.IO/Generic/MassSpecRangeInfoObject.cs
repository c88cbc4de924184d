using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// RangeInfoクラス for Mass spectrum
    /// </summary>
    public class MassSpecRangeInfoObject
    {
        /// <summary>
        /// Peak top scan
        /// </summary>
        public UInt32 TopScan
        {
            get;
            internal set;
        }
        /// <summary>
        /// Mass chromatogram range start scan
        /// </summary>
        public UInt32 StartScan
        {
            get;
            internal set;
        }
        /// <summary>
        /// Mass chromatogram range end scan
        /// </summary>
        public UInt32 EndScan
        {
            get;
            internal set;
        }
        /// <summary>
        /// Peak top retention time
        /// </summary>
        public Int32 TopRetentionTime
        {
            get;
            internal set;
        }
        /// <summary>
        /// Mass chromatogram range start retention time
        /// </summary>
        public Int32 StartRetentionTime
        {
            get;
            internal set;
        }
        /// <summary>
        /// Mass chromatogram range end retention time
        /// </summary>
        public Int32 EndRetentionTime
        {
            get;
            internal set;
        }

        /// <summary>
        /// Clone() method for Range info object for Mass spectrum
        /// </summary>
        /// <returns>Range info object for Mass spectrum</returns>
        public MassSpecRangeInfoObject Clone()
        {
            // All fields are value types, so the clone is independent of the original.
            return (MassSpecRangeInfoObject)this.MemberwiseClone();
        }
        /// <summary>
        /// Clear() method for Range info object for Mass spectrum
        /// </summary>
        public void Clear()
        {
            TopScan = 0;
            StartScan = 0;
            EndScan = 0;
            TopRetentionTime = 0;
            StartRetentionTime = 0;
            EndRetentionTime = 0;
        }
        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="dst">MassSpecRangeInfoObject</param>
        internal void CopyTo(MassSpecRangeInfoObject dst)
        {
            // The fields are overwritten in place, so existing references to dst stay valid.
            dst.TopScan = this.TopScan;
            dst.StartScan = this.StartScan;
            dst.EndScan = this.EndScan;
            dst.TopRetentionTime = this.TopRetentionTime;
            dst.StartRetentionTime = this.StartRetentionTime;
            dst.EndRetentionTime = this.EndRetentionTime;
        }
    }
}
