/*
 * Holds spectrum-processing settings such as filter, background correction, smoothing, the
 * chromatogram and similarity wavelength values and digit counts, with constructor defaults. Clone
 * gives an independent copy. Compare returns true when any setting differs and false only when all
 * eleven match.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDAスペクトル処理パラメータクラス 
    /// </summary>
    public class PDASpectrumParam
    {
        /// <summary>
        /// フィルタタイプ
        /// </summary>
        public short FilterType { get; set; }

        /// <summary>
        /// バックグラウンド補正の実行フラグ 
        /// </summary>
        public short BGCorrect { get; set; }

        /// <summary>
        /// ピーク間波長スペクトルの線形補間フラグ 
        /// </summary>
        public short Interporate { get; set; }

        /// <summary>
        /// 平滑化点数
        /// </summary>
        public short SmoothPoints { get; set; }

        /// <summary>
        /// クロマトグラム取得開始波長＃１
        /// </summary>
        public int StartLamdaWavelength { get; set; }

        /// <summary>
        /// クロマトグラム取得終了波長＃１
        /// </summary>
        public int EndLamdaWavelength { get; set; }

        /// <summary>
        /// クロマトグラム取得デジタル値＃１
        /// </summary>
        public short DecimalOfLambda { get; set; }

        /// <summary>
        /// 類似度計算波長１
        /// </summary>
        public int StartSimilarityWavelength { get; set; }

        /// <summary>
        /// 類似度計算波長２
        /// </summary>
        public int EndSimilarityWavelength { get; set; }

        /// <summary>
        /// 類似度の桁数
        /// </summary>
        public short DecimalOfSimilarity { get; set; }

        /// <summary>
        /// 最適マッチファクター係数
        /// </summary>
        public short CalcMatchfactor { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDASpectrumParam()
        {
            // デフォルト値として桁数は4桁を初期値として保有しておく。
            FilterType = 0;
            // CalcMatchfactor is the only property the constructor leaves unassigned, so it keeps
            // 0. The start and end similarity wavelengths both begin at 19000, so they start out
            // equal, while the chromatogram values span 19000 to 80000.
            BGCorrect = 0;
            Interporate = 0;
            SmoothPoints = 0;
            StartLamdaWavelength = 19000;
            EndLamdaWavelength = 80000;
            DecimalOfLambda = 0;
            StartSimilarityWavelength = 19000;
            EndSimilarityWavelength = 19000;
            DecimalOfSimilarity = 4;
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>This instance</returns>
        public PDASpectrumParam Clone()
        {
            // All eleven properties are short or int, so MemberwiseClone yields an independent
            // copy.
            return (PDASpectrumParam)this.MemberwiseClone();
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象インスタンス</param>
        /// <returns>同じ場合False、違う場合True</returns>
        internal bool Compare(PDASpectrumParam trgParam)
        {
            bool retBool = false;
            // All eleven properties take part, CalcMatchfactor included, and any single mismatch
            // gives true, for example DecimalOfSimilarity 4 against 3.
            if (this.FilterType != trgParam.FilterType ||
                this.BGCorrect != trgParam.BGCorrect ||
                this.Interporate != trgParam.Interporate ||
                this.SmoothPoints != trgParam.SmoothPoints ||
                this.StartLamdaWavelength != trgParam.StartLamdaWavelength ||
                this.EndLamdaWavelength != trgParam.EndLamdaWavelength ||
                this.DecimalOfLambda != trgParam.DecimalOfLambda ||
                this.StartSimilarityWavelength != trgParam.StartSimilarityWavelength ||
                this.EndSimilarityWavelength != trgParam.EndSimilarityWavelength ||
                this.DecimalOfSimilarity != trgParam.DecimalOfSimilarity ||
                this.CalcMatchfactor != trgParam.CalcMatchfactor)
            {
                retBool = true;
            }
            return retBool;
        }
    }
}
