namespace Calvetix.LabSolutions.IO.Generic.Param
{
    using Calvetix.LabSolutions.IO.Generic;

    /// <summary>
    /// Classes of Parameter Info
    /// </summary>
    public partial class HakeiParam
    {
        #region Property
        /// <summary>
        /// Gets/Set the width of peak used for noise calculation (in seconds) (cWidth).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float PeakWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Baseline Drift (unit: uV/min) (fDrift).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float BaseDrift
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the sharpness threshold (T) (fPkSlope).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float PeakSlope
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the peak detection threshold (uV) (fTdbl).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float Tdbl
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the intensity of noise (uA) (fMinCount).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks> 
        public float MinCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the integration mode (wIntegMode).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short IntegMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Minimum Peaks (wMinPeaks).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short IntegMinPeaks
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set whether to skip the initial value of processing time of wavelength/range mode (wDefProctimeMode).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short DefaultProctimeMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Initial Value of Proc. Time (Wavelength/range) (wDefProctimeWb).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short DefaultProctimeWb
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Initial Value of Proc. Time (Retention Time)(lDefProctimeRtMsec).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public int DefaultProctimeRt
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Smoothing mode (wSmoothMode).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public Smoothes SmoothingMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Smoothing Width (Msec) (wSmoothWidth).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short SmoothingWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Number of Smoothing Cumulates (wSmoothTimes)
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short SmoothingTimes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Integration Mode between Peaks(wMethod).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public HakeiMethod IntegMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Whether to estimate noise from Min Area Setting (wMinCountMode).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short MinCountMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets Whether to base line correction execution at the time of file selection/spectra analysis in IMG file (wSpcReg).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short SpcReg
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Maximum Peaks (dwMaxPeak).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public int MaxPeak
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Slice Division Number (wMaxSlice).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public int MaxSlice
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Interruption of Integration Time (min) (fStopTm).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float StopTm
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Compensate RT flag in wavelength mode (wRtCompMode).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short RtCompMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Method of detecting peak top (cPeakTopMode).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short PeakTopDetectMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Using the process correction for Area Min. (wUseCalibForMinArea).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short MinareaUseManipulation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Whether to calculate noise (cCalcMethod).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public ENoiseMethod CalcMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set The section setting method of slope variation rate (wTimeRange).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short TimeRange
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Noise estimation start time (TRNA) when "1:start/end designation" is chosen obtained from SubInfo.SUB_HAKEI at time of WaveForm (Like chromatogram/spectrum/etc...)/Time Monitor(cNoiseStartTime).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI at time of WaveForm (Like chromatogram/spectrum) or Time Monitor.
        /// </remarks>
        public float NoiseStartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Noise estimation end time (TRNE) when "1:start/end designation" is obtained from SubInfo.SUB_HAKEI at time of WaveForm (Like chromatogram/spectrum/etc...) or Time Monitor(cNoiseEndTime).
        /// </summary>         
        public float NoiseEndTime
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets/Set Zero level estimation block number (cNoiseBlock).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short NoiseBlock
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets/Set Interval when estimating noise level by the ASTM method or US-XP method. cInterval
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float Interval
        {
            get;
            set;
        }

        /// <summary>
        /// Whether to include a peak to calculate voltage noise.
        /// <loc_seealso="Calvetix.LabSolutions.Hbf.IO.SubHakei.cPkMode"/>
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public bool IsIncludePeak
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Detection limit factor (fDetectLimit).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float DetectLimitCoef
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Quantitative limit factor (fQuantLimit).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float QuantLimitCoef
        {
            get;
            set;
        }
                                        
