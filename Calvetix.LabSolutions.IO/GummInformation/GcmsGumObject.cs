/*
 * Exposes an instrument's mass parameters and system name from compound-file child storages,
 * caching each result on first use. IsReadable checks once that the MS Parameter stream exists and
 * then defers to the interface object built by GetMassInterfaceObj. That object is filled from the
 * raw bytes of SerializeMassParameters and the ionization type from the file's mass parameters
 * object. GetSystemName parses a fixed-layout System stream into a configuration record and keeps
 * it for later calls.
 */
namespace Calvetix.LabSolutions.IO.GummInformation
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.MassParameters;

    internal class GcmsGumObject : GummInformationObject
    {
        /// <summary>
        /// Last value read by GetIonizationType; kept when the mass parameters object is
        /// unavailable.
        /// </summary>
        private IonizationType _ionizationType = IonizationType.None;
        /// <summary>
        /// -1 means not yet checked, 1 readable, 0 not readable; once set to 0 or 1, IsReadable
        /// never rechecks.
        /// </summary>
        private int _checkReadable = -1;
        //QP5K2 system structures
        private GcmsInterfaceObject _massInterfaceObj = null;
        /// <summary>
        /// Filled by GetSystemName on the first successful read and reused afterwards; stays null
        /// while the System stream cannot be read, so each call retries.
        /// </summary>
        private SGcmsSystemConfig _systemConfig;

        //========================================================================================
        // New for QP5K line - 4/28/2011

        //GCMS Instrument Parameter
        private string STGN_GCMSINSTRUMENT = @"QP5K Instrument Parameters";
        private const string STMN_QP5K_MSPARAMETER = @"MS Parameter";

        //GCMS Configration
        private string STGN_GCMSCONFIGRATION = @"GCMS Configuration";
        private const string STMN_SYSTEM = @"System";
        //========================================================================================

        public GcmsGumObject()
        {
            // Replaces the GUMM_Information name set by the base constructor with an empty name.
            this._myStorageName = string.Empty;
        }

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.IsReadable
        /// <summary>
        /// 測定条件ストレージから読み込むことができるかどうか判定する
        /// 読み込みテストは１回だけ。一度でも１以外を返却したら以後も同じ判定。
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        internal override bool IsReadable()
        {
            //本メソッドの実行は１回のみ
            if (-1 == _checkReadable)
            {
                //Additional Readable checks for different GCMS Types
                _checkReadable = this.IsExistStream() ? 1 : 0;
                // Existence of the stream is not enough: the built interface object must also
                // accept the data, and if GetMassInterfaceObj returns null the result stays 1.
                // Building it here also caches it for later GetMassInterfaceObj calls.
                if (1 == _checkReadable)
                {
                    MassInterfaceObject massIfsObj = this.GetMassInterfaceObj();
                    if (null != massIfsObj)
                    {
                        _checkReadable = massIfsObj.IsReadable() ? 1 : 0;
                    }
                }
            }

            if (1 != _checkReadable)
            {
                return false;
            }
            return true;
        }

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.IsExistStream
        /// <summary>
        /// 測定条件ストレージが存在することを判定する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        private bool IsExistStream()
        {
            // True only when both the instrument storage and its MS Parameter stream open; both
            // handles are closed before returning either way.
            bool result = false;
            IStream st = null;

            //New QP5K Stream
            IStorage myStorageGCMSInstrument = this.GetChildStorage(STGN_GCMSINSTRUMENT, false);
            if (null != myStorageGCMSInstrument)
            {
                st = CompoundFile.OpenStream(myStorageGCMSInstrument, STMN_QP5K_MSPARAMETER);
                if (null != st)
                {
                    result = true;
                }
            }
            CompoundFile.CloseStream(st);
            st = null;
            this.CloseChildStorage(myStorageGCMSInstrument);
            myStorageGCMSInstrument = null;

            return result;
        }//private bool IsExistStream()

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.GetIonizationType
        /// <summary>
        /// 測定条件ストレージよりイオン化法を取得して返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public override IonizationType GetIonizationType()
        {
            // The mass parameters object is fetched from the file object by its type name; the
            // hard cast throws InvalidCastException if the returned object is not a
            // GcmsParametersObject, and a null result leaves the previous or None value.
            GcmsParametersObject massParamObj = (GcmsParametersObject)(object)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject");
            if (null != massParamObj)
            {
                _ionizationType = massParamObj.GetGCMSInterface();
            }
            return _ionizationType;
        }//public override IonizationType GetIonizationType()

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.SerializeMassParameters
        /// <summary>
        /// 測定条件ストレージよりバイナリ配列を取得して返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public override byte[] SerializeMassParameters()
        {
            IoModuleResult em = 0;
            byte[] ret = null;
            IStream st = null;

            //New for different GCMS Types
            IStorage myStorageGCMSInstrument = this.GetChildStorage(STGN_GCMSINSTRUMENT, false);
            // Unlike the base default of an empty array, this returns null when the storage or
            // stream is missing or the read throws; GetMassInterfaceObj relies on that null to
            // skip deserialization.
            if (Tool.Succeeded(em) && (myStorageGCMSInstrument != null))
            {
                st = CompoundFile.OpenStream(myStorageGCMSInstrument, STMN_QP5K_MSPARAMETER);
            }

            if (Tool.Succeeded(em) && (st != null))
            {
                try
                {
                    ret = CompoundFile.ReadStream(st);
                }
                catch (Exception)
                {
                }
            }
            CompoundFile.CloseStream(st);
            st = null;
            this.CloseChildStorage(myStorageGCMSInstrument);
            myStorageGCMSInstrument = null;

            return ret;
        }//public byte[] SerializeMassParameters()

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.GetMassInterfaceObj
        /// <summary>
        /// MassInterfaceObject＆電源パラメータで生成されたデシリアライズ済MassInterafceオブジェクトを返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public override MassInterfaceObject GetMassInterfaceObj()
        {
            //already constructed	
            if (null != _massInterfaceObj)
            {
                // The interface object is built once and cached; later calls return it even if it
                // was never deserialized.
                return _massInterfaceObj;
            }

            //New Parameters for different GC Types
            _massInterfaceObj = new GcmsInterfaceObject();

            // Raw bytes are read first and the ionization type second, and both go to
            // DeserializeParameters; without bytes the object is still cached, left as newly
            // constructed.
            byte[] temp = this.SerializeMassParameters();
            if (null != temp)
            {
                IonizationType ionizationType = GetIonizationType();
                this._massInterfaceObj.DeserializeParameters(temp, ionizationType);
            }

            return _massInterfaceObj;
        }//public override MassInterfaceObject GetMassInterfaceObj()

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.DeserializeSystemConfig
        /// <summary>
        /// 装置コンフィグレーションをデシリアライズする
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="systemConfig"></param>
        //==============================================================================
        private void DeserializeSystemConfig(System.IO.BinaryReader reader, SGcmsSystemConfig systemConfig)
        {

            // The record is a fixed 592-byte layout: 32-byte name, 16-byte ID, three little-endian
            // UInt16 values, 512-byte comment, 16-byte version and 10 reserved bytes. A short
            // buffer makes ReadBytes return fewer bytes, and ReadUInt16 past the end throws
            // EndOfStreamException.
            systemConfig.SystemName = Tool.BytesToString(reader.ReadBytes(32));   //システム名

            systemConfig.SystemID = Tool.BytesToString(reader.ReadBytes(16));    //システムID

            systemConfig.SystemType = reader.ReadUInt16();   //システムのモデル 

            systemConfig.CBMType = reader.ReadUInt16();  //接続されているポンプのタイプ 

            systemConfig.CBMCommunication = reader.ReadUInt16(); //ポンプとの通信状態 

            systemConfig.Comment = Tool.BytesToString(reader.ReadBytes(512));   //コメント文

            systemConfig.Version = Tool.BytesToString(reader.ReadBytes(16));   //バージョン

            reader.ReadBytes(10);   //Reserved
        }

        //==============================================================================
        // Method : IoModule.GumObject.GcmsGumObject.GetSystemName
        /// <summary>
        /// 測定条件ストレージからシステム名を取得する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public override string GetSystemName()
        {
            // Reads the System stream only while nothing is cached; a missing storage or stream
            // leaves the cache null so the next call tries again.
            if (null == _systemConfig)
            {
                byte[] stream = null;
                IStream st = null;

                IStorage configMyStorage = this.GetChildStorage(STGN_GCMSCONFIGRATION, false);
                if (configMyStorage != null)
                {
                    st = CompoundFile.OpenStream(configMyStorage, STMN_SYSTEM);
                    if (st != null)
                    {
                        stream = CompoundFile.ReadStream(st);
                    }

                    // A new configuration record is created and filled only when bytes were read.
                    if (null != stream)
                    {
                        using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(stream)))
                        {
                            _systemConfig = new SGcmsSystemConfig();
                            this.DeserializeSystemConfig(reader, _systemConfig);
                        }
                    }
                    // The stream and storage are closed only inside this branch, since nothing is
                    // opened when the storage is missing.
                    CompoundFile.CloseStream(st);
                    st = null;
                    this.CloseChildStorage(configMyStorage);
                    configMyStorage = null;
                }
            }

            if (null == _systemConfig)
            {
                // An empty string, not null, reports that no configuration could be read.
                return string.Empty;
            }
            return _systemConfig.SystemName;
        }//public string GetSystemName()

    }
}
