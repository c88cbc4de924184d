using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// time program structure
    /// </summary>
    public partial class TimeProg
    {
        /// <summary>
        /// Structure Version
        /// </summary>
        public Int16 Version { get; set; }

        /// <summary>
        /// Time
        /// </summary>
        public Int32 Time { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        public Single Data { get; set; }

        /// <summary>
        /// Flag
        /// </summary>
        public UInt16 Code { get; set; }

        public TimeProg()
        {
        }

        /// <summary>
        /// An entry at the given time (ms) with its value and event code.
        /// </summary>
        public TimeProg(Int32 time, Single data, UInt16 code)
        {
            Time = time;
            Data = data;
            Code = code;
        }

        /// <summary>
        /// Shallow copy; every member is a value type, so the copy shares no state with the source.
        /// </summary>
        internal TimeProg Clone()
        {
            return (TimeProg)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true when the entries differ, not when they match; Version is left out of the
        /// check.
        /// </summary>
        internal bool Compare(TimeProg trgParam)
        {
            if ((this.Time != trgParam.Time) || (this.Data != trgParam.Data) || (this.Code != trgParam.Code)) return true;

            return false;
        }
    }
}
