using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // The forms in which Data (DataObject, QuantitativeMSObject) and CreateResultTable call these members.
    public partial class MassDataProcObject
    {
        // Peak picking of single compounds asked for through the data object: a re-integration, so audited;
        // a null table reads the representative compound table.
        internal IoModuleResult PeakPickIDs(MassRawDataObject massRawData, IEnumerable<short> compIds, List<MassCompoundTable> compTblList = null)
        {
            return PeakPickIDs(massRawData, compIds, compTblList, true);
        }

        // The data object hands its sample information too; the identification does not read it.
        internal IoModuleResult ManualIdentifyRT(SampleInfoObject sampleInfo, Int16 compId, Int32 rt, MassRawDataObject massRawData)
        {
            return ManualIdentifyRT(compId, rt, massRawData);
        }

        // The MS peak flag is the LS peak flag (CalcFuncWrapper copies it), shown with the same marks.
        internal IoModuleResult GetIngMarkFromFlag(out string mark, uint flag)
        {
            Generic.Param.LSS.LSSPeakData.ConvertPeakFlagToMark((int)flag, out mark);
            return IoModuleResult.S_OK;
        }
    }
}
