/*
 * Computes GC-MS noise levels and signal-to-noise ratios for the peaks of a compound, and adds a
 * few lookup and table helpers. SetNoiseRangeByManually validates a time range, loads the
 * compound's identification tables and peak-pick parameters, and then, for each identification
 * index, loads a peak table and a reference ion chromatogram and hands them to
 * CalcNoiseAllPeak_forGCMS. That method either reuses the noise stored on the first peak or picks
 * a time range and dispatches to the peak-to-peak, RMS or ASTM routine. Those routines snap times
 * onto scan points, slide windows along the trace and, for ASTM, detrend each chunk before
 * measuring its spread. The first peak of each list carries the shared noise value and mode, which
 * are then copied onto every peak.
 */
using System;
using System.Collections.Generic;
using Calvetix.MIVILIA.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.Processing;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Every check and load stores its status in ret rather than returning early, and each
        /// later step runs only while Tool.Succeeded(ret) holds. A rejected argument therefore
        /// skips all the work and comes back as the result.
        /// </summary>
        public IoModuleResult SetNoiseRangeByManually(short compId,
                                                      int noiseStartRT,
                                                      int noiseEndRT)
        {
            var ret = IoModuleResult.S_OK;

            // A non-positive compound id fails but does not stop the method here. The
            // GetIdentPeakTableRef and GetPeakPickParam calls below are then skipped because ret
            // already holds the failure.
            if (compId <= 0)
                ret = IoModuleResult.E_FAIL;

            // Rejects a range unless start is strictly before end and neither bound is zero. For
            // example, 60000 to 60000 fails, and so does 0 to 90000.
            if (noiseStartRT == noiseEndRT || noiseStartRT > noiseEndRT || noiseStartRT * noiseEndRT == 0)
            {
                ret = IoModuleResult.E_FAIL;
            }

            // The manual noise range applies only to data whose mass type is GCMS.
            if (MassType.GCMS != this._fileObj.GetMassType())
            {
                ret = IoModuleResult.E_FAIL;
            }

            HakeiParam hakei = null;
            MassChromatogramObject chrom = null;
            List<MassPeakTable> peakTableList = null;
            List<MassIdentTable> identTableList = null;

            //固定条件設定取得(GCMSのNoiseSetting)
            if (Tool.Succeeded(ret))
            {
                // Fills identTableList, whose count sets how many times the loop below runs.
                ret = GetIdentPeakTableRef(out identTableList, compId);
            }

            if (Tool.Succeeded(ret))
            {
                // Fills hakei with the peak-pick parameters, which supply the noise method, the
                // window widths and the time-range settings used in the calculation.
                ret = GetPeakPickParam(out hakei, compId);
            }

            // Stays 0 when no identification list was loaded, so the loop then covers index 0
            // only.
            var identCount = 0;

            if (identTableList != null)
            {
                identCount = identTableList.Count;
            }

            // Runs identIdx from 0 through identCount inclusive, so a list of 2 entries gives
            // indices 0, 1 and 2. The loop stops after the first index whose step leaves a failing
            // status.
            for (short identIdx = 0; identIdx <= identCount && Tool.Succeeded(ret); identIdx++)
            {
                if (Tool.Succeeded(ret))
                {
                    // Each index has its own peak table and chromatogram, so noise is computed
                    // separately for each of them.
                    ret = GetPeakDataFromCompTblRef(out peakTableList, compId, identIdx);
                }

                if (Tool.Succeeded(ret))
                {
                    ret = this._massChromMng.GetRefIonChromatogram(out chrom, compId, identIdx, true, true);
                }

                if (Tool.Succeeded(ret))
                {
                    // An empty peak table is skipped, and the status stays as the chromatogram
                    // load left it.
                    if (peakTableList.Count > 0)
                    {
                        for (short peakIdx = 0; peakIdx < peakTableList.Count; peakIdx++)
                        {
                            // Mode 4 on the first peak makes CalcNoiseAllPeak_forGCMS recompute
                            // rather than reuse. The passed bounds, when neither is -1, then
                            // select the explicit range and set mode 1.
                            peakTableList[peakIdx].NoiseCalcMode = 4;
                        }

                        ret = CalcNoiseAllPeak_forGCMS(chrom, hakei, peakTableList, noiseStartRT, noiseEndRT, compId);
                    }
                }
            }

            // Returns the status of the last step that ran, taken from the last identification
            // index processed.
            return ret;
        }


        /// <summary>
        /// 指定したピークのSN比・ノイズ値算出<para/>
        /// （処理対象が同じピーク選択イベントなら１回計算し、同じピーク選択イベント下にある全ピークに置き計算したノイズを設定する）
        /// </summary>
        /// <param name="massChromatogramObject"></param>
        /// <param name="hakeiParam"></param>
        /// <param name="massPeakTableList">計算対象ピークテーブルリスト</param>
        /// <param name="specifiedStartTime">入力ノイズ開始時間</param>
        /// <param name="specifiedEndTime">入力ノイズ終了時間</param>
        /// <param name="compId"></param>
        /// <returns></returns>
        private IoModuleResult CalcNoiseAllPeak_forGCMS(MassChromatogramObject massChromatogramObject,
                                                        HakeiParam hakeiParam,
                                                        List<MassPeakTable> massPeakTableList,
                                                        int specifiedStartTime,
                                                        int specifiedEndTime,
                                                        short compId)
        {
            var ret = IoModuleResult.S_OK;
            // The first peak of the list serves as the shared holder of mode and noise. Its values
            // are copied onto every peak in the list below.
            var firstPeak = new MassPeakTable();

            if (massPeakTableList.Count == 0)
            {
                // E_INVALIDARG (-99998) is returned both for an empty peak list and for an unknown noise method.
                ret = IoModuleResult.E_INVALIDARG;
                return ret;
            }

            firstPeak = massPeakTableList[0];

            var isCalcNoise = true;
            // Only modes 0 and 4 count as "not yet calculated". Any other mode on the first peak
            // means stored noise can be reused.
            if (firstPeak.NoiseCalcMode != 0 &&
                4 != firstPeak.NoiseCalcMode)
            {
                // 手動入力以外　計算済み
                isCalcNoise = false;
            }

            // An explicit pair of bounds, with neither equal to -1, forces a fresh calculation
            // whatever mode was stored.
            if (-1 != specifiedStartTime &&
                -1 != specifiedEndTime)
            {
                // 選択済みの任意入力ノイズ補区間を指定しているとき
                isCalcNoise = true;
            }

            // Reuse path: nothing is recalculated from the chromatogram. Only the signal-to-noise
            // ratios are derived again from the stored noise.
            if (isCalcNoise == false)
            {
                // 計算済みのため、値を設定
                if (0 < firstPeak.Noise)
                {
                    // The first peak's ratio is set here and then set again by the loop below,
                    // since index 0 is the same object.
                    firstPeak.SnRatio = firstPeak.Height / firstPeak.Noise;
                }
                else
                {
                    firstPeak.SnRatio = -1.0;
                }

                // In the reuse path, every peak gets its own Height divided by the first peak's
                // Noise, and NoiseStartTime, NoiseEndTime and the mode are left as they
                // were.
                for (var peakCount = 0; peakCount < massPeakTableList.Count; peakCount++)
                {
                    massPeakTableList[peakCount].SnRatio = 0 < firstPeak.Noise
                                                               ? massPeakTableList[peakCount].Height / firstPeak.Noise
                                                               : -1.0;
                    massPeakTableList[peakCount].Noise = firstPeak.Noise;
                }
            }
            else
            {
                // 未計算のため、計算する
                var calcStart = 0;
                var calcEnd = 0;
                // Set only in the fallback branch below. It tells the noise routines to search for
                // the quietest window or to skip peak regions, instead of measuring one fixed
                // range.
                var isAutoNoise = false;

                // Mode 3 stays in place when the compound table already supplies a nonzero start
                // and end.
                firstPeak.NoiseCalcMode = 3; // 自動分割

                if (-1 != specifiedStartTime &&
                    -1 != specifiedEndTime)
                {
                    // The caller's bounds are used as given. The noise routines later snap them
                    // onto scan times.
                    calcStart = specifiedStartTime;
                    calcEnd = specifiedEndTime;
                    firstPeak.NoiseCalcMode = 1; // 任意入力
                }
                else
                {
                    //ノイズ取得時間解析方法テーブルから値取得
                    ParamProc._compoundTableObj.GetCompTbl_GcmsNoiseTime(out calcStart, out calcEnd, compId);

                    // テーブルにない値が取得された場合は、自動分割、自動計算に設定
                    if (0 == calcStart || 0 == calcEnd)
                    {
                        // A zero start or end from the compound table means no usable range was
                        // stored, so the range comes from the peak-pick parameters or from the
                        // compound's own time window.
                        if (1 == hakeiParam.TimeRange) //自動分割による任意時間範囲分割ノイズの設定がされている場合
                        {
                            // Parameter times are minutes and are converted with rounding. For
                            // example, 1.25 minutes becomes (int)(75000 + 0.5) = 75000 and 2.5
                            // minutes becomes 150000.
                            calcStart = (int)(hakeiParam.NoiseStartTime * 60 * 1000 + 0.5);
                            calcEnd = (int)(hakeiParam.NoiseEndTime * 60 * 1000 + 0.5);
                        }
                        else
                        {
                            // This is the only branch that turns on automatic noise search, and
                            // with it the sliding-window or peak-skipping behaviour of the
                            // routines.
                            isAutoNoise = true;
                            var compTblOneObj = new MassCompoundTable();

                            ParamProc._compoundTableObj.GetCompTblOne(out compTblOneObj, compId);

                            // Defaults are filled in before StartPTime and EndPTime are read, so
                            // the search range comes from a completed table row.
                            SetDefaultToCompTable(compTblOneObj); // 化合物テーブルのデフォルト値への設定

                            calcStart = compTblOneObj.StartPTime;
                            calcEnd = compTblOneObj.EndPTime;

                            // Under ASTM the automatic case is recorded as mode 2. The other
                            // methods keep mode 3.
                            if (ENoiseMethod.eASTM == hakeiParam.CalcMethod)
                            {
                                firstPeak.NoiseCalcMode = 2; // ASTM全部分割
                            }
                        }
                    }
                }

                var calcNoise = 0.0;

                // The RMS and peak-to-peak routines take the range by ref and may replace it with
                // the window they settled on. ASTM takes it by value, so calcStart and calcEnd
                // stay as chosen above.
                switch (hakeiParam.CalcMethod)
                {
                case ENoiseMethod.eASTM:
                    // 選択範囲の(Start+End/2)を含む区間で一番ノイズレベルが小さいところを代表(ノイズ)，
                    // Noise Interval Time毎に算出した値で全区間の平均
                    ret = GetNoiseASTM(out calcNoise,
                                       massChromatogramObject,
                                       massPeakTableList,
                                       hakeiParam,
                                       calcStart,
                                       calcEnd,
                                       isAutoNoise);
                    break;

                case ENoiseMethod.eRMS:
                    ret = GetNoiseRMS(out calcNoise,
                                      massChromatogramObject,
                                      hakeiParam,
                                      ref calcStart,
                                      ref calcEnd,
                                      isAutoNoise);
                    break;

                case ENoiseMethod.ePeakToPeak:
                    ret = GetNoisePtoP(out calcNoise,
                                       massChromatogramObject,
                                       hakeiParam,
                                       ref calcStart,
                                       ref calcEnd,
                                       isAutoNoise);
                    break;

                // An unrecognised method returns before any peak is written, so every peak keeps
                // its earlier noise, ratio and mode.
                default:
                    ret = IoModuleResult.E_INVALIDARG;
                    return ret;
                }

                // 設定
                if (0.0 < calcNoise)
                {
                    // A positive noise value is stored as is. Zero and negative results are both
                    // stored as 0.0.
                    firstPeak.Noise = calcNoise;
                }
                else
                {
                    // Because noise is 0.0 here, the loop below gives every peak a ratio of -1.0.
                    firstPeak.Noise = 0.0;
                }

                // Writes the shared result onto every peak, including the first. These fields are
                // written whatever status the noise routine returned.
                for (var count = 0; count < massPeakTableList.Count; count++)
                {
                    // As in the reuse path, here each peak gets its own Height divided by the
                    // shared noise.
                    massPeakTableList[count].SnRatio = firstPeak.Noise != 0
                                                            ? massPeakTableList[count].Height / firstPeak.Noise
                                                            : -1.0;
                    massPeakTableList[count].Noise = firstPeak.Noise;
                    // In automatic RMS or peak-to-peak mode these are the bounds of the quietest
                    // window found, not the range that was searched.
                    massPeakTableList[count].NoiseStartTime = calcStart;
                    massPeakTableList[count].NoiseEndTime = calcEnd;
                    massPeakTableList[count].NoiseCalcMethod = hakeiParam.CalcMethod;
                    // Copies the mode settled above, which is 1, 2 or 3, onto every peak.
                    massPeakTableList[count].NoiseCalcMode = firstPeak.NoiseCalcMode;
                }
            }

            return ret;
        }

        /// <summary>
        /// Measures noise as the span between the highest and lowest intensity. With autoNoise the
        /// method slides a window of NoiseTimeWidth minutes across the range, keeps the window with
        /// the smallest span and writes that window's bounds back through noiseStart and noiseEnd.
        /// Otherwise it takes the span over the whole range and leaves the refs as passed.
        /// </summary>
        internal static IoModuleResult GetNoisePtoP(out double calcNoise,
                                                    MassChromatogramObject massChromatogramObject,
                                                    HakeiParam hakeiParam,
                                                    ref int noiseStart,
                                                    ref int noiseEnd,
                                                    bool autoNoise)
        {
            var ret = IoModuleResult.S_OK;

            //Clear
            calcNoise = 0.0;
            var tmpNoiseStart = noiseStart;
            var tmpNoiseEnd = noiseEnd;

            //Check
            if (hakeiParam == null ||
                massChromatogramObject == null ||
                (tmpNoiseStart == 0 && tmpNoiseEnd == 0))
            {
                // Returns S_FALSE when an argument is missing or when both bounds are zero, with
                // calcNoise already cleared to 0.0.
                return IoModuleResult.S_FALSE;
            }

            // These checks use the caller's unsnapped bounds. A range ending before the
            // chromatogram starts, or one that is reversed, gives S_FALSE and no noise.
            if (noiseEnd < massChromatogramObject.StartRT ||
                noiseStart > noiseEnd)
            {
                return IoModuleResult.S_FALSE;
            }

            // A start before the trace is clamped to StartRT. Otherwise the start is moved onto
            // the retention time of the nearest scan.
            if (tmpNoiseStart < massChromatogramObject.StartRT)
            {
                tmpNoiseStart = massChromatogramObject.StartRT;
            }
            else
            {
                tmpNoiseStart = massChromatogramObject.RetTimeList[GetCurrentIndexFromRT(massChromatogramObject,
                                                                                         tmpNoiseStart)];
            }

            // The end is handled the same way: it is clamped to EndRT when it lies past the trace,
            // and snapped to the nearest scan time otherwise.
            if (tmpNoiseEnd > massChromatogramObject.EndRT)
            {
                tmpNoiseEnd = massChromatogramObject.EndRT;
            }
            else
            {
                tmpNoiseEnd = massChromatogramObject.RetTimeList[GetCurrentIndexFromRT(massChromatogramObject,
                                                                                       tmpNoiseEnd)];
            }

            // 計算
            if (autoNoise)
            {
                // For example, a width of 0.5 minutes gives 30000.
                var timeWidth = (int)(hakeiParam.NoiseTimeWidth * 60 * 1000 + 0.5);

                var minNoise = 0.0;
                var minNoiseStart = 0;
                var minNoiseEnd = 0;

                var interval = 0;

                var max = 0;
                var min = 0;

                var tmpStart = tmpNoiseStart;
                var tmpEnd = tmpNoiseEnd;

                var iThStart = 0;
                var iEnd = 0;

                // The window starts at the snapped start and advances by the local scan interval.
                // With a range of 60000 to 120000, a width of 30000 and scans every 500, windows
                // begin at 60000, 60500 and so on, up to 90000.
                while (tmpStart < tmpNoiseEnd)
                {
                    min = 0;
                    max = 0;

                    tmpEnd = tmpStart + timeWidth;

                    // The loop stops once a full window no longer fits. A width larger than the
                    // whole range yields no windows, and the noise and both bounds are then
                    // written as 0.
                    if (tmpEnd > tmpNoiseEnd)
                    {
                        break;
                    }

                    iThStart = GetCurrentIndexFromRT(massChromatogramObject, tmpStart);
                    iEnd = GetCurrentIndexFromRT(massChromatogramObject, tmpEnd);

                    // Both end points of the window are included, using the scan indices nearest
                    // to tmpStart and tmpEnd.
                    for (var i = 0; iThStart + i <= iEnd; i++)
                    {
                        // Zero serves as the not-yet-set marker for min and max, as it does for
                        // minNoise below. A zero value is therefore replaced by the next value it
                        // is compared with.
                        if (min > massChromatogramObject.ChromIntList[iThStart + i] || min == 0)
                        {
                            min = massChromatogramObject.ChromIntList[iThStart + i];
                        }

                        if (max < massChromatogramObject.ChromIntList[iThStart + i] || max == 0)
                        {
                            max = massChromatogramObject.ChromIntList[iThStart + i];
                        }
                    }

                    if (minNoise > max - min || minNoise == 0)
                    {
                        minNoise = max - min;
                        minNoiseStart = tmpStart;
                        minNoiseEnd = tmpEnd;
                    }

                    // The step is the scan spacing around the window's first point, so the windows
                    // follow the actual scan grid even when the spacing varies.
                    interval = GetCurrentIntervalFromMassChrom(massChromatogramObject, iThStart);

                    tmpStart += interval;
                }

                calcNoise = minNoise;
                noiseStart = minNoiseStart;
                noiseEnd = minNoiseEnd;
            }
            else
            {
                var max = 0;
                var min = 0;

                // Non-automatic path: it checks each pair of neighbouring scans and uses the
                // intensity of the earlier one.
                for (var i = 1; i < massChromatogramObject.TotalPoints; i++)
                {
                    // A pair is kept when RT[i] is at or after the start and RT[i-1] is at or
                    // before the end. With scans at 1000, 1500 and 2000 and a snapped range of
                    // 1500 to 2000, the points at 1000 and 1500 are included.
                    if (tmpNoiseStart > massChromatogramObject.RetTimeList[i] |
                        tmpNoiseEnd < massChromatogramObject.RetTimeList[i - 1])
                        continue;


                    if (min > massChromatogramObject.ChromIntList[i - 1] || min == 0)
                    {
                        min = massChromatogramObject.ChromIntList[i - 1];
                    }

                    if (max < massChromatogramObject.ChromIntList[i - 1] || max == 0)
                    {
                        max = massChromatogramObject.ChromIntList[i - 1];
                    }
                }

                // The span of the included points is computed in integers and then converted to
                // double.
                calcNoise = (double)max - min;
            }

            return ret;
        }

        /// <summary>
        /// Measures noise as the standard deviation of intensities. The argument checks and the
        /// snapping of the bounds match GetNoisePtoP. With autoNoise it keeps the window with the
        /// smallest deviation and writes that window's bounds back. Otherwise it measures the
        /// points bracketing the range and leaves the refs as passed.
        /// </summary>
        internal static IoModuleResult GetNoiseRMS(out double calcNoise,
                                                   MassChromatogramObject massChromatogramObject,
                                                   HakeiParam hakeiParam,
                                                   ref int noiseStart,
                                                   ref int noiseEnd,
                                                   bool autoNoise)
        {
            var ret = IoModuleResult.S_OK;

            //Clear
            calcNoise = 0.0;
            var tmpNoiseStart = noiseStart;
            var tmpNoiseEnd = noiseEnd;

            //Check
            if (hakeiParam == null ||
                massChromatogramObject == null ||
                (tmpNoiseStart == 0 && tmpNoiseEnd == 0))
            {
                return IoModuleResult.S_FALSE;
            }

            if (noiseEnd < massChromatogramObject.StartRT ||
                noiseStart > noiseEnd)
            {
                return IoModuleResult.S_FALSE;
            }

            if (tmpNoiseStart < massChromatogramObject.StartRT)
            {
                tmpNoiseStart = massChromatogramObject.StartRT;
            }
            else
            {
                tmpNoiseStart = massChromatogramObject.RetTimeList[GetCurrentIndexFromRT(massChromatogramObject,
                                                                                         tmpNoiseStart)];
            }

            if (tmpNoiseEnd > massChromatogramObject.EndRT)
            {
                tmpNoiseEnd = massChromatogramObject.EndRT;
            }
            else
            {
                tmpNoiseEnd = massChromatogramObject.RetTimeList[GetCurrentIndexFromRT(massChromatogramObject,
                                                                                       tmpNoiseEnd)];
            }

            // 計算
            if (autoNoise)
            {
                // The same minutes-to-integer conversion as in the peak-to-peak routine, written
                // with 60000.
                var timeWidth = (int)(hakeiParam.NoiseTimeWidth * 60000 + 0.5);

                var minNoise = 0.0;
                var minNoiseStart = 0;
                var minNoiseEnd = 0;

                var interval = 0;

                var tmpStart = tmpNoiseStart;
                var tmpEnd = tmpNoiseEnd;

                var iThStart = 0;
                var iEnd = 0;

                while (tmpStart < tmpNoiseEnd)
                {
                    tmpEnd = tmpStart + timeWidth;

                    if (tmpEnd > tmpNoiseEnd)
                    {
                        break;
                    }

                    iThStart = GetCurrentIndexFromRT(massChromatogramObject, tmpStart);
                    iEnd = GetCurrentIndexFromRT(massChromatogramObject, tmpEnd);

                    // calcNoise is reused here as the current window's value. It is replaced by
                    // the minimum once the loop ends.
                    calcNoise = calculatedNoiseRMS(massChromatogramObject, ref iThStart, ref iEnd);

                    // Zero again marks "no window yet", so the first window always sets the
                    // minimum.
                    if (minNoise > calcNoise || minNoise == 0)
                    {
                        minNoise = calcNoise;
                        minNoiseStart = tmpStart;
                        minNoiseEnd = tmpEnd;
                    }

                    interval = GetCurrentIntervalFromMassChrom(massChromatogramObject, iThStart);

                    tmpStart += interval;
                }

                calcNoise = minNoise;
                noiseStart = minNoiseStart;
                noiseEnd = minNoiseEnd;
            }
            else
            {
                // The defaults cover the whole trace when no scan time matches. The loop then
                // narrows them to the last scan at or before the start and the first scan at or
                // after the end.
                var iNoiseStart = 0;
                var iNoiseEnd = (int)massChromatogramObject.TotalPoints - 1;

                for (var i = 0; i < massChromatogramObject.TotalPoints; i++)
                {
                    if (tmpNoiseStart >= massChromatogramObject.RetTimeList[i])
                    {
                        iNoiseStart = i;
                    }

                    // With scans at 1000, 1500, 2000 and 2500 and a range of 1500 to 2000, the
                    // loop stops at index 2 with the start index at 1, so points 1 and 2 are used.
                    if (tmpNoiseEnd <= massChromatogramObject.RetTimeList[i])
                    {
                        iNoiseEnd = i;
                        break;
                    }
                }

                calcNoise = calculatedNoiseRMS(massChromatogramObject, ref iNoiseStart, ref iNoiseEnd);

                // These locals are not copied back to noiseStart or noiseEnd. The caller's range
                // is therefore unchanged in this mode.
                tmpNoiseStart = massChromatogramObject.RetTimeList[iNoiseStart];
                tmpNoiseEnd = massChromatogramObject.RetTimeList[iNoiseEnd];
            }

            return ret;
        }

        /// <summary>
        /// Returns the sample standard deviation of points noiseStartPoint through noiseEndPoint
        /// inclusive. The mean is taken first, and the squared deviations are then divided by the
        /// point count minus one. For intensities 2, 4 and 6, the mean is 4, the squared deviations
        /// sum to 8, and the result is sqrt(8 / 2) = 2.
        /// </summary>
        private static double calculatedNoiseRMS(MassChromatogramObject massChromatogramObject,
                                                 ref int noiseStartPoint,
                                                 ref int noiseEndPoint)
        {
            // RMS 2乗平均が終わってからルート平均をとる
            var total = 0.0;
            var average = 0.0;

            for (var count = noiseStartPoint; count <= noiseEndPoint; count++)
            {
                total += massChromatogramObject.ChromIntList[count];
            }

            // The divisor is the inclusive point count.
            average = total / (noiseEndPoint - noiseStartPoint + 1);

            total = 0.0;

            for (var count = noiseStartPoint; count <= noiseEndPoint; count++)
            {
                total += Math.Pow(massChromatogramObject.ChromIntList[count] - average, 2);
            }

            // This divisor is one less than the count, which gives the sample form of the
            // deviation.
            return Math.Sqrt(total / (noiseEndPoint - noiseStartPoint));
        }

        /// <summary>
        /// Computes ASTM-style noise over the range. The range is passed by value, so the caller's
        /// bounds are never updated. With autoNoise and a peak list, it measures only the gaps
        /// between peaks and averages all interval values across those gaps. Otherwise it averages
        /// intervals over the whole snapped range.
        /// </summary>
        internal static IoModuleResult GetNoiseASTM(out double calcNoise,
                                                    MassChromatogramObject massChromatogramObject,
                                                    List<MassPeakTable> massPeakTableList,
                                                    HakeiParam hakeiParam,
                                                    int noiseStart,
                                                    int noiseEnd,
                                                    bool autoNoise)
        {
            var ret = IoModuleResult.S_OK;

            //Clear
            calcNoise = 0.0;
            var tmpNoiseStart = noiseStart;
            var tmpNoiseEnd = noiseEnd;

            //Check
            if (hakeiParam == null ||
                massChromatogramObject == null ||
                (tmpNoiseStart == 0 && tmpNoiseEnd == 0))
            {
                return IoModuleResult.S_FALSE;
            }

            if (noiseEnd < massChromatogramObject.StartRT ||
                noiseStart > noiseEnd)
            {
                return IoModuleResult.S_FALSE;
            }

            if (tmpNoiseStart < massChromatogramObject.StartRT)
            {
                tmpNoiseStart = massChromatogramObject.StartRT;
            }
            else
            {
                tmpNoiseStart = massChromatogramObject.RetTimeList[GetCurrentIndexFromRT(massChromatogramObject,
                                                                                         tmpNoiseStart)];
            }

            if (tmpNoiseEnd > massChromatogramObject.EndRT)
            {
                tmpNoiseEnd = massChromatogramObject.EndRT;
            }
            else
            {
                tmpNoiseEnd = massChromatogramObject.RetTimeList[GetCurrentIndexFromRT(massChromatogramObject,
                                                                                       tmpNoiseEnd)];
            }

            //Processing
            if (autoNoise)
            {
                // ピークテーブルが存在する時はピーク区間はスキップする
                var startTime = tmpNoiseStart;
                var endTime = tmpNoiseEnd;

                // ピークテーブルが存在しない時
                if (massPeakTableList == null)
                {
                    calcNoise = calculatedNoiseASTM(massChromatogramObject, hakeiParam, tmpNoiseStart, tmpNoiseEnd);
                }
                else
                {
                    var count = 0;

                    // Peaks are walked in list order. Each gap runs from the end (T2) of the
                    // previous peak to the start (T1) of the next one, beginning at the range
                    // start.
                    for (short peakCount = 0; peakCount < massPeakTableList.Count; peakCount++)
                    {
                        endTime = massPeakTableList[peakCount].T1;
                        // Keeps every gap inside the range. This only changes something for the
                        // first gap, since later gaps start at a peak's T2 that the check below
                        // has already limited.
                        if (startTime < tmpNoiseStart)
                        {
                            startTime = tmpNoiseStart;
                        }

                        // A peak starting past the range end ends the walk. The remaining gap is
                        // then measured once below, up to the range end.
                        if (endTime > tmpNoiseEnd)
                        {
                            endTime = tmpNoiseEnd;
                            break;
                        }

                        // Adds the sum of this gap's interval values and advances the shared
                        // count. A gap whose end is not after its start contributes nothing.
                        calcNoise += CalculatedNoiseASTMnotAverage(massChromatogramObject,
                                                                   hakeiParam,
                                                                   startTime,
                                                                   endTime,
                                                                   ref count);

                        startTime = massPeakTableList[peakCount].T2;

                        if (startTime >= tmpNoiseEnd)
                            break;
                    }

                    // Measures the last gap, from the previous peak's T2 to the range end. With an
                    // empty list this is the whole range.
                    endTime = tmpNoiseEnd;
                    calcNoise += CalculatedNoiseASTMnotAverage(massChromatogramObject,
                                                               hakeiParam,
                                                               startTime,
                                                               endTime,
                                                               ref count);

                    // Averages across every interval from every gap. For example, gaps with 2 and
                    // 3 intervals summing to 10 and 20 give 30 / 5 = 6.
                    if (count > 0)
                    {
                        calcNoise = calcNoise / count;
                    }
                }
            }
            else
            {
                calcNoise = calculatedNoiseASTM(massChromatogramObject, hakeiParam, tmpNoiseStart, tmpNoiseEnd);
            }

            return ret;
        }

        /// <summary>
        /// Splits the range into consecutive chunks of Interval minutes, takes CalcNoiseLevel on
        /// each chunk and returns the mean. For a range of 60000 to 140000 with a 0.5 minute
        /// interval, the chunks are 60000–90000, 90000–120000 and 120000–140000, and the result is
        /// their sum divided by 3.
        /// </summary>
        private static double calculatedNoiseASTM(MassChromatogramObject massChromatogramObject,
                                                  HakeiParam hakeiParam,
                                                  int startTime,
                                                  int endTime)
        {
            var total = 0.0;
            var count = 0;

            var tmpNoiseStart = 0;
            var tmpNoiseEnd = 0;
            var slidingWidth = (int)(hakeiParam.Interval * 60 * 1000 + 0.5);

            for (short sliding = 0; startTime + slidingWidth * sliding < endTime; sliding++)
            {
                tmpNoiseStart = startTime + slidingWidth * sliding;
                tmpNoiseEnd = startTime + slidingWidth * (sliding + 1);
                // The last chunk is cut short at the range end rather than running past it.
                if (tmpNoiseEnd > endTime)
                {
                    tmpNoiseEnd = endTime;
                }

                total += CalcNoiseLevel(massChromatogramObject,
                                        GetCurrentIndexFromRT(massChromatogramObject, tmpNoiseStart),
                                        GetCurrentIndexFromRT(massChromatogramObject, tmpNoiseEnd));
                count++;
            }

            // A range whose start is not before its end yields no chunks and a noise of 0.
            if (count == 0)
            {
                return 0;
            }

            return total / count;
        }

        /// <summary>
        /// Chunks the range the same way as calculatedNoiseASTM but returns the raw sum, adding the
        /// number of chunks to the caller's count. This lets GetNoiseASTM average evenly across
        /// several gaps.
        /// </summary>
        private static double CalculatedNoiseASTMnotAverage(MassChromatogramObject massChromatogramObject,
                                                            HakeiParam hakeiParam,
                                                            int startTime,
                                                            int endTime,
                                                            ref int count)
        {
            var total = 0.0;
            var tmpNoiseStart = 0;
            var tmpNoiseEnd = 0;
            var slidingWidth = (int)(hakeiParam.Interval * 60 * 1000 + 0.5);

            for (short sliding = 0; startTime + slidingWidth * sliding < endTime; sliding++)
            {
                tmpNoiseStart = startTime + slidingWidth * sliding;
                tmpNoiseEnd = startTime + slidingWidth * (sliding + 1);
                if (tmpNoiseEnd > endTime)
                {
                    tmpNoiseEnd = endTime;
                }

                total += CalcNoiseLevel(massChromatogramObject,
                                        GetCurrentIndexFromRT(massChromatogramObject, tmpNoiseStart),
                                        GetCurrentIndexFromRT(massChromatogramObject, tmpNoiseEnd));
                count++;
            }

            return total;
        }

        /// <summary>
        /// Returns the smallest spread of a chunk after subtracting a straight-line trend. It
        /// searches up to 30 slopes, steering each new slope by where the detrended maximum and
        /// minimum fall, and returns the lowest spread seen. It returns -1.0 for a missing
        /// chromatogram, for fewer than two points, or when CalcNoiseDiff fails.
        /// </summary>
        private static double CalcNoiseLevel(MassChromatogramObject massChromatogramObject,
                                             int startPoint,
                                             int endPoint)
        {
            if (massChromatogramObject == null)
            {
                return -1.0;
            }

            // A chunk of one point has no spread to measure.
            if (endPoint - startPoint + 1 < 2)
            {
                return -1.0;
            }

            var slope = 0.0;

            double newSlope;
            // These start at -1.0 and 1.0, which mark "nothing recorded yet" for the two brackets
            // kept below. One bracket holds the best slope with a positive index difference, the
            // other the best with a non-positive one.
            var diffMinusSlope = -1.0;
            var diffPlusSlope = 1.0;
            var diff0Plus = 0.0;
            var diff0Minus = 0.0;
            var diffPlusSlp = 0.0;
            var diffMinusSlp = 0.0;
            // Starts at the largest int value, so the first spread computed always replaces it.
            var minDiffSlp = 2147483647.0;

            var diff0 = 0.0;
            var diff1 = 0.0;

            // Thirty iterations at most. Without an early return, the method returns the smallest
            // spread found over all of them.
            for (short count = 0; count < 30; count++)
            {
                if (!Tool.Succeeded(CalcNoiseDiff(massChromatogramObject,
                                                  startPoint,
                                                  endPoint,
                                                  slope,
                                                  ref diff0,
                                                  ref diff1)))
                {
                    return -1.0;
                }

                if (diff0 < minDiffSlp)
                {
                    minDiffSlp = diff0;
                }

                // A positive diff1 means the detrended maximum comes after the minimum. The
                // smallest such diff1 is kept with its slope, and ties go to the smaller spread.
                if (diff1 > 0.0)
                {
                    if (diffMinusSlope < 0.0)
                    {
                        diffMinusSlope = diff1;
                        diff0Plus = diff0;
                        diffMinusSlp = slope;
                    }
                    else
                    {
                        if (diff1 < diffMinusSlope)
                        {
                            diffMinusSlope = diff1;
                            diff0Plus = diff0;
                            diffMinusSlp = slope;
                        }

                        if ((diff1 == diffMinusSlope) && (diff0Plus > diff0))
                        {
                            diffMinusSlope = diff1;
                            diff0Plus = diff0;
                            diffMinusSlp = slope;
                        }
                    }
                }
                else
                {
                    // A zero or negative diff1 means the maximum comes at or before the minimum.
                    // The diff1 closest to zero is kept with its slope, with the same tie rule.
                    if (diffPlusSlope > 0.0)
                    {
                        diffPlusSlope = diff1;
                        diff0Minus = diff0;
                        diffPlusSlp = slope;
                    }
                    else
                    {
                        if (diff1 > diffPlusSlope)
                        {
                            diffPlusSlope = diff1;
                            diff0Minus = diff0;
                            diffPlusSlp = slope;
                        }

                        if ((diff1 == diffPlusSlope) && (diff0Minus > diff0))
                        {
                            diffPlusSlope = diff1;
                            diff0Minus = diff0;
                            diffPlusSlp = slope;
                        }
                    }
                }

                // diff1 is a difference of two indices, so it falls inside ±0.000001 only when
                // CalcNoiseDiff found equal indices. diff0 is then also 0, and that 0 is returned.
                if ((diff1 > -0.000001) && (diff1 < 0.000001))
                {
                    return diff0;
                }

                // Moves the slope by half of the spread divided by the index difference. For a
                // spread of 4 across 2 points from slope 0, the new slope is 1.
                newSlope = slope + diff0 / diff1 / 2.0;

                // When a non-positive bracket exists and the proposed slope is at or below its
                // slope, the step is replaced by a midpoint. That midpoint is between both
                // recorded slopes when the positive bracket also exists, and between the proposal
                // and that slope otherwise.
                if ((diffPlusSlope < 0.0) && (newSlope <= diffPlusSlp))
                {
                    if (diffMinusSlope > 0.0)
                    {
                        newSlope = (diffMinusSlp + diffPlusSlp) / 2.0;
                    }
                    else
                    {
                        newSlope = (newSlope + diffPlusSlp) / 2.0;
                    }
                }

                // The mirror case applies to the positive bracket when the proposed slope is at or
                // above its slope.
                if ((diffMinusSlope > 0.0) && (newSlope >= diffMinusSlp))
                {
                    if (diffPlusSlope < 0.0)
                    {
                        newSlope = (diffMinusSlp + diffPlusSlp) / 2.0;
                    }
                    else
                    {
                        newSlope = (newSlope + diffMinusSlp) / 2.0;
                    }
                }

                slope = newSlope;
            }

            return minDiffSlp;
        }

        /// <summary>
        /// Subtracts slope × (index − startPoint) from each point and reports the spread (max −
        /// min) as Diff0 and the index of the max minus the index of the min as Diff1. For
        /// intensities 10, 12 and 11 with slope 1, the detrended values are 10, 11 and 9. The max
        /// is at offset 1 and the min at offset 2, so Diff0 = 2 and Diff1 = -1.
        /// </summary>
        private static IoModuleResult CalcNoiseDiff(MassChromatogramObject massChromatogramObject,
                                                    int startPoint,
                                                    int endPoint,
                                                    double slope,
                                                    ref double Diff0,
                                                    ref double Diff1)
        {
            var ret = IoModuleResult.S_OK;

            if (massChromatogramObject == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // This does not return. For a one-point chunk the loop below does not run, and the
            // equal-index branch sets the same zeros again.
            if (endPoint - startPoint + 1 < 2)
            {
                Diff0 = 0.0;
                Diff1 = 0.0;
            }

            double chromMax = massChromatogramObject.ChromIntList[startPoint];
            double chromMin = massChromatogramObject.ChromIntList[startPoint];
            // Both extremes start at the first point, whose offset is 0, so it is compared
            // unchanged.
            uint slpMax = (uint)startPoint;
            uint slpMin = (uint)startPoint;
            double point;

            for (var count = (uint)(startPoint + 1); count < endPoint + 1; count++)
            {
                point = massChromatogramObject.ChromIntList[(int)count] - slope * (count - startPoint);

                // Only a strictly larger or strictly smaller value moves an extreme, so on equal
                // values the earliest index is kept.
                if (point > chromMax)
                {
                    chromMax = point;
                    slpMax = count;
                }

                if (point < chromMin)
                {
                    chromMin = point;
                    slpMin = count;
                }
            }

            // Equal indices mean no point moved either extreme, as with a flat detrended chunk, so
            // both outputs are 0.
            if (slpMin == slpMax)
            {
                Diff0 = 0.0;
                Diff1 = 0.0;
            }
            else
            {
                Diff0 = chromMax - chromMin;
                Diff1 = (double)slpMax - slpMin;
            }

            return ret;
        }

        /// <summary>
        /// Returns the index of the scan whose retention time is nearest to RetTime, scanning
        /// RetTimeList in order. An exact match wins, and a time before the first scan gives 0.
        /// With scans at 1000, 1500 and 2000, a time of 1200 gives index 0 (300 to the next versus
        /// 200 back), while 1250 gives index 1.
        /// </summary>
        private static int GetCurrentIndexFromRT(MassChromatogramObject massChromatogramObject, int RetTime)
        {
            var index = 0;
            var diff = 0;

            for (var count = 0; count < massChromatogramObject.TotalPoints; count++)
            {
                diff = massChromatogramObject.RetTimeList[count] - RetTime;

                if (diff == 0)
                {
                    index = count;
                    break;
                }

                if (0 < diff)
                {
                    if (count == 0)
                    {
                        index = 0;
                        break;
                    }

                    // When the time lies exactly midway between two scans, the later scan is
                    // chosen.
                    if (diff <= RetTime - massChromatogramObject.RetTimeList[count - 1])
                    {
                        index = count;
                        break;
                    }

                    index = count - 1;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Returns the scan spacing around index. It first asks the helper about index itself and
        /// then about its two neighbours, taking the first evenly spaced answer. With scans at
        /// 1000, 1500, 2000 and 2600, index 2 has uneven gaps (500 and 600), so index 1 answers
        /// 500.
        /// </summary>
        private static int GetCurrentIntervalFromMassChrom(MassChromatogramObject massChromatogramObject, int index)
        {
            var interval = 0;

            interval = GetCurrentIntervalFromMassChromSub(massChromatogramObject, index);

            if (interval == -1)
            {
                interval = GetCurrentIntervalFromMassChromSub(massChromatogramObject, index - 1);

                if (interval == -1)
                {
                    interval = GetCurrentIntervalFromMassChromSub(massChromatogramObject, index + 1);

                    // When no evenly spaced point is found, it uses the gap back to the previous
                    // scan, or the gap forward to the next scan when index is 0.
                    if (interval == -1)
                    {
                        if (index != 0)
                        {
                            interval = massChromatogramObject.RetTimeList[index] -
                                       massChromatogramObject.RetTimeList[index - 1];
                        }
                        else
                        {
                            interval = massChromatogramObject.RetTimeList[index + 1] -
                                       massChromatogramObject.RetTimeList[index];
                        }
                    }
                }
            }

            return interval;
        }

        /// <summary>
        /// Returns the spacing at index, or -1 when the gaps before and after an interior index
        /// differ. The first and last indices use their single neighbouring gap.
        /// </summary>
        private static int GetCurrentIntervalFromMassChromSub(MassChromatogramObject massChromatogramObject,
                                                              int index)
        {
            var interval = 0;

            if (index == 0)
            {
                interval = massChromatogramObject.RetTimeList[index + 1] - massChromatogramObject.RetTimeList[index];
            }
            else if ((massChromatogramObject.TotalPoints - 1u) == index)
            {
                interval = massChromatogramObject.RetTimeList[index] - massChromatogramObject.RetTimeList[index - 1];
            }
            else
            {
                if (massChromatogramObject.RetTimeList[index] - massChromatogramObject.RetTimeList[index + 1] ==
                    massChromatogramObject.RetTimeList[index - 1] - massChromatogramObject.RetTimeList[index])
                {
                    interval = massChromatogramObject.RetTimeList[index + 1] - massChromatogramObject.RetTimeList[index];
                }
                else
                {
                    interval = -1;
                }
            }

            return interval;
        }

        /// <summary>
        /// Converts a retention time to a scan number for one event. Only an S_FALSE result
        /// triggers the GetLoopTop lookup for the same time, and any other status is returned as
        /// is.
        /// </summary>
        internal static IoModuleResult RTimeToScanOrGetLoopTop(IMassRawData massRawData,
                                                               out uint scanNo,
                                                               int rt,
                                                               short eventNo)
        {
            scanNo = 0;
            var ret = massRawData.RTimeToScan(out scanNo, rt, eventNo);

            if (IoModuleResult.S_FALSE == ret)
            {
                ret = massRawData.GetLoopTop(out scanNo, rt);
            }

            return ret;
        }

        /// <summary>
        /// For each compound row, finds the segment at the row's retention time. It then looks for
        /// the measurement event in that segment whose mass range matches the row, and stores that
        /// event number on the row. The status of the last step is returned.
        /// </summary>
        private IoModuleResult UpdateCompoundTableEvent(ref List<MassCompoundTable> compTblList,
                                                        MassRawDataObject massRawDataObj,
                                                        MassParametersObject massParametersObj)
        {
            var ret = IoModuleResult.E_FAIL;

            if (0 > compTblList.Count || massRawDataObj == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 測定条件の全EventリストVector
            List<MassEventInfo> massEventInfo;
            // If this load fails, the loop below does not run and the failure is returned.
            ret = massParametersObj.GetEventInfo(out massEventInfo);

            for (short compTblListIdx = 0; compTblListIdx < compTblList.Count && Tool.Succeeded(ret); compTblListIdx++)
            {
                short eventNo = 0; // この化合物テーブルから求めたイベント番号
                short segmentNo = 0; // この化合物テーブルから求めたセグメント番号

                // セグメント番号取得
                if (Tool.Succeeded(ret))
                {
                    ret = massRawDataObj.RTimeToSegment(out segmentNo, compTblList[compTblListIdx].Rt);
                }

                // イベント番号取得(ただしあくまで化合物テーブルの間違いを訂正するための調査)
                if (Tool.Succeeded(ret))
                {
                    for (short massEventIdx = 0; massEventIdx < massEventInfo.Count; massEventIdx++)
                    {
                        // A match needs the same segment, StartMass equal to StartMz, and EndMass
                        // multiplied by -1 equal to EndMz. The first matching event in list order
                        // is used.
                        if (segmentNo == massEventInfo[massEventIdx].Segment &&
                            compTblList[compTblListIdx].StartMass == massEventInfo[massEventIdx].StartMz &&
                            compTblList[compTblListIdx].EndMass * -1 == massEventInfo[massEventIdx].EndMz)
                        {
                            eventNo = massEventInfo[massEventIdx].Event;
                            break;
                        }
                    }

                    // No match leaves eventNo at 0 and stores S_FALSE in ret, which both the loop
                    // condition and the update guard test.
                    if (eventNo == 0)
                    {
                        ret = IoModuleResult.S_FALSE;
                    }
                }

                if (Tool.Succeeded(ret) && 0 < eventNo)
                {
                    // The net effect is that EventNo takes the matched event number, which must be
                    // positive.
                    compTblList[compTblListIdx].EventNo = compTblList[compTblListIdx].EventNo != eventNo
                                                              ? eventNo
                                                              : compTblList[compTblListIdx].EventNo;
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds a map from model ID to a name and flag pair for the given algorithm. Unless
        /// isSelectedOnly is set, it starts from the adapter's models, and it then adds each saved
        /// model for that algorithm whose ID is not yet present. A saved model that is added gets
        /// false as its flag, while an ID that is already present keeps the adapter's entry.
        /// </summary>
        internal IoModuleResult GetAIPeakIntegrationModels(out Dictionary<Guid, Tuple<string, bool>> modelDictonary,
                                                           bool isSelectedOnly,
                                                           PeakPickAlgorithms algorithm)
        {
            var ret = IoModuleResult.S_OK;

            // Modelの情報を取得する
            if (!isSelectedOnly)
            {
                // 標準モデルの情報を取得
                var modelsAdapter = new AIPeakIntegrationAdapter(algorithm);

                // A failure here skips the merge with saved models below, and that status is
                // returned.
                ret = modelsAdapter.GetModels(out modelDictonary);
            }
            else
            {
                // With isSelectedOnly set, the map starts empty, so it holds only the saved models
                // that match the algorithm.
                modelDictonary = new Dictionary<Guid, Tuple<string, bool>>();
            }

            if (Tool.Succeeded(ret))
            {
                // パラメータファイルから保存しているモデル情報を取得
                List<AIPeakIntegrationModel> models;
                ret = GetSelectedAIPeakIntegrationModels(out models);
                if (Tool.Succeeded(ret))
                {
                    foreach (var model in models)
                    {
                        // Saved models for other algorithms are ignored.
                        if (model.Algorithm == algorithm)
                        {
                            // 存在しないModelは追加する
                            if (!modelDictonary.ContainsKey(model.ModelID))
                            {
                                modelDictonary.Add(model.ModelID, Tuple.Create(model.ModelName, false));
                            }
                        }
                    }
                }
            }

            return ret;
        }
    }
}
