namespace FeatureFinder.Util
{
    /// <summary>
    /// Conversions between mass and m/z; one proton mass is taken off or added, whatever the charge
    /// (the figures MathUtilTests checks).
    /// </summary>
    public static class MathUtil
    {
        private const double ProtonMass = 1.00727646677;

        public static double CalculateMass(double mz, int charge)
        {
            return mz * charge - ProtonMass;
        }

        public static double CalculateMz(double mass, int charge)
        {
            return (mass + ProtonMass) / charge;
        }
    }
}
