/*
 * Base storage object for instrument information, giving defaults that subclasses override: not
 * modified, readable, no ionization type, no corona needle use, empty parameter arrays, no
 * interface object and E_NOTIMPL for writes. Its one real read is GetSystemName. It opens the
 * GUMMSubStg child storage, parses the SystemInformation stream as UTF-16 XML and caches the
 * system name found there.
 */
namespace Calvetix.LabSolutions.IO.GummInformation
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;
    using System.Xml;
    using Calvetix.LabSolutions.IO.Generic;

    internal class GummInformationObject : LssStgObject
    {
        /// <summary>FileObject.GetLssStgObject に渡す名前</summary>
        internal const string ClassName = FileObject.GUMMINFORMATIONOBJ;
        /// <summary>
        /// Protected so subclasses can test for this storage under the file root, as GCGumObject
        /// does to choose between storage layouts.
        /// </summary>
        protected const string STGN_GUMM = "GUMM_Information";
        private const string STGN_GUMMSUBSTG = "GUMMSubStg";
        private const string STMN_SYSTEMINFO = "SystemInformation";
        /// <summary>
        /// Cached system name: null until GetSystemName first runs, then a name or an empty string
        /// that is never reread.
        /// </summary>
        private string _systemName;
        internal override bool IsModified
        {
            get
            {
                // This implementation always reports no unsaved changes.
                return false;
            }
        }

        internal override bool IsReadable()
        {
            return true;
        }

        public GummInformationObject()
        {
            // Subclasses may replace this name in their constructors, as GcmsGumObject does.
            this._myStorageName = STGN_GUMM;
        }

        #region ****** public method ******

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.GetIonizationType
        /// <summary>
        /// 測定条件ストレージよりイオン化法を取得して返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public virtual IonizationType GetIonizationType()
        {
            return IonizationType.None;
        }//public virtual IonizationType GetIonizationType()

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.GetCoronaNeedleUse
        /// <summary>
        /// CorogaNeedleの使用情報を取得して返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public virtual bool GetCoronaNeedleUse()
        {
            return false;
        }//public bool GetCoronaNeedleUse()

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.GetSystemName
        /// <summary>
        /// 測定条件ストレージからシステム名を取得する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public virtual string GetSystemName()
        {
            IoModuleResult em = IoModuleResult.S_OK;
            IStorage gumSubStorage = null;
            IStream st = null;

            // Runs the read only on the first call; every later call returns the cached value
            // directly.
            if (_systemName == null)
            {
                gumSubStorage = this.GetChildStorage(STGN_GUMMSUBSTG, false);
                if (gumSubStorage != null)
                {
                    st = CompoundFile.OpenStream(gumSubStorage, STMN_SYSTEMINFO);
                }


                // Any failure in reading, decoding, loading or querying is caught, leaving the
                // name null so it falls back to an empty string below.
                if (Tool.Succeeded(em) && (st != null))
                {
                    em = IoModuleResult.E_FAIL;
                    try
                    {
                        byte[] temp = CompoundFile.ReadStream(st);
                        string systemInfo = Encoding.Unicode.GetString(temp);
                        // construct a XML Document
                        XmlDocument xmldoc = new XmlDocument();
                        // A null resolver keeps XmlDocument from fetching external DTDs or
                        // entities while loading the stream.
                        xmldoc.XmlResolver = null;
                        xmldoc.LoadXml(systemInfo);
                        // Parse the value contained in the GUD[@type="SI"]/IN element
                        XmlNodeList nodeList = xmldoc.SelectNodes("//GUD[@Type='SI']/IN");
                        if (nodeList.Count > 0)
                        {
                            // InnerXml returns the inner markup, so escaped characters stay
                            // escaped: an IN content of A&amp;B yields the string A&amp;B, not
                            // A&B.
                            _systemName = nodeList[0].InnerXml;
                            em = IoModuleResult.S_OK;
                        }

                    }
                    catch
                    {
                        em = IoModuleResult.E_UNSUPPORTEDFILE;
                    }

                }
                // An empty string marks the lookup as done, so a file without a name is not
                // reopened on later calls.
                if (_systemName == null)
                {
                    _systemName = "";
                }

                CompoundFile.CloseStream(st);
                this.CloseChildStorage(gumSubStorage);
                st = null;
                gumSubStorage = null;

                return _systemName;
            }
            return _systemName;
        }//public string GetSystemName()

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.SerializeMassParameters
        /// <summary>
        /// 測定条件ストレージよりバイナリ配列を取得して返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public virtual byte[] SerializeMassParameters()
        {
            // Returns an empty array, not null; GcmsGumObject returns null when its stream is
            // missing, so callers testing only for null see different results.
            return new byte[0];
        }//public virtual byte[] SerializeMassParameters()


        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.ReadStreamData
        /// <param name="mainStreamName"></param>
        /// <param name="substreamName"></param>
        /// <returns></returns>
        //==============================================================================
        public virtual byte[] ReadStreamData(string mainStreamName, string substreamName)
        {
            // Default for the string-named overload; GCGumObject supplies a separate overload
            // taking a parameter type rather than overriding this one.
            return new byte[0];
        }//public virtual byte[] ReadStreamData(string mainStreamName, string substreamName)

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.DeserializeMassParameters
        /// <summary>
        /// 引数のバイナリ配列をデシリアライズして測定条件ストレージに書き込む
        /// </summary>
        /// <param name="massParam"></param>
        /// <returns></returns>
        //==============================================================================
        internal virtual IoModuleResult DeserializeMassParameters(byte[] massParam)
        {
            // Returns E_NOTIMPL unless a subclass overrides it; SetMassInterfaceObj does the same.
            return IoModuleResult.E_NOTIMPL;
        }//internal virtual IoModuleResult DeserializeMassParameters(byte[] massParam)

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.GetMassInterfaceObj
        /// <summary>
        /// MassInterfaceObject＆電源パラメータで生成されたデシリアライズ済MassInterafceオブジェクトを返却する
        /// </summary>
        /// <returns></returns>
        //==============================================================================
        public virtual MassInterfaceObject GetMassInterfaceObj()
        {
            // Null means no interface object; GcmsGumObject.IsReadable skips its extra check when
            // it gets null.
            return null;
        }//public virtual MassInterfaceObject GetMassInterfaceObj()

        //==============================================================================
        // Method : IoModule.GumObject.GummInformationObject.SetMassInterfaceObj
        /// <summary>
        /// 引数のMassInterfaceオブジェクトをシリアライズして測定条件ストレージに書き込む
        /// </summary>
        /// <param name="massIfsObj"></param>
        /// <returns></returns>
        //==============================================================================
        public virtual IoModuleResult SetMassInterfaceObj(MassInterfaceObject massIfsObj)
        {
            return IoModuleResult.E_NOTIMPL;
        }//public virtual IoModuleResult SetMassInterfaceObj(MassInterfaceObject massIfsObj)

        #endregion


    }


}
