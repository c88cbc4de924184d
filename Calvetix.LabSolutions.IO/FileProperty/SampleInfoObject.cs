/*
 * Holds one sample's descriptive record and converts it between three forms: a fixed-layout binary
 * record read through a BinaryReader and written through a BinaryWriter, an XML string rooted at
 * SampleInfo, and the public properties. The XML and binary routines write straight into the
 * private fields, so loading never touches the modified flag. Only some public setters raise that
 * flag, and ClearModifiedFlag resets it. Clone and CopyTo both give the copy its own
 * internal-standard array, so later edits to one object's array do not reach the other. The tray
 * name, injection counts, amount mode and parameter IDs exist only in the XML form; a binary load
 * resets them to empty or zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using X = System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.FileProperty
{
    /// <summary>
    /// This class indicates the sample information attribute.
    /// </summary>
    public class SampleInfoObject
    {
        /// <summary>
        /// Fixed byte widths of the binary text slots and the number of internal-standard floats.
        /// The reader and writer both use them, so changing one shifts every later field. As read,
        /// the record totals 8 (four Int16) + 160 (32+64+32+32 text) + 128 (32 floats) + 12 (three
        /// floats) + 4 (two Int16) + 32 (barcode) + 8 (time) + 4 (operator id) + 32 + 4 + 24
        /// (skipped tail) = 416 bytes.
        /// </summary>
        private const UInt16 SAMPLETYPE_STRINGLENGTH = 32;
        private const UInt16 SAMPLENAME_STRINGLENGTH = 64;
        private const UInt16 SAMPLEID_STRINGLENGTH = 32;
        private const UInt16 OPERATORNAME_STRINGLENGTH = 32;
        private const UInt16 INTERNAL_STANDARD_AMOUNT_COUNT = 32;
        private const UInt16 BARCODE_STRINGLENGTH = 32;
        private const UInt16 EPA_SAMPLEID_STRINGLENGTH = 32;
        private const UInt16 RESERVED_SIZE = 24;

        /// <summary>
        /// This indicates whether this object has been modified.
        /// </summary>
        private bool _modified = false;
        /// <summary>
        /// Text fields start as empty strings rather than null. _vialNumber is kept as text, but
        /// the binary record stores it as an Int16. It must therefore hold a value Int16.Parse
        /// accepts before SampleInfoToStreamInfo runs, and the empty starting value does not.
        /// </summary>
        private string _sampleType = "";
        private string _sampleName = "";
        private string _sampleID = "";
        private string _operatorName = "";
        private string _barcode = "";
        private string _trayName = "";
        private string _vialNumber = "";
        private short _level = 0;
        /// <summary>
        /// The binary form maps codes 0 to 6 and 8 to 11 to named kinds through explicit tables.
        /// Code 7 and any other unlisted code load as Unknown and are written back as 0.
        /// </summary>
        private SampleTypeKind _sampleTypeID = 0;
        private short _sampleTypeMask = 0;
        /// <summary>
        /// The constructor allocates this at INTERNAL_STANDARD_AMOUNT_COUNT entries, and the binary
        /// reader and writer index that many slots directly.
        /// </summary>
        private float[] _isAmount;
        private float _sampleAmount = 0;
        private float _dilutionFactor = 0;
        private float _injectionVolume = 0;
        private short _multiInjNum = 0;
        private short _isCount = 0;
        /// <summary>
        /// Stays default(DateTime) until a load sets it. On disk and in XML it travels as the low
        /// and high 32-bit halves of a file time.
        /// </summary>
        private DateTime _analysisDate;
        private int _operatorId = 0;
        private string _orgInstumentParamID = "";
        private string _orgAnalysisParamID = "";
        private string _orgCalCurveParamID = "";
        private string _instumentParamID = "";
        private string _analysisParamID = "";
        private string _calCurveParamID = "";
        private short _isAmountMode = 0;
        private short _repeatInj = 0;
        private uint _numOfInj = 0;
        private uint _totalInjVol = 0;

        /// <summary>
        /// The level of the sample.
        /// </summary>
        public short Level
        {
            get { return _level; }
            // Unlike SampleName, this public setter does not call SetModifiedFlag, so changing
            // Level leaves IsModified as it was.
            set { _level = value; }
        }

        /// <summary>
        /// The ID of the sample type.
        /// </summary>
        public SampleTypeKind SampleTypeID
        {
            get { return _sampleTypeID; }
            // This public setter does not raise the modified flag either.
            set { _sampleTypeID = value; }
        }

        /// <summary>
        /// This is Sample Type Mask.
        /// </summary>
        public short SampleTypeMask
        {
            get { return _sampleTypeMask; }
            // Internal setters such as this one leave the modified flag alone. Only the setters
            // that call SetModifiedFlag mark the object changed.
            internal set { _sampleTypeMask = value; }
        }

        /// <summary>
        /// This is Sample Type.
        /// </summary>
        public string SampleType
        {
            get { return _sampleType; }
            internal set { _sampleType = value; }
        }

        /// <summary>
        /// The name of the sample acquired.
        /// </summary>
        public string SampleName
        {
            get { return _sampleName; }
            set
            {
                _sampleName = value;
                // Marks the object changed, so IsModified reports true until ClearModifiedFlag
                // runs.
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// This is Sample ID.
        /// </summary>
        public string SampleID
        {
            get { return _sampleID; }
            set
            {
                _sampleID = value;
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// This is Operator Name.
        /// </summary>
        public string OperatorName
        {
            get { return _operatorName; }
            internal set { _operatorName = value; }
        }

        /// <summary>
        /// This indicates the array of IS amount.
        /// </summary>
        public float[] IsAmount
        {
            // Returns the stored array itself. Element edits made through it change this object
            // without setting the modified flag.
            get { return _isAmount; }
            set
            {
                // A null value throws on value.Length before the check runs. The length must equal
                // INTERNAL_STANDARD_AMOUNT_COUNT because the binary reader and writer index that
                // many slots of the stored array.
                Trace.Assert(value.Length == SampleInfoObject.INTERNAL_STANDARD_AMOUNT_COUNT,
                    string.Format("The length of the array must be {0}.", SampleInfoObject.INTERNAL_STANDARD_AMOUNT_COUNT));
                _isAmount = value;
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// This is Sample Amount.
        /// </summary>
        public float SampleAmount
        {
            get { return _sampleAmount; }
            set
            {
                _sampleAmount = value;
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// This is Dilution Factor.
        /// </summary>
        public float DilutionFactor
        {
            get { return _dilutionFactor; }
            set
            {
                _dilutionFactor = value;
                SetModifiedFlag();
            }
        }

        /// <summary>
        /// This is Injection Volume.
        /// </summary>
        public float InjectionVolume
        {
            get { return _injectionVolume; }
            internal set { _injectionVolume = value; }
        }

        /// <summary>
        /// This is Multi Injection Number.
        /// </summary>
        public short MultiInjNum
        {
            get { return _multiInjNum; }
            internal set { _multiInjNum = value; }
        }

        /// <summary>
        /// This is IS Count.
        /// </summary>
        public short IsCount
        {
            get { return _isCount; }
            internal set { _isCount = value; }
        }

        /// <summary>
        /// This is Barcode.
        /// </summary>
        public string Barcode
        {
            get { return _barcode; }
            internal set { _barcode = value; }
        }

        /// <summary>
        /// This is Analysis Date(SampleInfo dwLowDateTime, dwHightDateTime).
        /// </summary>
        public DateTime AnalysisDate
        {
            get { return _analysisDate; }
            internal set { _analysisDate = value; }
        }

        /// <summary>
        /// This is OperatorID.
        /// </summary>
        public int OperatorId
        {
            get { return _operatorId; }
            internal set { _operatorId = value; }
        }

        /// <summary>
        /// This is Tray Name.
        /// </summary>
        public string TrayName
        {
            get { return _trayName; }
            internal set { _trayName = value; }
        }

        /// <summary>
        /// This is IS Amount Mode.
        /// </summary>
        public short IsAmountMode
        {
            get { return _isAmountMode; }
            set 
            {
                _isAmountMode = value; 
                // Amount mode is carried only in the XML form, so this change reaches
                // SampleInfoToXml but is not written by SampleInfoToStreamInfo.
                SetModifiedFlag(); 
            }
        }

        /// <summary>
        /// This is Repeat Injection.
        /// </summary>
        public short RepeatInj
        {
            get { return _repeatInj; }
            internal set { _repeatInj = value; }
        }

        /// <summary>
        /// This is Number of Injection.
        /// </summary>
        public uint NumOfInj
        {
            get { return _numOfInj; }
            internal set { _numOfInj = value; }
        }

        /// <summary>
        /// This is Total Injection Volume.
        /// </summary>
        public uint TotalInjVol
        {
            get { return _totalInjVol; }
            internal set { _totalInjVol = value; }
        }

        /// <summary>
        /// This is VialNumber.
        /// </summary>
        public string VialNumber
        {
            get { return _vialNumber; }
            internal set { _vialNumber = value; }
        }

        /// <summary>
        /// This is Origin Instrument Param ID.
        /// </summary>
        public string OrgInstumentParamID
        {
            get { return _orgInstumentParamID; }
            internal set { _orgInstumentParamID = value; }
        }

        /// <summary>
        /// This is Origin Analysis Param ID.
        /// </summary>
        public string OrgAnalysisParamID
        {
            get { return _orgAnalysisParamID; }
            internal set { _orgAnalysisParamID = value; }
        }

        /// <summary>
        /// This is Origin Calibration Curve Param ID.
        /// </summary>
        public string OrgCalCurveParamID
        {
            get { return _orgCalCurveParamID; }
            internal set { _orgCalCurveParamID = value; }
        }

        /// <summary>
        /// This is Instrument Param ID.
        /// </summary>
        public string InstumentParamID
        {
            get { return _instumentParamID; }
            internal set { _instumentParamID = value; }
        }

        /// <summary>
        /// This is Analysis Param ID.
        /// </summary>
        public string AnalysisParamID
        {
            get { return _analysisParamID; }
            internal set { _analysisParamID = value; }
        }

        /// <summary>
        /// This is Calibration Curve Param ID.
        /// </summary>
        public string CalCurveParamID
        {
            get { return _calCurveParamID; }
            internal set { _calCurveParamID = value; }
        }

        /// <summary>
        /// If this object has been modified, return True.
        /// </summary>
        internal bool IsModified
        {
            // Reflects SetModifiedFlag calls since the last ClearModifiedFlag. XmlToSampleInfo,
            // StreamInfoToSampleInfo and CopyTo write fields directly and do not change it.
            get { return _modified; }
        }

        /// <summary>
        /// Constructs the sample information object.
        /// </summary>
        public SampleInfoObject()
        {
            // Gives the internal-standard array its fixed length; all other fields keep their
            // initializers.
            this._isAmount = new float[SampleInfoObject.INTERNAL_STANDARD_AMOUNT_COUNT];
        }

        /// <summary>
        /// This sets a modified flag.
        /// </summary>
        internal void SetModifiedFlag()
        {
            _modified = true;
        }

        /// <summary>
        /// This clears a modified flag.
        /// </summary>
        internal void ClearModifiedFlag()
        {
            _modified = false;
        }

        /// <summary>
        /// This clones this object.
        /// </summary>
        /// <returns></returns>
        internal SampleInfoObject Clone()
        {
            // MemberwiseClone copies every field, the modified flag included. Sharing the strings
            // is harmless because strings are immutable, but the array reference would be shared.
            // The lines below therefore give the clone its own array.
            SampleInfoObject newInfo = (SampleInfoObject)this.MemberwiseClone();
            newInfo.AnalysisDate = this.AnalysisDate;
            // The new array gets the same length as the source, and CopyTo fills it element by
            // element. Later edits to either object's amounts stay local to that object.
            newInfo._isAmount = new float[this.IsAmount.Length];
            this._isAmount.CopyTo(newInfo.IsAmount, 0);

            return newInfo;
        }

        /// <summary>
        /// This converts the XML element to a sample informaiton element.
        /// </summary>
        /// <param name="xmlDoc">It indicates an XElement class instance.</param>
        internal void XmlToSampleInfo(X.XElement xmlDoc, uint codepage)
        {
            // Each ExchangeXMLText call looks up one element by its path string and writes into
            // the matching field through ref. The two file-time halves and the type code go into
            // these locals first because they must be converted before being stored.
            int time_low = 0;
            // Both halves are collected first. Only then, at the end of the method, does
            // Tool.FileTimeToDateTime combine them into _analysisDate.
            int time_high = 0;
            // Both vial_num and szVialNum target _vialNumber, and szVialNum is read later, so
            // whenever it sets the field its value is the one kept. Only smpl_type, smpl_name,
            // smpl_id and operator_name are decoded with the codepage argument.
            Int16 sample_type = 0;

            // vial_num
            ToolConverter.ExchangeXMLText(xmlDoc, "//vial_num", ref this._vialNumber);

            // level
            ToolConverter.ExchangeXMLText(xmlDoc, "//level", ref this._level);

            // smpl_type_id
            ToolConverter.ExchangeXMLText(xmlDoc, "//smpl_type_id", ref sample_type);
            // The XML value is cast straight to the enum, matching the (short) cast in
            // SampleInfoToXml. The binary form, by contrast, goes through the explicit code tables
            // in StreamInfoToSampleInfo and SampleInfoToStreamInfo.
            this.SampleTypeID = (SampleTypeKind)sample_type;

            // smpl_type_mask
            ToolConverter.ExchangeXMLText(xmlDoc, "//smpl_type_mask", ref this._sampleTypeMask);

            // smpl_type
            ToolConverter.ExchangeXMLText(xmlDoc, "//smpl_type", ref this._sampleType, codepage);

            // smpl_name
            ToolConverter.ExchangeXMLText(xmlDoc, "//smpl_name", ref this._sampleName, codepage);

            // smpl_id
            ToolConverter.ExchangeXMLText(xmlDoc, "//smpl_id", ref this._sampleID, codepage);

            // operator_name
            ToolConverter.ExchangeXMLText(xmlDoc, "//operator_name", ref this._operatorName, codepage);

            // is_amount
            ToolConverter.ExchangeXMLText(xmlDoc, "//is_amount", ref this._isAmount);

            // smpl_amount
            ToolConverter.ExchangeXMLText(xmlDoc, "//smpl_amount", ref this._sampleAmount);

            // dil_factor
            ToolConverter.ExchangeXMLText(xmlDoc, "//dil_factor", ref this._dilutionFactor);

            // inj_vol
            ToolConverter.ExchangeXMLText(xmlDoc, "//inj_vol", ref this._injectionVolume);

            // multi_inj_num
            ToolConverter.ExchangeXMLText(xmlDoc, "//multi_inj_num", ref this._multiInjNum);

            // is_count
            ToolConverter.ExchangeXMLText(xmlDoc, "//is_count", ref this._isCount);

            // barcode
            ToolConverter.ExchangeXMLText(xmlDoc, "//barcode", ref this._barcode);

            // dwLowDateTime
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwLowDateTime", ref time_low);

            // dwHighDateTime
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwHighDateTime", ref time_high);

            // operator_id
            ToolConverter.ExchangeXMLText(xmlDoc, "//operator_id", ref this._operatorId);

            // tray_name
            ToolConverter.ExchangeXMLText(xmlDoc, "//tray_name", ref this._trayName);

            // is_amount_mode
            ToolConverter.ExchangeXMLText(xmlDoc, "//is_amount_mode", ref this._isAmountMode);

            // repeat_inj
            ToolConverter.ExchangeXMLText(xmlDoc, "//repeat_inj", ref this._repeatInj);

            // dwNumOfInj
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwNumOfInj", ref this._numOfInj);

            // dwTotalInjVol
            ToolConverter.ExchangeXMLText(xmlDoc, "//dwTotalInjVol", ref this._totalInjVol);

            // szVialNum
            ToolConverter.ExchangeXMLText(xmlDoc, "//szVialNum", ref this._vialNumber);

            // szOrgInstumentParamID
            ToolConverter.ExchangeXMLText(xmlDoc, "//szOrgInstumentParamID", ref this._orgInstumentParamID);

            // szOrgAnalysisParamID
            ToolConverter.ExchangeXMLText(xmlDoc, "//szOrgAnalysisParamID", ref this._orgAnalysisParamID);

            // szOrgCalCurveParamID
            ToolConverter.ExchangeXMLText(xmlDoc, "//szOrgCalCurveParamID", ref this._orgCalCurveParamID);

            // szInstumentParamID
            ToolConverter.ExchangeXMLText(xmlDoc, "//szInstumentParamID", ref this._instumentParamID);

            // szAnalysisParamID
            ToolConverter.ExchangeXMLText(xmlDoc, "//szAnalysisParamID", ref this._analysisParamID);

            // szCalCurveParamID
            ToolConverter.ExchangeXMLText(xmlDoc, "//szCalCurveParamID", ref this._calCurveParamID);

            // Process time.
            this._analysisDate = Tool.FileTimeToDateTime(time_low, time_high);
        }

        /// <summary>
        /// This converts this object to the XML format.
        /// </summary>
        /// <returns></returns>
        internal string SampleInfoToXml()
        {
            // Elements are written under the same names XmlToSampleInfo looks up. szVialNum
            // repeats the vial_num value, and the tray, injection and parameter-ID fields appear
            // here even though the binary record lacks them.
            X.XElement xeProject = new X.XElement("SampleInfo");

            // vial_num
            ToolConverter.ExchangeToXML(xeProject, "vial_num", this._vialNumber);

            // level
            ToolConverter.ExchangeToXML(xeProject, "level", this._level);

            // smpl_type_id
            ToolConverter.ExchangeToXML(xeProject, "smpl_type_id", (short)this._sampleTypeID);

            // smpl_type_mask
            ToolConverter.ExchangeToXML(xeProject, "smpl_type_mask", this._sampleTypeMask);

            // smpl_type
            ToolConverter.ExchangeToXML(xeProject, "smpl_type", this._sampleType);

            // smpl_name
            ToolConverter.ExchangeToXML(xeProject, "smpl_name", this._sampleName);

            // smpl_id
            ToolConverter.ExchangeToXML(xeProject, "smpl_id", this._sampleID);

            // operator_name
            ToolConverter.ExchangeToXML(xeProject, "operator_name", this._operatorName);

            // is_amount
            ToolConverter.ExchangeToXML(xeProject, "is_amount", this._isAmount);

            // smpl_amount
            ToolConverter.ExchangeToXML(xeProject, "smpl_amount", this._sampleAmount);

            // dil_factor
            ToolConverter.ExchangeToXML(xeProject, "dil_factor", this._dilutionFactor);

            // inj_vol
            ToolConverter.ExchangeToXML(xeProject, "inj_vol", this._injectionVolume);

            // multi_inj_num
            ToolConverter.ExchangeToXML(xeProject, "multi_inj_num", this._multiInjNum);

            // is_count
            ToolConverter.ExchangeToXML(xeProject, "is_count", this._isCount);

            // barcode
            ToolConverter.ExchangeToXML(xeProject, "barcode", this._barcode);

            // dwLowDateTime, dwHighDateTime
            int time_low = 0;
            // DateTimeToFileTime splits _analysisDate into the low and high 32-bit halves.
            // XmlToSampleInfo recombines the same pair from dwLowDateTime and dwHighDateTime.
            int time_high = 0;

            Tool.DateTimeToFileTime(ref time_low, ref time_high, this._analysisDate);

            ToolConverter.ExchangeToXML(xeProject, "dwLowDateTime", time_low);
            ToolConverter.ExchangeToXML(xeProject, "dwHighDateTime", time_high);

            // operator_id
            ToolConverter.ExchangeToXML(xeProject, "operator_id", this._operatorId);

            // tray_name
            ToolConverter.ExchangeToXML(xeProject, "tray_name", this._trayName);

            // is_amount_mode
            ToolConverter.ExchangeToXML(xeProject, "is_amount_mode", this._isAmountMode);

            // repeat_inj
            ToolConverter.ExchangeToXML(xeProject, "repeat_inj", this._repeatInj);

            // dwNumOfInj
            ToolConverter.ExchangeToXML(xeProject, "dwNumOfInj", this._numOfInj);

            // dwTotalInjVol
            ToolConverter.ExchangeToXML(xeProject, "dwTotalInjVol", this._totalInjVol);

            // szVialNum
            ToolConverter.ExchangeToXML(xeProject, "szVialNum", this._vialNumber);

            // szOrgInstumentParamID
            ToolConverter.ExchangeToXML(xeProject, "szOrgInstumentParamID", this._orgInstumentParamID);

            // szOrgAnalysisParamID
            ToolConverter.ExchangeToXML(xeProject, "szOrgAnalysisParamID", this._orgAnalysisParamID);

            // szOrgCalCurveParamID
            ToolConverter.ExchangeToXML(xeProject, "szOrgCalCurveParamID", this._orgCalCurveParamID);

            // szInstumentParamID
            ToolConverter.ExchangeToXML(xeProject, "szInstumentParamID", this._instumentParamID);

            // szAnalysisParamID
            ToolConverter.ExchangeToXML(xeProject, "szAnalysisParamID", this._analysisParamID);

            // szCalCurveParamID
            ToolConverter.ExchangeToXML(xeProject, "szCalCurveParamID", this._calCurveParamID);

            // XDocument.ToString leaves out the XML declaration, and DisableFormatting produces
            // the string without indentation or line breaks.
            X.XDocument xDoc = new X.XDocument(xeProject);
            return xDoc.ToString(X.SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// This converts the stream information to the sample information.
        /// </summary>
        /// <param name="reader">It indicates a BinaryReader class instance.</param>
        /// <param name="readData"></param>
        internal void StreamInfoToSampleInfo(BinaryReader reader, Byte[] readData, uint codepage)
        {
            // The read order here is the binary record layout; every read advances the stream, so
            // reordering any read misplaces all later fields. The vial number is a signed 16-bit
            // value kept as decimal text, so a stored 12 becomes "12".
            this._vialNumber = reader.ReadInt16().ToString();

            this._level = reader.ReadInt16();

            Int16 type;
            type = reader.ReadInt16();
            // Codes 0 to 6 and 8 to 11 name a kind. Code 7, negatives and anything above 11 fall
            // to Unknown, which SampleInfoToStreamInfo writes back as 0, so a record read with
            // code 7 is saved with code 0.
            switch (type)
            {
                case 0: this._sampleTypeID = SampleTypeKind.Unknown; break;
                case 1: this._sampleTypeID = SampleTypeKind.Standard; break;
                case 2: this._sampleTypeID = SampleTypeKind.Control; break;
                case 3: this._sampleTypeID = SampleTypeKind.Unspiked; break;
                case 4: this._sampleTypeID = SampleTypeKind.Spiked; break;
                case 5: this._sampleTypeID = SampleTypeKind.Recoverystd; break;
                case 6: this._sampleTypeID = SampleTypeKind.UnknownSystem; break;
                case 8: this._sampleTypeID = SampleTypeKind.CC; break;
                case 9: this._sampleTypeID = SampleTypeKind.MatrixSpike; break;
                case 10: this._sampleTypeID = SampleTypeKind.MatrixSpikeDup; break;
                case 11: this._sampleTypeID = SampleTypeKind.MatrixBlank; break;
                default: this._sampleTypeID = SampleTypeKind.Unknown; break;
            }

            this._sampleTypeMask = reader.ReadInt16();

            // Each text slot consumes its full fixed byte count whatever the text length, keeping
            // the following fields aligned. ReadBytes returns fewer bytes only at the end of the
            // stream.
            this._sampleType = Tool.BytesToString(reader.ReadBytes(SampleInfoObject.SAMPLETYPE_STRINGLENGTH), codepage);

            this._sampleName = Tool.BytesToString(reader.ReadBytes(SampleInfoObject.SAMPLENAME_STRINGLENGTH), codepage);

            this._sampleID = Tool.BytesToString(reader.ReadBytes(SampleInfoObject.SAMPLEID_STRINGLENGTH), codepage);

            this._operatorName = Tool.BytesToString(reader.ReadBytes(SampleInfoObject.OPERATORNAME_STRINGLENGTH), codepage);

            // i - 1 turns the 1-based index into an array slot. The amounts fill the existing
            // array in stream order.
            foreach (int i in new RangeAtoB(1, INTERNAL_STANDARD_AMOUNT_COUNT))
            {
                this._isAmount[i - 1] = reader.ReadSingle();
            }

            // Sample amount, dilution factor and injection volume follow as 4-byte singles, in
            // that order.
            this._sampleAmount = reader.ReadSingle();

            this._dilutionFactor = reader.ReadSingle();

            this._injectionVolume = reader.ReadSingle();

            this._multiInjNum = reader.ReadInt16();
          
            this._isCount = reader.ReadInt16();

            // The barcode is decoded without the codepage argument, unlike the four text slots
            // above.
            this._barcode = Tool.BytesToString(reader.ReadBytes(SampleInfoObject.BARCODE_STRINGLENGTH));

            // The halves are read unsigned and cast to Int32 for FileTimeToDateTime. In C#'s
            // default unchecked context the cast keeps the bit pattern, so 0xFFFFFFFF arrives as
            // -1 instead of throwing.
            UInt32 time_low, time_high;
            time_low = reader.ReadUInt32();
            time_high = reader.ReadUInt32();
            this._analysisDate = Tool.FileTimeToDateTime((Int32)time_low, (Int32)time_high);

            this._operatorId = reader.ReadInt32();

            // The binary record has no slots for the tray name, amount mode, injection counts or
            // parameter IDs. They are reset here so that values from an earlier XML load do not
            // survive a binary load.
            this._trayName = String.Empty;

            this._isAmountMode = 0;

            this._repeatInj = 0;

            this._numOfInj = 0;

            this._totalInjVol = 0;

            this._orgInstumentParamID = String.Empty;

            this._orgAnalysisParamID = String.Empty;

            this._orgCalCurveParamID = String.Empty;

            this._instumentParamID = String.Empty;

            this._analysisParamID = String.Empty;

            this._calCurveParamID = String.Empty;

            // The EPA sample ID slot, one float and the reserved block are read and discarded.
            // This leaves the reader just past the 416-byte record, ready for whatever follows.
            reader.ReadBytes(EPA_SAMPLEID_STRINGLENGTH);

            reader.ReadSingle();

            reader.ReadBytes(RESERVED_SIZE);
        }

        /// <summary>
        /// This converts the sample information to a stream information.
        /// </summary>
        /// <param name="writer">It indicates a BinaryWriter class instance.</param>
        internal void SampleInfoToStreamInfo(BinaryWriter writer)
        {
            // Throws FormatException for non-numeric text such as an empty string, and
            // OverflowException outside -32768 to 32767. For example, "12" is written as the two
            // bytes of 12.
            Int16 vialNumber = Int16.Parse(this._vialNumber);
            writer.Write(vialNumber);

            writer.Write(this._level);

            Int16 type = 0;

            // Mirrors the read table: each named kind returns to its code, and Unknown and
            // unlisted kinds are written as 0.
            switch (this._sampleTypeID)
            {
                case SampleTypeKind.Unknown: type = 0; break;
                case SampleTypeKind.Standard: type = 1; break;
                case SampleTypeKind.Control: type = 2; break;
                case SampleTypeKind.Unspiked: type = 3; break;
                case SampleTypeKind.Spiked: type = 4; break;
                case SampleTypeKind.Recoverystd: type = 5; break;
                case SampleTypeKind.UnknownSystem: type = 6; break;
                case SampleTypeKind.CC: type = 8; break;
                case SampleTypeKind.MatrixSpike: type = 9; break;
                case SampleTypeKind.MatrixSpikeDup: type = 10; break;
                case SampleTypeKind.MatrixBlank: type = 11; break;
                default: type = 0; break;
            }
            writer.Write(type);

            writer.Write(this._sampleTypeMask);

            // Each text field is converted at the same fixed width StreamInfoToSampleInfo reads
            // back. The widths must stay equal to the constants, or every later field shifts.
            writer.Write(Tool.StringToBytes(this._sampleType, SampleInfoObject.SAMPLETYPE_STRINGLENGTH));

            writer.Write(Tool.StringToBytes(this._sampleName, SampleInfoObject.SAMPLENAME_STRINGLENGTH));

            writer.Write(Tool.StringToBytes(this._sampleID, SampleInfoObject.SAMPLEID_STRINGLENGTH));

            writer.Write(Tool.StringToBytes(this._operatorName, SampleInfoObject.OPERATORNAME_STRINGLENGTH));

            // Writes the same slots, in the same order, that StreamInfoToSampleInfo fills.
            foreach (int i in new RangeAtoB(1, INTERNAL_STANDARD_AMOUNT_COUNT))
            {
                writer.Write(this._isAmount[i - 1]);
            }

            writer.Write(this._sampleAmount);

            writer.Write(this._dilutionFactor);

            writer.Write(this._injectionVolume);

            writer.Write(this._multiInjNum);

            writer.Write(this._isCount);

            writer.Write(Tool.StringToBytes(this._barcode, SampleInfoObject.BARCODE_STRINGLENGTH));

            Int32 time_low1, time_high1;
            time_low1 = 0;
            time_high1 = 0;
            // The analysis date goes out as low then high 32-bit halves, the order the reader
            // takes them in.
            Tool.DateTimeToFileTime(ref time_low1, ref time_high1, this._analysisDate);
            writer.Write(time_low1);
            writer.Write(time_high1);

            // The tray name, amount mode, injection counts and parameter IDs are not part of this
            // record and are not written.
            writer.Write(this._operatorId);

            // A zero-filled EPA ID slot, a zero float and the reserved block keep the record at
            // the length the reader expects. Whatever those slots held when read was discarded, so
            // they are always written back as zeros.
            writer.Write(new Byte[SampleInfoObject.EPA_SAMPLEID_STRINGLENGTH]);

            writer.Write((Single)0.0);

            writer.Write(new Byte[SampleInfoObject.RESERVED_SIZE]);
        }

        /// <summary>
        /// This copies this object to the specified sample information object.
        /// </summary>
        /// <param name="targetObject">It indicates a sample information object.</param>
        internal void CopyTo(SampleInfoObject targetObject)
        {
            // Copies every data field into an existing object but not _modified, so the target
            // keeps its own IsModified state.
            targetObject._level = this._level;

            targetObject._sampleTypeID = this._sampleTypeID;

            targetObject._sampleTypeMask = this._sampleTypeMask;

            targetObject._sampleType = this._sampleType;

            targetObject._sampleName = this._sampleName;

            targetObject._sampleID = this._sampleID;

            targetObject._operatorName = this._operatorName;

            // Cloning the array stops the target from sharing the source's internal-standard
            // amounts.
            targetObject._isAmount = (Single[])this._isAmount.Clone();

            targetObject._sampleAmount = this._sampleAmount;

            targetObject._dilutionFactor = this._dilutionFactor;

            targetObject._injectionVolume = this._injectionVolume;

            targetObject._multiInjNum = this._multiInjNum;

            targetObject._isCount = this._isCount;

            targetObject._barcode = this._barcode;

            // The DateTime(long) constructor keeps the instant's ticks but sets
            // DateTimeKind.Unspecified, so the source's Kind is not carried over.
            targetObject._analysisDate = new DateTime(this._analysisDate.Ticks);

            targetObject._operatorId = this._operatorId;

            targetObject._trayName = this._trayName;

            targetObject._isAmountMode = this._isAmountMode;

            targetObject._repeatInj = this._repeatInj;

            targetObject._numOfInj = this._numOfInj;

            targetObject._totalInjVol = this._totalInjVol;

            targetObject._vialNumber = this._vialNumber;

            targetObject._orgInstumentParamID = this._orgInstumentParamID;

            targetObject._orgAnalysisParamID = this._orgAnalysisParamID;

            targetObject._orgCalCurveParamID = this._orgCalCurveParamID;

            targetObject._instumentParamID = this._instumentParamID;

            targetObject._analysisParamID = this._analysisParamID;

            targetObject._calCurveParamID = this._calCurveParamID;
        }
    }
}
