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

            // read by MassDataProc (noise data, MassDataProcObject.27.cs)
            public MassDataProc.MassChromatogramMng Chromatogram => throw new NotSupportedException("Data is not in the build yet");

            // read by Insight (GC/MS qualitative peak spectra, InsightObject.GCMSQualitativeResult.cs)
            public MassDataProc.MassSpectrumMng Spectrum => throw new NotSupportedException("Data is not in the build yet");
        }

        // The members below are read by MassDataProc (noise data, retention-index data, sample info).
        // real: Data/DataObject.cs
        public IoObject IO => throw new NotSupportedException("Data is not in the build yet");

        public QuantitativeObject Quantitative => throw new NotSupportedException("Data is not in the build yet");

        internal FileProperty.SampleInfoObject SampleInfoRef => throw new NotSupportedException("Data is not in the build yet");

        // real: Data/DataObject.2.cs
        public partial class IoObject
        {
            public Generic.IoModuleResult LoadData(string filePath) => throw new NotSupportedException("Data is not in the build yet");

            public void Close() => throw new NotSupportedException("Data is not in the build yet");

            public UInt32 GetStatus() => throw new NotSupportedException("Data is not in the build yet");
        }

        // real: Data/DataObject.3.cs, DataObject.4.cs
        public partial class QuantitativeObject
        {
            public QuantitativeMSObject MS => throw new NotSupportedException("Data is not in the build yet");

            public partial class QuantitativeMSObject
            {
                public Generic.IoModuleResult GetCompoundResults(out System.Collections.Generic.List<Generic.Param.MS.MassCompoundResults> compResults, short compId, short num, bool bProfile = true)
                    => throw new NotSupportedException("Data is not in the build yet");
            }
        }
    }
}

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
