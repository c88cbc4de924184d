/*
 * Copies native search-engine records into managed parameter objects. A spectrum table entry
 * becomes an object with its compound fields and peak list, and a search result becomes a hit with
 * entry number, library number and similarity. Fixed byte fields become strings through
 * ConvertStringFromBytePointer, and LibNameToLibNo maps a hit's database path to a number in the
 * caller's library file list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GO = Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using P = GO.Param.MS;

    /// <summary>
    /// The two conversions of the library search wrapper that its callers use:
    /// a library entry and a search hit, copied out of the engine's records before the engine
    /// releases them.
    /// </summary>
    internal partial class MSDBLibSrchAgent
    {
        /// <summary>
        /// CasNo is set only when the CAS string is non-empty. The peaks are read by stepping a
        /// native pointer dwNoOfSpecPeak times, and a null peak pointer adds none.
        /// </summary>
        private unsafe void CopySpectrumTable(out P.MsdbSpectrumTable specTbl, ref S_MSDB_SPECTRUM_TABLE tbl)
        {
            specTbl = new P.MsdbSpectrumTable();
            specTbl.SpID = tbl.dwSP_ID;
            specTbl.CompName = this.ConvertStringFromBytePointer(tbl.stCompInfo.szCompName);
            specTbl.Synonym = this.ConvertStringFromBytePointer(tbl.stCompInfo.szSynonym);
            specTbl.TheoryMW = tbl.stCompInfo.dTheoryMW;
            specTbl.CompForm = this.ConvertStringFromBytePointer(tbl.stCompInfo.szCompForm);
            string cas = this.ConvertStringFromBytePointer(tbl.stCompInfo.szCASNo);
            if (cas.Length > 0)
            {
                specTbl.CasNo = new P.MsdbCasNo(cas);
            }
            specTbl.BPMass = tbl.stSpecInfo.dBPMass;
            S_MSDB_MS_PEAK* peak = tbl.stSpecInfo.pstSpecPeak;
            for (uint i = 0; peak != null && i < tbl.stSpecInfo.dwNoOfSpecPeak; i++, peak++)
            {
                specTbl.MSPeakList.Add(new P.MsdbMsPeak
                {
                    Mass = peak->dMass,
                    AbsIntensity = peak->lAbsIntensity,
                    RelIntensity = peak->dRelIntensity,
                    IdentPkID = peak->dwIdentPK_ID,
                });
            }
        }

        private unsafe P.MassMlbSIList ConversionMassMlbSiListFromSMsdbLibSrchResult(S_MSDB_LIBSRCH_RESULT* result, List<P.MassMlbFile> libraryFileList, out string filePath)
        {
            // Copies the fixed path field byte by byte into a managed array of _MAX_PATH bytes
            // before converting it. The converted path is also returned through filePath.
            byte[] path = new byte[_MAX_PATH];
            for (int i = 0; i < _MAX_PATH; i++)
            {
                path[i] = result->szDBFilePath[i];
            }
            filePath = this.ConvertStringFromBytePointer(path);
            return new P.MassMlbSIList
            {
                EntryNo = (int)result->dwSP_ID,
                LibNo = this.LibNameToLibNo(filePath, libraryFileList),
                Similarity = (int)result->dwSimilarity,
            };
        }
    }
}
