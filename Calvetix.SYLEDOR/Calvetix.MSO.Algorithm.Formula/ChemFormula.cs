/*
 * Parses chemical formula text into element counts and sums their monoisotopic masses from a small
 * built-in isotope table. The constructor runs a recursive parser that moves through the string
 * with a shared position. Each parenthesised group is parsed by a nested call, multiplied by the
 * count that follows it, and merged into the enclosing totals. Symbols are checked against
 * ChemElements while parsing, so an unknown element fails before any counts are stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.MSO.Algorithm.Formula
{
    /// <summary>
    /// A chemical formula such as "C6H12O6" or "Ca(OH)2", read into its element counts.
    /// </summary>
    public class ChemFormula
    {
        public List<FormulaElement> Elements { get; } = new List<FormulaElement>();

        /// <summary>Sum of the masses of the most abundant isotope of each atom.</summary>
        public double MonoisotopicMass
        {
            // Example: C6H12O6 gives 6 * 12.0 + 12 * 1.00782503207 + 6 * 15.99491461956, about
            // 180.0634.
            get { return Elements.Sum(e => e.Count * ChemElements.Element(e.Symbol).MonoisotopicMass); }
        }

        /// <exception cref="ArgumentException">The text is no formula of known elements.</exception>
        public ChemFormula(string formula)
        {
            if (string.IsNullOrWhiteSpace(formula)) throw new ArgumentException("Empty formula.");
            int pos = 0;
            // Parse stops at the end of the text or at the first ')' outside a group. A stray ')'
            // therefore leaves pos short of the length, and the next line reports it.
            var counts = Parse(formula.Trim(), ref pos);
            if (pos != formula.Trim().Length) throw new ArgumentException("Unbalanced parenthesis: " + formula);
            // There is one entry per distinct symbol, with its counts already summed across
            // groups.
            foreach (var c in counts) Elements.Add(new FormulaElement(c.Key, c.Value));
        }

        static Dictionary<string, int> Parse(string s, ref int pos)
        {
            var counts = new Dictionary<string, int>();
            // Returning at ')' lets the caller of a nested group consume the closing parenthesis.
            while (pos < s.Length && s[pos] != ')')
            {
                Dictionary<string, int> part;
                if (s[pos] == '(')
                {
                    pos++;
                    part = Parse(s, ref pos);
                    // Reaching the end inside a group means its ')' never came.
                    if (pos >= s.Length) throw new ArgumentException("Unbalanced parenthesis: " + s);
                    pos++;
                }
                else if (char.IsUpper(s[pos]))
                {
                    // A symbol is one uppercase letter followed by any lowercase letters, so "Ca"
                    // is read as one symbol while "CA" is read as two.
                    int start = pos++;
                    while (pos < s.Length && char.IsLower(s[pos])) pos++;
                    string symbol = s.Substring(start, pos - start);
                    // Called only for the exception it throws on an unknown symbol; the returned
                    // element is discarded.
                    ChemElements.Element(symbol);
                    part = new Dictionary<string, int> { { symbol, 1 } };
                }
                else
                {
                    // Spaces, a leading digit and a leading lowercase letter all end up here.
                    throw new ArgumentException("Unexpected character in formula: " + s);
                }
                // Example: in Ca(OH)2 the group gives O 1 and H 1, the count 2 doubles them, and
                // the totals become Ca 1, O 2, H 2.
                int n = ReadCount(s, ref pos);
                foreach (var p in part)
                {
                    // TryGetValue leaves c at 0 for a symbol not seen yet, so repeated symbols add
                    // up; CH3COOH gives C 2, H 4, O 2.
                    counts.TryGetValue(p.Key, out int c);
                    counts[p.Key] = c + p.Value * n;
                }
            }
            return counts;
        }

        static int ReadCount(string s, ref int pos)
        {
            int start = pos;
            while (pos < s.Length && char.IsDigit(s[pos])) pos++;
            // With no digits the count is 1; a run of digits beyond int range makes int.Parse
            // throw OverflowException.
            return pos == start ? 1 : int.Parse(s.Substring(start, pos - start));
        }
    }

    public class FormulaElement
    {
        public string Symbol { get; }
        public int Count { get; }

        public FormulaElement(string symbol, int count)
        {
            Symbol = symbol;
            Count = count;
        }
    }

    /// <summary>An element's stable isotopes: masses (u) and natural abundances, in step.</summary>
    public class DefaultElement
    {
        /// <summary>
        /// Index i of IsotopeMasses and index i of IsotopeRatios describe the same isotope.
        /// </summary>
        public double[] IsotopeMasses { get; }
        public double[] IsotopeRatios { get; }

        public double MonoisotopicMass
        {
            // The most abundant isotope supplies the mass. For Cl that is 34.9688 at 0.7576, and
            // for B it is 11.0093 at 0.801.
            get { return IsotopeMasses[Array.IndexOf(IsotopeRatios, IsotopeRatios.Max())]; }
        }

        public DefaultElement(double[] masses, double[] ratios)
        {
            IsotopeMasses = masses;
            IsotopeRatios = ratios;
        }
    }

    public static class ChemElements
    {
        /// <summary>
        /// Keys are case-sensitive symbols. A formula that uses any element outside these fourteen
        /// is rejected by Element.
        /// </summary>
        static readonly Dictionary<string, DefaultElement> _elements = new Dictionary<string, DefaultElement>
        {
            { "H", new DefaultElement(new[] { 1.00782503207, 2.0141017778 }, new[] { 0.999885, 0.000115 }) },
            { "B", new DefaultElement(new[] { 10.0129370, 11.0093054 }, new[] { 0.199, 0.801 }) },
            { "C", new DefaultElement(new[] { 12.0, 13.0033548378 }, new[] { 0.9893, 0.0107 }) },
            { "N", new DefaultElement(new[] { 14.0030740048, 15.0001088982 }, new[] { 0.99636, 0.00364 }) },
            { "O", new DefaultElement(new[] { 15.99491461956, 16.99913170, 17.9991610 }, new[] { 0.99757, 0.00038, 0.00205 }) },
            { "F", new DefaultElement(new[] { 18.99840322 }, new[] { 1.0 }) },
            { "Na", new DefaultElement(new[] { 22.9897692809 }, new[] { 1.0 }) },
            { "Si", new DefaultElement(new[] { 27.9769265325, 28.976494700, 29.97377017 }, new[] { 0.92223, 0.04685, 0.03092 }) },
            { "P", new DefaultElement(new[] { 30.97376163 }, new[] { 1.0 }) },
            { "S", new DefaultElement(new[] { 31.97207100, 32.97145876, 33.96786690, 35.96708076 }, new[] { 0.9499, 0.0075, 0.0425, 0.0001 }) },
            { "Cl", new DefaultElement(new[] { 34.96885268, 36.96590259 }, new[] { 0.7576, 0.2424 }) },
            { "K", new DefaultElement(new[] { 38.96370668, 39.96399848, 40.96182576 }, new[] { 0.932581, 0.000117, 0.067302 }) },
            { "Br", new DefaultElement(new[] { 78.9183371, 80.9162906 }, new[] { 0.5069, 0.4931 }) },
            { "I", new DefaultElement(new[] { 126.904473 }, new[] { 1.0 }) },
        };

        /// <exception cref="ArgumentException">The symbol names no element of the table.</exception>
        public static DefaultElement Element(string symbol)
        {
            // Null is tested first because Dictionary.TryGetValue throws on a null key.
            if (symbol == null || !_elements.TryGetValue(symbol, out var e)) throw new ArgumentException("Unknown element: " + symbol);
            return e;
        }
    }
}
