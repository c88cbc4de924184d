/*
 * Matches detected peaks against a compound table and writes the identified peak tables back to
 * the detector's channels; the same partial class also reads and stores PDA library search
 * settings, library file names, pre-search filters, the reference-wavelength correction and the
 * multi-chromatogram table. PeakIdentification clones each channel's peak table without ND rows
 * and, for PDA data, gathers one spectrum per peak. It then calls Calc_PeakIdentification, which
 * runs IdentificationRun, restores per-peak fields from the input tables, copies corrected
 * retention times into the compound table and computes internal-standard ratios. The caller
 * reinserts ND rows and stores the results. The multi-chromatogram and correction setters clear a
 * channel's peak table whenever its settings change.
 */
using doubleVector = System.Collections.Generic.List<double>;
using doubleVectorVector = System.Collections.Generic.List<System.Collections.Generic.List<double>>;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// LSSData処理に関わる機能を提供するクラス
    /// </summary>
    public partial class LSSDataProcObject : LssStgObject
    {
        #region ピーク識別
        #region 公開メソッド

        /// <summary>
        /// ピーク識別を行います。
        /// </summary>
        /// <param name="sampleInfo">[in]サンプル情報</param>
        /// <param name="detector">[i/o]検出器の情報</param>
        /// <returns>結果</returns>
        public IoModuleResult PeakIdentification(SampleInfoObject sampleInfo, Detector detector)
        {
            //------------------------------------------------
            // 戻り値
            //------------------------------------------------
            var ret = IoModuleResult.S_FALSE;
            // A missing detector returns S_FALSE before the sample info is checked, so a null
            // sampleInfo only yields E_INVALIDARG when a detector is present.
            if (detector == null)
            {
                return ret;
            }

            if (sampleInfo == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (detector.QuantitationParam == null)
            {
                return ret;
            }

            if (detector.CompoundTable == null)
            {
                return ret;
            }
            // Identification works on a clone, so the detector's compound table stays untouched
            // unless corrected retention times come back at the end.
            var compTblParam = detector.CompoundTable.Clone();

            //------------------------------------------------
            // クロマ情報取得
            //------------------------------------------------
            var reportChannels = new List<short>();
            if (!detector.IsPDA)
            {
                // Non-PDA channels are numbered 1 to Channels.Count() in list order; these numbers
                // are later used minus one as list indexes.
                for (var i = 0; i < detector.Channels.Count(); i++)
                {
                    reportChannels.Add((short) (i + 1));
                }
            }
            else
            {
                // In PDA mode the report channels come from the multi-chromatogram table; if that
                // table is null, the list is empty and no PDA channel is processed.
                reportChannels =
                    GetMultiChromChannel(PDAMultiCRTable.GetMultiChromatoChannelMode.ExcludeChrom);
            }

            //------------------------------------------------
            // ピーク情報配列設定
            //------------------------------------------------
            var peakCount = 0;
            var peakTableList = new List<LSSPeakTable>();
            if (!detector.IsPDA)
            {
                // The non-PDA peakTableList gets one entry per channel in channel order, so index
                // i holds channel i+1.
                foreach (var ch in detector.Channels)
                {
                    // ピークテーブルのnullチェック
                    if (ch.LSSPeakTable == null)
                    {
                        IoModuleLogger.Error("Invalid state. [PeakTable] can't load.");
                        return IoModuleResult.E_FAIL;
                    }

                    // NDピークは識別対象外として、処理用のピーク情報には含まれないようにする。
                    var peakTableElement = ch.LSSPeakTable.Clone();
                    peakTableElement.DeleteNDPeaks();
                    peakTableList.Add(peakTableElement);
                    peakCount += peakTableElement.Table.Count;
                }
            }
            else
            {
                // PDA tables go into 20 fixed slots addressed by channel number minus one; slots
                // of channels that are not reported stay null, and Calc_PeakIdentification skips
                // them.
                peakTableList = Enumerable.Repeat<LSSPeakTable>(null, 20).ToList();
                for (var cn = 0; cn < reportChannels.Count(); cn++)
                {
                    // Here the channel is looked up by its report number rather than its list
                    // position, so PDA channel numbers need not be contiguous.
                    var ch = detector.GetChannel(reportChannels[cn]);

                    // ピークテーブルのnullチェック
                    if (ch.PDAPeakTable == null)
                    {
                        IoModuleLogger.Error("Invalid state. [PDAPeakTable] can't load.");
                        return IoModuleResult.E_FAIL;
                    }

                    // NDピークは識別対象外として、処理用のピーク情報には含まれないようにする。
                    var pdaPeakTable = ch.PDAPeakTable.Clone();
                    pdaPeakTable.DeleteNDPeaksPDA();
                    // Only the peak_data part of each PDA row is carried into an LSSPeakTable; the
                    // order of the rows is kept so they can be matched back by position later.
                    var peakTableElement = new LSSPeakTable();
                    foreach (var elems in pdaPeakTable.Table)
                    {
                        peakTableElement.Table.Add(elems.peak_data);
                    }

                    peakTableList[reportChannels[cn] - 1] = peakTableElement.Clone();
                    // Rows are counted after ND removal, so peakCount counts only the peaks that
                    // take part in identification.
                    peakCount += pdaPeakTable.Table.Count;
                }
            }

            // ピークが0の時は完了とする
            if (1 != detector.QuantitationParam.IdentifyNdPeaks && peakCount == 0)
            {
                return IoModuleResult.QUANTI_E_NOTPEAKDETECT;
            }

            // ID情報の濃度計算設定
            for (var idCounter = 0; idCounter < compTblParam.id_max; idCounter++)
            {
                // Each of the first id_max rows of the cloned table takes its settings from the
                // detector's quantitation parameters before matching.
                compTblParam.Rows[idCounter].ReplaceDefaultSettingWith(detector.QuantitationParam);
            }

            //------------------------------------------------
            // スペクトル配列設定
            //------------------------------------------------
            var peakUvSpecs = new List<LSSPeakUVSpectrum>();
            // Spectra are built only for PDA data; non-PDA identification gets null spectrum
            // inputs.
            if (detector.IsPDA)
            {
                // peakUvSpecs is filled in report-channel order, one LSSPeakUVSpectrum per
                // reported channel, each holding one spectrum per remaining peak row.
                for (int i = 0, loopCount = reportChannels.Count; i < loopCount; i++)
                {
                    var eachCh = new LSSPeakUVSpectrum();
                    var ch = detector.GetChannel(reportChannels[i]);

                    // 3D-Eluotropicの場合、クロマ全波長なのでスペクトル配列を全て設定する。
                    if (!(reportChannels[i] == PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX) &&
                        detector.IsPDADeconvolutionON(reportChannels[i]))
                    {
                        //3D-Eluotropicクロマトグラムのデータ数分スペクトルデータを作成
                        var caSpecCount = peakTableList[reportChannels[i] - 1].Table.Count();
                        for (var data = 0; data < caSpecCount; data++)
                        {
                            UVSpectrumData spec;
                            short dataCount;
                            // The status returned for each spectrum is later overwritten by the
                            // Calc_PeakIdentification result, so it never reaches the caller.
                            ret = ch.GetSpec(Convert.ToInt16(data + 1), out spec, out dataCount);
                            eachCh.spec_data.Add(spec);
                        }
                    }
                    else
                    {
                        //ピーク検出しているクロマトグラムのデータ数分スペクトルデータを作成
                        var peakCount2 = peakTableList[reportChannels[i]-1].Table.Count();
                        for (var data = 0; data < peakCount2; data++)
                        {
                            // A new PDASpectrumMng over _fileObj is created for every peak.
                            var mng = new PDASpectrumMng(_fileObj);
                            UVSpectrumData spec;
                            mng.GetSpectrum_UVSpecData(peakTableList[reportChannels[i] - 1].Table[data].rt, out spec);
                            eachCh.spec_data.Add(spec);
                        }
                    }

                    peakUvSpecs.Add(eachCh);
                }
            }

            //------------------------------------------------
            // 識別処理
            //------------------------------------------------
            List<LSSPeakTable> newPeakTables = null;
            if (!detector.IsPDA)
            {
                // The three null arguments switch off spectrum-based matching for non-PDA
                // detectors.
                ret = Calc_PeakIdentification(sampleInfo, detector.QuantitationParam, peakTableList,
                    compTblParam, null, null, null, ref newPeakTables);
            }
            else
            {
                UVStdSpectrumTable uvStdSpectrumTable;
                // The PDA path adds the search parameters, the detector's whole standard-spectrum
                // table and the peak spectra gathered above.
                detector.GetWholeStandardSpectrum(out uvStdSpectrumTable);
                ret = Calc_PeakIdentification(sampleInfo, detector.QuantitationParam, peakTableList,
                    compTblParam, PDASpectrumParam, uvStdSpectrumTable, peakUvSpecs,
                    ref newPeakTables);
            }

            // ID情報が変更もしくは再取得
            if (ret == IoModuleResult.QUANTI_S_CORRECTRTINIDTABLE)
            {
                // compTblParam is only stored on the detector when it exists; otherwise the result
                // collapses to S_FALSE and no peak table is written.
                if (compTblParam == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                // Corrected retention times reach the detector only through this assignment of the
                // whole cloned table.
                detector.CompoundTable = compTblParam;
            }

            //------------------------------------------------
            // ピーク情報の設定
            //------------------------------------------------
            if (ret == IoModuleResult.S_OK || ret == IoModuleResult.QUANTI_S_CORRECTRTINIDTABLE)
            {
                // Results are written back only on S_OK or the RT-corrected status; any other
                // result leaves every channel's peak table as it was.
                if (!detector.IsPDA)
                {
                    var iidx = 0;
                    while (iidx < detector.Channels.Count())
                    {
                        // NDピークは識別対象外として処理済みのため、ND情報の挿入を行う
                        if (detector.QuantitationParam.IdentifyNdPeaks != 0)
                        {
                            // ND rows are chosen from detector.CompoundTable by 1-based channel
                            // number, which after an RT correction is already the updated clone.
                            var ndInfos = detector.CompoundTable.Rows.Where(x => x.channel == (iidx + 1)).ToList();
                            newPeakTables[iidx].InsertNDPeaks(ndInfos);
                        }

                        // newPeakTables is indexed by the same channel order as peakTableList, so
                        // entry iidx belongs to channel iidx+1.
                        detector.GetChannel(iidx + 1).LSSPeakTable = newPeakTables[iidx];
                        iidx++;
                    }
                }
                else
                {
                    for (int cn = 0; cn < reportChannels.Count(); cn++)
                    {
                        // PDAPeakTableのインスタンスを作成する
                        var newPdaTable = new PDAPeakTable();
                        // PDAPeakTableのテーブルにそれぞれデータをセット
                        newPdaTable.Table = detector.GetChannel(reportChannels[cn]).PDAPeakTable.Clone().Table;
                        newPdaTable.DeleteNDPeaksPDA();
                        var newLssTable = newPeakTables[reportChannels[cn] - 1];
                        // Only peak_data is replaced, row by row and by position; the other PDA
                        // columns of each row keep their stored values. This requires the PDA
                        // table to have at least as many rows as the identified table.
                        for (var iidx = 0; iidx < newLssTable.Table.Count(); iidx++)
                        {
                            newPdaTable.Table[iidx].peak_data = newLssTable.Table[iidx].Clone();
                        }

                        // ND情報の挿入
                        if (detector.QuantitationParam.IdentifyNdPeaks != 0)
                        {
                            // The compound-table clone supplies the ND rows here, unlike the
                            // non-PDA path, which reads the detector's table.
                            var ndRet = newPdaTable.InsertNDPeaksPDA(compTblParam, reportChannels[cn]);
                            // A failed ND insertion replaces the success code; because ret can
                            // only be S_OK or the RT-corrected status here, the first failure wins
                            // and the loop continues.
                            if (ndRet != IoModuleResult.S_OK &&
                                (ret == IoModuleResult.S_OK || ret == IoModuleResult.QUANTI_S_CORRECTRTINIDTABLE))
                            {
                                ret = ndRet;
                            }
                        }

                        // A clone is stored, so later edits to newPdaTable do not reach the
                        // channel.
                        detector.GetChannel(reportChannels[cn]).PDAPeakTable = newPdaTable.Clone();
                    }
                }
            }

            return ret;
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// ピーク識別を行います
        /// </summary>
        /// <param name="sampleInfo">[in]サンプル情報</param>
        /// <param name="quant">[in]定量情報</param>
        /// <param name="peakTableList">[in]ピークテーブル</param>
        /// <param name="compTblParam">[in/out]IDテーブル</param>
        /// <param name="specParam">[in]スペクトル検索パラメーター</param>
        /// <param name="uvStdSpectrumTable">[in]ピクリストスペクトル情報</param>
        /// <param name="peakUvSpecs">[in]ピークスペクトルリスト</param>
        /// <param name="lSSPeakTables">ピーク処理結果</param>
        /// <returns>結果</returns>
        public static IoModuleResult Calc_PeakIdentification(SampleInfoObject sampleInfo,
            QuantitationParam quant, List<LSSPeakTable> peakTableList, LSSCompoundTable compTblParam,
            PDASpectrumParam specParam, UVStdSpectrumTable uvStdSpectrumTable, List<LSSPeakUVSpectrum> peakUvSpecs,
            ref List<LSSPeakTable> lSSPeakTables)
        {
            //------------------------------------------------
            // 戻り値初期化
            //------------------------------------------------
            var ret = IoModuleResult.S_FALSE;

            LSSCompoundTable idTbl = null;
            // IdentificationRun receives all inputs at once; Update performs the matching and
            // returns false on failure, which leaves ret at S_FALSE.
            var identifyJobRun = new IdentificationRun(sampleInfo, quant, peakTableList, compTblParam, specParam,
                uvStdSpectrumTable, peakUvSpecs);

            if (identifyJobRun.Update())
            {
                ret = IoModuleResult.S_OK;

                // Result tables are indexed like peakTableList, one per channel position, and may
                // hold null entries for unused PDA slots.
                identifyJobRun.GetResultTable(ref lSSPeakTables);
                if (lSSPeakTables == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                // 識別IDテーブルの問題で、明示的に残時間を書き換えていた仕様を他IOモジュールに合わせ、残時間は識別で上書きしない事に修正する
                for (var idx = 0; idx < lSSPeakTables.Count; idx++)
                {
                    // These eight fields are copied back from the input tables by row position, so
                    // the values computed before identification survive it. This assumes each
                    // result table keeps the row count and order of its input table.
                    if (lSSPeakTables[idx] != null && lSSPeakTables[idx].Table.Count != 0)
                    {
                        for (var count = 0; count < lSSPeakTables[idx].Table.Count; count++)
                        {
                            lSSPeakTables[idx].Table[count].relative_rt = peakTableList[idx].Table[count].relative_rt;
                            lSSPeakTables[idx].Table[count].conc_calc_flag = peakTableList[idx].Table[count].conc_calc_flag;
                            lSSPeakTables[idx].Table[count].conc_pct = peakTableList[idx].Table[count].conc_pct;
                            lSSPeakTables[idx].Table[count].norm_conc = peakTableList[idx].Table[count].norm_conc;
                            lSSPeakTables[idx].Table[count].sn_ratio = peakTableList[idx].Table[count].sn_ratio;
                            lSSPeakTables[idx].Table[count].noise = peakTableList[idx].Table[count].noise;
                            lSSPeakTables[idx].Table[count].detect_limit = peakTableList[idx].Table[count].detect_limit;
                            lSSPeakTables[idx].Table[count].quant_limit = peakTableList[idx].Table[count].quant_limit;
                        }
                    }
                }

                //------------------------------------------------
                // ID情報の再設定
                //------------------------------------------------
                if (identifyJobRun.RTModified)
                {
                    // ID情報の取得
                    identifyJobRun.GetIDTable(ref idTbl, true);
                    if (idTbl == null)
                    {
                        return IoModuleResult.S_FALSE;
                    }

                    //残時間が変更されていた場合、変更された残時間で上書きされている
                    for (var i = 0; i < compTblParam.id_max; i++)
                    {
                        // Only rt is copied, row by row for the first id_max rows; all other
                        // compound settings stay as they were passed in.
                        compTblParam.Rows[i].rt = idTbl.Rows[i].rt;
                    }

                    // ID情報変更のお知らせ
                    ret = IoModuleResult.QUANTI_S_CORRECTRTINIDTABLE;
                }

                //------------------------------------------------
                // ISのグループ分け
                //------------------------------------------------
                var isInfos = Enumerable.Range(0, 32)
                    .Select(x => new ISInfo()).ToList();
                var isNo = 0;
                for (var i = 0; i < compTblParam.id_max; i++)
                {
                    //IS/IS(GR)の場合、ID結果から面積、波高値を取得する
                    if (compTblParam.Rows[i].type == 2 ||
                        compTblParam.Rows[i].type == 4)
                    {
                        isInfos[isNo].Group = compTblParam.Rows[i].is_grno;
                        isInfos[isNo].Area = 0;
                        isInfos[isNo].Height = 0;
                        var id = compTblParam.Rows[i].id_no;
                        var channel = compTblParam.Rows[i].channel;
                        // The compound's channel is 1-based. With channel 0, a missing table or no
                        // peak carrying this id_no, the IS keeps area and height 0.
                        if (channel > 0 && lSSPeakTables[channel - 1] != null)
                        {
                            for (var p = 0; p < lSSPeakTables[channel - 1].Table.Count; p++)
                            {
                                // The first peak with a matching id_no supplies the IS area and
                                // height.
                                if (id == lSSPeakTables[channel - 1].Table[p].id_no)
                                {
                                    isInfos[isNo].Area = lSSPeakTables[channel - 1].Table[p].area;
                                    isInfos[isNo].Height = lSSPeakTables[channel - 1].Table[p].height;
                                    break;
                                }
                            }
                        }

                        isNo++;
                    }
                }

                //ID結果にISが無い場合、IS面積比等は設定不要のため処理を抜ける
                if (isNo < 1)
                {
                    // Without any IS rows the ratio pass is skipped, but ret still carries the
                    // RT-corrected status if it was set.
                    return ret;
                }

                // ID結果テーブルのループ
                for (var idLoop = 0; idLoop < lSSPeakTables.Count; idLoop++)
                {
                    if (lSSPeakTables[idLoop] != null)
                    {
                        for (var p = 0; p < lSSPeakTables[idLoop].Table.Count; p++)
                        {
                            var id = lSSPeakTables[idLoop].Table[p].id_no;
                            // id_no 0 marks a peak without a matching compound; such peaks get no
                            // ratio.
                            if (id != 0)
                            {
                                double sumArea = 0;
                                double sumHeight = 0;
                                for (var i = 0; i < isNo; i++)
                                {
                                    // id_no is used as a 1-based compound-table row number, so id
                                    // 3 reads Rows[2]'s IS group.
                                    if (compTblParam.Rows[id - 1].is_grno == isInfos[i].Group)
                                    {
                                        // The first IS entry whose group matches supplies the
                                        // divisors; no summing takes place across entries.
                                        sumArea = isInfos[i].Area;
                                        sumHeight = isInfos[i].Height;
                                        break;
                                    }
                                }

                                //PDAのリアルタイムクロマトグラムでID結果テーブルがクリアされる場合があるため、割る数が0にならないかチェックする。
                                if (sumArea != 0)
                                {
                                    // For example, a peak area of 500 with an IS area of 250 gives
                                    // area_ratio 2.0. When the divisor is zero, the ratio field
                                    // keeps whatever value it had.
                                    lSSPeakTables[idLoop].Table[p].area_ratio = lSSPeakTables[idLoop].Table[p].area /
                                                                                sumArea;
                                }
                                if (sumHeight != 0)
                                {
                                    lSSPeakTables[idLoop].Table[p].height_ratio =
                                        lSSPeakTables[idLoop].Table[p].height / sumHeight;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
        #endregion
        #endregion

        #region LIB検索条件
        #region メソッド
        private void InitializePDALibSearchParamSerializer()
        {
            // The serializer is bound to the STMN_PDALIBSRCHPARAM stream and registered so that
            // the object's stream handling includes it.
            _pdaLibSearchParamSerializer = new PDALibSearchParamSerialiser(this, STMN_PDALIBSRCHPARAM);
            this.RegisterStreamSerializer(_pdaLibSearchParamSerializer);
        }

        /// <summary>
        /// 3D-LIB検索条件の取得処理
        /// </summary>
        public IoModuleResult GetLibSrchParam(out PDALibSearchParam pdaLibSearchParam)
        {
            // The caller gets a clone, so changes to it do not reach the stored search parameters
            // until SetLibSrchParam is called.
            pdaLibSearchParam = _pdaLibSearchParamSerializer.PDALibSearchParam.Clone();
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 3D-LIB検索条件の設定処理
        /// </summary>
        public IoModuleResult SetLibSrchParam(PDALibSearchParam pdaLibSearchParam)
        {
            // No Clone call is made here, unlike in GetLibSrchParam.
            _pdaLibSearchParamSerializer.PDALibSearchParam = pdaLibSearchParam;
            return IoModuleResult.S_OK;
        }
        #endregion
        #endregion

        #region PDAライブラリファイル名
        #region メソッド
        private void InitializeUVSearchLibrariesSerializer()
        {
            // The library-file serializer is bound to the STMN_PDALIBFILES stream and registered
            // like the other serializers.
            _uvSearchLibrariesSerialiser = new UVSearchLibrariesSerialiser(this, STMN_PDALIBFILES);
            this.RegisterStreamSerializer(_uvSearchLibrariesSerialiser);
        }

        public IoModuleResult GetLibraryFile(int nID, out string filename)
        {
            // Library IDs run from 1 to 8; an out-of-range ID yields an empty name and
            // E_INVALIDARG.
            if ((nID < 1) || (8 < nID))
            {
                filename = "";
                return IoModuleResult.E_INVALIDARG;
            }

            // The 1-based ID is turned into a 0-based index here, so ID 1 reads entry 0.
            filename = _uvSearchLibrariesSerialiser.UVSearchLibraries.GetFileName(nID - 1);

            return IoModuleResult.S_OK;
        }

        public IoModuleResult SetLibraryFile(int nID, string filename)
        {
            if ((nID < 1) || (8 < nID))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Unlike GetLibraryFile, the 1-based ID is passed through unchanged to the serializer.
            _uvSearchLibrariesSerialiser.SetFilename(nID, filename);

            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetLibraryFileNumber(out int fileNumber)
        {
            // The count comes straight from the serializer, and the call always reports S_OK.
            fileNumber = _uvSearchLibrariesSerialiser.GetLibFileNumber();
            return IoModuleResult.S_OK;
        }

        public IoModuleResult DeleteLibraryFile(int nID)
        {
            if ((nID < 1) || (8 < nID))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Same 1 to 8 range check as the other library-file methods; the 1-based ID is passed
            // on as it is.
            _uvSearchLibrariesSerialiser.DeleteFilename(nID);
            return IoModuleResult.S_OK;
        }
        #endregion
        #endregion

        #region プリサーチ条件リスト

        #region メソッド
        /// <summary>
        /// プリサーチの条件の取得処理
        /// </summary>
        public IoModuleResult GetPreFilterParam(out PDALibPreFilterList pdaPreFilterList)
        {
            // The pre-filter list is handed out without a Clone call, unlike the search
            // parameters.
            pdaPreFilterList = _pdaLibSearchParamSerializer.PDALibPreFilterList;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// プリサーチの条件の設定処理
        /// </summary>
        /// <param name="pdaPreFilterList">プリサーチの条件</param>
        public IoModuleResult SetPreFilterParam(PDALibPreFilterList pdaPreFilterList)
        {
            // Stored on the same serializer as the 3D-LIB search conditions, so both are saved
            // through one stream.
            _pdaLibSearchParamSerializer.PDALibPreFilterList = pdaPreFilterList;
            return IoModuleResult.S_OK;
        }
        #endregion
        #endregion

        #region 3Dクロマトグラム情報
        #region メンバー変数
        private PDAMultiCRTable PDAMultiCRTable
        {
            // Reads go through ParamProc's serializer, while the initializer and the ...ToDataFile
            // methods use this object's own _pdaMultiCRTableSerializer field.
            get { return ParamProc._pdaMultiCRTableSerializer.PDAMultiCRTable; }
            // The setter stores a clone. The getter returns the stored table itself, so writes to
            // its Table entries change the stored table directly.
            set { ParamProc._pdaMultiCRTableSerializer.PDAMultiCRTable = value.Clone(); }
        }

        /// <summary>
        /// 補正条件（D598対応）
        /// </summary>
        private PDARefWaveParam PDARefWaveParam
        {
            // Same pattern as PDAMultiCRTable: a clone is stored on set, and the stored object
            // itself is returned on get.
            get { return ParamProc._pdaMultiCRTableSerializer.PDARefWaveParam; }
            set { ParamProc._pdaMultiCRTableSerializer.PDARefWaveParam = value.Clone(); }
        }
        #endregion

        #region メソッド
        private void InitializePDAMultiCRTableSerializer()
        {
            // Registers the serializer for the STMN_PDAMULTICHRMTTABLE stream, which holds both
            // the multi-chromatogram table and the correction parameter.
            _pdaMultiCRTableSerializer = new PDAMultiCRTableSerializer(this, STMN_PDAMULTICHRMTTABLE);
            this.RegisterStreamSerializer(_pdaMultiCRTableSerializer);
        }
        internal int GetDisplayChromatogramCount()
        {
            var number = 0;
            if (PDAMultiCRTable == null)
            {
                // A missing table is logged and counted as zero displayed chromatograms.
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return number;
            }

            number = PDAMultiCRTable.GetDisplayChromatogramCount();

            return number;
        }

        /// <summary>
        /// 補正条件取得処理（D598対応）
        /// </summary>
        /// <param name="pdaRefWaveParam">補正パラメータ</param>
        public IoModuleResult GetRefWaveParam(out PDARefWaveParam pdaRefWaveParam)
        {
            var ret = IoModuleResult.S_OK;
            pdaRefWaveParam = null;

            // A missing stored parameter fails with E_FAIL and leaves the out value null.
            if (PDARefWaveParam == null)
            {
                IoModuleLogger.Error("[Fail]:PDARefWaveParam is null.");
                return IoModuleResult.E_FAIL;
            }

            // A clone is returned, so callers cannot change the stored correction directly.
            pdaRefWaveParam = PDARefWaveParam.Clone();

            return ret;
        }

        /// <summary>
        /// 補正条件設定処理（D598対応）
        /// </summary>
        /// <param name="pdaRefWaveParam">補正パラメータ</param>
        public IoModuleResult SetRefWaveParam(PDARefWaveParam pdaRefWaveParam)
        {
            var ret = IoModuleResult.S_OK;

            // A null argument is rejected before the stored parameter is checked.
            if (pdaRefWaveParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (PDARefWaveParam == null)
            {
                IoModuleLogger.Error("[Fail]:PDARefWaveParam is null.");
                return IoModuleResult.E_FAIL;
            }


            // 全チャンネルのピークテーブルを補正条件の設定前にクリアする
            for (var idx = 0;
                idx < PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX;
                idx++)
            {
                // Table slot 0 maps to channel number PDA_DTPROC_MCRTABLE_MAX, and slot k to
                // channel k. Channels that do not exist come back null and are skipped by ?.
                // below.
                var tempChannelNumber = idx == 0 ? PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX : idx;
                var channel = GetDetectorChannel(this.PDADetectorNumber, tempChannelNumber);
                channel?.ClearPeakTableContents();
            }

            // PDA補正条件を設定
            PDARefWaveParam = pdaRefWaveParam.Clone();

            return ret;
        }

        internal void SetRefWaveParamToDataFile(PDARefWaveParam pdaRefWaveParam)
        {
            // The serializer is loaded first, then only the correction parameter is replaced. No
            // peak tables are cleared here, unlike in SetRefWaveParam.
            _pdaMultiCRTableSerializer.Load(true);
            _pdaMultiCRTableSerializer.PDARefWaveParam= pdaRefWaveParam;
        }

        public IoModuleResult GetWholeMultiCRTable(out PDAMultiCRTable pdaMultiCRTable)
        {
            var ret = IoModuleResult.S_OK;

            pdaMultiCRTable = null;

            // A clone of the whole table is returned; when it is missing, the out value stays null
            // and E_FAIL is reported.
            if (PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return IoModuleResult.E_FAIL;
            }

            // 全てのテーブルが
            pdaMultiCRTable = PDAMultiCRTable.Clone();

            return ret;
        }

        // クロマトグラム情報を一括で設定する
        public IoModuleResult SetWholeMultiCRTable(PDAMultiCRTable pdaMultiCRTable)
        {
            var ret = IoModuleResult.S_OK;

            if (pdaMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:Set PDAMultiCRTable parameter is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            // Exactly PDA_DTPROC_MCRTABLE_MAX entries are required, so the comparison loop below
            // can index both tables by the same slot.
            if (pdaMultiCRTable.Table.Count != PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX)
            {
                IoModuleLogger.Error("[Fail]:The number of tables to set is not PDA_DTPROC_MCRTABLE_MAX.");
                return IoModuleResult.E_INVALIDARG;
            }

            // E_NOTLOADDATA here, compared with E_FAIL in the getter, marks a stored table that is
            // absent.
            if (PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return IoModuleResult.E_NOTLOADDATA;
            }

            // --比較結果に応じてピークテーブルをクリアする
            var isChanged = false;
            for (var idx = 0;
                idx < PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX;
                idx++)
            {
                // A true result from Compare is treated as a difference. Only the channel behind
                // that slot is cleared, using the same slot-to-channel mapping as in
                // SetRefWaveParam.
                if (PDAMultiCRTable.Table[idx].Compare(pdaMultiCRTable.Table[idx]))
                {
                    isChanged = true;
                    var tempChannelNumber = idx == 0 ? PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX : idx;
                    var channel = GetDetectorChannel(this.PDADetectorNumber, tempChannelNumber);
                    channel?.ClearPeakTableContents();
                }
            }

            // 修正条件クリアで不要にクロマチャートが呼ばれないよう、クリアの時にフラグを更新する。
            if (isChanged)
            {
                // The stored table is replaced only when at least one slot differs. An identical
                // table leaves the stored object in place, and the setter stores a clone.
                PDAMultiCRTable = pdaMultiCRTable.Clone();
            }

            return ret;
        }

        internal void SetMultiCRTableToDataFile(PDAMultiCRTable pdaMultiCRTable)
        {
            _pdaMultiCRTableSerializer.Load(true);
            // Loads the serializer, then overwrites its multi-chromatogram table with a clone,
            // without comparing or clearing peak tables.
            _pdaMultiCRTableSerializer.PDAMultiCRTable = pdaMultiCRTable.Clone();
        }

        internal void GetMultiCRTableData(int ChromatogramNumber,out PDAMultiCRTableData pdaMultiCRTableData)
        {
            pdaMultiCRTableData = null;

            if (PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return;
            }

            var dispCount = 0;

            // ChromatogramNumber counts only displayed entries, starting at 1. For example, if
            // slots 0, 3 and 5 have a nonzero DispFlag, number 2 returns a clone of slot 3.
            for (var idx = 0; idx < PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX; idx++)
            {
                if (PDAMultiCRTable.Table[idx].DispFlag != 0)
                {
                    ++dispCount;
                    // If fewer entries are displayed than requested, the loop ends with the out
                    // value still null.
                    if (dispCount == ChromatogramNumber)
                    {
                        pdaMultiCRTableData = PDAMultiCRTable.Table[idx].Clone();
                        return;
                    }
                }
            }
        }

        internal void GetMultiCRTableDatabyChannelNumber(short ChannelNumber, out PDAMultiCRTableData pdaMultiCRTableData)
        {
            pdaMultiCRTableData = null;

            if (PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return;
            }

            // Here ChannelNumber indexes the table slot directly, from 0 to
            // PDA_DTPROC_MCRTABLE_MAX minus one, without the slot-0 channel mapping; out-of-range
            // values yield null.
            if (0 <= ChannelNumber && ChannelNumber < PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX)
            {
                pdaMultiCRTableData = PDAMultiCRTable.Table[ChannelNumber].Clone();
            }
        }

        internal List<short> GetMultiChromChannel(PDAMultiCRTable.GetMultiChromatoChannelMode mode)
        {
            if (PDAMultiCRTable == null)
            {
                // A missing table yields an empty list rather than null, so callers can loop over
                // the result without a null check.
                return new List<short>();
            }
            return PDAMultiCRTable.GetMultiChromChannel(mode);
        }

        internal IoModuleResult SetMultiCRTable(short nID, PDAMultiCRTableData pMultiChromList, bool bNoModified)
        {
            var ret = IoModuleResult.S_OK;

            // The ID is checked against the table size before the table itself is checked for
            // null, because CheckMCRTableID only uses the constant.
            if (!CheckMCRTableID(nID))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (pMultiChromList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return IoModuleResult.E_FAIL;
            }

            // --比較結果に応じてピークテーブルをクリアする
            var channelNumber = nID == 0 ? PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX : nID;
            // CheckMCRTableID accepts nID below PDA_DTPROC_MCRTABLE_MAX, the number of entries
            // the table holds.
            if (PDAMultiCRTable.Table[nID].Compare(pMultiChromList))
            {
                // Only the channel behind this one slot is cleared, and only when Compare reports
                // a difference.
                var channel = GetDetectorChannel(this.PDADetectorNumber, channelNumber);
                channel?.ClearPeakTableContents();
            }

            // 修正条件クリアで不要にクロマチャートが呼ばれないよう、クリアの時にフラグを更新する。
            if (bNoModified)
            {
                /* 新規追加されたTableに初期化データを入れないようにするため、直接代入する。*/
                PDAMultiCRTable.Table[nID] = pMultiChromList.Clone();
            }
            else
            {
                // The clone, edit and assign steps go through the property setter, so the stored
                // table is replaced by a fresh copy instead of being edited in place.
                var newParam = PDAMultiCRTable.Clone();
                newParam.Table[nID] = pMultiChromList.Clone();
                PDAMultiCRTable = newParam;
            }

            return ret;
        }

        private bool CheckMCRTableID(short nID)
        {
            // The check uses only the static constant, so it works even when no table is loaded.
            var ret = true;
            // Accepts 0 up to but not including PDA_DTPROC_MCRTABLE_MAX.
            if ((nID >= PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX) || (nID < 0))
            {
                ret = false;
            }

            return ret;
        }
       
        #region ドリフトチェック波長表示フラグ取得
        /// <summary>
        /// 選択中ウインドウのドリフトチェック用の波長パラメータを表示させるか
        /// </summary>
        internal IoModuleResult GetCheckShowFlagForMultiCRTable(short nID, out bool bShow)
        {
            var ret = IoModuleResult.S_OK;
            bShow = false;

            // The same slot range as SetMultiCRTable applies, and here nID indexes the slot
            // directly.
            if (!CheckMCRTableID(nID))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (PDAMultiCRTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDAMultiCRTable is null.");
                return IoModuleResult.E_NOTLOADDATA;
            }

            // Any nonzero DispFlag counts as shown.
            bShow = Convert.ToBoolean(PDAMultiCRTable.Table[nID].DispFlag);

            return ret;
        }
        #endregion
        #endregion
        #endregion
    }
}
