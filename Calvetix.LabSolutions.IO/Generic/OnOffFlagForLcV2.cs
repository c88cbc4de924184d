using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Each bit switches one integration limit on. Combine the bits with OR, for example
    /// UsesMinArea | UsesMinHeight gives 0x6.
    /// </summary>
    [Flags]
    public enum OnOffFlagForLcV2 : uint
    {
        /// <summary>
        /// The value of the parameter a flag governs is used only when its bit is set.
        /// </summary>
        UsesIntegrationInterval = 0x0001,   /**< Flag of usability of Integration Interval*/
        UsesMinArea = 0x0002,               /**< The flag which shows whether Area are valid is carried out*/
        UsesMinHeight = 0x0004,             /**< The flag which shows whether Height are valid is carried out*/
        UsesMaxPeakNumber = 0x0008,         /**< The flag which shows whether the Number of Peaks are valid is carried out*/
        UsesRelativeValueForMainPeak = 0x0010,  /**< The flag which shows whether to ignore the Main Peak is carried out*/
        UsesMinAspectRatio = 0x0020,            /**< The flag which shows whether Aspect Ratio are valid is carried out */
        UsesNRLevelShoulder = 0x0040,           /**< The flag which shows whether NRLevelShoulder are valid is carried out*/
        UsesSeparationWidth = 0x0080,           /**< The flag which shows whether Separation Width are valid is carried out*/
        UsesMinShoulderRatio = 0x0100,          /**< The flag which shows whether Shoulder ratio are valid is carried out*/
        UsesMinDepthRatio = 0x0200,             /**< The flag which shows whether it is valid that a Depth Ratio is carried out*/
        UsesBaselineProc = 0x0400,              /**< The flag which shows whether Base line limit procedure is carried out*/
        UsesRelativeValueForAllPeak = 0x0800,    /**<Relative Value For All Peak*/
        /// <summary>
        /// This is the highest assigned bit, so bits above 0x1000 are undefined.
        /// </summary>
        UsesRelativeValue = 0x1000              /**<Relative Value*/
    }
}
