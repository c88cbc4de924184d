/*
 * Stores an int as the 4 bytes BitConverter produces in the machine's byte order; used for the
 * 4-byte entries of index streams and for message length prefixes.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// int型のシリアライザ
    /// </summary>
    internal class Int32Serializer : ISerializer<int>, IFixedLength
    {
        public int Size { get { return 4; } }

        public void AddToStream(StreamAccessor stream, int value)
        {
            stream.Append(BitConverter.GetBytes(value));
        }

        public int ReadFromStream(StreamAccessor stream, long offset)
        {
            return BitConverter.ToInt32(stream.Read(offset, 4), 0);
        }
    }
}
