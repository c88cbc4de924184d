using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Each class is one bit, allocated from the top bit down. The values combine with OR.
    /// </summary>
    [Flags]
    public enum LibCompClassType : uint
    {
        None = 0,

        /// <summary>
        /// Stored in the int field lClassFlag, Steroids (0x80000000) becomes the negative value
        /// -2147483648.
        /// </summary>
        Steroids = (uint)0x80000000,     // STEROIDS
        Alkaloids = (uint)0x40000000,    // ALKALOIDS
        Drugs = (uint)0x20000000,        // DRUGS
        Derivatives = (uint)0x10000000,  // DERIVATIVES
        Aminoacids = (uint)0x08000000,   // AMINOACIDS
        Metals = (uint)0x04000000,       // METALS
        Carbohydrates = (uint)0x02000000,// CARBOHYDRATES
        Neutral = (uint)0x01000000,      // NEUTRAL

        Fattyacids = (uint)0x00800000,   // FATTYACIDS
        Pesticides = (uint)0x00400000,   // PESTICIDES
        Epa = (uint)0x00200000,          // EPA
        Aromatic = (uint)0x00100000,     // AROMATIC
        Chlorinated = (uint)0x00080000,  // CHLORINATED
        Chlorinatedhyd = (uint)0x00040000, // CHLORINATEDHYD
        Brominated = (uint)0x00020000,   // BROMINATED
        Brominatedhyd = (uint)0x00010000, // BROMINATEDHYD
        Fluorinated = (uint)0x00008000,  // FLUORINATED
        Fluorinatedhyd = (uint)0x00004000, // FLUORINATEDHYD
        Iodinated = (uint)0x00002000,    // IODINATED
        Iodinatedhyd = (uint)0x00001000, // IODINATEDHYD
        Halogenated = (uint)0x00000800,  // HALOGENATED
        Oxygenated = (uint)0x00000400,   // OXYGENATED
        Nitrogenated = (uint)0x00000200, // NITROGENATED
        Alkane = (uint)0x00000100,       // ALKANE

        /// <summary>
        /// Bits below 0x40 have no class assigned.
        /// </summary>
        Casmixtures = (uint)0x00000080,  // CASMIXTURES
        Sulphur = (uint)0x00000040,      // SULPHUR
    }
    /// <summary>
    /// NoLibraryFile is -1 so it cannot collide with NIST, which is 0.
    /// </summary>
    public enum LibLibraryFileType
    {
        NoLibraryFile = -1,
        NIST = 0,
        Private = 1,
        WILEY = 2,
        DRUG = 3,
        PrivateProtected = 4
    }
}
