using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Class representing a quadratic
    /// </summary>
    internal class C2ndPolynomial
    {
        /// <summary>
        /// m_k2
        /// </summary>
        protected double	m_k2;
        /// <summary>
        /// m_k1
        /// </summary>
        protected double	m_k1;
        /// <summary>
        /// m_k0
        /// </summary>
        protected double	m_k0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="k2">k2</param>
        /// <param name="k1">k1</param>
        /// <param name="k0">k0</param>
        public C2ndPolynomial(double k2, double k1, double k0)
        {
            m_k2		= k2;
            m_k1		= k1;
            m_k0		= k0;
        }

        /// <summary>
        /// Set Coefficients of 2nd polynomial
        /// </summary>
        /// <param name="k2">square term</param>
        /// <param name="k1">First term</param>
        /// <param name="k0">Constant term</param>
        public void SetCoefficients(double k2, double k1, double k0)
        {
            m_k2		= k2;
            m_k1		= k1;
            m_k0		= k0;
        }

        /// <summary>
        /// Returns the real solution of the quadratic equation (y = k0 + k1x + k2x2)
        /// </summary>
        /// <param name="YValue">y Value</param>
        /// <param name="pSolutionMin">x lower Value</param>
        /// <param name="pSolutionMax">x.upper Value</param>
        /// <returns>Solution of real number of x</returns>
        /// <returns>2 There are two real Solution</returns>
        /// <returns>1 There is only one real solutions;</returns>
        /// <returns>0 No real solutions</returns>
        public int GetRealSolution(double YValue, ref double pSolutionMin, ref double pSolutionMax)
        {
            double tSol1	= 0;
            double tSol2	= 0;
            // With no square term the equation is linear; only pSolutionMin is written and 1 is
            // returned.
            if (Math.Abs(m_k2)							< double.Epsilon)
            {
                if (Math.Abs(m_k1)						< double.Epsilon)
                {
                    // Both k2 and k1 zero means y does not depend on x, so no x can be solved.
                    return 0;
                }
                else
                {
                    pSolutionMin							= (YValue - m_k0) / m_k1;
                    return 1;
                }
            }

            // Discriminant of k2 x^2 + k1 x + (k0 - y); a negative value means the curve never
            // reaches YValue.
            double tDistance								= m_k1 * m_k1 - 4 * m_k2 * (m_k0 - YValue);

            if (tDistance									< 0)
            {
                return 0;
            }

            double tDisSqrt									= Math.Sqrt(tDistance);
            // The two roots of the quadratic; a zero discriminant gives two equal roots and still
            // returns 2.
            tSol1											= (tDisSqrt - m_k1) / (2 * m_k2);
            tSol2											= (tDisSqrt + m_k1) / (-2 * m_k2);

            // Swapping keeps pSolutionMin no greater than pSolutionMax whatever the sign of k2.
            if (tSol1										> tSol2)
            {
                Tool.Swap<double>(ref tSol1, ref tSol2);
            }

            pSolutionMin									= tSol1;
            pSolutionMax									= tSol2;

            return 2;
        }

        /// <summary>
        /// get the of y value
        /// </summary>
        /// <param name="XValue">XValue</param>
        /// <returns></returns>
        public double GetForwardValue(double XValue)
        {
            return m_k2 * XValue * XValue + m_k1 * XValue + m_k0;
        }
    }
}
