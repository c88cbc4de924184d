/*
 * Plain record tying a peak to a file, a mass and a sequence, with start, end and apex times and a
 * computed area; ToString writes every field.
 */
using System;

namespace FeatureFinder.Domain
{
    public class PeakCandidate
    {
        public int CandidatesId { get; set; }
        public int PeaksId { get; set; }
        public int FilesId { get; set; }
        public double Mass { get; set; }
        public double StartTime { get; set; }
        public double EndTime { get; set; }
        public double ApexTime { get; set; }
        public double ComputedArea { get; set; }
        /// <summary>
        /// String.Format renders a null Sequence as an empty string, so a candidate without a
        /// sequence still prints.
        /// </summary>
        public string Sequence { get; set; }
        #region override methods
        public override string ToString() {
            return String.Format("CandidatesId: {0}, PeaksId: {1}, FilesId: {2}, Mass: {3}, StartTime: {4}, EndTime: {5}, ApexTime: {6}, ComputedArea: {7}, Sequence: {8}",
            CandidatesId, PeaksId, FilesId, Mass, StartTime, EndTime,
            ApexTime, ComputedArea, Sequence);
        }
        #endregion
    }
}
