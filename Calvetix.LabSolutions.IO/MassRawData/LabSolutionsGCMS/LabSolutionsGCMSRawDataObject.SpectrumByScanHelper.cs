/*
 * Reads one mass spectrum for a given scan from GCMS raw data into a caller-supplied spectrum
 * object. It first gets the hydrogen compensation, then opens five streams (status, retention
 * time, MS raw data, scan group index, spectrum index) and wraps each in a "GCMSStreamLoader"
 * created by the main data object. Those loaders and the compensation go to the main object's
 * GetSpectrumByScan, after which all streams are closed and loaders disposed. On success, the
 * spectrum is converted to the main object's spectrum format and given its ionization type.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Data.Entity;
using Calvetix.LabSolutions.IO.Generic;
using Mass = Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// キャプチャデータを操作する為の窓口となるクラスです。
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// Returns the first failure code met along the way, otherwise the result of the spectrum
        /// read or format conversion; the spectrum argument is filled in place.
        /// </summary>
        private IoModuleResult GetSpectrumByScanHelper(MassSpectrumObject spectrum, uint scanNo, bool bProfile)
        {
            // Rejected before anything is opened, so no cleanup is needed on this path.
            if (scanNo == 0)    // scanNoに０はあり得ない
                return IoModuleResult.E_INVALIDARG;

            double hydrogenCompensation = 0.0;
            // Failure here also returns before any stream is opened.
            IoModuleResult overallResult = GetHydrogenCompensation(ref hydrogenCompensation);
            if (!Tool.Succeeded(overallResult))
                return overallResult;

            // Loaders are created by type name and called late-bound (including Dispose below);
            // each stays null unless its stream was obtained and wrapped.
            dynamic statusLoader = null;
            dynamic RTSLoader = null;
            dynamic MSDataLoader = null;
            dynamic indexLoader = null;
            dynamic spectrumIndexLoader = null;

            IStream streamStatus;
            // Initialised to null because later blocks may be skipped, yet the cleanup section
            // still reads every variable.
            IStream streamRTS = null;
            IStream streamMSData = null;
            IStream streamIndex = null;
            IStream streamSpectrumIndex = null;
            // Each following block runs only while result is still a success, so the first failing
            // GetStream or CreateWrapperClass stops further opens; streams and loaders already
            // made are still released below.
            IoModuleResult result = GetStream(STMN_GCMSRAWDATA_STATUS, out streamStatus);
            if (Tool.Succeeded(result))
            {
                if (streamStatus != null)
                    result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref statusLoader, streamStatus);
            }

            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out streamRTS);
                if (Tool.Succeeded(result))
                {
                    if (streamRTS != null)
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref RTSLoader, streamRTS);
                }
            }

            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out streamMSData);
                if (Tool.Succeeded(result))
                {
                    if (streamMSData != null)
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref MSDataLoader, streamMSData);
                }
            }

            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out streamIndex);
                if (Tool.Succeeded(result))
                {
                    if (streamIndex != null)
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref indexLoader, streamIndex);
                }
            }

            if (Tool.Succeeded(result))
            {
                result = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out streamSpectrumIndex);
                if (Tool.Succeeded(result))
                {
                    if (streamSpectrumIndex != null)
                        result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref spectrumIndexLoader, streamSpectrumIndex);
                }
            }

            if (Tool.Succeeded(result))
            {
                // All five loaders are required; if any stream came back null, this call is
                // skipped, result keeps its earlier success code and the spectrum is left
                // unfilled.
                if (statusLoader != null && RTSLoader != null && MSDataLoader != null && indexLoader != null && spectrumIndexLoader != null)
                    result = _labsolutionsgcmsRawDataMain.GetSpectrumByScan(statusLoader, RTSLoader, MSDataLoader, indexLoader, spectrumIndexLoader, hydrogenCompensation, spectrum, scanNo);
            }

            // Cleanup runs whatever the result, closing streams first and then disposing loaders.
            if(streamStatus != null)
            {
                CloseStream(streamStatus);
                streamStatus = null;
            }

            if (streamRTS != null)
            {
                CloseStream(streamRTS);
                streamRTS = null;
            }

            if (streamMSData != null)
            {
                CloseStream(streamMSData);
                streamMSData = null;
            }

            if (streamIndex != null)
            {
                CloseStream(streamIndex);
                streamIndex = null;
            }

            if (streamSpectrumIndex != null)
            {
                CloseStream(streamSpectrumIndex);
                streamSpectrumIndex = null;
            }

            // Loaders are disposed only after every stream is closed.
            if (statusLoader != null)
            {
                statusLoader.Dispose();
                statusLoader = null;
            }

            if (RTSLoader != null)
            {
                RTSLoader.Dispose();
                RTSLoader = null;
            }

            if (MSDataLoader != null)
            {
                MSDataLoader.Dispose();
                MSDataLoader = null;
            }

            if (indexLoader != null)
            {
                indexLoader.Dispose();
                indexLoader = null;
            }

            if (spectrumIndexLoader != null)
            {
                spectrumIndexLoader.Dispose();
                spectrumIndexLoader = null;
            }

            // Post-processing is done only after the streams and loaders are released and the read
            // succeeded.
            if(Tool.Succeeded(result))
            {            
                MassSpcForm spcForm = null;
                result = _labsolutionsgcmsRawDataMain.GetSpcForm( out spcForm );
                if( !Tool.Failed( result ) )
                {
                    // A null format leaves the spectrum as read and the result unchanged.
                    if( spcForm != null )
                    {
                        // The conversion result replaces the read result, and the ionization type
                        // below is set even if conversion fails.
                        result = ConvertSpcFormat( spectrum, ref spcForm );

                        // イオン化法Typeを設定する。
                        spectrum.IfKind = GetIonizationType();

                    }
                }
            }
            return result;
        }

    }
}
