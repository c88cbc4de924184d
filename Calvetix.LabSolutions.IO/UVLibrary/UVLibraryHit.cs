using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.UVLibrary
{
    // <summary>
    /// 検索ヒット構造体
    /// </summary>
    public class UVLibraryHit
    {
        /// <summary>
        /// ヒットスペクトルのレコード番号を格納
        /// </summary>
        public int SerialId { get; set; }

        /// <summary>
        /// 相関係数
        /// </summary>
        public int Si { get; set; }

        /// <summary>
        /// 装置固有標記値(レジストリ登録時の参照スペクトルID)
        /// </summary>
        public int TrsHld { get; set; }

        /// <summary>
        /// 類似度(類似係数)
        /// </summary>
        public double Similarity { get; set; }

        /// <summary>
        /// ファイル名(挿入否)
        /// </summary>
        public string FileName { get; set; } = "";
    }

    /// <summary>
    /// Wraps the hits of one search; the list starts empty, never null, so callers can add or
    /// iterate without a check.
    /// </summary>
    public class UVLibraryHitList
    {
        /// <summary>
        /// 値
        /// </summary>
        public List<UVLibraryHit> Hit { get; set; } = new List<UVLibraryHit>();
    }
}
