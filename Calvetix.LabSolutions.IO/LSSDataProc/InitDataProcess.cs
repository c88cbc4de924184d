using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>The audit-trail category of the LC/GC data-processing method entries.</summary>
    internal static class InitDataProcess
    {
        internal const AuditTrailContents.Categoy App = AuditTrailContents.Categoy.DataProcessing;
    }
}
