/*
 * Turns an S_LCRAWHEADER into raw bytes by marshalling it into an array of its unmanaged size,
 * which the chromatogram writer puts at the stream offset.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The write side of ConvertChromato.S_LCRAWHEADER.ReadFromStream.
    /// </summary>
    internal static class ConvertChromatoExtension
    {
        internal static byte[] ToBytes(this ConvertChromato.S_LCRAWHEADER header)
        {
            var bytes = new byte[Marshal.SizeOf(typeof(ConvertChromato.S_LCRAWHEADER))];
            var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(header, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                // Unpinned in finally, even when marshalling throws.
                handle.Free();
            }
            return bytes;
        }
    }
}
