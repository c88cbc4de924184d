/*
 * Reads the Q-TOF storage of a compound file. GUM.CONFIG holds a protocol buffer message that
 * gives the ionization type. GUM.METHOD holds a message whose Ms and MsInterface submessages are
 * serialized back to bytes, and a separate XML system-information stream gives the system name.
 * Each method opens the child storage and stream it needs, parses inside a try block that swallows
 * errors, and closes its handles before returning. The readable flag, ionization type, interface
 * object and system name are cached in fields, and IsReadable combines the stream check with the
 * dual-probe interface object built from the MsInterface bytes.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using System.Xml;
using System.Text;
using System.IO;
using Google.Protobuf;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Qtfl::GUM から適切な情報を取得する。
    /// </summary>
    class QtflGumObject : GummInformationObject
    {
        /// <summary>
        /// The storage name is fixed, and every method opens the child storage by this one name
        /// with no alternate lookup.
        /// </summary>
        private const string STGN_QTFLGUM = "CalvetixLCMS-Q-TOF.1";
        private const string STMN_QTFLGUM_METHOD = "GUM.METHOD";
        private const string STMN_QTFLGUM_CONFIG = "GUM.CONFIG";
        private const string STGN_GUMMSUBSTG = "GUMMSubStg";
        private const string STMN_SYSTEMINFO = "SystemInformation";

        /// <summary>
        /// These are the tag names the private SerializeMassParameters compares against:
        /// METHOD_MASS selects the Ms submessage and METHOD_MASS_IF selects the MsInterface
        /// submessage.
        /// </summary>
        private const string METHOD_MASS = "Mass";
        private const string METHOD_MASS_IF = "Dual_ifs";

        private IonizationType _ionizationType = IonizationType.None;

        private bool _isCheckIonizationType = false;
        private QtflDualProbeInterface _massInterfaceObj = null;

        private string _systemName = null;
        /// <summary>
        /// Set only by GetIonizationType, and left null when the config stream is missing or
        /// reading throws before it is created.
        /// </summary>
        private QTFL.ConfigInfoData _configInfoData = null;
        internal override bool IsReadable()
        {
            if (-1 == _checkReadable)
            {
                // Readable needs both streams and a dual-interface object that reports itself
                // readable; the result is computed once and cached.
                _checkReadable = IsExistStream() ? 1 : 0;
                if (1 == _checkReadable)
                {
                    // This may read GUM.METHOD a second time, and it caches the interface object
                    // for later callers.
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
        /// -1 means not yet checked, 1 means readable and 0 means not readable.
        /// </summary>
        private int _checkReadable = -1;

        private bool IsExistStream()
        {
            bool isExistStream = false;

            IStorage chStgGum = null;
            IStream method = null;
            IStream config = null;

            chStgGum = GetChildStorage(STGN_QTFLGUM, false);
            if (null != chStgGum)
            {
                config = CompoundFile.OpenStream(chStgGum, STMN_QTFLGUM_CONFIG);
                // The method stream is opened only after the config stream exists, so a missing
                // config alone makes the result false.
                if (null != config)
                {
                    method = CompoundFile.OpenStream(chStgGum, STMN_QTFLGUM_METHOD);
                    if ((null != config) && (null != method))
                    {
                        isExistStream = true;
                    }
                }
            }
            // On paths where an open was skipped, these closes receive null handles.
            CompoundFile.CloseStream( config );
            CompoundFile.CloseStream( method );
            CloseChildStorage(chStgGum);
            config = null;
            method = null;
            chStgGum = null;


            return isExistStream;
        }


        /// <summary>
        /// イオン化種類を取得する
        /// </summary>
        public override IonizationType GetIonizationType()
        {
            // Cached after the first call, so a parse failure leaves the type at None for good.
            if (_isCheckIonizationType)
            {
                return _ionizationType;
            }
            _isCheckIonizationType = true;
            // info starts as S_OK and never changes here, so only a null config stream skips the
            // read.
            IoModuleResult info = IoModuleResult.S_OK;

            IStorage chStgGum = null;
            IStream config = null;

            chStgGum = GetChildStorage(STGN_QTFLGUM, false);
            if (null != chStgGum)
            {
                config = CompoundFile.OpenStream(chStgGum, STMN_QTFLGUM_CONFIG);
            }

            // GUM.CONFIG ストリーム読み込み
            if (Tool.Succeeded(info) && null != config)
            {
                try
                {
                    // The whole stream is read into memory and parsed as one protobuf message.
                    using (Stream resultStream = new System.IO.MemoryStream(CompoundFile.ReadStream(config)))//プロトコルバッファをストリームで受け取る
                    {
                        this._configInfoData = new QTFL.ConfigInfoData();
                        // MergeFrom throws on malformed bytes, and the catch then leaves
                        // _ionizationType at None.
                        this._configInfoData.MergeFrom(resultStream);
                        // The Ifs enum value is narrowed to short before conversion.
                        this._ionizationType = ToolConverter.IonizationTypeFromInt16( (short)(this._configInfoData.Ifs));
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
            // Returns the Ms bytes, or null when the method stream is missing or cannot be parsed.
            return SerializeMassParameters(METHOD_MASS);
        }

        /// <summary>
        /// Returns the serialized Ms or MsInterface submessage depending on tagName; any other tag
        /// returns null.
        /// </summary>
        private byte[] SerializeMassParameters( string tagName )
        {
            IoModuleResult info = IoModuleResult.S_OK;
            byte[] massParam = null;

            IStorage chStgGum = null;
            IStream method = null;

            chStgGum = GetChildStorage(STGN_QTFLGUM, false);
            if (null != chStgGum)
            {
                method = CompoundFile.OpenStream(chStgGum, STMN_QTFLGUM_METHOD);
            }

            // GUM.METHOD ストリーム読み込み
            if (Tool.Succeeded(info) && null != method)
            {
                try
                {
                    using (Stream resultStream = new System.IO.MemoryStream(CompoundFile.ReadStream(method)))//プロトコルバッファをストリームで受け取る
                    {
                        QTFL.MethodStream methodStreamData = new QTFL.MethodStream();
                        methodStreamData.MergeFrom(resultStream);
                        if (null != methodStreamData)
                        {
                            // The tag is matched by exact string comparison, so "Dual_ifs" selects
                            // MsInterface, while a tag such as "Ifs" matches neither branch and
                            // yields null.
                            if (METHOD_MASS == tagName)
                            {
                                // A missing submessage could make Ms null and throw here, which
                                // the catch turns into a null result.
                                massParam = new byte[methodStreamData.Ms.ToByteArray().Length];

                                // The submessage is serialized afresh and copied into a new array
                                // of the same length.
                                Array.Copy(methodStreamData.Ms.ToByteArray(), massParam, methodStreamData.Ms.ToByteArray().Length);
                            }
                            else if (METHOD_MASS_IF == tagName)
                            {
                                // MsInterface is copied the same way, and these are the bytes
                                // GetMassInterfaceObj parses.
                                massParam = new byte[methodStreamData.MsInterface.ToByteArray().Length];
                                Array.Copy(methodStreamData.MsInterface.ToByteArray(), massParam, methodStreamData.MsInterface.ToByteArray().Length);
                            }
                        }
                    }

                }
                catch
                {
                }
            }
            // The closes come after the try, so both handles are released even when parsing fails.
            CompoundFile.CloseStream(method);
            CloseChildStorage(chStgGum);
            method = null;
            chStgGum = null;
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

            // With no interface bytes the object stays null, so the next call tries again.
            byte[] prmIfs = SerializeMassParameters(METHOD_MASS_IF);
            try
            {
                if (null != prmIfs)
                {
                    // Unlike GetIonizationType, this passes no ionization type; the dual-probe
                    // object parses the bytes alone.
                    _massInterfaceObj = new QtflDualProbeInterface();
                    _massInterfaceObj.DeserializeParameters(prmIfs);
                }
            }
            catch
            {
                // A parse failure leaves the cache null, so IsReadable treats the data as readable
                // when the object is null.
                _massInterfaceObj = null;
            }

            // Returns null when there are no interface bytes or parsing throws, so callers must
            // check for null.
            return _massInterfaceObj;
        }

        public override string GetSystemName()
        {
            IoModuleResult info = IoModuleResult.S_OK;
            IStorage chStg = null;
            IStream systemInfom = null;

            // Only the first call reads the stream; an empty string is cached when no name is
            // found.
            if (null == this._systemName)
            {

            // The system name lives in a storage separate from the Q-TOF storage, so it can be
            // read even when IsExistStream returns false.
            chStg = GetChildStorage(STGN_GUMMSUBSTG, false);
            if (null != chStg)
            {
                systemInfom = CompoundFile.OpenStream(chStg, STMN_SYSTEMINFO);
            }

            // システム情報（Local PC） 読み込み
            if (Tool.Succeeded(info) && null != systemInfom)
            {
                // info is set to failure before parsing and set back to S_OK only when an IN node
                // is found; it is never returned, so the cached name alone carries the result.
                info = IoModuleResult.E_FAIL;
                try
                {
                    byte[] tmpbuf = CompoundFile.ReadStream(systemInfom);
                    string strmethod = Encoding.Unicode.GetString(tmpbuf);
                    XmlDocument xmlMethod = new XmlDocument();
                    // With XmlResolver set to null, LoadXml does not resolve external resources
                    // such as a referenced DTD.
                    xmlMethod.XmlResolver = null;
                    xmlMethod.LoadXml(strmethod);
                    // Selects IN children of GUD elements whose Type attribute is SI; only the
                    // first match is used, and its InnerXml keeps any markup nested inside it.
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

            if (null == this._systemName)
            {
                this._systemName = "";
            }
            }

            // On later calls these handles are still null, because the open calls sit inside the
            // first-call block.
            CompoundFile.CloseStream(systemInfom);
            CloseChildStorage(chStg);
            systemInfom = null;
            chStg = null;
            return this._systemName;
        }
    }
}
