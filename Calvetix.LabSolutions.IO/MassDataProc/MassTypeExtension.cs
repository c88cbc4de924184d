using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// The mass-type test the MS processing calls on a MassType; the test itself is Tool.IsLabSolutionsGCMS.
    /// </summary>
    internal static class MassTypeExtension
    {
        internal static bool IsLabSolutionsGCMS(this MassType massType)
            => Tool.IsLabSolutionsGCMS(massType);
    }
}
