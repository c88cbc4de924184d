namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// ライブラリファイル情報
    /// </summary>
    public class MassLibFile
    {

        /// <summary>
        /// ライブラリファイルパス
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 使用した場合の類似度配点定数(0-1000)
        /// </summary>
        public short MinSI { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MassLibFile()
        {
            Initialize();
        }

        /// <summary>
        /// オブジェクトのディープコピーを作成する
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        internal MassLibFile Clone()
        {
            // FilePath is a string and MinSI a number, so the memberwise copy shares nothing that
            // can change.
            return (MassLibFile)this.MemberwiseClone();
        }

        /// <summary>
        /// 情報の比較
        /// </summary>
        /// <param name="srcObj">比較先オブジェクト</param>
        /// <returns>
        /// True: 不一致
        /// False: 一致
        /// </returns>
        internal bool Compare(MassLibFile srcObj)
        {
            // Returns true when they differ. Paths compare ordinally and case-sensitively, so
            // paths differing only in letter case count as different.
            if (this.FilePath != srcObj.FilePath || this.MinSI != srcObj.MinSI)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 情報初期化
        /// </summary>
        private void Initialize()
        {
            this.FilePath = "";
            this.MinSI = 0;
        }
    }
}
