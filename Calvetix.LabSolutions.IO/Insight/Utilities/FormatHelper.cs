/*
 * Formats and parses UTC timestamps in a fixed en-US culture, and renders numbers to a set number
 * of decimal places, optionally trimming trailing zeros down to a minimum. Doubles inside the
 * decimal range are rounded as decimals; other values use a custom format string built by the int
 * overload.
 */
namespace Calvetix.LabSolutions.IO.Insight.Utilities
{
    using System;
    using System.Globalization;
    internal static class FormatHelper
    {
        /// <summary>
        /// Passing false ignores user overrides of the en-US settings, so written and parsed
        /// timestamps use the same pattern regardless of user settings.
        /// </summary>
        private static CultureInfo _timeStampCulture = new CultureInfo(@"en-US", false);
        public static DateTime GetUTCTimeFromUTCTimeStamp(string timeStamp)
        {
            try
            {
                return DateTime.SpecifyKind(DateTime.Parse(timeStamp, _timeStampCulture), DateTimeKind.Utc);
            }
            catch
            {
                // An unparsable or null timestamp returns the current UTC time instead of
                // throwing.
                return DateTime.UtcNow;
            }
        }

        public static string GetUTCTimeStamp()
        {
            // Uses the culture's general pattern, which has no fractional seconds, so a round trip
            // through GetUTCTimeFromUTCTimeStamp loses sub-second precision.
            return DateTime.UtcNow.ToString(_timeStampCulture);
        }

        public static string GetFormattingStringForDPs(IFormatProvider provider, double val, int dps, int minDPs)
        {
            return RemoveTrailingZeroesFromFormattedFloatingPointNumber(GetFormattingStringForDPs(provider, val, dps), dps, minDPs);
        }

        public static string GetFormattingStringForDPs(IFormatProvider provider, double val, int dps)
        {
            if ((double.IsNaN(val)) || (double.IsInfinity(val)))
            {
                // NaN and infinities are written as they are, since neither converts to decimal.
                return val.ToString(provider);
            }

            // the magnitude limits for float and double don't quite match: see the MSDN documentation of "Double.Round" for details
            if ((-7.922816251426433759354395033E+28 < val) && (val < 7.922816251426433759354395033E+28))
            {
                // decimal.Round uses round-half-to-even: 1.25 at 1 dps becomes 1.2 and 1.35
                // becomes 1.4; dps above 28 or below 0 throws.
                return GetFormattingStringForDPs(provider, (decimal) val, dps);
            }

            // if passed a value which that DOESN'T fall within the known magnitude limits,
            // then use the following to get the desired results, rather than Decimal.Round 
            return string.Format(provider, "{0:" + GetFormattingStringForDPs(dps) + "}", val);
        }

        public static string GetFormattingStringForDPs(IFormatProvider provider, decimal val, int dps)
        {
            return string.Format(provider, "{0:" + GetFormattingStringForDPs(dps) + "}", decimal.Round(val, dps));
        }

        public static string GetFormattingStringForDPs(IFormatProvider provider, decimal val, int dps, int minDPs)
        {
            return RemoveTrailingZeroesFromFormattedFloatingPointNumber(GetFormattingStringForDPs(provider, val, dps), dps, minDPs);
        }

        public static string GetFormattingStringForDPs(int dPs)
        {
            if (0 == dPs)
            {
                return "0";
            }
            if (1 == dPs)
            {
                return "0.0";
            }
            if (2 == dPs)
            {
                return "0.00";
            }
            if (3 == dPs)
            {
                return "0.000";
            }
            if (4 == dPs)
            {
                return "0.0000";
            }

            // for (dPs >= 5)
            string res = "0.00000";

            // assume that this method will never be called with 32 or more DPs
            for (int i = 5; (i < dPs) && (i < 32); ++i)
            {
                // Each pass adds one zero: 7 dps gives 0.0000000, and the loop stops at 32 decimal
                // places however large dPs is.
                res += "0";
            }
            return res;
        }

        public static string RemoveTrailingZeroesFromFormattedFloatingPointNumber(string formattedNumber, int dps, int minDPs)
        {
            if (minDPs < dps)
            {
                // count trailing zeroes
                int numTrailingZeroes = 0;
                // Counts at most dps - minDPs trailing '0' characters: 2.500 with dps 3 and minDPs
                // 1 counts 2 and becomes 2.5.
                for (int i = formattedNumber.Length; (numTrailingZeroes < (dps - minDPs)) && ('0' == formattedNumber[i - 1]); ++numTrailingZeroes, --i) ;

                // truncate to remove trailing zeroes
                if (0 < numTrailingZeroes)
                {
                    if (numTrailingZeroes < dps)
                    {
                        return formattedNumber.Substring(0, formattedNumber.Length - numTrailingZeroes);
                    }
                    // Every decimal was a zero, so the separator goes too: 3.000 with dps 3 and
                    // minDPs 0 becomes 3; this assumes a one-character separator.
                    return formattedNumber.Substring(0, formattedNumber.Length - (numTrailingZeroes + 1));
                }
            }
            return formattedNumber;
        }

    }
}
