using Calvetix.MIVILIA.Debugger;
using System;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// Type of Spectrum
    /// </summary>
    public enum SpectrumType
    {
        /// <summary>
        /// These values are plain integers with no wire names, so stored or exchanged numbers
        /// depend on this order staying fixed.
        /// </summary>
        Single = 0,
        Average = 1,
        Subtract = 2,
        AveSub = 3,
        AveAveSub = 4,
        Complex = 5,
        AveComplex = 6
    };

    /// <summary>
    /// Method of Subtracting Data
    /// </summary>
    public enum SubtractMode
    {
        None = 0,
        Start = 1,
        End = 2,
        Average = 3,
        PeakTop = 4,
        /// <summary>
        /// The value 5 is skipped, so casting 5 to this enum gives an unnamed value rather than an
        /// error.
        /// </summary>
        Complex = 6
    };
}
