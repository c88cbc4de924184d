using Calvetix.LabSolutions.IO;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// グループ情報構造体(IO)
    /// </summary>
    public partial class MassGroupTable
    {
        /// <summary>
        /// 成分グループ番号
        /// </summary>
		public short GroupId { get; set; }

        /// <summary>
        /// 成分タイプ
        /// </summary>
		public PeakTypes Type { get; set; }

        /// <summary>
        /// 検量線作成フラグ
        /// </summary>
        public short MakeCalCurve { get; set; }

        /// <summary>
        /// グループ番号(IS）
        /// </summary>
		public short IsGrNo { get; set; }

        /// <summary>
        /// ID番号(IS）
        /// </summary>
		public short IsIdNo { get; set; }

        /// <summary>
        /// 定量方法(高さ/面積）
        /// </summary>
		public short CalcBy { get; set; }

        /// <summary>
        /// 解析方法/検量線式
        /// </summary>
		public short Function { get; set; }

        /// <summary>
        /// 重み付き回帰計算フラグ
        /// </summary>
		public short WeightedRegression { get; set; }

        /// <summary>
        /// ゼロ切片フラグ
        /// </summary>
		public short ZeroThrough { get; set; }

        /// <summary>
        /// グループ名
        /// </summary>
		public string Name { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
	    public string Unit { get; set; }

        /// <summary>
        /// 濃度（標準スペクトルの濃度)(SIM編集画面で使われない）
        /// </summary>
		public float[] Conc { get; set; }

        /// <summary>
        /// 校正係数3次
        /// </summary>
	    public Double D3rdExp { get; set; }

        /// <summary>
        /// 校正係数2次
        /// </summary>
        public Double D2ndExp { get; set; }

        /// <summary>
        /// 校正係数1次
        /// </summary>
        public Double D1stExp { get; set; }

        /// <summary>
        /// 校正係数0次
        /// </summary>
        public Double D0Exp { get; set; }

        /// <summary>
        /// Recovery用Blank添加濃度
        /// </summary>
        public double RecoveryBlankConc { get; set; }
        /// <summary>
        /// 添加濃度(校正用サンプル添加時のみ）
        /// </summary>
        public float Additive { get; set; }

        /// <summary>
        /// 連続添加濃度
        /// </summary>
        public float ConcCont { get; set; }

        /// <summary>
        /// 標準サンプルコード
        /// </summary>
        public short QMethod { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MassGroupTable()
        {
            // Conc starts as 64 zeros, unlike MassCompoundTable, whose Conc starts as 64 ones.
            this.Conc = new float[64];
            this.Name = "";
            this.Unit = "";
        }

        /// <summary>
        /// クラスデータのディープコピーを作成する
        /// </summary>
        /// <returns>複製したクラスデータ</returns>
        public MassGroupTable Clone()
        {
            MassGroupTable resultData = (MassGroupTable)this.MemberwiseClone();

            // Conc must not exceed 64 entries, or CopyTo throws. A shorter source leaves the
            // remaining entries at zero, so a 10-entry Conc yields 10 copied values followed by 54
            // zeros.
            resultData.Conc = new float[64];
            Conc.CopyTo(resultData.Conc, 0);

            return resultData;
        }

        /// <summary>
        /// 指定クラスデータの内容と、このインスタンスを比較する
        /// </summary>
        /// <param name="trgParam">比較先のクラスデータ</param>
        /// <returns>True: 不一致 / False: 一致</returns>
        public bool Compare(MassGroupTable trgParam)
        {
            // Returns true when the tables differ. The calibration coefficients,
            // RecoveryBlankConc, Additive and ConcCont are not compared, so two groups differing
            // only there count as equal. trgParam must be non-null.
            if (this.GroupId != trgParam.GroupId ||
                this.Type != trgParam.Type ||
                this.MakeCalCurve != trgParam.MakeCalCurve ||
                this.IsGrNo != trgParam.IsGrNo ||
                this.IsIdNo != trgParam.IsIdNo ||
                this.CalcBy != trgParam.CalcBy ||
                this.Function != trgParam.Function ||
                this.WeightedRegression != trgParam.WeightedRegression ||
                this.ZeroThrough != trgParam.ZeroThrough ||
                this.QMethod != trgParam.QMethod ||
                this.Name != trgParam.Name ||
                this.Unit != trgParam.Unit)
            {
                return true;
            }

            // Arrays of different length differ. Arrays of equal length are then compared entry by
            // entry.
            if( Conc.Length != trgParam.Conc.Length )
            {
                return true;
            }
            for (int i = 0; i < Conc.Length; ++i)
            {
                // Floats compare exactly, so a NaN entry always counts as a difference.
                if (Conc[i] != trgParam.Conc[i])
                {
                    return true;
                }
            }

            return false;
        }
    }
}
