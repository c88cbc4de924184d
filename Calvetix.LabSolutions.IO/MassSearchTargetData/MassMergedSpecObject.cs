using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Spectrum data structure that merges spectrum data for both spectrum data sum and spectrum data background
    /// </summary>
    public class MassMergedSpecObject
    {

        /// <summary>
        /// Spectrum data  segment number. 
        /// </summary>
        public short SegmentNo { get; internal set; }

        /// <summary>
        /// Spectrum data  event number.
        /// </summary>
        public short EventNo { get; internal set; }

        /// <summary>
        /// Start collision energy.
        /// </summary>
        public double StartCE { get; internal set; }

        /// <summary>
        /// End collision energy.
        /// </summary>
        public double EndCE { get; internal set; }

        /// <summary>
        /// True if the merged result has spectrums data.
        /// </summary>
        public bool HasSpectrum { get; internal set; }


        /// <summary>
        /// Spectrum data of the range
        /// </summary>
        public MassSpecRangeInfoObject RawSpc { get; internal set; }

        /// <summary>
        /// Background spectrum data of the range
        /// </summary>
        public MassSpecRangeInfoObject BackSpc { get; internal set; }

        /// <summary>
        /// Description of acquisition of the Spectrum data.
        /// </summary>
        public short RawMode { get; internal set; }

        /// <summary>
        /// Description of acquisition of the Background Spectrum data.
        /// </summary>
        public short BackMode { get; internal set; }

        /// <summary>
        /// Array Scan ID.
        /// </summary>
        public List<uint> AveragedScanList { get; internal set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MassMergedSpecObject()
        {
            // Both ranges and the scan list start non-null so that Clone can call Clone on RawSpc
            // and BackSpc without a null check.
            this.RawSpc = new MassSpecRangeInfoObject();
            this.BackSpc = new MassSpecRangeInfoObject();
            this.AveragedScanList = new List<uint>();
        }

        /// <summary>
        /// Creates a deep copy of the current instance.
        /// </summary>
        /// <returns>Cloned instance.</returns>
        /// <remarks>
        /// This method performs a deep copy of all properties.
        /// </remarks>
        public MassMergedSpecObject Clone()
        {
            // The shallow copy carries the segment, event, energy, mode and flag values; the
            // reference members are replaced below.
            MassMergedSpecObject clonedObject = (MassMergedSpecObject)MemberwiseClone();

            // These calls throw if RawSpc or BackSpc was set to null after construction, unlike
            // the scan list, which is guarded.
            clonedObject.RawSpc = this.RawSpc.Clone();
            clonedObject.BackSpc = this.BackSpc.Clone();

            // A null scan list stays shared as null; otherwise the copy gets its own list so
            // adding scans to it leaves the original alone.
            if (this.AveragedScanList != null)
            {
                clonedObject.AveragedScanList = new List<uint>(this.AveragedScanList);
            }

            return clonedObject;
        }
    }
}
