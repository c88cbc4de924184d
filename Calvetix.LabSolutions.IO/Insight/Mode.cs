namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Quantisation system modes for Quantisation, Identification or Combination mode</summary>
    public enum Mode
    {
        /// <summary>None mode</summary>
        None,
        /// <summary>GCMS quantisation mode</summary>
        GCMS,
        /// <summary>LCMS quantisation mode</summary>
        LCMS,
        /// <summary>MSPeakArea mode</summary>
        Lib,
        /// <summary>MSPeakArea mode and GCMS quantisation mode</summary>
        Mixed,
        /// <summary>LC/GCMS quantisation mode</summary>
        LSGCMS
    }
}
