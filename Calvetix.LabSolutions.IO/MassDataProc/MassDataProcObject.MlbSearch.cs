/*
 * Computes area and height percentages for one m/z transition's peak table, and runs MLB library
 * similarity searches whose chosen hit is stored on a compound's quantitative result. A search
 * first loads the search parameters and checks that at least one library file is set and exists.
 * It then expands the input spectrum into one or more normalized precursor spectra, adjusts
 * collision energy and retention time, and calls the MassMlbLibrary instance cached in
 * _massMlbLibrary. The compound-level entry points load the result table, clear the old similarity
 * result, store a hit list and then call SelectMlbHitTargetNo with hit 1 to copy that hit's
 * similarity, RT and compound name onto the result. Parameter reads and writes mostly go through
 * LoadMlbSearchParam, which reads ParamProc's parameter stream unless asked for this object's own
 * copy, and skips the read when the object's IsLoading() is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        #region Area % Calculator

        /// <summary>
        /// Recomputes AreaPct and HeightPct for every peak list whose start mass, end mass,
        /// segment, event and channel all equal mzTran's, then hands each list back through
        /// SetPeakData under the same keys.
        /// </summary>
        internal IoModuleResult CalcAreaPercent(MzTransition mzTran)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // The MC peak table must be loaded before the local list can be read; a load failure
            // is returned unchanged and no peak is touched.
            result = LoadMcPeakTbl();
            if (Tool.Failed(result))
            {
                return result;
            }

            double totalArea = 0;
            double totalHeight = 0;

            List<MassPeakTblLocal> localList;
            result = _peakMCTableObject.GetPeakTblLocalList(out localList);
            // If the local list cannot be read, that failure code is returned. If no entry matches
            // the transition, the result stays S_OK and nothing is written.
            if (Tool.Succeeded(result))
            {
                for (int i = 0; i < localList.Count; ++i)
                {
                    MassPeakTblLocal local = localList[i];
                    // The five keys are compared with ==, so the transition must carry exactly the
                    // values stored in the table entry.
                    if (mzTran.StartMass == local.StartMass &&
                        mzTran.EndMass == local.EndMass &&
                        mzTran.Segment == local.Segment &&
                        mzTran.Event == local.Event &&
                        mzTran.Channel == local.Channel)
                    {
                        List<MassPeakTable> peakList = local.PeakList;
                        if (peakList != null && peakList.Count > 0)
                        {
                            List<MassPeakTable> newPeakList = new List<MassPeakTable>();
                            MassPeakTable peak = null;
                            // First pass: sums only the peaks whose PeakFlag has bit 0x2000 clear.
                            // For example, areas 300 and 100 unflagged plus 50 flagged give
                            // totalArea 400, and later AreaPct 75, 25 and 0.
                            for (int j = 0; j < peakList.Count; ++j)
                            {
                                peak = peakList[j];
                                if ((0x2000u & peak.PeakFlag) == 0)
                                {
                                    totalArea += peak.Area;
                                    totalHeight += peak.Height;
                                }
                            }
                            for (int j = 0; j < peakList.Count; ++j)
                            {
                                peak = peakList[j];
                                if ((0x2000u & peak.PeakFlag) == 0)
                                {
                                    // This guard keeps the division from running on a zero total,
                                    // for example when every peak is flagged; the percentage is
                                    // then 0.
                                    if (totalArea > 0.0)
                                    {
                                        peak.AreaPct = ((peak.Area / totalArea) * 100.0);
                                    }
                                    else
                                    {
                                        peak.AreaPct = 0.0;
                                    }

                                    if (totalHeight > 0.0)
                                    {
                                        peak.HeightPct = ((peak.Height / totalHeight) * 100.0);
                                    }
                                    else
                                    {
                                        peak.HeightPct = 0.0;
                                    }
                                }
                                else
                                {
                                    // Flagged peaks get zero percentages rather than keeping stale
                                    // values, so the written list has no leftovers from an earlier
                                    // calculation.
                                    peak.AreaPct = 0.0;
                                    peak.HeightPct = 0.0;
                                }
                                // Every peak is appended, flagged or not, so newPeakList keeps the
                                // same length and order as peakList.
                                newPeakList.Add(peak);
                            }
                            // newPeakList holds the same peak objects as peakList, with
                            // percentages already set; this call stores the list under the
                            // transition's masses (both plain and raw), segment, event and
                            // channel, with the last three arguments passed as zero.
                            _peakMCTableObject.SetPeakData(
                                newPeakList,
                                mzTran.StartMass,
                                mzTran.StartMassRaw,
                                mzTran.EndMass,
                                mzTran.EndMassRaw,
                                mzTran.Segment,
                                mzTran.Event,
                                mzTran.Channel,
                                0,
                                0,
                                0
                                );
                        }
                    }
                }
            }
            return result;
        }
        #endregion // Area % Calculator

        #region Mlb Library
        /// <summary>
        /// MLBライブラリ検索オブジェクトを取得する。
        /// </summary>
        /// <returns></returns>
        private MassMlbLibrary GetMlbLibrary()
        {
            // Creates the library object on first use and reuses it afterwards. After MlbDispose
            // clears the field, the next call creates a fresh one.
            if (null == _massMlbLibrary)
            {
                _massMlbLibrary = new MassMlbLibrary();
            }
            return _massMlbLibrary;
        }

        /// <summary>
        /// Disposes the cached library and nulls the field, so calling it twice is harmless.
        /// </summary>
        private void MlbDispose()
        {
            if (null != _massMlbLibrary)
            {
                _massMlbLibrary.Dispose();
                _massMlbLibrary = null;
            }
        }

        /// <summary>
        /// 指定したMassSpectrumObjectと、
        /// ファイルに登録されているMLBライブラリの全データとの
        /// 類似度検索結果を取得する。
        /// </summary>
        /// <param name="mlbHitList">
        /// [OUT]検索結果リスト、もしくはNULL
        /// </param>
        /// <param name="massRawData">
        /// [IN]登録先MassRawDataObjectインスタンスポインタ
        /// </param>
        /// <param name="massSpec">
        /// [IN]検索対象のMassSpectrumObject
        /// </param>
        /// <param name="bProfile">
        /// [IN]プロファイルスペクトルかどうか
        /// true :  プロファイルスペクトル
        /// false : センタロイドスペクトル
        /// </param>
        /// <param name="isHitListOnly">
        /// [IN]true : スペクトル情報を取得しない
        /// </param>
        /// <returns></returns>
        internal IoModuleResult MlbSimilaritySearch(
            out List<MassMlbSIList> mlbHitList,
            MassRawDataObject massRawData,
            MassSpectrumObject massSpec,
            bool bProfile = true,
            bool isHitListOnly = false)
        {
            // The out list is null on every early return, so callers must check ret before using
            // it.
            mlbHitList = null;

            if (null == massSpec)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // (仕様書 引数入力1)
            MassMlbLibrary mlbSearch = GetMlbLibrary();
            if (null == mlbSearch)
            {
                return IoModuleResult.E_FAIL;
            }

            // (仕様書 MlbParam)
            IoModuleResult ret;
            MassMlbParam param;
            // Any failure to read the parameters is reported as E_FAIL rather than the underlying
            // code. The call also loads ParamProc's parameter object, which GetMlbFileList below
            // reads directly.
            ret = GetMlbParam(out param);
            if (Tool.Failed(ret))
            {
                return IoModuleResult.E_FAIL;
            }

            // (仕様書 Mlb検索)
            if (!param.IsUseMlb)
            {
                return IoModuleResult.COMMON_E_NOTUSEMLBLIBRARY;
            }
            // When SamePrecursor is nonzero and the spectrum has a positive quadrupole
            // transmission width, the precursor m/z must already be center-corrected; otherwise
            // the search is refused.
            if (0 != param.SamePrecursor && 0 < massSpec.QTransmissionWidthMz)
            {
                // 四重極プレフィルタ設定あり
                if (!massSpec.IsCenterPrecursorMz)
                {
                    // センタ補正未完
                    return IoModuleResult.COMMON_E_NOTCENTER_PRECURSORFILTER_NOTAVAILABLE;
                }
            }

            // MLBライブラリファイルリストを取得する。
            List<MassMlbFile> lib;
            // Reads the file list straight from ParamProc's parameter object. It relies on
            // GetMlbParam above having loaded it.
            this.ParamProc._mlbParamObj.GetMlbFileList(out lib);

            // ファイルが指定されているかを確認する
            bool allfileEmpty = true;
            // Entries with an empty path are skipped. The first non-empty path that File.Exists
            // rejects (a null path is also rejected) aborts the search. Example: entries "",
            // "x.mlb" (missing) give COMMON_E_NOTEXISTSMLBFILE.
            foreach (MassMlbFile file in lib)
            {
                if (file.FilePath != "")
                {
                    allfileEmpty = false;

                    if (!File.Exists(file.FilePath))
                    {
                        return IoModuleResult.COMMON_E_NOTEXISTSMLBFILE;
                    }
                }
            }

            // Also true when the list itself is empty, so no library at all yields
            // COMMON_E_NOASSIGNMLBFILE.
            if (allfileEmpty)
            {
                // 1つもライブラリが指定されていない
                return IoModuleResult.COMMON_E_NOASSIGNMLBFILE;
            }


            // This instance is replaced by the out argument of the next call.
            List<MassSpectrumObject> precursorAryMsSpec = new List<MassSpectrumObject>();

            // (仕様書 Preから全てを取る)
            ret = GetPrecursorAryMsSpec(out precursorAryMsSpec, massRawData, massSpec, bProfile);
            // If the spectrum cannot be expanded into precursor spectra, that code is returned and
            // mlbHitList stays null.
            if (Tool.Succeeded(ret))
            {
                // (仕様書 CE)
                if (true == param.IsSameCollisionEnergy)
                {
                    // MRM, PIS, NLS, Productの場合CEが必須
                    MassParametersObject paramProc = (MassParametersObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
                    foreach (MassSpectrumObject spec in precursorAryMsSpec)
                    {
                        // raw file中のCEの単位がeV/1000になっていることの考慮
                        if ((AcqModes.PrecursorIonScan == spec.AnalysisMode)
                            || (AcqModes.NeutralLosScan == spec.AnalysisMode)
                            || (AcqModes.ProductIonScan == spec.AnalysisMode)
                            || (AcqModes.MRM == spec.AnalysisMode))
                        {
                            // The parameter object holds CE in units of eV/1000, so a stored 25000
                            // becomes 25. Start and end CE are set to the same value, giving a
                            // single-energy range.
                            spec.CollisionEnergy = paramProc.GetCollisionEnergy(spec.SegmentNo, spec.EventNo, 0);
                            spec.CollisionEnergy = spec.CollisionEnergy / 1000;
                            spec.StartCE = spec.CollisionEnergy;
                            spec.EndCE = spec.CollisionEnergy;
                        }
                        else // MS ScanとSIM Scanの場合はパラメータファイルからCEを引けないため、全て0にする
                        {
                            // MS scan and SIM scan modes have no CE in the parameter file, so
                            // every CE field is zeroed.
                            spec.CollisionEnergy = 0;
                            spec.StartCE = 0;
                            spec.EndCE = 0;
                        }
                    }
                }

                // Mergedスペクトルの場合RTはトップのRTを使用する
                if (true == param.IsRetentionTimeRangeMlb)
                {
                    foreach (MassSpectrumObject spec in precursorAryMsSpec)
                    {
                        if (true == spec.IsMergedSpectrum)
                        {
                            // A merged spectrum takes the top RT of its first merged entry, so
                            // MergedInfoList must hold at least one element here.
                            spec.RetentionTime = spec.MergedInfoList[0].RawSpc.TopRetentionTime;
                        }
                    }
                }

                // (仕様書 類似度検索実行)
                ret = mlbSearch.SimilaritySearch(
                    out mlbHitList,
                    param,
                    lib,
                    precursorAryMsSpec
                    );

                // (仕様書 スペクトル情報取得)
                if (Tool.Succeeded(ret) && !isHitListOnly)
                {
                    // Spectrum tables are fetched only after a successful search and only when the
                    // caller wants more than the hit list. Otherwise the search result code is
                    // returned as is.
                    ret = mlbSearch.GetSpectrumTable(
                        mlbHitList,
                        lib);
                }
            }

            return ret;

        }

        /// <summary>
        /// Returns true only when the compound's target peak was acquired in MRM mode and some
        /// event in the same segment is a product ion scan whose parent is that peak's event. Any
        /// lookup failure returns false.
        /// </summary>
        private bool IsMlbSearchWithIdentify(short compoundId)
        {
            // (仕様書 ターゲットピーク取得)
            MassPeakTable massPeak;
            if (Tool.Failed(GetTargetIdentifiedResultRef(
                out massPeak,
                compoundId,
                true)))
            {
                return false;
            }

            // (仕様書 CEの取得)
            MassParametersObject paramObj = null;
            paramObj = (MassParametersObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            if (null == paramObj)
            {
                return false;
            }
            bool result = false;
            if (AcqModes.MRM == paramObj.GetAcqMode(massPeak.Segment, massPeak.EventNo))
            {
                // Events are numbered from 1 up to GetMaxEvents inclusive, and each event's
                // segment is looked up so that only events in the peak's segment can match.
                short eventCount = (short)paramObj.GetMaxEvents();
                for (short i = 1; i <= eventCount; ++i)
                {
                    short segment = paramObj.GetSegmentNo(i);
                    short parentEvent = paramObj.GetParentEventNo(segment, i);

                    if (massPeak.Segment == segment && massPeak.EventNo == parentEvent && AcqModes.ProductIonScan == paramObj.GetAcqMode(segment, i))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 指定した定量結果パラメータと、
        /// ファイルに登録されているMLBライブラリの全データとの
        /// 類似度検索結果を取得し、
        /// ファイルに保存する。
        /// </summary>
        /// <param name="compId">[IN]定量結果パラメータのID</param>
        /// <param name="massRawData">
        /// [IN]登録先MassRawDataObjectインスタンスポインタ
        /// </param>
        /// <param name="bProfile">
        /// [IN]プロファイルスペクトルかどうか
        /// true :  プロファイルスペクトル
        /// false : センタロイドスペクトル
        /// </param>
        /// <returns></returns>
        internal IoModuleResult MlbSimilaritySearchByCompoundID(
            MassRawDataObject massRawData,
            short compId,
            bool bProfile = true)
        {
            // 解析結果読み込み
            IoModuleResult ret = LoadQurTable();

            // Order of steps: load the result table, validate compId, require identification,
            // clear the old MLB result, fetch a spectrum, search, then select hit 1. A failure
            // after the clear leaves the result cleared and marked modified.
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // 定量結果パラメータ取得
            if (compId < 1 || _compoundResultObj.Count < compId)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // compId is 1-based and must lie between 1 and the result count.
            MassCompoundResults qur = _compoundResultObj.GetQurListForCompRef(compId);

            // Bit 0x0001 of IdError must be set; otherwise the compound is reported as
            // QUANTI_E_NOIDENTIFIED and nothing is changed.
            if ((qur.IdError & 0x0001) == 0)
            {
                return IoModuleResult.QUANTI_E_NOIDENTIFIED;
            }
            qur.ClearMlbSimilarityResult();
            _compoundResultObj.SetModifiedFlag();

            MassSpectrumMng specMng = new MassSpectrumMng(_fileObj);
            MassSpectrumObject massSpec;

            // スペクトル取得
            ret = specMng.GetMSSpectrumDependentbyCompoundID(
                out massSpec, compId, bProfile);

            // When the dependent spectrum is not a merged one, the spectrum is taken from the
            // quantitative result instead.
            if (IoModuleResult.COMMON_E_NOTMERGEDSPECTRUM == ret)
            {
                ret = specMng.GetMSSpectrumQuantResultByCompoundID(
                    out massSpec, compId, bProfile);
            }
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // 定量結果に全イオンスペクトルがない、
            // あるいはマルチベクタ等でMS1データが1個も無い場合は処理終了
            if (IoModuleResult.S_FALSE == ret || null == massSpec)
            {
                // S_FALSE or a null spectrum means there is nothing to search. The result has
                // already been cleared at this point.
                return IoModuleResult.S_FALSE;
            }

            // Mergedスペクトルの場合、マージ情報を定量結果に設定する
            if (true == massSpec.IsMergedSpectrum)
            {
                // Clones are appended so the result does not share merge entries with the spectrum
                // object.
                foreach (MassMergedSpecObject mergedObj in massSpec.MergedInfoList)
                {
                    qur.MergedInfoList.Add(mergedObj.Clone());
                }
            }

            // 類似度検索
            List<MassMlbSIList> hitList;
            // isHitListOnly is true, so spectrum tables are not read for every hit.
            // SelectMlbHitTargetNo reads only the chosen hit's table.
            ret = MlbSimilaritySearch(
                out hitList,
                massRawData,
                massSpec,
                bProfile,
                true);

            // 検索結果設定
            if (Tool.Succeeded(ret) && null != qur && null != hitList)
            {
                // The search's own list is stored without copying. SetMlbHitList clones instead,
                // because its list comes from the caller.
                qur.MlbHitList = hitList;
                if (0 < hitList.Count)
                {
                    string mlbFilePath;
                    // Hit 1 becomes the target, and that call's code becomes this method's return
                    // value.
                    ret = SelectMlbHitTargetNo(
                        out mlbFilePath,
                        1,
                        compId);
                }
                else
                {
                    // An empty hit list still counts as success, with the similarity index, RT and
                    // target number all zeroed.
                    qur.MlbSimilarityIndex = 0;
                    qur.MlbRetentionTime = 0;
                    qur.MlbTargetHitNo = 0;
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定した定量結果パラメータに対して、
        /// 指定したMLBライブラリ類似度検索結果を登録する。
        /// </summary>
        /// <param name="mlbHitList">
        /// [IN]外部より指定するMLBライブラリ類似度検索結果
        /// </param>
        /// <param name="compId">
        /// [IN]登録先Compound ID
        /// </param>
        /// <returns></returns>
        internal IoModuleResult SetMlbHitList(
            List<MassMlbSIList> mlbHitList,
            short compId)
        {
            // 解析結果読み込み
            IoModuleResult ret = LoadQurTable();

            // Runs the same load, range and identification checks as
            // MlbSimilaritySearchByCompoundID before replacing the stored hits with the caller's
            // list.
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // 定量結果パラメータ取得
            if (compId < 1 || _compoundResultObj.Count < compId)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            MassCompoundResults qur = _compoundResultObj.GetQurListForCompRef(compId);

            if ((qur.IdError & 0x0001) == 0)
            {
                return IoModuleResult.QUANTI_E_NOIDENTIFIED;
            }
            qur.ClearMlbSimilarityResult();
            _compoundResultObj.SetModifiedFlag();

            // 外部より指定されたMLBライブラリ類似度検索結果設定
            if (null != mlbHitList)
            {
                // Each hit is cloned, so later edits by the caller do not reach the stored result.
                qur.MlbHitList = new List<MassMlbSIList>();
                foreach (MassMlbSIList hit in mlbHitList)
                {
                    qur.MlbHitList.Add(hit.Clone());
                }

                if (0 < mlbHitList.Count)
                {
                    string mlbFilePath;
                    // Selecting hit 1 fills the similarity index, RT and compound name from the
                    // first hit's spectrum table.
                    ret = SelectMlbHitTargetNo(
                        out mlbFilePath,
                        1,
                        compId);
                }
                else
                {
                    qur.MlbSimilarityIndex = 0;
                    qur.MlbRetentionTime = 0;
                    qur.MlbTargetHitNo = 0;
                }
            }

            // When mlbHitList is null, the result stays cleared and S_OK from LoadQurTable is
            // returned.
            return ret;
        }

        /// <summary>
        /// 指定した定量結果パラメータにおいて、
        /// 指定したMLBライブラリ類似度検索結果のいずれか1つを
        /// 照合結果MS/MSスペクトルとするように登録する。
        /// </summary>
        /// <param name="mlbFilePath">
        /// [OUT]類似度検索結果取得に失敗した場合の、
        /// MLBライブラリファイルのパス
        /// </param>
        /// <param name="targetHitNo">
        /// [IN]選択するMLB類似度検索結果の通し番号(1～25)
        /// </param>
        /// <param name="compId">[IN]登録先Compound ID</param>
        /// <returns></returns>
        internal IoModuleResult SelectMlbHitTargetNo(
            out string mlbFilePath,
            short targetHitNo,
            short compId)
        {
            // 引数チェック
            mlbFilePath = null;
            // Hit numbers are 1-based and limited to 1 through 25. Any other value is rejected
            // before anything is loaded.
            if (targetHitNo < 1 || targetHitNo > 25)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // The compound table is loaded only to check compId against its count. If that load
            // fails, the range check is skipped and the failure is returned at the next Failed
            // check.
            IoModuleResult ret;
            // Com情報を取得
            ret = LoadComptblParam(false, true, 0);
            if (Tool.Succeeded(ret))
            {
                short count = this.ParamProc._compoundTableObj.GetCompTblCount();
                if (compId <= 0 || count < compId)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }

            // 解析結果読み込み
            if (Tool.Succeeded(ret))
            {
                // The result table is read only when the compound table step succeeded.
                ret = LoadQurTable();
            }

            MassCompoundResults qur = null;
            if (Tool.Succeeded(ret))
            {
                // 定量結果取得
                qur = _compoundResultObj.GetQurListForCompRef(compId);
                if (null == qur)
                {
                    ret = IoModuleResult.E_FAIL;
                }
            }
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // MLBファイル取得
            MassMlbLibrary mlbSearch = GetMlbLibrary();
            if (null == mlbSearch)
            {
                return IoModuleResult.E_FAIL;
            }

            // MLB類似度検索結果選択
            if (Tool.Succeeded(ret))
            {
                MassMlbSIList hit = null;
                // A number past the end of the stored hits (for example 5 when there are 3)
                // returns COMMON_E_NOTOPENLIBFILE without changing the result.
                if (targetHitNo <= qur.MlbHitList.Count)
                {
                    hit = qur.MlbHitList[targetHitNo - 1];
                    // MLBライブラリファイル取得
                    List<MassMlbFile> mlbFileList = new List<MassMlbFile>();
                    // Hit.LibNo is used below as a 1-based index into this list, so the list order
                    // must match the one used during the search.
                    ret = GetMlbFileList(out mlbFileList);
                    if (Tool.Succeeded(ret))
                    {
                        // スペクトル情報取得
                        List<MassMlbSIList> hitList = new List<MassMlbSIList>();
                        hitList.Add(hit);
                        // Only the chosen hit's spectrum table is read. The hit is the same object
                        // held in qur.MlbHitList, so the table that is filled stays attached to
                        // the stored hit.
                        ret = mlbSearch.GetSpectrumTable(
                                hitList,
                                mlbFileList);
                        if (Tool.Succeeded(ret))
                        {
                            // On success the similarity index, RT, compound name and hit number
                            // are copied from the hit onto the result.
                            qur.MlbSimilarityIndex = hit.Similarity;
                            qur.MlbRetentionTime = hit.SpectrumTable.RT;
                            qur.MlbCompoundName = hit.SpectrumTable.CompName;
                            qur.MlbTargetHitNo = targetHitNo;
                        }
                        else
                        {
                            // On failure the library file's path is passed back for reporting.
                            // MlbTargetHitNo becomes -1, which marks a failed selection as
                            // distinct from the 0 used for an empty hit list.
                            ret = IoModuleResult.COMMON_E_NOTOPENLIBFILE;
                            mlbFilePath = mlbFileList[hit.LibNo - 1].FilePath;
                            qur.MlbSimilarityIndex = 0;
                            qur.MlbRetentionTime = 0;
                            qur.MlbCompoundName = "";
                            qur.MlbTargetHitNo = -1;
                            hit.SpectrumTable = null;
                        }
                    }
                    // The result is marked modified whenever an existing hit was processed,
                    // whether its spectrum read succeeded or not.
                    _compoundResultObj.SetModifiedFlag();
                }
                else
                {
                    // 指定された検索結果が存在しない場合
                    ret = IoModuleResult.COMMON_E_NOTOPENLIBFILE;
                }
            }

            return ret;
        }

        private IoModuleResult GetPrecursorAryMsSpec(
            out List<MassSpectrumObject> massSpecList,
            MassRawDataObject massRawData,
            Generic.MassSpectrumObject massSpec,
            bool bProfile)
        {
            // Produces the spectra to search, in one of three ways. A merged spectrum is
            // normalized in place and a clone is added. Averaged scans are grouped by parent scan:
            // one group normalizes the input in place and adds a clone, several groups rebuild one
            // normalized average per group. Any other spectrum is cloned and only the clone is
            // normalized.
            massSpecList = null;
            if (null == massRawData || null == massSpec)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult ret = IoModuleResult.S_OK;

            massSpecList = new List<MassSpectrumObject>();
            if (massSpec.IsMergedSpectrum)
            {
                massSpec.Normalize(MassMlbLibrary.MLB_INTENSITY_NORM);


                // massSpecListに複製を追加する。
                massSpecList.Add(massSpec.Clone());
            }

            else if (massSpec.AveragedScanList.Count > 0)
            {
                // The averaged scan numbers are copied to an array because GetParentScanList takes
                // an array.
                uint[] spcAryForAvgScan = new uint[massSpec.AveragedScanList.Count];
                massSpec.AveragedScanList.CopyTo(spcAryForAvgScan);

                List<uint[]> Parents;
                ret = massRawData.GetParentScanList(out Parents, spcAryForAvgScan);
                // A single parent group means the averaged spectrum already corresponds to one
                // precursor, so it is used directly.
                if (Tool.Succeeded(ret) && 1 == Parents.Count)
                {
                    // spctram周波数が同じなのでここでやる
                    massSpec.Normalize(MassMlbLibrary.MLB_INTENSITY_NORM);
                }

                if (Tool.Succeeded(ret) && 1 == Parents.Count)
                {
                    MassSpectrumObject msSpec1 = massSpec.Clone();

                    // 1本ANDなので追加する
                    if (Tool.Succeeded(ret))
                    {
                        massSpecList.Add(msSpec1);
                    }
                }
                else if (Tool.Succeeded(ret) && Parents.Count > 1)
                {
                    // Parents is stored newest first, so the index is reversed to emit oldest
                    // first. With 3 groups, i = 0 reads index 2 and i = 2 reads index 0.
                    for (int i = 0; i < Parents.Count; i++)
                    {
                        // Parentsは新->古の順番で格納されているので。
                        // ここで古->新の順番に出るようにindexがさかさまになるように指定する。
                        uint[] spcAryFortha = Parents[Parents.Count - 1 - i];
                        List<uint> spcAry = new List<uint>();
                        spcAry.AddRange(spcAryFortha);
                        List<int> eventIndex = new List<int>();
                        List<int> scanNumber = new List<int>();

                        MassSpectrumObject spec;
                        // Each group's scans are averaged again from raw data, so every precursor
                        // gets its own spectrum.
                        ret = massRawData.GetAveragedScanData(
                            out spec,
                            spcAry,
                            true,
                            eventIndex,
                            scanNumber,
                            bProfile);

                        // A group that yields no spectrum is skipped. The loop keeps going after a
                        // failed group, so the returned ret reflects the last group processed.
                        if (spec != null)
                        {
                            if (Tool.Succeeded(ret))
                            {
                                ret = spec.Normalize(MassMlbLibrary.MLB_INTENSITY_NORM);
                            }

                            if (Tool.Succeeded(ret))
                            {
                                massSpecList.Add(spec);
                            }
                        }

                    }
                }
            }

            else
            {
                // When GetParentScanList fails, or returns no groups, no branch adds a spectrum
                // and the list comes back empty with that code. In this branch ret is still S_OK,
                // so the clone is always added.
                MassSpectrumObject spec = massSpec.Clone();
                spec.Normalize(MassMlbLibrary.MLB_INTENSITY_NORM);

                if (Tool.Succeeded(ret))
                {
                    massSpecList.Add(spec);
                }
            }

            return ret;
        }

        #endregion // Mlb Library

        #region MlbParam wrapper

        /// <summary>
        /// MlbParameterが読み込み可能かどうか
        /// </summary>
        /// <returns></returns>
        internal bool IsReadableMlbParam()
        {
            // Opens the parameter stream from ParamProc. CloseStream is called whether or not the
            // open succeeded.
            bool result = false;

            IStream stream;
            if (Tool.Succeeded(this.ParamProc.GetStream(STMN_MLBSEARCHPARAM, out stream)))
            {
                result = this.ParamProc._mlbParamObj.IsReadable(stream);
            }
            this.ParamProc.CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        /// 引数のMassDataProcObjectから自分のMlbライブラリパラメータ情報にコピーする。
        /// </summary>
        /// <param name="fromObj">コピー元のMassDataProcObject</param>
        /// <returns></returns>
        internal IoModuleResult CopyMlbParam(MassDataProcObject fromObj)
        {
            // Both objects load their own copies (loadMine is true) before copying. The copy goes
            // into this object's _mlbParamObj, not into ParamProc's.
            IoModuleResult ret = this.LoadMlbSearchParam(true);
            if(Tool.Succeeded(ret))
            {
                ret = fromObj.LoadMlbSearchParam(true);
            }

            if (Tool.Succeeded(ret))
            {
                ret = _mlbParamObj.CopyFrom(fromObj._mlbParamObj);
                if (Tool.Succeeded(ret))
                {
                    _mlbParamObj.SetModifiedFlag();
                }
            }

            return ret;
        }

        /// <summary>
        /// MlbLibraryパラメータがコピー元のMdoと全く同じか比較する
        /// </summary>
        /// <param name="srcObj">コピー元のMassDataProcObject</param>
        /// <returns></returns>
        internal bool IsCompareMlbParam(MassDataProcObject srcObj)
        {
            // Returns false if either object's own parameters fail to load, so a load failure
            // reads as "different".
            bool result = false;

            IoModuleResult ret = this.LoadMlbSearchParam(true);
            if (Tool.Succeeded(ret))
            {
                ret = srcObj.LoadMlbSearchParam(true);
            }

            if (Tool.Succeeded(ret))
            {
                result = _mlbParamObj.Compare(srcObj._mlbParamObj);
            }

            return result;
        }

        /// <summary>
        /// 保持しているMBLSearchパラメータのDTOを渡す
        /// </summary>
        /// <param name="mlbParam"></param>
        /// <returns></returns>
        internal IoModuleResult GetMlbParameter(out MassMlbParam mlbParam)
        {
            // Thin wrapper: the parameters come from ParamProc's object after a lazy load.
            return GetMlbParam(out mlbParam);
        }

        /// <summary>
        /// 指定したMBLSearchパラメータを設定する
        /// </summary>
        /// <param name="mlbParam"></param>
        /// <returns></returns>
        internal IoModuleResult SetMlbParameter(MassMlbParam mlbParam)
        {
            return SetMlbParam(mlbParam);
        }

        /// <summary>
        /// MLBライブラリファイルリストを取得する
        /// </summary>
        /// <param name="mlbFileList"></param>
        /// <returns></returns>
        internal IoModuleResult GetMlbFileList(out List<MassMlbFile> mlbFileList)
        {
            // On failure an empty list is returned together with the failure code, so callers can
            // loop over it without a null check.
            mlbFileList = null;

            IoModuleResult ret = LoadMlbSearchParam();
            if (Tool.Succeeded(ret))
            {
                ParamProc._mlbParamObj.GetMlbFileList(out mlbFileList);
                return ret;
            }

            // 失敗した場合でも取り敢えずnewして返す。
            mlbFileList = new List<MassMlbFile>();
            
            return ret;  
        }

        internal IoModuleResult SetMlbFileList(List<MassMlbFile> mlbFileList)
        {
            // A null list is rejected. On success ParamProc's parameter object is marked modified
            // so it can be saved.
            if (null == mlbFileList)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadMlbSearchParam();
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._mlbParamObj.SetMlbFileList(mlbFileList);
                if (Tool.Succeeded(ret))
                {
                    ParamProc._mlbParamObj.SetModifiedFlag();
                }
            }

            return ret;
        }

        private IoModuleResult LoadMlbSearchParam(bool loadMine = false)
        {
            // loadMine picks this object's own parameter object and stream. The default uses
            // ParamProc's, which the search and wrapper methods read.
            MlbLibrarySearchParamObject obj = loadMine ? _mlbParamObj : this.ParamProc._mlbParamObj;

            IoModuleResult ret = IoModuleResult.S_OK;

            // When IsLoading() is already true, the stream is not read again, so repeated wrapper
            // calls cost nothing.
            if (obj.IsLoading())
            {
                    return IoModuleResult.S_OK;
            }

            MassDataProcObject proc = loadMine ? this : ParamProc;
            IStream stream;
            ret = proc.GetStream(STMN_MLBSEARCHPARAM, out stream);
            if (Tool.Succeeded(ret))
            {
                bool modified = false;
                // The loader can report that it changed the data while reading. Setting the
                // modified flag then makes a later save write the changed data.
                ret = obj.LoadMlbParam(stream, ref modified);

                if (Tool.Succeeded(ret)&modified)
                {
                    obj.SetModifiedFlag();
                }
            }
            // The stream is closed even when opening or loading failed.
            proc.CloseStream(stream);
            stream = null;

            return ret;
        }

        private IoModuleResult SaveMlbSearchParam()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Only this object's own parameter object is saved, and a save stream is opened only
            // when that object is modified; otherwise S_OK is returned.
            if (_mlbParamObj.IsModified)
            {
                IStream stream;
                ret = GetStreamSave(STMN_MLBSEARCHPARAM, out stream);
                if (Tool.Succeeded(ret))
                {
                    ret = _mlbParamObj.SaveMlbParam(stream);
                }
                CloseStream(stream);
                stream = null;
            }

            return ret;
        }

        private IoModuleResult GetMlbParam(out MassMlbParam mlbParam)
        {
            // On failure a new default MassMlbParam is returned with the failure code, so callers
            // receive a non-null object.
            mlbParam = null;

            IoModuleResult ret = LoadMlbSearchParam();
            if (Tool.Succeeded(ret))
            {
                ParamProc._mlbParamObj.GetMlbParam(out mlbParam);
                return ret;
            }

            // 失敗した場合でも取り敢えずnewして返す。
            mlbParam = new MassMlbParam();

            return ret;
        }

        /// <summary>
        /// MLBライブラリファイル設定を番号で取得 
        /// </summary>
        /// <param name="mlbFile"></param>
        /// <param name="mlbNo"></param>
        /// <returns></returns>
        private IoModuleResult GetMlbFile(out MassMlbFile mlbFile, short mlbNo)
        {
            // A fallback object is created only when loading fails. On success the result depends
            // entirely on GetMlbFile for mlbNo.
            mlbFile = null;

            IoModuleResult ret = LoadMlbSearchParam();
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._mlbParamObj.GetMlbFile(out mlbFile, mlbNo);
            }
            else
            {
                // 失敗した場合でも取り敢えずnewして返す。
                mlbFile = new MassMlbFile();    
            }

            return ret;
        }

        private IoModuleResult SetMlbParam(MassMlbParam mlbParam)
        {
            // A null parameter is rejected. After a successful set, ParamProc's object is marked
            // modified.
            if (null == mlbParam)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadMlbSearchParam();
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._mlbParamObj.SetMlbParam(mlbParam);
            }
            if (Tool.Succeeded(ret))
            {
                ParamProc._mlbParamObj.SetModifiedFlag();
            }

            return ret;
        }

        /// <summary>
        /// MLBライブラリファイル設定を番号で設定 
        /// </summary>
        /// <param name="mlbFile"></param>
        /// <param name="mlbNo"></param>
        /// <returns></returns>
        private IoModuleResult SetMlbFile(MassMlbFile mlbFile, short mlbNo)
        {
            // A null path is rejected, but an empty path is accepted; MlbSimilaritySearch treats
            // an empty path as an unused slot.
            if (null == mlbFile || null == mlbFile.FilePath)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadMlbSearchParam();
            if (Tool.Succeeded(ret))
            {
                ret = ParamProc._mlbParamObj.SetMlbFile(mlbFile, mlbNo);

            }
            if (Tool.Succeeded(ret))
            {
                ParamProc._mlbParamObj.SetModifiedFlag();
            }
            
            return ret;
        }
        #endregion // MlbParam wrapper

        #region PeakPickingParam wrapper

        /// <summary>
        /// PeakPickingParamが読み込み可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool IsReadablePeakPickParam()
        {
            bool result = false;
            // Non-GCMS data is checked by reading the peak-picking parameter stream, which is
            // always closed afterwards. GCMS data is checked by passing ParamProc to the GCMS
            // check.
            if (Tool.GetMassType(this._fileObj) != MassType.GCMS)
            {
                IStream istream;
                if (Tool.Succeeded(this.ParamProc.GetStream(STMN_PEAKPICKINGPARAMINFO, out istream)))
                {
                    result = this.ParamProc._peakPickParamObject.IsReadable_forLCMS(istream);
                }

                this.ParamProc.CloseStream(istream);
                istream = null;
            }
            else
            {
                result = ParamProc._peakPickParamObject.IsReadable_forGCMS(ParamProc);
            }

            return result;
        }
        #endregion // PeakPickingParam wrapper
    }
}
