/*
 * Writes XML elements named after enum tags, formatting values with the invariant culture.
 */
namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System;
    using System.Globalization;
    using System.Xml;

    internal static class XmlWriterExtensions
    {
        public static void WriteStartElement<TEnum>(this XmlWriter writer, TEnum tag)
        {
            writer.WriteStartElement(tag.Name());
        }

        public static void WriteElement<TEnum, TConvertible>(this XmlWriter writer, TEnum tag, TConvertible value)
            where TConvertible : IConvertible
        {
            // Invariant formatting keeps the output locale-independent: 1.5 is written as 1.5 even
            // where the local decimal separator is a comma.
            writer.WriteElementString(tag.Name(), value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
