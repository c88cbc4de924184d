/*
 * Loads a GUD element of type 3DD into the storage settings, wavelength table and nested 2D data
 * item of a three-dimensional data set. Load walks the root's direct children once, in document
 * order, and acts on each child by its name. The ECN and ELE handlers share _ElementDataList, so
 * ECN must come before ELE for values to be kept. GUDDataRevisionCore supplies the revision that
 * decides whether an old-style DataItem text child is read. IsSameWavelengthTable and
 * SetWavelengthTable compare or overwrite the table using a PDARawDataAccessData, and Clone makes
 * a shallow copy.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// GUDよりクラス作成した3DDataitemを作成します
    /// ここに追加していく場合、<see cref="GUD3DDataItem.Load(XmlElement)"/>に処理を追加してください
    /// </summary>
    internal class GUD3DDataItem
    {
        #region Constants
        const string TAG_GUD = "GUD";
        const string ATTRIB_NAME_TYPE = "Type";
        const string ATTRIB_VAL_3DDATAITEM = "3DD";
        const string ATTRIB_VAL_2DDATAITEM = "2DDataItem";

        const string TAG_SUB_PROPERTIES = "SPR";
        /// <summary>
        /// Storage mode
        /// </summary>
        const string TAG_STORAGEMODE = "SM";
        /// <summary>
        /// Data count
        /// </summary>
        const string TAG_DATACOUNT = "CN";
        /// <summary>
        /// Zero data time
        /// </summary>
        const string TAG_ZERODATATIME = "ZDT";

        /// <summary>
        /// Storage beginning wavelength
        /// </summary>
        const string TAG_BEGWAVELENGTH = "WVB";
        /// <summary>
        /// Storage termination wavelength
        /// </summary>
        const string TAG_ENDWAVELENGTH = "WVE";
        /// <summary>
        /// Number of element[Number of Waveforms]
        /// </summary>
        const string TAG_NUMBEROFELEMENT = "ECN";
        /// <summary>
        /// Background file [UI displayed file name]
        /// </summary>
        const string TAG_BACKGROUND = "BK";
        /// <summary>
        /// Element array
        /// </summary>
        const string TAG_ELEMENTARRAY = "ELE";
        /// <summary>
        /// Data tag
        /// </summary>
        const string TAG_ELEMENTARRAYDATA = "DT"; 
        /// <summary>
        /// Z axis mode
        /// </summary>
        const string TAG_ZAXISMODE = "ZAM";
        /// <summary>
        /// Wavelength step
        /// </summary>
        const string TAG_WAVELENGTHSTEP = "WLS";

        /// <summary>
        /// Child name of the older form, in which the 2D data item is stored as the element's text
        /// rather than as a nested GUD element.
        /// </summary>
        const string TAG_2DDATAITEMINFO_FOR_3D = "DataItem";

        const int eREV_3DDATAITEM_LATEST = 1;
        #endregion
        #region Field
        /// <summary>
        /// リビジョン情報
        /// </summary>
        private GUDDataRevisionCore _revisionCore;
        /// <summary>
        /// テーブル毎のプロパティ
        /// </summary>
        private GUDProperties _properties;
        #endregion

        #region 3DDataItem
        /// <summary>
        /// 格納モード
        /// </summary>
        public int StorageMode { get; set; }
        /// <summary>
        /// 波形の個数
        /// </summary>
        public int DataCount { get; set; }
        /// <summary>
        /// 観測0点目保持タイム
        /// </summary>
        public double ZeroDataTime { get; set; }
        /// <summary>
        /// BGファイル名（表示名）
        /// </summary>
        public string BackgroundDataFileName { get; set; }
        /// <summary>
        /// 開始波長
        /// </summary>
        public double WavelengthBegin { get; set; }
        /// <summary>
        /// 終了波長
        /// </summary>
        public double WavelengthEnd { get; set; }

        /// <summary>
        /// Stays null until an ECN child is read. IsSameWavelengthTable and SetWavelengthTable
        /// index into it, so they need a loaded table.
        /// </summary>
        private List<double> _ElementDataList = null;
        /// <summary>
        /// 波長一覧
        /// </summary>
        public List<double> Wavelength
        {
            get { return _ElementDataList; }
            set { _ElementDataList = value; }
        }

        public short ZAxisMode { get; set; }
        public double WavelengthStep { get; set; }
        #endregion
        #region 2DDataItemInfo
        public GUD2DDataItem DataItem { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Numbers start at 0 and the background name as empty, while the wavelength list and
        /// DataItem start as null, so a root lacking those children leaves them unset.
        /// </summary>
        public GUD3DDataItem()
        {
            _revisionCore = new GUDDataRevisionCore();
            _properties = new GUDProperties();
            _ElementDataList = null;

            this.StorageMode = 0;
            this.DataCount = 0;
            this.ZeroDataTime = 0;
            this.BackgroundDataFileName = string.Empty;
            this.WavelengthBegin = 0;
            this.WavelengthEnd = 0;
            this.ZAxisMode = 0;
            this.WavelengthStep = 0;
            this.DataItem = null;
        }
        #endregion


        #region Load
        /// <summary>
        /// 3DDataItemの読み込みを行います
        /// 保存する場合は追加項目をここに読み込んでください。
        /// デフォルト値の考え方として
        /// Event系で明示的に値がない場合はデフォルト値として0を格納
        /// Range系で明示的に値がない場合はその値はnull値(その値をプロパティリストに追加しない)
        /// 文字列値は相当納めているデータがない場合は(string.empty)を設定
        /// 数値は0を設定
        /// </summary>
        public void Load(XmlElement ElementRoot)
        {
            // Nothing is read unless the root is named GUD. The Type check below gates only the
            // revision and SPR reading; the child loop runs for any GUD root.
            if (ElementRoot.Name == TAG_GUD)
            {
                // 属性タイプチェック
                if (ATTRIB_VAL_3DDATAITEM == ElementRoot.Attributes.GetNamedItem(ATTRIB_NAME_TYPE).Value)
                {
                    // 3DDataItem
                    _revisionCore.Deserialize(ElementRoot);
                    // 読み込んだものを原本に格納し、
                    // 最新のデータ形式を書く
                    _revisionCore.SourceRevision = _revisionCore.Revision;
                    // The revision read moves to SourceRevision before Revision is set to the
                    // latest value. The DataItem branch further down tests SourceRevision.
                    _revisionCore.Revision = eREV_3DDATAITEM_LATEST;

                    // プロパティを読み込んでおく。これは保存時に値が変わらないもの
                    XmlNodeList nl = ElementRoot.SelectNodes(TAG_SUB_PROPERTIES);
                    // Only the first SPR child is deserialized; any further SPR children are
                    // ignored.
                    if (0 < nl.Count)
                    {
                        _properties.Deserialize(nl[0]);
                    }
                    nl = null;

                }
                int numberofelement = 0;
                // Children are visited in document order and matched by exact name; children with
                // any other name are skipped.
                foreach (XmlNode node in ElementRoot.ChildNodes)
                {
                    // 3DDataItemの場合
                    if (TAG_STORAGEMODE == node.Name)
                    {
                        // Storage mode
                        int temp;
                        // TryParse leaves 0 when the text is missing or not a number, which
                        // matches the defaults described for Load.
                        Int32.TryParse(node.InnerText, out temp);
                        this.StorageMode = temp;
                    }
                    else if (TAG_DATACOUNT == node.Name)
                    {
                        // Data count
                        int temp;
                        Int32.TryParse(node.InnerText, out temp);
                        this.DataCount = temp;
                    }
                    else if (TAG_ZERODATATIME == node.Name)
                    {
                        // Zero data time
                        string data = node.InnerText;
                        this.ZeroDataTime = ToolConverter.ParseHexStringToDouble(data);
                    }
                    else if (TAG_BACKGROUND == node.Name)
                    {
                        // Background file
                        string data = node.InnerText;
                        this.BackgroundDataFileName = data;
                    }
                    else if (TAG_BEGWAVELENGTH == node.Name)
                    {
                        // Storage beginning wavelength
                        string data = node.InnerText;
                        this.WavelengthBegin = ToolConverter.ParseHexStringToDouble(data);
                    }
                    else if (TAG_ENDWAVELENGTH == node.Name)
                    {
                        // Storage termination wavelength
                        string data = node.InnerText;
                        this.WavelengthEnd = ToolConverter.ParseHexStringToDouble(data);
                    }
                    else if (TAG_ZAXISMODE == node.Name)
                    {
                        // ZAxisMode
                        short temp;
                        Int16.TryParse(node.InnerText, out temp);
                        this.ZAxisMode = temp;
                    }
                    else if (TAG_WAVELENGTHSTEP == node.Name)
                    {
                        // Wavelength Step
                        string data = node.InnerText;
                        this.WavelengthStep = ToolConverter.ParseHexStringToDouble(data);
                    }
                    else if (TAG_NUMBEROFELEMENT == node.Name)
                    {
                        int temp;
                        Int32.TryParse(node.InnerText, out temp);
                        numberofelement = temp;
                        // Each ECN replaces the list with numberofelement zeros and discards
                        // earlier wavelengths; for ECN 3 the list becomes [0, 0, 0]. A count of 0
                        // or below gives an empty list.
                        _ElementDataList = new List<double>();
                        for (int i = 0; i < numberofelement; i++)
                        {
                            _ElementDataList.Add(0); //代入のため確保
                        }
                    }
                    else if (TAG_ELEMENTARRAY == node.Name)
                    {
                        int count = 0;
                        foreach (XmlNode subnode in node.ChildNodes)
                        {
                            // Values are written in order into the slots that ECN reserved. Once
                            // the slots run out the remaining values are dropped, and with no
                            // earlier ECN nothing is stored. For example, ECN 2 with three DT
                            // children keeps only the first two values.
                            if (null == _ElementDataList || count >= _ElementDataList.Count)
                            {
                                break;
                            }
                            // データ格納
                            string data = subnode.InnerText;
                            double value = ToolConverter.ParseHexStringToDouble(data);
                            _ElementDataList[count] = value;
                            count++;
                        }
                    }
                    else if (TAG_2DDATAITEMINFO_FOR_3D == node.Name)
                    {
                        // The text form is read only when SourceRevision is 0. That is the case
                        // when the root had no Rev attribute or an unparseable or zero one, or
                        // when its Type was not 3DD.
                        if (_revisionCore.SourceRevision == 0)
                        {
                            // 旧仕様で取得した場合
                            DataItem = new GUD2DDataItem();
                            string data = node.InnerText;
                            DataItem.Deserialize(data);
                        }
                    }
                    else if (TAG_GUD == node.Name)
                    {
                        bool b2DDataItem = false;
                        string attrdata = node.Attributes.GetNamedItem(ATTRIB_NAME_TYPE).InnerText;
                        if (ATTRIB_VAL_2DDATAITEM == attrdata)
                        {
                            // 属性タイプチェック
                            b2DDataItem = true;
                        }
                        // Each nested GUD of Type 2DDataItem builds a new DataItem from its node.
                        // When the document holds several DataItem sources, the last one in
                        // document order is kept.
                        if (b2DDataItem)
                        {
                            // 2DDataItem特費
                            DataItem = new GUD2DDataItem();
                            // 2DDataItemとして保存する場合
                            DataItem.Deserialize(node);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 波長配列が等しいかを確認する
        /// </summary>
        public bool IsSameWavelengthTable(PDARawDataAccessData accessData)
        {
            bool bOk = true;
            // The tables are equal only when their counts match and every pair of values is
            // exactly equal as doubles. For example, [200, 201] against [200, 201.5] returns false
            // at index 1, and two empty tables return true.
            if (accessData.Wavelength.Count == _ElementDataList.Count)
            {
                int nCount = accessData.Wavelength.Count;
                for (int i = 0; i < nCount; i++)
                {
                    if (accessData.Wavelength[i] != _ElementDataList[i])
                    {
                        bOk = false;
                        break;
                    }
                }
            }
            else
            {
                bOk = false;
            }
            return bOk;
        }
        /// <summary>
        /// 波長配列を設定する
        /// </summary>
        public void SetWavelengthTable(PDARawDataAccessData accessData)
        {
            // Copies accessData.Wavelength into the existing list by index. The list must already
            // hold at least that many entries, since assigning through the indexer does not grow a
            // List, and entries past that count keep their old values.
            int nCount = accessData.Wavelength.Count;
            for (int i = 0; i < nCount; i++)
            {
                _ElementDataList[i] = accessData.Wavelength[i];
            }
        }

        public GUD3DDataItem Clone()
        {
            // MemberwiseClone copies references, so the clone shares the wavelength list,
            // DataItem, revision core and properties with the original. SetWavelengthTable on
            // either object changes both.
            return (GUD3DDataItem)this.MemberwiseClone();
        }
    }
}
