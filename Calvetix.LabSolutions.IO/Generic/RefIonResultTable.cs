using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 環境設定取得Param
    /// </summary>
    public class RefIonResultTable
    {
        /// <summary>
        /// イベント開始質量（設定値）
        /// </summary>
        public Int32 StartMass { get; set; }
        /// <summary>
        /// イベント終了質量（設定値）
        /// </summary>
        public Int32 EndMass { get; set; }
        /// <summary>
        /// 対象質量のイオン強度
        /// </summary>
        public Double Intensity { get; set; }
        /// <summary>
        /// 質量分解能 (Set)
        /// </summary>
        public Int32 SetRi { get; set; }
        /// <summary>
        /// 質量分解能 (Act)
        /// </summary>
        public Int32 ActRi { get; set; }
        /// <summary>
        /// バンド幅（設定値）
        /// </summary>
        public Int32 Band { get; set; }
        /// <summary>
        /// イオンレンジ下限値
        /// </summary>
        public Double RangeFrom { get; set; }
        /// <summary>
        /// イオンレンジ上限値
        /// </summary>
        public Double RangeTo { get; set; }
        /// <summary>
        /// MS/Quantのピークに対応したChromatogram
        /// </summary>
        public UInt32 MSQuantChro { get; internal set; }
        /// <summary>
        /// 成功
        /// </summary>
        public Boolean Success { get; set; }
        /// <summary>
        /// Compare ignores this value and Clear does not reset it.
        /// </summary>
        public Int64 FoundMassHigh { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RefIonResultTable() { }

        /// <summary>
        /// Generate a copy of this instance.
        /// </summary>
        /// <returns>A copy of this instance.</returns>
        internal RefIonResultTable Clone()
        {
            // A shallow copy is enough because every property is a value type.
            return (RefIonResultTable)this.MemberwiseClone();
        }

        /// <summary>
        /// 引数で渡されたParamと異なるかどうか
        /// </summary>
        public Boolean Compare(RefIonResultTable trgParam)
        {
            // Returns true when the two differ, not when they match. Doubles are compared exactly,
            // and trgParam must not be null.
            if(StartMass != trgParam.StartMass || EndMass != trgParam.EndMass || Intensity != trgParam.Intensity || SetRi != trgParam.SetRi ||
                ActRi != trgParam.ActRi || Band != trgParam.Band || RangeFrom != trgParam.RangeFrom || RangeTo != trgParam.RangeTo || 
                MSQuantChro != trgParam.MSQuantChro || Success != trgParam.Success)
            {
                // 同じじゃない
                return true;
            }
            return false;
        }

        /// <summary>
        /// インスタンスを体ヲクリアする
        /// </summary>
        public void Clear()
        {
            // RangeFrom, RangeTo and FoundMassHigh keep their values after Clear.
            StartMass = 0;
            EndMass = 0;
            Intensity = 0;
            SetRi = 0;
            ActRi= 0;
            MSQuantChro = 0;
            Band = 0;
            Success = false;
        }
    }
}
