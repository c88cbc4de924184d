namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Plot intensity type
    /// </summary>
    public enum MlbAddIntensityType : short
    {
        /// <summary>Normal</summary>
        Normal = 0,
        /// <summary>ignore</summary>
        Ignore = 1,
        /// <summary>use log(intens +1)</summary>
        Log = 2,
        /// <summary>shrink use SQRT(intens)</summary>
        Shrink = 3,
        /// <summary>use library intensity</summary>
        Lib = 4
    }
}
