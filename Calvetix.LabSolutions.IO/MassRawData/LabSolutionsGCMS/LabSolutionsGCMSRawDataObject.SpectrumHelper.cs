/*
 * Builds one mass spectrum for a retention time and event number from GC-MS raw data. It reads the
 * hydrogen compensation offset, then opens five named streams: status, retention time, MS raw
 * data, scan group index and spectrum index. It wraps each stream in a dynamic "GCMSStreamLoader"
 * object and hands all five, with the offset, to the main object's GetSpectrum. Streams and
 * loaders are always released before the spectrum form is fetched and converted into the caller's
 * spectrum.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS;
using System.Resources;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
	internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
	{
		/// <summary>
		/// Fills the caller-supplied spectrum in place and returns a status code. A negative
		/// eventNo is rejected with E_INVALIDARG before any stream is touched.
		/// </summary>
		private IoModuleResult GetSpectrumHelper(MassSpectrumObject spectrum, int rt, short eventNo)
		{
			if (eventNo < 0)
			{
				return IoModuleResult.E_INVALIDARG;
			}
			// Event 0 is treated as event 1, so 0 and 1 give the same spectrum; other positive
			// numbers pass through unchanged.
			if (eventNo == 0)
			{
				eventNo = 1;
			}
			double hydrogenOffset = 0.0;
			// The offset is read before any stream is opened, so an early return here has nothing
			// to release.
			IoModuleResult result = GetHydrogenCompensation(ref hydrogenOffset);
			if (Tool.Failed(result))
			{
				return result;
			}
			dynamic statusStreamLoader = null;
			dynamic retentionStreamLoader = null;
			dynamic rawdataStreamLoader = null;
			dynamic scanGroupStreamLoader = null;
			dynamic spectrumIndexStreamLoader = null;
			IStream rtStatusStream = null;
			IStream rtRetentionTimeStream = null;
			IStream rtScanRawDataStream = null;
			IStream rtScanGroupIndexStream = null;
			IStream rtSpectrumIndexStream = null;
			result = this.GetStream(STMN_GCMSRAWDATA_STATUS, out rtStatusStream);
			// If GetStream succeeds but yields a null stream, its loader stays null and the chain
			// continues.
			if (Tool.Succeeded(result) && rtStatusStream != null)
			{
				result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref statusStreamLoader, rtStatusStream);
			}
			// Each later stream is opened only while every earlier step has succeeded. The first
			// failure skips the remaining opens, but the cleanup below still runs.
			if (Tool.Succeeded(result))
			{
				result = this.GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out rtRetentionTimeStream);
				if (Tool.Succeeded(result) && rtRetentionTimeStream != null)
				{
					result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref retentionStreamLoader, rtRetentionTimeStream);
				}
			}
			if (Tool.Succeeded(result))
			{
				result = this.GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out rtScanRawDataStream);
				if (Tool.Succeeded(result) && rtScanRawDataStream != null)
				{
					result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataStreamLoader, rtScanRawDataStream);
				}
			}
			if (Tool.Succeeded(result))
			{
				result = this.GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out rtScanGroupIndexStream);
				if (Tool.Succeeded(result) && rtScanGroupIndexStream != null)
				{
					result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref scanGroupStreamLoader, rtScanGroupIndexStream);
				}
			}
			if (Tool.Succeeded(result))
			{
				result = this.GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out rtSpectrumIndexStream);
				if (Tool.Succeeded(result) && rtSpectrumIndexStream != null)
				{
					result = _labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref spectrumIndexStreamLoader, rtSpectrumIndexStream);
				}
			}
			if (Tool.Succeeded(result))
			{
				// GetSpectrum runs only when all five loaders exist. Otherwise result keeps the
				// status of the last step.
				if (null != statusStreamLoader && null != retentionStreamLoader && null != rawdataStreamLoader && null != scanGroupStreamLoader && null != spectrumIndexStreamLoader)
				{
					result = (IoModuleResult)_labsolutionsgcmsRawDataMain.GetSpectrum(statusStreamLoader, retentionStreamLoader, rawdataStreamLoader, scanGroupStreamLoader, spectrumIndexStreamLoader, hydrogenOffset, spectrum, rt, eventNo);
				}
			}
			// Cleanup runs whatever the result, so it releases whichever streams were opened
			// before a failure. Streams are closed first, then the loaders are disposed.
			if (rtStatusStream != null)
			{
				CloseStream(rtStatusStream);
				rtStatusStream = null;
			}
			if (rtRetentionTimeStream != null)
			{
				CloseStream(rtRetentionTimeStream);
				rtRetentionTimeStream = null;
			}
			if (rtScanRawDataStream != null)
			{
				CloseStream(rtScanRawDataStream);
				rtScanRawDataStream = null;
			}
			if (rtScanGroupIndexStream != null)
			{
				CloseStream(rtScanGroupIndexStream);
				rtScanGroupIndexStream = null;
			}
			if (rtSpectrumIndexStream != null)
			{
				CloseStream(rtSpectrumIndexStream);
				rtSpectrumIndexStream = null;
			}
			if (statusStreamLoader != null)
			{
				statusStreamLoader.Dispose();
				statusStreamLoader = null;
			}
			if (retentionStreamLoader != null)
			{
				retentionStreamLoader.Dispose();
				retentionStreamLoader = null;
			}
			if (rawdataStreamLoader != null)
			{
				rawdataStreamLoader.Dispose();
				rawdataStreamLoader = null;
			}
			if (scanGroupStreamLoader != null)
			{
				scanGroupStreamLoader.Dispose();
				scanGroupStreamLoader = null;
			}
			if (spectrumIndexStreamLoader != null)
			{
				spectrumIndexStreamLoader.Dispose();
				spectrumIndexStreamLoader = null;
			}
			// A failure from GetSpcForm is returned as is. A null form leaves the spectrum
			// unconverted and keeps the earlier result.
			if (Tool.Succeeded(result))
			{
				MassSpcForm spcForm = null;
				result = _labsolutionsgcmsRawDataMain.GetSpcForm(out spcForm);
				if (Tool.Failed(result))
				{
					return result;
				}
				if (spcForm != null)
				{
					result = this.ConvertSpcFormat(spectrum, ref spcForm);
					// The ionization type is set whenever a form was obtained, even if
					// ConvertSpcFormat returned a failure.
					spectrum.IfKind = this.GetIonizationType();
				}
			}
			return result;
		}
	}
}
