using System;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject : LssStgObject
    {
        public partial class Channel : StreamWrapper.IStreamNameResolver
        {
            #region FindTargetPeak_function

            /// <summary>
            /// Search for a peak that IDNo equals 1
            /// </summary>
            /// <param name="rt">range time</param>
            /// <param name="quant">LC Quantitation param</param>
            /// <param name="sampleInfo">sample Information</param>
            /// <param name="lssPeakData">LSSPeakData</param>
            public IoModuleResult FindPeak(int rt, QuantitationParam quant, SampleInfoObject sampleInfo, out LSSPeakData lssPeakData)
            {
                // A null quant falls back to the detector's quantitation parameter, and a null
                // sampleInfo to an empty SampleInfoObject, so callers may pass null for defaults.
                if (quant == null)
                    quant = Detector.QuantitationParam;
                if (sampleInfo == null)
                    sampleInfo = new SampleInfoObject();

                lssPeakData = null;
                // S_FALSE, not an error, when neither the caller nor the detector supplies a
                // quantitation parameter; lssPeakData stays null.
                if (quant == null)
                    return IoModuleResult.S_FALSE;

                var retVal = IoModuleResult.E_FAIL;

                // Set the criteria table in peak information to the Peak table
                LSSPeakTable lssNewPeakTable;
                // Works on a filtered copy of the channel's peak table, so identification never
                // changes the stored table.
                retVal = PrepareFindTargetPeakTable(out lssNewPeakTable);
                if (!Tool.Succeeded(retVal))
                    return retVal;

                var lssPeakTableList = new System.Collections.Generic.List<LSSPeakTable>();
                lssPeakTableList.Add(lssNewPeakTable);



                LSSCompoundTable newCompoundTable;
                // A one-row compound table with ID No 1 at rt, so any peak that identification
                // matches to this row comes back with id_no 1.
                retVal = PrepareFindTargetCompoundTable(rt, quant, out newCompoundTable);

                System.Collections.Generic.List<LSSPeakTable> calcLSSPeakTableList = null;
                // When the compound table cannot be built, identification is skipped and
                // the failure code is returned before the loop below.
                if (Tool.Succeeded(retVal))
                {
                    retVal = LSSDataProcObject.Calc_PeakIdentification(sampleInfo, quant, lssPeakTableList, newCompoundTable, null, null, null, ref calcLSSPeakTableList);

                    // S_FALSE if there is nothing in the result table.
                    if (Tool.Succeeded(retVal))
                    {
                        // An empty result table gives S_FALSE with lssPeakData left null.
                        if (calcLSSPeakTableList[0].Table.Count < 1)
                            return IoModuleResult.S_FALSE;
                    }
                        
                }


                if (!Tool.Succeeded(retVal))
                    return retVal;

                // See if there is a peak that meets the condition that the ID No of the result table equals 1
                retVal = IoModuleResult.S_FALSE;
                // Only the first peak with id_no 1 is returned; the result code is S_FALSE if none
                // matches, and S_OK otherwise.
                for (int i = 0; i < calcLSSPeakTableList[0].Table.Count; i++)
                {
                    var data = calcLSSPeakTableList[0].Table[i];
                    if (data.id_no == 1)
                    {
                        lssPeakData = new LSSPeakData();
                        // The clone replaces the instance from the line above, so the caller gets
                        // a copy that is separate from the result table.
                        lssPeakData = data.Clone();
                        retVal = IoModuleResult.S_OK;
                        break;
                    }
                }

                return retVal;
            }


            /// <summary>
            /// Set the criteria table in peak information to the Peak table
            /// </summary>
            private IoModuleResult PrepareFindTargetPeakTable(out LSSPeakTable lssNewPeakTable)
            {
                lssNewPeakTable = new LSSPeakTable();
                // The delay time is carried over so retention times in the copy keep the same
                // offset as the source table.
                lssNewPeakTable.DelayTime = LSSPeakTable.DelayTime;
                lssNewPeakTable.Table = new System.Collections.Generic.List<LSSPeakData>();
                for (int i = 0; i < LSSPeakTable.Table.Count; i++)
                {
                    // Peaks whose flag has bit 0x01000000 set are left out of the copy; every
                    // other peak is cloned in its original order.
                    if (0x01000000 == (LSSPeakTable.Table[i].flag & 0x01000000))
                        continue;

                    lssNewPeakTable.Table.Add(LSSPeakTable.Table[i].Clone());
                }

                return IoModuleResult.S_OK;
            }



            /// <summary>
            /// Create a compound table
            /// </summary>
            /// <param name="rt">target range time</param>
            /// <param name="quant">LC quantitation parames</param>
            /// <param name="newCompoundTable">new compoud table</param>
            private IoModuleResult PrepareFindTargetCompoundTable(int rt, QuantitationParam quant, out LSSCompoundTable newCompoundTable)
            {

                LSSCompoundTable comppoundTable = new LSSCompoundTable();
                // The code page is set to zero, and the row's settings come from quant before
                // id_no and rt are overwritten.
                comppoundTable.CodePage = 0;
                comppoundTable.Rows.Add(new LSSCompoundTable.Row());
                comppoundTable.Rows[0].ReplaceDefaultSettingWith(quant);
                comppoundTable.Rows[0].id_no = 1;
                comppoundTable.Rows[0].rt = rt;

                // The clone is returned, so the local table is not shared with the caller.
                newCompoundTable = comppoundTable.Clone();

                return IoModuleResult.S_OK;
            }



            /// <summary>
            /// Set the peak table of PDA from the result of peak identification
            /// </summary>
            /// <param name="lssPeakTable">LSSPeakTable</param>
            internal IoModuleResult SetPDAPeakTableFromLSSPeakTable(LSSPeakTable lssPeakTable)
            {
                // A null table is rejected before PDAPeakTable is replaced, so the existing PDA
                // table survives a bad call.
                if (null == lssPeakTable)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_INVALIDARG;
                }

                // PDAPeakTable is rebuilt each time with one entry per source peak at the same
                // index, and each peak is cloned.
                PDAPeakTable = new PDAPeakTable();
                for (int i = 0; i < lssPeakTable.Table.Count; i++)
                {
                    PDAPeakTable.Table.Add(new PDAPeakTableData());
                    
                    PDAPeakTable.Table[i].peak_data = lssPeakTable.Table[i].Clone();
                }

                return IoModuleResult.S_OK;
            }

            #endregion




            #region SliceDataTable

            /// <summary>
            /// Get or set slice date table
            /// </summary>
            public LSSSliceDataTable SliceDataTable
            {
                get
                {
                    LSSSliceDataTable ret = null;
                    if (_sliceDataTableSerializer != null)
                    {
                        // The getter loads the stream first and returns null when no serializer
                        // was set up.
                        _sliceDataTableSerializer.Load(true);
                        ret = _sliceDataTableSerializer.SliceDataTable;
                    }

                    return ret;
                }

                set
                {
                    // With no serializer, the assignment is silently ignored.
                    if (_sliceDataTableSerializer != null)
                    {
                        _sliceDataTableSerializer.Load(true);
                        _sliceDataTableSerializer.SliceDataTable = value;
                        // Marks the stream dirty so the new table is written on the next save.
                        _sliceDataTableSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeSliceDataTableSerializer()
            {
                // Must be registered so the slice stream takes part in loading and saving with the
                // other serializers.
                _sliceDataTableSerializer = new SliceDataTableSerializer(this, STMN_LSS_SLICEDATA);

                RegisterStreamSerializer(_sliceDataTableSerializer);
            }

            #endregion
        }
    }
}
