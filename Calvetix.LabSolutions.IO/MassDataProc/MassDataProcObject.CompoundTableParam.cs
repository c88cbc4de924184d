/*
 * Loads, queries, copies and saves a mass data processing object's compound table parameters, and
 * the quantitation results and peak tables tied to them. Loading runs through LoadComptblParam,
 * which picks a loader by mass type: GCMS loads calibration, compound and ident tables, other
 * types read a fixed and a variable stream. Every load ends with the standard spectrum. Getters
 * load what they need first and then read ParamProc's compound table, while the copy and compare
 * helpers load both objects' own tables. Each step returns an IoModuleResult, and later steps run
 * only while Tool.Succeeded holds. Copies set the modified flag so that a later save writes them
 * out.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Tool = Calvetix.LabSolutions.IO.Generic.Tool;
using System.Runtime.InteropServices;
using Google.Protobuf;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// 質量解析データ処理格納データオブジェクトクラス
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Finds the peak for a compound's reference ion. The stored 1-based index in the results
        /// record is turned into a position in the list from GetPeakDataFromCompTbl by subtracting
        /// an offset for that compound and ion. refIonNo is 1-based: 0 would index IndTblNo at -1
        /// and throw.
        /// </summary>
        internal IoModuleResult GetIdentRefIonPeakData(out MassPeakTable peakData, SampleInfoObject SampleInfoRef, short compId,
            short refIonNo, bool bProfile)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            peakData = null;
            List<MassCompoundResults> qurList;
            // This call's status, together with whether a results record exists for compId,
            // decides between going on and returning E_FAIL.
            result = GetCompoundResults(out qurList, SampleInfoRef, compId, 1, bProfile);
            MassCompoundResults qurDataComp = null;
            qurDataComp = _compoundResultObj.GetQurListForCompRef(compId);

            if (Tool.Succeeded(result) && qurDataComp != null)
            {
                ushort indTblNo = qurDataComp.IndTblNo[refIonNo - 1];
                // An index of zero means no peak is linked to this reference ion, so the result is
                // QUANTI_S_NOPEAK, not a failure.
                if (0<indTblNo)
                {
                    int offset = GetOffsetById(GetCompPeakOffsetDic(), compId, refIonNo);
                    // The offset must be positive and no larger than the stored index, so that the
                    // subtraction below cannot go negative.
                    if (offset > 0 && indTblNo >= offset)
                    {
                        List<MassPeakTable> peakList;
                        // If this fails, peakData stays null and the failure code is returned at
                        // the end.
                        result = GetPeakDataFromCompTbl(out peakList, compId, refIonNo);
                        if (Tool.Succeeded(result))
                        {
                            // Example: stored index 12 and offset 10 give list position 2, which
                            // must still fall inside the list or the result is QUANTI_S_NOPEAK.
                            int i = indTblNo - offset;
                            if (0 <= i && i < peakList.Count)
                            {
                                peakData =  peakList[i];
                            }
                            else
                            {
                                return IoModuleResult.QUANTI_S_NOPEAK;
                            }
                        }
                    }
                    else
                    {
                        return IoModuleResult.QUANTI_S_NOPEAK;
                    }
                }
                else
                {
                    return IoModuleResult.QUANTI_S_NOPEAK;
                }
            }
            else
            {
                return IoModuleResult.E_FAIL;
            }

            // Here result is either a success from GetPeakDataFromCompTbl with peakData set, or
            // that call's failure with peakData null.
            return result;
        }

        /// <summary>
        /// Passes each compound's table entry and peak to the results object for its GCMS
        /// adjustment. The compound table must be loaded first, and the loop stops at the first
        /// failure.
        /// </summary>
        internal IoModuleResult AdjustCompoudResultForGcms()
        {
            var result = IoModuleResult.S_OK;
            MassCompoundTable compound = null;
            MassPeakTable peak = null;
            result = LoadComptblParam();

            if (Tool.Succeeded(result))
            {
                // i is 0-based while compound IDs start at 1, so every lookup below uses i + 1.
                for (var i = 0; i < _compoundResultObj.GetCompIdMax() && Tool.Succeeded(result); i++)
                {
                    result = ParamProc._compoundTableObj.GetCompTblOneRef(out compound, (short)(i +1 ));
                    if (Tool.Succeeded(result))
                    {
                        peak = _peakTableObject.GetPeakDataOfCompTblRef((short)(i +1 ));
                    }
                    // The peak lookup returns no status, so this check still tests the result of
                    // GetCompTblOneRef.
                    if (Tool.Succeeded(result))
                    {
                        result = _compoundResultObj.AdjustCompoudResultForGcms(compound, peak, (short)(i +1 ));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Both peak tables are loaded before the copy, so the source holds data and the target is
        /// initialized. The modified flag is set only after the copy succeeds.
        /// </summary>
        private IoModuleResult CopyPeakTbl(MassDataProcObject fromObj)
        {
            var result = LoadPeakTbl();
            if (Tool.Succeeded(result))
            {
                result = fromObj.LoadPeakTbl();
            }
            if (Tool.Succeeded(result))
            {
                result = _peakTableObject.ShallowCopyFrom(fromObj._peakTableObject);
            }
            if (Tool.Succeeded(result))
            {
                _peakTableObject.SetModifiedFlag();
            }
            return result;
        }

        /// <summary>
        /// Same load, copy and mark sequence as CopyPeakTbl, applied to the quantitation result
        /// tables.
        /// </summary>
        private IoModuleResult CopyQurTable(MassDataProcObject fromObj)
        {
            var result = LoadQurTable();
            if (Tool.Succeeded(result))
            {
                result = fromObj.LoadQurTable();
            }
            if (Tool.Succeeded(result))
            {
                result = _compoundResultObj.ShallowCopyFrom(fromObj._compoundResultObj);
            }
            if (Tool.Succeeded(result))
            {
                _compoundResultObj.SetModifiedFlag();
            }
            return result;
        }

        /// <summary>
        /// 定量結果テーブルのピークテーブルのアドレスを調整する。
        /// </summary>
        /// <param name="startCompId">調整開始の成分Id。</param>
        /// <param name="targetPeakCount">ターゲットピーク削除数</param>
        /// <param name="refIonPeakCount">参照イオンピーク削除数</param>
        private void AdjustCompoundResultPeakTableIndex(short startCompId, int targetPeakCount, int refIonPeakCount)
        {
            // The counts are added to the stored indices, so with both counts zero nothing would
            // change and the work is skipped.
            if (targetPeakCount == 0 && refIonPeakCount == 0)
            {
                return;
            }
            // Compound IDs are 1-based, so the loop runs from startCompId through the count
            // inclusive.
            var compoundCount = ParamProc._compoundTableObj.GetCompTblCount();
            for (short id = startCompId; id <= compoundCount; id++)
            {
                MassCompoundResults qurData;
                if (_compoundResultObj.GetQurListForComp(out qurData, id))
                {
                    var isModified = false;
                    // A PeakTblNo of 0 means no linked peak and is left alone. Example: PeakTblNo
                    // 8 with targetPeakCount -3 becomes 5.
                    if (qurData.PeakTblNo != 0)
                    {
                        isModified = true;
                        int peakTableIndex = qurData.PeakTblNo;
                        peakTableIndex = peakTableIndex + targetPeakCount;
                        // A result of zero or below cannot be a valid 1-based index. The entry is
                        // zeroed and the exception stops the adjustment, leaving compounds already
                        // written back changed.
                        if (peakTableIndex > 0)
                        {
                            qurData.PeakTblNo = (ushort)peakTableIndex;
                        }
                        else
                        {
                            qurData.PeakTblNo = 0;
                            throw new System.InvalidOperationException("A failure occurred while adjusting peak indices after unidentified peaks were deleted.");
                        }
                    }
                    // Each results record has five reference-ion slots, and every nonzero one
                    // moves by both counts. Example: 20 with targetPeakCount -3 and
                    // refIonPeakCount -2 becomes 15.
                    for (int refIonPeakTableIndex = 0; refIonPeakTableIndex < 5; refIonPeakTableIndex++)
                    {
                        if (qurData.IndTblNo[refIonPeakTableIndex] != 0)
                        {
                            isModified = true;
                            int targetIndex = qurData.IndTblNo[refIonPeakTableIndex];
                            targetIndex = targetIndex + targetPeakCount + refIonPeakCount;
                            if (targetIndex > 0)
                            {
                                qurData.IndTblNo[refIonPeakTableIndex] = (ushort)targetIndex;
                            }
                            else
                            {
                                qurData.IndTblNo[refIonPeakTableIndex] = 0;
                                throw new System.InvalidOperationException("A failure occurred while adjusting peak indices after unidentified peaks were deleted.");
                            }
                        }
                    }
                    // The record is written back through AddCompList only when at least one index
                    // was shifted.
                    if (isModified)
                    {
                        _compoundResultObj.AddCompList(id, qurData);
                    }
                }
            }
            // Compounds before startCompId move only their reference-ion indices, and only by the
            // target-peak count.
            if (targetPeakCount != 0)
            {
                for (short id = 1; id < startCompId; id++)
                {
                    MassCompoundResults qurData;
                    if (_compoundResultObj.GetQurListForComp(out qurData, id))
                    {
                        var isModified = false;
                        for (int refIonPeakTableIndex = 0; refIonPeakTableIndex < 5; refIonPeakTableIndex++)
                        {
                            if (qurData.IndTblNo[refIonPeakTableIndex] != 0)
                            {
                                isModified = true;
                                // The ushort cast and compound assignment wrap modulo 65536 in an
                                // unchecked context, so a negative count still subtracts. Example:
                                // 20 plus (ushort)(-3), which is 65533, wraps to 17.
                                qurData.IndTblNo[refIonPeakTableIndex] += (ushort)targetPeakCount;
                            }
                        }
                        if (isModified)
                        {
                            _compoundResultObj.AddCompList(id, qurData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ピークテーブルをGCMS用に編集する。
        /// 見つかったピークを同定済みのピークで書き換え、同定ピークのAreaフラグを1にセットする。
        /// </summary>
        internal IoModuleResult SetPeakDataForGcms()
        {
            return _peakTableObject.SetPeakDataForGcms();
        }

        /// <summary>
        /// 質量電荷比が最も大きいイオンの値を取得する。
        /// </summary>
        /// <param name="massRawData">データアクセスクラス</param>
        /// <param name="spcProcessParam">スペクトル処理条件</param>
        /// <param name="compoundId">成分ID</param>
        /// <returns>最大イオンの値</returns>
        internal IoModuleResult GetFoundMassHigh(MassRawDataObject massRawData,
                                               MassSpcProcessParam spcProcessParam,
                                               short compoundId)
        {
            // The result stays S_OK unless the compound has no results record.
            var result = IoModuleResult.S_OK;
            // 成分数より大きい場合は対象データなしなのでエラーを返す
            if (GetCompoundCount() < compoundId || compoundId == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The value is computed before the record lookup and is 0 for every mass type except
            // LCMSQTOF.
            long foundMassHigh = CalculateFoundMassHigh(massRawData, spcProcessParam, compoundId);
            MassCompoundResults qurData = _compoundResultObj.GetQurListForCompRef(compoundId);
            if (qurData != null)
            {
                qurData.FoundMassHigh = foundMassHigh;
            }
            else
            {
                // Without a results record there is nowhere to store the value, so E_FAIL is
                // returned.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Returns the MassHigh of the centroid whose Mass is closest to a target mass. A refIonNo
        /// of 0 selects the compound's target, and 1 or more selects that 1-based reference ion. It
        /// first gets a spectrum for that peak, then picks the target mass from the acquisition
        /// mode of the compound's segment and event. Every early exit returns 0, and so does any
        /// mass type other than LCMSQTOF.
        /// </summary>
        internal long CalculateFoundMassHigh(MassRawDataObject massRawData,
                                               MassSpcProcessParam spcProcessParam,
                                               short compoundId, short refIonNo = 0)
        {
            long foundMassHigh = 0;
            int targetMass = 0;
            short eventNum = 0;
            if (_fileObj.GetMassType() != MassType.LCMSQTOF)
            {
                return foundMassHigh;
            }

            var result = this.GetCompoundTable(out var compTable, compoundId, 1);
            // compNum 1 asks for at most one entry, so an empty list means the compound ID has no
            // table entry.
            if (Tool.Failed(result) || compTable.Count() == 0)
            {
                return foundMassHigh;
            }

            result = this.GetCompoundTableRefIon(out var identTableList, compoundId);
            // A refIonNo larger than the number of reference-ion entries has no entry to read, so
            // the result is 0.
            if (Tool.Failed(result) || identTableList.Count() < refIonNo)
            {
                return foundMassHigh;
            }

            MassSpectrumObject specObj = new MassSpectrumObject();
            if (refIonNo == 0)
            {
                // The target's spectrum uses the compound table's event number, and the same event
                // is used below for the acquisition-mode lookup.
                eventNum = compTable[0].EventNo;
                MassPeakTable peakSelected;
                // The status is not checked here, only whether an identified peak came back.
                GetTargetIdentifiedResult(out peakSelected, compoundId);
                if (peakSelected == null)
                {
                    return foundMassHigh;
                }
                result = GetPeakDataSpec(out specObj, out _,
                    massRawData, spcProcessParam, peakSelected, false, 0);
            }
            else if (refIonNo > 0)
            {
                if (refIonNo > 0)
                {
                    eventNum = identTableList[refIonNo - 1].EventNo;
                    // A reference ion with event number 0 falls back to the compound's own event.
                    if (eventNum == 0)
                    {
                      eventNum = compTable[0].EventNo;
                    }
                }
                MassPeakTable peakData = null;
                List<MassPeakTable> peakDataList;
                // Candidate peaks are filtered only by compoundId and refIonNo, and the window
                // below picks one of them.
                result = _peakTableObject.GetPeakDataRef(
                    out peakDataList, 0, 0, 0, 0, 0, 0, 0, compoundId, refIonNo);
                if (Tool.Failed(result))
                {
                    return foundMassHigh;
                }

                MassPeakTable identPeakData;
                result = GetTargetIdentifiedResult(out identPeakData, compoundId);
                if (Tool.Failed(result))
                {
                    return foundMassHigh;
                }
                if(identPeakData != null)
                {
                    HakeiParam hakeiParam;
                    result = GetPeakPickParam(out hakeiParam, compoundId);
                    if (Tool.Failed(result))
                    {
                        return foundMassHigh;
                    }
                    // The window is centred on the identified target peak. Standard picking uses
                    // Rt ± PeakWidth×1000, so Rt 60000 with PeakWidth 0.5 gives 59500 to 60500.
                    // iPreCFinder and AI algorithms use the peak's T1 to T2. Any other algorithm
                    // leaves 0 to 0, and the first candidate inside the window is cloned.
                    foreach(MassPeakTable peakDataTmp in peakDataList)
                    {
                        int retentionTimeStart = 0;
                        int retentionTimeEnd = 0;

                        if(hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.StandardAlgorithm)
                        {
                            int rt = identPeakData.Rt;
                            int peakWidth = (int)(hakeiParam.PeakWidth * 1000);
                            retentionTimeStart = rt - peakWidth;
                            retentionTimeEnd = rt + peakWidth;
                        }
                        else if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder || PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                        {
                            retentionTimeStart = identPeakData.T1;
                            retentionTimeEnd = identPeakData.T2;
                        }

                        
                        if (retentionTimeStart<=peakDataTmp.Rt && peakDataTmp.Rt <= retentionTimeEnd)
                        {
                            peakData = peakDataTmp.Clone();
                            break;
                        }
                    }
                }
                else
                {
                    return foundMassHigh;
                }

                // With no candidate in the window, the raw spectrum at the scan for the identified
                // Rt in this event is used instead of a peak spectrum.
                if (peakData == null)
                {
                    uint scan = 0;
                    if(identPeakData != null)
                    {
                        result = massRawData.RTimeToScan(out scan, identPeakData.Rt, eventNum);
                    }
                    if(Tool.Failed(result))
                    {
                        return foundMassHigh;
                    }
                    result = massRawData.GetSpectrumByScan(out specObj, scan, false);
                }
                else
                {
                    result = GetPeakDataSpec(out specObj, out _,
                    massRawData, spcProcessParam, peakData, false, eventNum);
                }

            }

            // The acquisition mode comes from the file's mass parameters object, and without it no
            // target mass can be chosen.
            MassParametersObject massParams = (MassParametersObject)_fileObj.GetLssStgObject(typeof(MassParametersObject).FullName);
            if (massParams == null)
            {
                return foundMassHigh;
            }
            // The segment is found from the compound's own Rt even when a reference ion is being
            // processed.
            result = massRawData.RTimeToSegment(out short segId, compTable[0].Rt);  //MRMモードでは、0のRt指定ができない。
            if (Tool.Failed(result))
            {
                return foundMassHigh;
            }
            // MRM modes compare against StartMassRaw and Q-TOF MRM against EndMassRaw. Any other
            // mode leaves targetMass at 0, so the centroid with the smallest distance from 0 is
            // chosen.
            switch (massParams.GetAcqMode(segId, eventNum)) 
            {
                case AcqModes.RoutineMRM:       //Routine MRM
                case AcqModes.SingleMRM:        //Single MRM
                    targetMass = (refIonNo == 0) ? compTable[0].StartMassRaw : identTableList[refIonNo - 1].StartMassRaw;
                    break;
                //Q-TOF
                case AcqModes.QtflMRM:          //Q-Tof LC/MS/MS
                    targetMass = (refIonNo == 0) ? compTable[0].EndMassRaw : identTableList[refIonNo - 1].EndMassRaw;
                    break;
                default: break;
            }

            if (specObj != null &&
                specObj.CentroidList.Count > 0)
            {
                // OrderBy is stable, so on a tie the earlier centroid wins. Example: masses 1000
                // and 1010 with target 1008 pick the 1010 centroid's MassHigh.
                foundMassHigh = specObj.CentroidList.OrderBy(x => Math.Abs(x.Mass - targetMass)).Select(x => x.MassHigh).First();
            }

            return foundMassHigh;
        }

        /// <summary>
        /// 読み込みしたいときはこれを使って
        /// </summary>
        private bool IsReadableComptblParam()
        {
            // For non-GCMS types, both the fixed and the variable compound-table streams must pass
            // their readability checks. The variable stream is opened only after the fixed one
            // passes.
            if (Tool.GetMassType(_fileObj) != MassType.GCMS)
            {
                var isReadableCompTable = false;
                IStream stream;
                IoModuleResult result = ParamProc.GetStream(STMN_COMPOUNDTABLE, out stream);
                if ((Tool.Succeeded(result)))
                {
                    isReadableCompTable = ParamProc._compoundTableObj.IsReadable(stream);
                }
                // The stream is closed whether or not it opened or passed the check.
                ParamProc.CloseStream(stream);
                stream = null;
                if ((Tool.Succeeded(result) && isReadableCompTable))
                {
                    if (Tool.Succeeded(ParamProc.GetStream(STMN_COMPOUNDTABLE_VARIABLE, out stream)))
                    {
                        isReadableCompTable = ParamProc._compoundTableObj.IsReadableVariable(stream);
                    }
                    ParamProc.CloseStream(stream);
                    stream = null;
                }
                return isReadableCompTable;
            }
            else
            {
                // GCMS readability is decided entirely by the compound table object, given
                // ParamProc.
                return ParamProc._compoundTableObj.IsReadableComptblParam_forGCMS(ParamProc);
            }
        }

        /// <summary>
        ///  ピーク同定情報パラメータとSTDスペクトルデータ設定 
        /// </summary>
        /// <param name="loadMine">自身?</param>
        /// <param name="loadFlg">データ取得?</param>
        /// <param name="step">何ステップで取得?</param>
        private IoModuleResult LoadComptblParam(bool loadMine = false, bool loadFlg = true, ushort step = 0)
        {
            // loadMine selects whether this object or ParamProc owns the table being loaded.
            var result = IoModuleResult.S_OK;
            var fileObj = loadMine ? this : ParamProc;
            var compObj = fileObj._compoundTableObj;
            IStream stream = null;

            // With loadFlg false, the table is cleared and given step blank entries at IDs 1 to
            // step before loading. Example: step 3 adds entries 1, 2 and 3.
            if (!loadFlg)
            {
                compObj.ClearContents();
                var compTbl = new MassCompoundTable();
                for (var i = 1; i <= step && Tool.Succeeded(result); i++)
                {
                    result = compObj.SetCompTblLocal(i, compTbl);
                }
            }

            // While the table reports it is loading, S_OK is returned without reloading or
            // clearing caches.
            if (compObj.IsLoading) return IoModuleResult.S_OK;
            // Chromatograms cached per compound are dropped here, so none built from the previous
            // table are reused after the reload.
            ClearAllCompChromatogramCache();

            stream = null;

            // The loader is picked from this object's file mass type, even when ParamProc's table
            // is loaded.
            var massType = _fileObj.GetMassType();
            switch (massType)
            {
                case MassType.GCMS:
                    // GCMS order is calibration info, then the compound table (which is given the
                    // calibration object), then the ident table. Each step runs only if the one
                    // before succeeded.
                    if (Tool.Succeeded(result))
                    {
                        result = LoadCalibInfo(loadMine);
                    }
                    if (Tool.Succeeded(result))
                    {
                        result = compObj.LoadCompoundTbl_forGCMS(fileObj, fileObj._calibrationObj);
                    }
                    if (Tool.Succeeded(result))
                    {
                        result = LoadIdentTbl(loadMine);
                    }
                    break;
                case MassType.None:
                    // MassType.None has nothing to load and also skips the standard spectrum.
                    return IoModuleResult.S_OK;
                default:
                    result = fileObj.GetStream(STMN_COMPOUNDTABLE, out stream);
                    if (Tool.Succeeded(result))
                    {
                        result = compObj.LoadCompoundTbl_forLCMS(stream);
                        // m/z values are converted to two decimal places only for the mass types
                        // listed in ConvertTo2dps.
                        ConvertTo2dps(compObj);
                        if (Tool.Succeeded(result))
                        {
                            // load後にffff, ffffとリンクしている成分はfff, fffとリンクするように編集する
                            compObj.SetLinkageKeyForEmptyKey();
                        }
                    }
                    // The fixed stream is closed before the variable stream is opened, whatever
                    // the load outcome.
                    fileObj.CloseStream(stream);
                    stream = null;
                    if (Tool.Succeeded(result))
                    {
                        result = fileObj.GetStream(STMN_COMPOUNDTABLE_VARIABLE, out stream);
                        if (Tool.Succeeded(result))
                        {
                            result = compObj.LoadCompoundTblVariable_forLCMS(stream);
                        }
                        fileObj.CloseStream(stream);
                        stream = null;
                    }
                    break;
            }

            if (Tool.Succeeded(result))
            {
                // The standard spectrum is loaded after the table on both the GCMS and the stream
                // paths.
                result = LoadStandardSpectrum(fileObj, ref compObj);
            }

            return result;
        }

        /// <summary>
        /// Converts the table's m/z values to two decimal places only for the LC/MS and
        /// LabSolutions GC/MS types listed. LCMSQTOF, None, GCMS and any unlisted type are left as
        /// they are.
        /// </summary>
        private void ConvertTo2dps(CompoundTableObject compObj)
        {
            switch (_fileObj.GetMassType())
            {
                case MassType.LCMSQTOF:
                case MassType.None:
                case MassType.GCMS:
                    break;
                case MassType.LCMS2020:
                case MassType.LCMS80XX:
                case MassType.LCMS8080:
                case MassType.LabSolGCMSSQ:
                case MassType.LCMSCompact:
                case MassType.LabSolGCMSTQ:
                case MassType.LabSolGCMSNTSQ:
                    compObj.ConvertMZsTo2dps();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mass-type rule as the compound-table overload, applied to an ident table.
        /// </summary>
        private void ConvertTo2dps(IdentTableObject identObj)
        {
            switch (_fileObj.GetMassType())
            {
                case MassType.LCMSQTOF:
                case MassType.None:
                case MassType.GCMS:
                    break;
                case MassType.LCMS2020:
                case MassType.LCMS80XX:
                case MassType.LCMS8080:
                case MassType.LabSolGCMSSQ:
                case MassType.LCMSCompact:
                case MassType.LabSolGCMSTQ:
                case MassType.LabSolGCMSNTSQ:
                    identObj.ConvertMZsTo2dps();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mass-type rule again, applied to a peak table.
        /// </summary>
        private void ConvertTo2dps(PeakTableObject peakTableObj)
        {
            switch (_fileObj.GetMassType())
            {
                case MassType.LCMSQTOF:
                case MassType.None:
                case MassType.GCMS:
                    break;
                case MassType.LCMS2020:
                case MassType.LCMS80XX:
                case MassType.LCMS8080:
                case MassType.LabSolGCMSSQ:
                case MassType.LCMSCompact:
                case MassType.LabSolGCMSTQ:
                case MassType.LabSolGCMSNTSQ:
                    peakTableObj.ConvertMZsTo2dps();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// パラメータの更新
        /// </summary>
        /// <returns>処理結果</returns>
        private IoModuleResult SaveComptblParam()
        {
            // Saves this object's own compound table, not ParamProc's, and only if it is marked
            // modified. Otherwise S_OK is returned without writing.
            var result = IoModuleResult.S_OK;

            if (_compoundTableObj.IsModified)
            {
                var massType = Tool.GetMassType(_fileObj);
                if (massType != MassType.GCMS)
                {
                    IStream stream;
                    // Non-GCMS types write the fixed stream, then the variable stream, closing
                    // each after use. The variable stream is written only if the fixed one
                    // succeeded.
                    result = GetStreamSave(STMN_COMPOUNDTABLE, out stream);
                    if (Tool.Succeeded(result))
                    {
                        result = _compoundTableObj.SaveCompoundTbl(stream);
                    }
                    CloseStream(stream);
                    stream = null;
                    if (Tool.Succeeded(result))
                    {
                        result = GetStreamSave(STMN_COMPOUNDTABLE_VARIABLE, out stream);
                        if (Tool.Succeeded(result))
                        {
                            result = _compoundTableObj.SaveCompoundTblVariable(stream);
                        }
                        CloseStream(stream);
                        stream = null;
                    }

                    // LabSolutions GC/MS types also save their standard spectrum data after both
                    // streams.
                    if (Tool.Succeeded(result) && Tool.IsLabSolutionsGCMS(massType))
                    {
                        result = SaveStandardSpectrumData(this);
                    }
                }
                else
                {
                    // GCMS uses the table object's own save routine, and then saves standard
                    // spectrum data as well.
                    result = _compoundTableObj.SaveComptblParam_forGCMS(this);
                    if (Tool.Succeeded(result))
                    {
                        result = SaveStandardSpectrumData(this);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// パラメータの比較Load(内部用)
        /// </summary>
        /// <param name="srcObj">比較するデータを含むオブジェクト</param>
        /// <returns>true:一致</returns>
        private bool IsCompareComptblParam(MassDataProcObject srcObj)
        {
            // Both objects load their own tables with loadMine true. Any load failure gives false,
            // not an error.
            var result = false;
            var status = LoadComptblParam(true);
            if (Tool.Succeeded(status))
            {
                status = srcObj.LoadComptblParam(true);
            }
            if (Tool.Succeeded(status))
            {
                result = _compoundTableObj.Compare(srcObj._compoundTableObj);
            }
            return result;
        }

        /// <summary>
        /// 指定したオブジェクトから、コピー(Load ->Copy -> Setmodify 内部使用) 
        /// </summary>
        /// <param name="fromObj">この情報でパラメータを上書きするデータを含んだオブジェクト</param>
        /// <returns>処理結果</returns>
        private IoModuleResult CopyComptblParam(MassDataProcObject fromObj)
        {
            // A source in RestrictSaveMode fills its own table from its ParamProc first. After the
            // copy, the modified flag and a cleared chromatogram cache keep the new table from
            // being mixed with old state.
            var result = LoadComptblParam(true);
            if (Tool.Succeeded(result))
            {
                if (!fromObj.RestrictSaveMode)
                {
                    result = fromObj.LoadComptblParam(true);
                }
                else
                {
                    result = fromObj.CopyComptblParamFromOtherDataProc();
                }
            }
            if (Tool.Succeeded(result))
            {
                result = _compoundTableObj.CopyFrom(fromObj._compoundTableObj);
                if (Tool.Succeeded(result))
                {
                    _compoundTableObj.SetModifiedFlag();
                    ClearAllCompChromatogramCache();
                }
            }
            return result;
        }

        /// <summary>
        /// もう一つのDataProcからクオンティテーションメソッドパラメータ情報を取得する。
        /// DataProcからコピーされたファイル向け(主に分析設計用ファイル)
        /// </summary>
        /// <returns>処理結果</returns>
        private IoModuleResult CopyComptblParamFromOtherDataProc()
        {
            // Loads ParamProc's table, because loadMine defaults to false, and then copies it into
            // this object's own table.
            var result = LoadComptblParam();

            if (Tool.Succeeded(result))
            {
                result = _compoundTableObj.CopyFrom(ParamProc._compoundTableObj);
            }
            return result;
        }

        /// <summary>
        /// 成分条件を取得する
        /// </summary>
        /// <param name="compTblList">成分条件(リスト)を取得するパラメータ</param>
        /// <param name="compId">成分ID</param>
        /// <param name="compNum">取得したい成分条件数</param>
        /// <param name="setDefault">初期値再設定パターン</param>
        /// <returns>実行結果</returns>
        public IoModuleResult GetCompoundTable(out List<MassCompoundTable> compTblList, short compId = 1, short compNum = -1, bool setDefault = false)
        {
            // Before reading the table, the compound table, quantitation parameters, result table
            // and ident table are loaded in that order.
            var result = LoadComptblParam();
            if (Tool.Succeeded(result))
            {
                result = LoadQuantParam();
            }
            if (Tool.Succeeded(result))
            {
                result = LoadQurTable();
            }
            if (Tool.Succeeded(result))
            {
                result = LoadIdentTbl(false);
            }
            // compTblList stays null on any load failure, and the later loops are guarded by the
            // same status, so they do not run.
            compTblList = null;
            if (Tool.Succeeded(result))
            {
                result = ParamProc._compoundTableObj.GetCompTable(out compTblList, compId, compNum);
            }
            if (Tool.Succeeded(result))
            {
                // Entries are assumed to have consecutive IDs starting at compId. Example: compId
                // 3 with i 2 reads the ident table of compound 5.
                for (short i = 0; i < compTblList.Count; ++i)
                {
                    List<MassIdentTable> identTblList;
                    // The status of this lookup is ignored, and whatever list comes back is
                    // attached.
                    GetIdentPeakTable(out identTblList, (short)(compId + i));
                    if (setDefault)
                    {
                        SetDefaultToReferenceIonTable(identTblList);
                    }
                    compTblList[i]._massIdentTableList = identTblList;

                    // The compound takes its ArMode from the first reference-ion entry when there
                    // is one.
                    if (identTblList.Count > 0)
                    {
                        compTblList[i].ArMode = identTblList[0].ArMode;
                    }
                }
            }
            if (Tool.Succeeded(result))
            {
                if (setDefault)
                {
                    // 未定量ピークを初期値に再設定する
                    foreach (var item in compTblList)
                    {
                        SetDefaultToCompTable(item);
                    }
                }

                foreach (var item in compTblList)
                {  //リストが空の時、本ループは回らない
                    //保持時間を設定
                    if (PeakTypes.Discovery == item.Type)
                    {
                        //保持時間が登精度化していればそれを使う
                        MassCompoundResults qurData;
                        // Bit 0 of IdError gates the use of the identified retention time. The
                        // target identification lookup must also succeed.
                        if (_compoundResultObj.GetQurListForComp(out qurData, item.IdNo) && (1 & qurData.IdError) != 0)
                        {
                            //保持時間が登精度化している状態ではRtもStartPTimeもEndPTimeもDBに保存されている
                            //しかし使いにくいので同定済みの値で書き換えて返している
                            //STとEndは積分ピーク幅で再計算する
                            MassPeakTable targetIden;
                            if (Tool.Succeeded(GetTargetIdentifiedResultRef(out targetIden, item.IdNo, true)))
                            {
                                //実際に測定した値で上書き
                                var tmpCompT = item.Clone();
                                //この時点でStartPTimeやEndPTimeは未定量固定になっているので、元の値に戻して再計算する
                                SetDefaultToCompTable(tmpCompT);

                                // The half-width is taken from the default end side. Example:
                                // default Rt 5000 and EndPTime 5600 give 600, so an identified Rt
                                // of 5200 produces 4600 to 5800.
                                var rtRange = tmpCompT.EndPTime - tmpCompT.Rt;

                                //保持時間の変更を行う
                                item.Rt = targetIden.Rt;    //とりあえず保持時間を先頭に持ってくる
                                item.StartPTime = item.Rt - rtRange;
                                item.EndPTime = item.Rt + rtRange;

                                // Example: an identified Rt of 300 with half-width 600 would start
                                // at -300, so the start is clamped to 0.
                                if (item.StartPTime < 0)
                                { /*スタート時間が負になってしまったらそれはおかしい*/
                                    item.StartPTime = 0;
                                }
                            }
                        }
                        else
                        {
                            //未定量時の初期化
                            item.Rt = 1;//NFでなければ常に保持時間は1として扱う
                            item.StartPTime = 0;
                            // A start of 0 and an end of int.MaxValue leave the window unbounded
                            // for discovery compounds without an identified Rt.
                            item.EndPTime = int.MaxValue;
                        }
                    }

                    CalibCurve calibCurve = new CalibCurve();
                    // The function remap applies only to GCMS data whose calibration curve has
                    // CalFlag 0.
                    if (Tool.Succeeded(GetCalCurve(calibCurve, item.IdNo)) &&
                        (calibCurve.CalFlag == 0) &&
                        (MassType.GCMS == this._fileObj.GetMassType()))
                    {
                        // HEIGHT becomes AREA_HEIGHT and HEIGHT_HEIGHT becomes HEIGHT_AREA. AREA
                        // and every other function stay unchanged.
                        switch (item.Function)
                        {
                            case Functions.AREA: break;
                            case Functions.HEIGHT: item.Function = Functions.AREA_HEIGHT; break;
                            case Functions.HEIGHT_HEIGHT: item.Function = Functions.HEIGHT_AREA; break;

                            default: break;
                        }
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// 指定した成分IDのCompoundTable を取得する
        /// </summary>
        internal IoModuleResult GetCompoundTableRef(out MassCompoundTable compTblRef, short compId)
        {
            // Loads only the compound table, unlike GetCompoundTable. The entry comes straight
            // from ParamProc, with no ident list attached and no retention-time or function
            // changes.
            compTblRef = null;
            var result = LoadComptblParam();

            if (Tool.Succeeded(result))
            {
                result = ParamProc._compoundTableObj.GetCompTblOneRef(out compTblRef, compId);
            }

            return result;
        }
    }
}
