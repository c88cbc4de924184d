namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Represents the possible Review State</summary>
    public enum ReviewStatuses
    {
        /// <summary>None of the reviewable completed</summary>
        Pending,
        /// <summary>Accept for all reviewable objects in this scope were completed</summary>
        Accept,
        /// <summary>ReRun for at least one reviewable object in this scope was completed</summary>
        ReRun,
        /// <summary>Accepted for 100% of the scope — for example, all of the results (or at least once flagged object), all compounds, or all samples for a given dataset</summary>
        Accepted,
        /// <summary>Review partial complete of the scope — for example, at least one result, compound, or information has been reviewed in a given scope</summary>
        Review,
        /// <summary>RerunComplete</summary>
        RerunComplete,

        /// <summary>Sent to Server</summary>
        Sent,

        /// <summary>Complete</summary>
        Complete,

        /// <summary>ReviewStatuses not used</summary>
        None
    }
}
