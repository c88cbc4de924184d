namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System.Security;

    /// <summary>
    /// Provides extension methods for the string class
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// Escape the text so it can be written into an XML element
        /// </summary>
        /// <param name="unescapedText">Unescaped text</param>
        /// <returns>The escaped text</returns>
        public static string EscapeTextForXML(this string unescapedText)
        {
            // Null and empty text pass through unchanged. SecurityElement.Escape replaces the five
            // XML special characters.
            if (!string.IsNullOrEmpty(unescapedText))
            {
                return SecurityElement.Escape(unescapedText);
            }
            return unescapedText;
        }

        /// <summary>
        /// Unescape the escaped text to remove the markup and return the original string.
        /// </summary>
        /// <param name="escapedText">Escaped text</param>
        /// <returns>The unescaped text</returns>
        public static string UnescapeTextForXML(this string escapedText)
        {
            if (string.IsNullOrEmpty(escapedText))
            {
                return escapedText;
            }
            // Reverses only the five named entities. Numeric character references are left as they
            // are.
            escapedText = escapedText.Replace("&apos;", "'");
            escapedText = escapedText.Replace("&quot;", "\"");
            escapedText = escapedText.Replace("&gt;", ">");
            escapedText = escapedText.Replace("&lt;", "<");
            // &amp; is handled last so that "&amp;lt;" becomes "&lt;" and is not unescaped a
            // second time.
            escapedText = escapedText.Replace("&amp;", "&");
            return escapedText;
        }
    }
}
