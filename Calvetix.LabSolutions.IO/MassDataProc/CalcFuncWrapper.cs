/*
 * Connects the managed peak-processing model to native calculation routines for mass
 * chromatograms. The integration and column-performance paths copy HakeiParam, TimeProg,
 * ColPerfomParam and MassPeakTable values into sequential-layout interop structs, call the
 * MassCalcWrapObjectMsStand entry points, and copy the native peak records back into new
 * MassPeakTable objects added to the caller's list. The PeakIDEA path gathers one chromatogram per
 * m/z, plus the TIC, for a segment and event. It builds a scan-to-retention-time table and hands
 * everything to PeakIDEAStand for deconvolution. It then turns the returned component records into
 * DeconvolutedPeak objects with spectrum and chromatogram objects, reading unmanaged buffers
 * before they are released.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using static Calvetix.LabSolutions.IO.Generic.MassChromStruct;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.GummInformation;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Holds only static members. The nested structs mirror native layouts field by field, so
    /// adding, removing or reordering a field shifts every later offset the native code reads.
    /// </summary>
    class CalcFuncWrapper
    {
        #region "structure"
        /// <summary>
        /// Sequential layout with default packing. Each entry is 16 bytes: 4 for time, 4 for data,
        /// 2 for code and 6 for reserve, with no padding needed between them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        
        //QA,Setup.Prepare2(1)
        public struct S_LSS_PPTIMEPROG
        {
            /// <summary>
            /// Copied straight from TimeProg.Time with no unit conversion, so the native side
            /// receives the value in whatever unit the managed table holds.
            /// </summary>
            public int time;	//Program Time
            
            public float data;    //Value for processing specified times
            public UInt16 code;	//Peak Detection Parameters for Specified Times Code

            /// <summary>
            /// SizeConst fixes this at three inline Int16 values, six bytes, so the element size
            /// stays constant in the arrays passed to native code.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int16[] reserve;
        }

        /// <summary>
        /// Pack = 2 keeps fields on two-byte boundaries, so the reserve array starts directly after
        /// the two-byte step_total and no padding appears before the Int16 tables.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        
        //QA,Sta.Mng(StaAnaInfo)
        public struct S_LSS_PEAKPICKPROG
        {
            public UInt16 step_total;	//Number of segments to use effectively
            
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int16[] reserve;		//Reserve
            
            /// <summary>
            /// Inline table of MAX_TIME_PROGRAM (4000) Int16 entries, 8000 bytes, sized for the
            /// largest possible step count; step_total says how many are in effect.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TIME_PROGRAM)]
            public Int16[] time_step;	//Start time of the specified time table for each step

            /// <summary>
            /// Another 4000 UInt16 entries; with step_total and reserve this puts 2 + 6 + 8000 +
            /// 8000 = 16008 bytes ahead of time_prog.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TIME_PROGRAM)]
            public UInt16[] index;	//For internal use Index to original PeakPickTable[stepIndex].time_step table
            
            /// <summary>
            /// Marshaled as a one-element inline array, so exactly one S_LSS_PPTIMEPROG record
            /// follows the index table in the marshaled layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public S_LSS_PPTIMEPROG[] time_prog;	//Processing parameter table
        }
        /// ==================================================================
        ///	Please edit the below parameters Hakei in GUI
        ///	1. Set max items in info.c
        ///	2. Add paramCalcTableDefaults in hakei.c
        ///	3. Add PeakRec in lssstgobj.h
        ///	4. Add PeakRec in lssstgobj.cpp
        ///	5. Add peaktemp in info.c, baseline.c, hakei.c
        /// ==================================================================
        
        //QA,Sta.Mng(StaAnaInfo)
        //QA,Sta.Peak2(225)
        //QA,Sta.Cal(38)
        //QA,Acc.ExecCalc(1)
        //QA,Acc.BSCalc(1)
        //QA,DataProc
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct S_LSS_HAKEI_PARAM
        {
            /// <summary>
            /// Start of the parameter block passed by ref to native integration.
            /// CalcMS_PeakIntegration sets all but the reserve arrays and szNoiseDataFileName from
            /// HakeiParam. With Pack = 2, an Int16 followed by a float, such as nNoiseBlock then
            /// fInterval, gets no alignment gap where default packing could insert two bytes.
            /// </summary>
            public float pk_width;	    //Peak width	
            public float bs_drift;	    //Baseline drift
            public float pk_slope;	    //Peak slope	
            public float t_dbl;		    //Identify time	
            public float min_count;	    //Minimum count	
            public Int16 integ_mode;	//Integration mode	

            public Int16 integ_min_peaks;	//integ_min_peaks	
            public Int16 default_proctime_mode;
            public Int16 default_proctime_wb;	//Default proctime. 0="WB", 1="RT"
            public Int32 default_proctime_rt;	//Default proctime. Time

            public Int16 sm_mode;		//DataSmooth.	
            public Int16 sm_width;	//DataSmooth. 2-100
            public Int16 sm_times;	//DataSmooth.	1-100
            public Int16 integ_method;	//Integration Parameter	 0(Perpendicular), 1(Valley), 2(Tangent)
            public Int16 min_count_mode;//minimum count pattern. 0=peak height pattern, 1=peak area pattern
            public Int16 spc_reg;		//Spectrum regist mode	
            public Int32 max_peak;		//Maximum number of peaks for output
            public Int32 max_slice;	//for internal use. [photodiode array]
            public float stop_tm;		//stop time	
            public Int16 rt_comp_mode;	//commit-rt mode	
            public Int16 pktop_detect_mode;	//peaktop detection mode.0-does't use manipulation 1-Forward 2-Forward/ReverseAnd, 3-ForwardORReverse
            public Int16 minarea_use_manipulation;//0:Not Use manipulation. 1:Use manipulation

            public Int16 nCalcMethod;	//calculation method of concentration. 0=CAL_CALIB(calib-request), 1=CAL_1POINT_DVC_INSTANCE, 2=CAL_1POINT_DENSITY ------ the 3 and following is for internal-using
            public Int16 nTimeRange;	//Noise time range 0=Noise specified time, 1=Use analysis time
            public float fNoiseStartTime;	//Start time of noise detection range [min]
            public float fNoiseEndTime;	//End time of noise detection range [min]
            public Int16 nNoiseBlock;		//Noise detection range block 0=entire block, 1=by 1/10. 
            public float fInterval;		//Interval for obtaining the average value of absolute skew. The minimum value is 0.8 minutes. 
            /// <summary>
            /// A bool inside a struct marshals by default as a four-byte Win32 BOOL, so this field
            /// takes four bytes in the native layout, not one.
            /// </summary>
            public bool bIncludePeak;	//Whether to include peaks when calculating absolute skew

            public float fDetectLimitCoef;	//Noise coefficient used to determine detection limits [%]
            public float fQuantLimitCoef;	//Noise coefficient used to determine quantification limit [%]
            public float fDriftStartTime;	//Baseline start time [min]
            public float fDriftEndTime;	//Baseline end time [min]
            public Int16 WidthAtHalfHeight;  //peak width calculation [0:width / 1:width at half height]
            public Int16 UseHeightFromExtrapolatedBL;    //Peak height calculation [0:vertical distance between peak apex and baseline(current) / 1:height from the extrapolated baseline]

            public Int16 baseline_correct;//Integration Parameter	
            public Int16 baseline_following_degree;//Baseline following degree [%] 0-100

            /// <summary>
            /// Four inline Int16 values, eight bytes, that hold the later fields at fixed offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int16[] reserve2;


            public Int16 nNoiseRefSmoothing;	//0=Noise margin auto, 1=Manual
            public UInt16 sm_intensity;			//Strength of smoothing [%]
            public Int16 nSpcAuto;	//Spectrum regist mode for PDA Analysis. [0:Manual 1:Auto(if peak taller than the threshold)]
            public Int16 nAutoMode;	//Auto Quantitative Analysis mode.	0	1

            public Int32 lPkMax;
            public float fPkRelative;
            public Int16 nNoiseDataFileKind;	//The kind of noise data file. 
            public Int16 nNoiseDataFullPath;	//Full path of noise data file enable code.

            /// <summary>
            /// Inline buffer of LSS_MAX_LOGICAL_PATH (384) bytes; as a ByValArray the text travels
            /// inside the struct rather than as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LSS_MAX_LOGICAL_PATH)]
            public Byte[] szNoiseDataFileName;	//Text string noise data file name.
            
            public Int16 peakPickAlgorithm;	// swap peak detection algorithm: 0 = sampling.si version, 1 = manipulation.si version
            public Int16 nUseNewManipulation; // if 0, use algorithm in sampling.si. if 1, use new algorithm implemeneted in Jan 2011
            
            public UInt32 onOffFlag;	//New parameters.
            public float integrationStartMin;
            public float integrationEndMin;
            public float minArea;
            public float minHeight;
            /// <summary>
            /// Enum field; it marshals as the enum's underlying integer type, so the enum's base
            /// type decides how many bytes this field occupies.
            /// </summary>
            public ECalculatedBy CalculatedBy;	
            public UInt32 maxPeakNumber;	
            public float relativeValueForMainPeak;	
            
            public Int16 tailing_off;
            public Int16 baseline_off;

            ///* baseline correction parameters *
            public Int16 peakPick2_version;		//wavelet version 1=wavelet 0=integ.integrat
            public Int16 peakPick2_dataType;		//data type 1=general 2=LCMS-IT-TOF 3=LCMS-IT 4=NMR 5=IR 6=trac/*  ---S
            public float nr_level;		//noise factor
            public float width_min;		//minimum width
            public float noise_estimation_start;	//Start time range[min]
            public float noise_estimation_end;		//end time range[min]
            public float baseline_adjust_level;	//adjustment level
            public float baseline_maxlength;		//maximum time length [min] 0 = no-use
            public Int16 baseline_adjust_mode;		//0=does not modify, 1=gentle, 2=rough

            //* The added item of ver3.11
            public Int16 peakPick2_alg_version;		
            public float width_max;		
            public float min_vb_ratio;			//valley height ratio
            public float nr_level_shoulder;		//factor of sensitivity peak detection threshold [PeakMinHeight] / [ShoulderMinHeight]
            public float separation_width;		//under this width, do not check if separated	
            public float min_shoulder_ratio;	//[data point intensity] / [vertex intensity(top) around the lowest point] 
            public float min_depth_ratio;		//[data point intensity] / [height difference between the lowest point of valley and vertexes on both sides]
            public float min_aspect_ratio;		//[data point intensity] / [vortex intensity around valley]
            public Int16 shoulder_detect_off;	//0: convert on, 1:off
            public Int16 noise_estimation_integ_off;		//0:method average smoothing on, 1:off
            
            //AAI
            public Int16 selectAIModelID;		// reserved, must be 0 for now
            /// <summary>
            /// Two byte-sized fields close the struct; under Pack = 2 together they fill one
            /// two-byte slot.
            /// </summary>
            public Byte automode_detect_manipulation;	// 0 - peak detection using projected points; 1 - sampling.si or manipulaion.si
            public Byte reserve3;		// reserved
        }

        /// <summary>
        /// No StructLayout attribute here, but C# structs are sequential by default, so marshaling
        /// follows declaration order with default packing. Both managed wrappers build it with the
        /// same field mapping and pass it by ref to native code.
        /// </summary>
        public struct S_LSS_COLPERFORM_PARAM
        {
            public Int16 calc_method;
            public Byte kdead_flag;
            public Byte identpk_flag;
            public float kdead_time;
            public float column_len;
            public float user_per_plate;
            public float user_coe_plate;
            public float user_per_tailing;
            public float user_per_resolution;
            public float user_coe_resolution;

            /// <summary>
            /// Inline 64-byte buffer carried inside the struct rather than as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] user_calc_name;

            public Byte relative_rt_flag;
            public Byte relative_rt_refrt_flag;
            public Byte relative_rt_unretainedpeaktime_flag;
            public Int16 relative_rt_peakID;
            public float relative_rt_refrt;

            /// <summary>
            /// 23 trailing reserve bytes marshaled inline to give the struct a fixed size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
            public Byte[] reserve;
        }

        /// <summary>
        /// One record of the native peak table. With default sequential layout and packing, a
        /// double after an odd number of 32-bit fields is padded: base_peak_int occupies bytes 128
        /// to 131, so hUSP_s starts at 136. The integration wrapper walks an unmanaged array of
        /// these using Marshal.SizeOf, so that padded size is the stride between records.
        /// </summary>
        public struct S_MASS_PEAK_DATA
        {
            public UInt32 flag;
            public Int32 rt;
            public double area;
            public double area_ratio;
            public double height;
            public double height_ratio;
            public double h1;
            public double h2;
            public Int32 t1;
            public Int32 t2;
            public double ah;
            public Int32 start_mass;
            public Int32 end_mass;
            public Int16 nSegment;
            public Int16 nEvent;
            public UInt16 type;
            public UInt16 pkt_err;
            public UInt16 peak_num;
            public Int16 calculated_si;
            public Int32 t5_s;
            public Int32 t5_e;
            public Int32 t10_s;
            public Int32 t10_e;
            public Int32 t50_s;
            public Int32 t50_e;
            public Int32 tUSP_s;
            public Int32 tUSP_e;
            public Int32 base_peak_mass;
            public Int32 base_peak_int;
            public double hUSP_s;
            public double hUSP_e;
            public double fUSP_s;
            public double fUSP_e;
            public Int32 tUserPlate_s;
            public Int32 tUserPlate_e;
            public Int32 tUserTailing_s;
            public Int32 tUserTailing_e;
            public Int32 tUserResolution_s;
            public Int32 tUserResolution_e;
            public double conc;
            public Int16 id_no;
            public Int16 gr_no;
            public Int32 offset;
            public double area_pct;
            public double height_pct;

            /// <summary>
            /// This and the three 16-element double arrays below are stored inline, adding 32 + 3 ×
            /// 128 = 416 bytes to each record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public UInt16[] colchk_err_flag;

            public double k_prime;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] number_theo_plate;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] height_theo_plate;

            public double tailing_factor;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public double[] resolution;

            public double separation_factor;
            public double tailing_factor10;
            public double sim_index;
            public double relative_rt;
            public double tailing_factor_user;
            public Int32 tUSP_infl_s;
            public Int32 tUSP_infl_e;
            public double hUSP_infl_s;
            public double hUSP_infl_e;
            public UInt16 calc_flag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Int16[] reserve3;

            public double sn_ratio;
            public double noise;
            public double detect_limit;
            public double quant_limit;

            /// <summary>
            /// PEAK_MAX_IDNAME (128) bytes of name text; the column-performance path writes at most
            /// 127 ASCII bytes, so the last byte stays zero.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PEAK_MAX_IDNAME)]
            public Byte[] name;

            public Int16 nChannel;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int16[] reserve2;

            public Int16 aiConfidence;
            public double dPeakValley;
            public double h1_preBS;
            public double h2_preBS;
        }
        #endregion
        #region "Constant"
        //QA,JOB
        //QA,.Project
        private const Int32 LSS_MAX_LOGICAL_PATH = 384;

        //QA,Sta.Cal(38)
        private const Int32 MAX_TIME_PROGRAM = 4000;	

        //QA,SWDoc
        const int PEAK_MAX_IDNAME = 128;     
        //QA,Lib.Search
        //QA,DataProc
        private const Int32 MASSNUMBER_UNIT_20 = 20;

        /// <summary>
        /// A chromatogram with fewer points than this aborts PeakIDEA deconvolution in
        /// DeconvoluteEvent_PeakIDEA; the check applies to each single-mass chromatogram and to the
        /// TIC.
        /// </summary>
        private const Int32 MIN_CHROMATO_POINTS = 13; 
        #endregion
        #region "Method"

        /// PeaKIDEA processing function exposed to C++
        /// MassCalcWrapObject.dll contains a CLR wrapper calss, which call the unmanaged function, "CalcMS_PeakIntegration", in omwllc.dll.
        /// (cf.)
        ///     omwllc.dll : "OMWL computational library in C/C++". OMWL means OpenMassWorks_Lib.
        ///     By the way, there is omwlcs.dll for C# data processing. C# version dll uses C++/CLR to deal with raw data, and it performs data processing using omwllc.dll
        ///     omwlcs.dll : "OMWL computational library in C/C++ on C#"

        /// omwllc.CalcMS_PeakIntegration (c/c++ function)
        /// -> MassCalcWrapObject.CalcMS_PeakIntegration (c++/CLR function)
        /// -> CalcFuncWrapper.CalcMS_PeakIntegration (c# function)

        public static int CalcMS_PeakIntegrationForCSharp(
            ref S_LSS_HAKEI_PARAM labSolHakeiParam,
            Int16 calc_by,
            Int16 totalCountForMethod,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Struct, SizeParamIndex = 2)]
                S_LSS_PPTIMEPROG[] pPPProgForMethod,
            Int16 totalCountForData,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Struct, SizeParamIndex = 4)]
                S_LSS_PPTIMEPROG[] pPPProgForData,
            ref S_LSS_COLPERFORM_PARAM pColPerform,
            ref S_MASS_CHROM pChromData,
            ref IntPtr ppPeakData,
            IntPtr plPeakMax)
            => MassCalcWrapObjectMsStand.CalcMS_PeakIntegrationForCSharp(ref labSolHakeiParam, calc_by, totalCountForMethod, pPPProgForMethod, totalCountForData, pPPProgForData, ref pColPerform, ref pChromData, ref ppPeakData, plPeakMax);
        /// <summary>
        /// Forwards to MassCalcWrapObjectMsStand. The In and Out flags, plus SizeParamIndex = 2
        /// pointing at lPeakMax, describe pPeakData as a two-way buffer of lPeakMax records.
        /// </summary>
        public static int CalcMS_ColumnPerformanceForCSharp(
            ref S_LSS_COLPERFORM_PARAM pColPerform,
            [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Struct, SizeParamIndex = 2)]
                S_MASS_PEAK_DATA[] pPeakData,
            long lPeakMax,
            bool bIDPeak)
            => MassCalcWrapObjectMsStand.CalcMS_ColumnPerformanceForCSharp(ref pColPerform, pPeakData, lPeakMax, bIDPeak);
        /// <summary>
        /// Forwards the marshaled parameters and chromatogram array to PeakIDEAStand. On return
        /// componentPeakList points at componentSize unmanaged component records, and those must
        /// later go to FreeAllComponentData.
        /// </summary>
        public static int DeconvolutePeakIDEAForCSharp(
            PeakIDEAParametersCpp peakIDEAParamCpp,
            S_MASS_CHROM[] chromData,
            int massChromatoNum,
            ref IntPtr componentPeakList,
            ref int componentSize
            )
            => PeakIDEAStand.DeconvolutePeakIDEAForCSharp(peakIDEAParamCpp, chromData, massChromatoNum, ref componentPeakList, ref componentSize);

        /// <summary>
        /// Releases the records returned by DeconvolutePeakIDEAForCSharp; componentSize must be the
        /// count that call reported, and the pointer is not read after this.
        /// </summary>
        public static void FreeAllComponentData(
            ref IntPtr componentPeakList,
            int componentSize
            )
            => PeakIDEAStand.FreeAllComponentData(ref componentPeakList, componentSize);

        /// <summary>
        /// Runs native peak integration on one mass chromatogram. Each managed input is copied into
        /// its interop struct and the chromatogram is converted with ToMassChrom. A four-byte
        /// CoTaskMem cell receives the peak count. The returned peak buffer is then walked record
        /// by record into new MassPeakTable objects appended to massPeakTableList, which is not
        /// cleared first. The native return code is cast directly to IoModuleResult.
        /// </summary>
        public static IoModuleResult CalcMS_PeakIntegration(
            HakeiParam hakeiParam,
            Int16 calc_by,
            List<TimeProg> mcPeakPickProgList,
            List<TimeProg> mcPeakPickProgForDataList,
            ColPerfomParam colPerformParam,
            MassChromatogramObject massChromatogramObject,
            List<MassPeakTable> massPeakTableList)
        {
            // Default-initialized, so numeric fields are zero and the inline arrays null until
            // assigned below.
            S_LSS_HAKEI_PARAM lssHakeiParam = new S_LSS_HAKEI_PARAM(); ;
            //-----------------------------------
            // param settings
            //-----------------------------------
            {
                lssHakeiParam.pk_width = hakeiParam.PeakWidth;
                lssHakeiParam.bs_drift = hakeiParam.BaseDrift;
                lssHakeiParam.pk_slope = hakeiParam.PeakSlope;
                lssHakeiParam.t_dbl = hakeiParam.Tdbl;
                lssHakeiParam.min_count = hakeiParam.MinCount;
                lssHakeiParam.integ_mode = hakeiParam.IntegMode;
                lssHakeiParam.integ_min_peaks = hakeiParam.IntegMinPeaks;
                lssHakeiParam.default_proctime_mode = hakeiParam.DefaultProctimeMode;
                lssHakeiParam.default_proctime_wb = hakeiParam.DefaultProctimeWb;
                lssHakeiParam.default_proctime_rt = hakeiParam.DefaultProctimeRt;
                // This and the other Int16 casts below narrow enum or wider values; in an
                // unchecked context a value outside −32768..32767 would wrap.
                lssHakeiParam.sm_mode = (Int16)hakeiParam.SmoothingMode;
                lssHakeiParam.sm_width = hakeiParam.SmoothingWidth;
                lssHakeiParam.sm_times = hakeiParam.SmoothingTimes;
                lssHakeiParam.integ_method = (Int16)hakeiParam.IntegMethod;
                lssHakeiParam.min_count_mode = hakeiParam.MinCountMode;
                lssHakeiParam.spc_reg = hakeiParam.SpcReg;
                lssHakeiParam.max_peak = hakeiParam.MaxPeak;
                lssHakeiParam.max_slice = hakeiParam.MaxSlice;
                lssHakeiParam.stop_tm = hakeiParam.StopTm;
                lssHakeiParam.rt_comp_mode = hakeiParam.RtCompMode;
                lssHakeiParam.pktop_detect_mode = hakeiParam.PeakTopDetectMode;
                lssHakeiParam.minarea_use_manipulation = hakeiParam.MinareaUseManipulation;
                lssHakeiParam.nCalcMethod = (Int16)hakeiParam.CalcMethod;
                lssHakeiParam.nTimeRange = hakeiParam.TimeRange;
                lssHakeiParam.fNoiseStartTime = hakeiParam.NoiseStartTime;
                lssHakeiParam.fNoiseEndTime = hakeiParam.NoiseEndTime;
                lssHakeiParam.nNoiseBlock = hakeiParam.NoiseBlock;
                lssHakeiParam.fInterval = hakeiParam.Interval;
                lssHakeiParam.bIncludePeak = hakeiParam.IsIncludePeak;
                lssHakeiParam.fDetectLimitCoef = hakeiParam.DetectLimitCoef;
                lssHakeiParam.fQuantLimitCoef = hakeiParam.QuantLimitCoef;
                lssHakeiParam.fDriftStartTime = hakeiParam.DriftStartTime;
                lssHakeiParam.fDriftEndTime = hakeiParam.DriftEndTime;
                lssHakeiParam.WidthAtHalfHeight = hakeiParam.WidthAtHalfHeight;
                lssHakeiParam.UseHeightFromExtrapolatedBL = hakeiParam.UseHeightFromExtrapolatedBL;
                lssHakeiParam.baseline_correct = hakeiParam.BaselineCorrect;
                lssHakeiParam.baseline_following_degree = hakeiParam.BaselineFollowingDegree;
                lssHakeiParam.nNoiseRefSmoothing = hakeiParam.NoiseRefSmoothing;
                lssHakeiParam.sm_intensity = hakeiParam.SmoothingIntensity;
                lssHakeiParam.nSpcAuto = hakeiParam.SpcAuto;
                lssHakeiParam.nAutoMode = hakeiParam.AutoMode;
                lssHakeiParam.lPkMax = hakeiParam.PeakMax;
                lssHakeiParam.fPkRelative = hakeiParam.PeakRelative;
                lssHakeiParam.nNoiseDataFileKind = (Int16)hakeiParam.NoiseDataFileKind;
                lssHakeiParam.nNoiseDataFullPath = hakeiParam.NoiseDataFullPath;

                lssHakeiParam.peakPickAlgorithm = (Int16)hakeiParam.PeakPickAlgorithm;
                lssHakeiParam.nUseNewManipulation = hakeiParam.UseNewManipulation;
            
                lssHakeiParam.onOffFlag = hakeiParam.OnOffFlag;
                lssHakeiParam.integrationStartMin = hakeiParam.IntegrationStartMin;
                lssHakeiParam.integrationEndMin = hakeiParam.IntegrationEndMin;
                lssHakeiParam.minArea = hakeiParam.MinArea;

                lssHakeiParam.minHeight = hakeiParam.MinHeight;
                lssHakeiParam.CalculatedBy = hakeiParam.CalculatedBy;
                lssHakeiParam.maxPeakNumber = hakeiParam.MaxPeakNumber;
                lssHakeiParam.relativeValueForMainPeak = hakeiParam.RelativeValueForMainPeak;
                lssHakeiParam.tailing_off = hakeiParam.TailingOff;
                lssHakeiParam.baseline_off = hakeiParam.BaselineOff;

                lssHakeiParam.peakPick2_version = (Int16)hakeiParam.PeakPick2Version;
                lssHakeiParam.peakPick2_dataType = (Int16)hakeiParam.PeakPick2DataType;
                lssHakeiParam.nr_level = hakeiParam.NrLevel;

                lssHakeiParam.width_min = hakeiParam.WidthMin; 
                lssHakeiParam.noise_estimation_start = hakeiParam.NoiseEstimationStart; 
                lssHakeiParam.noise_estimation_end = hakeiParam.NoiseEstimationEnd; 
                lssHakeiParam.baseline_adjust_level = hakeiParam.BaselineAdjustLevel; 
                lssHakeiParam.baseline_maxlength = hakeiParam.BaselineMaxlength;
                lssHakeiParam.baseline_adjust_mode = hakeiParam.BaselineAdjustMode;

                //* The added item of ver3.11
                lssHakeiParam.peakPick2_alg_version = (Int16)hakeiParam.PeakPick2AlgVersion;	
                lssHakeiParam.width_max = hakeiParam.WidthMax;		
                lssHakeiParam.min_vb_ratio = hakeiParam.MinVbRatio;			//valley height ratio
                lssHakeiParam.nr_level_shoulder = hakeiParam.NrLevelShoulder;		//factor of sensitivity peak detection threshold [PeakMinHeight] / [ShoulderMinHeight]
                lssHakeiParam.separation_width = hakeiParam.SeparationWidth;		//under this width, do not check if separated	
                lssHakeiParam.min_shoulder_ratio = hakeiParam.MinShoulderRatio;	//[data point intensity] / [vertex intensity(top) around the lowest point] 
                lssHakeiParam.min_depth_ratio = hakeiParam.MinDepthRatio;		//[data point intensity] / [height difference between the lowest point of valley and vertexes on both sides]
                lssHakeiParam.min_aspect_ratio = hakeiParam.MinAspectRatio;		//[data point intensity] / [vortex intensity around valley]
                lssHakeiParam.shoulder_detect_off = hakeiParam.ShoulderDetectOff;
                lssHakeiParam.noise_estimation_integ_off = hakeiParam.NoiseEstimationIntegOff;

                lssHakeiParam.selectAIModelID = hakeiParam.SelectAIModelID;
                lssHakeiParam.automode_detect_manipulation = hakeiParam.AutoDetectManipulation;    // default value is true, according to spec of infomation file

            }

            // MethodTimeProgramTable
            Int16 segTotalCnt = (Int16)mcPeakPickProgList.Count();
            // A list of n entries becomes an n-element array, and an empty list gives a
            // zero-length array with segTotalCnt 0. The count was cast to Int16, so more than
            // 32767 entries would wrap.
            S_LSS_PPTIMEPROG[] pMcPeakPickProg = new S_LSS_PPTIMEPROG[segTotalCnt];
            for (Int16 i = 0; i < segTotalCnt; i++)
            {
                // Only code, data and time are set; reserve stays at its default in every element.
                pMcPeakPickProg[i].code = mcPeakPickProgList[i].Code;
                pMcPeakPickProg[i].data = mcPeakPickProgList[i].Data;
                pMcPeakPickProg[i].time = mcPeakPickProgList[i].Time;
            }

            // TimeProgramTable
            Int16 segTotalCntForData = (Int16)mcPeakPickProgForDataList.Count();
            // The data-specific time program is built the same way, so the native call receives
            // both tables, each with its own count.
            S_LSS_PPTIMEPROG[] pMcPeakPickProgForData = new S_LSS_PPTIMEPROG[segTotalCntForData];
            for (Int16 i = 0; i < segTotalCntForData; i++)
            {
                pMcPeakPickProgForData[i].code = mcPeakPickProgForDataList[i].Code;
                pMcPeakPickProgForData[i].data = mcPeakPickProgForDataList[i].Data;
                pMcPeakPickProgForData[i].time = mcPeakPickProgForDataList[i].Time;
            }

            // QuantificationParamter
            S_LSS_COLPERFORM_PARAM lssColPerfParam = new S_LSS_COLPERFORM_PARAM();

            // Field-for-field copy of the column-performance settings, the same mapping
            // CalcMS_ColumnPerformance uses.
            lssColPerfParam.calc_method = colPerformParam.CalcMethod;
            lssColPerfParam.kdead_flag = colPerformParam.KDeadFlag;
            lssColPerfParam.identpk_flag = colPerformParam.IdentPeakFlag;
            lssColPerfParam.kdead_time = colPerformParam.KDeadTime;
            lssColPerfParam.column_len = colPerformParam.ColumnLen;
            lssColPerfParam.user_per_plate = colPerformParam.UserPerPlate;
            lssColPerfParam.user_coe_plate = colPerformParam.UserCoePlate;
            lssColPerfParam.user_per_tailing = colPerformParam.UserPerTailing;
            lssColPerfParam.user_per_resolution = colPerformParam.UserPerResolution;
            lssColPerfParam.user_coe_resolution = colPerformParam.UserCoeResolution;

            lssColPerfParam.relative_rt_flag = colPerformParam.RelativeRtFlag;
            lssColPerfParam.relative_rt_refrt_flag = colPerformParam.RelativeRtRefrtFlag;
            lssColPerfParam.relative_rt_unretainedpeaktime_flag = colPerformParam.RelativeRtUnretainedpeaktimeFlag;
            lssColPerfParam.relative_rt_peakID = colPerformParam.RelativeRtPeakID;
            lssColPerfParam.relative_rt_refrt = colPerformParam.RelativeRtRefrt;

            // MassChromatogram
            S_MASS_CHROM lssChromData = massChromatogramObject.ToMassChrom();

            // MassPeakData
            IntPtr lssPeakData = new IntPtr();
            // Four bytes of unmanaged memory that the native routine fills with the peak count
            // through plPeakMax; they are freed with FreeCoTaskMem once the count has been read.
            IntPtr lssPeakMaxPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Int32)));

            //------------------------------------
            //Calcurator Call
            //-----------------------------------

            int ret = CalcMS_PeakIntegrationForCSharp(
                ref lssHakeiParam,
                calc_by,
                segTotalCnt,
                pMcPeakPickProg,
                segTotalCntForData,
                pMcPeakPickProgForData,	
                ref lssColPerfParam,
                ref lssChromData,		//<-data in
                ref lssPeakData, 		//<-data out
                lssPeakMaxPtr);

            //---------------------
            //Get peak data
            //---------------------

            //labSolPeakData memset 
            Int16[] lssPeakMaxTmp = new Int16[1];
            // The count read from that cell bounds the copy loop, so a count of zero adds nothing
            // to massPeakTableList.
            Marshal.Copy(lssPeakMaxPtr, lssPeakMaxTmp, 0, 1);
            Int16 lPeakMax = lssPeakMaxTmp[0];

            for (int i = 0; i < lPeakMax; i++)
            {
                MassPeakTable mpt = new MassPeakTable();
                // Addresses record i by byte offset: with record size s, record 2 starts at
                // lssPeakData + 2s. PtrToStructure copies the record, inline arrays included, into
                // a managed struct.
                S_MASS_PEAK_DATA lssPeakData2 = (S_MASS_PEAK_DATA)Marshal.PtrToStructure(lssPeakData + (Marshal.SizeOf(typeof(S_MASS_PEAK_DATA)) * i), typeof(S_MASS_PEAK_DATA));

                mpt.PeakFlag = lssPeakData2.flag;
                mpt.Rt = lssPeakData2.rt;
                mpt.Area = lssPeakData2.area;
                mpt.AreaRatio = lssPeakData2.area_ratio;
                mpt.Height = lssPeakData2.height;
                mpt.HeightRatio = lssPeakData2.height_ratio;
                mpt.H1 = lssPeakData2.h1;
                mpt.H2 = lssPeakData2.h2;
                mpt.T1 = lssPeakData2.t1;
                mpt.T2 = lssPeakData2.t2;
                mpt.Ah = lssPeakData2.ah;
                mpt.StartMassRaw = lssPeakData2.start_mass;
                mpt.EndMassRaw = lssPeakData2.end_mass;
                // StartMass and EndMass take the raw values unchanged, so the two pairs are equal
                // right after integration.
                mpt.StartMass = mpt.StartMassRaw;
                mpt.EndMass = mpt.EndMassRaw;
                mpt.Segment = lssPeakData2.nSegment;
                mpt.EventNo = lssPeakData2.nEvent;
                mpt.PeaktErr = lssPeakData2.pkt_err;
                mpt.PeakNum = lssPeakData2.peak_num;
                mpt.CalculatedSi = lssPeakData2.calculated_si;
                mpt.T5_s = lssPeakData2.t5_s;
                mpt.T5_e = lssPeakData2.t5_e;
                mpt.T10_s = lssPeakData2.t10_s;
                mpt.T10_e = lssPeakData2.t10_e;
                mpt.T50_s = lssPeakData2.t50_s;
                mpt.T50_e = lssPeakData2.t50_e;
                mpt.TUsp_s = lssPeakData2.tUSP_s;
                mpt.TUsp_e = lssPeakData2.tUSP_e;
                mpt.BasePeakMass = lssPeakData2.base_peak_mass;
                mpt.BasePeakInt = lssPeakData2.base_peak_int;
                mpt.HUsp_s = lssPeakData2.hUSP_s;
                mpt.HUsp_e = lssPeakData2.hUSP_e;
                mpt.FUsp_s = lssPeakData2.fUSP_s;
                mpt.FUsp_e = lssPeakData2.fUSP_e;
                mpt.TUserPlate_s = lssPeakData2.tUserPlate_s;
                mpt.TUserPlate_e = lssPeakData2.tUserPlate_e;
                mpt.TUserTailing_s = lssPeakData2.tUserTailing_s;
                mpt.TUserTailing_e = lssPeakData2.tUserTailing_e;
                mpt.TUserResolution_s = lssPeakData2.tUserResolution_s;
                mpt.TUserResolution_e = lssPeakData2.tUserResolution_e;
                mpt.Conc = lssPeakData2.conc;
                mpt.IdNo = lssPeakData2.id_no;
                mpt.GrNo = lssPeakData2.gr_no;
                mpt.Offset = lssPeakData2.offset;
                mpt.AreaPct = lssPeakData2.area_pct;
                mpt.HeightPct = lssPeakData2.height_pct;
                // The fixed-size arrays are taken from the managed arrays PtrToStructure produced
                // for this record.
                mpt.ColchkErrFlag = lssPeakData2.colchk_err_flag;
                mpt.KPrime = lssPeakData2.k_prime;
                mpt.NumberTheoPlate = lssPeakData2.number_theo_plate;
                mpt.HeightTheoPlate = lssPeakData2.height_theo_plate;
                mpt.TailingFactor = lssPeakData2.tailing_factor;
                mpt.Resolution = lssPeakData2.resolution;
                mpt.SeparationFactor = lssPeakData2.separation_factor;
                mpt.TailingFactor10 = lssPeakData2.tailing_factor10;
                mpt.SimIndex = lssPeakData2.sim_index;
                mpt.RelativeRt = lssPeakData2.relative_rt;
                mpt.TailingFactorUser = lssPeakData2.tailing_factor_user;
                mpt.TUspInfl_s = lssPeakData2.tUSP_infl_s;
                mpt.TUspInfl_e = lssPeakData2.tUSP_infl_e;
                mpt.HUspInfl_s = lssPeakData2.hUSP_infl_s;
                mpt.HUspInfl_e = lssPeakData2.hUSP_infl_e;
                mpt.CalcFlag = lssPeakData2.calc_flag;
                mpt.SnRatio = lssPeakData2.sn_ratio;
                mpt.Noise = lssPeakData2.noise;
                mpt.DetectLimit = lssPeakData2.detect_limit;
                mpt.QuantLimit = lssPeakData2.quant_limit;
                mpt.Name = Tool.BytesToString(lssPeakData2.name);
                mpt.Channel = lssPeakData2.nChannel;
                mpt.Confidence = lssPeakData2.aiConfidence;
                mpt.PeakValley = lssPeakData2.dPeakValley;
                mpt.H1PreBS = lssPeakData2.h1_preBS;
                mpt.H2PreBS = lssPeakData2.h2_preBS;
                // Peaks are appended in buffer order, after whatever massPeakTableList already
                // held.
                massPeakTableList.Add(mpt);
                
            }

            // release chrom data
            lssChromData.Release();

            //Deallocate memory
            Marshal.FreeCoTaskMem(lssPeakMaxPtr);
            // The peak buffer written by the native call is released only after every record has
            // been copied out. Setting the pointer to IntPtr.Zero keeps later code from reading
            // the released memory.
            Marshal.FreeCoTaskMem(lssPeakData);
            lssPeakData = IntPtr.Zero;

            //Return value
            return (IoModuleResult)ret;
        }

        /// <summary>
        /// Recomputes column-performance values for existing peaks. Each MassPeakTable becomes an
        /// S_MASS_PEAK_DATA, and the array goes to the native routine as an in/out buffer. Every
        /// element is then converted into a new MassPeakTable. The same list is both the input and
        /// the destination, so the new tables are added after the entries that were read. The
        /// native return code is cast to IoModuleResult.
        /// </summary>
        public static IoModuleResult CalcMS_ColumnPerformance(
            ColPerfomParam colPerformParam,
            List<MassPeakTable> massPeakTableList,
            bool idPeak)
        {
            int iRet = 0;

            //Copy param values to structure
            //Column Performance Parameter

            //--- calc_method ---
            // calc_method  0 : USP method
            //              1 : user_vb
            //              2 : user_tfactor
            //              3 : width

            //--- kdead_flg ---
            // kdead_flag   0 : detector output unit Time
            //              1 : speed unit time

            //**********
            S_LSS_COLPERFORM_PARAM lssColPerformParam = new S_LSS_COLPERFORM_PARAM();

            lssColPerformParam.calc_method = colPerformParam.CalcMethod;
            lssColPerformParam.kdead_flag = colPerformParam.KDeadFlag;
            lssColPerformParam.identpk_flag = colPerformParam.IdentPeakFlag; // wave peak

            lssColPerformParam.kdead_time = colPerformParam.KDeadTime;
            lssColPerformParam.column_len = colPerformParam.ColumnLen;
            lssColPerformParam.user_per_plate = colPerformParam.UserPerPlate;
            lssColPerformParam.user_coe_plate = colPerformParam.UserCoePlate;
            lssColPerformParam.user_per_tailing = colPerformParam.UserPerTailing;
            lssColPerformParam.user_per_resolution = colPerformParam.UserPerResolution;
            lssColPerformParam.user_coe_resolution = colPerformParam.UserCoeResolution;

            lssColPerformParam.relative_rt_flag = colPerformParam.RelativeRtFlag;
            lssColPerformParam.relative_rt_refrt_flag = colPerformParam.RelativeRtRefrtFlag;
            lssColPerformParam.relative_rt_unretainedpeaktime_flag = colPerformParam.RelativeRtUnretainedpeaktimeFlag;
            lssColPerformParam.relative_rt_peakID = colPerformParam.RelativeRtPeakID;
            lssColPerformParam.relative_rt_refrt = colPerformParam.RelativeRtRefrt;

            //MassPeakData
            long lPeakMax = massPeakTableList.Count;

            //Allocate
            S_MASS_PEAK_DATA[] lssPeakData = new S_MASS_PEAK_DATA[lPeakMax];
            
            //labSolPeakData memset 
            for (long lPeakCountIndex = 0; lPeakCountIndex < lPeakMax; lPeakCountIndex++)
            {
                // The long index is cast to int; lPeakMax came from List.Count, so it always fits.
                MassPeakTable mpt = massPeakTableList[(int)lPeakCountIndex];
                // A new struct per peak means fields with no MassPeakTable counterpart start at
                // zero.
                S_MASS_PEAK_DATA data = new S_MASS_PEAK_DATA();
                data.flag = mpt.PeakFlag;
                data.rt = mpt.Rt;
                data.area = mpt.Area;
                data.area_ratio = mpt.AreaRatio;
                data.height = mpt.Height;
                data.height_ratio = mpt.HeightRatio;
                data.h1 = mpt.H1;
                data.h2 = mpt.H2;
                data.t1 = mpt.T1;
                data.t2 = mpt.T2;
                data.ah = mpt.Ah;
                // Sends StartMass and EndMass, not the raw pair that the integration path also
                // stores.
                data.start_mass = mpt.StartMass;
                data.end_mass = mpt.EndMass;
                data.nSegment = mpt.Segment;
                data.nEvent = mpt.EventNo;
                data.pkt_err = mpt.PeaktErr;
                data.peak_num = mpt.PeakNum;
                data.calculated_si = mpt.CalculatedSi;
                data.t5_s = mpt.T5_s;
                data.t5_e = mpt.T5_e;
                data.t10_s = mpt.T10_s;
                data.t10_e = mpt.T10_e;
                data.t50_s = mpt.T50_s;
                data.t50_e = mpt.T50_e;
                data.tUSP_s = mpt.TUsp_s;
                data.tUSP_e = mpt.TUsp_e;
                data.base_peak_mass = mpt.BasePeakMass;
                data.base_peak_int = mpt.BasePeakInt;
                data.hUSP_s = mpt.HUsp_s;
                data.hUSP_e = mpt.HUsp_e;
                data.fUSP_s = mpt.FUsp_s;
                data.fUSP_e = mpt.FUsp_e;
                data.tUserPlate_s = mpt.TUserPlate_s;
                data.tUserPlate_e = mpt.TUserPlate_e;
                data.tUserTailing_s = mpt.TUserTailing_s;
                data.tUserTailing_e = mpt.TUserTailing_e;
                data.tUserResolution_s = mpt.TUserResolution_s;
                data.tUserResolution_e = mpt.TUserResolution_e;
                data.conc = mpt.Conc;
                data.id_no = mpt.IdNo;
                data.gr_no = mpt.GrNo;
                data.offset = mpt.Offset;
                data.area_pct = mpt.AreaPct;
                data.height_pct = mpt.HeightPct;
                // The four fixed-size arrays are passed as the MassPeakTable holds them; their
                // lengths are expected to match the 16-element inline layout.
                data.colchk_err_flag = mpt.ColchkErrFlag;
                data.k_prime = mpt.KPrime;
                data.number_theo_plate = mpt.NumberTheoPlate;
                data.height_theo_plate = mpt.HeightTheoPlate;
                data.tailing_factor = mpt.TailingFactor;
                data.resolution = mpt.Resolution;
                data.separation_factor = mpt.SeparationFactor;
                data.tailing_factor10 = mpt.TailingFactor10;
                data.sim_index = mpt.SimIndex;
                data.relative_rt = mpt.RelativeRt;
                data.tailing_factor_user = mpt.TailingFactorUser;
                data.tUSP_infl_s = mpt.TUspInfl_s;
                data.tUSP_infl_e = mpt.TUspInfl_e;
                data.hUSP_infl_s = mpt.HUspInfl_s;
                data.hUSP_infl_e = mpt.HUspInfl_e;
                data.calc_flag = mpt.CalcFlag;
                data.sn_ratio = mpt.SnRatio;
                data.noise = mpt.Noise;
                data.detect_limit = mpt.DetectLimit;
                data.quant_limit = mpt.QuantLimit;
                // ASCII encoding turns non-ASCII characters into '?', and a null Name makes
                // GetBytes throw ArgumentNullException.
                byte[] nameBytes = Encoding.ASCII.GetBytes(mpt.Name);
                data.name = new byte[PEAK_MAX_IDNAME];
                // Copies at most PEAK_MAX_IDNAME − 1 = 127 bytes into a zeroed 128-byte buffer, so
                // the text is always zero-terminated. A 200-byte name keeps its first 127 bytes,
                // and a 5-byte name leaves bytes 5 to 127 zero.
                Array.Copy(nameBytes, data.name, Math.Min(nameBytes.Length, PEAK_MAX_IDNAME - 1));
                data.nChannel = mpt.Channel;
                data.dPeakValley = mpt.PeakValley;
                data.h1_preBS = mpt.H1PreBS;
                data.h2_preBS = mpt.H2PreBS;

                lssPeakData[lPeakCountIndex] = data;
            }

            //---------------------
            //Calcurator Call
            //---------------------
            iRet = CalcFuncWrapper.CalcMS_ColumnPerformanceForCSharp(
                ref lssColPerformParam,
                lssPeakData,
                lPeakMax,
                false);

            //---------------------
            //Get peak data
            //---------------------
            for (int i = 0; i < lPeakMax; i++)
            {
                // lPeakMax was taken before anything was added, so this loop converts exactly the
                // records sent to the native call even though the list grows inside it.
                MassPeakTable ApeakTable = new MassPeakTable();
                S_MASS_PEAK_DATA lssPeakData2 = lssPeakData[i];

                ApeakTable.PeakFlag = lssPeakData2.flag;
                ApeakTable.Rt = lssPeakData2.rt;
                ApeakTable.Area = lssPeakData2.area;
                ApeakTable.AreaRatio = lssPeakData2.area_ratio;
                ApeakTable.Height = lssPeakData2.height;
                ApeakTable.HeightRatio = lssPeakData2.height_ratio;
                ApeakTable.H1 = lssPeakData2.h1;
                ApeakTable.H2 = lssPeakData2.h2;
                ApeakTable.T1 = lssPeakData2.t1;
                ApeakTable.T2 = lssPeakData2.t2;
                ApeakTable.Ah = lssPeakData2.ah;
                ApeakTable.StartMass = lssPeakData2.start_mass;
                ApeakTable.EndMass = lssPeakData2.end_mass;
                ApeakTable.Segment = lssPeakData2.nSegment;
                ApeakTable.EventNo = lssPeakData2.nEvent;
                ApeakTable.PeaktErr = lssPeakData2.pkt_err;
                ApeakTable.PeakNum = lssPeakData2.peak_num;
                ApeakTable.CalculatedSi = lssPeakData2.calculated_si;
                ApeakTable.T5_s = lssPeakData2.t5_s;
                ApeakTable.T5_e = lssPeakData2.t5_e;
                ApeakTable.T10_s = lssPeakData2.t10_s;
                ApeakTable.T10_e = lssPeakData2.t10_e;
                ApeakTable.T50_s = lssPeakData2.t50_s;
                ApeakTable.T50_e = lssPeakData2.t50_e;
                ApeakTable.TUsp_s = lssPeakData2.tUSP_s;
                ApeakTable.TUsp_e = lssPeakData2.tUSP_e;
                ApeakTable.BasePeakMass = lssPeakData2.base_peak_mass;
                ApeakTable.BasePeakInt = lssPeakData2.base_peak_int;
                ApeakTable.HUsp_s = lssPeakData2.hUSP_s;
                ApeakTable.HUsp_e = lssPeakData2.hUSP_e;
                ApeakTable.FUsp_s = lssPeakData2.fUSP_s;
                ApeakTable.FUsp_e = lssPeakData2.fUSP_e;
                ApeakTable.TUserPlate_s = lssPeakData2.tUserPlate_s;
                ApeakTable.TUserPlate_e = lssPeakData2.tUserPlate_e;
                ApeakTable.TUserTailing_s = lssPeakData2.tUserTailing_s;
                ApeakTable.TUserTailing_e = lssPeakData2.tUserTailing_e;
                ApeakTable.TUserResolution_s = lssPeakData2.tUserResolution_s;
                ApeakTable.TUserResolution_e = lssPeakData2.tUserResolution_e;
                ApeakTable.Conc = lssPeakData2.conc;
                ApeakTable.IdNo = lssPeakData2.id_no;
                ApeakTable.GrNo = lssPeakData2.gr_no;
                ApeakTable.Offset = lssPeakData2.offset;
                ApeakTable.AreaPct = lssPeakData2.area_pct;
                ApeakTable.HeightPct = lssPeakData2.height_pct;
                ApeakTable.ColchkErrFlag = lssPeakData2.colchk_err_flag;
                ApeakTable.KPrime = lssPeakData2.k_prime;
                ApeakTable.NumberTheoPlate = lssPeakData2.number_theo_plate;
                ApeakTable.HeightTheoPlate = lssPeakData2.height_theo_plate;
                ApeakTable.TailingFactor = lssPeakData2.tailing_factor;
                ApeakTable.Resolution = lssPeakData2.resolution;
                ApeakTable.SeparationFactor = lssPeakData2.separation_factor;
                ApeakTable.TailingFactor10 = lssPeakData2.tailing_factor10;
                ApeakTable.SimIndex = lssPeakData2.sim_index;
                ApeakTable.RelativeRt = lssPeakData2.relative_rt;
                ApeakTable.TailingFactorUser = lssPeakData2.tailing_factor_user;
                ApeakTable.TUspInfl_s = lssPeakData2.tUSP_infl_s;
                ApeakTable.TUspInfl_e = lssPeakData2.tUSP_infl_e;
                ApeakTable.HUspInfl_s = lssPeakData2.hUSP_infl_s;
                ApeakTable.HUspInfl_e = lssPeakData2.hUSP_infl_e;
                ApeakTable.CalcFlag = lssPeakData2.calc_flag;
                ApeakTable.SnRatio = lssPeakData2.sn_ratio;
                ApeakTable.Noise = lssPeakData2.noise;
                ApeakTable.DetectLimit = lssPeakData2.detect_limit;
                ApeakTable.QuantLimit = lssPeakData2.quant_limit;
                ApeakTable.Name = Tool.BytesToString(lssPeakData2.name);
                ApeakTable.Channel = lssPeakData2.nChannel;
                ApeakTable.PeakValley = lssPeakData2.dPeakValley;
                ApeakTable.H1PreBS = lssPeakData2.h1_preBS;
                ApeakTable.H2PreBS = lssPeakData2.h2_preBS;

                massPeakTableList.Add(ApeakTable);
            }
            return (IoModuleResult)iRet;
        }

        #endregion
        #region PeakIDEA

        /// <summary>
        /// Componentピークを検出。結果をComponentPeakQueueObjectに格納して返す。
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="eventNo"></param>
        /// <param name="segmentNo"></param>
        /// <param name="peakIDEAParameters"></param>
        /// <param name="componentPeakList"></param>
        /// <returns></returns>
        public static IoModuleResult DeconvoluteEvent_PeakIDEA(
            DataObject dataObject,
            Int16 eventNo,
            Int16 segmentNo,
            DeconvolutionParameters peakIDEAParameters,
            out List<DeconvolutedPeak> componentPeakList)
        {
            // Deconvolutes one segment and event of LabSolutions GCMS data. The scan window comes
            // from GetProcessingTime, and the mass range comes from the MS parameters narrowed by
            // the PeakIDEA settings. Each m/z in range not listed in OmitMz yields one
            // chromatogram, and the TIC is added unless OmitMz contains 0. Results are converted
            // while the native memory is alive; then the native records, the omitMz buffer and the
            // chromatograms are released. E_FAIL is kept as the result when the parameter or
            // raw-data object is missing.
            IoModuleResult ret = IoModuleResult.E_FAIL;
            // componentPeakList stays null on every early return; only a run that reaches the
            // native call gets a list.
            componentPeakList = null;

            // Segment and event numbers start at 1; zero or negative values are rejected before
            // any data is read.
            if (dataObject == null || peakIDEAParameters == null || eventNo < 1 || segmentNo < 1) 
                return IoModuleResult.E_INVALIDARG;

            MassParametersObject msParametersObject = dataObject.MS.Parameters;
            //元データのMassChromatogramObject
            MassRawDataObject massRawDataObject = (MassRawDataObject)dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
            if (msParametersObject == null || massRawDataObject == null)
                return ret;

            // Checked after the objects are fetched, so non-GCMS data with a missing object
            // returns E_FAIL rather than E_UNSUPPORTEDFILE.
            if (!dataObject.GetMassType().IsLabSolutionsGCMS())
                return IoModuleResult.E_UNSUPPORTEDFILE;
            //Get AnalysisTime
            int startTime, endTime;
            // startTime and endTime come back clipped to the segment's analysis time; inconsistent
            // retention-time settings return E_INVALIDARG here.
            ret = GetProcessingTime(peakIDEAParameters, msParametersObject, massRawDataObject, segmentNo, eventNo, out startTime, out endTime);
            if (Tool.Failed(ret))
                return ret;
            //測定時間から、測定質量範囲を算出
            int startMass = 0, endMass = 0;
            // Mass range of this segment and event from the acquisition settings, before any
            // scaling.
            ret = msParametersObject.GetMassRange(ref startMass, ref endMass, segmentNo, eventNo);
            if (Tool.Failed(ret))
                return ret;

            if (msParametersObject.DeviceID == DeviceIds.MSID_GCMSSQ || msParametersObject.DeviceID == DeviceIds.MSID_GCMSTQ)
            {
                // For these two device IDs both bounds are multiplied by 500; other devices keep
                // the values GetMassRange returned.
                startMass *= 500;
                endMass *= 500;
            }

            //parameter のstartMass, endMass が 0 以外なら、parameter を優先
            //指定された範囲が装置の分析条件を超えていた場合は装置の分析条件を優先
            if (peakIDEAParameters.StartMass != 0)
                startMass = Math.Max(peakIDEAParameters.StartMass * 10000, startMass);
            // A nonzero StartMass or EndMass setting is multiplied by 10000 and can only narrow
            // the range. For example, StartMass 50 against a device start of 400000 gives
            // max(500000, 400000) = 500000, and EndMass 300 against 5000000 gives 3000000. A
            // setting wider than the device range is ignored.
            if (peakIDEAParameters.EndMass != 0)
                endMass = Math.Min(peakIDEAParameters.EndMass * 10000, endMass);

            //Total Chromを出すために使う
            MzTransition mt = new MzTransition();
            // mt carries the segment and event for every GetMC call in the loop; only its mass
            // fields change per iteration.
            mt.Event = eventNo;
            mt.Segment = segmentNo;

            //Componentピーク検出に使用するクロマトグラムリスト
            List<S_MASS_CHROM> massChords = new List<S_MASS_CHROM>();
            // Counts the chromatograms actually added; it is passed to the native call as the
            // array length.
            int totalMassChords = 0;
            int minInt = int.MaxValue;

            //単一質量クロマト取得
            for (int mass = startMass; mass < endMass; mass += 10000)
            {
                /* startMass and endMass has to be checked whether XVALUE UNIT is MZ or RAW,
                 * MZ or RAW, the first one is the trigger to execute the following calculation.
                 */
                if (!peakIDEAParameters.OmitMz.Contains(mass / 10000))
                {
                    // The loop runs from startMass up to but not including endMass in steps of
                    // 10000, so 500000..3000000 visits 250 masses. A mass m is skipped when OmitMz
                    // contains m / 10000 (integer division). Each request uses one start mass,
                    // with both end fields zeroed and the two start fields set to the same value.
                    mt.StartMassRaw = mass;
                    mt.StartMass = mass;
                    mt.EndMass = 0;
                    mt.EndMassRaw = 0;

                    MassChromatogramObject massChromatogram = new MassChromatogramObject();
                    ret = massRawDataObject.GetMC(massChromatogram, startTime, endTime, mt, false);

                    // A failed read, or a chromatogram shorter than MIN_CHROMATO_POINTS, ends the
                    // whole run. The chromatograms already converted are released and ret is
                    // returned, so one short mass stops deconvolution for every mass.
                    if (Tool.Failed(ret) || massChromatogram.TotalPoints < MIN_CHROMATO_POINTS)
                    {
                        ReleaseMassChroms(massChords);
                        return ret;
                    }

                    //total chromを作るときに使うため。
                    if (minInt > massChromatogram.MinInt)
                        minInt = massChromatogram.MinInt;

                    // ToMassChrom produces the S_MASS_CHROM handed to native code; every one
                    // collected here is released by ReleaseMassChroms on each return path that
                    // follows.
                    massChords.Add(massChromatogram.ToMassChrom());
                    totalMassChords++;
                }
            }
            
            //TIC取得
            MassChromatogramObject totalMassChromatogram = new MassChromatogramObject();
            // The TIC over the same window drives the scan table below, so it is fetched even when
            // OmitMz keeps it out of the chromatogram list.
            ret = massRawDataObject.GetTIC(totalMassChromatogram, startTime, endTime, eventNo);
            if (Tool.Failed(ret) || totalMassChromatogram.TotalPoints < MIN_CHROMATO_POINTS)
            {
                ReleaseMassChroms(massChords);
                return ret;
            }

            // An OmitMz entry of 0 keeps the TIC out of the native input while it is still used
            // for the scan table and the chromatogram settings.
            if (!peakIDEAParameters.OmitMz.Contains(0))
            {
                massChords.Add(totalMassChromatogram.ToMassChrom());
                totalMassChords++;
            }

            // One (scan number, retention time) pair per TIC point. The scan and bin indices in
            // the component records are resolved against this table in MarshalComponentPeakList.
            Tuple<uint, int>[] scanNoRTimeArray = new Tuple<uint, int>[totalMassChromatogram.TotalPoints];
            // Begins at the TIC's first scan and advances with GetNextScanNo within eventNo, one
            // step per TIC point.
            uint scanNo = totalMassChromatogram.StartPoint;
            //変換テーブル取得
            for (int i = 0; i < totalMassChromatogram.TotalPoints; i++)
            {
                int retentionTime;
                // A failed conversion releases the collected chromatograms and returns that code,
                // leaving componentPeakList null.
                ret = massRawDataObject.ScanToRTime(out retentionTime, scanNo);
                if (Tool.Failed(ret))
                {
                    ReleaseMassChroms(massChords);
                    return ret;
                }

                scanNoRTimeArray[i] = Tuple.Create(scanNo, retentionTime);
                scanNo = massRawDataObject.GetNextScanNo(scanNo, 1, eventNo);
            }


            // Array form of the collected structs for the native call; the list itself is kept for
            // releasing them later.
            S_MASS_CHROM[] massChordArray = massChords.ToArray();

            //Marshal peakIDEAParameters
            PeakIDEAParametersCpp peakIDEAParamCpp;
            // Allocates the omitMz buffer with AllocHGlobal; it is freed with FreeHGlobal only
            // after the native call and the result conversion are done.
            MarshalPeakIDEAParam(peakIDEAParameters, out peakIDEAParamCpp);

            //#####################################
            //## Calculation by Unmanaged Codes ##
            //#####################################
            componentPeakList = new List<DeconvolutedPeak>();

            // Out values of the native call: a pointer to componentNum component records, both
            // zero until filled.
            IntPtr componentPeakListPtr = new IntPtr();
            int componentNum = 0;

            //Hit the bone
            int res = DeconvolutePeakIDEAForCSharp(peakIDEAParamCpp, massChordArray, totalMassChords, ref componentPeakListPtr, ref componentNum);

            //Convert result
            MarshalComponentPeakList(componentPeakListPtr, dataObject, massRawDataObject, msParametersObject, totalMassChromatogram, eventNo, segmentNo, componentNum, scanNoRTimeArray, out componentPeakList);
            
            //Free result 
            FreeAllComponentData(ref componentPeakListPtr,componentNum);

            //Free omitMz pointer
            Marshal.FreeHGlobal(peakIDEAParamCpp.omitMz);

            // Chromatograms are released last, after the native call and the conversion no longer
            // need them; the native result code is cast to IoModuleResult.
            ReleaseMassChroms(massChords);
            return (IoModuleResult)res;
        }

        /// <summary>
        /// Calls Release on each collected S_MASS_CHROM; an empty list does nothing.
        /// </summary>
        private static void ReleaseMassChroms(List<S_MASS_CHROM> chroms)
        {
            foreach (S_MASS_CHROM chrom in chroms)
            {
                chrom.Release();
            }
        }

        #region "Marshal PeakIDEA Structure"

        /// <summary>
        /// Sequential layout with default packing. An Int16 followed by an IntPtr, such as
        /// componentWidth then omitMz, is padded up to pointer alignment, which differs between
        /// 32-bit and 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PeakIDEAParametersCpp
        {
            public Int16 componentWidth;		// unit: sec;
            /// <summary>
            /// Owned by the managed side: allocated in MarshalPeakIDEAParam and freed in
            /// DeconvoluteEvent_PeakIDEA after the native call, with omitMzNum giving the element
            /// count.
            /// </summary>
            public IntPtr omitMz;    //int*; unit: mz
            public Int32 omitMzNum;
            public Int16 adjacentPeakNum;
            public double resolution;
            public double sensitivity;			// unit: count * sec^(-1);
            public double modelPeakSharpnessThreshold;
            public double snFilter;			// time filter to drop:bottom:isolated-peaks FIXED
            /// <summary>
            /// Filled from the PeakIDEA settings as given, not from the clipped window
            /// GetProcessingTime produced, so an unset value stays 0.
            /// </summary>
            public Int32 startRT;				// unit: scan time
            public Int32 endRT;				// unit: scan time
            /// <summary>
            /// Likewise the StartMass and EndMass settings as given, without the × 10000 scaling
            /// used when choosing chromatograms.
            /// </summary>
            public Int32 startMass;			// unit: mz
            public Int32 endMass;				// unit: mz
            public double widthIntensityThreshold;
            public Int16 peakWidthThreshold;		// unit: sec; FIXED        	
            public double sharpnessThreshold;
            public Int16 minModelPeaks;			// index shift from C offset? FIXED; if more than all included to bin then skip.
            public double shapeRequirements;
            public double otherComponentThreshold;
            public Int16 deconvSpecScoreThreshold;
            public Int32 responseThreshold;		// unit: count
        };

        /// <summary>
        /// Layout of one native component record, read with PtrToStructure at a stride of
        /// Marshal.SizeOf. Without a StructLayout attribute, default sequential layout applies, and
        /// ticFlag as a bool marshals as a four-byte BOOL. All pointer fields are read before
        /// FreeAllComponentData is called.
        /// </summary>
        public struct ComponentPeakDataCpp
        {
            public bool ticFlag;	// if true "TIC" component, else "XIC" component created
            /// <summary>
            /// Decoded in MarshalComponentPeakList as tenths: index / 10 picks a scan-table entry
            /// and index % 10 the weight toward the next entry.
            /// </summary>
            public Int32 topBinIndex;				// unit: min	
            /// <summary>
            /// startScanIndex and endScanIndex index scanNoRTimeArray directly.
            /// </summary>
            public Int32 startScanIndex;			// unit: min	
            public Int32 endScanIndex;			// unit: min	

            public Int32 baseModelMz;				// unit: mz	
            /// <summary>
            /// modelPeakNum sizes deconvSpecScores, responses, modelNames, modelSpectra and
            /// massChromatograms; dataPoints sizes modelChromatogram and each model chromatogram's
            /// intensities.
            /// </summary>
            public Int32 modelPeakNum;          					
            public Int32 dataPoints;				// number of data points in time profile, model, residual, etc.

            public Int32 srcSpecIntensity;			// base model intensity to determine target mass range
            public Int32 leftSubModelMz;			// left side search base model m/z		
            public Int32 rightSubModelMz;			// right side search base model m/z	

            public double deconvPeakTailing;		// parentPeakIndex's searched model sharpness averaged over non-parent peaks; measure of "tailing" peak
            /// <summary>
            /// Points at mzComponentNum ints, copied into MzComponentList.
            /// </summary>
            public IntPtr mzComponentList;				// mz:m/z to determine target mass range
            public Int16 mzComponentNum;

            /// <summary>
            /// Read as modelPeakNum consecutive ComponentSpectrumCpp records, one per model.
            /// </summary>
            public IntPtr modelSpectra;				//int**; component models of mass spectrum type
            public IntPtr massChromatograms;			// corresponding MassChromatogram for each spectrum
            public IntPtr modelChromatogram;    	// integrated chromatogram over models
            /// <summary>
            /// Array of modelPeakNum string pointers; each string is read with PtrToStringAnsi.
            /// </summary>
            public IntPtr modelNames;			// char**; corresponding names for component models from library
            public IntPtr deconvSpecScores;			//short*; similarity of model spectrum to deconvSpectrum
            public IntPtr responses;				//int*; intensity of component peak in chromatogram
        };

        /// <summary>
        /// Per-model chromatogram record, read from massChromatograms at a stride of its marshaled
        /// size.
        /// </summary>
        public struct ComponentMassChromatoCpp
        {
            public Int32 dataPoints;
            public IntPtr intensityList;			//int*
        };

        /// <summary>
        /// spectrumPeakList holds specNum SpectrumPeakCpp pairs, each eight bytes as two Int32
        /// values.
        /// </summary>
        public struct ComponentSpectrumCpp
        {
            public IntPtr spectrumPeakList;		//int*		1. mass, 2. intensity, 3. mass, 4. intensity...
            public Int32 specNum;
        };

        public struct SpectrumPeakCpp
        {
            public Int32 mz;
            public Int32 intensity;
        };
        #endregion

        /// <summary>
        /// PeakIDEAのパラメータをMarshalして、C++で定義された構造体に変換する
        /// </summary>
        /// <param name="peakIDEAParamCSharp"></param>
        /// <param name="peakIDEAParamCpp"></param>
        static void MarshalPeakIDEAParam(
            DeconvolutionParameters peakIDEAParamCSharp,
            out PeakIDEAParametersCpp peakIDEAParamCpp)
        {
            // Copies each scalar setting unchanged, then copies OmitMz into unmanaged memory. The
            // caller owns that buffer and must free it with FreeHGlobal. An empty OmitMz gives
            // omitMzNum 0 and a zero-byte allocation.
            peakIDEAParamCpp = new PeakIDEAParametersCpp();
            peakIDEAParamCpp.componentWidth = peakIDEAParamCSharp.ComponentWidth;
            peakIDEAParamCpp.adjacentPeakNum = peakIDEAParamCSharp.AdjacentPeakNum;
            peakIDEAParamCpp.resolution = peakIDEAParamCSharp.Resolution;
            peakIDEAParamCpp.sensitivity = peakIDEAParamCSharp.Sensitivity;
            peakIDEAParamCpp.modelPeakSharpnessThreshold = peakIDEAParamCSharp.ModelPeakSharpnessThreshold;
            peakIDEAParamCpp.snFilter = peakIDEAParamCSharp.SnFilter;
            peakIDEAParamCpp.startRT = peakIDEAParamCSharp.StartRT;
            peakIDEAParamCpp.endRT = peakIDEAParamCSharp.EndRT;
            peakIDEAParamCpp.startMass = peakIDEAParamCSharp.StartMass;
            peakIDEAParamCpp.endMass = peakIDEAParamCSharp.EndMass;
            peakIDEAParamCpp.widthIntensityThreshold = peakIDEAParamCSharp.WidthIntensityThreshold;
            peakIDEAParamCpp.peakWidthThreshold = peakIDEAParamCSharp.PeakWidthThreshold;
            peakIDEAParamCpp.sharpnessThreshold = peakIDEAParamCSharp.SharpnessThreshold;
            peakIDEAParamCpp.minModelPeaks = peakIDEAParamCSharp.MinModelPeaks;
            peakIDEAParamCpp.shapeRequirements = peakIDEAParamCSharp.ShapeRequirements;
            peakIDEAParamCpp.otherComponentThreshold = peakIDEAParamCSharp.OtherComponentThreshold;
            peakIDEAParamCpp.deconvSpecScoreThreshold = peakIDEAParamCSharp.DeconvSpecScoreThreshold;
            peakIDEAParamCpp.responseThreshold = peakIDEAParamCSharp.ResponseThreshold;

            peakIDEAParamCpp.omitMzNum = peakIDEAParamCSharp.OmitMz.Count();
            // Size is count × 4 bytes, so three omitted masses take 12 bytes. OmitMz is enumerated
            // separately for the count, the allocation and the copy, so it has to yield the same
            // items each time.
            peakIDEAParamCpp.omitMz = Marshal.AllocHGlobal(peakIDEAParamCSharp.OmitMz.Count() * sizeof(int));
            Marshal.Copy(peakIDEAParamCSharp.OmitMz.ToArray(), 0, peakIDEAParamCpp.omitMz, peakIDEAParamCSharp.OmitMz.Count());
        }

        /// <summary>
        /// CalcFuncWrapper.cppで定義された構造体をC#に変換し、ComponentPeak情報を取得する
        /// </summary>
        /// <param name="componentPeakListPtr"></param>
        /// <param name="dataObject"></param>
        /// <param name="massRawDataObject"></param>
        /// <param name="msParametersObject"></param>
        /// <param name="srcMassChromatogramObject"></param>
        /// <param name="eventNo"></param>
        /// <param name="segmentNo"></param>
        /// <param name="componentDataNum"></param>
        /// <param name="scanNoRTimeArray"></param>
        /// <param name="componentPeakList"></param>
        static void MarshalComponentPeakList(
            IntPtr componentPeakListPtr,
            DataObject dataObject,
            MassRawDataObject massRawDataObject,
            MassParametersObject msParametersObject,
            MassChromatogramObject srcMassChromatogramObject,
            Int16 eventNo,
            Int16 segmentNo,
            int componentDataNum,
            Tuple<uint, int>[] scanNoRTimeArray,
            out List<DeconvolutedPeak> componentPeakList
            )
        {
            // Converts componentDataNum native records into DeconvolutedPeak objects, reading
            // every native array before the caller frees it. Scan and time indices are resolved
            // through scanNoRTimeArray. Each result also gets spectrum and chromatogram objects
            // from the two Convert methods. A count of zero gives an empty list.
            componentPeakList = new List<DeconvolutedPeak>(componentDataNum);

            for (int peakNo = 0; peakNo < componentDataNum; ++peakNo)
            {
                // Record peakNo starts peakNo × SizeOf bytes past the list pointer. PtrToStructure
                // copies only scalars and pointers, so the arrays are copied separately below.
                ComponentPeakDataCpp componentPeakCpp = Marshal.PtrToStructure<ComponentPeakDataCpp>(componentPeakListPtr + peakNo * Marshal.SizeOf<ComponentPeakDataCpp>());

                //List<int>
                int[] mzComponent = new int[componentPeakCpp.mzComponentNum];
                // Each Marshal.Copy takes exactly the count the record reports; a count of zero
                // copies nothing and leaves an empty array.
                Marshal.Copy(componentPeakCpp.mzComponentList, mzComponent, 0, componentPeakCpp.mzComponentNum);

                //List<int>
                int[] modelChromatogramIntensityList = new int[componentPeakCpp.dataPoints];
                Marshal.Copy(componentPeakCpp.modelChromatogram, modelChromatogramIntensityList, 0, componentPeakCpp.dataPoints);

                //List<int>
                short[] deconvSpecScore = new short[componentPeakCpp.modelPeakNum];
                // Scores are 16-bit, hence the short array; the responses below are 32-bit ints,
                // and both have one value per model.
                Marshal.Copy(componentPeakCpp.deconvSpecScores, deconvSpecScore, 0, componentPeakCpp.modelPeakNum);
                
                //List<int>
                int[] responses = new int[componentPeakCpp.modelPeakNum];
                Marshal.Copy(componentPeakCpp.responses, responses, 0, componentPeakCpp.modelPeakNum);

                //List<string>
                List<string> modelNames = new List<string>(componentPeakCpp.modelPeakNum);

                //List<ComponentSpectrum>
                DeconvolutedPeak.ComponentSpectrum[] massSpectra = new DeconvolutedPeak.ComponentSpectrum[componentPeakCpp.modelPeakNum];

                //List<ComponentMassChromato>
                DeconvolutedPeak.ComponentMassChromato[] massChromatograms = new DeconvolutedPeak.ComponentMassChromato[componentPeakCpp.modelPeakNum];

                //Read modelchromatogram, massSpectra, modelnames, ....
                for (int modelNo = 0; modelNo < componentPeakCpp.modelPeakNum; ++modelNo)
                {
                    // Model chromatogram modelNo is read at its stride. Its intensity count is the
                    // component's dataPoints, so every model chromatogram has the same length as
                    // modelChromatogram.
                    ComponentMassChromatoCpp compMCCpp = Marshal.PtrToStructure<ComponentMassChromatoCpp>(componentPeakCpp.massChromatograms + modelNo * Marshal.SizeOf<ComponentMassChromatoCpp>());
                    int[] intensityList = new int[componentPeakCpp.dataPoints];
                    Marshal.Copy(compMCCpp.intensityList, intensityList, 0, componentPeakCpp.dataPoints);
                    massChromatograms[modelNo] = new DeconvolutedPeak.ComponentMassChromato { intensityList = intensityList, dataPoints = componentPeakCpp.dataPoints };

                    IntPtr pModelNamesPtr = Marshal.ReadIntPtr(componentPeakCpp.modelNames, modelNo * IntPtr.Size); // char* (byte array data is terminated by \0, so could not be converted as string directly)
                    // PtrToStringAnsi reads up to the first zero byte, and a null pointer yields a
                    // null entry in modelNames.
                    string modelname = Marshal.PtrToStringAnsi(pModelNamesPtr);
                    modelNames.Add(modelname);

                    // Spectrum of model modelNo; its pairs are then copied one at a time with
                    // IntPtr.Add, eight bytes apart.
                    ComponentSpectrumCpp compSpecCpp = Marshal.PtrToStructure<ComponentSpectrumCpp>(componentPeakCpp.modelSpectra + modelNo * Marshal.SizeOf<ComponentSpectrumCpp>());
                    DeconvolutedPeak.SpectrumPeak[] sp = new DeconvolutedPeak.SpectrumPeak[compSpecCpp.specNum];
                    for (int spNo = 0; spNo < compSpecCpp.specNum; ++spNo)
                    {
                        SpectrumPeakCpp spCpp = Marshal.PtrToStructure<SpectrumPeakCpp>(IntPtr.Add(compSpecCpp.spectrumPeakList, spNo * Marshal.SizeOf<SpectrumPeakCpp>()));
                        sp[spNo] = new DeconvolutedPeak.SpectrumPeak { mz = spCpp.mz, intensity = spCpp.intensity }; // (mass, intensity) pair
                    }
                    massSpectra[modelNo] = new DeconvolutedPeak.ComponentSpectrum { specNum = compSpecCpp.specNum, spectrumPeakList = sp };
                }


                #region "Transfer component object"
                DeconvolutedPeak cpObj = new DeconvolutedPeak();

                // Event and segment come from the arguments rather than from the native record,
                // and PeakIDEA is recorded as the deconvolution type.
                cpObj.DeconvType = DeconvolutionType.PeakIDEA;
                cpObj.EventNo = eventNo;
                cpObj.SegmentNo = segmentNo;
                cpObj.TicFlag = componentPeakCpp.ticFlag;
                // Edge scans and times are looked up by index; for example, startScanIndex 4 takes
                // the fifth table entry.
                cpObj.StartScanNo = scanNoRTimeArray[componentPeakCpp.startScanIndex].Item1;
                cpObj.EndScanNo = scanNoRTimeArray[componentPeakCpp.endScanIndex].Item1;
                cpObj.StartRetentionTime = scanNoRTimeArray[componentPeakCpp.startScanIndex].Item2;
                cpObj.EndRetentionTime = scanNoRTimeArray[componentPeakCpp.endScanIndex].Item2;
                cpObj.BaseModelMz = componentPeakCpp.baseModelMz;
                cpObj.ModelPeakNum = componentPeakCpp.modelPeakNum;
                cpObj.DataPoints = componentPeakCpp.dataPoints;

                cpObj.SrcSpecIntensity = componentPeakCpp.srcSpecIntensity;
                cpObj.LeftSubModelMz = componentPeakCpp.leftSubModelMz;
                cpObj.RightSubModelMz = componentPeakCpp.rightSubModelMz;
                cpObj.DeconvPeakTailing = componentPeakCpp.deconvPeakTailing;
                cpObj.MzComponentList = mzComponent;
                cpObj.MzComponentNum = componentPeakCpp.mzComponentNum;

                cpObj.MassSpectra = massSpectra;
                cpObj.MassChromatograms = massChromatograms;
                cpObj.Responses = responses;
                cpObj.ModelChromatogram = modelChromatogramIntensityList;
                cpObj.DeconvSpecScores = deconvSpecScore;
                cpObj.ModelNames = modelNames;

                // topBinIndex 23 gives index 2 and r 3. With scans 100 and 101 at entries 2 and 3,
                // TopBinNo = 100×7 + 101×3 = 1003, ten times the interpolated scan. With times
                // 1000 and 1010, RetentionTime = 1000×7/10 + 1010×3/10 = 700 + 303 = 1003. Entry
                // index + 1 is always read, even when r is 0.
                int index = componentPeakCpp.topBinIndex / 10;
                int r = componentPeakCpp.topBinIndex % 10;

                //binIndex 0.1 min to Scan
                cpObj.TopBinNo = (int)(scanNoRTimeArray[index].Item1 * (10 - r) + scanNoRTimeArray[index + 1].Item1 * r);
                //binIndex 0.1 min to RT
                cpObj.RetentionTime = scanNoRTimeArray[index].Item2 * (10 - r) / 10 + scanNoRTimeArray[index + 1].Item2 * r / 10;

                // Both conversions run after every field above is set, because they read
                // StartScanNo, EndScanNo, TopBinNo, RetentionTime and the per-model arrays from
                // cpObj.
                ConvertComponentToMassSpectrumObject(cpObj, dataObject, msParametersObject);
                ConvertComponentToMassChromatoObject(cpObj, dataObject, massRawDataObject, msParametersObject, srcMassChromatogramObject, scanNoRTimeArray, componentPeakCpp.startScanIndex, componentPeakCpp.endScanIndex);
                #endregion
                componentPeakList.Add(cpObj);
            }
        }

        /// <summary>
        /// 質量情報取得
        /// </summary>
        /// <param name="componentPeak"></param>
        /// <param name="dataObject"></param>
        /// <param name="msParametersObject"></param>
        static void ConvertComponentToMassSpectrumObject(
            DeconvolutedPeak componentPeak,
            DataObject dataObject,
            MassParametersObject msParametersObject
            )
        {
            // Builds one centroid MassSpectrumObject per model, all sharing the component's scan
            // window and top position. ScanNo divides TopBinNo by ten and rounds, so 1003 becomes
            // 100; Math.Round rounds halves to even, so 1005 also gives 100. Total intensity,
            // base-peak intensity and base-peak mass are gathered from the model's pairs.
            for (int modelNo = 0; modelNo < componentPeak.ModelPeakNum; ++modelNo)
            {
                MassSpectrumObject massSpectrumObject = new MassSpectrumObject();

                massSpectrumObject.EventNo = componentPeak.EventNo;
                massSpectrumObject.SegmentNo = componentPeak.SegmentNo;
                massSpectrumObject.ScanNo = (uint)Math.Round(componentPeak.TopBinNo / 10.0);
                massSpectrumObject.RetentionTime = componentPeak.RetentionTime;
                massSpectrumObject.RawStart = componentPeak.StartScanNo;
                massSpectrumObject.RawEnd = componentPeak.EndScanNo;

                // The base peak starts at zero, so a spectrum with no pairs or only non-positive
                // intensities reports BPInt 0 and BPMass 0. On ties the first maximum wins because
                // the comparison is strict.
                int totalInt = 0;
                int maxInt = 0;
                int bpMZ = 0;
                for (int i = 0; i < componentPeak.MassSpectra[modelNo].specNum; i++)
                {
                    MassSpecMzObject massSpecMz = new MassSpecMzObject();
                    massSpecMz.Intensity = componentPeak.MassSpectra[modelNo].spectrumPeakList[i].intensity;
                    massSpecMz.Mass = componentPeak.MassSpectra[modelNo].spectrumPeakList[i].mz;
                    massSpectrumObject.CentroidList.Add(massSpecMz);

                    // Summed in a 32-bit int; in an unchecked context a total past Int32.MaxValue
                    // wraps.
                    totalInt += componentPeak.MassSpectra[modelNo].spectrumPeakList[i].intensity;
                    if (massSpecMz.Intensity > maxInt)
                    {
                        maxInt = massSpecMz.Intensity;
                        bpMZ = massSpecMz.Mass;
                    }
                }

                massSpectrumObject.TotalInt = totalInt;
                massSpectrumObject.BPInt = maxInt;
                massSpectrumObject.BPMass = bpMZ;

                // GetPolarity is called with event then segment, while GetAcqMode on the next line
                // is called with segment then event.
                massSpectrumObject.Polarity = msParametersObject.GetPolarity(componentPeak.EventNo, componentPeak.SegmentNo);
                massSpectrumObject.AnalysisMode = msParametersObject.GetAcqMode(componentPeak.SegmentNo, componentPeak.EventNo);
                massSpectrumObject.SpecType = MassSpectrumObject.SpecTypes.Centroid;

                // Fetched once per model and cast directly, so a different object type coming back
                // throws InvalidCastException.
                GummInformationObject gummInfoObj = (GummInformationObject)dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject");
                massSpectrumObject.IfKind = gummInfoObj.GetIonizationType();
                // Mass step follows the acquisition mode through GetMassStep.
                massSpectrumObject.MassStep = GetMassStep(massSpectrumObject.AnalysisMode);

                componentPeak.MassSpectrumObjects.Add(massSpectrumObject);
            }
        }

        static void ConvertComponentToMassChromatoObject(
            DeconvolutedPeak componentPeak,
            DataObject dataObject,
            MassRawDataObject massRawDataObject,
            MassParametersObject msParametersObject,
            MassChromatogramObject srcMassChromatogramObject,
            Tuple<uint, int>[] scanNoRTimeArray,
            int startIndex, int endIndex)
        {
            // Builds one MassChromatogramObject per model from the copied intensities, spanning
            // the component's scan window. Factor, interval and combination settings are copied
            // from the source TIC. Retention times come from consecutive scanNoRTimeArray entries
            // starting at startIndex.
            for (int modelNo = 0; modelNo < componentPeak.ModelPeakNum; ++modelNo)
            {
                MassChromatogramObject chromObj = new MassChromatogramObject();
                chromObj.ChromIntList = componentPeak.MassChromatograms[modelNo].intensityList;
                // Max and Min throw InvalidOperationException on an empty intensity list, so a
                // component with zero data points stops the conversion here.
                chromObj.MaxInt = componentPeak.MassChromatograms[modelNo].intensityList.Max();
                chromObj.MinInt = componentPeak.MassChromatograms[modelNo].intensityList.Min();
                chromObj.StartPoint = componentPeak.StartScanNo;
                chromObj.EndPoint = componentPeak.EndScanNo;
                chromObj.TotalPoints = (uint)componentPeak.DataPoints;
                chromObj.Transition.Event = componentPeak.EventNo;
                chromObj.Transition.Segment = componentPeak.SegmentNo;
                chromObj.StartRT = scanNoRTimeArray[startIndex].Item2;
                chromObj.EndRT = scanNoRTimeArray[endIndex].Item2;

                chromObj.IsUseMassChromData = srcMassChromatogramObject.IsUseMassChromData;

                int[] retTimeList = new int[componentPeak.DataPoints];
                // Entry i takes the time at startIndex + i; startIndex 4 with 3 points reads
                // entries 4, 5 and 6, so startIndex + DataPoints cannot exceed the table length.
                for (int i = 0; i < chromObj.TotalPoints; ++i)
                {
                    retTimeList[i] = scanNoRTimeArray[startIndex + i].Item2;
                }
                chromObj.RetTimeList = retTimeList;
                chromObj.DetectorID = DetectorIds.MODETID_MASS;
                chromObj.ChromType = MSChromType.MODETYP_SELEC;
                chromObj.AnalysisMode = msParametersObject.GetAcqMode(componentPeak.SegmentNo, componentPeak.EventNo);
                chromObj.Polarity = msParametersObject.GetPolarity(componentPeak.EventNo, componentPeak.SegmentNo);
                chromObj.Factor = srcMassChromatogramObject.Factor;
                chromObj.IsSameInterval = srcMassChromatogramObject.IsSameInterval;
                chromObj.IsCombined = srcMassChromatogramObject.IsCombined;

                // Only one of the two is copied: a source with uneven spacing passes Interval, an
                // evenly spaced one MinInterval.
                if (!srcMassChromatogramObject.IsSameInterval)
                    chromObj.Interval = srcMassChromatogramObject.Interval;
                else
                    chromObj.MinInterval = srcMassChromatogramObject.MinInterval;

                GummInformationObject gummInfoObj = (GummInformationObject)dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject");
                // ProbeType and IfKind both take the ionization type.
                chromObj.ProbeType = gummInfoObj.GetIonizationType();
                chromObj.IfKind = gummInfoObj.GetIonizationType();

                componentPeak.MassChromatogramObjects.Add(chromObj);
            }
        }

        /// <summary>
        /// Maps the acquisition mode to a mass step: 1 for the Q1 and Q3 SIM and scan modes, 2 for
        /// product-ion, precursor-ion, neutral-loss and MRM, and 0 for any other mode because
        /// massStep starts at 0.
        /// </summary>
        private static short GetMassStep(AcqModes acqMode)
        {
            short massStep = 0;
            switch (acqMode)
            {
                case AcqModes.Q3Sim: // Fall through intended
                case AcqModes.Q3Scan:
                case AcqModes.Q1Sim:
                case AcqModes.Q1Scan:
                    massStep = 1;
                    break;
                case AcqModes.ProductIonScan: // Fall through intended
                case AcqModes.PrecursorIonScan:
                case AcqModes.NeutralLosScan:
                case AcqModes.MRM:
                    massStep = 2;
                    break;
            }
            return massStep;
        }

        /// <summary>
        /// PeakIDEAの時間範囲を取得する。
        /// </summary>
        /// <param name="peakIDEAParameters"></param>
        /// <param name="msParametersObject"></param>
        /// <param name="massRawDataObject"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        private static IoModuleResult GetProcessingTime(DeconvolutionParameters peakIDEAParameters, MassParametersObject msParametersObject, MassRawDataObject massRawDataObject, Int16 segmentNo, Int16 eventNo, out int startTime, out int endTime)
        {
            // Starts from the segment's analysis time and lets nonzero StartRT and EndRT narrow
            // it. Negative settings, or two nonzero settings with StartRT greater than EndRT,
            // return E_INVALIDARG. A setting replaces a bound only when strictly inside the
            // current window: with 60000..1800000, StartRT 30000 is ignored and StartRT 120000 is
            // used.
            IoModuleResult ret = IoModuleResult.E_FAIL;

            //Get AnalysisTime
            ret = msParametersObject.GetAnalysisTime(out startTime, out endTime, segmentNo);
            if (Tool.Failed(ret))
                return ret;

            //parameter のstartRt, endRT が 0以外かつ、startRT > endRT だったら不正
            if ((peakIDEAParameters.StartRT != 0 && peakIDEAParameters.EndRT != 0 &&
                 peakIDEAParameters.StartRT > peakIDEAParameters.EndRT) ||
                (peakIDEAParameters.StartRT < 0 || peakIDEAParameters.EndRT < 0))
                return IoModuleResult.E_INVALIDARG;

            //parameter のstartRt, endRT が 0以外なら、parameter を優先
            //指定された範囲が装置の分析条件を超えていた場合は装置の分析条件を優先
            if (peakIDEAParameters.StartRT != 0 && peakIDEAParameters.StartRT > startTime && peakIDEAParameters.StartRT < endTime)
                startTime = peakIDEAParameters.StartRT;
            // Tested after startTime may have moved, so EndRT must exceed the new start; an EndRT
            // equal to either bound is ignored.
            if (peakIDEAParameters.EndRT != 0 && peakIDEAParameters.EndRT > startTime && peakIDEAParameters.EndRT < endTime)
                endTime = peakIDEAParameters.EndRT;

            return IoModuleResult.S_OK;
        }
        #endregion
    }
}
