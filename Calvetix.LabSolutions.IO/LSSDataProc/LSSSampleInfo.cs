/*
 * Holds the values stored for a sample (names, IDs, amounts, dilution and injection figures, a
 * date and parameter IDs) and tracks whether a caller has edited them. SampleName, SampleID,
 * SampleAmount and DilutionFactor have public setters that mark the object modified; Level and
 * SampleTypeID are public without marking it, and the rest are set internally. An instance is
 * filled either by the parameterless constructor, which gives IsAmount 32 slots, or by reflection
 * from a SampleInfoObject. Clone and CopyTo duplicate the values, copying IsAmount into a new
 * array. Equals compares public properties by reflection, and GetHashCode mixes fields and
 * properties.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// QTAoOi[h
    /// </summary>
    [Serializable]
    public class LSSSampleInfo
    {
        #region  萔錾
        public const ushort SAMPLETYPE_STRINGLENGTH = 32;
        public const ushort SAMPLENAME_STRINGLENGTH = 64;
        public const ushort SAMPLEID_STRINGLENGTH = 32;
        public const ushort OPERATORNAME_STRINGLENGTH = 32;
        /// <summary>
        /// Its value, 32, matches the IsAmount length that the parameterless constructor allocates.
        /// </summary>
        public const ushort INTERNAL_STANDARD_AMOUNT_COUNT = 32;
        public const ushort BARCODE_STRINGLENGTH = 32;
        public const ushort EPA_SAMPLEID_STRINGLENGTH = 32;
        public const ushort TRAYNAME_STRINGLENGTH = 32;
        public const ushort RESERVED_SIZE = 24;
        #endregion

        #region o[錾
        /// <summary>
        /// Modified Flag
        /// </summary>
        private bool _modified;
        /// <summary>
        /// LEVEL̒lBS
        /// </summary>
        private short _level;
        /// <summary>
        /// SampleTypeID̒lBS
        /// </summary>
        private SampleTypeKind _sampleTypeID;
        /// <summary>
        /// SampleTypeMask̒lBS
        /// </summary>
        private short _sampleTypeMask;
        /// <summary>
        /// String fields start empty rather than null; Equals calls Equals on each property value,
        /// so a null here would throw there.
        /// </summary>
        private string _sampleType = "";
        private string _sampleName = "";
        private string _sampleID = "";
        private string _operatorName = "";
        /// <summary>
        /// InternalStandardAmount̒lBS
        /// </summary>
        private float[] _isAmount;
        /// <summary>
        /// SampleAmount̒lBS
        /// </summary>
        private float _sampleAmount;
        /// <summary>
        /// DilutionFactor̒lBS
        /// </summary>
        private float _dilutionFactor;
        /// <summary>
        /// InjectionVolume̒lBS
        /// </summary>
        private float _injectionVolume;
        /// <summary>
        /// MultiInjNum̒lBS
        /// </summary>
        private short _multiInjNum;
        /// <summary>
        /// ISCount̒lBS
        /// </summary>
        private short _isCount;
        private string _barcode = "";
        /// <summary>
        /// AnalysisDate̒lBS
        /// </summary>
        private DateTime _analysisDate;
        /// <summary>
        /// OperatorID̒lBS
        /// </summary>
        private int _operatorId;
        private string _trayName = "";
        /// <summary>
        /// IsAmountMode̒lBS
        /// </summary>
        private short _isAmountMode;
        /// <summary>
        /// RepeatInj̒lBS
        /// </summary>
        private short _repeatInj;
        /// <summary>
        /// NumOfInj̒lBS
        /// </summary>
        private uint _numOfInj;
        /// <summary>
        /// TotalInjVol̒lBS
        /// </summary>
        private uint _totalInjVol;
        private string _vialNumber = "";
        /// <summary>
        /// The Org-prefixed IDs and the plain IDs are separate fields, each copied and compared on
        /// its own; nothing in this class keeps them in step.
        /// </summary>
        private string _orgInstumentParamID = "";
        private string _orgAnalysisParamID = "";
        private string _orgCalCurveParamID = "";
        private string _instumentParamID = "";
        private string _analysisParamID = "";
        private string _calCurveParamID = "";
        #endregion

        #region vpeB
        /// <summary>
        /// Level
        /// </summary>
        public short Level { get => _level; set => _level = value; }

        /// <summary>
        /// SampleTypeID
        /// </summary>
        public SampleTypeKind SampleTypeID { get => _sampleTypeID; set => _sampleTypeID = value; }

        /// <summary>
        /// SampleTypeMask
        /// </summary>
        public short SampleTypeMask { get => _sampleTypeMask; internal set => _sampleTypeMask = value; }

        /// <summary>
        /// SampleType
        /// </summary>
        public string SampleType { get => _sampleType; internal set => _sampleType = value; }

        /// <summary>
        /// SampleName
        /// </summary>
        public string SampleName { get => _sampleName; set { _sampleName = value; SetModifiedFlag(); } }

        /// <summary>
        /// SampleID
        /// </summary>
        public string SampleID { get => _sampleID; set { _sampleID = value; SetModifiedFlag(); } }

        /// <summary>
        /// OperatorName
        /// </summary>
        public string OperatorName { get => _operatorName; internal set => _operatorName = value; }

        /// <summary>
        /// InternalStandardAmount
        /// </summary>
        public float[] IsAmount { get => _isAmount; internal set => _isAmount = value; }

        /// <summary>
        /// SampleAmount
        /// </summary>
        public float SampleAmount { get => _sampleAmount; set { _sampleAmount = value; SetModifiedFlag(); } }

        /// <summary>
        /// DilutionFactor
        /// </summary>
        public float DilutionFactor { get => _dilutionFactor; set { _dilutionFactor = value; SetModifiedFlag(); } }

        /// <summary>
        /// InjectionVolume
        /// </summary>
        public float InjectionVolume { get => _injectionVolume; internal set => _injectionVolume = value; }

        /// <summary>
        /// MultiInjNum
        /// </summary>
        public short MultiInjNum { get => _multiInjNum; internal set => _multiInjNum = value; }

        /// <summary>
        /// ISCount
        /// </summary>
        public short IsCount { get => _isCount; internal set => _isCount = value; }

        /// <summary>
        /// Barcode
        /// </summary>
        public string Barcode { get => _barcode; internal set => _barcode = value; }

        /// <summary>
        /// AnalysisDate
        /// </summary>
        public DateTime AnalysisDate { get => _analysisDate; internal set => _analysisDate = value; }

        /// <summary>
        /// OperatorID
        /// </summary>
        public int OperatorId { get => _operatorId; internal set => _operatorId = value; }

        /// <summary>
        /// TrayName
        /// </summary>
        public string TrayName { get => _trayName; internal set => _trayName = value; }
        /// <summary>
        /// IsAmountMode
        /// </summary>
        public short IsAmountMode { get => _isAmountMode; internal set => _isAmountMode = value; }

        /// <summary>
        /// RepeatInj
        /// </summary>
        public short RepeatInj { get => _repeatInj; internal set => _repeatInj = value; }

        /// <summary>
        /// NumOfInj
        /// </summary>
        public uint NumOfInj { get => _numOfInj; internal set => _numOfInj = value; }

        /// <summary>
        /// TotalInjVol
        /// </summary>
        public uint TotalInjVol { get => _totalInjVol; internal set => _totalInjVol = value; }

        /// <summary>
        /// VialNumber
        /// </summary>
        public string VialNumber { get => _vialNumber; internal set => _vialNumber = value; }

        /// <summary>
        /// OrgInstumentParamID
        /// </summary>
        public string OrgInstumentParamID { get => _orgInstumentParamID; internal set => _orgInstumentParamID = value; }

        /// <summary>
        /// OrgAnalysisParamID
        /// </summary>
        public string OrgAnalysisParamID { get => _orgAnalysisParamID; internal set => _orgAnalysisParamID = value; }

        /// <summary>
        /// OrgCalCurveParamID
        /// </summary>
        public string OrgCalCurveParamID { get => _orgCalCurveParamID; internal set => _orgCalCurveParamID = value; }

        /// <summary>
        /// InstumentParamID
        /// </summary>
        public string InstumentParamID { get => _instumentParamID; internal set => _instumentParamID = value; }

        /// <summary>
        /// AnalysisParamID
        /// </summary>
        public string AnalysisParamID { get => _analysisParamID; internal set => _analysisParamID = value; }

        /// <summary>
        /// CalCurveParamID
        /// </summary>
        public string CalCurveParamID { get => _calCurveParamID; internal set => _calCurveParamID = value; }

        /// <summary>
        /// Modified Flag
        /// </summary>
        internal bool IsModified { get => _modified; }
        #endregion

        #region RUݒ

        #region RXgN^

        /// <summary>
        /// f[^Xg\[XRXgN^
        /// </summary>
        public LSSSampleInfo() { IsAmount = new float[32]; }
        /// <summary>
        /// Leaves IsAmount unallocated, so the array exists only if ConvertFrom copies one from the
        /// source. Clone and CopyTo both read the array and need it non-null.
        /// </summary>
        public LSSSampleInfo(SampleInfoObject source)
        {
            // Values go through the property setters, so a source carrying SampleName, SampleID,
            // SampleAmount or DilutionFactor leaves the new object already marked modified.
            ConvertFrom(source);
        }
        #endregion

        /// <summary>
        /// Modified Flag Zbg
        /// </summary>
        internal void SetModifiedFlag() { _modified = true; }

        /// <summary>
        /// Modified Flag NA
        /// </summary>
        internal void ClearModifiedFlag() { _modified = false; }

        #endregion

        #region pubinternal\bh

        /// <summary>
        /// CVObN
        /// </summary>
        /// <returns>QTR[h</returns>
        internal LSSSampleInfo Clone()
        {
            // MemberwiseClone copies every field, including the modified flag; strings end up as
            // shared references, and strings cannot change in place.
            LSSSampleInfo lss = (LSSSampleInfo)this.MemberwiseClone();

            // Boxingꂽ^̃t B[hɂ͊ui}ܔۑj
            lss.AnalysisDate = this.AnalysisDate;
            // Gives the clone its own array, so writing an amount on one copy leaves the other
            // unchanged; IsAmount must not be null here.
            lss.IsAmount = new float[this.IsAmount.Length];
            this.IsAmount.CopyTo(lss.IsAmount, 0);

            return lss;
        }

        /// <summary>
        /// vp
        /// </summary>
        /// <param name="targetObject">Rs[悽QTAoOi[hIWFNgтper</param>
        internal void CopyTo(LSSSampleInfo targetObject)
        {
            // LEVEL
            targetObject._level = this._level;
            // SampleTypeID
            targetObject._sampleTypeID = this._sampleTypeID;
            // SampleTypeMask
            targetObject._sampleTypeMask = this._sampleTypeMask;
            // SampleType
            targetObject._sampleType = this._sampleType;
            // SampleName
            targetObject._sampleName = this._sampleName;
            // SampleID
            targetObject._sampleID = this._sampleID;
            // OperatorName
            targetObject._operatorName = this._operatorName;
            // InternalStandardAmount
            targetObject._isAmount = (float[])this._isAmount.Clone();
            // SampleAmount
            targetObject._sampleAmount = this._sampleAmount;
            // DilutionFactor
            targetObject._dilutionFactor = this._dilutionFactor;
            // InjectionVolume
            targetObject._injectionVolume = this._injectionVolume;
            // MultiInjNum
            targetObject._multiInjNum = this._multiInjNum;
            // IsCount
            targetObject._isCount = this._isCount;
            // Barcode10 ywb_XgR[JveʉH
            targetObject._barcode = this._barcode;

            // AnalysisDate
            targetObject._analysisDate = new DateTime(this._analysisDate.Ticks);
            // OperatorID
            targetObject._operatorId = this._operatorId;

            // TrayName
            targetObject._trayName = this._trayName;

            // IsAmountMode
            targetObject._isAmountMode = this._isAmountMode;
            // RepeatInj
            targetObject._repeatInj = this._repeatInj;
            // NumOfInj
            targetObject._numOfInj = this._numOfInj;
            // TotalInjVol
            targetObject._totalInjVol = this._totalInjVol;

            //VialNumber
            targetObject._vialNumber = this._vialNumber;

            // Every field except _modified is copied straight into the target's backing fields,
            // bypassing the setters, so the target's modified flag keeps whatever value it had.
            targetObject._orgInstumentParamID = this._orgInstumentParamID;
            targetObject._orgAnalysisParamID = this._orgAnalysisParamID;
            targetObject._orgCalCurveParamID = this._orgCalCurveParamID;
            targetObject._instumentParamID = this._instumentParamID;
            targetObject._analysisParamID = this._analysisParamID;
            targetObject._calCurveParamID = this._calCurveParamID;
        }

        /// <summary>
        /// QTAoOi[hCVObg猤X[WC^[tF[XOIuWFNgIɕϊ
        /// </summary>
        /// <param name="source">QTAoOi[hCVObg</param>
        /// <returns>X[WC^[tF[XOIuWFNg</returns>
        internal LSSSampleInfo ConvertFrom(SampleInfoObject source)
        {
            // Reads each public property of the source and writes it to the property of the same
            // name here. Every such name must exist on this class, because GetProperty returns
            // null otherwise and the SetValue call then fails.
            foreach (var p in source.GetType().GetProperties())
            {
                var value = p.GetValue(source);
                this.GetType().GetProperty(p.Name).SetValue(this, value);
            }
            // Returns this so the constructor and other callers can chain the call.
            return this;
        }
        #endregion

        /// <summary>
        /// Compares every public property of obj with the same property on this instance; a null
        /// obj or one of another type gives false through the as-cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            var myself = this;
            var obj_ = obj as LSSSampleInfo;
            if (obj_ != null)
            {
                // GetProperties returns only public properties, so the internal IsModified takes
                // no part, and two instances that differ only in the modified flag compare equal.
                foreach (var p in obj_.GetType().GetProperties())
                {
                    var value1 = p.GetValue(obj_);
                    // The property is looked up by the name taken from obj's type, then read from
                    // this instance.
                    var value2 = myself.GetType().GetProperty(p.Name).GetValue(this);
                    var typeName = p.PropertyType.Name;
                    // IsAmount is the only float[] property; its contents are compared element by
                    // element with SequenceEqual, because Equals on arrays compares references.
                    if (typeName == "Single[]")
                    {
                        var float1 = (float[])value1; var float2 = (float[])value2;
                        if (!float1.SequenceEqual(float2))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Value-type properties arrive boxed, and the boxed Equals compares the
                        // values, so numbers, the enum and DateTime match by value; a null value1
                        // throws here.
                        if (!value1.Equals(value2))
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Folds the hash of each field, and then of each property, into one running value by
        /// multiplying and adding, in declaration order.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1347797361;
            hashCode = hashCode * -1521134295 + _modified.GetHashCode();
            hashCode = hashCode * -1521134295 + _level.GetHashCode();
            hashCode = hashCode * -1521134295 + _sampleTypeID.GetHashCode();
            hashCode = hashCode * -1521134295 + _sampleTypeMask.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_sampleType);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_sampleName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_sampleID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_operatorName);
            hashCode = hashCode * -1521134295 + EqualityComparer<float[]>.Default.GetHashCode(_isAmount);
            hashCode = hashCode * -1521134295 + _sampleAmount.GetHashCode();
            hashCode = hashCode * -1521134295 + _dilutionFactor.GetHashCode();
            hashCode = hashCode * -1521134295 + _injectionVolume.GetHashCode();
            hashCode = hashCode * -1521134295 + _multiInjNum.GetHashCode();
            hashCode = hashCode * -1521134295 + _isCount.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_barcode);
            hashCode = hashCode * -1521134295 + _analysisDate.GetHashCode();
            hashCode = hashCode * -1521134295 + _operatorId.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_trayName);
            hashCode = hashCode * -1521134295 + _isAmountMode.GetHashCode();
            hashCode = hashCode * -1521134295 + _repeatInj.GetHashCode();
            hashCode = hashCode * -1521134295 + _numOfInj.GetHashCode();
            hashCode = hashCode * -1521134295 + _totalInjVol.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_vialNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgInstumentParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgAnalysisParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_orgCalCurveParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_instumentParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_analysisParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_calCurveParamID);
            // Each property getter returns its backing field, so this second run mixes the same
            // values in again; reordering either run changes the resulting hash.
            hashCode = hashCode * -1521134295 + Level.GetHashCode();
            hashCode = hashCode * -1521134295 + SampleTypeID.GetHashCode();
            hashCode = hashCode * -1521134295 + SampleTypeMask.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SampleType);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SampleName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SampleID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OperatorName);
            hashCode = hashCode * -1521134295 + EqualityComparer<float[]>.Default.GetHashCode(IsAmount);
            hashCode = hashCode * -1521134295 + SampleAmount.GetHashCode();
            hashCode = hashCode * -1521134295 + DilutionFactor.GetHashCode();
            hashCode = hashCode * -1521134295 + InjectionVolume.GetHashCode();
            hashCode = hashCode * -1521134295 + MultiInjNum.GetHashCode();
            hashCode = hashCode * -1521134295 + IsCount.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Barcode);
            hashCode = hashCode * -1521134295 + AnalysisDate.GetHashCode();
            hashCode = hashCode * -1521134295 + OperatorId.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TrayName);
            hashCode = hashCode * -1521134295 + IsAmountMode.GetHashCode();
            hashCode = hashCode * -1521134295 + RepeatInj.GetHashCode();
            hashCode = hashCode * -1521134295 + NumOfInj.GetHashCode();
            hashCode = hashCode * -1521134295 + TotalInjVol.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(VialNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgInstumentParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgAnalysisParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(OrgCalCurveParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(InstumentParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AnalysisParamID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(CalCurveParamID);
            hashCode = hashCode * -1521134295 + IsModified.GetHashCode();
            return hashCode;
        }
    }
}
