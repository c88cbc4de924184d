/*
 * Library compound class bits, one bit per class, held in a uint so that the top bit 0x80000000
 * (Steroids) fits. Classes combine with bitwise OR, and None (0) means no class.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    [Flags]
    public enum LibCompClassType : uint
    {
        None = 0,

        /// <summary>
        /// A signed 32-bit value with its sign bit set casts to a value that includes Steroids.
        /// </summary>
        Steroids = 0x80000000,     // STEROIDS
        Alkaloids = 0x40000000,    // ALKALOIDS
        Drugs = 0x20000000,        // DRUGS
        Derivatives = 0x10000000,  // DERIVATIVES
        Aminoacids = 0x08000000,   // AMINOACIDS
        Metals = 0x04000000,       // METALS
        Carbohydrates = 0x02000000,// CARBOHYDRATES
        Neutral = 0x01000000,      // NEUTRAL

        Fattyacids = 0x00800000,   // FATTYACIDS
        Pesticides = 0x00400000,   // PESTICIDES
        Epa = 0x00200000,          // EPA
        Aromatic = 0x00100000,     // AROMATIC
        Chlorinated = 0x00080000,  // CHLORINATED
        Chlorinatedhyd = 0x00040000, // CHLORINATEDHYD
        Brominated = 0x00020000,   // BROMINATED
        Brominatedhyd = 0x00010000, // BROMINATEDHYD
        Fluorinated = 0x00008000,  // FLUORINATED
        Fluorinatedhyd = 0x00004000, // FLUORINATEDHYD
        Iodinated = 0x00002000,    // IODINATED
        Iodinatedhyd = 0x00001000, // IODINATEDHYD
        Halogenated = 0x00000800,  // HALOGENATED
        Oxygenated = 0x00000400,   // OXYGENATED
        Nitrogenated = 0x00000200, // NITROGENATED
        Alkane = 0x00000100,       // ALKANE

        /// <summary>
        /// Bits 0x01 to 0x20 have no member. A value holding them still converts, but ToString then
        /// prints a number.
        /// </summary>
        Casmixtures = 0x00000080,  // CASMIXTURES
        Sulphur = 0x00000040,      // SULPHUR
    }
    /// <summary>
    /// Library file type, with -1 for no file so that NIST is 0.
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
