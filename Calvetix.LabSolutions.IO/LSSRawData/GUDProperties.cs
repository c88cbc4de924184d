/*
 * Collects the element children of a properties node into a private map from each child's name to
 * its VT attribute value.
 */
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    internal class GUDProperties
    {
        /// <summary>
        /// プロパティマップの属性名
        /// </summary>
        const string PROPMAP_ATRB_VARTYPE_KEY = "VT";

        const string PROP_TAG_ROOT = "Properties";
        /// <summary>
        /// プロパティマップ
        /// </summary>
        private Dictionary<string, string> _propertiesMap = new Dictionary<string, string>();

        /// <summary>
        /// GUDのPropertiesをデシリアライズする
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            // Text and comment children are skipped. The map is never cleared, so repeated calls
            // merge.
            foreach (XmlNode child in node.ChildNodes)
            {
                // 一応タグ名は気にせず、格納しておく
                if (XmlNodeType.Element == child.NodeType)
                {
                    XmlNode vtnode = child.Attributes.GetNamedItem(PROPMAP_ATRB_VARTYPE_KEY);
                    // Every element child needs a VT attribute, or this line throws.
                    string value = vtnode.Value;
                    // A repeated child name overwrites the earlier value.
                    _propertiesMap[child.Name] = value;
                }
            }
        }
    }
}
