using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        public partial class IoObject
        {
            /// <summary>
            /// Sets the data-file-to-data-number mappings that the processing-file audit trail appends to each data
            /// file name (IoModuleObject.ProcFileAuditTrail.cs reads them, the final one first).
            /// Closing the processing file clears them.
            /// </summary>
            public void SetDataFilesToDataNumberMappingInformation(
                Dictionary<string, string> initialDataFileToDataNumberMapping, Dictionary<string, string> finalDataFileToDataNumberMapping)
            {
                _initialDataFileToDataNumberMapping = initialDataFileToDataNumberMapping;
                _finalDataFileToDataNumberMapping = finalDataFileToDataNumberMapping;
            }
        }
    }
}
