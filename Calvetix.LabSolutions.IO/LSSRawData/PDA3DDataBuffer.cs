/*
 * Holds a PDA 3D measurement in memory as two tables indexed the same way, by spectrum (time) and
 * wavelength element: integer intensities and byte overflow flags, plus an optional array of
 * MaxPlot indices. The intensity table must be created with Alloc3DRawDataTable before set or add
 * calls do anything, while the flag table can also be created by the first AddOvreflowFlagArray
 * call. Reads from a missing table return 0 or null rather than failing. Each clear method empties
 * and drops both a table and its swapping counterpart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;


namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDA等で使われるオンメモリの3次元データバッファのクラス
    /// </summary>
    internal class PDA3DDataBuffer
    {
        //3Dデータ（x軸：時間、ｙ軸：波長、ｚ軸：強度）
        private PDA2DDataTableOnMemory<int> _3DRawDataTable = null;
        //3Dデータ　データ入れ替え用テーブル
        private PDA2DDataTableOnMemory<int> _3DRawDataTable_ForSwapping = null;

        //3D情報（100%超過情報）
        private PDA2DDataTableOnMemory<byte> _OverflowFlagTable = null;
        //3D情報（100%超過情報）　データ入れ替え用テーブル
        private PDA2DDataTableOnMemory<byte> _OverflowFlagTable_ForSwapping = null;

        //MaxPlotデータ
        int[] _IndexOfMaxPlotArray = null;

        //波長
        private List<int> _Wavelength = null;

        /// <summary>
        /// 3Dデータのデータテーブル
        /// </summary>
        internal PDA2DDataTableOnMemory<int> RawDataTable
        {
            get { return _3DRawDataTable; }
            // Assigning replaces the table object as a whole, with no check that its shape matches
            // the flag table.
            set { _3DRawDataTable = value; }
        }

        /// <summary>
        /// オーバーフローフラグのデータテーブル
        /// </summary>
        internal PDA2DDataTableOnMemory<byte> OverflowFlagTable
        {
            get { return _OverflowFlagTable; }
            set { _OverflowFlagTable = value; }
        }

        /// <summary>
        /// Gives out the stored array itself, unlike SetMaxPlotIndex, which stores a copy.
        /// </summary>
        public int[] IndexOfMaxPlotArray
        {
            get { return _IndexOfMaxPlotArray; }
            set { _IndexOfMaxPlotArray = value; }
        }

        //----------------------------------------------------------------------
        // コンストラクタ
        //----------------------------------------------------------------------
        public PDA3DDataBuffer()
        {
            _Wavelength = new List<int>();

        }
        
        #region プライベートメソッド
        /// <summary>
        /// PDA2DDataTableOnMemoryオブジェクトのクリアと、インスタンスの破棄
        /// を行う
        /// </summary>
        /// <typeparam name="T">データテーブルのデータ型</typeparam>
        /// <param name="obj">PDA2DDataTableOnMemoryオブジェクト</param>
        private void ClearAndDelete<T>(ref PDA2DDataTableOnMemory<T> obj)
        {
            if (obj != null)
            {
                // Clear empties the table object before the field is dropped, so any other holder
                // of the same instance, for example through RawDataTable, also sees it empty.
                obj.Clear();
                // Because obj is passed by ref, this sets the caller's field itself to null.
                obj = null;
            }
        }
        #endregion

        //----------------------------------------------------------------------
        /// <summary>
        /// ClearAll
        /// 全バッファデータをクリアする。
        /// </summary>
        //----------------------------------------------------------------------
        public void ClearAll()
        {
            // The MaxPlot index array is left as it is, so IsExistIndexOfMaxPlot can still return
            // true after ClearAll.
            Clear3DRawDataTable();
            ClearOverflowFlagTable();
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Clear3DRawDataTable
        /// _3DRawDataTable, _3DRawDataTable_ForSwappingをクリアする。
        /// </summary>
        //----------------------------------------------------------------------
        public void Clear3DRawDataTable()
        {
            this.ClearAndDelete(ref this._3DRawDataTable);
            // The swapping table is cleared together with the main one, so no stale swapping data
            // outlives a reallocation.
            this.ClearAndDelete(ref this._3DRawDataTable_ForSwapping);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// ClearOverflowFlagTable
        /// _OverflowFlagTable, _OverflowFlagTable_ForSwappingをクリアする。
        /// </summary>
        //----------------------------------------------------------------------
        public void ClearOverflowFlagTable()
        {
            this.ClearAndDelete(ref this._OverflowFlagTable);
            this.ClearAndDelete(ref this._OverflowFlagTable_ForSwapping);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Alloc3DRawDataTable
        /// 3Dテーブルを生成する。
        /// x=SpectrumCount, y=WaveLengthCount
        /// </summary>
        /// <param name="SpectrumCount">x軸要素数</param>
        /// <param name="WaveLengthCount">y軸要素数</param>
        /// <returns>処理結果</returns>
        //----------------------------------------------------------------------
        public IoModuleResult Alloc3DRawDataTable(uint SpectrumCount, uint WaveLengthCount)
        {
            // Zero in either dimension is rejected before anything is cleared, so the current
            // table survives a bad call.
            if (SpectrumCount == 0 ||
                WaveLengthCount == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retRes = IoModuleResult.S_OK;

            // Both the main and the swapping table are dropped before a new instance is built, so
            // earlier holders of the old instance are left with an empty table.
            this.Clear3DRawDataTable();    // クリア
            this._3DRawDataTable = new PDA2DDataTableOnMemory<int>();
            if (this._3DRawDataTable != null)
            {
                // Allocate fills SpectrumCount rows of WaveLengthCount zeros; for example, (100,
                // 256) gives 100 spectra of 256 wavelength values.
                retRes = this._3DRawDataTable.Allocate(SpectrumCount, WaveLengthCount);
            }
            return retRes;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// AllocOvreflowFlagTable
        /// 超過フラグ用の3Dテーブルを生成する。
        /// x=SpectrumCount, y=WaveLengthCount
        /// </summary>
        /// <param name="SpectrumCount">x軸要素数</param>
        /// <param name="WaveLengthCount">y軸要素数</param>
        /// <returns>処理結果</returns>
        //----------------------------------------------------------------------
        public IoModuleResult AllocOvreflowFlagTable(uint SpectrumCount, uint WaveLengthCount)
        {
            // Same rule as for the intensity table: zero in either dimension returns E_INVALIDARG
            // and keeps the existing flags.
            if (SpectrumCount == 0 ||
                WaveLengthCount == 0)
            { 
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retRes = IoModuleResult.S_OK;
            // Both flag tables are dropped first, so the new table starts from all-zero flags.
            this.ClearOverflowFlagTable();  // クリア
            this._OverflowFlagTable = new PDA2DDataTableOnMemory<byte>();
            if (this._OverflowFlagTable != null)
            {
                retRes = this._OverflowFlagTable.Allocate(SpectrumCount, WaveLengthCount);
            }
            return retRes;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// AddOvreflowFlagArray
        /// 波長ごとのオリジナル超過情報配列を末尾に追加する。
        /// </summary>
        /// <param name="pbyFlag">オリジナルオーバーフロー情報</param>
        /// <returns>処理結果</returns>
        //----------------------------------------------------------------------
        public IoModuleResult AddOvreflowFlagArray(byte[] pbyFlag)
        {
            // A null array is rejected before any table is created.
            if (pbyFlag == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retRes = IoModuleResult.S_OK;

            // The first flag row creates a table of one row sized to that row, then writes it as
            // row 0; with 8 flags this gives a 1 x 8 table.
            if (_OverflowFlagTable == null)
            {
                retRes = this.AllocOvreflowFlagTable(1, (uint)pbyFlag.Count());
                if (retRes.Succeeded())
                {
                    this.SetOvreflowFlag(0, pbyFlag);
                }
            }
            else
            {
                // Later rows are appended and cut or padded to the width of the first row, so a
                // second 8-flag call gives a 2 x 8 table; retRes stays S_OK here.
                _OverflowFlagTable.AddSlicedData(pbyFlag);
            }
            return retRes;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Set3DRawData
        /// 波長ごとのオリジナルデータ配列をセットする。
        /// </summary>
        /// <param name="SpectrumNo">スペクトル番号</param>
        /// <param name="Spectrum">スペクトル</param>
        //----------------------------------------------------------------------
        public void Set3DRawData(uint SpectrumNo, int[] Spectrum)
        {
            if (this._3DRawDataTable != null)
            {
                // Writes into an existing row only; without a table, or with SpectrumNo out of
                // range, nothing happens.
                this._3DRawDataTable.SetSlicedData(SpectrumNo, Spectrum);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Add3DRawData
        /// 波長ごとのオリジナルデータ配列を追加する。
        /// </summary>
        /// <param name="Spectrum">スペクトルデータ</param>
        //----------------------------------------------------------------------
        public void Add3DRawData(int[] Spectrum)
        {
            if (this._3DRawDataTable != null)
            {
                // Unlike AddOvreflowFlagArray, this never creates the table, so without
                // Alloc3DRawDataTable the data is lost; after Alloc3DRawDataTable(N, W), the row
                // is appended as row N rather than filling row 0.
                this._3DRawDataTable.AddSlicedData(Spectrum);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// SetOvreflowFlag
        /// 波長ごとのオリジナル超過情報配列をセットする。
        /// </summary>
        /// <param name="SpectrumNo">スペクトル番号</param>
        /// <param name="Flag">オーバーフローフラグデータ</param>
        //----------------------------------------------------------------------
        public void SetOvreflowFlag(uint SpectrumNo, byte[] Flag)
        {
            if (this._OverflowFlagTable != null)
            {
                // Does nothing when the flag table is missing or SpectrumNo is out of range.
                this._OverflowFlagTable.SetSlicedData(SpectrumNo, Flag);
            }
        }
        
        //----------------------------------------------------------------------
        /// <summary>
        /// Get3DRawData
        /// 添え字に対応するオリジナルデータを取得する。
        /// </summary>
        /// <param name="SpectrumNo">スペクトル番号</param>
        /// <param name="WaveLengthNo">波長番号</param>
        /// <returns>オリジナルデータ</returns>
        //----------------------------------------------------------------------
        public int Get3DRawData(uint SpectrumNo, uint WaveLengthNo)
        {
            int iRes = 0;
            if (this._3DRawDataTable != null)
            {
                // A return of 0 can mean a stored zero, a missing table or an index out of range.
                iRes = this._3DRawDataTable.GetData(SpectrumNo, WaveLengthNo);
            }
            return iRes;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// GetOvreflowFlag
        /// 添え字に対応するオリジナル超過情報を取得する。
        /// </summary>
        /// <param name="SpectrumNo">スペクトル番号</param>
        /// <param name="WaveLengthNo">波長番号</param>
        /// <returns>オーバーフローフラグデータ</returns>
        //----------------------------------------------------------------------
        public byte GetOvreflowFlag(uint SpectrumNo, uint WaveLengthNo)
        {
            byte res = 0;
            if (this._OverflowFlagTable != null)
            {
                // A 0 can equally mean a missing table or an index out of range.
                res = this._OverflowFlagTable.GetData(SpectrumNo, WaveLengthNo);
            }
            return res;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Get3DRawData
        /// 添え字に対応するオリジナルデータの波長配列を取得する。
        /// </summary>
        /// <param name="SpectrumNo">スペクトル番号</param>
        /// <returns>オリジナルデータ配列</returns>
        //----------------------------------------------------------------------
        public int[] Get3DRawData(uint SpectrumNo)
        {
            int[] data = null;
            if (this._3DRawDataTable != null)
            {
                // The result is a copy of the row, or null when the table is missing or the row is
                // out of range.
                this._3DRawDataTable.GetSlicedData(SpectrumNo, out data);
            }
            return data;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// GetOvreflowFlag
        /// 添え字に対応するオリジナル超過情報の波長配列を取得する。
        /// </summary>
        /// <param name="SpectrumNo">スペクトル番号</param>
        /// <returns>オーバーフローフラグデータ配列</returns>
        //----------------------------------------------------------------------
        public byte[] GetOvreflowFlag(uint SpectrumNo)
        {
            byte[] data = null;
            if (this._OverflowFlagTable != null)
            {
                // Null when there is no flag table or the row does not exist; otherwise a copy the
                // caller may change.
                this._OverflowFlagTable.GetSlicedData(SpectrumNo, out data);
            }
            return data;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// SetMaxPlotIndex
        /// 波長ごとのオリジナルデータ配列のみからMaxPlotデータを算出する時の
        /// インデックスをセットする。
        /// </summary>
        /// <param name="MaxPlotElemetIndex">MaxPlot要素のインデックス</param>
        //----------------------------------------------------------------------
        public void SetMaxPlotIndex(int[] MaxPlotElemetIndex)
        {
            // Stores a copy, so later changes to the caller's array do not move the stored MaxPlot
            // indices.
            _IndexOfMaxPlotArray = new int[MaxPlotElemetIndex.Length];
            //引数で指定された配列の要素数分コピーする
            System.Array.Copy(MaxPlotElemetIndex, _IndexOfMaxPlotArray, MaxPlotElemetIndex.Length);
        }

        //////////////////////////////////////////////////
        // チェック
        //////////////////////////////////////////////////
        public bool IsExist_3DRawDataTable()
        {
            // Reports only whether a table object is held, not whether it has rows.
            return _3DRawDataTable != null;
        }

        public bool IsExist_OverflowFlagTable()
        {
            return _OverflowFlagTable != null;
        }

        /// <summary>
        /// The raw data table must exist before this is called, since both counts are read from it;
        /// the overflow table is not consulted.
        /// </summary>
        public void GetDataCount(ref uint SpectrumCount, ref uint WavelengthCount)
        {
            SpectrumCount = _3DRawDataTable.SpectrumCount;
            // Taken from row 0 of the raw data table, so it is 0 when that table has no rows.
            WavelengthCount = _3DRawDataTable.WavelengthCount;
        }

        #region 指定ｶｽﾀﾑMaxPlotのﾁｪｯｸ
        //----------------------------------------------------------------------
        /// <summary>
        /// IsExistIndexOfMaxPlot
        /// 指定ｶｽﾀﾑMaxPlotのｲﾝﾃﾞｯｸｽｾｯﾄされているかをﾁｪｯｸする。
        /// </summary>
        /// <returns>true:ｾｯﾄ済み false:未ｾｯﾄ</returns>
        //----------------------------------------------------------------------
        public bool IsExistIndexOfMaxPlot()
        {
            // Becomes true once SetMaxPlotIndex or the setter stores a non-null array; neither
            // clear method resets it.
            return (_IndexOfMaxPlotArray != null);
        }
        #endregion
    }
}
