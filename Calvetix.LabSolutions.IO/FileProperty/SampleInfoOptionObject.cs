/*
 * Holds ten option titles and ten option values for a sample and converts them to and from an XML
 * element named SampleInfoOption and a 608-byte binary block. XML carries all twenty fields, while
 * the binary block carries only the first five titles and five values, followed by 128 reserved
 * bytes. The public setters do not set the modified flag; SetModifiedFlag and ClearModifiedFlag
 * manage it apart from data changes. Clone copies everything including the flag, while CopyTo
 * copies only the twenty strings.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.IO;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// サンプルオプションクラス
    /// </summary>
    public class SampleInfoOptionObject
    {
        /// <summary>
        /// Byte widths in the binary block: five titles of 32 bytes, five values of 64 bytes and a
        /// reserved tail, giving 160 + 320 + 128 = 608 bytes per record.
        /// </summary>
        private const ushort OPTIONTITLE_STRINGLENGTH = 32;	// オプションタイトルの長さ
        private const ushort OPTION_STRINGLENGTH = 64;		// オプションの長さ
        private const ushort RESERVED_SIZE = 128;	// 予約領域サイズ

        /// <summary>
        /// Public setters, unlike the internal ones of SampleInfoFileObject, let callers edit
        /// titles directly; no setter here sets _modified.
        /// </summary>
        public string OptionTitle1 { 
            get { return this._optionTitle1; }
            set { this._optionTitle1 = value; }
        }
        public string OptionTitle2 { 
            get { return this._optionTitle2; }
            set { this._optionTitle2 = value; }
        }
        public string OptionTitle3 { 
            get { return this._optionTitle3; }
            set { this._optionTitle3 = value; }
        }
        public string OptionTitle4 { 
            get { return this._optionTitle4; }
            set { this._optionTitle4 = value; }
        }
        public string OptionTitle5 { 
            get { return this._optionTitle5; }
            set { this._optionTitle5 = value; }
        }
        public string OptionTitle6 { 
            get { return this._optionTitle6; }
            set { this._optionTitle6 = value; }
        }
        public string OptionTitle7 { 
            get { return this._optionTitle7; }
            set { this._optionTitle7 = value; }
        }
        public string OptionTitle8 { 
            get { return this._optionTitle8; }
            set { this._optionTitle8 = value; }
        }
        public string OptionTitle9 { 
            get { return this._optionTitle9; }
            set { this._optionTitle9 = value; }
        }
        public string OptionTitle10 { 
            get { return this._optionTitle10; }
            set { this._optionTitle10 = value; }
        }

        /// <summary>
        /// Values 6 to 10 exist only in the XML form; a binary load clears them.
        /// </summary>
        public string Option1 {
            get { return _option1; }
            set { _option1 = value; }
        }
        public string Option2 {
            get { return _option2; }
            set { _option2 = value; }
        }
        public string Option3 {
            get { return _option3; }
            set { _option3 = value; }
        }
        public string Option4 {
            get { return _option4; }
            set { _option4 = value; }
        }
        public string Option5 {
            get { return _option5; }
            set { _option5 = value; }
        }
        public string Option6 {
            get { return _option6; }
            set { _option6 = value; }
        }
        public string Option7 {
            get { return _option7; }
            set { _option7 = value; }
        }
        public string Option8 {
            get { return _option8; }
            set { _option8 = value; }
        }
        public string Option9 {
            get { return _option9; }
            set { _option9 = value; }
        }
        public string Option10 {
            get { return _option10; }
            set { _option10 = value; }
        }

        /// <summary>
        /// Backing fields start empty, so getters return a string before any load.
        /// </summary>
        private string _optionTitle1 = "";
        private string _optionTitle2 = "";
        private string _optionTitle3 = "";
        private string _optionTitle4 = "";
        private string _optionTitle5 = "";
        private string _optionTitle6 = "";
        private string _optionTitle7 = "";
        private string _optionTitle8 = "";
        private string _optionTitle9 = "";
        private string _optionTitle10 = "";

        private string _option1 = "";
        private string _option2 = "";
        private string _option3 = "";
        private string _option4 = "";
        private string _option5 = "";
        private string _option6 = "";
        private string _option7 = "";
        private string _option8 = "";
        private string _option9 = "";
        private string _option10 = "";

        /// <summary>
        /// Kept apart from the data; loading, copying into a target and property changes all leave
        /// it alone.
        /// </summary>
        private bool _modified;

        internal bool IsModified {
            get { return _modified; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SampleInfoOptionObject()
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
        /// <returns>サンプルオプションのクローンを返す</returns>
        internal SampleInfoOptionObject Clone()
        {
            // A shallow copy suffices because all fields are strings or a bool; the clone also
            // inherits the current _modified value.
            return (SampleInfoOptionObject)this.MemberwiseClone();
        }

        /// <summary>
        /// Titles are decoded with the caller's codepage while the option values use the overload
        /// without one. Each "//name" expression looks for the element at any depth, and the result
        /// is written into its field by ref.
        /// </summary>
        internal void XmlToSampleInfoOption(XElement xmlDoc, uint codepage)
        {
            // オプション名称1
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle1", ref _optionTitle1, codepage);

            // オプション名称2
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle2", ref _optionTitle2, codepage);

            // オプション名称3
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle3", ref _optionTitle3, codepage);

            // オプション名称4
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle4", ref _optionTitle4, codepage);

            // オプション名称5
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle5", ref _optionTitle5, codepage);

            // オプション名称6
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle6", ref _optionTitle6, codepage);

            // オプション名称7
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle7", ref _optionTitle7, codepage);

            // オプション名称8
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle8", ref _optionTitle8, codepage);

            // オプション名称9
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle9", ref _optionTitle9, codepage);

            // オプション名称10
            ToolConverter.ExchangeXMLText(xmlDoc, "//OptionTitle10", ref _optionTitle10, codepage);

            // 試料オプション1
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option1", ref _option1);

            // 試料オプション2
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option2", ref _option2);

            // 試料オプション3
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option3", ref _option3);

            // 試料オプション4
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option4", ref _option4);

            // 試料オプション5
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option5", ref _option5);

            // 試料オプション6
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option6", ref _option6);

            // 試料オプション7
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option7", ref _option7);

            // 試料オプション8
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option8", ref _option8);

            // 試料オプション9
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option9", ref _option9);

            // 試料オプション10
            ToolConverter.ExchangeXMLText(xmlDoc, "//Option10", ref _option10);
        }

        internal string SampleInfoOptionToXml()
        {
            // Always starts from a new element, so nothing from an earlier XML line is carried
            // over; the twenty fields are passed in title-then-value order.
            XElement rootElem = new XElement("SampleInfoOption");

            // オプション名称1
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle1", _optionTitle1);

            // オプション名称2
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle2", _optionTitle2);

            // オプション名称3
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle3", _optionTitle3);

            // オプション名称4
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle4", _optionTitle4);

            // オプション名称5
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle5", _optionTitle5);

            // オプション名称6
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle6", _optionTitle6);

            // オプション名称7
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle7", _optionTitle7);

            // オプション名称8
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle8", _optionTitle8);

            // オプション名称9
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle9", _optionTitle9);

            // オプション名称10
            ToolConverter.ExchangeToXML(rootElem, "OptionTitle10", _optionTitle10);

            // 試料オプション1
            ToolConverter.ExchangeToXML(rootElem, "Option1", _option1);

            // 試料オプション2
            ToolConverter.ExchangeToXML(rootElem, "Option2", _option2);

            // 試料オプション3
            ToolConverter.ExchangeToXML(rootElem, "Option3", _option3);

            // 試料オプション4
            ToolConverter.ExchangeToXML(rootElem, "Option4", _option4);

            // 試料オプション5
            ToolConverter.ExchangeToXML(rootElem, "Option5", _option5);

            // 試料オプション6
            ToolConverter.ExchangeToXML(rootElem, "Option6", _option6);

            // 試料オプション7
            ToolConverter.ExchangeToXML(rootElem, "Option7", _option7);

            // 試料オプション8
            ToolConverter.ExchangeToXML(rootElem, "Option8", _option8);

            // 試料オプション9
            ToolConverter.ExchangeToXML(rootElem, "Option9", _option9);

            // 試料オプション10
            ToolConverter.ExchangeToXML(rootElem, "Option10", _option10);

            // Formatting is disabled so the element is written as a single line of text.
            XDocument doc = new XDocument(rootElem);
            return doc.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Reads in the order SampleInfoOptionToStreamInfo writes: titles 1 to 5 at bytes 0 to 159,
        /// values 1 to 5 at 160 to 479, then bytes 480 to 607 are read and discarded so the reader
        /// ends just past the block. Every field uses the single-argument BytesToString.
        /// </summary>
        internal void StreamInfoToSampleInfoOption(BinaryReader reader, byte[] readData)
        {
            _optionTitle1 = Tool.BytesToString(reader.ReadBytes(OPTIONTITLE_STRINGLENGTH));
            _optionTitle2 = Tool.BytesToString(reader.ReadBytes(OPTIONTITLE_STRINGLENGTH));
            _optionTitle3 = Tool.BytesToString(reader.ReadBytes(OPTIONTITLE_STRINGLENGTH));
            _optionTitle4 = Tool.BytesToString(reader.ReadBytes(OPTIONTITLE_STRINGLENGTH));
            _optionTitle5 = Tool.BytesToString(reader.ReadBytes(OPTIONTITLE_STRINGLENGTH));
            // Slots 6 to 10 have no place in the binary block, so they are cleared rather than
            // keeping earlier values.
            _optionTitle6 = string.Empty; // 未対象
            _optionTitle7 = string.Empty; // 未対象
            _optionTitle8 = string.Empty; // 未対象
            _optionTitle9 = string.Empty; // 未対象
            _optionTitle10 = string.Empty; // 未対象
            _option1 = Tool.BytesToString(reader.ReadBytes(OPTION_STRINGLENGTH));
            _option2 = Tool.BytesToString(reader.ReadBytes(OPTION_STRINGLENGTH));
            _option3 = Tool.BytesToString(reader.ReadBytes(OPTION_STRINGLENGTH));
            _option4 = Tool.BytesToString(reader.ReadBytes(OPTION_STRINGLENGTH));
            _option5 = Tool.BytesToString(reader.ReadBytes(OPTION_STRINGLENGTH));
            _option6 = string.Empty; // 未対象
            _option7 = string.Empty; // 未対象
            _option8 = string.Empty; // 未対象
            _option9 = string.Empty; // 未対象
            _option10 = string.Empty; // 未対象
            // The result is ignored; the call only moves the reader past the reserved area so the
            // next record starts at the right offset.
            reader.ReadBytes(RESERVED_SIZE);
        }

        /// <summary>
        /// Mirrors the reader's layout; each StringToBytes result must match its 32- or 64-byte
        /// width for offsets to line up on reading. Slots 6 to 10 are not written.
        /// </summary>
        internal void SampleInfoOptionToStreamInfo(BinaryWriter writer)
        {
            writer.Write(Tool.StringToBytes(_optionTitle1, OPTIONTITLE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_optionTitle2, OPTIONTITLE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_optionTitle3, OPTIONTITLE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_optionTitle4, OPTIONTITLE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_optionTitle5, OPTIONTITLE_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_option1, OPTION_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_option2, OPTION_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_option3, OPTION_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_option4, OPTION_STRINGLENGTH));
            writer.Write(Tool.StringToBytes(_option5, OPTION_STRINGLENGTH));
            // A new byte array is all zeros, so the reserved area is always written as 128 zero
            // bytes.
            writer.Write(new byte[RESERVED_SIZE]);
        }

        /// <summary>
        /// Copies all twenty strings into an existing target; the target's _modified is not
        /// changed.
        /// </summary>
        internal void CopyTo(SampleInfoOptionObject targetObject)
        {
            targetObject._optionTitle1 = this._optionTitle1;
            targetObject._optionTitle2 = this._optionTitle2;
            targetObject._optionTitle3 = this._optionTitle3;
            targetObject._optionTitle4 = this._optionTitle4;
            targetObject._optionTitle5 = this._optionTitle5;
            targetObject._optionTitle6 = this._optionTitle6;
            targetObject._optionTitle7 = this._optionTitle7;
            targetObject._optionTitle8 = this._optionTitle8;
            targetObject._optionTitle9 = this._optionTitle9;
            targetObject._optionTitle10 = this._optionTitle10;
            targetObject._option1 = this._option1;
            targetObject._option2 = this._option2;
            targetObject._option3 = this._option3;
            targetObject._option4 = this._option4;
            targetObject._option5 = this._option5;
            targetObject._option6 = this._option6;
            targetObject._option7 = this._option7;
            targetObject._option8 = this._option8;
            targetObject._option9 = this._option9;
            targetObject._option10 = this._option10;
        }
    }
}
