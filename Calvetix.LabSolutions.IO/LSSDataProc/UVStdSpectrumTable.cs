using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Class that calib_smp2.exe has
    /// </summary>
    [Serializable]
    public class UVStdSpectrumTable
    {
        /// <summary>
        /// Size of the index table; compound numbers 1 to 1000 map to slots 0 to 999.
        /// </summary>
        const int STDSPCTBL_INDEXMAX = 1000;

        /// <summary>
        /// Slot i holds a 1-based position in StdSpecData for compound i+1; 0 means no spectrum.
        /// </summary>
        short[] _index;
        /// <summary>
        /// Standard spectrums' number.  (Number of compounds)
        /// </summary>
        public short spectrum_total { get { return (short)this.StdSpecData.Count; } }
        /// <summary>
        /// Standard spectrums' reference IDs.  Length must be STDSPCTBL_INDEXMAX (= 1000).
        /// </summary>
        public short[] index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// List of standard spectrum data.
        /// </summary>
        public IList<UVStdSpectrumData> StdSpecData { get; set; }
        /// <summary>
        /// Do not set ID No. after n. Recalculated by ID Table of otic compounds. 
        /// </summary>
        public List<Int16> reserved { get; set; } = Enumerable.Repeat((Int16)0, 3).ToList();

        /// <summary>
        /// Internal list of standard spectrum data for each compound.
        /// </summary>
        internal IList<StdSpectrumData> StdSpecDataForCompound { get; set; }

        /// <summary>
        /// Index starts all zero, so a new table has no compound linked to a spectrum.
        /// </summary>
        public UVStdSpectrumTable()
        {
            this.StdSpecData = new List<UVStdSpectrumData>();
            this.StdSpecDataForCompound = new List<StdSpectrumData>();
            _index = Enumerable.Repeat((short)0, STDSPCTBL_INDEXMAX).ToArray();
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns></returns>
        public UVStdSpectrumTable Clone()
        {
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// Rebuilds the per-compound list from a deep copy of this table, so the rebuild never
        /// reads lists it is about to clear.
        /// </summary>
        internal IoModuleResult LoadStdSpcTbl()
        {
            var stdSpcTbl = this.Clone();

            return this.CreateStdSpcData(stdSpcTbl);
        }

        /// <summary>
        /// Passes this table itself, so the index and StdSpecData are rewritten in place from the
        /// per-compound list.
        /// </summary>
        internal IoModuleResult SaveStdSpcTbl()
        {
            UVStdSpectrumTable stdSpcTbl = this;

            return this.CreateStdSpcTbl(ref stdSpcTbl);
        }

        /// <summary>
        /// Create internal standard spectrum data from standard spectrum table written in given IE file
        /// </summary>
        /// <param name="stdSpcTbl">Standard spectrum table</param>
        /// <returns>IoModuleResult.S_OK - created, S_FALSE - not changed</returns>
        private IoModuleResult CreateStdSpcData(UVStdSpectrumTable stdSpcTbl)
        {
            IoModuleResult res = IoModuleResult.S_OK;

            if (stdSpcTbl == null)
            {
                // E_INVALIDARG
                IoModuleLogger.Error("Invalid argument. [UVStdSpectrumTable] is null.");

                return IoModuleResult.E_INVALIDARG;
            }

            // An empty table returns S_FALSE and leaves the per-compound list as it was.
            short nMaxSpecNum = stdSpcTbl.spectrum_total; // number of identify spectrums
            if (nMaxSpecNum <= 0)
            {
                return IoModuleResult.S_FALSE;
            }

            List<StdSpectrumData> tmpStdSpc = new List<StdSpectrumData>();

            bool bChangeSpcFlg = false;

            // A different count already means a change; the element checks below are then skipped.
            if (StdSpecDataForCompound.Count() != nMaxSpecNum)
            {
                bChangeSpcFlg = true;
            }

            int cnt = 0;
            for (int i = 0; i < STDSPCTBL_INDEXMAX; i++)
            {
                int reIndex = 0;
                // Index holds 1-based positions, so 0 becomes -1 and the slot is skipped.
                reIndex = stdSpcTbl.index[i] - 1;
                if (0 <= reIndex)
                {
                    StdSpectrumData spcData;

                    // Compound number is the slot plus one, e.g. slot 4 gives compound 5.
                    spcData.nCompNo = Convert.ToInt16(i + 1);
                    spcData.StdSpcData = stdSpcTbl.StdSpecData[reIndex].Clone();

                    tmpStdSpc.Add(spcData);

                    if (!bChangeSpcFlg)
                    {
                        // Compare returns true when the entries differ, so true marks a change.
                        if (spcData.Compare(this.StdSpecDataForCompound[cnt]))
                        {
                            bChangeSpcFlg = true;
                        }
                    }

                    cnt++;
                }

            }
            this.StdSpecDataForCompound.Clear();

            // Stores clones, so the new list shares no spectrum objects with the source table.
            this.StdSpecDataForCompound = tmpStdSpc.Select(spcData => spcData.Clone()).ToList();
            if (!bChangeSpcFlg)
            {
                res = IoModuleResult.S_FALSE;
            }

            return res;
        }

        /// <summary>
        /// Create standard spectrum table from standard spectrum data.
        /// </summary>
        /// <param name="stdSpcTbl">Standard spectrum table</param>
        /// <returns>Result</returns>
        internal IoModuleResult CreateStdSpcTbl(ref UVStdSpectrumTable stdSpcTbl)
        {
            // Default.
            IoModuleResult res = IoModuleResult.S_FALSE;

            if (stdSpcTbl == null)
            {
                // E_INVALIDARG
                IoModuleLogger.Error("Invalid argument. [UVStdSpectrumTable] is null.");

                return IoModuleResult.E_INVALIDARG;
            }

            // The target is emptied first so that no stale index entries or spectra stay behind.
            res = DeleteStdSpcTbl(ref stdSpcTbl);

            int cntMax = 0;
            cntMax = this.StdSpecDataForCompound.Count();
            for (int i = 0; i < cntMax; i++)
            {
                var spcData = this.StdSpecDataForCompound[i];
                int index = spcData.nCompNo - 1;

                // Entries whose compound number falls outside 1 to 1000 are skipped and get no
                // slot.
                if (0 <= index && index < STDSPCTBL_INDEXMAX)
                {
                    // Positions follow the order spectra are added. For example, the third spectrum
                    // added, for compound 7, sets index[6] = 3.
                    stdSpcTbl.StdSpecData.Add(spcData.StdSpcData.Clone());
                    stdSpcTbl.index[index] = (short)stdSpcTbl.StdSpecData.Count;
                }
            }

            // Returns the result of the delete step, which is S_OK for a non-null table.
            return res;
        }

        /// <summary>
        /// Delete standard spectrum table
        /// </summary>
        /// <param name="stdSpcTbl">Standard spectrum table</param>
        /// <returns>Result</returns>
        private IoModuleResult DeleteStdSpcTbl(ref UVStdSpectrumTable stdSpcTbl)
        {
            if (stdSpcTbl == null)
            {
                // E_INVALIDARG
                IoModuleLogger.Error("Invalid argument. [UVStdSpectrumTable] is null.");

                return IoModuleResult.E_INVALIDARG;
            }

            for (int i = 0; i < STDSPCTBL_INDEXMAX; i++)
            {
                int index = stdSpcTbl.index[i] - 1;
                if (0 <= index)
                {
                    // Clears the spectrum points before the references are dropped; shared
                    // spectrum objects are emptied as well.
                    stdSpcTbl.StdSpecData[index].SpecData.Clear();

                    stdSpcTbl.index[i] = 0;
                }
            }

            stdSpcTbl.StdSpecData.Clear();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Determine if standard spectrum exists for the specified compound
        /// </summary>
        /// <param name="nCompNo">Compound No.</param>
        /// <returns>True - exists, False - does not exist</returns>
        public bool IsExistStdSpc(short nCompNo)
        {
            bool bRet = false;

            // Validate the input arguments.
            if (nCompNo <= 0 || STDSPCTBL_INDEXMAX < nCompNo)
            {
                IoModuleLogger.Error($"Invalid argument: {nameof(nCompNo)} is out of range: {nCompNo}");

                return false;
            }

            // Check for null and empty
            int cntMax = this.StdSpecDataForCompound.Count();
            if (cntMax <= 0)
            {
                return false;
            }

            for (int i = 0; i < cntMax; i++)
            {
                if (this.StdSpecDataForCompound[i].nCompNo == nCompNo)
                {
                    bRet = true;

                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Get standard spectrum for the specified compound (internal)
        /// </summary>
        /// <param name="uvStdSpcData">Compound standard spectrum</param>
        /// <param name="nCompNo">Compound No.</param>
        /// <returns>Result</returns>
        public IoModuleResult GetStdSpc(out UVStdSpectrumData uvStdSpcData, short nCompNo)
        {
            IoModuleResult res = IoModuleResult.S_FALSE;

            // Default.
            uvStdSpcData = null;

            // Validate the input arguments.
            if (nCompNo <= 0 || STDSPCTBL_INDEXMAX < nCompNo)
            {
                // E_INVALIDARG
                IoModuleLogger.Error($"Invalid argument: {nameof(nCompNo)} is out of range: {nCompNo}");

                return IoModuleResult.E_INVALIDARG;
            }

            // Check for null and empty
            int cntMax = this.StdSpecDataForCompound.Count();
            if (cntMax <= 0)
            {
                return IoModuleResult.S_FALSE;
            }

            for (int i = 0; i < cntMax; i++)
            {
                if (this.StdSpecDataForCompound[i].nCompNo == nCompNo)
                {
                    // Returns a copy, so changes by the caller do not reach the table.
                    uvStdSpcData = this.StdSpecDataForCompound[i].StdSpcData.Clone();

                    res = IoModuleResult.S_OK;

                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Set standard spectrum for the specified compound. (internal)
        /// </summary>
        /// <param name="uvStdSpectrumData">Standard spectrum data</param>
        /// <param name="nCompNo">Compound No.</param>
        /// <param name="bInsRow">Position of insertion</param>
        /// <returns></returns>
        public IoModuleResult SetStdSpc(UVStdSpectrumData uvStdSpectrumData, short nCompNo, bool bInsRow)
        {
            // Default.
            IoModuleResult res = IoModuleResult.S_FALSE;

            // Validate the input arguments.
            if (nCompNo <= 0 || STDSPCTBL_INDEXMAX < nCompNo)
            {
                // E_INVALIDARG
                IoModuleLogger.Error($"Invalid argument: {nameof(nCompNo)} is out of range: {nCompNo}");

                return IoModuleResult.E_INVALIDARG;
            }

            int cntMax = this.StdSpecDataForCompound.Count();
            if (0 < cntMax)
            {
                // Inserting a row shifts every compound at or after nCompNo up by one, which frees
                // that number for the new spectrum.
                if (true == bInsRow)
                {
                    for (int i = 0; i < cntMax; i++)
                    {
                        // No. needed to change 
                        if (this.StdSpecDataForCompound[i].nCompNo >= nCompNo)
                        {
                            // The entry is a struct, so it has to be copied, changed and written
                            // back for the new number to stick.
                            var work = this.StdSpecDataForCompound[i].Clone();
                            // Change its number
                            work.nCompNo = (Int16)(work.nCompNo + 1);

                            // Replace 
                            this.StdSpecDataForCompound[i] = work;
                        }
                    }
                }
            }

            // No Standard spectrum assigned. Nothing to do. 
            if (null == uvStdSpectrumData)
            {
                return IoModuleResult.S_OK;
            }

            // Replacing
            bool bSetFlag = false;

            for (int i = 0; i < cntMax; i++)
            {
                if (this.StdSpecDataForCompound[i].nCompNo == nCompNo)
                {
                    var work = this.StdSpecDataForCompound[i].Clone();
                    // Stores the caller's object without copying it.
                    work.StdSpcData = uvStdSpectrumData;

                    // Replace 
                    this.StdSpecDataForCompound[i] = work;

                    bSetFlag = true;

                    res = IoModuleResult.S_OK;

                    break;
                }
            }

            // newly added 
            if (false == bSetFlag)
            {
                var work = new StdSpectrumData();
                work.nCompNo = nCompNo;
                work.StdSpcData = uvStdSpectrumData;

                this.StdSpecDataForCompound.Add(work);

                res = IoModuleResult.S_OK;
            }

            return res;
        }

        /// <summary>
        /// Delete standard spectrum for the specified compound. (internal)
        /// </summary>
        /// <param name="nCompNo">Compound No.</param>
        /// <param name="bDelRow">Row to be deleted</param>
        /// <returns></returns>
        public IoModuleResult DeleteStdSpc(short nCompNo, bool bDelRow)
        {
            // Default
            IoModuleResult res = IoModuleResult.S_OK;

            // Validate the input arguments.
            if (nCompNo <= 0 || STDSPCTBL_INDEXMAX < nCompNo)
            {
                // E_INVALIDARG
                IoModuleLogger.Error($"Invalid argument: {nameof(nCompNo)} is out of range: {nCompNo}");

                return IoModuleResult.E_INVALIDARG;
            }

            int cntMax = this.StdSpecDataForCompound.Count();
            if (cntMax <= 0)
            {
                return res;
            }

            for (int i = 0; i < cntMax; i++)
            {
                if (this.StdSpecDataForCompound[i].nCompNo == nCompNo)
                {
                    // Clears the points of the removed spectrum; any other holder of that object
                    // sees it emptied.
                    this.StdSpecDataForCompound[i].StdSpcData.SpecData.Clear();

                    this.StdSpecDataForCompound.RemoveAt(i);

                    break;
                }
            }

            // Change the compound number of data now. 
            if (true == bDelRow)
            {
                cntMax = this.StdSpecDataForCompound.Count();
                for (int i = 0; i < cntMax; i++)
                {
                    // No. needed to change
                    if (this.StdSpecDataForCompound[i].nCompNo > nCompNo)
                    {
                        var work = this.StdSpecDataForCompound[i];
                        // Change its number
                        work.nCompNo = (Int16)(work.nCompNo - 1);

                        // Replace 
                        this.StdSpecDataForCompound[i] = work;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Get the whole standard spectrum table
        /// </summary>
        /// <param name="pStdSpectrumTbl">[Out] the whole standard spectrum table</param>
        /// <returns>Result</returns>
        public IoModuleResult GetWholeStdSpc(out UVStdSpectrumTable pStdSpectrumTbl)
        {
            // Fills a copy, so the state of this table stays unchanged.
            var copyUvStdSpectrumTable = this.Clone();

            pStdSpectrumTbl = copyUvStdSpectrumTable;

            return this.CreateStdSpcTbl(ref pStdSpectrumTbl);
        }

        /// <summary>
        /// Set the whole standard spectrum table
        /// </summary>
        /// <param name="pStdSpectrumTbl">[In] the whole standard spectrum table</param>
        /// <returns>Result</returns>
        public IoModuleResult SetWholeStdSpc(UVStdSpectrumTable pStdSpectrumTbl)
        {
            if (null == pStdSpectrumTbl)
            {
                // E_INVALIDARG
                IoModuleLogger.Error("Invalid argument. [UVStdSpectrumTable] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            return this.CreateStdSpcData(pStdSpectrumTbl);
        }

        [Serializable]
        internal struct StdSpectrumData
        {
            public short nCompNo;    // compound No.
            public UVStdSpectrumData StdSpcData;   // standard spectrum data

            /// <summary>
            /// Returns true when the entries differ, not when they are equal.
            /// </summary>
            public bool Compare(StdSpectrumData trgParam)
            {
                if (this.nCompNo != trgParam.nCompNo) return true;

                if (this.StdSpcData.Compare(trgParam.StdSpcData)) return true;

                return false;
            }

            /// <summary>
            /// Copy.
            /// </summary>
            /// <returns></returns>
            public StdSpectrumData Clone()
            {
                return Tool.DeepCopy(this);
            }
        }
    }
}
