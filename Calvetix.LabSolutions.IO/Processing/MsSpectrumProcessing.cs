/*
 * Computes a similarity index between each peak's mass spectrum and a registered standard
 * spectrum, and stores it on the peak. The public entry first marks every peak as not calculated.
 * It then returns early unless the reference ion ID is 0 and a standard spectrum is registered.
 * GCMS data goes to a separate routine that converts peak times to event 1. Other data takes
 * either the LC-MS path or the spectrum-list path, depending on whether the parameters object
 * supports LCMSFrequencyCutoff. On a failing result processing stops, and the peaks not yet
 * reached keep the not-calculated marker.
 */
#region Using


using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;

#endregion

namespace Calvetix.LabSolutions.IO.Processing
{
    public static class MsSpectrumProcessing
    {
        /// <summary>
        /// Returns E_INVALIDARG when raw data or spectrum processing parameters are missing. A null
        /// peak list counts as success with nothing to do.
        /// </summary>
        public static IoModuleResult CalculateSimilarity(MsSpectrumSimilarityParameter similarityParameter, IMassRawData rawData, short refIonId, System.Collections.Generic.List<MassPeakTable> peakTableList, MassSpcProcessParam spcProcessParam, bool bProfile, MassType massType, IMassParametersObject massParametersObject)
        {
            if (rawData == null || spcProcessParam == null) { return IoModuleResult.E_INVALIDARG; }
            if (peakTableList == null) { return IoModuleResult.S_OK; }

            // The reset happens before every early return, so peaks that are skipped or never
            // reached keep Tool.NotCalculatedSi instead of a stale value.
            foreach (MassPeakTable singlePeak in peakTableList)
            {
                singlePeak.CalculatedSi = Tool.NotCalculatedSi;
            }

            // A nonzero reference ion ID and an unregistered standard spectrum both end the call
            // with S_OK, leaving every peak at the not-calculated marker.
            if (refIonId != 0) { return IoModuleResult.S_OK; }
            if (!similarityParameter.IsRegisteredStandardSpectrum) { return IoModuleResult.S_OK; }

            if (MassType.GCMS == massType)
            {
                return CalculateSimilarity_GCMS(similarityParameter, rawData, peakTableList, spcProcessParam, bProfile, massType, massParametersObject);
            }

            MassStandardSpectrum standardSpectrumRef = similarityParameter.StandardSpectrumDataRef;
            var ret = IoModuleResult.S_OK;
            bool useLcMsProcedure = false;
            // A null parameters object selects the spectrum-list path below.
            if (massParametersObject != null)
            {
                useLcMsProcedure = massParametersObject.IsSupported(MassParameterType.LCMSFrequencyCutoff);
            }
            foreach (MassPeakTable massPeakTable in peakTableList)
            {
                MassSpectrumObject massSpectrumObject = null;
                // The conversion below takes the table by ref, so it works on a clone and the
                // caller's peak keeps its own event and times.
                var massPeakTableWork = massPeakTable.Clone();
                // Example: with a quantitation event of 0 and a peak on event 3 this is true; a
                // peak on event 1, or a nonzero quantitation event, makes it false.
                bool convertPeakDataByEvent = similarityParameter.QuantitationParamQuantEvent == 0 && !(1 == massPeakTable.EventNo);
                if (useLcMsProcedure)
                {
                    if (convertPeakDataByEvent)
                    {
                        ret = MassDataProcObject.ConvertPeakDataByEvent(rawData, similarityParameter.Rt, ref massPeakTableWork, 1, massType, massParametersObject);
                        if (Tool.Failed(ret))
                        {
                            ret.LogError("ConvertPeakDataByEvent failed.");
                            return ret;
                        }
                    }
                    ret = MassDataProcObject.GetPeakDataSpec(out massSpectrumObject, out _, rawData, spcProcessParam, massPeakTableWork, bProfile, massType, massParametersObject);
                    if (Tool.Failed(ret))
                    {
                        ret.LogError("GetPeakDataSpec failed.");
                        return ret;
                    }
                }
                else
                {
                    // This path reads from the original peak rather than the clone. It redirects
                    // the event on the returned spectrum list object instead of converting the
                    // peak.
                    ret = LoadSpecPeakData(out _, out MassSpecListObject massSpecListObject, rawData, massPeakTable, bProfile, spcProcessParam, massType, massParametersObject);
                    if (Tool.Failed(ret))
                    {
                        ret.LogError("LoadSpecPeakData failed.");
                        return ret;
                    }

                    if (convertPeakDataByEvent)
                    {
                        massSpecListObject.EventNo = 1;
                    }

                    ret = rawData.GetSpcListSpectrum(out massSpectrumObject, massSpecListObject, bProfile, null, null, null);
                    if (Tool.Failed(ret))
                    {
                        ret.LogError("GetSpcListSpectrum failed.");
                        return ret;
                    }

                    // An empty centroid list gives the peak a similarity of 0 rather than the
                    // not-calculated marker, and the algorithm is skipped.
                    if (massSpectrumObject.CentroidList.Count == 0)
                    {
                        massPeakTable.CalculatedSi = 0;
                        continue;
                    }
                }

                // S_FALSE or a missing spectrum ends the whole call with S_FALSE; peaks already
                // processed keep their values.
                if (IoModuleResult.S_FALSE == ret || (massSpectrumObject == null)) { return IoModuleResult.S_FALSE; }

                // A new algorithm instance is built per peak, carrying the reverse-search flag and
                // mass type. The third argument to SetSpectrumData is false on this path.
                var similarityCalculationAlgorithm = new SimilarityCalculationAlgorithm(similarityParameter.QuantitationParamIsReverseSearch, massType);
                ret = similarityCalculationAlgorithm.SetSpectrumData(standardSpectrumRef, massSpectrumObject, false);
                if (Tool.Failed(ret))
                {
                    ret.LogError("SetSpectrumData failed.");
                    return ret;
                }
                ret = similarityCalculationAlgorithm.Calculate(out var similarityValue);
                if (Tool.Failed(ret))
                {
                    ret.LogError("Calculate failed.");
                    return ret;
                }

                massPeakTable.CalculatedSi = similarityValue;
            }

            // Returns the result of the last step, or S_OK when the list is empty.
            return ret;
        }

