/*
 * Reads a GCMS record stored as MIVILIA.METHOD and MIVILIA.CONFIG streams inside the
 * CalvetixGCMS.1 child storage. The system name comes from a SystemInformation XML stream in
 * GUMMSubStg. IsReadable requires both MIVILIA streams, then builds the interface object and
 * adopts its IsReadable answer, caching the result. GetMassInterfaceObj raises isReadInterface so
 * SerializeMassParameters returns the method stream unparsed, reads the ionization type from the
 * config stream, and hands both to a LabSolutionsGCMSInterfaceObject. The ionization type,
 * interface object and system name are each computed on first use and then returned from fields.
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
    /// LabSolutionsGCMSNTGumm のラッパクラス
    /// </summary>
    internal class LabSolutionsGCMSNTGumObject : GummInformationObject
    {
        /// <summary>
        /// Remains None unless the config stream was parsed. It is read once and then cached.
        /// </summary>
        private IonizationType _ionizationType = IonizationType.None;     // イオン化法

        #region ストレージ名の定義
        private const string STGN_LABSOLUTIONSGCMSGUM = "CalvetixGCMS.1";
        #endregion        // ストレージ名の定義

        #region 子ストレージ名
        /// <summary>
        /// Shares its storage name with the GUM.METHOD/GUM.CONFIG GCMS reader. Only these stream
        /// names separate the two formats, and IsExistStream tests for them.
        /// </summary>
        private const string STMN_LABSOLUTIONSGCMSNTGUM_METHOD = "MIVILIA.METHOD";     // GMNTメソッドストリーム名
        private const string STMN_LABSOLUTIONSGCMSNTGUM_CONFIG = "MIVILIA.CONFIG";     // GMNT装置ストリーム名
        private const string STGN_GUMMSUBSTG = "GUMMSubStg";                    // GUMM_InformationのSubStorage
        private const string STMN_SYSTEMINFO = "SystemInformation";              // SystemInformationストリーム名
        #endregion

        /// <summary>
        /// -1 means unchecked, 1 readable and 0 not readable. Only the first IsReadable call writes
        /// it.
        /// </summary>
        private int _checkReadable = -1;
        /// <summary>
        /// Set to 1 before the config read, so a failure is cached as None and never retried.
        /// </summary>
        private int _isCheckIonizationType = 0;

        // 格納情報オブジェクト
        private LabSolutionsGCMSInterfaceObject _massInterfaceObj;
        private string _systemName;
        /// <summary>
        /// True only during GetMassInterfaceObj. While it is set, SerializeMassParameters skips
        /// protobuf parsing and returns the stored bytes as they are.
        /// </summary>
        private bool isReadInterface = false;


        //--------------------------------------------------------------------------
        /// <summary>
        /// ファイルのフォーマットがこのオブジェクトで読み込み可能であるかをチェックします。
        /// </summary>
        /// <returns>
        /// 読み込み可能であれば true、読み込み不能であれば false
        /// </returns>
        internal override bool IsReadable()
        {
            // The checks run only on the first call. Both streams must exist, and then the
            // interface object decides the final answer. That object is built here through
            // GetMassInterfaceObj, so it is already filled from the method stream and the
            // ionization type. Later calls reuse the cached verdict without opening the file.
            if (-1 == _checkReadable)
            {
                _checkReadable = this.IsExistStream() ?
                    1 : 0;

                if (1 == _checkReadable)
                {
                    // Creates and caches the interface object as a side effect, so a later
                    // GetMassInterfaceObj call returns this same instance.
                    MassInterfaceObject m_obj = this.GetMassInterfaceObj();
                    if (null != m_obj)
                    {
                        _checkReadable = (m_obj.IsReadable() == true) ?
                            1 : 0;
                    }
                }
            }

            if (1 != _checkReadable)
            {

                return false;
            }

            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// ストリームの存在をチェックします。
        /// </summary>
        /// <returns></returns>
        private bool IsExistStream()
        {

            // Readable only when both the MIVILIA config and method streams exist in the child
            // storage.
            bool bResult = false;

            IStorage iChildStorage = null;
            IStream iMSStream = null;
            IStream iConfigStream = null;

            //子ストレージを開く
            iChildStorage = this.GetChildStorage(STGN_LABSOLUTIONSGCMSGUM,       //ストレージ名
            false);

            if (null != iChildStorage)
            {
                //Configストリームのオープン
                iConfigStream = CompoundFile.OpenStream(
                                    iChildStorage,              //ストレージ
                                    STMN_LABSOLUTIONSGCMSNTGUM_CONFIG);   //ストリーム名

                // The method stream is tried only after the config stream has opened. A missing
                // config stream leaves both the method handle and the result unset.
                if (null != iConfigStream)
                {

                    //メソッドストリームのオープン
                    iMSStream = CompoundFile.OpenStream(
                                            iChildStorage,        //ストレージ
                                            STMN_LABSOLUTIONSGCMSNTGUM_METHOD);     //ストリーム名

                    if ((null != iConfigStream) && (null != iMSStream))
                    {
                        bResult = true;
                    }
                }
            }

            // Closing runs on every path and also receives whichever handles are still null.
            CompoundFile.CloseStream(iConfigStream);
            CompoundFile.CloseStream(iMSStream);
            this.CloseChildStorage(iChildStorage);

            iConfigStream = null;
            iMSStream = null;
            iChildStorage = null;

            return bResult;
        }

        /// <summary>
        /// 装置情報のストリームよりイオン化法を取得し、正しいオブジェクトを返す。
        /// </summary>
        /// <returns></returns>
        public override Generic.IonizationType GetIonizationType()
        {
            if (1 == this._isCheckIonizationType)
            {
                return this._ionizationType;
            }

            IoModuleResult iResult = IoModuleResult.S_OK;
            this._isCheckIonizationType = 1;

            //子ストレージ取り出し
            IStorage iChildStorage = null;
            IStream iStream = null;

            iChildStorage = this.GetChildStorage(STGN_LABSOLUTIONSGCMSGUM, //ストレージ名
                                                 false);

            // With no child storage the stream stays null, parsing is skipped, and the cached type
            // remains None.
            if (null != iChildStorage)
            {
                //Configストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                  STMN_LABSOLUTIONSGCMSNTGUM_CONFIG); //ストリーム名
            }


            if (Tool.Succeeded(iResult) && (null != iStream))
            {
                try
                {
                    //Stream読み込み
                    byte[] baStreamData = CompoundFile.ReadStream(iStream);

                    // The config bytes are merged into a ConfigInformationMIVILIA, and IonSource,
                    // narrowed to short, goes through ToolConverter.IonizationTypeFromInt16. Any
                    // exception is swallowed and leaves the type at None.
                    using (System.IO.Stream paramStream =
                            new System.IO.MemoryStream(baStreamData))
                    {

                        //MemoryStreamから装置情報にデシリアライズする
                        Calvetix.MIVILIA.ConfigInformationMIVILIA configInfoData
                             = new MIVILIA.ConfigInformationMIVILIA();

                        if (null != configInfoData)
                        {

                            // The config is parsed as the MIVILIA message type, not the type the
                            // other GCMS family uses.
                            configInfoData.MergeFrom(paramStream);

                            _ionizationType = ToolConverter.IonizationTypeFromInt16(
                                                        (short)(configInfoData.IonSource));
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

            return this._ionizationType;

        }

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

            iChildStorage = this.GetChildStorage(STGN_LABSOLUTIONSGCMSGUM, //ストレージ名
                                                  false);

            if (null != iChildStorage)
            {
                //Methodストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                  STMN_LABSOLUTIONSGCMSNTGUM_METHOD); //ストリーム名
            }

            if (Tool.Succeeded(iResult) && (null != iStream))
            {
                try
                {
                    //Stream読み込み
                    byte[] baStreamData1 = CompoundFile.ReadStream(iStream);

                    // インタフェースオブジェクト取得時は、ファイルに格納しているまま返す。
                    if (this.isReadInterface)
                    {
                        // Raw path, used only while GetMassInterfaceObj runs: the interface object
                        // gets the whole stored stream rather than the Method part.
                        baStreamData = baStreamData1;
                    }
                    else
                    {
                        // Direct callers get the stream parsed as MethodStreamMIVILIA, with only
                        // its Method submessage re-serialized. An absent Method or a parse
                        // exception leaves the result null.
                        using (System.IO.Stream paramStream =
                                new System.IO.MemoryStream(baStreamData1))
                        {
                            //MemoryStreamからMethodStreamにデシリアライズする
                            Calvetix.MIVILIA.MethodStreamMIVILIA qmStreamData = new MIVILIA.MethodStreamMIVILIA();

                            qmStreamData.MergeFrom(paramStream);

                            if (null != qmStreamData)
                            {
                                if (null != qmStreamData.Method)
                                {
                                    // The new array and Array.Copy leave baStreamData equal in
                                    // length and content to what Method.ToByteArray returns.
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
            // Once built, the same object is returned, and neither stream is opened again.
            if (null != this._massInterfaceObj)
            {
                return _massInterfaceObj;
            }

            // Must precede SerializeMassParameters so the raw bytes come back. It is cleared
            // afterwards so that direct calls extract Method again.
            isReadInterface = true;

            // The object is cached before loading. When the method stream is missing and bMethod
            // is null, an undeserialized object is kept, and IsReadable then judges that object.
            this._massInterfaceObj = new LabSolutionsGCMSInterfaceObject();

            byte[] bMethod = this.SerializeMassParameters();
            if (null != bMethod)
            {
                // Read only when method bytes exist, and passed together with them to
                // DeserializeParameters.
                IonizationType ionType = this.GetIonizationType();

                this._massInterfaceObj.DeserializeParameters(bMethod, ionType);
            }

            isReadInterface = false;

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

            // Read on the first call only. The field then holds either the found text or an empty
            // string, so a failed read is not retried.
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
                        // Decodes the stream as UTF-16 little-endian before XML parsing.
                        String s = Encoding.Unicode.GetString(baStreamData);
                        XmlDocument xmlDoc = new XmlDocument();
                        // A null XmlResolver keeps LoadXml from fetching any external DTD or
                        // entity named in the text.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(s);

                        //装置情報取得
                        XmlNodeList l_NodeList = xmlDoc.SelectNodes(@"//GUD[@Type='SI']" + @"/IN");
                        // Uses the first IN child of any GUD element whose Type is SI, taking its
                        // InnerXml with any nested markup. For example, <R><GUD
                        // Type='SI'><IN>ABC</IN></GUD></R> gives ABC.
                        if (l_NodeList.Count > 0)
                        {
                            this._systemName = l_NodeList[0].InnerXml;
                            iResult = IoModuleResult.S_OK;
                        }
                    }
                    catch (Exception)
                    {
                        // An error here leaves _systemName null, which the next check turns into
                        // an empty string.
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
