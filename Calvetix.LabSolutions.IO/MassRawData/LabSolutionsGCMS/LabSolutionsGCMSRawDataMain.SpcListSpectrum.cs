/*
 * Builds a mass spectrum for a GC-MS spectrum list by creating wrapper objects by name, loading
 * the status, retention time, scan index and spectrum index streams, and passing them with the raw
 * data stream and mass parameters to the repository's GetSpcListSpec. On success, it copies the
 * scan numbers of the native spectrum back into spcList, converting each one to a retention time
 * with ScanToRTime. It then fills the caller's spectrum through SetGCMSSpec. The cached index
 * fields and the repository are shared with later calls on the same instance.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
		public IoModuleResult GetSpcListSpectrum(Object stmStatus, Object stmRetTime, Object stmRawData,
																Object stmScanIndex, Object stmSpecIndex, double dHComp, bool bExcludeSaturation,
																MassSpecListObject spcList, MassSpectrumObject spectrum)
		{
			var ret = IoModuleResult.S_OK;

			Object oSpec = null;

			ret = CreateWrapperClass("GcmsSpec", ref oSpec, null);

			if (Tool.Succeeded(ret) && oSpec != null)
			{
				Object oSpcList = null;

				ret = CreateWrapperClass("GcmsSpecList", ref oSpcList, null);

				if (Tool.Succeeded(ret) && oSpcList != null)
				{
					// The caller's list settings are copied into the native list before the
					// repository reads it.
					ConvertToGCMSSpecList(spcList, oSpcList as dynamic);

					var oParam = LoadMassParameters();

					if (oParam != null)
					{
						ret = LoadStatus(stmStatus);

						// Status is reloaded on every call, but retention time, scan index and
						// spectrum index load only while their fields are null, so later calls
						// reuse the first streams' data.
						if (Tool.Succeeded(ret) && m_pRTime == null)
						{
							ret = LoadRetTime(stmRetTime);
						}

						if (Tool.Succeeded(ret) && m_pScanIndex == null)
						{
							ret = LoadScanIndex(stmScanIndex);
						}

						if (Tool.Succeeded(ret) && m_pSpecIndex == null)
						{
							ret = LoadSpecIndex(stmSpecIndex);
						}

						// A failed load returns here, before any raw data stream is created.
						if (Tool.Failed(ret))
						{
							return ret;
						}

						Object oRawDataStream = null;

						ret = CreateWrapperClass("MsRawDataStream", ref oRawDataStream, null);

						if (Tool.Succeeded(ret) && oRawDataStream != null)
						{
							(oRawDataStream as dynamic).Load(stmRawData as dynamic);

							IntPtr parameters = oParam.GetParametersWrapper();

							// The repository is created once and kept in the field for every later
							// call.
							if (m_iomoduleGCMSRawDataRepository == null)
							{
								ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
							}

							if (Tool.Succeeded(ret) && m_iomoduleGCMSRawDataRepository != null)
							{
								int result = m_iomoduleGCMSRawDataRepository.GetSpcListSpec(
									oSpec as dynamic, m_pStatus, oRawDataStream as dynamic,
									m_pScanIndex, m_pSpecIndex, m_pRTime,
									parameters, oSpcList as dynamic, dHComp, bExcludeSaturation);

								// Any nonzero native result becomes -99999, so callers see only
								// success or that single failure value.
								ret = (IoModuleResult)(result == 0 ? 0 : -99999);
							}
							(oRawDataStream as dynamic).Dispose();
						}
					}
					else
					{
						ret = IoModuleResult.E_FAIL;
					}

					if (Tool.Succeeded(ret))
					{
						int id = (oSpcList as dynamic).GetRawMode();

						// A raw mode of 0 takes the single top scan, and any other value takes the
						// dwRawStart to dwRawEnd range.
						if (id == 0)
						{
							spcList.RawSpc.TopScan = (oSpec as dynamic).dwScanNo;

							int retT;

							ScanToRTime(out retT, spcList.RawSpc.TopScan);

							spcList.RawSpc.TopRetentionTime = retT;
						}
						else
						{
							spcList.RawSpc.StartScan = (oSpec as dynamic).dwRawStart;

							spcList.RawSpc.EndScan = (oSpec as dynamic).dwRawEnd;

							int retT;

							ScanToRTime(out retT, spcList.RawSpc.StartScan);

							spcList.RawSpc.StartRetentionTime = retT;

							ScanToRTime(out retT, spcList.RawSpc.EndScan);

							spcList.RawSpc.EndRetentionTime = retT;
						}

						// Each background value is copied only when nonzero, so a zero leaves
						// whatever spcList already held for that field.
						if ((oSpec as dynamic).dwBackScan != 0)
						{
							spcList.BackSpc.TopScan = (oSpec as dynamic).dwBackScan;

							int retT;

							ScanToRTime(out retT, spcList.BackSpc.TopScan);

							spcList.BackSpc.TopRetentionTime = retT;
						}

						if ((oSpec as dynamic).dwBackStart != 0)
						{
							spcList.BackSpc.StartScan = (oSpec as dynamic).dwBackStart;

							int retT;

							ScanToRTime(out retT, spcList.BackSpc.StartScan);

							spcList.BackSpc.StartRetentionTime = retT;
						}

						if ((oSpec as dynamic).dwBackEnd != 0)
						{
							spcList.BackSpc.EndScan = (oSpec as dynamic).dwBackEnd;

							int retT;

							ScanToRTime(out retT, spcList.BackSpc.EndScan);

							spcList.BackSpc.EndRetentionTime = retT;
						}

						// Only when all three background scans are zero are the whole background
						// block and SubMode reset to 0.
						if ((oSpec as dynamic).dwBackScan == 0 &&
							(oSpec as dynamic).dwBackStart == 0 &&
							(oSpec as dynamic).dwBackEnd == 0)
						{
							spcList.BackSpc.TopScan = 0;

							spcList.BackSpc.TopRetentionTime = 0;

							spcList.BackSpc.StartScan = 0;

							spcList.BackSpc.StartRetentionTime = 0;

							spcList.BackSpc.EndScan = 0;

							spcList.BackSpc.EndRetentionTime = 0;

							spcList.SubMode = 0;
						}
					}

					if (Tool.Succeeded(ret))
					{
						// The spectrum is filled only after spcList has been updated, and only
						// while ret still reports success.
						ret = SetGCMSSpec(oSpec as dynamic, spectrum);
					}

					(oSpcList as dynamic).Dispose();
				}
				(oSpec as dynamic).Dispose();
			}
			return ret;
		}
    }
}
