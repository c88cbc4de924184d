namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    using System;

    /// <summary>
    /// Define the PeakpickingParam class
    /// </summary>
    internal class Tlm8080PeakpickingParam
    {
        /// <summary>
        /// Gets the Decchi
        /// </summary>
        public UInt16 Decchi { get; internal set; }
        /// <summary>
        /// 1   Gets the PeakPickContinuousIncPoints
        /// </summary>
        public UInt16 PeakPickContinuousIncPoints { get; internal set; }
        /// <summary>
        /// 2   Gets the PeakPickWidthPoints
        /// </summary>
        public UInt16 PeakPickWidthPoints { get; internal set; }
        /// <summary>
        /// 3   Gets the PeakPickEndRatioFromMaxInt
        /// </summary>
        public UInt16 PeakPickEndRatioFromMaxInt { get; internal set; }

        /// <summary>
        /// Clone
        /// Call MemberwiseClone method.
        /// </summary>
        /// <returns>Tlm8080PeakpickingParam</returns>
        internal Tlm8080PeakpickingParam Clone()
        {
            // A shallow copy is complete here because every property is a value type, so the
            // caller's instance can change without affecting the copy.
            return (Tlm8080PeakpickingParam)this.MemberwiseClone();
        }
    }
}
