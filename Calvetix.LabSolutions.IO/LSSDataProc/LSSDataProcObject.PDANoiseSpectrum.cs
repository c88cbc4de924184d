/*
 * Exposes the PDA noise spectrum parameters and data held by a serializer, and computes noise
 * spectra from PDA raw data. GetNoiseSpectrumData chooses between a stored noise spectrum and one
 * computed from the current data. It calls CalcNoiseSpecData only when nothing is cached yet, and
 * falls back to the serializer's default spectrum when the stored one still does not exist.
 * CalcNoiseSpecData builds a chromatogram for each wavelength, either read from raw data or
 * assembled from spectra over the enabled time ranges, and takes three times the sample standard
 * deviation of the points inside up to three enabled ranges. On success it sets the serializer's
 * load flag or IsCalcNoiseData, which later calls use to skip recomputation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// Gets or sets PDANoiseSpectrumParam
        /// </summary>
        public PDANoiseSpectrumParam PDANoiseSpectrumParam
        {
            get
            {
                PDANoiseSpectrumParam pdaNoiseParam = null;
                // Reads through ParamProc's serializer and returns null when that serializer has
                // not been created.
                if (this.ParamProc._pdaNoiseSpectrumParamSerializer != null)
                {
                    pdaNoiseParam = this.ParamProc._pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumParam;
                }
                return pdaNoiseParam;
            }

            set
            {
                // Assignments are dropped when the serializer is absent.
                if (this.ParamProc._pdaNoiseSpectrumParamSerializer != null)
                {
                    this.ParamProc._pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumParam = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets PDA Noise Spectrum Data.
        /// </summary>
        public UVSpectrumData PDANoiseSpectrumData
        {
            get
            {
                UVSpectrumData uvSpectrumData = null;
                // Unlike PDANoiseSpectrumParam, this reads this object's own serializer field, and
                // returns null when it is absent.
                if (this._pdaNoiseSpectrumParamSerializer != null)
                {
                    uvSpectrumData = this._pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumData;
                }
                return uvSpectrumData;
            }

            set
            {
                if (this._pdaNoiseSpectrumParamSerializer != null)
                {
                    this._pdaNoiseSpectrumParamSerializer.PDANoiseSpectrumData = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets Current PDA Noise Spectrum Data.
        /// </summary>
        public UVSpectrumData CurrentPDANoiseSpectrumData
        {
            get
            {
                UVSpectrumData uvSpectrumData = null;
                if (this._pdaNoiseSpectrumParamSerializer != null)
                {
                    // Load is called before the current noise data is read or written, so the
                    // serializer's contents are in place first.
                    this._pdaNoiseSpectrumParamSerializer.Load();
                    uvSpectrumData = this._pdaNoiseSpectrumParamSerializer.PDACurrentNoiseSpectrumData;
                }
                return uvSpectrumData;
            }

            set
            {
                if (this._pdaNoiseSpectrumParamSerializer != null)
                {
                    this._pdaNoiseSpectrumParamSerializer.Load();
                    this._pdaNoiseSpectrumParamSerializer.PDACurrentNoiseSpectrumData = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets bool whether noise spectrum is calculated.
        /// </summary>
        public bool IsCalcNoiseData
        {
            get
            {
                // There is no null check here, so the serializer must already exist when this flag
                // is read or set.
                return this._pdaNoiseSpectrumParamSerializer.CalcNoiseData;
            }

            internal set
            {
                this._pdaNoiseSpectrumParamSerializer.CalcNoiseData = value;
            }
        }

        /// <summary>
        /// Initialize PDANoiseSpecParamSerializer.
        /// </summary>
        private void InitializePDANoiseSpecParamSerializer()
        {
            // Creates the serializer for the noise parameter stream and registers it with this
            // object's stream serializers; the properties and methods above work through the field
            // this sets.
            this._pdaNoiseSpectrumParamSerializer = new PDANoiseSpecParamSerializer(this, STMN_PDANOISEDTPARAM);
            this.RegisterStreamSerializer(this._pdaNoiseSpectrumParamSerializer);
        }

        /// <summary>
        /// Returns NoiseSpectrum data is exist.
        /// </summary>
        /// <returns>True: Exist, False: Not Exist</returns>
        public bool IsExistNoiseSpectrumData()
        {
            return this._pdaNoiseSpectrumParamSerializer.IsExistNoiseSpectrumData();
        }

        /// <summary>
        /// Get noise spectrum data.
        /// </summary>
        /// <param name="specData">Output : noise spec. data</param>
        /// <param name="specParam">Input.PDANoiseSpectrumParam data</param>
        /// <returns>Err Code</returns>
        internal IoModuleResult GetNoiseSpectrumData(out UVSpectrumData specData, PDANoiseSpectrumParam specParam)
        {
            specData = null;
            var err_ret = IoModuleResult.S_OK;
            // A null parameter returns E_INVALIDARG with specData left null.
            if (specParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // Raw data may be absent; a null result is handled by the branch choice below and by
            // CalcNoiseSpecData.
            var pdaRawData = this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject")
                as PDARawDataObject;
            UVSpectrumData tmpNoiseData = new UVSpectrumData();
            // The stored noise spectrum is used when the parameter does not ask for current data,
            // or when there is no raw data and no current noise has been computed yet; otherwise
            // the current noise spectrum is used.
            if (specParam.ComputeNoiseFromCurrentData == false || (pdaRawData == null && !IsCalcNoiseData))
            {
                tmpNoiseData = this.PDANoiseSpectrumData;
                // When no stored noise exists it is computed and saved. If it still does not
                // exist, for example because missing raw data makes CalcNoiseSpecData return
                // RAWDATA_E_RAWDATA_NODATA, the serializer's default noise spectrum is saved
                // instead, and that call's result becomes the return code.
                if (IsExistNoiseSpectrumData() == false)
                {
                    err_ret = this.CalcNoiseSpecData(pdaRawData, specParam, out tmpNoiseData);
                    this.PDANoiseSpectrumData = tmpNoiseData;
                    if (IsExistNoiseSpectrumData() == false)
                    {
                        err_ret = this._pdaNoiseSpectrumParamSerializer.CalcDefaultNoiseSpectrum(out tmpNoiseData);
                        this.PDANoiseSpectrumData = tmpNoiseData;
                    }
                }
                // The caller gets a clone, so later edits to specData do not touch the stored
                // spectrum.
                if (err_ret.Succeeded() == true)
                {
                    specData = tmpNoiseData.Clone();
                }
            }
            else
            {
                tmpNoiseData = this.CurrentPDANoiseSpectrumData;
                // IsCalcNoiseData caches the current noise: it is recomputed only while the flag
                // is false, and CalcNoiseSpecData sets the flag on success.
                if (!IsCalcNoiseData)
                {
                    err_ret = this.CalcNoiseSpecData(pdaRawData, specParam, out tmpNoiseData);
                    this.CurrentPDANoiseSpectrumData = tmpNoiseData;
                }
                if (err_ret.Succeeded() == true)
                {
                    specData = tmpNoiseData.Clone();
                }
            }
            return err_ret;
        }

        /// <summary>
        /// Calculate noise spectrum data.
        /// </summary>
        /// <param name="rawDataObj">Input:PDARawDataObject</param>
        /// <param name="pNoiseParam">Input:PDANoiseSpectrumParam</param>
        /// <param name="pSpecData">output : UVSpectrumData</param>
        /// <param name="nPurityNoiseSpecMode">Processing mode(0. Full data, 1. For peak purity)</param>
        /// <returns>If success return S_OK elsereturn E_FAIL etc</returns>
        internal IoModuleResult CalcNoiseSpecData(PDARawDataObject rawDataObj, PDANoiseSpectrumParam pNoiseParam, out UVSpectrumData pSpecData, uint nPurityNoiseSpecMode = 0)
        {
            var moduleRet = IoModuleResult.S_OK;
            pSpecData = new UVSpectrumData();

            if (pNoiseParam == null)
            {
                IoModuleLogger.Error("Invalid argument. [pNoiseParam] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            PDARawDataObject pdaRawData = null;
            // Computing from stored data needs a raw data object; when ComputeNoiseFromCurrentData
            // is true, a null rawDataObj is replaced by the raw data object looked up from the
            // file.
            if (pNoiseParam.ComputeNoiseFromCurrentData == false && rawDataObj == null)
            {
                IoModuleLogger.Error("Invalid argument. [ComputeNoiseFromCurrentData] and [rawDataObj] is null.");
                return IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
            }

            if (rawDataObj != null)
            {
                pdaRawData = rawDataObj;
            }
            else
            {
                pdaRawData = this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject")
                as PDARawDataObject;
            }

            if (pdaRawData == null)
            {
                IoModuleLogger.Error("Raw data nodata. [pdaRawData] is null.");
                return IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
            }

            // In mode 0 the chromatogram object is replaced for each wavelength; in purity mode
            // this one object is refilled for each wavelength from the collected spectra.
            var specObject = new PDASpectrumObject();
            var chrObject = new LSSChromatogramObject();

            PDARawDataStruct.S_PDA_STATUS pdaStatus;
            pdaRawData.GetStatus(out pdaStatus);
            // The wavelength table sets the size of the output, one noise value per wavelength.
            pdaRawData.GetWavelengthTable(ref specObject);
            int tmpNWave = specObject.WavelengthDataList.Count();
            var tmpNoiseData = new UVSpectrumData();
            tmpNoiseData.AllocateUVSpecData(tmpNWave);

            List<List<double>> CurrentPDASpecData = new List<List<double>>();

            long currDataCount = 0;
            // Purity mode finds one span covering every enabled range, from the earliest start to
            // the latest end.
            if (nPurityNoiseSpecMode >= 1)
            {
                long sTimeMin = Int64.MaxValue;
                long eTimeMin = 0;
                bool bRangeSet = true;
                for (int i = 0; i < 3; i++)
                {
                    if (pNoiseParam.EnableRange[i] != 0)
                        {
                        // Minutes are converted at 600 units per minute, the same scale used by
                        // the range checks below; for example, 1.5 min becomes 900.
                        long sTime = (long)((double)pNoiseParam.StartMin[i] * (60 * 10));
                        if (sTime < sTimeMin)
                        {
                            sTimeMin = sTime;
                        }
                        sTime = (long)((double)pNoiseParam.EndMin[i] * (60 * 10));
                        if (sTime > eTimeMin)
                        {
                            eTimeMin = sTime;
                        }
                    }
                }
                // With no enabled range, or a span whose start is not before its end, the count
                // stays at zero and no spectra are read.
                if (sTimeMin >= eTimeMin)
                    {
                    sTimeMin = 0;
                    eTimeMin = 0;
                    bRangeSet = false;
                }
                else
                {
                    // Both ends are snapped down to the sampling grid anchored at StartTime and
                    // then clamped to the acquisition; for example, StartTime 0, SamplingRate 4
                    // and 902 give 225 × 4 = 900.
                    sTimeMin = ((sTimeMin - pdaStatus.StartTime) / pdaStatus.SamplingRate) * pdaStatus.SamplingRate + pdaStatus.StartTime;
                    eTimeMin = ((eTimeMin - pdaStatus.StartTime) / pdaStatus.SamplingRate) * pdaStatus.SamplingRate + pdaStatus.StartTime;
                    if (sTimeMin < pdaStatus.StartTime)
                    {
                        sTimeMin = pdaStatus.StartTime;
                    }
                    if (eTimeMin > pdaStatus.EndTime)
                    {
                        eTimeMin = pdaStatus.EndTime;
                    }
                }
                if (bRangeSet)
                {
                    // The point count is inclusive: start 600, end 900 and rate 100 give 300/100 +
                    // 1 = 4 points.
                    currDataCount = (eTimeMin - sTimeMin) / pdaStatus.SamplingRate + 1;
                }

                // A spectrum is read at each grid time. Failed reads are logged and skipped, which
                // leaves the list shorter than currDataCount.
                if (currDataCount > 1)
                {
                    CurrentPDASpecData = new List<List<double>>();
                    long cTime = 0;
                    for (long iCur = 0; iCur < currDataCount; iCur++)
                    {
                        cTime = sTimeMin + (iCur * pdaStatus.SamplingRate);
                        PDASpectrumObject tempObject;
                        moduleRet = pdaRawData.GetSpectrum(out tempObject, (int)cTime, 0, 0, 0, 0, 1);
                        moduleRet.IfFailedLogError("Failed to GetSpectrum.");
                        if (!moduleRet.Failed())
                        {
                            CurrentPDASpecData.Add(tempObject.SpectrumDataList);
                        }
                    }
                    // The chromatogram is sized and timed to match the grid, so its points line up
                    // with the spectrum list.
                    chrObject.Allocate((int)currDataCount);
                    chrObject.Interval = (uint)pdaStatus.SamplingRate;
                    chrObject.TotalPoints = (uint)currDataCount;
                    chrObject.StartRT = (int)sTimeMin;
                    chrObject.EndRT = (int)eTimeMin;
                    chrObject.StartPoint = 0;
                    chrObject.EndPoint = (uint)(currDataCount - 1);
                }
            }

            for (int i = 0; i < tmpNWave; i++)
            {
                int nOfDatapoint = 0;
                int tmpWavelengthData = specObject.WavelengthDataList[i];
                tmpNoiseData.plWavelength[i] = tmpWavelengthData;
                if (nPurityNoiseSpecMode == 0)
                {
                    chrObject = null;
                    // Mode 0 reads the whole chromatogram at this wavelength directly from the raw
                    // data.
                    moduleRet = pdaRawData.GetPDAChromatogram(out chrObject, tmpWavelengthData);
                    moduleRet.IfFailedLogError("Failed to GetPDAChromatogram.");
                }
                if (nPurityNoiseSpecMode >= 1)
                {
                    // Each chromatogram point is the intensity at wavelength index i of the
                    // spectrum at that time. If any spectrum read failed, the counts differ and
                    // this wavelength's noise is set to 0.
                    if (CurrentPDASpecData != null && CurrentPDASpecData.Count == currDataCount)
                    {
                        for (int k = 0; k < currDataCount; k++)
                        {
                            chrObject.ChromList[k] = CurrentPDASpecData[k][i];
                        }
                    }
                    else
                    {
                        tmpNoiseData.pdSpecInt[i] = 0;
                        continue;
                    }
                }
                // A failed chromatogram read zeroes only this wavelength and resets the result, so
                // one bad wavelength does not fail the whole call.
                if (moduleRet.Failed())
                {
                    tmpNoiseData.pdSpecInt[i] = 0;
                    moduleRet = IoModuleResult.S_OK;
                    continue;
                }

                var oRtSum = 0.0;
                var oRPitch = 0.0;
                // Points inside any of the up to three enabled ranges are pooled; a point inside
                // two overlapping ranges is counted once for each range.
                for (var k = 0; k < 3; k++)
                {
                    if (pNoiseParam.EnableRange[k] != 0)
                    {
                        var cTime = chrObject.StartRT;
                        var cPitch = chrObject.Interval;
                        for (var ul = 0; ul < chrObject.TotalPoints; ul++)
                        {
                            var ctime_work = cTime + (cPitch * ul);
                            var nTimeStart = (long)(60 * (double)pNoiseParam.StartMin[k] * 10);
                            var nTimeEnd = (long)(60 * (double)pNoiseParam.EndMin[k] * 10);
                            if (nTimeStart <= ctime_work && nTimeEnd >= ctime_work)
                            {
                                oRPitch += (chrObject.ChromList[ul] * chrObject.ChromList[ul]);
                                oRtSum += chrObject.ChromList[ul];
                                nOfDatapoint++;
                            }
                        }
                    }
                }

                // Noise is three times the sample standard deviation, sqrt((n·Σx² −
                // (Σx)²)/(n(n−1))), truncated to long. For points 1, 2, 3: 3·14 − 36 = 6, 6/6 = 1,
                // noise 3. With fewer than two points, the entry is not written.
                var oDenom = (nOfDatapoint * (nOfDatapoint - 1));
                if (oDenom != 0)
                {
                    tmpNoiseData.pdSpecInt[i] = (long)(3.0 * Math.Sqrt(((nOfDatapoint * oRPitch) - (oRtSum * oRtSum)) / oDenom));
                }
                // In mode 0 the chromatogram is dropped so the next wavelength reads a fresh one.
                if (nPurityNoiseSpecMode == 0)
                {
                    chrObject = null;
                }
            }

            // The wavelength span comes from the first and last wavelength table entries, and the
            // min and max come from the computed noise values.
            tmpNoiseData.dwTotalPoints = (uint)tmpNWave;
            tmpNoiseData.lStartWave = tmpNoiseData.plWavelength[0];
            tmpNoiseData.lEndWave = tmpNoiseData.plWavelength[tmpNoiseData.plWavelength.Count() - 1];
            double dMaxTmp = Double.MinValue, dMinTmp = Double.MaxValue;
            for (int i = 0; i < tmpNoiseData.dwTotalPoints; i++)
            {
                dMaxTmp = Math.Max(dMaxTmp, tmpNoiseData.pdSpecInt[i]);
                dMinTmp = Math.Min(dMinTmp, tmpNoiseData.pdSpecInt[i]);
            }
            tmpNoiseData.dMaxInt = dMaxTmp;
            tmpNoiseData.dMinInt = dMinTmp;

            // Success records where the result belongs: the load flag for stored noise, or
            // IsCalcNoiseData for current noise, which GetNoiseSpectrumData checks before
            // recomputing.
            if (moduleRet.Succeeded())
            {
                if (pNoiseParam.ComputeNoiseFromCurrentData == false)
                {
                    this._pdaNoiseSpectrumParamSerializer.SetLoadFlag(true);
                }
                else
                {
                    IsCalcNoiseData = true;
                }
            }
            // A clone is returned even when moduleRet failed; the early returns above leave the
            // empty UVSpectrumData created at the start.
            pSpecData = tmpNoiseData.Clone();
            return moduleRet;
        }


    }
}
