// BUILD BRIDGE, not product code (see MassDataProcObject.Bridge.cs). Members of IoModuleObject (slice S8)
// that the built slices reach; they go when src/IoModuleObject*.cs comes in.
namespace Calvetix.LabSolutions.IO
{
    // real: IoModuleObject.cs (slice S8), read by MassDataProc; the same plain setting as there.
    public partial class IoModuleObject
    {
        public static bool DisableMassErrorCalculation { get; set; }

        // real: IoModuleObject.cs, which keeps the parent; Batch (BatchTableLineObject.cs) creates one to build
        // physical paths, which reads no parent.
        public partial class IoObject
        {
            internal IoObject(IoModuleObject parent)
            {
            }
        }
    }
}
