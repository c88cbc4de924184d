/*
 * Small conversion helpers that build a file URI from a path and coerce values to a requested
 * type.
 */
using System;

namespace Calvetix.LabSolutions.IO.Insight.Utilities
{
    internal static class ConversionHelper
    {
        public static Uri UriFromFilename(string filename)
        {
            // A port of -1 leaves the port out, and the empty host yields a local file URI.
            return new UriBuilder("file://", string.Empty, -1, filename).Uri;
        }

        public static T ConvertValueToType<T>(object value, IFormatProvider format)
        {
            if (null == value)
            {
                return default(T); ;
            }

            if (typeof(T) == value.GetType())
            {
                return (T)value;
            }

            T newValue;
            try
            {
                // Conversion failures give default(T); for example, "abc" converted to int returns
                // 0.
                newValue = (T)Convert.ChangeType(value, typeof(T), format);
            }
            catch
            {
                newValue = default(T);
            }

            return newValue;
        }
    }
}
