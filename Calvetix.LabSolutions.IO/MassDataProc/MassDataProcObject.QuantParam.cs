/*
 * Reads, writes, compares and copies a data file's quantitation, MS spectrum process and retention
 * index parameters, and builds the group calibration points from measured peaks. Load methods read
 * either into this object's own parameter holder (loadMine) or into the holder on ParamProc, and
 * the Get and Set methods always go through ParamProc. Each parameter holder's IsModified flag
 * decides whether its Save method writes anything, so every Set and Copy path calls
 * SetModifiedFlag after a change. In the calibration flow, SetTotalAreaAllIDs_Groups fills a
 * per-group area and height array in group order, and SetPeakData_Group then consumes that array
 * index by index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Serialization.Json;

using static Calvetix.AIPeakIntegration.Client;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        #region << Quantitative Parameter >>

        /// <summary>
        /// Checks workConc against the concentration range of the calibration points for one group.
        /// It sets errorInfo bit 64 when workConc is below the range and bit 32 when it is above.
        /// Only points whose IdNo equals groupNumber and whose DeFlag is 0 count. For points at 2,
        /// 5 and 10, the range is 2..10, so 1 sets bit 64 and 12 sets bit 32.
        /// </summary>
        private void MSDtGetCmpdMinMaxConcGroup(ref short errorInfo, double workConc, short groupNumber, string concFormat)
        {
            double ccMinConc;
            double ccMaxConc;
            short  svData;

            // Starting at the extremes lets the first counted point replace both bounds.
            ccMinConc = double.MaxValue;
            ccMaxConc = double.MinValue;

            svData = 0;

            List<CalibPeak> calPeakList;

            IoModuleResult result;

            // If this call fails, the loop never runs, so svData stays 0 and the check that
            // follows sets no flag.
            result = ParamProc._calibGroupObj.GetCalPeakForIDRef(out calPeakList, groupNumber);
            for (short i = 0; (Tool.Succeeded(result) && (i < calPeakList.Count)); i++)
            {
                CalibPeak calPeak = calPeakList[i];
                if ((calPeak.IdNo == groupNumber) && (calPeak.DeFlag == 0))
                {
                    if (calPeak.Conc < ccMinConc)
                    {
                        ccMinConc = calPeak.Conc;
                    }

                    if (calPeak.Conc > ccMaxConc)
                    {
                        ccMaxConc = calPeak.Conc;
                    }

                    svData++;
                }
            }

            calPeakList = null;

            // With no usable points, the bounds become the widest possible range, so neither flag
            // can be set.
            if (svData == 0)
            {
                ccMinConc = double.MinValue;
                ccMaxConc = double.MaxValue;
            }
            else if (1 == svData)
            {
                // A single point leaves nothing to take a lower bound from, so the range runs from
                // zero up to that point. A lone point at 5 gives 0..5, and a workConc of 3 sets no
                // flag.
                ccMinConc = 0.0;
            }
            // Clearing both bits first removes flags left by an earlier check, so only the result
            // of this call remains. Other bits in errorInfo are kept.
            errorInfo &= unchecked ((short) ~(64 | 32));
            if (workConc < ccMinConc)
            {
                errorInfo |= 64;
            }

            if (workConc > ccMaxConc)
            {
                errorInfo |= 32;
            }
        }

        /// <summary>
        /// The GCMS test picks which readability check the ParamProc quantitation holder runs.
        /// </summary>
        private bool IsReadableQuantParam()
        {
            if (Tool.GetMassType(this._fileObj) != MassType.GCMS)
            {
                return ParamProc._quantParamObject.IsReadable_forLCMS();
            }
            else
            {
                return ParamProc._quantParamObject.IsReadable_forGCMS();
            }
        }
        /// <summary>
        /// Loads quantitation parameters into this object's holder when loadMine is true and into
        /// ParamProc's holder otherwise. LCMS data reads them from a stream. GCMS data derives them
        /// from peak-pick parameters and the compound table.
        /// </summary>
        private IoModuleResult LoadQuantParam(bool loadMine = false)
        {
            IoModuleResult	ret     = IoModuleResult.S_OK;
            MassDataProcObject  obj     = loadMine ? this : ParamProc;
            QuantitationParamObject q   = obj._quantParamObject;

            // A holder that is already loading returns S_OK at once, before anything is cleared or
            // read.
            if (q.IsLoading)
            {
                return IoModuleResult.S_OK;
            }
            
            // Cached compound chromatograms are dropped before every actual load, because they may
            // depend on the parameters being reloaded.
            this.ClearAllCompChromatogramCache();

            if (Tool.GetMassType(this._fileObj) != MassType.GCMS)
            {       // For LCMS
                IStream stream;
                ret = obj.GetStream(STMN_QUANTITATIONPARAMETER, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = q.LoadQuantParam(stream);
                }
                // The stream is closed whether or not GetStream or the load succeeded.
                obj.CloseStream(stream);
                stream = null;
            }
            else
            {        // For GCMS
                // The GCMS path needs peak-pick parameters loaded from the same source first,
                // because the quantitation parameters are built from them.
                ret = LoadPeakPickParam(loadMine);
                if (Tool.Succeeded(ret))
                {
                    ret = q.LoadQuantParam_forGCMS(obj, obj._peakPickParamObject, obj._compoundTableObj);
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Writes this object's own quantitation holder only when it is marked modified, and
        /// returns S_OK when there is nothing to write.
        /// </summary>
        private IoModuleResult SaveQuantParam()
        {
            IoModuleResult	ret = IoModuleResult.S_OK;
            if (_quantParamObject.IsModified)
            {
                if (Tool.GetMassType(this._fileObj) != MassType.GCMS)
                {       // For LCMS
                    IStream stream;
                    ret = GetStreamSave(STMN_QUANTITATIONPARAMETER, out stream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = _quantParamObject.SaveQuantParam_forLCMS(stream);
                    }
                    CloseStream(stream);
                    stream = null;
                }
                else
                {        // For GCMS
                    ret = _quantParamObject.SaveQuantParam_forGCMS(this);
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads both objects' own holders and compares them. Any failed load makes the result
        /// false rather than an error.
        /// </summary>
        private bool IsCompareQuantParam(MassDataProcObject srcObj)
        {
            bool ret = false;

            IoModuleResult result = this.LoadQuantParam(true);
            if (Tool.Succeeded(result))
            {
                result = srcObj.LoadQuantParam(true);
            }

            if (Tool.Succeeded(result))
            {
                ret = _quantParamObject.Compare(srcObj._quantParamObject);
            }

            return ret;
        }

        /// <summary>
        /// Loads both own holders, then copies the source holder into this one. Only a successful
        /// copy marks this holder modified and clears the chromatogram cache, so a failed copy
        /// leaves nothing pending to save.
        /// </summary>
        private IoModuleResult CopyQuantParam(MassDataProcObject fromObj)
        {
            IoModuleResult ret;

            ret = this.LoadQuantParam(true);
            if (Tool.Succeeded(ret))
            {
                ret = fromObj.LoadQuantParam(true);
            }
            if (Tool.Succeeded(ret))
            {
                ret = this._quantParamObject.CopyFrom(fromObj._quantParamObject);
                if (Tool.Succeeded(ret))
                {
                    this._quantParamObject.SetModifiedFlag();
                    this.ClearAllCompChromatogramCache();
                }
            }

            return ret;
        }

        internal IoModuleResult SetQuantitativeParameters(QuantitationParam quantParam)
        {
            return SetQuantParamInternal(quantParam);
        }

        /// <summary>
        /// Applies a new quantitation parameter set to the ParamProc holder and first clears data
        /// that the changes make stale. All comparisons use the parameters held before the
        /// overwrite at the end, so that overwrite must stay last.
        /// </summary>
        internal IoModuleResult SetQuantParamInternal(QuantitationParam quantParam)
        {
            IoModuleResult ret;
            QuantitationParam quantParam_org;

            ret = this.GetQuantParamInternalRef(out quantParam_org);

            if (Tool.Succeeded(ret))
            {
                // Change Levelmax //
                if (quantParam_org.LevelMax != quantParam.LevelMax)
                {
                    // Deletes levels from the old maximum down to just above the new one. The
                    // deletion runs in the loop's iterator, so it happens only after the condition
                    // has passed. Going from LevelMax 5 to 3 deletes level 5, then level 4, and
                    // stops at 3. A rise in LevelMax deletes nothing.
                    for (short i = quantParam_org.LevelMax; (Tool.Succeeded(ret) && (i > quantParam.LevelMax)); ret = DeleteLevel(i), i--)
                    {
                    }

                    // Curves are rebuilt after any LevelMax change. The group curves are rebuilt
                    // as well only when DeleteGroupingprocess is 2.
                    ret = CreateCurve(-1);
                    if (Tool.Succeeded(ret) && (2 == quantParam.DeleteGroupingprocess))
                    {
                        ret = CreateCurve_Group(-1);
                    }
                   
                }

                // Change CalCurve is Clear all Concentration //
                if (quantParam_org.Method != quantParam.Method || quantParam_org.CalcBy != quantParam.CalcBy)
                {
                    // Clear CalCurve Information //
                    this.ClearCalCurveOnly(-1);
                }

                // Change Def ProcTime Rt/WB //
                if ((quantParam_org.DefaultProcTimeMode != quantParam.DefaultProcTimeMode) ||
                     quantParam_org.DefaultProcTimeRt != quantParam.DefaultProcTimeRt || 
                     quantParam_org.DefaultProcTimeWb != quantParam.DefaultProcTimeWb) 
                {
                    // Clear CalCurve Information //
                    this.ClearAllCompChromatogramCache();
                    // Objects in _toMassDataProcList hold their own chromatogram caches, so each
                    // is cleared along with this one.
                    foreach (MassDataProcObject tObj in _toMassDataProcList)
                    {
                        tObj.ClearAllCompChromatogramCache();
                    }
                }

                #region << Czech customize >>
                // For GCMS data this keeps DefaultIonRatio and DefaultRelIonRatio equal by copying
                // whichever one changed against the holder's current values. If both changed,
                // DefaultIonRatio wins. This writes into the caller's quantParam object.
                if (MassType.GCMS == this._fileObj.GetMassType())
                {
                    QuantitationParam currentQuantParam;

                    this._quantParamObject.GetQuantParamRef(out currentQuantParam);
                    if (quantParam.DefaultIonRatio != currentQuantParam.DefaultIonRatio)
                    {
                        quantParam.DefaultRelIonRatio = quantParam.DefaultIonRatio;
                    }
                    else if (quantParam.DefaultRelIonRatio != currentQuantParam.DefaultRelIonRatio)
                    {
                        quantParam.DefaultIonRatio    = quantParam.DefaultRelIonRatio;
                    }
                }
                #endregion

                // Overwrite Quant Parameter //
                ret = ParamProc._quantParamObject.SetQuantParam(quantParam);
                // The flag is set after the overwrite so that the next save of ParamProc writes
                // the new values.
                ParamProc._quantParamObject.SetModifiedFlag();
            }
            return ret;
        }

        /// <summary>
        /// Returns the result of Clone rather than the reference held by ParamProc, which
        /// GetQuantParamInternalRef hands out. On failure, quantParam stays null.
        /// </summary>
        public IoModuleResult GetQuantitativeParameters(out QuantitationParam quantParam)
        {
            quantParam = null;
            QuantitationParam rfQuantParam;

            IoModuleResult ret = this.GetQuantParamInternalRef(out rfQuantParam);
            if (Tool.Succeeded(ret))
            {
                quantParam = rfQuantParam.Clone();
            }
            return ret;
        }

        /// <summary>
        /// Loads into ParamProc's holder (loadMine is false) before reading it, so callers get
        /// current values without loading first.
        /// </summary>
        internal IoModuleResult GetQuantParamInternalRef(out QuantitationParam quantParam)
        {
            IoModuleResult ret;
            quantParam = null;
            ret = this.LoadQuantParam();
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);
            }
            return ret;
        }

        #endregion

        #region << MS Spectrum Process Param >>

        private bool IsReadableSpcProcessParam()
        {
            // Readability is always checked on ParamProc's spectrum process holder.
            return ParamProc._spcProcessParamObject.IsReadable();
        }

        /// <summary>
        /// Follows the same pattern as LoadQuantParam: pick this object's holder or ParamProc's,
        /// skip it while it is loading, read from the stream, and always close the stream. Unlike
        /// the quantitation load, it does not clear the chromatogram cache.
        /// </summary>
        private IoModuleResult LoadSpcProcessParam(bool loadMine = false)
        {
            IoModuleResult ret                      = IoModuleResult.S_OK;

            SpcProcessParamObject spc   = loadMine ? this._spcProcessParamObject : ParamProc._spcProcessParamObject;

            if (spc.IsLoading) return IoModuleResult.S_OK;

            MassDataProcObject  obj     = loadMine ? this : ParamProc;

            IStream stream;
            ret = obj.GetStream(STMN_SPCPROCESSPARAM, out stream);
            if (Tool.Succeeded(ret))
            {
                ret = spc.LoadSpcProcessParam(stream);
            }
            obj.CloseStream(stream);
            stream = null;

            return ret;
        }

        /// <summary>
        /// Writes only when this object's own holder is modified. Otherwise it returns S_OK.
        /// </summary>
        private IoModuleResult SaveSpcProcessParam()
        {
            IoModuleResult ret = Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK;

            if (_spcProcessParamObject.IsModified)
            {
                IStream	stream;
                ret = GetStreamSave(STMN_SPCPROCESSPARAM, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = _spcProcessParamObject.SaveSpcProcessParam(stream);
                }
                CloseStream(stream);
                stream = null;
            }
            return ret;
        }

        /// <summary>
        /// Any failed load makes the result false, the same as with the quantitation comparison.
        /// </summary>
        private bool IsCompareSpcProcessParam(MassDataProcObject srcObj)
        {
            bool ret = false;

            IoModuleResult result = this.LoadSpcProcessParam(true);
            if (Tool.Succeeded(result))
            {
                result = srcObj.LoadSpcProcessParam(true);
            }

            if (Tool.Succeeded(result))
            {
                ret = _spcProcessParamObject.Compare(srcObj._spcProcessParamObject);
            }

            return ret;
        }

        /// <summary>
        /// Marks this holder modified only on a successful copy, so a later save writes the copied
        /// values.
        /// </summary>
        private IoModuleResult CopySpcProcessParam(MassDataProcObject fromObj)
        {
            IoModuleResult ret;

            ret = this.LoadSpcProcessParam(true);
            if (Tool.Succeeded(ret))
            {
                ret = fromObj.LoadSpcProcessParam(true);
            }
            if (Tool.Succeeded(ret))
            {
                ret = this._spcProcessParamObject.CopyFrom(fromObj._spcProcessParamObject);
                if (Tool.Succeeded(ret))
                {
                    this._spcProcessParamObject.SetModifiedFlag();
                }
            }

            return ret;
        }

        /// <summary>
        /// Loads ParamProc's holder first. spcProcParam stays null if the load or the read fails.
        /// </summary>
        internal IoModuleResult GetSpcProcessParam(out MassSpcProcessParam spcProcParam)
        {
            spcProcParam = null;

            IoModuleResult ret = LoadSpcProcessParam();
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._spcProcessParamObject.GetSpcProcessParam(out spcProcParam);
            }
            return ret;
        }

        /// <summary>
        /// The modified flag is set only when SetSpcProcessParam succeeds, so a rejected value is
        /// never saved.
        /// </summary>
        internal IoModuleResult SetSpcProcessParam(MassSpcProcessParam spcProcParam)
        {
            IoModuleResult ret = LoadSpcProcessParam();
            if (Tool.Succeeded(ret))
            {
                // Overwrite MS Spectrum Process Param
                ret = ParamProc._spcProcessParamObject.SetSpcProcessParam(spcProcParam);
                if (Tool.Succeeded(ret))
                {
                    ParamProc._spcProcessParamObject.SetModifiedFlag();
                }
            }
            return ret;
        }

        #endregion

        #region << Retention Index Param >>

        /// <summary>
        /// A null retention-index object gives S_FALSE. Tool.Succeeded counts S_FALSE as success,
        /// so callers check the object for null before using it.
        /// </summary>
        internal IoModuleResult LoadRetentionIndexParam(bool loadMine = false)
        {
            IoModuleResult ret                      = IoModuleResult.S_OK;

            // The holder may be absent, so every retention index method checks it for null before
            // using it.
            RetentionIndexParamObject ret_idx = loadMine ? this._retentionIndexParamObject : ParamProc._retentionIndexParamObject;

            if (ret_idx == null) return IoModuleResult.S_FALSE;

            // A holder that is already loading returns S_OK before the stream is touched.
            if (ret_idx.IsLoading) return IoModuleResult.S_OK;

            MassDataProcObject  obj     = loadMine ? this : ParamProc;

            IStream stream;
            ret = obj.GetStream(STMN_RETENTIONINDEXPARAM, out stream);
            if (Tool.Succeeded(ret))
            {
                ret = ret_idx.LoadRetentionIndexParam(stream);
            }
            // The stream is closed whether or not reading succeeded.
            obj.CloseStream(stream);
            stream = null;
            return ret;
        }

        /// <summary>
        /// A null argument is rejected before anything is loaded.
        /// </summary>
        internal IoModuleResult SetRetentionIndexParameters(RetentionIndexParam retentionIndexParam)
        {
            if (retentionIndexParam == null) return IoModuleResult.E_INVALIDARG;

            IoModuleResult ret = LoadRetentionIndexParam();

            // With no ParamProc holder, the load's S_FALSE is passed back and nothing is set.
            if (ParamProc._retentionIndexParamObject == null) return ret;

            if (Tool.Succeeded(ret))
            {
                // Overwrite Retention Index Param
                ret = ParamProc._retentionIndexParamObject.SetRetentionIndexParam(retentionIndexParam);
            }

            if (Tool.Succeeded(ret))
            {
                ParamProc._retentionIndexParamObject.SetModifiedFlag();
            }
            return ret;
        }


        internal IoModuleResult GetRetentionIndexParameters(out RetentionIndexParam retentionIndexParam)
        {
            retentionIndexParam = null;

            IoModuleResult ret = LoadRetentionIndexParam();

            if (Tool.Succeeded(ret) && ParamProc._retentionIndexParamObject != null)
            {
                ret = ParamProc._retentionIndexParamObject.GetRetentionIndexParam(out retentionIndexParam);
            }
            else
            {
                // When loading does not succeed or the object is absent, the caller still gets a
                // default object instead of null. The load's code is still returned.
                retentionIndexParam = new RetentionIndexParam();
            }
            return ret;
        }

        /// <summary>
        /// Copies the source's retention index parameters into this object's holder after both are
        /// loaded.
        /// </summary>
        private IoModuleResult CopyRetentionIndexParam(MassDataProcObject fromObj)
        {
            IoModuleResult ret;

            ret = this.LoadRetentionIndexParam(true);
            if (Tool.Succeeded(ret))
            {
                ret = fromObj.LoadRetentionIndexParam(true);
            }

            // When this object has no holder, the load's S_FALSE is returned unchanged.
            if (Tool.Succeeded(ret) && this._retentionIndexParamObject != null)
            {
                ret = this._retentionIndexParamObject.CopyFrom(fromObj._retentionIndexParamObject);
                // Only an exact S_OK marks the holder modified. An S_FALSE from CopyFrom leaves
                // nothing to save.
                if (ret == IoModuleResult.S_OK)
                {
                    this._retentionIndexParamObject.SetModifiedFlag();
                }
            }

            return ret;
        }

        /// <summary>
        /// retentionIndex stays 0 unless the calculation runs. An absent holder returns S_FALSE
        /// after a successful load.
        /// </summary>
        internal IoModuleResult GetCalculatedRetIndex(int retentionTime, out float retentionIndex)
        {
            retentionIndex = 0f;

            IoModuleResult ret = LoadRetentionIndexParam();

            if (Tool.Succeeded(ret))
            {
                if (ParamProc._retentionIndexParamObject == null) return IoModuleResult.S_FALSE;

                ret = ParamProc._retentionIndexParamObject.GetCalculatedRetIndex(retentionTime, out retentionIndex);
            }
            return ret;
        }

        /// <summary>
        /// An absent holder counts as nothing to save and returns S_OK. A present holder that is
        /// unmodified returns S_FALSE.
        /// </summary>
        internal IoModuleResult SaveRetentionIndexParam()
        {
            if (_retentionIndexParamObject == null) return IoModuleResult.S_OK;

            IoModuleResult ret = IoModuleResult.S_FALSE;
            if (_retentionIndexParamObject.IsModified)
            {
                IStream stream;
                ret = GetStreamSave(STMN_RETENTIONINDEXPARAM, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = _retentionIndexParamObject.SaveRetentionIndexParam(stream);
                }
                CloseStream(stream);
                stream = null;
            }
            return ret;
        }

        /// <summary>
        /// Reads parameters from the data file at dataFilePath through the ParamProc holder without
        /// loading this object's stream. An empty path gives E_INVALIDARG.
        /// </summary>
        internal IoModuleResult LoadRetentionIndexParamFromData(string dataFilePath, out RetentionIndexParam retentionIndexParam)
        {
            retentionIndexParam = null;

            if (string.IsNullOrEmpty(dataFilePath)) return IoModuleResult.E_INVALIDARG;

            if (ParamProc._retentionIndexParamObject == null) return IoModuleResult.S_FALSE;

            return ParamProc._retentionIndexParamObject.GetRetentionIndexParamFromDataFile(dataFilePath, out retentionIndexParam);
        }

        #endregion

        #region << Calibration v5.0 >>

        /// <summary>
        /// Validates the calibration arguments selected by the bits in errFlg and returns the first
        /// error it finds. Bit 1 caps levelNo at LevelMax, bit 2 requires levelNo to be at least 1,
        /// and bits 4 and 8 check groupId. Bit 16 caps time at the averaging count, bit 32 requires
        /// time to be in 1..CustomParamCount, and bit 64 requires a calibration curve to exist.
        /// </summary>
        private IoModuleResult CheckCalibRunError_Group(uint errFlg, short groupId, short levelNo, short time)
        {
            IoModuleResult ret = LoadQuantParam();
            if (Tool.Succeeded(ret))
            {
                ret = LoadGrouptblParam(false, true);
            }

            short grpLen = 0;
            QuantitationParam quantParam = null;
            if (Tool.Succeeded(ret))
            {
                grpLen = ParamProc._groupTableObj.GetGroupTblCount();
                ret = GetQuantParamInternalRef(out quantParam);
            }

            if (Tool.Succeeded(ret))
            {
                // The first three checks form an else-if chain, but each one tests its bit and its
                // value together, so a passing check falls through to the next. With errFlg 3 and
                // LevelMax 5, levelNo 0 passes bit 1 and fails bit 2 with E_INVALIDARG.
                if ((errFlg & 1u) != 0 && levelNo > quantParam.LevelMax)
                {
                    return IoModuleResult.QUANTI_E_OVERCALLEVEL;
                }
                else if ((errFlg & 2u) != 0 && levelNo <= 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                else if ((errFlg & (4u | 8u)) != 0)
                {
                    // Either bit caps groupId at the group count. Bit 4 also requires at least 1,
                    // while bit 8 accepts values down to -1. With 4 groups and only bit 8 set, -1
                    // and 0 pass and 5 fails.
                    if ((groupId > grpLen) ||
                        ((errFlg & 4u) != 0 && groupId < 1) ||
                        ((errFlg & 8u) != 0 && groupId < -1))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
                if ((errFlg & 16u) != 0)
                {
                    short aveTimes;

                    // The averaging count is per level, so time is compared against the count for
                    // levelNo. If this call fails, aveTimes is still compared and ret carries the
                    // failure code.
                    ret = ParamProc._calibGroupObj.GetAveTimes(out aveTimes, levelNo);

                    if (time > aveTimes)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
                if ((errFlg & 32u) != 0)
                {
                    if ((time > MassDataProcObject.CustomParamCount) || (time <= 0))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
                if ((errFlg & 64u) != 0)
                {
                    if (!(ParamProc._calibGroupObj.IsMakeCalibCurve))
                    {
                        return IoModuleResult.QUANTI_E_NOCALCURVE;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// time is passed by reference, so on return it holds whatever AddFileName leaves in it.
        /// </summary>
        private IoModuleResult SetCalibDataFileName_Group(string dataFile, short levelNo, ref short time)
        {
            IoModuleResult ret;
            ret = ParamProc._calibGroupObj.AddFileName(levelNo, ref time, dataFile);
            return ret;
        }

        /// <summary>
        /// Creates or updates one calibration point per group for the given level and replicate.
        /// levelNo and time are 1-based, so every per-level and per-replicate array is indexed with
        /// the value minus one. calPeakTblArray and allGroupTblList must both be in group order
        /// with at least as many entries as there are groups, because entry i belongs to group i +
        /// 1.
        /// </summary>
        private IoModuleResult SetPeakData_Group(CalPeakData[] calPeakTblArray, Calvetix.LabSolutions.IO.FileProperty.SampleInfoObject sampleInfo, short levelNo, short time, List<MassGroupTable> allGroupTblList)
        {
            IoModuleResult ret;

            QuantitationParam quantParam;
            ret = ParamProc._quantParamObject.GetQuantParamRef(out quantParam);
            if (Tool.Failed(ret))
            {
                return ret;
            }

            short grpLen = ParamProc._groupTableObj.GetGroupTblCount();
            if (grpLen == 0)
            {
                return IoModuleResult.S_OK;
            }

            #region << Get Argument >>

            for (int i = 0; ((i < grpLen) && (Tool.Succeeded(ret))); i++)
            {
                MassGroupTable groupTbl = null;
                groupTbl = allGroupTblList[i];
                if (!Tool.Failed(ret))
                {
                    if (groupTbl == null)
                    {
                        continue;
                    }
                    // Not Registered Conc //
                    if (-1f == groupTbl.Conc[levelNo - 1] || groupTbl.MakeCalCurve == 0)
                    {
                        groupTbl = null;
                        continue;
                    }
                    short calPeakCount = 0;
                    bool newcalPeakFlag = false;
                    CalibPeak calPeak = null;

                    // An existing point for this group and level is reused. A new point is only
                    // added to the calibration holder at the end, and only if everything before it
                    // succeeded.
                    calPeak = ParamProc._calibGroupObj.GetCalPeakRef(ref calPeakCount, (short)(i + 1), levelNo);

                    if (calPeak == null)
                    {
                        newcalPeakFlag = true;
                        calPeak = new CalibPeak();
                    }

                    calPeak.IdNo = (short)(i + 1);
                    calPeak.LevelNo = levelNo;
                    calPeak.Conc = groupTbl.Conc[levelNo - 1];
                    // CalcBy 1 takes the peak area as the response, and any other value takes the
                    // height.
                    if (groupTbl.CalcBy == 1)
                    {
                        calPeak.AreaRatio[time - 1] = calPeakTblArray[i].area;
                    }
                    else
                    {
                        calPeak.AreaRatio[time - 1] = calPeakTblArray[i].hight;
                    }

                    int refCompNo = 0;
                    double refCompArea = 0;
                    short ccMethod_local = quantParam.Method;

                    if (groupTbl != null)
                    {
                        ccMethod_local = ParamProc._quantParamObject.GetCurrentQMethod(groupTbl.QMethod);
                    }

                    // Method 3 with a curve needs an internal-standard response. An
                    // internal-standard group is its own reference, and any other group uses its
                    // 1-based IsIdNo converted to an index. A reference outside the group range
                    // stops the whole run with QUANTI_E_NOTEXISTSTDCOMP.
                    if ((1 == groupTbl.MakeCalCurve && 3 == ccMethod_local))
                    {
                        if (PeakTypes.Is == groupTbl.Type || PeakTypes.IsRef == groupTbl.Type)
                        {
                            refCompNo = i;
                        }
                        else
                        {
                            refCompNo = groupTbl.IsIdNo - 1;
                        }
                        if (refCompNo < 0 || refCompNo >= grpLen)
                        {
                            return IoModuleResult.QUANTI_E_NOTEXISTSTDCOMP;
                        }
                        if (groupTbl.CalcBy == 1)
                        {
                            refCompArea = calPeakTblArray[refCompNo].area;
                        }
                        else
                        {
                            refCompArea = calPeakTblArray[refCompNo].hight;
                        }
                    }

                    /***************************
                     * Set Method's Information.
                     ***************************/

                    double averageValue;
                    double tmpValue;

                    // Set PeakInfo.
                    calPeak.SmplAmount[time - 1] = sampleInfo.SampleAmount;
                    short aveTimes = 0;

                    if (Tool.Succeeded(ret))
                    {
                        ret = ParamProc._calibGroupObj.GetAveTimes(out aveTimes, levelNo);
                    }

                    // If the sample amount =0, the sample amount is set to 1. 
                    float tmpSmplAmount = 0f;

                    // The averaged sample amount is worked out on a clone, so marking this
                    // replicate there does not change the real point's PeakInfo before its own
                    // flags are set below.
                    CalibPeak tmpPeak = calPeak.Clone();

                    bool bFlag = calPeak.GetEnablePoint(time) && calPeak.Conc != 0f && (calPeak.AreaRatio[time - 1] != 0.0);
                    tmpPeak.SetPeakInfo(time, bFlag);
                    tmpPeak.CalculateAveragedSampleAmount(aveTimes);
                    tmpSmplAmount = tmpPeak.AvSmplAmount;

                    // When the averaged amount is zero, the sample's own amount is used, or 1 if
                    // that is also zero. This keeps the division below from dividing by zero.
                    if (tmpSmplAmount == 0f)
                    {
                        tmpSmplAmount = sampleInfo != null && sampleInfo.SampleAmount != 0f ? sampleInfo.SampleAmount : 1.0f;
                    }

                    // Dialution
                    float tmpDilutionFactor = sampleInfo != null && sampleInfo.DilutionFactor != 0f ? sampleInfo.DilutionFactor : 1.0f;

                    // Mode 11 scales the concentration by the sample amount. Mode 10 scales the
                    // response by dilution over amount, so an area of 1000 with dilution 2 and
                    // amount 4 becomes 500.
                    if (quantParam.UseDilfactor == 11)
                    {
                        calPeak.Conc *= tmpSmplAmount;
                    }
                    else if (quantParam.UseDilfactor == 10)
                    {
                        calPeak.AreaRatio[time - 1] *= (tmpDilutionFactor / tmpSmplAmount);
                    }
                    // AreaRaw keeps the response after dilution correction but before any division
                    // by the internal standard.
                    calPeak.AreaRaw[time - 1] = calPeak.AreaRatio[time - 1];

                    // Set Warning Flags
                    if (!calPeak.GetEnablePoint(time) || (calPeak.Conc != 0.0 && calPeak.AreaRaw[time - 1] == 0.0))
                    {
                        // Each replicate has one bit in PeakInfo, so time 3 uses bit 4 (1 << 2).
                        // The bit is cleared for a disabled replicate or for a nonzero
                        // concentration with a zero response. A usable replicate sets its bit and
                        // clears DeFlag, which puts the point back into the range check in
                        // MSDtGetCmpdMinMaxConcGroup.
                        calPeak.PeakInfo &= (short)~(1 << (time - 1));
                    }
                    else
                    {
                        calPeak.PeakInfo |= (short)(1 << (time - 1));
                        calPeak.DeFlag = 0;
                    }

                    if ((1 == groupTbl.MakeCalCurve && 3 == ccMethod_local))
                    {
                        // The ratio is the response divided by the reference response, so 500 over
                        // 250 gives 2. A non-positive reference sets both the ratio and AreaIs to
                        // zero instead of dividing.
                        if (refCompArea > 0.0)
                        {
                            calPeak.AreaIs[time - 1] = refCompArea;
                            calPeak.AreaRatio[time - 1] /= refCompArea;
                        }
                        else
                        {
                            calPeak.AreaIs[time - 1] = 0.0;
                            calPeak.AreaRatio[time - 1] = 0.0;
                        }
                        MassGroupTable tmpTbl = null;
                        if (0 <= refCompNo && refCompNo < allGroupTblList.Count)
                        {
                            tmpTbl = allGroupTblList[refCompNo];
                        }
                        else
                        {
                            ret = IoModuleResult.E_FAIL;
                        }

                        if (Tool.Succeeded(ret))
                            calPeak.ConcStd = tmpTbl.Conc[levelNo - 1];
                        tmpTbl = null;
                    }
                    else
                    {
                        calPeak.ConcStd = 1.0f;
                    }

                    // Averages are recomputed for every point, new or reused, after the replicate
                    // values are set.
                    CalcAverageArea_Group(calPeak, aveTimes);

                    if (Tool.Succeeded(ret))
                    {
                        if (newcalPeakFlag && !ParamProc._calibGroupObj.AddCalPeak((short)(i + 1), levelNo, calPeak))
                        {
                            ret = IoModuleResult.E_FAIL;
                        }
                    }
                    groupTbl = null;
                }
            }

            #endregion

            return ret;
        }

        /// <summary>
        /// Sums the area and height of each group's identified compounds into an array indexed by
        /// group number minus one, as SetPeakData_Group expects. noIdentifiedCompoundsArray stays
        /// true for a group that has no identified compound.
        /// </summary>
        private IoModuleResult SetTotalAreaAllIDs_Groups(out CalPeakData[] calPeakTblArray, out bool[] noIdentifiedCompoundsArray)
        {
            short cmpLen = ParamProc._compoundTableObj.GetCompTblCount();
            short grpLen = ParamProc._groupTableObj.GetGroupTblCount();

            calPeakTblArray = new CalPeakData[grpLen];
            if (calPeakTblArray == null)
            {
                noIdentifiedCompoundsArray = null;
                return IoModuleResult.E_OUTOFMEMORY;
            }
            noIdentifiedCompoundsArray = new bool[grpLen];
            if (noIdentifiedCompoundsArray == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            for (short i = 1; (i <= grpLen) && (Tool.Succeeded(ret)); i++)
            {
                noIdentifiedCompoundsArray[i - 1] = true;
                // Every compound is checked for every group, and a compound belongs to group i
                // when its GroupNo equals i. A compound whose entry cannot be read is skipped.
                for (short j = 1; (j <= cmpLen); j++)
                {
                    MassCompoundTable compTbl;

                    if (Tool.Succeeded(ParamProc._compoundTableObj.GetCompTblOneRef(out compTbl, j)))
                    {
                        if (compTbl.GroupNo == i)
                        {
                            MassCompoundResults qualList;

                            qualList = this._compoundResultObj.GetQurListForCompRef(j);
                            // Bit 1 of IdError marks the compound as identified. Only identified
                            // compounds count toward a group's totals, so if group 2 has
                            // identified compounds with areas 100 and 40, its area is 140.
                            if (qualList != null && (qualList.IdError & 1) != 0)
                            {
                                noIdentifiedCompoundsArray[i - 1] = false;
                                MassPeakTable peakTable;

                                peakTable = this._peakTableObject.GetPeakDataOfCompTblRef(j);
                                if (peakTable != null)
                                {
                                    calPeakTblArray[i - 1].area += peakTable.Area;
                                    calPeakTblArray[i - 1].hight += peakTable.Height;
                                }
                                else
                                {
                                    ret = IoModuleResult.S_OK;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }
        #endregion
    }
}
