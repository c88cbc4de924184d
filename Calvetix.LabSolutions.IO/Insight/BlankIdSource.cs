namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Selects the source of the blank identifier used for blank subtraction</summary>
    public enum BlankIdSource
    {
        /// <summary>The hexadecimal representation of the datafile id is used</summary>
        Datafile = 0,
        /// <summary>The the sample ID is used</summary>
        SampleId = 1,
        /// <summary>The Sample Name is used</summary>
        SampleName = 2
    }
}
