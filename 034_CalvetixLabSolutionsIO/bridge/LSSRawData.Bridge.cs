// BUILD BRIDGE, not product code (see MassDataProcObject.Bridge.cs). LSSRawData (slice S2) names these
// classes of later slices; empty partial pieces that join the real ones and go when those come in.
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

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    // Processing/Added/IPDARawData.cs (Processing, slice S6) declares no members yet; UVSpecBgSubStuct reads the
    // PDA spectra through it. This forwards to PDARawDataObject, its implementation, and goes once the interface
    // declares GetSpectrumWithWaveTable (an instance member then takes precedence over this one).
    internal static class PDARawDataBridge
    {
        internal static IoModuleResult GetSpectrumWithWaveTable(this Processing.IPDARawData rawData, out PDASpectrumObject pdaSpectrum,
            int retentionTime, short step, int backgroundStart, int backgroundEnd, short smoothingPoints, short specType)
            => ((PDARawDataObject)rawData).GetSpectrumWithWaveTable(out pdaSpectrum, retentionTime, step, backgroundStart, backgroundEnd, smoothingPoints, specType);
    }
}