        /// <summary>
        /// Gets/Set baseline drift start time(fDlyStartTm).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float DriftStartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set baseline drift end time(fDlyEndTm).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float DriftEndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set peak width at half height using for noise calculation(-1.33*(wPeakWidthAtHalfHeight/20)).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short WidthAtHalfHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set use height from extrapolated baseline (0:wh0,1:wh1).
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short UseHeightFromExtrapolatedBL
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set baseline correction mode.
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short BaselineCorrect
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set baseline following degree.
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short BaselineFollowingDegree
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set width for noise estimation.(0.01 - 1.0 min)
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float NoiseInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set 1: Use minimum baseline intensity (fMinCount)  as noise, 0: Don't use.
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public byte UseMinIonCountAsNoise
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Reference Smoothing for Noise
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short NoiseRefSmoothing
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set TOF's max peak shaping level for calculating the relative value
        /// </summary>
        public ushort SmoothingIntensity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set for spectra automatically performed base line revision 1: correct, 0:Not correct.
        /// </summary>
        public short SpcAuto
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set mode for spectra automatically performed base line revision 1:Spectral smoothing 2:Aldedo 3:The Aldedo super.
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short AutoMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set TOF's maximum number of peaks for calculating the relative value.
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public int PeakMax
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set TOF's threshold for peaks for calculating the relative value.
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float PeakRelative
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set state of noise data
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public HakeiNoiseData NoiseDataFileKind
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set noise data flag of the file name with full path   1:include full path, 0:file name only
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public short NoiseDataFullPath
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set noise data FileName
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public string NoiseDataFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Whether to use the PeakPick 2.0 on LC data (cPeakPickAlgorithm).
        /// </summary>
        public PeakPickAlgorithms PeakPickAlgorithm
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Whether to use the new process correction function (wUseNewCalib).
        /// </summary>
        public short UseNewManipulation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set 0x0000 integral off        : AreaMin, Width, IntegTime, PeakMax
        /// 0x0001 Min. Area on        : AreaMin
        /// 0x0002 Min. Area on        : Width
        /// 0x0004 PeakMax On         : PeakMax
        /// 0x0008 Integrate now on      : IntegTime
        /// 0x0020 Min. Area off     : AreaMin, Width, IntegTime, PeakMax
        /// (0x1004 PeakMax Off  : AreaMin, Width, IntegTime
        /// 0x2008 IntegTime Off  : AreaMin, Width, PeakMax
        /// 0x0002 Min. Area off     : AreaMin, IntegTime, PeakMax )
        /// 0x0020 Min. Area off,MaxPeak calculation,No tailing processing
        /// 0x0200 BFG removal of Min. Area off
        /// 0x0800 BFG stop of Min. Area off
        /// 0x1020 Min. Area 0
        /// 0x0000 Area
        /// 0x0400 Height
        /// 0x8000 Area %"
        /// </summary>
        public uint OnOffFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Integration Start Time (unit:sec) (fStopToSToP).
        /// </summary>
        public float IntegrationStartMin
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Integration End Time (unit:sec) (fStopToFToP).
        /// </summary>
        public float IntegrationEndMin
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the default value of Minimum Area.
        /// </summary>
        /// <remarks>
        /// If it is Area mode (OnOffFlag 0x0400 is off), 
        /// then the Area Minflag is used for peak area threshold, and Height in the other mode.
        /// </remarks>
        public float MinArea
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the default value of Height.
        /// </summary>
        public float MinHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the 0:Area,1:Height,2:Area%(in percent) default value.
        /// </summary>
        public ECalculatedBy CalculatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Maximum Peaks.
        /// </summary>
        public uint MaxPeakNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Threshold value for Peak(fTdbl).
        /// </summary>
        public float RelativeValueForMainPeak
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Tailing off flag 0x80 for Tailing off ON (cDtlDataZensuusu).
        /// </summary>
        public short TailingOff
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Baseline OFF flag 0xC000 for Baseline off ON.
        /// </summary>
        public short BaselineOff
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set effective level of PeakPick 2.
        /// </summary>
        public PeakPick2Ver PeakPick2Version
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set Data type(LCMS:PeakPick 2.0), GCMS is unsupported(not use PeakPick2.0) or UVPDA(Not use two or more waveform setting analyses,Wavelength:0, DataType:PeakPick2DataType0_WARE,No Range setting analysis mode (Wavelength:-1,Range:-1後),AlgorithmsV2_2 0_Previous/1_After=AlgorithmsVer). 
        /// </summary>
        public PeakPick2_DataType PeakPick2DataType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the default value of NR level.
        /// </summary>
        public float NrLevel
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets/Set the minimum peak width at half height for PeakPick 2.0.
        /// </summary>
        public float WidthMin
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Default value for Noise estimation start time(Min).
        /// </summary>
        public float NoiseEstimationStart
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Default value for Noise estimation end time(Min).
        /// </summary>
        public float NoiseEstimationEnd
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Average level of Rectangular window for serrated PeakPick 2.0.
        /// </summary>
        public float BaselineAdjustLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Length of Rectangular window (OLD:BaseLineAdjust, NEW: BaselineMaxLength).
        /// </summary> 
        public float BaselineMaxlength
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Range adjust mode(Serrate:1<medium><highspeed>,Average:3<saw>,Attack:5).
        /// </summary>
        public short BaselineAdjustMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Effective version for PeakPick 2.0 detection algorithm : (Old :PeakPick 2.0 Old version,New/UVPDA/SPR: PeakPick 2.0 New version).
        /// </summary>
        public AlgorithmVer PeakPick2AlgVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the default value for Width Max.
        /// </summary>
        public float WidthMax
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the threshold of Valley to Baseline ratio(ex.bar,rev.V ratio 0 to 100).
        /// </summary>
        public float MinVbRatio
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Ramp threshold for shoulder peaks.
        /// </summary>
        public float NrLevelShoulder
        {
            get;
            set;
        }           

