/*
 * Manages the PDA spectrum table, whose rows are addressed by 1-based IDs mapping to Table[id -
 * 1]. AddPDASpecTable turns peaks into automatic rows and skips any peak whose retention time
 * rounds to the same minute as a row of the same multi-chromatogram table. It keeps at most 64
 * rows displayed and scores each new row against the reference row through CalcSimilarity, which
 * loads both spectra via LoadUvSpectrumData. Getters hand out clones, and SetWholeSpectrumTable
 * stores a clone after hiding rows beyond the 64 limit.
 */
using System;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// Check in whether RetentionTime is same or not.
        /// </summary>
        /// <param name="specList">Input : PDASpectrumTableData</param>
        /// <param name="actualID">Output : ActualID</param>
        /// <returns>true or false</returns>
        private bool CheckSameRetentionTimebySpecList(
            PDASpectrumTableData specList,
            out int actualID)
        {
            double rt = 0.0;
            double rtWork = 0.0;
            actualID = 0;
            // Returns false both when the table is missing and when a match is found, so false
            // alone does not mean a duplicate; actualID is non-zero only for a match.
            if (this._pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                // The pdaSpecTableList is null.
                IoModuleLogger.Error("[Fail]:" + "PDASpectrumTable is null.");
                return false;
            }
            // Dividing the retention time by 60000 gives minutes. With checkDigit 0, the
            // half-adjust rounds to whole minutes with a 0.5001 offset: 150000 gives 2.5 and then
            // 3, while 149000 gives about 2.483 and then 2. Times in the same rounded minute
            // therefore compare equal.
            rt = (double)(specList.RetentionTime / 60000.0);
            // half adjust
            int checkDigit = 0;
            rt = (int)(rt * Math.Pow(10, checkDigit)
                + (rt < 0 ? -0.5001 : 0.5001)) / Math.Pow(10, checkDigit);
            var roundRT = Math.Round(rt, 4);

            var tableData = this._pdaSpectrumTableSerializer.PDASpecTable.Table;
            for (int i = 0; i < tableData.Count; i++)
            {
                // Rows with Type 0x08 or 0x10, and rows of other multi-chromatogram tables, are
                // not compared.
                if ((tableData[i].Type != 0x08)
                    && (tableData[i].Type != 0x10)
                    && (tableData[i].MultiCRTableID == specList.MultiCRTableID))
                {
                    rtWork = (double)(tableData[i].RetentionTime / 60000.0);
                    // half adjust
                    rtWork = (int)(rtWork * Math.Pow(10, checkDigit)
                        + (rtWork < 0 ? -0.5001 : 0.5001)) / Math.Pow(10, checkDigit);
                    var roundRTWork = Math.Round(rtWork, 4);

                    if (Tool.CompareDouble(roundRT, roundRTWork, 4) == 0)
                    {
                        // actualID is the 1-based row number of the first match.
                        actualID = i + 1;
                        return false;
                    }
                }
            }

            // True means no row of the same table shares the rounded minute.
            return true;
        }
        
        /// <summary>
        /// Get whole spectrum table
        /// </summary>
        /// <param name="pdaSpectrumTable">Output : PDASpectrumTable</param>
        internal IoModuleResult GetWholeSpectrumTable(out PDASpectrumTable pdaSpectrumTable)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            pdaSpectrumTable = null;

            if (this._pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("[Fail]:" + "PDASpectrumTable is null.");
                return IoModuleResult.E_FAIL;
            }
            
            // The clone keeps caller edits away from the serialized table.
            pdaSpectrumTable = this._pdaSpectrumTableSerializer.PDASpecTable.Clone();

            return ret;
        }

        /// <summary>
        /// Add spectrum table
        /// </summary>
        /// <param name="id">MultichromatogramTable ID</param>
        /// <param name="peakTable">PeakTable</param>
        internal IoModuleResult AddPDASpecTable(Int16 id, PDAPeakTable peakTable)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            if (peakTable == null)
            {
                // peakTable is null.
                IoModuleLogger.Error("[Fail]:" + "PDAPeakTableData is null.");
                return IoModuleResult.E_INVALIDARG;
            }
            if (this._pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                // The pdaSpecTableList is null.
                IoModuleLogger.Error("[Fail]:" + "PDASpectrumTable is null.");
                return IoModuleResult.E_FAIL;
            }
            PDASpectrumTableData specList;
            float simValue;
            // The display count is read once before the loop and incremented for each displayed row
            // added, so the 64-row limit also covers the peaks added in this call.
            int iOldCount = this._pdaSpectrumTableSerializer.PDASpecTable.GetDisplaySpectrumCount();
            // After each append, oldTableSize + addCount is the 1-based ID of the row just added.
            int oldTableSize = this._pdaSpectrumTableSerializer.PDASpecTable.Table.Count;

            int i = 0;
            int addCount = 0;
            // Update spectrum tables
            for (i = 0; i < peakTable.Table.Count; i++)
            {
                specList = new PDASpectrumTableData();

                specList.Type = (int)SPECTABLE_TYPE.SP_AUTO;
                specList.DispMode = (int)SPECTABLE_DISP_MODE.SP_DISP;

                // Each peak becomes an automatic, displayed row with ratio 1 in table id; DispMode
                // may be changed below.
                specList.RetentionTime = peakTable.Table[i].peak_data.rt;
                // default ratio value
                specList.Ratio = 1;

                specList.MultiCRTableID = id;
                int dummyID;
                // Rows are appended as the loop runs, so a later peak in this call that rounds to
                // the same minute as an earlier one is also skipped.
                if (CheckSameRetentionTimebySpecList(specList, out dummyID))
                {
                    if ((iOldCount + 1) <= 64)
                    {
                        specList.DispMode = (int)SPECTABLE_DISP_MODE.SP_DISP;
                        iOldCount++;
                    }
                    else
                    {
                        specList.DispMode = (int)SPECTABLE_DISP_MODE.SP_HIDE;
                    }
                    this._pdaSpectrumTableSerializer.PDASpecTable.Table.Add(specList);
                    addCount++;
                    // ret keeps the result of the last similarity calculation, and that is what
                    // the method returns; with no rows added it stays S_OK.
                    ret = CalcSimilarity(this._pdaSpectrumTableSerializer.PDASpecTable.ReferenceSpectrumRowNo,
                        oldTableSize + addCount, out simValue);
                }
            }

            // Runs once after the loop, whether or not any rows were added.
            CalcLambdaAllIDs();

            return ret;
        }

        /// <summary>
        /// Calc spectrum table similarity value.
        /// </summary>
        /// <param name="reffId">ReffrenceTable No.0: RefTable No, -1: Use current RefTableNo</param>
        /// <param name="id">From 1 to</param>
        /// <param name="similarity">Output : Calc similarity</param>
        internal IoModuleResult CalcSimilarity(int reffId, int id, out float similarity)
        {
            // similarity starts at 1.0 and stays there on every path that returns before a
            // calculation.
            similarity = 1.0f;
            var retIoModuleResult = IoModuleResult.S_FALSE;
            UVSpectrumData reffSpectrum = new UVSpectrumData();
            UVSpectrumData spectrum = new UVSpectrumData();
            
            if (this._pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("[Fail]:" + "PDASpectrumTable is null.");
                return IoModuleResult.E_FAIL;
            }
            var pPropPdaSpecTable = this._pdaSpectrumTableSerializer.PDASpecTable;
            if (this.PDASpectrumParam == null)
            {
                IoModuleLogger.Error("[Fail]:" + "PDASpectrumParam is null.");
                return IoModuleResult.E_FAIL;
            }
            if (this.PDANoiseSpectrumParam == null)
            {
                IoModuleLogger.Error("[Fail]:" + "PDANoiseSpectrumParam is null.");
                return IoModuleResult.E_FAIL;
            }
            var reffRow = reffId;
            // -1 selects the table's current reference row. A row number of 0 or less means there
            // is no reference, and the method returns S_OK without calculating.
            if (reffRow == -1)
            {
                reffRow = pPropPdaSpecTable.ReferenceSpectrumRowNo;
            }
            if (reffRow <= 0)
            {
                return IoModuleResult.S_OK;
            }
            // With an empty table the method returns S_FALSE.
            if (pPropPdaSpecTable.Table.Count > 0)
            {
                var specMng = new PDASpectrumMng(this._fileObj);
                // One PDASpectrumMng loads the reference spectrum and then the target row's
                // spectrum; a failed reference load skips the calculation and returns that
                // failure.
                retIoModuleResult = LoadUvSpectrumData(reffRow, ref specMng);
                if (retIoModuleResult.Succeeded())
                {
                    retIoModuleResult = specMng.GetData(out reffSpectrum);
                }
                if (retIoModuleResult.Succeeded() == true)
                {
                    retIoModuleResult = LoadUvSpectrumData(id, ref specMng);
                    if (retIoModuleResult.Succeeded())
                    {
                        retIoModuleResult = specMng.GetData(out spectrum);
                    }
                    
                    double simVal;
                    // Similarity is computed over the wavelength window and match-factor setting
                    // from PDASpectrumParam. On success it is stored for row id through
                    // SetSimilarity, whose result is returned.
                    retIoModuleResult = CalcUVSim.CalcUVSimilarity(
                        reffSpectrum, spectrum, null,
                        this.PDASpectrumParam.StartSimilarityWavelength,
                        this.PDASpectrumParam.EndSimilarityWavelength,
                        this.PDASpectrumParam.CalcMatchfactor,
                        out simVal);
                    if (retIoModuleResult.Succeeded() == true)
                    {
                        similarity = (float)simVal;
                        retIoModuleResult = SetSimilarity(id, similarity);
                    }
                }
            }
            return retIoModuleResult;
        }

        /// <summary>
        /// Load uv spectrum data.
        /// </summary>
        /// <param name="id">Input : Spectrum No.</param>
        /// <param name="spectrumMng">Input / Output : spectrum Management</param>
        /// <returns>Err Code</returns>
        internal IoModuleResult LoadUvSpectrumData(int id, ref PDASpectrumMng spectrumMng)
        {
            if (spectrumMng == null)
            {
                // The argument spectrumMng is null.
                IoModuleLogger.Error("[Invalid state]:" + "PDASpectrumMng is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            // id is 1-based: with 5 rows, 1 to 5 pass, while 0 and 6 return E_INVALIDARG.
            if (id - 1 < 0 || id - 1 >= this._pdaSpectrumTableSerializer.PDASpecTable.Table.Count)
            {
                // The argument id is out of range.
                IoModuleLogger.Error("[Invalid state]:" + "ID is out of ranges.");
                return IoModuleResult.E_INVALIDARG;
            }

            return spectrumMng.LoadSpectrumbySpcTblID(id);
        }

        /// <summary>
        /// Get spectrum table data
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="spectrumData">Output : PDASpectrumTableData</param>
        internal IoModuleResult GetSpectrumTable(int id, out PDASpectrumTableData spectrumData)
        {
            var moduleRet = IoModuleResult.S_OK;
            spectrumData = null;

            if (this._pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("[Invalid state]:" + "PDASpectrumTableObj is null.");
                return IoModuleResult.E_FAIL;
            }

            // Uses the same 1-based range as LoadUvSpectrumData, and the row is returned as a
            // clone.
            if (this._pdaSpectrumTableSerializer.PDASpecTable.Table.Count < id || id <= 0)
            {
                IoModuleLogger.Error("[Invalid state]:" + "ID is out of ranges.");
                return IoModuleResult.E_INVALIDARG;
            }

            spectrumData = this._pdaSpectrumTableSerializer.PDASpecTable.Table[id - 1].Clone();

            return moduleRet;
        }

        /// <summary>
        /// Set spectrum table.
        /// </summary>
        /// <param name="spectrumTable">PDASpectrumTable</param>
        internal IoModuleResult SetWholeSpectrumTable(PDASpectrumTable spectrumTable)
        {
            if (spectrumTable == null)
            {
                IoModuleLogger.Error("[" + "PDASpectrumTable is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            // Excess displayed rows are hidden from the end backwards: with 70 displayed, the last
            // 6 displayed rows become SP_HIDE. This edits the caller's table before a clone of it
            // is stored.
            if (spectrumTable.GetDisplaySpectrumCount() > 64)
            {
                var needToChangeDispCount = spectrumTable.GetDisplaySpectrumCount()
                                            - 64;
                for (var idx = (spectrumTable.Table.Count - 1); idx > -1; idx--)
                {
                    if (spectrumTable.Table[idx].DispMode == (int)SPECTABLE_DISP_MODE.SP_DISP)
                    {
                        spectrumTable.Table[idx].DispMode = (int)SPECTABLE_DISP_MODE.SP_HIDE;
                        needToChangeDispCount--;
                        if (needToChangeDispCount == 0)
                        {
                            break;
                        }
                    }
                }
            }
            this._pdaSpectrumTableSerializer.PDASpecTable = spectrumTable.Clone();

            return IoModuleResult.S_OK;
        }
    }
}
