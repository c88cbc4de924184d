using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// MassSpecListObject classB for Mass spectrum
    /// </summary>
    public class MassSpecListObject
    {
        /// <summary>
        /// Raw mass chromatogram range info
        /// </summary>
        public MassSpecRangeInfoObject RawSpc
        {
            get;
            set;
        }
        /// <summary>
        /// Background mass chromatogram range info
        /// </summary>
        public MassSpecRangeInfoObject BackSpc
        {
            get;
            set;
        }
        /// <summary>
        /// Raw mode
        /// </summary>
        public Int16 RawMode
        {
            get;
            set;
        }
        /// <summary>
        /// Subtract mode
        /// </summary>
        public Int16 SubMode
        {
            get;
            set;
        }
        /// <summary>
        /// Subtract average points
        /// </summary>
        public Int16 SubavePoints
        {
            get;
            set;
        }
        /// <summary>
        /// Segment number
        /// </summary>
        public Int16 SegmentNo
        {
            get;
            set;
        }
        /// <summary>
        /// Event number
        /// </summary>
        public Int16 EventNo
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MassSpecListObject()
        {
            RawSpc = new MassSpecRangeInfoObject();
            BackSpc = new MassSpecRangeInfoObject();
        }

        /// <summary>
        /// Clone() method for MassSpecListObject for Mass spectrum
        /// </summary>
        /// <returns>MassSpecListObject for Mass spectrum</returns>
        public MassSpecListObject Clone()
        {
            MassSpecListObject object01 = (MassSpecListObject)this.MemberwiseClone();
            // The two range objects are cloned, so the copy can be changed without affecting the
            // original.
            object01.RawSpc = RawSpc.Clone();
            object01.BackSpc = BackSpc.Clone();

            return object01;
        }

        /// <summary>
        /// Clear() method for MassSpecListObject for Mass spectrum
        /// </summary>
        public void Clear()
        {
            // The range objects are reset in place, so existing references to them stay valid.
            RawSpc.Clear();
            BackSpc.Clear();
            RawMode = 0;
            SubMode = 0;
            SubavePoints = 0;
            SegmentNo = 0;
            EventNo = 0;
        }
        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="dst">MassSpecListObject</param>
        internal void CopyTo(MassSpecListObject dst)
        {
            // Values go into the range objects dst already holds, so dst.RawSpc and dst.BackSpc
            // must not be null.
            this.RawSpc.CopyTo(dst.RawSpc);
            this.BackSpc.CopyTo(dst.BackSpc);
            dst.RawMode = this.RawMode;
            dst.SubMode = this.SubMode;
            dst.SubavePoints = this.SubavePoints;
            dst.SegmentNo = this.SegmentNo;
            dst.EventNo = this.EventNo;
        }
    }
}
