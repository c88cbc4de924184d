namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// 純度計算パラメータクラス
    /// </summary>
    public class PurityParam
    {
        /// <summary>
        /// 開始波長
        /// </summary>
        public long lSWave { get; set; }

        /// <summary>
        /// 終了波長
        /// </summary>
        public long lEWave { get; set; }

        /// <summary>
        /// 波長ステップ
        /// </summary>
        public long lWaveStep { get; set; }

        /// <summary>
        /// 開始時間
        /// </summary>
        public long lSTime { get; set; }

        /// <summary>
        /// 終了時間
        /// </summary>
        public long lETime { get; set; }

        /// <summary>
        /// トップ時間
        /// </summary>
        public long lTopTime { get; set; }

        /// <summary>
        /// 時間ステップ
        /// </summary>
        public long lTimeStep { get; set; }

        /// <summary>
        /// ベースライン算出開始保持時間
        /// </summary>
        public int lBaseRtS { get; set; }

        /// <summary>
        /// ベースライン算出終了保持時間
        /// </summary>
        public int lBaseRtE { get; set; }

        /// <summary>
        /// 補正の有無
        /// </summary>
        public short nCoe_Comp { get; set; }

        /// <summary>
        /// バックグラウンド位置指定
        /// </summary>
        public short nBackGnd { get; set; }

        /// <summary>
        /// カーブフラグ
        /// </summary>
        public short IsCurve { get; set; }

        /// <summary>
        /// 開始スペクトル
        /// </summary>
        public double[] pdStartSpec { get; set; }

        /// <summary>
        /// 終了スペクトル
        /// </summary>
        public double[] pdEndSpec { get; set; }

        /// <summary>
        /// ノイズスペクトル
        /// </summary>
        public double[] pdNoiseSpec { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PurityParam()
        {

        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        public PurityParam Clone()
        {
            // Shallow copy: the three spectrum arrays stay shared with the original. Writing into
            // an element changes both objects.
            return (PurityParam)this.MemberwiseClone();
        }
    }
}