        /// <summary>
        /// Gets/Set the Width 1/2 percentage.
        /// </summary>
        public float SeparationWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Shoulder height and the main peak height ratio.
        /// </summary>
        public float MinShoulderRatio
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Valley depth percentage.
        /// </summary>
        public float MinDepthRatio
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Minimum Aspect Ratio for shoulders.
        /// </summary>
        public float MinAspectRatio
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Peak shoulder detection function, Shoulder detection off.
        /// 1: shoulder is not extracted,Other:shoulder is extracted.
        /// </summary>
        public short ShoulderDetectOff
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Data shaping at the time of noise estimation integrated with whether acquisition(acquisition:1,Do not acquire:Other).
        /// </summary>
        public short NoiseEstimationIntegOff
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the SelectAIModelID.
        /// </summary>
        public short SelectAIModelID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Effective version of Process corresponding of an automatic detection : 0:Not support, 1:Default,Other:Customized Calib data processing, support.
        /// </summary>
        public byte AutoDetectManipulation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 integration time on/off.
        /// </summary>
        public OnOffFlagForLcV2 OnOffFlagForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 integration start time(min).
        /// </summary>
        public float IntegrationStartMinForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 integration end time.
        /// </summary>
        public float IntegrationEndMinForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 Minimum Peak Area value.
        /// </summary>
        public float MinAreaForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 Minimum Peak Height.
        /// </summary>
        public float MinHeightForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 area, height, area ratio setting.
        /// </summary>
        public ECalculatedBy CalculatedByForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set the Lc V2 Number of peaks.
        /// </summary>
        public uint MaxPeakNumberForLcV2
        {
            get;
            set;
        }        

        /// <summary>
        /// Gets/Set the Lc V2 Separation threshold.
        /// </summary> 
        public float RelativeValueForMainPeakForLcV2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Set use interval 0.01-1.0min for noise estimation
        /// </summary>
        /// <remarks>
        /// Loads data from SubInfo.SUB_HAKEI.
        /// </remarks>
        public float NoiseTimeWidth
        {
            get;
            set;
        }
        #endregion // Property

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public HakeiParam()
        {
            // Only NoiseDataFileName is set here; callers must run Initialize to get the
            // processing defaults.
            this.NoiseDataFileName = "";
            return;
        }
        #endregion
        #region Method

