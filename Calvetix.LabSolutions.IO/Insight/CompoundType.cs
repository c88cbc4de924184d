namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Provides the Compound Type from the Compound[1..10]::CompType field</summary>
    public enum CompoundType
    {
        /// <summary>Reference compound</summary>
        Reference = 1,
        /// <summary>ISTD</summary>
        ISTD,
        /// <summary>Target compound</summary>
        Target,
        /// <summary>Reference and ISTD overlap</summary>
        ISTDAndReference,
        /// <summary>Unknown</summary>
        Unknown,
        /// <summary>Discovery</summary>
        Discovery,
        /// <summary>Surrogate(PDA only function)</summary>
        Surrogate
    }
}
