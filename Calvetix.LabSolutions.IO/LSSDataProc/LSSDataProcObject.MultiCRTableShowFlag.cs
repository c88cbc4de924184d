/*
 * Changes the display flag of one row of the PDA multi-chromatogram table. It edits a clone of the
 * table and assigns the clone back, so the stored table is replaced only after the edit. When the
 * flag actually changes, the peak table of the matching detector channel is cleared.
 */
using System;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// Set the table content.
        /// </summary>
        /// <param name="nID">ID No.(1 to 12: In general wavelength CRT, 17: In Max-plot CRT)</param>
        /// <param name="bShow">true: Display ON, false: Display OFF</param>
        /// <returns>Err code:S_OK/E_FAIL</returns>
        internal IoModuleResult SetCheckShowFlagForMultiCRTable(short nID, bool bShow)
        {
            IoModuleResult moduleRet = IoModuleResult.S_OK;
            if (CheckMCRTableID(nID) == false)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (this.PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:" + "PDAMultiCRTable is null.");
                return IoModuleResult.E_NOTLOADDATA;
            }
                
            PDAMultiCRTable multiCrtTable = this.PDAMultiCRTable.Clone();
            // ID 0 is mapped to channel 17 for the channel lookup; every other ID is used as
            // given.
            int cID = (nID != 0) ? nID : 17;

            // Convert.ToInt16 turns true into 1 and false into 0, matching the short DispFlag
            // values.
            short sWork = Convert.ToInt16(bShow);
            // The peak table is cleared only when the stored flag differs, so setting the same
            // value again keeps existing peaks; a missing channel is skipped by the
            // null-conditional call.
            if (multiCrtTable.Table[nID].DispFlag != sWork)
            {
                 Channel updPeakTable = GetDetectorChannel(this.PDADetectorNumber, cID);
                 updPeakTable?.ClearPeakTableContents();
            }

            multiCrtTable.Table[nID].DispFlag = sWork;
            this.PDAMultiCRTable = multiCrtTable;

            return moduleRet;
        }
    }
}
