/*
 * Reads and updates the method, configuration and system-information streams of a compound-file
 * storage. Each stream holds UTF-16 XML, and the parameter blocks in it sit in Val elements as
 * tab-separated text whose third field is a hex string. Each read accessor opens the child storage
 * and one stream, parses the XML, takes one value, closes every handle, and caches the result in a
 * field so later calls skip storage. The setters only change in-memory copies and raise modified
 * flags; SaveProc then rewrites the method stream, and SaveCompleted clears the flags.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// GUM情報Streamを管理するクラスです。（LCMS-TLMシリーズ用）
    /// </summary>
    class TlmGumObject : GummInformationObject
    {
        /// <summary>
        /// Cached ionization type; it is meaningful only after _isCheckIonizationType is set, and
        /// stays None if the config stream is missing or cannot be parsed.
        /// </summary>
        IonizationType _ionizationType   = IonizationType.None;
        /// <summary>
        /// Set at the start of the first GetIonizationType call, so a failed read is not retried.
        /// </summary>
        bool           _isCheckIonizationType = false;
        /// <summary>
        /// Same role as _isCheckIonizationType, for the corona-needle value read by
        /// GetCoronaNeedleUse.
        /// </summary>
        bool           _isCheckUseCoronaNeedle = false;
        bool           _isUseCoronaNeedle = false;
        /// <summary>
        /// Built lazily by GetMassInterfaceObjRef from the "Ifs" block. SetMassInterfaceObj copies
        /// into this object, and SaveParameters serializes it.
        /// </summary>
        TlmInterfaceObject _massInterfaceObj = null;
        /// <summary>
        /// Null means the value has not been read yet; GetSystemName replaces it with an empty
        /// string when nothing is found.
        /// </summary>
        string _systemName = null;
        /// <summary>
        /// Mass parameter bytes, filled either from the "Mass" block on the first
        /// SerializeMassParameters call or by DeserializeMassParameters, and written back by
        /// SaveParameters.
        /// </summary>
        byte[] _massParamBuf = null;
        /// <summary>
        /// Each flag selects which Val block SaveParameters rewrites; both are cleared only by
        /// SaveCompleted.
        /// </summary>
        bool   _modifiedMassParameters = false;
        bool   _modifiedMassInterface = false;
        #region 定数

        /// <summary>
        /// The GUM storage holds the method and config streams.
        /// </summary>
        private const string STGN_TLMGUM   = "CalvetixLCMS3030.1";      //[GUMストレージ名]
        private const string STMN_TLMGUM_METHOD = "GUM.METHOD";
        private const string STMN_TLMGUM_CONFIG = "GUM.CONFIG";

        /// <summary>
        /// The separate sub-storage holds the system information read by GetSystemName.
        /// </summary>
        private const string STGN_GUMMSUBSTG = "GUMMSubStg";
        private const string STMN_SYSTEMINFO = "SystemInformation";

        #endregion
        internal override bool IsModified
        {
            get
            {
                // True while either in-memory change has not yet been written and confirmed by
                // SaveCompleted.
                return (_modifiedMassParameters || _modifiedMassInterface);
            }
        }

        /// <summary>
        /// Tri-state cache: -1 means not checked yet, 1 means readable and 0 means not readable; it
        /// is computed once and never reset here.
        /// </summary>
        int _checkReadable = -1;
        /// <summary>
        /// ストリームが読み込み可能かチェックします。
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            if (-1 == _checkReadable)
            {
                _checkReadable = (IsExistStream()) ? 1 : 0;
                if (_checkReadable == 1)
                {
                    // Having the streams is not enough on its own, because the interface
                    // parameters loaded from the "Ifs" block must also report readable.
                    MassInterfaceObject ifsObj = GetMassInterfaceObj();
                    if (ifsObj != null)
                    {
                        _checkReadable = (ifsObj.IsReadable()) ? 1 : 0;
                    }
                }
            }

            if (_checkReadable != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ストリームが現在存在しているかチェックします。
        /// </summary>
        /// <returns></returns>
        private bool IsExistStream()
        {
            // Existence needs both groups: the config and method streams under the GUM storage,
            // and the system-information stream under the sub-storage.
            bool isExistTlmGum = false;
            bool isExistGumm = false;
            bool isExist = false;
            IStorage tlmGumStorage = null;
            System.Runtime.InteropServices.ComTypes.IStream tlmGumSt = null;
            System.Runtime.InteropServices.ComTypes.IStream tlmGumConfigSt = null;
            IStorage subStorage = null;
            System.Runtime.InteropServices.ComTypes.IStream sysInfoSt = null;

            tlmGumStorage = GetChildStorage(STGN_TLMGUM, false);
            if (tlmGumStorage != null)
            {
                tlmGumConfigSt = CompoundFile.OpenStream(tlmGumStorage, STMN_TLMGUM_CONFIG);
                if (tlmGumConfigSt != null)
                {
                    tlmGumSt = CompoundFile.OpenStream(tlmGumStorage, STMN_TLMGUM_METHOD);
                    // The storage counts only when both the config and the method stream open.
                    if (tlmGumConfigSt != null && tlmGumSt != null)
                    {
                        isExistTlmGum = true;
                    }
                }
            }

            // This is checked even when the first group failed, so every handle below has been
            // assigned before the shared cleanup.
            subStorage = GetChildStorage(STGN_GUMMSUBSTG, false);
            if (subStorage != null)
            {
                sysInfoSt = CompoundFile.OpenStream(subStorage, STMN_SYSTEMINFO);
                if (sysInfoSt != null)
                {
                    isExistGumm = true;
                }
            }

            if (isExistTlmGum)
            {
                if (isExistGumm)
                {
                    isExist = true;
                }
            }
            // The cleanup runs on every path, including those where a handle is still null because
            // opening it failed.
            CompoundFile.CloseStream(tlmGumConfigSt);
            CompoundFile.CloseStream(tlmGumSt);
            CompoundFile.CloseStream(sysInfoSt);
            CloseChildStorage(tlmGumStorage);
            CloseChildStorage(subStorage);
            tlmGumConfigSt = null;
            tlmGumSt = null;
            tlmGumStorage = null;
            sysInfoSt = null;
            subStorage = null;
            return isExist;
        }

        /// <summary>
        /// オブジェクトの変更内容を保存します。
        /// </summary>
        /// <returns></returns>
        internal override IoModuleResult SaveProc()
        {
            // With nothing pending, the call returns S_OK without opening the storage.
            if (!_modifiedMassParameters && !_modifiedMassInterface)
            {
                return IoModuleResult.S_OK;
            }
            return SaveParameters();
        }

        internal override IoModuleResult SaveCompleted()
        {
            // Clearing the flags ends IsModified; without this step the next SaveProc would
            // rewrite the same blocks again.
            _modifiedMassParameters = false;
            _modifiedMassInterface = false;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 質量分析パラメータを保存します。
        /// </summary>
        private IoModuleResult SaveParameters()
        {
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;
            IStorage tlmGumStorage = null;
            // The whole method stream is read first, then opened again for writing, because only
            // the Val blocks are replaced and the rest of the XML must be kept.
            tlmGumStorage = GetChildStorage(STGN_TLMGUM, false);
            byte[] methodBuff = null;
            if (tlmGumStorage != null)
            {
                System.Runtime.InteropServices.ComTypes.IStream methodSt = null;
                methodSt = CompoundFile.OpenStream(tlmGumStorage, STMN_TLMGUM_METHOD);
                if (methodSt != null)
                {
                    methodBuff = CompoundFile.ReadStream(methodSt);
                    CompoundFile.CloseStream(methodSt);
                    methodSt = null;
                }
            }

            // A missing storage or method stream gives E_FAIL and skips all writing.
            if (methodBuff == null)
            {
                ioModuleResult = IoModuleResult.E_FAIL;
            }
            System.Runtime.InteropServices.ComTypes.IStream methodStWritable = null;
            if (ioModuleResult.Succeeded() && tlmGumStorage != null)
            {
                methodStWritable = CompoundFile.OpenWriteStream(tlmGumStorage, STMN_TLMGUM_METHOD);  //[書込用でオープン]
            }

            if (ioModuleResult.Succeeded() && methodStWritable != null)
            {
                // After the loop this result is replaced by the WriteStream result, so the value
                // returned reflects the write itself.
                ioModuleResult = IoModuleResult.E_FAIL;
                try
                {
                    // The stream bytes are decoded as UTF-16 little-endian, and the same encoding
                    // is used when writing back.
                    string xmlString = Encoding.Unicode.GetString(methodBuff);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlString);

                    // Every Val element is visited, and the ID attribute on its parent decides
                    // which block it is.
                    foreach (XmlNode valNode in xmlDoc.SelectNodes("//Val"))
                    {
                        if (valNode.ParentNode == null)
                        {
                            continue;
                        }
                        foreach (XmlNode uppNode in valNode.ParentNode.Attributes)
                        {
                            if (uppNode.Name == "ID" && uppNode.Value == "Mass")
                            {
                                if (_modifiedMassParameters)
                                {
                                    // The existing text must have at least three tab-separated
                                    // fields, or that Val is left unchanged. For example, a 4-byte
                                    // buffer becomes "4", "1" and the 8-character hex of those
                                    // bytes.
                                    string[] strList = valNode.InnerText.Split('\t');
                                    if (strList.Length < 3)
                                    {
                                        continue;
                                    }
                                    //Hex文字列変換。
                                    string hexRawDataString = Tool.BytesToHexString(_massParamBuf, true);
                                    // The first field is the byte count of the buffer, not the
                                    // length of the hex string.
                                    valNode.InnerText = _massParamBuf.Length + "\t1\t" + hexRawDataString;
                                    ioModuleResult = IoModuleResult.S_OK;
                                }
                            }
                            else if (uppNode.Name == "ID" && uppNode.Value == "Ifs")
                            {
                                if (_modifiedMassInterface)
                                {
                                    string[] strList = valNode.InnerText.Split('\t');
                                    if (strList.Length < 3)
                                    {
                                        continue;
                                    }
                                    //Hex文字列変換。
                                    byte[] buff = _massInterfaceObj.SerializeParameters();
                                    string hexRawDataString = Tool.BytesToHexString(buff, true);
                                    valNode.InnerText = buff.Length + "\t1\t" + hexRawDataString;
                                    ioModuleResult = IoModuleResult.S_OK;
                                }
                            }
                        }
                    }

                    // The whole document is serialized again, so Val blocks that were not matched
                    // are written back unchanged.
                    byte[] newBytes = Encoding.Unicode.GetBytes(xmlDoc.OuterXml);

                    // The stream is emptied before writing, since the new XML can be shorter than
                    // the content that was read.
                    CompoundFile.ClearStream(methodStWritable);
                    ioModuleResult = CompoundFile.WriteStream(methodStWritable, newBytes);
                }
                catch
                {
                    // Any parse, encoding or write exception is reported as an unsupported file.
                    ioModuleResult = IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }

            // The writable stream and the storage are closed on every path, including failures.
            CompoundFile.CloseStream(methodStWritable);
            CloseChildStorage(tlmGumStorage);
            methodStWritable = null;
            tlmGumStorage = null;
            return ioModuleResult;
        }
        /// <summary>
        /// イオン化法の取得
        /// </summary>
        /// <returns></returns>
        public override IonizationType GetIonizationType()
        {
            // After the first call, the cached value is returned whether that call succeeded or
            // not.
            if (_isCheckIonizationType)
            {
                return _ionizationType;
            }
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;
            _isCheckIonizationType = true;
            IStorage tlmGumStorage = null;
            System.Runtime.InteropServices.ComTypes.IStream configSt = null;
            tlmGumStorage = GetChildStorage(STGN_TLMGUM, false);
            if (tlmGumStorage != null)
            {
                configSt = CompoundFile.OpenStream(tlmGumStorage, STMN_TLMGUM_CONFIG);
            }
            if (ioModuleResult.Succeeded() && configSt != null)
            {
                try
                {
                    byte[] xmlByte = CompoundFile.ReadStream(configSt);
                    string xmlString = Encoding.Unicode.GetString(xmlByte);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlString);
                    // Selects the Val child of the UPD element whose ID is 'If'; only the first
                    // match is used.
                    XmlNodeList nodeList = xmlDoc.SelectNodes("//UPD[@ID='If']/Val");

                    if (nodeList.Count > 0)
                    {
                        string ionizationType = nodeList[0].InnerXml;
                        // The text is parsed as a 16-bit integer and mapped to the enum; text that
                        // is not numeric throws, is swallowed, and leaves the type as None.
                        _ionizationType = ToolConverter.IonizationTypeFromInt16(Convert.ToInt16(ionizationType));
                    }
                }
                catch
                {
                    // 何もしません。
                }
            }
            CompoundFile.CloseStream(configSt);
            CloseChildStorage(tlmGumStorage);
            configSt = null;
            tlmGumStorage = null;
            return _ionizationType;
        }
        /// <summary>
        /// コロナ針使用可否を取得
        /// </summary>
        /// <returns></returns>
        public override bool GetCoronaNeedleUse()
        {
            if (_isCheckUseCoronaNeedle)
            {
                return _isUseCoronaNeedle;
            }
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;
            _isCheckUseCoronaNeedle = true;
            IStorage tlmGumStorage = null;
            System.Runtime.InteropServices.ComTypes.IStream configSt = null;
            tlmGumStorage = GetChildStorage(STGN_TLMGUM, false);
            if (tlmGumStorage != null)
            {
                configSt = CompoundFile.OpenStream(tlmGumStorage, STMN_TLMGUM_CONFIG);
            }
            if (ioModuleResult.Succeeded() && configSt != null)
            {
                try
                {
                    byte[] xmlByte = CompoundFile.ReadStream(configSt);
                    string xmlString = Encoding.Unicode.GetString(xmlByte);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlString);
                    // Selects the Val child of the UPD element with ID 'CrnNdl'; only the exact
                    // text "1" counts as true.
                    XmlNodeList nodeList = xmlDoc.SelectNodes("//UPD[@ID='CrnNdl']/Val");

                    if (nodeList.Count > 0)
                    {
                        string isUseCorona = nodeList[0].InnerXml;
                        _isUseCoronaNeedle = (isUseCorona.Equals("1")) ? true : false;
                    }
                }
                catch
                {
                    // 何もしません。
                }
            }
            CompoundFile.CloseStream(configSt);
            CloseChildStorage(tlmGumStorage);
            configSt = null;
            tlmGumStorage = null;
            return _isUseCoronaNeedle;
        }
        /// <summary>
        /// 質量分析を作成する。
        /// </summary>
        /// <returns></returns>
        public override byte[] SerializeMassParameters()
        {
            if (_massParamBuf != null)
            {
                // The cached array itself is returned, not a copy.
                return _massParamBuf;
            }
            // Reads the "Mass" block from the method stream.
            byte[] massParameter = SerializeMassParameters("Mass");
            if (massParameter != null)
            {
                // The cache gets its own copy, so the array returned on this first call is
                // separate from _massParamBuf.
                _massParamBuf = new byte[massParameter.Length];
                massParameter.CopyTo(_massParamBuf, 0);
            }
            // Null is returned when the block is absent, and in that case the next call reads the
            // stream again.
            return massParameter;
        }
        /// <summary>
        /// 質量分析を作成する。(NPタグ指定)
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        private byte[] SerializeMassParameters(string tagName)
        {
            // Returns the bytes of the first Val whose parent has an ID attribute equal to
            // tagName, or null if none can be decoded.
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;
            System.Runtime.InteropServices.ComTypes.IStream methodSt = null;
            byte[] targetBytes = null;
            IStorage tlmGumStorage = GetChildStorage(STGN_TLMGUM, false);
            if (tlmGumStorage != null)
            {
                methodSt = CompoundFile.OpenStream(tlmGumStorage, STMN_TLMGUM_METHOD);
            }
            if (ioModuleResult.Succeeded() && methodSt != null)
            {
                try
                {
                    byte[] xmlByte = CompoundFile.ReadStream(methodSt);
                    string xmlString = Encoding.Unicode.GetString(xmlByte);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlString);

                    foreach (XmlNode valNode in xmlDoc.SelectNodes("//Val"))
                    {
                        if (valNode.ParentNode == null)
                        {
                            continue;
                        }
                        foreach (XmlNode uppNode in valNode.ParentNode.Attributes)
                        {
                            if (uppNode.Name == "ID" && uppNode.Value == tagName)
                            {
                                string[] strList = valNode.InnerText.Split('\t');
                                if (strList.Length < 3)
                                {
                                    // Too few fields ends the attribute loop with targetBytes
                                    // still null, so the search goes on to the next Val.
                                    break;
                                }
                                // The third tab field is the hex payload; the length and the "1"
                                // fields are ignored.
                                targetBytes = Tool.HexStringToBytes(strList[2]);//Ver.3.5 Hex文字列変換
                                break;
                            }
                        }
                        // The search stops at the first decoded match, so later Val blocks with
                        // the same ID are ignored.
                        if (targetBytes != null)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    // 何もしません。
                }

            }
            CompoundFile.CloseStream(methodSt);
            CloseChildStorage(tlmGumStorage);
            methodSt = null;
            tlmGumStorage = null;
            return targetBytes;
        }
        /// <summary>
        /// 質量分析パラメータを適用する。
        /// </summary>
        /// <param name="massParam"></param>
        /// <returns></returns>
        internal override IoModuleResult DeserializeMassParameters(byte[] massParam)
        {
            // The bytes are copied, so later changes to the caller's array do not alter what
            // SaveParameters writes.
            _modifiedMassParameters = true;
            _massParamBuf = new byte[massParam.Length];
            massParam.CopyTo(_massParamBuf, 0);
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 監査証跡情報を更新する。
        /// </summary>
        /// <param name="auditTrailList"></param>
        /// <returns></returns>
        internal override IoModuleResult UpdateAudittrailContents(ref List<AuditTrailContents> auditTrailList, bool useHR = false)
        {
            // No audit-trail entries are added, and the list is returned untouched.
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 質量インターフェースオブジェクトを取得する。
        /// </summary>
        /// <returns></returns>
        private TlmInterfaceObject GetMassInterfaceObjRef()
        {
            // Created once; if the "Ifs" block is missing or malformed, the object keeps its
            // default values.
            if (_massInterfaceObj == null)
            {
                _massInterfaceObj = new TlmInterfaceObject();
                byte[] target = SerializeMassParameters("Ifs");
                if (target != null)
                {
                    _massInterfaceObj.DeserializeParameters(target);
                }
            }
            return _massInterfaceObj;
        }
        /// <summary>
        /// 質量インターフェースオブジェクトを取得する。
        /// </summary>
        /// <returns></returns>
        public override MassInterfaceObject GetMassInterfaceObj()
        {
            // Callers get a copy, so their changes reach the stored object only through
            // SetMassInterfaceObj.
            TlmInterfaceObject targetMassIntf = GetMassInterfaceObjRef();
            TlmInterfaceObject retIfsObj = new TlmInterfaceObject();
            targetMassIntf.CopyTo(retIfsObj);
            return retIfsObj;
        }
        /// <summary>
        /// 質量インターフェースオブジェクトを適用する。
        /// </summary>
        /// <param name="massIfsObj"></param>
        /// <returns></returns>
        public override IoModuleResult SetMassInterfaceObj(MassInterfaceObject massIfsObj)
        {
            // Only a TlmInterfaceObject is accepted; null or any other type gives E_INVALIDARG.
            TlmInterfaceObject targetMassIntf = massIfsObj as TlmInterfaceObject;
            if (targetMassIntf == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ioModuleResult = IoModuleResult.S_OK;
            // The held object is loaded from the stream first, so a later lazy load cannot
            // overwrite the values copied into it.
            TlmInterfaceObject  selfMassIntf = GetMassInterfaceObjRef();
            if (selfMassIntf != null)
            {
                // The values are copied into the held object instead of keeping the caller's
                // reference.
                targetMassIntf.CopyTo(selfMassIntf);
                _modifiedMassInterface = true;
            }
            else
            {
                ioModuleResult = IoModuleResult.E_FAIL;
            }

            return ioModuleResult;
        }

        /// <summary>
        /// システム名を取得する。
        /// </summary>
        /// <returns></returns>
        public override string GetSystemName()
        {
            IoModuleResult ioModuleResult = IoModuleResult.S_OK;
            IStorage subStorage = null;
            System.Runtime.InteropServices.ComTypes.IStream sysInfoSt = null;
            // A non-null value, including the empty string, is returned without touching storage.
            if (_systemName == null)
            {
                subStorage = GetChildStorage(STGN_GUMMSUBSTG, false);
                if (subStorage != null)
                {
                    sysInfoSt = CompoundFile.OpenStream(subStorage, STMN_SYSTEMINFO);
                }
                if (ioModuleResult.Succeeded() && sysInfoSt != null)
                {
                    ioModuleResult = IoModuleResult.E_FAIL;
                    try
                    {
                        byte[] xmlByte = CompoundFile.ReadStream(sysInfoSt);
                        string xmlString = Encoding.Unicode.GetString(xmlByte);
                        XmlDocument xmlDoc = new XmlDocument();
                        // No XmlResolver is set, so external resources referenced by the document
                        // are not resolved while it loads.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(xmlString);

                        // Takes the first IN child of the GUD element whose Type is 'SI'; InnerXml
                        // keeps any markup inside it as text.
                        XmlNodeList nodeList = xmlDoc.SelectNodes("//GUD[@Type='SI']/IN");

                        if (nodeList.Count > 0)
                        {
                            _systemName = nodeList[0].InnerXml;
                            ioModuleResult = IoModuleResult.S_OK;
                        }
                    }
                    catch
                    {
                        ioModuleResult = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }

                if (_systemName == null)
                {
                    // The empty string marks the value as read, so a missing value is not looked
                    // up again and callers see "" rather than null.
                    _systemName = "";
                }
                CompoundFile.CloseStream(sysInfoSt);
                CloseChildStorage(subStorage);
                sysInfoSt = null;
                subStorage = null;
                return _systemName;
            }
            return _systemName;
        }
    }
}
