/*
 * Stores a ulong as the 8 bytes BitConverter produces in the machine's byte order and reads 8
 * bytes back from a given offset; Size lets fixed-length list streams compute item offsets.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// ulong型のシリアライザ
    /// </summary>
    internal class UInt64Serializer : ISerializer<ulong>, IFixedLength
    {
        public int Size { get { return 8; } }

        public void AddToStream(StreamAccessor stream, ulong value)
        {
            stream.Append(BitConverter.GetBytes(value));
        }

        public ulong ReadFromStream(StreamAccessor stream, long offset)
        {
            return BitConverter.ToUInt64(stream.Read(offset, 8), 0);
        }
    }
}
