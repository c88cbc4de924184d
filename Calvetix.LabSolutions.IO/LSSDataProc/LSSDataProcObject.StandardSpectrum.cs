/*
 * Manages a detector's UV standard spectrum table: reading, setting, deleting and replacing
 * spectra by ID, and telling the STMN_PDASTDSPECTRUM serializer about changes. Most methods stop
 * at once when the compound table has no rows, and the ID-based ones reject IDs of zero or less.
 * Methods that change the table then clear the identification results on every channel. They then
 * set IsModified on the serializer of the detector from GetDetectorProc(). The UVStdSpectrumTable
 * property loads that serializer on each access and falls back to an empty table when there is
 * none.
 */
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;

// ----------------------------------------------------------------------
// CLASS NAME
//
// LSSDataProcObject TCH03
/// <summary>
/// <para> summary     : LSSDataProcObject  標準スペクトルパラメータ・リストの定義/// </para>
/// </summary>
// ----------------------------------------------------------------------
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        public partial class Detector
        {
            // ---------------------------------------------------------------------
            // Public
            // ---------------------------------------------------------------------
            // ---------------------------------------------------------------------
            //
            // Function
            //
            //  DeleteStandardSpectrum
            // ---------------------------------------------------------------------
            /// <summary>
            /// 標準スペクトルデータ削除
            /// </summary>
            /// <param name="nID"></param>
            /// <param name="bDelRow"></param>
            /// <returns></returns>
            public IoModuleResult DeleteStandardSpectrum(short nID, bool bDelRow)
            {
                IoModuleResult enRet = IoModuleResult.S_OK;
                ///① 成分検索テーブル確認
                if (CompoundTable.Rows.Count == 0)
                {
                    // An empty compound table returns S_FALSE before the ID is checked, so even an
                    // invalid ID gets S_FALSE rather than E_INVALIDARG.
                    return IoModuleResult.S_FALSE;
                }

                ///② 標準スペクトル削除
                if (nID > 0)
                {
                    // The DeleteStdSpc result is kept, because the ClearIdentifyResult
                    // return values are ignored.
                    enRet = UVStdSpectrumTable.DeleteStdSpc(nID, bDelRow);

                    ///③ 定性計算結果の消去
                    foreach (Channel channel in Channels)
                    {
                        channel.ClearIdentifyResult();
                    }

                    ///④ 標準スペクトルデータをデータファイルに保存する為、標準スペクトルシリアライザにフラグを立てる。
                    //StmName: LSSDataProcObject::STMN_PDASTDSPECTRUM
                    var detectorProc = this.GetDetectorProc();
                    // By this point the spectrum table and the channel results have already been
                    // changed. A null detector returns E_UNEXPECTED without flagging the
                    // serializer.
                    if (detectorProc == null)
                    {
                        IoModuleLogger.Error("Failed to get method detector.");
                        return IoModuleResult.E_UNEXPECTED;
                    }

                    // IsModified is set whatever DeleteStdSpc returned; that result is still what
                    // the method returns.
                    detectorProc._pdaStandardSpectrumSerializer.IsModified = true;

                }
                else
                {
                    // 引数不正
                    IoModuleLogger.Error($"Invalid argument: {nameof(nID)} is out of range: { nID}");
                    enRet = IoModuleResult.E_INVALIDARG;
                }
                return enRet;
            }

            // ---------------------------------------------------------------------
            //
            // Function
            //
            //  IsExistStandardSpectrum
            // ---------------------------------------------------------------------
            /// <summary>
            /// 標準スペクトルの存在チェック
            /// </summary>
            /// <param name="nID"></param>
            /// <returns></returns>
            public bool IsExistStandardSpectrum(short nID)
            {
                bool blnRet = true;
                ///① 成分検索テーブル確認
                if (CompoundTable.Rows.Count == 0)
                {
                    // An empty compound table gives false, the same answer as a missing spectrum,
                    // and logs nothing.
                    return false;
                }

                ///② 標準スペクトル情報取得
                if (nID > 0)
                {
                    blnRet = UVStdSpectrumTable.IsExistStdSpc(nID);
                }
                else
                {
                    // 引数不正
                    IoModuleLogger.Error($"Invalid argument: {nameof(nID)} is out of range: { nID}");
                    // A non-positive ID also gives false, but it is logged as an error.
                    blnRet = false;
                }
                return blnRet;
            }


            // ---------------------------------------------------------------------
            //
            // Function
            //
            //  SetStandardSpectrum
            // ---------------------------------------------------------------------
            public IoModuleResult SetStandardSpectrum(UVStdSpectrumData uvStdSpectrumData, short nID, bool bInsRow)
            {
                IoModuleResult enRet = IoModuleResult.S_OK;
                ///① 成分検索テーブル確認
                if (CompoundTable.Rows.Count == 0)
                {
                    return IoModuleResult.S_FALSE;
                }

                ///② 標準スペクトル設定
                if (nID > 0)
                {
                    // bInsRow is passed through to SetStdSpc. The clearing and flagging below run
                    // whatever result SetStdSpc returns.
                    enRet = UVStdSpectrumTable.SetStdSpc(uvStdSpectrumData, nID, bInsRow);

                    ///③ 定性計算結果の消去
                    foreach (Channel channel in Channels)
                    {
                        channel.ClearIdentifyResult();
                    }

                    ///④ 標準スペクトルデータをデータファイルに保存する為、標準スペクトルシリアライザにフラグを立てる。
                    //StmName: LSSDataProcObject::STMN_PDASTDSPECTRUM
                    var detectorProc = this.GetDetectorProc();
                    if (detectorProc == null)
                    {
                        IoModuleLogger.Error("Failed to get method detector.");
                        return IoModuleResult.E_UNEXPECTED;
                    }

                    detectorProc._pdaStandardSpectrumSerializer.IsModified = true;

                }
                else
                {
                    // 引数不正
                    IoModuleLogger.Error($"Invalid argument: {nameof(nID)} is out of range: { nID}");
                    enRet = IoModuleResult.E_INVALIDARG;
                }
                return enRet;
            }
            /// <summary>
            /// 標準スペクトルをメソッドパラメータに格納
            /// </summary>
            /// <param name="uvStdSpectrumTable"></param>
            public void SetStandardSpectrumToDataFile(UVStdSpectrumTable uvStdSpectrumTable)
            {
                // Uses this instance's own serializer, loaded with true, not the one from
                // GetDetectorProc(). A null serializer makes the call do nothing.
                if (_pdaStandardSpectrumSerializer != null)
                {
                    _pdaStandardSpectrumSerializer.Load(true);
                    // Only a table that Equals reports as different replaces the stored one, as a
                    // Clone of the argument, and is flagged. Passing the stored content again
                    // leaves IsModified as it was.
                    if (!_pdaStandardSpectrumSerializer.uvStdSpectrumTable.Equals(uvStdSpectrumTable))//Equal
                    {
                        _pdaStandardSpectrumSerializer.uvStdSpectrumTable = uvStdSpectrumTable.Clone();
                        _pdaStandardSpectrumSerializer.IsModified = true;
                    }
                }
            }

            // ---------------------------------------------------------------------
            //
            // Function
            //
            // 標準スペクトルまとめて書き込み (TCH03では利用が無くなったとのこと)
            // ---------------------------------------------------------------------
            public IoModuleResult SetWholeStandardSpectrum(UVStdSpectrumTable pStdSpectrumTbl)
            {
                IoModuleResult enRet = IoModuleResult.S_OK;
                ///① 成分検索テーブル確認
                if (CompoundTable.Rows.Count == 0)
                {
                    return IoModuleResult.S_FALSE;
                }

                ///② 標準スペクトルテーブル置き換え
                enRet = UVStdSpectrumTable.SetWholeStdSpc(pStdSpectrumTbl);

                // Unlike the per-ID methods, this one clears channel results and flags the stream
                // only when SetWholeStdSpc returns S_OK. Any other result is passed back without
                // clearing or flagging.
                if (enRet == IoModuleResult.S_OK)  ///テーブルの大きさ等不正な場合のチェック
                {
                    ///③ 定性計算結果の消去
                    foreach (Channel channel in Channels)
                    {
                        channel.ClearIdentifyResult();
                    }
                    ///④ 標準スペクトルデータをデータファイルに保存する為、標準スペクトルシリアライザにフラグを立てる。
                    //StmName: LSSDataProcObject::STMN_PDASTDSPECTRUM
                    var detectorProc = this.GetDetectorProc();
                    if (detectorProc == null)
                    {
                        IoModuleLogger.Error("Failed to get method detector.");
                        return IoModuleResult.E_UNEXPECTED;
                    }

                    detectorProc._pdaStandardSpectrumSerializer.IsModified = true;
                }
                return enRet;
            }

            // ---------------------------------------------------------------------
            //
            // Function
            //
            //  GetStandardSpectrum
            // ---------------------------------------------------------------------
            public IoModuleResult GetStandardSpectrum(out UVStdSpectrumData uvStdSpectrumData, short nID)
            {
                IoModuleResult enRet = IoModuleResult.S_OK;
                uvStdSpectrumData = null;

                ///① 成分検索テーブル確認
                if (CompoundTable.Rows.Count == 0)
                {
                    return IoModuleResult.S_FALSE;
                }

                ///② 標準スペクトル情報取得
                if (nID > 0)
                {
                    // uvStdSpectrumData is set only on this path; on the empty-table and
                    // invalid-ID paths it stays null.
                    enRet = UVStdSpectrumTable.GetStdSpc(out uvStdSpectrumData, nID);
                }
                else
                {
                    // 引数不正
                    IoModuleLogger.Error($"Invalid argument: {nameof(nID)} is out of range: { nID}");
                    enRet = IoModuleResult.E_INVALIDARG;
                }
                return enRet;
            }

            public IoModuleResult GetWholeStandardSpectrum(out UVStdSpectrumTable pStdSpectrumTbl)
            {
                pStdSpectrumTbl = null;
                // No compound table check is made here; the result comes straight from
                // GetWholeStdSpc.
                return UVStdSpectrumTable.GetWholeStdSpc(out pStdSpectrumTbl);
            }

            /// <summary>
            /// UV標準スペクトルのテーブル
            /// </summary>
            public UVStdSpectrumTable UVStdSpectrumTable
            {
                get
                {
                    // A missing detector or serializer, or a null stored table, yields a new empty
                    // table that is not attached to the serializer. Changes made to it are not
                    // held by the serializer.
                    UVStdSpectrumTable uvStdSpectrumTable = null;
                    var detectorProc = GetDetectorProc();
                    if (detectorProc?._pdaStandardSpectrumSerializer != null)
                    {
                        detectorProc._pdaStandardSpectrumSerializer.Load(false);
                        uvStdSpectrumTable = detectorProc._pdaStandardSpectrumSerializer.uvStdSpectrumTable;
                    }
                    return uvStdSpectrumTable ?? new UVStdSpectrumTable();
                }

                set
                {
                    var detectorProc = GetDetectorProc();
                    if (detectorProc?._pdaStandardSpectrumSerializer != null)
                    {
                        // Unlike the Compare-based setters of other tables, this setter always
                        // sets IsModified, even when the same table is assigned.
                        detectorProc._pdaStandardSpectrumSerializer.Load(false);

                        detectorProc._pdaStandardSpectrumSerializer.uvStdSpectrumTable = value;
                        detectorProc._pdaStandardSpectrumSerializer.IsModified = true;
                    }
                }
            }

            private void InitializePDAStandardSpectrumSerializer()
            {
                // Creates the serializer for the STMN_PDASTDSPECTRUM stream, bound to this
                // detector, and registers it. The methods above set its IsModified flag after each
                // change.
                _pdaStandardSpectrumSerializer = new PDAStandardSpectrumSerializer(this, STMN_PDASTDSPECTRUM);
                RegisterStreamSerializer(_pdaStandardSpectrumSerializer);
            }
        }
    }
}
