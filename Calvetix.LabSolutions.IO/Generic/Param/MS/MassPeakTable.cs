using System;
using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    ///     Representing each peak.<br />
    ///     <br />
    ///     This class may show different values depending on calculation method.<br />
    ///     The Calculation Methos is defined <see cref="ECalculationMethod" />.<br />
    ///     <br />
    ///     There are 3 restrictions on get procedure of each Peak info.<br />
    ///     <br />
    ///     (1) PEAK_ERRFLAG_COELPK : Co-eluted Peak Error<br />
    ///     (2) PEAK_ERRFLAG_COLCHKxx : Result of Parameter Error Check<br />
    ///     (3) PEAK_FLAG_SATURATE : Saturated Peak<br />
    ///     <br />
    ///     And the Peak information calculated may be correct. But you can set error flag about these peaks by the PolarisPlus.exe.<br />
    ///     After Checking <see cref="MassPeakTable.PeakFlag" /><br />
    ///     <br />
    /// </summary>
    /// <remarks>
    /// 1.4.0.0:This class imports file from old version like ms file of LabSolutions LCMS version 5.61 or 5.75.<br />
    /// Not all of the property of the old version is available since the new version uses the different calculation method.<br />
    /// In case the property of the old version is different from the new, the old version is marked as obsolete.<br />
    /// </remarks>
    public partial class MassPeakTable
    {
        #region Peak flag info

        /// <summary> The first peak of hump </summary>
        public const uint PEAK_FLAG_1STHPEAK = 0x00000001;
        /// <summary> waveform calc flag </summary>
        public const uint PEAK_FLAG_CALCPEAK = 0x00000002;
        /// <summary> leading main </summary>
        public const uint PEAK_FLAG_LEADINGMAIN = 0x00000004;
        /// <summary> Final peak </summary>
        public const uint PEAK_FLAG_FINAL = 0x00000008;
        /// <summary> The first peak of hump </summary>
        public const uint PEAK_FLAG_1STPEAK = 0x00000010;
        /// <summary> tailing main </summary>
        public const uint PEAK_FLAG_TAILINGMAIN = 0x00000020;
        /// <summary> Error flag peak </summary>
        public const uint PEAK_FLAG_ERROR = 0x00000040;
        /// <summary> hump peak </summary>
        public const uint PEAK_FLAG_HPEAK = 0x00000080;
        /// <summary> tailing part </summary>
        public const uint PEAK_FLAG_TAILING = 0x00000100;
        /// <summary> forced end </summary>
        public const uint PEAK_FLAG_FORCE1 = 0x00000200;
        /// <summary> forced end </summary>
        public const uint PEAK_FLAG_FORCE2 = 0x00000400;
        /// <summary> leading information </summary>
        public const uint PEAK_FLAG_LEADING = 0x00000800;
        /// <summary> Hump drop </summary>
        public const uint PEAK_FLAG_HDOWN = 0x00001000;
        /// <summary> Min Area, Min Height check invalid </summary>
        public const uint PEAK_FLAG_CUTMINAREA = 0x00002000;
        /// <summary> Manual peak identification </summary>
        public const uint PEAK_FLAG_MANUAL_IDENTIFY = 0x00004000;
        /// <summary> manual integration </summary>
        public const uint PEAK_FLAG_MANUALINTEG = 0x00008000;
        /// <summary> saturated waveform (only detected now) </summary>
        public const uint PEAK_FLAG_SATURATE = 0x00010000;
        /// <summary> Correct Saturated Peak </summary>
        public const uint PEAK_FLAG_SATPKCORRECT = 0x02000000;
        /// <summary> Error if there is something </summary>
        public const uint PEAK_FLAG_ERRORINFO = 0x0C000000;
        /// <summary> Decon area - not used (use deconv list information instead) </summary>
        public const uint PEAK_FLAG_DECONV = 0x10000000;
        /// <summary> Extended peak before deconvolution </summary>
        public const uint PEAK_FLAG_COELUTION_XIC = 0x20000000;
        /// <summary> Co-eluted peak </summary>
        public const uint PEAK_FLAG_COELUTION = 0x40000000;
        #endregion

        #region Properties

        /// <summary>  Peak flag (It includes various information such as whether the peak is a main peak or fragment peak (2nd peak). "PEAK_FLAG_xxxx" is defined as constant. It is a combination. </summary>
        /// <remarks>
        /// [Mapping from v1.xx]
        /// "Flag" element at binary
        /// </remarks>
        public uint PeakFlag { get; internal set; }

        /// <summary> Retention time </summary>
        public int Rt { get; set; }

        /// <summary> Peak Area (Absolute value) </summary>
        /// <remarks>
        ///  1. Since area is measured from AreaS field of XiC, the result may slightly differ from the chromatogram area.<br />
        ///  2. In case PEAK_ERR_COL_CHK_AREA is set to ColchkErrFlag, this field is invalid.<br />
        ///  3. In case CHK_AREA_WARN of ErrorLevel is set to ColchkErrLvl, this field has the value even when PEAK_ERR_COL_CHK_AREA is set to ColchkErrFlag<br />
        /// </remarks>
        public double Area { get; internal set; }

        /// <summary> Peak Area (%) </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "AreaPer" element at binary
        /// </remarks>
        public double AreaRatio { get; internal set; }

        /// <summary> Peak Height (Absolute Height) </summary>
        /// <remarks>
        /// 1. In case PEAK_ERR_COL_CHK_HEIGHT is set to ColchkErrFlag, this field is invalid.<br />
        /// 2. In case CHK_HEIGHT_WARN of ErrorLevel is set to ColchkErrLvl, this field has the value even when PEAK_ERR_COL_CHK_HEIGHT is set to ColchkErrFlag<br />
        /// </remarks>
        public double Height { get; internal set; }

        /// <summary> Peak Height (%) </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "HeightPer" element at binary
        /// </remarks>
        public double HeightRatio { get; internal set; }

        /// <summary>
        /// 	M1 H1 T1	<br />
        /// 	  +--------+	<br />
        /// 	  |   | H2 |	<br />
        /// 	--------+	<br />
        /// 	0	M2 T2	<br />
        /// </summary>
        /// <remarks>
        /// H1:<br />
        /// 1. In case PEAK_ERR_COL_CHK_HEIGHT is set to ColchkErrFlag, this field is invalid.<br />
        /// 2. In case CHK_HEIGHT_WARN of ErrorLevel is set to ColchkErrLvl, this field has the value even when PEAK_ERR_COL_CHK_HEIGHT is set to ColchkErrFlag<br />
        /// </remarks>
        public double H1 { get; internal set; }

        /// <summary>
        /// 	M1 H1 T1	<br />
        /// 	  +--------+	<br />
        /// 	  |   | H2 |	<br />
        /// 	--------+	<br />
        /// 	0	M2 T2	<br />
        /// </summary>
        /// <remarks>
        /// H1:<br />
        /// 1. In case PEAK_ERR_COL_CHK_HEIGHT is set to ColchkErrFlag, this field is invalid.<br />
        /// 2. In case CHK_HEIGHT_WARN of ErrorLevel is set to ColchkErrLvl, this field has the value even when PEAK_ERR_COL_CHK_HEIGHT is set to ColchkErrFlag<br />
        /// </remarks>
        public double H2 { get; internal set; }

        /// <summary>
        /// 	M1 H1 T1	<br />
        /// 	  +--------+	<br />
        /// 	  |   | H2 |	<br />
        /// 	--------+	<br />
        /// 	0	M2 T2	<br />
        /// </summary>
        public int T1 { get; set; }

        /// <summary>
        /// 	M1 H1 T1 
        /// 	  +--------+
        /// 	  |   | H2 |
        /// 	--------+
        /// 	0	M2 T2
        /// </summary>
        public int T2 { get; set; }

        /// <summary> Area of beginning part (leading part of the peak beyond the perpendicular line which was derived by dividing the height of the peak into two(2) at a point called 'Ah'.)  1.12.0 Data type:Integer-&gt;Real </summary>
        public double Ah { get; internal set; }

        /// <summary> Peak start mass of the peak </summary>
        public int StartMass { get; internal set; }

        /// <summary>  Peak ending mass (The mass of the peak's end) </summary>
        public int EndMass { get; internal set; }

        /// <summary>  Peak start raw data mass of the peak (not including offset) </summary>
        public int StartMassRaw { get; internal set; }

        /// <summary>  Peak end raw data mass of the peak (not including offset) </summary>
        public int EndMassRaw { get; internal set; }

        /// <summary> Segment number </summary>
        /// <remarks>
        /// Maximum 99 segments.<para/>
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </remarks>
        public short Segment { get; set; }

        /// <summary> Event number </summary>
        public short EventNo { get; set; }

        /// <summary> Type of Segment (whether Segment is SIM or SCAN) </summary>
        /// <remarks>
        /// In case of Database(PMF), this property has one of values defined by PeakTypes.xxx.<para/>
        /// </remarks>
        public PeakTypes PeakType { get; internal set; }

        /// <summary> wheter this is a target chromatogram or identified peak </summary>
        public short IsId { get; internal set; }

        /// <summary> Error Flag of peak detection </summary>
        public ushort PeaktErr { get; internal set; }

        /// <summary> Peak index </summary>
        public ushort PeakNum { get; internal set; }

        /// <summary> Si value </summary>
        public short CalculatedSi { get; internal set; }

        /// <summary> T5 starting time </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int T5_s { get; internal set; }

        /// <summary> T5 ending time </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int T5_e { get; internal set; }

        /// <summary> T10 starting time </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int T10_s { get; internal set; }

        /// <summary> T10 ending time </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int T10_e { get; internal set; }

        /// <summary> T50 starting time </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int T50_s { get; internal set; }

        /// <summary> T50 ending time </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int T50_e { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of USP width from top of the peak. </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int TUsp_s { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of USP width from top of the peak. </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int TUsp_e { get; internal set; }

        /// <summary>  Base peak mass within peak range.  Base peak is the ion for which the greatest intensity is recorded in the mass spectrum obtained per time cycle. </summary>
        public int BasePeakMass { get; internal set; }

        /// <summary>  Base peak mass raw data within peak range (not including offset).  Base peak is the ion for which the greatest intensity is recorded in the mass spectrum obtained per time cycle. </summary>
        public int BasePeakMassRaw { get; internal set; }

        /// <summary>  Base peak intensity within peak range.  Base peak is the ion for which the greatest intensity is recorded in the mass spectrum obtained per time cycle. </summary>
        public int BasePeakInt { get; internal set; }

        /// <summary>  Height at starting time of "TUspInfl_s" </summary>
        public double HUsp_s { get; internal set; }

        /// <summary>  Height at ending time of "TUspInfl_e" </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public double HUsp_e { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "FUspS" element at binary<br />
        /// </summary>
        /// <remarks>
        /// This value is the intensity of the point at the start time of "TUspInfl_s".<br />
        /// [FUSP Infection Point Mark] is "TUspInfl_s".<br />
        /// </remarks>
        public double FUsp_s { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "FUspE" element at binary<br />
        /// </summary>
        /// <remarks>
        ///  This value is the intensity of the point at the end time of "TUspInfl_e".<br />
        ///  [FUSP Infection Point Mark] is "TUspInfl_e".
        /// </remarks>
        public double FUsp_e { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of user defined plate height from top of the peak. </summary>
        /// <remarks>
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </remarks>
        public int TUserPlate_s { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of user defined plate height from top of the peak.
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </summary>
        /// <remarks>
        /// In case of Database(PMF), this property does not have valid value.
        /// </remarks>
        public int TUserPlate_e { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of user defined tailing factor height from top of the peak. </summary>
        /// <remarks>
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </remarks>
        public int TUserTailing_s { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of user defined tailing factor height from top of the peak. </summary>
        /// <remarks>
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </remarks>
        public int TUserTailing_e { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of user defined resolution height from top of the peak. </summary>
        /// <remarks>
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </remarks>
        public int TUserResolution_s { get; internal set; }

        /// <summary> Time at tailing position of perpendicular line lowered at the point of user defined resolution height from top of the peak. </summary>
        /// <remarks>
        /// In case of Database(PMF), this property does not have valid value. It has zero (0).
        /// </remarks>
        public int TUserResolution_e { get; internal set; }

        /// <summary> Concentration </summary>
        public double Conc { get; internal set; }

        /// <summary> Component identification Number </summary>
        public short IdNo { get; internal set; }

        /// <summary> Group number </summary>
        public short GrNo { get; internal set; }

        /// <summary>  Offset (unit:milisecond) </summary>
        public int Offset { get; internal set; }

        /// <summary> Area percentage (% relative area) </summary>
        /// <remarks>
        /// Ex.) If the sum of area is 1000 and this peak has corresponding to 70% of the peak area, "AreaRatio" is 70.0 and "Area" is 698.<br />
        /// Area is from getting XiC, so the result may slightly differ from the chromatogram area.<br />
        /// </remarks>
        public double AreaPct { get; internal set; }

        /// <summary> Height percentage (% relative height) </summary>
        /// <remarks>
        /// Ex.) If the sum of height is 500 and this peak has corresponding to 61% of the peak height, "HeightRatio" is 61.0 and "Height" is 307.
        /// </remarks>
        public double HeightPct { get; internal set; }

        /// <summary>
        /// Error flag array<br />
        /// arrErrFlag\[0\]: Default method<br />
        /// arrErrFlag\[1\]: JP<br />
        /// arrErrFlag\[2\]: JP(2)<br />
        /// arrErrFlag\[3\]: EP<br />
        /// arrErrFlag\[4\]: BP<br />
        /// arrErrFlag\[5\]: DAB<br />
        /// arrErrFlag\[6\]: EMG<br />
        /// arrErrFlag\[7\]: EMG50<br />
        /// arrErrFlag\[8\]: AH<br />
        /// arrErrFlag\[9\]: USP(2)<br />
        /// arrErrFlag\[16\]: Defined by User<br />
        /// </summary>
        /// <remarks>
        /// [Mapping from v1.xx]<br />
        /// "ColChkErrFlagEtc" element at binary<br />
        /// <br />
        /// Error code is defined as below<br />
        /// PEAK_ERR_COLCHKTAILING = 0x0001,<br />
        /// PEAK_ERR_COLCHKN       = 0x0002,<br />
        /// PEAK_ERR_COLCHKHETP    = 0x0004,<br />
        /// PEAK_ERR_COLCHKA       = 0x0008,<br />
        /// PEAK_ERR_COLCHKAH      = 0x0010,<br />
        /// PEAK_ERR_COLCHKS       = 0x0020
        /// </remarks>
        public ushort[] ColchkErrFlag { get; internal set; }

        /// <summary> Capacity factor </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "KPrime" element at binary
        /// </remarks>
        public double KPrime { get; internal set; }

        /// <summary>
        /// Number of theoretical plates<br />
        /// NumberTheoPlate\[0\]: Default method<br />
        /// NumberTheoPlate\[1\]: JP<br />
        /// NumberTheoPlate\[2\]: JP(2)<br />
        /// NumberTheoPlate\[3\]: EP<br />
        /// NumberTheoPlate\[4\]: BP<br />
        /// NumberTheoPlate\[5\]: DAB<br />
        /// NumberTheoPlate\[6\]: EMG<br />
        /// NumberTheoPlate\[7\]: EMG50<br />
        /// NumberTheoPlate\[8\]: AH<br />
        /// NumberTheoPlate\[9\]: USP(2)<br />
        /// NumberTheoPlate\[CUSTOMCALCTYPE_MAX-1\]: Defined by User
        /// </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "LCTheoPlatesN" element at binary
        /// </remarks>
        public double[] NumberTheoPlate { get; internal set; }

        /// <summary>
        /// Get the value of 'Height Equivalent to a Theoretical Plate'<br />
        /// HeightTheoPlate\[0\]: Default method<br />
        /// HeightTheoPlate\[1\]: JP<br />
        /// HeightTheoPlate\[2\]: JP(2)<br />
        /// HeightTheoPlate\[3\]: EP<br />
        /// HeightTheoPlate\[4\]: BP<br />
        /// HeightTheoPlate\[5\]: DAB<br />
        /// HeightTheoPlate\[6\]: EMG<br />
        /// HeightTheoPlate\[7\]: EMG50<br />
        /// HeightTheoPlate\[8\]: AH<br />
        /// HeightTheoPlate\[9\]: USP(2)<br />
        /// HeightTheoPlate\[CUSTOMCALCTYPE_MAX-1\]: Defined by User
        /// </summary>
        public double[] HeightTheoPlate { get; internal set; }

        /// <summary>
        /// Tailing factor<br />
        /// </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "RTailingFactor1794" element at binary<br />
        /// </remarks>
        public double TailingFactor { get; internal set; }

        /// <summary>
        /// Get 'Peak Resolution'<br />
        /// Resolution\[0\]: Default method<br />
        /// Resolution\[1\]: JP<br />
        /// Resolution\[2\]: JP(2)<br />
        /// Resolution\[3\]: EP<br />
        /// Resolution\[4\]: BP<br />
        /// Resolution\[5\]: DAB<br />
        /// Resolution\[6\]: EMG<br />
        /// Resolution\[7\]: EMG50<br />
        /// Resolution\[8\]: AH<br />
        /// Resolution\[9\]: USP(2)<br />
        /// Resolution\[CUSTOMCALCTYPE_MAX-1\]: Defined by User
        /// </summary>
        public double[] Resolution { get; internal set; }

        /// <summary> Separation Factor </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "SeparationFc" element at binary<br />
        /// </remarks>
        public double SeparationFactor { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "RUspTn" element at binary<br />
        /// </summary>
        /// <remarks>
        /// 1.15.0.0 Data type:short-&gt;Real<br />
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "SeparationFc" element at binary<br />
        /// </remarks>
        public double TailingFactor10 { get; internal set; }

        /// <summary> Get 'Similarity index' </summary>
        public double SimIndex { get; internal set; }

        /// <summary> Relative retention time </summary>
        public double RelativeRt { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "RUspTnUser" element at binary
        /// </summary>
        /// <remarks>
        /// 1.15.0.0 Data type:short-&gt;Real<br />
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "RUspTnUser" element at binary
        /// </remarks>
        public double TailingFactorUser { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "TUspInflS" element at binary
        /// </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int TUspInfl_s { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "TUspInflE" element at binary
        /// </summary>
        /// <remarks>
        /// 1.31.0.0 the length of conversion factor to seconds changed to fine-grained one from 10m1seconds.<br />
        /// For example, the value of this field before 1.31 is 3436400 seconds while the value after 1.31 is 206184081 seconds.<br />
        /// That's because the precision of conversion is fine-grained in current LabSolutions version to improve retention time accuracy.
        /// </remarks>
        public int TUspInfl_e { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "HUspInflS" element at binary
        /// </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:short-&gt;double(180. -&gt; 180)
        /// [Mapping from v1.xx]<br />
        /// "HUspInflS" element at binary
        /// </remarks>
        public double HUspInfl_s { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "HUSPInflE" element at binary
        /// </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:short-&gt;double(180. -&gt; 180)
        /// [Mapping from v1.xx]<br />
        /// "HUspInflE" element at binary
        /// </remarks>
        public double HUspInfl_e { get; internal set; }

        /// <summary>
        /// [Mapping from v1.xx]<br />
        /// "CalcFlag" element at binary
        /// </summary>
        public ushort CalcFlag { get; internal set; }

        /// <summary> S/N ratio </summary>
        /// <remarks>
        /// 1.31.0.0 Data type:int -&gt; double<br />
        /// [Mapping from v1.xx]<br />
        /// "SN" element at binary
        /// </remarks>
        public double SnRatio { get; internal set; }

        /// <summary> Noise </summary>
        public double Noise { get; internal set; }

        /// <summary> Detection limit </summary>
        public double DetectLimit { get; internal set; }

        /// <summary> Quantization limit </summary>
        public double QuantLimit { get; internal set; }

        /// <summary> Peak name (maximum 128 characters) </summary>
        public string Name { get; internal set; }

        /// <summary> Channel number of Chromatogram </summary>
        public short Channel { get; internal set; }

        /// <summary> (only in Peak Analysis V.4.10 or later) Reliability of peak </summary>
        public short Confidence { get; internal set; }

        /// <summary> (only in Peak Analysis V.4.10 or later) Valley point value of peak </summary>
        /// <remarks>
        ///  1. Since PeakValley is measured from AreaS field of XiC, the result may slightly differ from the chromatogram area.<br />
        /// </remarks>
        public double PeakValley { get; internal set; }

        /// <summary> Data of peak height before baseline correction </summary>
        public double H1PreBS { get; internal set; }

        /// <summary> Data of peak height before baseline correction </summary>
        public double H2PreBS { get; internal set; }


        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_USP
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.USP);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_JP
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.JP);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_JP2
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.JP2);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_EP
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.EP);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_BP
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.BP);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_DAB
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.DAB);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_EMG
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.EMG);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_EMG50
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.EMG50);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_AH
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.AH);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_USP2
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.USP2);
            }
        }

        /// <summary>
        /// Get 'The Number of Theoretical Plates'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? NumberTheoPlate_USER
        {
            get
            {
                return this.NumberTheoPlateForCalculationMethod((short)ECalculationMethod.USER);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_USP
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.USP);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_JP
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.JP);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_JP2
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.JP2);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_EP
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.EP);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_BP
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.BP);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_DAB
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.DAB);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_EMG
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.EMG);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_EMG50
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.EMG50);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_AH
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.AH);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_USP2
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.USP2);
            }
        }

        /// <summary>
        /// Get 'Height Equivalent to a Theoretical Plate'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? HeightTheoPlate_USER
        {
            get
            {
                return this.HeightTheoPlateForCalculationMethod((short)ECalculationMethod.USER);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_USP
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.USP);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_JP
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.JP);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_JP2
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.JP2);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_EP
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.EP);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_BP
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.BP);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_DAB
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.DAB);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_EMG
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.EMG);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_EMG50
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.EMG50);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_AH
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.AH);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_USP2
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.USP2);
            }
        }

        /// <summary>
        /// Get 'Theoretical Plates Per Meter'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? TheoPlatesPerMeter_USER
        {
            get
            {
                return this.TheoPlatesPerMeterForCalculationMethod((short)ECalculationMethod.USER);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_USP
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.USP);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_JP
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.JP);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_JP2
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.JP2);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_EP
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.EP);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_BP
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.BP);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_DAB
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.DAB);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_EMG
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.EMG);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_EMG50
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.EMG50);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_AH
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.AH);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_USP2
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.USP2);
            }
        }

        /// <summary>
        /// Get 'Peak Resolution'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Resolution_USER
        {
            get
            {
                return this.ResolutionForCalculationMethod((short)ECalculationMethod.USER);
            }
        }

        /// <summary>
        /// Get "Capacity factor"
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? KPrime_Common
        {
            get
            {
                return this.KPrime_AllCalcMethods();
            }
        }

        /// <summary>
        /// Get 'Separation Factor'
        /// </summary>
        /// <returns> Return Null when the error is set for each ECalculationMethod flag.</returns>
        public double? Separation_Common
        {
            get
            {
                return this.Separation_AllCalcMethods();
            }
        }

        /// <summary>
        /// Every per-method array (ColchkErrFlag, NumberTheoPlate, HeightTheoPlate, Resolution) is
        /// sized by this constant in both the constructor and Clone, so valid method indexes run 0
        /// to 15; an ECalculationMethod value of 16 or more would throw IndexOutOfRangeException in
        /// the per-method getters.
        /// </summary>
        internal const int CUSTOMCALCTYPE_MAX = 16; 	 	// custom calculation method type maximum

        /// <summary>
        /// These are the bits tested in ColchkErrFlag entries; each getter below checks only the
        /// one bit tied to its own figure, so an entry can carry other error bits and the value is
        /// still returned.
        /// </summary>
        internal const uint PEAK_ERRFLAG_COLCHKTAILING = 0x0001;
        internal const uint PEAK_ERRFLAG_COLCHKN = 0x0002;
        internal const uint PEAK_ERRFLAG_COLCHKHETP = 0x0004;
        internal const uint PEAK_ERRFLAG_COLCHKS = 0x0020;
        /// <summary>
        /// This bit is 0x0010, the same bit the ColchkErrFlag remarks list as PEAK_ERR_COLCHKAH, so
        /// a set 0x0010 nulls the Resolution getters.
        /// </summary>
        internal const uint PEAK_ERRFLAG_COLCHKRESOL = 0x0010;

        /// <summary>
        /// leading or misdetected
        /// </summary>
        internal bool IsLeading
        {
            get
            {
                // Any nonzero result of the mask counts as set; the bit is tested alone, whatever
                // other PeakFlag bits hold.
                return !((PeakFlag & PEAK_FLAG_LEADING) == 0);
            }
        }

        /// <summary>
        /// tailing or misdetected
        /// </summary>
        internal bool IsTailing
        {
            get
            {
                return !((PeakFlag & PEAK_FLAG_TAILING) == 0);
            }
        }


        /// <summary>
        /// used in search
        /// </summary>
        internal bool IsLeadingMain
        {
            get
            {
                // The 0U literal keeps the comparison in uint, matching the uint PeakFlag and
                // constant.
                return !((PeakFlag & PEAK_FLAG_LEADINGMAIN) == 0U);
            }
        }

        #endregion


        /// <summary> Start time of flat part of noise for NoiseCalcMode setting (manual setting only) </summary>
        public int NoiseStartTime { get; set; }

        /// <summary> End time of flat part of noise for NoiseCalcMode setting (manual setting only!)  Unit is "ms". </summary>
        public int NoiseEndTime { get; set; }

        /// <summary> Method for noise calculation. </summary>
        public ENoiseMethod NoiseCalcMethod { get; set; }

        /// <summary> Mode for noise calculation. </summary>
        public short NoiseCalcMode { get; set; }

        /// <summary>  Retention index of software calculation </summary>
        internal float RetIndex { get; set; }

        /// <summary> CAS No. </summary>
        public uint CasNo { get; set; }


        /// <summary>
        /// Member constructor
        /// </summary>
        public MassPeakTable()
        {
            // The arrays are allocated at full length here so the per-method getters can index
            // them without a null or length check.
            this.ColchkErrFlag = new ushort[CUSTOMCALCTYPE_MAX];
            this.NumberTheoPlate = new double[CUSTOMCALCTYPE_MAX];
            this.HeightTheoPlate = new double[CUSTOMCALCTYPE_MAX];
            this.Resolution = new double[CUSTOMCALCTYPE_MAX];

            // Name starts as an empty string rather than null so Compare and callers can read it
            // before a value is assigned.
            this.Name = "";
        }


        /// <summary>
        /// Get 'Tailing Factor' for LabSolutions EP
        /// </summary>
        public double TailingFactorForEnviron
        {
            get
            {
                // Both T10 times at zero are treated as "not calculated", and the factor is
                // reported as 0.0 instead of being computed from missing times.
                if (T10_s == 0 && T10_e == 0)
                {
                    return 0.0;
                }

                // This is the leading half-width at 10 % height: the distance from the T10 start
                // to the retention time, in the same time units as Rt.
                var tMS = Rt - T10_s;

                // A zero or negative leading half-width would divide by zero or flip the sign, so
                // 0.0 is returned instead.
                if (tMS <= 0)
                {
                    return 0.0;
                }

                var tPEND = T10_e - Rt;

                // The result is the trailing half-width over the leading one, for example Rt 1000,
                // T10_s 900 and T10_e 1150 give 150 / 100 = 1.5; integer times are cast so the
                // division is not truncated.
                return tPEND / (double)tMS;
            }
        }

        /// <summary>
        /// Make a copy of this instance
        /// </summary>
        /// <returns>Cloned instance</returns>
        public MassPeakTable Clone()
        {
            // MemberwiseClone copies value fields and the Name reference (strings are immutable),
            // but the four arrays would still be shared, so each one is reallocated below.
            MassPeakTable result = (MassPeakTable)MemberwiseClone();
            // Fresh arrays of CUSTOMCALCTYPE_MAX entries, so changing the clone's arrays never
            // touches this instance.
            result.ColchkErrFlag = new ushort[MassPeakTable.CUSTOMCALCTYPE_MAX];
            result.NumberTheoPlate = new double[MassPeakTable.CUSTOMCALCTYPE_MAX];
            result.HeightTheoPlate = new double[MassPeakTable.CUSTOMCALCTYPE_MAX];
            result.Resolution = new double[MassPeakTable.CUSTOMCALCTYPE_MAX];

            // CopyTo throws ArgumentException if a source array is longer than CUSTOMCALCTYPE_MAX;
            // with the lengths kept by the constructor, this copies every entry.
            this.ColchkErrFlag.CopyTo(result.ColchkErrFlag, 0);
            this.NumberTheoPlate.CopyTo(result.NumberTheoPlate, 0);
            this.HeightTheoPlate.CopyTo(result.HeightTheoPlate, 0);
            this.Resolution.CopyTo(result.Resolution, 0);
            return result;
        }

        /// <summary>
        /// Compare each instance
        /// </summary>
        /// <param name="trgtbl">Target data</param>
        /// <returns>true:Compare Error, false:No Error</returns>
        public bool Compare(MassPeakTable trgtbl)
        {
            // The result is inverted from equality: true means at least one field differs. Doubles
            // are compared with !=, so two NaN values count as different and the call returns
            // true.
            if (this.PeakFlag != trgtbl.PeakFlag ||
                this.Rt != trgtbl.Rt ||
                this.Area != trgtbl.Area ||
                this.AreaRatio != trgtbl.AreaRatio ||
                this.Height != trgtbl.Height ||
                this.HeightRatio != trgtbl.HeightRatio ||
                this.H1 != trgtbl.H1 ||
                this.H2 != trgtbl.H2 ||
                this.T1 != trgtbl.T1 ||
                this.T2 != trgtbl.T2 ||
                this.Ah != trgtbl.Ah ||
                this.StartMass != trgtbl.StartMass ||
                this.EndMass != trgtbl.EndMass ||
                this.Segment != trgtbl.Segment ||
                this.EventNo != trgtbl.EventNo ||
                this.PeakType != trgtbl.PeakType ||
                this.IsId != trgtbl.IsId ||
                this.PeaktErr != trgtbl.PeaktErr ||
                this.PeakNum != trgtbl.PeakNum ||
                this.CalculatedSi != trgtbl.CalculatedSi ||
                this.T5_s != trgtbl.T5_s ||
                this.T5_e != trgtbl.T5_e ||
                this.T10_s != trgtbl.T10_s ||
                this.T10_e != trgtbl.T10_e ||
                this.T50_s != trgtbl.T50_s ||
                this.T50_e != trgtbl.T50_e ||
                this.TUsp_s != trgtbl.TUsp_s ||
                this.TUsp_e != trgtbl.TUsp_e ||
                this.BasePeakMass != trgtbl.BasePeakMass ||
                this.BasePeakInt != trgtbl.BasePeakInt ||
                this.HUsp_s != trgtbl.HUsp_s ||
                this.HUsp_e != trgtbl.HUsp_e ||
                this.FUsp_s != trgtbl.FUsp_s ||
                this.FUsp_e != trgtbl.FUsp_e ||
                this.TUserPlate_s != trgtbl.TUserPlate_s ||
                this.TUserPlate_e != trgtbl.TUserPlate_e ||
                this.TUserTailing_s != trgtbl.TUserTailing_s ||
                this.TUserTailing_e != trgtbl.TUserTailing_e ||
                this.TUserResolution_s != trgtbl.TUserResolution_s ||
                this.TUserResolution_e != trgtbl.TUserResolution_e ||
                this.Conc != trgtbl.Conc ||
                this.IdNo != trgtbl.IdNo ||
                this.GrNo != trgtbl.GrNo ||
                this.Offset != trgtbl.Offset ||
                this.AreaPct != trgtbl.AreaPct ||
                this.HeightPct != trgtbl.HeightPct ||
                this.KPrime != trgtbl.KPrime ||
                this.TailingFactor != trgtbl.TailingFactor ||
                this.SeparationFactor != trgtbl.SeparationFactor ||
                this.TailingFactor10 != trgtbl.TailingFactor10 ||
                this.SimIndex != trgtbl.SimIndex ||
                this.RelativeRt != trgtbl.RelativeRt ||
                this.TailingFactorUser != trgtbl.TailingFactorUser ||
                this.TUspInfl_s != trgtbl.TUspInfl_s ||
                this.TUspInfl_e != trgtbl.TUspInfl_e ||
                this.HUspInfl_s != trgtbl.HUspInfl_s ||
                this.HUspInfl_e != trgtbl.HUspInfl_e ||
                this.CalcFlag != trgtbl.CalcFlag ||
                this.SnRatio != trgtbl.SnRatio ||
                this.Noise != trgtbl.Noise ||
                this.DetectLimit != trgtbl.DetectLimit ||
                this.QuantLimit != trgtbl.QuantLimit ||
                String.Compare(this.Name, trgtbl.Name, false) != 0 ||
                this.Channel != trgtbl.Channel ||
                this.PeakValley != trgtbl.PeakValley
                )
            {
                // The first difference found ends the comparison; later fields are not examined.
                return true;
            }

            //Check each ColchkErrFlag[i];
            if (this.ColchkErrFlag.Length != trgtbl.ColchkErrFlag.Length)
            {
                return true;
            }
            for (int i = 0; i < this.ColchkErrFlag.Length; i++)
            {
                if (this.ColchkErrFlag[i] != trgtbl.ColchkErrFlag[i])
                {
                    return true;
                }
            }
            //Check each NumberTheoPlate[i];
            if (this.NumberTheoPlate.Length != trgtbl.NumberTheoPlate.Length)
            {
                return true;
            }
            for (int i = 0; i < this.NumberTheoPlate.Length; i++)
            {
                if (this.NumberTheoPlate[i] != trgtbl.NumberTheoPlate[i])
                {
                    return true;
                }
            }
            //Check each HeightTheoPlate[i];
            if (this.HeightTheoPlate.Length != trgtbl.HeightTheoPlate.Length)
            {
                return true;
            }
            for (int i = 0; i < this.HeightTheoPlate.Length; i++)
            {
                if (this.HeightTheoPlate[i] != trgtbl.HeightTheoPlate[i])
                {
                    return true;
                }
            }
            //Check each Resolution[i];
            if (this.Resolution.Length != trgtbl.Resolution.Length)
            {
                return true;
            }
            for (int i = 0; i < this.Resolution.Length; i++)
            {
                if (this.Resolution[i] != trgtbl.Resolution[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the COLCHKN bit is set for this method, otherwise the stored plate
        /// count, which may be 0.0.
        /// </summary>
        private double? NumberTheoPlateForCalculationMethod(short calcMethod)
        {
            // calcMethod indexes both this array and NumberTheoPlate, so it must be below
            // CUSTOMCALCTYPE_MAX.
            var errorFlagForCalculationMethod = (this.ColchkErrFlag[calcMethod] & MassPeakTable.PEAK_ERRFLAG_COLCHKN);
            if (errorFlagForCalculationMethod > 0)
            {
                // There is an error relevant to calculation.
                return null;
            }
            else
            {
                return this.NumberTheoPlate[calcMethod];
            }
        }

        private double? HeightTheoPlateForCalculationMethod(short calcMethod)
        {
            var errorFlagForCalculationMethod = (this.ColchkErrFlag[calcMethod] & MassPeakTable.PEAK_ERRFLAG_COLCHKHETP);
            if (errorFlagForCalculationMethod > 0)
            {
                // There is an error relevant to calculation.
                return null;
            }
            else
            {
                return this.HeightTheoPlate[calcMethod];
            }
        }

        /// <summary>
        /// Plates per meter are derived from HETP, so the same COLCHKHETP bit nulls this value.
        /// </summary>
        private double? TheoPlatesPerMeterForCalculationMethod(short calcMethod)
        {
            var errorFlagForCalculationMethod = (this.ColchkErrFlag[calcMethod] & MassPeakTable.PEAK_ERRFLAG_COLCHKHETP);
            if (errorFlagForCalculationMethod > 0)
            {
                // There is an error relevant to calculation.
                return null;
            }
            else
            {
                // Plates per meter are 1,000,000 divided by HETP. For example, HETP 20.0 gives
                // 50,000. A HETP of 0 or less gives 0.0 instead of dividing by it. The float
                // literal is widened to double in the division.
                return (this.HeightTheoPlate[calcMethod] > 0.0
                    ? 1000000f / this.HeightTheoPlate[calcMethod]
                    : 0.0);
            }
        }

        private double? ResolutionForCalculationMethod(short calcMethod)
        {
            var errorFlagForCalculationMethod = (this.ColchkErrFlag[calcMethod] & MassPeakTable.PEAK_ERRFLAG_COLCHKRESOL);
            if (errorFlagForCalculationMethod > 0)
            {
                // There is an error relevant to calculation.
                return null;
            }
            else
            {
                return this.Resolution[calcMethod];
            }
        }

        /// <summary>
        /// This gates KPrime on the tailing bit of the USP entry only, so error bits in other
        /// method entries do not make it null.
        /// </summary>
        private double? KPrime_AllCalcMethods()
        {
            var errorFlagForCalculationMethod = (this.ColchkErrFlag[(short)ECalculationMethod.USP] & MassPeakTable.PEAK_ERRFLAG_COLCHKTAILING);
            if (errorFlagForCalculationMethod > 0)
            {
                // There is an error relevant to calculation.
                return null;
            }
            else
            {
                return this.KPrime;
            }
        }

        private double? Separation_AllCalcMethods()
        {
            // This uses only entry 0, the default method, for the separation-factor check.
            var errorFlagForCalculationMethod = (this.ColchkErrFlag[0] & MassPeakTable.PEAK_ERRFLAG_COLCHKS);
            if (errorFlagForCalculationMethod > 0)
            {
                // There is an error relevant to calculation.
                return null;
            }
            else
            {
                return this.SeparationFactor;
            }
        }
    }
}
