namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Codes of the calibration-curve arithmetic (C*.cs curve classes): result codes, coefficient
    /// indices, the number of real solutions and the curve restriction.
    /// </summary>
    internal static class Las
    {
        /// <summary>Result of a curve calculation; NORMAL_TERMINATION is success.</summary>
        internal enum LAS_ERROR
        {
            NORMAL_TERMINATION = 0,
            NUMBER_OF_POINTS_INADEQUATE,
            ALL_COEFFICIENTS_ZERO,
            MEMORY_SHORTAGE,
            WORKING_CURVE_NOT_CREATED,
            TARGET_Y_VALUE_ARRAY_NON_INCREASE,
            NOT_SINFARE,
            NO_REAL_SOLUTIONS,
            NO_DEFINITION_AVAILABLE,
            NO_CONCENTRATION_SPECIFIED,
            MULTIPLE_X_SOLUTIONS_INDEFINABLE,
            ZERO_IN_REGRESSION_WITH_0,
            ZERO_IN_CURVESLOPE,
        }

        /// <summary>Index of a coefficient in the curve's coefficient array (1st = constant term).</summary>
        internal enum WL_CURVE
        {
            COEF_1ST = 0,
            COEF_2ND = 1,
            COEF_3RD = 2,
            COEF_4TH = 3,
        }

        /// <summary>Number of real solutions a polynomial gives for a y value.</summary>
        internal enum GET_REAL_SOLUTION
        {
            NO_REAL_SOLUTIONS = 0,
            ONE_REAL_SOLUTION = 1,
            MULTIPLE_SOLUTIONS = 2,
        }

        /// <summary>Restriction on the curve's shape.</summary>
        internal enum RESTRICT
        {
            NO_MATTER = 0,
        }
    }
}
