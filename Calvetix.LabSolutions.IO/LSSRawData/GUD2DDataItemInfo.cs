/*
 * Reads one DII element of a GUD raw-data document into flat properties and into per-axis unit and
 * range tables. Deserialize is the entry point: it records the revision, keeps the SPR
 * sub-properties, reads each scalar child through GetTextFromTextNode, then walks the DDI block
 * and feeds each Axis into SetRange, AddUnit and SetDefaultUnit. Those helpers and GetUnit share
 * two three-slot arrays indexed by the DATAITEMAXIS constants. The constructor fills both arrays
 * through Clear, so the slots hold objects before any helper indexes them. Integer tags that are
 * missing or do not parse leave 0, and missing text tags leave an empty string.
 */
using System;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// The class that has 2DDataItemInfo GUD data.
    /// </summary>
    internal class GUD2DDataItemInfo
    {
        #region Constants
        /// <summary>
        /// Each tag constant is passed to SelectSingleNode or SelectNodes as a bare name, so it
        /// matches only direct children of the node being read, not deeper descendants.
        /// </summary>
        const string TAG_GUD = "GUD";
        const string TAG_2DDATAITEMINFO = "DII";
        const string ATTRIB_NAME_TYPE = "Type";

        const string TAG_SUB_PROPERTIES = "SPR";
        const string TAG_DATATYPE = "DT";
        const string TAG_DATAKIND = "DK";
        const string TAG_LINENUMBER = "LN";
        const string TAG_CHANNELNUMBER = "CN";
        const string TAG_CONVENTIONALCHANNELID = "CCID";

        const string TAG_DATADISPLAYINFO = "DDI";
        const string TAG_AXIS = "Axis";
        const string ATTRIB_NAME_ID = "ID";
        const string ATTRIB_NAME_DEFAULTUNITSET = "DUS";

        const string TAG_RANGE = "Rng";
        const string TAG_MIN = "Min";
        const string TAG_MAX = "Max";
        const string TAG_STEP = "Step";
        const string TAG_UNITSET = "US";
        const string TAG_VIEWFACTOR = "VF";
        const string TAG_UNIT = "Unit";
        const string TAG_UNITTYPE = "UT";

        const string TAG_CONVERSIONFACTOR = "CF";
        const string TAG_GAINFACTOR = "GF";
        const string TAG_RATE="Rate";
        const string TAG_ACQUISITIONTIME = "AT";
        const string TAG_DELAYTIME = "DLT";

        const string TAG_DATASOURCEID = "DSID";
        const string TAG_DATASOURCECHANNELNAME = "DSCN";
        const string TAG_USERDEFINEDDATASOURCENAME = "UDDSN";
        const string TAG_ADDITIONALDATANAME = "ADN";

        const string TAG_DATANAMERESOURCEID = "DNRID";
        const string TAG_DATANAME = "DN";
        const string TAG_DATASOURCENAME = "DSN";
        const string TAG_RAWDATACHANNEL = "RDC";
        const string TAG_CONVENTIONALDETECTORNAME = "DETN";
        const string TAG_LINKID = "LKID";
        const string TAG_CONVENTIONALCHANNELNAME = "CHN";
        const string TAG_ASCIICHANNELTAGNAME = "ATN";

        /// <summary>
        /// Deserialize writes this into Revision after moving the revision read from the file into
        /// SourceRevision.
        /// </summary>
        const int eREV_2DDATAITEMINFO_LATEST = 1;

        /// <summary>
        /// Slot positions in both per-axis arrays: Y at 0, X at 1 and Z at 2, so an Axis element
        /// with ID 1 fills the X slot. SetRange, AddUnit, GetUnit and SetDefaultUnit reject any
        /// other axis ID.
        /// </summary>
        const int DATAITEMAXIS_NUMBER = 3;
        const int DATAITEMAXIS_Y = 0;
        const int DATAITEMAXIS_X = 1;
        const int DATAITEMAXIS_Z = 2;
        #endregion

        #region field
        // 2ddataiteminfoオブジェクト
        private GUDDataRevisionCore _revisionCore = new GUDDataRevisionCore();
        // テーブル毎のプロパティ
        private GUDProperties _properties = new GUDProperties();
        #endregion

        #region DIIで設定される項目
        /// <summary>
        /// Sampling interval[100msec]
        /// </summary>
        public int Rate { get; internal set; }
        /// <summary>
        /// Link identifer
        /// </summary>
        public int LinkID { get; internal set; }

        /// <summary>
        /// Data type
        /// </summary>
        public short DataType { get; internal set; }
        /// <summary>
        /// Data kind
        /// </summary>
        public LSSChromagtogramKind DataKind { get; internal set; }
        /// <summary>
        /// Line number
        /// </summary>
        public short LineNumber { get; internal set; }
        /// <summary>
        /// RawData Channel number
        /// </summary>
        public short RawDataChannel { get; internal set; }
        /// <summary>
        /// Acquisition time width
        /// </summary>
        public double AcqisitionTime { get; internal set; }
        /// <summary>
        /// Delay time
        /// </summary>
        public double DelayTime { get; internal set; }
        /// <summary>
        /// Conversion factor
        /// </summary>
        public double ConversionFactor { get; internal set; }
        /// <summary>
        ///  Gain factor
        /// </summary>
        public double GainFactor { get; internal set; }
        /// <summary>
        /// Conventional Detector channel ID
        /// </summary>
        public short ConventionalChannelID { get; internal set; }
        /// <summary>
        /// Data name resource ID
        /// </summary>
        public uint DataNameResourceID { get; internal set; }
        /// <summary>
        /// Data source name
        /// </summary>
        public string DataSourceName { get; internal set; }
        /// <summary>
        /// Data source ID
        /// </summary>
        public string DataSourceID { get; internal set; }
        /// <summary>
        /// Data name
        /// </summary>
        public string DataName { get; internal set; }
        /// <summary>
        /// Data source GUM
        /// </summary>
        public string DataSourceGUM { get; internal set; }
        /// <summary>
        /// User defined data source name
        /// </summary>
        public string UserDefinedDataSourceName { get; internal set; }
        /// <summary>
        /// Additional data name
        /// </summary>
        public string AdditionalDataName { get; internal set; }
        /// <summary>
        /// Data source channel name
        /// </summary>
        public string DataSourceChannelName { get; internal set; }
        /// <summary>
        /// Conventional Detector name
        /// </summary>
        public string ConventionalDetectorName { get; internal set; }
        /// <summary>
        /// Channel name
        /// </summary>
        public string ConventionalChannelName { get; internal set; }
        /// <summary>
        /// ASCII channel tag name
        /// </summary>
        public string ASCIIChannelTagName { get; internal set; }
        #endregion
        #region DDIで設定される項目
        /// <summary>
        /// Both arrays have DATAITEMAXIS_NUMBER slots, and Clear puts a fresh object in each.
        /// _AxisDataArray holds the unit sets and default unit for each axis, and _DataRangeArray
        /// holds the Min, Max and Step from each Rng element.
        /// </summary>
        private AxisData[] _AxisDataArray = new AxisData[DATAITEMAXIS_NUMBER];
        private DataRange[] _DataRangeArray = new DataRange[DATAITEMAXIS_NUMBER];

        /// <summary>
        /// Returns the object in slot DATAITEMAXIS_X, which is the one Clear created, possibly
        /// filled with units by Deserialize.
        /// </summary>
        public AxisData XAxisData
        {
            get
            {
                if (null == _AxisDataArray || DATAITEMAXIS_X > _AxisDataArray.Length)
                {
                    return null;
                }
                return _AxisDataArray[DATAITEMAXIS_X];
            }
        }
        /// <summary>
        /// Returns the object in slot DATAITEMAXIS_Y (index 0), the same way XAxisData returns slot
        /// 1.
        /// </summary>
        public AxisData YAxisData
        {
            get
            {
                if (null == _AxisDataArray || DATAITEMAXIS_Y > _AxisDataArray.Length)
                {
                    return null;
                }
                return _AxisDataArray[DATAITEMAXIS_Y];
            }
        }
        /// <summary>
        /// Returns the object in slot DATAITEMAXIS_Z (index 2), the same way XAxisData returns slot
        /// 1.
        /// </summary>
        public AxisData ZAxisData
        {
            get
            {
                if (null == _AxisDataArray || DATAITEMAXIS_Z > _AxisDataArray.Length)
                {
                    return null;
                }
                return _AxisDataArray[DATAITEMAXIS_Z];
            }
        }

        #endregion
        #region コンストラクタ
        /// <summary>
        /// Clear runs here so that both axis arrays hold objects before Deserialize, SetRange or
        /// AddUnit index into them.
        /// </summary>
        public GUD2DDataItemInfo()
        {
            Clear();
        }
        #endregion
        #region Clear
        /// <summary>
        /// 情報のクリア
        /// </summary>
        private void Clear()
        {
            // Sets numbers to 0, DataKind to None and the name strings listed here to empty, so a
            // tag absent from the XML still leaves a defined value.
            this.Rate = 0;
            this.LinkID = 0;
            this.DataType = 0;
            this.DataKind = LSSChromagtogramKind.None;
            this.LineNumber = 0;
            this.AcqisitionTime = 0;
            this.DelayTime = 0;
            this.ConversionFactor = 0;
            this.GainFactor = 0;
            this.RawDataChannel = 0;
            this.ConventionalChannelID = 0;
            this.DataNameResourceID = 0;
            this.DataSourceName = string.Empty;
            this.DataSourceID = string.Empty;
            this.DataName = string.Empty;
            this.DataSourceGUM = string.Empty;
            this.UserDefinedDataSourceName = string.Empty;
            this.AdditionalDataName = string.Empty;
            this.DataSourceChannelName = string.Empty;
            this.ConventionalDetectorName = string.Empty;
            this.ConventionalChannelName = string.Empty;

            // DataItemAxis
            for (int i = 0; i < _AxisDataArray.Length; i++)
            {
                // Replaces each slot with a new AxisData, which discards unit sets from any
                // earlier load; the range slots below are replaced the same way.
                _AxisDataArray[i] = new AxisData();
            }
            for (int i = 0; i < _DataRangeArray.Length; i++)
            {
                _DataRangeArray[i] = new DataRange();
            }
        }
        #endregion

        #region Get Tool
        /// <summary>
        /// Returns the inner text of the first direct child named tagName, or an empty string when
        /// there is no such child. The integer TryParse calls then turn that empty string into 0;
        /// for example, a DII without an LN child yields LineNumber 0.
        /// </summary>
        private string GetTextFromTextNode(XmlNode node, string tagName)
        {
            string strRet = string.Empty;
            XmlNode textNode = node.SelectSingleNode(tagName);
            if (null != textNode)
            {
                strRet = textNode.InnerText;
            }
            return strRet;
        }
        #endregion
        #region LoadData

        /// <summary>
        /// Stores Min, Max and Step in the range slot for one axis. IDs other than 0, 1 and 2 are
        /// dropped without notice, so an Axis with ID 7 records no range.
        /// </summary>
        private void SetRange(short nAxisID, double dMin, double dMax, double dStep)
        {
            if (DATAITEMAXIS_X != nAxisID && DATAITEMAXIS_Y != nAxisID && DATAITEMAXIS_Z != nAxisID)
            {
                return;
            }

            _DataRangeArray[nAxisID].Max = dMax;
            _DataRangeArray[nAxisID].Min = dMin;
            _DataRangeArray[nAxisID].Step = dStep;
        }
        /// <summary>
        /// 単位追加
        /// </summary>
        /// <param name="nAxisID">軸指定 0:Y 1:X</param>
        /// <param name="dViewFactor">乗数</param>
        /// <param name="Unit">単位文字列</param>
        /// <param name="nUnitType">単位タイプ eUNIT_TYPE_XXX</param>
        private bool AddUnit(short nAxisID, double dViewFactor, string Unit, short nUnitType)
        {
            // For an unknown axis ID this returns false and stores nothing, and Deserialize
            // ignores the result. A valid ID appends a new AxisUnitData with the view factor, unit
            // text and unit type, so units are added in the order their US elements appear in the
            // file.
            if (DATAITEMAXIS_X != nAxisID && DATAITEMAXIS_Y != nAxisID && DATAITEMAXIS_Z != nAxisID)
            {
                return false;
            }
            AxisUnitData add = new AxisUnitData();
            add.ViewFactor = dViewFactor;
            add.UnitType = nUnitType;
            add.Unit = Unit;
            _AxisDataArray[nAxisID].Add(add);
            return true;
        }

        /// <summary>
        /// 単位取得
        /// </summary>
        /// <param name="nAxisID">軸指定 0:Y 1:X</param>
        /// <param name="dViewFactor">乗数</param>
        /// <param name="nUnitType">単位タイプ eUNIT_TYPE_XXX</param>
        /// <returns>単位文字列</returns>
        public string GetUnit(short nAxisID, double dViewFactor, short nUnitType)
        {
            // Yields an empty string, not null, for an unknown axis, for an empty axis array, and
            // when AxisData.Get returns null for the given view factor and unit type, so callers
            // get a string in every case.
            if (DATAITEMAXIS_X != nAxisID && DATAITEMAXIS_Y != nAxisID && DATAITEMAXIS_Z != nAxisID)
            {
                return "";
            }
            if (null == _AxisDataArray || 0 == _AxisDataArray.Length)
            {
                return "";
            }
            AxisUnitData unitdata = _AxisDataArray[nAxisID].Get(dViewFactor, nUnitType);
            if (null == unitdata)
            {
                return "";
            }
            return unitdata.Unit;
        }

        /// <summary>
        /// デフォルト単位設定 表示用文字列を取得するため
        /// </summary>
        /// <param name="nAxisID">軸指定 0:Y 1:X</param>
        /// <param name="nIndex">単位セットに対応</param>
        private void SetDefaultUnit(short nAxisID, short nIndex)
        {
            // DefaultIndex changes only for an index from 1 up to the number of unit sets already
            // added to that axis; 0, negatives and larger values leave it as it was. For example,
            // with two US entries on the X axis, DUS 2 is stored and DUS 3 is ignored.
            if (DATAITEMAXIS_X != nAxisID && DATAITEMAXIS_Y != nAxisID && DATAITEMAXIS_Z != nAxisID)
            {
                return;
            }
            if (0 < nIndex && nIndex <= _AxisDataArray[nAxisID].GetAxisSize())
            {
                _AxisDataArray[nAxisID].DefaultIndex = nIndex;
            }
        }
        /// <summary>
        /// 2DDataItemInfoの情報取得
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            // A node that is not an element named DII is skipped, and every property keeps the
            // value Clear gave it.
            if (XmlNodeType.Element == node.NodeType && TAG_2DDATAITEMINFO == node.Name)
            {
                // The revision attributes are read first. Then the revision read becomes
                // SourceRevision and Revision is raised to eREV_2DDATAITEMINFO_LATEST, in that
                // order; swapping the two assignments would lose the file's revision.
                _revisionCore.Deserialize(node);
                // 読み込んだものを原本に格納し、
                // 最新のデータ形式を書く
                _revisionCore.SourceRevision = _revisionCore.Revision;
                _revisionCore.Revision = eREV_2DDATAITEMINFO_LATEST;

                // プロパティを読み込んでおく。これは保存時に値が変わらないもの
                XmlNode propertiesNode = node.SelectSingleNode(TAG_SUB_PROPERTIES);
                // SPR is optional; when it is absent, _properties stays as it was constructed.
                if (null != propertiesNode)
                {
                    _properties.Deserialize(propertiesNode);
                }

                // 2DDataItemInfoの情報取得
                string data = GetTextFromTextNode(node, TAG_DATATYPE);
                short temp;
                // TryParse sets temp to 0 when the text is empty or not a valid short, and its
                // return value is not checked. For example, 40000 overflows Int16 and gives
                // DataType 0.
                Int16.TryParse(data, out temp);
                this.DataType = temp; 
                temp = 0;
                data = GetTextFromTextNode(node, TAG_DATAKIND);
                Int16.TryParse(data, out temp);
                // Enum.ToObject accepts any short, so a DK value that matches no
                // LSSChromagtogramKind member still becomes a DataKind value instead of failing.
                this.DataKind = (LSSChromagtogramKind)Enum.ToObject(typeof(LSSChromagtogramKind), temp);
                temp = 0;
                data = GetTextFromTextNode(node, TAG_LINENUMBER);
                Int16.TryParse(data, out temp);
                this.LineNumber = temp;
                temp = 0;
                data = GetTextFromTextNode(node, TAG_CHANNELNUMBER);
                Int16.TryParse(data, out temp);
                // The RDC read further down assigns RawDataChannel again, so this CN value is
                // replaced, with 0 when RDC is absent.
                this.RawDataChannel = temp;
                temp = 0;
                data = GetTextFromTextNode(node, TAG_CONVENTIONALCHANNELID);
                Int16.TryParse(data, out temp);
                this.ConventionalChannelID = temp;
                // _Mark holds the character that Trim strips from both ends of each hex-encoded
                // value before ToolConverter.ParseHexStringToDouble reads it.
                char[] _Mark = { '-' };
                data = GetTextFromTextNode(node, TAG_CONVERSIONFACTOR);
                data = data.Trim(_Mark);
                this.ConversionFactor = ToolConverter.ParseHexStringToDouble(data);
                data = GetTextFromTextNode(node, TAG_GAINFACTOR);
                data = data.Trim(_Mark);
                this.GainFactor = ToolConverter.ParseHexStringToDouble(data);
                data = GetTextFromTextNode(node, TAG_RATE);
                int itemp;
                // Rate is the only scalar here parsed as Int32, so values above 32767 are kept,
                // unlike in the Int16 fields.
                Int32.TryParse(data, out itemp);
                this.Rate = itemp;
                data = GetTextFromTextNode(node, TAG_ACQUISITIONTIME);
                data = data.Trim(_Mark);
                this.AcqisitionTime = ToolConverter.ParseHexStringToDouble(data);
                data = GetTextFromTextNode(node, TAG_DELAYTIME);
                data = data.Trim(_Mark);
                this.DelayTime = ToolConverter.ParseHexStringToDouble(data);
                this.DataSourceID = GetTextFromTextNode(node, TAG_DATASOURCEID);
                this.DataSourceChannelName = GetTextFromTextNode(node, TAG_DATASOURCECHANNELNAME);
                this.AdditionalDataName = GetTextFromTextNode(node, TAG_ADDITIONALDATANAME);
                this.UserDefinedDataSourceName = GetTextFromTextNode(node, TAG_USERDEFINEDDATASOURCENAME);
                data = GetTextFromTextNode(node, TAG_DATANAMERESOURCEID);
                uint tempu;
                // UInt32.TryParse fails for a negative number such as -5, which leaves
                // DataNameResourceID at 0.
                UInt32.TryParse(data, out tempu);
                this.DataNameResourceID = tempu;
                this.DataName = GetTextFromTextNode(node, TAG_DATANAME);
                this.DataSourceName = GetTextFromTextNode(node, TAG_DATASOURCENAME);
                temp = 0;
                data = GetTextFromTextNode(node, TAG_RAWDATACHANNEL);
                Int16.TryParse(data, out temp);
                this.RawDataChannel = temp;
                this.ConventionalDetectorName = GetTextFromTextNode(node, TAG_CONVENTIONALDETECTORNAME);
                this.ConventionalChannelName = GetTextFromTextNode(node, TAG_CONVENTIONALCHANNELNAME);
                this.ASCIIChannelTagName = GetTextFromTextNode(node, TAG_ASCIICHANNELTAGNAME);
                itemp = 0;
                data = GetTextFromTextNode(node, TAG_LINKID);
                Int32.TryParse(data, out itemp);
                this.LinkID = itemp;
                // DataDisplayInfo
                XmlNode nodeDDI = node.SelectSingleNode(TAG_DATADISPLAYINFO);
                // DDI is optional; without it, each axis keeps the range and axis objects that
                // Clear created.
                if (null != nodeDDI)
                {
                    // Each Axis element is handled on its own. Its ID picks the slot, and then its
                    // range, its unit sets and finally its default unit are applied to that slot.
                    XmlNodeList node1List = nodeDDI.SelectNodes(TAG_AXIS);
                    for (int i = 0; i < node1List.Count; i++)
                    {
                        short nAxisid = 0;
                        short nDefaultUnitSet = 0;
                        XmlNode node2 = node1List[i];
                        XmlAttributeCollection strList = node2.Attributes;
                        XmlNode nodetmp = strList.GetNamedItem(ATTRIB_NAME_ID);
                        // The ID and DUS attributes are looked up by name. An ID that does not
                        // parse becomes 0 and so fills the Y slot.
                        data = nodetmp.InnerText;
                        temp = 0;
                        Int16.TryParse(data, out temp);
                        nAxisid = temp;

                        nodetmp = strList.GetNamedItem(ATTRIB_NAME_DEFAULTUNITSET);
                        data = nodetmp.InnerText;
                        temp = 0;
                        Int16.TryParse(data, out temp);
                        nDefaultUnitSet = temp;

                        // Min, Max and Step from the Rng child get the same '-' trimming and hex
                        // parsing as the scalar factors above.
                        XmlNode node3 = node2.SelectSingleNode(TAG_RANGE);
                        double dRangeMin = 0;
                        double dRangeMax = 0;
                        double dStep = 0;
                        data = GetTextFromTextNode(node3, TAG_MIN);
                        data = data.Trim(_Mark);
                        dRangeMin = ToolConverter.ParseHexStringToDouble(data);

                        data = GetTextFromTextNode(node3, TAG_MAX);
                        data = data.Trim(_Mark);
                        dRangeMax = ToolConverter.ParseHexStringToDouble(data);

                        data = GetTextFromTextNode(node3, TAG_STEP);
                        data = data.Trim(_Mark);
                        dStep = ToolConverter.ParseHexStringToDouble(data);

                        SetRange(nAxisid, dRangeMin, dRangeMax, dStep);

                        // Unit sets are added in document order. dViewFactor is parsed again for
                        // each US, so each AxisUnitData gets the view factor from its own element.
                        XmlNodeList node4List = node2.SelectNodes(TAG_UNITSET);
                        double dViewFactor = 0;
                        for (int j = 0; j < node4List.Count; j++)
                        {
                            XmlNode node5 = node4List[j];
                            XmlAttributeCollection strList2 = node5.Attributes;
                            nodetmp = strList.GetNamedItem(ATTRIB_NAME_ID);
                            data = nodetmp.InnerText;
                            temp = 0;
                            Int16.TryParse(data, out temp);

                            data = GetTextFromTextNode(node5, TAG_VIEWFACTOR);
                            data = data.Trim(_Mark);
                            dViewFactor = ToolConverter.ParseHexStringToDouble(data);
                            string Unit = GetTextFromTextNode(node5, TAG_UNIT);
                            temp = 0;
                            data = GetTextFromTextNode(node5, TAG_UNITTYPE);
                            Int16.TryParse(data, out temp);
                            short UnitType = temp;
                            // A US without a Unit child adds a unit with empty text, and one
                            // without UT gives unit type 0.
                            AddUnit(nAxisid, dViewFactor, Unit, UnitType);
                        }

                        // The default unit set is applied only after all US elements have been
                        // added, because SetDefaultUnit checks the index against the current
                        // count. Calling it before the loop would reject every DUS above 0.
                        SetDefaultUnit(nAxisid, nDefaultUnitSet);

                    }
                    node1List = null;
                }
            }
        }
        #endregion
    }
}
