using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Specifies bits of library class
    /// </summary>
    [Flags]
    public enum LibClassType : uint
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0x00000000,

        /// <summary>Steroid</summary>
        Steroids = 0x80000000,

        /// <summary>Alkaloid</summary>
        Alkaloids = 0x40000000,

        /// <summary>Drug</summary>
        Drugs = 0x20000000,

        /// <summary>Derivative</summary>
        Derivatives = 0x10000000,

        /// <summary>Amino Acid</summary>
        Aminoacids = 0x8000000,

        /// <summary>Metal</summary>
        Metals = 0x4000000,

        /// <summary>Carbohydrate</summary>
        Carbohydrates = 0x2000000,

        /// <summary>Neutral</summary>
        Neutral = 0x1000000,

        /// <summary>Fatty Acid</summary>
        Fattyacids = 0x800000,

        /// <summary>Pesticides</summary>
        Pesticides = 0x400000,

        /// <summary>Epa</summary>
        Epa = 0x200000,

        /// <summary>Aromatic</summary>
        Aromatic = 0x100000,

        /// <summary>Chlorinated</summary>
        Chlorinated = 0x80000,

        /// <summary>Chlorinated Hydrocarbon</summary>
        Chlorinatedhyd = 0x40000,

        /// <summary>Brominated</summary>
        Brominated = 0x20000,

        /// <summary>Brominated Hydrocarbon</summary>
        Brominatedhyd = 0x10000,

        /// <summary>Fluorinated</summary>
        Fluorinated = 0x8000,

        /// <summary>Fluorinated Hydrocarbon</summary>
        Fluorinatedhyd = 0x4000,

        /// <summary>Iodinated</summary>
        Iodinated = 0x2000,

        /// <summary>iodinated Hydrocarbon</summary>
        Iodinatedhyd = 0x1000,

        /// <summary>Halogenated</summary>
        Halogenated = 0x800,

        /// <summary>Oxygenated</summary>
        Oxygenated = 0x400,

        /// <summary>Nitrogenated</summary>
        Nitrogenated = 0x200,

        /// <summary>Alkane</summary>
        Alkane = 0x100,

        /// <summary>CasMixtures</summary>
        Casmixtures = 0x80,

        /// <summary>Sulfur</summary>
        Sulphur = 0x40,
    }
}
