using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// Manages the DataFilePropTagObject of one data file, as FilePropTagMng does for the file property tag
    /// (used by Lcms/GcmsFilePropertyObject).
    /// </summary>
    class DataFilePropTagMng
    {
        private const string XML_TAG = "DataFileProperty";

        private DataFilePropTagObject _dataFilePropTag;

        public bool IsModified
        {
            get { return _dataFilePropTag != null && _dataFilePropTag.IsModified; }
        }

        internal void ClearModifiedFlag()
        {
            if (_dataFilePropTag != null)
            {
                _dataFilePropTag.ClearModifiedFlag();
            }
        }

        /// <summary>
        /// Builds the tag from the entry of the list that starts with its element; a null list or a missing
        /// entry leaves a default tag (E_FAIL for the missing entry).
        /// </summary>
        internal IoModuleResult DeserializeXML(List<string> infoList)
        {
            _dataFilePropTag = new DataFilePropTagObject();
            IoModuleResult hr = IoModuleResult.S_OK;
            if (infoList != null)
            {
                try
                {
                    string info = infoList.Where(x => x.StartsWith("<" + XML_TAG + ">")).First();
                    _dataFilePropTag.XmlToDataFilePropTag(XElement.Parse(info));
                }
                catch
                {
                    hr = IoModuleResult.E_FAIL;
                }
            }
            return hr;
        }

        /// <summary>
        /// Replaces the list's entry of the tag, or appends one.
        /// </summary>
        internal void SerializeXML(List<string> infoList)
        {
            int index = infoList.FindIndex(x => x.IndexOf("<" + XML_TAG + ">") >= 0);
            if (index >= 0)
            {
                infoList[index] = _dataFilePropTag.DataFilePropTagToXml(XElement.Parse(infoList[index]));
            }
            else
            {
                infoList.Add(_dataFilePropTag.DataFilePropTagToXml(new XElement(XML_TAG)));
            }
        }

        /// <summary>
        /// Reads the tag's block from the shared reader; null data leaves a default tag.
        /// </summary>
        internal IoModuleResult DeserializeBinary(BinaryReader reader, byte[] readData)
        {
            _dataFilePropTag = new DataFilePropTagObject();
            IoModuleResult hr = IoModuleResult.S_OK;
            if (readData != null)
            {
                try
                {
                    _dataFilePropTag.StreamInfoToDataFilePropTag(reader);
                }
                catch (Exception)
                {
                    hr = IoModuleResult.E_FAIL;
                }
            }
            return hr;
        }

        internal IoModuleResult SerializeBinary(BinaryWriter writer)
        {
            if (_dataFilePropTag == null)
                return IoModuleResult.E_FAIL;

            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                _dataFilePropTag.DataFilePropTagToStreamInfo(writer);
            }
            catch (Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }
            return hr;
        }

        /// <summary>
        /// Hands out the live instance (null before any load).
        /// </summary>
        internal IoModuleResult GetDataFilePropTagRef(out DataFilePropTagObject dataFilePropTagRef)
        {
            dataFilePropTagRef = _dataFilePropTag;
            return IoModuleResult.S_OK;
        }
    }
}
