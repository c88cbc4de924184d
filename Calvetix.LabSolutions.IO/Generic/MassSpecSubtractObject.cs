using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Subtract class for Mass spectrum
    /// </summary>
    public class MassSpecSubtractObject
    {
        /// <summary>
        /// Calculation flag
        /// </summary>
        public byte CalcFlag
        {
            get;
            internal set;
        }
        /// <summary>
        /// Background mass chromatogram library subtract
        /// </summary>
        public MassSpecLibrarySubtractObject LibrarySubtract
        {
            get;
            internal set;
        }
        /// <summary>
        /// BackInfo
        /// </summary>
        public MassSpecRangeInfoObject BackInfo
        {
            get;
            internal set;
        }
        /// <summary>
        /// Subtract mode
        /// </summary>
        public Int16 SubMode
        {
            get;
            internal set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MassSpecSubtractObject()
        {
            // Both members are created up front, so Clone and Clear can use them without null
            // checks.
            LibrarySubtract = new MassSpecLibrarySubtractObject();
            BackInfo = new MassSpecRangeInfoObject();
        }

        /// <summary>
        /// Clone() method for MassSpecSubtractObject for Mass spectrum
        /// </summary>
        /// <returns>Sass spectrum subtract object</returns>
        public MassSpecSubtractObject Clone()
        {
            MassSpecSubtractObject object01 = (MassSpecSubtractObject)this.MemberwiseClone();
            // The nested objects are cloned, so the copy shares no mutable state with the
            // original.
            object01.LibrarySubtract = LibrarySubtract.Clone();
            object01.BackInfo = BackInfo.Clone();
            return object01;
        }

        /// <summary>
        /// Clear() method for MassSpecSubtractObject for Mass spectrum
        /// </summary>
        internal void Clear()
        {
            CalcFlag = 0;
            // The nested objects are cleared in place rather than replaced.
            LibrarySubtract.Clear();
            BackInfo.Clear();
            SubMode = 0;
        }
    }
}
