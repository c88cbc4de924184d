/*
 * Exposes a detector's PDA deconvolution table and answers per-channel questions about it. The
 * table is read and written through a stream serializer reached with GetDetectorProc(). Each
 * property access calls Load(false) before touching the cached table. The setter and
 * SetPDADeconvolutionParamToDataFile raise IsModified only when Compare returns true or the same
 * instance comes back. Channel numbers 1 to 16 index the table's Params directly; other numbers
 * get a default parameter set or a false answer.
 */
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;

// ----------------------------------------------------------------------
// CLASS NAME
//
// LSSDataProcObject TCH03
/// <summary>
/// <para> summary     : LSSDataProcObject Deconvolution TableとLSSDataFile、Datafileの対応付けを行う</para>
/// </summary>
// ----------------------------------------------------------------------
namespace Calvetix.LabSolutions.IO.LSSDataProc
{

    public partial class LSSDataProcObject
    {
        public partial class Detector
        {
            // ---------------------------------------------------------------------
            //
            // PDADeconvolutionTable
            //
            // ---------------------------------------------------------------------
            public PDADeconvolutionTable PDADeconvolutionTable
            {
                get
                {
                    PDADeconvolutionTable pDADeconvolutionTable = new PDADeconvolutionTable();//生成コストが大きいのでnullは返さない
                    var detectorProc = GetDetectorProc();
                    // When there is no detector or serializer, the fresh table is returned without
                    // being attached to any serializer, so edits to it are not kept anywhere.
                    if (detectorProc?._pdaDeconvolutionTableSerializer != null)
                    {
                        detectorProc._pdaDeconvolutionTableSerializer.Load(false);
                        pDADeconvolutionTable = detectorProc._pdaDeconvolutionTableSerializer.PDADeconvolutionTable;
                    }
                    return pDADeconvolutionTable;
                }

                set
                {
                    var detectorProc = GetDetectorProc();
                    if (detectorProc?._pdaDeconvolutionTableSerializer != null)
                    {
                        // Load(false) runs first, so the old table read next is the serializer's
                        // content after loading.
                        detectorProc._pdaDeconvolutionTableSerializer.Load(false);

                        PDADeconvolutionTable oldPDADeconvolutionTable = detectorProc._pdaDeconvolutionTableSerializer.PDADeconvolutionTable;

                        detectorProc._pdaDeconvolutionTableSerializer.PDADeconvolutionTable = value;

                        // oldPDADeconvolutionTable is taken before the assignment, so the change
                        // flag compares the old value with the new one. The same object given back
                        // may have been edited, so it counts as changed.
                        bool isModified = ReferenceEquals(oldPDADeconvolutionTable, value)
                            || oldPDADeconvolutionTable.Compare(value);

                        // The |= keeps a change that is already pending, so assigning an equal
                        // table never clears IsModified.
                        detectorProc._pdaDeconvolutionTableSerializer.IsModified |= isModified;
                    }
                }
            }

            private void InitializePDADeconvolutionTableSerializer()
            {
                // The serializer is bound to this detector and to the STMN_PDA_DECONVOLUTION_PARAM
                // stream name. The property in this file reaches the serializer of the detector
                // that GetDetectorProc() returns.
                this._pdaDeconvolutionTableSerializer = new PDADeconvolutionParamSerializer(this, STMN_PDA_DECONVOLUTION_PARAM);
                this.RegisterStreamSerializer(_pdaDeconvolutionTableSerializer);
            }

            /// <summary>
            /// 指定チャンネルのDeconvolutionパラメータの取得
            /// </summary>
            /// <param name="ch"></param>
            /// <param name="deconvParam"></param>
            /// <returns></returns>
            public IoModuleResult GetPDADeconvolutionParam(short ch, out PDADeconvolutionParam deconvParam)
            {
                deconvParam = null;

                // A channel outside 1..16 is not an error. It gets a new parameter set with
                // AutoWave, DispOriginal and DispCustom at 0, and S_OK.
                if (ch >= 17 || ch <= 0)
                {
                    deconvParam = new PDADeconvolutionParam();
                    deconvParam.AutoWave = 0;
                    deconvParam.DispOriginal = 0;
                    deconvParam.DispCustom = 0;
                    return IoModuleResult.S_OK;
                }

                if (PDADeconvolutionTable == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return IoModuleResult.E_FAIL;
                }


                // Each use of PDADeconvolutionTable goes through the getter again. ch is the index
                // itself, so Params needs at least ch + 1 entries. The caller receives what
                // Clone() returns for the stored entry.
                deconvParam = PDADeconvolutionTable.Params[ch].Clone();
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// 指定チャンネルのDeconvolutionが有効かどうかの判定
            /// </summary>
            /// <param name="ch"></param>
            /// <returns></returns>
            public bool IsPDADeconvolutionON(short ch)
            {
                if (PDADeconvolutionTable == null)
                {
                    IoModuleLogger.Error("Invalid state.");
                    return false;
                }

                if (ch >= 17 || ch <= 0)
                {
                    return false;
                }

                // MaxId is checked before Params is indexed, so a channel at or above MaxId gives
                // false instead of an index error.
                if (PDADeconvolutionTable != null && ch < PDADeconvolutionTable.MaxId &&
                    PDADeconvolutionTable.Params[ch].UseFlag == (int)LabSolutionsDef.Flag.ON)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// PDADeconvolutionパラメータの設定
            /// </summary>
            /// <param name="pDADeconvolutionTable"></param>
            internal void SetPDADeconvolutionParamToDataFile(PDADeconvolutionTable pDADeconvolutionTable)
            {
                if (_pdaDeconvolutionTableSerializer != null)
                {
                    // This method uses this instance's own serializer and loads with true. The
                    // property above goes through GetDetectorProc() and loads with false.
                    _pdaDeconvolutionTableSerializer.Load(true);

                    // A true Compare result counts as a difference: the stored table is replaced
                    // by a Clone of the argument and flagged. Otherwise nothing is changed.
                    if (_pdaDeconvolutionTableSerializer.PDADeconvolutionTable.Compare(pDADeconvolutionTable))
                    {
                        _pdaDeconvolutionTableSerializer.PDADeconvolutionTable = pDADeconvolutionTable.Clone();
                        _pdaDeconvolutionTableSerializer.IsModified = true;
                    }
                }
            }
        }
    }
}
