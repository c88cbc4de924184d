/*
 * Corrects the area and height of saturated PDA peaks by measuring each peak again at a second,
 * less absorbing wavelength and scaling the result by a spectral intensity ratio.
 * PDADynamicRangeExtension first checks the channel's Multi-C.R settings, then walks the PDA peak
 * table once. For each peak above the saturation threshold it gets an identification time window,
 * a correction wavelength and a re-integrated area and height, then a spectrum time at which two
 * intensities are read. A nested serializer loads and saves the channel's peak-picking parameters
 * from a named stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using static Calvetix.LabSolutions.IO.LSSDataProc.NativeStructures;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;
using LSSCharType = System.Byte;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject : LssStgObject
    {
        public partial class Channel
        {
            #region メンバ変数
            /// <summary>
            /// Fixed margin in milliseconds that CalcDRE_GetIdentificationTimeRange adds to the
            /// percentage window on each side of the peak RT.
            /// </summary>
            private const double ALLOWABLE_ERROR = 1200.0;      // 許容誤差                 <単位：ms>

            // Stream名(key)と短縮Stream名(value)の対応
            private static readonly Dictionary<string, string> NewStreamNames = new Dictionary<string, string>()
            {
                { "Peak Picking Parameter", "PPP" },
                { "Time Program", "TP" },
                { "Time Program For Data", "TPFD" },
                { "Time Program2", "TP2" },
                { "Time Program For Data2", "TPD2" },
                { "Peak Table", "PT" },
                { "Slice Data", "SD" },
                { "PDA Deconvolution Result", "PDVR" },
                { "Time Program3", "TP3" },
                { "Time Program For Data3", "TPD3" },
            };

            /// <summary>
            /// Pairs each time-program stream name with a flag that is true only on the "For Data"
            /// names and with a peak-pick algorithm; the "Time Program3" names appear twice, so
            /// AI_LC and AI_LC_V2 share the same streams.
            /// </summary>
            private static readonly List<PeakPickTimeProgSerializerInfo> PeakPickTimeProgSerializerInfos = new List<PeakPickTimeProgSerializerInfo>()
            {
                new PeakPickTimeProgSerializerInfo("Time Program", false, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.Pac),
                new PeakPickTimeProgSerializerInfo("Time Program For Data", true, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.Pac),
                new PeakPickTimeProgSerializerInfo("Time Program2", false, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.iPreCFinder),
                new PeakPickTimeProgSerializerInfo("Time Program For Data2", true, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.iPreCFinder),
                new PeakPickTimeProgSerializerInfo("Time Program3", false, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.AI_LC),
                new PeakPickTimeProgSerializerInfo("Time Program For Data3", true, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.AI_LC),
                new PeakPickTimeProgSerializerInfo("Time Program3", false, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.AI_LC_V2),
                new PeakPickTimeProgSerializerInfo("Time Program For Data3", true, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.AI_LC_V2),
            };
            #endregion

            #region 関数

            /// <summary>
            /// PDADynamicRangeExtensionを行う
            /// </summary>
            /// <returns>処理結果</returns>
            public IoModuleResult PDADynamicRangeExtension()
            {
                // Starts as S_OK, so every early exit for a channel this processing does not apply
                // to reports success without touching any peak.
                IoModuleResult ioModuleResult = IoModuleResult.S_OK;
                    
                // Non-PDA detectors are left unchanged.
                if (!Detector.IsPDA)
                {
                    return ioModuleResult;
                }

                short nChannelNo = (short)this.No;
                if (nChannelNo == 17) //WLCh
                {
                    nChannelNo = 0;
                }

                // Channel 17 ends here with success and no peak is changed.
                if (this.No == 17)
                {
                    return ioModuleResult;
                }

                // Multi-C.R Table Dataを取得
                PDAMultiCRTableData stMultiCRTableData;
                // Reads this channel's Multi-C.R settings; a null table means the channel has
                // none, and the method returns S_OK.
                this.LSSDataProc.GetMultiCRTableDatabyChannelNumber(nChannelNo, out stMultiCRTableData);

                if (stMultiCRTableData == null)
                {
                    return ioModuleResult;
                }

                // Only derivative-type tables go on to dynamic range extension; every other type
                // returns here.
                if (stMultiCRTableData.Type != (short)PDAMultiCRType.Derivative)
                {
                    return ioModuleResult;    //ガウシアン処理はここでトレース終了
                }

                bool bChkDynamicRangeExt = stMultiCRTableData.ChkDynamicRangeExt;
                double dSaturateThresholdValue = stMultiCRTableData.SaturateThresholdValue;
                bool bCorrectWaveAuto = stMultiCRTableData.CorrectWaveAuto;
                short nCorrectWaveManuCh = stMultiCRTableData.CorrectWaveManuCh;
                // Threshold setting for choosing the correction wavelength automatically;
                // CalcDRE_SpectrumToWavelength multiplies it by 1000 before comparing it with
                // spectrum intensities.
                long lCorrectWaveAutoInt = stMultiCRTableData.correct_wave_opt;
                // Passed to CalcDRE_GetCorrectionSpectrumTime to choose the time at which the
                // correction spectrum is read.
                long lCorrectInt = stMultiCRTableData.CorrectSpcIntensity;
                short nSmxgPoint = stMultiCRTableData.CorrectSpcSmoothpoints;

                //外部から指定された平滑化点数
                if (EnableDRESmoothingPoints == false)
                {
                    // EnableDRESmoothingPointsがfalseの場合は平滑化処理を実行しない（0ポイント移動平均）
                    nSmxgPoint = 0;
                }

                // Chooses between the Longer and Shorter search in CalcDRE_SpectrumToWavelength;
                // any other value makes that call fail with E_INVALIDARG.
                short nWaveDirection = stMultiCRTableData.DREWaveSearchDirection;
                bool bBgCorrect = stMultiCRTableData.BackgroundCorrection;

                // 微分パラメータ
                long lDerivativeWave = stMultiCRTableData.Derivative.c_wave;
                // The derivative wavelength and bandwidth give the numerator of the correction
                // factor and, in auto mode, the start of the wavelength search.
                long lDerivativeBandWidth = stMultiCRTableData.Derivative.bandwidth;

                // ダイナミックレンジエクステンションに変更なしの場合は処理を終了する
                if (bChkDynamicRangeExt == false)
                {
                    // Dynamic range extension is switched off, so the peak table keeps its
                    // existing values, including its flags.
                    return ioModuleResult;
                }

                // PDARawDataObject           
                LSSDataProc.LSSDataProcObject.Detector stDetector = this.Detector;
                // The raw-data object is looked up by its full type name; the as-cast gives null
                // if the stored object is of another type.
                PDARawDataObject pdaRawDataObj = stDetector.LSSDataProc._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject") as PDARawDataObject;

                // クロマトデータを取得
                LSSChromatogramObject objChrom;
                // This channel's own chromatogram is used to test saturation at each peak RT and
                // to choose the correction spectrum time.
                ioModuleResult = pdaRawDataObj.GetPDAChromatogramData(out objChrom, nChannelNo, PDAChromatogramBranchType.Normal, PDAChromatogramFlag.Auto);
                ioModuleResult.IfFailedLogError("Failed to GetPDAChromatogramData.");
                if (ioModuleResult.Failed())
                {
                    return ioModuleResult;
                }

                //ピークトップのレンジ
                LSSPeakTable stPeakTable = null;

                // 3D Single-C.R and 3D SWAI 
                if (!bCorrectWaveAuto)   //手動の場合
                {
                    //手動指定波長チャンネルを取得
                    if (nCorrectWaveManuCh < (short)PDAAnalyChAll.Extract1 || nCorrectWaveManuCh > (short)PDAAnalyChAll.Extract16)
                    {
                        // A manual channel outside Extract1..Extract16 stops the method before the
                        // loop, so no peak in the table is reset or changed.
                        IoModuleLogger.Error(string.Format("Invalid argument. CorrectWaveManuCh[{0}]", nCorrectWaveManuCh));
                        ioModuleResult = IoModuleResult.E_INVALIDARG;
                        return ioModuleResult;
                    }

                    //手動指定波長チャンネルのクロマトデータ取得
                    LSSChromatogramObject chromObj;
                    // Chromatogram of the manually chosen wavelength channel, which is integrated
                    // once below.
                    ioModuleResult = pdaRawDataObj.GetPDAChromatogramData(out chromObj, nCorrectWaveManuCh, PDAChromatogramBranchType.Normal, PDAChromatogramFlag.Auto);
                    ioModuleResult.IfFailedLogError("Failed to GetPDAChromatogramData.");
                    if (ioModuleResult.Failed())
                    {
                        return ioModuleResult;
                    }

                    // 手動指定波長チャンネルのPeak検出パラメータ
                    LSSSliceDataTable sliceData;
                    // The manual channel's own peak parameters and time programs are used, so its
                    // peaks are picked as that channel would pick them.
                    LSSDataProcObject.Channel manualChannel = this.Detector.GetChannel(nCorrectWaveManuCh, false);
                    TimeProgList timeProgList = manualChannel.GetTimeProgList(false, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.Auto);
                    TimeProgList timeProgListForData = manualChannel.GetTimeProgList(true, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.Auto);

                    // Runs once before the loop; in manual mode, every saturated peak looks up its
                    // match in this single stPeakTable.
                    ioModuleResult = CalcFuncWrapper.Calc_AutoPeakIntegration(manualChannel.HakeiParam
                                                            , Detector.QuantitationParam.CalcBy // (short)1:面積
                                                            , timeProgList
                                                            , timeProgListForData                // 既存ピークトレースと新規ピークトレースの切替
                                                            , Detector.ColPerformParam
                                                            , chromObj
                                                            , out stPeakTable
                                                            , out sliceData);
                    ioModuleResult.IfFailedLogError("Failed to Calc_AutoPeakIntegration.");
                    if (ioModuleResult.Failed())
                    {
                        return ioModuleResult;
                    }
                }

                // PDA Peak Table データを1レコードごとにチェック
                for (int i = 0; i < this.PDAPeakTable.Table.Count(); i++)
                {
                    // Retention time, start and end of the PDA peak; together with the
                    // identification window they select the matching peak in the correction
                    // chromatogram.
                    int lPeakRT = this.PDAPeakTable.Table[i].peak_data.rt;
                    int lPeakStart = this.PDAPeakTable.Table[i].peak_data.t1;
                    int lPeakEnd = this.PDAPeakTable.Table[i].peak_data.t2;

                    // flag 初期化
                    this.PDAPeakTable.Table[i].peak_data.ResetDREParams();

                    // 現在時刻のクロマトデータ(mV)を取得 ピークのRTでサンプリングしたクロマトデータから判定する
                    long lIndex = CalcDRE_GetChromTimeIndex(lPeakRT, objChrom.StartRT, objChrom.Interval, objChrom.TotalPoints);

                    // Chromatogram values are divided by 1000 before the comparison, so a value of
                    // 2500000 becomes 2500 and is processed against a threshold of 2000, while
                    // 1800000 (1800) is skipped.
                    if (objChrom.ChromList[(int)lIndex] / 1000.0 <= dSaturateThresholdValue)
                    {
                        // 飽和閾値以下のピークは補正対象外
                        continue;
                    }

                    // ダイナミックレンジエクステンション対象フラグを設定
                    this.PDAPeakTable.Table[i].peak_data.flag |= (int)AnalChromProcPeakFlag.DynamicRangeExtension;

                    // Both bounds are filled by CalcDRE_GetIdentificationTimeRange; an invalid
                    // WbFlag fails there and ends the loop.
                    long lTimeRangeS = 0;
                    long lTimeRangeE = 0;
                    ioModuleResult = CalcDRE_GetIdentificationTimeRange(Detector.QuantitationParam.WbFlag,
                                                               Detector.QuantitationParam.TargWindow,
                                                               Detector.QuantitationParam.DefaultBand,
                                                               lPeakRT,
                                                               out lTimeRangeS,
                                                               out lTimeRangeE);
                    ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetIdentificationTimeRange.");
                    if (ioModuleResult.Failed())
                    {
                        // Any failure inside the loop breaks out and the failed result is
                        // returned; peaks already handled keep their new values and later peaks
                        // are not reset.
                        break;
                    }

                    // 再びPICを行い、対象ピークのレンジ内のピークNoを取得する。
                    // この際、Calibration、Identification、Quanitationは行わないが（PDA Peak Tableを新規に作成する必要はない）、
                    // 新規にクロマトグラムデータからPeakを検出する。

                    long lCorrectionWave = 0;
                    // Assigned in both branches below: from the derivative bandwidth in auto mode,
                    // and from the manual channel's table in manual mode.
                    long lCorrectionBandWidth;

                    double fDRE_TgtArea = 0.0;
                    double fDRE_TgtHeight = 0.0;

                    // Auto mode looks for the correction wavelength in the spectrum taken at this
                    // peak's RT and re-integrates a new chromatogram for every saturated peak.
                    if (bCorrectWaveAuto)   //自動波長決定
                    {
                        lCorrectionBandWidth = lDerivativeBandWidth;
                        LSSSliceDataTable tempSliceData;

                        // 最大波長のクロマトデータを取得
                        PDASpectrumObject chromObj;
                        // Takes the spectrum at the peak RT; the wavelength search below needs the
                        // full spectrum lists.
                        ioModuleResult = pdaRawDataObj.GetPDASpectrumWithAdvancedSetting(out chromObj, lPeakRT, 0, 0, 0, 0, 1); // D085追加、二次元の時だけ最大波長が表示されていた為、スペクトル部分を取得する設定に変更と同時に、取得箇所の変更
                        ioModuleResult.IfFailedLogError("Failed to GetPDASpectrum.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }
                        if (ioModuleResult.Succeeded())
                        {
                            // Summary fields are filled from the spectrum lists: the point count,
                            // the first and last wavelengths as the range, and the maximum and
                            // minimum intensity.
                            chromObj.RT = lPeakRT;
                            chromObj.TotalPoints = (uint)chromObj.SpectrumDataList.Count;
                            chromObj.SpecType = 1;

                            // Get max wavelength from wave length list
                            chromObj.StartWave = chromObj.WavelengthDataList.First();
                            chromObj.EndWave = chromObj.WavelengthDataList.Last();
                            chromObj.MaxInt = chromObj.SpectrumDataList.Max();
                            chromObj.MinInt = chromObj.SpectrumDataList.Min();
                        }

                        // 相関波長取得
                        ioModuleResult = CalcDRE_SpectrumToWavelength(chromObj,
                            lDerivativeWave,
                            lCorrectWaveAutoInt,
                            nWaveDirection,
                            out lCorrectionWave);

                        // lCorrectionWave comes back as -1 when the intensity at the derivative
                        // wavelength is already below the threshold, or when no crossing of the
                        // threshold is found in the search direction.
                        ioModuleResult.IfFailedLogError("Failed to CalcDRE_SpectrumToWavelength.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }

                        // 次の波長が見つからなかった場合
                        if (lCorrectionWave < 0)
                        {
                            // フラグを更新して処理をスキップ
                            this.PDAPeakTable.Table[i].peak_data.flag |= (int)AnalChromProcPeakFlag.NoCorrectSPC;
                            continue;
                        }

                        // 2ch目の微分条件取得
                        PDAMultiCRTableData stMultiCRTableData2 = new PDAMultiCRTableData();
                        // Builds a derivative table that keeps this channel's bandwidth and Ratio
                        // but replaces the center wavelength with the correction wavelength.
                        stMultiCRTableData2.Type = 0;
                        // The derivative settings are read, edited and assigned back, so the new
                        // wavelength and bandwidth end up in stMultiCRTableData2.
                        PDADerivativeData pdaDerFactor2 = stMultiCRTableData2.Derivative;
                        pdaDerFactor2.c_wave = (int)lCorrectionWave;
                        pdaDerFactor2.bandwidth = stMultiCRTableData.Derivative.bandwidth;
                        stMultiCRTableData2.Derivative = pdaDerFactor2;
                        stMultiCRTableData2.Ratio = stMultiCRTableData.Ratio;

                        LSSChromatogramObject chromObj2;
                        // Chromatogram at the correction wavelength, where the peak should no
                        // longer be saturated.
                        ioModuleResult = pdaRawDataObj.GePDAChromatoWithZeroDet(stMultiCRTableData2, out chromObj2, PDAChromatogramFlag.Auto);
                        ioModuleResult.IfFailedLogError("Failed to GetPDAChromatogramData.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }

                        // Unlike the manual branch, this integration uses this channel's own
                        // parameters and passes no for-data time program.
                        TimeProgList timeProgList = this.GetTimeProgList(false, Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.Auto);
                        ioModuleResult = CalcFuncWrapper.Calc_AutoPeakIntegration(this.HakeiParam
                                                                            , Detector.QuantitationParam.CalcBy // (short)1:面積
                                                                            , timeProgList
                                                                            , null                // 既存ピークトレースと新規ピークトレースの切替
                                                                            , Detector.ColPerformParam
                                                                            , chromObj2
                                                                            , out stPeakTable
                                                                            , out tempSliceData);
                        ioModuleResult.IfFailedLogError("Failed to Calc_AutoPeakIntegration.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }

                        int nTargetPeakNo = 0;
                        // Looks for the peak in the new table that matches this RT within the peak
                        // bounds and the identification window; a negative number means there is
                        // no single match.
                        nTargetPeakNo = stPeakTable.CalcDRE_GetPeakNoFromRT(Detector.QuantitationParam.CalcBy, lPeakRT, lPeakStart, lPeakEnd, lTimeRangeS, lTimeRangeE);
                        // 対象ピークを特定できなかった場合
                        if (nTargetPeakNo < 0)
                        {
                            // フラグを更新して処理をスキップ
                            this.PDAPeakTable.Table[i].peak_data.flag |= ((int)AnalChromProcPeakFlag.NoCorrectSPC | (int)AnalChromProcPeakFlag.OverlappedByMultiPeak);
                            continue;
                        }

                        // ch2クロマトでの上書きされたピーク面積・高さ
                        fDRE_TgtArea = stPeakTable.Table[nTargetPeakNo].area;
                        fDRE_TgtHeight = stPeakTable.Table[nTargetPeakNo].height;
                    }
                    else    // 手動波長決定
                    {
                        Calvetix.LabSolutions.IO.Generic.Param.PDA.PDAMultiCRTableData stMultiCRTableDataDRE;
                        // In manual mode the correction wavelength and bandwidth come from the
                        // manual channel's own Multi-C.R table.
                        this.LSSDataProc.GetMultiCRTableDatabyChannelNumber(nCorrectWaveManuCh, out stMultiCRTableDataDRE);

                        lCorrectionWave = stMultiCRTableDataDRE.Derivative.c_wave;
                        lCorrectionBandWidth = stMultiCRTableDataDRE.Derivative.bandwidth;

                        // 対象Peakの特定
                        int nTargetPeakNo = 0;
                        // Matches against the table built once before the loop from the manual
                        // channel's chromatogram.
                        nTargetPeakNo = stPeakTable.CalcDRE_GetPeakNoFromRT(Detector.QuantitationParam.CalcBy, lPeakRT, lPeakStart, lPeakEnd, lTimeRangeS, lTimeRangeE);

                        // 対象ピークを特定できなかった場合
                        if (nTargetPeakNo < 0)
                        {
                            // フラグを更新して処理をスキップ
                            this.PDAPeakTable.Table[i].peak_data.flag |= (int)AnalChromProcPeakFlag.NoCorrectSPC | (int)AnalChromProcPeakFlag.OverlappedByMultiPeak;
                            continue;
                        }

                        // ch2クロマトでの上書きされたピーク面積・高さ
                        fDRE_TgtArea = stPeakTable.Table[nTargetPeakNo].area;
                        fDRE_TgtHeight = stPeakTable.Table[nTargetPeakNo].height;
                    }

                    //ピークトップのRTの取得
                    long DRE_TREnd = 0;
                    // The search range comes from the PDA peak table for peak i and limits where
                    // the correction spectrum time may be chosen.
                    long DRE_TRStart = 0;
                    long lDreSpcTime = 0;

                    // The ratio of the intensity at the derivative wavelength to the intensity at
                    // the correction wavelength, read from the same spectrum.
                    double DRE_CorrFactor = 0.0;

                    // DRE_TRStartとDRE_TREndの取得
                    ioModuleResult = this.PDAPeakTable.CalcDRE_GetSearchTimeRange(i, out DRE_TRStart, out DRE_TREnd);
                    ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetSearchTimeRange.");
                    if (ioModuleResult.Failed())
                    {
                        break;
                    }

                    // クロマトグラムRTから値を取得
                    ioModuleResult = objChrom.CalcDRE_GetCorrectionSpectrumTime(lCorrectInt, lPeakRT, DRE_TRStart, DRE_TREnd, out lDreSpcTime);
                    ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetSearchTimeRange.");
                    if (ioModuleResult.Failed())
                    {
                        break;
                    }

                    // The sentinel means no suitable spectrum time was found; the peak is flagged
                    // as FailedToOptimizeRT and left uncorrected.
                    if (lDreSpcTime == (long)AnalChromProcCalcurate.PDA_CHROM_SE_NOTPK)
                    {
                        this.PDAPeakTable.Table[i].peak_data.flag |= (int)AnalChromProcPeakFlag.NoCorrectSPC | (int)AnalChromProcPeakFlag.FailedToOptimizeRT;
                        continue;
                    }

                    // ピークトップ時刻で引いたスペクトルIntensityを取得
                    double dIntensity = 0.0;
                    // Intensity at the correction wavelength; it is the denominator of
                    // DRE_CorrFactor.
                    double dIntensity_target_lambdaint = 0.0;

                    // 平滑化を避けるのにバックグラウンド補正をする
                    if (bBgCorrect)
                    {
                        // The background-corrected path subtracts a background spectrum taken from
                        // the peak's base times before reading the two intensities.
                        int tStart = 0;
                        int tEnd = 0;

                        // Passes i + 1, so this call takes a peak number one above the loop index.
                        ioModuleResult = this.PDAPeakTable.GetBaseTimes(i + 1, out tStart, out tEnd);
                        ioModuleResult.IfFailedLogError("Failed to GetBaseTimes");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }

                        // The background subtraction is set up with the spectrum time, the peak
                        // base times and the smoothing points chosen above.
                        var UVBg = new UVSpecBgSubStuct(pdaRawDataObj, this.Detector.LSSDataProc);
                        UVBg.RT = (int)lDreSpcTime;
                        UVBg.RtS = tStart;
                        UVBg.RtE = tEnd;
                        UVBg.smxg_point = nSmxgPoint;

                        
                        PDASpectrumObject pUVSpectrum;
                        ioModuleResult = UVBg.GetBGSubtractedUVSpecData(out pUVSpectrum);        
                        ioModuleResult.IfFailedLogError("Failed to GetBGSubtractedUVSpecData.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }

                        // Both intensities are read from the same subtracted spectrum, so the
                        // ratio compares the two wavelengths at one moment.
                        ioModuleResult = pUVSpectrum.SpectrumData.CalcDRE_GetSpectrumIntensity(lDerivativeWave, lDerivativeBandWidth, out dIntensity);
                        ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }

                        // Uses the correction bandwidth, which in manual mode can differ from the
                        // derivative bandwidth.
                        ioModuleResult = pUVSpectrum.SpectrumData.CalcDRE_GetSpectrumIntensity(lCorrectionWave, lCorrectionBandWidth, out dIntensity_target_lambdaint);
                        ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }
                    }
                    else
                    {
                        // ここで微分波長のIntensity取得
                        PDASpectrumObject spc;
                        // Without background correction the spectrum is taken directly at the
                        // chosen time, smoothed with nSmxgPoint points (0 when DRE smoothing is
                        // disabled).
                        ioModuleResult = pdaRawDataObj.GetSpectrumWithWaveTable(out spc, (int)lDreSpcTime, 0, 0, 0, nSmxgPoint, 1);
                        ioModuleResult.IfFailedLogError("Failed to GetSpectrumWithWaveTable.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }


                        // 内部微分処理にかけられる前のIntensity
                        ioModuleResult = spc.SpectrumData.CalcDRE_GetSpectrumIntensity(lDerivativeWave, lDerivativeBandWidth, out dIntensity);
                        ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }


                        ioModuleResult = spc.SpectrumData.CalcDRE_GetSpectrumIntensity(lCorrectionWave, lCorrectionBandWidth, out dIntensity_target_lambdaint);
                        ioModuleResult.IfFailedLogError("Failed to CalcDRE_GetSpectrumIntensity.");
                        if (ioModuleResult.Failed())
                        {
                            break;
                        }
                    }

                    // ここで除算によるゼロ除算の防止
                    if (Math.Abs(dIntensity_target_lambdaint) < Double.Epsilon) 
                    {

                        this.PDAPeakTable.Table[i].peak_data.flag |= (int)AnalChromProcPeakFlag.NoCorrectSPC | (int)AnalChromProcPeakFlag.SpecBeyond;
                        continue;
                    }

                    // Example: a derivative-wavelength intensity of 2000000 and a
                    // correction-wavelength intensity of 400000 give a factor of 5, so a target
                    // area of 1000 becomes 5000.
                    DRE_CorrFactor = dIntensity / dIntensity_target_lambdaint;
                    // フラグを更新して処理をスキップ
                    if (DRE_CorrFactor < 0)    
                    {
                        // A negative ratio means the two intensities have opposite signs; such
                        // peaks are flagged SpecBeyond and keep their original area and height.
                        this.PDAPeakTable.Table[i].peak_data.flag |= (int)AnalChromProcPeakFlag.NoCorrectSPC | (int)AnalChromProcPeakFlag.SpecBeyond;
                        continue;
                    }

                    // Peakエリア計算
                    this.PDAPeakTable.Table[i].peak_data.area = fDRE_TgtArea * DRE_CorrFactor;
                    this.PDAPeakTable.Table[i].peak_data.height = fDRE_TgtHeight * DRE_CorrFactor;
                    // The factor, wavelength and spectrum time are stored with the peak so that
                    // the corrected values can be traced back.
                    this.PDAPeakTable.Table[i].peak_data.saturate_correct_factor = DRE_CorrFactor;
                    this.PDAPeakTable.Table[i].peak_data.saturate_correct_wave = (int)lCorrectionWave;
                    this.PDAPeakTable.Table[i].peak_data.saturate_correct_spc_time = (int)lDreSpcTime;
                }
                // Returns S_OK after a full pass, or the result of the step that broke the loop.
                return ioModuleResult;
            }

            /// <summary>
            /// 指定時刻からクロマトデータの配列番号を取得する
            /// </summary>
            /// <param name="lTime">指定時刻</param>
            /// <param name="lStartTime">クロマトデータの先頭時刻</param>
            /// <param name="lInterval">時間間隔</param>
            /// <param name="lTotalPoints">サンプリング点数</param>
            /// <returns></returns>
            private long CalcDRE_GetChromTimeIndex(long lTime, long lStartTime, long lInterval, long lTotalPoints)
            {
                // Adding 0.5 rounds to the nearest sample; for example, time 1050 with start 0 and
                // interval 100 gives 10.5 + 0.5, which becomes index 11.
                long lIndex = (long)((lTime - lStartTime) / (double)lInterval + 0.5);

                // 配列番号が最小値より小さい(RangeOverflowExceptionの回避)
                if (lIndex < 0)
                {
                    // A time before the first sample maps to index 0.
                    lIndex = 0;
                }
                // 配列番号が最大値より大きい(IndexOutOfRangeExceptionの回避)
                else if (lIndex >= lTotalPoints)
                {
                    // A time past the last sample maps to the last index; a TotalPoints of zero
                    // would give -1 here.
                    lIndex = lTotalPoints - 1;
                }

                return lIndex;
            }

            /// <summary>   ピーク情報から調査波長を特定するために、クロマトデータから最大波長を検出する時刻範囲を取得する
            /// </summary>
            /// <param name="nWBFlag">WBFlag  1-幅＊％で設定 2-デフォルト幅で設定</param>
            /// <param name="nTargetWindow">ターゲットWindow（幅％）</param>
            /// <param name="lDefaultBand">デフォルト波長幅（時間）</param>
            /// <param name="lPeakRT">ピークRT</param>
            /// <param name="lIdentificationStartTime">Out：開始RT</param>
            /// <param name="lIdentificationEndTime">Out：終了RT</param>
            /// <returns></returns>
            private IoModuleResult CalcDRE_GetIdentificationTimeRange(
                short nWBFlag,
                short nTargetWindow,
                long lDefaultBand,
                long lPeakRT,
                out long lIdentificationStartTime,
                out long lIdentificationEndTime)
            {
                // Both outputs are zero when the flag is invalid.
                lIdentificationStartTime = 0;
                lIdentificationEndTime = 0;

                // １の場合はターゲットWindow（幅％）から探索時刻範囲を求める
                if (nWBFlag == 1)
                {
                    double threshold = ALLOWABLE_ERROR;     // <単位：ms>

                    // The window is RT times the percentage, divided by 100 once more, plus the
                    // fixed margin; for RT 60000 ms and a window of 5 this gives 30 + 1200 = 1230,
                    // so the range is 58770 to 61230.
                    long window = (long)(lPeakRT * (nTargetWindow / 100.0) / 100.0 + threshold);
                    lIdentificationStartTime = lPeakRT - window;
                    lIdentificationEndTime = lPeakRT + window;
                }
                // ２の場合はデフォルト幅とする
                else if (nWBFlag == 2)
                {
                    //D084四ではマイナスになる可能性が有る為、lDefaultBand lは符号付き型に変更
                    long lDefaultBandHarf = lDefaultBand;
                    // The default band is applied in full on each side; RT 60000 with a band of
                    // 3000 gives 57000 to 63000, and a negative band gives a start later than the
                    // end.
                    lIdentificationStartTime = lPeakRT - lDefaultBandHarf;
                    lIdentificationEndTime = lPeakRT + lDefaultBandHarf;
                }
                else
                {
                    // Only 1 and 2 are accepted; the caller breaks its peak loop on this result.
                    IoModuleLogger.Error(string.Format("Invalid argument. nWBFlag[{0}]", nWBFlag));
                    return IoModuleResult.E_INVALIDARG;
                }

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// RT時のSpectrum取得(すべての３D解析では実施)
            /// </summary>
            /// <param name="pUVSpec">UVスペクトルデータ</param>
            /// <param name="lCurrentWave">現在の求めている最大吸収波長</param>
            /// <param name="lCorrectWaveAutoInt">最大波長決定スペクトル強度設定値</param>
            /// <param name="nSearchDirection">最大吸収波長の次の極大波長を検索する方向を示す 0-長波長方向 1-短波長方向 </param>
            /// <param name="lCorrectionWave">Out：次吸収波長</param>
            /// <returns></returns>
            private IoModuleResult CalcDRE_SpectrumToWavelength(
                PDASpectrumObject pUVSpec,
                long lCurrentWave,
                long lCorrectWaveAutoInt,
                short nSearchDirection,
                out long lCorrectionWave)
            {
                // Index of the spectrum point used for the derivative wavelength; the search
                // starts from this point.
                int nCurrent = pUVSpec.GetWaveLengthTargetElement((int)lCurrentWave);
                long lResultWaveSlope = -1;
                long lResultWaveBase = -1;
                lCorrectionWave = -1;
                // The threshold is scaled by 1000, so a setting of 50 is compared as 50000.
                double dWaveInt = lCorrectWaveAutoInt * 1000;

                // If the derivative wavelength itself is below the threshold, the method returns
                // success with lCorrectionWave at -1 and the caller flags the peak NoCorrectSPC.
                if (pUVSpec.SpectrumDataList[nCurrent] < dWaveInt)
                {
                    return IoModuleResult.S_OK;
                }
                if (nSearchDirection == (short)PDAWaveDirection.Longer)
                {
                    // The search walks toward higher indices and stops at the first next point at
                    // or below the threshold; if none is found, the result stays -1.
                    for (int i = nCurrent; i < pUVSpec.TotalPoints - 1; i++)
                    {
                        if (pUVSpec.SpectrumDataList[i + 1] - dWaveInt <= 0.0)
                        {
                            double dBaseInt = pUVSpec.SpectrumDataList[i];
                            double dSlopeInt = pUVSpec.SpectrumDataList[i + 1];
                            double dBaseWave = (double)pUVSpec.WavelengthDataList[i] / 100;
                            double dSlopeWave = (double)pUVSpec.WavelengthDataList[i + 1] / 100;

                            // Wavelengths are stored in hundredths; for a threshold of 50000, a
                            // base of 80000 at 25000 and a slope of 40000 at 25200, the fraction
                            // is 0.75, so 0.75*2 + 250 + 1 = 252.5, truncated to 252, gives 25200.
                            lResultWaveSlope = (long)(((dWaveInt - dBaseInt) / (dSlopeInt - dBaseInt)) * (dSlopeWave - dBaseWave) + dBaseWave + 1.0) * 100; // 大きい方へと補正するため、切り上げしている
                            lCorrectionWave = lResultWaveSlope;
                            break;
                        }
                    }
                } else if (nSearchDirection == (short)PDAWaveDirection.Shorter)
                {
                    // The search walks toward lower indices, comparing each previous point with
                    // the threshold, and stops at index 1.
                    for (int i = nCurrent; i > 0; i--)
                    {
                        if (pUVSpec.SpectrumDataList[i - 1] - dWaveInt <= 0.0)
                        {
                            double dBaseInt = pUVSpec.SpectrumDataList[i - 1];
                            double dSlopeInt = pUVSpec.SpectrumDataList[i];
                            double dBaseWave = (double)pUVSpec.WavelengthDataList[i - 1] / 100;
                            double dSlopeWave = (double)pUVSpec.WavelengthDataList[i] / 100;

                            // No +1 is added here, so the crossing is truncated downward; for a
                            // base of 40000 at 24800 and a slope of 80000 at 25000, the fraction
                            // is 0.25, giving 248.5, which becomes 24800.
                            lResultWaveBase = (long)(((dWaveInt - dBaseInt) / (dSlopeInt - dBaseInt)) * (dSlopeWave - dBaseWave) + (double)dBaseWave) * 100;
                            lCorrectionWave = lResultWaveBase;
                            break;
                        }
                    }
                }
                else
                {
                    // Reports an assertion failure and then returns E_INVALIDARG, which the caller
                    // turns into a break.
                    Trace.Assert(false, string.Format("Invalid argument. SearchDirection[{0}].", nSearchDirection));
                    return IoModuleResult.E_INVALIDARG;
                }

                return IoModuleResult.S_OK;
            }

            #endregion

            private partial class PeakPickParamSerializer : StreamSerializerBase
            {
                private const int WidthAtHalfHeightInit = 20;
                private const int WidthAtHalfHeightMin = 5;
                private const int WidthAtHalfHeightMax = 99;
                private const int BaselineFollowingDegreeInit = 1;
                private const int BaselineFollowingDegreeMin = 1;
                private const int BaselineFollowingDegreeMax = 10000;
                private const float LSS_HAKEI_PARAM_NRLEVEL_DEFAULT = 5f;
                private const float LSS_HAKEI_PARAM_WIDTHMIN_DEFAULT = 1f;
                private const float LSS_HAKEI_PARAM_BASEADJLEVEL_DEFAULT = 5f;
                private const float LSS_HAKEI_PARAM_BASEMAXLENGTH_DEFAULT = 1f;
                private const float LSS_HAKEI_PARAM_WIDTHMAX_DEFAULT = 30f;
                private const float LSS_HAKEI_PARAM_MINVBRATIO_DEFAULT = 1f;
                private const float LSS_HAKEI_PARAM_NRLEVELSHOULDER_DEFAULT = 3f;
                private const float LSS_HAKEI_PARAM_MINSHOULDERRATIO_DEFAULT = 1f;
                private const float LSS_HAKEI_PARAM_MINDEPTHRATIO_DEFAULT = 1f;
                private const float LSS_HAKEI_PARAM_WIDTH_DEFAULT = 3f;
                private const float LSS_HAKEI_PARAM_SLOPE_DEFAULT = 1000f;

                /// <summary>
                /// Initializes the parameters in the constructor, so HakeiParam holds default
                /// values before Load runs.
                /// </summary>
                public PeakPickParamSerializer(LSSDataProcObject.Channel detectorChannel, string streamName)
                    : base(detectorChannel, streamName)
                {
                    InitializePeakPickParam();
                }

                /// <summary>
                /// The parameter object that Load fills from the stream and Save writes back.
                /// </summary>
                public HakeiParam HakeiParam { get; set; }

                /// <summary>
                /// ピーク検出パラメータを読み込む
                /// </summary>
                public override void Load(bool isSelfDataProc)
                {
                    // Load reads the stream at most once per instance; later calls keep the values
                    // already in memory, including edits.
                    if (IsLoaded)
                    {
                        return;
                    }

                    // The stream is looked up under both its new and old names, so data stored
                    // under either name can be read.
                    using (var streamWrapper = DetectorChannel.OpenStreamForLoading(true, NewStreamName, OldStreamName))
                    {
                        // Reset to defaults before reading, so values left from an earlier state
                        // do not mix into the loaded ones.
                        InitializePeakPickParam();
                        if (streamWrapper.IsOpened)
                        {
                            // These fields are set on the freshly initialized parameters before
                            // the stream is read into the same object.
                            HakeiParam.PeakPickAlgorithm = Calvetix.LabSolutions.IO.Generic.PeakPickAlgorithms.Pac;
                            HakeiParam.TailingOff = 0;
                            HakeiParam.BaselineOff = 0;
                            HakeiParam.PeakPick2Version = PeakPick2Ver.PeakPick2VerNone;
                            HakeiParam.PeakPick2DataType = PeakPick2_DataType.PeakPick2DataTypeNone;
                            HakeiParam.PeakPick2AlgVersion = default(AlgorithmVer);

                            using (var reader = streamWrapper.CreateBinaryReader(S_LSS_HAKEI_PARAM.Converter.ConvertFrom(null, HakeiParam)))
                            {
                                // The reader is built with a size taken from the converter for
                                // HakeiParam, and the stream is deserialized directly into that
                                // object.
                                S_LSS_HAKEI_PARAM.Converter.DeserializeTo(reader, HakeiParam, true);
                            }
                            // Runs only after a successful read; the defaults used when no stream
                            // exists are not passed through it.
                            AdjustPeakPickParam();
                        }
                        else
                        {
                            // Streamが存在しない場合は初期値を保存対象とする
                            DetectorChannel.LSSDataProc.SetStreamModified(NewStreamName, true);
                        }
                    }
                    // Set even when no stream existed, so a later Load does not replace parameters
                    // that have since been edited.
                    IsLoaded = true;
                }

                /// <summary>
                /// ピーク検出パラメータを保存する
                /// </summary>
                public override void Save()
                {
                    // Nothing is written unless the stream is marked modified, which Load also
                    // does when the stream was missing.
                    if (!IsStreamModified)
                    {
                        return;
                    }

                    // Saving always uses the new stream name, so parameters read from the old name
                    // are written back under the new one.
                    using (var streamWrapper = DetectorChannel.OpenStreamForSaving(NewStreamName))
                    {
                        if (streamWrapper.IsOpened)
                        {
                            using (var writer = streamWrapper.CreateBinaryWriter())
                            {
                                S_LSS_HAKEI_PARAM.Converter.SerializeFrom(writer, HakeiParam);
                            }
                        }
                    }
                }
            }
        }
    }
}
