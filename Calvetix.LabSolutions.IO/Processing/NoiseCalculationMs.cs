/*
 * Computes noise and signal-to-noise ratio for a list of MS peak tables, and picks a GCMS route or
 * a general route by mass type. CalculateNoiseForMsPeaks validates its inputs and dispatches. GCMS
 * goes through CalculateNoise_GCMSsolution to CalcNoiseAllPeak_forGCMS, which chooses a time
 * window and a noise method and writes the result into every peak. Other mass types go to
 * CalculateNoise_LabSolutions, which delegates to MassDataProcObject and may replace peak heights
 * afterwards. The peak list is passed by ref and updated in place; a null or empty list returns
 * S_OK without doing any work.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// MSピークのノイズ計算の処理を行うクラスです。
    /// <para>
    /// GCMSの場合は、GCMSポストランソリューションで行われる計算として。
    /// LCMSは、LabSolutionsで行われる計算として。
    /// 計測時から引継ぎのデータなら、計測のベースライン計算時の結果を利用する。
    /// </para>
    /// </summary>
    public static class NoiseCalculationMs
    {
        /// <summary>
        /// ノイズを計算します。
        /// </summary>
        /// <param name="currentChromatogramForNoiseCalculation">現在データの、ノイズ計算用クロマトグラム</param>
        /// <param name="chromatogramForNoiseCalculation">元データの、ノイズ計算用クロマトグラム</param>
        /// <param name="massType">Massの種類</param>
        /// <param name="hakeiParam">波形処理パラメータ</param>
        /// <param name="massPeaks">MassPeakTableのリスト</param>
        /// <param name="startProcessTime">開始時刻[ms]。-1を指定すると、全データを処理します。</param>
        /// <param name="endProcessTime">終了時刻[ms]。-1を指定すると、全データを処理します。</param>
        /// <param name="compNoiseStartTimeForGcms">GCMSでノイズ開始時間[ms]。</param>
        /// <param name="compNoiseEndTimeForGcms">GCMSでノイズ終了時間[ms]。</param>
        /// <returns>S_OK 正常終了, 異常終了時は、エラーコードを返却</returns>
        public static IoModuleResult CalculateNoiseForMsPeaks(MassChromatogramObject currentChromatogramForNoiseCalculation,
            MassChromatogramObject chromatogramForNoiseCalculation, MassType massType,
            HakeiParam hakeiParam, ref List<MassPeakTable> massPeaks,
            int startProcessTime, int endProcessTime,
            int? compNoiseStartTimeForGcms, int? compNoiseEndTimeForGcms)
        {
            // Argument errors are logged and returned before the empty-list check, so a null
            // chromatogram or null parameters fail even when there are no peaks.
            if (chromatogramForNoiseCalculation == null)
            {
                IoModuleLogger.Error("クロマトグラムがnullです。");
                return IoModuleResult.E_INVALIDARG;
            }
            if (hakeiParam == null)
            {
                IoModuleLogger.Error("波形処理パラメータがnullです。");
                return IoModuleResult.E_INVALIDARG;
            }
            // No peaks means there is nothing to compute, and this is treated as success rather
            // than as an error.
            if (massPeaks == null || massPeaks.Count == 0)
            {
                return IoModuleResult.S_OK; 
            }
            if (massType == MassType.GCMS)
            {
                // The GCMS route needs an explicit noise window, so both nullable times must be
                // present; only the current-data chromatogram is passed on for this route.
                if (!compNoiseStartTimeForGcms.HasValue || !compNoiseEndTimeForGcms.HasValue)
                {
                    IoModuleLogger.Error("GCMSのノイズ計算を行う場合、compNoiseStartTimeForGcmsとcompNoiseEndTimeForGcmsはnullではいけません。");
                    return IoModuleResult.E_INVALIDARG;
                }

                return CalculateNoise_GCMSsolution(currentChromatogramForNoiseCalculation, hakeiParam, compNoiseStartTimeForGcms.Value, compNoiseEndTimeForGcms.Value, 
                    startProcessTime, endProcessTime, ref massPeaks);
            }
            else
            {
                // Every mass type other than GCMS uses the LabSolutions calculation and passes
                // both chromatograms.
                return CalculateNoise_LabSolutions(currentChromatogramForNoiseCalculation, chromatogramForNoiseCalculation, hakeiParam, ref massPeaks,
                    startProcessTime, endProcessTime);
            }
        }

        /// <summary>
        /// ノイズを再計算します。
        /// </summary>
        /// <param name="currentChromatogramForNoiseCalculation">現在データの、ノイズ計算用クロマトグラム</param>
        /// <param name="chromatogramForNoiseCalculation">元データの、ノイズ計算用クロマトグラム</param>
        /// <param name="hakeiParam">波形処理パラメータ</param>
        /// <param name="massPeaks">MassPeakTableのリスト</param>
        /// <param name="startProcessTime">開始時刻[ms]。-1を指定すると、全データを処理します。</param>
        /// <param name="endProcessTime">終了時刻[ms]。-1を指定すると、全データを処理します。</param>
        /// <returns>S_OK 正常終了, 異常終了時は、エラーコードを返却</returns>
        public static IoModuleResult CalculateNoise_LabSolutions(MassChromatogramObject currentChromatogramForNoiseCalculation,
            MassChromatogramObject chromatogramForNoiseCalculation,
            HakeiParam hakeiParam, ref List<MassPeakTable> massPeaks, int startProcessTime, int endProcessTime)
        {
            // Both chromatograms must be non-null here because either one may be selected below as
            // the noise source.
            if (chromatogramForNoiseCalculation == null || currentChromatogramForNoiseCalculation == null)
            {
                IoModuleLogger.Error("クロマトグラムがnullです。");
                return IoModuleResult.E_INVALIDARG;
            }
            if (hakeiParam == null)
            {
                IoModuleLogger.Error("波形処理パラメータがnullです。");
                return IoModuleResult.E_INVALIDARG;
            }
            if (massPeaks == null || massPeaks.Count == 0)
            {
                return IoModuleResult.S_OK; 
            }

            var result = IoModuleResult.S_OK;
            // localPeaks starts as the same list reference as massPeaks; it is passed by ref to
            // the height replacement below, and its final value is written back to the caller at
            // the end.
            var localPeaks = massPeaks;
            List<MassPeakTable> chromPeaks = localPeaks;
            // When noise comes from the original data, CalcNoiseAllPeak receives null as its
            // second peak list; for any other kind it receives the same list twice.
            if (HakeiNoiseData.Order == hakeiParam.NoiseDataFileKind)
            {
                chromPeaks = null;
            }
            MassChromatogramObject self = null;
            // Selects which chromatogram the noise is read from; for a NoiseDataFileKind other
            // than Current or Order, self stays null and is passed on as null.
            switch (hakeiParam.NoiseDataFileKind)
            {
                case HakeiNoiseData.Current:
                    self = currentChromatogramForNoiseCalculation;
                    break;
                case HakeiNoiseData.Order:
                    self = chromatogramForNoiseCalculation;
                    break;
            }
            result = Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject.CalcNoiseAllPeak(self, hakeiParam, localPeaks, chromPeaks, startProcessTime, endProcessTime);
            // On failure the error is logged and returned before any height replacement, so
            // massPeaks is not reassigned.
            if (Tool.Failed(result))
            {
                result.LogError("Fail to calculate noise.");
                return result;
            }
            // Height replacement is considered only for the EP, USP and JP methods, and only when
            // UseHeightFromExtrapolatedBL is non-zero; RMS, for example, never replaces heights.
            bool replaceHeight = false;
            if (ENoiseMethod.eEP == hakeiParam.CalcMethod
                    || ENoiseMethod.eUSP == hakeiParam.CalcMethod
                    || ENoiseMethod.eJP == hakeiParam.CalcMethod)
            {
                replaceHeight = 0 != hakeiParam.UseHeightFromExtrapolatedBL;
            }
            // Heights are taken from the current chromatogram only when the noise was read from
            // the original data.
            if ((HakeiNoiseData.Order == hakeiParam.NoiseDataFileKind)
                        && replaceHeight)
            {
                result = Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject.ReplaceHeightFromCurrentData(currentChromatogramForNoiseCalculation, hakeiParam, ref localPeaks, startProcessTime, endProcessTime);
                if (Tool.Failed(result))
                {
                    result.LogError("Fail to replace height from current data.");
                    return result;
                }
            }
            // Hands back whatever list ReplaceHeightFromCurrentData left in localPeaks, or the
            // untouched list when no replacement ran.
            massPeaks = localPeaks;
            return result;
        }

        /// <summary>
        /// GCMSのノイズ計算
        /// </summary>
        /// <param name="chromatogramForNoiseCalculation">ノイズ計算に使用するクロマトグラム</param>
        /// <param name="defaultHakeiParam"></param>
        /// <param name="compNoiseStartTime"></param>
        /// <param name="compNoiseEndTime"></param>
        /// <param name="compStartPTime"></param>
        /// <param name="compEndPTime"></param>
        /// <returns></returns>
        public static IoModuleResult CalculateNoise_GCMSsolution(MassChromatogramObject chromatogramForNoiseCalculation,
            HakeiParam defaultHakeiParam, int compNoiseStartTime, int compNoiseEndTime, int compStartPTime, int compEndPTime,
            ref List<MassPeakTable> massPeaks)
        {
            // result is S_OK at this point, so both Succeeded checks below pass and the
            // chromatogram that was passed in is used as it is.
            var result = IoModuleResult.S_OK;
            // ヘッダー情報ノイズデータ指示の設定
            MassChromatogramObject mdChrObjCC = null;
            if (Tool.Succeeded(result))
            {
                // 計測データ時は、現在データにデータ置換しないと計測時のベースラインでクロマトグラムが検出されない 
                mdChrObjCC = chromatogramForNoiseCalculation; // 元データから取得するとブレ発生のため、現在データを使用
            }

            // Passing -1 for both specified times means CalcNoiseAllPeak_forGCMS never takes its
            // time-specified branch from this caller. The window therefore comes from the
            // compNoise times, from the parameters or from the peak times.
            if (Tool.Succeeded(result))
            {
                if (Tool.Succeeded(result))
                {
                    // 波形処理の実行 
                    // 比較基線ノイズ以外は最終結果の部分だけ
                    result = CalcNoiseAllPeak_forGCMS(
                                    mdChrObjCC, defaultHakeiParam, massPeaks,
                                    specifiedStartTime: -1, specifiedEndTime: -1, // 計測データ時は時間指定による最終結果計算は意味がないため省く 
                                    compNoiseStartTime, compNoiseEndTime, compStartPTime, compEndPTime);
                }
            }
            return result;
        }

        /// <summary>
        /// ノイズをMassPeakTableに対して計算する。GCMS版
        /// </summary>
        /// <param name="massChromatogramObject">IOモジュールのコンテナクラス</param>
        /// <param name="hakeiParam">波形処理パラメータ</param>
        /// <param name="massPeakTableList"></param>
        /// <param name="specifiedStartTime"></param>
        /// <param name="specifiedEndTime"></param>
        /// <param name="compNoiseStartTime"></param>
        /// <param name="compNoiseEndTime"></param>
        /// <param name="compStartPTime"></param>
        /// <param name="compEndPTime"></param>
        /// <returns></returns>
        private static IoModuleResult CalcNoiseAllPeak_forGCMS(
            MassChromatogramObject massChromatogramObject, HakeiParam hakeiParam, List<MassPeakTable> massPeakTableList, 
            int specifiedStartTime, int specifiedEndTime, int compNoiseStartTime, int compNoiseEndTime, int compStartPTime, int compEndPTime)
        {
            // The first peak table acts as the template: its NoiseCalcMode decides whether noise
            // is recalculated, and its noise and mode are copied to every peak.
            IoModuleResult retCode = IoModuleResult.S_OK;
            // 波形処理パラメータによる計算結果を格納するMassPeakTable
            MassPeakTable firstMassPeakTable = new MassPeakTable();

            // QMのクロマトグラムデータから全ピークのノイズを求める
            if (massPeakTableList == null || massPeakTableList.Count == 0) { int returncd = -99976; retCode = (IoModuleResult)returncd; return (IoModuleResult)returncd; }

            // 波形処理パラメータによる計算を行う 
            firstMassPeakTable = massPeakTableList[0];
            // Recalculation happens when the first peak's NoiseCalcMode is 0 or 4, or when both
            // specified times are given (not -1). The specified times override any other mode.
            bool isNeedCalcNoiseByHakeiParam = true;
            // 計測及びベースライン補正モードで行うものはここでは行わない
            if ((firstMassPeakTable.NoiseCalcMode != 0) && (firstMassPeakTable.NoiseCalcMode != 4))
            {
                isNeedCalcNoiseByHakeiParam = false;
            }
            // 時間指定の場合は、波形処理パラメータによる計算を行う  
            if ((-1 != specifiedStartTime) && (-1 != specifiedEndTime))
            {
                isNeedCalcNoiseByHakeiParam = true;
            }

            // On this path the first peak's existing Noise is kept and only SnRatio is derived
            // from it; the noise window, method and mode of the peaks are left as they were.
            if (!isNeedCalcNoiseByHakeiParam)
            {
                // ノイズの算出法

                // 【計測データ　計測時】
                // 計測時のleafからはノイズレベルがわからないため計算不能とする
                // [GCMS-R 4.10形式のライブラリに検索履歴・QualitativeReport　含まれるピーク情報]
                // 　検出法：保存しない
                // 　N/P比：保存しない
                // 　ノイズ：保存しない

                // 【計測データ/併行計測データ】
                // ピーク情報が計測時点で設定済で、GCMSポスト再計算にはノイズを使用しないため、MassPeakTableにはこの値をクリアして必要に応じて値が入るのを待つ
                // ノイズ：保存しない

                // 【補正終了データの表示更新】
                // 設定済みのノイズがある場合には、それを使用したN/P比が計算される
                // ノイズ：-99999または-1が設定されている
                // この場合は、再計算手段がユーザにないためN/P比：保存しない

                // ベースライン補正時は再計算するのでノイズも再計算する

                if (0 < firstMassPeakTable.Noise)
                {
                    // The loop below recomputes this same value for index 0, because the first
                    // peak is element 0 of the list.
                    firstMassPeakTable.SnRatio = firstMassPeakTable.Height / firstMassPeakTable.Noise;
                }
                else
                {
                    firstMassPeakTable.SnRatio = -1;
                }
                for (short kk = 0; kk < massPeakTableList.Count; kk++)
                {
                    // Every peak gets its own Height divided by the shared noise, or -1 when no
                    // noise is set; for example with heights 500 and 200 and noise 10 they get 50 and 20.
                    massPeakTableList[kk].SnRatio = (0 < firstMassPeakTable.Noise) ? (massPeakTableList[kk].Height / firstMassPeakTable.Noise) : (-1.0);
                    // Copies the first peak's noise into each peak, so all peaks end up with one
                    // shared value.
                    massPeakTableList[kk].Noise = firstMassPeakTable.Noise;
                }
            }
            else
            {
                // calcStartTime and calcEndTime are in milliseconds; retCalcRangeForNoiseCheck is
                // turned on only when the window comes from compStartPTime and compEndPTime.
                int calcStartTime = 0;
                int calcEndTime = 0;
                var retCalcRangeForNoiseCheck = false;

                // Mode 3 is the default; it becomes 1 for an explicitly specified window, or 2
                // when ASTM falls back to the peak-time window.
                firstMassPeakTable.NoiseCalcMode = 3; // 波形処理パラメータによる計算 // 時間範囲はパラメータ(自動溶出モード)・指定範囲(切出溶出モード)・前後のピークから(ライブラリ検索モード)で決まる
                if ((-1 != specifiedStartTime) && (-1 != specifiedEndTime))
                {
                    // 引数で時間指定された場合 
                    calcStartTime = specifiedStartTime;
                    calcEndTime = specifiedEndTime;
                    firstMassPeakTable.NoiseCalcMode = 1; // 計算モードを時間指定計算モードに
                }
                else
                {
                    calcStartTime = compNoiseStartTime;
                    calcEndTime = compNoiseEndTime;

                    // If either noise time from the caller is 0, both are replaced: by the
                    // parameter window when TimeRange is 1, otherwise by compStartPTime and
                    // compEndPTime.
                    if (calcStartTime == 0 || calcEndTime == 0)
                    {
                        // 自動溶出モードの場合 // 以下は時間範囲指定の場合は行わない 
                        if (1 == hakeiParam.TimeRange)
                        {
                            // 自動溶出モードでパラメータによる時間範囲の場合 // 計算範囲はパラメータで指定された時間範囲 
                            calcStartTime = (int)(hakeiParam.NoiseStartTime * 60000.0 + 0.5); // 0.5は四捨五入を指す 
                            // Converts minutes to milliseconds with rounding; for example, 1.25
                            // min gives 75000.5, which is truncated to 75000.
                            calcEndTime = (int)(hakeiParam.NoiseEndTime * 60000.0 + 0.5); // 0.5は四捨五入を指す 
                        }
                        else
                        {
                            // Only ASTM marks the peak-time fallback with mode 2; RMS and
                            // peak-to-peak keep mode 3 here.
                            if (ENoiseMethod.eASTM == hakeiParam.CalcMethod)
                            {
                                firstMassPeakTable.NoiseCalcMode = 2;
                            }

                            retCalcRangeForNoiseCheck = true; // 計算範囲の正常性検査 
                            calcStartTime = compStartPTime; // 開始が0ならmin(前ピークの終了時間, クロマ開始時間)に変更される 
                            calcEndTime = compEndPTime; // 終了が0ならmax(次ピークの開始時間, クロマ終了時間)に変更される 
                        }
                    }
                }


                double dNoise = 0; // unitbl.Noise計算結果格納 

                var methodType = hakeiParam.CalcMethod;
                // RMS and peak-to-peak take the window by ref and may change it, and the values
                // they leave are the ones stored in each peak. ASTM takes the window by value but
                // also receives the peak list.
                switch (methodType)
                {
                    case Generic.ENoiseMethod.eASTM:
                        retCode = MassDataProc.MassDataProcObject.GetNoiseASTM(out dNoise, massChromatogramObject, massPeakTableList, hakeiParam,
                            calcStartTime, calcEndTime, retCalcRangeForNoiseCheck);
                        break;
                    case Generic.ENoiseMethod.eRMS:
                        retCode = MassDataProc.MassDataProcObject.GetNoiseRMS(out dNoise, massChromatogramObject, hakeiParam,
                            ref calcStartTime, ref calcEndTime, retCalcRangeForNoiseCheck);
                        break;
                    case Generic.ENoiseMethod.ePeakToPeak:
                        retCode = MassDataProc.MassDataProcObject.GetNoisePtoP(out dNoise, massChromatogramObject, hakeiParam,
                            ref calcStartTime, ref calcEndTime, retCalcRangeForNoiseCheck);
                        break;
                    // Any other method returns an error code before any peak is updated by the
                    // loop below.
                    default:
                        { int returncd = -99998; retCode = (IoModuleResult)returncd; return (IoModuleResult)returncd; }
                }

                // A non-positive noise is stored as 0, and that gives every peak an SnRatio of -1
                // below; a noise of 4 and a height of 100 give 25.
                if (0 < dNoise)
                {
                    firstMassPeakTable.Noise = dNoise;
                }
                else
                {
                    firstMassPeakTable.Noise = 0;
                }


                // Every peak gets the shared noise, the final window, the method and the first
                // peak's mode, so the whole list carries one consistent set of noise settings.
                for (short kk = 0; kk < massPeakTableList.Count; kk++)
                {
                    massPeakTableList[kk].SnRatio = (firstMassPeakTable.Noise != 0) ? (massPeakTableList[kk].Height / firstMassPeakTable.Noise) : (-1.0);
                    massPeakTableList[kk].Noise = firstMassPeakTable.Noise;
                    massPeakTableList[kk].NoiseStartTime = calcStartTime;
                    massPeakTableList[kk].NoiseEndTime = calcEndTime;
                    massPeakTableList[kk].NoiseCalcMethod = hakeiParam.CalcMethod;
                    massPeakTableList[kk].NoiseCalcMode = firstMassPeakTable.NoiseCalcMode;
                }
            }

            // Returns the status of the noise routine; the loop above runs whatever that status
            // is.
            return retCode;
        }

    }
}