        /// <summary>
        /// GCMS variant. For a peak on an event other than 1 while the quantitation event is 0, it
        /// maps the peak's retention, start and end times onto event 1 before reading the spectrum.
        /// On failure it breaks out and returns the failing result, and later peaks keep the
        /// not-calculated marker.
        /// </summary>
        private static IoModuleResult CalculateSimilarity_GCMS(MsSpectrumSimilarityParameter similarityParameter, IMassRawData rawData, System.Collections.Generic.List<MassPeakTable> peakTableList, MassSpcProcessParam spcProcessParam, bool bProfile, MassType massType, IMassParametersObject massParametersObject)
        {
            if (rawData == null || spcProcessParam == null) { return IoModuleResult.E_INVALIDARG; }
            if (peakTableList == null) { return IoModuleResult.S_OK; }

            MassStandardSpectrum standardSpectrumRef = similarityParameter.StandardSpectrumDataRef;
            IoModuleResult ret = IoModuleResult.S_OK;
            foreach (MassPeakTable massPeakTable in peakTableList)
            {
                var massPeakTableWork = massPeakTable.Clone();
                if (Tool.Succeeded(ret) && similarityParameter.QuantitationParamQuantEvent == 0 && massPeakTable.EventNo != 1)
                {
                    massPeakTableWork.EventNo = 1;

                    var readRTimeList = new System.Collections.Generic.List<int>();

                    if (Tool.Succeeded(ret))
                    {
                        int rtime = 0;
                        // Converting the retention time to a scan on the peak's own event and back
                        // makes rtime the time of that scan.
                        ret = rawData.RTimeToScan(out var readScanNo, massPeakTableWork.Rt, massPeakTable.EventNo);
                        if (Tool.Succeeded(ret))
                        {
                            ret = rawData.ScanToRTime(out rtime, readScanNo);
                        }
                        if (Tool.Succeeded(ret))
                        {
                            readRTimeList.Add(rtime);
                            readRTimeList.Add(massPeakTable.T1);
                            readRTimeList.Add(massPeakTable.T2);
                        }
                    }
                    System.Collections.Generic.List<int> convRTimeList = null;
                    if (Tool.Succeeded(ret))
                    {
                        // The three times are converted together using the parameter's Rt and
                        // event 1. The result is read back by position: 0 is retention time, 1 is
                        // T1, 2 is T2.
                        ret = rawData.ConvertToRTimeForSpecifiedEvent(out convRTimeList, readRTimeList, similarityParameter.Rt, 1);
                    }
                    if (Tool.Succeeded(ret))
                    {
                        massPeakTableWork.Rt = convRTimeList[0];
                        massPeakTableWork.T1 = convRTimeList[1];
                        massPeakTableWork.T2 = convRTimeList[2];
                    }
                }
                MassSpectrumObject massSpectrumObject = null;
                if (Tool.Succeeded(ret))
                {
                    ret = MassDataProcObject.GetPeakDataSpec(out massSpectrumObject, out _, rawData, spcProcessParam, massPeakTableWork, bProfile, massType, massParametersObject);
                }
                if (Tool.Failed(ret)) { break; }

                if (IoModuleResult.S_FALSE == ret || (massSpectrumObject == null))
                {
                    return IoModuleResult.S_FALSE;
                }

                var similarityCalculationAlgorithm = new SimilarityCalculationAlgorithm(similarityParameter.QuantitationParamIsReverseSearch, massType);
                if (Tool.Succeeded(ret))
                {
                    // Unlike the non-GCMS path, true is passed as the third argument here.
                    ret = similarityCalculationAlgorithm.SetSpectrumData(standardSpectrumRef, massSpectrumObject, true);
                }
                if (Tool.Succeeded(ret))
                {
                    ret = similarityCalculationAlgorithm.Calculate(out var similarityValue);
                    massPeakTable.CalculatedSi = similarityValue;
                }
                if (Tool.Failed(ret)) { break; }
            }

            return ret;
        }

        /// <summary>
        /// Wrapper over GetPeakDataSpec that reorders its arguments; both outputs come straight
        /// from that call.
        /// </summary>
        private static IoModuleResult LoadSpecPeakData(out MassSpectrumObject massSpectrumObject, out MassSpecListObject massSpecListObject, IMassRawData massRawData, MassPeakTable peakTable, bool bProfile, MassSpcProcessParam massSpcProcessParam, MassType massType, IMassParametersObject massParametersObject)
        {
            return MassDataProcObject.GetPeakDataSpec(out massSpectrumObject, out massSpecListObject, massRawData, massSpcProcessParam, peakTable, bProfile, massType, massParametersObject);
        }
    }
}
