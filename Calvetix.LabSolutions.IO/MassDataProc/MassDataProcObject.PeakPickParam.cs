/*
 * Loads, saves, queries and edits peak-picking parameters and time programs for a mass
 * data-processing object. LoadPeakPickParam fills a PeakPickParamObject in one of two ways.
 * Non-GCMS files read it from eleven named storage streams. GCMS files read it from the compound
 * table. By default it fills ParamProc's object rather than this one's. SavePeakPickParam writes
 * this object's own parameters back, and only when they are flagged modified. Most getters and
 * setters call LoadPeakPickParam first and then look entries up by compound ID or by m/z
 * transition, falling back from an individual entry to the all-zero default entry and then to
 * initial data. Setters flag the parameter object modified, and some clear cached chromatograms
 * when smoothing, baseline or algorithm settings change.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Param = Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassDataProc {
    public partial class MassDataProcObject {

        #region メンバ関数定義

        #region DLLv1.0 - ピークピッキングパラメータ関係

            /// <summary>
            /// ピークピッキングパラメータ読み込み
            /// </summary>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 1.0.0 2007.01.25 新規作成</para>
            /// </history>
            private IoModuleResult LoadPeakPickParam(bool loadMine = false) {
                //--------------------------------------------------
                // 定義・宣言
                //--------------------------------------------------
                MassDataProcObject  myObj       = (loadMine) ? this : ParamProc;
                // loadMine chooses whose parameter object is filled. True reads this object's own
                // streams into its own _peakPickParamObject. The default false works through
                // ParamProc, so most callers below see ParamProc's parameters rather than this
                // object's.
                PeakPickParamObject objPPParam  = myObj._peakPickParamObject;
                // Stays S_OK unless a stream fetch or load step fails; the first failing result is
                // what the method returns.
                IoModuleResult      retResult   = IoModuleResult.S_OK;

                //--------------------------------------------------
                // 読み込み中は、ここまで
                //--------------------------------------------------
                if (objPPParam.IsLoading) {
                    // When the parameter object reports it is already loading, this returns
                    // success at once, without clearing caches or touching storage, so a call made
                    // during a load reads nothing.
                    return IoModuleResult.S_OK;
                }

                //--------------------------------------------------
                // 可能性ノードのキャッシュデータを破棄します。
                //--------------------------------------------------
                ClearAllCompChromatogramCache();

                //--------------------------------------------------
                // クロマトグラムのキャッシュを破棄します。
                //--------------------------------------------------
                ClearMICForMzListCash();

                //--------------------------------------------------
                // LCMS の時、Node から取得
                //--------------------------------------------------
                if(Tool.GetMassType(_fileObj) != MassType.GCMS) {
                    // Eleven COM streams, one per stored section. All start null, so any stream
                    // the fetch chain below never reaches is still null when it is closed.
                    System.Runtime.InteropServices.ComTypes.IStream pPeakPickingParamInfo       = null;
                    System.Runtime.InteropServices.ComTypes.IStream pPeakPickingParamInfoStream = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgram                = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgramForData         = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgram2               = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgramForData2        = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAI              = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAIForData       = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAIGCMS          = null;
                    System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAIGCMSForData   = null;
                    System.Runtime.InteropServices.ComTypes.IStream pAIPeakPickingParamInfo     = null;

                    // Fetches run as a fixed chain: each GetStream runs only if every earlier one
                    // succeeded. After the first failure the remaining streams stay null, and that
                    // failure becomes the method's result.
                    retResult = myObj.GetStream(STMN_PEAKPICKINGPARAMINFO,    out pPeakPickingParamInfo);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_PEAKPICKINGPARAMETER,  out pPeakPickingParamInfoStream);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAM,           out pTimeProgram);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAMFORDATA,    out pTimeProgramForData);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAM2,          out pTimeProgram2);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAMFORDATA2,   out pTimeProgramForData2);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAMAI,         out pTimeProgramAI);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAMFORDATAAI,  out pTimeProgramAIForData);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAMAIGCMS,     out pTimeProgramAIGCMS);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_TIMEPROGRAMFORDATAAIGCMS, out pTimeProgramAIGCMSForData);
                    if (Tool.Succeeded(retResult)) retResult = myObj.GetStream(STMN_AIPEAKPICKINGINFO,     out pAIPeakPickingParamInfo);
                    // The LCMS loader receives the eleven streams in fetch order, plus the mass
                    // type of this object's file, not of myObj's file.
                    if (Tool.Succeeded(retResult)) retResult = objPPParam.LoadPeakPickParam_forLCMS(
                        pPeakPickingParamInfo,
                        pPeakPickingParamInfoStream,
                        pTimeProgram,
                        pTimeProgramForData,
                        pTimeProgram2,
                        pTimeProgramForData2,
                        pTimeProgramAI,
                        pTimeProgramAIForData,
                        pTimeProgramAIGCMS,
                        pTimeProgramAIGCMSForData,
                        pAIPeakPickingParamInfo,
                        _fileObj.GetMassType());

                    // Every stream is passed to CloseStream on both the success and the failure
                    // path, including any left null by an early failure. The same myObj that
                    // opened the streams closes them.
                    myObj.CloseStream(pPeakPickingParamInfo);
                    myObj.CloseStream(pPeakPickingParamInfoStream);
                    myObj.CloseStream(pTimeProgram);
                    myObj.CloseStream(pTimeProgramForData);
                    myObj.CloseStream(pTimeProgram2);
                    myObj.CloseStream(pTimeProgramForData2);
                    myObj.CloseStream(pTimeProgramAI);
                    myObj.CloseStream(pTimeProgramAIForData);
                    myObj.CloseStream(pTimeProgramAIGCMS);
                    myObj.CloseStream(pTimeProgramAIGCMSForData);
                    myObj.CloseStream(pAIPeakPickingParamInfo);
                    pPeakPickingParamInfo          = null;
                    pPeakPickingParamInfoStream    = null;
                    pTimeProgram                   = null;
                    pTimeProgramForData            = null;
                    pTimeProgram2                  = null;
                    pTimeProgramForData2           = null;
                    pTimeProgramAI                 = null;
                    pTimeProgramAIForData          = null;
                    pAIPeakPickingParamInfo        = null;
                    pTimeProgramAIGCMS             = null;
                    pTimeProgramAIGCMSForData      = null;
                } else {
                    // Comptblの読込
                    retResult = myObj.LoadComptblParam(false, true);  // isEmptyOk なし
                    if (Tool.Succeeded(retResult)) {
                        retResult = objPPParam.LoadPeakPickParam_forGCMS(myObj, myObj._compoundTableObj);
                    }
                }

                return retResult;
            }

            /// <summary>
            /// ピークピッキングパラメータ保存
            /// </summary>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 1.0.0 2007.01.25 新規作成</para>
            /// </history>
            private IoModuleResult SavePeakPickParam() {
                // Starts as S_OK, so an unmodified parameter object returns success without any
                // storage access.
                IoModuleResult retResult = IoModuleResult.S_OK;

                // Only a modified parameter object is written, and it is this object's own
                // _peakPickParamObject, not ParamProc's. The setters in this file set that flag
                // after successful changes.
                if (_peakPickParamObject.IsModified) {
                    //--------------------------------------------------
                    // LCMS の時、Node から取得
                    //--------------------------------------------------
                    if (Tool.GetMassType(_fileObj) != MassType.GCMS) {
                        bool isMethod;

                        // isMethod is true only for the Proc and ProcMethod file kinds, and it is
                        // passed through unchanged to the LCMS saver.
                        if (_fileObj.FileKind == FileKinds.Proc || _fileObj.FileKind == FileKinds.ProcMethod) {
                            isMethod = true;
                        } else {
                            isMethod = false;
                        }

                        // The same eleven streams as on load, here opened for writing through
                        // GetStreamSave on this object itself.
                        System.Runtime.InteropServices.ComTypes.IStream pPeakPickingParamInfo = null;
                        System.Runtime.InteropServices.ComTypes.IStream pPeakPickingParamInfoStream = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgram = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgramForData = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgram2 = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgramForData2 = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAI = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAIForData = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAIGCMS = null;
                        System.Runtime.InteropServices.ComTypes.IStream pTimeProgramAIGCMSForData = null;
                        System.Runtime.InteropServices.ComTypes.IStream pAIPeakPickingParamInfo = null;

                        // As on load, each open runs only while all earlier ones succeeded, so a
                        // failure leaves the later streams null.
                        retResult = GetStreamSave(STMN_PEAKPICKINGPARAMINFO,    out pPeakPickingParamInfo);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_PEAKPICKINGPARAMETER,  out pPeakPickingParamInfoStream);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAM,           out pTimeProgram);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAMFORDATA,    out pTimeProgramForData);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAM2,          out pTimeProgram2);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAMFORDATA2,   out pTimeProgramForData2);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAMAI,         out pTimeProgramAI);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAMFORDATAAI,  out pTimeProgramAIForData);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAMAIGCMS,     out pTimeProgramAIGCMS);
                        if (Tool.Succeeded(retResult)) retResult = GetStreamSave(STMN_TIMEPROGRAMFORDATAAIGCMS, out pTimeProgramAIGCMSForData);
                        if (Tool.Succeeded(retResult)) {
                            retResult = GetStreamSave(STMN_AIPEAKPICKINGINFO,     out pAIPeakPickingParamInfo);
                            // Whether or not GetStreamSave reported success, a null AI info stream
                            // triggers an attempt to open a write stream of that name directly in
                            // this object's storage.
                            if (pAIPeakPickingParamInfo == null) {
                                // Any exception from getting the storage or opening the stream is
                                // caught and ignored. The stream then stays null, and retResult
                                // keeps the value GetStreamSave gave it.
                                try {
                                    // GetMyStorage(false) may return null. That case sets E_FAIL,
                                    // so the LCMS save below is skipped.
                                    IStorage storage =  GetMyStorage(false);
                                    if (storage != null) {
                                        pAIPeakPickingParamInfo = CompoundFile.OpenWriteStream(storage, STMN_AIPEAKPICKINGINFO);
                                    } else {
                                        retResult = IoModuleResult.E_FAIL;
                                    }
                                } catch { }
                            }
                        }
                        // Writes all eleven streams from this object's own parameter object,
                        // together with the isMethod choice made above.
                        if (Tool.Succeeded(retResult)) retResult = _peakPickParamObject.SavePeakPickParam_forLCMS(
                            pPeakPickingParamInfo,
                            pPeakPickingParamInfoStream,
                            pTimeProgram,
                            pTimeProgramForData,
                            pTimeProgram2,
                            pTimeProgramForData2,
                            pTimeProgramAI,
                            pTimeProgramAIForData,
                            pTimeProgramAIGCMS,
                            pTimeProgramAIGCMSForData,
                            pAIPeakPickingParamInfo,
                            isMethod);

                        // All streams are closed whatever the outcome, including any that were
                        // never opened and are still null.
                        CloseStream(pPeakPickingParamInfo);
                        CloseStream(pPeakPickingParamInfoStream);
                        CloseStream(pTimeProgram);
                        CloseStream(pTimeProgramForData);
                        CloseStream(pTimeProgram2);
                        CloseStream(pTimeProgramForData2);
                        CloseStream(pTimeProgramAI);
                        CloseStream(pTimeProgramAIForData);
                        CloseStream(pTimeProgramAIGCMS);
                        CloseStream(pTimeProgramAIGCMSForData);
                        CloseStream(pAIPeakPickingParamInfo);
                        pPeakPickingParamInfo          = null;
                        pPeakPickingParamInfoStream    = null;
                        pTimeProgram                   = null;
                        pTimeProgramForData            = null;
                        pTimeProgram2                  = null;
                        pTimeProgramForData2           = null;
                        pTimeProgramAI                 = null;
                        pTimeProgramAIForData          = null;
                        pAIPeakPickingParamInfo        = null;
                        pTimeProgramAIGCMS             = null;
                        pTimeProgramAIGCMSForData      = null;
                    } else { //GCMS
                        // The GCMS save uses no streams here. The saver is given this object
                        // together with its compound table and quantitation parameter objects.
                        retResult = _peakPickParamObject.SavePeakPickParam_forGCMS(
                            this,
                            _compoundTableObj,
                            _quantParamObject);
                    }
                }

                return retResult;
            }

        #endregion

        #region DLLv2.0

            /// <summary>
            /// ピークピッキングパラメータ比較
            /// </summary>
            /// <param name="srcObj"></param>
            /// <param name="compareType"></param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 2.0.0 2007.01.25 新規作成</para>
            /// </history>
            private bool IsComparePeakPickParam(MassDataProcObject srcObj,
                MassPPParamLocal.CompareTypes compareType) {
                // Starts false, so a failed load on either side reports the parameters as not
                // matching. A load failure therefore cannot be told apart from a real difference.
                bool            retValue    = false;

                // ロード
                IoModuleResult retResult    = LoadPeakPickParam(true);
                // Both sides load into their own parameter objects (loadMine true), not through
                // ParamProc, so the comparison is between the two objects' own stored parameters.
                // The source is loaded only if this object loaded.
                if (Tool.Succeeded(retResult)) retResult = srcObj.LoadPeakPickParam(true);

                // 比較
                if (Tool.Succeeded(retResult)) {
                    // compareType is passed straight through; the Compare method decides which
                    // fields count.
                    retValue = _peakPickParamObject.Compare(srcObj._peakPickParamObject, compareType);
                }

                // 比較結果返却
                return retValue;
            }

            /// <summary>
            /// ピークピッキングパラメータ操作関係
            /// </summary>
            /// <param name="fromObj"></param>
            /// <param name="isCopyOnly"></param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 2.0.0 2007.01.25 新規作成</para>
            /// </history>
            private IoModuleResult MergeToTimeProgForData(MassDataProcObject fromObj, bool isCopyOnly) {
                // Both objects load their own parameters first, so the copy or merge works on
                // current data. If either load fails, nothing is changed and the failure is
                // returned.
                IoModuleResult retResult    = LoadPeakPickParam(true);
                if (Tool.Succeeded(retResult)) retResult = fromObj.LoadPeakPickParam(true);

                if (Tool.Succeeded(retResult)) {
                    // isCopyOnly selects CopyFrom; otherwise MergeFrom combines the source into
                    // this object's parameters.
                    if (isCopyOnly) {
                        retResult   = _peakPickParamObject.CopyFrom(fromObj._peakPickParamObject);
                    } else {
                        retResult   = _peakPickParamObject.MergeFrom(fromObj._peakPickParamObject);
                    }
                    if (Tool.Succeeded(retResult)) {
                        // Only a successful copy or merge flags the object modified and drops the
                        // caches. A failed operation leaves both the flag and the caches as they
                        // were.
                        _peakPickParamObject.SetModifiedFlag();

                        //----------------------------------------
                        // 可能性ノードのキャッシュデータを破棄します。
                        //----------------------------------------
                        ClearAllCompChromatogramCache();

                        // キャッシュクリア
                        ClearMICForMzListCash();
                    }

                }
                return retResult;
            }

            /// <summary>
            /// AIで使用するピークピッキングパラメータを取得します。
            /// </summary>
            /// <param name="hakeiParam">HakeiParam</param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">Calvetix ver 2.5.0.0 2017.06.21 新規作成</para>
            /// </history>
            internal IoModuleResult GetDefaultPeakPickParam(
                out Param.HakeiParam   hakeiParam) {
                // Loads through ParamProc (loadMine defaults to false), and the lookup below reads
                // ParamProc's parameters as well.
                IoModuleResult retResult    = LoadPeakPickParam();
                // The out value is null when the load fails, so callers must check the result
                // before using it.
                hakeiParam                  = null;

                if (Tool.Failed(retResult)) return retResult;
                MassPPParamLocal paramLocal;
                int illegalPPParam;

                // A key of all zeros (no masses, segment, event, channel or compound) is the key
                // this default lookup uses, and SetDefaultPeakPickParam writes to the same key.
                paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(0,  0, 0, 0, 0, 0, 0, out illegalPPParam);
                // When no default entry or no Hakei part exists, initial values are produced
                // instead. After a successful load the out value is always assigned and the method
                // returns S_OK.
                if (paramLocal != null && paramLocal.Hakei != null) {
                    // The stored parameters are cloned, so the caller gets its own object rather
                    // than the stored one.
                    hakeiParam  = paramLocal.Hakei.Clone();
                } else {
                    // パラメータが存在しない場合
                    ParamProc._peakPickParamObject.SetInitialData_PeakPickParam(out hakeiParam);
                }

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// AIで設定したピークピックパラメータを設定します。
            /// </summary>
            /// <param name="hakeiParam">HakeiParam</param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">Calvetix ver 2.5.0.0 2017.06.21 新規作成</para>
            /// </history>
            internal IoModuleResult SetDefaultPeakPickParam(Param.HakeiParam hakeiParam) {
                // Loads through ParamProc; every read and write below goes to ParamProc's
                // parameter object.
                IoModuleResult  retResult   = LoadPeakPickParam();
                if (Tool.Failed(retResult)) return retResult;

                //----------------------------------------------------------
                // パラメータの変更をチェック
                //----------------------------------------------------------
                Param.HakeiParam hakeiParamWk;          // 比較用ワーク
                // The current default is fetched only to compare against. If that fetch fails,
                // nothing is stored and its failure is returned.
                retResult  = GetDefaultPeakPickParam(out hakeiParamWk);

                if (Tool.Succeeded(retResult)) {            // スムージングモードが異なる場合はキャッシュクリア
                    // Only these six settings trigger the MIC cache clear; changing PeakWidth
                    // alone, for example, leaves the cache in place. hakeiParam must not be null,
                    // since its fields are read here.
                    if (hakeiParamWk.SmoothingMode != hakeiParam.SmoothingMode
                    ||  hakeiParamWk.SmoothingTimes != hakeiParam.SmoothingTimes
                    ||  hakeiParamWk.SmoothingWidth != hakeiParam.SmoothingWidth
                    ||  hakeiParamWk.SmoothingIntensity != hakeiParam.SmoothingIntensity
                    ||  hakeiParamWk.BaselineCorrect != hakeiParam.BaselineCorrect
                    ||  hakeiParamWk.PeakPickAlgorithm != hakeiParam.PeakPickAlgorithm) {
                        // キャッシュクリア
                        ClearMICForMzListCash();
                    }
                }

                //----------------------------------------------------------
                // パラメータ設定 Default
                //----------------------------------------------------------
                if (Tool.Succeeded(retResult)) {
                    // The new value is stored under the all-zero key, the same key
                    // GetDefaultPeakPickParam and the getters' default fallback read.
                    retResult = ParamProc._peakPickParamObject.AddHakeiParamLocal(0, 0, 0, 0, 0, 0, hakeiParam);
                }

                //----------------------------------------------------------
                // パラメータ設定 Individual
                //----------------------------------------------------------
                if (Tool.Succeeded(retResult)) {
                    // The new default is then spread to the individual entries; this does anything
                    // only for GCMS files.
                    retResult   = CopyDefaultChangesToIndividalHakeiParams(hakeiParam);
                }

                if (Tool.Succeeded(retResult)) {
                     // The flag is set on ParamProc's object only when every step above succeeded.
                     ParamProc._peakPickParamObject.SetModifiedFlag();
                }
                return retResult;
            }

            /// <summary>
            /// For GCMS files, rewrites each individual entry from a new default. Each entry keeps
            /// only its own PeakWidth, PeakSlope and BaseDrift and takes every other setting from
            /// hakeiParam. This method does not load parameters itself, so callers load first. For
            /// other mass types it returns S_OK and changes nothing.
            /// </summary>
            internal IoModuleResult CopyDefaultChangesToIndividalHakeiParams(Param.HakeiParam hakeiParam) {
                IoModuleResult retResult    = IoModuleResult.S_OK;

                if (MassType.GCMS == _fileObj.GetMassType()) {
                    //----------------------------------------------------
                    // GCMSの場合はIndividualにも反映する。
                    //----------------------------------------------------
                    int customCount = ParamProc._peakPickParamObject.GetPPParamCount();
                    // Index 0 is skipped, so a count of 1 or less means nothing to do. With a
                    // count of 3, indices 1 and 2 are visited.
                    if (customCount > 1) {
                        // The loop stops at the first failed write, and that result is returned.
                        for (int index = 1; index < customCount && Tool.Succeeded(retResult); index++) {
                            MassPPParamLocal    paramLocal      = ParamProc._peakPickParamObject.GetPPParamLocal(index);
                            // Entries without a Hakei part are left untouched.
                            if (paramLocal != null && paramLocal.Hakei != null) {
                                // Each entry gets a fresh clone, so hakeiParam itself stays
                                // unchanged from one iteration to the next.
                                Param.HakeiParam paramWk        = hakeiParam.Clone();
                                paramWk.PeakWidth               = paramLocal.Hakei.PeakWidth;
                                paramWk.PeakSlope               = paramLocal.Hakei.PeakSlope;
                                paramWk.BaseDrift               = paramLocal.Hakei.BaseDrift;
                                // Written back under the entry's CompoundId with zero masses,
                                // segment, event and channel, the same key form SetPeakPickParam
                                // uses for a compound.
                                retResult  = ParamProc._peakPickParamObject.AddHakeiParamLocal(0, 0, 0, 0, 0
                                            ,paramLocal.CompoundId, paramWk);
                            }
                        }
                    }
                }
                return retResult;
            }



            /// <summary>
            /// ピークピッキングパラメータを取得します。
            /// </summary>
            /// <param name="integrationParam"></param>
            /// <returns></returns>
            public IoModuleResult GetIntegrationParameters(out Param.HakeiParam integrationParam,
                short compId) {
                // Public entry point that only adds verbose logging of the compound ID and the
                // result around GetPeakPickParam.
                IoModuleLogger.Verbose("Info:MassDataProcObject.GetIntegrationParameters.GetIntegrationParameters(" + compId + ")");
                IoModuleResult retResult = GetPeakPickParam(out integrationParam, compId);
                IoModuleLogger.Verbose("Info:MassDataProcObject.GetIntegrationParameters.GetIntegrationParameters()=>" + retResult);
                return retResult;
            }

            /// <summary>
            /// ピークピッキングパラメータを取得します。
            /// </summary>
            /// <param name="hakeiParam">HakeiParam</param>
            /// <param name="compId"></param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 2.0.0 2007.01.31 新規作成</para>
            /// </history>
            internal IoModuleResult GetPeakPickParam(out Param.HakeiParam   hakeiParam,
                                                     short compId = 0) {
                // Null until a successful load; after that the out value is always assigned.
                hakeiParam              = null;

                // Reads come from ParamProc's parameters (loadMine false).
                IoModuleResult retResult = LoadPeakPickParam();
                if (Tool.Failed(retResult)) return retResult;

                MassPPParamLocal paramLocal;
                int        illegalPPParam;

                // First tries the individual entry for compId. With compId 0 this is already the
                // default lookup, so the fallback below repeats the same key.
                paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(0,  0, 0, 0, 0, compId, 0, out illegalPPParam);
                if (paramLocal != null && paramLocal.Hakei  != null ) {
                    // パラメータが存在した場合
                    hakeiParam  = paramLocal.Hakei.Clone();
                } else {
                    // Fallback order is individual entry, then default entry, then initial data.
                    // For example, compId 5 with no entry of its own receives a clone of the
                    // default.
                    paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(0,  0, 0, 0, 0, 0, 0, out illegalPPParam);
                    if (paramLocal != null && paramLocal.Hakei  != null ) {
                        // パラメータが存在した場合
                        hakeiParam  = paramLocal.Hakei.Clone();
                    } else {
                        // パラメータが存在しない場合
                        ParamProc._peakPickParamObject.SetInitialData_PeakPickParam(out hakeiParam);
                    }
                }

                // After a successful load this always returns S_OK, even when only initial data
                // was produced.
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Individualがあるか確認
            /// </summary>
            /// <param name="compId"></param>
            /// <returns></returns>
            public bool IsIndividual(short compId) {
                IoModuleLogger.Verbose("Info:MassDataProcObject.IsIndividual(" + compId + ")");
                // Stays false if loading fails, so a load error reads as "no individual setting".
                bool retValue = false;
                IoModuleResult retResult;
                retResult = LoadPeakPickParam();
                if (Tool.Succeeded(retResult)) {
                    MassPPParamLocal paramLocal;
                    int        illegalPPParam;
                    // An entry counts only if it has a Hakei part. Because compId 0 is the default
                    // key, IsIndividual(0) is true whenever a default entry exists.
                    paramLocal = ParamProc._peakPickParamObject.GetPPParamLocal(0, 0, 0, 0, 0, compId, 0, out illegalPPParam);
                    if (paramLocal  != null && paramLocal.Hakei  != null ) {
                        // パラメータが存在した場合
                        retValue = true;
                    }
                }
                return retValue;
            }

            /// <summary>
            /// ピークピッキングパラメータを取得します。
            /// </summary>
            /// <param name="hakeiParam">HakeiParam</param>
            /// <param name="transition">トランジション</param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 2.0.0 2007.01.31 新規作成</para>
            /// <para type="Modify">Calvetix ver 2.2.0.0 2017.01.17 AIピークピック対応</para>
            /// </history>
            internal IoModuleResult GetPeakPickParam(out Param.HakeiParam   hakeiParam,
                                                     MzTransition     transition) {
                hakeiParam              = null;

                // Loads through ParamProc; the lookups below read ParamProc's parameters.
                IoModuleResult retResult = LoadPeakPickParam();
                if (Tool.Failed(retResult)) return retResult;

                MassPPParamLocal paramLocal;
                int        illegalPPParam = 0;

                paramLocal              = null;

                // GCMS uses the GetPPParamLocalMC lookup and other mass types use GetPPParamLocal.
                // Both are keyed on the transition's mass range, segment, event and channel, with
                // compound ID and refIonNo set to 0.
                if (_fileObj.GetMassType() == MassType.GCMS) {
                    paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocalMC(
                                                                              transition.StartMass,
                                                                              transition.EndMass,
                                                                              transition.Segment,
                                                                              transition.Event,
                                                                              transition.Channel,
                                                                              0,              // compId は指定する必要なし
                                                                              0,              // refIonNo は指定する必要なし
                                                                              out illegalPPParam);
                } else {
                    paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(
                                                                            transition.StartMass,
                                                                            transition.EndMass,
                                                                            transition.Segment,
                                                                            transition.Event,
                                                                            transition.Channel,
                                                                            0,                  // compId は指定する必要なし
                                                                            0,                  // refIonNo は指定する必要なし
                                                                            out illegalPPParam);
                }

                // A matching transition entry is cloned. Otherwise the all-zero default is tried,
                // and then initial data.
                if (paramLocal  != null && paramLocal.Hakei  != null ) {
                    // パラメータが存在した場合
                    hakeiParam  = paramLocal.Hakei.Clone();
                } else {
                    // 既定値取得
                    if (_fileObj.GetMassType() == MassType.GCMS) {
                        // The default fallback keeps the GCMS/non-GCMS split, so each mass type
                        // falls back through its own lookup method.
                        paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocalMC(0, 0, 0, 0, 0, 0, 0, out illegalPPParam);
                    } else {
                        paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(0, 0, 0, 0, 0, 0, 0, out illegalPPParam);
                    }
                    if (paramLocal  != null && paramLocal.Hakei  != null ) {
                        // パラメータが存在した場合
                        hakeiParam  = paramLocal.Hakei.Clone();
                    } else {
                        // パラメータが存在しない場合
                        ParamProc._peakPickParamObject.SetInitialData_PeakPickParam(
                            out hakeiParam);
                    }
                }

                // Always S_OK once loading has succeeded.
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// ピークピッキングパラメータを設定します。
            /// </summary>
            /// <param name="hakeiParam">HakeiParam</param>
            /// <param name="compId"></param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 2.0.0 2007.01.31 新規作成</para>
            /// </history>
            internal IoModuleResult SetPeakPickParam(Param.HakeiParam    hakeiParam,
                                                     short compId) {
                // Loads through ParamProc; the change is stored in ParamProc's parameter object.
                IoModuleResult retResult = LoadPeakPickParam();
                if (Tool.Failed(retResult)) return retResult;

                //----------------------------------------------------------
                // パラメータの変更をチェック
                //----------------------------------------------------------
                Param.HakeiParam hakeiParamWk;          // 比較用ワーク
                // The comparison baseline is the effective current setting for compId. It may be
                // the default or initial data when the compound has no entry of its own.
                retResult = GetPeakPickParam(out hakeiParamWk, compId);

                if (Tool.Succeeded(retResult)) {
                    // Caches are cleared only when one of the six smoothing, baseline or algorithm
                    // fields differs from the baseline.
                    if (hakeiParamWk.SmoothingMode != hakeiParam.SmoothingMode
                    ||  hakeiParamWk.SmoothingTimes != hakeiParam.SmoothingTimes
                    ||  hakeiParamWk.SmoothingWidth != hakeiParam.SmoothingWidth
                    ||  hakeiParamWk.SmoothingIntensity != hakeiParam.SmoothingIntensity
                    ||  hakeiParamWk.BaselineCorrect != hakeiParam.BaselineCorrect
                    ||  hakeiParamWk.PeakPickAlgorithm != hakeiParam.PeakPickAlgorithm) {
                        // キャッシュクリア
                        if (compId > 0) {
                            // CompIdを指定し Individual
                            ClearCompChromatogramCache(compId);

                            // 子系列のMSファイルのコンピューネームの可能性ノードキャッシュ破棄処理
                            foreach (MassDataProcObject childProc in _toMassDataProcList) {
                                // Each child in _toMassDataProcList drops its cache for the same
                                // compound as well.
                                childProc.ClearCompChromatogramCache(compId);
                            }
                        } else {
                            // 可能性ノードのキャッシュデータを破棄します。
                            ClearAllCompChromatogramCache();

                            // 子系列のMSファイルのコンピューネームの可能性ノードキャッシュ破棄処理
                            foreach (MassDataProcObject childProc in _toMassDataProcList) {
                                // Any compId not above 0 clears every compound's cache, here and
                                // in each child.
                                childProc.ClearAllCompChromatogramCache();
                            }
                        }
                    }

                    //----------------------------------------------------------
                    // パラメータ設定
                    //----------------------------------------------------------
                    if (MassType.GCMS == _fileObj.GetMassType()
                     && compId > 0 ) {
                        MassPPParamLocal paramLocal;
                        int        illegalPPParam;
                        // For a GCMS individual entry, only PeakWidth, PeakSlope and BaseDrift
                        // come from the caller; every other setting is taken from the current
                        // default. Example: the caller sends SmoothingTimes 3 and PeakWidth 2, and
                        // the default has SmoothingTimes 1. The stored entry gets SmoothingTimes 1
                        // and PeakWidth 2.
                        paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(0,  0, 0, 0, 0, 0, 0, out illegalPPParam);
                        // Without a default entry, the caller's object is stored unchanged.
                        if (paramLocal != null && paramLocal.Hakei != null) {

                            Param.HakeiParam paramWk        = paramLocal.Hakei.Clone();
                            paramWk.PeakWidth               = hakeiParam.PeakWidth;
                            paramWk.PeakSlope               = hakeiParam.PeakSlope;
                            paramWk.BaseDrift               = hakeiParam.BaseDrift;
                            // Assigning to the parameter only rebinds the local reference, so the
                            // caller's own object is not modified.
                            hakeiParam                      = paramWk.Clone();  // objを変更してから代入
                        }
                    } else if (compId == 0)
                    {
                        // Changing the default (compId 0) first rewrites the GCMS individual
                        // entries from the new value, before the default itself is stored below.
                        // For other mass types this does nothing.
                        retResult = CopyDefaultChangesToIndividalHakeiParams(hakeiParam);
                    }

                    // Stored under compound ID compId with zero masses, segment, event and
                    // channel. This is reached only when the comparison fetch succeeded.
                    retResult = ParamProc._peakPickParamObject.AddHakeiParamLocal(0, 0, 0, 0, 0
                                                                                 ,compId, hakeiParam);
                }

                if (Tool.Succeeded(retResult)) {
                     // The modified flag is set on ParamProc's object only after a successful
                     // store.
                     ParamProc._peakPickParamObject.SetModifiedFlag();
                }

                return retResult;
            }

            /// <summary>
            /// ピークピッキングパラメータを削除します。
            /// </summary>
            /// <param name="compId">コンピューネームID</param>
            /// <returns></returns>
            /// <history>
            /// <para type="Create">IO ver 2.0.0 2007.01.31 新規作成</para>
            /// </history>
            internal IoModuleResult DeletePeakPickParam(short compId) {
                // Loads through ParamProc before deleting from its parameter object.
                IoModuleResult retResult = LoadPeakPickParam();
                if (Tool.Failed(retResult)) return retResult;

                // Only a true return from DeleteIndividualSetting flags the object modified. On
                // false the flag stays as it was, and S_OK is still returned.
                if (ParamProc._peakPickParamObject.DeleteIndividualSetting(0,  0, 0, 0, 0, compId)) {
                    ParamProc._peakPickParamObject.SetModifiedFlag();
                }

                return retResult;
            }

        /// <summary>
        /// ピークピッキングパラメータを設定します。
        /// </summary>
        /// <param name="hakeiParam">HakeiParam</param>
        /// <param name="transition">トランジション</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">IO ver 2.0.0 2007.01.31 新規作成</para>
        /// </history>
        internal IoModuleResult SetPeakPickParam(Param.HakeiParam    hakeiParam,
                                                 MzTransition     transition) {
            // Unlike the compId overload, this stores the caller's parameters as given under the
            // transition key with compound ID 0, with no comparison and no cache clearing.
            IoModuleResult retResult = LoadPeakPickParam();
            if (Tool.Failed(retResult)) return retResult;

            retResult = ParamProc._peakPickParamObject.AddHakeiParamLocal
                                                           (   transition.StartMass
                                                              ,transition.EndMass
                                                              ,transition.Segment
                                                              ,transition.Event
                                                              ,transition.Channel
                                                              ,0
                                                              ,hakeiParam
                                                           );
            if (Tool.Succeeded(retResult)) {
                ParamProc._peakPickParamObject.SetModifiedFlag();
            }

            return retResult;
        }

        #endregion

        #region DLLv2.5 MS Data Processing Tool API Changes 2017.02.22

        /// <summary>
        /// デフォルトの時間プログラムを取得します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">Calvetix ver 2.5.0.0 2017.06.21 AI ピークピック 新規作成</para>
        /// </history>
        internal IoModuleResult GetDefaultTimeProgram(out List<TimeProg> timeProgList,
            PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto){
            // Default means compound ID 0 and refIonNo 0; the algorithm defaults to Auto.
            return GetTimeProgram(out timeProgList, 0, 0, algorithms);
        }

        /// <summary>
        /// デフォルトの時間プログラムを設定します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">Calvetix ver 2.5.0.0 2017.06.21 AI ピークピック 新規作成</para>
        /// </history>
        internal IoModuleResult SetDefaultTimeProgram(List<TimeProg> timeProgList,
            PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto) {
            // Goes through SetTimeProgram with compound ID 0, so a default peak-pick entry is also
            // created first if none exists.
            return SetTimeProgram(timeProgList, 0, 0, algorithms);
        }

        /// <summary>
        /// 時間プログラムを取得します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <param name="compId">コンポーネントID</param>
        /// <param name="refIonNo">参照イオン番号</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">Calvetix ver 2.5.0.0 2017.06.21 AI ピークピック 新規作成</para>
        /// </history>
        internal IoModuleResult GetTimeProgram(out List<TimeProg> timeProgList,
            short compId, short refIonNo,
            PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto) {
            // Null when loading fails.
            timeProgList = null;
            IoModuleResult retResult = LoadPeakPickParam();
            if (Tool.Failed(retResult)) return retResult;

            // Only compId and the algorithm select the time program here; masses, segment, event
            // and channel are all zero.
            return ParamProc._peakPickParamObject.GetTimeProgram(out timeProgList, 0, 0, 0, 0, 0, compId, algorithms);
        }

        /// <summary>
        /// 時間プログラムを取得します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <param name="transition">トランジション</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">QT ver 1.0.7 2012.10.01 新規作成</para>
        /// <para type="Modify">Calvetix ver 2.2.0.0 2017.01.17 AIピークピック対応</para>
        /// </history>
        internal IoModuleResult GetTimeProgram(out List<TimeProg> timeProgList,
            MzTransition transition,
            PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto) {
            // Null when loading fails.
            timeProgList = null;
            IoModuleResult retResult = LoadPeakPickParam();
            if (Tool.Failed(retResult)) return retResult;

            // Keyed by the transition with compound ID 0, read from ParamProc's parameters.
            return ParamProc._peakPickParamObject.GetTimeProgram(out timeProgList, transition.StartMass, transition.EndMass,
                                           transition.Segment, transition.Event,
                                           transition.Channel, 0, algorithms);
        }

        /// <summary>
        /// 時間プログラムを設定します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <param name="compId">コンポーネントID</param>
        /// <param name="refIonNo">参照イオン番号</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">Calvetix ver 2.5.0.0 2017.06.21 AI ピークピック 新規作成</para>
        /// </history>
        internal IoModuleResult SetTimeProgram(List<TimeProg> timeProgList,
            short compId, short refIonNo,
            PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto) {

            // Loads through ParamProc; the time program is stored in ParamProc's parameter object.
            IoModuleResult retResult    = LoadPeakPickParam();
            if (Tool.Failed(retResult)) return retResult;


            //----------------------------------------------------------
            // ピークピックパラメータを編集する場合は、Individual を作成
            //----------------------------------------------------------
            if (!IsExistPeakPickParam(compId)) {
                Param.HakeiParam    hakeiParam;
                // A time program is attached only once an entry for compId exists; when none does,
                // one is created from the current default. SetPeakPickParam compares against the
                // same default it falls back to, so the six cache-relevant fields match and no
                // cache is cleared in that step. For compId 0 with no default entry, initial data
                // becomes the stored default.
                retResult  = GetDefaultPeakPickParam(out hakeiParam);
                if (Tool.Succeeded(retResult)) {
                    retResult  = SetPeakPickParam(hakeiParam, compId);
                }
            }

            //----------------------------------------------------------
            //  時間プログラムの設定
            //----------------------------------------------------------
            if (Tool.Succeeded(retResult)) {
                // The time program is stored under compound ID compId with zero masses, segment,
                // event and channel, for the chosen algorithm.
                retResult = ParamProc._peakPickParamObject.SetTimeProgram(timeProgList, 0, 0,
                                                    0, 0, 0, compId, algorithms);
            }

            if (Tool.Succeeded(retResult)) {
                ParamProc._peakPickParamObject.SetModifiedFlag();
            }

            return retResult;
        }

        /// <summary>
        /// 時間プログラムを設定します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <param name="transition">トランジション</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">QT ver 1.0.7 2012.10.01 新規作成</para>
        /// <para type="Modify">Calvetix ver 2.2.0.0 2017.01.17 AIピークピック対応</para>
        /// </history>
        internal IoModuleResult SetTimeProgram(List<TimeProg> timeProgList,
                                                    MzTransition transition,
                                                    PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto) {

            IoModuleResult retResult    = LoadPeakPickParam();
            if (Tool.Failed(retResult)) return retResult;

            //----------------------------------------------------------
            // ピークピックパラメータを編集する場合は、Individual を作成
            //----------------------------------------------------------
            if (!IsExistPeakPickParam(transition)) {
                Param.HakeiParam    hakeiParam;
                // Same order as the compId overload: an entry for the transition is created from
                // the default first. The transition overload of SetPeakPickParam used here stores
                // it as given, without any cache clearing.
                retResult  = GetDefaultPeakPickParam(out hakeiParam);
                if (Tool.Succeeded(retResult)) {
                    retResult  = SetPeakPickParam(hakeiParam, transition);
                }
            }

            //----------------------------------------------------------
            //  時間プログラムの設定
            //----------------------------------------------------------
            if (Tool.Succeeded(retResult)) {
                // Stored under the transition key with compound ID 0.
                retResult = ParamProc._peakPickParamObject.SetTimeProgram(timeProgList, transition.StartMass, transition.EndMass,
                                               transition.Segment, transition.Event,
                                               transition.Channel, 0, algorithms);
            }

            if (Tool.Succeeded(retResult)) {
                ParamProc._peakPickParamObject.SetModifiedFlag();
            }

            return retResult;
        }
        #endregion


        /// <summary>
        /// Loads through ParamProc and reports whether any entry exists for compId, even one
        /// without a Hakei part; IsIndividual, by contrast, also requires Hakei. A failed load
        /// returns false.
        /// </summary>
        private bool IsExistPeakPickParam(short compId) {
            bool retValue = false;
            IoModuleResult retResult = LoadPeakPickParam();
            if (Tool.Succeeded(retResult)) {
                MassPPParamLocal paramLocal;
                int        illegalPPParam;

                paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(0,  0, 0, 0, 0, compId, 0, out illegalPPParam);
                if (paramLocal  != null) {
                    // パラメータが存在した場合
                    retValue = true;
                } else {
                    retValue = false;
                }
            }

            return retValue;
        }
        /// <summary>
        /// Transition version of the check. It looks up with GetPPParamLocal for every mass type,
        /// including GCMS, whereas GetPeakPickParam(transition) uses GetPPParamLocalMC for GCMS. A
        /// failed load returns false.
        /// </summary>
        private bool IsExistPeakPickParam(MzTransition transition) {
            bool retValue = false;
            IoModuleResult retResult = LoadPeakPickParam();
            if (Tool.Succeeded(retResult)) {
                MassPPParamLocal paramLocal;
                int        illegalPPParam;

                paramLocal  = ParamProc._peakPickParamObject.GetPPParamLocal(  transition.StartMass
                                                                             ,transition.EndMass
                                                                             ,transition.Segment
                                                                             ,transition.Event
                                                                             ,transition.Channel
                                                                             ,0
                                                                             ,0
                                                                             ,out illegalPPParam
                                                                             );
                if (paramLocal  != null) {
                    // パラメータが存在した場合
                    retValue = true;
                } else {
                    retValue = false;
                }
            }

            return retValue;
        }

        /// <summary>
        /// 取込時間プログラムを取得します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <param name="compId">コンポーネントID</param>
        /// <param name="refIonNo">参照イオン番号</param>
        /// <param name="algorithms">ピークピックアルゴリズム</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">QT ver 1.0.7 2012.10.01 新規作成</para>
        /// <para type="Modify">Calvetix ver 2.2.0.0 2017.01.17 AIピークピック対応</para>
        /// </history>
        internal IoModuleResult GetTimeProgramForData(out List<TimeProg> timeProgList,
            short compId, short refIonNo,
            PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto) {
            // Null when loading fails.
            timeProgList = null;
            // Unlike the other getters, this loads this object's own streams (loadMine true) and
            // reads this object's own parameters, not ParamProc's.
            IoModuleResult retResult = LoadPeakPickParam(true);
            if (Tool.Failed(retResult)) {
                return retResult;
            }

            // Here refIonNo is passed through along with compId and the algorithm.
            return _peakPickParamObject.GetTimeProgramForData(out timeProgList,
                0, 0, 0, 0, 0, compId, refIonNo, algorithms);
        }

        /// <summary>
        /// 取込時間プログラムを取得します。
        /// </summary>
        /// <param name="timeProgList">時間プログラムリスト</param>
        /// <param name="transition">トランジション</param>
        /// <param name="algorithms">ピークピックアルゴリズム</param>
        /// <returns></returns>
        /// <history>
        /// <para type="Create">QT ver 1.0.7 2012.10.01 新規作成</para>
        /// <para type="Modify">Calvetix ver 2.2.0.0 2017.01.17 AIピークピック対応</para>
        /// </history>
        internal IoModuleResult GetTimeProgramForData(out List<TimeProg> timeProgList,
                                            MzTransition transition,
                                            PeakPickAlgorithms algorithms=PeakPickAlgorithms.Auto) {
            timeProgList = null;
            // Loads this object's own parameters, as in the compId overload above.
            IoModuleResult retResult = LoadPeakPickParam(true);
            if (Tool.Failed(retResult)) {
                return retResult;
            }

            // Keyed by the transition with compound ID 0 and refIonNo 0.
            return _peakPickParamObject.GetTimeProgramForData(out timeProgList, 
                transition.StartMass, transition.EndMass,
                transition.Segment, transition.Event,
                transition.Channel, 0, 0, algorithms);
        }

        #endregion
    }
}
