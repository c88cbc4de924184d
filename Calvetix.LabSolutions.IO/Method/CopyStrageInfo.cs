namespace Calvetix.LabSolutions.IO.Method
{
    /// <summary>
    /// 格納ストレージ名コピー用の情報クラス
    /// </summary>
    internal class CopyStrageInfo
    {
        /// <summary>
        /// データファイル格納ストレージ名
        /// </summary>
        internal string StrageNameInDataFile { get; set; }

        /// <summary>
        /// メソッドファイル格納ストレージ名
        /// </summary>
        internal string StrageNameInMethodFile { get; set; }

        /// <summary>
        /// ストレージ有無
        /// </summary>
        internal bool IsStorage { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CopyStrageInfo()
        {
            // Names start empty rather than null, so callers can concatenate or compare them
            // without a null check; a new instance assumes the storage exists.
            this.StrageNameInDataFile = "";
            this.StrageNameInMethodFile = "";
            this.IsStorage = true;
        }
    }
}
