// BUILD BRIDGE, not product code: the library is one assembly built slice by slice. LSSRawData (slice S2)
// names these classes of later slices; empty partial pieces that join the real ones and go when those come in.
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Data
{
    // real: Data/DataObject*.cs (slice S7)
    public partial class DataObject : FileObject
    {
    }
}

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    // real: LSSDataProc/LSSDataProcObject*.cs (slice S4)
    public partial class LSSDataProcObject : LssStgObject
    {
    }
}
