/*
 * Builds a mass chromatogram into chrom for one transition, choosing the path by StartMass. Zero
 * goes to GetTICHelper and -14 to -1 go to GetMICHelper. Any other value checks the event number,
 * reads a hydrogen compensation value and the mass parameters, then opens five raw-data streams in
 * sequence and wraps each in a "GCMSStreamLoader" wrapper. The five wrappers are handed to GetBPC
 * when StartMass is -65536 and to GetMC otherwise, after which every opened stream is closed and
 * every created wrapper disposed. chrom.IfKind is set from GetIonizationType on each path that
 * reaches the end; early returns skip it.
 */
using System;
using System.Runtime.CompilerServices;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// LabSolutionsGCMSRawDataObject
    /// </summary>
    /// <remarks>
    /// 生データオブジェクトクラス
    /// </remarks>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// MCヘルパー
        /// </summary>
        /// <param name="chrom">クロマトグラムオブジェクト</param>
        /// <param name="startRT">mz取得開始リテンションタイム</param>
        /// <param name="endRT">mz取得終了リテンションタイム</param>
        /// <param name="mzTrans">Q1/Q3のマススペクトル及びイベント番号のデータ</param>
        /// <param name="setMassRangeOnMRM">任意のマス数を検出するかどうかのフラグ</param>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult GetMCHelper(MassChromatogramObject chrom, Int32 startRT, Int32 endRT,
            MzTransition mzTrans, bool setMassRangeOnMRM)
        {
            // Starts as a failure code; each branch below overwrites it, so a branch that never
            // assigns it would report E_FAIL.
            var hResult = IoModuleResult.E_FAIL;
            if (mzTrans.StartMass == 0)
            {
                // StartMass=0がある場合はＴＩＣをチェックする。
                // McTransitionsObjectに追加されたデフォルト値=0ならＴＩＣ
                hResult = GetTICHelper(chrom, startRT, endRT, mzTrans.Event);
            }
            else if (mzTrans.StartMass >= -14 && mzTrans.StartMass < 0)
            {
                // Only -14 through -1 land here, with StartMass passed on unchanged; for example
                // -3 reaches GetMICHelper, while -15 or -65536 fall through to the stream-based
                // branch.
                hResult =
                     GetMICHelper(chrom, startRT, endRT, mzTrans.StartMass, mzTrans.Event);
            }
            else
            {
                // A negative event is rejected before any stream or wrapper exists, so no cleanup
                // is needed on this return.
                if (mzTrans.Event < 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // mzTrans is changed in place, so the adjusted event number is what GetBPC or
                // GetMC later receive inside mzTrans.
                if (mzTrans.Event == 0)
                {
                    // MRMのEventNumberは最小値が1
                    mzTrans.Event = 1;
                }
                // Filled through ref by GetHydrogenCompensation and passed unchanged to GetBPC or
                // GetMC; a failure returns at once with that call's code.
                double hydrogenCompensation = 0.0;
                hResult = GetHydrogenCompensation(ref hydrogenCompensation);
                if (Tool.Failed(hResult))
                {
                    return hResult;
                }
                // The parameters are needed only to read the acquisition mode for the channel rule
                // below; a null object ends the call with E_FAIL.
                var labsolutionsgcmsParametersObject = _labsolutionsgcmsRawDataMain.LoadMassParameters();
                if (null == labsolutionsgcmsParametersObject)
                {
                    return IoModuleResult.E_FAIL;
                }

                // トリプル四重極以外でChannelが0の場合、Channel情報を強制的に-1にする。
                if (AcqModes.Triple != labsolutionsgcmsParametersObject.GetAcqMode() && 0 == mzTrans.Channel)
                {
                    // Like the event fix-up, the new channel travels inside mzTrans to the
                    // chromatogram call; in triple mode a channel of 0 is kept as is.
                    mzTrans.Channel = -1;
                }
                // The five wrappers are dynamic, so member calls on them such as Dispose are bound
                // at run time; each stays null unless CreateWrapperClass fills it.
                dynamic labsolutionsgcmsStatus = null;
                dynamic labsolutionsgcmsRetentiontime = null;
                dynamic labsolutionsgcmsMsrawdata = null;
                dynamic labsolutionsgcmsScangroupindex = null;
                dynamic labsolutionsgcmsSpectrumIndex = null;
                // The underlying streams are held separately from their wrappers so that each can
                // be closed after the wrappers are used.
                System.Runtime.InteropServices.ComTypes.IStream labsolutionsgcmsStatusStream = null;
                System.Runtime.InteropServices.ComTypes.IStream labsolutionsgcmsRetentiontimeStream = null;
                System.Runtime.InteropServices.ComTypes.IStream labsolutionsgcmsMsrawdataStream = null;
                System.Runtime.InteropServices.ComTypes.IStream labsolutionsgcmsScangroupindexStream = null;
                System.Runtime.InteropServices.ComTypes.IStream labsolutionsgcmsSpectrumIndexStream = null;
                // Each later stream step runs only while hResult still reports success. If
                // GetStream succeeds but yields a null stream, no wrapper is created and hResult
                // stays successful, so the all-wrappers check below is what catches that case.
                hResult = GetStream(STMN_GCMSRAWDATA_STATUS, out labsolutionsgcmsStatusStream);
                if (Tool.Succeeded(hResult) && null != labsolutionsgcmsStatusStream)
                {
                    // The wrapper is created over the stream just opened, and the same class name
                    // is used for all five streams; a failure here stops the remaining steps.
                    hResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader",
                                                                             ref labsolutionsgcmsStatus,
                                                                             labsolutionsgcmsStatusStream);
                }
                if (Tool.Succeeded(hResult))
                {
                    hResult = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out labsolutionsgcmsRetentiontimeStream);
                    if (Tool.Succeeded(hResult) && null != labsolutionsgcmsRetentiontimeStream)
                    {
                        hResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader",
                                                                                 ref labsolutionsgcmsRetentiontime,
                                                                                 labsolutionsgcmsRetentiontimeStream);
                    }
                }
                if (Tool.Succeeded(hResult))
                {
                    hResult = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out labsolutionsgcmsMsrawdataStream);
                    if (Tool.Succeeded(hResult) && null != labsolutionsgcmsMsrawdataStream)
                    {
                        hResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader",
                                                                                 ref labsolutionsgcmsMsrawdata,
                                                                                 labsolutionsgcmsMsrawdataStream);
                    }
                }
                if (Tool.Succeeded(hResult))
                {
                    hResult = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out labsolutionsgcmsScangroupindexStream);
                    if (Tool.Succeeded(hResult) && null != labsolutionsgcmsScangroupindexStream)
                    {
                        hResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader",
                                                                                 ref labsolutionsgcmsScangroupindex,
                                                                                 labsolutionsgcmsScangroupindexStream);
                    }
                }
                if (Tool.Succeeded(hResult))
                {
                    hResult = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out labsolutionsgcmsSpectrumIndexStream);
                    if (Tool.Succeeded(hResult) && null != labsolutionsgcmsSpectrumIndexStream)
                    {
                        hResult = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader",
                                                                                 ref labsolutionsgcmsSpectrumIndex,
                                                                                 labsolutionsgcmsSpectrumIndexStream);
                    }
                }

                // When the chain failed, hResult carries the first failing step's code and no
                // chromatogram call is made.
                if (Tool.Succeeded(hResult))
                {
                    // All five wrappers must exist; if any is null while hResult is a success,
                    // neither GetBPC nor GetMC runs and hResult keeps the last step's value.
                    if (null != labsolutionsgcmsStatus
                        && null != labsolutionsgcmsRetentiontime
                        && null != labsolutionsgcmsMsrawdata
                        && null != labsolutionsgcmsScangroupindex
                        && null != labsolutionsgcmsSpectrumIndex)
                    {
                        // Only exactly -65536 selects GetBPC; any positive StartMass, and negative
                        // values below -14 other than -65536, go to GetMC.
                        if (-65536 == mzTrans.StartMass)
                        {
                            hResult = _labsolutionsgcmsRawDataMain.GetBPC(labsolutionsgcmsStatus,
                                                                                       labsolutionsgcmsRetentiontime,
                                                                                       labsolutionsgcmsMsrawdata,
                                                                                       labsolutionsgcmsScangroupindex,
                                                                                       labsolutionsgcmsSpectrumIndex,
                                                                                       hydrogenCompensation,
                                                                                       chrom,
                                                                                       startRT, endRT,
                                                                                       mzTrans);
                        }
                        else
                        {
                            // Receives the same five wrappers, compensation, range and adjusted
                            // transition as GetBPC; its result becomes the method's result.
                            hResult = _labsolutionsgcmsRawDataMain.GetMC(labsolutionsgcmsStatus,
                                                                                       labsolutionsgcmsRetentiontime,
                                                                                       labsolutionsgcmsMsrawdata,
                                                                                       labsolutionsgcmsScangroupindex,
                                                                                       labsolutionsgcmsSpectrumIndex,
                                                                                       hydrogenCompensation,
                                                                                       chrom,
                                                                                       startRT, endRT,
                                                                                       mzTrans);
                        }
                    }
                }
                // Cleanup runs whether the chain succeeded or stopped part way, and each null
                // check closes only the streams that were actually opened; setting them to null
                // afterwards prevents a second close.
                if (null != labsolutionsgcmsStatusStream)
                {
                    CloseStream(labsolutionsgcmsStatusStream);
                    labsolutionsgcmsStatusStream = null;
                }
                if (null != labsolutionsgcmsRetentiontimeStream)
                {
                    CloseStream(labsolutionsgcmsRetentiontimeStream);
                    labsolutionsgcmsRetentiontimeStream = null;
                }
                if (null != labsolutionsgcmsMsrawdataStream)
                {
                    CloseStream(labsolutionsgcmsMsrawdataStream);
                    labsolutionsgcmsMsrawdataStream = null;
                }
                if (null != labsolutionsgcmsScangroupindexStream)
                {
                    CloseStream(labsolutionsgcmsScangroupindexStream);
                    labsolutionsgcmsScangroupindexStream = null;
                }
                if (null != labsolutionsgcmsSpectrumIndexStream)
                {
                    CloseStream(labsolutionsgcmsSpectrumIndexStream);
                    labsolutionsgcmsSpectrumIndexStream = null;
                }
                // Wrappers are disposed only after all streams have been closed, and only those
                // that CreateWrapperClass assigned.
                if (labsolutionsgcmsStatus != null)
                {
                    labsolutionsgcmsStatus.Dispose();
                    labsolutionsgcmsStatus = null;
                }
                if (labsolutionsgcmsRetentiontime != null)
                {
                    labsolutionsgcmsRetentiontime.Dispose();
                    labsolutionsgcmsRetentiontime = null;
                }
                if (labsolutionsgcmsMsrawdata != null)
                {
                    labsolutionsgcmsMsrawdata.Dispose();
                    labsolutionsgcmsMsrawdata = null;
                }
                if (labsolutionsgcmsScangroupindex != null)
                {
                    labsolutionsgcmsScangroupindex.Dispose();
                    labsolutionsgcmsScangroupindex = null;
                }
                if (labsolutionsgcmsSpectrumIndex != null)
                {
                    labsolutionsgcmsSpectrumIndex.Dispose();
                    labsolutionsgcmsSpectrumIndex = null;
                }
            }
            // Reached by the TIC, MIC and stream-based paths alike, including a failed stream
            // chain, so chrom's ionization kind is set even when hResult reports failure.
            chrom.IfKind = GetIonizationType();
            // Returns the code of whichever helper or step ran last on the chosen path.
            return hResult;
        }

    }
}
