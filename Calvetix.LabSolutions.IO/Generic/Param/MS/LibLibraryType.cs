namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Specifies bits of library type
    /// </summary>
    public enum LibLibraryType : int
    {
        /// <summary>NIST</summary>
        NIST,
        /// <summary>Private</summary>
        Private,
        /// <summary>WILEY</summary>
        WILEY,
        /// <summary>DRUG</summary>
        DRUG,
        /// <summary>PrivateProtected</summary>
        PrivateProtected
    }
}
