/*
 * Re-integrates mass chromatograms after manual edits: a new baseline drawn by hand, a baseline
 * moved to another retention time, or a deleted peak. Each edit method first checks the segment
 * and event of the MzTransition and gets the MassDataProcObject from file storage. It then builds
 * a list of TimeProg entries; their codes differ between the original peak-pick algorithm and the
 * iPreCFinder/AI algorithms. The list is stored through SetTimeProgramForData or
 * AddTimeProgramForData, and IntegrationChromatogram is called only after that succeeds.
 * IntegrationMICForMzList instead validates a segment, event and m/z list and passes them to
 * PeakPickMICForMzList. Two small helpers move a peak's offset into its heights.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSExtraStgObj;
using Calvetix.LabSolutions.IO.LSSFractionReport;
using Calvetix.LabSolutions.IO.LSSParameters;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.PDAParameters;
using Calvetix.LabSolutions.IO.Data.PDA;
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        public partial class MassDataObject
        {
            // ピークデータ
            public partial class PeakDataObject
            {
                /// <summary>
                /// Adds a manually drawn baseline between (startPeakRT, startIntensity) and
                /// (endPeakRT, endIntensity), then re-integrates. returnSinglePeak decides two
                /// things: whether a new-peak entry leads the list, and whether the list goes to
                /// SetTimeProgramForData or AddTimeProgramForData. Example, original algorithm:
                /// true gives three entries (new peak at Time 0, start point, end point) passed to
                /// SetTimeProgramForData; false gives the two baseline entries passed to
                /// AddTimeProgramForData.
                /// </summary>
                internal IoModuleResult IntegrationChromatogram_ManualNewBL(MzTransition mzTran,
                    int startPeakRT, int endPeakRT, int startIntensity, int endIntensity,
                    out List<MassPeakTable> peakDataList, bool bProfile, bool returnSinglePeak)
                {
                    IoModuleResult ret = IoModuleResult.S_OK;
                    // The output list is assigned before any early return, so the invalid-argument
                    // and failure paths hand back an empty list rather than an unassigned one.
                    peakDataList = new List<MassPeakTable>();

                    // セグメント、イベント
                    if (((mzTran.Segment != -1) && (mzTran.Segment <= 0)) |
                        ((mzTran.Event != -1) && (mzTran.Event <= 0)))
                    {
                        // Reached when Segment or Event is 0 or a negative other than -1; -1 and
                        // positive numbers pass. Example: Segment -1 with Event 3 passes, Segment
                        // 0 fails. The single | evaluates both sides, which have no side effects,
                        // so the result equals ||.
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // オブジェクト取得
                    var massDataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));
                    // Without the data-processing object there is nowhere to store the time
                    // program, so the method fails before building any entries.
                    if (massDataProc == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    var lstTimeProg = new List<TimeProg>();
                    var timeProgData = new TimeProg();
                    var timeProgData2 = new TimeProg();
                    var timeProgData3 = new TimeProg();
                    // The three TimeProg objects are separate instances because each is added to
                    // the list as its own entry.
                    HakeiParam param;

                    // ピーク検出パラメータの取得
                    ret = massDataProc.GetPeakPickParam(out param, mzTran);
                    // The algorithm comes from the parameters for this particular mzTran. In the
                    // two recognised branches ret still holds the GetPeakPickParam status, so a
                    // failed lookup also prevents the write below.
                    if (param.PeakPickAlgorithm == PeakPickAlgorithms.OriginalAlgorithmCalvetix)
                    {
                        //再積分処理
                        if (returnSinglePeak)
                        {
                            timeProgData.Code = (int)TimeProgUtility.TimeProgCode.ManualintegrationNewPeak;
                            timeProgData.Time = 0;
                            // The new-peak entry for the original algorithm carries Time 0 and
                            // this fixed Data value; the AI variant below uses 0 for both.
                            timeProgData.Data = 9999.9f;

                            lstTimeProg.Add(timeProgData);
                        }

                        timeProgData2.Code = (int)TimeProgUtility.TimeProgCode.BLStaPointS;
                        // The retention time goes into Time and the integer intensity is converted
                        // implicitly to the Data field.
                        timeProgData2.Time = startPeakRT;
                        timeProgData2.Data = startIntensity;
                        lstTimeProg.Add(timeProgData2);

                        timeProgData3.Code = (int)TimeProgUtility.TimeProgCode.BLStaPoint2S;
                        timeProgData3.Time = endPeakRT;
                        timeProgData3.Data = endIntensity;
                        lstTimeProg.Add(timeProgData3);
                    }
                    else if (PeakPickAlgorithms.iPreCFinder == param.PeakPickAlgorithm
                        || PeakPickAlgorithm.IsAIPeakPickAlgorithm(param.PeakPickAlgorithm))
                    {
                        //再積分処理
                        if (returnSinglePeak)
                        {
                            // iPreCFinder and every algorithm that IsAIPeakPickAlgorithm accepts
                            // share the ForAIPeakPick codes, in the same order as the
                            // original-algorithm branch.
                            timeProgData.Code = (int)TimeProgUtility.TimeProgCode.ManualIntegrationNewPeakForAIPeakPick;
                            timeProgData.Time = 0;
                            timeProgData.Data = 0;

                            lstTimeProg.Add(timeProgData);
                        }

                        timeProgData2.Code = (int)TimeProgUtility.TimeProgCode.BLStaPointSForAIPeakPick;
                        timeProgData2.Time = startPeakRT;
                        timeProgData2.Data = startIntensity;
                        lstTimeProg.Add(timeProgData2);

                        timeProgData3.Code = (int)TimeProgUtility.TimeProgCode.BLStaPoint2SForAIPeakPick;
                        timeProgData3.Time = endPeakRT;
                        timeProgData3.Data = endIntensity;
                        lstTimeProg.Add(timeProgData3);
                    }
                    else
                    {
                        // Any other algorithm leaves the list unused: nothing is written and no
                        // re-integration happens.
                        ret = IoModuleResult.E_FAIL;
                    }

                    // 成功した場合

                    if (ret.Succeeded())
                    {
                        // This is the same choice that IntegrationChromatogram_MoveBL makes with
                        // its replaceTimeProgram flag. Here it is tied to whether the new-peak
                        // entry was added.
                        if (returnSinglePeak)
                        {
                            ret = massDataProc.SetTimeProgramForData(lstTimeProg, mzTran, param, true, param.PeakPickAlgorithm);
                        }
                        else
                        {
                            ret = massDataProc.AddTimeProgramForData(mzTran, param, lstTimeProg, param.PeakPickAlgorithm);
                        }
                    }

                    if (ret.Succeeded())
                    {
                        // The chromatogram is integrated again only after the time program was
                        // stored. The method returns the status of the store step.
                        this.IntegrationChromatogram(mzTran, out peakDataList, bProfile);
                    }

                    return ret;
                }

                /// <summary>
                /// The public overload fixes replaceTimeProgram to true, so the moved-baseline
                /// entry always goes through SetTimeProgramForData. bProfile defaults to true.
                /// </summary>
                public IoModuleResult IntegrationChromatogram_MoveBL(MzTransition mzTran,
                    int beforePeakRT, int afterPeakRT, out List<MassPeakTable> peakDataList, bool bProfile = true)
                {
                    return this.IntegrationChromatogram_MoveBL(mzTran, beforePeakRT, afterPeakRT, out peakDataList, bProfile, true);
                }

                /// <summary>
                /// ベースラインの移動後の再積分(個別積分)
                /// </summary>
                /// <param name="mzTran">検出対象質量情報</param>
                /// <param name="beforePeakRT">基準リテンションタイム(移動前)[msec]</param>
                /// <param name="afterPeakRT">基準リテンションタイム(移動後)[msec]</param>
                /// <param name="peakDataList">ピーク検出情報リスト</param>
                /// <param name="bProfile">Profile面積値に存在しないobsの面積値と推定</param>
                internal IoModuleResult IntegrationChromatogram_MoveBL(MzTransition mzTran,
                    int beforePeakRT, int afterPeakRT, out List<MassPeakTable> peakDataList, bool bProfile, bool replaceTimeProgram)
                {
                    // The checks up to the massDataProc lookup follow the same rules as
                    // IntegrationChromatogram_ManualNewBL.
                    IoModuleResult ret = IoModuleResult.S_OK;
                    peakDataList = new List<MassPeakTable>();

                    // セグメント、イベント
                    if (((mzTran.Segment != -1) && (mzTran.Segment <= 0)) |
                        ((mzTran.Event != -1) && (mzTran.Event <= 0)))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // オブジェクト取得
                    var massDataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));
                    if (massDataProc == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    var lstTimeProg = new List<TimeProg>();
                    var timeProgData = new TimeProg();
                    HakeiParam defParam;

                    // ピーク検出パラメータの取得
                    ret = massDataProc.GetDefaultPeakPickParam(out defParam);

                    // Unlike the manual-baseline and delete methods, the algorithm here comes from
                    // the default peak-pick parameters rather than those of mzTran. A failed
                    // lookup returns E_FAIL at once, with peakDataList left empty.
                    if (!ret.Succeeded())
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // A single entry describes the move. Its code depends on the algorithm; the
                    // Time and Data values are the same in both branches.
                    if (defParam.PeakPickAlgorithm == PeakPickAlgorithms.OriginalAlgorithmCalvetix)
                    {
                        timeProgData.Code = (int)TimeProgUtility.TimeProgCode.ExecIntegrationPerIdentifiedPeak;
                        timeProgData.Time = beforePeakRT;
                        // Time keeps the reference retention time before the move in milliseconds,
                        // while Data receives the time after the move converted to minutes.
                        // Example: afterPeakRT 90000 ms gives 90000 / 60000 = 1.5f.
                        timeProgData.Data = afterPeakRT / 60000f;

                        lstTimeProg.Add(timeProgData);
                    }
                    else if (PeakPickAlgorithms.iPreCFinder == defParam.PeakPickAlgorithm
                        || PeakPickAlgorithm.IsAIPeakPickAlgorithm(defParam.PeakPickAlgorithm))
                    {
                        timeProgData.Code = (int)TimeProgUtility.TimeProgCode.ExecIntegrationPerIdentifiedPeakForAIPeakPick;
                        timeProgData.Time = beforePeakRT;
                        timeProgData.Data = afterPeakRT / 60000f;

                        lstTimeProg.Add(timeProgData);
                    }
                    else
                    {
                        // An unrecognised algorithm ends with E_FAIL, so no entry is stored and
                        // peakDataList stays empty.
                        ret = IoModuleResult.E_FAIL;
                    }

                    // 成功した場合
                    if (ret.Succeeded())
                    {
                        // replaceTimeProgram true hands the list to SetTimeProgramForData with the
                        // default parameters; false appends it through AddTimeProgramForData.
                        if (replaceTimeProgram)
                        {
                            ret = massDataProc.SetTimeProgramForData(lstTimeProg, mzTran, defParam, true, defParam.PeakPickAlgorithm);
                        }
                        else
                        {
                            ret = massDataProc.AddTimeProgramForData(mzTran, defParam, lstTimeProg, defParam.PeakPickAlgorithm);
                        }
                    }

                    if (ret.Succeeded())
                    {
                        // Re-integration runs only when the store step succeeded, so peakDataList
                        // reflects the time program that was just written.
                        this.IntegrationChromatogram(mzTran, out peakDataList, bProfile);
                    }

                    return ret;
                }

                /// <summary>
                /// ピーク削除後の再積分
                /// </summary>
                internal IoModuleResult IntegrationChromatogram_DeletePeak(MzTransition mzTran,
                     int rt, out List<MassPeakTable> peakDataList, bool bProfile)
                {
                    // 変数定義
                    peakDataList = new List<MassPeakTable>();

                    // セグメント、イベント
                    if (((mzTran.Segment != -1) && (mzTran.Segment <= 0)) |
                        ((mzTran.Event != -1) && (mzTran.Event <= 0)))
                    {
                        // The same segment and event rule applies here: 0 or a negative other than
                        // -1 is rejected before storage is touched.
                        return IoModuleResult.E_INVALIDARG;
                    }
                    //ピーク除去
                    // オブジェクト取得
                    var massDataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));
                    if (massDataProc == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    var lstTimeProg = new List<TimeProg>();
                    var timeProgData = new TimeProg();

                    // ret first holds the GetPeakPickParam status. Only the unrecognised-algorithm
                    // branch replaces it.
                    IoModuleResult ret = IoModuleResult.S_OK;
                    HakeiParam param;

                    // ピーク検出パラメータの取得
                    ret = massDataProc.GetPeakPickParam(out param, mzTran);

                    // A deletion is one entry at retention time rt with Data 0; only the code
                    // differs between the original and the iPreCFinder/AI algorithms.
                    if (param.PeakPickAlgorithm == PeakPickAlgorithms.OriginalAlgorithmCalvetix)
                    {
                        timeProgData.Code = (int)TimeProgUtility.TimeProgCode.DeletePk;
                        timeProgData.Time = rt;
                        timeProgData.Data = 0;

                        lstTimeProg.Add(timeProgData);
                    }
                    else if (PeakPickAlgorithms.iPreCFinder == param.PeakPickAlgorithm
                        || PeakPickAlgorithm.IsAIPeakPickAlgorithm(param.PeakPickAlgorithm))
                    {
                        timeProgData.Code = (int)TimeProgUtility.TimeProgCode.DeletePkForAIPeakPick;
                        timeProgData.Time = rt;
                        timeProgData.Data = 0;

                        lstTimeProg.Add(timeProgData);
                    }
                    else
                    {
                        ret = IoModuleResult.E_FAIL;
                    }

                    // 成功した場合
                    if (ret.Succeeded())
                    {
                        // Deletions are always appended with AddTimeProgramForData and never go
                        // through SetTimeProgramForData.
                        ret = massDataProc.AddTimeProgramForData(mzTran, param, lstTimeProg, param.PeakPickAlgorithm);
                    }

                    if (ret.Succeeded())
                    {
                        this.IntegrationChromatogram(mzTran, out peakDataList, bProfile);
                    }

                    return ret;
                }

                /// <summary>
                /// 指定したm/zリストで個別積分を行う。
                /// </summary>
                /// <param name="segmentNo"></param>
                /// <param name="eventNo"></param>
                /// <param name="mzTransitionList"></param>
                /// <returns></returns>
                public IoModuleResult IntegrationMICForMzList(short segmentNo, short eventNo,
                    IEnumerable<MzTransition> mzTransitionList, out MassChromatogramObject massChrom,
                    out List<MassPeakTable> peakDataList, bool executePeakPick, bool isProfile = true, bool executesMergingMzRange = false)
                {
                    // Both outputs are set first, so every early return leaves massChrom null and
                    // peakDataList empty.
                    peakDataList = new List<MassPeakTable>();
                    massChrom = null;

                    var massDataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));
                    var massRawData = (MassRawDataObject)(_fileObj.GetLssStgObject(MassRawDataObject.FileTag));

                    var massParam = (MassParametersObject)(_fileObj.GetLssStgObject(MassParametersObject.FileTag));
                    // Only the parameters object is checked for null; it is needed to confirm that
                    // the segment and event exist.
                    if (massParam == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }
                    // The segment and event are checked against the acquisition parameters rather
                    // than by the -1/positive rule used by the edit methods.
                    if (!massParam.IsExistSegmentEvent(segmentNo, eventNo))
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                    if (mzTransitionList == null)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }

                    // Every transition must satisfy EndMass >= StartMass, so a range with equal
                    // ends is accepted. The first reversed range stops the call before any peak
                    // picking.
                    foreach (var item in mzTransitionList)
                    {
                        if (item.EndMass < item.StartMass)
                        {
                            return IoModuleResult.E_INVALIDARG;
                        }
                    }

                    // The validated inputs and all three flags are passed unchanged. The outputs
                    // and status come straight from PeakPickMICForMzList.
                    return massDataProc.PeakPickMICForMzList(massRawData, segmentNo, eventNo, mzTransitionList,
                                                             out massChrom, out peakDataList, executePeakPick, isProfile, executesMergingMzRange);
                }

                /// <summary>
                /// Folds the offset into both heights and then zeroes it, so a second call changes
                /// nothing. Example: H1 100, H2 120, Offset 5 becomes H1 105, H2 125, Offset 0.
                /// </summary>
                private void PeakOffsetToHeight(MassPeakTable peakData)
                {
                    peakData.H1 += peakData.Offset;
                    peakData.H2 += peakData.Offset;
                    peakData.Offset = 0;
                }

                /// <summary>
                /// A null list is ignored. Otherwise each table in the list is changed in place.
                /// </summary>
                private void PeakOffsetToHeight(List<MassPeakTable> peakDataList)
                {
                    if (peakDataList != null)
                    {
                        foreach (var item in peakDataList)
                        {
                            PeakOffsetToHeight(item);
                        }
                    }
                }
            }
        }
    }
}
