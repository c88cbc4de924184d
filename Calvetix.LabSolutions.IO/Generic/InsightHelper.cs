/*
 * Maps I/O status codes to S_OK on top of BaseHelper. ConvertResult turns six listed codes into
 * S_OK. The compound and group variants apply it first. When the result is still
 * QUANTI_E_NOCALCURVE, they consult the file's mass data-processing object and clear the error
 * only when the first table row's Function is 7, 8 or 9; compounds are also cleared when the mass
 * type is GCMS and the curve's CalFlag is 0. Without that object the code passes through
 * unchanged.
 */
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal class InsightHelper : BaseHelper
    {
        internal InsightHelper(FileObject fileObj) : base(fileObj)
        {
        }

        internal override IoModuleResult ConvertResult(IoModuleResult result)
        {
            // Any code not listed, including failures, is returned unchanged; for example
            // QUANTI_E_NOPEAK becomes S_OK while QUANTI_E_NOCALCURVE passes through to the callers
            // below.
            switch (result)
            {
            case IoModuleResult.S_OUTPUTISOLATEDCOMPONENT:
            case IoModuleResult.S_NOTRAWDATA:
            case IoModuleResult.S_OUTPUTINSTPEAKCOMPONENT:
            case IoModuleResult.QUANTI_E_NOPEAK:
            case IoModuleResult.QUANTI_E_NOIDENTIFIED:
            case IoModuleResult.S_OUTOFRANGEPEAKINDICES:
                result = IoModuleResult.S_OK;
                break;
            }

            return result;
        }

        internal override IoModuleResult ConvertResultCompId(IoModuleResult result, short compId)
        {
            // The generic mapping runs first, so only a NOCALCURVE still left after it reaches the
            // table lookup.
            result = ConvertResult(result);
            if (result == IoModuleResult.QUANTI_E_NOCALCURVE)
            {
                result = ConvertNoCalcCurveCompId(result, compId);
            }
            return result;
        }

        internal override IoModuleResult ConvertResultGroupId(IoModuleResult result, short groupId)
        {
            result = ConvertResult(result);
            if (result == IoModuleResult.QUANTI_E_NOCALCURVE)
            {
                result = ConvertNoCalcCurveGroupId(result, groupId);
            }
            return result;
        }

        private IoModuleResult ConvertNoCalcCurveCompId(IoModuleResult result, short compId)
        {
            // The object is fetched by its full type name and cast directly, so an object of
            // another type there would throw rather than yield null.
            MassDataProcObject msDataProc = (MassDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
            if (msDataProc == null)
            {
                return result;
            }

            IoModuleResult ret = msDataProc.GetCompoundTable(out System.Collections.Generic.List<MassCompoundTable> compoundTable, compId, 1, true);

            Generic.Param.CalibCurve calibCurve = new Generic.Param.CalibCurve();
            // The curve is read whatever ret is, and it is only used in the GCMS clause below.
            msDataProc.GetCalCurve(calibCurve, compId);

            if (Tool.Succeeded(ret))
            {
                // Only the first row of the returned table decides; an empty or null table keeps
                // the error.
                if (compoundTable != null && compoundTable.Count >= 1)
                {
                    if (7 == compoundTable[0].Function || 8 == compoundTable[0].Function || 9 == compoundTable[0].Function || (MassType.GCMS == _fileObj.GetMassType() && calibCurve.CalFlag == 0))
                    {
                        result = IoModuleResult.S_OK;
                    }
                }
            }
            return result;
        }

        private IoModuleResult ConvertNoCalcCurveGroupId(IoModuleResult result, short groupId)
        {
            MassDataProcObject msDataProc = (MassDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
            if (msDataProc == null)
            {
                return result;
            }

            if (Tool.Succeeded(msDataProc.GetGroupTable(out System.Collections.Generic.List<MassGroupTable> groupTable, groupId, 1, true)))
            {
                if (groupTable != null && groupTable.Count >= 1)
                {
                    // Unlike the compound path there is no calibration-curve clause here, so a
                    // GCMS mass type alone does not clear the error.
                    if (7 == groupTable[0].Function || 8 == groupTable[0].Function || 9 == groupTable[0].Function)
                    {
                        result = IoModuleResult.S_OK;
                    }
                }
            }
            return result;
        }

        internal override bool IsReadOnlyForAuditTrail()
        {
            //InsightHelperクラスはdllの一般化で作成された。
            //dllを一般化する前のInsightHelperクラスの型はreadOnlyがfalseだった。
            //dllを一般化するにあたりfileObjはreadOnly: trueを求めてきたため、serverControllerの対応が必要になった。
            //serverControllerの対応前に監査証跡が上がると不具合が発生した。
            //この不具合を対応するには、QuantiObject.SetRawDataStorage / SetRawDataStorageGroupのfileObjをnew FileObject / new GroupFileObjectにする必要があった。
            //リスクを少なくするためfileObjの場合だけreadOnly: trueにしようとしたらLabSolutionは要求を満たせなかった。
            return false;
        }
    }
}
