using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Specifies bits of compound class postion
    /// </summary>
    [Flags]
    public enum CompClassType : uint
    {
        /// <summary>Steroid</summary>
        Steroids = 0x00000001,
        /// <summary>Alkaloid</summary>
        Alkaloids = 0x00000002,
        /// <summary>Drug</summary>
        Drugs = 0x00000004,
        /// <summary>Derivative</summary>
        Derivatives = 0x00000008,
        /// <summary>Amino Acid</summary>
        Aminoacids = 0x00000010,
        /// <summary>Metal</summary>
        Metals = 0x00000020,
        /// <summary>Carbohydrate</summary>
        Carbohydrates = 0x00000040,
        /// <summary>Neutral</summary>
        Neutral = 0x00000080,
        /// <summary>Fatty Acid</summary>
        Fattyacids = 0x00000100,
        /// <summary>Pesticides</summary>
        Pesticides = 0x00000200,
        /// <summary>Epa</summary>
        Epa = 0x00000400,
        /// <summary>Aromatic</summary>
        Aromatic = 0x00000800,
        /// <summary>Chlorinated</summary>
        Chlorinated = 0x00001000,
        /// <summary>Chlorinated Hydrocarbon</summary>
        Chlorinatedhyd = 0x00002000,
        /// <summary>Brominated</summary>
        Brominated = 0x00004000,
        /// <summary>Brominated Hydrocarbon</summary>
        Brominatedhyd = 0x00008000,
        /// <summary>Fluorinated</summary>
        Fluorinated = 0x00010000,
        /// <summary>Fluorinated Hydrocarbon</summary>
        Fluorinatedhyd = 0x00020000,
        /// <summary>Iodinated</summary>
        Iodinated = 0x00040000,
        /// <summary>iodinated Hydrocarbon</summary>
        Iodinatedhyd = 0x00080000,
        /// <summary>Halogenated</summary>
        Halogenated = 0x00100000,
        /// <summary>Oxygenated</summary>
        Oxygenated = 0x00200000,
        /// <summary>Nitrogenated</summary>
        Nitrogenated = 0x00400000,
        /// <summary>Alkane</summary>
        Alkane = 0x00800000,
        /// <summary>CasMixtures</summary>
        Casmixtures = 0x01000000,
        /// <summary>Sulfur</summary>
        Sulphur = 0x02000000,
    }
}
