namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Hit list class for Mass spectrum 
    /// </summary>
    internal class MassSiList
    {
        /// <summary>
        /// EntryNo
        /// </summary>
        public int EntryNo
        {
            get;
            set;
        }
        /// <summary>
        /// LibNo
        /// </summary>
        public short LibNo
        {
            get;
            set;
        }
        /// <summary>
        /// Si
        /// </summary>
        public short Si
        {
            get;
            set;
        }

        /// <summary>
        /// Clone() method for Hit list object for Mass spectrum
        /// </summary>
        /// <returns>Hit list object for Mass spectrum</returns>
        public MassSiList Clone()
        {
            // All fields are value types, so the memberwise copy is a complete, independent copy.
            return (MassSiList)this.MemberwiseClone();
        }
        /// <summary>
        /// Clear() method for Hit list object for Mass spectrum
        /// </summary>
        internal void Clear()
        {
            // This resets the entry to zero values; the instance is reused rather than replaced.
            EntryNo = 0;
            LibNo = 0;
            Si = 0;
        }
    }
}
