/*
 * Computes baseline noise and drift figures for chromatogram channels of a loaded measurement.
 * GetDetNameWaveLengthDrift is the entry point. For an LC/GC detector it walks the detector's
 * channels, and for a PDA detector it walks the displayed rows of the multi-wavelength table. For
 * each channel it fills the caller's label, existence, drift and noise arrays at the same index,
 * using CalcDrift and CalcNoise. The chromatogram and peaks used for noise come from the current
 * data, its background chromatogram, or another file opened by
 * GetChromAndPeakTablefromSpecifiedData, as the channel's HakeiParam selects. A channel whose
 * drift or noise cannot be obtained gets double.MaxValue, and the status is reset to S_OK so that
 * the loop goes on to the next channel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Stateless helpers. Every calculation creates its own LSSNoiseCalc, so calls share no state.
    /// Retention times from chromatograms and peaks are divided by 60 000 (milliseconds to minutes)
    /// before being compared with HakeiParam times.
    /// </summary>
    internal static class NoiseDriftCalcTool
    {
        /// <summary>
        /// Digit argument passed to every LSSNoiseCalc.Tool_CompareDouble call in CalcNoise;
        /// CalcDrift passes the literal 5. Callers read the comparison result as -1, 0 or 1 (less,
        /// equal, greater).
        /// </summary>
        private const int COMPARE_MIN_DIGIT = 5;

        /// <summary>
        /// 指定データからクロマトグラムとピークデータを取得する
        /// </summary>
        /// <param name="dataFileName">データファイル名でフルパスではありません。</param>
        /// <param name="hakeiParam">波形処理パラメータ</param>
        /// <param name="detectorCorrespondingID">データ処理用チャンネルオブジェクトから取得した検出器対応ID</param>
        /// <param name="chNo">検出器名のチャンネル番号 PDA の場合は波長チャンネル番号</param>
        /// <param name="rawDataCh">Rawdataのチャンネル番号 PDA の場合は 無視してください</param>
        /// <param name="lssChrom">クロマトグラム</param>
        /// <param name="peakData">ピークデータ</param>
        /// <param name="pdaMultiCRTableData">PDAのマルチ波長データ</param>
        /// <returns></returns>
        public static IoModuleResult GetChromAndPeakTablefromSpecifiedData(
            string dataFileName,
            HakeiParam hakeiParam, 
            short detectorCorrespondingID,
            short chNo,
            short rawDataCh,
            out LSSChromatogramObject lssChrom,
            out List<LSSPeakData> peakData,
            PDAMultiCRTableData pdaMultiCRTableData)
        {
            // Both outputs start as null so that an early return, such as the failed load below,
            // leaves nothing half-filled for the caller.
            peakData = null;
            lssChrom = null;

            // データがあるかどうか確認
            string dataFileFullName = "";
            IoModuleResult ioResult = IoModuleResult.S_OK;
            // A NoiseDataFullPath of 0 means the noise file name is taken relative to the folder
            // of dataFileName. Any other value means it is used as given. Example: dataFileName
            // "C:\d\a.lcd" and name "n.lcd" give "C:\d\n.lcd".
            if (hakeiParam.NoiseDataFullPath == 0)
            {
                dataFileFullName = Path.GetDirectoryName(dataFileName) + @"\" + hakeiParam.NoiseDataFileName;
            }
            else
            {
                dataFileFullName = hakeiParam.NoiseDataFileName;
            }

            // 取得開始
            DataObject data = new DataObject();

            // The other file is opened into a separate DataObject, so the caller's data object is
            // not touched; it is closed again before the final return.
            ioResult = data.IO.LoadData(dataFileFullName);
            if (Tool.Failed(ioResult))
            {
                ioResult.IfFailedLogError("Can not open file.");
                // The specific load status is logged and replaced with E_CANNOTOPENFILE. In
                // GetDetNameWaveLengthDrift this failure leads to a noise of double.MaxValue for
                // that channel.
                return IoModuleResult.E_CANNOTOPENFILE;
            }

            // ここから クロマトグラム取得  -------------------------------
            if (rawDataCh > 0)
            {
                // A positive rawDataCh selects the LC/GC path. If the channel cannot be read,
                // lssChrom stays null and no error is returned here.
                LSSChromatogramObject chrom;
                ioResult = data.LSSData.LSSChromatogram.GetLSSChromatogramByChannelNumber(out chrom, rawDataCh);
                if (Tool.Succeeded(ioResult))
                {
                    lssChrom = chrom;
                }
            }
            else
            {
                // PDA path: the chromatogram is built from the given multi-wavelength row. A null
                // row makes GetPDAChromData return S_FALSE with a null chromatogram.
                var pdaData = data.GetLssStgObject(typeof(PDARawDataObject).FullName) as PDARawDataObject;
                ioResult = NoiseDriftCalcTool.GetPDAChromData(pdaMultiCRTableData, pdaData, out lssChrom, PDAChromatogramFlag.Auto);
            }
            
            // One-based position of the matching detector in the detector/channel table. It stays
            // 0 when no entry matches.
            int chNum = 0;

            // ------ クロマトグラムの検出器番号取得
            if (rawDataCh > 0)
            {
                LSSDetChInfo detChInfo;
                ioResult = data.LSSData.LSSDetChInfo.GetDetChInfo(out detChInfo);
                if (Tool.Succeeded(ioResult))
                {
                    int tempChNum = 0;
                    // tempChNum counts every entry, not only LC/GC ones, so chNum is the entry's
                    // position in the whole table. Example: entries [DAD, LCGC with the matching
                    // ID] give chNum 2.
                    foreach (var table in detChInfo.Table)
                    {
                        if (table.DetType == (int)Generic.DetectorType.LCGC && detectorCorrespondingID == table.DetectorCorrespondingID)
                        {
                            chNum = tempChNum + 1; // １始まりにしたいため
                            break;
                        }
                        tempChNum++;
                    }
                }
            }
            else
            {
                LSSDetChInfo detChInfo;
                ioResult = data.LSSData.LSSDetChInfo.GetDetChInfo(out detChInfo);
                if (Tool.Succeeded(ioResult))
                {
                    // For PDA the first DAD entry wins, without checking a corresponding ID.
                    foreach ((var table, int index) in detChInfo.Table.Select())
                    {
                        if (table.DetType == (int)Generic.DetectorType.DAD)
                        {
                            chNum = index + 1; // 一つ目でもう終わり。
                            break;
                        }
                    }
                }
            }

            // ------ ピークデータ取得
            if (Tool.Succeeded(ioResult))
            {
                if (data.LSSData.LSSPeakData != null)
                {
                    if (rawDataCh == 0)
                    {
                        var tempCh = chNo;
                        if (chNo == 17)
                        {
                            tempCh = 0;     // Ave - Σの場合
                        }

                        // PDA peak tables are requested by wavelength channel. If none is
                        // returned, peakData stays null.
                        List<PDAPeakTableData> peakTbl;
                        data.LSSData.LSSPeakData.GetPDAPeakData(out peakTbl, tempCh);
                        if (peakTbl != null)
                        {
                            // Each PDA entry wraps an LSSPeakData; only that inner record is kept,
                            // so the result has the same type as the LC/GC path.
                            peakData = peakTbl.Select<PDAPeakTableData, LSSPeakData>(p => p.peak_data).ToList();
                        }
                    }
                    else
                    {
                        // LC/GC peaks come from the data-processing channel chNo of the detector
                        // found above, at position chNum.
                        peakData = data.LSSData.GetDataProcObject().GetDetectorChannel(chNum, chNo).LSSPeakTable.Table;
                    }
                }
            }
            data.Close();   // データのクローズ

            // S_OK is returned whatever happened after the load. The caller must check lssChrom
            // and peakData for null to learn whether anything was found.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 指定されたマルチ波長テーブルからクロマトグラムを取得する
        /// </summary>
        /// <param name="multiCRTableData">マルチ波長情報</param>
        /// <param name="pdaRawData">PDAの生データ情報</param>
        /// <param name="lssChrom">クロマトグラム</param>
        /// <returns></returns>
        public static IoModuleResult GetPDAChromData(PDAMultiCRTableData multiCRTableData, PDARawDataObject pdaRawData, out LSSChromatogramObject lssChrom, PDAChromatogramFlag flag)
        {
            // The output is cleared first so that both early returns hand back a null
            // chromatogram.
            lssChrom = null;

            IoModuleResult ioResult;

            if (multiCRTableData == null)
            {
                // S_FALSE with a null chromatogram. CalcNoise treats a null chromatogram as zero
                // noise, not as a failure.
                return IoModuleResult.S_FALSE;
            }

            // 背景の場合 背景データがない は エラーなしで終わる
            if (flag == PDAChromatogramFlag.Background && !pdaRawData.IsExistData((int)RawDataKind.BackGround))
            {
                // A missing background is reported as success with a null chromatogram. A
                // background-based noise then comes out as 0, not double.MaxValue.
                return IoModuleResult.S_OK;
            }

            // ここから クロマトグラム取得  -------------------------------
            ioResult = pdaRawData.GePDAChromatoWithZeroDet(multiCRTableData, out lssChrom, flag);

            return ioResult;
        }

        /// <summary>
        /// ノイズ計算
        /// </summary>
        /// <param name="chromatogram"></param>
        /// <param name="hakeiParam"></param>
        /// <param name="peakDataCollection"></param>
        /// <param name="targetPeakData"></param>
        /// <param name="noise"></param>
        /// <param name="signal"></param>
        /// <param name="snRatio"></param>
        /// <returns></returns>
        public static IoModuleResult CalcNoise(LSSChromatogramObject chromatogram, HakeiParam hakeiParam, IEnumerable<LSSPeakData> peakDataCollection, LSSPeakData targetPeakData,
            out double noise, out double signal, out double snRatio)
        {
            // A null chromatogram counts as "nothing to measure": zeros and S_OK, before
            // hakeiParam is even checked.
            if (chromatogram == null)
            {
                noise = 0;
                signal = 0;
                snRatio = 0;
                return IoModuleResult.S_OK;
            }

            // Noise starts at double.MaxValue and is overwritten only when both the calculation
            // status and result are good, so any failure path below leaves the double.MaxValue
            // marker in place.
            noise = double.MaxValue;
            signal = 0;
            snRatio = 0;

            if (hakeiParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // result decides at the end whether GetNoiseResult is read. The ASTM and RMS branches
            // reassign it, which replaces any false set by the time-range check below.
            bool result = true;
            var calc = new LSSNoiseCalc();
            calc.NoiseTest = true;
            calc.DriftTest = false;
            // The chromatogram must be loaded into the calculator first. If that fails, nothing
            // else runs and its status is returned with noise at double.MaxValue.
            var ioResult = calc.Set2DChromData(chromatogram);

            // ここから計算 ------------------------------
            if (ioResult.Succeeded())
            {
                // Some branches override this mode. The ASTM paths switch to eASTMPROC for
                // per-window calculation.
                calc.Mode = hakeiParam.CalcMethod; // 計算方法設定

                // The default noise range is the whole chromatogram, converted to minutes.
                double tempStartTime = chromatogram.StartRT / (60.0 * 1000.0);
                double tempEndTime = chromatogram.EndRT / (60.0 * 1000.0);

                // A user start is accepted only inside [chromatogram start, chromatogram end). A
                // user end is accepted only inside (accepted start, chromatogram end]. Otherwise
                // the chromatogram bound is kept. Example: chromatogram 0–10 and user 2–15 give a
                // range of 2–10.
                if (hakeiParam.TimeRange == (int)TimeRange.UserDesignation)
                {
                    double start = hakeiParam.NoiseStartTime;
                    double end = hakeiParam.NoiseEndTime;

                    if (LSSNoiseCalc.Tool_CompareDouble(start, tempStartTime, COMPARE_MIN_DIGIT) != -1 &&
                        LSSNoiseCalc.Tool_CompareDouble(start, tempEndTime, COMPARE_MIN_DIGIT) == -1)
                    {
                        tempStartTime = start;
                    }

                    if (LSSNoiseCalc.Tool_CompareDouble(end, tempEndTime, COMPARE_MIN_DIGIT) != 1 &&
                        LSSNoiseCalc.Tool_CompareDouble(end, tempStartTime, COMPARE_MIN_DIGIT) == 1)
                    {
                        tempEndTime = end;
                    }

                    if (tempStartTime > tempEndTime)
                    {
                        result = false;
                    }
                }

                switch (hakeiParam.CalcMethod)
                {
                    case ENoiseMethod.eEP:
                    case ENoiseMethod.eUSP:
                    case ENoiseMethod.eJP:
                        {
                            // These methods measure against one peak. With a null target, which is
                            // what GetDetNameWaveLengthDrift passes, result becomes false and
                            // noise stays double.MaxValue.
                            if (targetPeakData != null)
                            {
                                // ピーク検知幅を設定
                                if (!hakeiParam.IsIncludePeak)
                                {
                                    if (peakDataCollection != null)
                                    {
                                        // Every non-zero peak's t1–t2 span is registered as a
                                        // detected range. When IsIncludePeak is set, no spans are
                                        // registered.
                                        foreach (var targetPeak in peakDataCollection)
                                        {
                                            if ((targetPeak.flag & (int)Generic.PDAPeakFlags.ZeroPeak) == 0)
                                            {
                                                calc.SetPeakDetectedRange(targetPeak.t1 / (60.0 * 1000.0), targetPeak.t2 / (60.0 * 1000.0));
                                            }
                                        }
                                    }
                                }

                                // EP方式のパラメータを設定
                                calc.SetEPCalcParams(targetPeakData.height, (targetPeakData.t50_e - targetPeakData.t50_s) / (60.0 * 1000.0), targetPeakData.rt / (60.0 * 1000.0));

                                // 外挿によるBLからの高さを使用するか
                                calc.UseHeightFromExtrapolatedBL = hakeiParam.UseHeightFromExtrapolatedBL;

                                // 半値幅の計算係数を設定
                                calc.HalfWidthMultiple = hakeiParam.WidthAtHalfHeight;

                                // The status is kept in ioResult, which decides at the end whether
                                // noise is read.
                                ioResult = calc.Calculate();

                                // S/N比 と ノイズ、シグナルも取得する
                                if (calc.Ep7_SNRatio != 0)
                                {
                                    snRatio = calc.Ep7_SNRatio;
                                }
                                if (calc.Ep7_Signal != 0)
                                {
                                    signal = calc.Ep7_Signal;
                                }
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        }

                    case ENoiseMethod.eASTM:
                        {
                            // Interval is multiplied by 60 and truncated to uint. Example: 0.51
                            // gives 30.6, which becomes 30. A false return keeps the proximity
                            // loop below from running.
                            result = calc.SetASTMTimePeriod((uint)(hakeiParam.Interval * 60.0));
                            // Noise is taken from two windows of NoiseBlock × Interval next to the
                            // target peak: one before t1 and one after t2.
                            if (hakeiParam.TimeRange == (int)TimeRange.ProximityOfPeak)
                            {
                                calc.Mode = ENoiseMethod.eASTMPROC;

                                if (targetPeakData == null)
                                {
                                    result = false;
                                }

                                double timeStart = 0.0;
                                double timeEnd = 0.0;

                                // Checking result in the loop condition stops the loop before
                                // targetPeakData is dereferenced when it is null.
                                for (var i = 0; i < 2 && result; i++)
                                {
                                    if (i == 0)
                                    {
                                        timeEnd = targetPeakData.t1 / (60.0 * 1000.0);
                                        // The window before the peak ends at t1, and its start is
                                        // clamped to the chromatogram start. Example: t1 = 5,
                                        // NoiseBlock 2 and Interval 0.5 give 4–5.
                                        timeStart = timeEnd - (double)(hakeiParam.NoiseBlock * hakeiParam.Interval);

                                        if (LSSNoiseCalc.Tool_CompareDouble(timeStart, chromatogram.StartRT / (60.0 * 1000.0), COMPARE_MIN_DIGIT) == -1)
                                        {
                                            timeStart = chromatogram.StartRT / (60.0 * 1000.0);
                                        }
                                    }
                                    else
                                    {
                                        timeStart = targetPeakData.t2 / (60.0 * 1000.0);
                                        // The window after the peak starts at t2, and its end is
                                        // clamped to the chromatogram end.
                                        timeEnd = timeStart + (double)(hakeiParam.NoiseBlock * hakeiParam.Interval);

                                        if (LSSNoiseCalc.Tool_CompareDouble(timeEnd, chromatogram.EndRT / (60.0 * 1000.0), COMPARE_MIN_DIGIT) == 1)
                                        {
                                            timeEnd = chromatogram.EndRT / (60.0 * 1000.0);
                                        }
                                    }

                                    // An empty or inverted window, such as a peak starting at the
                                    // chromatogram start, makes result false and ends the loop.
                                    // Otherwise Calculate runs once per window on the same
                                    // calculator.
                                    if (LSSNoiseCalc.Tool_CompareDouble(timeStart, timeEnd, COMPARE_MIN_DIGIT) == -1)
                                    {
                                        result = calc.SetNoiseCalcTime(timeStart, timeEnd);
                                        if (result)
                                        {
                                            ioResult = calc.Calculate();
                                        }

                                        if (ioResult.Failed())
                                        {
                                            result = false;
                                        }
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                            }
                            else if (hakeiParam.IsIncludePeak == true)
                            {
                                result = calc.SetNoiseCalcTime(tempStartTime, tempEndTime);
                                if (result)
                                {
                                    ioResult = calc.Calculate();
                                }
                            }
                            else
                            {
                                // Otherwise noise is measured only in the gaps between peaks, each
                                // gap calculated separately in eASTMPROC mode.
                                calc.Mode = ENoiseMethod.eASTMPROC;

                                // s is where the next gap may begin: the range start at first,
                                // then the t2 of the last peak that counted.
                                double s = tempStartTime;
                                double start = 0;
                                double end = 0;

                                bool isCalcs = false;
                                bool isPeaks = false;

                                // A null sentinel is appended, so that one extra pass covers the
                                // gap from the last peak's end to the range end. Concat only
                                // rebinds the local parameter; the caller's collection is not
                                // changed.
                                if (peakDataCollection != null)
                                {
                                    peakDataCollection = peakDataCollection.Concat(new LSSPeakData[] { null });
                                }
                                else
                                {
                                    peakDataCollection = new LSSPeakData[] { null };
                                }

                                foreach (var targetPeak in peakDataCollection)
                                {
                                    if (!result)
                                    {
                                        break;
                                    }

                                    bool isPeak = true;
                                    // The sentinel pass uses s to the range end. Its start is not
                                    // clamped, so it is dropped when s lies before the range
                                    // start.
                                    if (targetPeak == null)
                                    {
                                        start = s;
                                        end = tempEndTime;
                                    }
                                    else
                                    {
                                        // Split, negative and zero peaks neither bound a gap nor
                                        // move s. They are skipped as if absent.
                                        if ((targetPeak.flag & (int)Generic.PDAPeakFlags.SplittePeak) != 0 ||
                                            (targetPeak.flag & (int)Generic.PDAPeakFlags.NegativePeak) != 0)
                                        {
                                            isPeak = false;
                                        }
                                        else if ((targetPeak.flag & (int)Generic.PDAPeakFlags.ZeroPeak) != 0)
                                        {
                                            isPeak = false;
                                        }
                                        else
                                        {
                                            // A normal peak closes the gap [max(s, range start),
                                            // t1] and moves s to its t2.
                                            start = s;
                                            if (LSSNoiseCalc.Tool_CompareDouble(start, tempStartTime, COMPARE_MIN_DIGIT) == -1)
                                            {
                                                start = tempStartTime;
                                            }

                                            end = targetPeak.t1 / (60.0 * 1000.0);
                                            s = targetPeak.t2 / (60.0 * 1000.0);
                                        }

                                        double timeS = targetPeak.t1 / (60.0 * 1000.0);
                                        double timeE = targetPeak.t2 / (60.0 * 1000.0);
                                        // isPeaks records whether any counted peak has t1 or t2
                                        // after the range start and no later than the range end.
                                        // If none does, the gap logic is replaced by a whole-range
                                        // calculation below.
                                        if ((LSSNoiseCalc.Tool_CompareDouble(timeS, tempStartTime, COMPARE_MIN_DIGIT) == 1) && (LSSNoiseCalc.Tool_CompareDouble(timeS, tempEndTime, COMPARE_MIN_DIGIT) != 1) ||
                                            (LSSNoiseCalc.Tool_CompareDouble(timeE, tempStartTime, COMPARE_MIN_DIGIT) == 1) && (LSSNoiseCalc.Tool_CompareDouble(timeE, tempEndTime, COMPARE_MIN_DIGIT) != 1))
                                        {
                                            if (isPeak)
                                            {
                                                isPeaks = true;
                                            }
                                        }
                                    }

                                    // A gap is calculated only if it lies inside the range, is
                                    // non-empty and is at least Interval long. Example: range
                                    // 0–10, Interval 1, peaks 2–3 and 6–6.5 give gaps 0–2, 3–6 and
                                    // 6.5–10. A gap 3–3.5 would be skipped.
                                    if (!isPeak ||
                                        LSSNoiseCalc.Tool_CompareDouble(start, tempStartTime, COMPARE_MIN_DIGIT) != -1 &&
                                        LSSNoiseCalc.Tool_CompareDouble(end, tempEndTime, COMPARE_MIN_DIGIT) != 1)
                                    {
                                        if (isPeak)
                                        {
                                            if (LSSNoiseCalc.Tool_CompareDouble(start, end, COMPARE_MIN_DIGIT) == -1)
                                            {
                                                if (LSSNoiseCalc.Tool_CompareDouble(end - start, hakeiParam.Interval, COMPARE_MIN_DIGIT) != -1)
                                                {
                                                    result = calc.SetNoiseCalcTime(start, end);
                                                    if (result)
                                                    {
                                                        ioResult = calc.Calculate();
                                                        if (ioResult.Failed())
                                                        {
                                                            // A failed calculation sets result to false, which
                                                            // breaks the loop at the top of the next pass.
                                                            result = false;
                                                        }
                                                        else
                                                        {
                                                            isCalcs = true;
                                                        }
                                                    }
                                                }
                                            }
                                            continue;
                                        }
                                    }
                                }

                                // No peak inside the range means the whole range is calculated in
                                // plain eASTM mode.
                                if (!isPeaks)
                                {
                                    calc.Mode = ENoiseMethod.eASTM;
                                    result = calc.SetNoiseCalcTime(tempStartTime, tempEndTime);
                                    if (result)
                                    {
                                        ioResult = calc.Calculate();
                                    }
                                    if (ioResult.Succeeded())
                                    {
                                        isCalcs = true;
                                    }
                                }

                                // If no segment could be calculated at all, the method reports
                                // E_FAIL and noise stays double.MaxValue.
                                if (!isCalcs)
                                {
                                    result = false;
                                    ioResult = IoModuleResult.E_FAIL;
                                }
                            }
                            break;
                        }

                    case ENoiseMethod.eRMS:
                        {
                            // ピーク検知幅を設定
                            if (!hakeiParam.IsIncludePeak)
                            {
                                if (peakDataCollection != null)
                                {
                                    // Unlike the ASTM gap logic, only zero peaks are left out
                                    // here. Split and negative peaks are still registered as
                                    // detected ranges.
                                    foreach (var targetPeak in peakDataCollection)
                                    {
                                        if ((targetPeak.flag & (int)Generic.PDAPeakFlags.ZeroPeak) == 0)
                                        {
                                            calc.SetPeakDetectedRange(targetPeak.t1 / (60.0 * 1000.0), targetPeak.t2 / (60.0 * 1000.0));
                                        }
                                    }
                                }
                            }

                            // RMS runs once over the effective range. A false return from
                            // SetNoiseCalcTime skips Calculate and leaves noise at
                            // double.MaxValue.
                            result = calc.SetNoiseCalcTime(tempStartTime, tempEndTime);
                            if (result)
                            {
                                ioResult = calc.Calculate();
                            }

                            break;
                        }

                    default:
                        {
                            // Unsupported methods leave noise at double.MaxValue, while ioResult
                            // still carries the earlier successful status.
                            result = false;
                            break;
                        }
                }

                if (ioResult.Succeeded())
                {
                    if (result)
                    {
                        noise = calc.GetNoiseResult();
                    }
                }
            }
            return ioResult;

        }

        // ----------------------------------------

        /// <summary>
        /// 検出器名・波長・波長(マルチ波長の時にチャンネル）・ドリフト・ノイズ・チャンネルの存在 の取得一括実行
        /// </summary>
        /// <remarks>
        /// 以下の事が分かる結果が1つ以上出力
        /// ・LC/GCの場合は、どんなノイズとドリフトを取得したか
        /// ・PDAの場合は、ノイズとドリフトに加えて「波長」。それらはクロマトグラムを1つ取得したか、波長分取得したか
        /// </remarks>
        /// <param name="dataObj">測定データオブジェクト</param>
        /// <param name="nDetNo">検出器の番号</param>
        /// <param name="pstrDetName">検出器名</param>
        /// <param name="pstrWaveLength">波長の文字列配列(クロマトグラムはLCGC16波長81）</param>
        /// <param name="pdDrift">ドリフトの配列</param>
        /// <param name="pdNoise">ノイズの配列</param>
        /// <param name="pnExistCh">ドリフトとノイズがそのデータにあるか（クロマトグラム一つ一つに対して）</param>
        /// <returns>処理結果</returns>
        public static IoModuleResult GetDetNameWaveLengthDrift(DataObject dataObj, short nDetNo, ref string pstrDetName, string[] pstrWaveLength, double[] pdDrift, double[] pdNoise, short[] pnExistCh)
        {
            IoModuleResult ioResult = IoModuleResult.S_OK;
            // pstrDetName must not be null. An empty string asks for the name to be looked up; a
            // non-empty one is kept for LC/GC but overwritten for PDA.
            if (pstrDetName == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (pstrWaveLength == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (pdDrift == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (pdNoise == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (pnExistCh == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // All output arrays are indexed by channel: index = channel − 1 for LC/GC, and the
            // table row itself (from 1) for PDA. The caller must size them to match.
            var dataProcObject = (LSSDataProcObject)dataObj.GetLssStgObject(typeof(LSSDataProcObject).FullName);

            var dataProcObjDet = dataProcObject.GetDetector(nDetNo);

            var dataObjFileName = dataObj.FileName;

            LSSDetChInfo detChInfo;
            dataProcObject.GetLSSDetChInfo(out detChInfo);

            // nDetNo is one-based in the detector/channel table and is also used to get the
            // data-processing detector.
            var detCh = detChInfo.Table[nDetNo - 1];

            // 処理開始
            if (detCh.DetType == (int)DetectorType.LCGC)
            {
                // The raw-data object is fetched as LSSRawDataObject and cast to LCGCRawDataObject
                // wherever LC/GC-only access is needed.
                var lssRawDataObj = dataObj.GetLssStgObject(typeof(LCGCRawDataObject).FullName) as LSSRawDataObject;

                // The loop stops at the first failure that is not reset to S_OK. In practice that
                // is a failed parameter-ID lookup, whose status is then returned.
                for (var nGetChNo = 0; ioResult.Succeeded() && nGetChNo < detCh.ChNum; nGetChNo++)  // チャンネル分ループ(i = チャンネル番号ー１）
                {
                    var chnProc = dataProcObjDet.GetChannel(nGetChNo + 1);

                    if (chnProc.GetChannelProc() == null)
                    {
                        IoModuleLogger.Information("The process is skipped because there is no channel processing corresponding to the method.");
                        continue;
                    }


                    // Channels with an empty ParameterId are skipped with no output written.
                    var chrqwm = chnProc.ParameterId;

                    if (ioResult.Succeeded() && !String.IsNullOrEmpty(chrqwm))
                    {
                        ChromatogramParameterId outChromatogramParameterId;

                        ioResult = dataObj.ForTestTool_GetChromatogramParameterIDFromDataSourceID(chrqwm, out outChromatogramParameterId);

                        if (ioResult.Succeeded())
                        {
                            // ---- 検出器名
                            if (String.IsNullOrEmpty(pstrDetName))
                            {
                                ((LCGCRawDataObject)lssRawDataObj).GetLSSRawDataAccess().GetDetectorNameFromParameterID(outChromatogramParameterId, out pstrDetName);
                            }

                            // ---- 波長
                            if (detCh.ChNum > 1)
                            {
                                // The "Ch<n>" prefix is used only when the detector has several
                                // channels. Any additional data name is appended after a space.
                                // Example: channel 2 with "UV" gives "Ch2 UV"; a single channel
                                // gives just "UV".
                                pstrWaveLength[nGetChNo] = "Ch" + (nGetChNo + 1);
                            }

                            String strParameter;
                            ((LCGCRawDataObject)lssRawDataObj).GetLSSRawDataAccess().GetAdditionalDataNameFromParameterID(outChromatogramParameterId, out strParameter);

                            if (!String.IsNullOrEmpty(strParameter))
                            {
                                if (!String.IsNullOrEmpty(pstrWaveLength[nGetChNo]))
                                {
                                    pstrWaveLength[nGetChNo] = pstrWaveLength[nGetChNo] + " ";
                                }

                                pstrWaveLength[nGetChNo] = pstrWaveLength[nGetChNo] + strParameter;
                            }

                            LSSChromatogramObject pChromObj;

                            // ---- 存在するかどうか
                            short sChnum;
                            ((LCGCRawDataObject)lssRawDataObj).GetLSSRawDataAccess().GetChromatogramChannelNumberFromParameterID(outChromatogramParameterId, out sChnum);
                            // A channel number of -1 means no chromatogram exists. The channel's
                            // drift and noise are then left as the caller set them.
                            if (sChnum != -1)
                            {
                                // Existence is flagged only when the chromatogram loads, and that
                                // same status decides whether drift is computed.
                                ioResult = lssRawDataObj.GetLSSChromatoByConventionalChannelID(out pChromObj, sChnum);
                                if (ioResult.Succeeded())
                                {
                                    pnExistCh[nGetChNo] = 1;
                                }

                                // ---- ドリフトの取得
                                // ------ 設定取得
                                var hakeiParam = chnProc.HakeiParam;

                                if (ioResult.Succeeded())
                                {
                                    CalcDrift(pChromObj, hakeiParam, out pdDrift[nGetChNo]);
                                }
                                else
                                {
                                    pdDrift[nGetChNo] = double.MaxValue;

                                    // The status is reset so that a missing chromatogram affects
                                    // only this channel.
                                    ioResult = IoModuleResult.S_OK;
                                }

                                // ---- ノイズの取得

                                var peakTable = new LSSPeakTable();

                                // ------ ファイルの種類から、プロパティ
                                switch (hakeiParam.NoiseDataFileKind)
                                {
                                    // カレント
                                    case HakeiNoiseData.Current:
                                        // Current: noise is taken from the channel's own
                                        // chromatogram and peak table.
                                        peakTable = dataProcObjDet.GetChannel(nGetChNo + 1).LSSPeakTable;
                                        break;
                                    // バックグラウント
                                    case HakeiNoiseData.Background:
                                        // Background: the chromatogram is replaced by the
                                        // background chromatogram and no peaks are used. The
                                        // status of that fetch is not checked.
                                        peakTable.Table = null;

                                        lssRawDataObj.GetBackGroundChromato(sChnum, out pChromObj);
                                        break;
                                    // 別のデータ
                                    case HakeiNoiseData.Order:
                                        var peakTableTemp = peakTable.Table;
                                        // Other data: chromatogram and peaks come from the
                                        // configured file, for the same detector ID, channel
                                        // number and raw channel. The initial peak table value is
                                        // discarded because the parameter is out.
                                        ioResult = GetChromAndPeakTablefromSpecifiedData(dataObjFileName, hakeiParam, detChInfo.Table[nDetNo - 1].DetectorCorrespondingID, (short)(nGetChNo + 1), sChnum, out pChromObj, out peakTableTemp, null);
                                        peakTable.Table = peakTableTemp;
                                        break;
                                    // Any other kind keeps the loaded chromatogram with an empty
                                    // peak table.
                                    default:
                                        break;
                                }

                                if (ioResult.Succeeded())
                                {
                                    // No target peak is passed, so the EP/USP/JP methods give
                                    // double.MaxValue here. Only noise is kept.
                                    CalcNoise(pChromObj, hakeiParam, peakTable.Table, null, out pdNoise[nGetChNo], out _, out _);
                                }
                                else
                                {
                                    pdNoise[nGetChNo] = double.MaxValue;

                                    ioResult = IoModuleResult.S_OK;
                                }
                            }
                        }
                    }
                }
            }

            else if (detCh.DetType == (int)DetectorType.DAD)
            {
                // For PDA the detector name always comes from the PDA raw data, whatever was
                // passed in.
                var pdaRow = dataObj.GetLssStgObject(typeof(PDARawDataObject).FullName) as PDARawDataObject;

                // 検出器名取得
                pstrDetName = pdaRow.GetDetectorName();

                PDAMultiCRTable multiCRTable;
                // If the table cannot be read, the loop does not run and that status is returned.
                ioResult = dataProcObject.GetWholeMultiCRTable(out multiCRTable);

                // マルチ波長テーブル分ループ 1はAve - Σ
                for (var nGetChNo = 1; ioResult.Succeeded() && nGetChNo < multiCRTable.Table.Count; nGetChNo++)
                {
                    // 表示かどうか
                    if (multiCRTable.Table[nGetChNo].DispFlag == 1)
                    {
                        // 波長
                        var strWavelength = multiCRTable.Table[nGetChNo].GetWaveLengthLabel(PDAMultiCRTableData.GetLabelType.WaveLengthOnly, PDAMultiCRTableData.GetUnitType.WithNm);
                        var strBandWidth = multiCRTable.Table[nGetChNo].GetBandWidthLabel(PDAMultiCRTableData.GetUnitType.WithNm);

                        // ---- 波長
                        pstrWaveLength[nGetChNo] = String.Format("Ch{0} {1}{2}", nGetChNo, strWavelength, strBandWidth);

                        // ---- クロマトグラムを取得
                        LSSChromatogramObject LSSChrom;
                        ioResult = NoiseDriftCalcTool.GetPDAChromData(multiCRTable.Table[nGetChNo], pdaRow, out LSSChrom, PDAChromatogramFlag.Auto);

                        // ---- 存在するかどうか
                        if (ioResult.Succeeded())
                        {
                            pnExistCh[nGetChNo] = 1;
                        }

                        // ---------------------------------------

                        var dataProcChannel = dataProcObjDet.GetChannel(nGetChNo);

                        if (dataProcChannel != null)
                        {
                            var hakeiParam = dataProcChannel.HakeiParam;

                            // ---- ドリフトの取得
                            if (ioResult.Succeeded())
                            {
                                CalcDrift(LSSChrom, hakeiParam, out pdDrift[nGetChNo]);
                            }
                            else
                            {
                                pdDrift[nGetChNo] = double.MaxValue;

                                // After the reset, noise is still computed. For Current noise it
                                // uses whatever chromatogram the failed call returned, and a null
                                // one gives 0.
                                ioResult = IoModuleResult.S_OK;
                            }

                            // ---- ノイズの取得
                            IEnumerable<LSSPeakData> peakData = dataProcObjDet.GetChannel(nGetChNo).LSSPeakDataCollection;

                            // ------ ファイルの種類から、プロパティ
                            switch (hakeiParam.NoiseDataFileKind)
                            {
                                // カレント
                                case HakeiNoiseData.Current:
                                    peakData = dataProcObjDet.GetChannel(nGetChNo).LSSPeakDataCollection;
                                    break;
                                // バックグラウント
                                case HakeiNoiseData.Background:
                                    // Background: peaks are dropped and the background
                                    // chromatogram is built from the same row. If background data
                                    // is missing, the chromatogram is null and the noise comes out
                                    // as 0.
                                    peakData = null;

                                    ioResult = NoiseDriftCalcTool.GetPDAChromData(multiCRTable.Table[nGetChNo], pdaRow, out LSSChrom, PDAChromatogramFlag.Background);
                                    break;
                                // 別のデータ
                                case HakeiNoiseData.Order:
                                    // The existing peaks are materialized only to satisfy the out
                                    // parameter, and are replaced by the other file's peaks.
                                    var peakTableTemp = peakData.ToList();

                                    // rawDataCh 0 selects the PDA path of the loader, using this
                                    // wavelength row.
                                    ioResult = GetChromAndPeakTablefromSpecifiedData(dataObjFileName, hakeiParam, detChInfo.Table[nDetNo - 1].DetectorCorrespondingID, (short)nGetChNo, 0, out LSSChrom, out peakTableTemp, multiCRTable.Table[nGetChNo]);
                                    peakData = peakTableTemp;
                                    break;
                                default:
                                    break;
                            }

                            if (ioResult.Succeeded())
                            {
                                CalcNoise(LSSChrom, hakeiParam, peakData, null, out pdNoise[nGetChNo], out _, out _);
                            }
                            else
                            {
                                pdNoise[nGetChNo] = double.MaxValue;

                                ioResult = IoModuleResult.S_OK;
                            }
                        }
                    }
                }
            }
            // Returns the last status, which is S_OK unless a failure that is not reset stopped a
            // loop.
            return ioResult;
        }

        /// <summary>
        /// ドリフト計算
        /// </summary>
        /// <param name="pChromData"></param>
        /// <param name="pHakeiParam"></param>
        /// <param name="dDrift"></param>
        /// <returns></returns>
        private static IoModuleResult CalcDrift(LSSChromatogramObject pChromData, HakeiParam pHakeiParam, out double dDrift)
        {
            // Drift-only calculation on a fresh calculator. Failures become double.MaxValue and
            // S_OK, so this method never returns a failed status, and callers ignore it.
            var result = IoModuleResult.S_OK;
            var lsmCalcI = new LSSNoiseCalc();
            lsmCalcI.NoiseTest = false;
            lsmCalcI.DriftTest = true;
            result = lsmCalcI.Set2DChromData(pChromData);

            if (result.Succeeded())
            {
                double tempStartTime = pHakeiParam.DriftStartTime;
                double tempEndTime = pHakeiParam.DriftEndTime;

                // The configured drift range is clamped to the chromatogram bounds in minutes.
                // Example: chromatogram 0–30 and drift 1–40 give 1–30. Whether start < end is left
                // to SetDriftCalcTime.
                if (LSSNoiseCalc.Tool_CompareDouble(tempStartTime, pChromData.StartRT / 60.0 / 1000.0, 5) == -1)
                {
                    tempStartTime = pChromData.StartRT / 60.0 / 1000.0;
                }

                if (LSSNoiseCalc.Tool_CompareDouble(tempEndTime, pChromData.EndRT / 60.0 / 1000.0, 5) == 1)
                {
                    tempEndTime = pChromData.EndRT / 60.0 / 1000.0;
                }

                if (!lsmCalcI.SetDriftCalcTime(tempStartTime, tempEndTime))
                {
                    // A rejected range is turned into E_INVALIDARG so that Calculate is skipped.
                    result = IoModuleResult.E_INVALIDARG;
                }
            }

            if (result.Succeeded())
            {
                result = lsmCalcI.Calculate();
            }

            if (result.Succeeded())
            {
                // The drift is read with the eLSMDrift method.
                dDrift = lsmCalcI.GetDriftResult(EDriftMethod.eLSMDrift);
            }
            else
            {
                // double.MaxValue marks "no drift" for the caller, matching the noise marker.
                dDrift = double.MaxValue;

                result = IoModuleResult.S_OK;
            }

            return result;
        }

    }
}
