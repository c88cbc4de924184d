using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>Retention-time patterns of a connected chromatogram relative to the standard segment</summary>
    internal enum RtPatternKinds : short
    {
        RtBeforeStdSeg = 1,
        RtArroundStdSeg,
        RtAfterStdSeg,
        RtInStdSeg,
    }

    /// <summary>
    /// A transition whose start mass is at or above SimChrom names a SIM (MIC) chromatogram page
    /// instead of a mass.
    /// </summary>
    internal enum IonMode
    {
        SimChrom = 0x7FFF0000,
    }

    /// <summary>Header of one GCMS raw-data record: how many scan and SIM peaks follow and in which peak layout (1-4)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TGcmsRawdHead
    {
        public short scan_peak_type;
        public ushort scan_peak_no;
        public short sim_peak_type;
        public ushort sim_peak_no;
    }

    /// <summary>Peak layout 1: mass and 1-byte intensity</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TGcmsPeakB1
    {
        public ushort mass;
        public byte intensity;
    }

    /// <summary>Peak layout 2: mass and 2-byte intensity</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TGcmsPeakB2
    {
        public ushort mass;
        public ushort intensity;
    }

    /// <summary>Peak layout 3: mass and 3-byte intensity</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct TGcmsPeakB3
    {
        public ushort mass;
        public fixed byte intensity[3];
    }

    /// <summary>Peak layout 4: mass and 4-byte intensity</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TGcmsPeakB4
    {
        public ushort mass;
        public uint intensity;
    }
}
