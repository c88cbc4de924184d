/*
 * Q1 resolution choices numbered 0 to 4 in declared order.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum Q1Resolutions
    {
        NoResolution = 0,
        UnitResolution,
        CustomResolution,
        LowResolution,
        ManualResolution
    }
}
