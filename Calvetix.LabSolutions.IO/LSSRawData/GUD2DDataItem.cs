/*
 * Reads a GUD XML element whose Type attribute is "2DDataItem" into a list of GUD2DDataItemInfo
 * items, together with its revision data and SPR sub-properties. Both Deserialize overloads take
 * the same path. They check the element name and Type, let the revision core read the revision,
 * keep it as the source revision and replace it with the latest value 1. Then they pass the first
 * SPR child to the properties object and build one item per DII child. Results are appended to the
 * list that Add, Count and the indexer also use.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDAトレース格納情報オブジェクト
    /// </summary>
    internal class GUD2DDataItem
    {
        /// <summary>
        /// XMLパス XPathクエリ
        /// </summary>
        private const string XPATH_GUD_2DDATAITEM = "GUD[@Type = \"2DDataItem\"]";

        /// <summary>
        /// 格納情報リストオブジェクト
        /// </summary>
        public int Count
        {
            get { return _GUD2DDataItemInfoList.Count; }
        }
        /// <summary>
        /// An index out of range, including a negative one, gives null instead of throwing; e.g.
        /// with 3 items, both this[3] and this[-1] are null.
        /// </summary>
        public GUD2DDataItemInfo this[int i]
        {
            get
            {
                GUD2DDataItemInfo ret = null;
                if (0 <= i && i < _GUD2DDataItemInfoList.Count)
                {
                    ret = _GUD2DDataItemInfoList[i];
                }
                return ret;
            }
        }

        private List<GUD2DDataItemInfo> _GUD2DDataItemInfoList = new List<GUD2DDataItemInfo>();

        /// <summary>
        /// データ単位情報格納オブジェクト
        /// </summary>
        private GUDDataRevisionCore _revisionCore;

        /// <summary>
        /// プロパティ格納情報オブジェクト
        /// </summary>
        private GUDProperties _properties;

        /// <summary>
        /// XML構成要素名 定義
        /// </summary>
        private const string TAG_GUD = "GUD";
        private const string ATTRIB_NAME_TYPE = "Type";

        /// <summary>
        /// ATTRIB_NAME_TYPE属性(TYPE)の値 定義
        /// </summary>
        private const string ATTRIB_VAL_2DDATAITEM = "2DDataItem";

        private const string TAG_2DDATAITEMINFO = "DII";
        private const string TAG_SUB_PROPERTIES = "SPR";

        /// <summary>
        /// 単位情報リビジョン定義値
        /// </summary>
        private const int eREV_2DDATAITEM_LATEST = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GUD2DDataItem()
        {
            this._GUD2DDataItemInfoList = new List<GUD2DDataItemInfo>();
            this._revisionCore = new GUDDataRevisionCore();
            this._properties = new GUDProperties();
        }

        /// <summary>
        /// 格納情報追加
        /// </summary>
        /// <param name="info">格納情報</param>
        /// <returns>I/Oモジュールリザルト情報</returns>
        public IoModuleResult Add(GUD2DDataItemInfo info)
        {
            // A null item is rejected with E_INVALIDARG and the list stays unchanged; duplicates
            // are not checked, so the same object can be added twice.
            if (null == info)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            int nRet = 0;
            _GUD2DDataItemInfoList.Add(info);

            return (IoModuleResult)nRet;
        }

        /// <summary>
        /// XMLデシリアライズ
        /// <para>XML文字列から格納情報を作成</para>
        /// </summary>
        /// <param name="ParentNode">XMLノード</param>
        /// <returns>作成したかどうか</returns>
        public bool Deserialize(XmlNode ParentNode)
        {
            bool bRet = true;
            try
            {
                string strType = string.Empty;
                // If the node is not a GUD element, strType stays empty, nothing is read and the
                // method still returns true. A GUD element without a Type attribute makes
                // GetNamedItem return null; the Value access then throws, and the catch turns that
                // into false.
                if (XmlNodeType.Element == ParentNode.NodeType && (TAG_GUD == ParentNode.Name))
                {
                    strType = ParentNode.Attributes.GetNamedItem(ATTRIB_NAME_TYPE).Value;
                }
                if (ATTRIB_VAL_2DDATAITEM == strType)
                {
                    // The revision read from the node is saved as SourceRevision before Revision
                    // is overwritten with 1; reversing these two lines would lose the revision
                    // found in the data.
                    _revisionCore.Deserialize(ParentNode);
                    _revisionCore.SourceRevision = _revisionCore.Revision;
                    _revisionCore.Revision = eREV_2DDATAITEM_LATEST;

                    // Only the first SPR child is used; without any, the properties keep their
                    // current values.
                    XmlNodeList nodeList = ParentNode.SelectNodes(TAG_SUB_PROPERTIES);
                    if (0 < nodeList.Count)
                    {
                        _properties.Deserialize(nodeList[0]);
                    }

                    nodeList = null;
                    nodeList = ParentNode.SelectNodes(TAG_2DDATAITEMINFO);
                    // Each DII child becomes a new item in document order. The list is not cleared
                    // first, so deserializing twice into one instance holds both sets.
                    foreach (XmlNode node in nodeList)
                    {
                        GUD2DDataItemInfo GUD2DDataItemInfo = new GUD2DDataItemInfo();
                        GUD2DDataItemInfo.Deserialize(node);
                        _GUD2DDataItemInfoList.Add(GUD2DDataItemInfo);
                    }
                    nodeList = null;
                }
            }
            catch
            {
                // Any exception, including one from a nested Deserialize, gives false; items
                // appended before the failure remain in the list.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// XMLデシリアライズ
        /// <para>XML文字列から格納情報を作成</para>
        /// </summary>
        /// <param name="data">XML文字列</param>
        /// <returns>作成したかどうか</returns>
        public bool Deserialize(string data)
        {
            bool bRet = true;
            XmlDocument doc = new XmlDocument();
            XmlNode node = null;
            try
            {
                string strType = string.Empty;

                doc.LoadXml(data);
                // The XPath is evaluated from the document, so it only matches a root element
                // named GUD with Type 2DDataItem. Otherwise node is null, the next line throws,
                // and the result is false, where the XmlNode overload returns true for a
                // non-matching node.
                node = doc.SelectSingleNode(XPATH_GUD_2DDATAITEM);
                if (XmlNodeType.Element == node.NodeType && (TAG_GUD == node.Name))
                {
                    strType = node.Attributes.GetNamedItem(ATTRIB_NAME_TYPE).Value;
                }
                if (ATTRIB_VAL_2DDATAITEM == strType)
                {
                    _revisionCore.Deserialize(node);
                    _revisionCore.SourceRevision = _revisionCore.Revision;
                    _revisionCore.Revision = eREV_2DDATAITEM_LATEST;

                    XmlNodeList nodeList = node.SelectNodes(TAG_SUB_PROPERTIES);
                    if (0 < nodeList.Count)
                    {
                        _properties.Deserialize(nodeList[0]);
                    }

                    nodeList = null;
                    nodeList = node.SelectNodes(TAG_2DDATAITEMINFO);
                    foreach (XmlNode n in nodeList)
                    {
                        GUD2DDataItemInfo GUD2DDataItemInfo = new GUD2DDataItemInfo();
                        GUD2DDataItemInfo.Deserialize(n);
                        _GUD2DDataItemInfoList.Add(GUD2DDataItemInfo);
                    }
                    nodeList = null;
                }
            }
            catch (Exception)
            {
                bRet = false;
            }
            node = null;
            doc = null;

            return bRet;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it show in Count and the
        /// indexer.
        /// </summary>
        internal List<GUD2DDataItemInfo> GetGUD2DDataItemInfoList()
        {
            return _GUD2DDataItemInfoList;
        }
    }
}
