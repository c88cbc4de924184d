/*
 * Fixed table of 5000 peak objects created up front; only the first entries, up to PeakPicking's
 * returned count, are filled, and the rest stay zero.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>ピーク変換後テーブルリスト</para>
    /// </summary>
    class Tlm3030PickedPeaks
    {
        private const int TLM3030_MAX_PEAKS = 5000;

        /// <summary>
        /// ピーク情報
        /// </summary>
        public Tlm3030Peak[] Peaks { get; internal set; }

        internal Tlm3030PickedPeaks()
        {
            Peaks = new Tlm3030Peak[TLM3030_MAX_PEAKS];
            for (int i = 0; i < TLM3030_MAX_PEAKS; i++)
            {
                Peaks[i] = new Tlm3030Peak();
            }
        }
    }
}
