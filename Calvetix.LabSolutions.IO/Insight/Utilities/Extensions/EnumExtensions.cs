namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System;

    /// <summary>
    /// Provides extension methods for enumerations
    /// </summary>
    internal static class EnumExtensions
    {
        /// <summary>
        /// Converts the enum value into its name
        /// </summary>
        /// <typeparam name="TEnum">The enum type</typeparam>
        /// <param name="index">The enum value</param>
        /// <returns>The enum value to string</returns>
        public static string Name<TEnum>(this TEnum index)
        {
            // Returns null when the value matches no defined member, for example a combined flag
            // value.
            return Constant(index);
        }

        /// <summary>
        /// Gets the enum value whose name matches the text specified.
        /// </summary>
        /// <typeparam name="TEnum">The enum type</typeparam>
        /// <param name="text">The text corresponding to an enumeration value</param>
        /// <returns>Enum instance</returns>
        public static TEnum EnumValue<TEnum>(this string text)
        {
            // Names match case-sensitively. Unknown names throw ArgumentException, and numeric
            // text also parses.
            return (TEnum)Enum.Parse(typeof(TEnum), text);
        }

        /// <summary>
        /// Converts the enum value into its name
        /// </summary>
        /// <typeparam name="TEnum">The enum type</typeparam>
        /// <param name="index">The enum value</param>
        /// <returns>The name of the enum value</returns>
        public static string Constant<TEnum>(TEnum index)
        {
            // Enum.GetName throws when TEnum is not an enum type.
            return Enum.GetName(typeof(TEnum), index);
        }
    }
}
