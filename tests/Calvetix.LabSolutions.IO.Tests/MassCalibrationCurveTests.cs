/*
 * Fits calibration curves through CNormalPolyTemplate using the transforms C1Without0, C1With0 and
 * C2Without0. The tests check coefficients, evaluation in both directions, correlation, 95%
 * confidence bands and limits against values computed by hand. Curve is the shared builder: it
 * initializes a template with a transform, adds every standard with weight 1.0, and requires
 * UpdateWorkingCurve to return 0 before any getter is called. The band tests build a second
 * template by the same steps, but set DISTRIBUTION_F before Initialize, and compare the widths of
 * the two bands.
 */
using System;
using Calvetix.LabSolutions.IO.MassDataProc;
using NUnit.Framework;

namespace Calvetix.LabSolutions.IO.Tests
{
    /// <summary>
    /// MS calibration curves (J11) made from standards here, with the curve templates and transforms that
    /// MassDataProcObject joins for a compound (MakeBasePolyTemplate: conc on X, area on Y).
    /// </summary>
    [TestFixture]
    public class MassCalibrationCurveTests
    {
        /// <summary>
        /// conc and area are read at the same index, so they must be the same length. The calls run
        /// in a fixed order: Initialize, then every AddStandard, then UpdateWorkingCurve.
        /// </summary>
        private static CNormalPolyTemplate Curve(CBaseTrans trans, double[] conc, double[] area)
        {
            CNormalPolyTemplate curve = new CNormalPolyTemplate();
            curve.Initialize(trans, null, null);
            for (int i = 0; i < conc.Length; i++)
            {
                curve.AddStandard(conc[i], area[i], 1.0);
            }
            Assert.That(curve.UpdateWorkingCurve(), Is.EqualTo(0));
            return curve;
        }

        [Test]
        public void LinearCurveGivesCoefficientsAndConcentrationOfAnArea()
        {
            // area = 200 * conc + 50
            CNormalPolyTemplate curve = Curve(new C1Without0(), new[] { 1.0, 2.0, 5.0, 10.0 }, new[] { 250.0, 450.0, 1050.0, 2050.0 });

            // The coefficients are filled highest power first; a straight line uses only k1, the
            // slope, and k0, the intercept.
            double k3 = 0, k2 = 0, k1 = 0, k0 = 0;
            Assert.That(curve.GetCoefficients(ref k3, ref k2, ref k1, ref k0), Is.True);
            Assert.That(k1, Is.EqualTo(200.0).Within(1e-6));
            Assert.That(k0, Is.EqualTo(50.0).Within(1e-6));

            double conc = 0;
            // Inverting the line gives (1250 - 50) / 200 = 6.
            Assert.That(curve.YtoX(1250.0, ref conc), Is.EqualTo(0));
            Assert.That(conc, Is.EqualTo(6.0).Within(1e-9));
            double r = 0;
            // Every standard lies exactly on 200 × conc + 50 (for example, 250 = 200 + 50), so r
            // is 1.
            Assert.That(curve.GetCorrelationCoef_Org(ref r), Is.EqualTo(0));
            Assert.That(r, Is.EqualTo(1.0).Within(1e-9));
        }

        [Test]
        public void CurveThroughZeroHasNoIntercept()
        {
            CNormalPolyTemplate curve = Curve(new C1With0(), new[] { 1.0, 2.0, 4.0 }, new[] { 110.0, 190.0, 410.0 });

            double k3 = 0, k2 = 0, k1 = 0, k0 = 0;
            curve.GetCoefficients(ref k3, ref k2, ref k1, ref k0);
            // k0 is exactly zero because the transform fits no intercept. The slope is (1 × 110 +
            // 2 × 190 + 4 × 410) / (1 + 4 + 16) = 2130 / 21 ≈ 101.43.
            Assert.That(k0, Is.EqualTo(0.0));
            // least squares through the origin: sum(xy) / sum(xx)
            Assert.That(k1, Is.EqualTo((110.0 + 380.0 + 1640.0) / 21.0).Within(1e-9));
        }

        [Test]
        public void QuadraticCurveFitsItsStandards()
        {
            // area = 3 conc^2 + 20 conc + 5
            double[] conc = { 1.0, 2.0, 4.0, 8.0 };
            double[] area = new double[conc.Length];
            // This gives areas of 28, 57, 133 and 357, all exactly on the curve, so the fit must
            // return 3, 20 and 5.
            for (int i = 0; i < conc.Length; i++) area[i] = 3 * conc[i] * conc[i] + 20 * conc[i] + 5;
            CNormalPolyTemplate curve = Curve(new C2Without0(), conc, area);

            double k3 = 0, k2 = 0, k1 = 0, k0 = 0;
            curve.GetCoefficients(ref k3, ref k2, ref k1, ref k0);
            Assert.That(new[] { k2, k1, k0 }, Is.EqualTo(new[] { 3.0, 20.0, 5.0 }).Within(1e-6));
            double y = 0;
            // At conc 3: 3 × 9 + 20 × 3 + 5 = 92.
            curve.XtoY(3.0, ref y);
            Assert.That(y, Is.EqualTo(92.0).Within(1e-6));
        }

