/*
 * Loads the shared reference ion table, then copies ParamProc's reference ion table into this
 * object's own ident table; a failed load's code is returned, otherwise the copy's code.
 */
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        private Generic.IoModuleResult CopyIdentTblFromOtherDataProc()
        {
            Generic.IoModuleResult rtn = this.LoadIdentTbl(false);
            if (Tool.Succeeded(rtn))
            {
                rtn = this._identTableObj.CopyFrom(this.ParamProc._identTableObj);
            }

            return rtn;
        }
    }
}
