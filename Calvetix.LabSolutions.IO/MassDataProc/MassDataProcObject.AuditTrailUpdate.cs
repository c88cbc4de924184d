/*
 * Builds mass chromatograms and runs noise calculation and peak picking on them, and gathers
 * audit-trail entries for the data-processing parameters. Every method passes an IoModuleResult
 * from step to step, and each step runs only while the result so far succeeded, so the first
 * failure skips all later work and is the value returned. The chromatogram paths load or read
 * parameters first. They then turn a segment into a retention-time range, build a TIC, MIC or MC
 * over that range, smooth it, optionally correct the baseline, and compute noise or peaks. The
 * audit path reads history streams for each modified parameter object and compares them with the
 * current settings. It then appends the entries kept in _processAuditList, which
 * ClearAuditTrailContents empties.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace  Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Noise演算を実行する。(MC, Derivativeのみ) - GC/MS専用
        /// </summary>
        /// <param name="massRawData"></param>
        /// <param name="mzTran"></param>
        /// <param name="dataFileName"></param>
        /// <returns></returns>
        private IoModuleResult NoiseCalcMC_forGCMS(MassRawDataObject massRawData, MzTransition mzTran, string dataFileName)
        {
            // The initial S_OK is overwritten by the first load. The seven loads are chained so
            // that the first failing load stops the rest, and the method returns that failure
            // before any chromatogram work starts.
            IoModuleResult ret = IoModuleResult.S_OK;
            // ピークピックパラメータロード
            ret = LoadPeakPickParam(false);
            if (Tool.Succeeded(ret))
                ret = LoadQuantParam(false);
            if (Tool.Succeeded(ret))
                ret = LoadSpcProcessParam(false);
            if (Tool.Succeeded(ret))
                ret = LoadMcPeakTbl();
            if (Tool.Succeeded(ret))
                ret = LoadComptblParam(false, true, 0); // 化合物テーブルロード（削除はしない）
            if (Tool.Succeeded(ret))
                ret = LoadPeakTbl();
            if (Tool.Succeeded(ret))
                ret = LoadQurTable();
            if (Tool.Failed(ret))
                return ret;

            // クロマトグラムロード
            MassChromatogramObject chromObj = null;
            int start;
            int end;
            // Converts the transition's segment into a start and end retention time, and the
            // chromatogram is built over exactly that range. If the lookup fails, chromObj stays
            // null, and each later step is skipped because it checks ret first.
            ret = massRawData.SegmentToRTime(out start, out end, mzTran.Segment);
            if (Tool.Succeeded(ret))
            {
                // The kind of chromatogram depends on StartMass. A value of 0 selects the total
                // ion chromatogram. A value in the top 14 values of the uint range selects a MIC
                // keyed by that value. Any other value builds a normal MC from the full
                // transition.
                chromObj = new MassChromatogramObject();

                // For example, StartMass 0 calls GetTIC, StartMass uint.MaxValue - 13 still falls
                // in the MIC range, and StartMass uint.MaxValue - 14 falls through to GetMC.
                if (mzTran.StartMass == 0)
                    ret = massRawData.GetTIC(chromObj, start, end, mzTran.Event);
                else if ((mzTran.StartMass <= uint.MaxValue) && (mzTran.StartMass >= uint.MaxValue - 13))
                                         // 0xFFFFFFF2 ~ 0xFFFFFFFFの時、MIC（GC/MS検索結果レポート参照）
                                         // 0xFFFFFFF5:LipidMaps, 0xFFFFFFF6:HMDB, 0xFFFFFFF7:ChEBI, 0xFFFFFFF8:KNApSAcK, 0xFFFFFFF9:Selected Target
                                         // 0xFFFFFFFA:MCIPD(mcipdPeak), 0xFFFFFFFB:MCIPD(NonTargetPeak) 0xFFFFFFFC:Prospective
                    ret = massRawData.GetMIC(chromObj, start, end, mzTran.StartMass, mzTran.Event);
                else
                    ret = massRawData.GetMC(chromObj, start, end, mzTran, false);
            }
            
            // ピークピックテーブル読込
            List<MassPeakTable> peakList = null;
            // Reads the peaks already stored for this transition in the MC peak table. Noise is
            // recomputed for these peaks rather than for newly picked ones, and the same list is
            // written back at the end.
            if (Tool.Succeeded(ret))
                ret = GetMCPeakData(out peakList, mzTran);

            // スムージング
            HakeiParam ppParam = null;
            // The peak-pick parameters are looked up for this transition. Both the smoothing
            // switch and the baseline switch read this per-transition ppParam.
            if (Tool.Succeeded(ret))
                ret = GetPeakPickParam(out ppParam, mzTran);
            if (Tool.Succeeded(ret))
            {
                // ノイズ算出用スムージング 
                if (ppParam.NoiseRefSmoothing != 0)
                {
                    ret = MassChromatoSmoothObject.Smooth(chromObj, ppParam, _fileObj.GetMassType());
                }
            }

            // ベースライン補正
            if (Tool.Succeeded(ret))
            {
                // Baseline correction needs all three conditions to hold: BaselineCorrect equal to
                // 1, noise-reference smoothing switched on, and the iPreCFinder algorithm. With
                // any other algorithm, or with smoothing off, the chromatogram and peaks are left
                // uncorrected.
                if (ppParam.BaselineCorrect == 1 && 
                    ppParam.NoiseRefSmoothing != 0 && 
                    ppParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
                {
                    // Works on the smoothed chromatogram and the loaded peak list together, using
                    // the degree from ppParam. The noise step below therefore sees the corrected
                    // data.
                    CorrectBaselineForChromatogram(
                        peakList,
                        chromObj,
                        ppParam.BaselineFollowingDegree);
                }
            }

            // Noise計算
            if (Tool.Succeeded(ret))
                CalcNoiseAllPeak_forGCMS(chromObj, ppParam, peakList, chromObj.StartRT, chromObj.EndRT);

            // Stores the updated peakList back under the transition's mass range, segment, event
            // and channel, so a later read through GetMCPeakData for the same transition returns
            // these peaks.
            if (Tool.Succeeded(ret))
                ret = _peakMCTableObject.SetPeakData(peakList, mzTran.StartMass, mzTran.StartMassRaw,
                    mzTran.EndMass, mzTran.EndMassRaw, mzTran.Segment, mzTran.Event, mzTran.Channel, 0, 0, 0);

            return ret;
        }

        /// <summary>
        /// m/zリストから作成したMICに対してピークピックを実行する
        /// </summary>
        /// <param name="massRawData">MC生データ</param>
        /// <param name="segmentNo">セグメント番号 1始まり</param>
        /// <param name="eventNo">イベント番号 1始まり</param>
        /// <param name="mzTransitionList">m/zリスト</param>
        /// <param name="massChrom">MC</param>
        /// <param name="peakDataList">ピーク情報</param>
        /// <param name="executePeakPick">true: ピークピック実行, false: クロマトグラム作成とスムージングのみ実行</param>
        /// <param name="isProfile">プロファイルデータか</param>
        /// <param name="executesMergingMzRange"> mzTransitionListをマージして適切な幅にするか</param>
        /// <returns></returns>
        internal IoModuleResult PeakPickMICForMzList(MassRawDataObject massRawData,
            short segmentNo,
            short eventNo,
            IEnumerable<MzTransition> mzTransitionList,
            out MassChromatogramObject massChrom,
            out List<MassPeakTable> peakDataList,
            bool executePeakPick,
            bool isProfile = true,
            bool executesMergingMzRange = false)
        {
            // Both out values are set first, so any early return leaves callers with an empty peak
            // list and a null chromatogram rather than unassigned outputs.
            peakDataList = new List<MassPeakTable>();
            massChrom = null;
            // パラメータロード
            IoModuleResult ret = this.LoadPeakPickParam(false);
            if (Tool.Succeeded(ret))
                ret = this.LoadQuantParam(false);
            if (Tool.Succeeded(ret))
                ret = this.LoadSpcProcessParam(false);
            if (Tool.Succeeded(ret))
                ret = this.LoadColPerfomParam(false); // カラムパフォーマンスパラメータ
            
            HakeiParam hakeiParam = null;
            if (Tool.Succeeded(ret))
                ret = this.GetDefaultPeakPickParam(out hakeiParam);

            // タイムプログラム
            List<TimeProg> timeProgList = new List<TimeProg>();
            // The default time program is requested for the Auto algorithm. A failure here skips
            // the spectrum-process and column-performance lookups that follow.
            if (Tool.Succeeded(ret))
                ret = this.GetDefaultTimeProgram(out timeProgList, PeakPickAlgorithms.Auto);   // マスはAuto

            MassSpcProcessParam spcProcessParam = null;
            if (Tool.Succeeded(ret))
                ret = this.GetSpcProcessParam(out spcProcessParam);

            ColPerfomParam colPerfomParam = null;
            if (Tool.Succeeded(ret))
                ret = this.GetColPerfomParam(out colPerfomParam);    // カラムパフォーマンスパラメータ
            
            int segStart = 0;
            int segEnd = 0;
            if (Tool.Succeeded(ret))
            {
                // The segment number is converted to a retention-time range, and segStart and
                // segEnd are later passed to the noise calculation as its time window.
                ret = massRawData.SegmentToRTime(out segStart, out segEnd, segmentNo);
                if (Tool.Succeeded(ret))
                {
                    massChrom = new MassChromatogramObject();
                    // One MIC is built from every m/z entry in mzTransitionList for the given
                    // segment and event. When executesMergingMzRange is true, the entries are
                    // merged before the MIC is built.
                    ret = massRawData.GetMICForMzList(massChrom, segStart, segEnd, segmentNo, eventNo, mzTransitionList, executesMergingMzRange);
                }

                // The MIC is always smoothed with the default parameters, including in the
                // chromatogram-only mode, so callers get a smoothed massChrom either way.
                if (Tool.Succeeded(ret))
                    ret = MassChromatoSmoothObject.Smooth(massChrom, hakeiParam, _fileObj.GetMassType());

                // When executePeakPick is false, the method returns here after smoothing with an
                // empty peak list. The percentage step and the no-peak result further down are
                // never reached in that mode.
                if (!executePeakPick || Tool.Failed(ret))
                    return ret; 

                if (Tool.Succeeded(ret))
                    ret = IntegrateChromAdd(hakeiParam, timeProgList, new List<TimeProg>(), colPerfomParam, massChrom, out peakDataList, massRawData, spcProcessParam, isProfile);

                // ベースライン補正
                if (Tool.Succeeded(ret))
                {
                    // Peak-table baseline correction runs only for the iPreCFinder algorithm with
                    // BaselineCorrect equal to 1. Unlike the noise path, there is no smoothing
                    // condition here.
                    if (hakeiParam.BaselineCorrect == 1 && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
                    {
                        CorrectBaselineForPeakTable(ref peakDataList);
                    }
                }
            }

            // カラム性能評価
            if (Tool.Succeeded(ret))
                ret = CalcMS_ColumnPerformance(colPerfomParam, peakDataList, false);

            if (Tool.Succeeded(ret))
            {
                // A null same-RT list is passed, so noise is computed for all picked peaks over
                // the segment window.
                List<MassPeakTable> sameRTList = null;
                ret = CalcNoiseAllPeak(massChrom, hakeiParam, peakDataList, sameRTList, segStart, segEnd);
            }

            // チャネルごとの合計を計算
            if (Tool.Succeeded(ret))
            {
                // Sum of all peak area & height.
                double dSumArea = 0;
                double dSumHeight = 0;
                for (int i = 0; i < peakDataList.Count; i++)
                {
                    MassPeakTable peak = peakDataList[i];
                    // Peaks with bit 0x2000 of PeakFlag set are left out of both sums. For
                    // example, areas of 30 and 70 on unflagged peaks give a sum of 100, while a
                    // flagged peak of area 50 adds nothing.
                    if ((peak.PeakFlag & 0x2000u) == 0)
                    {
                        dSumArea += peak.Area;
                        dSumHeight += peak.Height;
                    }
                }

                // Calcurate the percentage(%).
                for (int i = 0; i < peakDataList.Count; i++)
                {
                    MassPeakTable peak = peakDataList[i];
                    // Continuing the example, the unflagged peaks get AreaPct 30 and 70, and the
                    // flagged peak gets 0. A zero or negative sum sets every percentage to 0
                    // instead of dividing.
                    if ((peak.PeakFlag & 0x2000u) == 0)
                    {
                        if (dSumArea > 0)
                            peak.AreaPct = (peak.Area / dSumArea) * 100;
                        else
                            peak.AreaPct = 0;
                        if (dSumHeight > 0)
                            peak.HeightPct = (peak.Height / dSumHeight) * 100;
                        else
                            peak.HeightPct = 0;
                    }
                    else
                    {
                        peak.AreaPct = 0;
                        peak.HeightPct = 0;
                    }
                }
            }
            // An empty peak list turns a successful result into QUANTI_S_NOPEAK; a failure code
            // is kept.
            if (peakDataList.Count == 0 && Tool.Succeeded(ret))
            {
                ret =  IoModuleResult.QUANTI_S_NOPEAK;
            }

            return ret;
        }
        /// <summary>
        /// MCクロマトグラムをロードする
        /// </summary>
        /// <param name="massRawData">MC生データ</param>
        /// <param name="mzTran">Mz対象</param>
        /// <param name="massChromObject">MC</param>
        /// <returns></returns>
        private IoModuleResult LoadMCChromData(MassRawDataObject massRawData, MzTransition mzTran, out MassChromatogramObject massChromObject)
        {
            // The out value starts as null. It stays null only when the segment lookup fails. If
            // the TIC, MIC or MC read fails, an allocated but incomplete object is returned
            // together with the failure code.
            massChromObject = null;
            IoModuleResult ret;

            // クロマトグラム時間
            int start;
            int end;
            ret = massRawData.SegmentToRTime(out start, out end, mzTran.Segment);
            if (Tool.Succeeded(ret))
            {
                massChromObject = new MassChromatogramObject();
                // Uses the same three-way choice as the noise path: 0 gives TIC, the top 14 uint
                // values give MIC, and anything else gives MC from the full transition.
                if (mzTran.StartMass == 0)
                    ret = massRawData.GetTIC(massChromObject, start, end, mzTran.Event);
                else if ((mzTran.StartMass <= uint.MaxValue) && (mzTran.StartMass >= uint.MaxValue - 13))
                                             // 0xFFFFFFF2 ~ 0xFFFFFFFFの時、MIC（GC/MS検索結果レポート参照）
                                             // 0xFFFFFFF5:LipidMaps, 0xFFFFFFF6:HMDB, 0xFFFFFFF7:ChEBI, 0xFFFFFFF8:KNApSAcK, 0xFFFFFFF9:Selected Target
                                             // 0xFFFFFFFA:MCIPD(mcipdPeak), 0xFFFFFFFB:MCIPD(NonTargetPeak) 0xFFFFFFFC:Prospective
                    ret = massRawData.GetMIC(massChromObject, start, end, mzTran.StartMass, mzTran.Event);
                else
                    ret = massRawData.GetMC(massChromObject, start, end, mzTran, false);
            }
            return ret;
        }

        /// <summary>
        /// 監査証跡情報のクリア
        /// </summary>
        private void ClearAuditTrailContents()
        {
            // Empties the list that UpdateAudittrailContents appends at its very end, so only
            // entries added after this call are reported.
            _processAuditList.Clear();
        }

        /// <summary>
        /// 監査証跡情報の取得
        /// </summary>
        /// <param name="auditTrailList">取得した監査証跡情報</param>
        /// <param name="useHR">HRロジックか否か</param>
        /// <returns></returns>
        internal override IoModuleResult UpdateAudittrailContents(ref List<AuditTrailContents> auditTrailList, bool useHR)
        {
            // The result starts as S_OK, so when there is no source object, or no parameter copy
            // is needed, the audit sections run directly.
            IoModuleResult ret = IoModuleResult.S_OK;
            if (_fromMassDataProc != null)
            {
                // バッチ先の設定値が異なる場合、記録用の設定値をバッチ先の設定に書き換える
                if (this.IsCompareParameter(_fromMassDataProc))
                {
                    // If copying parameters from _fromMassDataProc fails, every later section is
                    // skipped, because each one checks ret before doing anything.
                    ret = CopyParameter(_fromMassDataProc, false);
                }
            }
            // 監査証跡情報を取得
            MassType massType = Tool.GetMassType(_fileObj);
            if (Tool.Succeeded(ret))
            {
                // ピークピックパラメータの監査証跡情報
                if (_peakPickParamObject.IsModified)
                {
                    // 組み合わせごとの監査証跡情報を取得
                    // →マス本体の監査証跡情報

                    // ピークピックパラメータ(ピークピック履歴)
                    IStream sPPHistoryTree = null;
                    IStream sPPHistoryData = null;

                    // ピークピックパラメータ(時間プログラム履歴)
                    IStream sPPTimeProgHistoryTree = null;
                    IStream sPPTimeProgHistoryData = null;

                    IStream sPPTimeProgHistoryTree2 = null;
                    IStream sPPTimeProgHistoryData2 = null;

                    IStream sPPTimeProgHistoryTreeAI = null;
                    IStream sPPTimeProgHistoryDataAI = null;

                    IStream sPPTimeProgHistoryTreeAIGCMS = null;
                    IStream sPPTimeProgHistoryDataAIGCMS = null;

                    IStream sPPTimeProgHistoryTreeAIInfo = null;

                    // For GC/MS, none of these streams are opened and all stay null.
                    // GetAudittrailContentsPeakPickParam then loads the history from this object
                    // and the compound table instead of from streams.
                    if (massType != MassType.GCMS)
                    {
                        ret = GetStreamAudittrail(STMN_PEAKPICKINGPARAMINFO, out sPPHistoryTree);
                        // Here and in several later places the next stream is fetched only when
                        // ret is exactly S_OK. Elsewhere Tool.Succeeded is used, so a success code
                        // other than S_OK stops this particular chain while ret still counts as
                        // success.
                        if (ret == IoModuleResult.S_OK)
                            ret = GetStreamAudittrail(STMN_PEAKPICKINGPARAMETER, out sPPHistoryData);

                        if (ret == IoModuleResult.S_OK)
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAM, out sPPTimeProgHistoryTree);
                        if (ret == IoModuleResult.S_OK)
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATA, out sPPTimeProgHistoryData);

                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAM2, out sPPTimeProgHistoryTree2);
                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATA2, out sPPTimeProgHistoryData2);

                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAMAI, out sPPTimeProgHistoryTreeAI);
                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATAAI, out sPPTimeProgHistoryDataAI);

                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAMAIGCMS, out sPPTimeProgHistoryTreeAIGCMS);
                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATAAIGCMS, out sPPTimeProgHistoryDataAIGCMS);

                        if (Tool.Succeeded(ret))
                            ret = GetStreamAudittrail(STMN_AIPEAKPICKINGINFO, out sPPTimeProgHistoryTreeAIInfo);
                    }

                    // All eleven streams, some possibly null, go to one call that loads the
                    // history-side parameters and appends the differences to auditTrailList.
                    if (Tool.Succeeded(ret))
                    {
                        // ピークピックパラメータ取得
                        ret = this.GetAudittrailContentsPeakPickParam(sPPHistoryTree, sPPHistoryData,
                            sPPTimeProgHistoryTree, sPPTimeProgHistoryData,
                            sPPTimeProgHistoryTree2, sPPTimeProgHistoryData2,
                            sPPTimeProgHistoryTreeAI, sPPTimeProgHistoryDataAI,
                            sPPTimeProgHistoryTreeAIGCMS, sPPTimeProgHistoryDataAIGCMS,
                            sPPTimeProgHistoryTreeAIInfo, auditTrailList);
                    }

                    // The streams are closed after the content step whether it succeeded or not,
                    // and also when an earlier fetch failed partway through.
                    CloseStream(sPPHistoryTree);
                    CloseStream(sPPHistoryData);
                    CloseStream(sPPTimeProgHistoryTree);
                    CloseStream(sPPTimeProgHistoryData);
                    CloseStream(sPPTimeProgHistoryTree2);
                    CloseStream(sPPTimeProgHistoryData2);
                    CloseStream(sPPTimeProgHistoryTreeAI);
                    CloseStream(sPPTimeProgHistoryDataAI);
                    CloseStream(sPPTimeProgHistoryTreeAIGCMS);
                    CloseStream(sPPTimeProgHistoryDataAIGCMS);
                    CloseStream(sPPTimeProgHistoryTreeAIInfo);

                    sPPHistoryTree = null;
                    sPPHistoryData = null;
                    sPPTimeProgHistoryTree = null;
                    sPPTimeProgHistoryData = null;
                    sPPTimeProgHistoryTree2 = null;
                    sPPTimeProgHistoryData2 = null;
                    sPPTimeProgHistoryTreeAI = null;
                    sPPTimeProgHistoryDataAI = null;
                    sPPTimeProgHistoryDataAI = null;
                    sPPTimeProgHistoryDataAIGCMS = null;
                    sPPTimeProgHistoryTreeAIGCMS = null;
                    sPPTimeProgHistoryDataAIGCMS = null;
                }
            }

            // 定量パラメータの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                if (_quantParamObject.IsModified)
                {
                    // 組み合わせごとの監査証跡情報を取得
                    // →マス本体の監査証跡情報
                    IStream sHistoryData = null;
                    // Under GC/MS, no quantitation stream is opened, and the null stream is still
                    // passed on to the content step below.
                    if (massType != MassType.GCMS)
                    {
                        ret = GetStreamAudittrail(STMN_QUANTITATIONPARAMETER, out sHistoryData);
                    }

                    // 定量パラメータの監査証跡情報取得
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = this.GetAudittrailContentsQuantParam(sHistoryData, auditTrailList);
                    }

                    CloseStream(sHistoryData);
                    sHistoryData = null;
                }
            }

            // 化合物テーブルの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                // The compound-table section also runs when only the peak-pick parameters changed.
                // The time-program stream fetched below is passed into the compound-table
                // comparison.
                if (_compoundTableObj.IsModified || _identTableObj.IsModified || _peakPickParamObject.IsModified)
                {
                    // 組み合わせごとの監査証跡情報を取得
                    // →マス本体の監査証跡情報
                    IStream sComPTblTree = null;
                    if (massType != MassType.GCMS)
                    {
                        ret = GetStreamAudittrail(STMN_COMPOUNDTABLE, out sComPTblTree);
                    }

                    // The table-related streams are fetched only after the compound-table fetch
                    // returned exactly S_OK. Under GC/MS, all four streams stay null.
                    if (ret == IoModuleResult.S_OK)
                    {
                        IStream sVarSetTree = null;
                        IStream sIdentTree = null;
                        IStream sTimeProgHistoryTree = null;

                        if (massType != MassType.GCMS)
                        {
                            ret = GetStreamAudittrail(STMN_COMPOUNDTABLE_VARIABLE, out sVarSetTree);
                            if (Tool.Succeeded(ret))
                                ret = GetStreamAudittrail(STMN_IDENTPEAKTABLE, out sIdentTree);

                            // ピークピック開始時間のために実装（2020.7.13追加）
                            if (Tool.Succeeded(ret))
                                ret = GetStreamAudittrail(STMN_TIMEPROGRAM, out sTimeProgHistoryTree);

                        }

                        // The useHR flag from the caller is passed only to the compound-table
                        // comparison.
                        if (Tool.Succeeded(ret))
                        {
                            // 化合物テーブルの監査証跡情報取得
                            ret = this.GetAudittrailContentsCompoundTable(sComPTblTree, sVarSetTree,
                                sIdentTree, sTimeProgHistoryTree, auditTrailList, useHR);
                        }

                        CloseStream(sIdentTree);
                        CloseStream(sTimeProgHistoryTree);
                        CloseStream(sVarSetTree);
                        CloseStream(sComPTblTree);
                        sIdentTree = null;
                        sTimeProgHistoryTree = null;
                        sVarSetTree = null;
                        sComPTblTree = null;
                    }
                }
            }

            // ピークピックパラメータの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                // A second peak-pick pass fetches the same set of streams, this time for every
                // mass type, and hands them to the MC peak-pick program comparison. Under GC/MS,
                // this is the pass that receives real streams.
                if (_peakPickParamObject.IsModified)
                {
                    IStream sPPHistoryTree = null;
                    IStream sPPHistoryData = null;

                    // ピークピックパラメータ(時間プログラム履歴)
                    IStream sPPTimeProgHistoryTree = null;
                    IStream sPPTimeProgHistoryData = null;

                    IStream sPPTimeProgHistoryTree2 = null;
                    IStream sPPTimeProgHistoryData2 = null;

                    IStream sPPTimeProgHistoryTreeAI = null;
                    IStream sPPTimeProgHistoryDataAI = null;

                    IStream sPPTimeProgHistoryTreeAIGCMS = null;
                    IStream sPPTimeProgHistoryDataAIGCMS = null;

                    IStream sPPTimeProgHistoryTreeAIInfo = null;

                    ret = GetStreamAudittrail(STMN_PEAKPICKINGPARAMINFO, out sPPHistoryTree);
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_PEAKPICKINGPARAMETER, out sPPHistoryData);
                    }

                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAM, out sPPTimeProgHistoryTree);
                    }
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATA, out sPPTimeProgHistoryData);
                    }

                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAM2, out sPPTimeProgHistoryTree2);
                    }
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATA2, out sPPTimeProgHistoryData2);
                    }

                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAMAI, out sPPTimeProgHistoryTreeAI);
                    }
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATAAI, out sPPTimeProgHistoryDataAI);
                    }

                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAMAIGCMS, out sPPTimeProgHistoryTreeAIGCMS);
                    }
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = GetStreamAudittrail(STMN_TIMEPROGRAMFORDATAAIGCMS, out sPPTimeProgHistoryDataAIGCMS);
                    }

                    // The AI peak-picking info fetch is gated by Tool.Succeeded, while the content
                    // call below requires exactly S_OK.
                    if (Tool.Succeeded(ret))
                        ret = GetStreamAudittrail(STMN_AIPEAKPICKINGINFO, out sPPTimeProgHistoryTreeAIInfo);

                    // ピークピックパラメータ取得
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = this.GetAudittrailContentsMcPeakPickProgram(
                            sPPHistoryTree, sPPHistoryData,
                            sPPTimeProgHistoryTree, sPPTimeProgHistoryData,
                            sPPTimeProgHistoryTree2, sPPTimeProgHistoryData2,
                            sPPTimeProgHistoryTreeAI, sPPTimeProgHistoryDataAI,
                            sPPTimeProgHistoryTreeAIGCMS, sPPTimeProgHistoryDataAIGCMS,
                            sPPTimeProgHistoryTreeAIInfo, auditTrailList);
                    }

                    CloseStream(sPPHistoryTree);
                    CloseStream(sPPHistoryData);
                    CloseStream(sPPTimeProgHistoryTree);
                    CloseStream(sPPTimeProgHistoryData);
                    CloseStream(sPPTimeProgHistoryTree2);
                    CloseStream(sPPTimeProgHistoryData2);
                    CloseStream(sPPTimeProgHistoryTreeAI);
                    CloseStream(sPPTimeProgHistoryDataAI);
                    CloseStream(sPPTimeProgHistoryTreeAIInfo);
                    CloseStream(sPPTimeProgHistoryTreeAIGCMS);
                    CloseStream(sPPTimeProgHistoryDataAIGCMS);

                    sPPHistoryTree = null;
                    sPPHistoryData = null;
                    sPPTimeProgHistoryTree = null;
                    sPPTimeProgHistoryData = null;
                    sPPTimeProgHistoryTree2 = null;
                    sPPTimeProgHistoryData2 = null;
                    sPPTimeProgHistoryTreeAI = null;
                    sPPTimeProgHistoryDataAI = null;
                    sPPTimeProgHistoryTreeAIInfo = null;
                    sPPTimeProgHistoryDataAIGCMS = null;
                    sPPTimeProgHistoryTreeAIGCMS = null;
                }
            }

            if (Tool.Succeeded(ret))
            {
                // スペクトル処理パラメータの監査証跡情報
                if (_spcProcessParamObject.IsModified)
                {
                    // No initial value is needed because the out parameter assigns the stream. It
                    // is closed after the comparison regardless of the result.
                    IStream sSPCProcessParam;
                    ret = GetStreamAudittrail(STMN_SPCPROCESSPARAM, out sSPCProcessParam);

                    // スペクトル処理パラメータの監査証跡情報取得
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = this.GetAudittrailContentsSpcProcessParam(sSPCProcessParam, auditTrailList);
                    }

                    CloseStream(sSPCProcessParam);
                    sSPCProcessParam = null;
                }
            }

            if (Tool.Succeeded(ret))
            {
                // Library Searchパラメータの監査証跡情報
                if (_libParamObj.IsModified)
                {
                    IStream sLibInfo;
                    ret = GetStreamAudittrail(STMN_LIBRARYSEARCHPARAM, out sLibInfo);
                    if (Tool.Succeeded(ret))
                    {
                        ret = this.GetAudittrailContentsLibSearchParam(sLibInfo, auditTrailList);
                    }

                    CloseStream(sLibInfo);
                    sLibInfo = null;
                }
            }

            // カラムパフォーマンスパラメータの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                if (_colPerfomParamObject.IsModified)
                {
                    IStream sHistoryData = null;
                    ret = GetStreamAudittrail(STMN_COLUMNPERFORMANCEPARAM, out sHistoryData);

                    // カラムパフォーマンスパラメータの監査証跡情報取得
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = this.GetAudittrailContentsColPerformParam(sHistoryData, auditTrailList);
                    }

                    CloseStream(sHistoryData);
                    sHistoryData = null;
                }
            }

            // 検量線ファイルの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                // The null-conditional check treats a missing calibration object as unmodified, so
                // the section is skipped instead of failing.
                if (_calibrationObj?.IsModified ?? false)
                {
                    // 組み合わせごとの監査証跡情報を取得
                    // →マス本体の監査証跡情報
                    IStream sCalibCurveInfo = null;
                    IStream sCalibPeakTbl = null;

                    IStream sHistoryData = null;
                    // Three calibration streams are fetched in sequence, and any failed fetch
                    // skips both the remaining fetches and the comparison. All three are closed
                    // afterwards.
                    ret = GetStreamAudittrail(STMN_CALIBDATAFILE, out sHistoryData);
                    if (Tool.Succeeded(ret))
                        ret = GetStreamAudittrail(STMN_COMPOUNDCALIBCURVEINFO, out sCalibCurveInfo);
                    if (Tool.Succeeded(ret))
                        ret = GetStreamAudittrail(STMN_COMPOUNDCALIBPEAKINFO, out sCalibPeakTbl);

                    if (Tool.Succeeded(ret))
                    {
                        ret = this.GetAudittrailContentsCalibCurve(sCalibCurveInfo, sCalibPeakTbl, sHistoryData,
                            auditTrailList, false);
                    }

                    CloseStream(sHistoryData);
                    CloseStream(sCalibCurveInfo);
                    CloseStream(sCalibPeakTbl);
                    sHistoryData = null;
                    sCalibCurveInfo = null;
                    sCalibPeakTbl = null;
                }
            }

            // 保持時間指標パラメータファイルの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                // Retention-index history is collected only when Tool.IsLabSolutionsGCMS accepts
                // the file's mass type and the parameter object is modified.
                if (Tool.IsLabSolutionsGCMS(_fileObj.GetMassType()))
                {
                    if (_retentionIndexParamObject.IsModified)
                    {
                        IStream sRI_Param = null;

                        ret = GetStreamAudittrail(STMN_RETENTIONINDEXPARAM, out sRI_Param);
                        if (Tool.Succeeded(ret))
                        {
                            ret = this.GetAudittrailContentsRetentionIndexParam(sRI_Param, auditTrailList);
                        }

                        CloseStream(sRI_Param);
                        sRI_Param = null;
                    }
                }
            }

            // カスタムパラメータファイルの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                if (_customParamObj.IsModified)
                {
                    IStream sCustomParam = null;
                    ret = GetStreamAudittrail(STMN_MASS_DPCUSTOMPARAM, out sCustomParam);

                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = this.GetAudittrailContentsCustomParam(sCustomParam, auditTrailList);
                    }

                    CloseStream(sCustomParam);
                    sCustomParam = null;
                }
            }

            // MLB Searchパラメータの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                if (_mlbParamObj.IsModified)
                {
                    IStream sMlbInfo;
                    ret = GetStreamAudittrail(STMN_MLBSEARCHPARAM, out sMlbInfo);
                    if (Tool.Succeeded(ret))
                    {
                        ret = this.GetAudittrailContentsMlbSearchParam(sMlbInfo, auditTrailList);
                    }

                    CloseStream(sMlbInfo);
                    sMlbInfo = null;
                }
            }

            // 分類テーブルの監査証跡情報
            if (Tool.Succeeded(ret))
            {
                // As with calibration, a null grouping table counts as unmodified.
                if (_groupTableObj?.IsModified ?? false)
                {
                    IStream sHistoryData = null;

                    ret = GetStreamAudittrail(STMN_GROUPINGTABLE, out sHistoryData);

                    // 分類テーブルの監査証跡情報取得
                    if (ret == IoModuleResult.S_OK)
                    {
                        ret = this.GetAudittrailContentsGroupTable(sHistoryData, auditTrailList);
                    }

                    CloseStream(sHistoryData);
                    sHistoryData = null;
                }
            }

            // 処理単位に出力した監査証跡情報
            if (Tool.Succeeded(ret))
            {
                // Entries recorded for each processing step are appended last, in list order and
                // each passed through Clone. This happens only when every earlier section
                // succeeded.
                for (int i = 0; i < _processAuditList.Count; i++)
                {
                    auditTrailList.Add(_processAuditList[i].Clone());
                }
            }

            return ret;
        }

        /// <summary>
        /// ピークピックパラメータの監査証跡情報を取得する。
        /// </summary>
        /// <param name="streamInfo">各ファイルの監査証跡情報ストリーム(ピークピックパラメータ)</param>
        /// <param name="streamData">各ファイルの監査証跡情報ストリーム(ピークピックパラメータ)</param>
        /// <param name="streamProgram">各ファイルの監査証跡情報ストリーム(時間プログラム)</param>
        /// <param name="streamProgramData">各ファイルの監査証跡情報ストリーム(時間プログラム)</param>
        /// <param name="streamProgram2">各ファイルの監査証跡情報ストリーム(時間プログラム2)</param>
        /// <param name="streamProgramData2">各ファイルの監査証跡情報ストリーム(時間プログラム2)</param>
        /// <param name="streamProgramAI">各ファイルの監査証跡情報ストリーム(2020.8追加)</param>
        /// <param name="streamProgramDataAI">各ファイルの監査証跡情報ストリーム(2020.8追加)</param>
        /// <param name="streamProgramAIGCMS">各ファイルの監査証跡情報ストリーム(2020.8追加)</param>
        /// <param name="streamProgramDataAIGCMS">各ファイルの監査証跡情報ストリーム(2020.8追加)</param>
        /// <param name="streamAIPeakPickingInfo">各ファイルの監査証跡情報ストリーム(AIピークピック情報)</param>
        /// <param name="auditTrailList">取得した監査証跡情報</param>
        /// <returns></returns>
        private IoModuleResult GetAudittrailContentsPeakPickParam(
            IStream streamInfo, IStream streamData, IStream streamProgram, IStream streamProgramData,
            IStream streamProgram2, IStream streamProgramData2,
            IStream streamProgramAI, IStream streamProgramDataAI,
            IStream streamProgramAIGCMS, IStream streamProgramDataAIGCMS,
            IStream streamAIPeakPickingInfo, List<AuditTrailContents> auditTrailList)
        {
            // ppParamAT holds the history-side parameters, which are compared against this
            // object's current _peakPickParamObject.
            PeakPickParamObject ppParamAT = new PeakPickParamObject();

            IoModuleResult ret = IoModuleResult.S_OK;

            // ピークピック履歴情報をロード
            if (_fileObj.GetMassType() == MassType.GCMS)
            {
                ret = ppParamAT.LoadPeakPickParam_forGCMS(this, _compoundTableObj);
            }
            else
            {
                ret = ppParamAT.LoadPeakPickParam_forLCMS(streamInfo, streamData,
                    streamProgram, streamProgramData,
                    streamProgram2, streamProgramData2,
                    streamProgramAI, streamProgramDataAI,
                    streamProgramAIGCMS, streamProgramDataAIGCMS,
                    streamAIPeakPickingInfo,
                    _fileObj.GetMassType());
            }

            if (Tool.Failed(ret))
                return ret;

            // The registered parameter count and the local-list count are taken from both sides,
            // and all four counts are passed to the parameter comparison below.
            int resultHistory = 0;
            int localHistory = 0;
            // バッチパラメータの登録数
            int iParamCountResult = ppParamAT.GetPPParamCount();
            // 現在のパラメータの登録数
            int iParamCountLocal = this._peakPickParamObject.GetPPParamCount();
            // 現在例外ピーク数
            resultHistory = ppParamAT._ppparamLocalList.Count;
            localHistory = this._peakPickParamObject._ppparamLocalList.Count;

            // ベースプロットの参照
            // タイムプログラム (開始終了時間、パラメータインデックス)
            List<TimeProg> optTimeProg; // 計算結果で使用
            List<TimeProg> optTimeProgBaseLine; // 計算結果で使用 iPFのみのベースプロット参照
            List<TimeProg> optTimeProgAICommon;
            List<TimeProg> optTimeProgGCMS;
            _peakPickParamObject.GetTimeProgRefAll(out optTimeProg, out optTimeProgBaseLine, out optTimeProgAICommon,
                out optTimeProgGCMS);

            List<TimeProg> atTimeProg;
            List<TimeProg> atTimeProgBaseLine;
            List<TimeProg> atTimeProgAICommon;
            List<TimeProg> atTimeProgGCMS;

            ppParamAT.GetTimeProgRefAll(out atTimeProg, out atTimeProgBaseLine, out atTimeProgAICommon, out atTimeProgGCMS);

            // ピーク幅のベースプロット参照
            // タイムプログラム (開始終了時間、パラメータインデックス)
            List<TimeProg> optPeakWidthTimeProg;
            // The same four-way split is done for the peak-width (for-data) time programs on both
            // sides.
            List<TimeProg> optPeakWidthTimeProgBaseLine; // iPFのベースプロット参照
            List<TimeProg> optPeakWidthTimeProgAICommon;
            List<TimeProg> optPeakWidthTimeProgGCMS;
            _peakPickParamObject.GetTimeProgForDataRefAll(out optPeakWidthTimeProg, out optPeakWidthTimeProgBaseLine, 
                out optPeakWidthTimeProgAICommon, out optPeakWidthTimeProgGCMS);

            List<TimeProg> atPeakWidthTimeProg;
            List<TimeProg> atPeakWidthTimeProgBaseLine;
            List<TimeProg> atPeakWidthTimeProgAICommon;
            List<TimeProg> atPeakWidthTimeProgGCMS;
            ppParamAT.GetTimeProgForDataRefAll(out atPeakWidthTimeProg, out atPeakWidthTimeProgBaseLine, 
                out atPeakWidthTimeProgAICommon, out atPeakWidthTimeProgGCMS);

            // ピークピックパラメータを比較して履歴情報を作成する。
            if (Tool.Succeeded(ret))
                ret = this.GetAuditTrailContentsPeakPickParam_HakeiParam(auditTrailList, ppParamAT, iParamCountResult,
                    resultHistory, this._peakPickParamObject, iParamCountLocal, localHistory);

            // 時間プログラム(ガウシアンマイナス2次差分)
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, false, PeakPickAlgorithms.Pac,
                    atTimeProg.Count, atTimeProg, optTimeProg.Count, optTimeProg);
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, true, PeakPickAlgorithms.Pac,
                    atPeakWidthTimeProg.Count, atPeakWidthTimeProg, optPeakWidthTimeProg.Count, optPeakWidthTimeProg);

            // 時間プログラム(微分負極小値)
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, false, PeakPickAlgorithms.iPreCFinder,
                                atTimeProgBaseLine.Count, atTimeProgBaseLine, optTimeProgBaseLine.Count, optTimeProgBaseLine);
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, true, PeakPickAlgorithms.iPreCFinder,
                                atPeakWidthTimeProgBaseLine.Count, atPeakWidthTimeProgBaseLine, optPeakWidthTimeProgBaseLine.Count, optPeakWidthTimeProgBaseLine);

            // 時間プログラム(AI_V2)
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, false, PeakPickAlgorithms.AI_V2,
                       atTimeProgAICommon.Count, atTimeProgAICommon, optTimeProgAICommon.Count, optTimeProgAICommon);
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, true, PeakPickAlgorithms.AI_V2,
                       atPeakWidthTimeProgAICommon.Count, atPeakWidthTimeProgAICommon, optPeakWidthTimeProgAICommon.Count, optPeakWidthTimeProgAICommon);

            // 時間プログラム(AI_GCMS)
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, false, PeakPickAlgorithms.AI_GCMS,
                    atTimeProgGCMS.Count, atTimeProgGCMS, optTimeProgGCMS.Count, optTimeProgGCMS);
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, true, PeakPickAlgorithms.AI_GCMS,
                    atPeakWidthTimeProgGCMS.Count, atPeakWidthTimeProgGCMS, optPeakWidthTimeProgGCMS.Count, optPeakWidthTimeProgGCMS);

            // 時間プログラム(AI_GCMS_V2)
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, false, PeakPickAlgorithms.AI_GCMS_V2,
                    atTimeProgGCMS.Count, atTimeProgGCMS, optTimeProgGCMS.Count, optTimeProgGCMS);
            if (Tool.Succeeded(ret))
                ret = this.GetAudittrailContentsPeakPickParam_TimeProgram(auditTrailList, true, PeakPickAlgorithms.AI_GCMS_V2,
                    atPeakWidthTimeProgGCMS.Count, atPeakWidthTimeProgGCMS, optPeakWidthTimeProgGCMS.Count, optPeakWidthTimeProgGCMS);

            // Returns the first failure from the comparisons, or the success code of the last one.
            return ret;
        }
    }
}
