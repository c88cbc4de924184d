using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// A serializer object.
    /// Before accessing the data in the stream, a deserialize the data.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISerializer<T>
    {
        /// <summary>
        /// serializes the item and adds it to the stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="value"></param>
        void AddToStream(StreamAccessor stream, T value);

        /// <summary>
        /// returns the item at the specified offset.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        T ReadFromStream(StreamAccessor stream, Int64 offset);
    }

    /// <summary>
    /// A serializer that caches the deserialized data and can be disposed.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ICachedSerializer<T> : ISerializer<T>, IDisposable
    {
        /// <summary>
        /// A size of the cache.
        /// If a size is 0, does not use a cache.
        /// If a size is less than 0, does not use a cache and Garbage Collection.
        /// </summary>
        int SerializerCacheSize { get; set; }
    }

    /// <summary>
    /// An index of collection. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IIndexedCollection<T> : System.Collections.Generic.ICollection<T>
    {
        /// <summary>
        /// returns the item at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        T Get(int index);
    }

    /// <summary>
    /// An object that holds the length of the data.
    /// </summary>
    interface IFixedLength
    {
        /// <summary>
        /// returns the data size. 
        /// </summary>
        int Size { get; }
    }
}
