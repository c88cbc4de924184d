/*
 * Source software kinds. Unknown is 0, so the default value reads as Unknown.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum SolutionType
    {
        Unknown = 0,
        GCMSsolution,
        LabSolutionsLCMS,
        LabSolutionsGCMS,
    }
}
