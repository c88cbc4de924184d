/*
 * Holds the rows of a PDA spectrum table together with the row number of the reference spectrum.
 * The constructor creates the row list and its setter is private, so callers edit rows through the
 * returned list rather than replace it. Clone passes the whole table to Tool.DeepCopy, and Compare
 * returns true on any difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDAスペクトルテーブルクラス
    /// </summary>
    [Serializable()]
    public class PDASpectrumTable
    {
        #region 定数

        /// <summary>
        /// スペクトル最大スペクトル数
        /// </summary>
        public const int PDA_DTPROC_SPCTBL_DISP_MAX = 64;

        #endregion

        private List<PDASpectrumTableData> _pdaSpectrumTableList;

        /// <summary>
        /// テーブルリスト
        /// </summary>
        public List<PDASpectrumTableData> Table
        {
            get { return _pdaSpectrumTableList; }
            private set { _pdaSpectrumTableList = value; }
        }

        /// <summary>
        /// 基準データのテーブル上の行番号を表す変数 
        /// </summary>
        public int ReferenceSpectrumRowNo { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDASpectrumTable()
        {
            _pdaSpectrumTableList = new List<PDASpectrumTableData>();
            ReferenceSpectrumRowNo = 0;
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        public PDASpectrumTable Clone()
        {
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// スペクトルテーブルの表示ONとなっている列の数を取得 
        /// </summary>
        /// <returns></returns>
        internal int GetDisplaySpectrumCount()
        {
            // Counts rows whose DispMode is any nonzero value, negative included; rows with
            // DispMode 0, 1 and 2 give 2.
            return _pdaSpectrumTableList.Count(t => t.DispMode != 0);
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象インスタンス</param>
        /// <returns>2つが同じ場合False、違う場合True</returns>
        internal bool Compare(PDASpectrumTable trgParam)
        {
            // Checks run in this order: reference row, then row count, then each row by position
            // through PDASpectrumTableData.Compare. The same rows in another order therefore count
            // as different.
            if (this.ReferenceSpectrumRowNo != trgParam.ReferenceSpectrumRowNo)
            {
                return true;
            }

            if (this.Table.Count != trgParam.Table.Count)
            {
                return true;
            }

            for (int i = 0; i < Table.Count; i++)
            {
                if (Table[i].Compare(trgParam.Table[i]))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
