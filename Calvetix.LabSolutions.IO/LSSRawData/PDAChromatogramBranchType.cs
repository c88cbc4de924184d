namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// Lists the PDA Chromatogram branch types
    /// </summary>
    public enum PDAChromatogramBranchType
    {
        /// <summary>Normal selectedBranch</summary>
        Normal,
        /// <summary>Dual channel selectedBranch</summary>
        WithZeroDet
    }
}
