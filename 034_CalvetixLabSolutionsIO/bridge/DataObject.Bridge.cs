// BUILD BRIDGE, not product code (see MassDataProcObject.Bridge.cs). MassDataProc/CalcFuncWrapper.cs
// (slice S5, in the build for the MS peak integration and deconvolution) reads these members of
// DataObject (slice S7). They only throw, and go when Data/DataObject*.cs comes in.
using System;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        // real: Data/DataObject.cs
        public MassDataObject MS => throw new NotSupportedException("Data is not in the build yet");

        // real: Data/DataObject.6.cs
        public partial class MassDataObject
        {
            public MassParametersObject Parameters => throw new NotSupportedException("Data is not in the build yet");
        }
    }
}
