/*
 * Comparison results: 1 when the first parameter is larger, -1 when the second is larger, and 0
 * when they are equal.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum ToolCompare
    {
        CompareLargeParam1 = 1,
        CompareLargeParam2 = -1,
        CompareSameParam = 0
    }
}
