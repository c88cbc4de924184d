namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Indicates to which flag group this flag is part of</summary>
    public enum FlagScope
    {
        /// <summary>The flag is part of the sample flag group</summary>
        Sample,
        /// <summary>The flag is part of the compound flag group</summary>
        Compound
    }
}
