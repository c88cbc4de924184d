/*
 * Time-program command codes as ushort, contiguous from 0x500 to 0x51B except that 0x514 to 0x516
 * have no name. IntegrationOff is 0x504 and precedes IntegrationOn at 0x505, the reverse of
 * TimeProgramCommands_IPeak, where On is 0x600 and Off is 0x601.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum TimeProgramCommands_Pac : ushort
    {
        Width = 0x500,
        Slope = 0x501,
        Drift = 0x502,
        TDBL = 0x503,
        IntegrationOff = 0x504,
        IntegrationOn = 0x505,
        TailingOn = 0x506,
        TailingOff = 0x507,
        TailingAuto = 0x508,
        NEGPeakRejectOn = 0x509,
        NEGPeakRejectOff = 0x50A,
        NEGPeakInvertOn = 0x50B,
        NEGPeakInvertOff = 0x50C,
        HORIZBaselineOn = 0x50D,
        HORIZBaselineOff = 0x50E,
        PeakDetect = 0x50F,
        PeakTop = 0x510,
        PeakEnd = 0x511,
        LeadingPeakOn = 0x512,
        LeadingPeakOff = 0x513,
        MinAreaHeight = 0x517,
        PeakDetectFixed = 0x518,
        BSlope = 0x519,
        TSlope = 0x51A,
        LSlope = 0x51B,
        // Names the callers use for existing values:
        NegativePeakRejectOn = NEGPeakRejectOn,
        NegativePeakRejectOff = NEGPeakRejectOff,
        NegativePeakInvertOn = NEGPeakInvertOn,
        NegativePeakInvertOff = NEGPeakInvertOff,
        HorizontalBaselineOn = HORIZBaselineOn,
        HorizontalBaselineOff = HORIZBaselineOff,
        MinimumAreaHeight = MinAreaHeight
    }

}
