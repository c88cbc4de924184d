/*
 * Fills unset fields of compound and reference-ion table entries with defaults from the
 * quantitation parameters. It also writes edited compound tables into the shared ParamProc objects
 * and clears the data that depends on them: peak data, compound results, peak-pick parameters,
 * calibration curves and chromatogram caches. SetCompoundTable loads every dependent parameter set
 * first. It then either rebuilds the whole table through ReplaceCompoundTable or splices the given
 * entries in at compId. Ident tables are read and written through a stream for non-GCMS data and
 * through the compound table object for GCMS. Every edit sets a modified flag so that a later save
 * writes it out.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// MassDataProcオブジェクト
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// CompoundTableの初期値設定
        /// </summary>
        internal void SetDefaultToCompTable(Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compTbl)
        {
            // Starting at S_OK lets the same Succeeded chain guard each step, so nothing in
            // compTbl changes if the quantitation parameters cannot be fetched.
            IoModuleResult result = IoModuleResult.S_OK;

            Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam quantParam = null;

            if (Tool.Succeeded(result))
            {
                result = GetQuantParamInternalRef(out quantParam);
            }
            if (Tool.Succeeded(result))
            {
                // In each check below, zero (or a non-positive value, or an empty Unit) means
                // "unset" and is replaced from quantParam. A value already set by the caller is
                // kept.
                if (compTbl.WbFlag == 0)
                {
                    compTbl.WbFlag = quantParam.WbFlag;
                }

                // The stored codes are mapped rather than copied: quantParam 1 becomes 2, 2
                // becomes 3, and any other value falls back to 2.
                if (compTbl.PeakSelect == 0)
                {
                    // LabSolutions.exe側の値とIOModule側の値が逆になってるので変換している。
                    switch (quantParam.PeakSelect)
                    {
                        case 1:
                            compTbl.PeakSelect = 2;
                            break;
                        case 2:
                            compTbl.PeakSelect = 3;
                            break;
                        default:
                            compTbl.PeakSelect = 2;
                            break;
                    }
                }

                if (compTbl.MinSi <= 0)
                {
                    compTbl.MinSi = quantParam.MinSi;
                }

                if (compTbl.Band <= 0)
                {
                    compTbl.Band = quantParam.DefaultBand;
                }

                if (compTbl.CalcBy == 0)
                {
                    compTbl.CalcBy = quantParam.CalcBy;
                }

                if (compTbl.Function == 0)
                {
                    compTbl.Function = quantParam.Function;
                }

                if (compTbl.WeightedRegression == 0)
                {
                    compTbl.WeightedRegression = quantParam.WeightedRegression;
                }

                if (compTbl.ZeroThrough == 0)
                {
                    compTbl.ZeroThrough = quantParam.ZeroThrough;
                }

                if (compTbl.Unit.Length == 0)
                {
                    compTbl.Unit = quantParam.UnitName;
                }

                // If either bound is unset, both bounds are recomputed around Rt. The start is
                // clamped at 0 and the end is not, e.g. Rt 300 with DefaultProcTimeRt 500 gives 0
                // to 800.
                if (compTbl.StartPTime <= 0 || compTbl.EndPTime <= 0)
                {
                    if (quantParam.DefaultProcTimeMode == 0)
                    {
                    	// 絶対値
                        compTbl.StartPTime = compTbl.Rt - quantParam.DefaultProcTimeRt;
                        if (compTbl.StartPTime < 0)
                        {
                            compTbl.StartPTime = 0;
                        }
                        compTbl.EndPTime = compTbl.Rt + quantParam.DefaultProcTimeRt;
                    }
                    else
                    {
                    	// 相対値
                        int windowBand = GetWindowBandRange(quantParam, compTbl);
                        // The half-width is windowBand times DefaultProcTimeWb. windowBand comes
                        // from Rt when WbFlag is 1 and from Band otherwise, so Band must already
                        // be defaulted above.
                        compTbl.StartPTime = compTbl.Rt - windowBand * quantParam.DefaultProcTimeWb;
                        if (compTbl.StartPTime < 0)
                        {
                            compTbl.StartPTime = 0;
                        }
                        compTbl.EndPTime = compTbl.Rt + windowBand * quantParam.DefaultProcTimeWb;
                    }
                }

                // For QMethod 3 on a target-kind entry, only the -1 markers in the IS entry's Conc
                // are copied into this entry, for levels 0 to LevelMax-1. Other levels keep their
                // own values.
                if (3 == compTbl.QMethod && compTbl.IsTypeTargetKind(_fileObj.GetMassType() == MassType.GCMS))
                {
                    // ISTD対象のコンポの場合、ISの濃度情報をコピー
                    short compTblCount = ParamProc._compoundTableObj.GetCompTblCount();
                    short idNoIS = compTbl.IdNoIs;
                    // IdNoIs must name an existing entry, 1 to the current count. A value of 0 or
                    // one out of range skips the copy.
                    if (0 < idNoIS && idNoIS <= compTblCount)
                    {
                        Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compTbl_istd;
                        if (Tool.Succeeded(ParamProc._compoundTableObj.GetCompTblOne(
                            out compTbl_istd, idNoIS)))
                        {
                            for (int i = 0; i < quantParam.LevelMax; i++)
                            {
                                if (-1 == compTbl_istd.Conc[i])
                                {
                                    compTbl.Conc[i] = -1;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// ReferenceIonの初期値設定
        /// </summary>
        private void SetDefaultToReferenceIonTable(List<Calvetix.LabSolutions.IO.Generic.Param.MS.MassIdentTable> identTblList)
        {
            // A null or empty list leaves nothing to do and returns before the quantitation
            // parameters are read.
            if (identTblList == null || identTblList.Count == 0)
            {
                return;
            }
            Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam quantParam;
            // The result of this call is not checked.
            GetQuantParamInternalRef(out quantParam);
            short arMode = 0;
            // The mode is taken from the first entry only and then written to every entry in the
            // list, so all rows share one mode.
            arMode = identTblList[0].ArMode;
            if (arMode == 0)
            {
                // ModeのDefault値を設定
                arMode = quantParam.DefaultRefIonMode;
            }

            foreach (Calvetix.LabSolutions.IO.Generic.Param.MS.MassIdentTable identTbl in identTblList)
            {
                identTbl.ArMode = arMode;
                // RInt and both ratio values are kept scaled by 1000, so each bound is divided by
                // 1000 when stored. The defaults are multiplied by 1000 to match that scale.
                double targetMass = identTbl.RInt;
                double mapAttr1 = 0;
                double mapAttr2 = 0;
                if (identTbl.AbsRi == 0)
                {
                    mapAttr1 = quantParam.DefaultIonRatio * 1000;
                }
                else
                {
                    mapAttr1 = identTbl.AbsRi;
                }
                if (identTbl.RelRi == 0)
                {
                    mapAttr2 = quantParam.DefaultRelIonRatio * 1000;
                }
                else
                {
                    mapAttr2 = identTbl.RelRi;
                }

                double temp1 = 0;
                double temp2 = 0;
                double temp3 = 0;
                double temp4 = 0;
                switch (arMode)
                {
                    // Absolute window: RInt ± AbsRi. For example, RInt 100000 and AbsRi 500 give
                    // 99.5 to 100.5.
                    case 1:
                        temp1 = (targetMass - mapAttr1) / 1000;
                        temp2 = (targetMass + mapAttr1) / 1000;
                        break;
                    // Relative window: mapAttr2/1000 is a percentage of RInt. For example, RInt
                    // 100000 and RelRi 10000 (10%) give 90 to 110.
                    case 2:
                        temp1 = (targetMass - targetMass * (mapAttr2 / 1000) / 100) / 1000;
                        temp2 = (targetMass + targetMass * (mapAttr2 / 1000) / 100) / 1000;
                        break;
                    // Mode 4 takes the wider of the absolute and relative windows: the lower of
                    // the two starts and the higher of the two ends.
                    case 4:
                        temp3 = (targetMass - mapAttr1) / 1000;
                        temp4 = (targetMass + mapAttr1) / 1000;
                        double temp5 = (targetMass - targetMass * (mapAttr2 / 1000) / 100) / 1000;
                        double temp6 = (targetMass + targetMass * (mapAttr2 / 1000) / 100) / 1000;
                        if (temp3 < temp5)
                        {
                            temp1 = temp3;
                        }
                        else
                        {
                            temp1 = temp5;
                        }
                        if (temp4 < temp6)
                        {
                            temp2 = temp6;
                        }
                        else
                        {
                            temp2 = temp4;
                        }
                        break;
                    // Any other mode leaves both bounds at 0.
                    default:
                        break;
                }

                // Negative bounds, e.g. from a ratio larger than the mass, are clamped to 0.
                if (temp1 < 0)
                {
                    temp1 = 0;
                }
                if (temp2 < 0)
                {
                    temp2 = 0;
                }
                identTbl.RangeFrom = temp1;
                identTbl.RangeTo = temp2;
            }
        }

        private int GetWindowBandRange(Calvetix.LabSolutions.IO.Generic.Param.QuantitationParam quantitationParam, Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compTbl)
        {
            int currentRefIonMode = 0;
            // When WbFlag is 1, the local holds a band derived from Rt: Rt × window / 10000 +
            // 1200, truncated to int. For example, Rt 60000 with TargWindow 100 gives 600 + 1200 =
            // 1800. IS and target-kind entries use TargWindow and all others use RefWindow.
            if (1 == compTbl.WbFlag)
            {
                currentRefIonMode = compTbl.Rt;
                if (PeakTypes.Is == compTbl.Type || compTbl.IsTypeTargetKind(_fileObj.GetMassType() == MassType.GCMS))
                {
                    // I.S.
                    currentRefIonMode = (int)((double)currentRefIonMode * quantitationParam.TargWindow / 100.0 / 100.0 + 1200);
                }
                else
                {
                    // Ref.ion
                    currentRefIonMode = (int)((double)currentRefIonMode * quantitationParam.RefWindow / 100.0 / 100.0 + 1200);
                }
            }
            else
            {
                // When WbFlag is not 1, the entry's own Band is used unchanged.
                currentRefIonMode = compTbl.Band;
            }
            return currentRefIonMode;
        }

        /// <summary>
        /// CompoundTableSet
        /// </summary>
        internal IoModuleResult SetCompoundTable(List<Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable> compTblList, short compId)
        {
            // Null input is rejected before any loading or state change.
            if (compTblList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            MassType massType = _fileObj.GetMassType();
            // Each incoming entry is initialised for the file's mass type before it is compared
            // with or stored next to existing entries.
            for (short i = 0; i < compTblList.Count(); ++i)
            {
                compTblList[i].InitializeMassRaw(massType);
            }

            // All dependent tables are loaded into ParamProc before any edit, because the steps
            // below read and clear them. The chain stops at the first failure and returns it.
            IoModuleResult result = LoadComptblParam(false, true);
            if (Tool.Succeeded(result))
            {
                result = LoadQuantParam(false);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadCalibInfo(false);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadIdentTbl(false);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadPeakTbl();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            //キーIdを設定する
            result = SetCompoundKeyIDs(compTblList);
            if (Tool.Failed(result))
            {
                return result;
            }

            short compTblCount = ParamProc._compoundTableObj.GetCompTblCount();

            // A full replacement happens when compId is -1, or when compId is 0 and the entry
            // count differs. Each new entry then gets an empty results slot at IDs 1 to Count.
            if ((0 == compId && compTblList.Count != compTblCount) || -1 == compId)
            {
                result = ReplaceCompoundTable(compTblList);
                for (short idx = 1; Tool.Succeeded(result) && idx <= compTblList.Count; ++idx)
                {
                    result = _compoundResultObj.AddCompList(idx, new MassCompoundResults());
                }
                return result;
            }

            // compId 0 with an unchanged count also ends here as an invalid argument.
            if (compId <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // The last ID written must not exceed 4000. For example, compId 3999 with two entries
            // reaches 4000 and is accepted, but three entries reach 4001 and are rejected.
            if ((compId + compTblList.Count - 1) > 4000)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 変更情報の取り出し
            int deleteIdenty = 0;
            // Both arrays are sized to the larger of the old and new counts, because one slot may
            // be filled per table position.
            int calcurveMax = Math.Max(ParamProc._compoundTableObj.GetCompTblCount(), compTblList.Count);
            short[] idNoList = new short[calcurveMax];
            short[] calcurveIdList = new short[calcurveMax];
            if (idNoList == null || calcurveIdList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            bool needClearCalcurve = false;
            bool groupClear = false;
            HashSet<short> isNeedSetReferenceIonTable = new HashSet<short>();

            // 1. すべてのメモリを置き換える。

            // 1.1 読み出したすべてのCompoundTableをmemberから削除する。
            //  1.1.0 古いと新しいCompoundTableを保存する
            List<Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable> oldCompTblList = null;
            result = ParamProc._compoundTableObj.GetCompTable(out oldCompTblList);
            // 置き換え前！compTblListは置き換え後！
            if (Tool.Succeeded(result))
            {
                // Old entries are cloned into a map keyed by IdNo. Incoming entries then overwrite
                // IDs compId, compId+1 and so on, and IDs past the old count are added. Entries
                // outside that span keep their old contents.
                Dictionary<short, Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable> tblWorkDic = oldCompTblList.ToDictionary(c => c.IdNo, c => c.Clone());
                int idOffset = 0;
                _fileObj.GetLssStgObject(typeof(MassParametersObject).ToString());
                //  1.1.1 指定されたCompoundTableで更新
                //  変更CompTbl.IdNoをdescへ渡して置き換える
                foreach (Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable newCompTbl in compTblList)
                {
                    Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable temp = newCompTbl.Clone();
                    // A LinkageKey of 0 marks the spliced entry as having no key yet; the key is
                    // assigned further down.
                    temp.IdNo = ((short)(compId + idOffset));
                    temp.LinkageKey = 0;
                    // Only these spliced IDs get their reference-ion rows written later.
                    isNeedSetReferenceIonTable.Add(temp.IdNo);
                    tblWorkDic[temp.IdNo] = temp;
                    ++idOffset;
                }

                //  1.1.*IdNoで昇順した順番にする
                compTblList = new List<MassCompoundTable>(tblWorkDic.Values);
            }

            //  1.1.2 差し替え前のCompoundTableのIDと新しいCompoundTableのIDそしてMassの配列を運ぶ。
            if (Tool.Succeeded(result))
            {
                // compTblList[n] = new compTbl, oldCompTblList[n] = old compTbl.
                for (int i = 0; i < compTblList.Count; ++i)
                {
                    Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable reloadCompTbl;
                    // Each position i is compared with the entry stored at ID i+1. Any group
                    // change requests a group calibration clear. An entry whose curve can stay has
                    // its ID recorded, paired with itself, for ClearCalcurve. A changed or missing
                    // entry sets needClearCalcurve.
                    if (ParamProc._compoundTableObj.GetCompTblLocal((short)(1 + i), out reloadCompTbl))
                    {
                        if (reloadCompTbl.GroupNo != compTblList[i].GroupNo)
                        {
                            groupClear = true;
                        }
                        if (!IsNeedClearCalcurveForComptbl(reloadCompTbl, compTblList[i]))
                        {
                            idNoList[deleteIdenty] = reloadCompTbl.IdNo;
                            calcurveIdList[deleteIdenty] = reloadCompTbl.IdNo;
                            ++deleteIdenty;
                        }
                        else
                        {
                            needClearCalcurve = true;
                        }
                    }
                    else
                    {
                        needClearCalcurve = true;
                    }
                }
            }

            if (Tool.Succeeded(result))
            {
                // 計算式を変更する前に物質テーブルやComptbl依存保存するオブジェを更新する
                //  1.1.4 差し替え前に物質テーブルの変更に依存するオブジェを更新する
                Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compTblOld = null;
                for (short i = 0; i < compTblList.Count; ++i)
                {
                    // The lookup result is not checked. compTblOld may therefore be null, which
                    // counts as a change.
                    ParamProc._compoundTableObj.GetCompTblOne(out compTblOld, (short)(i + 1));
                    // A change in mass range, ppm setting or event number invalidates
                    // chromatogram-derived data for this ID. Such an entry gets a new LinkageKey,
                    // and an unchanged entry keeps the old one.
                    if (compTblOld == null || compTblList[i].StartMass != compTblOld.StartMass ||
                        compTblList[i].EndMass != compTblOld.EndMass ||
                        Tool.ChangePPM(compTblOld.PpmType, compTblOld.Ppm, compTblList[i].PpmType, compTblList[i].Ppm) ||
                        compTblList[i].EventNo != compTblOld.EventNo)
                    {
                        if (IsStreamExist("Compound Peak Table")) // クロマ波形に依存
                        {
                            // Peak data and compound results are cleared only if their streams
                            // exist. Each clear sets its owner's modified flag so the removal is
                            // saved.
                            _peakTableObject.DeletePeakDataForID(1, -1, (short)(i + 1), 0);	// 1 pair
                            ParamProc._compoundTableObj.SetModifiedFlag();
                        }
                        if (IsStreamExist(STMN_COMPOUNDRESULTS)) // クロマ波形に依存
                        {
                            _compoundResultObj.ClearQurListForComp((short)(i + 1));
                            _compoundResultObj.SetModifiedFlag();
                        }
                        if (MassType.GCMS != _fileObj.GetMassType())
                        {
                            // Peak-pick parameters are keyed per compound only outside GCMS, so
                            // they are deleted there alone.
                            DeletePeakPickParam(0, 0, 0, 0, 0, (short)(i + 1));
                        }
                        compTblList[i].LinkageKey = GetNewLinkageKey(oldCompTblList, compTblList);
                    }
                    else
                    {
                        compTblList[i].LinkageKey = compTblOld.LinkageKey;
                    }


                    if (isNeedSetReferenceIonTable.Contains(compTblList[i].IdNo))
                    {
                        // Reference-ion rows are written with the entry's new position as its ID,
                        // before the list on the entry is dropped below.
                        SetReferenceIonTable(compTblList[i]._massIdentTableList, (short)(i + 1));
                    }

                    if (MassType.GCMS == _fileObj.GetMassType())
                    {
                        // For GCMS, a new or re-evented entry gets its KeyId from the segment that
                        // contains its Rt. If the first segment number is not positive, KeyId is
                        // left as it was.
                        if (compTblOld == null || compTblList[i].EventNo != compTblOld.EventNo)
                        {
                            GcmsParametersObject paramObj = (GcmsParametersObject)_fileObj.GetLssStgObject(typeof(GcmsParametersObject).ToString());
                            List<short> segment;
                            paramObj.ConvertSegmentFromRTime(out segment, compTblList[i].Rt);
                            if (0 < segment[0])
                            {
                                compTblList[i].KeyId = paramObj.SegEvent2KeyID(segment[0], compTblList[i].EventNo);
                            }
                        }
                    }

                    //  1.2 all MassCompoundTableをMassobjectOneに設定する。
                    compTblList[i]._massIdentTableList = null;
                    // The ident rows live in the ident table object after SetReferenceIonTable, so
                    // the per-entry list is cleared before storage.
                    ParamProc._compoundTableObj.SetCompTblLocal(i + 1, compTblList[i]);
                }

                // ConvertTo2dps runs on both tables only after every entry is stored.
                ConvertTo2dps(ParamProc._compoundTableObj);
                ConvertTo2dps(ParamProc._identTableObj);
                ParamProc._compoundTableObj.SetModifiedFlag();

                //  1.3 ISTDを設定する。
                ParamProc._compoundTableObj.SetISTD();

                if (needClearCalcurve)
                {
                    // Calibration curves are cleared only when at least one entry needs it. The
                    // recorded IDs and their count tell ClearCalcurve which curves carry over.
                    ClearCalcurve(false, idNoList, calcurveIdList, deleteIdenty);
                }

                if (groupClear)
                {
                    ClearCalcurveGroup(true);
                }

                // キャッシュクリア
                ClearAllCompChromatogramCache();

                // Linked processing objects hold their own chromatogram caches, so those caches
                // are cleared too.
                foreach (var targetFileData in _toMassDataProcList)
                {
                    targetFileData.ClearAllCompChromatogramCache();
                }
            }
            idNoList = null;
            calcurveIdList = null;

            return result;
        }


        /// <summary>
        /// 物質テーブルの濃度単位を更新する.
        /// </summary>
        /// <param name="concentrationUnitDictionary">物質IDをKey、濃度単位を値とした辞書</param>
        /// <returns>IoModuleResult</returns>
        internal IoModuleResult SetCompoundTableConcentrationUnit(Dictionary<short, string> concentrationUnitDictionary)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Loading is skipped when the table object reports IsLoading. A load failure is
            // returned as E_FAIL rather than the original code.
            if (!_compoundTableObj.IsLoading)
            {
                result = LoadComptblParam(false, true);
                if (Tool.Failed(result))
                {
                    return IoModuleResult.E_FAIL;
                }
            }

            // Every key is checked before any entry is changed, so one unknown ID rejects the
            // whole request and leaves the table untouched.
            List<short> targetCompoundIdList = _compoundTableObj.GetMassCompoundTblMapRef().Keys.ToList();
            foreach (var conc in concentrationUnitDictionary)
            {
                if (!targetCompoundIdList.Contains(conc.Key))
                {
                    // 存在しないIndexの場合はエラー
                    return IoModuleResult.E_INVALIDARG;
                }
            }

            foreach (var conc in concentrationUnitDictionary)
            {
                // Keys of 0 or below are skipped. An entry that cannot be fetched is skipped
                // without error.
                if (conc.Key > 0)
                {
                    Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compTblOld = null;
                    _compoundTableObj.GetCompTblOne(out compTblOld, conc.Key);
                    if (compTblOld != null)
                    {
                        compTblOld.Unit = conc.Value;
                        _compoundTableObj.SetCompTblLocal(conc.Key, compTblOld);
                    }
                }
            }
            // The modified flag is set even when the dictionary is empty.
            ParamProc._compoundTableObj.SetModifiedFlag();

            return result;
        }

        /// <summary>
        /// GCの現在の編集中イベント番号から、変更された新しいセグメント番号での、接続可能なイベント番号を取得する.
        /// </summary>
        /// <param name="newSegmentNo">変更された新しいセグメント番号</param>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult GetGcmsConnectableNewEventNo(out short newEventNo, short oldEventNo, short oldSegmentNo, short newSegmentNo, GcmsParametersObject gcmsParamObj)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // newEventNo starts as oldEventNo, so it keeps that value when no matching event
            // exists in the new segment.
            newEventNo = oldEventNo;

            List<MassEventInfo> masseventinfo;
            result = gcmsParamObj.GetEventInfo(out masseventinfo);
            MassEventInfo oldmassEvent = null;
            if (Tool.Succeeded(result))
            {
                // The old event must exist in the old segment, or the call fails with
                // E_INVALIDARG.
                oldmassEvent = masseventinfo.Find(x => (x.Segment == oldSegmentNo && x.Event == oldEventNo));
                if (null == oldmassEvent)
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
            }
            if (Tool.Succeeded(result))
            {
                // A match is an event in the new segment with exactly the same StartMz and EndMz.
                // If there is none, the result stays S_OK and the event number is unchanged.
                MassEventInfo newmassEvent = masseventinfo.Find(x => (x.Segment == newSegmentNo && x.StartMz == oldmassEvent.StartMz && x.EndMz == oldmassEvent.EndMz));
                if (null != newmassEvent)
                {
                    short newEvent = newmassEvent.Event;
                    if (newEvent > 0)
                    {
                        // 新旧セグメントの間のすべてのセグメントに同じ質量範囲のイベントが必要
                        short fromSegmentNo = oldSegmentNo;
                        short toSegmentNo = newSegmentNo;
                        if (oldSegmentNo > newSegmentNo)
                        {
                            fromSegmentNo = newSegmentNo;
                            toSegmentNo = oldSegmentNo;
                        }
                        // Segments from the lower number up to, but not including, the higher one
                        // must each contain the same mass range. For example, old 2 and new 5
                        // checks segments 2, 3 and 4. The new segment itself was matched above.
                        for (short segmentIndex = fromSegmentNo; segmentIndex < toSegmentNo; ++segmentIndex)
                        {
                            if (null == masseventinfo.Find(x => (x.Segment == segmentIndex && x.StartMz == oldmassEvent.StartMz && x.EndMz == oldmassEvent.EndMz)))
                            {
                                result = IoModuleResult.E_INVALIDARG;
                                break;
                            }
                        }
                    }
                    // newEventNo is set even when the segment walk failed, so callers must check
                    // the result before using it.
                    newEventNo = newEvent;
                }
            }
            return result;
        }



        /// <summary>
        /// 検量線＋検量線グループを削除する.
        /// </summary>
        /// <returns></returns>
        private IoModuleResult ClearCalcurveGroup(bool deleteCalData = true)
        {
            // The group table and the group calibration info must both load before anything is
            // deleted. deleteCalData is passed through to choose whether the calibration data goes
            // as well.
            var result = LoadGrouptblParam(false, true);
            if (Tool.Succeeded(result))
            {
                result = LoadCalibInfoGroup(false);
            }
            if (Tool.Failed(result))
            {
                return result;
            }
            ParamProc._calibGroupObj.DeleteCalibInfoAll(deleteCalData);
            ParamProc._calibGroupObj.SetModifiedFlag();
            return result;
        }
        /// <summary>
        /// MassPeakPickParamの削除
        /// </summary>
        private IoModuleResult DeletePeakPickParam(int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId)
        {
            // Peak-pick parameters are loaded before deletion. The peak table object is flagged as
            // modified only when something was actually removed.
            IoModuleResult result = LoadPeakPickParam(false);

            if (Tool.Failed(result))
            {
                return result;
            }
            if (ParamProc._peakPickParamObject.DeletePeakPickParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId))
            {
                _peakTableObject.SetModifiedFlag();
            }
            return result;
        }
        /// <summary>
        /// CompoundTableを置き換える
        /// </summary>
        private IoModuleResult ReplaceCompoundTable(List<Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable> compTblList)
        {
            short deleteIdentity = 0;
            int compCount = compTblList.Count;
            // Counts are read before the null check, so the argument check below comes too late to
            // stop a null list.
            int oldCompCount = ParamProc._compoundTableObj.GetCompTblCount();
            int calcurveMax = Math.Max(oldCompCount, compCount);

            if (compTblList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 変更情報の取り出し
            short[] idNo = new short[calcurveMax];
            short[] calcurveId = new short[calcurveMax];
            if (idNo == null || calcurveId == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            // More than 4000 entries fails at once; the loops below are skipped because their
            // conditions require success.
            if (compCount > 4000)
            {
                result = IoModuleResult.E_INVALIDARG;
            }

            // Each new entry is matched with the first old entry that has the same name, type, IS
            // group, mass range, Rt, ppm, event and F0 to F3. The match records the old IdNo and
            // the new position (i+1), and these pairs tell ClearCalcurve and CompoundResultsClear
            // what carries over. A failed fetch of any old entry aborts the method.
            for (int i = 0; i < compCount && Tool.Succeeded(result); i++)
            {

                for (int j = 0; j < oldCompCount && Tool.Succeeded(result); j++)
                {
                    Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable compTbl;
                    result = ParamProc._compoundTableObj.GetCompTblOne(out compTbl, (short)(j + 1));

                    if ((Tool.Succeeded(result)) &&
                        compTbl.Name == compTblList[i].Name &&
                        compTbl.Type == compTblList[i].Type &&
                        compTbl.GrNoIs == compTblList[i].GrNoIs &&
                        compTbl.StartMass == compTblList[i].StartMass &&
                        compTbl.EndMass == compTblList[i].EndMass &&
                        compTbl.Rt == compTblList[i].Rt && // GCMS
                        compTbl.PpmType == compTblList[i].PpmType && // LCMS
                        compTbl.Ppm == compTblList[i].Ppm && // LCMS
                        compTbl.EventNo == compTblList[i].EventNo &&
                        compTbl.F0 == compTblList[i].F0 &&
                        compTbl.F1 == compTblList[i].F1 &&
                        compTbl.F2 == compTblList[i].F2 &&
                        compTbl.F3 == compTblList[i].F3)
                    {
                        idNo[deleteIdentity] = compTbl.IdNo;
                        calcurveId[deleteIdentity] = (short)(i + 1);
                        deleteIdentity++;
                        break;
                    }
                }
            }

            if (Tool.Succeeded(result))
            {
                //  1.1.2 差し替え前のCompoundTableのIDと新しいCompoundTableのIDそしてMassの配列を運ぶ。
                // compTblList[n] = new compTbl, oldCompTblList[n] = old compTbl.
                List<Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable> oldCompTblList = null;
                result = ParamProc._compoundTableObj.GetCompTable(out oldCompTblList);

                if (Tool.Succeeded(result))
                {
                    // Old and new tables are adjusted against each other before the stored entries
                    // are deleted, while both lists are still available.
                    result = AdjustNewAndOldCompoundTable(oldCompTblList, compTblList);
                }
            }

            if (Tool.Succeeded(result))
            {
                // Stored entries are deleted only if the ID-type peak-pick parameters were removed
                // first.
                result = DeleteAllPeakPickParam(PPParamType.ID);
                // This 'if' makes memory to be cleared.
                if (Tool.Succeeded(result))
                {
                    ParamProc._compoundTableObj.DeleteCompTblLocalAll();
                }
            }
            if (Tool.Succeeded(result))
            {
                // The ident table is emptied and then rebuilt entry by entry: each entry is stored
                // at ID i+1 together with its reference-ion rows.
                ParamProc._identTableObj.DeleteIdentTblAll();
                //  1.2 all MassCompoundTableをMassobjectOneに設定する。
                for (int i = 0; i < compCount; i++)
                {
                    ParamProc._compoundTableObj.SetCompTblLocal(i + 1, compTblList[i]);
                    SetReferenceIonTable(compTblList[i]._massIdentTableList, (short)(i + 1));
                }
                ParamProc._compoundTableObj.SetISTD();
            }

            if (Tool.Succeeded(result))
            {
                ConvertTo2dps(ParamProc._compoundTableObj);
                ConvertTo2dps(ParamProc._identTableObj);

                ParamProc._compoundTableObj.SetModifiedFlag();

                // Curves, the calibration data ID limit and compound results are all brought in
                // line with the new count and the old-to-new ID pairs.
                ClearCalcurve(false, idNo, calcurveId, deleteIdentity);

                ParamProc._calibrationObj.SetCalDataIdMax((short)compCount);

                CompoundResultsClear(idNo, calcurveId, deleteIdentity);
            }

            // キャッシュクリア
            ClearAllCompChromatogramCache();

            foreach (var targetFileData in _toMassDataProcList)
            {
                targetFileData.ClearAllCompChromatogramCache();
            }

            return result;
        }

        /// <summary>
        /// 検量線の削除が必要か判定する
        /// </summary>
        private bool IsNeedClearCalcurveForComptbl(Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable comptbl, Calvetix.LabSolutions.IO.Generic.Param.MS.MassCompoundTable newComptbl)
        {
            // A missing entry on either side always requires the curve to be cleared.
            if (comptbl == null || newComptbl == null)
            {
                // 質量範囲が変われば検量線は削除する
                return true;
            }
            // Any change to identity, type, IS group, mass range, ppm type, factors or standard ID
            // needs a new curve. Ppm itself is compared only when the new PpmType is nonzero.
            if (comptbl.IdNo != newComptbl.IdNo || comptbl.Type != newComptbl.Type ||
                comptbl.GrNoIs != newComptbl.GrNoIs || comptbl.StartMass != newComptbl.StartMass ||
                comptbl.EndMass != newComptbl.EndMass || comptbl.PpmType != newComptbl.PpmType ||
                (newComptbl.PpmType != 0 && comptbl.Ppm != newComptbl.Ppm) ||
                comptbl.CalcBy != newComptbl.CalcBy ||
                comptbl.FactorK != newComptbl.FactorK || comptbl.StdId != newComptbl.StdId ||
                comptbl.PeakCoeff != newComptbl.PeakCoeff)
            {
                return true;
            }

            CalibCurve calcurve = new CalibCurve();
            // With no stored curve for the old IdNo there is nothing to keep, so clearing is
            // reported.
            if (!ParamProc._calibrationObj.GetCalCurve(calcurve, comptbl.IdNo))
            {
                return true;
            }
            short calDataLvMax = ParamProc._calibrationObj.GetCalDataLevelMax();
            for (int i = 0; i < calDataLvMax; i++)
            {
                // Only levels whose bit is set in CalLevel are compared. For example, CalLevel
                // 0b101 checks the concentrations of levels 0 and 2 only.
                if ((calcurve.CalLevel & (1L << i)) != 0)
                {
                    if (comptbl.Conc[i] != newComptbl.Conc[i])
                    {
                        // 質量範囲とコンセントレーションの変化が検量線を削除する
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// GCMSは読み込めるかどうか確認.
        /// LCMSは参照分子量が0のレコードがあったら読み込みエラー(古いバージョンのバグを修正するため)
        /// </summary>
        private bool IsReadableIdentTbl()
        {
            if (Tool.GetMassType(_fileObj) != MassType.GCMS)
            {
                bool result = false;
                IStream pStream;
                // If the stream cannot be opened, the table is reported as unreadable. The stream
                // is closed in either case.
                if (Tool.Succeeded(ParamProc.GetStream(STMN_IDENTPEAKTABLE,
                    out pStream)))
                {
                    result = ParamProc._identTableObj.IsReadable_forLCMS(
                        pStream);
                }
                ParamProc.CloseStream(pStream);
                pStream = null;
                return result;
            }
            else
            {
                // GC向けにIdentTableが読み込めるかチェック.
                return ParamProc._identTableObj.IsReadableIdentTbl_forGCMS(ParamProc);
            }
        }

        /// <summary>
        /// IdentTableを読み込む.
        /// </summary>
        /// <param name="loadMine">自オブジェクトに読み込むか</param>
        /// <returns></returns>
        internal IoModuleResult LoadIdentTbl(bool loadMine = false)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // loadMine chooses between this object's ident table and stream and those of
            // ParamProc. Both the table and the stream source follow the same choice.
            IdentTableObject workIdentTblObj = loadMine ? _identTableObj : ParamProc._identTableObj;

            // IsLoading short-circuits with S_OK, so a table already marked this way is not read
            // again.
            if (workIdentTblObj.IsLoading)
            {
                return IoModuleResult.S_OK;
            }
            // Cached chromatograms are cleared before reading, because they depend on the ident
            // rows about to be replaced.
            ClearAllCompChromatogramCache();

            MassDataProcObject myObj = loadMine ? this : ParamProc;
            if (_fileObj.GetMassType() != MassType.GCMS)
            {
                IStream pStream;
                result = myObj.GetStream(
                    STMN_IDENTPEAKTABLE,
                    out pStream);
                if (Tool.Succeeded(result))
                {
                    result = workIdentTblObj.LoadIdentTbl_forLCMS(pStream);
                    // ConvertTo2dps is applied only after a successful LCMS load.
                    ConvertTo2dps(workIdentTblObj);
                }
                myObj.CloseStream(pStream);
                pStream = null;
            }
            else
            {
                if (Tool.Succeeded(result))
                {
                    // GCMS ident rows are read through the compound table object, so that table is
                    // loaded first into the same target.
                    result = LoadComptblParam(loadMine);
                }
                if (Tool.Succeeded(result))
                {
                    result = workIdentTblObj.LoadIdentTbl_forGCMS(myObj, myObj._compoundTableObj);
                }
            }
            return result;
        }

        private IoModuleResult SaveIdentTbl()
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Nothing is written unless the ident table was modified. Only this object's own table
            // and stream are used.
            if (_identTableObj.IsModified)
            {
                if (Tool.GetMassType(_fileObj) != MassType.GCMS)
                {
                    IStream pStream;
                    result = GetStreamSave(STMN_IDENTPEAKTABLE,
                                           out pStream);
                    if (Tool.Succeeded(result))
                    {
                        // GetCompoundMax is passed to the stream writer along with the table.
                        result = _identTableObj.SaveIdentTbl_forLCMS(pStream, GetCompoundMax());
                    }
                    CloseStream(pStream);
                    pStream = null;
                }
                else
                {
                    result = _identTableObj.SaveIdentTbl_forGCMS(this, _compoundTableObj);
                }
            }

            return result;
        }

        /// <summary>
        /// クラス内のロードするIdentTableをそのままに比較する.
        /// </summary>
        /// <param name="srcObj"></param>
        /// <returns></returns>
        private bool IsCompareIdentTbl(MassDataProcObject srcObj)
        {
            bool result = false;
            // Both objects load into their own ident tables. A load failure on either side makes
            // the comparison return false.
            IoModuleResult hr = LoadIdentTbl(true);
            if (Tool.Succeeded(hr))
            {
                hr = srcObj.LoadIdentTbl(true);
            }
            if (Tool.Succeeded(hr))
            {
                result = _identTableObj.Compare(srcObj._identTableObj);
            }
            return result;
        }

        private IoModuleResult CopyIdentTbl(MassDataProcObject fromObj)
        {
            IoModuleResult hr = LoadIdentTbl(true);
            if (Tool.Succeeded(hr))
            {
                // A source in RestrictSaveMode provides its ident table through
                // CopyIdentTblFromOtherDataProc instead of loading its own stream.
                if (!(fromObj.RestrictSaveMode))
                {
                    hr = fromObj.LoadIdentTbl(true);
                }
                else
                {
                    hr = fromObj.CopyIdentTblFromOtherDataProc();
                }
            }
            if (Tool.Succeeded(hr))
            {
                // The copy is marked modified, and the cache is cleared only when CopyFrom
                // succeeds.
                hr = _identTableObj.CopyFrom(fromObj._identTableObj);
                if (Tool.Succeeded(hr))
                {
                    _identTableObj.SetModifiedFlag();
                    ClearAllCompChromatogramCache();
                }
            }
            return hr;
        }
    }
}
