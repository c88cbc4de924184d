using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// 1.13.0.0:One peak of M/S of Data Base.
    /// </summary>
    public class MsdbMsPeak
    {
        /// <summary> Mass data </summary>
        public double Mass { get; internal set; }

        /// <summary> Intensity </summary>
        public int AbsIntensity { get; internal set; }

        /// <summary> Relative Intensity </summary>
        public double RelIntensity { get; internal set; }

        /// <summary> Source spectrum peak ID </summary>
        public uint IdentPkID { get; internal set; }

        /// <summary> Clone this instance </summary>
        /// <returns>Cloned instance </returns>
        public MsdbMsPeak Clone()
        {
            // All fields are value types, so this shallow copy is independent of the source.
            return (MsdbMsPeak)this.MemberwiseClone();
        }
    }
}
