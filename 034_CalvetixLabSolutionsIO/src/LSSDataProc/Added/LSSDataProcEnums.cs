namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Results of LSSNoiseCalc.Tool_CompareDouble (missing from the first commit): the sign of val1 - val2,
    /// as MassCalcTool.Tool_CompareDouble returns it.
    /// </summary>
    public enum ECompareResult : short
    {
        eSmaller = -1,
        eEqual = 0,
        eLarger = 1,
    }
}
