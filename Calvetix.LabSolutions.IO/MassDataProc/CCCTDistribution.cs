/*
 * Runs the CCPolyStatistics update and then sets the statistics constant to the tabulated t95
 * value for the current degrees of freedom. A base failure, a zero restriction count or fewer than
 * one degree of freedom marks the constant invalid, so the base offset methods then return -21.
 */
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Class representing the t distribution
    /// </summary>
    internal class CCCTDistribution : CCPolyStatistics
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CCCTDistribution() : base()
        {
        }

        /// <summary>
        /// data update
        /// </summary>
        /// <param name="pTransedList">List of transformed data</param>
        /// <returns>Process error code</returns>
        ///	<returns>0 No error>=1 Error system reserve</returns>
        ///	<returns><0 Error statistics</returns>
        public override int Update(List<CDataPair> pTransedList)
        {
            int tResult			= base.Update(pTransedList);

            // The base code is passed back as it is, but the constant is marked invalid first so
            // that a value from an earlier update cannot still be used.
            if (tResult			!= 0)
            {
                m_StatisticsConstant.SetValidFlag(false);
                return tResult;
            }

            if (m_RestrictedDegree == 0)
            {
                m_StatisticsConstant.SetValidFlag(false);
                return -21;
            }

            // Five standards with two restrictions give 3 degrees of freedom, which selects the
            // third table entry.
            int tDegFreedom = m_NoOfStandards - m_RestrictedDegree;

            if (tDegFreedom < 1)
            {
                m_StatisticsConstant.SetValidFlag(false);
                return -21;
            }

            double StatisticsConstant = 0;

            if (Calculate_t95_Value(tDegFreedom, ref StatisticsConstant) != true)
            {
                m_StatisticsConstant.SetValidFlag(false);
                return -21;
            }

            m_StatisticsConstant.SetValidFlag(true);
            m_StatisticsConstant.SetValue(StatisticsConstant);

            return 0;
        }
    }
}
