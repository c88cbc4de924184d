using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using Calvetix.LabSolutions.IO.Common;

    public partial class MassDataProcObject : LssStgObject
    {
    }
}
