using System;


namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// Class that stores quantitation parameters
    /// </summary>
    public partial class QuantitationParam
    {
        /// <summary>Use as a dilution factor</summary>
        public const short USE_DILFACTOR_TO_CONC      = 1;
        /// <summary>Us the dilution rate is not possible</summary>
        public const short USE_DILFACTOR_NOTUSE       = 2;        
        /// <summary>All files in correction curve</summary>
        public const short USE_DILFACTOR_TO_CURVE_AREA   = 10;
        /// <summary>Concentration baseder in correction curve</summary>
        public const short USE_DILFACTOR_TO_CURVE_CONC   = 11;

        /// <summary>Quantization method</summary>
        public short Method { get; set; }
        /// <summary>This is the same parameter as <see cref="Method"/>. for internal clarity. </summary>
        public QuantitationMode Mode
        {
            // Method and Mode hold one stored value; a short outside the enum still casts without
            // error.
            get { return (QuantitationMode)this.Method; }
            set { this.Method = (short)value; }
        }
        /// <summary>Quantitative value calculation target (0:Area, 1:Height)</summary>
        public short CalcBy { get; set; }
        /// <summary>Regression curve</summary>
        public short Function { get; set; }
        /// <summary>Is it consideration target of the inverse number of concentration weighted by square</summary>
        public short WeightedRegression { get; set; }
        /// <summary>It is included in the regression equation that do not have a ZEROTHROUGH is origin</summary>
        public short ZeroThrough { get; set; }
        /// <summary>Maximum level</summary>
        /// <remarks>0:standard concentration, 1: IS concentration, 2: Calib Level 1 , 3: Calib Level 2, ..., 66: Calib Level 64</remarks>
        public short LevelMax { get; set; }
        /// <summary>Y-axis data</summary>
        /// <remarks>0: Area or Height 1: RatioValue (Area or Height/ ISTD)</remarks>
        public short YaxisType { get; set; }
        /// <summary>The dilution factor (USE_DILFACTOR_TO...)</summary>
        public short UseDilfactor { get; set; }
        /// <summary>Reference Ion Relative Intensity Ratio</summary>
        public short DefaultRelIonRatio { get; set; }
        /// <summary>Upper/Lower values ​​treatment of the reference ion</summary>
        public short UseRefIonUpper { get; set; }
        /// <summary>Handling of the components that are detected in the target retention time but outside the retention time settings window</summary>
        public short KeepManualIdentification { get; set; }
        /// <summary>Correcting base line residue</summary>
        public short UseOffsetCorrect { get; set; }
        /// <summary>off set target level</summary>
        /// <remarks>0:standard concentration, 1: IS concentration, 2: Calib Level 1 , 3: Calib Level 2, ..., 66: Calib Level 64</remarks>
        public short OffsetCorrectLevel { get; set; }
        /// <summary> Merged spectrum search at compound identification </summary>
        public bool IsSearchMergedSpectrum { get; set; }
        /// <summary>Reference Ion Default Settings</summary>
        public short DefaultRefIonMode { get; set; }
        /// <summary>Unit name</summary>
        public string UnitName { get; set; }
        /// <summary>Concentration adding the standard sample</summary>
        public float[] Conc { get; set; }
        /// <summary>x-axis of the calibration graph</summary>
        [Obsolete("use MassCompoundResults.XAxisLabel")]
        public CalibGrapghLabel XAxisLabel
        {
            get
            {
                if ( (int)QuantitationMode.ISTD == this.Method )
                {
                    return CalibGrapghLabel.ConcRatio;
                }
                else
                {
                    return CalibGrapghLabel.Conc;
                }
            }
        }
        /// <summary> y-axis of the calibration graph  </summary>
        [Obsolete("use MassCompoundResults.YAxisLabel")]
        public CalibGrapghLabel YAxisLabel
        {
            get
            {
                CalibGrapghLabel ret = CalibGrapghLabel.HeightRatio;

                //The quantitative method ISTD case
                if ( (int)QuantitationMode.ISTD == this.Method )
                {
                    //Area
                    if( 0 == CalcBy )
                    {
                        ret = CalibGrapghLabel.AreaRatio;
                    }
                }
                //External standard method, Absolute calibration curve method
                else
                {
                    //Area
                    if( 0 == CalcBy )
                    {
                        ret = CalibGrapghLabel.Area;
                    }
                    else
                    {
                        ret = CalibGrapghLabel.Height;
                    }
                }
                return ret;
            }
        }
        /// <summary>Identification mode</summary>
        /// <remarks>0: retention time, 1: retention time + adjustment 2:scan, 3:retention time + scan</remarks>
        public short WbFlag { get; set; }
        /// <summary>Retention time window (ISTD reference component)</summary>
        public short RefWindow { get; set; }
        /// <summary>Retention time window (other than ISTD referenced component)</summary>
        public short TargWindow { get; set; }
        /// <summary>Identification Priority</summary>
        /// <remarks> ( 0:Software computes initially 1:The initial user conducts identification) </remarks>
        public short IdentifyPriority { get; set; }
        /// <summary>Expected response factor error can be accommodated (x0.01)</summary>
        public int DefaultBand { get; set; }
        /// <summary>Use Reference Ion Ratio for identification</summary>
        /// <remarks>
        /// 0 : Not use reference ion,
        /// 1 : Use reference ion on reference component identification,
        /// 2 : Use reference ion on target component identification,
        /// 3 : Always use reference ion.
        /// </remarks>
        public short UseRefions { get; set; }
        /// <summary>Use of the referenced spectrum index for the identification</summary>
        public short UseSindex { get; set; }
        /// <summary>The system selection of the expected response factor</summary>
        public short DefaultArMode { get; set; }
        /// <summary>Peak selection</summary>
        /// <remarks> ( 0:original peak, 1:extractable peak ) </remarks>
        public short PeakSelect { get; set; }
        /// <summary>Presence of integrated processing</summary>
        public short GroupingMode { get; set; }
        /// <summary>Spectral similarity threshold</summary>
        public short MinSi { get; set; }
        /// <summary>Retention time updating method for correction curve</summary>
        public short RtReplaceMode { get; set; }
        /// <summary>Calculation result treatment of the compounds for correction curve</summary>
        /// <remarks>0: record original calculation results, 1: Quantitative value of the ISTP revised to 0, 2: Quantitative value of the target the correction curve of the component revised to 0</remarks>
        public short ProctReplaceMode { get; set; }
        /// <summary>Specifies whether to update the reference ion crunch recalculation</summary>
        /// <remarks>0: not update 1: to update</remarks>
        public short IonratioReplaceMode { get; set; }
        /// <summary>The system selection of ion ratio</summary>
        public short DefaultIonRatio { get; set; }
        /// <summary>Use of fixed figures</summary>
        public short FigureMode { get; set; }
        /// <summary>Significant figures for the quantitative value</summary>
        public short SignifFigure { get; set; }
        /// <summary>Set the identification mode of the IrefP identify</summary>
        public short IrefpIdentifyMode { get; set; }
        /// <summary>Qauntitating event</summary>
        public short QuantEvent { get; set; }
        /// <summary>It is implemented after considering the distance of forward search or reverse search</summary>
        public bool IsReverseSearch { get; set; }
        /// <summary>Processing of the doubled packet</summary>
        /// <remarks>0: ON, 1:OFF</remarks>
        public short DeleteGroupingprocess { get; set; }
        /// <summary>Consideration of peak as contamination at a low ISTD concentrations</summary>
        public short IdenfifyContamination { get; set; }
        /// <summary>Allow maximum peak ISTD concentration value as a contamination (0.01%)</summary>
        public short MaxConctamination { get; set; }
        /// <summary>Search algorithm identification result</summary>
        /// <remarks>0: Greater similarity is the best, 1: Distance between retention times is best.</remarks>
        public short SearchIdentResult { get; set; }
        /// <summary> Whether the target pick is peak or not. (0:Single peak, 1 :Multi peak) </summary>
        public short MultiPeakIdentify { get; set; }
        /// <summary>Split peak detection number</summary>
        public short IdentifyNdPeaks { get; set; }
        /// <summary>Quantitative display unit</summary>
        public short UseFigure { get; set; }
        /// <summary>Confidence of the pick aggregation process system selection</summary>
        public short DefaultProcTimeMode { get; set; }
        /// <summary>Quantitation peak selection of the pick time wide unit</summary>
        public short DefaultProcTimeWb { get; set; }
        /// <summary>Quantitation peak selection of the pick time narrow unit</summary>
        public int DefaultProcTimeRt { get; set; }
        /// <summary>Number of split peak detection for correction curve</summary>
        public short UseCalibNdPeaks { get; set; }
        /// <summary>Number of split peak detection for quantitative</summary>
        public short QuantNdPeaks { get; set; }
        /// <summary>Handling of the target component peak that is not be identified by peak identification operation</summary>
        /// <remarks>0 : Don't erase, 1 : Erase it </remarks>
        public short RemoveUnidPeaks { get; set; }

        /// <summary>
        /// Conc always starts with 64 slots and UnitName as empty, never null, so Compare and Clone
        /// can read both directly.
        /// </summary>
        public QuantitationParam()
        {
            Conc = new float[64];
            UnitName = "";
        }

        public QuantitationParam Clone()
        {
            // The shallow copy would share the Conc array, so a fresh array is filled instead. It
            // is sized 64, so a Conc longer than 64 makes CopyTo throw, and a shorter one leaves
            // zeros at the end.
            QuantitationParam param = (QuantitationParam)MemberwiseClone();
            param.Conc = new float[64];
            this.Conc.CopyTo( param.Conc, 0 );
            return param;
        }

        public bool Compare( QuantitationParam trgParam )
        {
            // Returns true when any field differs. UseOffsetCorrect and OffsetCorrectLevel are not
            // checked here, so a change in only those two reports no difference.
            if ( ( this.Method != trgParam.Method )           || 
                 ( this.CalcBy != trgParam.CalcBy )           ||
                 ( this.Function != trgParam.Function )       ||
                 ( this.WeightedRegression != trgParam.WeightedRegression )  ||
                 ( this.ZeroThrough != trgParam.ZeroThrough )  ||
                 ( this.LevelMax != trgParam.LevelMax )      ||
                 ( this.YaxisType != trgParam.YaxisType )    ||
                 ( this.UseDilfactor != trgParam.UseDilfactor )  ||
                 ( this.DefaultRelIonRatio != trgParam.DefaultRelIonRatio ) ||
                 ( this.UseRefIonUpper != trgParam.UseRefIonUpper ) ||
                 ( this.KeepManualIdentification != trgParam.KeepManualIdentification ) ||
                 ( this.DefaultRefIonMode != trgParam.DefaultRefIonMode ) ||
                 ( this.UnitName != trgParam.UnitName ) ||
                 ( this.WbFlag != trgParam.WbFlag ) ||
                 ( this.RefWindow != trgParam.RefWindow ) ||
                 ( this.TargWindow != trgParam.TargWindow ) ||
                 ( this.IdentifyPriority != trgParam.IdentifyPriority ) ||
                 ( this.DefaultBand != trgParam.DefaultBand ) ||
                 ( this.UseRefions != trgParam.UseRefions ) ||
                 ( this.UseSindex != trgParam.UseSindex ) ||
                 ( this.DefaultArMode != trgParam.DefaultArMode ) ||
                 ( this.PeakSelect != trgParam.PeakSelect ) ||
                 ( this.GroupingMode != trgParam.GroupingMode ) ||
                 ( this.MinSi != trgParam.MinSi ) ||
                 ( this.RtReplaceMode != trgParam.RtReplaceMode ) ||
                 ( this.ProctReplaceMode != trgParam.ProctReplaceMode ) ||
                 ( this.IonratioReplaceMode != trgParam.IonratioReplaceMode ) ||
                 ( this.DefaultIonRatio != trgParam.DefaultIonRatio ) ||
                 ( this.FigureMode != trgParam.FigureMode ) ||
                 ( this.SignifFigure != trgParam.SignifFigure ) ||
                 ( this.IrefpIdentifyMode != trgParam.IrefpIdentifyMode ) ||
                 ( this.DeleteGroupingprocess != trgParam.DeleteGroupingprocess ) ||
                 ( this.IdenfifyContamination != trgParam.IdenfifyContamination ) ||
                 ( this.MaxConctamination != trgParam.MaxConctamination ) ||
                 ( this.SearchIdentResult != trgParam.SearchIdentResult ) || 
                 ( this.MultiPeakIdentify != trgParam.MultiPeakIdentify ) ||
                 ( this.IdentifyNdPeaks != trgParam.IdentifyNdPeaks ) ||
                 ( this.UseFigure != trgParam.UseFigure ) ||
                 ( this.DefaultProcTimeMode != trgParam.DefaultProcTimeMode ) ||
                 ( this.DefaultProcTimeWb != trgParam.DefaultProcTimeWb ) ||
                 ( this.DefaultProcTimeRt != trgParam.DefaultProcTimeRt ) ||
                 ( this.IsReverseSearch != trgParam.IsReverseSearch ) ||
                 ( this.QuantEvent != trgParam.QuantEvent ) ||
                 ( this.UseCalibNdPeaks != trgParam.UseCalibNdPeaks ) || 
                 ( this.QuantNdPeaks != trgParam.QuantNdPeaks ) ||
                 ( this.RemoveUnidPeaks != trgParam.RemoveUnidPeaks ) ||
                 ( this.IsSearchMergedSpectrum != trgParam.IsSearchMergedSpectrum ) )
            {
                return true;
            }

            // A length mismatch counts as a difference and also stops the loop below from indexing
            // past the shorter array.
            if( this.Conc.Length != trgParam.Conc.Length )
            {
                return true;
            }

            for( int i = 0; i < this.Conc.Length; i++ )
            {
                // Floats are compared exactly; a rounding difference counts as a change.
                if( this.Conc[ i ] != trgParam.Conc[ i ] )
                {
                    return true;
                }
            }

            return false;

        }


        /// <summary> Calibration curve clear necessity check </summary>
        int IsNeedClearCalcurveForQuantParam( QuantitationParam newParam )
        {
            // Bit mask: bit 1 flags a change to the calibration curve fit, and bit 2 flags a
            // change that also requires clearing the curve. A mode or CalcBy change sets both,
            // giving 3.
            int ret = 0;

            //Quantitative processing mode, Area / Height-based
            if( ( this.Method  != newParam.Method ) ||
                ( this.CalcBy != newParam.CalcBy ) )
            {
                // A different quantitation mode or a switch between area and height puts the
                // stored curve on another basis, so both bits are set.
                ret |= 3;
            }

            //Regression, unweighted origin
            if( ( this.Function != newParam.Function ) ||
                ( this.ZeroThrough != newParam.ZeroThrough ) ||
                ( this.WeightedRegression != newParam.WeightedRegression ) ||                
                ( this.YaxisType != newParam.YaxisType ) ||
                ( this.UseOffsetCorrect != newParam.UseOffsetCorrect ) ||
                ( ( 1 == newParam.UseOffsetCorrect ) && ( this.OffsetCorrectLevel != newParam.OffsetCorrectLevel ) ) )
            {
                // Regression settings only set bit 1, so on their own they never make
                // IsClearCalCurve return true.
                ret |= 1;
            }

            return ret;
        }

        /// <summary>
        /// Determine whether the calibration curve to be cleared from none curve it.
        /// </summary>
        /// <param name="newParam">Quantization Parameters new</param>
        /// <returns>(TRUE:By clearing)</returns>
        public bool IsClearCalCurve( QuantitationParam newParam )
        {
            // Only bit 2 is tested. For example, a Function change alone gives 1, and 1 & 2 is 0,
            // so the result is false; a CalcBy change gives 3, and 3 & 2 is 2, so the result is
            // true.
            if( ( this.IsNeedClearCalcurveForQuantParam( newParam ) & 2 ) > 0 )
            {
                return true;
            }
            return false;
        }
    }
}
