using System;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// Serializer for float
    /// This serializer is for a float that size of all data is same because the size of serialized data is fixed.
    /// </summary>
    public class FloatSerializer : ISerializer<float>, IFixedLength
    {
        /// <summary>
        /// returns the data size. 
        /// </summary>
        public int Size
        {
            get { return sizeof(float); }
        }

        /// <summary>
        /// serialized a float value and adds the value to a stream object.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        public void AddToStream(StreamAccessor stream, float value)
        {
            // BitConverter writes in the machine's byte order, so stored files are read back
            // correctly only on a machine with the same endianness.
            stream.Append(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// reads the serialized value at the specified offset.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public float ReadFromStream(StreamAccessor stream, long offset)
        {
            // The read takes exactly Size bytes at the offset, so offsets must be multiples of 4
            // for items written by this serializer.
            return BitConverter.ToSingle(stream.Read(offset, sizeof(float)), 0);
        }
    }
}
