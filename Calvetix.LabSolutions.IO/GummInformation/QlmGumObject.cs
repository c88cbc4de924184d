/*
 * Reads mass parameter settings from a compound file: method and configuration XML streams in a
 * child storage whose name is resolved once at first use, plus a system information stream in a
 * separate sub storage. IsReadable requires both XML streams, then asks the interface object built
 * by GetMassInterfaceObj whether it is readable. GetIonizationType, GetMassInterfaceObj and
 * GetSystemName each compute their value on the first call and return the cached field after that.
 * Each reader opens its storage and stream, parses the UTF-16 text as XML, closes the handles and
 * swallows exceptions, so a failure gives the default value.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using System.Xml;
using System.Text;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Qlm::GUM から適切な情報を取得する。
    /// </summary>
    class QlmGumObject : GummInformationObject
    {
        /// <summary>
        /// Set once SearchMyStorageName has run, so the storage name is probed at most once per
        /// object.
        /// </summary>
        private bool _isSearchStorageName = false;
        /// <summary>
        /// Resolved child storage name; SearchMyStorageName replaces it with the older name when
        /// only the older storage exists.
        /// </summary>
        private string STGN_QLMGUM = "CalvetixLCMS2020.1";
        private const string STMN_QLMGUM_METHOD = "GUC.1.METHOD";
        private const string STMN_QLMGUM_CONFIG = "GUC.1.CONFIG";
        private const string STGN_GUMMSUBSTG = "GUMMSubStg";
        private const string STMN_SYSTEMINFO = "SystemInformation";

        private bool _isCheckIonizationType = false;
        /// <summary>
        /// Cached result of GetIonizationType; stays None when the config stream is missing or
        /// cannot be parsed.
        /// </summary>
        private IonizationType _ionizationType = IonizationType.None;
        private QlmInterfaceObject _massInterfaceObj = null;
        private string _systemName;

        internal override bool IsReadable()
        {
            if (-1 == _checkReadable)
            {
                _checkReadable = IsExistStream() ? 1 : 0;
                // Finding both streams is not enough: the interface object built from the method
                // stream's Ifs entry must also report itself readable before the file counts as
                // readable.
                if (1 == _checkReadable)
                {
                    MassInterfaceObject massInterfaceObj = GetMassInterfaceObj();
                    if (null != massInterfaceObj)
                    {
                        _checkReadable = massInterfaceObj.IsReadable() ? 1 : 0;
                    }
                }
            }
            if (1 != _checkReadable)
            {
                return false; // 白旗
            }

            return true;
        }

        /// <summary>
        /// Same tri-state cache as in IsReadable: -1 unchecked, 1 readable, 0 not, computed once
        /// per object.
        /// </summary>
        private int _checkReadable = -1;

        /// <summary>
        /// LCMSの場合、Method情報を読み込むのに、ストリームの存在が前提となっている。
        /// 3.45の制約により、コンパウンドファイルを読み込んだ時点で、ストレージ名を"CalvetixLCMS.1"から"CalvetixLCMS2020.1"に正規化している。
        /// その為、ここで、判定エラーとしないように注意が必要。
        /// </summary>
        private void SearchMyStorageName()
        {
            // Runs once: the current name is tried, and the older name is probed only when that
            // child storage is absent; when neither exists the current name is kept and later
            // lookups find nothing.
            if (false == this._isSearchStorageName)
            {
                // また手動シーケンスにて先にコンパウンドファイルを読んでいるので、名前を全く判定しないと白旗になってしまう為、エラー回避を入れたのと、念のため旧名称の確認を入れておく
                STGN_QLMGUM = "CalvetixLCMS2020.1";
                IStorage chStg = GetChildStorage(STGN_QLMGUM, false);
                if (chStg == null)
                {
                    // 旧名のchStgを取得する
                    IStorage chStg2 = GetChildStorage("CalvetixLCMS.1", false);
                    if (null != chStg2)
                    {
                        STGN_QLMGUM = "CalvetixLCMS.1";
                    }
                    CloseChildStorage(chStg2);
                    chStg2 = null;
                }
                // Both probe handles are closed at once; the method only records which name
                // exists.
                CloseChildStorage(chStg);
                chStg = null;

                this._isSearchStorageName = true;
            }
        }

        /// <summary>
        /// True only when the resolved child storage holds both streams; the config stream is
        /// opened first, and the method stream only if the config stream exists.
        /// </summary>
        private bool IsExistStream()
        {
            bool isExistStream = false;

            IStorage chStgGum = null;
            IStream method = null;
            IStream config = null;
            IStorage gummSubStg = null;
            IStream systemInfom = null;

            SearchMyStorageName();

            chStgGum = GetChildStorage(STGN_QLMGUM, false);
            if (null != chStgGum)
            {
                config = CompoundFile.OpenStream(chStgGum, STMN_QLMGUM_CONFIG);
                if (null != config)
                {
                    method = CompoundFile.OpenStream(chStgGum, STMN_QLMGUM_METHOD);
                    if ((null != config) && (null != method))
                    {
                        isExistStream = true;
                    }
                }
            }
			gummSubStg = GetChildStorage(STGN_GUMMSUBSTG, false);
            if (null != gummSubStg)
            {
                systemInfom = CompoundFile.OpenStream(gummSubStg, STMN_SYSTEMINFO);
            }
            CompoundFile.CloseStream(config);
            CompoundFile.CloseStream(method);
            CompoundFile.CloseStream(systemInfom);
            CloseChildStorage(chStgGum);
			CloseChildStorage(gummSubStg);
            config = null;
            method = null;
            chStgGum = null;
            systemInfom = null;
			gummSubStg = null;

            return isExistStream;
        }

        /// <summary>
        /// イオン化種類を取得する
        /// </summary>
        public override IonizationType GetIonizationType()
        {
            // The flag is set before reading, so a failed read is never retried and later calls
            // keep returning None.
            if (_isCheckIonizationType)
            {
                return _ionizationType;
            }
            
            _isCheckIonizationType = true;
            IoModuleResult info = IoModuleResult.S_OK;

            IStorage chStgGum = null;
            IStream config = null;

            SearchMyStorageName();

            chStgGum = GetChildStorage(STGN_QLMGUM, false);
            if (null != chStgGum)
            {
                config = CompoundFile.OpenStream(chStgGum, STMN_QLMGUM_CONFIG);
            }

            if (Tool.Succeeded(info) && null != config)
            {
                try
                {
                    byte[] tmpbuf = CompoundFile.ReadStream(config);
                    string strmethod = Encoding.Unicode.GetString(tmpbuf);
                    XmlDocument xmlMethod = new XmlDocument();
                    xmlMethod.LoadXml(strmethod);
                    // The interface type comes from the Val under the UPD element with ID If, and
                    // the detail value from the UPD with ID IfDtl; only the first match of each is
                    // used.
                    XmlNodeList nlUpd1 = xmlMethod.SelectNodes("//UPD[@ID='If']/Val");
                    XmlNodeList nlUpd2 = xmlMethod.SelectNodes("//UPD[@ID='IfDtl']/Val");
                    if (0 < nlUpd1.Count)
                    {
                        string str = nlUpd1[0].InnerXml;
                        // The text is parsed as a 16-bit integer and mapped by ToolConverter;
                        // non-numeric text throws before the assignment, so the type stays None.
                        _ionizationType = ToolConverter.IonizationTypeFromInt16(Convert.ToInt16(str));

                        // イオン源種類がAPCIの場合は、詳細情報の方が一致していれば、APPIにする
                        if (IonizationType.APCI == _ionizationType && 0 < nlUpd2.Count)
                        {
                            str = nlUpd2[0].InnerXml;
                            // Example: an If value that maps to APCI together with an IfDtl value
                            // of 2 gives APPI; any other detail value keeps APCI.
                            if (2 == Convert.ToInt16(str))
                            {
                                _ionizationType = IonizationType.APPI;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            CompoundFile.CloseStream(config);
            CloseChildStorage(chStgGum);
            config = null;
            chStgGum = null;

            return _ionizationType;
        }


        public override byte[] SerializeMassParameters()
        {
            // Returns the block stored under the ID Mass; GetMassInterfaceObj runs the same search
            // with Ifs.
            return SerializeMassParameters("Mass");
        }

        /// <summary>
        /// Scans every Val element in the method XML for the first one whose parent has an ID
        /// attribute equal to tagName, splits its text on tabs and hands the third field to
        /// Tool.HexStringToBytes; for text "x\ty\tz", the bytes come from z.
        /// </summary>
        private byte[] SerializeMassParameters( string tagName )
        {
            IoModuleResult info = IoModuleResult.S_OK;
            byte[] massParam = null;

            IStorage chStgGum = null;
            IStream method = null;

            SearchMyStorageName();

            chStgGum = GetChildStorage(STGN_QLMGUM, false);
            if (null != chStgGum)
            {
                method = CompoundFile.OpenStream(chStgGum, STMN_QLMGUM_METHOD);
            }

            // Method読み込み
            if (Tool.Succeeded(info) && null != method)
            {
                try
                {
                    byte[] tmpbuf = CompoundFile.ReadStream(method);
                    string strmethod = Encoding.Unicode.GetString(tmpbuf);
                    XmlDocument xmlMethod = new XmlDocument();
                    xmlMethod.LoadXml(strmethod);
                    XmlNodeList nlVal = xmlMethod.SelectNodes("//Val");
                    foreach (XmlNode node in nlVal)
                    {
                        if(null != node.ParentNode)
                        {
                            foreach (XmlNode attrNode in node.ParentNode.Attributes)
                            {
                                if (attrNode.Name == "ID"
                                        && attrNode.Value == tagName)
                                {
                                    string str = node.InnerText;
                                    string[] tmp = str.Split('\t');
                                    // A matching Val with fewer than three fields ends only the
                                    // attribute loop; massParam stays null and the scan goes on to
                                    // the next Val.
                                    if (tmp.Length < 3)
                                    {
                                        break;
                                    }
                                    massParam = Tool.HexStringToBytes(tmp[2]);
                                    break;
                                }
                            }
                        }
                        // Stops at the first decoded match, so a later Val with the same ID cannot
                        // override it.
                        if (null != massParam)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
            CompoundFile.CloseStream(method);
            CloseChildStorage(chStgGum);
            method = null;
            chStgGum = null;
            // Null when the storage, the stream or a matching entry is missing, or when loading
            // the XML throws.
            return massParam;
        }

        /// <summary>
        /// Mass Interface情報を取得する
        /// </summary>
        public override MassInterfaceObject GetMassInterfaceObj()
        {
            if (null != _massInterfaceObj)
            {
                return _massInterfaceObj;
            }
            // The object is created and cached before parsing, so a file without an Ifs entry
            // still yields an empty interface object, and later calls reuse it without reparsing.
            _massInterfaceObj = new QlmInterfaceObject();
            byte[] prmIfs = SerializeMassParameters("Ifs");
            if (null != prmIfs)
            {
                // DeserializeParameters receives the ionization type along with the bytes; the
                // type comes from the config stream, or from the cache when it was already read.
                IonizationType ionizationType = GetIonizationType();
                _massInterfaceObj.DeserializeParameters(prmIfs, ionizationType);
            }
            return _massInterfaceObj;
        }


        public override string GetSystemName()
        {
            IoModuleResult info = IoModuleResult.S_OK;
            IStorage chStg = null;
            IStream systemInfom = null;

            // Reading happens only while the cached name is null; otherwise the handles stay null
            // and go straight to the close calls below.
            if (null == this._systemName)
            {

            chStg = GetChildStorage(STGN_GUMMSUBSTG, false);
            if (null != chStg)
            {
                systemInfom = CompoundFile.OpenStream(chStg, STMN_SYSTEMINFO);
            }

            // システム情報（Local PC） 読み込み
            if (Tool.Succeeded(info) && null != systemInfom)
            {
                info = IoModuleResult.E_FAIL;
                try
                {
                    byte[] tmpbuf = CompoundFile.ReadStream(systemInfom);
                    string strmethod = Encoding.Unicode.GetString(tmpbuf);
                    XmlDocument xmlMethod = new XmlDocument();
                    // Clearing XmlResolver stops LoadXml from resolving external references such
                    // as a DTD.
                    xmlMethod.XmlResolver = null;
                    xmlMethod.LoadXml(strmethod);
                    // The name is the inner XML of the first IN element under a GUD element whose
                    // Type attribute is SI.
                    XmlNodeList nlVal = xmlMethod.SelectNodes("//GUD[@Type='SI']/IN");
                    if (0 < nlVal.Count)
                    {
                        this._systemName = nlVal[0].InnerXml;
                        info = IoModuleResult.S_OK;
                    }
                }
                catch
                {
                    // フォールバック
                    info = IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }
            // A missing stream, a missing node or a parse error all leave the name as an empty
            // string rather than null, so it is cached and the stream is not read again.
            if (null == this._systemName)
            {
                this._systemName = "";
            }
            }

            CompoundFile.CloseStream(systemInfom);
            CloseChildStorage(chStg);
            systemInfom = null;
            chStg = null;
            return this._systemName;

        }

    }
}
