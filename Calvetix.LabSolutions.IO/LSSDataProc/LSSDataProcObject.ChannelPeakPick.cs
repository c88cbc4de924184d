/*
 * Runs peak picking for one channel of an LSS data file and stores the resulting peak and slice
 * tables. PeakPick fetches the channel's chromatogram from the raw data, either as a PDA
 * chromatogram or by conventional channel ID. It integrates the chromatogram through
 * Calc_AutoPeakIntegrationWithAi, which can first ask an AI peak-integration service for peaks and
 * models. It then writes the tables through the peak-table serializer and clears compound and
 * group results before running dynamic range extension and NoiseCalc. The property accessors all
 * read and write through _peakTableSerializer, so InitializePeakTableSerializer must run before
 * any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.FileProperty;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSSDataProcObject クラスで表されるオブジェクトが、LSSデータファイル(ch*.lcd)に相当するオブジェクトです。
    /// </summary>
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// <see cref="LSSDataProcObject"/> クラス内でデータの保持や処理を行っているインスタンスのラッパー。<br />
        /// 詳しい説明は <a href="LSSDataProcObject.html#structure-inside">処理・更新メソッドの概要</a> のトピックを参照。
        /// <seealso cref="LSSDataProcObject" />
        /// </summary>
        public partial class Channel : IStreamNameResolver
        {
            /// <summary>
            /// Copies a time program into the file's time-program stream chosen by forData and the
            /// algorithm, marking that stream modified only when the stored list differs from the
            /// given one.
            /// </summary>
            internal void SetTimeProgParamToDataFile(
                bool forData,
                PeakPickAlgorithms peakPickAlgorithm,
                TimeProgList timeProgList)
            {
                var timeProgSerializer = GetPeakPickTimeProgSerializer(forData, peakPickAlgorithm);
                // When no serializer exists for this combination, the call does nothing.
                if (timeProgSerializer == null) return;
                // The stored list is loaded first so that the comparison below sees the values
                // already held in the file.
                timeProgSerializer.Load(true);
                if (timeProgSerializer.TimeProgList.Compare(timeProgList)) // 値が異なれば
                {
                    // A clone is stored rather than the caller's list itself.
                    timeProgSerializer.TimeProgList = timeProgList.Clone();
                    timeProgSerializer.IsModified = true;
                }
            }

            /// <summary>ピークピック計算を行います。ピークピック計算で出力されるピークテーブルのデータを取得して、ファイルデータストリーム(.lcd)に対して書きこみます。（Cクラスマニュアルから移行）</summary>
            internal IoModuleResult PeakPick(SampleInfoObject sampleInfo, LSSRawDataObject rawData)
            {
                // ret starts as E_FAIL and keeps that value on two paths: a PDA channel with
                // deconvolution on, and a non-PDA channel with no GUD2DDataItemInfo. Both paths
                // leave currentChromatogram null.
                Generic.IoModuleResult ret = IoModuleResult.E_FAIL;
                LSSChromatogramObject currentChromatogram = null;

                if (Detector.IsPDA)
                {
                    var detChannelNo = (short)No;
                    // ★PDA3Dで４D同時測定のときはゼロdet の波形を対象に取る
                    if (detChannelNo == 17) detChannelNo = 0;

                    if (!Detector.IsPDADeconvolutionON((short)No))
                    {
                        // Deconvolution results are cleared only on the path where deconvolution
                        // is off for this channel.
                        PDADeconvolutionResultParam.ClearAll();
                        ret = rawData.GetPDAChromatogramData(
                            out currentChromatogram,
                            detChannelNo,
                            PDAChromatogramBranchType.WithZeroDet, // ★ＰＤＡの時は 2D+ と3Dそのもので違う処理になる。
                            PDAChromatogramFlag.Auto);
                        ret.IfFailedLogWarning("Failed to GetPDAChromatogramData.");
                    }
                }
                else if (GUD2DDataItemInfo != null)
                {
                    ret = rawData.GetLSSChromatoByConventionalChannelID(out currentChromatogram,
                        GUD2DDataItemInfo.ConventionalChannelID);
                    ret.IfFailedLogWarning("Failed to GetLSSChromatoByConventionalChannelID.");
                }

                // A missing chromatogram or a failed fetch is not treated as an error. ret becomes
                // S_OK so peak picking still runs, and the method reports the case at the end by
                // returning S_FALSE.
                if (ret.Failed() || currentChromatogram == null)
                {
                    ret = IoModuleResult.S_OK;
                }

                LSSPeakTable ltab = null;
                LSSSliceDataTable stab = null;

                if ((ret.Succeeded()))
                {
                    // false selects the method time program and true selects the data time
                    // program. Both lists are passed on to the integration.
                    TimeProgList methodTimeProgList = GetTimeProgList(false, PeakPickAlgorithms.Auto);
                    TimeProgList dataTimeProgList = GetTimeProgList(true, PeakPickAlgorithms.Auto);
                    ret = Calc_AutoPeakIntegrationWithAi(HakeiParam, Detector.QuantitationParam.CalcBy, methodTimeProgList,
                        dataTimeProgList, Detector.ColPerformParam, currentChromatogram, out ltab, out stab);
                }

                if (ret.Succeeded())
                {
                    if (Detector.IsPDA)
                    {
                        // The LSS rows are wrapped one by one into PDA rows, with row i's
                        // peak_data set to a clone of LSS row i. If ltab is null, the PDA table
                        // stays empty.
                        PDAPeakTable pltab = new PDAPeakTable();
                        if (ltab != null)
                        {
                            for (int i = 0; i < ltab.Table.Count; ++i)
                            {
                                pltab.Table.Add(new PDAPeakTableData());
                                pltab.Table[i].peak_data = ltab.Table[i].Clone();
                            }
                        }
                        if (PDAPeakTable != null)
                        {
                            PDAPeakTable = null;
                        }
                        // Each assignment goes through the PDAPeakTable setter, which loads the
                        // serializer and marks it modified.
                        PDAPeakTable = pltab;

                        if (HakeiParam.SpcReg != 0)
                        {
                            // Spcﾃｰﾌﾞﾙの全ｸﾚｱができるのは、ここだけ！
                            short detectorCHID = (short)No;
                            // ★PDA3Dで４D同時測定のときはゼロdet の波形を対象に取る
                            if (detectorCHID == 17)
                            {
                                detectorCHID = 0;
                            }
                            // Channel 17 is mapped to 0 here, as in the chromatogram fetch above,
                            // so the spectrum table is keyed by the same detector channel whose
                            // waveform was integrated.
                            LSSDataProc.AddPDASpecTable(detectorCHID, PDAPeakTable);
                        }
                    }
                    else
                    {
                        LSSPeakTable = ltab.Clone();
                    }
                    // The slice table is stored for both PDA and non-PDA channels.
                    SliceDataTable = stab;
                    // 読み書きでserializerを切り替えているため、直接シリアライザーを操作する。
                    _peakTableSerializer.IsModified = true;
                    _sliceDataTableSerializer.IsModified = true;

                    // The remaining steps run as a chain: compound results are cleared, then group
                    // results, then dynamic range extension, then noise. Each step runs only if
                    // the previous one succeeded, so the first failure skips the rest and becomes
                    // the return value.
                    ret = Detector.ClearCompoundResultsContents();
                    if (ret.Succeeded())
                    {
                        ret = Detector.ClearGroupResultsContents();
                    }

                    if (ret.Succeeded())
                    {
                        ret = PDADynamicRangeExtension();
                        ret.IfFailedLogError("Failed to PDADynamicRangeExtension.");
                    }

                    if (ret.Succeeded())
                    {
                        ret = NoiseCalc(rawData, currentChromatogram);
                        ret.IfFailedLogError("Failed to NoiseCalc.");
                    }
                }

                // Return order: a failure code comes first, then S_FALSE when integration ran
                // without a chromatogram, and otherwise the last step's success code.
                if (ret.Failed())
                {
                    return ret;
                }
                else if (ret.Succeeded() && currentChromatogram == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                return ret;
            }

            /// <summary>
            /// Fills the lambda information of each PDA peak row. With deconvolution on, it reads
            /// from the deconvolution results; otherwise it computes from the spectrum at each
            /// peak's retention time.
            /// </summary>
            internal IoModuleResult CalcLambdaByCh(PDAPeakTable pdaPeakTable)
            {
                var ret = IoModuleResult.S_OK;

                var pdaLambda = new PDALamdaInfo();

                //	Ｐｂａファイルが含んでいる PDASpectrumParamを使用してLambdaMaxを計算
                if (Detector.IsPDADeconvolutionON((short)No))
                {
                    if (PDADeconvolutionResultParam == null)
                    {
                        IoModuleLogger.Error("Invalid state. PDADeconvolutionResultParam can't load.");
                        return IoModuleResult.E_FAIL;
                    }

                    // This branch walks the channel's own PDAPeakTable, not the pdaPeakTable
                    // argument. The result for peak number index+1 goes to row index, so row 0
                    // gets result 1.
                    for (int index = 0; index < PDAPeakTable.Table.Count; index++)
                    {
                        PDADeconvolutionResultParam.GetLambdaInfo((short)(index + 1), out pdaLambda);
                        PDAPeakTable.Table[index].PdaLamdaInfo = pdaLambda.Clone();
                    }

                    return ret;
                }

                // PDADeconvolutionONの場合はPDASpectrumParamが存在しないのでNullチェックはChannel毎に行う
                if (LSSDataProc.PDASpectrumParam == null)
                {
                    IoModuleLogger.Error("Invalid state. PDASpectrumParam can't load.");
                    return IoModuleResult.E_FAIL;
                }

                var psm = new PDASpectrumMng(LSSDataProc._fileObj);
                int retTime;
                // The loop stops at the first failed spectrum or lambda step. Rows after that
                // failure keep their previous lambda info, and that failure code is returned.
                for (int index = 0; ret.Succeeded() && index < pdaPeakTable.Table.Count; index++)
                {
                    // Rows whose peak_data.flag equals this exact value are skipped and keep their
                    // existing lambda info.
                    if (0x01000010 != pdaPeakTable.Table[index].peak_data.flag)
                    {
                        retTime = pdaPeakTable.Table[index].peak_data.rt;
                        ret = psm.GetPDASpectrum(out var spec, retTime, (short)No);
                        if (ret.Succeeded())
                        {
                            // The lambda is computed only within the start and end wavelengths of
                            // the file-level PDASpectrumParam.
                            ret = psm.CalcLambda(LSSDataProc.PDASpectrumParam.StartLamdaWavelength, LSSDataProc.PDASpectrumParam.EndLamdaWavelength);
                        }

                        if (ret.Succeeded())
                        {
                            ret = psm.GetLambdaInfo(out pdaLambda);
                        }
                        if (ret.Succeeded())
                        {
                            // A clone is stored, so each row gets its own lambda object rather
                            // than sharing pdaLambda.
                            pdaPeakTable.Table[index].PdaLamdaInfo = pdaLambda.Clone();
                        }
                    }
                }
                return ret;
            }

            //*NoiseCalc
            IoModuleResult NoiseCalc(LSSRawDataObject rawData, LSSChromatogramObject currentChromatogram)
            {
                // ret stays E_FAIL when NoiseDataFileKind matches none of the switch cases, and
                // chrom then stays null.
                var ret = IoModuleResult.E_FAIL;
                // This copy is the peak list handed to the noise calculation for the Current
                // source. The Background source replaces it with null, and the Order source
                // replaces it with the peak table read from the specified data.
                var peakDatas = LSSPeakDataCollection.ToList(); // 周辺のピークに対応するため、ピークテーブルをコピーする。（C#の場合）
                LSSChromatogramObject chrom = null;

                if (Detector.IsPDA)
                {
                    var channelNo = (short)No;
                    // ★ PDA3Dでの４D同時処理でゼロ波長に対して処理をする場合は、ゼロ波長のChannelNoを渡す。
                    if (No == 17)
                    {
                        channelNo = 0;
                    }

                    // The multi-CR table of the mapped channel is used when reading the Background
                    // or Order chromatogram.
                    LSSDataProc.GetMultiCRTableDatabyChannelNumber(channelNo, out var multiCRTableData);
                    switch (HakeiParam.NoiseDataFileKind)
                    {
                        case HakeiNoiseData.Current:
                            chrom = currentChromatogram;
                            ret = IoModuleResult.S_OK;
                            break;
                        case HakeiNoiseData.Background:
                            ret = NoiseDriftCalcTool.GetPDAChromData(multiCRTableData, (PDARawDataObject)rawData,
                                out LSSChromatogramObject pdaChromato, PDAChromatogramFlag.Background);
                            if (ret.Succeeded())
                            {
                                chrom = pdaChromato;
                                // Null peaks means the background chromatogram is evaluated
                                // without any peak list.
                                peakDatas = null;
                            }
                            else
                            {
                                IoModuleLogger.Information($"Failed get chromato data. IoModuleResult = {ret}");
                            }
                            break;

                        case HakeiNoiseData.Order:
                            // LSS_GetLSSDetChInfo

                            LSSDataProc.GetLSSDetChInfo(out LSSDetChInfo detChInfo);
                            // Detector.No is 1-based here, so detector 1 reads row 0 of the
                            // detector-channel table.
                            ret = NoiseDriftCalcTool.GetChromAndPeakTablefromSpecifiedData(LSSDataProc._fileObj.FileName, HakeiParam,
                                detChInfo.Table[Detector.No - 1].DetectorCorrespondingID,
                                (short)No, 0,
                                out var gotChrom, out var peakTable, multiCRTableData);
                            if (ret.Succeeded())
                            {
                                chrom = gotChrom;
                                peakDatas = peakTable;
                            }
                            else
                            {
                                IoModuleLogger.Information($"Failed get chromato data. IoModuleResult = {ret}");
                            }
                            break;
                    }
                }
                else //LCの場合
                {
                    switch (HakeiParam.NoiseDataFileKind)
                    {
                        case HakeiNoiseData.Current:
                            chrom = currentChromatogram;
                            ret = IoModuleResult.S_OK;
                            break;
                        case HakeiNoiseData.Background:
                            // A channel without data item info has no background chromatogram to read.
                            LSSChromatogramObject gotChrom = null;
                            // GUD2DDataItemInfo is checked before use, so a missing one leaves ret
                            // failed and chrom null.
                            ret = GUD2DDataItemInfo == null ? IoModuleResult.E_FAIL
                                : rawData.GetBackGroundChromato(GUD2DDataItemInfo.ConventionalChannelID, out gotChrom);
                            if (ret.Succeeded())
                            {
                                chrom = gotChrom;
                                peakDatas = null;
                            }
                            else
                            {
                                IoModuleLogger.Information($"Failed get chromato data. IoModuleResult = {ret}");
                            }
                            break;
                        case HakeiNoiseData.Order:
                            // LSS_GetLSSDetChInfo

                            LSSDataProc.GetLSSDetChInfo(out LSSDetChInfo detChInfo);
                            // Unlike the PDA branch, the LC branch passes the channel number twice
                            // and no multi-CR table.
                            ret = NoiseDriftCalcTool.GetChromAndPeakTablefromSpecifiedData(LSSDataProc._fileObj.FileName, HakeiParam,
                                detChInfo.Table[Detector.No - 1].DetectorCorrespondingID,
                                (short)No, (short)No,     // ★ ピークピックの場合は現行と同義
                                out gotChrom, out List<LSSPeakData> peakTable, null);
                            if (ret.Succeeded())
                            {
                                chrom = gotChrom;
                                peakDatas = peakTable;
                            }
                            else
                            {
                                IoModuleLogger.Information($"Failed get chromato data. IoModuleResult = {ret}");
                            }
                            break;
                    }
                }

                // calcNoiseOnce chooses between one noise value shared by all peaks and a fresh
                // calculation for each peak. orgChrom asks for S/N to be taken from the current
                // chromatogram even when noise came from another source.
                var calcNoiseOnce = true;
                var orgChrom = false;

                switch (HakeiParam.CalcMethod)
                {
                    case ENoiseMethod.eEP:
                    case ENoiseMethod.eUSP:
                    case ENoiseMethod.eJP:
                        // For EP, USP and JP, noise is computed per peak. orgChrom follows
                        // UseHeightFromExtrapolatedBL, so 0 turns it off and any other value turns
                        // it on.
                        calcNoiseOnce = false;
                        orgChrom = (HakeiParam.UseHeightFromExtrapolatedBL != 0);
                        break;
                    case ENoiseMethod.eASTM:
                        // For ASTM, noise is computed per peak only when TimeRange is 2. Any other
                        // TimeRange, and RMS, keeps the single shared calculation.
                        if (HakeiParam.TimeRange == 2)
                        {
                            calcNoiseOnce = false;
                        }
                        break;
                    case ENoiseMethod.eRMS:
                        break;
                }

                var noise = 0.0;
                var sn = 0.0;
                var snAccurate = 0.0;
                // If fetching the chromatogram failed, no shared calculation runs and ret stays
                // failed. Every peak then gets noise 0 with bit 0x0008 cleared.
                if (calcNoiseOnce && ret.Succeeded())
                {
                    ret = NoiseDriftCalcTool.CalcNoise(chrom, HakeiParam, peakDatas, null,
                    out noise, out sn, out snAccurate);
                }

                // The loop writes into the live peak rows, while CalcNoise is given peakDatas, the
                // copy or substitute chosen above.
                foreach (var eachPeak in LSSPeakDataCollection)
                {
                    if (!calcNoiseOnce)
                    {
                        ret = NoiseDriftCalcTool.CalcNoise(chrom, HakeiParam, peakDatas,
                        eachPeak, out noise, out sn, out snAccurate);
                    }

                    if (ret.Succeeded())
                    {
                        eachPeak.noise = noise;
                        // Bit 0x0008 of conc_calc_flag is set when noise was obtained. It is
                        // cleared below, through mask 0xFFF7, when noise was not obtained.
                        eachPeak.conc_calc_flag |= 0x0008;
                    }
                    else
                    {
                        eachPeak.noise = 0;
                        eachPeak.conc_calc_flag &= 0xFFF7;
                    }

                    // / Clear that the S/N ratio has not been calculated.
                    eachPeak.sn_ratio = 0;
                    // Bit 0x0004 is cleared along with sn_ratio. Each S/N branch below sets it
                    // again only when it assigns sn_ratio.
                    eachPeak.conc_calc_flag &= 0xFFFB;

                    // S/N is computed only for a positive noise. With zero noise, sn_ratio stays 0
                    // and bit 0x0004 stays clear.
                    if (eachPeak.noise > 0)
                    {
                        // When noise came from a Background or Order chromatogram and orgChrom is
                        // on, the signal is recomputed on the current chromatogram. The ratio is
                        // then that result's sn divided by the stored noise.
                        if ((chrom != currentChromatogram) && orgChrom)
                        {
                            ret = NoiseDriftCalcTool.CalcNoise(currentChromatogram, HakeiParam, LSSPeakDataCollection,
                            eachPeak, out noise, out sn, out snAccurate);
                            if (ret.Succeeded())
                            {
                                eachPeak.sn_ratio = sn / eachPeak.noise;
                                eachPeak.conc_calc_flag |= 0x0004;
                            }
                        }
                        else if (snAccurate != 0)
                        {
                            eachPeak.sn_ratio = snAccurate;
                            eachPeak.conc_calc_flag |= 0x0004;
                        }
                        else
                        {
                            if (ret.Succeeded())
                            {
                                // Fallback S/N is peak height over noise; for example, height 1200
                                // and noise 40 give an sn_ratio of 30.
                                eachPeak.sn_ratio = (eachPeak.height / eachPeak.noise);
                                eachPeak.conc_calc_flag |= 0x0004;
                            }
                        }
                    }
                }
                // S_OK is returned even when fetching or noise calculation failed. Those failures
                // show only in each peak's noise, sn_ratio and flag bits.
                return IoModuleResult.S_OK;
            }

            /// <summary>AIを使って自動積分してAIから返ってきた情報をクロマデータと一緒に渡して自動積分計算（ピークピック）をしてその結果のピークテーブルとスライスデータテーブルを返します。</summary>
            IoModuleResult Calc_AutoPeakIntegrationWithAi(
                HakeiParam hakeiParam,
                short calc_by,
                TimeProgList methodTimeProgList,
                TimeProgList dataTimeProgList,
                ColPerfomParam colPerfomParam,
                LSSChromatogramObject chromatogram,
                out LSSPeakTable peakTable,
                out LSSSliceDataTable sliceDataTable)
            {
                // Both outputs start null. If the AI request fails, they are returned null
                // together with the failure code.
                peakTable = null; sliceDataTable = null;
                var result = IoModuleResult.S_OK;
                // The AI path is taken only for a non-null chromatogram and a Peak Intelligence LC
                // algorithm. Everything else, including a null chromatogram, goes straight to the
                // conventional integration in the else branch.
                if (chromatogram != null && Generic.PeakPickAlgorithm.IsPeakIntelligenceForLC(hakeiParam.PeakPickAlgorithm))
                {
                    // installしていないならエラーとして進行を中断する。
                    if (!new AIPeakIntegration.InstallConfiguration_LC().IsInstalled)
                    {
                        // When the AI component is not installed, empty tables are returned
                        // together with E_FAIL.
                        peakTable = new LSSPeakTable();
                        sliceDataTable = new LSSSliceDataTable();
                        return IoModuleResult.E_FAIL;
                    }

                    // モデルの候補を求める。まだAIPeakPickModelがストレージに保存されていないときは、最小限の情報から作成する。
                    // ★ストレージに保存されてる場合はモデル名が更新されている場合があるのでAIからの情報をマージする必要がある

                    result = GetAIModels(out var models);
                    if (!result.Succeeded() || models.Count == 0) return IoModuleResult.E_FAIL;
                    // SelectAIModelID is a 1-based position in the merged model list, so a value
                    // of 1 picks models[0]. GetAIModels keeps stored models at their positions and
                    // appends new ones, which keeps this position stable.
                    string modelId = models[hakeiParam.SelectAIModelID - 1].ModelID.ToString();

                    //  Channel毎のリクエスト情報を作り、リクエストを発行する
                    var retTimeList = new List<double>();
                    // Retention times are rebuilt from the point index and the sampling interval.
                    // For example, an interval of 0.5 over 4 points gives 0, 0.5, 1.0 and 1.5.
                    for (double i = 0; i < chromatogram.TotalPoints; i++)
                    {
                        retTimeList.Add(i * chromatogram.Interval);
                    }

                    var request = new AIPeakIntegration.LC.PeakPickingRequest();
                    request.ModelID = modelId;
                    // The request carries this channel's single chromatogram under the key "0_0",
                    // and the response is read below by taking the dictionary's first entry.
                    request.CompoundIDToChromatogram.Add("0_0", new AIPeakIntegration.LC.Chromatogram
                        { RetTimeList = retTimeList, ChromIntList = chromatogram.ChromList });

                    // 積分後マニュアル開始終了時間の設定
                    if (hakeiParam.IsOn(OnOffFlagForLcV2.UsesIntegrationInterval) &&
                        hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.AI_LC_V2)
                    {
                        request.integrationStartMin = hakeiParam.IntegrationStartMinForLcV2;
                        request.integrationEndMin = hakeiParam.IntegrationEndMinForLcV2;
                    }
                    else
                    {
                        // Without the V2 integration-interval setting, the request uses a fixed
                        // window from 0 to 1000.
                        request.integrationStartMin = 0;
                        request.integrationEndMin = 1000;
                    }

                    var aiPeakDic = new AIPeakDictionary();
                    result =
                        AIPeakIntegrationAdapter.PickPeaks(request,
                            ref aiPeakDic); //ここでResponseはAIの結果のリストになって返ってくる

                    if (result.Succeeded())
                    {
                        var peaks = aiPeakDic.FirstOrDefault().Value;
                        foreach (var timeProg in AIPeakIntegrationAdapter.ToTimeProg(peaks))
                        {
                            // The AI peaks become time-program rows added to the method time
                            // program list passed in. The conventional integration below therefore
                            // receives them.
                            methodTimeProgList.Rows.Add(timeProg);
                        }

                        if (result.Succeeded())
                        {
                            // FixHakeiParam changes the local hakeiParam by reference before that
                            // parameter set is used for the integration.
                            AIPeakIntegrationAdapter.FixHakeiParam(ref hakeiParam);
                        }

                        result = CalcFuncWrapper.Calc_AutoPeakIntegration(hakeiParam, calc_by, methodTimeProgList,
                            dataTimeProgList, colPerfomParam, chromatogram, out peakTable, out sliceDataTable);
                        // AI confidence values are merged into the peak table produced by the
                        // integration, using the same first response entry that supplied the time
                        // program.
                        AIPeakIntegrationAdapter.ApplyConfidence(ref peakTable, aiPeakDic.FirstOrDefault().Value);
                    }
                }
                else
                {
                    result = CalcFuncWrapper.Calc_AutoPeakIntegration(hakeiParam, calc_by, methodTimeProgList,
                        dataTimeProgList, colPerfomParam, chromatogram, out peakTable, out sliceDataTable);
                }
                return result;
            }

            /// <summary>
            /// Returns the stored AI model list merged with the models the adapter reports, and
            /// saves the merged list back to the file object.
            /// </summary>
            internal IoModuleResult GetAIModels(out List<AIPeakPickModel> models)
            {
                var ret = IoModuleResult.S_OK;
                var lstModel = new List<AIPeakPickModel>();
                // モデル情報をディープコピーする
                foreach (var eachModel in LSSDataProc.AIPeakPickModels)
                {
                    // Clones are edited below, so the stored list changes only through the
                    // reassignment at the end.
                    lstModel.Add(eachModel.Clone());
                }

                // モデル情報を更新する
                var aiModels = new Dictionary<Guid, Tuple<string, bool>>();
                // The adapter's return code becomes this method's result, but the merge and save
                // below run whatever that code is.
                ret = AIPeakIntegrationAdapter.GetModels(out aiModels);
                foreach (var modelInfo in aiModels)
                {
                    // Models are matched by Guid. A known ID has its name updated in place, and an
                    // unknown ID is appended with its name and default values for everything else.
                    var idx = lstModel.FindIndex(m => m.ModelID == modelInfo.Key);
                    if (idx < 0)
                    {
                        lstModel.Add(new AIPeakPickModel { ModelID = modelInfo.Key, ModelName = modelInfo.Value.Item1 });
                    }
                    else
                    {
                        lstModel[idx].ModelName = modelInfo.Value.Item1;
                    }
                }
                LSSDataProc.AIPeakPickModels = lstModel;

                models = lstModel;
                return ret;
            }

            /// <summary>Channelに紐づくLSS pick table 情報を返します。</summary>
            public LSSPeakTable LSSPeakTable
            {
                get
                {
                    LSSPeakTable peakTable = null;
                    if (_peakTableSerializer != null)
                    {
                        // The LSS accessors pass false to Load, while the PDA accessors pass true.
                        // A missing serializer makes the getter return null and the setter do
                        // nothing.
                        _peakTableSerializer.Load(false);
                        peakTable = _peakTableSerializer.LSSPeakTable;
                    }

                    return peakTable;
                }
                set
                {
                    if (_peakTableSerializer != null)
                    {
                        _peakTableSerializer.Load(false);
                        _peakTableSerializer.LSSPeakTable = value;
                        // Every assignment marks the stream modified, even when the same table is
                        // assigned again.
                        _peakTableSerializer.IsModified = true;
                    }
                }
            }

            /// <summary>Channelに紐づくPDA pick table 情報を返します。</summary>
            public PDAPeakTable PDAPeakTable
            {
                get
                {
                    PDAPeakTable peakTable = null;
                    if (_peakTableSerializer != null)
                    {
                        _peakTableSerializer.Load(true);
                        peakTable = _peakTableSerializer.PDAPeakTable;
                    }

                    return peakTable;
                }
                set
                {
                    if (_peakTableSerializer != null)
                    {
                        _peakTableSerializer.Load(true);
                        _peakTableSerializer.PDAPeakTable = value;
                        _peakTableSerializer.IsModified = true;
                    }
                }
            }

            /// <summary>
            /// Channelに紐づくピークテーブル情報を返します。LC の場合は <see cref="LSSPeakTable"/> に、分析機器のタイプが PDA の場合は <see cref="Generic.Param.LSS.PDAPeakTable" /> に対応します。
            /// <seealso cref="LSSDataProcObject.Channel.LSSPeakTable" />
            /// <seealso cref="LSSDataProcObject.Channel.PDAPeakTable" />
            /// </summary>
            public object PeakTable
            {
                // Returns the table that matches the detector type, as either an LSSPeakTable or a
                // PDAPeakTable.
                get
                {
                    if (!Detector.IsPDA)
                    {
                        return LSSPeakTable;
                    }
                    return PDAPeakTable;
                }
                set
                {
                    if (Detector.IsPDA)
                    {
                        // A value whose type does not match the detector type is ignored without
                        // any error.
                        if (value is PDAPeakTable pdaTable)
                        {
                            PDAPeakTable = pdaTable;
                            return;
                        }
                    }
                    else
                    {
                        if (value is LSSPeakTable lssTable)
                            LSSPeakTable = lssTable;
                    }
                }
            }

            /// <summary>Channelに紐づくピークデータを取得します。</summary>
            public IEnumerable<LSSPeakData> LSSPeakDataCollection
            {
                get
                {
                    if (!Detector.IsPDA)
                    {
                        return LSSPeakTable.Table;
                    }
                    // For PDA channels, the LSS peak data embedded in each row is projected out.
                    // The projection is lazy, so it reflects the table at the time it is
                    // enumerated.
                    return PDAPeakTable.Table.Select(element => element.peak_data);
                }
            }

            void InitializePeakTableSerializer()
            {
                // The stream is registered under the name "Peak Table". Until this runs, the
                // peak-table properties return null or ignore writes.
                _peakTableSerializer = new PeakTableSerializer(this, "Peak Table");
                RegisterStreamSerializer(_peakTableSerializer);
            }

            /// <summary>Channelに紐づくピークテーブルに記録されているピークの総数を取得します。</summary>
            public IoModuleResult GetTotalPeaks(out short totalPeak)
            {
                totalPeak = 0;
                if (Detector.IsPDA)
                {
                    // The row count is narrowed to short for the out value, and the method always
                    // reports S_OK.
                    totalPeak = (short)PDAPeakTable.Table.Count();
                }
                else
                {
                    totalPeak = (short)LSSPeakTable.Table.Count();
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>Channelに紐づくピークテーブルの情報をクリアします。</summary>
            public IoModuleResult ClearPeakTableContents()
            {
                if (Detector.IsPDA)
                {
                    // A null table means the serializer is missing. In that case E_UNEXPECTED is
                    // returned and nothing is replaced.
                    if (PDAPeakTable == null)
                    {
                        IoModuleLogger.Error("Invalid state.");
                        // 本来はここに来ることないよ
                        return IoModuleResult.E_UNEXPECTED;
                    }
                    // The table is cleared by assigning a new empty one through the setter, which
                    // also marks the stream modified.
                    PDAPeakTable = new PDAPeakTable();
                }
                else
                {
                    if (LSSPeakTable == null)
                    {
                        IoModuleLogger.Error("Invalid state.");
                        // 本来はここに来ることないよ
                        return IoModuleResult.E_UNEXPECTED;
                    }
                    LSSPeakTable = new LSSPeakTable();
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>Channelに紐づく同定結果をクリアします。</summary>
            public IoModuleResult ClearIdentifyResult()
            {
                var ret = IoModuleResult.S_OK;

                if (Detector.IsPDA)
                {
                    foreach (var peakData in PDAPeakTable.Table)
                    {
                        // Only id_no is reset to 0, and every other peak value is kept. The stream
                        // is marked modified inside the loop, so an empty table leaves the
                        // modified state unchanged.
                        peakData.peak_data.id_no = 0;
                        _peakTableSerializer.IsModified = true;
                    }
                }
                else
                {
                    foreach (var peakData in LSSPeakTable.Table)
                    {
                        peakData.id_no = 0;
                        _peakTableSerializer.IsModified = true;
                    }
                }
                return ret;
            }
        }
    }
}
