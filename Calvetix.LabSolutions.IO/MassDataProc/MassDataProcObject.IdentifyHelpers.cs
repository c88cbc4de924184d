using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Look-ups that the identification (MassDataProcObject_Identify.cs and the pieces that read identified
    // peaks) calls.
    public partial class MassDataProcObject
    {
        /// <summary>Table-wide offsets (1-based) of each compound / reference-ion peak list of this data.</summary>
        private Dictionary<string, PeakOffset> GetCompPeakOffsetDic()
            => _peakTableObject.GetPeakOffset(_fileObj != null && _fileObj.GetMassType() == MassType.GCMS);

        /// <summary>Offset of a compound's (reference-ion) peak list; 0 when it has none.</summary>
        internal static int GetOffsetById(IReadOnlyDictionary<string, PeakOffset> offsets, short compId, short refIonNo)
            => offsets != null && offsets.TryGetValue(PeakOffset.ToKey(compId, refIonNo), out PeakOffset offset) ? offset.Offset : 0;

        /// <summary>The compound-table row of compId (E_FAIL when there is none).</summary>
        private static IoModuleResult SchCompTblForCompID(out MassCompoundTable compTbl, List<MassCompoundTable> compTblList, short compId)
        {
            compTbl = compTblList?.Find(c => c.IdNo == compId);
            return compTbl == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        /// <summary>The stored result of compId (E_FAIL when there is none).</summary>
        private IoModuleResult SchQurListForCompIDRef(out MassCompoundResults compResult, short compId)
        {
            compResult = _compoundResultObj.GetQurListForCompRef(compId);
            return compResult == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        /// <summary>The stored peak identified for compId (PeakTblNo is table-wide and 1-based).</summary>
        private IoModuleResult SchPeakDataForTargetRef(out MassPeakTable peak, short compId)
        {
            peak = null;
            IoModuleResult ret = SchQurListForCompIDRef(out MassCompoundResults compResult, compId);
            if (Tool.Failed(ret) || compResult.PeakTblNo == 0) return IoModuleResult.QUANTI_E_NOIDENTIFIED;
            ret = GetPeakDataFromCompTblRef(out List<MassPeakTable> peaks, compId, 0);
            if (Tool.Failed(ret)) return ret;
            int index = compResult.PeakTblNo - GetOffsetById(GetCompPeakOffsetDic(), compId, 0);
            if (peaks == null || index < 0 || index >= peaks.Count) return IoModuleResult.QUANTI_E_NOIDENTIFIED;
            peak = peaks[index];
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// The pair number (1-based) of a (compound-table RT, found RT) pair in the RT conversion table
        /// (cnvTbl[0] pairs at 2k-1, 2k); 0 when the pair is not there.
        /// </summary>
        private static long SearchTbl(uint compRt, uint foundRt, uint[] cnvTbl)
        {
            for (int k = 1; k <= cnvTbl[0] && 2 * k < cnvTbl.Length; k++)
            {
                if (cnvTbl[2 * k - 1] == compRt && cnvTbl[2 * k] == foundRt) return k;
            }
            return 0;
        }

        /// <summary>
        /// Sets AreaRatio and HeightRatio of the peaks of a compound to its ISTD's identified peak (as
        /// Processing/IdentificationMs.cs CalcPeakDataForISTD); 0 when the method is not IS, or the ISTD
        /// is not identified or has no area / height.
        /// </summary>
        private IoModuleResult CalcPeakDataForISTD(MassCompoundTable compTbl)
        {
            IoModuleResult ret = GetPeakDataFromCompTblRef(out List<MassPeakTable> peaks, compTbl.IdNo, 0);
            if (Tool.Failed(ret) || peaks == null) return ret;
            MassPeakTable istdPeak = null;
            if ((short)QuantCorrectMethod.Is == ParamProc._quantParamObject.GetCurrentQMethod(compTbl.QMethod) && 0 < compTbl.IdNoIs)
            {
                SchPeakDataForTargetRef(out istdPeak, compTbl.IdNoIs);
            }
            foreach (MassPeakTable peak in peaks)
            {
                peak.AreaRatio = istdPeak != null && 0 < istdPeak.Area ? peak.Area / istdPeak.Area : 0;
                peak.HeightRatio = istdPeak != null && 0 < istdPeak.Height ? peak.Height / istdPeak.Height : 0;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>Clears the compound name on the peaks of compId (all compounds for 0).</summary>
        private IoModuleResult RemoveIdentifiedNameToPeakTable(short compId)
            => SetIdentifiedName(compId, null);

        /// <summary>
        /// Writes the names of the identified compounds (compId, or all for 0) on their identified peaks.
        /// The peak lists the masses select (the ROI, MRM and reference lists of the instrument
        /// software) are not held by this library; the compound peak tables are the lists it keeps.
        /// </summary>
        private IoModuleResult CopyIdentifiedNameToPeakTable(uint startMass, uint endMass, short compId, short segment, short eventNo)
        {
            if (Tool.Failed(ParamProc._compoundTableObj.GetCompTable(out List<MassCompoundTable> compTbls))) return IoModuleResult.S_OK;
            foreach (MassCompoundTable compTbl in compTbls)
            {
                if (compId == 0 || compTbl.IdNo == compId) SetIdentifiedName(compTbl.IdNo, compTbl.Name);
            }
            return IoModuleResult.S_OK;
        }

        private IoModuleResult SetIdentifiedName(short compId, string name)
        {
            if (compId == 0)
            {
                for (short id = 1; id <= _compoundResultObj.GetCompIdMax(); id++) SetIdentifiedName(id, name);
                return IoModuleResult.S_OK;
            }
            if (Tool.Failed(GetPeakDataFromCompTblRef(out List<MassPeakTable> peaks, compId, 0)) || peaks == null) return IoModuleResult.S_OK;
            if (name == null)
            {
                foreach (MassPeakTable p in peaks) p.Name = "";
            }
            else if (Tool.Succeeded(SchPeakDataForTargetRef(out MassPeakTable peak, compId)))
            {
                peak.Name = name;
            }
            _peakTableObject.SetModifiedFlag();
            return IoModuleResult.S_OK;
        }
    }
}
