using System;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>FlagID contains the IDs for the flags and is in the same order as listed in the SampleFlag and CompoundFlagAbs tables.</summary>
    public enum FlagID
    {
        /// <summary><para>Minimum Sample Concentration</para><para>discard for compound test</para></summary>
        MinConcentration,
        /// <summary><para>Maximum Sample Concentration</para><para>discard for compound test</para></summary>
        MaxConcentration,
        /// <summary><para>Minimum Sample concentration warning.</para><para>discard for compound test</para></summary>
        MinConcentrationWarning,
        /// <summary><para>Maximum Sample concentration warning.</para><para>discard for compound test</para></summary>
        MaxConcentrationWarning,
        /// <summary><para>Compound RT Tolerance -Absolute</para></summary>
        RTToleranceAbs,
        /// <summary><para>Compound RT Tolerance - Relative</para></summary>
        RTToleranceRel,
        /// <summary><para>Compound Reference Ions - Absolute.</para><para>discard for compound test</para></summary>
        RefIonsAbs,
        /// <summary><para>Compound Reference Ions - Relative.</para><para>discard for compound test</para></summary>
        RefIonsRel,
        /// <summary><para>Compound Reference Ions 1 - Absolute</para></summary>
        RefIonsAbs1,
        /// <summary><para>Compound Reference Ions 1 - Relative</para></summary>
        RefIonsRel1,
        /// <summary><para>Compound Reference Ions 2 - Absolute</para></summary>
        RefIonsAbs2,
        /// <summary><para>Compound Reference Ions 2 - Relative</para></summary>
        RefIonsRel2,
        /// <summary><para>Compound Reference Ions 3 - Absolute</para></summary>
        RefIonsAbs3,
        /// <summary><para>Compound Reference Ions 3 - Relative</para></summary>
        RefIonsRel3,
        /// <summary><para>Compound Reference Ions 4 - Absolute</para></summary>
        RefIonsAbs4,
        /// <summary><para>Compound Reference Ions 4 - Relative</para></summary>
        RefIonsRel4,
        /// <summary><para>Compound Reference Ions 5 - Absolute</para></summary>
        RefIonsAbs5,
        /// <summary><para>Compound Reference Ions 5 - Relative</para></summary>
        RefIonsRel5,
        /// <summary><para>Minimum Compound Coefficient of Determination (R/R^2)</para></summary>
        CoefficientsOfDetermination,
        /// <summary><para>Compound Calibration Range</para></summary>
        CalibrationRange,
        /// <summary>
        ///  <para>Compound Concentration Tolerance (Blank Samples)</para>
        ///  <para>Historically Maximum Blank Concentration</para>
        ///  <para>discard for compound test</para>
        /// </summary>
        MaxBlankConcentration,
        /// <summary><para>Compound Residual Percentage</para></summary>
        Residuals,
        /// <summary><para>Compound Accuracy Percentage</para></summary>
        Accuracy,
        /// <summary><para>Compound Maximum PercentRSD Conc</para></summary>
        MaxPercentageRSDConc,
        /// <summary><para>Compound Max PercentRSD Area</para></summary>
        MaxPercentageRSDArea,
        /// <summary><para>Compound Signal to Noise</para></summary>
        SignalToNoise,
        /// <summary><para>Compound Recovery Percentage</para></summary>
        Recovery,
        /// <summary><para>Max ISTD Deviation (as a percentage)</para></summary>
        ISTDPeakAreaDeviationStandards,
        /// <summary><para>Max Control Sample ISTD Deviation</para><para>discard for compound test</para></summary>
        ISTDPeakAreaDeviationControls,
        /// <summary><para>Tailing Factor</para></summary>
        TailingFactor,
        /// <summary><para>Compound Saturation</para></summary>
        Saturation,
        /// <summary><para>Library Min Similarity Index (SI)</para></summary>
        LibMinSI,
        /// <summary><para>RT Absolute Compared to ISTD</para><para>discard for compound test</para></summary>
        RTAbsISTD,
        /// <summary><para>Compound RT Absolute Difference (Standards)</para><para>discard for compound test</para></summary>
        RTAbsStandards,
        /// <summary><para>Library Compound RT Error</para></summary>
        LibErrorRT,
        /// <summary><para>Compound Relative Retention Time (RRT) Absolute.</para></summary>
        RRTAbsolute,
        /// <summary><para>Compound Relative Retention Time (RRT) Percent</para></summary>
        RRTPercent,
        /// <summary><para>Compounds Should Not Be This Value</para></summary>
        Uninitialized,
        /// <summary><para>Compound Minimum Concentration (Standards).</para><para>discard for compound test.</para></summary>
        MinConcStandard,
        /// <summary><para>Compound Minimum Warning Concentration (Standards)</para><para>discard for compound test</para></summary>
        MinConcWarningStandard,
        /// <summary><para>Compound Response Factor Deviation</para></summary>
        RFDeviation,
        /// <summary><para>Identification search Minimum SI</para></summary>
        MinSI,
        /// <summary><para>Compound Asymmetry</para></summary>
        Asymmetry,
        /// <summary><para>Identification (Formerly AI) Confidence (Result Confidence)</para></summary>
        AIResultConfidence,
        /// <summary><para>Mass Error MDA</para></summary>
        MassErrorMDA,
        /// <summary><para>Mass Error PPM</para></summary>
        MassErrorPPM,
        /// <summary><para>Mass Error Criteria (PPM or MDA)</para></summary>
        MassErrorCriteria,
        /// <summary><para>Library Identification Criteria Compound Name</para></summary>
        LibCompoundName,
        /// <summary><para>Isotope Score</para></summary>
        IsotopeScore,
        /// <summary><para>Quantitation Result</para></summary>
        QuantResult,
        /// <summary>
        /// <para> Coefficient of determination of corrected result mode</para>
        /// <para>(0.0 to 1.0).</para>
        /// <para>Note: </para>
        /// <para>In R², "2" is displayed as superscript.</para>
        /// </summary>
        CoeffOfDetR,
        /// <summary>
        ///  <para>Peak Detection Minimum Score</para>
        ///  <para>Obsolete. Scan systems use SpectrumAnalysisSettings</para>
        ///  <para>Formerly Locate min. score </para>
        /// </summary>
        MinScore,
        /// <summary>
        /// <para>Peak Detection Height Threshold</para>
        /// <para>Formerly Plot min. height</para>
        /// </summary>
        MinHeight,
        /// <summary>
        /// <para>ISTD Particular Area</para>
        /// <para> used by discard samples</para>
        /// </summary>
        MinISTDPeakArea,
        /// <summary>
        /// <para>"ISTD Area" lower alarm</para>
        /// <para> used by discard samples</para>
        /// </summary>
        MaxISTDPeakArea,
        /// <summary>
        /// <para>If Qvalue threshold </para>
        /// <para>discard for compound test</para>
        /// </summary>
        MinQvalue,
        /// <summary>
        /// <para>If Area Threshold Minimum Peak Area</para>
        /// <para>discard for compound test</para>
        /// </summary>
        MinPeakArea,
        /// <summary>
        /// <para>If Area Threshold Maximum Peak Area</para>
        /// <para>discard for compound test</para>
        /// </summary>
        MaxPeakArea,
        /// <summary>
        /// <para>50% Peak Width Threshold</para>
        /// <para>discard for compound test</para>
        /// </summary>
        PeakWidth50,
        /// <summary>
        /// <para>RSE 相対誤差（％）</para>
        /// </summary>
        RSE,
        /// <summary>
        /// <para>"ISTD Diff (Conc)": alarm discard</para>
        /// <para>discard for compound test</para>
        /// </summary>
        IstdDiffSelectedArea,
        /// <summary>
        /// <para>"ISTD Diff (CC Area)": Alarm upper limit threshold </para>
        /// </summary>
        IstdDiffCcArea,
        /// <summary>
        /// <para>RPD (Result Percent Difference)</para>
        /// </summary>
        RPD,
        /// <summary>
        /// <para>PIR (Purity)</para>
        /// </summary>
        [Obsolete("Use MinPIR and MaxPIR")]
        PIR,
        /// <summary>
        /// <para>RecoveryEPA (Difference between high and low values) </para>
        /// </summary>
        RecoveryEPA,
        /// <summary>
        /// <para>Coefficient of variation (％)</para>
        /// </summary>
        RFPercentRSDCurve,
        /// <summary>
        /// <para>Purity: lower limit value</para>
        /// </summary>
        MinPIR,
        /// <summary>
        /// <para>Purity: upper limit value (%)</para>
        /// </summary>
        MaxPIR,
        /// <summary>
        /// <para>Particular PeakArea Ratio lower limit</para>
        /// </summary>
        MinPeakAreaRatio,
        /// <summary>
        /// <para>Particular PeakArea Ratio upper limit</para>
        /// </summary>
        MaxPeakAreaRatio,
        /// <summary>
        /// <para>lib target spectrum result of check</para>
        /// </summary>
        LibTargetSpec,

    }
}
