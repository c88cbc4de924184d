/*
 * Declares an empty internal class with no members or behavior.
 */
namespace Calvetix.LabSolutions.IO
{
    internal class CFixedWidthData
    {
    }
}
