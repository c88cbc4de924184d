/*
 * Computes peak purity for each row of a PDA peak table, and builds the noise spectrum that the
 * purity calculation takes as input. CalculatePurity checks its arguments and then sends each
 * peak-table row to CalculatePurityForPeak. That method either clears the row's purity fields or
 * runs a PDAPurityObject in total-and-3-point mode and copies the results back into the row.
 * CalculateNoiseSpectrum returns a UVSpectrumData, the same type CalculatePurity takes as
 * noiseSpectrumData. For each wavelength it takes a chromatogram and stores three times the
 * standard deviation of its absorbance inside the enabled time ranges.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.Processing
{
  public static class PdaPurity
  {
    #region -- CalculatePurity

    /// <summary>
    /// Any null argument is logged and returns E_INVALIDARG before any row is touched. Rows are
    /// handled in order, and the first failing row ends the loop; earlier rows keep their results.
    /// An empty table returns S_OK.
    /// </summary>
    public static IoModuleResult CalculatePurity(IPDARawData rawData, PDAPurityParam purityParam, PDAMultiCRTableData pdaMultiCRTableData,
                                             UVSpectrumData noiseSpectrumData, ref PDAPeakTable pdaPeakTable, short nTotalPurityBaselieComp = 0,
                                             long lTotalPurityRefFactor = 100)
    {
      if (rawData == null)
      {
        IoModuleLogger.Error("Invalid argument. [rawData] is null.");
        return IoModuleResult.E_INVALIDARG;
      }
      if (purityParam == null)
      {
        IoModuleLogger.Error("Invalid argument. [purityParam] is null.");
        return IoModuleResult.E_INVALIDARG;
      }
      if (pdaMultiCRTableData == null)
      {
        IoModuleLogger.Error("Invalid argument. [pdaMultiCRTableData] is null.");
        return IoModuleResult.E_INVALIDARG;
      }
      if (noiseSpectrumData == null)
      {
        IoModuleLogger.Error("Invalid argument. [noiseSpectrumData] is null.");
        return IoModuleResult.E_INVALIDARG;
      }
      if (pdaPeakTable == null)
      {
        IoModuleLogger.Error("Invalid argument. [pdaPeakTable] is null.");
        return IoModuleResult.E_INVALIDARG;
      }

      var ret = IoModuleResult.S_OK;
      for (var i = 0; i < pdaPeakTable.Table.Count; i++)
      {
        var tableDataTmp = pdaPeakTable.Table[i];
        ret = CalculatePurityForPeak(rawData, purityParam, pdaMultiCRTableData, noiseSpectrumData, pdaPeakTable, nTotalPurityBaselieComp,
                                     lTotalPurityRefFactor, ref tableDataTmp);
        if (ret.Failed())
        {
          ret.LogError("Failed to CalculatePurityForPeak.");
          return ret;
        }
      }
      return ret;
    }

    /// <summary>
    /// Works on one row: it decides whether purity applies, builds the peak description from the
    /// row's times and the multi-CR settings, runs the purity object and writes the total and
    /// 3-point results into pPeakData.
    /// </summary>
    private static IoModuleResult CalculatePurityForPeak(IPDARawData rawData, PDAPurityParam purityParam, PDAMultiCRTableData pdaMultiCRTableData,
                                                         UVSpectrumData noiseSpectrumData, PDAPeakTable pdaPeakTable,
                                                         short nTotalPurityBaselieComp, long lTotalPurityRefFactor, ref PDAPeakTableData pPeakData)
    {
      var ret = IoModuleResult.S_OK;
      var isPurity = true;
      var purityPeakData = new PDAPurityPeakData();

      // PurityMode 1 skips rows whose id_no is 0, and PurityMode 0 skips every row. Any other mode
      // calculates every row.
      if (purityParam.PurityMode == 1)
      {
        if (pPeakData.peak_data.id_no == 0)
        {
          isPurity = false;
        }
      }

      if (purityParam.PurityMode == 0)
        isPurity = false;

      if (isPurity == false)
      {
        // Skipped rows have their purity fields reset, and the method returns S_OK, so skipping
        // never counts as a failure.
        pPeakData.ResetPurity();
        return ret;
      }

      purityPeakData.Rt = pPeakData.peak_data.rt;
      purityPeakData.T1 = pPeakData.peak_data.t1;
      purityPeakData.T2 = pPeakData.peak_data.t2;
      // Only the derivative-spectrum type carries a wavelength and bandwidth. The three
      // purity-angle types zero both, and any other type keeps the values of the new
      // PDAPurityPeakData.
      switch (pdaMultiCRTableData.Type)
      {
        case (short)PDA_MULTICR.PDA_MULTICR_DERIVATIVE_SPEC:
          purityPeakData.WaveLength = pdaMultiCRTableData.Derivative.c_wave;
          purityPeakData.BandWidth = pdaMultiCRTableData.Derivative.bandwidth;
          break;
        case (short)PDA_MULTICR.PDA_MULTICR_PURITY_ANGLE:
        case (short)PDA_MULTICR.PDA_MULTICR_PURITY_ANGLE_RATIO:
        case (short)PDA_MULTICR.PDA_MULTICR_PURITY_ANGLE_DIFF:
          purityPeakData.WaveLength = 0;
          purityPeakData.BandWidth = 0;
          break;
      }

      var nBaseTimeS = 0;
      var nBaseTimeE = 0;
      // The retention time is truncated to int for the lookup. If the lookup fails, the error is
      // only logged, the peak's own T1 and T2 become the baseline times, and ret is overwritten
      // below, so the failure does not end the call.
      ret = pdaPeakTable.GetBaseTimesFromRT((int)purityPeakData.Rt, out nBaseTimeS, out nBaseTimeE);
      ret.IfFailedLogError("Failed to GetBaseTimesFromRT.");
      if (ret.Succeeded())
      {
        purityPeakData.BaseRtS = nBaseTimeS;
        purityPeakData.BaseRtE = nBaseTimeE;
      }
      else
      {
        purityPeakData.BaseRtS = purityPeakData.T1;
        purityPeakData.BaseRtE = purityPeakData.T2;
      }

      var pdaPurity = new PDAPurityObject();
      ret = pdaPurity.InitializeAllMember();
      ret.IfFailedLogError("Failed to InitializeAllMember.");
      if (ret.Failed())
        return ret;

      // The purity calculation gets a clone, so the caller's noise spectrum object is not the one
      // passed to it.
      var noiseSpectrumClone = noiseSpectrumData.Clone();

      // TOTAL_AND_3POINT mode fills both result sets read below.
      ret = pdaPurity.CalculatePurity(rawData, purityParam, purityPeakData, 0, noiseSpectrumClone,PDA_Purity_Mode.PDA_PURITY_TOTAL_AND_3POINT,
                                      nTotalPurityBaselieComp, lTotalPurityRefFactor);
      ret.IfFailedLogError("Failed to CalculatePurity.");
      if (ret.Failed())
        return ret;

      var totalPurityResult = pdaPurity.GetTotalPurityResult();
      var threePointPurityResult = pdaPurity.Get3PointPurityResult();

      /// Set TotalPurityData
      pPeakData.min_purity_index = totalPurityResult.MinPurityIndex;
      pPeakData.purity_index = totalPurityResult.PurityIndex;
      pPeakData.sim_pt_threshold = totalPurityResult.SimPtThreshold;

      /// Set 3PointPurityData
      pPeakData._3pt_purity_index = threePointPurityResult.ThreeptPurityIndex;
      pPeakData._3pt_sim = threePointPurityResult.ThreeptSim;
      pPeakData._3pt_threshold = threePointPurityResult.ThreeptThreshold;
      pPeakData.upslope_purity_index = threePointPurityResult.UpslopePurityIndex;
      pPeakData.upslope_sim = threePointPurityResult.UpslopeSim;
      pPeakData.upslope_theshold = threePointPurityResult.UpslopeTheshold;
      pPeakData.downslope_purity_index = threePointPurityResult.DownslopePurityIndex;
      pPeakData.downslope_sim = threePointPurityResult.DownslopeSim;
      pPeakData.downslope_theshold = threePointPurityResult.DownslopeTheshold;

      return ret;
    }

    #endregion

    #region -- CalculateNoiseSpectrum

    /// <summary>
    /// noiseSpectrum is set to an empty spectrum first, so the out value exists even on an early
    /// error return.
    /// </summary>
    public static IoModuleResult CalculateNoiseSpectrum(IPDARawData rawDataObj, PDANoiseSpectrumParam pNoiseParam,
                                                        out UVSpectrumData noiseSpectrum, uint nPurityNoiseSpecMode = 0)
    {
      var ret = IoModuleResult.S_OK;
      noiseSpectrum = new UVSpectrumData();

      if (pNoiseParam == null)
      {
        IoModuleLogger.Error("Invalid argument. [pNoiseParam] is null.");
        return IoModuleResult.E_INVALIDARG;
      }

      PDARawDataObject pdaRawData = null;
      // A null rawDataObj casts to null and returns RAWDATA_E_RAWDATA_NODATA; an object of another
      // type makes the cast throw.
      pdaRawData = (PDARawDataObject)rawDataObj;
      if (pdaRawData == null)
      {
        IoModuleLogger.Error("Raw data nodata. [pdaRawData] is null.");
        return IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
      }

      var pdaSpectMethod = new PDASpectrumObject();
      var chromForSpectra = new LSSChromatogramObject();
      PDARawDataStruct.S_PDA_STATUS structPDAStatus;


      // The status provides StartTime, EndTime and SamplingRate, which are used below to build the
      // time grid. The wavelength table sets how many noise values are produced.
      pdaRawData.GetStatus(out structPDAStatus);
      pdaRawData.GetWavelengthTable(ref pdaSpectMethod);

      var nWaveCount = pdaSpectMethod.WavelengthDataList.Count;

      var pNoiseSpec = new UVSpectrumData();
      pNoiseSpec.AllocateUVSpecData(nWaveCount);
      // Integration for 3 ranges absorbance when "Purity Noise Spect. Mode" is "Range Influencing Valleys".
      // Use spect/peak intensities cross-product when "Purity Noise Spect. Mode" is "Entire Acquired Spectrum".
            //store chrom data from the selected range
      List<List<double>> specChromList = new List<List<double>>();
      long cntChromTotalPts = 0;

      // Any nonzero mode builds one time window covering all enabled ranges, including any gap
      // between them. For example, range 0 at 2.0–3.0 and range 2 at 5.0–5.5 give 1200 to 3300.
      if (nPurityNoiseSpecMode >= 1)
      {
        long lLongestAbsTimeStart = long.MaxValue;  // Start and end times are in msec
        long lLongestAbsTimeEnd = 0;
        bool bRangeSet = true;
        for (var i = 0; i < 3; i++)  // kMaxDpeaksEx
        {
          if (pNoiseParam.EnableRange[i] == 0) continue;  //skip range when it isn't enabled
          //Find the earliest start and latest end of all times. Specify as min(a,b), max(a,b) -- same meaning
          var lAbsTimeStart = (long)(pNoiseParam.StartMin[i] * 600);  // Convert from 0.1 min to msec
          if (lAbsTimeStart < lLongestAbsTimeStart) lLongestAbsTimeStart = lAbsTimeStart;
          var lAbsTimeEnd = (long)(pNoiseParam.EndMin[i] * 600);
          if (lAbsTimeEnd > lLongestAbsTimeEnd) lLongestAbsTimeEnd = lAbsTimeEnd;
        }

        //Check that a range has been set
        if (lLongestAbsTimeStart >= lLongestAbsTimeEnd) { lLongestAbsTimeStart = 0; lLongestAbsTimeEnd = 0; bRangeSet = false; }
        else
        {
          // Integer division snaps both ends down onto the sampling grid, and both are then
          // clamped to the acquired span. For example, with StartTime 0 and SamplingRate 100, 1250
          // becomes 1200.
          lLongestAbsTimeStart = ((lLongestAbsTimeStart - structPDAStatus.StartTime) / structPDAStatus.SamplingRate) * structPDAStatus.SamplingRate + structPDAStatus.StartTime;
          lLongestAbsTimeEnd = ((lLongestAbsTimeEnd - structPDAStatus.StartTime) / structPDAStatus.SamplingRate) * structPDAStatus.SamplingRate + structPDAStatus.StartTime;
          if (lLongestAbsTimeStart < structPDAStatus.StartTime) lLongestAbsTimeStart = structPDAStatus.StartTime;
          if (lLongestAbsTimeEnd > structPDAStatus.EndTime) lLongestAbsTimeEnd = structPDAStatus.EndTime;
        }

        // The count includes both ends: (3300 - 1200) / 100 + 1 gives 21 points.
        if (bRangeSet) cntChromTotalPts = (lLongestAbsTimeEnd - lLongestAbsTimeStart) / structPDAStatus.SamplingRate + 1;

        if (cntChromTotalPts > 1)
        {
          specChromList = new List<List<double>>();
          long lTime = 0;
          for (long j = 0; j < cntChromTotalPts; j++)
          {
            lTime = lLongestAbsTimeStart + j * structPDAStatus.SamplingRate;
            PDASpectrumObject specTmp;
            // A failed spectrum is skipped. This leaves the list shorter than cntChromTotalPts,
            // and the length check below then sets every wavelength to 0.
            ret = pdaRawData.GetSpectrum(out specTmp, (int)lTime, 0, 0, 0, 0, 1);
            ret.IfFailedLogError("Failed to GetSpectrum.");
            if (ret.Failed()) continue;
            specChromList.Add(specTmp.SpectrumDataList);
          }

          //set up chromatogram for method range
          chromForSpectra.Allocate((int)cntChromTotalPts);
          chromForSpectra.Interval = (uint)structPDAStatus.SamplingRate;
          chromForSpectra.TotalPoints = (uint)cntChromTotalPts;
          chromForSpectra.StartRT = (int)lLongestAbsTimeStart;
          chromForSpectra.EndRT = (int)lLongestAbsTimeEnd;
          chromForSpectra.StartPoint = 0;
          chromForSpectra.EndPoint = (uint)(cntChromTotalPts - 1);
        }
      }


      for (var wi = 0; wi < nWaveCount; wi++)
      {
        var specOffset = 0;
        var chromWaveLength = pdaSpectMethod.WavelengthDataList[wi];
        pNoiseSpec.plWavelength[wi] = chromWaveLength;

        if (nPurityNoiseSpecMode == 0)
        {
          chromForSpectra = null;
          // In mode 0 each wavelength gets the full chromatogram at that wavelength, and the range
          // filter below selects its points.
          ret = pdaRawData.GetPDAChromatogram(out chromForSpectra, chromWaveLength);
          ret.IfFailedLogError("Failed to GetPDAChromatogram.");
        }

        if (nPurityNoiseSpecMode >= 1) //copy chrom data from the extracted list
        {
          if (specChromList != null && specChromList.Count == cntChromTotalPts)
          {
            // The spectra are transposed: specChromList[j][wi] is the absorbance at grid time j
            // and wavelength wi.
            for (var j = 0; j < cntChromTotalPts; j++) chromForSpectra.ChromList[j] = specChromList[j][wi];
          }
          else
          {
            pNoiseSpec.pdSpecInt[wi] = 0;
            continue;
          }
        }

        if (ret.Failed())
        {
          // A wavelength whose chromatogram could not be read gets 0, and ret is reset, so one bad
          // wavelength does not fail the whole spectrum.
          pNoiseSpec.pdSpecInt[wi] = 0;
          ret = IoModuleResult.S_OK;
        }
        else
        {
          double dAbsorbanceSq = 0, dAbsorbanceTotal = 0;
          // Points are summed separately for each enabled range, so a time inside two overlapping
          // ranges is counted twice. The bounds use the same factor of 600 as above.
          for (var r = 0; r < 3; r++)  // kMaxDpeaksEx
          {
            if (pNoiseParam.EnableRange[r] == 0) continue;  //skip range when it isn't enabled
            var lAbsTime = chromForSpectra.StartRT;
            var lTimeStep = chromForSpectra.Interval;
            for (var rtc = 0; rtc < chromForSpectra.TotalPoints; rtc++)
            {
              var lCurrentTime = lAbsTime +  lTimeStep * rtc;
              var lAbsTimeStart = (long)(60 * pNoiseParam.StartMin[r] * 10);
              var lAbsTimeEnd = (long)(60 * pNoiseParam.EndMin[r] * 10);
              if (lAbsTimeStart <= lCurrentTime && lAbsTimeEnd >= lCurrentTime)
              {
                dAbsorbanceSq += chromForSpectra.ChromList[rtc] * chromForSpectra.ChromList[rtc];
                dAbsorbanceTotal += chromForSpectra.ChromList[rtc];
                specOffset++;
              }
            }
          }
          // This is the sample standard deviation, sqrt((nΣx² − (Σx)²) / (n(n−1))), multiplied by
          // 3 and truncated to long. For example, values 1, 2 and 3 give (3·14 − 36) / 6 = 1, so
          // the result is 3. With fewer than two points the denominator is 0, and the entry is not
          // assigned here.
          var denom = (double)specOffset * (specOffset - 1);
          if (denom != 0) pNoiseSpec.pdSpecInt[wi] = (long)(3.0 * Math.Sqrt((specOffset * dAbsorbanceSq - dAbsorbanceTotal * dAbsorbanceTotal) / denom));

          // Clearing the chromatogram in mode 0 makes the next wavelength fetch its own.
          if (nPurityNoiseSpecMode == 0) chromForSpectra = null;
        }
      }

      if (nPurityNoiseSpecMode != 0)
      {
        specChromList = null;
      }

      // The start and end wavelengths are the first and last entries of the wavelength table.
      pNoiseSpec.dwTotalPoints = (uint)nWaveCount;
      pNoiseSpec.lStartWave = pNoiseSpec.plWavelength[0];
      pNoiseSpec.lEndWave = pNoiseSpec.plWavelength[pNoiseSpec.plWavelength.Count - 1];

      // The maximum and minimum are taken over every noise value, including the zeros written for
      // failed or empty wavelengths.
      var dMaxAbsorbance = double.MinValue;
      var dMinAbsorbance = double.MaxValue;
      for (var i = 0; i < pNoiseSpec.dwTotalPoints; i++)
      {
        dMaxAbsorbance = Math.Max(dMaxAbsorbance, pNoiseSpec.pdSpecInt[i]);
        dMinAbsorbance = Math.Min(dMinAbsorbance, pNoiseSpec.pdSpecInt[i]);
      }
      pNoiseSpec.dMaxInt = dMaxAbsorbance;
      pNoiseSpec.dMinInt = dMinAbsorbance;
      // The caller receives a clone of the working spectrum.
      noiseSpectrum = pNoiseSpec.Clone();
      return ret;
    }
    #endregion
  }
}
