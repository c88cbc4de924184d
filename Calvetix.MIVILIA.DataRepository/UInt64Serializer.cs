using System;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// An Serializer for UInt64.
    /// This serializer is for a data that size of all data is same because the size of serialized data is fixed.
    /// </summary>
    internal class UInt64Serializer : ISerializer<UInt64>, IFixedLength
    {
        /// <summary>
        /// returns the data size. 
        /// </summary>
        public int Size
        {
            get { return sizeof(UInt64); }
        }

        /// <summary>
        /// serialized a UInt64 value and adds a serialized value to a stream object.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        public void AddToStream(StreamAccessor stream, UInt64 value)
        {
            stream.Append(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// returns the serialized value at the specified offset.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public UInt64 ReadFromStream(StreamAccessor stream, long offset)
        {
            return BitConverter.ToUInt64(stream.Read(offset, sizeof(UInt64)), 0);
        }
    }
}
