/*
 * Checks that MathUtil converts m/z and charge to mass and back within 1e-9.
 */
using NUnit.Framework;
using FeatureFinder.Util;

namespace LcmsFeatureFinderTests
{
    public class MathUtilTests
    {
        [Test]
        public void TestCalculateMassAndMz()
        {
            const double mz = 300.5289;
            const int charge = 3;
            var mass = MathUtil.CalculateMass(mz, charge);
            Assert.AreEqual(900.57942353323, mass, 0.000000001);
            // Example: 300.5289 at charge 3 gives 900.57942353323, and converting back must return
            // 300.5289.
            var resultMz = MathUtil.CalculateMz(mass, charge);
            Assert.AreEqual(mz, resultMz, 0.000000001);
        }

    }
}
