/*
 * Computes peak purity for a channel's PDA peaks and exposes the results and deconvolution
 * spectra. Both calculation methods fetch the purity and noise-spectrum parameters from
 * Detector.LSSDataProc, fill a PDAPurityPeakData with the peak's times, wavelength and base range
 * from PDAPeakTable, and run CalculatePurity on the shared pdaPurityObj. The noise spectrum is
 * either a clone of the stored PDANoiseSpectrumData or is computed from the raw data and kept in
 * CurrentPDANoiseSpectrumData. CalcPurityforAllIDs copies each peak's results into its
 * PDAPeakTable entry, while the result, curve and spectrum getters read whatever the last
 * CalculatePurity call left in pdaPurityObj, so they must follow a calculation.
 */
using System;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    partial class LSSDataProcObject
    {
        public partial class Channel
        {

            /// <summary>
            /// Calculate the purity for the specified peak
            /// </summary>
            /// <param name="lRT">Selected RT for calculating</param>
            /// <param name="nCalcMode">Calc mode with PDA_PURITY_MODE</param>
            internal IoModuleResult CalcPurityforID(long lRT, PDA_Purity_Mode nCalcMode, PDARawDataObject rawDataobj, short nTotalPurityBaselieComp = 0, long lTotalPurityRefFactor = 100)
            {
                // Starting at S_OK lets the first step run; each later step is guarded by
                // Tool.Succeeded, so the first failure skips every remaining step and its code is
                // returned.
                IoModuleResult retVal = IoModuleResult.S_OK;

                // Declaration
                Int32 end_t1 = -1;

                // Both parameter objects stay null unless their fetch succeeds, and they are only
                // read inside blocks reached after a successful fetch.
                PDAPurityParam pdaPurity = null;
                PDANoiseSpectrumParam noiseSpec = null;

                PDAPurityPeakData PeakData = new PDAPurityPeakData();


                #region Get Parameters

                // Get Purity Parameter
                if (Tool.Succeeded(retVal))
                {
                    retVal = Detector.LSSDataProc.GetPDAPurityParameter(out pdaPurity);
                    retVal.IfFailedLogError("Failed to GetPDAPurityParameter.");
                }

                // Get Noise Parameter
                if (Tool.Succeeded(retVal))
                {
                    retVal = Detector.LSSDataProc.GetNoiseSpectrumParameter(out noiseSpec);
                    retVal.IfFailedLogError("Failed to GetNoiseSpectrumParameter.");
                }

                if (Tool.Succeeded(retVal))
                {
                    // end_t1 is used below as a 1-based position in PDAPeakTable.Table.
                    retVal = this.PDAPeakTable.GetPDAPeakforRT(lRT, out end_t1);
                    retVal.IfFailedLogError("Failed to GetPDAPeakforRT.");
                }
                #endregion

                // The peak entry is taken at end_t1 - 1; for example end_t1 = 3 selects Table[2].
                // A failure in any parameter or peak lookup skips this block, so pdaPurityObj is
                // not touched.
                if (Tool.Succeeded(retVal))
                {
                    // Get the Peak data for the specified RT.

                    var pdaPeakData = this.PDAPeakTable.Table[end_t1 - 1];

                    PeakData.Rt = pdaPeakData.peak_data.rt;
                    PeakData.T1 = pdaPeakData.peak_data.t1;
                    PeakData.T2 = pdaPeakData.peak_data.t2;

                    PDAMultiCRTableData pdaMultiCRTableData;
                    // The multi-CR data is looked up with the channel number No as it stands.
                    LSSDataProc.GetMultiCRTableDatabyChannelNumber((short)No, out pdaMultiCRTableData);

                    // Type 1, 2 or 3 sets wavelength and bandwidth to 0, Type 0 takes them from
                    // the Derivative settings, and any other Type leaves both as the new
                    // PDAPurityPeakData holds them.
                    switch (pdaMultiCRTableData.Type)
                    {
                        case 1:
                        case 2:
                        case 3:
                            {
                                PeakData.WaveLength = 0;
                                PeakData.BandWidth = 0;

                            }
                            break;
                        case 0:
                            {
                                PeakData.WaveLength = pdaMultiCRTableData.Derivative.c_wave;
                                PeakData.BandWidth = pdaMultiCRTableData.Derivative.bandwidth;
                            }
                            break;

                    }

                    int nBaseStartRT = 0;
                    int nBaseEndRT = 0;

                    // Get the Base Start/End RT from PDA Peak Table for Purity calculation
                    retVal = PDAPeakTable.GetBaseTimesFromRT((int)lRT, out nBaseStartRT, out nBaseEndRT);
                    // A failure here is only logged: retVal is overwritten by InitializeAllMember
                    // below, so a missing base range does not make the method fail.
                    retVal.IfFailedLogError("Failed to GetBasePeak.");

                    if (Tool.Succeeded(retVal))
                    {
                        PeakData.BaseRtS = nBaseStartRT;
                        PeakData.BaseRtE = nBaseEndRT;
                    }
                    else
                    {
                        // Fallback to the peak's own limits; for example t1 = 1200 and t2 = 1500
                        // give a base range of 1200 to 1500.
                        PeakData.BaseRtS = PeakData.T1;
                        PeakData.BaseRtE = PeakData.T2;
                    }

                    // Initialize All Methods
                    retVal = pdaPurityObj.InitializeAllMember();
                    retVal.IfFailedLogError("Failed to InitializeAllmember().");
                    // A failed initialization of the shared purity object ends the call before any
                    // calculation.
                    if (Tool.Failed(retVal))
                    {
                        return retVal;
                    }

                    // Calculate Purity.
                    if (!noiseSpec.ComputeNoiseFromCurrentData)
                    {
                        // When noise is not computed from the current data, the stored noise
                        // spectrum is cloned; if the clone is null no calculation runs and retVal
                        // keeps the InitializeAllMember result.
                        UVSpectrumData NoiseData = this.Detector.LSSDataProc.PDANoiseSpectrumData.Clone();
                        if (NoiseData != null)
                        {
                            // Passes 1 and the caller's nCalcMode, with the baseline and
                            // reference-factor arguments forwarded unchanged.
                            retVal = pdaPurityObj.CalculatePurity(rawDataobj,
                                                                  pdaPurity,
                                                                  PeakData,
                                                                  1,
                                                                  NoiseData,
                                                                  nCalcMode,
                                                                  nTotalPurityBaselieComp,
                                                                  lTotalPurityRefFactor);

                            retVal.IfFailedLogError("Failed to CalculatePurity.");
                        }
                    }
                    else
                    {
                        UVSpectrumData currNoisedata;
                        // Noise is computed from rawDataobj on every call of this method.
                        retVal = this.LSSDataProc.CalcNoiseSpecData(rawDataobj, noiseSpec, out currNoisedata);
                        retVal.IfFailedLogError("Failed to CalcNoiseSpecData.");

                        // The stored current noise is replaced even when the computation failed or
                        // produced null, and the calculation below reads it back from there.
                        this.Detector.LSSDataProc.CurrentPDANoiseSpectrumData = currNoisedata;

                        // Purity is calculated only when the noise computation succeeded and gave
                        // data; otherwise its failure code is returned.
                        if (Tool.Succeeded(retVal) && currNoisedata != null)
                        {
                            retVal = pdaPurityObj.CalculatePurity(rawDataobj,
                                                                  pdaPurity,
                                                                  PeakData,
                                                                  1,
                                                                  this.Detector.LSSDataProc.CurrentPDANoiseSpectrumData,
                                                                  nCalcMode,
                                                                  nTotalPurityBaselieComp,
                                                                  lTotalPurityRefFactor);
                            retVal.IfFailedLogError("Failed to CalculatePurity.");
                        }
                    }
                }

                // On success the results remain only in pdaPurityObj, where the Get...Result,
                // curve and spectrum methods read them.
                return retVal;
            }

            /// <summary>
            /// Calculate the whole purity for All the ID
            /// </summary>
            internal IoModuleResult CalcPurityforAllIDs(PDARawDataObject rawDataObj, short nTotalPurityBaselieComp = 0, long lTotalPurityRefFactor = 100)
            {
                IoModuleResult retVal = IoModuleResult.S_OK;

                // A null raw data object is rejected before any parameter is read.
                if (rawDataObj == null)
                {
                    IoModuleLogger.Error("Invalid argument. [rawDataObj] is null.");
                    return IoModuleResult.E_INVALIDARG;
                }

                PDAPurityParam pdaPurity = null;
                PDANoiseSpectrumParam noiseSpec = null;

                if (Tool.Succeeded(retVal))
                {
                    retVal = Detector.LSSDataProc.GetPDAPurityParameter(out pdaPurity);
                    retVal.IfFailedLogError("Failed to GetPDAPurityParameter.");
                }

                if (Tool.Succeeded(retVal))
                {
                    retVal = Detector.LSSDataProc.GetNoiseSpectrumParameter(out noiseSpec);
                    retVal.IfFailedLogError("Failed to GetNoiseSpectrumParameter.");
                }

                if (Tool.Succeeded(retVal))
                {
                    // Here noise is computed once for the whole table and each peak reads it from
                    // CurrentPDANoiseSpectrumData; if this fails the loop condition is false from
                    // the start, so no peak is processed and the failure is returned.
                    if (noiseSpec.ComputeNoiseFromCurrentData)
                    {
                        UVSpectrumData currNoisedata;
                        retVal = this.LSSDataProc.CalcNoiseSpecData(rawDataObj, noiseSpec, out currNoisedata);
                        retVal.IfFailedLogError("Failed to CalcNoiseSpecData.");

                        this.Detector.LSSDataProc.CurrentPDANoiseSpectrumData = currNoisedata;

                    }


                    // Calculate All ID of PDA Peak Table.
                    for (int i = 0; Tool.Succeeded(retVal) && i < this.PDAPeakTable.Table.Count(); i++)
                    {
                        // Only Main or select is allowed to calculation purity.
                        bool bIsCalc = true;
                        // The loop condition rechecks retVal, so a failure left in it stops the
                        // remaining peaks. pPeakData refers to the table entry itself, so the
                        // results written below update PDAPeakTable in place.
                        PDAPeakTableData pPeakData = PDAPeakTable.Table[i];
                        // A fresh PeakData per peak keeps times and wavelengths from leaking from
                        // one peak to the next.
                        var PeakData = new PDAPurityPeakData();

                        // PurityMode 0 skips every peak, 1 skips peaks whose id_no is 0, and any
                        // other value calculates all of them; skipped peaks get ResetPurity. For
                        // example, mode 1 with id_no values 0, 3, 0 calculates only the second
                        // peak.
                        if (pdaPurity.PurityMode == 1)
                        {

                            if (pPeakData.peak_data.id_no == 0)
                                bIsCalc = false;
                        }
                        if (pdaPurity.PurityMode == 0)
                            bIsCalc = false;


                        // Calculate Purity.
                        if (bIsCalc)
                        {

                            PeakData.Rt = pPeakData.peak_data.rt;
                            PeakData.T1 = pPeakData.peak_data.t1;
                            PeakData.T2 = pPeakData.peak_data.t2;

                            PDAMultiCRTableData pdaMultiCRTableData;
                            // The lookup index is No - 1; for example No = 2 reads entry 1.
                            LSSDataProc.GetMultiCRTableDatabyChannelNumber((short)(this.No - 1), out pdaMultiCRTableData);


                            switch (pdaMultiCRTableData.Type)
                            {
                                case 1:
                                case 2:
                                case 3:
                                    {
                                        PeakData.WaveLength = 0;
                                        PeakData.BandWidth = 0;

                                    }
                                    break;
                                case 0:
                                    {
                                        PeakData.WaveLength = pdaMultiCRTableData.Derivative.c_wave;
                                        PeakData.BandWidth = pdaMultiCRTableData.Derivative.bandwidth;
                                    }
                                    break;

                            }

                            int nBaseStartRT = 0;
                            int nBaseEndRT = 0;

                            // Get the Base Start/End RT from PDA Peak Table for Purity calculation
                            retVal = PDAPeakTable.GetBaseTimesFromRT((int)PeakData.Rt, out nBaseStartRT, out nBaseEndRT);
                            // As in CalcPurityforID, this failure is only logged and is
                            // overwritten by InitializeAllMember, so the base range falls back to
                            // T1 and T2 without stopping the loop.
                            retVal.IfFailedLogError("Failed to GetBaseTimesFromRT.");

                            if (Tool.Succeeded(retVal))
                            {
                                PeakData.BaseRtS = nBaseStartRT;
                                PeakData.BaseRtE = nBaseEndRT;
                            }
                            else
                            {
                                PeakData.BaseRtS = PeakData.T1;
                                PeakData.BaseRtE = PeakData.T2;
                            }

                            // All Purity Calculation class Initialization.
                            retVal = pdaPurityObj.InitializeAllMember();
                            retVal.IfFailedLogError("Failed to InitializeAllMember.");

                            if (Tool.Failed(retVal))
                            {
                                // Because the loop condition checks retVal, continuing after this
                                // failure ends the loop instead of moving on to the next peak.
                                continue;
                            }

                            // Calculation Purity.
                            if (!noiseSpec.ComputeNoiseFromCurrentData)
                            {
                                // The stored noise spectrum is cloned again for every calculated
                                // peak.
                                UVSpectrumData NoiseData = this.Detector.LSSDataProc.PDANoiseSpectrumData.Clone();
                                if (NoiseData != null)
                                {
                                    // The table-wide pass always uses 0 and
                                    // PDA_PURITY_TOTAL_AND_3POINT, whatever mode a single-peak
                                    // call used.
                                    retVal = pdaPurityObj.CalculatePurity(rawDataObj,
                                                                          pdaPurity,
                                                                          PeakData,
                                                                          0,
                                                                          NoiseData,
                                                                          PDA_Purity_Mode.PDA_PURITY_TOTAL_AND_3POINT,
                                                                          nTotalPurityBaselieComp,
                                                                          lTotalPurityRefFactor);

                                    retVal.IfFailedLogError("Failed to CalculatePurity.");
                                }
                            }
                            else
                            {
                                // retVal is already a success here, so in practice this tests only
                                // that the noise computed before the loop is present.
                                if (Tool.Succeeded(retVal) && Detector.LSSDataProc.CurrentPDANoiseSpectrumData != null)
                                {
                                    retVal = pdaPurityObj.CalculatePurity(rawDataObj,
                                                                          pdaPurity,
                                                                          PeakData,
                                                                          0,
                                                                          Detector.LSSDataProc.CurrentPDANoiseSpectrumData,
                                                                          PDA_Purity_Mode.PDA_PURITY_TOTAL_AND_3POINT,
                                                                          nTotalPurityBaselieComp,
                                                                          lTotalPurityRefFactor);

                                    retVal.IfFailedLogError("Failed to CalculatePurity.");
                                }
                            }

                            // S_OK for CalculatePurity()
                            if (Tool.Succeeded(retVal))
                            {
                                // Get the Purity calculation result & store the value to the PDA CR Table for this specified channel.
                                PDATotalPurityResult pdaTotalPurity = pdaPurityObj.GetTotalPurityResult();
                                // Total and 3-point results are read from the shared object right
                                // after this peak's calculation, before the next peak
                                // reinitializes it.
                                PDA3PointPurityResult pda3pointPurity = pdaPurityObj.Get3PointPurityResult();

                                pPeakData.min_purity_index = pdaTotalPurity.MinPurityIndex; // Minimum TD
                                pPeakData.purity_index = pdaTotalPurity.PurityIndex; // Absolute TD
                                pPeakData.sim_pt_threshold = pdaTotalPurity.SimPtThreshold; // Simple threshold TD
                                pPeakData._3pt_purity_index = pda3pointPurity.ThreeptPurityIndex; // 3-point TD
                                pPeakData._3pt_sim = pda3pointPurity.ThreeptSim; // 3-point peak similarity
                                pPeakData._3pt_threshold = pda3pointPurity.ThreeptThreshold; // 3-point A/B threshold ratio
                                pPeakData.upslope_purity_index = pda3pointPurity.UpslopePurityIndex; // Upslope TD
                                pPeakData.upslope_sim = pda3pointPurity.UpslopeSim; // Upslope peak similarity
                                pPeakData.upslope_theshold = pda3pointPurity.UpslopeTheshold; // Upslope A/B threshold ratio
                                pPeakData.downslope_purity_index = pda3pointPurity.DownslopePurityIndex; // Downslope TD
                                pPeakData.downslope_sim = pda3pointPurity.DownslopeSim; // Downslope peak similarity
                                pPeakData.downslope_theshold = pda3pointPurity.DownslopeTheshold; // Downslope A/B threshold ratio
                            }
                        }
                        else
                        {

                            // Ignore No Main or select
                            pPeakData.ResetPurity();
                        }
                    }

                }




                // If a peak's noise data was missing, no calculation ran and retVal stays a
                // success, so the method can succeed with that peak's purity fields unchanged.
                return retVal;
            }


            /// <summary>
            /// Get the Total purity result
            /// </summary>
            /// <param name="pdaTotalPurity">Output Value</param>
            public IoModuleResult GetTotalPurityResult(out PDATotalPurityResult pdaTotalPurity)
            {
                IoModuleResult retVal = IoModuleResult.S_OK;
                // Always reports S_OK; the value comes from the last CalculatePurity run, which
                // after CalcPurityforAllIDs is the last calculated peak.
                pdaTotalPurity = pdaPurityObj.GetTotalPurityResult();

                return retVal;
            }

            /// <summary>
            /// Get the 3-Point purity result
            /// </summary>
            /// <param name="pda3pointPurity">Output Value</param>
            public IoModuleResult Get3PointPurityResult(out PDA3PointPurityResult pda3pointPurity)
            {
                IoModuleResult retVal = IoModuleResult.S_OK;
                pda3pointPurity = pdaPurityObj.Get3PointPurityResult();

                return retVal;
            }

            /// <summary>
            /// Get the N-Point purity result
            /// </summary>
            /// <param name="pdaNpointPurity">Output Value</param>
            public IoModuleResult GetNPointPurityResult(out PDANPointPurityResult pdaNpointPurity)
            {
                IoModuleResult retVal = IoModuleResult.S_OK;
                pdaNpointPurity = pdaPurityObj.GetNPointPurityResult();

                return retVal;
            }


            /// <summary>
            /// Get the current purity curve
            /// </summary>
            public IoModuleResult GetPurityCurve(out System.Collections.Generic.IReadOnlyList<float> purityCurveData)
            {
                // The four curve getters differ only in the PurityCurveType they pass, and each
                // returns pdaPurityObj's status and curve from the last calculation.
                return pdaPurityObj.GetPurityCurve(out purityCurveData, PDAPurityObject.PurityCurveType.PurityCurve);
            }

            /// <summary>
            /// Get the all spectra curve
            /// </summary>
            public IoModuleResult GetSimilarityCurve(out System.Collections.Generic.IReadOnlyList<float> purityCurveData)
            {
                return pdaPurityObj.GetPurityCurve(out purityCurveData, PDAPurityObject.PurityCurveType.SimilarityCurve);
            }

            /// <summary>
            /// Get the Threash curve
            /// </summary>
            public IoModuleResult GetThresholdCurve(out System.Collections.Generic.IReadOnlyList<float> purityCurveData)
            {
                return pdaPurityObj.GetPurityCurve(out purityCurveData, PDAPurityObject.PurityCurveType.ThresholdCurve);
            }


            /// <summary>
            /// Get the PurityChromCurve
            /// </summary>
            public IoModuleResult GetPurityChromCurve(out System.Collections.Generic.IReadOnlyList<float> purityCurveData)
            {
                return pdaPurityObj.GetPurityCurve(out purityCurveData, PDAPurityObject.PurityCurveType.PurityChromCurve);
            }



            /// <summary>
            /// Get the Purity Min Max spectrum
            /// </summary>
            public IoModuleResult GetPuritySpectrum(int nPoint, out UVSpectrumData specData)
            {
                // nPoint is forwarded unchanged; Get3pointSpectrum below uses 0, 1 and 2 for its
                // upslope, downslope and peak-top outputs.
                return pdaPurityObj.GetPuritySpectrum(nPoint, out specData);
            }


            /// <summary>
            /// Get Minimum spectrum data from Purity calculation
            /// </summary>
            public IoModuleResult Get3pointSpectrum(out UVSpectrumData pUpslopeSpc, out UVSpectrumData pDownSlopeSpc, out UVSpectrumData pPktopSpc)
            {
                IoModuleResult retVal = IoModuleResult.S_OK;

                // All three outputs start null so they are defined when an earlier request fails.
                pUpslopeSpc = null;
                pDownSlopeSpc = null;
                pPktopSpc = null;

                // Requests run in order and each runs only if the previous one succeeded, so on
                // failure the later outputs stay null.
                retVal = pdaPurityObj.GetPuritySpectrum(0, out pUpslopeSpc);
                retVal.IfFailedLogError("Failed to GetPuritySpectrum.");

                if (Tool.Succeeded(retVal))
                {
                    retVal = pdaPurityObj.GetPuritySpectrum(1, out pDownSlopeSpc);
                    retVal.IfFailedLogError("Failed to GetPuritySpectrum.");
                }

                if (Tool.Succeeded(retVal))
                {
                    retVal = pdaPurityObj.GetPuritySpectrum(2, out pPktopSpc);
                    retVal.IfFailedLogError("Failed to GetPuritySpectrum.");
                }

                return retVal;
            }
              
            #region Deconvolution Result Sereializer & implementation
    
            public IoModuleResult GetSpecNum(out short nNum)
            {
                nNum = 0;

                // Extracted chromatograms have no deconvolution spectra to count and are rejected
                // with a count of 0.
                if (IsExtractedChrom)
                    return IoModuleResult.E_INVALIDARG;

                // Convert.ToInt16 throws OverflowException if the list holds more than 32767
                // spectra.
                nNum = Convert.ToInt16(this.PDADeconvolutionResultParam.PDADeconvolutionSpecList.Count());

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Get the spectrum with peak No.
            /// </summary>
            public IoModuleResult GetSpec(short nPkno, out UVSpectrumData uvSpectrumData, out short pnDcnvNo)
            {
                uvSpectrumData = null;
                pnDcnvNo = 0;

                // Every access to PDADeconvolutionResultParam goes through its getter, which loads
                // the serializer again.
                int nNum = this.PDADeconvolutionResultParam.PDADeconvolutionSpecList.Count();

                for (int i = 0; i < nNum; i++)
                {
                    // Linear search for the first entry whose pk_no matches; for example pk_no
                    // values 2, 5, 5 with nPkno = 5 return index 1 and its dcnv_no.
                    if (this.PDADeconvolutionResultParam.PDADeconvolutionSpecList[i].pk_no == nPkno)
                    {
 
                        uvSpectrumData = this.PDADeconvolutionResultParam.PDADeconvolutionSpecList[i].spec.Clone();
                        pnDcnvNo = this.PDADeconvolutionResultParam.PDADeconvolutionSpecList[i].dcnv_no;
                        return IoModuleResult.S_OK;
                    }
                }

                
                // No match leaves the spectrum null and the deconvolution number 0.
                return IoModuleResult.E_INVALIDARG;
            }


            public PDADeconvolutionResultParam PDADeconvolutionResultParam
            {
                get
                {
                    PDADeconvolutionResultParam result = null;
                    // The serializer is taken from the object GetChannelProc returns, not from
                    // this channel's own field, and that object may be null.
                    var proc = GetChannelProc();
                   
                    if (proc?._pdaDeconvolutionResultSerializer != null)
                    {
                        proc._pdaDeconvolutionResultSerializer.Load(false);
                        result = proc._pdaDeconvolutionResultSerializer.PDADeconvolutionResultParam;
                    }
       
                    // Callers never get null: with no serializer or no loaded data a new empty
                    // parameter object is returned, and changes made to it are not stored
                    // anywhere.
                    return result ?? new PDADeconvolutionResultParam();
                }

                set
                {
                    // With no serializer available the assignment is silently dropped.
                    var proc = GetChannelProc();
                    if (proc?._pdaDeconvolutionResultSerializer != null)
                    {
                        // Loading before the assignment keeps a later load from overwriting the
                        // new value, and IsModified marks the stream for writing back.
                        proc._pdaDeconvolutionResultSerializer.Load(false);
                        proc._pdaDeconvolutionResultSerializer.PDADeconvolutionResultParam = value;
                        proc._pdaDeconvolutionResultSerializer.IsModified = true;
                    }
                }
            }


            private void InitializePDADeconvolutionResultSerializer()
            {
                // The serializer is bound to this channel and the deconvolution-result stream
                // name, and registering it makes it part of the channel's stream handling.
                _pdaDeconvolutionResultSerializer = new PDADeconvolutionResultSerializer(this, STMN_PDA_DECONVOLUTION_RESULT);
                RegisterStreamSerializer(_pdaDeconvolutionResultSerializer);
            }

            internal bool EnableDRESmoothingPoints { get; set; } = false;

            #endregion Deconvolution Result Sereializer & implementation
        }
    }
}