        /// <summary>
        /// Initialize structures
        /// </summary>
        public void Initialize(short streamVersionInfo)
        {
            // Sets every processing default; the result depends on streamVersionInfo only through
            // NoiseRefSmoothing.
            this.PeakWidth = 5f;
            this.BaseDrift = 0f;
            this.PeakSlope = 1000f;
            this.Tdbl = 1000f;
            this.MinCount = 0f;
            this.IntegMode = 1;
            this.IntegMinPeaks = 5;
            this.DefaultProctimeMode = 0;
            this.DefaultProctimeWb = 0;
            this.DefaultProctimeRt = 0;
            this.SmoothingMode = Smoothes.Standard;
            this.SmoothingWidth = 100;
            this.SmoothingTimes = 1;
            this.SmoothingIntensity = 1000;
            this.IntegMethod = HakeiMethod.C5K;
            this.MinCountMode = 1;
            this.SpcReg = 0;
            this.MaxPeak = 5;
            this.MaxSlice = 0;
            this.StopTm = 0f;
            this.RtCompMode = 0;                       
            this.PeakTopDetectMode = 0;
            this.MinareaUseManipulation = 0;
            this.CalcMethod = ENoiseMethod.eASTM;
            this.TimeRange = 0;
            this.NoiseStartTime = 0f;
            this.NoiseEndTime = 15f;
            this.NoiseBlock = 3;
            this.Interval = 0.5f;
            this.IsIncludePeak = false;
            this.DetectLimitCoef = 3.3f;
            this.QuantLimitCoef = 10f;
            this.DriftStartTime = 0f;
            this.DriftEndTime = 15f;
            this.WidthAtHalfHeight = 20;
            this.UseHeightFromExtrapolatedBL = 1;
            this.BaselineCorrect = 0;
            this.BaselineFollowingDegree = 1;
            this.SpcAuto = 0;
            this.AutoMode = 0;
            this.PeakMax = 0;
            this.PeakRelative = 0f;

            //201108_noise calculation
            this.NoiseDataFileKind = HakeiNoiseData.Current; 
            this.NoiseDataFullPath = 0;
            this.NoiseDataFileName = "";
            this.PeakPickAlgorithm = PeakPickAlgorithms.Pac;
            this.UseNewManipulation = 0;
            // 0x3420 combines the 0x0020, 0x0400, 0x1000 and 0x2000 bits described in the
            // OnOffFlag table.
            this.OnOffFlag = 0x3420;
            this.IntegrationStartMin = 0f;
            // The default integration window runs from 0 to 1000, so the default does not cut the
            // run short.
            this.IntegrationEndMin = 1000f;
            this.MinArea = 0f;
            this.MinHeight = 0f;
            this.CalculatedBy = ECalculatedBy.Area;
            this.MaxPeakNumber = 6;
            this.RelativeValueForMainPeak = 0.01f;                
            this.TailingOff = 0;
            this.BaselineOff = 1;

            // for V2
            this.PeakPick2Version = PeakPick2Ver.PeakPick2Current;
            this.PeakPick2DataType = PeakPick2_DataType.PeakPick2DataTypeLCMS;
            // <--

            this.UseMinIonCountAsNoise = 0;
            // A stream version of 0 turns reference smoothing off (0); any other version turns it
            // on (1).
            if (streamVersionInfo == 0)
            {
                this.NoiseRefSmoothing = 0;
            }
            else
            {
                this.NoiseRefSmoothing = 1;
            }

            {
                // This block sets the defaults for PeakPick 2.0.
                this.NrLevel = 0f;
                this.WidthMin = 20f;
                this.NoiseEstimationStart = 0f;
                this.NoiseEstimationEnd = 0f;

                this.BaselineAdjustLevel = 0.01f;
                this.BaselineMaxlength = 1f;
                this.BaselineAdjustMode = 3;

                this.PeakPick2AlgVersion = AlgorithmVer.AlgVerCurrent;
                this.WidthMax = 60f;
                this.MinVbRatio = 5f;
                this.NrLevelShoulder = 3f;
                this.SeparationWidth = 0.8f;
                this.MinShoulderRatio = 1f;
                this.MinDepthRatio = 10f;
                this.MinAspectRatio = 0f;
                this.ShoulderDetectOff = 1;
                this.NoiseEstimationIntegOff = 0;
                this.NoiseTimeWidth = 0.1f;
            }

            //202007_AI
            this.SelectAIModelID = 0;
            this.AutoDetectManipulation = 0;
        }

        /// <summary>
        /// MemberwiseClone
        /// </summary>
        /// <remarks>
        /// Copy value types and the referential members in the shallow copy.
        /// </remarks>
        public HakeiParam Clone()
        {
            // This is a shallow copy; NoiseDataFileName is shared with the source.
            return (HakeiParam)this.MemberwiseClone();
        }

