namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Unit numbers of a GC line's autosampler in the system configuration ("LNI$LN$Aoc#n"), as
    /// GCParametersObject tells them apart. The AOC numbers follow
    /// GC_AutosamplerType, which names the same units.
    /// </summary>
    public enum GC_UnitNo : int
    {
        AOC_20i = 1,
        AOC_20is = 2,
        AOC_20d_M = 3,
        AOC_20d_S = 4,
        HS_20 = 5,
        HS_10 = 6,
        NoAUX = 7,
    }
}
