namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>TLMPeakpickingParam.h</para>
    /// <para>Peak Picking パラメータ</para>
    /// </summary>
    class Tlm3030PeakpickingParam
    {
        /// <summary>
        /// <para>使用していないが、tlmRawData側にはChannelバッファが残っているので</para>
        /// <para>一応位置を合わせて。</para>
        /// </summary>
        public ushort Decchi { get; internal set; }

        /// <summary>
        /// <para>m/z位置が 'Peakpickwidth - 隣接データ点' 以上離れているデータの場合に</para>
        /// <para>テーブルに再登録する</para>
        /// </summary>
        public ushort PeakPickContinuousIncPoints { get; internal set; }

        /// <summary>
        /// <para>ピーク幅（データ点数単位）</para>
        /// </summary>
        public ushort PeakPickWidthPoints { get; internal set; }

        /// <summary>
        /// <para>テーブル上ピーク強度値がそれ以下の場合に</para>
        /// <para>ピーク着底としてピーク登録処理を行う値のパラメータ</para>
        /// </summary>
        public ushort PeakPickEndRatioFromMaxInt { get; internal set; }

        /// <summary>
        /// A shallow copy is enough because every field is a value type, so later changes to the
        /// caller's object do not affect processing.
        /// </summary>
        internal Tlm3030PeakpickingParam Clone()
        {
            return (Tlm3030PeakpickingParam)this.MemberwiseClone();
        }
    }
}
