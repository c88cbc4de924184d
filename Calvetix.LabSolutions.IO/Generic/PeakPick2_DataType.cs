/*
 * Data kinds for peak picking. None is 0, and LC to GCMS follow as 1 to 4 in order.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum PeakPick2_DataType
    {
        PeakPick2DataTypeNone = 0,
        PeakPick2DataTypeLC,
        PeakPick2DataTypeGC,
        PeakPick2DataTypeLCMS,
        PeakPick2DataTypeGCMS
    }
}
