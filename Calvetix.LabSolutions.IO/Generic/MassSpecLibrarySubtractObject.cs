using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Library subtract class for Mass spectrum
    /// </summary>
    public class MassSpecLibrarySubtractObject
    {
        /// <summary>
        /// Class flag
        /// </summary>
        public Int32 ClassFlag
        {
            get;
            internal set;
        }
        /// <summary>
        /// CAS number
        /// </summary>
        public UInt32 CasNo
        {
            get;
            internal set;
        }
        /// <summary>
        /// Molecular weight
        /// </summary>
        public UInt16 Molw
        {
            get;
            internal set;
        }
        /// <summary>
        /// Base peak m/z
        /// </summary>
        public UInt16 BasePeak
        {
            get;
            internal set;
        }
        /// <summary>
        /// Retention Index
        /// </summary>
        public UInt16 RtIndex
        {
            get;
            internal set;
        }
        /// <summary>
        /// Library type
        /// </summary>
        public byte LibType
        {
            get;
            internal set;
        }
        /// <summary>
        /// Composition formula
        /// </summary>
        public string CompForm
        {
            get;
            internal set;
        }
        /// <summary>
        /// Compound name
        /// </summary>
        public string CompName
        {
            get;
            internal set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MassSpecLibrarySubtractObject()
        {
        }

        /// <summary>
        /// Clone() method for Library subtract object for Mass spectrum
        /// </summary>
        /// <returns>Library subtract object for Mass spectrum</returns>
        internal MassSpecLibrarySubtractObject Clone()
        {
            // The memberwise copy shares the two strings, which is harmless because strings are
            // immutable.
            return (MassSpecLibrarySubtractObject)this.MemberwiseClone();
        }
        /// <summary>
        /// Clear() method for Library subtract object for Mass spectrum
        /// </summary>
        internal void Clear()
        {
            ClassFlag = 0;
            CasNo = 0;
            Molw = 0;
            BasePeak = 0;
            RtIndex = 0;
            LibType = 0;
            // Clear sets the strings to empty, while a newly constructed object leaves them null.
            CompForm = "";
            CompName = "";
        }
    }
}
