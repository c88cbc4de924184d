/*
 * Declares two opaque 8-byte value types marked as native C++ classes, so managed code can hold
 * native instances by value without seeing their members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#pragma warning disable IDE1006 // Naming Styles

namespace readerwrappers.c
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
#pragma warning disable IDE0044
    internal struct XDataExtractor
    {
        /// <summary>
        /// The private long fills the declared 8-byte size and is never read here.
        /// </summary>
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct YDataExtractor
    {
        long nativeData;
    }
#pragma warning restore IDE0044
}
#pragma warning restore IDE1006 // Naming Styles
