/*
 * Keeps one file's property tag in memory and moves it between two stored forms: fields such as
 * type, version, creator and modifier names and times with their UTC offset strings, counters,
 * IDs, signature data, checksum, two GUIDs, conversion type and code page. The XML pair maps each
 * field to a named element, splitting every DateTime into low and high 32-bit halves and every
 * Guid into Data1, Data2, Data3 and eight numbered Data4 bytes. The binary pair reads and writes a
 * fixed-order record in which strings take set widths and reserved gaps pad the layout. That
 * record has no signature, checksum, GUID or conversion-type slots, so reading it resets those
 * fields. The user comment is written on its own as a zero-terminated string. A modified flag is
 * changed only through internal calls, and Clone and CopyTo give callers separate copies of the
 * tag.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    public class FilePropTagObject
    {
        #region Constant

        /// <summary>
        /// Fixed byte widths of the string fields and the reserved gaps in the binary record
        /// handled by StreamInfoToFilePropTag and FilePropTagToStreamInfo. Changing any of them
        /// shifts every later field, so both methods and any existing files must agree.
        /// </summary>
        private const UInt16 FILEVERSION_STRINGLENGTH = 16;
        private const UInt16 GENERATED_BY_STRINGLENGTH = 32;
        private const UInt16 MODIFIED_BY_STRINGLENGTH = 32;
        private const UInt16 RESERVED1_SIZE = 2;
        private const UInt16 RESERVED2_SIZE = 12;

        #region 変換種別

        /// <summary>
        /// Conversion type codes for the ConvertType property. The binary reader stores
        /// CONVERTTYPE_GCMSSOL, because its record carries no conversion type of its own.
        /// </summary>
        private const int CONVERTTYPE_NONE = 0;
        private const int CONVERTTYPE_ASCII = 1;
        private const int CONVERTTYPE_AIA = 2;
        private const int CONVERTTYPE_JCAMP = 3;
        private const int CONVERTTYPE_PAC478A = 10;
        private const int CONVERTTYPE_PAC356A = 20;
        private const int CONVERTTYPE_LC10 = 100;
        private const int CONVERTTYPE_GC10 = 200;
        private const int CONVERTTYPE_CLASS5000 = 300;
        private const int CONVERTTYPE_CLASS8000 = 400;
        private const int CONVERTTYPE_VP = 500;
        private const int CONVERTTYPE_VP_GPC = 600;
        private const int CONVERTTYPE_VP4 = 700;
        public const int CONVERTTYPE_LCSOL1_3 = 1000;
        private const int CONVERTTYPE_GCSOL = 2000;
        private const int CONVERTTYPE_GCMSSOL = 3000;
        private const int CONVERTTYPE_UNKNOWN = -1;
        #endregion

        /// <summary>
        /// フォーマットタイプマスク
        /// </summary>
        public const uint LSSFILETYPE_UNKNOWN = 0x00000000;
        /// <summary>
        /// 解析メソッドファイル
        /// </summary>
        public const uint LSSFILETYPE_METHOD = 0x01000000;
        /// <summary>
        /// 解析バッチファイル
        /// </summary>
        public const uint LSSFILETYPE_BATCH = 0x02000000;
        /// <summary>
        /// レポートファイル
        /// </summary>
        public const uint LSSFILETYPE_REPORT = 0x03000000;
        /// <summary>
        /// 計測データファイル
        /// </summary>
        public const uint LSSFILETYPE_DATA = 0x04000000;
        /// <summary>
        /// ライブラリファイル
        /// </summary>
        public const uint LSSFILETYPE_LIBRARY = 0x05000000;
        /// <summary>
        /// 質量校正ファイル
        /// </summary>
        public const uint LSSFILETYPE_TUNING = 0x06000000;
        /// <summary>
        /// 定量解析参照ファイル
        /// </summary>
        public const uint LSSFILETYPE_QUANTBROWSE = 0x07000000;
        /// <summary>
        /// システムチェックファイル
        /// </summary>
        public const uint LSSFILETYPE_SYSCHK = 0x08000000;
        /// <summary>
        /// 設定情報ファイル
        /// </summary>
        public const uint LSSFILETYPE_CONFIG = 0x09000000;
        /// <summary>
        /// テンプレート情報
        /// </summary>
        public const uint LSSFILETYPE_TEMPLATE = 0x0a000000;
        /// <summary>
        /// システム情報
        /// </summary>
        public const uint LSSFILETYPE_SYSTEM = 0x0b000000;
        /// <summary>
        /// マルチデータレポートファイル
        /// </summary>
        public const uint LSSFILETYPE_MULTIDATAREPORT = 0x0c000000;
        #endregion

        #region Property
        /// <summary>
        /// Backs IsModified. No property setter touches it; it changes only through SetModifiedFlag
        /// and ClearModifiedFlag, and Clone copies its current value.
        /// </summary>
        private bool _modified = false;

        /// <summary>
        /// ファイルタイプ
        /// </summary>
        public uint FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        private uint _fileType = 0;

        /// <summary>
        /// フォーマットのバージョン
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string _version = "";

        /// <summary>
        /// 作成者名
        /// </summary>
        public string GeneratedBy
        {
            get { return _generatedBy; }
            set { _generatedBy = value; }
        }
        private string _generatedBy = "";

        /// <summary>
        /// 生成日時
        /// </summary>
        public DateTime GeneratedDateTime
        {
            get { return _generatedDateTime; }
            set
            {
                _generatedDateTime = value;
                // Assigning through this property also recomputes the generation offset string,
                // keeping the two in step. Code that writes _generatedDateTime directly, as the
                // XML reader does, leaves the offset as it was read.
                this.LocGMTDiffGenDateTime = Tool.ToUtcOffset(this._generatedDateTime);
            }
        }
        private DateTime _generatedDateTime = new DateTime();

        /// <summary>
        /// 生成時のタイムゾーン
        /// </summary>
        public string LocGMTDiffGenDateTime
        {
            get { return _locGMTDiffGenDateTime; }
            set
            {
                _locGMTDiffGenDateTime = value;
            }
        }
        private string _locGMTDiffGenDateTime = "";

        /// <summary>
        /// 更新者名
        /// </summary>
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
        private string _modifiedBy = "";

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
            set
            {
                _modifiedDateTime = value;
                // Keeps the modification offset string in step with the new time, in the same way
                // as GeneratedDateTime. Direct writes to _modifiedDateTime bypass this.
                this.LocGMTDiffModDateTime = Tool.ToUtcOffset(this._modifiedDateTime);
            }
        }
        private DateTime _modifiedDateTime = new DateTime();

        /// <summary>
        /// 更新時のタイムゾーン
        /// </summary>
        public string LocGMTDiffModDateTime
        {
            get { return _locGMTDiffModDateTime; }
            set
            {
                _locGMTDiffModDateTime = value;
            }
        }
        private string _locGMTDiffModDateTime = "";

        /// <summary>
        /// 更新回数
        /// </summary>
        public uint ModifiedCount
        {
            get { return _modifiedCount; }
            set { _modifiedCount = value; }
        }
        private uint _modifiedCount = 0;

        /// <summary>
        /// 生成者ID
        /// </summary>
        public int GeneratedID
        {
            get { return _generatedID; }
            set { _generatedID = value; }
        }
        private int _generatedID = 0;

        /// <summary>
        /// 更新者ID
        /// </summary>
        public int ModifiedID
        {
            get { return _modifiedID; }
            set { _modifiedID = value; }
        }
        private int _modifiedID = 0;

        /// <summary>
        /// 署名者ID
        /// </summary>
        public int SignatureID
        {
            get { return _signatureID; }
            set { _signatureID = value; }
        }
        private int _signatureID = 0;

        /// <summary>
        /// 署名者
        /// </summary>
        public string SignatureName
        {
            get { return _signatureName; }
            set { _signatureName = value; }
        }
        private string _signatureName = "";

        /// <summary>
        /// 署名状態
        /// </summary>
        public string SignatureStatus
        {
            get { return _signatureStatus; }
            set { _signatureStatus = value; }
        }
        private string _signatureStatus = "";

        /// <summary>
        /// 署名日時
        /// </summary>
        public DateTime SignatureDateTime
        {
            get { return _signatureDateTime; }
            set { _signatureDateTime = value; }
        }
        private DateTime _signatureDateTime = new DateTime();

        /// <summary>
        /// チェックサム
        /// </summary>
        public uint CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }
        private uint _checkSum = 0;

        /// <summary>
        /// 生成時ファイルID
        /// </summary>
        public Guid CreateFileID
        {
            get { return _createFileID; }
            set { _createFileID = value; }
        }
        /// <summary>
        /// Stays Guid.Empty until XML is read or a caller assigns it. The binary reader sets it
        /// back to Guid.Empty.
        /// </summary>
        private Guid _createFileID;

        /// <summary>
        /// 更新時ファイルID
        /// </summary>
        public Guid UpdateFileID
        {
            get { return _updateFileID; }
            set { _updateFileID = value; }
        }
        private Guid _updateFileID;

        /// <summary>
        /// 変換種別
        /// </summary>
        public uint ConvertType
        {
            get { return _convertType; }
            set { _convertType = value; }
        }
        private uint _convertType = 0;

        /// <summary>
        /// ダミーConfigフラグ
        /// </summary>
        public uint DummyConfig
        {
            get { return _dummyConfig; }
            set { _dummyConfig = value; }
        }
        private uint _dummyConfig = 0;

        /// <summary>
        /// コードページ
        /// </summary>
        public uint CodePage
        {
            get { return _codePage; }
            set { _codePage = value; }
        }
        /// <summary>
        /// Read first by XmlToFilePropTag so that the creator, modifier and signer names can be
        /// decoded with it. In the binary record it is stored as four bytes.
        /// </summary>
        private uint _codePage = 0;

        /// <summary>
        /// コメント
        /// </summary>
        public string UserComment
        {
            // Not part of the XML or the fixed binary record; FileCommentToStreamInfo writes it
            // separately, and CopyTo does not copy it.
            get;
            set;
        }

        /// <summary>
        /// 運用メソッドフラグ
        /// </summary>
        public Int16 ProcMode
        {
            get { return _procMode; }
            // Only code in this assembly can change it; the binary reader fills it from the
            // record.
            internal set { _procMode = value; }
        }
        private Int16 _procMode = 0;

        /// <summary>
        /// 更新済みフラグ
        /// </summary>
        internal bool IsModified
        {
            get { return this._modified; }
        }

        #endregion

        #region Public

        /// <summary>
        /// Starting the comment as empty gives FileCommentToStreamInfo a string to terminate even
        /// if it is never set.
        /// </summary>
        public FilePropTagObject()
        {
            this.UserComment = "";
        }

        internal void SetModifiedFlag()
        {
            this._modified = true;
        }

        internal void ClearModifiedFlag()
        {
            this._modified = false;
        }

        /// <summary>
        /// MemberwiseClone copies every field, including the modified flag and UserComment. The
        /// fields are strings, DateTimes, Guids and numbers, so the clone shares no mutable state
        /// with the source.
        /// </summary>
        internal FilePropTagObject Clone()
        {
            return (FilePropTagObject)(this.MemberwiseClone());
        }

        /// <summary>
        /// Fills the fields from the child elements of xmlDoc. ModifiedID, ProcMode and UserComment
        /// are not read from elements of their own.
        /// </summary>
        internal void XmlToFilePropTag(XElement xmlDoc)
        {
            // The low and high halves are shared by all three timestamps, so each pair is read
            // immediately before it is converted. The code page is read ahead of everything else
            // because the name fields are decoded with it. Version, offset and status strings pass
            // 0 instead of the file's code page.
            int lowDateTime = 0, highDateTime = 0;

            // コードページ
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwCodePage", ref this._codePage);
            // ファイルタイプ
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwFileType", ref this._fileType);
            // フォーマットのバージョン
            ToolConverter.ExchangeXMLText(xmlDoc, "//szVersion", ref this._version, 0);
            // 作成者名
            ToolConverter.ExchangeXMLText(xmlDoc, "//szGeneratedBy", ref this._generatedBy, this._codePage);
            // 生成日時
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwLowGeneratedDateTime", ref lowDateTime);
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwHighGeneratedDateTime", ref highDateTime);
            // Combines the two 32-bit halves into a DateTime. The offset string read next is
            // stored as is; it is not recomputed from this value.
            this._generatedDateTime = Tool.FileTimeToDateTime(lowDateTime, highDateTime);
            // 生成時のタイムゾーン
            ToolConverter.ExchangeXMLText(xmlDoc, "//szLocGMTDiffGenDateTime", ref _locGMTDiffGenDateTime, 0);
            // 更新者名
            ToolConverter.ExchangeXMLText(xmlDoc, "//szModifiedBy", ref this._modifiedBy, this._codePage);
            // 更新日時
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwLowModifiedDateTime", ref lowDateTime);
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwHighModifiedDateTime", ref highDateTime);
            this._modifiedDateTime = Tool.FileTimeToDateTime(lowDateTime, highDateTime);
            // 更新時のタイムゾーン
            ToolConverter.ExchangeXMLText(xmlDoc, "//szLocGMTDiffModDateTime", ref _locGMTDiffModDateTime, 0);
            // 更新回数
            ToolConverter.ExchangeXMLText(xmlDoc, "//nModifiedCount", ref this._modifiedCount);
            // 生成者ID
            ToolConverter.ExchangeXMLText(xmlDoc, "//lGeneratedID", ref this._generatedID);
            // 署名者ID
            ToolConverter.ExchangeXMLText(xmlDoc, "//lSignatureID", ref this._signatureID);
            // The XML has no element for the modified ID, so it takes the signature ID. Any
            // earlier ModifiedID is overwritten.
            this._modifiedID = this._signatureID;
            // 署名者
            ToolConverter.ExchangeXMLText(xmlDoc, "//szSignatureName", ref _signatureName, this._codePage);
            // 署名状態
            ToolConverter.ExchangeXMLText(xmlDoc, "//szSignatureStatus", ref _signatureStatus, 0);
            // 署名日時
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwLowSignatureDateTime", ref lowDateTime);
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwHighSignatureDateTime", ref highDateTime);
            this._signatureDateTime = Tool.FileTimeToDateTime(lowDateTime, highDateTime);
            // チェックサム
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwCheckSum", ref this._checkSum);
            // 生成時ファイルID
            long data1 = 0;
            // Data1 is held as a long because the writer emits it that way. The cast at
            // construction keeps its low 32 bits, so a value such as -1 written from a GUID
            // starting ffffffff comes back unchanged.
            int data2 = 0;
            int data3 = 0;
            // One eight-byte buffer serves both GUIDs. Each Guid constructed from it stores its
            // own values, so refilling the buffer for the update ID leaves the creation ID as it
            // is.
            byte[] data4 = new byte[8];
            ToolConverter.ExchangeXMLText(xmlDoc, "//CreateFileID.Data1", ref data1);
            ToolConverter.ExchangeXMLText(xmlDoc, "//CreateFileID.Data2", ref data2);
            ToolConverter.ExchangeXMLText(xmlDoc, "//CreateFileID.Data3", ref data3);
            foreach (int i in new RangeAtoB(1, 8))
            {
                // Element suffixes count from 1 and the array from 0, so CreateFileID.Data41 fills
                // data4[0] and CreateFileID.Data48 fills data4[7].
                ToolConverter.ExchangeXMLText(xmlDoc, "//CreateFileID.Data4" + i, ref data4[i - 1]);
            }
            // Data2 and Data3 arrive as unsigned 16-bit numbers from the writer. Casting to short
            // keeps the bits, so 65535 becomes -1 and the Guid ends up holding the same two bytes
            // as before.
            this._createFileID = new Guid((int)data1, (short)data2, (short)data3, data4);
            // 更新時ファイルID
            ToolConverter.ExchangeXMLText(xmlDoc, "//UpdateFileID.Data1", ref data1);
            ToolConverter.ExchangeXMLText(xmlDoc, "//UpdateFileID.Data2", ref data2);
            ToolConverter.ExchangeXMLText(xmlDoc, "//UpdateFileID.Data3", ref data3);
            foreach (int i in new RangeAtoB(1, 8))
            {
                ToolConverter.ExchangeXMLText(xmlDoc, "//UpdateFileID.Data4" + i, ref data4[i - 1]);
            }
            // Uses the same casts and byte order as the creation ID above.
            this._updateFileID = new Guid((int)data1, (short)data2, (short)data3, data4);
            // 変換種別
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwConvertType", ref this._convertType);
            // ダミーConfigフラグ
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwDummyConfig", ref this._dummyConfig);
        }

        /// <summary>
        /// Appends one element per field to rootElem and returns the whole document as a single
        /// unindented string. ModifiedID is not written, because the reader rebuilds it from
        /// lSignatureID.
        /// </summary>
        internal string FilePropTagToXml(XElement rootElem)
        {
            // These are filled by Tool.DateTimeToFileTime just before each pair is written, so one
            // pair of variables is enough for all three timestamps.
            int lowDateTime = 0, highDateTime = 0;

            // ファイルタイプ
            ToolConverter.ExchangeToXML(rootElem, "dwFileType", this._fileType);
            // フォーマットのバージョン
            ToolConverter.ExchangeToXML(rootElem, "szVersion", this._version);
            // 作成者名
            ToolConverter.ExchangeToXML(rootElem, "szGeneratedBy", this._generatedBy);
            // 生成日時
            Tool.DateTimeToFileTime(ref lowDateTime, ref highDateTime, this._generatedDateTime);
            ToolConverter.ExchangeToXML(rootElem, "dwLowGeneratedDateTime", lowDateTime);
            ToolConverter.ExchangeToXML(rootElem, "dwHighGeneratedDateTime", highDateTime);
            // 生成時のタイムゾーン
            ToolConverter.ExchangeToXML(rootElem, "szLocGMTDiffGenDateTime", _locGMTDiffGenDateTime);
            // 更新者名
            ToolConverter.ExchangeToXML(rootElem, "szModifiedBy", this._modifiedBy);
            // 更新日時
            Tool.DateTimeToFileTime(ref lowDateTime, ref highDateTime, this._modifiedDateTime);
            ToolConverter.ExchangeToXML(rootElem, "dwLowModifiedDateTime", lowDateTime);
            ToolConverter.ExchangeToXML(rootElem, "dwHighModifiedDateTime", highDateTime);
            // 更新時のタイムゾーン
            ToolConverter.ExchangeToXML(rootElem, "szLocGMTDiffModDateTime", _locGMTDiffModDateTime);
            // 更新回数
            ToolConverter.ExchangeToXML(rootElem, "nModifiedCount", this._modifiedCount);
            // 生成者ID
            ToolConverter.ExchangeToXML(rootElem, "lGeneratedID", this._generatedID);
            // 署名者ID
            ToolConverter.ExchangeToXML(rootElem, "lSignatureID", this._signatureID);
            // 署名者
            ToolConverter.ExchangeToXML(rootElem, "szSignatureName", this._signatureName);
            // 署名状態
            ToolConverter.ExchangeToXML(rootElem, "szSignatureStatus", this._signatureStatus);
            // 署名日時
            Tool.DateTimeToFileTime(ref lowDateTime, ref highDateTime, this._signatureDateTime);
            ToolConverter.ExchangeToXML(rootElem, "dwLowSignatureDateTime", lowDateTime);
            ToolConverter.ExchangeToXML(rootElem, "dwHighSignatureDateTime", highDateTime);
            // チェックサム
            ToolConverter.ExchangeToXML(rootElem, "dwCheckSum", this._checkSum);
            // 生成時ファイルID
            byte[] idArray = this._createFileID.ToByteArray();
            // Guid.ToByteArray places Data1 in bytes 0 to 3, Data2 in 4 to 5, Data3 in 6 to 7 and
            // Data4 in 8 to 15. Data1 is taken as a signed 32-bit value, so it can be negative,
            // which matches the reader's cast back to int.
            long data1 = BitConverter.ToInt32(idArray, 0);
            ToolConverter.ExchangeToXML(rootElem, "CreateFileID.Data1", data1);
            // Read as unsigned, so Data2 and Data3 are written as 0 to 65535; the reader's short
            // cast restores the same bits.
            uint data2 = BitConverter.ToUInt16(idArray, 4);
            ToolConverter.ExchangeToXML(rootElem, "CreateFileID.Data2", data2);
            uint data3 = BitConverter.ToUInt16(idArray, 6);
            ToolConverter.ExchangeToXML(rootElem, "CreateFileID.Data3", data3);
            foreach (int i in new RangeAtoB(1, 8))
            {
                // Shifts the 1-based suffix past the first eight bytes, so i = 1 writes idArray[8]
                // and i = 8 writes idArray[15].
                ToolConverter.ExchangeToXML(rootElem, "CreateFileID.Data4" + i, idArray[i + 8 - 1]);
            }
            // 更新時ファイルID
            idArray = this._updateFileID.ToByteArray();
            data1 = BitConverter.ToInt32(idArray, 0);
            ToolConverter.ExchangeToXML(rootElem, "UpdateFileID.Data1", data1);
            data2 = BitConverter.ToUInt16(idArray, 4);
            ToolConverter.ExchangeToXML(rootElem, "UpdateFileID.Data2", data2);
            data3 = BitConverter.ToUInt16(idArray, 6);
            ToolConverter.ExchangeToXML(rootElem, "UpdateFileID.Data3", data3);
            foreach (int i in new RangeAtoB(1, 8))
            {
                ToolConverter.ExchangeToXML(rootElem, "UpdateFileID.Data4" + i, idArray[i + 8 - 1]);
            }
            // 変換種別
            ToolConverter.ExchangeToXML(rootElem, "dwConvertType", this._convertType);
            // ダミーConfigフラグ
            ToolConverter.ExchangeToXML(rootElem, "dwDummyConfig", this._dummyConfig);
            // コードページ
            ToolConverter.ExchangeToXML(rootElem, "dwCodePage", this._codePage);

            // Wrapping the filled element in a document lets it be serialised without added
            // whitespace or line breaks.
            var doc = new XDocument(rootElem);
            return doc.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Reads the fixed binary record from reader's current position, in the exact order shown.
        /// With the widths above it consumes 132 bytes: 4 + 16 + 32 + 8 + 32 + 8 + 4 + 4 + 4 + 2 +
        /// 2 + 4 + 12.
        /// </summary>
        internal void StreamInfoToFilePropTag(BinaryReader reader, byte[] readData)
        {
            // 読む順番を変更してはならないので、注意すること！ <<

            // File-type
            this._fileType = reader.ReadUInt32();

            // Format-version
            this._version = Tool.BytesToString(reader.ReadBytes(FILEVERSION_STRINGLENGTH));
            // A-DataType-created-by
            this._generatedBy = Tool.BytesToString(reader.ReadBytes(GENERATED_BY_STRINGLENGTH));
            // A-DataType-created-when
            uint uiLow, uiHigh;
            uiLow = reader.ReadUInt32();
            uiHigh = reader.ReadUInt32();
            // Each half is read as unsigned and cast to int, which keeps the bits. Assigning
            // through the property instead of the field also recomputes LocGMTDiffGenDateTime,
            // since the record stores no offset string.
            this.GeneratedDateTime = Tool.FileTimeToDateTime((int)uiLow, (int)uiHigh);

            // A-DataType-updated-by
            this._modifiedBy = Tool.BytesToString(reader.ReadBytes(MODIFIED_BY_STRINGLENGTH));
            // A-DataType-updated-when
            uiLow = reader.ReadUInt32();
            uiHigh = reader.ReadUInt32();
            // Going through the property here also refreshes LocGMTDiffModDateTime from the
            // converted time.
            this.ModifiedDateTime = Tool.FileTimeToDateTime((int)uiLow, (int)uiHigh);
            // A-DataType-updatecount
            this._modifiedCount = reader.ReadUInt32();
            // A-DataType-created-ID
            this._generatedID = reader.ReadInt32();
            // A-DataType-updated-ID
            this._modifiedID = reader.ReadInt32();

            // The record has no slots for signature, checksum, GUIDs, conversion type or dummy
            // config, so these are reset and no values from an earlier read remain. The signature
            // name and status become null here, unlike the empty strings set by the field
            // initialisers.
            this._signatureID = 0;
            this._signatureName = null;
            this._signatureStatus = null;
            this._signatureDateTime = new DateTime();
            this._checkSum = 0;
            this._createFileID = Guid.Empty;
            this._updateFileID = Guid.Empty;
            // Stores the fixed code 3000 from the constants above, since the record does not say
            // how the data was converted.
            this._convertType = FilePropTagObject.CONVERTTYPE_GCMSSOL;
            this._dummyConfig = 0;

            // usEMProcMode
            this._procMode = reader.ReadInt16();
            // 予約フィールド1
            reader.ReadBytes(RESERVED1_SIZE);
            // usCodePageToEncode
            this._codePage = (uint)reader.ReadInt32();
            // 予約フィールド2
            reader.ReadBytes(RESERVED2_SIZE);
        }

        /// <summary>
        /// ストリーム情報形式に変換
        /// </summary>
        /// <param name="writer"></param>
        internal void FilePropTagToStreamInfo(BinaryWriter writer)
        {
            // 読む順番を変更してはならないので、注意すること！ <<
            #region ### 出力領域 ###

            // File-type
            writer.Write(this._fileType);

            // Format-version
            writer.Write(Tool.StringToBytes(this._version, FILEVERSION_STRINGLENGTH));
            // A-DataType-created-by
            writer.Write(Tool.StringToBytes(this._generatedBy, GENERATED_BY_STRINGLENGTH));
            // A-DataType-created-when
            int lowDateTime = 0, highDateTime = 0;
            // The converted halves are cast to uint before writing. Each still takes four bytes
            // with the same bits, which matches the reader's ReadUInt32 followed by a cast to int.
            Tool.DateTimeToFileTime(ref lowDateTime, ref highDateTime, this._generatedDateTime);

            // Low half first, then high, in the order the reader expects.
            writer.Write((uint)lowDateTime);
            writer.Write((uint)highDateTime);

            // A-DataType-updated-by
            writer.Write(Tool.StringToBytes(this._modifiedBy, MODIFIED_BY_STRINGLENGTH));
            // A-DataType-updated-when
            Tool.DateTimeToFileTime(ref lowDateTime, ref highDateTime, this._modifiedDateTime);

            // Same low-then-high order for the modification time.
            writer.Write((uint)lowDateTime);
            writer.Write((uint)highDateTime);
            // A-DataType-updatecount
            writer.Write(this._modifiedCount);
            // A-DataType-created-ID
            writer.Write(this._generatedID);
            // A-DataType-updated-ID
            writer.Write(this._modifiedID);

            // usEMProcMode
            writer.Write(this._procMode);
            // 予約フィールド1
            writer.Write(new byte[RESERVED1_SIZE]);
            // usCodePageToEncode
            writer.Write(this._codePage);
            // 予約フィールド2
            writer.Write(new byte[RESERVED2_SIZE]);
            #endregion
        }

        /// <summary>
        /// Writes UserComment as a variable-length byte run followed by a zero terminator, outside
        /// the fixed-size record. An empty comment writes only the terminator, and a null comment
        /// does too, because concatenating null with "\0" gives "\0".
        /// </summary>
        internal void FileCommentToStreamInfo(BinaryWriter writer)
        {
            string stringBuf = null;
            stringBuf = this.UserComment;
            // 文字列を最終'\0'で終端する。
            stringBuf = stringBuf + "\0";
            // Called without a length, unlike the fixed-width fields, so the output length follows
            // the comment.
            writer.Write(Tool.StringToBytes(stringBuf));
        }

        /// <summary>
        /// ファイルプロパティタグの情報を他のオブジェクトへコピーする。
        /// </summary>
        /// <param name="targetObject"></param>
        internal void CopyTo(FilePropTagObject targetObject)
        {
            // Copies each tag field by value into targetObject. The target's ProcMode, UserComment
            // and modified flag stay as they were.
            targetObject._fileType = this._fileType;
            targetObject._version = this._version;
            targetObject._generatedBy = this._generatedBy;
            // A DateTime rebuilt from Ticks alone has Kind Unspecified, so the copied time keeps
            // its clock value but not its Kind.
            targetObject._generatedDateTime = new DateTime(this._generatedDateTime.Ticks);
            targetObject._locGMTDiffGenDateTime = this._locGMTDiffGenDateTime;
            targetObject._modifiedBy = this._modifiedBy;
            targetObject._modifiedDateTime = new DateTime(this._modifiedDateTime.Ticks);
            targetObject._locGMTDiffModDateTime = this._locGMTDiffModDateTime;
            targetObject._modifiedCount = this._modifiedCount;
            targetObject._generatedID = this._generatedID;
            targetObject._modifiedID = this._modifiedID;
            targetObject._signatureID = this._signatureID;
            // Strings are immutable, so sharing the reference leaves source and target
            // independent.
            targetObject._signatureName = this._signatureName;
            targetObject._signatureStatus = this._signatureStatus;
            targetObject._signatureDateTime = new DateTime(this._signatureDateTime.Ticks);
            targetObject._checkSum = this._checkSum;
            // Guid is a value type, so the target receives its own copy.
            targetObject._createFileID = this._createFileID;
            targetObject._updateFileID = this._updateFileID;
            targetObject._convertType = this._convertType;
            targetObject._dummyConfig = this._dummyConfig;
            // The target's code page is replaced as well, which changes how it would decode name
            // fields if it later reads XML.
            targetObject._codePage = this._codePage;
        }
        #endregion
    }
}
