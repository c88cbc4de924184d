/*
 * Plain data holders for a mass spectrometry method's parameters. SQlmMsParam holds method-wide
 * settings and a list of SQlmEscanParam entries. Each SQlmEscanParam holds its own scan settings,
 * a list of SQlmSimCh channel entries, and a ProcessFlag bit field that two boolean properties
 * read. Every setter is internal, so only code in the same assembly fills these objects. The lists
 * are created empty in the constructors, so they are not null unless a caller replaces them.
 */
#region Using Directives

using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;

using SSM = Calvetix.LabSolutions.IO;

#endregion

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// mass chroto method parameter
    /// </summary>
    internal class SQlmMsParam
    {
        #region Properties

        public short Inlet { get; internal set; }
        public short IsMode { get; internal set; }
        public short Polarity { get; internal set; }
        public AcqModes AcqMode { get; internal set; }
        public short TpFlag { get; internal set; }
        public short EscanGroupMax { get; internal set; }
        public short HpmfGroupMax { get; internal set; }
        public short ProfileGroupMax { get; internal set; }
        public int SolvcutT { get; internal set; }
        public short MspramMode { get; internal set; }
        public ushort InitialValvePosition { get; internal set; }
        public MzDisplayAccuracy MzDisplayAccuracy { get; internal set; }
        /// <summary>
        /// Starts empty from the constructor. Callers add one SQlmEscanParam per entry they read,
        /// and nothing here checks count or order.
        /// </summary>
        public List<SQlmEscanParam> EscanPrmList { get; internal set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Gives defaults for the two non-trivial members; every other property stays at zero until
        /// it is set.
        /// </summary>
        public SQlmMsParam()
        {
            // A reader that never assigns MzDisplayAccuracy leaves it at MzDisplayAccuracy_10000u
            // rather than the enum's zero value.
            this.MzDisplayAccuracy = MzDisplayAccuracy.MzDisplayAccuracy_10000u;
            this.EscanPrmList = new List<SQlmEscanParam>();
        }
        #endregion
    }

    /// <summary>
    /// escan Param
    /// </summary>
    internal class SQlmEscanParam
    {
        #region Constant
        /// <summary>
        /// Single-bit masks for testing ProcessFlag. Each is a distinct power of two, from 0x40 up
        /// to 0x800000, so several can be combined with OR and tested one at a time with AND.
        /// </summary>
        internal const uint LOOP_CDLFIX_INTUNING_SCAN = 0x00000040;
        internal const uint LOOP_QPPLATE_SCANINTUNING_SCAN_RF = 0x00002000;
        internal const uint LOOP_QPPLATE_INMETHOD_SCAN_DC = 0x00004000;
        internal const uint LOOP_QPPLATE_SCANINTUNING_SCAN_DC = 0x00008000;
        internal const uint LOOP_PROVEHV_INTUNING_SIM = 0x00010000;
        internal const uint LOOP_PROVEHV_INMETHOD_SIM = 0x00020000;
        internal const uint LOOP_CDLFIX_INTUNING_SIM = 0x00040000;
        internal const uint LOOP_CDLFIX_INMETHOD_SIM = 0x00080000;
        internal const uint LOOP_QPPLATE_INMETHOD_SIM_RF = 0x00100000;
        internal const uint LOOP_QPPLATE_SCANINTUNING_SIM_RF = 0x00200000;
        internal const uint LOOP_QPPLATE_INMETHOD_SIM_DC = 0x00400000;
        internal const uint LOOP_QPPLATE_SCANINTUNING_SIM_DC = 0x00800000;
        #endregion

        #region Properties

        public int StartTime { get; internal set; }
        public int EndTime { get; internal set; }
        public int Period { get; internal set; }
        public int ScanTime { get; internal set; }
        /// <summary>
        /// The plain and Raw mass limits are separate fields. This class does no conversion between
        /// them, so whoever fills one must fill the other.
        /// </summary>
        public int LowerLimitMass { get; internal set; }
        public int UpperLimitMass { get; internal set; }
        public int LowerLimitMassRaw { get; internal set; }
        public int UpperLimitMassRaw { get; internal set; }
        public ushort ScanDirection { get; internal set; }
        public ushort ThresholdIntensity { get; internal set; }
        public short DetHv { get; internal set; }
        public short ProbeHv { get; internal set; }
        public ushort SimChMax { get; internal set; }
        public ushort DetMode { get; internal set; }
        public ushort AnalMode { get; internal set; }
        public ushort MicroScanWidth { get; internal set; }
        public uint DataNo { get; internal set; }
        public ushort StartRf { get; internal set; }
        public short Drf { get; internal set; }
        public short CdlVolt { get; internal set; }
        public short DefUpper { get; internal set; } // Deflector plate voltage to improve mass accuracy of heavy masses 
        public short DefLower { get; internal set; } // Deflector plate voltage to improve mass accuracy of heavy masses 
        public short DefLeft { get; internal set; } // Deflector plate voltage to improve mass accuracy of heavy masses 
        public short DefRight { get; internal set; } // Deflector plate voltage to improve mass accuracy of heavy masses 
        public short QpPlate1Volt { get; internal set; }
        public short QpPlate2Volt { get; internal set; }
        public short QpPlate3Volt { get; internal set; }
        public short QpPlateRf { get; internal set; }
        public short DispMax { get; internal set; }  // GCMS
        /// <summary>
        /// Created empty by the constructor. SimChMax is a separate field and is not checked
        /// against this list's count.
        /// </summary>
        public List<SQlmSimCh> SimChParamList { get; internal set; }
        public bool IsUseTuningHvProbeForScan
        {
            // Tests bit 0x00000001, which has no named constant above. For example, ProcessFlag
            // 0x00010001 makes this property and IsUseTuningHvProbeForSIM both true.
            get { if ((ProcessFlag & 0x00000001) == 0) { return false; } return true; }
        }
        public bool IsUseTuningHvProbeForSIM
        {
            // Tests only LOOP_PROVEHV_INTUNING_SIM (0x00010000). For example, ProcessFlag
            // 0x00000001 gives false here but true for IsUseTuningHvProbeForScan.
            get { if ((ProcessFlag & LOOP_PROVEHV_INTUNING_SIM) == 0) { return false; } return true; }
        }
        #endregion

        #region Bit Process Flag Properties
        public ushort AppiIonizationMode { get; internal set; }
        public ushort MainrodScanMode { get; internal set; }
        /// <summary>
        /// A 32-bit field, so every LOOP_ constant fits. The two boolean properties above read it
        /// directly, so changing it changes their results.
        /// </summary>
        public uint ProcessFlag { get; internal set; }
        #endregion

        #region Constructor
        public SQlmEscanParam()
        {
            // Ensures SimChParamList is never null after construction, so callers can add channels
            // without checking.
            this.SimChParamList = new List<SQlmSimCh>();

        }

        #endregion
    }

    /// <summary>
    /// Parameter of EScan and HPMF SIM.
    /// </summary>
    internal class SQlmSimCh
    {
        #region Properties
        /// <summary>
        /// As with the mass limits, SimMass and SimMassRaw are stored independently and nothing
        /// here keeps them consistent.
        /// </summary>
        public int SimMass { get; internal set; }
        public int SimMassRaw { get; internal set; }
        public ushort SimRf { get; internal set; }
        public ushort MicroScanWidth { get; internal set; }
        public ushort SimSamplingTime { get; internal set; }
        public int SimBase { get; internal set; }
        /// <summary>
        /// Unlike SQlmEscanParam.ProcessFlag, this is a 16-bit field. The shown code tests none of
        /// the LOOP_ masks against it.
        /// </summary>
        public ushort ProcessFlag { get; internal set; }
        public short CdlVolt { get; internal set; }
        public short QarrayRf { get; internal set; }
        public short QarrayDc { get; internal set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Sets nothing, so every numeric property of a new channel starts at zero.
        /// </summary>
        public SQlmSimCh()
        {

        }

        #endregion
    }
}
