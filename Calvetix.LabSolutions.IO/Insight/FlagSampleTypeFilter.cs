namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Represents the SampleTypeFilter value kept in the SampleFlag and CompoundFlagAbs table</summary>
    public enum FlagSampleTypeFilter
    {
        /// <summary>The flag will be applied to Unknown samples</summary>
        Unknown = 1 << 0,
        /// <summary>The flag will be applied to Standard samples</summary>
        Standard = 1 << 1,
        /// <summary>The flag will be applied to Control samples</summary>
        Control = 1 << 2,
        /// <summary>The flag will be applied to Spiked samples</summary>
        Spiked = 1 << 3,
        /// <summary>The flag will be applied to Unspiked samples</summary>
        Unspiked = 1 << 4,
        /// <summary>The flag will be applied to Blank samples</summary>
        Blank = 1 << 5,
        /// <summary>The flag will be applied to ControlBlank samples</summary>
        ControlBlank = 1 << 6,
        /// <summary>The flag will be applied to CC samples</summary>
        CC = 1 << 7,
        /// <summary>The flag will be applied to MatrixSpike samples</summary>
        MatrixSpike = 1 << 8,
        /// <summary>The flag will be applied to MatrixSpikeDup samples</summary>
        MatrixSpikeDup = 1 << 9,
        /// <summary>The flag will be applied to MatrixBlank samples</summary>
        MatrixBlank = 1 << 10
    }
}
