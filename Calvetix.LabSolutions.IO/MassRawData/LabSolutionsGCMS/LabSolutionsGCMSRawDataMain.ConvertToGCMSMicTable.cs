/*
 * Copies a MassMicTable into a dynamically typed GCMS mic table. Scalar header values are set
 * first, then the main and sub lists are allocated and filled with start/end mass pairs.
 */
using System;
using System.IO.Compression;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;
using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// GCMS生波形クラス。wrg/War_XXX.gcdファイルを参照して生波形クラスを作成
    /// </summary>
    partial class LabSolutionsGCMSRawDataMain : IDisposable
    {



        /// <summary>
        /// MassMicTableをGCMSのProtoBufオブジェクトに変換して、渡されたオブジェクトのMicListに追加します。
        /// </summary>
        /// <param name="micTable"></param>
        private void ConvertToGCMSMicTable(MassMicTable micTable, dynamic gcmsMicTable)
        {
            // With dynamic, member names are resolved at runtime, so a name the target lacks
            // raises a binder exception here rather than a compile error.
            gcmsMicTable.mic_max = micTable.MicMax;
            gcmsMicTable.mic_page_no = micTable.MicPageNo;
            gcmsMicTable.mic_max_sub = micTable.MicMaxSub;
            gcmsMicTable.use_tic = micTable.UseTic;

            // Allocation must come before the loop indexes mic_list. The loop copies exactly
            // MAX_MIC_LIST entries, so micTable.MicList must hold at least that many.
            gcmsMicTable.AllocMicList(MAX_MIC_LIST);

            for (int i = 0; i < MAX_MIC_LIST; i++)
            {
                gcmsMicTable.mic_list[i].start_lmass = micTable.MicList[i].StartMass;
                gcmsMicTable.mic_list[i].end_lmass = micTable.MicList[i].EndMass;
            }

            // The same order and size rule applies to the sub list, using MAX_MIC_LIST_SUB.
            gcmsMicTable.AllocMicListSub(MAX_MIC_LIST_SUB);
            for (int i = 0; i < MAX_MIC_LIST_SUB; i++)
            {
                gcmsMicTable.mic_list_sub[i].start_lmass = micTable.MicListSub[i].StartMass;
                gcmsMicTable.mic_list_sub[i].end_lmass = micTable.MicListSub[i].EndMass;
            }
        }

    }
}
