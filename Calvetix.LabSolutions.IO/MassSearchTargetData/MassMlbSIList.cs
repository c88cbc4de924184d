using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Mlb search result list.
    /// </summary>
    public class MassMlbSIList
    {
        /// <summary>
        /// Entry Number.
        /// </summary>
        public int EntryNo { get; internal set; }

        /// <summary>
        /// Lib number
        /// </summary>
        public Int16 LibNo { get; internal set; }

        /// <summary>
        /// Similarity (Matching)
        /// </summary>
        public int Similarity { get; internal set; }

        /// <summary>
        /// MS/MS Spectrum Information
        /// </summary>
        public MsdbSpectrumTable SpectrumTable { get; internal set; }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone object</returns>
        public MassMlbSIList Clone()
        {
            // The shallow copy is enough for the numeric fields; only the spectrum table is a
            // shared reference.
            MassMlbSIList newObj = (MassMlbSIList)this.MemberwiseClone();

            // MS/MSスペクトル情報の複製
            // Clone Spectrum data.
            if (this.SpectrumTable != null)
            {
                // A null table stays null in the copy; otherwise the copy gets its own table.
                newObj.SpectrumTable = this.SpectrumTable.Clone();
            }

            return newObj;
        }
    }
}
