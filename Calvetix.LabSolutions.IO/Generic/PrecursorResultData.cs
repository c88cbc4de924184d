namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// リザルトデータ関連情報
    /// </summary>
    public class PrecursorResultData
    {
        /// <summary>
        /// サーベイスキャンリスト
        /// </summary>
        public System.Collections.Generic.List<PrecursorSurvey> SurveyList
        {
            get; internal set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrecursorResultData()
        {
            SurveyList = new System.Collections.Generic.List<PrecursorSurvey>(); // 取得：IoModule,リザルト情報
        }

        /// <summary>
        /// この値型メンバのコピーを作る
        /// </summary>
        /// <returns>コピーを返す</returns>
        public PrecursorResultData Clone()
        {
            // MemberwiseCloneはshallow copy
            var cpy = (PrecursorResultData)this.MemberwiseClone();

            // shallow copyにより、Referenceをコピーしてしまったメンバーをdeep copyする
            cpy.SurveyList = new System.Collections.Generic.List<PrecursorSurvey>(this.SurveyList);

            return cpy;
        }

        /// <summary>
        /// このオブジェクトをクリアする
        /// </summary>
        public void Clear()
        {
            SurveyList = new System.Collections.Generic.List<PrecursorSurvey>(); // 取得：IoModule,リザルト情報
        }

        /// <summary>
        /// メンバをコピーする
        /// </summary>
        /// <param name="dst">コピー先</param>
        internal void CopyTo(PrecursorResultData dst)
        {
            // The list is new, but the PrecursorSurvey entries are shared between this object and
            // dst.
            dst.SurveyList = new System.Collections.Generic.List<PrecursorSurvey>(this.SurveyList); // 取得：IoModule,リザルト情報
        }
    }
}
