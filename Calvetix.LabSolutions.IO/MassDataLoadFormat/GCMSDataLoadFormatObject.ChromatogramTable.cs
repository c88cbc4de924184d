using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    internal partial class GCMSDataLoadFormatObject
    {
        /// <summary>
        /// This format has no chromatogram table (the LCMS "Fragment Table" stream), so loading
        /// always fails.
        /// </summary>
        internal override IoModuleResult LoadChromatogramTable(bool loadFlg = true)
            => IoModuleResult.E_FAIL;

        /// <summary>
        /// No chromatogram table: null, as MethodObject.GetChromatogramTable then reports.
        /// </summary>
        public override ChromatogramTableObject GetChromatogramTable() => null;
    }
}
