namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Plot intensity type
    /// </summary>
    public enum MlbIntensityType : int
    {
        /// <summary>intensity value in a library. [Data type: Within 15 digits]</summary>
        Absolute = 0,
        /// <summary>relative intensity [0-1000]</summary>
        Relative,
    }
}
