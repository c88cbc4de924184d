/*
 * Holds the input settings of a PDA purity calculation with their defaults: wave range 210 to 800,
 * step 1, NoiseAdjust 1 and Background 1, with CoeCompensation and PurityMode left at 0. It can be
 * cloned and compared with another set, where true means they differ.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// 純度入力パラメータクラス 
    /// </summary>
    public class PDAPurityParam
    {
        /// <summary>
        /// 波長測定範囲 
        /// </summary>
        public int StartWave { get; set; } = 210;

        /// <summary>
        /// 波長測定範囲 
        /// </summary>
        public int EndWave { get; set; } = 800;

        /// <summary>
        /// 波長ステップ（小さいと[波長×波長]の行列が大きくなり解析精度が上がるが演算時間に影響） 
        /// </summary>
        public short Step { get; set; } = 1;

        /// <summary>
        /// ノイズの補正係数（大きく設定するとノイズ評価精度が増すが、低吸収ピークに影響を与える可能性あり） 
        /// </summary>
        public short NoiseAdjust { get; set; } = 1;

        /// <summary>
        /// 解析時の純粋なスペクトル以外の要素を補正する／しない（0：しない 1：する）
        /// </summary>
        public short CoeCompensation { get; set; }

        /// <summary>
        /// 純度の計算方法を指定 
        /// </summary>
        /// <remarks>
        /// PURITY_ALGO_A(=0)の場合…純度＞ノイズ＋背景評価値となるピークの成分のみ計算される。
        /// PURITY_ALGO_B(=1)の場合…PURITY_ALGO_Aすべてのピークを計算が計算される。
        /// </remarks>
        public short PurityMode { get; set; }

        /// <summary>
        /// リバースキャリブレーションモード実施時のバックグラウンド位置指定(0:ベースラインからの最下点平均 1:1～5点の最低値)
        /// </summary>
        public short Background { get; set; } = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDAPurityParam()
        {

        }

        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <returns>PDAPurityParamを返す</returns>
        public PDAPurityParam Clone()
        {
            // Every property is an int or short, so the shallow MemberwiseClone already gives a
            // fully separate copy.
            return (PDAPurityParam)this.MemberwiseClone();
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象のパラメータ</param>
        /// <returns>同じ場合False、違う場合Trueを返す</returns>
        internal bool Compare(PDAPurityParam trgParam)
        {
            bool retBool = false;
            // Returns true as soon as any of the seven properties differs, so false means all
            // seven are equal. Two default objects that differ only in EndWave, 800 against 700,
            // give true.
            if (this.Step != trgParam.Step ||
                this.NoiseAdjust != trgParam.NoiseAdjust ||
                this.PurityMode != trgParam.PurityMode ||
                this.StartWave != trgParam.StartWave ||
                this.EndWave != trgParam.EndWave ||
                this.CoeCompensation != trgParam.CoeCompensation ||
                this.Background != trgParam.Background)
            {
                retBool = true;
            }
            return retBool;
        }
    }
}
