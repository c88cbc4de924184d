/*
 * Turns a PDA status record into bytes by marshalling it into a temporary unmanaged buffer of its
 * marshalled size, then copying that buffer into a managed array.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// The write side of the S_PDA_STATUS read in PDARawDataAccess.
    /// </summary>
    internal static class PDARawDataStructExtension
    {
        internal static byte[] ToBytes(this PDARawDataStruct.S_PDA_STATUS status)
        {
            var bytes = new byte[Marshal.SizeOf(typeof(PDARawDataStruct.S_PDA_STATUS))];
            IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                // False because the buffer is freshly allocated and holds no earlier structure to
                // release.
                Marshal.StructureToPtr(status, ptr, false);
                Marshal.Copy(ptr, bytes, 0, bytes.Length);
            }
            finally
            {
                // Freed in finally so the unmanaged block is released even when marshalling
                // throws.
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }
    }
}
