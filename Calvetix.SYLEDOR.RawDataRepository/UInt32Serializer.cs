/*
 * Stores a uint as the 4 bytes BitConverter produces in the machine's byte order and reads 4 bytes
 * back from a given offset; Size lets fixed-length list streams compute item offsets.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// uint型のシリアライザ
    /// </summary>
    internal class UInt32Serializer : ISerializer<uint>, IFixedLength
    {
        public int Size { get { return 4; } }

        public void AddToStream(StreamAccessor stream, uint value)
        {
            stream.Append(BitConverter.GetBytes(value));
        }

        public uint ReadFromStream(StreamAccessor stream, long offset)
        {
            return BitConverter.ToUInt32(stream.Read(offset, 4), 0);
        }
    }
}
