/*
 * Reads data from one named child storage of a compound file that holds the GUM.CONFIG and
 * GUM.METHOD streams. IsReadable probes for both streams once and caches the answer in
 * _checkReadable. GetIonizationType parses the config stream as UTF-16 XML and caches the mapped
 * ionization type after the first attempt, whether or not it succeeds. SerializeMassParameters
 * parses the method stream the same way and returns the hex-decoded Mass value. Each method opens
 * and closes its own storage and streams, so no handle is kept between calls.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using System.Text;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    class Tlm8080GumObject : GummInformationObject
    {
        private IonizationType _ionizationType = IonizationType.None;
        /// <summary>
        /// Set before the config stream is read, so a failed read is not retried and the stored
        /// value, None by default, is returned from then on.
        /// </summary>
        private bool _isCheckIonizationType;
        /// <summary>
        /// -1 until the first IsReadable call, then 1 or 0 for whether both streams exist, so the
        /// storage is probed only once.
        /// </summary>
        private int _checkReadable = -1;

        private const string STGN_TLM8080GUM = "CalvetixLCMS8080.1";
        private const string STMN_TLM8080GUM_METHOD = "GUM.METHOD";
        private const string STMN_TLM8080GUM_CONFIG = "GUM.CONFIG";

        internal override bool IsReadable()
        {
            if (_checkReadable == -1)
            {
                _checkReadable = IsExistStream() ? 1 : 0;
            }

            if (_checkReadable != 1)
            {
                return false;
            }

            return true;
        }

        private bool IsExistStream()
        {
            bool flag = false;

            IStorage storage = null;
            IStream mthStream = null;
            IStream confiStream = null;

            // GUM.METHOD is opened only when GUM.CONFIG opened; both streams and the storage are
            // then closed on every path, with the close calls running even when a value is null.
            storage = GetChildStorage(STGN_TLM8080GUM, false);
            if (storage != null)
            {
                confiStream = CompoundFile.OpenStream(storage, Tlm8080GumObject.STMN_TLM8080GUM_CONFIG);

                if (confiStream != null)
                {
                    mthStream = CompoundFile.OpenStream(storage, Tlm8080GumObject.STMN_TLM8080GUM_METHOD);
                    if ((confiStream != null) && (mthStream != null))
                    {
                        flag = true;
                    }
                }
            }

            CompoundFile.CloseStream(confiStream);
            CompoundFile.CloseStream(mthStream);
            CloseChildStorage(storage);

            confiStream = null;
            mthStream = null;
            storage = null;

            return flag;
        }

        public override IonizationType GetIonizationType()
        {
            if (_isCheckIonizationType)
            {
                return _ionizationType;
            }

            int ret = 0;

            _isCheckIonizationType = true;

            IStorage storage = null;
            IStream confiStream = null;

            storage = GetChildStorage(STGN_TLM8080GUM, false);
            if (storage != null)
            {
                confiStream = CompoundFile.OpenStream(storage, Tlm8080GumObject.STMN_TLM8080GUM_CONFIG);
            }

            if (Tool.Succeeded((IoModuleResult)ret) && confiStream != null)
            {
                try
                {
                    byte[] ary = CompoundFile.ReadStream(confiStream);
                    string xml = Encoding.Unicode.GetString(ary);

                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(xml);
                    // The ionization value is the text of the Val under the UPD whose ID is If,
                    // read as Int16 and mapped by ToolConverter. A missing node leaves None, and a
                    // parse or conversion error is swallowed with the same result.
                    XmlNodeList nodeList = xdoc.SelectNodes("//UPD[@ID='If']/Val");
                    if (nodeList.Count > 0)
                    {
                        string innerStr = nodeList[0].InnerXml;
                        _ionizationType = ToolConverter.IonizationTypeFromInt16(Convert.ToInt16(innerStr));
                    }
                }
                catch { }
            }

            CompoundFile.CloseStream(confiStream);
            CloseChildStorage(storage);

            confiStream = null;
            storage = null;

            return _ionizationType;
        }

        /// <summary>
        /// Get serialized mass parameter
        /// </summary>
        /// <returns>serialized mass parameter</returns>
        public override byte[] SerializeMassParameters()
        {
            int ret = 0;

            byte[] bytes = null;

            IStorage storage = null;
            IStream mthStream = null;

            storage = GetChildStorage(STGN_TLM8080GUM, false);
            if (storage != null)
            {
                mthStream = CompoundFile.OpenStream(storage, Tlm8080GumObject.STMN_TLM8080GUM_METHOD);
            }

            if (Tool.Succeeded((IoModuleResult)ret) && mthStream != null)
            {
                try
                {
                    byte[] ary = CompoundFile.ReadStream(mthStream);
                    string xml = Encoding.Unicode.GetString(ary);

                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(xml);

                    // Scans every Val element and takes the first whose parent has ID Mass. Its
                    // text is tab-separated, and the third field is converted from hex; for
                    // example, a, b and 0A1B separated by tabs hand 0A1B to Tool.HexStringToBytes.
                    XmlNodeList nodeList = xdoc.SelectNodes("//Val");
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNode parent = node.ParentNode;
                        if (parent != null)
                        {
                            foreach (XmlNode att in parent.Attributes)
                            {
                                if ((att.Name == "ID") && (att.Value == "Mass"))
                                {
                                    string[] ary2 = node.InnerText.Split(new char[] { '\t' });
                                    // A Mass value with fewer than three fields is passed over,
                                    // and the scan moves on to the next Val element.
                                    if (ary2.Length < 3)
                                    {
                                        break;
                                    }

                                    bytes = Tool.HexStringToBytes(ary2[2]);
                                    break;
                                }
                            }
                        }

                        // Stops once a Mass value has produced bytes; with no match, or an
                        // exception while reading, the method returns null.
                        if (bytes != null)
                        {
                            break;
                        }
                    }
                }
                catch { }
            }

            CompoundFile.CloseStream(mthStream);
            CloseChildStorage(storage);

            mthStream = null;
            storage = null;

            return bytes;
        }
    }
}
