/*
 * Looks up a child node by an enum tag, using the tag's enum name as the XPath expression. The
 * node goes to XmlHelper, which reads a string, bool or enum value and falls back to the given
 * default.
 */
namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System.Xml;

    internal static partial class XmlNodeExtensions
    {
        public static TTo GetNodeEnumValue<TEnum, TTo>(this XmlNode node, TEnum tag, TTo defaultValue)
        {
            return XmlHelper.GetNodeEnumValue(node.SelectSingleNode(tag), defaultValue);
        }

        public static bool GetNodeBoolValue<TEnum>(this XmlNode node, TEnum tag, bool defaultValue)
        {
            return XmlHelper.GetNodeBoolValue(node.SelectSingleNode(tag), defaultValue);
        }

        public static string GetNodeStringValue<TEnum>(this XmlNode node, TEnum tag)
        {
            return XmlHelper.GetNodeStringValue(node.SelectSingleNode(tag));
        }

        public static XmlNode SelectSingleNode<TEnum>(this XmlNode node, TEnum tag)
        {
            // A null node yields null, which the XmlHelper readers turn into an empty string or
            // the default.
            if (null == node)
            {
                return null;
            }

            return node.SelectSingleNode(EnumExtensions.Name(tag));
        }
    }
}
