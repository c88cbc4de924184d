using System.IO;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// Data-file property tag of a file property.
    /// Its binary form is the data-file header block (S_LSS_DATAFILEPROPERTY) that LSSDataFileProperty reads and writes;
    /// its XML form is a "DataFileProperty" element with the same field names.
    /// </summary>
    public class DataFilePropTagObject
    {
        private readonly LSSDataFileProperty _header = new LSSDataFileProperty();

        // Version of the acquisition software that wrote the data file (read by DataObject).
        public string Version { get { return _header.szVersion; } }

        // Number of measured wavelengths (DataObject.LineNumber).
        public int LineNo { get { return _header.line; } }

        internal bool IsModified { get; private set; }

        internal void ClearModifiedFlag()
        {
            IsModified = false;
        }

        internal void XmlToDataFilePropTag(XElement xmlDoc)
        {
            string version = _header.szVersion;
            ushort line = _header.line;
            ToolConverter.ExchangeXMLText(xmlDoc, "//szVersion", ref version, 0);
            ToolConverter.ExchangeXMLText(xmlDoc, "//line", ref line);
            _header.szVersion = version;
            _header.line = line;
        }

        internal string DataFilePropTagToXml(XElement rootElem)
        {
            ToolConverter.ExchangeToXML(rootElem, "szVersion", _header.szVersion);
            ToolConverter.ExchangeToXML(rootElem, "line", _header.line);
            return new XDocument(rootElem).ToString(SaveOptions.DisableFormatting);
        }

        internal void StreamInfoToDataFilePropTag(BinaryReader reader)
        {
            _header.StreamInfoToDataFileProperty(reader);
        }

        internal void DataFilePropTagToStreamInfo(BinaryWriter writer)
        {
            _header.SampleInfoOptionToStreamInfo(writer);
        }
    }
}
