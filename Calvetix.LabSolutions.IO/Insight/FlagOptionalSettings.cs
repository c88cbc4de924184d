namespace Calvetix.LabSolutions.IO.Insight
{
    //! Do not change this without making corresponding changes in Method/Settings/Specific/DataProc/Flagging/FlaggingManager.cs
    /// <summary>Mapping to the settings column in the SampleFlag and CompoundFlagAbs table</summary>
    public enum FlagOptionalSettings
    {
        /// <summary>The flag uses MinValue</summary>
        MinValue = 1,
        /// <summary>The flag uses MaxValue</summary>
        MaxValue = 2,
        /// <summary>The flag uses DecimalPlaces</summary>
        DecimalPlaces = 4,
        /// <summary>The flag uses MaxLength</summary>
        MaxLength = 8,
        /// <summary>The flag uses Exclusions</summary>
        Exclusions = 16
    }
}
