using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDA処理データクラス
    /// </summary>
    [Serializable()]
    public class PDAProcessData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAProcessData()
        {
            // 0 is the default process ID.
            ProcId = 0;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAProcessData(UInt16 procid)
        {
            ProcId = procid;
        }
        /// <summary>
        /// 処理ID
        /// </summary>
        public UInt16 ProcId { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        public PDAProcessData Clone()
        {
            // Shallow copy. It is complete here because the only field is a value type.
            return (PDAProcessData)this.MemberwiseClone();
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象インスタンス</param>
        /// <returns>同じ場合False、違う場合True</returns>
        public bool Compare(PDAProcessData trgParam)
        {
            // Inverted sense: true means the two differ.
            if (this.ProcId != trgParam.ProcId) return true;
            return false;
        }
    }
}
