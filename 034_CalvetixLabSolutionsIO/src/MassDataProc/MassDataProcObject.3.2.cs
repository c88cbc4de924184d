namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using Calvetix.LabSolutions.IO.Generic;

    public partial class MassDataProcObject
    {
    }
}
