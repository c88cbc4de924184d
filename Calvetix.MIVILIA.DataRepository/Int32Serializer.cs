using System;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// An Serializer for Int32.
    /// This serializer is for a data that size of all data is same because the size of serialized data is fixed.
    /// </summary>
    internal class Int32Serializer : ISerializer<Int32>, IFixedLength
    {
        /// <summary>
        /// returns the data size. 
        /// </summary>
        public int Size
        {
            get { return sizeof(Int32); }
        }

        /// <summary>
        /// serialized a Int32 value and adds a serialized value to a stream object.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        public void AddToStream(StreamAccessor stream, Int32 value)
        {
            // Four bytes in machine byte order. IndexedListStream also uses this for 32-bit
            // offsets, so changing the format would break existing index streams.
            stream.Append(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// returns the serialized value at the specified offset.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public Int32 ReadFromStream(StreamAccessor stream, long offset)
        {
            // Reads exactly four bytes at the offset. Fixed-length lists compute the offset as
            // index * 4.
            return BitConverter.ToInt32(stream.Read(offset, sizeof(Int32)), 0);
        }
    }
}
