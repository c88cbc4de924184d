/*
 * Reads node and attribute values as strings, ints, bools or enums. Missing, empty or unparsable
 * values return an empty string or the caller's default instead of throwing.
 */
namespace Calvetix.LabSolutions.IO.Insight.Utilities
{
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// Provides helper methods for reading XML node and attribute values
    /// </summary>
    internal static class XmlHelper
    {
        public static bool NodeHasValue(XmlNode xmlNode)
        {
            // Only the first child's value counts: for <a>12</a> it is the text 12, while for
            // <a><b>1</b></a> the first child is an element with a null Value, so the result is
            // false. Whitespace-only text counts as a value here.
            return ((null != xmlNode)
                && (null != xmlNode.FirstChild)
                && (null != xmlNode.FirstChild.Value)
                && (0 < xmlNode.FirstChild.Value.Length));
        }

        public static string GetNodeStringValue(XmlNode xmlNode)
        {
            if (!NodeHasValue(xmlNode))
            {
                return string.Empty;
            }
            return xmlNode.FirstChild.Value;
        }

        public static int GetNodeIntValue(XmlNode xmlNode, int defaultValue)
        {
            try
            {
                string value = GetNodeStringValue(xmlNode);
                // Whitespace yields the default; parsing uses the invariant culture, so 1,000 or
                // values beyond int range throw and also fall back to the default.
                return (string.IsNullOrWhiteSpace(value)) ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static bool GetNodeBoolValue(XmlNode xmlNode, bool defaultValue)
        {
            try
            {
                string value = GetNodeStringValue(xmlNode);
                if (string.IsNullOrWhiteSpace(value))
                {
                    return defaultValue;
                }
                // Convert.ToBoolean accepts True or False in any case, so 1 or yes fall back to
                // the default.
                return System.Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static TEnum GetNodeEnumValue<TEnum>(XmlNode xmlNode, TEnum defaultValue)
        {
            try
            {
                System.Type t = typeof(TEnum);
                string value = GetNodeStringValue(xmlNode);
                // A non-enum TEnum returns the default without parsing.
                if ((string.IsNullOrWhiteSpace(value)) || (!t.IsEnum))
                {
                    return defaultValue;
                }
                // Parsing ignores case and also accepts numeric text, so 3 maps to the value 3
                // even if no member has that value.
                return (TEnum)System.Enum.Parse(t, value, true);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static bool AttributeHasValue(XmlAttribute xmlAttribute)
        {
            return ((null != xmlAttribute)
                && (null != xmlAttribute.Value)
                && (0 < xmlAttribute.Value.Length));
        }

        public static string GetAttributeStringValue(XmlAttribute xmlAttribute)
        {
            if (!AttributeHasValue(xmlAttribute))
            {
                return string.Empty;
            }
            return xmlAttribute.Value;
        }

        public static int GetAttributeIntValue(XmlAttribute xmlAttribute, int defaultValue)
        {
            try
            {
                string value = GetAttributeStringValue(xmlAttribute);
                // Same whitespace and invariant-culture rules as GetNodeIntValue, applied to the
                // attribute's own value.
                return (string.IsNullOrWhiteSpace(value)) ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static TEnum GetAttributeEnumValue<TEnum>(XmlAttribute xmlAttribute, TEnum defaultValue)
        {
            try
            {
                System.Type t = typeof(TEnum);
                string value = GetAttributeStringValue(xmlAttribute);
                if ((string.IsNullOrWhiteSpace(value)) || (!t.IsEnum))
                {
                    return defaultValue;
                }
                // Same case-insensitive and numeric-text parsing as GetNodeEnumValue.
                return (TEnum)System.Enum.Parse(t, value, true);
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
