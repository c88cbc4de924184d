namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Information about the state of the compound flag</summary>
    public enum CompoundFlagState
    {
        /// <summary>The compound flag is disabled in this sample type</summary>
        DisabledForSampleType,
        /// <summary>The compound flag is using the system default flag.</summary>
        UseDefaultFlagSetting,
        /// <summary>The compound flag is using a compound specific flag setting</summary>
        CompoundSpecific,
        /// <summary>The compound flag state could not be determined</summary>
        FlagNotFound,
        // Names the callers use for existing values
        Disabled = DisabledForSampleType,
        FlagDefaultOff = DisabledForSampleType,
    }
}
