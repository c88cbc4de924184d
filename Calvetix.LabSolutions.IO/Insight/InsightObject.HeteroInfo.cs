/*
 * Holds one hetero-atom record, made of an Order number, a StrNo number and a HeteroAtom string,
 * and converts it to and from a hetero_info XML element. LoadDataFromNode resets the fields, then
 * requires all three child elements and throws FormatException at the first one that is missing or
 * unparsable. OnGetData writes the same three children back inside hetero_info. Its audit-trail
 * hooks throw NotImplementedException instead of reporting anything.
 */
using System;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System.Globalization;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public class HeteroInfoObject : InsightObjectComponent
        {
            private const string OrderTag       = "order";
            private const string StrNoTag       = "str_no";
            private const string HeteroAtomTag  = "hetero_atom";

            internal const string HeteroInfoTag = "hetero_info";

            private const short DefaultOrder    = 0;
            private const short DefaultStrNo    = 0;

            private readonly InsightObject _parentInsightObj;

            internal HeteroInfoObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Sets all three fields directly. The chained constructor runs Initialize first and
            /// stores the parent that OnGetData writes through.
            /// </summary>
            internal HeteroInfoObject(InsightObject insightObj, short order, short strNo, string heteroAtom)
                : this(insightObj)
            {
                Order       = order;
                StrNo       = strNo;
                HeteroAtom  = heteroAtom;
            }

            /// <summary>
            /// The defaults are 0, 0 and an empty atom string; every load starts from them.
            /// </summary>
            private void Initialize()
            {
                Order       = DefaultOrder;
                StrNo       = DefaultStrNo;
                HeteroAtom  = string.Empty;
            }

            public short Order      { get; private set; }
            public short StrNo      { get; private set; }
            public string HeteroAtom { get; private set; }

            /// <summary>
            /// Each helper must succeed in turn. A failure throws, leaving the fields read before
            /// it set and the rest at their defaults.
            /// </summary>
            internal void LoadDataFromNode(XmlNode node)
            {
                Initialize();

                if (false == LoadOrder(node))
                {
                    throw new FormatException("HeteroInfoObject:LoadDataFromNode() LoadOrder failed.");
                }

                if (false == LoadStrNo(node))
                {
                    throw new FormatException("HeteroInfoObject:LoadDataFromNode() LoadStrNo failed.");
                }

                if (false == LoadHeteroAtom(node))
                {
                    throw new FormatException("HeteroInfoObject:LoadDataFromNode() LoadHeteroAtom failed.");
                }
            }

            private bool LoadOrder(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(OrderTag);
                // short.TryParse without a culture uses the current culture and rejects values
                // outside -32768 to 32767, such as 40000.
                if ((childNode != null) && short.TryParse(childNode.InnerXml, out short value))
                {
                    Order = value;
                    ret = true;
                }

                return ret;
            }

            private bool LoadStrNo(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(StrNoTag);
                if ((childNode != null) && short.TryParse(childNode.InnerXml, out short value))
                {
                    StrNo = value;
                    ret = true;
                }

                return ret;
            }

            private bool LoadHeteroAtom(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(HeteroAtomTag);
                // An empty element is accepted and gives an empty string.
                if (null != childNode)
                {
                    HeteroAtom = childNode.InnerText.UnescapeTextForXML();
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// MemberwiseClone makes a shallow copy. Because the fields are shorts and a string
            /// with private setters, neither copy can be changed through the other; both share the
            /// same parent InsightObject.
            /// </summary>
            internal HeteroInfoObject Clone()
            {
                return (HeteroInfoObject)MemberwiseClone();
            }

            /// <summary>
            /// Only resets the fields: the values come from LoadDataFromNode, and createAuditData
            /// has no effect here.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            internal override void OnGetData()
            {
                if (false == String.IsNullOrEmpty(HeteroInfoObject.HeteroInfoTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(HeteroInfoTag);

                    // Numbers are written with the invariant culture, and the atom text is escaped
                    // to match the UnescapeTextForXML call on load.
                    _parentInsightObj.ProjectWriter.WriteElementString(OrderTag, Order.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(StrNoTag, StrNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(HeteroAtomTag, HeteroAtom.EscapeTextForXML());

                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClose()
            {
                Initialize();
            }
        }
    }
}
