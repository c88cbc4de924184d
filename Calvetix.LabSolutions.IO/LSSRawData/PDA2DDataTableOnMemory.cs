/*
 * Keeps a two-dimensional table in memory as a list of arrays, one array per row, with the row
 * count taken from the list length and the column count from the length of row 0. Allocate
 * replaces the list with zero-filled rows of one length, and AddSlicedData appends rows cut or
 * padded to that length, so every row they build has the same width. Element and row accessors
 * ignore out-of-range indices, returning default(T) or null instead of throwing. CopyTo gives the
 * destination the same shape, then copies each row through a separate copy.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDAの2次元データテーブルをメモリ上に確保する。
    /// </summary>
    internal class PDA2DDataTableOnMemory<T> : PDA2DDataTableBase<T>
    {
        /// <summary>
        /// スペクトル数
        /// </summary>
        public uint SpectrumCount { get { return _RowCount; } }

        /// <summary>
        /// 波長数
        /// </summary>
        public uint WavelengthCount { get { return _ColumnCount; } }

        /// <summary>
        /// データそのもの(List<T[]>　として保持する)
        /// </summary>
        private List<T[]> _Data = new List<T[]>();

        /// <summary>
        /// 行数
        /// </summary>
        private uint _RowCount { get { return (uint)_Data.Count; } }

        /// <summary>
        /// 列数
        /// </summary>
        private uint _ColumnCount
        {
            get
            {
                // ElementAtOrDefault yields null on an empty list, so a table with no rows reports
                // 0 columns rather than throwing.
                var elem = _Data.ElementAtOrDefault(0);
                return (elem == null) ? 0 : (uint)elem.Length;
            }
        }

        /// <summary>
        /// データを返す（用途：派生クラス。それ以外では使わないように。）
        /// </summary>
        internal List<T[]> Data
        {
            // Hands out the live list, not a copy; because both counts are computed from it,
            // assigning or editing it changes SpectrumCount and WavelengthCount at once.
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDA2DDataTableOnMemory()
        {
        }

        /// <summary>
        /// データテーブルの領域を確保する。（以降の動作は未定義であるので、必ず最初に実行しておくこと）
        /// </summary>
        /// <param name="RowCount">縦要素数</param>
        /// <param name="ColumnCount">横要素数</param>
        /// <returns>処理結果</returns>
        public override IoModuleResult Allocate(uint RowCount, uint ColumnCount)
        {
            // Zero in either dimension is rejected before Clear runs, so a bad call leaves the
            // existing contents in place.
            if (RowCount == 0 || ColumnCount == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retRes = IoModuleResult.S_OK;

            this.Clear();
            // Select calls new once per row, so rows never share storage; Allocate(3, 4) gives
            // three separate arrays of four default(T) values.
            this._Data = Enumerable.Range(0, (int)RowCount)
                                   .Select(_ => new T[ColumnCount])
                                   .ToList();   // Allocate
            return retRes;
        }

        /// <summary>
        /// データテーブルの領域を解放する。
        /// </summary>
        public override void Clear()
        {
            // Swapping in a new list drops every row at once, so both counts read 0 afterwards.
            this._Data = new List<T[]>();   // Clear
        }

        /// <summary>
        /// 指定した位置にある要素を取得する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="ColumnNo">列番号</param>
        /// <returns>データ</returns>
        public override T GetData(uint RowNo, uint ColumnNo)
        {
            T data = default(T);
            // The indices are unsigned, so only the upper bounds can fail; an out-of-range read
            // returns default(T), which cannot be told apart from a stored zero.
            if (0 <= RowNo && RowNo < _RowCount &&
                0 <= ColumnNo && ColumnNo < _ColumnCount)
            {
                data = this._Data[(int)RowNo][(int)ColumnNo];
            }
            return data;
        }

        /// <summary>
        /// 指定した位置にある要素を設定する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="ColumnNo">列番号</param>
        /// <param name="data">データ</param>
        public override void SetData(uint RowNo, uint ColumnNo, T data)
        {
            // Out-of-range writes are dropped without any error.
            if (0 <= RowNo && RowNo < _RowCount &&
                0 <= ColumnNo && ColumnNo < _ColumnCount)
            {
                this._Data[(int)RowNo][(int)ColumnNo] = data;
            }
        }

        /// <summary>
        /// 指定したRowの配列を取得する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="SlicedData">データ</param>
        public override void GetSlicedData(uint RowNo, out T[] SlicedData)
        {
            SlicedData = null;
            if (0 <= RowNo && RowNo < _RowCount)
            {
                // The caller receives a fresh copy of the row, so changing it does not alter the
                // table.
                SlicedData = new T[_ColumnCount];
                System.Array.Copy(this._Data[(int)RowNo], 0, SlicedData, 0, _ColumnCount);
            }
        }

        /// <summary>
        /// 指定したRowの配列を設定する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="SlicedData">配列データ</param>
        public override void SetSlicedData(uint RowNo, T[] SlicedData)
        {
            if ((_Data != null) && (0 <= RowNo && RowNo < _RowCount))
            {
                // Only the shorter of the two lengths is copied: with 5 columns and a 3-element
                // input, elements 3 and 4 keep their old values; with a 7-element input, the last
                // 2 are dropped.
                System.Array.Copy(SlicedData, 0, this._Data[(int)RowNo], 0, System.Math.Min((uint)SlicedData.Length, this._ColumnCount));     // 念のため最小数のみコピーしておく
            }
        }

        /// <summary>
        /// 末尾に配列を追加する
        /// </summary>
        /// <param name="SlicedData">配列データ</param>
        public override void AddSlicedData(T[] SlicedData)
        {
            // 空の状態で追加された場合はSlicedDataの長さで領域確保する
            int OldColNo = (int)((_ColumnCount == 0) ? (uint)SlicedData.Length : _ColumnCount);
            // The new row takes the width of row 0, or the input length when the table is empty;
            // after a first add of 4 elements, a later 6-element add keeps only its first 4.
            this._Data.Add(new T[OldColNo]);
            this.SetSlicedData(this._RowCount - 1, SlicedData);
        }

        /// <summary>
        /// インスタンスをコピーする
        /// </summary>
        /// <param name="dstTable">コピー先のインスタンス</param>
        /// <returns>コピー結果</returns>
        public override IoModuleResult CopyTo(ref PDA2DDataTableBase<T> dstTable)
        {
            IoModuleResult retRes = IoModuleResult.S_OK;
            // Allocate on the destination clears it first and returns E_INVALIDARG when this table
            // has no rows, so copying an empty table fails and no rows are copied.
            retRes = dstTable.Allocate(_RowCount, _ColumnCount);
            if (retRes.Succeeded())
            {
                for (uint i = 0; i < _RowCount; ++i)
                {
                    T[] row;
                    // Each row is copied twice, once out of this table and once into the
                    // destination, so the two tables never share row arrays.
                    this.GetSlicedData(i, out row);
                    dstTable.SetSlicedData(i, row);
                    row = null;
                }
            }
            return retRes;
        }
    }
}
