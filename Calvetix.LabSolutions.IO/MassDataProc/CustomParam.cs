/*
 * Holds one custom parameter (a title, a transform formula and three numeric constants), with
 * defaults set on construction. Clone gives a separate copy, and Compare reports whether any of
 * the five values differs from another instance.
 */
namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// カスタムパラメータを格納するためのクラス
    /// </summary>
    internal class CustomParam
    {
        #region プロパティ
        /// <summary>
        /// カスタムパラメータのタイトル
        /// </summary>
        public string Title { get; internal set; }

        /// <summary>
        /// カスタムパラメータのトランスフォーム式
        /// </summary>
        public string Formula { get; internal set; }

        /// <summary>
        /// 定数A
        /// </summary>
        public double ConstantA { get; internal set; }

        /// <summary>
        /// 定数B
        /// </summary>
        public double ConstantB { get; internal set; }

        /// <summary>
        /// 定数C
        /// </summary>
        public double ConstantC { get; internal set; }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// カスタムパラメータクラスを初期化する
        /// </summary>
        internal CustomParam()
        {
            Initialize();
        }

        /// <summary>
        /// カスタムパラメータのクローンを作る
        /// </summary>
        internal CustomParam Clone()
        {
            // Every field is a string or a double, so this memberwise copy shares nothing mutable
            // with the original.
            return (CustomParam)this.MemberwiseClone();
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// Resets to empty title and formula and each constant to 1.0; the float literals widen
        /// exactly to 1.0.
        /// </summary>
        internal void Initialize()
        {
            this.Title = "";
            this.Formula = "";
            this.ConstantA = 1.0f;
            this.ConstantB = 1.0f;
            this.ConstantC = 1.0f;
        }

        internal bool Compare(CustomParam trgParam)
        {
            // True means the parameters differ, not that they match; strings compare by value, and
            // a null trgParam throws on first access.
            if (this.Title != trgParam.Title ||
                    this.Formula != trgParam.Formula ||
                    this.ConstantA != trgParam.ConstantA ||
                    this.ConstantB != trgParam.ConstantB ||
                    this.ConstantC != trgParam.ConstantC)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
