using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class PDASpectrumMng
    {
        /// <summary>
        /// Makes the spectrum of a PDA spectrum-table row (1-based) the current one, with its lambda
        /// max/min inside the lambda range of the file's PDA spectrum parameters.
        /// </summary>
        internal IoModuleResult LoadSpectrumbySpcTblID(int id)
        {
            var proc = _fileObj?.GetLssStgObject(typeof(LSSDataProcObject).FullName) as LSSDataProcObject;
            if (proc == null)
            {
                return IoModuleResult.E_FAIL;
            }
            IoModuleResult ret = proc.GetSpectrumTable(id, out PDASpectrumTableData row);
            if (Tool.Succeeded(ret))
            {
                ret = GetPDASpectrum(out UVSpectrumData spectrum, row.RetentionTime, 0);
            }
            PDASpectrumParam param = proc.PDASpectrumParam;
            if (Tool.Succeeded(ret) && param != null)
            {
                ret = CalcLambda(param.StartLamdaWavelength, param.EndLamdaWavelength);
            }
            return ret;
        }
    }
}
