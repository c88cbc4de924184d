/*
 * Carries out manual peak editing and result queries for one compound of a mass spectrometry
 * quantitative data object, and sets the sample's type and level. Most public methods follow one
 * path: they refuse to run when bit 2 of `_dataObj.GetStatus()` is set, fetch the
 * `MassDataProcObject` (and often the `MassRawDataObject`) from `_dataObj` by type name, hand the
 * work to it, record the outcome with `SetLastError`, and raise a completion event on success.
 * Peak insertion and rejection build time program entries for the compound's peak pick algorithm
 * and store them for the target reference ions. Only after that can `PeakPickIdentifyProc` re-pick
 * and re-identify the compound. Insertion then also runs manual identification at the new peak's
 * midpoint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        public partial class QuantitativeObject
        {
            public partial class QuantitativeMSObject
            {
                /// <summary>
                /// クロマトグラム情報の差し替え（New）。
                /// </summary>
                /// <param name="compId">化合物ID。</param>
                /// <param name="refIonNo">定量イオン番号。0:標準定量イオン、1～:定量イオン番号。</param>
                /// <param name="startPeakRT">差し替え開始時間 </param>
                /// <param name="endPeakRT">差し替え終了時間</param>
                /// <param name="startIntensity">差し替え開始位置の強度</param>
                /// <param name="endIntensity">差し替え終了位置の強度</param>
                /// <param name="bProfile">プロファイルモード。true=表示(プロファイルモード)、false=非表示(セントロイドモード)。省略時はtrueを仮定する。</param>
                public IoModuleResult ClearAndInsertPeakNewBL(
                    short compId, short refIonNo, int startPeakRT, int endPeakRT,
                    int startIntensity, int endIntensity, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakH(" + compId + "," + refIonNo + "," + startPeakRT + "," + endPeakRT + "," + startIntensity + "," + endIntensity + ")");

                    // 戻り値
                    IoModuleResult iRet = IoModuleResult.S_OK;

                    // 状態チェック
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // サンプルが開放されているので、エラー
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // 各オブジェクト
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    // When the processing object is absent, no step runs and no event is raised.
                    // `iRet` keeps its initial S_OK, which is what gets recorded and returned.
                    if (dataProcObj != null) {
                        // Up to three entries are written, in this order: one at time 0, one at
                        // the start RT carrying the start intensity, and one at the end RT
                        // carrying the end intensity. The same list goes to every target reference
                        // ion.
                        var timeProgList = new List<TimeProg>();
                        TimeProg timeProgT0 = new TimeProg();
                        TimeProg timeProgStart = new TimeProg();
                        TimeProg timeProgEnd = new TimeProg();

                        // ヘキセイ処理条件を取得
                        HakeiParam hakeiParam;
                        // The compound's peak pick algorithm decides which code set is written
                        // below. Any failure reading it is reported as E_FAIL, not as the code
                        // that was returned.
                        iRet = dataProcObj.GetPeakPickParam(out hakeiParam, compId);
                        if (!Tool.Succeeded(iRet)) {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // プログラムをセット
                        if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.CFinders) {
                            // For CFinders the entries use codes 1321, 1330 and 1331, and the
                            // time-zero entry carries 9999.9f as its data. These values are passed
                            // on to the processing object unchanged.
                            timeProgT0.Code = 1321;
                            timeProgT0.Time = 0;
                            timeProgT0.Data = 9999.9f;
                            timeProgList.Add(timeProgT0);

                            timeProgStart.Code = 1330;
                            timeProgStart.Time = startPeakRT;
                            timeProgStart.Data = startIntensity;
                            timeProgList.Add(timeProgStart);

                            timeProgEnd.Code = 1331;
                            timeProgEnd.Time = endPeakRT;
                            timeProgEnd.Data = endIntensity;
                            timeProgList.Add(timeProgEnd);
                        }
                        else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
                            PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm)) {
                            // iPreCFinder, and any algorithm that `IsAIPeakPickAlgorithm` accepts,
                            // use the codes 1814, 1797 and 1798 instead, and the time-zero entry
                            // carries 0.
                            timeProgT0.Code = 1814;
                            timeProgT0.Time = 0;
                            timeProgT0.Data = 0;
                            timeProgList.Add(timeProgT0);

                            timeProgStart.Code = 1797;
                            timeProgStart.Time = startPeakRT;
                            timeProgStart.Data = startIntensity;
                            timeProgList.Add(timeProgStart);

                            timeProgEnd.Code = 1798;
                            timeProgEnd.Time = endPeakRT;
                            timeProgEnd.Data = endIntensity;
                            timeProgList.Add(timeProgEnd);
                        }
                        else {
                            // Any other algorithm has no code set, so the call ends with E_FAIL
                            // before any time program is stored.
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // When refIonNo is 0 the list goes to every reference ion; otherwise it
                        // goes only to the one given. The algorithm is passed explicitly instead
                        // of the Auto default.
                        iRet = this.SetTimeProgramForDataForTargetRefIon(dataProcObj, compId, refIonNo, hakeiParam, timeProgList, hakeiParam.PeakPickAlgorithm);
                        if (Tool.Succeeded(iRet)) {
                            // Re-picking must come after the time program is stored, so that the
                            // compound's peaks are rebuilt with the new entries.
                            iRet = PeakPickIdentifyProc(compId, bProfile);
                            if (Tool.Succeeded(iRet)) {
                                SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                                MassRawDataObject massRawData = _dataObj.GetLssStgObject(typeof(MassRawDataObject).FullName) as MassRawDataObject;
                                if (massRawData != null) {
                                    // The compound is then identified at the integer midpoint of
                                    // the new peak. For example, start 60000 and end 66001 give
                                    // 126001 / 2 = 63000, because the remainder is dropped.
                                    iRet = dataProcObj.ManualIdentifyRT(sampleInfo, compId, (startPeakRT + endPeakRT) / 2, massRawData);
                                }
                                else {
                                    // At this point the time program has been stored and peaks
                                    // already re-picked, so a missing raw data object fails the
                                    // call with those changes in place.
                                    iRet = IoModuleResult.E_FAIL;
                                }
                            }
                            // The event is raised only when the time program, re-picking and
                            // manual identification all succeeded. It carries the compound ID.
                            if (Tool.Succeeded(iRet)) {
                                // EventArgを呼出元に返却
                                _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.InsertPeakComplete, compId));
                            }
                        }
                    }
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakH()=>" + iRet);
                    // The final code, S_OK included, is stored as the last error, so callers
                    // reading it see this call's outcome.
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// クロマトグラム情報の差し替え（Reject all peaks. linear profile）。
                /// </summary>
                /// <param name="compId">化合物ID。</param>
                /// <param name="refIonNo">定量イオン番号。0:標準定量イオン、1～:定量イオン番号。</param>
                /// <param name="bProfile">プロファイルモード。true=表示(プロファイルモード)、false=非表示(セントロイドモード)。省略時はtrueを仮定する。</param>
                public IoModuleResult RejectAllPeaks(short compId, short refIonNo, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ClearAndInsertPeakLP(" + compId + "," + refIonNo + ")");

                    // 戻り値
                    IoModuleResult iRet = IoModuleResult.S_OK;

                    // 状態チェック
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // サンプルが開放されているので、エラー
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // 各オブジェクト
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    // As in the insert path, a missing processing object leaves S_OK and raises no
                    // event.
                    if (dataProcObj != null) {
                        // ヘキセイ処理条件を取得
                        HakeiParam hakeiParam;
                        iRet = dataProcObj.GetPeakPickParam(out hakeiParam, compId);
                        if (!Tool.Succeeded(iRet)) {
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        // プログラムをセット
                        var timeProgList = new List<TimeProg>();
                        // Only the time-zero entry is written, with the same code and data per
                        // algorithm as the first entry of `ClearAndInsertPeakNewBL`. No start or
                        // end entries follow, so no peak is inserted.
                        TimeProg timeProgT0 = new TimeProg();
                        if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.CFinders) {
                            // ＣＦＩＮＤＥＲを使用する
                            timeProgT0.Code = 1321;
                            timeProgT0.Time = 0;
                            timeProgT0.Data = 9999.9f;
                            timeProgList.Add(timeProgT0);
                        }
                        else if (PeakPickAlgorithms.iPreCFinder == hakeiParam.PeakPickAlgorithm ||
                            PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm)) {
                            timeProgT0.Code = 1814;
                            timeProgT0.Time = 0;
                            timeProgT0.Data = 0;
                            timeProgList.Add(timeProgT0);
                        }
                        else {
                            // Algorithms other than CFinders, iPreCFinder and the AI algorithms
                            // stop here with E_FAIL.
                            return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                        }

                        iRet = this.SetTimeProgramForDataForTargetRefIon(dataProcObj, compId, refIonNo, hakeiParam, timeProgList, hakeiParam.PeakPickAlgorithm);
                        if (Tool.Succeeded(iRet)) {
                            // Re-picking follows so the stored results reflect the rejection.
                            // Unlike the insert path, no manual identification runs afterwards.
                            iRet = PeakPickIdentifyProc(compId, bProfile);
                            if (Tool.Succeeded(iRet)) {
                                // EventArgを呼出元に返却
                                _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.RejectPeaksComplete, compId));
                            }
                        }
                    }
                    IoModuleLogger.Verbose("Info:DataObject.MS.RejectAllPeaks()=>" + iRet);
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// Stores one time program list either for a single reference ion or, when refIonNo
                /// is 0, for each ion number that RangeAtoB yields from 0 up to the count of the
                /// compound's identification tables. The loop stops at the first ion that fails and
                /// returns that code, so ions handled before it stay updated. The list from
                /// `GetIdentPeakTableRef` is used directly and must be set for the loop to run.
                /// </summary>
                private IoModuleResult SetTimeProgramForDataForTargetRefIon(
                    MassDataProcObject dataProcObj, short compId, short refIonNo, HakeiParam hakeiParam,
                    List<TimeProg> timeProgList, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
                {
                    IoModuleResult iRet = IoModuleResult.S_OK;
                    if (0 == refIonNo) {
                        // 標準定量イオンを設定されていない場合、ここに入る
                        // すべて
                        List<MassIdentTable> massIdentTables;
                        dataProcObj.GetIdentPeakTableRef(out massIdentTables, compId);
                        // The foreach casts each value from RangeAtoB to short. Ion 0 is included
                        // because the range starts at 0.
                        foreach (short var_refIonNo in new RangeAtoB(0, massIdentTables.Count)) {
                            iRet = dataProcObj.SetTimeProgramForDataForID(compId, var_refIonNo, hakeiParam, timeProgList, algorithms);
                            if (Tool.Failed(iRet)) {
                                break;
                            }
                        }
                    }
                    else {
                        // 指定した定量イオン
                        iRet = dataProcObj.SetTimeProgramForDataForID(compId, refIonNo, hakeiParam, timeProgList, algorithms);
                    }
                    return iRet;
                }

                /// <summary>
                /// クロマトグラム情報の成分検索。
                /// </summary>
                /// <param name="compId">化合物ID。</param>
                /// <param name="rt">指定RT。</param>
                public IoModuleResult ManualIdentify(short compId, int rt)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.ManualIdentify(" + compId + "," + rt + ")");

                    // 戻り値
                    IoModuleResult iRet = IoModuleResult.S_OK;

                    // 状態チェック
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // サンプルが開放されているので、エラー
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // 各オブジェクト
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    // A missing processing object skips identification and the event, and S_OK is
                    // recorded.
                    if (dataProcObj != null) {
                        SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                        MassRawDataObject massRawData = _dataObj.GetLssStgObject(typeof(MassRawDataObject).FullName) as MassRawDataObject;
                        // A missing raw data object sets E_FAIL, which skips both the
                        // identification and the event below.
                        if (massRawData == null) {
                            iRet = IoModuleResult.E_FAIL;
                        }

                        // 手動成分検索
                        if (Tool.Succeeded(iRet)) {
                            // rt is passed as given. `ClearAndInsertPeakNewBL` makes the same call
                            // with the midpoint of the peak it inserts.
                            iRet = dataProcObj.ManualIdentifyRT(sampleInfo, compId, rt, massRawData);
                        }

                        // Infoの作成
                        if (Tool.Succeeded(iRet)) {
                            // EventArgを呼出元に返却
                            _dataObj._notifyEvent(_dataObj, new NotifyEventArgs(EventId.ManualIdentifyComplete, compId));
                        }
                    }
                    IoModuleLogger.Verbose("Info:DataObject.MS.ManualIdentify()=>" + iRet);
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// サンプルタイプ／レベルの設定。
                /// </summary>
                /// <param name="sampleType">試料種別。</param>
                /// <param name="levelNo">レベル番号。0:未使用領域 1～Max_LEVEL_NO:レベル。</param>
                /// <param name="aveTime">平均キャリブレーションプロット時間(分単位)。</param>
                /// <param name="reserve">未使用。</param>
                public IoModuleResult SetSampleTypeAndLevel(SampleTypeKind sampleType, short levelNo, short aveTime = 0, short reserve = 0)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.SetSampleTypeAndLevel(" + sampleType + "," + levelNo + "," + aveTime + "," + reserve + ")");

                    // 戻り値
                    IoModuleResult iRet = IoModuleResult.S_OK;

                    // 平均キャリブレーションプロット時間
                    _dataObj._aveTime = aveTime;

                    // レベル番号
                    if (SampleTypeKind.Standard == sampleType && 1 > levelNo) {
                        // Only Standard samples need a level of at least 1. Other types accept 0
                        // or negative levels, and no upper bound is checked. `_aveTime` was stored
                        // before this check, so it changes even when the call fails.
                        iRet = IoModuleResult.E_INVALIDARG;
                    }

                    // 副作用処理
                    if (Tool.Succeeded(iRet)) {
                        // SampleInfoから取得
                        SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                        if (sampleInfo != null) {
                            // The modified flag is raised only when the level or the type actually
                            // changes, so repeating the current values leaves the sample unmarked.
                            // The values are written either way.
                            if (sampleInfo.Level != levelNo ||
                                sampleInfo.SampleTypeID != sampleType) {
                                sampleInfo.SetModifiedFlag();
                            }
                            sampleInfo.Level = levelNo;
                            sampleInfo.SampleTypeID = sampleType;
                            iRet = IoModuleResult.S_OK;
                        }
                        else {
                            // Without a SampleInfo object the call fails, but `_aveTime` has
                            // already been updated. This overload runs without the released-sample
                            // status check.
                            iRet = IoModuleResult.E_FAIL;
                        }
                    }
                    IoModuleLogger.Verbose("Info:DataObject.MS.SetSampleTypeAndLevel()=>" + iRet);
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// Set sample type and level.
                /// </summary>
                public IoModuleResult SetSampleTypeAndLevel(SampleTypeKind sampleType, short levelNo, short reserve)
                {
                    // A three-argument call binds to this overload, not the one above, because C#
                    // prefers the candidate that needs no default values. To pass aveTime, supply
                    // all four arguments.
                    IoModuleLogger.Verbose("Info:DataObject.MS.SetSampleTypeAndLevel(" + sampleType + "," + levelNo + "," + reserve + ")");

                    // Check sample type.
                    // Regression test error KHKWSRyt-1947
                    if (!Enum.IsDefined(typeof(SampleTypeKind), sampleType)) {
                        // An undefined enum value returns E_INVALIDARG without recording it
                        // through `SetLastError`, unlike the failures that follow.
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // Check the current data object status.
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // Because sample was opened, it is an error.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // Make a return value as failure.
                    IoModuleResult iRet = IoModuleResult.E_FAIL;

                    // Check levelID.
                    if (64 < levelNo) {
                        // Levels above 64 are rejected. Zero and negative levels pass for every
                        // sample type, Standard included.
                        return _dataObj.SetLastError(IoModuleResult.E_INVALIDARG);
                    }

                    // Initialize _aveTime to invalid value.
                    _dataObj._aveTime = -1;

                    // Get SampleInfo object.
                    SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                    // `_aveTime` was reset to -1 before this point, so it stays -1 even when
                    // SampleInfo is missing and the call ends with E_FAIL.
                    if (sampleInfo != null) {
                        // Check if new parameters are different from current parameters.
                        if (sampleInfo.Level != levelNo ||
                            sampleInfo.SampleTypeID != sampleType) {
                            // As in the other overload, only a real change of level or type marks
                            // the sample as modified.
                            sampleInfo.SetModifiedFlag();
                        }

                        // Set parameters to SampleInfo object.
                        sampleInfo.Level = levelNo;
                        sampleInfo.SampleTypeID = sampleType;

                        // Make a return value as success.
                        iRet = IoModuleResult.S_OK;
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.SetSampleTypeAndLevel()=>" + iRet);
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// Get result of Quantitative ref ion.
                /// </summary>
                /// <param name="refIonResultTableList">A list that is firstly Ref0, Ref1, Ref2, ... And next is Ref0, Ref1, Ref2, ...</param>
                /// <param name="compId">Compound unique number.</param>
                /// <param name="bProfile">true = display (Profile mode), false = hide (centroid mode).</param>
                public IoModuleResult GetRefIonResult(out List<RefIonResultTable> refIonResultTableList, short compId, bool bProfile = true)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetRefIonResult(" + compId + ")");
                    // The out list is set to null first, so every early return leaves it null.
                    refIonResultTableList = null;

                    // Check object status (Data object is opened or not.)
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // Sample is released, it makes an error.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // E_FAIL remains the result only when the processing object is missing;
                    // otherwise the code from the table query replaces it.
                    IoModuleResult iRet = IoModuleResult.E_FAIL;

                    // Get MassDataProc object.
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    if (dataProcObj != null) {
                        // The processing object fills the list and chooses profile or centroid
                        // data from bProfile. Its code becomes the result.
                        iRet = dataProcObj.GetRefIonResultTable(out refIonResultTableList, compId, bProfile);
                    }
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetRefIonResult()=>" + iRet);
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// Re-picks the peaks of one compound and identifies it again in three steps, each
                /// running only if the one before succeeded. First `PeakPickIDs` runs on the raw
                /// data, then a relative RT conversion table is built for the sample, then
                /// `IdentifyID` uses that table. The processing object and the raw data object must
                /// both exist, otherwise the result is E_FAIL and nothing runs.
                /// </summary>
                private IoModuleResult PeakPickIdentifyProc(short compId, bool bProfile)
                {
                    // 戻り値
                    IoModuleResult iRet = IoModuleResult.S_OK;

                    SampleInfoObject sampleInfo = _dataObj.SampleInfoRef;
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    MassRawDataObject massRawData = _dataObj.GetLssStgObject(typeof(MassRawDataObject).FullName) as MassRawDataObject;
                    if (dataProcObj == null || massRawData == null) {
                        iRet = IoModuleResult.E_FAIL;
                    }

                    if (Tool.Succeeded(iRet)) {
                        iRet = dataProcObj.PeakPickIDs(massRawData, new short[] { compId }, null);
                        // The spectra cache is cleared right after picking, whether or not picking
                        // succeeded, so spectra are read again after the peaks change.
                        _dataObj.IO.ClearSpectraCache();
                    }

                    if (Tool.Succeeded(iRet)) {
                        uint[] rtTable = null;
                        // The table is built with the same bProfile as the identification that
                        // consumes it, so both use one mode.
                        iRet = dataProcObj.MakeConvertTable_RelativeRT(sampleInfo, massRawData, out rtTable, bProfile);
                        if (Tool.Succeeded(iRet)) {
                            iRet = dataProcObj.IdentifyID(sampleInfo, compId, massRawData, bProfile, rtTable);
                        }
                    }
                    return iRet;
                }

                /// <summary>
                /// Returns the QC check results of one compound from the processing object. The
                /// list stays null on every path that returns before the query.
                /// </summary>
                public IoModuleResult GetQCCheckResults(out List<QCCheckResult> qcCheckResultList, short compId)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetQCCheckResults(" + compId + ")");
                    qcCheckResultList = null;

                    // 状態チェック
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // サンプルが開放されているので、エラー
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // 各オブジェクトを作成
                    IoModuleResult iRet = IoModuleResult.E_FAIL;
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;

                    if (dataProcObj != null) {
                        // The query's code becomes the result; E_FAIL remains only when the
                        // processing object is missing.
                        iRet = dataProcObj.GetQCCheckResults(out qcCheckResultList, compId);
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetQCCheckResults()=>" + iRet);
                    return _dataObj.SetLastError(iRet);
                }

                /// <summary>
                /// Finds the compound table entry that matches the given event, mass range and
                /// segment, then returns that compound's results. The checks run in this order:
                /// null event, released sample, processing object, raw data object. Each failure is
                /// recorded with `SetLastError`.
                /// </summary>
                public IoModuleResult GetCompoundTableAndResult(out MassCompoundResults compoundResult, MassEventInfo massEventInfo)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.GetCompoundTableAndResult()");

                    compoundResult = null;

                    if (null == massEventInfo) {
                        return _dataObj.SetLastError(IoModuleResult.E_INVALIDARG);
                    }

                    // Check object status (Data object is opened or not.)
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // Sample is released, it makes an error
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    MassDataProcObject dataProcObj = GetDataProcObject();
                    if (null == dataProcObj) {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    MassRawDataObject massRawData = _dataObj.GetLssStgObject(typeof(MassRawDataObject).FullName) as MassRawDataObject;
                    if (null == massRawData) {
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleResult iRet = GetCompoundTableAndResult(out compoundResult, massEventInfo, dataProcObj, massRawData);
                    if (Tool.Failed(iRet)) {
                        // Every failure from the helper, E_INVALIDARG and E_FAIL alike, is
                        // reported as E_FAIL.
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.GetCompoundTableAndResult()=>" + iRet);
                    // On success the code is returned directly, without passing through
                    // `SetLastError`.
                    return iRet;
                }

                /// <summary>
                /// Scans the compound table in order for an entry whose event number and start mass
                /// equal the event's, whose absolute end mass equals the event's end m/z, and whose
                /// RT lies inclusively within the time range of the event's segment. It then fills
                /// `compoundResult` from that entry.
                /// </summary>
                private IoModuleResult GetCompoundTableAndResult(
                    out MassCompoundResults compoundResult, MassEventInfo massEventInfo,
                    MassDataProcObject dataProcObj, MassRawDataObject massRawData)
                {
                    compoundResult = null;
                    if (null == massEventInfo || null == dataProcObj || null == massRawData) {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    IoModuleResult iRet;

                    // Segmentのマススペクトル情報を入れておく
                    List<MassCompoundTable> cmpTable;
                    // The table is fetched once. A failure here ends the search with E_FAIL.
                    iRet = dataProcObj.GetCompoundTable(out cmpTable, 1, -1);
                    if (Tool.Failed(iRet)) {
                        return IoModuleResult.E_FAIL;
                    }

                    // E_FAIL is preset, so a table with no matching entry yields failure.
                    iRet = IoModuleResult.E_FAIL;
                    foreach (MassCompoundTable cmp in cmpTable) {
                        // The end mass is compared by absolute value, so a stored end mass of -500
                        // matches an event end m/z of 500. The start mass must match exactly as
                        // stored.
                        if (massEventInfo.Event == cmp.EventNo
                            && massEventInfo.StartMz == cmp.StartMass
                            && massEventInfo.EndMz == Math.Abs(cmp.EndMass)) {
                            int startRt;
                            int endRt;
                            // The segment is converted for each matching entry. A failed
                            // conversion keeps its error code, and the scan moves on to the next
                            // entry.
                            iRet = massRawData.SegmentToRTime(out startRt, out endRt, massEventInfo.Segment);
                            if (!Tool.Failed(iRet)) {
                                // Both bounds are inclusive. With a segment spanning 60000 to
                                // 120000, an RT of 120000 is accepted and 120001 sets E_FAIL while
                                // the scan continues.
                                if (startRt > cmp.Rt || cmp.Rt > endRt) {
                                    iRet = IoModuleResult.E_FAIL;
                                }
                                else {
                                    // Get compound results.
                                    GetCompoundResult(out compoundResult, cmp.IdNo, true);
                                    // When no stored result comes back for the ID, a new object
                                    // holding only the ID is created, so the caller still gets the
                                    // table's RT, masses and name.
                                    if (null == compoundResult) {
                                        compoundResult = new MassCompoundResults();
                                        compoundResult.IdNo = cmp.IdNo;
                                    }
                                    // Set compound results.
                                    compoundResult.Rt = cmp.Rt;
                                    compoundResult.StartMass = cmp.StartMass;
                                    // EndMass is copied as stored, so it can be negative even
                                    // though the match used its absolute value.
                                    compoundResult.EndMass = cmp.EndMass;
                                    compoundResult.Name = cmp.Name;
                                    iRet = IoModuleResult.S_OK;
                                    // The first valid entry wins; later entries with the same
                                    // event and masses are not examined.
                                    break;
                                }
                            }
                        }
                    }
                    return iRet;
                }

                /// <summary>
                /// Reports whether the calibration point for this compound, at the data object's
                /// level and from the given data file, is enabled or disabled. NotUse is returned
                /// for non-standard data, for a level with no entry, or when no point matches the
                /// file. Codes are returned directly without `SetLastError`, and the
                /// released-sample status is not consulted.
                /// </summary>
                public IoModuleResult GetCalibPointOnOffByCompoundID(out StateSwitch state, short compId, string dataFileLogicalPath)
                {
                    // Initialize by state not used
                    state = StateSwitch.NotUse;

                    // Skip if it is not calibration-dataset
                    if (!_dataObj.IsStandardData) {
                        // Non-standard data succeed with NotUse without touching the processing
                        // object.
                        return IoModuleResult.S_OK;
                    }

                    // Get dataProcObj
                    var dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    if (null == dataProcObj) {
                        return IoModuleResult.E_FAIL;
                    }

                    // Get calibration point
                    Dictionary<short, CalibPointInfo> calibPointInfoDic;
                    IoModuleResult iRet = dataProcObj.GetCalibPoint(out calibPointInfoDic, compId);
                    CalibPointInfo calibPointInfo;
                    // The level comes from `_dataObj.LevelNo`, not from a parameter. A failed
                    // `GetCalibPoint` returns its own code with the state left as NotUse.
                    if (Tool.Succeeded(iRet) && calibPointInfoDic.TryGetValue(_dataObj.LevelNo, out calibPointInfo)) {
                        // Get a file name of src file and check it if the CalibPoint object contains the file or not
                        //
                        // ※
                        // Error occurs in Amnt element of CalibData.bin if the data file path start with '\\' without any redundant modifications.
                        // If a file path starts with '\', Path.GetFileName() remove leading '\'. But, some of the old files would have an absolute path name starts with '\'.
                        // So, in this case, remove '\' from trailing of the path string and call Path.GetFileName().
                        var srcFileName = Path.GetFileName(dataFileLogicalPath.TrimEnd('\\'));
                        // Only file names are compared, ignoring case and directory. For example,
                        // a logical path Std1.dat\ and a stored path C:\Data\STD1.DAT match, and
                        // the first matching point wins. dataFileLogicalPath must be non-null once
                        // this branch is reached.
                        var calibPoint = calibPointInfo.CalibPointList.FirstOrDefault(
                            x => string.Compare(srcFileName, Path.GetFileName(x.DataPath), true) == 0);
                        // Set state
                        if (null != calibPoint) {
                            // A matched point maps its Enable flag to Enable or Disable; without a
                            // match the state stays NotUse.
                            state = calibPoint.Enable ? StateSwitch.Enable : StateSwitch.Disable;
                        }
                    }
                    return iRet;
                }

                /// <summary>
                /// ノイズ範囲指定
                /// </summary>
                /// <param name="compId">対象化合物のID</param>
                /// <param name="noiseStartRT">ノイズ範囲開始時刻 単位（ミリ秒）</param>
                /// <param name="noiseEndRT">ノイズ範囲終了時刻 単位（ミリ秒）</param>
                public IoModuleResult SetNoiseRange(short compId, int noiseStartRT, int noiseEndRT)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.SetNoiseRange(" + compId + "," + noiseStartRT + "," + noiseEndRT + ")");
                    // 戻り値
                    IoModuleResult iRet = IoModuleResult.S_OK;

                    // 状態チェック
                    if (0 != (_dataObj.GetStatus() & 2)) {
                        // サンプルが開放されているので、エラー
                        return _dataObj.SetLastError(IoModuleResult.E_FAIL);
                    }

                    // 各オブジェクト
                    MassDataProcObject dataProcObj = _dataObj.GetLssStgObject(typeof(MassDataProcObject).FullName) as MassDataProcObject;
                    // A missing processing object sets E_FAIL, which skips the range update below.
                    if (dataProcObj == null) {
                        iRet = IoModuleResult.E_FAIL;
                    }

                    // ノイズ範囲をセット
                    if (Tool.Succeeded(iRet)) {
                        // The start and end times are passed unchanged; nothing here checks that
                        // start precedes end.
                        iRet = dataProcObj.SetNoiseRangeByManually(compId, noiseStartRT, noiseEndRT);
                    }
                    // The code is returned without `SetLastError` and without a completion event,
                    // unlike the peak editing methods.
                    return iRet;
                }
            }
        }
    }
}
