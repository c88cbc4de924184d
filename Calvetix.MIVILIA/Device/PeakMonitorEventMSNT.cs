using Calvetix.MIVILIA.Parameter;

namespace Calvetix.MIVILIA.Device
{
    public sealed partial class PeakMonitorEventMSNT
    {
        // Margins in 0.01 u: 10.00 u before the start (when asked for) and 1.00 u after the end.
        private static readonly uint _frontMargin_10mu = 1000;
        private static readonly uint _behindMargin_10mu = 100;

        /// <summary>
        /// Stores the target range widened by the margins. The front margin shrinks so that the
        /// scan start does not go below the instrument minimum.
        /// </summary>
        public PeakMonitorEventMSNT(uint startMz_10mu, uint endMz_10mu, bool isRequireFrontMargin) : this()
        {
            var min = (uint)ParameterRanges.AnalysisMzForInstrument_0_01u.MinValue;
            MzMarginFront10Mu = isRequireFrontMargin ? _frontMargin_10mu : 0;
            if (startMz_10mu < min + MzMarginFront10Mu)
            {
                MzMarginFront10Mu = startMz_10mu > min ? startMz_10mu - min : 0;
            }
            MzMarginBehind10Mu = _behindMargin_10mu;
            StartMz10Mu = startMz_10mu - MzMarginFront10Mu;
            EndMz10Mu = endMz_10mu + MzMarginBehind10Mu;
        }
    }
}
