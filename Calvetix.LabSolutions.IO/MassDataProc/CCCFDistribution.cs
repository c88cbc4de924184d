using System.Collections.Generic;
using MathNet.Numerics.Distributions;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// F distribution statistics of a calibration curve (the counterpart of CCCTDistribution that the
    /// polynomial templates choose with DISTRIBUTION_F): the band multiplier is the simultaneous
    /// (Working-Hotelling) constant sqrt(p * F95(p, n - p)), p being the restricted degree.
    /// </summary>
    internal class CCCFDistribution : CCPolyStatistics
    {
        public override int Update(List<CDataPair> pTransedList)
        {
            int tResult = base.Update(pTransedList);
            if (tResult != 0)
            {
                m_StatisticsConstant.SetValidFlag(false);
                return tResult;
            }

            int tDegFreedom = m_NoOfStandards - m_RestrictedDegree;
            if (m_RestrictedDegree == 0 || tDegFreedom < 1)
            {
                m_StatisticsConstant.SetValidFlag(false);
                return -21;
            }

            double f95 = FisherSnedecor.InvCDF(m_RestrictedDegree, tDegFreedom, 0.95);
            m_StatisticsConstant.SetValidFlag(true);
            m_StatisticsConstant.SetValue(System.Math.Sqrt(m_RestrictedDegree * f95));
            return 0;
        }
    }
}
