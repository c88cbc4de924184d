/*
 * Converts mass-to-charge values between integer scales that differ by powers of ten and double
 * values. It also turns strings or chemical formulas into positive masses, returning NaN instead
 * of throwing for any unusable input.
 */
using System;
using Calvetix.MSO.Algorithm.Formula;

namespace Calvetix.SYLEDOR
{
    public static class MzConverter
    {
        public static readonly uint MCExtractLower10000u = 4000;
        public static readonly uint MCExtractUpper10000u = 5999;

        /// <summary>
        /// Divides by 100: 12345 becomes 123.45.
        /// </summary>
        public static double From10muTo1u(uint mz10mu)
        {
            return mz10mu / 100.0;
        }

        public static uint From10muTo100uu(uint mz10mu)
        {
            // Multiplies by 100, so inputs above 42,949,672 exceed the uint range.
            return mz10mu * 100;
        }

        // ( 1u) →(10000u) : 1u    * 10000 = 10000u
        public static uint To10000u(double mz1u)
        {
            // Rounds to the nearest integer, with halves going away from zero; 1.5 gives 15000.
            return (uint)Math.Round(mz1u * 10000, MidpointRounding.AwayFromZero);
        }

        public static double From10000uTo1u(uint mz10000)
        {
            return mz10000 / 10000.0;
        }

        public static uint From10000uTo10Mu(uint mz10000)
        {
            // Integer division truncates: 1234567 becomes 12345.
            return mz10000 / 100;
        }

        // (0.1u) → (10mu) : 0.1u  * 100   =    10mu
        public static uint From1uTo10Mu(double mz1u)
        {
            // 0.125 × 100 = 12.5, which rounds away from zero to 13.
            return (uint)Math.Round(mz1u * 100, MidpointRounding.AwayFromZero);
        }

        public static double StringToMz(string value)
        {
            try
            {
                // double.Parse uses the current culture. Null or unparsable input throws and is
                // caught below, and zero, negative or NaN results fail mz > 0, so all of these
                // give NaN.
                double mz = double.Parse(value);
                return mz > 0 ? mz : double.NaN;
            }
            catch (Exception)
            {
            }

            return double.NaN;
        }

        public static double ChemicalFormulaToMonoisotopicMass(string chemicalFormula)
        {
            try
            {
                double mz = (new ChemFormula(chemicalFormula)).MonoisotopicMass;
                return mz > 0 ? mz : double.NaN;
            }
            catch (Exception)
            {
            }

            return double.NaN;
        }

        public static double StringToMonoisotopicMass(string value)
        {
            // The formula reading is tried first; the string is parsed as a plain number only when
            // that reading fails or is not positive.
            double mz = ChemicalFormulaToMonoisotopicMass(value);
            if (double.IsNaN(mz))
            {
                mz = StringToMz(value);
            }

            return mz;
        }

        public static double ChemicalFormulaToMolecularWeight(string chemicalFormula)
        {
            try
            {
                double mw = 0.0;
                ChemFormula cf = new ChemFormula(chemicalFormula);
                foreach (FormulaElement fe in cf.Elements)
                {
                    // 存在比と質量数を使った天然での存在比を求める。
                    DefaultElement de = ChemElements.Element(fe.Symbol);
                    for (int i = 0; i < de.IsotopeRatios.Length; i++)
                    {
                        // Each isotope adds count × ratio × mass. For example, ratios 0.75/0.25
                        // with masses 35/37 give two atoms 2 × (26.25 + 9.25) = 71. Any exception
                        // gives NaN.
                        mw += (fe.Count) * de.IsotopeRatios[i] * de.IsotopeMasses[i];
                    }
                }

                return mw;
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }
    }
}
