/*
 * Sets up a mass data-processing method object with default tables and parameters, and loads,
 * saves, compares and copies three of its parts: column performance parameters, grouping results
 * and the group definition table. It also runs PeakIDEA deconvolution over the scan events of a
 * data object. Each part is read from its own named storage stream. The group table and column
 * performance loaders read either this object or the object held in ParamProc, chosen by loadMine,
 * while the grouping results are always read from this object. Loaders return early when the
 * target object already reports IsLoading. Savers write only this object's copies, and only when
 * they are flagged as modified. Steps are chained so that each one runs only while the previous
 * status still succeeds.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// MassDataProcMethodオブジェクトのクラスです。
    /// </summary>
    public partial class MassDataProcObject : LssStgObject
    {
        #region publicメソッド

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <returns>
        /// 0以上の値：成功<br />
        /// 負の値：失敗
        /// </returns>
        internal IoModuleResult InitialzeMassDataObject()
        {
            // Each later step runs only while nRet succeeds. Steps that return nothing, such as
            // AddCompList or _customParamObj.Clear, leave nRet unchanged. A failure stops the rest
            // of the chain, but objects already reset keep their new state.
            IoModuleResult nRet = IoModuleResult.S_OK;

            if (Tool.Succeeded(nRet)) nRet = _compoundTableObj.ClearContents();
            if (Tool.Succeeded(nRet))
            {
                MassCompoundTable compTbl = new MassCompoundTable();

                // After ClearContents, slot 1 receives an empty MassCompoundTable, so the compound
                // table starts with one default entry.
                nRet = _compoundTableObj.SetCompTblLocal(1, compTbl);

            }
            if (Tool.Succeeded(nRet)) _compoundTableObj.IsLoadingStandardSpectrum = true;
            if (Tool.Succeeded(nRet))
            {
                // The compound results object is replaced, not cleared: a new instance built with
                // a null argument gets one empty results entry at index 1.
                _compoundResultObj = new CompoundResultsObject(null);
                MassCompoundResults compRslt = new MassCompoundResults();
                _compoundResultObj.AddCompList(1, compRslt);
            }
            if (Tool.Succeeded(nRet))
            {
                QuantitationParam quantParam = new QuantitationParam();
                nRet = _quantParamObject.SetQuantParam(quantParam);
            }
            if (Tool.Succeeded(nRet))
            {
                // The calibration object and the group calibration object below are seeded the
                // same way: curve 1, peak (1,1), then SetMakeCalibCurve(false). The status of that
                // last call becomes the status of the step.
                _calibrationObj = new LcmsCalibrationObject();
                //デフォルトの検量線を生成
                CalibCurve calibCurve = new CalibCurve();
                _calibrationObj.AddCalCurve(1, calibCurve);

                CalibPeak calibPeak = new CalibPeak();
                _calibrationObj.AddCalPeak(1, 1, calibPeak);

                nRet = _calibrationObj.SetMakeCalibCurve(false);
            }
            if (Tool.Succeeded(nRet))
            {
                //デフォルトのグループ定義定義を生成
                _calibGroupObj = new LcmsCalibGroupObject();
                CalibCurve calibCurve = new CalibCurve();
                _calibGroupObj.AddCalCurve(1, calibCurve);

                CalibPeak calibPeakResult = new CalibPeak();
                _calibGroupObj.AddCalPeak(1, 1, calibPeakResult);

                nRet = _calibGroupObj.SetMakeCalibCurve(false);
            }
            if (Tool.Succeeded(nRet)) nRet = _identTableObj.ClearContents();
            if (Tool.Succeeded(nRet))
            {
                MassIdentTable identTbl = new MassIdentTable();
                // The identification table is seeded at index 0, whereas the compound table above
                // uses index 1.
                nRet = _identTableObj.SetIdentTblLocal(0, identTbl);
            }

            if (Tool.Succeeded(nRet)) nRet = _peakTableObject.LoadPeakTbl();

            if (Tool.Succeeded(nRet))
            {
                var param = new HakeiParam();
                // A default HakeiParam is added with all six leading index arguments set to 0.
                nRet = _peakPickParamObject.AddHakeiParamLocal(0, 0, 0,
                    0, 0, 0, param);
            }

            if (Tool.Succeeded(nRet)) nRet = _spcProcessParamObject.LoadSpcProcessParam();
            if (Tool.Succeeded(nRet)) _customParamObj.Clear();
            if (Tool.Succeeded(nRet))
            {
                //グループ定義を生成する。
                _groupTableObj = new LcmsGroupTableObject();
                // The map is built on the fresh object before any stream read. The abort branch of
                // LoadGrouptblParam repeats the same call after ClearContents.
                _groupTableObj.GenerateGroupTableMap();

                //グループ処理結果を生成する。
                _groupResultObj = new LcmsGroupResultsObject();
            }
            if (Tool.Succeeded(nRet))
            {
                //MLBが無い場合、デフォルト
                //MLBが有る場合、ファイルの情報
                _mlbParamObj = new MlbLibrarySearchParamObject();
                bool emp = false;
                // Both the emp flag and the result of LoadMlbParam are discarded, so this step
                // cannot fail the chain.
                _mlbParamObj.LoadMlbParam(null, ref emp);
            }
            if (Tool.Succeeded(nRet)) nRet = _colPerfomParamObject.LoadPefomParam();
            if (Tool.Succeeded(nRet)) nRet = _qcCheckParamObject.LoadQCCheckParam();

            // The test is exact equality with S_OK, not Tool.Succeeded, so any other code is
            // logged.
            if (nRet != IoModuleResult.S_OK)
            {
                IoModuleLogger.Error("Failed to clear initial process method object.");
            }

            return nRet;
        }
        #endregion


        #region ColPerfomParam

        /// <summary>
        /// Readability is checked on ParamProc's object, not on this object's own
        /// _colPerfomParamObject.
        /// </summary>
        private bool IsReadableColPerfomParam()
        {
            return ParamProc._colPerfomParamObject.IsReadable();
        }

        /// <summary>
        /// loadMine switches both the target object and the stream owner together, so the data
        /// always comes from the storage that owns the object being filled. The default, false,
        /// fills ParamProc's copy.
        /// </summary>
        public IoModuleResult LoadColPerfomParam(bool loadMine = false)
        {
            IoModuleResult nRet = IoModuleResult.S_OK;

            ColPerfomParamObject colperf = loadMine ? _colPerfomParamObject : ParamProc._colPerfomParamObject;

            //不要な読み込みを抑止する
            if (colperf.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            var dataProc = loadMine ? this : ParamProc;
            System.Runtime.InteropServices.ComTypes.IStream stgStream;
            nRet = dataProc.GetStream(STMN_COLUMNPERFORMANCEPARAM, out stgStream);
            if (Tool.Succeeded(nRet))
            {
                //各ストリームから対象とするデータの読込み
                nRet = colperf.LoadPefomParam(stgStream);
            }
            // The stream is closed by the same object that opened it, whether or not GetStream or
            // the load succeeded.
            dataProc.CloseStream(stgStream);
            stgStream = null;

            return nRet;
        }

        /// <summary>
        /// Only this object's own parameters are written, and only when IsModified is set;
        /// otherwise the result is S_OK with no stream access.
        /// </summary>
        private IoModuleResult SaveColPerfomParam()
        {
            IoModuleResult nRet = IoModuleResult.S_OK;

            if (_colPerfomParamObject.IsModified)
            {
                System.Runtime.InteropServices.ComTypes.IStream stgStream;
                nRet = GetStreamSave(STMN_COLUMNPERFORMANCEPARAM, out stgStream);
                if (Tool.Succeeded(nRet))
                {
                    nRet = _colPerfomParamObject.SavePefomParam(stgStream);
                }
                CloseStream(stgStream);
                stgStream = null;
            }

            return nRet;
        }

        /// <summary>
        /// Both sides are loaded from their own storage (loadMine true). Because a failed load of
        /// either side returns false, a load failure cannot be told apart from a mismatch.
        /// </summary>
        private bool IsCompareColPerfomParam(MassDataProcObject srcObj)
        {
            bool ret = false;

            IoModuleResult nRet = LoadColPerfomParam(true);
            if (Tool.Succeeded(nRet)) nRet = srcObj.LoadColPerfomParam(true);

            if (Tool.Succeeded(nRet))
            {
                ret = _colPerfomParamObject.Compare(srcObj._colPerfomParamObject);
            }

            return ret;
        }

        /// <summary>
        /// The modified flag is set only after a successful CopyFrom, so a later SaveColPerfomParam
        /// writes the copied values.
        /// </summary>
        private IoModuleResult CopyColPerfomParam(MassDataProcObject fromObj)
        {
            IoModuleResult nRet = LoadColPerfomParam(true);
            if (Tool.Succeeded(nRet)) nRet = fromObj.LoadColPerfomParam(true);
            if (Tool.Succeeded(nRet))
            {
                nRet = _colPerfomParamObject.CopyFrom(fromObj._colPerfomParamObject);
                if (Tool.Succeeded(nRet))
                {
                    _colPerfomParamObject.SetModifiedFlag();
                }
            }

            return nRet;
        }

        /// <summary>
        /// The value returned is read from ParamProc's object after loading it, not from this
        /// object's own copy.
        /// </summary>
        internal IoModuleResult GetColPerfomParam(out ColPerfomParam colPerformParam)
        {
            colPerformParam = null;

            IoModuleResult nRet = LoadColPerfomParam(false);
            if (Tool.Succeeded(nRet))
            {
                nRet = ParamProc._colPerfomParamObject.GetPerfomParam(out colPerformParam);
            }

            return nRet;
        }

        /// <summary>
        /// The new value is stored in ParamProc's object and flagged there; this object's own
        /// _colPerfomParamObject is not touched.
        /// </summary>
        internal IoModuleResult SetColPerfomParam(ColPerfomParam colPerformParam)
        {
            IoModuleResult nRet = LoadColPerfomParam(false);
            if (Tool.Succeeded(nRet))
            {
                ParamProc._colPerfomParamObject.SetPerfomParam(colPerformParam);
                ParamProc._colPerfomParamObject.SetModifiedFlag();
            }

            return nRet;
        }
        #endregion

        #region Other result and parameter tables

        #region PeakIDEA (Deconvolute)
        /// <summary>
        /// Deconvolute peaks in <paramref name="dataObj"/> using PeakIDEA.
        /// </summary>
        /// <param name="dataObj">The data object containing the data to be deconvoluted.</param>
        /// <param name="deconvParam">The parameter for deconvolution.</param>
        /// <param name="deconvPeakList">The deconvoluted components generated from the peaks in <paramref name="dataObj"/>.</param>
        /// <returns>Returns IoModuleResult that indicates the execution result.</returns>
        public IoModuleResult Deconvolute(DataObject dataObj, DeconvolutionParameters deconvParam, out List<DeconvolutedPeak> deconvPeakList)
        {
            // Only DeconvolutionType.PeakIDEA is dispatched. None and any other type return E_FAIL
            // with deconvPeakList left null.
            IoModuleResult nRet = IoModuleResult.E_FAIL;

            deconvPeakList = null;
            if ((dataObj == null) || (deconvParam == null)) return IoModuleResult.E_INVALIDARG;

            switch (deconvParam.DeconvType)
            {
                case DeconvolutionType.PeakIDEA:
                    nRet = Deconvolute_PeakIDEA(dataObj, deconvParam, out deconvPeakList);
                    break;
                case DeconvolutionType.None:
                default:
                    return IoModuleResult.E_FAIL;

            }

            return nRet;
        }

        private IoModuleResult Deconvolute_PeakIDEA(DataObject dataObj, DeconvolutionParameters peakIDEAParam, out List<DeconvolutedPeak> componentPeakList)
        {
            IoModuleResult nRet = IoModuleResult.E_FAIL;

            componentPeakList = null;
            if ((dataObj == null) || (peakIDEAParam == null)) return IoModuleResult.E_INVALIDARG;

            // The raw data object is looked up by its full type name. If it or the MS parameters
            // is null, the method returns the initial E_FAIL and componentPeakList stays null.
            MassParameters.MassParametersObject oMSParams = dataObj.MS.Parameters;
            MassRawData.MassRawDataObject massRaw = (MassRawData.MassRawDataObject)dataObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
            if ((oMSParams == null) || (massRaw == null)) return nRet;

            // The list is created before the loops. When an event fails later, the method returns
            // with the peaks gathered so far.
            componentPeakList = new List<DeconvolutedPeak>();
            // IsSupported(1) selects a nested walk over segments and their events. Otherwise the
            // method walks the events in one flat pass and asks GetSegmentNo for each event's
            // segment. Both walks are 1-based.
            if (oMSParams.IsSupported(1))
            {
                //For QqQ data.
                for (short segMax = massRaw.GetSegmentMax(), j = 1; j <= segMax; j++)
                {
                    for (short evCount = massRaw.GetEventCount(j), k = 1; k <= evCount; k++)
                    {
                        if (Tool.IsScanEvent(oMSParams.GetAcqMode(j, k)) == false) continue; //Only for scan chromatograms
                        List<DeconvolutedPeak> tmpPeakList;

                        // The event number k comes before the segment number j in this call.
                        nRet = CalcFuncWrapper.DeconvoluteEvent_PeakIDEA(dataObj, k, j, peakIDEAParam, out tmpPeakList);
                        // The first failing event ends the whole method. Peaks from earlier events
                        // remain in componentPeakList.
                        if (Tool.Failed(nRet)) return nRet;

                        if (tmpPeakList != null)
                        {
                            componentPeakList.AddRange(tmpPeakList);
                        }
                        
                    }
                }
            }
            else
            {
                //For single quad or TOF data.
                ushort evMax = oMSParams.GetMaxEvents();
                for (short k = 1; k <= evMax; k++)
                {
                    short seg = oMSParams.GetSegmentNo(k);
                    if (Tool.IsScanEvent(oMSParams.GetAcqMode(seg, k)) == false) continue; //Only for scan chromatograms

                    List<DeconvolutedPeak> tmpPeakList;

                    nRet = CalcFuncWrapper.DeconvoluteEvent_PeakIDEA(dataObj, k, seg, peakIDEAParam, out tmpPeakList);
                    if (Tool.Failed(nRet)) return nRet;

                    if (tmpPeakList != null)
                    {
                        componentPeakList.AddRange(tmpPeakList);
                    }

                }
            }

            // nRet starts as E_FAIL and changes only when an event is processed. If no event is a
            // scan event, the method returns E_FAIL together with an empty list.
            return nRet;
        }
        #endregion
        #endregion

        #region  Grouping Results

        /// <summary>
        /// GRRテーブルが読込可能か判定します。
        /// この操作を利用するとき、IsStreamExist() は不要です。
        /// </summary>
        /// <returns>true (読込み可能) / false (読込み不可)</returns>
        private bool IsReadableGrrTable()
        {
            // Unlike the group table check, this one reads this object's own stream, not
            // ParamProc's.
            bool ret = false;

            System.Runtime.InteropServices.ComTypes.IStream stgStream;
            if (Tool.Succeeded(this.GetStream(STMN_GROUPINGRESULTS, out stgStream)))
            {
                ret = _groupResultObj.IsReadable(stgStream);
            }
            CloseStream(stgStream);
            stgStream = null;

            return ret;
        }

        /// <summary>
        /// 合量スペクトル解析用のグループ処理結果テーブルで使用
        /// SpectrumViewer、MassDataProcから利用する
        /// </summary>
        /// <returns></returns>
        private IoModuleResult LoadGrrTable()
        {
            // The grouping results are always loaded from this object's own storage; there is no
            // loadMine choice.
            IoModuleResult nRet = IoModuleResult.S_OK;

            //不要な読み込みを抑止する
            if (_groupResultObj.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            System.Runtime.InteropServices.ComTypes.IStream stgStream;
            nRet = this.GetStream(STMN_GROUPINGRESULTS, out stgStream);
            if (Tool.Succeeded(nRet))
            {
                //各ストリームから対象とするデータの読込み
                nRet = _groupResultObj.LoadGroupResults(stgStream);
            }
            CloseStream(stgStream);
            stgStream = null;

            return nRet;
        }

        private IoModuleResult SaveGrrTable()
        {
            IoModuleResult nRet = IoModuleResult.S_OK;

            // The table is written only when it is modified and GetGrrMax is not zero. A modified
            // but empty table returns S_OK and nothing is written.
            if (_groupResultObj?.IsModified ?? false)
            {
                if (_groupResultObj.GetGrrMax() != 0)
                {
                    System.Runtime.InteropServices.ComTypes.IStream stgStream;
                    nRet = GetStreamSave(STMN_GROUPINGRESULTS, out stgStream);
                    if (Tool.Succeeded(nRet))
                    {
                        nRet = _groupResultObj.SaveGroupResults(stgStream);
                    }
                    CloseStream(stgStream);
                    stgStream = null;
                }
            }

            return nRet;
        }
        /// <summary>
        /// A load failure is only logged. The count then comes from whatever _groupResultObj
        /// already holds.
        /// </summary>
        internal int GetGroupingResultsCount()
        {
            var status = LoadGrrTable();
            status.IfFailedLogError("Failed to load grouping results table.");

            return _groupResultObj.GetGrrMax();
        }
        /// <summary>
        /// The quantitation results are loaded first, because the identification state checked
        /// below is read from _compoundResultObj.
        /// </summary>
        internal IoModuleResult GetGroupingResults(out List<MassGroupResults> groupRsltList, short groupId, short num)
        {
            groupRsltList = null;

            IoModuleResult nRet = LoadQurTable();

            if (Tool.Succeeded(nRet)) nRet = LoadGrrTable();
            if (Tool.Failed(nRet))
            {
                return nRet;
            }

            // Bloque le scénario erroné.
            if (!_compoundResultObj.IsCompletedPeakIdentify) return IoModuleResult.QUANTI_E_NOTIDENTIFIED;
            // Valid group IDs are 1 through GetGrrMax; any other value returns E_INVALIDARG.
            if ((groupId <= 0) || (groupId > _groupResultObj.GetGrrMax())) return IoModuleResult.E_INVALIDARG;

            // Obtient des informations.
            short grrMax = _groupResultObj.GetGrrMax();
            // num = -1 means every group from groupId onward. For example, with grrMax 5 and
            // groupId 2, num becomes 5, and the clamp then gives 5 - 2 + 1 = 4, covering groups 2
            // to 5. A request of 3 from group 2 stays 3. A num of 0, or a negative value other
            // than -1, leaves groupRsltList null and still returns success.
            if (num == -1) num = grrMax;
            if (num + groupId > grrMax) num = (short)(grrMax - groupId + 1); //Fits to end

            if (num > 0)
            {
                groupRsltList = new List<MassGroupResults>();

                // Obtient des informations.
                for (int i = 0; (i < num) && Tool.Succeeded(nRet); i++)
                {
                    MassGroupResults grr;
                    // A group that GetGroupResult cannot supply is skipped without error, so the
                    // list can be shorter than num.
                    if (_groupResultObj.GetGroupResult(out grr, (short)(groupId + i)))
                    {
                        groupRsltList.Add(grr);
                    }
                }
            }

            return nRet;
        }
        /// <summary>
        /// The method acts only if the results stream exists or the table is already loaded.
        /// LoadGrouptblParam is called with its defaults, so ParamProc's group table supplies the
        /// target count.
        /// </summary>
        private IoModuleResult ClearGroupingResults(short[] clearArray = null)
        {
            IoModuleResult nRet = IoModuleResult.S_OK;

            if (IsStreamExist(STMN_GROUPINGRESULTS) || _groupResultObj.IsLoading)
            {
                nRet = LoadGrrTable();

                if (Tool.Succeeded(nRet)) nRet = LoadGrouptblParam();
                if (Tool.Succeeded(nRet)) nRet = ClearGroupResults(clearArray);
            }

            return nRet;
        }
        /// <summary>
        /// Works only on a loaded results table. First the result count is made to match
        /// ParamProc's group table count: with 3 groups and 5 results, RemoveGroupResult is called
        /// from 4 with a count argument of -1; with 3 groups and 2 results, an empty result 3 is
        /// appended. Resizing alone does not set the modified flag; only a successful clear does.
        /// </summary>
        private IoModuleResult ClearGroupResults(short[] clearArray = null)
        {
            IoModuleResult nRet = IoModuleResult.S_OK;

            if (_groupResultObj.IsLoading)
            {
                short grpCnt = ParamProc._groupTableObj.GetGroupTblCount();
                short grrCnt = _groupResultObj.GetGrrMax();
                if (grrCnt > grpCnt)
                {
                    _groupResultObj.RemoveGroupResult((short)(grpCnt + 1), -1);
                }
                else if (grrCnt < grpCnt)
                {
                    for (short i = (short)(grrCnt + 1); i <= grpCnt; i++)
                    {
                        _groupResultObj.AddGroupResult(i, new MassGroupResults());
                    }
                }

                grrCnt = grpCnt;//２つの数が同じ値になったので、適当な数を選ぶ。

                bool isModified = false;
                // A null array clears every group. Otherwise, element i selects group i + 1 when
                // its value is greater than 0, up to the smaller of the group count and the array
                // length. For example, {0, 1, 2} with 5 groups clears groups 2 and 3.
                if (clearArray == null)
                {
                    for (short i = 1; (i <= grrCnt) && Tool.Succeeded(nRet); i++)
                    {
                        nRet = _groupResultObj.ClearGroupResult(i);
                        if (Tool.Succeeded(nRet)) isModified = true;
                    }
                }
                else
                {
                    int min = Math.Min(grrCnt, clearArray.Length);
                    for (short i = 0; (i < min) && Tool.Succeeded(nRet); i++)
                    {
                        if (0 < clearArray[i])
                        {
                            nRet = _groupResultObj.ClearGroupResult((short)(i + 1));
                            if (Tool.Succeeded(nRet)) isModified = true;
                        }
                    }
                }
                if (isModified)
                {
                    _groupResultObj.SetModifiedFlag();
                }
            }

            return nRet;
        }
        /// <summary>
        /// Both tables are loaded from their own storage before copying. The target is flagged
        /// modified only when the copy succeeds.
        /// </summary>
        private IoModuleResult CopyGrrTable(MassDataProcObject fromObj)
        {
            IoModuleResult nRet = LoadGrrTable();
            if (Tool.Succeeded(nRet)) nRet = fromObj.LoadGrrTable();
            if (Tool.Succeeded(nRet))
            {
                //SPM処理結果テーブルの場合を考慮して、シャローコピーのコピーとする。
                nRet = _groupResultObj.ShallowCopyFrom(fromObj._groupResultObj);
            }
            if (Tool.Succeeded(nRet))
            {
                _groupResultObj.SetModifiedFlag();
            }

            return nRet;
        }

        #endregion

        #region GroupTableParam

        /// <summary>
        /// グループ定義テーブルに書き込み可能な状態か調べる。
        /// (このメソッドに引数を渡して使うことは無い想定のため、引数は設定していない。
        /// 処理の都合上引数が必要であれば、追加する。)
        /// </summary>
        /// <returns>書き込み可能：true　書き込み不可：false　を返す。</returns>
        private bool IsReadableGrouptblParam()
        {
            // Both the stream and the table checked here belong to ParamProc, not to this object.
            bool isable = false;

            System.Runtime.InteropServices.ComTypes.IStream stgStream;
            IoModuleResult nRet = this.ParamProc.GetStream(STMN_GROUPINGTABLE, out stgStream);
            if (Tool.Succeeded(nRet))
            {
                isable = this.ParamProc._groupTableObj.IsReadable(stgStream);
            }
            this.ParamProc.CloseStream(stgStream);
            stgStream = null;

            return isable;
        }

        /// <summary>
        /// グループ定義テーブルのロード
        /// </summary>
        /// <param name="loadMine">QuantDataMethod内のグループ定義テーブルオブジェクトを利用する場合 = true, QuantDataProcから利用する場合 = false である。</param>
        /// <param name="loadFlg">開始・中止指定　true = 開始(デフォルト), false = 中止</param>
        /// <param name="step">進捗を試行する回数(0以上)、 中止時、0以上を指定することができる。
        /// Gruoup table取得時に、中止した場合、途中部分(大きさ step)のグループテーブルの場所を Target 初期化する。</param>
        /// <returns></returns>
        private IoModuleResult LoadGrouptblParam(bool loadMine = false, bool loadFlg = true, ushort step = 0)
        {
            // When loadFlg is false, the table is cleared, the map is regenerated, and slots 1 to
            // step are filled: step 3 fills slots 1, 2 and 3, and step 0 fills none. Control then
            // still reaches the IsLoading check and the stream read below.
            IoModuleResult nRet = IoModuleResult.S_OK;

            GroupTableObject groupObj = loadMine ? _groupTableObj : ParamProc._groupTableObj;

            //中止指定をしている場合 
            if (loadFlg == false)
            {
                //データ格納領域をクリアして、
                groupObj.ClearContents();
                groupObj.GenerateGroupTableMap();

                MassGroupTable increseGrouptbl = new MassGroupTable();
                //指定した回数分、進捗を試行する。、

                for (short i = 1; (i <= step) && Tool.Succeeded(nRet); i++)
                {
                    // The same MassGroupTable instance is passed for every slot.
                    nRet = groupObj.SetGroupTblLocal(i, increseGrouptbl);
                }
            }

            //不要な読み込みを抑止する
            if (groupObj.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            System.Runtime.InteropServices.ComTypes.IStream stgStream = null;
            // The stream owner follows loadMine, so it matches the owner of groupObj chosen above.
            var dataProc = loadMine ? this : this.ParamProc;

            nRet = dataProc.GetStream(STMN_GROUPINGTABLE, out stgStream);

            if (Tool.Succeeded(nRet))
            {
                //各ストリームから対象とするデータの読込み
                nRet = groupObj.LoadGroupTables(stgStream);
            }

            dataProc.CloseStream(stgStream);
            stgStream = null;

            return nRet;
        }
        private IoModuleResult SaveGrouptblParam()
        {
            IoModuleResult nRet = IoModuleResult.S_OK;

            // Only this object's own table is saved, and only when it exists and is flagged
            // modified.
            if (_groupTableObj?.IsModified ?? false)
            {
                System.Runtime.InteropServices.ComTypes.IStream stgStream = null;
                nRet = GetStreamSave(STMN_GROUPINGTABLE, out stgStream);
                if (Tool.Succeeded(nRet))
                {
                    nRet = _groupTableObj.SaveGroupTables(stgStream);
                }
                CloseStream(stgStream);
                stgStream = null;
            }

            return nRet;
        }

        /// <summary>
        /// Both sides load their own tables. A load failure on either side returns false, the same
        /// as a mismatch.
        /// </summary>
        private bool IsCompareGrouptblParam(MassDataProcObject srcObj)
        {
            bool ret = false;

            IoModuleResult nRet = LoadGrouptblParam(true);
            if (Tool.Succeeded(nRet)) nRet = srcObj.LoadGrouptblParam(true);

            if (Tool.Succeeded(nRet))
            {
                ret = _groupTableObj.Compare(srcObj._groupTableObj);
            }

            return ret;
        }

        /// <summary>
        /// If the source is in RestrictSaveMode, its table is filled from its ParamProc's table
        /// instead of from its own stream, and then copied into this object. The copy is flagged
        /// modified only on success.
        /// </summary>
        private IoModuleResult CopyGrouptblParam(MassDataProcObject fromObj)
        {
            IoModuleResult nRet = LoadGrouptblParam(true);
            if (Tool.Succeeded(nRet))
            {
                if (!fromObj.RestrictSaveMode)
                {
                    nRet = fromObj.LoadGrouptblParam(true);
                }
                else
                {
                    nRet = fromObj.CopyGrouptblParamFromOtherDataProc();
                }
            }
            if (Tool.Succeeded(nRet))
            {
                nRet = _groupTableObj.CopyFrom(fromObj._groupTableObj);
                if (Tool.Succeeded(nRet))
                {
                    _groupTableObj.SetModifiedFlag();
                }
            }

            return nRet;
        }

        /// <summary>
        /// This object's own table receives a copy of ParamProc's loaded table. The modified flag
        /// is not set here.
        /// </summary>
        private IoModuleResult CopyGrouptblParamFromOtherDataProc()
        {
            IoModuleResult nRet = LoadGrouptblParam();

            if (Tool.Succeeded(nRet))
            {
                nRet = _groupTableObj.CopyFrom(ParamProc._groupTableObj);
            }

            return nRet;
        }

        /// <summary>
        /// 指定したグループテーブルを取得する。
        /// </summary>
        /// <param name="groupTblList">グループテーブルリスト</param>
        /// <param name="groupId">取得元グループ ID</param>
        /// <param name="groupNum">読込み個数(複数指定時有効)
        /// 想定:-1は、groupId以降全部、数値で0 > 0、それ以外はE_INVALIDARG
        /// 想定範囲外の指定は、無視して、可能な最大数の個数分返す。</param>
        /// <param name="setDefault">グループテーブルに定量パラメータのデフォルトを設定するか</param>
        /// <returns></returns>
        public IoModuleResult GetGroupTable(out List<MassGroupTable> groupTblList, short groupId, short groupNum, bool setDefault = false)
        {
            // The list starts empty, not null, so the early error returns hand back an empty list.
            groupTblList = new List<MassGroupTable>();

            IoModuleResult nRet = LoadGrouptblParam();
            if (Tool.Failed(nRet))
            {
                return nRet;
            }

            //入力値のチェック
            short tblCount = ParamProc._groupTableObj.GetGroupTblCount();
            if (0 == tblCount)
            {
                //グループテーブルが無い場合_値の場合
                return IoModuleResult.E_INVALIDARG;
            }
            if ((groupId < 1) || (groupId > tblCount))
            {
                //下限を1に絞るため。
                return IoModuleResult.E_INVALIDARG;
            }

            // Values below -1 are rejected, and 0 is passed on unchanged. For example, with 10
            // tables, groupId 8 and groupNum 5, 8 + 5 - 1 = 12 exceeds 10, so groupNum becomes 3,
            // covering groups 8 to 10.
            if (groupNum < -1) return IoModuleResult.E_INVALIDARG;
            if ((-1 == groupNum) || ((groupId + groupNum - 1) > tblCount))
            {
                //groupId以降すべて、groupIdからgroupNumを加算した値が
                //グループテーブルの数を超える場合下記処理
                groupNum = (short)(tblCount - groupId + 1);
            }

            //取得領域確認の取得処理

            nRet = ParamProc._groupTableObj.GetGroupTable(out groupTblList, groupId, groupNum);

            //パラメータのデフォルトを設定する場合
            if (Tool.Succeeded(nRet))
            {
                // The defaults come from ParamProc's quantitation parameters, loaded with
                // LoadQuantParam(false). A failure there replaces the success status of the table
                // read.
                if (setDefault)
                {
                    QuantitationParam quant = null;

                    nRet = LoadQuantParam(false);
                    if (Tool.Succeeded(nRet))
                    {
                        nRet = ParamProc._quantParamObject.GetQuantParamRef(out quant);
                    }

                    if (Tool.Succeeded(nRet))
                    {
                        foreach (MassGroupTable groupTbl in groupTblList)
                        {
                            SetDefaultToGroupTable(groupTbl, quant);
                        }
                    }

                }
            }
            return nRet;
        }

        /// <summary>
        /// A zero numeric field, or an empty Unit, counts as unset and takes the value from quant;
        /// non-zero values are kept. A null table or null quant leaves the table unchanged.
        /// </summary>
        internal void SetDefaultToGroupTable(MassGroupTable groupTbl, QuantitationParam quant)
        {
            if (groupTbl == null || quant == null)
            {
                return;
            }

            if (groupTbl.MakeCalCurve == 0)
            {
                groupTbl.MakeCalCurve = quant.GroupingMode;
            }
            if (groupTbl.CalcBy == 0)
            {
                groupTbl.CalcBy = quant.CalcBy;
            }
            if (groupTbl.Function == 0)
            {
                groupTbl.Function = quant.Function;
            }
            if (groupTbl.WeightedRegression == 0)
            {
                groupTbl.WeightedRegression = quant.WeightedRegression;
            }
            if (groupTbl.ZeroThrough == 0)
            {
                groupTbl.ZeroThrough = quant.ZeroThrough;
            }
            if (groupTbl.QMethod == 0)
            {
                groupTbl.QMethod = quant.Method;
            }
            if (groupTbl.Unit.Length == 0)
            {
                groupTbl.Unit = quant.UnitName;
            }
            //外標の有無を判定
            if ((int)QuantMethods.ExternalStandard == quant.Method)
            {
                if (PeakTypes.Target == groupTbl.Type)
                {
                    if (0 < groupTbl.IsIdNo)
                    {
                        //グループ情報から、同じ IDNo の成分情報を取得する。
                        MassGroupTable sysTbl; //機能の判定に利用するため、取得する。

                        if (!ParamProc._groupTableObj.GetGroupTblLocal(groupTbl.IsIdNo, out sysTbl))
                        {
                            //取得できない場合、外標かを判定できないためそのまま返す
                            return;
                        }
                        for (int i = 0; i < quant.LevelMax; i++)
                        {
                            if (-1f == sysTbl.Conc[i])
                            {
                                //外標の設定を変更する。
                                groupTbl.Conc[i] = -1f;

                            }
                        }
                    }
                    else
                    {
                        //IsIDNO フラグが 0 以下の場合
                        //内標であるため、外標の設定を確認しない。

                    }

                }
                else
                {
                    //Target で無い場合
                    //外標であるため、外標の設定を確認しない。
                }
            }

        }
        #endregion
    }
}
