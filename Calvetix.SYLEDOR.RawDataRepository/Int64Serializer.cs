/*
 * Stores a long as the 8 bytes BitConverter produces in the machine's byte order; used for the
 * 8-byte entries of index streams when int offsets are not selected.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// long型のシリアライザ
    /// </summary>
    internal class Int64Serializer : ISerializer<long>, IFixedLength
    {
        public int Size { get { return 8; } }

        public void AddToStream(StreamAccessor stream, long value)
        {
            stream.Append(BitConverter.GetBytes(value));
        }

        public long ReadFromStream(StreamAccessor stream, long offset)
        {
            return BitConverter.ToInt64(stream.Read(offset, 8), 0);
        }
    }
}
