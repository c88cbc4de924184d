namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Indicates if this object was abnormal for outlier flagging or a data issue for review flagging</summary>
    public enum FlagContext
    {
        /// <summary>This has been flagged for outlier issues</summary>
        Outlier,
        /// <summary>This has been flagged for review</summary>
        Review
    }
}
