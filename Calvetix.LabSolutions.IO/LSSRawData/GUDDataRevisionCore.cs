/*
 * Holds the revision numbers read from a GUD element's attributes and keeps its other attributes
 * in a private map. GUD2DDataItemInfo and GUD3DDataItem call Deserialize first, then move Revision
 * into SourceRevision and set Revision to their latest value.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    internal class GUDDataRevisionCore
    {
        /// <summary>
        /// 読み込んだ時のリビジョン
        /// 3dはこれをもちいて分岐を行う
        /// </summary>
        public int Revision { get; set; }
        /// <summary>
        /// もとdeのリビジョンをさがせるなら（あったらいいな程度）
        /// </summary>
        public int SourceRevision { get; set; }

        /// <summary>
        /// プロパティマップ
        /// </summary>
        private Dictionary<string, string> _propertiesMap = new Dictionary<string, string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GUDDataRevisionCore()
        {
            Revision = 0;
            SourceRevision = 0;
        }
        /// <summary>
        /// デシリアライズメソッド
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            // The flags make a repeated call reset to 0 any revision attribute the node lacks,
            // instead of keeping a value from an earlier call.
            bool bRev = false;
            bool bRevSrc = false;
            foreach (XmlAttribute attr in node.Attributes)
            {
                string key = attr.Name;
                string value = attr.Value;
                // Names are compared case-sensitively, so an attribute named rev falls through to
                // the property map.
                if (0 == string.Compare("Rev", key, false))
                {
                    // リビジョン
                    int temp;
                    Int32.TryParse(value, out temp);
                    Revision = temp;
                    bRev = true;
                }
                else if (0 == string.Compare("RevSrc", key, false))
                {
                    //　リビジョン
                    int temp;
                    Int32.TryParse(value, out temp);
                    SourceRevision = temp;
                    bRevSrc = true;
                }
                else if (0 != string.Compare("Type", key, false))
                {
                    // Name="Rev" Base="SIGGUD"ということを防ぐ
                    if (!string.IsNullOrEmpty(value))
                    {
                        _propertiesMap[key] = value;
                    }
                }
            }
            if (!bRev)
            {
                Revision = 0;
            }
            if (!bRevSrc)
            {
                SourceRevision = 0;
            }
        }
    }
}
