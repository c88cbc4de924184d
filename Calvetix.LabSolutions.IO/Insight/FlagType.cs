namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Enumerates the flag types</summary>
    public enum FlagType
    {
        /// <summary>The flag type is set when AlarmMin uses an absolute concentration threshold </summary>
        MinThreshold,
        /// <summary>The flag is using an absolute concentration upper limit</summary>
        MaxThreshold,
        /// <summary>The flag is using a boolean value (for example a flag whether any results were flagged for review</summary>
        Boolean,
        /// <summary>The flag si using a absolute range</summary>
        Range,
        /// <summary>The flag is using a percentage value</summary>
        RelativeTolerance,
        /// <summary>The flag is using an absolute tolerance value</summary>
        AbsoluteTolerance
    }
}