        /// <summary>
        /// Compare wth object
        /// </summary>
        /// <param name="trgParam">The object of compare</param>
        /// <returns>The comparison result.</returns>
        public bool Compare(Calvetix.LabSolutions.IO.Generic.Param.HakeiParam trgParam)
        {
            // Returns true when any listed field differs; float fields are compared exactly, with
            // no tolerance.
            if (this.PeakWidth != trgParam.PeakWidth ||
                this.BaseDrift != trgParam.BaseDrift ||
                this.PeakSlope != trgParam.PeakSlope ||
                this.Tdbl != trgParam.Tdbl ||
                this.MinCount != trgParam.MinCount ||
                this.IntegMode != trgParam.IntegMode ||
                this.IntegMinPeaks != trgParam.IntegMinPeaks ||
                this.DefaultProctimeMode != trgParam.DefaultProctimeMode ||
                this.DefaultProctimeWb != trgParam.DefaultProctimeWb ||
                this.DefaultProctimeRt != trgParam.DefaultProctimeRt ||
                this.SmoothingMode != trgParam.SmoothingMode ||
                this.SmoothingWidth != trgParam.SmoothingWidth ||
                this.SmoothingTimes != trgParam.SmoothingTimes ||
                this.IntegMethod != trgParam.IntegMethod ||
                this.MinCountMode != trgParam.MinCountMode ||
                this.SpcReg != trgParam.SpcReg ||
                this.MaxPeak != trgParam.MaxPeak ||
                this.MaxSlice != trgParam.MaxSlice ||
                this.StopTm != trgParam.StopTm ||
                this.RtCompMode != trgParam.RtCompMode ||
                this.PeakTopDetectMode != trgParam.PeakTopDetectMode ||
                this.MinareaUseManipulation != trgParam.MinareaUseManipulation ||
                this.CalcMethod != trgParam.CalcMethod ||
                this.TimeRange != trgParam.TimeRange ||
                this.NoiseStartTime != trgParam.NoiseStartTime ||
                this.NoiseEndTime != trgParam.NoiseEndTime ||
                this.NoiseBlock != trgParam.NoiseBlock ||
                this.Interval != trgParam.Interval ||
                this.IsIncludePeak != trgParam.IsIncludePeak ||
                this.DetectLimitCoef != trgParam.DetectLimitCoef ||
                this.QuantLimitCoef != trgParam.QuantLimitCoef ||
                this.BaselineCorrect != trgParam.BaselineCorrect ||
                this.BaselineFollowingDegree != trgParam.BaselineFollowingDegree ||
                this.DriftStartTime != trgParam.DriftStartTime ||
                this.DriftEndTime != trgParam.DriftEndTime ||
                this.WidthAtHalfHeight != trgParam.WidthAtHalfHeight ||
                this.UseHeightFromExtrapolatedBL != trgParam.UseHeightFromExtrapolatedBL ||
                this.NoiseInterval != trgParam.NoiseInterval ||
                this.UseMinIonCountAsNoise != trgParam.UseMinIonCountAsNoise ||
                this.NoiseRefSmoothing != trgParam.NoiseRefSmoothing ||
                this.SmoothingIntensity != trgParam.SmoothingIntensity ||
                this.SpcAuto != trgParam.SpcAuto ||
                this.AutoMode != trgParam.AutoMode ||
                this.PeakMax != trgParam.PeakMax ||
                this.PeakRelative != trgParam.PeakRelative ||
                this.NoiseDataFileKind != trgParam.NoiseDataFileKind ||
                this.NoiseDataFullPath != trgParam.NoiseDataFullPath ||
                this.NoiseDataFileName != trgParam.NoiseDataFileName ||
                this.PeakPickAlgorithm != trgParam.PeakPickAlgorithm ||
                this.UseNewManipulation != trgParam.UseNewManipulation ||
                this.OnOffFlag != trgParam.OnOffFlag ||
                this.IntegrationStartMin != trgParam.IntegrationStartMin ||
                this.IntegrationEndMin != trgParam.IntegrationEndMin ||
                this.MinArea != trgParam.MinArea ||
                this.MinHeight != trgParam.MinHeight ||
                this.CalculatedBy != trgParam.CalculatedBy ||
                this.MaxPeakNumber != trgParam.MaxPeakNumber ||
                this.RelativeValueForMainPeak != trgParam.RelativeValueForMainPeak ||
                this.TailingOff != trgParam.TailingOff ||
                this.BaselineOff != trgParam.BaselineOff ||
                this.PeakPick2Version != trgParam.PeakPick2Version ||
                this.PeakPick2DataType != trgParam.PeakPick2DataType ||
                this.NrLevel != trgParam.NrLevel ||
                this.WidthMin != trgParam.WidthMin ||
                this.NoiseEstimationStart != trgParam.NoiseEstimationStart ||
                this.NoiseEstimationEnd != trgParam.NoiseEstimationEnd ||
                this.BaselineAdjustLevel != trgParam.BaselineAdjustLevel ||
                this.BaselineMaxlength != trgParam.BaselineMaxlength ||
                this.BaselineAdjustMode != trgParam.BaselineAdjustMode ||
                this.PeakPick2AlgVersion != trgParam.PeakPick2AlgVersion ||
                this.WidthMax != trgParam.WidthMax ||
                this.MinVbRatio != trgParam.MinVbRatio ||
                this.NrLevelShoulder != trgParam.NrLevelShoulder ||
                this.SeparationWidth != trgParam.SeparationWidth ||
                this.MinShoulderRatio != trgParam.MinShoulderRatio ||
                this.MinDepthRatio != trgParam.MinDepthRatio ||
                this.MinAspectRatio != trgParam.MinAspectRatio ||
                this.ShoulderDetectOff != trgParam.ShoulderDetectOff ||
                this.NoiseEstimationIntegOff != trgParam.NoiseEstimationIntegOff ||
                this.SelectAIModelID != trgParam.SelectAIModelID ||
                this.AutoDetectManipulation != trgParam.AutoDetectManipulation ||
                this.NoiseTimeWidth != trgParam.NoiseTimeWidth)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Confirmation of setting of the Offflag.
        /// 0x0000 integral off        : AreaMin, Width, IntegTime, PeakMax
        /// 0x0001 Min. Area on        : AreaMin
        /// 0x0002 Min. Area on        : Width
        /// 0x0004 PeakMax On         : PeakMax
        /// 0x0008 Integrate now on      : IntegTime
        /// 0x0020 Min. Area off     : AreaMin, Width, IntegTime, PeakMax
        /// (0x1004 PeakMax Off  : AreaMin, Width, IntegTime
        /// 0x2008 IntegTime Off  : AreaMin, Width, PeakMax
        /// 0x0002 Min. Area off     : AreaMin, IntegTime, PeakMax )
        /// 0x0020 Min. Area off,MaxPeak calculation,No tailing processing
        /// 0x0200 BFG removal of Min. Area off
        /// 0x0800 BFG stop of Min. Area off
        /// 0x1020 Min. Area 0
        /// 0x0000 Area
        /// 0x0400 Height
        /// 0x8000 Area %"
        /// </summary>
        ///<param name="flag">Check flag</param>
        ///<returns>Confirmation result</returns>
        /// <remarks>
        /// The method is for on off flag property.
        /// </remarks>
        public bool IsOn(int flag)
        {
            // Returns true if any bit of flag is set; a flag of 0 always returns false. For
            // example, with OnOffFlag 0x3420, IsOn(0x0400) is true and IsOn(0x0001) is false.
            return ((this.OnOffFlag & flag) != 0); 
        }

        /// <summary>
        /// Confirmation of setting of the Offflag.
        /// </summary>
        /// <param name="flag">Check flag</param>
        /// <returns>Confirmation result</returns>
        /// <remarks>
        /// The method is for on off flag property.
        /// </remarks>
        public bool IsOn(OnOffFlagForLcV2 flag)
        {
            // Same test as above, applied to the LC V2 flag set.
            return ((this.OnOffFlagForLcV2 & flag) != 0);
        }
 
        #endregion
    }
}
