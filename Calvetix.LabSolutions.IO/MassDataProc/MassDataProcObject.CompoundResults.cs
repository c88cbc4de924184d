/*
 * Builds, reads and clears per-compound quantitation results by joining three stores: the compound
 * table reached through ParamProc, the compound result list in _compoundResultObj and the compound
 * peak table in _peakTableObject. Entry points first load the tables they read with LoadPeakTbl
 * and LoadQurTable, often through CheckPeakDataError, which can also require peak picking,
 * identification or quantitation to be complete. A compound counts as identified when bit 0 of its
 * result's IdError is set, and lookup, deletion and manual-integration checks all key off that
 * bit. Clear methods reset every compound when given null, or only the listed ids otherwise, and
 * mark the stores they change as modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Fills compResult's derived fields for one compound from its compound table row, its
        /// identified peak and the sample info. Fields are reset first, so a failure part way
        /// leaves zeros and default axis labels rather than values from an earlier compound. Each
        /// stage runs only while ret is still a success, and that status is returned.
        /// </summary>
        private IoModuleResult OverrideQuantResult(MassChromatogramMng massChromMng, MassCompoundResults compResult, SampleInfoObject sampleInfo)
        {
            IoModuleResult ret = LoadComptblParam(false);
            compResult.Mz = 0;
            compResult.RtAbsolDiff = 0;
            compResult.FoundNoiseFrom = 0;
            compResult.FoundNoiseTo = 0;
            compResult.RtDiff = 0;
            compResult.ResultUnit = "";
            compResult.ConcRatio = 0;
            compResult.ISTDArea = 0;
            compResult.ISTDHeight = 0;
            compResult.RSDArea = 0;
            compResult.RSDConc = 0;
            compResult.XAxisLabel = CalibGrapghLabel.Conc;
            compResult.YAxisLabel = CalibGrapghLabel.HeightRatio;
            QuantitationParam quantParam = null;
            if (Tool.Succeeded(ret))
            {
                // quantParam is only read at the CalcBy fallback further down, which sits inside a
                // success check, so it is not touched when this call fails.
                ret = GetQuantParamInternalRef(out quantParam);
            }
            MassCompoundTable compTbl = null;
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._compoundTableObj.GetCompTblOneRef(out compTbl, compResult.IdNo);
            }
            // compTbl is only dereferenced here when the compound table lookup above succeeded.
            short quantMethod = Tool.Succeeded(ret) ? ParamProc._quantParamObject.GetCurrentQMethod(compTbl.QMethod) : (short)0;
            MassPeakTable peakData = null;
            if (Tool.Succeeded(ret))
            {
                // The return value is ignored, so ret is not changed here. peakData stays null
                // when the lookup fails, or becomes a fresh empty table when the compound is not
                // identified.
                GetTargetIdentifiedResultRef(out peakData, compTbl.IdNo);
            }
            if (Tool.Succeeded(ret))
            {
                uint P = 3;
                // Quantitation method 3 is the only one that divides by an internal-standard
                // amount and reads the internal-standard peak. Every other method copies Conc
                // straight into ConcRatio.
                if (P == quantMethod)
                {
                    // GrNoIs is a 1-based index into IsAmount, and a zero amount is skipped to
                    // avoid dividing by zero. For example, GrNoIs 2, IsAmount {5, 10} and Conc 20
                    // give ConcRatio 2.
                    if (0 < compTbl.GrNoIs && compTbl.GrNoIs <= sampleInfo.IsAmount.Length && 0 != sampleInfo.IsAmount[compTbl.GrNoIs - 1])
                    {
                        compResult.ConcRatio = compResult.Conc / sampleInfo.IsAmount[compTbl.GrNoIs - 1];
                    }
                    if (compTbl.IdNoIs > 0)
                    {
                        MassCompoundTable compTblIs;
                        // If the internal-standard compound lookup fails, ret becomes a failure.
                        // The whole fill block below is then skipped, and that failure is
                        // returned.
                        ret = ParamProc._compoundTableObj.GetCompTblOneRef(out compTblIs, compTbl.IdNoIs);
                        if (Tool.Succeeded(ret))
                        {
                            MassPeakTable peakDataIs;
                            GetTargetIdentifiedResultRef(out peakDataIs, compTbl.IdNoIs);
                            // A missing or unidentified internal-standard peak leaves ISTDArea and
                            // ISTDHeight at the zeros set at the top.
                            if (null != peakDataIs)
                            {
                                compResult.ISTDArea = peakDataIs.Area;
                                compResult.ISTDHeight = peakDataIs.Height;
                            }
                        }
                    }
                }
                else
                {
                    compResult.ConcRatio = compResult.Conc;
                }
            }
            if (Tool.Succeeded(ret))
            {
                compResult.Name = compTbl.Name;

                compResult.Rt = compTbl.Rt;

                // A negative EndMass is read as a single m/z stored with its sign flipped. For
                // example, -150 gives Mz 150, and compResult.StartMass and EndMass are left
                // untouched in that case.
                if (0 > compTbl.EndMass)
                {
                    compResult.Mz = Math.Abs(compTbl.EndMass);
                }
                else
                {
                    int startmass, endmass;
                    // For a real range, the bounds are widened or narrowed by the compound's ppm
                    // setting, while Mz keeps the unadjusted StartMass.
                    Tool.AdjustMzRangeAtPPM(compTbl.StartMass, compTbl.EndMass, compTbl.PpmType, compTbl.Ppm, out startmass, out endmass);
                    compResult.Mz = compTbl.StartMass;
                    compResult.StartMass = startmass;
                    compResult.EndMass = endmass;
                }
                // An absent peak counts as retention time 0. For example, a peak at 5.1 against an
                // expected 5.0 gives RtAbsolDiff 0.1 and RtDiff 1.02, and an expected Rt of 0
                // forces RtDiff to 0 to avoid dividing by zero.
                double rt = null != peakData ? peakData.Rt : 0;
                compResult.RtAbsolDiff = Math.Abs(rt - compTbl.Rt);
                compResult.RtDiff = compTbl.Rt == 0 ? 0 : rt / compTbl.Rt;

                double noise_start = 0;
                double noise_end = 0;

                // Noise bounds are only looked up when raw data exists. Otherwise FoundNoiseFrom
                // and FoundNoiseTo stay 0.
                if (massChromMng.IsExistRawData())
                {
                    // The two branches differ only in the fallback. The non-GCMS branch falls back
                    // to the entry with IdNo 0 when no entry matches the compound's own id.
                    if (this._fileObj.GetMassType() == MassType.GCMS)
                    {
                        List<MassPeakTable> peakDataTargetList;
                        if (Tool.Succeeded(GetPeakDataFromCompTblRef(out peakDataTargetList, compTbl.IdNo, 0)))
                        {
                            MassPeakTable peakDataTargetResult = peakDataTargetList.FirstOrDefault((peakDataTarget) =>
                            {
                                return peakDataTarget.IdNo == compTbl.IdNo;
                            });

                            if (peakDataTargetResult != null)
                            {
                                // The division here and the multiplication by the same factor when
                                // storing FoundNoiseFrom/To cancel out, so the stored values equal
                                // the peak's NoiseStartTime and NoiseEndTime up to floating-point
                                // rounding.
                                noise_start = peakDataTargetResult.NoiseStartTime / 60000.0;
                                noise_end = peakDataTargetResult.NoiseEndTime / 60000.0;
                            }

                        }
                    }
                    else
                    {
                        List<MassPeakTable> peakDataTargetList;
                        if (Tool.Succeeded(GetPeakDataFromCompTblRef(out peakDataTargetList, compTbl.IdNo, 0)))
                        {
                            MassPeakTable peakDataTargetResult = peakDataTargetList.FirstOrDefault((peakDataTarget) =>
                            {
                                return peakDataTarget.IdNo == compTbl.IdNo;
                            });

                            if (peakDataTargetResult != null)
                            {
                                noise_start = peakDataTargetResult.NoiseStartTime / 60000.0;
                                noise_end = peakDataTargetResult.NoiseEndTime / 60000.0;
                            } 
                            else
                            {
                                MassPeakTable peakDataTargetResultWithTypical = peakDataTargetList.FirstOrDefault((peakDataTarget) =>
                                {
                                    return peakDataTarget.IdNo == 0;
                                });

                                if(peakDataTargetResultWithTypical != null)
                                {
                                    noise_start = peakDataTargetResultWithTypical.NoiseStartTime / 60000.0;
                                    noise_end = peakDataTargetResultWithTypical.NoiseEndTime / 60000.0; 
                                }
                            }
                        }
                    }
                }

                compResult.FoundNoiseFrom = noise_start * 60000.0;
                compResult.FoundNoiseTo = noise_end * 60000.0;

                compResult.ResultUnit = compTbl.Unit;

                // A CalcBy of 0 on the compound means it uses the method-wide CalcBy. A value of 1
                // selects area-based axis labels, and any other value selects height-based labels.
                short calcBy = compTbl.CalcBy;
                if (calcBy == 0)
                {
                    calcBy = quantParam.CalcBy;
                }
                if (3 == quantMethod)
                {
                    // A compound that names itself as its own internal standard is plotted with
                    // plain Conc and Area/Height labels, as if no internal standard were used.
                    // Only a distinct internal standard gives ratio labels.
                    if (compTbl.IdNoIs == compTbl.IdNo)
                    {
                        compResult.XAxisLabel = CalibGrapghLabel.Conc;
                        if (1 == calcBy)
                        {
                            compResult.YAxisLabel = CalibGrapghLabel.Area;
                        }
                        else
                        {
                            compResult.YAxisLabel = CalibGrapghLabel.Height;
                        }
                    }
                    else
                    {
                        compResult.XAxisLabel = CalibGrapghLabel.ConcRatio;
                        if (1 == calcBy)
                        {
                            compResult.YAxisLabel = CalibGrapghLabel.AreaRatio;
                        }
                        else
                        {
                            compResult.YAxisLabel = CalibGrapghLabel.HeightRatio;
                        }
                    }
                }
                else
                {
                    compResult.XAxisLabel = CalibGrapghLabel.Conc;
                    if (1 == calcBy)
                    {
                        compResult.YAxisLabel = CalibGrapghLabel.Area;
                    }
                    else
                    {
                        compResult.YAxisLabel = CalibGrapghLabel.Height;
                    }
                }
                {
                    double conc = 0;
                    // Level is a 1-based index into the compound's concentration list, scaled by
                    // FactorK. For example, Level 2, Conc {1, 2.5, 5} and FactorK 2 give StdConc
                    // 5. Spiked samples use Additive instead, and all other sample types, or an
                    // out-of-range Level, give 0.
                    if ((SampleTypeKind.Standard == sampleInfo.SampleTypeID ||
                        Tool.IsTypeControlKind(sampleInfo.SampleTypeID) ||
                        Tool.IsTypeMatrixSpikeKind(sampleInfo.SampleTypeID) ||
                        SampleTypeKind.UnknownSystem == sampleInfo.SampleTypeID) &&
                        0 < sampleInfo.Level && sampleInfo.Level <= compTbl.Conc.Length)
                    {
                        conc = compTbl.Conc[sampleInfo.Level - 1] * compTbl.FactorK;
                    }
                    else if (SampleTypeKind.Spiked == sampleInfo.SampleTypeID)
                    {
                        conc = compTbl.Additive;
                    }
                    compResult.StdConc = conc;
                }
            }

            return ret;
        }

        /// <summary>
        /// Marks the listed compounds as no longer identified, detaches their names from the peak
        /// table and flags their peaks, then records an audit entry for the ids that changed. An
        /// empty or null list is rejected before any table is loaded.
        /// </summary>
        internal IoModuleResult DeleteCompoundResults(List<short> compIdList)
        {
            if (null == compIdList || 0 == compIdList.Count)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult ret = LoadPeakTbl();
            if (Tool.Succeeded(ret))
            {
                ret = LoadQurTable();
            }
            if (Tool.Failed(ret))
            {
                return ret;
            }
            short compIdMax = this._compoundResultObj.GetCompIdMax();
            List<short> updatedId = new List<short>();
            for (int index = 0; index < compIdList.Count; index++)
            {
                short compId = compIdList[index];
                // Ids outside 1..GetCompIdMax are skipped silently, as are ids without a result
                // entry.
                if (compId <= 0 || compIdMax < compId)
                {
                    continue;
                }
                MassCompoundResults compResult = this._compoundResultObj.GetQurListForCompRef(compId);
                if (null == compResult)
                {
                    continue;
                }
                {
                    MassPeakTable peakData;
                    // ret is reassigned for each compound that reaches this lookup, so the
                    // returned status reflects the last such compound. A failed peak lookup is
                    // reported as S_FALSE rather than as an error.
                    ret = this._peakTableObject.GetPeakDataOfCompTblRef(out peakData, compId);
                    if (Tool.Succeeded(ret))
                    {
                        // Only identified compounds (bit 0 set) are changed. Setting IdError to
                        // 4096 clears bit 0, so later GetTargetIdentifiedResultRef calls report
                        // QUANTI_E_NOIDENTIFIED for that compound.
                        if (0 != (compResult.IdError & 1))
                        {
                            updatedId.Add(compId);
                            compResult.IdError = 4096;
                            RemoveIdentifiedNameToPeakTable(compId);
                            peakData.PeakFlag |= 16384u;
                            this._compoundResultObj.SetModifiedFlag();
                            this._peakTableObject.SetModifiedFlag();
                        }
                    }
                    else
                    {
                        ret = IoModuleResult.S_FALSE;
                    }
                }
            }
            // These two calls run after the loop whether or not any compound changed.
            CopyIdentifiedNameToPeakTable(0, 0, 0, 0, 0);
            CopyIdentifiedNameToPeakTable(uint.MaxValue, 0, 0, 0, 0);
            // The audit entry covers only the compounds that actually changed, not every id passed
            // in.
            if (updatedId.Count > 0)
            {
                RegisterProcAuditDeleteCompoundResult(updatedId);
            }
            return ret;
        }

        /// <summary>
        /// Returns the full result list after loading it. compRsltList stays null if the load
        /// fails.
        /// </summary>
        internal IoModuleResult GetWholeQurTable(out List<MassCompoundResults> compRsltList)
        {

            compRsltList = null;

            IoModuleResult ret = LoadQurTable();
            if (Tool.Failed(ret))
            {
                return ret;
            }
            return this._compoundResultObj.GetWholeQurListForComp(out compRsltList);
        }

        public IoModuleResult GetTargetPeaks(out ushort peaks, short compId)
        {
            peaks = 0;
            IoModuleResult ret = LoadPeakTbl();
            if (Tool.Succeeded(ret))
            {
                // Asks the peak table for the target peak count of compId with reference ion 0.
                // peaks stays 0 if the peak table fails to load.
                ret = this._peakTableObject.GetMaxPeak(out peaks, 0, 0, 0, 0, 0, 0, 0, compId, 0);
            }
            return ret;
        }

        public IoModuleResult GetTargetTableRef(out List<MassPeakTable> peakDataList, short compId)
        {
            return GetPeakDataFromCompTblRef(out peakDataList, compId, 0);
        }

        /// <summary>
        /// Requires peak picking to have run (flag 1 of CheckPeakDataError) before reading.
        /// GetPeakDataFromCompTbl clones each entry, but this variant passes back whatever
        /// GetPeakDataRef returned without copying it here.
        /// </summary>
        internal IoModuleResult GetPeakDataFromCompTblRef(out List<MassPeakTable> peakDataList, short compId, short refIonNo = 0)
        {
            peakDataList = null;
            IoModuleResult ret = CheckPeakDataError(1);
            if (Tool.Succeeded(ret))
            {
                ret = _peakTableObject.GetPeakDataRef(out peakDataList, 0, 0,
                    0, 0, 0, 0, 0, compId, refIonNo);
            }
            return ret;
        }

        internal IoModuleResult GetPeakDataFromCompTbl(out List<MassPeakTable> peakDataList, short compId, short refIonNo)
        {
            peakDataList = null;
            if (!CheckCompoundId(compId))
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // Reference ion numbers 0 through 5 are accepted, where 0 is the target itself. This
            // matches the 0..5 range that ClearPeakPickResults deletes.
            if (refIonNo < 0 || refIonNo > 5)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult ret = GetPeakDataFromCompTblRef(out List<MassPeakTable> peakDataListRef, compId, refIonNo);
            if (Tool.Succeeded(ret))
            {
                peakDataList = new List<MassPeakTable>();
                // Each entry is cloned, so callers can change the returned list without touching
                // the peak table's own entries.
                for (int index = 0; index < peakDataListRef.Count; index++)
                {
                    peakDataList.Add(peakDataListRef[index].Clone());
                }
            }
            return ret;
        }

        /// <summary>
        /// Unlike the getters, this performs no id validation or table loading before writing to
        /// the peak table.
        /// </summary>
        internal IoModuleResult SetPeakDataFromCompTbl(List<MassPeakTable> peakDataList, short compId, short refIonNo, ushort status = 0)
        {
            return _peakTableObject.SetPeakData(peakDataList,
                 0, 0, 0, 0, 0, 0, 0, compId, refIonNo, status);
        }

        public IoModuleResult GetIdentTableRef(out List<MassPeakTable> peakDataList, short compId, short refIonNo)
        {
            return GetPeakDataFromCompTblRef(out peakDataList, compId, refIonNo);
        }

        /// <summary>
        /// Clones the peak only on success. Callers therefore get null, never the empty placeholder
        /// table, when the compound is not identified.
        /// </summary>
        internal IoModuleResult GetTargetIdentifiedResult(out MassPeakTable peakData, short compId)
        {
            peakData = null;
            IoModuleResult ret = GetTargetIdentifiedResultRef(out MassPeakTable peakDataRef, compId);
            if (Tool.Succeeded(ret))
            {
                peakData = peakDataRef.Clone();
            }
            return ret;
        }

        /// <summary>
        /// With isCheckErr set, flag 3 (1|2) requires both peak picking and identification to be
        /// complete. QUANTI_E_NOIDENTIFIED covers three cases: no peak for the compound, no result
        /// entry, or a result whose IdError has bit 0 clear. In the last case peakData is replaced
        /// by a new empty table instead of the stored peak.
        /// </summary>
        private IoModuleResult GetTargetIdentifiedResultRef(out MassPeakTable peakData, short compId, bool isCheckErr = true)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            peakData = null;

            if (isCheckErr)
            {
                ret = CheckPeakDataError(3);
            }
            if (Tool.Succeeded(ret))
            {
                ret = _peakTableObject.GetPeakDataOfCompTblRef(out peakData, compId);
                if (Tool.Succeeded(ret))
                {
                    MassCompoundResults results = _compoundResultObj.GetQurListForCompRef(compId);

                    if (null != results)
                    {
                        if (0 == (results.IdError & 1))
                        {
                            peakData = new MassPeakTable();
                            ret = IoModuleResult.QUANTI_E_NOIDENTIFIED;
                        }
                    }
                    else
                    {
                        ret = IoModuleResult.QUANTI_E_NOIDENTIFIED;
                    }
                }
                else
                {
                    ret = IoModuleResult.QUANTI_E_NOIDENTIFIED;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns one entry per compound id from 1 to GetCompIdMax, in id order. Flag 0 only loads
        /// the tables and checks no processing status. The loop stops after the first id whose
        /// handling leaves ret failed.
        /// </summary>
        internal IoModuleResult GetAllIdentifiedTable(out List<MassPeakTable> peakDataList)
        {
            peakDataList = new List<MassPeakTable>();
            IoModuleResult ret = CheckPeakDataError(0);
            if (Tool.Succeeded(ret))
            {
                ret = LoadComptblParam(false);
            }
            if (Tool.Succeeded(ret))
            {
                short compIdMax = _compoundResultObj.GetCompIdMax();
                if (compIdMax > 0)
                {
                    for (int index = 0; index < compIdMax && Tool.Succeeded(ret); index++)
                    {
                        MassPeakTable peakData = null;
                        _compoundResultObj.GetQurListForComp(out MassCompoundResults results, (short)(index + 1));
                        if (Tool.Succeeded(ret))
                        {
                            ret = ParamProc._compoundTableObj.GetCompTblOne(out MassCompoundTable compTable, (short)(index + 1));
                            if (Tool.Succeeded(ret))
                            {
                                ret = _peakTableObject.GetPeakDataOfCompTblRef(out MassPeakTable peakoftable, (short)(index + 1));
                                if (Tool.Succeeded(ret))
                                {
                                    // Identified peaks are cloned so the returned list does not
                                    // share entries with the peak table.
                                    peakData = peakoftable.Clone();
                                }
                                else
                                {
                                    peakData = new MassPeakTable();
                                }
                            }
                            // Unidentified compounds, or compounds whose peak lookup failed, get
                            // an entry built from the compound table. It carries the IdNo and the
                            // ppm-adjusted mass ranges, both processed and raw. ret is reset to
                            // S_OK so the loop goes on to the next id.
                            if (!Tool.Succeeded(ret) || 0 == (results.IdError & 1))
                            {
                                peakData.IdNo = (short)(index + 1);
                                Tool.AdjustMzRangeAtPPM(compTable.StartMass, compTable.EndMass, compTable.PpmType, compTable.Ppm, out int startMass, out int endMass);
                                Tool.AdjustMzRangeAtPPM(compTable.StartMassRaw, compTable.EndMassRaw, compTable.PpmType, compTable.Ppm, out int startMassRaw, out int endMassRaw);
                                peakData.StartMass = startMass;
                                peakData.StartMassRaw = startMassRaw;
                                peakData.EndMass = endMass;
                                peakData.EndMassRaw = endMassRaw;
                                ret = IoModuleResult.S_OK;
                            }
                            peakData.Conc = results.Conc;
                            peakData.Name = compTable.Name;
                        }
                        peakDataList.Add(peakData);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Looks for a compound whose peak was integrated manually. With compId -1 it scans ids 1
        /// up to the peak table's local count and returns the first match; otherwise it checks only
        /// compId. A match must be identified, have a positive PeakTblNo and have bit 32768 set in
        /// its PeakFlag. It returns S_OK with processedId set on a match, and S_FALSE when there is
        /// no match or when the peak-picking check fails.
        /// </summary>
        internal IoModuleResult IsManualIntegrate(out short processedId, short compId)
        {
            processedId = 0;
            IoModuleResult ret = CheckPeakDataError(1);
            if (Tool.Succeeded(ret))
            {
                ret = IoModuleResult.S_FALSE;
                int maxCompNumber = this._peakTableObject.GetPeakTblLocalCount();
                int minCompNumber;
                // For example, compId -1 with 4 local peak tables scans ids 1 to 4, while compId 3
                // gives the single-pass range 3..3.
                if (-1 != compId)
                {
                    minCompNumber = compId;
                }
                else
                {
                    minCompNumber = 1;
                }
                int maxCompId;
                int minCompId;
                if (-1 == compId)
                {
                    maxCompId = maxCompNumber;
                }
                else
                {
                    maxCompId = compId;
                }
                minCompId = minCompNumber;
                for (int index = minCompId; index <= maxCompId; index++)
                {
                    MassCompoundResults results;
                    MassPeakTable peakData;
                    if (this._compoundResultObj.GetQurListForComp(out results, (short)index) &&
                        Tool.Succeeded(this._peakTableObject.GetPeakDataOfCompTblRef(out peakData, (short)index)) &&
                        (int)(results.IdError & 1u) != 0 && results.PeakTblNo > 0 &&
                        (int)(peakData.PeakFlag & 32768u) != 0u)
                    {
                        processedId = (short)index;
                        ret = IoModuleResult.S_OK;
                        break;
                    }
                }
            }
            else
            {
                ret = IoModuleResult.S_FALSE;
            }
            return ret;
        }

        /// <summary>
        /// Same as GetTargetPeaks but for a given reference ion of compId.
        /// </summary>
        public IoModuleResult GetRefIonPeaks(out ushort peakNum, short compId, short refIonNo)
        {
            peakNum = 0;
            IoModuleResult ret = LoadPeakTbl();
            if (Tool.Succeeded(ret))
            {
                ret = _peakTableObject.GetMaxPeak(out peakNum, 0, 0, 0, 0, 0, 0, 0, compId, refIonNo);
            }
            return ret;
        }

        /// <summary>
        /// errFlg is a bit set. Bit 1 requires peak picking, bit 2 requires completed
        /// identification and bit 4 requires completed quantitation, checked in that order. The
        /// first unmet requirement sets the error, and later bits are then skipped. Both tables are
        /// loaded in every case, so flag 0 acts purely as a loader.
        /// </summary>
        private IoModuleResult CheckPeakDataError(ushort errFlg)
        {
            IoModuleResult ret = LoadPeakTbl();
            if (Tool.Succeeded(ret))
            {
                ret = LoadQurTable();
            }
            if (Tool.Succeeded(ret) && (errFlg & 1) != 0)
            {
                if (!this._peakTableObject.IsPeakPicking)
                {
                    ret = IoModuleResult.QUANTI_E_NOTPEAKDETECT;
                }
            }
            if (Tool.Succeeded(ret) && (errFlg & 2) != 0)
            {
                if (!this._compoundResultObj.IsCompletedPeakIdentify)
                {
                    ret = IoModuleResult.QUANTI_E_NOTIDENTIFIED;
                }
            }
            if (Tool.Succeeded(ret) && (errFlg & 4) != 0)
            {
                if (!this._compoundResultObj.IsCompletedPeakQuantify)
                {
                    ret = IoModuleResult.QUANTI_E_NOTQUANTITY;
                }
            }
            return ret;
        }

        /// <summary>
        /// A null list means all compounds. Otherwise every id is validated before anything is
        /// cleared, so one bad id leaves all results untouched.
        /// </summary>
        internal IoModuleResult ClearQuantPeakPickResults(List<short> compIdList = null)
        {

            if (null != compIdList)
            {
                foreach (short compId in compIdList)
                {
                    if (!CheckCompoundId(compId))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
            }
            return ClearQuantPeakPickResultsInternal(compIdList);
        }

        internal IoModuleResult ClearQuantPeakPickResultsInternal(List<short> compIdList = null)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            {
                // Nothing is cleared, and S_OK is returned, when the compound peak table stream
                // does not exist.
                if (this.IsStreamExist("Compound Peak Table"))
                {
                    ret = LoadPeakTbl();
                    if (Tool.Succeeded(ret))
                    {
                        ret = LoadQurTable();
                    }
                    if (Tool.Succeeded(ret))
                    {
                        ret = ClearPeakPickResults(compIdList);
                        // Both clears always run. ClearPeakPickResults' status is overwritten, so
                        // the returned status is ClearIdentResults'.
                        ret = ClearIdentResults(compIdList);
                    }
                }
            }
            return ret;
        }

        private IoModuleResult ClearIdentResults(List<short> compIdList = null)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            short compCount = this.ParamProc._compoundTableObj.GetCompTblCount();
            short compIdMax = this._compoundResultObj.GetCompIdMax();
            // The result list is reallocated to the compound table's size when the sizes disagree
            // or when all compounds are being cleared. Listed ids are then cleared one by one,
            // stopping at the first failure, and ids of 0 or below are skipped.
            if (compCount != compIdMax || null == compIdList)
            {
                ret = this._compoundResultObj.ReallocQurListForComp(compCount);
                _compoundResultObj.SetModifiedFlag();
            }
            if (null != compIdList)
            {
                for (int i = 0; i < compIdList.Count && Tool.Succeeded(ret); i++)
                {
                    if (compIdList[i] > 0)
                    {
                        ret = _compoundResultObj.ClearQurListForComp(compIdList[i]);
                        _compoundResultObj.SetModifiedFlag();
                    }
                }
            }
            return ret;
        }

        private IoModuleResult ClearPeakPickResults(List<short> compIdList)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            short compCount = this.ParamProc._compoundTableObj.GetCompTblCount();
            short peakTblCount = (short)_peakTableObject.GetPeakTblLocalCount();
            short identPeakTblCount = _peakTableObject.GetIdentPeakTblLocalCount();
            // A null list reallocates the identified-peak tables for every compound. Otherwise
            // every reference ion 0..5 of each positive id is deleted, and only the status of the
            // last deletion decides whether the outer loop continues.
            if (null == compIdList)
            {
                ret = _peakTableObject.AllocPeakTblForID(compCount);
                _peakTableObject.SetModifiedFlag();
                _compoundResultObj.SetModifiedFlag();
            }
            if (null != compIdList)
            {
                for (int index = 0; index < compIdList.Count && Tool.Succeeded(ret); index++)
                {
                    if (compIdList[index] > 0)
                    {
                        for (int refIonIndex = 0; refIonIndex <= 5; refIonIndex++)
                        {
                            ret = _peakTableObject.DeletePeakDataForID(1, -1, compIdList[index], (short)refIonIndex);
                        }
                        _peakTableObject.SetModifiedFlag();
                        _compoundResultObj.SetModifiedFlag();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads both tables, then removes or renumbers result and peak entries using the
        /// old-to-new id arrays. The status of the two delete calls is not checked, so success here
        /// only reflects the loads.
        /// </summary>
        private IoModuleResult CompoundResultsClear(short[] oldIdArray, short[] newIdArray, short reservedIDNum)
        {
            IoModuleResult ret = LoadPeakTbl();
            if (Tool.Succeeded(ret))
            {
                ret = LoadQurTable();
            }
            if (Tool.Succeeded(ret))
            {
                _compoundResultObj.DeleteCompundResultByID(oldIdArray, newIdArray, reservedIDNum);
                _compoundResultObj.SetModifiedFlag();
                _peakTableObject.DeletePeakTableByID(oldIdArray, newIdArray, reservedIDNum);
                _peakTableObject.SetModifiedFlag();
            }
            return ret;
        }

        private IoModuleResult ClearQuantIdentResults(List<short> compIdList = null)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            // Clearing runs when the compound results stream exists or the result object reports
            // IsLoading. Otherwise S_OK is returned with nothing changed.
            if (IsStreamExist(STMN_COMPOUNDRESULTS) ||
                _compoundResultObj.IsLoading)
            {
                ret = LoadQurTable();
                if (Tool.Succeeded(ret))
                {
                    ret = ClearIdentResults(compIdList);
                }
            }
            return ret;
        }
    }
}
