namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System;

    /// <summary>
    /// Provides extension methods for the Type class
    /// </summary>
    internal static class TypeExtensions
    {
        /// <summary>
        /// Checks whether the type is a floating point numeric type
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <returns>Boolean result</returns>
        public static bool IsFloatingPointNumericType(this Type type)
        {
            // decimal is included here, while nullable wrappers such as double? return false.
            return (typeof(float) == type) || (typeof(double) == type) || (typeof(decimal) == type);
        }
    }
}
