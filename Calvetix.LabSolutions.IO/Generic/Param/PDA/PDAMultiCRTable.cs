using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDA Chromatogram Display Settings
    /// </summary>
    [Serializable]
    public class PDAMultiCRTable
    {
        private List<PDAMultiCRTableData> _pdaMultiCRTableList;  //PDA multiple chromatograms class

        /// <summary>
        /// maximum number of settings
        /// </summary>
        public const int PDA_DTPROC_MCRTABLE_MAX = 17;
        /// <summary>
        /// default bandwidth
        /// </summary>
        public const int PDA_DTPROC_MCR_DEF_BW = 4;

        /// <summary>
        /// Information on chromatogram display settings
        /// </summary>
        public List<PDAMultiCRTableData> Table
        {
            get
            {
                return _pdaMultiCRTableList;
            }
        }
        /// <summary>
        /// PDAMultiCRTable class constructor
        /// </summary>
        public PDAMultiCRTable()
        {
            // The table starts empty. Call Initialize to fill all 17 rows before
            // GetMultiChromChannel, because that method indexes every row.
            _pdaMultiCRTableList = new List<PDAMultiCRTableData>();
        }

        /// <summary>
        /// method of initialization
        /// </summary>
        public void Initialize()
        {
            // Initialize replaces the list rather than clearing it, so any earlier reference to
            // Table keeps the old rows.
            _pdaMultiCRTableList = new List<PDAMultiCRTableData>();
            for (int nloop = 0; nloop < PDA_DTPROC_MCRTABLE_MAX; nloop++)
            {
                PDAMultiCRTableData pdaMultiCRTableData = new PDAMultiCRTableData();
                PDADerivativeData derivative = new PDADerivativeData();
                // Row 0 keeps the default c_wave. Rows 1 to 16 get 25400. All rows get the default
                // bandwidth of 4.
                if (0 == nloop)
                {
                    pdaMultiCRTableData.DispFlag = 1;
                    derivative.bandwidth = PDA_DTPROC_MCR_DEF_BW;
                }
                else
                {
                    pdaMultiCRTableData.DispFlag = 0;
                    derivative.c_wave = 25400;
                    derivative.bandwidth = PDA_DTPROC_MCR_DEF_BW;
                }
                pdaMultiCRTableData.Derivative = derivative;
                // Row 1 is switched on after the if/else, so by default only rows 0 and 1 are
                // displayed.
                if (1 == nloop)
                {
                    pdaMultiCRTableData.DispFlag = 1;
                }
                _pdaMultiCRTableList.Add(pdaMultiCRTableData);
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDAMultiCRTable Clone()
        {
            // This is a deep copy, so the rows and their derivative data in the copy are separate
            // from the original.
            return Tool.DeepCopy(this);
        }


        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        public bool Compare(PDAMultiCRTable trgParam)
        {
            if (this.Table.Count != trgParam.Table.Count)
            {
                return true;
            }
            for (int index = 0; index < this.Table.Count; index++)
            {
                if (this.Table[index].Compare(trgParam.Table[index]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get the number of display targets(Multiple chromatogram display +SIM+ChromA+ChromB)
        /// </summary>
        /// <returns>Display chromatogram Channel Various</returns>
        internal int GetDisplayChromatogramCount()
        {
            // Any non-zero DispFlag counts here, but GetMultiChromChannel only lists rows whose
            // DispFlag is exactly 1.
            return this._pdaMultiCRTableList.Count(t => t.DispFlag != 0);
        }

        /// <summary>
        /// GetMultiChromChannel maximum mode
        /// </summary>
        public enum GetMultiChromatoChannelMode : short
        {
            /// <summary>
            /// Obtain a chromatogram CH display Channel that can be displayed
            /// </summary>
            All = 0,
            /// <summary>
            /// chromatogram CH display Channel Displayable Channel Get and excluding chromatogram
            /// </summary>
            ExcludeChrom = 1,
            /// <summary>
            /// chromatogram CH display Channel Displayable channel Acquisition and exclusion of PDA specification chromatogram except GPC
            /// </summary>
            ExcludeChromForGPC = 2
        }
    
        /// <summary>
        /// method of GetMultiChromChannel
        /// </summary>
        /// <param name="mode">mode of GetMultiChromChannel</param>
        /// <returns>Display available CHannel list</returns>
        public List<Int16> GetMultiChromChannel(GetMultiChromatoChannelMode mode)
        {
            List<Int16> _ch = new List<short>();
            for (Int16 nRow = 0; nRow < PDAMultiCRTable.PDA_DTPROC_MCRTABLE_MAX; nRow++)
            {
                Int16 nCH = nRow;
                // Row 0 is reported as channel 17 (PDA_DTPROC_MCRTABLE_MAX), and rows 1 to 16 are
                // reported as their own row numbers. For example, rows 0 and 3 switched on in All
                // mode give [17, 3].
                if (0 == nRow)
                {
                    // ExcludeChrom and ExcludeChromForGPC both leave out row 0, because the mode
                    // check uses >=.
                    if (mode >=GetMultiChromatoChannelMode.ExcludeChrom)
                    {
                        continue;
                    }
                    nCH = PDA_DTPROC_MCRTABLE_MAX;
                }

                // This indexes all 17 rows, so the table must hold at least
                // PDA_DTPROC_MCRTABLE_MAX rows or an exception is thrown.
                if (1 == this.Table[nRow].DispFlag)
                {
                    _ch.Add(nCH);
                }

                // If you want to exclude the specified chromatogram for PDA, end the process at the GPC chromatogram.
                if (GetMultiChromatoChannelMode.ExcludeChromForGPC == mode && 4 == nRow)
                {
                    break;
                }
            }

            return _ch;
        }
    }
}
