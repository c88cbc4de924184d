namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Contains flag thresholds or switch state</summary>
    public struct FlagValue
    {
        /// <summary>Value of the flag</summary>
        /// <remarks>
        /// The flag can be set at runtime. In this case LowerValue and UpperValue are undefined.
        /// Thresholds are return in this field
        /// </remarks>
        public object Value;

        /// <summary>Lower threshold of flags that have ranges</summary>
        public object LowerValue;

        /// <summary>Upper threshold of flags that have ranges.</summary>
        public object UpperValue;
    }
}
