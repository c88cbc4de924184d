/*
 * Integrates chromatogram peaks, either for a plain 2D LC/GC chromatogram or for PDA detector
 * data, then fills in noise values and area and height percentages. IntegratePeaksFor2D checks its
 * inputs, runs DetectPeaks, passes the resulting table to the 2D noise calculation and then sets
 * the percentages. DetectPeaks is a thin wrapper over CalcFuncWrapper.Calc_AutoPeakIntegration
 * that leaves both output tables non-null. IntegratePeaksForPda reads a chromatogram from the PDA
 * raw data, integrates it the same way and wraps each peak in a PDA table row. It then runs
 * ProcessPDADynamicRangeExtension, which can rescale the area and height of saturated peaks using
 * a second wavelength, and only after that computes noise and percentages, so the percentages use
 * the corrected values. The remaining private helpers map a time to a chromatogram point, build
 * the identification time window and find the correction wavelength where a spectrum crosses a
 * threshold.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSRawData;
using Gen = Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// GC/LC pdaのピーク積分を行います
    /// </summary>
    public static class PeakIntegrationLcGcPda
    {
        /// <summary>
        /// 2D Chromatogram のピークを積分処理を行う。
        /// </summary>
        /// <param name="chromatogram">クロマトグラム</param>
        /// <param name="peakDetectionParameter">ピークの積分に設定されている値。</param>
        /// <param name="noiseCalculationAdditionalInput">ノイズ算出用のデータパラメータ。</param>
        /// <param name="peakTable">出力するピークテーブル情報</param>
        /// <param name="sliceDataTable">出力するスライスデータ情報</param>
        /// <returns>成功の場合、IoModuleResult.S_OK。</returns>
        public static IoModuleResult IntegratePeaksFor2D(LSSChromatogramObject chromatogram, PeakDetectionParameter peakDetectionParameter, NoiseCalculationAdditionalInput noiseCalculationAdditionalInput, out LSSPeakTable peakTable, out LSSSliceDataTable sliceDataTable)
        {
            // The parameter checks run before the chromatogram check. A missing parameter is
            // therefore an error even when there is no chromatogram, and both out tables are still
            // set to new empty instances before returning.
            if (peakDetectionParameter == null)
            {
                IoModuleLogger.Error($"{nameof(PeakDetectionParameter)} is null.");
                peakTable = new LSSPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.E_INVALIDARG;
            }

            if (noiseCalculationAdditionalInput == null)
            {
                IoModuleLogger.Error($"{nameof(NoiseCalculationAdditionalInput)} is null.");
                peakTable = new LSSPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.E_INVALIDARG;
            }

            // A missing chromatogram is not an error: empty tables are returned with success.
            if (chromatogram == null)
            {
                peakTable = new LSSPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.S_OK;
            }

            // DetectPeaks always leaves both tables non-null, so on this early return the caller
            // still receives whatever tables the integration produced.
            var result = DetectPeaks(chromatogram, peakDetectionParameter, out peakTable, out sliceDataTable);
            if (Tool.Failed(result))
            {
                result.LogError("Failed to DetectPeaks.");
                return result;
            }
            // The peak table is passed by ref, so the noise step can replace the instance; that is
            // why it is checked for null before the percentages are computed.
            result = NoiseCalculationLcGcPda.CalculateNoiseForLcGc2DPeaks(chromatogram, peakDetectionParameter.HakeiParam, noiseCalculationAdditionalInput, ref peakTable);
            if (Tool.Failed(result))
            {
                result.LogError("Failed to NoiseCalcFor2D.");
                return result;
            }

            // Areaとheightは2d積分後に%を算出する。
            if (peakTable != null)
            {
                // Both totals cover every row, so an empty table gives zero and both loops are
                // skipped. Example: areas 300 and 100 give a total of 400, so the area percentages
                // are 75 and 25.
                var totalArea = peakTable.Table.Sum(x => x.area);
                var totalHeight = peakTable.Table.Sum(x => x.height);

                // Percentages are set only when the total is positive; otherwise the existing
                // percentage fields are left unchanged.
                if (totalArea > 0.0)
                {
                    foreach (var peakData in peakTable.Table)
                    {
                        peakData.area_pct = (peakData.area / totalArea) * 100;
                    }
                }

                // Heights are summed and checked apart from areas, so a zero total height does not
                // stop the area percentages from being set, and the reverse.
                if (totalHeight > 0.0)
                {
                    foreach (var peakData in peakTable.Table)
                    {
                        peakData.height_pct = (peakData.height / totalHeight) * 100;
                    }
                }

            }
            // On this path result holds the noise step's success value.
            return result;
        }


        /// <summary>
        /// PDA のピーク積分処理を行う。
        /// </summary>
        /// <param name="channelNo">PDAの場合、処理対象のchannelNoは０(All)か１６(MAX)。</param>
        /// <param name="rawDataObject">PDAのRawDataObject。</param>
        /// <param name="peakDetectionParameter">ピークの積分に設定されている値。</param>
        /// <param name="noiseCalculationAdditionalInput">ノイズ算出用のデータパラメータ。</param>
        /// <param name="dreParameter">PDAのDRE処理に必要なパラメータ。</param>
        /// <param name="pdaPeakTable">出力するPDAピークテーブル情報</param>
        /// <param name="sliceDataTable">出力するスライスデータ情報</param>
        /// <returns>成功の場合、IoModuleResul.S_OK。</returns>
        public static IoModuleResult IntegratePeaksForPda(Int16 channelNo, IPDARawData rawDataObject, PeakDetectionParameter peakDetectionParameter, NoiseCalculationAdditionalInput noiseCalculationAdditionalInput, PDADynamicRangeExtensionParameter dreParameter, out PDAPeakTable pdaPeakTable, out LSSSliceDataTable sliceDataTable)
        {
            // The four inputs are checked in this order, and the first null one is logged and ends
            // the call with E_INVALIDARG and empty output tables.
            if (rawDataObject == null)
            {
                IoModuleLogger.Error("RawDataObject is null.");
                pdaPeakTable = new PDAPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.E_INVALIDARG;
            }

            if (peakDetectionParameter == null)
            {
                IoModuleLogger.Error($"{nameof(PeakDetectionParameter)} is null.");
                pdaPeakTable = new PDAPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.E_INVALIDARG;
            }

            if (noiseCalculationAdditionalInput == null)
            {
                IoModuleLogger.Error($"{nameof(NoiseCalculationAdditionalInput)} is null.");
                pdaPeakTable = new PDAPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.E_INVALIDARG;
            }

            if (dreParameter == null)
            {
                IoModuleLogger.Error($"{nameof(PDADynamicRangeExtensionParameter)} is null.");
                pdaPeakTable = new PDAPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.E_INVALIDARG;
            }

            // Only this local copy is remapped. channelNo itself is passed unchanged to the
            // correction step further down.
            var loc_channelNo = channelNo;
            // Channel 17 is read as channel 0 here, while the unmodified channel number is passed
            // on so the correction step can recognise 17 and skip itself.
            if (loc_channelNo == 17) loc_channelNo = 0;

            // This chromatogram uses the WithZeroDet branch. It is used for both the first-pass
            // integration and the later noise calculation, while the saturation correction reads
            // the Normal branch itself.
            rawDataObject.GetPDAChromatogramData(
                    out var loc_chromatogramObject,
                    loc_channelNo,
                    PDAChromatogramBranchType.WithZeroDet,
                    PDAChromatogramFlag.Auto);
            // No chromatogram for the channel yields empty tables with success, as in the 2D path.
            if (loc_chromatogramObject == null)
            {
                pdaPeakTable = new PDAPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.S_OK;
            }

            // sliceDataTable is assigned here and goes back to the caller as it is, even when a
            // later step fails.
            var step1_result = DetectPeaks(loc_chromatogramObject, peakDetectionParameter, out var loc_lSSPeakTable, out sliceDataTable);
            if (Tool.Failed(step1_result))
            {
                step1_result.LogError("Failed to DetectPeaks.");
                // The out PDA table must be assigned before returning, so an empty one is created
                // here; the slice table from DetectPeaks is kept.
                pdaPeakTable = new PDAPeakTable();
                return step1_result;
            }

            // PDAPeakTable に変更する.
            pdaPeakTable = new PDAPeakTable();
            // Rows are added in first-pass order, so row i of the PDA table is the i-th detected
            // peak; the correction step relies on this index when it asks the table for search
            // ranges and base times.
            foreach (var inData in loc_lSSPeakTable.Table)
            {
                pdaPeakTable.Table.Add(new PDAPeakTableData { peak_data = inData });
            }

            // DRE処理
            var step2_result = ProcessPDADynamicRangeExtension(
                channelNo,
                dreParameter,
                rawDataObject,
                peakDetectionParameter,
                ref pdaPeakTable);
            // If the correction fails part way, the table keeps the corrections made on earlier
            // peaks and is returned without noise values or percentages.
            if (Tool.Failed(step2_result))
            {
                step2_result.LogError("Failed to ProcessPDADynamicRangeExtension.");
                return step2_result;
            }

            // heightとareaについては、％を算出する前にDRE処理をいれたいため、 DRE処理後にノイズ算出を行う。
            // ここで％を算出したあとに DRE処理をおこなうと、高さが倍になるものが出てきてしまう。
            step2_result = NoiseCalculationLcGcPda.CalculateNoiseForPdaPeaks(loc_chromatogramObject, peakDetectionParameter.HakeiParam, noiseCalculationAdditionalInput, ref pdaPeakTable);
            // Noise is computed against the WithZeroDet chromatogram read earlier, not the
            // Normal-branch chromatogram the correction step uses.
            if (Tool.Failed(step2_result))
            {
                step2_result.LogError("Failed to NoiseCalcForPda.");
                return step2_result;
            }

            // Areaとheightはノイズ算出し、3D積分を積分したあとに％を算出する。
            if (pdaPeakTable != null)
            {
                // These sums run after the correction step, so a saturated peak contributes its
                // rescaled area and height to the totals and to every other peak's percentage.
                var totalArea = pdaPeakTable.Table.Sum(x => x.peak_data.area);
                var totalHeight = pdaPeakTable.Table.Sum(x => x.peak_data.height);

                if (totalArea > 0.0)
                {
                    foreach (var peakData in pdaPeakTable.Table)
                    {
                        peakData.peak_data.area_pct = (peakData.peak_data.area / totalArea) * 100;
                    }
                }

                if (totalHeight > 0.0)
                {
                    foreach (var peakData in pdaPeakTable.Table)
                    {
                        peakData.peak_data.height_pct = (peakData.peak_data.height / totalHeight) * 100;
                    }
                }
            }

            // step2_result holds the noise step's result here, which is a success value because
            // failures returned earlier.
            return step2_result;
        }

        /// <summary>
        /// The parameter is not checked for null here, because both callers check it first. Its
        /// fields are unpacked and passed with the chromatogram to Calc_AutoPeakIntegration, and
        /// that call's result is returned unchanged.
        /// </summary>
        private static IoModuleResult DetectPeaks(LSSChromatogramObject chromatogram, PeakDetectionParameter parameter, out LSSPeakTable peakTable, out LSSSliceDataTable sliceDataTable)
        {
            var hakeiParam = parameter.HakeiParam;
            var quantitationParamCalcBy = parameter.QuantitationParamCalcBy;
            var methodTimeProgList = parameter.MethodTimeProgList;
            var dataTimeProgList = parameter.DataTimeProgList;
            var colPerformParam = parameter.ColPerformParam;
            // The data time program list is passed here. The automatic correction path in
            // ProcessPDADynamicRangeExtension passes null in its place.
            var result = CalcFuncWrapper.Calc_AutoPeakIntegration(hakeiParam, quantitationParamCalcBy, methodTimeProgList, dataTimeProgList, colPerformParam, chromatogram, out peakTable, out sliceDataTable);
            // Output tables are never null after this call, even when integration fails, so
            // callers can read them without checking.
            peakTable = peakTable == null ? new LSSPeakTable() : peakTable;
            sliceDataTable = sliceDataTable == null ? new LSSSliceDataTable() : sliceDataTable;
            // Both branches return the same value; the failure branch only adds a log entry.
            if (Tool.Failed(result))
            {
                result.LogError("Failed to Calc_AutoPeakIntegration.");
                return result;
            }

            return result;
        }

        /// <summary>
        /// Runs only when dynamic range extension is enabled, and otherwise returns S_OK without
        /// touching the table. It returns early for channel 17, for missing multi-CR data, for a
        /// Type other than 0, and for a cleared DRE flag. Otherwise it reads the Normal-branch
        /// chromatogram, and in manual mode integrates the manual channel once. For each peak whose
        /// apex point is saturated, it finds the matching peak at a correction wavelength and takes
        /// a spectrum near the peak. It then scales that peak's area and height by the ratio of two
        /// absorbances.
        /// </summary>
        private static IoModuleResult ProcessPDADynamicRangeExtension(
            Int16 channelNo,
            PDADynamicRangeExtensionParameter dreParameter,
            IPDARawData pdaRawDataObject,
            PeakDetectionParameter peakDetectionParameter,
            ref PDAPeakTable pdaPeakTable)
        {
            // DRE関連データ取得
            var loc_cMultiCRData = dreParameter.MultiCRTableData;

            // The main peak-detection settings are used to integrate the automatic correction
            // chromatogram. The WaveManual settings and the manual multi-CR data serve only the
            // manual branch.
            var paramHakeiParam = peakDetectionParameter.HakeiParam;
            Int16 paramCalcBy = peakDetectionParameter.QuantitationParamCalcBy;
            var paramMethodTimeProgList = peakDetectionParameter.MethodTimeProgList;
            var paramColPerfomParam = peakDetectionParameter.ColPerformParam;

            Int16 paramWFlag = dreParameter.QuantitationParamWbFlag;
            Int16 paramTargWindow = dreParameter.QuantitationParamTargWindow;
            int paramDefaultBand = dreParameter.QuantitationParamDefaultBand;

            bool paramSmPoints = dreParameter.EnableDRESmoothingPoints;

            var paramWaveManualHakeiParam = dreParameter.WaveManualHakeiParam;
            var paramWaveManualMethodTimeProgList = dreParameter.WaveManualMethodTimeProgList;
            var paramWaveManualDataTimeProgList = dreParameter.WaveManualDataTimeProgList;
            var multiCRTableDataManual = dreParameter.ManualMultiCRTableData;

            // Starting from S_OK makes every early exit report success. At the end this holds the
            // result of the last step that ran.
            var loc_result = IoModuleResult.S_OK;
            Int16 loc_channel = channelNo;
            if (channelNo == 17) loc_channel = 0;

            // Channel 17 never gets saturation correction; the peaks keep their first-pass values.
            if (channelNo == 17) return loc_result;

            // Without multi-CR data there is nothing to correct, and the peaks keep their
            // first-pass values.
            if (loc_cMultiCRData == null) return loc_result;

            // MULTI_CR_CHANNEL_1,MULTI_CR_CHANNEL_2都是0
            if (loc_cMultiCRData.Type != 0)
            {
                // 実質DRE判定
                return loc_result;
            }

            bool paramDreFlag = loc_cMultiCRData.ChkDynamicRangeExt;
            double paramSaturateThresholdValueCount = loc_cMultiCRData.SaturateThresholdValue;

            bool paramCorrectWaveAuto = loc_cMultiCRData.CorrectWaveAuto;
            Int16 paramCorrectWaveManuCh = loc_cMultiCRData.CorrectWaveManuCh;
            // correct_wave_opt is the intensity threshold for the automatic wavelength search;
            // CalcDRE_SpectrumToWavelength multiplies it by 1000 before comparing.
            long paramCorrectWaveAutoInt = loc_cMultiCRData.correct_wave_opt;

            long paramCorrectSpcIntensity;
            Int16 paramCorrectSpcSmPoints = loc_cMultiCRData.CorrectSpcSmoothpoints;
            paramCorrectSpcIntensity = loc_cMultiCRData.CorrectSpcIntensity;

            // The direction must be 0 or 1; any other value makes CalcDRE_SpectrumToWavelength
            // return E_INVALIDARG, which stops the peak loop.
            Int16 paramSearchDirection = loc_cMultiCRData.DREWaveSearchDirection;

            bool paramBackgroundCorrect = loc_cMultiCRData.BackgroundCorrection;

            // With DRE smoothing disabled the correction spectrum is read with zero smoothing
            // points.
            if (paramSmPoints == false)
            {
                paramCorrectSpcSmPoints = 0;
            }

            // The derivative wavelength plays two roles: it is where the automatic search starts,
            // and it gives the numerator absorbance of the correction ratio.
            long paramDerivativeWaveLength = loc_cMultiCRData.Derivative.c_wave;
            long paramDerivativeWaveLengthWidth = loc_cMultiCRData.Derivative.bandwidth;

            // The correction parameters above are read before this check, but nothing is corrected
            // unless dynamic range extension is enabled.
            if (paramDreFlag == false)
            {
                return loc_result;
            }

            // This Normal-branch chromatogram supplies the saturation test at each peak apex and
            // the time at which the correction spectrum is taken.
            loc_result = pdaRawDataObject.GetPDAChromatogramData(
                                out var chromatogram,
                                loc_channel,
                                PDAChromatogramBranchType.Normal,
                                PDAChromatogramFlag.Auto);
            loc_result.IfFailedLogError("Failed to GetPDAChromatogramData.");
            if (Tool.Failed(loc_result))
            {
                return loc_result;
            }

            // loc_tmpPeakTable is filled only in manual mode, once, before the loop.
            // loc_manualTable is filled only in automatic mode, afresh for each saturated peak.
            LSSPeakTable loc_tmpPeakTable = null;
            LSSPeakTable loc_manualTable = null;
            if (paramCorrectWaveAuto == false)
            {
                // Manual correction channels must lie in 1..16; the channel is integrated once
                // before the loop and reused for every peak.
                if (paramCorrectWaveManuCh < 1 ||
                        paramCorrectWaveManuCh > 16)
                {
                    loc_result.LogError($"Invalid argument. CorrectWaveManuCh[{paramCorrectWaveManuCh}]");
                    loc_result = IoModuleResult.E_INVALIDARG;
                    return loc_result;
                }

                // The manual correction channel is read with the same branch and flag as the main
                // chromatogram.
                loc_result = pdaRawDataObject.GetPDAChromatogramData(
                                out var manuchromatogram,
                                paramCorrectWaveManuCh,
                                PDAChromatogramBranchType.Normal,
                                PDAChromatogramFlag.Auto);
                loc_result.IfFailedLogError("Failed to GetPDAChromatogramData.");
                if (Tool.Failed(loc_result))
                {
                    return loc_result;
                }

                LSSSliceDataTable manuSliceDataTable = null;
                //ここで積分処理を行い, peakの情報をGCとLCは別処理に任せます。
                loc_result = CalcFuncWrapper.Calc_AutoPeakIntegration(
                                paramWaveManualHakeiParam,
                                paramCalcBy,
                                paramWaveManualMethodTimeProgList,
                                paramWaveManualDataTimeProgList,
                                paramColPerfomParam,
                                manuchromatogram,
                                out loc_tmpPeakTable,
                                out manuSliceDataTable);
                loc_result.IfFailedLogError("Failed to Calc_AutoPeakIntegration.");
                if (Tool.Failed(loc_result))
                {
                    return loc_result;
                }
            }

            // 各ピークごとに処理を行う.
            for (int i = 0; i < pdaPeakTable.Table.Count; i++)
            {
                // クロマトグラムのポイント算出
                var peakRT = pdaPeakTable.Table[i].peak_data.rt;
                // The peak's t1 and t2 are passed as block bounds when looking up the matching
                // peak in the correction table.
                var block1 = pdaPeakTable.Table[i].peak_data.t1;
                var block2 = pdaPeakTable.Table[i].peak_data.t2;

                // 初期化
                pdaPeakTable.Table[i].peak_data.ResetDREParams();

                // The apex time becomes a clamped point index, so the ChromList lookup below stays
                // in range when the chromatogram has at least one point.
                long loc_peakPosition = CalcDRE_GetChromTimeIndex(peakRT,
                        chromatogram.StartRT, chromatogram.Interval, chromatogram.TotalPoints);

                // A point whose raw value divided by 1000 exceeds the saturation threshold is
                // treated as saturated; a NaN value also counts as saturated because the test is
                // negated. Only such peaks get a corrected area and height, the others keep the
                // values from the first integration.
                if (!((chromatogram.ChromList[(int)loc_peakPosition] / 1000.0) <= paramSaturateThresholdValueCount))
                {
                    // This flag bit is set on every saturated peak, whether or not the correction
                    // later succeeds; the failure cases below OR further bits onto it.
                    pdaPeakTable.Table[i].peak_data.flag |= 0x02000000;

                    //マルチＣＲＳの飽和補正の判定
                    long loc_startPos = 0;
                    long loc_endPos = 0;

                    // The window built here is passed to CalcDRE_GetPeakNoFromRT to limit which
                    // correction-table peak can match. A WFlag other than 1 or 2 makes this fail
                    // and ends the loop.
                    loc_result = CalcDRE_GetIdentificationTimeRange(
                            paramWFlag,
                            paramTargWindow,
                            paramDefaultBand,
                            peakRT,
                            out loc_startPos,
                            out loc_endPos);
                    loc_result.IfFailedLogError("Failed to CalcDRE_GetIdentificationTimeRange.");
                    if (Tool.Failed(loc_result))
                    {
                        // A failure in any per-peak step stops the loop and is returned, leaving
                        // later peaks uncorrected while earlier ones keep their correction.
                        break;
                    }

                    // Despite its name, this holds a wavelength rather than an element index: the
                    // automatic search result, or the manual Derivative wavelength.
                    long loc_correctSpcWavelngthCh = 0;
                    long loc_correctSpcWavelngthWidth;

                    //面積,高さの補正指定のスライス取得
                    double loc_peakArea = 0.0;
                    double loc_peakHeight = 0.0;

                    long loc_searchStartPos;
                    long loc_searchEndPos;

                    if (paramCorrectWaveAuto == true)
                    {
                        loc_correctSpcWavelngthWidth = paramDerivativeWaveLengthWidth;

                        // The automatic search uses a spectrum taken at the peak's retention time,
                        // with the optional arguments set to zero and the last set to 1.
                        loc_result = pdaRawDataObject.GetPDASpectrumWithAdvancedSetting(
                                    out var tmpSpecObject,
                                    peakRT,
                                    0,
                                    0,
                                    0,
                                    0,
                                    1);
                        loc_result.IfFailedLogError("Failed to GetPDASpectrum.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        if (Tool.Succeeded(loc_result))
                        {
                            tmpSpecObject.RT = peakRT;
                            // TotalPoints is taken from the data count, so the forward search loop
                            // in CalcDRE_SpectrumToWavelength is bounded by the actual list
                            // length.
                            tmpSpecObject.TotalPoints = (uint)tmpSpecObject.SpectrumDataList.Count;
                            tmpSpecObject.SpecType = 1;
                            // First, Last, Max and Min throw on an empty sequence, so the spectrum
                            // must contain at least one point to get this far.
                            tmpSpecObject.StartWave = tmpSpecObject.WavelengthDataList.First();
                            tmpSpecObject.EndWave = tmpSpecObject.WavelengthDataList.Last();
                            tmpSpecObject.MaxInt = tmpSpecObject.SpectrumDataList.Max();
                            tmpSpecObject.MinInt = tmpSpecObject.SpectrumDataList.Min();
                        }

                        //スライス補正スペクトラム波長を算出する。
                        //これは LC/UV の整量方法で使う方法で　誘導体算出する。
                        loc_result = CalcDRE_SpectrumToWavelength(
                                            tmpSpecObject,
                                            paramDerivativeWaveLength,
                                            paramCorrectWaveAutoInt,
                                            paramSearchDirection,
                                            out loc_correctSpcWavelngthCh);
                        loc_result.IfFailedLogError("Failed to CalcDRE_SpectrumToWavelength.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        // A negative wavelength means no crossing was found in the spectrum; the
                        // peak is flagged and left uncorrected.
                        if (loc_correctSpcWavelngthCh < 0)
                        {
                            //ここにきたら、ありえないので。
                            pdaPeakTable.Table[i].peak_data.flag |= 0x40;
                            continue;
                        }

                        //補正波長のクロマトグラムを作成するのでマニュアル補正と
                        //同じようにクロマトグラムを作成して積分処理を行わせる。
                        var tmpMultiCRd = new PDAMultiCRTableData();
                        // The new descriptor is Type 0, with the found wavelength and the original
                        // bandwidth and ratio. Derivative is taken into a local, edited and
                        // assigned back, so the change reaches tmpMultiCRd whether Derivative is a
                        // value type or a reference type.
                        tmpMultiCRd.Type = 0;
                        var localDerivativeData = tmpMultiCRd.Derivative;
                        localDerivativeData.c_wave = (int)loc_correctSpcWavelngthCh;
                        localDerivativeData.bandwidth = loc_cMultiCRData.Derivative.bandwidth;
                        tmpMultiCRd.Derivative = localDerivativeData;
                        tmpMultiCRd.Ratio = loc_cMultiCRData.Ratio;
                        loc_result = pdaRawDataObject.GePDAChromatoWithZeroDet(
                                            tmpMultiCRd,
                                            out var mRChromatogramObject,
                                            PDAChromatogramFlag.Auto);
                        loc_result.IfFailedLogError("Failed to GetPDAChromatogramData.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        // The correction-wavelength chromatogram is integrated with the main
                        // peak-detection parameter and method time program, and null is passed for
                        // the data time program.
                        loc_result = CalcFuncWrapper.Calc_AutoPeakIntegration(
                                            paramHakeiParam,
                                            paramCalcBy,
                                            paramMethodTimeProgList,
                                            null,
                                            paramColPerfomParam,
                                            mRChromatogramObject,
                                            out loc_manualTable,
                                            out var loc_manualSliceDataTable);
                        loc_result.IfFailedLogError("Failed to Calc_AutoPeakIntegration.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        // The returned number indexes loc_manualTable directly; a negative value
                        // means no peak matched inside the window.
                        int loc_cRTPeakNo = 0;

                        //ＣＲＴテーブルよりピークテーブル情報を取得する一つ前のインデックスを取得
                        loc_cRTPeakNo = loc_manualTable.CalcDRE_GetPeakNoFromRT(
                                            paramCalcBy,
                                            peakRT,
                                            block1,
                                            block2,
                                            loc_startPos,
                                            loc_endPos);
                        // No matching peak in the correction-wavelength table inside the
                        // identification window; the peak is flagged and keeps its first-pass
                        // values.
                        if (loc_cRTPeakNo < 0)
                        {
                            pdaPeakTable.Table[i].peak_data.flag |= 0x04000040;
                            continue;
                        }

                        //自動
                        loc_peakArea = loc_manualTable.Table[loc_cRTPeakNo].area;
                        // Area and height are taken unscaled from the correction-wavelength peak;
                        // the absorbance ratio is applied to them at the end of the loop body.
                        loc_peakHeight = loc_manualTable.Table[loc_cRTPeakNo].height;
                    }
                    else
                    {
                        // In manual mode the wavelength and bandwidth come from the manual
                        // multi-CR data, and the matching peak is looked up in the table
                        // integrated once before the loop.
                        loc_correctSpcWavelngthCh = multiCRTableDataManual.Derivative.c_wave;
                        loc_correctSpcWavelngthWidth = multiCRTableDataManual.Derivative.bandwidth;

                        //ユーザ指定はスライス側でクロマトグラム作ってるからなにもしない。

                        int loc_cRTPeakNo = 0;
                        //ＣＲＴテーブルよりピークテーブル情報を取得する一つ前のインデックスを取得
                        loc_cRTPeakNo = loc_tmpPeakTable.CalcDRE_GetPeakNoFromRT(
                                            paramCalcBy,
                                            peakRT,
                                            block1,
                                            block2,
                                            loc_startPos,
                                            loc_endPos);
                        if (loc_cRTPeakNo < 0)
                        {
                            pdaPeakTable.Table[i].peak_data.flag |= 0x04000040;
                            continue;
                        }

                        // Both modes arrive at the shared steps below with an unscaled area and
                        // height and a correction wavelength and bandwidth.
                        loc_peakArea = loc_tmpPeakTable.Table[loc_cRTPeakNo].area;
                        loc_peakHeight = loc_tmpPeakTable.Table[loc_cRTPeakNo].height;
                    }

                    //ワークポイント初期化
                    loc_searchStartPos = 0;
                    // The range for picking the spectrum time comes from row i of the PDA table,
                    // which is why that table's rows must stay in peak order.
                    loc_searchEndPos = 0;

                    //スペクトルの強度が最大となる強度位置を設定できる
                    //ORACLEの飽和ピークを判定する。
                    loc_result = pdaPeakTable.CalcDRE_GetSearchTimeRange(
                                    i,
                                    out loc_searchStartPos,
                                    out loc_searchEndPos);
                    loc_result.IfFailedLogError("Failed to CalcDRE_GetSearchTimeRange.");
                    if (Tool.Failed(loc_result))
                    {
                        break;
                    }

                    // The chosen time comes from the Normal chromatogram inside the search range,
                    // based on the configured correction intensity; -1 means no time was found.
                    long loc_resultCorrectionSpcEndTime;
                    loc_result = chromatogram.CalcDRE_GetCorrectionSpectrumTime(
                                                            paramCorrectSpcIntensity,
                                                            peakRT,
                                                            loc_searchStartPos,
                                                            loc_searchEndPos,
                                                            out loc_resultCorrectionSpcEndTime);
                    loc_result.IfFailedLogError("Failed to CalcDRE_GetSearchTimeRange.");
                    if (Tool.Failed(loc_result))
                    {
                        break;
                    }

                    if (loc_resultCorrectionSpcEndTime == -1)
                    {
                        //自動
                        //ここには来ないはず
                        pdaPeakTable.Table[i].peak_data.flag |= 0x08000040;
                        continue;
                    }

                    //マニュアル・自動両方ここの部分
                    //指定範囲の吸光度と元のクロマのピークのを飽和補正後の吸光度を求める
                    double loc_absorbanceStart = 0.0;         // S点の吸光度
                    double loc_absorbanceEnd = 0.0;           // E点の吸光度

                    // The spectrum at the chosen time is taken either background-subtracted, using
                    // the peak's base times, or as a plain smoothed spectrum. Either way the same
                    // spectrum gives the start absorbance at the derivative wavelength and the end
                    // absorbance at the correction wavelength.
                    if (paramBackgroundCorrect == true)
                    {
                        // GetBaseTimes takes a one-based peak number, hence i + 1.
                        loc_result = pdaPeakTable.GetBaseTimes(i + 1, out var localRtS, out var localRtE);
                        loc_result.IfFailedLogError("Failed to GetBaseTimes");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        // The smoothing points are zero here when DRE smoothing is disabled,
                        // because of the earlier override.
                        var help = new UVSpecBgSubStuct(pdaRawDataObject);
                        help.RT = (int)loc_resultCorrectionSpcEndTime;
                        help.RtS = localRtS;
                        help.RtE = localRtE;
                        help.smxg_point = paramCorrectSpcSmPoints;
                        loc_result = help.GetBGSubtractedUVSpecData(out var tmpObject);
                        loc_result.IfFailedLogError("Failed to GetBGSubtractedUVSpecData.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        loc_result = tmpObject.SpectrumData.CalcDRE_GetSpectrumIntensity(
                                                                paramDerivativeWaveLength,
                                                                paramDerivativeWaveLengthWidth,
                                                                out loc_absorbanceStart);
                        loc_result.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        loc_result = tmpObject.SpectrumData.CalcDRE_GetSpectrumIntensity(
                                                                loc_correctSpcWavelngthCh,
                                                                loc_correctSpcWavelngthWidth,
                                                                out loc_absorbanceEnd);
                        loc_result.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }
                    }
                    else
                    {
                        // The plain spectrum uses the same smoothing points as the
                        // background-subtracted one, and 1 as the last argument, as in the
                        // automatic spectrum read.
                        loc_result = pdaRawDataObject.GetSpectrumWithWaveTable(
                                            out var tmpObject, (int)loc_resultCorrectionSpcEndTime,
                                            0, 0, 0, paramCorrectSpcSmPoints, 1);
                        loc_result.IfFailedLogError("Failed to GetSpectrumWithWaveTable.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        loc_result = tmpObject.SpectrumData.CalcDRE_GetSpectrumIntensity(
                                                                paramDerivativeWaveLength,
                                                                paramDerivativeWaveLengthWidth,
                                                                out loc_absorbanceStart);
                        loc_result.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }

                        loc_result = tmpObject.SpectrumData.CalcDRE_GetSpectrumIntensity(
                                                                loc_correctSpcWavelngthCh,
                                                                loc_correctSpcWavelngthWidth,
                                                                out loc_absorbanceEnd);
                        loc_result.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (Tool.Failed(loc_result))
                        {
                            break;
                        }
                    }

                    // A near-zero absorbance at the correction wavelength would make the ratio
                    // unbounded, so the peak is flagged and left uncorrected.
                    if (Math.Abs(loc_absorbanceEnd) < double.Epsilon)
                    {
                        //ノーマル 増設用
                        pdaPeakTable.Table[i].peak_data.flag |= 0x0C000040;
                        continue;
                    }

                    // The correction factor is the absorbance at the derivative wavelength divided
                    // by the absorbance at the correction wavelength, measured from the same
                    // spectrum. Example: 1.8 / 0.6 gives 3.0, so a correction-wavelength area of
                    // 1200 becomes 3600.
                    var loc_ratio = loc_absorbanceStart / loc_absorbanceEnd;

                    //≠　吸光度の比率はマイナスになっては駄目
                    if (loc_ratio < 0)
                    {
                        pdaPeakTable.Table[i].peak_data.flag |= 0x0C000040;
                        continue;
                    }

                    //マルチＣＲＳの飽和補正
                    pdaPeakTable.Table[i].peak_data.area = loc_peakArea * loc_ratio;
                    pdaPeakTable.Table[i].peak_data.height = loc_peakHeight * loc_ratio;
                    // The factor, correction wavelength and spectrum time are stored on the row,
                    // next to the rescaled area and height.
                    pdaPeakTable.Table[i].peak_data.saturate_correct_factor = loc_ratio;
                    pdaPeakTable.Table[i].peak_data.saturate_correct_wave = (int)loc_correctSpcWavelngthCh;
                    pdaPeakTable.Table[i].peak_data.saturate_correct_spc_time = (int)loc_resultCorrectionSpcEndTime;
                }
            }

            // Returns S_OK when every peak was handled. A peak skipped with a flag leaves the last
            // success in place, while a break returns the failing step's result.
            return loc_result;
        }

        /// <summary>
        /// DRE ピーク検索の為に使用するデータのポイントを取得する
        /// </summary>
        /// <param name="lTime">時間</param>
        /// <param name="lStartTime">開始時間</param>
        /// <param name="lInterval">インターバル</param>
        /// <param name="lTotalPoints">トータルポイント数</param>
        /// <returns></returns>
        private static long CalcDRE_GetChromTimeIndex(
                long lTime,
                long lStartTime, long lInterval, long lTotalPoints)
        {
            // A time before the start maps to point 0 and one past the end maps to the last point,
            // so callers always get an index they can read.
            long lIndex;

            // Rounds to the nearest point and clamps to the valid range, so a time outside the
            // chromatogram maps to its first or last point. Example: time 1250, start 0, interval
            // 100 gives 12.5 + 0.5 = 13; with 10 total points it becomes 9.
            lIndex = (long)(((lTime - lStartTime) / ((double)lInterval)) + 0.5);
            if (lIndex < 0)
            {
                lIndex = 0;
            }
            else if (lIndex >= lTotalPoints)
            {
                lIndex = lTotalPoints - 1;
            }

            return (lIndex);
        }

        /// <summary>
        /// ピーク同定用の時間範囲を取得する。
        /// </summary>
        private static IoModuleResult CalcDRE_GetIdentificationTimeRange(
                    Int16 nWBFlag,
                    Int16 nTargetWindow,
                    long lDefaultBand/*10.00単位*/,
                    long lPeakRT/*10.00単位*/,
                    out long lIdentificationStartTime/*10.00単位*/,
                    out long lIdentificationEndTime/*10.00単位*/)
        {
            // Both outputs are zero whenever the flag is invalid and an error is returned.
            lIdentificationStartTime = 0;
            lIdentificationEndTime = 0;

            // Flag 1 makes the window depend on retention time, and flag 2 uses a fixed half
            // width; any other value is rejected.
            if (nWBFlag == 1)
            {
                double dDiv = 1200;
                // The half window grows with retention time: a percentage of RT (divided by 100
                // twice) plus a fixed 1200. Example: RT 60000 with window 5 gives 60000 * 0.05 /
                // 100 + 1200 = 1230.
                long lHalfRange = (long)(((lPeakRT * (nTargetWindow / 100.0)) / 100.0) + dDiv);

                lIdentificationStartTime = lPeakRT - lHalfRange;
                lIdentificationEndTime = lPeakRT + lHalfRange;
            }
            else if (nWBFlag == 2)
            {
                // Example: a default band of 500 around an RT of 60000 gives a window from 59500
                // to 60500.
                long lHalfRange = lDefaultBand;

                lIdentificationStartTime = lPeakRT - lHalfRange;
                lIdentificationEndTime = lPeakRT + lHalfRange;
            }
            else
            {
                IoModuleLogger.Error($"Invalid argument. nWBFlag[{nWBFlag}]");
                return IoModuleResult.E_INVALIDARG;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 指定誘導体波長のスペクトルにおける最大強度から、指定した強度値以下のデータを探し、
        /// 誘導体波長を決定する。
        /// </summary>
        /// <param name="pUVSpec">スペクトル。</param>
        /// <param name="lCurrentWave">波長。</param>
        /// <param name="lCorrectWaveAutoInt">補正閾値。</param>
        /// <param name="nSearchDirection">探索方向。</param>
        /// <param name="lCorrectionWave">補正で加工された誘導体の波長。</param>
        /// <returns></returns>
        private static IoModuleResult CalcDRE_SpectrumToWavelength(
                                Gen.PDASpectrumObject pUVSpec,
                                long lCurrentWave,
                                long lCorrectWaveAutoInt,
                                Int16 nSearchDirection,
                                out long lCorrectionWave)
        {
            // The search starts at the spectrum element for lCurrentWave and moves in the chosen
            // direction until the intensity falls to the threshold.
            int nSearchCh;
            double dIdtWave;
            long lTmpIdtWav;

            // This element is both the starting point and the point of the below-threshold check
            // just after.
            nSearchCh = pUVSpec.GetWaveLengthTargetElement(((int)lCurrentWave));

            dIdtWave = -1;

            // -1 is the not-found value, and the caller responds to it by flagging the peak and
            // skipping it.
            lCorrectionWave = -1;

            // The threshold is multiplied by 1000 to match the spectrum intensity unit; if the
            // intensity at the starting wavelength is already below it, no wavelength is found and
            // -1 is returned with success.
            double lCorrectWaveAutoParam = (double)lCorrectWaveAutoInt * 1000/*スペクトル強度単位に合わせる*/;

            if (pUVSpec.SpectrumDataList[nSearchCh] < lCorrectWaveAutoParam)
            {
                //見つからない。
                return (IoModuleResult.S_OK);
            }

            if (nSearchDirection == 1)
            {
                // Walks toward shorter index from the starting channel and stops at the first
                // point at or below the threshold, then interpolates linearly between that point
                // and its neighbour. Wavelengths are stored in hundredths, so they are divided by
                // 100 and the result multiplied back, dropping the fraction.
                for (int i = nSearchCh; i > 0; --i)
                {
                    // The test compares the next point down with the threshold, so the search ends
                    // at element 1 at the latest and never reads index -1.
                    if ((pUVSpec.SpectrumDataList[i - 1] - lCorrectWaveAutoParam) <= 0)
                    {
                        double dTmpDatY1 = pUVSpec.SpectrumDataList[i - 1];
                        double dTmpDatY2 = pUVSpec.SpectrumDataList[i];

                        double dTmpWaveX1 = pUVSpec.WavelengthDataList[i - 1] / 100.0;
                        double dTmpWaveX2 = pUVSpec.WavelengthDataList[i] / 100.0;

                        // Example: threshold 500 between intensities 300 and 700 at 250.00 and
                        // 252.00 gives 251, stored as 25100.
                        lTmpIdtWav = (long)((((lCorrectWaveAutoParam - dTmpDatY1) / (dTmpDatY2 - dTmpDatY1)) * (dTmpWaveX2 - dTmpWaveX1)) + dTmpWaveX1);

                        // Multiplying by 100 returns to the stored wavelength unit, with the
                        // fractional part already dropped by the cast.
                        lTmpIdtWav = (lTmpIdtWav * 100);

                        dIdtWave = lTmpIdtWav;
                        lCorrectionWave = (long)dIdtWave;

                        break;
                    }
                }
            }
            else if (nSearchDirection == 0)
            {
                // Walks toward longer index; the interpolated value gets +1 before truncation, so
                // the result lands on the whole unit above the crossing point. If no point falls
                // below the threshold, -1 is returned with success.
                for (int l = nSearchCh;
                        l < ((Int16)pUVSpec.TotalPoints) - 1; l++)
                {
                    // Example: threshold 500 between intensities 700 at 252.00 and 300 at 254.00
                    // gives 0.5 * 2 + 252 + 1 = 254, stored as 25400.
                    if ((pUVSpec.SpectrumDataList[l + 1] - lCorrectWaveAutoParam) <= 0)
                    {
                        double dTmpDatY1 = pUVSpec.SpectrumDataList[l + 0];
                        double dTmpDatY2 = pUVSpec.SpectrumDataList[l + 1];
                        double dTmpWaveX1 = pUVSpec.WavelengthDataList[l + 0] / 100.0;
                        double dTmpWaveX2 = pUVSpec.WavelengthDataList[l + 1] / 100.0;

                        // The loop bound casts TotalPoints to Int16, and the caller sets
                        // TotalPoints from the spectrum's data count.
                        lTmpIdtWav = (long)((((lCorrectWaveAutoParam - dTmpDatY1) / (dTmpDatY2 - dTmpDatY1)) * (dTmpWaveX2 - dTmpWaveX1)) + dTmpWaveX1 + 1);

                        lTmpIdtWav = (lTmpIdtWav * 100);

                        dIdtWave = lTmpIdtWav;
                        lCorrectionWave = (long)dIdtWave;

                        //実際なることは殆どなさそう。不本意であるが少数点下一位以下は切り捨てて自然数に直すと。

                        break;
                    }
                }
            }
            else
            {
                // Only directions 0 and 1 are accepted.
                Trace.Assert(false, $"Invalid argument. SearchDirection[{nSearchDirection}].");
                // The out wavelength is already -1 here, so an invalid direction leaves no usable
                // wavelength as well as returning an error.
                return IoModuleResult.E_INVALIDARG;
            }

            // Success is also returned when no crossing was found; lCorrectionWave then stays -1
            // and the caller flags the peak without correcting it.
            return IoModuleResult.S_OK;
        }
    }
}
