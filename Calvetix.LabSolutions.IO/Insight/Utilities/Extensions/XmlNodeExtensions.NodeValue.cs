namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System.Xml;

    internal static partial class XmlNodeExtensions
    {
        /// <summary>
        /// The text of the node itself (empty for a missing node), as XmlHelper reads it.
        /// </summary>
        public static string GetNodeStringValue(this XmlNode node)
        {
            return XmlHelper.GetNodeStringValue(node);
        }
    }
}
