/*
 * Reads one spectrum from a spectrum list with background subtraction applied, by handing five
 * raw-data stream loaders to the raw-data main object's GetSpcListSpectrumWithSubtractInfo. The
 * helper first rejects any subtract list holding an entry whose CalcFlag is not 2. It then reads a
 * compensation value and the spectrum form settings. Next it opens the five streams in a fixed
 * chain, wrapping each one in a "GCMSStreamLoader". The main call runs only if every step
 * succeeded and all five loaders exist. Afterwards every opened stream is closed and every loader
 * disposed whatever the outcome, and the form is converted into the spectrum.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    //=============================================================================
    /// <summary>
    /// LabSolutions GC/MSレガシーラップ
    /// </summary>
    //=============================================================================
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        //-------------------------------------------------------------------------
        /// <summary>
        /// バックグラウンド減算情報を使用してスペクトルリストのスペクトルを取得します
        /// </summary>
        /// <param name="spectrum">スペクトル</param>
        /// <param name="spcList">スペクトルリスト</param>
        /// <param name="subtractList">バックグラウンドリスト</param>
        /// <param name="bProfile">プロファイル</param>
        /// <returns></returns>
        //-------------------------------------------------------------------------
        private IoModuleResult GetSpcListSpectrumWithSubtractInfoHelper(MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList, bool bProfile)
        {
            //-----------------------------------------------------------------------------
            // ■原則1：バックグラウンドスペクトルがない場合はApiを呼び出さない
            //-----------------------------------------------------------------------------

            var count1 = subtractList.Count;
            // Any entry with a CalcFlag other than 2 ends the method with E_NOTIMPL before
            // anything is read or opened; an empty list passes the loop and processing continues.
            for (short i = 0; i < count1; ++i)
            {
                if (subtractList[i].CalcFlag != 2)
                {
                    //↓対象スペクトルにバックグラウンドスペクトルがない場合は呼ばない
                    return IoModuleResult.E_NOTIMPL;
                }
            }

            double totalMz = 0;
            // totalMz starts at 0 and is filled by GetHydrogenCompensation, then passed unchanged
            // to the main call; a failure here returns before any stream is opened, so nothing
            // needs closing.
            IoModuleResult result = GetHydrogenCompensation(ref totalMz);
            if (Tool.Failed(result))
            {
                return result;
            }

            MassSpcForm mssCommonInfo = null;
            // A failure here also returns before any stream exists; on success this form drives
            // both the saturation setting below and the conversion at the end.
            result = _labsolutionsgcmsRawDataMain.GetSpcForm(out mssCommonInfo);
            if (Tool.Failed(result))
            {
                return result;
            }
            // Only the value 1 turns exclusion on; 0 or any other value leaves it false.
            var excludeOverflowSpectrum = (mssCommonInfo.ExclusionSaturatedSpectrum == 1) ? true : false;

            // Loaders are dynamic and filled by CreateWrapperClass through ref; each stays null
            // unless its stream was obtained, which the null checks below rely on.
            dynamic gcmsStreamDataSet = null;
            dynamic gcmsStreamDataRetentionTime = null;
            dynamic gcmsStreamScanIndex = null;
            dynamic gcmsStreamScanGroupIndex = null;
            dynamic gcmsStreamSpectrumIndex = null;

            System.Runtime.InteropServices.ComTypes.IStream rawStreamDataSet = null;
            System.Runtime.InteropServices.ComTypes.IStream rawStreamDataRetentionTime = null;
            System.Runtime.InteropServices.ComTypes.IStream rawStreamScanIndex = null;
            System.Runtime.InteropServices.ComTypes.IStream rawStreamScanGroupIndex = null;
            System.Runtime.InteropServices.ComTypes.IStream rawStreamSpectrumIndex = null;

            // データセット(1byteデータ)
            result = GetStream(STMN_GCMSRAWDATA_STATUS, out rawStreamDataSet);
            // Each stream block runs only while result still succeeds, so the first failure skips
            // every later open; a stream returned as null with a success code leaves its loader
            // null without setting an error.
            if (Tool.Succeeded(result))
            {
                if (rawStreamDataSet != null)
                {
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamDataSet, rawStreamDataSet);
                }
            }

            // リテンションタイム
            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out rawStreamDataRetentionTime);
                if (Tool.Succeeded(result))
                {
                    if (rawStreamDataRetentionTime != null)
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamDataRetentionTime, rawStreamDataRetentionTime);
                    }
                }
            }
            // データセット
            if (Tool.Succeeded(result))
            {
                // The loader built from this stream is passed as the third argument of the main
                // call.
                result = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out rawStreamScanIndex);
                if (Tool.Succeeded(result))
                {
                    if (rawStreamScanIndex != null)
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamScanIndex, rawStreamScanIndex);
                    }
                }
            }

            // スキャンインデックス
            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out rawStreamScanGroupIndex);
                if (Tool.Succeeded(result))
                {
                    if (rawStreamScanGroupIndex != null)
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamScanGroupIndex, rawStreamScanGroupIndex);
                    }
                }
            }

            // スペクトルインデックス
            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out rawStreamSpectrumIndex);
                if (Tool.Succeeded(result))
                {
                    if (rawStreamSpectrumIndex != null)
                    {
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref gcmsStreamSpectrumIndex, rawStreamSpectrumIndex);
                    }
                }
            }

            if (Tool.Succeeded(result))
            {
                // If any loader is null, for example because a stream came back null, the main
                // call is skipped and result can still be a success code, so the spectrum is then
                // filled only by the conversion below.
                if (
                       gcmsStreamDataSet != null
                    && gcmsStreamDataRetentionTime != null
                    && gcmsStreamScanIndex != null
                    && gcmsStreamScanGroupIndex != null
                    && gcmsStreamSpectrumIndex != null
                    )
                {
                    // Receives the exclusion flag and totalMz together with the caller's spectrum,
                    // list and subtract list; its code becomes the method's return value unless it
                    // succeeds and the later conversion fails.
                    result = _labsolutionsgcmsRawDataMain.GetSpcListSpectrumWithSubtractInfo(
                        gcmsStreamDataSet, gcmsStreamDataRetentionTime, gcmsStreamScanIndex,
                        gcmsStreamScanGroupIndex, gcmsStreamSpectrumIndex, totalMz, excludeOverflowSpectrum, spectrum, spcList, subtractList);
                }
            }

            // Cleanup runs on every path that got past GetSpcForm, including failed opens; raw
            // streams are closed first, then loaders are disposed, and each reference is nulled
            // afterwards.
            if (rawStreamDataSet != null)
            {
                CloseStream(rawStreamDataSet);
                rawStreamDataSet = null;
            }

            if (rawStreamDataRetentionTime != null)
            {
                CloseStream(rawStreamDataRetentionTime);
                rawStreamDataRetentionTime = null;
            }

            if (rawStreamScanIndex != null)
            {
                CloseStream(rawStreamScanIndex);
                rawStreamScanIndex = null;
            }

            if (rawStreamScanGroupIndex != null)
            {
                CloseStream(rawStreamScanGroupIndex);
                rawStreamScanGroupIndex = null;
            }

            if (rawStreamSpectrumIndex != null)
            {
                CloseStream(rawStreamSpectrumIndex);
                rawStreamSpectrumIndex = null;
            }

            // Only loaders that were actually created are disposed, which always happens after
            // every raw stream has been closed.
            if (gcmsStreamDataSet != null)
            {
                gcmsStreamDataSet.Dispose();
                gcmsStreamDataSet = null;
            }

            if (gcmsStreamDataRetentionTime != null)
            {
                gcmsStreamDataRetentionTime.Dispose();
                gcmsStreamDataRetentionTime = null;
            }

            if (gcmsStreamScanIndex != null)
            {
                gcmsStreamScanIndex.Dispose();
                gcmsStreamScanIndex = null;
            }

            if (gcmsStreamScanGroupIndex != null)
            {
                gcmsStreamScanGroupIndex.Dispose();
                gcmsStreamScanGroupIndex = null;
            }

            if (gcmsStreamSpectrumIndex != null)
            {
                gcmsStreamSpectrumIndex.Dispose();
                gcmsStreamSpectrumIndex = null;
            }

            if (mssCommonInfo != null)
            {
                // Runs even when a stream or loader step failed, but its result is kept only
                // when no earlier failure code exists; mssCommonInfo is non-null here whenever GetSpcForm
                // returned a non-null form.
                var convertResult = ConvertSpcFormat(spectrum, ref mssCommonInfo);
                if (Tool.Succeeded(result))
                {
                    result = convertResult;
                }
                // IfKind is set from GetIonizationType whenever a form was read, even if a stream,
                // loader or conversion step failed.
                spectrum.IfKind = GetIonizationType();
            }

            // Returns the stream, loader or form error if one occurred, otherwise the conversion
            // result when a form was read.
            return result;
        }
    }
}
