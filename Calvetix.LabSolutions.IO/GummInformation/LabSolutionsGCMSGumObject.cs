/*
 * Reads a GCMS instrument record from the CalvetixGCMS.1 child storage of a compound file, using
 * its GUM.METHOD and GUM.CONFIG streams. The system name comes from a SystemInformation XML stream
 * in GUMMSubStg. IsReadable first checks that both streams exist, then defers to the readability
 * of the interface object from GetMassInterfaceObj, and caches the combined answer.
 * GetIonizationType parses the config stream as a DetectorMS message, and SerializeMassParameters
 * returns the Ms part of the method stream. The ionization type, interface object and system name
 * are each worked out once and then served from fields.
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
    /// LabSolutionsGCMSGumm のラッパクラス
    /// </summary>
    internal class LabSolutionsGCMSGumObject : GummInformationObject
    {
        /// <summary>
        /// Stays None unless the config stream parses, and is cached after the first
        /// GetIonizationType call.
        /// </summary>
        private IonizationType _ionizationType = IonizationType.None;     // イオン化法

        #region ストレージ名の定義
        private const string STGN_LABSOLUTIONSGCMSGUM = "CalvetixGCMS.1";
        #endregion        // ストレージ名の定義

        #region 子ストレージ名
        /// <summary>
        /// The NT reader uses the same storage name with MIVILIA stream names. Which of the two
        /// classes reads a file therefore depends on which stream pair is present.
        /// </summary>
        private const string STMN_LABSOLUTIONSGCMSGUM_METHOD = "GUM.METHOD";     // LABSOLUTIONSGCMSGUMのメソッドストリーム名
        private const string STMN_LABSOLUTIONSGCMSGUM_CONFIG = "GUM.CONFIG";     // LABSOLUTIONSGCMSGUMの装置ストリーム名
        private const string STGN_GUMMSUBSTG = "GUMMSubStg";                    // GUMM_InformationのSubStorage
        private const string STMN_SYSTEMINFO = "SystemInformation";              // SystemInformationストリーム名
        #endregion

        /// <summary>
        /// -1 means unchecked, 1 readable and 0 not readable. Only the first IsReadable call writes
        /// it.
        /// </summary>
        private int _checkReadable = -1;
        /// <summary>
        /// Becomes 1 on the first GetIonizationType call, before the stream is read, so a failed
        /// read is cached as None and not retried.
        /// </summary>
        private int _isCheckIonizationType = 0;

        // 格納情報オブジェクト
        private LabSolutionsGCMSInterfaceObject _massInterfaceObj;
        private string _systemName;

        /// <summary>
        /// Holds the config message from GetIonizationType. Within this class only its IonSource is
        /// read.
        /// </summary>
        private Calvetix.GCMS.Config.DetectorMS _configInfoData;

        //---------------------------------------------------------------------------
        /// <summary>
        /// ファイルのフォーマットがこのオブジェクトで読み込み可能であるかをチェックします。
        /// </summary>
        /// <returns>
        /// 読み込み可能であれば true、読み込み不能であれば false
        /// </returns>
        internal override bool IsReadable()
        {
            // Both checks run only on the first call: first stream existence, then, if both
            // streams are present, the interface object's own IsReadable. GetMassInterfaceObj here
            // always returns an object, so the second check always decides the result once the
            // streams exist.
            if (-1 == _checkReadable)
            {
                _checkReadable = this.IsExistStream() ?
                    1 : 0;

                if (1 == _checkReadable)
                {
                    // This call also creates and caches the interface object as a side effect.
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

        /// <summary>
        /// ストリームの存在をチェックします。
        /// </summary>
        /// <returns></returns>
        private bool IsExistStream()
        {

            bool bResult = false;

            IStorage iChildStorage = null;
            IStream iMSStream = null;
            IStream iConfigStream = null;

            //子ストレージを開く
            iChildStorage = this.GetChildStorage(STGN_LABSOLUTIONSGCMSGUM,       //ストレージ名
            false);

            // The method stream is opened only after the config stream has opened, and the result
            // is true only when both handles are non-null.
            if (null != iChildStorage)
            {
                //Configストリームのオープン
                iConfigStream = CompoundFile.OpenStream(
                                    iChildStorage,              //ストレージ
                                    STMN_LABSOLUTIONSGCMSGUM_CONFIG);   //ストリーム名

                if (null != iConfigStream)
                {

                    //メソッドストリームのオープン
                    iMSStream = CompoundFile.OpenStream(
                                            iChildStorage,        //ストレージ
                                            STMN_LABSOLUTIONSGCMSGUM_METHOD);     //ストリーム名

                    if ((null != iConfigStream) && (null != iMSStream))
                    {
                        bResult = true;
                    }
                }
            }

            // Cleanup runs on every path and also receives whichever handles were never opened and
            // are still null.
            CompoundFile.CloseStream(iConfigStream);
            CompoundFile.CloseStream(iMSStream);
            this.CloseChildStorage(iChildStorage);

            iConfigStream = null;
            iMSStream = null;
            iChildStorage = null;

            return bResult;
        }

        //--------------------------------------------------------------------------
        #region 装置情報の取得用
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

            // A null child storage leaves iStream null, so parsing is skipped and the type stays
            // None.
            if (null != iChildStorage)
            {
                //Configストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                  STMN_LABSOLUTIONSGCMSGUM_CONFIG); //ストリーム名
            }


            if (Tool.Succeeded(iResult) && (null != iStream))
            {
                try
                {
                    //Stream読み込み
                    byte[] baStreamData = CompoundFile.ReadStream(iStream);

                    // The config bytes are merged into a fresh DetectorMS, and IonSource, narrowed
                    // to short, is converted by ToolConverter.IonizationTypeFromInt16. Any
                    // exception is swallowed and keeps the current value.
                    using (System.IO.Stream paramStream =
                            new System.IO.MemoryStream(baStreamData))
                    {
                        this._configInfoData = new GCMS.Config.DetectorMS();
                        _configInfoData.MergeFrom(paramStream);

                        _ionizationType = ToolConverter.IonizationTypeFromInt16(
                             (short)(this._configInfoData.IonSource));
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
            iChildStorage = this.GetChildStorage(STGN_LABSOLUTIONSGCMSGUM, //ストレージ名
                                                  false);

            if (null != iChildStorage)
            {
                //Methodストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                  STMN_LABSOLUTIONSGCMSGUM_METHOD); //ストリーム名
            }

            // The method stream is parsed as a GCMS MethodStream, and only its Ms submessage is
            // re-serialized into the returned array. A missing storage or stream, or any exception
            // while parsing or serializing, gives null.
            if (Tool.Succeeded(iResult) && (null != iStream))
            {
                try
                {
                    //Stream読み込み
                    byte[] baStreamData1 = CompoundFile.ReadStream(iStream);

                    using (System.IO.Stream paramStream =
                            new System.IO.MemoryStream(baStreamData1))
                    {

                        //MemoryStreamからMethodStreamにデシリアライズする
                        Calvetix.GCMS.MethodStream qmStreamData = new Calvetix.GCMS.MethodStream();
                        qmStreamData.MergeFrom(paramStream);

                        if (null != qmStreamData)
                        {
                            // The new array and Array.Copy leave baStreamData holding exactly the
                            // bytes, at the same length, that Ms.ToByteArray returns.
                            baStreamData = new byte[qmStreamData.Ms.ToByteArray().Length];

                            Array.Copy(qmStreamData.Ms.ToByteArray(),
                                       baStreamData,
                                       qmStreamData.Ms.ToByteArray().Length);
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
            // After the first call, the cached object is returned without touching the file.
            if (null != this._massInterfaceObj)
            {
                return _massInterfaceObj;
            }

            // No stream data is read here. The object is deserialized from null with
            // IonizationType.None, so its IsReadable answer, used by IsReadable above, rests on
            // that empty state.
            this._massInterfaceObj = new LabSolutionsGCMSInterfaceObject();
            this._massInterfaceObj.DeserializeParameters(null, IonizationType.None);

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

            // The name is read only once. After the first call it holds the text found or an empty
            // string, so a failed read is not repeated.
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
                        // The stream is decoded as UTF-16 little-endian before XML parsing.
                        String s = Encoding.Unicode.GetString(baStreamData);
                        XmlDocument xmlDoc = new XmlDocument();
                        // With a null XmlResolver, LoadXml does not fetch external DTDs or
                        // entities that the text references.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(s);

                        //装置情報取得
                        XmlNodeList l_NodeList = xmlDoc.SelectNodes(@"//GUD[@Type='SI']" + @"/IN");
                        // Uses the first IN child of any GUD element whose Type is SI, and
                        // InnerXml keeps nested markup. For example, <R><GUD
                        // Type='SI'><IN>ABC</IN></GUD></R> gives ABC.
                        if (l_NodeList.Count > 0)
                        {
                            this._systemName = l_NodeList[0].InnerXml;
                            iResult = IoModuleResult.S_OK;
                        }
                    }
                    catch (Exception)
                    {
                        // A decode or XML error leaves _systemName null, and the check below
                        // replaces it with an empty string.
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
