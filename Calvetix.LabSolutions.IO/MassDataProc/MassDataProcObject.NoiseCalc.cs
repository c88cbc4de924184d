/*
 * Computes baseline noise and signal-to-noise ratios for the peaks of a compound's reference ion,
 * computes area and height percentages, and fetches the spectrum behind a peak. NoiseCalc is the
 * entry point: GCMS data goes to NoiseCalc_forGCMS, while other data first picks the chromatogram
 * that noise is measured on, either the current one or one built from the HakeiParam "Order"
 * source. Both paths copy the compound's peaks out with GetPeakDataFromCompTblRef, fill in noise
 * and S/N through CalcNoiseAllPeak or its GCMS variant, and write them back with
 * SetPeakDataFromCompTbl. The instance overloads of SetBasePeakMassToPeakData and GetPeakDataSpec
 * read the mass type and parameter object from _fileObj and hand them to static overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <summary>
        /// Returns E_FAIL when compId is outside 1..compound count, E_UNEXPECTED when the Order
        /// source has no usable file or storage object, and otherwise the result of the peak table
        /// read or write. The order of steps is fixed: peak-pick parameters, then the noise
        /// chromatogram, then the peak copy, then noise, then the optional height rework, then the
        /// write-back.
        /// </summary>
        private IoModuleResult NoiseCalc(
            MassChromatogramObject massChromatogramObjectLoaded,
            MassChromatogramObject massChromatogramObject,
            short compId,
            short refIonNo,
            MassCompoundTable massCompoundTable,
            string dataFileName)
        {
            // GCMS data skips the per-compound HakeiParam lookup and the noise-source choice. It
            // goes through the shorter path below.
            if (_fileObj.GetMassType() == MassType.GCMS)
            {
                return NoiseCalc_forGCMS(
                    massChromatogramObjectLoaded,
                    massChromatogramObject,
                    compId,
                    refIonNo);
            }

            string.IsNullOrEmpty(dataFileName);

            IoModuleResult moduleResult = IoModuleResult.S_OK;

            // Compound ids are 1-based. With 5 compounds, only ids 1 through 5 pass the check.
            short cnt = ParamProc._compoundTableObj.GetCompTblCount();

            if (compId <= 0 || compId > cnt)
            {
                moduleResult = IoModuleResult.E_FAIL;
            }

            HakeiParam hakeiParam = null;
            if (Tool.Succeeded(moduleResult))
            {
                // Uses the compound-specific peak-pick parameters. The GCMS path calls the
                // overload without compId.
                moduleResult = GetPeakPickParam(out hakeiParam, compId);
            }

            MassChromatogramObject chromDataNoiseCalc = null;
            List<MassPeakTable> massPeakData;
            if (Tool.Succeeded(moduleResult) && hakeiParam != null)
            {
                // The noise source decides which chromatogram the noise is measured on. Any value
                // other than Current or Order leaves chromDataNoiseCalc null.
                HakeiNoiseData noiseDataSource = hakeiParam.NoiseDataFileKind;
                switch (noiseDataSource)
                {
                    case HakeiNoiseData.Current:
                        // A chromatogram the caller has already loaded takes priority over the one
                        // passed as the second argument.
                        if (massChromatogramObjectLoaded != null)
                        {
                            chromDataNoiseCalc = massChromatogramObjectLoaded;
                        }
                        else
                        {
                            chromDataNoiseCalc = massChromatogramObject;
                        }

                        break;
                    case HakeiNoiseData.Order:
                        // The Order source cannot go on when NoiseDataFullPath is zero and no data
                        // file name was given. In that case the method returns at once and the
                        // peak table is left untouched.
                        if ((hakeiParam.NoiseDataFullPath == 0)
                            && string.IsNullOrEmpty(dataFileName))
                        {
                            return IoModuleResult.E_UNEXPECTED;
                        }

                        MassDataProcObject paramProc = null;
                        if (Tool.Succeeded(moduleResult))
                        {
                            // The three storage objects are looked up by full type-name key. Each
                            // later lookup runs only if the earlier ones succeeded, and any
                            // missing object turns the result into E_UNEXPECTED.
                            paramProc = (MassDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                        }

                        if (paramProc == null)
                        {
                            moduleResult = IoModuleResult.E_UNEXPECTED;
                        }

                        LSSDataLoadFormat.LSSDataLoadFormatObject lssDataLoadFormat = null;
                        if (Tool.Succeeded(moduleResult))
                        {
                            lssDataLoadFormat = (LSSDataLoadFormat.LSSDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject");
                        }

                        if (lssDataLoadFormat == null)
                        {
                            moduleResult = IoModuleResult.E_UNEXPECTED;
                        }

                        MassDataLoadFormat.MassDataLoadFormatObject massDataLoadFormat = null;
                        if (Tool.Succeeded(moduleResult))
                        {
                            massDataLoadFormat = (MassDataLoadFormat.MassDataLoadFormatObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject");
                        }

                        if (Tool.Succeeded(moduleResult) && massDataLoadFormat == null)
                        {
                            moduleResult = IoModuleResult.E_UNEXPECTED;
                        }

                        if (Tool.Succeeded(moduleResult))
                        {
                            // Builds the noise chromatogram for this compound and reference ion
                            // from the other data file, using the three storage objects fetched
                            // above.
                            moduleResult = MassCalcTool_GetNoiseCalcChromatogramFromDataFileForCompTable(
                                out chromDataNoiseCalc,
                                hakeiParam,
                                dataFileName,
                                paramProc,
                                lssDataLoadFormat,
                                massDataLoadFormat,
                                refIonNo,
                                compId);

                            // If the noise chromatogram cannot be built, the method ends with
                            // S_OK. Noise and S/N are not recalculated and nothing is written back
                            // to the compound table.
                            if (Tool.Failed(moduleResult))
                            {
                                return IoModuleResult.S_OK;
                            }
                        }

                        break;
                }
            }

            massPeakData = null;
            if (Tool.Succeeded(moduleResult))
            {
                // massPeakData holds the peaks of this compound and reference ion. The noise
                // routines below change these entries in place before SetPeakDataFromCompTbl
                // stores them.
                moduleResult = GetPeakDataFromCompTblRef(out massPeakData, compId, refIonNo);
            }

            if (Tool.Succeeded(moduleResult) && hakeiParam != null)
            {
                // By default the compound's own peaks serve both as the targets and as the
                // exclusion list passed to the noise calculation.
                List<MassPeakTable> excludeMassPeakData = massPeakData;

                if (hakeiParam.NoiseDataFileKind == HakeiNoiseData.Order)
                {
                    // When noise comes from the Order source, the exclusion list is null, so none
                    // of the current peaks is passed as an exclusion.
                    excludeMassPeakData = null;
                }

                // The retention window of the compound table entry bounds the noise search. The
                // return value is not checked, because CalcNoiseAllPeak always returns S_OK.
                CalcNoiseAllPeak(
                    chromDataNoiseCalc,
                    hakeiParam,
                    massPeakData,
                    excludeMassPeakData,
                    massCompoundTable.StartPTime,
                    massCompoundTable.EndPTime);
            }

            if (Tool.Succeeded(moduleResult))
            {
                bool bHeightFromEXBLMethod = false;

                // Only the eEP, eUSP and eJP methods honour UseHeightFromExtrapolatedBL, and any
                // non-zero value turns it on.
                if (hakeiParam.CalcMethod == ENoiseMethod.eEP
                    || hakeiParam.CalcMethod == ENoiseMethod.eUSP
                    || hakeiParam.CalcMethod == ENoiseMethod.eJP)
                {
                    bHeightFromEXBLMethod = hakeiParam.UseHeightFromExtrapolatedBL != 0;
                }

                // The S/N height is reworked only when noise came from the Order source and
                // extrapolated-baseline height is on. Noise then belongs to the other file, while
                // the height is measured again on the current chromatogram.
                if (hakeiParam.NoiseDataFileKind == HakeiNoiseData.Order & bHeightFromEXBLMethod)
                {
                    MassChromatogramObject chromDataCurrent = null;

                    // The current chromatogram is chosen with the same rule as in the Current
                    // case: the loaded one if present, otherwise the passed one.
                    if (massChromatogramObjectLoaded != null)
                    {
                        chromDataCurrent = massChromatogramObjectLoaded;
                    }
                    else
                    {
                        chromDataCurrent = massChromatogramObject;
                    }

                    if (Tool.Succeeded(moduleResult))
                    {
                        ReplaceHeightFromCurrentData(
                            chromDataCurrent,
                            hakeiParam,
                            ref massPeakData,
                            massCompoundTable.StartPTime,
                            massCompoundTable.EndPTime);
                    }
                }
            }

            if (Tool.Succeeded(moduleResult))
            {
                // Writes the updated copies back to the compound table for this compId and
                // refIonNo.
                moduleResult = SetPeakDataFromCompTbl(massPeakData, compId, refIonNo);
            }

            return moduleResult;
        }

        /// <summary>
        /// Recomputes S/N as height on chromDataCurrent divided by the noise already stored on each
        /// peak. It returns S_FALSE and changes nothing unless the method is eEP, eUSP or eJP with
        /// extrapolated-baseline height on and the noise source is Order. Peaks whose calculation
        /// fails, or whose stored Noise is zero, end with SnRatio 0 and SValid cleared.
        /// </summary>
        internal static IoModuleResult ReplaceHeightFromCurrentData(
            MassChromatogramObject chromDataCurrent,
            HakeiParam hakeiParam,
            ref List<MassPeakTable> massPeakData,
            int start_ptime,
            int end_ptime)
        {
            IoModuleResult moduleResult = IoModuleResult.S_FALSE;
            bool bHeightFromEXBLMethod = false;

            if (hakeiParam.CalcMethod == ENoiseMethod.eEP
                || hakeiParam.CalcMethod == ENoiseMethod.eUSP
                || hakeiParam.CalcMethod == ENoiseMethod.eJP)
            {
                bHeightFromEXBLMethod = hakeiParam.UseHeightFromExtrapolatedBL != 0;
            }

            if (hakeiParam.NoiseDataFileKind == HakeiNoiseData.Order & bHeightFromEXBLMethod)
            {
                moduleResult = IoModuleResult.S_OK;
            }

            if (Tool.Failed(moduleResult))
            {
                return moduleResult;
            }

            List<MassPeakTable> recalculateMassPeakData = null;
            // Each peak is cloned and the clones are passed to MassCalcTool_CalcNoise. The
            // measurement therefore works on copies, and only SnRatio and CalcFlag of the
            // originals change.
            recalculateMassPeakData = new List<MassPeakTable>(massPeakData.Count);

            for (int i = 0; i < massPeakData.Count; i++)
            {
                recalculateMassPeakData.Add(
                    massPeakData[i].Clone());
            }

            for (int i = 0; i < massPeakData.Count; i++)
            {
                MassPeakTable recalculateMassPeakTable = recalculateMassPeakData[i];

                double noise = 0;
                double noiseStartTime = 0;
                double noiseEndTime = 0;
                double height = 0;
                double sn = 0;
                int startPonit = 0;
                int endPonit = 0;

                // Only the height output is used afterwards. The noise, time range and sn that
                // this call computes are dropped.
                IoModuleResult calcResult = MassCalcTool_CalcNoise(
                    chromDataCurrent,
                    hakeiParam,
                    recalculateMassPeakData,
                    recalculateMassPeakTable,
                    ref noise,
                    ref noiseStartTime,
                    ref noiseEndTime,
                    ref height,
                    ref sn,
                    ref startPonit,
                    ref endPonit,
                    start_ptime,
                    end_ptime);

                MassPeakTable currentPeakTable = massPeakData[i];
                PeakCalcFlag flagSN = PeakCalcFlag.SValid;
                // S/N is cleared first, so a failed calculation or zero noise leaves the peak with
                // no valid S/N instead of an old value.
                currentPeakTable.SnRatio = 0;
                currentPeakTable.CalcFlag &= (ushort)~(flagSN);

                if (Tool.Succeeded(calcResult) && currentPeakTable.Noise != 0)
                {
                    // Example: a height of 500 on the current data and a stored noise of 20 from
                    // the Order source give an SnRatio of 25, with SValid set.
                    currentPeakTable.SnRatio = height / currentPeakTable.Noise;
                    currentPeakTable.CalcFlag |= (ushort)PeakCalcFlag.SValid;
                }
            }

            return moduleResult;
        }

        /// <summary>
        /// The GCMS path checks the compound id, measures noise on the loaded chromatogram if there
        /// is one, fills noise and S/N for the reference ion's peaks, and writes them back. It has
        /// no noise-source choice and no height rework.
        /// </summary>
        private IoModuleResult NoiseCalc_forGCMS(
            MassChromatogramObject massChromatogramObjectLoaded,
            MassChromatogramObject massChromatogramObject,
            short compId,
            short refIonNo)
        {
            IoModuleResult moduleResult = IoModuleResult.S_OK;

            short cnt = ParamProc._compoundTableObj.GetCompTblCount();

            if (compId <= 0 || compId > cnt)
            {
                moduleResult = IoModuleResult.E_FAIL;
            }

            MassChromatogramObject chromDataNoiseCalc = null;
            if (Tool.Succeeded(moduleResult))
            {
                if (massChromatogramObjectLoaded != null)
                {
                    chromDataNoiseCalc = massChromatogramObjectLoaded;
                }
                else
                {
                    chromDataNoiseCalc = massChromatogramObject;
                }
            }

            List<MassPeakTable> massPeakData = null;
            if (Tool.Succeeded(moduleResult))
            {
                moduleResult = GetPeakDataFromCompTblRef(out massPeakData, compId, refIonNo);
            }

            HakeiParam hakeiParam = null;
            if (Tool.Succeeded(moduleResult))
            {
                // The parameterless overload is used here, so the peak-pick parameters are not
                // taken per compound.
                moduleResult = GetPeakPickParam(out hakeiParam);
                if (Tool.Succeeded(moduleResult))
                {
                    // Passes -1 for both time limits together with the compound id. The result is
                    // not assigned, so moduleResult stays as GetPeakPickParam left it.
                    CalcNoiseAllPeak_forGCMS(
                        chromDataNoiseCalc,
                        hakeiParam,
                        massPeakData,
                        -1,
                        -1,
                        compId);
                }
            }

            if (Tool.Succeeded(moduleResult))
            {
                moduleResult = SetPeakDataFromCompTbl(massPeakData, compId, refIonNo);
            }

            return moduleResult;
        }

        /// <summary>
        /// The peak table is loaded first. A load failure is returned before any totals are
        /// touched.
        /// </summary>
        private IoModuleResult CalcAreaPercent(short compId)
        {
            IoModuleResult moduleResult = LoadPeakTbl();
            if (Tool.Failed(moduleResult))
            {
                return moduleResult;
            }

            int i;
            double totalArea = 0;
            double totalHeight = 0;
            List<MassPeakTable> massPeakData;

            // Peaks for compId are taken by reference, so the percentages below are written
            // straight into the stored table.
            moduleResult = GetTargetTableRef(out massPeakData, compId);

            if (Tool.Succeeded(moduleResult))
            {
                for (i = 0; i < massPeakData.Count; ++i)
                {
                    // Peaks with bit 0x2000 of PeakFlag set are left out of both totals, and their
                    // percentages are not changed.
                    if ((massPeakData[i].PeakFlag & 0x2000) == 0)
                    {
                        totalArea += massPeakData[i].Area;
                        totalHeight += massPeakData[i].Height;
                    }
                }

                for (i = 0; i < massPeakData.Count; ++i)
                {
                    if ((massPeakData[i].PeakFlag & 0x2000) == 0)
                    {
                        // Example: two counted peaks with areas 300 and 100 give 75 and 25
                        // percent. A zero total gives 0 percent instead of dividing by zero.
                        massPeakData[i].AreaPct = (totalArea != 0) ? (massPeakData[i].Area / totalArea) * 100 : 0;
                        massPeakData[i].HeightPct = (totalHeight != 0) ? (massPeakData[i].Height / totalHeight) * 100 : 0;
                    }
                }
            }

            return moduleResult;
        }

        /// <summary>
        /// Fills Noise, the noise time range, method, mode, NoiseValid and S/N on each target peak.
        /// Regions in excludeMassPeakTableList are passed to every noise call. The return value is
        /// always S_OK, so callers must read CalcFlag to learn about per-peak failures.
        /// </summary>
        internal static IoModuleResult CalcNoiseAllPeak(
            MassChromatogramObject massChromatogramObject,
            HakeiParam hakeiParam,
            List<MassPeakTable> targetMassPeakTableList,
            List<MassPeakTable> excludeMassPeakTableList,
            int start_ptime = 0,
            int end_ptime = 0)
        {
            IoModuleResult moduleResult = IoModuleResult.S_OK;

            // RMS, ASTM with TimeRange other than 2, and any method not listed measure a single
            // noise value shared by all peaks. EP, USP and JP, and ASTM with TimeRange 2, measure
            // noise separately for each peak.
            bool bOnlyOneCalculated = true;

            switch (hakeiParam.CalcMethod)
            {
                case ENoiseMethod.eEP:
                case ENoiseMethod.eUSP:
                case ENoiseMethod.eJP:
                    bOnlyOneCalculated = false;
                    break;
                case ENoiseMethod.eASTM:
                    if (hakeiParam.TimeRange == 2)
                    {
                        bOnlyOneCalculated = false;
                    }

                    break;
                case ENoiseMethod.eRMS:
                    break;
            }

            // These outputs are declared once outside the loop. In shared mode one result is
            // copied to every peak, and in per-peak mode each call overwrites them.
            double noise = 0;
            double noiseStartTime = 0;
            double noiseEndTime = 0;
            double largeValue = 0;
            double sn = 0;
            int startPonit = 0;
            int endPonit = 0;
            IoModuleResult calcResult = IoModuleResult.S_OK;

            if (bOnlyOneCalculated == true)
            {
                MassPeakTable massPeakTable = null;
                // Shared-mode call. The null peak means noise is not tied to any one peak.
                calcResult = MassCalcTool_CalcNoise(
                    massChromatogramObject,
                    hakeiParam,
                    excludeMassPeakTableList,
                    massPeakTable,
                    ref noise,
                    ref noiseStartTime,
                    ref noiseEndTime,
                    ref largeValue,
                    ref sn,
                    ref startPonit,
                    ref endPonit,
                    start_ptime,
                    end_ptime);
            }

            bool noiseValidFlag = true;

            for (int i = 0; i < targetMassPeakTableList.Count; ++i)
            {
                MassPeakTable massPeakTable = targetMassPeakTableList[i];

                if (bOnlyOneCalculated == false)
                {
                    calcResult = MassCalcTool_CalcNoise(
                        massChromatogramObject,
                        hakeiParam,
                        excludeMassPeakTableList,
                        massPeakTable,
                        ref noise,
                        ref noiseStartTime,
                        ref noiseEndTime,
                        ref largeValue,
                        ref sn,
                        ref startPonit,
                        ref endPonit,
                        start_ptime,
                        end_ptime);
                }

                // In shared mode a single failure marks every peak's noise as not valid. In
                // per-peak mode only the peak whose call failed is marked.
                if (Tool.Failed(calcResult))
                {
                    noiseValidFlag = false;
                }

                // The noise values are written even when the calculation failed. Only the
                // NoiseValid bit tells a reader whether to trust them.
                massPeakTable.Noise = noise;
                massPeakTable.NoiseStartTime = (int)noiseStartTime;
                massPeakTable.NoiseEndTime = (int)noiseEndTime;
                massPeakTable.NoiseCalcMethod = hakeiParam.CalcMethod;
                massPeakTable.NoiseCalcMode = 3;

                if (noiseValidFlag == true)
                {
                    massPeakTable.CalcFlag |= (ushort)PeakCalcFlag.NoiseValid;
                }
                else
                {
                    PeakCalcFlag flag = PeakCalcFlag.NoiseValid;
                    massPeakTable.CalcFlag &= (ushort)~(flag);
                    // Sets the flag back to true so that one failed peak in per-peak mode does not
                    // mark the peaks that follow.
                    noiseValidFlag = true;
                }

                PeakCalcFlag flagSN = PeakCalcFlag.SValid;
                massPeakTable.SnRatio = 0;
                massPeakTable.CalcFlag &= (ushort)~(flagSN);

                // An S/N returned directly by the calculation takes priority. Otherwise S/N is
                // Height/Noise when noise is positive. Example: a Height of 1200 and a Noise of 40
                // give 30.
                if (sn != 0)
                {
                    massPeakTable.SnRatio = sn;
                    massPeakTable.CalcFlag |= (ushort)PeakCalcFlag.SValid;
                }
                else if (Tool.Succeeded(calcResult) && massPeakTable.Noise > 0)
                {
                    massPeakTable.SnRatio = massPeakTable.Height / massPeakTable.Noise;
                    massPeakTable.CalcFlag |= (ushort)PeakCalcFlag.SValid;
                }
                else
                {
                    massPeakTable.CalcFlag &= (ushort)~(flagSN);
                }
            }

            return moduleResult;
        }

        /// <summary>
        /// Same logic as CalcNoiseAllPeak, except that the target peaks also serve as the exclusion
        /// list. It also always returns S_OK, with per-peak outcomes held only in CalcFlag.
        /// </summary>
        private IoModuleResult CalcNoiseAllPeak_forGCMS(
            MassChromatogramObject massChromatogramObject,
            HakeiParam hakeiParam,
            List<MassPeakTable> massPeakTableList,
            int start_ptime = 0,
            int end_ptime = 0)
        {
            IoModuleResult moduleResult = IoModuleResult.S_OK;

            bool bOnlyOneCalculated = true;

            switch (hakeiParam.CalcMethod)
            {
                case ENoiseMethod.eEP:
                case ENoiseMethod.eUSP:
                case ENoiseMethod.eJP:
                    bOnlyOneCalculated = false;
                    break;
                case ENoiseMethod.eASTM:
                    if (hakeiParam.TimeRange == 2)
                    {
                        bOnlyOneCalculated = false;
                    }

                    break;
                case ENoiseMethod.eRMS:
                    break;
            }

            double noise = 0;
            double noiseStartTime = 0;
            double noiseEndTime = 0;
            double largeValue = 0;
            double sn = 0;
            int startPonit = 0;
            int endPonit = 0;
            IoModuleResult calcResult = IoModuleResult.S_OK;

            if (bOnlyOneCalculated == true)
            {
                MassPeakTable massPeakTable = null;
                calcResult = MassCalcTool_CalcNoise(
                    massChromatogramObject,
                    hakeiParam,
                    massPeakTableList,
                    massPeakTable,
                    ref noise,
                    ref noiseStartTime,
                    ref noiseEndTime,
                    ref largeValue,
                    ref sn,
                    ref startPonit,
                    ref endPonit,
                    start_ptime,
                    end_ptime);
            }

            for (int i = 0; i < massPeakTableList.Count; ++i)
            {
                MassPeakTable massPeakTable = massPeakTableList[i];

                if (bOnlyOneCalculated == false)
                {
                    calcResult = MassCalcTool_CalcNoise(
                        massChromatogramObject,
                        hakeiParam,
                        massPeakTableList,
                        massPeakTable,
                        ref noise,
                        ref noiseStartTime,
                        ref noiseEndTime,
                        ref largeValue,
                        ref sn,
                        ref startPonit,
                        ref endPonit,
                        start_ptime,
                        end_ptime);
                }

                // The flag is created fresh for each peak, so a failure cannot carry over to the
                // next peak.
                bool noiseValidFlag = true;

                if (Tool.Failed(calcResult))
                {
                    noiseValidFlag = false;
                }

                massPeakTable.Noise = noise;
                massPeakTable.NoiseStartTime = (int)noiseStartTime;
                massPeakTable.NoiseEndTime = (int)noiseEndTime;
                massPeakTable.NoiseCalcMethod = hakeiParam.CalcMethod;
                massPeakTable.NoiseCalcMode = 3;

                if (noiseValidFlag == true)
                {
                    massPeakTable.CalcFlag |= (ushort)PeakCalcFlag.NoiseValid;
                }
                else
                {
                    PeakCalcFlag flag = PeakCalcFlag.NoiseValid;
                    massPeakTable.CalcFlag &= (ushort)~(flag);
                    noiseValidFlag = true;
                }

                PeakCalcFlag flagSN = PeakCalcFlag.SValid;
                massPeakTable.SnRatio = 0;
                massPeakTable.CalcFlag &= (ushort)~(flagSN);

                if (sn != 0)
                {
                    massPeakTable.SnRatio = sn;
                    massPeakTable.CalcFlag |= (ushort)PeakCalcFlag.SValid;
                }
                else if (Tool.Succeeded(calcResult) && massPeakTable.Noise > 0)
                {
                    massPeakTable.SnRatio = massPeakTable.Height / massPeakTable.Noise;
                    massPeakTable.CalcFlag |= (ushort)PeakCalcFlag.SValid;
                }
                else
                {
                    massPeakTable.CalcFlag &= (ushort)~(flagSN);
                }
            }

            return moduleResult;
        }

        /// <summary>
        /// Returns, through noiseFrom and noiseTo, the time range the noise calculation chooses for
        /// the compound's reference-ion chromatogram. The noise value itself is thrown away, and
        /// the first failed step is returned without running the calculation.
        /// </summary>
        private IoModuleResult GetNoiseRangeTime(MassChromatogramMng chromMng, short compId, ref double noiseFrom, ref double noiseTo)
        {
            IoModuleResult moduleResult = IoModuleResult.S_OK;

            List<MassPeakTable> massPeakTableList;
            moduleResult = GetPeakDataFromCompTblRef(out massPeakTableList, compId);

            MassChromatogramObject chromCalcNoise = null;
            if (Tool.Succeeded(moduleResult))
            {
                moduleResult = chromMng.GetRefIonChromatogram(out chromCalcNoise, compId, 0, true, true);
            }

            HakeiParam hakeiParam = null;
            if (Tool.Succeeded(moduleResult))
            {
                moduleResult = GetPeakPickParam(out hakeiParam, compId);
            }

            if (Tool.Failed(moduleResult))
            {
                return moduleResult;
            }

            // Only eEP switches to the per-peak range here. eUSP and eJP keep the shared range,
            // unlike in CalcNoiseAllPeak.
            bool bOnlyOneCalculated = true;

            switch (hakeiParam.CalcMethod)
            {
                case ENoiseMethod.eEP:
                    bOnlyOneCalculated = false;
                    break;
                case ENoiseMethod.eASTM:
                    if (hakeiParam.TimeRange == 2)
                    {
                        bOnlyOneCalculated = false;
                    }

                    break;
                case ENoiseMethod.eRMS:
                    break;
            }

            double noise = 0;
            double largeValue = 0;
            double sn = 0;
            int startPonit = 0;
            int endPonit = 0;

            if (bOnlyOneCalculated)
            {
                MassPeakTable massPeakTable = null;
                moduleResult = MassCalcTool_CalcNoise(
                    chromCalcNoise,
                    hakeiParam,
                    massPeakTableList,
                    massPeakTable,
                    ref noise,
                    ref noiseFrom,
                    ref noiseTo,
                    ref largeValue,
                    ref sn,
                    ref startPonit,
                    ref endPonit);
            }
            else
            {
                // Per-peak mode uses the first peak whose IdNo equals compId. If no peak matches,
                // null is passed, just as in the shared case.
                MassPeakTable massPeakTable = massPeakTableList.FirstOrDefault(peakData => peakData.IdNo == compId);

                moduleResult = MassCalcTool_CalcNoise(
                    chromCalcNoise,
                    hakeiParam,
                    massPeakTableList,
                    massPeakTable,
                    ref noise,
                    ref noiseFrom,
                    ref noiseTo,
                    ref largeValue,
                    ref sn,
                    ref startPonit,
                    ref endPonit);
            }

            return moduleResult;
        }

        /// <summary>
        /// Reads the mass type and the parameter-storage object from _fileObj, then delegates to
        /// the static overload.
        /// </summary>
        private IoModuleResult SetBasePeakMassToPeakData(
            MassRawDataObject massRawData,
            MassSpcProcessParam spcProcessParam,
            List<MassPeakTable> peakDataList,
            bool bProfile)
        {
            MassType massType = _fileObj.GetMassType();

            MassParameters.MassParametersObject paramsObj = (MassParameters.MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");

            return SetBasePeakMassToPeakData(
                massRawData,
                spcProcessParam,
                ref peakDataList,
                bProfile,
                massType,
                paramsObj);
        }

        internal static IoModuleResult SetBasePeakMassToPeakData(
            IMassRawData massRawData,
            MassSpcProcessParam spcProcessParam,
            ref List<MassPeakTable> peakDataList,
            bool bProfile,
            MassType massType,
            IMassParametersObject massParametersObject)
        {
            IoModuleResult moduleResult = IoModuleResult.S_OK;

            // A null raw-data source is the only argument checked here. Without raw data, no peak
            // is touched.
            if (massRawData == null)
            {
                moduleResult = IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(moduleResult))
            {
                // Peaks are processed in order and the loop stops at the first failure. Peaks
                // before that point keep their new base-peak values, and the rest keep their old
                // ones.
                for (int i = 0; i < peakDataList.Count && Tool.Succeeded(moduleResult); i++)
                {
                    MassSpectrumObject massSpectrumObject;
                    MassSpecListObject massSpecListObject;
                    moduleResult = GetPeakDataSpec(
                        out massSpectrumObject,
                        out massSpecListObject,
                        massRawData,
                        spcProcessParam,
                        peakDataList[i],
                        bProfile,
                        massType,
                        massParametersObject);

                    if (Tool.Failed(moduleResult))
                    {
                        return moduleResult;
                    }

                    // An S_FALSE result or a missing spectrum also ends the loop early, and the
                    // method returns S_FALSE.
                    if (IoModuleResult.S_FALSE == moduleResult || massSpectrumObject == null)
                    {
                        return IoModuleResult.S_FALSE;
                    }

                    if (Tool.Succeeded(moduleResult))
                    {
                        // Copies the base-peak mass and intensity of the spectrum under the peak
                        // onto the peak entry.
                        peakDataList[i].BasePeakMass = massSpectrumObject.BPMass;
                        peakDataList[i].BasePeakInt = massSpectrumObject.BPInt;
                    }
                }
            }

            return moduleResult;
        }

        internal IoModuleResult LoadSpecPeakData(
            out MassSpectrumObject massSpectrumObject,
            out MassSpecListObject massSpecListObject,
            MassRawDataObject massRawData,
            MassPeakTable peakTable,
            bool bProfile)
        {
            massSpecListObject = null;

            // Spectrum processing parameters are read first. If that read fails, both outputs are
            // null and the failure is returned.
            IoModuleResult moduleResult = GetSpcProcessParam(out MassSpcProcessParam spcProcessParam);

            if (Tool.Succeeded(moduleResult))
            {
                moduleResult = GetPeakDataSpec(
                    out massSpectrumObject,
                    out massSpecListObject,
                    massRawData,
                    spcProcessParam,
                    peakTable,
                    bProfile);
            }
            else
            {
                massSpectrumObject = null;
            }

            return moduleResult;
        }

        private IoModuleResult GetPeakDataSpec(
            out MassSpectrumObject massSpectrumObject,
            out MassSpecListObject massSpecListObject,
            MassRawDataObject massRawData,
            MassSpcProcessParam spcProcessParam,
            MassPeakTable peakData,
            bool bProfile,
            short refIonEvent = 0)
        {
            MassType massType = _fileObj.GetMassType();

            // Looks up the same parameter-storage object as SetBasePeakMassToPeakData, so the
            // static overload can test for over-segment support.
            MassParameters.MassParametersObject paramsObj = (MassParameters.MassParametersObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");

            return GetPeakDataSpec(
                out massSpectrumObject,
                out massSpecListObject,
                massRawData,
                spcProcessParam,
                peakData,
                bProfile,
                massType,
                paramsObj,
                refIonEvent);
        }

        internal static IoModuleResult GetPeakDataSpec(
            out MassSpectrumObject massSpectrumObject,
            out MassSpecListObject massSpecListObject,
            IMassRawData massRawData,
            MassSpcProcessParam spcProcessParam,
            MassPeakTable peakData,
            bool bProfile,
            MassType massType,
            IMassParametersObject massParametersObject,
            short refIonEvent = 0)
        {
            // The spectrum list is always created, even on failure. On a failure,
            // massSpectrumObject is a new empty object, not null.
            massSpecListObject = new MassSpecListObject();
            IoModuleResult moduleResult = IoModuleResult.S_OK;

            if (massRawData == null
                || spcProcessParam == null
                || peakData == null)
            {
                moduleResult = IoModuleResult.E_INVALIDARG;
            }

            if (Tool.Succeeded(moduleResult))
            {
                // The over-segment list builder runs for plain GCMS, or for a LabSolutions GCMS
                // type whose parameter object reports MSOverSegment support. A null parameter
                // object takes the ordinary path, which is also the only path that uses
                // refIonEvent.
                if (MassType.GCMS == massType || (Tool.IsLabSolutionsGCMS(massType) && massParametersObject?.IsSupported((ushort)MassParameters.MassParametersObject.ObjectIdType.MSOverSegment) == true))
                {
                    moduleResult = GetSpcListFromPeakData_Oversegment(
                        massRawData,
                        peakData,
                        spcProcessParam,
                        massSpecListObject);
                }
                else
                {
                    moduleResult = GetSpcListFromPeakData(
                        massRawData,
                        peakData,
                        spcProcessParam,
                        massSpecListObject,
                        refIonEvent);
                }
            }

            if (Tool.Succeeded(moduleResult))
            {
                // The raw data turns the collected spectrum list into a single spectrum. bProfile
                // is passed on to choose the spectrum form.
                moduleResult = massRawData.GetSpcListSpectrum(
                    out massSpectrumObject,
                    massSpecListObject,
                    bProfile);
            }
            else
            {
                massSpectrumObject = new MassSpectrumObject();
            }

            return moduleResult;
        }
    }
}
