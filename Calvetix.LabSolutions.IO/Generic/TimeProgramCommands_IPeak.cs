/*
 * Time-program command codes as ushort in 0x600 to 0x626. Together with TimeProgramCommands_Pac
 * (0x500 to 0x51B) and the two manipulation enums (0x520 to 0x542 and 0x700 to 0x718), no two
 * ranges overlap, so a raw code identifies its enum. Codes 0x602 to 0x605 and 0x608 to 0x60D have
 * no name.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    public enum TimeProgramCommands_IPeak : ushort
    {
        /// <summary>
        /// Most On/Off pairs take an even On and the next odd Off, but BaseToBaseOn is 0x623 and
        /// BaseToBaseOff is 0x624, so no parity rule holds.
        /// </summary>
        IntegrationOn = 0x600,
        IntegrationOff = 0x601,
        ShoulderPeakDetectOn = 0x606,
        ShoulderPeakDetectOff = 0x607,
        HORIZBaselineOn = 0x60E,
        HORIZBaselineOff = 0x60F,
        NoiseEstimationOn = 0x610,
        NoiseEstimationOff = 0x611,
        MinArea = 0x612,
        MinHeight = 0x613,
        NRLevelAuto = 0x614,
        NRLevel = 0x615,
        WidthMin = 0x616,
        /// <summary>
        /// WitdhMax is the member name as declared, and callers must spell it that way.
        /// </summary>
        WitdhMax = 0x617,
        WidthAuto = 0x618,
        PeakBaseStartAuto = 0x619,
        PeakBaseStart = 0x61A,
        PeakBaseEndAuto = 0x61B,
        PeakBaseEnd = 0x61C,
        NRLevelShoulder = 0x61D,
        NRLevelShoulderAuto = 0x61E,
        MinAspectRatio = 0x61F,
        MinDepthRatio = 0x620,
        MinVBRatio = 0x621,
        SeparationWidth = 0x622,
        BaseToBaseOn = 0x623,
        BaseToBaseOff = 0x624,
        MinShoulderRatio = 0x625,
        MaxBaselineLength = 0x626,
        // Names the callers use for existing values:
        HorizontalBaselineOn = HORIZBaselineOn,
        HorizontalBaselineOff = HORIZBaselineOff,
        /// <summary>
        /// Only the Off command has this alias; NoiseEstimationOn has no second name.
        /// </summary>
        NoiseEstiationOff = NoiseEstimationOff,
        MinimumArea = MinArea,
        MinimumHeight = MinHeight,
        NoiseRejectionLevelAuto = NRLevelAuto,
        NoiseRejectionLevel = NRLevel,
        PeakWidthMinimum = WidthMin,
        // the command table pairs "Width Max=" with PeakWidthMaximumAuto and "Width Auto" with PeakWidthMaximum
        PeakWidthMaximumAuto = WitdhMax,
        PeakWidthMaximum = WidthAuto,
        NoiseRejectionLevelShoulder = NRLevelShoulder,
        NoiseRejectionLevelShoulderAuto = NRLevelShoulderAuto,
        MinimumGaussianFittingAspectRatio = MinAspectRatio,
        MinimumDepthRatioOfSameRisePeak = MinDepthRatio,
        MinimumValleyPeakRatioForSameRisePeakDetection = MinVBRatio,
        MinimumShoulderRatio = MinShoulderRatio,
        MaximumBaselineLength = MaxBaselineLength
    }
}
