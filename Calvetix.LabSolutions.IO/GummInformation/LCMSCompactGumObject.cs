/*
 * Reads an LCMS compact instrument record from a compound file. The config stream in the
 * CalvetixLCMS-CoMS.1 child storage gives the ionization type, and the method stream in the same
 * storage gives the mass parameters. An XML SystemInformation stream in GUMMSubStg gives the
 * system name. GetMassInterfaceObj ties these together: it sets isReadInterface so
 * SerializeMassParameters returns the method stream unparsed, calls GetIonizationType, and passes
 * the bytes to a new LCMSCompactInterfaceObject. The ionization type, interface object and system
 * name are each worked out once and cached in fields, so later calls return the first result even
 * when that result is a failure default.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Xml;
using Google.Protobuf;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// LCMScompactGumm のラッパクラス
    /// </summary>
    internal class LCMSCompactGumObject : GummInformationObject
    {
        #region ストレージ名の定義
        private const string STGN_LCMSCOMPACTGUM = "CalvetixLCMS-CoMS.1";                          // ストレージ名
        #endregion        // ストレージ名の定義

        #region 子ストレージ名
        private const string STMN_LCMSCOMPACTGUM_METHOD = "GUM.METHOD";          // LabSolutionGUMのメソッドストリーム名
        private const string STMN_LCMSCOMPACTGUM_CONFIG = "GUM.CONFIG";          // LabSolutionGUMの装置ストリーム名

        private const string STGN_GUMMSUBSTG = "GUMMSubStg";                    // GUMM_InformationのSubStorage
        private const string STMN_SYSTEMINFO = "SystemInformation";              // SystemInformationストリーム名

        #endregion

        #region メンバ変数

        // LCMSCompactGummのイオン化法取得用変数
        private IonizationType _ionizationType = IonizationType.None;     // イオン化法
        /// <summary>
        /// Set to true before the config stream is read. A missing storage, a missing stream or a
        /// parse failure is therefore never retried, and later calls get the cached None.
        /// </summary>
        private bool _isCheckIonizationType = false;

        // 格納情報オブジェクト
        private string _systemName;
        /// <summary>
        /// While true, SerializeMassParameters returns the method stream bytes as stored instead of
        /// extracting the inner Method message. Only GetMassInterfaceObj sets it, and only for the
        /// span of its own call.
        /// </summary>
        private bool isReadInterface = false;
        /// <summary>
        /// Assigned by GetIonizationType when it creates the config message. It stays null when the
        /// child storage or the config stream is absent.
        /// </summary>
        private Calvetix.SYLEDOR.ConfigInformation _configInfoData;

        /// <summary>
        /// Built on the first GetMassInterfaceObj call and returned unchanged on every later call.
        /// </summary>
        private LCMSCompactInterfaceObject _massInterfaceObj;

        #endregion

        #region 装置情報取得用メソッド

        /// <summary>
        /// 装置情報のストリームよりイオン化法を取得し、正しいオブジェクトを返す。
        /// </summary>
        /// <returns></returns>
        public override Generic.IonizationType GetIonizationType()
        {
            if (true == this._isCheckIonizationType)
            {
                return this._ionizationType;
            }

            IoModuleResult iResult = IoModuleResult.S_OK;
            this._isCheckIonizationType = true;

            //子ストレージ取り出し
            IStorage iChildStorage = null;
            IStream iStream = null;

            iChildStorage = this.GetChildStorage(STGN_LCMSCOMPACTGUM, //ストレージ名
                                                 false);

            // A null child storage skips the stream open, which leaves the stream null and the
            // ionization type at None.
            if (null != iChildStorage)
            {
                //Configストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                  STMN_LCMSCOMPACTGUM_CONFIG); //ストリーム名
            }

            // iResult is still S_OK at this point, so only the stream having opened decides
            // whether parsing runs.
            if (Tool.Succeeded(iResult) && (null != iStream))
            {
                try
                {
                    //Stream読み込み
                    byte[] baStreamData = CompoundFile.ReadStream(iStream);

                    // The bytes are parsed as a protobuf ConfigInformation, and its
                    // MainInterfaceType is narrowed to short and mapped by
                    // ConvertLCMSCompactIonizationType. Any exception is swallowed, so the type
                    // stays None.
                    using (System.IO.Stream paramStream = new System.IO.MemoryStream(baStreamData))
                    {
                        this._configInfoData = new Calvetix.SYLEDOR.ConfigInformation();
                        _configInfoData.MergeFrom(paramStream);

                        _ionizationType = LCMSCompactGumObject.ConvertLCMSCompactIonizationType(
                             (short)(this._configInfoData.MainInterfaceType));
                    }
                }
                catch (Exception)
                {
                    ;
                }
            }

            //ストリームクローズ
            CompoundFile.CloseStream(iStream);

            //サブストレージクローズ
            this.CloseChildStorage(iChildStorage);

            iStream = null;
            iChildStorage = null;

            return this._ionizationType;

        }

        /// <summary>
        /// イオン化法情報を取得する
        /// </summary>
        /// <param name="val">上位から送られてきた値</param>
        /// <returns>イオン化法</returns>
        static private IonizationType ConvertLCMSCompactIonizationType(short val)
        {
            // Codes 1 to 5 map to ESI, APCI, DUIS, APPI and DART in that order. Any other value,
            // including 0 or a negative code, falls through to None. For example, 4 gives APPI and
            // 6 gives None.
            IonizationType retVal = IonizationType.None;
            switch (val)
            {
                case 1:
                    retVal = IonizationType.ESI;
                    break;
                case 2:
                    retVal = IonizationType.APCI;
                    break;
                case 3:
                    retVal = IonizationType.DUIS;
                    break;
                case 4:
                    retVal = IonizationType.APPI;
                    break;
                case 5:
                    retVal = IonizationType.DART;
                    break;
            }
            return retVal;
        }

        #endregion

        //--------------------------------------------------------------------------
        /// <summary>
        /// 質量分析装置のパラメータをシリアライズして、メモリーストリームに格納し、
        /// 格納したストリーム情報を返す。
        /// </summary>
        /// <returns>
        /// 格納したモジュールデータストリームの情報を返します。
        /// </returns>
        public override byte[] SerializeMassParameters()
        {
            IoModuleResult iResult = IoModuleResult.S_OK;

            byte[] baStreamData = null;

            IStorage iChildStorage = null;
            IStream iStream = null;
            iChildStorage = this.GetChildStorage(STGN_LCMSCOMPACTGUM, //ストレージ名
                                                  false);

            if (null != iChildStorage)
            {
                //Methodストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                  STMN_LCMSCOMPACTGUM_METHOD); //ストリーム名
            }

            if (Tool.Succeeded(iResult) && (null != iStream))
            {
                try
                {
                    //Stream読み込み
                    byte[] baStreamData1 = CompoundFile.ReadStream(iStream);

                    // インタフェースオブジェクト取得時は、ファイルに格納しているまま返す。
                    if (true == this.isReadInterface)
                    {
                        // Taken only while GetMassInterfaceObj is running, so the interface object
                        // receives the whole stored method stream rather than a part of it.
                        baStreamData = baStreamData1;
                    }
                    else
                    {
                        // Direct callers get the stream parsed as a SYLEDOR MethodStream, and only
                        // its Method submessage is re-serialized and returned. If Method is
                        // absent, or parsing throws, the result stays null.
                        using (System.IO.Stream paramStream =
                                new System.IO.MemoryStream(baStreamData1))
                        {
                            //MemoryStreamからMethodStreamにデシリアライズする
                            Calvetix.SYLEDOR.MethodStream qmStreamData
                                = new Calvetix.SYLEDOR.MethodStream();

                            qmStreamData.MergeFrom(paramStream);

                            if (null != qmStreamData)
                            {
                                if (null != qmStreamData.Method)
                                {
                                    // The new array and Array.Copy leave baStreamData holding the
                                    // same bytes, at the same length, that Method.ToByteArray
                                    // returns.
                                    baStreamData = new byte[qmStreamData.Method.ToByteArray().Length];
                                    Array.Copy(qmStreamData.Method.ToByteArray(),
                                               baStreamData,
                                               qmStreamData.Method.ToByteArray().Length);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    ;
                }
            }

            //ストリームクローズ
            CompoundFile.CloseStream(iStream);

            //サブストレージクローズ
            this.CloseChildStorage(iChildStorage);

            iStream = null;
            iChildStorage = null;

            return baStreamData;
        }

        /// <summary>
        /// 格納情報を取得する
        /// </summary>
        /// <returns>格納情報</returns>
        public override MassInterfaceObject GetMassInterfaceObj()
        {
            // Once built, the same object is returned, and neither stream is read again.
            if (null != this._massInterfaceObj)
            {
                return _massInterfaceObj;
            }

            // Must be set before SerializeMassParameters so that the raw stream comes back. It is
            // cleared afterwards so that direct calls get the extracted Method bytes again.
            isReadInterface = true;

            // The object is cached before its parameters are loaded. When the method stream is
            // missing and bMethod is null, an empty LCMSCompactInterfaceObject is still cached and
            // returned.
            this._massInterfaceObj = new LCMSCompactInterfaceObject();

            byte[] bMethod = this.SerializeMassParameters();
            if (null != bMethod)
            {
                // The returned type is not used here. The call fills the cached ionization type
                // and config data before DeserializeParameters runs.
                this.GetIonizationType();

                this._massInterfaceObj.DeserializeParameters(bMethod);
            }
            this.isReadInterface = false;

            return this._massInterfaceObj;
        }

        /// <summary>
        /// システム名を取得する
        /// </summary>
        /// <returns>システム名</returns>
        public override string GetSystemName()
        {

            IoModuleResult iResult = IoModuleResult.S_OK;
            IStorage iStgSystemInfomation = null;
            IStream iStmSystemInfomationStream = null;

            // The name is read only on the first call. Afterwards it holds either the text found
            // or an empty string, so a failed read is not retried.
            if (null == this._systemName)
            {
                iStgSystemInfomation = this.GetChildStorage(STGN_GUMMSUBSTG, false);
                if (null != iStgSystemInfomation)
                {
                    iStmSystemInfomationStream = Generic.CompoundFile.OpenStream(iStgSystemInfomation
                                                        , STMN_SYSTEMINFO);
                }

                if (Tool.Succeeded(iResult) && (null != iStmSystemInfomationStream))
                {
                    iResult = IoModuleResult.E_FAIL;
                    try
                    {
                        //Stream読み込み
                        byte[] baStreamData = CompoundFile.ReadStream(iStmSystemInfomationStream);
                        // The stream bytes are decoded as UTF-16 little-endian text before XML
                        // parsing.
                        String s = Encoding.Unicode.GetString(baStreamData);
                        XmlDocument xmlDoc = new XmlDocument();
                        // A null XmlResolver stops LoadXml from fetching any external DTD or
                        // entity that the stream text references.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(s);

                        //装置情報取得
                        XmlNodeList l_NodeList = xmlDoc.SelectNodes(@"//GUD[@Type='SI']" + @"/IN");
                        // The XPath selects every IN child of any GUD element whose Type attribute
                        // is SI, anywhere in the document. Only the first match is used, and
                        // InnerXml keeps any nested markup. For example, <R><GUD
                        // Type='SI'><IN>ABC</IN></GUD></R> gives ABC.
                        if (0 < l_NodeList.Count)
                        {
                            this._systemName = l_NodeList[0].InnerXml;
                            iResult = IoModuleResult.S_OK;
                        }
                    }
                    catch (Exception)
                    {
                        // A decoding or XML error leaves _systemName null, and the check below
                        // then turns it into an empty string.
                        iResult = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                if (null == this._systemName)
                {
                    this._systemName = "";
                }
                CompoundFile.CloseStream(iStmSystemInfomationStream);
                this.CloseChildStorage(iStgSystemInfomation);

                iStmSystemInfomationStream = null;
                iStgSystemInfomation = null;

                return this._systemName;
            }
            return this._systemName;
        }
    }
}
