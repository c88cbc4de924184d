using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// MS library search parameters.
    /// </summary>
    public class MassMlbParam
    {
        #region Private Fields
        /// <summary>
        /// Never assigned here, so IsLoading stays false unless other code in the class sets the
        /// field.
        /// </summary>
        private bool _loaded;
        #endregion

        #region Common parameters
        /// <summary>
        /// Maximum number of output.
        /// </summary>
        public short LibMax { get; set; }

        /// <summary>
        /// Number of spectra to be compared.
        /// </summary>
        public short HitMax { get; set; }

        /// <summary>
        /// Target information of post-search.
        /// </summary>
        public MlbPostID PostId { get; set; }

        #endregion

        #region MS parameters

        /// <summary>
        /// CAS number.
        /// </summary>
        public MsdbCasNo CASNumber { get; set; }

        /// <summary>
        /// Compound name.
        /// </summary>
        public string CompName { get; set; }

        /// <summary>
        /// Same molecular weight name.
        /// </summary>
        public string Synonym { get; set; }

        /// <summary>
        /// Theoretical molecular weight starting.
        /// </summary>
        public double TheorymwStart { get; set; }

        /// <summary>
        /// Theoretical molecular weight End value.
        /// </summary>
        public double TheorymwEnd { get; set; }

        /// <summary>
        /// Molecular formula.
        /// </summary>
        public string MolForm { get; set; }

        /// <summary>
        /// Material classification code.
        /// </summary>
        public CompClassType ClassCode { get; set; }

        /// <summary>
        /// URL.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Comments.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Ret time start.
        /// </summary>
        public int RTStart { get; set; }

        /// <summary>
        /// Ret time end.
        /// </summary>
        public int RTEnd { get; set; }

        /// <summary>
        /// Chromatogram comment.
        /// </summary>
        public string ChromatoComm { get; set; }

        /// <summary>
        /// Adduct ion.
        /// </summary>
        public short AdductIon { get; set; }

        /// <summary>
        /// Whether use the peak.
        /// </summary>
        public short UsePksforScr { get; set; }

        /// <summary>
        /// Starting to precursor m/z.
        /// </summary>
        public double PrecursorStart { get; set; }

        /// <summary>
        /// End to precursor m/z.
        /// </summary>
        public double PrecursorEnd { get; set; }

        /// <summary>
        /// Start to precursor Spectrum ID.
        /// </summary>
        public uint SpIdPrecursorStart { get; set; }

        /// <summary>
        /// End to precursor Spectrum ID.
        /// </summary>
        public uint SpIdPrecursorEnd { get; set; }

        /// <summary>
        /// Start of peak ID.
        /// </summary>
        public uint PkIdStart { get; set; }

        /// <summary>
        /// End of peak ID.
        /// </summary>
        public uint PkIdEnd { get; set; }

        /// <summary>
        /// Start to the MS stage number.
        /// </summary>
        public ushort MsStageStart { get; set; }

        /// <summary>
        /// End to the MS stage number.
        /// </summary>
        public ushort MsStageEnd { get; set; }

        /// <summary>
        /// Start to the charge state.
        /// </summary>
        public short ChargeStart { get; set; }

        /// <summary>
        /// End to the charge state.
        /// </summary>
        public short ChargeEnd { get; set; }

        /// <summary>
        /// Ion record.
        /// </summary>
        public string Ionization { get; set; }

        /// <summary>
        /// Start of the scan range.
        /// </summary>
        public double ScanRangeStart { get; set; }

        /// <summary>
        /// End of the scan range.
        /// </summary>
        public double ScanRangeEnd { get; set; }

        /// <summary>
        /// Start of collision energy.
        /// </summary>
        public double CollisionEnergyStart { get; set; }

        /// <summary>
        /// End of collision energy.
        /// </summary>
        public double CollisionEnergyEnd { get; set; }

        /// <summary>
        /// Collision gas pressure Start.
        /// </summary>
        public double CollisionGasPressureStart { get; set; }

        /// <summary>
        /// Collision gas pressure End.
        /// </summary>
        public double CollisionGasPressureEnd { get; set; }

        /// <summary>
        /// Vendor information.
        /// </summary>
        public string Instrument { get; set; }

        /// <summary>
        /// Data file name.
        /// </summary>
        public string DataFileName { get; set; }

        /// <summary>
        /// Acquired by.
        /// </summary>
        public string AcqBy { get; set; }

        /// <summary>
        /// Acquired date and time start.
        /// </summary>
        public DateTime AcqDateTimeStart { get; set; }

        /// <summary>
        /// Acquired date and time End.
        /// </summary>
        public DateTime AcqDateTimeEnd { get; set; }

        /// <summary>
        /// Sample Information.
        /// </summary>
        public string SampleInfo { get; set; }

        /// <summary>
        /// Whether to check the upper lower.
        /// </summary>
        public bool IsCheckUpperlower { get; set; }

        /// <summary>
        /// Whether the reverse search.
        /// </summary>
        public bool IsReverseSearch { get; set; }

        /// <summary>
        /// Type of addition ion P.
        /// </summary>
        public MlbBtAdductLists AductIonPositive { get; set; }

        /// <summary>
        /// Type of addition ion N.
        /// </summary>
        public MlbBtAdductLists AductIonNegative { get; set; }

        /// <summary>
        /// Addition ion mass P.
        /// </summary>
        public float AductIonPositiveMass { get; set; }

        /// <summary>
        /// Addition ion mass N.
        /// </summary>
        public float AductIonNegativeMass { get; set; }

        /// <summary>
        /// Start to the charge state P.
        /// </summary>
        public short ChargePositiveStart { get; set; }

        /// <summary>
        /// End to the charge state P.
        /// </summary>
        public short ChargePositiveEnd { get; set; }

        /// <summary>
        /// Start to the charge state N.
        /// </summary>
        public short ChargeNegativeStart { get; set; }

        /// <summary>
        /// End to the charge state N.
        /// </summary>
        public short ChargeNegativeEnd { get; set; }

        /// <summary>
        /// Whether delete the same CAS number.
        /// </summary>
        public bool DeleteSameCasNo { get; set; }

        /// <summary>
        /// Detection of identical previous.
        /// </summary>
        public short SamePrecursor { get; set; }

        /// <summary>
        /// Threshold of the spectrum intensity.
        /// </summary>
        public short SpecIntThreshold { get; set; }

        /// <summary>
        /// Intensity.
        /// </summary>
        public MlbIntensityType Intensity { get; set; }

        /// <summary>
        /// Exclude spectral previous.
        /// </summary>
        public short ExcludeSpecPrecursor { get; set; }

        /// <summary>
        /// Threshold.
        /// </summary>
        public int Threshold { get; set; }

        /// <summary>
        /// Exclude lower.
        /// </summary>
        public short ExcludeLower { get; set; }

        /// <summary>
        /// Exclude upper.
        /// </summary>
        public short ExcludeUpper { get; set; }

        /// <summary>
        /// Whether use the MS library search in analysis.
        /// </summary>
        public bool IsUseMlb { get; set; }

        /// <summary>
        /// Whether correction for adduct ion.
        /// </summary>
        public bool IsAdductMZCorr { get; set; }

        /// <summary>
        /// Whether add the neutral loss Pk.
        /// </summary>
        public bool IsAddNLPk { get; set; }

        /// <summary>
        /// Whether setting system of neutral loss Pk.
        /// </summary>
        public bool IsPkNLset { get; set; }

        /// <summary>
        /// Whether including no previous information in MS1.
        /// </summary>
        public bool IsIncludeNoPrecInfoSpMS1 { get; set; }

        /// <summary>
        /// Whether including no previous information in after MS2.
        /// </summary>
        public bool IsIncNoPrecInfoSpMSn { get; set; }

        /// <summary>
        /// Whether add the neutral loss Pk.
        /// </summary>
        public MlbAddIntensityType AddInteinsity { get; set; }

        /// <summary>
        /// Whether to search at same polarity.
        /// </summary>
        public bool IsSchSamePolarity { get; set; }

        /// <summary>
        /// Whether search for the same MS stage.
        /// </summary>
        public bool IsMSStage { get; set; }

        /// <summary>
        /// Whether set the same  collision energy.
        /// </summary>
        public bool IsSameCollisionEnergy { get; set; }

        /// <summary>
        /// Whether to search the collision energy range.
        /// </summary>
        public bool IsCollisionEnergyRangeMlb { get; set; }

        /// <summary>
        /// Whether search the retention time range.
        /// </summary>
        public bool IsRetentionTimeRangeMlb { get; set; }

        /// <summary>
        /// Starting of collision energy range.
        /// </summary>
        public float CollisionEnergyRangeStartMlb { get; set; }

        /// <summary>
        /// End of collision energy range.
        /// </summary>
        public float CollisionEnergyRangeEndMlb { get; set; }

        /// <summary>
        /// Retention time range.
        /// </summary>
        public int RetentionTimeRangeMlb { get; set; }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets a value indicating whether instance is loading.
        /// </summary>
        internal bool IsLoading
        {
            get { return _loaded; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        internal MassMlbParam()
        {
            // If you are adding a string parameter, in the initialization of the value of the default value is empty in the MsdbStringConvert.WinCharSetToUnicode() method of the corresponding DB at the time of reading, 
            // value of String.Empty it is handling of the cracked.
            // ※ MsdbStringConvert.WinCharSetToUnicode()メソッドに、  
            // Reduction in the value of the default for the corresponding DB at the time of reading, 
            // If you want to cracked handling of the value of String.Empty.
            CASNumber = new MsdbCasNo();
            // Every string parameter starts as an empty string, per the note above about the
            // string conversion on reading; add any new string parameter here the same way.
            CompName = "";
            Synonym = "";
            MolForm = "";
            URL = "";
            Comment = "";
            ChromatoComm = "";
            Ionization = "";
            this.Instrument = "";
            DataFileName = "";
            AcqBy = "";
            SampleInfo = "";
            // timetDateTimeFrom1970 to DateTime Conversion method
            AcqDateTimeStart = Tool.FileTimeToDateTime(0, 0);
            // Both bounds use the same zero value so a fresh instance matches another fresh
            // instance in Compare.
            AcqDateTimeEnd = Tool.FileTimeToDateTime(0, 0);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>Clone object</returns>
        internal MassMlbParam Clone()
        {
            // Strings and value types copy safely in a shallow clone. CASNumber is the only
            // mutable member, so it gets its own copy. ClassCode is also copied as-is; it holds a
            // single CompClassType value rather than an array.
            MassMlbParam newData = (MassMlbParam)this.MemberwiseClone();
            // Throws if CASNumber was set to null, since it is dereferenced without a check.
            newData.CASNumber = this.CASNumber.Clone();

            return newData;
        }

        /// <summary>
        /// Compare.
        /// </summary>
        /// <param name="trgParam">Comparison target data</param>
        /// <returns>Comparison result</returns>
        /// True = does not match.
        /// False = match
        internal bool Compare(MassMlbParam trgParam)
        {
            // True means a mismatch. CASNumber.Compare is used with the same true-means-different
            // sense as this method. Doubles and floats are compared exactly. Every public property
            // must appear here, or changes to it are reported as a match.
            if ((LibMax != trgParam.LibMax) ||
                (HitMax != trgParam.HitMax) ||
                (PostId != trgParam.PostId) ||
                (CASNumber.Compare(trgParam.CASNumber)) ||
                (CompName != trgParam.CompName) ||
                (Synonym != trgParam.Synonym) ||
                (TheorymwStart != trgParam.TheorymwStart) ||
                (TheorymwEnd != trgParam.TheorymwEnd) ||
                (MolForm != trgParam.MolForm) ||
                (ClassCode != trgParam.ClassCode) ||
                (URL != trgParam.URL) ||
                (Comment != trgParam.Comment) ||
                (RTStart != trgParam.RTStart) ||
                (RTEnd != trgParam.RTEnd) ||
                (ChromatoComm != trgParam.ChromatoComm) ||
                (AdductIon != trgParam.AdductIon) ||
                (UsePksforScr != trgParam.UsePksforScr) ||
                (PrecursorStart != trgParam.PrecursorStart) ||
                (PrecursorEnd != trgParam.PrecursorEnd) ||
                (SpIdPrecursorStart != trgParam.SpIdPrecursorStart) ||
                (SpIdPrecursorEnd != trgParam.SpIdPrecursorEnd) ||
                (PkIdStart != trgParam.PkIdStart) ||
                (PkIdEnd != trgParam.PkIdEnd) ||
                (MsStageStart != trgParam.MsStageStart) ||
                (MsStageEnd != trgParam.MsStageEnd) ||
                (ChargeStart != trgParam.ChargeStart) ||
                (ChargeEnd != trgParam.ChargeEnd) ||
                (Ionization != trgParam.Ionization) ||
                (ScanRangeStart != trgParam.ScanRangeStart) ||
                (ScanRangeEnd != trgParam.ScanRangeEnd) ||
                (CollisionEnergyStart != trgParam.CollisionEnergyStart) ||
                (CollisionEnergyEnd != trgParam.CollisionEnergyEnd) ||
                (CollisionGasPressureStart != trgParam.CollisionGasPressureStart) ||
                (CollisionGasPressureEnd != trgParam.CollisionGasPressureEnd) ||
                (this.Instrument != trgParam.Instrument) ||
                (DataFileName != trgParam.DataFileName) ||
                (AcqBy != trgParam.AcqBy) ||
                (AcqDateTimeStart != trgParam.AcqDateTimeStart) ||
                (AcqDateTimeEnd != trgParam.AcqDateTimeEnd) ||
                (SampleInfo != trgParam.SampleInfo) ||
                (IsCheckUpperlower != trgParam.IsCheckUpperlower) ||
                (IsReverseSearch != trgParam.IsReverseSearch) ||
                (AductIonPositive != trgParam.AductIonPositive) ||
                (AductIonNegative != trgParam.AductIonNegative) ||
                (AductIonPositiveMass != trgParam.AductIonPositiveMass) ||
                (AductIonNegativeMass != trgParam.AductIonNegativeMass) ||
                (ChargePositiveStart != trgParam.ChargePositiveStart) ||
                (ChargePositiveEnd != trgParam.ChargePositiveEnd) ||
                (ChargeNegativeStart != trgParam.ChargeNegativeStart) ||
                (ChargeNegativeEnd != trgParam.ChargeNegativeEnd) ||
                (DeleteSameCasNo != trgParam.DeleteSameCasNo) ||
                (SamePrecursor != trgParam.SamePrecursor) ||
                (SpecIntThreshold != trgParam.SpecIntThreshold) ||
                (Intensity != trgParam.Intensity) ||
                (ExcludeSpecPrecursor != trgParam.ExcludeSpecPrecursor) ||
                (Threshold != trgParam.Threshold) ||
                (ExcludeLower != trgParam.ExcludeLower) ||
                (ExcludeUpper != trgParam.ExcludeUpper) ||
                (IsUseMlb != trgParam.IsUseMlb) ||
                (IsAdductMZCorr != trgParam.IsAdductMZCorr) ||
                (IsAddNLPk != trgParam.IsAddNLPk) ||
                (IsPkNLset != trgParam.IsPkNLset) ||
                (IsIncludeNoPrecInfoSpMS1 != trgParam.IsIncludeNoPrecInfoSpMS1) ||
                (IsIncNoPrecInfoSpMSn != trgParam.IsIncNoPrecInfoSpMSn) ||
                (AddInteinsity != trgParam.AddInteinsity) ||
                (IsSchSamePolarity != trgParam.IsSchSamePolarity) ||
                (IsMSStage != trgParam.IsMSStage) ||
                (IsSameCollisionEnergy != trgParam.IsSameCollisionEnergy) ||
                (IsCollisionEnergyRangeMlb != trgParam.IsCollisionEnergyRangeMlb) ||
                 (CollisionEnergyRangeStartMlb != trgParam.CollisionEnergyRangeStartMlb) ||
                (CollisionEnergyRangeEndMlb != trgParam.CollisionEnergyRangeEndMlb) ||
                (IsRetentionTimeRangeMlb != trgParam.IsRetentionTimeRangeMlb) ||
                (RetentionTimeRangeMlb != trgParam.RetentionTimeRangeMlb))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
