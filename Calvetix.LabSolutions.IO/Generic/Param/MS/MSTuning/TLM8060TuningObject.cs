/*
 * Reads the tuning results stored in a method file's "LCMSMS8060 Tuning" storage and renders one
 * interface/polarity entry as XML. OpenStorage decompresses that storage through the file object.
 * LoadTLMTuningResults first asks GetIfsMax how many interface entries the stored version implies,
 * then reads that many positive/negative TLMTuningResults pairs from the results stream into
 * _tlmTuningResultsList. SetXmlForm turns the ionization type held by the file's
 * GummInformationObject into an index into that list and serializes the chosen pair's common
 * values. SetXmlForm reads the list that LoadTLMTuningResults fills, so the load must come first.
 */
using System;
using System.Xml.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Generic;
using GummInformationObject = Calvetix.LabSolutions.IO.GummInformation.GummInformationObject;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning
{
    /// <summary>
    /// (メソッドファイル内) LCMSMS8060_TUNINGストレージであることを表現するクラスです。
    /// </summary>
    internal class TLM8060TuningObject : LssStgObject
    {
        #region LCMSMS8060_TUNINGストレージ/チチストレージ名
        /// <summary>
        /// The storage name is given to _myStorageName in the constructor and to DecompressStorage
        /// in OpenStorage. The stream name below is passed to GetStream when the results are
        /// loaded.
        /// </summary>
        private const string STGN_LCMSMS8060_TUNING = "LCMSMS8060 Tuning";
        private const string STMN_TUNING_RESULTS = "Tuning Results";
        #endregion

        #region "LCMSMS8060_TUNINGデータ"
        /// <summary>
        /// TLMTuningResultsリストです。
        /// </summary>
        internal List<TLMTuningResults[]> _tlmTuningResultsList = new List<TLMTuningResults[]>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// TLM8060TuningObjectコンストラクタです。ストレージ名だけ設定します。
        /// </summary>
        public TLM8060TuningObject()
        {
            // The constructor records the storage name only. Stream reading happens later, in
            // LoadTLMTuningResults.
            this._myStorageName = STGN_LCMSMS8060_TUNING;
        }
        #endregion

        #region OpenStorage メソッド
        /// <summary>
        /// LCMSMS8060_TUNINGを含むstgデータを解凍します。
        /// </summary>
        /// <returns>メソッド呼び出し結果
        /// <br>S_OK : 成功した </br>
        /// <br>上記以外 : 失敗した </br>
        /// <br>詳細はIoModuleResult列挙体の説明を参照してください。</br>
        /// </returns>
        public IoModuleResult OpenStorage()
        {
            return this._fileObj.DecompressStorage(STGN_LCMSMS8060_TUNING);
        }

        #endregion

        /// <summary>
        /// ストレージバージョンから最大インターフェース数を取得します。
        /// </summary>
        /// <param name="ifsMax">最大インターフェース数</param>
        /// <returns>メソッド呼び出し結果
        /// <br>S_OK : 成功した </br>
        /// <br>上記以外 : 失敗した </br>
        /// <br>詳細はIoModuleResult列挙体の説明を参照してください。</br>
        /// </returns>
        private IoModuleResult GetIfsMax(out UInt16 ifsMax)
        {
            UInt16 storageVerion = 0;
            IStream stream = null;
            // The out parameter gets 0 before anything can fail, so callers see 0 together with
            // any error code returned early.
            ifsMax = 0;
            IoModuleResult ioResult = IoModuleResult.E_FAIL;

            try
            {
                ioResult = GetStream(STMN_TUNING_STORAGE_VERSION, out stream);
                if (Tool.Failed(ioResult))
                {
                    return ioResult;
                }
                //ストレージがない場合、IfsMaxは4（AIF）となる
                //GetStreamがS_OKで返ってくるが、streamがnullの場合もあるので配慮
                if (stream == null && Tool.Succeeded(ioResult))
                {
                    ifsMax = 4;
                    return IoModuleResult.S_OK;
                }
                else if (stream == null)
                {
                    return ioResult;
                }

                // GetStorageVerion rewinds the stream and returns its first two bytes as a
                // little-endian UInt16.
                ioResult = TLMTuningUtility.GetStorageVerion(stream, out storageVerion);
                if (Tool.Failed(ioResult))
                {
                    return ioResult;
                }
                // Version to count: under 106 means 4 interfaces, 106 means 5, and 107 means 6.
                // For example, bytes 6B 00 read as 107 and give 6 entries.
                if (storageVerion < TLMTuningUtility.TLM3030_STORAGE_VER_106)
                {
                    ifsMax = 4;
                }
                else if (TLMTuningUtility.TLM3030_STORAGE_VER_106 == storageVerion)
                {
                    ifsMax = 5;
                }
                else if (TLMTuningUtility.TLM3030_STORAGE_VER_107 == storageVerion)
                {
                    ifsMax = 6;
                }
            }
            finally
            {
                // The version stream is closed on every path out of the try block, early returns
                // included, before the results stream is opened.
                CloseStream(stream);
                stream = null;
            }

            return ioResult;
        }

        #region  LoadTLMTuningResults メソッド
        /// <summary>
        /// TLMチューニング結果を取得する。
        /// </summary>
        /// <returns>メソッド呼び出し結果
        /// <br>S_OK : 成功した </br>
        /// <br>上記以外 : 失敗した </br>
        /// <br>詳細はIoModuleResult列挙体の説明を参照してください。</br>
        /// </returns>
        public IoModuleResult LoadTLMTuningResults()
        {
            IStream stream = null;
            IoModuleResult ioResult = IoModuleResult.E_FAIL;
            UInt16 ifsMax;

            // The interface count must be known before parsing because the stream carries no count
            // of its own. A failure here is passed straight back and the results stream is never
            // opened.
            ioResult = this.GetIfsMax(out ifsMax);
            if (Tool.Failed(ioResult))
            {
                return ioResult;
            }

            try
            {
                ioResult = GetStream(STMN_TUNING_RESULTS, out stream);
                if (Tool.Failed(ioResult))
                {
                    return ioResult;
                }
                if (stream == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                // Moves to the start of the stream, since origin 0 is STREAM_SEEK_SET. The null
                // pointer skips reporting the new position.
                stream.Seek(0, 0, new IntPtr(0));

                byte[] byteArray = null;
                try
                {
                    // Only this read is guarded. Its exceptions become E_FAIL, and the finally
                    // block still closes the stream.
                    byteArray = CompoundFile.ReadStream(stream);
                }
                catch (Exception)
                {
                    return IoModuleResult.E_FAIL;
                }

                // Records are read back to back. Per interface there is a positive record and then
                // a negative one, 1236 bytes each, so 5 interfaces need 12360 bytes. If the data
                // runs out, BinaryReader throws EndOfStreamException out of this method, and
                // surplus bytes are left unread.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(byteArray)))
                {
                    for (int interfaceCount = 0; interfaceCount < ifsMax; interfaceCount++)
                    {
                        TLMTuningResults tlmTuningResultsPositive = new TLMTuningResults();
                        TLMTuningResults tlmTuningResultsNegative = new TLMTuningResults();
                        tlmTuningResultsPositive.SetByteStream(reader);
                        tlmTuningResultsNegative.SetByteStream(reader);
                        // Each list entry is a two-element array indexed by polarity, 0 positive
                        // and 1 negative, as SetXmlForm expects. Repeated calls append further
                        // entries after the existing ones.
                        this._tlmTuningResultsList.Add(new TLMTuningResults[] { tlmTuningResultsPositive, tlmTuningResultsNegative });
                    }
                }
            }
            finally
            {
                CloseStream(stream);
                stream = null;
            }

            // After a successful load this holds the result GetStream gave for the results stream.
            return ioResult;
        }

        #endregion

        #region SetXmlForm メソッド
        /// <summary>
        /// XMLストリングを取得します
        /// </summary>
        /// <param name="xmlinfo"> ストレージ情報を格納するXMLストリング</param>
        /// <param name="polarity">極性フラグ(0..ポジ、1..ネガ)</param>
        public IoModuleResult SetXmlForm(out string xmlinfo, Int16 polarity)
        {
            xmlinfo = string.Empty;
            // The interface index comes from the ionization type: ESI gives 0, APCI 1, DUIS 3, and
            // other types -1.
            Int16 interfaceType = TLMTuningUtility.IonizationToInterfacetype(((GummInformationObject)this._fileObj.GetLssStgObject(typeof(GummInformationObject).ToString())).GetIonizationType());
            // 引数で指定されたタイプが存在しない場合はエラー
            if (interfaceType < 0)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            // Get the result
            XElement newXml = new XElement("TuningResults");
            XElement tuningResultCommonInfo = new XElement("TuningResultCommon");
            // The list must already contain at least interfaceType + 1 entries and polarity must
            // be 0 or 1; otherwise the indexer throws. With ifsMax 4, the DUIS index 3 is the last
            // entry.
            TLMTuningResultCommon commonInfo = this._tlmTuningResultsList[interfaceType][polarity]._tlmTuningResultCommon;
            // Create the xml
            tuningResultCommonInfo.Add(new XElement("NebulizerGas", commonInfo._nebulizerGas));
            tuningResultCommonInfo.Add(new XElement("DryingGas",    commonInfo._dryingGas));
            // Interface-specific elements: APCITemp only for APCI (1), HeatingGas and ESITemp for
            // ESI (0) and DUIS (3), and DUISColonaNeedleVoltage only for DUIS. For example, APCI
            // output includes APCITemp but leaves out the heating gas, ESI temperature and needle
            // voltage.
            if (1 == interfaceType)
            {
                tuningResultCommonInfo.Add(new XElement("APCITemp", commonInfo._aPCITemp));
            }
            tuningResultCommonInfo.Add(new XElement("BlockTemp",    commonInfo._blockTemp));
            tuningResultCommonInfo.Add(new XElement("DLTemp",       commonInfo._dLTemp));
            tuningResultCommonInfo.Add(new XElement("Q1RFCTemp",    commonInfo._q1RFCTemp));
            tuningResultCommonInfo.Add(new XElement("Q3RFCTemp",    commonInfo._q3RFCTemp));
            tuningResultCommonInfo.Add(new XElement("AccumulateTimes", commonInfo._accumulateTimes));
            tuningResultCommonInfo.Add(new XElement("det_sw",       commonInfo._det_sw));
            tuningResultCommonInfo.Add(new XElement("Res_sw",       commonInfo._res_sw));
            tuningResultCommonInfo.Add(new XElement("Sens_sw",      commonInfo._sens_sw));
            tuningResultCommonInfo.Add(new XElement("MassCal_sw",   commonInfo._massCal_sw));
            if (0 == interfaceType || 3 == interfaceType)
            {
                tuningResultCommonInfo.Add(new XElement("HeatingGas",   commonInfo._heatingGas));
                tuningResultCommonInfo.Add(new XElement("ESITemp",      commonInfo._ESITemp));            
            }
            tuningResultCommonInfo.Add(new XElement("CollisionGas",        commonInfo._collisionGas));
            tuningResultCommonInfo.Add(new XElement("IFVoltage",           commonInfo._IFVoltage));
            if (3 == interfaceType)
            {
                tuningResultCommonInfo.Add(new XElement("DUISColonaNeedleVoltage", commonInfo._DUISColonaNeedleVoltage));
            }
            tuningResultCommonInfo.Add(new XElement("ConversionVoltage",   commonInfo._ConversionVoltage));
            tuningResultCommonInfo.Add(new XElement("DetectorVoltage",     commonInfo._DetectorVoltage));
            tuningResultCommonInfo.Add(new XElement("InterfaceType",       commonInfo._InterfaceType));
            tuningResultCommonInfo.Add(new XElement("DeviceType",          commonInfo._DeviceType));
            newXml.Add(tuningResultCommonInfo);

            // Only the common block of the chosen entry becomes XML. The MS and MS/MS monitor
            // records loaded with it are not written.
            xmlinfo = newXml.ToString();
            
            return IoModuleResult.S_OK;
        }

        #endregion
        #region プライベート定数定義
        private readonly static string STMN_TUNING_STORAGE_VERSION = "Tuning Storage Version";
        #endregion プライベート定数定義
    }
}
