/*
 * Edits and queries the PDA spectrum table held by `_pdaSpectrumTableSerializer`: each row's
 * similarity, lambda info, display flag, processing list and the reference row. Public IDs are
 * 1-based row numbers, so `id - 1` is the list index. `AddSpecProcID` is the exception: its ID
 * counts only displayed rows, and `ConvertToRealSpecID` maps it to a table index. Most setters
 * clone the table, change the copy and assign a clone back through the serializer's property
 * instead of editing the held table. The bulk routines `CalcLambdaAllIDs` and
 * `CalcSimilarityAllIDs` load each spectrum through `PDASpectrumMng` and store their per-row
 * results through `SetLambdaInfoToPDASpecTable` and `SetSimilarity`.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject : LssStgObject
    {
        /// <summary>
        /// Stores a similarity for the 1-based row `id`. With 3 rows, `id` 3 updates index 2, while
        /// `id` 4 or 0 returns `E_INVALIDARG`.
        /// </summary>
        internal IoModuleResult SetSimilarity(int id, double similarity)
        {
            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (_pdaSpectrumTableSerializer.PDASpecTable.Table.Count < id || id <= 0)
            {
                IoModuleLogger.Error("[Invalid state]:ID is out of ranges.");
                return IoModuleResult.E_INVALIDARG;
            }

            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();
            table.Table[id - 1].Similarity = similarity;
            _pdaSpectrumTableSerializer.PDASpecTable = table.Clone();

            return IoModuleResult.S_OK;
        }

        internal IoModuleResult SetLambdaInfoToPDASpecTable(int id, PDALamdaInfo lamdaInfo)
        {
            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }

            if (_pdaSpectrumTableSerializer.PDASpecTable.Table.Count < id || id <= 0)
            {
                IoModuleLogger.Error("[Invalid state]:ID is out of ranges.");
                return IoModuleResult.E_INVALIDARG;
            }

            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();
            table.Table[id - 1].PdaLamdaInfo = lamdaInfo;
            _pdaSpectrumTableSerializer.PDASpecTable = table.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Fills lambda info for every row, in order. The loop stops at the first failing load,
        /// read or store. Both a missing table and a failure are logged but still returned as
        /// `S_OK`.
        /// </summary>
        internal IoModuleResult CalcLambdaAllIDs()
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("Failed to calculate Lambda max/min.");
                return IoModuleResult.S_OK;
            }

            // The count is taken from this reference. Each `SetLambdaInfoToPDASpecTable` call
            // replaces the serializer's table with a clone, but the row count stays the same, so
            // the bound still holds.
            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;
            if (table.Table.Count > 0)
            {
                PDASpectrumMng mng = new PDASpectrumMng(_fileObj);

                // Calc every spctrum.
                for (int i = 0; Tool.Succeeded(ret) && i < table.Table.Count; ++i)
                {
                    ret = mng.LoadSpectrumbySpcTblID((i + 1));
                    PDALamdaInfo lamdaInfo = new PDALamdaInfo();
                    if (Tool.Succeeded(ret))
                    {
                        ret = mng.GetLambdaInfo(out lamdaInfo);

                    }

                    if (Tool.Succeeded(ret))
                    {
                        ret = SetLambdaInfoToPDASpecTable((i + 1), lamdaInfo);
                    }
                }
            }
            
            if (!Tool.Succeeded(ret))
            {
                IoModuleLogger.Error("Failed to calculate Lambda max/min.");
                return IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// Adds processing step `wProcID` to a displayed row's process list. If smoothing (16) or
        /// baseline correction (2) is already in the list, it returns `S_OK` and changes nothing.
        /// </summary>
        public IoModuleResult AddSpecProcID(long nID, UInt16 wProcID)
        {

            IoModuleResult ret = IoModuleResult.S_OK;
            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }


            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();

            // This range check compares nID with the number of displayed rows, so every nID that
            // passes here has a matching displayed row.
            if (nID - 1 < 0 || nID - 1 >= table.Table.Count(r => r.DispMode == 1))
            {
                return IoModuleResult.E_INVALIDARG;
            }


            // Turns the displayed-row number into a real table index. `Convert.ToInt32` throws
            // `OverflowException` for a value outside the int range.
            int realSpecID = Convert.ToInt32(ConvertToRealSpecID(nID));

            List<PDAProcessData> pProcssList = table.Table[realSpecID].PdaProcessInfo.ProcessList;

            bool bFoundSmoothInPDAProcessList = false;
            bool bFoundBaseLineCorInPDAProcessList = false;

            PDAProcessData processPara;
            int multiCRTableID = table.Table[realSpecID].MultiCRTableID;


            for (int i = 0; i < pProcssList.Count; i++)
            {
                if (pProcssList[i].ProcId == 16)//SPECPROCESSID_SMOOTH)
                { bFoundSmoothInPDAProcessList = true; }


                if (pProcssList[i].ProcId == 2)//SPECPROCESSID_BASELINECOR)
                { bFoundBaseLineCorInPDAProcessList = true; }
            }


            if (bFoundSmoothInPDAProcessList == true && wProcID == 16)//SPECPROCESSID_SMOOTH)
            { return ret; }

            if (bFoundBaseLineCorInPDAProcessList == true && wProcID == 2)//SPECPROCESSID_BASELINECOR)
            { return ret; }

            processPara = new PDAProcessData();
            processPara.ProcId = wProcID;

            
            // Smoothing goes to the front of a non-empty list, so a list `[2]` becomes `[16, 2]`.
            // Every other step, and smoothing on an empty list, is appended.
            if ((wProcID == 16) && pProcssList.Count() >= 1)//SPECPROCESSID_SMOOTH
            {
                pProcssList.Insert(0, processPara);
            }
            else
            {
                pProcssList.Add(processPara);
            }

            table.Table[realSpecID].PdaProcessInfo.ProcessList = pProcssList;
            _pdaSpectrumTableSerializer.PDASpecTable = table.Clone();

            return ret;
        }

        /// <summary>
        /// Returns the 0-based table index of the `lID`-th row whose `DispMode` is 1. With
        /// `DispMode` values `[1, 0, 1]`, `lID` 2 gives index 2. On failure it also returns 0,
        /// which cannot be told apart from the first row.
        /// </summary>
        private long ConvertToRealSpecID(long lID)
        {
            const long Offset = 1;

            if (lID < Offset)
            {
                IoModuleLogger.Error("[Invalid state]:ID is out of ranges.");
                return 0;
            }
            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;
            long ID = Offset;
            int i;
            for (i = 0; i < table.Table.Count(); ++i)
            {
                if (table.Table[i].DispMode == 1)
                {
                    if (ID == lID)
                    {
                        return (i);
                    }

                    ++ID;
                }
            }
            IoModuleLogger.Error("Failed to convert to real SpecID.");
            return 0;
        }

        /// <summary>
        /// Computes the similarity of every row, hidden rows included, against the reference
        /// spectrum and stores each value in the table. An `nReffID` of -1 means use the stored
        /// reference row. If the reference resolves to 0 or less, it returns `S_OK` with
        /// `fSimilarity` still null. An empty table returns `S_FALSE`.
        /// </summary>
        internal IoModuleResult CalcSimilarityAllIDs(long nReffID, out List<float> fSimilarity)
        {
            fSimilarity = null;

            IoModuleResult ret = IoModuleResult.S_FALSE;
            UVSpectrumData reffSpecData = new UVSpectrumData();
            UVSpectrumData compSpecData = new UVSpectrumData();

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDASpectrumTable is null.");
                return IoModuleResult.E_FAIL;
            }
            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;

            if (PDASpectrumParam == null)
            {
                IoModuleLogger.Error("[Fail]:PDASpectrumParam is null.");
                return IoModuleResult.E_FAIL;
            }

            if (PDANoiseSpectrumParam == null)
            {
                IoModuleLogger.Error("[Fail]:PDANoiseSpectrumParam is null.");
                return IoModuleResult.E_FAIL;
            }

            int refId = Convert.ToInt32(nReffID);
            if (refId == -1)
            {
                refId = table.ReferenceSpectrumRowNo;
            }
            if (refId <= 0)
            {
                return IoModuleResult.S_OK;
            }

            if (table.Table.Count > 0)
            {
                PDASpectrumMng mng = new PDASpectrumMng(_fileObj);
                ret = LoadUvSpectrumData(refId, ref mng);
                if (Tool.Succeeded(ret))
                {
                    ret = mng.GetData(out reffSpecData);
                }

                #region Calc similarity for all spectra
                // Calc CC for all spectra,included display-off spectra
                if (Tool.Succeeded(ret))
                {
                    int spectraCount = table.Table.Count;
                    // Every slot starts at 0. If a comparison fails, that row keeps 0, and the
                    // loop goes on only if the following `SetSimilarity` succeeds.
                    fSimilarity = Enumerable.Repeat(0.0f, spectraCount).ToList();        //init a list with 0.0f(equal to 0.0)
                    for (int i = 0; Tool.Succeeded(ret) && i < spectraCount; i++)
                    {
                        if (refId == (i + 1)) //The reference spectrum
                        {
                            // The reference row is not compared with itself; it gets exactly 1.
                            fSimilarity[i] = 1.0f;
                        }
                        else
                        {
                            ret = LoadUvSpectrumData((i + 1), ref mng);
                            if (Tool.Succeeded(ret))
                            {
                                ret = mng.GetData(out compSpecData);
                            }
                            if (Tool.Succeeded(ret))
                            {
                                ret = CalcUVSim.CalcUVSimilarity(reffSpecData, compSpecData, null, PDASpectrumParam.StartSimilarityWavelength,
                                    PDASpectrumParam.EndSimilarityWavelength, PDASpectrumParam.CalcMatchfactor, out double calcResult);
                                if (Tool.Succeeded(ret))
                                {
                                    fSimilarity[i] = (float)calcResult;
                                }
                            }
                        }
                        // This result replaces the one from the comparison. The loop therefore
                        // ends only when a store fails, not when one spectrum fails to load or
                        // compare.
                        ret = SetSimilarity((i + 1), fSimilarity[i]);
                    }
                }

                #endregion

                mng = null;
                reffSpecData = null;
                if (compSpecData != null)
                {
                    compSpecData = null;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the reference row to `nID`, which must be between 1 and the row count, hidden rows
        /// included.
        /// </summary>
        internal IoModuleResult SetReferenceSpectrumNo(long nID)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }

            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();

            if (nID - 1 < 0 || nID - 1 >= table.Table.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }


            if (nID > 0)
            {
                table.ReferenceSpectrumRowNo = Convert.ToInt32(nID);
            }

            _pdaSpectrumTableSerializer.PDASpecTable = table.Clone();
            return ret;
        }

        internal IoModuleResult GetReferenceSpectrumNo(out long nNumber)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            nNumber = 0;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }
            nNumber = _pdaSpectrumTableSerializer.PDASpecTable.ReferenceSpectrumRowNo;

            return ret;
        }

        /// <summary>
        /// Reads the display flag of the 1-based row `nID`. Any nonzero `DispMode` converts to
        /// true.
        /// </summary>
        public IoModuleResult GetCheckShowFlag(long nID, out bool bShow)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            bShow = false;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }

            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;

            if (nID - 1 < 0 || nID - 1 >= table.Table.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }


            bShow = Convert.ToBoolean(table.Table[(int)(nID - 1)].DispMode);


            return ret;
        }

        /// <summary>
        /// Writes `DispMode` as 1 for shown or 0 for hidden. The edited clone itself becomes the
        /// serializer's table, not a second clone.
        /// </summary>
        public IoModuleResult SetCheckShowFlag(long nID, bool bShow)
        {

            IoModuleResult ret = IoModuleResult.S_OK;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }


            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();

            if (nID - 1 < 0 || nID - 1 >= table.Table.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            table.Table[(int)(nID - 1)].DispMode = Convert.ToInt16(bShow);
            _pdaSpectrumTableSerializer.PDASpecTable = table;

            return ret;
        }

        /// <summary>
        /// Appends a row to the table the serializer holds, without cloning it, and returns its
        /// 1-based ID. With 5 rows, the new row is ID 6. It then computes the similarity of the new
        /// row against the current reference row.
        /// </summary>
        public IoModuleResult AddToSpecTable(PDASpectrumTableData pSpecList, out long pActualID)
        {

            pActualID = 0;
            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;

            if (table == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }

            // At most 64 rows may be displayed. Past that, the new row is stored hidden, and this
            // changes the `DispMode` of the caller's object.
            if ((pSpecList.DispMode == 1) && (64 <= table.GetDisplaySpectrumCount()))
            {
                pSpecList.DispMode = 0;
            }


            table.Table.Add(pSpecList);
            pActualID = table.Table.Count();

            float dSimilaritry;
            return CalcSimilarity(table.ReferenceSpectrumRowNo, (int)pActualID, out dSimilaritry);
        }

        public IoModuleResult GetSpecProcess(long nID, out PDAProcessList pProcList)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            pProcList = null;
            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }
            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;

            if (nID - 1 < 0 || nID - 1 >= table.Table.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Returns a clone, so the caller's edits do not reach the table until they are passed
            // to `SetSpecProcess`.
            pProcList = table.Table[(int)(nID - 1)].PdaProcessInfo.Clone();

            return ret;
        }

        public IoModuleResult SetSpecProcess(long nID, PDAProcessList pProcList)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }

            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();

            if (nID - 1 < 0 || nID - 1 >= table.Table.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Stores a clone of the caller's list, so later changes to `pProcList` do not reach
            // the table.
            table.Table[(int)(nID - 1)].PdaProcessInfo = pProcList.Clone();
            _pdaSpectrumTableSerializer.PDASpecTable = table;

            return ret;
        }

        internal IoModuleResult GetLambdaInfoFromPDASpecTable(int id, out PDALamdaInfo lamdaInfo)
        {
            lamdaInfo = null;
            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }

            PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable;
            if (id - 1 < 0 || id - 1 >= table.Table.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Returns a clone, so the caller cannot change the stored lambda info through it.
            lamdaInfo = table.Table[id - 1].PdaLamdaInfo.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Appends `pSpecList` only when `CheckSameRetentionTimebySpecList` returns true; otherwise
        /// it returns `S_FALSE` with the ID that check produced. `nID` must point past the last
        /// row. With 5 rows, `nID` 6 or more appends and yields ID 6, `nID` 3 returns
        /// `E_UNEXPECTED`, and `nID` 0 returns `E_INVALIDARG`.
        /// </summary>
        internal IoModuleResult SetSpecTable(int nID, PDASpectrumTableData pSpecList, out int pActualID)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            pActualID = 0;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("[Fail]:PDASpectrumTable is null.");
                return IoModuleResult.E_FAIL;
            }

            if (CheckSameRetentionTimebySpecList(pSpecList, out pActualID))
            {
                PDASpectrumTable table = _pdaSpectrumTableSerializer.PDASpecTable.Clone();
                if (nID - 1 < 0)
                {
                    ret = IoModuleResult.E_INVALIDARG;
                }
                else if (nID - 1 >= table.Table.Count())
                {
                    // The same 64-displayed-row limit as `AddToSpecTable` applies here: an extra
                    // displayed row is stored hidden.
                    if ((pSpecList.DispMode == 1) && (64 <= table.GetDisplaySpectrumCount()))
                    {
                        pSpecList.DispMode = 0;
                    }

                    table.Table.Add(pSpecList);
                    pActualID = table.Table.Count();
                    _pdaSpectrumTableSerializer.PDASpecTable = table;
                }
                else
                {
                    ret = IoModuleResult.E_UNEXPECTED;
                }
            }
            else
            {
                ret = IoModuleResult.S_FALSE;
            }

            return ret;
        }

        /// <summary>
        /// Counts every row, hidden ones included, which is also the highest valid 1-based row ID.
        /// </summary>
        internal IoModuleResult GetSpecTableNumber(out int nNumber)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            nNumber = 0;

            if (_pdaSpectrumTableSerializer.PDASpecTable == null)
            {
                IoModuleLogger.Error("PDA spectrum table load failed.");
                return IoModuleResult.E_FAIL;
            }
            nNumber = _pdaSpectrumTableSerializer.PDASpecTable.Table.Count();

            return ret;
        }
    }
}
