/*
 * Does the per-value work behind ParameterValidator. It finds a ParameterRange by ParamId,
 * converts the input text and the range's Min and Max to MemberType, and grades the value as too
 * small, too big, carrying too many decimals, unconvertible, or fine. AdjustValue reuses that
 * grading to return a clamped or rounded boxed value. Floor, RoundUp and RoundingOff round to a
 * fixed number of decimals for the gas-flow adjustments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.SYLEDOR
{
    internal class ValidatorTool
    {
        internal static T ToValue<T>(object val)
        {
            // Plain cast: unboxing to a type other than the boxed one throws InvalidCastException.
            return (T)val;
        }

        public static ParameterRange GetRange(Dictionary<ParameterID, ParameterRange> paramDic, ParameterKey key)
        {
            if (paramDic.TryGetValue(key.ParamId, out var range))
            {
                return range;
            }
            return null;
        }

        public static void RangeValidate(Dictionary<ParameterID, ParameterRange> paramDic, ParameterKey key, string value, ValidateResult result)
        {
            // Only the error branch fills Key, TargetDataIndex (always 0) and ErrDetail; on
            // success, the result keeps whatever those fields already held.
            var detail = CheckError(GetRange(paramDic, key), value);
            if (detail == ErrorDetail.None)
            {
                result.IsExistError = false;
            }
            else
            {
                result.IsExistError = true;
                result.Key = key;
                result.TargetDataIndex = 0;
                result.ErrDetail = detail;
            }
        }
        internal static object AdjustRange(Dictionary<ParameterID, ParameterRange> paramDic, ParameterKey key, string value)
        {
            return AdjustValue(GetRange(paramDic, key), value);
        }
        private static ErrorDetail CheckError(ParameterRange range, string value)
        {
            ErrorDetail result = ErrorDetail.None;

            try
            {
                // Any failure lands in the catch and is reported as InvalidCast. This includes
                // text that does not parse as MemberType and a null range for an unknown ParamId.
                var castedValue = Convert.ChangeType(value, range.MemberType);
                var max = Convert.ChangeType(range.Max, range.MemberType) as IComparable;
                var min = Convert.ChangeType(range.Min, range.MemberType) as IComparable;
                if (max == null && min == null)
                {
                    result = ErrorDetail.Other;
                    return result;
                }
                // Checks run in the order minimum, maximum, decimals, so an out-of-range value is
                // reported as TooSmall or TooBig even if it also has too many decimals.
                if (min.CompareTo(castedValue) > 0) { result = ErrorDetail.TooSmall; return result; }
                if (max.CompareTo(castedValue) < 0) { result = ErrorDetail.TooBig; return result; }
                int decimalPlaces = GetDecimalPlaces(value);
                if (range.DecimalPlaces < decimalPlaces) { result = ErrorDetail.UnitWrong; return result; }
            }
            catch (Exception)
            {
                result = ErrorDetail.InvalidCast;
            }
            return result;
        }

        private static object AdjustValue(ParameterRange range, string value)
        {
            try
            {
                switch (CheckError(range, value))
                {
                    // Out-of-range input is replaced by the nearest bound. UnitWrong and Other
                    // fall through and keep the value, and doubles are rounded to the range's
                    // decimals, so "2.36" with one decimal becomes 2.4.
                    case ErrorDetail.TooBig: return Convert.ChangeType(range.Max, range.MemberType);
                    case ErrorDetail.TooSmall: return  Convert.ChangeType(range.Min, range.MemberType);
                }

                object val = Convert.ChangeType(value, range.MemberType);
                if (range.MemberType.Equals(typeof(double)))
                {
                    val = RoundingOff((double)val, range.DecimalPlaces);
                }

                return val;
            }
            catch (Exception) { }
            // Any failure returns the type's default, 0 or 0.0, not a bound; an unknown
            // parameter gives null.
            return range == null ? null : Activator.CreateInstance(range.MemberType);
        }

        private static int GetDecimalPlaces(string value)
        {
            // Trailing zeros are dropped first, so "1.50" counts 1 decimal and "1.0" counts 0. A
            // whole number such as "100" trims to "1", but it has no '.', so it also counts 0.
            string trimedValue = value.TrimEnd(new char[] { '0' });
            int index = trimedValue.IndexOf('.');
            if (index == -1)
            {
                return 0;
            }
            else
            {
                return trimedValue.Substring(index+1).Length;
            }
        }

        internal static double RoundingOff(double val, int decimalPlaces)
        {
            return Math.Round(val, decimalPlaces, MidpointRounding.AwayFromZero);
        }
        internal static double Floor(double val, int decimalPlaces)
        {
            var decimalPlace = Math.Pow(10, decimalPlaces);
            // Scales, rounds down and scales back: Floor(2.37, 1) is floor(23.7)/10 = 2.3, and
            // RoundUp(2.31, 1) is ceiling(23.1)/10 = 2.4.
            return Math.Floor(val * decimalPlace) / decimalPlace;
        }
        internal static double RoundUp(double val, int decimalPlaces)
        {
            var decimalPlace = Math.Pow(10, decimalPlaces);
            return Math.Ceiling(val * decimalPlace) / decimalPlace;
        }
    }
}
