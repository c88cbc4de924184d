/*
 * Reads parts of a GC-MS raw data file: it converts mass ranges that mark MRM pairs, maps a
 * retention time to a scan number, applies a detector delay time, and fetches the spectrum form
 * and MIC tables from storage objects. GetMSDetectorDelayTime loads m_delayTime, which
 * SubDelayTime, AddDelayTime and GetDelayTime then read, so until it has run they see whatever the
 * field already holds. Results come back as IoModuleResult codes and out parameters.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataLoadFormat;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using Calvetix.LabSolutions.IO.MassRawData;
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS {
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable {

        //MRM変換
        internal void CnvertMRMMass(long lStartMass, long lEndMass, ref bool bRslMrm, ref long lReslStartMass, ref long lRslEndMass) {
            // A negative end mass marks an MRM pair, so the values are swapped and the sign
            // removed; for example (100, -50) gives MRM with start 50 and end 100.
            if (lEndMass < 0) {
                bRslMrm = true;
                lReslStartMass = (-lEndMass);
                lRslEndMass = lStartMass;
                return;
            }

            //通常のマスデータ	
            bRslMrm = false;
            lReslStartMass = lStartMass;
            lRslEndMass = lEndMass;
        }

        internal IoModuleResult GetLoopTop(out uint scanNo, int fromRTime) {
            IoModuleResult ret = IoModuleResult.S_OK;

            scanNo = 0;
            if (m_pStatus == null || m_pRTime == null) {
                return IoModuleResult.E_FAIL;
            }
            // The repository is created on first use and kept in the field for later calls.
            if (m_iomoduleGCMSRawDataRepository == null) {
                ret = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
            }
            // If creation succeeds but leaves the field null, S_OK is returned with scanNo 0.
            if (Tool.Succeeded(ret) && m_iomoduleGCMSRawDataRepository != null) {
                uint scan = 0;
                // Any nonzero result from RT_to_scan becomes -99999, and scanNo keeps 0 on
                // failure.
                ret = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.RT_to_scan(ref scan, fromRTime, m_pStatus, m_pRTime, (short)0, true) == 0 ? 0 : -99999);

                if (Tool.Succeeded(ret)) {
                    scanNo = scan;
                }
            }

            return ret;
        }

        internal IoModuleResult GetMSDetectorDelayTime() {
            IoModuleResult ret = IoModuleResult.E_FAIL;

            LSSDataLoadFormatObject lssDataLoadFormatObject = GetLSSDataLoadFormatObject();
            if (lssDataLoadFormatObject != null) {
                // Without a load-format object, m_delayTime keeps its previous value and E_FAIL is
                // returned.
                ret = lssDataLoadFormatObject.GetCalculatedDelaytime(out m_delayTime, DetectorNumber.LCMS);
            }

            return ret;
        }

        internal int SubDelayTime(int lRT) {
            if (m_delayTime != 0) {
                // With a delay of 200, RT 1500 becomes 1300, and AddDelayTime turns it back into
                // 1500.
                lRT = lRT - m_delayTime;
            }
            return lRT;
        }

        internal int AddDelayTime(int lRT) {
            if (m_delayTime != 0) {
                lRT = lRT + m_delayTime;
            }
            return lRT;
        }

        internal int GetDelayTime() {
            return m_delayTime;
        }

        internal IoModuleResult GetSpcForm(out MassSpcForm specForm) {
            IoModuleResult ret = IoModuleResult.E_FAIL;
            specForm = null;
            // The object is found by its type's full name, and the direct cast throws if an object
            // of another type is stored under that name.
            MassDataLoadFormatObject massDataLoadFormatObject = (MassDataLoadFormatObject)_fileObj.GetLssStgObject(typeof(MassDataLoadFormatObject).FullName);
            if (massDataLoadFormatObject != null) {
                ret = massDataLoadFormatObject.GetSpcForm(out specForm);
            }
            return ret;
        }

        internal IoModuleResult GetMICTable(out MassMicTable micTable, int micPageId) {
            IoModuleResult ret = IoModuleResult.E_FAIL;
            micTable = null;
            // The same lookup as in GetSpcForm is used, and micPageId is passed unchanged to
            // GetMicTable.
            MassDataLoadFormatObject massDataLoadFormatObject = (MassDataLoadFormatObject)_fileObj.GetLssStgObject(typeof(MassDataLoadFormatObject).FullName);
            if (massDataLoadFormatObject != null) {
                ret = massDataLoadFormatObject.GetMicTable(out micTable, micPageId);
            }
            return ret;
        }

    }
}
