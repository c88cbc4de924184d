/*
 * Copies a dynamically typed GC/MS MIC table into a MassMicTable: four header values first, then
 * the main and sub mass-range lists. Each list is filled to its fixed count (MAX_MIC_LIST or
 * MAX_MIC_LIST_SUB), with zero ranges for entries the source lacks.
 */
#define F50_IMPLEMENT
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.XPath;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    using _ST_MICINFO_INFO = Calvetix.LabSolutions.IO.MassDataLoadFormat.MassMicTable;

    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region private function

        //_________________________________________
        ///<summary>
        ///Setting the mass mic table data
        ///</summary>
        ///<param name="gcmsMICTable">GC/MS mass mictable</param>
        ///<param name="micTable">Output-used data</param>
        ///<returns>S_OK is returned.</returns>
        private IoModuleResult SetGCMSMicTable(dynamic gcmsMICTable, _ST_MICINFO_INFO micTable)
        {
            // Because the source is dynamic, each conversion to short is bound at run time, so a
            // missing or non-convertible field throws here.
            short recordSize = gcmsMICTable.mic_max;
            short pageSize = gcmsMICTable.mic_page_no;
            short sizeSub = gcmsMICTable.mic_max_sub;
            short useTic = gcmsMICTable.use_tic;

            micTable.MicMax = recordSize;
            micTable.MicPageNo = pageSize;
            micTable.MicMaxSub = sizeSub;
            micTable.UseTic = useTic;

            int endNumList = gcmsMICTable.mic_list.Length;
            // The array is at least MAX_MIC_LIST long, but the loop fills only the first
            // MAX_MIC_LIST slots; with a longer source, the extra slots stay null.
            micTable.MicList = new MassDataLoadFormat.MassMicTableList[Math.Max(endNumList, MAX_MIC_LIST)];
            for (int i = 0; i < MAX_MIC_LIST; i++)
            {
                micTable.MicList[i] = new MassDataLoadFormat.MassMicTableList();

                // For example, a source with 3 entries fills indices 0–2 from it, and every index
                // from 3 up to MAX_MIC_LIST-1 gets a 0–0 range.
                if (i < endNumList)
                {
                    micTable.MicList[i].StartMass = gcmsMICTable.mic_list[i].start_lmass;
                    micTable.MicList[i].EndMass = gcmsMICTable.mic_list[i].end_lmass;
                }
                else
                {
                    micTable.MicList[i].StartMass = 0;
                    micTable.MicList[i].EndMass = 0;
                }
            }

            // Reuses endNumList for the sub list, which follows the same sizing and padding
            // pattern as the main list.
            endNumList = gcmsMICTable.mic_list_sub.Length;
            micTable.MicListSub = new MassDataLoadFormat.MassMicTableList[Math.Max(endNumList, MAX_MIC_LIST_SUB)];
            for (int j = 0; j < MAX_MIC_LIST_SUB; j++)
            {
                micTable.MicListSub[j] = new MassDataLoadFormat.MassMicTableList();

                if (j < endNumList)
                {
                    micTable.MicListSub[j].StartMass = gcmsMICTable.mic_list_sub[j].start_lmass;
                    micTable.MicListSub[j].EndMass = gcmsMICTable.mic_list_sub[j].end_lmass;
                }
                else
                {
                    micTable.MicListSub[j].StartMass = 0;
                    micTable.MicListSub[j].EndMass = 0;
                }
            }

            // Only S_OK is returned; any failure shows up as an exception instead.
            return IoModuleResult.S_OK;
        }
        #endregion
    }
}
