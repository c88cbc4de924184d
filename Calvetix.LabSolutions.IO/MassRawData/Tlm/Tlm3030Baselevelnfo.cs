namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>Ipf_baseLevelInfo.h</para>
    /// <para>自動ベースライン計算情報</para>
    /// </summary>
    class Tlm3030Baselevelnfo
    {
        /// <summary>
        /// <para>データ開始時間からAutoBaseLevel実行時間 又は 1000(ms)のどちらかの値に</para>
        /// <para>Threshold=10の値を掛けた時間までのベースレベル値</para>
        /// </summary>
        public float BaseLevel10 { get; internal set; }

        /// <summary>
        /// <para>データ開始時間からAutoBaseLevel実行時間 又は 1000(ms)のどちらかの値に</para>
        /// <para>Threshold=10の値を掛けた時間までのベース分散値</para>
        /// </summary>
        public float BaseDispersion10 { get; internal set; }

        /// <summary>
        /// <para>データ開始時間からAutoBaseLevel実行時間 又は 1000(ms)のどちらかの値に</para>
        /// <para>Threshold=2000の値を掛けた時間までのベースレベル値</para>
        /// </summary>
        public float BaseLevel2000 { get; internal set; }

        /// <summary>
        /// <para>データ開始時間からAutoBaseLevel実行時間 又は 1000(ms)のどちらかの値に</para>
        /// <para>Threshold=2000の値を掛けた時間までのベース分散値</para>
        /// </summary>
        public float BaseDispersion2000 { get; internal set; }
    }
}
