/*
 * Computes a background-subtracted GC-MS spectrum for a spectrum list. It hands cached index
 * tables, the raw data stream, mass parameters and per-entry subtraction settings to a native
 * repository object. It then copies the scan numbers and retention times that call picked back
 * into the caller's list and fills the output spectrum. Native helpers are created by name through
 * CreateWrapperClass. The retention-time, scan-index and spectrum-index tables and the repository
 * are loaded once and reused from fields on later calls, while status is reloaded on each call.
 */
using Microsoft.CSharp.RuntimeBinder;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// spcList is both read and updated, and spectrum receives the final peaks. subtractList
        /// must be non-null because its Count is read before any check. dHComp and
        /// bExcludeSaturation are passed unchanged to the native call.
        /// </summary>
        internal IoModuleResult GetSpcListSpectrumWithSubtractInfo(dynamic stmStatus, dynamic stmRetTime, dynamic stmRawData, dynamic stmScanIndex, dynamic stmSpecIndex, double dHComp, bool bExcludeSaturation, MassSpectrumObject spectrum, MassSpecListObject spcList, List<MassSpecSubtractObject> subtractList)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            dynamic wrapper = null;
            // The GcmsSpec wrapper receives the native result, including scan numbers and peaks.
            // If it cannot be created, nothing else has been allocated yet, so the result is
            // returned at once.
            result = this.CreateWrapperClass("GcmsSpec", ref wrapper, null);
            if (!(result.Succeeded() && wrapper != null))
            {
                return result;
            }
            dynamic sList = null;
            result = this.CreateWrapperClass("GcmsSpecList", ref sList, null);
            if (result.Succeeded() && sList != null)
            {
                // The managed list is copied into the native one along with the number of
                // subtraction entries that the loop below fills.
                this.ConvertToGCMSSpecList(spcList, sList, subtractList.Count);
                LabSolutionsGCMSParametersObject lsp = this.LoadMassParameters();
                if (lsp == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                // Status is reloaded on every call. The three tables below are read only while
                // their cached field is still null, so a later call passing other streams keeps
                // using the tables loaded first.
                result = this.LoadStatus(stmStatus);
                if (result.Succeeded() && m_pRTime == null)
                {
                    result = this.LoadRetTime(stmRetTime);
                }
                if (result.Succeeded() && m_pScanIndex == null)
                {
                    result = this.LoadScanIndex(stmScanIndex);
                }
                if (result.Succeeded() && m_pSpecIndex == null)
                {
                    result = this.LoadSpecIndex(stmSpecIndex);
                }
                // The first failing load decides the returned code, because each later load runs
                // only while the result is still successful.
                if (result.Failed())
                {
                    return result;
                }
                dynamic msStream = null;
                result = this.CreateWrapperClass("MsRawDataStream", ref msStream, null);
                if (result.Succeeded() && msStream != null)
                {
                    msStream.Load(stmRawData);
                    // The parameters pointer comes from the object loaded above and is passed
                    // straight to the native call.
                    IntPtr paramsPointer = lsp.GetParametersWrapper();
                    if (m_iomoduleGCMSRawDataRepository == null)
                    {
                        // The repository is created on first use and kept in a field, so later
                        // calls reuse it.
                        result = this.CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                    }
                    if (result.Succeeded() && m_iomoduleGCMSRawDataRepository != null)
                    {
                        int iSubtractCount = subtractList.Count;
                        for (short i = 0; i < iSubtractCount; i++)
                        {
                            MassSpecSubtractObject lib = subtractList[i];
                            // Native subtraction slots start at 1: item i of subtractList goes to
                            // spc_subtract_info[i + 1]. With 3 items, slots 1, 2 and 3 are written
                            // and slot 0 is left unchanged.
                            dynamic sListSubtractInfo = sList.spc_subtract_info[i + 1];
                            result = this.CreateWrapperClass("GcmsSpecSubtractInfo", ref sListSubtractInfo, null);
                            if (result.Succeeded() && sList.spc_subtract_info[i + 1] != null)
                            {
                                sList.spc_subtract_info[i + 1].byCalcFlag = lib.CalcFlag;
                                sList.spc_subtract_info[i + 1].LibCompInfo.lClassFlag = lib.LibrarySubtract.ClassFlag;
                                sList.spc_subtract_info[i + 1].LibCompInfo.dwCasNo = lib.LibrarySubtract.CasNo;
                                sList.spc_subtract_info[i + 1].LibCompInfo.wMolw = lib.LibrarySubtract.Molw;
                                sList.spc_subtract_info[i + 1].LibCompInfo.wBasePeak = lib.LibrarySubtract.BasePeak;
                                sList.spc_subtract_info[i + 1].LibCompInfo.wRtIndex = lib.LibrarySubtract.RtIndex;
                                sList.spc_subtract_info[i + 1].LibCompInfo.cLibType = (sbyte)lib.LibrarySubtract.LibType;
                                // Formula and name are copied only when they are non-null and
                                // non-empty, so the native default stays in place otherwise.
                                if (lib.LibrarySubtract.CompForm != null && lib.LibrarySubtract.CompForm.Length > 0)
                                {
                                    sList.spc_subtract_info[i + 1].LibCompInfo.strCompForm = lib.LibrarySubtract.CompForm;
                                }
                                if (lib.LibrarySubtract.CompName != null && lib.LibrarySubtract.CompName.Length > 0)
                                {
                                    sList.spc_subtract_info[i + 1].LibCompInfo.strCompName = lib.LibrarySubtract.CompName;
                                }
                                sList.spc_subtract_info[i + 1].BackInfo.top_scan = lib.BackInfo.TopScan;
                                sList.spc_subtract_info[i + 1].BackInfo.st_scan = lib.BackInfo.StartScan;
                                sList.spc_subtract_info[i + 1].BackInfo.end_scan = lib.BackInfo.EndScan;
                                sList.spc_subtract_info[i + 1].BackInfo.top_rt = lib.BackInfo.TopRetentionTime;
                                sList.spc_subtract_info[i + 1].BackInfo.st_rt = lib.BackInfo.StartRetentionTime;
                                sList.spc_subtract_info[i + 1].BackInfo.end_rt = lib.BackInfo.EndRetentionTime;
                                // Only a CalcFlag of 2 uses the item's own SubMode, converted
                                // through NumToSubMode. Any other flag sets mode 0.
                                if (lib.CalcFlag == 2)
                                {
                                    sList.spc_subtract_info[i + 1].SetSubMode((int)NumToSubMode(lib.SubMode));
                                }
                                else
                                {
                                    sList.spc_subtract_info[i + 1].SetSubMode(0);
                                }
                            }
                        }
                        // The native return code is collapsed: 0 stays 0, and any other value, for
                        // example 5 or -1, becomes -99999. The specific native error is therefore
                        // not passed on.
                        result = (IoModuleResult)((int)this.m_iomoduleGCMSRawDataRepository.GetSpcListSpec(wrapper, m_pStatus, msStream, m_pScanIndex, m_pSpecIndex, m_pRTime, paramsPointer, sList, dHComp, bExcludeSaturation) == 0 ? 0 : -99999);
                        if (result.Succeeded())
                        {
                            // With raw mode 0, the native dwScanNo is stored as TopScan with its
                            // retention time. Any other mode is read as a start-to-end range, and
                            // both ends are converted.
                            if (sList.GetRawMode() == 0)
                            {
                                spcList.RawSpc.TopScan = wrapper.dwScanNo;
                                int retTime;
                                ScanToRTime(out retTime, spcList.RawSpc.TopScan);
                                spcList.RawSpc.TopRetentionTime = retTime;
                            }
                            else
                            {
                                spcList.RawSpc.StartScan = wrapper.dwRawStart;
                                spcList.RawSpc.EndScan = wrapper.dwRawEnd;
                                int retTime;
                                ScanToRTime(out retTime, spcList.RawSpc.StartScan);
                                spcList.RawSpc.StartRetentionTime = retTime;
                                int retTime2;
                                ScanToRTime(out retTime2, spcList.RawSpc.EndScan);
                                spcList.RawSpc.EndRetentionTime = retTime2;
                            }
                            // Each background bound is copied, with its retention time from
                            // ScanToRTime, only when the native value is non-zero. A zero leaves
                            // the caller's earlier value in place.
                            if (wrapper.dwBackScan != 0)
                            {
                                spcList.BackSpc.TopScan = wrapper.dwBackScan;
                                int retTime;
                                ScanToRTime(out retTime, spcList.BackSpc.TopScan);
                                spcList.BackSpc.TopRetentionTime = retTime;
                            }
                            if (wrapper.dwBackStart != 0)
                            {
                                spcList.BackSpc.StartScan = wrapper.dwBackStart;
                                int retTime;
                                ScanToRTime(out retTime, spcList.BackSpc.StartScan);
                                spcList.BackSpc.StartRetentionTime = retTime;
                            }
                            if (wrapper.dwBackEnd != 0)
                            {
                                spcList.BackSpc.EndScan = wrapper.dwBackEnd;
                                int retTime;
                                ScanToRTime(out retTime, spcList.BackSpc.EndScan);
                                spcList.BackSpc.EndRetentionTime = retTime;
                            }
                            // When all three background scans are zero, the whole background block
                            // and SubMode are set to zero instead of keeping values from the input
                            // list.
                            if (0 == wrapper.dwBackScan && 0 == wrapper.dwBackStart && 0 == wrapper.dwBackEnd)
                            {
                                spcList.BackSpc.TopScan = 0U;
                                spcList.BackSpc.TopRetentionTime = 0;
                                spcList.BackSpc.StartScan = 0U;
                                spcList.BackSpc.StartRetentionTime = 0;
                                spcList.BackSpc.EndScan = 0U;
                                spcList.BackSpc.EndRetentionTime = 0;
                                spcList.SubMode = 0;
                            }
                        }
                        if (result.Succeeded())
                        {
                            // Peaks are copied into the output spectrum only after the scan fields
                            // are updated, and only when the native call succeeded.
                            result = this.SetGCMSSpec(wrapper, spectrum);
                        }
                    }
                    // Objects are disposed in reverse order of creation: the stream, then the
                    // list, then the spectrum wrapper.
                    msStream.Dispose();
                }
                sList.Dispose();
            }
            wrapper.Dispose();
            return result;
        }
    }
}
