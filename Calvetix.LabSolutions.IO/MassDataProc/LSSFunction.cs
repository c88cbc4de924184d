using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// LSSサイト・MassMate使用可能関数リストの機能を提供します。
    /// </summary>
    internal class Function
    {
        /// <summary>
        /// 次の項目     
        /// </summary>
        protected Function _next;

        /// <summary>
        /// 関数名
        /// </summary>
        protected string _name;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Function(string name)
        {
            this._name = name;
        }

        /// <summary>
        /// 関数名取得
        /// </summary>
        /// <returns>関数名</returns>
        public string GetName()
        {
            return this._name;
        }

        /// <summary>
        /// 次の項目取得      
        /// </summary>
        /// <returns>次のオブジェクトを返す</returns>
        public Function GetNext()
        {
            // Null marks the end of the list.
            return this._next;
        }

        /// <summary>
        /// 次 の項目を連結      
        /// </summary>
        /// <param name="next">接続対象の関数オブジェクト</param>
        public void AddNext(Function next)
        {
            this._next = next;
        }

        /// <summary>
        /// 関数の計算を行います。
        /// </summary>
        /// <param name="value">計算する値</param>
        /// <returns>計算結果</returns>
        public virtual double Calculate(double value = 0.0)
        {
            // The base version ignores its input and returns 0; subclasses supply the real
            // calculation.
            return 0.0;
        }
    }

    /// <summary>
    /// LSSサイト・MassMateの関数リストの作成を提供します。
    /// </summary>
    internal class LSSFunctionFactory
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LSSFunctionFactory()
        {

        }

        /// <summary>
        /// 関数オブジェクトのリストを作成を行います。
        /// </summary>
        /// <returns>作成した関数オブジェクト</returns>
        public Function GetList()
        {
            // Builds the list by prepending each function to the current head; sqrt is the only
            // entry, so its next is null.
            Function retFunc = null;
            LSSFunctionFactory.SqrtFunc sqrtFunc = new SqrtFunc();

            sqrtFunc.AddNext(retFunc);
            retFunc = sqrtFunc;

            return retFunc;
        }

        /// <summary>
        /// 平方根の計算クラス
        /// </summary>
        class SqrtFunc : Function
        {
            /// <summary>
            /// コンストラクタ
            /// 基底クラスにクラス呼称の文字列修飾
            /// 名称を設定します。
            /// </summary>
            public SqrtFunc() : base("sqrt")
            {

            }

            /// <summary>
            /// 平方根の計算を行う関数です。
            /// </summary>
            /// <param name="value">計算する値</param>
            /// <returns>valueの平方根を返す</returns>
            public override double Calculate(double value = 0.0)
            {
                // Negative input yields NaN, following Math.Sqrt.
                return Math.Sqrt(value);
            }
        }
    }
}
