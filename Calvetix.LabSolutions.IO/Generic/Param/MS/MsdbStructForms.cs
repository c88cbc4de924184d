namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Bit for including structure information outputting
    /// </summary>
    public enum MsdbStructForms : int
    {
        /// <summary>None</summary>
        None = 0,
        /// <summary>Mol file</summary>
        Mol = 1,
        /// <summary>Bmp file</summary>
        Bmp = 2,
        /// <summary>Wmf file</summary>
        Wmf = 3
    }
}
