/*
 * Quantitate checks that the quantitation parameters, the compound and grouping tables, every
 * channel's peak table, the calibration data and the result tables are all loaded. It then passes
 * cloned copies of these to CalcFuncWrapper.Calc_Quantitate. When that call succeeds, it writes
 * the returned peak tables back onto the channels and stores clones of the returned compound and
 * grouping results. ConcCalc then works on those stored results and channel peak tables. It fills
 * per-compound response factor, accuracy and deviation values with matching bits in
 * conc_calc_flag, and optionally does the same for groups. It then computes each peak's
 * concentration percentages and its detection and quantitation limits. Tool_GetCurrentRF supplies
 * the measured response factor for each compound row, using double.MaxValue as the "not
 * calculated" marker that ConcCalc tests for.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.FileProperty;
using ApartmentState = System.Threading.ApartmentState;
using ParameterizedThreadStart = System.Threading.ParameterizedThreadStart;
using System.IO;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        public partial class Detector : StreamWrapper.IStreamNameResolver
        {
            /// <summary>
            /// 定量演算
            /// </summary>
            /// <param name="sampleInfo">検体情報</param>
            /// <param name="quantitateMode">定量演算モード(0:全体、1:定量演算検体のみ)</param>
            /// <returns></returns>
            public IoModuleResult Quantitate(SampleInfoObject sampleInfo, long quantitateMode)
            {
                // The result stays E_FAIL until one of the four Calc_Quantitate branches below
                // overwrites it.
                IoModuleResult result = IoModuleResult.E_FAIL;
                // Each prerequisite check logs and returns E_FAIL before anything is cloned or
                // assigned, so an early return leaves the detector's tables and results as they
                // were.
                if (this.QuantitationParam == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.CompoundTable == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.GroupingTableParam == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_FAIL;
                }

                // calcChs is the list of channel numbers that the write-back loop later walks. In
                // filter mode it is 1..N in Channels order, so three channels give {1, 2, 3}. In
                // PDA mode it comes from GetMultiChromChannel, where an entry of 0 stands for the
                // multi-chromatogram channel.
                var calcChs = new List<short>();
                if (!this.IsPDA)
                {
                    for (int i = 0; i < this.Channels.Count(); i++)
                    {
                        calcChs.Add((short)(i + 1));
                    }
                }
                else
                {
                    calcChs = this.LSSDataProc.GetMultiChromChannel(PDAMultiCRTable.GetMultiChromatoChannelMode.ExcludeChrom);
                }

                // Every channel must have the peak table that matches the detector mode; a single
                // missing table aborts the whole calculation.
                foreach (var ch in this.Channels)
                {
                    if (!this.IsPDA)
                    {
                        if (ch.LSSPeakTable == null)
                        {
                            IoModuleLogger.Error("Invalid state. [PeakTable] can't load.");
                            return IoModuleResult.E_FAIL;
                        }
                    }
                    else
                    {
                        if (ch.PDAPeakTable == null)
                        {
                            IoModuleLogger.Error("Invalid state. [PDAPeakTable] can't load.");
                            return IoModuleResult.E_FAIL;
                        }
                    }
                }

                // The calibration curves are passed to the native call only when quantitateMode is
                // 1, but all five calibration objects are required in every mode.
                if (this.CalibDataFile == null)
                {
                    IoModuleLogger.Error("Invalid state. [Calib Data File] can't load.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.CalibCurves == null)
                {
                    IoModuleLogger.Error("Invalid state. [Compound Calib Curve Info] can't load.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.CalibPeaks == null)
                {
                    IoModuleLogger.Error("Invalid state. [Compound Calib Peak Info] can't load.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.GroupCalibCurves == null)
                {
                    IoModuleLogger.Error("Invalid state. [Group Calib Curve Info] can't load.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.GroupCalibPeaks == null)
                {
                    IoModuleLogger.Error("Invalid state. [Group Calib Peak Info] can't load.");
                    return IoModuleResult.E_FAIL;
                }


                // The existing compound and grouping results must be present even though a
                // successful run replaces them with the clones made at the end.
                if (this.CompoundResults == null)
                {
                    IoModuleLogger.Error("Invalid state. [Compound Result] can't load.");
                    return IoModuleResult.E_FAIL;
                }
                if (this.GroupingResultTable == null)
                {
                    IoModuleLogger.Error("Invalid state. [Grouping Result] can't load.");
                    return IoModuleResult.E_FAIL;
                }


                // The rows are rewritten on a clone, so ReplaceDefaultSettingWith never changes
                // the stored CompoundTable; only the native call sees the substituted values.
                var compoundTable = this.CompoundTable.Clone();
                foreach (var row in compoundTable.Rows)
                {
                    row.ReplaceDefaultSettingWith(this.QuantitationParam);
                }

                // The grouping parameters get the same treatment: the defaults are replaced on a
                // clone, and GroupingTableParam itself is not modified.
                var groupingParam = this.GroupingTableParam.Clone();
                foreach (var row in groupingParam.Rows)
                {
                    row.ReplaceDefaultSettingWith(this.QuantitationParam);
                }

                // In PDA mode the native call takes a list of flat peak tables instead of one per
                // channel. These are built in calcChs order, skipping 0 entries and channel
                // numbers with no channel.
                List<LSSPeakTable> pdaTables = null;
                List<LSSPeakTable> outPdaTables = null;
                if (this.IsPDA) //IsPDA:true -かつ フィルタ測定の場合pda_peak_tableについて取得
                {
                    pdaTables = new List<LSSPeakTable>();
                    // The write-back loop applies the same skip rule to keep pdaIndex aligned with
                    // this list. For example, calcChs {0, 1, 2} with both channels present gives
                    // pdaTables[0] for channel 1 and pdaTables[1] for channel 2.
                    for (int j = 0; j < calcChs.Count; j++)
                    {
                        if (calcChs[j] != 0)  // 0はマルチクロマトチャンネル
                        {
                            var ch = this.GetChannel(calcChs[j]);
                            if (ch != null)  // nullは認められていない
                            {
                                // A channel whose PDAPeakTable is null still contributes an empty
                                // table here, so the list index does not shift for the channels
                                // after it.
                                var t = new LSSPeakTable();
                                if (ch.PDAPeakTable != null)
                                {
                                    t.DelayTime = ch.PDAPeakTable.DelayTime;
                                    for (int i = 0; i < ch.PDAPeakTable.Table.Count; i++)
                                    {
                                        // Only each row's peak_data is cloned into the flat table;
                                        // the other PDA row data is restored from the channel's
                                        // own table during write-back.
                                        t.Table.Add(ch.PDAPeakTable.Table[i].peak_data.Clone()); // MEMO:PDAデータを積み込む(※オリジナルはテーブル分解しない）
                                    }
                                }
                                pdaTables.Add(t);
                            }
                        }
                    }
                }

                //他子クラスに渡すパラメータを初期化する。
                var peakTables = new List<LSSPeakTable>();
                // There is one input and one output table per channel. The filter branch replaces
                // peakTables with clones, and both branches overwrite the outputs through the out
                // parameters.
                var outPeakTables = new List<LSSPeakTable>();
                for (int i = 0; i < this.Channels.Count(); i++)
                {
                    peakTables.Add(new LSSPeakTable());
                    outPeakTables.Add(new LSSPeakTable());
                }

                // This empty compound result table is only a placeholder; Calc_Quantitate assigns
                // compoundResults through its out parameter.
                var compoundResults = new LSSCompoundResultTable();

                // This is likewise a placeholder that the out parameter of the native call
                // overwrites.
                var groupingResults = new LSSGroupingResultTable();

                // -----定量共通パラメータを、NativeCodeに渡すshort配列型に変換する-----
                string strCalcCommonFig = "1,3,7,1"; // デフォルトに設定
                // These four shorts are formatted into the comma-separated string that is passed
                // as the last argument of Calc_Quantitate. When UseFigure is 0 they stay at the
                // defaults, giving "1,3,7,1".
                var calcCommonFigArray = new short[]
                {
                    1, // [0]:表示モード（1:有効桁数）
                    3, // [1]:小数位
                    7, // [2]:軸指数値
                    1  // [3]:使用フラグ
                };

                // With UseFigure on, FigureMode 0 gives {3, 0, SignifFigure, 1} and any other mode
                // gives {1, SignifFigure, 7, 1}. For example, SignifFigure 4 gives "3,0,4,1" in
                // mode 0 and "1,4,7,1" otherwise.
                if (this.QuantitationParam.UseFigure != 0) // 使う
                {
                    calcCommonFigArray[3] = 1;

                    var figsigMode = this.QuantitationParam.FigureMode;
                    switch (figsigMode)
                    {
                        case 0: // 小数位指定
                            calcCommonFigArray[0]= 3;
                            calcCommonFigArray[1] = 0;
                            calcCommonFigArray[2] = QuantitationParam.SignifFigure;
                            break;
                        default: // 有効桁指定.Auto
                            calcCommonFigArray[0] = 1;
                            calcCommonFigArray[1] = QuantitationParam.SignifFigure;
                            calcCommonFigArray[2] = 7;
                            break;
                    }
                }

                // The order is display mode, decimal places, exponent value and use flag, joined
                // with commas and no spaces.
                var test = string.Format("{0},{1},{2},{3}",
                    calcCommonFigArray[0], calcCommonFigArray[1], calcCommonFigArray[2],
                    calcCommonFigArray[3]);



                // The two detector modes differ only in which input and output table lists they
                // hand to the native call.
                if (!this.IsPDA)
                {
                    //すべてのチャンネルのPeakTable(フィルタ測定ならPeakTable、PDA測定ならPdaPeakeTable)配列を取得する。
                    peakTables = this.Channels.Select(ch => ch.LSSPeakTable.Clone()).ToList();


                    // Only mode 1 passes the mode and the compound and group calibration curves.
                    // Any other value, including unexpected ones, is sent as 0L with null curves.
                    if (quantitateMode == 1L) // 1:定量演算検体のみ
                    {
                        // This is the filter-mode call for mode 1: the cloned channel peak tables
                        // go in, and outPeakTables, compoundResults and groupingResults come back
                        // through the out parameters.
                        result = CalcFuncWrapper.Calc_Quantitate(sampleInfo, this.QuantitationParam, compoundTable,
                            groupingParam,
                            this.CalibPeaks, this.GroupCalibPeaks, peakTables, out outPeakTables, out compoundResults,
                            out groupingResults, quantitateMode, this.CalibCurves, this.GroupCalibCurves,
                            test);
                    }
                    else
                    {
                        // This is the filter-mode call for every other mode, with the same tables
                        // but mode 0L and no calibration curves.
                        result = CalcFuncWrapper.Calc_Quantitate(sampleInfo, this.QuantitationParam, compoundTable,
                            groupingParam,
                            this.CalibPeaks, this.GroupCalibPeaks, peakTables, out outPeakTables, out compoundResults,
                            out groupingResults, 0L, null, null, test);
                    }

                }
                else
                {
                    if (quantitateMode == 1L) // 1:定量演算検体のみ
                    {
                        // This is the PDA call for mode 1: the flat tables built from calcChs go
                        // in, and outPdaTables comes back in the same order.
                        result = CalcFuncWrapper.Calc_Quantitate(sampleInfo, this.QuantitationParam, compoundTable,
                            groupingParam,
                            this.CalibPeaks, this.GroupCalibPeaks, pdaTables, out outPdaTables, out compoundResults,
                            out groupingResults, quantitateMode, this.CalibCurves, this.GroupCalibCurves,
                            test);
                    }
                    else
                    {
                        // This is the PDA call for every other mode, with mode 0L and null
                        // calibration curves.
                        result = CalcFuncWrapper.Calc_Quantitate(sampleInfo, this.QuantitationParam, compoundTable,
                            groupingParam,
                            this.CalibPeaks, this.GroupCalibPeaks, pdaTables, out outPdaTables, out compoundResults,
                            out groupingResults, 0L, null, null, test);
                    }
                }

                // Clearing these locals only drops the references to the working clones; the
                // stored tables are not affected.
                compoundTable = null;
                groupingParam = null;

                // デバイスから取得したチャンネルを定量演算した結果で置き換え
                int pdaCount = 0;
                // The success test sits in the loop condition, so a failed native call skips the
                // whole write-back. Every channel then keeps its previous table.
                for (int i = 0; Tool.Succeeded(result) && i < calcChs.Count; ++i)
                {
                    if (!this.IsPDA)
                    {
                        // In filter mode the channel number is the loop index plus one. A null
                        // output entry leaves that channel's current LSSPeakTable in place.
                        var ch = this.GetChannel(i + 1); // フィルタ測定はCountと同じ 1開始
                        if (outPeakTables[i] != null)
                        {
                            ch.LSSPeakTable = outPeakTables[i].Clone();
                        }
                    }
                    else
                    {
                        // Entries 0 and missing channels have no input table, so they take no
                        // output index. Entries equal to 17 are left untouched.
                        if (calcChs[i] == 0 || this.GetChannel(calcChs[i]) == null)
                        {
                            continue;
                        }
                        // pdaIndex counts only the entries that produced an input table. For
                        // example, calcChs {0, 3, 17} maps channel 3 to index 0 and channel 17 to
                        // index 1; channel 17 consumes its index but is not written back.
                        var pdaIndex = pdaCount++;
                        if (17 != calcChs[i])
                        {
                            var ch = this.GetChannel(calcChs[i]);
                            // The channel's existing table is cloned only when the output has the
                            // same row count, which keeps the non-peak_data fields of each row.
                            // Otherwise outPDATbl stays empty and the channel ends up with an
                            // empty PDAPeakTable.
                            var outPDATbl = new PDAPeakTable();
                            if (outPdaTables[pdaIndex] != null && ch.PDAPeakTable != null && outPdaTables[pdaIndex].Table.Count == ch.PDAPeakTable.Table.Count)
                            {
                                outPDATbl = ch.PDAPeakTable.Clone();
                            }

                            // After a successful clone, each row's peak_data is replaced by the
                            // matching output row. With an empty outPDATbl this loop does not run,
                            // so outPdaTables is not indexed.
                            for (var k = 0; k < outPDATbl.Table.Count; ++k)
                            {
                                outPDATbl.Table[k].peak_data = outPdaTables[pdaIndex].Table[k].Clone();
                            }

                            if (ch.PDAPeakTable != null)
                            {
                                ch.PDAPeakTable = null;
                            }
                            // The channel now holds the newly built table, and the earlier
                            // PDAPeakTable object is no longer referenced from the channel.
                            ch.PDAPeakTable = outPDATbl;
                        }
                    }
                }
                // Clearing this local only drops the reference to the native output tables.
                outPeakTables = null;

                // In PDA mode the flat input and output lists are released the same way; nothing
                // else holds them after the write-back.
                if (this.IsPDA)
                {
                    if (pdaTables != null)
                    {
                        pdaTables = null;
                    }

                    if (outPdaTables != null)
                    {
                        outPdaTables = null;
                    }
                }

                // The stored results are replaced only on success. A null out table leaves the
                // previous stored result in place.
                if (Tool.Succeeded(result))
                {
                    if (compoundResults != null)
                    {
                        // ClearCustomParameter runs on the returned compound table before it is
                        // cloned into CompoundResults; the grouping table is cloned without this
                        // step.
                        compoundResults.ClearCustomParameter();
                        this.CompoundResults = compoundResults.Clone();
                        compoundResults = null;
                    }

                    if (groupingResults != null)
                    {
                        this.GroupingResultTable = groupingResults.Clone();
                        groupingResults = null;
                    }
                }

                // The native call's result is returned unchanged. On failure the channel tables
                // and stored results are exactly as they were on entry.
                return result;
            }

            /// <summary>
            /// 濃度計算
            /// </summary>
            public IoModuleResult ConcCalc(SampleInfoObject sampleInfo)
            {
                // The result is set by the response-factor call and then by the accuracy call, and
                // the grouping call may overwrite it.
                var result = IoModuleResult.E_FAIL;

                // Only the quantitation parameters, the compound table, the channel peak tables
                // and CompoundResults are checked before the calculations start.
                if (this.QuantitationParam == null)
                {
                    IoModuleLogger.Error("[Failed: ConcCalc] Invalid state.[Quantitation Parameter] can't load.");
                    return IoModuleResult.E_FAIL;
                }

                if (this.CompoundTable == null)
                {
                    IoModuleLogger.Error("[Failed: ConcCalc] Invalid state.[CompoundTable] can't load.");
                    return IoModuleResult.E_FAIL;
                }

                // The channel list is built the same way as in Quantitate: 1..N in filter mode, or
                // the PDA multi-chromatogram list.
                var calcChs = new List<short>();
                if (!this.IsPDA)
                {
                    for (int i = 0; i < this.Channels.Count(); i++)
                    {
                        calcChs.Add((short)(i + 1));
                    }
                }
                else
                {
                    calcChs = this.LSSDataProc.GetMultiChromChannel(PDAMultiCRTable.GetMultiChromatoChannelMode.ExcludeChrom);
                }

                // A channel without HakeiParam is only logged. The peak table check is skipped for
                // it, and the loop moves on to the next channel.
                foreach (var ch in this.Channels)
                {
                    if (ch.HakeiParam == null)
                    {
                        IoModuleLogger.Information("HakeiParam can't load.");
                        continue;
                    }

                    if (!this.IsPDA)
                    {
                        if (ch.LSSPeakTable == null)
                        {
                            IoModuleLogger.Error("[Failed: ConcCalc] . [PeakTable] can't load.");
                            return IoModuleResult.E_FAIL;
                        }
                    }
                    else
                    {
                        if (ch.PDAPeakTable == null)
                        {
                            IoModuleLogger.Error("[Failed: ConcCalc] . [PDAPeakTable] can't load.");
                            return IoModuleResult.E_FAIL;
                        }
                    }
                }


                // CompoundResults is read by both tool calls and updated row by row below, so it
                // must already exist, for example after a successful Quantitate.
                if (this.CompoundResults == null)
                {
                    IoModuleLogger.Error("[Failed: ConcCalc] Invalid state. [Compound Result] can't load.");
                    return IoModuleResult.E_FAIL;
                }

                // ----対象化合物での実測RF取得----
                result = Tool_GetCurrentRF(sampleInfo, this.QuantitationParam, this.CompoundTable, this.CompoundResults,
                    out var currentRFs);
                // currentRFs has one entry per CompoundTable row. A value of double.MaxValue marks
                // a row with no measured response factor.
                if (Tool.Failed(result))
                {
                    IoModuleLogger.Error("[Failed: ConcCalc] GetCurrentRF is Failed.");
                    return result;
                }

                // The accuracy lists are read below with the same double.MaxValue convention. The
                // isOvers and isLowers outputs are not read in this method.
                result = Tool_CalcConcAccuracyAll(sampleInfo, this.QuantitationParam, this.CompoundTable,
                    this.CompoundResults, null,
                    out var accurancys, out var accPcts,
                    out var conDeviations, out var isOvers, out var isLowers);
                // A failure here returns before any compound row is touched, even though the
                // response factors were already computed.
                if (Tool.Failed(result))
                {
                    IoModuleLogger.Error("[Failed: ConcCalc] CalcConcAccuracyAll is Failed.");
                    return result;
                }

                // The tool lists are indexed by CompoundResults row, so that table must list
                // compounds in the same order as CompoundTable and have no more rows. The flag is
                // reset first, so bits from an earlier run cannot remain.
                for (int i = 0; i < this.CompoundResults.Rows.Count; i++)
                {
                    this.CompoundResults.Rows[i].conc_calc_flag = 0;
                    if (currentRFs[i] != double.MaxValue)
                    {
                        // The bits are 1 for RF, 4 for accuracy, 16 for percent deviation and 64
                        // for deviation. For example, RF 2.5 with an accuracy of MaxValue leaves
                        // the flag at 1, dCurrentRF at 2.5 and dAccuracy at 0.
                        this.CompoundResults.Rows[i].conc_calc_flag |= 1;
                        this.CompoundResults.Rows[i].dCurrentRF = currentRFs[i];
                    }
                    else
                    {
                        this.CompoundResults.Rows[i].dCurrentRF = 0;
                    }

                    if (accurancys[i] != double.MaxValue)
                    {
                        this.CompoundResults.Rows[i].conc_calc_flag |= 4;
                        this.CompoundResults.Rows[i].dAccuracy = accurancys[i];
                    }
                    else
                    {
                        this.CompoundResults.Rows[i].dAccuracy = 0;
                    }

                    if (accPcts[i] != double.MaxValue)
                    {
                        this.CompoundResults.Rows[i].conc_calc_flag |= 16;
                        this.CompoundResults.Rows[i].dPerDev = accPcts[i];
                    }
                    else
                    {
                        this.CompoundResults.Rows[i].dPerDev = 0;
                    }

                    if (conDeviations[i] != double.MaxValue)
                    {
                        this.CompoundResults.Rows[i].conc_calc_flag |= 64;
                        this.CompoundResults.Rows[i].dDeviation = conDeviations[i];
                    }
                    else
                    {
                        this.CompoundResults.Rows[i].dDeviation = 0;
                    }

                }

                // Nulling these locals only releases the per-compound lists; their values have
                // already been copied into the rows.
                currentRFs = null;
                accurancys = null;
                accPcts = null;
                conDeviations = null;
                isOvers = null;
                isLowers = null;

                #region グルーピング演算

                // The group lists stay null unless grouping is enabled.
                List<double> groupAccurancys = null;
                List<double> groupAccPcts = null;
                List<bool> groupisOvers = null;
                List<bool> groupisLowers = null;
                // Only grouping modes 1 and 2 run the group accuracy calculation. Any other mode
                // leaves GroupingResultTable untouched, and the result from the compound accuracy
                // call is kept.
                if (this.QuantitationParam.GroupingMode == 1 || this.QuantitationParam.GroupingMode == 2) // グルーピングする
                {
                    result = Tool_CalcGroupConcAccuracyAll(sampleInfo, this.QuantitationParam, this.GroupingTableParam,
                        this.GroupingResultTable, null,
                        out groupAccurancys, out groupAccPcts,
                        out groupisOvers, out groupisLowers);
                    if (Tool.Succeeded(result))
                    {
                        // The loop walks GroupingTableParam rows but writes GroupingResultTable
                        // rows by the same index. Bit 4 marks accuracy and bit 16 marks percent
                        // deviation, and a value of MaxValue is stored as 0.
                        for (int i = 0; i < this.GroupingTableParam.Rows.Count; i++)
                        {
                            if (groupAccurancys[i] != double.MaxValue)
                            {
                                this.GroupingResultTable.Rows[i].conc_calc_flag |= 4;
                                this.GroupingResultTable.Rows[i].dAccuracy = groupAccurancys[i];
                            }
                            else
                            {
                                this.GroupingResultTable.Rows[i].dAccuracy = 0;
                            }

                            if (groupAccPcts[i] != double.MaxValue)
                            {
                                this.GroupingResultTable.Rows[i].conc_calc_flag |= 16;
                                this.GroupingResultTable.Rows[i].dPerDev = groupAccPcts[i];
                            }
                            else
                            {
                                this.GroupingResultTable.Rows[i].dPerDev = 0;
                            }
                        }

                        if (groupAccurancys != null)
                        {
                            groupAccurancys = null;
                        }

                        if (groupAccPcts != null)
                        {
                            groupAccPcts = null;
                        }

                        if (groupisOvers != null)
                        {
                            groupisOvers = null;
                        }

                        if (groupisLowers != null)
                        {
                            groupisLowers = null;
                        }
                    }
                    else
                    {
                        if (groupAccurancys != null)
                        {
                            groupAccurancys = null;
                        }

                        if (groupAccPcts != null)
                        {
                            groupAccPcts = null;
                        }

                        if (groupisOvers != null)
                        {
                            groupisOvers = null;
                        }

                        if (groupisLowers != null)
                        {
                            groupisLowers = null;
                        }
                        // A grouping failure returns here, after the compound rows were already
                        // updated but before the serializer is marked and before any peak is
                        // recalculated.
                        return result;
                    }
                }

                #endregion

                // This marks the compound results serializer as modified, since the compound rows
                // changed in memory above.
                this._compoundResultsSerializer.IsModified = true;
                // sumconc is the concentration total over all compound result rows and is the
                // denominator for each peak's conc_pct. It stays 0 on failure, which disables the
                // percentage.
                double sumconc = 0;
                if (Tool.Succeeded(result))
                {
                    sumconc = this.CompoundResults.Rows.Sum(sum => sum.conc);
                }

                // The success test is part of the loop condition, so the per-peak values are
                // computed only when the earlier calculations did not fail.
                for (int i = 0; i < calcChs.Count && Tool.Succeeded(result); ++i)
                {
                    double totalconc;
                    int nPeakTableCount;
                    if (!this.IsPDA)
                    {
                        // totalconc sums every peak on this channel, including peaks with id_no 0,
                        // and is the denominator for norm_conc.
                        totalconc = this.GetChannel(calcChs[i]).LSSPeakTable.Table.Sum(sum => sum.conc);

                        nPeakTableCount = this.GetChannel(calcChs[i]).LSSPeakTable.Table.Count;
                    }
                    else
                    {
                        // In PDA mode the concentrations come from each row's peak_data.
                        totalconc = this.GetChannel(calcChs[i]).PDAPeakTable.Table.Sum(sum => sum.peak_data.conc);
                        nPeakTableCount = this.GetChannel(calcChs[i]).PDAPeakTable.Table.Count;
                    }

                    //ピーク情報格納
                    for (var planeIndex = 0; planeIndex < nPeakTableCount; ++planeIndex)
                    {
                        // peakData refers to the object held in the channel's own table, so the
                        // assignments below change that table in place.
                        LSSPeakData peakData = null;
                        if (!this.IsPDA)
                        {
                            peakData = this.GetChannel(calcChs[i]).LSSPeakTable.Table[planeIndex];
                        }
                        else
                        {
                            peakData = this.GetChannel(calcChs[i]).PDAPeakTable.Table[planeIndex].peak_data;
                        }
                        
                        // Each bit is first cleared with the Tool.BitReverse mask and set again
                        // only when its value is computed, so a stale bit never survives alongside
                        // a zero value.
                        peakData.conc_calc_flag &= Tool.BitReverse(1); //1<-基準ビットのデータを反転してる
                        peakData.conc_pct = 0;
                        // Only identified peaks get a percentage. For example, conc 2 with sumconc
                        // 8 gives a conc_pct of 25 and sets bit 1.
                        if (sumconc > 0 && peakData.id_no > 0)
                        {
                            peakData.conc_calc_flag |= 1;
                            peakData.conc_pct = peakData.conc / sumconc * 100.0;//割合計算
                        }

                        peakData.conc_calc_flag &= Tool.BitReverse(2); //2<-基準ビットのデータを反転してる
                        peakData.norm_conc = 0;
                        // norm_conc is this peak's share of the channel's total. For example, conc
                        // 2 with totalconc 4 gives 50 and sets bit 2.
                        if (totalconc > 0 && peakData.id_no > 0)
                        {
                            peakData.conc_calc_flag |= 2;
                            peakData.norm_conc = peakData.conc / totalconc * 100.0; //全濃度合計に対する濃度割合算
                        }

                        // Bit 16 marks the detection limit, which is conc × DetectLimitCoef ×
                        // noise / height. For example, conc 10, coefficient 3, noise 0.5 and
                        // height 100 give 0.15.
                        peakData.conc_calc_flag &= Tool.BitReverse(16);   //10<-基準ビットのデータを反転してる
                        peakData.detect_limit = 0;
                        // A height of 0 or less would make the division meaningless, so the limit
                        // stays 0 and bit 16 stays clear; so too on a channel without HakeiParam.
                        if (peakData.height > 0 && peakData.id_no > 0 && this.GetChannel(calcChs[i]).HakeiParam != null)
                        {
                            peakData.conc_calc_flag |= 16; //基準ビットを上げる。
                            peakData.detect_limit = (peakData.conc * this.GetChannel(calcChs[i]).HakeiParam.DetectLimitCoef * peakData.noise) / peakData.height;
                        }

                        // Bit 32 marks the quantitation limit, which uses the same formula with
                        // QuantLimitCoef. With coefficient 10 and the values above, it is 0.5.
                        peakData.conc_calc_flag &= Tool.BitReverse(32);    //20<-基準ビットのデータを反転してる
                        peakData.quant_limit = 0;
                        if (peakData.height > 0 && peakData.id_no > 0 && this.GetChannel(calcChs[i]).HakeiParam != null)
                        {
                            peakData.conc_calc_flag |= 32;  //基準ビットを上げる。
                            peakData.quant_limit = (peakData.conc * this.GetChannel(calcChs[i]).HakeiParam.QuantLimitCoef * peakData.noise) / peakData.height;
                        }
                    }

                    // ---------------------ﾜｰｸｴﾘｱのﾃﾞｰﾀを反映する------------------
                    if (!this.IsPDA)
                    {
                        // The edited table is the same object the channel already holds; it is
                        // assigned back through the LSSPeakTable property.
                        var peakTable = this.GetChannel(calcChs[i]).LSSPeakTable;
                        this.GetChannel(calcChs[i]).LSSPeakTable = peakTable;
                    }
                    else
                    {
                        // The same self-assignment happens in PDA mode through the PDAPeakTable
                        // property.
                        var pdaPeakTable = this.GetChannel(calcChs[i]).PDAPeakTable;
                        this.GetChannel(calcChs[i]).PDAPeakTable = pdaPeakTable;
                    }
                }

                // This is the result of the last calculation that ran: the compound accuracy call
                // or, when grouping is enabled, the group accuracy call.
                return result;
            }

            #region [ Tool ]
            /// <summary>
            // 対象化合物での実測RF取得　　実測rf = サンプル中の対象化合物の全てのピークの面積平均or高さ／(標準溶液中の化合物のconc/標準溶液中の内部標準物質のconc)
            /// </summary>
            /// <param name="sampleInfo"></param>
            /// <param name="quantParam"></param>
            /// <param name="compoundTableParam"></param>
            /// <param name="compoundResult"></param>
            /// <param name="currentRF"></param>
            /// <returns></returns>
            internal static IoModuleResult Tool_GetCurrentRF(SampleInfoObject sampleInfo, QuantitationParam quantParam, LSSCompoundTable compoundTableParam,
                    LSSCompoundResultTable compoundResult, out List<double> currentRF)
            {
                // The output is null when the arguments are rejected, so callers must check the
                // result before indexing it.
                currentRF = null;

                if (sampleInfo == null || quantParam == null || compoundTableParam == null || compoundResult == null)
                {
                    IoModuleLogger.Error("[Failed: Tool_GetCurrentRF] InvalidArgument.");
                    return IoModuleResult.E_INVALIDARG;
                }

                // The list is pre-filled with one double.MaxValue per compound row. That is what
                // is returned, with S_FALSE, for a sample that is not a standard or has a level
                // below 1.
                currentRF = new List<double>();
                for (int i = 0; i < compoundTableParam.Rows.Count; i++)
                {
                    currentRF.Add(double.MaxValue);
                }

                // Level is 1-based and indexes each row's conc array, so level 2 reads conc[1].
                if (sampleInfo.SampleTypeID != SampleTypeKind.Standard || sampleInfo.Level < 1)
                {
                    return IoModuleResult.S_FALSE;
                }

                // Each row is set to 0 before its calculation. A row whose concentrations or
                // responses are not positive therefore ends at 0 rather than MaxValue, and
                // ConcCalc still sets flag bit 1 for it.
                for (int i = 0; i < compoundTableParam.Rows.Count; i++)
                {
                    int calcBy = 0;
                    currentRF[i] = 0;
                    // A row-level calc_by of 0 falls back to the method-wide CalcBy. A calcBy of 1
                    // selects area, and any other value selects height.
                    if (compoundTableParam.Rows[i].calc_by == 0)
                    {
                        calcBy = quantParam.CalcBy;
                    }
                    else
                    {
                        calcBy = compoundTableParam.Rows[i].calc_by;
                    }

                    // Method 3 rows of type 2 or 4 are the reference compounds themselves, so
                    // their factor is fixed at 1.0.
                    if (quantParam.Method == 3)
                    {
                        //標準添加法.sisa(2) or 添が内部標準を使う(4)
                        if (compoundTableParam.Rows[i].type == 2 || compoundTableParam.Rows[i].type == 4)
                        {
                            currentRF[i] = 1.0;
                        }
                        else
                        {
                            int iStd;
                            // 同一グループで内部標準の優先度高い化合物を、１つ検索
                            var iKind = 0;
                            // The search finds the first type 2 or 4 row with the same is_grno.
                            // iKind stores its position plus one, so 0 means none was found and
                            // the RF becomes 1.
                            for (iStd = 0; iStd < compoundTableParam.Rows.Count; iStd++)
                            {
                                if (compoundTableParam.Rows[iStd].is_grno == compoundTableParam.Rows[i].is_grno)
                                {
                                    if (compoundTableParam.Rows[iStd].type == 2 ||
                                        compoundTableParam.Rows[iStd].type == 4)
                                    {
                                        //最初に見つかった1つの要素が配列の何番目に存在するか格納(値は１スタート）
                                        iKind = iStd + 1;
                                        break;
                                    }
                                }
                            }

                            if (iKind <= 0)
                            {
                                currentRF[i] = 1;
                            }
                            else
                            {
                                // The set concentration is the level concentration times factor_k,
                                // and both the compound's and the reference's must be positive.
                                var fSetP1 = compoundTableParam.Rows[i].conc[sampleInfo.Level - 1] *
                                                compoundTableParam.Rows[i].factor_k;
                                if (fSetP1 > 0)
                                {
                                    var fSetP2 = compoundTableParam.Rows[iKind - 1].conc[sampleInfo.Level - 1] *
                                                    compoundTableParam.Rows[iKind - 1].factor_k;
                                    if (fSetP2 > 0)
                                    {
                                        var dPara1 = 0.0;
                                        var dPara2 = 0.0;
                                        if (calcBy == 1)
                                        {
                                            dPara1 = compoundResult.Rows[i].area;
                                            dPara2 = compoundResult.Rows[iKind - 1].area;
                                        }
                                        else
                                        {
                                            dPara1 = compoundResult.Rows[i].height;
                                            dPara2 = compoundResult.Rows[iKind - 1].height;
                                        }

                                        // With YaxisType 0 the RF is (response ÷ reference
                                        // response) ÷ (set conc ÷ reference set conc), and
                                        // otherwise its inverse. For example, areas 200 and 100
                                        // with set concs 4 and 2 give 2 ÷ 2 = 1.0.
                                        if (dPara1 > 0 && dPara2 > 0)
                                        {
                                            if (quantParam.YaxisType == 0)
                                            {
                                                currentRF[i] = dPara1 / dPara2 / (fSetP1 / fSetP2);
                                            }
                                            else
                                            {
                                                currentRF[i] = fSetP1 / fSetP2 / (dPara1 / dPara2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // 標準添加法.base（9）試料濃度指定
                    else if (quantParam.Method == 4)
                    {
                        // When UseDilfactor is not 1, the set concentration is divided by
                        // SampleAmount/100. A SampleAmount of 0 or less leaves the RF at 0.
                        if (quantParam.UseDilfactor != 1)
                        {
                            if (sampleInfo.SampleAmount > 0) // 採取量基準の試料濃度算出法
                            {
                                var SetConcentration = compoundTableParam.Rows[i].conc[sampleInfo.Level - 1] *
                                                             compoundTableParam.Rows[i].factor_k;
                                if (SetConcentration > 0)
                                {
                                    var area = 0.0;
                                    if (calcBy == 1)
                                    {
                                        area = compoundResult.Rows[i].area;
                                    }
                                    else
                                    {
                                        area = compoundResult.Rows[i].height;
                                    }

                                    if (area > 0)
                                    {
                                        // For example, a set conc of 5, SampleAmount 2 and area 50
                                        // give 5 / 2 / 100 = 0.025 and an RF of 2000. The other
                                        // Y-axis type gives 0.025 / 50 = 0.0005.
                                        if (quantParam.YaxisType == 0)
                                        {
                                            currentRF[i] = area /
                                                           (SetConcentration / sampleInfo.SampleAmount / 100);
                                        }
                                        else
                                        {
                                            currentRF[i] = SetConcentration / sampleInfo.SampleAmount /
                                                           100 / area;
                                        }
                                    }
                                }
                            }
                        }
                        else //希釈倍率基準の試料濃度算出法  derivative method
                        {
                            var SetConcentration = compoundTableParam.Rows[i].conc[sampleInfo.Level - 1] *
                                                          compoundTableParam.Rows[i].factor_k;
                            if (SetConcentration > 0)
                            {
                                var area = 0.0;
                                if (calcBy == 1)
                                {
                                    area = compoundResult.Rows[i].area;
                                }
                                else
                                {
                                    area = compoundResult.Rows[i].height;
                                }

                                if (area > 0)
                                {
                                    if (quantParam.YaxisType == 0)
                                    {
                                        currentRF[i] = area / SetConcentration;
                                    }
                                    else
                                    {
                                        currentRF[i] = SetConcentration / area;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        var fSetConcen = compoundTableParam.Rows[i].conc[sampleInfo.Level - 1] *
                                            compoundTableParam.Rows[i].factor_k;
                        if (fSetConcen > 0)
                        {
                            var dPara = 0.0;
                            if (calcBy == 1)
                            {
                                dPara = compoundResult.Rows[i].area;
                            }
                            else
                            {
                                dPara = compoundResult.Rows[i].height;
                            }
                            if (dPara > 0)
                            {
                                if (quantParam.YaxisType == 0)
                                {
                                    currentRF[i] = dPara / fSetConcen;
                                }
                                else
                                {
                                    currentRF[i] = fSetConcen / dPara;
                                }
                            }
                        }
                    }
                }

                //同定誤差ピーク時かつ同定対象ピーク時は、代表値に含めない処理
                for (int i = 0; i < compoundTableParam.Rows.Count; i++)
                {
                    if (compoundTableParam.Rows[i].nStd_id > 0 && compoundTableParam.Rows[i].nStd_id <= compoundTableParam.id_max)
                    {
                        currentRF[i] = currentRF[compoundTableParam.Rows[i].nStd_id - 1];
                    }
                }
                // S_OK is returned for any standard sample with a level of 1 or more, even when
                // every row ended at 0.
                return IoModuleResult.S_OK;

            }

            #endregion
        }
    }
}
