// BUILD BRIDGE, not product code. The library is one assembly built slice by slice; the compiled
// slices reach these members of slices not in the build yet. Each declaration here goes when the
// real one comes into the build (a duplicate then fails the build). They only throw.
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // real: MassDataProc/MassDataProcObject*.cs (slice S5)
    public partial class MassDataProcObject : LssStgObject
    {
        public IoModuleResult GetCompoundTable(out List<MassCompoundTable> compTblList, short compId, short compNum, bool setDefault = false)
            => throw new NotSupportedException("MassDataProc is not in the build yet");

        public IoModuleResult GetGroupTable(out List<MassGroupTable> groupTblList, short groupId, short groupNum, bool setDefault = false)
            => throw new NotSupportedException("MassDataProc is not in the build yet");

        internal IoModuleResult GetCalCurve(CalibCurve calibCurve, short compId)
            => throw new NotSupportedException("MassDataProc is not in the build yet");
    }
}

// real: Processing/ (slice S6); a file in the build imports the namespace
namespace Calvetix.LabSolutions.IO.Processing
{
}
