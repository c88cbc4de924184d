/*
 * Reads the mass spectrum of one scan through dynamically created native wrapper objects. It loads
 * the status every call, but loads retention time, scan index and spec index only while the
 * matching field is still null. It then builds the mass parameters and finds the segment and event
 * that hold the scan. It turns these into one running event number across all segments and asks
 * the GCMS raw data repository to fill a GcmsSpec from the raw data stream. On success, that
 * GcmsSpec is copied into the caller's spectrum.
 */
using System;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        internal IoModuleResult GetSpectrumByScan(
            dynamic stmStatus,
            dynamic stmRetTime,
            dynamic stmRawData,
            dynamic stmScanIndex,
            dynamic stmSpecIndex,
            double dHComp,
            MassSpectrumObject spectrum,
            uint scanNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // GcmsSpecクラスのインスタンスを生成する。
            dynamic gcmsSpec = null;
            result = this.CreateWrapperClass("GcmsSpec", ref gcmsSpec, null);

            if (result.Succeeded() && (gcmsSpec != null))
            {
                // Scan number zero is rejected before any status or index data is loaded.
                if (scanNo == 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                //// C#からC++のSPInfoDataオブジェクトを読み込む
                result = LoadStatus(stmStatus);

                //// C#からC++のRetTimeオブジェクトを読み込む
                if (result.Succeeded() && (m_pRTime == null))
                {
                    result = LoadRetTime(stmRetTime);
                }

                //// C#からC++のScanIndexオブジェクトを読み込む
                if (result.Succeeded() && (m_pScanIndex == null))
                {
                    result = LoadScanIndex(stmScanIndex);
                }

                //// C#からC++のSpecIndexオブジェクトを読み込む
                if (result.Succeeded() && (m_pSpecIndex == null))
                {
                    result = LoadSpecIndex(stmSpecIndex);
                }

                if (result.Failed())
                {
                    return result;
                }

                //// C#からC++のMassParametersオブジェクトを読み込む
                LabSolutionsGCMSParametersObject massParameters = this.LoadMassParameters();
                if (massParameters != null)
                {
                    IntPtr pMassParameters = massParameters.GetParametersWrapper();

                    //// GCMS専用RawDataRepositoryの初期化
                    if (m_iomoduleGCMSRawDataRepository == null)
                    {
                        // The repository wrapper is kept in a field, so later calls on this
                        // instance reuse it instead of creating another.
                        result = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);

                    }


                    if (result.Succeeded() && (m_iomoduleGCMSRawDataRepository != null))
                    {
                        short dataNum = 0;
                        short eventNum = 0;
                        Int16 allEventNumber = 0;

                        // The native call fills dataNum with the segment and eventNum with the
                        // event inside it. Any nonzero native return becomes the single code
                        // -99999, so the native error value is lost.
                        result = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.GetSegmentEventFromScan(ref dataNum, ref eventNum, scanNo, m_pStatus, m_pScanIndex, pMassParameters) == 0 ? 0 : -99999);
                        if (result.Failed())
                        {
                            gcmsSpec.Dispose();
                            return result;
                        }
                        // Adds the event counts of every segment before the scan's segment. For
                        // example, dataNum 3 with 2 events in segment 1 and 4 in segment 2, plus
                        // eventNum 1, gives allEventNumber 7.
                        for (short i = 1; i < dataNum; i++)
                        {
                            for (short j = 0; j < massParameters.GetEventCount(i); j++)
                            {
                                allEventNumber += 1;
                            }
                        }
                        allEventNumber += eventNum;

                        //// C#からC++のRawDataStreamオブジェクトを読み込む
                        dynamic rawDataObject = null;
                        result = CreateWrapperClass("MsRawDataStream", ref rawDataObject, null);
                        if (result.Succeeded() && (rawDataObject != null))
                        {
                            rawDataObject.Load(stmRawData);
                            if (result.Succeeded())
                            {
                                result = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.get_msspec(gcmsSpec, m_pStatus, rawDataObject, m_pScanIndex, m_pSpecIndex, pMassParameters, scanNo, dHComp, allEventNumber) == 0 ? 0 : -99999);
                            }
                            // The stream is disposed whether or not get_msspec succeeded.
                            rawDataObject.Dispose();
                        }
                    }
                }
                else
                {
                    // Without mass parameters no spectrum is read, and the caller gets a general
                    // failure.
                    result = IoModuleResult.E_FAIL;

                }
                // マススペトルオブジェクトに結果を格納する
                if (result.Succeeded())
                {
                    result = this.SetGCMSSpec(gcmsSpec, spectrum);
                }

                // GcmsSpec is released only after its contents have been copied into the caller's
                // spectrum.
                gcmsSpec.Dispose();
            }

            // If GcmsSpec could not be created, this is the result from CreateWrapperClass.
            return result;
        }
    }
}
