using System;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Each member is a distinct power of two, so several states can be OR-ed together, and None
    /// (0) is the empty set. The highest bit is 64, so any combination stays within 0..127 and fits
    /// the byte this enum is stored in.
    /// </summary>
    [Flags]
    /// <summary>Bitwise enumeration to fill the AdditionalFlagInfo byte in Results DB</summary>
    public enum AdditionalFlagInfo
    {
        /// <summary>No Additional information</summary>
        None = 0,
        /// <summary>Calculation result is below the limit</summary>
        BelowLimit = 1,
        /// <summary>Calculation result is above the limit</summary>
        AboveLimit = 2,
        /// <summary>Calculation result is below the warning limit</summary>
        WarningBelowLimit = 4,
        /// <summary>Calculation result is above the warning limit</summary>
        WarningAboveLimit = 8,
        /// <summary>Calculation result is above the limit but is not able to be calculated because others are flagged</summary>
        AboveLimitNotCalculable = 16,
        /// <summary>Calculation result is below the limit but is not able to be calculated because others are flagged</summary>
        BelowLimitNotCalculable = 32,
        /// <summary>Calculation result is suspect because others are flagged</summary>
        WarningNotCalculable = 64
    }
}
