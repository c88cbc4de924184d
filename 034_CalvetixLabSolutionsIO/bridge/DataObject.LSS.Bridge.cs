// BUILD BRIDGE, not product code (see MassDataProcObject.Bridge.cs). LSSDataProc (slice S4) reads these members
// of DataObject (slice S7) when it builds calibration data from standard samples and measures noise/drift.
// They only throw, and go when Data/DataObject*.cs comes in.
using System;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        // real: Data/DataObject.cs
        public Generic.SampleTypeKind SampleType => throw new NotSupportedException("Data is not in the build yet");

        public Int16 LevelNo => throw new NotSupportedException("Data is not in the build yet");

        public Int16 AveTime => throw new NotSupportedException("Data is not in the build yet");

        public FileProperty.SampleInfoObject SampleInfo => throw new NotSupportedException("Data is not in the build yet");

        public FileProperty.FilePropTagObject FilePropTag => throw new NotSupportedException("Data is not in the build yet");

        // real: Data/DataObject.2.cs
        public LSSDataObject LSSData => throw new NotSupportedException("Data is not in the build yet");

        // Read by NoiseDriftCalcTool, which opens the noise-data file as a DataObject. Data/DataObject.2.cs has
        // Close() on IoObject only, not on DataObject: a gap of slice S7 that must be filled there.
        public void Close() => throw new NotSupportedException("Data is not in the build yet");

        // real: Data/DataObject.2.cs
        internal Generic.IoModuleResult ForTestTool_GetChromatogramParameterIDFromDataSourceID(String dataSourceID, out Generic.Param.ChromatogramParameterId chromatogramParameterId)
            => throw new NotSupportedException("Data is not in the build yet");

        // real: Data/DataObject.7.cs, DataObject.8.cs, DataObject.9.cs
        public partial class LSSDataObject
        {
            public LSSDataProc.LSSDataProcObject GetDataProcObject() => throw new NotSupportedException("Data is not in the build yet");

            public LSSDataProc.LSSChromatogramMng LSSChromatogram => throw new NotSupportedException("Data is not in the build yet");

            public LSSPeakDataObject LSSPeakData => throw new NotSupportedException("Data is not in the build yet");

            public LSSDetChInfomationObject LSSDetChInfo => throw new NotSupportedException("Data is not in the build yet");

            // real: Data/DataObject.8.cs (not partial there: this declaration goes with Data coming in)
            public class LSSPeakDataObject
            {
                public Generic.IoModuleResult GetPDAPeakData(out System.Collections.Generic.List<Generic.Param.LSS.PDAPeakTableData> pdaPeakDataList, short chId)
                    => throw new NotSupportedException("Data is not in the build yet");
            }
        }

        // real: Data/DataObject.8.cs (not partial there: this declaration goes with Data coming in)
        public class LSSDetChInfomationObject
        {
            public Generic.IoModuleResult GetDetChInfo(out Generic.Param.LSS.LSSDetChInfo detChInfo) => throw new NotSupportedException("Data is not in the build yet");
        }
    }
}
