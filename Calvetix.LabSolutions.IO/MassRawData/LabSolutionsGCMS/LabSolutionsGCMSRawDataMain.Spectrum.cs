/*
 * Reads one mass spectrum from GC-MS raw data streams into a MassSpectrumObject. GetSpectrum
 * creates a GcmsSpec wrapper and reloads the status. It loads the retention times, scan index and
 * spectrum index into instance fields only while those fields are still null, so later calls reuse
 * them. It then resolves a scan group from the retention time and event number. A cached
 * repository wrapper fills the GcmsSpec, and SetGCMSSpec copies the result into the caller's
 * spectrum.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassParameters;

using System;
using static Calvetix.LabSolutions.IO.Generic.Tool;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
	internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// The stream arguments feed the loaders, rt and eventNo select the scan group, and
        /// spectrum receives the output only when every step succeeds.
        /// </summary>
        internal IoModuleResult GetSpectrum(Object stmStatus, Object stmRetTime, Object stmRawData,
            Object stmScanIndex, Object stmSpecIndex, Double dHComp, MassSpectrumObject spectrum, int rt, short eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;


            dynamic gcmsSpec = null;
            // CScanIndex のインスタンスを生成する。
            result = CreateWrapperClass(
                "GcmsSpec",
                ref gcmsSpec,
                null
            );

            if (Succeeded(result) && gcmsSpec != null)
            {
                // An event number of 0 is treated as the first event, so eventNo 0 becomes 1.
                if (eventNo < 0) return IoModuleResult.E_INVALIDARG;
                else if (eventNo == 0) eventNo = 1; // eventNoが0なら1に

                // ロードステータス
                result = LoadStatus(stmStatus);

                // リテンションタイム
                if (Succeeded(result) && m_pRTime == null)
                {
                    // Once loaded, the field stays set, so later calls ignore the stmRetTime they
                    // pass; the same holds for both indexes below.
                    result = LoadRetTime(stmRetTime);
                }

                // スキャンインデックス
                if (Succeeded(result) && m_pScanIndex == null)
                {
                    result = LoadScanIndex(stmScanIndex);
                }
                // スペクトルインデックス
                if (Succeeded(result) && m_pSpecIndex == null)
                {
                    result = LoadSpecIndex(stmSpecIndex);
                }

                // Any failure from status or index loading is returned before a spectrum is read.
                if (Failed(result)) return result;

                // 以上が終了したらスペクトルを読み込む
                short groupNo = GetScanGroupFromRTEvent(rt, eventNo);

                // A group number of zero or less means no scan group matched rt and eventNo.
                if (groupNo <= 0)
                {
                    gcmsSpec.Dispose();
                    return IoModuleResult.GCMSRAWDATA_E_NOEVENTORMASS;
                }

                dynamic pMsRawDataStream = null;
                // CRawDataStream のインスタンスを生成する。
                result = CreateWrapperClass(
                    "MsRawDataStream",
                    ref pMsRawDataStream,
                    null
                );

                if (Succeeded(result) && pMsRawDataStream != null)
                {
                    // The raw data stream is loaded on every call, unlike the cached indexes.
                    pMsRawDataStream.Load(stmRawData);

                    // パラメータクラスのインスタンスを生成する
                    LabSolutionsGCMSParametersObject massParameters = LoadMassParameters();

                    if (massParameters != null)
                    {
                        System.IntPtr param = massParameters.GetParametersWrapper();

                        // Repository の生成
                        if (m_iomoduleGCMSRawDataRepository == null)
                        {
                            // The repository is created on the first call and kept in a field for
                            // reuse.
                            result = CreateWrapperClass(
                                "IoModuleGCMSRawDataRepositoryObject",
                                ref m_iomoduleGCMSRawDataRepository,
                                null
                            );
                        }
                        // The native call's return value is mapped to 0 when it is zero and to
                        // -99999 otherwise.
                        if (Succeeded(result) && m_iomoduleGCMSRawDataRepository != null)
                        {
                            // スペクトルを取得する
                            result = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.get_msspec_RT(
                                gcmsSpec, m_pStatus, pMsRawDataStream, m_pScanIndex, m_pSpecIndex, m_pRTime,
                                param, rt, dHComp, groupNo) == 0 ? 0 : -99999
                            );
                        }
                    }
                    else
                    {

                        // Without parameters no spectrum is read.
                        result = IoModuleResult.E_FAIL;

                    }

                    if (Succeeded(result))
                    {

                        // Wrapperクラスの遺産...
                        result = SetGCMSSpec(gcmsSpec, spectrum);
                    }

                    // Both wrappers are disposed whether or not the read succeeded.
                    gcmsSpec.Dispose();
                    pMsRawDataStream.Dispose();
                }
            }

            // If the GcmsSpec wrapper could not be created, its creation result is returned
            // unchanged.
            return result;
        }
    }
}
