/*
 * Holds the four weights that scale the mass, library-match, isotope-ratio and retention-time
 * parts of a score. Every new instance starts with each weight at 0.25 through SetDefaults. The
 * copy constructor runs the default constructor first and then lets Copy overwrite all four
 * weights. The static Equals compares the weights value by value.
 */
using System;

namespace Calvetix.LabSolutions.IO.Insight
{
    public class ScoreWeights
    {
        /// <summary>最小権重</summary>
        public const int MinWeight = 0;

        /// <summary>最大権重</summary>
        public const int MaxWeight = 1;

        /// <summary>質量部分の初期権重</summary>
        public const double DefaultMassWeight = 0.25;

        /// <summary>ライブラリ一致度部分の初期権重</summary>
        public const double DefaultLibWeight = 0.25;

        /// <summary>同位体比部分の初期権重</summary>
        public const double DefaultIsoscoreWeight = 0.25;

        /// <summary>保持時間部分の初期権重</summary>
        public const double DefaultRTWeight = 0.25;

        /// <summary>コンストラクタ</summary>
        public ScoreWeights()
        {
            //初期値
            SetDefaults();
        }

        //コピーコンストラクタ
        public ScoreWeights(ScoreWeights scoreWeights)
            :this()
        {
            // コピー
            Copy(scoreWeights);
        }

        /// <summary>質量スコアの権重</summary>
        public double MassWeight { get; set; }

        /// <summary>保持時間のスコアの権重</summary>
        public double RTWeight { get; set; }

        /// <summary>同位体比スコアの権重</summary>
        public double IsoscoreWeight { get; set; }

        /// <summary>ライブラリスコアの権重</summary>
        public double LibWeight { get; set; }

        /// <summary>version</summary>
        public int Version
        {
            // The version is fixed at 1 and does not depend on the weight values.
            get { return 1; }
        }

        /// <summary>
        /// 指定したオブジェクトを等しいかどうか判定します。
        /// </summary>
        public static bool Equals(ScoreWeights x, ScoreWeights y)
        {
            // The class does not overload ==, so this compares references: it catches the same
            // instance and the case where both arguments are null.
            if (x == y)
            {
                return true;
            }
            // Only one argument can be null from here on, so a null against a non-null instance is
            // unequal.
            if (x == null)
            {
                return false;
            }
            if (y == null)
            {
                return false;
            }

            // Doubles are compared exactly with no tolerance, so 0.25 and 0.2500001 count as
            // different.
            if (x.MassWeight != y.MassWeight ||
                x.RTWeight != y.RTWeight ||
                x.IsoscoreWeight != y.IsoscoreWeight ||
                x.LibWeight != y.LibWeight)
            {
                return false;
            }

            return true;
        }

        /// <summary>初期化を行います</summary>
        public void SetDefaults()
        {
            // Each default is 0.25, so the four weights add up to 1.0.
            MassWeight = DefaultMassWeight;
            IsoscoreWeight = DefaultIsoscoreWeight;
            RTWeight = DefaultRTWeight;
            LibWeight = DefaultLibWeight;
        }

        /// <summary>コピーを行います</summary>
        /// <param name="settings">コピー元</param>
        public void Copy(ScoreWeights settings)
        {
            if (settings == null)
            {
                // Null is rejected here, so the copy constructor with a null source throws after
                // the defaults have been set.
                throw new ArgumentNullException("settings can not be null");
            }

            // Only the four weights are copied; Version is a fixed value and has nothing to copy.
            this.MassWeight = settings.MassWeight;
            this.RTWeight = settings.RTWeight;
            this.IsoscoreWeight = settings.IsoscoreWeight;
            this.LibWeight = settings.LibWeight;

        }
    }
}
