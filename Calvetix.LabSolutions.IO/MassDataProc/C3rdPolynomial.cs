using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Class representing a cubic
    /// </summary>
    internal class C3rdPolynomial
    {
        /// <summary>
        /// m_k3
        /// </summary>
        protected double	m_k3;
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
        /// m_FirstCan
        /// </summary>
        protected double	m_FirstCan;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="k3">cubic term</param>
        /// <param name="k2">square term</param>
        /// <param name="k1">First term</param>
        /// <param name="k0">Constant term</param>
        public C3rdPolynomial(double k3, double k2, double k1, double k0)
        {
            m_k3		= k3;
            m_k2		= k2;
            m_k1		= k1;
            m_k0		= k0;
            m_FirstCan	= 0;
        }

        /// <summary>
        /// Set Coefficients of 3rd polynomial
        /// </summary>
        /// <param name="k3">cubic term</param>
        /// <param name="k2">square term</param>
        /// <param name="k1">First term</param>
        /// <param name="k0">Constant term</param>
        public void SetCoefficients(double k3, double k2, double k1, double k0)
        {
            m_k3		= k3;
            m_k2		= k2;
            m_k1		= k1;
            m_k0		= k0;
        }

        /// <summary>
        /// Set the first candidate the solution
        /// </summary>
        /// <param name="FirstCan"></param>
        public void SetFirstCandidate(double FirstCan)
        {
            m_FirstCan	= FirstCan;
        }

        /// <summary>
        /// Returns one real solution of cubic equation
        /// y = k0 + k1x + k2x^2 + k3x^3
        /// </summary>
        /// <param name="YValue">YValue</param>
        /// <param name="pSolution">pSolution</param>
        /// <returns>Solutions of real number</returns>
        /// <returns>1 Has a real number solution</returns>
        /// <returns>0 There is no real number solution true</returns>
        public int GetRealSolution(double YValue, ref double pSolution)
        {
            int tResult								= 0;
            int result								= 0;
            // With no cubic term the quadratic is only used to test whether any real root exists;
            // Newton iteration still runs on the cubic form.
            if (Math.Abs(m_k3)						< double.Epsilon)
            {
                double Solution1					= 0;
                double Solution2					= 0;
                C2ndPolynomial pQuad				= new C2ndPolynomial(m_k2, m_k1, m_k0);

                if (pQuad							!= null)
                {
                    tResult							= pQuad.GetRealSolution(YValue, ref Solution1, ref Solution2);
                }
                else
                {
                    result							= -24;
                }
            }
            else
            {
                // A true cubic always has at least one real root, so the iteration is always
                // attempted.
                tResult								= 1;
            }

            if (result								== 0)
            {
                if (tResult							== 0)
                {
                    // -10 is returned when the reduced quadratic has no real solution, and
                    // pSolution is left unchanged.
                    result							= -10;
                }
                else
                {
                    // Newton's method starts at the candidate from SetFirstCandidate, so the root
                    // found depends on that starting point.
                    double xn						= m_FirstCan;
                    double xnp						= m_FirstCan + 1;
                    double eps						= 1;	// Issue epsilon value.

                    int trial						= 0;
                    while (Math.Abs(eps)			> 1E-5)
                    {
                        // The cap of about 100 steps stops a non-converging run; the last xn is
                        // still returned with result 0.
                        if (trial					> 100)			break;
                        trial++;

                        double fx					= GetForwardValue(xn) - YValue;
                        double dfxValue				= 0;
                        dfx(xn, ref dfxValue);

                        if (Math.Abs(dfxValue)		< double.Epsilon)
                        {
                            // Retry
                            double tempx			= xn;
                            // With a zero slope Newton cannot step, so x moves halfway toward the
                            // previous point, or to x + 0.5 on the first step, and tries again.
                            xn						= (xn + xnp) / 2;
                            xnp						= tempx;
                        }
                        else
                        {
                            xnp						= xn;
                            // The stop test uses a relative step scaled by |x| + 0.125, so near x
                            // = 0 it does not divide by zero and acts close to an absolute test.
                            eps						= -fx / (dfxValue * (Math.Abs(xn) + 0.125));
                            xn						-= fx / dfxValue;
                        }
                    }

                    pSolution						= xn;
                    result							= 0;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the forward value of the 3rd dimensional expression
        /// </summary>
        /// <param name="XValue">XValue</param>
        /// <returns>Forward value</returns>
        public double GetForwardValue(double XValue)
        {
            return m_k3 * XValue * XValue * XValue + m_k2 * XValue * XValue + m_k1 * XValue + m_k0;
        }

        /// <summary>
        /// Returns the derivative of the 3rd dimensional expression
        /// y=	3k3x^2 + 2k2x + k1
        /// </summary>
        /// <param name="XValue">XValue</param>
        /// <param name="pYValue">Derivative value</param>
        /// <returns>Processing error code</returns>
        /// <returns>0 No error</returns>
        /// <returns>1> Error system reserve</returns>
        /// <returns><0 Analysis of the error</returns>
        protected int dfx(double XValue, ref double pYValue)
        {
            // Slope of the cubic used for the Newton step.
            pYValue	= 3 * m_k3 * XValue * XValue + 2 * m_k2 * XValue + m_k1;
            return 0;
        }
    }
}