        [Test]
        public void SimultaneousFBandIsWiderThanTheTBand()
        {
            // Six standards on a straight line leave 6 - 2 = 4 degrees of freedom for the critical
            // values.
            double[] conc = { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0 };
            double[] area = { 102.0, 197.0, 305.0, 398.0, 503.0, 596.0 };
            CNormalPolyTemplate t = Curve(new C1Without0(), conc, area);
            CNormalPolyTemplate f = new CNormalPolyTemplate();
            // The distribution type is set before Initialize, while t keeps the template's
            // default.
            f.SetDistributionType(CBasePolyTemplate.DISTRIBUTION_F);
            f.Initialize(new C1Without0(), null, null);
            for (int i = 0; i < conc.Length; i++) f.AddStandard(conc[i], area[i], 1.0);
            Assert.That(f.UpdateWorkingCurve(), Is.EqualTo(0));

            double tUp = 0, tLow = 0, fUp = 0, fLow = 0;
            // Both fits share the same standards and so the same standard error, which reduces the
            // ratio of band widths to the ratio of the two critical values.
            Assert.That(t.Get95Confidence(3.5, ref tUp, ref tLow), Is.EqualTo(0));
            Assert.That(f.Get95Confidence(3.5, ref fUp, ref fLow), Is.EqualTo(0));
            // t(0.975; 4) = 2.776 against sqrt(2 F(0.95; 2, 4)) = sqrt(2 * 6.9443) = 3.7267
            Assert.That((fUp - fLow) / (tUp - tLow), Is.EqualTo(3.7267 / 2.776).Within(1e-3));
        }

        [Test]
        public void TBandOfThirtyDegreesOfFreedomTakesTheTableValue()
        {
            // Thirty-two standards leave 30 degrees of freedom. The offset (i % 3 - 1) × 4 cycles
            // through -4, 0 and +4, so the residuals are not zero.
            double[] conc = new double[32], area = new double[32];
            for (int i = 0; i < 32; i++) { conc[i] = i + 1; area[i] = 100 * (i + 1) + (i % 3 - 1) * 4; }
            CNormalPolyTemplate t = Curve(new C1Without0(), conc, area);
            CNormalPolyTemplate f = new CNormalPolyTemplate();
            f.SetDistributionType(CBasePolyTemplate.DISTRIBUTION_F);
            f.Initialize(new C1Without0(), null, null);
            for (int i = 0; i < conc.Length; i++) f.AddStandard(conc[i], area[i], 1.0);
            Assert.That(f.UpdateWorkingCurve(), Is.EqualTo(0));

            double tUp = 0, tLow = 0, fUp = 0, fLow = 0;
            Assert.That(t.Get95Confidence(10.5, ref tUp, ref tLow), Is.EqualTo(0));
            Assert.That(f.Get95Confidence(10.5, ref fUp, ref fLow), Is.EqualTo(0));
            // t(0.975; 30) = 2.042 against sqrt(2 F(0.95; 2, 30)) = sqrt(2 * 3.3158) = 2.5752
            Assert.That((fUp - fLow) / (tUp - tLow), Is.EqualTo(2.5752 / 2.042).Within(1e-3));
        }

        [Test]
        public void QuadraticDetectionLimitTakesTheRootOnTheRisingSide()
        {
            // area = 3 conc^2 - 2 conc + 50: rising over the standards though the linear coefficient is negative
            double[] conc = { 1.0, 2.0, 4.0, 8.0 };
            double[] area = new double[conc.Length];
            // The areas are 51, 58, 90 and 226, rising over all four standards.
            for (int i = 0; i < conc.Length; i++) area[i] = 3 * conc[i] * conc[i] - 2 * conc[i] + 50;
            // The transform is kept because it holds the fitted coefficients after Curve and
            // answers GetDetectionLimit itself.
            var trans = new C2Without0();
            Curve(trans, conc, area);

            // 10 above the intercept: 3 x^2 - 2 x - 10 = 0, whose positive root is the limit
            double limit = 0;
            // The positive root is (2 + √124) / 6 ≈ 2.189; the other root, about -1.523, is not
            // taken.
            Assert.That(trans.GetDetectionLimit(10.0, ref limit), Is.EqualTo(0));
            Assert.That(limit, Is.EqualTo((2 + Math.Sqrt(124)) / 6).Within(1e-6));
        }

        [Test]
        public void LimitsOfAStraightLineThroughTwoStandardsAreNotGiven()
        {
            // Two standards leave no degree of freedom, so the error deviation cannot be estimated.
            CNormalPolyTemplate curve = Curve(new C1Without0(), new[] { 1.0, 2.0 }, new[] { 250.0, 450.0 });

            double limit = 0;
            // Both limits return -21 when n - 2 is 0, and limit is not checked.
            Assert.That(curve.GetDetectionLimit(CBasePolyTemplate.DTLIMIT_C_33, CBasePolyTemplate.DTLIMIT_V_SIGMA, ref limit), Is.EqualTo(-21));
            Assert.That(curve.GetQuantitationLimit(CBasePolyTemplate.QTLIMIT_C_100, CBasePolyTemplate.DTLIMIT_V_SIGMA, ref limit), Is.EqualTo(-21));
        }
    }
}
