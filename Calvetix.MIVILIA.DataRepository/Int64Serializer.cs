using System;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// An Serializer for Int64.
    /// This serializer is for a data that size of all data is same because the size of serialized data is fixed.
    /// </summary>
    internal class Int64Serializer : ISerializer<Int64>, IFixedLength
    {
        /// <summary>
        /// returns the data size. 
        /// </summary>
        public int Size
        {
            get { return sizeof(Int64); }
        }

        /// <summary>
        /// serialized a Int64 value and adds a serialized value to a stream object.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        public void AddToStream(StreamAccessor stream, Int64 value)
        {
            // Eight bytes in machine byte order. IndexedListStream uses this for 64-bit offsets
            // when isIntTypeIndex is false.
            stream.Append(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// returns the serialized value at the specified offset.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public Int64 ReadFromStream(StreamAccessor stream, long offset)
        {
            // Reads exactly eight bytes at the offset, for example offset 16 for the third 64-bit
            // index entry.
            return BitConverter.ToInt64(stream.Read(offset, sizeof(Int64)), 0);
        }
    }
}
