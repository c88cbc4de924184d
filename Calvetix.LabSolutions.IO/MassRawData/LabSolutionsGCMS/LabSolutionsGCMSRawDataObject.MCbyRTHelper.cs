/*
 * Builds a mass chromatogram over a retention-time range for one m/z transition by choosing among
 * TIC, MIC and stream-based extraction. GetMCbyRTHelper sends a zero start mass to
 * GetTICbyRTHelper, and a start mass at or above Tool.TYPE_MIC14 to GetMICbyRTHelper. Any other
 * mass is read from five raw-data streams, each opened with GetStream and wrapped in a
 * GCMSStreamLoader, and handed with the hydrogen compensation to the main object's GetBPCbyRT or
 * GetMCbyRT. The streams it opens are closed and the wrappers disposed before the ionization type
 * is stamped on the chromatogram.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// 質量分析データを格納するクラスのLabSolutionsGCMS専用部分
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        #region 抽出イオン作成用メソッド

        /// <summary>
        /// Returns the IoModuleResult of whichever extraction ran. The three early returns leave
        /// chrom.IfKind unset, while every other path sets it on the way out.
        /// </summary>
        private Generic.IoModuleResult GetMCbyRTHelper(Generic.MassChromatogramObject chrom, int startRT, int endRT, int rt, Generic.MzTransition mzTrans)
        {
            // E_FAIL is only a starting value; each branch below assigns its own result or
            // returns.
            Generic.IoModuleResult result = Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_FAIL;
            if (mzTrans.StartMass == 0)
            {
                result = GetTICbyRTHelper(chrom, startRT, endRT, rt, mzTrans.Event);
            }
            else if ((uint)mzTrans.StartMass >= Generic.Tool.TYPE_MIC14)
            {
                result = GetMICbyRTHelper(chrom, startRT, endRT, rt, mzTrans.StartMass, mzTrans.Event);
            }
            else if (mzTrans.Event < 0)
            {
                // A negative event number is rejected here, but only for masses that did not go to
                // the TIC or MIC path, which receive the event without this check.
                return Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_INVALIDARG;
            }
            else
            {
                // Event 0 is turned into event 1 before extraction, so a zero event and event 1
                // extract the same data.
                if (mzTrans.Event == 0)
                {
                    mzTrans.Event = 1;
                }
                double hydro = 0.0;
                // The hydrogen compensation is fetched before any stream is opened and passed on
                // as hydro to the extraction call. On failure its code is returned at once, with
                // nothing to clean up.
                result = GetHydrogenCompensation(ref hydro);
                if (Generic.Tool.Failed(result))
                {
                    return result;
                }
                // The mass parameters supply the acquisition mode; without them the method returns
                // E_FAIL.
                Calvetix.LabSolutions.IO.MassParameters.LabSolutionsGCMSParametersObject objParam = _labsolutionsgcmsRawDataMain.LoadMassParameters();
                if (objParam == null)
                {
                    return Calvetix.LabSolutions.IO.Generic.IoModuleResult.E_FAIL;
                }
                Generic.AcqModes mode = objParam.GetAcqMode();
                // Outside Triple mode, a channel of 0 becomes -1 before being passed on. In Triple
                // mode, channel 0 is kept as is.
                if (mode != Generic.AcqModes.Triple && mzTrans.Channel == 0)
                {
                    mzTrans.Channel = -1;
                }
                // The five wrappers and five streams start as null so the cleanup below can test
                // each one, whichever step stopped the chain.
                dynamic gcmsStreamLoaderWrapper1 = null;
                dynamic gcmsStreamLoaderWrapper2 = null;
                dynamic gcmsStreamLoaderWrapper3 = null;
                dynamic gcmsStreamLoaderWrapper4 = null;
                dynamic gcmsStreamLoaderWrapper5 = null;
                System.Runtime.InteropServices.ComTypes.IStream status = null;
                System.Runtime.InteropServices.ComTypes.IStream rtStream = null;
                System.Runtime.InteropServices.ComTypes.IStream msraw = null;
                System.Runtime.InteropServices.ComTypes.IStream gind = null;
                System.Runtime.InteropServices.ComTypes.IStream sind = null;
                // Streams open in a fixed chain, and each later stream is opened only while result
                // is still a success. The first failing GetStream or CreateWrapperClass therefore
                // skips every later one. A successful GetStream that yields a null stream leaves
                // its wrapper null without changing result.
                result = GetStream(STMN_GCMSRAWDATA_STATUS, out status);// 再処理状況
                if (Generic.Tool.Succeeded(result) && (status != null))
                {
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamLoaderWrapper1, status);
                }
                if (Generic.Tool.Succeeded(result))
                {
                    result = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out rtStream);// RetentionTime
                    if (Generic.Tool.Succeeded(result) && (rtStream != null))
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamLoaderWrapper2, rtStream);
                    }
                }
                if (Generic.Tool.Succeeded(result))
                {
                    result = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out msraw);// 質量分析データ
                    if (Generic.Tool.Succeeded(result) && (msraw != null))
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamLoaderWrapper3, msraw);
                    }
                }
                if (Generic.Tool.Succeeded(result))
                {
                    result = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out gind);// 標準マススペクトルグループ番号保存ストリーム
                    if (Generic.Tool.Succeeded(result) && (gind != null))
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamLoaderWrapper4, gind);
                    }
                }
                if (Generic.Tool.Succeeded(result))
                {
                    result = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out sind);// 標準マススペクトルインデックス保存ストリーム
                    if (Generic.Tool.Succeeded(result) && (sind != null))
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamLoaderWrapper5, sind);
                    }
                }
                // Extraction runs only when all five wrappers exist; otherwise result keeps
                // whatever the chain produced.
                if (Generic.Tool.Succeeded(result) && (gcmsStreamLoaderWrapper1 != null) && (gcmsStreamLoaderWrapper2 != null) && (gcmsStreamLoaderWrapper3 != null) && (gcmsStreamLoaderWrapper4 != null) && (gcmsStreamLoaderWrapper5 != null))
                {
                    // A start mass of exactly -65536 selects GetBPCbyRT; every other mass goes to
                    // GetMCbyRT with the same arguments.
                    if (mzTrans.StartMass == -65536)
                    {
                        result = _labsolutionsgcmsRawDataMain.GetBPCbyRT(gcmsStreamLoaderWrapper1, gcmsStreamLoaderWrapper2, gcmsStreamLoaderWrapper3,
                                                                            gcmsStreamLoaderWrapper4, gcmsStreamLoaderWrapper5, hydro, chrom,
                                                                            startRT, endRT, rt, mzTrans);
                    }
                    else
                    {
                        result = _labsolutionsgcmsRawDataMain.GetMCbyRT(gcmsStreamLoaderWrapper1, gcmsStreamLoaderWrapper2, gcmsStreamLoaderWrapper3,
                                                                            gcmsStreamLoaderWrapper4, gcmsStreamLoaderWrapper5, hydro, chrom,
                                                                            startRT, endRT, rt, mzTrans);
                    }
                }
                // Cleanup runs whether or not extraction succeeded: streams are closed first, then
                // wrappers are disposed, and each variable is set back to null.
                if (status != null)
                {
                    CloseStream(status);
                    status = null;
                }
                if (rtStream != null)
                {
                    CloseStream(rtStream);
                    rtStream = null;
                }
                if (msraw != null)
                {
                    CloseStream(msraw);
                    msraw = null;
                }
                if (gind != null)
                {
                    CloseStream(gind);
                    gind = null;
                }
                if (sind != null)
                {
                    CloseStream(sind);
                    sind = null;
                }
                if (gcmsStreamLoaderWrapper1 != null)
                {
                    gcmsStreamLoaderWrapper1.Dispose();
                    gcmsStreamLoaderWrapper1 = null;
                }
                if (gcmsStreamLoaderWrapper2 != null)
                {
                    gcmsStreamLoaderWrapper2.Dispose();
                    gcmsStreamLoaderWrapper2 = null;
                }
                if (gcmsStreamLoaderWrapper3 != null)
                {
                    gcmsStreamLoaderWrapper3.Dispose();
                    gcmsStreamLoaderWrapper3 = null;
                }
                if (gcmsStreamLoaderWrapper4 != null)
                {
                    gcmsStreamLoaderWrapper4.Dispose();
                    gcmsStreamLoaderWrapper4 = null;
                }
                if (gcmsStreamLoaderWrapper5 != null)
                {
                    gcmsStreamLoaderWrapper5.Dispose();
                    gcmsStreamLoaderWrapper5 = null;
                }
            }
            // Reached by the TIC, MIC and stream paths alike, so the chromatogram gets the
            // ionization type even when result is a failure.
            chrom.IfKind = GetIonizationType();
            return result;
        }
        #endregion
    }
}
