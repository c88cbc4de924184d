/*
 * Stores a float as the 4 bytes BitConverter produces in the machine's byte order and reads 4
 * bytes back from a given offset; Size lets fixed-length list streams compute item offsets.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// float型のシリアライザ
    /// </summary>
    internal class FloatSerializer : ISerializer<float>, IFixedLength
    {
        public int Size { get { return 4; } }

        public void AddToStream(StreamAccessor stream, float value)
        {
            stream.Append(BitConverter.GetBytes(value));
        }

        public float ReadFromStream(StreamAccessor stream, long offset)
        {
            return BitConverter.ToSingle(stream.Read(offset, 4), 0);
        }
    }
}
