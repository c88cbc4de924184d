namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// Lists the PDA Chromatogram types
    /// </summary>
    public enum PDAChromatogramFlag
    {
        /// <summary>Unknown or unset</summary>
        Auto,
        /// <summary>Normal chromatogram</summary>
        Foreground,
        /// <summary>Subtracted chromatogram</summary>
        Subtracted,
        /// <summary>Background chromatogram</summary>
        Background
    }
}
