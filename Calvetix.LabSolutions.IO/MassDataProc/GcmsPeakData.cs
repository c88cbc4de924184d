/*
 * Plain property holders for GC-MS peak results, with no behaviour of their own. One class carries
 * a single peak's timing, size, mass and naming values, and a second adds noise and
 * signal-to-noise values. The last two describe how ID, target and other peaks map to indices
 * within a block, gathered under one summary object.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class GcmsPeakDataOld
    {
        internal uint flag { get; set; }
        internal int rt { get; set; }
        internal double area { get; set; }
        internal double hight { get; set; }
        internal double h1 { get; set; }
        internal double h2 { get; set; }
        internal int t1 { get; set; }
        internal int t2 { get; set; }
        internal int ah { get; set; }
        internal UInt32 mass { get; set; }
        internal short idpk { get; set; }
        internal int offset { get; set; }
        internal short calculated_si { get; set; }
        internal short eventNo { get; set; }
        internal short base_peak_mass { get; set; }
        internal int base_peak_int { get; set; }
        internal double concpk { get; set; }
        internal string name { get; set; }
    }

    internal class GcmsPeakDataExOld
    {
        internal double sn { get; set; }
        internal long noiseStartTime { get; set; }
        internal long noiseEndTime { get; set; }
        internal short noiseCalcMethod { get; set; }
        internal short noiseCalcMode { get; set; }
        /// <summary>
        /// ノイズ強度
        /// </summary>
        internal double noise { get; set; }
        internal float retIndex { get; set; }
    }

    internal class GcmsPkInfo
    {
        internal ushort id_pkno { get; set; }		/* ブロック内のID_PK が割り当てられているindex */
        internal ushort targ_pkno { get; set; }		/* ブロック内のTARG_PK が割り当てられているindex */
        /// <summary>
        /// No constructor here creates this array, so it stays null until a caller assigns one.
        /// </summary>
        internal ushort[] ind_pkno { get; set; }		/* ブロック内のIND_PK が割り当てられているindex */
    }

    internal class GcmsCompPkInfo
    {
        internal ushort total_peaks { get; set; }	                /* サーチ後に相当するpeak pickingの総数 */
        internal bool peak_picking { get; set; }	/* peak pickingした場合=1 */
        internal short id_max { get; set; }		/* サーチ後に相当するID_PK 中最大のもの */
        /// <summary>
        /// Like ind_pkno, this array has no default and is null until set; this code does not tie
        /// its length to total_peaks.
        /// </summary>
        internal ushort[] index { get; set; }		/* サーチ後に相当するheightの大きい順 */
        internal short tent_peaks { get; set; }		/* サーチ後に相当するtentative ID_PK の数 */
        internal short version { get; set; }	                /* GCMS_COMP_PK のversion */
        internal List<GcmsPkInfo> pkInfoList { get; set; }		/* 実際のpeak情報 */

        internal GcmsCompPkInfo()
        {
            // Only the list is created up front, so callers can append GcmsPkInfo entries straight
            // after construction; the index array is left null.
            pkInfoList = new List<GcmsPkInfo>();
        }
    }
}
