using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDAの2次元データテーブルに対し定義しておくべきインターフェース
    /// </summary>
    internal abstract class PDA2DDataTableBase<T>
    {
        /// <summary>
        /// データテーブルの領域を確保する。（以降の動作は未定義であるので、必ず最初に実行しておくこと）
        /// </summary>
        /// <param name="RowCount">縦要素数</param>
        /// <param name="ColumnCount">横要素数</param>
        /// <returns>処理結果</returns>
        public abstract IoModuleResult Allocate(uint RowCount, uint ColumnCount);

        /// <summary>
        /// データテーブルの領域を解放する。
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// 指定した位置にある要素を取得する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="ColumnNo">列番号</param>
        /// <returns>データ</returns>
        public abstract T GetData(uint RowNo, uint ColumnNo);

        /// <summary>
        /// 指定した位置にある要素を設定する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="ColumnNo">列番号</param>
        /// <param name="data">データ</param>
        public abstract void SetData(uint RowNo, uint ColumnNo, T data);

        /// <summary>
        /// 指定したRowの配列を取得する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="SlicedData">データ</param>
        public abstract void GetSlicedData(uint RowNo, out T[] SlicedData);

        /// <summary>
        /// 指定したRowの配列を設定する。
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <param name="SlicedData">配列データ</param>
        public abstract void SetSlicedData(uint RowNo, T[] SlicedData);

        /// <summary>
        /// 末尾に配列を追加する
        /// </summary>
        /// <param name="SlicedData">配列データ</param>
        public abstract void AddSlicedData(T[] SlicedData);

        /// <summary>
        /// インスタンスをコピーする
        /// </summary>
        /// <param name="dstTable">コピー先のインスタンス</param>
        /// <returns>コピー結果</returns>
        public abstract IoModuleResult CopyTo(ref PDA2DDataTableBase<T> dstTable);
    }
}
