/*
 * Holds one SIM channel's Q1 word, Q3 word and raw intensity, whose top bit flags saturation.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal class SLcms8030RawdataChanneldata
    {
        #region constructor
        #endregion

        #region field
        internal uint _q1Mz;
        internal uint _q3Mz;
        internal uint _intensity;
        #endregion

    }
}
