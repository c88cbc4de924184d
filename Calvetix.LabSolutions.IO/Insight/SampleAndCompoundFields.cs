/*
 * Names every column that a sample or compound pseudo sub-table can hold, from peak and
 * concentration values through reference-ion, library, database-registration, purity and
 * plate-count fields. The members carry no explicit values, so each one gets its zero-based
 * declaration position: Flag is 0, Filename 1 and SampleName 2. Any code that stores, sends or
 * compares the numeric value therefore depends on this exact order. Inserting, removing or
 * reordering a member renumbers everything after it.
 */
namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>Fields in pseudo sub-tables of Sample- and Compound-Tables</summary>
    public enum SampleAndCompoundFields
    {
        /// <summary>
        /// This line runs from Flag at 0 to RetentionIndex at 8. TailingFactor, two lines down, is
        /// 22, whereas FlagID.TailingFactor is 29, so casting between the two enums lands on a
        /// different member (22 read as FlagID is Accuracy) and conversion has to go by name.
        /// </summary>
        Flag, Filename, SampleName, SampleID, SampleType, CalPoint, Level, RT, RetentionIndex,
        ActualRetentionIndex, Unit, Area, Height, StandardConcentration, Concentration, PercentDiff,
        ISTDArea, ISTDHeight, AreaRatio, HeightRatio, PeakStart, PeakEnd, TailingFactor, Asymmetry, S2N,
        /// <summary>
        /// Ref1mz is 31. Each reference-ion block from Ref1 to Ref5 declares the same 16 members in
        /// the same order, so RefNmz is 31 + 16 × (N − 1): Ref2mz is 47, Ref3mz 63, Ref4mz 79 and
        /// Ref5mz 95, and Ref5PPMTolerance ends at 110. Adding a field to only one block breaks
        /// that stride.
        /// </summary>
        SimilarityIndex, Noise, QuantRRT, RefRRT, PercentDevRRT, RefMode, Ref1mz, Ref1IdentRange, Ref1SetRatio, Ref1ActualRatio,
        Ref1Measured, Ref1Result, Ref1Concentration, Ref1RatioPercentDiffStandard, Ref1SN, Ref1Noise, Ref1RRT, Ref1EventNumber, Ref1AllowanceAbs, Ref1AllowanceRel, Ref1UsePPM, Ref1PPMTolerance,
        Ref2mz, Ref2IdentRange, Ref2SetRatio, Ref2ActualRatio, Ref2Measured, Ref2Result, Ref2Concentration, Ref2RatioPercentDiffStandard, Ref2SN, Ref2Noise, Ref2RRT, Ref2EventNumber, Ref2AllowanceAbs, Ref2AllowanceRel, Ref2UsePPM, Ref2PPMTolerance,
        Ref3mz, Ref3IdentRange, Ref3SetRatio, Ref3ActualRatio, Ref3Measured, Ref3Result, Ref3Concentration, Ref3RatioPercentDiffStandard, Ref3SN, Ref3Noise, Ref3RRT, Ref3EventNumber, Ref3AllowanceAbs, Ref3AllowanceRel, Ref3UsePPM, Ref3PPMTolerance,
        Ref4mz, Ref4IdentRange, Ref4SetRatio, Ref4ActualRatio, Ref4Measured, Ref4Result, Ref4Concentration, Ref4RatioPercentDiffStandard, Ref4SN, Ref4Noise, Ref4RRT, Ref4EventNumber, Ref4AllowanceAbs, Ref4AllowanceRel, Ref4UsePPM, Ref4PPMTolerance,
        Ref5mz, Ref5IdentRange, Ref5SetRatio, Ref5ActualRatio, Ref5Measured, Ref5Result, Ref5Concentration, Ref5RatioPercentDiffStandard, Ref5SN, Ref5Noise, Ref5RRT, Ref5EventNumber, Ref5AllowanceAbs, Ref5AllowanceRel, Ref5UsePPM, Ref5PPMTolerance,
        /// <summary>
        /// AccuracyPercent, at 111, is the first value after the five reference-ion blocks.
        /// </summary>
        AccuracyPercent, RTPercentDiff, RTAbsDiff, Vial, Tray, InjectionVolume, AcquiredDateTime, AcquiredBy, PercentRSDConc, PercentRSDArea, Name, Type, ISTDGroup, Mz, Concentrations,
        Event, Band, PeakSlope, PeakWidth, BaselineDrift, CalcBy, CurveFitType, CurveZeroType, CurveWeightingType, UseCurveFitType, UseCurveZeroType, UseCurveWeightingType,
        QuantitationMethod, WindowBand, Spiked, NoiseFrom, NoiseTo, FoundRT, Recovery, CalcMode, ModeID, SampleAmount, DilFactor, FlagDescription, SampleFlagDescriptions,
        CompoundFlagDescriptions, QuantMethodFileName, RSquared, R, Position, SampleListReviewStatus, CompoundListReviewStatus, ResultsReviewStatus, Chart, AverageConc, AverageConcR1R2,
        RTAbsDiffISTD, RTAbsDiffStandard, ISTDRetentionTime, ConcOutsideCurve, SampleChart, CompoundChart, MlbSimilarityIndex, MlbRT, MlbCompoundName, MlbErrRT, CompoundCasNo, MolForm, TheoryMW,
        Comment1, Comment2, Coeff1, Coeff2, Coeff3, Intersection, CompoundGroupNo, TailingFactor10Percent, FullWidthAtHalfMax, NoiseCalcMethod, CompoundGroupType,
        CustomCalcResult1, CustomCalcResult2, CustomCalcResult3, CustomCalcResult4, CustomCalcResult5, CompoundRefIons, ResponseFactor, ResponseFactorRSD,
        ResponseFactorMean, ResponseFactorSD, RFMeanCurve, RFSDCurve, RFRSDCurve, RFDeviation, RefStdId, Comment, ISTDAmount, SampleNumber, Profile, TolerancePPM, Omnibox,
        MagnificationFactor, Integrate, ParentEvent, Channel, CollisionEnergy, Ion, IsotopicRatio, Score, FoundMz, Tolerance, Formula, IsotopeScore, Charge,
        Intensity, RTGroup, Group, LibraryCasNo, LibraryCompoundName, LibrarySynonym, LibraryTheoryMW, LibraryFormula, LibraryClass, LibraryFileName, LibraryURL,
        LibraryComment, LibraryRetentionTime, LibraryChromatogramComment, LibraryAdductIon, LibraryPrecursorIon, LibrarySPIDPrecursorIon, LibraryMSStage,
        LibraryIonization, LibraryCollisionEnergy, LibraryInstrument, LibraryDataFileName, LibraryAcquiredBy, LibraryAcquiredDateTime, LibrarySampleInfo,
        DBCSFilename, DBCSDateRegistered, DBCSUserName, DBCSOriginalPostrun, DBCSInstrumentType, DBCSInstrumentName, DBCSDataSetNumber, OriginalMethodFilename, DBCSProcFileFilename, DBCSProcFileVersion,
        DBCSProcFileDataNumber, DBCSProcFileDateRegistered, DBCSProcFileRegisteredBy, DBCSProcFileDateAcquired, DBCSProcFileAcquiredBy, DBCSProcFileDateModified, DBCSProcFileUpdatedBy, DBCSProcFileSoftwareName, DBCSProcFileLocked,
        DBCSProcFileAnalysisType, DBCSProcFileConfirmatoryResult, DBCSProcFileDataComment, DBCSProcFileComment, DBCSProcFileBatchFileName, DBCSProcFileBDSDateRegistered, DBCSProcFileBDSRegisteredBy, DBCSProcFileBDSNumber,
        DBCSMethodFileCreatedBy, DBCSMethodFileDateCreated, DBCSMethodFileDateModified, DBCSMethodFileName, DBCSMethodFileKeyword1, DBCSMethodFileKeyword2, DBCSMethodFileUpdatedBy, DBCSMethodFileVersion, DataComment, ISTDName, ISTDPeakAreaDeviationStandards, ISTDPeakAreaDeviationControls,
        /// <summary>
        /// The unsuffixed NTP and HETP here, Resolution on the next line and TheoPlatesPerMeter
        /// further down are separate members from the suffixed plate-count sets declared later, and
        /// their values do not follow those sets.
        /// </summary>
        AreaHeight, AreaPercent, BasePeakInt, BasePeakMz, CheckResults, CorrectionFactor, DetectionLimit, Deviation, DeviationPercent, DeviationRatio, HeightPercent, NTP, HETP, Kprime, Mark,
        PeakID, QuantitativeLimit, Resolution, Separation, StandardConcFactor, USPWidth, Width5Percent, Width10Percent, FirstHalfWidth5Percent, FirstHalfWidth10Percent, FirstHalfWidth50Percent, HeightStart, HeightEnd,
        AIResultConfidence, LC, ProcessRangeStart, ProcessRangeEnd, UsedStructForm,
        /// <summary>
        /// The per-ion mass errors are declared here as MDA/PPM pairs for Ref1 to Ref5, outside the
        /// 16-member reference blocks, so they do not follow the Ref1mz stride. The same holds for
        /// Ref1FoundMz to Ref5FoundMz on the next line.
        /// </summary>
        MassErrorMDA, MassErrorPPM, Ref1MassErrorMDA, Ref1MassErrorPPM, Ref2MassErrorMDA, Ref2MassErrorPPM, Ref3MassErrorMDA, Ref3MassErrorPPM, Ref4MassErrorMDA, Ref4MassErrorPPM, Ref5MassErrorMDA,
        Ref5MassErrorPPM, AcquisitionBatchFileName, ConcWithoutDilFactor, ResultFlagResult, CompoundFlagResult, SampleFlagResult, Ref1FoundMz, Ref2FoundMz, Ref3FoundMz, Ref4FoundMz, Ref5FoundMz, RTDiffScore, MassErrorScore,
        /// <summary>
        /// IstdPercentDiffStdMidArea here and IstdPercentDiffStdMidAreaSamples two lines down are
        /// distinct members whose values are not adjacent, because other members sit between them.
        /// </summary>
        Statistics, InstrumentName, Qvalue, MinimumSI, RSE, CollisionEnergySpread, IstdPercentDiffStdMidArea, IstdPercentDiffCCArea, RPD, PIR, Option1, Option2, Option3, Option4, Option5,
        Option6, Option7, Option8, Option9, Option10,
        IstdPercentDiffStdMidAreaSamples,
        RecoveryEPA, MatrixSpikeGroup, LowerPIR, UpperPIR,
        NormalizedConcentration,
        /// <summary>
        /// Four purity groups, 3Point, Upslope, Downslope and Minimum, each declare Threshold,
        /// Index and Similarity in that order across these two lines.
        /// </summary>
        Pda3PointPurityThreshold, Pda3PointPurityIndex, Pda3PointPuritySimilarity, PdaUpslopePurityThreshold, PdaUpslopePurityIndex, PdaUpslopePuritySimilarity, PdaDownslopePurityThreshold, PdaDownslopePurityIndex,
        PdaDownslopePuritySimilarity, PdaMinimumPurityThreshold, PdaMinimumPurityIndex, PdaMinimumPuritySimilarity,
        DynamicRangeExtensionFactor, DynamicRangeExtensionTime, DynamicRangeExtensionWaveLength, PdaLambdaMax, BackgroundFilePath, PerformanceAdvanced, PeakValleyRatio, PeakValleyHeight, DetectorName, IdentificationPeakSelectionMode, ConcentrationPercent,
        PdaSpectrumSimilarityWavelengthRange, PdaStandardSpectrum, PdaSpectrumSimilarityMatchFactor, CompoundChroFixedXAxisRange, CompoundChroFixedYAxisRange, TheoPlatesPerMeter,
        /// <summary>
        /// Each suffix from JP through USER declares the same four members, NTP, HETP, Resolution
        /// and TheoPlatesPerMeter, in that order, giving ten runs of four consecutive values.
        /// </summary>
        NTP_JP, HETP_JP, Resolution_JP, TheoPlatesPerMeter_JP, NTP_JP2, HETP_JP2, Resolution_JP2, TheoPlatesPerMeter_JP2,
        NTP_EP, HETP_EP, Resolution_EP, TheoPlatesPerMeter_EP, NTP_BP, HETP_BP, Resolution_BP, TheoPlatesPerMeter_BP, NTP_DAB, HETP_DAB, Resolution_DAB, TheoPlatesPerMeter_DAB,
        NTP_EMG, HETP_EMG, Resolution_EMG, TheoPlatesPerMeter_EMG, NTP_EMG50, HETP_EMG50, Resolution_EMG50, TheoPlatesPerMeter_EMG50, NTP_AH, HETP_AH, Resolution_AH, TheoPlatesPerMeter_AH,
        NTP_USP2, HETP_USP2, Resolution_USP2, TheoPlatesPerMeter_USP2, NTP_USER, HETP_USER, Resolution_USER, TheoPlatesPerMeter_USER,
        GroupName, PeakNo, CompoundNo, ISTDAmountSetting, LcGcChannel, ActualPdaSpectrumSimilarityMatchFactor, PerformanceRRT, TailingFactorUserDefined, SpectrumInformation, QualComponentStatus, TargetName,
        /// <summary>
        /// TargetRetentionIndex is the last member, so appending new names after it is the only
        /// change that keeps every earlier value the same.
        /// </summary>
        TargetMz, TargetRT, QualPeakType, DeconvolutionModel, SerialNo, HitNo, ComponentNo, RetentionTimeRatio, LibraryScore, LibraryRetentionIndexPenalty, LibraryType, LibraryRetentionIndex, LibraryRetentionIndexDiff, TargetRetentionIndex
    }
}
