/*
 * Carries one detected peak's data plus the relative-retention fields that IdentificationRun
 * fills: RelativeRt, RTRatio and the two reference ID numbers.
 */
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public class Peak
    {
        public LSSPeakData lSSPeakData { get; set; }

        public int PeakNo { get; set; }

        public int Channel { get; set; } = 1;

        public short RefernceID1 { get; set; }

        public short RefernceID2 { get; set; }

        public double RTRatio { get; set; }

        public long RelativeRt { get; set; }

        public Peak(int peakNo, LSSPeakData peakData,int channel)
        {
            this.PeakNo = peakNo;
            // The peak keeps the object returned by peakData.Clone(), not peakData itself.
            this.lSSPeakData = peakData.Clone();
            this.Channel = channel;
        }

        /// <summary>
        /// Channel keeps its default of 1 here.
        /// </summary>
        public Peak(int peakNo)
        {
            this.PeakNo = peakNo;
            this.lSSPeakData = new LSSPeakData();
        }
    }
}
