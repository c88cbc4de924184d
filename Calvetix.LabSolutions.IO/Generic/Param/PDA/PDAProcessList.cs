/*
 * Wraps an ordered list of PDAProcessData entries, each carrying one process id, with append,
 * clone and an order-sensitive comparison that returns true when the lists differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDA処理リストクラス
    /// </summary>
    [Serializable()]
    public class PDAProcessList
    {
        /// <summary>
        /// The constructor assigns a fresh list again, and the public setter can replace it with
        /// any list.
        /// </summary>
        private List<PDAProcessData> _process = new List<PDAProcessData>();

        /// <summary>
        //// リスト
        /// </summary>
        public List<PDAProcessData> ProcessList
        {
            get { return _process; }
            set { _process = value; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAProcessList()
        {
            _process = new List<PDAProcessData>();
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        /// <summary>Appends the process of a stored spectrum-table record.</summary>
        internal void Add(UInt16 procId)
        {
            // Each call appends a new PDAProcessData, so adding the same id twice stores it twice.
            _process.Add(new PDAProcessData(procId));
        }

        public PDAProcessList Clone()
        {
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象インスタンス</param>
        /// <returns>2つが同じ場合False、違う場合True</returns>
        public bool Compare(PDAProcessList trgParam)
        {
            // A count mismatch returns true at once. Otherwise entries are compared pairwise by
            // position, so ids [1, 2] against [2, 1] count as different.
            if (this.ProcessList.Count != trgParam.ProcessList.Count)
            {
                return true;
            }

            for (int i = 0; i < ProcessList.Count; i++)
            {
                if (ProcessList[i].Compare(trgParam.ProcessList[i]))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
