/*
 * Plain record of a chromatographic peak's identifier and its start, end and apex times, with a
 * ToString listing all four values.
 */
using System;

namespace FeatureFinder.Domain
{
    public class Peak
    {
        public int PeaksId { get; set; }
        public double StartTime { get; set; }
        public double EndTime { get; set; }
        public double ApexTime { get; set; }

        #region override methods
        public override string ToString() {
            return String.Format("PeaksId: {0}, StartTime: {1}, EndTime: {2}, ApexTime: {3}", PeaksId, StartTime, EndTime, ApexTime);
        }
        #endregion
    }
}
