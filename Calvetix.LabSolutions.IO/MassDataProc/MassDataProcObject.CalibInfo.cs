/*
 * Manages the calibration-curve data of a mass-spectrometry processing object. It loads the data
 * from three storage streams (curve info, peak info and data-file list), saves it back when
 * modified, compares and copies it between objects, and answers queries about curves, peaks,
 * levels and standard data files. Most query methods first call LoadCalibInfo with its default,
 * which uses the calibration object and streams of ParamProc rather than this instance, so their
 * results reflect ParamProc's data; the compare and copy helpers pass loadMine true to use each
 * instance's own object. Levels run 1 to 64 and repetitions 1 to CustomParamCount, and most entry
 * points reject other values with E_INVALIDARG before loading. GetCalibPoint combines curve, peak,
 * compound-table and quantitation data into per-level point data, while the GetCalibData variants
 * and the Original helpers build per-level path lists, the latter from the audit-trail copies of
 * the same streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// MSデータ処理オブジェクトクラス
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
        #region Audittrailメソッド

        #region 処理系メソッド監査

        /// <summary>
        /// オートピークピッキング監査
        /// </summary>
        /// <param name="startMass">レンジ開始質量</param>
        /// <param name="endMass">レンジ終了質量</param>
        /// <param name="segment">セグメント番号</param>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="channel">チャンネル番号</param>
        /// <returns></returns>
        private IoModuleResult RegisterProcAuditIntegrate(int startMass, int endMass, short segment, short eventNo, short channel)
        {
            // The free text of the audit entry is the segment label followed directly by the
            // segment number, a comma, then the mass label, a colon and the range string built
            // from startMass and endMass.
            string engageObj = "";
            uint defRscId = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);       //処理結果
            string rcSegment = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_SEGMENT);         //セグメント
            string rcMass = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_MASS);               //質量
            string massStr = Tool_MakeMassNumberRangeToString(startMass, endMass, false);       //文字列作成
            engageObj = $"{rcSegment}{segment},{rcMass}:{massStr}";

            //監査情報を作成しリストに入れ保持させる
            _processAuditList.Add(new AuditTrailContents(
                   AuditTrailContents.Categoy.quantitativeAnalysis,                           // カテゴリ：定量解析
                   defRscId,                                                                  // 処理結果
                   Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUALIFSECTION),              // 条件範囲
                   Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING),           // オートピークピッキング
                   0,
                   engageObj)
                    );
            // The entry is only queued in _processAuditList here and nothing is written, so the
            // method reports S_OK unconditionally.
            return IoModuleResult.S_OK;
        }

        #endregion

        #endregion

        #region 検量線・検量線グループ用メソッド

        #region プロパティ

        /// <summary>
        /// 検量線情報取得
        /// </summary>
        internal CalibDataFile CalibDataFile => _calibrationObj.CalibDataFile;

        /// <summary>
        /// 検量線ピーク情報取得
        /// </summary>
        internal List<CalibPeak> CalibPeaks => _calibrationObj.CalibPeaks;

        /// <summary>
        /// 検量線グループ検量線情報取得
        /// </summary>
        internal CalibDataFile GroupCalibDataFile => _calibGroupObj.CalibDataFile;

        /// <summary>
        /// 検量線グループ検量線ピーク情報取得
        /// </summary>
        internal List<CalibPeak> GroupCalibPeaks => _calibGroupObj.CalibPeaks;

        #endregion

        #region 検量線系メソッド
        /// <summary>
        /// 検量線情報が読み取り可能かどうかを判定します
        /// </summary>
        /// <returns></returns>
        private bool IsReadableCalibInfo()
        {
            // Checks ParamProc's calibration object, not this instance's own _calibrationObj.
            return ParamProc._calibrationObj.IsReadable();
        }

        /// <summary>
        /// 検量線情報のロードを行います。
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult LoadCalibInfo(bool loadMine = false)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            // loadMine chooses whose data is loaded. False, the default used by every query method
            // in this file, selects ParamProc's calibration object and streams; true selects this
            // instance's own. The object and the stream owner are chosen by the same flag, so they
            // always belong together.
            CalibrationObject calibrationObj = loadMine ? _calibrationObj : ParamProc._calibrationObj;
            if (calibrationObj == null)
            {
                return IoModuleResult.E_FAIL;
            }
            // When IsLoading already reports true, no stream is opened and S_OK is returned, so
            // callers can invoke this before every query.
            if (calibrationObj.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            MassDataProcObject dataProcObj = loadMine ? this : ParamProc;
            IStream curveInfoStream = null;
            IStream peakInfoStream = null;
            IStream dataFileStream = null;

            // Streams are opened in the order curve info, peak info, data file, each only if the
            // previous step succeeded; the first failure skips the remaining steps and becomes the
            // return value.
            ret = dataProcObj.GetStream(STMN_COMPOUNDCALIBCURVEINFO, out curveInfoStream);
            if (Tool.Succeeded(ret))
            {
                ret = dataProcObj.GetStream(STMN_COMPOUNDCALIBPEAKINFO, out peakInfoStream);
            }
            if (Tool.Succeeded(ret))
            {
                ret = dataProcObj.GetStream(STMN_CALIBDATAFILE, out dataFileStream);
            }

            if (Tool.Succeeded(ret))
            {
                ret = calibrationObj.LoadCalibInfo(curveInfoStream, peakInfoStream, dataFileStream);
            }

            // All three CloseStream calls run whether or not the streams were opened or the load
            // succeeded, so an early failure still releases whatever was obtained.
            dataProcObj.CloseStream(curveInfoStream);
            dataProcObj.CloseStream(peakInfoStream);
            dataProcObj.CloseStream(dataFileStream);

            curveInfoStream = null;
            peakInfoStream = null;
            dataFileStream = null;

            return ret;
        }

        /// <summary>
        /// 検量線情報をファイルへ書き込みます。
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult SaveCalibInfo()
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Nothing is written unless this instance's own calibration object exists and is
            // flagged as modified (CopyCalibInfo sets that flag); otherwise S_OK is returned.
            if (_calibrationObj?.IsModified ?? false)
            {
                // 化合物増加枠確保
                ret = _calibrationObj.ReallocCalCurve(GetCompoundMax());

                // Stream オブジェクト
                IStream dataFileStream = null;
                IStream curveInfoStream = null;
                IStream peakInfoStream = null;

                // This assignment replaces the ReallocCalCurve result, so the return value
                // reflects only the stream and save steps. The curve-info stream is held in
                // dataFileStream and the data-file stream in curveInfoStream. The arguments
                // therefore reach SaveCalibInfo in curve info, peak info, data file order, the
                // same order LoadCalibInfo uses.
                ret = GetStreamSave(STMN_COMPOUNDCALIBCURVEINFO, out dataFileStream);
                if (Tool.Succeeded(ret))
                {
                    ret = GetStreamSave(STMN_COMPOUNDCALIBPEAKINFO, out peakInfoStream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = GetStreamSave(STMN_CALIBDATAFILE, out curveInfoStream);
                        if (Tool.Succeeded(ret))
                        {
                            ret = _calibrationObj.SaveCalibInfo(dataFileStream, peakInfoStream, curveInfoStream);
                        }
                    }
                }

                // Closed unconditionally, including any stream left null by an earlier failure.
                CloseStream(dataFileStream);
                CloseStream(peakInfoStream);
                CloseStream(curveInfoStream);

                dataFileStream = null;
                peakInfoStream = null;
                curveInfoStream = null;
            }

            return ret;
        }

        /// <summary>
        /// 検量線情報を比較します。
        /// </summary>
        /// <param name="srcObj"></param>
        /// <returns></returns>
        private bool IsCompareCalibInfo(MassDataProcObject srcObj)
        {
            // Both objects load their own data (loadMine true). If either load fails, the result
            // is false without a comparison; otherwise it is whatever _calibrationObj.Compare
            // reports for the source object.
            bool isDiff = false;
            IoModuleResult ret = LoadCalibInfo(true);
            if (Tool.Succeeded(ret))
            {
                ret = srcObj.LoadCalibInfo(true);
            }
            if (Tool.Succeeded(ret))
            {
                isDiff = _calibrationObj.Compare(srcObj._calibrationObj);
            }

            return isDiff;
        }

        /// <summary>
        /// 検量線情報をコピーします。
        /// </summary>
        /// <param name="fromObj"></param>
        /// <returns></returns>
        private IoModuleResult CopyCalibInfo(MassDataProcObject fromObj)
        {
            IoModuleResult ret = LoadCalibInfo(true);
            if (Tool.Succeeded(ret))
            {
                ret = fromObj.LoadCalibInfo(true);
            }

            // The copy happens only when the source reports IsLoading after its load; otherwise
            // the successful load result is returned and nothing changes.
            if (Tool.Succeeded(ret) && fromObj._calibrationObj.IsLoading)
            {
                ret = _calibrationObj.CopyFrom(fromObj._calibrationObj);
                if (Tool.Succeeded(ret))
                {
                    // Marking the target modified is what makes a later SaveCalibInfo on this
                    // instance write the copied data.
                    _calibrationObj.SetModifiedFlag();
                }
            }

            return ret;
        }

        /// <summary>
        /// 検量データファイル名を取得します
        /// </summary>
        /// <param name="fullPath"></param>
        /// <param name="name"></param>
        /// <param name="levelNo"></param>
        /// <param name="timeNo"></param>
        /// <returns>
        /// IoModuleResult.S_OK，IoModuleResult.E_INVALIDARG，IoModuleResult.QUANTI_S_NOTEXISTSTDDATA(ファイルなし)
        /// </returns>
        internal IoModuleResult GetCalDataName(out string fullPath, out string name, short levelNo, short timeNo)
        {
            fullPath = "";
            name = "";
            // levelNo must be 1..64 and timeNo 1..CustomParamCount; for example, levelNo 0 or 65
            // returns E_INVALIDARG with both outputs left as empty strings.
            if (levelNo > 64 || levelNo <= 0 ||
               timeNo > CustomParamCount || timeNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadCalibInfo();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // An S_FALSE from the calibration object (no file for that level and repetition) is
            // reported as QUANTI_S_NOTEXISTSTDDATA; name is filled only for other success codes.
            ret = ParamProc._calibrationObj.GetFileName(out fullPath, levelNo, timeNo);
            if (IoModuleResult.S_FALSE == ret)
            {
                ret = IoModuleResult.QUANTI_S_NOTEXISTSTDDATA;
            }
            else if (Tool.Succeeded(ret))
            {
                // Trailing backslashes are trimmed first so that a folder-style path still yields
                // its last segment: "a\b\" gives "b" rather than the empty string Path.GetFileName
                // would return.
                name = Path.GetFileName(fullPath.TrimEnd('\\'));
            }

            return ret;
        }

        /// <summary>
        /// 平均回数を取得します。
        /// </summary>
        /// <param name="maxAveTimeNum"></param>
        /// <param name="levelNo"></param>
        /// <returns></returns>
        internal IoModuleResult GetAveTimes(out short maxAveTimeNum, short levelNo)
        {
            maxAveTimeNum = 0;
            // Same 1..64 level range as GetCalDataName; maxAveTimeNum stays 0 on rejection or load
            // failure.
            if (levelNo > 64 || levelNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            ret = LoadCalibInfo();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // The count comes from ParamProc's calibration object, loaded just above.
            return ParamProc._calibrationObj.GetAveTimes(out maxAveTimeNum, levelNo);
        }

        /// <summary>
        /// 検量線情報を取得します。
        /// </summary>
        /// <param name="calibCurve"></param>
        /// <param name="compId"></param>
        /// <returns></returns>
        internal IoModuleResult GetCalCurve(CalibCurve calibCurve, short compId)
        {
            // Only the lower bound of compId is checked here; the compound-table lookup below
            // decides what an unknown ID yields.
            if (compId <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadCalibInfo();
            if (Tool.Succeeded(ret))
            {
                // Both the calibration info and the compound table must be loaded, because the
                // compound's peak type decides where the curve comes from.
                ret = LoadComptblParam();
            }

            if (Tool.Failed(ret))
            {
                return ret;
            }

            // Cleared before filling, so a caller-supplied object reused across calls carries
            // nothing over.
            calibCurve.Clear();

            MassCompoundTable compTbl = null;
            ret = ParamProc._compoundTableObj.GetCompTblOne(out compTbl, compId);
            if (Tool.Succeeded(ret))
            {
                // Internal-standard compounds (Is and IsRef) get no curve from the calibration
                // object; only IdNo is set. For other compounds, a failed lookup still leaves IdNo
                // set to compId.
                if (PeakTypes.Is == compTbl.Type || PeakTypes.IsRef == compTbl.Type)
                {
                    calibCurve.IdNo = compId;
                }
                else
                {
                    if (!ParamProc._calibrationObj.GetCalCurve(calibCurve, compId))
                    {
                        calibCurve.IdNo = compId;
                    }
                }
            }
            //検量線情報．検量線適用：＝0 （無し）の場合
            if (calibCurve.CalFlag == 0 && MassType.GCMS == _fileObj.GetMassType())
            {
                // For GCMS files whose CalFlag is 0 (no curve applied), Linear becomes UvLinear
                // and Multiple becomes MultipleUT, while other functions are kept. This step also
                // runs when GetCompTblOne failed, and that result is still returned.
                switch (calibCurve.Function)
                {
                    case (int)ContLineFunctions.Linear:
                        calibCurve.Function = (int)ContLineFunctions.UvLinear;
                        break;
                    case (int)ContLineFunctions.Multiple:
                        calibCurve.Function = (int)ContLineFunctions.MultipleUT;
                        break;
                    default:
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// GetCalCurveメソッドを定義します（リファレンスを返却するインターフェース）。 
        /// </summary>
        /// <param name="calibCurve"></param>
        /// <param name="compId"></param>
        /// <returns></returns>
        public IoModuleResult GetCalCurve(out CalibCurve calibCurve, short compId)
        {
            // A fresh curve is created and filled through the overload above, so the output is
            // never null, even when that overload fails.
            calibCurve = new CalibCurve();

            return GetCalCurve(calibCurve, compId);
        }

        /// <summary>
        /// 検量線のピーク情報を取得します。【オブジェクトの生存期間に注意】
        /// </summary>
        /// <param name="calPeakList">該当するCalibObjへの参照情報</param>
        /// <param name="levelNo"></param>
        /// <param name="compId"></param>
        ///<returns>
        /// IoModuleResult.S_FALSE (存在しない場合)
        /// IoModuleResult.QUANTI_E_NOCALCURVE (検量線がない)
        /// IoModuleResult.E_INVALIDARG （引数不正）
        /// </returns>
        internal IoModuleResult GetCalInfoRef(out List<CalibPeak> calPeakList, short levelNo, short compId)
        {
            // This empty list is the result on every path that does not replace it, including
            // validation and load failures.
            calPeakList = new List<CalibPeak>();

            // -1 acts as a wildcard for both arguments; otherwise levelNo must be 1..64 and compId
            // 1..GetCompoundMax(). With 10 compounds, compId 0 or 11 gives E_INVALIDARG, while
            // levelNo -1 with compId 3 asks for compound 3 at every level.
            short compMax = GetCompoundMax();


            // levelNo は 1以上（有効）か -1 であること
            // compId は 1以上かつ化合物数以下（有効）か -1 であること
            if (levelNo > 64
                || ((levelNo <= 0) && (levelNo != -1))
                || ((compId <= 0 || compMax < compId) && (compId != -1)))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadCalibInfo();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // 検量線が存在しない場合は抜ける
            if (!ParamProc._calibrationObj.IsMakeCalibCurve)
            {
                // If no curve has been made, QUANTI_E_NOCALCURVE is returned before any peak
                // lookup.
                return IoModuleResult.QUANTI_E_NOCALCURVE;
            }

            // Both -1: every peak of every compound and level.
            if ((levelNo == -1) && (compId == -1))
            {
                // すべての検量線を取得
                ret = ParamProc._calibrationObj.GetAllCalPeakRef(out calPeakList);
            }
            // ID番号のみ
            else if (levelNo == -1)
            {
                // Peaks are fetched unless the curve for compId is found and empty; in that case
                // the list stays empty and ret stays S_OK.
                CalibCurve calcurve = new CalibCurve();
                //指定idの検量線を発見できなかった場合 or 検量線情報が空でない場合
                if (!ParamProc._calibrationObj.GetCalCurve(calcurve, compId) || !calcurve.IsEmpty())
                {
                    ret = ParamProc._calibrationObj.GetCalPeakForIDRef(out calPeakList, compId);
                }
            }
            // 検量線レベルのみ
            else if (compId == -1)
            {
                // Level only: the peaks of all compounds at that level.
                ret = ParamProc._calibrationObj.GetCalPeakForLevelRef(out calPeakList, levelNo);
            }
            // 指定ID，レベルのオブジェクトを取得
            else
            {
                CalibPeak tmpCalibPeak = null;
                short dataNum = 0;
                // A single peak for the given compound and level; a null result leaves the list
                // empty with ret still S_OK.
                tmpCalibPeak = ParamProc._calibrationObj.GetCalPeakRef(ref dataNum, compId, levelNo);
                if (tmpCalibPeak != null)
                {
                    calPeakList.Add(tmpCalibPeak);
                }
            }

            return ret;
        }

        /// <summary>
        /// 検量線が存在するかどうかを検査します。
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult IsExistCalcurve()
        {
            // Load failures pass through; otherwise S_FALSE means no curve has been made and S_OK
            // means one exists.
            IoModuleResult ret = LoadCalibInfo();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // なし
            if (!ParamProc._calibrationObj.IsMakeCalibCurve)
            {
                return IoModuleResult.S_FALSE;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 検量線の作成に必要なファイルが存在しているかどうかを検査します。
        /// </summary>
        /// <param name="levelNo"></param>
        /// <returns>
        /// IoModuleResult.S_OK (存在している)
        /// IoModuleResult.S_FALSE (存在していない)
        /// IoModuleResult.E_INVALIDARG （引数不正）
        /// </returns>
        internal IoModuleResult IsExistCalLevel(short levelNo)
        {
            // Same 1..64 level range as the other level-based methods.
            if ((levelNo <= 0) || (levelNo > 64))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = LoadCalibInfo();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // S_FALSE is also the answer when no curve has been made, whatever data the level has.
            ret = IoModuleResult.S_FALSE;
            if (ParamProc._calibrationObj.IsMakeCalibCurve)
            {
                if (!ParamProc._calibrationObj.IsExistDataForLevel(levelNo))
                {
                    return IoModuleResult.S_FALSE;
                }
                else
                {
                    return IoModuleResult.S_OK;
                }
            }

            return ret;
        }

        /// <summary>
        /// 検量線の作成に必要なファイルが存在しているかどうかを検査します。
        /// </summary>
        /// <param name="levelNo"></param>
        /// <param name="timeNo"></param>
        /// <returns>
        /// IoModuleResult.S_OK (存在している)
        /// IoModuleResult.S_FALSE (存在していない)
        /// IoModuleResult.E_INVALIDARG （引数不正）
        /// </returns>
        internal IoModuleResult IsExistCalPoint(short levelNo, short timeNo)
        {
            if ((levelNo <= 0) || levelNo > 64 || (timeNo <= 0) || timeNo > CustomParamCount)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Only an S_OK from IsExistCalcurve leads to the per-point check; a load failure or
            // S_FALSE (no curve) is returned as is.
            IoModuleResult ret = IsExistCalcurve();
            if (IoModuleResult.S_OK == ret)
            {
                ret = (ParamProc._calibrationObj.IsExistData(levelNo, timeNo)) ? IoModuleResult.S_OK : IoModuleResult.S_FALSE;
            }
            return ret;
        }

        /// <summary>
        /// 登録されている検量データファイル名を置きかえます。
        /// </summary>
        /// <param name="nameBefore"></param>
        /// <param name="nameAfter"></param>
        internal IoModuleResult ReplaceDataFileName(string nameBefore, string nameAfter)
        {
            // Delegates straight to ParamProc's calibration object; unlike the getters, no
            // LoadCalibInfo call comes first.
            return ParamProc._calibrationObj.ReplaceDataFileName(nameBefore, nameAfter);
        }

        /// <summary>
        /// 検量線に登録する検量線データファイル情報をセットします。
        /// </summary>
        /// <param name="calibData"></param>
        internal void SetCalFileList(Dictionary<short, List<string>> calibData)
        {
            // The method returns nothing, so on a load failure the list is dropped without any
            // signal to the caller.
            if (Tool.Failed(LoadCalibInfo()))
            {
                return;
            }

            ParamProc._calibrationObj.SetCalFileList(calibData);

            QuantitationParam quanPara;
            // The same file list also goes to ParamProc's calibration-group object. This happens
            // only when the quantitation parameters can be read, their DeleteGroupingprocess
            // equals ObjFileDelPrepro, and the group info loads.
            if (Tool.Succeeded(GetQuantParamInternalRef(out quanPara)) && ((byte)QuantGroupUseOpt.ObjFileDelPrepro == quanPara.DeleteGroupingprocess))
            {
                if (Tool.Succeeded(LoadCalibInfoGroup()))
                {
                    ParamProc._calibGroupObj.SetCalFileList(calibData);
                }
            }
        }

        #endregion

        /// <summary>
        /// 検量線の各レベルの検量点情報を取得します。
        /// </summary>
        /// <param name="calibPointInfoDic">レベル番号をキーにした検量点情報</param>
        /// <param name="compId"></param>
        /// <returns></returns>
        public IoModuleResult GetCalibPoint(out Dictionary<short, CalibPointInfo> calibPointInfoDic, short compId)
        {
            calibPointInfoDic = new Dictionary<short, CalibPointInfo>();

            // -1 would make the GetCalInfoRef call below (with level -1) return every compound's
            // peaks, so it is refused here; other invalid IDs are rejected there.
            if (-1 == compId)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            QuantitationParam quantParam;
            ret = GetQuantitativeParameters(out quantParam);
            if (Tool.Failed(ret))
            {
                return ret;
            }

            // 化合物テーブルリストの取得
            List<MassCompoundTable> compTableList;
            // The result of this lookup is not checked. A null or empty list keeps the default
            // quantitation method; otherwise the compound's own QMethod is resolved through
            // GetCurrentQMethod.
            ParamProc._compoundTableObj.GetCompTable(out compTableList, compId, 1);

            // 定量解析パラメータ．定量法はデフォルトのものを取得
            short usemethod = quantParam.Method;
            if (compTableList != null && compTableList.Count > 0)
            {
                // 化合物に対応した定量法を取得する
                usemethod = ParamProc._quantParamObject.GetCurrentQMethod(compTableList[0].QMethod);
            }

            List<CalibPeak> calPeakList;
            // Level -1 fetches this compound's peaks at all levels; each peak becomes one
            // dictionary entry holding its level summary and its per-repetition points.
            ret = GetCalInfoRef(out calPeakList, -1, compId);
            if (Tool.Succeeded(ret))
            {
                for (int i = 0; i < calPeakList.Count; i++)
                {
                    CalibPeak calPeak = calPeakList[i];

                    CalibPointInfo calibPointInfo = new CalibPointInfo();
                    calibPointInfo.Enable = calPeak.DeFlag == 0 ? true : false;
                    calibPointInfo.Conc = calPeak.ConcCalculated;
                    calibPointInfo.ConcStd = calPeak.Conc;
                    calibPointInfo.AvAreaRatio = calPeak.AvAreaRatio;
                    calibPointInfo.AvAreaRF = calPeak.AvAreaRF;
                    calibPointInfo.AvAreaRaw = calPeak.AvAreaRaw;
                    calibPointInfo.LevelNo = calPeak.LevelNo;
                    calibPointInfo.ConcRatio = calPeak.ConcRatio;

                    // Follows the compound's own quantitation method (usemethod), as does the
                    // response below, which also looks at the compound's peak type.
                    calibPointInfo.AreaHeightAverage = (int)QuantCorrectMethod.Is == usemethod
                            ? calPeak.AvAreaRatio : calPeak.AvAreaRaw;

                    // isAreaRatio (below) is true only when the compound's method is
                    // internal-standard and the compound is not itself an internal standard (Is or
                    // IsRef). It switches responses to area ratios and concentrations to ratios
                    // against ConcStd.
                    bool isMethodQuantIs = (int)QuantCorrectMethod.Is == usemethod;
                    // 化合物自身が内標準かどうか
                    bool isMethodQuantIsNone 
                        = PeakTypes.Is == compTableList[0].Type
                        || PeakTypes.IsRef == compTableList[0].Type;

                    //ブランク・オフセット補正を行う
                    bool isCorrectOffset = (int)UseOrNot.Use == quantParam.UseOffsetCorrect;

                    // The curve is fetched for each peak to read its BlankOffset; the GetCalCurve
                    // result code is not checked.
                    CalibCurve calibCurve;
                    GetCalCurve(out calibCurve, compId);
                    double blankOffset = calibCurve?.BlankOffset ?? 0d;

                    //[面積（比）を採用する] か？
                    bool isAreaRatio = isMethodQuantIs && !isMethodQuantIsNone;

                    // Example: AvAreaRaw 1000, area-ratio mode off, offset correction on and
                    // BlankOffset 50 give 950.
                    double calibrationCurveAverageResponse
                        = isAreaRatio ? calPeak.AvAreaRatio : calPeak.AvAreaRaw;
                    //ブランク・オフセット補正する指定ならば
                    if (isCorrectOffset)
                    {
                        calibrationCurveAverageResponse -= blankOffset;
                    }

                    calibPointInfo.CalibrationCurveAverageResponse = calibrationCurveAverageResponse;

                    // The level concentration is Conc times the compound's FactorK, divided by
                    // ConcStd in area-ratio mode: Conc 10, FactorK 2 and ConcStd 5 give 4.
                    double calibrationCurveAverageConcentration = calPeak.Conc * compTableList[0].FactorK;
                    calibPointInfo.CalibrationCurveAverageConcentration = isAreaRatio
                        ? calibrationCurveAverageConcentration / calPeak.ConcStd : calibrationCurveAverageConcentration;
                    calibPointInfo.LevelNo = calPeak.LevelNo;

                    //point
                    short maxAveTimeNum;
                    // One CalibPoint is built per repetition 1..maxAveTimeNum of this level, and
                    // the per-point arrays are zero-based, so repetition j reads index j-1. If
                    // GetAveTimes fails, the level gets no points but is still added to the
                    // dictionary.
                    if (Tool.Succeeded(GetAveTimes(out maxAveTimeNum, calPeak.LevelNo)))
                    {
                        for (int j = 1; j <= maxAveTimeNum; j++)
                        {
                            // In area-ratio mode the point response is AreaRaw divided by AreaIs,
                            // computed here rather than taken from the stored AreaRatio. For
                            // example, 600/200 gives 3, minus BlankOffset when correction is on.
                            double calibrationCurveResponse = isAreaRatio ? calPeak.AreaRaw[j - 1] / calPeak.AreaIs[j - 1] : calPeak.AreaRaw[j - 1];

                            if (isCorrectOffset)
                            {
                                calibrationCurveResponse -= blankOffset;
                            }

                            // Unlike the level value, the point concentration uses Conc without
                            // FactorK, followed by the same ConcStd division in area-ratio mode.
                            float calibrationCurveConcentration = calPeak.Conc;

                            CalibPoint calibPoint = new CalibPoint();

                            string filePath, fileName;
                            // DataPath is set only when the file-name lookup succeeds; otherwise
                            // it keeps the CalibPoint default.
                            if (Tool.Succeeded(GetCalDataName(out filePath, out fileName, calPeak.LevelNo, (short)j)))
                            {
                                string pathSafe;
                                GenerateSafeFileName(out pathSafe, filePath, Path.GetFileName(filePath.TrimEnd('\\')), ParamProc._fileObj.FileName, false);
                                calibPoint.DataPath = pathSafe;
                            }
                            calibPoint.AreaHeight = ((int)QuantCorrectMethod.Is
                                                == usemethod) ? calPeak.AreaRatio[j - 1] : calPeak.AreaRaw[j - 1];
                            calibPoint.Enable = calPeak.GetEnablePoint((short)j);
                            calibPoint.AreaRaw = calPeak.AreaRaw[j - 1];
                            calibPoint.AreaRatio = calPeak.AreaRatio[j - 1];
                            calibPoint.AreaIs = calPeak.AreaIs[j - 1];
                            // RF is the point's area ratio over the level's ConcRatio; it is 0
                            // when ConcRatio is 0, which avoids a division by zero.
                            calibPoint.RF = 0 != calibPointInfo.ConcRatio ? calibPoint.AreaRatio / calibPointInfo.ConcRatio : 0;

                            calibPoint.CalibrationCurveResponse = calibrationCurveResponse;
                            calibPoint.CalibrationCurveConcentration = isAreaRatio ? calibrationCurveConcentration / calPeak.ConcStd : calibrationCurveConcentration;

                            calibPointInfo.CalibPointList.Add(calibPoint);
                        }
                    }
                    // Keyed by LevelNo, so a second peak with the same level replaces the first.
                    calibPointInfoDic[calPeak.LevelNo] = calibPointInfo;
                }
            }

            return ret;
        }

        /// <summary>
        /// 検量データファイルパスリストを取得する
        /// </summary>
        /// <param name="calibData">出力 - レベル番号をキーにした当該レベルの検量データファイルパスリストを値とした辞書オブジェクト</param>
        /// <returns>
        /// 取得結果
        /// </returns>
        public IoModuleResult GetCalibData(out Dictionary<short, List<string>> calibData)
        {
            IoModuleLogger.Verbose("Info:MassDataProcObject.GetCalibData()");

            calibData = new Dictionary<short, List<string>>();

            IoModuleResult ret;
            QuantitationParam quanPara;
            // The outer loop runs only while ret is a success, so a failure here yields an empty
            // dictionary.
            ret = GetQuantitativeParameters(out quanPara);

            short levelNo = 0;
            short avTimes = 0;

            // Levels are numbered 1..LevelMax, and ret is tested only here, before each level. A
            // failed GetAveTimes gives that level no entries and ends the loop; a failure from a
            // level's last GetCalDataName also ends it, while earlier failures within a level are
            // overwritten. For example, LevelMax 3 with GetAveTimes failing at level 2 returns
            // level 1's paths and that failure.
            for (int i = 0; Tool.Succeeded(ret) && i < quanPara.LevelMax; i++)
            {
                levelNo++;
                ret = GetAveTimes(out short addAvTimes, levelNo);
                if (Tool.Failed(ret))
                {
                    addAvTimes = 0;
                }

                for (int j = 0; j < addAvTimes; j++)
                {
                    avTimes = (short)(j + 1);

                    // The path is converted and added even when GetCalDataName fails, in which
                    // case filePath is the empty string that method sets first. Levels with no
                    // repetitions get no key.
                    ret = GetCalDataName(out string filePath, out string fileName, levelNo, avTimes);
                    GenerateSafeFileName(out string pathSafe, filePath, fileName, ParamProc._fileObj.FileName,alwaysReturnLogicalFilePath:false);

                    List<string> datas;
                    if (!calibData.TryGetValue(levelNo, out datas))
                    {
                        datas = new List<string>();
                        calibData[levelNo] = datas;
                    }
                    datas.Add(pathSafe);
                }
            }

            IoModuleLogger.Verbose($"Info:MassDataProcObject.GetCalibData()=>{ret}");
            return ret;
        }

        /// <summary>
        /// 検量データファイルパスリストを取得する
        /// NOTE 論理ファイルパスにしたもの
        /// </summary>
        /// <param name="calibData">出力 - レベル番号をキーにした当該レベルの検量データファイルパスリストを値とした辞書オブジェクト</param>
        /// <returns>
        /// 取得結果
        /// </returns>
        public IoModuleResult GetCalibData_LogicalFilePaths(out Dictionary<short, List<string>> calibData)
        {
            // Same traversal and error rules as GetCalibData; the only difference is that
            // alwaysReturnLogicalFilePath is true.
            IoModuleLogger.Verbose("Info:MassDataProcObject.GetCalibData()");

            calibData = new Dictionary<short, List<string>>();

            IoModuleResult ret;
            QuantitationParam quanPara;
            ret = GetQuantitativeParameters(out quanPara);

            short levelNo = 0;
            short avTimes = 0;

            for (int i = 0; Tool.Succeeded(ret) && i < quanPara.LevelMax; i++)
            {
                levelNo++;
                ret = GetAveTimes(out short addAvTimes, levelNo);
                if (Tool.Failed(ret))
                {
                    addAvTimes = 0;
                }

                for (int j = 0; j < addAvTimes; j++)
                {
                    avTimes = (short)(j + 1);

                    ret = GetCalDataName(out string filePath, out string fileName, levelNo, avTimes);
                    // Requests the logical form of each path.
                    GenerateSafeFileName(out string pathSafe, filePath, fileName, ParamProc._fileObj.FileName, alwaysReturnLogicalFilePath: true);

                    List<string> datas;
                    if (!calibData.TryGetValue(levelNo, out datas))
                    {
                        datas = new List<string>();
                        calibData[levelNo] = datas;
                    }
                    datas.Add(pathSafe);
                }
            }

            IoModuleLogger.Verbose($"Info:MassDataProcObject.GetCalibData()=>{ret}");
            return ret;
        }
        
        /// <summary>
        /// 元データファイルの検量データファイルパスリストを取得する
        /// </summary>
        /// <param name="calibData"></param>
        /// <returns></returns>
        internal IoModuleResult GetOriginalCalibData(out Dictionary<short, List<string>> calibData)
        {
            IoModuleLogger.Verbose("Info:MassDataProcObject.GetOriginalCalibData()");

            calibData = new Dictionary<short, List<string>>();

            IoModuleResult ret;
            QuantitationParam quanPara;
            // Works from the audit-trail copies of the streams rather than the loaded data; a
            // failure or a null parameter set returns at once with an empty dictionary.
            ret = GetOriginalQuantitativeParameters(out quanPara);
            if (Tool.Failed(ret) || null == quanPara)
            {
                return ret;
            }

            CalibrationObject calibrationObj;
            ret = GetOriginalCalibrationObject(out calibrationObj);
            if (Tool.Failed(ret) || null == calibrationObj)
            {
                return ret;
            }

            short levelNo = 0;
            short avTimes = 0;
            // Unlike GetCalibData, the level and repetition bounds are checked inside the loops. A
            // LevelMax above 64, or more repetitions than CustomParamCount, ends the method with
            // E_FAIL while keeping the paths already collected.
            for (int i = 0; Tool.Succeeded(ret) && i < quanPara.LevelMax; i++)
            {
                levelNo++;

                if (levelNo > 64 || levelNo <= 0)
                {
                    return IoModuleResult.E_FAIL;
                }

                short addAvTimes;
                ret = calibrationObj.GetAveTimes(out addAvTimes, levelNo);
                if (Tool.Failed(ret))
                {
                    addAvTimes = 0;
                }

                for (int j = 0; j < addAvTimes; j++)
                {
                    avTimes = (short)(j + 1);
                    if (avTimes > CustomParamCount || avTimes <= 0)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    string filePath = string.Empty;
                    string fileName = string.Empty;
                    // File names come directly from the calibration object built from the audit
                    // trail. fileName stays empty on S_FALSE or failure, and the ret of a level's
                    // last repetition decides whether the next level is processed.
                    ret = calibrationObj.GetFileName(out filePath, levelNo, avTimes);
                    if (IoModuleResult.S_FALSE != ret && Tool.Succeeded(ret))
                    {
                        fileName = Path.GetFileName(filePath.TrimEnd('\\'));
                    }

                    // A path is generated and added even when no file name was found.
                    GenerateSafeFileName(out string pathSafe, filePath, fileName, ParamProc._fileObj.FileName, alwaysReturnLogicalFilePath: false);

                    List<string> datas;
                    if (!calibData.TryGetValue(levelNo, out datas))
                    {
                        datas = new List<string>();
                        calibData[levelNo] = datas;
                    }
                    datas.Add(pathSafe);
                }
            }

            IoModuleLogger.Verbose($"Info:MassDataProcObject.GetOriginalCalibData()=>{ret}");
            return ret;
        }

        /// <summary>
        /// Rebuilds quantitation parameters from the audit-trail copy of
        /// STMN_QUANTITATIONPARAMETER, using a temporary QuantitationParamObject for this file's
        /// mass type, and hands back a Clone of them. quantParam stays null unless the stream is
        /// obtained with exactly S_OK and loading succeeds; any other code from GetStreamAudittrail
        /// is returned as is.
        /// </summary>
        private IoModuleResult GetOriginalQuantitativeParameters(out QuantitationParam quantParam)
        {
            quantParam = null;

            IStream stream;

            IoModuleResult ret = GetStreamAudittrail(STMN_QUANTITATIONPARAMETER, out stream);
            if (IoModuleResult.S_OK == ret)
            {
                QuantitationParam quantParamOrg = null;

                // 定量解析パラメータ情報オブジェクト
                QuantitationParamObject quantParamObject = new QuantitationParamObject(_fileObj.GetMassType());

                // QuantitationParamObjectオブジェクトを読み込む
                ret = quantParamObject.LoadQuantParam(stream);
                if (Tool.Succeeded(ret))
                {
                    ret = quantParamObject.GetQuantParamRef(out quantParamOrg);
                }

                // コピー
                if (Tool.Succeeded(ret))
                {
                    quantParam = quantParamOrg.Clone();
                }
            }

            // Closed whether or not the stream was opened or loaded.
            CloseStream(stream);

            stream = null;

            return ret;
        }

        /// <summary>
        /// Builds a separate calibration object from the audit-trail copies of the three
        /// calibration streams, leaving this instance's and ParamProc's calibration objects
        /// untouched; its concrete type follows ParamProc's mass type.
        /// </summary>
        private IoModuleResult GetOriginalCalibrationObject(out CalibrationObject calibObj)
        {
            calibObj = null;

            IStream curveInfoStreamBk = null;
            IStream peakInfoStreamBk = null;
            IStream dataFileStreamBk = null;

            IoModuleResult ret;

            // Streams are opened in data file, curve info, peak info order, each only after the
            // previous one succeeded; LoadCalibInfo still receives them as curve info, peak info,
            // data file.
            ret = GetStreamAudittrail(STMN_CALIBDATAFILE, out dataFileStreamBk);

            if (Tool.Succeeded(ret))
            {
                ret = GetStreamAudittrail(STMN_COMPOUNDCALIBCURVEINFO, out curveInfoStreamBk);
            }

            if (Tool.Succeeded(ret))
            {
                ret = GetStreamAudittrail(STMN_COMPOUNDCALIBPEAKINFO, out peakInfoStreamBk);
            }

            if (Tool.Succeeded(ret))
            {
                // The mass types listed first share LcmsCalibrationObject and GCMS uses
                // GcmsCalibrationObject. None yields E_UNSUPPORTEDFILE and any other type
                // E_INVALIDARG, leaving calibObj null.
                switch (ParamProc._fileObj.GetMassType())
                {
                    case MassType.LCMS2020:
                    case MassType.LCMS80XX:
                    case MassType.LCMS8080:
                    case MassType.LCMSQTOF:
                    case MassType.LabSolGCMSSQ:
                    case MassType.LCMSCompact:
                    case MassType.LabSolGCMSTQ:
                    case MassType.LabSolGCMSNTSQ:
                        calibObj = new LcmsCalibrationObject();
                        break;
                    case MassType.GCMS:
                        calibObj = new GcmsCalibrationObject();
                        break;
                    case MassType.None:
                        ret = IoModuleResult.E_UNSUPPORTEDFILE;
                        break;
                    default:
                        ret = IoModuleResult.E_INVALIDARG;
                        break;
                }
            }

            if (Tool.Succeeded(ret))
            {
                ret = calibObj.LoadCalibInfo(curveInfoStreamBk, peakInfoStreamBk, dataFileStreamBk);
            }

            // All three are closed wherever the sequence stopped.
            CloseStream(dataFileStreamBk);
            CloseStream(curveInfoStreamBk);
            CloseStream(peakInfoStreamBk);

            dataFileStreamBk = null;
            curveInfoStreamBk = null;
            peakInfoStreamBk = null;

            return ret;
        }

        #endregion
    }
}
