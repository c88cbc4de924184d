namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// Define the PickedPeaks class.
    /// </summary>
    internal class Tlm8080PickedPeaks
    {
        // Maximum number of peak
        private const int TLM8080_MAX_PEAKS = 5000;

        // Gets the 1個のピークの情報
        public Tlm8080Peak[] Peaks { get; internal set; }

        /// <summary>
        /// All 5000 entries are allocated up front so results can be written by index. Only the
        /// first entries, up to the count PeakPicking returns, hold data.
        /// </summary>
        internal Tlm8080PickedPeaks()
        {
            this.Peaks = new Tlm8080Peak[TLM8080_MAX_PEAKS];
            for (int i = 0; i < TLM8080_MAX_PEAKS; i++)
            {
                this.Peaks[i] = new Tlm8080Peak();
            }
        }
    }
}
