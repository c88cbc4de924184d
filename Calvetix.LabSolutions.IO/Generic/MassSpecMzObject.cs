using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// M/ZObject class for Mass spectrum
    /// </summary>
    public class MassSpecMzObject
    {
        /// <summary>
        /// Mass
        /// </summary>
        public Int32 Mass
        {
            get;
            internal set;
        }
        /// <summary>
        /// 段間Mass
        /// </summary>
        public Int32 Q1Mass
        {
            get;
            internal set;
        }
        /// <summary>
        /// Intensity
        /// </summary>
        public Int32 Intensity
        {
            get;
            internal set;
        }
        /// <summary>
        /// High accuracy mass value
        /// </summary>
        public Int64 MassHigh
        {
            get;
            internal set;
        }

        /// <summary>
        /// Clone() method for Mass spectrum data m/z object
        /// </summary>
        /// <returns>Mass spectrum mass object</returns>
        public MassSpecMzObject Clone()
        {
            // All fields are value types, so the memberwise copy is a complete, independent copy.
            return (MassSpecMzObject)this.MemberwiseClone();
        }
        /// <summary>
        /// 値のコピー 
        /// </summary>
        /// <param name="trg">コピー先</param>
        public void CopyTo(MassSpecMzObject trg)
        {
            // Copies into an existing target, so code that holds that target sees the new values.
            trg.Mass = this.Mass;
            trg.Q1Mass = this.Q1Mass;
            trg.Intensity = this.Intensity;
            trg.MassHigh = this.MassHigh;
        }
    }
}
