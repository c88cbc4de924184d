/*
 * Holds the file paths tied to a sample record and converts them to and from an XML element and a
 * fixed-width binary block. The XML pair handles ten path fields by element name, while the binary
 * pair handles eight fields of 256 bytes each, 2048 bytes in all, in declaration order. Fields
 * outside a given form keep their prior value on XML read and are reset on binary read. Property
 * setters do not touch the modified flag, and Clone and CopyTo give copies that share no mutable
 * state because every field is a string, a DateTime or a bool.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.IO;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// サンプル情報ファイル設定情報オブジェクトクラス
    /// </summary>
    public class SampleInfoFileObject
    {
        /// <summary>
        /// Byte widths of the binary fields; the reader and writer use the same constant per field,
        /// so changing one shifts every later field and breaks reading of existing data.
        /// </summary>
        private const ushort DATAFILE_STRINGLENGTH = 256;      // データファイル名
        private const ushort METHODFILE_STRINGLENGTH = 256;    // メソッドファイル
        private const ushort TUNINGFILE_STRINGLENGTH = 256;    // チューニングファイル
        private const ushort REPORTFORMATFILE_STRINGLENGTH = 256;  // レポートフォーマットファイル
        private const ushort BATCHFILE_STRINGLENGTH = 256;     // バッチファイル
        private const ushort BACKFILE_STRINGLENGTH = 256;      // バックグラウンドファイル
        private const ushort ORIGINAL_METHODFILE_STRINGLENGTH = 256;  // オリジナルメソッドファイル
        private const ushort ORIGINAL_BATCHFILE_STRINGLENGTH = 256;   // オリジナルバッチファイル

        /// <summary>
        /// Empty rather than null by default, so getters return a string before any load.
        /// </summary>
        private string _datafile = "";            // データファイル
        private string _methodfile = "";          // メソッドファイル
        private string _tunefile = "";            // チューニングファイル
        private string _repfmtfile = "";          // レポートフォーマットファイル
        private string _batchfile = "";           // バッチファイル
        private string _backfile = "";            // バックグラウンドファイル
        private string _orgmethodfile = "";       // オリジナルメソッドファイル
        private string _orgbatchfile = "";        // オリジナルバッチファイル
        private string _orgrepfmtfile = "";       // オリジナルレポートフォーマットファイル
        private string _orgbackfile = "";         // オリジナルバックグラウンドファイル
        private string _orgdatafile = "";         // オリジナルデータファイル
        /// <summary>
        /// Set only through SetModifiedFlag and cleared through ClearModifiedFlag; no property
        /// setter and no load in this class changes it.
        /// </summary>
        private bool _modified;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, the same value the binary read assigns.
        /// </summary>
        private DateTime _tunedate = new DateTime();             // チューニング日付

        #region Property
        /// <summary>
        /// データファイル
        /// </summary>
        public string DataFile
        {
            get { return _datafile; }
            internal set { _datafile = value; }
        }

        /// <summary>
        /// メソッドファイル
        /// </summary>
        public string MethodFile
        {
            get { return _methodfile; }
            internal set { _methodfile = value; }
        }

        /// <summary>
        /// チューニングファイル
        /// </summary>
        public string TuneFile
        {
            get { return _tunefile; }
            internal set { _tunefile = value; }
        }

        /// <summary>
        /// レポートフォーマットファイル
        /// </summary>
        public string RepFmtFile
        {
            get { return _repfmtfile; }
            internal set { _repfmtfile = value; }
        }

        /// <summary>
        /// バッチファイル
        /// </summary>
        public string BatchFile
        {
            get { return _batchfile; }
            internal set { _batchfile = value; }
        }

        /// <summary>
        /// バックグラウンドファイル
        /// </summary>
        public string BackFile
        {
            get { return _backfile; }
            internal set { _backfile = value; }
        }

        /// <summary>
        /// オリジナルメソッドファイル
        /// </summary>
        public string OrgMethodFile
        {
            get { return _orgmethodfile; }
            internal set { _orgmethodfile = value; }
        }

        /// <summary>
        /// オリジナルバッチファイル
        /// </summary>
        public string OrgBatchFile
        {
            get { return _orgbatchfile; }
            internal set { _orgbatchfile = value; }
        }

        /// <summary>
        /// オリジナルレポートフォーマットファイル
        /// </summary>
        public string OrgRepFmtFile
        {
            get { return _orgrepfmtfile; }
            internal set { _orgrepfmtfile = value; }
        }

        /// <summary>
        /// オリジナルバックグラウンドファイル
        /// </summary>
        public string OrgBackFile
        {
            get { return _orgbackfile; }
            internal set { _orgbackfile = value; }
        }

        /// <summary>
        /// オリジナルデータファイル
        /// </summary>
        public string OrgDataFile
        {
            get { return _orgdatafile; }
            internal set { _orgdatafile = value; }
        }

        /// <summary>
        /// チューニング日付
        /// </summary>
        public DateTime TuneDate
        {
            get { return _tunedate; }
            internal set { _tunedate = value; }
        }

        internal bool IsModified {
            get { return _modified; }
        }
        #endregion    //Property

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SampleInfoFileObject()
        {
        }

        internal void SetModifiedFlag()
        {
            _modified = true;
        }

        internal void ClearModifiedFlag()
        {
            _modified = false;
        }

        /// <summary>
        /// クローンを返します。
        /// </summary>
        /// <returns>サンプル情報ファイルのクローンを返す</returns>
        internal SampleInfoFileObject Clone()
        {
            // MemberwiseClone copies every field including _modified; with only strings, a
            // DateTime and a bool, the clone shares nothing that can be changed in place.
            return (SampleInfoFileObject)this.MemberwiseClone();
        }

        /// <summary>
        /// Each path is looked up with a descendant-style "//name" expression and written straight
        /// into its field by ref. _orgdatafile and _tunedate are not read here and keep their
        /// current values.
        /// </summary>
        internal void XmlToSampleInfoFile(XElement xmlDoc, uint codepage)
        {
            // データファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//datafile", ref _datafile, codepage);

            // メソッドファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//methodfile", ref _methodfile, codepage);

            // チューニングファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//tunefile", ref _tunefile, codepage);

            // レポートフォーマットファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//repfmtfile", ref _repfmtfile, codepage);

            // バッチファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//batchfile", ref _batchfile, codepage);

            // バックグラウンドファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//backfile", ref _backfile, codepage);

            // オリジナルメソッドファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//orgmethodfile", ref _orgmethodfile, codepage);

            // オリジナルバッチファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//orgbatchfile", ref _orgbatchfile, codepage);

            // オリジナルレポートフォーマットファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//orgrepfmtfile", ref _orgrepfmtfile, codepage);

            // オリジナルバックグラウンドファイル
            ToolConverter.ExchangeXMLText(xmlDoc, "//orgbackfile", ref _orgbackfile, codepage);
        }

        /// <summary>
        /// Fills the given element, which SampleInfoFileMng passes either reparsed from an existing
        /// line or newly created, under the same ten names XmlToSampleInfoFile reads.
        /// </summary>
        internal string FilePropTagToXml(XElement rootElem)
        {
            // データファイル
            ToolConverter.ExchangeToXML(rootElem, "datafile", _datafile);

            // メソッドファイル
            ToolConverter.ExchangeToXML(rootElem, "methodfile", _methodfile);

            // チューニングファイル
            ToolConverter.ExchangeToXML(rootElem, "tunefile", _tunefile);

            // レポートフォーマットファイル
            ToolConverter.ExchangeToXML(rootElem, "repfmtfile", _repfmtfile);

            // バッチファイル
            ToolConverter.ExchangeToXML(rootElem, "batchfile", _batchfile);

            // バックグラウンドファイル
            ToolConverter.ExchangeToXML(rootElem, "backfile", _backfile);

            // オリジナルメソッドファイル
            ToolConverter.ExchangeToXML(rootElem, "orgmethodfile", _orgmethodfile);

            // オリジナルバッチファイル
            ToolConverter.ExchangeToXML(rootElem, "orgbatchfile", _orgbatchfile);

            // オリジナルレポートフォーマットファイル
            ToolConverter.ExchangeToXML(rootElem, "orgrepfmtfile", _orgrepfmtfile);

            // オリジナルバックグラウンドファイル
            ToolConverter.ExchangeToXML(rootElem, "orgbackfile", _orgbackfile);

            // Formatting is disabled so the result is one line, matching the line-per-record list
            // SampleInfoFileMng keeps; XDocument.ToString adds no declaration, so the text begins
            // with the root element.
            XDocument doc = new XDocument(rootElem);
            return doc.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Copies all twelve data fields into an existing target but not _modified, so the target's
        /// flag is left as it was.
        /// </summary>
        internal void CopyTo(SampleInfoFileObject trg)
        {
            trg._datafile = this._datafile;
            trg._methodfile = this._methodfile;
            trg._tunefile = this._tunefile;
            trg._repfmtfile = this._repfmtfile;
            trg._batchfile = this._batchfile;
            trg._backfile = this._backfile;
            trg._orgmethodfile = this._orgmethodfile;
            trg._orgbatchfile = this._orgbatchfile;
            trg._orgrepfmtfile = this._orgrepfmtfile;
            trg._orgbackfile = this._orgbackfile;
            trg._orgdatafile = this._orgdatafile;
            trg._tunedate = this._tunedate;
        }

        /// <summary>
        /// Reads eight 256-byte fields in the order SampleInfoFileToStreamInfo writes them, moving
        /// the reader 2048 bytes; for example _methodfile comes from bytes 256 to 511 of the block.
        /// Each field is decoded with the caller's codepage.
        /// </summary>
        internal void StreamInfoToSampleInfoFile(BinaryReader reader, byte[] readData, uint codepage)
        {
            _datafile = Tool.BytesToString(reader.ReadBytes(DATAFILE_STRINGLENGTH), codepage);
            _methodfile = Tool.BytesToString(reader.ReadBytes(METHODFILE_STRINGLENGTH), codepage);
            _tunefile = Tool.BytesToString(reader.ReadBytes(TUNINGFILE_STRINGLENGTH), codepage);
            _repfmtfile = Tool.BytesToString(reader.ReadBytes(REPORTFORMATFILE_STRINGLENGTH), codepage);
            _batchfile = Tool.BytesToString(reader.ReadBytes(BATCHFILE_STRINGLENGTH), codepage);
            _backfile = Tool.BytesToString(reader.ReadBytes(BACKFILE_STRINGLENGTH), codepage);
            _orgmethodfile = Tool.BytesToString(reader.ReadBytes(ORIGINAL_METHODFILE_STRINGLENGTH), codepage);
            _orgbatchfile = Tool.BytesToString(reader.ReadBytes(ORIGINAL_BATCHFILE_STRINGLENGTH), codepage);
            // These fields have no place in the binary block, so they are reset instead of keeping
            // values from an earlier load.
            _orgrepfmtfile = string.Empty;
            _orgbackfile = string.Empty;
            _orgdatafile = string.Empty;
            _tunedate = DateTime.MinValue;
        }

        /// <summary>
        /// Writes the eight fields in reader order; each StringToBytes result must be 256 bytes
        /// wide for the block to read back at the same offsets.
        /// </summary>
        internal void SampleInfoFileToStreamInfo(BinaryWriter writer)
        {
            writer.Write(Tool.StringToBytes(_datafile, DATAFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_methodfile, METHODFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_tunefile, TUNINGFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_repfmtfile, REPORTFORMATFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_batchfile, BATCHFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_backfile, BACKFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_orgmethodfile, ORIGINAL_METHODFILE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_orgbatchfile, ORIGINAL_BATCHFILE_STRINGLENGTH));
        }

    }
}
