/*
 * Holds one method-file property record: acquisition mode, MS level, LIMS date and three update
 * GUIDs. A modified flag is set only through SetModifiedFlag. It converts to and from two formats.
 * The XML fragment carries every field, while the binary record carries only the acquisition mode
 * and reserved bytes. Reading binary therefore resets the other fields to defaults.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// 対象ファイルのメソッドファイルのファイルプロパティ情報を保持する階層クラス
    /// </summary>
    class MethodFilePropTagObject
    {
        #region 定義

        #region 予約領域
        /// <summary>
        /// A binary record is the 2-byte mode followed by these 14 reserved bytes, 16 bytes in all.
        /// </summary>
        private const ushort RESERVED_SIZE = 14;
        #endregion
        #endregion
        #region メンバ変数
        /// <summary>
        /// The property setters do not touch this flag, so callers that change a value must call
        /// SetModifiedFlag, as the NewGuid methods do.
        /// </summary>
        private Boolean _modified;
        private AcqModes _acqMode;
        private UInt16 _msLevel;
        private DateTime _limsDate;
        private Guid _instumentParamUpdateID;
        private Guid _analysisParamUpdateID;
        private Guid _calCurveParamUpdateID;
        #endregion

        #region プロパティ
        /// <summary>
        /// 取得モードを取得・設定します
        /// </summary>
        public AcqModes AcqMode
        {
            get { return this._acqMode; }
            internal set { this._acqMode = value; }
        }

        /// <summary>
        /// MSレベル(未使用)を取得・設定します
        /// </summary>
        public UInt16 MsLevel
        {
            get { return this._msLevel; }
            internal set { this._msLevel = value; }
        }

        /// <summary>
        ///  LIMSデータ処理日時を取得・設定します
        /// </summary>
        public DateTime LimsDate
        {
            get { return this._limsDate; }
            internal set { this._limsDate = value; }
        }

        /// <summary>
        ///  装置条件変更時の更新識別ID(GUID)を取得・設定します
        /// </summary>
        /// <remarks>
        /// インスツルメンタルパラメータ編集時やデータファイル更新(クロマトグラムのスムージング等)時に一意に作成する値。
        /// 保存されている値と、ファイルを作成する元となったパラメータの値を比較することにより、パラメータの変更を判定する事が出来る
        /// </remarks>
        public Guid InstumentParamUpdateID
        {
            get { return this._instumentParamUpdateID; }
            internal set { this._instumentParamUpdateID = value; }
        }

        /// <summary>
        ///  解析パラメータ情報変更時の更新識別ID(GUID)を取得・設定します
        /// </summary>
        /// <remarks>
        /// 解析パラメータ情報(各種クロマトのパラメータ等)編集時やデータファイル更新(クロマトグラムのスムージング等)時に一意に作成する値。
        /// 保存されている値と、ファイルを作成する元となったパラメータの値を比較することにより、パラメータの変更を判定する事が出来る
        /// </remarks>
        public Guid AnalysisParamUpdateID
        {
            get { return this._analysisParamUpdateID; }
            internal set { this._analysisParamUpdateID = value; }
        }

        /// <summary>
        /// 検量線情報変更時の更新識別ID(GUID)を取得・設定します
        /// </summary>
        /// <remarks>
        /// 検量線情報編集時やデータファイル更新(クロマトグラムのスムージング等)時に一意に作成する値。
        /// 保存されている値と、ファイルを作成する元となったパラメータの値を比較することにより、パラメータの変更を判定する事が出来る
        /// </remarks>
        public Guid CalCurveParamUpdateID
        {
            get { return this._calCurveParamUpdateID; }
            internal set { this._calCurveParamUpdateID = value; }
        }
        #endregion
        #region メンバ関数
        /// <summary>
        /// 変更があったかどうかを示す値を取得する
        /// </summary>
        /// <returns>変更がある場合 true、変更がない場合 falseを返す</returns>
        internal Boolean IsModified
        {
            get { return this._modified; }
        }

        /// <summary>
        /// 変更があったことを示す値を設定する
        /// </summary>
        internal void SetModifiedFlag()
        {
            this._modified = true;
        }

        /// <summary>
        /// 変更があったことを示すフラグをクリアする
        /// </summary>
        internal void ClearModifiedFlag()
        {
            this._modified = false;
        }
        #region クローン
        /// <summary>
        /// インスタンスをコピー
        /// </summary>
        /// <returns>クローンインスタンスを返します</returns>
        internal MethodFilePropTagObject Clone()
        {
            // 内容が全て値型なので、親クラスのまま返す
            return (MethodFilePropTagObject)this.MemberwiseClone();
        }
        #endregion

        #region XML関連
        /// <summary>
        /// XMLデータ些末をFilePropTagに変換
        /// </summary>
        /// <param name="xmlDoc">XMLデータ類</param>
        internal void XmlToFilePropTag(XElement xmlDoc)
        {
            // The LIMS date is stored as two Int32 halves, which Tool.FileTimeToDateTime combines.
            Int32 dateTime1 = 0;
            Int32 dateTime2 = 0;
            UInt16 tempUint16 = 0;

            ToolConverter.ExchangeXMLText(xmlDoc, "//acq_mode", ref tempUint16);
            // The raw number is cast without a range check, so the field keeps whatever value the
            // XML holds.
            this._acqMode = (AcqModes)tempUint16;
            ToolConverter.ExchangeXMLText(xmlDoc, "//ms_level", ref this._msLevel);
            ToolConverter.ExchangeXMLText(xmlDoc, "//lims_date1", ref dateTime1);
            ToolConverter.ExchangeXMLText(xmlDoc, "//lims_date2", ref dateTime2);
            this._limsDate = Tool.FileTimeToDateTime(dateTime1, dateTime2);

            // tempString is reused for all three GUIDs. new Guid throws FormatException on text it
            // cannot parse, and DeserializeXML turns that into E_FAIL; fields assigned before the
            // throw keep their new values.
            String tempString = "";
            ToolConverter.ExchangeXMLText(xmlDoc, "//szInstrumentUpdateID", ref tempString, 0);
            this._instumentParamUpdateID = new Guid(tempString);
            ToolConverter.ExchangeXMLText(xmlDoc, "//szDataProcUpdateID", ref tempString, 0);
            this._analysisParamUpdateID = new Guid(tempString);
            ToolConverter.ExchangeXMLText(xmlDoc, "//szCalCurveUpdateID", ref tempString, 0);
            this._calCurveParamUpdateID = new Guid(tempString);
        }

        /// <summary>
        /// FilePropTagの情報をXMLデータに変換する
        /// </summary>
        /// <returns>XMLデータ</returns>
        internal String FilePropTagToXml()
        {
            // The element names match those read by XmlToFilePropTag, so a written fragment can be
            // read back.
            XElement retElement = new XElement("MethodFileProperty");

            ToolConverter.ExchangeToXML(retElement, "acq_mode", (UInt16)this._acqMode);
            ToolConverter.ExchangeToXML(retElement, "ms_level", _msLevel);

            Int32 dateTime1 = 0;
            Int32 dateTime2 = 0;
            Tool.DateTimeToFileTime(ref dateTime1, ref dateTime2, this._limsDate);
            ToolConverter.ExchangeToXML(retElement, "lims_date1", dateTime1);
            ToolConverter.ExchangeToXML(retElement, "lims_date2", dateTime2);

            // The "B" format gives braced, upper-case text such as
            // {0F8FAD5B-D9CB-469F-A165-70867728950E}, which new Guid(string) accepts when reading.
            ToolConverter.ExchangeToXML(retElement, "szInstrumentUpdateID", this._instumentParamUpdateID.ToString("B").ToUpper());
            ToolConverter.ExchangeToXML(retElement, "szDataProcUpdateID", this._analysisParamUpdateID.ToString("B").ToUpper());
            ToolConverter.ExchangeToXML(retElement, "szCalCurveUpdateID", this._calCurveParamUpdateID.ToString("B").ToUpper());

            XDocument retDoc = new XDocument(retElement);
            // XDocument.ToString leaves out the XML declaration, and DisableFormatting keeps the
            // fragment on one line; the separator between fragments is added by the caller's join.
            return retDoc.ToString(SaveOptions.DisableFormatting);
        }
        #endregion

        #region バイナリ関連
        /// <summary>
        /// バイナリデータ些末をFilePropTagに変換
        /// </summary>
        /// <param name="reader">ストリームリーダ</param>
        /// <param name="readData">バイナリデータ</param>
        internal void StreamInfoToFilePropTag(System.IO.BinaryReader reader, byte[] readData)
        {
            // Codes 0 to 5 and 7 are mapped; code 6 and any other code leave _acqMode at its prior
            // value.
            switch (reader.ReadUInt16())
            {
                case 0:
                    this._acqMode = AcqModes.Scan;
                    break;
                case 1:
                    this._acqMode = AcqModes.SIM;
                    break;
                case 2:
                    this._acqMode = AcqModes.eScan;
                    break;
                case 3:
                    this._acqMode = AcqModes.Hpmf;
                    break;
                case 4:
                    this._acqMode = AcqModes.Profile;
                    break;
                case 5:
                    this._acqMode = AcqModes.MixScan;
                    break;
                case 7:
                    this._acqMode = AcqModes.Triple;
                    break;
            }

            // The binary record holds nothing beyond the mode, so these fields are reset to fixed
            // defaults.
            this._msLevel = 0;
            this._limsDate = DateTime.MinValue;
            this._instumentParamUpdateID = Guid.Empty;
            this._analysisParamUpdateID = Guid.Empty;
            this._calCurveParamUpdateID = Guid.Empty;
            // Skipping the reserved bytes leaves the reader just past this 16-byte record.
            reader.ReadBytes(RESERVED_SIZE);
        }

        /// <summary>
        /// FilePropTagの情報をバイナリデータに変換する
        /// </summary>
        /// <param name="writer">ストリームライタ</param>
        internal void FilePropTagToStreamInfo(System.IO.BinaryWriter writer)
        {
            UInt16 acqmode = 0;
            switch (this._acqMode)
            {
                // The default label shares the Scan branch, so any unlisted mode is written as 0,
                // and code 6 is never written.
                default:
                case AcqModes.Scan:
                    acqmode = 0;
                    break;
                case AcqModes.SIM:
                    acqmode = 1;
                    break;
                case AcqModes.eScan:
                    acqmode = 2;
                    break;
                case AcqModes.Hpmf:
                    acqmode = 3;
                    break;
                case AcqModes.Profile:
                    acqmode = 4;
                    break;
                case AcqModes.MixScan:
                    acqmode = 5;
                    break;
                case AcqModes.Triple:
                    acqmode = 7;
                    break;
            }
            writer.Write(acqmode);
            // The reserved area is written as zero bytes, which keeps the record at the size the
            // reader skips.
            writer.Write(new byte[RESERVED_SIZE]);
        }
        #endregion
        #endregion
    }

}
